/*
 * Provides a form for entering one helper record for the association being processed. Load fills
 * s_inp, a scratch record with 20 text slots. The text handlers and the picker dialogs write into
 * that record, and Paint shows its position, emoji, icon and image. 追加B_Click checks the inputs
 * and builds a separate 20-slot record from the controls and s_inp. It writes that record, queues
 * a recovery entry, records the links to the chosen targets, and refreshes the association data. A
 * subclass built through the protected constructor can override 区分, 区分CB, 名称 and Set_対象対象者LB to
 * change the category source and the message wording.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace sydaVia {
	public partial class 支援者登録 : System.Windows.Forms.Form {
		/// <summary>
		/// Set in Load from the designer size, so Resize never lets the form shrink below its
		/// initial size.
		/// </summary>
		public int sc_Width_Min;
		public int sc_Height_Min;

		/// <summary>
		/// Load sets this to the instance currently loading.
		/// </summary>
		public static 支援者登録 s_Form_支援者登録;
		/// <summary>
		/// Load appends 20 TEXT slots to this record. The handlers here use slot 0 for name, 1 for
		/// address, 13 for image file and 14 for emoji. A zero IDO or KEIDO in BYO10000 counts as
		/// unset.
		/// </summary>
		public Program.INP_DATA s_inp = new Program.INP_DATA();
		/// <summary>
		/// Holds the date text sent to and read back from the date dialog in 生年月日TB_DoubleClick.
		/// </summary>
		public string s_datetime;
		public 絵文字選択 s_絵文字選択;
		public System.Drawing.Font s_絵文字_元フォント;
		/// <summary>
		/// Each entry copies two values from an association target. INT[0] indexes l.al_DATA to
		/// look up the name, and INT[1] is used for the duplicate check and stored in slot 7.
		/// </summary>
		public ArrayList s_al_対象対象者 = new ArrayList();
		public string s_氏名TB_save = "";
		/// <summary>
		/// Set to true while the file picker is open, then reset to false if no file name was
		/// chosen.
		/// </summary>
		public bool s_image;
		/// <summary>
		/// Written to slot 13 of the new record; null is stored as "".
		/// </summary>
		public string s_file;
		/// <summary>
		/// The chosen emoji text; "" means none.
		/// </summary>
		public string s_絵文字 = "";

		public 支援者登録()
		{
			//
			// Windows フォーム デザイナーでは、この呼び出しが必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// For まとめ役登録, which builds its own controls and shares this form's handlers.
		/// </summary>
		protected 支援者登録(bool b_まとめ役)
		{
		}

		private void 支援者登録_Load(object sender, System.EventArgs e)
		{
			int i;

			Program.L l = Program.L.GetInstance();
			s_Form_支援者登録 = this;

			// The form is owned by the main window and kept on top; the modal pickers below turn
			// TopMost off while they are open.
			Owner = sydaVia.Form_sydaVia;
			TopMost = true;
			sc_Width_Min = Width;
			sc_Height_Min = Height;
			// Places the client area right of the business toolstrip and below the caption and
			// menu toolstrip of the main window rectangle l.rc.
			Location = new Point(l.rc.Left + SystemInformation.FrameBorderSize.Width
				+ l.s_size_業務TS.Width,
				l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight
				+ l.s_size_メニューTS.Height);

			Program.Set_町内会データ設定();
			l.rect_画面 = new Program.RECT_L();
			s_inp.data_class = l.st_支援者ID;
			// Pre-creating all 20 slots lets the handlers index slots 0, 1, 13 and 14 directly.
			for (i = 0; i < 20; i++) {
				Program.TEXT t = new Program.TEXT();
				s_inp.al_name.Add(t);
			}

			Text = l.st_支援者名称 + "登録";
			町内会名L.Text = l.st_会 + "：" + l.処理町内会.町内会名;
			住所TB.Text = l.処理町内会.大字;
			対象者L.Text = l.st_対象者名称;
			対象対象者L.Text = "対象" + l.st_対象者名称;
			Set_対象者LB();
			Set_対象対象者LB();
			性別CB.SelectedIndex = 0;
			// Without a user font the emoji button is disabled; Paint and 絵文字B_Click check the
			// same condition.
			if (l.st_userfont == "") {
				絵文字B.Enabled = false;
			}
			// Keeps a copy of the button's designer font so Paint can restore it after showing an
			// emoji at 22pt.
			s_絵文字_元フォント = new System.Drawing.Font(絵文字B.Font.Name, 絵文字B.Font.Size, 絵文字B.Font.Style);

			foreach (Program.支援者区分 s in l.al_支援者区分) {
				支援者区分CB.Items.Add(s.支援者区分名);
			}
			// With no categories the combo stays at -1, and 追加B_Click then refuses to add.
			if (l.al_支援者区分.Count != 0) {
				支援者区分CB.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Item order matches l.処理町内会.al_対象者, which 対象者LB_SelectedIndexChanged relies on when it
		/// maps a selection back to an entry.
		/// </summary>
		public void Set_対象者LB()
		{
			Program.L l = Program.L.GetInstance();

			対象者LB.Items.Clear();
			foreach (Program.QUEUE q in l.処理町内会.al_対象者) {
				Program.INP_DATA inp = (Program.INP_DATA)l.al_DATA[q.INT[0]];
				Program.TEXT t = (Program.TEXT)inp.al_name[0];
				対象者LB.Items.Add(t.VALUE);
			}
		}

		/// <summary>
		/// Item order matches s_al_対象対象者, so 対象対象者LB_SelectedIndexChanged can remove by list index.
		/// </summary>
		public virtual void Set_対象対象者LB()
		{
			Program.L l = Program.L.GetInstance();

			対象対象者LB.Items.Clear();
			foreach (Program.QUEUE inp_wa in s_al_対象対象者) {
				Program.INP_DATA inp = (Program.INP_DATA)l.al_DATA[inp_wa.INT[0]];
				Program.TEXT t = (Program.TEXT)inp.al_name[0];
				対象対象者LB.Items.Add(t.VALUE);
			}
		}

		private void 支援者登録_FormClosed( object sender, System.Windows.Forms.FormClosedEventArgs e )
		{
			// Clears the main form's reference to this window before redrawing the main view.
			sydaVia.Form_sydaVia.s_form_支援者登録 = null;
			sydaVia.Form_sydaVia.all_disp();
		}

		protected void 支援者登録_Resize(object sender, System.EventArgs e)
		{
			if (Width < sc_Width_Min) {
				Width = sc_Width_Min;
			}
			if (Height < sc_Height_Min) {
				Height = sc_Height_Min;
			}
		}

		protected void 支援者登録_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyDown(e);
		}

		protected void 支援者登録_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}

		protected void 支援者登録_MouseEnter(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			if (l.b_FOCUS移動) {
				Focus();
			}
		}

		protected void 支援者登録_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			string st;
			System.Drawing.Bitmap bit;
			Program.L l = Program.L.GetInstance();

			// The position labels are only rewritten when a value is set, so an unset coordinate
			// keeps the designer text.
			if (s_inp.IDO.BYO10000 != 0) {
				緯度L.Text = "緯度：" + s_inp.IDO.MOJI;
			}
			if (s_inp.KEIDO.BYO10000 != 0) {
				経度L.Text = "経度：" + s_inp.KEIDO.MOJI;
			}

			// The label text is shown when there is no emoji or no font. The original font is
			// restored only when a user font exists, because only then could it have been changed.
			if (s_絵文字 == "" || l.st_userfont == "") {
				絵文字B.Text = "絵文字";
				if (l.st_userfont != "") {
					絵文字B.Font = new System.Drawing.Font(s_絵文字_元フォント.Name, s_絵文字_元フォント.Size, s_絵文字_元フォント.Style);
				}
			} else {
				絵文字B.Font = new System.Drawing.Font(l.st_userfont, 22F, s_絵文字_元フォント.Style);
				絵文字B.Text = s_絵文字;
			}

			// Bit 0x04 means an icon was chosen. "？" marks a chosen icon whose image is null.
			if ((s_inp.flag & 0x04) == 0x04) {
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

			if (s_inp.file_name != "") {
				画像B.Text = "";
				st = Path.GetExtension(s_inp.file_name);
				// Substring(1) drops the dot, so ".jpg" is checked as "jpg". An empty extension
				// short-circuits first, and that case, like any non-image type, gets a picture
				// from SET_Extension_to_Image instead of the thumbnail.
				if (st == "" || ! Program.IS_画像拡張子(st.Substring(1))) {
					bit = Program.SET_Extension_to_Image(s_inp.file_name);
					画像B.Image = bit;
				} else {
					画像B.Image = s_inp.image_44;
				}
			} else {
				画像B.Text = "画像";
				画像B.Image = null;
			}
		}

		protected void 住所TB_TextChanged(object sender, System.EventArgs e)
		{
			Program.TEXT t = (Program.TEXT)s_inp.al_name[1];
			t.VALUE = 住所TB.Text;
		}

		protected void 氏名TB_TextChanged(object sender, System.EventArgs e)
		{
			Program.TEXT t = (Program.TEXT)s_inp.al_name[0];
			t.VALUE = 氏名TB.Text;
			s_氏名TB_save = 氏名TB.Text;
			// Redraws the main view on every keystroke so the entered name is reflected there.
			sydaVia.Form_sydaVia.all_disp();
		}

		protected void 生年月日TB_DoubleClick(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			s_datetime = 生年月日TB.Text;
			// Picks the Japanese-era dialog or the date-time dialog. Both open at the box's screen
			// corner offset by -1, with link code 7. If the dialog leaves s_datetime as it was,
			// the box text is unchanged.
			if (l.b_和歴入力) {
				和歴入力 f = new 和歴入力();

				f.s_link = 7;
				f.s_支援者登録 = this;
				f.s_item = "生年月日";
				f.s_location = new Point(生年月日TB.PointToScreen(new Point(0, 0)).X - 1,
					生年月日TB.PointToScreen(new Point(0, 0)).Y - 1);
				TopMost = false;
				f.ShowDialog();
				TopMost = true;
			} else {
				日時選択 f = new 日時選択();

				f.s_link = 7;
				f.s_支援者登録 = this;
				f.s_item = "生年月日";
				f.s_location = new Point(生年月日TB.PointToScreen(new Point(0, 0)).X - 1,
					生年月日TB.PointToScreen(new Point(0, 0)).Y - 1);
				TopMost = false;
				f.ShowDialog();
				TopMost = true;
			}
			生年月日TB.Text = s_datetime;
		}

		protected void 絵文字B_Click(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			if (l.st_userfont == "") {
				MessageBox.Show("絵文字フォントが設定されていません。", "エラー");
				return;
			}

			// Seeds st_前回絵文字 from the first character of the current emoji, but only if it matches
			// a configured user character. The emptiness test guards Substring(0, 1).
			if (l.st_前回絵文字 == "" && s_絵文字 != "") {
				foreach (Program.EMOJI a in l.al_userchar) {
					if (a.emoji == s_絵文字.Substring(0, 1)) {
						l.st_前回絵文字 = a.emoji;
						break;
					}
				}
			}

			// The picker is modeless and reused while this reference is set. If opening it to the
			// right would pass p_max_size.X it opens to the left. Example: X=900, Width=394,
			// max=1600 gives 1690 > 1600, so it opens at X=504.
			if (s_絵文字選択 == null) {
				s_絵文字選択 = new 絵文字選択();
				if (Location.X + Size.Width + 396 > l.p_max_size.X) {
					s_絵文字選択.s_location = new Point(Location.X - 396, Location.Y);
				} else {
					s_絵文字選択.s_location = new Point(Location.X + Size.Width, Location.Y);
				}
				s_絵文字選択.s_link = 8;
				s_絵文字選択.s_支援者登録 = this;
				s_絵文字選択.Show();
			} else {
				s_絵文字選択.Focus();
			}

			// Show does not block, so slot 14 receives the value s_絵文字 holds at this moment.
			Program.TEXT t = (Program.TEXT)s_inp.al_name[14];
			t.VALUE = s_絵文字;
			sydaVia.Form_sydaVia.all_disp();
			Invalidate();
		}

		protected void アイコンB_Click(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			if (l.al_ICON.Count == 0) {
				MessageBox.Show("アイコンが設定されていません。", "エラー");
				return;
			}

			アイコン選択 f = new アイコン選択();
			f.s_link = 7;
			f.s_支援者登録 = this;
			// Same edge check as the emoji picker, using a 700-pixel dialog width measured from
			// the button's screen position.
			if (アイコンB.PointToScreen(new Point(0, 0)).X + 700 > l.p_max_size.X) {
				f.s_location = new Point(アイコンB.PointToScreen(new Point(0, 0)).X - 700,
					アイコンB.PointToScreen(new Point(0, 0)).Y - 1);
			} else {
				f.s_location = new Point(アイコンB.PointToScreen(new Point(0, 0)).X - 1,
					アイコンB.PointToScreen(new Point(0, 0)).Y - 1);
			}
			TopMost = false;
			f.ShowDialog();
			TopMost = true;
		}

		protected void 画像B_Click(object sender, System.EventArgs e)
		{
			s_image = true;
			リンクファイル選択 f = new リンクファイル選択();
			f.s_proc = 7;
			f.s_支援者登録 = this;
			TopMost = false;
			f.ShowDialog();
			TopMost = true;
			// The dialog's result is read from s_inp.file_name, which is copied into slot 13 after
			// it closes.
			if (s_inp.file_name == "") {
				s_image = false;
			}
			Program.TEXT t = (Program.TEXT)s_inp.al_name[13];
			t.VALUE = s_inp.file_name;
			sydaVia.Form_sydaVia.all_disp();
			this.Invalidate();
		}

		/// <summary>
		/// The category code kept in slot 5. This needs a helper category to be selected; when
		/// al_支援者区分 is empty, SelectedIndex stays -1.
		/// </summary>
		protected virtual int 区分()
		{
			Program.L l = Program.L.GetInstance();
			// The combo items were added in the same order as al_支援者区分, so the selected index
			// addresses the matching entry.
			Program.支援者区分 kubun = (Program.支援者区分)l.al_支援者区分[支援者区分CB.SelectedIndex];
			return kubun.区分;
		}

		/// <summary>The combo the category is chosen in.</summary>
		protected virtual ComboBox 区分CB()
		{
			return 支援者区分CB;
		}

		/// <summary>The name used in the messages.</summary>
		protected virtual string 名称()
		{
			return Program.L.GetInstance().st_支援者名称;
		}

		private void 対象者LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// Returns when nothing is selected. A target whose INT[1] is already in the chosen
			// list is not added again.
			if (対象者LB.SelectedIndex == -1) {
				return;
			}
			Program.QUEUE q = (Program.QUEUE)l.処理町内会.al_対象者[対象者LB.SelectedIndex];
			foreach (Program.QUEUE q2 in s_al_対象対象者) {
				if (q2.INT[1] == q.INT[1]) {
					return;
				}
			}
			Program.QUEUE q3 = new Program.QUEUE();
			q3.INT[0] = q.INT[0];
			q3.INT[1] = q.INT[1];
			s_al_対象対象者.Add(q3);
			Set_対象対象者LB();
			Invalidate();
		}

		private void 対象対象者LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (対象対象者LB.SelectedIndex == -1) {
				return;
			}
			// Clicking an entry removes it from the chosen targets by its list position.
			s_al_対象対象者.RemoveAt(対象対象者LB.SelectedIndex);
			Set_対象対象者LB();
			Invalidate();
		}

		protected void 追加B_Click(object sender, System.EventArgs e)
		{
			Program.対象支援関連 dk = new Program.対象支援関連();
			Program.L l = Program.L.GetInstance();

			// The checks run in this order, and each failure shows a message and returns without
			// changing data.
			if (!l.b_myexpdb_write) {
				MessageBox.Show("データ追加は出来ません。", "エラー", MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				return;
			}

			if (住所TB.Text.Trim() == "") {
				MessageBox.Show("「住所」が設定されていません。", "エラー");
				return;
			}
			if (氏名TB.Text.Trim() == "") {
				MessageBox.Show("「氏名」が設定されていません。", "エラー");
				return;
			}
			if (s_inp.IDO.BYO10000 == 0 || s_inp.KEIDO.BYO10000 == 0) {
				MessageBox.Show("「緯度/経度」が設定されていません。", "エラー");
				return;
			}
			if (区分CB().SelectedIndex == -1) {
				MessageBox.Show("「" + 名称() + "区分」が設定されていません。", "エラー");
				return;
			}

			s_inp.T2.MOJI = 生年月日TB.Text;
			// b_日付入力中 is false only while the birth date is checked. It is set back to true on
			// both the error path and the success path.
			l.b_日付入力中 = false;
			string st = s_inp.T2.INP_DATE_CHECK();
			if (st != null) {
				MessageBox.Show("生年月日エラー(" + st + ")。", "エラー");
				l.b_日付入力中 = true;
				return;
			}
			l.b_日付入力中 = true;

			Program.INP_DATA inp = new Program.INP_DATA();
			inp.manage_pos = -1;
			inp.pos = 0;
			inp.data_len = 0;
			inp.オーナ = l.処理町内会.コード;
			// The new data number comes from incrementing the association's maximum before the
			// record is written.
			l.処理町内会.Max_入力データ番号++;
			inp.データ番号 = l.処理町内会.Max_入力データ番号;
			// The record's range is collapsed to a single point: both corners equal the entered
			// position.
			inp.IDO.BYO10000 = inp.hani.HIDARISITA_IDO = inp.hani.MIGIUE_IDO = s_inp.IDO.BYO10000;
			inp.KEIDO.BYO10000 = inp.hani.HIDARISITA_KEIDO = inp.hani.MIGIUE_KEIDO = s_inp.KEIDO.BYO10000;
			inp.kiten_oiban = s_inp.kiten_oiban;
			inp.flag = 1;
			inp.T1.MOJI = inp.T2.MOJI = s_inp.T2.MOJI;
			inp.T1.INP_DATE_CHECK();
			inp.T2.INP_DATE_CHECK();
			Program.DATE_HANI(inp.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
			inp.data_class = s_inp.data_class;

			inp.attr_cnt = 1;
			inp.w_attr = "C1";
			inp.al_attr.Add("C1");

			// Slot layout: 0 name, 1 address, 2 sex index (0 male, 1 female), 3 phone, 4 mobile, 5
			// category code, 6 note, 7 target IDs, 8–12 empty, 13 s_file, 14 emoji, 15–19 empty.
			inp.name_cnt = 20;
			Program.TEXT t = new Program.TEXT();
			t.VALUE = 氏名TB.Text;
			inp.al_name.Add(t);

			t = new Program.TEXT();
			t.VALUE = 住所TB.Text;
			inp.al_name.Add(t);

			t = new Program.TEXT();
			t.VALUE = Convert.ToString(性別CB.SelectedIndex);
			inp.al_name.Add(t);

			t = new Program.TEXT();
			t.VALUE = 電話番号TB.Text;
			inp.al_name.Add(t);

			t = new Program.TEXT();
			t.VALUE = 携帯番号TB.Text;
			inp.al_name.Add(t);

			t = new Program.TEXT();
			t.VALUE = Convert.ToString(区分());
			inp.al_name.Add(t);

			t = new Program.TEXT();
			t.VALUE = 注記TB.Text;
			inp.al_name.Add(t);

			t = new Program.TEXT();
			t.VALUE = "";
			// Joins the INT[1] values of the chosen targets with commas, for example "12,5"; no
			// targets gives "".
			foreach (Program.QUEUE q in s_al_対象対象者) {
				if (t.VALUE != "") {
					t.VALUE += ",";
				}
				t.VALUE += Convert.ToString(q.INT[1]);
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

			t = new Program.TEXT();
			if (s_file == null) {
				t.VALUE = "";
			} else {
				t.VALUE = s_file;
			}
			inp.al_name.Add(t);
			inp.file_name = s_inp.file_name;

			t = new Program.TEXT();
			if (s_絵文字 == "") {
				t.VALUE = "";
			} else {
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

			// The icon choice is copied field by field only when bit 0x04 marks an icon as
			// selected.
			if ((s_inp.flag & 0x04) == 0x04) {
				inp.flag |= 0x04;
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
			inp.create_date.MOJI = DateTime.Now.ToString("G");
			inp.create_date.INP_DATE_CHECK();
			inp.update_date.BYO = 0;

			// Computed after every field is filled, because the length depends on their content.
			inp.data_len = inp.データ長();

			st = Program.INP_DATA_WRITE(inp);
			// A non-empty result is an error message. Returning here skips the recovery entry and
			// link updates and keeps the form's inputs.
			if (st != "") {
				MessageBox.Show(名称() + "登録エラー発生:" + st, "エラー");
				return;
			}

			// Queues a recovery entry of kind 2 holding a copy of the new record. The same queue
			// goes to Set_対象支援関連 with an empty old target list and slot 7 as the new one.
			Program.QUEUE q2 = new Program.QUEUE();
			Program.リカバリー r = new Program.リカバリー();
			r.区分 = 2;
			r.入力_新 = new Program.INP_DATA();
			r.入力_新.copy(inp);
			q2.al.Add(r);
			Program.Add_SAVE(q2);
			dk.元データ番号 = inp.データ番号;
			dk.st_old = "";
			Program.TEXT t2 = (Program.TEXT)inp.al_name[7];
			dk.st_new = t2.VALUE;
			Program.Set_対象支援関連(dk, q2);
			Program.Set_町内会データ設定();
			l.rect_画面 = new Program.RECT_L();

			// Only the name and the chosen targets are cleared; the other fields stay for the next
			// entry. Clearing the name also resets slot 0 through 氏名TB_TextChanged.
			氏名TB.Text = "";
			s_al_対象対象者.Clear();
			Set_対象対象者LB();
			if (sydaVia.Form_sydaVia.s_form_対象者登録 != null) {
				sydaVia.Form_sydaVia.s_form_対象者登録.Invalidate();
			}
			sydaVia.Form_sydaVia.s_msg = 名称() + "を登録しました。";
			sydaVia.Form_sydaVia.all_disp();
		}
	}
}
