/*
 * Builds and runs the dialog that registers a まとめ役 for the town association being worked on, on
 * top of the 支援者登録 form. Load ties the dialog to the main window, places it, refreshes the
 * association data, then fills the title, labels, input buffer and category combo from the shared
 * Program.L instance. The three overrides give the base class the chosen category, the category
 * combo and the display name. Closing clears the main window's reference and redraws it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Management;

namespace sydaVia
	{
	/// <summary>
	/// A まとめ役 is registered as a 支援者 is, without 対象者 links: the fields, pickers, map
	/// position and 追加 are 支援者登録's; the ID, the 区分 list and the name are the まとめ役's.
	/// </summary>
	public class まとめ役登録 : 支援者登録
		{
		private System.ComponentModel.IContainer components;
		private Label label3;
		private Label label2;
		private Label 町内会名L;

		/// <summary>
		/// Set to the instance on each Load.
		/// </summary>
		public static まとめ役登録 s_Form_まとめ役登録 = null;

		private Label label10;
		private Label label9;
		private ComboBox まとめ役区分CB;
		private Label label7;
		private Label label6;
		private Label label5;
		private Label label4;
		private ToolTip toolTip1;
		private Button 追加B;
	

		
		
		public まとめ役登録() : base(true)
			{
			InitializeComponent();
			}

		
		private void まとめ役登録_Load(object sender, EventArgs e)
			{
			Program.L l_cs = Program.L.GetInstance();

			s_Form_まとめ役登録 = this;

			// An owned form is minimized and restored with its owner, and stays in front of it.
			Owner = sydaVia.Form_sydaVia as Form;

			TopMost = true;

			// The size at load is kept as the minimum that resizing may later fall back to.
			sc_Width_Min = Width;
			sc_Height_Min = Height;
			// Places the dialog just right of the main window's 業務TS toolbar and below its caption
			// bar and メニューTS menu strip, so it opens beside the map instead of covering it.
			Location = new Point(l_cs.rc.Left + SystemInformation.FrameBorderSize.Width + l_cs.s_size_業務TS.Width
				, l_cs.rc.Y + SystemInformation.FrameBorderSize.Height +
										SystemInformation.CaptionHeight + l_cs.s_size_メニューTS.Height);

			
			
			
			// This must run before the 処理町内会 and まとめ役区分 values below are read.
			Program.Set_町内会データ設定();

			l_cs.rect_画面 = new Program.RECT_L();//作業域

			// The ID goes in before the 20 name entries are appended to the same buffer.
			s_inp.data_class = l_cs.st_まとめ役ID;
			// s_inp.al_name always gets exactly 20 empty TEXT entries, one more batch each time
			// Load runs.
			for (int i = 0; i < 20; i++)
				{
				Program.TEXT l_name = new Program.TEXT();

				s_inp.al_name.Add(l_name);
				}
			
			
			// For example, a まとめ役名 of 班長 gives the title 班長登録.
			Text = l_cs.st_まとめ役名 + "登録";

			町内会名L.Text = l_cs.st_会 + "：" + l_cs.処理町内会.町内会名;

			住所TB.Text = l_cs.処理町内会.大字;

			// Defaults the gender to the first designer item, 男性.
			性別CB.SelectedIndex = 0;

			//絵文字適用フォントが無い場合は、絵文字ボタンを使用不可にする。
			if (l_cs.st_userfont == "")
				{
				絵文字B.Enabled = false;
				}

			// A copy of the button's starting font is kept so the emoji button can be put back to
			// it later.
			s_絵文字_元フォント = new Font(絵文字B.Font.Name, 絵文字B.Font.Size, 絵文字B.Font.Style);

			// Items are added in list order, so a combo index is also an index into al_まとめ役区分,
			// which 区分() relies on.
			foreach(Program.まとめ役 l_data_class1 in l_cs.al_まとめ役区分)
				{
				まとめ役区分CB.Items.Add(l_data_class1.まとめ役名);
				}

			// With no categories, the combo stays with nothing selected and SelectedIndex is -1.
			if(l_cs.al_まとめ役区分.Count > 0)
				{
				まとめ役区分CB.SelectedIndex = 0;
				}
			}

		/// <summary>
		/// The main window's reference is cleared before all_disp runs, so the redraw no longer
		/// finds this dialog open.
		/// </summary>
		private void まとめ役登録_FormClosed(object sender, FormClosedEventArgs e)
			{
			sydaVia.Form_sydaVia.s_form_まとめ役登録 = null;
			sydaVia.Form_sydaVia.all_disp();
			}

		/// <summary>The まとめ役区分 chosen; with none in the INI, SelectedIndex stays -1.</summary>
		protected override int 区分()
			{
			Program.L l_cs = Program.L.GetInstance();
			// The cast assumes every entry of al_まとめ役区分 is a Program.まとめ役, as the Load loop also
			// does.
			return ((Program.まとめ役)l_cs.al_まとめ役区分[まとめ役区分CB.SelectedIndex]).区分;
			}

		/// <summary>
		/// Gives the base class this form's own category combo in place of its own.
		/// </summary>
		protected override ComboBox 区分CB()
			{
			return まとめ役区分CB;
			}

		protected override string 名称()
			{
			return Program.L.GetInstance().st_まとめ役名;
			}

		/// <summary>A まとめ役 has no 対象者 links.</summary>
		public override void Set_対象対象者LB()
			{
			}

		/// <summary>
		/// Disposes the designer container, which holds the tooltip, and then lets the base form
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		/// <summary>
		/// The Paint, key, mouse-enter and resize events go to handlers that 支援者登録 defines, so this
		/// form behaves like the 支援者 dialog in those respects.
		/// </summary>
		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(まとめ役登録));
			this.画像B = new System.Windows.Forms.Button();
			this.絵文字B = new System.Windows.Forms.Button();
			this.アイコンB = new System.Windows.Forms.Button();
			this.経度L = new System.Windows.Forms.Label();
			this.緯度L = new System.Windows.Forms.Label();
			this.氏名TB = new System.Windows.Forms.TextBox();
			this.住所TB = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.町内会名L = new System.Windows.Forms.Label();
			this.携帯番号TB = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.注記TB = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.まとめ役区分CB = new System.Windows.Forms.ComboBox();
			this.性別CB = new System.Windows.Forms.ComboBox();
			this.電話番号TB = new System.Windows.Forms.TextBox();
			this.生年月日TB = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.追加B = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// 画像B
			// 
			this.画像B.Location = new System.Drawing.Point(334, 36);
			this.画像B.Name = "画像B";
			this.画像B.Size = new System.Drawing.Size(44, 44);
			this.画像B.TabIndex = 146;
			this.画像B.Text = "画像";
			this.画像B.UseVisualStyleBackColor = true;
			this.画像B.Click += new System.EventHandler(this.画像B_Click);
			// 
			// 絵文字B
			// 
			this.絵文字B.Location = new System.Drawing.Point(214, 36);
			this.絵文字B.Name = "絵文字B";
			this.絵文字B.Size = new System.Drawing.Size(44, 44);
			this.絵文字B.TabIndex = 145;
			this.絵文字B.Text = "絵文字";
			this.絵文字B.UseVisualStyleBackColor = true;
			this.絵文字B.Click += new System.EventHandler(this.絵文字B_Click);
			// 
			// アイコンB
			// 
			this.アイコンB.Location = new System.Drawing.Point(274, 36);
			this.アイコンB.Name = "アイコンB";
			this.アイコンB.Size = new System.Drawing.Size(44, 44);
			this.アイコンB.TabIndex = 144;
			this.アイコンB.Text = "アイ\r\nコン";
			this.アイコンB.UseVisualStyleBackColor = true;
			this.アイコンB.Click += new System.EventHandler(this.アイコンB_Click);
			// 
			// 経度L
			// 
			this.経度L.AutoSize = true;
			this.経度L.Location = new System.Drawing.Point(192, 20);
			this.経度L.Name = "経度L";
			this.経度L.Size = new System.Drawing.Size(35, 12);
			this.経度L.TabIndex = 143;
			this.経度L.Text = "経度：";
			// 
			// 緯度L
			// 
			this.緯度L.AutoSize = true;
			this.緯度L.Location = new System.Drawing.Point(192, 5);
			this.緯度L.Name = "緯度L";
			this.緯度L.Size = new System.Drawing.Size(35, 12);
			this.緯度L.TabIndex = 142;
			this.緯度L.Text = "緯度：";
			// 
			// 氏名TB
			// 
			this.氏名TB.Location = new System.Drawing.Point(46, 47);
			this.氏名TB.Multiline = true;
			this.氏名TB.Name = "氏名TB";
			this.氏名TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.氏名TB.Size = new System.Drawing.Size(142, 40);
			this.氏名TB.TabIndex = 141;
			this.氏名TB.TextChanged += new System.EventHandler(this.氏名TB_TextChanged);
			// 
			// 住所TB
			// 
			this.住所TB.Location = new System.Drawing.Point(46, 22);
			this.住所TB.Name = "住所TB";
			this.住所TB.Size = new System.Drawing.Size(142, 19);
			this.住所TB.TabIndex = 140;
			this.住所TB.TextChanged += new System.EventHandler(this.住所TB_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 139;
			this.label3.Text = "氏名：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 138;
			this.label2.Text = "住所：";
			// 
			// 町内会名L
			// 
			this.町内会名L.AutoSize = true;
			this.町内会名L.Location = new System.Drawing.Point(3, 3);
			this.町内会名L.Name = "町内会名L";
			this.町内会名L.Size = new System.Drawing.Size(47, 12);
			this.町内会名L.TabIndex = 137;
			this.町内会名L.Text = "町内会：";
			// 
			// 携帯番号TB
			// 
			this.携帯番号TB.Location = new System.Drawing.Point(56, 164);
			this.携帯番号TB.Name = "携帯番号TB";
			this.携帯番号TB.Size = new System.Drawing.Size(128, 19);
			this.携帯番号TB.TabIndex = 158;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(1, 167);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 12);
			this.label10.TabIndex = 157;
			this.label10.Text = "携帯番号：";
			// 
			// 注記TB
			// 
			this.注記TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.注記TB.Location = new System.Drawing.Point(37, 212);
			this.注記TB.Multiline = true;
			this.注記TB.Name = "注記TB";
			this.注記TB.Size = new System.Drawing.Size(264, 56);
			this.注記TB.TabIndex = 156;
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(3, 214);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 12);
			this.label9.TabIndex = 155;
			this.label9.Text = "注記：";
			// 
			// まとめ役区分CB
			// 
			this.まとめ役区分CB.BackColor = System.Drawing.SystemColors.Control;
			this.まとめ役区分CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.まとめ役区分CB.FormattingEnabled = true;
			this.まとめ役区分CB.Location = new System.Drawing.Point(74, 186);
			this.まとめ役区分CB.Name = "まとめ役区分CB";
			this.まとめ役区分CB.Size = new System.Drawing.Size(110, 20);
			this.まとめ役区分CB.TabIndex = 154;
			// 
			// 性別CB
			// 
			this.性別CB.BackColor = System.Drawing.SystemColors.Control;
			this.性別CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.性別CB.FormattingEnabled = true;
			this.性別CB.Items.AddRange(new object[] {
            "男性",
            "女性"});
			this.性別CB.Location = new System.Drawing.Point(59, 117);
			this.性別CB.Name = "性別CB";
			this.性別CB.Size = new System.Drawing.Size(59, 20);
			this.性別CB.TabIndex = 153;
			// 
			// 電話番号TB
			// 
			this.電話番号TB.Location = new System.Drawing.Point(56, 141);
			this.電話番号TB.Name = "電話番号TB";
			this.電話番号TB.Size = new System.Drawing.Size(128, 19);
			this.電話番号TB.TabIndex = 152;
			// 
			// 生年月日TB
			// 
			this.生年月日TB.Location = new System.Drawing.Point(59, 93);
			this.生年月日TB.Name = "生年月日TB";
			this.生年月日TB.Size = new System.Drawing.Size(125, 19);
			this.生年月日TB.TabIndex = 151;
			this.生年月日TB.DoubleClick += new System.EventHandler(this.生年月日TB_DoubleClick);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(2, 189);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(74, 12);
			this.label7.TabIndex = 150;
			this.label7.Text = "まとめ役区分：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(1, 145);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 12);
			this.label6.TabIndex = 149;
			this.label6.Text = "電話番号：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(25, 121);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 148;
			this.label5.Text = "性別：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(1, 97);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 147;
			this.label4.Text = "生年月日：";
			// 
			// 追加B
			// 
			this.追加B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.追加B.Location = new System.Drawing.Point(312, 227);
			this.追加B.Name = "追加B";
			this.追加B.Size = new System.Drawing.Size(75, 23);
			this.追加B.TabIndex = 159;
			this.追加B.Text = "追加";
			this.追加B.UseVisualStyleBackColor = true;
			this.追加B.Click += new System.EventHandler(this.追加B_Click);
			// 
			// まとめ役登録
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 271);
			this.Controls.Add(this.追加B);
			this.Controls.Add(this.携帯番号TB);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.注記TB);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.まとめ役区分CB);
			this.Controls.Add(this.性別CB);
			this.Controls.Add(this.電話番号TB);
			this.Controls.Add(this.生年月日TB);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.画像B);
			this.Controls.Add(this.絵文字B);
			this.Controls.Add(this.アイコンB);
			this.Controls.Add(this.経度L);
			this.Controls.Add(this.緯度L);
			this.Controls.Add(this.氏名TB);
			this.Controls.Add(this.住所TB);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.町内会名L);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "まとめ役登録";
			this.Text = "まとめ役登録";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.まとめ役登録_FormClosed);
			this.Load += new System.EventHandler(this.まとめ役登録_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.支援者登録_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.支援者登録_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.支援者登録_KeyUp);
			this.MouseEnter += new System.EventHandler(this.支援者登録_MouseEnter);
			this.Resize += new System.EventHandler(this.支援者登録_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

			}
		}
	}
