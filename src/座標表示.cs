/*
 * Shows the current display centre as one read-only "latitude,longitude" line in a small window
 * owned by the main form. Load registers the form in a static field, records its designer size as
 * the minimum, positions it, and converts l.disp_center into the strings s_緯度 and s_経度. Paint then
 * copies those strings into the text box. Keys are forwarded to Program.KeyDown and Program.KeyUp,
 * and closing clears the main form's reference to this window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace sydaVia
{
    #region 座標表示

    /// <summary>
    /// 中心座標の表示
    /// </summary>
    public class 座標表示 : System.Windows.Forms.Form
    {
        #region 座標表示

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label label1;
        private TextBox 緯度;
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
        /// Assigned to this instance in Load, so it stays null until the form has loaded.
        /// </summary>
        public static 座標表示 s_Form_座標表示;
        /// <summary>
        /// 緯度文字列
        /// </summary>
        public string s_緯度 = "";
        /// <summary>
        /// 経度文字列
        /// </summary>
        public string s_経度 = "";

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(座標表示));

            this.label1 = new System.Windows.Forms.Label();
            this.緯度 = new System.Windows.Forms.TextBox();
            // .cs:ToolTipのnew型クラスのインスタンスをフォーム変数に代入
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            // .cs:AutoSizeを設定
            this.label1.AutoSize = true;
            // .cs:Locationを設定
            this.label1.Location = new System.Drawing.Point(1, 4);
            // .cs:Nameを設定
            this.label1.Name = "label1";
            // .cs:Sizeを設定
            this.label1.Size = new System.Drawing.Size(59, 12);
            // .cs:Tab順を設定
            this.label1.TabIndex = 0;
            // .cs:Textを設定
            this.label1.Text = "緯度経度：";
            this.toolTip1.SetToolTip(this.label1, "・現在の中心座標を表示します。\r\n・「シフト」キーを押しながらマウスを移動しますと、その位置の座標を" +
                    "表示します。");
            // 
            // 緯度
            // 
            this.緯度.BackColor = System.Drawing.Color.WhiteSmoke;
            // .cs:Locationを設定
            this.緯度.Location = new System.Drawing.Point(58, 1);
            // .cs:Nameを設定
            this.緯度.Name = "緯度";
            // .cs:ReadOnlyを設定
            this.緯度.ReadOnly = true;
            // .cs:Sizeを設定
            this.緯度.Size = new System.Drawing.Size(289, 19);
            // .cs:Tab順を設定
            this.緯度.TabIndex = 2;
            this.toolTip1.SetToolTip(this.緯度, "・現在の中心座標を表示します。\r\n・「シフト」キーを押しながらマウスを移動しますと、その位置の座標を" +
                    "表示します。");
            this.緯度.KeyDown += new System.Windows.Forms.KeyEventHandler(this.緯度_KeyDown);
            // 
            // 座標表示
            // 
            // .cs:AutoScaleDimensionsを設定
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            // .cs:AutoScaleModeを設定
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // .cs:ClientSizeを設定
            this.ClientSize = new System.Drawing.Size(350, 23);
            this.Controls.Add(this.緯度);
            this.Controls.Add(this.label1);
            // .cs:Iconを設定
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            // .cs:KeyPreviewを設定
            this.KeyPreview = true;
            // .cs:Nameを設定
            this.Name = "座標表示";
            // .cs:Textを設定
            this.Text = "座標表示";
            this.toolTip1.SetToolTip(this, "・現在の中心座標を表示します。\r\n・「シフト」キーを押しながらマウスを移動しますと、その位置の座標を" +
                    "表示します。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.座標表示_FormClosed);
            this.Load += new System.EventHandler(this.座標表示_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.座標表示_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.座標表示_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.座標表示_KeyUp);
            this.Resize += new System.EventHandler(this.座標表示_Resize);
            // .cs:レイアウトロジックを再開
            this.ResumeLayout(false);
            // .cs:レイアウトロジックを実行
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 座標表示()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 座標表示_Load(object sender, System.EventArgs e)
        {
            Program.COORDINATE coord = new Program.COORDINATE();
            Program.L l = Program.L.GetInstance();
            // Published before the size and position are fixed, so code reading s_Form_座標表示 can
            // reach this form while Load is still running.
            s_Form_座標表示 = this;
            // 親フォームをセット
            this.Owner = sydaVia.Form_sydaVia;
            // 現在の大きさを保持
            sc_Width_Min = this.Width;
            // Both minimums are read after InitializeComponent, so the designer size becomes the
            // floor that Resize enforces. The window is then placed at (0, 50) and moved lower
            // when 50 is less than frame border plus caption plus menu height. For example, 4 + 23
            // + 25 = 52 gives Y = 52.
            sc_Height_Min = this.Height;
            // 位置決め
            this.Location = new System.Drawing.Point(0, 50);
            // ウインドウの位置をチェック
            if (this.Location.Y < System.Windows.Forms.SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height)
            {
                // ウインドウの位置を再設定
                this.Location = new Point(this.Location.X, System.Windows.Forms.SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
            }
            // 中心の座標を10進度に変換
            coord.BYO10000 = l.disp_center.ido;
            coord.BYO_TO_DO();
            s_緯度 = coord.MOJI;
            // One COORDINATE serves both conversions. MOJI is read into s_緯度 before BYO10000 is
            // reassigned, because the next BYO_TO_DO call replaces it with the longitude text.
            coord.BYO10000 = l.disp_center.keido;
            coord.BYO_TO_DO();
            s_経度 = coord.MOJI;
        }

        /// <summary>
        /// フォームが閉じられた後に親フォームの参照を解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 座標表示_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs once the window has closed and clears the reference the main form keeps to it.
            sydaVia.Form_sydaVia.s_form_座標表示 = null;
        }

        /// <summary>
        /// フォームのサイズの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 座標表示_Resize(object sender, System.EventArgs e)
        {
            // 小さくするのを止める
            if (this.Width < sc_Width_Min)
            {
                // Setting Width here raises Resize again, and the second call finds the width at
                // the minimum and changes nothing.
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
        private void 座標表示_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is true, so the form sees each key before the text box does, and every
            // key reaches Program.KeyDown first.
            Program.KeyDown(e);
        }

        /// <summary>
        /// キーを離す操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 座標表示_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 座標表示_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The text box is refreshed only on repaint. Changing s_緯度 or s_経度 shows nothing until
            // the form paints again.
            緯度.Text = s_緯度 + "," + s_経度;
        }

        /// <summary>
        /// エディットボックス内のキー押
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 緯度_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any key pressed in the read-only box returns focus to the main form, after the
            // form-level handler has already forwarded that key.
            sydaVia.Form_sydaVia.Focus();
        }

        #endregion
    }
    #endregion

}
