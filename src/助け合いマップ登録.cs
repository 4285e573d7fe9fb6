/*
 * A Windows Forms window that collects one mutual-aid map entry and writes it as a new input
 * record: ID, address, name, birth date, sex, phones, four category choices, support items, and an
 * optional emoji, icon and link file. Load fills the lists from the shared Program.L singleton and
 * seeds s_inp with twelve text slots, which the text-change, emoji and link handlers keep current.
 * Child dialogs receive this form through their s_助け合いマップ登録 field, and the form drops TopMost
 * around each modal one. Paint mirrors s_inp's position, icon flag and file name onto the
 * controls. 追加B_Click validates the inputs in a fixed order, builds a fresh INP_DATA, writes it,
 * queues a recovery entry and reloads the neighbourhood data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace sydaVia
{
    /// <summary>
    /// Form whose public fields are the exchange area shared with the date, emoji, icon and link
    /// dialogs opened from it.
    /// </summary>
    public class 助け合いマップ登録 : Form
    {
        /// <summary>
        /// Designer width and height recorded in Load; the Resize handler never lets the form
        /// shrink below them.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        /// <summary>
        /// Set to the instance in Load, so it refers to the most recently loaded window.
        /// </summary>
        public static 助け合いマップ登録 s_Form_助け合いマップ登録;
        /// <summary>
        /// Working record for the entry being edited. al_name slot 0 holds the name, slot 1 the
        /// address, slot 10 the link file and slot 11 the emoji. Bit 4 of flag marks a chosen icon.
        /// IDO and KEIDO are read here but never assigned; a BYO10000 of zero counts as not yet
        /// set.
        /// </summary>
        public Program.INP_DATA s_inp = new Program.INP_DATA();
        /// <summary>
        /// Exchange buffer for the date dialogs: it is filled from the birth-date box before the
        /// dialog opens and read back after it closes.
        /// </summary>
        public string s_datetime;
        /// <summary>
        /// Chosen emoji text; an empty string means none, and Paint then shows the plain button
        /// caption.
        /// </summary>
        public string s_絵文字 = "";

        /// <summary>
        /// Modeless emoji picker, created on the first button click and reused on later clicks; it
        /// is closed when this form closes.
        /// </summary>
        public global::sydaVia.絵文字選択 s_絵文字選択 ;

        /// <summary>
        /// Copy of the emoji button's designer font, put back whenever no emoji is shown.
        /// </summary>
        public Font s_絵文字_元フォント;

        /// <summary>
        /// True once the link checkbox has been handled and a file name is kept; false makes the
        /// next Paint uncheck the box and clear s_inp.w_attr.
        /// </summary>
        public bool s_image;
        /// <summary>
        /// Link file value stored in slot 10 of the new record; it is nulled when the link is
        /// unchecked, and null is written as an empty string.
        /// </summary>
        public String s_file;
        /// <summary>
        /// Raised while Paint sets the checkbox, so that CheckedChanged can ignore those changes.
        /// </summary>
        private bool s_paint中;

        public 助け合いマップ登録()
        {
            InitializeComponent();
        }

        private void 助け合いマップ登録_Load(object sender, EventArgs e)
        {
            int i;
            // Program.L is a process-wide singleton holding settings, master lists and the current
            // neighbourhood.
            Program.L l = Program.L.GetInstance();
            s_Form_助け合いマップ登録 = this;

            // Owned by the main window and kept on top of it; the modal dialogs below temporarily
            // clear TopMost so they are not hidden behind it.
            this.Owner = sydaVia.Form_sydaVia;
            this.TopMost = true;

            // Size at this point is the designer size, which becomes the minimum.
            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            // Places the form inside the main window's rectangle l.rc: right of the 業務 tool strip
            // and below the caption and menu strip, with the frame border added on each axis.
            this.Location = new Point(l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width,
                                      l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);


            /*****************
             *フィールドの入力内容初期化
             ****************/
            for (i = 0; i < 12; i++)
            {
                // Twelve empty slots are created first because the TextChanged handlers index
                // al_name[0] and al_name[1]. Those handlers are already wired by
                // InitializeComponent, so filling 住所TB below would reach a missing slot if this
                // loop ran later.
                Program.TEXT WCST = new Program.TEXT();
                s_inp.al_name.Add(WCST);
            }

            /*******************
             *データ設定
             ********************/
            町内会名L.Text = l.st_会 + "：" + l.処理町内会.町内会名;
            // Prefills the address with the 大字 value; this fires 住所TB_TextChanged, which copies it
            // into slot 1.
            住所TB.Text = l.処理町内会.大字;
            Set_助け合いIDLB();
            // Selecting the first ID fires SelectedIndexChanged, which sets s_inp.data_class from
            // the first two characters of that item.
            助け合いIDLB.SelectedIndex = 0;
            // Index 0 is the first designer item of the sex list; 追加 stores this index as text.
            性別CB.SelectedIndex = 0;

            /*********************
             * 絵文字関連設定
             *********************/
            if (l.st_userfont == "")
            {
                // Without a user emoji font the button stays disabled, and Paint keeps the plain
                // caption.
                絵文字B.Enabled = false;
            }
            // A separate Font object is built so that the original name, size and style survive
            // after Paint replaces the button font.
            s_絵文字_元フォント = new System.Drawing.Font(絵文字B.Font.Name,
                                                         絵文字B.Font.Size,
                                                         絵文字B.Font.Style);

            // Each combo box is filled in the same order as its master list, so 追加 can map
            // SelectedIndex straight back to a list element. The first item is selected only when
            // the list is non-empty; otherwise the index stays -1 and 追加 rejects the entry.
            世帯状況CB.Items.Clear();
            foreach (Program.世帯状況 wk in l.al_世帯状況)
            {
                世帯状況CB.Items.Add(wk.世帯状況名);
            }
            if (l.al_世帯状況.Count > 0)
            {
                世帯状況CB.SelectedIndex = 0;
            }

            歩行程度CB.Items.Clear();
            foreach (Program.歩行程度 wk in l.al_歩行程度)
            {
                歩行程度CB.Items.Add(wk.歩行程度名);
            }
            if (l.al_歩行程度.Count > 0)
            {
                歩行程度CB.SelectedIndex = 0;
            }
            健康状態CB.Items.Clear();
            foreach (Program.健康状態 wk in l.al_健康状態)
            {
                健康状態CB.Items.Add(wk.健康状態名);
            }
            if (l.al_健康状態.Count > 0)
            {
                健康状態CB.SelectedIndex = 0;
            }
            介護認定CB.Items.Clear();
            foreach (Program.介護認定 wk in l.al_介護認定)
            {
                介護認定CB.Items.Add(wk.介護認定名);
            }
            if (l.al_介護認定.Count > 0)
            {
                介護認定CB.SelectedIndex = 0;
            }

            // The support list is multi-select and starts with nothing selected; 追加 requires at
            // least one selection.
            必要支援事項LB.Items.Clear();
            foreach (Program.必要支援事項 wk in l.al_必要支援事項)
            {
                必要支援事項LB.Items.Add(wk.必要支援事項名);
            }

        }

        /// <summary>
        /// Rebuilds the ID list box as "ID NAME" strings. For each ID in l.al_助け合いID, the first
        /// entry of l.al_ID with the same ID appends its MEISYO, so "A1" with MEISYO "避難" shows as
        /// "A1 避難"; an ID with no match shows alone. The rest of this class reads the first two
        /// characters of the selected text as the ID.
        /// </summary>
        public void Set_助け合いIDLB()
        {
            string ss;
            Program.L l = Program.L.GetInstance();

            助け合いIDLB.Items.Clear();

            foreach (string wk in l.al_助け合いID)
            {
                ss = wk;

                foreach (Program.INP_MANAGE INPMAN in l.al_ID)
                {
                    if (wk == INPMAN.ID)
                    {
                        ss = ss + " " + INPMAN.MEISYO;
                        break;
                    }
                }
                助け合いIDLB.Items.Add(ss);
            }
        }

        /***************
         *  事前処置
         ***************/
        private void 助け合いマップ登録_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the main form's reference to this window, closes the emoji picker if one was
            // opened, and redraws the main view.
            sydaVia.Form_sydaVia.s_form_助け合いマップ登録 = null;
            if (s_絵文字選択 != null)
            {
                s_絵文字選択.Close();
            }
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Snaps each dimension back to the minimum recorded in Load instead of refusing the
        /// resize.
        /// </summary>
        private void 助け合いマップ登録_Resize(object sender, EventArgs e)
        {
            if (this.Width < this.sc_Width_Min)
            {
                this.Width = this.sc_Width_Min;
            }
            if (this.Height < this.sc_Height_Min)
            {
                this.Height = this.sc_Height_Min;
            }
        }

        private void 助け合いマップ登録_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are forwarded to the program-wide key handlers.
            Program.KeyDown(e);
        }

        private void 助け合いマップ登録_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        private void 助け合いマップ登録_MouseEnter(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // When l.b_FOCUS移動 is set, moving the mouse over the form gives it focus.
            if (l.b_FOCUS移動)
            {
                this.Focus();
            }
        }

        /// <summary>
        /// Syncs controls from state rather than drawing anything. It runs whenever the form is
        /// invalidated, which the button and link handlers request after changing state.
        /// </summary>
        private void 助け合いマップ登録_Paint(object sender, PaintEventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            // A zero coordinate leaves the label text unchanged.
            if (s_inp.IDO.BYO10000 != 0)
            {
                緯度L.Text = "緯度：" + s_inp.IDO.MOJI;
            }
            if (s_inp.KEIDO.BYO10000 != 0)
            {
                経度L.Text = "経度：" + s_inp.KEIDO.MOJI;
            }

            // The plain caption is shown when no emoji is chosen or no user font exists. The
            // original font is restored only when a user font is set, because the font is never
            // replaced otherwise.
            if (s_絵文字 == "" || l.st_userfont == "")
            {
                絵文字B.Text = "絵文字";
                if (l.st_userfont != "")
                {
                    絵文字B.Font = new System.Drawing.Font(s_絵文字_元フォント.Name,
                                                          s_絵文字_元フォント.Size,
                                                          s_絵文字_元フォント.Style);
                }
            }else{
                // The emoji is drawn in the user font at 22 points, keeping the original style.
                System.Drawing.Font wk絵文字 = new System.Drawing.Font(l.st_userfont, 22F, s_絵文字_元フォント.Style);
                絵文字B.Font = wk絵文字;
                絵文字B.Text = s_絵文字;
            }

            // There are three icon states. With no icon flag the button shows the caption. With
            // the flag set and no image it shows "？". Otherwise it shows the 44-pixel image with
            // no text.
            if ((s_inp.flag & 4) == 4)
            {
                if (s_inp.icon.image == null)
                {
                    アイコンB.Text = "？";
                    アイコンB.Image = null;
                }else{
                    アイコンB.Text = "";
                    アイコンB.Image = s_inp.icon.image_44;
                }
            }else{
                アイコンB.Text = "アイ\nコン";
                アイコンB.Image = null;
            }

            // Setting Checked below raises CheckedChanged synchronously; the flag lets that
            // handler return at once.
            s_paint中 = true;
            if (s_image == true)
            {
                if (s_inp.file_name != "")
                {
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
                リンクCB.Checked = false;
                if (リンクCB.ForeColor != SystemColors.ControlText)
                {
                    リンクCB.ForeColor = SystemColors.ControlText;
                }
                // With no kept link, the attribute text of the working record is also cleared.
                s_inp.w_attr = "";
            }
            s_paint中 = false;
        }
        /*************
         * 入力欄処理
         *************/
        private void 助け合いIDLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // -1 occurs when Items.Clear empties the list.
            if(助け合いIDLB.SelectedIndex == -1){
                return;
            }
            // A negative result from CheckInpID only produces a warning; the ID is still taken as
            // the data class.
            int pos = sydaVia.Form_sydaVia.CheckInpID(((string)助け合いIDLB.SelectedItem).Substring(0,2));
            if (pos < 0){
                MessageBox.Show("助け合いIDは非表示です。", "警告");
            }
            // The two-character prefix is the ID part of a "ID NAME" item.
            s_inp.data_class = ((string)助け合いIDLB.SelectedItem).Substring(0, 2);
        }

        private void 住所TB_TextChanged(object sender, EventArgs e)
        {
            // Address goes to slot 1 and name to slot 0, matching the order 追加 uses for the saved
            // record.
            Program.TEXT WCS = (Program.TEXT)s_inp.al_name[1];
            WCS.VALUE = 住所TB.Text;
        }

        private void 氏名TB_TextChanged(object sender, EventArgs e)
        {
            Program.TEXT WCS = (Program.TEXT)s_inp.al_name[0];
            WCS.VALUE = 氏名TB.Text;
        }

             /*************************
         * 日時入力処理
         * **********************/
        private void 生年月日TB_DoubleClick(object sender, EventArgs e)
        {
            // Both branches differ only in dialog type, chosen by l.b_和歴入力. Each is given this
            // form, link code 11, the item name, and a screen position one pixel up and left of
            // the text box. After the modal call returns, s_datetime is parsed into T2 and written
            // back to the text box.
            Program.L l = Program.L.GetInstance();

            s_datetime = 生年月日TB.Text;

            if (l.b_和歴入力)
            {
                和歴入力 cls_wk = new 和歴入力();

                cls_wk.s_link = 11;
                cls_wk.s_助け合いマップ登録 = this;
                cls_wk.s_item = "生年月日";
                cls_wk.s_location = new Point(this.生年月日TB.PointToScreen(new Point(0, 0)).X - 1,
                                            this.生年月日TB.PointToScreen(new Point(0, 0)).Y - 1);

                this.TopMost = false;
                cls_wk.ShowDialog();
                this.TopMost = true;

                // The check result is not used here; 追加 checks the box text again before saving.
                this.s_inp.T2.MOJI = s_datetime;
                this.s_inp.T2.INP_DATE_CHECK();
            }
            else
            {
                日時選択 cls_wk = new 日時選択();

                cls_wk.s_link = 11;
                cls_wk.s_助け合いマップ登録 = this;
                cls_wk.s_item = "生年月日";
                cls_wk.s_location = new Point(this.生年月日TB.PointToScreen(new Point(0, 0)).X - 1,
                                           this.生年月日TB.PointToScreen(new Point(0, 0)).Y - 1);

                this.TopMost = false;
                cls_wk.ShowDialog();
                this.TopMost = true;

                this.s_inp.T2.MOJI = s_datetime;
                this.s_inp.T2.INP_DATE_CHECK();
            }

            生年月日TB.Text = s_datetime;

        }

        /*************
         * ボタン処理
         ************/
        private void 絵文字B_Click(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            Program.TEXT WCST;     
            // Without a user font no picker is opened, matching the disabled button set in Load.
            if (l.st_userfont == "")
            {
                MessageBox.Show("絵文字フォントが設定されていません。", "エラー");
                return;
            }
            // If no previous emoji is remembered and one is already chosen, the first entry of
            // l.al_userchar equal to its first character is stored as l.st_前回絵文字. If none matches,
            // that setting stays empty.
            if ((l.st_前回絵文字 == "") && (s_絵文字 != ""))
            {
                foreach (Program.EMOJI EMOJI in l.al_userchar)
                {
                    if (EMOJI.emoji == s_絵文字.Substring(0, 1))
                    {
                        l.st_前回絵文字 = EMOJI.emoji;
                        break;
                    }
                }
            }
            // Only one picker exists per form; later clicks just bring it to the front.
            if (s_絵文字選択 == null)
            {
                s_絵文字選択 = new global::sydaVia.絵文字選択();
                Point wk;
                wk = this.Location;
                // The picker is 396 pixels wide. It is placed right of the form unless that would
                // pass l.p_max_size.X, in which case it goes to the left. Example: X 900, width
                // 430, limit 1280 gives 1726 > 1280, so the picker opens at X 504.
                if ((wk.X + this.Size.Width + 396) > l.p_max_size.X)
                {
                    s_絵文字選択.s_location = new Point(this.Location.X - 396,
                                          this.Location.Y);
                }else{
                    s_絵文字選択.s_location = new Point(this.Location.X + this.Size.Width,
                                        this.Location.Y);
                }

                s_絵文字選択.s_link = 4;
                s_絵文字選択.s_助け合いマップ登録 = this;
                s_絵文字選択.Show();
            }else{
                s_絵文字選択.Focus();
            }
            // Show returns at once, so slot 11 receives the emoji chosen before this click, not
            // the one picked in the dialog.
            WCST = (Program.TEXT)s_inp.al_name[11];
            WCST.VALUE = s_絵文字;

            sydaVia.Form_sydaVia.all_disp();
            this.Invalidate();
        }

        /// <summary>
        /// Opens the modal icon picker with link code 3. The picker is refused when no icons are
        /// configured.
        /// </summary>
        private void アイコンB_Click(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            /* アイコンの登録が無い場合  */
            if (l.al_ICON.Count == 0)
            {
                MessageBox.Show("アイコンが設定されていません。", "エラー");
                return;
            }

            アイコン選択 cls_wk = new アイコン選択();

            cls_wk.s_link = 3;
            cls_wk.s_助け合いマップ登録 = this;
            Point wk;
            wk = this.アイコンB.PointToScreen(new Point(0, 0));
            // The icon dialog is treated as 700 pixels wide: with the button at screen X 1000 and
            // a limit of 1280, 1700 > 1280, so it opens at X 300; otherwise it opens one pixel
            // left of the button.
            if ((wk.X + 700) > l.p_max_size.X)
            {
                cls_wk.s_location = new Point(this.アイコンB.PointToScreen(new Point(0, 0)).X - 700,
                                            this.アイコンB.PointToScreen(new Point(0, 0)).Y - 1);
            }
            else
            {
                cls_wk.s_location = new Point(this.アイコンB.PointToScreen(new Point(0, 0)).X - 1,
                                            this.アイコンB.PointToScreen(new Point(0, 0)).Y - 1);
            }
            this.TopMost = false;
            cls_wk.ShowDialog();
            this.TopMost = true;
        }

        /// <summary>
        /// Changes made by Paint setting Checked are ignored, and unchecking turns the link off.
        /// The dialog sets s_inp.file_name, and an empty name turns the link off.
        /// </summary>
        private void リンクCB_CheckedChanged(object sender, EventArgs e)
        {
            if (s_paint中)
            {
                return;
            }
            // Set before the branch so that Paint keeps the box checked while a file name exists.
            s_image = true;

            if (リンクCB.Checked == false)
            {
                s_inp.file_name = "";
                s_file = null;
            }
            else
            {
                /************
                 * 確認画面
                 * **************/
                リンクファイル選択 リンクファイル選択Cls = new リンクファイル選択();

                // The chooser is given process code 3 and this form.
                リンクファイル選択Cls.s_proc = 3;
                リンクファイル選択Cls.s_助け合いマップ登録 = this;

                this.TopMost = false;
                リンクファイル選択Cls.ShowDialog();
                this.TopMost = true;
            }

            // Covers both an uncheck and a cancelled or empty choice in the dialog; the next Paint
            // then unchecks the box.
            if (s_inp.file_name == "")
            {
                s_image = false;
            }
            // Slot 10 mirrors the file name after every change.
            Program.TEXT WCST = (Program.TEXT)s_inp.al_name[10];
            WCST.VALUE = s_inp.file_name;

            sydaVia.Form_sydaVia.all_disp();
            this.Invalidate();
        }
        /// <summary>
        /// Adds one record. The checks run in order: write permission, ID, address, name, position,
        /// birth date, the four categories, then at least one support item. The first failure shows
        /// a message and returns with the inputs untouched.
        /// </summary>
        private void 追加B_Click(object sender, EventArgs e)
        {
            int pos;
            string ret = "";
            ArrayList alpos = new ArrayList();

            Program.L l = Program.L.GetInstance();

            if (l.b_myexpdb_write == false)
            {
                MessageBox.Show("データ追加は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            pos = 助け合いIDLB.SelectedIndex;
            if (pos == -1)
            {
                MessageBox.Show("「助け合いID」が選択されていません。", "エラー");
                return;
            }

            if (住所TB.Text.Trim() == "")
            {
                MessageBox.Show("「住所」が設定されていません。", "エラー");
                return;
            }
            if (氏名TB.Text.Trim() == "")
            {
                MessageBox.Show("「氏名」が設定されていません。", "エラー");
                return;
            }
            // Both latitude and longitude must be non-zero; a zero in either counts as not set.
            if (s_inp.IDO.BYO10000 == 0 || s_inp.KEIDO.BYO10000 == 0)
            {
                MessageBox.Show("「緯度/経度」が設定されていません。", "エラー");
                return;
            }
            // l.b_日付入力中 is cleared only around the date check and is set back on both the error
            // and the success path.
            l.b_日付入力中 = false;
            s_inp.T2.MOJI = 生年月日TB.Text;
            // A null result means the date parsed; any other value is the error text shown to the
            // user.
            ret = s_inp.T2.INP_DATE_CHECK();
            if (ret != null)
            {
                MessageBox.Show("生年月日エラー(" + ret + ")。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            l.b_日付入力中 = true;
            if (世帯状況CB.SelectedIndex == -1)
            {
                MessageBox.Show("「世帯状況」が選択されていません。", "エラー");
                return;
            }
            if (歩行程度CB.SelectedIndex == -1)
            {
                MessageBox.Show("「歩行程度」が選択されていません。", "エラー");
                return;
            }
            if (健康状態CB.SelectedIndex == -1)
            {
                MessageBox.Show("「健康状態」が選択されていません。", "エラー");
                return;
            }
            if (介護認定CB.SelectedIndex == -1)
            {
                MessageBox.Show("「介護認定」が選択されていません。", "エラー");
                return;
            }
            alpos.Clear();
            // Copies the selected indices of the multi-select list into alpos for the support-code
            // string built below.
            ListBox.SelectedIndexCollection collection = this.必要支援事項LB.SelectedIndices;
            foreach (int wk in collection)
            {
                alpos.Add(wk);
            }
            if (alpos.Count == 0)
            {
                MessageBox.Show("「必要支援事項」が選択されていません。", "エラー");
                return;
            }

            {
                Program.INP_DATA INP_DATA_WK = new Program.INP_DATA();

                INP_DATA_WK.manage_pos = -1;
                INP_DATA_WK.pos = 0;
                INP_DATA_WK.data_len = 0;
                INP_DATA_WK.オーナ = l.処理町内会.コード;
                // The neighbourhood's counter is raised first and then used, so with a maximum of
                // 41 this record becomes number 42.
                l.処理町内会.Max_入力データ番号++;
                INP_DATA_WK.データ番号 = l.処理町内会.Max_入力データ番号;
                // A point entry: the position and both corners of its bounding range hold the same
                // latitude, and the next line does the same for longitude.
                INP_DATA_WK.IDO.BYO10000 = INP_DATA_WK.hani.HIDARISITA_IDO = INP_DATA_WK.hani.MIGIUE_IDO = s_inp.IDO.BYO10000;
                INP_DATA_WK.KEIDO.BYO10000 = INP_DATA_WK.hani.HIDARISITA_KEIDO = INP_DATA_WK.hani.MIGIUE_KEIDO = s_inp.KEIDO.BYO10000;
                INP_DATA_WK.kiten_oiban = s_inp.kiten_oiban;
                // Base flag 1; bit 4 is added below when an icon is chosen.
                INP_DATA_WK.flag = 1;
                // T1 and T2 both receive the birth date, and each is parsed separately.
                INP_DATA_WK.T1.MOJI = INP_DATA_WK.T2.MOJI = s_inp.T2.MOJI;
                INP_DATA_WK.T1.INP_DATE_CHECK();
                INP_DATA_WK.T2.INP_DATE_CHECK();


                // The class is taken again from the current selection rather than from
                // s_inp.data_class.
                INP_DATA_WK.data_class = ((string)助け合いIDLB.SelectedItem).Substring(0, 2);
                INP_DATA_WK.attr_cnt = 1;
                INP_DATA_WK.w_attr = "C2";
                INP_DATA_WK.al_attr.Add("C2");
                // Matches the twelve slots appended below in fixed order: 0 name, 1 address, 2 sex
                // index, 3 phone, 4 mobile, 5 to 8 the 区分 codes of the four categories, 9 the
                // support codes, 10 the link file, 11 the emoji.
                INP_DATA_WK.name_cnt = 12;

                Program.TEXT WCST = new Program.TEXT();
                WCST.VALUE = 氏名TB.Text;
                INP_DATA_WK.al_name.Add(WCST);
                WCST = new Program.TEXT();
                WCST.VALUE = 住所TB.Text;
                INP_DATA_WK.al_name.Add(WCST);

                WCST = new Program.TEXT();
                // Sex is stored as its list index, "0" or "1", not as the displayed word.
                WCST.VALUE = Convert.ToString(性別CB.SelectedIndex);
                INP_DATA_WK.al_name.Add(WCST);

                WCST = new Program.TEXT();
                WCST.VALUE = 電話番号TB.Text;
                INP_DATA_WK.al_name.Add(WCST);
                WCST = new Program.TEXT();
                WCST.VALUE = 携帯番号TB.Text;
                INP_DATA_WK.al_name.Add(WCST);

                WCST = new Program.TEXT();
                // Valid because the combo boxes were filled in master-list order and each was
                // checked above to have a selection.
                Program.世帯状況 w1 = (Program.世帯状況)(l.al_世帯状況[世帯状況CB.SelectedIndex]);
                WCST.VALUE = Convert.ToString(w1.区分);
                INP_DATA_WK.al_name.Add(WCST);
                WCST = new Program.TEXT();
                Program.歩行程度 w2 = (Program.歩行程度)(l.al_歩行程度[歩行程度CB.SelectedIndex]);
                WCST.VALUE = Convert.ToString(w2.区分);
                INP_DATA_WK.al_name.Add(WCST);
                WCST = new Program.TEXT();
                Program.健康状態 w3 = (Program.健康状態)(l.al_健康状態[健康状態CB.SelectedIndex]);
                WCST.VALUE = Convert.ToString(w3.区分);
                INP_DATA_WK.al_name.Add(WCST);
                WCST = new Program.TEXT();
                Program.介護認定 w4 = (Program.介護認定)(l.al_介護認定[介護認定CB.SelectedIndex]);
                WCST.VALUE = Convert.ToString(w4.区分);
                INP_DATA_WK.al_name.Add(WCST);
                WCST = new Program.TEXT();
                WCST.VALUE = "";
                Program.必要支援事項 w5;
                // Joins the 区分 codes of the selected support items with commas. For example,
                // selected items whose codes are 1 and 3 give "1,3".
                foreach (int wk in alpos)
                {
                    if (WCST.VALUE != "")
                    {
                        WCST.VALUE = WCST.VALUE + ",";
                    }
                    w5 = (Program.必要支援事項)(l.al_必要支援事項[wk]);
                    WCST.VALUE = WCST.VALUE + Convert.ToString(w5.区分);
                }
                INP_DATA_WK.al_name.Add(WCST);

                WCST = new Program.TEXT();
                if (s_file == null)
                {
                    WCST.VALUE = "";
                }
                else
                {
                    WCST.VALUE = s_file;
                }
                INP_DATA_WK.al_name.Add(WCST);
                WCST = new Program.TEXT();
                if (s_絵文字 == "")
                {
                    WCST.VALUE = "";
                }else{
                    WCST.VALUE = s_絵文字;
                }
                INP_DATA_WK.al_name.Add(WCST);

                // Icon details are copied field by field from the working record only when its
                // icon bit is set.
                if ((s_inp.flag & 4) == 4)
                {
                    INP_DATA_WK.flag = (ushort)(INP_DATA_WK.flag | 4);
                    INP_DATA_WK.icon.no = s_inp.icon.no;
                    INP_DATA_WK.icon.FileName = s_inp.icon.FileName;
                    INP_DATA_WK.icon.Full_Path = s_inp.icon.Full_Path;
                    INP_DATA_WK.icon.NAME = s_inp.icon.NAME;
                    INP_DATA_WK.icon.image = s_inp.icon.image;
                    INP_DATA_WK.icon.image_44 = s_inp.icon.image_44;
                    INP_DATA_WK.icon.disp_size = s_inp.icon.disp_size;
                    INP_DATA_WK.icon.min_scale = s_inp.icon.min_scale;
                    INP_DATA_WK.icon.max_scale = s_inp.icon.max_scale;
                }
                INP_DATA_WK.pos_cnt = 0;
                // Creation time is the current local time in the "G" format, parsed like the other
                // dates; an update time of zero seconds marks the record as never updated.
                INP_DATA_WK.create_date.MOJI = DateTime.Now.ToString("G");
                INP_DATA_WK.create_date.INP_DATE_CHECK();
                INP_DATA_WK.update_date.BYO = 0;
                // The length is computed after every field is set, because each earlier assignment
                // can change it.
                INP_DATA_WK.data_len = INP_DATA_WK.データ長();
                // An empty result means the write succeeded. Any other text is shown, and the
                // method returns before queueing or reloading.
                ret = Program.INP_DATA_WRITE(INP_DATA_WK);

                if (ret != "")
                {
                    MessageBox.Show("助け合い情報入力エラー発生:" + ret, "エラー");
                    return;
                }

                // Queues a recovery entry of kind 2 holding a copy of the new record for
                // Program.Add_SAVE.
                Program.QUEUE WK_QUEUE = new Program.QUEUE();
                Program.リカバリー wkre = new Program.リカバリー();

                wkre.区分 = 2;
                wkre.入力_新 = new Program.INP_DATA();
                wkre.入力_新.copy(INP_DATA_WK);
                WK_QUEUE.al.Add(wkre);
                Program.Add_SAVE(WK_QUEUE);


                /* 入力データ再取得 */
                Program.Set_町内会データ設定();
                // After the neighbourhood data is reloaded, the screen range is reset to a fresh
                // value.
                l.rect_画面 = new Program.RECT_L();

                /* 入力欄クリア */
                氏名TB.Text = "";

                // Only the name box is cleared, so the other inputs remain for the next entry. The
                // confirmation is posted to the main form before it redraws.
                sydaVia.Form_sydaVia.s_msg = "助け合い情報を登録しました。";
                sydaVia.Form_sydaVia.all_disp();
            }
        }

        /*************
         * 画面部品
         *************/
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox 助け合いIDLB;
        private System.Windows.Forms.Label 町内会名L;
        private System.Windows.Forms.Label 経度L;
        private System.Windows.Forms.Label 緯度L;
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
        private System.Windows.Forms.Button アイコンB;
        private System.Windows.Forms.CheckBox リンクCB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox 世帯状況CB;
        private System.Windows.Forms.ComboBox 歩行程度CB;
        private System.Windows.Forms.ComboBox 健康状態CB;
        private System.Windows.Forms.ComboBox 介護認定CB;
        private System.Windows.Forms.ListBox 必要支援事項LB;
        private System.Windows.Forms.Button 追加B;
        private System.Windows.Forms.Button 絵文字B;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Disposes the designer component container, which owns the tooltip, then the form itself.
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
        /// Designer layout. It also wires the event handlers, so the TextChanged and
        /// SelectedIndexChanged handlers already run for the values Load assigns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(助け合いマップ登録));
            this.label3 = new System.Windows.Forms.Label();
            this.助け合いIDLB = new System.Windows.Forms.ListBox();
            this.町内会名L = new System.Windows.Forms.Label();
            this.経度L = new System.Windows.Forms.Label();
            this.緯度L = new System.Windows.Forms.Label();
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
            this.アイコンB = new System.Windows.Forms.Button();
            this.リンクCB = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.世帯状況CB = new System.Windows.Forms.ComboBox();
            this.歩行程度CB = new System.Windows.Forms.ComboBox();
            this.健康状態CB = new System.Windows.Forms.ComboBox();
            this.介護認定CB = new System.Windows.Forms.ComboBox();
            this.必要支援事項LB = new System.Windows.Forms.ListBox();
            this.追加B = new System.Windows.Forms.Button();
            this.絵文字B = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "ID：";
            this.toolTip1.SetToolTip(this.label3, "・助け合いIDを選択します。");
            // 
            // 助け合いIDLB
            // 
            this.助け合いIDLB.FormattingEnabled = true;
            this.助け合いIDLB.ItemHeight = 12;
            this.助け合いIDLB.Location = new System.Drawing.Point(22, 21);
            this.助け合いIDLB.Name = "助け合いIDLB";
            this.助け合いIDLB.Size = new System.Drawing.Size(182, 88);
            this.助け合いIDLB.TabIndex = 9;
            this.助け合いIDLB.SelectedIndexChanged += new System.EventHandler(this.助け合いIDLB_SelectedIndexChanged);
            // 
            // 町内会名L
            // 
            this.町内会名L.AutoSize = true;
            this.町内会名L.Location = new System.Drawing.Point(5, 4);
            this.町内会名L.Name = "町内会名L";
            this.町内会名L.Size = new System.Drawing.Size(47, 12);
            this.町内会名L.TabIndex = 72;
            this.町内会名L.Text = "町内会：";
            this.toolTip1.SetToolTip(this.町内会名L, "・自治会または町内会の名称です。\r\n・Ini_File(会)で表示会名を指定します。\r\n・Ini_File(町内会コード)で会名称を指定します。");
            // 
            // 経度L
            // 
            this.経度L.AutoSize = true;
            this.経度L.Location = new System.Drawing.Point(212, 20);
            this.経度L.Name = "経度L";
            this.経度L.Size = new System.Drawing.Size(35, 12);
            this.経度L.TabIndex = 87;
            this.経度L.Text = "経度：";
            this.toolTip1.SetToolTip(this.経度L, "・登録情報の位置です。\r\n・登録場所をクリックにより設定します。");
            // 
            // 緯度L
            // 
            this.緯度L.AutoSize = true;
            this.緯度L.Location = new System.Drawing.Point(212, 4);
            this.緯度L.Name = "緯度L";
            this.緯度L.Size = new System.Drawing.Size(35, 12);
            this.緯度L.TabIndex = 86;
            this.緯度L.Text = "緯度：";
            this.toolTip1.SetToolTip(this.緯度L, "・登録情報の位置です。\r\n・登録場所をクリックにより設定します。");
            // 
            // 携帯番号TB
            // 
            this.携帯番号TB.Location = new System.Drawing.Point(62, 245);
            this.携帯番号TB.Name = "携帯番号TB";
            this.携帯番号TB.Size = new System.Drawing.Size(127, 19);
            this.携帯番号TB.TabIndex = 106;
            this.toolTip1.SetToolTip(this.携帯番号TB, "・携帯番号を入力します。");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 248);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 105;
            this.label10.Text = "携帯番号：";
            this.toolTip1.SetToolTip(this.label10, "・携帯番号を入力します。");
            // 
            // 性別CB
            // 
            this.性別CB.BackColor = System.Drawing.SystemColors.Control;
            this.性別CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.性別CB.FormattingEnabled = true;
            this.性別CB.Items.AddRange(new object[] {
            "男性",
            "女性"});
            this.性別CB.Location = new System.Drawing.Point(62, 198);
            this.性別CB.Name = "性別CB";
            this.性別CB.Size = new System.Drawing.Size(59, 20);
            this.性別CB.TabIndex = 104;
            this.toolTip1.SetToolTip(this.性別CB, "・性別を選択します。");
            // 
            // 電話番号TB
            // 
            this.電話番号TB.Location = new System.Drawing.Point(62, 222);
            this.電話番号TB.Name = "電話番号TB";
            this.電話番号TB.Size = new System.Drawing.Size(127, 19);
            this.電話番号TB.TabIndex = 103;
            this.toolTip1.SetToolTip(this.電話番号TB, "・電話番号を入力します。");
            // 
            // 生年月日TB
            // 
            this.生年月日TB.Location = new System.Drawing.Point(62, 174);
            this.生年月日TB.Name = "生年月日TB";
            this.生年月日TB.Size = new System.Drawing.Size(127, 19);
            this.生年月日TB.TabIndex = 102;
            this.toolTip1.SetToolTip(this.生年月日TB, "・生年月日を入力します。");
            this.生年月日TB.DoubleClick += new System.EventHandler(this.生年月日TB_DoubleClick);
            // 
            // 氏名TB
            // 
            this.氏名TB.Location = new System.Drawing.Point(62, 136);
            this.氏名TB.Multiline = true;
            this.氏名TB.Name = "氏名TB";
            this.氏名TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.氏名TB.Size = new System.Drawing.Size(142, 32);
            this.氏名TB.TabIndex = 101;
            this.toolTip1.SetToolTip(this.氏名TB, "・助け合い氏名を入力します");
            this.氏名TB.WordWrap = false;
            this.氏名TB.TextChanged += new System.EventHandler(this.氏名TB_TextChanged);
            // 
            // 住所TB
            // 
            this.住所TB.Location = new System.Drawing.Point(62, 113);
            this.住所TB.Name = "住所TB";
            this.住所TB.Size = new System.Drawing.Size(142, 19);
            this.住所TB.TabIndex = 100;
            this.toolTip1.SetToolTip(this.住所TB, "・大字もしくは町名を表示されます。\r\n・番地等を追加入力します。\r\n・Ini_File(町内会コード)で大字もしくは町名を指定します。");
            this.住所TB.TextChanged += new System.EventHandler(this.住所TB_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 226);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 99;
            this.label6.Text = "電話番号：";
            this.toolTip1.SetToolTip(this.label6, "・電話番号を入力します。");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 98;
            this.label5.Text = "性別：";
            this.toolTip1.SetToolTip(this.label5, "・性別を選択します。");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 97;
            this.label4.Text = "生年月日：";
            this.toolTip1.SetToolTip(this.label4, "・生年月日を入力します。");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 96;
            this.label1.Text = "氏名：";
            this.toolTip1.SetToolTip(this.label1, "・助け合い氏名を入力します");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 95;
            this.label2.Text = "住所：";
            this.toolTip1.SetToolTip(this.label2, "・大字もしくは町名を表示されます。\r\n・番地等を追加入力します。\r\n・Ini_File(町内会コード)で大字もしくは町名を指定します。");
            // 
            // アイコンB
            // 
            this.アイコンB.Location = new System.Drawing.Point(289, 37);
            this.アイコンB.Name = "アイコンB";
            this.アイコンB.Size = new System.Drawing.Size(44, 44);
            this.アイコンB.TabIndex = 107;
            this.アイコンB.Text = "アイ\r\nコン";
            this.toolTip1.SetToolTip(this.アイコンB, "・表示する「アイコン」を指定します。\r\n・「助け合い登録」画面で切り替えます。");
            this.アイコンB.UseVisualStyleBackColor = true;
            this.アイコンB.Click += new System.EventHandler(this.アイコンB_Click);
            // 
            // リンクCB
            // 
            this.リンクCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.リンクCB.Appearance = System.Windows.Forms.Appearance.Button;
            this.リンクCB.AutoSize = true;
            this.リンクCB.Location = new System.Drawing.Point(340, 48);
            this.リンクCB.Name = "リンクCB";
            this.リンクCB.Size = new System.Drawing.Size(63, 22);
            this.リンクCB.TabIndex = 108;
            this.リンクCB.Text = "リンク設定";
            this.toolTip1.SetToolTip(this.リンクCB, "・表示する「画像」を指定します。\r\n・「助け合い登録」画面で切り替えます。");
            this.リンクCB.UseVisualStyleBackColor = true;
            this.リンクCB.CheckedChanged += new System.EventHandler(this.リンクCB_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(220, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 109;
            this.label7.Text = "世帯状況：";
            this.toolTip1.SetToolTip(this.label7, "・世帯状況を選択します。");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(219, 113);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 110;
            this.label8.Text = "歩行程度：";
            this.toolTip1.SetToolTip(this.label8, "・歩行程度を選択します。");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(219, 135);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 111;
            this.label9.Text = "健康状態：";
            this.toolTip1.SetToolTip(this.label9, "・健康状態を選択します。");
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(218, 156);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 112;
            this.label11.Text = "介護認定：";
            this.toolTip1.SetToolTip(this.label11, "・介護認定を選択します。");
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(204, 181);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 12);
            this.label12.TabIndex = 113;
            this.label12.Text = "必要支援事項：";
            this.toolTip1.SetToolTip(this.label12, "・必要支援事項を選択します。\r\n・複数項目選択できます。\r\n");
            // 
            // 世帯状況CB
            // 
            this.世帯状況CB.BackColor = System.Drawing.SystemColors.Control;
            this.世帯状況CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.世帯状況CB.FormattingEnabled = true;
            this.世帯状況CB.Location = new System.Drawing.Point(276, 87);
            this.世帯状況CB.Name = "世帯状況CB";
            this.世帯状況CB.Size = new System.Drawing.Size(135, 20);
            this.世帯状況CB.TabIndex = 114;
            this.toolTip1.SetToolTip(this.世帯状況CB, "・世帯状況を選択します。");
            // 
            // 歩行程度CB
            // 
            this.歩行程度CB.BackColor = System.Drawing.SystemColors.Control;
            this.歩行程度CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.歩行程度CB.FormattingEnabled = true;
            this.歩行程度CB.Location = new System.Drawing.Point(276, 109);
            this.歩行程度CB.Name = "歩行程度CB";
            this.歩行程度CB.Size = new System.Drawing.Size(135, 20);
            this.歩行程度CB.TabIndex = 115;
            this.toolTip1.SetToolTip(this.歩行程度CB, "・歩行程度を選択します。");
            // 
            // 健康状態CB
            // 
            this.健康状態CB.BackColor = System.Drawing.SystemColors.Control;
            this.健康状態CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.健康状態CB.FormattingEnabled = true;
            this.健康状態CB.Location = new System.Drawing.Point(276, 131);
            this.健康状態CB.Name = "健康状態CB";
            this.健康状態CB.Size = new System.Drawing.Size(135, 20);
            this.健康状態CB.TabIndex = 116;
            this.toolTip1.SetToolTip(this.健康状態CB, "・健康状態を選択します。");
            // 
            // 介護認定CB
            // 
            this.介護認定CB.BackColor = System.Drawing.SystemColors.Control;
            this.介護認定CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.介護認定CB.FormattingEnabled = true;
            this.介護認定CB.Location = new System.Drawing.Point(276, 153);
            this.介護認定CB.Name = "介護認定CB";
            this.介護認定CB.Size = new System.Drawing.Size(135, 20);
            this.介護認定CB.TabIndex = 117;
            this.toolTip1.SetToolTip(this.介護認定CB, "・介護認定を選択します。");
            // 
            // 必要支援事項LB
            // 
            this.必要支援事項LB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.必要支援事項LB.FormattingEnabled = true;
            this.必要支援事項LB.ItemHeight = 12;
            this.必要支援事項LB.Location = new System.Drawing.Point(198, 195);
            this.必要支援事項LB.Name = "必要支援事項LB";
            this.必要支援事項LB.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.必要支援事項LB.Size = new System.Drawing.Size(135, 76);
            this.必要支援事項LB.TabIndex = 118;
            this.toolTip1.SetToolTip(this.必要支援事項LB, "・必要支援事項を選択します。\r\n・複数項目選択できます。");
            // 
            // 追加B
            // 
            this.追加B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.追加B.Location = new System.Drawing.Point(340, 243);
            this.追加B.Name = "追加B";
            this.追加B.Size = new System.Drawing.Size(69, 23);
            this.追加B.TabIndex = 119;
            this.追加B.Text = "追加";
            this.toolTip1.SetToolTip(this.追加B, "・助け合い情報を登録します。");
            this.追加B.UseVisualStyleBackColor = true;
            this.追加B.Click += new System.EventHandler(this.追加B_Click);
            // 
            // 絵文字B
            // 
            this.絵文字B.Location = new System.Drawing.Point(231, 37);
            this.絵文字B.Name = "絵文字B";
            this.絵文字B.Size = new System.Drawing.Size(44, 44);
            this.絵文字B.TabIndex = 120;
            this.絵文字B.Text = "絵文字";
            this.toolTip1.SetToolTip(this.絵文字B, "・表示する「絵文字」を指定します。\r\n・「助け合い登録」画面で切り替えます・");
            this.絵文字B.UseVisualStyleBackColor = true;
            this.絵文字B.Click += new System.EventHandler(this.絵文字B_Click);
            // 
            // 助け合いマップ登録
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(414, 276);
            this.Controls.Add(this.絵文字B);
            this.Controls.Add(this.追加B);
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
            this.Name = "助け合いマップ登録";
            this.Text = "助け合いマップ登録";
            this.toolTip1.SetToolTip(this, "・「助け合い」情報を登録します。\r\n・IniFileの「助け合いID」にIDを設定します。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.助け合いマップ登録_FormClosed);
            this.Load += new System.EventHandler(this.助け合いマップ登録_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.助け合いマップ登録_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.助け合いマップ登録_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.助け合いマップ登録_KeyUp);
            this.MouseEnter += new System.EventHandler(this.助け合いマップ登録_MouseEnter);
            this.Resize += new System.EventHandler(this.助け合いマップ登録_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
