/*
 * Edits display patterns, each a name plus a comma-separated ordered list of IDs, held in
 * al_PATTERN on the object returned by Program.L.GetInstance(), with al_ID supplying the IDs that
 * can be chosen. Typing or picking a name in パターン名称CB runs its TextChanged handler, which looks
 * the name up, fills 表示List from the stored pattern, sets s_flag and switches button1 between 追加
 * and 変更. Clicks in 登録List append IDs to 表示List, and clicks in 表示List remove them unless ソートCB is
 * checked, in which case the ↑ and ↓ buttons reorder them instead. button1 writes the list back
 * into al_PATTERN and button2 removes the pattern; both rebuild the name list, call all_disp on
 * the main form and set b_inifile_change.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class パターン登録 : Form
    {
        /// <summary>
        /// Minimum width and height, taken from the form's size at Load and enforced by the Resize
        /// handler.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        /// <summary>
        /// Set to the open instance when the form loads, so other code can reach it through this
        /// static field.
        /// </summary>
        public static パターン登録 s_Form_パターン登録 = null;
        /// <summary>
        /// Set by パターン名称CB_TextChanged and by the two buttons, and read by button1_Click to choose
        /// between creating a new pattern and rewriting an existing one.
        /// </summary>
        public short s_flag = -1;   // 1:変更 0:追加 -1:追加できない

        public パターン登録()
        {
            InitializeComponent();
        }
    
        /// <summary>
        /// パターン登録形式のロードイベントです。
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void パターン登録_Load(object sender,
                                       EventArgs e)
        {
            int ii;
            int jj;
            Program.L g_L = Program.L.GetInstance();

            s_Form_パターン登録 = this;

            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;


            // Keeps the window's top edge below the frame border, caption and main menu strip; for
            // example, with a border of 4, a caption of 23 and a menu of 24, a form at Y=30 is
            // moved down to Y=51, and X is left unchanged.
            Point st_Point = this.Location;
            if (st_Point.Y < SystemInformation.FrameBorderSize.Height + 
                SystemInformation.CaptionHeight + g_L.s_size_メニューTS.Height)
            {
                this.Location = new Point(this.Location.X,SystemInformation.FrameBorderSize.Height + 
                SystemInformation.CaptionHeight + g_L.s_size_メニューTS.Height);
            }
            this.Owner = sydaVia.Form_sydaVia;

            // ii records where the base pattern name sits in al_PATTERN, or stays -1 when no
            // pattern has that name.
            ii = -1;
            jj = 0;

            パターン名称CB.Items.Clear();
            foreach (Program.DISP_PATTERN st_pt in g_L.al_PATTERN)
            {
                パターン名称CB.Items.Add(st_pt.NAME);
                if (st_pt.NAME == g_L.st_BASE_PATTERN)
                {
                    ii = jj;
                }
                jj++;
            }
            パターン名称CB.SelectedIndex = ii;

            // Each 登録List entry is the ID and the name joined by one space, the same text format
            // that 表示List uses, so items can be matched and moved between the two lists by string
            // equality.
            登録List.Items.Clear();
            foreach (Program.INP_MANAGE st_im in g_L.al_ID)
            {
                登録List.Items.Add(st_im.ID + " " + st_im.MEISYO);
            }
            return;
        }

        /// <summary>
        /// パターン登録形式を閉じるイベントです。
        /// パターン登録ボタンの表示ONを通知します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void パターン登録_FormClosed(object sender,
                                          FormClosedEventArgs e)
        {
            // Clears the main form's flag recording that this window is shown.
            sydaVia.Form_sydaVia.s_パターン登録_show = false;
        }

        /// <summary>
        /// フォームサイズの最小値を調べます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void パターン登録_Resize(object sender,
                                         EventArgs e)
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
        /// キー押下のイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void パターン登録_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so key presses reach this handler before the focused
            // control and are passed to Program's shared key handling.
            Program.KeyDown(e);
        }

        /// <summary>
        /// キー放上のイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void パターン登録_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// 表示のイベントです。
        /// グローバル変数を参照してリストを再表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void パターン登録_Paint(object sender, PaintEventArgs e)
        {
            // Paint is used as a resync point: each list is rebuilt only when its item count
            // differs from the shared collection, so a change that keeps the count the same is not
            // picked up here.
            Program.L g_L = Program.L.GetInstance();
            if (パターン名称CB.Items.Count != g_L.al_PATTERN.Count)
            {
                パターン名称CB.Items.Clear();
                foreach (Program.DISP_PATTERN st_pt in g_L.al_PATTERN)
                {
                    パターン名称CB.Items.Add(st_pt.NAME);
                }
            }
            if (登録List.Items.Count != g_L.al_ID.Count)
            {
                登録List.Items.Clear();
                foreach (Program.INP_MANAGE st_im in g_L.al_ID)
                {
                    登録List.Items.Add(st_im.ID + " " + st_im.MEISYO);
                }
            }

        }

        /// <summary>
        /// パターン名称のドロップダウンリスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void パターン名称CB_SelectedIndexChanged(object sender,
                                                         EventArgs e)
        {
            string st_wk;

            st_wk = (string)パターン名称CB.SelectedItem;

            if (パターン名称CB.SelectedIndex == -1)
            {
                return;
            }
            パターン名称CB.Text = (string)パターン名称CB.SelectedItem;
        }

        /// <summary>
        /// パターン名称が変更された直後のイベントです。
        /// テキスト比較して既存の場合は、内容を編集できるように
        /// 追加ボタンを変更機能に変更し、削除ボタンを有効にします。
        /// 新規の場合は、追加ボタンにして削除ボタンを無効にします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void パターン名称CB_TextChanged(object sender,
                                                     EventArgs e)
        {
            int ii;
            int jj;
            ArrayList al_wk = new ArrayList();
            Program.DISP_PATTERN st_pt;
            Program.INP_MANAGE st_im;
            Program.L g_L = Program.L.GetInstance();

            // 表示List is always emptied first and is refilled only when the typed name matches an
            // existing pattern.
            表示List.Items.Clear();

            // With no patterns at all, any name is new, so the form is put in add mode and the
            // delete button is disabled.
            if (g_L.al_PATTERN.Count == 0)   // 要素なしの場合
            {
                s_flag = 0;
                if (!button1.Enabled)
                {
                    button1.Enabled = true;
                }
                button1.Text = "追加";

                if (button2.Enabled)
                {
                    button2.Enabled = false;
                }
                return;
            }

            // The first pattern whose NAME equals the box text wins; only the last iteration of a
            // run that found no match falls through to the add-mode branch below.
            for (ii = 0; ii < g_L.al_PATTERN.Count; ii++)
            {
                st_pt = (Program.DISP_PATTERN)g_L.al_PATTERN[ii];
                if (st_pt.NAME == パターン名称CB.Text)
                {
                    s_flag = 1;
                    if (!button1.Enabled)
                    {
                        button1.Enabled = true;
                    }
                    button1.Text = "変更";

                    if (!button2.Enabled)
                    {
                        button2.Enabled = true;
                    }
                    // The stored PATTERN string is split into IDs, and each ID is shown with its
                    // name from al_ID; an ID that is not in al_ID is silently left out of 表示List.
                    Program.Sep_String_to_Array(st_pt.PATTERN, al_wk);
                    foreach (string st_wk in al_wk)
                    {
                        for (jj = 0; jj < g_L.al_ID.Count; jj++)
                        {
                            st_im = (Program.INP_MANAGE)g_L.al_ID[jj];
                            if (st_im.ID == st_wk)
                            {
                                表示List.Items.Add(st_wk + " " + st_im.MEISYO);
                                break;
                            }
                        }
                    }
                    break;
                }
                else
                {
                    if (ii == g_L.al_PATTERN.Count - 1)
                    {
                        パターン名称CB.Text = パターン名称CB.Text;   // なぜか必要
                        s_flag = 0;
                        if (!button1.Enabled)
                        {
                            button1.Enabled = true;
                        }
                        button1.Text = "追加";
                        if (button2.Enabled)
                        {
                            button2.Enabled = false;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 登録IDリストのイベントです。
        /// マウスで選択されたら、表示IDリストに追加します。
        /// 同じものは追加しません。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 登録List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (登録List.SelectedIndex == -1)
            {
                return;
            }
            // Items are compared by their text, so an ID that is already in 表示List is not added a
            // second time.
            if (表示List.Items.IndexOf(登録List.SelectedItem) == -1)
            {
                表示List.Items.Add(登録List.SelectedItem);
            }
        }

        /// <summary>
        /// 表示IDリストのイベントです。
        /// マウスで選択された場合、選択されたデータを削除します。
        /// ソートの中に変更可をチェックしたこと場合は、処理をスキップします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 表示List_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ii;

            // With ソートCB unchecked, a click deletes the clicked row; with it checked, the
            // selection is kept so the ↑ and ↓ buttons can move it.
            if (!ソートCB.Checked)
            {
                ii = 表示List.SelectedIndex;
                // Guards against a call made while nothing is selected, such as when the list is
                // cleared.
                if (ii != -1)
                {
                    表示List.Items.RemoveAt(ii);
                }
            }
        }

        /// <summary>
        /// 追加／変更ボタンのイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            int ii;
            string st_wk;
            Program.DISP_PATTERN st_pt;
            Program.L g_L = Program.L.GetInstance();

            // Both an empty name and an empty ID list are rejected with a message before anything
            // is stored.
            if (パターン名称CB.Text.Length == 0)
            {
                MessageBox.Show("パターン名称を入力して下さい。","エラー",MessageBoxButtons.OK);
                return;
            }
            if (表示List.Items.Count < 1)
            {
                MessageBox.Show("表示IDが選択されていません。", "エラー", MessageBoxButtons.OK);
                return;
            }

            if (s_flag == 0)
            {
                // New pattern: the name and the ID list from 表示List are put into a new
                // DISP_PATTERN, which is appended to al_PATTERN, and the form then switches to 変更
                // mode.
                st_pt = new Program.DISP_PATTERN();
                st_pt.NAME = パターン名称CB.Text;
                パターン名称CB.Items.Add(st_pt.NAME);
                st_pt.PATTERN = "";
                for (ii = 0; ii < 表示List.Items.Count; ii++)
                {
                    st_wk = 表示List.Items[ii].ToString();
                    // The ID is taken as the first two characters of the item text, so this relies
                    // on each ID being exactly two characters; for example, items "A1 温度" and "B2
                    // 湿度" give PATTERN "A1,B2".
                    st_wk = st_wk.Substring(0, 2);
                    // The comma is placed only between IDs, so the string has no leading or
                    // trailing comma.
                    if (st_pt.PATTERN.Length == 0)
                    {
                        st_pt.PATTERN = st_wk;
                    }
                    else
                    {
                        st_pt.PATTERN += "," + st_wk;
                    }
                }
                g_L.al_PATTERN.Add(st_pt);
                s_flag = 1;
                if (!button1.Enabled)
                {
                    button1.Enabled = true;
                }
                button1.Text = "変更";
                if (!button2.Enabled)
                {
                    button2.Enabled = true;
                }
                sydaVia.Form_sydaVia.s_msg = "追加されました。";
            }
            else
            {
                // Gives st_pt a value before the loop so that it is definitely assigned; the loop
                // then moves it to the entry whose NAME equals the box text.
                st_pt = (Program.DISP_PATTERN)g_L.al_PATTERN[0];
                for (ii = 0; ii < g_L.al_PATTERN.Count; ii++)
                {
                    st_pt = (Program.DISP_PATTERN)g_L.al_PATTERN[ii];
                    if (パターン名称CB.Text == st_pt.NAME)
                    {
                        break;
                    }
                }
                // The PATTERN string is rebuilt from scratch in the current order of 表示List, so
                // both added and removed IDs and any reordering are saved.
                st_pt.PATTERN = "";
                for (ii = 0; ii < 表示List.Items.Count; ii++)
                {
                    st_wk = 表示List.Items[ii].ToString();
                    st_wk = st_wk.Substring(0, 2);
                    if (st_pt.PATTERN.Length == 0)
                    {
                        st_pt.PATTERN = st_wk;
                    }
                    else
                    {
                        st_pt.PATTERN += "," + st_wk;
                    }
                }
                sydaVia.Form_sydaVia.s_msg = "変更されました。";
            }
            // The name list is rebuilt from al_PATTERN, so it follows whatever add or change was
            // made above.
            パターン名称CB.Items.Clear();
            foreach (Program.DISP_PATTERN st_pt2 in g_L.al_PATTERN)
            {
                パターン名称CB.Items.Add(st_pt2.NAME);
            }
            sydaVia.Form_sydaVia.all_disp();
            // Marks the shared settings as changed.
            g_L.b_inifile_change = true;
        }

        /// <summary>
        /// 削除ボタンのイベントです。
        /// 入力されている情報を抹消します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            int ii;
            Program.DISP_PATTERN st_pt;
            Program.L g_L = Program.L.GetInstance();

            // Finds the index of the pattern whose name is in the box; the button is only enabled
            // after a name match has been found or a pattern has just been added.
            for (ii = 0; ii < g_L.al_PATTERN.Count; ii++)
            {
                st_pt = (Program.DISP_PATTERN)g_L.al_PATTERN[ii];
                if (パターン名称CB.Text == st_pt.NAME)
                {
                    break;
                }
            }
            g_L.al_PATTERN.RemoveAt(ii);
            // If the deleted pattern was the base pattern, the base pattern name is cleared as
            // well.
            if (g_L.st_BASE_PATTERN == パターン名称CB.Text)
            {
                g_L.st_BASE_PATTERN = "";
            }

            s_flag = -1;
            // Setting an empty name raises TextChanged, which checks s_flag and both buttons again
            // against the patterns that remain; the lines after it then put the form in add mode.
            パターン名称CB.Text = "";
            表示List.Items.Clear();
            if (!button1.Enabled)
            {
                button1.Enabled = true;
            }
            button1.Text = "追加";
            if (button2.Enabled)
            {
                button2.Enabled = false;
            }

            sydaVia.Form_sydaVia.s_msg = "削除されました。";

            パターン名称CB.Items.Clear();
            foreach (Program.DISP_PATTERN st_pt2 in g_L.al_PATTERN)
            {
                パターン名称CB.Items.Add(st_pt2.NAME);
            }
            g_L.b_inifile_change = true;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// ソートの上ボタンイベントです。
        /// 選択されている表示IDのひとつ前のものを表示上下入替えます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 上B_Click(object sender, EventArgs e)
        {
            string st_wk;

            // Moving rows needs ソートCB to be checked, and the same check keeps the selection change
            // below from deleting the row in 表示List_SelectedIndexChanged.
            if (!ソートCB.Checked)
            {
                MessageBox.Show("ソート処理は出来ません。", "エラー", MessageBoxButtons.OK);
                return;
            }

            if (表示List.SelectedIndex == -1)
            {
                MessageBox.Show("対象データが選択されていません。", "エラー", MessageBoxButtons.OK);
                return;
            }
            if (表示List.SelectedIndex == 0)
            {
                MessageBox.Show("最上位です。", "エラー", MessageBoxButtons.OK);
                return;
            }
                // Swaps the selected row with the one above it, then moves the selection along
                // with it; for example, with [A,B,C] and C selected, the list becomes [A,C,B] with
                // C still selected at index 1.
                st_wk = 表示List.Items[表示List.SelectedIndex].ToString();
                表示List.Items[表示List.SelectedIndex] = 
                    表示List.Items[表示List.SelectedIndex - 1];
                表示List.Items[表示List.SelectedIndex-1] = st_wk;
                表示List.SelectedIndex--;
            return;
        }

        /// <summary>
        /// ソート変更の下ボタンイベントです。
        /// 選択されている表示IDのひとつ後のものを表示上下入替えます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 下B_Click(object sender, EventArgs e)
        {
            string st_wk;

            if (!ソートCB.Checked)
            {
                MessageBox.Show("ソート処理は出来ません。", "エラー", MessageBoxButtons.OK);
                return;
            }

            if (表示List.SelectedIndex == -1)
            {
                MessageBox.Show("対象データが選択されていません。", "エラー", MessageBoxButtons.OK);
                return;
            }
            // The last row cannot move down; it is the only one with SelectedIndex equal to
            // Count-1.
            if (表示List.SelectedIndex == 表示List.Items.Count-1)
            {
                MessageBox.Show("最下位です。", "エラー", MessageBoxButtons.OK);
                return;
            }
                // Swaps the selected row with the one below it, then moves the selection along
                // with it; for example, with [A,B,C] and A selected, the list becomes [B,A,C] with
                // A selected at index 1.
                st_wk = 表示List.Items[表示List.SelectedIndex].ToString();
                表示List.Items[表示List.SelectedIndex] =
                    表示List.Items[表示List.SelectedIndex + 1];
                表示List.Items[表示List.SelectedIndex + 1] = st_wk;
                表示List.SelectedIndex++;
            return;
        }
    }
}
