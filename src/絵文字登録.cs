/*
 * Lets the user keep a list of single-character entries, each with a reading and a group, stored
 * in the shared l.al_userchar list, and choose the font and point size used to show them. Load
 * fills the font list and group combo, then selects the first view, which through the
 * SelectedIndexChanged handlers fills the ListView with the entries of the group named in the
 * combo. The add, change, delete and two move buttons edit al_userchar directly and set
 * l.b_inifile_change, then call Set_グループCB before Disp_文字LV so the group list and visible rows
 * follow the edit. Entries are found by their character text throughout, which relies on add
 * refusing a character already present in any group. The Paint handler reapplies the ListView font
 * from l.s_TEXT_POINT and l.st_userfont, and the size control writes s_TEXT_POINT and invalidates
 * to reach it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace sydaVia
{
    /// <summary>
    /// Dialog that edits l.al_userchar in place; every change sets l.b_inifile_change so the caller
    /// knows the settings must be written back.
    /// </summary>
    public class 絵文字登録 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Zero until Load records the starting size, so a Resize raised before Load finishes
        /// enforces no minimum.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        /// <summary>
        /// Static handle set in Load, pointing at the most recently loaded instance.
        /// </summary>
        public static 絵文字登録 s_Form_絵文字登録;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox フォント名LB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView 絵文字LV;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox 文字TB;
        private System.Windows.Forms.ComboBox グループCB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox 読みTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button 追加B;
        private System.Windows.Forms.ColumnHeader 文字;
        private System.Windows.Forms.ColumnHeader 読み;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox 表示LB;
        private System.Windows.Forms.Button 変更B;
        private System.Windows.Forms.Button 削除B;
        private System.Windows.Forms.Button 左上B;
        private System.Windows.Forms.Button 右下B;
        private System.Windows.Forms.NumericUpDown フォントサイズUD;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Distinct group names in first-seen order, rebuilt by Set_グループCB and copied into the
        /// combo items in the same order.
        /// </summary>
        public ArrayList s_al_group = new ArrayList();
        /// <summary>
        /// Text of the size control recorded at the end of each paint; ValueChanged compares the
        /// current text against it to decide whether to validate.
        /// </summary>
        public string s_old_フォントサイズUD = "";
        /// <summary>
        /// True from construction until the end of Load, while the saved font is being selected.
        /// </summary>
        public bool s_first = true;

        public 絵文字登録()
        {
            // Creates the controls and attaches every event handler; the data setup waits for
            // Load.
            InitializeComponent();
        }

        private void 絵文字登録_Load(object sender, System.EventArgs e)
        {
            int i;
            int n;
            // Every handler obtains l through GetInstance and edits its lists and flags directly
            // rather than working on a copy.
            Program.L l = Program.L.GetInstance();

            絵文字登録.s_Form_絵文字登録 = this;
            // With the main form as owner, this dialog stays above it and is minimized and closed
            // along with it.
            this.Owner = sydaVia.Form_sydaVia;
            // The size at load becomes the minimum that the Resize handler enforces.
            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            //フォント設定
            sydaVia.Form_sydaVia.Get_Font();
            // フォント選択
            フォント名LB.Items.Clear();
            // Stays -1 when the saved font is not in al_FONT, leaving no font selected, which
            // blocks adding and changing.
            i = -1;
            // n tracks the position in al_FONT, which equals the list box index because items are
            // added in the same order.
            n = 0;
            foreach (string s in l.al_FONT)
            {
                フォント名LB.Items.Add(s);
                // If the saved name occurs more than once, the last match wins because i is
                // overwritten each time.
                if (l.st_userfont == s)
                {
                    i = n;
                }
                n++;
            }
            // Setting SelectedIndex fires フォント名LB_SelectedIndexChanged, which applies the font to
            // the text box and ListView.
            フォント名LB.SelectedIndex = i;

            // グループ選択
            Set_グループCB();
            // Fires 表示LB_SelectedIndexChanged, which fills the ListView in Details view and
            // repaints.
            表示LB.SelectedIndex = 0;
            // Cleared only after both selections above, so the font handler they trigger sees
            // s_first as true and leaves b_inifile_change alone.
            s_first = false;
        }

        private void 絵文字登録_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clears the owner's reference so a new instance can be opened after closing.
            sydaVia.Form_sydaVia.s_form_絵文字登録 = null;
        }
        private void 絵文字登録_Resize(object sender, System.EventArgs e)
        {
            // Restoring the minimum sets Width or Height, which raises Resize again; that second
            // call finds the size in range and does nothing.
            if (this.Width < this.sc_Width_Min)
            {
                this.Width = this.sc_Width_Min;
            }
            if (this.Height < this.sc_Height_Min)
            {
                this.Height = this.sc_Height_Min;
            }
        }

        private void 絵文字登録_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Passes keys to Program's shared handlers; KeyPreview is set, so the form receives
            // keys before the focused control does.
            Program.KeyDown(e);
        }

        private void 絵文字登録_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// Applies the font on every paint: the user font at s_TEXT_POINT when text font change is
        /// enabled, otherwise at a fixed 9 pt.
        /// </summary>
        private void 絵文字登録_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Runs on every repaint, including those caused by the Invalidate calls in the view
            // and size handlers, so a new Font object is built each time.
            Program.L l = Program.L.GetInstance();

            // フォントサイズ変更
            if (l.b_テキスト入力フォント変更)
            {
                if (!this.フォントサイズUD.Visible)
                {
                    this.フォントサイズUD.Visible = true;
                }
                // Assigning Value here can raise ValueChanged; s_old_フォントサイズUD is updated at the
                // end so the next ValueChanged can tell a user edit from this refresh.
                this.フォントサイズUD.Value = l.s_TEXT_POINT;
                // When st_userfont is empty the ListView keeps its current family and only the
                // size changes.
                if (l.st_userfont != "")
                {
                    this.絵文字LV.Font = new Font(l.st_userfont, (float)l.s_TEXT_POINT, 絵文字LV.Font.Style);
                }
                else
                {
                    this.絵文字LV.Font = new Font(絵文字LV.Font.Name, (float)l.s_TEXT_POINT, 絵文字LV.Font.Style);
                }
            }
            else
            {
                if (this.フォントサイズUD.Visible)
                {
                    this.フォントサイズUD.Visible = false;
                }
                if (l.st_userfont != "")
                {
                    this.絵文字LV.Font = new Font(l.st_userfont, 9, 絵文字LV.Font.Style);
                }
                else
                {
                    this.絵文字LV.Font = new Font(絵文字LV.Font.Name, 9, 絵文字LV.Font.Style);
                }
            }
            // Details lists entries as rows; in the other views they flow sideways, so the move
            // buttons are labelled to match.
            if (this.絵文字LV.View == View.Details)
            {
                this.左上B.Text = "←";
                this.右下B.Text = "→";
            }
            else
            {
                this.左上B.Text = "↑";
                this.右下B.Text = "↓";
            }
            s_old_フォントサイズUD = this.フォントサイズUD.Text;
        }
        /// <summary>
        /// Rebuilds the distinct group names in first-seen order from al_userchar and restores the
        /// combo text, so a newly typed group name survives the refill.
        /// </summary>
        private void Set_グループCB()
        {
            int i;
            string s;
            Program.L l = Program.L.GetInstance();

            s = グループCB.Text;
            s_al_group.Clear();
            // Example: groups A, B, A, C in al_userchar leave s_al_group as A, B, C; an empty
            // al_userchar leaves it empty.
            foreach (Program.EMOJI e in l.al_userchar)
            {
                // Seeds the list with the first group so the inner loop has something to compare;
                // that entry then matches and breaks at once.
                if (s_al_group.Count == 0)
                {
                    s_al_group.Add(e.group);
                }
                // i counts the groups already compared for this entry.
                i = 0;
                foreach (string g in s_al_group)
                {
                    if (e.group == g)
                    {
                        break;
                    }
                    i++;
                    // Reached only after comparing against every existing group without a match,
                    // so the group is new.
                    if (i == s_al_group.Count)
                    {
                        s_al_group.Add(e.group);
                        break;
                    }
                }
            }
            // The combo items are replaced wholesale, so a group whose last entry was deleted or
            // moved disappears from the list.
            グループCB.Items.Clear();
            foreach (string g in s_al_group)
            {
                グループCB.Items.Add(g);
            }
            グループCB.Text = s;
        }

        /// <summary>
        /// Shows only entries whose group equals the combo text, in al_userchar order; that order
        /// is exactly what the move buttons change.
        /// </summary>
        private void Disp_文字LV()
        {
            Program.L l = Program.L.GetInstance();

            // グループ名が指定されていない場合スルー
            if (グループCB.Text == null || グループCB.Text.Trim() == "")
            {
                // Returning here leaves both the view mode and the previously shown rows
                // untouched.
                return;
            }

            // 表示方法
            switch (表示LB.SelectedIndex)
            {
                // Cases follow the list order Detail, LargeIcon, Tile; an index of -1 leaves the
                // view as it was.
                case 0:
                    絵文字LV.View = View.Details;
                    break;
                case 1:
                    絵文字LV.View = View.LargeIcon;
                    break;
                case 2:
                    絵文字LV.View = View.Tile;
                    break;
            }

            // 明細クリア
            絵文字LV.Items.Clear();
            // A fresh empty ImageList is assigned on every refresh; items carry no images, so
            // LargeIcon and Tile show text only.
            ImageList il = new ImageList();
            絵文字LV.LargeImageList = il;
            絵文字LV.SmallImageList = il;

            // 設定
            foreach (Program.EMOJI e in l.al_userchar)
            {
                // Comparison is exact with no trimming, so "A " and "A" are treated as different
                // groups.
                if (e.group != グループCB.Text)
                {
                    continue;
                }
                // The item text holds the character and the sub item the reading, matching the 文字
                // and 読み columns.
                ListViewItem lvi = new ListViewItem(e.emoji);
                lvi.SubItems.Add(e.yomi);
                絵文字LV.Items.Add(lvi);
            }

            // 明細幅調整
            foreach (ColumnHeader ch in 絵文字LV.Columns)
            {
                // A width of -2 sizes each column to fit both header and content.
                ch.Width = -2;
            }
        }

        private void フォント名LB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            if (フォント名LB.SelectedIndex == -1)
            {
                return;
            }
            // The list index maps back into al_FONT because Load added the items in the same
            // order.
            l.st_userfont = (string)l.al_FONT[フォント名LB.SelectedIndex];
            // Size and style are kept; only the family changes.
            文字TB.Font = new Font(l.st_userfont, 文字TB.Font.Size, 文字TB.Font.Style);
            絵文字LV.Font = new Font(l.st_userfont, 絵文字LV.Font.Size, 絵文字LV.Font.Style);

            // Load clears s_first after selecting the saved font, so only a user's choice marks the
            // settings changed.
            if (!s_first)
            {
                l.b_inifile_change = true;
            }
        }

        private void グループCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // At this point the combo text holds the picked item, and that text is the filter
            // Disp_文字LV uses.
            Disp_文字LV();
        }

        private void 表示LB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Disp_文字LV();
            // Invalidate makes Paint relabel the move buttons for the newly chosen view.
            this.Invalidate();
        }

        private void フォントサイズUD_ValueChanged(object sender, System.EventArgs e)
        {
            int i;
            Program.L l = Program.L.GetInstance();

            // Text is validated only when it differs from what the last paint recorded, that is,
            // when the user typed something.
            if (s_old_フォントサイズUD != フォントサイズUD.Text)
            {
                // An empty field returns before Value is stored, leaving s_TEXT_POINT unchanged.
                if (フォントサイズUD.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    // Convert.ToInt32 throws on text such as "12a" and on numbers beyond int
                    // range; both land in the catch below.
                    i = Convert.ToInt32(フォントサイズUD.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
                // Same 3 to 100 range as the message; the control itself enforces only the minimum
                // of 3.
                if ((i < 3) || (i > 100))
                {
                    // For example, text of 2 or 101 shows the message and returns before
                    // s_TEXT_POINT is written.
                    System.Windows.Forms.MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
            }
            // Stores the control Value, which may differ from the typed text when the text is
            // still being edited.
            l.s_TEXT_POINT = (int)(フォントサイズUD.Value);
            // 明細幅設定
            foreach (ColumnHeader ch in 絵文字LV.Columns)
            {
                ch.Width = -2;
            }
            // Invalidate triggers Paint, which rebuilds the ListView font at the new size.
            this.Invalidate();
        }

        private void 左上B_Click(object sender, System.EventArgs e)
        {
            int i;
            int n;
            string s;
            Program.EMOJI eC;
            Program.EMOJI eC1;
            Program.L l = Program.L.GetInstance();

            // MultiSelect is off, so at most one item is selected and llc[0] is that item.
            ListView.SelectedListViewItemCollection llc = 絵文字LV.SelectedItems;
            if (llc.Count == 0)
            {
                if (絵文字LV.View == View.Details)
                {
                    MessageBox.Show("左移動データが選択されていません。", "エラー");
                }
                else
                {
                    MessageBox.Show("上移動データが選択されていません。", "エラー");
                }
                return;
            }
            // Entries are matched by emoji text, which works because 追加B_Click rejects an emoji
            // that is already registered in any group.
            s = llc[0].Text;
            // Example: with a/G1, x/G2, b/G1 and b selected, i is 2; n=1 is G2 and skipped, n=0 is
            // G1, so a and b swap and G1 now shows b, a.
            for (i = 0; i < l.al_userchar.Count; i++)
            {
                eC = (Program.EMOJI)l.al_userchar[i];
                if (eC.emoji == s)
                {
                    // Walks backwards to the nearest entry of the same group, skipping entries of
                    // other groups that sit between them in the shared list.
                    for (n = i - 1; n >= 0; n--)
                    {
                        eC1 = (Program.EMOJI)l.al_userchar[n];
                        if (eC.group == eC1.group)
                        {
                            // Only emoji and yomi are swapped, not the objects, so each slot keeps
                            // its group and list position; the two entries trade places within the
                            // group.
                            s = eC.emoji;
                            eC.emoji = eC1.emoji;
                            eC1.emoji = s;
                            s = eC.yomi;

                            eC.yomi = eC1.yomi;
                            eC1.yomi = s;
                            l.b_inifile_change = true;
                            // The group list is rebuilt before the ListView so the combo text,
                            // which Disp_文字LV filters on, is still in place.
                            Set_グループCB();
                            // Disp_文字LV clears and refills the items, which drops the selection,
                            // so a further move needs the item selected again.
                            Disp_文字LV();
                            // Returning after the first swap limits each click to a single step.
                            return;
                        }
                    }
                }
            }
            // Reached when the selected entry is already first in its group, so there is no
            // earlier same-group entry to swap with.
            if (絵文字LV.View == View.Details)
            {
                MessageBox.Show("左端データです。", "エラー");
            }
            else
            {
                MessageBox.Show("最上位データです。", "エラー");
            }
        }

        private void 右下B_Click(object sender, System.EventArgs e)
        {
            int i;
            int n;
            string s;
            Program.EMOJI eC;
            Program.EMOJI eC1;
            Program.L l = Program.L.GetInstance();

            ListView.SelectedListViewItemCollection llc = 絵文字LV.SelectedItems;
            if (llc.Count == 0)
            {
                if (絵文字LV.View == View.Details)
                {
                    MessageBox.Show("右移動データが選択されていません。", "エラー");
                }
                else
                {
                    MessageBox.Show("下移動データが選択されていません。", "エラー");
                }
                return;
            }
            // Same single-selection rule and emoji-text matching as the up/left move.
            s = llc[0].Text;
            // Example: with a/G1, x/G2, b/G1 and a selected, the forward scan passes x and swaps a
            // with b.
            for (i = 0; i < l.al_userchar.Count; i++)
            {
                eC = (Program.EMOJI)l.al_userchar[i];
                if (eC.emoji == s)
                {
                    // Mirror of the up/left move: scans forward to the next entry of the same
                    // group and swaps emoji and yomi with it.
                    for (n = i + 1; n < l.al_userchar.Count; n++)
                    {
                        eC1 = (Program.EMOJI)l.al_userchar[n];
                        if (eC.group == eC1.group)
                        {
                            s = eC.emoji;
                            eC.emoji = eC1.emoji;
                            eC1.emoji = s;
                            s = eC.yomi;
                            eC.yomi = eC1.yomi;
                            eC1.yomi = s;

                            l.b_inifile_change = true;
                            Set_グループCB();
                            Disp_文字LV();
                            return;
                        }
                    }
                }
            }
            // Reached when the selected entry is already last in its group.
            if (絵文字LV.View == View.Details)
            {
                MessageBox.Show("右端データです。", "エラー");
            }
            else
            {
                MessageBox.Show("最下位データです。", "エラー");
            }
        }

        private void 追加B_Click(object sender, System.EventArgs e)
        {
            // Built up front but added to al_userchar only after every check below passes.
            Program.EMOJI eC = new Program.EMOJI();
            Program.L l = Program.L.GetInstance();

            //フォントチェック
            if (フォント名LB.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show("「フォント名」を選択して下さい。", "エラー");
                return;
            }
            // 文字数チェック
            if (文字TB.Text.Length != 1)
            {
                // Length counts UTF-16 units, so a character that needs a surrogate pair gives 2
                // and is refused along with an empty box.
                System.Windows.Forms.MessageBox.Show("「絵文字」が入力されていません。", "エラー");
                return;
            }
            // 読みチェック
            if (読みTB.Text.Length < 1)
            {
                // A reading made only of spaces passes, unlike the group check, which trims.
                System.Windows.Forms.MessageBox.Show("「読み」が入力されていません。", "エラー");
                return;
            }
            // グループデータチェック
            if (グループCB.Text == null || グループCB.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("「グループ」が入力されていません。", "エラー");
                return;
            }

            // 設定
            eC.emoji = 文字TB.Text;
            eC.yomi = 読みTB.Text;
            // The group is stored untrimmed even though the emptiness check above trims it.
            eC.group = グループCB.Text;

            // Duplicate check spans all groups, so one character can belong to only one group.
            foreach (Program.EMOJI em in l.al_userchar)
            {
                if (em.emoji == eC.emoji)
                {
                    System.Windows.Forms.MessageBox.Show("登録済みの文字です。", "エラー");
                    return;
                }
            }

            // 追加
            l.al_userchar.Add(eC);
            l.b_inifile_change = true;
            // Refreshing the group list picks up a group name that appears here for the first
            // time.
            Set_グループCB();

            // The list filters on the combo text, which is the new entry's group, so the entry
            // shows at the end of that group.
            Disp_文字LV();
        }

        private void 変更B_Click(object sender, System.EventArgs e)
        {
            string s;
            Program.L l = Program.L.GetInstance();

            // 選択リストビューアイテム
            ListView.SelectedListViewItemCollection llc = 絵文字LV.SelectedItems;
            if (llc.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("変更データが選択されていません。", "エラー");
                return;
            }

            //フォントチェック
            if (フォント名LB.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show("「フォント名」を選択して下さい。", "エラー");
                return;
            }
            // 文字数チェック
            if (文字TB.Text.Length != 1)
            {
                System.Windows.Forms.MessageBox.Show("「絵文字」が入力されていません。", "エラー");
                return;
            }
            // 読みチェック
            if (読みTB.Text.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("「読み」が入力されていません。", "エラー");
                return;
            }
            // グループデータチェック
            if (グループCB.Text == null || グループCB.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("「グループ」が入力されていません。", "エラー");
                return;
            }

            // Only group and yomi are updated; the emoji itself cannot be changed here, so a
            // different character in 文字TB is ignored.
            s = llc[0].Text;
            // Because the combo text becomes the entry's group, Disp_文字LV afterwards shows that
            // group, with the edited entry in it.
            foreach (Program.EMOJI em in l.al_userchar)
            {
                if (s == em.emoji)
                {
                    // Nothing is written when both group and yomi match the stored values, leaving
                    // b_inifile_change untouched.
                    if ((グループCB.Text == em.group) && (読みTB.Text == em.yomi))
                    {
                        System.Windows.Forms.MessageBox.Show("変更項目がありません。", "エラー");
                        return;
                    }
                    // Moving an entry to another group keeps its position in al_userchar, so its
                    // order within the new group follows that position.
                    em.group = グループCB.Text;
                    em.yomi = 読みTB.Text;
                    l.b_inifile_change = true;
                    Set_グループCB();
                    Disp_文字LV();
                    return;
                }
            }
        }

        private void 削除B_Click(object sender, System.EventArgs e)
        {
            int i;
            string s;

            Program.L l = Program.L.GetInstance();

            // 選択リストビューアイテム
            ListView.SelectedListViewItemCollection llc = 絵文字LV.SelectedItems;
            if (llc.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("削除データが選択されていません。", "エラー");
                return;
            }

            s = llc[0].Text;

            // 使用中チェック
            foreach (Program.INP_DATA d in l.al_DATA)
            {
                // Only the first element of each record's al_name is compared with the selected
                // character; name_cnt > 0 keeps the index 0 access in range.
                if (d.name_cnt > 0)
                {
                    Program.TEXT t = (Program.TEXT)d.al_name[0];
                    if (t.VALUE == s)
                    {
                        System.Windows.Forms.MessageBox.Show("削除データが使用されています。", "エラー");
                        return;
                    }
                }
            }
            // i tracks the index for RemoveAt; returning right after the removal keeps the foreach
            // from continuing over the modified ArrayList.
            i = 0;
            foreach (Program.EMOJI em in l.al_userchar)
            {
                if (s == em.emoji)
                {
                    // RemoveAt shifts later entries down one slot; the return right after means
                    // the loop never uses the shifted list.
                    l.al_userchar.RemoveAt(i);
                    l.b_inifile_change = true;
                    Set_グループCB();
                    Disp_文字LV();
                    return;
                }
                i++;
            }
        }
        /// <summary>
        /// Copies the selected entry into the input boxes; group is left as is because the list
        /// already shows a single group.
        /// </summary>
        private void 絵文字LV_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string s;
            Program.L l = Program.L.GetInstance();

            ListView.SelectedListViewItemCollection llc = 絵文字LV.SelectedItems;
            // This event also fires when a selection is lost, as when Disp_文字LV clears the items,
            // and the count check ignores that case.
            if (llc.Count == 0)
            {
                return;
            }
            s = llc[0].Text;
            foreach (Program.EMOJI em in l.al_userchar)
            {
                if (s == em.emoji)
                {
                    // Copying the character back means a following add is refused by the duplicate
                    // check unless 文字TB is edited first.
                    文字TB.Text = em.emoji;
                    読みTB.Text = em.yomi;
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, so disposing the container releases it along with the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and attaches each handler; フォントサイズUD gets its Minimum
        /// and starting Value of 3 before ValueChanged is attached, so that initial value raises no
        /// event.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(絵文字登録));
            this.フォント名LB = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.絵文字LV = new System.Windows.Forms.ListView();
            this.文字 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.読み = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.label2 = new System.Windows.Forms.Label();
            this.文字TB = new System.Windows.Forms.TextBox();
            this.グループCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.読みTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.追加B = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.表示LB = new System.Windows.Forms.ListBox();
            this.変更B = new System.Windows.Forms.Button();
            this.削除B = new System.Windows.Forms.Button();
            this.左上B = new System.Windows.Forms.Button();
            this.右下B = new System.Windows.Forms.Button();
            this.フォントサイズUD = new System.Windows.Forms.NumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).BeginInit();
            this.SuspendLayout();
            // 
            // フォント名LB
            // 
            this.フォント名LB.FormattingEnabled = true;
            this.フォント名LB.ItemHeight = 12;
            this.フォント名LB.Location = new System.Drawing.Point(55, 12);
            this.フォント名LB.Name = "フォント名LB";
            this.フォント名LB.ScrollAlwaysVisible = true;
            this.フォント名LB.Size = new System.Drawing.Size(328, 16);
            this.フォント名LB.TabIndex = 0;
            this.toolTip1.SetToolTip(this.フォント名LB, "絵文字が設定されている専用フォントです。");
            this.フォント名LB.SelectedIndexChanged += new System.EventHandler(this.フォント名LB_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "フォント名：";
            this.toolTip1.SetToolTip(this.label1, "絵文字が設定されている専用フォントです。");
            // 
            // 絵文字LV
            // 
            this.絵文字LV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.絵文字LV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.文字,
            this.読み});
            this.絵文字LV.FullRowSelect = true;
            this.絵文字LV.GridLines = true;
            this.絵文字LV.Location = new System.Drawing.Point(4, 83);
            this.絵文字LV.MultiSelect = false;
            this.絵文字LV.Name = "絵文字LV";
            this.絵文字LV.Size = new System.Drawing.Size(379, 181);
            this.絵文字LV.TabIndex = 2;
            this.toolTip1.SetToolTip(this.絵文字LV, "登録されたフォント文字が表示されます。");
            this.絵文字LV.UseCompatibleStateImageBehavior = false;
            this.絵文字LV.View = System.Windows.Forms.View.Details;
            this.絵文字LV.SelectedIndexChanged += new System.EventHandler(this.絵文字LV_SelectedIndexChanged);
            // 
            // 文字
            // 
            this.文字.Text = "文字";
            // 
            // 読み
            // 
            this.読み.Text = "読み";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "文字：";
            this.toolTip1.SetToolTip(this.label2, "・絵文字(1文字)を入力します。\r\n・同一文字は別グループへは登録出来ません。");
            // 
            // 文字TB
            // 
            this.文字TB.ImeMode = System.Windows.Forms.ImeMode.On;
            this.文字TB.Location = new System.Drawing.Point(35, 36);
            this.文字TB.MaxLength = 1;
            this.文字TB.Name = "文字TB";
            this.文字TB.Size = new System.Drawing.Size(23, 19);
            this.文字TB.TabIndex = 4;
            this.toolTip1.SetToolTip(this.文字TB, "・絵文字(1文字)を入力します。\r\n・同一文字は別グループへは登録出来ません。");
            // 
            // グループCB
            // 
            this.グループCB.FormattingEnabled = true;
            this.グループCB.Location = new System.Drawing.Point(259, 36);
            this.グループCB.Name = "グループCB";
            this.グループCB.Size = new System.Drawing.Size(121, 20);
            this.グループCB.TabIndex = 5;
            this.toolTip1.SetToolTip(this.グループCB, "・グループ名を入力します。\r\n・グループ名を選択します。");
            this.グループCB.SelectedIndexChanged += new System.EventHandler(this.グループCB_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "読み：";
            this.toolTip1.SetToolTip(this.label3, "絵文字を識別します。");
            // 
            // 読みTB
            // 
            this.読みTB.Location = new System.Drawing.Point(92, 36);
            this.読みTB.Name = "読みTB";
            this.読みTB.Size = new System.Drawing.Size(116, 19);
            this.読みTB.TabIndex = 7;
            this.toolTip1.SetToolTip(this.読みTB, "絵文字を識別します。");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(213, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "グループ：";
            this.toolTip1.SetToolTip(this.label4, "・グループ名を入力します。\r\n・グループ名を選択します。");
            // 
            // 追加B
            // 
            this.追加B.Location = new System.Drawing.Point(242, 59);
            this.追加B.Name = "追加B";
            this.追加B.Size = new System.Drawing.Size(42, 23);
            this.追加B.TabIndex = 9;
            this.追加B.Text = "追加";
            this.toolTip1.SetToolTip(this.追加B, "入力されたグループに文字を追加します。");
            this.追加B.UseVisualStyleBackColor = true;
            this.追加B.Click += new System.EventHandler(this.追加B_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "表示：";
            this.toolTip1.SetToolTip(this.label5, "Detail/LargeIcon/Titleの表示を切り替えます。");
            // 
            // 表示LB
            // 
            this.表示LB.FormattingEnabled = true;
            this.表示LB.ItemHeight = 12;
            this.表示LB.Items.AddRange(new object[] {
            "Detail",
            "LargeIcon",
            "Tile"});
            this.表示LB.Location = new System.Drawing.Point(35, 61);
            this.表示LB.Name = "表示LB";
            this.表示LB.Size = new System.Drawing.Size(80, 16);
            this.表示LB.TabIndex = 11;
            this.toolTip1.SetToolTip(this.表示LB, "Detail/LargeIcon/Titleの表示を切り替えます。");
            this.表示LB.SelectedIndexChanged += new System.EventHandler(this.表示LB_SelectedIndexChanged);
            // 
            // 変更B
            // 
            this.変更B.Location = new System.Drawing.Point(290, 59);
            this.変更B.Name = "変更B";
            this.変更B.Size = new System.Drawing.Size(42, 23);
            this.変更B.TabIndex = 24;
            this.変更B.Text = "変更";
            this.toolTip1.SetToolTip(this.変更B, "・選択された絵文字の「読み」を変更します。\r\n・読み等を入力しますと選択表示はなくなりますが、選択情報は保管されておりタイトル行をクリックしますと復元します。");
            this.変更B.UseVisualStyleBackColor = true;
            this.変更B.Click += new System.EventHandler(this.変更B_Click);
            // 
            // 削除B
            // 
            this.削除B.Location = new System.Drawing.Point(338, 59);
            this.削除B.Name = "削除B";
            this.削除B.Size = new System.Drawing.Size(42, 23);
            this.削除B.TabIndex = 25;
            this.削除B.Text = "削除";
            this.toolTip1.SetToolTip(this.削除B, "・選択された絵文字を削除します。\r\n・データで使用中の情報は削除されません。");
            this.削除B.UseVisualStyleBackColor = true;
            this.削除B.Click += new System.EventHandler(this.削除B_Click);
            // 
            // 左上B
            // 
            this.左上B.Location = new System.Drawing.Point(160, 61);
            this.左上B.Name = "左上B";
            this.左上B.Size = new System.Drawing.Size(29, 18);
            this.左上B.TabIndex = 26;
            this.左上B.Text = "↑";
            this.toolTip1.SetToolTip(this.左上B, "・フォーカスされた絵文字を1行だけ上下させます。\r\n・「絵文字選択」の表示順になります。");
            this.左上B.UseVisualStyleBackColor = true;
            this.左上B.Click += new System.EventHandler(this.左上B_Click);
            // 
            // 右下B
            // 
            this.右下B.Location = new System.Drawing.Point(194, 61);
            this.右下B.Name = "右下B";
            this.右下B.Size = new System.Drawing.Size(29, 18);
            this.右下B.TabIndex = 27;
            this.右下B.Text = "↓";
            this.toolTip1.SetToolTip(this.右下B, "・フォーカスされた絵文字を1行だけ上下させます。\r\n・「絵文字選択」の表示順になります。");
            this.右下B.UseVisualStyleBackColor = true;
            this.右下B.Click += new System.EventHandler(this.右下B_Click);
            // 
            // フォントサイズUD
            // 
            this.フォントサイズUD.Location = new System.Drawing.Point(118, 60);
            this.フォントサイズUD.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.フォントサイズUD.Name = "フォントサイズUD";
            this.フォントサイズUD.Size = new System.Drawing.Size(36, 19);
            this.フォントサイズUD.TabIndex = 28;
            this.フォントサイズUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.フォントサイズUD, "・下のListViewに表示するフォントサイズを指定します。\r\n・「表示・印刷方法」画面・「変更方法」・「テキストフォント変更」がクリックされていると表示されます。");
            this.フォントサイズUD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.フォントサイズUD.ValueChanged += new System.EventHandler(this.フォントサイズUD_ValueChanged);
            // 
            // 絵文字登録
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(385, 266);
            this.Controls.Add(this.フォントサイズUD);
            this.Controls.Add(this.右下B);
            this.Controls.Add(this.左上B);
            this.Controls.Add(this.削除B);
            this.Controls.Add(this.変更B);
            this.Controls.Add(this.表示LB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.追加B);
            this.Controls.Add(this.グループCB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.読みTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.文字TB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.絵文字LV);
            this.Controls.Add(this.フォント名LB);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "絵文字登録";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "絵文字登録";
            this.toolTip1.SetToolTip(this, "絵文字が設定されている専用フォントです。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.絵文字登録_FormClosed);
            this.Load += new System.EventHandler(this.絵文字登録_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.絵文字登録_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.絵文字登録_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.絵文字登録_KeyUp);
            this.Resize += new System.EventHandler(this.絵文字登録_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
