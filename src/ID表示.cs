/*
 * Builds a window that lists each ID found in the loaded input data, the background data and the
 * definitions of every selected INI file, one row per ID and kind. On load the form copies the
 * selected file records and then calls 定義ID格納. That method rebuilds the sorted row list s_ID from
 * scratch: first it counts records per ID, then it reads each INI file in turn and records one
 * cell per file. Last, it fills the ListView, adding one column per file the first time only. The
 * two check boxes rerun the same rebuild whenever they change, and s_first keeps the file columns
 * from being added twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace sydaVia
{
    /// <summary>
    /// Window that shows one row per ID with its kind, its record count and one cell per INI file.
    /// It stays on top of the main form and cannot be shrunk below its size at load.
    /// </summary>
    public class ID表示 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox 背景CB;
        private System.Windows.Forms.CheckBox 入力CB;
        private System.Windows.Forms.ListView IDLV;
        private System.Windows.Forms.ColumnHeader ID;
        private System.Windows.Forms.ColumnHeader 件数;
        private System.Windows.Forms.Label 処理INIFile名L;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ColumnHeader NO;
        private System.Windows.Forms.ColumnHeader 区分;

        /// <summary>
        /// Copies of the INI file records whose b_FILE flag is set. The index of a file in this
        /// list is the index of its column and of its cell in each row's al list.
        /// </summary>
        public ArrayList s_al = new ArrayList();
        /// <summary>
        /// Row list kept in ID order. Per entry, STR[0] holds the ID, INT[0] the kind (0 input, 1
        /// background) and INT[1] the record count. al holds one QUEUE per file, where a cell with
        /// INT[0] = -1 is padding for a file that does not define the ID.
        /// </summary>
        public ArrayList s_ID = new ArrayList();
        /// <summary>
        /// Stays true until Load has run 定義ID格納 once; only that first run appends the per-file
        /// columns.
        /// </summary>
        public bool s_first = true;
        /// <summary>
        /// Scratch lists refilled for each INI file and then read back into s_ID.
        /// </summary>
        public ArrayList s_入力 = new ArrayList();
        public ArrayList s_背景 = new ArrayList();
        /// <summary>
        /// Window size taken at load, used by ID表示_Resize as the lower bound.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        public static ID表示 s_Form_ID表示;

        public ID表示()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            背景CB = new System.Windows.Forms.CheckBox();
            入力CB = new System.Windows.Forms.CheckBox();
            IDLV = new System.Windows.Forms.ListView();
            NO = new System.Windows.Forms.ColumnHeader();
            区分 = new System.Windows.Forms.ColumnHeader();
            ID = new System.Windows.Forms.ColumnHeader();
            件数 = new System.Windows.Forms.ColumnHeader();
            処理INIFile名L = new System.Windows.Forms.Label();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            this.SuspendLayout();
            // 
            // 背景CB
            // 
            背景CB.AutoSize = true;
            背景CB.Checked = true;
            背景CB.CheckState = System.Windows.Forms.CheckState.Checked;
            背景CB.Location = new System.Drawing.Point(87, 17);
            背景CB.Name = "背景CB";
            背景CB.Size = new System.Drawing.Size(76, 16);
            背景CB.TabIndex = 11;
            背景CB.Text = "背景データ";
            toolTip1.SetToolTip(背景CB, "背景データを対象にします。");
            背景CB.UseVisualStyleBackColor = true;
            背景CB.CheckedChanged += new System.EventHandler(背景CB_CheckedChanged);
            // 
            // 入力CB
            // 
            入力CB.AutoSize = true;
            入力CB.Checked = true;
            入力CB.CheckState = System.Windows.Forms.CheckState.Checked;
            入力CB.Location = new System.Drawing.Point(5, 17);
            入力CB.Name = "入力CB";
            入力CB.Size = new System.Drawing.Size(76, 16);
            入力CB.TabIndex = 10;
            入力CB.Text = "入力データ";
            toolTip1.SetToolTip(入力CB, "入力データを対象にします。");
            入力CB.UseVisualStyleBackColor = true;
            入力CB.CheckedChanged += new System.EventHandler(入力CB_CheckedChanged);
            // 
            // IDLV
            // 
            IDLV.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            IDLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { NO, 区分, ID, 件数 });
            IDLV.GridLines = true;
            IDLV.Location = new System.Drawing.Point(0, 37);
            IDLV.Name = "IDLV";
            IDLV.Size = new System.Drawing.Size(521, 228);
            IDLV.TabIndex = 7;
            toolTip1.SetToolTip(IDLV, "INIFile毎のID登録状況を表示します。");
            IDLV.UseCompatibleStateImageBehavior = false;
            IDLV.View = System.Windows.Forms.View.Details;
            // 
            // NO
            // 
            NO.Text = "NO";
            // 
            // 区分
            // 
            区分.Text = "区分";
            // 
            // ID
            // 
            ID.Text = "ID";
            // 
            // 件数
            // 
            件数.Text = "件数";
            件数.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // 処理INIFile名L
            // 
            処理INIFile名L.AutoSize = true;
            処理INIFile名L.Location = new System.Drawing.Point(1, 0);
            処理INIFile名L.Name = "処理INIFile名L";
            処理INIFile名L.Size = new System.Drawing.Size(68, 12);
            処理INIFile名L.TabIndex = 6;
            処理INIFile名L.Text = "処理INIFile：";
            toolTip1.SetToolTip(処理INIFile名L, "現在のINIFile名です。");
            // 
            // ID表示
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 263);
            this.Controls.Add(背景CB);
            this.Controls.Add(入力CB);
            this.Controls.Add(IDLV);
            this.Controls.Add(処理INIFile名L);
            this.Name = "ID表示";
            this.Text = "ID表示";
            toolTip1.SetToolTip(this, "INIFile毎のID登録状況を表示します。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(ID表示_FormClosed);
            this.Load += new System.EventHandler(ID表示_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(ID表示_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(ID表示_KeyUp);
            this.MouseEnter += new System.EventHandler(ID表示_MouseEnter);
            this.Resize += new System.EventHandler(ID表示_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ID表示_Load(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            // The static reference is set here, before the early Close below, so it is set even
            // when the window closes at once.
            s_Form_ID表示 = this;
            Owner = sydaVia.Form_sydaVia;
            TopMost = true;

            // Minimum size is the designer size, so the user can enlarge the window but never
            // shrink it below this.
            sc_Width_Min = Width;      // 最小時のＷ
            sc_Height_Min = Height;    // 最小時のＨ

            // 対象件数
            if (l.al_ini_Files.Count == 0)
            {
                // Close raises FormClosed, which also clears the main form's reference to this
                // window.
                Close();
                return;
            }

            // ファイル情報格納
            foreach (Program.FILE ff in l.al_ini_Files)
            {
                // Only files with b_FILE set are copied, so the cells of each row follow the order
                // of the selected files.
                if (!ff.b_FILE)
                {
                    continue;
                }
                Program.FILE f = new Program.FILE();
                f.copy(ff);
                s_al.Add(f);
                // Paths are compared in lower case, so a difference in letter case alone still
                // marks the file being processed. If no path matches, the label keeps its designer
                // text.
                if (f.Full_Path.ToLower() == l.INI_FILE.Full_Path.ToLower())
                {
                    // 処理対象INIFile名
                    処理INIFile名L.Text = "処理INIFile：" + f.NAME;
                }
            }

            // 定義ID格納
            定義ID格納();

            // Cleared after the first rebuild, so later rebuilds started by the check boxes keep
            // the columns already added.
            s_first = false;
        }

        //***********************************************
        //              ID情報格納
        //***********************************************
        public void 定義ID格納()
        {
            Program.L l = Program.L.GetInstance();

            INIFile iniFile = new INIFile();

            // Rows are rebuilt from nothing on each call, so unchecking a box removes that kind's
            // rows.
            s_ID.Clear();

            // 入力データに存在するＩＤ
            if (入力CB.Checked == true)
            {
                foreach (Program.INP_DATA dd in l.al_DATA)
                {
                    // An empty list is seeded with count 0. The loop below then finds this same
                    // entry equal and raises it to 1, so the first record is counted once.
                    if (s_ID.Count == 0)
                    {
                        Program.QUEUE qq2 = new Program.QUEUE();
                        qq2.STR[0] = dd.data_class;
                        qq2.INT[0] = 0;    // ０：入力／１：背景
                        qq2.INT[1] = 0;
                        s_ID.Add(qq2);
                    }
                    // Insertion step that keeps s_ID in order. Example: data classes B, A, B give
                    // B(1), then A is inserted before B as A(1), then the second B matches and
                    // gives [A(1), B(2)].
                    for (int i = 0; i < s_ID.Count; i++)
                    {
                        Program.QUEUE qq1 = (Program.QUEUE)s_ID[i];
                        // Only input rows exist at this stage, so matching on the ID alone is
                        // enough.
                        if (qq1.STR[0] == dd.data_class)
                        {
                            qq1.INT[1]++;
                            break;
                        }
                        else if (string.Compare(qq1.STR[0], dd.data_class, false, System.Globalization.CultureInfo.CurrentUICulture) > 0)  // IDソート
                        {
                            Program.QUEUE qq2 = new Program.QUEUE();
                            qq2.STR[0] = dd.data_class;
                            qq2.INT[0] = 0;    // ０：入力／１：背景
                            qq2.INT[1] = 1;
                            s_ID.Insert(i, qq2);
                            break;
                        }
                        else if (i == s_ID.Count - 1)
                        {
                            Program.QUEUE qq2 = new Program.QUEUE();
                            qq2.STR[0] = dd.data_class;
                            qq2.INT[0] = 0;    // ０：入力／１：背景
                            qq2.INT[1] = 1;
                            s_ID.Add(qq2);
                            break;
                        }
                    }
                }
            }

            // 背景データに存在するＩＤ
            if (背景CB.Checked == true)
            {
                foreach (Program.DISP_DATA dd in l.al_DISP)
                {
                    if (s_ID.Count == 0)
                    {
                        Program.QUEUE qq2 = new Program.QUEUE();
                        qq2.STR[0] = dd.data_class;
                        qq2.INT[0] = 1;    // ０：入力／１：背景
                        qq2.INT[1] = 0;
                        s_ID.Add(qq2);
                    }
                    for (int i = 0; i < s_ID.Count; i++)
                    {
                        Program.QUEUE qq1 = (Program.QUEUE)s_ID[i];
                        // A match also needs kind 1, so an input row with the same ID is passed
                        // over. Example: with [A(in), B(in)], background A compares equal to A(in)
                        // but does not match, and is then inserted before B, giving [A(in), A(bg),
                        // B(in)].
                        if (qq1.STR[0] == dd.data_class
                         && qq1.INT[0] == 1)
                        {
                            qq1.INT[1]++;
                            break;
                        }
                        else if (string.Compare(qq1.STR[0], dd.data_class, false, System.Globalization.CultureInfo.CurrentUICulture) > 0)  // IDソート
                        {
                            Program.QUEUE qq2 = new Program.QUEUE();
                            qq2.STR[0] = dd.data_class;
                            qq2.INT[0] = 1;    // ０：入力／１：背景
                            qq2.INT[1] = 1;
                            s_ID.Insert(i, qq2);
                            break;
                        }
                        else if (i == s_ID.Count - 1)
                        {
                            Program.QUEUE qq2 = new Program.QUEUE();
                            qq2.STR[0] = dd.data_class;
                            qq2.INT[0] = 1;    // ０：入力／１：背景
                            qq2.INT[1] = 1;
                            s_ID.Add(qq2);
                            break;
                        }
                    }
                }
            }

            // 対象INIFile情報格納
            for (int a = 0; a < s_al.Count; a++)
            {
                // These locals exist only to receive the ref results of INIFile読込. Their values
                // are not used afterwards, and several parameters share one variable.
                short sh_0 = 0;
                int int_1 = 0;
                Int64 int64_0 = 0;

                float f_0 = 0;
                double d_0 = 0;
                bool b_0 = true;

                string st_0 = "";
                string st_1 = "";
                string st_2 = "";
                string st_3 = "";
                string st_4 = "";
                string st_5 = "";
                string st_6 = "";
                string st_7 = "";
                string st_8 = "";
                string st_9 = "";
                string st_10 = "";
                string st_11 = "";
                string st_12 = "";
                string st_13 = "";
                string st_14 = "";
                string st_15 = "";

                Color col_0 = Color.Black;
                Color col_1 = Color.Black;
                Color col_2 = Color.Black;
                Color col_3 = Color.Black;
                Color col_4 = Color.Black;
                Color col_5 = Color.Black;
                Color col_6 = Color.Black;

                System.Drawing.Printing.PaperSize oPaperSize = new System.Drawing.Printing.PaperSize();

                ArrayList ar_0 = new ArrayList();
                ArrayList ar_1 = new ArrayList();
                ArrayList ar_2 = new ArrayList();
                ArrayList ar_3 = new ArrayList();
                ArrayList ar_4 = new ArrayList();
                ArrayList ar_5 = new ArrayList();
                ArrayList ar_6 = new ArrayList();
                ArrayList ar_7 = new ArrayList();
                ArrayList ar_8 = new ArrayList();
                ArrayList ar_9 = new ArrayList();
                ArrayList ar_10 = new ArrayList();
                ArrayList ar_11 = new ArrayList();
                ArrayList ar_12 = new ArrayList();
                ArrayList ar_13 = new ArrayList();
                ArrayList ar_14 = new ArrayList();
                ArrayList ar_15 = new ArrayList();
                ArrayList ar_16 = new ArrayList();
                ArrayList ar_17 = new ArrayList();

                Program.ITI iti_0 = new Program.ITI();
                Program.ITI iti_1 = new Program.ITI();

                Program.QUEUE qq = new Program.QUEUE();


                // The loop index a is the file's column position. The padding loops below rely on
                // it to put each cell in the right slot.
                Program.FILE f = (Program.FILE)s_al[a];


                // 集計区分格納
                s_背景.Clear();
                for (int i = 0; i <= 15; i++)
                {
                    Program.DISP_MANAGE dm = new Program.DISP_MANAGE();
                    s_背景.Add(dm);

                    // Each case sets a fixed two-letter ID and its display name, giving the same
                    // 16 background rows for every file that defines them.
                    switch (i)
                    {
                        case 0: // 背景=CM 地名
                            dm.ID = "CM";
                            dm.MEISYO = "地名";
                            break;
                        case 1: // 背景=DD 道路破線
                            dm.ID = "DD";
                            dm.MEISYO = "道路破線";
                            break;
                        case 2: // 背景=DK 道路区間
                            dm.ID = "DK";
                            dm.MEISYO = "道路区間";
                            break;
                        case 3: // 背景=GK 行政区間
                            dm.ID = "GK";
                            dm.MEISYO = "行政区間";
                            break;
                        case 4: // 背景=JK 住居
                            dm.ID = "JK";
                            dm.MEISYO = "住居";
                            break;
                        case 5: // 背景=KK 河川区間
                            dm.ID = "KK";
                            dm.MEISYO = "河川区間";
                            break;
                        case 6: // 背景=KO 公共施設
                            dm.ID = "KO";
                            dm.MEISYO = "公共施設";
                            break;
                        case 7: // 背景=SK 水域界
                            dm.ID = "SK";
                            dm.MEISYO = "水域界";
                            break;
                        case 8: // 背景=TK 鉄道区間
                            dm.ID = "TK";
                            dm.MEISYO = "鉄道区間";
                            break;
                        case 9: // 背景=TO 等高線
                            dm.ID = "TO";
                            dm.MEISYO = "等高線";
                            break;
                        case 10: // 背景=X1 線1
                            dm.ID = "X1";
                            dm.MEISYO = "線1";
                            break;
                        case 11: // 背景=X2 線2
                            dm.ID = "X2";
                            dm.MEISYO = "線2";
                            break;
                        case 12: // 背景=X3 線3
                            dm.ID = "X3";
                            dm.MEISYO = "線3";
                            break;
                        case 13: // 背景=X4 線4
                            dm.ID = "X4";
                            dm.MEISYO = "線4";
                            break;
                        case 14: // 背景=Y1 テキスト1
                            dm.ID = "Y1";
                            dm.MEISYO = "テキスト1";
                            break;
                        case 15: // 背景=Y2 テキスト2
                            dm.ID = "Y2";
                            dm.MEISYO = "テキスト2";
                            break;
                    }
                    dm.SIZE.INT[0] = 1; // 製図縮尺 初期値(1:1)
                    dm.SIZE.INT[1] = 0;
                    dm.SIZE.STR[0] = dm.ID;
                    dm.SIZE.STR[1] = ""; // 印刷縮尺 初期値
                    dm.al_FONT.Clear();
                }

                // 入力情報格納
                s_入力.Clear();

                // 対象INIFile読込
                iniFile.INIFile読込(f.Full_Path,
                                    ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0,
                                    ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0,
                                    ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0, ref b_0,
                                    ref col_0, ref col_1, ref col_2, ref col_3, ref col_4, ref col_5, ref col_6, ref col_0, ref col_0,
                                    ref sh_0, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int_1, ref int64_0, ref f_0, ref d_0, ref d_0, ref d_0, ref d_0,
                                    ref st_0, ref st_1, ref st_2, ref st_3, ref st_4, ref st_5, ref st_6, ref st_7, ref st_8, ref st_9, ref st_10, ref st_11, ref st_12, ref st_13, ref st_14, ref st_15, ref st_15, ref st_15,
                                    ref oPaperSize,
                                    ar_0, s_背景, ar_1, ar_2, ar_3, s_入力, ar_4, ar_5, ar_6, ar_7, ar_8, ar_9, ar_10, ar_11, ar_12, ar_13, ar_14, ar_15, ar_16, ar_17, ar_17,
                                    iti_0, iti_1,
                                    ref qq);

                // On a reader error the message is shown and the whole method returns. The
                // remaining files, the column step and the list refresh are skipped, so the
                // ListView keeps what it showed before.
                if (l.st_ERR != "")
                {
                    System.Windows.Forms.MessageBox.Show(l.st_ERR, l.s001);
                    return;
                }

                // 入力情報
                if (入力CB.Checked == true)
                {
                    foreach (Program.INP_MANAGE vv in s_入力)
                    {
                        // Seeded with count 0: rows that come only from INI definitions have no
                        // data records, and their count cell is left blank.
                        if (s_ID.Count == 0)
                        {
                            Program.QUEUE qq2 = new Program.QUEUE();
                            qq2.STR[0] = vv.ID;
                            qq2.INT[0] = 0;    // ０：入力／１：背景
                            qq2.INT[1] = 0;
                            s_ID.Add(qq2);
                        }
                        for (int a2 = 0; a2 < s_ID.Count; a2++)
                        {
                            Program.QUEUE qq1 = (Program.QUEUE)s_ID[a2];
                            // A defined ID that sorts before the current row gets a new input row
                            // here. Its al is padded to this file's slot before its own cell is
                            // added.
                            if (string.Compare(qq1.STR[0], vv.ID, false, System.Globalization.CultureInfo.CurrentUICulture) > 0)  // IDソート
                            {
                                Program.QUEUE qq2 = new Program.QUEUE();
                                qq2.STR[0] = vv.ID;
                                qq2.INT[0] = 0;    // ０：入力／１：背景
                                qq2.INT[1] = 0;
                                s_ID.Insert(a2, qq2);

                                // Pads with -1 cells until al.Count equals the file index.
                                // Example: an ID first seen in the third file (a = 2) gets two
                                // padding cells, then its real cell at index 2.
                                while (qq2.al.Count < a)
                                {
                                    Program.QUEUE qqQ = new Program.QUEUE();
                                    qqQ.INT[0] = -1;
                                    qq2.al.Add(qqQ);
                                }
                                Program.QUEUE qqQ2 = new Program.QUEUE();
                                qqQ2.INT[0] = vv.ATTR[0];
                                qqQ2.STR[0] = vv.MEISYO;
                                qq2.al.Add(qqQ2);

                                break;
                            }
                            else if (qq1.STR[0] == vv.ID)
                            {
                                // If an input row with this ID already exists, the cell is added
                                // to that row after padding to this file's slot.
                                if (qq1.INT[0] == 0)
                                {
                                    while (qq1.al.Count < a)
                                    {
                                        Program.QUEUE qqQ = new Program.QUEUE();
                                        qqQ.INT[0] = -1;
                                        qq1.al.Add(qqQ);
                                    }
                                    Program.QUEUE qqQ2 = new Program.QUEUE();
                                    qqQ2.INT[0] = vv.ATTR[0];
                                    qqQ2.STR[0] = vv.MEISYO;
                                    qq1.al.Add(qqQ2);
                                    break;
                                }
                                else
                                {
                                    Program.QUEUE qq2 = new Program.QUEUE();
                                    qq2.STR[0] = vv.ID;
                                    qq2.INT[0] = 0;    // ０：入力／１：背景
                                    qq2.INT[1] = 0;
                                    s_ID.Insert(a2, qq2);

                                    while (qq2.al.Count < a)
                                    {
                                        Program.QUEUE qqQ = new Program.QUEUE();
                                        qqQ.INT[0] = -1;
                                        qq2.al.Add(qqQ);
                                    }
                                    Program.QUEUE qqQ2 = new Program.QUEUE();
                                    qqQ2.INT[0] = vv.ATTR[0];
                                    qqQ2.STR[0] = vv.MEISYO;
                                    qq2.al.Add(qqQ2);
                                    break;
                                }
                            }
                            else if (a2 == s_ID.Count - 1)
                            {
                                Program.QUEUE qq2 = new Program.QUEUE();
                                qq2.STR[0] = vv.ID;
                                qq2.INT[0] = 0;    // ０：入力／１：背景
                                qq2.INT[1] = 0;
                                s_ID.Add(qq2);

                                while (qq2.al.Count < a)
                                {
                                    Program.QUEUE qqQ = new Program.QUEUE();
                                    qqQ.INT[0] = -1;
                                    qq2.al.Add(qqQ);
                                }
                                Program.QUEUE qqQ2 = new Program.QUEUE();
                                qqQ2.INT[0] = vv.ATTR[0];
                                qqQ2.STR[0] = vv.MEISYO;
                                qq2.al.Add(qqQ2);
                                break;
                            }
                        }
                    }
                }

                // 背景情報
                if (背景CB.Checked == true)
                {
                    // The same merge runs for the 16 background kinds, which this method refilled
                    // before the reader call.
                    foreach (Program.DISP_MANAGE vv in s_背景)
                    {
                        if (s_ID.Count == 0)
                        {
                            Program.QUEUE qq2 = new Program.QUEUE();
                            qq2.STR[0] = vv.ID;
                            qq2.INT[0] = 1;    // ０：入力／１：背景
                            qq2.INT[1] = 0;
                            s_ID.Add(qq2);
                        }
                        for (int a2 = 0; a2 < s_ID.Count; a2++)
                        {
                            Program.QUEUE qq1 = (Program.QUEUE)s_ID[a2];
                            // An input row with the same ID compares equal here, not greater, so
                            // it is skipped. The background row then goes after it, by insertion
                            // or by the append below.
                            if (string.Compare(qq1.STR[0], vv.ID, false, System.Globalization.CultureInfo.CurrentUICulture) > 0)  // IDソート
                            {
                                Program.QUEUE qq2 = new Program.QUEUE();
                                qq2.STR[0] = vv.ID;
                                qq2.INT[0] = 1;    // ０：入力／１：背景
                                qq2.INT[1] = 0;
                                s_ID.Insert(a2, qq2);

                                while (qq2.al.Count < a)
                                {
                                    Program.QUEUE qqQ = new Program.QUEUE();
                                    qqQ.INT[0] = -1;
                                    qq2.al.Add(qqQ);
                                }
                                Program.QUEUE qqQ2 = new Program.QUEUE();
                                qqQ2.INT[0] = vv.ATTR[0];
                                qqQ2.STR[0] = vv.MEISYO;
                                qq2.al.Add(qqQ2);
                                break;
                            }
                            else if (qq1.STR[0] == vv.ID && qq1.INT[0] == 1)
                            {
                                if (qq1.INT[0] == 1)
                                {
                                    while (qq1.al.Count < a)
                                    {
                                        Program.QUEUE qqQ = new Program.QUEUE();
                                        qqQ.INT[0] = -1;
                                        qq1.al.Add(qqQ);
                                    }
                                    Program.QUEUE qqQ2 = new Program.QUEUE();
                                    qqQ2.INT[0] = vv.ATTR[0];
                                    qqQ2.STR[0] = vv.MEISYO;
                                    qq1.al.Add(qqQ2);
                                    break;
                                }
                            }
                            else if (a2 == s_ID.Count - 1)
                            {
                                Program.QUEUE qq2 = new Program.QUEUE();
                                qq2.STR[0] = vv.ID;
                                qq2.INT[0] = 1;    // ０：入力／１：背景
                                qq2.INT[1] = 0;
                                s_ID.Add(qq2);

                                while (qq2.al.Count < a)
                                {
                                    Program.QUEUE qqQ = new Program.QUEUE();
                                    qqQ.INT[0] = -1;
                                    qq2.al.Add(qqQ);
                                }
                                Program.QUEUE qqQ2 = new Program.QUEUE();
                                qqQ2.INT[0] = vv.ATTR[0];
                                qqQ2.STR[0] = vv.MEISYO;
                                qq2.al.Add(qqQ2);
                                break;
                            }
                        }
                    }
                }
            }

            // 列の格納
            if (s_first == true)
            {
                // Columns are appended after NO, 区分, ID and 件数, in s_al order. This matches the
                // index of each cell in al.
                for (int a = 0; a < s_al.Count; a++)
                {
                    Program.FILE f = (Program.FILE)s_al[a];

                    System.Windows.Forms.ColumnHeader ch = new System.Windows.Forms.ColumnHeader();
                    ch.Name = "NO" + Convert.ToString(a);
                    ch.Width = 100;
                    ch.Text = f.NAME;

                    IDLV.Columns.Add(ch);
                }
            }

            // 情報表示
            IDLV.Items.Clear();

            // Row numbers start at 1 and follow the sorted order of s_ID.
            int j = 1;
            foreach (Program.QUEUE qq in s_ID)
            {
                System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(Convert.ToString(j));
                // Needed so that the gray background set on single cells below is not replaced by
                // the item's own style.
                lvi.UseItemStyleForSubItems = false;

                if (qq.INT[0] == 0)
                {
                    lvi.SubItems.Add("入力");
                }
                else
                {
                    lvi.SubItems.Add("背景");
                }

                lvi.SubItems.Add(qq.STR[0]);

                // 件数
                if (qq.INT[1] == 0)
                {
                    lvi.SubItems.Add("");
                }
                else
                {
                    lvi.SubItems.Add(Convert.ToString(qq.INT[1]));
                }

                // 属性名
                foreach (Program.QUEUE qq1 in qq.al)
                {
                    // Cells whose attribute value is 0 are shaded gray. Padding cells with -1 and
                    // all other values use the plain style.
                    if (qq1.INT[0] == 0)
                    {
                        lvi.SubItems.Add(qq1.STR[0], IDLV.ForeColor, Color.Gray, IDLV.Font);
                    }
                    else
                    {
                        lvi.SubItems.Add(qq1.STR[0]);
                    }
                }

                IDLV.Items.Add(lvi);

                j++;
            }

            // 列幅を自動調整
            foreach (System.Windows.Forms.ColumnHeader ch in IDLV.Columns)
            {
                // In WinForms a width of -2 sizes each column to its heading text, and the last
                // column also fills the remaining width.
                ch.Width = -2;
            }
        }

        private void ID表示_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The main form's reference is cleared when this window closes, so it no longer points
            // at a closed form.
            sydaVia.Form_sydaVia.s_form_ID表示 = null;
        }

        /// <summary>
        /// Snaps the window back to the size it had at load whenever a resize makes it smaller in
        /// either direction. Example: with a 534-pixel minimum width, dragging to 400 sets the
        /// width back to 534.
        /// </summary>
        private void ID表示_Resize(object sender, EventArgs e)
        {
            //リサイズ制約
            if (this.Width < sc_Width_Min)   // もし小さければ･･･
            {
                this.Width = sc_Width_Min;   // 変更不可の位置に置き変える
            }
            if (this.Height < sc_Height_Min)  // もし小さければ･･･
            {
                this.Height = sc_Height_Min;  // 変更不可の位置に置き変える
            }
        }

        /// <summary>
        /// Keys pressed while this window is active go to the same Program.KeyDown and
        /// Program.KeyUp handlers as the main window.
        /// </summary>
        private void ID表示_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.KeyDown(e); //本体
        }

        private void ID表示_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.KeyUp(e); //本体
        }

        /// <summary>
        /// Takes focus when the mouse enters, but only while the b_FOCUS移動 setting is on.
        /// </summary>
        private void ID表示_MouseEnter(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            // フォーカス移動が有効の場合
            if (l.b_FOCUS移動)
            {
                // フォーカスを取得
                Focus();
            }
        }

        /// <summary>
        /// Each change reruns the full rebuild, including a new read of every INI file. The Checked
        /// = true values set in InitializeComponent come before the handlers are attached, so they
        /// do not trigger it.
        /// </summary>
        private void 入力CB_CheckedChanged(object sender, System.EventArgs e)
        {
            // 定義ID格納
            定義ID格納();
        }

        /// <summary>
        /// Same rebuild as for the input box. Turning either box off removes that kind's rows from
        /// the list.
        /// </summary>
        private void 背景CB_CheckedChanged(object sender, System.EventArgs e)
        {
            // 定義ID格納
            定義ID格納();
        }
    }
}
