/*
 * Handles a left press on the map picture box 画面PB and hands it to whichever editing mode is open,
 * tested in a fixed order: vertex picking for s_form_線変更, the fill tools s_form_住居塗潰し and
 * s_form_背景塗潰し, handle picking for the change and input forms, coordinate capture for s_form_表入力,
 * selection in s_form_変更, and last, opening a workbook that matches clicked label text through
 * Excel automation. The first mode that takes the click returns, so an earlier test always wins
 * over a later one. The s_draw flag blocks re-entry while a press is being handled. Mouse state
 * and the data lists searched here (al_DATA, al_DISP, al_表示順) are reached through the object from
 * Program.L.GetInstance(). Most of the code is the background-fill tool, which either registers
 * the closed outline under the click as new input data or grows a polygon in s_aL_pos by tracing
 * along nearby lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms.VisualStyles;
using System.Management;

namespace sydaVia
{
    public partial class sydaVia : Form
    {
        /// <summary>
        /// e.Location is in picture-box pixels. Handle hit tests against the s_apt arrays and the
        /// change rectangles use it directly. Every search of map data uses its converted position
        /// iti, which Program.CALC_座標戻し fills.
        /// </summary>
        private void 画面PB_MouseDown(object sender, MouseEventArgs e)
        {
            /// クリックイベントを処理する。
            int ii;
            int jj;
            int kk;
            // idx and i are reused for several jobs: idx is the hit-test loop index, the next
            // kiten_oiban value for new records, and the attempt counter when Excel opens a
            // workbook, while i is a vertex-copy index and the position of the first dot in a file
            // name.
            int idx, i;

            // dist receives the pixel distance from the click to an outline edge in the on-outline
            // test against s_apt, where the limit is 3.
            double angle, dist = 0;

            // dho_d takes each candidate distance in turn, and d_大 keeps the smallest so far.
            // Starting d_大 at double.MaxValue lets the first real candidate always replace it.
            double dho_d = 0;
            double d_大 = double.MaxValue;

            string str;
            string file_path;
            string name;

            // cursor_pt is filled by GetCursorPos only inside the background-fill branch and sets
            // where each ダイアログ opens; elsewhere in this method it keeps its initial (0,0).
            Point cursor_pt = new Point();
            Point foot_pt = new Point();

            bool on_line;
            bool b_逆順;

            // al_hit collects closed-face candidates, one QUEUE each: INT[0] is the list index and
            // INT[1] is 1 for an al_DISP entry or 2 for an al_DATA entry.
            ArrayList al_hit = new ArrayList();

            Program.COORDINATE coord = new Program.COORDINATE();
            Program.ITI iti = new Program.ITI();
            // iti_始 and iti_終 receive the points where the first and last points of the polygon
            // being built touch the chosen line, iti_垂 receives each foot point from 点線分垂線設定, and
            // iti_近 keeps the point on the line nearest the click.
            Program.ITI iti_始 = new Program.ITI();
            Program.ITI iti_終 = new Program.ITI();
            Program.ITI iti_近 = new Program.ITI();
            Program.ITI iti_垂 = new Program.ITI();
            Program.ITI iti_a, iti_b, iti_new;

            // q_near, q_start and q_end are used as small records through their INT and DOUBLE
            // slots, not as queues. q_end is also reused as the recovery list handed to
            // Program.Add_SAVE when fill data is registered.
            Program.QUEUE q_near = new Program.QUEUE();
            Program.QUEUE q_start = new Program.QUEUE();
            Program.QUEUE q_end = new Program.QUEUE();

            Program.リカバリー rec;

            Program.DISP_DATA disp;

            Program.INP_MANAGE manage;

            Program.INP_DATA inp, inp_new;

            Program.TEXT text;

            Program.CHANGE change;

            ダイアログ dlg;

            object[] args;


            // The mouse flags, data lists, fill state and Excel handles used below are all read
            // and written through inst.
            Program.L inst = Program.L.GetInstance();
    
            // b_矢印 is cleared before the re-entry check, so even a press that is then dropped
            // resets it.
            inst.b_矢印 = false;

            // While s_draw is true, every later press returns here at once. Each path below that
            // sets it back to false lets the next press through.
            if (s_draw == true)
            {
                return;
            }
            // Set before any work so a press that arrives while a dialog below is open is ignored,
            // not handled twice.
            s_draw = true;

            if (e.Button == MouseButtons.Right)
            {
                // A right press only releases the re-entry flag; none of the mouse state below is
                // touched.
                s_draw = false;
                return;
            }
            
            // 左クリック↓
            if (e.Button != MouseButtons.Left)
            {
                // Middle and extra buttons are ignored the same way, so only a left press reaches
                // the mode handling.
                s_draw = false;
                return;
            }

            // Marks the left button as down with no movement yet and sets both stored points to
            // the press point, so any distance taken between them starts at zero.
            inst.ML_on = true;
            inst.ML_move = false;
            inst.ML_point = inst.ML2_point = e.Location;

            // One "D" is appended to SK for each left press that gets past the button checks,
            // before any mode decides what to do with it.
            SK += "D";

            s_after_move = false;

            if (s_form_線変更 != null)
            {
                // Vertex picking for s_form_線変更 runs only when that form has a selected item
                // (s_pos not -1) and at least one handle point in s_apt.
                if (s_form_線変更.s_pos != -1 && s_form_線変更.s_apt != null && s_form_線変更.s_apt.Length > 0)
                {
                    // Reset first so that a press which misses every handle leaves s_apt_pos at -1
                    // and falls through to the later modes.
                    s_form_線変更.s_apt_pos = -1;

                    for (idx = 0; idx < s_form_線変更.s_apt.Length; idx++)
                    {
                        // A handle is hit when the press lies inside the square of half-width
                        // i_座標点半径 around it, edges included. With radius 4 and a handle at
                        // (100,50), a press at (103,47) hits, since 96≤103≤104 and 46≤47≤54; a
                        // press at (105,50) misses.
                        if (s_form_線変更.s_apt[idx].X - inst.i_座標点半径 <= e.Location.X && s_form_線変更.s_apt[idx].X + inst.i_座標点半径 >= e.Location.X && s_form_線変更.s_apt[idx].Y - inst.i_座標点半径 <= e.Location.Y && s_form_線変更.s_apt[idx].Y + inst.i_座標点半径 >= e.Location.Y)
                        {
                            // The first handle in array order wins when squares overlap.
                            s_form_線変更.s_apt_pos = idx;

                            // The cross cursor is shown on a hit unless b_カーソル無変更 is set.
                            if (!inst.b_カーソル無変更) this.Cursor = Cursors.Cross;

                            inst.ML_on = true;
                            inst.ML_move = false;

                            inst.ML_point = inst.ML2_point = new Point(e.X, e.Y);

                            s_draw = false;

                            return;
                        }
                    }
                }
            }

            // While s_form_データ複写 is open, left presses on the map do nothing here.
            if (s_form_データ複写 != null)
            {
                s_draw = false;
                return;
            }

            // Converts the press point into the keido/ido values in iti; every range test and
            // distance search below compares against these, not against pixels.
            Program.CALC_座標戻し(ref iti, e.Location);

            if (s_form_住居塗潰し != null)
            {
                // 住宅塗潰しサブ decides whether the house-fill form takes the press. On OK the method
                // returns without touching s_draw or ML_on; on CANCEL, or any other result,
                // handling carries on to the next modes.
                switch (住宅塗潰しサブ(iti))
                {
                    case RESULT.OK:
                        return;
                    case RESULT.CANCEL:
                        break;
                }
            }

            if (s_form_背景塗潰し != null)
            {
                // && binds tighter than ||, so this reads (F1 held and 閉面 on) or 閉面 off. In
                // closed-face mode a press without F1 skips the whole block and goes on to the
                // later modes; in tracing mode F1 makes no difference.
                if (s_key_F1 && s_form_背景塗潰し.s_閉面 == true || s_form_背景塗潰し.s_閉面 == false)
                {
                    // Screen cursor position, used only to place the dialogs that follow.
                    GetCursorPos(ref cursor_pt);

                    // Three settings are checked in order: at least one 対象ID, a 作成ID, and an 外枠ID
                    // when 外枠付き is on. The first one missing shows a message and ends the press.
                    if (s_form_背景塗潰し.s_対象ID.Count == 0)
                    {
                        dlg = new ダイアログ();

                        dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                        dlg.s_msg = "「塗潰し対象ID」が選択されていません。";
                        dlg.s_proc = 1;
                        dlg.ShowDialog();

                        inst.ML_on = false;

                        s_draw = false;

                        return;
                    }
                    // An empty string counts as no 作成ID.
                    if (s_form_背景塗潰し.s_作成ID == "")
                    {
                        dlg = new ダイアログ();

                        dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                        dlg.s_msg = "「作成ID」が選択されていません。";
                        dlg.s_proc = 1;
                        dlg.ShowDialog();

                        inst.ML_on = false;

                        s_draw = false;

                        return;
                    }
                    if (s_form_背景塗潰し.s_外枠付き == true)
                    {
                        // The 外枠ID is required only when 外枠付き is on; otherwise its value is never
                        // read.
                        if (s_form_背景塗潰し.s_外枠ID == "")
                        {
                            dlg = new ダイアログ();

                            dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                            dlg.s_msg = "「外枠ID」が選択されていません。";
                            dlg.s_proc = 1;
                            dlg.ShowDialog();

                            inst.ML_on = false;

                            s_draw = false;

                            return;
                        }
                    }
                    Program.CALC_座標戻し(ref iti, e.Location);

                    // Closed-face mode: the press must fall inside a closed outline, which is then
                    // registered as fill data.
                    if (s_form_背景塗潰し.s_閉面 == true)
                    {                    
                        // Background pass: only display groups whose INT[1] is 1 are scanned, and
                        // each index in que.al points into al_DISP.
                        if (s_form_背景塗潰し.s_背景データ == true)
                        {
                            foreach (Program.QUEUE que in inst.al_表示順)
                            {
                                // Groups with no members are skipped before their kind is read.
                                if (que.al.Count == 0)
                                {
                                    continue;
                                }
                                if (que.INT[1] != 1)
                                {
                                    continue;
                                }
                                foreach (int n in que.al)
                                {
                                    disp = (Program.DISP_DATA)inst.al_DISP[n];

                                    ii = 0;

                                    // An entry qualifies only if some 対象ID row has the same
                                    // data_class and INT[0] 1, the code for background data; input
                                    // rows use 2.
                                    foreach (Program.QUEUE q_id in s_form_背景塗潰し.s_対象ID)
                                    {
                                        if (q_id.STR[0] == disp.data_class && q_id.INT[0] == 1)
                                        {
                                            ii = 1;
                                            break;
                                        }
                                    }

                                    if (ii == 0)
                                    {
                                        continue;
                                    }
                                    if (disp.al_pos.Count == 0)
                                    {
                                        continue;
                                    }
                                    // A cheap bounding-box test, edges included, keeps only
                                    // outlines whose hani range contains the press; the exact
                                    // inside test comes later. With hani keido 1000 to 2000, a
                                    // press at keido 2000 passes and one at 2001 is dropped.
                                    if (iti.keido < disp.hani.HIDARISITA_KEIDO || iti.keido > disp.hani.MIGIUE_KEIDO || iti.ido < disp.hani.HIDARISITA_IDO || iti.ido > disp.hani.MIGIUE_IDO)
                                    {
                                        continue;
                                    }
                                    // A new QUEUE per hit is needed because al_hit stores
                                    // references; refilling one object would make every entry the
                                    // same.
                                    q_near = new Program.QUEUE();
                                    q_near.INT[0] = n;
                                    q_near.INT[1] = 1;
                                    al_hit.Add(q_near);
                                }
                            }
                        }

                        // Input pass: groups with INT[1] 2 index into al_DATA, and their
                        // INP_MANAGE is looked up through que.INT[2].
                        if (s_form_背景塗潰し.s_入力データ == true)
                        {
                            foreach (Program.QUEUE que in inst.al_表示順)
                            {
                                if (que.al.Count == 0)
                                {
                                    continue;
                                }
                                if (que.INT[1] != 2)
                                {
                                    continue;
                                }
                                manage = (Program.INP_MANAGE)inst.al_ID[que.INT[2]];
                                // A group whose manage ATTR[0] is 0 is skipped as a whole.
                                if (manage.ATTR[0] == 0)
                                {
                                    continue;
                                }

                                foreach (int n in que.al)
                                {
                                    inp = (Program.INP_DATA)inst.al_DATA[n];
                                    str = (string)inp.al_attr[0];

                                    // Entries whose first attribute is "B1", or begins with "C",
                                    // are never fill candidates.
                                    if (str == "B1")
                                    {
                                        continue;
                                    }
                                    if (str.Substring(0, 1) == "C")
                                    {
                                        continue;
                                    }

                                    ii = 0;

                                    foreach (Program.QUEUE q_id in s_form_背景塗潰し.s_対象ID)
                                    {
                                        if (q_id.STR[0] == inp.data_class && q_id.INT[0] == 2)
                                        {
                                            ii = 1;
                                            break;
                                        }
                                    }

                                    if (ii == 0)
                                    {
                                        continue;
                                    }
                                    if (inp.al_pos.Count == 0)
                                    {
                                        continue;
                                    }
                                    if (iti.keido < inp.hani.HIDARISITA_KEIDO || iti.keido > inp.hani.MIGIUE_KEIDO || iti.ido < inp.hani.HIDARISITA_IDO || iti.ido > inp.hani.MIGIUE_IDO)
                                    {
                                        continue;
                                    }
                                    q_start = new Program.QUEUE();
                                    q_start.INT[0] = n;
                                    q_start.INT[1] = 2;
                                    al_hit.Add(q_start);
                                }
                            }
                        }

                        // Neither pass found a bounding box around the press.
                        if (al_hit.Count == 0)
                        {
                            dlg = new ダイアログ();

                            dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                            dlg.s_msg = "塗潰しデータが存在しません。";
                            dlg.s_proc = 1;
                            dlg.ShowDialog();

                            inst.ML_on = false;

                            s_draw = false;

                            return;
                        }

                        // Candidates are tried in the order collected, background before input,
                        // and only the first one that really encloses the press is used.
                        foreach (Program.QUEUE q_hit in al_hit)
                        {
                            if (q_hit.INT[1] == 1)
                            {
                                disp = (Program.DISP_DATA)inst.al_DISP[q_hit.INT[0]];

                                angle = 0;

                                // Sums the angle each edge subtends at the press point via
                                // RectAtan2. Background outlines get no extra closing edge, so
                                // their point list must already end where it starts to add up to a
                                // full turn.
                                for (ii = 0; ii < disp.al_pos.Count - 1; ii++)
                                {
                                    angle += Program.RectAtan2(iti.keido, iti.ido, (Program.ITI)disp.al_pos[ii], (Program.ITI)disp.al_pos[ii + 1]);
                                }
                                // Accepted only when |angle|/π rounds to 2, that is a sum of about
                                // ±2π. A sum of 6.29 gives 2.0022 → 2.00 and passes; 6.30 gives
                                // 2.0054 → 2.01 and fails; 3.14 gives about 1.00 and fails, so a
                                // point outside is skipped.
                                if (Math.Round(Math.Abs(angle / Math.PI), 2) != 2)
                                {
                                    continue;
                                }

                                // The outline is copied into s_aL_pos as new ITI objects, so later
                                // edits to that list cannot change the source entry.
                                s_form_背景塗潰し.s_aL_pos.Clear();

                                foreach (Program.ITI pt in disp.al_pos)
                                {
                                    iti_b = new Program.ITI(pt.keido, pt.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_b);
                                }

                                // s_表示 is 9 only for the redraw and the confirmation dialog; both
                                // outcomes set it back to -1 afterwards.
                                s_form_背景塗潰し.s_表示 = 9;

                                all_disp();

                                if(s_form_背景塗潰し.s_外枠付き == true)
                                {
                                    str = "枠付塗潰しデータを登録します。";
                                } 
                                else
                                {
                                    str = "塗潰しデータを登録します。";
                                }
                                dlg = new ダイアログ();

                                dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                dlg.s_msg = str;
                                dlg.s_proc = 2;
                                dlg.ShowDialog();

                                // When the dialog leaves i_ダイアログ at 1, nothing is written and the
                                // preview is cleared.
                                if (inst.i_ダイアログ == 1)
                                {
                                    s_form_背景塗潰し.s_表示 = -1;

                                    all_disp();

                                    inst.ML_on = false;

                                    s_draw = false;

                                    return;
                                }
                                // A fresh QUEUE becomes the recovery list; each record written
                                // below adds one entry to its al.
                                q_end = new Program.QUEUE();

                                s_form_背景塗潰し.s_表示 = -1;



                                // idx becomes the kiten_oiban of the next record: 0 for the frame,
                                // then 1 for the fill when a frame was written, else 0 for the
                                // fill alone.
                                idx = 0;

                                // With 外枠付き, a frame record (attribute "A3", class 外枠ID) is
                                // written before the fill record.
                                if (s_form_背景塗潰し.s_外枠付き == true)
                                {
                                    inp_new = new Program.INP_DATA();
                                    inp_new.オーナ = inst.処理町内会.コード;
                                    // The owner's Max_入力データ番号 is raised first and then used as
                                    // this record's データ番号. It stays raised even if the write below
                                    // fails.
                                    inst.処理町内会.Max_入力データ番号++;
                                    inp_new.データ番号 = inst.処理町内会.Max_入力データ番号;
                                    // The position and the hani range start at the press point;
                                    // RECT then widens the range over each vertex. The press is
                                    // inside the outline, so the final range is that of the
                                    // vertices.
                                    inp_new.IDO.BYO10000 = inp_new.hani.HIDARISITA_IDO = inp_new.hani.MIGIUE_IDO = iti.ido;
                                    inp_new.KEIDO.BYO10000 = inp_new.hani.HIDARISITA_KEIDO = inp_new.hani.MIGIUE_KEIDO = iti.keido;
                                    inp_new.kiten_oiban = (ushort)idx;
                                    inp_new.flag = 1;
                                    idx++;

                                    inp_new.data_class = s_form_背景塗潰し.s_外枠ID;

                                    inp_new.al_attr.Add("A3");
                                    inp_new.w_attr = "A3";
                                    inp_new.attr_cnt = 1;

                                    // create_date is set from the current time in the "G" format
                                    // and then INP_DATE_CHECK is called on it; update_date.BYO is
                                    // set to 0.
                                    inp_new.create_date.MOJI = DateTime.Now.ToString("G");
                                    inp_new.create_date.INP_DATE_CHECK();
                                    inp_new.update_date.BYO = 0;

                                    // pos_cnt is a ushort, so the cast keeps only the low 16 bits
                                    // of a vertex count above 65535.
                                    inp_new.pos_cnt = (ushort)disp.al_pos.Count;

                                    // Each vertex is copied into a new ITI so the new record
                                    // shares no point objects with the display entry.
                                    for (i = 0; i < disp.al_pos.Count; i++)
                                    {
                                        iti_b = (Program.ITI)disp.al_pos[i];

                                        iti_new = new Program.ITI();
                                        iti_new.ido = iti_b.ido;
                                        iti_new.keido = iti_b.keido;

                                        inp_new.al_pos.Add(iti_new);
                                        inp_new.hani.RECT(iti_b);
                                    }

                                    // data_len is computed only after all points and attributes
                                    // are in place, since it follows from them.
                                    inp_new.data_len = inp_new.データ長();

                                    // INP_DATA_WRITE returns an empty string on success and a
                                    // message otherwise.
                                    str = Program.INP_DATA_WRITE(inp_new);

                                    // On failure the method returns before Add_SAVE, so no
                                    // recovery entry is saved for this press.
                                    if (str != "")
                                    {
                                        MessageBox.Show("塗潰し枠追加エラー発生:" + str, "エラー");

                                        inst.ML_on = false;

                                        s_draw = false;

                                        return;
                                    }

                                    // A recovery entry with 区分 2 holds its own copy of the written
                                    // record, made through copy(), in 入力_新.
                                    rec = new Program.リカバリー();
                                    rec.区分 = 2;
                                    rec.入力_新 = new Program.INP_DATA();
                                    rec.入力_新.copy(inp_new);

                                    q_end.al.Add(rec);
                                }

                                // The fill record itself: attribute "A4" and class 作成ID, built the
                                // same way as the frame.
                                inp_new = new Program.INP_DATA();
                                inp_new.オーナ = inst.処理町内会.コード;
                                inst.処理町内会.Max_入力データ番号++;
                                inp_new.データ番号 = inst.処理町内会.Max_入力データ番号;
                                inp_new.IDO.BYO10000 = inp_new.hani.HIDARISITA_IDO = inp_new.hani.MIGIUE_IDO = iti.ido;
                                inp_new.KEIDO.BYO10000 = inp_new.hani.HIDARISITA_KEIDO = inp_new.hani.MIGIUE_KEIDO = iti.keido;
                                inp_new.data_class = s_form_背景塗潰し.s_作成ID;
                                inp_new.kiten_oiban = (ushort)idx;
                                inp_new.flag = 1;

                                inp_new.al_attr.Add("A4");
                                inp_new.w_attr = "A4";
                                inp_new.attr_cnt = 1;

                                inp_new.create_date.MOJI = DateTime.Now.ToString("G");
                                inp_new.create_date.INP_DATE_CHECK();
                                inp_new.update_date.BYO = 0;

                                inp_new.pos_cnt = (ushort)disp.al_pos.Count;
                                                    
                                for (i = 0; i < disp.al_pos.Count; i++)
                                {
                                    iti_b = (Program.ITI)disp.al_pos[i];

                                    iti_new = new Program.ITI();
                                    iti_new.ido = iti_b.ido;
                                    iti_new.keido = iti_b.keido;

                                    inp_new.al_pos.Add(iti_new);
                                    inp_new.hani.RECT(iti_b);
                                }

                                inp_new.data_len = inp_new.データ長();

                                // If this write fails after a frame was written, the frame stays
                                // written and its recovery entry is not saved, since Add_SAVE
                                // comes only after both writes.
                                str = Program.INP_DATA_WRITE(inp_new);

                                if (str != "")
                                {
                                    MessageBox.Show("塗潰し追加エラー発生:" + str, "エラー");

                                    inst.ML_on = false;

                                    s_draw = false;

                                    return;
                                }

                                rec = new Program.リカバリー();
                                rec.区分 = 2;
                                rec.入力_新 = new Program.INP_DATA();
                                rec.入力_新.copy(inp_new);

                                q_end.al.Add(rec);

                                // Both recovery entries, frame and fill, go in as one list, so
                                // they are registered together.
                                Program.Add_SAVE(q_end);

                                Program.Set_町内会データ設定();

                                s_msg = "塗潰しデータを登録しました。";
                             
                                // rect_画面 is replaced with a new RECT_L before the full redraw.
                                inst.rect_画面 = new Program.RECT_L();

                                all_disp();

                                inst.ML_on = false;

                                s_draw = false;

                                // Only the first enclosing candidate is registered; any other
                                // candidates in al_hit are not looked at.
                                return;
                            }
                            else
                            {
                                // Input outlines follow the same steps as the background branch
                                // above, except for the inside test and the date fields.
                                inp = (Program.INP_DATA)inst.al_DATA[q_hit.INT[0]];

                                str = (string)inp.al_attr[0];

                                angle = 0;

                                for (ii = 0; ii < inp.al_pos.Count - 1; ii++)
                                {
                                    angle += Program.RectAtan2(iti.keido, iti.ido, (Program.ITI)inp.al_pos[ii], (Program.ITI)inp.al_pos[ii + 1]);
                                    // For A3/A4 input shapes, the last pass of the loop also adds
                                    // the edge from the last vertex back to the first, unless the
                                    // two are the same point. Such a shape passes the full-turn
                                    // test without a repeated end point.
                                    if (str == "A3" || str == "A4")
                                    {
                                        if (ii == inp.al_pos.Count - 2)
                                        {
                                            iti_a = (Program.ITI)inp.al_pos[0];
                                            iti_b = (Program.ITI)inp.al_pos[ii + 1];
                                            if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                            {
                                                angle += Program.RectAtan2(iti.keido, iti.ido, (Program.ITI)inp.al_pos[ii + 1], (Program.ITI)inp.al_pos[0]);
                                            }
                                        }
                                    }
                                }
                                // Same full-turn test as the background branch.
                                if (Math.Round(Math.Abs(angle / Math.PI), 2) != 2)
                                {
                                    continue;
                                }

                                s_form_背景塗潰し.s_aL_pos.Clear();

                                foreach (Program.ITI pt in inp.al_pos)
                                {
                                    iti_b = new Program.ITI(pt.keido, pt.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_b);
                                }

                                s_form_背景塗潰し.s_表示 = 9;

                                all_disp();
                                if (s_form_背景塗潰し.s_外枠付き == true)
                                {
                                    str = "枠付塗潰しデータを登録します。";
                                }
                                else
                                {
                                    str = "塗潰しデータを登録します。";
                                }
                                dlg = new ダイアログ();

                                dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                dlg.s_msg = str;
                                dlg.s_proc = 2;
                                dlg.ShowDialog();

                                if (inst.i_ダイアログ == 1)
                                {
                                    s_form_背景塗潰し.s_表示 = -1;

                                    all_disp();

                                    inst.ML_on = false;

                                    s_draw = false;

                                    return;
                                }

                                // The recovery list is created only after the user confirms.
                                q_end = new Program.QUEUE();

                                s_form_背景塗潰し.s_表示 = -1;



                                idx = 0;

                                if (s_form_背景塗潰し.s_外枠付き == true)
                                {
                                    // Unlike the background branch, these input-branch records are
                                    // built without setting create_date or update_date.
                                    inp_new = new Program.INP_DATA();
                                    inp_new.オーナ = inst.処理町内会.コード;
                                    inst.処理町内会.Max_入力データ番号++;
                                    inp_new.データ番号 = inst.処理町内会.Max_入力データ番号;
                                    inp_new.IDO.BYO10000 = inp_new.hani.HIDARISITA_IDO = inp_new.hani.MIGIUE_IDO = iti.ido;
                                    inp_new.KEIDO.BYO10000 = inp_new.hani.HIDARISITA_KEIDO = inp_new.hani.MIGIUE_KEIDO = iti.keido;
                                    inp_new.kiten_oiban = (ushort)idx;
                                    inp_new.flag = 1;
                                    idx++;

                                    inp_new.data_class = s_form_背景塗潰し.s_外枠ID;

                                    inp_new.al_attr.Add("A3");
                                    inp_new.w_attr = "A3";
                                    inp_new.attr_cnt = 1;

                                    // pos_cnt and the copied points come from the source input
                                    // entry inp.
                                    inp_new.pos_cnt = (ushort)inp.al_pos.Count;

                                    for (i = 0; i < inp.al_pos.Count; i++)
                                    {
                                        iti_b = (Program.ITI)inp.al_pos[i];

                                        iti_new = new Program.ITI();
                                        iti_new.ido = iti_b.ido;
                                        iti_new.keido = iti_b.keido;

                                        inp_new.al_pos.Add(iti_new);
                                        inp_new.hani.RECT(iti_b);
                                    }

                                    inp_new.data_len = inp_new.データ長();

                                    str = Program.INP_DATA_WRITE(inp_new);

                                    if (str != "")
                                    {
                                        MessageBox.Show("塗潰し枠追加エラー発生:" + str, "エラー");

                                        inst.ML_on = false;

                                        s_draw = false;

                                        return;
                                    }

                                    rec = new Program.リカバリー();
                                    rec.区分 = 2;
                                    rec.入力_新 = new Program.INP_DATA();
                                    rec.入力_新.copy(inp_new);

                                    q_end.al.Add(rec);
                                }

                                inp_new = new Program.INP_DATA();
                                inp_new.オーナ = inst.処理町内会.コード;
                                inst.処理町内会.Max_入力データ番号++;
                                inp_new.データ番号 = inst.処理町内会.Max_入力データ番号;
                                inp_new.IDO.BYO10000 = inp_new.hani.HIDARISITA_IDO = inp_new.hani.MIGIUE_IDO = iti.ido;
                                inp_new.KEIDO.BYO10000 = inp_new.hani.HIDARISITA_KEIDO = inp_new.hani.MIGIUE_KEIDO = iti.keido;
                                inp_new.data_class = s_form_背景塗潰し.s_作成ID;
                                inp_new.kiten_oiban = (ushort)idx;
                                inp_new.flag = 1;

                                inp_new.al_attr.Add("A4");
                                inp_new.w_attr = "A4";
                                inp_new.attr_cnt = 1;

                                inp_new.pos_cnt = (ushort)inp.al_pos.Count;
                                                    
                                for (i = 0; i < inp.al_pos.Count; i++)
                                {
                                    iti_b = (Program.ITI)inp.al_pos[i];

                                    iti_new = new Program.ITI();
                                    iti_new.ido = iti_b.ido;
                                    iti_new.keido = iti_b.keido;

                                    inp_new.al_pos.Add(iti_new);
                                    inp_new.hani.RECT(iti_b);
                                }

                                inp_new.data_len = inp_new.データ長();

                                str = Program.INP_DATA_WRITE(inp_new);

                                if (str != "")
                                {
                                    MessageBox.Show("塗潰し追加エラー発生:" + str, "エラー");

                                    s_draw = false;

                                    inst.ML_on = false;

                                    return;
                                }

                                rec = new Program.リカバリー();
                                rec.区分 = 2;
                                rec.入力_新 = new Program.INP_DATA();
                                rec.入力_新.copy(inp_new);

                                q_end.al.Add(rec);

                                // Registered as one recovery list, as in the background branch.
                                Program.Add_SAVE(q_end);

                                Program.Set_町内会データ設定();

                                s_msg = "塗潰しデータを登録しました。";

                                inst.rect_画面 = new Program.RECT_L();

                                all_disp();

                                inst.ML_on = false;

                                s_draw = false;

                                return;
                            }
                        }

                        // Reached when no candidate passed the full-turn test.
                        dlg = new ダイアログ();

                        dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                        dlg.s_msg = "塗潰しデータが存在しません。";
                        dlg.s_proc = 1;
                        dlg.ShowDialog();

                        inst.ML_on = false;

                        s_draw = false;

                        return;
                    }
                    else
                    {
                        // Tracing mode with no start point yet (s_基点 has a zero coordinate): the
                        // press picks the line that becomes the first part of the polygon.
                        if (s_form_背景塗潰し.s_基点.ido == 0 || s_form_背景塗潰し.s_基点.keido == 0)
                        {
                            d_大 = double.MaxValue;

                            // INT[0] stays -1 if nothing qualifies; the check after both passes
                            // relies on that.
                            q_near.INT[0] = -1;

                            if (s_form_背景塗潰し.s_入力データ == true)
                            {
                                // Input lines are scanned first. With the strict < tests, a tie
                                // keeps the earlier candidate, so input wins a tie with
                                // background.
                                foreach (Program.QUEUE que in inst.al_表示順)
                                {
                                    if (que.al.Count == 0)
                                    {
                                        continue;
                                    }
                                    if (que.INT[1] != 2)
                                    {
                                        continue;
                                    }
                                    foreach (int n in que.al)
                                    {
                                        inp = (Program.INP_DATA)inst.al_DATA[n];

                                        str = (string)inp.al_attr[0];

                                        if (str == "B1")
                                        {
                                            continue;
                                        }
                                        if (str.Substring(0, 1) == "C")
                                        {
                                            continue;
                                        }
                                        if (inp.al_pos.Count == 0)
                                        {
                                            continue;
                                        }

                                        ii = 0;

                                        foreach (Program.QUEUE q_id in s_form_背景塗潰し.s_対象ID)
                                        {
                                            if (q_id.STR[0] == inp.data_class && q_id.INT[0] == 2)
                                            {
                                                ii = 1;
                                                break;
                                            }
                                        }
                                        if (ii == 0)
                                        {
                                            continue;
                                        }
                                        // Entries whose kiten.X is -999999 are skipped in this
                                        // search.
                                        if (inp.kiten.X == -999999)
                                        {
                                            continue;
                                        }

                                        // For each segment, when 点線分垂線設定 returns true the dho_d it
                                        // gives is compared; when it returns false, the distances
                                        // to both end vertices are compared instead.
                                        for (jj = 0; jj < inp.al_pos.Count - 1; jj++)
                                        {
                                            if (Program.点線分垂線設定(iti, (Program.ITI)inp.al_pos[jj], (Program.ITI)inp.al_pos[jj + 1], ref iti_始, ref dho_d))
                                            {
                                                if (dho_d < d_大)
                                                {
                                                    // In this first search INT[1] is 1 for input and 2
                                                    // for background (the reverse of the al_hit coding),
                                                    // INT[2] is always 1, and INT[3] is the segment or
                                                    // vertex index.
                                                    q_near.INT[0] = n;
                                                    q_near.INT[1] = 1;
                                                    q_near.INT[2] = 1;
                                                    q_near.INT[3] = jj;
                                                    d_大 = dho_d;
                                                }
                                            }
                                            else
                                            {
                                                dho_d = Program.CalcDistance(iti, (Program.ITI)inp.al_pos[jj]);
                                                if (dho_d < d_大)
                                                {
                                                    q_near.INT[0] = n;
                                                    q_near.INT[1] = 1;
                                                    q_near.INT[2] = 1;
                                                    q_near.INT[3] = jj;
                                                    d_大 = dho_d;
                                                }

                                                dho_d = Program.CalcDistance(iti, (Program.ITI)inp.al_pos[jj + 1]);
                                                if (dho_d < d_大)
                                                {
                                                    q_near.INT[0] = n;
                                                    q_near.INT[1] = 1;
                                                    q_near.INT[2] = 1;
                                                    q_near.INT[3] = jj + 1;
                                                    d_大 = dho_d;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Background lines are scanned second against the same running minimum
                            // d_大.
                            if (s_form_背景塗潰し.s_背景データ == true)
                            {
                                foreach (Program.QUEUE que in inst.al_表示順)
                                {
                                    if (que.al.Count == 0)
                                    {
                                        continue;
                                    }
                                    if (que.INT[1] != 1)
                                    {
                                        continue;
                                    }

                                    foreach (int m in que.al)
                                    {
                                        disp = (Program.DISP_DATA)inst.al_DISP[m];

                                        if (disp.al_pos.Count == 0)
                                        {
                                            continue;
                                        }

                                        ii = 0;

                                        foreach (Program.QUEUE q_id in s_form_背景塗潰し.s_対象ID)
                                        {
                                            if (q_id.STR[0] == disp.data_class && q_id.INT[0] == 1)
                                            {
                                                ii = 1;
                                                break;
                                            }
                                        }
                                        if (ii == 0)
                                        {
                                            continue;
                                        }
                                        if (disp.kiten.X == -999999)
                                        {
                                            continue;
                                        }

                                        for (jj = 0; jj < disp.al_pos.Count - 1; jj++)
                                        {
                                            if (Program.点線分垂線設定(iti, (Program.ITI)disp.al_pos[jj], (Program.ITI)disp.al_pos[jj + 1], ref iti_始, ref dho_d))
                                            {
                                                if (dho_d < d_大)
                                                {
                                                    q_near.INT[0] = m;
                                                    q_near.INT[1] = 2;
                                                    q_near.INT[2] = 1;
                                                    q_near.INT[3] = jj;
                                                    d_大 = dho_d;
                                                }
                                            }
                                            else
                                            {
                                                dho_d = Program.CalcDistance(iti, (Program.ITI)disp.al_pos[jj]);
                                                if (dho_d < d_大)
                                                {
                                                    q_near.INT[0] = m;
                                                    q_near.INT[1] = 2;
                                                    q_near.INT[2] = 1;
                                                    q_near.INT[3] = jj;
                                                    d_大 = dho_d;
                                                }

                                                dho_d = Program.CalcDistance(iti, (Program.ITI)disp.al_pos[jj + 1]);
                                                if (dho_d < d_大)
                                                {
                                                    q_near.INT[0] = m;
                                                    q_near.INT[1] = 2;
                                                    q_near.INT[2] = 1;
                                                    q_near.INT[3] = jj + 1;
                                                    d_大 = dho_d;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // There is no distance limit here: any qualifying line anywhere is
                            // taken, and this message appears only when none exists.
                            if (q_near.INT[0] == -1)
                            {
                                dlg = new ダイアログ();

                                dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                dlg.s_msg = "塗潰しデータが存在しません。";
                                dlg.s_proc = 1;
                                dlg.ShowDialog();

                                inst.ML_on = false;

                                s_draw = false;

                                return;
                            }

                            if (q_near.INT[1] == 1)
                            {
                                inp = (Program.INP_DATA)inst.al_DATA[q_near.INT[0]];
                                str = (string)inp.al_attr[0];

                                // A closed input shape (A3/A4) cannot start a trace.
                                if (str == "A3" || str == "A4")
                                {
                                    dlg = new ダイアログ();

                                    dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                    dlg.s_msg = "閉面の入力データに近接しています。";
                                    dlg.s_proc = 1;
                                    dlg.ShowDialog();

                                    inst.ML_on = false;

                                    s_draw = false;

                                    return;
                                }

                                // The chosen open line's vertices, copied in order, become the
                                // polygon under construction.
                                s_form_背景塗潰し.s_aL_pos.Clear();

                                foreach (Program.ITI pt in inp.al_pos)
                                {
                                    iti_b = new Program.ITI(pt.keido, pt.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_b);
                                }
                            }
                            else
                            {
                                disp = (Program.DISP_DATA)inst.al_DISP[q_near.INT[0]];
                                iti_a = (Program.ITI)disp.al_pos[0];
                                iti_b = (Program.ITI)disp.al_pos[disp.al_pos.Count - 1];

                                // A background line whose first and last points coincide is
                                // treated as closed and refused too.
                                if (iti_a.ido == iti_b.ido && iti_a.keido == iti_b.keido)
                                {
                                    dlg = new ダイアログ();

                                    dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                    dlg.s_msg = "閉面の入力データに近接しています。";
                                    dlg.s_proc = 1;
                                    dlg.ShowDialog();

                                    inst.ML_on = false;

                                    s_draw = false;

                                    return;
                                }

                                s_form_背景塗潰し.s_aL_pos.Clear();

                                foreach (Program.ITI pt in disp.al_pos)
                                {
                                    iti_b = new Program.ITI(pt.keido, pt.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_b);
                                }
                            }

                            // s_表示 1 enables the handle tests on the next press. The press point
                            // is stored in s_基点, so the next press takes the branch below.
                            s_form_背景塗潰し.s_表示 = 1;

                            s_form_背景塗潰し.s_基点.ido = iti.ido;
                            s_form_背景塗潰し.s_基点.keido = iti.keido;
                            // The form's own Add_SAVE runs after each change to s_aL_pos.
                            s_form_背景塗潰し.Add_SAVE();

                            s_form_背景塗潰し.Invalidate();

                            all_disp();

                            s_draw = false;

                            return;
                        }

                        // With the polygon shown, a press on one of its handles either closes the
                        // polygon or starts moving that handle.
                        if (s_form_背景塗潰し.s_表示 == 1)
                        {
                            for (ii = 0; ii < s_form_背景塗潰し.s_apt.Length; ii++)
                            {
                                if (s_form_背景塗潰し.s_apt[ii].X - inst.i_座標点半径 <= e.Location.X && s_form_背景塗潰し.s_apt[ii].X + inst.i_座標点半径 >= e.Location.X && s_form_背景塗潰し.s_apt[ii].Y - inst.i_座標点半径 <= e.Location.Y && s_form_背景塗潰し.s_apt[ii].Y + inst.i_座標点半径 >= e.Location.Y)
                                {
                                    // Ctrl on the first or last handle closes the polygon: the
                                    // first point is appended unless it already equals the last,
                                    // and SET_FACE is then called.
                                    if (s_key_Ctrl == true)
                                    {
                                        if (ii == 0 || ii == s_form_背景塗潰し.s_apt.Length - 1)
                                        {
                                            iti_始 = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
                                            // The last point is read at s_apt.Length - 1, so this
                                            // relies on s_apt holding one handle per point of
                                            // s_aL_pos.
                                            iti_終 = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_apt.Length - 1];
                                            if (iti_始.ido != iti_終.ido || iti_始.keido != iti_終.keido)
                                            {
                                                s_form_背景塗潰し.s_aL_pos.Add(iti_始);
                                            }

                                            SET_FACE();

                                            // Ctrl is cleared so the next press is not taken as
                                            // another close, and s_move -1 means no handle is
                                            // being moved.
                                            s_key_Ctrl = false;

                                            s_move = -1;

                                            return;
                                        }
                                    }
                                    // Any other handle hit records its index in s_move and ends
                                    // the press.
                                    s_move = ii;

                                    s_draw = false;

                                    return;
                                }
                            }
                        }

                        // A press within 3 pixels of the polygon's own outline, with 点線分垂線設定
                        // returning true, is ignored. Edges whose end handle is exactly at the
                        // press point are skipped, since the handle test above has already handled
                        // that.
                        for (jj = 0; jj < s_form_背景塗潰し.s_apt.Length - 1; jj++)
                        {
                            if (s_form_背景塗潰し.s_apt[jj] == e.Location || s_form_背景塗潰し.s_apt[jj + 1] == e.Location)
                            {
                                continue;
                            }
                            on_line = Program.点線分垂線設定(e.Location, s_form_背景塗潰し.s_apt[jj], s_form_背景塗潰し.s_apt[jj + 1], ref foot_pt, ref dist);
                            // Pixel distance: a press 2 px from an edge returns here, one 4 px
                            // away goes on to the line search.
                            if (dist <= 3)
                            {
                                if (on_line == true)
                                {
                                    s_draw = false;

                                    return;
                                }
                            }
                        }

                        // Second nearest-line search, this time recording the nearest point too.
                        // INT[1]: 1 input, 2 background, 3 the closing edge of a closed input
                        // shape. INT[2]: 1 foot on a segment, 2 a vertex. INT[3]: the segment or
                        // vertex index. iti_近: the point.
                        d_大 = double.MaxValue;

                        q_near.INT[0] = -1;

                        if (s_form_背景塗潰し.s_入力データ == true)
                        {
                            foreach (Program.QUEUE que in inst.al_表示順)
                            {
                                if (que.al.Count == 0)
                                {
                                    continue;
                                }
                                if (que.INT[1] != 2)
                                {
                                    continue;
                                }
                                foreach (int n in que.al)
                                {
                                    inp = (Program.INP_DATA)inst.al_DATA[n];

                                    // The INP_MANAGE ATTR[0] check is made for each member here,
                                    // though it depends only on the group.
                                    manage = (Program.INP_MANAGE)inst.al_ID[que.INT[2]];
                                    if (manage.ATTR[0] == 0)
                                    {
                                        continue;
                                    }

                                    str = (string)inp.al_attr[0];

                                    if (str == "B1")
                                    {
                                        continue;
                                    }
                                    if (str.Substring(0, 1) == "C")
                                    {
                                        continue;
                                    }
                                    if (inp.al_pos.Count == 0)
                                    {
                                        continue;
                                    }

                                    ii = 0;

                                    foreach (Program.QUEUE q_id in s_form_背景塗潰し.s_対象ID)
                                    {
                                        if (q_id.STR[0] == inp.data_class && q_id.INT[0] == 2)
                                        {
                                            ii = 1;
                                            break;
                                        }
                                    }
                                    if (ii == 0)
                                    {
                                        continue;
                                    }

                                    for (jj = 0; jj < inp.al_pos.Count - 1; jj++)
                                    {
                                        // A foot on a segment records the segment's index in
                                        // INT[3]; a vertex records its own index, so jj + 1 for
                                        // the far end.
                                        if (Program.点線分垂線設定(iti, (Program.ITI)inp.al_pos[jj], (Program.ITI)inp.al_pos[jj + 1], ref iti_垂, ref dho_d))
                                        {
                                            if (dho_d < d_大)
                                            {
                                                q_near.INT[0] = n;
                                                q_near.INT[1] = 1;
                                                q_near.INT[2] = 1;
                                                q_near.INT[3] = jj;
                                                iti_近.copy(iti_垂);
                                                d_大 = dho_d;
                                            }
                                        }
                                        else
                                        {
                                            dho_d = Program.CalcDistance(iti, (Program.ITI)inp.al_pos[jj]);
                                            if (dho_d < d_大)
                                            {
                                                q_near.INT[0] = n;
                                                q_near.INT[1] = 1;
                                                q_near.INT[2] = 2;
                                                q_near.INT[3] = jj;
                                                iti_近.copy((Program.ITI)inp.al_pos[jj]);
                                                d_大 = dho_d;
                                            }

                                            dho_d = Program.CalcDistance(iti, (Program.ITI)inp.al_pos[jj + 1]);
                                            if (dho_d < d_大)
                                            {
                                                q_near.INT[0] = n;
                                                q_near.INT[1] = 1;
                                                q_near.INT[2] = 2;
                                                q_near.INT[3] = jj + 1;
                                                iti_近.copy((Program.ITI)inp.al_pos[jj + 1]);
                                                d_大 = dho_d;
                                            }
                                        }
                                    }

                                    // For A3/A4 shapes whose ends differ, the segment from the
                                    // first vertex to the last is tested as well. If it is
                                    // nearest, INT[1] becomes 3 and INT[2]/INT[3] keep the values
                                    // from the earlier best.
                                    if ((string)inp.al_attr[0] == "A3" || (string)inp.al_attr[0] == "A4")
                                    {
                                        iti_a = (Program.ITI)inp.al_pos[0];
                                        iti_b = (Program.ITI)inp.al_pos[inp.al_pos.Count - 1];

                                        if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                        {
                                            if (Program.点線分垂線設定(iti, iti_a, iti_b, ref iti_垂, ref dho_d))
                                            {
                                                if (dho_d < d_大)
                                                {
                                                    q_near.INT[0] = n;
                                                    q_near.INT[1] = 3;
                                                    iti_近.copy(iti_垂);
                                                    d_大 = dho_d;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (s_form_背景塗潰し.s_背景データ == true)
                        {
                            foreach (Program.QUEUE que in inst.al_表示順)
                            {
                                if (que.al.Count == 0)
                                {
                                    continue;
                                }
                                if (que.INT[1] != 1)
                                {
                                    continue;
                                }

                                foreach (int m in que.al)
                                {
                                    disp = (Program.DISP_DATA)inst.al_DISP[m];

                                    if (disp.al_pos.Count == 0)
                                    {
                                        continue;
                                    }

                                    ii = 0;

                                    foreach (Program.QUEUE q_id in s_form_背景塗潰し.s_対象ID)
                                    {
                                        if (q_id.STR[0] == disp.data_class && q_id.INT[0] == 1)
                                        {
                                            ii = 1;
                                            break;
                                        }
                                    }
                                    if (ii == 0)
                                    {
                                        continue;
                                    }
                                    // Background entries with bSelect set are skipped in this
                                    // search.
                                    if (disp.bSelect == true)
                                    {
                                        continue;
                                    }

                                    for (jj = 0; jj < disp.al_pos.Count - 1; jj++)
                                    {
                                        if (Program.点線分垂線設定(iti, (Program.ITI)disp.al_pos[jj], (Program.ITI)disp.al_pos[jj + 1], ref iti_垂, ref dho_d))
                                        {
                                            if (dho_d < d_大)
                                            {
                                                q_near.INT[0] = m;
                                                q_near.INT[1] = 2;
                                                q_near.INT[2] = 1;
                                                q_near.INT[3] = jj;
                                                iti_近.copy(iti_垂);
                                                d_大 = dho_d;
                                            }
                                        }
                                        else
                                        {
                                            dho_d = Program.CalcDistance(iti, (Program.ITI)disp.al_pos[jj]);
                                            if (dho_d < d_大)
                                            {
                                                q_near.INT[0] = m;
                                                q_near.INT[1] = 2;
                                                q_near.INT[2] = 2;
                                                q_near.INT[3] = jj;
                                                iti_近.copy((Program.ITI)disp.al_pos[jj]);
                                                d_大 = dho_d;
                                            }

                                            dho_d = Program.CalcDistance(iti, (Program.ITI)disp.al_pos[jj + 1]);
                                            if (dho_d < d_大)
                                            {
                                                q_near.INT[0] = m;
                                                q_near.INT[1] = 2;
                                                q_near.INT[2] = 2;
                                                q_near.INT[3] = jj + 1;
                                                iti_近.copy((Program.ITI)disp.al_pos[jj + 1]);
                                                d_大 = dho_d;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // No line at all: the press is dropped silently.
                        if (q_near.INT[0] == -1)
                        {
                            s_draw = false;

                            return;
                        }

                        // d_大 is scaled by inst.fpx and must be at most 3. With fpx 0.5, a
                        // distance of 4 gives 2 and tracing goes on; a distance of 8 gives 4 and
                        // the press is dropped.
                        if (d_大 * inst.fpx > 3)
                        {
                            s_draw = false;

                            return;
                        }

                        // 作成ポリゴン線始端

                        if (q_near.INT[1] == 1)
                        {
                            // The chosen line is an input entry. Its points nearest to the
                            // polygon's first point (q_start) and last point (q_end) are found the
                            // same way as in the search above.
                            inp = (Program.INP_DATA)inst.al_DATA[q_near.INT[0]];

                            q_start.DOUBLE[0] = double.MaxValue;
                            iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
                            for (jj = 0; jj < inp.al_pos.Count - 1; jj++)
                            {
                                if (Program.点線分垂線設定(iti, (Program.ITI)inp.al_pos[jj], (Program.ITI)inp.al_pos[jj + 1], ref iti_垂, ref dho_d))
                                {
                                    // A foot records INT[2] 1 and its point in iti_始; a vertex
                                    // records INT[2] 2 and leaves iti_始 unchanged, so iti_始 is
                                    // meaningful only when INT[2] is 1.
                                    if (dho_d < q_start.DOUBLE[0])
                                    {
                                        q_start.INT[2] = 1;
                                        q_start.INT[3] = jj;
                                        q_start.DOUBLE[0] = dho_d;
                                        iti_始.copy(iti_垂);
                                    }
                                }
                                else
                                {
                                    dho_d = Program.CalcDistance(iti, (Program.ITI)inp.al_pos[jj]);
                                    if (dho_d < q_start.DOUBLE[0])
                                    {
                                        q_start.INT[2] = 2;
                                        q_start.INT[3] = jj;
                                        q_start.DOUBLE[0] = dho_d;
                                    }

                                    dho_d = Program.CalcDistance(iti, (Program.ITI)inp.al_pos[jj + 1]);
                                    if (dho_d < q_start.DOUBLE[0])
                                    {
                                        q_start.INT[2] = 2;
                                        q_start.INT[3] = jj + 1;
                                        q_start.DOUBLE[0] = dho_d;
                                    }

                                }
                            }
                            // 作成ポリゴン線最終

                            q_end.DOUBLE[0] = double.MaxValue;
                            // The same search for the polygon's last point fills q_end and iti_終.
                            iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];
                            for (jj = 0; jj < inp.al_pos.Count - 1; jj++)
                            {
                                if (Program.点線分垂線設定(iti, (Program.ITI)inp.al_pos[jj], (Program.ITI)inp.al_pos[jj + 1], ref iti_垂, ref dho_d))
                                {
                                    if (dho_d < q_end.DOUBLE[0])
                                    {
                                        q_end.INT[2] = 1;
                                        q_end.INT[3] = jj;
                                        q_end.DOUBLE[0] = dho_d;
                                        iti_終.copy(iti_垂);
                                    }
                                }
                                else
                                {
                                    dho_d = Program.CalcDistance(iti, (Program.ITI)inp.al_pos[jj]);
                                    if (dho_d < q_end.DOUBLE[0])
                                    {
                                        q_end.INT[2] = 2;
                                        q_end.INT[3] = jj;
                                        q_end.DOUBLE[0] = dho_d;
                                    }

                                    dho_d = Program.CalcDistance(iti, (Program.ITI)inp.al_pos[jj + 1]);
                                    if (dho_d < q_end.DOUBLE[0])
                                    {
                                        q_end.INT[2] = 2;
                                        q_end.INT[3] = jj + 1;
                                        q_end.DOUBLE[0] = dho_d;
                                    }
                                }
                            }

                            // Both ends farther than the limit (after scaling by fpx): the user is
                            // told that neither end touches the line.
                            if (q_start.DOUBLE[0] * inst.fpx > 3 && q_end.DOUBLE[0] * inst.fpx > 3)
                            {
                                dlg = new ダイアログ();

                                dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                dlg.s_msg = "両端とも接していません。";
                                dlg.s_proc = 1;
                                dlg.ShowDialog();

                                inst.ML_on = false;

                                s_draw = false;

                                return;
                            }

                            // Only the start touches, so the polygon is extended at its front with
                            // Insert(0, …), and s_SAVE_f_e is set to 0.
                            if (q_end.DOUBLE[0] * inst.fpx > 3)
                            {
                                // The start touches on a segment (INT[2] 1), at foot iti_始.
                                if (q_start.INT[2] == 1)
                                {
                                    // The start touch lies on a later segment than the pressed
                                    // point, so the walk goes down the line towards vertex 0, past
                                    // the press.
                                    if (q_start.INT[3] > q_near.INT[3])
                                    {
                                        // 作成始端

                                        iti_a = (Program.ITI)inp.al_pos[q_start.INT[3]];

                                        // The foot is skipped when it equals the segment's start
                                        // vertex, which the walk inserts anyway.
                                        if (iti_始.ido != iti_a.ido || iti_始.keido != iti_a.keido)
                                        {
                                            iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }

                                        // Inserting each vertex at index 0 reverses the walk.
                                        // Inserting v3, v2, v1, v0 leaves the list as v0, v1, v2,
                                        // v3, foot, old first point, so the new front edge runs
                                        // from the line end up to the touch.
                                        for (kk = q_start.INT[3]; kk >= 0; kk--)
                                        {
                                            iti_b = (Program.ITI)inp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }                                     

                                        s_form_背景塗潰し.Add_SAVE();

                                        // s_SAVE_f_e is 0 after a front extension and 1 after an
                                        // end extension or a close.
                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else if (q_start.INT[3] < q_near.INT[3])
                                    {
                                        // The pressed point is on a later segment: the foot is
                                        // always inserted, then vertices from the segment's end
                                        // vertex up to the last one. Starting at INT[3] + 1 keeps
                                        // the segment's start vertex out.
                                        iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                        s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);

                                        for (kk = q_start.INT[3] + 1; kk < inp.al_pos.Count; kk++)
                                        {
                                            iti_b = (Program.ITI)inp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }
                                        
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else
                                    {
                                        // Same segment: the side is chosen by distance from the
                                        // segment's start vertex. If the touch is nearer it than
                                        // the pressed point (say 2 against 5), the press lies
                                        // further along and the walk goes up; otherwise it goes
                                        // down through vertex 0.
                                        iti_a = (Program.ITI)inp.al_pos[q_start.INT[3]];
                                        dho_d = Program.CalcDistance(iti_a, iti_始);
                                        if (dho_d < Program.CalcDistance(iti_a, iti_近))
                                        {
                                            iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);

                                            for (kk = q_start.INT[3] + 1; kk < inp.al_pos.Count; kk++)
                                            {
                                                iti_b = (Program.ITI)inp.al_pos[kk];
                                                iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                                s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                            }                                         
                                        }
                                        else
                                        {
                                            iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);

                                            for (kk = q_start.INT[3]; kk >= 0; kk--)
                                            {
                                                iti_b = (Program.ITI)inp.al_pos[kk];
                                                iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                                s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                            }                                            
                                        }

                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                }
                                else // 入力ポリゴン線始端
                                {
                                    // The start touches at a vertex (INT[2] 2); there is no foot
                                    // to insert, and the vertex itself starts the walk.
                                    if (q_start.INT[3] > q_near.INT[3])
                                    {
                                        iti_a = (Program.ITI)inp.al_pos[q_start.INT[3]];
                                        // The vertex is inserted unless it coincides with the last
                                        // point of s_aL_pos; the walk then continues from the
                                        // vertex below it.
                                        iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                                        if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                        {
                                            iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }

                                        for (kk = q_start.INT[3] - 1; kk >= 0; kk--)
                                        {
                                            iti_b = (Program.ITI)inp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }

                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else
                                    {
                                        // Pressed point at the same or a later index: walk up from
                                        // the touched vertex to the end of the line. No distance
                                        // test is made here for the same-index case.
                                        iti_a = (Program.ITI)inp.al_pos[q_start.INT[3]];
                                        iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                                        if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                        {
                                            iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }

                                        for (kk = q_start.INT[3] + 1; kk < inp.al_pos.Count; kk++)
                                        {
                                            iti_b = (Program.ITI)inp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }
                                        
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                }
                            }

                            // Only the end touches: the mirror of the front case, appending with
                            // Add and setting s_SAVE_f_e to 1.
                            if (q_start.DOUBLE[0] * inst.fpx > 3) // 作成ポリゴン線最終
                            {
                                if (q_end.INT[2] == 1)
                                {
                                    // End foot on a later segment than the press: the foot is
                                    // appended unless it equals the segment start, then vertices
                                    // down to 0, so the new tail follows the line past the press.
                                    if (q_end.INT[3] > q_near.INT[3])
                                    {
                                        iti_a = (Program.ITI)inp.al_pos[q_end.INT[3]];

                                        if (iti_終.ido != iti_a.ido || iti_終.keido != iti_a.keido)
                                        {
                                            iti_new = new Program.ITI(iti_終.keido, iti_終.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }

                                        for (kk = q_end.INT[3]; kk >= 0; kk--)
                                        {
                                            iti_b = (Program.ITI)inp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }                                        

                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else if (q_end.INT[3] < q_near.INT[3])
                                    {
                                        // Pressed point further along: the foot, then the vertices
                                        // after the touched segment up to the line's end.
                                        iti_new = new Program.ITI(iti_終.keido, iti_終.ido);
                                        s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                        for (kk = q_end.INT[3] + 1; kk < inp.al_pos.Count; kk++)
                                        {
                                            iti_b = (Program.ITI)inp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }
                                        
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else
                                    {
                                        // Same segment: if the end foot is nearer the segment
                                        // start than the pressed point, walk up; otherwise walk
                                        // down through vertex 0.
                                        iti_a = (Program.ITI)inp.al_pos[q_end.INT[3]];
                                        dho_d = Program.CalcDistance(iti_a, iti_終);
                                        if (dho_d < Program.CalcDistance(iti_a, iti_近))
                                        {
                                            iti_new = new Program.ITI(iti_終.keido, iti_終.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                            for (kk = q_end.INT[3] + 1; kk < inp.al_pos.Count; kk++)
                                            {
                                                iti_b = (Program.ITI)inp.al_pos[kk];
                                                iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                            }                                           
                                        }
                                        else
                                        {
                                            iti_new = new Program.ITI(iti_終.keido, iti_終.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                            for (kk = q_end.INT[3]; kk >= 0; kk--)
                                            {
                                                iti_b = (Program.ITI)inp.al_pos[kk];
                                                iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                            }
                                          
                                        }

                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                }
                                else // 入力ポリゴン線最終
                                {
                                    // End touches at a vertex: the vertex is appended unless it
                                    // equals the current last point, then the walk starts at its
                                    // neighbour in the chosen direction.
                                    if (q_end.INT[3] > q_near.INT[3])
                                    {
                                        iti_a = (Program.ITI)inp.al_pos[q_end.INT[3]];
                                        iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                                        if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                        {
                                            iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }

                                        for (kk = q_end.INT[3] - 1; kk >= 0; kk--)
                                        {
                                            iti_b = (Program.ITI)inp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }

                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else
                                    {
                                        iti_a = (Program.ITI)inp.al_pos[q_end.INT[3]];
                                        iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                                        if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                        {
                                            iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }

                                        for (kk = q_end.INT[3] + 1; kk < inp.al_pos.Count; kk++)
                                        {
                                            iti_b = (Program.ITI)inp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }
                                        
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                }
                            }

                            // 双方に接続

                            iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];
                            // Both ends touch, so the line is walked from the end touch to the
                            // start touch and the polygon is closed. For a foot, kk starts at the
                            // segment's start vertex; for a vertex, one below it, since that
                            // vertex is appended here.
                            if (q_end.INT[2] == 1)
                            {
                                iti_a = iti_終;
                                kk = q_end.INT[3];
                            }
                            else
                            {
                                iti_a = (Program.ITI)inp.al_pos[q_end.INT[3]];
                                kk = q_end.INT[3] - 1;
                            }
                            if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                            {
                                iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                            }

                            iti_b = (Program.ITI)inp.al_pos[q_end.INT[3]];
                            // b_逆順 true means walk down (towards vertex 0): the press lies at a
                            // lower index than the end touch.
                            b_逆順 = q_end.INT[3] > q_near.INT[3];
                            if (q_end.INT[2] == 1 && q_end.INT[3] == q_near.INT[3])
                            {
                                // End foot on the pressed segment: walk down when the end foot is
                                // at least as far from the segment start as the pressed point,
                                // which means the press lies between them.
                                b_逆順 = !(Program.CalcDistance(iti_b, iti_終) < Program.CalcDistance(iti_b, iti_近));
                            }

                            // iti_a now becomes the vertex at the start touch's index, both for
                            // the same-segment tests and for the close below.
                            iti_a = (Program.ITI)inp.al_pos[q_start.INT[3]];
                            if (b_逆順)
                            {
                                // If walking down would never reach the start touch, the walk runs
                                // to vertex 0 and returns without closing. The user must connect
                                // the rest with another click. On the same segment it is reached
                                // when the start touch is nearer the segment's start than the end
                                // foot (as the forward walk below decides it).
                                if (q_end.INT[3] < q_start.INT[3] || q_end.INT[3] == q_start.INT[3] && !(q_end.INT[2] == 1 && (q_start.INT[2] == 2 || Program.CalcDistance(iti_a, iti_始) < Program.CalcDistance(iti_a, iti_終))))
                                {
                                    for (; kk >= 0; kk--)
                                    {
                                        iti_b = (Program.ITI)inp.al_pos[kk];
                                        iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                        s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                    }

                                    s_form_背景塗潰し.Add_SAVE();

                                    s_form_背景塗潰し.s_SAVE_f_e = 1;

                                    all_disp();

                                    s_draw = false;

                                    return;
                                }

                                // Example: line v0…v6, press on segment 2, end foot on segment 4,
                                // start foot on segment 0. kk runs 4 to 1, appending v4, v3, v2,
                                // v1; the start foot and the first point follow below.
                                for (; kk > q_start.INT[3]; kk--)
                                {
                                    iti_b = (Program.ITI)inp.al_pos[kk];
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }
                            }
                            else if (q_end.INT[3] < q_start.INT[3] || q_end.INT[3] == q_start.INT[3] && (q_end.INT[2] != 1 || q_start.INT[2] != 2 && !(Program.CalcDistance(iti_a, iti_始) < Program.CalcDistance(iti_a, iti_終))))
                            {
                                // Walking up reaches the start touch. Example: press on segment 4,
                                // end foot on segment 1, start foot on segment 5: v2 through v5
                                // are appended, then the start foot closes after v5.
                                for (kk = q_end.INT[3] + 1; kk <= q_start.INT[3]; kk++)
                                {
                                    iti_b = (Program.ITI)inp.al_pos[kk];
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }
                            }
                            else
                            {
                                // Walking up would never reach the start touch. Example: end foot
                                // on segment 3, start foot on segment 1, press on segment 5: v4 to
                                // v6 are appended and the method returns without closing.
                                for (kk = q_end.INT[3] + 1; kk < inp.al_pos.Count; kk++)
                                {
                                    iti_b = (Program.ITI)inp.al_pos[kk];
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }

                                s_form_背景塗潰し.Add_SAVE();

                                s_form_背景塗潰し.s_SAVE_f_e = 1;

                                all_disp();

                                s_draw = false;

                                return;
                            }

                            // The start foot is appended, and then the polygon's first point
                            // unless the foot is the same point, which closes the ring.
                            if (q_start.INT[2] == 1)
                            {
                                iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
                                if (iti_始.ido != iti_b.ido || iti_始.keido != iti_b.keido)
                                {
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }
                            }
                            else
                            {
                                // A downward walk stops above the start vertex, so it is appended
                                // here; an upward walk already included it.
                                if (b_逆順)
                                {
                                    iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }

                                iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
                                if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                {
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }
                            }

                            s_form_背景塗潰し.Add_SAVE();

                            s_form_背景塗潰し.s_SAVE_f_e = 1;

                            // After closing, SET_FACE is called; there is no all_disp call on this
                            // path, and it leaves through the return after the tracing block.
                            SET_FACE();
                        }
                        else if (q_near.INT[1] == 2)
                        {
                            // The chosen line is a background entry. The steps are the same as for
                            // the input branch above, run on disp.al_pos.
                            disp = (Program.DISP_DATA)inst.al_DISP[q_near.INT[0]];

                            q_start.DOUBLE[0] = double.MaxValue;
                            iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
                            for (jj = 0; jj < disp.al_pos.Count - 1; jj++)
                            { 
                                if (Program.点線分垂線設定(iti, (Program.ITI)disp.al_pos[jj], (Program.ITI)disp.al_pos[jj + 1], ref iti_垂, ref dho_d))
                                {
                                    if (dho_d < q_start.DOUBLE[0])
                                    {
                                        q_start.INT[2] = 1;
                                        q_start.INT[3] = jj;
                                        q_start.DOUBLE[0] = dho_d;
                                        iti_始.copy(iti_垂);
                                    }
                                }
                                else
                                {
                                    dho_d = Program.CalcDistance(iti, (Program.ITI)disp.al_pos[jj]);
                                    if (dho_d < q_start.DOUBLE[0])
                                    {
                                        q_start.INT[2] = 2;
                                        q_start.INT[3] = jj;
                                        q_start.DOUBLE[0] = dho_d;
                                    }

                                    dho_d = Program.CalcDistance(iti, (Program.ITI)disp.al_pos[jj + 1]);
                                    if (dho_d < q_start.DOUBLE[0])
                                    {
                                        q_start.INT[2] = 2;
                                        q_start.INT[3] = jj + 1;
                                        q_start.DOUBLE[0] = dho_d;
                                    }
                                }
                            }

                            q_end.DOUBLE[0] = double.MaxValue;
                            iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];
                            for (jj = 0; jj < disp.al_pos.Count - 1; jj++)
                            {
                                if (Program.点線分垂線設定(iti, (Program.ITI)disp.al_pos[jj], (Program.ITI)disp.al_pos[jj + 1], ref iti_垂, ref dho_d))
                                {
                                    if (dho_d < q_end.DOUBLE[0])
                                    {
                                        q_end.INT[2] = 1;
                                        q_end.INT[3] = jj;
                                        q_end.DOUBLE[0] = dho_d;
                                        iti_終.copy(iti_垂);
                                    }
                                }
                                else
                                {
                                    dho_d = Program.CalcDistance(iti, (Program.ITI)disp.al_pos[jj]);
                                    if (dho_d < q_end.DOUBLE[0])
                                    {
                                        q_end.INT[2] = 2;
                                        q_end.INT[3] = jj;
                                        q_end.DOUBLE[0] = dho_d;
                                    }

                                    dho_d = Program.CalcDistance(iti, (Program.ITI)disp.al_pos[jj + 1]);
                                    if (dho_d < q_end.DOUBLE[0])
                                    {
                                        q_end.INT[2] = 2;
                                        q_end.INT[3] = jj + 1;
                                        q_end.DOUBLE[0] = dho_d;
                                    }
                                }
                            }

                            // Both ends beyond the limit for this background line.
                            if (q_start.DOUBLE[0] * inst.fpx > 3 && q_end.DOUBLE[0] * inst.fpx > 3)
                            {
                                dlg = new ダイアログ();

                                dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                dlg.s_msg = "両端とも接していません。";
                                dlg.s_proc = 1;
                                dlg.ShowDialog();

                                inst.ML_on = false;

                                s_draw = false;

                                return;
                            }

                            // Front extension along the background line, with the same segment and
                            // vertex cases as the input branch.
                            if (q_end.DOUBLE[0] * inst.fpx > 3)
                            {
                                if (q_start.INT[2] == 1)
                                {
                                    if (q_start.INT[3] > q_near.INT[3])
                                    {
                                        // 作成始端

                                        iti_a = (Program.ITI)disp.al_pos[q_start.INT[3]];

                                        if (iti_始.ido != iti_a.ido || iti_始.keido != iti_a.keido)
                                        {
                                            iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }

                                        for (kk = q_start.INT[3]; kk >= 0; kk--)
                                        {
                                            iti_b = (Program.ITI)disp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }
                                      
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else if (q_start.INT[3] < q_near.INT[3])
                                    {
                                        iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                        s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);

                                        for (kk = q_start.INT[3] + 1; kk < disp.al_pos.Count; kk++)
                                        {
                                            iti_b = (Program.ITI)disp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }
                                       
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else
                                    {
                                        // Same-segment case, decided by distance from the
                                        // segment's start vertex as above.
                                        iti_a = (Program.ITI)disp.al_pos[q_start.INT[3]];
                                        dho_d = Program.CalcDistance(iti_a, iti_始);
                                        if (dho_d < Program.CalcDistance(iti_a, iti_近))
                                        {
                                            iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);

                                            for (kk = q_start.INT[3] + 1; kk < disp.al_pos.Count; kk++)
                                            {
                                                iti_b = (Program.ITI)disp.al_pos[kk];
                                                iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                                s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                            }

                                        }
                                        else
                                        {
                                            iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);

                                            for (kk = q_start.INT[3]; kk >= 0; kk--)
                                            {
                                                iti_b = (Program.ITI)disp.al_pos[kk];
                                                iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                                s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                            }
                                        }

                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                }
                                else // 入力ポリゴン線始端
                                {
                                    if (q_start.INT[3] > q_near.INT[3])
                                    {
                                        iti_a = (Program.ITI)disp.al_pos[q_start.INT[3]];
                                        iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                                        if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                        {
                                            iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }

                                        for (kk = q_start.INT[3] - 1; kk >= 0; kk--)
                                        {
                                            iti_b = (Program.ITI)disp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }

                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else
                                    {
                                        iti_a = (Program.ITI)disp.al_pos[q_start.INT[3]];
                                        iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                                        if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                        {
                                            iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }

                                        for (kk = q_start.INT[3] + 1; kk < disp.al_pos.Count; kk++)
                                        {
                                            iti_b = (Program.ITI)disp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                        }
                                       
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 0;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                }
                            }

                            // End-only extension along the background line.
                            if (q_start.DOUBLE[0] * inst.fpx > 3) // 作成ポリゴン線最終
                            {
                                if (q_end.INT[2] == 1)
                                {
                                    if (q_end.INT[3] > q_near.INT[3])
                                    {
                                        iti_a = (Program.ITI)disp.al_pos[q_end.INT[3]];

                                        if (iti_終.ido != iti_a.ido || iti_終.keido != iti_a.keido)
                                        {
                                            iti_new = new Program.ITI(iti_終.keido, iti_終.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }

                                        for (kk = q_end.INT[3]; kk >= 0; kk--)
                                        {
                                            iti_b = (Program.ITI)disp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }
                                   
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else if (q_end.INT[3] < q_near.INT[3])
                                    {
                                        iti_new = new Program.ITI(iti_終.keido, iti_終.ido);
                                        s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        for (kk = q_end.INT[3] + 1; kk < disp.al_pos.Count; kk++)
                                        {
                                            iti_b = (Program.ITI)disp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }
                                        
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else
                                    {
                                        // Same-segment end case: walk up when the end foot is
                                        // nearer the segment start than the pressed point.
                                        iti_a = (Program.ITI)disp.al_pos[q_end.INT[3]];
                                        dho_d = Program.CalcDistance(iti_a, iti_終);
                                        if (dho_d < Program.CalcDistance(iti_a, iti_近))
                                        {
                                            iti_new = new Program.ITI(iti_終.keido, iti_終.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                            for (kk = q_end.INT[3] + 1; kk < disp.al_pos.Count; kk++)
                                            {
                                                iti_b = (Program.ITI)disp.al_pos[kk];
                                                iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                            }
                                        }
                                        else
                                        {
                                            iti_new = new Program.ITI(iti_終.keido, iti_終.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                            for (kk = q_end.INT[3]; kk >= 0; kk--)
                                            {
                                                iti_b = (Program.ITI)disp.al_pos[kk];
                                                iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                            }

                                        }

                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                }
                                else 
                                {
                                    if (q_end.INT[3] > q_near.INT[3])
                                    {
                                        iti_a = (Program.ITI)disp.al_pos[q_end.INT[3]];
                                        iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                                        if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                        {
                                            iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }

                                        for (kk = q_end.INT[3] - 1; kk >= 0; kk--)
                                        {
                                            iti_b = (Program.ITI)disp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }

                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;

                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                    else
                                    {
                                        iti_a = (Program.ITI)disp.al_pos[q_end.INT[3]];
                                        iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                                        if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                        {
                                            iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }

                                        for (kk = q_end.INT[3] + 1; kk < disp.al_pos.Count; kk++)
                                        {
                                            iti_b = (Program.ITI)disp.al_pos[kk];
                                            iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                            s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                        }
                                        
                                        s_form_背景塗潰し.Add_SAVE();

                                        s_form_背景塗潰し.s_SAVE_f_e = 1;
                                        
                                        all_disp();

                                        s_draw = false;

                                        return;
                                    }
                                }
                            }

                            // 双方に接続

                            iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];
                            // Both ends touch the background line: walk from the end touch to the
                            // start touch and close, as in the input branch.
                            if (q_end.INT[2] == 1)
                            {
                                iti_a = iti_終;
                                kk = q_end.INT[3];
                            }
                            else
                            {
                                iti_a = (Program.ITI)disp.al_pos[q_end.INT[3]];
                                kk = q_end.INT[3] - 1;
                            }
                            if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                            {
                                iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                            }

                            iti_b = (Program.ITI)disp.al_pos[q_end.INT[3]];
                            // Walk direction, with the same rule as for input lines.
                            b_逆順 = q_end.INT[3] > q_near.INT[3];
                            if (q_end.INT[2] == 1 && q_end.INT[3] == q_near.INT[3])
                            {
                                b_逆順 = !(Program.CalcDistance(iti_b, iti_終) < Program.CalcDistance(iti_b, iti_近));
                            }

                            iti_a = (Program.ITI)disp.al_pos[q_start.INT[3]];
                            if (b_逆順)
                            {
                                if (q_end.INT[3] < q_start.INT[3] || q_end.INT[3] == q_start.INT[3] && !(q_end.INT[2] == 1 && (q_start.INT[2] == 2 || Program.CalcDistance(iti_a, iti_始) < Program.CalcDistance(iti_a, iti_終))))
                                {
                                    for (; kk >= 0; kk--)
                                    {
                                        iti_b = (Program.ITI)disp.al_pos[kk];
                                        iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                        s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                    }

                                    s_form_背景塗潰し.Add_SAVE();

                                    s_form_背景塗潰し.s_SAVE_f_e = 1;

                                    all_disp();

                                    s_draw = false;

                                    return;
                                }

                                // Vertices strictly above the start touch's index are appended,
                                // then the start point and the close follow.
                                for (; kk > q_start.INT[3]; kk--)
                                {
                                    iti_b = (Program.ITI)disp.al_pos[kk];
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }
                            }
                            else if (q_end.INT[3] < q_start.INT[3] || q_end.INT[3] == q_start.INT[3] && (q_end.INT[2] != 1 || q_start.INT[2] != 2 && !(Program.CalcDistance(iti_a, iti_始) < Program.CalcDistance(iti_a, iti_終))))
                            {
                                // Upward walk up to and including the start touch's vertex.
                                for (kk = q_end.INT[3] + 1; kk <= q_start.INT[3]; kk++)
                                {
                                    iti_b = (Program.ITI)disp.al_pos[kk];
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }
                            }
                            else
                            {
                                // The start touch cannot be reached going up: the tail runs to the
                                // line's end and the polygon stays open.
                                for (kk = q_end.INT[3] + 1; kk < disp.al_pos.Count; kk++)
                                {
                                    iti_b = (Program.ITI)disp.al_pos[kk];
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }

                                s_form_背景塗潰し.Add_SAVE();

                                s_form_背景塗潰し.s_SAVE_f_e = 1;

                                all_disp();

                                s_draw = false;

                                return;
                            }

                            if (q_start.INT[2] == 1)
                            {
                                iti_new = new Program.ITI(iti_始.keido, iti_始.ido);
                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
                                if (iti_始.ido != iti_b.ido || iti_始.keido != iti_b.keido)
                                {
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }
                            }
                            else
                            {
                                if (b_逆順)
                                {
                                    iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }

                                iti_b = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
                                if (iti_a.ido != iti_b.ido || iti_a.keido != iti_b.keido)
                                {
                                    iti_new = new Program.ITI(iti_b.keido, iti_b.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }
                            }

                            s_form_背景塗潰し.Add_SAVE();

                            s_form_背景塗潰し.s_SAVE_f_e = 1;

                            // Same close as the input branch, again without all_disp on this path.
                            SET_FACE();
                        }
                        else
                        {
                            // The nearest part was the closing edge of a closed input shape
                            // (INT[1] 3). inp_new refers to that existing entry; no new record is
                            // made. Only its first and last vertices matter here.
                            inp_new = (Program.INP_DATA)inst.al_DATA[q_near.INT[0]];

                            q_start.DOUBLE[0] = double.MaxValue;
                            iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];

                            // Each polygon end is matched to whichever of vertex 0 and the last
                            // vertex is nearer; on a tie vertex 0 is kept, because the test is a
                            // strict <.
                            dho_d = Program.CalcDistance(iti, (Program.ITI)inp_new.al_pos[0]);
                            if (dho_d < q_start.DOUBLE[0])
                            {
                                q_start.INT[3] = 0;
                                q_start.DOUBLE[0] = dho_d;
                            }

                            dho_d = Program.CalcDistance(iti, (Program.ITI)inp_new.al_pos[inp_new.al_pos.Count - 1]);
                            if (dho_d < q_start.DOUBLE[0])
                            {
                                q_start.INT[3] = inp_new.al_pos.Count - 1;
                                q_start.DOUBLE[0] = dho_d;
                            }

                            q_end.DOUBLE[0] = double.MaxValue;
                            iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                            dho_d = Program.CalcDistance(iti, (Program.ITI)inp_new.al_pos[0]);
                            if (dho_d < q_end.DOUBLE[0])
                            {
                                q_end.INT[3] = 0;
                                q_end.DOUBLE[0] = dho_d;
                            }

                            dho_d = Program.CalcDistance(iti, (Program.ITI)inp_new.al_pos[inp_new.al_pos.Count - 1]);
                            if (dho_d < q_end.DOUBLE[0])
                            {
                                q_end.INT[3] = inp_new.al_pos.Count - 1;
                                q_end.DOUBLE[0] = dho_d;
                            }

                            // Neither polygon end is close enough to either endpoint of the
                            // closing edge.
                            if (q_start.DOUBLE[0] * inst.fpx > 3 && q_end.DOUBLE[0] * inst.fpx > 3)
                            {
                                dlg = new ダイアログ();

                                dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                dlg.s_msg = "両端とも接していません。";
                                dlg.s_proc = 1;
                                dlg.ShowDialog();

                                inst.ML_on = false;

                                s_draw = false;

                                return;
                            }

                            if (q_end.DOUBLE[0] * inst.fpx > 3)
                            {
                                iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];

                                // Start nearest vertex 0: vertex 0 is inserted unless it equals
                                // the current first point, then the last vertex in front of it, so
                                // the new front edge runs along the closing edge from the last
                                // vertex to vertex 0.
                                if (q_start.INT[3] == 0)
                                {
                                    iti_a = (Program.ITI)inp_new.al_pos[0];
                                    if (iti_a.ido != iti.ido || iti_a.keido != iti.keido)
                                    {
                                        iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                        s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                    }

                                    iti_a = (Program.ITI)inp_new.al_pos[inp_new.al_pos.Count - 1];
                                    iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                    s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);

                                    s_form_背景塗潰し.Add_SAVE();

                                    s_form_背景塗潰し.s_SAVE_f_e = 0;

                                    all_disp();

                                    s_draw = false;

                                    return;
                                }
                                else
                                {
                                    // Start nearest the last vertex: the mirror, with the last
                                    // vertex inserted first and vertex 0 put in front of it.
                                    iti_a = (Program.ITI)inp_new.al_pos[inp_new.al_pos.Count - 1];
                                    if (iti_a.ido != iti.ido || iti_a.keido != iti.keido)
                                    {
                                        iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                        s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);
                                    }

                                    iti_a = (Program.ITI)inp_new.al_pos[0];
                                    iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                    s_form_背景塗潰し.s_aL_pos.Insert(0, iti_new);

                                    s_form_背景塗潰し.Add_SAVE();

                                    s_form_背景塗潰し.s_SAVE_f_e = 0;

                                    all_disp();

                                    s_draw = false;

                                    return;
                                }
                            }

                            if (q_start.DOUBLE[0] * inst.fpx > 3)
                            {
                                iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];

                                // End-only case: the nearer endpoint is appended unless it equals
                                // the current last point, then the other endpoint, so the tail
                                // follows the closing edge.
                                if (q_end.INT[3] == 0)
                                {
                                    iti_a = (Program.ITI)inp_new.al_pos[0];
                                    if (iti_a.ido != iti.ido || iti_a.keido != iti.keido)
                                    {
                                        iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                        s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                    }

                                    iti_a = (Program.ITI)inp_new.al_pos[inp_new.al_pos.Count - 1];
                                    iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                    s_form_背景塗潰し.Add_SAVE();

                                    s_form_背景塗潰し.s_SAVE_f_e = 1;

                                    all_disp();

                                    s_draw = false;

                                    return;
                                }
                                else
                                {
                                    iti_a = (Program.ITI)inp_new.al_pos[inp_new.al_pos.Count - 1];
                                    if (iti_a.ido != iti.ido || iti_a.keido != iti.keido)
                                    {
                                        iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                        s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                    }

                                    iti_a = (Program.ITI)inp_new.al_pos[0];
                                    iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                    s_form_背景塗潰し.Add_SAVE();

                                    s_form_背景塗潰し.s_SAVE_f_e = 1;

                                    all_disp();

                                    s_draw = false;

                                    return;
                                }
                            }

                            iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_aL_pos.Count - 1];
                            // Both ends touch: the nearer endpoint, the other endpoint, and then
                            // the polygon's first point unless it equals that endpoint, which
                            // closes the ring across the closing edge.
                            if (q_end.INT[3] == 0)
                            {
                                iti_a = (Program.ITI)inp_new.al_pos[0];
                                if (iti_a.ido != iti.ido || iti_a.keido != iti.keido)
                                {
                                    iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }

                                iti_a = (Program.ITI)inp_new.al_pos[inp_new.al_pos.Count - 1];
                                iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                // iti now holds the polygon's first point; the ring is closed only
                                // when it differs from the endpoint just appended.
                                iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
                                if (iti_a.ido != iti.ido || iti_a.keido != iti.keido)
                                {
                                    iti_new = new Program.ITI(iti.keido, iti.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }

                                s_form_背景塗潰し.Add_SAVE();

                                s_form_背景塗潰し.s_SAVE_f_e = 1;
                                
                                SET_FACE();
                            }
                            else
                            {
                                iti_a = (Program.ITI)inp_new.al_pos[inp_new.al_pos.Count - 1];
                                if (iti_a.ido != iti.ido || iti_a.keido != iti.keido)
                                {
                                    iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }

                                iti_a = (Program.ITI)inp_new.al_pos[0];
                                iti_new = new Program.ITI(iti_a.keido, iti_a.ido);
                                s_form_背景塗潰し.s_aL_pos.Add(iti_new);

                                iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
                                if (iti_a.ido != iti.ido || iti_a.keido != iti.keido)
                                {
                                    iti_new = new Program.ITI(iti.keido, iti.ido);
                                    s_form_背景塗潰し.s_aL_pos.Add(iti_new);
                                }

                                s_form_背景塗潰し.Add_SAVE();

                                s_form_背景塗潰し.s_SAVE_f_e = 1;
                                
                                SET_FACE();
                            }
                            
                        }
                    }

                    // In background-fill mode, every path that reaches the end of the mode block
                    // returns here, so none of the modes below sees the press.
                    return;
                }
            }

            if (s_pos > -1)
            {
                // Reset first, so a miss leaves s_pos_データ変更 at -1.
                s_pos_データ変更 = -1;

                inp = (Program.INP_DATA)inst.al_DATA[s_pos];

                // Handles are picked only when the item's change form has s_op 10, is not in
                // 戻しクリック state, and has at least one handle point.
                if (inp.form_データ変更.s_op == 10 && inp.form_データ変更.s_戻しクリック == false && inp.form_データ変更.s_apt != null && inp.form_データ変更.s_apt.Length > 0)
                {
                    for (idx = 0; idx < inp.form_データ変更.s_apt.Length; idx++)
                    {
                        if (inp.form_データ変更.s_apt[idx].X - inst.i_座標点半径 <= e.Location.X && inp.form_データ変更.s_apt[idx].X + inst.i_座標点半径 >= e.Location.X && inp.form_データ変更.s_apt[idx].Y - inst.i_座標点半径 <= e.Location.Y && inp.form_データ変更.s_apt[idx].Y + inst.i_座標点半径 >= e.Location.Y)
                        {
                            // The hit index is recorded and the press ends, with the cross cursor
                            // unless b_カーソル無変更 is set.
                            s_pos_データ変更 = idx;

                            if (!inst.b_カーソル無変更) this.Cursor = Cursors.Cross;

                            s_draw = false;

                            return;
                        }
                    }
                }
            }

            if (s_haikei_pos > -1)
            {
                // Same handle pick for the background change form. Here only a null s_apt is
                // excluded, and an empty array simply finds nothing.
                s_pos_背景変更 = -1;

                if (s_form_背景変更.s_apt != null)
                {
                    for (idx = 0; idx < s_form_背景変更.s_apt.Length; idx++)
                    {
                        if (s_form_背景変更.s_apt[idx].X - inst.i_座標点半径 <= e.Location.X && s_form_背景変更.s_apt[idx].X + inst.i_座標点半径 >= e.Location.X && s_form_背景変更.s_apt[idx].Y - inst.i_座標点半径 <= e.Location.Y && s_form_背景変更.s_apt[idx].Y + inst.i_座標点半径 >= e.Location.Y)
                        {
                            s_pos_背景変更 = idx;

                            if (!inst.b_カーソル無変更) this.Cursor = Cursors.Cross;

                            s_draw = false;

                            return;
                        }
                    }
                }
            }

            if (s_form_データ入力 != null)
            {
                // Reset first; a press that misses every handle leaves s_pos_データ入力 at -1 and goes
                // on to the later modes.
                s_pos_データ入力 = -1;

                if (s_form_データ入力.s_apt != null)
                {

                    // The record's position and press point are saved in old_kiten and old_point
                    // only when this press is at a different pixel from the stored one, so
                    // repeated presses on one spot keep the first saved position.
                    if (s_form_データ入力.s_inp.old_point != e.Location)
                    {
                        s_form_データ入力.s_inp.old_kiten.ido = s_form_データ入力.s_inp.IDO.BYO10000;
                        s_form_データ入力.s_inp.old_kiten.keido = s_form_データ入力.s_inp.KEIDO.BYO10000;
                        s_form_データ入力.s_inp.old_point = e.Location;
                    }

                    // Handle hit test on the data-input form, same square test as above.
                    for (idx = 0; idx < s_form_データ入力.s_apt.Length; idx++)
                    {
                        if (s_form_データ入力.s_apt[idx].X - inst.i_座標点半径 <= e.Location.X && s_form_データ入力.s_apt[idx].X + inst.i_座標点半径 >= e.Location.X && s_form_データ入力.s_apt[idx].Y - inst.i_座標点半径 <= e.Location.Y && s_form_データ入力.s_apt[idx].Y + inst.i_座標点半径 >= e.Location.Y)
                        {
                            s_pos_データ入力 = idx;

                            if (!inst.b_カーソル無変更) this.Cursor = Cursors.Cross;

                            s_draw = false;

                            return;
                        }
                    }
                }
            }

            if (s_form_背景データ入力 != null)
            {
                s_pos_背景入力 = -1;

                if (s_form_背景データ入力.s_apt != null)
                {

                    // The same old-position snapshot for the background-input form's s_disp.
                    if (s_form_背景データ入力.s_disp.old_point != e.Location)
                    {
                        s_form_背景データ入力.s_disp.old_kiten.ido = s_form_背景データ入力.s_disp.IDO.BYO10000;
                        s_form_背景データ入力.s_disp.old_kiten.keido = s_form_背景データ入力.s_disp.KEIDO.BYO10000;
                        s_form_背景データ入力.s_disp.old_point = e.Location;
                    }

                    for (idx = 0; idx < s_form_背景データ入力.s_apt.Length; idx++)
                    {
                        if (s_form_背景データ入力.s_apt[idx].X - inst.i_座標点半径 <= e.Location.X && s_form_背景データ入力.s_apt[idx].X + inst.i_座標点半径 >= e.Location.X && s_form_背景データ入力.s_apt[idx].Y - inst.i_座標点半径 <= e.Location.Y && s_form_背景データ入力.s_apt[idx].Y + inst.i_座標点半径 >= e.Location.Y)
                        {
                            s_pos_背景入力 = idx;

                            if (!inst.b_カーソル無変更) this.Cursor = Cursors.Cross;

                            s_draw = false;

                            return;
                        }
                    }
                }
            }

            if (s_form_表入力 != null)
            {
                // The press position is shown as text: coord is loaded with iti.ido, BYO_TO_DO
                // fills MOJI for s_緯度, and the same is then done with iti.keido for s_経度.
                Program.CALC_座標戻し(ref iti, e.Location);

                coord.BYO10000 = iti.ido;
                coord.BYO_TO_DO();
                s_form_表入力.s_緯度 = coord.MOJI;

                coord.BYO10000 = iti.keido;
                coord.BYO_TO_DO();
                s_form_表入力.s_経度 = coord.MOJI;

                s_form_表入力.Invalidate();

                // The table-input form takes every press while it is open; nothing later runs.
                all_disp();

                inst.ML_on = false;

                s_draw = false;

                return;
            }

            if (Form_sydaVia.s_form_変更 != null)
            {
                // An item is selected (both change indexes set) and the change form's s_pos is 1:
                // the press gives the item's new position, and the form's list is refreshed
                // through Set_変更LV.
                if (inst.i_change_al_pos != -1 && inst.i_change_al_line != -1 && Form_sydaVia.s_form_変更.s_pos == 1)
                {
                    Program.CALC_座標戻し(ref iti, e.Location);

                    Form_sydaVia.s_form_変更.s_inp.IDO.BYO10000 = iti.ido;
                    Form_sydaVia.s_form_変更.s_inp.KEIDO.BYO10000 = iti.keido;
                    Form_sydaVia.s_form_変更.Set_変更LV();

                    画面PB.Invalidate();

                    inst.ML_on = false;

                    s_draw = false;

                    return;
                }

                // With b_change_kiten set, an item is picked by pressing near its kiten screen
                // point.
                if (inst.b_change_kiten == true)
                {
                    foreach (Program.QUEUE que in inst.al_表示順)
                    {
                        if (que.al.Count == 0)
                        {
                            continue;
                        }

                        if (que.INT[1] != 2)
                        {
                            continue;
                        }

                        foreach (int k in que.al)
                        {
                            inp = (Program.INP_DATA)inst.al_DATA[k];

                            str = (string)inp.al_attr[0];
                            if (str == "B1")
                            {
                                continue;
                            }
                            
                            if (str.Substring(0, 1) == "C")
                            {
                                continue;
                            }                           
                            
                            // The kiten must be within i_change_size pixels on both axes, edges
                            // included; with size 5 and kiten (200,120), a press at (205,115)
                            // picks it and one at (206,120) does not.
                            if (inp.kiten.X - inst.i_change_size > e.X || inp.kiten.X + inst.i_change_size < e.X || inp.kiten.Y - inst.i_change_size > e.Y || inp.kiten.Y + inst.i_change_size < e.Y)
                            {
                                continue;
                            }
                            
                            for (ii = 0; ii < inst.al_CHANGE.Count; ii++)
                            {
                                change = (Program.CHANGE)inst.al_CHANGE[ii];
                                if (change.pos != k)
                                {
                                    continue;
                                }
                                if (change.line != 0)
                                {
                                    continue;
                                }
                                     
                                inst.i_change_al_pos = k;
                                inst.i_change_al_line = 0;
                                // s_pos -1 resets the change form before its fields are loaded
                                // from the picked item.
                                Form_sydaVia.s_form_変更.s_pos = -1;

                                Form_sydaVia.s_form_変更.s_inp.IDO.BYO10000 = inp.IDO.BYO10000;
                                Form_sydaVia.s_form_変更.s_inp.KEIDO.BYO10000 = inp.KEIDO.BYO10000;
                                // The names are copied as new TEXT objects built from NO and
                                // VALUE, so edits in the form do not go into inp.al_name.
                                Form_sydaVia.s_form_変更.s_inp.al_name.Clear();

                                for (ii = 0; ii < inp.al_name.Count; ii++)
                                {
                                    text = (Program.TEXT)inp.al_name[ii];
                                    Form_sydaVia.s_form_変更.s_inp.al_name.Add(new Program.TEXT(text.NO, text.VALUE));
                                }
                                Form_sydaVia.s_form_変更.Set_変更LV();

                                画面PB.Invalidate();

                                s_draw = false;
                            
                                return;
                            }
                        }
                    }
                }

                // With b_change_text_sence set, the press picks the first al_CHANGE entry that has
                // a text rectangle containing it; that entry's pos and line become the selection.
                if (inst.b_change_text_sence == true)
                {
                    for (ii = 0; ii < inst.al_CHANGE.Count; ii++)
                    {
                        change = (Program.CHANGE)inst.al_CHANGE[ii];

                        inp = (Program.INP_DATA)inst.al_DATA[change.pos];
                        foreach (Rectangle rect in change.al_Rectangle)
                        {
                            // The edges count as inside: a rectangle at X 10 with Width 20 accepts
                            // presses at X 10 through 30.
                            if (rect.X <= e.X && rect.X + rect.Width >= e.X && rect.Y <= e.Y && rect.Y + rect.Height >= e.Y)
                            {
                                inst.i_change_al_pos = change.pos;
                                inst.i_change_al_line = change.line;
                                Form_sydaVia.s_form_変更.s_pos = -1;

                                Form_sydaVia.s_form_変更.s_inp.IDO.BYO10000 = inp.IDO.BYO10000;
                                Form_sydaVia.s_form_変更.s_inp.KEIDO.BYO10000 = inp.KEIDO.BYO10000;
                                Form_sydaVia.s_form_変更.s_inp.al_name.Clear();

                                for (ii = 0; ii < inp.al_name.Count; ii++)
                                {
                                    text = (Program.TEXT)inp.al_name[ii];
                                    Form_sydaVia.s_form_変更.s_inp.al_name.Add(new Program.TEXT(text.NO, text.VALUE));
                                }
                                Form_sydaVia.s_form_変更.Set_変更LV();

                                画面PB.Invalidate();

                                s_draw = false;

                                return;       
                            }
                        }
                    }
                }
            }

            // Reference lookup: a press on a matching label opens the Excel workbook, or the sheet
            // within it, named by the label's first text.
            if (inst.al_参照.Count > 0)
            {
                foreach (Program.参照 ref_item in inst.al_参照)
                {
                    // Entries whose 参照ID is not found by CheckInpID (a result below 0) are
                    // skipped.
                    idx = CheckInpID(ref_item.st_参照ID);

                    if (idx < 0)
                    {
                        continue;
                    }

                    foreach (Program.INP_DATA data in inst.al_DATA)
                    {
                        // Only records for which 入力データ読み飛ばし returns true are looked at.
                        if (Program.入力データ読み飛ばし(data) == false)
                        {
                            continue;
                        }
                        if (data.data_class != ref_item.st_参照ID)
                        {
                            continue;
                        }
                        if (data.al_name.Count == 0)
                        {
                            continue;
                        }
                        // The press must fall inside the record's 文字範囲, in picture-box pixels.
                        if (Program.IsIn(e.Location, data.文字範囲) == false)
                        {
                            continue;
                        }

                        text = (Program.TEXT)data.al_name[0];
                        str = text.VALUE;

                        // The first name's VALUE is passed through Omit_改行空白 and then compared
                        // with sheet names or file names.
                        Program.Omit_改行空白(ref str);

                        // b_dir false: st_参照ファイル names one workbook, and the label selects a sheet
                        // inside it.
                        if (ref_item.b_dir == false)
                        {
                            try
                            {
                                if (File.Exists(ref_item.st_参照ファイル) == false)
                                {
                                    dlg = new ダイアログ();

                                    dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                    dlg.s_msg = "EXCEL参照ファイル(" + ref_item.st_参照ファイル + ") 存在しません。";
                                    dlg.s_proc = 1;
                                    dlg.ShowDialog();

                                    inst.ML_on = false;

                                    s_draw = false;

                                    return;
                                }

                                // A new Excel instance is started when none exists yet, when
                                // st_画面切替 is "1", or when a different file was opened last;
                                // otherwise the open instance is reused.
                                if (inst.objClassType == null || inst.st_画面切替 == "1" || inst.st_参照ファイル != ref_item.st_参照ファイル)
                                {
                                    if (inst.objApp != null)
                                    {
                                        Marshal.ReleaseComObject(inst.objApp);

                                        inst.objApp = null;
                                    }

                                    // The stored process id is looked for among running processes
                                    // first, because Process.GetProcessById throws when no process
                                    // has that id.
                                    Process[] p = Process.GetProcesses();
                                    foreach (Process j in p)
                                    {
                                        if (j.Id == inst.i_エクセルID)
                                        {
                                            Process app2;

                                            app2 = Process.GetProcessById(inst.i_エクセルID);
                                            app2.Kill();

                                            break;
                                        }
                                    }

                                    // Excel is created late-bound from the "Excel.Application"
                                    // ProgID, and every call on it goes through InvokeMember.
                                    inst.objClassType = Type.GetTypeFromProgID("Excel.Application");
                                    inst.objApp = Activator.CreateInstance(inst.objClassType);
                                    
                                    // The process id is recorded so that this instance can be
                                    // ended the next time a new one is needed.
                                    inst.i_エクセルID = Program.エクセルプロセス取得();
                                }

                                inst.objBooks = inst.objApp.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, inst.objApp, null);

                                inst.st_参照ファイル = ref_item.st_参照ファイル;

                                // Open is tried with 13 arguments first. On failure the catch sets
                                // idx to 1 and the loop step makes it 2, so the retry passes 15
                                // arguments; a second failure stores st_ERR and ends the press.
                                for (idx = 0; ; idx++)
                                {
                                    try
                                    {
                                        if (idx == 0)
                                        {
                                            args = new object[13];
                                        }
                                        else
                                        {
                                            args = new object[15];
                                        }

                                        for (ii = 0; ii < args.Length; ii++)
                                        {
                                            // Every argument except the file name is Type.Missing,
                                            // so Excel uses its defaults for those.
                                            args[ii] = Type.Missing;
                                        }

                                        args[0] = inst.st_参照ファイル;
                                    
                                        inst.objBook = inst.objBooks.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, inst.objBooks, args);
                                    
                                        break;
                                    }
                                    catch (System.Exception e1)
                                    {
                                        if (idx == 0)
                                        {
                                            idx = 1;

                                            if (inst.objBook != null)
                                            {
                                                Marshal.ReleaseComObject(inst.objBook);

                                                inst.objSheets = null;
                                            }
                                            continue;
                                        }

                                        inst.st_ERR = "INITIAL-3 " + e1;

                                        inst.ML_on = false;

                                        s_draw = false;

                                        return;
                                    }
                                }
                                inst.objSheets = inst.objBook.GetType().InvokeMember("Sheets", BindingFlags.GetProperty, null, inst.objBook, null);

                                // Each sheet is compared by Name with the label text. Only an
                                // exact match makes Excel visible, hands it to the user and
                                // activates that sheet.
                                foreach (Object o in (IEnumerable)inst.objSheets)
                                {
                                    inst.objSheetName = o.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, o, null);

                                    if (str == (string)inst.objSheetName)
                                    {
                                        args = new object[1];
                                        args[0] = true;

                                        inst.objApp.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, inst.objApp, args);
                                        inst.objApp.GetType().InvokeMember("UserControl", BindingFlags.SetProperty, null, inst.objApp, args);

                                        o.GetType().InvokeMember("Activate", BindingFlags.GetProperty, null, o, null);                      

                                        inst.ML_on = false;

                                        s_draw = false;

                                        return;
                                    }
                                }
                            }
                            catch (System.Exception e1)
                            {
                                // Any other exception is shown with its stack trace and message,
                                // and also stored in st_ERR.
                                MessageBox.Show("例外が発生しました。例外の発生源：" + e1.StackTrace +
                                                            "\n例外の内容：" + e1.Message,
                                                                "エラー",
                                                                MessageBoxButtons.OK,
                                                                MessageBoxIcon.Warning);

                                inst.st_ERR = "INITIAL-sub " + e1;

                                inst.ML_on = false;

                                s_draw = false;

                                return;
                            }
                            finally
                            {
                                // The finally block runs on every exit from the try, including the
                                // returns, and releases the sheets, workbook and workbooks
                                // references. objApp is kept so a later press can reuse the
                                // instance.
                                if (inst.objSheets != null)
                                {
                                    Marshal.ReleaseComObject(inst.objSheets);

                                    inst.objSheets = null;
                                }

                                if (inst.objBook != null)
                                {
                                    Marshal.ReleaseComObject(inst.objBook);

                                    inst.objBook = null;
                                }

                                if (inst.objBooks != null)
                                {
                                    Marshal.ReleaseComObject(inst.objBooks);

                                    inst.objBooks = null;
                                }
                            }
                        }                        
                        else
                        {
                            // b_dir true: st_参照ファイル is a folder, and the label names the workbook
                            // file inside it.
                            try
                            {
                                if (Directory.Exists(ref_item.st_参照ファイル) == false)
                                {
                                    dlg = new ダイアログ();

                                    dlg.s_location = new Point(cursor_pt.X, cursor_pt.Y);
                                    dlg.s_msg = "EXCEL参照ディレクトリ(" + ref_item.st_参照ファイル + ") 存在しません。";
                                    dlg.s_proc = 1;
                                    dlg.ShowDialog();

                                    inst.ML_on = false;

                                    s_draw = false;

                                    return;
                                }

                                file_path = "";

                                // The first file with an .xls, .xlsx, .xlsm or .xlsb extension
                                // (any case) whose name before the first dot equals the label is
                                // used. For "A101.v2.xlsx" the name compared is "A101".
                                foreach (string st in Directory.GetFiles(ref_item.st_参照ファイル, "*.*"))
                                {
                                    name = Path.GetExtension(st);
                                    if (name.ToLower() != ".xls" && name.ToLower() != ".xlsx" && name.ToLower() != ".xlsm" && name.ToLower() != ".xlsb")
                                    {
                                        continue;
                                    }

                                    name = Path.GetFileName(st);

                                    i = name.IndexOf(".");
                                    if (i != -1)
                                    {
                                        name = name.Substring(0, i);
                                    }

                                    if (str != name)
                                    {
                                        continue;
                                    }

                                    file_path = st;

                                    break;
                                }

                                // No matching file: the search moves on to the next record. The
                                // finally block still runs.
                                if (file_path == "")
                                {
                                    continue;
                                }

                                // Same rule for reusing or restarting Excel as in the single-file
                                // case, keyed on file_path.
                                if (inst.objClassType == null || inst.st_画面切替 == "1" || inst.st_参照ファイル != file_path)
                                {
                                    if (inst.objApp != null)
                                    {
                                        Marshal.ReleaseComObject(inst.objApp);

                                        inst.objApp = null;
                                    }

                                    Process[] p = Process.GetProcesses();
                                    foreach (Process j in p)
                                    {
                                        if (j.Id == inst.i_エクセルID)
                                        {
                                            Process app2;

                                            app2 = Process.GetProcessById(inst.i_エクセルID);
                                            app2.Kill();

                                            break;
                                        }
                                    }

                                    inst.objClassType = Type.GetTypeFromProgID("Excel.Application");
                                    inst.objApp = Activator.CreateInstance(inst.objClassType);
                                    
                                    inst.i_エクセルID = Program.エクセルプロセス取得();
                                }

                                inst.objBooks = inst.objApp.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, inst.objApp, null);

                                inst.st_参照ファイル = file_path;

                                for (idx = 0; ; idx++)
                                {
                                    try
                                    {
                                        if (idx == 0)
                                        {
                                            args = new object[13];
                                        }
                                        else
                                        {
                                            args = new object[15];
                                        }

                                        for (ii = 0; ii < args.Length; ii++)
                                        {
                                            args[ii] = Type.Missing;
                                        }

                                        args[0] = file_path;
                                    
                                        inst.objBook = inst.objBooks.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, inst.objBooks, args);
                                    
                                        break;
                                    }
                                    catch (System.Exception e1)
                                    {
                                        if (idx == 0)
                                        {
                                            idx = 1;

                                            if (inst.objBook != null)
                                            {
                                                Marshal.ReleaseComObject(inst.objBook);

                                                inst.objSheets = null;
                                            }
                                            continue;
                                        }

                                        inst.st_ERR = "INITIAL-3 " + e1;

                                        inst.ML_on = false;

                                        s_draw = false;

                                        return;
                                    }
                                }

                                // In folder mode the workbook is opened and Excel is made visible
                                // and user-controlled; no sheet is chosen.
                                args = new object[1];
                                args[0] = true;

                                inst.objApp.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, inst.objApp, args);
                                inst.objApp.GetType().InvokeMember("UserControl", BindingFlags.SetProperty, null, inst.objApp, args);

                                inst.ML_on = false;

                                s_draw = false;

                                return;
                            }
                            catch (System.Exception e1)
                            {
                                MessageBox.Show("例外が発生しました。例外の発生源：" + e1.StackTrace +
                                                            "\n例外の内容：" + e1.Message, 
                                                                "エラー", 
                                                                MessageBoxButtons.OK, 
                                                                MessageBoxIcon.Warning);

                                    inst.st_ERR = "INITIAL-sub " + e1;

                                    inst.ML_on = false;

                                    s_draw = false;

                                    return;
                            }
                            finally
                            {
                                if (inst.objSheets != null)
                                {
                                    Marshal.ReleaseComObject(inst.objSheets);

                                    inst.objSheets = null;
                                }

                                if (inst.objBook != null)
                                {
                                    Marshal.ReleaseComObject(inst.objBook);

                                    inst.objBook = null;
                                }
                                if (inst.objBooks != null)
                                {
                                    Marshal.ReleaseComObject(inst.objBooks);

                                    inst.objBooks = null;
                                }
                            }
                        }
                    }
                }
            }

            // Reached when no mode took the press, or after the reference lookup found nothing to
            // open.
            s_draw = false;
        }
    }
}
