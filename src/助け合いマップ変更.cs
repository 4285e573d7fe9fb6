/*
 * Edits or deletes one stored help-map record, chosen by s_データ番号, in a tool window that the main
 * form owns. Load copies the stored record into s_old and into a working copy s_inp, then fills
 * the controls from the record's twelve text slots and from the master lists. The date, emoji,
 * icon and link-file dialogs get a reference to this form and write their results back into its
 * fields. Paint then redraws from that state. 変更B validates the input, compares it with s_old,
 * queues a recovery entry and builds a new record for Program.Change_INP_DATA. 削除B shifts the
 * positions of the records after this one, queues recovery, removes the record and shrinks the
 * stored data length. Callers must set s_データ番号 and s_location before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Serialization;

namespace sydaVia
{
	/// <summary>
	/// フォーム_助け合いマップ変更 の概要の説明です。
	/// </summary>
	public class 助け合いマップ変更 : System.Windows.Forms.Form
	{

		//控え記録位置座標
		#region private

		/// <summary>
		/// Form初期サイズ
		/// </summary>
		public int	 sc_Width_Min			;
		/// <summary>
		/// Load sets this and sc_Width_Min from the size the form opens at, and Resize pushes the
		/// form back up to them, so the window can grow but never shrink below its designed size.
		/// </summary>
		public int	 sc_Height_Min			;

		#endregion

		//制御変数

		public Program.INP_DATA s_inp = new Program.INP_DATA();
		/// <summary>
		/// Record number that Load and 削除B turn into a list position with
		/// Program.Get_入力データ位置_by_データ番号; the caller must set it, because the default -1 is not a
		/// record.
		/// </summary>
		public int s_データ番号 = -1;

		//助け合いマップ変更フォーム識別
		//フォームパラメータの為、static化

		public static 助け合いマップ変更 s_Form_助け合いマップ変更;
		/// <summary>
		/// Screen position applied in Load; Load pulls it down if it would sit over the owner's
		/// caption or menu strip.
		/// </summary>
		public System.Drawing.Point s_location;
		/// <summary>
		/// The record as stored when the form opened, taken from l.al_DATA; 変更B compares the input
		/// against it to detect changes, and both buttons copy it into the recovery entry.
		/// </summary>
		public Program.INP_DATA s_old ;				//更新前内容入力情報
		/// <summary>
		/// Exchange slot for the date dialogs: a double-click handler puts the box text here, opens
		/// a dialog that holds this form, then writes whatever this field holds afterwards back
		/// into the box.
		/// </summary>
		public string s_datetime;
		public bool s_位置変更 = false;
		/// <summary>
		/// Emoji chooser window; 絵文字B_Click creates one only while this is null and otherwise
		/// focuses it, and FormClosed closes it if it is set.
		/// </summary>
		public 絵文字選択 s_絵文字選択;
		/// <summary>
		/// Copy of the emoji button's designer font, so Paint can restore it when no emoji is set.
		/// </summary>
		public System.Drawing.Font s_絵文字_元フォント;
		/// <summary>
		/// True when the record has a link file; Paint uses it to decide whether the link toggle
		/// shows checked.
		/// </summary>
		public bool s_image;
		/// <summary>
		/// Emoji text, loaded from text slot 11 and written back to slot 11 of the new record.
		/// </summary>
		public string s_絵文字 = "";
		/// <summary>
		/// Link file name loaded from text slot 10; 変更B writes it to slot 10 of the new record,
		/// with null becoming an empty string.
		/// </summary>
		public string s_file;
		/// <summary>
		/// Link-file dialog; it is non-null only while its modal ShowDialog call is running.
		/// </summary>
		public リンクファイル選択 s_form_画像選択;
		/// <summary>
		/// Guard flag: Paint sets it to true while it changes リンクCB.Checked, so that
		/// リンクCB_CheckedChanged returns at once instead of opening the file dialog during a
		/// repaint.
		/// </summary>
		public bool s_first = true;
		private System.Windows.Forms.Button 絵文字B;
		private System.Windows.Forms.Button 変更B;
		private System.Windows.Forms.ListBox 必要支援事項LB;
		private System.Windows.Forms.ComboBox 介護認定CB;
		private System.Windows.Forms.ComboBox 健康状態CB;
		private System.Windows.Forms.ComboBox 歩行程度CB;
		private System.Windows.Forms.ComboBox 世帯状況CB;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox リンクCB;
		private System.Windows.Forms.Button アイコンB;
		private System.Windows.Forms.TextBox 携帯番号TB;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox 性別CB;
		private System.Windows.Forms.TextBox 電話番号TB;
		private System.Windows.Forms.TextBox 生年月日TB;
		private System.Windows.Forms.TextBox 氏名TB;
		private System.Windows.Forms.TextBox 住所TB;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label 経度L;
		private System.Windows.Forms.Label 緯度L;
		private System.Windows.Forms.Label 町内会名L;
		private System.Windows.Forms.ListBox 助け合いIDLB;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox 死亡日TB;
		private System.Windows.Forms.Button 削除B;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public 助け合いマップ変更()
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
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(助け合いマップ変更));
			this.絵文字B = new System.Windows.Forms.Button();
			this.変更B = new System.Windows.Forms.Button();
			this.必要支援事項LB = new System.Windows.Forms.ListBox();
			this.介護認定CB = new System.Windows.Forms.ComboBox();
			this.健康状態CB = new System.Windows.Forms.ComboBox();
			this.歩行程度CB = new System.Windows.Forms.ComboBox();
			this.世帯状況CB = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.リンクCB = new System.Windows.Forms.CheckBox();
			this.アイコンB = new System.Windows.Forms.Button();
			this.携帯番号TB = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.性別CB = new System.Windows.Forms.ComboBox();
			this.電話番号TB = new System.Windows.Forms.TextBox();
			this.生年月日TB = new System.Windows.Forms.TextBox();
			this.氏名TB = new System.Windows.Forms.TextBox();
			this.住所TB = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.経度L = new System.Windows.Forms.Label();
			this.緯度L = new System.Windows.Forms.Label();
			this.町内会名L = new System.Windows.Forms.Label();
			this.助け合いIDLB = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.死亡日TB = new System.Windows.Forms.TextBox();
			this.削除B = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
            //
			// 絵文字B
			//
			this.絵文字B.Location = new System.Drawing.Point(232, 38);
			this.絵文字B.Name = "絵文字B";
			this.絵文字B.Size = new System.Drawing.Size(44, 44);
            this.絵文字B.TabIndex = 151;
			this.絵文字B.Text = "絵文字";
			this.toolTip1.SetToolTip(this.絵文字B, "・絵文字を変更します。");
			this.絵文字B.UseVisualStyleBackColor = true;
			this.絵文字B.Click += new System.EventHandler(this.絵文字B_Click);
            //
			// 変更B
			//
			this.変更B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.None)));
			this.変更B.Location = new System.Drawing.Point(341, 257);
			this.変更B.Name = "変更B";
			this.変更B.Size = new System.Drawing.Size(69, 23);
			this.変更B.TabIndex = 150;
			this.変更B.Text = "変更";
			this.toolTip1.SetToolTip(this.変更B, "・助け合い情報を変更します。");
			this.変更B.UseVisualStyleBackColor = true;
			this.変更B.Click += new System.EventHandler(this.変更B_Click);
            //
			// 必要支援事項LB
			//
			this.必要支援事項LB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.必要支援事項LB.FormattingEnabled = true;
			this.必要支援事項LB.ItemHeight = 12;
			this.必要支援事項LB.Location = new System.Drawing.Point(199, 196);
			this.必要支援事項LB.Name = "必要支援事項LB";
			this.必要支援事項LB.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.必要支援事項LB.Size = new System.Drawing.Size(135, 88);
			this.必要支援事項LB.TabIndex = 149;
			this.toolTip1.SetToolTip(this.必要支援事項LB, "・必要支援事項を選択します。\r\n・複数項目選択できます。\r\n");
            //
			// 介護認定CB
			//
			this.介護認定CB.BackColor = System.Drawing.SystemColors.Control;
			this.介護認定CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.介護認定CB.FormattingEnabled = true;
			this.介護認定CB.Location = new System.Drawing.Point(277, 154);
			this.介護認定CB.Name = "介護認定CB";
			this.介護認定CB.Size = new System.Drawing.Size(135, 20);
			this.介護認定CB.TabIndex = 148;
			this.toolTip1.SetToolTip(this.介護認定CB, "・介護認定を変更します。");
            //
			// 健康状態CB
			//
			this.健康状態CB.BackColor = System.Drawing.SystemColors.Control;
			this.健康状態CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.健康状態CB.FormattingEnabled = true;
			this.健康状態CB.Location = new System.Drawing.Point(277, 132);
			this.健康状態CB.Name = "健康状態CB";
			this.健康状態CB.Size = new System.Drawing.Size(135, 20);
			this.健康状態CB.TabIndex = 147;
			this.toolTip1.SetToolTip(this.健康状態CB, "・健康状態を変更します。");
            //
			// 歩行程度CB
			//
			this.歩行程度CB.BackColor = System.Drawing.SystemColors.Control;
			this.歩行程度CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.歩行程度CB.FormattingEnabled = true;
			this.歩行程度CB.Location = new System.Drawing.Point(277, 110);
			this.歩行程度CB.Name = "歩行程度CB";
			this.歩行程度CB.Size = new System.Drawing.Size(135, 20);
			this.歩行程度CB.TabIndex = 146;
			this.toolTip1.SetToolTip(this.歩行程度CB, "・歩行程度を変更します。");
            //
			// 世帯状況CB
			//
			this.世帯状況CB.BackColor = System.Drawing.SystemColors.Control;
			this.世帯状況CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.世帯状況CB.FormattingEnabled = true;
			this.世帯状況CB.Location = new System.Drawing.Point(277, 88);
			this.世帯状況CB.Name = "世帯状況CB";
			this.世帯状況CB.Size = new System.Drawing.Size(135, 20);
			this.世帯状況CB.TabIndex = 145;
			this.toolTip1.SetToolTip(this.世帯状況CB, "・世帯状況を変更します。");
            //
			// label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(205, 182);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(83, 12);
			this.label12.TabIndex = 144;
			this.label12.Text = "必要支援事項：";
			this.toolTip1.SetToolTip(this.label12, "・必要支援事項を選択します。\r\n・複数項目選択できます。\r\n");
            //
			// label11
			//
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(219, 157);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 12);
			this.label11.TabIndex = 143;
			this.label11.Text = "介護認定：";
			this.toolTip1.SetToolTip(this.label11, "・介護認定を変更します。");
            //
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(220, 136);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(59, 12);
			this.label9.TabIndex = 142;
			this.label9.Text = "健康状態：";
			this.toolTip1.SetToolTip(this.label9, "・健康状態を変更します。");
            //
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(220, 114);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 12);
			this.label8.TabIndex = 141;
			this.label8.Text = "歩行程度：";
			this.toolTip1.SetToolTip(this.label8, "・歩行程度を変更します。");
            //
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(221, 92);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 12);
			this.label7.TabIndex = 140;
			this.label7.Text = "世帯状況：";
			this.toolTip1.SetToolTip(this.label7, "・世帯状況を変更します。");
            //
			// リンクCB
			//
			this.リンクCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.リンクCB.Appearance = System.Windows.Forms.Appearance.Button;
			this.リンクCB.AutoSize = true;
			this.リンクCB.Location = new System.Drawing.Point(341, 49);
			this.リンクCB.Name = "リンクCB";
			this.リンクCB.Size = new System.Drawing.Size(63, 22);
			this.リンクCB.TabIndex = 139;
			this.リンクCB.Text = "リンク設定";
			this.toolTip1.SetToolTip(this.リンクCB, "・リンクファイルを変更します。");
			this.リンクCB.UseVisualStyleBackColor = true;
			this.リンクCB.CheckedChanged += new System.EventHandler(this.リンクCB_CheckedChanged);
            //
			// アイコンB
			//
			this.アイコンB.Location = new System.Drawing.Point(290, 38);
			this.アイコンB.Name = "アイコンB";
			this.アイコンB.Size = new System.Drawing.Size(44, 44);
            this.アイコンB.TabIndex = 138;
			this.アイコンB.Text = "ア\u30A4\r\nコン";
			this.toolTip1.SetToolTip(this.アイコンB, "・アイコンを変更します。");
			this.アイコンB.UseVisualStyleBackColor = true;
			this.アイコンB.Click += new System.EventHandler(this.アイコンB_Click);
            //
			// 携帯番号TB
			//
			this.携帯番号TB.Location = new System.Drawing.Point(63, 265);
			this.携帯番号TB.Name = "携帯番号TB";
			this.携帯番号TB.Size = new System.Drawing.Size(127, 19);
			this.携帯番号TB.TabIndex = 137;
			this.toolTip1.SetToolTip(this.携帯番号TB, "・携帯番号を変更します。");
            //
			// label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(3, 268);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 12);
			this.label10.TabIndex = 136;
			this.label10.Text = "携帯番号：";
			this.toolTip1.SetToolTip(this.label10, "・携帯番号を変更します。");
            //
			// 性別CB
			//
			this.性別CB.BackColor = System.Drawing.SystemColors.Control;
			this.性別CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.性別CB.FormattingEnabled = true;
			this.性別CB.Items.AddRange(new object[] {
			"男性",
			"女性"});
			this.性別CB.Location = new System.Drawing.Point(63, 218);
			this.性別CB.Name = "性別CB";
			this.性別CB.Size = new System.Drawing.Size(59, 20);
			this.性別CB.TabIndex = 135;
			this.toolTip1.SetToolTip(this.性別CB, "・性別を変更します。");
            //
			// 電話番号TB
			//
			this.電話番号TB.Location = new System.Drawing.Point(63, 242);
			this.電話番号TB.Name = "電話番号TB";
			this.電話番号TB.Size = new System.Drawing.Size(127, 19);
			this.電話番号TB.TabIndex = 134;
			this.toolTip1.SetToolTip(this.電話番号TB, "・電話番号を変更します。");
            //
			// 生年月日TB
			//
			this.生年月日TB.Location = new System.Drawing.Point(63, 175);
			this.生年月日TB.Name = "生年月日TB";
			this.生年月日TB.Size = new System.Drawing.Size(127, 19);
			this.生年月日TB.TabIndex = 133;
			this.toolTip1.SetToolTip(this.生年月日TB, "・生年月日を変更します。");
			this.生年月日TB.DoubleClick += new System.EventHandler(this.生年月日TB_DoubleClick);
            //
			// 氏名TB
			//
			this.氏名TB.Location = new System.Drawing.Point(63, 137);
			this.氏名TB.Multiline = true;
			this.氏名TB.Name = "氏名TB";
			this.氏名TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.氏名TB.Size = new System.Drawing.Size(142, 32);
			this.氏名TB.TabIndex = 132;
			this.toolTip1.SetToolTip(this.氏名TB, "・氏名を変更します。");
			this.氏名TB.WordWrap = false;
            //
			// 住所TB
			//
			this.住所TB.Location = new System.Drawing.Point(63, 114);
			this.住所TB.Name = "住所TB";
			this.住所TB.Size = new System.Drawing.Size(142, 19);
			this.住所TB.TabIndex = 131;
			this.toolTip1.SetToolTip(this.住所TB, "・住所を変更します。");
            //
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 246);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 12);
			this.label6.TabIndex = 130;
			this.label6.Text = "電話番号：";
			this.toolTip1.SetToolTip(this.label6, "・電話番号を変更します。");
            //
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(27, 222);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 129;
			this.label5.Text = "性別：";
			this.toolTip1.SetToolTip(this.label5, "・性別を変更します。");
            //
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 179);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 128;
			this.label4.Text = "生年月日：";
			this.toolTip1.SetToolTip(this.label4, "・生年月日を変更します。");
            //
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(27, 141);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 127;
			this.label1.Text = "氏名：";
			this.toolTip1.SetToolTip(this.label1, "・氏名を変更します。");
            //
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(27, 119);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 126;
			this.label2.Text = "住所：";
			this.toolTip1.SetToolTip(this.label2, "・住所を変更します。");
            //
			// 経度L
			//
			this.経度L.AutoSize = true;
			this.経度L.Location = new System.Drawing.Point(213, 21);
			this.経度L.Name = "経度L";
			this.経度L.Size = new System.Drawing.Size(35, 12);
			this.経度L.TabIndex = 125;
			this.経度L.Text = "経度：";
			this.toolTip1.SetToolTip(this.経度L, "・登録情報の位置です。\r\n" +
			"・登録変更場所をクリックにより設定します。");
            //
			// 緯度L
			//
			this.緯度L.AutoSize = true;
			this.緯度L.Location = new System.Drawing.Point(213, 5);
			this.緯度L.Name = "緯度L";
			this.緯度L.Size = new System.Drawing.Size(35, 12);
			this.緯度L.TabIndex = 124;
			this.緯度L.Text = "緯度：";
			this.toolTip1.SetToolTip(this.緯度L, "・登録情報の位置です。\r\n" +
			"・登録変更場所をクリックにより設定します。");
            //
			// 町内会名L
			//
			this.町内会名L.AutoSize = true;
			this.町内会名L.Location = new System.Drawing.Point(6, 5);
			this.町内会名L.Name = "町内会名L";
			this.町内会名L.Size = new System.Drawing.Size(47, 12);
			this.町内会名L.TabIndex = 123;
			this.町内会名L.Text = "町内会：";
			this.toolTip1.SetToolTip(this.町内会名L, "・自治会または町内会の名称です。\r\n" +
			"・Ini_File(会)で表示会名を指定します。\r\n" +
			"・Ini_File(町内会コード)で会名称を指定します。");
            //
			// 助け合いIDLB
			//
			this.助け合いIDLB.FormattingEnabled = true;
			this.助け合いIDLB.ItemHeight = 12;
			this.助け合いIDLB.Location = new System.Drawing.Point(23, 22);
			this.助け合いIDLB.Name = "助け合いIDLB";
			this.助け合いIDLB.Size = new System.Drawing.Size(182, 88);
			this.助け合いIDLB.TabIndex = 122;
			this.toolTip1.SetToolTip(this.助け合いIDLB, "・助け合いIDを選択します。");
			this.助け合いIDLB.SelectedIndexChanged += new System.EventHandler(this.助け合いIDLB_SelectedIndexChanged);
            //
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(22, 12);
			this.label3.TabIndex = 121;
			this.label3.Text = "ID：";
			this.toolTip1.SetToolTip(this.label3, "・助け合いIDを選択します。");
            //
			// label13
			//
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(14, 199);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(47, 12);
			this.label13.TabIndex = 152;
			this.label13.Text = "死亡日：";
			this.toolTip1.SetToolTip(this.label13, "・死亡日を設定します。");
            //
			// 死亡日TB
			//
			this.死亡日TB.Location = new System.Drawing.Point(63, 196);
			this.死亡日TB.Name = "死亡日TB";
			this.死亡日TB.Size = new System.Drawing.Size(127, 19);
			this.死亡日TB.TabIndex = 153;
			this.toolTip1.SetToolTip(this.死亡日TB, "・死亡日を設定します。");
			this.死亡日TB.DoubleClick += new System.EventHandler(this.死亡日TB_DoubleClick);
            //
			// 削除B
			//
			this.削除B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
						| System.Windows.Forms.AnchorStyles.None)));
			this.削除B.Location = new System.Drawing.Point(341, 222);
			this.削除B.Name = "削除B";
			this.削除B.Size = new System.Drawing.Size(69, 23);
			this.削除B.TabIndex = 154;
			this.削除B.Text = "削除";
			this.toolTip1.SetToolTip(this.削除B, "・助け合い情報を削除します。");
			this.削除B.UseVisualStyleBackColor = true;
			this.削除B.Click += new System.EventHandler(this.削除B_Click);
            //
			// 助け合いマップ変更
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(414, 289);
			this.Controls.Add(this.削除B);
			this.Controls.Add(this.死亡日TB);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.絵文字B);
			this.Controls.Add(this.変更B);
			this.Controls.Add(this.必要支援事項LB);
			this.Controls.Add(this.介護認定CB);
			this.Controls.Add(this.健康状態CB);
			this.Controls.Add(this.歩行程度CB);
			this.Controls.Add(this.世帯状況CB);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.リンクCB);
			this.Controls.Add(this.アイコンB);
			this.Controls.Add(this.携帯番号TB);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.性別CB);
			this.Controls.Add(this.電話番号TB);
			this.Controls.Add(this.生年月日TB);
			this.Controls.Add(this.氏名TB);
			this.Controls.Add(this.住所TB);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.経度L);
			this.Controls.Add(this.緯度L);
			this.Controls.Add(this.町内会名L);
			this.Controls.Add(this.助け合いIDLB);
			this.Controls.Add(this.label3);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "助け合いマップ変更";
			this.Text = "助け合いマップ変更";
			this.toolTip1.SetToolTip(this, "・「助け合い」情報を変更します。\r\n" +
			"・IniFileの「助け合いID」にIDを設定します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.助け合いマップ変更_FormClosed);
			this.Load += new System.EventHandler(this.助け合いマップ変更_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.助け合いマップ変更_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.助け合いマップ変更_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.助け合いマップ変更_KeyUp);
			this.MouseEnter += new System.EventHandler(this.助け合いマップ変更_MouseEnter);
			this.Resize += new System.EventHandler(this.助け合いマップ変更_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region フォームコントロールイベント

		/// <summary>
		/// 「助け合いマップ変更」フォームロード前処理
		/// </summary>
		private void 助け合いマップ変更_Load(object sender, System.EventArgs e)
		{

			int i,j,k ;
			string s;
			ArrayList al_取ID = new ArrayList();
			Program.L     l = Program.L.GetInstance();

			try
			{
				// Stores the opening size in l.s_助け合いマップ変更 before any resize can happen.
				l.s_助け合いマップ変更 = this.Size;

				//フォーム保存
				s_Form_助け合いマップ変更 = this;
				//親フォームを指定
				this.Owner = sydaVia.Form_sydaVia ;
				// Kept on top so the editor stays visible over the map; each modal child below
				// turns this off while it is open.
				TopMost = true ;//一番前に表示

				//初期サイズの保管
				sc_Width_Min  = (int)Width ;
				sc_Height_Min = (int)Height ;

				Location = s_location;
				// Keeps the window below the owner's title bar and menu strip. For example, with a
				// border of 4, a caption of 23 and a menu of 24, a requested Y of 30 becomes 51,
				// and X is unchanged.
				if(Location.Y < System.Windows.Forms.SystemInformation.FrameBorderSize.Height +
								System.Windows.Forms.SystemInformation.CaptionHeight +
									l.s_size_メニューTS.Height)
				{
					Location = new Point(Location.X ,System.Windows.Forms.SystemInformation.FrameBorderSize.Height +
													 System.Windows.Forms.SystemInformation.CaptionHeight +
														   l.s_size_メニューTS.Height);
				}

				//データ位
				i = Program.Get_入力データ位置_by_データ番号(s_データ番号);
				//変更前入力情報の保管
				s_old = (Program.INP_DATA)l.al_DATA[i];
				// Edits are gathered in s_inp while s_old stays as it was, so 変更B can tell what
				// changed.
				s_inp.copy(s_old);
                //町内会名
				町内会名L.Text = "町内会：" + l.処理町内会.町内会名;
                //助け合いIDBL
				Set_助け合いIDLB();
				// Set_助け合いIDLB adds items in the same order as l.al_助け合いID, so the position of the
				// matching ID is also the list index. If no ID matches, -1 leaves nothing
				// selected. Any real selection fires SelectedIndexChanged, which sets
				// s_inp.data_class and may warn that the ID is hidden.
				i = -1 ;
				for(j = 0 ; j < l.al_助け合いID.Count ; j++)
				{
					s = (string)l.al_助け合いID[j];
					if(s == s_old.data_class)
					{
						i = j;
						break ;
					}
				}
				助け合いIDLB.SelectedIndex = i;
				//
				氏名TB.Text = ((Program.TEXT)s_old.al_name[0]).VALUE;
				//
				住所TB.Text = ((Program.TEXT)s_old.al_name[1]).VALUE;
				//
				if(l.b_和歴入力)
				{
					// The l.b_和歴入力 setting chooses whether dates are shown in the 和歴2 form or in
					// the plain MOJI text; 変更B compares in the same form.
					生年月日TB.Text = s_old.T2.和歴2;
				}
				else
				{
					生年月日TB.Text = s_old.T2.MOJI;
				}
				//
				if (l.b_和歴入力)
				{
					死亡日TB.Text = s_old.T4.和歴2;
				}
				else
				{
					死亡日TB.Text = s_old.T4.MOJI;
				}
				//
				性別CB.SelectedIndex = Convert.ToInt32(((Program.TEXT)s_old.al_name[2]).VALUE);
				//
				電話番号TB.Text = ((Program.TEXT)s_old.al_name[3]).VALUE;
				//
				携帯番号TB.Text = ((Program.TEXT)s_old.al_name[4]).VALUE;
				//絵文字ボタン可視
				if(l.st_userfont == "")
				{
					// Without a user font an emoji cannot be drawn, so the button is disabled.
					// 絵文字B_Click also refuses in this case.
					絵文字B.Enabled = false;
				}
				// A new Font built from name, size and style, so the original can be restored
				// after Paint swaps the button's font.
				s_絵文字_元フォント = new Font(絵文字B.Font.Name,絵文字B.Font.Size,絵文字B.Font.Style);
				//絵文字保管
				s_絵文字 = ((Program.TEXT)s_old.al_name[11]).VALUE;
				//
				s_file = ((Program.TEXT)s_old.al_name[10]).VALUE;
				// Only a non-empty slot 10 sets s_image; otherwise it keeps its default of false.
				if( s_file != "")
				{
					s_image = true;
				}
				//世帯状況CB
				世帯状況CB.Items.Clear();
				foreach( Program.世帯状況 x1 in l.al_世帯状況 )
				{
					世帯状況CB.Items.Add(x1.世帯状況名);
				}
				// Text slots 5 to 8 hold a stored 区分 code, not a list index. Each loop looks for
				// the code in its master list. For example, code 3 found at position 1 selects
				// item 1. A code that is not found leaves the box at -1, and 変更B then refuses to
				// save until the user picks a value.
				k = Convert.ToInt32(((Program.TEXT)s_old.al_name[5]).VALUE);
				i = -1 ;
				for(j = 0 ; j < l.al_世帯状況.Count ; j++)
				{
					Program.世帯状況 x2 = (Program.世帯状況)l.al_世帯状況[j];
					if(k == x2.区分)
					{
						i = j;
						break ;
					}
				}
				世帯状況CB.SelectedIndex = i;
				//歩行程度CB
				歩行程度CB.Items.Clear();
				foreach( Program.歩行程度 x3 in l.al_歩行程度 )
				{
					歩行程度CB.Items.Add(x3.歩行程度名);
				}
				k = Convert.ToInt32(((Program.TEXT)s_old.al_name[6]).VALUE);
				i = -1 ;
				for(j = 0 ; j < l.al_歩行程度.Count ; j++)
				{
					Program.歩行程度 x4 = (Program.歩行程度)l.al_歩行程度[j];
					if(k == x4.区分)
					{
						i = j;
						break ;
					}
				}
				歩行程度CB.SelectedIndex = i;
				//健康状態CB
				健康状態CB.Items.Clear();
				foreach( Program.健康状態 x5 in l.al_健康状態 )
				{
					健康状態CB.Items.Add(x5.健康状態名);
				}
				k = Convert.ToInt32(((Program.TEXT)s_old.al_name[7]).VALUE);
				i = -1 ;
				for(j = 0 ; j < l.al_健康状態.Count ; j++)
				{
					Program.健康状態 x6 = (Program.健康状態)l.al_健康状態[j];
					if(k == x6.区分)
					{
						i = j;
						break ;
					}
				}
				健康状態CB.SelectedIndex = i;
				//介護認定CB
				介護認定CB.Items.Clear();
				foreach( Program.介護認定 x7 in l.al_介護認定 )
				{
					介護認定CB.Items.Add(x7.介護認定名);
				}
				k = Convert.ToInt32(((Program.TEXT)s_old.al_name[8]).VALUE);
				i = -1 ;
				for(j = 0 ; j < l.al_介護認定.Count ; j++)
				{
					Program.介護認定 x8 = (Program.介護認定)l.al_介護認定[j];
					if(k == x8.区分)
					{
						i = j;
						break ;
					}
				}
				介護認定CB.SelectedIndex = i;
				//必要支援事項LB
				必要支援事項LB.Items.Clear();
				foreach( Program.必要支援事項 x9 in l.al_必要支援事項 )
				{
					必要支援事項LB.Items.Add(x9.必要支援事項名);
				}
				// Slot 9 holds several 区分 codes as text. Program.Sep_Int_to_Array fills al_取ID
				// from it, and every master entry whose code appears in al_取ID is selected in the
				// multi-select list.
				s = ((Program.TEXT)s_old.al_name[9]).VALUE;
				Program.Sep_Int_to_Array(s,al_取ID);
				for(i = 0 ; i < l.al_必要支援事項.Count ; i++)
				{
					Program.必要支援事項 x10 = (Program.必要支援事項)l.al_必要支援事項[i];
					foreach(int x in al_取ID)
					{
						if(x == x10.区分)
						{
							必要支援事項LB.SetSelected(i,true);
							break ;
						}
					}
				}
			}
			catch(System.Exception caught)
			{
				// Any failure while loading only shows a warning with the stack trace. The form
				// stays open with whatever had been filled in up to that point.
				MessageBox.Show("例外が発生しました。例外の発生源：" + caught.StackTrace +
								"\n例外の内容：" + caught.Message,
					"エラー",MessageBoxButtons.OK,MessageBoxIcon.Warning ) ;
			}
		}
		/// <summary>
		/// 「ID」ListBoxに検索領域のみを表示する
		/// </summary>
		public void Set_助け合いIDLB()
		{
			string s2 ;
			Program.L l = Program.L.GetInstance();

			// Each item starts with the ID itself and, when l.al_ID has a matching entry, adds a
			// space and its MEISYO. Later code uses Substring(0,2) to take the ID back out of an
			// item, so IDs are expected to be two characters long.
			助け合いIDLB.Items.Clear();
			foreach(string s in l.al_助け合いID)
			{
				s2 = s ;
				foreach(Program.INP_MANAGE x in l.al_ID)
				{
					if(s == x.ID)
					{
						s2 += " " + x.MEISYO ;
						break ;
					}
				}
				助け合いIDLB.Items.Add(s2);
			}
		}
		/// <summary>
		/// 「助け合いマップ変更」フォーム終了後処理
		/// </summary>
		private void 助け合いマップ変更_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{

			//助け合いマップ変更フォーム識別を初期化する
			sydaVia.Form_sydaVia.s_form_助け合いマップ変更 = null ;
			//絵文字選択フォームが表示したままになっている場合
			if(s_絵文字選択 != null)
			{
				// Closes an emoji chooser that is still open, so it does not outlive its editor.
				// The owner's reference to this form is cleared first, and then the owner
				// repaints.
				s_絵文字選択.Close();
			}
			//親フォームに通知
			sydaVia.Form_sydaVia.all_disp();
		}
		/// <summary>
		/// 「助け合いマップ変更」フォームのサイズ変更前の処理
		/// </summary>
		private void 助け合いマップ変更_Resize(object sender, System.EventArgs e)
		{

			//最小幅サイズの指定がある場合
			if (this.Width < sc_Width_Min)
			{
				// Snaps back to the minimum width and height recorded in Load.
				this.Width = sc_Width_Min;
			}
			//最小高さサイズの指定がある場合
			if (this.Height < sc_Height_Min)
			{
				this.Height = sc_Height_Min;
			}
		}
		/// <summary>
		/// 「助け合いマップ変更」フォームのキー押下の処理
		/// </summary>
		private void 助け合いマップ変更_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key handling is passed to Program so that shortcuts behave the same as in the other
			// windows.
			Program.KeyDown(e);
		}
		/// <summary>
		/// 「助け合いマップ変更」フォームのキー復元の処理
		/// </summary>
		private void 助け合いマップ変更_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}
		/// <summary>
		/// 「助け合いマップ変更」フォームのマウス進入の処理
		/// </summary>
		private void 助け合いマップ変更_MouseEnter(object sender, System.EventArgs e)
		{

			// Takes focus on mouse entry only when l.b_FOCUS移動 allows it.
			Program.L l = Program.L.GetInstance();

			//フォーカ#移動許可の場合
			if(l.b_FOCUS移動)
			{
				//助け合いマップ変更フォームにフォーカスを設定する
				this.Focus();
			}
		}
		/// <summary>
		/// 「助け合いマップ変更」フォームの Paint
		/// </summary>
		private void 助け合いマップ変更_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// A BYO10000 of 0 means the position is not set, so the label keeps its previous text.
			// 変更B uses the same test to refuse saving.
			if(s_inp.IDO.BYO10000 != 0)
			{
				緯度L.Text = "緯度：" + s_inp.IDO.MOJI;
			}
			if(s_inp.KEIDO.BYO10000 != 0)
			{
				経度L.Text = "経度：" + s_inp.KEIDO.MOJI;
			}
			//絵文字
			if( s_絵文字 == "" || l.st_userfont == "")
			{
				// With no emoji, or no user font, the button shows its caption. The original font
				// is restored only when a user font exists, because only then could Paint have
				// swapped it.
				絵文字B.Text = "絵文字";
				if(l.st_userfont != "")
				{
					絵文字B.Font = new Font(s_絵文字_元フォント.Name,s_絵文字_元フォント.Size,s_絵文字_元フォント.Style);
				}
			}
			else
			{
				// The emoji is drawn in the user font at 22 points, keeping the style of the
				// original font.
				絵文字B.Font = new Font(l.st_userfont,(float)22,s_絵文字_元フォント.Style);
				絵文字B.Text = s_絵文字;
			}
			//アイコン
			if( (s_inp.flag & 0x04) == 0x04)
			{
				if(s_inp.icon.image == null)
				{
					アイコンB.Text = "？";
					アイコンB.Image = null ;
				}
				else
				{
					アイコンB.Text = "";
					アイコンB.Image = s_inp.icon.image_44 ;
				}
			}
			else
			{
				アイコンB.Text = "ア\u30a4\nコン";
				アイコンB.Image = null ;
			}
			//リンクCheckBox
			if( s_image )
			{
				// s_first is raised before each write to Checked. Otherwise setting Checked here
				// would fire リンクCB_CheckedChanged and open the file dialog during a repaint.
				if( s_inp.file_name != "")
				{
					s_first = true;
					リンクCB.Checked = true;
					if(リンクCB.ForeColor != SystemColors.Highlight)
					{
						リンクCB.ForeColor = SystemColors.Highlight;//青色
					}
				}
				else
				{
					s_first = true;
					リンクCB.Checked = false;
					if(リンクCB.ForeColor != SystemColors.ControlText)
					{
						リンクCB.ForeColor = SystemColors.ControlText;//黒色
					}
				}
			}
			else
			{
				s_first = true;
				リンクCB.Checked = false;
				if(リンクCB.ForeColor != SystemColors.ControlText)
				{
					リンクCB.ForeColor = SystemColors.ControlText;//黒色
				}
				// With no link image, the working copy's w_attr is cleared.
				s_inp.w_attr = "";
			}
			// Lowered again, so that only the user's clicks on the toggle open the file dialog.
			s_first = false;

		}
		/// <summary>
		/// 「助け合いマップ変更」フォームの ID 編集コントロールのテキスト変更
		/// </summary>
		private void 助け合いIDLB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// Clearing the list fires this handler with -1, which is ignored.
			if(助け合いIDLB.SelectedIndex == -1)
			{
				return ;
			}
			// A negative result from CheckInpID only triggers a warning; data_class is still set
			// to the chosen ID.
			int pos = sydaVia.Form_sydaVia.CheckInpID(((string)助け合いIDLB.SelectedItem).Substring(0,2));
			if(pos < 0)
			{
				MessageBox.Show("助け合いIDは非表示です。","警告");
			}
			s_inp.data_class = ((string)助け合いIDLB.SelectedItem).Substring(0,2);
		}
		/// <summary>
		/// 「助け合いマップ変更」フォームの 生年月日 編集コントロールのマウスダブルクリック
		/// </summary>
		private void 生年月日TB_DoubleClick(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// Shows the current text in the dialog and takes back whatever the dialog leaves in
			// s_datetime. The l.b_和歴入力 setting picks between the two date dialogs, and s_link 12
			// tells them which form opened them.
			s_datetime = 生年月日TB.Text;
			if(l.b_和歴入力)
			{
				和歴入力 f2  = new 和歴入力();
				f2.s_link = 12;
				f2.s_助け合いマップ変更 = this;
				f2.s_item = "生年月日";
				f2.s_location = new Point(生年月日TB.PointToScreen(new Point(0,0)).X -1,
												生年月日TB.PointToScreen(new Point(0,0)).Y -1);
				// The editor drops TopMost while the modal dialog is open, so the dialog can
				// appear above it. TopMost is restored after ShowDialog returns.
				TopMost = false;//子ウインドより後ろに表示
				f2.ShowDialog();
				TopMost = true;//一番前に表示
			}
			else
			{
				日時選択 f  = new 日時選択();
				f.s_link = 12;//助け合いマップ画面
				f.s_助け合いマップ変更 = this;
				f.s_item = "生年月日";
				f.s_location = new Point(生年月日TB.PointToScreen(new Point(0,0)).X -1,
												生年月日TB.PointToScreen(new Point(0,0)).Y -1);
				TopMost = false;//子ウインドより後ろに表示
				f.ShowDialog();
				TopMost = true;//一番前に表示
			}
			生年月日TB.Text = s_datetime;
		}
		/// <summary>
		/// 「助け合いマップ変更」フォームの 死亡日 編集コントロールのマウスダブルクリック
		/// </summary>
		private void 死亡日TB_DoubleClick(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// Same flow as the birth-date box, with s_item set to the 死亡日 field.
			s_datetime = 死亡日TB.Text;
			if(l.b_和歴入力)
			{
				和歴入力 f2  = new 和歴入力();
				f2.s_link = 12;
				f2.s_助け合いマップ変更 = this;
				f2.s_item = "死亡日";
				f2.s_location = new Point(死亡日TB.PointToScreen(new Point(0,0)).X -1,
												死亡日TB.PointToScreen(new Point(0,0)).Y -1);
				TopMost = false;//子ウインドより後ろに表示
				f2.ShowDialog();
				TopMost = true;//一番前に表示
			}
			else
			{
				日時選択 f  = new 日時選択();
				f.s_link = 12;
				f.s_助け合いマップ変更 = this;
				f.s_item = "死亡日";
				f.s_location = new Point(死亡日TB.PointToScreen(new Point(0,0)).X -1,
												死亡日TB.PointToScreen(new Point(0,0)).Y -1);
				TopMost = false;//子ウインドより後ろに表示
				f.ShowDialog();
				TopMost = true;//一番前に表示
			}
			死亡日TB.Text = s_datetime;
		}
		/// <summary>
		/// 「絵文字」ボタンのボタンイベント
		/// </summary>
		private void 絵文字B_Click(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			//フォント未設定
			if(l.st_userfont == "")
			{
				MessageBox.Show("絵文字フォントが設定されていません。","エラー");
				return ;
			}

			//前回絵文字が無く、絵文字が存在
			if(l.st_前回絵文字 == "" && s_絵文字 != "")
			{
				// Seeds l.st_前回絵文字 with the first character of the current emoji, but only when
				// nothing was chosen before and that character is one of the registered
				// l.al_userchar entries.
				foreach(Program.EMOJI x in l.al_userchar)
				{
					if(x.emoji == s_絵文字.Substring(0,1))
					{
						l.st_前回絵文字 = x.emoji;
						break ;
					}
				}

			}
			//絵文字選択フォームが表示したままになっていない場合
			if(s_絵文字選択 == null)
			{
				s_絵文字選択 = new 絵文字選択() ;

				Point p = Location;
				// The chooser opens just right of this form, unless the form's right edge plus 396
				// would pass l.p_max_size.X. In that case it opens 396 to the left. For example, X
				// 900, width 430 and a maximum of 1600 give 1726, which is more than 1600, so the
				// chooser goes to X 504.
				if(p.X+Size.Width+396 > l.p_max_size.X)
				{
					s_絵文字選択.s_location = new Point(Location.X-396,Location.Y);
				}
				else
				{
					s_絵文字選択.s_location = new Point(Location.X+Size.Width,Location.Y);
				}
				s_絵文字選択.s_link = 5;							//助け合いマップ変更 = 5 = 絵文字選択
				s_絵文字選択.s_助け合いマップ変更 = this;//親ポインタ保存
				// The chooser is modeless, so the editor stays usable. The chooser writes back
				// through s_助け合いマップ変更.
				s_絵文字選択.Show();
			}
			else
			{
				s_絵文字選択.Focus() ;//子にフォーカスをあてる
			}
			sydaVia.Form_sydaVia.all_disp();
			this.Invalidate();

		}
		/// <summary>
		/// 「アイコン」ボタンのボタンイベント
		/// </summary>
		private void アイコンB_Click(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// Without any icons loaded there is nothing to pick, so the handler stops here.
			if( l.al_ICON.Count == 0)
			{
				MessageBox.Show("アイコンが設定されていません。","エラー");
				return ;
			}
			アイコン選択 f  = new アイコン選択();
			f.s_link = 4;
			f.s_助け合いマップ変更 = this;

			// The picker is 700 wide, so it opens 700 to the left of the button when opening at
			// the button would run past l.p_max_size.X.
			if(アイコンB.PointToScreen(new Point(0,0)).X+700 > l.p_max_size.X)
			{
				f.s_location = new Point(アイコンB.PointToScreen(new Point(0,0)).X - 700,
												アイコンB.PointToScreen(new Point(0,0)).Y -1);
			}
			else
			{
				f.s_location = new Point(アイコンB.PointToScreen(new Point(0,0)).X - 1,
												アイコンB.PointToScreen(new Point(0,0)).Y -1);
			}
			TopMost = false;//子ウインドより後ろに表示
			f.ShowDialog();
			TopMost = true;//一番前に表示

		}
		/// <summary>
		/// 「リンク」CheckBoxのチェック通知
		/// </summary>
		private void リンクCB_CheckedChanged(object sender, System.EventArgs e)
		{
			//起動時のチェックは、メッセージを表示しない
			if(s_first)
			{
				return ;
			}
			//画像ファイル指定なし
			s_image = true;
			if(s_form_画像選択 == null)
			{
				s_form_画像選択 = new リンクファイル選択();

				s_form_画像選択.s_proc = 4;                    //上書き前決定
				s_form_画像選択.s_助け合いマップ変更 = this;      //親画面指定
				TopMost = false;//子ウインドより後ろに表示
				s_form_画像選択.ShowDialog();
                // The reference is cleared as soon as the modal dialog returns, so the next click
                // builds a new dialog.
                s_form_画像選択 = null;
				TopMost = true;//一番前に表示

				if(s_inp.file_name == "")
				{
					s_image = false;
				}
				//画像ファイル保存
				Program.TEXT x = (Program.TEXT)s_inp.al_name[10];
				x.VALUE = s_inp.file_name;
				sydaVia.Form_sydaVia.all_disp();
				this.Invalidate();
			}
			else
			{
				//子にフォーカスを指定
				s_form_画像選択.Focus();
			}
		}
		/// <summary>
		/// 「削除」Buttonボタンの押下通知
		/// </summary>
		private void 削除B_Click(object sender, System.EventArgs e)
		{

			Program.L l = Program.L.GetInstance();

            // Deleting needs l.b_myexpdb_write; without it the handler only warns.
            if(l.b_myexpdb_write == false)
            {
                MessageBox.Show("データ削除は出来ません。","エラー",
                    MessageBoxButtons.OK,MessageBoxIcon.Warning );
                return ;
            }

            DialogResult result = MessageBox.Show( "助け合いマップデータを削除します。",
				l.s001,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning);
            //取消
            if(result == DialogResult.Cancel)
            {
                return ;
            }

			int pos = Program.Get_入力データ位置_by_データ番号(s_データ番号);
            // The management entry for this record is fetched first, because its data length is
            // reduced once the record is gone.
            Program.X05_STORE m = Program.Get_入力データ管理情報位置(s_old.manage_pos);
            long len = s_old.data_len;

			// Removing one item moves every later record down by one index, so any open change or
			// image form of a later record gets its s_pos lowered. Later records under the same
			// management entry move forward by the deleted length. For example, with len 120, a
			// pos of 500 becomes 380.
			for(int i = pos + 1 ; i < l.al_DATA.Count ; i++)
			{
				Program.INP_DATA x = (Program.INP_DATA)l.al_DATA[i];

                //データ変更フォームが縦続している場合
                if(x.form_データ変更 != null)
                {
                    x.form_データ変更.s_pos--;
                }

                //画像表示フォームが縦続している場合
                if(x.form_画像表示 != null)
                {
                    x.form_画像表示.s_pos--;
                }

				//管理情報が同一する入力情報は前詰めする。
				if(x.manage_pos == s_old.manage_pos)
				{
					x.pos = x.pos - (int)len;
				}
			}

			Program.QUEUE queue = new Program.QUEUE();
			//リカバリー情報書込み準備保存
			Program.リカバリー y = new Program.リカバリー();
			// The old record is queued for saving as a recovery entry with 区分 2 before it is
			// removed from the list.
			y.区分 = 2;
			y.入力_旧 = new Program.INP_DATA();
			y.入力_旧.copy(s_old);
			queue.al.Add(y);
			Program.Add_SAVE(queue);

            l.al_DATA.RemoveAt(pos);

			//入力管理情報データ長を減算する。
			m.DATA_LEN = m.DATA_LEN - len;

            //入力管理情報をファイル update
            string s2 = Program.DATA_UPDATE(m);
			// DATA_UPDATE returns an empty string on success. Any other text is shown as the
			// error, and the form stays open.
			if(s2 != "")
			{
                MessageBox.Show("助け合いマップ削除処理がエラーです。" + s2,"エラー");
                return ;
			}

			// After a successful update, the town-association data is set again, the screen
			// rectangle is reset, the owner shows a message and repaints, and any open
			// record-count window recounts.
			Program.Set_町内会データ設定();
			l.rect_画面 = new Program.RECT_L();
			sydaVia.Form_sydaVia.s_msg = "助け合いマップデータを削除しました。";
			sydaVia.Form_sydaVia.all_disp();
            if(sydaVia.Form_sydaVia.s_form_データ件数 != null)
            {
                sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
            }
			Close();
		}

		/// <summary>
		/// 「変更」Buttonボタンの押下通知
		/// </summary>
		private void 変更B_Click(object sender, System.EventArgs e)
		{

			string s2 ;
			Program.L         l       = Program.L.GetInstance();
			ArrayList al_取ID  = new ArrayList() ;//必要支援事項の複数選択
			ArrayList al_取ID2 = new ArrayList() ;//必要支援事項区分

			// The checks run in order, and the first failure shows its message and stops: write
			// permission, ID, address, name, then position.
			if(l.b_myexpdb_write == false)
            {
                MessageBox.Show("データ変更は出来ません。","エラー",
                    MessageBoxButtons.OK,MessageBoxIcon.Warning );
                return ;
            }

			if(助け合いIDLB.SelectedIndex == -1)
			{
				MessageBox.Show("「助け合いID」が選択されていません。","エラー");
				return ;
			}
			if(住所TB.Text.Trim() == "")
			{
				MessageBox.Show("「住所」が設定されていません。","エラー");
				return ;
			}
			if(氏名TB.Text.Trim() == "")
			{
				MessageBox.Show("「氏名」が設定されていません。","エラー");
				return ;
			}
			if(s_inp.IDO.BYO10000 == 0 || s_inp.KEIDO.BYO10000 == 0)
			{
				MessageBox.Show("「緯度/経度」が設定されていません。","エラー");
				return ;
			}
			// l.b_日付入力中 is lowered while the date texts are checked and raised again on every path
			// out of this block. INP_DATE_CHECK returns null when the text is a valid date, or
			// otherwise an error text that is shown to the user.
			l.b_日付入力中 = false;
			s_inp.T2.MOJI = 生年月日TB.Text;
			s2 = s_inp.T2.INP_DATE_CHECK();
			if(s2 != null)
			{
				MessageBox.Show("生年月日エラー(" + s2 + ")。","エラー");
				l.b_日付入力中 = true;
				return ;
			}

			s_inp.T4.MOJI = 死亡日TB.Text;
			s2 = s_inp.T4.INP_DATE_CHECK();
			if(s2 != null)
			{
				MessageBox.Show("死亡日エラー(" + s2 + ")。","エラー");
				l.b_日付入力中 = true;
				return ;
			}
			l.b_日付入力中 = true;

			if(世帯状況CB.SelectedIndex == -1)
			{
				MessageBox.Show("「世帯状況」が選択されていません。","エラー");
				return ;
			}
			// Each combo index maps back to the same position in its master list, from which the
			// stored 区分 code is taken.
			Program.世帯状況 x = (Program.世帯状況)l.al_世帯状況[世帯状況CB.SelectedIndex];
			if(歩行程度CB.SelectedIndex == -1)
			{
				MessageBox.Show("「歩行程度」が選択されていません。","エラー");
				return ;
			}
			Program.歩行程度 x2 = (Program.歩行程度)l.al_歩行程度[歩行程度CB.SelectedIndex];
			if(健康状態CB.SelectedIndex == -1)
			{
				MessageBox.Show("「健康状態」が選択されていません。","エラー");
				return ;
			}
			Program.健康状態 x3 = (Program.健康状態)l.al_健康状態[健康状態CB.SelectedIndex];
			if(介護認定CB.SelectedIndex == -1)
			{
				MessageBox.Show("「介護認定」が選択されていません。","エラー");
				return ;
			}
			Program.介護認定 x4 = (Program.介護認定)l.al_介護認定[介護認定CB.SelectedIndex];

			al_取ID.Clear();
			// SelectedIndices gives positions in the list, which are turned into 区分 codes. At
			// least one support item is required.
			System.Windows.Forms.ListBox.SelectedIndexCollection  lbc = 必要支援事項LB.SelectedIndices;
			foreach(int i in lbc)
			{
				al_取ID.Add(i);
			}
			if(al_取ID.Count == 0)
			{
				MessageBox.Show("「必要支援事項」が選択されていません。","エラー");
				return ;
			}
			al_取ID2.Clear();
			foreach(int i in al_取ID)
			{
				Program.必要支援事項 x9 = (Program.必要支援事項)l.al_必要支援事項[i];
				al_取ID2.Add(x9.区分);
			}

			//助け合いID 非変更 AND
			if(s_inp.data_class == s_old.data_class &&
				//フラグ 非変更 AND
				s_inp.flag == s_old.flag &&

				//緯度 非変更 AND 経度 非変更 AND
				s_inp.IDO.MOJI == s_old.IDO.MOJI &&
				s_inp.KEIDO.MOJI == s_old.KEIDO.MOJI &&
				//氏名 非変更 AND 住所 非変更 AND 生年月日 非変更 AND
				氏名TB.Text == ((Program.TEXT)s_old.al_name[0]).VALUE &&
				住所TB.Text == ((Program.TEXT)s_old.al_name[1]).VALUE &&
				((l.b_和歴入力 && 生年月日TB.Text == s_old.T2.和歴2 && 死亡日TB.Text == s_old.T4.和歴2) ||
				(l.b_和歴入力 == false && 生年月日TB.Text == s_old.T2.MOJI && 死亡日TB.Text == s_old.T4.MOJI))   &&
				//性別 非変更 AND 電話番号 非変更 AND 携帯番号 非変更 AND 絵文字 非変更 AND
				性別CB.SelectedIndex == Convert.ToInt32(((Program.TEXT)s_old.al_name[2]).VALUE) &&
				電話番号TB.Text == ((Program.TEXT)s_old.al_name[3]).VALUE &&
				携帯番号TB.Text == ((Program.TEXT)s_old.al_name[4]).VALUE &&
				s_絵文字 == ((Program.TEXT)s_old.al_name[11]).VALUE &&
				//元アイコンNO 非変更 OR アイコンなし AND
				( (s_inp.flag & 0x04) != 0x04 || s_inp.icon.no == s_old.icon.no ) &&
				//リンクファイル名 非変更 OR リンクファイル なし AND
				( (s_file != null && ((Program.TEXT)s_old.al_name[10]).VALUE == s_file) ||
				(s_file == null && ((Program.TEXT)s_old.al_name[10]).VALUE == "") ) &&
				//世帯状況 非変更 AND 歩行程度 非変更 AND 健康状態 非変更 AND 介護認定 非変更
				x.区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[5]).VALUE) &&
				x2.区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[6]).VALUE) &&
				x3.区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[7]).VALUE) &&
				x4.区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[8]).VALUE))
			{
				//必要支援区分 非変更
				s2 = "" ;
				// Reached only when every other field matches the stored record. The codes are
				// joined with commas, for example 2 and 5 give "2,5", and compared as plain text
				// with slot 9. If they match, nothing has changed and nothing is saved.
				foreach(int i in al_取ID2)
				{
					if(s2 != "")
					{
						s2 += "," ;
					}
					s2 += Convert.ToString(i);
				}
				if(s2 == ((Program.TEXT)s_old.al_name[9]).VALUE)
				{
					MessageBox.Show("変更データが有りません。","警告");
					return ;
				}
			}

			//リカバリー情報書込み準備保存
			Program.リカバリー y = new Program.リカバリー();
			// The recovery entry with 区分 2 and a copy of the old record is queued through Add_SAVE
			// before the change is applied.
			y.区分 = 2;
			y.入力_旧 = new Program.INP_DATA();
			y.入力_旧.copy(s_old);
			Program.QUEUE queue = new Program.QUEUE();
			queue.al.Add(y);
			Program.Add_SAVE(queue);

			// The new record starts as a copy of the old one, so fields the form does not edit are
			// carried over.
			Program.INP_DATA al_new = new Program.INP_DATA();
			al_new.copy(s_old);
			// The point's latitude also becomes both corners of the record's hani range, so the
			// range is a single point. Longitude is handled the same way on the next line.
			al_new.IDO.BYO10000 = al_new.hani.HIDARISITA_IDO = al_new.hani.MIGIUE_IDO  = s_inp.IDO.BYO10000;
			al_new.KEIDO.BYO10000 = al_new.hani.HIDARISITA_KEIDO= al_new.hani.MIGIUE_KEIDO = s_inp.KEIDO.BYO10000;
			al_new.flag = (ushort)s_inp.flag;
			// T1 and T2 both get the birth-date text, and T3 and T4 both get the death-date text.
			// Each is then parsed with INP_DATE_CHECK.
			al_new.T1.MOJI =  al_new.T2.MOJI = s_inp.T2.MOJI;
			al_new.T1.INP_DATE_CHECK();
			al_new.T2.INP_DATE_CHECK();
			al_new.T3.MOJI =  al_new.T4.MOJI = s_inp.T4.MOJI;
			al_new.T3.INP_DATE_CHECK();
			al_new.T4.INP_DATE_CHECK();
			// The ID comes from the first two characters of the selected list item.
			al_new.data_class = ((string)助け合いIDLB.SelectedItem).Substring(0,2);
			al_new.w_attr = "C2";
			// The text slots are rebuilt in a fixed order of twelve: name, address, sex index,
			// phone, mobile, four 区分 codes, the comma list of support codes, the link file and the
			// emoji. Load reads the slots by these same positions.
			al_new.al_name.Clear();
			al_new.name_cnt = 12;
			Program.TEXT y1 = new Program.TEXT();
			y1.VALUE = 氏名TB.Text;
			al_new.al_name.Add(y1);
			Program.TEXT y2 = new Program.TEXT();
			y2.VALUE = 住所TB.Text;
			al_new.al_name.Add(y2);
			Program.TEXT y3 = new Program.TEXT();
			y3.VALUE = Convert.ToString(性別CB.SelectedIndex);
			al_new.al_name.Add(y3);
			Program.TEXT y4 = new Program.TEXT();
			y4.VALUE = 電話番号TB.Text;
			al_new.al_name.Add(y4);
			Program.TEXT y5 = new Program.TEXT();
			y5.VALUE = 携帯番号TB.Text;
			al_new.al_name.Add(y5);
			Program.TEXT y6 = new Program.TEXT();
			y6.VALUE = Convert.ToString(x.区分);
			al_new.al_name.Add(y6);
			Program.TEXT y7 = new Program.TEXT();
			y7.VALUE = Convert.ToString(x2.区分);
			al_new.al_name.Add(y7);
			Program.TEXT y8 = new Program.TEXT();
			y8.VALUE = Convert.ToString(x3.区分);
			al_new.al_name.Add(y8);
			Program.TEXT y9 = new Program.TEXT();
			y9.VALUE = Convert.ToString(x4.区分);
			al_new.al_name.Add(y9);
			Program.TEXT y10 = new Program.TEXT();
			y10.VALUE = "";
			foreach(int i in al_取ID2)
			{
				if(y10.VALUE != "")
				{
					y10.VALUE += "," ;
				}
				y10.VALUE += Convert.ToString(i);
			}
			al_new.al_name.Add(y10);
			Program.TEXT y11 = new Program.TEXT();
			// A null s_file is stored as an empty string, so the slot always holds text.
			if(s_file == null)
			{
				y11.VALUE = "";
			}
			else
			{
				y11.VALUE = s_file;
			}
			//リンクファイル名
			al_new.al_name.Add(y11);
			Program.TEXT y12 = new Program.TEXT();
			if(s_絵文字 == "")
			{
				y12.VALUE = "";
			}
			else
			{
				y12.VALUE = s_絵文字;
			}
			al_new.al_name.Add(y12);
			//アイコンあり
			if((s_inp.flag & 0x04) == 0x04)
			{
				// Icon fields are copied only when bit 0x04 is set. Otherwise the icon values
				// copied from s_old remain in the new record.
				al_new.flag = (ushort)(al_new.flag | 0x04);
				al_new.icon.no         = s_inp.icon.no          ;
				al_new.icon.FileName   = s_inp.icon.FileName    ;
				al_new.icon.Full_Path = s_inp.icon.Full_Path  ;
				al_new.icon.NAME       = s_inp.icon.NAME        ;
				al_new.icon.image      = s_inp.icon.image       ;
				al_new.icon.image_44  = s_inp.icon.image_44   ;
				al_new.icon.disp_size = s_inp.icon.disp_size  ;
				al_new.icon.min_scale = s_inp.icon.min_scale  ;
				al_new.icon.max_scale = s_inp.icon.max_scale  ;
			}
			//上位ブロック管理情報データ位置
			al_new.pos_cnt = 0 ;
			//最終更新年月日時の設定 年 月 日 時 分 秒
			al_new.update_date.MOJI = DateTime.Now.ToString("G");
			al_new.update_date.INP_DATE_CHECK();
			//入力管理情報データ長の設定
			al_new.data_len = al_new.データ長() ;

            //入力変更
			Program.Change_INP_DATA(al_new);
			// Change_INP_DATA reports failure through l.st_ERR. Any text there is shown, and the
			// form stays open.
			if(l.st_ERR != "")
			{
                MessageBox.Show("助け合いマップ変更処理がエラーです。" + l.st_ERR,"エラー");
                return ;
			}
			//リカバリー情報書込み準備保存
			y.入力_新 = new Program.INP_DATA();
			// The new record is copied into the recovery entry after a successful change. The
			// refresh steps then match those in 削除B_Click.
			y.入力_新.copy(al_new);

			Program.Set_町内会データ設定();
			l.rect_画面 = new Program.RECT_L();
			sydaVia.Form_sydaVia.s_msg = "助け合いマップデータを変更しました。";
			sydaVia.Form_sydaVia.all_disp();
			Close();
		}

		#endregion
	}
}
