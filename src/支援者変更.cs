/*
 * A Windows Forms dialog that edits or deletes one supporter record from the shared record list
 * l.al_DATA. Load finds the record by s_データ番号 and keeps it as s_old, the baseline. It copies it
 * into s_inp, which the inputs and sub-dialogs change, and fills the controls from the al_name
 * slots: 0 name, 1 address, 2 sex index, 3 phone, 4 mobile, 5 category code, 6 note, 7 target
 * list, 13 file, 14 emoji. Paint colours each control blue where it differs from s_old and redraws
 * the main form. 変更 checks the input, queues a recovery entry and rebuilds the record, while 削除
 * removes it and shifts the positions of the records after it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Management;

using sydaVia;
using static sydaVia.Program;

namespace sydaVia
{
    /// <summary>
    ///
    /// 支援者変更
    ///
    /// </summary>
    public class 支援者変更 : System.Windows.Forms.Form
	{
		#region 共通変数の定義

		/* 保存終了する為の最小ウインドサイズ */
		public int sc_Width_Min;
		/// <summary>
		/// Set in Load from the designer size. Resize then keeps the form from being made smaller
		/// than this.
		/// </summary>
		public int sc_Height_Min;

		/* フォームオブジェクトの取得 */
		public static 支援者変更 s_Form_支援者変更;

		/* ウィンドウ・フォームの移動先のデスクトップ上の左上隅の位置 */
		public Point s_location;

		/* データ */
		public INP_DATA s_inp = new INP_DATA();
		/// <summary>
		/// The record taken from al_DATA at load. Paint and 変更 compare the controls with it, and 削除
		/// puts it back into the list if the update fails.
		/// </summary>
		public INP_DATA s_old;

		/// <summary>
		/// Must be set before the form is shown, because Load and 削除 find the record's position
		/// from this number.
		/// </summary>
		public int s_データ番号 = -1;
		/// <summary>
		/// Each QUEUE holds INT[0], the target's position in al_DATA, and INT[1], its data number.
		/// The list box clicks add and remove entries.
		/// </summary>
		public ArrayList s_al_対象対象者 =new ArrayList();
		/// <summary>
		/// A snapshot taken at load that holds the same QUEUE objects. Later edits only add or
		/// remove entries and never change these objects, so the comparisons by INT[0] in Paint and
		/// 変更 stay valid.
		/// </summary>
		public ArrayList s_al_対象対象者_old =new ArrayList();

		/* 日付格納文字列 */
		public string s_datetime;

		/* 氏名入力用 */
		public string s_氏名TB_save="";

		/* 保存用座標データ */
		public bool s_位置変更;

		/* 2015/02/01 絵文字 */
		public 絵文字選択 s_絵文字選択;
		/// <summary>
		/// A copy of the emoji button's designer font. Paint uses it to restore the button when no
		/// emoji is shown.
		/// </summary>
		public Font s_絵文字_元フォント;
		/// <summary>
		/// Read from slot 14 at load, compared with slot 14 in 変更, and written there as the new
		/// value.
		/// </summary>
		public string s_絵文字 = "";

		/* 2015/02/02 画像 */
		public bool s_image;
		/// <summary>
		/// Read from slot 13 at load. 変更 treats null the same as an empty string, both when
		/// comparing and when writing slot 13.
		/// </summary>
		public string s_file;
		#endregion

		#region Windowsフォーム デザイナで生成されたコード
		/// <summary>
		/// Holds the tooltip so that Dispose can release it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button 変更;
		private System.Windows.Forms.TextBox 携帯番号TB;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox 注記TB;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button 削除B;
		private System.Windows.Forms.ListBox 対象対象者LB;
		private System.Windows.Forms.ListBox 対象者LB;
		private System.Windows.Forms.Label 対象対象者L;
		private System.Windows.Forms.Label 対象者L;
		private System.Windows.Forms.Label 経度L;
		private System.Windows.Forms.Label 緯度L;
		private System.Windows.Forms.ComboBox 支援者区分CB;
		private System.Windows.Forms.ComboBox 性別CB;
		private System.Windows.Forms.TextBox 電話番号TB;
		private System.Windows.Forms.TextBox 生年月日TB;
		private System.Windows.Forms.TextBox 氏名TB;
		private System.Windows.Forms.TextBox 住所TB;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label 町内会名L;
		private TextBox 死亡日TB;
		private Label label13;
		private Button 画像B;
		private Button 絵文字B;
		private Button アイコンB;
		private ToolTip toolTip1;

		/// <summary>
		/// Builds the controls only. The caller must set s_データ番号 and s_location before Load runs.
		/// </summary>
		public 支援者変更() { InitializeComponent(); }

		/// 使用されているリソースに後処理を実行します。
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose, so the components are released only
			// then.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Lets the Form base class release the window handle and the controls.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(支援者変更));
			this.変更 = new System.Windows.Forms.Button();
			this.携帯番号TB = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.注記TB = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.削除B = new System.Windows.Forms.Button();
			this.対象対象者LB = new System.Windows.Forms.ListBox();
			this.対象者LB = new System.Windows.Forms.ListBox();
			this.対象対象者L = new System.Windows.Forms.Label();
			this.対象者L = new System.Windows.Forms.Label();
			this.経度L = new System.Windows.Forms.Label();
			this.緯度L = new System.Windows.Forms.Label();
			this.支援者区分CB = new System.Windows.Forms.ComboBox();
			this.性別CB = new System.Windows.Forms.ComboBox();
			this.電話番号TB = new System.Windows.Forms.TextBox();
			this.生年月日TB = new System.Windows.Forms.TextBox();
			this.氏名TB = new System.Windows.Forms.TextBox();
			this.住所TB = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.町内会名L = new System.Windows.Forms.Label();
			this.死亡日TB = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.画像B = new System.Windows.Forms.Button();
			this.絵文字B = new System.Windows.Forms.Button();
			this.アイコンB = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// 変更
			// 
			this.変更.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.変更.Location = new System.Drawing.Point(310, 222);
			this.変更.Name = "変更";
			this.変更.Size = new System.Drawing.Size(75, 23);
			this.変更.TabIndex = 120;
			this.変更.Text = "変更";
			this.toolTip1.SetToolTip(this.変更, "・データを変更します。");
			this.変更.UseVisualStyleBackColor = true;
			this.変更.Click += new System.EventHandler(this.変更_Click);
			// 
			// 携帯番号TB
			// 
			this.携帯番号TB.Location = new System.Drawing.Point(58, 176);
			this.携帯番号TB.Name = "携帯番号TB";
			this.携帯番号TB.Size = new System.Drawing.Size(132, 19);
			this.携帯番号TB.TabIndex = 119;
			this.toolTip1.SetToolTip(this.携帯番号TB, "・携帯番号を変更します。");
			this.携帯番号TB.TextChanged += new System.EventHandler(this.携帯番号TB_TextChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(2, 179);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 12);
			this.label10.TabIndex = 118;
			this.label10.Text = "携帯番号：";
			this.toolTip1.SetToolTip(this.label10, "・携帯番号を変更します。");
			// 
			// 注記TB
			// 
			this.注記TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.注記TB.Location = new System.Drawing.Point(38, 222);
			this.注記TB.Multiline = true;
			this.注記TB.Name = "注記TB";
			this.注記TB.Size = new System.Drawing.Size(256, 48);
			this.注記TB.TabIndex = 117;
			this.toolTip1.SetToolTip(this.注記TB, "・注記を変更します。");
			this.注記TB.TextChanged += new System.EventHandler(this.注記TB_TextChanged);
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(4, 223);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 12);
			this.label9.TabIndex = 116;
			this.label9.Text = "注記：";
			this.toolTip1.SetToolTip(this.label9, "・注記を変更します。");
			// 
			// 削除B
			// 
			this.削除B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.削除B.Location = new System.Drawing.Point(310, 247);
			this.削除B.Name = "削除B";
			this.削除B.Size = new System.Drawing.Size(75, 23);
			this.削除B.TabIndex = 115;
			this.削除B.Text = "削除";
			this.toolTip1.SetToolTip(this.削除B, "・データを削除します。");
			this.削除B.UseVisualStyleBackColor = true;
			this.削除B.Click += new System.EventHandler(this.削除B_Click);
			// 
			// 対象対象者LB
			// 
			this.対象対象者LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.対象対象者LB.FormattingEnabled = true;
			this.対象対象者LB.ItemHeight = 12;
			this.対象対象者LB.Location = new System.Drawing.Point(295, 103);
			this.対象対象者LB.Name = "対象対象者LB";
			this.対象対象者LB.Size = new System.Drawing.Size(98, 112);
			this.対象対象者LB.TabIndex = 114;
			this.toolTip1.SetToolTip(this.対象対象者LB, "・選択されている災害時要援護者が表示されます。\r\n・クリックしますと削除されます。");
			this.対象対象者LB.SelectedIndexChanged += new System.EventHandler(this.対象対象者LB_SelectedIndexChanged);
			// 
			// 対象者LB
			// 
			this.対象者LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.対象者LB.FormattingEnabled = true;
			this.対象者LB.ItemHeight = 12;
			this.対象者LB.Location = new System.Drawing.Point(195, 103);
			this.対象者LB.Name = "対象者LB";
			this.対象者LB.Size = new System.Drawing.Size(98, 112);
			this.対象者LB.TabIndex = 113;
			this.toolTip1.SetToolTip(this.対象者LB, "・同一自治会/町内会に登録されている災害時要援護者が表示されます。\r\n・クリックしますと「対象災害時要援護者」に追加されます。" +
        "");
			this.対象者LB.SelectedIndexChanged += new System.EventHandler(this.対象者LB_SelectedIndexChanged);
			// 
			// 対象対象者L
			// 
			this.対象対象者L.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.対象対象者L.AutoSize = true;
			this.対象対象者L.Location = new System.Drawing.Point(292, 89);
			this.対象対象者L.Name = "対象対象者L";
			this.対象対象者L.Size = new System.Drawing.Size(65, 12);
			this.対象対象者L.TabIndex = 112;
			this.対象対象者L.Text = "支援対象者";
			this.toolTip1.SetToolTip(this.対象対象者L, "・選択されている災害時要援護者が表示されます。\r\n・クリックしますと削除されます。");
			// 
			// 対象者L
			// 
			this.対象者L.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.対象者L.AutoSize = true;
			this.対象者L.Location = new System.Drawing.Point(198, 88);
			this.対象者L.Name = "対象者L";
			this.対象者L.Size = new System.Drawing.Size(41, 12);
			this.対象者L.TabIndex = 111;
			this.対象者L.Text = "対象者";
			this.toolTip1.SetToolTip(this.対象者L, "・同一自治会/町内会に登録されている災害時要援護者が表示されます。\r\n・クリックしますと「対象災害時要援護者」に追加されます。" +
        "");
			// 
			// 経度L
			// 
			this.経度L.AutoSize = true;
			this.経度L.Location = new System.Drawing.Point(197, 20);
			this.経度L.Name = "経度L";
			this.経度L.Size = new System.Drawing.Size(35, 12);
			this.経度L.TabIndex = 110;
			this.経度L.Text = "経度：";
			this.toolTip1.SetToolTip(this.経度L, "・格納されている座標です。\r\n・移動座標をクリックします。");
			// 
			// 緯度L
			// 
			this.緯度L.AutoSize = true;
			this.緯度L.Location = new System.Drawing.Point(197, 4);
			this.緯度L.Name = "緯度L";
			this.緯度L.Size = new System.Drawing.Size(35, 12);
			this.緯度L.TabIndex = 109;
			this.緯度L.Text = "緯度：";
			this.toolTip1.SetToolTip(this.緯度L, "・格納されている座標です。\r\n・移動座標をクリックします。");
			// 
			// 支援者区分CB
			// 
			this.支援者区分CB.BackColor = System.Drawing.SystemColors.Control;
			this.支援者区分CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.支援者区分CB.FormattingEnabled = true;
			this.支援者区分CB.Location = new System.Drawing.Point(68, 198);
			this.支援者区分CB.Name = "支援者区分CB";
			this.支援者区分CB.Size = new System.Drawing.Size(122, 20);
			this.支援者区分CB.TabIndex = 108;
			this.toolTip1.SetToolTip(this.支援者区分CB, "・支援者区分を変更します。");
			this.支援者区分CB.TextChanged += new System.EventHandler(this.支援者区分CB_TextChanged);
			// 
			// 性別CB
			// 
			this.性別CB.BackColor = System.Drawing.SystemColors.Control;
			this.性別CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.性別CB.FormattingEnabled = true;
			this.性別CB.Items.AddRange(new object[] {
            "男性",
            "女性"});
			this.性別CB.Location = new System.Drawing.Point(60, 129);
			this.性別CB.Name = "性別CB";
			this.性別CB.Size = new System.Drawing.Size(59, 20);
			this.性別CB.TabIndex = 107;
			this.toolTip1.SetToolTip(this.性別CB, "・性別を変更します。");
			this.性別CB.SelectedIndexChanged += new System.EventHandler(this.性別CB_SelectedIndexChanged);
			// 
			// 電話番号TB
			// 
			this.電話番号TB.Location = new System.Drawing.Point(58, 153);
			this.電話番号TB.Name = "電話番号TB";
			this.電話番号TB.Size = new System.Drawing.Size(131, 19);
			this.電話番号TB.TabIndex = 106;
			this.toolTip1.SetToolTip(this.電話番号TB, "・電話番号を変更します。");
			this.電話番号TB.TextChanged += new System.EventHandler(this.電話番号TB_TextChanged);
			// 
			// 生年月日TB
			// 
			this.生年月日TB.Location = new System.Drawing.Point(58, 85);
			this.生年月日TB.Name = "生年月日TB";
			this.生年月日TB.Size = new System.Drawing.Size(132, 19);
			this.生年月日TB.TabIndex = 105;
			this.toolTip1.SetToolTip(this.生年月日TB, "・生年月日を変更します。");
			this.生年月日TB.DoubleClick += new System.EventHandler(this.生年月日TB_DoubleClick);
			// 
			// 氏名TB
			// 
			this.氏名TB.Location = new System.Drawing.Point(47, 43);
			this.氏名TB.Multiline = true;
			this.氏名TB.Name = "氏名TB";
			this.氏名TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.氏名TB.Size = new System.Drawing.Size(142, 39);
			this.氏名TB.TabIndex = 104;
			this.toolTip1.SetToolTip(this.氏名TB, "・氏名を変更します。");
			this.氏名TB.TextChanged += new System.EventHandler(this.氏名TB_TextChanged);
			// 
			// 住所TB
			// 
			this.住所TB.Location = new System.Drawing.Point(48, 20);
			this.住所TB.Name = "住所TB";
			this.住所TB.Size = new System.Drawing.Size(142, 19);
			this.住所TB.TabIndex = 103;
			this.toolTip1.SetToolTip(this.住所TB, "・大字もしくは町名を変更します。");
			this.住所TB.TextChanged += new System.EventHandler(this.住所TB_TextChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(0, 201);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(71, 12);
			this.label7.TabIndex = 102;
			this.label7.Text = "支援者区分：";
			this.toolTip1.SetToolTip(this.label7, "・支援者区分を変更します。");
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(2, 157);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 12);
			this.label6.TabIndex = 101;
			this.label6.Text = "電話番号：";
			this.toolTip1.SetToolTip(this.label6, "・電話番号を変更します。");
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(26, 133);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 100;
			this.label5.Text = "性別：";
			this.toolTip1.SetToolTip(this.label5, "・性別を変更します。");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(2, 89);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 99;
			this.label4.Text = "生年月日：";
			this.toolTip1.SetToolTip(this.label4, "・生年月日を変更します。");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 98;
			this.label3.Text = "氏名：";
			this.toolTip1.SetToolTip(this.label3, "・氏名を変更します。");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 97;
			this.label2.Text = "住所：";
			this.toolTip1.SetToolTip(this.label2, "・大字もしくは町名を変更します。");
			// 
			// 町内会名L
			// 
			this.町内会名L.AutoSize = true;
			this.町内会名L.Location = new System.Drawing.Point(3, 3);
			this.町内会名L.Name = "町内会名L";
			this.町内会名L.Size = new System.Drawing.Size(47, 12);
			this.町内会名L.TabIndex = 96;
			this.町内会名L.Text = "町内会：";
			this.toolTip1.SetToolTip(this.町内会名L, "・自治会または町内会の名称です。");
			// 
			// 死亡日TB
			// 
			this.死亡日TB.Location = new System.Drawing.Point(59, 106);
			this.死亡日TB.Name = "死亡日TB";
			this.死亡日TB.Size = new System.Drawing.Size(130, 19);
			this.死亡日TB.TabIndex = 157;
			this.toolTip1.SetToolTip(this.死亡日TB, "・死亡日を設定します。");
			this.死亡日TB.DoubleClick += new System.EventHandler(this.死亡日TB_DoubleClick);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(13, 109);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(47, 12);
			this.label13.TabIndex = 156;
			this.label13.Text = "死亡日：";
			this.toolTip1.SetToolTip(this.label13, "・死亡日を設定します。");
			// 
			// 画像B
			// 
			this.画像B.Location = new System.Drawing.Point(333, 37);
			this.画像B.Name = "画像B";
			this.画像B.Size = new System.Drawing.Size(44, 44);
			this.画像B.TabIndex = 160;
			this.画像B.Text = "画像";
			this.toolTip1.SetToolTip(this.画像B, "・画像を変更します。");
			this.画像B.UseVisualStyleBackColor = true;
			this.画像B.Click += new System.EventHandler(this.画像B_Click);
			// 
			// 絵文字B
			// 
			this.絵文字B.Location = new System.Drawing.Point(213, 37);
			this.絵文字B.Name = "絵文字B";
			this.絵文字B.Size = new System.Drawing.Size(44, 44);
			this.絵文字B.TabIndex = 159;
			this.絵文字B.Text = "絵文字";
			this.toolTip1.SetToolTip(this.絵文字B, "・絵文字を変更します。");
			this.絵文字B.UseVisualStyleBackColor = true;
			this.絵文字B.Click += new System.EventHandler(this.絵文字B_Click);
			// 
			// アイコンB
			// 
			this.アイコンB.Location = new System.Drawing.Point(273, 37);
			this.アイコンB.Name = "アイコンB";
			this.アイコンB.Size = new System.Drawing.Size(44, 44);
			this.アイコンB.TabIndex = 158;
			this.アイコンB.Text = "アイ\r\nコン";
			this.toolTip1.SetToolTip(this.アイコンB, "・アイコンを変更します。");
			this.アイコンB.UseVisualStyleBackColor = true;
			this.アイコンB.Click += new System.EventHandler(this.アイコンB_Click);
			// 
			// 支援者変更
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(396, 277);
			this.Controls.Add(this.画像B);
			this.Controls.Add(this.絵文字B);
			this.Controls.Add(this.アイコンB);
			this.Controls.Add(this.死亡日TB);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.変更);
			this.Controls.Add(this.携帯番号TB);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.注記TB);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.削除B);
			this.Controls.Add(this.対象対象者LB);
			this.Controls.Add(this.対象者LB);
			this.Controls.Add(this.対象対象者L);
			this.Controls.Add(this.対象者L);
			this.Controls.Add(this.経度L);
			this.Controls.Add(this.緯度L);
			this.Controls.Add(this.支援者区分CB);
			this.Controls.Add(this.性別CB);
			this.Controls.Add(this.電話番号TB);
			this.Controls.Add(this.生年月日TB);
			this.Controls.Add(this.氏名TB);
			this.Controls.Add(this.住所TB);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.町内会名L);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "支援者変更";
			this.Text = "支援者変更";
			this.toolTip1.SetToolTip(this, "・支援者情報を変更します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.支援者変更_FormClosed);
			this.Load += new System.EventHandler(this.支援者変更_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.支援者変更_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.支援者変更_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.支援者変更_KeyUp);
			this.MouseEnter += new System.EventHandler(this.支援者変更_MouseEnter);
			this.Resize += new System.EventHandler(this.支援者変更_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
		/*------------------------------------------------------------------------------------------*/
		/*                                                                                          */
		/*                                  イベントハンドラ                                        */
		/*                                                                                          */
		/*------------------------------------------------------------------------------------------*/
		#region フォーム関連

		/*==========================================================================================*/
		/* 支援者変更_Load : 支援者変更情報を処理します                                             */
		/*==========================================================================================*/
		private void 支援者変更_Load(object sender, System.EventArgs e)
		{
			int i,data_pos,cnt;
			int y;
			string st;
			QUEUE queue;

			ArrayList 文字配列 = new ArrayList();
			// Shared application state. The record list, the settings and the current association
			// are all read through this one instance.
			L l = L.GetInstance();

			try
			{
				/* フォーム位置・フォームサイズ記憶開始 */
				l.s_支援者変更 = Size;

				/* フォームオブジェクトの取得 */
				s_Form_支援者変更 = this;

				/* 保存終了する為のウインドサイズ */
				Owner = sydaVia.Form_sydaVia;
				// Stays on top of the owner. Each modal picker below turns this off while it is
				// open so that it can appear above this form.
				TopMost = true;

				// Recorded from the designer size at load, so the first size becomes the smallest
				// size allowed.
				sc_Width_Min = Width;
				sc_Height_Min = Height;

				/* 座標指定 */
				Location = s_location;
				// Keeps the top edge below the border, the caption and the main menu strip. For
				// example, with a border of 4, a caption of 23 and a menu of 24, a requested Y of
				// 10 is moved to 51.
				if (Location.Y < SystemInformation.FrameBorderSize.Height+SystemInformation.CaptionHeight+l.s_size_メニューTS.Height) {
					Location = new System.Drawing.Point(Location.X,
														SystemInformation.FrameBorderSize.Height+SystemInformation.CaptionHeight+l.s_size_メニューTS.Height);
				}

				// Runs before l.処理町内会 is read for the association name and the candidate list.
				Set_町内会データ設定();

				/* 画面の倍率情報をクリアする */
				l.rect_画面 = new RECT_L();

				/* 自治会/町内会名称 */
				町内会名L.Text = l.st_会 + "：" + l.処理町内会.町内会名;
			
				/* 対象者 */
				対象者L.Text = l.st_対象者名称;

				/* 対象対象者 */
				対象対象者L.Text = "対象" + l.st_対象者名称;

				/* 入力データを求める */
				data_pos = Get_入力データ位置_by_データ番号(s_データ番号);
				// The same position lookup is used for every target entry further down.
				s_old = (INP_DATA)(l.al_DATA[data_pos]);
				// Edits go into s_inp, so s_old stays unchanged as the baseline for the change
				// colours and the no-change check.
				s_inp.copy(s_old);

				/* 氏名 */
				氏名TB.Text = ((TEXT)(s_old.al_name[0])).VALUE;

				/* 住所 */
				住所TB.Text = ((TEXT)(s_old.al_name[1])).VALUE;

				/* 生年月日 */
				/* 死亡日 */
				if (l.b_和歴入力) {
					// Era text or plain date text is chosen by b_和歴入力. Paint and 変更 use the same
					// switch, so the comparisons match the format shown.
					生年月日TB.Text = s_old.T2.和歴2;
					死亡日TB.Text   = s_old.T4.和歴2;
				} else {
					生年月日TB.Text = s_old.T2.MOJI;
					死亡日TB.Text   = s_old.T4.MOJI;
				}

				/* 性別 */
				性別CB.SelectedIndex = Convert.ToInt32(((TEXT)(s_old.al_name[2])).VALUE);

				/* 電話番号 */
				電話番号TB.Text = ((TEXT)(s_old.al_name[3])).VALUE;

				/* 携帯番号 */
				携帯番号TB.Text = ((TEXT)(s_old.al_name[4])).VALUE;

				/* 支援者区分 */
				foreach(支援者区分 work in l.al_支援者区分)
				{
					// Items are added in the order of al_支援者区分, so a combo index maps straight
					// back to an entry in that list.
					支援者区分CB.Items.Add(work.支援者区分名);
				}
				// The stored category is a code, not a list index, so it is looked up in al_支援者区分.
				// If no code matches, y stays at -1 and nothing is selected. Paint then shows the
				// category as unchanged, and 変更 asks for one to be chosen.
				cnt = Convert.ToInt32(((TEXT)(s_old.al_name[5])).VALUE);
				y = (-1);
				for(i=0;i<l.al_支援者区分.Count;i++)
				{
					支援者区分 work2 = (支援者区分)(l.al_支援者区分[i]);
					if (cnt == work2.区分)
					{
						y = i;
						break;
					}
				}
				// With an empty category list the combo is left untouched. Otherwise y selects the
				// match, or clears the selection when it is -1.
				if (l.al_支援者区分.Count > 0)
				{
					支援者区分CB.SelectedIndex = y;
				}

				/* 注記 */
				注記TB.Text = ((TEXT)(s_old.al_name[6])).VALUE;

				/* 絵文字 */
				if (l.st_userfont == "") {
					// Without a user font no emoji can be drawn, so the picker is disabled.
					絵文字B.Enabled = false;		// 絵文字フォントが未設定
				}
				// A separate Font object, so that later font changes on the button do not affect
				// this copy.
				s_絵文字_元フォント = new Font(絵文字B.Font.Name, 絵文字B.Font.Size, 絵文字B.Font.Style);
				s_絵文字 = ((TEXT)(s_old.al_name[14])).VALUE;

				/* 画像 */
				s_file = ((TEXT)(s_old.al_name[13])).VALUE;
				// Any non-empty file name in slot 13 marks the record as having an image.
				if (s_file != "") {
					s_image = true;
				}

				/* 対象者LB情報の復元 */
				Set_対象者LB();

				/* 対象対象者LB情報の復元 */
				st = ((TEXT)(s_old.al_name[7])).VALUE;

				/* 対象対象者strからデータ番号リスト作成 */
				Sep_Int_to_Array(st,文字配列);

				/* 対象会・町内一覧情報の格納 */
				s_al_対象対象者.Clear();
				s_al_対象対象者_old.Clear();
				// Slot 7 is a comma list of data numbers. For example, "12,15" gives two entries:
				// {position of 12, 12} and {position of 15, 15}.
				foreach(int j in 文字配列)
				{
					queue = new QUEUE();
					queue.INT[1] = j;
					queue.INT[0] = Get_入力データ位置_by_データ番号(j);
					s_al_対象対象者.Add(queue);
					// The same QUEUE object goes into both lists. This is why the old list works
					// as a snapshot only while its entries are never changed.
					s_al_対象対象者_old.Add(queue);
				}

				/* 対象対象者LB情報の復元 */
				Set_対象対象者LB();

			}
			catch (Exception err)
			{
				// A failure partway through leaves the form open with only the fields filled so
				// far.
				System.Windows.Forms.MessageBox.Show("例外が発生しました。" +
													 "例外の発生源：" + err.StackTrace +
													 "\n例外の内容：" + err.Message,
													 "エラー",
													 System.Windows.Forms.MessageBoxButtons.OK,
													 System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}

		/*==========================================================================================*/
		/* Set_対象者LB() : 対象者LBの設定を行います。                                              */
		/*==========================================================================================*/
		public void Set_対象者LB()
		{
			INP_DATA inp;
			TEXT work;

			L l = L.GetInstance();

			対象者LB.Items.Clear();
			// Item i of the list box is the name of al_対象者[i]. The selection handler relies on
			// this to map an index back to a candidate.
			foreach(QUEUE queue in l.処理町内会.al_対象者)
			{
				inp = (INP_DATA)(l.al_DATA[queue.INT[0]]);
				work = (TEXT)(inp.al_name[0]);
				対象者LB.Items.Add(work.VALUE);
			}
		}

		/*==========================================================================================*/
		/* Set_対象対象者LB() : 対象対象者LBの設定を行います。                                      */
		/*==========================================================================================*/
		public void Set_対象対象者LB()
		{
			INP_DATA inp;
			TEXT work;

			L l = L.GetInstance();

			// Item i is the name of s_al_対象対象者[i], so a clicked index can be removed from that
			// list directly.
			対象対象者LB.Items.Clear();
			foreach(QUEUE queue in s_al_対象対象者)
			{
				inp = (INP_DATA)(l.al_DATA[queue.INT[0]]);
				work = (TEXT)(inp.al_name[0]);
				対象対象者LB.Items.Add(work.VALUE);
			}
		}

		/*==========================================================================================*/
		/* 支援者変更_FormClosed : 支援者変更のFormClosedイベント                                         */
		/*==========================================================================================*/
		private void 支援者変更_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			/* フォームオブジェクトの参照を破棄する */
			sydaVia.Form_sydaVia.s_form_支援者変更 = null;

			// Redraws the main view once the dialog is gone, so the highlight from the working
			// copy disappears.
			sydaVia.Form_sydaVia.all_disp();
		}

		/*==========================================================================================*/
		/* 支援者変更_Resize : 支援者変更のResizeイベント                                                 */
		/*==========================================================================================*/
		private void 支援者変更_Resize(object sender, System.EventArgs e)
		{
			// Clamps the width and height separately, so only the side that shrank too far snaps
			// back.
			if (Width < sc_Width_Min) {
				Width = sc_Width_Min;
			}
			if (Height < sc_Height_Min) {
				Height = sc_Height_Min;
			}
		}

		/*==========================================================================================*/
		/* 支援者変更_KeyDown : 支援者変更のKeyDownイベント                                               */
		/*==========================================================================================*/
		private void 支援者変更_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys are handed to the program-wide handler, so shortcuts work while this dialog has
			// focus.
			Program.KeyDown(e);
		}

		/*==========================================================================================*/
		/* 支援者変更_KeyUp : 支援者変更のKeyUpイベント                                                   */
		/*==========================================================================================*/
		private void 支援者変更_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}

		/*==========================================================================================*/
		/* 支援者変更_MouseEnter : 支援者変更のMouseEnterイベント                                         */
		/*==========================================================================================*/
		private void 支援者変更_MouseEnter(object sender, System.EventArgs e)
		{
		/* フォーカスが移動したらEscapeを受け付ける */
			L l = L.GetInstance();
			// Takes focus only when the shared flag asks for it, so that Escape reaches this form.
			if (l.b_FOCUS移動) {
				Focus();
			}
		}

		/*==========================================================================================*/
		/* 支援者変更_Paint : 表示処理を行う                                                        */
		/*==========================================================================================*/
		private void 支援者変更_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int flag,i;
			System.Drawing.Bitmap image;
			QUEUE queue,queue_old;

		
			// Each block below sets a control black when its value equals s_old and blue when it
			// differs. For example, editing the address from "本町" to "本町1" turns 住所TB blue.
			L l = L.GetInstance();
		
			/* 住所データ設定 */
			if (住所TB.Text == ((TEXT)(s_old.al_name[1])).VALUE) {
				住所TB.ForeColor = Color.FromArgb(255, Color.Black);
			} else {
				住所TB.ForeColor = Color.FromArgb(255, Color.Blue);
			}
		
			/* 氏名データ設定 */
			if (氏名TB.Text == ((TEXT)(s_old.al_name[0])).VALUE) {
				氏名TB.ForeColor = Color.FromArgb(255, Color.Black);
			} else {
				氏名TB.ForeColor = Color.FromArgb(255, Color.Blue);
			}

			/* 生年月日 */
			/* 死亡日 */
			if (l.b_和歴入力) {
				if (生年月日TB.Text == s_old.T2.和歴2) {
					生年月日TB.ForeColor = Color.FromArgb(255, Color.Black);
				} else {
					生年月日TB.ForeColor = Color.FromArgb(255, Color.Blue);
				}
				if (死亡日TB.Text == s_old.T4.和歴2) {
					死亡日TB.ForeColor = Color.FromArgb(255, Color.Black);
				} else {
					死亡日TB.ForeColor = Color.FromArgb(255, Color.Blue);
				}
			} else {
				if (生年月日TB.Text == s_old.T2.MOJI) {
					生年月日TB.ForeColor = Color.FromArgb(255, Color.Black);
				} else {
					生年月日TB.ForeColor = Color.FromArgb(255, Color.Blue);
				}
				if (死亡日TB.Text == s_old.T4.MOJI) {
					死亡日TB.ForeColor = Color.FromArgb(255, Color.Black);
				} else {
					死亡日TB.ForeColor = Color.FromArgb(255, Color.Blue);
				}
			}

			/* 性別データ設定 */
			if (性別CB.SelectedIndex == Convert.ToInt32(((TEXT)(s_old.al_name[2])).VALUE)) {
				性別CB.ForeColor = Color.FromArgb(255, Color.Black);
			} else {
				性別CB.ForeColor = Color.FromArgb(255, Color.Blue);
			}

			/* 電話番号データ設定 */
			if (電話番号TB.Text == ((TEXT)(s_old.al_name[3])).VALUE) {
				電話番号TB.ForeColor = Color.FromArgb(255, Color.Black);
			} else {
				電話番号TB.ForeColor = Color.FromArgb(255, Color.Blue);
			}

			/* 携帯番号データ設定 */
			if (携帯番号TB.Text == ((TEXT)(s_old.al_name[4])).VALUE) {
				携帯番号TB.ForeColor = Color.FromArgb(255, Color.Black);
			} else {
				携帯番号TB.ForeColor = Color.FromArgb(255, Color.Blue);
			}

			/* 支援者区分データ設定 */
			if (支援者区分CB.SelectedIndex < 0 ||
				((支援者区分)(l.al_支援者区分[支援者区分CB.SelectedIndex])).区分 == Convert.ToInt32(((TEXT)(s_old.al_name[5])).VALUE)) {
				支援者区分CB.ForeColor = Color.FromArgb(255, Color.Black);
			} else {
				支援者区分CB.ForeColor = Color.FromArgb(255, Color.Blue);
			}

			/* 注記データ設定 */
			if (注記TB.Text == ((TEXT)(s_old.al_name[6])).VALUE) {
				注記TB.ForeColor = Color.FromArgb(255, Color.Black);
			} else {
				注記TB.ForeColor = Color.FromArgb(255, Color.Blue);
			}

			/* 2015/02/01 絵文字の設定 */
			if (s_絵文字 == "" || l.st_userfont == "") {
				絵文字B.Text = "絵文字";
				if (l.st_userfont != "") {
					絵文字B.Font = new Font(s_絵文字_元フォント.Name, s_絵文字_元フォント.Size, s_絵文字_元フォント.Style);
				}
			} else {
				絵文字B.Font = new Font(l.st_userfont, 22, s_絵文字_元フォント.Style);
				絵文字B.Text = s_絵文字;
			}

			/* 2015/02/01 アイコンの設定 */
			if ((s_inp.flag & 4) == 4) {
				if (s_inp.icon.image == null) {
					アイコンB.Text = "？";
					アイコンB.Image = null;
				} else {
					アイコンB.Text = "";
					アイコンB.Image = s_inp.icon.image_44;
				}
			} else {
				アイコンB.Text = "アイ\nコン";
				アイコンB.Image = null;
			}

			/* 2015/02/02 画像の設定 */
			if (s_inp.file_name != "") {
				画像B.Text = "";
				String work_str = System.IO.Path.GetExtension(s_inp.file_name);
				if (work_str == "" || !IS_画像拡張子(work_str.Substring(1))) {
					image = SET_Extension_to_Image(s_inp.file_name);
					画像B.Image = image;
				} else {
					画像B.Image = s_inp.image_44;
				}
			} else {
				画像B.Text = "画像";
				画像B.Image = null;
			}

			/* 対象者表示情報 */
			flag = 0;
			if (s_al_対象対象者.Count != s_al_対象対象者_old.Count) {
				flag = 1;
			}
			if (flag == 0) {
				for(i=0;i<s_al_対象対象者.Count;i++) {
					queue     = (QUEUE)(s_al_対象対象者[i]);
					queue_old = (QUEUE)(s_al_対象対象者_old[i]);
					if (queue.INT[0] != queue_old.INT[0]) {
						flag = 1;
						break;
					}
				}
			}
			if (flag == 0) {
				対象対象者LB.ForeColor = Color.FromArgb(255, Color.Black);
			} else {
				対象対象者LB.ForeColor = Color.FromArgb(255, Color.Blue);
			}

			/* 緯度データ設定 */
			if (s_inp.IDO.BYO10000 != 0) {
				緯度L.Text = "緯度：" + s_inp.IDO.MOJI;
			}

			/* 経度データ設定 */
			if (s_inp.KEIDO.BYO10000 != 0) {
				経度L.Text = "経度：" + s_inp.KEIDO.MOJI;
			}

			/* 緯度経度設定 */
			if (((s_inp.IDO.MOJI == s_old.IDO.MOJI) &&
				 (s_inp.KEIDO.MOJI == s_old.KEIDO.MOJI)) != true) {
				緯度L.ForeColor = 経度L.ForeColor = Color.FromArgb(255, Color.Blue);
				s_位置変更 = true;
			} else {
				緯度L.ForeColor = 経度L.ForeColor = Color.FromArgb(255, Color.Black);
				s_位置変更 = false;
			}

			#region マップデータの作成

			/* グラフィック情報 */
			sydaVia.Form_sydaVia.s_me = false;		/* ユーザ操作を停止する */
			sydaVia.Form_sydaVia.all_disp();
			sydaVia.Form_sydaVia.s_me = true;			/* ユーザ操作を可 */

			#endregion

		}
		#endregion


		#region 入力

		/*==========================================================================================*/
		/* 住所TB_TextChanged : 住所のTextChangedイベント                                                 */
		/*==========================================================================================*/
		private void 住所TB_TextChanged(object sender, System.EventArgs e)
		{
			// Writes into the working copy at once, then repaints so the change colour updates.
			TEXT work = ((TEXT)(s_inp.al_name[1]));
			work.VALUE = 住所TB.Text;
			Invalidate();
		}

		/*==========================================================================================*/
		/* 氏名TB_TextChanged : 氏名のTextChangedイベント                                                 */
		/*==========================================================================================*/
		private void 氏名TB_TextChanged(object sender, System.EventArgs e)
		{
			// Updates the working copy and redraws the main form, rather than invalidating this
			// dialog as the address handler does.
			TEXT work = ((TEXT)(s_inp.al_name[0]));
			work.VALUE = 氏名TB.Text;
			s_氏名TB_save = 氏名TB.Text;
			sydaVia.Form_sydaVia.all_disp();
		}

		/*==========================================================================================*/
		/* 生年月日TB_DoubleClick : 生年月日のDoubleClickイベント                                         */
		/*==========================================================================================*/
		private void 生年月日TB_DoubleClick(object sender, System.EventArgs e)
		{
			L l = L.GetInstance();

			/* 日時を保存 */
			s_datetime = 生年月日TB.Text;

			/* 日付入力フォームの表示 */
			if (l.b_和歴入力) {
				和歴入力 work = new 和歴入力();
				work.s_link = 9;									/* 支援者の変更から呼ばれた */
				work.s_支援者変更 = this;
				work.s_item = "生年月日";
				// Opens the picker one pixel up and to the left of the text box's screen position.
				work.s_location = new System.Drawing.Point(生年月日TB.PointToScreen(new Point(0, 0)).X-1,
														 生年月日TB.PointToScreen(new Point(0, 0)).Y-1);
				TopMost = false;
				work.ShowDialog();
				TopMost = true;
			} else {
				日時選択 work = new 日時選択();
				work.s_link = 9;									/* 支援者変更から呼ばれた */
				work.s_支援者変更 = this;
				work.s_item = "生年月日";
				work.s_location = new System.Drawing.Point(生年月日TB.PointToScreen(new Point(0, 0)).X-1,
														   生年月日TB.PointToScreen(new Point(0, 0)).Y-1);
				TopMost = false;
				work.ShowDialog();
				TopMost = true;
			}
			// If the picker leaves s_datetime unchanged, the text stays as it was.
			生年月日TB.Text = s_datetime;
		}

		/*==========================================================================================*/
		/* 死亡日TB_DoubleClick : 死亡日のDoubleClickイベント                                             */
		/*==========================================================================================*/
		private void 死亡日TB_DoubleClick(object sender, System.EventArgs e)
		{
			L l = L.GetInstance();

			/* 日時を保存 */
			s_datetime = 死亡日TB.Text;

			/* 日付入力フォームの表示 */
			if (l.b_和歴入力) {
				和歴入力 work = new 和歴入力();
				work.s_link = 9;									/* 支援者の変更から呼ばれた */
				work.s_支援者変更 = this;
				work.s_item = "死亡日";
				work.s_location = new System.Drawing.Point(死亡日TB.PointToScreen(new Point(0, 0)).X-1,
														 死亡日TB.PointToScreen(new Point(0, 0)).Y-1);
				TopMost = false;
				work.ShowDialog();
				TopMost = true;
			} else {
				日時選択 work = new 日時選択();
				work.s_link = 9;									/* 支援者変更から呼ばれた */
				work.s_支援者変更 = this;
				work.s_item = "死亡日";
				work.s_location = new System.Drawing.Point(死亡日TB.PointToScreen(new Point(0, 0)).X-1,
														   死亡日TB.PointToScreen(new Point(0, 0)).Y-1);
				TopMost = false;
				work.ShowDialog();
				TopMost = true;
			}
			死亡日TB.Text = s_datetime;
		}


		/*==========================================================================================*/
		/* 性別CB_SelectedIndexChanged : 性別のSelectedIndexChangedイベント                          */
		/*==========================================================================================*/
		private void 性別CB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Triggers Paint, which recomputes the change colours. The handlers below do the same.
			Invalidate();
		}

		/*==========================================================================================*/
		/* 電話番号TB_TextChanged : 電話番号のTextChangedイベント                                         */
		/*==========================================================================================*/
		private void 電話番号TB_TextChanged(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		/*==========================================================================================*/
		/* 携帯番号TB_TextChanged : 携帯番号のTextChangedイベント                                         */
		/*==========================================================================================*/
		private void 携帯番号TB_TextChanged(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		/*==========================================================================================*/
		/* 支援者区分CB_TextChanged : 支援者区分のTextChangedイベント                                */
		/*==========================================================================================*/
		private void 支援者区分CB_TextChanged(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		/*==========================================================================================*/
		/* 注記TB_TextChanged : 注記のTextChangedイベント                                                 */
		/*==========================================================================================*/
		private void 注記TB_TextChanged(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		/*==========================================================================================*/
		/* 2015/02/01 絵文字B_Click : 絵文字のClickイベント                                               */
		/*==========================================================================================*/
		private void 絵文字B_Click(object sender, System.EventArgs e)
		{
			L l = L.GetInstance();

			/* 支援者用フォントのテストをする */
			if (l.st_userfont == "") {
				System.Windows.Forms.MessageBox.Show("絵文字フォントが設定されていません。", "エラー");
				return;
			}

			/* まだ１回も設定していない場合は保存情報を使用する */
			if (l.st_前回絵文字 == "" && s_絵文字 != "") {
				foreach (EMOJI work in l.al_userchar) {
					if (work.emoji == s_絵文字.Substring(0, 1)) {
						l.st_前回絵文字 = work.emoji;
						break;
					}
				}
			}

			/* 絵文字選択画面の表示 */
			if (s_絵文字選択 == null) {
				s_絵文字選択 = new 絵文字選択();
				Point work = Location;
				// Placed right of this form, or 396 pixels to its left if it would pass
				// p_max_size.X. For example, X 900 plus width 412 plus 396 is 1708, which exceeds
				// 1600, so X becomes 504.
				if ((work.X + Size.Width + 396) > l.p_max_size.X) {
					s_絵文字選択.s_location = new System.Drawing.Point(Location.X-396, Location.Y);
				} else {
					s_絵文字選択.s_location = new System.Drawing.Point(Location.X+Size.Width, Location.Y);
				}
				s_絵文字選択.s_link = 9;						/* 支援者の変更から呼ばれた */
				s_絵文字選択.s_支援者変更 = this;
				s_絵文字選択.Show();
			} else {
				s_絵文字選択.Focus();
			}

			/* データの設定 */ {
				// Because the picker is modeless, this stores the value s_絵文字 holds at the moment
				// of the click.
				TEXT work = (TEXT)s_inp.al_name[14];
				work.VALUE = s_絵文字;
				sydaVia.Form_sydaVia.all_disp();
				Invalidate();
			}
		}

		/*==========================================================================================*/
		/* 2015/02/01 アイコンB_Click : アイコンのClickイベント                                           */
		/*==========================================================================================*/
		private void アイコンB_Click(object sender, System.EventArgs e)
		{
			L l = L.GetInstance();

			/* アイコンのチェック */
			if (l.al_ICON.Count == 0) {
				System.Windows.Forms.MessageBox.Show("アイコンが設定されていません。", "エラー");
				return;
			}

			/* アイコン選択画面の表示 */
			アイコン選択 work = new アイコン選択();
			// Link 8 is used here, while the date and emoji pickers use 9.
			work.s_link = 8;						/* 支援者の変更から呼ばれた */
			work.s_支援者変更 = this;
			Point work2 = アイコンB.PointToScreen(new Point(0, 0));
			// Shifts the picker 700 pixels to the left when it would pass the right edge given by
			// p_max_size.X.
			if ((work2.X + 700) > l.p_max_size.X) {
				work.s_location = new System.Drawing.Point(アイコンB.PointToScreen(new Point(0, 0)).X-700,
														   アイコンB.PointToScreen(new Point(0, 0)).Y-1);
			} else {
				work.s_location = new System.Drawing.Point(アイコンB.PointToScreen(new Point(0, 0)).X-1,
														   アイコンB.PointToScreen(new Point(0, 0)).Y-1);
			}
			TopMost = false;
			work.ShowDialog();
			TopMost = true;
		}

		/*==========================================================================================*/
		/* 2015/02/01 画像B_Click : 画像のClickイベント                                                   */
		/*==========================================================================================*/
		private void 画像B_Click(object sender, System.EventArgs e)
		{
			// Set before the picker opens and cleared afterwards if no file name was chosen.
			s_image = true;

			/* リンクファイル選択画面の表示 */
			リンクファイル選択 work = new リンクファイル選択();
			work.s_proc = 8;					/* 支援者の変更から呼ばれた */
			work.s_支援者変更 = this;
			TopMost = false;
			work.ShowDialog();
			TopMost = true;

			if (s_inp.file_name == "") {
				s_image = false;
			}

			/* データの設定 */ {
				// Stores the picker's file name in slot 13 of the working copy.
				TEXT work2 = (TEXT)s_inp.al_name[13];
				work2.VALUE = s_inp.file_name;
				sydaVia.Form_sydaVia.all_disp();
				Invalidate();
			}
		}
		#endregion


		#region 対象者選択

		/*==========================================================================================*/
		/* 対象者LB_SelectedIndexChanged : 対象者LBのSelectedIndexChangedイベント                    */
		/*==========================================================================================*/
		private void 対象者LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			L l = L.GetInstance();

			// An index of -1 means the selection was cleared, so there is nothing to add.
			if (対象者LB.SelectedIndex == -1) {
				return;
			}

			/* 対象者対象者を求める */
			QUEUE queue = (QUEUE)(l.処理町内会.al_対象者[対象者LB.SelectedIndex]);

			/* 同じデータを捜す */
			foreach(QUEUE work in s_al_対象対象者)
			{
				// Duplicates are found by data number, so a target is added at most once.
				if (work.INT[1] == queue.INT[1]) {
					return;
				}
			}

			/* 対象対象者に追加する */ {
				// A new QUEUE is made, so the entries of al_対象者 are never shared with this list.
				QUEUE work2 = new QUEUE();
				work2.INT[0] = queue.INT[0];
				work2.INT[1] = queue.INT[1];
				s_al_対象対象者.Add(work2);
	
				/* 対象者対象者LB情報の復元 */
				Set_対象対象者LB();
				Invalidate();
			}

		}

		/*==========================================================================================*/
		/* 対象対象者LB_SelectedIndexChanged : 対象対象者LBのSelectedIndexChangedイベント            */
		/*==========================================================================================*/
		private void 対象対象者LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The rebuild below clears the list box, and any event raised again with -1 returns
			// here.
			if (対象対象者LB.SelectedIndex == -1) {
				return;
			}

			/* 対象対象者から削除する */
			s_al_対象対象者.RemoveAt(対象対象者LB.SelectedIndex);

			/* 対象者対象者LB情報の復元 */
			Set_対象対象者LB();
			Invalidate();

		}


		#endregion


		#region 変更ボタン

		/*==========================================================================================*/
		/* 変更_Click : 変更のClickイベント                                                     */
		/*==========================================================================================*/
		private void 変更_Click(object sender, System.EventArgs e)
		{
			int i,flag;
			INP_DATA new_inp = new INP_DATA();
			TEXT work;
			string st;
			QUEUE queue,queue_old;
			対象支援関連 rireki = new 対象支援関連();

			L l = L.GetInstance();

			/* 新規不可になっているかどうか */
			if (l.b_myexpdb_write != true) {
				System.Windows.Forms.MessageBox.Show("データ追加は出来ません。", "エラー",
													 System.Windows.Forms.MessageBoxButtons.OK,
													 System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}

			/* チェック */
			if (住所TB.Text.Trim() == "") {
				System.Windows.Forms.MessageBox.Show("「住所」が設定されていません。", "エラー");
				return;
			}
			if (氏名TB.Text.Trim() == "") {
				System.Windows.Forms.MessageBox.Show("「氏名」が設定されていません。", "エラー");
				return;
			}
			// A coordinate value of 0 is treated as not set.
			if (s_inp.IDO.BYO10000 == 0 || s_inp.KEIDO.BYO10000 == 0) {
				System.Windows.Forms.MessageBox.Show("「緯度/経度」が設定されていません。", "エラー");
				return;
			}

			/* 日の妥当性 */
			l.b_日付入力中 = false;			/* フォーカスが移動したら、Escapeを受け付けない */

			s_inp.T2.MOJI = 生年月日TB.Text;
			// INP_DATE_CHECK returns null when the text is valid and a message otherwise.
			st = s_inp.T2.INP_DATE_CHECK();		/* 生年月日の妥当性のチェック */
			if (st != null) {
				System.Windows.Forms.MessageBox.Show("生年月日エラー" + "(" + st + ")。", "エラー");
				l.b_日付入力中 = true;			/* フォーカスが移動したら、Escapeを受け付ける */
				return;
			}

			s_inp.T4.MOJI = 死亡日TB.Text;
			st = s_inp.T4.INP_DATE_CHECK();		/* 死亡日の妥当性のチェック */
			if (st != null) {
				System.Windows.Forms.MessageBox.Show("死亡日エラー" + "(" + st + ")。", "エラー");
				l.b_日付入力中 = true;			/* フォーカスが移動したら、Escapeを受け付ける */
				return;
			}

			// Runs only when both dates are set, because a zero BYO means an empty date. A birth
			// date later than the death date is rejected.
			if (s_inp.T4.BYO != 0 && s_inp.T2.BYO != 0 && s_inp.T2.BYO > s_inp.T4.BYO) {
				System.Windows.Forms.MessageBox.Show("死亡日の方が前です。", "エラー");
				l.b_日付入力中 = true;			/* フォーカスが移動したら、Escapeを受け付ける */
				return;
			}

			l.b_日付入力中 = true;			/* フォーカスが移動したら、Escapeを受け付ける */

			/* 支援者区分 */
			if (支援者区分CB.SelectedIndex < 0) {
				System.Windows.Forms.MessageBox.Show("「支援者区分」が設定されていません。", "エラー");
				return;
			}
			支援者区分 work2 = (支援者区分)(l.al_支援者区分[支援者区分CB.SelectedIndex]);

			/* 値が変更されているかチェック */
			if (s_inp.IDO.MOJI == s_old.IDO.MOJI &&
				s_inp.KEIDO.MOJI == s_old.KEIDO.MOJI &&
				氏名TB.Text == ((TEXT)(s_old.al_name[0])).VALUE &&
				住所TB.Text == ((TEXT)(s_old.al_name[1])).VALUE &&
				(l.b_和歴入力 == true &&
				 生年月日TB.Text == s_old.T2.和歴2 &&
				 死亡日TB.Text == s_old.T4.和歴2 ||
				 l.b_和歴入力 == false &&
				 生年月日TB.Text == s_old.T2.MOJI &&
				 死亡日TB.Text == s_old.T4.MOJI) &&
				性別CB.SelectedIndex == Convert.ToInt32(((TEXT)(s_old.al_name[2])).VALUE) &&
				電話番号TB.Text == ((TEXT)(s_old.al_name[3])).VALUE &&
				携帯番号TB.Text == ((TEXT)(s_old.al_name[4])).VALUE &&
				work2.区分 == Convert.ToInt32(((TEXT)(s_old.al_name[5])).VALUE) &&
				注記TB.Text == ((TEXT)(s_old.al_name[6])).VALUE &&
				s_絵文字 == ((TEXT)(s_old.al_name[14])).VALUE &&
				(((s_inp.flag & 4) != 4 ||												/* アイコン */
				  (s_inp.icon.no == s_old.icon.no)) &&									/* アイコン */
				 ((s_file == null && ((TEXT)(s_old.al_name[13])).VALUE == "") ||		/* 画像 */
				  (((TEXT)(s_old.al_name[13])).VALUE == s_file)))) {						/* 画像 */

				/* 対象対象者にチェック */
				if (s_al_対象対象者.Count == s_al_対象対象者_old.Count) {
					flag = 0;
					for(i=0;i<s_al_対象対象者.Count;i++) {
						queue     = (QUEUE)(s_al_対象対象者[i]);
						queue_old = (QUEUE)(s_al_対象対象者_old[i]);
						if (queue.INT[0] != queue_old.INT[0]) {
							flag = 1;
							break;
						}
					}
					if (flag != 1) {
						System.Windows.Forms.MessageBox.Show("変更データが有りません。", "警告");
						return;
					}
				}
			}

			/**************/
			/* 履歴の保存 */
			/**************/
			rireki.元データ番号 = s_old.データ番号;
			// Keeps the old target list so that Set_対象支援関連 can compare it with the new one.
			rireki.st_old = ((TEXT)(s_old.al_name[7])).VALUE;

			/********************/
			/* リカバリー入力前 */
			/********************/
			QUEUE block_que = new QUEUE();
			// The recovery entry is queued with the old copy before the record changes. 入力_新 is
			// filled later on this same object.
			リカバリー cowork = new リカバリー();
			cowork.区分 = 2;		/* 変更 */
			cowork.入力_旧 = new INP_DATA();
			cowork.入力_旧.copy(s_old);
			block_que.al.Add(cowork);
			Add_SAVE(block_que);

			/*********************/
			/* 入力データの変更  */
			/*********************/
			new_inp.copy(s_old);
			// A point record, so both corners of its bounding range are set to the point itself.
			new_inp.IDO.BYO10000 = new_inp.hani.HIDARISITA_IDO = new_inp.hani.MIGIUE_IDO = s_inp.IDO.BYO10000;
			new_inp.KEIDO.BYO10000 = new_inp.hani.HIDARISITA_KEIDO = new_inp.hani.MIGIUE_KEIDO = s_inp.KEIDO.BYO10000;
			// T1 and T2 both come from the birth date, and T3 and T4 from the death date.
			// DATE_HANI widens l.MIN_BYO and l.MAX_BYO to include each one.
			new_inp.T1.MOJI = new_inp.T2.MOJI = s_inp.T2.MOJI;
			new_inp.T1.INP_DATE_CHECK();
			new_inp.T2.INP_DATE_CHECK();
			DATE_HANI(new_inp.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
			new_inp.T3.MOJI = new_inp.T4.MOJI = s_inp.T4.MOJI;
			new_inp.T3.INP_DATE_CHECK();
			new_inp.T4.INP_DATE_CHECK();
			DATE_HANI(new_inp.T3.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
			// The slots are rebuilt in order, so each Add below lands at a fixed index.
			new_inp.al_name.Clear();

			/* 氏名 */
			work = new TEXT();
			work.VALUE = 氏名TB.Text;
			new_inp.al_name.Add(work);

			/* 住所 */
			work = new TEXT();
			work.VALUE = 住所TB.Text;
			new_inp.al_name.Add(work);

			/* 性別 */
			work = new TEXT();
			// Stores the combo index as text, as Load reads it.
			work.VALUE = Convert.ToString(性別CB.SelectedIndex);
			new_inp.al_name.Add(work);

			/* 電話番号 */
			work = new TEXT();
			work.VALUE = 電話番号TB.Text;
			new_inp.al_name.Add(work);

			/* 携帯番号 */
			work = new TEXT();
			work.VALUE = 携帯番号TB.Text;
			new_inp.al_name.Add(work);

			/* 支援者区分 */
			work = new TEXT();
			// Stores the category code rather than the combo index.
			work.VALUE = Convert.ToString(work2.区分);
			new_inp.al_name.Add(work);

			/* 注記 */
			work = new TEXT();
			work.VALUE = 注記TB.Text;
			new_inp.al_name.Add(work);

			/* 対象対象者strの作成 */
			work = new TEXT();
			work.VALUE = "";
			// Joins the data numbers with commas, for example 12 and 15 give "12,15". An empty
			// list gives "".
			foreach(QUEUE que in s_al_対象対象者)
			{
				if (work.VALUE != "") {
					work.VALUE += ",";
				}
				work.VALUE += Convert.ToString(que.INT[1]);
			}

			new_inp.al_name.Add(work);

			/* 遺跡予備 */
			work = new TEXT();
			new_inp.al_name.Add(work);
			work = new TEXT();
			new_inp.al_name.Add(work);
			work = new TEXT();
			new_inp.al_name.Add(work);
			work = new TEXT();
			new_inp.al_name.Add(work);
			work = new TEXT();
			new_inp.al_name.Add(work);

			/* 2015/02/02 ファイル名受け取り */
			work = new TEXT();
			if (s_file == null) {
				work.VALUE = "";
			} else {
				work.VALUE = s_file;
			}
			new_inp.al_name.Add(work);
			// The file name is also kept in its own field, besides slot 13.
			new_inp.file_name = s_inp.file_name;

			/* 2015/02/01 絵文字受け取り */
			work = new TEXT();
			if (s_絵文字 == "") {
				work.VALUE = "";
			} else {
				work.VALUE = s_絵文字;
			}
			new_inp.al_name.Add(work);

			/* 遺跡予備 */
			work = new TEXT();
			new_inp.al_name.Add(work);
			work = new TEXT();
			new_inp.al_name.Add(work);
			work = new TEXT();
			new_inp.al_name.Add(work);
			work = new TEXT();
			new_inp.al_name.Add(work);
			work = new TEXT();
			new_inp.al_name.Add(work);

			/* 2015/02/01 アイコンが設定されていればフラグを立てる */
			if ((s_inp.flag & 4) == 4) {
				new_inp.flag |= 4;
				new_inp.icon.no = s_inp.icon.no;
				new_inp.icon.FileName = s_inp.icon.FileName;
				new_inp.icon.Full_Path = s_inp.icon.Full_Path;
				new_inp.icon.NAME = s_inp.icon.NAME;
				new_inp.icon.image = s_inp.icon.image;
				new_inp.icon.image_44 = s_inp.icon.image_44;
				new_inp.icon.disp_size = s_inp.icon.disp_size;
				new_inp.icon.min_scale = s_inp.icon.min_scale;
				new_inp.icon.max_scale = s_inp.icon.max_scale;
			}

			/* ignoreポジション解除 */
			new_inp.pos_cnt = 0;

			/* 変更日をセットする */
			new_inp.update_date.MOJI = System.DateTime.Now.ToString("G");
			new_inp.update_date.INP_DATE_CHECK();

			/* データの長さの算出 */
			new_inp.data_len = new_inp.データ長();

			/* 入力データの変更 */
			Change_INP_DATA(new_inp);
			// A non-empty st_ERR reports a failure, and the dialog stays open.
			if (l.st_ERR != "") {
				System.Windows.Forms.MessageBox.Show("支援者変更処理がエラーです。" + l.st_ERR, "エラー");
				return;
			}

			/******************/
			/* リカバリー保存 */
			/******************/
			cowork.入力_新 = new INP_DATA();
			cowork.入力_新.copy(new_inp);

			/******************/
			/* 対象支援の変更 */
			/******************/
			/* 支援者の対象会・町内情報の変更 */
			rireki.st_new = ((TEXT)(new_inp.al_name[7])).VALUE;
			Set_対象支援関連(rireki, block_que);

			/* 自治会・町内情報の設定 */
			Set_町内会データ設定();

			/* 画面の倍率情報をクリアする */
			l.rect_画面 = new RECT_L();

			// Closing raises FormClosed, which redraws the main view once more.
			sydaVia.Form_sydaVia.s_msg = l.st_支援者名称 + "データを変更しました。";

			/* グラフィック情報 */
			sydaVia.Form_sydaVia.all_disp();


			/****************/
			/* 画面を閉じる */
			/****************/
			Close();
		}
		#endregion


		#region 削除ボタン

		/*==========================================================================================*/
		/* 削除B_Click : 削除のClickイベント                                                 */
		/*==========================================================================================*/
		private void 削除B_Click(object sender, System.EventArgs e)
		{
			int data_pos,i;
			long j;
			string st;
			INP_DATA inp;
			QUEUE block_queue = new QUEUE();
			対象支援関連 rireki = new 対象支援関連();

			L l = L.GetInstance();

			/* 新規不可になっているかどうか */
			if (l.b_myexpdb_write != true) {
				System.Windows.Forms.MessageBox.Show("データ削除は出来ません。", "エラー",
													 System.Windows.Forms.MessageBoxButtons.OK,
													 System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}

			/* 対象データの位置を求める */
			data_pos = Get_入力データ位置_by_データ番号(s_データ番号);

			/* 管理情報位置を求める */
			X05_STORE value = Get_入力データ管理情報位置(s_old.manage_pos);

			/**************/
			/* 履歴の保存 */
			/**************/
			rireki.元データ番号 = s_old.データ番号;
			rireki.st_old = ((TEXT)(s_old.al_name[7])).VALUE;
			rireki.st_new = "";

			/*********************/
			/* データリストの削除 */
			/*********************/
			j = s_old.data_len;
			for(i=data_pos+1;i<l.al_DATA.Count;i++)
			{
				inp = (INP_DATA)(l.al_DATA[i]);
				if (inp.form_データ変更 != null) {
					inp.form_データ変更.s_pos--;
				}
				if (inp.form_画像表示 != null) {
					inp.form_画像表示.s_pos--;
				}
				if (inp.manage_pos == s_old.manage_pos) {
					inp.pos -= (int)j;
				}
			}
			// The block's data length shrinks by the same j before DATA_UPDATE writes it.
			l.al_DATA.RemoveAt(data_pos);
			value.DATA_LEN -= j;
			st = DATA_UPDATE(value);
			// An empty string means success. Any other text is shown as the error, and the dialog
			// stays open with the record put back into al_DATA.
			if (st != "") {
				// Undoes each step in reverse: it puts the record back, restores the length, and
				// moves the indexes and positions forward again.
				l.al_DATA.Insert(data_pos, s_old);
				value.DATA_LEN += j;
				for(i=data_pos+1;i<l.al_DATA.Count;i++)
				{
					inp = (INP_DATA)(l.al_DATA[i]);
					if (inp.form_データ変更 != null) {
						inp.form_データ変更.s_pos++;
					}
					if (inp.form_画像表示 != null) {
						inp.form_画像表示.s_pos++;
					}
					if (inp.manage_pos == s_old.manage_pos) {
						inp.pos += (int)j;
					}
				}
				System.Windows.Forms.MessageBox.Show("支援者削除処理がエラーです。" + st, "エラー");
				return;
			}

			/* 支援者の対象会・町内情報の変更 */
			block_queue = new QUEUE();
			// Unlike 変更, the recovery entry is queued only after the update succeeds. It keeps the
			// old record, and 入力_新 is left unset.
			リカバリー cowork2 = new リカバリー();
			cowork2.区分 = 2;		/* 変更 */
			cowork2.入力_旧 = new INP_DATA();
			cowork2.入力_旧.copy(s_old);
			block_queue.al.Add(cowork2);
			Add_SAVE(block_queue);
			// An empty new target list drops all of this supporter's target links.
			Set_対象支援関連(rireki, block_queue);

			/* 自治会・町内情報の設定 */
			Set_町内会データ設定();

			/* 画面の倍率情報をクリアする */
			l.rect_画面 = new RECT_L();

			sydaVia.Form_sydaVia.s_msg = l.st_支援者名称 + "データを削除しました。";

			/* グラフィック情報 */
			sydaVia.Form_sydaVia.all_disp();

			/* データ件数再設定 */
			if (sydaVia.Form_sydaVia.s_form_データ件数 != null) {
				sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
			}

			/****************/
			/* 画面を閉じる */
			/****************/
			Close();
		}
		#endregion

	}
}
