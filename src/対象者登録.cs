/*
 * This form registers one person who needs support. It collects their name, address, birth date,
 * sex, phone numbers, household situation, walking level, health, care certification, needed
 * support, linked supporters and an optional emoji, icon or file. It writes them as one new
 * 20-slot record when the add button is pressed. Load measures the designer gaps into the sc_
 * fields, and Resize rebuilds the whole layout from those gaps. s_inp is a working record: text
 * handlers write its slots 0, 1, 13 and 14, child dialogs are handed this form through s_対象者登録,
 * and Paint shows its position, icon and file state on the labels and buttons. s_al_対象支援者 holds
 * the chosen supporters in list-box order and is read again when saving.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace sydaVia
{
	/// <summary>
	/// Form_対象者登録 の概略の説明です。
	/// </summary>
	public class 対象者登録 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Working record for the entry in progress. This form reads IDO, KEIDO, flag, icon,
		/// file_name and kiten_oiban from it, but a saved record is always a new INP_DATA built in
		/// 追加B_Click, never this object.
		/// </summary>
		public Program.INP_DATA s_inp = new Program.INP_DATA();

		// 横
		public int sc_Width_Min;
		// 縦
		public int sc_Height_Min;

		// form_resize
		public int sc_対象支援者LB_右端;
		/// <summary>
		/// Horizontal gap between the two supporter lists. With the designer values it is 287 -
		/// (191 + 90) = 6.
		/// </summary>
		public int sc_支援者LB_対象支援者LB_幅;
		/// <summary>
		/// Vertical gap from the bottom of the supporter list to the household label: 173 - 94 - 76
		/// = 3 with designer values.
		/// </summary>
		public int sc_支援者LB_世帯状況L_高;
		/// <summary>
		/// Gap from the household label's bottom to its list: 187 - 173 - 12 = 2 with designer
		/// values.
		/// </summary>
		public int sc_世帯状況L_世帯状況LB_高;
		public Point sc_世帯状況L_世帯状況LB_間;
		/// <summary>
		/// Horizontal gap between the household list and the needs list: 193 - (4 + 185) = 4 with
		/// designer values.
		/// </summary>
		public int sc_世帯状況LB_必要支援事項LB_間;
		/// <summary>
		/// Gap from the household list's bottom to the walking combo: 260 - (187 + 64) = 9 with
		/// designer values.
		/// </summary>
		public int sc_世帯状況LB_歩行程度CB_間;
		public int sc_必要支援事項LB_右端;
		public int sc_歩行程度L_幅;
		public int sc_歩行程度L_健康状態L_高;
		/// <summary>
		/// How far a label sits below the combo or box it describes: 264 - 260 = 4 with designer
		/// values. It is added for labels and subtracted for controls.
		/// </summary>
		public int sc_ラベル字自下げ;
		public int sc_健康状態L_注記L_高;
		public int sc_健康状態CB_介護認定L_間;
		public int sc_介護認定L_幅;
		/// <summary>
		/// Each entry is a QUEUE whose INT[0] indexes l.al_DATA for the display name and whose
		/// INT[1] is the supporter key written to slot 7. The order here must match 対象支援者LB.
		/// </summary>
		public ArrayList s_al_対象支援者 = new ArrayList();
		public string s_氏名TB_save = "";

		// 対象者登録 インスタンス
		public static 対象者登録 s_Form_対象者登録;
		/// <summary>
		/// Exchange buffer for the birth-date dialogs. It holds the text box value before the
		/// dialog opens and is copied back after it closes.
		/// </summary>
		public string s_datetime;
		/// <summary>
		/// The emoji currently chosen for this person. An empty string means none, which Paint
		/// shows as the placeholder text and the save writes as an empty slot 14.
		/// </summary>
		public string s_絵文字 = "";
		/// <summary>
		/// The modeless emoji picker. It is created on the first click and only focused on later
		/// clicks while this reference is non-null.
		/// </summary>
		public 絵文字選択 s_絵文字選択;
		public Font s_絵文字_元フォント;
		public bool s_image;
		/// <summary>
		/// Written to slot 13 of the saved record. A null value is stored as an empty string.
		/// </summary>
		public string s_file;


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox 注記TB;
		private System.Windows.Forms.Label 注記L;
		private System.Windows.Forms.Button 追加B;
		private System.Windows.Forms.ListBox 対象支援者LB;
		private System.Windows.Forms.ListBox 支援者LB;
		private System.Windows.Forms.Label 対象支援者L;
		private System.Windows.Forms.Label 支援者L;
		private System.Windows.Forms.Label 経度L;
		private System.Windows.Forms.Label 緯度L;
		private System.Windows.Forms.ComboBox 性別CB;
		private System.Windows.Forms.TextBox 電話番号TB;
		private System.Windows.Forms.TextBox 生年月日TB;
		private System.Windows.Forms.TextBox 氏名TB;
		private System.Windows.Forms.TextBox 住所TB;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label 町内会名L;
		private System.Windows.Forms.TextBox 携帯番号TB;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button 絵文字B;
		private System.Windows.Forms.Button アイコンB;
		private System.Windows.Forms.ComboBox 介護認定CB;
		private System.Windows.Forms.ComboBox 健康状態CB;
		private System.Windows.Forms.ComboBox 歩行程度CB;
		private System.Windows.Forms.Label 介護認定L;
		private System.Windows.Forms.Label 健康状態L;
		private System.Windows.Forms.Label 歩行程度L;
		private System.Windows.Forms.Label 世帯状況L;
		private System.Windows.Forms.ListBox 必要支援事項LB;
		private System.Windows.Forms.Button 画像B;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ListBox 世帯状況LB;
		private System.Windows.Forms.Label 必要支援事項L;

		public 対象者登録()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(対象者登録));
			this.注記TB = new System.Windows.Forms.TextBox();
			this.注記L = new System.Windows.Forms.Label();
			this.追加B = new System.Windows.Forms.Button();
			this.対象支援者LB = new System.Windows.Forms.ListBox();
			this.支援者LB = new System.Windows.Forms.ListBox();
			this.対象支援者L = new System.Windows.Forms.Label();
			this.支援者L = new System.Windows.Forms.Label();
			this.経度L = new System.Windows.Forms.Label();
			this.緯度L = new System.Windows.Forms.Label();
			this.性別CB = new System.Windows.Forms.ComboBox();
			this.電話番号TB = new System.Windows.Forms.TextBox();
			this.生年月日TB = new System.Windows.Forms.TextBox();
			this.氏名TB = new System.Windows.Forms.TextBox();
			this.住所TB = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.町内会名L = new System.Windows.Forms.Label();
			this.携帯番号TB = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.絵文字B = new System.Windows.Forms.Button();
			this.アイコンB = new System.Windows.Forms.Button();
			this.介護認定CB = new System.Windows.Forms.ComboBox();
			this.健康状態CB = new System.Windows.Forms.ComboBox();
			this.歩行程度CB = new System.Windows.Forms.ComboBox();
			this.介護認定L = new System.Windows.Forms.Label();
			this.健康状態L = new System.Windows.Forms.Label();
			this.歩行程度L = new System.Windows.Forms.Label();
			this.世帯状況L = new System.Windows.Forms.Label();
			this.必要支援事項LB = new System.Windows.Forms.ListBox();
			this.画像B = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.世帯状況LB = new System.Windows.Forms.ListBox();
			this.必要支援事項L = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// 注記TB
			// 
			this.注記TB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.注記TB.Location = new System.Drawing.Point(37, 310);
			this.注記TB.Multiline = true;
			this.注記TB.Name = "注記TB";
			this.注記TB.Size = new System.Drawing.Size(256, 53);
			this.注記TB.TabIndex = 68;
			this.toolTip1.SetToolTip(this.注記TB, "・注記を入力します。");
			// 
			// 注記L
			// 
			this.注記L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.注記L.AutoSize = true;
			this.注記L.Location = new System.Drawing.Point(4, 312);
			this.注記L.Name = "注記L";
			this.注記L.Size = new System.Drawing.Size(35, 12);
			this.注記L.TabIndex = 67;
			this.注記L.Text = "注記：";
			this.toolTip1.SetToolTip(this.注記L, "・注記を入力します。");
			// 
			// 追加B
			// 
			this.追加B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.追加B.Location = new System.Drawing.Point(302, 328);
			this.追加B.Name = "追加B";
			this.追加B.Size = new System.Drawing.Size(75, 23);
			this.追加B.TabIndex = 66;
			this.追加B.Text = "追加";
			this.toolTip1.SetToolTip(this.追加B, "・要支援対象者データを追加します。");
			this.追加B.UseVisualStyleBackColor = true;
			this.追加B.Click += new System.EventHandler(this.追加B_Click);
			// 
			// 対象支援者LB
			// 
			this.対象支援者LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.対象支援者LB.FormattingEnabled = true;
			this.対象支援者LB.ItemHeight = 12;
			this.対象支援者LB.Location = new System.Drawing.Point(287, 94);
			this.対象支援者LB.Name = "対象支援者LB";
			this.対象支援者LB.Size = new System.Drawing.Size(90, 76);
			this.対象支援者LB.TabIndex = 65;
			this.toolTip1.SetToolTip(this.対象支援者LB, "・選択されている災害時支援者が表示されます。\r\n・クリックしますと削除されます。");
			this.対象支援者LB.SelectedIndexChanged += new System.EventHandler(this.対象支援者LB_SelectedIndexChanged);
			// 
			// 支援者LB
			// 
			this.支援者LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.支援者LB.FormattingEnabled = true;
			this.支援者LB.ItemHeight = 12;
			this.支援者LB.Location = new System.Drawing.Point(191, 94);
			this.支援者LB.Name = "支援者LB";
			this.支援者LB.Size = new System.Drawing.Size(90, 76);
			this.支援者LB.TabIndex = 64;
			this.toolTip1.SetToolTip(this.支援者LB, "・同一自治会/町内会に登録されている災害時支援者が表示されます。\r\n・クリックしますと「対象災害時対象支援者」に追加されます。");
			this.支援者LB.SelectedIndexChanged += new System.EventHandler(this.支援者LB_SelectedIndexChanged);
			// 
			// 対象支援者L
			// 
			this.対象支援者L.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.対象支援者L.AutoSize = true;
			this.対象支援者L.Location = new System.Drawing.Point(300, 80);
			this.対象支援者L.Name = "対象支援者L";
			this.対象支援者L.Size = new System.Drawing.Size(65, 12);
			this.対象支援者L.TabIndex = 63;
			this.対象支援者L.Text = "対象支援者";
			this.toolTip1.SetToolTip(this.対象支援者L, "・選択されている災害時支援者が表示されます。\r\n・クリックしますと削除されます。");
			// 
			// 支援者L
			// 
			this.支援者L.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.支援者L.AutoSize = true;
			this.支援者L.Location = new System.Drawing.Point(218, 80);
			this.支援者L.Name = "支援者L";
			this.支援者L.Size = new System.Drawing.Size(41, 12);
			this.支援者L.TabIndex = 62;
			this.支援者L.Text = "支援者";
			this.toolTip1.SetToolTip(this.支援者L, "・同一自治会/町内会に登録されている災害時支援者が表示されます。\r\n・クリックしますと「対象災害時対象支援者」に追加されます。");
			// 
			// 経度L
			// 
			this.経度L.AutoSize = true;
			this.経度L.Location = new System.Drawing.Point(193, 18);
			this.経度L.Name = "経度L";
			this.経度L.Size = new System.Drawing.Size(35, 12);
			this.経度L.TabIndex = 61;
			this.経度L.Text = "経度：";
			this.toolTip1.SetToolTip(this.経度L, "・登録情報の位置です。\r\n・登録場所をクリックにより設定します。");
			// 
			// 緯度L
			// 
			this.緯度L.AutoSize = true;
			this.緯度L.Location = new System.Drawing.Point(193, 3);
			this.緯度L.Name = "緯度L";
			this.緯度L.Size = new System.Drawing.Size(35, 12);
			this.緯度L.TabIndex = 60;
			this.緯度L.Text = "緯度：";
			this.toolTip1.SetToolTip(this.緯度L, "・登録情報の位置です。\r\n・登録場所をクリックにより設定します。");
			// 
			// 性別CB
			// 
			this.性別CB.BackColor = System.Drawing.SystemColors.Control;
			this.性別CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.性別CB.FormattingEnabled = true;
			this.性別CB.Items.AddRange(new object[] {
														"男性",
														"女性"});
			this.性別CB.Location = new System.Drawing.Point(60, 102);
			this.性別CB.Name = "性別CB";
			this.性別CB.Size = new System.Drawing.Size(59, 20);
			this.性別CB.TabIndex = 58;
			this.toolTip1.SetToolTip(this.性別CB, "・性別を選択します。");
			// 
			// 電話番号TB
			// 
			this.電話番号TB.Location = new System.Drawing.Point(60, 125);
			this.電話番号TB.Name = "電話番号TB";
			this.電話番号TB.Size = new System.Drawing.Size(127, 19);
			this.電話番号TB.TabIndex = 57;
			this.toolTip1.SetToolTip(this.電話番号TB, "・電話番号を入力します。");
			// 
			// 生年月日TB
			// 
			this.生年月日TB.Location = new System.Drawing.Point(60, 81);
			this.生年月日TB.Name = "生年月日TB";
			this.生年月日TB.Size = new System.Drawing.Size(127, 19);
			this.生年月日TB.TabIndex = 56;
			this.toolTip1.SetToolTip(this.生年月日TB, "・生年月日を入力します。");
			this.生年月日TB.DoubleClick += new System.EventHandler(this.生年月日TB_DoubleClick);
			// 
			// 氏名TB
			// 
			this.氏名TB.Location = new System.Drawing.Point(47, 43);
			this.氏名TB.Multiline = true;
			this.氏名TB.Name = "氏名TB";
			this.氏名TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.氏名TB.Size = new System.Drawing.Size(142, 33);
			this.氏名TB.TabIndex = 55;
			this.toolTip1.SetToolTip(this.氏名TB, "・要支援対象者氏名を入力します。");
			this.氏名TB.TextChanged += new System.EventHandler(this.氏名TB_TextChanged);
			// 
			// 住所TB
			// 
			this.住所TB.Location = new System.Drawing.Point(47, 20);
			this.住所TB.Name = "住所TB";
			this.住所TB.Size = new System.Drawing.Size(142, 19);
			this.住所TB.TabIndex = 54;
			this.toolTip1.SetToolTip(this.住所TB, "・大字もしくは町名を表示されます。\r\n・番地等を追加入力します。\r\n・Ini_File(町内会コード)で大字もしくは町名を指定します。");
			this.住所TB.TextChanged += new System.EventHandler(this.住所TB_TextChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 129);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 12);
			this.label6.TabIndex = 52;
			this.label6.Text = "電話番号：";
			this.toolTip1.SetToolTip(this.label6, "・電話番号を入力します。");
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(27, 106);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 51;
			this.label5.Text = "性別：";
			this.toolTip1.SetToolTip(this.label5, "・性別を選択します。");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 85);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 50;
			this.label4.Text = "生年月日：";
			this.toolTip1.SetToolTip(this.label4, "・生年月日を入力します。");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 49;
			this.label3.Text = "氏名：";
			this.toolTip1.SetToolTip(this.label3, "・要支援対象者氏名を入力します。");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 48;
			this.label2.Text = "住所：";
			this.toolTip1.SetToolTip(this.label2, "・大字もしくは町名を表示されます。\r\n・番地等を追加入力します。\r\n・Ini_File(町内会コード)で大字もしくは町名を指定します。");
			// 
			// 町内会名L
			// 
			this.町内会名L.AutoSize = true;
			this.町内会名L.Location = new System.Drawing.Point(2, 3);
			this.町内会名L.Name = "町内会名L";
			this.町内会名L.Size = new System.Drawing.Size(47, 12);
			this.町内会名L.TabIndex = 47;
			this.町内会名L.Text = "町内会：";
			this.toolTip1.SetToolTip(this.町内会名L, "・自治会または町内会の名称です。\r\n・Ini_File(会)で表示会名を指定します。\r\n・Ini_File(町内会コード)で会名称を指定します。");
			// 
			// 携帯番号TB
			// 
			this.携帯番号TB.Location = new System.Drawing.Point(60, 148);
			this.携帯番号TB.Name = "携帯番号TB";
			this.携帯番号TB.Size = new System.Drawing.Size(127, 19);
			this.携帯番号TB.TabIndex = 70;
			this.toolTip1.SetToolTip(this.携帯番号TB, "・携帯番号を入力します。");
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(3, 153);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 12);
			this.label10.TabIndex = 69;
			this.label10.Text = "携帯番号：";
			this.toolTip1.SetToolTip(this.label10, "・携帯番号を入力します。");
			// 
			// 絵文字B
			// 
			this.絵文字B.Location = new System.Drawing.Point(213, 31);
			this.絵文字B.Name = "絵文字B";
			this.絵文字B.Size = new System.Drawing.Size(44, 44);
			this.絵文字B.TabIndex = 122;
			this.絵文字B.Text = "絵文字";
			this.toolTip1.SetToolTip(this.絵文字B, "・表示する「絵文字」を指定します。\r\n・「助け合い登録」画面で切り替えます・");
			this.絵文字B.UseVisualStyleBackColor = true;
			this.絵文字B.Click += new System.EventHandler(this.絵文字B_Click);
			// 
			// アイコンB
			// 
			this.アイコンB.Location = new System.Drawing.Point(273, 31);
			this.アイコンB.Name = "アイコンB";
			this.アイコンB.Size = new System.Drawing.Size(44, 44);
			this.アイコンB.TabIndex = 121;
			this.アイコンB.Text = "アイ\r\nコン";
			this.toolTip1.SetToolTip(this.アイコンB, "・表示する「アイコン」を指定します。\r\n・「助け合い登録」画面で切り替えます。");
			this.アイコンB.UseVisualStyleBackColor = true;
			this.アイコンB.Click += new System.EventHandler(this.アイコンB_Click);
			// 
			// 介護認定CB
			// 
			this.介護認定CB.BackColor = System.Drawing.SystemColors.Control;
			this.介護認定CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.介護認定CB.FormattingEnabled = true;
			this.介護認定CB.Location = new System.Drawing.Point(249, 286);
			this.介護認定CB.Name = "介護認定CB";
			this.介護認定CB.Size = new System.Drawing.Size(126, 20);
			this.介護認定CB.TabIndex = 130;
			this.toolTip1.SetToolTip(this.介護認定CB, "・介護認定を入力します。");
			// 
			// 健康状態CB
			// 
			this.健康状態CB.BackColor = System.Drawing.SystemColors.Control;
			this.健康状態CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.健康状態CB.FormattingEnabled = true;
			this.健康状態CB.Location = new System.Drawing.Point(59, 286);
			this.健康状態CB.Name = "健康状態CB";
			this.健康状態CB.Size = new System.Drawing.Size(128, 20);
			this.健康状態CB.TabIndex = 129;
			this.toolTip1.SetToolTip(this.健康状態CB, "・健康状態を入力します。");
			// 
			// 歩行程度CB
			// 
			this.歩行程度CB.BackColor = System.Drawing.SystemColors.Control;
			this.歩行程度CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.歩行程度CB.FormattingEnabled = true;
			this.歩行程度CB.Location = new System.Drawing.Point(59, 260);
			this.歩行程度CB.Name = "歩行程度CB";
			this.歩行程度CB.Size = new System.Drawing.Size(128, 20);
			this.歩行程度CB.TabIndex = 128;
			this.toolTip1.SetToolTip(this.歩行程度CB, "・歩行程度を入力します。");
			// 
			// 介護認定L
			// 
			this.介護認定L.AutoSize = true;
			this.介護認定L.Location = new System.Drawing.Point(191, 290);
			this.介護認定L.Name = "介護認定L";
			this.介護認定L.Size = new System.Drawing.Size(59, 12);
			this.介護認定L.TabIndex = 126;
			this.介護認定L.Text = "介護認定：";
			this.toolTip1.SetToolTip(this.介護認定L, "・介護認定を入力します。");
			// 
			// 健康状態L
			// 
			this.健康状態L.AutoSize = true;
			this.健康状態L.Location = new System.Drawing.Point(3, 290);
			this.健康状態L.Name = "健康状態L";
			this.健康状態L.Size = new System.Drawing.Size(59, 12);
			this.健康状態L.TabIndex = 125;
			this.健康状態L.Text = "健康状態：";
			this.toolTip1.SetToolTip(this.健康状態L, "・健康状態を入力します。");
			// 
			// 歩行程度L
			// 
			this.歩行程度L.AutoSize = true;
			this.歩行程度L.Location = new System.Drawing.Point(3, 264);
			this.歩行程度L.Name = "歩行程度L";
			this.歩行程度L.Size = new System.Drawing.Size(59, 12);
			this.歩行程度L.TabIndex = 124;
			this.歩行程度L.Text = "歩行程度：";
			this.toolTip1.SetToolTip(this.歩行程度L, "・歩行程度を入力します。");
			// 
			// 世帯状況L
			// 
			this.世帯状況L.AutoSize = true;
			this.世帯状況L.Location = new System.Drawing.Point(73, 173);
			this.世帯状況L.Name = "世帯状況L";
			this.世帯状況L.Size = new System.Drawing.Size(53, 12);
			this.世帯状況L.TabIndex = 123;
			this.世帯状況L.Text = "世帯状況";
			this.toolTip1.SetToolTip(this.世帯状況L, "・世帯状況を入力します。");
			// 
			// 必要支援事項LB
			// 
			this.必要支援事項LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.必要支援事項LB.FormattingEnabled = true;
			this.必要支援事項LB.ItemHeight = 12;
			this.必要支援事項LB.Location = new System.Drawing.Point(193, 188);
			this.必要支援事項LB.Name = "必要支援事項LB";
			this.必要支援事項LB.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.必要支援事項LB.Size = new System.Drawing.Size(183, 88);
			this.必要支援事項LB.TabIndex = 132;
			this.toolTip1.SetToolTip(this.必要支援事項LB, "・必要支援事項を登録します。\r\n・クリックで選択し、クリックで削除します。");
			// 
			// 画像B
			// 
			this.画像B.Location = new System.Drawing.Point(333, 31);
			this.画像B.Name = "画像B";
			this.画像B.Size = new System.Drawing.Size(44, 44);
			this.画像B.TabIndex = 133;
			this.画像B.Text = "画像";
			this.toolTip1.SetToolTip(this.画像B, "・表示する「画像」を指定します。\r\n・「助け合い登録」画面で切り替えます。");
			this.画像B.UseVisualStyleBackColor = true;
			this.画像B.Click += new System.EventHandler(this.画像B_Click);
			// 
			// 世帯状況LB
			// 
			this.世帯状況LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.世帯状況LB.FormattingEnabled = true;
			this.世帯状況LB.ItemHeight = 12;
			this.世帯状況LB.Location = new System.Drawing.Point(4, 187);
			this.世帯状況LB.Name = "世帯状況LB";
			this.世帯状況LB.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.世帯状況LB.Size = new System.Drawing.Size(185, 64);
			this.世帯状況LB.TabIndex = 134;
			this.toolTip1.SetToolTip(this.世帯状況LB, "・必要支援事項を登録します。\r\n・クリックで選択し、クリックで削除します。");
			// 
			// 必要支援事項L
			// 
			this.必要支援事項L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.必要支援事項L.AutoSize = true;
			this.必要支援事項L.Location = new System.Drawing.Point(240, 173);
			this.必要支援事項L.Name = "必要支援事項L";
			this.必要支援事項L.Size = new System.Drawing.Size(77, 12);
			this.必要支援事項L.TabIndex = 165;
			this.必要支援事項L.Text = "必要支援事項";
			this.toolTip1.SetToolTip(this.必要支援事項L, "・必要支援事項を変更します。\r\n・クリックで選択し、クリックで削除します。");
			// 
			// 対象者登録
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(384, 363);
			this.Controls.Add(this.必要支援事項L);
			this.Controls.Add(this.世帯状況LB);
			this.Controls.Add(this.画像B);
			this.Controls.Add(this.必要支援事項LB);
			this.Controls.Add(this.介護認定CB);
			this.Controls.Add(this.健康状態CB);
			this.Controls.Add(this.歩行程度CB);
			this.Controls.Add(this.介護認定L);
			this.Controls.Add(this.健康状態L);
			this.Controls.Add(this.歩行程度L);
			this.Controls.Add(this.世帯状況L);
			this.Controls.Add(this.絵文字B);
			this.Controls.Add(this.アイコンB);
			this.Controls.Add(this.携帯番号TB);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.注記TB);
			this.Controls.Add(this.注記L);
			this.Controls.Add(this.追加B);
			this.Controls.Add(this.対象支援者LB);
			this.Controls.Add(this.支援者LB);
			this.Controls.Add(this.対象支援者L);
			this.Controls.Add(this.支援者L);
			this.Controls.Add(this.経度L);
			this.Controls.Add(this.緯度L);
			this.Controls.Add(this.性別CB);
			this.Controls.Add(this.電話番号TB);
			this.Controls.Add(this.生年月日TB);
			this.Controls.Add(this.氏名TB);
			this.Controls.Add(this.住所TB);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.町内会名L);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "対象者登録";
			this.Text = "対象者登録";
			this.toolTip1.SetToolTip(this, "・要支援対象者情報を登録します。\r\n・「見守りマップ」における受動側のデータを登録します。\r\n・Ini_File内の「対象者ID」に、「" +
				"ID」と「名称」を設定します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.対象者登録_FormClosed);
			this.Load += new System.EventHandler(this.対象者登録_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.対象者登録_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.対象者登録_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.対象者登録_KeyUp);
			this.MouseEnter += new System.EventHandler(this.対象者登録_MouseEnter);
			this.Resize += new System.EventHandler(this.対象者登録_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Prepares the form. It positions and pins the form, measures the layout gaps, prepares
		/// the working record, fills every list from the shared L lists, and finally applies the
		/// layout once.
		/// </summary>
		private void 対象者登録_Load(object sender, System.EventArgs e)
		{
			int i = 0;
			Program.L l = Program.L.GetInstance();

			// 対象者登録 インスタンス
			s_Form_対象者登録 = this;

			// The owner is the main window, so this form stays above it and closes with it.
			this.Owner = sydaVia.Form_sydaVia;
			// TopMost is turned off around each modal dialog below and turned back on after it.
			this.TopMost = true;
			// The form is placed just right of the task toolbar and just below the menu strip,
			// inside the main window frame.
			this.Location = new System.Drawing.Point(l.rc.Left + System.Windows.Forms.SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width, 
				l.rc.Y + System.Windows.Forms.SystemInformation.FrameBorderSize.Height + System.Windows.Forms.SystemInformation.CaptionHeight + 
				l.s_size_メニューTS.Height);

			// Minimums and spacings are taken from the designer layout before the first resize.
			// All later layout is rebuilt from these gaps.
			sc_Width_Min = this.Width;
			// These minimums are enforced by Resize, so the form can never shrink below its
			// designer size.
			sc_Height_Min = this.Height;
			sc_支援者LB_対象支援者LB_幅 = 対象支援者LB.Location.X - (支援者LB.Location.X + 支援者LB.Size.Width);
			sc_対象支援者LB_右端 = this.Width - System.Windows.Forms.SystemInformation.FrameBorderSize.Width * 2 - 対象支援者LB.Location.X - 対象支援者LB.Size.Width;
			sc_支援者LB_世帯状況L_高 = 世帯状況L.Location.Y - 支援者LB.Location.Y - 支援者LB.Size.Height;
			sc_世帯状況L_世帯状況LB_高 = 世帯状況LB.Location.Y - 世帯状況L.Location.Y - 世帯状況L.Size.Height;
			sc_世帯状況LB_必要支援事項LB_間 = 必要支援事項LB.Location.X - (世帯状況LB.Location.X + 世帯状況LB.Size.Width);
			sc_世帯状況LB_歩行程度CB_間 = 歩行程度CB.Location.Y - (世帯状況LB.Location.Y + 世帯状況LB.Size.Height);
			sc_ラベル字自下げ = 歩行程度L.Location.Y - 歩行程度CB.Location.Y;
			// Width of a label column, from label left to combo left: 59 - 3 = 56 with designer
			// values. Resize subtracts it from the column width to size the combos.
			sc_歩行程度L_幅 = 歩行程度CB.Location.X - 歩行程度L.Location.X;
			sc_歩行程度L_健康状態L_高 = 健康状態L.Location.Y - 歩行程度L.Location.Y;
			sc_健康状態L_注記L_高 = 注記L.Location.Y - 健康状態L.Location.Y;
			sc_必要支援事項LB_右端 = this.Width - System.Windows.Forms.SystemInformation.FrameBorderSize.Width * 2 - 必要支援事項LB.Location.X - 必要支援事項LB.Size.Width;
			// Gap from the health combo's right edge to the care label: 191 - (59 + 128) = 4 with
			// designer values.
			sc_健康状態CB_介護認定L_間 = 介護認定L.Location.X - (健康状態CB.Location.X + 健康状態CB.Width);
			sc_介護認定L_幅 = 介護認定CB.Location.X - 介護認定L.Location.X;

			// Called before l.処理町内会 is read below for the district name, address and supporter
			// list.
			Program.Set_町内会データ設定();

			l.rect_画面 = new Program.RECT_L();

			// The working record is tagged with the same class ID that the saved record later
			// receives.
			s_inp.data_class = l.st_対象者ID;

			// The form's working record gets the same 20 slots up front, so the handlers that
			// write slots 0, 1, 13 and 14 never index past the end.
			for(i=0 ; i<20 ; i++)
			{
				Program.TEXT t = new Program.TEXT();
				s_inp.al_name.Add(t);
			}

			this.Text = l.st_対象者名称 + "登録";
			町内会名L.Text = l.st_会 + "：" + l.処理町内会.町内会名;
			// The slots were created above before this assignment. Setting the text raises
			// 住所TB_TextChanged, which writes slot 1, so this order keeps that index in range.
			住所TB.Text = l.処理町内会.大字;
			支援者L.Text = l.st_支援者名称;
			対象支援者L.Text = "対象" + l.st_支援者名称;

			Set_支援者LB();
			// s_al_対象支援者 is empty at this point, so the target list starts empty.
			Set_対象支援者LB();

			// Index 0 is the first designer entry, 男性. The save stores this index, not the text.
			性別CB.SelectedIndex = 0;

			// Without a user font, emoji cannot be drawn, so the button is disabled.
			if(l.st_userfont == "")
			{
				絵文字B.Enabled = false;
			}
			// A copy of the button's starting font is kept so Paint can restore it when no emoji
			// is shown.
			s_絵文字_元フォント = new Font(絵文字B.Font.Name, 絵文字B.Font.Size, 絵文字B.Font.Style);

			世帯状況LB.Items.Clear();
			foreach(Program.世帯状況 p in l.al_世帯状況)
			{
				// Items are added in the same order as l.al_世帯状況, because the save maps each
				// selected index straight back into that list to read its 区分 code.
				世帯状況LB.Items.Add(p.世帯状況名);
			}
	
			歩行程度CB.Items.Clear();
			foreach(Program.歩行程度 p in l.al_歩行程度)
			{
				// The combo order matches l.al_歩行程度 so that SelectedIndex can index it when
				// saving. The same holds for the health, care and needs lists below.
				歩行程度CB.Items.Add(p.歩行程度名);
			}
			// A default is selected only when the list has entries; otherwise the index stays -1
			// and saving is refused.
			if(l.al_歩行程度.Count > 0)
			{
				歩行程度CB.SelectedIndex = 0;
			}

			健康状態CB.Items.Clear();
			foreach(Program.健康状態 p in l.al_健康状態)
			{
				健康状態CB.Items.Add(p.健康状態名);
			}
			if(l.al_健康状態.Count > 0)
			{
				健康状態CB.SelectedIndex = 0;
			}

			介護認定CB.Items.Clear();
			foreach(Program.介護認定 p in l.al_介護認定)
			{
				介護認定CB.Items.Add(p.介護認定名);
			}
			if(l.al_介護認定.Count > 0)
			{
				介護認定CB.SelectedIndex = 0;
			}

			必要支援事項LB.Items.Clear();
			foreach(Program.必要支援事項 p in l.al_必要支援事項)
			{
				必要支援事項LB.Items.Add(p.必要支援事項名);
			}

			// Layout is applied once at load, so it does not depend on the first user resize.
			対象者登録_Resize(sender, e);
		}
		/// <summary>
		/// Rebuilds the supporter list from the district's al_支援者 in order, showing slot 0 of each
		/// referenced al_DATA record. List position equals al_支援者 position, and
		/// 支援者LB_SelectedIndexChanged relies on this.
		/// </summary>
		public void Set_支援者LB()
		{
			Program.L l = Program.L.GetInstance();

			支援者LB.Items.Clear();
			foreach(Program.QUEUE q1 in l.処理町内会.al_支援者)
			{
				Program.INP_DATA inp = (Program.INP_DATA)l.al_DATA[q1.INT[0]];
				Program.TEXT t = (Program.TEXT)inp.al_name[0];
				支援者LB.Items.Add(t.VALUE);
			}
		}
		/// <summary>
		/// Rebuilds the target list from s_al_対象支援者 in order, so that a removal by index hits the
		/// matching entry.
		/// </summary>
		public void Set_対象支援者LB()
		{
			Program.L l = Program.L.GetInstance();

			対象支援者LB.Items.Clear();
			foreach(Program.QUEUE q1 in s_al_対象支援者)
			{
				Program.INP_DATA inp = (Program.INP_DATA)l.al_DATA[q1.INT[0]];
				Program.TEXT t = (Program.TEXT)inp.al_name[0];
				対象支援者LB.Items.Add(t.VALUE);
			}
		}

		/// <summary>
		/// Places every control from the current form size and the gaps measured in Load. The
		/// supporter lists share the width on top, and the household and needs lists share the
		/// width in the middle. The combos and the note follow downward from the bottom of the
		/// household list.
		/// </summary>
		private void 対象者登録_Resize(object sender, System.EventArgs e)
		{
			// 最小値
			if(this.Width < sc_Width_Min)
			{
				// Setting Width here raises Resize again. That second pass sees a legal size and
				// lays out normally.
				this.Width = sc_Width_Min;
			}
			if(this.Height < sc_Height_Min)
			{
				this.Height = sc_Height_Min;
			}

			// The free width is split evenly between the two supporter lists. For example, with a
			// 384 client width, right margin 7, gap 6 and left edge 191, each list is (384 - 7 - 6
			// - 191) / 2 = 90, the designer width.
			int xx = (this.Width - System.Windows.Forms.SystemInformation.FrameBorderSize.Width*2 - sc_対象支援者LB_右端 - 
				sc_支援者LB_対象支援者LB_幅 - 支援者LB.Location.X) / 2;
			// Each supporter list takes a quarter of the height below its top edge.
			int yy = (this.Height - System.Windows.Forms.SystemInformation.CaptionHeight - System.Windows.Forms.SystemInformation.FixedFrameBorderSize.Height * 2 - 
				支援者LB.Location.Y) / 4;
			支援者LB.Size = new Size(xx, yy);
			// The target list is moved right after the supporter list is resized, so the measured
			// gap stays fixed.
			対象支援者LB.Location = new Point(支援者LB.Location.X + 支援者LB.Size.Width + sc_支援者LB_対象支援者LB_幅, 対象支援者LB.Location.Y);
			対象支援者LB.Size = new Size(xx, yy);

			// Both captions are centered over their lists: x = list left + (list width - label
			// width) / 2.
			支援者L.Location = new Point(支援者LB.Location.X + (支援者LB.Size.Width - 支援者L.Width)/2, 支援者L.Location.Y);
			対象支援者L.Location = new Point(対象支援者LB.Location.X + (対象支援者LB.Size.Width - 対象支援者L.Width)/2, 対象支援者L.Location.Y);

			// Same even split as xx, but for the household and needs columns, using their own
			// right margin and gap.
			int xx1 = (this.Width - System.Windows.Forms.SystemInformation.FrameBorderSize.Width*2 - sc_必要支援事項LB_右端 - sc_世帯状況LB_必要支援事項LB_間  - 
				世帯状況LB.Location.X) / 2;
			世帯状況L.Location = new Point(世帯状況LB.Location.X + (xx1- 世帯状況L.Width)/2, 支援者LB.Location.Y + 支援者LB.Size.Height + sc_支援者LB_世帯状況L_高);
			必要支援事項L.Location = new Point(世帯状況LB.Location.X + xx1 + sc_世帯状況LB_必要支援事項LB_間  + (xx1- 必要支援事項L.Width)/2, 世帯状況L.Location.Y);
			// The household list is placed only after its label, because its top is derived from
			// the label's new bottom.
			世帯状況LB.Location = new Point(世帯状況LB.Location.X, 世帯状況L.Location.Y + 世帯状況L.Size.Height + sc_世帯状況L_世帯状況LB_高);
			
			// The household list gets the remaining height after the two combo rows and the note,
			// divided by 1.7 so that space is left for the note box.
			int yy1 = (int)((this.Height - System.Windows.Forms.SystemInformation.CaptionHeight - System.Windows.Forms.SystemInformation.FixedFrameBorderSize.Height*2 - 
				世帯状況LB.Location.Y - 歩行程度CB.Height*2 - sc_歩行程度L_健康状態L_高*2 - sc_健康状態L_注記L_高) / 1.7);
			世帯状況LB.Size = new Size(xx1, yy1);
			必要支援事項LB.Location = new Point(世帯状況LB.Location.X + 世帯状況LB.Width + sc_世帯状況LB_必要支援事項LB_間, 世帯状況LB.Location.Y);
			// The needs list reaches down to the bottom of the walking combo, so it is one gap
			// plus one combo height taller than the household list.
			必要支援事項LB.Size = new Size(世帯状況LB.Width, 世帯状況LB.Height  + sc_世帯状況LB_歩行程度CB_間 + 歩行程度CB.Height);
			
			歩行程度L.Location = new Point(歩行程度L.Location.X, 世帯状況LB.Location.Y + 世帯状況LB.Height + sc_世帯状況LB_歩行程度CB_間 + sc_ラベル字自下げ);
			歩行程度CB.Location = new Point(歩行程度CB.Location.X, 歩行程度L.Location.Y - sc_ラベル字自下げ);
			// The walking and health combos fill the left column minus the label column, so they
			// stay flush with the household list's right edge.
			歩行程度CB.Size = new Size(xx1 - sc_歩行程度L_幅, 歩行程度CB.Size.Height);
			健康状態L.Location = new Point(健康状態L.Location.X, 歩行程度L.Location.Y +  sc_歩行程度L_健康状態L_高);
			健康状態CB.Location = new Point(健康状態CB.Location.X, 歩行程度CB.Location.Y + sc_歩行程度L_健康状態L_高);
			健康状態CB.Size = new Size(xx1 - sc_歩行程度L_幅, 歩行程度CB.Size.Height);
			// The care label and combo sit to the right of the health combo on the same row, and
			// the care combo fills the needs column width minus its own label.
			介護認定L.Location = new Point(健康状態CB.Location.X + 健康状態CB.Width + sc_健康状態CB_介護認定L_間, 健康状態L.Location.Y);
			介護認定CB.Location = new Point(介護認定L.Location.X + sc_介護認定L_幅, 健康状態CB.Location.Y);
			介護認定CB.Size = new Size(必要支援事項LB.Size.Width - sc_介護認定L_幅 , 介護認定CB.Height);
			注記L.Location = new Point(注記L.Location.X,  健康状態L.Location.Y + sc_健康状態L_注記L_高);
			注記TB.Location = new Point(注記TB.Location.X, 注記L.Location.Y - sc_ラベル字自下げ);
			// The note box is stretched down from its label toward the form's bottom edge.
			注記TB.Size = new Size(注記TB.Width, this.Height - 注記L.Location.Y - sc_ラベル字自下げ);
		}

		/// <summary>
		/// Closing also triggers a full redraw of the main window.
		/// </summary>
		private void 対象者登録_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// The main window's reference is cleared, so the next open creates a new form.
			sydaVia.Form_sydaVia.s_form_対象者登録 = null;
			sydaVia.Form_sydaVia.all_disp();
		}

		private void 対象者登録_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key events are forwarded to the program-wide handlers, so shortcuts act the same
			// while this form has focus.
			Program.KeyDown(e);
		}
		private void 対象者登録_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}
	
		private void 対象者登録_MouseEnter(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();
			// The form takes focus on mouse entry only when the global focus-follow flag is set.
			if(l.b_FOCUS移動)
			{
				this.Focus();
			}
		}

		/// <summary>
		/// Copies the working record's state onto the display. Handlers that change s_inp, s_絵文字 or
		/// the supporter list call Invalidate so this runs again.
		/// </summary>
		private void 対象者登録_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// When the value is zero the label keeps its current text, so an unset position shows
			// only the caption.
			if(s_inp.IDO.BYO10000 != 0)
			{
				緯度L.Text = "緯度：" + s_inp.IDO.MOJI;
			}
			if(s_inp.KEIDO.BYO10000 != 0)
			{
				経度L.Text = "経度：" + s_inp.KEIDO.MOJI;
			}

			//絵文字
			if(s_絵文字 == "" || l.st_userfont == "")
			{
				絵文字B.Text = "絵文字";
				if(l.st_userfont != "")
				{
					絵文字B.Font = new Font(s_絵文字_元フォント.Name, s_絵文字_元フォント.Size, s_絵文字_元フォント.Style);
				}
			}
			else
			{
				// The emoji is drawn in the user font at 22 points, keeping the style of the
				// original button font.
				絵文字B.Font = new Font(l.st_userfont, 22, s_絵文字_元フォント.Style);
				絵文字B.Text = s_絵文字;
			}

			//アイコン
			if((s_inp.flag & 4) == 4)
			{
				if(s_inp.icon.image == null)
				{
					アイコンB.Text = "？";
					アイコンB.Image = null;
				}
				else
				{
					アイコンB.Text = "";
					アイコンB.Image = s_inp.icon.image_44;
				}
			}
			else
			{
				アイコンB.Text = "アイ\nコン";
				アイコンB.Image = null;
			}
	
			if(s_inp.file_name != "")
			{
				string ss;
				ss = Path.GetExtension(s_inp.file_name);
				// Because of ||, Substring(1) runs only on a non-empty extension, which starts
				// with a dot; for example ".jpg" becomes "jpg". Any file without a recognized
				// image extension gets a bitmap derived from its extension instead of the 44-pixel
				// thumbnail.
				if(ss == "" || !Program.IS_画像拡張子(ss.Substring(1)))
				{
					Bitmap new_bitmap;
					new_bitmap = Program.SET_Extension_to_Image(s_inp.file_name);

					画像B.Text = "";
					画像B.Image = new_bitmap;
				}
				else
				{
					画像B.Text = "";
					画像B.Image = s_inp.image_44;
				}
			}
			else
			{
				画像B.Text = "画像";
				画像B.Image = null;
			}

		}
		private void 住所TB_TextChanged(object sender, System.EventArgs e)
		{
			// Address edits go straight into slot 1 of the working record, which the slots created
			// in Load provide.
			Program.TEXT t = (Program.TEXT)s_inp.al_name[1];
			t.VALUE = 住所TB.Text;
		}

		private void 氏名TB_TextChanged(object sender, System.EventArgs e)
		{
			Program.TEXT t = (Program.TEXT)s_inp.al_name[0];
			t.VALUE = 氏名TB.Text;

			// The last typed name is kept here separately from the record slot.
			s_氏名TB_save = 氏名TB.Text;

			// Every name change redraws the map.
			sydaVia.Form_sydaVia.all_disp();
		}

		/// <summary>
		/// Opens either the Japanese-era entry dialog or the date picker, as chosen by l.b_和歴入力.
		/// Both receive the same link number 6, item name and start point, and both return their
		/// result through s_datetime.
		/// </summary>
		private void 生年月日TB_DoubleClick(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			s_datetime = 生年月日TB.Text;

			if(l.b_和歴入力)
			{
				和歴入力 f = new 和歴入力();
				f.s_link = 6;
				f.s_対象者登録 = this;
				f.s_item = "生年月日";
				// 設定開始位置
				f.s_location = new Point(生年月日TB.PointToScreen(new Point(0,0)).X-1, 生年月日TB.PointToScreen(new Point(0,0)).Y-1);
				// TopMost is turned off while a modal dialog is open so the dialog is not hidden
				// behind this form, and turned back on afterwards.
				this.TopMost = false;
				f.ShowDialog();
				this.TopMost = true;
			}
			else
			{
				日時選択 f = new 日時選択();
				f.s_link = 6;
				f.s_対象者登録 = this;
				f.s_item = "生年月日";
				// 設定開始位置
				f.s_location = new Point(生年月日TB.PointToScreen(new Point(0,0)).X-1, 生年月日TB.PointToScreen(new Point(0,0)).Y-1);
				this.TopMost = false;
				f.ShowDialog();
				this.TopMost = true;
			}

			// The dialog writes its result into s_datetime through s_対象者登録; if it is cancelled,
			// the earlier text stays.
			生年月日TB.Text = s_datetime;
		}

		/// <summary>
		/// Opens or refocuses the emoji picker. Before that, it seeds the global previous-emoji
		/// value from this form's emoji when none is remembered yet.
		/// </summary>
		private void 絵文字B_Click(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			if(l.st_userfont == "")
			{
				MessageBox.Show("絵文字フォントが設定されていません。", "エラー");
				return;
			}

			// The global previous emoji is seeded only when it is empty. The match uses the first
			// UTF-16 character of the current emoji against each al_userchar entry, and the first
			// match wins.
			if(l.st_前回絵文字 == "" && s_絵文字 != "")
			{
				foreach(Program.EMOJI p in l.al_userchar)
				{
					if(p.emoji == s_絵文字.Substring(0,1))
					{
						l.st_前回絵文字 = p.emoji;
						break;
					}
				}
			}
			if(s_絵文字選択 == null)
			{
				s_絵文字選択 = new 絵文字選択();
				// 396 is used as the picker's width. The picker opens on the left when placing it
				// on the right would pass the screen limit.
				if(this.Location.X + this.Size.Width + 396 > l.p_max_size.X)
				{
					s_絵文字選択.s_location = new Point(this.Location.X-396, this.Location.Y);
				}
				else
				{
					s_絵文字選択.s_location = new Point(this.Location.X+this.Size.Width, this.Location.Y);
				}
				s_絵文字選択.s_link = 6;
				s_絵文字選択.s_対象者登録 = this;
				// Show is used rather than ShowDialog, so this form stays usable while the picker
				// is open.
				s_絵文字選択.Show();
			}
			else
			{
				s_絵文字選択.Focus();
			}

			//絵文字
			{
				// Slot 14 receives the emoji held at the moment of the click, before any new pick
				// from the picker.
				Program.TEXT t = (Program.TEXT)s_inp.al_name[14];
				t.VALUE = s_絵文字;

				sydaVia.Form_sydaVia.all_disp();
				this.Invalidate();
			}
		}
	
		/// <summary>
		/// Opens the icon chooser modally with link number 5. It refuses to open when no icons are
		/// configured.
		/// </summary>
		private void アイコンB_Click(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			if(l.al_ICON.Count == 0)
			{
				MessageBox.Show("アイコンが設定されていません。", "エラー");
				return;
			}
	
			アイコン選択 f = new アイコン選択();
			f.s_link = 5;
			f.s_対象者登録 = this;
			// The icon chooser opens 700 pixels to the left when it would otherwise pass the
			// screen limit.
			if(アイコンB.PointToScreen(new Point(0,0)).X+700 > l.p_max_size.X)
			{
				f.s_location = new Point(アイコンB.PointToScreen(new Point(0,0)).X-700, アイコンB.PointToScreen(new Point(0,0)).Y-1);
			}
			else
			{
				f.s_location = new Point(アイコンB.PointToScreen(new Point(0,0)).X-1, アイコンB.PointToScreen(new Point(0,0)).Y-1);
			}
			this.TopMost = false;
			f.ShowDialog();
			this.TopMost = true;
		}

		/// <summary>
		/// Opens the link-file chooser modally with process number 5. Afterwards it syncs slot 13,
		/// then redraws the map and this form.
		/// </summary>
		private void 画像B_Click(object sender, System.EventArgs e)
		{
			s_image = true;

			リンクファイル選択 f = new リンクファイル選択();
			f.s_proc = 5;
			f.s_対象者登録 = this;
			
			this.TopMost = false;
			f.ShowDialog();
			this.TopMost = true;

			// s_image stays true only when a file was actually chosen.
			if(s_inp.file_name == "")
			{
				s_image = false;
			}

			{
				// Slot 13 mirrors the chosen file name so that the map redraw shows it.
				Program.TEXT t = (Program.TEXT)s_inp.al_name[13];
				t.VALUE = s_inp.file_name;
			}
			sydaVia.Form_sydaVia.all_disp();
			this.Invalidate();
		}
		/// <summary>
		/// Adds the clicked supporter to the target list unless a supporter with the same key is
		/// already there.
		/// </summary>
		private void 支援者LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// Rebuilding a list box resets its selection to -1, which fires this handler again.
			// The early return stops that second call.
			if(支援者LB.SelectedIndex == -1)
			{
				return;
			}
			Program.QUEUE q1 = (Program.QUEUE)l.処理町内会.al_支援者[支援者LB.SelectedIndex];
			foreach(Program.QUEUE q2 in s_al_対象支援者)
			{
				// Supporters are matched by INT[1], so the same supporter is never added twice.
				// INT[0] is only the position in al_DATA used for the display name.
				if(q2.INT[1] == q1.INT[1])
				{
					return;
				}
			}

			// A new QUEUE is filled rather than storing q1 itself, so removing or clearing targets
			// never touches the district's supporter list.
			Program.QUEUE q = new Program.QUEUE();
			q.INT[0] = q1.INT[0];
			q.INT[1] = q1.INT[1];
			s_al_対象支援者.Add(q);

			Set_対象支援者LB();
			this.Invalidate();
		}

		/// <summary>
		/// A click on a target supporter removes it at once. The rebuild that follows clears the
		/// selection to -1, and the guard above ends that second call.
		/// </summary>
		private void 対象支援者LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(対象支援者LB.SelectedIndex == -1)
			{
				return;
			}

			// Removal goes by list position, so the list box must stay in the same order as
			// s_al_対象支援者. Set_対象支援者LB rebuilds it from that list to keep the two aligned.
			s_al_対象支援者.RemoveAt(対象支援者LB.SelectedIndex);

			Set_対象支援者LB();
			this.Invalidate();
		}

		/// <summary>
		/// Validates the form in a fixed order, showing one message and returning at the first
		/// failure. It then builds a new record, writes it, records an undo entry, links the
		/// supporters, refreshes the district data and resets the name and supporter selection.
		/// </summary>
		private void 追加B_Click(object sender, System.EventArgs e)
		{
			string err;
			ArrayList st対象世帯状況 = new ArrayList();
			ArrayList st対象必要支援事項 = new ArrayList();
			Program.TEXT t;
			Program.対象支援関連 支援 = new Program.対象支援関連();

			Program.L l = Program.L.GetInstance();

			// Nothing is validated or written when database writing is disabled.
			if(l.b_myexpdb_write == false)
			{
				MessageBox.Show("データ追加は出来ません。","エラー", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);		
				return;
			}

			// Trim makes a whitespace-only address or name count as empty.
			if(住所TB.Text.Trim() == "")
			{
				MessageBox.Show("「住所」が設定されていません。","エラー");
				return;
			}
			if(氏名TB.Text.Trim()  == "")
			{
				MessageBox.Show("「氏名」が設定されていません。","エラー");
				return;
			}
			// A latitude or longitude of zero is treated as "not set"; the same test gates the
			// labels in Paint.
			if(s_inp.IDO.BYO10000 == 0 || s_inp.KEIDO.BYO10000 == 0)
			{
				MessageBox.Show("「緯度/経度」が設定されていません。","エラー");
				return;
			}

			// The date-input flag is cleared only while the birth date is checked, and restored on
			// both the error path and the success path.
			l.b_日付入力中 = false;
			s_inp.T2.MOJI = 生年月日TB.Text;

			// INP_DATE_CHECK signals success with null here, while INP_DATA_WRITE below signals
			// success with an empty string.
			err = s_inp.T2.INP_DATE_CHECK();
			if(err != null)
			{
				MessageBox.Show("生年月日エラー(" + err + ")。","エラー");
				l.b_日付入力中 = true;
				return;
			}
			l.b_日付入力中 = true;
	
			// 通常変更
			{
				foreach(int i in 世帯状況LB.SelectedIndices)
				{
					st対象世帯状況.Add(i);
				}
				// At least one household entry and, further down, at least one needed-support
				// entry must be selected.
				if(st対象世帯状況.Count == 0)
				{
					MessageBox.Show("「世帯状況」が選択されていません。","エラー");
					return;
				}
				if(歩行程度CB.SelectedIndex == -1)
				{
					MessageBox.Show("「歩行程度」が選択されていません。","エラー");
					return;
				}
				if(健康状態CB.SelectedIndex == -1)
				{
					MessageBox.Show("「健康状態」が選択されていません。","エラー");
					return;
				}
				if(介護認定CB.SelectedIndex == -1)
				{
					MessageBox.Show("「介護認定」が選択されていません。","エラー");
					return;
				}
				foreach(int i in 必要支援事項LB.SelectedIndices)
				{
					st対象必要支援事項.Add(i);
				}
				if(st対象必要支援事項.Count == 0)
				{
					MessageBox.Show("「必要支援事項」が選択されていません。","エラー");
					return;
				}

				Program.INP_DATA inp = new Program.INP_DATA();

				inp.manage_pos = -1;
				inp.pos = 0;
				inp.data_len = 0;
				//オーナー
				inp.オーナ = l.処理町内会.コード;
				// The counter is raised before the write, and the new value becomes this record's
				// data number.
				l.処理町内会.Max_入力データ番号++;
				inp.データ番号 = l.処理町内会.Max_入力データ番号;

				// A single point is stored, so both corners of the range equal that point.
				inp.IDO.BYO10000 = inp.hani.HIDARISITA_IDO = inp.hani.MIGIUE_IDO = s_inp.IDO.BYO10000;
				inp.KEIDO.BYO10000 = inp.hani.HIDARISITA_KEIDO = inp.hani.MIGIUE_KEIDO = s_inp.KEIDO.BYO10000;
				inp.kiten_oiban = s_inp.kiten_oiban;
				inp.flag = 0x0001;

				// Both dates of the record are set to the birth date and parsed separately.
				inp.T1.MOJI = inp.T2.MOJI = s_inp.T2.MOJI;
				inp.T1.INP_DATE_CHECK();
				inp.T2.INP_DATE_CHECK();
				
				// The global date range is widened to take in this record's date.
				Program.DATE_HANI(inp.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);

				inp.data_class = l.st_対象者ID;
		
				inp.attr_cnt = 1;
				inp.w_attr = "C1";
				inp.al_attr.Add("C1");
				// The record always holds exactly 20 text slots. The adds below fill them in this
				// order: 0 name, 1 address, 2 sex index, 3 phone, 4 mobile, 5 blank, 6 note, 7
				// supporters, 8 household, 9 walking, 10 health, 11 care, 12 needs, 13 file, 14
				// emoji, 15 to 19 blank. Inserting or dropping an add shifts every later slot.
				inp.name_cnt = 20;
			
				t = new Program.TEXT();
				t.VALUE = 氏名TB.Text;
				inp.al_name.Add(t);
				
				t = new Program.TEXT();
				t.VALUE = 住所TB.Text;
				inp.al_name.Add(t);

				t = new Program.TEXT();
				// Sex is stored as the combo index, so 0 is the first entry and 1 the second.
				t.VALUE = Convert.ToString(性別CB.SelectedIndex);
				inp.al_name.Add(t);
			
				t = new Program.TEXT();
				t.VALUE = 電話番号TB.Text;
				inp.al_name.Add(t);
				
				t = new Program.TEXT();
				t.VALUE = 携帯番号TB.Text;
				inp.al_name.Add(t);

				t = new Program.TEXT();
				inp.al_name.Add(t);

				t = new Program.TEXT();
				t.VALUE = 注記TB.Text;
				inp.al_name.Add(t);

				//対象災害時支援者
				t = new Program.TEXT();
				t.VALUE = "";
				foreach(Program.QUEUE q1 in s_al_対象支援者)
				{
					// The comma goes in before every item except the first, so there is no
					// trailing separator and an empty selection gives "".
					if(t.VALUE != "")
					{
						t.VALUE += ",";
					}
					// For example, picking supporters with keys 12 and then 7 stores "12,7", in
					// click order.
					t.VALUE += Convert.ToString(q1.INT[1]);
				}
				inp.al_name.Add(t);

				//世帯状況
				t = new Program.TEXT();
				t.VALUE = "";
				foreach(int i in st対象世帯状況)
				{
					if(t.VALUE != "")
					{
						t.VALUE += ",";
					}
					Program.世帯状況 p = (Program.世帯状況)l.al_世帯状況[i];
					// The stored value is each entry's 区分 code, not the list position.
					t.VALUE += Convert.ToString(p.区分);
				}
				inp.al_name.Add(t);
	
				t = new Program.TEXT();
				{
					Program.歩行程度 p = (Program.歩行程度)l.al_歩行程度[歩行程度CB.SelectedIndex];			
					t.VALUE = Convert.ToString(p.区分);
				}
				inp.al_name.Add(t);

				t = new Program.TEXT();
				{
					Program.健康状態 p = (Program.健康状態)l.al_健康状態[健康状態CB.SelectedIndex];			
					t.VALUE = Convert.ToString(p.区分);
				}
				inp.al_name.Add(t);
	
				t = new Program.TEXT();
				{
					Program.介護認定 p = (Program.介護認定)l.al_介護認定[介護認定CB.SelectedIndex];			
					t.VALUE = Convert.ToString(p.区分);
				}
				inp.al_name.Add(t);
	
				t = new Program.TEXT();
				t.VALUE = "";
				foreach(int i in st対象必要支援事項)
				{
					if(t.VALUE != "")
					{
						t.VALUE += ",";
					}
					Program.必要支援事項 p = (Program.必要支援事項)l.al_必要支援事項[i];
					t.VALUE += Convert.ToString(p.区分);
				}
				inp.al_name.Add(t);

				t = new Program.TEXT();
				if(s_file == null)
				{
					t.VALUE = "";
				}
				else
				{
					t.VALUE = s_file;
				}
				inp.al_name.Add(t);
				// The file name also goes into the record's own file_name field, apart from slot
				// 13.
				inp.file_name = s_inp.file_name;

				t = new Program.TEXT();
				if(s_絵文字 == "")
				{
					t.VALUE = "";
				}
				else
				{
					t.VALUE = s_絵文字;
				}
				inp.al_name.Add(t);
				t = new Program.TEXT();
				inp.al_name.Add(t);
				t = new Program.TEXT();
				inp.al_name.Add(t);
				t = new Program.TEXT();
				inp.al_name.Add(t);
				t = new Program.TEXT();
				inp.al_name.Add(t);
				t = new Program.TEXT();
				inp.al_name.Add(t);

				// Icon fields are copied one by one only when flag bit 4 is set; otherwise the new
				// record keeps flag 1 alone.
				if((s_inp.flag & 0x0004) == 0x0004)
				{
					// The new record's flag becomes 1 | 4 = 5 when an icon was chosen.
					inp.flag |= 0x0004;
					inp.icon.no = s_inp.icon.no;
					inp.icon.FileName = s_inp.icon.FileName;
					inp.icon.Full_Path = s_inp.icon.Full_Path;
					inp.icon.NAME = s_inp.icon.NAME;
					inp.icon.image = s_inp.icon.image;
					inp.icon.image_44 = s_inp.icon.image_44;
					inp.icon.disp_size = s_inp.icon.disp_size;
					inp.icon.min_scale = s_inp.icon.min_scale;
					inp.icon.max_scale = s_inp.icon.max_scale;
				}

				inp.pos_cnt = 0;

				// The creation time is formatted with "G" and then parsed by INP_DATE_CHECK into
				// its internal form.
				inp.create_date.MOJI = System.DateTime.Now.ToString("G");
				inp.create_date.INP_DATE_CHECK();
				inp.update_date.BYO = 0;

				// The length is computed only after every field is set, because it depends on
				// their contents.
				inp.data_len = inp.データ長();

				err = Program.INP_DATA_WRITE(inp);
				if(err != "")
				{	
					MessageBox.Show("対象者登録エラー発生:" + err, "エラー");
					return;
				}

				// The undo entry of kind 2 holds a separate copy of the new record, so later edits
				// to inp do not alter the history.
				Program.リカバリー r;
				Program.QUEUE q = new Program.QUEUE();
				r = new Program.リカバリー();
				r.区分 = 2;
				r.入力_新 = new Program.INP_DATA();
				r.入力_新.copy(inp);
				q.al.Add(r);
		
				// The same queue q is passed to Set_対象支援関連 after Add_SAVE has received it.
				Program.Add_SAVE(q);

				支援.元データ番号 = inp.データ番号;
				// A new record has no earlier supporters, so the old list is empty.
				支援.st_old = "";
				// Slot 7 is the comma list of supporter keys built above. Reading any other index
				// would link the wrong field.
				支援.st_new = ((Program.TEXT)inp.al_name[7]).VALUE;

				Program.Set_対象支援関連(支援, q);

				Program.Set_町内会データ設定();
				// The display area is reset so the next redraw rebuilds from the updated district
				// data.
				l.rect_画面 = new Program.RECT_L();

				// 氏名
				氏名TB.Text = "";

				// Selected supporters are cleared for the next entry; the other fields keep their
				// values.
				s_al_対象支援者.Clear();
				Set_対象支援者LB();

				// The supporter form is repainted only if it is open.
				if(sydaVia.Form_sydaVia.s_form_支援者登録 != null)
				{
					sydaVia.Form_sydaVia.s_form_支援者登録.Invalidate();
				}

				// 表示
				sydaVia.Form_sydaVia.s_msg = l.st_対象者名称 + "を登録しました。";
				sydaVia.Form_sydaVia.all_disp();
			}
		}
	}
}
