namespace sydaVia
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Tile list for choosing one INI file from Program.L.al_ini_Files, browsed one directory level
    /// at a time. Clicking a file copies it into INI_FILE and closes the form with s_select set.
    /// Clicking a directory descends into it, and 上位B goes back up. Hovering a tile opens a ポップアップ
    /// with text taken from the file, or with the directory's entries.
    /// </summary>
    public class INIファイル選択 : Form
    {
        /// <summary>
        /// Minimum size, taken at Load and enforced in Resize. Both stay 0 until Load runs.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        /// <summary>
        /// True only after a file has been picked. FormClosed raises b_stop while it is still
        /// false, so any other way of closing counts as no choice.
        /// </summary>
        public bool s_select;
        public ポップアップ s_form_ポップアップ;
        /// <summary>
        /// Entries shown in the list, in tile order. Item i in ファイル選択LV and entry i here are the
        /// same, because one loop fills both, and the hover and selection handlers rely on that.
        /// </summary>
        public System.Collections.ArrayList s_al;
        /// <summary>
        /// Starts true. Closing nulls Form_sydaVia.s_form_INIファイル選択 only when this is false.
        /// </summary>
        public bool s_initial;
        /// <summary>
        /// One-shot flag. While it is true, the next SelectedIndexChanged only clears it.
        /// Mouse-leave and hover also clear it.
        /// </summary>
        public bool b_PASS;
        /// <summary>
        /// Current browsing position. st_上位バス and st_下位パス name the directory being listed, and an
        /// empty st_下位パス means the top level. A non-empty Full_Path makes Set_ファイル選択LV locate that
        /// file first.
        /// </summary>
        public Program.FILE s_file;
        private IContainer components;
        private ListView ファイル選択LV;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button 上位B;
        private ToolTip toolTip1;

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref Point lpPoint);

        public INIファイル選択()
        {
            this.s_al = new ArrayList();
            this.s_initial = true;
            this.s_file = new Program.FILE();
            this.InitializeComponent();
        }

        private void INIファイル選択_Load(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // Taken before Set_ファイル選択LV grows the form, so the minimum is the designer size, not
            // the enlarged one.
            this.sc_Width_Min = base.Width;
            this.sc_Height_Min = base.Height;
            Point location = base.Location;
            // Keeps the top edge below the frame border, caption and menu strip. With a border of
            // 4, a caption of 23 and a menu strip 24 high, any Y under 51 becomes 51.
            // Set_ファイル選択LV, called next, then recentres the form.
            if (location.Y < (SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight) + l.s_size_メニューTS.Height)
            {
                base.Location = new Point(base.Location.X, (SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight) + l.s_size_メニューTS.Height);
            }
            this.Set_ファイル選択LV();
        }

        /// <summary>
        /// Rebuilds the tiles for the directory in s_file, then resizes and recentres the form to
        /// fit them. It runs on Load, on entering a directory and from 上位B.
        /// </summary>
        private void Set_ファイル選択LV()
        {
            int num;
            int num2;
            // This gap is added to each tile's width in all the column arithmetic below, so a
            // 120-pixel tile takes 128.
            int num3 = 8;
            int num4 = 0;
            this.ファイル選択LV.Clear();
            this.s_al.Clear();
            Program.Get_ini_Flles();
            // A requested file is looked up by Full_Path, and the first match replaces s_file, so
            // the directory fields follow the list. With no match, s_file keeps its own directory
            // fields.
            if (this.s_file.Full_Path != "")
            {
                foreach (Program.FILE file2 in Program.L.GetInstance().al_ini_Files)
                {
                    if (file2.Full_Path == this.s_file.Full_Path)
                    {
                        this.s_file.copy(file2);
                        break;
                    }
                }
            }
            // A file selection with no path falls back to the top level of l.s017. 上位B clears
            // b_FILE, so its calls never take this path.
            if ((this.s_file.Full_Path == "") && this.s_file.b_FILE)
            {
                this.s_file.st_上位バス = Program.L.GetInstance().s017;
                this.s_file.st_下位パス = "";
            }
            foreach (Program.FILE file3 in Program.L.GetInstance().al_ini_Files)
            {
                // Kept here are files whose directory is exactly the current one, and every
                // directory entry. The directory entries are narrowed below to direct children.
                if (((file3.b_FILE && (file3.st_上位バス == this.s_file.st_上位バス)) && (file3.st_下位パス == this.s_file.st_下位パス)) || !file3.b_FILE)
                {
                    string str;
                    if (file3.b_FILE)
                    {
                        this.s_al.Add(file3);
                        continue;
                    }
                    if (this.s_file.st_下位パス == "")
                    {
                        str = file3.st_下位パス;
                    }
                    else
                    {
                        // The length test runs before Substring, which would throw on a shorter
                        // path, and it also drops the current directory itself. The prefix test is
                        // plain text, so "\ab" passes for the current directory "\a" and is
                        // dropped only by the backslash test below.
                        if ((file3.st_下位パス.Length <= this.s_file.st_下位パス.Length) || (file3.st_下位パス.Substring(0, this.s_file.st_下位パス.Length) != this.s_file.st_下位パス))
                        {
                            continue;
                        }
                        str = file3.st_下位パス.Substring(this.s_file.st_下位パス.Length);
                    }
                    // Only direct children are kept: the remainder must start with its only
                    // backslash. With the current directory "\a", "\a\b" gives "\b" and is shown
                    // as "b". "\a\b\c" gives "\b\c" and is dropped, and "\ab" gives "b" and is
                    // dropped. At the top level the remainder is the whole lower path, so only
                    // one-level paths such as "\x" appear.
                    if ((str.IndexOf("\\") == 0) && (str.LastIndexOf("\\") == 0))
                    {
                        Program.FILE file4 = new Program.FILE();
                        file4.copy(file3);
                        file3.NAME = str.Substring(1);
                        this.s_al.Add(file3);
                    }
                }
            }
            // A fresh image list gets exactly one image per item, so item i uses image i. The same
            // list serves both the large and the small icons.
            ImageList list = new ImageList();
            this.ファイル選択LV.LargeImageList = list;
            this.ファイル選択LV.SmallImageList = list;
            int num5 = 0;
            foreach (Program.FILE file5 in this.s_al)
            {
                if (file5.b_FILE)
                {
                    list.Images.Add(global::sydaVia.Properties.Resources.inifile);
                }
                else
                {
                    list.Images.Add(global::sydaVia.Properties.Resources.folderopen);
                }
                this.ファイル選択LV.Items.Add(file5.NAME, num5);
                num5++;
            }
            // Columns that fit across p_max_size.X, capped at the item count. With p_max_size.X at
            // 1280 and 120-pixel tiles, 1280 / 128 gives 10 columns, and with 4 items it becomes
            // 4.
            if ((num2 = Program.L.GetInstance().p_max_size.X / (this.ファイル選択LV.TileSize.Width + num3)) > this.ファイル選択LV.Items.Count)
            {
                num2 = this.ファイル選択LV.Items.Count;
            }
            // The width is 83 pixels (0x53) plus the columns. Four columns of 128 give 83 + 512 =
            // 595. The form only ever widens here.
            num = 0x53 + (num2 * (this.ファイル選択LV.TileSize.Width + num3));
            if (base.Width < num)
            {
                base.Width = num;
            }
            // Columns are recounted from the actual width, which may be larger than the width just
            // computed.
            num2 = base.Width / (this.ファイル選択LV.TileSize.Width + num3);
            // Rows are the item count divided by the columns, rounded up. 7 items in 3 columns
            // give (7 + 3 - 1) / 3 = 3.
            int num6 = (this.ファイル選択LV.Items.Count + num2) - 1;
            num6 /= num2;
            // The height is 18 pixels (0x12) plus the caption, the status strip, the rows and a
            // horizontal scrollbar. With a caption of 23, a strip of 23, 3 rows of 50 and a
            // scrollbar of 17, that is 18 + 23 + 23 + 150 + 17 = 231.
            num = (0x12 + SystemInformation.CaptionHeight) + this.statusStrip1.Height;
            num = (num + (num6 * this.ファイル選択LV.TileSize.Height)) + SystemInformation.HorizontalScrollBarHeight;
            num += num4;
            // The cap applies before the comparison, so the form never grows taller than
            // p_max_size.Y here. Like the width, the height never shrinks.
            if (num > Program.L.GetInstance().p_max_size.Y)
            {
                num = Program.L.GetInstance().p_max_size.Y;
            }
            if (base.Height < num)
            {
                base.Height = num;
            }
            // The form is centred within p_max_size using its final size. This replaces the
            // position set in Load.
            base.Location = new Point((Program.L.GetInstance().p_max_size.X - base.Width) / 2, (Program.L.GetInstance().p_max_size.Y - base.Height) / 2);
            // At the top level there is nothing to go up to, so 上位B is disabled.
            if (this.s_file.st_下位パス == "")
            {
                this.上位B.Enabled = false;
            }
            else
            {
                this.上位B.Enabled = true;
            }
        }

        private void INIファイル選択_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The screen rectangle is reset on every close, whether or not a file was chosen.
            Program.L.GetInstance().rect_画面 = new Program.RECT_L();
            if (this.s_form_ポップアップ != null)
            {
                this.s_form_ポップアップ.Close();
            }
            if (!this.s_select)
            {
                Program.L.GetInstance().b_stop = true;
            }
            if (!this.s_initial)
            {
                sydaVia.Form_sydaVia.s_form_INIファイル選択 = null;
            }
        }

        private void INIファイル選択_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so keys pressed while the list has focus
            // also reach these handlers.
            Program.KeyDown(e);
        }

        private void INIファイル選択_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        private void INIファイル選択_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the form drops the popup and the skip flag, so the next hover builds a new
            // popup.
            this.b_PASS = false;
            if (this.s_form_ポップアップ != null)
            {
                this.s_form_ポップアップ.Close();
            }
            this.s_form_ポップアップ = null;
        }

        private void INIファイル選択_Resize(object sender, EventArgs e)
        {
            // Before Load both minimums are 0, so Resize events raised while the designer code
            // sets the size change nothing.
            if (base.Width < this.sc_Width_Min)
            {
                base.Width = this.sc_Width_Min;
            }
            if (base.Height < this.sc_Height_Min)
            {
                base.Height = this.sc_Height_Min;
            }
        }

        /// <summary>
        /// Builds the hover popup for the tile under the mouse. For a file, the INI file is read
        /// and one string from it is shown. For a directory, its files and direct subdirectories
        /// are listed. Nothing opens when that text is empty or the read reports an error.
        /// </summary>
        private void ファイル選択LV_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            string str = "";
            string text;
            Point point = default(Point);
            Point point2;
            int index = e.Item.Index;
            Point point3 = this.ファイル選択LV.PointToScreen(e.Item.Position);
            short num2 = 0;
            int num3 = 0;
            long num4 = 0L;
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            string str8 = "";
            string str9 = "";
            string str10 = "";
            string str11 = "";
            string str12 = "";
            string str13 = "";
            string str14 = "";
            string str15 = "";
            string str16 = "";
            string str17 = "";
            float num5 = 0f;
            double num6 = 0.0;
            bool flag = true;
            Color color = Color.Black;
            PaperSize size = new PaperSize();
            ArrayList al_1 = new ArrayList();
            ArrayList al_2 = new ArrayList();
            ArrayList al_3 = new ArrayList();
            ArrayList al_4 = new ArrayList();
            ArrayList al_5 = new ArrayList();
            ArrayList al_6 = new ArrayList();
            ArrayList al_7 = new ArrayList();
            ArrayList al_8 = new ArrayList();
            ArrayList al_9 = new ArrayList();
            ArrayList al_10 = new ArrayList();
            ArrayList al_11 = new ArrayList();
            ArrayList al_12 = new ArrayList();
            ArrayList al_13 = new ArrayList();
            ArrayList al_14 = new ArrayList();
            ArrayList al_15 = new ArrayList();
            ArrayList al_16 = new ArrayList();
            ArrayList al_17 = new ArrayList();
            ArrayList al_18 = new ArrayList();
            ArrayList al_19 = new ArrayList();
            ArrayList al_20 = new ArrayList();
            Program.ITI iti1 = new Program.ITI();
            Program.ITI iti2 = new Program.ITI();
            Program.QUEUE queue = new Program.QUEUE();
            INIFile file = new INIFile();
            Program.L l = Program.L.GetInstance();
            this.b_PASS = false;
            // The item index is used directly as an index into s_al.
            Program.FILE file2 = (Program.FILE)this.s_al[index];
            // If the open popup already shows this entry, it is left alone, so repeated hovers
            // over one tile do not recreate it. The check compares against the copy made into the
            // popup's s_file below.
            if (((this.s_form_ポップアップ != null) && (this.s_form_ポップアップ.s_file.st_上位バス == file2.st_上位バス)) && ((this.s_form_ポップアップ.s_file.st_下位パス == file2.st_下位パス) && (this.s_form_ポップアップ.s_file.NAME == file2.NAME)))
            {
                return;
            }
            if (this.s_form_ポップアップ != null)
            {
                this.s_form_ポップアップ.Close();
            }
            this.s_form_ポップアップ = null;
            text = "";
            if (file2.b_FILE)
            {
                al_2.Clear();
                // al_2 is preloaded with sixteen DISP_MANAGE entries, CM to Y2 in this fixed
                // order, before it is passed to INIFile読込. Each has SIZE.INT {1, 0}, SIZE.STR {ID,
                // ""} and no fonts.
                for (int num = 0; num <= 15; num++)
                {
                    Program.DISP_MANAGE m = new Program.DISP_MANAGE();
                    al_2.Add(m);
                    switch (num)
                    {
                        case 0:
                            m.ID = "CM";
                            m.MEISYO = "地名";
                            break;

                        case 1:
                            m.ID = "DD";
                            m.MEISYO = "道路破線";
                            break;

                        case 2:
                            m.ID = "DK";
                            m.MEISYO = "道路区間";
                            break;

                        case 3:
                            m.ID = "GK";
                            m.MEISYO = "行政区間";
                            break;

                        case 4:
                            m.ID = "JK";
                            m.MEISYO = "住居";
                            break;

                        case 5:
                            m.ID = "KK";
                            m.MEISYO = "河川区間";
                            break;

                        case 6:
                            m.ID = "KO";
                            m.MEISYO = "公共施設";
                            break;

                        case 7:
                            m.ID = "SK";
                            m.MEISYO = "水域界";
                            break;

                        case 8:
                            m.ID = "TK";
                            m.MEISYO = "鉄道区間";
                            break;

                        case 9:
                            m.ID = "TO";
                            m.MEISYO = "等高線";
                            break;

                        case 10:
                            m.ID = "X1";
                            m.MEISYO = "線1";
                            break;

                        case 11:
                            m.ID = "X2";
                            m.MEISYO = "線2";
                            break;

                        case 12:
                            m.ID = "X3";
                            m.MEISYO = "線3";
                            break;

                        case 13:
                            m.ID = "X4";
                            m.MEISYO = "線4";
                            break;

                        case 14:
                            m.ID = "Y1";
                            m.MEISYO = "テキスト1";
                            break;

                        case 15:
                            m.ID = "Y2";
                            m.MEISYO = "テキスト2";
                            break;
                    }
                    m.SIZE.INT[0] = 1;
                    m.SIZE.INT[1] = 0;
                    m.SIZE.STR[0] = m.ID;
                    m.SIZE.STR[1] = "";
                    m.al_FONT.Clear();
                }
                al_1.Clear();
                al_3.Clear();
                al_4.Clear();
                al_5.Clear();
                al_6.Clear();
                al_7.Clear();
                al_8.Clear();
                al_9.Clear();
                al_10.Clear();
                al_11.Clear();
                al_12.Clear();
                al_13.Clear();
                al_14.Clear();
                al_15.Clear();
                al_16.Clear();
                al_17.Clear();
                al_18.Clear();
                al_19.Clear();
                al_20.Clear();
                // Outputs that share one variable (flag, color, num3, num6, str17, al_20)
                // overwrite one another. Only str3 is read after the call.
                file.INIFile読込(file2.Full_Path, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref flag, ref color, ref color, ref color, ref color, ref color, ref color, ref color, ref color, ref color, ref num2, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num3, ref num4, ref num5, ref num6, ref num6, ref num6, ref num6, ref str2, ref str3, ref str4, ref str5, ref str6, ref str7, ref str8, ref str9, ref str10, ref str11, ref str12, ref str13, ref str14, ref str15, ref str16, ref str17, ref str17, ref str17, ref size, al_1, al_2, al_3, al_4, al_5, al_6, al_7, al_8, al_9, al_10, al_11, al_12, al_13, al_14, al_15, al_16, al_17, al_18, al_19, al_20, al_20, iti1, iti2, ref queue);
                // A non-empty st_ERR after the read is shown, and no popup opens.
                if (l.st_ERR != "")
                {
                    MessageBox.Show(l.st_ERR, l.s001);
                    return;
                }
                str = str3;
                if (str == "")
                {
                    return;
                }
            }
            else
            {
                // The directory text has one line per entry, in al_ini_Files order. Files directly
                // in the directory appear by name. Subdirectories appear as the rest of their
                // path, with the leading backslash, for example "\b".
                text = "";
                foreach (Program.FILE file3 in l.al_ini_Files)
                {
                    if ((file3.b_FILE && (file3.st_上位バス == file2.st_上位バス)) && (file3.st_下位パス == file2.st_下位パス))
                    {
                        if (text != "")
                        {
                            text = text + "\r\n";
                        }
                        text = text + file3.NAME;
                    }
                    else if ((!file3.b_FILE && (file3.st_下位パス.Length > file2.st_下位パス.Length)) && (file3.st_下位パス.Substring(0, file2.st_下位パス.Length) == file2.st_下位パス))
                    {
                        str = file3.st_下位パス.Substring(file2.st_下位パス.Length);
                        if ((str.IndexOf("\\") == 0) && (str.LastIndexOf("\\") == 0))
                        {
                            if (text != "")
                            {
                                text = text + "\r\n";
                            }
                            text = text + str;
                        }
                    }
                }
                // An empty directory gets no popup.
                if (text == "")
                {
                    return;
                }
            }
            GetCursorPos(ref point);
            // The tile height is taken from item 0, since all tiles share one size. A cursor above
            // the hovered tile's bottom edge is moved down to that edge, so the popup opens below
            // the tile. A tile top of 200, a height of 50 and a cursor Y of 220 give 250.
            Rectangle bounds = this.ファイル選択LV.Items[0].Bounds;
            if (point.Y <= (point3.Y + bounds.Height))
            {
                point.Y += (point3.Y + bounds.Height) - point.Y;
            }
            this.s_form_ポップアップ = new ポップアップ();
            // The s_file copy is what the same-entry check above compares on the next hover.
            this.s_form_ポップアップ.s_proc = 2;
            this.s_form_ポップアップ.s_file.copy(file2);
            if (file2.b_FILE)
            {
                this.s_form_ポップアップ.s_msg = str;
            }
            else
            {
                this.s_form_ポップアップ.s_msg = text;
            }
            point2 = new Point(point.X, point.Y);
            this.s_form_ポップアップ.s_location = point2;
            this.s_form_ポップアップ.Show();
            this.s_form_ポップアップ.Focus();
        }

        private void ファイル選択LV_MouseLeave(object sender, EventArgs e)
        {
            this.b_PASS = false;
            if (this.s_form_ポップアップ != null)
            {
                this.s_form_ポップアップ.Close();
            }
            this.s_form_ポップアップ = null;
        }

        private void ファイル選択LV_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            if (this.b_PASS)
            {
                this.b_PASS = false;
            }
            else if (this.ファイル選択LV.SelectedIndices.Count != 0)
            {
                // MultiSelect is off, so only the first selected index matters. An event with no
                // selection does nothing.
                int index = this.ファイル選択LV.SelectedIndices[0];
                Program.FILE file = (Program.FILE)this.s_al[index];
                if (file.b_FILE)
                {
                    // s_select is set before Close, so FormClosed does not raise b_stop.
                    l.INI_FILE.copy(file);
                    this.s_select = true;
                    base.Cursor = Cursors.WaitCursor;
                    base.Close();
                }
                else
                {
                    this.s_file.copy(file);
                    // The flag is raised so that a SelectedIndexChanged raised during the rebuild
                    // is ignored, rather than being handled against the new s_al.
                    this.b_PASS = true;
                    this.Set_ファイル選択LV();
                    // The rebuilt list has no selection; under Mono its rebuild raised no
                    // SelectedIndexChanged to take the flag, which would swallow the next click.
                    this.b_PASS = false;
                    base.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves s_file one directory up by cutting the lower path at its last backslash. "\a\b"
        /// becomes "\a", and "\a" becomes the top level "".
        /// </summary>
        private void 上位B_Click(object sender, EventArgs e)
        {
            int num;
            Program.L l = Program.L.GetInstance();
            if (this.s_file.st_下位パス == "")
            {
                MessageBox.Show("最上位ディレクトリです。", l.s000);
            }
            else
            {
                if ((num = this.s_file.st_下位パス.LastIndexOf("\\")) == 0)
                {
                    this.s_file.st_下位パス = "";
                }
                else
                {
                    this.s_file.st_下位パス = this.s_file.st_下位パス.Substring(0, num);
                }
                // Clearing Full_Path and b_FILE keeps Set_ファイル選択LV from looking up a file and from
                // falling back to the top level of l.s017.
                this.s_file.Full_Path = "";
                this.s_file.b_FILE = false;
                this.Set_ファイル選択LV();
                base.Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tile view is what makes TileSize drive the column and row arithmetic in
        /// Set_ファイル選択LV. KeyPreview lets the form see keys before the list does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(INIファイル選択));
            this.ファイル選択LV = new ListView();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.上位B = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.ファイル選択LV.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            this.ファイル選択LV.Location = new Point(-1, 0);
            this.ファイル選択LV.MultiSelect = false;
            this.ファイル選択LV.Name = "ファイル選択LV";
            this.ファイル選択LV.Size = new Size(0x116, 0x22);
            this.ファイル選択LV.TabIndex = 0;
            this.toolTip1.SetToolTip(this.ファイル選択LV, "設定されているINIファイル名とディレクトリが表示されます。\r\nファイル名等にカーソルを当てますと、登録内容が表示されます。\r\n");
            this.ファイル選択LV.UseCompatibleStateImageBehavior = false;
            this.ファイル選択LV.View = View.Tile;
            this.ファイル選択LV.ItemMouseHover += new ListViewItemMouseHoverEventHandler(this.ファイル選択LV_ItemMouseHover);
            this.ファイル選択LV.SelectedIndexChanged += new EventHandler(this.ファイル選択LV_SelectedIndexChanged);
            this.ファイル選択LV.MouseLeave += new EventHandler(this.ファイル選択LV_MouseLeave);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1 });
            this.statusStrip1.Location = new Point(0, 0x24);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(0x159, 0x17);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(0x11c, 0x12);
            this.toolStripStatusLabel1.Text = "処理対象のファイルをクリックで選択して下さい。";
            this.上位B.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.上位B.Location = new Point(0x11b, 4);
            this.上位B.Name = "上位B";
            this.上位B.Size = new Size(0x37, 0x17);
            this.上位B.TabIndex = 7;
            this.上位B.Text = "上位へ";
            this.toolTip1.SetToolTip(this.上位B, "上位ディレクトリに偏移します。");
            this.上位B.UseVisualStyleBackColor = true;
            this.上位B.Click += new EventHandler(this.上位B_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            base.ClientSize = new Size(0x159, 0x3b);
            base.Controls.Add(this.上位B);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.ファイル選択LV);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "INIファイル選択";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ファイル選択";
            this.toolTip1.SetToolTip(this, "設定されているINIファイルの中から選択します。\r\n多段階ディレクトリが可能です。\r\nクリックで選択します。\r\n");
            base.FormClosed += new FormClosedEventHandler(this.INIファイル選択_FormClosed);
            base.Load += new EventHandler(this.INIファイル選択_Load);
            base.KeyDown += new KeyEventHandler(this.INIファイル選択_KeyDown);
            base.KeyUp += new KeyEventHandler(this.INIファイル選択_KeyUp);
            base.MouseLeave += new EventHandler(this.INIファイル選択_MouseLeave);
            base.Resize += new EventHandler(this.INIファイル選択_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
