/*
 * Rebuilds the INI line list held by the shared L instance from the current settings, then
 * rewrites the INI file from that list. put_initial_file first merges stray [COMMON] entries into
 * the first contiguous [COMMON] run. It then sends each [COMMON] setting through Program.INI_配列更新
 * using one reused QUEUE. Next it deletes every entry of the sections it owns, regenerates those
 * sections from L's lists and appends them to the list. Each QUEUE carries its section header in
 * STR[0], its line text in STR[1], and its key and value in STR[3] and STR[4]. Finally the whole
 * list is written to L.INI_FILE.Full_Path and L.b_inifile_change is cleared.
 */
using System;
using System.Text;
using System.Media;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Management;

namespace sydaVia
{
	public partial class sydaVia : System.Windows.Forms.Form
	{

        /// <summary>
        /// Preconditions: L.INI_FILE.Full_Path must name an existing file, and L.al_DISP_MANAGE
        /// must hold at least 16 entries. Besides writing the file, the method rewrites
        /// L.q_INI_DATA, removes al_ID entries marked deleted, may raise L.i_image_thumbnail_size,
        /// and clears L.b_inifile_change.
        /// </summary>
        public void put_initial_file()
        {
            int i, x, pS, pE, sno = -1;
            string MOJI = "";
            string temp1, temp2;
            ArrayList ali = new ArrayList();
            Program.DISP_MANAGE ds;
            Program.INP_MANAGE br;
            Program.DISP_PATTERN bp;
            Program.COORDINATE val = new Program.COORDINATE();
            Program.QUEUE s, q;
            Program.QUEUE newsec;
            FileStream fs;
            StreamWriter OutFile;
            Program.L L = Program.L.GetInstance();

            // The wait cursor is set back to the default only at the end, after the file has been
            // written and closed.
            this.Cursor = Cursors.WaitCursor;

// R1 is the restart point of the [COMMON] merge. Every RemoveAt or Insert jumps back here and
// rescans from index 0, because both shift the indices held in pS, pE, sno and x. The merge ends
// only when a full scan finds no [COMMON] entry outside the first run.
R1:
            pS = -1;
            pE = -1;
            sno = -1;
            for (x = 0; x < L.q_INI_DATA.al.Count; x++)
            {
                s = (Program.QUEUE)L.q_INI_DATA.al[x];
                // Entries of other sections are passed over; only [COMMON] entries move pS, pE and
                // sno, or are merged.
                if (s.STR[0] == "[COMMON]")
                {
                    if (pS == -1)
                    {
                        pS = x;
                        sno = x;
                        pE = x;
                    }
                    else
                    {
                        // An entry directly after the run extends it. Example: [COMMON] entries at
                        // 3, 4 and 5, with an empty STR[1] at 5, give pS=3, pE=5, sno=4.
                        if (x == pE + 1)
                        {
                            pE = x;
                            if (s.STR[1] != "")
                            {
                                sno = x;
                            }
                        }
                        else
                        {
                            // A [COMMON] entry outside the first run is dropped, not moved, when
                            // it is blank or begins with ';' or '!'.
                            if (s.STR[1] == "" || s.STR[1].StartsWith(";") || s.STR[1].StartsWith("!"))
                            {
                                L.q_INI_DATA.al.RemoveAt(x);
                                goto R1;
                            }
                            // An entry whose key and value both match an entry already in the run
                            // is dropped as a duplicate. This check also covers DIRECTORY keys,
                            // which the next loop skips.
                            for (i = pS; i <= sno; i++)
                            {
                                q = (Program.QUEUE)L.q_INI_DATA.al[i];
                                if (q.STR[3] == s.STR[3] && q.STR[4] == s.STR[4])
                                {
                                    L.q_INI_DATA.al.RemoveAt(x);
                                    goto R1;
                                }
                            }
                            // For any key other than DIRECTORY, the run is scanned from pS and the
                            // earliest matching entry takes the stray's content. A match is either
                            // the same key, or a commented-out form of it: STR[1] beginning with
                            // !key=, ;key=, !"key= or ;"key= and longer than that prefix. A
                            // DIRECTORY entry with a new value never matches here, so it is moved
                            // in as an extra line.
                            for (i = pS; i <= sno; i++)
                            {
                                q = (Program.QUEUE)L.q_INI_DATA.al[i];
                                if (q.STR[3] != "DIRECTORY")
                                {
                                    if (q.STR[3] == s.STR[3])
                                    {
                                        // Same key with a different value: the stray's value
                                        // overwrites the value in the run's entry, and the stray
                                        // is removed.
                                        q.STR[4] = s.STR[4];
                                        L.q_INI_DATA.al.RemoveAt(x);
                                        goto R1;
                                    }
                                    MOJI = "!" + s.STR[3] + "=";
                                    // The length test keeps Substring in range; a line that is
                                    // exactly the prefix, with no value after it, is not treated
                                    // as a match.
                                    if (q.STR[1].Length > MOJI.Length && q.STR[1].Substring(0, MOJI.Length) == MOJI)
                                    {
                                        q.copy(s);
                                        L.q_INI_DATA.al.RemoveAt(x);
                                        goto R1;
                                    }
                                    MOJI = ";" + s.STR[3] + "=";
                                    if (q.STR[1].Length > MOJI.Length && q.STR[1].Substring(0, MOJI.Length) == MOJI)
                                    {
                                        q.copy(s);
                                        L.q_INI_DATA.al.RemoveAt(x);
                                        goto R1;
                                    }
                                    MOJI = "!\"" + s.STR[3] + "=";
                                    if (q.STR[1].Length > MOJI.Length && q.STR[1].Substring(0, MOJI.Length) == MOJI)
                                    {
                                        q.copy(s);
                                        L.q_INI_DATA.al.RemoveAt(x);
                                        goto R1;
                                    }
                                    MOJI = ";\"" + s.STR[3] + "=";
                                    if (q.STR[1].Length > MOJI.Length && q.STR[1].Substring(0, MOJI.Length) == MOJI)
                                    {
                                        q.copy(s);
                                        L.q_INI_DATA.al.RemoveAt(x);
                                        goto R1;
                                    }
                                }
                            }
                            // No match in the run, so a copy of the entry is moved in right after
                            // sno. Removing first does not disturb sno+1, because x lies beyond pE
                            // and only indices above x shift. Example: run 3..5 with sno=4 and a
                            // stray at 9: the stray is removed and inserted at 5, and the former
                            // blank line moves to 6.
                            newsec = new Program.QUEUE();
                            newsec.copy(s);
                            L.q_INI_DATA.al.RemoveAt(x);
                            L.q_INI_DATA.al.Insert(sno + 1, newsec);
                            goto R1;
                        }
                    }
                }
            }

            /****************************************************************/

            newsec = new Program.QUEUE();
            // From here on, one QUEUE with STR[0] "[COMMON]" is reused for every [COMMON] setting.
            // Only STR[3] and STR[4] are rewritten before each Program.INI_配列更新 call.
            newsec.STR[0] = "[COMMON]";

            // BASE is sent only when a base pattern is set. Otherwise this method makes no BASE
            // update, and the same holds for the other conditional keys below.
            if (L.st_BASE_PATTERN != "")
            {
                newsec.STR[3] = "BASE";
                newsec.STR[4] = L.st_BASE_PATTERN;
                Program.INI_配列更新(newsec);
            }

            if (L.st_PrinterName != "" && L.papersize.PaperName != "")
            {
                // The value is printer,paper,width,height,orientation, with 縦 when b_tate is true
                // and 横 otherwise, e.g. "P,A4,827,1169,縦". It is skipped unless both the printer
                // name and the paper name are non-empty.
                MOJI = L.st_PrinterName + "," + L.papersize.PaperName + "," + Convert.ToString(L.papersize.Width)
                    + "," + Convert.ToString(L.papersize.Height) + ",";
                if (L.b_tate) MOJI += "縦"; else MOJI += "横";
                newsec.STR[3] = "用紙";
                newsec.STR[4] = MOJI;
                Program.INI_配列更新(newsec);
            }

            // START and SCALE are sent only when the form field s_save_all is set. START is ido
            // then keido, each turned into text through COORDINATE.BYO_TO_DO from its BYO10000
            // value, joined by a comma.
            if (s_save_all)
            {
                val.BYO10000 = L.disp_center.ido;
                val.BYO_TO_DO();
                MOJI = val.MOJI;
                val.BYO10000=L.disp_center.keido;
                val.BYO_TO_DO();
                MOJI = MOJI + "," + val.MOJI;
                newsec.STR[3] = "START";
                newsec.STR[4] = MOJI;
                Program.INI_配列更新(newsec);
                newsec.STR[3] = "SCALE";
                newsec.STR[4] = Convert.ToString(L.i_scale);
                Program.INI_配列更新(newsec);
            }
            // Boolean settings in this section are stored as "Y" for true and "N" for false.
            if (L.b_黒枠指定)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "黒枠指定";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_黒字指定)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "黒字指定";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_自動スクロール)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "自動スクロール";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_縦横比率維持)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "縦横比率維持";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_テキスト入力フォント変更)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            // The value is the flag followed by the point size, e.g. "Y,12".
            MOJI = MOJI + "," + Convert.ToString(L.s_TEXT_POINT);
            newsec.STR[3] = "テキスト入力フォント";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_inifile名_title表示)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "iniFile名タイトル表示";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            // This key is skipped when the list is empty. 画像拡張子 and MediaPlayer拡張子 below are
            // always sent, and an empty list gives them an empty value.
            if (L.al_ポップアップ選択メニュー.Count > 0)
            {
                MOJI = "";
                foreach (string temp in L.al_ポップアップ選択メニュー)
                {
                    if (MOJI != "") MOJI += ",";
                    MOJI += temp;
                }
                newsec.STR[3] = "ポップアップメニュー";
                newsec.STR[4] = MOJI;
                Program.INI_配列更新(newsec);
            }

            if (L.b_ポップアップメニュー表示)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "ポップアップメニュー表示";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            newsec.STR[3] = "回転角度";
            newsec.STR[4] = Convert.ToString(L.i16_revolution);
            Program.INI_配列更新(newsec);

            // The value is the dot width followed by the frame colour as A,R,G,B, e.g.
            // "2,255,0,0,0".
            MOJI = Convert.ToString(L.i_frame_dot) + "," + Convert.ToString(L.c_frame_color.A) + "," + Convert.ToString(L.c_frame_color.R) +
                "," + Convert.ToString(L.c_frame_color.G) + "," + Convert.ToString(L.c_frame_color.B);
            newsec.STR[3] = "枠指定";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            MOJI = "";
            foreach (string s3 in L.al_画像拡張子)
            {
                if (MOJI != "") MOJI += ",";
                MOJI += s3;
            }
            newsec.STR[3] = "画像拡張子";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            MOJI = "";
            foreach (string s3 in L.al_MediaPlayer拡張子)
            {
                if (MOJI != "") MOJI += ",";
                MOJI += s3;
            }
            newsec.STR[3] = "MediaPlayer拡張子";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            // Fifteen comma-separated fields: three colours as A,R,G,B each, then 座標点線幅, 座標点半径 and
            // 位置変更線幅.
            MOJI = Convert.ToString(L.c_change_kiten_color.A) + "," + Convert.ToString(L.c_change_kiten_color.R) + "," + Convert.ToString(L.c_change_kiten_color.G) + "," + Convert.ToString(L.c_change_kiten_color.B) +
                "," + Convert.ToString(L.c_座標点表示色.A) + "," + Convert.ToString(L.c_座標点表示色.R) + "," + Convert.ToString(L.c_座標点表示色.G) + "," + Convert.ToString(L.c_座標点表示色.B) +
                "," + Convert.ToString(L.c_位置変更色.A) + "," + Convert.ToString(L.c_位置変更色.R) + "," + Convert.ToString(L.c_位置変更色.G) + "," + Convert.ToString(L.c_位置変更色.B) +
                "," + Convert.ToString(L.i_座標点線幅) + "," + Convert.ToString(L.i_座標点半径) + "," + Convert.ToString(L.i_位置変更線幅);
            newsec.STR[3] = "座標表示";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            // Only R,G,B are stored for this colour; its alpha is not written.
            MOJI = Convert.ToString(L.c_データ複写.R) + "," + Convert.ToString(L.c_データ複写.G) + "," + Convert.ToString(L.c_データ複写.B);
            newsec.STR[3] = "複写データ選択色";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_ツールメニュー)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "ツールメニュー";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_業務メニュー)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "業務メニュー";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_和歴入力)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "和歴入力";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);
                        
            if (L.b_EXCEL連携)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "EXCEL連携";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            // The 助け合い keys are sent only when st_業務 equals "助け合い". The two ID keys also need a
            // non-empty ID, and are written as ID,name.
            if (L.st_業務 == "助け合い")
            {
                if (L.st_対象者ID != "")
                {
                    MOJI = L.st_対象者ID + "," + L.st_対象者名称;
                    newsec.STR[3] = "対象者ID";
                    newsec.STR[4] = MOJI;
                    Program.INI_配列更新(newsec);
                }
                if (L.st_支援者ID != "")
                {
                    MOJI = L.st_支援者ID + "," + L.st_支援者名称;
                    newsec.STR[3] = "支援者ID";
                    newsec.STR[4] = MOJI;
                    Program.INI_配列更新(newsec);
                }
                // Each 情報 value has seven fields: the enable flag as 1/0, line type, line width,
                // then A,R,G,B, e.g. "1,0,2,255,255,0,0".
                if (L.b_対象者)
                {
                    MOJI = "1";
                }
                else
                {
                    MOJI = "0";
                }
                MOJI = MOJI + "," + Convert.ToString(L.i_対象者線種) + "," + Convert.ToString(L.i_対象者線幅) + "," +
                    Convert.ToString(L.c_対象者.A) + "," + Convert.ToString(L.c_対象者.R) + "," +
                    Convert.ToString(L.c_対象者.G) + "," + Convert.ToString(L.c_対象者.B);
                newsec.STR[3] = "対象者情報";
                newsec.STR[4] = MOJI;
                Program.INI_配列更新(newsec);

                if (L.b_支援者)
                {
                    MOJI = "1";
                }
                else
                {
                    MOJI = "0";
                }
                MOJI = MOJI + "," + Convert.ToString(L.i_支援者線種) + "," + Convert.ToString(L.i_支援者線幅) + "," +
                    Convert.ToString(L.c_支援者.A) + "," + Convert.ToString(L.c_支援者.R) + "," +
                    Convert.ToString(L.c_支援者.G) + "," + Convert.ToString(L.c_支援者.B);
                newsec.STR[3] = "支援者情報";
                newsec.STR[4] = MOJI;
                Program.INI_配列更新(newsec);

                if (L.b_結合線)
                {
                    MOJI = "1";
                }
                else
                {
                    MOJI = "0";
                }
                MOJI = MOJI + "," + Convert.ToString(L.i_結合線線種) + "," + Convert.ToString(L.i_結合線線幅) + "," +
                    Convert.ToString(L.c_結合線.A) + "," + Convert.ToString(L.c_結合線.R) + "," +
                    Convert.ToString(L.c_結合線.G) + "," + Convert.ToString(L.c_結合線.B);
                newsec.STR[3] = "結合線情報";
                newsec.STR[4] = MOJI;
                Program.INI_配列更新(newsec);

                if (L.b_まとめ役)
                {
                    MOJI = "1";
                }
                else
                {
                    MOJI = "0";
                }
                MOJI = MOJI + "," + Convert.ToString(L.i_まとめ役線種) + "," + Convert.ToString(L.i_まとめ役線幅) + "," +
                    Convert.ToString(L.c_まとめ役.A) + "," + Convert.ToString(L.c_まとめ役.R) + "," +
                    Convert.ToString(L.c_まとめ役.G) + "," + Convert.ToString(L.c_まとめ役.B);
                newsec.STR[3] = "まとめ役情報";
                newsec.STR[4] = MOJI;
                Program.INI_配列更新(newsec);
            }

            if (L.b_IDソート順)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "IDソート順";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.st_業務 == "助け合い")
            {
                newsec.STR[3] = "助け合い表示方法";
                newsec.STR[4] = Convert.ToString(L.i_助け合い表示方法);
                Program.INI_配列更新(newsec);
            }

            if (L.s_コメント != "")
            {
                newsec.STR[3] = "コメント";
                newsec.STR[4] = L.s_コメント;
                Program.INI_配列更新(newsec);
            }

            // The fixed scales are joined with commas in list order; for example, a list of 500
            // and 1000 becomes "500,1000".
            if (L.al_固定縮尺.Count > 0)
            {
                MOJI = "";
                foreach (int fixed_scale in L.al_固定縮尺)
                {
                    if (MOJI != "") MOJI += ",";
                    MOJI += Convert.ToString(fixed_scale);
                }
                newsec.STR[3] = "固定縮尺";
                newsec.STR[4] = MOJI;
                Program.INI_配列更新(newsec);
            }
			
            if (L.b_FOCUS移動)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "FOCUS移動";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_カーソル無変更)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "カーソル無変更";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            if (L.b_スクロール抑止)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "スクロール抑止";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);

            newsec.STR[3] = "透過率加算";
            newsec.STR[4] = Convert.ToString(L.si_透過率加算);
            Program.INI_配列更新(newsec);

            if (L.b_中央線)
            {
                MOJI = "Y";
            }
            else
            {
                MOJI = "N";
            }
            newsec.STR[3] = "中央線";
            newsec.STR[4] = MOJI;
            Program.INI_配列更新(newsec);
            /****************************************************************/

            for (i = (L.q_INI_DATA.al.Count - 1); i >= 0; i--)
            {
                s = (Program.QUEUE)L.q_INI_DATA.al[i];
                // Every entry of these sections is deleted, including comment lines, because they
                // are all regenerated below. The scan runs from the end so that RemoveAt does not
                // shift entries still to be visited. The regenerated sections are appended in a
                // fixed order, after [COMMON] and any other sections kept in the list.
                if (s.STR[0] == "[PATTERN]" || s.STR[0] == "[ITEM]" || s.STR[0] == "[都市別データフォントサイズ]" ||
                    s.STR[0] == "[背景フォント]" || s.STR[0] == "[NAME]" || s.STR[0] == "[ATTRIBUTE]" ||
                    s.STR[0] == "[FONT_NAME]" || s.STR[0] == "[FONT_SIZE]" || s.STR[0] == "[FONT_STYLE]" ||
                    s.STR[0] == "[入力データフォントサイズ]" || s.STR[0] == "[余白]" ||
                    s.STR[0] == "[見出し]" || s.STR[0] == "[印刷サイズ変換]" || s.STR[0] == "[表示]" ||
                    s.STR[0] == "[絵文字]" || s.STR[0] == "[アイコン]")
                {
                    L.q_INI_DATA.al.RemoveAt(i);
                }
            }

            // One [PATTERN] line per display pattern, written as name=pattern in al_PATTERN order.
            for (i = 0; i < L.al_PATTERN.Count; i++)
            {
                bp = (Program.DISP_PATTERN)L.al_PATTERN[i];
                newsec = new Program.QUEUE();
                newsec.STR[0] = "[PATTERN]";
                newsec.STR[3] = bp.NAME;
                newsec.STR[4] = bp.PATTERN;
                L.q_INI_DATA.al.Add(newsec);
            }

            foreach (Program.DISP_MANAGE ds2 in L.al_DISP_MANAGE)
            {
                // The [ITEM] value is the string Program.INI_CONC builds from the entry's ATTR.
                MOJI = Program.INI_CONC(ds2.ATTR);
                newsec = new Program.QUEUE();
                newsec.STR[0] = "[ITEM]";
                newsec.STR[3] = ds2.ID;
                newsec.STR[4] = MOJI;
                L.q_INI_DATA.al.Add(newsec);
            }

            foreach (Program.DISP_MANAGE ds2 in L.al_DISP_MANAGE)
            {
                // The value is SIZE.INT[0],SIZE.INT[1] followed by the INT[0],INT[1] pair of each
                // al_FONT entry. For example, size 10,12 with one font pair 8,9 gives "10,12,8,9".
                MOJI = Convert.ToString(ds2.SIZE.INT[0]) + "," + Convert.ToString(ds2.SIZE.INT[1]);
                foreach (Program.QUEUE q3 in ds2.al_FONT)
                {
                    MOJI = MOJI + "," + Convert.ToString(q3.INT[0]) + "," + Convert.ToString(q3.INT[1]);
                }
                newsec = new Program.QUEUE();
                newsec.STR[0] = "[都市別データフォントサイズ]";
                newsec.STR[3] = ds2.ID;
                newsec.STR[4] = MOJI;
                L.q_INI_DATA.al.Add(newsec);
            }

            // [背景フォント] lines come only from al_DISP_MANAGE entries 0, 6, 14 and 15, keyed by their
            // ID. Each value is the font name, the size cast to int with any fraction dropped, and
            // the edit_font_style text. Fewer than 16 entries throws ArgumentOutOfRangeException
            // here.
            i = 0;
            ds = (Program.DISP_MANAGE)L.al_DISP_MANAGE[i];
            temp1 = Program.edit_font_style(ds.FONT_STYLE);
            MOJI = ds.FONT_NAME + "," + Convert.ToString((int)ds.FONT_SIZE) + "," + temp1;
            newsec = new Program.QUEUE();
            newsec.STR[0] = "[背景フォント]";
            newsec.STR[3] = ds.ID;
            newsec.STR[4] = MOJI;
            L.q_INI_DATA.al.Add(newsec);

            i = 6;
            ds = (Program.DISP_MANAGE)L.al_DISP_MANAGE[i];
            temp1 = Program.edit_font_style(ds.FONT_STYLE);
            MOJI = ds.FONT_NAME + "," + Convert.ToString((int)ds.FONT_SIZE) + "," + temp1;
            newsec = new Program.QUEUE();
            newsec.STR[0] = "[背景フォント]";
            newsec.STR[3] = ds.ID;
            newsec.STR[4] = MOJI;
            L.q_INI_DATA.al.Add(newsec);

            i = 14;
            ds = (Program.DISP_MANAGE)L.al_DISP_MANAGE[i];
            temp1 = Program.edit_font_style(ds.FONT_STYLE);
            MOJI = ds.FONT_NAME + "," + Convert.ToString((int)ds.FONT_SIZE) + "," + temp1;
            newsec = new Program.QUEUE();
            newsec.STR[0] = "[背景フォント]";
            newsec.STR[3] = ds.ID;
            newsec.STR[4] = MOJI;
            L.q_INI_DATA.al.Add(newsec);

            i = 15;
            ds = (Program.DISP_MANAGE)L.al_DISP_MANAGE[i];
            temp1 = Program.edit_font_style(ds.FONT_STYLE);
            MOJI = ds.FONT_NAME + "," + Convert.ToString((int)ds.FONT_SIZE) + "," + temp1;
            newsec = new Program.QUEUE();
            newsec.STR[0] = "[背景フォント]";
            newsec.STR[3] = ds.ID;
            newsec.STR[4] = MOJI;
            L.q_INI_DATA.al.Add(newsec);

            // Each of the six per-ID sections loops over al_ID on its own, so each section's lines
            // stay adjacent. Entries with DELETE == 1 are skipped in all six.
            foreach (Program.INP_MANAGE br3 in L.al_ID)
            {
                if (br3.DELETE != 1)
                {
                    newsec = new Program.QUEUE();
                    newsec.STR[0] = "[NAME]";
                    newsec.STR[3] = br3.ID;
                    newsec.STR[4] = br3.MEISYO;
                    L.q_INI_DATA.al.Add(newsec);
                }
            }

            foreach (Program.INP_MANAGE br3 in L.al_ID)
            {
                if (br3.DELETE != 1)
                {
                    MOJI = Program.INI_CONC(br3.ATTR);
                    newsec = new Program.QUEUE();
                    newsec.STR[0] = "[ATTRIBUTE]";
                    newsec.STR[3] = br3.ID;
                    newsec.STR[4] = MOJI;
                    L.q_INI_DATA.al.Add(newsec);
                }
            }

            foreach (Program.INP_MANAGE br3 in L.al_ID)
            {
                if (br3.DELETE != 1)
                {
                    newsec = new Program.QUEUE();
                    newsec.STR[0] = "[FONT_NAME]";
                    newsec.STR[3] = br3.ID;
                    newsec.STR[4] = br3.FONT_NAME;
                    L.q_INI_DATA.al.Add(newsec);
                }
            }

            foreach (Program.INP_MANAGE br3 in L.al_ID)
            {
                if (br3.DELETE != 1)
                {
                    newsec = new Program.QUEUE();
                    newsec.STR[0] = "[FONT_SIZE]";
                    newsec.STR[3] = br3.ID;
                    newsec.STR[4] = Convert.ToString(br3.FONT_SIZE);
                    L.q_INI_DATA.al.Add(newsec);
                }
            }

            foreach (Program.INP_MANAGE br3 in L.al_ID)
            {
                if (br3.DELETE != 1)
                {
                    MOJI = Program.edit_font_style(br3.FONT_STYLE);
                    newsec = new Program.QUEUE();
                    newsec.STR[0] = "[FONT_STYLE]";
                    newsec.STR[3] = br3.ID;
                    newsec.STR[4] = MOJI;
                    L.q_INI_DATA.al.Add(newsec);
                }
            }

            foreach (Program.INP_MANAGE br3 in L.al_ID)
            {
                if (br3.DELETE != 1)
                {
                    // Same layout as the [都市別データフォントサイズ] values above: two size fields, then one
                    // pair per al_FONT entry.
                    MOJI = Convert.ToString(br3.SIZE.INT[0]) + "," + Convert.ToString(br3.SIZE.INT[1]);
                    foreach (Program.QUEUE q3 in br3.al_FONT)
                    {
                        MOJI = MOJI + "," + Convert.ToString(q3.INT[0]) + "," + Convert.ToString(q3.INT[1]);
                    }
                    newsec = new Program.QUEUE();
                    newsec.STR[0] = "[入力データフォントサイズ]";
                    newsec.STR[3] = br3.ID;
                    newsec.STR[4] = MOJI;
                    L.q_INI_DATA.al.Add(newsec);
                }
            }

            // Entries marked deleted are now removed from al_ID, walking backwards so removal
            // skips nothing. EXIT is set to 1 on every entry, including the one just removed.
            for (i = L.al_ID.Count - 1; i >= 0; i--)
            {
                br = (Program.INP_MANAGE)L.al_ID[i];
                if (br.DELETE == 1)
                {
                    L.al_ID.RemoveAt(i);
                }
                br.EXIT = 1;
            }

            /***********************************************************/

            newsec = new Program.QUEUE();
            // The margins become four [余白] lines, in the order 上, 下, 左, 右.
            newsec.STR[0] = "[余白]";
            newsec.STR[3] = "上";
            newsec.STR[4] = Convert.ToString(L.start_margin_top);
            L.q_INI_DATA.al.Add(newsec);

            newsec = new Program.QUEUE();
            newsec.STR[0] = "[余白]";
            newsec.STR[3] = "下";
            newsec.STR[4] = Convert.ToString(L.start_margin_bottom);
            L.q_INI_DATA.al.Add(newsec);

            newsec = new Program.QUEUE();
            newsec.STR[0] = "[余白]";
            newsec.STR[3] = "左";
            newsec.STR[4] = Convert.ToString(L.start_margin_left);
            L.q_INI_DATA.al.Add(newsec);

            MOJI = Convert.ToString(L.start_margin_right);
            newsec = new Program.QUEUE();
            newsec.STR[0] = "[余白]";
            newsec.STR[3] = "右";
            newsec.STR[4] = Convert.ToString(L.start_margin_right);
            L.q_INI_DATA.al.Add(newsec);

            // [見出し] keys are 1-based positions in al_HEADER. Each value has eleven fields: TOP,
            // LEFT, A, R, G, B, font name, int size, style text, TEXT, and OUT as 1/0.
            if (L.al_HEADER.Count > 0)
            {
                for (i = 0; i < L.al_HEADER.Count; i++)
                {
                    Program.HEADER DA = (Program.HEADER)L.al_HEADER[i];
                    temp1 = Program.edit_font_style(DA.FONT_STYLE);
                    if (DA.OUT)
                    {
                        temp2 = "1";
                    }
                    else
                    {
                        temp2 = "0";
                    }
                    MOJI = Convert.ToString(DA.TOP) + "," + Convert.ToString(DA.LEFT) + "," + Convert.ToString(DA.COLOR.A) + "," + Convert.ToString(DA.COLOR.R) + "," + Convert.ToString(DA.COLOR.G) + "," + Convert.ToString(DA.COLOR.B) +
                        "," + DA.FONT_NAME + "," + Convert.ToString((int)DA.FONT_SIZE) + "," + temp1 + "," + DA.TEXT + "," + temp2;
                    newsec = new Program.QUEUE();
                    newsec.STR[0] = "[見出し]";
                    newsec.STR[3] = Convert.ToString(i + 1);
                    newsec.STR[4] = MOJI;
                    L.q_INI_DATA.al.Add(newsec);
                }
            }

            // The flags are inverted: 都市別データ表示 and 入力データ表示 are "1" when their 非表示 flag is false.
            // 印刷イメージ, by contrast, is "1" when its flag is true.
            if (L.b_都市別データ非表示)
            {
                MOJI = "0";
            }
            else
            {
                MOJI = "1";
            }
            newsec = new Program.QUEUE();
            newsec.STR[0] = "[表示]";
            newsec.STR[3] = "都市別データ表示";
            newsec.STR[4] = MOJI;
            L.q_INI_DATA.al.Add(newsec);
            if (L.b_入力データ非表示)
            {
                MOJI = "0";
            }
            else
            {
                MOJI = "1";
            }
            newsec = new Program.QUEUE();
            newsec.STR[0] = "[表示]";
            newsec.STR[3] = "入力データ表示";
            newsec.STR[4] = MOJI;
            L.q_INI_DATA.al.Add(newsec);
            if (L.b_印刷イメージ)
            {
                MOJI = "1";
            }
            else
            {
                MOJI = "0";
            }
            newsec = new Program.QUEUE();
            newsec.STR[0] = "[表示]";
            newsec.STR[3] = "印刷イメージ";
            newsec.STR[4] = MOJI;
            L.q_INI_DATA.al.Add(newsec);

            newsec = new Program.QUEUE();
            newsec.STR[0] = "[表示]";
            newsec.STR[3] = "画像表示";
            newsec.STR[4] = Convert.ToString(L.i_image);
            L.q_INI_DATA.al.Add(newsec);
            newsec = new Program.QUEUE();
            newsec.STR[0] = "[表示]";
            newsec.STR[3] = "フォーム";
            newsec.STR[4] = Convert.ToString(L.i_image_form_size);
            L.q_INI_DATA.al.Add(newsec);
            // The thumbnail size is clamped to at least 2 in L itself, not only in the file, so a
            // value of 0 becomes 2 for the rest of the session.
            if (L.i_image_thumbnail_size < 2) L.i_image_thumbnail_size = 2;

            newsec = new Program.QUEUE();
            newsec.STR[0] = "[表示]";
            newsec.STR[3] = "サムネイル";
            newsec.STR[4] = Convert.ToString(L.i_image_thumbnail_size);
            L.q_INI_DATA.al.Add(newsec);

            // The [絵文字] section is written only when a user font name is set and at least one
            // character exists.
            if (L.st_userfont != "")
            {
                if (L.al_userchar.Count > 0)
                {
                    newsec = new Program.QUEUE();
                    newsec.STR[0] = "[絵文字]";
                    newsec.STR[3] = "フォント名";
                    newsec.STR[4] = L.st_userfont;
                    L.q_INI_DATA.al.Add(newsec);
                    // Builds ali as the distinct group names, in first-seen order. The inner
                    // foreach breaks right after Add, because enumerating an ArrayList after
                    // changing it throws InvalidOperationException.
                    ali.Clear();
                    foreach (Program.EMOJI eji in L.al_userchar)
                    {
                        if (ali.Count == 0)
                        {
                            ali.Add(eji.group);
                        }
                        i = 0;
                        foreach (string group in ali)
                        {
                            if (group == eji.group) break;
                            i++;
                            if (i == ali.Count)
                            {
                                ali.Add(eji.group);
                                break;
                            }
                        }
                    }
                    // Characters are written grouped in ali order and numbered from 1 across all
                    // groups. For example, characters in groups A, B, A get numbers 1 and 2 for
                    // the two A characters and 3 for the B one.
                    i = 1;
                    foreach (string group in ali)
                    {
                        foreach (Program.EMOJI eji in L.al_userchar)
                        {
                            if (group == eji.group)
                            {
                                MOJI = eji.group + "," + eji.emoji + "," + eji.yomi;
                                newsec = new Program.QUEUE();
                                newsec.STR[0] = "[絵文字]";
                                newsec.STR[3] = Convert.ToString(i);
                                newsec.STR[4] = MOJI;
                                L.q_INI_DATA.al.Add(newsec);
                                i++;
                            }
                        }
                    }
                }
            }

            // The icon key is ICE.no rather than the list position. The value is
            // FileName,NAME,disp_size,min_scale,max_scale.
            if (L.al_ICON.Count > 0)
            {
                foreach (Program.ICON ICE in L.al_ICON)
                {
                    temp1 = ICE.FileName + "," + ICE.NAME + "," + Convert.ToString(ICE.disp_size) + "," + Convert.ToString(ICE.min_scale) + "," + Convert.ToString(ICE.max_scale);
                    newsec = new Program.QUEUE();
                    newsec.STR[0] = "[アイコン]";
                    newsec.STR[3] = Convert.ToString(ICE.no);
                    newsec.STR[4] = temp1;
                    L.q_INI_DATA.al.Add(newsec);
                }
            }

            // FileMode.Truncate needs the file to exist, throwing FileNotFoundException otherwise,
            // and empties it before writing. Encoding.Unicode writes UTF-16 little-endian with a
            // byte-order mark.
            fs = new FileStream(L.INI_FILE.Full_Path, FileMode.Truncate, FileAccess.Write);
            OutFile = new StreamWriter(fs,Encoding.Unicode);
            MOJI = "";
            // A blank line and the section header are written whenever STR[0] differs from the
            // previous entry's, so a section split across the list gets its header repeated. MOJI
            // starts as "", so the file opens with a blank line unless the first entries have an
            // empty STR[0]; such entries are written with no header.
            foreach (Program.QUEUE s3 in L.q_INI_DATA.al)
            {
                if (MOJI != s3.STR[0])
                {
                    OutFile.WriteLine("");
                    OutFile.WriteLine(s3.STR[0]);
                    MOJI = s3.STR[0];
                }
                // Entries without a key, where STR[3] is null, are written verbatim from STR[1],
                // which keeps comments and blank lines. Keyed entries are written as key=value
                // inside double quotes.
                if (s3.STR[3] == null)
                {
                    OutFile.WriteLine(s3.STR[1]);
                }
                else
                {
                    OutFile.WriteLine("\"" + s3.STR[3] + "=" + s3.STR[4] + "\"");
                }
            }
            // Closing the writer flushes its buffered text. The changed flag is cleared and the
            // cursor restored only after the write has completed.
            OutFile.Close();
            fs.Close();
            L.b_inifile_change = false;
            this.Cursor = Cursors.Default;

            /***********************************************************/
        }

    }
}
