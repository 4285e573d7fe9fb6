/*
 * Handles a left double-click on 画面PB by handing it to the first editing context that claims it,
 * in a fixed priority order. Open vertex-editing forms delete the vertex under the cursor or
 * insert one on a nearby segment. Text-input forms overwrite or add a text record at the click,
 * and line-drawing forms take the click as an end point. Otherwise displayed items open an image
 * viewer or their file, ID選択 popups open, or the click is stored as L.disp_center. Every branch
 * returns after acting, so one action runs per double-click, and block order decides which open
 * form wins.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace sydaVia
{
    public partial class sydaVia : Form
    {

        /// <summary>
        /// Vertex hits use a square of half-width L.i_座標点半径 around each screen point in an s_apt
        /// array. The found index goes straight to RemoveAt on the matching list, so s_apt[i] must
        /// be the screen position of list element i. Segment insertion accepts a spot only when
        /// 点線分垂線設定 returns true with d of 3 or less. The point it reports in tP, not the raw click,
        /// is converted by CALC_座標戻し and inserted.
        /// </summary>
        private void 画面PB_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int i, i1;
            double d = 0;
            // d_min starts at Double.MaxValue and is shared by the segment searches below. Each
            // search path ends in a return, so only one search runs per call and no earlier result
            // leaks into it.
            double d_min = Double.MaxValue;
            string st;
            bool b;
            Point tP = new Point();
            // tP receives the candidate point from 点線分垂線設定 on every call; min_point keeps the one
            // from the best segment so far, because tP is overwritten by later segments.
            Point min_point = new Point();
            Program.COORDINATE coordinate = new Program.COORDINATE();
            // One insert_iti is enough because each insertion path returns right after inserting
            // it.
            Program.ITI insert_iti = new Program.ITI();
            Program.L L = Program.L.GetInstance();

            // Re-entry guard: a double-click that arrives while a previous one is still being
            // handled, for example while a modal MessageBox pumps messages, is ignored. The flag
            // is set here and cleared on the exits below.
            if (s_draw) return;
            s_draw = true;
            // Only the left button proceeds. s_draw must be cleared on this early exit, otherwise
            // the guard above would block every later double-click.
            if ((e.Button != MouseButtons.Left)) { s_draw = false; return; }
            // SK is shortened in place, so the trimmed value persists after this call. For example
            // "XDUD" becomes "DUD" and passes the next test, while values of three characters or
            // fewer are kept whole and must match exactly.
            if (SK.Length > 3) SK = SK.Substring(SK.Length - 3);
            if (SK != "DUD") { s_draw = false; return; }
            // First priority is s_form_線変更 with a selection (s_pos != -1). Both s_入力 branches
            // below edit s_al the same way, and this block returns in every case, so no later
            // context sees the click while it is active.
            if (s_form_線変更 != null)
            {
                if (s_form_線変更.s_pos != -1)
                {
                    if (s_form_線変更.s_入力)
                    {
                        // Deletion is tested before insertion, so a click near a vertex never adds
                        // a point beside it. When squares overlap, the first index in s_apt is the
                        // one removed.
                        for (i = 0; i < s_form_線変更.s_apt.Length; i++)
                        {
                            if (((s_form_線変更.s_apt[i].X - L.i_座標点半径) <= e.Location.X && (s_form_線変更.s_apt[i].X + L.i_座標点半径) >= e.Location.X &&
                            (s_form_線変更.s_apt[i].Y - L.i_座標点半径) <= e.Location.Y && (s_form_線変更.s_apt[i].Y + L.i_座標点半径) >= e.Location.Y))
                            {
                                // With two or fewer points a delete is refused. TopMost is cleared
                                // while the MessageBox is shown and restored after it closes.
                                if (s_form_線変更.s_apt.Length <= 2)
                                {
                                    s_form_線変更.TopMost = false;
                                    MessageBox.Show("「線分」でなくなります。", "エラー");
                                    s_form_線変更.TopMost = true;
                                    //閉じるは取り消し
                                    s_after_double = true;
                                    s_draw = false;
                                    return;
                                }
                                // s_modify is set together with the removal. Invalidate makes the
                                // picture box repaint after the list has changed.
                                s_form_線変更.s_modify = true;
                                s_form_線変更.s_al.RemoveAt(i);
                                画面PB.Invalidate();
                                s_after_double = true;
                                s_draw = false;
                                return;
                            }
                        }
                        // Each consecutive pair i, i+1 is tried; pairs with an endpoint exactly at
                        // the click are skipped. A candidate needs b true, d at most 3 and d
                        // strictly below d_min, so on a tie the earlier segment keeps it. Example:
                        // segment 0 gives d = 2.5 and segment 2 gives d = 1, so i1 ends as 2 and
                        // the point is inserted at index 3.
                        i1 = -1;
                        for (i = 0; i < s_form_線変更.s_apt.Length - 1; i++)
                        {
                            if (s_form_線変更.s_apt[i] == e.Location) continue;
                            if (s_form_線変更.s_apt[i + 1] == e.Location) continue;
                            b = Program.点線分垂線設定(e.Location, s_form_線変更.s_apt[i],
                            s_form_線変更.s_apt[i + 1], ref tP, ref d);
                            if (!b) continue;
                            if (d > 3) continue;
                            if (d_min <= d) continue;
                            i1 = i;
                            min_point = new Point(tP.X, tP.Y);
                            d_min = d;
                        }
                        // The closing edge from the last point back to the first is tried only
                        // when all of these hold: no ordinary segment matched, the first and last
                        // points differ (the shape is not already closed), and the click is on
                        // neither of them. Its d is checked against 3 only.
                        if (i1 == -1 && (s_form_線変更.s_apt[0] != s_form_線変更.s_apt[s_form_線変更.s_apt.Length - 1]) &&
                        (s_form_線変更.s_apt[0] != e.Location) && (s_form_線変更.s_apt[s_form_線変更.s_apt.Length - 1] != e.Location))
                        {
                            b = Program.点線分垂線設定(e.Location, s_form_線変更.s_apt[0],
                            s_form_線変更.s_apt[s_form_線変更.s_apt.Length - 1], ref tP, ref d);
                            if (b)
                            {
                                if (d <= 3)
                                {
                                    // Setting i1 to Length - 1 makes Insert(i1 + 1) append at the
                                    // end, between the last and first vertices. With 4 points, i1
                                    // = 3 and the new point becomes index 4.
                                    i1 = s_form_線変更.s_apt.Length - 1;
                                    min_point = new Point(tP.X, tP.Y);
                                }
                            }
                        }
                        // The found spot is converted from screen position to an ITI before
                        // insertion at i1 + 1, right after the start of its segment, which keeps
                        // the vertex order.
                        if (i1 != -1)
                        {
                            Program.CALC_座標戻し(ref insert_iti, min_point);
                            s_form_線変更.s_al.Insert(i1 + 1, insert_iti);
                            s_form_線変更.s_modify = true;
                            画面PB.Invalidate();
                            s_after_double = true;
                            s_draw = false;
                            return;
                        }
                    }
                    else
                    {
                        // Runs the same delete-then-insert steps on the same s_apt and s_al as the
                        // s_入力 branch above, statement for statement. A change to one branch has
                        // to be mirrored in the other to keep both modes equal.
                        for (i = 0; i < s_form_線変更.s_apt.Length; i++)
                        {
                            if (((s_form_線変更.s_apt[i].X - L.i_座標点半径) <= e.Location.X && (s_form_線変更.s_apt[i].X + L.i_座標点半径) >= e.Location.X &&
                            (s_form_線変更.s_apt[i].Y - L.i_座標点半径) <= e.Location.Y && (s_form_線変更.s_apt[i].Y + L.i_座標点半径) >= e.Location.Y))
                            {
                                // Same two-point minimum as above: the delete is refused and the
                                // list is left unchanged.
                                if (s_form_線変更.s_apt.Length <= 2)
                                {
                                    s_form_線変更.TopMost = false;
                                    MessageBox.Show("「線分」でなくなります。", "エラー");
                                    s_form_線変更.TopMost = true;
                                    //閉じるは取り消し
                                    s_after_double = true;
                                    s_draw = false;
                                    return;
                                }
                                s_form_線変更.s_modify = true;
                                s_form_線変更.s_al.RemoveAt(i);
                                画面PB.Invalidate();
                                s_after_double = true;
                                s_draw = false;
                                return;
                            }
                        }
                        // Same segment search and tie rule as the branch above; only d values of 3
                        // or less compete.
                        i1 = -1;
                        for (i = 0; i < s_form_線変更.s_apt.Length - 1; i++)
                        {
                            if (s_form_線変更.s_apt[i] == e.Location) continue;
                            if (s_form_線変更.s_apt[i + 1] == e.Location) continue;
                            b = Program.点線分垂線設定(e.Location, s_form_線変更.s_apt[i],
                            s_form_線変更.s_apt[i + 1], ref tP, ref d);
                            if (!b) continue;
                            if (d > 3) continue;
                            if (d_min <= d) continue;
                            i1 = i;
                            min_point = new Point(tP.X, tP.Y);
                            d_min = d;
                        }
                        // Closing-edge attempt, under the same three conditions as in the s_入力
                        // branch.
                        if (i1 == -1 && (s_form_線変更.s_apt[0] != s_form_線変更.s_apt[s_form_線変更.s_apt.Length - 1]) &&
                        (s_form_線変更.s_apt[0] != e.Location) && (s_form_線変更.s_apt[s_form_線変更.s_apt.Length - 1] != e.Location))
                        {
                            b = Program.点線分垂線設定(e.Location, s_form_線変更.s_apt[0],
                            s_form_線変更.s_apt[s_form_線変更.s_apt.Length - 1], ref tP, ref d);
                            if (b)
                            {
                                if (d <= 3)
                                {
                                    i1 = s_form_線変更.s_apt.Length - 1;
                                    min_point = new Point(tP.X, tP.Y);
                                }
                            }
                        }
                        // Inserts after the start of the chosen segment, or appends when the
                        // closing edge was chosen.
                        if (i1 != -1)
                        {
                            Program.CALC_座標戻し(ref insert_iti, min_point);
                            s_form_線変更.s_al.Insert(i1 + 1, insert_iti);
                            s_form_線変更.s_modify = true;
                            画面PB.Invalidate();
                            s_after_double = true;
                            s_draw = false;
                            return;
                        }
                    }
                    // The click was neither on a vertex nor within 3 of a segment. It is still
                    // consumed, so nothing further reacts while this form has a selection.
                    s_after_double = true;
                    s_draw = false;
                    return;
                }
            }

            // Background-fill form in display state 1. The two-point check here counts s_aL_pos
            // rather than s_apt. This editor has no closing-edge step, so a click near the edge
            // from last to first inserts nothing.
            if ((s_form_背景塗潰し != null) && (s_form_背景塗潰し.s_表示 == 1))
            {
                for (i = 0; i < s_form_背景塗潰し.s_apt.Length; i++)
                {
                    if (((s_form_背景塗潰し.s_apt[i].X - L.i_座標点半径) <= e.Location.X && (s_form_背景塗潰し.s_apt[i].X + L.i_座標点半径) >= e.Location.X &&
                    (s_form_背景塗潰し.s_apt[i].Y - L.i_座標点半径) <= e.Location.Y && (s_form_背景塗潰し.s_apt[i].Y + L.i_座標点半径) >= e.Location.Y))
                    {
                        // Deleting when two or fewer points remain asks for confirmation instead
                        // of refusing outright. Cancel redraws everything and keeps the points. OK
                        // empties the list, sets s_表示 to -1, zeroes both s_基点 fields and resets
                        // s_move.
                        if (s_form_背景塗潰し.s_aL_pos.Count <= 2)
                        {
                            s_form_背景塗潰し.TopMost = false;
                            DialogResult dr = MessageBox.Show("座標がクリアされます。", "警告",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                            s_form_背景塗潰し.TopMost = true;
                            if (dr == DialogResult.Cancel)
                            {
                                // On Cancel the points are kept and all_disp redraws.
                                all_disp();
                                s_after_double = true;
                                s_draw = false;
                                return;
                            }
                            // On OK the whole outline is discarded, not just one point. The fill
                            // form and the picture box are both repainted.
                            s_form_背景塗潰し.s_aL_pos.Clear();
                            s_form_背景塗潰し.s_表示 = -1;
                            s_form_背景塗潰し.s_基点.keido = s_form_背景塗潰し.s_基点.ido = 0;
                            s_move = -1;
                            s_form_背景塗潰し.Invalidate();
                            画面PB.Invalidate();
                            s_after_double = true;
                            s_draw = false;
                            return;
                        }
                        // An ordinary delete is followed by the form's Add_SAVE, and s_move is
                        // reset to -1.
                        s_form_背景塗潰し.s_aL_pos.RemoveAt(i);
                        s_form_背景塗潰し.Add_SAVE();
                        s_move = -1;
                        画面PB.Invalidate();
                        s_after_double = true;
                        s_draw = false;
                        return;
                    }
                }
                // Same segment search as the other editors: the first segment with the smallest d
                // of 3 or less wins.
                i1 = -1;
                for (i = 0; i < s_form_背景塗潰し.s_apt.Length - 1; i++)
                {
                    if (s_form_背景塗潰し.s_apt[i] == e.Location) continue;
                    if (s_form_背景塗潰し.s_apt[i + 1] == e.Location) continue;
                    b = Program.点線分垂線設定(e.Location, s_form_背景塗潰し.s_apt[i],
                    s_form_背景塗潰し.s_apt[i + 1], ref tP, ref d);
                    if (!b) continue;
                    if (d > 3) continue;
                    if (d_min <= d) continue;
                    i1 = i;
                    min_point = new Point(tP.X, tP.Y);
                    d_min = d;
                }
                if (i1 != -1)
                {
                    // The insertion is followed by Add_SAVE, as for a deletion in this form.
                    Program.CALC_座標戻し(ref insert_iti, min_point);
                    s_form_背景塗潰し.s_aL_pos.Insert(i1 + 1, insert_iti);
                    s_form_背景塗潰し.Add_SAVE();
                    画面PB.Invalidate();
                    s_after_double = true;
                    s_draw = false;
                    return;
                }
                // No vertex or segment was near the click; the click is still consumed while the
                // fill form is in state 1.
                s_after_double = true;
                s_draw = false;
                return;
            }

            // s_pos indexes L.al_DATA. Vertex edits go into that record's form_データ変更.s_inp.al_pos,
            // and only when the form's s_apt is non-null. When it is null, control falls through,
            // which lets the end-point block further down handle the same record.
            if (s_pos > -1)
            {
                Program.INP_DATA inp_data = (Program.INP_DATA)L.al_DATA[s_pos];
                if (inp_data.form_データ変更.s_apt != null)
                {
                    for (i = 0; i < inp_data.form_データ変更.s_apt.Length; i++)
                    {
                        if (((inp_data.form_データ変更.s_apt[i].X - L.i_座標点半径) <= e.Location.X && (inp_data.form_データ変更.s_apt[i].X + L.i_座標点半径) >= e.Location.X &&
                        (inp_data.form_データ変更.s_apt[i].Y - L.i_座標点半径) <= e.Location.Y && (inp_data.form_データ変更.s_apt[i].Y + L.i_座標点半径) >= e.Location.Y))
                        {
                            // With two points or fewer the delete is refused, with TopMost lowered
                            // around the MessageBox.
                            if (inp_data.form_データ変更.s_apt.Length <= 2)
                            {
                                inp_data.form_データ変更.TopMost = false;
                                MessageBox.Show("「線分」でなくなります。", "エラー");
                                inp_data.form_データ変更.TopMost = true;
                                //閉じるは取り消し
                                s_after_double = true;
                                s_draw = false;
                                return;
                            }
                            // The removal goes into s_inp.al_pos, by the same index that matched
                            // in s_apt.
                            inp_data.form_データ変更.s_inp.al_pos.RemoveAt(i);
                            画面PB.Invalidate();
                            s_after_double = true;
                            s_draw = false;
                            return;
                        }
                    }
                    // Segment search with the same tolerance of 3 and first-wins tie rule.
                    i1 = -1;
                    for (i = 0; i < inp_data.form_データ変更.s_apt.Length - 1; i++)
                    {
                        if (inp_data.form_データ変更.s_apt[i] == e.Location) continue;
                        if (inp_data.form_データ変更.s_apt[i + 1] == e.Location) continue;
                        b = Program.点線分垂線設定(e.Location, inp_data.form_データ変更.s_apt[i],
                        inp_data.form_データ変更.s_apt[i + 1], ref tP, ref d);
                        if (!b) continue;
                        if (d > 3) continue;
                        if (d_min <= d) continue;
                        i1 = i;
                        min_point = new Point(tP.X, tP.Y);
                        d_min = d;
                    }
                    // Closing edge, under the same conditions as for s_form_線変更.
                    if (i1 == -1 && (inp_data.form_データ変更.s_apt[0] != inp_data.form_データ変更.s_apt[inp_data.form_データ変更.s_apt.Length - 1]) &&
                    (inp_data.form_データ変更.s_apt[0] != e.Location) && (inp_data.form_データ変更.s_apt[inp_data.form_データ変更.s_apt.Length - 1] != e.Location))
                    {
                        b = Program.点線分垂線設定(e.Location, inp_data.form_データ変更.s_apt[0],
                        inp_data.form_データ変更.s_apt[inp_data.form_データ変更.s_apt.Length - 1], ref tP, ref d);
                        if (b)
                        {
                            if (d <= 3)
                            {
                                i1 = inp_data.form_データ変更.s_apt.Length - 1;
                                min_point = new Point(tP.X, tP.Y);
                            }
                        }
                    }
                    // Inserted after the start of the matched segment; the picture box is
                    // invalidated so the change shows.
                    if (i1 != -1)
                    {
                        Program.CALC_座標戻し(ref insert_iti, min_point);
                        inp_data.form_データ変更.s_inp.al_pos.Insert(i1 + 1, insert_iti);
                        画面PB.Invalidate();
                        s_after_double = true;
                        s_draw = false;
                        return;
                    }
                    // The click is consumed even when nothing changed.
                    s_after_double = true;
                    s_draw = false;
                    return;
                }
            }

            // The && evaluates left to right, so s_form_背景変更.s_apt is read only when s_haikei_pos
            // > -1. Edits go into s_disp.al_pos, and there is no closing-edge step here.
            if ((s_haikei_pos > -1) && (s_form_背景変更.s_apt != null))
            {
                for (i = 0; i < s_form_背景変更.s_apt.Length; i++)
                {
                    if (((s_form_背景変更.s_apt[i].X - L.i_座標点半径) <= e.Location.X && (s_form_背景変更.s_apt[i].X + L.i_座標点半径) >= e.Location.X &&
                    (s_form_背景変更.s_apt[i].Y - L.i_座標点半径) <= e.Location.Y && (s_form_背景変更.s_apt[i].Y + L.i_座標点半径) >= e.Location.Y))
                    {
                        // The delete is refused when two points or fewer are left.
                        if (s_form_背景変更.s_apt.Length <= 2)
                        {
                            s_form_背景変更.TopMost = false;
                            MessageBox.Show("「線分」でなくなります。", "エラー");
                            s_form_背景変更.TopMost = true;
                            //閉じるは取り消し
                            s_after_double = true;
                            s_draw = false;
                            return;
                        }
                        // Removes the matched vertex from s_disp.al_pos, by the same index as in
                        // s_apt.
                        s_form_背景変更.s_disp.al_pos.RemoveAt(i);
                        画面PB.Invalidate();
                        s_after_double = true;
                        s_draw = false;
                        return;
                    }
                }
                i1 = -1;
                // Same segment search; a click within 3 of two segments goes to the one with the
                // smaller d.
                for (i = 0; i < s_form_背景変更.s_apt.Length - 1; i++)
                {
                    if (s_form_背景変更.s_apt[i] == e.Location) continue;
                    if (s_form_背景変更.s_apt[i + 1] == e.Location) continue;
                    b = Program.点線分垂線設定(e.Location, s_form_背景変更.s_apt[i],
                    s_form_背景変更.s_apt[i + 1], ref tP, ref d);
                    if (!b) continue;
                    if (d > 3) continue;
                    if (d_min <= d) continue;
                    i1 = i;
                    min_point = new Point(tP.X, tP.Y);
                    d_min = d;
                }
                if (i1 != -1)
                {
                    // Inserted after the start of the matched segment.
                    Program.CALC_座標戻し(ref insert_iti, min_point);
                    s_form_背景変更.s_disp.al_pos.Insert(i1 + 1, insert_iti);
                    画面PB.Invalidate();
                    s_after_double = true;
                    s_draw = false;
                    return;
                }
                // The click is consumed even when nothing was hit.
                s_after_double = true;
                s_draw = false;
                return;
            }



            // Whenever either text form exists, b上書き is cleared on every record in L.al_DATA,
            // whether or not that form then acts on the click.
            if ((s_form_テキスト入力 != null) || (s_form_テキスト入力_2 != null))
            {
                foreach (Program.INP_DATA data in L.al_DATA)
                {
                    data.b上書き = false;
                }
            }
            if (s_form_テキスト入力 != null)
            {
                // A text form acts only when s_b_有効CB is on and s_line indexes an existing entry
                // of s_al. Otherwise control falls through to the second form and the later
                // contexts.
                if (s_form_テキスト入力.s_b_有効CB)
                {
                    if ((s_form_テキスト入力.s_line != -1) && (s_form_テキスト入力.s_al.Count > s_form_テキスト入力.s_line))
                    {
                        st = (string)s_form_テキスト入力.s_al[s_form_テキスト入力.s_line];
                        // Replace_EXCEL_String rewrites st in place before the empty test, so the
                        // test applies to the rewritten text.
                        Program.Replace_EXCEL_String(ref st);
                        if (st == "")
                        {
                            MessageBox.Show("テキストが有りません。", "エラー");
                            s_form_テキスト入力.Focus();
                            s_draw = false;
                            s_after_double = true;
                            return;
                        }
                        if (s_form_テキスト入力.s_ID == "")
                        {
                            MessageBox.Show("IDが選択されていません。", "エラー");
                            s_form_テキスト入力.Focus();
                            s_draw = false;
                            s_after_double = true;
                            return;
                        }
                        // Looks for an existing record to overwrite. Only queues with INT[1] == 2
                        // and a non-empty item list are scanned, and each item's ID entry is
                        // looked up through queue.INT[2]. A record qualifies when that entry's
                        // ATTR[0] is non-zero, its data_class equals s_ID, and its kiten lies
                        // within L.i_change_size of the click on both axes. The first match is
                        // used.
                        foreach (Program.QUEUE queue in L.al_表示順)
                        {
                            if (queue.al.Count == 0) continue;
                            if (queue.INT[1] != 2) continue;
                            foreach (int i34 in queue.al)
                            {
                                Program.INP_DATA inp_data = (Program.INP_DATA)L.al_DATA[i34];
                                Program.INP_MANAGE inp_manage = (Program.INP_MANAGE)L.al_ID[queue.INT[2]];
                                if (inp_manage.ATTR[0] == 0) continue;
                                if (inp_data.data_class != s_form_テキスト入力.s_ID) continue;
                                if (((inp_data.kiten.X - L.i_change_size) <= e.X) && ((inp_data.kiten.X + L.i_change_size) >= e.X) &&
                                   ((inp_data.kiten.Y - L.i_change_size) <= e.Y) && ((inp_data.kiten.Y + L.i_change_size) >= e.Y))
                                {
                                    {
                                        // A recovery entry of kind 2 holds copies of the record
                                        // before and after the change. It reaches Add_SAVE,
                                        // wrapped in a QUEUE, only after the change succeeds.
                                        Program.QUEUE relief = new Program.QUEUE();
                                        Program.リカバリー リカバリー = new Program.リカバリー();
                                        リカバリー.区分 = 2;//変更入力
                                        //旧データ
                                        リカバリー.入力_旧 = new Program.INP_DATA();
                                        リカバリー.入力_旧.copy(inp_data);

                                        // The edits are made on a copy, inp_data1, which is what
                                        // Change_INP_DATA receives; inp_data itself is not
                                        // modified in this method.
                                        Program.INP_DATA inp_data1 = new Program.INP_DATA();
                                        inp_data1.copy(inp_data);
                                        {
                                            Program.ITI iti = new Program.ITI();
                                            Program.CALC_座標戻し(ref iti, e.Location);
                                            // The click position becomes the record's IDO and
                                            // KEIDO and both corners of its hani, so the range
                                            // collapses to that single point.
                                            inp_data1.IDO.BYO10000 = inp_data1.hani.HIDARISITA_IDO = inp_data1.hani.MIGIUE_IDO = iti.ido;
                                            inp_data1.KEIDO.BYO10000 = inp_data1.hani.HIDARISITA_KEIDO = inp_data1.hani.MIGIUE_KEIDO = iti.keido;
                                        }
                                        // The name list is replaced by exactly one TEXT entry
                                        // numbered 1 that holds st. kiten_oiban is reset to 0.
                                        inp_data1.kiten_oiban = 0;
                                        inp_data1.al_name.Clear();
                                        inp_data1.name_cnt = 1;
                                        Program.TEXT text1 = new Program.TEXT();
                                        text1.NO = inp_data1.name_cnt;
                                        text1.VALUE = st;
                                        inp_data1.al_name.Add(text1);
                                        // The update date is today's time in the "G" general
                                        // format of the current culture, then checked by
                                        // INP_DATE_CHECK. data_len is computed after all field
                                        // edits, so new field changes belong before it.
                                        inp_data1.update_date.MOJI = DateTime.Now.ToString("G");
                                        inp_data1.update_date.INP_DATE_CHECK();
                                        inp_data1.data_len = inp_data1.データ長();
                                        Program.Change_INP_DATA(inp_data1);
                                        // On failure, this return clears s_draw and no recovery
                                        // record is saved.
                                        if (L.st_ERR != "")
                                        {
                                            MessageBox.Show("テキスト変更処理がエラーです。" + L.st_ERR, "エラー");
                                            s_draw = false;
                                            return;
                                        }
                                        //新データ
                                        リカバリー.入力_新 = new Program.INP_DATA();
                                        // The after-image is copied only once Change_INP_DATA has
                                        // returned with L.st_ERR empty.
                                        リカバリー.入力_新.copy(inp_data1);

                                        relief.al.Add(リカバリー);
                                        Program.Add_SAVE(relief);
                                        // On success the form's s_iti is cleared, NEXT_DATA is
                                        // called and focus returns to the form.
                                        s_form_テキスト入力.s_iti.CLEAR();
                                        s_form_テキスト入力.NEXT_DATA();
                                        s_form_テキスト入力.Focus();
                                        s_draw = false;
                                        s_after_double = true;
                                        return;
                                    }
                                }
                            }
                        }
                        // No existing record matched, so the click is added through ADD_TEXT_DATA.
                        // A non-zero return is treated as failure and skips the form updates
                        // below.
                        Program.ITI iti3 = new Program.ITI();
                        Program.CALC_座標戻し(ref iti3, e.Location);
                        int i2 = ADD_TEXT_DATA(s_form_テキスト入力.s_ID, st, iti3);
                        if (i2 != 0)
                        {
                            s_draw = false;
                            s_after_double = true;
                            return;
                        }
                        s_form_テキスト入力.s_iti.CLEAR();
                        s_msg = "入力データを登録しました。";
                        // After a new record, L.al_表示順 is emptied and L.rect_画面 is replaced before
                        // all_disp runs. The overwrite search above reads L.al_表示順, so it starts
                        // from what that redraw leaves there.
                        L.al_表示順.Clear();
                        L.rect_画面 = new Program.RECT_L();
                        Form_sydaVia.all_disp();
                        s_form_テキスト入力.NEXT_DATA();
                        s_form_テキスト入力.Focus();
                        s_draw = false;
                        s_after_double = true;
                        return;
                    }
                }
            }
            // The second text form repeats the first one's logic with its own s_ID, s_al and
            // s_line. It is reached only when the first form is absent or did not act.
            if (s_form_テキスト入力_2 != null)
            {
                if (s_form_テキスト入力_2.s_b_有効CB)
                {
                    if ((s_form_テキスト入力_2.s_line != -1) && (s_form_テキスト入力_2.s_al.Count > s_form_テキスト入力_2.s_line))
                    {
                        // Same text preparation as for the first form: the entry at s_line is
                        // rewritten by Replace_EXCEL_String, then the empty text and empty s_ID
                        // checks follow.
                        st = (string)s_form_テキスト入力_2.s_al[s_form_テキスト入力_2.s_line];
                        Program.Replace_EXCEL_String(ref st);
                        if (st == "")
                        {
                            MessageBox.Show("テキストが有りません。", "エラー");
                            s_form_テキスト入力_2.Focus();
                            s_draw = false;
                            s_after_double = true;
                            return;
                        }
                        if (s_form_テキスト入力_2.s_ID == "")
                        {
                            MessageBox.Show("IDが選択されていません。", "エラー");
                            s_form_テキスト入力_2.Focus();
                            s_draw = false;
                            s_after_double = true;
                            return;
                        }
                        // Same overwrite search as for the first form: the first visible record of
                        // this s_ID whose kiten is within L.i_change_size of the click.
                        foreach (Program.QUEUE queue in L.al_表示順)
                        {
                            if (queue.al.Count == 0) continue;
                            if (queue.INT[1] != 2) continue;
                            foreach (int i34 in queue.al)
                            {
                                Program.INP_DATA inp_data = (Program.INP_DATA)L.al_DATA[i34];
                                Program.INP_MANAGE inp_manage = (Program.INP_MANAGE)L.al_ID[queue.INT[2]];
                                if (inp_manage.ATTR[0] == 0) continue;
                                if (inp_data.data_class != s_form_テキスト入力_2.s_ID) continue;
                                if (((inp_data.kiten.X - L.i_change_size) <= e.X) && ((inp_data.kiten.X + L.i_change_size) >= e.X) &&
                                   ((inp_data.kiten.Y - L.i_change_size) <= e.Y) && ((inp_data.kiten.Y + L.i_change_size) >= e.Y))
                                {
                                    {
                                        // Same recovery handling: the before-image is copied now,
                                        // the after-image only after a successful change.
                                        Program.QUEUE relief = new Program.QUEUE();
                                        Program.リカバリー リカバリー = new Program.リカバリー();
                                        リカバリー.区分 = 2;//変更入力
                                        //旧データ
                                        リカバリー.入力_旧 = new Program.INP_DATA();
                                        リカバリー.入力_旧.copy(inp_data);

                                        Program.INP_DATA inp_data1 = new Program.INP_DATA();
                                        inp_data1.copy(inp_data);
                                        {
                                            Program.ITI iti = new Program.ITI();
                                            Program.CALC_座標戻し(ref iti, e.Location);
                                            inp_data1.IDO.BYO10000 = inp_data1.hani.HIDARISITA_IDO = inp_data1.hani.MIGIUE_IDO = iti.ido;
                                            inp_data1.KEIDO.BYO10000 = inp_data1.hani.HIDARISITA_KEIDO = inp_data1.hani.MIGIUE_KEIDO = iti.keido;
                                        }
                                        inp_data1.kiten_oiban = 0;
                                        inp_data1.al_name.Clear();
                                        inp_data1.name_cnt = 1;
                                        Program.TEXT text1 = new Program.TEXT();
                                        text1.NO = inp_data1.name_cnt;
                                        text1.VALUE = st;
                                        inp_data1.al_name.Add(text1);
                                        inp_data1.update_date.MOJI = DateTime.Now.ToString("G");
                                        inp_data1.update_date.INP_DATE_CHECK();
                                        inp_data1.data_len = inp_data1.データ長();
                                        Program.Change_INP_DATA(inp_data1);
                                        // On failure the method returns before any recovery entry
                                        // is saved, and s_after_double is left unchanged.
                                        if (L.st_ERR != "")
                                        {
                                            MessageBox.Show("テキスト変更処理がエラーです。" + L.st_ERR, "エラー");
                                            s_draw = false;
                                            return;
                                        }
                                        //新データ
                                        リカバリー.入力_新 = new Program.INP_DATA();
                                        リカバリー.入力_新.copy(inp_data1);

                                        relief.al.Add(リカバリー);
                                        Program.Add_SAVE(relief);
                                        s_form_テキスト入力_2.s_iti.CLEAR();
                                        s_form_テキスト入力_2.NEXT_DATA();
                                        s_form_テキスト入力_2.Focus();
                                        s_draw = false;
                                        s_after_double = true;
                                        return;
                                    }
                                }
                            }
                        }
                        // No match, so a new record is added with this form's s_ID.
                        Program.ITI iti3 = new Program.ITI();
                        Program.CALC_座標戻し(ref iti3, e.Location);
                        int i2 = ADD_TEXT_DATA(s_form_テキスト入力_2.s_ID, st, iti3);
                        if (i2 != 0)
                        {
                            s_draw = false;
                            s_after_double = true;
                            return;
                        }
                        s_form_テキスト入力_2.s_iti.CLEAR();
                        s_msg = "入力データを登録しました。";
                        // The display order and screen rectangle are reset before the full redraw,
                        // as in the first form.
                        L.al_表示順.Clear();
                        L.rect_画面 = new Program.RECT_L();
                        Form_sydaVia.all_disp();
                        s_form_テキスト入力_2.NEXT_DATA();
                        s_form_テキスト入力_2.Focus();
                        s_draw = false;
                        s_after_double = true;
                        return;
                    }
                }
            }
            // End-point entry for the data-change form of the selected record, when its s_op is 10
            // and L.ML_move is false. It is reached only if no earlier block returned; for this
            // form, that means its s_apt was null.
            if (s_pos > -1)
            {
                if (L.ML_move == false)
                {
                    Program.INP_DATA inp_data = (Program.INP_DATA)L.al_DATA[s_pos];
                    if (inp_data.form_データ変更.s_op == 10)
                    {
                        if (inp_data.form_データ変更.s_line_end)
                        {
                            // The end point can be set only once; this return clears s_draw and
                            // leaves s_after_double untouched.
                            MessageBox.Show("既に終点が設定されています。", "エラー");
                            s_draw = false;
                            return;
                        }
                        // The click is converted to an ITI before the modifier keys adjust it.
                        Program.ITI iti = new Program.ITI();
                        Program.CALC_座標戻し(ref iti, e.Location);
                        // With no stored point the click is appended as converted; otherwise the
                        // modifiers shape it. Example: the previous point has ido 100 and keido
                        // 200, and the click converts to ido 105 and keido 210. Shift gives keido
                        // 200 with ido 105, Alt gives ido 100 with keido 210, and Alt+Shift takes
                        // both values from the first point.
                        if (inp_data.form_データ変更.s_inp.al_pos.Count > 0)
                        {
                            Program.ITI iti1 = (Program.ITI)inp_data.form_データ変更.s_inp.al_pos[inp_data.form_データ変更.s_inp.al_pos.Count - 1];//直前座標
                            // A click that repeats the previous point exactly ends the line
                            // without adding a point. The casts can be assigned through because
                            // ITI is a reference type, so with Alt+Shift the stored last point
                            // itself is moved onto the first one.
                            if ((iti.ido == iti1.ido) && (iti.keido == iti1.keido))//同座標
                            {
                                if (s_key_Alt && s_key_Shift)
                                {
                                    ((Program.ITI)inp_data.form_データ変更.s_inp.al_pos[inp_data.form_データ変更.s_inp.al_pos.Count - 1]).keido = ((Program.ITI)inp_data.form_データ変更.s_inp.al_pos[0]).keido;
                                    ((Program.ITI)inp_data.form_データ変更.s_inp.al_pos[inp_data.form_データ変更.s_inp.al_pos.Count - 1]).ido = ((Program.ITI)inp_data.form_データ変更.s_inp.al_pos[0]).ido;
                                }
                                iti = null;//終了扱い
                                inp_data.form_データ変更.s_line_end = true;
                                inp_data.form_データ変更.s_戻しクリック = false;
                                画面PB.Invalidate();
                                s_draw = false;
                                return;
                            }
                            if (s_key_Alt && s_key_Shift)
                            {
                                iti.keido = ((Program.ITI)inp_data.form_データ変更.s_inp.al_pos[0]).keido;
                                iti.ido = ((Program.ITI)inp_data.form_データ変更.s_inp.al_pos[0]).ido;
                            }
                            else
                            {
                                if (s_key_Shift)
                                {
                                    iti.keido = ((Program.ITI)inp_data.form_データ変更.s_inp.al_pos[inp_data.form_データ変更.s_inp.al_pos.Count - 1]).keido;
                                }
                                if (s_key_Alt)
                                {
                                    iti.ido = ((Program.ITI)inp_data.form_データ変更.s_inp.al_pos[inp_data.form_データ変更.s_inp.al_pos.Count - 1]).ido;
                                }
                            }
                        }
                        // Appending and setting s_line_end together makes any later double-click
                        // here hit the "already set" message. These exits leave s_after_double
                        // unchanged.
                        inp_data.form_データ変更.s_inp.al_pos.Add(iti);
                        inp_data.form_データ変更.s_line_end = true;
                        inp_data.form_データ変更.s_戻しクリック = false;
                        画面PB.Invalidate();
                        s_draw = false;
                        return;
                    }
                }
            }

            // New-data form vertex edits follow the same delete, segment and closing-edge rules as
            // the other editors. After every outcome of this block except the fall-through,
            // including a refused delete, the base point is reset from s_inp.old_kiten.
            if (s_form_データ入力 != null)
            {
                if (s_form_データ入力.s_apt != null)
                {
                    for (i = 0; i < s_form_データ入力.s_apt.Length; i++)
                    {
                        if (((s_form_データ入力.s_apt[i].X - L.i_座標点半径) <= e.Location.X && (s_form_データ入力.s_apt[i].X + L.i_座標点半径) >= e.Location.X &&
                        (s_form_データ入力.s_apt[i].Y - L.i_座標点半径) <= e.Location.Y && (s_form_データ入力.s_apt[i].Y + L.i_座標点半径) >= e.Location.Y))
                        {
                            if (s_form_データ入力.s_apt.Length <= 2)
                            {
                                s_form_データ入力.TopMost = false;
                                MessageBox.Show("「線分」でなくなります。", "警告");
                                s_form_データ入力.TopMost = true;
                                // For each axis, BYO10000 is copied from old_kiten and loaded into
                                // coordinate. BYO_TO_DO is called and MOJI goes into both the
                                // shown and the _in string. Reusing coordinate for the second axis
                                // works because BYO10000 is set again before the second BYO_TO_DO.
                                s_form_データ入力.s_inp.IDO.BYO10000 = s_form_データ入力.s_inp.old_kiten.ido;
                                coordinate.BYO10000 = s_form_データ入力.s_inp.IDO.BYO10000;
                                coordinate.BYO_TO_DO();
                                s_form_データ入力.s_基点緯度 = s_form_データ入力.s_基点緯度_in = coordinate.MOJI;
                                s_form_データ入力.s_inp.KEIDO.BYO10000 = s_form_データ入力.s_inp.old_kiten.keido;
                                coordinate.BYO10000 = s_form_データ入力.s_inp.KEIDO.BYO10000;
                                coordinate.BYO_TO_DO();
                                s_form_データ入力.s_基点経度 = s_form_データ入力.s_基点経度_in = coordinate.MOJI;
                                s_form_データ入力.Invalidate();
                                s_after_double = true;
                                s_draw = false;
                                return;
                            }
                            // Removes the matched vertex by its s_apt index.
                            s_form_データ入力.s_inp.al_pos.RemoveAt(i);

                            // The base point is reset after the removal. Both the form, which
                            // shows the base text, and 画面PB, which draws the shape, are
                            // invalidated.
                            s_form_データ入力.s_inp.IDO.BYO10000 = s_form_データ入力.s_inp.old_kiten.ido;
                            coordinate.BYO10000 = s_form_データ入力.s_inp.IDO.BYO10000;
                            coordinate.BYO_TO_DO();
                            s_form_データ入力.s_基点緯度 = s_form_データ入力.s_基点緯度_in = coordinate.MOJI;
                            s_form_データ入力.s_inp.KEIDO.BYO10000 = s_form_データ入力.s_inp.old_kiten.keido;
                            coordinate.BYO10000 = s_form_データ入力.s_inp.KEIDO.BYO10000;
                            coordinate.BYO_TO_DO();
                            s_form_データ入力.s_基点経度 = s_form_データ入力.s_基点経度_in = coordinate.MOJI;
                            s_form_データ入力.Invalidate();

                            画面PB.Invalidate();
                            s_after_double = true;
                            s_draw = false;
                            return;
                        }
                    }
                    // Segment search with the tolerance of 3 and first-wins ties.
                    i1 = -1;
                    for (i = 0; i < s_form_データ入力.s_apt.Length - 1; i++)
                    {
                        if (s_form_データ入力.s_apt[i] == e.Location) continue;
                        if (s_form_データ入力.s_apt[i + 1] == e.Location) continue;
                        b = Program.点線分垂線設定(e.Location, s_form_データ入力.s_apt[i],
                        s_form_データ入力.s_apt[i + 1], ref tP, ref d);
                        if (!b) continue;
                        if (d > 3) continue;
                        if (d_min <= d) continue;
                        i1 = i;
                        min_point = new Point(tP.X, tP.Y);
                        d_min = d;
                    }
                    // The closing edge is tried only when no segment matched and the shape is
                    // open.
                    if (i1 == -1 && (s_form_データ入力.s_apt[0] != s_form_データ入力.s_apt[s_form_データ入力.s_apt.Length - 1]) &&
                    (s_form_データ入力.s_apt[0] != e.Location) && (s_form_データ入力.s_apt[s_form_データ入力.s_apt.Length - 1] != e.Location))
                    {
                        b = Program.点線分垂線設定(e.Location, s_form_データ入力.s_apt[0],
                        s_form_データ入力.s_apt[s_form_データ入力.s_apt.Length - 1], ref tP, ref d);
                        if (b)
                        {
                            if (d <= 3)
                            {
                                i1 = s_form_データ入力.s_apt.Length - 1;
                                min_point = new Point(tP.X, tP.Y);
                            }
                        }
                    }
                    if (i1 != -1)
                    {
                        // The base point is reset after the insertion as well.
                        Program.CALC_座標戻し(ref insert_iti, min_point);
                        s_form_データ入力.s_inp.al_pos.Insert(i1 + 1, insert_iti);

                        s_form_データ入力.s_inp.IDO.BYO10000 = s_form_データ入力.s_inp.old_kiten.ido;
                        coordinate.BYO10000 = s_form_データ入力.s_inp.IDO.BYO10000;
                        coordinate.BYO_TO_DO();
                        s_form_データ入力.s_基点緯度 = s_form_データ入力.s_基点緯度_in = coordinate.MOJI;
                        s_form_データ入力.s_inp.KEIDO.BYO10000 = s_form_データ入力.s_inp.old_kiten.keido;
                        coordinate.BYO10000 = s_form_データ入力.s_inp.KEIDO.BYO10000;
                        coordinate.BYO_TO_DO();
                        s_form_データ入力.s_基点経度 = s_form_データ入力.s_基点経度_in = coordinate.MOJI;
                        s_form_データ入力.Invalidate();
                        画面PB.Invalidate();
                        s_after_double = true;
                        s_draw = false;
                        return;
                    }
                    // Consumed without change when nothing was near the click.
                    s_after_double = true;
                    s_draw = false;
                    return;
                }
            }
            // The background data-entry form mirrors the block above, editing s_disp.al_pos and
            // resetting s_disp's base point from its old_kiten.
            if ((s_form_背景データ入力 != null) && (s_form_背景データ入力.s_apt != null))
            {
                for (i = 0; i < s_form_背景データ入力.s_apt.Length; i++)
                {
                    if (((s_form_背景データ入力.s_apt[i].X - L.i_座標点半径) <= e.Location.X && (s_form_背景データ入力.s_apt[i].X + L.i_座標点半径) >= e.Location.X &&
                    (s_form_背景データ入力.s_apt[i].Y - L.i_座標点半径) <= e.Location.Y && (s_form_背景データ入力.s_apt[i].Y + L.i_座標点半径) >= e.Location.Y))
                    {
                        // The refused-delete path also resets the base point and text, but leaves
                        // 画面PB alone.
                        if (s_form_背景データ入力.s_apt.Length <= 2)
                        {
                            s_form_背景データ入力.TopMost = false;
                            MessageBox.Show("「線分」でなくなります。", "警告");
                            s_form_背景データ入力.TopMost = true;
                            s_form_背景データ入力.s_disp.IDO.BYO10000 = s_form_背景データ入力.s_disp.old_kiten.ido;
                            coordinate.BYO10000 = s_form_背景データ入力.s_disp.IDO.BYO10000;
                            coordinate.BYO_TO_DO();
                            s_form_背景データ入力.s_基点緯度 = s_form_背景データ入力.s_基点緯度_in = coordinate.MOJI;
                            s_form_背景データ入力.s_disp.KEIDO.BYO10000 = s_form_背景データ入力.s_disp.old_kiten.keido;
                            coordinate.BYO10000 = s_form_背景データ入力.s_disp.KEIDO.BYO10000;
                            coordinate.BYO_TO_DO();
                            s_form_背景データ入力.s_基点経度 = s_form_背景データ入力.s_基点経度_in = coordinate.MOJI;
                            s_form_背景データ入力.Invalidate();
                            s_after_double = true;
                            s_draw = false;
                            return;
                        }
                        // Removes the vertex, then resets the base point and repaints both the
                        // form and the picture box.
                        s_form_背景データ入力.s_disp.al_pos.RemoveAt(i);

                        s_form_背景データ入力.s_disp.IDO.BYO10000 = s_form_背景データ入力.s_disp.old_kiten.ido;
                        coordinate.BYO10000 = s_form_背景データ入力.s_disp.IDO.BYO10000;
                        coordinate.BYO_TO_DO();
                        s_form_背景データ入力.s_基点緯度 = s_form_背景データ入力.s_基点緯度_in = coordinate.MOJI;
                        s_form_背景データ入力.s_disp.KEIDO.BYO10000 = s_form_背景データ入力.s_disp.old_kiten.keido;
                        coordinate.BYO10000 = s_form_背景データ入力.s_disp.KEIDO.BYO10000;
                        coordinate.BYO_TO_DO();
                        s_form_背景データ入力.s_基点経度 = s_form_背景データ入力.s_基点経度_in = coordinate.MOJI;
                        s_form_背景データ入力.Invalidate();

                        画面PB.Invalidate();
                        s_after_double = true;
                        s_draw = false;
                        return;
                    }
                }
                i1 = -1;
                // Same segment search as the new-data form.
                for (i = 0; i < s_form_背景データ入力.s_apt.Length - 1; i++)
                {
                    if (s_form_背景データ入力.s_apt[i] == e.Location) continue;
                    if (s_form_背景データ入力.s_apt[i + 1] == e.Location) continue;
                    b = Program.点線分垂線設定(e.Location, s_form_背景データ入力.s_apt[i],
                    s_form_背景データ入力.s_apt[i + 1], ref tP, ref d);
                    if (!b) continue;
                    if (d > 3) continue;
                    if (d_min <= d) continue;
                    i1 = i;
                    min_point = new Point(tP.X, tP.Y);
                    d_min = d;
                }
                // Closing edge, under the same three conditions.
                if (i1 == -1 && (s_form_背景データ入力.s_apt[0] != s_form_背景データ入力.s_apt[s_form_背景データ入力.s_apt.Length - 1]) &&
                (s_form_背景データ入力.s_apt[0] != e.Location) && (s_form_背景データ入力.s_apt[s_form_背景データ入力.s_apt.Length - 1] != e.Location))
                {
                    b = Program.点線分垂線設定(e.Location, s_form_背景データ入力.s_apt[0],
                    s_form_背景データ入力.s_apt[s_form_背景データ入力.s_apt.Length - 1], ref tP, ref d);
                    if (b)
                    {
                        if (d <= 3)
                        {
                            i1 = s_form_背景データ入力.s_apt.Length - 1;
                            min_point = new Point(tP.X, tP.Y);
                        }
                    }
                }
                if (i1 != -1)
                {
                    // The base point is reset after inserting.
                    Program.CALC_座標戻し(ref insert_iti, min_point);
                    s_form_背景データ入力.s_disp.al_pos.Insert(i1 + 1, insert_iti);

                    s_form_背景データ入力.s_disp.IDO.BYO10000 = s_form_背景データ入力.s_disp.old_kiten.ido;
                    coordinate.BYO10000 = s_form_背景データ入力.s_disp.IDO.BYO10000;
                    coordinate.BYO_TO_DO();
                    s_form_背景データ入力.s_基点緯度 = s_form_背景データ入力.s_基点緯度_in = coordinate.MOJI;
                    s_form_背景データ入力.s_disp.KEIDO.BYO10000 = s_form_背景データ入力.s_disp.old_kiten.keido;
                    coordinate.BYO10000 = s_form_背景データ入力.s_disp.KEIDO.BYO10000;
                    coordinate.BYO_TO_DO();
                    s_form_背景データ入力.s_基点経度 = s_form_背景データ入力.s_基点経度_in = coordinate.MOJI;
                    s_form_背景データ入力.Invalidate();

                    画面PB.Invalidate();
                    s_after_double = true;
                    s_draw = false;
                    return;
                }
                // Consumed without change when nothing was near the click.
                s_after_double = true;
                s_draw = false;
                return;
            }



            // End point for the new-data form when s_line is set and L.ML_move is false. Unlike
            // the data-change version above, its finishing exits also set s_after_double.
            if ((s_form_データ入力 != null) && (L.ML_move == false))
            {
                if (s_form_データ入力.s_line)
                {
                    if (s_form_データ入力.s_line_end)
                    {
                        // A second end point is refused; this exit clears s_draw only.
                        MessageBox.Show("既に終点が設定されています。", "エラー");
                        s_draw = false;
                        return;
                    }
                    // Same modifier rules as the data-change end point: Shift keeps the previous
                    // keido, Alt keeps the previous ido, and Alt+Shift takes both values from the
                    // first point.
                    Program.ITI iti = new Program.ITI();
                    Program.CALC_座標戻し(ref iti, e.Location);
                    if (s_form_データ入力.s_inp.al_pos.Count > 0)
                    {
                        Program.ITI iti1 = (Program.ITI)s_form_データ入力.s_inp.al_pos[s_form_データ入力.s_inp.al_pos.Count - 1];//直前座標
                        if ((iti.ido == iti1.ido) && (iti.keido == iti1.keido))//同座標
                        {
                            if (s_key_Alt && s_key_Shift)
                            {
                                ((Program.ITI)s_form_データ入力.s_inp.al_pos[s_form_データ入力.s_inp.al_pos.Count - 1]).keido = ((Program.ITI)s_form_データ入力.s_inp.al_pos[0]).keido;
                                ((Program.ITI)s_form_データ入力.s_inp.al_pos[s_form_データ入力.s_inp.al_pos.Count - 1]).ido = ((Program.ITI)s_form_データ入力.s_inp.al_pos[0]).ido;
                            }
                            // The click duplicated the last point, so no point is added and the
                            // line is simply marked as ended.
                            iti = null;//終了扱い
                            s_form_データ入力.s_line_end = true;
                            画面PB.Invalidate();
                            s_draw = false;
                            s_after_double = true;
                            return;
                        }
                        if (s_key_Alt && s_key_Shift)
                        {
                            iti.keido = ((Program.ITI)s_form_データ入力.s_inp.al_pos[0]).keido;
                            iti.ido = ((Program.ITI)s_form_データ入力.s_inp.al_pos[0]).ido;
                        }
                        else
                        {
                            if (s_key_Shift)
                            {
                                iti.keido = ((Program.ITI)s_form_データ入力.s_inp.al_pos[s_form_データ入力.s_inp.al_pos.Count - 1]).keido;
                            }
                            if (s_key_Alt)
                            {
                                iti.ido = ((Program.ITI)s_form_データ入力.s_inp.al_pos[s_form_データ入力.s_inp.al_pos.Count - 1]).ido;
                            }
                        }
                    }
                    // The adjusted point is appended and the line is marked as ended.
                    s_form_データ入力.s_inp.al_pos.Add(iti);
                    s_form_データ入力.s_line_end = true;
                    画面PB.Invalidate();
                    s_draw = false;
                    s_after_double = true;
                    return;
                }
            }
            // The background data-entry form ends its line in s_disp.al_pos with the same
            // duplicate and modifier rules.
            if ((s_form_背景データ入力 != null) && (L.ML_move == false))
            {
                if (s_form_背景データ入力.s_line)
                {
                    if (s_form_背景データ入力.s_line_end)
                    {
                        MessageBox.Show("既に終点が設定されています。", "エラー");
                        s_draw = false;
                        return;
                    }
                    Program.ITI iti = new Program.ITI();
                    Program.CALC_座標戻し(ref iti, e.Location);
                    if (s_form_背景データ入力.s_disp.al_pos.Count > 0)
                    {
                        Program.ITI iti1 = (Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_form_背景データ入力.s_disp.al_pos.Count - 1];//直前座標
                        if ((iti.ido == iti1.ido) && (iti.keido == iti1.keido))//同座標
                        {
                            if (s_key_Alt && s_key_Shift)
                            {
                                ((Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_form_背景データ入力.s_disp.al_pos.Count - 1]).keido = ((Program.ITI)s_form_背景データ入力.s_disp.al_pos[0]).keido;
                                ((Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_form_背景データ入力.s_disp.al_pos.Count - 1]).ido = ((Program.ITI)s_form_背景データ入力.s_disp.al_pos[0]).ido;
                            }
                            iti = null;//終了扱い
                            s_form_背景データ入力.s_line_end = true;
                            画面PB.Invalidate();
                            s_draw = false;
                            s_after_double = true;
                            return;
                        }
                        if (s_key_Alt && s_key_Shift)
                        {
                            iti.keido = ((Program.ITI)s_form_背景データ入力.s_disp.al_pos[0]).keido;
                            iti.ido = ((Program.ITI)s_form_背景データ入力.s_disp.al_pos[0]).ido;
                        }
                        else
                        {
                            if (s_key_Shift)
                            {
                                iti.keido = ((Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_form_背景データ入力.s_disp.al_pos.Count - 1]).keido;
                            }
                            if (s_key_Alt)
                            {
                                iti.ido = ((Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_form_背景データ入力.s_disp.al_pos.Count - 1]).ido;
                            }
                        }
                    }
                    // The point is appended and the line is marked as ended; later double-clicks
                    // on this form get the message instead.
                    s_form_背景データ入力.s_disp.al_pos.Add(iti);
                    s_form_背景データ入力.s_line_end = true;
                    画面PB.Invalidate();
                    s_draw = false;
                    s_after_double = true;
                    return;
                }
            }
            // The background-change form needs both s_line and s_op == 10 before it takes an end
            // point.
            if ((s_form_背景変更 != null) && (L.ML_move == false))
            {
                if (s_form_背景変更.s_line)
                {
                    if (s_form_背景変更.s_op == 10)
                    {
                        // Already ended: only s_draw is cleared.
                        if (s_form_背景変更.s_line_end)
                        {
                            MessageBox.Show("既に終点が設定されています。", "エラー");
                            s_draw = false;
                            return;
                        }
                        Program.ITI iti = new Program.ITI();
                        Program.CALC_座標戻し(ref iti, e.Location);
                        if (s_form_背景変更.s_disp.al_pos.Count > 0)
                        {
                            Program.ITI iti1 = (Program.ITI)s_form_背景変更.s_disp.al_pos[s_form_背景変更.s_disp.al_pos.Count - 1];//直前座標
                            // A repeat of the last point ends the line without adding one; with
                            // Alt+Shift the stored last point is moved onto the first.
                            if ((iti.ido == iti1.ido) && (iti.keido == iti1.keido))//同座標
                            {
                                if (s_key_Alt && s_key_Shift)
                                {
                                    ((Program.ITI)s_form_背景変更.s_disp.al_pos[s_form_背景変更.s_disp.al_pos.Count - 1]).keido = ((Program.ITI)s_form_背景変更.s_disp.al_pos[0]).keido;
                                    ((Program.ITI)s_form_背景変更.s_disp.al_pos[s_form_背景変更.s_disp.al_pos.Count - 1]).ido = ((Program.ITI)s_form_背景変更.s_disp.al_pos[0]).ido;
                                }
                                iti = null;//終了扱い
                                s_form_背景変更.s_line_end = true;
                                画面PB.Invalidate();
                                s_draw = false;
                                s_after_double = true;
                                return;
                            }
                            if (s_key_Alt && s_key_Shift)
                            {
                                iti.keido = ((Program.ITI)s_form_背景変更.s_disp.al_pos[0]).keido;
                                iti.ido = ((Program.ITI)s_form_背景変更.s_disp.al_pos[0]).ido;
                            }
                            else
                            {
                                if (s_key_Shift)
                                {
                                    iti.keido = ((Program.ITI)s_form_背景変更.s_disp.al_pos[s_form_背景変更.s_disp.al_pos.Count - 1]).keido;
                                }
                                if (s_key_Alt)
                                {
                                    iti.ido = ((Program.ITI)s_form_背景変更.s_disp.al_pos[s_form_背景変更.s_disp.al_pos.Count - 1]).ido;

                                }
                            }
                        }
                        // The point is appended and the line is marked as ended.
                        s_form_背景変更.s_disp.al_pos.Add(iti);
                        s_form_背景変更.s_line_end = true;
                        画面PB.Invalidate();
                        s_draw = false;
                        s_after_double = true;
                        return;
                    }
                }
            }

            // Scans displayed items for a file to open. Skipped are items whose first al_attr
            // string starts with "C", whose ID's ATTR[0] is 0, whose kiten_rect has zero height,
            // which have no file name, or which have an open data-change form.
            foreach (Program.QUEUE queue in L.al_表示順)
            {
                if (queue.al.Count == 0) continue;
                if (queue.INT[1] != 2) continue;
                foreach (int i34 in queue.al)
                {
                    Program.INP_DATA inp_data = (Program.INP_DATA)L.al_DATA[i34];
                    Program.INP_MANAGE inp_manage = (Program.INP_MANAGE)L.al_ID[queue.INT[2]];
                    if (((string)inp_data.al_attr[0]).Substring(0, 1) == "C") continue;
                    if (inp_manage.ATTR[0] == 0) continue;
                    if (inp_data.kiten_rect.Height == 0) continue;
                    if (inp_data.file_name == null) continue;
                    if (inp_data.form_データ変更 != null) continue;
                    // The hit test on kiten_rect includes all four edges.
                    if (((inp_data.kiten_rect.Left) <= e.X) && ((inp_data.kiten_rect.Right) >= e.X) &&
                       ((inp_data.kiten_rect.Bottom) >= e.Y) && ((inp_data.kiten_rect.Top) <= e.Y))
                    {
                        // A viewer opens only when none exists for this record and the extension
                        // is one IS_画像拡張子 accepts; it is passed without the dot, so "a.png" yields
                        // ".png" and then "png". An empty extension short-circuits before
                        // Substring.
                        if (inp_data.form_画像表示 == null)
                        {
                            if (inp_data.file_name != "")
                            {
                                string ext1;
                                ext1 = Path.GetExtension(inp_data.file_name);
                                if (ext1 != "" && Program.IS_画像拡張子(ext1.Substring(1)))
                                {
                                    inp_data.form_画像表示 = new 画像表示();
                                    inp_data.form_画像表示.s_proc = 2;
                                    inp_data.form_画像表示.s_pos = i34;
                                    inp_data.form_画像表示.s_filename = inp_data.file_name;
                                    inp_data.form_画像表示.Show();
                                    画面PB.Invalidate();
                                    s_draw = false;
                                    return;
                                }
                            }
                        }
                        // Items with w_attr "B1" whose file has no extension, or one IS_画像拡張子
                        // rejects, are passed to Process.Start. An image whose viewer is already
                        // open matches neither branch, and the scan goes on.
                        if ((inp_data.w_attr == "B1") && (inp_data.file_name != ""))
                        {
                            string ext1;
                            ext1 = Path.GetExtension(inp_data.file_name);
                            if (ext1 == "" || Program.IS_画像拡張子(ext1.Substring(1)) == false)
                            {
                                Process.Start(inp_data.file_name);
                                s_draw = false;
                                return;
                            }
                        }
                    }
                }
            }

            {
                // Thumbnails in al_image: image.pos indexes L.al_DATA, and each thumbnail's area
                // runs from iti to iti plus myThumbnail's size, edges included. A hit opens a
                // viewer only when the record has none and has no data-change form open.
                for (i = 0; i < al_image.Count; i++)
                {
                    Program.IMAGE image = (Program.IMAGE)al_image[i];
                    Program.INP_DATA inp_data = (Program.INP_DATA)L.al_DATA[image.pos];
                    if (inp_data.form_データ変更 != null) continue;
                    if (((image.iti.X) <= e.X) && ((image.iti.X + image.myThumbnail.Width) >= e.X) &&
                       ((image.iti.Y + image.myThumbnail.Height) >= e.Y) && ((image.iti.Y) <= e.Y))
                    {
                        if (inp_data.form_画像表示 == null)
                        {
                            inp_data.form_画像表示 = new 画像表示();
                            inp_data.form_画像表示.s_proc = 2;
                            inp_data.form_画像表示.s_pos = image.pos;
                            inp_data.form_画像表示.s_filename = inp_data.file_name;
                            inp_data.form_画像表示.Show();
                            画面PB.Invalidate();
                            s_draw = false;
                            return;
                        }
                    }
                }
            }

            // When s_kiten_disp is set, an ID選択 with s_op 1 is opened at the click unless one with
            // s_op 1 already exists. Any other open ID選択 is closed first, so one instance is kept
            // in s_form_ID選択.
            if (s_kiten_disp && ((s_form_ID選択 == null) || (s_form_ID選択.s_op != 1)))
            {
                if (s_form_ID選択 != null)
                {
                    s_form_ID選択.Close();
                }
                s_form_ID選択 = new ID選択();
                s_form_ID選択.s_op = 1;
                s_form_ID選択.Location = new Point() { X = e.X, Y = e.Y };
                s_form_ID選択.Show();
                s_draw = false;
                return;
            }
            // With s_haikei_maint, an existing ID選択 with s_op 2 is kept and the click ends here;
            // any other is closed and replaced by one with s_op 2.
            if (s_haikei_maint)
            {
                if (s_form_ID選択 != null)
                {
                    if (s_form_ID選択.s_op != 2)
                        s_form_ID選択.Close();
                    else
                    {
                        s_draw = false;
                        return;
                    }
                }
                s_form_ID選択 = new ID選択();
                s_form_ID選択.s_op = 2;
                s_form_ID選択.Location = new Point() { X = e.X, Y = e.Y };
                s_form_ID選択.Show();
                s_draw = false;
                return;
            }

            //座標再計算
            Program.CALC_座標戻し(ref L.disp_center, e.Location);
            // No context claimed the click, so the call above stored its position in
            // L.disp_center. In print-image mode with a printer name set, s_center is raised as
            // well.
            if (L.b_印刷イメージ)
            {
                if (L.st_PrinterName != "") s_center = true;
            }
            // Repaints around the new L.disp_center. This last exit clears s_draw but leaves
            // s_after_double as it was.
            画面PB.Invalidate();
            s_draw = false;

        }



    }
}
