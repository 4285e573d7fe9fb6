/*
 * Runs a tool window over the main view that lists input and background data IDs with per-ID
 * counts, keeps a check flag for each listed ID, and moves, aligns or evenly spaces the items held
 * in s_対象ID. データ数設定 rebuilds s_ID from the shared Program.L lists, and IDCLV設定 merges s_ID into
 * s_選択ID and refills IDCLB so that list indexes match s_選択ID. Each edit handler registers one
 * recovery QUEUE through Program.Add_SAVE, stores a before and after copy of each item it
 * processes, and applies the change with Change_INP_DATA or Change_DISP_DATA. After an edit it
 * resets L.rect_画面 and calls all_disp on the main form. Align and spacing actions call 座標設定 first
 * to load current coordinates into BIGINT, then 基準設定 to choose the reference item from the radio
 * buttons, and the spacing actions also sort copies into s_ソート後.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace sydaVia
{
    public partial class 整列 : Form
    {
        /// <summary>
        /// Width of the form at load time. 整列_Resize snaps any smaller width back to it, so the
        /// designer size acts as the minimum.
        /// </summary>
        public int sc_Width_Min;
        /// <summary>
        /// Height counterpart of sc_Width_Min, captured at the same moment in 整列_Load and enforced
        /// the same way.
        /// </summary>
        public int sc_Height_Min;
        /// <summary>
        /// Static handle to the form instance, assigned in 整列_Load.
        /// </summary>
        public static 整列 s_Form_整列;

        public string s_基準 = "";
        /// <summary>
        /// When false, データ数設定 leaves input data out of s_ID. 入力B_Click toggles it, and 整列_Paint
        /// shows the state in the 入力B caption.
        /// </summary>
        public bool s_b_入力 = true;
        /// <summary>
        /// Background counterpart of s_b_入力. When false, データ数設定 leaves background data out of s_ID.
        /// 背景B_Click toggles it.
        /// </summary>
        public bool s_b_背景 = true;
        /// <summary>
        /// True until 整列_Load has built the list for the first time. While it is set,
        /// IDCLB_ItemCheck returns at once, so any check event during that first fill leaves s_選択ID
        /// alone.
        /// </summary>
        public bool s_first = true;

        /// <summary>
        /// Per-ID summary rebuilt by データ数設定. STR[0] is the ID or data class, STR[1] its name,
        /// INT[0] the kind (0 input, 1 background), INT[1] the data count and INT[2] the ID's
        /// ATTR[0]. Input entries come first, then background entries, each group in culture-aware
        /// ID order.
        /// </summary>
        public ArrayList s_ID = new ArrayList();
        /// <summary>
        /// Entries shown in IDCLB, in the same order as its items, so a list index selects an entry
        /// here. They are copies made from s_ID, and INT[3] holds the check flag (1 checked, 0
        /// not). Later rebuilds keep existing entries with their flags.
        /// </summary>
        public ArrayList s_選択ID = new ArrayList();
        /// <summary>
        /// Items that the move, align and spacing actions work on. Each entry names one data item
        /// by kind in INT[0] and data number in INT[1]. 座標設定 writes its IDO into BIGINT[0] and its
        /// KEIDO into BIGINT[1]. データ数設定 and 選択B_Click empty the list.
        /// </summary>
        public ArrayList s_対象ID = new ArrayList();

        /// <summary>
        /// Scratch list that 縦ソート or 横ソート fills with copies of s_対象ID in ascending BIGINT order.
        /// The spacing handlers use positions in this list to decide where each item goes.
        /// </summary>
        public ArrayList s_ソート後 = new ArrayList();

        public 整列()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens. It attaches the form to the main window, places it,
        /// records the minimum size, then builds s_ID and the check list in that order, because
        /// IDCLV設定 reads the s_ID that データ数設定 fills.
        /// </summary>
        private void 整列_Load(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            s_Form_整列 = this;

            // The main form becomes the owner and TopMost is set, so the tool window stays above
            // the main window while the user works there.
            this.Owner = sydaVia.Form_sydaVia;
            this.TopMost = true;
            // Places the window inside the main window rectangle L.rc. It is offset right by the
            // frame border plus the 業務TS strip width, and down by the frame border, the caption
            // height and the メニューTS strip height.
            this.Location = new Point(L.rc.Left + SystemInformation.FrameBorderSize.Width + L.s_size_業務TS.Width,
                                        L.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height);
            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            // Overrides the designer default of 上基準RB, so left is the reference direction each
            // time the form opens.
            左基準RB.Checked = true;


            データ数設定();
            IDCLV設定();

            // Cleared only after the first list build, so from here on IDCLB_ItemCheck acts on
            // clicks.
            s_first = false;
        }


        /// <summary>
        /// Clears the main form's s_form_整列 reference. It then redraws the main view with the same
        /// L.rect_画面 reset and all_disp call that follow each change in this form.
        /// </summary>
        private void 整列_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            sydaVia.Form_sydaVia.s_form_整列 = null;
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Keeps the form at least as large as it was on load. Each axis is clamped on its own, so
        /// a drag that widens the form but makes it too short resets only the height.
        /// </summary>
        private void 整列_Resize(object sender, EventArgs e)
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
        /// Key presses and releases are passed unchanged to Program.KeyDown and Program.KeyUp; this
        /// form has no key logic of its own.
        /// </summary>
        private void 整列_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }

        private void 整列_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        private void 整列_MouseEnter(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            // When L.b_FOCUS移動 is set, moving the pointer over the form gives it focus without a
            // click.
            if (L.b_FOCUS移動)
            {
                this.Focus();
            }
        }

        /// <summary>
        /// Rebuilds s_ID from the shared lists in L in four passes: registered input IDs,
        /// registered background IDs, then per-class counts from input data and from background
        /// data. Passes 1 and 3 stop early when s_b_入力 is off, and passes 2 and 4 when s_b_背景 is
        /// off.
        /// </summary>
        private void データ数設定()
        {
            //種別（0；入力1；背景）、データ種（入力or背景の種、背景なら背景1やC20など）、データ数
            //名前、データ種で並び替え

            int i;
            Program.QUEUE wq;
            Program.QUEUE wq2;
            Program.L L = Program.L.GetInstance();


            // Emptying the targets here means each caller (load, the two filter toggles, a tick
            // change and 全OFF) leaves no items selected for moving or alignment.
            s_対象ID.Clear();


            this.s_ID.Clear();

            // Pass 1: each input ID whose DELETE is not 1 and whose i_C is 0 gets an entry with
            // count 0 and kind 0. The break, rather than continue, ends the pass at once when
            // inputs are switched off.
            foreach (Program.INP_MANAGE IM in L.al_ID)
            {
                if (!s_b_入力)
                {
                    break;
                }
                if (IM.DELETE != 1 && IM.i_C == 0)
                {
                    // The first entry is added directly because the insertion loop below needs at
                    // least one element to run.
                    if (this.s_ID.Count == 0)
                    {
                        wq = new Program.QUEUE();
                        wq.STR[0] = IM.ID;
                        wq.STR[1] = IM.MEISYO;
                        wq.INT[0] = 0;
                        wq.INT[1] = 0;
                        wq.INT[2] = IM.ATTR[0];
                        this.s_ID.Add(wq);
                    }
                    else
                    {
                        // Insertion sort. The new ID goes before the first entry whose STR[0]
                        // compares greater under the current UI culture, case-sensitive. If none
                        // does, the i == Count - 1 test appends it on the last pass. Example: with
                        // A and C listed, B is inserted at index 1, while D reaches i == 1 and is
                        // appended.
                        for (i = 0; i < this.s_ID.Count; i++)
                        {
                            wq2 = (Program.QUEUE)this.s_ID[i];
                            if (String.Compare(wq2.STR[0], IM.ID, false, System.Globalization.CultureInfo.CurrentUICulture) > 0)
                            {
                                wq = new Program.QUEUE();
                                wq.STR[0] = IM.ID;
                                wq.STR[1] = IM.MEISYO;
                                wq.INT[0] = 0;
                                wq.INT[1] = 0;
                                wq.INT[2] = IM.ATTR[0];
                                this.s_ID.Insert(i, wq);
                                break;
                            }
                            if (i == this.s_ID.Count - 1)
                            {
                                wq = new Program.QUEUE();
                                wq.STR[0] = IM.ID;
                                wq.STR[1] = IM.MEISYO;
                                wq.INT[0] = 0;
                                wq.INT[1] = 0;
                                wq.INT[2] = IM.ATTR[0];
                                this.s_ID.Add(wq);
                                break;
                            }
                        }
                    }
                }
            }

            // Pass 2: background IDs from al_DISP_MANAGE, entered with kind 1 and count 0.
            foreach (Program.DISP_MANAGE DM in L.al_DISP_MANAGE)
            {
                if (!s_b_背景)
                {
                    break;
                }
                if (this.s_ID.Count == 0)
                {
                    wq = new Program.QUEUE();
                    wq.STR[0] = DM.ID;
                    wq.STR[1] = DM.MEISYO;
                    wq.INT[0] = 1;
                    wq.INT[1] = 0;
                    wq.INT[2] = DM.ATTR[0];
                    this.s_ID.Add(wq);
                }
                else
                {
                    for (i = 0; i < this.s_ID.Count; i++)
                    {
                        wq2 = (Program.QUEUE)this.s_ID[i];
                        // Only background entries are compared, so input entries are stepped over
                        // and background IDs end up after all inputs, sorted among themselves.
                        // Example: with [input X, background M] listed, background B is inserted
                        // at index 1 ahead of M, while background Z reaches the last index and is
                        // appended.
                        if (wq2.INT[0] == 1 && String.Compare(wq2.STR[0], DM.ID, false, System.Globalization.CultureInfo.CurrentUICulture) > 0)
                        {
                            wq = new Program.QUEUE();
                            wq.STR[0] = DM.ID;
                            wq.STR[1] = DM.MEISYO;
                            wq.INT[0] = 1;
                            wq.INT[1] = 0;
                            wq.INT[2] = DM.ATTR[0];
                            this.s_ID.Insert(i, wq);
                            break;
                        }
                        if (i == this.s_ID.Count - 1)
                        {
                            wq = new Program.QUEUE();
                            wq.STR[0] = DM.ID;
                            wq.STR[1] = DM.MEISYO;
                            wq.INT[0] = 1;
                            wq.INT[1] = 0;
                            wq.INT[2] = DM.ATTR[0];
                            this.s_ID.Add(wq);
                            break;
                        }
                    }
                }
            }

            // Pass 3: counts input data items per data_class into INT[1] of the matching input
            // entry. A class with no entry yet gets a new one with count 1.
            foreach (Program.INP_DATA ID in L.al_DATA)
            {
                ID.b_整形 = false;

                if (!s_b_入力)
                {
                    break;
                }
                // Items whose first attribute string starts with "C" are not counted. Substring(0,
                // 1) requires al_attr[0] to be a non-empty string.
                if (((string)ID.al_attr[0]).Substring(0, 1) == "C")
                {
                    continue;
                }
                // Seeding with a count of 0 lets the loop below find this very entry at i == 0 and
                // raise it to 1. Example: with an empty list and class K, entry K is added with 0,
                // matched at once, and its count becomes 1.
                if (this.s_ID.Count == 0)
                {
                    wq = new Program.QUEUE();
                    wq.STR[0] = ID.data_class;
                    wq.INT[0] = 0;
                    wq.INT[1] = 0;
                    this.s_ID.Add(wq);
                }
                for (i = 0; i < this.s_ID.Count; i++)
                {
                    wq2 = (Program.QUEUE)this.s_ID[i];
                    // Plain == string equality finds the matching class. The culture compare below
                    // decides only the position of a new entry.
                    if (wq2.INT[0] == 0 && (wq2.STR[0] == ID.data_class))
                    {
                        wq2.INT[1]++;
                        break;
                    }
                    // A new input class goes before the first background entry, or before the
                    // first input entry that sorts after it, which keeps inputs ahead of
                    // backgrounds.
                    if (wq2.INT[0] > 0 || String.Compare(wq2.STR[0], ID.data_class, false, System.Globalization.CultureInfo.CurrentUICulture) > 0)
                    {
                        wq = new Program.QUEUE();
                        wq.STR[0] = ID.data_class;
                        wq.INT[0] = 0;
                        wq.INT[1] = 1;
                        this.s_ID.Insert(i, wq);
                        break;
                    }
                    if (i == this.s_ID.Count - 1)
                    {
                        wq = new Program.QUEUE();
                        wq.STR[0] = ID.data_class;
                        wq.INT[0] = 0;
                        wq.INT[1] = 1;
                        this.s_ID.Add(wq);
                        break;
                    }
                }
            }

            // Pass 4 counts background data into background entries in the same way. The INT[0] ==
            // 1 tests skip input entries, so a new background class lands among the backgrounds or
            // at the end.
            foreach (Program.DISP_DATA DD in L.al_DISP)
            {
                DD.b_整形 = false;

                if (!s_b_背景)
                {
                    break;
                }
                // Seeded with count 0 for the same reason as in pass 3; the loop then counts it to
                // 1.
                if (this.s_ID.Count == 0)
                {
                    wq = new Program.QUEUE();
                    wq.STR[0] = DD.data_class;
                    wq.INT[0] = 1;
                    wq.INT[1] = 0;
                    this.s_ID.Add(wq);
                }
                for (i = 0; i < this.s_ID.Count; i++)
                {
                    wq2 = (Program.QUEUE)this.s_ID[i];
                    if ((wq2.STR[0] == DD.data_class) && (wq2.INT[0] == 1))
                    {
                        wq2.INT[1]++;
                        break;
                    }
                    if (wq2.INT[0] == 1 && String.Compare(wq2.STR[0], DD.data_class, false, System.Globalization.CultureInfo.CurrentUICulture) > 0)
                    {
                        wq = new Program.QUEUE();
                        wq.STR[0] = DD.data_class;
                        wq.INT[0] = 1;
                        wq.INT[1] = 1;
                        this.s_ID.Insert(i, wq);
                        break;
                    }
                    if (i == this.s_ID.Count - 1)
                    {
                        wq = new Program.QUEUE();
                        wq.STR[0] = DD.data_class;
                        wq.INT[0] = 1;
                        wq.INT[1] = 1;
                        this.s_ID.Add(wq);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Builds s_選択ID from s_ID and refills IDCLB from it. An s_ID entry qualifies when its
        /// count is non-zero and INT[2] is 1. Input entries are further filtered by ID lists;
        /// background entries are not. On the first build, each qualifying entry is copied and
        /// checked. Later builds merge in new entries checked, keep existing ones with their flags,
        /// and drop entries whose kind and ID no longer appear in s_ID.
        /// </summary>
        private void IDCLV設定()
        {
            int i, j, max;
            string data;
            SizeF sf;
            Graphics g;
            Program.QUEUE wq, wq2;

            sf = new SizeF();
            // The list box Graphics is used here to measure item text for the column width.
            g = this.IDCLB.CreateGraphics();


            ArrayList wal = new ArrayList();

            Program.L L = Program.L.GetInstance();

            // With a base pattern name set, the PATTERN string of the first DISP_PATTERN whose
            // NAME matches is split into wal. Input entries must then appear in wal to be listed.
            if (L.st_BASE_PATTERN != "")
            {
                wal.Clear();
                foreach (Program.DISP_PATTERN DP in L.al_PATTERN)
                {
                    if (L.st_BASE_PATTERN == DP.NAME)
                    {
                        Program.Sep_String_to_Array(DP.PATTERN, wal);
                        break;
                    }
                }
            }

            // First build: s_選択ID is empty, so qualifying entries are copied in s_ID order, which
            // already puts inputs before backgrounds.
            if (this.s_選択ID.Count == 0)
            {
                foreach (Program.QUEUE Q in this.s_ID)
                {
                    if (Q.INT[1] != 0 && Q.INT[2] == 1)
                    {
                        if (Q.INT[0] == 0)
                        {
                            // Without a base pattern, input IDs listed in L.al_助け合いID are left
                            // out; with one, only input IDs found in wal are kept. The flag i is
                            // set by a full scan of the list, so duplicates in either list change
                            // nothing.
                            if (L.st_BASE_PATTERN == "")
                            {
                                i = 0;
                                foreach (string ct in L.al_助け合いID)
                                {
                                    if (ct == Q.STR[0])
                                    {
                                        i = 1;
                                    }
                                }
                                if (i == 1)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                i = 0;
                                foreach (string ct in wal)
                                {
                                    if (ct == Q.STR[0])
                                    {
                                        i = 1;
                                    }
                                }
                                if (i == 0)
                                {
                                    continue;
                                }
                            }
                        }

                        wq = new Program.QUEUE();
                        wq.copy(Q);
                        this.s_選択ID.Add(wq);
                    }
                }
                // Each entry of a first build starts checked.
                foreach (Program.QUEUE Q in this.s_選択ID)
                {
                    Q.INT[3] = 1;
                }
            }

            else
            {
                // Later builds: entries already in s_選択ID are left as they are, including their
                // INT[3] flag.
                foreach (Program.QUEUE Q in this.s_ID)
                {
                    if (Q.INT[1] != 0 && Q.INT[2] == 1)
                    {
                        if (Q.INT[0] == 0)
                        {

                            if (L.st_BASE_PATTERN == "")
                            {
                                i = 0;
                                foreach (string ct in L.al_助け合いID)
                                {
                                    if (ct == Q.STR[0])
                                    {
                                        i = 1;
                                    }
                                }
                                if (i == 1)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                i = 0;
                                foreach (string ct in wal)
                                {
                                    if (ct == Q.STR[0])
                                    {
                                        i = 1;
                                    }
                                }
                                if (i == 0)
                                {
                                    continue;
                                }
                            }
                        }

                        wq = new Program.QUEUE();
                        wq.copy(Q);
                        // Merge by ordered insert. An existing entry with the same kind and ID
                        // stops the scan, and nothing is added. Otherwise the copy goes before the
                        // first entry of a higher kind, or of the same kind with a greater ID, and
                        // is checked. Example: with [input A, background P] listed, input C is
                        // inserted at index 1, before P.
                        for (i = 0; i < this.s_選択ID.Count; i++)
                        {
                            wq2 = (Program.QUEUE)this.s_選択ID[i];
                            if (wq2.INT[0] == wq.INT[0] && wq2.STR[0] == wq.STR[0])
                            {
                                break;
                            }

                            if (wq2.INT[0] > wq.INT[0] || (wq2.INT[0] == wq.INT[0] && String.Compare(wq2.STR[0], wq.STR[0], false, System.Globalization.CultureInfo.CurrentUICulture) > 0))
                            {
                                this.s_選択ID.Insert(i, wq);
                                wq.INT[3] = 1;
                                break;
                            }
                            if (i == this.s_選択ID.Count - 1)
                            {
                                this.s_選択ID.Add(wq);
                                wq.INT[3] = 1;
                                break;
                            }
                        }
                    }
                }
                // Walks backwards so RemoveAt does not shift entries still to be checked. An entry
                // stays as long as s_ID still has the same kind and ID, whether or not it passes
                // the filters above.
                for (i = this.s_選択ID.Count - 1; i >= 0; i--)
                {
                    wq = (Program.QUEUE)s_選択ID[i];
                    j = 0;
                    foreach (Program.QUEUE wq3 in s_ID)
                    {
                        if (wq3.INT[0] == wq.INT[0] && wq3.STR[0] == wq.STR[0])
                        {
                            j = 1;
                            break;
                        }
                    }
                    if (j == 0)
                    {
                        this.s_選択ID.RemoveAt(i);
                    }
                }
            }

            // Refills the list from s_選択ID in order, so item index n maps to s_選択ID[n];
            // IDCLB_ItemCheck depends on that.
            max = 0;
            this.IDCLB.Items.Clear();
            foreach (Program.QUEUE Q in this.s_選択ID)
            {
                data = Q.STR[0];
                if (Q.INT[0] == 1)
                {
                    data += "(背景)";
                }
                data += "：" + Q.STR[1] + "　(" + Convert.ToString(Q.INT[1]) + "件)";
                sf = g.MeasureString(data, IDCLB.Font);
                // The column width is the widest measured text rounded up, plus 20 pixels.
                // Example: widths 150.2 and 183.4 give max = 184 + 20 = 204, which applies to
                // every column of the multi-column list.
                if (max < Math.Ceiling(sf.Width) + 20)
                {
                    max = (int)Math.Ceiling(sf.Width) + 20;
                }

                // INT[3] sets the initial tick of each item.
                if (Q.INT[3] == 1)
                {
                    this.IDCLB.Items.Add(data, true);
                }
                else
                {
                    this.IDCLB.Items.Add(data, false);
                }
            }
            IDCLB.ColumnWidth = max;

            // Redraws the main view after the list has changed.
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Button captions follow s_b_入力 and s_b_背景 on each repaint. The toggle handlers call
        /// Invalidate so the new caption appears.
        /// </summary>
        private void 整列_Paint(object sender, PaintEventArgs e)
        {
            if (this.s_b_入力)
            {
                入力B.Text = "入力\n対象";
            }
            else
            {
                入力B.Text = "入力\n対象外";
            }

            if (this.s_b_背景)
            {
                背景B.Text = "背景\n対象";
            }
            else
            {
                背景B.Text = "背景\n対象外";
            }
        }

        /// <summary>
        /// Moves each target up by the 移動値NUD amount (1 to 500) in the units CALC_座標変換 produces.
        /// The base IDO/KEIDO and every al_pos point are converted to a Point, shifted on Y, and
        /// converted back. For the base position only the IDO result is written, so its KEIDO keeps
        /// its exact stored value.
        /// </summary>
        private void 上B_Click(object sender, EventArgs e)
        {
            int i;
            Point p = new Point();
            Program.ITI wITI = new Program.ITI();
            Program.ITI wITI2;
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();

            // With no targets the handler returns before any recovery record is created.
            if (this.s_対象ID.Count == 0)
            {
                return;
            }

            // The recovery QUEUE is registered through Add_SAVE before any change, and each item
            // then appends a リカバリー to qu.al, so all items of one click share this qu.
            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            foreach (Program.QUEUE Q in this.s_対象ID)
            {
                if (Q.INT[0] == 0)
                {
                    wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(Q.INT[1])];

                    // 区分 2 marks an input record and 1 a background record. The old copy is taken
                    // before any coordinate changes.
                    履 = new Program.リカバリー();
                    履.区分 = 2;
                    履.入力_旧 = new Program.INP_DATA();
                    履.入力_旧.copy(wID);
                    qu.al.Add(履);

                    Program.CALC_座標変換(ref p, wID.KEIDO.BYO10000, wID.IDO.BYO10000);

                    // Up subtracts from p.Y while 下B_Click adds, matching the ↑ and ↓ captions.
                    p.Y -= (int)移動値NUD.Value;

                    Program.CALC_座標戻し(ref wITI, p);

                    wID.IDO.BYO10000 = wITI.ido;

                    // Each position in al_pos gets the same shift. p is reused from the base
                    // conversion and overwritten by each CALC_座標変換.
                    for (i = 0; i < wID.al_pos.Count; i++)
                    {
                        wITI2 = (Program.ITI)wID.al_pos[i];

                        Program.CALC_座標変換(ref p, wITI2);

                        p.Y -= (int)移動値NUD.Value;

                        Program.CALC_座標戻し(ref wITI2, p);
                    }
                    Program.Change_INP_DATA(wID);
                    // Change_INP_DATA reports failure through L.st_ERR. On failure the message is
                    // shown and the handler returns at once. Later targets stay where they were,
                    // items already done stay moved, the failed item's record has no 入力_新, and
                    // all_disp is not reached.
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }

                    // The after copy is taken only once the change has gone through.
                    履.入力_新 = new Program.INP_DATA();
                    履.入力_新.copy(wID);
                }
                else
                {
                    // Background branch: the same steps run against L.al_DISP, located by data
                    // number through Get_背景データ位置_by_データ番号 and applied with Change_DISP_DATA.
                    wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 1;
                    履.背景_旧 = new Program.DISP_DATA();
                    履.背景_旧.copy(wDD);
                    qu.al.Add(履);

                    Program.CALC_座標変換(ref p, wDD.KEIDO.BYO10000, wDD.IDO.BYO10000);

                    p.Y -= (int)移動値NUD.Value;

                    Program.CALC_座標戻し(ref wITI, p);

                    wDD.IDO.BYO10000 = wITI.ido;

                    for (i = 0; i < wDD.al_pos.Count; i++)
                    {
                        wITI2 = (Program.ITI)wDD.al_pos[i];

                        Program.CALC_座標変換(ref p, wITI2);

                        p.Y -= (int)移動値NUD.Value;

                        Program.CALC_座標戻し(ref wITI2, p);
                    }
                    Program.Change_DISP_DATA(wDD);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }
                    履.背景_新 = new Program.DISP_DATA();
                    履.背景_新.copy(wDD);
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Same as 上B_Click on the other axis. p.X is reduced by the step, and only the KEIDO
        /// result is stored for the base position, leaving its IDO untouched.
        /// </summary>
        private void 左B_Click(object sender, EventArgs e)
        {
            int i;
            Point p = new Point();
            Program.ITI wITI = new Program.ITI();
            Program.ITI wITI2;
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();

            if (this.s_対象ID.Count == 0)
            {
                return;
            }

            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            foreach (Program.QUEUE Q in this.s_対象ID)
            {
                if (Q.INT[0] == 0)
                {
                    wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 2;
                    履.入力_旧 = new Program.INP_DATA();
                    履.入力_旧.copy(wID);
                    qu.al.Add(履);

                    Program.CALC_座標変換(ref p, wID.KEIDO.BYO10000, wID.IDO.BYO10000);

                    p.X -= (int)移動値NUD.Value;

                    Program.CALC_座標戻し(ref wITI, p);

                    wID.KEIDO.BYO10000 = wITI.keido;

                    for (i = 0; i < wID.al_pos.Count; i++)
                    {
                        wITI2 = (Program.ITI)wID.al_pos[i];

                        Program.CALC_座標変換(ref p, wITI2);

                        p.X -= (int)移動値NUD.Value;

                        Program.CALC_座標戻し(ref wITI2, p);
                    }
                    Program.Change_INP_DATA(wID);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }

                    履.入力_新 = new Program.INP_DATA();
                    履.入力_新.copy(wID);
                }
                else
                {
                    wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 1;
                    履.背景_旧 = new Program.DISP_DATA();
                    履.背景_旧.copy(wDD);
                    qu.al.Add(履);

                    Program.CALC_座標変換(ref p, wDD.KEIDO.BYO10000, wDD.IDO.BYO10000);

                    p.X -= (int)移動値NUD.Value;

                    Program.CALC_座標戻し(ref wITI, p);

                    wDD.KEIDO.BYO10000 = wITI.keido;

                    for (i = 0; i < wDD.al_pos.Count; i++)
                    {
                        wITI2 = (Program.ITI)wDD.al_pos[i];

                        Program.CALC_座標変換(ref p, wITI2);

                        p.X -= (int)移動値NUD.Value;

                        Program.CALC_座標戻し(ref wITI2, p);
                    }
                    Program.Change_DISP_DATA(wDD);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }
                    履.背景_新 = new Program.DISP_DATA();
                    履.背景_新.copy(wDD);
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Mirror of 左B_Click: p.X grows by the step, matching the → caption, and only the KEIDO of
        /// the base position is written back.
        /// </summary>
        private void 右B_Click(object sender, EventArgs e)
        {
            int i;
            Point p = new Point();
            Program.ITI wITI = new Program.ITI();
            Program.ITI wITI2;
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();

            if (this.s_対象ID.Count == 0)
            {
                return;
            }

            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            foreach (Program.QUEUE Q in this.s_対象ID)
            {
                if (Q.INT[0] == 0)
                {
                    wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 2;
                    履.入力_旧 = new Program.INP_DATA();
                    履.入力_旧.copy(wID);
                    qu.al.Add(履);

                    Program.CALC_座標変換(ref p, wID.KEIDO.BYO10000, wID.IDO.BYO10000);

                    p.X += (int)移動値NUD.Value;

                    Program.CALC_座標戻し(ref wITI, p);

                    wID.KEIDO.BYO10000 = wITI.keido;

                    for (i = 0; i < wID.al_pos.Count; i++)
                    {
                        wITI2 = (Program.ITI)wID.al_pos[i];

                        Program.CALC_座標変換(ref p, wITI2);

                        p.X += (int)移動値NUD.Value;

                        Program.CALC_座標戻し(ref wITI2, p);
                    }
                    Program.Change_INP_DATA(wID);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }

                    履.入力_新 = new Program.INP_DATA();
                    履.入力_新.copy(wID);
                }
                else
                {
                    wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 1;
                    履.背景_旧 = new Program.DISP_DATA();
                    履.背景_旧.copy(wDD);
                    qu.al.Add(履);

                    Program.CALC_座標変換(ref p, wDD.KEIDO.BYO10000, wDD.IDO.BYO10000);

                    p.X += (int)移動値NUD.Value;

                    Program.CALC_座標戻し(ref wITI, p);

                    wDD.KEIDO.BYO10000 = wITI.keido;

                    for (i = 0; i < wDD.al_pos.Count; i++)
                    {
                        wITI2 = (Program.ITI)wDD.al_pos[i];

                        Program.CALC_座標変換(ref p, wITI2);

                        p.X += (int)移動値NUD.Value;

                        Program.CALC_座標戻し(ref wITI2, p);
                    }
                    Program.Change_DISP_DATA(wDD);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }
                    履.背景_新 = new Program.DISP_DATA();
                    履.背景_新.copy(wDD);
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Mirror of 上B_Click: p.Y grows by the step, matching the ↓ caption, and only the IDO of
        /// the base position is written back.
        /// </summary>
        private void 下B_Click(object sender, EventArgs e)
        {
            int i;
            Point p = new Point();
            Program.ITI wITI = new Program.ITI();
            Program.ITI wITI2;
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();


            if (this.s_対象ID.Count == 0)
            {
                return;
            }

            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            foreach (Program.QUEUE Q in this.s_対象ID)
            {
                if (Q.INT[0] == 0)
                {
                    wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 2;
                    履.入力_旧 = new Program.INP_DATA();
                    履.入力_旧.copy(wID);
                    qu.al.Add(履);

                    Program.CALC_座標変換(ref p, wID.KEIDO.BYO10000, wID.IDO.BYO10000);

                    p.Y += (int)移動値NUD.Value;

                    Program.CALC_座標戻し(ref wITI, p);

                    wID.IDO.BYO10000 = wITI.ido;

                    for (i = 0; i < wID.al_pos.Count; i++)
                    {
                        wITI2 = (Program.ITI)wID.al_pos[i];

                        Program.CALC_座標変換(ref p, wITI2);

                        p.Y += (int)移動値NUD.Value;

                        Program.CALC_座標戻し(ref wITI2, p);
                    }
                    Program.Change_INP_DATA(wID);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }

                    履.入力_新 = new Program.INP_DATA();
                    履.入力_新.copy(wID);
                }
                else
                {
                    wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 1;
                    履.背景_旧 = new Program.DISP_DATA();
                    履.背景_旧.copy(wDD);
                    qu.al.Add(履);

                    Program.CALC_座標変換(ref p, wDD.KEIDO.BYO10000, wDD.IDO.BYO10000);

                    p.Y += (int)移動値NUD.Value;

                    Program.CALC_座標戻し(ref wITI, p);

                    wDD.IDO.BYO10000 = wITI.ido;

                    for (i = 0; i < wDD.al_pos.Count; i++)
                    {
                        wITI2 = (Program.ITI)wDD.al_pos[i];

                        Program.CALC_座標変換(ref p, wITI2);

                        p.Y += (int)移動値NUD.Value;

                        Program.CALC_座標戻し(ref wITI2, p);
                    }
                    Program.Change_DISP_DATA(wDD);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }
                    履.背景_新 = new Program.DISP_DATA();
                    履.背景_新.copy(wDD);
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        private void 上基準RB_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void 下基準RB_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void 左基準RB_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void 右基準RB_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads each target's current IDO into BIGINT[0] and KEIDO into BIGINT[1] from the live
        /// data. 基準設定, 縦ソート and 横ソート read coordinates from these fields rather than from the data,
        /// so this must run first, after any earlier move.
        /// </summary>
        private void 座標設定()
        {
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;

            Program.L L = Program.L.GetInstance();

            foreach (Program.QUEUE Q in this.s_対象ID)
            {
                if (Q.INT[0] == 0)
                {
                    wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(Q.INT[1])];
                    Q.BIGINT[0] = wID.IDO.BYO10000;
                    Q.BIGINT[1] = wID.KEIDO.BYO10000;
                }
                else
                {
                    wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(Q.INT[1])];
                    Q.BIGINT[0] = wDD.IDO.BYO10000;
                    Q.BIGINT[1] = wDD.KEIDO.BYO10000;
                }
            }
        }

        /// <summary>
        /// Copies into wq the target that lies furthest in the checked direction: 上 picks the
        /// largest BIGINT[0], 下 the smallest, 左 the smallest BIGINT[1] and 右 the largest.
        /// Comparisons are strict, so on a tie the first such entry in s_対象ID wins. Example:
        /// BIGINT[0] values 10, 40 and 40 with 上 checked pick the first 40.
        /// </summary>
        private void 基準設定(Program.QUEUE wq)
        {
            long min, max;
            Program.L L = Program.L.GetInstance();

            if (上基準RB.Checked)
            {
                // Any value above long.MinValue replaces this starting bound, so the first target
                // normally becomes the initial candidate.
                min = long.MinValue;

                foreach (Program.QUEUE Q in this.s_対象ID)
                {
                    if (Q.BIGINT[0] > min)
                    {
                        wq.copy(Q);
                        min = Q.BIGINT[0];
                    }
                }
            }
            else if (下基準RB.Checked)
            {
                max = long.MaxValue;

                foreach (Program.QUEUE Q in this.s_対象ID)
                {
                    if (Q.BIGINT[0] < max)
                    {
                        wq.copy(Q);
                        max = Q.BIGINT[0];
                    }
                }
            }
            else if (左基準RB.Checked)
            {
                max = long.MaxValue;

                foreach (Program.QUEUE Q in this.s_対象ID)
                {
                    if (Q.BIGINT[1] < max)
                    {
                        wq.copy(Q);
                        max = Q.BIGINT[1];
                    }
                }
            }
            else if (右基準RB.Checked)
            {
                min = long.MinValue;
                foreach (Program.QUEUE Q in this.s_対象ID)
                {
                    if (Q.BIGINT[1] > min)
                    {
                        wq.copy(Q);
                        min = Q.BIGINT[1];
                    }
                }
            }
        }

        /// <summary>
        /// Gives each target the IDO of the reference chosen by 基準設定. For each item, diff =
        /// reference IDO - item IDO is added to the base IDO and to every al_pos point, so the
        /// whole item shifts by one amount. Example: with reference 500 and item 470, diff is 30,
        /// the base becomes 500 and each point rises by 30. The reference itself gets diff 0 but is
        /// still recorded.
        /// </summary>
        private void 緯度揃えB_Click(object sender, EventArgs e)
        {
            int i;
            long diff;
            Program.ITI wITI;
            Program.QUEUE wq1;
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();

            // With fewer than two targets there is nothing to align to.
            if (this.s_対象ID.Count <= 1)
            {
                return;
            }
            // 座標設定 must come before 基準設定, which chooses the reference from BIGINT values.
            座標設定();

            wq1 = new Program.QUEUE();
            基準設定(wq1);

            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            foreach (Program.QUEUE Q in this.s_対象ID)
            {
                if (Q.INT[0] == 0)
                {
                    wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 2;
                    履.入力_旧 = new Program.INP_DATA();
                    履.入力_旧.copy(wID);
                    qu.al.Add(履);
                    diff = wq1.BIGINT[0] - wID.IDO.BYO10000;
                    wID.IDO.BYO10000 += diff;
                    // Every point in al_pos shifts by the same diff, keeping the item's shape
                    // along IDO.
                    for (i = 0; i < wID.al_pos.Count; i++)
                    {
                        wITI = (Program.ITI)wID.al_pos[i];
                        wITI.ido += diff;
                    }
                    Program.Change_INP_DATA(wID);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }

                    履.入力_新 = new Program.INP_DATA();
                    履.入力_新.copy(wID);
                }
                else
                {
                    wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 1;
                    履.背景_旧 = new Program.DISP_DATA();
                    履.背景_旧.copy(wDD);
                    qu.al.Add(履);
                    diff = wq1.BIGINT[0] - wDD.IDO.BYO10000;
                    wDD.IDO.BYO10000 += diff;
                    for (i = 0; i < wDD.al_pos.Count; i++)
                    {
                        wITI = (Program.ITI)wDD.al_pos[i];
                        wITI.ido += diff;
                    }
                    Program.Change_DISP_DATA(wDD);

                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }
                    履.背景_新 = new Program.DISP_DATA();
                    履.背景_新.copy(wDD);
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Same as 緯度揃えB_Click using KEIDO. Each target shifts by the reference's BIGINT[1] minus
        /// its own KEIDO, and its al_pos keido values shift by the same amount.
        /// </summary>
        private void 経度揃えB_Click(object sender, EventArgs e)
        {
            int i;
            long diff;
            Program.ITI wITI;
            Program.QUEUE wq1;
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();

            if (this.s_対象ID.Count <= 1)
            {
                return;
            }

            座標設定();

            wq1 = new Program.QUEUE();
            基準設定(wq1);

            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            foreach (Program.QUEUE Q in this.s_対象ID)
            {
                if (Q.INT[0] == 0)
                {
                    wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 2;
                    履.入力_旧 = new Program.INP_DATA();
                    履.入力_旧.copy(wID);
                    qu.al.Add(履);

                    diff = wq1.BIGINT[1] - wID.KEIDO.BYO10000;
                    wID.KEIDO.BYO10000 += diff;
                    for (i = 0; i < wID.al_pos.Count; i++)
                    {
                        wITI = (Program.ITI)wID.al_pos[i];
                        wITI.keido += diff;
                    }
                    Program.Change_INP_DATA(wID);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }

                    履.入力_新 = new Program.INP_DATA();
                    履.入力_新.copy(wID);
                }
                else
                {
                    wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(Q.INT[1])];

                    履 = new Program.リカバリー();
                    履.区分 = 1;
                    履.背景_旧 = new Program.DISP_DATA();
                    履.背景_旧.copy(wDD);
                    qu.al.Add(履);

                    diff = wq1.BIGINT[1] - wDD.KEIDO.BYO10000;
                    wDD.KEIDO.BYO10000 += diff;
                    for (i = 0; i < wDD.al_pos.Count; i++)
                    {
                        wITI = (Program.ITI)wDD.al_pos[i];
                        wITI.keido += diff;
                    }
                    Program.Change_DISP_DATA(wDD);
                    if (L.st_ERR != "")
                    {
                        MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                        return;
                    }
                    履.背景_新 = new Program.DISP_DATA();
                    履.背景_新.copy(wDD);
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }


        /// <summary>
        /// Copies s_対象ID into s_ソート後 sorted by BIGINT[0] ascending. Each copy is inserted before
        /// the first strictly greater entry, so equal values keep their s_対象ID order. Example: 30,
        /// 10, 20 becomes [30], then [10, 30], then [10, 20, 30].
        /// </summary>
        private void 縦ソート()
        {
            Program.QUEUE wq1, wq2;
            int i;

            this.s_ソート後.Clear();

            foreach (Program.QUEUE Q in this.s_対象ID)
            {
                wq2 = new Program.QUEUE();
                wq2.copy(Q);

                if (this.s_ソート後.Count == 0)
                {
                    this.s_ソート後.Add(wq2);
                }
                else
                {
                    for (i = 0; i < this.s_ソート後.Count; i++)
                    {
                        wq1 = (Program.QUEUE)this.s_ソート後[i];
                        if (wq1.BIGINT[0] > wq2.BIGINT[0])
                        {
                            this.s_ソート後.Insert(i, wq2);
                            break;
                        }
                        if (i == this.s_ソート後.Count - 1)
                        {
                            this.s_ソート後.Add(wq2);
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Same insertion sort keyed on BIGINT[1], used by the horizontal spacing actions.
        /// </summary>
        private void 横ソート()
        {
            int i;
            Program.QUEUE wq1, wq2;

            this.s_ソート後.Clear();

            foreach (Program.QUEUE Q in this.s_対象ID)
            {
                wq2 = new Program.QUEUE();
                wq2.copy(Q);

                if (this.s_ソート後.Count == 0)
                {
                    this.s_ソート後.Add(wq2);
                }
                else
                {
                    for (i = 0; i < this.s_ソート後.Count; i++)
                    {
                        wq1 = (Program.QUEUE)this.s_ソート後[i];
                        if (wq1.BIGINT[1] > wq2.BIGINT[1])
                        {
                            this.s_ソート後.Insert(i, wq2);
                            break;
                        }
                        if (i == this.s_ソート後.Count - 1)
                        {
                            this.s_ソート後.Add(wq2);
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Spaces targets along IDO using one gap taken next to the reference. dif is the reference
        /// minus its lower neighbour in sorted order, or second minus first when the reference is
        /// lowest. Every other item i is placed at start + (i - k) * dif, where k is the reference
        /// index, and its al_pos points shift by the same amount. Example: IDO 100, 130, 170, 220
        /// with 上 gives k = 3, dif = 50 and new values 70, 120, 170, 220.
        /// </summary>
        private void 均等縦間隔B_Click(object sender, EventArgs e)
        {
            int i, j, k;
            long start, dif, diff;
            Program.ITI wITI;
            Program.QUEUE wq1, wq2;
            Program.QUEUE wq3 = new Program.QUEUE();
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();

            if (this.s_対象ID.Count <= 1)
            {
                return;
            }

            座標設定();

            基準設定(wq3);

            // start is the reference's IDO. The i != k test below leaves the reference itself
            // unmoved.
            start = wq3.BIGINT[0];

            縦ソート();

            k = -1;
            for (i = 0; i < this.s_ソート後.Count; i++)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[i];

                // The reference is found again in the sorted copy by matching its kind and data number.
                if (wq3.INT[0] == wq1.INT[0] && wq3.INT[1] == wq1.INT[1])
                {
                    k = i;
                    break;
                }
            }
            // A reference at index 0 has no lower neighbour, so the gap to index 1 is used. The
            // early return guarantees that index 1 exists.
            if (k == 0)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[0];
                wq2 = (Program.QUEUE)this.s_ソート後[1];
                dif = wq2.BIGINT[0] - wq1.BIGINT[0];
            }
            else
            {
                wq1 = (Program.QUEUE)this.s_ソート後[k - 1];
                wq2 = (Program.QUEUE)this.s_ソート後[k];
                dif = wq2.BIGINT[0] - wq1.BIGINT[0];
            }
            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            for (i = 0; i < this.s_ソート後.Count; i++)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[i];
                if (i != k)
                {
                    if (wq1.INT[0] == 0)
                    {
                        wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(wq1.INT[1])];

                        履 = new Program.リカバリー();
                        履.区分 = 2;
                        履.入力_旧 = new Program.INP_DATA();
                        履.入力_旧.copy(wID);
                        qu.al.Add(履);

                        // diff is the offset from the item's current IDO to its target slot.
                        // Adding the same diff to its al_pos points keeps their layout relative to
                        // the base.
                        diff = start + (i - k) * dif - wID.IDO.BYO10000;
                        wID.IDO.BYO10000 += diff;
                        for (j = 0; j < wID.al_pos.Count; j++)
                        {
                            wITI = (Program.ITI)wID.al_pos[j];
                            wITI.ido += diff;
                        }
                        Program.Change_INP_DATA(wID);
                        if (L.st_ERR != "")
                        {
                            MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                            return;
                        }

                        履.入力_新 = new Program.INP_DATA();
                        履.入力_新.copy(wID);
                    }
                    else
                    {
                        wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(wq1.INT[1])];

                        履 = new Program.リカバリー();
                        履.区分 = 1;
                        履.背景_旧 = new Program.DISP_DATA();
                        履.背景_旧.copy(wDD);
                        qu.al.Add(履);
                        diff = start + (i - k) * dif - wDD.IDO.BYO10000;
                        wDD.IDO.BYO10000 += diff;
                        for (j = 0; j < wDD.al_pos.Count; j++)
                        {
                            wITI = (Program.ITI)wDD.al_pos[j];
                            wITI.ido += diff;
                        }
                        Program.Change_DISP_DATA(wDD);

                        if (L.st_ERR != "")
                        {
                            MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                            return;
                        }
                        履.背景_新 = new Program.DISP_DATA();
                        履.背景_新.copy(wDD);
                    }
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Distributes targets evenly along IDO and keeps the reference in place. With the
        /// reference lowest (k = 0), dif is the full span from first to last divided by Count - 1.
        /// Otherwise it is the span from the lowest item up to the reference divided by k. Integer
        /// division truncates. Example: IDO 100, 130, 170, 221 with 上 gives k = 3, dif = 121 / 3 =
        /// 40 and new values 101, 141, 181, 221.
        /// </summary>
        private void 縦均等割付B_Click(object sender, EventArgs e)
        {
            int i, j, k;
            long start, dif, diff;
            Program.ITI wITI;
            Program.QUEUE wq1, wq2;
            Program.QUEUE wq3 = new Program.QUEUE();
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();

            if (this.s_対象ID.Count <= 1)
            {
                return;
            }

            座標設定();

            基準設定(wq3);

            start = wq3.BIGINT[0];

            縦ソート();

            k = -1;
            for (i = 0; i < this.s_ソート後.Count; i++)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[i];

                if (wq3.INT[0] == wq1.INT[0] && wq3.INT[1] == wq1.INT[1])
                {
                    k = i;
                    break;
                }
            }
            if (k == 0)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[0];
                wq2 = (Program.QUEUE)this.s_ソート後[this.s_ソート後.Count - 1];
                // With k = 0 the step spreads the whole sorted range over Count - 1 gaps; with two
                // targets it is simply their difference.
                dif = (wq2.BIGINT[0] - wq1.BIGINT[0]) / (this.s_ソート後.Count - 1);
            }
            else
            {
                // The step runs from the lowest item to the reference over the k gaps below it.
                // Items above the reference continue upward at the same step.
                wq1 = (Program.QUEUE)this.s_ソート後[0];
                wq2 = (Program.QUEUE)this.s_ソート後[k];
                dif = (wq2.BIGINT[0] - wq1.BIGINT[0]) / (k);
            }
            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            for (i = 0; i < this.s_ソート後.Count; i++)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[i];
                if (i != k)
                {
                    if (wq1.INT[0] == 0)
                    {
                        wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(wq1.INT[1])];

                        履 = new Program.リカバリー();
                        履.区分 = 2;
                        履.入力_旧 = new Program.INP_DATA();
                        履.入力_旧.copy(wID);
                        qu.al.Add(履);

                        diff = start + (i - k) * dif - wID.IDO.BYO10000;
                        wID.IDO.BYO10000 += diff;
                        for (j = 0; j < wID.al_pos.Count; j++)
                        {
                            wITI = (Program.ITI)wID.al_pos[j];
                            wITI.ido += diff;
                        }
                        Program.Change_INP_DATA(wID);
                        if (L.st_ERR != "")
                        {
                            MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                            return;
                        }

                        履.入力_新 = new Program.INP_DATA();
                        履.入力_新.copy(wID);
                    }
                    else
                    {
                        wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(wq1.INT[1])];

                        履 = new Program.リカバリー();
                        履.区分 = 1;
                        履.背景_旧 = new Program.DISP_DATA();
                        履.背景_旧.copy(wDD);
                        qu.al.Add(履);
                        diff = start + (i - k) * dif - wDD.IDO.BYO10000;
                        wDD.IDO.BYO10000 += diff;
                        for (j = 0; j < wDD.al_pos.Count; j++)
                        {
                            wITI = (Program.ITI)wDD.al_pos[j];
                            wITI.ido += diff;
                        }
                        Program.Change_DISP_DATA(wDD);

                        if (L.st_ERR != "")
                        {
                            MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                            return;
                        }
                        履.背景_新 = new Program.DISP_DATA();
                        履.背景_新.copy(wDD);
                    }
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Horizontal counterpart of 均等縦間隔B_Click, working on KEIDO through BIGINT[1] and 横ソート. The
        /// gap is the reference minus its left neighbour, or second minus first when the reference
        /// is leftmost. Example: KEIDO 0, 20, 50, 60 with 左 gives k = 0, dif = 20 and new values 0,
        /// 20, 40, 60.
        /// </summary>
        private void 均等横間隔B_Click(object sender, EventArgs e)
        {
            int i, j, k;
            long start, dif, diff;
            Program.ITI wITI;
            Program.QUEUE wq1, wq2;
            Program.QUEUE wq3 = new Program.QUEUE();
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();

            if (this.s_対象ID.Count <= 1)
            {
                return;
            }

            座標設定();

            基準設定(wq3);

            start = wq3.BIGINT[1];

            横ソート();

            k = -1;
            for (i = 0; i < this.s_ソート後.Count; i++)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[i];

                if (wq3.INT[0] == wq1.INT[0] && wq3.INT[1] == wq1.INT[1])
                {
                    k = i;
                    break;
                }
            }
            if (k == 0)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[0];
                wq2 = (Program.QUEUE)this.s_ソート後[1];
                dif = wq2.BIGINT[1] - wq1.BIGINT[1];
            }
            else
            {
                wq1 = (Program.QUEUE)this.s_ソート後[k - 1];
                wq2 = (Program.QUEUE)this.s_ソート後[k];
                dif = wq2.BIGINT[1] - wq1.BIGINT[1];
            }
            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            for (i = 0; i < this.s_ソート後.Count; i++)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[i];
                if (i != k)
                {
                    if (wq1.INT[0] == 0)
                    {
                        wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(wq1.INT[1])];

                        履 = new Program.リカバリー();
                        履.区分 = 2;
                        履.入力_旧 = new Program.INP_DATA();
                        履.入力_旧.copy(wID);
                        qu.al.Add(履);

                        diff = start + (i - k) * dif - wID.KEIDO.BYO10000;
                        wID.KEIDO.BYO10000 += diff;
                        for (j = 0; j < wID.al_pos.Count; j++)
                        {
                            wITI = (Program.ITI)wID.al_pos[j];
                            wITI.keido += diff;
                        }
                        Program.Change_INP_DATA(wID);
                        if (L.st_ERR != "")
                        {
                            MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                            return;
                        }

                        履.入力_新 = new Program.INP_DATA();
                        履.入力_新.copy(wID);
                    }
                    else
                    {
                        wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(wq1.INT[1])];

                        履 = new Program.リカバリー();
                        履.区分 = 1;
                        履.背景_旧 = new Program.DISP_DATA();
                        履.背景_旧.copy(wDD);
                        qu.al.Add(履);
                        diff = start + (i - k) * dif - wDD.KEIDO.BYO10000;
                        wDD.KEIDO.BYO10000 += diff;
                        for (j = 0; j < wDD.al_pos.Count; j++)
                        {
                            wITI = (Program.ITI)wDD.al_pos[j];
                            wITI.keido += diff;
                        }
                        Program.Change_DISP_DATA(wDD);

                        if (L.st_ERR != "")
                        {
                            MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                            return;
                        }
                        履.背景_新 = new Program.DISP_DATA();
                        履.背景_新.copy(wDD);
                    }
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Distributes targets evenly along KEIDO and keeps the reference in place. When the
        /// reference is rightmost (k = Count - 1), dif is the whole span from first to last over
        /// Count - 1. Otherwise it is the span from the reference to the last item over the Count -
        /// k - 1 gaps to its right. Example: KEIDO 0, 10, 50, 90 with 左 gives k = 0, dif = 90 / 3 =
        /// 30 and new values 0, 30, 60, 90.
        /// </summary>
        private void 横均等割付B_Click(object sender, EventArgs e)
        {
            int i, j, k;
            long start, dif, diff;
            Program.ITI wITI;
            Program.QUEUE wq1, wq2;
            Program.QUEUE wq3 = new Program.QUEUE();
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L L = Program.L.GetInstance();

            if (this.s_対象ID.Count <= 1)
            {
                return;
            }

            座標設定();

            基準設定(wq3);

            start = wq3.BIGINT[1];

            横ソート();

            k = -1;
            for (i = 0; i < this.s_ソート後.Count; i++)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[i];

                if (wq3.INT[0] == wq1.INT[0] && wq3.INT[1] == wq1.INT[1])
                {
                    k = i;
                    break;
                }
            }
            // 縦均等割付B_Click measures from the first item up to the reference. Here the span runs
            // from the reference to the last item unless the reference is last. Example: KEIDO 0,
            // 10, 50, 90 with 右 gives k = 3, dif = 30 and new values 0, 30, 60.
            if (k == this.s_ソート後.Count - 1)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[0];
                wq2 = (Program.QUEUE)this.s_ソート後[k];
                dif = (wq2.BIGINT[1] - wq1.BIGINT[1]) / (this.s_ソート後.Count - 1);
            }
            else
            {
                wq1 = (Program.QUEUE)this.s_ソート後[k];
                wq2 = (Program.QUEUE)this.s_ソート後[this.s_ソート後.Count - 1];
                dif = (wq2.BIGINT[1] - wq1.BIGINT[1]) / (this.s_ソート後.Count - k - 1);

            }
            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            for (i = 0; i < this.s_ソート後.Count; i++)
            {
                wq1 = (Program.QUEUE)this.s_ソート後[i];
                if (i != k)
                {
                    if (wq1.INT[0] == 0)
                    {
                        wID = (Program.INP_DATA)L.al_DATA[Program.Get_入力データ位置_by_データ番号(wq1.INT[1])];

                        履 = new Program.リカバリー();
                        履.区分 = 2;
                        履.入力_旧 = new Program.INP_DATA();
                        履.入力_旧.copy(wID);
                        qu.al.Add(履);

                        diff = start + (i - k) * dif - wID.KEIDO.BYO10000;
                        wID.KEIDO.BYO10000 += diff;
                        for (j = 0; j < wID.al_pos.Count; j++)
                        {
                            wITI = (Program.ITI)wID.al_pos[j];
                            wITI.keido += diff;
                        }
                        Program.Change_INP_DATA(wID);
                        if (L.st_ERR != "")
                        {
                            MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                            return;
                        }

                        履.入力_新 = new Program.INP_DATA();
                        履.入力_新.copy(wID);
                    }
                    else
                    {
                        wDD = (Program.DISP_DATA)L.al_DISP[Program.Get_背景データ位置_by_データ番号(wq1.INT[1])];

                        履 = new Program.リカバリー();
                        履.区分 = 1;
                        履.背景_旧 = new Program.DISP_DATA();
                        履.背景_旧.copy(wDD);
                        qu.al.Add(履);
                        diff = start + (i - k) * dif - wDD.KEIDO.BYO10000;
                        wDD.KEIDO.BYO10000 += diff;
                        for (j = 0; j < wDD.al_pos.Count; j++)
                        {
                            wITI = (Program.ITI)wDD.al_pos[j];
                            wITI.keido += diff;
                        }
                        Program.Change_DISP_DATA(wDD);

                        if (L.st_ERR != "")
                        {
                            MessageBox.Show("整形移動処理がエラーです。" + L.st_ERR, "エラー");
                            return;
                        }
                        履.背景_新 = new Program.DISP_DATA();
                        履.背景_新.copy(wDD);
                    }
                }
            }

            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Toggles whether input data is included, rebuilds s_ID and the list, and repaints for the
        /// new caption. Switching inputs off removes input entries from s_ID, so IDCLV設定 drops them
        /// from s_選択ID. Switching back lets qualifying ones return as new, checked entries.
        /// </summary>
        private void 入力B_Click(object sender, EventArgs e)
        {
            if (this.s_b_入力)
            {
                this.s_b_入力 = false;
            }
            else
            {
                this.s_b_入力 = true;
            }
            データ数設定();
            IDCLV設定();
            this.Invalidate();
        }

        /// <summary>
        /// Same as 入力B_Click for background data, using s_b_背景.
        /// </summary>
        private void 背景B_Click(object sender, EventArgs e)
        {
            if (this.s_b_背景)
            {
                this.s_b_背景 = false;
            }
            else
            {
                this.s_b_背景 = true;
            }
            データ数設定();
            IDCLV設定();
            this.Invalidate();

        }

        /// <summary>
        /// Copies a tick change into INT[3] of the matching s_選択ID entry. ItemCheck fires before
        /// the box changes, so e.NewValue is the state being set. s_ID is rebuilt, which also
        /// empties s_対象ID, and the main view redraws. IDCLB itself is not refilled, so item indexes
        /// stay matched to s_選択ID.
        /// </summary>
        private void IDCLB_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            int index;

            Program.L L = Program.L.GetInstance();

            // Ignored while 整列_Load is still building the list.
            if (this.s_first)
            {
                return;
            }


            index = e.Index;

            // e.Index addresses s_選択ID directly because IDCLV設定 adds items in that list's order.
            Program.QUEUE wq = (Program.QUEUE)this.s_選択ID[index];

            if (e.NewValue == CheckState.Checked)
            {
                wq.INT[3] = 1;
            }
            else
            {
                wq.INT[3] = 0;
            }
            データ数設定();
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Unticks every listed entry, then rebuilds s_ID and the list. Entries carried over keep
        /// the 0 flag, while entries new to the list come in ticked.
        /// </summary>
        private void 全OFFB_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            foreach (Program.QUEUE wq in this.s_選択ID)
            {
                wq.INT[3] = 0;
            }
            データ数設定();
            IDCLV設定();
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();


        }

        /// <summary>
        /// Empties the target set without changing the list or its check flags, then redraws the
        /// main view.
        /// </summary>
        private void 選択B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            this.s_対象ID.Clear();
            L.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }
    }
}
