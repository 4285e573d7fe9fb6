/*
 * Lists, in a detail ListView, the data items whose rectangle overlaps the selection s_rect. Load
 * walks each queue in l.al_表示順 and looks up each of its items in l.al_DATA. It filters by queue
 * flag, management flag and attribute, then adds one row per match with the item's class,
 * attribute, joined names and converted latitude and longitude. s_rect must be set before the form
 * loads, because the list is built only once, in Load. Resizing is limited to the loaded size, and
 * keys are forwarded to Program.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace sydaVia
{
    #region 選択表示

    /// <summary>
    /// 選択範囲内のデータ一覧
    /// </summary>
    public class 選択表示 : System.Windows.Forms.Form
    {
        #region 選択表示

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Columns are added in the order ID, 属性, テキスト, 緯度, 経度, which matches the order of the text
        /// and sub-items each row adds in Load.
        /// </summary>
        private ListView データ;
        private ColumnHeader テキスト;
        private ColumnHeader 緯度;
        private ColumnHeader 経度;
        private ColumnHeader ID;
        private ColumnHeader 属性;
        private ToolTip toolTip1;

        /// <summary>
        /// ウインドウが最小になる大きさ（幅）
        /// </summary>
        public int sc_Width_Min;
        /// <summary>
        /// ウインドウが最小になる大きさ（高さ）
        /// </summary>
        public int sc_Height_Min;

        /// <summary>
        /// Assigned to this instance at the start of Load.
        /// </summary>
        public static 選択表示 s_Form_選択表示;
        /// <summary>
        /// 選択をした範囲
        /// </summary>
        public Rectangle s_rect;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// 
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            // .cs:componentsにIContainerクラスのインスタンスを代入
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(選択表示));

            this.データ = new System.Windows.Forms.ListView();
            // .cs:ColumnHeaderクラスのインスタンスをフォーム変数に代入
            this.ID = new System.Windows.Forms.ColumnHeader();
            // .cs:ColumnHeaderクラスのインスタンスをフォーム変数に代入
            this.属性 = new System.Windows.Forms.ColumnHeader();
            // .cs:ColumnHeaderクラスのインスタンスをフォーム変数に代入
            this.テキスト = new System.Windows.Forms.ColumnHeader();
            // .cs:ColumnHeaderクラスのインスタンスをフォーム変数に代入
            this.緯度 = new System.Windows.Forms.ColumnHeader();
            // .cs:ColumnHeaderクラスのインスタンスをフォーム変数に代入
            this.経度 = new System.Windows.Forms.ColumnHeader();
            // .cs:ToolTipのnew型クラスのインスタンスをフォーム変数に代入
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // データ
            // 
            // .cs:Anchorを設定
            this.データ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.データ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ID,
            this.属性,
            this.テキスト,
            this.緯度,
            this.経度});
            // .cs:GridLinesを設定
            this.データ.GridLines = true;
            // .cs:LabelEditを設定
            this.データ.LabelEdit = true;
            // .cs:Locationを設定
            this.データ.Location = new System.Drawing.Point(1, 5);
            // .cs:Nameを設定
            this.データ.Name = "データ";
            // .cs:Sizeを設定
            this.データ.Size = new System.Drawing.Size(595, 251);
            // .cs:Tab順を設定
            this.データ.TabIndex = 0;
            this.toolTip1.SetToolTip(this.データ, "・選択表示結果です。");
            // .cs:UseCompatibleStateImageBehaviorを設定
            this.データ.UseCompatibleStateImageBehavior = false;
            // .cs:Viewを設定
            this.データ.View = System.Windows.Forms.View.Details;
            // 
            // ID
            // 
            // .cs:Textを設定
            this.ID.Text = "ID";
            // .cs:Widthを設定
            this.ID.Width = 30;
            // 
            // 属性
            // 
            // .cs:Textを設定
            this.属性.Text = "属";
            // .cs:Widthを設定
            this.属性.Width = 30;
            // 
            // テキスト
            // 
            // .cs:Textを設定
            this.テキスト.Text = "テキスト";
            // .cs:Widthを設定
            this.テキスト.Width = 290;
            // 
            // 緯度
            // 
            // .cs:Textを設定
            this.緯度.Text = "緯度";
            // .cs:Widthを設定
            this.緯度.Width = 198;
            // 
            // 経度
            // 
            // .cs:Textを設定
            this.経度.Text = "経度";
            // .cs:Widthを設定
            this.経度.Width = 238;
            // 
            // 選択表示
            // 
            // .cs:AutoScaleDimensionsを設定
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            // .cs:AutoScaleModeを設定
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // .cs:BackColorを設定
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            // .cs:ClientSizeを設定
            this.ClientSize = new System.Drawing.Size(595, 266);
            this.Controls.Add(this.データ);
            // .cs:Iconを設定
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            // .cs:KeyPreviewを設定
            this.KeyPreview = true;
            // .cs:Nameを設定
            this.Name = "選択表示";
            // .cs:Textを設定
            this.Text = "選択表示";
            this.toolTip1.SetToolTip(this, "・「Ctrl」キーと「左マウスボタン」を押下しながらドラッグしますと、範囲内に基点がある" +
                    "データが表示されます。");
            this.Load += new System.EventHandler(this.選択表示_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.選択表示_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.選択表示_KeyUp);
            this.Resize += new System.EventHandler(this.選択表示_Resize);
            // .cs:レイアウトロジックを再開
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 選択表示()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 選択表示_Load(object sender, System.EventArgs e)
        {
            int i;
            string buff;
            // One COORDINATE is reused for every row. Each MOJI value is copied into the row
            // before BYO10000 is assigned again.
            Program.COORDINATE coord = new Program.COORDINATE();
            Program.L l = Program.L.GetInstance();
            s_Form_選択表示 = this;
            // 表示ウインド
            // 現在の大きさを保持
            sc_Width_Min = this.Width;
            // The size after InitializeComponent becomes the minimum for Resize. No position is
            // set here, so only the Y of the existing location is corrected, and only when it
            // would sit above frame border plus caption plus menu height.
            sc_Height_Min = this.Height;
            // ウインドウの位置をチェック
            if (this.Location.Y < System.Windows.Forms.SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height)
            {
                // ウインドウの位置を再設定
                this.Location = new Point(this.Location.X, System.Windows.Forms.SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
            }
            // 親フォームをセット
            this.Owner = sydaVia.Form_sydaVia;
            // 表示順の登録数を取り出し
            foreach (Program.QUEUE q in l.al_表示順)
            {
                // Queues with no indices are skipped, and so are queues whose q.INT[1] equals 1.
                if (q.al.Count != 0)
                {
                    // 表示
                    if (q.INT[1] != 1)
                    {
                        // INP_DATAをGET
                        foreach (int j in q.al)
                        {
                            Program.INP_DATA inp_data;
                            Program.INP_MANAGE inp_manage;
                            // j is used as a position in l.al_DATA, so every entry of q.al must be
                            // a valid index into it.
                            inp_data = (Program.INP_DATA)l.al_DATA[j];
                            // al_ID is indexed by q.INT[2], not by j, so every item in one queue
                            // is checked against the same INP_MANAGE. An item is listed only when
                            // ATTR[0] is non-zero, its first attribute is not "B1", it does not
                            // begin with "C", and its rect overlaps s_rect. Substring(0, 1) needs
                            // that attribute to be at least one character long.
                            inp_manage = (Program.INP_MANAGE)l.al_ID[q.INT[2]];
                            // 表示
                            if (inp_manage.ATTR[0] != 0)
                            {
                                // 属性が B1 ではない
                                if (!((string)inp_data.al_attr[0] == "B1"))
                                {
                                    // 属性が C で始まらない
                                    if (!(((string)inp_data.al_attr[0]).Substring(0, 1) == "C"))
                                    {
                                        // 選択範囲とデータの範囲が重なる
                                        if ((s_rect.Top <= inp_data.rect.Bottom) &&
                                             (s_rect.Bottom >= inp_data.rect.Top) &&
                                             (s_rect.Right >= inp_data.rect.Left) &&
                                             (s_rect.Left <= inp_data.rect.Right))
                                        {
                                            // テキスト名称
                                            // 初期化
                                            buff = "";
                                            // 取り込んである名称数分
                                            for (i = 0; i < inp_data.al_name.Count; i++)
                                            {
                                                // The overlap test is inclusive. With s_rect Top 10,
                                                // Bottom 20 and item Top 20, Bottom 30, the checks
                                                // 10 <= 30 and 20 >= 20 both hold, so an item
                                                // touching the edge is listed. If s_rect is left all
                                                // zeros, only rectangles covering the point (0, 0)
                                                // match.
                                                Program.TEXT txt;
                                                // txtに宣言済みの変数inp_data.al_name[i]をProgram.TEXTに型Cast
                                                txt = (Program.TEXT)inp_data.al_name[i];
                                                // 既に名称がある場合は区切りを追加
                                                if (buff.Length != 0)
                                                {
                                                    // The separator is the two characters backslash and
                                                    // n, not a line break, so several names stay on one
                                                    // row. For example, names A and B become A\nB.
                                                    buff += "\\n";
                                                }
                                                buff += txt.VALUE;
                                            }
                                            // data_class fills the first column, headed ID. The
                                            // following sub-items fill 属性, テキスト, 緯度 and 経度 in that
                                            // order.
                                            ListViewItem listview2 = new ListViewItem(inp_data.data_class);
                                            listview2.SubItems.Add((string)inp_data.al_attr[0]);
                                            listview2.SubItems.Add(buff);
                                            // 10進度に変換
                                            coord.BYO10000 = inp_data.IDO.BYO10000;
                                            // The stored IDO value goes through the same BYO_TO_DO
                                            // conversion as the centre coordinate, so both windows
                                            // show coordinates in the same text form.
                                            coord.BYO_TO_DO();
                                            listview2.SubItems.Add(coord.MOJI);
                                            // 10進度に変換
                                            coord.BYO10000 = inp_data.KEIDO.BYO10000;
                                            coord.BYO_TO_DO();
                                            listview2.SubItems.Add(coord.MOJI);
                                            // リストビューに表示
                                            データ.Items.Add(listview2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // 表示列幅調整
            foreach (ColumnHeader col in データ.Columns)
            {
                // A width of -2 makes the ListView size each column to its header, replacing the
                // designer widths once all rows are added.
                col.Width = -2;
            }
        }

        /// <summary>
        /// フォームのサイズの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 選択表示_Resize(object sender, System.EventArgs e)
        {
            // 小さくするのを止める
            if (this.Width < sc_Width_Min)
            {
                // Resizing below the loaded size is undone. Reassigning Width raises Resize once
                // more, and that call finds nothing to change.
                this.Width = sc_Width_Min;
            }
            if (this.Height < sc_Height_Min)
            {
                this.Height = sc_Height_Min;
            }
        }

        /// <summary>
        /// キーの動作抑止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 選択表示_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is true, so keys pressed while the list has focus also reach
            // Program.KeyDown.
            Program.KeyDown(e);
        }

        /// <summary>
        /// キーを離す操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 選択表示_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        #endregion
    }

    #endregion
}
