/*
 * A tool window that lists the pending change entries in L.al_CHANGE and lets the user move a
 * record's coordinates, retype a text line, or delete a line or a whole record. Each entry names a
 * record in L.al_DATA and one of its text lines. Clicking a row records the entry in
 * L.i_change_al_pos and L.i_change_al_line and opens an overlay box over the coordinate or text
 * cell, which a timer keeps aligned while the list scrolls. Edits go into the working copy s_inp
 * (arrow keys for coordinates, TB2 for text), and 確定B writes them back; ticking a row deletes
 * after a confirmation, and each write is queued as a recovery entry. Check boxes and color labels
 * store display options in L and redraw the map through the main form's all_disp, and the window
 * opens and closes the ID selection window alongside itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sydaVia
{
    public class 変更 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Smallest width and height the form may take; captured from the designer size in Load and
        /// enforced in 変更_Resize.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        /// <summary>
        /// Set to the open instance in Load, so other code can reach this window through the class.
        /// </summary>
        public static 変更 s_Form_変更;
        /// <summary>
        /// Index of the selected row. Set_変更LV builds one row per entry of L.al_CHANGE in the same
        /// order, so the same index also selects the change entry; -1 means no row.
        /// </summary>
        public int s_line = -1;
        /// <summary>
        /// Which cell of the selected row is in edit: 1 for the coordinate cell (TB), 0 for the
        /// text cell (TB2), -1 for none. 確定B, the arrow keys, TB2_TextChanged and the timer all
        /// branch on it.
        /// </summary>
        public int s_pos = -1;
        /// <summary>
        /// Coordinate strings produced by the last BYO_TO_DO conversion in Set_変更LV; latitude and
        /// longitude are joined with a comma for the cell text.
        /// </summary>
        public string s_緯度;
        public string s_経度;
        /// <summary>
        /// Cell text captured when an overlay box is opened in 変更LV_MouseClick.
        /// </summary>
        public string s_text_old = "";
        /// <summary>
        /// Working copy of the selected record: its two coordinates and a fresh copy of its text
        /// lines. The arrow keys and TB2 edit this copy, and only 確定B moves the changes into
        /// L.al_DATA.
        /// </summary>
        public Program.INP_DATA s_inp = new Program.INP_DATA();
        public bool s_全ID表示cb;
        /// <summary>
        /// True while Set_変更LV refills the list, so 変更LV_ItemChecked ignores the check events
        /// raised during the rebuild.
        /// </summary>
        public bool s_skip;
        /// <summary>
        /// Mirrors ID選択CB.Checked after Load and after each toggle.
        /// </summary>
        public bool s_ID選択_Checked;
        public bool s_from_ID選択;
        /// <summary>
        /// Pixel offset of the first row below the list's top, and the height of one row. Both are
        /// measured once from row 0 in Set_変更LV and stay -1 until then; the timer uses them to tell
        /// whether the selected row has scrolled out of view.
        /// </summary>
        public int s_変更LV_header_height = -1;
        public int s_変更LV_line_height = -1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox 処理指定GB;
        private System.Windows.Forms.CheckBox ID選択CB;
        private System.Windows.Forms.CheckBox 全ID表示CB;
        private System.Windows.Forms.ListView 変更LV;
        private System.Windows.Forms.ColumnHeader 削除;
        private System.Windows.Forms.ColumnHeader ID;
        private System.Windows.Forms.ColumnHeader テキスト;
        private System.Windows.Forms.ColumnHeader 緯度経度;
        private System.Windows.Forms.ColumnHeader NO;
        private System.Windows.Forms.CheckBox テキスト無しCB;
        private System.Windows.Forms.Label 変更色L;
        private System.Windows.Forms.CheckBox 変更色CB;
        private System.Windows.Forms.Label 変更対象色L;
        private System.Windows.Forms.Label 半径L;
        private System.Windows.Forms.CheckBox 基点表示CB;
        private System.Windows.Forms.CheckBox テキスト上選択CB;
        private System.Windows.Forms.Label 基点表示L;
        private System.Windows.Forms.TextBox TB;
        private System.Windows.Forms.Button 解除B;
        private System.Windows.Forms.Button 確定B;
        private System.Windows.Forms.CheckBox 座標非表示CB;
        private System.Windows.Forms.Timer 割り込みT;
        private System.Windows.Forms.TextBox TB2;
        private System.Windows.Forms.NumericUpDown 表示半径UD;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Compared with the up-down's text in 表示半径UD_ValueChanged; while the two differ, the typed
        /// text is validated before the radius is stored.
        /// </summary>
        public string s_old_表示半径UD = "";

        public 変更()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs once when the window opens: places it, copies display options from L into the
        /// controls, and opens the ID selection window. Assigning Checked raises a CheckedChanged
        /// handler only when the value changes, and those handlers write the same value back to L
        /// and redraw the map.
        /// </summary>
        private void 変更_Load(object sender, System.EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            s_Form_変更 = this;
            Owner = sydaVia.Form_sydaVia;
            TopMost = true;
            // The designer size becomes the minimum that 変更_Resize enforces.
            sc_Width_Min = Width;
            sc_Height_Min = Height;
            // Places the window in the bottom-right corner of L.rc, left of the track bar and 24
            // pixels above the status strip. Example: Right 1000, a track bar 30 wide and a form
            // 476 wide give X 494.
            Location = new Point(L.rc.Right - Width - L.s_size_TrackBar1.Width, L.rc.Bottom - L.s_size_StatusStrip1.Height - Height - 24);
            // A Y that would put the window over the main window's frame border, caption and menu
            // strip is moved down to just below them.
            if (Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height)
            {
                Location = new Point(Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height);
            }
            s_全ID表示cb = 全ID表示CB.Checked;
            変更色CB.Checked = L.b_change_color;
            変更色L.ForeColor = L.c_change_color;
             変更色L.BackColor = Program.Reverse_Color(変更色L.ForeColor, SystemColors.Control);
            変更対象色L.ForeColor = L.c_change_data_color;
            変更対象色L.BackColor = Program.Reverse_Color(変更対象色L.ForeColor, SystemColors.Control);
            if (L.b_change_kiten)
            {
                基点表示CB.Checked = true;
            }
            else
            {
                基点表示CB.Checked = false;
            }
            基点表示L.ForeColor = L.c_change_kiten_color;
            基点表示L.BackColor = Program.Reverse_Color(基点表示L.ForeColor, SystemColors.Control);
            if (L.b_change_text_sence)
            {
                テキスト上選択CB.Checked = true;
            }
            else
            {
                テキスト上選択CB.Checked = false;
            }

            if (L.b_no_text)
            {
                テキスト無しCB.Checked = true;
            }
            else
            {
                テキスト無しCB.Checked = false;
            }

            if (L.b_coordinates_disp)
            {
                座標非表示CB.Checked = true;
            }
            else
            {
                座標非表示CB.Checked = false;
            }
            // Both overlay boxes start hidden. Setting Enabled to false goes through the
            // EnabledChanged handlers, which leave the repositioning timer stopped.
            TB.Visible = false;
            TB.Enabled = false;
            TB2.Visible = false;
            TB2.Enabled = false;
            // Only one ID選択 window is kept in Form_sydaVia.s_form_ID選択, so close any existing one
            // before making a new one.
            if (sydaVia.Form_sydaVia.s_form_ID選択 != null)
            {
                sydaVia.Form_sydaVia.s_form_ID選択.Close();
            }
            // s_op is set to 3 before Show. The window is placed 484 pixels in from the right edge
            // of L.rc, left of the track bar and just under the caption and menu.
            sydaVia.Form_sydaVia.s_form_ID選択 = new global::sydaVia.ID選択();
            sydaVia.Form_sydaVia.s_form_ID選択.s_op = 3;
            sydaVia.Form_sydaVia.s_form_ID選択.Location = new Point(L.rc.Right - 484 - L.s_size_TrackBar1.Width, SystemInformation.CaptionHeight + L.s_size_メニューTS.Height);
            sydaVia.Form_sydaVia.s_form_ID選択.Show();
            s_ID選択_Checked = ID選択CB.Checked;
        }
        /// <summary>
        /// Closing this window also closes every per-record child window across L.al_DATA: data
        /// change, supporter, subject and map inquiry. It then drops the main form's reference to
        /// this window, empties the main form's ID list, closes the ID selection window and redraws
        /// the map.
        /// </summary>
        private void 変更_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            int i;

            Program.L L = Program.L.GetInstance();

            for (i = 0; i < L.al_DATA.Count; i++)
            {
                Program.INP_DATA inp = (Program.INP_DATA)L.al_DATA[i];

                if (inp.form_データ変更 != null)
                {
                    inp.form_データ変更.Close();
                }
                if (inp.form_支援者表示 != null)
                {
                    inp.form_支援者表示.Close();
                }
                if (inp.form_対象者表示 != null)
                {
                    inp.form_対象者表示.Close();
                }
                if (inp.form_助け合いマップ照会 != null)
                {
                    inp.form_助け合いマップ照会.Close();
                }
            }
            sydaVia.Form_sydaVia.s_form_変更 = null;
            sydaVia.Form_sydaVia.s_al_ID.Clear();
            if (sydaVia.Form_sydaVia.s_form_ID選択 != null)
            {
                sydaVia.Form_sydaVia.s_form_ID選択.Close();
            }
            sydaVia.Form_sydaVia.all_disp();
        }
        /// <summary>
        /// Snaps the size back to the minimum recorded in Load whenever the user shrinks the window
        /// below it.
        /// </summary>
        private void 変更_Resize(object sender, System.EventArgs e)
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
        /// <summary>
        /// KeyPreview is set, so the form sees keys before its controls do; they are passed on to
        /// the shared Program handlers.
        /// </summary>
        private void 変更_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }
        private void 変更_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.KeyUp(e);
        }
        private void 変更_MouseEnter(object sender, System.EventArgs e)
        {
            // カレントフォーム設定
            Program.L L = Program.L.GetInstance();

            // Hovering gives this window the keyboard focus only when L.b_FOCUS移動 is set.
            if (L.b_FOCUS移動)
            {
                this.Focus();
            }
        }
        /// <summary>
        /// Keeps the radius up-down in step with L.i_座標点半径 on each paint. Assigning Value raises
        /// 表示半径UD_ValueChanged, which stores the value back and redraws. The radius must lie within
        /// the up-down's Minimum and Maximum, or the assignment throws ArgumentOutOfRangeException.
        /// </summary>
        private void 変更_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (L.i_座標点半径 != 表示半径UD.Value)
            {
                表示半径UD.Value = L.i_座標点半径;
            }
        }
        /// <summary>
        /// Checked recreates the ID selection window the same way Load does. Unchecked closes it,
        /// with s_from_変更 raised only for the duration of Close, so code that runs during that
        /// close can tell the request came from here.
        /// </summary>
        private void ID選択CB_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (ID選択CB.Checked)
            {
                if (sydaVia.Form_sydaVia.s_form_ID選択 != null)
                {
                    sydaVia.Form_sydaVia.s_form_ID選択.Close();
                }
                sydaVia.Form_sydaVia.s_form_ID選択 = new global::sydaVia.ID選択();
                sydaVia.Form_sydaVia.s_form_ID選択.s_op = 3;
                sydaVia.Form_sydaVia.s_form_ID選択.Location = new Point(L.rc.Right - 484 - L.s_size_TrackBar1.Width, SystemInformation.CaptionHeight + L.s_size_メニューTS.Height);
                sydaVia.Form_sydaVia.s_form_ID選択.Show();
            }
            else
            {
                if (sydaVia.Form_sydaVia.s_form_ID選択 != null)
                {
                    sydaVia.Form_sydaVia.s_form_ID選択.s_from_変更 = true;
                    sydaVia.Form_sydaVia.s_form_ID選択.Close();
                    sydaVia.Form_sydaVia.s_form_ID選択.s_from_変更 = false;
                }
            }
            s_ID選択_Checked = ID選択CB.Checked;
        }
        /// <summary>
        /// Lets other windows untick ID選択CB; the resulting CheckedChanged closes the ID selection
        /// window. An already unticked box is left alone, so no event fires.
        /// </summary>
        public void 外部ID選択OFF()
        {
            if (ID選択CB.Checked == false)
            {
                return;
            }
            ID選択CB.Checked = false;
        }

        /// <summary>
        /// Sets attribute 0 of every entry in the main form's ID list to 1 when checked and to 0
        /// when not. The ID selection window and the map are refreshed only while that window
        /// exists; with it closed, nothing is redrawn here.
        /// </summary>
        private void 全ID表示CB_CheckedChanged(object sender, System.EventArgs e)
        {
            s_全ID表示cb = 全ID表示CB.Checked;
            foreach (Program.INP_MANAGE id in sydaVia.Form_sydaVia.s_al_ID)
            {
                if (全ID表示CB.Checked)
                {
                    id.ATTR[0] = 1;
                }
                else
                {
                    id.ATTR[0] = 0;
                }
            }
            if (sydaVia.Form_sydaVia.s_form_ID選択 != null)
            {
                sydaVia.Form_sydaVia.s_form_ID選択.Set_Checked();
                sydaVia.Form_sydaVia.s_form_ID選択.Invalidate();
                sydaVia.Form_sydaVia.s_me = false;
                sydaVia.Form_sydaVia.all_disp();
                sydaVia.Form_sydaVia.s_me = true;
            }
        }
        /// <summary>
        /// Stores the option in L and redraws the map at once. s_me is cleared only while all_disp
        /// runs and is set true again afterwards.
        /// </summary>
        private void テキスト無しCB_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (テキスト無しCB.Checked)
            {
                L.b_no_text = true;
            }
            else
            {
                L.b_no_text = false;
            }
            sydaVia.Form_sydaVia.s_me = false;
            sydaVia.Form_sydaVia.all_disp();
            sydaVia.Form_sydaVia.s_me = true;
        }
        private void 変更色CB_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (変更色CB.Checked)
            {
                L.b_change_color = true;
            }
            else
            {
                L.b_change_color = false;
            }
            sydaVia.Form_sydaVia.s_me = false;
            sydaVia.Form_sydaVia.all_disp();
            sydaVia.Form_sydaVia.s_me = true;
        }
        /// <summary>
        /// Any click redraws the map. A right click first opens a color dialog seeded with the
        /// current color, and only OK stores the choice in L and on the label. A left click also
        /// toggles the box, so 変更色CB_CheckedChanged redraws as well.
        /// </summary>
        private void 変更色CB_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (e.Button == MouseButtons.Right)
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    cd.Color = L.c_change_color;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        L.c_change_color = cd.Color;

                        変更色L.ForeColor = cd.Color;
                        変更色L.BackColor = Program.Reverse_Color(変更色L.ForeColor, SystemColors.Control);
                    }
                }
            }
            sydaVia.Form_sydaVia.s_me = false;
            sydaVia.Form_sydaVia.all_disp();
            sydaVia.Form_sydaVia.s_me = true;
        }
        /// <summary>
        /// Same color choice as 変更色CB_MouseClick, reached from the label instead of the check box.
        /// </summary>
        private void 変更色L_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (e.Button == MouseButtons.Right)
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    cd.Color = L.c_change_color;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        L.c_change_color = cd.Color;

                        変更色L.ForeColor = cd.Color;
                        変更色L.BackColor = Program.Reverse_Color(変更色L.ForeColor, SystemColors.Control);
                    }
                }
            }
            sydaVia.Form_sydaVia.s_me = false;
            sydaVia.Form_sydaVia.all_disp();
            sydaVia.Form_sydaVia.s_me = true;
        }
        /// <summary>
        /// A right click picks the color kept in L.c_change_data_color and shows it on the label;
        /// the map is redrawn after any click.
        /// </summary>
        private void 変更対象色L_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (e.Button == MouseButtons.Right)
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    cd.Color = L.c_change_data_color;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        L.c_change_data_color = cd.Color;

                        変更対象色L.ForeColor = cd.Color;
                        変更対象色L.BackColor = Program.Reverse_Color(変更対象色L.ForeColor, SystemColors.Control);
                    }
                }
            }
            sydaVia.Form_sydaVia.s_me = false;
            sydaVia.Form_sydaVia.all_disp();
            sydaVia.Form_sydaVia.s_me = true;
        }
        /// <summary>
        /// Changing base point display also clears the selected change entry by setting
        /// L.i_change_al_pos and L.i_change_al_line to -1, so the map is redrawn with nothing
        /// selected. s_me is left true here.
        /// </summary>
        private void 基点表示CB_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (基点表示CB.Checked)
            {
                L.b_change_kiten = true;
            }
            else
            {
                L.b_change_kiten = false;
            }
            L.i_change_al_pos = L.i_change_al_line = -1;
            sydaVia.Form_sydaVia.s_me = true;
            sydaVia.Form_sydaVia.all_disp();
        }
        /// <summary>
        /// A right click picks the base point color in L.c_change_kiten_color and shows it on the
        /// label; the map is redrawn after any click, with s_me left true.
        /// </summary>
        private void 基点表示CB_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (e.Button == MouseButtons.Right)
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    cd.Color = L.c_change_kiten_color;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        L.c_change_kiten_color = cd.Color;

                        基点表示L.ForeColor = cd.Color;
                        基点表示L.BackColor = Program.Reverse_Color(基点表示L.ForeColor, SystemColors.Control);
                    }
                }
            }
            sydaVia.Form_sydaVia.s_me = true;
            sydaVia.Form_sydaVia.all_disp();
        }
        /// <summary>
        /// Same as 基点表示CB_MouseClick, reached from the label.
        /// </summary>
        private void 基点表示L_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (e.Button == MouseButtons.Right)
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    cd.Color = L.c_change_kiten_color;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        L.c_change_kiten_color = cd.Color;

                        基点表示L.ForeColor = cd.Color;
                        基点表示L.BackColor = Program.Reverse_Color(基点表示L.ForeColor, SystemColors.Control);
                    }
                }
            }
            sydaVia.Form_sydaVia.s_me = true;
            sydaVia.Form_sydaVia.all_disp();
        }
        /// <summary>
        /// When the text differs from s_old_表示半径UD, three cases each show the same message and
        /// return without touching L: empty text, text that Convert.ToInt32 rejects, and values
        /// outside 1 to 100. For example, typing 0 or abc leaves L.i_座標点半径 unchanged. Otherwise the
        /// up-down's Value becomes the point radius and the map is redrawn.
        /// </summary>
        private void 表示半径UD_ValueChanged(object sender, System.EventArgs e)
        {
            int i;
            Program.L L = Program.L.GetInstance();

            if (s_old_表示半径UD != 表示半径UD.Text)
            {
                if (表示半径UD.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("表示半径(1～100)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    i = Convert.ToInt32(表示半径UD.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("表示半径(1～100)を入力して下さい。", "エラー");
                    return;
                }
                if (i < 1 || i > 100)
                {
                    System.Windows.Forms.MessageBox.Show("表示半径(1～100)を入力して下さい。", "エラー");
                    return;
                }
            }
            L.i_座標点半径 = (int)表示半径UD.Value;
            sydaVia.Form_sydaVia.s_me = false;
            sydaVia.Form_sydaVia.all_disp();
            sydaVia.Form_sydaVia.s_me = true;
        }
        /// <summary>
        /// Stores the text-selection option in L.b_change_text_sence, clears any selected entry and
        /// redraws with s_me left true.
        /// </summary>
        private void テキスト上選択CB_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (テキスト上選択CB.Checked)
            {
                L.b_change_text_sence = true;
            }
            else
            {
                L.b_change_text_sence = false;
            }
            L.i_change_al_pos = L.i_change_al_line = -1;
            sydaVia.Form_sydaVia.s_me = true;
            sydaVia.Form_sydaVia.all_disp();
        }
    /// <summary>
    /// Rebuilds the list from L.al_CHANGE, one row per entry in order. Each row holds a blank check
    /// column, the record's data_class, the 1-based line number, the coordinate text and
    /// change.value. The method also finds the row of the entry selected in L, selects it again and
    /// fills TB for it. It is called again after the staged coordinates change so the list shows
    /// them.
    /// </summary>
    public void Set_変更LV()
    {
        int i;
        Program.INP_MANAGE id;
        Program.COORDINATE zahyo = new Program.COORDINATE();

        Program.L L = Program.L.GetInstance();
        // Both overlay boxes are hidden first; the timer shows the active one again over its cell.
        変更LV.Items.Clear();
        TB.Visible = false;
        TB2.Visible = false;
        // An empty change list leaves the list empty and returns before s_line or s_skip are
        // touched.
        if (L.al_CHANGE.Count == 0)
        {
            return;
        }
        s_skip = true;
        i = 0;
        // s_line is recomputed below and stays -1 when no entry matches the selection in L.
        s_line = -1;
        foreach (Program.CHANGE change in L.al_CHANGE)
        {
            // change.pos indexes L.al_DATA and change.line indexes that record's text lines. The
            // record's ID settings come from L.al_ID at the position SET_INP_MANAGE_POS gives for
            // its data_class.
            Program.INP_DATA inp = (Program.INP_DATA)L.al_DATA[change.pos];
            id = (Program.INP_MANAGE)L.al_ID[Program.SET_INP_MANAGE_POS(inp.data_class)];

            ListViewItem li = new ListViewItem("");
            li.Checked = false;
            li.SubItems.Add(inp.data_class);
            li.SubItems.Add(Convert.ToString(change.line + 1));
            // 入力明細
            if (L.b_coordinates_disp)
            {
                // The selected entry is the one whose pos and line both match L; either value
                // being -1 means nothing is selected.
                if (L.i_change_al_pos != -1 && L.i_change_al_line != -1 && L.i_change_al_pos == change.pos && L.i_change_al_line == change.line)
                {
                    s_line = i;
                    // While the coordinate cell is in edit, the selected row shows the staged
                    // coordinates in s_inp, so arrow-key moves appear before 確定B, and TB gets the
                    // same text. Every other row shows the record's stored coordinates.
                    if (s_pos == 1)
                    {
                        // BYO10000 takes the raw coordinate and BYO_TO_DO fills MOJI with its
                        // display text, so each conversion is: set, convert, read.
                        zahyo.BYO10000 = this.s_inp.IDO.BYO10000;
                        zahyo.BYO_TO_DO();
                        this.s_緯度 = zahyo.MOJI;
                        zahyo.BYO10000 = this.s_inp.KEIDO.BYO10000;
                        zahyo.BYO_TO_DO();
                        this.s_経度 = zahyo.MOJI;
                        TB.Text = s_緯度 + "," + s_経度;
                    }
                    else
                    {
                        zahyo.BYO10000 = inp.IDO.BYO10000;
                        zahyo.BYO_TO_DO();
                        this.s_緯度 = zahyo.MOJI;
                        zahyo.BYO10000 = inp.KEIDO.BYO10000;
                        zahyo.BYO_TO_DO();
                        this.s_経度 = zahyo.MOJI;
                    }

                }
                else
                {
                    zahyo.BYO10000 = inp.IDO.BYO10000;
                    zahyo.BYO_TO_DO();
                    this.s_緯度 = zahyo.MOJI;
                    zahyo.BYO10000 = inp.KEIDO.BYO10000;
                    zahyo.BYO_TO_DO();
                    this.s_経度 = zahyo.MOJI;
                }
                // change.zahyo is overwritten on every rebuild, so it matches what this rebuild
                // shows.
                change.zahyo = s_緯度 + "," + s_経度;
            }
            else
            {

                // With coordinates hidden, every row shows the placeholder 緯度経度, and TB gets the
                // same text when this is the selected row.
                if (L.i_change_al_pos != -1 && L.i_change_al_line != -1 && L.i_change_al_pos == change.pos && L.i_change_al_line == change.line)
                {
                    s_line = i;
                    TB.Text = "緯度経度";
                }
                change.zahyo = "緯度経度";
            }
            li.SubItems.Add(change.zahyo);
            li.SubItems.Add(change.value);
            // A record with its own detail settings (det.alpha not -1) uses its own font name and
            // style; otherwise it uses those of its ID. The size is always the list's own.
            if (inp.det.alpha != -1)
            {
                li.Font = new Font(inp.det.FONT_NAME, 変更LV.Font.Size, inp.det.FONT_STYLE);
            }
            else
            {
                li.Font = new Font(id.FONT_NAME, 変更LV.Font.Size, id.FONT_STYLE);
            }
            変更LV.Items.Add(li);

            i++;
        }
        s_skip = false;
        foreach (ColumnHeader col in 変更LV.Columns)
        {
            // Width -2 makes the ListView auto-size each column after the rows are in.
            col.Width = -2;
        }
        // The selected row is selected again and scrolled into view. Focus goes to the list so the
        // arrow keys reach 変更LV_KeyDown.
        if (s_line != -1)
        {
            変更LV.Focus();
            変更LV.Items[s_line].Selected = true;
            変更LV.EnsureVisible(s_line);
        }
     
        {
            // Measured once, on the first rebuild that has rows. Row 0's Y is taken as the header
            // height and its height as the row height; the repositioning timer uses both.
            if (L.al_CHANGE.Count > 0 && s_変更LV_header_height == -1)
            {
                Rectangle rect = new Rectangle();
                rect = 変更LV.Items[0].Bounds;
                s_変更LV_header_height = rect.Y;
                s_変更LV_line_height = rect.Height;
            }
        }
    }
    /// <summary>
    /// Choosing a row other than s_line hides the coordinate box. An empty selection, or the same
    /// row, leaves it as it is.
    /// </summary>
    private void 変更LV_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListView.SelectedListViewItemCollection selection = this.変更LV.SelectedItems;

            if (selection.Count == 0)
            {
                return;
            }
            if (selection[0].Index == s_line)
            {
                return;
            }
            TB.Visible = false;
        }

        /// <summary>
        /// Selects the clicked row's change entry in L and copies the record's coordinates into
        /// s_inp. Depending on the column hit, it then opens TB over the coordinate cell or TB2
        /// over the text cell. Columns are told apart by comparing the sub-item's left X with
        /// summed column widths: with widths 40, 55 and 60, a cell starting at X 155 is the
        /// coordinate cell, and with a coordinate column 90 wide, a cell at 245 is the text cell.
        /// Every path ends by redrawing the map.
        /// </summary>
        private void 変更LV_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            int i;
            Program.TEXT inp_t;
            Program.INP_MANAGE id;
            Program.L L = Program.L.GetInstance();

            // s_pos is cleared first, so a click outside the two editable cells leaves no cell in
            // edit.
            this.s_pos = -1;
            ListViewHitTestInfo info = this.変更LV.HitTest(e.X, e.Y);
            this.s_line = info.Item.Index;
            Program.CHANGE change = (Program.CHANGE)L.al_CHANGE[this.s_line];
            Program.INP_DATA inp = (Program.INP_DATA)L.al_DATA[change.pos];
            id = (Program.INP_MANAGE)L.al_ID[Program.SET_INP_MANAGE_POS(inp.data_class)];
            s_inp.IDO.BYO10000 = inp.IDO.BYO10000;
            s_inp.KEIDO.BYO10000 = inp.KEIDO.BYO10000;
            TB.Visible = false;
            TB2.Visible = false;
            // The selection is recorded in L before the column test, so even clicks on the check
            // box or ID columns mark this entry on the map.
            L.i_change_al_pos = change.pos;
            L.i_change_al_line = change.line;
            // A click in the check box area only redraws; deleting is handled by 変更LV_ItemChecked.
            if (info.Location.ToString() == "StateImage")
            {
                sydaVia.Form_sydaVia.s_me = false;
                sydaVia.Form_sydaVia.all_disp();
                sydaVia.Form_sydaVia.s_me = true;
                return;
            }
            // The first column starts at X 0; a click there only redraws with the new selection.
            if (info.SubItem.Bounds.Location.X == 0)
            {
                sydaVia.Form_sydaVia.s_me = false;
                sydaVia.Form_sydaVia.all_disp();
                sydaVia.Form_sydaVia.s_me = true;
                return;
            }
            else if (info.SubItem.Bounds.Location.X == 削除.Width + ID.Width + NO.Width)
            {
                TB.Location = new System.Drawing.Point(変更LV.Location.X + info.SubItem.Bounds.Location.X, 変更LV.Location.Y + info.SubItem.Bounds.Location.Y);
                s_pos = 1;
                TB.Font = this.変更LV.Font;
            }
            else if (info.SubItem.Bounds.Location.X == 削除.Width + ID.Width + NO.Width + 緯度経度.Width)
            {
                TB2.Location = new System.Drawing.Point(変更LV.Location.X + info.SubItem.Bounds.Location.X, 変更LV.Location.Y + info.SubItem.Bounds.Location.Y);
                s_pos = 0;
                if (inp.det.alpha != -1)
                {
                    TB2.Font = new Font(inp.det.FONT_NAME, 変更LV.Font.Size, inp.det.FONT_STYLE);
                }
                else
                {
                    TB2.Font = new Font(id.FONT_NAME, 変更LV.Font.Size, id.FONT_STYLE);
                }
            }
            else
            {
                sydaVia.Form_sydaVia.s_me = false;
                sydaVia.Form_sydaVia.all_disp();
                sydaVia.Form_sydaVia.s_me = true;
                return;
            }
            // The record's text lines are copied into new TEXT objects. TB2 edits, written into
            // s_inp by TB2_TextChanged, then leave the record itself untouched until 確定B.
            s_inp.IDO.BYO10000 = inp.IDO.BYO10000;
            s_inp.KEIDO.BYO10000 = inp.KEIDO.BYO10000;
            this.s_inp.al_name.Clear();
            for (i = 0; i < inp.al_name.Count; i++)
            {
                inp_t = (Program.TEXT)inp.al_name[i];

                Program.TEXT new_t = new Program.TEXT(inp_t.NO, inp_t.VALUE);
                this.s_inp.al_name.Add(new_t);
            }
            // The coordinate box is read-only; its value is changed with the arrow keys in
            // 変更LV_KeyDown. Enabling either box starts the repositioning timer through its
            // EnabledChanged handler.
            if (s_pos == 1)
            {
                TB.Width = info.SubItem.Bounds.Width;
                TB.Height = info.SubItem.Bounds.Height - 1;
                TB.Text = this.s_text_old = info.SubItem.Text;
                TB.Enabled = true;
                TB.Visible = true;
                TB.BackColor = System.Drawing.Color.PeachPuff;
                TB.ReadOnly = true;

            }
            else
            {
                TB2.Width = info.SubItem.Bounds.Width;
                // TB2.Text is set while TB2 is still hidden, so TB2_TextChanged returns early and
                // does not rewrite the copy here.
                TB2.Text = this.s_text_old = ((Program.TEXT)s_inp.al_name[change.line]).VALUE;
                TB2.Enabled = true;
                TB2.Visible = true;
                TB2.BackColor = System.Drawing.Color.Aqua;
                TB2.ReadOnly = false;
            }
            sydaVia.Form_sydaVia.s_me = false;
            sydaVia.Form_sydaVia.all_disp();
            sydaVia.Form_sydaVia.s_me = true;
        }

        /// <summary>
        /// Clears the selected entry and the edit cell in one chained assignment, then redraws the
        /// map with nothing selected.
        /// </summary>
        private void 解除B_Click(object sender, System.EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            L.i_change_al_pos = L.i_change_al_line = this.s_pos = -1;
            sydaVia.Form_sydaVia.s_me = false;
            sydaVia.Form_sydaVia.all_disp();
            sydaVia.Form_sydaVia.s_me = true;
        }

        /// <summary>
        /// Deletes the change entry of the first checked row after the user confirms. If no
        /// neighbouring entry in L.al_CHANGE points to the same record, the whole record is removed
        /// from L.al_DATA and its management block is shortened. Otherwise only this text line is
        /// removed, from a copy that replaces the record. Each success queues a recovery entry of
        /// kind 2 through Program.Add_SAVE.
        /// </summary>
        private void 変更LV_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            int i;
            bool b = false;
            string st;
            Program.リカバリー recovery;

            Program.L L = Program.L.GetInstance();
            // Rebuilds in Set_変更LV raise check events that must not start a deletion.
            if (s_skip)
            {
                return;
            }
            // Finds the first checked row. When the last row is reached unchecked, nothing is
            // checked and the handler returns.
            i = 0;
            while (i < 変更LV.Items.Count)
            {
                if (変更LV.Items[i].Checked)
                {
                    this.s_line = i;
                    break;
                }
                else
                {
                    if (i == 変更LV.Items.Count - 1)
                    {
                        return;
                    }
                }
                i++;
            }
            DialogResult result = MessageBox.Show("削除します。", L.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            // A paint of the map while the message shows rebuilds the list (Set_変更LV), which
            // resets s_line.
            this.s_line = i;

            if (result == DialogResult.Cancel)
            {
                // Unticking raises this handler again, which returns unless another row is still
                // checked.
                this.変更LV.Items[this.s_line].Checked = false;
                return;

            }
            Program.CHANGE change = (Program.CHANGE)L.al_CHANGE[this.s_line];
            // 同じポジションチェック
            if (s_line > 0)
            {
                Program.CHANGE Cchange = (Program.CHANGE)L.al_CHANGE[s_line - 1];
                if (Cchange.pos == change.pos)
                {
                    b = true;
                }
            }
            if ((s_line + 1) < L.al_CHANGE.Count)
            {
                Program.CHANGE Cchange = (Program.CHANGE)L.al_CHANGE[s_line + 1];
                if (Cchange.pos == change.pos)
                {
                    b = true;
                }
            }
            Program.INP_DATA inp = (Program.INP_DATA)L.al_DATA[change.pos];
            // d07_data is the management block the record belongs to, found from its manage_pos.
            Program.X05_STORE d07_data = Program.Get_入力データ管理情報位置(inp.manage_pos);
            Program.QUEUE save_queue_dat = new Program.QUEUE();

            // Whole-record removal: every later record moves down one index. Open data-change and
            // image windows of those records therefore have their s_pos lowered by one, and later
            // records in the same block have their offset reduced by this record's length.
            // Example: a data_len of 120 turns an offset of 500 into 380.
            if (!b)
            {
                inp.manage_pos = -1;
                for (i = change.pos + 1; i < L.al_DATA.Count; i++)
                {
                    Program.INP_DATA inp_queue = (Program.INP_DATA)L.al_DATA[i];
                    if (inp_queue.form_データ変更 != null)
                    {
                        inp_queue.form_データ変更.s_pos--;
                    }
                    if (inp_queue.form_画像表示 != null)
                    {
                        inp_queue.form_画像表示.s_pos--;
                    }
                    if (inp_queue.manage_pos == d07_data.POS)
                    {
                        inp_queue.pos -= (int)inp.data_len;
                    }
                }
                // The block length is reduced before its update is written. If the update fails,
                // the child-window indexes, offsets, block length and manage_pos are put back and
                // the record stays in L.al_DATA.
                d07_data.DATA_LEN -= inp.data_len;
                // 入力データ管理情報を更新する
                st = Program.DATA_UPDATE(d07_data);
                if (st != "")
                {
                    inp.manage_pos = d07_data.POS;
                    d07_data.DATA_LEN += inp.data_len;
                    for (i = change.pos + 1; i < L.al_DATA.Count; i++)
                    {
                        Program.INP_DATA inp_queue = (Program.INP_DATA)L.al_DATA[i];
                        if (inp_queue.form_データ変更 != null)
                        {
                            inp_queue.form_データ変更.s_pos++;
                        }
                        if (inp_queue.form_画像表示 != null)
                        {
                            inp_queue.form_画像表示.s_pos++;
                        }
                        if (inp_queue.manage_pos == d07_data.POS)
                        {
                            inp_queue.pos += (int)inp.data_len;
                        }
                    }
                    MessageBox.Show("削除処理がエラーです。" + st, "エラー");
                    return;
                }
                // The recovery entry keeps a copy of the record as it was before removal.
                recovery = new Program.リカバリー();
                recovery.区分 = 2;
                recovery.入力_旧 = new Program.INP_DATA();
                recovery.入力_旧.copy(inp);
                save_queue_dat.al.Add(recovery);
                Program.Add_SAVE(save_queue_dat);
                // The record is removed only after the block update has succeeded and the recovery
                // entry is queued.
                L.al_DATA.RemoveAt(change.pos);

                L.i_change_al_pos = L.i_change_al_line = s_pos = -1;
                sydaVia.Form_sydaVia.s_me = true;
                Program.Set_町内会データ設定();
                L.rect_画面 = new Program.RECT_L();
                sydaVia.Form_sydaVia.all_disp();
            }
            else
            {
                recovery = new Program.リカバリー();
                recovery.区分 = 2;
                recovery.入力_旧 = new Program.INP_DATA();
                recovery.入力_旧.copy(inp);

                // Line removal: the copy loses the line at change.line and name_cnt drops by one.
                // The update date is set to now in the G format and data_len is recomputed by データ長
                // before Program.Change_INP_DATA writes the copy. A non-empty L.st_ERR afterwards
                // means the write failed, and nothing is queued.
                Program.INP_DATA inp2 = new Program.INP_DATA();
                inp2.copy(inp);
                inp2.al_name.RemoveAt(change.line);
                inp2.name_cnt--;
                inp2.update_date.MOJI = System.DateTime.Now.ToString("G");
                inp2.update_date.INP_DATE_CHECK();
                inp2.data_len = inp2.データ長();
                Program.Change_INP_DATA(inp2);
                if (L.st_ERR != "")
                {
                    MessageBox.Show("変更処理がエラーです。" + L.st_ERR, "エラー");
                    return;
                }
                recovery.入力_新 = new Program.INP_DATA();
                recovery.入力_新.copy(inp2);
                save_queue_dat.al.Add(recovery);
                Program.Add_SAVE(save_queue_dat);
                L.i_change_al_pos = L.i_change_al_line = s_pos = -1;
                sydaVia.Form_sydaVia.s_me = true;
                L.rect_画面 = new Program.RECT_L();
                sydaVia.Form_sydaVia.all_disp();
            }
        }

        /// <summary>
        /// Applies the edit in progress on the selected row; without a selected row, or with no
        /// cell in edit, nothing happens. An unchanged value only clears the selection. Otherwise a
        /// recovery entry of kind 2 holding the old and new record is queued through
        /// Program.Add_SAVE, the selection is cleared and the map redrawn.
        /// </summary>
        private void 確定B_Click(object sender, System.EventArgs e)
        {
            string st;
            Program.リカバリー recovery;

            Program.L L = Program.L.GetInstance();
            if (this.s_line == -1)
            {
                return;
            }
            if (this.s_pos != 0 && this.s_pos != 1)
            {
                return;
            }
            Program.CHANGE change = (Program.CHANGE)L.al_CHANGE[this.s_line];
            Program.INP_DATA inp = (Program.INP_DATA)L.al_DATA[change.pos];
            Program.INP_DATA inp2 = new Program.INP_DATA();
            Program.X05_STORE d07_data = Program.Get_入力データ管理情報位置(inp.manage_pos);
            Program.QUEUE save_queue_dat = new Program.QUEUE();

            if (this.s_pos == 0)
            {
                Program.TEXT tt1;

                // The text cell compares the edited text with the entry's current value; equal
                // text only clears the selection.
                if (change.value == this.TB2.Text)
                {
                    L.i_change_al_pos = L.i_change_al_line = s_pos = -1;
                    sydaVia.Form_sydaVia.s_me = true;
                    Program.Set_町内会データ設定();
                    L.rect_画面 = new Program.RECT_L();
                    sydaVia.Form_sydaVia.all_disp();
                    return;
                }
                recovery = new Program.リカバリー();
                recovery.区分 = 2;
                recovery.入力_旧 = new Program.INP_DATA();
                recovery.入力_旧.copy(inp);
                // 入力データの明細を変更する
                inp2.copy(inp);
                // The edited text replaces line change.line in the copy inp2.
                // Program.Change_INP_DATA then writes the copy and reports failure through a
                // non-empty L.st_ERR.
                tt1 = (Program.TEXT)inp2.al_name[change.line];
                tt1.VALUE = this.TB2.Text;
                inp2.update_date.MOJI = System.DateTime.Now.ToString("G");
                inp2.update_date.INP_DATE_CHECK();
                inp2.data_len = inp2.データ長();
                Program.Change_INP_DATA(inp2);
                if (L.st_ERR != "")
                {
                    MessageBox.Show("変更処理がエラーです。" + L.st_ERR, "エラー");
                    return;
                }
                recovery.入力_新 = new Program.INP_DATA();
                recovery.入力_新.copy(inp2);
                save_queue_dat.al.Add(recovery);
                Program.Add_SAVE(save_queue_dat);
                L.i_change_al_pos = L.i_change_al_line = s_pos = -1;
                sydaVia.Form_sydaVia.s_me = true;
                Program.Set_町内会データ設定();
                L.rect_画面 = new Program.RECT_L();
                sydaVia.Form_sydaVia.all_disp();
                return;
            }
            else if (this.s_pos == 1)
            {
                // The coordinate cell compares the staged coordinates in s_inp with the record's;
                // equal values only clear the selection.
                if (inp.IDO.BYO10000 == this.s_inp.IDO.BYO10000 && inp.KEIDO.BYO10000 == s_inp.KEIDO.BYO10000)
                {
                    L.i_change_al_pos = L.i_change_al_line = s_pos = -1;
                    sydaVia.Form_sydaVia.s_me = true;
                    sydaVia.Form_sydaVia.all_disp();
                    return;
                }
                recovery = new Program.リカバリー();
                recovery.区分 = 2;
                recovery.入力_旧 = new Program.INP_DATA();
                recovery.入力_旧.copy(inp);
                // 入力データを変更する
                inp.IDO.BYO10000 = this.s_inp.IDO.BYO10000;
                inp.KEIDO.BYO10000 = this.s_inp.KEIDO.BYO10000;
                inp.update_date.MOJI = System.DateTime.Now.ToString("G");
                inp.update_date.INP_DATE_CHECK();
                st = Program.DATA_UPDATE(d07_data);
                if (st != "")
                {
                    MessageBox.Show("変更処理がエラーです。" + st, "エラー");
                    return;
                }

                recovery.入力_新 = new Program.INP_DATA();
                recovery.入力_新.copy(inp);
                save_queue_dat.al.Add(recovery);
                Program.Add_SAVE(save_queue_dat);
                L.i_change_al_pos = L.i_change_al_line = s_pos = -1;
                sydaVia.Form_sydaVia.s_me = true;
                Program.Set_町内会データ設定();
                L.rect_画面 = new Program.RECT_L();
                sydaVia.Form_sydaVia.all_disp();
            }
        }
        /// <summary>
        /// While the coordinate cell of a selected entry is in edit, each arrow key moves the
        /// staged coordinates by one screen pixel. The coordinate is turned into a screen position
        /// using L.fx or L.fy, the display centre and the scale L.fpx or L.fpy, moved one pixel,
        /// then turned back. Example with L.fx 400, centre 1000000, L.fpx 0.5 and KEIDO 1000200:
        /// the position is 500, the left arrow makes it 499, and KEIDO becomes 1000000 - (400 -
        /// 499) / 0.5 = 1000198.
        /// </summary>
        private void 変更LV_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            float fx1, fy1;

            Program.L L = Program.L.GetInstance();
            if (L.i_change_al_pos == -1)
            {
                return;
            }
            if (L.i_change_al_line == -1)
            {
                return;
            }
            if (s_pos != 1)
            {
                return;
            }
            switch (e.KeyValue)
            {
                // Key codes 37 to 40 are Left, Up, Right and Down.
                case 37:
                    fx1 = L.fx + (float)(this.s_inp.KEIDO.BYO10000 - L.disp_center.keido) * L.fpx;
                    this.s_inp.kiten.X = (int)fx1;
                    this.s_inp.kiten.X -= 1;
                    this.s_inp.KEIDO.BYO10000 = L.disp_center.keido - (long)((L.fx - this.s_inp.kiten.X) / L.fpx);
                    // The list is rebuilt so the coordinate cell and TB show the staged value, and
                    // the map is redrawn. SuppressKeyPress keeps the key from the list's own
                    // handling.
                    this.Set_変更LV();
                    sydaVia.Form_sydaVia.s_me = false;
                    sydaVia.Form_sydaVia.all_disp();
                    sydaVia.Form_sydaVia.s_me = true;
                    e.SuppressKeyPress = true;
                    break;
                // Screen Y grows downwards, so the latitude term is subtracted. Example with L.fy
                // 300, centre 500000, L.fpy 0.5 and IDO 500100: the position is 250, the up arrow
                // makes it 249, and IDO becomes 500000 - (-300 + 249) / 0.5 = 500102.
                case 38:
                    fy1 = L.fy - (float)(this.s_inp.IDO.BYO10000 - L.disp_center.ido) * L.fpy;
                    this.s_inp.kiten.Y = (int)fy1;
                    this.s_inp.kiten.Y -= 1;
                    this.s_inp.IDO.BYO10000 = L.disp_center.ido - (long)((-L.fy + this.s_inp.kiten.Y) / L.fpy);
                    this.Set_変更LV();
                    sydaVia.Form_sydaVia.s_me = false;
                    sydaVia.Form_sydaVia.all_disp();
                    sydaVia.Form_sydaVia.s_me = true;
                    e.SuppressKeyPress = true;
                    break;
                // Right and down round the position up with Math.Ceiling before adding the pixel,
                // whereas left and up truncate before subtracting it.
                case 39:
                    fx1 = L.fx + (float)(this.s_inp.KEIDO.BYO10000 - L.disp_center.keido) * L.fpx;

                    this.s_inp.kiten.X = (int)Math.Ceiling(fx1);
                    this.s_inp.kiten.X += 1;
                    this.s_inp.KEIDO.BYO10000 = L.disp_center.keido - (long)((L.fx - this.s_inp.kiten.X) / L.fpx);
                    this.Set_変更LV();
                    sydaVia.Form_sydaVia.s_me = false;
                    sydaVia.Form_sydaVia.all_disp();
                    sydaVia.Form_sydaVia.s_me = true;
                    e.SuppressKeyPress = true;
                    break;
                case 40:
                    fy1 = L.fy - (float)(this.s_inp.IDO.BYO10000 - L.disp_center.ido) * L.fpy;
                    this.s_inp.kiten.Y = (int)Math.Ceiling(fy1);
                    this.s_inp.kiten.Y += 1;
                    this.s_inp.IDO.BYO10000 = L.disp_center.ido - (long)((-L.fy + this.s_inp.kiten.Y) / L.fpy);
                    this.Set_変更LV();
                    sydaVia.Form_sydaVia.s_me = false;
                    sydaVia.Form_sydaVia.all_disp();
                    sydaVia.Form_sydaVia.s_me = true;
                    e.SuppressKeyPress = true;
                    break;
            }
        }

        /// <summary>
        /// Checked turns coordinate display on in L.b_coordinates_disp; the list is then rebuilt to
        /// show either coordinates or the placeholder.
        /// </summary>
        private void 座標非表示CB_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            if (座標非表示CB.Checked)
            {
                L.b_coordinates_disp = true;
            }
            else
            {
                L.b_coordinates_disp = false;
            }
            Set_変更LV();
        }
        /// <summary>
        /// Runs on each edit of TB2 while it is visible and the text cell of a selected row is in
        /// edit. Program.Check_omit_CHAR_TEXT returns null for acceptable text. Otherwise the
        /// returned string is shown and TB2 is reset to whatever that call left in t, which raises
        /// this handler again. Accepted text goes into the s_inp copy of line change.line and the
        /// map is redrawn, so the edit shows before 確定B.
        /// </summary>
        private void TB2_TextChanged(object sender, System.EventArgs e)
        {
            string st, t;

            Program.L L = Program.L.GetInstance();
            if (TB2.Visible == false)
            {
                return;
            }
            if (s_line == -1)
            {
                return;
            }
            if (s_pos != 0)
            {
                return;
            }
            Program.CHANGE change = (Program.CHANGE)L.al_CHANGE[this.s_line];
            Program.TEXT id_t = (Program.TEXT)this.s_inp.al_name[change.line];
            t = TB2.Text;
            st = Program.Check_omit_CHAR_TEXT(ref t);
            if (st != null)
            {
                MessageBox.Show("テキスト禁止文字です。(" + st + ")", "エラー");
                TB2.Text = t;
                return;
            }
            id_t.VALUE = t;
            sydaVia.Form_sydaVia.s_me = false;
            sydaVia.Form_sydaVia.all_disp();
            sydaVia.Form_sydaVia.s_me = true;
        }
        /// <summary>
        /// Runs while an overlay box is enabled and keeps the active box over its cell as the list
        /// scrolls or resizes, hiding it once the cell leaves the visible area. Without a selected
        /// row and a cell in edit, nothing happens.
        /// </summary>
        private void 割り込みT_Tick(object sender, System.EventArgs e)
        {
            int x, i;
            int y, w;
            int l = 0;
            bool hensco = false;
            Rectangle rc = new Rectangle();
            Rectangle rc0 = new Rectangle();

            Program.L L = Program.L.GetInstance();
            if (this.s_line == -1)
            {
                return;
            }
            if (this.s_pos == -1)
            {
                return;
            }
            System.Drawing.Size sz = this.変更LV.Size;
            rc0 = 変更LV.GetItemRect(s_line);
            rc = 変更LV.Items[this.s_line].Bounds;

            // If all rows together are taller than the list, a vertical scroll bar is present.
            // Example: a 25-pixel header and 12 rows 17 high need 229 pixels, more than the list's
            // 199, so l becomes 1.
            if (s_変更LV_header_height + this.変更LV.Items.Count * s_変更LV_line_height > sz.Height)
            {
                l = 1;
            }
            // A row wider than the usable width (less the vertical scroll bar when present) means
            // a horizontal scroll bar takes height at the bottom; hensco records that.
            if (l == 0)
            {
                if (rc.Width > sz.Width)
                {
                    hensco = true;
                }
            }
            else
            {
                if (rc.Width > sz.Width - L.i_VerticalScrollBarWidth)
                {
                    hensco = true;
                }
            }
            // The cell's left edge is the list's X, plus the row's X (negative after horizontal
            // scrolling), plus the widths of the columns before it: four for the text cell, three
            // for the coordinate cell. Example: list X 1, row X 0 and widths 40, 55, 60 and 90 put
            // the text box at X 246.
            x = this.変更LV.Location.X + rc0.X;
            i = 0;
            if (s_pos == 0)
            {
                for (; i < 4; i++)
                {
                    x += this.変更LV.Columns[i].Width;
                }
                // Each of these tests hides TB2 once its cell leaves view. That is the case when
                // the cell lies left of the list, past its right edge, or above the first row's
                // position. It is also the case when the cell reaches below the bottom, less the
                // horizontal scroll bar when present.
                if (x < 0)
                {
                    if (this.TB2.Visible == false)
                    {
                        return;
                    }
                    this.TB2.Visible = false;
                    return;
                }
                if (x >= sz.Width)
                {
                    if (this.TB2.Visible == false)
                    {
                        return;
                    }
                    this.TB2.Visible = false;
                    return;
                }
                if (rc.Y < s_変更LV_header_height)
                {
                    if (this.TB2.Visible == false)
                    {
                        return;
                    }
                    this.TB2.Visible = false;
                    return;
                }
                if (hensco == false)
                {
                    if (rc.Y + s_変更LV_line_height > sz.Height)
                    {
                        if (this.TB2.Visible == false)
                        {
                            return;
                        }
                        this.TB2.Visible = false;
                        return;
                    }
                }
                else
                {
                    if (rc.Y + s_変更LV_line_height > sz.Height - L.i_HorizontalScrollBarHeight)
                    {
                        if (this.TB2.Visible == false)
                        {
                            return;
                        }
                        this.TB2.Visible = false;
                        return;
                    }
                }
                y = this.変更LV.Location.Y + rc.Y;
                w = this.変更LV.Columns[4].Width;
                // An unchanged position and width leave TB2 as it is, so the box is not moved
                // again on every tick.
                if (this.TB2.Visible)
                {
                    if (this.TB2.Location.X == x)
                    {
                        if (this.TB2.Location.Y == y && this.TB2.Width == w)
                        {
                            return;
                        }
                    }
                }
                this.TB2.Visible = true;
                this.TB2.Location = new Point(x, y);
                this.TB2.Width = w;
            }
            else
            {
                // Same tests and placement for TB over the coordinate column, using the three
                // columns before it.
                for (; i < 3; i++)
                {
                    x += this.変更LV.Columns[i].Width;
                }
                if (x < 0)
                {
                    if (this.TB.Visible == false)
                    {
                        return;
                    }
                    this.TB.Visible = false;
                    return;
                }
                if (x >= sz.Width)
                {
                    if (this.TB.Visible == false)
                    {
                        return;
                    }
                    this.TB.Visible = false;
                    return;
                }
                if (rc.Y < s_変更LV_header_height)
                {
                    if (this.TB.Visible == false)
                    {
                        return;
                    }
                    this.TB.Visible = false;
                    return;
                }
                if (hensco == false)
                {
                    if (rc.Y + s_変更LV_line_height > sz.Height)
                    {
                        if (this.TB.Visible == false)
                        {
                            return;
                        }
                        this.TB.Visible = false;
                        return;
                    }
                }
                else
                {
                    if (rc.Y + s_変更LV_line_height > sz.Height - L.i_HorizontalScrollBarHeight)
                    {
                        if (this.TB.Visible == false)
                        {
                            return;
                        }
                        this.TB.Visible = false;
                        return;
                    }
                }
                y = this.変更LV.Location.Y + rc.Y;
                w = this.変更LV.Columns[3].Width;
                if (this.TB.Visible)
                {
                    if (this.TB.Location.X == x)
                    {
                        if (this.TB.Location.Y == y && this.TB.Width == w)
                        {
                            return;
                        }
                    }
                }
                this.TB.Visible = true;
                this.TB.Location = new Point(x, y);
                this.TB.Width = w;
            }
        }
        /// <summary>
        /// The repositioning timer starts when TB becomes enabled and stops when it is disabled.
        /// The checks skip starting a timer that is already running or stopping one that is already
        /// stopped.
        /// </summary>
        private void TB_EnabledChanged(object sender, System.EventArgs e)
        {
            if (TB.Enabled)
            {
                if (割り込みT.Enabled)
                {
                    return;
                }
                割り込みT.Start();
            }
            else
            {
                if (割り込みT.Enabled == false)
                {
                    return;
                }
                割り込みT.Stop();
            }
        }
        /// <summary>
        /// Same timer control for TB2; both boxes share 割り込みT.
        /// </summary>
        private void TB2_EnabledChanged(object sender, System.EventArgs e)
        {
            if (TB2.Enabled)
            {
                if (割り込みT.Enabled)
                {
                    return;
                }
                割り込みT.Start();
            }
            else
            {
                if (割り込みT.Enabled == false)
                {
                    return;
                }
                割り込みT.Stop();
            }
        }

        /// <summary>
        /// Disposes the designer's components container, which holds the timer and the tool tip,
        /// before the base form disposes of itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. ID選択CB starts checked, matching the ID selection window that Load
        /// opens. The radius up-down starts at 3 with a minimum of 1. The list shows check boxes,
        /// whose ticks drive deletion, and KeyPreview routes keys to the form first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(変更));
            this.処理指定GB = new System.Windows.Forms.GroupBox();
            this.表示半径UD = new System.Windows.Forms.NumericUpDown();
            this.座標非表示CB = new System.Windows.Forms.CheckBox();
            this.確定B = new System.Windows.Forms.Button();
            this.解除B = new System.Windows.Forms.Button();
            this.基点表示L = new System.Windows.Forms.Label();
            this.テキスト上選択CB = new System.Windows.Forms.CheckBox();
            this.半径L = new System.Windows.Forms.Label();
            this.基点表示CB = new System.Windows.Forms.CheckBox();
            this.変更対象色L = new System.Windows.Forms.Label();
            this.変更色L = new System.Windows.Forms.Label();
            this.変更色CB = new System.Windows.Forms.CheckBox();
            this.テキスト無しCB = new System.Windows.Forms.CheckBox();
            this.全ID表示CB = new System.Windows.Forms.CheckBox();
            this.ID選択CB = new System.Windows.Forms.CheckBox();
            this.変更LV = new System.Windows.Forms.ListView();
            this.削除 = new System.Windows.Forms.ColumnHeader();
            this.ID = new System.Windows.Forms.ColumnHeader();
            this.NO = new System.Windows.Forms.ColumnHeader();
            this.緯度経度 = new System.Windows.Forms.ColumnHeader();
            this.テキスト = new System.Windows.Forms.ColumnHeader();
            this.TB = new System.Windows.Forms.TextBox();
            this.割り込みT = new System.Windows.Forms.Timer(this.components);
            this.TB2 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.処理指定GB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.表示半径UD)).BeginInit();
            this.SuspendLayout();
            // 
            // 処理指定GB
            // 
            this.処理指定GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.処理指定GB.Controls.Add(this.表示半径UD);
            this.処理指定GB.Controls.Add(this.座標非表示CB);
            this.処理指定GB.Controls.Add(this.確定B);
            this.処理指定GB.Controls.Add(this.解除B);
            this.処理指定GB.Controls.Add(this.基点表示L);
            this.処理指定GB.Controls.Add(this.テキスト上選択CB);
            this.処理指定GB.Controls.Add(this.半径L);
            this.処理指定GB.Controls.Add(this.基点表示CB);
            this.処理指定GB.Controls.Add(this.変更対象色L);
            this.処理指定GB.Controls.Add(this.変更色L);
            this.処理指定GB.Controls.Add(this.変更色CB);
            this.処理指定GB.Controls.Add(this.テキスト無しCB);
            this.処理指定GB.Controls.Add(this.全ID表示CB);
            this.処理指定GB.Controls.Add(this.ID選択CB);
            this.処理指定GB.Location = new System.Drawing.Point(4, 2);
            this.処理指定GB.Name = "処理指定GB";
            this.処理指定GB.Size = new System.Drawing.Size(454, 58);
            this.処理指定GB.TabIndex = 0;
            this.処理指定GB.TabStop = false;
            this.処理指定GB.Text = "処理指定";
            this.toolTip1.SetToolTip(this.処理指定GB, "・変更処理を指定します。");
            // 
            // 表示半径UD
            // 
            this.表示半径UD.Location = new System.Drawing.Point(340, 14);
            this.表示半径UD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.表示半径UD.Name = "表示半径UD";
            this.表示半径UD.Size = new System.Drawing.Size(36, 19);
            this.表示半径UD.TabIndex = 58;
            this.表示半径UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.表示半径UD, "・表示する基点の半径(ドット数)を指定します。");
            this.表示半径UD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.表示半径UD.ValueChanged += new System.EventHandler(this.表示半径UD_ValueChanged);
            // 
            // 座標非表示CB
            // 
            this.座標非表示CB.AutoSize = true;
            this.座標非表示CB.Location = new System.Drawing.Point(307, 34);
            this.座標非表示CB.Name = "座標非表示CB";
            this.座標非表示CB.Size = new System.Drawing.Size(72, 16);
            this.座標非表示CB.TabIndex = 14;
            this.座標非表示CB.Text = "座標表示";
            this.toolTip1.SetToolTip(this.座標非表示CB, "・チェックしますと座標の明細が表示されます。");
            this.座標非表示CB.UseVisualStyleBackColor = true;
            this.座標非表示CB.CheckedChanged += new System.EventHandler(this.座標非表示CB_CheckedChanged);
            // 
            // 確定B
            // 
            this.確定B.Font = new System.Drawing.Font("ＭＳ ゴシック", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.確定B.ForeColor = System.Drawing.Color.Blue;
            this.確定B.Location = new System.Drawing.Point(386, 32);
            this.確定B.Margin = new System.Windows.Forms.Padding(2);
            this.確定B.Name = "確定B";
            this.確定B.Size = new System.Drawing.Size(61, 23);
            this.確定B.TabIndex = 12;
            this.確定B.Text = "確定";
            this.toolTip1.SetToolTip(this.確定B, "・変更データを確定します。");
            this.確定B.UseVisualStyleBackColor = true;
            this.確定B.Click += new System.EventHandler(this.確定B_Click);
            // 
            // 解除B
            // 
            this.解除B.Location = new System.Drawing.Point(386, 9);
            this.解除B.Margin = new System.Windows.Forms.Padding(2);
            this.解除B.Name = "解除B";
            this.解除B.Size = new System.Drawing.Size(61, 18);
            this.解除B.TabIndex = 11;
            this.解除B.Text = "選択解除";
            this.toolTip1.SetToolTip(this.解除B, "・変更選択されているデータを解除します。");
            this.解除B.UseVisualStyleBackColor = true;
            this.解除B.Click += new System.EventHandler(this.解除B_Click);
            // 
            // 基点表示L
            // 
            this.基点表示L.AutoSize = true;
            this.基点表示L.Location = new System.Drawing.Point(224, 17);
            this.基点表示L.Name = "基点表示L";
            this.基点表示L.Size = new System.Drawing.Size(53, 12);
            this.基点表示L.TabIndex = 10;
            this.基点表示L.Text = "基点表示";
            this.toolTip1.SetToolTip(this.基点表示L, "・変更可能データの基点を表示します。");
            this.基点表示L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.基点表示L_MouseClick);
            // 
            // テキスト上選択CB
            // 
            this.テキスト上選択CB.AutoSize = true;
            this.テキスト上選択CB.Location = new System.Drawing.Point(206, 34);
            this.テキスト上選択CB.Name = "テキスト上選択CB";
            this.テキスト上選択CB.Size = new System.Drawing.Size(96, 16);
            this.テキスト上選択CB.TabIndex = 9;
            this.テキスト上選択CB.Text = "テキスト上選択";
            this.toolTip1.SetToolTip(this.テキスト上選択CB, "・チェックしますと変更可能テキスト上をクリックしますと変更対象になります。");
            this.テキスト上選択CB.UseVisualStyleBackColor = true;
            this.テキスト上選択CB.CheckedChanged += new System.EventHandler(this.テキスト上選択CB_CheckedChanged);
            // 
            // 半径L
            // 
            this.半径L.AutoSize = true;
            this.半径L.Location = new System.Drawing.Point(306, 17);
            this.半径L.Name = "半径L";
            this.半径L.Size = new System.Drawing.Size(35, 12);
            this.半径L.TabIndex = 7;
            this.半径L.Text = "半径：";
            this.toolTip1.SetToolTip(this.半径L, "・表示する基点の半径(ドット数)を指定します。");
            // 
            // 基点表示CB
            // 
            this.基点表示CB.AutoSize = true;
            this.基点表示CB.Location = new System.Drawing.Point(207, 16);
            this.基点表示CB.Name = "基点表示CB";
            this.基点表示CB.Size = new System.Drawing.Size(15, 14);
            this.基点表示CB.TabIndex = 6;
            this.toolTip1.SetToolTip(this.基点表示CB, "・変更可能データの基点を表示します。");
            this.基点表示CB.UseVisualStyleBackColor = true;
            this.基点表示CB.CheckedChanged += new System.EventHandler(this.基点表示CB_CheckedChanged);
            this.基点表示CB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.基点表示CB_MouseClick);
            // 
            // 変更対象色L
            // 
            this.変更対象色L.AutoSize = true;
            this.変更対象色L.Location = new System.Drawing.Point(150, 34);
            this.変更対象色L.Name = "変更対象色L";
            this.変更対象色L.Size = new System.Drawing.Size(53, 12);
            this.変更対象色L.TabIndex = 5;
            this.変更対象色L.Text = "変更対象";
            this.toolTip1.SetToolTip(this.変更対象色L, "・変更対象データの表示色を指定します。");
            this.変更対象色L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.変更対象色L_MouseClick);
            // 
            // 変更色L
            // 
            this.変更色L.AutoSize = true;
            this.変更色L.Location = new System.Drawing.Point(92, 34);
            this.変更色L.Name = "変更色L";
            this.変更色L.Size = new System.Drawing.Size(53, 12);
            this.変更色L.TabIndex = 4;
            this.変更色L.Text = "変更可能";
            this.toolTip1.SetToolTip(this.変更色L, "・変更可能データを色分けするか否かを指定します。\r\n・変更可能データは指定色表示されます。");
            this.変更色L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.変更色L_MouseClick);
            // 
            // 変更色CB
            // 
            this.変更色CB.AutoSize = true;
            this.変更色CB.Location = new System.Drawing.Point(77, 34);
            this.変更色CB.Name = "変更色CB";
            this.変更色CB.Size = new System.Drawing.Size(15, 14);
            this.変更色CB.TabIndex = 3;
            this.toolTip1.SetToolTip(this.変更色CB, "・変更可能データを色分けするか否かを指定します。\r\n・変更可能データは指定色表示されます。");
            this.変更色CB.UseVisualStyleBackColor = true;
            this.変更色CB.CheckedChanged += new System.EventHandler(this.変更色CB_CheckedChanged);
            this.変更色CB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.変更色CB_MouseClick);
            // 
            // テキスト無しCB
            // 
            this.テキスト無しCB.AutoSize = true;
            this.テキスト無しCB.Location = new System.Drawing.Point(78, 16);
            this.テキスト無しCB.Name = "テキスト無しCB";
            this.テキスト無しCB.Size = new System.Drawing.Size(114, 16);
            this.テキスト無しCB.TabIndex = 2;
            this.テキスト無しCB.Text = "テキスト無しも表示";
            this.toolTip1.SetToolTip(this.テキスト無しCB, "・画像等のテキストのないデータの基点も表示します。");
            this.テキスト無しCB.UseVisualStyleBackColor = true;
            this.テキスト無しCB.CheckedChanged += new System.EventHandler(this.テキスト無しCB_CheckedChanged);
            // 
            // 全ID表示CB
            // 
            this.全ID表示CB.AutoSize = true;
            this.全ID表示CB.Location = new System.Drawing.Point(7, 33);
            this.全ID表示CB.Name = "全ID表示CB";
            this.全ID表示CB.Size = new System.Drawing.Size(71, 16);
            this.全ID表示CB.TabIndex = 1;
            this.全ID表示CB.Text = "全ID表示";
            this.toolTip1.SetToolTip(this.全ID表示CB, "・表示パーターン外の入力データも表示します。");
            this.全ID表示CB.UseVisualStyleBackColor = true;
            this.全ID表示CB.CheckedChanged += new System.EventHandler(this.全ID表示CB_CheckedChanged);
            // 
            // ID選択CB
            // 
            this.ID選択CB.AutoSize = true;
            this.ID選択CB.Checked = true;
            this.ID選択CB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ID選択CB.Location = new System.Drawing.Point(7, 15);
            this.ID選択CB.Name = "ID選択CB";
            this.ID選択CB.Size = new System.Drawing.Size(59, 16);
            this.ID選択CB.TabIndex = 0;
            this.ID選択CB.Text = "ID選択";
            this.toolTip1.SetToolTip(this.ID選択CB, "・表示ID選択画面の表示/非表示を切り替えます。");
            this.ID選択CB.UseVisualStyleBackColor = true;
            this.ID選択CB.CheckedChanged += new System.EventHandler(this.ID選択CB_CheckedChanged);
            // 
            // 変更LV
            // 
            this.変更LV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.変更LV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.変更LV.CheckBoxes = true;
            this.変更LV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.削除,
            this.ID,
            this.NO,
            this.緯度経度,
            this.テキスト});
            this.変更LV.FullRowSelect = true;
            this.変更LV.GridLines = true;
            this.変更LV.Location = new System.Drawing.Point(1, 66);
            this.変更LV.Name = "変更LV";
            this.変更LV.Size = new System.Drawing.Size(458, 199);
            this.変更LV.TabIndex = 21;
            this.変更LV.UseCompatibleStateImageBehavior = false;
            this.変更LV.View = System.Windows.Forms.View.Details;
            this.変更LV.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.変更LV_ItemChecked);
            this.変更LV.SelectedIndexChanged += new System.EventHandler(this.変更LV_SelectedIndexChanged);
            this.変更LV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.変更LV_KeyDown);
            this.変更LV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.変更LV_MouseClick);
            // 
            // 削除
            // 
            this.削除.Text = "削除";
            this.削除.Width = 40;
            // 
            // ID
            // 
            this.ID.Text = "ID";
            this.ID.Width = 55;
            // 
            // NO
            // 
            this.NO.Text = "NO";
            this.NO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // 緯度経度
            // 
            this.緯度経度.Text = "緯度経度";
            this.緯度経度.Width = 90;
            // 
            // テキスト
            // 
            this.テキスト.Text = "テキスト";
            this.テキスト.Width = 95;
            // 
            // TB
            // 
            this.TB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TB.Location = new System.Drawing.Point(89, 194);
            this.TB.Margin = new System.Windows.Forms.Padding(2);
            this.TB.Name = "TB";
            this.TB.Size = new System.Drawing.Size(76, 19);
            this.TB.TabIndex = 22;
            this.toolTip1.SetToolTip(this.TB, "・変更データを入力します。");
            this.TB.EnabledChanged += new System.EventHandler(this.TB_EnabledChanged);
            // 
            // 割り込みT
            // 
            this.割り込みT.Tick += new System.EventHandler(this.割り込みT_Tick);
            // 
            // TB2
            // 
            this.TB2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TB2.Location = new System.Drawing.Point(230, 142);
            this.TB2.Margin = new System.Windows.Forms.Padding(2);
            this.TB2.Multiline = true;
            this.TB2.Name = "TB2";
            this.TB2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TB2.Size = new System.Drawing.Size(111, 71);
            this.TB2.TabIndex = 23;
            this.toolTip1.SetToolTip(this.TB2, "・複数行の変更データを入力します。");
            this.TB2.WordWrap = false;
            this.TB2.EnabledChanged += new System.EventHandler(this.TB2_EnabledChanged);
            this.TB2.TextChanged += new System.EventHandler(this.TB2_TextChanged);
            // 
            // 変更
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(460, 266);
            this.Controls.Add(this.TB2);
            this.Controls.Add(this.TB);
            this.Controls.Add(this.変更LV);
            this.Controls.Add(this.処理指定GB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "変更";
            this.Text = "変更";
            this.toolTip1.SetToolTip(this, "・変更対象データが表示されます。\r\n・変更する行の「緯度経度」または「テキスト」をクリックします。\r\n・変更入力テキストボックスが表示されます。\r\n・削除をチェックするか、削除、ID及びNOをダブルクリックしますと削除データとなり" +
        "ます。\r\n・確認応答しますと削除されます。\r\n");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.変更_FormClosed);
            this.Load += new System.EventHandler(this.変更_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.変更_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.変更_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.変更_KeyUp);
            this.MouseEnter += new System.EventHandler(this.変更_MouseEnter);
            this.Resize += new System.EventHandler(this.変更_Resize);
            this.処理指定GB.ResumeLayout(false);
            this.処理指定GB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.表示半径UD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
