/*
 * A tool window that lists the display patterns held in the shared Program.L instance and lets the
 * user switch the base pattern. Load records the starting size as a minimum, stores the instance
 * in a static field, pushes the window below the caption and menu strip, and sets the main form as
 * its owner. Every Paint rebuilds the list. A new selection stores the pattern name, refreshes the
 * open input and edit forms, and redraws everything. Closing clears the main form's shown flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class パターン選択 : Form
    {

        /// <summary>
        /// Taken from the size at Load. Resize clamps the window so it never gets smaller than
        /// these.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        public static パターン選択 s_Form_パターン選択;

        public パターン選択()
        {
            InitializeComponent();
        }

        private void パターン選択_Load(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            パターン選択.s_Form_パターン選択 = this;

            // The limit is frame border plus caption height plus menu strip height. For example, 4
            // + 23 + 24 = 51, so a window at Y = 10 moves to Y = 51 and keeps its X.
            if (this.Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height)
            {
                this.Location = new Point (this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
            }

            this.Owner = sydaVia.Form_sydaVia;
        }

        private void パターン選択_FormClosed(object sender, FormClosedEventArgs e)
        {
            sydaVia.Form_sydaVia.s_パターン選択_show = false;
        }

        private void パターン選択_Resize(object sender, EventArgs e)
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

        private void パターン選択_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }

        private void パターン選択_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        private void パターン選択_Paint(object sender, PaintEventArgs e)
        {
            int i;
            int n;
            Program.DISP_PATTERN pt;
            Program.L l = Program.L.GetInstance();

            表示パターン.Text = "表示パターン：" + l.st_BASE_PATTERN;
            // Clearing sets SelectedIndex to -1, which raises SelectedIndexChanged. The handler
            // returns at once on -1.
            パターンList.Items.Clear();

            if (l.al_PATTERN.Count == 0)
            {
                return;
            }
            n = 0;

            for (i = 0; i < l.al_PATTERN.Count; i++)
            {
                pt = (Program.DISP_PATTERN)l.al_PATTERN[i];
                パターンList.Items.Add(pt.NAME + "　" + pt.PATTERN);
                if (pt.NAME == l.st_BASE_PATTERN)
                {
                    n = i;
                }
            }
            // Selecting the current base pattern raises the handler, which returns because the
            // name is unchanged. If no name matches, n stays 0, and the handler adopts the first
            // pattern as the base.
            パターンList.SelectedIndex = n;
        }

        private void パターンList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.DISP_PATTERN pt;
            Program.L l = Program.L.GetInstance();

            if (パターンList.SelectedIndex == -1)
            {
                return;
            }
            // The list index maps straight to al_PATTERN because Paint adds items in the same
            // order.
            pt = (Program.DISP_PATTERN)l.al_PATTERN[パターンList.SelectedIndex];
            if (pt.NAME == l.st_BASE_PATTERN)
            {
                return;
            }
            l.st_BASE_PATTERN = pt.NAME;

            if (sydaVia.Form_sydaVia.s_form_データ入力 != null)
            {
                sydaVia.Form_sydaVia.s_form_データ入力.set_listbox();
            }

            // 編集画面切替え
            foreach (Program.INP_DATA inp in l.al_DATA)
            {
                // Entries whose manage_pos is -1 are skipped.
                if (inp.manage_pos != -1)
                {
                    if (inp.form_データ変更  != null)
                    {
                        inp.form_データ変更.set_listbox();
                    }
                }
            }

            // 背景編集画面切替え
            if (sydaVia.Form_sydaVia.s_form_背景データ入力 != null)
            {
                sydaVia.Form_sydaVia.s_form_背景データ入力.set_listbox();
            }
            // 背景編集画面変更切替え
            if (sydaVia.Form_sydaVia.s_form_背景変更 != null)
            {
                sydaVia.Form_sydaVia.s_form_背景変更.set_listbox();
            }

            // Marks the ini file as changed and replaces rect_画面 with a new RECT_L before all_disp
            // redraws.
            l.b_inifile_change = true;
            l.rect_画面 = new Program.RECT_L ();

            sydaVia.Form_sydaVia.all_disp();
        }
    }
}
