/*
 * Provides an always-on-top tool window where the user picks a 作成ID and up to four dates, then
 * adds a new fill record, or changes or deletes the existing record at index s_mod of l.al_DATA.
 * Other code sets the shared state first (s_pos or s_mod, s_inp, s_inp_塗潰し_旧, s_基点) and calls
 * Disp_入力データ, which copies the dates into the text boxes and picks the buttons and colours. The
 * date boxes open a modal picker that hands back its text through s_datetime. B1_Click and
 * B2_Click check the dates, write through Program, queue a recovery entry with Program.Add_SAVE
 * and redraw the main window through all_disp.
 */
using System;
using System.Windows.Forms;             //  MessageBox
using System.Drawing;
using System.Collections;               //  ArrayList
using sydaVia;

namespace sydaVia
{
    using static Program;

    /// <summary>
    /// 住居塗潰し クラス
    /// </summary>
    public partial class 住居塗潰し : Form
    {
        /// <summary>
        /// Set to the open instance in Load so other code can reach this window.
        /// </summary>
        public static 住居塗潰し s_Form_住居塗潰し;

        /// <summary>
        /// Both minimums are taken from the designer size in Load and enforced in Resize.
        /// </summary>
        public int sc_Width_Min;                    //  Form最小幅
        public int sc_Height_Min;                   //  Form最小高さ

        /// <summary>
        /// Exchange buffer for the date dialogs: seeded from a text box before the dialog opens and
        /// copied back into that box after it closes.
        /// </summary>
        public string s_datetime;
        /// <summary>
        /// Holds the first two characters of the selected combo item, or "" when no ID is chosen;
        /// both buttons refuse to act while it is empty.
        /// </summary>
        public string s_作成ID = "";
        /// <summary>
        /// Nonzero state for add mode: -1 means no new area has been supplied, so Disp_入力データ hides
        /// both buttons and B2_Click refuses to add.
        /// </summary>
        public int s_pos = -1;
        /// <summary>
        /// Index into l.al_DATA of the record being changed or deleted; -1 selects add mode, and
        /// both buttons set it back to -1 after success.
        /// </summary>
        public int s_mod = -1;
        /// <summary>
        /// Working record whose T1–T4 receive the parsed dates; in add mode its al_pos also
        /// supplies the outline points copied into the new record.
        /// </summary>
        public Program.INP_DATA s_inp = new INP_DATA();             //  塗潰しデータ
        public Program.DISP_DATA s_disp_元住居;                     //  disp元住居データ

        /// <summary>
        /// Copied into the new record's IDO/KEIDO and into both corners of its hani before the
        /// outline points are added.
        /// </summary>
        public Program.ITI s_基点 = new Program.ITI();      //  塗潰し時の基点位置
        /// <summary>
        /// Record as it stood before editing: B1_Click compares against it to detect changes and
        /// copies it into the update, and the delete path reads its manage_pos, data_len and open
        /// forms.
        /// </summary>
        public Program.INP_DATA s_inp_塗潰し_旧;
        public Point[] s_apt;                                               //  データ図形用Point
        /// <summary>
        /// Colour of the selected ID; a display colour equal to it in all four channels means the
        /// record stores no colour of its own.
        /// </summary>
        public SolidBrush s_brush_基本;
        public SolidBrush s_brush_表示;

        /// <summary>
        /// 住居塗潰し コンストラクタ
        /// </summary>
        public 住居塗潰し()
        {
            InitializeComponent();
        }
        /// <summary>
        ///  住居塗潰し Form_Load
        /// </summary>
        private void 住居塗潰し_Load(object sender, EventArgs e)
        {
            L l = L.GetInstance();

            s_Form_住居塗潰し = this;

            // Owned by the main form and kept on top of it; the date handlers turn TopMost off
            // only while their dialog is open.
            Owner = sydaVia.Form_sydaVia;
            TopMost = true;

            //  最小サイズ設定
            sc_Width_Min = Width;
            sc_Height_Min = Height;

            // Places the window just inside l.rc, to the right of the 業務 strip and below the
            // caption and menu strip; e.g. rc.Left 100, border width 4 and strip width 30 give X =
            // 134.
            Location = new System.Drawing.Point(l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width,
                                          l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);

            // Filling the combo here also restores any earlier selection, which raises
            // SelectedIndexChanged and sets s_作成ID and the brushes.
            Set_作成IDCB();  //作成IDCB

            // Load chooses the buttons from s_mod alone; Disp_入力データ later also checks s_pos.
            if (s_mod == -1)
            {
                B1.Visible = false;
                B2.Visible = true;
                B2.Text = "追加";
            }
            else
            {
                B1.Visible = true;
                B1.Text = "変更";
                B2.Visible = true;
                B2.Text = "削除";
            }
            // Both brushes start with the same colour (the designer's label colour), so until an
            // ID is chosen the add and change paths see no colour of its own.
            s_brush_基本 = new SolidBrush(表示色L.BackColor);
            s_brush_表示 = new SolidBrush(表示色L.BackColor);
        }
        /// <summary>
        /// Copies the dates from s_inp into the boxes and sets the buttons and brushes from s_pos,
        /// s_mod and the chosen ID; it must run after those fields are set.
        /// </summary>
        public void Disp_入力データ()
        {
            L l = L.GetInstance();

            // With l.b_和歴入力 set the boxes show the 和歴2 form of each date, otherwise the MOJI text;
            // B1 and B2 read the boxes back into MOJI.
            if (l.b_和歴入力)
            {
                生成開始TB.Text = s_inp.T1.和歴2;
                生成確定TB.Text = s_inp.T2.和歴2;
                消滅開始TB.Text = s_inp.T3.和歴2;
                消滅確定TB.Text = s_inp.T4.和歴2;
            }
            else
            {
                生成開始TB.Text = s_inp.T1.MOJI;
                生成確定TB.Text = s_inp.T2.MOJI;
                消滅開始TB.Text = s_inp.T3.MOJI;
                消滅確定TB.Text = s_inp.T4.MOJI;
            }
            // Add mode with no area (s_pos == -1) hides both buttons, add mode with an area shows
            // only 追加, and edit mode shows 変更 and 削除.
            if (s_mod == -1)
            {
                if (s_pos == -1)
                {
                    B1.Visible = false;
                    B2.Visible = false;
                }
                else
                {
                    B1.Visible = false;
                    B2.Visible = true;
                    B2.Text = "追加";
                }
            }
            else
            {
                B1.Visible = true;
                B1.Text = "変更";
                B2.Visible = true;
                B2.Text = "削除";
            }
            // When a record or area is loaded, only the display brush changes, and only if flag
            // bit 0x08 says det holds a colour; otherwise the brushes keep their earlier colours.
            if (s_pos != -1 || s_mod != -1)
            {
                if ((s_inp.flag & 0x08) == 0x08)
                {
                    s_brush_表示 = new SolidBrush(Color.FromArgb(s_inp.det.alpha, s_inp.det.red, s_inp.det.green, s_inp.det.blue));
                }
            }
            else if (s_作成ID != "")
            {
                // ATTR[1] to ATTR[4] of the ID's entry give alpha, red, green and blue, so both
                // brushes start equal and the record stores no colour of its own.
                Program.INP_MANAGE manage = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(s_作成ID)];
                s_brush_基本 = new SolidBrush(Color.FromArgb(manage.ATTR[1], manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]));
                s_brush_表示 = new SolidBrush(Color.FromArgb(manage.ATTR[1], manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]));
            }
            Invalidate();
        }
        /// <summary>
        /// 住居塗潰し　FormClosed
        /// </summary>
        private void 住居塗潰し_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the main form's reference so it no longer routes to this closed window, then
            // redraws.
            sydaVia.Form_sydaVia.s_form_住居塗潰し = null;
            sydaVia.Form_sydaVia.all_disp();
        }
        /// <summary>
        /// 住居塗潰し Resize
        /// </summary>
        private void 住居塗潰し_Resize(object sender, EventArgs e)
        {
            // Clamps back to the size recorded in Load; e.g. a drag to width 200 with a minimum of
            // 302 is undone to 302.
            if (Width < sc_Width_Min)
            {
                Width = sc_Width_Min;
            }
            if (Height < sc_Height_Min)
            {
                Height = sc_Height_Min;
            }
        }
        /// <summary>
        /// 住居塗潰し KeyUp
        /// </summary>
        private void 住居塗潰し_KeyUp(object sender, KeyEventArgs e)
        {
            // Key handling is shared with Program, so keys behave the same here as elsewhere.
            Program.KeyUp(e);
        }
        /// <summary>
        /// 住居塗潰し KeyDown
        /// </summary>
        private void 住居塗潰し_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }
        /// <summary>
        /// 作成ID ComboBox 設定
        /// </summary>
        public void Set_作成IDCB()
        {
            // Rebuilds the combo list while keeping the user's choice, matched by the
            // two-character ID prefix.
            string id;

            L l = L.GetInstance();

            string selID = null;
            // Each item must be at least two characters long, because Substring(0, 2) throws on
            // shorter text.
            if (作成IDCB.SelectedIndex != -1)
            {
                selID = ((string)作成IDCB.SelectedItem).Substring(0, 2);
            }
            作成IDCB.Items.Clear();
            // With no base pattern every ID entry not marked DELETE == 1 is listed as "ID MEISYO";
            // otherwise only the IDs named by the pattern are listed.
            if (l.st_BASE_PATTERN == "")
            {
                foreach (Program.INP_MANAGE Manage in l.al_ID)
                {
                    if (Manage.DELETE == 1)
                    {
                        continue;
                    }
                    作成IDCB.Items.Add(Manage.ID + " " + Manage.MEISYO);
                }
            }
            else
            {
                // Only the first pattern whose NAME equals l.st_BASE_PATTERN is used; the break
                // after the inner loops ends the search.
                for (int pattern = 0; pattern < l.al_PATTERN.Count; pattern++)
                {
                    Program.DISP_PATTERN disp_PATTERN = (Program.DISP_PATTERN)l.al_PATTERN[pattern];
                    if (l.st_BASE_PATTERN != disp_PATTERN.NAME)
                    {
                        continue;
                    }
                    ArrayList al_ID = new ArrayList();
                    // Sep_String_to_Array fills al_ID from the pattern's PATTERN text, and each
                    // resulting string becomes one item.
                    Program.Sep_String_to_Array(disp_PATTERN.PATTERN, al_ID);
                    foreach (string s in al_ID)
                    {
                        作成IDCB.Items.Add(s);
                    }
                    // Each plain item that equals an entry's ID is replaced in place by "ID
                    // MEISYO"; once replaced, the longer text no longer matches any further entry,
                    // and DELETE is not checked in this branch.
                    for (int id_no = 0; id_no < 作成IDCB.Items.Count; id_no++)
                    {
                        id = 作成IDCB.Items[id_no].ToString();
                        for (int manage_pos = 0; manage_pos < l.al_ID.Count; manage_pos++)
                        {
                            Program.INP_MANAGE manage = (Program.INP_MANAGE)l.al_ID[manage_pos];
                            if (id == manage.ID)
                            {
                                id = id + " " + manage.MEISYO;
                                作成IDCB.Items.RemoveAt(id_no);
                                作成IDCB.Items.Insert(id_no, id);
                            }
                        }
                    }
                    break;
                }
            }
            // Restores the earlier choice by comparing two-character prefixes; if the ID is gone,
            // nothing is selected and s_作成ID keeps its old value.
            if (selID != null)
            {
                for (int id_no = 0; id_no < 作成IDCB.Items.Count; id_no++)
                {
                    id = 作成IDCB.Items[id_no].ToString().Substring(0, 2);
                    if (selID == id)
                    {
                        作成IDCB.SelectedIndex = id_no;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 住居塗潰し MouseEnter
        /// </summary>
        private void 住居塗潰し_MouseEnter(object sender, EventArgs e)
        {
            L l = L.GetInstance();

            // With l.b_FOCUS移動 set, moving the pointer over the window gives it focus, so key
            // events reach the handlers above.
            if (l.b_FOCUS移動)
            {
                this.Focus();
            }
        }
        /// <summary>
        /// Puts the mode message on the main form and copies the brush colours into the two swatch
        /// labels.
        /// </summary>
        private void 住居塗潰し_Paint(object sender, PaintEventArgs e)
        {
            L l = L.GetInstance();

            if (s_mod != -1)
            {
                sydaVia.Form_sydaVia.s_msg = "住居塗潰しデータを変更/削除します。";
            }
            // Tested after s_mod, so when both are set the add message wins.
            if (s_pos != -1)
            {
                sydaVia.Form_sydaVia.s_msg = "住居塗潰しデータを登録します。";
            }
            // The swatches show only what the brushes hold, so any brush change needs Invalidate
            // to appear.
            if (s_brush_基本 != null)
            {
                基本色L.BackColor = s_brush_基本.Color;
            }
            if (s_brush_表示 != null)
            {
                表示色L.BackColor = s_brush_表示.Color;
            }
        }
        /// <summary>
        /// 作成IDCB SelectedIndexChanged
        /// </summary>
        private void 作成IDCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            L l = L.GetInstance();

            // Cleared first so that a cleared selection, including the one set below on rejection,
            // leaves no ID chosen.
            s_作成ID = "";
            if (作成IDCB.SelectedIndex == -1)
            {
                return;
            }
            s_作成ID = 作成IDCB.Items[作成IDCB.SelectedIndex].ToString().Substring(0, 2);

            // An ID is accepted only if every l.al_DATA record of that class has "A4" as its first
            // attribute, the value B2_Click gives new fill records.
            foreach (Program.INP_DATA inp_data in l.al_DATA)
            {
                if (inp_data.data_class == s_作成ID && (string)inp_data.al_attr[0] != "A4")
                {
                    MessageBox.Show("塗潰しでないデータが在るIDです。", "エラー");
                    s_作成ID = "";
                    // Setting SelectedIndex to -1 raises this handler again, which returns early
                    // at the -1 check.
                    作成IDCB.SelectedIndex = -1;
                    return;
                }
            }
            // Choosing an ID resets both brushes to its colour, dropping any display colour picked
            // earlier.
            Program.INP_MANAGE manage = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(s_作成ID)];
            s_brush_基本 = new SolidBrush(Color.FromArgb(manage.ATTR[1], manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]));
            s_brush_表示 = new SolidBrush(Color.FromArgb(manage.ATTR[1], manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]));
            Invalidate();
        }
        /// <summary>
        /// 生成開始T Double Click
        /// (事象開始日時設定Form表示)
        /// </summary>
        private void 生成開始TB_DoubleClick(object sender, EventArgs e)
        {
            // All four date handlers work alike; only the text box and the s_item name passed to
            // the dialog differ.
            L l = L.GetInstance();

            // The dialog gets this form through s_住居塗潰し; whatever s_datetime holds after it closes
            // goes back into the box, so an unchanged value leaves the text as it was.
            s_datetime = 生成開始TB.Text;
            // l.b_和歴入力 chooses the 和歴入力 dialog, otherwise 日時選択, matching the text form Disp_入力データ
            // shows.
            if (l.b_和歴入力)
            {
                和歴入力 frm = new 和歴入力();
                frm.s_link = 10;   //  link = 消滅指定
                frm.s_住居塗潰し = this;
                frm.s_item = "生成開始";
                // The dialog is placed one pixel up and left of the box's top-left corner on
                // screen.
                frm.s_location = new Point(生成開始TB.PointToScreen(new Point(0, 0)).X - 1, 生成開始TB.PointToScreen(new Point(0, 0)).Y - 1);
                // TopMost is off during ShowDialog so this window does not cover the modal dialog,
                // and it is turned back on afterwards.
                TopMost = false;
                frm.ShowDialog();
                TopMost = true;
            }
            else
            {
                日時選択 frm = new 日時選択();
                frm.s_link = 10;   //  link = 消滅指定
                frm.s_住居塗潰し = this;
                frm.s_item = "生成開始";
                frm.s_location = new Point(生成開始TB.PointToScreen(new Point(0, 0)).X - 1, 生成開始TB.PointToScreen(new Point(0, 0)).Y - 1);
                TopMost = false;
                frm.ShowDialog();
                TopMost = true;
            }
            生成開始TB.Text = s_datetime;
        }
        /// <summary>
        /// 生成確定T Double Click
        /// (事象消滅日時設定Form表示)
        /// </summary>
        private void 生成確定TB_DoubleClick(object sender, EventArgs e)
        {
            L l = L.GetInstance();

            s_datetime = 生成確定TB.Text;
            if (l.b_和歴入力)
            {
                和歴入力 frm = new 和歴入力();
                frm.s_link = 10;   //  link = 消滅指定
                frm.s_住居塗潰し = this;
                frm.s_item = "生成確定";
                frm.s_location = new Point(生成確定TB.PointToScreen(new Point(0, 0)).X - 1, 生成確定TB.PointToScreen(new Point(0, 0)).Y - 1);
                TopMost = false;
                frm.ShowDialog();
                TopMost = true;
            }
            else
            {
                日時選択 frm = new 日時選択();
                frm.s_link = 10;   //  link = 消滅指定
                frm.s_住居塗潰し = this;
                frm.s_item = "生成確定";
                frm.s_location = new Point(生成確定TB.PointToScreen(new Point(0, 0)).X - 1, 生成確定TB.PointToScreen(new Point(0, 0)).Y - 1);
                TopMost = false;
                frm.ShowDialog();
                TopMost = true;
            }
            生成確定TB.Text = s_datetime;
        }
        /// <summary>
        /// 消滅開始T Double Click
        /// (事象開始日時設定Form表示)
        /// </summary>
        private void 消滅開始TB_DoubleClick(object sender, EventArgs e)
        {
            L l = L.GetInstance();

            s_datetime = 消滅開始TB.Text;
            if (l.b_和歴入力)
            {
                和歴入力 frm = new 和歴入力();
                frm.s_link = 10;   //  link = 消滅指定
                frm.s_住居塗潰し = this;
                frm.s_item = "消滅開始";
                frm.s_location = new Point(消滅開始TB.PointToScreen(new Point(0, 0)).X - 1, 消滅開始TB.PointToScreen(new Point(0, 0)).Y - 1);
                TopMost = false;
                frm.ShowDialog();
                TopMost = true;
            }
            else
            {
                日時選択 frm = new 日時選択();
                frm.s_link = 10;   //  link = 消滅指定
                frm.s_住居塗潰し = this;
                frm.s_item = "消滅開始";
                frm.s_location = new Point(消滅開始TB.PointToScreen(new Point(0, 0)).X - 1, 消滅開始TB.PointToScreen(new Point(0, 0)).Y - 1);
                TopMost = false;
                frm.ShowDialog();
                TopMost = true;
            }
            消滅開始TB.Text = s_datetime;
        }
        /// <summary>
        /// 消滅確定T Double Click
        /// (事象消滅日時設定Form表示)
        /// </summary>
        private void 消滅確定TB_DoubleClick(object sender, EventArgs e)
        {
            L l = L.GetInstance();

            s_datetime = 消滅確定TB.Text;
            if (l.b_和歴入力)
            {
                和歴入力 frm = new 和歴入力();
                frm.s_link = 10;   //  link = 消滅指定
                frm.s_住居塗潰し = this;
                frm.s_item = "消滅確定";
                frm.s_location = new Point(消滅確定TB.PointToScreen(new Point(0, 0)).X - 1, 消滅確定TB.PointToScreen(new Point(0, 0)).Y - 1);
                TopMost = false;
                frm.ShowDialog();
                TopMost = true;
            }
            else
            {
                日時選択 frm = new 日時選択();
                frm.s_link = 10;   //  link = 消滅指定
                frm.s_住居塗潰し = this;
                frm.s_item = "消滅確定";
                frm.s_location = new Point(消滅確定TB.PointToScreen(new Point(0, 0)).X - 1, 消滅確定TB.PointToScreen(new Point(0, 0)).Y - 1);
                TopMost = false;
                frm.ShowDialog();
                TopMost = true;
            }
            消滅確定TB.Text = s_datetime;
        }
        /// <summary>
        /// 表示色L MouseClick
        /// 表示色設定
        /// </summary>
        private void 表示色L_MouseClick(object sender, MouseEventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                // The colour dialog does not return alpha, so the current alpha is kept and only
                // R, G and B are taken from it; e.g. alpha 128 with (0, 0, 255) picked gives (128,
                // 0, 0, 255).
                Color color = s_brush_表示.Color;
                int 透明度 = color.A;   //   透明度
                cd.Color = s_brush_表示.Color;
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    // Only the display brush changes; the base brush is a separate object, so the
                    // two now differ, and on save the record will store its own colour.
                    s_brush_表示.Color = Color.FromArgb(透明度, cd.Color.R, cd.Color.G, cd.Color.B);
                    Invalidate();
                    sydaVia.Form_sydaVia.all_disp();
                }
            }
        }
        /// <summary>
        /// 変更B　Click 住居塗潰し変更登録
        /// </summary>
        private void B1_Click(object sender, EventArgs e)
        {
            string result;
            int save = 0;

            Program.INP_DATA h = new INP_DATA();
            L l = L.GetInstance();

            // Update path for the record at s_mod: it checks the dates, skips the write if nothing
            // changed, then updates the record and queues an undo entry holding the old and new
            // copies.
            if(l.b_myexpdb_write == false)
            {
                MessageBox.Show("データ登録/削除は出来ません。", "エラー",  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (s_作成ID == "")
            {
                MessageBox.Show("作成IDが指定されていません。", "エラー");
                return;
            }
            if (s_mod == -1)
            {
                MessageBox.Show("変更データが指定されていません。", "エラー");
                return;
            }
            // l.b_日付入力中 stays false while the dates are checked, and every exit below sets it back
            // to true.
            l.b_日付入力中 = false;
            s_inp.T1.MOJI = 生成開始TB.Text;
            // INP_DATE_CHECK returns null when MOJI is accepted; any other value is its error
            // text, shown in the message.
            result = s_inp.T1.INP_DATE_CHECK();
            if (result != null)
            {
                MessageBox.Show("生成開始日エラー(" + result + ")。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            // A box that holds text but yields BYO 0 was not parsed as a date, while an empty box
            // leaving BYO 0 means no date.
            if (生成開始TB.Text != "" && 生成開始TB.Text !=null && s_inp.T1.BYO == 0)
            {
                MessageBox.Show("正しい生成開始日を入力して下さい。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            s_inp.T2.MOJI = 生成確定TB.Text;
            result = s_inp.T2.INP_DATE_CHECK();
            if (result != null)
            {
                MessageBox.Show("生成確定日エラー(" + result + ")。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            if (生成確定TB.Text != "" && 生成確定TB.Text != null && s_inp.T2.BYO == 0)
            {
                MessageBox.Show("正しい生成確定日を入力して下さい。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            // Ordering is checked only between dates that are set (BYO != 0); e.g. T1 = 500 with
            // T2 = 0 passes, but T1 = 500 with T2 = 400 is rejected.
            if (s_inp.T2.BYO != 0 && s_inp.T1.BYO != 0 && s_inp.T1.BYO > s_inp.T2.BYO)
            {
                MessageBox.Show("生成確定日の方が前です。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            s_inp.T3.MOJI = 消滅開始TB.Text;
            result = s_inp.T3.INP_DATE_CHECK();
            if (result != null)
            {
                MessageBox.Show("消滅開始日エラー(" + result + ")。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            if (消滅開始TB.Text != "" && 消滅開始TB.Text != null && s_inp.T3.BYO == 0)
            {
                MessageBox.Show("正しい消滅開始日を入力して下さい。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            // The removal start must not come before either creation date that is set; e.g. T1 =
            // 500, T2 = 0, T3 = 400 fails because 500 > 400.
            if (s_inp.T3.BYO != 0)
            {
                if (s_inp.T1.BYO != 0 && s_inp.T1.BYO > s_inp.T3.BYO ||
                    s_inp.T2.BYO != 0 && s_inp.T2.BYO > s_inp.T3.BYO)
                {
                    MessageBox.Show("消滅開始日の方が前です。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
            }
            s_inp.T4.MOJI = 消滅確定TB.Text;
            result = s_inp.T4.INP_DATE_CHECK();
            if (result != null)
            {
                MessageBox.Show("消滅確定日エラー(" + result + ")。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            if (消滅確定TB.Text != "" && 消滅確定TB.Text != null && s_inp.T4.BYO == 0)
            {
                MessageBox.Show("正しい消滅確定日を入力して下さい。", "エラー");
                l.b_日付入力中 = true;
                return;
            }
            // The removal end must not come before any earlier date that is set, so the dates that
            // are set run T1 ≤ T2 ≤ T3 ≤ T4.
            if (s_inp.T4.BYO != 0)
            {
                if (s_inp.T1.BYO != 0 && s_inp.T1.BYO > s_inp.T4.BYO ||
                    s_inp.T2.BYO != 0 && s_inp.T2.BYO > s_inp.T4.BYO ||
                    s_inp.T3.BYO != 0 && s_inp.T3.BYO > s_inp.T4.BYO)
                {
                    MessageBox.Show("消滅確定日の方が前です。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
            }
            l.b_日付入力中 = true;

            save = 0;       //  0:無し 1:有り
            // Any changed date forces a save; with the dates the same, the colour decides.
            if (s_inp_塗潰し_旧.T1.BYO != s_inp.T1.BYO ||
                s_inp_塗潰し_旧.T2.BYO != s_inp.T2.BYO ||
                s_inp_塗潰し_旧.T3.BYO != s_inp.T3.BYO ||
                s_inp_塗潰し_旧.T4.BYO != s_inp.T4.BYO)
            {
                save = 1;
            }
            else
            {
                // The display colour equals the base colour, so saving is needed only if the old
                // record had its own colour (bit 0x08) that must now be dropped.
                if (s_brush_基本.Color.A == s_brush_表示.Color.A &&
                    s_brush_基本.Color.R == s_brush_表示.Color.R &&
                    s_brush_基本.Color.G == s_brush_表示.Color.G &&
                    s_brush_基本.Color.B == s_brush_表示.Color.B)
                {
                    if ((s_inp_塗潰し_旧.flag & 0x08) == 0x08)
                    {
                        save = 1;
                    }
                }
                else
                {
                    // The display colour differs: saving is needed unless the old record already
                    // held exactly this colour in det.
                    if ((s_inp_塗潰し_旧.flag & 0x08) == 0x08)
                    {
                        if (s_inp_塗潰し_旧.det.alpha == s_brush_表示.Color.A &&
                            s_inp_塗潰し_旧.det.red == s_brush_表示.Color.R &&
                            s_inp_塗潰し_旧.det.green == s_brush_表示.Color.G &&
                            s_inp_塗潰し_旧.det.blue == s_brush_表示.Color.B)
                        {
                        }
                        else
                        {
                            save = 1;
                        }
                    }
                    else
                    {
                        save = 1;
                    }
                }
            }
            if (save == 0)
            {
                MessageBox.Show("変更データが有りません。", "警告");
                return;
            }
            // The recovery entry keeps a full copy of the record as it was, taken before h is
            // built from it.
            Program.QUEUE queue = new Program.QUEUE();
            Program.リカバリー リカバリー = new Program.リカバリー();
            リカバリー.区分 = 2;    //  2:修正
            リカバリー.入力_旧 = new INP_DATA();
            リカバリー.入力_旧.copy(s_inp_塗潰し_旧);

            // h starts as a copy of the old record, so position, attributes and points are carried
            // over and only dates, flag, colour and update date change.
            h.copy(s_inp_塗潰し_旧);
            h.T1.BYO = s_inp.T1.BYO;
            h.T1.TO_DATE_TIME();
            // DATE_HANI gets each new BYO along with l.MIN_BYO and l.MAX_BYO by reference so it
            // can update the shared range.
            Program.DATE_HANI(h.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
            h.T2.BYO = s_inp.T2.BYO;
            h.T2.TO_DATE_TIME();
            Program.DATE_HANI(h.T2.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
            h.T3.BYO = s_inp.T3.BYO;
            h.T3.TO_DATE_TIME();
            Program.DATE_HANI(h.T3.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
            h.T4.BYO = s_inp.T4.BYO;
            h.T4.TO_DATE_TIME();
            Program.DATE_HANI(h.T4.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
            if (s_brush_基本.Color.A == s_brush_表示.Color.A &&
                s_brush_基本.Color.R == s_brush_表示.Color.R &&
                s_brush_基本.Color.G == s_brush_表示.Color.G &&
                s_brush_基本.Color.B == s_brush_表示.Color.B)
            {
                // The display colour matches the base colour, so no colour of its own is stored:
                // masking with 0x77 clears bit 0x08 and also every bit above 0x7F.
                h.flag = (ushort)(s_inp.flag & 0x77);
            }
            else
            {
                // Setting bit 0x08 marks det as holding the display colour, which Disp_入力データ reads
                // back next time.
                h.flag = (ushort)(s_inp.flag | 0x08);
                h.det.alpha = s_brush_表示.Color.A;
                h.det.red = s_brush_表示.Color.R;
                h.det.green = s_brush_表示.Color.G;
                h.det.blue = s_brush_表示.Color.B;
            }

            // The update time is written as "G" text and then parsed by INP_DATE_CHECK to fill the
            // rest of update_date.
            h.update_date.MOJI = System.DateTime.Now.ToString("G");
            h.update_date.INP_DATE_CHECK();
            // The length is recomputed only after every field is set, so it matches the data
            // Change_INP_DATA receives.
            h.data_len = h.データ長();
            Program.Change_INP_DATA(h);
            // Change_INP_DATA reports failure through l.st_ERR; on failure nothing is queued and
            // s_mod is kept.
            if (l.st_ERR != "")
            {
                MessageBox.Show("住居塗潰し処理がエラーです。" + l.st_ERR, "エラー");
                return;
            }
            リカバリー.入力_新 = new INP_DATA();
            リカバリー.入力_新.copy(h);

            queue.al.Add(リカバリー);

            Program.Add_SAVE(queue);
            sydaVia.Form_sydaVia.s_msg = "住居塗潰しデータを変更しました。";
            Program.Set_町内会データ設定();
            // A fresh RECT_L resets the shared coordinate range before the redraw.
            l.rect_画面 = new Program.RECT_L();  //  座標範囲初期化
            sydaVia.Form_sydaVia.all_disp();

            // Returns the form to add mode; the button captions are not changed here but by
            // Disp_入力データ or Load.
            s_mod = -1;
            Invalidate();
        }
        /// <summary>
        /// 追加 / 削除 B Click
        /// 住居塗潰し追加登録
        /// </summary>
        private void B2_Click(object sender, EventArgs e)
        {
            int i;
            string result;

            // Handles both 追加 and 削除: s_mod == -1 adds a new record from s_inp and s_基点, otherwise
            // it deletes the record at s_mod.
            Program.L l = L.GetInstance();

            if (l.b_myexpdb_write == false)
            {
                MessageBox.Show("データ登録/削除は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (s_作成ID == "")
            {
                MessageBox.Show("作成IDが指定されていません。", "エラー");
                return;
            }
            if (s_mod == -1)        //  1:変更/削除 -1:追加
            {
                if (s_pos == -1)
                {
                    MessageBox.Show("追加データが選択されていません。", "エラー");
                    return;
                }
                // The date checks match B1_Click, including resetting l.b_日付入力中 on every exit.
                l.b_日付入力中 = false;
                s_inp.T1.MOJI = 生成開始TB.Text;
                result = s_inp.T1.INP_DATE_CHECK();
                if (result != null)
                {
                    MessageBox.Show("生成開始日エラー(" + result + ")。","エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (生成開始TB.Text != "" && 生成開始TB.Text != null && s_inp.T1.BYO == 0)
                {
                    MessageBox.Show("正しい生成開始日を入力して下さい。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                s_inp.T2.MOJI = 生成確定TB.Text;
                result = s_inp.T2.INP_DATE_CHECK();
                if (result != null)
                {
                    MessageBox.Show("生成確定日エラー(" + result + ")。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (生成確定TB.Text != "" && 生成確定TB.Text != null && s_inp.T2.BYO == 0)
                {
                    MessageBox.Show("正しい生成確定日を入力して下さい。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (s_inp.T2.BYO != 0 && s_inp.T1.BYO != 0 && s_inp.T1.BYO > s_inp.T2.BYO)
                {
                    MessageBox.Show("生成確定日の方が前です。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                s_inp.T3.MOJI = 消滅開始TB.Text;
                result = s_inp.T3.INP_DATE_CHECK();
                if (result != null)
                {
                    MessageBox.Show("消滅開始日エラー(" + result + ")。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (消滅開始TB.Text != "" && 消滅開始TB.Text != null && s_inp.T3.BYO == 0)
                {
                    MessageBox.Show("正しい消滅開始日を入力して下さい。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (s_inp.T3.BYO != 0)
                {
                    if (s_inp.T1.BYO != 0 && s_inp.T1.BYO > s_inp.T3.BYO ||
                        s_inp.T2.BYO != 0 && s_inp.T2.BYO > s_inp.T3.BYO)
                    {
                        MessageBox.Show("消滅開始日の方が前です。", "エラー");
                        l.b_日付入力中 = true;
                        return;
                    }
                }
                s_inp.T4.MOJI = 消滅確定TB.Text;
                result = s_inp.T4.INP_DATE_CHECK();
                if (result != null)
                {
                    MessageBox.Show("消滅確定日エラー(" + result + ")。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (消滅確定TB.Text != "" && 消滅確定TB.Text != null && s_inp.T4.BYO == 0)
                {
                    MessageBox.Show("正しい消滅確定日を入力して下さい。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (s_inp.T4.BYO != 0)
                {
                    if (s_inp.T1.BYO != 0 && s_inp.T1.BYO > s_inp.T4.BYO ||
                        s_inp.T2.BYO != 0 && s_inp.T2.BYO > s_inp.T4.BYO ||
                        s_inp.T3.BYO != 0 && s_inp.T3.BYO > s_inp.T4.BYO)
                    {
                        MessageBox.Show("消滅確定日の方が前です。", "エラー");
                        l.b_日付入力中 = true;
                        return;
                    }
                }
                l.b_日付入力中 = true;

                INP_DATA temp_inp = new INP_DATA();
                temp_inp.オーナ = l.処理町内会.コード;
                // The counter is raised before use, so a maximum of 0 gives the new record number
                // 1; the number stays used even if the write below fails.
                l.処理町内会.Max_入力データ番号++;
                temp_inp.データ番号 = l.処理町内会.Max_入力データ番号;
                // All three fields get the base point, so hani starts as a zero-size box that RECT
                // then widens with each outline point.
                temp_inp.IDO.BYO10000 = temp_inp.hani.HIDARISITA_IDO = temp_inp.hani.MIGIUE_IDO = s_基点.ido;
                temp_inp.KEIDO.BYO10000 = temp_inp.hani.HIDARISITA_KEIDO = temp_inp.hani.MIGIUE_KEIDO = s_基点.keido;
                temp_inp.data_class = s_作成ID;
                temp_inp.kiten_oiban = 0;
                // Flag starts at 1, and the colour branch below either keeps it (1 & 0x7F = 1) or
                // adds 0x08 (giving 9).
                temp_inp.flag = 1;
                temp_inp.T1.BYO = s_inp.T1.BYO;
                temp_inp.T1.TO_DATE_TIME();
                DATE_HANI(temp_inp.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                temp_inp.T2.BYO = s_inp.T2.BYO;
                temp_inp.T2.TO_DATE_TIME();
                DATE_HANI(temp_inp.T2.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                temp_inp.T3.BYO = s_inp.T3.BYO;
                temp_inp.T3.TO_DATE_TIME();
                DATE_HANI(temp_inp.T3.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                temp_inp.T4.BYO = s_inp.T4.BYO;
                temp_inp.T4.TO_DATE_TIME();
                DATE_HANI(temp_inp.T4.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                // "A4" as the first attribute is the value 作成IDCB_SelectedIndexChanged requires of
                // every record in an ID.
                temp_inp.al_attr.Add("A4");
                temp_inp.w_attr = "A4";
                temp_inp.attr_cnt = 1;
                if (s_brush_基本.Color.A == s_brush_表示.Color.A &&
                    s_brush_基本.Color.R == s_brush_表示.Color.R &&
                    s_brush_基本.Color.G == s_brush_表示.Color.G &&
                    s_brush_基本.Color.B == s_brush_表示.Color.B)
                {
                    temp_inp.flag = (ushort)(temp_inp.flag & 0x7F);
                }
                else
                {
                    temp_inp.flag = (ushort)(temp_inp.flag | 0x08);
                    temp_inp.det.alpha = s_brush_表示.Color.A;
                    temp_inp.det.red = s_brush_表示.Color.R;
                    temp_inp.det.green = s_brush_表示.Color.G;
                    temp_inp.det.blue = s_brush_表示.Color.B;
                }
                temp_inp.create_date.MOJI = System.DateTime.Now.ToString("G");
                temp_inp.create_date.INP_DATE_CHECK();
                // A new record has no update date, so update_date.BYO is 0.
                temp_inp.update_date.BYO = 0;   // 更新日

                if (s_inp.al_pos.Count != 0)                       //  座標位置リスト数
                {
                    // Each point is copied into a new ITI, so the new record shares no point
                    // objects with s_inp, which is replaced below.
                    for (i = 0; i < s_inp.al_pos.Count; i++)
                    {
                        Program.ITI point = (Program.ITI)s_inp.al_pos[i];
                        Program.ITI new_point = new Program.ITI();
                        new_point.ido = point.ido;          //  座標位置
                        new_point.keido = point.keido;      //  座標位置
                        temp_inp.al_pos.Add(new_point);
                        temp_inp.hani.RECT(new_point);      //  領域範囲設定
                    }
                }
                // The cast keeps only the low 16 bits of the count; e.g. 65536 points would be
                // stored as 0.
                temp_inp.pos_cnt = (ushort)s_inp.al_pos.Count;                        //  座標位置リスト数

                temp_inp.data_len = temp_inp.データ長();

                // INP_DATA_WRITE returns "" on success; any other text is shown as the error and
                // nothing is queued.
                result = Program.INP_DATA_WRITE(temp_inp);
                if (result != "")
                {
                    MessageBox.Show("塗潰し追加エラー発生:" + result, "エラー");
                    return;
                }
                // The undo entry for an add holds only the new record, with 入力_旧 left unset.
                Program.リカバリー revert = new Program.リカバリー();
                revert.区分 = 2;    //   2:修正
                revert.入力_新 = new INP_DATA();
                revert.入力_新.copy(temp_inp);

                Program.QUEUE queue = new Program.QUEUE();
                queue.al.Add(revert);
                Program.Add_SAVE(queue);

                Program.Set_町内会データ設定();
                l.rect_画面 = new Program.RECT_L();  //  座標範囲初期化

                // Clearing s_pos and s_inp means the next add needs a new area and points.
                s_pos = -1;
                s_inp = new INP_DATA();

                sydaVia.Form_sydaVia.s_msg = "住居塗潰しデータを登録しました。";
                sydaVia.Form_sydaVia.all_disp();
                Invalidate();
            }
            else
            {
                // The store for the record's manage_pos is fetched first, and the record's
                // manage_pos is then set to -1; the write-error path restores it.
                Program.X05_STORE store = Program.Get_入力データ管理情報位置(s_inp_塗潰し_旧.manage_pos);
                s_inp_塗潰し_旧.manage_pos = -1;

                // Each window still open on the deleted record is closed; these closes are not
                // undone if the update below fails.
                if (s_inp_塗潰し_旧.form_データ変更 != null)
                {
                    s_inp_塗潰し_旧.form_データ変更.Close();
                }
                if (s_inp_塗潰し_旧.form_画像表示 != null)
                {
                    s_inp_塗潰し_旧.form_画像表示.Close();
                }
                if (s_inp_塗潰し_旧.form_支援者表示 != null)
                {
                    s_inp_塗潰し_旧.form_支援者表示.Close();
                }
                if (s_inp_塗潰し_旧.form_対象者表示 != null)
                {
                    s_inp_塗潰し_旧.form_対象者表示.Close();
                }
                if (s_inp_塗潰し_旧.form_助け合いマップ照会 != null)
                {
                    s_inp_塗潰し_旧.form_助け合いマップ照会.Close();
                }
                // Every later record moves down one place in l.al_DATA after RemoveAt, so open
                // windows' s_pos indexes drop by one; records in the same store have their pos
                // offset reduced by the deleted length, e.g. data_len 40 moves pos 200 to 160.
                for (i = s_mod + 1; i < l.al_DATA.Count; i++)
                {
                    Program.INP_DATA data = (Program.INP_DATA)l.al_DATA[i];
                    if (data.form_データ変更 != null)
                    {
                        data.form_データ変更.s_pos--;
                    }
                    if (data.form_画像表示 != null)
                    {
                        data.form_画像表示.s_pos--;
                    }
                    if (data.manage_pos == store.POS)
                    {
                        data.pos -= (int)s_inp_塗潰し_旧.data_len;
                    }
                }
                // The block's total length shrinks by the same amount before it is written back.
                // On a write error the indexes, offsets, block length and manage_pos are put back,
                // and the method returns before the record leaves l.al_DATA or any undo entry is
                // queued.
                store.DATA_LEN -= s_inp_塗潰し_旧.data_len;
                result = Program.DATA_UPDATE(store);
                if (result != "")
                {
                    s_inp_塗潰し_旧.manage_pos = store.POS;
                    store.DATA_LEN += s_inp_塗潰し_旧.data_len;
                    for (i = s_mod + 1; i < l.al_DATA.Count; i++)
                    {
                        Program.INP_DATA data = (Program.INP_DATA)l.al_DATA[i];
                        if (data.form_データ変更 != null)
                        {
                            data.form_データ変更.s_pos++;
                        }
                        if (data.form_画像表示 != null)
                        {
                            data.form_画像表示.s_pos++;
                        }
                        if (data.manage_pos == store.POS)
                        {
                            data.pos += (int)s_inp_塗潰し_旧.data_len;
                        }
                    }
                    MessageBox.Show("削除処理がエラーです。" + result, "エラー");
                    return;
                }
                // The undo entry for a delete holds only the old record, with 入力_新 left unset.
                Program.リカバリー リカバリー = new Program.リカバリー();
                リカバリー.区分 = 2;    //  2:修正
                リカバリー.入力_旧 = new INP_DATA();
                リカバリー.入力_旧.copy(s_inp_塗潰し_旧);

                Program.QUEUE queue = new Program.QUEUE();
                queue.al.Add(リカバリー);

                Program.Add_SAVE(queue);
                // If the main form points at the same position as this form, its s_pos is cleared
                // so it does not refer to a removed entry.
                if (sydaVia.Form_sydaVia.s_pos == s_pos)
                {
                    sydaVia.Form_sydaVia.s_pos = -1;
                }
                // Removal uses s_mod, and the offset loop above starts from s_mod + 1.
                l.al_DATA.RemoveAt(s_mod);

                // The count and search windows are refreshed only when open, since their lists
                // come from l.al_DATA.
                if (sydaVia.Form_sydaVia.s_form_データ件数 != null)
                {
                    sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
                }
                if (sydaVia.Form_sydaVia.s_form_検索 != null)
                {
                    sydaVia.Form_sydaVia.s_form_検索.set_検索LB();
                }
                Program.Set_町内会データ設定();
                l.rect_画面 = new Program.RECT_L();  //  座標範囲初期化

                // Back to add mode; s_inp_塗潰し_旧 still holds the deleted record until other code
                // replaces it.
                s_mod = -1;

                sydaVia.Form_sydaVia.s_msg = "住居塗潰しデータを削除しました。";
                sydaVia.Form_sydaVia.all_disp();
                Invalidate();
            }
        }
    }
}
