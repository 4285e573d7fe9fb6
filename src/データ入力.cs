/*
 * Edits one pending map entry held in s_inp and registers it as a new input record. An entry has a
 * base latitude/longitude, an ID chosen from a filtered list, up to four dates, numbered text
 * lines, an icon, a link file, or a line/face of points. Handlers mostly change the shared fields
 * (s_inp, s_text, s_no, s_line, s_face, s_image and the rest) and call Invalidate. The Paint
 * handler then copies that state back into the controls and redraws the main form, so values
 * written by child dialogs or the main form appear on the next repaint. Child dialogs receive this
 * instance through s_データ入力 and run modally with TopMost switched off. 登録_Click validates
 * everything, builds a fresh INP_DATA, writes it and then clears most of the pending input.
 */
using System; using System.Drawing; using System.Collections; using System.Text; using System.Windows.Forms; namespace sydaVia
{
	public partial class データ入力
		: Form
	{
		// 入力ソウル
		public Program.INP_DATA s_inp = new Program.INP_DATA();
		// テキストソウル
		public Program.TEXT s_text = new Program.TEXT();
		// 呼出元
		public static データ入力 s_Form_データ入力;
		/// <summary>
		/// Smallest width the form may take; captured in Load from the designer size and enforced
		/// by the Resize handler.
		/// </summary>
		public int sc_Width_Min;
		public int sc_Height_Min;
		/// <summary>
		/// Exchange slot for the date dialogs: seeded with the field's text before a dialog opens
		/// and copied back into the field after it closes.
		/// </summary>
		public string s_datetime;
		/// <summary>
		/// Latitude text that Paint writes back into the latitude box; the TextChanged handler
		/// keeps it in step, so a value assigned here from outside appears on the next repaint.
		/// </summary>
		public string s_基点緯度 = "";
		/// <summary>
		/// Reference latitude text: while the box still matches it exactly, 登録_Click skips the area
		/// range check; it is emptied after a successful registration.
		/// </summary>
		public string s_基点緯度_in = "";
		public string s_基点経度 = "";
		public string s_基点経度_in = "";
		/// <summary>
		/// 1-based position in s_inp.al_name of the text shown in the text group; 0 means none, and
		/// Count+1 is the slot for a new text being typed.
		/// </summary>
		public int s_no = 0;
		/// <summary>
		/// True while line/face point entry has been switched on with the start button; 線分入力_Click
		/// toggles it.
		/// </summary>
		public bool s_line = false;
		/// <summary>
		/// Set when point input has been closed off; registration refuses points without it, and
		/// both undo and clear reset it.
		/// </summary>
		public bool s_line_end = false;
		/// <summary>
		/// True when the face radio is chosen; decides between A2 and A3/A4 at registration and how
		/// undo treats the last point.
		/// </summary>
		public bool s_face = false;
		public bool s_face_fill = false;
		/// <summary>
		/// Link mode flag. Handlers that find it true while s_file is still null drop back to
		/// normal mode; with s_file set they refuse to edit.
		/// </summary>
		public bool s_image = false;
		/// <summary>
		/// Chosen link file path; in link mode registration stores it as the only text entry and as
		/// the record's file_name.
		/// </summary>
		public string s_file;
		/// <summary>
		/// Open emoji picker, or null; icon, link, text-number, delete and line actions refuse to
		/// run while it is non-null.
		/// </summary>
		public 絵文字選択 s_絵文字選択 = null;
		/// <summary>
		/// Spinner text as it was at the last paint, so the ValueChanged handler can tell a user
		/// edit from the value Paint just assigned.
		/// </summary>
		public string s_old_フォントサイズUD = "";
		public Point[] s_apt = null;
		/// <summary>
		/// When set, the ID list holds only this menu's ID, that ID is selected automatically and
		/// the show-all toggle is hidden.
		/// </summary>
		public Program.メニュー明細 s_menu = null;
		[System.Diagnostics.DebuggerNonUserCode()]
		public データ入力()
		{
			InitializeComponent();
		}

		private void データ入力_Load(object sender, EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			// 呼出元
			s_Form_データ入力 = this;
			// Owned by the main form so it stays with that window; TopMost keeps it above other
			// windows except while child dialogs are open.
			Owner = sydaVia.Form_sydaVia;
			// 画面は最前面固定
			TopMost = true;
			// 画面の位置
			Location = new Point((int)(g_L.rc.Left + SystemInformation.FrameBorderSize.Width + g_L.s_size_業務TS.Width), (int)(g_L.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + g_L.s_size_メニューTS.Height));
			// The form sits at the main window's client area, shifted right by the 業務TS width and
			// down by caption plus メニューTS height; the size at this moment becomes the minimum used
			// by Resize.
			sc_Width_Min = Width;
			sc_Height_Min = Height;
			s_no = 0;
			// 全表示
			全表示CB.Checked = false;
			// 線面
			線指定.Checked = true;
			s_face = false;
			塗りつぶし.Checked = false;
			s_face_fill = false;
			// Point-entry controls stay disabled until the start button is pressed; 線分入力_Click
			// toggles them together with s_line.
			線面入力.Enabled = 座標戻し.Enabled = データクリア.Enabled = false;
			線分入力.Text = "線・面入力開始";
			set_listbox();
			// Without a configured emoji font the picker button is disabled.
			if (g_L.st_userfont == "")
			{
				絵文字選択B.Enabled = false;
			}
			// With a menu the list already holds at most one ID, so the show-all toggle has no use
			// and is hidden.
			if (s_menu != null)
			{
				全表示L.Visible = false;
				全表示CB.Visible = false;
			}
			// 時系列入力
			if (!g_L.b_時系列)
			{
				// Without time-series mode all four date fields and their labels are disabled.
				生成開始L.Enabled = 生成開始.Enabled = 生成確定L.Enabled = 生成確定.Enabled = 消滅開始L.Enabled = 消滅開始.Enabled = 消滅確定L.Enabled = 消滅確定.Enabled = false;
			}
		}

		private void データ入力_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The main form's reference is cleared first, then the emoji picker (which points back
			// here through s_データ入力) is closed and the main view redrawn.
			sydaVia.Form_sydaVia.s_form_データ入力 = null;
			if (s_絵文字選択 != null)
			{
				s_絵文字選択.Close();
			}
			sydaVia.Form_sydaVia.all_disp();
		}

		private void データ入力_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so keys pressed in any control reach this handler first and are
			// passed to the shared Program handlers.
			Program.KeyDown(e);
		}

		private void データ入力_KeyUp(object sender, KeyEventArgs e)
		{
			Program.KeyUp(e);
		}

		private void データ入力_MouseEnter(object sender, EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			// フォーカスを移動
			if (g_L.b_FOCUS移動)
			{
				// When configured, merely hovering over the form gives it keyboard focus.
				Focus();
			}
		}

		private void データ入力_Resize(object sender, EventArgs e)
		{
			// Clamps each dimension to the minimum recorded in Load; growing is unrestricted. E.g.
			// with a recorded minimum of 458, dragging the width to 300 snaps it back to 458.
			if (Width < sc_Width_Min)
			{
				Width = sc_Width_Min;
			}
			if (Height < sc_Height_Min)
			{
				Height = sc_Height_Min;
			}
		}

		// 画面表示時
		private void データ入力_Paint(object sender, PaintEventArgs e)
		{
			Program.COORDINATE a_position = new Program.COORDINATE();
			Program.L g_L = Program.L.GetInstance();
			// 画面表示データ設定
			// **********
			// テキスト入力は、変更後になります
			// **********
			if (g_L.b_テキスト入力フォント変更)
			{
				// The font-size spinner is visible only while text-font changing is on, and its
				// value mirrors the shared s_TEXT_POINT.
				if (!フォントサイズUD.Visible)
				{
					フォントサイズUD.Visible = true;
				}
				フォントサイズUD.Value = g_L.s_TEXT_POINT;
				if (ID.SelectedIndex != -1)
				{
					// The first two characters of a list entry are the ID; that ID's INP_MANAGE
					// supplies font name, style and colour for the text box.
					s_inp.data_class = ((string)ID.SelectedItem).Substring(0, 2);
					var wk_INP_MANAGE = (Program.INP_MANAGE)g_L.al_ID[Program.SET_INP_MANAGE_POS(s_inp.data_class)];
					テキストTB.Font = new Font(wk_INP_MANAGE.FONT_NAME, g_L.s_TEXT_POINT, wk_INP_MANAGE.FONT_STYLE);
					テキストTB.ForeColor = wk_INP_MANAGE.brush.Color;
				}
			}
			else
			{
				if (フォントサイズUD.Visible)
				{
					フォントサイズUD.Visible = false;
				}
				if (ID.SelectedIndex != -1)
				{
					s_inp.data_class = ((string)ID.SelectedItem).Substring(0, 2);
					var wk_INP_MANAGE = (Program.INP_MANAGE)g_L.al_ID[Program.SET_INP_MANAGE_POS(s_inp.data_class)];
					// Without font changing the box uses a fixed 9-point size in the ID's font and
					// style.
					テキストTB.Font = new Font(wk_INP_MANAGE.FONT_NAME, 9f, wk_INP_MANAGE.FONT_STYLE);
					テキストTB.ForeColor = wk_INP_MANAGE.brush.Color;
				}
			}
			// 基点座標
			基点緯度.Text = s_基点緯度;
			基点経度.Text = s_基点経度;
			// 件数
			件数.Text = "(件数:" + s_inp.al_name.Count.ToString() + ")";
			// テキスト出力
			if (s_no != 0)
			{
				// NO
				if (s_no > s_inp.al_name.Count)
				{
					// s_no beyond the list is the new-text slot set by 次テキスト_Click; NO 0 leaves
					// the NO box blank, so 確定 will append.
					s_text.NO = 0;
				}
				else
				{
					// s_no is 1-based, so entry s_no-1 is loaded into s_text.
					Program.TEXT a_name = (Program.TEXT)s_inp.al_name[s_no - 1];
					s_text.NO = a_name.NO;
					// VALUE
					s_text.VALUE = a_name.VALUE;
				}
			}
			if (s_text.NO == 0)
			{
				// Assigning TEXTNO and テキストTB raises their TextChanged handlers, which write the
				// values back into s_text.
				TEXTNO.Text = "";
			}
			else
			{
				TEXTNO.Text = s_text.NO.ToString();
			}
			テキストTB.Text = s_text.VALUE;
			// アイコン
			// **********
			// アイコン設定済みの場合は、テキストの入力はできません
			// **********
			if ((s_inp.flag & 4) == 4)
			{
				// テキスト入力は不可になります
				if (s_inp.icon.image == null)
				{
					// Icon flag set but no image yet shows a question mark; once an image exists
					// its image_44 version replaces the caption.
					アイコンボタン.Text = "？";
					アイコンボタン.Image = null;
				}
				else
				{
					アイコンボタン.Text = "";
					アイコンボタン.Image = s_inp.icon.image_44;
				}
			}
			else
			{
				// テキスト入力は可能になります
				アイコンボタン.Text = "アイ" + "\n" + "コン";
				アイコンボタン.Image = null;
			}
			// リンクファイル
			// **********
			// リンクファイル選択後は、テキストと座標の入力はできません
			// **********
			if (s_image)
			{
				// テキスト入力と座標入力は不可になります
				s_inp.w_attr = "B1";
				// リンクファイル
				if (s_inp.file_name != "")
				{
					// In link mode the toggle's checked state and highlight colour show whether a
					// file name has been chosen; the colour is assigned only when it differs.
					リンクCB.Checked = true;
					if (リンクCB.ForeColor != SystemColors.Highlight)
					{
						リンクCB.ForeColor = SystemColors.Highlight;
					}
				}
				else
				{
					リンクCB.Checked = false;
					if (リンクCB.ForeColor != SystemColors.ControlText)
					{
						リンクCB.ForeColor = SystemColors.ControlText;
					}
				}
			}
			else
			{
				// テキスト入力と座標入力は可能になります
				リンクCB.Checked = false;
				if (リンクCB.ForeColor != SystemColors.ControlText)
				{
					リンクCB.ForeColor = SystemColors.ControlText;
				}
				// Outside link mode the pending w_attr is cleared.
				s_inp.w_attr = "";
			}
			// Records the spinner text as it is now, so the next ValueChanged can tell whether the
			// user typed something different.
			s_old_フォントサイズUD = フォントサイズUD.Text;
			// メイン画面表示
			sydaVia.Form_sydaVia.s_me = false;
			// The main form is redrawn with s_me cleared, and s_me is set back to true afterwards,
			// so every repaint of this form also refreshes the map.
			sydaVia.Form_sydaVia.all_disp();
			sydaVia.Form_sydaVia.s_me = true;
		}

		// ID選択
		public void set_listbox()
		{
			// IDリストボックスをセットします
			int f, i;
			string a_str, old;
			var wk_array = new ArrayList();
			Program.DISP_PATTERN wk_PATTERN;
			Program.INP_MANAGE wk_INP;
			Program.L g_L = Program.L.GetInstance();
			// The two-character ID of the current selection is remembered so it can be reselected
			// after the list is rebuilt.
			if (ID.SelectedIndex == -1)
			{
				old = null;
			}
			else
			{
				old = ((string)ID.SelectedItem).Substring(0, 2);
			}
			ID.Items.Clear();
			// 基本パターン名が未指定の場合は、すべて設定
			if (g_L.st_BASE_PATTERN == "" || 全表示CB.Checked)
			{
				// Show-all mode lists every ID that is not deleted, has i_C 0 and is not in the
				// 助け合いID list, labelled "ID name"; a menu narrows this to its own ID.
				foreach (Program.INP_MANAGE INP_MANAGE_loopVariable in g_L.al_ID)
				{
					Program.INP_MANAGE a_INP = INP_MANAGE_loopVariable;
					// 表示対象か
					if (a_INP.DELETE != 1 && a_INP.i_C == 0)
					{
						// 助け合いID
						f = 0;
						foreach (string wk_str in g_L.al_助け合いID)
						{
							if (wk_str == a_INP.ID)
							{
								f = 1;
								break;
							}
						}
						if (f != 1)
						{
							if (s_menu != null)
							{
								// メニューID
								if (a_INP.ID == s_menu.ID)
								{
									ID.Items.Add(a_INP.ID + " " + a_INP.MEISYO);
								}
							}
							else
							{
								ID.Items.Add(a_INP.ID + " " + a_INP.MEISYO);
							}
						}
					}
				}
			}
			else
			{
				// パターン名を指定
				f = 0;
				// Pattern mode searches for the first DISP_PATTERN whose NAME equals the base
				// pattern; if none matches, the list stays empty.
				while (f < g_L.al_PATTERN.Count)
				{
					wk_PATTERN = (Program.DISP_PATTERN)g_L.al_PATTERN[f];
					if (g_L.st_BASE_PATTERN == wk_PATTERN.NAME)
					{
						// The pattern string is split into IDs. Both removal passes walk
						// backwards, so RemoveAt does not shift entries that are still to be
						// visited.
						Program.Sep_String_to_Array(wk_PATTERN.PATTERN, wk_array);
						// 代理登録IDを除く
						i = wk_array.Count - 1;
						while (i >= 0)
						{
							// IDs unknown to al_ID (position -1) are kept by this pass.
							if (Program.SET_INP_MANAGE_POS((string)wk_array[i]) != -1)
							{
								wk_INP = (Program.INP_MANAGE)g_L.al_ID[Program.SET_INP_MANAGE_POS((string)wk_array[i])];
								if (wk_INP.i_C != 0)
								{
									wk_array.RemoveAt(i);
								}
							}
							i -= 1;
						}
						// 助け合いIDを除く
						i = wk_array.Count - 1;
						while (i >= 0)
						{
							// f is reused here as a found flag; the break after filling the list
							// ends the pattern loop before f is read as an index again.
							f = 0;
							foreach (string wk_str in g_L.al_助け合いID)
							{
								if (wk_str == (string)wk_array[i])
								{
									f = 1;
									break;
								}
							}
							if (f == 1)
							{
								wk_array.RemoveAt(i);
							}
							i -= 1;
						}
						// Unsorted: IDs appear in pattern order, then each bare ID is replaced in
						// place by "ID name" when al_ID knows it, while unknown IDs stay bare.
						// E.g. pattern IDs [05, 01] keep that order.
						if (!g_L.b_IDソート順)
						{
							// IDを表示
							foreach (string wk_str in wk_array)
							{
								if (s_menu != null)
								{
									// メニューID
									if (wk_str == s_menu.ID)
									{
										ID.Items.Add(wk_str);
									}
								}
								else
								{
									ID.Items.Add(wk_str);
								}
							}
							// 名称を付加
							for (i = 0; i <= ID.Items.Count - 1; i++)
							{
								a_str = ID.Items[i].ToString();
								foreach (Program.INP_MANAGE INP_MANAGE_loopVariable in g_L.al_ID)
								{
									Program.INP_MANAGE a_INP = INP_MANAGE_loopVariable;
									if (a_str == a_INP.ID)
									{
										a_str += " " + a_INP.MEISYO;
										ID.Items.RemoveAt(i);
										ID.Items.Insert(i, a_str);
									}
								}
							}
						}
						else
						{
							// Sorted: al_ID is walked in its own order and each ID present in the
							// pattern is added with its name. E.g. pattern IDs [05, 01] with al_ID
							// ordered 01, 05 show 01 first.
							foreach (Program.INP_MANAGE INP_MANAGE_loopVariable in g_L.al_ID)
							{
								Program.INP_MANAGE a_INP = INP_MANAGE_loopVariable;
								i = 0;
								foreach (string wk_str in wk_array)
								{
									if (a_INP.ID == wk_str)
									{
										i = 1;
										break;
									}
								}
								if (i == 1)
								{
									ID.Items.Add(a_INP.ID + " " + a_INP.MEISYO);
								}
							}
						}
						break;
					}
					f += 1;
				}
			}
			if (s_menu != null)
			{
				// With a menu the single entry is selected, which raises ID_SelectedIndexChanged
				// and sets the text font.
				if (ID.Items.Count > 0)
				{
					ID.SelectedIndex = 0;
				}
			}
			else
			{
				if (old != null)
				{
					// 再構築前のIDを選択
					for (f = 0; f <= ID.Items.Count - 1; f++)
					{
						// Matching is on the two-character prefix only; if the old ID is no longer
						// listed, nothing is selected.
						a_str = ID.Items[f].ToString().Substring(0, 2);
						if (old == a_str)
						{
							ID.SelectedIndex = f;
							break;
						}
					}
				}
			}
		}

		private void 基点緯度_TextChanged(object sender, EventArgs e)
		{
			string a_error_msg;
			var a_pos = new Program.COORDINATE();
			// Zeroed first, so empty or invalid text leaves 0 rather than the previous value in
			// s_inp.IDO.
			s_inp.IDO.BYO10000 = 0L;
			// Stored so Paint writes the same text back.
			s_基点緯度 = 基点緯度.Text;
			if (基点緯度.Text.Trim() == "")
			{
				return;
			}
			a_pos.MOJI = 基点緯度.Text;
			// INP_DEGREE_CHECK returns null on success and fills BYO10000; any message leaves the
			// zero in place.
			a_error_msg = a_pos.INP_DEGREE_CHECK(Program.緯度経度区分.緯度);
			if (a_error_msg == null)
			{
				s_inp.IDO.BYO10000 = a_pos.BYO10000;
			}
		}

		private void 基点経度_TextChanged(object sender, EventArgs e)
		{
			string a_error_msg;
			var a_pos = new Program.COORDINATE();
			// Same handling for longitude: reset to 0, keep the text for Paint, and store BYO10000
			// only when the check returns null.
			s_inp.KEIDO.BYO10000 = 0L;
			s_基点経度 = 基点経度.Text;
			if (基点経度.Text.Trim() == "")
			{
				return;
			}
			a_pos.MOJI = 基点経度.Text;
			a_error_msg = a_pos.INP_DEGREE_CHECK(Program.緯度経度区分.経度);
			if (a_error_msg == null)
			{
				s_inp.KEIDO.BYO10000 = a_pos.BYO10000;
			}
		}

		// ID選択
		private void ID_SelectedIndexChanged(object sender, EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			if (ID.SelectedIndex != -1)
			{
				// Records the chosen ID in s_inp.data_class and restyles the text box with that
				// ID's font; the point size follows s_TEXT_POINT when font changing is on,
				// otherwise it is 9.
				s_inp.data_class = ((string)ID.SelectedItem).Substring(0, 2);
				foreach (Program.INP_MANAGE INP_MANAGE_loopVariable in g_L.al_ID)
				{
					Program.INP_MANAGE wk_INP_MANAGE = INP_MANAGE_loopVariable;
					// テキスト入力フォント
					if (wk_INP_MANAGE.ID == s_inp.data_class)
					{
						if (g_L.b_テキスト入力フォント変更)
						{
							テキストTB.Font = new Font(wk_INP_MANAGE.FONT_NAME, g_L.s_TEXT_POINT, wk_INP_MANAGE.FONT_STYLE);
							テキストTB.ForeColor = wk_INP_MANAGE.brush.Color;
						}
						else
						{
							テキストTB.Font = new Font(wk_INP_MANAGE.FONT_NAME, 9f, wk_INP_MANAGE.FONT_STYLE);
							テキストTB.ForeColor = ForeColor;
						}
						break;
					}
				}
			}
		}

		private void 全表示_CheckedChanged(object sender, EventArgs e)
		{
			// Rebuilds the list under the new filter, keeping the previous ID selected if it is
			// still present, then repaints.
			set_listbox();
			Invalidate();
		}

		// アイコンボタン選択
		private void アイコンボタン_Click(object sender, EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			// リンクファイル設定済み？
			if (s_image)
			{
				MessageBox.Show("リンクデータとして処理されています。", "エラー");
				return;
			}
			if (s_絵文字選択 != null)
			{
				MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
				return;
			}
			// A typed text number means text entry is in progress, so an icon cannot be chosen.
			if (TEXTNO.Text != "")
			{
				MessageBox.Show("テキスト入力がされています。", "エラー");
				return;
			}
			// アイコン選択画面表示
			var wk_form = new アイコン選択();
			wk_form.s_link = 1;
			wk_form.s_データ入力 = this;
			// アイコン設定済フラグが立っていない場合はアイコンを未選択にする
			if ((s_inp.flag & 4) != 4)
			{
				// Without the icon flag the dialog opens with no icon preselected.
				wk_form.s_データ入力.s_inp.icon.no = 0;
			}
			// 表示位置
			if (アイコンボタン.PointToScreen(new Point(0, 0)).X + 700 > g_L.p_max_size.X)
			{
				// The dialog is anchored one pixel up and left of the button; if 700 pixels from
				// there would pass p_max_size.X, it opens 700 to the left. E.g. a button at X=1500
				// with a maximum of 1920 gives 2200 > 1920, so X=800.
				wk_form.s_location = new Point(アイコンボタン.PointToScreen(new Point(0, 0)).X - 700, アイコンボタン.PointToScreen(new Point(0, 0)).Y - 1);
			}
			else
			{
				wk_form.s_location = new Point(アイコンボタン.PointToScreen(new Point(0, 0)).X - 1, アイコンボタン.PointToScreen(new Point(0, 0)).Y - 1);
			}
			// 最前面非表示
			TopMost = false;
			// TopMost is dropped during the modal dialog so it is not hidden behind this form, and
			// restored after it closes.
			wk_form.ShowDialog();
			TopMost = true;
		}

		// 生成開始
		private void 生成開始_DoubleClick(object sender, EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			// s_datetime carries the field text into the dialog, which receives this form and the
			// item name; 和歴入力 is used when b_和歴入力 is set, otherwise 日時選択.
			s_datetime = 生成開始.Text;
			// 和暦フラグがTrue？
			if (g_L.b_和歴入力)
			{
				// 和歴入力画面表示
				var wk_form = new 和歴入力();
				wk_form.s_link = 1;
				wk_form.s_データ入力 = this;
				wk_form.s_item = "生成開始";
				// 表示位置
				wk_form.s_location = new Point(生成開始.PointToScreen(new Point(0, 0)).X - 1, 生成開始.PointToScreen(new Point(0, 0)).Y - 1);
				// 最前面非表示
				TopMost = false;
				wk_form.ShowDialog();
				TopMost = true;
			}
			else
			{
				// 日時選択画面表示
				var wk_form = new 日時選択();
				wk_form.s_link = 1;
				wk_form.s_データ入力 = this;
				wk_form.s_item = "生成開始";
				// 表示位置
				wk_form.s_location = new Point(生成開始.PointToScreen(new Point(0, 0)).X - 1, 生成開始.PointToScreen(new Point(0, 0)).Y - 1);
				// 最前面非表示
				TopMost = false;
				wk_form.ShowDialog();
				TopMost = true;
			}
			// Whatever s_datetime holds after the dialog closes replaces the field text.
			生成開始.Text = s_datetime;
		}

		// 生成確定
		private void 生成確定_DoubleClick(object sender, EventArgs e)
		{
			// 生成確定
			Program.L g_L = Program.L.GetInstance();
			// Same round trip through s_datetime as 生成開始, for the 生成確定 field.
			s_datetime = 生成確定.Text;
			if (g_L.b_和歴入力)
			{
				var wk_form = new 和歴入力();
				wk_form.s_link = 1;
				wk_form.s_データ入力 = this;
				wk_form.s_item = "生成確定";
				wk_form.s_location = new Point(生成確定.PointToScreen(new Point(0, 0)).X - 1, 生成確定.PointToScreen(new Point(0, 0)).Y - 1);
				TopMost = false;
				wk_form.ShowDialog();
				TopMost = true;
			}
			else
			{
				var wk_form = new 日時選択();
				wk_form.s_link = 1;
				wk_form.s_データ入力 = this;
				wk_form.s_item = "生成確定";
				wk_form.s_location = new Point(生成確定.PointToScreen(new Point(0, 0)).X - 1, 生成確定.PointToScreen(new Point(0, 0)).Y - 1);
				TopMost = false;
				wk_form.ShowDialog();
				TopMost = true;
			}
			生成確定.Text = s_datetime;
		}

		// 消滅開始
		private void 消滅開始_DoubleClick(object sender, EventArgs e)
		{
			// 消滅開始
			Program.L g_L = Program.L.GetInstance();
			// Same round trip through s_datetime as 生成開始, for the 消滅開始 field.
			s_datetime = 消滅開始.Text;
			if (g_L.b_和歴入力)
			{
				var wk_form = new 和歴入力();
				wk_form.s_link = 1;
				wk_form.s_データ入力 = this;
				wk_form.s_item = "消滅開始";
				wk_form.s_location = new Point(消滅開始.PointToScreen(new Point(0, 0)).X - 1, 消滅開始.PointToScreen(new Point(0, 0)).Y - 1);
				TopMost = false;
				wk_form.ShowDialog();
				TopMost = true;
			}
			else
			{
				var wk_form = new 日時選択();
				wk_form.s_link = 1;
				wk_form.s_データ入力 = this;
				wk_form.s_item = "消滅開始";
				wk_form.s_location = new Point(消滅開始.PointToScreen(new Point(0, 0)).X - 1, 消滅開始.PointToScreen(new Point(0, 0)).Y - 1);
				TopMost = false;
				wk_form.ShowDialog();
				TopMost = true;
			}
			消滅開始.Text = s_datetime;
		}

		// 消滅確定
		private void 消滅確定_DoubleClick(object sender, EventArgs e)
		{
			// 消滅確定
			Program.L g_L = Program.L.GetInstance();
			// Same round trip through s_datetime as 生成開始, for the 消滅確定 field.
			s_datetime = 消滅確定.Text;
			if (g_L.b_和歴入力)
			{
				var wk_form = new 和歴入力();
				wk_form.s_link = 1;
				wk_form.s_データ入力 = this;
				wk_form.s_item = "消滅確定";
				wk_form.s_location = new Point(消滅確定.PointToScreen(new Point(0, 0)).X - 1, 消滅確定.PointToScreen(new Point(0, 0)).Y - 1);
				TopMost = false;
				wk_form.ShowDialog();
				TopMost = true;
			}
			else
			{
				var wk_form = new 日時選択();
				wk_form.s_link = 1;
				wk_form.s_データ入力 = this;
				wk_form.s_item = "消滅確定";
				wk_form.s_location = new Point(消滅確定.PointToScreen(new Point(0, 0)).X - 1, 消滅確定.PointToScreen(new Point(0, 0)).Y - 1);
				TopMost = false;
				wk_form.ShowDialog();
				TopMost = true;
			}
			消滅確定.Text = s_datetime;
		}

		// NO入力
		private void TEXTNO_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// アイコン設定済みの場合はテキストの入力はできません
				if ((s_inp.flag & 4) == 4)
				{
					// With an icon set, the handler only shows the error; the typed characters
					// remain in the box.
					MessageBox.Show("アイコンが設定されています。", "エラー");
					return;
				}
				// リンクファイル設定済み？
				if (s_image)
				{
					if (s_file != null)
					{
						MessageBox.Show("リンクデータとして処理されています。", "エラー");
						return;
					}
					// Link mode without a chosen file is abandoned so that text entry can
					// continue.
					s_image = false;
				}
				if (s_絵文字選択 != null)
				{
					MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
					return;
				}
				if (TEXTNO.Text.Trim() == "")
				{
					// A blank NO is stored as 0, meaning append with automatic numbering.
					s_text.NO = 0;
					return;
				}
				// NO is parsed as a float, so a value such as 2.5 can place a text between 2 and
				// 3; non-numeric input ends in the catch.
				s_text.NO = Convert.ToSingle(TEXTNO.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show("「NO」が数値以外です。", "エラー");
			}
		}

		// テキスト入力
		private void テキスト_TextChanged(object sender, EventArgs e)
		{
			// リンクファイル設定済み？
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			string wk_str;
			string a_value = テキストTB.Text;
			// 禁止文字チェック
			wk_str = Program.Check_omit_CHAR_TEXT(ref a_value);
			if (wk_str != null)
			{
				MessageBox.Show("テキスト禁止文字です。(" + wk_str + ")", "エラー");
				// 置換済みにする
				テキストTB.Text = a_value;
				return;
			}
			s_text.VALUE = テキストTB.Text;
		}

		// 前テキスト
		private void 前テキスト_Click(object sender, EventArgs e)
		{
			// リンクファイル設定済み？
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			if (s_inp.al_name.Count == 0)
			{
				MessageBox.Show("テキストデータが設定されていません。", "エラー");
				return;
			}
			// テキストの先頭
			if (s_no <= 1)
			{
				MessageBox.Show("テキストの先頭です。", "エラー");
				return;
			}
			// Moves one entry back and lets Paint load it into s_text; position 1 is the first, so
			// s_no of 1 or less is rejected.
			s_no -= 1;
			// 再描画
			Invalidate();
		}

		// 次テキスト
		private void 次テキスト_Click(object sender, EventArgs e)
		{
			// リンクファイル設定済み？
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			// 次テキストがある場合は次のテキスト処理
			if (s_no < s_inp.al_name.Count)
			{
				// Inside the list this simply moves to the next entry.
				s_no += 1;
				// 再描画
				Invalidate();
				return;
			}
			// 次テキストがない場合は新規テキスト入力
			s_no = s_inp.al_name.Count + 1;
			// Past the end, s_no becomes Count+1 and the text is emptied, so Paint shows a blank
			// NO and 確定 appends. E.g. with 3 texts, pressing 次 at entry 3 gives s_no 4.
			s_text.VALUE = "";
			// 再描画
			Invalidate();
		}

		// テキストフォント
		private void フォントサイズUD_ValueChanged(object sender, EventArgs e)
		{
			int a_int;
			Program.L g_L = Program.L.GetInstance();
			// Validation runs only when the text differs from the value Paint recorded, so the
			// Value assignment made in Paint does not prompt.
			if (s_old_フォントサイズUD != フォントサイズUD.Text)
			{
				if (フォントサイズUD.Text.Trim() == "")
				{
					MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
					return;
				}
				try
				{
					a_int = Convert.ToInt32(フォントサイズUD.Text);
				}
				catch (Exception ex)
				{
					MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
					return;
				}
				// The 3 to 100 range matches the spinner's minimum of 3 and the NumericUpDown
				// default maximum of 100.
				if (a_int < 3 || a_int > 100)
				{
					MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
					return;
				}
			}
			// Saved globally; the repaint then applies the new size to the text box.
			g_L.s_TEXT_POINT = (int)フォントサイズUD.Value;
			// 再描画
			Invalidate();
		}

		// [絵文字] 選択
		private void 絵文字選択B_Click(object sender, EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			// アイコンボタン設定済み？
			if ((s_inp.flag & 4) == 4)
			{
				MessageBox.Show("アイコンが設定されています。", "エラー");
				return;
			}
			// IDを選択していない場合
			if (ID.SelectedIndex == -1)
			{
				MessageBox.Show("IDを選択して下さい。", "エラー");
				return;
			}
			// A font mismatch only warns; the picker still opens.
			if (テキストTB.Font.Name != g_L.st_userfont)
			{
				MessageBox.Show("処理IDは、絵文字フォントになっておりません。" + "\n" + "IDフォント=" + テキストTB.Font.Name + "\n" + "絵文字フォント=" + g_L.st_userfont, "警告");
			}
			// 絵文字選択画面が表示されていなければ開く
			if (s_絵文字選択 == null)
			{
				s_絵文字選択 = new 絵文字選択();
				// 表示位置
				Point wk_point = Location;
				// The picker goes against this form's right edge, or 396 pixels to the left of it
				// if it would pass p_max_size.X. E.g. X=1400 and width 458 with a maximum of 1920:
				// 1400+458+396=2254 > 1920, so X=1004.
				if (wk_point.X + Size.Width + 396 > g_L.p_max_size.X)
				{
					s_絵文字選択.s_location = new Point(Location.X - 396, Location.Y);
				}
				else
				{
					s_絵文字選択.s_location = new Point(Location.X + Size.Width, Location.Y);
				}
				s_絵文字選択.s_link = 1;
				s_絵文字選択.s_データ入力 = this;
				s_絵文字選択.s_ID = ((string)ID.SelectedItem).Substring(0, 2);
				// Shown modeless and kept in s_絵文字選択 with the selected two-character ID.
				s_絵文字選択.Show();
			}
			else
			{
				// A second press only brings the open picker forward.
				s_絵文字選択.Focus();
			}
			// メイン画面表示
			sydaVia.Form_sydaVia.all_disp();
			// 再描画
			Invalidate();
		}

		private void 詳細設定B_Click(object sender, EventArgs e)
		{
			// 詳細設定 ボタンを押した場合
			Program.L g_L = Program.L.GetInstance();
			// alpha -1 means no detail settings yet; the dialog is then seeded from the chosen
			// ID's ATTR entries 2–4 for colour and 6–7 for scale, plus its font name, size and
			// style.
			if (ID.SelectedIndex >= 0 && s_inp.det.alpha == -1)
			{
				s_inp.data_class = ((string)ID.SelectedItem).Substring(0, 2);
				foreach (Program.INP_MANAGE INP_MANAGE_loopVariable in g_L.al_ID)
				{
					Program.INP_MANAGE a_INP = INP_MANAGE_loopVariable;
					if (s_inp.data_class == a_INP.ID)
					{
						s_inp.det.red = (short)a_INP.ATTR[2];
						s_inp.det.green = (short)a_INP.ATTR[3];
						s_inp.det.blue = (short)a_INP.ATTR[4];
						s_inp.det.FONT_NAME = a_INP.FONT_NAME;
						s_inp.det.FONT_SIZE = (short)(a_INP.FONT_SIZE);
						s_inp.det.FONT_STYLE = a_INP.FONT_STYLE;
						s_inp.det.min_scale = a_INP.ATTR[6];
						s_inp.det.max_scale = a_INP.ATTR[7];
						break;
					}
				}
			}
			{
				// The dialog opens beside the button, or 300 pixels to its left near p_max_size.X;
				// afterwards map and form are redrawn with whatever it wrote into s_inp.det.
				var withBlock = new 詳細設定();
				withBlock.s_link = 1;
				withBlock.s_データ入力 = this;
				// 表示位置
				{
					Point wk_point = 詳細設定B.PointToScreen(new Point(0, 0));
					if (wk_point.X + 300 > g_L.p_max_size.X)
					{
						withBlock.s_location = new Point(詳細設定B.PointToScreen(new Point(0, 0)).X - 300, 詳細設定B.PointToScreen(new Point(0, 0)).Y - 1);
					}
					else
					{
						withBlock.s_location = new Point(詳細設定B.PointToScreen(new Point(0, 0)).X - 1, 詳細設定B.PointToScreen(new Point(0, 0)).Y - 1);
					}
					// 最前面非表示
					TopMost = false;
					withBlock.ShowDialog();
					TopMost = true;
					// メイン画面表示
					sydaVia.Form_sydaVia.all_disp();
					// 再描画
					Invalidate();
				}
			}
		}

		private void テキスト確定_Click(object sender, EventArgs e)
		{
			float wk_no;
			Program.TEXT wk_text;
			// リンクファイル設定済み？
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			// 絵文字選択画面を閉じる
			if (s_絵文字選択 != null)
			{
				// The picker is closed before the text is committed.
				s_絵文字選択.Close();
			}
			// すべて入力されていない場合
			if (TEXTNO.Text.Trim() == "" && テキストTB.Text.Trim() == "")
			{
				MessageBox.Show("テキスト情報を入力して下さい。", "エラー");
				return;
			}
			string wk_str;
			var a_value = テキストTB.Text;
			// 禁止文字チェック
			wk_str = Program.Check_omit_CHAR_TEXT(ref a_value);
			if (wk_str != null)
			{
				MessageBox.Show("テキスト禁止文字です。(" + wk_str + ")", "エラー");
				// 置換済みにする
				テキストTB.Text = a_value;
				return;
			}
			if (TEXTNO.Text.Trim() == "")
			{
				// NOが入っていない場合は最後に追加する
				wk_text = new Program.TEXT();
				wk_text.VALUE = テキストTB.Text;
				// A blank NO appends; reset_NO then renumbers 1..n and s_no points at the new last
				// entry.
				s_inp.al_name.Add(wk_text);
				// NO採番 登録後
				reset_NO();
				// テキスト表示処理のために NOを再設定
				s_no = s_inp.al_name.Count;
				// メイン画面表示
				sydaVia.Form_sydaVia.all_disp();
				// 再描画
				Invalidate();
				return;
			}
			// NOが入っている場合
			try
			{
				// Entries are kept in ascending NO, so the first entry with a larger NO is where a
				// fractional NO belongs.
				wk_no = Convert.ToSingle(TEXTNO.Text);
				int before;
				for (before = 0; before < s_inp.al_name.Count; before++)
				{
					var a_name = (Program.TEXT)s_inp.al_name[before];
					// NOより後ろの位置に挿入
					if (a_name.NO > wk_no)
					{
						wk_text = new Program.TEXT();
						wk_text.VALUE = テキストTB.Text;
						// E.g. NOs 1, 2, 3 and input 2.5: index 2 (NO 3) is larger, the text is
						// inserted there, renumbering gives 1..4 and s_no becomes 3.
						s_inp.al_name.Insert(before, wk_text);
						// NO採番 登録後
						reset_NO();
						// テキスト表示処理のために NOを再設定
						s_no = before + 1;
						// メイン画面表示
						sydaVia.Form_sydaVia.all_disp();
						// 再描画
						Invalidate();
						return;
					}
					// NOを選択
					if (a_name.NO == wk_no)
					{
						// NOのVALUEを変更
						a_name.VALUE = テキストTB.Text;
						// テキスト表示処理のために該当NOを再設定
						s_no = before + 1;
						// メイン画面表示
						sydaVia.Form_sydaVia.all_disp();
						// 再描画
						Invalidate();
						return;
					}
				}
				// 存在しないNOの場合は、最後に設定
				wk_text = new Program.TEXT();
				// No larger NO was found, so the text is appended; before equals the old count, so
				// s_no = before+1 selects it. E.g. 3 texts and NO 7 give a fourth entry numbered
				// 4.
				wk_text.VALUE = テキストTB.Text;
				s_inp.al_name.Add(wk_text);
				// NO採番 登録後
				reset_NO();
				// テキスト表示処理のために NOを再設定
				s_no = before + 1;
				// メイン画面表示
				sydaVia.Form_sydaVia.all_disp();
				// 再描画
				Invalidate();
			}
			catch (Exception ex)
			{
				MessageBox.Show("入力「NO」が数値以外です。", "エラー");
			}
		}

		/// <summary>
		/// Rewrites every NO to its 1-based position, turning fractional inserts into whole numbers
		/// and keeping the list ascending, which the insert and delete searches rely on.
		/// </summary>
		private void reset_NO()
		{
			int w_i;
			// テキスト読み出し順を採番 1.0,2.0,...,n.0 （NOは小数点有）
			for (w_i = 0; w_i <= s_inp.al_name.Count - 1; w_i++)
			{
				Program.TEXT wk_name = (Program.TEXT)s_inp.al_name[w_i];
				wk_name.NO = w_i + 1;
			}
		}

		private void テキスト削除_Click(object sender, EventArgs e)
		{
			// リンクファイル設定済み？
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			// 絵文字選択画面が表示されている
			if (s_絵文字選択 != null)
			{
				MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
				return;
			}
			// Deletion needs an explicit NO.
			if (TEXTNO.Text.Trim() == "")
			{
				MessageBox.Show("削除「NO」を指定して下さい。", "エラー");
				return;
			}
			try
			{
				int a_int;
				float wk_no = Convert.ToSingle(TEXTNO.Text);
				for (a_int = 0; a_int < s_inp.al_name.Count; a_int++)
				{
					var a_text = (Program.TEXT)s_inp.al_name[a_int];
					// Because NOs ascend, meeting a larger one before an equal one means the
					// requested NO does not exist.
					if (a_text.NO > wk_no)
					{
						MessageBox.Show("削除「NO」が存在しません。", "エラー");
						return;
					}
					if (a_text.NO == wk_no)
					{
						// The box must still show the stored text exactly (case-sensitive, current
						// culture), which guards against deleting an entry whose shown text was
						// edited; the repaint restores the stored text.
						if (string.Compare(a_text.VALUE, テキストTB.Text, false, System.Globalization.CultureInfo.CurrentCulture) != 0)
						{
							MessageBox.Show("削除テキストが変更されています。", "エラー");
							Invalidate();
							return;
						}
						// After removal reset_NO closes the gap; s_no is left unchanged.
						s_inp.al_name.RemoveAt(a_int);
						// NO採番 削除後
						reset_NO();
						// 再描画
						sydaVia.Form_sydaVia.all_disp();
						Invalidate();
						return;
					}
				}
				// 存在しないNO
				MessageBox.Show("削除「NO」が存在しません。", "エラー");
			}
			catch (Exception ex)
			{
				MessageBox.Show("削除「NO」が数値以外です。", "エラー");
			}
		}

		// 線・面
		private void 線分入力_Click(object sender, EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			// リンクファイル
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			if (s_絵文字選択 != null)
			{
				MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
				return;
			}
			// 線分入力していない場合
			if (!s_line)
			{
				// 線分入力を開始する
				線面入力.Enabled = 座標戻し.Enabled = データクリア.Enabled = true;
				// Starting enables the point controls and sets s_line, then hands focus to the
				// main form.
				線分入力.Text = "線・面入力中止";
				s_line = true;
				sydaVia.Form_sydaVia.Focus();
				return;
			}
			DialogResult result;
			// 線分の入力を中止する場合は、すでに入力されているすべての座標を削除する
			if (s_inp.al_pos.Count > 0)
			{
				// Stopping with points already placed asks first; Cancel keeps both the points and
				// point-entry mode.
				result = MessageBox.Show("線分入力データを破棄します。", g_L.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				if (result == DialogResult.Cancel)
				{
					return;
				}
				s_inp.al_pos.Clear();
				sydaVia.Form_sydaVia.all_disp();
			}
			// 線分の入力を開始しない
			線面入力.Enabled = 座標戻し.Enabled = データクリア.Enabled = false;
			// Stopping disables the point controls again and clears s_line.
			線分入力.Text = "線・面入力開始";
			s_line = false;
			sydaVia.Form_sydaVia.Focus();
		}

		private void リンクCB_Click(object sender, EventArgs e)
		{
			Program.L.GetInstance();
			// アイコンボタン設定済み？
			if ((s_inp.flag & 4) == 4)
			{
				MessageBox.Show("アイコンが設定されています。", "エラー");
				return;
			}
			if (s_絵文字選択 != null)
			{
				MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
				return;
			}
			if (!s_image)
			{
				// Entering link mode requires no texts and no points; once s_image is set,
				// pressing again reopens the dialog without these checks.
				if (s_inp.al_name.Count > 0)
				{
					MessageBox.Show("テキスト情報が入力されています。", "エラー");
					return;
				}
				if (s_inp.al_pos.Count > 0)
				{
					MessageBox.Show("線・面情報が入力されています。", "エラー");
					return;
				}
				s_image = true;
			}
			// 画像選択画面表示
			var wk_form = new リンクファイル選択();
			wk_form.s_proc = 1;
			wk_form.s_データ入力 = this;
			TopMost = false;
			wk_form.ShowDialog();
			TopMost = true;
			// Closing the dialog with an empty file name leaves link mode again, so s_image stays
			// true only when a file name is set.
			if (s_inp.file_name == "")
			{
				s_image = false;
			}
			// メイン画面表示
			sydaVia.Form_sydaVia.all_disp();
			// 再描画
			Invalidate();
		}

		private void 線指定_CheckedChanged(object sender, EventArgs e)
		{
			// リンクファイル設定済み？
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			// Only the line radio has a handler; choosing 面 unchecks it and raises this one, so
			// s_face tracks both radios.
			if (線指定.Checked)
			{
				s_face = false;
			}
			else
			{
				s_face = true;
			}
			sydaVia.Form_sydaVia.all_disp();
			// Focus returns to the main form after the redraw.
			sydaVia.Form_sydaVia.Focus();
		}

		// 塗りつぶし
		private void 塗りつぶし_CheckedChanged(object sender, EventArgs e)
		{
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			// s_face_fill decides between A3 and A4 at registration.
			if (塗りつぶし.Checked)
			{
				s_face_fill = true;
			}
			else
			{
				s_face_fill = false;
			}
			sydaVia.Form_sydaVia.all_disp();
			sydaVia.Form_sydaVia.Focus();
		}

		// 線・面のポイント戻し
		private void 座標戻し_Click(object sender, EventArgs e)
		{
			Program.ITI pos;
			Program.L g_L = Program.L.GetInstance();
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			if (s_inp.al_pos.Count == 0)
			{
				MessageBox.Show("座標データの入力が開始されていません。", "エラー");
				return;
			}
			// 面を戻した場合は、閉じた線分を戻す
			if (!s_line_end && s_face)
			{
				// For a face still being drawn, the last point is passed with g_L.ML2_point to
				// CALC_座標変換 before removal, because it must be read while still in the list.
				pos = (Program.ITI)s_inp.al_pos[s_inp.al_pos.Count - 1];
				Program.CALC_座標変換(ref g_L.ML2_point, pos);
			}
			// 戻す
			s_inp.al_pos.RemoveAt(s_inp.al_pos.Count - 1);
			// 開始座標を戻した場合は線終了を解除
			s_line_end = false;
			// s_line_end is always cleared, so any undo reopens the shape and registration again
			// needs the end point.
			sydaVia.Form_sydaVia.all_disp();
			sydaVia.Form_sydaVia.Focus();
		}
		// 設定情報のみクリアー
		private void データクリア_Click(object sender, EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			// With no points nothing happens; otherwise, after confirmation, all points go and the
			// end mark is cleared.
			if (s_inp.al_pos.Count > 0)
			{
				DialogResult result = MessageBox.Show("設定済み情報をクリアーします。", g_L.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				if (result == DialogResult.Cancel)
				{
					return;
				}
				s_line_end = false;
				s_inp.al_pos.Clear();
				sydaVia.Form_sydaVia.all_disp();
				sydaVia.Form_sydaVia.Focus();
			}
		}

		// 登録
		private void 登録_Click(object sender, EventArgs e)
		{
			int i;
			string wk_str;
			byte[] bb;
			// テキスト情報
			Program.TEXT a_name;
			// 座標変換
			var a_pos = new Program.COORDINATE();
			var a_inp = new Program.INP_DATA();
			Program.L g_L = Program.L.GetInstance();
			// データ登録が許可されているか確認する
			if (!g_L.b_myexpdb_write)
			{
				// Registration is refused outright when writing is not allowed.
				MessageBox.Show("データ登録は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			try
			{
				// **********
				// 緯度及び経度を変更していない場合は、基点値が入っているので、変更されていることを判定する
				// **********
				// **********
				// 緯度チェック
				// **********
				if (基点緯度.Text.Trim() == "")
				{
					MessageBox.Show("基点緯度を入力して下さい。", "エラー");
					return;
				}
				a_pos.MOJI = 基点緯度.Text;
				wk_str = a_pos.INP_DEGREE_CHECK(Program.緯度経度区分.緯度);
				if (wk_str != null)
				{
					MessageBox.Show("基点緯度エラー(" + wk_str + ")。", "エラー");
					return;
				}
				// 緯度経度範囲チェック
				// 基点緯度が変更されている？
				if (s_基点緯度_in != 基点緯度.Text)
				{
					// The range check runs only when the text differs from s_基点緯度_in; text
					// identical to that reference is accepted even outside HIDARISITA..MIGIUE.
					if (g_L.HIDARISITA_IDO.BYO10000 > a_pos.BYO10000 || g_L.MIGIUE_IDO.BYO10000 < a_pos.BYO10000)
					{
						MessageBox.Show("緯度が範囲外です。", "エラー");
						return;
					}
				}
				// Stored only after parsing and, when required, the range check have passed.
				s_inp.IDO.BYO10000 = a_pos.BYO10000;
				// **********
				// 経度チェック
				// **********
				if (基点経度.Text.Trim() == "")
				{
					MessageBox.Show("基点経度を入力して下さい。", "エラー");
					return;
				}
				a_pos.MOJI = 基点経度.Text;
				wk_str = a_pos.INP_DEGREE_CHECK(Program.緯度経度区分.経度);
				if (wk_str != null)
				{
					MessageBox.Show("基点経度エラー(" + wk_str + ")。", "エラー");
					return;
				}
				// 緯度経度範囲チェック
				// 基点経度が変更されている？
				if (s_基点経度_in != 基点経度.Text)
				{
					// Longitude follows the same rule, compared against s_基点経度_in and the
					// HIDARISITA/MIGIUE longitude bounds.
					if (g_L.HIDARISITA_KEIDO.BYO10000 > a_pos.BYO10000 || g_L.MIGIUE_KEIDO.BYO10000 < a_pos.BYO10000)
					{
						MessageBox.Show("経度が範囲外です。", "エラー");
						return;
					}
				}
				s_inp.KEIDO.BYO10000 = a_pos.BYO10000;
				// **********
				// 拠点番号をクリア
				// **********
				s_inp.kiten_oiban = 0;
				// **********
				// IDチェック
				// **********
				if (ID.SelectedIndex < 0)
				{
					MessageBox.Show("ID を選択して下さい。", "エラー");
					return;
				}
				s_inp.data_class = ((string)ID.SelectedItem).Substring(0, 2);
				// b_日付入力中 is false while the dates are parsed and is set back to true on every
				// exit from this point on.
				g_L.b_日付入力中 = false;
				// **********
				// 生成開始日
				// **********
				s_inp.T1.MOJI = 生成開始.Text;
				// INP_DATE_CHECK returns an error text or null; a non-empty field that still
				// yields BYO 0 is also refused.
				wk_str = s_inp.T1.INP_DATE_CHECK();
				if (wk_str != null)
				{
					MessageBox.Show("生成開始日エラー(" + wk_str + ")。", "エラー");
					g_L.b_日付入力中 = true;
					return;
				}
				if (生成開始.Text != "" && 生成開始.Text != null && s_inp.T1.BYO == 0L)
				{
					MessageBox.Show("正しい生成開始日を入力して下さい。", "エラー");
					g_L.b_日付入力中 = true;
					return;
				}
				// **********
				// 生成確定日
				// **********
				s_inp.T2.MOJI = 生成確定.Text;
				wk_str = s_inp.T2.INP_DATE_CHECK();
				if (wk_str != null)
				{
					MessageBox.Show("生成確定日エラー(" + wk_str + ")。", "エラー");
					g_L.b_日付入力中 = true;
					return;
				}
				if (生成確定.Text != "" && 生成確定.Text != null && s_inp.T2.BYO == 0L)
				{
					MessageBox.Show("正しい生成確定日を入力して下さい。", "エラー");
					g_L.b_日付入力中 = true;
					return;
				}
				// 生成確定日が生成開始日より前
				if (s_inp.T2.BYO != 0L && s_inp.T1.BYO != 0L && s_inp.T1.BYO > s_inp.T2.BYO)
				{
					// Zero dates are skipped in all order checks, so among the filled fields T1 ≤
					// T2 ≤ T3 ≤ T4 must hold.
					MessageBox.Show("生成確定日の方が前です。", "エラー");
					g_L.b_日付入力中 = true;
					return;
				}
				// **********
				// 消滅開始日
				// **********
				s_inp.T3.MOJI = 消滅開始.Text;
				wk_str = s_inp.T3.INP_DATE_CHECK();
				if (wk_str != null)
				{
					MessageBox.Show("消滅開始日エラー(" + wk_str + ")。", "エラー");
					g_L.b_日付入力中 = true;
					return;
				}
				if (消滅開始.Text != "" && 消滅開始.Text != null && s_inp.T3.BYO == 0L)
				{
					MessageBox.Show("正しい消滅開始日を入力して下さい。", "エラー");
					g_L.b_日付入力中 = true;
					return;
				}
				// 消滅開始日が生成日より前
				if (s_inp.T3.BYO != 0L)
				{
					// E.g. T1 set, T2 empty and T3 before T1: the first clause is true, so this is
					// rejected even though T2 is zero.
					if (s_inp.T1.BYO != 0L && s_inp.T1.BYO > s_inp.T3.BYO || s_inp.T2.BYO != 0L && s_inp.T2.BYO > s_inp.T3.BYO)
					{
						MessageBox.Show("消滅開始日の方が前です。", "エラー");
						g_L.b_日付入力中 = true;
						return;
					}
				}
				// **********
				// 消滅確定日
				// **********
				s_inp.T4.MOJI = 消滅確定.Text;
				wk_str = s_inp.T4.INP_DATE_CHECK();
				if (wk_str != null)
				{
					MessageBox.Show("消滅確定日エラー(" + wk_str + ")。", "エラー");
					g_L.b_日付入力中 = true;
					return;
				}
				if (消滅確定.Text != "" && 消滅確定.Text != null && s_inp.T4.BYO == 0L)
				{
					MessageBox.Show("正しい消滅確定日を入力して下さい。", "エラー");
					g_L.b_日付入力中 = true;
					return;
				}
				// 消滅確定日が他の日付より前
				if (s_inp.T4.BYO != 0L)
				{
					if (s_inp.T1.BYO != 0L && s_inp.T1.BYO > s_inp.T4.BYO || s_inp.T2.BYO != 0L && s_inp.T2.BYO > s_inp.T4.BYO || s_inp.T3.BYO != 0L && s_inp.T3.BYO > s_inp.T4.BYO)
					{
						MessageBox.Show("消滅確定日の方が前です。", "エラー");
						g_L.b_日付入力中 = true;
						return;
					}
				}
				g_L.b_日付入力中 = true;
				// リンクファイルが選択されている場合
				if (s_image)
				{
					// Link mode needs a chosen file and no texts or points; the file path then
					// becomes the only text entry.
					if (s_file == null)
					{
						MessageBox.Show("リンクファイルが選択されていません。", "エラー");
						return;
					}
					// すでにテキストが設定されている場合
					if (s_inp.al_name.Count > 0)
					{
						MessageBox.Show("テキスト情報が設定されています。", "エラー");
						return;
					}
					// すでに座標が設定されている場合
					if (s_inp.al_pos.Count > 0)
					{
						MessageBox.Show("座標情報が設定されています。", "エラー");
						return;
					}
					// リンクファイルを設定
					var wk_name = new Program.TEXT();
					wk_name.VALUE = s_file;
					s_inp.al_name.Add(wk_name);
				}
				// テキスト入力の場合
				if (s_inp.al_name.Count > 0)
				{
					// Empty strings encode to zero bytes. The scan stops at the first non-empty
					// text and clears the list only if every text is empty. E.g. ["", "a"] is kept
					// whole, while ["", ""] is cleared.
					for (i = 0; i <= s_inp.al_name.Count - 1; i++)
					{
						a_name = (Program.TEXT)s_inp.al_name[i];
						// テキスト情報の内容がある場合は確認を終える
						bb = Encoding.Unicode.GetBytes(a_name.VALUE);
						if (bb.Length > 0)
						{
							break;
						}
						// すべて空の場合はテキスト情報をクリアする
						if (i == s_inp.al_name.Count - 1)
						{
							s_inp.al_name.Clear();
							break;
						}
					}
				}
				// FLAGで使われる情報がない場合
				if (s_inp.al_name.Count == 0 && s_inp.al_pos.Count == 0 && (s_inp.flag | 251) == 251)
				{
					// Needs a text, a point or the icon flag: (flag | 251) == 251 only when flag
					// has no bit outside 251, that is neither 4 nor anything above 255. E.g. flag
					// 4 gives 255 and passes; flag 0 gives 251 and is refused.
					MessageBox.Show("表示データを設定して下さい。", "エラー");
					return;
				}
				// **********
				// 終了座標を押していない場合
				// *********
				if (s_inp.al_pos.Count > 0 && !s_line_end)
				{
					// Points without a closing end mark are refused; after that a line needs at
					// least 2 points and a face at least 3.
					MessageBox.Show("終了座標が入力されていません。", "エラー");
					return;
				}
				// *********
				// 線は2座標以上、面は3座標以上
				// *********
				if (s_inp.al_pos.Count > 0)
				{
					if (!s_face)
					{
						if (s_inp.al_pos.Count < 2)
						{
							MessageBox.Show("線分になりません。", "エラー");
							return;
						}
					}
					else if (s_inp.al_pos.Count < 3)
					{
						MessageBox.Show("面になりません。", "エラー");
						return;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception during validation only shows its message and stack trace; no
				// record has been written at this stage.
				MessageBox.Show("例外が発生しました。" + "\n" + "例外の発生源：" + ex.StackTrace + "\n" + "例外の内容：" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			try
			{
				// **********
				// 登録
				// **********
				var wk_inp = new Program.INP_DATA();

				// **********
				// 先頭データだけ
				// **********
				wk_inp.manage_pos = -1;
				// A fresh record is built rather than writing s_inp; manage_pos, pos and data_len
				// start at -1, 0 and 0, and data_len is filled from データ長() just before the write.
				wk_inp.pos = 0;
				wk_inp.data_len = 0L;
				// **********
				// オーナーコードを設定
				// **********
				wk_inp.オーナ = g_L.処理町内会.コード;
				// **********
				// ユーザIDは、オーナーで操作したことにする
				// **********
				g_L.処理町内会.Max_入力データ番号 += 1;
				// **********
				// データ番号を保持
				// **********
				wk_inp.データ番号 = g_L.処理町内会.Max_入力データ番号;
				// **********
				// 緯度経度
				// **********
				wk_inp.IDO.BYO10000 = wk_inp.hani.HIDARISITA_IDO = wk_inp.hani.MIGIUE_IDO = s_inp.IDO.BYO10000;
				// Both corners of hani start at the base point; each stored point is later passed
				// to hani.RECT.
				wk_inp.KEIDO.BYO10000 = wk_inp.hani.HIDARISITA_KEIDO = wk_inp.hani.MIGIUE_KEIDO = s_inp.KEIDO.BYO10000;
				// **********
				// 拠点
				// **********
				wk_inp.kiten_oiban = s_inp.kiten_oiban;
				// **********
				// FLAGは1データ毎の処理を追加して保有
				// **********
				wk_inp.flag = 1;
				// 開始時間は情報がない場合はゼロ
				wk_inp.T1.BYO = s_inp.T1.BYO;
				// Each date's BYO is copied, converted with TO_DATE_TIME and passed to DATE_HANI
				// with the shared g_L.MIN_BYO and MAX_BYO, zero dates included.
				wk_inp.T1.TO_DATE_TIME();
				// 年月日時分の最小、最大
				Program.DATE_HANI(wk_inp.T1.BYO, ref g_L.MIN_BYO, ref g_L.MAX_BYO);
				// 確定時間は情報がない場合はゼロ
				wk_inp.T2.BYO = s_inp.T2.BYO;
				wk_inp.T2.TO_DATE_TIME();
				Program.DATE_HANI(wk_inp.T2.BYO, ref g_L.MIN_BYO, ref g_L.MAX_BYO);
				// 消滅時間は情報がない場合はゼロ
				wk_inp.T3.BYO = s_inp.T3.BYO;
				wk_inp.T3.TO_DATE_TIME();
				Program.DATE_HANI(wk_inp.T3.BYO, ref g_L.MIN_BYO, ref g_L.MAX_BYO);
				// 消定時間は情報がない場合はゼロ
				wk_inp.T4.BYO = s_inp.T4.BYO;
				wk_inp.T4.TO_DATE_TIME();
				Program.DATE_HANI(wk_inp.T4.BYO, ref g_L.MIN_BYO, ref g_L.MAX_BYO);
				// **********
				// データ種別
				// **********
				wk_inp.data_class = s_inp.data_class;
				// **********
				// 登録日
				// **********
				wk_inp.create_date.MOJI = DateTime.Now.ToString("G");
				// The creation date comes from the current time in the general "G" format, parsed
				// back through the same date check.
				wk_inp.create_date.INP_DATE_CHECK();
				// **********
				// 更新日
				// **********
				wk_inp.update_date.BYO = 0L;
				// ************
				// 属性区分
				// ************
				wk_inp.attr_cnt = 0;
				// ************
				// テキスト情報
				// ************
				wk_inp.name_cnt = 0;
				// ************
				// 座標情報
				// ************
				wk_inp.pos_cnt = 0;
				// Kind code: B1 link file, A1 no points, A2 line, A3 unfilled face, A4 filled
				// face; it becomes the record's single attribute.
				if (s_image)
				{
					// リンクファイルを選択した場合
					wk_str = "B1";
					wk_inp.file_name = s_file;
				}
				else if (s_inp.al_pos.Count == 0)
				{
					// A1
					wk_str = "A1";
				}
				else if (!s_face)
				{
					// A2
					wk_str = "A2";
				}
				else if (!s_face_fill)
				{
					// A3
					wk_str = "A3";
				}
				else
				{
					// A4
					wk_str = "A4";
				}
				wk_inp.w_attr = wk_str;
				wk_inp.attr_cnt += 1;
				wk_inp.al_attr.Add(wk_str);
				// ************
				// テキスト情報
				// ************
				if (s_inp.al_name.Count > 0)
				{
					// Texts are renumbered 1..n in list order as they are copied into the record.
					for (i = 0; i <= s_inp.al_name.Count - 1; i++)
					{
						wk_inp.name_cnt += 1;
						Program.TEXT wk_name = new Program.TEXT();
						wk_name = (Program.TEXT)s_inp.al_name[i];
						wk_name.NO = wk_inp.name_cnt;
						wk_inp.al_name.Add(wk_name);
						bb = Encoding.Unicode.GetBytes(wk_name.VALUE);
					}
				}
				// 座標
				if (s_inp.al_pos.Count > 0)
				{
					// pos_cnt takes the point count, and each point is added to al_pos after
					// passing through hani.RECT.
					wk_inp.pos_cnt += (uint)s_inp.al_pos.Count;
					for (i = 0; i <= s_inp.al_pos.Count - 1; i++)
					{
						var pos = new Program.ITI();
						pos = (Program.ITI)s_inp.al_pos[i];
						wk_inp.hani.RECT(pos);
						wk_inp.al_pos.Add(pos);
					}
				}
				// アイコン情報
				if ((s_inp.flag & 4) == 4)
				{
					// Bit 4 and the icon fields are copied only when the pending entry carries the
					// icon flag.
					wk_inp.flag = (ushort)(wk_inp.flag | 4);
					wk_inp.icon.no = s_inp.icon.no;
					wk_inp.icon.FileName = s_inp.icon.FileName;
					wk_inp.icon.Full_Path = s_inp.icon.Full_Path;
					wk_inp.icon.NAME = s_inp.icon.NAME;
					wk_inp.icon.image = s_inp.icon.image;
					wk_inp.icon.image_44 = s_inp.icon.image_44;
					wk_inp.icon.disp_size = s_inp.icon.disp_size;
					wk_inp.icon.min_scale = s_inp.icon.min_scale;
					wk_inp.icon.max_scale = s_inp.icon.max_scale;
				}
				// 詳細データ情報
				// ************
				// サイズ情報 削除
				// ************
				wk_inp.サイズ.al.Clear();
				// Detail settings exist when alpha is not -1: bit 8 is set and the det fields
				// copied; sizes, if any, are copied with bit 16, otherwise bit 16 is cleared.
				if (s_inp.det.alpha != -1)
				{
					wk_inp.flag = (ushort)(wk_inp.flag | 8);
					wk_inp.det.alpha = s_inp.det.alpha;
					wk_inp.det.red = s_inp.det.red;
					wk_inp.det.green = s_inp.det.green;
					wk_inp.det.blue = s_inp.det.blue;
					wk_inp.det.FONT_NAME = s_inp.det.FONT_NAME;
					bb = Encoding.Unicode.GetBytes(wk_inp.det.FONT_NAME);
					wk_inp.det.FONT_STYLE = s_inp.det.FONT_STYLE;
					wk_str = Program.edit_font_style(wk_inp.det.FONT_STYLE);
					bb = Encoding.Unicode.GetBytes(wk_str);
					wk_inp.det.FONT_SIZE = s_inp.det.FONT_SIZE;
					wk_inp.det.DirectionVertical = s_inp.det.DirectionVertical;
					wk_inp.det.RotateTransform = s_inp.det.RotateTransform;
					wk_inp.det.Base_size = s_inp.det.Base_size;
					wk_inp.det.min_scale = s_inp.det.min_scale;
					wk_inp.det.max_scale = s_inp.det.max_scale;
					// サイズ情報
					if (s_inp.サイズ.al.Count > 0)
					{
						wk_inp.flag = (ushort)(wk_inp.flag | 16);
						wk_inp.サイズ.copy(s_inp.サイズ);
						foreach (Program.QUEUE QUEUE_loopVariable in s_inp.サイズ.al)
						{
							Program.QUEUE aa_サイズ = QUEUE_loopVariable;
							var wk_サイズ = new Program.QUEUE();
							wk_サイズ.copy(aa_サイズ);
							wk_inp.サイズ.al.Add(wk_サイズ);
						}
					}
					else
					{
						wk_inp.flag = (ushort)(wk_inp.flag & ~16);
					}
				}
				wk_inp.file_name = s_inp.file_name;
				// データ長を保持
				wk_inp.data_len = wk_inp.データ長();
				// ************
				// 登録
				// ************
				wk_str = Program.INP_DATA_WRITE(wk_inp);
				// INP_DATA_WRITE returns an empty string on success; any other text is shown and
				// the pending input is kept.
				if (wk_str != "")
				{
					MessageBox.Show("データ入力エラー発生:" + wk_str, "エラー");
					return;
				}
				// **********
				// リカバリーに登録データを記憶
				// **********
				var wk_array = new Program.QUEUE();
				// A kind-2 recovery entry holding a copy of the written record is queued through
				// Add_SAVE; then Set_町内会データ設定 runs and rect_画面 is replaced by a new RECT_L.
				var wk_リカバリー = new Program.リカバリー();
				wk_リカバリー.区分 = 2;
				wk_リカバリー.入力_新 = new Program.INP_DATA();
				wk_リカバリー.入力_新.copy(wk_inp);
				wk_array.al.Add(wk_リカバリー);
				// リカバリポイント
				Program.Add_SAVE(wk_array);
				// 町内会ファイル更新
				Program.Set_町内会データ設定();
				// 再構築
				g_L.rect_画面 = new Program.RECT_L();
				// 関連画面を閉じる
				if (s_inp.form_データ変更 != null)
				{
					// Forms opened from s_inp for the previous entry are closed.
					s_inp.form_データ変更.Close();
				}
				if (s_inp.form_画像表示 != null)
				{
					s_inp.form_画像表示.Close();
				}
				if (s_inp.form_支援者表示 != null)
				{
					s_inp.form_支援者表示.Close();
				}
				if (s_inp.form_対象者表示 != null)
				{
					s_inp.form_対象者表示.Close();
				}
				if (s_inp.form_助け合いマップ照会 != null)
				{
					s_inp.form_助け合いマップ照会.Close();
				}
				// **********
				// 入力値を初期化
				// **********
				s_基点緯度 = "";
				// Coordinates, texts, points, attributes, end mark and detail (alpha back to -1)
				// are reset for the next entry; the ID, dates, icon flag, link state and line mode
				// are left as they are.
				s_基点緯度_in = "";
				s_基点経度 = "";
				s_基点経度_in = "";
				s_no = 0;
				s_inp.al_attr.Clear();
				s_inp.al_name.Clear();
				s_inp.al_pos.Clear();
				s_line_end = false;
				s_inp.det.alpha = -1;
				// **********
				// 登録完了
				// **********
				sydaVia.Form_sydaVia.s_msg = "入力データを登録しました。";
				// **********
				// 表示順序をクリアー
				// **********
				g_L.al_表示順.Clear();
				// **********
				// 画面表示
				// **********
				sydaVia.Form_sydaVia.all_disp();
				// **********
				// 一覧表示中であれば、一覧表示データ件数と選択データ件数を表示
				// **********
				if (sydaVia.Form_sydaVia.s_form_データ件数 != null)
				{
					// The count form, when open, recalculates its numbers to include the new
					// record.
					sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
				}
				if (s_絵文字選択 != null)
				{
					// The emoji picker is closed once registration completes.
					s_絵文字選択.Close();
				}
			}
			catch (Exception ex)
			{
				// Exceptions during building or writing are reported in the same form as during
				// validation.
				MessageBox.Show("例外が発生しました。" + "\n" + "例外の発生源：" + ex.StackTrace + "\n" + "例外の内容：" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
