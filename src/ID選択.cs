/*
 * Builds and shows a checklist of data-class IDs whose visibility the user toggles, for one of
 * three modes picked by s_op before the form loads. Set_ID rebuilds the main form's shared s_al_ID
 * list from the program-wide L state, keeps only IDs that have data, and fills the checked list
 * box in the same order, so list-box index and s_al_ID index always match. Check changes write
 * ATTR[0] into those s_al_ID entries and redraw the main form, then refresh the change form when
 * it is open. The pattern buttons copy states between s_al_ID and L.al_ID, and closing the form
 * clears or keeps s_al_ID depending on mode.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.Management;
using sydaVia;

namespace sydaVia
{
    public partial class ID選択 : Form
    {
        /// <summary>
        /// Smallest allowed size, taken from the designer size in Load; Resize pushes the window
        /// back up to it.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        /// <summary>
        /// Set to the loaded instance in Load so other code can reach the open form.
        /// </summary>
        public static ID選択 s_Form_ID選択;
        public short s_op;  // 1:入力， 2:背景， 3:テキスト変更
        /// <summary>
        /// s_on and s_off are raised only around a Set_ID call, forcing every rebuilt entry's
        /// ATTR[0] to 1 or 0 instead of the stored state.
        /// </summary>
        public bool s_on; //ON用
        public bool s_off; //OFF用
        /// <summary>
        /// True while Set_ID refills the list box, so checklist_ItemCheck ignores the ItemCheck
        /// events that Items.Add with a checked state raises.
        /// </summary>
        public bool s_pass;
        /// <summary>
        /// When true, closing in mode 3 skips calling back into the change form.
        /// </summary>
        public bool s_from_変更;

        public ID選択()
        {
            InitializeComponent();
        }

        private void ID選択_Load(object sender, EventArgs e)
        {
            // Shared program state holding ID lists, patterns, data and the menu strip size.
            Program.L L = Program.L.GetInstance();

            s_Form_ID選択 = this;
            // Owned by the main form and kept on top, so it stays above the map while the user
            // works there.
            Owner = sydaVia.Form_sydaVia;
            TopMost = true;

            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            Point p = this.Location;
            // If the form would open above the bottom of the main window's caption and menu strip,
            // it is moved down to that line. For example, a frame border of 4, a caption of 23 and
            // a menu strip of 24 give a minimum Y of 51.
            if (p.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height)
            {
                this.Location = new Point(this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height);
            }

            // Pattern read and write only apply to input data, so both buttons show only in mode
            // 1.
            if (s_op == 1)
            {
                パターンID読込B.Visible = true;
                パターンID書込B.Visible = true;
            }
            else
            {
                パターンID読込B.Visible = false;
                パターンID書込B.Visible = false;

            }

            Set_ID();
        }

        /// <summary>
        /// Rebuilds s_al_ID and the list box from scratch. Each entry is a new INP_MANAGE object,
        /// so checking boxes changes only these copies and never L.al_ID; only パターンID書込B_Click
        /// writes states back to L.al_ID.
        /// </summary>
        void Set_ID()
        {
            int i;
            int k;
            string st;
            SizeF ss = new SizeF();
            // Used only to measure item text for the column width.
            Graphics g = this.checkedListBox1.CreateGraphics();
            ArrayList al_ids = new ArrayList();
            Program.DISP_MANAGE dm;
            Program.INP_MANAGE im;
            Program.INP_MANAGE wim;
            Program.L L = Program.L.GetInstance();

            // The list is shared with the main form, which reads it when drawing, so it is emptied
            // before every rebuild.
            sydaVia.Form_sydaVia.s_al_ID.Clear();
            switch (s_op)
            {
                case 1:
                    Text = "入力データ表示ID選択";
                    // With no base pattern, or when all IDs are to be shown, every registered ID
                    // in L.al_ID is listed in its stored order with its stored on/off state.
                    if (L.st_BASE_PATTERN == "" || L.b_全ID表示)
                    {
                        foreach (Program.INP_MANAGE wim1 in L.al_ID)
                        {
                            wim = new Program.INP_MANAGE();
                            wim.ATTR[0] = wim1.ATTR[0];
                            if (s_on) wim.ATTR[0] = 1;
                            if (s_off) wim.ATTR[0] = 0;
                            wim.ID = wim1.ID;
                            wim.MEISYO = wim1.MEISYO;
                            sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                        }
                    }
                    else
                    {
                        st = "";
                        // Finds the pattern whose NAME equals the base pattern. If none matches,
                        // or its PATTERN text is empty, no IDs are added and the list ends up
                        // empty.
                        foreach (Program.DISP_PATTERN dp in L.al_PATTERN)
                        {
                            if (L.st_BASE_PATTERN == dp.NAME)
                            {
                                st = dp.PATTERN;
                                break;
                            }
                        }
                        if (st != "")
                        {
                            // Splits the pattern text into the ID strings listed in al_ids.
                            Program.Sep_String_to_Array(st, al_ids);
                            foreach (string sx in al_ids)
                            {
                                wim = new Program.INP_MANAGE();
                                wim.ID = sx;
                                wim.MEISYO = "未登録";

                                // Insertion keeps the list sorted by culture-aware comparison and
                                // skips an ID already present. For example, with [B, D], inserting
                                // C goes in at index 1 to give [B, C, D]. Inserting E reaches the
                                // last index and is appended, and the loop then meets E itself and
                                // stops.
                                if (sydaVia.Form_sydaVia.s_al_ID.Count == 0)
                                {
                                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                                }
                                else
                                {
                                    for (i = 0; i < sydaVia.Form_sydaVia.s_al_ID.Count; i++)
                                    {
                                        im = (Program.INP_MANAGE)sydaVia.Form_sydaVia.s_al_ID[i];
                                        if (wim.ID == im.ID) { break; }
                                        if (String.Compare(wim.ID, im.ID, false, CultureInfo.CurrentCulture) < 0)
                                        {
                                            sydaVia.Form_sydaVia.s_al_ID.Insert(i, wim);
                                            break;
                                        }
                                        else if (i == sydaVia.Form_sydaVia.s_al_ID.Count - 1)
                                        {
                                            sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                                        }
                                    }
                                }
                            }
                        }
                        // Fills the pattern entries with state and name from L.al_ID. IDs in the
                        // pattern that are not registered there keep the 未登録 name and have no
                        // state copied.
                        foreach (Program.INP_MANAGE im1 in sydaVia.Form_sydaVia.s_al_ID)
                        {
                            foreach (Program.INP_MANAGE wim1 in L.al_ID)
                            {
                                if (im1.ID == wim1.ID)
                                {
                                    im1.ATTR[0] = wim1.ATTR[0];
                                    if (s_on) im1.ATTR[0] = 1;
                                    if (s_off) im1.ATTR[0] = 0;
                                    im1.MEISYO = wim1.MEISYO;
                                    break;
                                }
                            }
                        }
                    }
                    // Counts input records per ID in EXIT. A record adds to at most one entry, the
                    // first whose ID equals its data_class.
                    foreach (Program.INP_DATA id in L.al_DATA)
                    {
                        foreach (Program.INP_MANAGE im1 in sydaVia.Form_sydaVia.s_al_ID)
                        {
                            if (id.data_class == im1.ID)
                            {
                                im1.EXIT++;
                                break;
                            }
                        }
                    }
                    break;

                case 2:
                    Text = "背景データ表示ID選択";
                    // Background mode lists a fixed set of layers, one per DISP_MANAGE entry at
                    // indices 0 and 2 to 13; index 1 is not used here. L.al_DISP_MANAGE must
                    // therefore hold at least 14 entries.
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[0];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "CM";
                    wim.MEISYO = "地名";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[2];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "DK";
                    wim.MEISYO = "道路区間";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[3];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "GK";
                    wim.MEISYO = "行政区間";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[4];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "JK";
                    wim.MEISYO = "住居";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[5];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "KK";
                    wim.MEISYO = "河川区間";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[6];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "KO";
                    wim.MEISYO = "公共施設";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[7];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "SK";
                    wim.MEISYO = "水域界";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[8];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "TK";
                    wim.MEISYO = "鉄道区間";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[9];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "TO";
                    wim.MEISYO = "等高線";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[10];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "X1";
                    wim.MEISYO = "X1";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[11];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "X2";
                    wim.MEISYO = "X2";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[12];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "X3";
                    wim.MEISYO = "X3";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    dm = (Program.DISP_MANAGE)L.al_DISP_MANAGE[13];
                    wim = new Program.INP_MANAGE();
                    wim.ATTR[0] = dm.ATTR[0];
                    if (s_on) wim.ATTR[0] = 1;
                    if (s_off) wim.ATTR[0] = 0;
                    wim.ID = "X4";
                    wim.MEISYO = "X4";
                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                    // Counts background records per layer the same way input records are counted
                    // in mode 1.
                    foreach (Program.DISP_DATA dd in L.al_DISP)
                    {
                        foreach (Program.INP_MANAGE im1 in sydaVia.Form_sydaVia.s_al_ID)
                        {
                            if (dd.data_class == im1.ID)
                            {
                                im1.EXIT++;
                                break;
                            }
                        }
                    }
                    break;

                case 3:
                    Text = "テキスト変更表示ID選択";
                    // Text-change mode builds its ID list exactly as mode 1 does; only the
                    // counting below differs.
                    if (L.st_BASE_PATTERN == "" || L.b_全ID表示)
                    {
                        foreach (Program.INP_MANAGE wim1 in L.al_ID)
                        {
                            wim = new Program.INP_MANAGE();
                            wim.ATTR[0] = wim1.ATTR[0];
                            if (s_on) wim.ATTR[0] = 1;
                            if (s_off) wim.ATTR[0] = 0;
                            wim.ID = wim1.ID;
                            wim.MEISYO = wim1.MEISYO;
                            sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                        }
                    }
                    else
                    {
                        st = "";
                        foreach (Program.DISP_PATTERN dp in L.al_PATTERN)
                        {
                            if (L.st_BASE_PATTERN == dp.NAME)
                            {
                                st = dp.PATTERN;
                                break;
                            }
                        }
                        if (st != "")
                        {
                            Program.Sep_String_to_Array(st, al_ids);
                            foreach (string sx in al_ids)
                            {
                                wim = new Program.INP_MANAGE();
                                wim.ID = sx;
                                wim.MEISYO = "未登録";

                                if (sydaVia.Form_sydaVia.s_al_ID.Count == 0)
                                {
                                    sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                                }
                                else
                                {
                                    for (i = 0; i < sydaVia.Form_sydaVia.s_al_ID.Count; i++)
                                    {
                                        im = (Program.INP_MANAGE)sydaVia.Form_sydaVia.s_al_ID[i];
                                        if (wim.ID == im.ID) { break; }
                                        if (String.Compare(wim.ID, im.ID, false, CultureInfo.CurrentCulture) < 0)
                                        {
                                            sydaVia.Form_sydaVia.s_al_ID.Insert(i, wim);
                                            break;
                                        }
                                        else if (i == sydaVia.Form_sydaVia.s_al_ID.Count - 1)
                                        {
                                            sydaVia.Form_sydaVia.s_al_ID.Add(wim);
                                        }
                                    }
                                }
                            }
                        }
                        foreach (Program.INP_MANAGE im1 in sydaVia.Form_sydaVia.s_al_ID)
                        {
                            foreach (Program.INP_MANAGE wim1 in L.al_ID)
                            {
                                if (im1.ID == wim1.ID)
                                {
                                    im1.ATTR[0] = wim1.ATTR[0];
                                    if (s_on) im1.ATTR[0] = 1;
                                    if (s_off) im1.ATTR[0] = 0;
                                    im1.MEISYO = wim1.MEISYO;
                                    break;
                                }
                            }
                        }
                    }
                    foreach (Program.INP_DATA id in L.al_DATA)
                    {
                        // Only records whose first attribute string starts with "A" are counted.
                        // That attribute must be a non-empty string, since Substring(0, 1) throws
                        // on an empty one.
                        if (id.al_attr[0].ToString().Substring(0, 1) != "A") continue;
                        foreach (Program.INP_MANAGE im1 in sydaVia.Form_sydaVia.s_al_ID)
                        {
                            if (id.data_class == im1.ID)
                            {
                                im1.EXIT++;
                                break;
                            }
                        }
                    }
                    break;
            }

            // Walks backwards so RemoveAt does not shift entries not yet checked. IDs with no
            // matching records leave both the list and the list box, which keeps the two aligned
            // by index.
            for (i = sydaVia.Form_sydaVia.s_al_ID.Count - 1; i >= 0; i--)
            {
                im = (Program.INP_MANAGE)sydaVia.Form_sydaVia.s_al_ID[i];
                if (im.EXIT == 0)
                {
                    sydaVia.Form_sydaVia.s_al_ID.RemoveAt(i);
                }
            }

            // With nothing left, the list box keeps whatever items it showed before.
            if (sydaVia.Form_sydaVia.s_al_ID.Count == 0) return;

            // k becomes the widest item text in pixels, rounded up, plus 40. For example, a widest
            // text of 150.3 gives 191, used as the column width so no entry is cut off in
            // multi-column layout.
            k = 0;
            foreach (Program.INP_MANAGE im1 in sydaVia.Form_sydaVia.s_al_ID)
            {
                // Item text is ID, full-width colon, name and then the record count, built the
                // same way here and when adding items so the measured width fits.
                st = im1.ID + "：" + im1.MEISYO;
                if (im1.EXIT > 0)
                {
                    st = st + "   (" + Convert.ToString(im1.EXIT) + "件)    ";
                }
                ss = g.MeasureString(st, checkedListBox1.Font);
                if (k < (int)Math.Ceiling(ss.Width) + 40)
                {
                    k = (int)Math.Ceiling(ss.Width) + 40;
                }
            }

            checkedListBox1.Items.Clear();
            checkedListBox1.ColumnWidth = k;
            // Suppresses ItemCheck while the boxes are added in their stored states, so adding
            // them does not redraw the map or the change form once per item.
            s_pass = true;
            foreach (Program.INP_MANAGE im1 in sydaVia.Form_sydaVia.s_al_ID)
            {
                st = im1.ID + "：" + im1.MEISYO;
                if (im1.EXIT > 0)
                {
                    st = st + "   (" + Convert.ToString(im1.EXIT) + "件)    ";
                }
                if (im1.ATTR[0] == 1)
                {
                    checkedListBox1.Items.Add(st, true);
                }
                else
                {
                    checkedListBox1.Items.Add(st, false);
                }
            }
            s_pass = false;
        }

        /// <summary>
        /// Clearing the reference first tells the main form the window is gone before the redraw
        /// below.
        /// </summary>
        private void ID選択_FormClosed(object sender, FormClosedEventArgs e)
        {
            sydaVia.Form_sydaVia.s_form_ID選択 = null;
            // In mode 3 the selection is kept in s_al_ID after closing; in other modes it is
            // emptied, so the main form draws without this filter.
            if (s_op != 3)
            {
                sydaVia.Form_sydaVia.s_al_ID.Clear();
            }
            sydaVia.Form_sydaVia.all_disp();

            if (s_op == 3)
            {
                // When the change form itself closed this window, calling back into it is skipped.
                if (s_from_変更) return;

                if (sydaVia.Form_sydaVia.s_form_変更 != null)
                {
                    // The flag is raised only around the call, so the change form can tell the
                    // request came from this window.
                    sydaVia.Form_sydaVia.s_form_変更.s_from_ID選択 = true;
                    sydaVia.Form_sydaVia.s_form_変更.外部ID選択OFF();
                    sydaVia.Form_sydaVia.s_form_変更.s_from_ID選択 = false;
                }
            }
        }

        /// <summary>
        /// Enforces the minimum size recorded in Load in each dimension separately.
        /// </summary>
        private void ID選択_Resize(object sender, EventArgs e)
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
        /// <summary>
        /// KeyPreview is on, so keys reach the form before the focused control and are passed on to
        /// the program-wide handler.
        /// </summary>
        private void ID選択_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }

        private void ID選択_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// The 入力 button rebuilds the list with every state forced on. s_on is reset right after so
        /// later rebuilds go back to the stored states.
        /// </summary>
        private void 全ONB_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            s_on = true;
            Set_ID();
            s_on = false;

            // Clears the change position and line indices and resets the screen rectangle before
            // redrawing the main form.
            L.i_change_al_pos = L.i_change_al_line = -1;
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();

            // The change form's list is rebuilt and repainted when it is open, then the screen
            // rectangle is reset and the main form redrawn a second time.
            if (sydaVia.Form_sydaVia.s_form_変更 != null)
            {
                sydaVia.Form_sydaVia.s_form_変更.Set_変更LV();
                sydaVia.Form_sydaVia.s_form_変更.Refresh();
            }
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Same sequence as the 入力 button, but every state is forced off.
        /// </summary>
        private void 全OFFB_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            s_off = true;
            Set_ID();
            s_off = false;

            L.i_change_al_pos = L.i_change_al_line = -1;
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();

            if (sydaVia.Form_sydaVia.s_form_変更 != null)
            {
                sydaVia.Form_sydaVia.s_form_変更.Set_変更LV();
                sydaVia.Form_sydaVia.s_form_変更.Refresh();
            }
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Copies on/off state and name from L.al_ID into the shown entries, then rebuilds. Entries
        /// with no registered ID are set to off.
        /// </summary>
        private void パターンID読込B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            // Only meaningful when a base pattern is selected; without one the user gets a warning
            // and nothing changes.
            if (L.st_BASE_PATTERN == "")
            {
                MessageBox.Show("パターンが設定されていません。", "警告");
                return;
            }
            foreach (Program.INP_MANAGE im1 in sydaVia.Form_sydaVia.s_al_ID)
            {
                foreach (Program.INP_MANAGE wim1 in L.al_ID)
                {
                    im1.ATTR[0] = 0;
                    if (im1.ID == wim1.ID)
                    {
                        im1.ATTR[0] = wim1.ATTR[0];
                        im1.MEISYO = wim1.MEISYO;
                        break;
                    }
                }
            }
            Set_ID();
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Writes the shown states back into L.al_ID, which is the stored pattern state. Registered
        /// IDs not in the current list become off. Per the tooltip, saving to the INI file happens
        /// later from the save menu.
        /// </summary>
        private void パターンID書込B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (L.st_BASE_PATTERN == "")
            {
                MessageBox.Show("パターンが設定されていません。", "警告");
                return;
            }
            // Each registered ID is reset to off and then takes the state of the entry with the
            // same ID, if one is shown.
            foreach (Program.INP_MANAGE im1 in L.al_ID)
            {
                im1.ATTR[0] = 0;
                foreach (Program.INP_MANAGE wim1 in sydaVia.Form_sydaVia.s_al_ID)
                {
                    im1.ATTR[0] = 0;
                    if (im1.ID == wim1.ID)
                    {
                        im1.ATTR[0] = wim1.ATTR[0];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ItemCheck fires before the box changes, so the new state is read from e.NewValue rather
        /// than from the control.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int i;

            Program.L L = Program.L.GetInstance();
            // Ignores the events raised while Set_ID adds items.
            if (s_pass) return;
            i = e.Index;
            // The list-box index is used directly as the s_al_ID index, which holds because Set_ID
            // adds items in list order after removing unused IDs.
            Program.INP_MANAGE im = (Program.INP_MANAGE)sydaVia.Form_sydaVia.s_al_ID[i];
            if (e.NewValue == CheckState.Checked)
            {
                im.ATTR[0] = 1;
            }
            else
            {
                im.ATTR[0] = 0;
            }
            // Applies the change at once: resets the change indices and screen rectangle, redraws,
            // refreshes the change form, then redraws again.
            L.i_change_al_pos = L.i_change_al_line = -1;
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();

            if (sydaVia.Form_sydaVia.s_form_変更 != null)
            {
                sydaVia.Form_sydaVia.s_form_変更.Set_変更LV();
                sydaVia.Form_sydaVia.s_form_変更.Refresh();
            }
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();

        }

        /// <summary>
        /// Public entry for other forms to rebuild the list from current state and refresh the main
        /// form and change form, using the same redraw sequence as a single check change.
        /// </summary>
        public void Set_Checked()
        {
            Program.L L = Program.L.GetInstance();
            Set_ID();

            L.i_change_al_pos = L.i_change_al_line = -1;
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();

            if (sydaVia.Form_sydaVia.s_form_変更 != null)
            {
                sydaVia.Form_sydaVia.s_form_変更.Set_変更LV();
                sydaVia.Form_sydaVia.s_form_変更.Refresh();
            }
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }
    }
}
