/*
 * Helpers for editing records held in a sector-based data file: sorted string insertion, an undo
 * list, mapping between stored coordinates and screen or print pixels, growing rectangles and
 * ranges, ID checks, big-endian integer encoding, and rewriting of data blocks. Change_DISP_DATA
 * and Change_INP_DATA adjust the in-memory record lists and block lengths, then DISP_DATA_UPDATE
 * or DATA_UPDATE serialize one block with DISP_DATA_SET or INP_DATA_SET and write it through
 * UPDATE_DATA at that block's sector offset. AREA_EXPAND and DATA_APPEND patch header fields in
 * DATA_VOLUME that CNV_L encodes. All of them read and write fields of the object returned by
 * L.GetInstance(), and CALC_座標戻し briefly zeroes its i16_revolution.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using Microsoft.Win32;
using System.Collections;
using System.Management;

namespace sydaVia
{
    public static partial class Program
    {
        //---------------------------------------------------------------------------------------------------------
        public static void Add_ArrayList_String(ArrayList al, string st)
        {
            // Keeps al in ascending current-culture, case-sensitive order by inserting st before
            // the first larger entry. For example, adding "banana" to ["apple","cherry"] inserts
            // it at index 1, adding "cherry" changes nothing, and adding "date" appends it. An
            // empty list just takes st.
            if (al.Count == 0)
            {
                al.Add(st);
                return;
            }
            for (int pos = 0; pos < al.Count; pos++)
            {
                if (String.Compare((string)al[pos], st, false, System.Globalization.CultureInfo.CurrentCulture) > 0)
                {
                    al.Insert(pos, st);
                    return;
                }
                // The duplicate test only works because the list is sorted: an equal entry is
                // reached before any larger one.
                if ((string)al[pos] == st)
                {
                    return;
                }
                // On the last entry nothing larger was found, so st goes at the end.
                if (pos == al.Count - 1)
                {
                    al.Add(st);
                    return;
                }
            }
        }
        //---------------------------------------------------------------------------------------------------------
        public static void Add_SAVE(QUEUE q)
        {
            // Appends q to the undo list al_リカバリー, with i_POS as the current index.
            L l = L.GetInstance();
            if (l.al_リカバリー.Count > 0)
            {
                // Entries after i_POS are dropped before the append. With Count 5 and i_POS 2,
                // indexes 4 and 3 are removed, q becomes index 3, and i_POS is set to 3.
                if (l.al_リカバリー.Count - 1 > l.i_POS)
                {
                    for (int pos = l.al_リカバリー.Count - 1; pos > l.i_POS; pos--)
                    {
                        l.al_リカバリー.RemoveAt(pos);
                    }
                }
            }
            l.al_リカバリー.Add(q);
            l.i_POS = l.al_リカバリー.Count - 1;
        }
        //---------------------------------------------------------------------------------------------------------
        public static void AREA_EXPAND(RECT_L wrect_l)
        {
            // Widens the stored lower-left and upper-right corners so they enclose wrect_l, and
            // writes the changed corners back into DATA_VOLUME.
            int ret = 0;
            int i;
            byte[] b;
            L l = L.GetInstance();
            COORDINATE ido = l.HIDARISITA_IDO;
            // The lower-left corner only ever moves down or left: it changes when the stored value
            // is larger than the rectangle's.
            if (ido.BYO10000 > wrect_l.HIDARISITA_IDO)
            {
                ido.BYO10000 = wrect_l.HIDARISITA_IDO;
                b = Program.CNV_L(5, ido.BYO10000);
                for (i = 0; i < 5; i++)
                {
                    // Each corner value takes 5 big-endian bytes, at DATA_VOLUME offsets 64, 69,
                    // 74 and 79.
                    l.DATA_VOLUME[64 + i] = b[i];
                }
                ret = 1;
            }
            COORDINATE keido = l.HIDARISITA_KEIDO;
            if (keido.BYO10000 > wrect_l.HIDARISITA_KEIDO)
            {
                keido.BYO10000 = wrect_l.HIDARISITA_KEIDO;
                b = Program.CNV_L(5, keido.BYO10000);
                for (i = 0; i < 5; i++)
                {
                    l.DATA_VOLUME[69 + i] = b[i];
                }
                ret = 1;
            }
            ido = l.MIGIUE_IDO;
            // The upper-right corner moves the other way and only grows.
            if (ido.BYO10000 < wrect_l.MIGIUE_IDO)
            {
                ido.BYO10000 = wrect_l.MIGIUE_IDO;
                b = Program.CNV_L(5, ido.BYO10000);
                for (i = 0; i < 5; i++)
                {
                    l.DATA_VOLUME[74 + i] = b[i];
                }
                ret = 1;
            }
            keido = l.MIGIUE_KEIDO;
            if (keido.BYO10000 < wrect_l.MIGIUE_KEIDO)
            {
                keido.BYO10000 = wrect_l.MIGIUE_KEIDO;
                b = Program.CNV_L(5, keido.BYO10000);
                for (i = 0; i < 5; i++)
                {
                    l.DATA_VOLUME[79 + i] = b[i];
                }
                ret = 1;
            }
            // ret is 1 when at least one corner changed. The whole DATA_VOLUME array is then
            // written at file offset 0, so an unchanged range costs no write.
            if(ret == 1)
            {
                UPDATE_DATA(l.st_PATH, 0, l.DATA_VOLUME);
            }
        }
        //---------------------------------------------------------------------------------------------------------
        public static int CALC(int IN)
        {
            // Checks powers of ten from 10^15 down. The first power not above IN picks the digit
            // position used for rounding up. For example, 12345: i = 4, tmp = 12, 12000 < 12345 so
            // tmp becomes 13, and the result is 13000. Values below 10 come back unchanged.
            for (int i = 15; i > 0; i--)
            {
                if (IN >= Math.Pow(10, i))
                {
                    int tmp = (int)((int)IN / (int)Math.Pow(10, i - 1));
                    if (tmp * Math.Pow(10, i - 1) < IN)
                    {
                        tmp++;
                    }
                    int ret = (int)(tmp * Math.Pow(10, i - 1));
                    return (ret);
                }
            }
            return IN;
        }
        //---------------------------------------------------------------------------------------------------------
        public static long CALC(long IN)
        {
            // Works like the int overload in long arithmetic. It rounds the two leading digits up,
            // so 101 gives 110 and 100 stays 100; any value up to 99 comes back unchanged.
            for (long i = 15; i > 0; i--)
            {
                if (IN >= Math.Pow(10, i))
                {
                    long tmp = (long)((long)IN / (long)Math.Pow(10, i - 1));
                    if (tmp * Math.Pow(10, i - 1) < IN)
                    {
                        tmp++;
                    }
                    long ret = (long)(tmp * Math.Pow(10, i - 1));
                    return (ret);
                }
            }
            return IN;
        }
        //---------------------------------------------------------------------------------------------------------
        public static void Calc_Size(Graphics myG, string s, Font f, ref SizeF t, ref SizeF r, ref int pos)
        {
            // Measures s twice. t gets the size from TextRenderer (GDI, no padding, unbounded). r
            // and pos get the bounds of the first character from Graphics.MeasureCharacterRanges
            // (GDI+).
            StringFormat st = new StringFormat();
            Size proposedSize = new Size(Int32.MaxValue, Int32.MaxValue);
            TextFormatFlags flags = TextFormatFlags.NoPadding;
            // The one range covers character 0 with length 1, so r and pos describe only the first
            // character of s.
            CharacterRange[] ranges = { new CharacterRange(0, 1) };
            st.SetMeasurableCharacterRanges(ranges);
            Region[] reg = new Region[1];
            reg = myG.MeasureCharacterRanges(s, f, new RectangleF(0, 0, 2147483647.0f, 2147483647.0f), st);
            t = TextRenderer.MeasureText(s, f, proposedSize, flags);
            reg[0].GetBounds(myG);
            r.Width = reg[0].GetBounds(myG).Width;
            r.Height = reg[0].GetBounds(myG).Height;
            RectangleF r1 = reg[0].GetBounds(myG);
            // pos is the first character's left offset inside the layout rectangle, truncated to
            // int.
            pos = (int)r1.X;
        }
        //---------------------------------------------------------------------------------------------------------
        public static void CALC_座標変換(ref Point p, Program.ITI iti)
        {
            // Maps a stored point to a display pixel. It takes the offset from disp_center, scales
            // it by fpx/fpy, and places it around (fx, fy), with Y inverted so that larger ido
            // moves up. For example, fx=400, fpx=0.5 and keido 100 above the center give X=450;
            // fy=300, fpy=0.5 and ido 40 above the center give Y=280.
            L l = L.GetInstance();
            p.X = (int)Math.Round(l.fx + (iti.keido - l.disp_center.keido)*l.fpx);
            p.Y = (int)Math.Round(l.fy - (iti.ido - l.disp_center.ido)*l.fpy);
            // Rotation is skipped whenever i16_revolution is 0, whatever d_revolution holds.
            if (l.i16_revolution == 0)
            {
                return;
            }
            // Rotates the rounded pixel about (fx, fy) by d_revolution radians with the standard
            // rotation matrix, then rounds again.
            float x = p.X - l.fx;
            float y = p.Y - l.fy;
            p.X = (int)Math.Round(l.fx+x*Math.Cos(l.d_revolution) - y*Math.Sin(l.d_revolution));
            p.Y = (int)Math.Round(l.fy+x*Math.Sin(l.d_revolution) + y*Math.Cos(l.d_revolution));
        }
        //---------------------------------------------------------------------------------------------------------
        public static void CALC_座標変換P(ref Point p, Program.ITI iti)
        {
            // Same mapping as CALC_座標変換, but centered on print_center.
            L l = L.GetInstance();
            p.X = (int)Math.Round(l.fx + (iti.keido - l.print_center.keido)*l.fpx);
            p.Y = (int)Math.Round(l.fy - (iti.ido - l.print_center.ido)*l.fpy);
            if (l.i16_revolution == 0)
            {
                return;
            }
            float x = p.X - l.fx;
            float y = p.Y - l.fy;
            p.X = (int)Math.Round(l.fx+x*Math.Cos(l.d_revolution) - y*Math.Sin(l.d_revolution));
            p.Y = (int)Math.Round(l.fy+x*Math.Sin(l.d_revolution) + y*Math.Cos(l.d_revolution));
        }
        //---------------------------------------------------------------------------------------------------------
        public static void CALC_座標変換(ref Point p, long keido, long ido)
        {
            // Same as the ITI overload, for separate keido and ido values.
            L l = L.GetInstance();
            p.X = (int)Math.Round(l.fx + (keido - l.disp_center.keido)*l.fpx);
            p.Y = (int)Math.Round(l.fy - (ido - l.disp_center.ido) * l.fpy);
            if (l.i16_revolution == 0)
            {
                return;
            }
            float x = p.X - l.fx;
            float y = p.Y - l.fy;
            p.X = (int)Math.Round(l.fx+x*Math.Cos(l.d_revolution) - y*Math.Sin(l.d_revolution));
            p.Y = (int)Math.Round(l.fy+x*Math.Sin(l.d_revolution) + y*Math.Cos(l.d_revolution));
        }
        //---------------------------------------------------------------------------------------------------------
        public static void CALC_座標変換P(ref Point p, long keido, long ido)
        {
            // Print variant of the long overload, centered on print_center.
            L l = L.GetInstance();
            p.X = (int)Math.Round(l.fx + (keido - l.print_center.keido)*l.fpx);
            p.Y = (int)Math.Round(l.fy - (ido - l.print_center.ido)*l.fpy);
            if (l.i16_revolution == 0)
            {
                return;
            }
            float x = p.X - l.fx;
            float y = p.Y - l.fy;
            p.X = (int)Math.Round(l.fx+x*Math.Cos(l.d_revolution) - y*Math.Sin(l.d_revolution));
            p.Y = (int)Math.Round(l.fy+x*Math.Sin(l.d_revolution) + y*Math.Cos(l.d_revolution));
        }
        //---------------------------------------------------------------------------------------------------------
        public static void CALC_座標変換(ref float okeido, ref float oido, long keido, long ido)
        {
            // Float overload: it keeps sub-pixel results because neither step is rounded.
            L l = L.GetInstance();
            okeido = l.fx + (keido - l.disp_center.keido)*l.fpx;
            oido = l.fy - (ido - l.disp_center.ido)*l.fpy;
            if (l.i16_revolution == 0)
            {
                return;
            }
            float x = okeido - l.fx;
            float y = oido - l.fy;
            okeido = (float)(l.fx+x*Math.Cos(l.d_revolution) - y*Math.Sin(l.d_revolution));
            oido = (float)(l.fy+x*Math.Sin(l.d_revolution) + y*Math.Cos(l.d_revolution));
        }
        //---------------------------------------------------------------------------------------------------------
        public static void CALC_座標変換P(ref float okeido, ref float oido, long keido, long ido)
        {
            // Print variant of the float overload, centered on print_center.
            L l = L.GetInstance();
            okeido = l.fx + (keido - l.print_center.keido)*l.fpx;
            oido = l.fy - (ido - l.print_center.ido)*l.fpy;
            if (l.i16_revolution == 0)
            {
                return;
            }
            float x = okeido - l.fx;
            float y = oido - l.fy;
            okeido = (float)(l.fx+x*Math.Cos(l.d_revolution) - y*Math.Sin(l.d_revolution));
            oido = (float)(l.fy+x*Math.Sin(l.d_revolution) + y*Math.Cos(l.d_revolution));
        }
        //---------------------------------------------------------------------------------------------------------
        public static void CALC_座標戻し(ref Program.ITI iti, Point e)
        {
            // Inverse of CALC_座標変換. It finds the stored keido/ido that the forward mapping sends
            // to pixel e, by searching from both sides and averaging.
            short rev = 0;
            Point p;
            p = new Point();
            Program.ITI iti1 = new Program.ITI();
            Program.ITI iti2 = new Program.ITI();
            Point temp;
            temp = new Point();
            L l = L.GetInstance();
            p.X = e.X;
            p.Y = e.Y;
            // It undoes the rotation with -d_revolution, then sets i16_revolution to 0 so the
            // forward calls below do not rotate again. rev restores the setting at the end.
            if (l.i16_revolution != 0)
            {
                float x = p.X - l.fx;
                float y = p.Y - l.fy;
                p.X = (int)Math.Round(l.fx + x * Math.Cos(-l.d_revolution) - y * Math.Sin(-l.d_revolution));
                p.Y = (int)Math.Round(l.fy + x * Math.Sin(-l.d_revolution) + y * Math.Cos(-l.d_revolution));
                rev = l.i16_revolution;
                l.i16_revolution = 0;
            }
            // The starting guess comes from pixel p.X-1. keido is then stepped up until the
            // forward X reaches p.X. temp.X starts at p.X-1, so the loop runs at least once.
            iti1.keido = l.disp_center.keido - (long)((l.fx-p.X-1)/l.fpx);
            temp.X = p.X - 1;
            while (temp.X < p.X)
            {
                iti1.keido++;
                Program.CALC_座標変換(ref temp, iti1);
            }
            // From p.X+1 keido is stepped down until the forward X is at or left of p.X. The two
            // results bracket the pixel from each side.
            iti2.keido = l.disp_center.keido - (long)((l.fx-p.X+1)/l.fpx);
            temp.X = p.X + 1;
            while (temp.X > p.X)
            {
                iti2.keido--;
                Program.CALC_座標変換(ref temp, iti2);
            }
            // Integer midpoint of the two bracketing values, so a pixel that covers several keido
            // values maps to its middle.
            iti.keido = (iti1.keido + iti2.keido)/2;

            // Y is inverted on screen, so here ido decreases to move the pixel down toward p.Y,
            // and the second search increases it.
            iti1.ido = l.disp_center.ido - (long)((-l.fy+p.Y-1)/l.fpy);
            temp.Y = p.Y - 1;
            while (temp.Y < p.Y)
            {
                iti1.ido--;
                Program.CALC_座標変換(ref temp, iti1);
            }
            iti2.ido = l.disp_center.ido - (long)((-l.fy+p.Y+1)/l.fpy);
            temp.Y = p.Y + 1;
            while (temp.Y > p.Y)
            {
                iti2.ido++;
                Program.CALC_座標変換(ref temp, iti2);
            }
            iti.ido = (iti1.ido + iti2.ido)/2;
            // Restores the rotation that was zeroed above. The angle in d_revolution was never
            // changed.
            l.i16_revolution = rev;
        }
        //---------------------------------------------------------------------------------------------------------
        public static double CalcDistance(Point p1, Point p2)
        {
            // Pixel distance.
            return(Math.Sqrt(Math.Pow((double)(p2.X-p1.X), 2) + Math.Pow((double)(p2.Y-p1.Y), 2)));
        }
        //---------------------------------------------------------------------------------------------------------
        public static double CalcDistance(Program.ITI p1, Program.ITI p2)
        {
            // Distance in raw stored units, with no fpx/fpy scaling.
            return(Math.Sqrt(Math.Pow((double)(p2.keido-p1.keido), 2) + Math.Pow((double)(p2.ido-p1.ido), 2)));
        }
        //---------------------------------------------------------------------------------------------------------
        public static void Change_DISP_DATA(Program.DISP_DATA disp)
        {
            int pos, ppos;
            long chg;
            Program.DISP_DATA dt;
            L l = L.GetInstance();
            // Replaces the al_DISP record that has disp's データ番号 and keeps its block's length and
            // record offsets in step. The outcome goes in st_ERR, where an empty string means
            // success.
            l.st_ERR = "";
            ppos = Get_背景データ位置_by_データ番号(disp.データ番号);
            dt = (Program.DISP_DATA)l.al_DISP[ppos];
            long un = dt.data_len;
            Program.X03_STORE manage = Program.Get_背景データ管理情報位置(disp.manage_pos);
            chg = disp.data_len - un;
            // The in-place path needs the block's capacity, SECTOR_CNT*2048, to hold the new
            // length. With SECTOR_CNT 2, DATA_LEN 4000 and an old length of 100, a new length of
            // 150 gives 4050 and stays here, while 200 gives 4100 and takes the else path.
            if (manage.SECTOR_CNT * 2048 >= manage.DATA_LEN + chg)
            {
                // Later records in the same block move by chg bytes. Records of other blocks are
                // untouched.
                for (pos = ppos+1; pos < l.al_DISP.Count; pos++)
                {
                    dt = (Program.DISP_DATA)l.al_DISP[pos];
                    if (dt.manage_pos == disp.manage_pos)
                    {
                        dt.pos += (int)chg;
                    }
                }
                manage.DATA_LEN += chg;
                // RemoveAt followed by Insert at the same index keeps the record's list position.
                l.al_DISP.RemoveAt(ppos);
                l.al_DISP.Insert(ppos, disp);
                l.st_ERR = DISP_DATA_UPDATE(manage);
            }
            else
            {
                // When the block is too small, the old record is taken out and later records in
                // the block close the gap by its old length.
                for (pos = ppos+1; pos < l.al_DISP.Count; pos++)
                {
                    dt = (Program.DISP_DATA)l.al_DISP[pos];
                    if (dt.manage_pos == disp.manage_pos)
                    {
                        dt.pos -= (int)un;
                    }
                }
                l.al_DISP.RemoveAt(ppos);
                manage.DATA_LEN -= un;
                // The shrunken block is rewritten first. Only if that succeeds does disp go to
                // DISP_DATA_WRITE.
                l.st_ERR = DISP_DATA_UPDATE(manage);
                if (l.st_ERR != "") return;
                l.st_ERR = DISP_DATA_WRITE(disp);
            }
        }
        //---------------------------------------------------------------------------------------------------------
        public static void Change_INP_DATA(Program.INP_DATA inp)
        {
            int pos, ppos;
            long chg;
            Program.INP_DATA dt;
            L l = L.GetInstance();
            // Same flow as Change_DISP_DATA, for al_DATA records and their X05_STORE blocks,
            // rewritten with DATA_UPDATE.
            l.st_ERR = "";
            ppos = Get_入力データ位置_by_データ番号(inp.データ番号);
            dt = (Program.INP_DATA)l.al_DATA[ppos];
            long un = dt.data_len;
            Program.X05_STORE manage = Program.Get_入力データ管理情報位置(inp.manage_pos);
            chg = inp.data_len - un;
            // Same capacity rule as Change_DISP_DATA: the new block length must fit in
            // SECTOR_CNT*2048 bytes.
            if (manage.SECTOR_CNT * 2048 >= manage.DATA_LEN + chg)
            {
                for (pos = ppos+1; pos < l.al_DATA.Count; pos++)
                {
                    dt = (Program.INP_DATA)l.al_DATA[pos];
                    if (dt.manage_pos == inp.manage_pos)
                    {
                        dt.pos += (int)chg;
                    }
                }
                manage.DATA_LEN += chg;
                l.al_DATA.RemoveAt(ppos);
                l.al_DATA.Insert(ppos, inp);
                l.st_ERR = Program.DATA_UPDATE(manage);
            }
            else
            {
                // After RemoveAt every later record moves down one index. So the s_pos of each
                // later record's open forms is decremented, whatever block the record is in.
                for (pos = ppos+1; pos < l.al_DATA.Count; pos++)
                {
                    dt = (Program.INP_DATA)l.al_DATA[pos];
                    if (dt.form_データ変更 != null)
                    {
                        dt.form_データ変更.s_pos--;
                    }
                    if (dt.form_画像表示 != null)
                    {
                        dt.form_画像表示.s_pos--;
                    }
                    // Only byte offsets within the removed record's block are shifted.
                    if (dt.manage_pos == inp.manage_pos)
                    {
                        dt.pos -= (int)un;
                    }
                }
                l.al_DATA.RemoveAt(ppos);
                manage.DATA_LEN -= un;
                l.st_ERR = Program.DATA_UPDATE(manage);
                if (l.st_ERR != "") return;
                // Reached only when the shrunken block was written without error.
                l.st_ERR = Program.INP_DATA_WRITE(inp);
            }
        }
        //---------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Shifts a record's base point, every point and its range by the main form's offset
        /// (s_X_shift/s_Y_shift), and stamps the update date; in copy mode the record is new, so
        /// its create date too.
        /// </summary>
        public static void 移動量加算(COORDINATE ido, COORDINATE keido, ArrayList al_pos, RECT_L hani, DATE create_date, DATE update_date)
        {
            // x is added to every keido field and y to every ido field.
            long x = sydaVia.Form_sydaVia.s_X_shift;
            long y = sydaVia.Form_sydaVia.s_Y_shift;

            ido.BYO10000 += y;
            keido.BYO10000 += x;
            foreach (ITI iti in al_pos)
            {
                iti.ido += y;
                iti.keido += x;
            }
            hani.HIDARISITA_IDO += y;
            hani.MIGIUE_IDO += y;
            hani.HIDARISITA_KEIDO += x;
            hani.MIGIUE_KEIDO += x;
            // The "G" format uses the current culture's short date and long time pattern.
            update_date.MOJI = DateTime.Now.ToString("G");
            update_date.INP_DATE_CHECK();
            if (sydaVia.Form_sydaVia.s_複写)
            {
                create_date.copy(update_date);
            }
        }
        //---------------------------------------------------------------------------------------------------------
        public static string Check_omit_CHAR(ref string ws)
        {
            // Removes only the first backslash and returns a message. The quote is checked only
            // when there is no backslash, so "a\\b\\c" becomes "a\\bc" with one message. Callers
            // must repeat the call until it returns null to strip every occurrence.
            int pos = ws.IndexOf('\\');
            if (pos != -1)
            {
                ws = ws.Substring(0, pos) + ws.Substring(pos+1);
                return("'\\'記号は使用出来ません。");
            }
            pos = ws.IndexOf("'");
            if (pos != -1)
            {
                ws = ws.Substring(0, pos) + ws.Substring(pos+1);
                return("(')記号は使用出来ません。");
            }
            return(null);
        }
        //---------------------------------------------------------------------------------------------------------
        public static string Check_omit_CHAR_TEXT(ref string ws)
        {
            // Removes only the first tab and returns a message, or null when there is no tab.
            int pos = ws.IndexOf('\t');
            if (pos != -1)
            {
                ws = ws.Substring(0, pos) + ws.Substring(pos+1);
                return("Tabキーは使用出来ません。");
            }
            return(null);
        }
        //---------------------------------------------------------------------------------------------------------
        public static int Check_有効入力ID(string ID)
        {
            ArrayList al101 = new 	ArrayList();
            L l = L.GetInstance();
            // Result codes: 3 for an ID starting with "C", 2 for an ID in al_助け合いID, and otherwise
            // the lookup results below. ID must not be empty, since Substring(0, 1) needs at least
            // one character.
            if (ID.Substring(0, 1) == "C")
            {
                return(3);
            }
            foreach (string st in l.al_助け合いID)
            {
                if(ID == st)
                {
                    return(2);
                }
            }
            // With no base pattern every ID is looked up directly in al_ID.
            if (l.st_BASE_PATTERN == "")
            {
                foreach (INP_MANAGE manage in l.al_ID)
                {
                    if (manage.ID == ID)
                    {
                        // The order of checks decides the code: a deleted entry gives 5 even if
                        // i_C or ATTR would give another. Only the first entry with a matching ID
                        // is looked at.
                        if (manage.DELETE == 1)
                        {
                            return(5);
                        }
                        if (manage.i_C != 0)
                        {
                            return(3);
                        }
                        if (manage.ATTR[0] == 0)
                        {
                            return(4);
                        }
                        return(0);
                    }
                }
                // 1 means no entry in al_ID has this ID.
                return(1);
            }
            // With a base pattern, the ID must appear in that pattern's list before al_ID is
            // looked at. al101 holds the list as returned through Sep_String_to_Array.
            foreach (DISP_PATTERN pat in l.al_PATTERN)
            {
                if (pat.NAME == l.st_BASE_PATTERN)
                {
                    Program.Sep_String_to_Array(pat.PATTERN, al101);
                    foreach (string st in al101)
                    {
                        if (st == ID)
                        {
                            foreach (INP_MANAGE manage in l.al_ID)
                            {
                                if (manage.ID == ID)
                                {
                                    if (manage.DELETE == 1)
                                    {
                                        return(5);
                                    }
                                    if (manage.i_C != 0)
                                    {
                                        return(3);
                                    }
                                    if (manage.ATTR[0] == 0)
                                    {
                                        return(4);
                                    }
                                    return(0);
                                }
                            }
                            return(1);
                        }
                    }
                    // 7 means the pattern exists but does not list the ID.
                    return(7);
                }
            }
            // 6 means no pattern is named st_BASE_PATTERN.
            return(6);
        }
        //---------------------------------------------------------------------------------------------------------
        public static int Check_有効背景ID(string ID)
        {
            int NO;
            L l = L.GetInstance();
            // Each known two-letter ID has a fixed index into al_DISP_MANAGE. "KO" is 6 and "KK"
            // is 5, so the switch order is not the index order.
            switch (ID)
            {
                case "CM":
                    NO = 0;
                    break;
                case "DD":
                    NO = 1;
                    break;
                case "DK":
                    NO = 2;
                    break;
                case "GK":
                    NO = 3;
                    break;
                case "JK":
                    NO = 4;
                    break;
                case "KO":
                    NO = 6;
                    break;
                case "KK":
                    NO = 5;
                    break;
                case "SK":
                    NO = 7;
                    break;
                case "TK":
                    NO = 8;
                    break;
                case "TO":
                    NO = 9;
                    break;
                case "X1":
                    // "X1" takes its index from Program.対象変位 instead of a literal.
                    NO = Program.対象変位;
                    break;
                case "X2":
                    NO = 11;
                    break;
                case "X3":
                    NO = 12;
                    break;
                case "X4":
                    NO = 13;
                    break;
                case "Y1":
                    NO = 14;
                    break;
                case "Y2":
                    NO = 15;
                    break;
                // Unknown IDs give 1, the same code as a mismatch below.
                default:
                    return(1);
            }
            Program.DISP_MANAGE manage = (Program.DISP_MANAGE)l.al_DISP_MANAGE[NO];
            // The entry at that index must carry the same ID. Then ATTR[0] of 0 gives 2 and
            // anything else gives 0.
            if (manage.ID == ID)
            {
                if (manage.ATTR[0] == 0)
                {
                    return(2);
                }
                return(0);
            }
            return(1);
        }
        //---------------------------------------------------------------------------------------------------------
        public static byte[] CNV_L(int keta, long l)
        {
            // Encodes the low keta bytes of l big-endian. keta 3 and 0x012345 give {0x01, 0x23,
            // 0x45}. Higher bytes are dropped, and a negative l keeps its sign bytes because >> on
            // long is arithmetic.
            byte[] b = new byte[keta];
            long byte1 = 0;
            for (int ctr = keta; ctr > 0; ctr--)
            {
                byte1 = l >> (ctr-1)*8;
                b[keta-ctr] = (byte)byte1;
            }
            return (b);
        }
        //---------------------------------------------------------------------------------------------------------
        public static void COPY_DISP_DATA(Program.DISP_DATA from, ref Program.DISP_DATA to)
        {
            // Copies disp record fields from one record into another existing one. List contents
            // are rebuilt rather than shared.
            to.manage_pos = from.manage_pos;
            to.pos = from.pos;
            to.data_len = from.data_len;
            to.オーナ = from.オーナ;
            to.データ番号 = from.データ番号;
            to.IDO.BYO10000 = from.IDO.BYO10000;
            to.KEIDO.BYO10000 = from.KEIDO.BYO10000;
            to.kiten_oiban = from.kiten_oiban;
            to.flag = from.flag;
            to.T1.BYO = from.T1.BYO;
            to.T1.TO_DATE_TIME();
            to.T2.BYO = from.T2.BYO;
            to.T2.TO_DATE_TIME();
            to.T3.BYO = from.T3.BYO;
            to.T3.TO_DATE_TIME();
            to.T4.BYO = from.T4.BYO;
            to.T4.TO_DATE_TIME();
            to.data_class = from.data_class;
            // The counts come from the source lists' sizes, so they match the lists that
            // DISP_DATA_SET iterates with them.
            to.attr_cnt = (ushort)from.al_attr.Count;
            to.al_attr.Clear();
            for (int ppos = 0; ppos < from.al_attr.Count; ppos++)
            {
                string st = (string)from.al_attr[ppos];
                to.al_attr.Add(st);
            }
            to.name_cnt = (uint)from.al_name.Count;
            to.al_name.Clear();
            for (int ppos = 0; ppos < from.al_name.Count; ppos++)
            {
                // New TEXT and ITI objects are made, so later edits to to's names or points do not
                // reach from.
                Program.TEXT tt = (Program.TEXT)from.al_name[ppos];
                Program.TEXT tx = new Program.TEXT(tt.NO, tt.VALUE);
                to.al_name.Add(tx);
            }
            to.pos_cnt = (uint)from.al_pos.Count;
            to.al_pos.Clear();
            for (int ppos = 0; ppos < from.al_pos.Count; ppos++)
            {
                Program.ITI tt = (Program.ITI)from.al_pos[ppos];
                Program.ITI it = new Program.ITI(tt.keido, tt.ido);
                to.al_pos.Add(it);
            }
            to.alpha = from.alpha;
        }
        //---------------------------------------------------------------------------------------------------------
        public static void DATA_APPEND()
        {
            int i;
            byte[] b;
            L l = L.GetInstance();
            // Clears the first 1048576 bytes of O_SECTOR. Then the whole array is appended to the
            // end of the file at st_PATH.
            for (i = 0; i < 1048576; i++)
            {
                l.O_SECTOR[i] = 0;
            }
            //１セクタ追加
            FileStream objFStream = new FileStream(l.st_PATH,
                                	FileMode.Append,
                                	FileAccess.Write);
            BinaryWriter objBStream = new BinaryWriter(objFStream);
            objBStream.Write(l.O_SECTOR);
            objBStream.Close();
            objFStream.Close();
            //箇所に記録
            l.D_LAST_SECTOR_CNT += Program.INT_SECTOR;
            // The sector counter grows by INT_SECTOR. It is stored as 3 bytes, so only its low 24
            // bits persist, at DATA_VOLUME and file offset 84.
            b = Program.CNV_L(3, l.D_LAST_SECTOR_CNT);
            for (i = 0; i < 3; i++)
            {
                l.DATA_VOLUME[84+i] = b[i];
            }
            UPDATE_DATA(l.st_PATH, 84, b);
        }
        //---------------------------------------------------------------------------------------------------------
        public static void DATA_HANI(ref Rectangle rect, Point p)
        {
            // Grows rect just enough to contain p. With rect (10,10,20,20), p=(5,35) raises Height
            // to 25, and X becomes 5 with Width 25. Right and Bottom are X+Width and Y+Height.
            if (rect.Bottom < p.Y)
            {
                rect.Height += p.Y - rect.Bottom;
            }
            if (rect.Top > p.Y)
            {
                rect.Height += rect.Top - p.Y;
                // Moving Top up means shifting Y back and adding the same amount to Height, so
                // Bottom stays put.
                rect.Y -= rect.Top - p.Y;
            }
            if (rect.Left > p.X)
            {
                rect.Width += rect.Left - p.X;
                rect.X -= rect.Left - p.X;
            }
            if (rect.Right < p.X)
            {
                rect.Width += p.X - rect.Right;
            }
        }
        //---------------------------------------------------------------------------------------------------------
        public static void DATE_HANI(long v, ref long min, ref long max)
        {
            // The margin is 31,536,000, the product of the shown constants. A v of 0 is ignored,
            // and a min or max of 0 counts as unset.
            int day = (60 * 60 * 24) * 365;
            if (v == 0)
            {
                return;
            }
            // For example, v=100000000 with min and max 0 gives min 68464000 and max 131536000.
            // Later values only lower min or raise max.
            if (min == 0 || (min != 0 && min>v-day))
            {
                min = v - day;
            }
            if (max == 0 || (max != 0 && max<v+day))
            {
                max = v + day;
            }
        }
        //---------------------------------------------------------------------------------------------------------
        public static string DISP_DATA_UPDATE(Program.X03_STORE manage)
        {
            // Serializes one disp block into a buffer of SECTOR_CNT*INT_SECTOR*4 bytes. On success
            // it writes the buffer at file offset (SECTOR_NO-1)*INT_SECTOR*4, so SECTOR_NO counts
            // from 1.
            string ret;
            L l = L.GetInstance();
            byte[] b	= new byte[manage.SECTOR_CNT * INT_SECTOR * 4];
            ret= DISP_DATA_SET(manage, b);
            // On a non-empty error a message box is shown and nothing is written.
            if (ret != "")
            {
                MessageBox.Show("背景データ作成がエラーです。" + ret, "処理中止");
                return(ret);
            }
            UPDATE_DATA(l.st_PATH, (manage.SECTOR_NO - 1) * INT_SECTOR * 4, b);
            return(ret);
        }
        //---------------------------------------------------------------------------------------------------------
        public static string DATA_UPDATE(Program.X05_STORE manage)
        {
            // Same as DISP_DATA_UPDATE, for an input-data block built by INP_DATA_SET.
            string ret;
            L l = L.GetInstance();
            byte[] b	= new byte[manage.SECTOR_CNT * INT_SECTOR * 4];
            ret = INP_DATA_SET(manage, b);
            if (ret != "")
            {
                MessageBox.Show("入力データ作成がエラーです。" + ret, "処理中止");
                return(ret);
            }
            UPDATE_DATA(l.st_PATH, (manage.SECTOR_NO - 1) * INT_SECTOR * 4, b);
            return(ret);
        }
        //---------------------------------------------------------------------------------------------------------
        public static string DISP_DATA_SET(Program.X03_STORE s, byte[] d)
        {
            int pos;
            string ws;
            byte[] b;
            Program.DISP_DATA dt;
            Program.ITI it;
            Program.TEXT tt;
            L l = L.GetInstance();
            //管理データ
            pos = 4 + s.POS * 26;
            // The management entry at 4+POS*26 takes 26 bytes: a type byte of 3, a 3-byte sector
            // number, a 2-byte sector count and four 5-byte corners. Each PUT_L/PUT_S takes pos by
            // ref, and the next field goes where it leaves pos.
            l.DATA_MANAGE[pos++] = 3;
            Program.PUT_L(l.DATA_MANAGE, ref pos, 3, s.SECTOR_NO);
            Program.PUT_L(l.DATA_MANAGE, ref pos, 2, s.SECTOR_CNT);
            Program.PUT_L(l.DATA_MANAGE, ref pos, 5, s.HIDARISITA_IDO);
            Program.PUT_L(l.DATA_MANAGE, ref pos, 5, s.HIDARISITA_KEIDO);
            Program.PUT_L(l.DATA_MANAGE, ref pos, 5, s.MIGIUE_IDO);
            Program.PUT_L(l.DATA_MANAGE, ref pos, 5, s.MIGIUE_KEIDO);
            // The whole DATA_MANAGE array is rewritten at fixed file offset 1050624 each time one
            // block changes.
            Program.UPDATE_DATA(l.st_PATH, 1050624, l.DATA_MANAGE);
            //データ
            d[0] = 3;
            // The block header repeats those fields plus a 5-byte DATA_LEN: 1+3+2+20+5 = 31 bytes,
            // so the first record starts at offset 31.
            pos = 1;
            Program.PUT_L(d, ref pos, 3, s.SECTOR_NO);
            Program.PUT_L(d, ref pos, 2, s.SECTOR_CNT);
            Program.PUT_L(d, ref pos, 5, s.HIDARISITA_IDO);
            Program.PUT_L(d, ref pos, 5, s.HIDARISITA_KEIDO);
            Program.PUT_L(d, ref pos, 5, s.MIGIUE_IDO);
            Program.PUT_L(d, ref pos, 5, s.MIGIUE_KEIDO);
            Program.PUT_L(d, ref pos, 5, s.DATA_LEN);
            // Records of this block are written in al_DISP order, so list order decides file
            // order.
            for (int c1 = 0; c1 < l.al_DISP.Count; c1++)
            {
                dt = (Program.DISP_DATA)l.al_DISP[c1];
                if (s.POS == dt.manage_pos)
                {
                    // Each record's pos is reset here to its real offset in the block, so earlier
                    // shifts in Change_DISP_DATA are brought in line on every rewrite.
                    dt.pos = pos;
                    Program.PUT_L(d, ref pos, 5, dt.data_len);
                    Program.PUT_L(d, ref pos, 4, dt.オーナ);
                    Program.PUT_L(d, ref pos, 3, dt.データ番号);
                    Program.PUT_L(d, ref pos, 5, dt.IDO.BYO10000);
                    Program.PUT_L(d, ref pos, 5, dt.KEIDO.BYO10000);
                    Program.PUT_L(d, ref pos, 1, dt.kiten_oiban);
                    Program.PUT_L(d, ref pos, 1, dt.flag);
                    Program.PUT_L(d, ref pos, 5, dt.T1.BYO);
                    Program.PUT_L(d, ref pos, 5, dt.T2.BYO);
                    Program.PUT_L(d, ref pos, 5, dt.T3.BYO);
                    Program.PUT_L(d, ref pos, 5, dt.T4.BYO);
                    Program.PUT_S(d, ref pos, dt.data_class);
                    Program.PUT_L(d, ref pos, 1, dt.attr_cnt);
                    // The loops use attr_cnt, name_cnt and pos_cnt, not list sizes, so each count
                    // must not exceed its list.
                    for (int c2 = 0; c2 < dt.attr_cnt; c2++)
                    {
                        ws = (string)dt.al_attr[c2];
                        Program.PUT_S(d, ref pos, ws);
                    }
                    Program.PUT_L(d, ref pos, 3, dt.name_cnt);
                    for (int c2 = 0; c2 < dt.name_cnt; c2++)
                    {
                        tt = (Program.TEXT)dt.al_name[c2];
                        // Each name is preceded by its UTF-16 byte length in 3 bytes: "AB" gives
                        // 4.
                        b = System.Text.Encoding.Unicode.GetBytes(tt.VALUE);
                        Program.PUT_L(d, ref pos, 3, b.Length);
                        Program.PUT_S(d, ref pos, tt.VALUE);
                    }
                    Program.PUT_L(d, ref pos, 3, dt.pos_cnt);
                    for (int c2 = 0; c2 < dt.pos_cnt; c2++)
                    {
                        it = (Program.ITI)dt.al_pos[c2];
                        // Points are written ido first, then keido, 5 bytes each.
                        Program.PUT_L(d, ref pos, 5, it.ido);
                        Program.PUT_L(d, ref pos, 5, it.keido);
                    }
                    Program.PUT_L(d, ref pos, 5, dt.create_date.BYO);
                    Program.PUT_L(d, ref pos, 5, dt.update_date.BYO);
                }
            }
            // An empty result is what lets DISP_DATA_UPDATE go on to write the buffer.
            return("");
        }
    }
}
