/*
 * Handles several commands of the form's business toolbar. Two menu actions close every open
 * editing dialog and every per-record window, reset a group of menu check marks and mode flags,
 * and then open or bring forward one tool window. Hover handlers let the drop-downs switch on
 * mouse-over. Undo and redo replay the change queues in g_L.al_リカバリー against the record lists
 * al_DISP and al_DATA, sharing the cursor g_L.i_POS that marks the last applied queue, and both
 * finish with Program.Set_町内会データ設定 and all_disp. Disp_助け合い draws one record's marker at its point
 * as a photo, icon, code or name.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;

namespace sydaVia
{
    public partial class sydaVia : System.Windows.Forms.Form
	{
        /// <summary>
        /// Closes the other tool dialogs and every window attached to a record, clears the check
        /// marks and flags of the other editing modes, then shows the 位置変更 window, reusing it if
        /// the field still holds one.
        /// </summary>
        public void 業務位置変更TSMI_Click(System.Object sender, System.EventArgs e)
        {
            // g_L is the shared singleton that holds the record lists, settings and undo history
            // used throughout this class.
            Program.L g_L = Program.L.GetInstance();

            // Each dialog field is closed only when it holds a form, so a dialog that was never
            // opened is skipped.
            if (s_form_データ入力 != null)
            {
                s_form_データ入力.Close();
            }
            if (s_form_背景データ入力 != null)
            {
                s_form_背景データ入力.Close();
            }
            if (s_form_背景変更 != null)
            {
                s_form_背景変更.Close();
            }
            if (s_form_変更 != null)
            {
                s_form_変更.Close();
            }
            if (s_form_テキスト入力 != null)
            {
                s_form_テキスト入力.Close();
            }
            if (s_form_テキスト入力_2 != null)
            {
                s_form_テキスト入力_2.Close();
            }
            if (s_form_背景塗潰し != null)
            {
                s_form_背景塗潰し.Close();
            }
            if (s_form_移動 != null)
            {
                s_form_移動.Close();
            }
            if (s_form_データ複写 != null)
            {
                s_form_データ複写.Close();
            }
            if (s_form_対象者登録 != null)
            {
                s_form_対象者登録.Close();
            }
            if (s_form_対象者変更 != null)
            {
                s_form_対象者変更.Close();
            }
            if (s_form_支援者変更 != null)
            {
                s_form_支援者変更.Close();
            }
            if (s_form_助け合いマップ登録 != null)
            {
                s_form_助け合いマップ登録.Close();
            }
            if (s_form_助け合いマップ変更 != null)
            {
                s_form_助け合いマップ変更.Close();
            }
            if (s_form_ID選択 != null)
            {
                s_form_ID選択.Close();
            }
            if (s_form_住居塗潰し != null)
            {
                s_form_住居塗潰し.Close();
            }
            if (s_form_線変更 != null)
            {
                s_form_線変更.Close();
            }
            if (s_form_テキスト変更 != null)
            {
                s_form_テキスト変更.Close();
            }
            if (s_form_位置変更 != null)
            {
                s_form_位置変更.Close();
            }

            // Records in al_DATA may own their own windows, and those are closed as well so no
            // window keeps editing data while the mode changes.
            foreach (Program.INP_DATA inp in g_L.al_DATA)
            {
                if (inp.form_画像表示 != null)
                {
                    inp.form_画像表示.Close();
                }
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

            // Both 基点表示 menu items and s_kiten_disp are cleared together so the menus and the flag
            // stay in step.
            基点表示ToolStripMenuItem.Checked = false;
            サブ基点表示ToolStripMenuItem.Checked = false;
            業務データ変更TSMI.Checked = false;
            s_kiten_disp = false;
            // s_メニュー明細 is dropped so no previously chosen menu entry stays active in the new mode.
            s_メニュー明細 = null;
            背景変更TSMI.Checked = false;
            業務背景変更TSMI.Checked = false;
            サブ背景変更ToolStripMenuItem.Checked = false;
            s_haikei_maint = false;
            // The two 一括削除 check items are cleared as a pair, and only when the main one is
            // checked.
            if (背景一括削除指定TSMI.Checked)
            {
                背景一括削除指定TSMI.Checked = false;
                サブ背景一括削除指定toolStripMenuItem.Checked = false;
            }

            // Only one 位置変更 window exists at a time: a new one is created while the field is null,
            // otherwise the existing one is focused.
            if (s_form_位置変更 == null)
            {
                s_form_位置変更 = new 位置変更();
                s_form_位置変更.Show();
            }
            else
            {
                s_form_位置変更.Focus();
            }

            // Redraw so the cleared modes and closed windows are reflected on screen.
            all_disp();
        }
        /// <summary>
        /// Opens the 住居塗潰し window after the same closing and resetting steps, but sets 業務データ変更TSMI
        /// to checked instead of clearing it and does not redraw.
        /// </summary>
        private void 業務住宅塗潰しTSMI_Click(System.Object sender, System.EventArgs e)
        {
            Program.L g_L = Program.L.GetInstance();

            // Without any entry in al_町内会 there is nothing to work on, so an error naming g_L.st_会
            // is shown and no window is closed or opened.
            if (g_L.al_町内会.Count == 0)
            {
                MessageBox.Show(g_L.st_会 + "が設定されていません。", "エラー");
                return;
            }
            if (s_form_データ入力 != null)
            {
                s_form_データ入力.Close();
            }
            if (s_form_背景データ入力 != null)
            {
                s_form_背景データ入力.Close();
            }
            if (s_form_背景変更 != null)
            {
                s_form_背景変更.Close();
            }
            if (s_form_変更 != null)
            {
                s_form_変更.Close();
            }
            if (s_form_テキスト入力 != null)
            {
                s_form_テキスト入力.Close();
            }
            if (s_form_テキスト入力_2 != null)
            {
                s_form_テキスト入力_2.Close();
            }
            if (s_form_背景塗潰し != null)
            {
                s_form_背景塗潰し.Close();
            }
            if (s_form_移動 != null)
            {
                s_form_移動.Close();
            }
            if (s_form_データ複写 != null)
            {
                s_form_データ複写.Close();
            }
            if (s_form_対象者登録 != null)
            {
                s_form_対象者登録.Close();
            }
            if (s_form_支援者登録 != null)
            {
                s_form_支援者登録.Close();
            }
            if (s_form_対象者変更 != null)
            {
                s_form_対象者変更.Close();
            }
            if (s_form_支援者変更 != null)
            {
                s_form_支援者変更.Close();
            }
            if (s_form_助け合いマップ登録 != null)
            {
                s_form_助け合いマップ登録.Close();
            }
            if (s_form_助け合いマップ変更 != null)
            {
                s_form_助け合いマップ変更.Close();
            }
            if (s_form_ID選択 != null)
            {
                s_form_ID選択.Close();
            }
            if (s_form_線変更 != null)
            {
                s_form_線変更.Close();
            }
            if (s_form_テキスト変更 != null)
            {
                s_form_テキスト変更.Close();
            }
            if (s_form_位置変更 != null)
            {
                s_form_位置変更.Close();
            }
            foreach (Program.INP_DATA inp in g_L.al_DATA)
            {
                if (inp.form_画像表示 != null)
                {
                    inp.form_画像表示.Close();
                }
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

            基点表示ToolStripMenuItem.Checked = false;
            サブ基点表示ToolStripMenuItem.Checked = false;
            // Unlike 業務位置変更TSMI_Click, this command leaves the 業務データ変更 item checked.
            業務データ変更TSMI.Checked = true;
            s_kiten_disp = false;
            s_メニュー明細 = null;
            背景変更TSMI.Checked = false;
            業務背景変更TSMI.Checked = false;
            サブ背景変更ToolStripMenuItem.Checked = false;
            s_haikei_maint = false;
            if (背景一括削除指定TSMI.Checked)
            {
                背景一括削除指定TSMI.Checked = false;
                サブ背景一括削除指定toolStripMenuItem.Checked = false;
            }

            // Opens one 住居塗潰し window, or focuses the one already held in the field.
            if (s_form_住居塗潰し == null)
            {
                s_form_住居塗潰し = new 住居塗潰し();
                s_form_住居塗潰し.Show();
            }
            else
            {
                s_form_住居塗潰し.Focus();
            }
        }
        /// <summary>
        /// Hovering a toolbar button closes every other drop-down and opens this one, so moving
        /// across the toolbar switches menus without a click.
        /// </summary>
        private void 業務表示TSDDB_MouseEnter(System.Object sender, System.EventArgs e)
        {
            保存TSDDB.HideDropDown();
            印刷TSDDB.HideDropDown();
            設定TSDDB.HideDropDown();
            表示TSDDB.HideDropDown();
            入力TSDDB.HideDropDown();
            拡張TSDDB.HideDropDown();
            ヘルプTSSB.HideDropDown();
            業務TSDDB.HideDropDown();
            業務印刷TSDDB.HideDropDown();
            業務入力TSDDB.HideDropDown();
            業務変更TSDDB.HideDropDown();
            業務表示TSDDB.ShowDropDown();
            業務管理TSDDB.HideDropDown();
            業務ヘルプTSDDB.HideDropDown();
        }
        /// <summary>
        /// Same hover rule as above, opening the 業務管理 drop-down.
        /// </summary>
        private void 業務管理TSDDB_MouseEnter(System.Object sender, System.EventArgs e)
        {
            保存TSDDB.HideDropDown();
            印刷TSDDB.HideDropDown();
            設定TSDDB.HideDropDown();
            表示TSDDB.HideDropDown();
            入力TSDDB.HideDropDown();
            拡張TSDDB.HideDropDown();
            ヘルプTSSB.HideDropDown();
            業務TSDDB.HideDropDown();
            業務印刷TSDDB.HideDropDown();
            業務入力TSDDB.HideDropDown();
            業務変更TSDDB.HideDropDown();
            業務表示TSDDB.HideDropDown();
            業務管理TSDDB.ShowDropDown();
            業務ヘルプTSDDB.HideDropDown();
        }
        /// <summary>
        /// Opens one 助け合い登録 window, or focuses the existing one.
        /// </summary>
        private void 業務ふれ合い登録TSMI_Click(System.Object sender, System.EventArgs e)
        {
            if (s_form_助け合い登録 == null)
            {
                s_form_助け合い登録 = new 助け合い登録();
                s_form_助け合い登録.Show();
            }
            else
            {
                s_form_助け合い登録.Focus();
            }
        }
        /// <summary>
        /// The label has no drop-down of its own, so hovering it closes the listed menus and opens
        /// none.
        /// </summary>
        private void 業務検索TSL_MouseEnter(System.Object sender, System.EventArgs e)
        {
            保存TSDDB.HideDropDown();
            印刷TSDDB.HideDropDown();
            設定TSDDB.HideDropDown();
            表示TSDDB.HideDropDown();
            入力TSDDB.HideDropDown();
            拡張TSDDB.HideDropDown();
            ヘルプTSSB.HideDropDown();
            業務印刷TSDDB.HideDropDown();
            業務入力TSDDB.HideDropDown();
            業務変更TSDDB.HideDropDown();
            業務表示TSDDB.HideDropDown();
            業務管理TSDDB.HideDropDown();
            業務ヘルプTSDDB.HideDropDown();
        }
        /// <summary>
        /// Same as the 業務検索 label: hovering the undo label closes the listed drop-downs.
        /// </summary>
        private void 業務UNDOL_MouseEnter(Object sender, System.EventArgs e)
        {
            保存TSDDB.HideDropDown();
            印刷TSDDB.HideDropDown();
            設定TSDDB.HideDropDown();
            表示TSDDB.HideDropDown();
            入力TSDDB.HideDropDown();
            拡張TSDDB.HideDropDown();
            ヘルプTSSB.HideDropDown();
            業務印刷TSDDB.HideDropDown();
            業務入力TSDDB.HideDropDown();
            業務変更TSDDB.HideDropDown();
            業務表示TSDDB.HideDropDown();
            業務管理TSDDB.HideDropDown();
            業務ヘルプTSDDB.HideDropDown();
        }
        /// <summary>
        /// Undoes one recorded step group.
        /// </summary>
        private void 業務UNDOL_Click(System.Object sender, System.EventArgs e)
        {
            前に戻る();
        }
        /// <summary>
        /// Reverses the queue at g_L.i_POS and moves the cursor back by one. Each リカバリー entry holds
        /// an old and a new snapshot. Both set means a change, only old means a deletion, and only
        /// new means an addition, so undo restores old, re-adds old, or removes new.
        /// </summary>
        private void 前に戻る()
        {
            //コマンドで前に戻る
            int i, n, j;
            long len;
            string st;

            Program.DISP_DATA DISP, disp;
            Program.INP_DATA inp, input;
            Program.X03_STORE X03;
            Program.X05_STORE X05;

            Program.リカバリー lk;

            Program.L g_L = Program.L.GetInstance();

            // i_POS below zero means no queue is applied yet, so there is nothing to undo.
            if (g_L.i_POS < 0)
            {
                return;
            }

            // The queue at i_POS is the most recently applied group of changes.
            Program.QUEUE q = (Program.QUEUE)g_L.al_リカバリー[g_L.i_POS];
            // Entries are walked from last to first so the steps are undone in the reverse of the
            // order they were applied.
            for (n = q.al.Count - 1; n >= 0; n--)
            {
                lk = (Program.リカバリー)q.al[n];

                // 区分 1 selects background records in al_DISP; any other value selects input
                // records in al_DATA.
                if (lk.区分 == 1)
                { //背景
                    // A change is undone by writing a fresh copy of the old snapshot over the
                    // record with the same データ番号.
                    if (lk.背景_旧 != null && lk.背景_新 != null)
                    {
                        //変更
                        i = Program.Get_背景データ位置_by_データ番号(lk.背景_新.データ番号);
                        DISP = (Program.DISP_DATA)g_L.al_DISP[i];
                        // Working on a new copy leaves the stored snapshot untouched, so redo can
                        // still use it later.
                        disp = new Program.DISP_DATA();
                        disp.copy(lk.背景_旧);
                        // data_len is recomputed because the restored content can differ in length
                        // from the current record.
                        disp.data_len = disp.データ長();

                        // Change_DISP_DATA reports failure through g_L.st_ERR rather than a return
                        // value.
                        Program.Change_DISP_DATA(disp);

                        // An error stops the pass and returns before i_POS is moved.
                        if (g_L.st_ERR != "")
                        {
                            MessageBox.Show("リカバリー変更処理エラー発生:" + g_L.st_ERR, "エラー");
                            return;
                        }
                    }
                    else if (lk.背景_旧 != null && lk.背景_新 == null)
                    {
                        // 追加
                        disp = new Program.DISP_DATA();
                        // The deleted record is brought back from a copy of its old snapshot.
                        disp.copy(lk.背景_旧);
                        // manage_pos is reset to -1, the value the delete branches give a record
                        // they remove, so the snapshot's old block position is not passed to the
                        // write.
                        disp.manage_pos = -1;
                        disp.data_len = disp.データ長();

                        // DISP_DATA_WRITE returns an error text, and an empty string means
                        // success.
                        st = Program.DISP_DATA_WRITE(disp);

                        if (st != "")
                        {
                            MessageBox.Show("リカバリー追加処理エラー発生:" + st, "エラー");
                            return;
                        }
                    }
                    else if (lk.背景_旧 == null && lk.背景_新 != null)
                    {
                        // 削除
                        i = Program.Get_背景データ位置_by_データ番号(lk.背景_新.データ番号);
                        // Undoing an addition removes the record found by the new snapshot's
                        // データ番号.
                        DISP = (Program.DISP_DATA)g_L.al_DISP[i];

                        // The record's byte length is kept before the record is detached, since it
                        // drives the shifts below.
                        len = DISP.data_len;

                        // X03 is the management entry of the block that stores this record.
                        X03 = Program.Get_背景データ管理情報位置(DISP.manage_pos);

                        // Setting manage_pos to -1 detaches the record, so the shift loop below
                        // cannot match it.
                        DISP.manage_pos = -1;

                        // Records after i in the same block (manage_pos equal to X03.POS) move up
                        // by len bytes. For example, removing a 40-byte record turns a later pos
                        // of 120 in that block into 80, while records in other blocks keep their
                        // pos.
                        for (j = i + 1; j < g_L.al_DISP.Count; j++)
                        {
                            DISP = (Program.DISP_DATA)g_L.al_DISP[j];
                            if (DISP.manage_pos == X03.POS)
                            {
                                DISP.pos -= (int)len;
                            }
                        }

                        // The block's total length shrinks by the same len, for example from 500
                        // to 460.
                        X03.DATA_LEN -= len;

                        // The updated block information is written back, and any error text stops
                        // the pass.
                        st = Program.DISP_DATA_UPDATE(X03);

                        if (st != "")
                        {
                            MessageBox.Show("リカバリー削除処理がエラーです。" + st, "エラー");
                            return;
                        }

                        // The record leaves the in-memory list only after the block update
                        // succeeds.
                        g_L.al_DISP.RemoveAt(i);
                    }
                }
                else
                {
                    // For input records, a change is undone by restoring the old snapshot to the
                    // record with the new snapshot's データ番号.
                    if (lk.入力_旧 != null && lk.入力_新 != null)
                    {
                        i = Program.Get_入力データ位置_by_データ番号(lk.入力_新.データ番号);
                        inp = (Program.INP_DATA)g_L.al_DATA[i];

                        // The image window is reached through the change form's s_inp and closed
                        // first, then the record's own windows, so none keeps showing data that is
                        // about to be replaced.
                        if (inp.form_データ変更 != null && inp.form_データ変更.s_inp.form_画像表示 != null)
                        {
                            inp.form_データ変更.s_inp.form_画像表示.Close();
                        }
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

                        // A copy of the old snapshot is used, with data_len recomputed for its
                        // content.
                        input = new Program.INP_DATA();
                        input.copy(lk.入力_旧);
                        input.data_len = input.データ長();

                        // Change_INP_DATA, like the background case, signals failure through
                        // g_L.st_ERR.
                        Program.Change_INP_DATA(input);

                        if (g_L.st_ERR != "")
                        {
                            MessageBox.Show("リカバリー変更処理エラー発生:" + g_L.st_ERR, "エラー");
                            return;
                        }
                    }
                    else if (lk.入力_旧 != null && lk.入力_新 == null)
                    {
                        // 追加
                        input = new Program.INP_DATA();
                        // Re-adding a deleted input record writes a copy of its old snapshot with
                        // manage_pos reset to -1, the same way as the background branch.
                        input.copy(lk.入力_旧);
                        input.manage_pos = -1;
                        input.data_len = input.データ長();

                        // INP_DATA_WRITE returns an error text, and an empty string means success.
                        st = Program.INP_DATA_WRITE(input);

                        if (st != "")
                        {
                            MessageBox.Show("リカバリー追加処理エラー発生:" + st, "エラー");
                            return;
                        }
                    }
                    else if (lk.入力_旧 == null && lk.入力_新 != null)
                    {
                        // 削除
                        i = Program.Get_入力データ位置_by_データ番号(lk.入力_新.データ番号);
                        // Undoing an input addition removes the record found by the new snapshot's
                        // データ番号, keeping its length and block entry X05.
                        inp = (Program.INP_DATA)g_L.al_DATA[i];

                        len = inp.data_len;

                        X05 = Program.Get_入力データ管理情報位置(inp.manage_pos);

                        // Detaches the record so the shift loop below does not match it.
                        inp.manage_pos = -1;

                        // The record's windows are closed before the list is changed.
                        if (inp.form_データ変更 != null && inp.form_データ変更.s_inp.form_画像表示 != null)
                        {
                            inp.form_データ変更.s_inp.form_画像表示.Close();
                        }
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

                        // Every later record's index in al_DATA drops by one once RemoveAt(i)
                        // runs, so the s_pos of its open windows is decremented; a form at index 7
                        // becomes 6 when index 5 is removed. Byte positions shift only inside the
                        // same block X05.POS.
                        for (j = i + 1; j < g_L.al_DATA.Count; j++)
                        {
                            inp = (Program.INP_DATA)g_L.al_DATA[j];

                            if (inp.form_データ変更 != null)
                            {
                                inp.form_データ変更.s_pos -= 1;
                            }
                            if (inp.form_画像表示 != null)
                            {
                                inp.form_画像表示.s_pos -= 1;
                            }
                            if (inp.manage_pos == X05.POS)
                            {
                                inp.pos -= (int)len;
                            }
                        }

                        // The block's stored length shrinks by the removed record's length.
                        X05.DATA_LEN -= len;

                        // DATA_UPDATE writes the block information back and returns error text on
                        // failure.
                        st = Program.DATA_UPDATE(X05);

                        if (st != "")
                        {
                            MessageBox.Show("リカバリー削除処理がエラーです。" + st, "エラー");
                            return;
                        }

                        // The record is dropped from al_DATA only after the update succeeds, which
                        // matches the s_pos shift done above.
                        g_L.al_DATA.RemoveAt(i);
                    }
                }
            }

            // After the whole queue is undone, the cursor moves to the previous queue, and -1
            // means nothing is left to undo.
            g_L.i_POS--;

            // Data derived from the records is rebuilt after the changes.
            Program.Set_町内会データ設定();

            // Redraw so the restored records appear.
            all_disp();
        }
        /// <summary>
        /// Same hover rule as the undo label.
        /// </summary>
        private void 業務REDOL_MouseEnter(Object sender, System.EventArgs e)
        {
            保存TSDDB.HideDropDown();
            印刷TSDDB.HideDropDown();
            設定TSDDB.HideDropDown();
            表示TSDDB.HideDropDown();
            入力TSDDB.HideDropDown();
            拡張TSDDB.HideDropDown();
            ヘルプTSSB.HideDropDown();
            業務印刷TSDDB.HideDropDown();
            業務入力TSDDB.HideDropDown();
            業務変更TSDDB.HideDropDown();
            業務表示TSDDB.HideDropDown();
            業務管理TSDDB.HideDropDown();
            業務ヘルプTSDDB.HideDropDown();
        }
        /// <summary>
        /// Reapplies the next recorded step group.
        /// </summary>
        private void 業務REDOL_Click(System.Object sender, System.EventArgs e)
        {
            次に進む();
        }
        /// <summary>
        /// Reapplies the queue just after g_L.i_POS and moves the cursor forward. The three cases
        /// mirror undo: both snapshots means write the new one, only old means delete again, and
        /// only new means add again.
        /// </summary>
        private void 次に進む()
        {
            //コマンドで次に進む。
            int n, i, j;
            string st;
            long len;

            Program.DISP_DATA DISP, disp;
            Program.INP_DATA inp, input;
            Program.X03_STORE X03;
            Program.X05_STORE X05;

            Program.リカバリー lk;

            Program.L g_L = Program.L.GetInstance();

            // An empty history has nothing to redo.
            if (g_L.al_リカバリー.Count == 0)
            {
                return;
            }
            // The next queue must exist. With 3 queues and i_POS 2, 3 > 2 and the call returns;
            // with i_POS -1, queue 0 is applied.
            if (g_L.i_POS + 1 > g_L.al_リカバリー.Count - 1)
            {
                return;
            }

            // The queue after the cursor is the next one that was undone.
            Program.QUEUE q = (Program.QUEUE)g_L.al_リカバリー[g_L.i_POS + 1];
            // Entries are replayed in their recorded order, the reverse of the undo walk.
            foreach (Program.リカバリー lk_loopVariable in q.al)
            {
                lk = lk_loopVariable;
                if (lk.区分 == 1)
                { //背景
                    // A background change is reapplied by writing a copy of the new snapshot over
                    // the record found by the old snapshot's データ番号.
                    if (lk.背景_旧 != null && lk.背景_新 != null)
                    {
                        //変更
                        i = Program.Get_背景データ位置_by_データ番号(lk.背景_旧.データ番号);
                        DISP = (Program.DISP_DATA)g_L.al_DISP[i];
                        disp = new Program.DISP_DATA();
                        disp.copy(lk.背景_新);
                        disp.data_len = disp.データ長();

                        // Failure is read from g_L.st_ERR, and an error returns before i_POS
                        // moves.
                        Program.Change_DISP_DATA(disp);

                        if (g_L.st_ERR != "")
                        {
                            MessageBox.Show("リカバリー変更処理エラー発生:" + g_L.st_ERR, "エラー");
                            return;
                        }
                    }
                    else if (lk.背景_旧 != null && lk.背景_新 == null)
                    {
                        //削除
                        i = Program.Get_背景データ位置_by_データ番号(lk.背景_旧.データ番号);
                        // Redoing a deletion removes the record found by the old snapshot's データ番号,
                        // with the same block shift and length update as undo's removal.
                        DISP = (Program.DISP_DATA)g_L.al_DISP[i];

                        len = DISP.data_len;

                        X03 = Program.Get_背景データ管理情報位置(DISP.manage_pos);

                        DISP.manage_pos = -1;

                        // Later records in the same block move up by len bytes.
                        for (j = i + 1; j < g_L.al_DISP.Count; j++)
                        {
                            DISP = (Program.DISP_DATA)g_L.al_DISP[j];
                            if (DISP.manage_pos == X03.POS)
                            {
                                DISP.pos -= (int)len;
                            }
                        }

                        X03.DATA_LEN -= len;

                        // Block information is written back before the list entry is removed.
                        st = Program.DISP_DATA_UPDATE(X03);

                        if (st != "")
                        {
                            MessageBox.Show("リカバリー削除処理がエラーです。" + st, "エラー");
                            return;
                        }

                        // Removed from al_DISP only after DISP_DATA_UPDATE succeeds.
                        g_L.al_DISP.RemoveAt(i);
                    }
                    else if (lk.背景_旧 == null && lk.背景_新 != null)
                    {
                        // 追加
                        disp = new Program.DISP_DATA();
                        // Redoing an addition writes a copy of the new snapshot with manage_pos
                        // reset to -1.
                        disp.copy(lk.背景_新);
                        disp.manage_pos = -1;
                        disp.data_len = disp.データ長();

                        st = Program.DISP_DATA_WRITE(disp);

                        if (st != "")
                        {
                            MessageBox.Show("リカバリー追加処理エラー発生:" + st, "エラー");
                            return;
                        }
                    }
                }
                else
                {
                    // An input change is reapplied by closing the record's windows, then writing a
                    // copy of the new snapshot over the record found by the old snapshot's データ番号.
                    if (lk.入力_旧 != null && lk.入力_新 != null)
                    {
                        i = Program.Get_入力データ位置_by_データ番号(lk.入力_旧.データ番号);
                        inp = (Program.INP_DATA)g_L.al_DATA[i];

                        if (inp.form_データ変更 != null && inp.form_データ変更.s_inp.form_画像表示 != null)
                        {
                            inp.form_データ変更.s_inp.form_画像表示.Close();
                        }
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

                        input = new Program.INP_DATA();
                        input.copy(lk.入力_新);
                        input.data_len = input.データ長();

                        Program.Change_INP_DATA(input);

                        if (g_L.st_ERR != "")
                        {
                            MessageBox.Show("リカバリー変更処理エラー発生:" + g_L.st_ERR, "エラー");
                            return;
                        }
                    }
                    else if (lk.入力_旧 != null && lk.入力_新 == null)
                    {
                        //削除
                        i = Program.Get_入力データ位置_by_データ番号(lk.入力_旧.データ番号);
                        // Redoing an input deletion takes the same path as undo's removal: detach,
                        // close windows, shift later positions and s_pos, update the block, then
                        // remove the record.
                        inp = (Program.INP_DATA)g_L.al_DATA[i];

                        len = inp.data_len;

                        X05 = Program.Get_入力データ管理情報位置(inp.manage_pos);

                        inp.manage_pos = -1;

                        if (inp.form_データ変更 != null && inp.form_データ変更.s_inp.form_画像表示 != null)
                        {
                            inp.form_データ変更.s_inp.form_画像表示.Close();
                        }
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

                        // Later records' window indexes drop by one, and byte positions shift only
                        // within block X05.POS.
                        for (j = i + 1; j < g_L.al_DATA.Count; j++)
                        {
                            inp = (Program.INP_DATA)g_L.al_DATA[j];

                            if (inp.form_データ変更 != null)
                            {
                                inp.form_データ変更.s_pos -= 1;
                            }
                            if (inp.form_画像表示 != null)
                            {
                                inp.form_画像表示.s_pos -= 1;
                            }
                            if (inp.manage_pos == X05.POS)
                            {
                                inp.pos -= (int)len;
                            }
                        }

                        X05.DATA_LEN -= len;

                        st = Program.DATA_UPDATE(X05);

                        if (st != "")
                        {
                            MessageBox.Show("リカバリー削除処理がエラーです。" + st, "エラー");
                            return;
                        }

                        g_L.al_DATA.RemoveAt(i);
                    }
                    // Only one branch can match, since this case needs 入力_旧 to be null and the
                    // ones above need it set. The addition writes a copy of the new snapshot.
                    if (lk.入力_旧 == null && lk.入力_新 != null)
                    {
                        // 追加
                        input = new Program.INP_DATA();
                        input.copy(lk.入力_新);
                        input.manage_pos = -1;
                        input.data_len = input.データ長();

                        st = Program.INP_DATA_WRITE(input);

                        if (st != "")
                        {
                            MessageBox.Show("リカバリー追加処理エラー発生:" + st, "エラー");
                            return;
                        }
                    }
                }
            }

            // The cursor now points at the queue just reapplied.
            g_L.i_POS++;

            // Derived data is rebuilt and the screen redrawn, as after undo.
            Program.Set_町内会データ設定();

            all_disp();

        }
        /// <summary>
        /// Hovering the help button closes the other drop-downs and opens its own.
        /// </summary>
        private void 業務ヘルプTSDDB_MouseEnter(object sender, System.EventArgs e)
        {
            保存TSDDB.HideDropDown();
            印刷TSDDB.HideDropDown();
            設定TSDDB.HideDropDown();
            表示TSDDB.HideDropDown();
            入力TSDDB.HideDropDown();
            拡張TSDDB.HideDropDown();
            ヘルプTSSB.HideDropDown();
            業務印刷TSDDB.HideDropDown();
            業務入力TSDDB.HideDropDown();
            業務変更TSDDB.HideDropDown();
            業務表示TSDDB.HideDropDown();
            業務管理TSDDB.HideDropDown();
            業務ヘルプTSDDB.ShowDropDown();
        }
        /// <summary>
        /// Hovering the end label closes the listed drop-downs and opens none.
        /// </summary>
        private void 業務終了TSL_MouseEnter(object sender, System.EventArgs e)
        {
            保存TSDDB.HideDropDown();
            印刷TSDDB.HideDropDown();
            設定TSDDB.HideDropDown();
            表示TSDDB.HideDropDown();
            入力TSDDB.HideDropDown();
            拡張TSDDB.HideDropDown();
            ヘルプTSSB.HideDropDown();
            業務印刷TSDDB.HideDropDown();
            業務入力TSDDB.HideDropDown();
            業務変更TSDDB.HideDropDown();
            業務表示TSDDB.HideDropDown();
            業務管理TSDDB.HideDropDown();
            業務ヘルプTSDDB.HideDropDown();
        }
        /// <summary>
        /// Draws the marker of one target-person, supporter or coordinator record, or of a 助け合いマップ
        /// entry (C2), at its base point. Other data classes are skipped. The display mode g_L.i_助け合い表示方法 selects the style: 3 is a photo, 2
        /// is an icon, 1 is a code, and the name is the fallback. Whichever branch draws also
        /// stores the drawn area in inp.kiten_rect.
        /// </summary>
        private void Disp_助け合い(Graphics myG, Program.INP_DATA inp)
        {
            //助け合いを表示する。
            int w, h, n;
            float x, y, s;
            string extension;

            // The 8-point font gives the marker size when the data class uses its size flag or has
            // no fonts; the 20-point font draws the "？" placeholder.
            Font font = new Font("MS UI Gothic", 8, FontStyle.Regular);
            Font font_疑問 = new Font("MS UI Gothic", 20, FontStyle.Regular);
            Program.TEXT kiten;
            // This red brush is used only for the "？" placeholder.
            SolidBrush drawBrush = new SolidBrush(Color.Red);

            // q serves only as scratch output for Program.Calc_Size.
            Program.QUEUE q = new Program.QUEUE();
            Program.INP_MANAGE manage;

            Bitmap bitmap;

            Program.L g_L = Program.L.GetInstance();

            if (inp.data_class != g_L.st_対象者ID && inp.data_class != g_L.st_支援者ID && inp.data_class != g_L.st_まとめ役ID && inp.w_attr != "C2")
            {
                return;
            }

            // manage holds the display settings of this record's data class (font, brush, size
            // flag), found by its index in g_L.al_ID.
            manage = (Program.INP_MANAGE)g_L.al_ID[Program.SET_INP_MANAGE_POS(inp.data_class)];

            // The base point is the centre of an image or icon marker.
            x = inp.kiten.X;
            y = inp.kiten.Y;

            // The linked file and the emoji are in slots 13 and 14 of a person, 10 and 11 of a C2 entry.
            n = inp.w_attr == "C2" ? 10 : 13;
            // kiten is slot n here; the code branch later uses slot n + 1 and the name branch slot
            // 0.
            kiten = (Program.TEXT)inp.al_name[n];
            // Photo mode needs both al_name[n] and a file name. Otherwise the chain falls through
            // to the code or name branches.
            if (g_L.i_助け合い表示方法 == 3 && kiten.VALUE != "" && inp.file_name != "")
            { //住居の管理番号が設定されていて、ファイルが設定されている場合。
                // The "Ｍ" measurement in the data class font gives the reference height used for
                // marker size.
                Program.Calc_Size(myG, "Ｍ", manage.Font, ref q.TEXT, ref q.REAL, ref q.INT[0]);
                // Path.GetExtension keeps the leading dot, so it is trimmed before the extension
                // test.
                extension = Path.GetExtension(inp.file_name);
                if (!Program.IS_画像拡張子(extension.TrimStart('.')))
                {
                    // A file whose extension is not an image type is shown with the bitmap
                    // returned by Program.SET_Extension_to_Image instead of its content.
                    bitmap = Program.SET_Extension_to_Image(inp.file_name);

                    // The longer side gets the reference size and the other side follows the
                    // aspect ratio with integer division. For a 300 x 200 bitmap and a width of
                    // 24, the height is 24 * 200 / 300 = 16.
                    if (bitmap.Height > bitmap.Width)
                    {
                        if (manage.SIZE.INT[0] == 1 || manage.al_FONT.Count == 0)
                        {
                            h = (int)font.Size;
                        }
                        else
                        {
                            // The cast happens before the multiply, so a measured height of 12.4
                            // gives 12 * 2 = 24, not 24.8.
                            h = (int)q.REAL.Height * 2;
                        }
                        w = h * bitmap.Width / bitmap.Height;
                    }
                    else
                    {
                        if (manage.SIZE.INT[0] == 1 || manage.al_FONT.Count == 0)
                        {
                            w = (int)font.Size;
                        }
                        else
                        {
                            w = (int)q.REAL.Height * 2;
                        }
                        h = w * bitmap.Height / bitmap.Width;
                    }

                    // Subtracting half of each side centres the image on the base point. w / 2 is
                    // integer division, so a width of 25 starts 12 pixels left.
                    myG.DrawImage(bitmap, x - w / 2, y - h / 2, w, h);
                    // The drawn rectangle is stored so later code can use the marker's area.
                    inp.kiten_rect = new Rectangle((int)(x - w / 2), (int)(y - h / 2), w, h);
                }
                else
                {
                    // Image.FromFile keeps the file locked while the image lives, so the content
                    // is copied into a new Bitmap and the loaded image is disposed at once.
                    using (Image image = Image.FromFile(inp.file_name))
                    {
                        bitmap = new Bitmap(image);
                    }

                    if (bitmap.Height > bitmap.Width)
                    {
                        if (manage.SIZE.INT[0] == 1 || manage.al_FONT.Count == 0)
                        {
                            h = (int)font.Size;
                        }
                        else
                        {
                            h = (int)q.REAL.Height * 2;
                        }
                        w = h * bitmap.Width / bitmap.Height;
                    }
                    else
                    {
                        if (manage.SIZE.INT[0] == 1 || manage.al_FONT.Count == 0)
                        {
                            w = (int)font.Size;
                        }
                        else
                        {
                            w = (int)q.REAL.Height * 2;
                        }
                        h = w * bitmap.Height / bitmap.Width;
                    }

                    myG.DrawImage(bitmap, x - w / 2, y - h / 2, w, h);
                    inp.kiten_rect = new Rectangle((int)(x - w / 2), (int)(y - h / 2), w, h);
                    // The copied bitmap is released after drawing.
                    bitmap.Dispose();
                }
            }
            else if (g_L.i_助け合い表示方法 == 2 && (inp.flag & 4) == 4 && inp.icon.image != null)
            { //画像を表示する。
                // w is a sentinel: 0 means no matching icon was found, -1 means the icon is hidden
                // at the current scale, and any other value is a drawn size.
                w = 0;
                if (inp.icon.image != null)
                {
                    // The loop stops at the first entry whose no is larger than the record's, so
                    // it finds a match only if al_ICON is in ascending order of no.
                    foreach (Program.ICON icon in g_L.al_ICON)
                    {
                        if (icon.no >= inp.icon.no)
                        {
                            if (icon.no > inp.icon.no)
                            {
                                break;
                            }
                            else
                            {   // icon.no == inp.no
                                // A min_scale or max_scale of 0 means no limit. Outside the range
                                // nothing is drawn, not even the "？".
                                if (icon.min_scale != 0 && g_L.i_scale < icon.min_scale)
                                { //スケールチェック
                                    w = -1;
                                    break;
                                }
                                if (icon.max_scale != 0 && g_L.i_scale > icon.max_scale)
                                { //スケールチェック
                                    w = -1;
                                    break;
                                }

                                // The default width follows the same rule as the photo branch.
                                Program.Calc_Size(myG, "Ｍ", manage.Font, ref q.TEXT, ref q.REAL, ref q.INT[0]);

                                if (manage.SIZE.INT[0] == 1 || manage.al_FONT.Count == 0)
                                {
                                    w = (int)font.Size;
                                }
                                else
                                {
                                    w = (int)q.REAL.Height * 2;
                                }

                                // A size set on the icon entry overrides the default, and a size
                                // set on the record's own icon overrides both.
                                if (icon.disp_size != 0)
                                {
                                    w = icon.disp_size;
                                }
                                if (inp.icon.disp_size != 0)
                                {
                                    w = inp.icon.disp_size;
                                }
                                // The record's own scale limits are checked after those of the
                                // shared icon entry.
                                if (inp.icon.min_scale != 0 && g_L.i_scale < inp.icon.min_scale)
                                {
                                    w = -1;
                                    break;
                                }
                                if (inp.icon.max_scale != 0 && g_L.i_scale > inp.icon.max_scale)
                                {
                                    w = -1;
                                    break;
                                }

                                // The computed size goes to the longer side. For a 32 x 64 icon
                                // and w of 24, h becomes 24 and w becomes 24 * 32 / 64 = 12.
                                if (inp.icon.image.Height > inp.icon.image.Width)
                                {
                                    h = w;
                                    w = h * inp.icon.image.Width / inp.icon.image.Height;
                                }
                                else
                                {
                                    h = w * inp.icon.image.Height / inp.icon.image.Width;
                                }
                                myG.DrawImage(inp.icon.image, x - w / 2, y - h / 2, w, h);
                                inp.kiten_rect = new Rectangle((int)(x - w / 2), (int)(y - h / 2), w, h);
                                break;
                            }
                        }
                    }
                }
                // Only when no entry matched is a red "？" drawn, centred using the font height.
                // This branch does not update inp.kiten_rect.
                if (w == 0)
                { //アイコンが１つもない場合又は未知のアイコンです。
                    s = font_疑問.GetHeight(myG);

                    myG.DrawString("？", font_疑問, drawBrush, x - s / 2, y - s / 2);
                }
            }
            else if ((kiten = (Program.TEXT)inp.al_name[n + 1]).VALUE != "" &&
                g_L.i_助け合い表示方法 == 1)
            {
                //コード表示
                font = new Font(g_L.st_userfont, manage.Font.Size * 2, manage.Font.Style);
                // The code is drawn in the user font at twice the data class font size, and its
                // box comes from Calc_Size called with "Ｍ".
                Program.Calc_Size(myG, "Ｍ", font, ref q.TEXT, ref q.REAL, ref q.INT[0]);
                // Moving up by half the height and left by half the width centres the box on the
                // base point.
                y -= q.REAL.Height / 2;

                x -= q.REAL.Width / 2 + q.INT[0];//+/-符号が入り空白が生じるため空白分を引く。

                // The text is drawn one pixel up and left of the stored rectangle's origin.
                myG.DrawString(kiten.VALUE, font, manage.brush, x - 1, y - 1);
                // The stored area uses the measured box, not the width of the code text itself.
                inp.kiten_rect = new Rectangle((int)(x), (int)(y), (int)q.REAL.Width, (int)q.REAL.Height);
            }
            else if ((kiten = (Program.TEXT)inp.al_name[0]).VALUE != "")
            {
                // Set_入力文字データ表示範囲 must run first, because it fills inp.kiten_rect, which gives the
                // drawing position on the next line.
                Program.Set_入力文字データ表示範囲(inp, myG, kiten.VALUE);
                myG.DrawString(kiten.VALUE, manage.Font, manage.brush, inp.kiten_rect.X, inp.kiten_rect.Y);
            }
            // An empty name in the fallback draws nothing and leaves inp.kiten_rect unchanged.
            return;
        }
    }
}
