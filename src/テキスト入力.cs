/*
 * Keeps a list of text lines pasted from the clipboard, a list of IDs to pick from, and option
 * check boxes, all for one input window. A right click on the text column pastes clipboard lines
 * into s_al from the clicked row down, and set_テキストLV rebuilds the ListView so its rows map
 * one-to-one onto s_al, always ending in an empty slot. Selecting a non-empty row sets s_line; the
 * public NEXT_DATA then moves or clears s_line after that line has been used, by the rules of the
 * check boxes. Each paint applies the font for the selected ID, copies the s_b_ flags back into
 * the boxes and rebuilds IDLB through set_listbox, unless s_b_bypass is set. The public s_ fields
 * hold the state that the check boxes and selections feed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class テキスト入力 : Form
    {
        /// <summary>
        /// Must be 1 or 2 by the time the form closes; FormClosed uses it to clear the matching
        /// reference on the main form, and any other value clears nothing.
        /// </summary>
        public int s_no = -1;                           // 画面番号：１：テキスト入力、２：テキスト入力_2
        /// <summary>
        /// Index into s_al of the selected non-empty line, or -1 when none; set_テキストLV reselects
        /// this row, so it must stay below the row count.
        /// </summary>
        public int s_line = -1;
        /// <summary>
        /// Two-character ID taken from the IDLB selection, or "" when nothing is selected.
        /// </summary>
        public string s_ID = "";
        public Program.ITI s_iti = new Program.ITI();
        /// <summary>
        /// The s_b_ flags are the lasting state of the check boxes: each CheckedChanged handler
        /// copies the box into its flag, and Load and Paint write the flags back into the boxes.
        /// </summary>
        public bool s_b_有効CB = true;
        public bool s_b_上書きCB = true;
        public bool s_b_処理済削除CB = true;
        public bool s_b_同位置付けCB = true;
        public bool s_b_次位置付けCB = false;
        /// <summary>
        /// Strings, one per ListView row, always kept ending with one empty entry by set_テキストLV.
        /// </summary>
        public ArrayList s_al = new ArrayList();
        public int s_length = -1;                       // サブラインの長さ（-1はデフォルト値）
        /// <summary>
        /// Captured from the designer size in Load; Resize keeps the window from shrinking below
        /// it, and both stay 0 until Load runs.
        /// </summary>
        public int sc_Width_Min = 0;
        public int sc_Height_Min = 0;
        public static テキスト入力 s_Form_テキスト入力 = null;
        /// <summary>
        /// The font size box text as Paint last left it, compared in フォントサイズUD_ValueChanged.
        /// </summary>
        public string s_old_フォントサイズUD = "";
        /// <summary>
        /// Raised by IDLB_SelectedIndexChanged and lowered at the end of every Paint.
        /// </summary>
        public bool s_b_bypass;
        //*****************************************************************
        public テキスト入力()
        {
            InitializeComponent();
        }
        //*****************************************************************
        private void テキスト入力_Load(object sender, EventArgs e)
        {
            // The shared L instance supplies the main window rectangle and tool strip sizes used
            // below to place this window inside the main window's client area.
            Program.L l = Program.L.GetInstance();

            // The static reference and owner are set here; FormClosed clears the matching
            // Form_sydaVia reference by s_no, which controls whether another instance may be opened.
            s_Form_テキスト入力 = this;
            // Making the main form the owner keeps this window above it and ties its minimizing
            // and closing to the owner.
            Owner = sydaVia.Form_sydaVia;
            TopMost = true;

            //最小サイズの指定
            sc_Width_Min = Width;
            sc_Height_Min = Height;

            // 表示位置
            Location = new Point(l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width,
                                        l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);

            // Setting Checked raises CheckedChanged only when the value changes; the designer
            // leaves 有効CB unchecked, so with the default true flag this calls all_disp on the main
            // form during Load.
            有効CB.Checked = s_b_有効CB;
            上書きCB.Checked = s_b_上書きCB;
            // Starts the list with just the empty slot that pasting targets.
            s_al.Add("");
            // With s_al holding just the empty slot, this shows a single empty row.
            set_テキストLV();
        }
        //*****************************************************************
        private void テキスト入力_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 複数起動制御
            switch (s_no)
            {
                // Clearing the main form's reference lets it open this window again.
                case 1: sydaVia.Form_sydaVia.s_form_テキスト入力 = null; break;
                case 2: sydaVia.Form_sydaVia.s_form_テキスト入力_2 = null; break;
            }
            sydaVia.Form_sydaVia.all_disp();
        }
        //*****************************************************************
        //*画面サイズ変更に伴うイベント 
        private void テキスト入力_Resize(object sender, EventArgs e)
        {
            // Before Load the minimums are 0, so no clamping happens.
            if (Width < sc_Width_Min)
            {
                Width = sc_Width_Min;
            }
            if (Height < sc_Height_Min)
            {
                Height = sc_Height_Min;
            }
        }
        //******************************************************************
        //*ファンクションキーが押された場合のイベント 
        private void テキスト入力_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees key presses before the
            // focused control does and hands them to Program.
            Program.KeyDown(e);
        }
        //******************************************************************
        //*ファンクションキーが離された場合のイベント 
        private void テキスト入力_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }
        //*****************************************************************
        private void set_テキストLV()
        {
            // Rebuilds every row from s_al, so any change to s_al only shows after this runs;
            // callers set s_line first when a row should end up selected.
            ListViewItem LVI;
            String st_ME;

            // 初期化
            テキストLV.Items.Clear();
            // s_al always ends with one empty string, the slot a paste can land on; a trailing
            // empty entry is appended if missing, so rows map 1:1 onto s_al and the last row is
            // never a real text.
            if (s_al.Count == 0)
            {
                s_al.Add("");
            }
            // Example: s_al = ["a","b"] ends with a real text, so "" is appended, giving three
            // rows with the last one empty.
            st_ME = (String)s_al[s_al.Count - 1];
            if (st_ME != "")
            {
                s_al.Add("");
            }
            foreach (String st in s_al)
            {
                // 「削除」の部分はStateImageが設定されているためカラムとして扱わない
                LVI = new ListViewItem("");
                // The first column is left empty because the row's check box sits there; the text
                // goes into the second subitem.
                LVI.Checked = false;
                LVI.SubItems.Add(st);
                テキストLV.Items.Add(LVI);
            }

            // 横幅自動調整

            foreach (ColumnHeader TXGroup in テキストLV.Columns)
            {
                // A width of -2 sizes each column to fit its header and contents.
                TXGroup.Width = -2;
            }
            // Restores the selection to s_line after the rebuild, because Items.Clear drops it.
            if (s_line != -1)
            {
                // s_line must index an existing row here, or the Items indexer throws.
                テキストLV.Items[s_line].Selected = true;
                // Focusing the ListView makes the restored selection show as active.
                テキストLV.Select();
            }
        }
        //*****************************************************************
        private void テキスト入力_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint, including those caused by Invalidate in the selection and
            // font size handlers.
            String st_ID;
            Program.L l = Program.L.GetInstance();

            if (l.b_テキスト入力フォント変更)
            {
                if (!フォントサイズUD.Visible)
                {
                    フォントサイズUD.Visible  = true;
                }
                // NumericUpDown throws unless the value lies between Minimum and Maximum, so
                // s_TEXT_POINT must be within 3 to 100 (Minimum 3 from the designer, Maximum left
                // at its default of 100).
                フォントサイズUD.Value = l.s_TEXT_POINT;
                if (IDLB.SelectedIndex != -1)
                {
                    // The first two characters of each IDLB entry are the ID; entries are built as
                    // ID + " " + name.
                    st_ID = ((String)IDLB.SelectedItem).Substring(0, 2);
                    // Linear search for the selected ID; if it is not found, the list keeps its
                    // current font and colour.
                    foreach (Program.INP_MANAGE im in l.al_ID)
                    {
                        if (im.ID == st_ID)
                        {
                            // With the font-size option on, the list uses the chosen point size
                            // and the ID's colour; otherwise it uses 9 points and the form's own
                            // colour.
                            テキストLV.Font = new Font(im.FONT_NAME, l.s_TEXT_POINT, im.FONT_STYLE);
                            テキストLV.ForeColor = im.brush.Color;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (フォントサイズUD.Visible)
                {
                    フォントサイズUD.Visible = false;
                }
                if (IDLB.SelectedIndex != -1)
                {
                    st_ID = ((String)IDLB.SelectedItem).Substring(0, 2);
                    foreach (Program.INP_MANAGE im in l.al_ID)
                    {
                        if (im.ID == st_ID)
                        {
                            テキストLV.Font = new Font(im.FONT_NAME, 9, im.FONT_STYLE);
                            テキストLV.ForeColor = this.ForeColor;
                            break;
                        }
                    }
                }
            }
            // IDLB_SelectedIndexChanged sets s_b_bypass before invalidating, so the repaint it
            // causes does not rebuild IDLB while its selection is changing. The flag is then reset
            // so later paints rebuild again.
            if (!s_b_bypass)
            {
                // Rebuilds the ID list, which also picks up changes made in the shared ID and
                // pattern lists since the last paint.
                set_listbox();
            }
            s_b_bypass = false;
            // Writing the boxes raises CheckedChanged only on a change, and for 有効CB that also
            // calls all_disp on the main form.
            有効CB.Checked = s_b_有効CB;
            処理済削除CB.Checked = s_b_処理済削除CB;
            同位置付けCB.Checked = s_b_同位置付けCB;
            次位置付けCB.Checked = s_b_次位置付けCB;
            // Remembers the shown text so ValueChanged can tell a typed change from one made in
            // code.
            s_old_フォントサイズUD = フォントサイズUD.Text;
        }
        //*****************************************************************
        public void set_listbox()
        {
            // Collects the candidate entries as "ID name" strings in al, then rewrites IDLB only
            // when they differ from what it already shows, keeping the selected ID if it is still
            // listed.
            int i, j, k;
            String st, st_ID;
            ArrayList al = new ArrayList();
            Program.INP_MANAGE im;
            Program.DISP_PATTERN dp;
            Program.L l = Program.L.GetInstance();

            al.Clear();

            // 基点指定なしの場合は、助け合いグループは表示しない
            if (l.st_BASE_PATTERN == "")
            {
                // Without a base pattern, the list holds every ID in al_ID order whose DELETE is
                // not 1, whose i_C is 0 and which is not in al_助け合いID.
                foreach (Program.INP_MANAGE im1 in l.al_ID)
                {
                    if (im1.DELETE != 1)
                    {
                        if (im1.i_C == 0)
                        {
                            // i is reused here as a found flag: 1 means the ID is in al_助け合いID.
                            i = 0;
                            foreach (String st3 in l.al_助け合いID)
                            {
                                if (st3 == im1.ID)
                                {
                                    i = 1;
                                    break;
                                }
                            }
                            if (i != 1)
                            {
                                al.Add(im1.ID + " " + im1.MEISYO);
                            }
                        }
                    }
                }
            }
            else
            {
                // 図面パターンの番号
                for (i = 0; i < l.al_PATTERN.Count; i++)
                {
                    // Only the first pattern whose NAME matches is used, because of the break
                    // below; if none matches, al stays empty and IDLB ends up cleared.
                    dp = (Program.DISP_PATTERN)l.al_PATTERN[i];
                    if (l.st_BASE_PATTERN == dp.NAME)
                    {
                        // With a base pattern only the IDs that make up that pattern are listed,
                        // in pattern order, with the same i_C and al_助け合いID filters; the reverse
                        // loops keep RemoveAt from skipping entries.
                        Program.Sep_String_to_Array(dp.PATTERN, al);     // 構成の分解
                        for (j = al.Count - 1; j >= 0; j--)
                        {
                            // IDs the position lookup cannot find (-1) are kept, and since the
                            // naming loop below finds no match for them, they are listed as the
                            // bare ID.
                            if (Program.SET_INP_MANAGE_POS((String)al[j]) != -1)
                            {
                                im = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS((String)al[j])];
                                if (im.i_C != 0)
                                {
                                    al.RemoveAt(j);
                                }
                            }
                        }
                        // 助図形ID
                        for (j = al.Count - 1; j >= 0; j--)
                        {
                            k = 0;
                            foreach (String st3 in l.al_助け合いID)
                            {
                                if (st3 == (String)al[j])
                                {
                                    k = 1;
                                    break;
                                }
                            }
                            if (k == 1)
                            {
                                al.RemoveAt(j);
                            }
                        }
                        for (j = 0; j < al.Count; j++)
                        {
                            for (k = 0; k < l.al_ID.Count; k++)
                            {
                                im = (Program.INP_MANAGE)l.al_ID[k];
                                if ((String)al[j] == im.ID)
                                {
                                    // Example: an entry "A1" whose INP_MANAGE has MEISYO "x"
                                    // becomes "A1 x", the same form as the no-pattern branch
                                    // produces.
                                    al[j] = ((String)al[j] + " " + im.MEISYO);
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            // 変更がないかをチェック
            if (IDLB.Items.Count == al.Count)
            {
                // The early return is reached only when every entry matches in order. When both
                // lists are empty the loop does not run, and the code falls through to an equally
                // empty rebuild.
                for (i = 0; i < al.Count; i++)
                {
                    if (IDLB.Items[i].ToString() != (String)al[i])
                    {
                        break;
                    }
                    else
                    {
                        if (i == al.Count - 1)
                        {
                            return;
                        }
                    }
                }
            }

            // 初期化
            if (IDLB.SelectedIndex == -1)
            {
                // null means there is nothing to reselect after the rebuild.
                st_ID = null;
            }
            else
            {
                st_ID = ((String)IDLB.SelectedItem).Substring(0, 2);
            }

            IDLB.Items.Clear();
            for (i = 0; i < al.Count; i++)
            {
                IDLB.Items.Add((String)al[i]);
            }
            // After the rebuild the previous ID is reselected by its two-character prefix; if it
            // is no longer listed, nothing stays selected.
            if (st_ID != null)
            {
                for (i = 0; i < IDLB.Items.Count; i++)
                {
                    st = IDLB.Items[i].ToString().Substring(0, 2);
                    if (st_ID == st)
                    {
                        // Setting SelectedIndex raises IDLB_SelectedIndexChanged, which updates
                        // s_ID and requests another paint.
                        IDLB.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
        //*****************************************************************
        private void IDLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection empties s_ID, so the current ID never refers to a row that is
            // not selected.
            if (IDLB.SelectedIndex == -1)
            {
                s_ID = "";
                return;
            }
            // Stores the ID for other code to read, then sets the bypass flag so the repaint
            // requested next applies the new font without rebuilding IDLB.
            s_ID = IDLB.Items[IDLB.SelectedIndex].ToString().Substring(0, 2);
            s_b_bypass = true;
            this.Invalidate();
        }
        //*****************************************************************
        private void 有効CB_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other boxes, this one also calls all_disp on the main form.
            s_b_有効CB = 有効CB.Checked;
            sydaVia.Form_sydaVia.all_disp();
        }

        private void 上書きCB_CheckedChanged(object sender, EventArgs e)
        {
            s_b_上書きCB = 上書きCB.Checked;
        }

        private void 処理済削除CB_CheckedChanged(object sender, EventArgs e)
        {
            s_b_処理済削除CB = 処理済削除CB.Checked;
        }

        private void 次位置付けCB_CheckedChanged(object sender, EventArgs e)
        {
            s_b_次位置付けCB = 次位置付けCB.Checked;

        }

        private void 同位置付けCB_CheckedChanged(object sender, EventArgs e)
        {
            s_b_同位置付けCB = 同位置付けCB.Checked;
        }

        private void フォントサイズUD_ValueChanged(object sender, EventArgs e)
        {
            int i;
            Program.L l = Program.L.GetInstance();

            // Only text that differs from what Paint last showed is validated, which keeps the
            // range check to user input; the accepted range is 3 to 100 points.
            if (s_old_フォントサイズUD != フォントサイズUD.Text)
            {
                if (フォントサイズUD.Text.Trim() == "")
                {
                    MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    // Non-numeric text raises FormatException and values beyond the Int32 range
                    // raise OverflowException; both are caught, a message is shown and the stored
                    // size is left as it was.
                    i = Convert.ToInt32(フォントサイズUD.Text);
                }
                catch
                {
                    MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
                if (i < 3 || i > 100)
                {
                    MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }

            }
            // Also reached when the text equals what Paint last stored, as with arrow clicks or
            // values set in code; the size goes into shared L, and the repaint applies it through
            // Paint.
            l.s_TEXT_POINT = (int)フォントサイズUD.Value;
            this.Invalidate();
        }

        private void 保存B_Click(object sender, EventArgs e)
        {
            // i is the counter checked against the last index of s_al, and st2 builds up the
            // joined text.
            int i = 0;
            String st2 = "";

            // A count of 1 means only the trailing empty slot exists.
            if (s_al.Count <= 1)
            {
                MessageBox.Show("保存するデータが在りません。", "警告");
                return;
            }
            // The last entry of s_al is the empty slot and is skipped; empty entries elsewhere are
            // also dropped, and lines are joined with CRLF so they paste back as rows.
            foreach (String st1 in s_al)
            {
                if (i == s_al.Count - 1)
                {
                    break;
                }
                if (st1 != "")
                {
                    if (st2 != "")
                    {
                        st2 += "\r\n";
                    }
                    st2 += st1;
                }
            }
            // Passing true keeps the text on the clipboard after the application exits. Example:
            // s_al = ["a","","b",""] puts "a\r\nb" on the clipboard.
            Clipboard.SetDataObject(st2, true);

        }

        //*****************************************************************
        private void テキストLV_MouseClick(object sender, MouseEventArgs e)
        {
            // Right clicks on the text column paste clipboard text into s_al starting at the
            // clicked row. Other clicks are ignored here.
            int i, j;
            String st, st1;
            ArrayList al = new ArrayList();
            IDataObject iData;

            // The clipboard is read on every click, before the click is checked.
            iData = Clipboard.GetDataObject();
            ListViewHitTestInfo info = テキストLV.HitTest(e.X, e.Y);
            // Clicks outside any row or subitem do nothing.
            if (info.Item == null || info.SubItem == null)
            {
                return;
            }
            i = info.Item.Index;
            // A click on the row's check box is handled by ItemChecked (deletion), not as a paste.
            if (info.Location.ToString() == "StateImage")
            {
                return;
            }
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // Clicks whose subitem starts inside the 削除 column are ignored, so only a right click
            // on the text column pastes.
            if (info.SubItem.Bounds.Location.X < 削除.Width)
            {
                return;
            }
            if (!iData.GetDataPresent(DataFormats.Text))
            {
                MessageBox.Show("クリップボードがテキストでありません。", "エラー");
                return;
            }
            st = (String)iData.GetData(DataFormats.Text);
            // Only a return value of 1 lets the paste continue; the split lines are collected in
            // al.
            j = Program.Sep_String(st, al);         // 単語の分解
            if (j != 1)         // エラー
            {
                return;
            }
            if (al.Count == 0)
            {
                MessageBox.Show("テキストデータが在りません。", "警告");
                return;
            }
            // Every line is checked before any is stored, so one forbidden character rejects the
            // whole paste and leaves s_al unchanged.
            foreach (String st2 in al)
            {
                st1 = st2;
                // Check_omit_CHAR_TEXT returns null for an acceptable line, otherwise the text
                // shown in the message. It is given a copy (st1), so anything it writes back is
                // not stored in al.
                st = Program.Check_omit_CHAR_TEXT(ref st1);
                if (st != null)
                {
                    MessageBox.Show("テキスト禁止文字です。(" + st + ")", "エラー");
                    return;
                }
            }
            // Pasted lines overwrite from the clicked row downward and extend s_al past its end.
            // Example: with 3 entries (2 texts plus the empty slot), pasting 4 lines on row 1
            // overwrites rows 1 and 2 and appends 2 more, giving 5 entries; set_テキストLV then adds a
            // new empty slot.
            foreach (String st3 in al)
            {
                if (i <= s_al.Count - 1)
                {
                    s_al[i] = st3;
                }
                else
                {
                    s_al.Add(st3);
                }
                i++;
            }
            // s_line is left unchanged, so the row selected before the paste is selected again.
            set_テキストLV();
        }
        //******************************************************************
        private void テキストLV_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // j is set to 1 when at least one row has been removed.
            int i, j = 0;

            // Walks backwards so RemoveAt does not shift the indexes still to be checked. Rows
            // beyond s_al are skipped. The list is rebuilt only if something was removed, which
            // also clears all check marks.
            for (i = s_al.Count - 1; i >= 0; i--)
            {
                // Checking the trailing empty row removes it as well; set_テキストLV then appends a
                // fresh empty slot.
                if (i <= テキストLV.Items.Count - 1)
                {
                    if (テキストLV.Items[i].Checked)
                    {
                        s_al.RemoveAt(i);
                        j = 1;
                    }
                }
            }
            if (j == 1)
            {
                set_テキストLV();
            }
        }
        //******************************************************************
        private void テキストLV_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i;
            String st;
            // s_line is reset first, so deselecting every row also leaves no current line.
            ListView.SelectedListViewItemCollection items = テキストLV.SelectedItems;
            s_line = -1;
            if (items.Count == 0)
            {
                return;
            }
            // Rows map one-to-one onto s_al, so the row index is also the s_al index.
            i = items[0].Index;         // 選択座標              
            // Selecting the trailing empty row leaves s_line at -1, so an empty entry is never the
            // current line.
            st = (String)s_al[i];
            if (st.Length == 0)
            {
                return;
            }
            s_line = i;
            // A new selection resets the sub-line length to its default.
            s_length = -1;
        }
        //******************************************************************
        public void NEXT_DATA()
        {
            // Called after a line has been placed; s_line must be a valid index of a non-empty
            // entry, as set by テキストLV_SelectedIndexChanged. Deletion takes priority over "next",
            // which takes priority over "same"; with none set the selection is cleared.
            int i = s_line;

            // Example: s_al = ["a","b",""] with s_line 0 becomes ["b",""]. i = 0 is not the last
            // index (1), so with next or same set, s_line stays 0 and "b" is selected.
            if (s_b_処理済削除CB)
            {
                // The processed line is removed first, so i now points at what was the following
                // line; that is why "next" and "same" both keep s_line = i here.
                s_al.RemoveAt(i);
                // After the removal, if i is the index of the trailing empty entry, the processed
                // line was the last real one and nothing remains to select.
                if (i == s_al.Count - 1)
                {
                    s_line = -1;
                    set_テキストLV();
                    return;
                }
                if (s_b_次位置付けCB || s_b_同位置付けCB)
                {
                    s_line = i;
                    set_テキストLV();
                    return;
                }
                else
                {
                    s_line = -1;
                    set_テキストLV();
                    return;
                }
            }
            // Example: s_al = ["a","b","c",""] with s_line 1 moves to 2. With s_line 2, i + 1 = 3
            // equals Count - 1, so the selection is cleared.
            if (s_b_次位置付けCB)
            {
                // i + 1 being the trailing empty entry means the processed line was the last real
                // one, so the selection is cleared rather than landing on the empty row.
                if (i + 1 == s_al.Count - 1)
                {
                    s_line = -1;
                    set_テキストLV();
                    return;
                }
                s_line = i + 1;
                set_テキストLV();
                return;
            }
            // Keeps the same row selected so that line can be used again.
            if (s_b_同位置付けCB)
            {
                s_line = i;
                set_テキストLV();
                return;
            }
            // With no option set, nothing stays selected after the rebuild.
            s_line = -1;
            set_テキストLV();
        }
        /// <summary>
        /// Disposes the designer container, which holds toolTip1, when called with disposing true,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Creates and places the controls and wires every event handler used above. CheckBoxes on
        /// テキストLV supplies the per-row deletion boxes, and KeyPreview passes keys to the form's key
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(テキスト入力));
            this.有効CB = new System.Windows.Forms.CheckBox();
            this.処理済削除CB = new System.Windows.Forms.CheckBox();
            this.同位置付けCB = new System.Windows.Forms.CheckBox();
            this.次位置付けCB = new System.Windows.Forms.CheckBox();
            this.テキストLV = new System.Windows.Forms.ListView();
            this.削除 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.テキスト = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.IDLB = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.保存B = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.上書きCB = new System.Windows.Forms.CheckBox();
            this.フォントサイズUD = new System.Windows.Forms.NumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).BeginInit();
            this.SuspendLayout();
            // 
            // 有効CB
            // 
            this.有効CB.AutoSize = true;
            this.有効CB.Location = new System.Drawing.Point(173, 4);
            this.有効CB.Name = "有効CB";
            this.有効CB.Size = new System.Drawing.Size(48, 16);
            this.有効CB.TabIndex = 0;
            this.有効CB.Text = "有効";
            this.toolTip1.SetToolTip(this.有効CB, "チェックをはずしますと、当該画面の処理は行われません。\r\n一時的に、処理を保留します。");
            this.有効CB.UseVisualStyleBackColor = true;
            this.有効CB.CheckedChanged += new System.EventHandler(this.有効CB_CheckedChanged);
            // 
            // 処理済削除CB
            // 
            this.処理済削除CB.AutoSize = true;
            this.処理済削除CB.Location = new System.Drawing.Point(238, 4);
            this.処理済削除CB.Name = "処理済削除CB";
            this.処理済削除CB.Size = new System.Drawing.Size(84, 16);
            this.処理済削除CB.TabIndex = 1;
            this.処理済削除CB.Text = "処理済削除";
            this.toolTip1.SetToolTip(this.処理済削除CB, "チェックしますと、処理データは処理後削除されます。");
            this.処理済削除CB.UseVisualStyleBackColor = true;
            this.処理済削除CB.CheckedChanged += new System.EventHandler(this.処理済削除CB_CheckedChanged);
            // 
            // 同位置付けCB
            // 
            this.同位置付けCB.AutoSize = true;
            this.同位置付けCB.Location = new System.Drawing.Point(238, 42);
            this.同位置付けCB.Name = "同位置付けCB";
            this.同位置付けCB.Size = new System.Drawing.Size(82, 16);
            this.同位置付けCB.TabIndex = 2;
            this.同位置付けCB.Text = "同位置付け";
            this.toolTip1.SetToolTip(this.同位置付けCB, "チェックしますと、同一位置に留まります。");
            this.同位置付けCB.UseVisualStyleBackColor = true;
            this.同位置付けCB.CheckedChanged += new System.EventHandler(this.同位置付けCB_CheckedChanged);
            // 
            // 次位置付けCB
            // 
            this.次位置付けCB.AutoSize = true;
            this.次位置付けCB.Location = new System.Drawing.Point(238, 22);
            this.次位置付けCB.Name = "次位置付けCB";
            this.次位置付けCB.Size = new System.Drawing.Size(82, 16);
            this.次位置付けCB.TabIndex = 3;
            this.次位置付けCB.Text = "次位置付け";
            this.toolTip1.SetToolTip(this.次位置付けCB, "チェックしますと、処理データの次のデータに移動します。");
            this.次位置付けCB.UseVisualStyleBackColor = true;
            this.次位置付けCB.CheckedChanged += new System.EventHandler(this.次位置付けCB_CheckedChanged);
            // 
            // テキストLV
            // 
            this.テキストLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.テキストLV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.テキストLV.CheckBoxes = true;
            this.テキストLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.削除,
            this.テキスト});
            this.テキストLV.FullRowSelect = true;
            this.テキストLV.GridLines = true;
            this.テキストLV.Location = new System.Drawing.Point(3, 94);
            this.テキストLV.Name = "テキストLV";
            this.テキストLV.Size = new System.Drawing.Size(322, 204);
            this.テキストLV.TabIndex = 4;
            this.toolTip1.SetToolTip(this.テキストLV, "・削除チェックボックスの在る行上で、右クリックを行い、クリップボードよりEXCELデータを貼り付けます。\r\n・" +
                    "追加/変更するデータを選択します。\r\n・処理後、選択データの処置を設定します。\r\n・削除チェックボックスを左クリックし" +
                    "ますと、データが削除されます。");
            this.テキストLV.UseCompatibleStateImageBehavior = false;
            this.テキストLV.View = System.Windows.Forms.View.Details;
            this.テキストLV.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.テキストLV_ItemChecked);
            this.テキストLV.SelectedIndexChanged += new System.EventHandler(this.テキストLV_SelectedIndexChanged);
            this.テキストLV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.テキストLV_MouseClick);
            // 
            // 削除
            // 
            this.削除.Text = "削除";
            // 
            // テキスト
            // 
            this.テキスト.Text = "テキスト";
            this.テキスト.Width = 142;
            // 
            // IDLB
            // 
            this.IDLB.FormattingEnabled = true;
            this.IDLB.ItemHeight = 12;
            this.IDLB.Location = new System.Drawing.Point(20, 2);
            this.IDLB.Name = "IDLB";
            this.IDLB.ScrollAlwaysVisible = true;
            this.IDLB.Size = new System.Drawing.Size(147, 88);
            this.IDLB.TabIndex = 5;
            this.toolTip1.SetToolTip(this.IDLB, "設定IDを選択します。");
            this.IDLB.SelectedIndexChanged += new System.EventHandler(this.IDLB_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "ID：";
            this.toolTip1.SetToolTip(this.label1, "設定IDを選択します。");
            // 
            // 保存B
            // 
            this.保存B.Location = new System.Drawing.Point(173, 67);
            this.保存B.Name = "保存B";
            this.保存B.Size = new System.Drawing.Size(42, 23);
            this.保存B.TabIndex = 24;
            this.保存B.Text = "保存";
            this.toolTip1.SetToolTip(this.保存B, "現在の残データをクリップボードに格納します。\r\nEXCELに貼り付けることが出来ます。");
            this.保存B.UseVisualStyleBackColor = true;
            this.保存B.Click += new System.EventHandler(this.保存B_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(213, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "(クリップボードに保存)";
            // 
            // 上書きCB
            // 
            this.上書きCB.AutoSize = true;
            this.上書きCB.Location = new System.Drawing.Point(174, 24);
            this.上書きCB.Name = "上書きCB";
            this.上書きCB.Size = new System.Drawing.Size(57, 16);
            this.上書きCB.TabIndex = 26;
            this.上書きCB.Text = "上書き";
            this.toolTip1.SetToolTip(this.上書きCB, "チェックしますと、同一基点のデータを上書きします。");
            this.上書きCB.UseVisualStyleBackColor = true;
            this.上書きCB.CheckedChanged += new System.EventHandler(this.上書きCB_CheckedChanged);
            // 
            // フォントサイズUD
            // 
            this.フォントサイズUD.Location = new System.Drawing.Point(174, 46);
            this.フォントサイズUD.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.フォントサイズUD.Name = "フォントサイズUD";
            this.フォントサイズUD.Size = new System.Drawing.Size(36, 19);
            this.フォントサイズUD.TabIndex = 27;
            this.フォントサイズUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.フォントサイズUD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.フォントサイズUD.ValueChanged += new System.EventHandler(this.フォントサイズUD_ValueChanged);
            // 
            // テキスト入力
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(326, 299);
            this.Controls.Add(this.フォントサイズUD);
            this.Controls.Add(this.上書きCB);
            this.Controls.Add(this.保存B);
            this.Controls.Add(this.IDLB);
            this.Controls.Add(this.テキストLV);
            this.Controls.Add(this.次位置付けCB);
            this.Controls.Add(this.同位置付けCB);
            this.Controls.Add(this.処理済削除CB);
            this.Controls.Add(this.有効CB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "テキスト入力";
            this.Text = "テキスト入力";
            this.toolTip1.SetToolTip(this, "・EXCELの複数テキストデータをクリップボード経由で、任意の点に追加します。\r\n・シングルクリックで位置" +
                    "を確認し、ダブルクリックで確定します。\r\n・既存の基点上をクリックしますと、テキストデータが差し替えられ" +
                    "ます。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.テキスト入力_FormClosed);
            this.Load += new System.EventHandler(this.テキスト入力_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.テキスト入力_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.テキスト入力_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.テキスト入力_KeyUp);
            this.Resize += new System.EventHandler(this.テキスト入力_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CheckBox 有効CB;
        private CheckBox 処理済削除CB;
        private CheckBox 同位置付けCB;
        private CheckBox 次位置付けCB;
        private ListView テキストLV;
        /// <summary>
        /// Its width is the boundary テキストLV_MouseClick uses to tell the check box column from the
        /// text column, and set_テキストLV auto-sizes it on each rebuild.
        /// </summary>
        private ColumnHeader 削除;
        private ColumnHeader テキスト;
        private ListBox IDLB;
        private Label label1;
        private Button 保存B;
        private Label label2;
        private CheckBox 上書きCB;
        private NumericUpDown フォントサイズUD;
        private ToolTip toolTip1;
    }
}
