/*
 * Edits the display settings of the background data entries held in L.al_DISP_MANAGE. Load fills
 * the ID combo with each entry's ID and selects the first one, which runs data_save to copy that
 * entry into the controls while s_first is held true. After that, each control handler writes one
 * field of s_disp (ATTR, SIZE, al_FONT or font) and calls 変更. Paint re-syncs the two spinners.
 * Validation, list display and size-pair insertion are delegated to static helpers of 入力データ表示条件設定.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
	/// <summary>
	/// Display conditions of the 16 fixed background IDs (L.al_DISP_MANAGE). Unlike
	/// 入力データ表示条件設定 there is no working copy and no add/change/delete: every edit goes
	/// straight into the selected entry, is marked for 保存 and redraws the map.
	/// </summary>
	public class 背景データ表示条件設定 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The form's size at Load. The Resize handler treats it as the minimum width and height.
		/// </summary>
		public int sc_Width_Min;
		public int sc_Height_Min;
		/// <summary>
		/// Set in Load and reset to null in FormClosed, so it refers to this form only while the
		/// form is open.
		/// </summary>
		public static 背景データ表示条件設定 s_Form_都市別データ表示条件設定 = null;
		/// <summary>
		/// The entry of L.al_DISP_MANAGE chosen in ID (same index).
		/// </summary>
		public Program.DISP_MANAGE s_disp = null;
		/// <summary>
		/// Starts true so that change events raised before the first data_save return early. Until
		/// then s_disp is still null, and the handlers would dereference it.
		/// </summary>
		public bool s_first = true;
		/// <summary>
		/// Text snapshots taken in Paint. They are passed to UDチェック as the previous text when a
		/// spinner changes.
		/// </summary>
		public string s_old_透過率UD = "";
		public string s_old_線幅UD = "";

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox ID;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label 背景データ名;
		private System.Windows.Forms.CheckBox 表示;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.NumericUpDown 表示順UD;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown 透過率UD;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown 線幅UD;
		private System.Windows.Forms.Label 左右L;
		private System.Windows.Forms.Label フォント;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox 表示開始;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox 表示終了;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton 比例無しRB;
		private System.Windows.Forms.RadioButton 単純比例RB;
		private System.Windows.Forms.RadioButton 縮尺連動RB;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ListBox サイズ変換設定LB;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button 追加B;
		private System.Windows.Forms.TextBox サイズTB;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox 上限縮尺TB;
		private System.Windows.Forms.CheckBox 使用中止CB;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ToolTip toolTip1;

		public 背景データ表示条件設定()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		private void 背景データ表示条件設定_Load(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			s_Form_都市別データ表示条件設定 = this;
			sc_Width_Min = this.Width;
			sc_Height_Min = this.Height;
			Point pt = this.Location;
			// If the top edge would sit above the bottom of the main window's caption and menu
			// strip, the form is moved down to that edge. X is kept.
			if (pt.Y < SystemInformation.FrameBorderSize.Height+SystemInformation.CaptionHeight + L.s_size_メニューTS.Height)
			{
				this.Location = new Point(this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight+L.s_size_メニューTS.Height);
			}

			this.Owner = sydaVia.Form_sydaVia;

			foreach (Program.DISP_MANAGE d_m in L.al_DISP_MANAGE)
			{
				ID.Items.Add(d_m.ID);
			}
			// Selecting index 0 raises SelectedIndexChanged, which loads the first entry. This
			// needs al_DISP_MANAGE to be non-empty, because ComboBox throws when index 0 is set on
			// an empty list.
			ID.SelectedIndex = 0;
		}

		private void 背景データ表示条件設定_Resize(object sender, System.EventArgs e)
		{
			if (this.Width < sc_Width_Min)
			{
				this.Width = sc_Width_Min;
			}
			if (this.Height < sc_Height_Min)
			{
				this.Height = sc_Height_Min;
			}
		}
		private void 背景データ表示条件設定_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			sydaVia.Form_sydaVia.s_都市別データ表示条件_show = false;
			s_Form_都市別データ表示条件設定 = null;
		}

		private void 背景データ表示条件設定_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyDown(e);
		}

		private void 背景データ表示条件設定_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}

		private void 背景データ表示条件設定_MouseEnter(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if (L.b_FOCUS移動)
			{
				this.Focus();
			}
		}

		/// <summary>
		/// Each paint re-syncs the two spinners to the entry and snapshots their text for the
		/// ValueChanged comparison.
		/// </summary>
		private void 背景データ表示条件設定_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// NumericUpDown throws if Value is set outside Minimum..Maximum. So ATTR[1] must lie
			// in 0..255 and ATTR[5] in 1..100, the designer default maximum.
			透過率UD.Value   = s_disp.ATTR[1];
			s_old_透過率UD   = 透過率UD.Text;
			線幅UD.Value   = s_disp.ATTR[5];
			s_old_線幅UD   = 線幅UD.Text;
		}

		private void ID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			// Combo items were added in list order, so the combo index is also the index into
			// al_DISP_MANAGE.
			data_save((Program.DISP_MANAGE)L.al_DISP_MANAGE[ID.SelectedIndex]);
		}
		/// <summary>
		/// Shows win in the controls. ATTR layout: 0 display, 1 alpha, 2-4 R,G,B, 5 line width, 6/7
		/// scale from/to, 9 display order.
		/// </summary>
		private void data_save(Program.DISP_MANAGE win)
		{
			// s_first stays true while controls are filled, so the handlers change nothing.
			this.s_first = true;
			s_disp = win;
			背景データ名.Text = win.MEISYO;
			// Only 1 means shown. Any other value leaves the box unchecked, and the handler writes
			// back only 0 or 1.
			if (win.ATTR[0] == 1)
			{
				表示.Checked = true;
			}
			else
			{
				表示.Checked = false;
			}
			透過率UD.Value   = win.ATTR[1];
			// The colour carries ATTR[1] as its alpha, so the label previews the transparency as
			// well as R, G and B.
			フォント.ForeColor = Color.FromArgb(win.ATTR[1],win.ATTR[2],win.ATTR[3],win.ATTR[4]);
			フォント.BackColor = Program.Reverse_Color(フォント.ForeColor,SystemColors.Control);
			フォント.Font  = new Font(win.FONT_NAME,win.FONT_SIZE,win.FONT_STYLE);
			線幅UD.Value     = win.ATTR[5];
			// The display-order spinner allows 0..1000000. A stored order outside that range
			// throws here.
			表示順UD.Value   = win.ATTR[9];
			表示開始.Text   = Convert.ToString(win.ATTR[6]);
			表示終了.Text   = Convert.ToString(win.ATTR[7]);
			// Any nonzero SIZE.INT[0] checks the box. The handler always stores a normalised 0 or
			// 1.
			if (win.SIZE.INT[0] == 0)
			{
				this.使用中止CB.Checked = false;
			}
			else
			{
				this.使用中止CB.Checked = true;
			}
			// Values other than 0, 1 or 2 check no radio button, so the selection left from the
			// designer default or from the previous ID stays visible.
			switch (win.SIZE.INT[1])
			{
			case 0:
				this.比例無しRB.Checked = true;
				break;
			case 1:
				this.単純比例RB.Checked = true;
				break;
			case 2:
				this.縮尺連動RB.Checked = true;
				break;
			}
			// The list is refilled while s_first is still true, so selection events raised by the
			// refill cannot delete a pair.
			入力データ表示条件設定.サイズ表示(win.SIZE,win.al_FONT,サイズ変換設定LB);
			this.s_first = false;
		}
		/// <summary>
		/// After each edit: marked for 保存, and a new RECT_L discards the cached screen rectangle
		/// so all_disp redraws with the display order rebuilt.
		/// </summary>
		private void 変更()
		{
			Program.L L = Program.L.GetInstance();

			L.b_inifile_change = true;
			L.rect_画面 = new Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp();
		}

		private void 表示_CheckedChanged(object sender, System.EventArgs e)
		{
			if (s_first)
			{
				return;
			}
			if (表示.Checked)
			{
				s_disp.ATTR[0] = 1;
			}
			else
			{
				s_disp.ATTR[0] = 0;
			}
			変更();
		}

		private void 透過率UD_ValueChanged(object sender, System.EventArgs e)
		{
			// An edit is stored only when UDチェック returns 0. Any other result leaves ATTR[1]
			// unchanged and skips the redraw.
			if (s_first || 入力データ表示条件設定.UDチェック(this.s_old_透過率UD,this.透過率UD.Text,0,255,"透過率(0～255)を入力して下さい。") != 0)
			{
				return;
			}
			s_disp.ATTR[1] = (int)透過率UD.Value;
			変更();
		}

		private void 線幅UD_ValueChanged(object sender, System.EventArgs e)
		{
			if (s_first || 入力データ表示条件設定.UDチェック(this.s_old_線幅UD,this.線幅UD.Text,1,100,"線幅(1～100)を入力して下さい。") != 0)
			{
				return;
			}
			s_disp.ATTR[5] = (int)線幅UD.Value;
			変更();
		}

		private void 表示順UD_ValueChanged(object sender, System.EventArgs e)
		{
			// A negative result from 数値チェック rejects the text. Otherwise the spinner's Value is
			// stored, not the parsed number.
			if (s_first || 入力データ表示条件設定.数値チェック(this.表示順UD.Text) < 0)
			{
				return;
			}
			s_disp.ATTR[9] = (int)this.表示順UD.Value;
			変更();
		}

		private void 表示開始_TextChanged(object sender, System.EventArgs e)
		{
			int parm;

			if (s_first)
			{
				return;
			}
			// The parsed number is stored directly; for example, text "2500" sets ATTR[6] to 2500.
			// A negative result leaves the old value, so each accepted keystroke writes and
			// redraws.
			parm = 入力データ表示条件設定.数値チェック(this.表示開始.Text);
			if (parm < 0)
			{
				return;
			}
			s_disp.ATTR[6] = parm;
			変更();
		}

		private void 表示終了_TextChanged(object sender, System.EventArgs e)
		{
			int parm;

			if (s_first)
			{
				return;
			}
			parm = 入力データ表示条件設定.数値チェック(this.表示終了.Text);
			if (parm < 0)
			{
				return;
			}
			s_disp.ATTR[7] = parm;
			変更();
		}

		/// <summary>
		/// Right click picks the colour, any other button picks the font. The alpha in ATTR[1] is
		/// kept, and only R,G,B are taken from the dialog. Only CM, KO, Y1 and Y2 are text, and
		/// only their font is saved ([背景フォント]), so only they take a font.
		/// </summary>
		private void フォント_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				using (ColorDialog cd = new ColorDialog())
				{
					cd.Color = Color.FromArgb(s_disp.ATTR[1],s_disp.ATTR[2],s_disp.ATTR[3],s_disp.ATTR[4]);
					// A cancelled dialog returns before 変更, so nothing is marked changed.
					if (cd.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					this.フォント.ForeColor = cd.Color;
					s_disp.ATTR[2] = this.フォント.ForeColor.R;
					s_disp.ATTR[3] = this.フォント.ForeColor.G;
					s_disp.ATTR[4] = this.フォント.ForeColor.B;
					this.フォント.BackColor = Program.Reverse_Color(this.フォント.ForeColor,SystemColors.Control);
				}
			}
			else if (s_disp.ID == "CM"||s_disp.ID == "KO"||s_disp.ID == "Y1"||s_disp.ID == "Y2")
			{
				using (FontDialog fd = new FontDialog())
				{
					fd.Font = new Font(s_disp.FONT_NAME,s_disp.FONT_SIZE,s_disp.FONT_STYLE);
					if (fd.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					this.フォント.Font = fd.Font;
					s_disp.FONT_NAME = fd.Font.Name;
					s_disp.FONT_SIZE = fd.Font.Size;
					s_disp.FONT_STYLE = fd.Font.Style;
				}
			}
			else
			{
				return;
			}
			変更();
		}

		/// <summary>
		/// Adds an upper-scale/size pair by the rules of 入力データ表示条件設定.
		/// </summary>
		private void 追加B_Click(object sender, System.EventArgs e)
		{
			// サイズ追加 edits SIZE, al_FONT and the list itself. It returns false when nothing was
			// added, and then nothing is marked.
			if (入力データ表示条件設定.サイズ追加(上限縮尺TB.Text,サイズTB.Text,s_disp.SIZE,s_disp.al_FONT,サイズ変換設定LB))
			{
				変更();
			}
		}

		private void サイズ変換設定LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clicking a row deletes the pair at that index in al_FONT. The list rows must
			// therefore stay in al_FONT order, which サイズ表示 rebuilds afterwards. A selection of -1
			// (no row) is ignored.
			if (s_first || サイズ変換設定LB.SelectedIndex == -1)
			{
				return;
			}
			s_disp.al_FONT.RemoveAt(サイズ変換設定LB.SelectedIndex);
			入力データ表示条件設定.サイズ表示(s_disp.SIZE,s_disp.al_FONT,サイズ変換設定LB);
			変更();
		}
		private void 使用中止CB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (s_first)
			{
				return;
			}
			if (this.使用中止CB.Checked == false)
			{
				s_disp.SIZE.INT[0] = 0;
			}
			else
			{
				s_disp.SIZE.INT[0] = 1;
			}
			変更();
		}

		private void 比例RB_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching buttons raises CheckedChanged on both the old and the new button. Only the
			// newly checked one passes this test, so each switch writes once.
			if (s_first || ((RadioButton)sender).Checked == false)
			{
				return;
			}
			if (sender == 比例無しRB)
			{
				s_disp.SIZE.INT[1] = 0;
			}
			else if (sender == 単純比例RB)
			{
				s_disp.SIZE.INT[1] = 1;
			}
			else
			{
				// Any sender that is neither of the first two buttons is taken as 縮尺連動RB and
				// stores 2.
				s_disp.SIZE.INT[1] = 2;
			}
			変更();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.ID = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.背景データ名 = new System.Windows.Forms.Label();
			this.表示 = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.表示順UD = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.透過率UD = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.線幅UD = new System.Windows.Forms.NumericUpDown();
			this.左右L = new System.Windows.Forms.Label();
			this.フォント = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.表示開始 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.表示終了 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.比例無しRB = new System.Windows.Forms.RadioButton();
			this.縮尺連動RB = new System.Windows.Forms.RadioButton();
			this.単純比例RB = new System.Windows.Forms.RadioButton();
			this.label18 = new System.Windows.Forms.Label();
			this.サイズ変換設定LB = new System.Windows.Forms.ListBox();
			this.label17 = new System.Windows.Forms.Label();
			this.追加B = new System.Windows.Forms.Button();
			this.サイズTB = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.上限縮尺TB = new System.Windows.Forms.TextBox();
			this.使用中止CB = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.表示順UD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.透過率UD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.線幅UD)).BeginInit();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(22, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "ID：";
			this.toolTip1.SetToolTip(this.label1, "・背景データのIDを選択します。");
			//
			// ID
			//
			this.ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ID.FormattingEnabled = true;
			this.ID.Location = new System.Drawing.Point(27, 5);
			this.ID.MaxDropDownItems = 16;
			this.ID.Name = "ID";
			this.ID.Size = new System.Drawing.Size(45, 20);
			this.ID.TabIndex = 1;
			this.toolTip1.SetToolTip(this.ID, "・背景データのIDを選択します。");
			this.ID.SelectedIndexChanged += new System.EventHandler(this.ID_SelectedIndexChanged);
			//
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(5, 36);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(75, 12);
			this.label8.TabIndex = 2;
			this.label8.Text = "背景データ名：";
			//
			// 背景データ名
			//
			this.背景データ名.AutoSize = true;
			this.背景データ名.Location = new System.Drawing.Point(80, 36);
			this.背景データ名.Name = "背景データ名";
			this.背景データ名.Size = new System.Drawing.Size(0, 12);
			this.背景データ名.TabIndex = 3;
			//
			// 表示
			//
			this.表示.AutoSize = true;
			this.表示.Location = new System.Drawing.Point(4, 60);
			this.表示.Name = "表示";
			this.表示.Size = new System.Drawing.Size(54, 16);
			this.表示.TabIndex = 4;
			this.表示.Text = "：表示";
			this.toolTip1.SetToolTip(this.表示, "・チェックされた時選択されたIDのデータを表示します。");
			this.表示.UseVisualStyleBackColor = true;
			this.表示.CheckedChanged += new System.EventHandler(this.表示_CheckedChanged);
			//
			// label11
			//
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(2, 84);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(47, 12);
			this.label11.TabIndex = 5;
			this.label11.Text = "表示順：";
			this.toolTip1.SetToolTip(this.label11, "・表示の順番(0:最初～)を設定します。");
			//
			// 表示順UD
			//
			this.表示順UD.Location = new System.Drawing.Point(46, 81);
			this.表示順UD.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.表示順UD.Name = "表示順UD";
			this.表示順UD.Size = new System.Drawing.Size(46, 19);
			this.表示順UD.TabIndex = 6;
			this.表示順UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.表示順UD, "・表示の順番(0:最初～)を設定します。");
			this.表示順UD.ValueChanged += new System.EventHandler(this.表示順UD_ValueChanged);
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(1, 107);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 12);
			this.label3.TabIndex = 7;
			this.label3.Text = "透過率：";
			this.toolTip1.SetToolTip(this.label3, "・線またはフォントの透過率を設定します。\r\n・0(表示無し)～255(無透過)を設定します。");
			//
			// 透過率UD
			//
			this.透過率UD.Location = new System.Drawing.Point(46, 105);
			this.透過率UD.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.透過率UD.Name = "透過率UD";
			this.透過率UD.Size = new System.Drawing.Size(44, 19);
			this.透過率UD.TabIndex = 8;
			this.透過率UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.透過率UD, "・線またはフォントの透過率を設定します。\r\n・0(表示無し)～255(無透過)を設定します。");
			this.透過率UD.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.透過率UD.ValueChanged += new System.EventHandler(this.透過率UD_ValueChanged);
			//
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(94, 108);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 12);
			this.label9.TabIndex = 9;
			this.label9.Text = "線幅：";
			this.toolTip1.SetToolTip(this.label9, "・線の幅(ドット数)を設定します。");
			//
			// 線幅UD
			//
			this.線幅UD.Location = new System.Drawing.Point(127, 106);
			this.線幅UD.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.線幅UD.Name = "線幅UD";
			this.線幅UD.Size = new System.Drawing.Size(43, 19);
			this.線幅UD.TabIndex = 10;
			this.線幅UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.線幅UD, "・線の幅(ドット数)を設定します。");
			this.線幅UD.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.線幅UD.ValueChanged += new System.EventHandler(this.線幅UD_ValueChanged);
			//
			// 左右L
			//
			this.左右L.AutoSize = true;
			this.左右L.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.左右L.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.左右L.Location = new System.Drawing.Point(178, 60);
			this.左右L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.左右L.Name = "左右L";
			this.左右L.Size = new System.Drawing.Size(71, 22);
			this.左右L.TabIndex = 11;
			this.左右L.Text = "左:フォント\r\n右:色\r\n";
			this.toolTip1.SetToolTip(this.左右L, "・当該IDのフォントと色を設定します。\r\n・ラベルを左クリックでフォント(CM,KO,Y1,Y2のみ)、右クリックで色を設定します。");
			this.左右L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.フォント_MouseClick);
			//
			// フォント
			//
			this.フォント.AutoSize = true;
			this.フォント.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.フォント.Location = new System.Drawing.Point(179, 84);
			this.フォント.Name = "フォント";
			this.フォント.Size = new System.Drawing.Size(62, 12);
			this.フォント.TabIndex = 12;
			this.フォント.Text = "フォント指定";
			this.toolTip1.SetToolTip(this.フォント, "・当該IDのフォントと色を設定します。\r\n・ラベルを左クリックでフォント(CM,KO,Y1,Y2のみ)、右クリックで色を設定します。");
			this.フォント.MouseClick += new System.Windows.Forms.MouseEventHandler(this.フォント_MouseClick);
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 139);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(73, 12);
			this.label4.TabIndex = 13;
			this.label4.Text = "表示スケール：";
			this.toolTip1.SetToolTip(this.label4, "・指定縮尺の時に表示します。\r\n・0(ゼロ)は対象外(指定無)です。");
			//
			// 表示開始
			//
			this.表示開始.Location = new System.Drawing.Point(78, 137);
			this.表示開始.Name = "表示開始";
			this.表示開始.Size = new System.Drawing.Size(100, 19);
			this.表示開始.TabIndex = 14;
			this.表示開始.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.表示開始, "・指定縮尺の時に表示します。\r\n・0(ゼロ)は対象外(指定無)です。");
			this.表示開始.TextChanged += new System.EventHandler(this.表示開始_TextChanged);
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(185, 139);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(23, 12);
			this.label5.TabIndex = 15;
			this.label5.Text = "から";
			//
			// 表示終了
			//
			this.表示終了.Location = new System.Drawing.Point(78, 159);
			this.表示終了.Name = "表示終了";
			this.表示終了.Size = new System.Drawing.Size(100, 19);
			this.表示終了.TabIndex = 16;
			this.表示終了.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.表示終了, "・指定縮尺の時に表示します。\r\n・0(ゼロ)は対象外(指定無)です。");
			this.表示終了.TextChanged += new System.EventHandler(this.表示終了_TextChanged);
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(184, 162);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(17, 12);
			this.label6.TabIndex = 17;
			this.label6.Text = "迄";
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.label7.Location = new System.Drawing.Point(210, 155);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 12);
			this.label7.TabIndex = 18;
			this.label7.Text = "(0は対象外)";
			//
			// groupBox1
			//
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.サイズ変換設定LB);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.追加B);
			this.groupBox1.Controls.Add(this.サイズTB);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.上限縮尺TB);
			this.groupBox1.Controls.Add(this.使用中止CB);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Location = new System.Drawing.Point(2, 183);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(305, 137);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "フォントサイズ詳細設定";
			this.toolTip1.SetToolTip(this.groupBox1, "・表示フォントサイズを詳細に指定します。");
			//
			// groupBox2
			//
			this.groupBox2.Controls.Add(this.比例無しRB);
			this.groupBox2.Controls.Add(this.縮尺連動RB);
			this.groupBox2.Controls.Add(this.単純比例RB);
			this.groupBox2.Location = new System.Drawing.Point(4, 65);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox2.Size = new System.Drawing.Size(84, 68);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "比例方法";
			this.toolTip1.SetToolTip(this.groupBox2, "上限縮尺間のサイズの設定方法を指定します。\r\n・比例無し・・・前のサイズが継続されます。\r\n・単純比例・・・縮尺差に比例したサイズです。\r\n・縮尺連動・・・前の上限縮尺とサイズの積と等しい積にします。");
			//
			// 比例無しRB
			//
			this.比例無しRB.AutoSize = true;
			this.比例無しRB.Location = new System.Drawing.Point(8, 15);
			this.比例無しRB.Margin = new System.Windows.Forms.Padding(2);
			this.比例無しRB.Name = "比例無しRB";
			this.比例無しRB.Size = new System.Drawing.Size(68, 16);
			this.比例無しRB.TabIndex = 18;
			this.比例無しRB.Text = "比例無し";
			this.toolTip1.SetToolTip(this.比例無しRB, "・前のサイズが継続されます。");
			this.比例無しRB.UseVisualStyleBackColor = true;
			this.比例無しRB.CheckedChanged += new System.EventHandler(this.比例RB_CheckedChanged);
			//
			// 縮尺連動RB
			//
			this.縮尺連動RB.AutoSize = true;
			this.縮尺連動RB.Checked = true;
			this.縮尺連動RB.Location = new System.Drawing.Point(8, 51);
			this.縮尺連動RB.Margin = new System.Windows.Forms.Padding(2);
			this.縮尺連動RB.Name = "縮尺連動RB";
			this.縮尺連動RB.Size = new System.Drawing.Size(71, 16);
			this.縮尺連動RB.TabIndex = 17;
			this.縮尺連動RB.TabStop = true;
			this.縮尺連動RB.Text = "縮尺連動";
			this.toolTip1.SetToolTip(this.縮尺連動RB, "・前の上限縮尺とサイズの積と等しい積にします。");
			this.縮尺連動RB.UseVisualStyleBackColor = true;
			this.縮尺連動RB.CheckedChanged += new System.EventHandler(this.比例RB_CheckedChanged);
			//
			// 単純比例RB
			//
			this.単純比例RB.AutoSize = true;
			this.単純比例RB.Location = new System.Drawing.Point(8, 33);
			this.単純比例RB.Margin = new System.Windows.Forms.Padding(2);
			this.単純比例RB.Name = "単純比例RB";
			this.単純比例RB.Size = new System.Drawing.Size(71, 16);
			this.単純比例RB.TabIndex = 16;
			this.単純比例RB.Text = "単純比例";
			this.toolTip1.SetToolTip(this.単純比例RB, "・縮尺差に比例したサイズです。");
			this.単純比例RB.UseVisualStyleBackColor = true;
			this.単純比例RB.CheckedChanged += new System.EventHandler(this.比例RB_CheckedChanged);
			//
			// label18
			//
			this.label18.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.label18.Location = new System.Drawing.Point(188, 110);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(101, 12);
			this.label18.TabIndex = 15;
			this.label18.Text = "(選択クリックで削除)";
			//
			// サイズ変換設定LB
			//
			this.サイズ変換設定LB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.サイズ変換設定LB.FormattingEnabled = true;
			this.サイズ変換設定LB.ItemHeight = 12;
			this.サイズ変換設定LB.Location = new System.Drawing.Point(199, 14);
			this.サイズ変換設定LB.Name = "サイズ変換設定LB";
			this.サイズ変換設定LB.ScrollAlwaysVisible = true;
			this.サイズ変換設定LB.Size = new System.Drawing.Size(100, 88);
			this.サイズ変換設定LB.TabIndex = 14;
			this.toolTip1.SetToolTip(this.サイズ変換設定LB, "・追加ボタンにより設定された結果が表示されます。\r\n・上限縮尺順に表示され、同一上限縮尺は置換されます。\r\n・選択クリックしますと削除されます。");
			this.サイズ変換設定LB.SelectedIndexChanged += new System.EventHandler(this.サイズ変換設定LB_SelectedIndexChanged);
			//
			// label17
			//
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(166, 17);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(35, 12);
			this.label17.TabIndex = 13;
			this.label17.Text = "設定：";
			this.toolTip1.SetToolTip(this.label17, "・追加ボタンにより設定された結果が表示されます。\r\n・上限縮尺順に表示され、同一上限縮尺は置換されます。\r\n・選択クリックしますと削除されます。");
			//
			// 追加B
			//
			this.追加B.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.追加B.Location = new System.Drawing.Point(119, 103);
			this.追加B.Name = "追加B";
			this.追加B.Size = new System.Drawing.Size(61, 27);
			this.追加B.TabIndex = 12;
			this.追加B.Text = "追加";
			this.toolTip1.SetToolTip(this.追加B, "・設定された上限縮尺とサイズを配列に追加します。");
			this.追加B.UseVisualStyleBackColor = true;
			this.追加B.Click += new System.EventHandler(this.追加B_Click);
			//
			// サイズTB
			//
			this.サイズTB.Location = new System.Drawing.Point(65, 38);
			this.サイズTB.Name = "サイズTB";
			this.サイズTB.Size = new System.Drawing.Size(30, 19);
			this.サイズTB.TabIndex = 11;
			this.サイズTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.サイズTB, "・指定上限縮尺までのフォントサイズを設定します。");
			//
			// label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(26, 40);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(40, 12);
			this.label12.TabIndex = 10;
			this.label12.Text = "サイズ：";
			this.toolTip1.SetToolTip(this.label12, "・指定上限縮尺までのフォントサイズを設定します。");
			//
			// 上限縮尺TB
			//
			this.上限縮尺TB.Location = new System.Drawing.Point(65, 14);
			this.上限縮尺TB.Name = "上限縮尺TB";
			this.上限縮尺TB.Size = new System.Drawing.Size(79, 19);
			this.上限縮尺TB.TabIndex = 9;
			this.上限縮尺TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.上限縮尺TB, "・指定サイズの上限縮尺を設定します。");
			//
			// 使用中止CB
			//
			this.使用中止CB.AutoSize = true;
			this.使用中止CB.Location = new System.Drawing.Point(98, 56);
			this.使用中止CB.Name = "使用中止CB";
			this.使用中止CB.Size = new System.Drawing.Size(77, 28);
			this.使用中止CB.TabIndex = 3;
			this.使用中止CB.Text = "サイズ指定\r\n使用中止";
			this.toolTip1.SetToolTip(this.使用中止CB, "・設定された値を一時的に使用しません。");
			this.使用中止CB.UseVisualStyleBackColor = true;
			this.使用中止CB.CheckedChanged += new System.EventHandler(this.使用中止CB_CheckedChanged);
			//
			// label15
			//
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 17);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(59, 12);
			this.label15.TabIndex = 1;
			this.label15.Text = "上限縮尺：";
			this.toolTip1.SetToolTip(this.label15, "・指定サイズの上限縮尺を設定します。");
			//
			// 背景データ表示条件設定
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(309, 320);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.表示終了);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.表示開始);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.フォント);
			this.Controls.Add(this.左右L);
			this.Controls.Add(this.線幅UD);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.透過率UD);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.表示順UD);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.表示);
			this.Controls.Add(this.背景データ名);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.ID);
			this.Controls.Add(this.label1);
			this.KeyPreview = true;
			this.Name = "背景データ表示条件設定";
			this.Text = "背景データ表示条件設定";
			this.TopMost = true;
			this.toolTip1.SetToolTip(this, "・背景データID毎の、表示条件を設定します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.背景データ表示条件設定_FormClosed);
			this.Load += new System.EventHandler(this.背景データ表示条件設定_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.背景データ表示条件設定_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.背景データ表示条件設定_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.背景データ表示条件設定_KeyUp);
			this.MouseEnter += new System.EventHandler(this.背景データ表示条件設定_MouseEnter);
			this.Resize += new System.EventHandler(this.背景データ表示条件設定_Resize);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.表示順UD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.透過率UD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.線幅UD)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
