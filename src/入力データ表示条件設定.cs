/*
 * Edits the display settings kept for each two-character input-data ID in the shared list L.al_ID.
 * Typing or picking an ID loads either the live entry with that ID or a fresh default into the
 * working copy s_inp_manage through data_save, and s_flag records which case applies. The control
 * handlers write straight into that copy, mostly redrawing the main form through all_disp. button1
 * copies it back into al_ID (adding in ID order or changing in place), and button2 removes the ID
 * when nothing uses it. The static helpers for checking numbers and managing scale/size pairs are
 * public so other forms can call them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace sydaVia
{
	/// <summary>
	/// Form_入力データ表示条件設定 の概要の説明です。
	/// </summary>
	public class 入力データ表示条件設定 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Minimum width and height, captured in Load from the designer size; the Resize handler
		/// never lets the form shrink below them.
		/// </summary>
		public int sc_Width_Min;
		public int sc_Height_Min;
		/// <summary>
		/// Set to this instance in Load so other code can reach the open dialog.
		/// </summary>
		public static 入力データ表示条件設定 s_Form_入力データ表示条件設定 = null;
		/// <summary>
		/// The popup shown while the mouse is over the ID combo. It is null when no popup is open,
		/// and it is closed on MouseLeave and on FormClosed.
		/// </summary>
		public ポップアップ s_ポップアップ = null;
		/// <summary>
		/// -1 when the ID text is not a usable two-byte ID. 0 when it names no live entry, so
		/// button1 adds it. 1 when it matches a live entry, so button1 changes it and button2
		/// deletes it.
		/// </summary>
		public short s_flag = -1;
		/// <summary>
		/// Working copy edited by every control. L.al_ID only sees these edits when button1 copies
		/// them back with data_copy.
		/// </summary>
		public Program.INP_MANAGE s_inp_manage = new Program.INP_MANAGE();
		/// <summary>
		/// True while data_save fills the controls. During that time ID_check passes without
		/// checking, and the spinner, checkbox and radio handlers do not set L.b_inifile_change.
		/// </summary>
		public bool s_first = true;
		/// <summary>
		/// Spinner texts recorded on each Paint. UDチェック only validates a spinner's text when it
		/// differs from this recording.
		/// </summary>
		public string s_old_透過率UD = "";
		public string s_old_線幅UD = "";

		/// <summary>
		/// Copy dialog, created anew on each 複写B click and handed this form.
		/// </summary>
		public ID複写 s_form_ID複写 = null;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox ID;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox 表示;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label フォント;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox 表示開始;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox 表示終了;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox 入力データ名;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ListBox 線種LB;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ListBox サイズ変換設定LB;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button 追加B;
		private System.Windows.Forms.TextBox サイズTB;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox 上限縮尺TB;
		private System.Windows.Forms.CheckBox 使用中止CB;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.RadioButton 単純比例RB;
		private System.Windows.Forms.RadioButton 縮尺連動RB;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton 比例無しRB;
		private System.Windows.Forms.Label 左右L;
		private System.Windows.Forms.NumericUpDown 表示順UD;
		private System.Windows.Forms.CheckBox パターンのみCB;
		private System.Windows.Forms.Button 複写B;
		private System.Windows.Forms.CheckBox ソートCB;
		private System.Windows.Forms.NumericUpDown 透過率UD;
		private System.Windows.Forms.NumericUpDown 線幅UD;
		private System.Windows.Forms.CheckBox EXCEL連携CB;
		private System.Windows.Forms.ToolTip toolTip1;

		public 入力データ表示条件設定()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		private void 入力データ表示条件設定_Load(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			// Published first so code reached from the steps below can already find this form.
			s_Form_入力データ表示条件設定 = this;
			sc_Width_Min = this.Width;
			sc_Height_Min = this.Height;
			Point pt = this.Location;
			// Keeps the top edge below the frame border, caption and menu strip height. For
			// example, with border 4, caption 23 and menu 24, a form placed at Y=30 is moved down
			// to Y=51.
			if (pt.Y < SystemInformation.FrameBorderSize.Height+SystemInformation.CaptionHeight + L.s_size_メニューTS.Height)
			{
				this.Location = new Point(this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight+L.s_size_メニューTS.Height);
			}

			// Making the main form the owner keeps this form above it and ties their lifetimes
			// together.
			this.Owner = sydaVia.Form_sydaVia;

			// The sort preference must be restored before set_combobox, because the combo's order
			// depends on it.
			ソートCB.Checked  = L.b_IDソート順;
			set_combobox();

			// Both buttons stay hidden until ID_TextChanged recognises a two-byte ID.
			button1.Visible = false;
			button2.Visible = false;
			// Going from no selection to index 0 fires 線種LB_SelectedIndexChanged, which sets
			// ATTR[8] to 1 in the working copy.
			線種LB.SelectedIndex = 0;
		}
		/// <summary>
		/// Fills the ID dropdown from non-deleted entries. Sorted mode follows al_ID order,
		/// optionally limited to the base pattern. Unsorted mode lists the base pattern's IDs in
		/// pattern order, then, unless pattern-only with a pattern set, the remaining IDs.
		/// </summary>
		private void set_combobox()
		{
			int i;
			string id;

			ArrayList al_hen = new ArrayList();
			Program.L L = Program.L.GetInstance();

			al_hen.Clear();
			// al_hen stays empty when no base pattern is set or no pattern has that name. With it
			// empty, the pattern-only filter has no effect in either mode.
			if (L.st_BASE_PATTERN != "")
			{
				foreach (Program.DISP_PATTERN DISP_PATTERN in L.al_PATTERN)
				{
					if (DISP_PATTERN.NAME == L.st_BASE_PATTERN)
					{
						Program.Sep_String_to_Array(DISP_PATTERN.PATTERN,al_hen);
						break;
					}
				}
			}
			this.ID.Items.Clear();
			if (ソートCB.Checked)
			{
				foreach (Program.INP_MANAGE INP_MANAGE in L.al_ID)
				{
					if (INP_MANAGE.DELETE == 1)
					{
						continue;
					}
					// Membership test: the entry is added only when its ID occurs in the base
					// pattern.
					if (パターンのみCB.Checked && al_hen.Count > 0)
					{
						foreach (string s in al_hen)
						{
							if (s == INP_MANAGE.ID)
							{
								ID.Items.Add(INP_MANAGE.ID);
								break;
							}
						}
					}
					else
					{
						ID.Items.Add(INP_MANAGE.ID);
					}
				}
			}
			else
			{
				// The base pattern's own order drives this loop. Pattern IDs with no live (DELETE
				// != 1) entry are skipped.
				foreach (string s in al_hen)
				{
					foreach (Program.INP_MANAGE INP_MANAGE in L.al_ID)
					{
						if (INP_MANAGE.DELETE == 1)
						{
							continue;
						}
						if (s == INP_MANAGE.ID)
						{
							ID.Items.Add(INP_MANAGE.ID);
							break;
						}
					}
				}
				// The remaining IDs are appended unless the list is limited to the pattern and a
				// pattern was found.
				if (パターンのみCB.Checked == false || al_hen.Count == 0)
				{
					foreach (Program.INP_MANAGE INP_MANAGE in L.al_ID)
					{
						if (INP_MANAGE.DELETE == 1)
						{
							continue;
						}
						if (al_hen.Count == 0)
						{
							ID.Items.Add(INP_MANAGE.ID);
						}
						else
						{
							// The add happens only on the last index when no earlier break
							// occurred, that is, when the ID is absent from al_hen. For al_hen
							// {"A1","B2"}, entry "C3" reaches i=1 with no match and is added.
							// Entry "B2" matches at i=1 and breaks before the add check.
							for (i = 0;i < al_hen.Count;i++)
							{
								id = (string)al_hen[i];
								if (id == INP_MANAGE.ID)
								{
									break;
								}
								if (i == al_hen.Count-1)
								{
									ID.Items.Add(INP_MANAGE.ID);
								}
							}
						}
					}
				}
			}
		}

		private void 入力データ表示条件設定_Resize(object sender, System.EventArgs e)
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
		private void パターンのみCB_CheckedChanged(object sender, System.EventArgs e)
		{
				set_combobox();
		}

		private void ソートCB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			// Stored in L so the next opening of this form restores the same order.
			L.b_IDソート順 = ソートCB.Checked;
			set_combobox();
		}

		private void 複写B_Click(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();
			s_form_ID複写 = new ID複写();
			// Places the copy dialog at the button's screen top-left corner, one pixel up and
			// left.
			s_form_ID複写.s_location = new Point(複写B.PointToScreen(new Point(0,0)).X-1,複写B.PointToScreen(new Point(0,0)).Y-1);
			s_form_ID複写.s_入力データ表示条件設定 = this;
			// TopMost is lifted only while the modal copy dialog is open.
			this.TopMost = false;
			s_form_ID複写.ShowDialog();
			this.TopMost = true;
			// data_save with the working copy as its own source reloads every control from it, so
			// whatever the dialog left in s_inp_manage is shown. Its al_FONT list is rebuilt from
			// SIZE.STR[1].
			data_save(s_inp_manage);
		}
		private void 入力データ表示条件設定_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (s_ポップアップ != null)
			{
				// Closes the popup through the static reference that ポップアップ holds.
				ポップアップ.s_Form_ポップアップ.Close();
				s_ポップアップ = null;
			}
			// Tells the main form that this dialog is no longer open.
			sydaVia.Form_sydaVia.s_入力データ表示条件_show = false;
		}

		private void 入力データ表示条件設定_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set in the designer, so keys typed in any child control reach these
			// shared handlers first.
			Program.KeyDown(e);
		}

		private void 入力データ表示条件設定_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}

		private void 入力データ表示条件設定_MouseEnter(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			// Focus follows the mouse only when L.b_FOCUS移動 is on.
			if (L.b_FOCUS移動)
			{
				this.Focus();
			}
		}

		private void 入力データ表示条件設定_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			// Re-syncs the two spinners from the working copy on every paint, then records their
			// texts for UDチェック. NumericUpDown.Value rejects values outside Minimum..Maximum, so
			// ATTR[1] must lie in 0..255 and ATTR[5] in 1..100.
			透過率UD.Value   = s_inp_manage.ATTR[1];
			s_old_透過率UD   = 透過率UD.Text;
			線幅UD.Value   = s_inp_manage.ATTR[5];
			s_old_線幅UD   = 線幅UD.Text;
		}

		private void ID_TextChanged(object sender, System.EventArgs e)
		{
			int i;
			byte[] byte_str;
			Program.L L = Program.L.GetInstance();

			// Length is counted in code page 932 bytes, where a full-width character takes two
			// bytes. "A" gives 1 byte, sets s_flag to -1 and returns. "ABC" gives 3 bytes, and
			// dropping its last character fires this handler again with "AB". One full-width
			// character gives 2 bytes but Length 1, so the half-width message appears.
			byte_str = System.Text.Encoding.GetEncoding(932).GetBytes(this.ID.Text);
			if (byte_str.GetLength(0) < 2)
			{
				s_flag = -1;
				return;
			}
			if (byte_str.GetLength(0) > 2)
			{
				MessageBox.Show("IDが2桁を超えています。","エラー",MessageBoxButtons.OK);
				this.ID.Text = this.ID.Text.Substring(0,this.ID.Text.Length-1);
				return;
			}
			if (byte_str.GetLength(0) != this.ID.Text.Length)
			{
				MessageBox.Show("半角2桁を入力して下さい。","エラー",MessageBoxButtons.OK);
				return;
			}
			// The match is case-sensitive and skips entries marked DELETE, so a deleted ID falls
			// through to the new-entry branch below.
			for (i = 0;i < L.al_ID.Count;i++)
			{
				Program.INP_MANAGE INP_MANAGE = (Program.INP_MANAGE)L.al_ID[i];
				if (string.Compare(ID.Text,INP_MANAGE.ID,false,System.Globalization.CultureInfo.CurrentCulture) == 0 && INP_MANAGE.DELETE == 0)
				{
					data_save(INP_MANAGE);
					this.button1.Text = "変更";
					this.button1.Visible = true;
					this.button2.Text = "削除";
					this.button2.Visible = true;
					s_flag = 1;
					return;
				}
			}
			{
				// Defaults for a new ID: SIZE.INT[0]=1 checks 使用中止CB, SIZE.INT[1]=0 selects 比例無し,
				// and STR[1] is empty, so there are no scale/size pairs.
				Program.INP_MANAGE INP_MANAGE = new Program.INP_MANAGE();

				INP_MANAGE.ID = ID.Text;
				INP_MANAGE.SIZE.INT[0] = 1;
				INP_MANAGE.SIZE.INT[1] = 0;
				INP_MANAGE.SIZE.STR[0] = ID.Text;
				INP_MANAGE.SIZE.STR[1] = "";
				data_save(INP_MANAGE);
				this.button1.Text = "追加";
				this.button1.Visible = true;
				this.button2.Visible = false;
				s_flag = 0;
			}
		}
		private void data_save(Program.INP_MANAGE win)
		{
			int i;
			ArrayList al = new ArrayList();
			Program.QUEUE qc;

			// Setting the controls below fires their change handlers. s_first makes those handlers
			// skip ID_check and leave the ini-change flag alone.
			this.s_first = true;
			data_copy(s_inp_manage,win);
			入力データ名.Text = s_inp_manage.MEISYO;
			if (s_inp_manage.ATTR[0] == 1)
			{
				表示.Checked = true;
			}
			else
			{
				表示.Checked = false;
			}
			if (s_inp_manage.ATTR[10] == 1)
			{
				EXCEL連携CB.Checked = true;
			}
			else
			{
				EXCEL連携CB.Checked = false;
			}

			透過率UD.Value   = s_inp_manage.ATTR[1];
			// ATTR[1] is the alpha and ATTR[2..4] are red, green and blue. Color.FromArgb throws
			// if any of them is outside 0..255.
			フォント.ForeColor = Color.FromArgb(s_inp_manage.ATTR[1],s_inp_manage.ATTR[2],s_inp_manage.ATTR[3],s_inp_manage.ATTR[4]);
			フォント.BackColor = Program.Reverse_Color(フォント.ForeColor,SystemColors.Control);
			フォント.Font  = new Font(s_inp_manage.FONT_NAME,s_inp_manage.FONT_SIZE,s_inp_manage.FONT_STYLE);
			// ATTR[8] values 1..5 map to list indexes 0..4. Any other value leaves the current
			// selection unchanged.
			switch (s_inp_manage.ATTR[8])
			{
			case 1:
				線種LB.SelectedIndex = 0;
				break;
			case 2:
				線種LB.SelectedIndex = 1;
				break;
			case 3:
				線種LB.SelectedIndex = 2;
				break;
			case 4:
				線種LB.SelectedIndex = 3;
				break;
			case 5:
				線種LB.SelectedIndex = 4;
				break;
			}
			線幅UD.Value     = s_inp_manage.ATTR[5];
			// ATTR[9] is the display order and ATTR[6..7] the scale range. Writing these texts
			// fires their handlers, which parse the values and store them back.
			表示順UD.Text    = Convert.ToString(s_inp_manage.ATTR[9]);
			表示開始.Text   = Convert.ToString(s_inp_manage.ATTR[6]);
			表示終了.Text   = Convert.ToString(s_inp_manage.ATTR[7]);
			// al_FONT is rebuilt from SIZE.STR[1], read as a flat list of integers taken in pairs.
			// For example, "5000,12,10000,8" becomes the pairs (5000,12) and (10000,8).
			s_inp_manage.al_FONT.Clear();
			サイズ変換設定LB.Items.Clear();
			if (s_inp_manage.SIZE.INT[0] == 0)
			{
				this.使用中止CB.Checked = false;
			}
			else
			{
				this.使用中止CB.Checked = true;
			}
			// SIZE.INT[1] values 0, 1 and 2 select the matching radio button. Other values leave
			// the radios as they are.
			switch (s_inp_manage.SIZE.INT[1])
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
			Program.Sep_Int_to_Array(s_inp_manage.SIZE.STR[1],al);
			for (i = 0;i < al.Count;i+=2)
			{
				qc = new Program.QUEUE();
				qc.INT[0] = (int)al[i];
				qc.INT[1] = (int)al[i+1];
				s_inp_manage.al_FONT.Add(qc);
			}
			foreach (Program.QUEUE q in s_inp_manage.al_FONT)
			{
				this.サイズ変換設定LB.Items.Add(Convert.ToString(q.INT[0])+","+Convert.ToString(q.INT[1]));
			}
			// Loading is finished, so the checks and ini-change marking take effect again.
			this.s_first = false;
		}
		/// <summary>
		/// Copies win into wout field by field, so wout keeps its own SIZE arrays and al_FONT list.
		/// The ATTR loop runs over wout.ATTR.Length, so win.ATTR must be at least that long.
		/// </summary>
		private void data_copy(Program.INP_MANAGE wout,Program.INP_MANAGE win)
		{
			int i;

			wout.ID = win.ID;
			wout.MEISYO = win.MEISYO;
			for (i = 0;i < wout.ATTR.Length;i++)
			{
				wout.ATTR[i] = win.ATTR[i];
			}
			wout.FONT_NAME = win.FONT_NAME;
			wout.FONT_SIZE = win.FONT_SIZE;
			wout.FONT_STYLE = win.FONT_STYLE;
			wout.DELETE = win.DELETE;
			wout.EXIT = win.EXIT;
			wout.SIZE.INT[0] = win.SIZE.INT[0];
			wout.SIZE.INT[1] = win.SIZE.INT[1];
			wout.SIZE.STR[0] = win.SIZE.STR[0];
			wout.SIZE.STR[1] = win.SIZE.STR[1];
			// wout.al_FONT receives new QUEUE objects filled by copy. When wout and win are the
			// same object, the Clear empties the list being read, and it ends empty.
			wout.al_FONT.Clear();
			foreach (Program.QUEUE win_q in win.al_FONT)
			{
				Program.QUEUE q = new Program.QUEUE();
				q.copy(win_q);
				wout.al_FONT.Add(q);
			}
		}

		private void 入力データ名_TextChanged(object sender, System.EventArgs e)
		{
			if (ID_check() != 0)
			{
				return;
			}
			s_inp_manage.MEISYO = this.入力データ名.Text;
			// The warning is shown for these four IDs on every change to the name text.
			if (ID.Text == "CM"||ID.Text == "KO"||ID.Text == "Y1"||ID.Text == "Y2")
			{
				MessageBox.Show("背景文字IDの再利用です。","警告",MessageBoxButtons.OK);
			}
		}
		private int ID_check()
		{
			// During data_save this always passes. The check counts characters, not the bytes that
			// ID_TextChanged counts.
			if (s_first == true)
			{
				return 0;
			}
			if (this.ID.Text.Length != 2)
			{
				MessageBox.Show("ID(2桁)を指定して下さい。","エラー",MessageBoxButtons.OK);
				return 1;
			}
			return 0;
		}

		private void 表示_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ID_check() != 0)
			{
				return;
			}

			if (表示.Checked)
			{
				s_inp_manage.ATTR[0] = 1;
			}
			else
			{
				s_inp_manage.ATTR[0] = 0;
			}
		}

		private void EXCEL連携CB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ID_check() != 0)
			{
				return;
			}

			if (EXCEL連携CB.Checked)
			{
				s_inp_manage.ATTR[10] = 1;
			}
			else
			{
				s_inp_manage.ATTR[10] = 0;
			}
		}

		private void 透過率UD_ValueChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if (UDチェック(this.s_old_透過率UD,this.透過率UD.Text,0,255,"透過率(0～255)を入力して下さい。") != 0)
			{
				return;
			}
			// ATTR[1] doubles as the alpha of the label colour and of the drawn data.
			s_inp_manage.ATTR[1] = (int)透過率UD.Value;
			if (this.s_first == false)
			{
				L.b_inifile_change = true;
			}
			sydaVia.Form_sydaVia.all_disp();
		}

		private void 線種LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selection can become -1, which would otherwise store 0.
			if (線種LB.SelectedIndex == -1)
			{
				return;
			}
			// Inverse of the mapping in data_save: index 0..4 is stored as 1..5.
			s_inp_manage.ATTR[8] = 線種LB.SelectedIndex+1;
			sydaVia.Form_sydaVia.all_disp();
		}

		/// <summary>
		/// Returns 1 after showing msg when text, differing from the snapshot old, is not a number
		/// from min to max; otherwise 0. 背景データ表示条件設定 checks its spinners with it too.
		/// </summary>
		public static int UDチェック(string old,string text,int min,int max,string msg)
		{
			int parm;

			// Text unchanged since the last Paint passes without parsing. For example, old "255"
			// and text "255" return 0.
			if (old != text)
			{
				if (text.Trim() == "")
				{
					MessageBox.Show(msg, "エラー");
					return 1;
				}
				try
				{
					// Convert.ToInt32 throws on non-numeric or out-of-range text. Either failure
					// is reported with the same message.
					parm = Convert.ToInt32(text);
				}
				catch
				{
					MessageBox.Show(msg, "エラー");
					return 1;
				}
				if (parm < min || parm > max)
				{
					MessageBox.Show(msg, "エラー");
					return 1;
				}
			}
			return 0;
		}

		private void 線幅UD_ValueChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if (UDチェック(this.s_old_線幅UD,this.線幅UD.Text,1,100,"線幅(1～100)を入力して下さい。") != 0)
			{
				return;
			}
			s_inp_manage.ATTR[5] = (int)線幅UD.Value;
			if (s_first == false)
			{
				L.b_inifile_change = true;
			}
			sydaVia.Form_sydaVia.all_disp();
		}

		/// <summary>
		/// Returns the number in text, 0 or more. Negative or non-numeric text is reported and gives
		/// -1. 背景データ表示条件設定 checks its order and scale range with it too.
		/// </summary>
		public static int 数値チェック(string text)
		{
			int parm;

			try
			{
				// Empty text throws and is reported. Clearing a field before retyping it therefore
				// shows the message.
				parm = Convert.ToInt32(text);
				if (parm < 0)
				{
					MessageBox.Show("数値(0～)範囲外です。","エラー",MessageBoxButtons.OK);
					return -1;
				}
			}
			catch
			{
				MessageBox.Show("数値(0～)エラーです。","エラー",MessageBoxButtons.OK);
				return -1;
			}
			return parm;
		}

		private void 表示順UD_ValueChanged(object sender, System.EventArgs e)
		{
			int parm;
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			// The text is parsed only as a check. The stored value is the spinner's Value.
			parm = 数値チェック(this.表示順UD.Text);
			if (parm < 0)
			{
				return;
			}
			s_inp_manage.ATTR[9] = (int)this.表示順UD.Value;
			// A new RECT_L is assigned to L.rect_画面 before each redraw that follows an order or
			// scale-range change.
			L.rect_画面 = new Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp();
		}

		private void 左右L_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (ID_check() != 0)
			{
				return;
			}
			if (e.Button == MouseButtons.Right)
			{
				using (ColorDialog cd = new ColorDialog())
				{
					// The dialog starts from the current ARGB colour. Only red, green and blue are
					// stored back, so the alpha kept in ATTR[1] is unchanged.
					cd.Color = Color.FromArgb(s_inp_manage.ATTR[1],s_inp_manage.ATTR[2],s_inp_manage.ATTR[3],s_inp_manage.ATTR[4]);
					if (cd.ShowDialog() == DialogResult.OK)
					{
						this.フォント.ForeColor = cd.Color;
						s_inp_manage.ATTR[2] = this.フォント.ForeColor.R;
						s_inp_manage.ATTR[3] = this.フォント.ForeColor.G;
						s_inp_manage.ATTR[4] = this.フォント.ForeColor.B;
						this.フォント.BackColor = Program.Reverse_Color(this.フォント.ForeColor,SystemColors.Control);
					}
				}
			}
			else
			{
				using (FontDialog fd = new FontDialog())
				{
					fd.Font = new Font(s_inp_manage.FONT_NAME,s_inp_manage.FONT_SIZE,s_inp_manage.FONT_STYLE);
					if (fd.ShowDialog() == DialogResult.OK)
					{
						this.フォント.Font = fd.Font;
						s_inp_manage.FONT_NAME = fd.Font.Name;
						// The font size is stored as a whole number using Math.Round's default
						// to-even rule: 10.5pt is stored as 10 and 11.5pt as 12.
						s_inp_manage.FONT_SIZE = (short)Math.Round(fd.Font.Size);
						s_inp_manage.FONT_STYLE = fd.Font.Style;
					}
				}
			}
			// The redraw happens even when either dialog was cancelled.
			sydaVia.Form_sydaVia.all_disp();
		}

		/// <summary>
		/// Same behaviour as the 左右L handler: the right button picks the colour and any other
		/// button picks the font.
		/// </summary>
		private void フォント_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (ID_check() != 0)
			{
				return;
			}
			if (e.Button == MouseButtons.Right)
			{
				using (ColorDialog cd = new ColorDialog())
				{
					cd.Color = Color.FromArgb(s_inp_manage.ATTR[1],s_inp_manage.ATTR[2],s_inp_manage.ATTR[3],s_inp_manage.ATTR[4]);
					if (cd.ShowDialog() == DialogResult.OK)
					{
						this.フォント.ForeColor = cd.Color;
						s_inp_manage.ATTR[2] = this.フォント.ForeColor.R;
						s_inp_manage.ATTR[3] = this.フォント.ForeColor.G;
						s_inp_manage.ATTR[4] = this.フォント.ForeColor.B;
						this.フォント.BackColor = Program.Reverse_Color(this.フォント.ForeColor,SystemColors.Control);
					}
				}
			}
			else
			{
				using (FontDialog fd = new FontDialog())
				{
					fd.Font = new Font(s_inp_manage.FONT_NAME,s_inp_manage.FONT_SIZE,s_inp_manage.FONT_STYLE);
					if (fd.ShowDialog() == DialogResult.OK)
					{
						this.フォント.Font = fd.Font;
						s_inp_manage.FONT_NAME = fd.Font.Name;
						s_inp_manage.FONT_SIZE = (short)Math.Round(fd.Font.Size);
						s_inp_manage.FONT_STYLE = fd.Font.Style;
					}
				}
			}
			sydaVia.Form_sydaVia.all_disp();
		}

		private void 表示開始_TextChanged(object sender, System.EventArgs e)
		{
			int parm;
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			parm = 数値チェック(this.表示開始.Text);
			if (parm < 0)
			{
				return;
			}
			// A zero value is accepted. The tooltip treats 0 as "no limit".
			s_inp_manage.ATTR[6] = parm;
			L.rect_画面 = new Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp();
		}

		private void 表示終了_TextChanged(object sender, System.EventArgs e)
		{
			int parm;
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			parm = 数値チェック(this.表示終了.Text);
			if (parm < 0)
			{
				return;
			}
			s_inp_manage.ATTR[7] = parm;

			L.rect_画面 = new Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			int i;
			Program.INP_MANAGE win;
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			if (this.入力データ名.Text.Trim() == "")
			{
				MessageBox.Show("入力データ名を指定して下さい。","エラー",MessageBoxButtons.OK);
				return;
			}
			// s_flag 0 means ID_TextChanged found no live entry. al_ID is scanned in order, and
			// new IDs are inserted so the list stays ascending.
			if (s_flag == 0)
			{
				for (i = 0;i < L.al_ID.Count;i++)
				{
					win = (Program.INP_MANAGE)L.al_ID[i];
					// An exact match here can only be an entry marked DELETE. It is overwritten,
					// DELETE included, and EXIT is set to 1, so a later delete only marks it
					// again.
					if (s_inp_manage.ID == win.ID)
					{
						data_copy(win,s_inp_manage);
						win.EXIT = 1;
						set_combobox();
						s_flag = 1;
						button1.Text = "変更";
						button1.Visible = true;
						button2.Text = "削除";
						button2.Visible = true;
						sydaVia.Form_sydaVia.s_msg = "追加(再使用)されました。";
						L.al_表示順.Clear();
						L.rect_画面 = new Program.RECT_L();
						sydaVia.Form_sydaVia.all_disp();
						L.b_inifile_change = true;
						return;
					}
					else if (string.Compare(s_inp_manage.ID,win.ID,false,System.Globalization.CultureInfo.CurrentCulture) < 0)
					{
						Program.INP_MANAGE new_win = new Program.INP_MANAGE();
						data_copy(new_win,s_inp_manage);
						// EXIT 0 marks an entry that button2 removes from the list outright.
						new_win.EXIT = 0;
						L.al_ID.Insert(i,new_win);
						set_combobox();
						s_flag = 1;
						button1.Text = "変更";
						button1.Visible = true;
						button2.Text = "削除";
						button2.Visible = true;
						sydaVia.Form_sydaVia.s_msg = "追加されました。";
						L.al_表示順.Clear();
						L.rect_画面 = new Program.RECT_L();
						sydaVia.Form_sydaVia.all_disp();
						L.b_inifile_change = true;
						return;
					}
				}
				{
					// No larger ID exists, so the entry goes at the end.
					Program.INP_MANAGE new_win = new Program.INP_MANAGE();
					data_copy(new_win,s_inp_manage);
					new_win.EXIT = 0;
					L.al_ID.Add(new_win);
					set_combobox();
					s_flag = 1;
					button1.Text = "変更";
					button1.Visible = true;
					button2.Text = "削除";
					button2.Visible = true;
					sydaVia.Form_sydaVia.s_msg = "追加されました。";
					L.al_表示順.Clear();
					L.rect_画面 = new Program.RECT_L();
					sydaVia.Form_sydaVia.all_disp();
					L.b_inifile_change = true;
					return;
				}
			}
			// Change path: the stored entry's EXIT is carried over so the copy does not alter it.
			for (i = 0;i < L.al_ID.Count;i++)
			{
				win = (Program.INP_MANAGE)L.al_ID[i];
				if (s_inp_manage.ID == win.ID)
				{
					s_inp_manage.EXIT = win.EXIT;
					data_copy(win,s_inp_manage);
					button1.Text = "変更";
					button1.Visible = true;
					button2.Text = "削除";
					button2.Visible = true;
					sydaVia.Form_sydaVia.s_msg = "変更されました。";
					L.al_表示順.Clear();
					L.rect_画面 = new Program.RECT_L();
					sydaVia.Form_sydaVia.all_disp();
					L.b_inifile_change = true;
					return;
				}
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			int i;
			ArrayList al_hen = new ArrayList();
			Program.INP_MANAGE win;
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			// Deletion is refused while any loaded data record with manage_pos != -1 uses the ID.
			foreach (Program.INP_DATA INP_DATA in L.al_DATA)
			{
				if (INP_DATA.manage_pos != -1 && INP_DATA.data_class == ID.Text)
				{
					MessageBox.Show("IDを使用しているデータが在ります。","エラー",MessageBoxButtons.OK);
					return;
				}
			}
			// It is also refused while any display pattern lists the ID.
			foreach (Program.DISP_PATTERN DISP_PATTERN in L.al_PATTERN)
			{
				Program.Sep_String_to_Array(DISP_PATTERN.PATTERN,al_hen);
				foreach (string s in al_hen)
				{
					if (s == ID.Text)
					{
						MessageBox.Show("IDを使用しているパターンが在ります。","エラー",MessageBoxButtons.OK);
						return;
					}
				}
			}
			if (sydaVia.Form_sydaVia.s_form_データ入力 != null)
			{
				// It is also refused while the open data-input form is editing a record of this
				// ID.
				if (sydaVia.Form_sydaVia.s_form_データ入力.s_inp.data_class == ID.Text)
				{
					MessageBox.Show("入力中のデータIDです。","エラー",MessageBoxButtons.OK);
					return;
				}
			}
			for (i = 0;i < L.al_ID.Count;i++)
			{
				win = (Program.INP_MANAGE)L.al_ID[i];
				if (s_inp_manage.ID == win.ID)
				{
					// Entries with EXIT 1 are only marked DELETE, which hides them from the combo
					// and from the ID lookups. Others are removed from the list.
					if (win.EXIT == 1)
					{
						win.DELETE = 1;
					}
					else
					{
						L.al_ID.RemoveAt(i);
					}
					set_combobox();
					s_flag = -1;
					this.button1.Visible = false;
					this.button2.Visible = false;
					// Clearing the text fires ID_TextChanged with 0 bytes, which keeps s_flag at
					// -1.
					this.ID.Text = "";
					sydaVia.Form_sydaVia.s_msg = "削除されました。";
					L.al_表示順.Clear();
					L.rect_画面 = new Program.RECT_L();
					sydaVia.Form_sydaVia.all_disp();
					L.b_inifile_change = true;
					return;
				}
			}
		}
		private void ID_MouseEnter(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			// If a popup is already open, its pattern-only flag is refreshed and it is focused
			// instead of opening another.
			if (s_ポップアップ != null)
			{
				s_ポップアップ.s_パターンのみ = this.パターンのみCB.Checked;
				s_ポップアップ.Focus();
				return;
			}
			s_ポップアップ = new ポップアップ();
			// The popup opens 200 px wide to the right when it fits within L.p_max_size.X,
			// otherwise to the left. For example, X=900 and width 320 against 1366 gives 1420,
			// which does not fit, so the popup opens at X=700.
			if (this.Location.X+this.Width+200 < L.p_max_size.X)
			{
				s_ポップアップ.s_location = new Point(this.Location.X+this.Width,this.Location.Y+38);
			}
			else
			{
				s_ポップアップ.s_location = new Point(this.Location.X-200,this.Location.Y+38);
			}
			s_ポップアップ.s_proc = 1;
			s_ポップアップ.s_パターンのみ = this.パターンのみCB.Checked;
			s_ポップアップ.s_ソート = this.ソートCB.Checked;
			s_ポップアップ.Show();
			// Focus is taken back so typing keeps going into this form.
			this.Focus();
		}
		private void ID_MouseLeave(object sender, System.EventArgs e)
		{
			if (s_ポップアップ != null)
			{
				ポップアップ.s_Form_ポップアップ.Close();
				s_ポップアップ = null;
			}
		}

		private void 追加B_Click(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			// The ini-change flag is set only when the pair is accepted.
			if (サイズ追加(上限縮尺TB.Text,サイズTB.Text,s_inp_manage.SIZE,s_inp_manage.al_FONT,サイズ変換設定LB))
			{
				L.b_inifile_change = true;
			}
		}

		/// <summary>
		/// Adds an upper-scale/size pair to al_FONT, keeping the list in ascending scale order.
		/// Rules: scale &gt;= 10 and size &gt;= 3. An exact duplicate is rejected, and a pair with
		/// an existing scale replaces that size. Returns false after the message when the pair is
		/// refused. 背景データ表示条件設定 adds its pairs with it too.
		/// </summary>
		public static bool サイズ追加(string 上限縮尺,string サイズ,Program.QUEUE SIZE,ArrayList al_FONT,ListBox サイズ変換設定LB)
		{
			int i;
			string s="";
			Program.QUEUE q = new Program.QUEUE();

			// s always holds the message for the next step that can throw, so a failed Convert
			// reports the text set just before it. For example, "abc" as the scale reports the
			// scale number message.
			try
			{
				s = "上限縮尺が未入力です。";
				if (上限縮尺.Trim() == "")
				{
					throw new Exception();
				}
				s = "上限縮尺数値エラー。";
				q.INT[0] = Convert.ToInt32(上限縮尺);
				s = "上限縮尺が10未満です。";
				if (q.INT[0] < 10)
				{
					throw new Exception();
				}
				s = "フォントサイズが未入力です。";
				if (サイズ.Trim() == "")
				{
					throw new Exception();
				}
				s = "フォントサイズ数値エラー。";
				q.INT[1] = Convert.ToInt32(サイズ);
				s = "フォントサイズが3未満です。";
				if (q.INT[1] < 3)
				{
					throw new Exception();
				}
				i = 0;
				// For (100,12),(500,8), adding (300,10) inserts at index 1, adding (500,6)
				// replaces 8 with 6, and adding (800,5) appends. Each change is followed by break,
				// because an ArrayList enumerator throws once the list changes.
				foreach (Program.QUEUE win in al_FONT)
				{
					s = "設定済みのデータです。";
					if (win.INT[0] == q.INT[0] && win.INT[1] == q.INT[1])
					{
						throw new Exception();
					}
					if (win.INT[0] > q.INT[0])
					{
						al_FONT.Insert(i,q);
						break;
					}
					if (win.INT[0] == q.INT[0])
					{
						win.INT[1] = q.INT[1];
						break;
					}
					i++;
					if (i == al_FONT.Count)
					{
						al_FONT.Add(q);
						break;
					}
				}
				// An empty list skips the loop, so the first pair is added here.
				if (al_FONT.Count == 0)
				{
					al_FONT.Add(q);
				}
				サイズ表示(SIZE,al_FONT,サイズ変換設定LB);
				return true;
			}
			catch
			{
				MessageBox.Show(s,"エラー",MessageBoxButtons.OK);
				return false;
			}
		}

		/// <summary>
		/// Lists the pairs of al_FONT in the list box, and regenerates SIZE.STR[1] in the flat
		/// "scale,size,..." form that data_save parses.
		/// </summary>
		public static void サイズ表示(Program.QUEUE SIZE,ArrayList al_FONT,ListBox サイズ変換設定LB)
		{
			サイズ変換設定LB.Items.Clear();
			foreach (Program.QUEUE q in al_FONT)
			{
				サイズ変換設定LB.Items.Add(Convert.ToString(q.INT[0])+","+Convert.ToString(q.INT[1]));
			}
			SIZE.STR[1] = "";
			foreach (Program.QUEUE q in al_FONT)
			{
				if (SIZE.STR[1] != "")
				{
					SIZE.STR[1] += ",";
				}
				// The pairs are joined into one flat string, for example "100,12,300,10".
				SIZE.STR[1] += Convert.ToString(q.INT[0]+","+Convert.ToString(q.INT[1]));
			}
		}

		private void サイズ変換設定LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			if (サイズ変換設定LB.SelectedIndex == -1)
			{
				return;
			}
			// The list shows al_FONT in the same order, so the selected index is the pair to
			// remove.
			s_inp_manage.al_FONT.RemoveAt(サイズ変換設定LB.SelectedIndex);
			サイズ表示(s_inp_manage.SIZE,s_inp_manage.al_FONT,サイズ変換設定LB);
			L.b_inifile_change = true;
		}
		private void 使用中止CB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			// Checked is stored as 1 and unchecked as 0 in SIZE.INT[0], as data_save reads it.
			if (this.使用中止CB.Checked == false)
			{
				s_inp_manage.SIZE.INT[0] = 0;
			}
			else
			{
				s_inp_manage.SIZE.INT[0] = 1;
			}
			if (s_first == false)
			{
				L.b_inifile_change = true;
			}
		}

		private void 比例無しRB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			// Each radio handler writes only when its own button becomes checked. The event from
			// the button being unchecked leaves SIZE.INT[1] alone.
			if (比例無しRB.Checked)
			{
				s_inp_manage.SIZE.INT[1] = 0;
			}
			if (s_first == false)
			{
				L.b_inifile_change = true;
			}
		}

		private void 単純比例RB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			if (単純比例RB.Checked)
			{
				s_inp_manage.SIZE.INT[1] = 1;
			}
			if (s_first == false)
			{
				L.b_inifile_change = true;
			}
		}

		private void 縮尺連動RB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if (ID_check() != 0)
			{
				return;
			}
			if (縮尺連動RB.Checked)
			{
				s_inp_manage.SIZE.INT[1] = 2;
			}
			if (s_first == false)
			{
				L.b_inifile_change = true;
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(入力データ表示条件設定));
			this.label1 = new System.Windows.Forms.Label();
			this.ID = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.表示 = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.フォント = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.表示開始 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.表示終了 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.入力データ名 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.線種LB = new System.Windows.Forms.ListBox();
			this.label11 = new System.Windows.Forms.Label();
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
			this.左右L = new System.Windows.Forms.Label();
			this.表示順UD = new System.Windows.Forms.NumericUpDown();
			this.パターンのみCB = new System.Windows.Forms.CheckBox();
			this.複写B = new System.Windows.Forms.Button();
			this.ソートCB = new System.Windows.Forms.CheckBox();
			this.透過率UD = new System.Windows.Forms.NumericUpDown();
			this.線幅UD = new System.Windows.Forms.NumericUpDown();
			this.EXCEL連携CB = new System.Windows.Forms.CheckBox();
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
			this.toolTip1.SetToolTip(this.label1, "・入力データのIDを設定/選択します。\r\n・IDは半角2桁です。");
			//
			// ID
			//
			this.ID.FormattingEnabled = true;
			this.ID.Location = new System.Drawing.Point(27, 5);
			this.ID.MaxDropDownItems = 30;
			this.ID.Name = "ID";
			this.ID.Size = new System.Drawing.Size(39, 20);
			this.ID.TabIndex = 1;
			this.toolTip1.SetToolTip(this.ID, "・入力データのIDを設定/選択します。\r\n・IDは半角2桁です。\r\n・マウスを当てますと、IDと件数がプルダウン表示されます。");
			this.ID.TextChanged += new System.EventHandler(this.ID_TextChanged);
			this.ID.MouseEnter += new System.EventHandler(this.ID_MouseEnter);
			this.ID.MouseLeave += new System.EventHandler(this.ID_MouseLeave);
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "(半角2桁)";
			//
			// 表示
			//
			this.表示.AutoSize = true;
			this.表示.Location = new System.Drawing.Point(4, 65);
			this.表示.Name = "表示";
			this.表示.Size = new System.Drawing.Size(54, 16);
			this.表示.TabIndex = 3;
			this.表示.Text = "：表示";
			this.toolTip1.SetToolTip(this.表示, "・チェックされた時選択されたIDのデータを表示します。");
			this.表示.UseVisualStyleBackColor = true;
			this.表示.CheckedChanged += new System.EventHandler(this.表示_CheckedChanged);
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(1, 107);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "透過率：";
			this.toolTip1.SetToolTip(this.label3, "・線またはフォントの透過率を設定します。\r\n・0(表示無し)～255(無透過)を設定します。");
			//
			// フォント
			//
			this.フォント.AutoSize = true;
			this.フォント.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.フォント.Location = new System.Drawing.Point(239, 89);
			this.フォント.Name = "フォント";
			this.フォント.Size = new System.Drawing.Size(62, 12);
			this.フォント.TabIndex = 7;
			this.フォント.Text = "フォント指定";
			this.toolTip1.SetToolTip(this.フォント, "・当該IDのフォントと色を設定します。\r\n・ラベルを左クリックでフォント、右クリックで色を設定します。");
			this.フォント.MouseClick += new System.Windows.Forms.MouseEventHandler(this.フォント_MouseClick);
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 139);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(73, 12);
			this.label4.TabIndex = 8;
			this.label4.Text = "表示スケール：";
			this.toolTip1.SetToolTip(this.label4, "・指定縮尺の時に表示します。\r\n・0(ゼロ)は対象外(指定無)です。");
			//
			// 表示開始
			//
			this.表示開始.Location = new System.Drawing.Point(78, 137);
			this.表示開始.Name = "表示開始";
			this.表示開始.Size = new System.Drawing.Size(100, 19);
			this.表示開始.TabIndex = 9;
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
			this.label5.TabIndex = 10;
			this.label5.Text = "から";
			//
			// 表示終了
			//
			this.表示終了.Location = new System.Drawing.Point(78, 159);
			this.表示終了.Name = "表示終了";
			this.表示終了.Size = new System.Drawing.Size(100, 19);
			this.表示終了.TabIndex = 11;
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
			this.label6.TabIndex = 12;
			this.label6.Text = "迄";
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.label7.Location = new System.Drawing.Point(210, 155);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 12);
			this.label7.TabIndex = 13;
			this.label7.Text = "(0は対象外)";
			//
			// button1
			//
			this.button1.Location = new System.Drawing.Point(59, 183);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 14;
			this.button1.Text = "button1";
			this.toolTip1.SetToolTip(this.button1, "・入力値を追加または変更します。");
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// button2
			//
			this.button2.Location = new System.Drawing.Point(156, 183);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 15;
			this.button2.Text = "button2";
			this.toolTip1.SetToolTip(this.button2, "・当該IDを削除します。\r\n・使用中のIDは削除出来ません。");
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			//
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(5, 46);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(75, 12);
			this.label8.TabIndex = 3;
			this.label8.Text = "入力データ名：";
			this.toolTip1.SetToolTip(this.label8, "・IDを識別する名称(必須)です。");
			//
			// 入力データ名
			//
			this.入力データ名.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.入力データ名.Location = new System.Drawing.Point(80, 43);
			this.入力データ名.MaxLength = 50;
			this.入力データ名.Name = "入力データ名";
			this.入力データ名.Size = new System.Drawing.Size(221, 19);
			this.入力データ名.TabIndex = 2;
			this.toolTip1.SetToolTip(this.入力データ名, "・IDを識別する名称(必須)です。");
			this.入力データ名.TextChanged += new System.EventHandler(this.入力データ名_TextChanged);
			//
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(94, 108);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 12);
			this.label9.TabIndex = 16;
			this.label9.Text = "線幅：";
			this.toolTip1.SetToolTip(this.label9, "・線の幅(ドット数)を設定します。");
			//
			// label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(145, 67);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(35, 12);
			this.label10.TabIndex = 17;
			this.label10.Text = "線種：";
			this.toolTip1.SetToolTip(this.label10, "・線の種別を設定します");
			//
			// 線種LB
			//
			this.線種LB.FormattingEnabled = true;
			this.線種LB.ItemHeight = 12;
			this.線種LB.Items.AddRange(new object[] {
			"実線",
			"点線",
			"破線",
			"一点鎖線",
			"二点鎖線"});
			this.線種LB.Location = new System.Drawing.Point(178, 66);
			this.線種LB.Margin = new System.Windows.Forms.Padding(2);
			this.線種LB.Name = "線種LB";
			this.線種LB.Size = new System.Drawing.Size(58, 64);
			this.線種LB.TabIndex = 18;
			this.toolTip1.SetToolTip(this.線種LB, "・線の種別を設定します");
			this.線種LB.SelectedIndexChanged += new System.EventHandler(this.線種LB_SelectedIndexChanged);
			//
			// label11
			//
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(2, 87);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(47, 12);
			this.label11.TabIndex = 19;
			this.label11.Text = "表示順：";
			this.toolTip1.SetToolTip(this.label11, "・表示の順番(0:最初～)を設定します。");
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
			this.groupBox1.Location = new System.Drawing.Point(2, 209);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(305, 137);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "フォント/アイコンサイズ詳細設定";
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
			this.比例無しRB.CheckedChanged += new System.EventHandler(this.比例無しRB_CheckedChanged);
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
			this.縮尺連動RB.CheckedChanged += new System.EventHandler(this.縮尺連動RB_CheckedChanged);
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
			this.単純比例RB.CheckedChanged += new System.EventHandler(this.単純比例RB_CheckedChanged);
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
			// 左右L
			//
			this.左右L.AutoSize = true;
			this.左右L.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.左右L.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.左右L.Location = new System.Drawing.Point(238, 66);
			this.左右L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.左右L.Name = "左右L";
			this.左右L.Size = new System.Drawing.Size(71, 22);
			this.左右L.TabIndex = 54;
			this.左右L.Text = "左:フォント\r\n右:色\r\n";
			this.toolTip1.SetToolTip(this.左右L, "・当該IDのフォントと色を設定します。\r\n・ラベルを左クリックでフォント、右クリックで色を設定します。");
			this.左右L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.左右L_MouseClick);
			//
			// 表示順UD
			//
			this.表示順UD.Location = new System.Drawing.Point(46, 84);
			this.表示順UD.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.表示順UD.Name = "表示順UD";
			this.表示順UD.Size = new System.Drawing.Size(46, 19);
			this.表示順UD.TabIndex = 55;
			this.表示順UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.表示順UD, "・表示の順番(0:最初～)を設定します。");
			this.表示順UD.ValueChanged += new System.EventHandler(this.表示順UD_ValueChanged);
			//
			// パターンのみCB
			//
			this.パターンのみCB.AutoSize = true;
			this.パターンのみCB.Checked = true;
			this.パターンのみCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.パターンのみCB.Location = new System.Drawing.Point(77, 7);
			this.パターンのみCB.Name = "パターンのみCB";
			this.パターンのみCB.Size = new System.Drawing.Size(88, 16);
			this.パターンのみCB.TabIndex = 56;
			this.パターンのみCB.Text = "：パターンのみ";
			this.toolTip1.SetToolTip(this.パターンのみCB, "・クリックしますと、処理パータンの構成IDのみを対象とします。");
			this.パターンのみCB.UseVisualStyleBackColor = true;
			this.パターンのみCB.CheckedChanged += new System.EventHandler(this.パターンのみCB_CheckedChanged);
			//
			// 複写B
			//
			this.複写B.Location = new System.Drawing.Point(225, 8);
			this.複写B.Name = "複写B";
			this.複写B.Size = new System.Drawing.Size(78, 27);
			this.複写B.TabIndex = 59;
			this.複写B.Text = "ID複写";
			this.toolTip1.SetToolTip(this.複写B, "・別画面で選択した複写元の諸情報を処理IDに複写します。");
			this.複写B.UseVisualStyleBackColor = true;
			this.複写B.Click += new System.EventHandler(this.複写B_Click);
			//
			// ソートCB
			//
			this.ソートCB.AutoSize = true;
			this.ソートCB.Location = new System.Drawing.Point(77, 24);
			this.ソートCB.Name = "ソートCB";
			this.ソートCB.Size = new System.Drawing.Size(57, 16);
			this.ソートCB.TabIndex = 60;
			this.ソートCB.Text = "：ソート";
			this.toolTip1.SetToolTip(this.ソートCB, "・クリックしますと、ID順にソートされます。");
			this.ソートCB.UseVisualStyleBackColor = true;
			this.ソートCB.CheckedChanged += new System.EventHandler(this.ソートCB_CheckedChanged);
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
			this.透過率UD.TabIndex = 61;
			this.透過率UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.透過率UD, "・線またはフォントの透過率を設定します。\r\n・0(表示無し)～255(無透過)を設定します。");
			this.透過率UD.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.透過率UD.ValueChanged += new System.EventHandler(this.透過率UD_ValueChanged);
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
			this.線幅UD.TabIndex = 62;
			this.線幅UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.線幅UD, "・線の幅(ドット数)を設定します。");
			this.線幅UD.Value = new decimal(new int[] {
			3,
			0,
			0,
			0});
			this.線幅UD.ValueChanged += new System.EventHandler(this.線幅UD_ValueChanged);
			//
			// EXCEL連携CB
			//
			this.EXCEL連携CB.AutoSize = true;
			this.EXCEL連携CB.Location = new System.Drawing.Point(55, 65);
			this.EXCEL連携CB.Name = "EXCEL連携CB";
			this.EXCEL連携CB.Size = new System.Drawing.Size(89, 16);
			this.EXCEL連携CB.TabIndex = 63;
			this.EXCEL連携CB.Text = "：EXCEL連携";
			this.toolTip1.SetToolTip(this.EXCEL連携CB, "・チェックしますと、表示されていなくてもEXCEL連携します。");
			this.EXCEL連携CB.UseVisualStyleBackColor = true;
			this.EXCEL連携CB.CheckedChanged += new System.EventHandler(this.EXCEL連携CB_CheckedChanged);
			//
			// 入力データ表示条件設定
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(309, 346);
			this.Controls.Add(this.EXCEL連携CB);
			this.Controls.Add(this.線幅UD);
			this.Controls.Add(this.透過率UD);
			this.Controls.Add(this.ソートCB);
			this.Controls.Add(this.複写B);
			this.Controls.Add(this.パターンのみCB);
			this.Controls.Add(this.表示順UD);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.線種LB);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.入力データ名);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.表示終了);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.表示開始);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.フォント);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.表示);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ID);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.左右L);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "入力データ表示条件設定";
			this.Text = "入力データ表示条件設定";
			this.toolTip1.SetToolTip(this, "・入力データID毎の、表示条件を設定します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.入力データ表示条件設定_FormClosed);
			this.Load += new System.EventHandler(this.入力データ表示条件設定_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.入力データ表示条件設定_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.入力データ表示条件設定_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.入力データ表示条件設定_KeyUp);
			this.MouseEnter += new System.EventHandler(this.入力データ表示条件設定_MouseEnter);
			this.Resize += new System.EventHandler(this.入力データ表示条件設定_Resize);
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
