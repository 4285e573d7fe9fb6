/*
 * Sets up the main form's menus, tool strips and two combo boxes from the shared settings
 * singleton returned by Program.L.GetInstance(), and keeps menu drop-downs from staying open over
 * each other as the pointer moves. Set_メニュー runs in one pass. In individual-launch mode it hides
 * menu groups by flag, hides the fifty-one fixed slots TSMI_0 to TSMI_50, then fills and checks
 * them in list order through Set_個別メニュー, which can end the form early. It then shows or hides the
 * two strips, stores their sizes in the singleton, fills the INI-file and base-pattern combos when
 * the work strip is on, and finally places 画面P from those stored sizes. The two MouseEnter
 * handlers close the listed drop-downs, and the work button also opens its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class sydaVia : Form
    {
        /// <summary>
        /// Builds the whole menu state in one call. There are two ways out. It can return early,
        /// right after Close, when a slot's ID check fails and b_IDエラー is false; in that case the
        /// tool-strip, combo and panel steps below never run. Otherwise it runs to the end and
        /// places 画面P. Slots are touched only when b_個別起動 is set, but the tool strips and the panel
        /// location are always handled on the normal path.
        /// </summary>
        public void Set_メニュー()
        {
            // i_幅 serves twice: first as the INI drop-down width, then as the loop index over
            // al_PATTERN. i_i holds the combo index to select, and -1 means no selection.
            int i_IDチェック, i_幅, i_幅0, i_i;
            string st_1;
            // The form's Graphics surface. It is used only as the measuring context for Calc_Size
            // when the drop-down widths are worked out further down.
            Graphics g = this.CreateGraphics();
            Program.メニュー明細 s_メニュー明細;
            // Scratch holder passed to Calc_Size. Its TEXT, REAL and INT[0] members receive the
            // results by ref, and only TEXT.Width is read afterwards.
            Program.QUEUE s_QUEUE = new Program.QUEUE();
            // Shared singleton. This method reads flags and lists from it and writes b_stop, both
            // strip sizes and al_ini_Files2 back into it, so other code sees those values after
            // this call.
            Program.L l = Program.L.GetInstance();

            // Everything up to the tool-strip step applies only in this mode. When b_個別起動 is
            // false, al_メニュー is not read here and the TSMI slots and group items keep the
            // visibility they already had.
            if (l.s_メニュー.b_個別起動)
            {
                if (l.s_メニュー.b_個別起動)
                {
                    // Whenever this block runs, these two items are shown, whatever the other
                    // flags say.
                    業務固有下線TSS.Visible = true;
                    業務固有上線TSS.Visible = true;
                }
                // Each flag test below can only hide an item. A true flag leaves the item as it
                // was, so nothing hidden earlier is shown again here.
                if (l.s_メニュー.b_業務メニュー == false)
                {
                    業務TSDDB.Visible = false;
                    業務TSS.Visible = false;
                }
                // A false print flag hides the print drop-down button together with its item, in
                // the same way the work flag above hides the work pair.
                if (l.s_メニュー.b_印刷メニュー == false)
                {
                    業務印刷TSDDB.Visible = false;
                    印刷TSS.Visible = false;
                }
                // The four input and change items are tested separately, so any mix of them can
                // stay visible.
                if (l.s_メニュー.b_データ入力メニュー == false)
                {
                    業務データ入力TSMI.Visible = false;
                }
                if (l.s_メニュー.b_データ変更メニュー == false)
                {
                    業務データ変更TSMI.Visible = false;
                }
                if (l.s_メニュー.b_背景入力メニュー == false)
                {
                    業務背景入力TSMI.Visible = false;
                }
                if (l.s_メニュー.b_背景変更メニュー == false)
                {
                    業務背景変更TSMI.Visible = false;
                }
                // All fifty-one slots are hidden before any is filled. A slot with no matching
                // al_メニュー entry, or whose entry fails its check, therefore stays hidden. Example:
                // with three entries, only TSMI_0 to TSMI_2 can become visible again and TSMI_3 to
                // TSMI_50 stay off.
                TSMI_0.Visible = false;
                TSMI_1.Visible = false;
                TSMI_2.Visible = false;
                TSMI_3.Visible = false;
                TSMI_4.Visible = false;
                TSMI_5.Visible = false;

                TSMI_6.Visible = false;
                TSMI_7.Visible = false;
                TSMI_8.Visible = false;
                TSMI_9.Visible = false;
                TSMI_10.Visible = false;
                TSMI_11.Visible = false;

                TSMI_12.Visible = false;
                TSMI_13.Visible = false;
                TSMI_14.Visible = false;
                TSMI_15.Visible = false;
                TSMI_16.Visible = false;
                TSMI_17.Visible = false;

                TSMI_18.Visible = false;
                TSMI_19.Visible = false;
                TSMI_20.Visible = false;
                TSMI_21.Visible = false;
                TSMI_22.Visible = false;
                TSMI_23.Visible = false;

                TSMI_24.Visible = false;
                TSMI_25.Visible = false;
                TSMI_26.Visible = false;
                TSMI_27.Visible = false;
                TSMI_28.Visible = false;
                TSMI_29.Visible = false;

                TSMI_30.Visible = false;
                TSMI_31.Visible = false;
                TSMI_32.Visible = false;
                TSMI_33.Visible = false;
                TSMI_34.Visible = false;
                TSMI_35.Visible = false;

                TSMI_36.Visible = false;
                TSMI_37.Visible = false;
                TSMI_38.Visible = false;
                TSMI_39.Visible = false;
                TSMI_40.Visible = false;
                TSMI_41.Visible = false;

                TSMI_42.Visible = false;
                TSMI_43.Visible = false;
                TSMI_44.Visible = false;
                TSMI_45.Visible = false;
                TSMI_46.Visible = false;
                TSMI_47.Visible = false;

                TSMI_48.Visible = false;
                TSMI_49.Visible = false;
                TSMI_50.Visible = false;

                // Slot 0 pairs with al_メニュー[0], and each later block pairs slot n with entry n.
                // Because of the Count guard, an empty list leaves every slot hidden. Each entry
                // is cast to Program.メニュー明細, so an element of any other type throws
                // InvalidCastException here.
                if (l.s_メニュー.al_メニュー.Count > 0)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[0];
                    // Set_個別メニュー writes the caption into TSMI_0 before it checks the ID. A
                    // rejected slot therefore still carries its text, but it is not made visible.
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_0);
                    if (i_IDチェック != 0)
                    {
                        // With b_IDエラー false, a nonzero result means a message box has already
                        // been shown and dismissed. b_stop is then set in the shared state, the
                        // form closes, and the return skips every later slot and the strip, combo
                        // and panel setup. With b_IDエラー true, no message appears; the nonzero
                        // checker code leaves this slot hidden and the next block runs.
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        // Only a zero result shows the slot again after it was hidden above.
                        TSMI_0.Visible = true;
                    }
                }

                // Each block tests Count on its own. With a single entry, this guard and all later
                // ones fail, so only slot 0 was looked at.
                if (l.s_メニュー.al_メニュー.Count > 1)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[1];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_1);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_1.Visible = true;
                    }
                }

                // Worked case: with five entries, the blocks for indices 0 to 4 pass their guard
                // and every block from index 5 on is skipped, so TSMI_5 to TSMI_50 stay hidden.
                if (l.s_メニュー.al_メニュー.Count > 2)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[2];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_2);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_2.Visible = true;
                    }
                }

                // Entries are checked strictly in index order. If entry 3 fails while b_IDエラー is
                // false, entries 4 and up are never passed to Set_個別メニュー, so at most one error
                // message appears per call.
                if (l.s_メニュー.al_メニュー.Count > 3)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[3];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_3);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_3.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 4)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[4];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_4);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_4.Visible = true;
                    }
                }

                // Slots already shown before a failing entry stay visible when the form closes.
                // For example, a failure at index 5 follows TSMI_0 to TSMI_4 being shown.
                if (l.s_メニュー.al_メニュー.Count > 5)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[5];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_5);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_5.Visible = true;
                    }
                }

                // With b_IDエラー true, failures do not stop the run. If entries 2 and 6 fail but the
                // rest pass in a ten-entry list, slots 0, 1, 3, 4, 5, 7, 8 and 9 are shown and 2
                // and 6 stay hidden.
                if (l.s_メニュー.al_メニュー.Count > 6)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[6];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_6);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_6.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 7)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[7];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_7);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_7.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 8)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[8];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_8);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_8.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 9)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[9];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_9);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_9.Visible = true;
                    }
                }

                // Slot 10 needs at least eleven entries, since the guard is Count > 10 and the
                // index read is 10.
                if (l.s_メニュー.al_メニュー.Count > 10)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[10];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_10);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_10.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 11)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[11];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_11);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_11.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 12)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[12];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_12);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_12.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 13)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[13];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_13);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_13.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 14)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[14];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_14);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_14.Visible = true;
                    }
                }

                // The caption set for a slot combines the entry's 見出し and ID, so two entries with
                // the same heading but different IDs still show different text.
                if (l.s_メニュー.al_メニュー.Count > 15)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[15];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_15);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_15.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 16)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[16];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_16);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_16.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 17)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[17];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_17);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_17.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 18)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[18];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_18);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_18.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 19)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[19];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_19);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_19.Visible = true;
                    }
                }

                // Index 20 follows the same pairing. Slot number and list index always match, so
                // reordering al_メニュー changes which slot shows which entry.
                if (l.s_メニュー.al_メニュー.Count > 20)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[20];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_20);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_20.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 21)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[21];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_21);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_21.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 22)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[22];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_22);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_22.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 23)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[23];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_23);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_23.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 24)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[24];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_24);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_24.Visible = true;
                    }
                }

                // If a failing entry is reached while b_IDエラー is false, the Close call here comes
                // after twenty-five earlier slots may already have been validated, and each of
                // those passed without a message.
                if (l.s_メニュー.al_メニュー.Count > 25)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[25];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_25);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_25.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 26)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[26];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_26);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_26.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 27)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[27];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_27);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_27.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 28)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[28];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_28);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_28.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 29)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[29];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_29);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_29.Visible = true;
                    }
                }

                // Past index 30, the blocks still only read entries that exist. A list of
                // thirty-one entries ends its processing at this block.
                if (l.s_メニュー.al_メニュー.Count > 30)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[30];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_30);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_30.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 31)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[31];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_31);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_31.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 32)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[32];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_32);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_32.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 33)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[33];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_33);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_33.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 34)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[34];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_34);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_34.Visible = true;
                    }
                }

                // Checker calls run once per entry in this method. An entry processed here has
                // already had its caption written to TSMI_35, whatever the outcome.
                if (l.s_メニュー.al_メニュー.Count > 35)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[35];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_35);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_35.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 36)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[36];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_36);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_36.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 37)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[37];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_37);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_37.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 38)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[38];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_38);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_38.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 39)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[39];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_39);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_39.Visible = true;
                    }
                }

                // Slot 40 is shown only when entry 40 returns 0. Under b_IDエラー true, that means
                // the checker itself returned 0. Under false, it means either 0 or a code with no
                // message.
                if (l.s_メニュー.al_メニュー.Count > 40)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[40];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_40);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_40.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 41)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[41];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_41);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_41.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 42)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[42];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_42);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_42.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 43)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[43];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_43);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_43.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 44)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[44];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_44);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_44.Visible = true;
                    }
                }

                // The same close-and-return path applies this far down. A failure at index 45
                // still skips the strip sizing and the panel placement.
                if (l.s_メニュー.al_メニュー.Count > 45)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[45];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_45);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_45.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 46)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[46];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_46);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_46.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 47)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[47];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_47);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_47.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 48)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[48];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_48);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_48.Visible = true;
                    }
                }

                if (l.s_メニュー.al_メニュー.Count > 49)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[49];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_49);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_49.Visible = true;
                    }
                }

                // Index 50 is the last slot. In a list longer than fifty-one entries, the extra
                // entries are never read, captioned or checked.
                if (l.s_メニュー.al_メニュー.Count > 50)
                {
                    s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[50];
                    i_IDチェック = Set_個別メニュー(s_メニュー明細, TSMI_50);
                    if (i_IDチェック != 0)
                    {
                        if (l.s_メニュー.b_IDエラー == false)
                        {
                            l.b_stop = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        TSMI_50.Visible = true;
                    }
                }
            }

            // When the tool strip is hidden, an empty Size (0 by 0) is stored, so the panel
            // placement at the end adds no vertical offset for it.
            if (l.b_ツールメニュー)
            {
                メニューTS.Visible = true;
                l.s_size_メニューTS = メニューTS.Size;
            }
            else
            {
                メニューTS.Visible = false;
                l.s_size_メニューTS = new Size();
            }

            // The same rule applies to the work strip. Its stored width is 0 when it is hidden,
            // which moves 画面P to the left edge.
            if (l.b_業務メニュー)
            {
                業務TS.Visible = true;
                l.s_size_業務TS = 業務TS.Size;
            }
            else
            {
                業務TS.Visible = false;
                l.s_size_業務TS = new Size();
            }

            // The combos and the mutual-aid items are rebuilt only while the work strip is on.
            // When it is off, they keep whatever contents and visibility they had before.
            if (l.b_業務メニュー)
            {
                //--------------------
                // INIファイル
                //--------------------
                ファイルTSCB.Items.Clear();
                // al_ini_Files2 is rebuilt in step with the combo items, so combo index n and
                // al_ini_Files2[n] always refer to the same file.
                l.al_ini_Files2.Clear();
                // The value stays -1 when the current INI_FILE is not among the listed files, and
                // the combo is then left with no selection.
                i_i = -1;
                // 121 is the floor for the drop-down width. Only a longer measured name widens it.
                i_幅 = 121;
                // This call runs before the loop reads l.al_ini_Files.
                Program.Get_ini_Flles();
                foreach (Program.FILE s_FILE1 in l.al_ini_Files)
                {
                    // Entries whose b_FILE is false are skipped entirely: they are not copied,
                    // listed or measured, and they take no combo index.
                    if (s_FILE1.b_FILE)
                    {
                        // Each kept entry is copied into a newly created FILE, so al_ini_Files2
                        // holds its own objects rather than the instances found in al_ini_Files.
                        Program.FILE s_FILE = new Program.FILE();
                        s_FILE.copy(s_FILE1);
                        l.al_ini_Files2.Add(s_FILE);
                        // Both paths pass through ToLower, so a difference in letter case still
                        // matches. If several entries match, the last one wins because i_i is
                        // overwritten each time.
                        if (s_FILE.Full_Path.ToLower() == l.INI_FILE.Full_Path.ToLower())
                        {
                            i_i = l.al_ini_Files2.Count - 1;
                        }
                        // The displayed text drops the first l.s017.Length characters of the full
                        // path. For example, with s017 10 characters long and a 30-character path,
                        // the last 20 characters are shown. A path shorter than s017 makes
                        // Substring throw ArgumentOutOfRangeException.
                        st_1 = s_FILE.Full_Path.Substring(l.s017.Length);
                        ファイルTSCB.Items.Add(st_1);
                        // Measures the displayed text in the combo's own font on the form's
                        // Graphics, so the width matches what the list will draw.
                        Program.Calc_Size(g, st_1, ファイルTSCB.Font, ref s_QUEUE.TEXT, ref s_QUEUE.REAL, ref s_QUEUE.INT[0]);
                        // The width is truncated by the int cast. For example, 180.6 becomes 180,
                        // which raises i_幅 from 121 to 180.
                        if (i_幅 < s_QUEUE.TEXT.Width) i_幅 = (int)s_QUEUE.TEXT.Width;
                    }
                }
                // s_b_sub_Load is true only around this assignment. Setting SelectedIndex raises
                // the combo's selection-changed event synchronously, so a handler that reads this
                // flag sees it set for this programmatic change and cleared for later user
                // choices.
                s_b_sub_Load = true;
                ファイルTSCB.SelectedIndex = i_i;
                s_b_sub_Load = false;
                // The widest name sets the width of the opened list, while the box itself keeps
                // its size.
                ファイルTSCB.DropDownWidth = i_幅;

                //--------------------
                // 基準パターン
                //--------------------
                業務TSCB.Items.Clear();
                // i_幅0 takes over as the width for this combo because i_幅 becomes the loop index
                // below. The INI drop-down width has already been applied, so overwriting i_幅
                // loses nothing.
                i_i = -1;
                i_幅0 = 121;

                i_幅 = 0;
                for (; i_幅 < l.al_PATTERN.Count; i_幅++)
                {
                    Program.DISP_PATTERN s_DISP_PATTERN = (Program.DISP_PATTERN)l.al_PATTERN[i_幅];
                    業務TSCB.Items.Add(s_DISP_PATTERN.NAME);
                    // Names are compared exactly and case-sensitively, unlike the path match
                    // above. With duplicate names, the last matching index is selected.
                    if (s_DISP_PATTERN.NAME == l.st_BASE_PATTERN) i_i = i_幅;

                    Program.Calc_Size(g, s_DISP_PATTERN.NAME, 業務TSCB.Font, ref s_QUEUE.TEXT, ref s_QUEUE.REAL, ref s_QUEUE.INT[0]);
                    if (i_幅0 < s_QUEUE.TEXT.Width) i_幅0 = (int)s_QUEUE.TEXT.Width;
                }
                // The value is -1 when st_BASE_PATTERN matches no name, which includes an empty
                // al_PATTERN. In that case the combo is empty and the drop-down width stays at
                // 121.
                業務TSCB.SelectedIndex = i_i;
                業務TSCB.DropDownWidth = i_幅0;

                // 対象／支援者マップ／まとめ 照会／登録
                if (l.st_業務 == "助け合い")
                {
                    // In the 助け合い work, the four registration and query items are shown with
                    // captions built from the configured names. For example, st_対象者名称 "A" and
                    // st_支援者名称 "B" give "A登録", "B登録" and "A／B照会". The two map items are hidden in
                    // this branch whatever al_助け合いID holds.
                    業務対象者登録TSMI.Visible = true;
                    業務対象者登録TSMI.Text = l.st_対象者名称 + "登録";
                    業務支援者登録TSMI.Visible = true;
                    業務支援者登録TSMI.Text = l.st_支援者名称 + "登録";
                    対象者支援者変更TSMI.Visible = true;
                    対象者支援者変更TSMI.Text = l.st_対象者名称 + "／" + l.st_支援者名称 + "照会";
                    まとめ役登録TSMI.Text = l.st_まとめ役名 + "登録";
                    まとめ役登録TSMI.Visible = true;
                    助け合いマップ登録TSMI.Visible = false;
                    助け合いマップ変更TSMI.Visible = false;
                }
                else
                {
                    // For any other value of st_業務, the four items are hidden and the two map
                    // items follow al_助け合いID: hidden when it is empty, shown when it holds at
                    // least one entry.
                    業務対象者登録TSMI.Visible = false;
                    業務支援者登録TSMI.Visible = false;
                    対象者支援者変更TSMI.Visible = false;
                    まとめ役登録TSMI.Visible = false;
                    if (l.al_助け合いID.Count == 0)
                    {
                        助け合いマップ登録TSMI.Visible = false;
                        助け合いマップ変更TSMI.Visible = false;
                    }
                    else
                    {
                        助け合いマップ登録TSMI.Visible = true;
                        助け合いマップ変更TSMI.Visible = true;
                    }
                }
            }

            // Reached on every path that does not close early, whether or not the work-strip block
            // ran. The panel's X is the stored work-strip width and its Y is the stored tool-strip
            // height. For example, 150 and 25 give (150, 25), and with both strips hidden it sits
            // at (0, 0). Because it reads the stored sizes rather than the controls, the size
            // assignments above must come first.
            画面P.Location = new Point(l.s_size_業務TS.Width, l.s_size_メニューTS.Height);
        }

        /// <summary>
        /// Writes Item's caption and checks menu.ID, returning 0 when the slot may be shown. KIND 1
        /// to 10 goes to Check_有効入力ID; any other KIND, including 0 and negative values, goes to
        /// Check_有効背景ID. With b_IDエラー set, the checker's code comes back unchanged and no message
        /// is shown. Otherwise a code that has a message shows it and returns 1, and any other code
        /// returns 0.
        /// </summary>
        public int Set_個別メニュー(Program.メニュー明細 menu, ToolStripMenuItem Item)
        {
            int ret;
            string msg = "";
            Program.L l = Program.L.GetInstance();
            // The caption is written before any check, so it is set even when the method reports
            // failure. For example, 見出し "Report" with ID "12" gives "Report (12)".
            Item.Text = menu.見出し + " (" + menu.ID + ")";

            // The bounds are inclusive: KIND 1 and KIND 10 both count as input IDs, while KIND 11
            // goes to the background check.
            if (menu.KIND >= 1 && menu.KIND <= 10)
            {
                ret = Program.Check_有効入力ID(menu.ID);
                // This return comes before the switch, so in this mode the caller gets the
                // checker's own code, whatever its value. Set_メニュー treats any nonzero value as a
                // silent skip.
                if (l.s_メニュー.b_IDエラー) return ret;
                // Codes 1 to 7 each have a message. Only code 6 has a message that does not
                // include the ID.
                switch (ret)
                {
                    case 1:
                        msg = "指定されたメニューの ID(" + menu.ID + ") が、未登録です。";
                        break;
                    case 2:
                        msg = "指定されたメニューの ID(" + menu.ID + ") が、「助け合いID」です。";
                        break;
                    case 3:
                        msg = "指定されたメニューの ID(" + menu.ID + ") が、「福祉ID」です。";
                        break;
                    case 4:
                        msg = "指定されたメニューの ID(" + menu.ID + ") が、非表示です。";
                        break;
                    case 5:
                        msg = "指定されたメニューの ID(" + menu.ID + ") は、削除されています。";
                        break;
                    case 6:
                        msg = "処理パターンが未登録です。";
                        break;
                    case 7:
                        msg = "指定されたメニューの ID(" + menu.ID + ") は、「処理パターン」に含まれていません。";
                        break;
                    case 0:
                        break;
                    // Codes without a case leave msg empty, so they reach return 0 just like code
                    // 0, and the slot is shown.
                    default:
                        break;
                }

                // An empty msg is the only sign of success here. The checker's code is not passed
                // on in this mode, so the caller sees only 1 or 0.
                if (msg != "")
                {
                    // MessageBox.Show blocks until the user dismisses it, so Set_メニュー's Close and
                    // return run only after the message is acknowledged.
                    MessageBox.Show(msg, "エラー");
                    return 1;
                }
            }
            else
            {
                // Background IDs have only two failing codes with messages. Code 0 and any code
                // from 3 up produce no message and end at return 0.
                ret = Program.Check_有効背景ID(menu.ID);
                if (l.s_メニュー.b_IDエラー) return ret;
                switch (ret)
                {
                    case 1:
                        msg = "指定されたメニューの ID(" + menu.ID + ") が、未登録です。";
                        break;
                    case 2:
                        msg = "指定されたメニューの ID(" + menu.ID + ") が、非表示です。";
                        break;
                    case 0:
                        break;
                    default:
                        break;
                }

                if (msg != "")
                {
                    MessageBox.Show(msg, "エラー");
                    return 1;
                }
            }
            // Reached when b_IDエラー is false and no message was set, whichever checker ran.
            return 0;
        }

        /********************/
        /* 他メニューを移動 */
        /********************/
        private void 業務TS_MouseEnter(object sender, EventArgs e)
        {
            // When the pointer enters the work strip, each listed drop-down is closed. 業務TSDDB is
            // not in the list, so its own drop-down is left as it is.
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

        /********************/
        /* 業務メニューを開く */
        /********************/
        private void 業務TSDDB_MouseEnter(object sender, EventArgs e)
        {
            // Closes the same drop-downs as the strip handler above, so moving onto this button
            // switches straight to its menu without a click.
            保存TSDDB.HideDropDown();
            印刷TSDDB.HideDropDown();
            設定TSDDB.HideDropDown();
            表示TSDDB.HideDropDown();
            入力TSDDB.HideDropDown();
            拡張TSDDB.HideDropDown();
            ヘルプTSSB.HideDropDown();
            // Called partway through the list. The calls after it close other buttons, not this
            // one, so the order does not undo the opening.
            業務TSDDB.ShowDropDown();
            業務印刷TSDDB.HideDropDown();
            業務入力TSDDB.HideDropDown();
            業務変更TSDDB.HideDropDown();
            業務表示TSDDB.HideDropDown();
            業務管理TSDDB.HideDropDown();
            業務ヘルプTSDDB.HideDropDown();
        }
    }
}
