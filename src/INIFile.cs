using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Text;
using System.Globalization;

namespace sydaVia
{
	public class INIFile
	{
		public void INIFile読込(string ファイル絶対パス,ref bool b_BIAS, ref bool b_CHANGE, ref bool b_EXCEL連携, ref bool b_FOCUS移動, ref bool b_IDソート順, ref bool b_inifile_write, ref bool b_inifile名_title表示, ref bool b_tate, ref bool b_印刷イメージ, ref bool b_カーソル無変更, ref bool b_業務メニュー, ref bool b_黒字指定, ref bool b_黒枠指定, ref bool b_結合線, ref bool b_自動スクロール, ref bool b_支援者, ref bool b_スクロール抑止, ref bool b_対象者, ref bool b_縦横比率維持, ref bool b_中央線, ref bool b_ツールメニュー, ref bool b_テキスト入力フォント変更, ref bool b_都市別データ非表示, ref bool b_入力データ非表示, ref bool b_表示順, ref bool b_フォルダ展開, ref bool b_ポップアップメニュー表示, ref bool b_和歴入力, ref bool b_時系列, ref bool b_まとめ役, ref Color c_change_kiten_color, ref Color c_frame_color, ref Color c_位置変更色, ref Color c_結合線, ref Color c_座標点表示色, ref Color c_支援者, ref Color c_対象者, ref Color c_データ複写, ref Color c_まとめ役, ref short i16_revolution, ref int i_frame_dot, ref int i_image, ref int i_image_form_size, ref int i_image_thumbnail_size, ref int i_start_scale, ref int i_s_TEXT_POINT, ref int i_位置変更線幅, ref int i_結合線線種, ref int i_結合線線幅, ref int i_座標点線幅, ref int i_座標点半径, ref int i_支援者線種, ref int i_支援者線幅, ref int i_対象者線種, ref int i_対象者線幅, ref int i_助け合い表示方法, ref int i_まとめ役線種, ref int i_まとめ役線幅, ref long l_start_time, ref float si_透過率加算, ref double start_margin_top, ref double start_margin_bottom, ref double start_margin_left, ref double start_margin_right, ref string s001, ref string s_コメント, ref string st_BASE_PATTERN, ref string st_DRIVE, ref string st_ICON, ref string st_PATH, ref string st_PrinterName, ref string st_userfont, ref string st_会, ref string st_画面切替, ref string st_業務, ref string st_支援者ID, ref string st_支援者名称, ref string st_対象者ID, ref string st_対象者名称, ref string st_助け合いID, ref string st_まとめ役ID, ref string st_まとめ役名, ref PaperSize papersize, ArrayList al_DIRECTORY, ArrayList al_DISP_MANAGE, ArrayList al_EXCEL表示, ArrayList al_HEADER, ArrayList al_ICON, ArrayList al_ID, ArrayList al_MediaPlayer拡張子, ArrayList al_PATTERN, ArrayList al_userchar, ArrayList al_介護認定, ArrayList al_画像拡張子, ArrayList al_健康状態, ArrayList al_固定縮尺, ArrayList al_参照, ArrayList al_支援者区分, ArrayList al_世帯状況, ArrayList al_町内会, ArrayList al_必要支援事項, ArrayList al_歩行程度, ArrayList al_ポップアップ選択メニュー, ArrayList al_まとめ役区分, Program.ITI l_bias, Program.ITI START_POS, ref Program.QUEUE qd)
		{
			int i, j, k, m = 0, n;
			int ar = 0, ag = 0, ab = 0, como = 0;
			int tp;
			int[] no = new int[10];
			string wk, sa = "", sb;
			string wi = "";
			byte[] ba;
			Program.QUEUE Z;
			Program.DATE dd = new Program.DATE();
			Program.COORDINATE co = new Program.COORDINATE();
			Program.INP_MANAGE im;
			Program.DISP_PATTERN im2 = null;
			Program.QUEUE q;
			Program.L l = Program.L.GetInstance();
			FileStream fs;
			StreamReader sr;
			FileInfo f;

			qd = new Program.QUEUE();
			f = new FileInfo(ファイル絶対パス);
			if (f.Exists == false)
			{
				l.st_ERR = "実行ディレクトリィに、iniファイル(" + ファイル絶対パス + ")が存在しません。";
				return;
			}
			if ((f.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
			{
				if (l.b_auturun == false) MessageBox.Show("iniファイルが書き込み出来ません。", l.s001);
				b_inifile_write = false;
			}
			n = Program.ファイル_コード判定(ファイル絶対パス);
			if (n == -1)
			{
				l.st_ERR = "iniファイルのコードが特定できません。";
				return;
			}
			qd.INT[0] = n;
			fs = new FileStream(ファイル絶対パス, FileMode.Open, FileAccess.Read);
			sr = new StreamReader(fs, Encoding.GetEncoding(n));
			l.st_SECTION = "";

			while ((wk = sr.ReadLine()) != null)
			{
				if ((wk.StartsWith("[") == true) && (wk.EndsWith("]") == true))
				{
					if ((wk == "[町内会コード]") || (wk == "[支援者区分]") || (wk == "[まとめ役区分]") ||
						(wk == "[要援護者区分]") || (wk == "[世帯状況]") ||
						(wk == "[歩行程度]") || (wk == "[健康状態]") ||
						(wk == "[介護認定]") || (wk == "[必要支援事項]") ||
						(wk == "[COMMON]") || (wk == "[ITEM]") || (wk == "[NAME]") ||
						(wk == "[ATTRIBUTE]") || (wk == "[FONT_NAME]") || (wk == "[FONT_SIZE]") ||
						(wk == "[FONT_STYLE]") || (wk == "[余白]") || (wk == "[表示]") ||
						(wk == "[入力データフォントサイズ]") || (wk == "[アイコン]") ||
						(wk == "[PATTERN]") || (wk == "[都市別データフォントサイズ]") ||
						(wk == "[背景フォント]") || (wk == "[見出し]") || (wk == "[絵文字]"))
					{ l.st_SECTION = wk; }
					else
					{
						l.st_ERR = "SECTION エラー:" + wk;
						return;
					}
				}
				else
				{
					q = new Program.QUEUE();
					q.STR[0] = l.st_SECTION;
					q.STR[1] = wk;
					qd.al.Add(q);
				}
			}
			sr.Close();
			fs.Close();
			// Drops entries from the end of the list while their section is empty, stopping at the
			// first entry that has a section. Entries with an empty section come only from lines
			// read before any section header.
			for (i = qd.al.Count - 1; i >= 0; i--)
			{
				Z = (Program.QUEUE)qd.al[i];
				if (Z.STR[0] != "") break;
				qd.al.RemoveAt(i);
			}

		// Joins quoted values that span several physical lines. After each merge the scan restarts
		// from the top, because the list has shrunk and the indexes have shifted.
		L2:
			for (i = 0; i < qd.al.Count; i++)
			{
				Z = (Program.QUEUE)qd.al[i];
				if (Z.STR[1] == "") continue;
				// Only lines that open with a double quote are checked here. Unquoted lines pass
				// through unchanged.
				if ((Z.STR[1].StartsWith("\"") == false)) continue;
				// In every section except [見出し] and [COMMON], a quoted value must close on the
				// same line.
				if ((Z.STR[0] != "[見出し]") && (Z.STR[0] != "[COMMON]"))
				{
					if (Z.STR[1].EndsWith("\"") == false)
					{
						l.st_ERR = "ダブル引用符 エラー:" + Z.STR[1];
						return;
					}
				}
				else
				{
					if (Z.STR[0] == "[見出し]")
					{
						// A [見出し] entry is complete once it ends with ,0" or ,1" (the output flag
						// and the closing quote). Until then, the next line is appended after a
						// CRLF.
						if ((Z.STR[1].EndsWith(",0\"") == true) || (Z.STR[1].EndsWith(",1\"") == true))
						{
							continue;
						}
						// An unfinished quoted heading on the last line has nothing left to join,
						// so it is reported as an error.
						if (i == (qd.al.Count - 1))
						{
							l.st_ERR = "見出しダブル引用符 エラー:" + Z.STR[1];
							return;
						}
						q = (Program.QUEUE)qd.al[i + 1];
						Z.STR[1] += ("\r\n" + q.STR[1]);
						qd.al.RemoveAt(i + 1);
						goto L2;
					}
					else if (Z.STR[0] == "[COMMON]")
					{
						// In [COMMON], a quoted value keeps absorbing the following lines until
						// one of them ends with a quote. This lets comments run over several
						// lines.
						if (Z.STR[1].EndsWith("\"") == false)
						{
							if (i == (qd.al.Count - 1))
							{
								l.st_ERR = "コメントダブル引用符 エラー:" + Z.STR[1];
								return;
							}
							q = (Program.QUEUE)qd.al[i + 1];
							Z.STR[1] += ("\r\n" + q.STR[1]);
							qd.al.RemoveAt(i + 1);
							goto L2;
						}
					}
				}
			}

			// Splits each entry into parts. STR[2] holds the text with its outer quotes removed,
			// STR[3] the key and STR[4] the value. Lines that are empty or start with ; or ! are
			// comments and are skipped.
			for (i = 0; i < qd.al.Count; i++)
			{
				Z = (Program.QUEUE)qd.al[i];
				Z.STR[2] = Z.STR[1];
				if ((Z.STR[1] == "") || (Z.STR[1].StartsWith(";") == true) || (Z.STR[1].StartsWith("!") == true)) continue;
				if ((Z.STR[1].StartsWith("\"")) && (Z.STR[1].EndsWith("\""))) Z.STR[2] = Z.STR[1].Substring(1, Z.STR[1].Length - 2);
				// The key ends at the first '=', so later '=' signs stay in the value. For
				// example, a=b=c gives key "a" and value "b=c". A non-comment line with no '='
				// stops loading.
				j = Z.STR[2].IndexOf("=");
				if (j == -1)
				{
					l.st_ERR = "(=) エラー" + Z.STR[2];
					return;
				}

				l.st_SECTION = Z.STR[0];
				l.st_KEY = Z.STR[3] = Z.STR[2].Substring(0, j);
				l.st_VALUE = Z.STR[4] = Z.STR[2].Substring(j + 1);
			}

			// Second pass. Every entry is already known to be well formed, so the values are now
			// applied section by section. Any failure leaves a message in l.st_ERR and returns at
			// once.
			for (i = 0; i < qd.al.Count; i++)
			{
				Z = (Program.QUEUE)qd.al[i];
				if ((Z.STR[1] == "") || (Z.STR[1].StartsWith(";") == true) || (Z.STR[1].StartsWith("!") == true)) continue;
				l.st_SECTION = Z.STR[0];
				l.st_KEY = Z.STR[3];
				l.st_VALUE = Z.STR[4];

				if (l.st_SECTION == "[COMMON]")
				{
					Z = (Program.QUEUE)qd.al[i];
					if (l.st_KEY == "PATH")
					{
						// Program.相対指定 works on l.st_VALUE, so the value is read only after that
						// call returns.
						Program.相対指定();
						st_PATH = l.st_VALUE;
						continue;
					}
					if (l.st_KEY == "BASE")
					{
						st_BASE_PATTERN = l.st_VALUE;
						continue;
					}
					if (l.st_KEY == "START")
					{
						sb = l.st_VALUE;
						// Format: latitude,longitude. Each part must pass the degree check, and
						// START_POS stores the BYO10000 result.
						if (CHECK_STRING(ref sb, ref sa, "START 緯度", "START 経度") == false) return;
						co.MOJI = sa;
						sa = co.INP_DEGREE_CHECK(1);
						if (sa != null)
						{
							l.st_ERR = "INI File START 緯度エラー";
							return;
						}
						START_POS.ido = co.BYO10000;
						co.MOJI = sb;
						sa = co.INP_DEGREE_CHECK(2);
						if (sa != null)
						{
							l.st_ERR = "INI File START 経度エラー";
							return;
						}
						START_POS.keido = co.BYO10000;
						continue;
					}
					if (l.st_KEY == "TIME")
					{
						dd.MOJI = l.st_VALUE;
						wk = dd.INP_DATE_CHECK();
						// A date that parses to zero seconds is rejected as well as one that fails
						// the check.
						if ((wk != null) || (dd.BYO == 0))
						{
							l.st_ERR = "INI File TIME エラー";
							return;
						}
						l_start_time = dd.BYO;
						continue;
					}
					if (l.st_KEY == "SCALE")
					{
						if (CHECK_INT32(ref l.st_VALUE, ref i_start_scale, "SCALE", "") == false) return;
						if (i_start_scale < 1)
						{
							l.st_ERR = "INI File SCALEエラー";
							return;
						}
						continue;
					}
					if (l.st_KEY == "CHANGE")
					{
						if (l.st_VALUE == "Y")
						{
							b_CHANGE = true;
							continue;
						}
						b_CHANGE = false;
						continue;
					}
					if (l.st_KEY == "DIRECTORY")
					{
						// Trailing backslashes are stripped and the path is lower-cased.
						// al_DIRECTORY is kept sorted in current-culture order with no duplicates,
						// and a path already present is skipped.
						Program.相対指定();
						while (true)
						{
							if (l.st_VALUE.EndsWith(@"\") == false) break;
							l.st_VALUE = l.st_VALUE.Substring(0, l.st_VALUE.Length - 1);
						}
						wi = l.st_VALUE.ToLower();
						if (al_DIRECTORY.Count == 0)
						{
							al_DIRECTORY.Add(wi);
							continue;
						}

						for (k = 0; k < al_DIRECTORY.Count; k++)
						{
							wk = ((string)al_DIRECTORY[k]).ToLower();
							if (wk == wi) goto L11;
							if (String.Compare(wk, wi, false, CultureInfo.CurrentCulture) > 0)
							{
								al_DIRECTORY.Insert(k, wi);
								goto L11;
							}
							if (k == (al_DIRECTORY.Count - 1))
							{
								al_DIRECTORY.Add(wi);
								goto L11;
							}
						}
						continue;
					}
					if (l.st_KEY == "DRIVE")
					{
						st_DRIVE = l.st_VALUE;
						// An empty value and THIS both skip the check, so any other value must be
						// one single-byte character from A to Z.
						if ((st_DRIVE == "") || (l.st_VALUE == "THIS")) continue;
						// The length is counted in bytes of the file's own encoding. A full-width
						// letter therefore fails the one-digit test.
						ba = Encoding.GetEncoding(n).GetBytes(st_DRIVE);
						if (ba.GetLength(0) != 1)
						{
							l.st_ERR = "[DRIVE]が1桁以外:" + l.st_DRIVE;
							return;
						}
						if (String.Compare(l.st_VALUE, "A", false, CultureInfo.CurrentCulture) < 0)
						{
							l.st_ERR = "[DRIVE]がA～Z以外:" + l.st_DRIVE;
							return;
						}
						if (String.Compare(l.st_VALUE, "Z", false, CultureInfo.CurrentCulture) > 0)
						{
							l.st_ERR = "[DRIVE]がA～Z以外:" + l.st_DRIVE;
							return;
						}
						continue;
					}
					if (l.st_KEY == "用紙")
					{
						// Format: printer name,paper name,width,height,orientation. Each
						// CHECK_STRING or CHECK_INT32 call takes one field off the front of sb.
						sb = l.st_VALUE;
						if (CHECK_STRING(ref sb, ref sa, "プリンタ名", "用紙名") == false) return;
						st_PrinterName = sa;
						if (sa == "")
						{
							l.st_ERR = "iniファイルの「用紙」の「用紙名」が設定されていません。";
							return;
						}
						if (CHECK_STRING(ref sb, ref sa, "用紙名", "横サイズ") == false) return;
						if (sa == "")
						{
							l.st_ERR = "iniファイルの「用紙」の「用紙名」が設定されていません。";
							return;
						}
						Program.PAPERSIZE ps;
						ps = new Program.PAPERSIZE();
						ps.PaperName = sa;
						if (CHECK_INT32(ref sb, ref ps.Width, "横サイズ", "縦サイズ") == false) return;
						if (CHECK_INT32(ref sb, ref ps.Height, "縦サイズ", "用紙方向") == false) return;
						// Sizes under 10 are raised to 10 before the paper is looked up. The size
						// returned by set_papersize is then checked again.
						if (ps.Height < 10) ps.Height = 10;
						if (ps.Width < 10) ps.Width = 10;
						l.st_ERR = Program.set_papersize(ps, ref papersize);
						if (l.st_ERR != "") return;
						if (papersize.Width < 10)
						{
							l.st_ERR = "iniファイルの「用紙」の「縦サイズ」が数値エラー(10<)です。";
							return;
						}
						if (papersize.Height < 10)
						{
							l.st_ERR = "iniファイルの「用紙」の「横サイズ」が数値エラー(10<)です。";
							return;
						}
						if (CHECK_STRING(ref sb, ref sa, "用紙方向", "") == false) return;
						// The orientation must be exactly 縦 (portrait) or 横 (landscape).
						switch (sa)
						{
							case "縦":
								b_tate = true; break;
							case "横":
								b_tate = false; break;
							default:
								l.st_ERR = "iniファイルの「用紙」の「用紙方向」がエラーです。";
								return;
						}
						continue;
					}
					if (l.st_KEY == "テキスト入力フォント")
					{
						sb = l.st_VALUE;
						if (CHECK_STRING(ref sb, ref sa, "テキスト入力フォント", "テキスト入力フォントサイズ") == false) return;
						if (sa == "Y")
						{ b_テキスト入力フォント変更 = true; }
						else
						{ b_テキスト入力フォント変更 = false; }
						if (CHECK_INT32(ref sb, ref i_s_TEXT_POINT, "テキスト入力フォントサイズ", "") == false) return;
						// Font sizes below 3 are raised to 3, not rejected.
						if (i_s_TEXT_POINT < 3) i_s_TEXT_POINT = 3;
						continue;
					}
					// INIFILE is accepted here and ignored.
					if (l.st_KEY == "INIFILE")
					{
						continue;
					}
					if (l.st_KEY == "黒枠指定")
					{
						if (l.st_VALUE == "Y")
						{
							b_黒枠指定 = true;
							continue;
						}
						b_黒枠指定 = false;
						continue;
					}
					if (l.st_KEY == "黒字指定")
					{
						if (l.st_VALUE == "Y")
						{
							b_黒字指定 = true;
							continue;
						}
						b_黒字指定 = false;
						continue;
					}
					if (l.st_KEY == "iniFile名タイトル表示")
					{
						if (l.st_VALUE == "Y")
						{
							b_inifile名_title表示 = true;
							continue;
						}
						b_inifile名_title表示 = false;
						continue;
					}
					if (l.st_KEY == "自動スクロール")
					{
						if (l.st_VALUE == "Y")
						{
							b_自動スクロール = true;
							continue;
						}
						b_自動スクロール = false;
						continue;
					}
					if (l.st_KEY == "縦横比率維持")
					{
						if (l.st_VALUE == "Y")
						{
							b_縦横比率維持 = true;
							continue;
						}
						b_縦横比率維持 = false;
						continue;
					}
					if (l.st_KEY == "回転角度")
					{
						if (CHECK_INT16(ref l.st_VALUE, ref i16_revolution, "回転角度", "") == false) return;
						if ((i16_revolution < 0) || (i16_revolution > 359))
						{
							l.st_ERR = "INI File 回転角度数値(0～359)エラー";
							return;
						}
						continue;
					}
					if (l.st_KEY == "TITLE")
					{
						s001 = l.st_VALUE;
						continue;
					}
					if (l.st_KEY == "ICON")
					{
						// A missing icon file only raises a warning. st_ICON keeps its earlier
						// value and loading continues.
						if (File.Exists(l.st_VALUE) == false)
						{
							MessageBox.Show("ICON ファイルが存在しません。(" + l.st_VALUE + ")", l.s001, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							continue;
						}
						st_ICON = l.st_VALUE;
						continue;
					}
					if (l.st_KEY == "ポップアップメニュー")
					{
						// The popup menu list is rebuilt from scratch each time this key appears.
						// Every item must be one of the menu names listed below.
						al_ポップアップ選択メニュー.Clear();
						wk = l.st_VALUE;
						while (true)
						{
							j = wk.IndexOf(",");
							// A comma at index 0, or no comma at all, ends the split. The
							// remaining text becomes the last item.
							if (j < 1)
							{
								l.al_ポップアップ選択メニュー.Add(wk);
								break;
							}
							al_ポップアップ選択メニュー.Add(wk.Substring(0, j));
							wk = wk.Substring(j + 1).Trim();
						}
						foreach (string ksi in al_ポップアップ選択メニュー)
						{
							if (ksi == "終了") continue;
							if (ksi == "保存") continue;
							if (ksi == "新規保存") continue;
							if (ksi == "ページ設定") continue;
							if (ksi == "印刷プレビュー") continue;
							if (ksi == "印刷") continue;
							if (ksi == "パターン登録") continue;
							if (ksi == "パターン選択") continue;
							if (ksi == "背景データ表示方法設定") continue;
							if (ksi == "入力データ表示方法設定") continue;
							if (ksi == "印刷情報設定") continue;
							if (ksi == "アイコン登録") continue;
							if (ksi == "絵文字登録") continue;
							if (ksi == "データ件数") continue;
							if (ksi == "表示・印刷方法") continue;
							if (ksi == "表示日時指定画面") continue;
							if (ksi == "縮尺指定画面") continue;
							if (ksi == "透過変更画面") continue;
							if (ksi == "座標表示画面") continue;
							if (ksi == "データ入力") continue;
							if (ksi == "テキスト入力") continue;
							if (ksi == "データ変更") continue;
							if (ksi == "線変更") continue;
							if (ksi == "テキスト変更") continue;
							if (ksi == "位置変更") continue;
							if (ksi == "表入力") continue;
							if (ksi == "背景入力") continue;
							if (ksi == "背景変更") continue;
							if (ksi == "背景塗潰し") continue;
							if (ksi == "変更") continue;
							if (ksi == "検索") continue;
							if (ksi == "ヘルプ") continue;
							if (ksi == "バージョン情報") continue;
							l.st_ERR = "[ポップアップメニュー]エラー:" + l.st_VALUE;
							return;
						}
						continue;
					}
					if (l.st_KEY == "ポップアップメニュー表示")
					{
						if (l.st_VALUE == "Y")
						{
							b_ポップアップメニュー表示 = true;
							continue;
						}
						b_ポップアップメニュー表示 = false;
						continue;
					}
					if (l.st_KEY == "枠指定")
					{
						wk = l.st_VALUE;
						// Format: dot count,A,R,G,B. Each colour part must be 0–255, and the dot
						// count must be 0 or more.
						if (CHECK_INT32(ref wk, ref i_frame_dot, "表示ドット数", "枠表示色:A") == false) return;
						if (i_frame_dot < 0)
						{
							l.st_ERR = "INI File 表示ドット数数値(0～)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ar, "枠表示色:A", "枠表示色:R") == false) return;
						if ((ar < 0) || (ar > 255))
						{
							l.st_ERR = "INI File 枠表示色:A数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ag, "枠表示色:R", "枠表示色:G") == false) return;
						if ((ag < 0) || (ag > 255))
						{
							l.st_ERR = "INI File 枠表示色:R数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ab, "枠表示色:G", "枠表示色:B") == false) return;
						if ((ab < 0) || (ab > 255))
						{
							l.st_ERR = "INI File 枠表示色:G数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref como, "枠表示色:B", "") == false) return;
						if ((como < 0) || (como > 255))
						{
							l.st_ERR = "INI File 枠表示色:B数値(0～255)エラー";
							return;
						}
						// Color.FromArgb(a, r, g, b) takes alpha first. For example, 128,255,0,0
						// gives a half-transparent red.
						c_frame_color = Color.FromArgb(ar, ag, ab, como);
						continue;
					}
					if (l.st_KEY == "画像拡張子")
					{
						wk = l.st_VALUE;
						// Extensions are split on commas and added one by one. L11 then moves on
						// to the next entry.
						while (true)
						{
							j = wk.IndexOf(",");
							if (j < 1)
							{
								Program.Add_ArrayList_String(al_画像拡張子, wk);
								goto L11;
							}
							Program.Add_ArrayList_String(al_画像拡張子, wk.Substring(0, j));
							wk = wk.Substring(j + 1).Trim();
						}
					}
					if (l.st_KEY == "MediaPlayer拡張子")
					{
						wk = l.st_VALUE;
						while (true)
						{
							j = wk.IndexOf(",");
							if (j < 1)
							{
								Program.Add_ArrayList_String(al_MediaPlayer拡張子, wk);
								goto L11;
							}
							Program.Add_ArrayList_String(al_MediaPlayer拡張子, wk.Substring(0, j));
							wk = wk.Substring(j + 1).Trim();
						}
					}
					if (l.st_KEY == "フォルダ展開")
					{
						if (l.st_VALUE == "Y")
						{
							b_フォルダ展開 = true;
							continue;
						}
						b_フォルダ展開 = false;
						continue;
					}
					if (l.st_KEY == "固定縮尺")
					{
						wk = l.st_VALUE;
					L6:
						while (true)
						{
							// After each value is placed, goto L6 re-enters the loop with the rest
							// of wk. An empty remainder finishes the key.
							if (wk == "") goto L11;
							if (CHECK_INT32(ref wk, ref ar, "固定縮尺", "") == false) return;
							if (ar < 12)
							{
								l.st_ERR = "[COMMON]項目固定縮尺数字(12<=)エラー:" + l.st_VALUE;
								return;
							}
							if (al_固定縮尺.Count == 0)
							{
								al_固定縮尺.Add(ar);
							}
							else
							{
								for (k = 0; k < al_固定縮尺.Count; k++)
								{
									if (ar == (int)(l.al_固定縮尺[k])) goto L6;
									if (ar < (int)(l.al_固定縮尺[k]))
									{
										al_固定縮尺.Insert(k, ar);
										goto L6;
									}
									if (k == (al_固定縮尺.Count - 1))
									{
										al_固定縮尺.Add(ar);
										goto L6;
									}
								}
							}
						}
					}
					if (l.st_KEY == "コメント")
					{
						s_コメント = l.st_VALUE;
						continue;
					}
					if (l.st_KEY == "表示順")
					{
						if (l.st_VALUE == "Y")
						{
							b_表示順 = true;
							continue;
						}
						b_表示順 = false;
						continue;
					}
					if (l.st_KEY == "複写データ選択色")
					{
						// The copy-selection colour has no alpha field. FromArgb(r, g, b) makes it
						// fully opaque.
						wk = l.st_VALUE;
						if (CHECK_INT32(ref wk, ref ag, "複写データ選択色:R", "複写データ選択色:G") == false) return;
						if ((ag < 0) || (ag > 255))
						{
							l.st_ERR = "複写データ選択色:R エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref ab, "複写データ選択色:G", "複写データ選択色:B") == false) return;
						if ((ab < 0) || (ab > 255))
						{
							l.st_ERR = "複写データ選択色:G エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref como, "複写データ選択色:B", "") == false) return;
						if ((como < 0) || (como > 255))
						{
							l.st_ERR = "複写データ選択色:B エラー(" + l.st_VALUE + ")";
							return;
						}
						c_データ複写 = Color.FromArgb(ag, ab, como);
						continue;
					}
					// Format: four ARGB values for the base point, four for the coordinate point,
					// four for the position-change colour, then coordinate line width, radius and
					// position-change line width. Each number must be at least 1.
					if (l.st_KEY == "座標表示")
					{
						wk = l.st_VALUE;
						if (CHECK_INT32(ref wk, ref ar, "基点表示色:A", "基点表示色:R") == false) return;
						if ((ar < 0) || (ar > 255))
						{
							l.st_ERR = "基点表示色:A エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref ag, "基点表示色:R", "基点表示色:G") == false) return;
						if ((ag < 0) || (ag > 255))
						{
							l.st_ERR = "基点表示色:R エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref ab, "基点表示色:G", "基点表示色:B") == false) return;
						if ((ab < 0) || (ab > 255))
						{
							l.st_ERR = "基点表示色:G エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref como, "基点表示色:B", "座標点表示色:A") == false) return;
						if ((como < 0) || (como > 255))
						{
							l.st_ERR = "基点表示色:B エラー(" + l.st_VALUE + ")";
							return;
						}
						c_change_kiten_color = Color.FromArgb(ar, ag, ab, como);

						if (CHECK_INT32(ref wk, ref ar, "座標点表示色:A", "座標点表示色:R") == false) return;
						if ((ar < 0) || (ar > 255))
						{
							l.st_ERR = "座標点表示色:A エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref ag, "座標点表示色:R", "座標点表示色:G") == false) return;
						if ((ag < 0) || (ag > 255))
						{
							l.st_ERR = "座標点表示色:R エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref ab, "座標点表示色:G", "座標点表示色:B") == false) return;
						if ((ab < 0) || (ab > 255))
						{
							l.st_ERR = "座標点表示色:G エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref como, "座標点表示色:B", "位置変更色:A") == false) return;
						if ((como < 0) || (como > 255))
						{
							l.st_ERR = "座標点表示色:G エラー(" + l.st_VALUE + ")";
							return;
						}
						c_座標点表示色 = Color.FromArgb(ar, ag, ab, como);

						if (CHECK_INT32(ref wk, ref ar, "位置変更色:A", "位置変更色:R") == false) return;
						if ((ar < 0) || (ar > 255))
						{
							l.st_ERR = "位置変更色:A エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref ag, "位置変更色:R", "位置変更色:G") == false) return;
						if ((ag < 0) || (ag > 255))
						{
							l.st_ERR = "位置変更色:R エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref ab, "位置変更色:G", "位置変更色:B") == false) return;
						if ((ab < 0) || (ab > 255))
						{
							l.st_ERR = "位置変更色:G エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref como, "位置変更色:B", "座標点線幅") == false) return;
						if ((como < 0) || (como > 255))
						{
							l.st_ERR = "位置変更色:B エラー(" + l.st_VALUE + ")";
							return;
						}
						c_位置変更色 = Color.FromArgb(ar, ag, ab, como);

						if (CHECK_INT32(ref wk, ref i_座標点線幅, "座標点線幅", "座標点半径") == false) return;
						if (i_座標点線幅 < 1)
						{
							l.st_ERR = "座標点線幅 エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref i_座標点半径, "座標点半径", "位置変更線幅") == false) return;
						if (i_座標点半径 < 1)
						{
							l.st_ERR = "座標点線幅 エラー(" + l.st_VALUE + ")";
							return;
						}
						if (CHECK_INT32(ref wk, ref i_位置変更線幅, "位置変更線幅", "") == false) return;
						if (i_位置変更線幅 < 1)
						{
							l.st_ERR = "位置変更線幅 エラー(" + l.st_VALUE + ")";
							return;
						}
						continue;
					}
					if (l.st_KEY == "BIAS")
					{
						// b_BIAS is set as soon as the key is seen, even if parsing fails
						// afterwards. The format is latitude bias,longitude bias, both 64-bit.
						b_BIAS = true;
						wk = l.st_VALUE;
						if (CHECK_INT64(ref wk, ref l_bias.ido, "緯度BIAS", "経度BIAS") == false) return;
						if (CHECK_INT64(ref wk, ref l_bias.keido, "経度BIAS", "") == false) return;
						continue;
					}
					if (l.st_KEY == "参照")
					{
						// The entry is added to al_参照 before it is validated, so a failure below
						// leaves a partly filled entry in the list.
						Program.参照 sam;
						sam = new Program.参照();
						al_参照.Add(sam);
						wk = l.st_VALUE;
						if (CHECK_STRING(ref wk, ref sam.st_参照ID, "参照ID", "参照ファイル") == false) return;
						l.st_VALUE = wk;
						Program.相対指定();
						sam.st_参照ファイル = l.st_VALUE;
						// A path containing '.' is treated as a file that must exist. Any other
						// path is treated as a directory that must hold at least one .xls, .xlsx,
						// .xlsm or .xlsb file.
						j = sam.st_参照ファイル.IndexOf(".");
						if (j != -1)
						{  // 参照ファイル
							if (File.Exists(sam.st_参照ファイル) == false)
							{
								l.st_ERR = "EXCEL参照ファイル(" + sam.st_参照ファイル + ")は 存在しません。";
								return;
							}
							sam.b_dir = false;
							continue;
						}
						if (Directory.Exists(sam.st_参照ファイル) == false)
						{
							l.st_ERR = "EXCEL参照ディレクトリ(" + sam.st_参照ファイル + ")は 存在しません。";
							return;
						}
						k = 0;
						foreach (string d in Directory.GetFiles(sam.st_参照ファイル, "*.*"))
						{
							wk = Path.GetExtension(d);
							if ((wk.ToLower() == ".xls") || (wk.ToLower() == ".xlsx") || (wk.ToLower() == ".xlsm") || (wk.ToLower() == ".xlsb"))
							{
								k = 1;
								break;
							}
						}
						if (k == 0)
						{
							l.st_ERR = "EXCEL参照ディレクトリ(" + sam.st_参照ファイル + ")内に EXCELファイルは存在しません。";
							return;
						}
						sam.b_dir = true;
						continue;
					}
					if (l.st_KEY == "画面切替")
					{
						st_画面切替 = l.st_VALUE;
						continue;
					}
					if (l.st_KEY == "ツールメニュー")
					{
						if (l.st_VALUE == "Y")
						{
							b_ツールメニュー = true;
							continue;
						}
						b_ツールメニュー = false;
						continue;
					}
					if (l.st_KEY == "業務メニュー")
					{
						if (l.st_VALUE == "Y")
						{
							b_業務メニュー = true;
							continue;
						}
						b_業務メニュー = false;
						continue;
					}
					if (l.st_KEY == "対象者ID")
					{
						wk = l.st_VALUE;
						if (CHECK_STRING(ref wk, ref st_対象者ID, "対象者ID", "対象者名称") == false) return;
						if (CHECK_STRING(ref wk, ref st_対象者名称, "対象者名称", "") == false) return;
						continue;
					}
					if (l.st_KEY == "支援者ID")
					{
						wk = l.st_VALUE;
						if (CHECK_STRING(ref wk, ref st_支援者ID, "支援者ID", "支援者名称") == false) return;
						if (CHECK_STRING(ref wk, ref st_支援者名称, "支援者名称", "") == false) return;
						continue;
					}
					if (l.st_KEY == "まとめ役ID")
					{
						wk = l.st_VALUE;
						if (CHECK_STRING(ref wk, ref st_まとめ役ID, "まとめ役ID", "まとめ役名") == false) return;
						if (CHECK_STRING(ref wk, ref st_まとめ役名, "まとめ役名", "") == false) return;
						continue;
					}
					if (l.st_KEY == "和歴入力")
					{
						if (l.st_VALUE == "Y")
						{
							b_和歴入力 = true;
							continue;
						}
						b_和歴入力 = false;
						continue;
					}
					if (l.st_KEY == "EXCEL連携")
					{
						if (l.st_VALUE == "Y")
						{
							b_EXCEL連携 = true;
							continue;
						}
						b_EXCEL連携 = false;
						continue;
					}
					if (l.st_KEY == "対象者情報")
					{
						wk = l.st_VALUE;
						// Format: show (0 or 1),line type 0–4,line width 1–20,A,R,G,B.
						if (CHECK_INT32(ref wk, ref m, "対象者表示", "対象者線種") == false) return;
						if ((m < 0) || (m > 1))
						{
							l.st_ERR = "INI File 対象者表示(0,1)エラー";
							return;
						}
						if (m == 0)
						{
							b_対象者 = false;
						}
						else
						{
							b_対象者 = true;
						}
						if (CHECK_INT32(ref wk, ref i_対象者線種, "対象者線種", "対象者線幅") == false) return;
						if ((i_対象者線種 < 0) || (i_対象者線種 > 4))
						{
							l.st_ERR = "INI File 対象者線種(0～4)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref i_対象者線幅, "対象者線幅", "対象者表示色:A") == false) return;
						if ((i_対象者線幅 < 1) || (i_対象者線幅 > 20))
						{
							l.st_ERR = "INI File 対象者線幅(1～20)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ar, "対象者表示色:A", "対象者表示色:R") == false) return;
						if ((ar < 0) || (ar > 255))
						{
							l.st_ERR = "INI File 対象者表示色:A数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ag, "対象者表示色:R", "対象者表示色:G") == false) return;
						if ((ag < 0) || (ag > 255))
						{
							l.st_ERR = "INI File 対象者表示色:R数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ab, "対象者表示色:G", "対象者表示色:B") == false) return;
						if ((ab < 0) || (ab > 255))
						{
							l.st_ERR = "INI File 対象者表示色:G数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref como, "対象者表示色:B", "") == false) return;
						if ((como < 0) || (como > 255))
						{
							l.st_ERR = "INI File 対象者表示色:B数値(0～255)エラー";
							return;
						}
						c_対象者 = Color.FromArgb(ar, ag, ab, como);
						continue;
					}
					if (l.st_KEY == "支援者情報")
					{
						wk = l.st_VALUE;
						if (CHECK_INT32(ref wk, ref m, "支援者表示", "支援者線種") == false) return;
						if ((m < 0) || (m > 1))
						{
							l.st_ERR = "INI File 支援者表示(0,1)エラー";
							return;
						}
						if (m == 0)
						{
							b_支援者 = false;
						}
						else
						{
							b_支援者 = true;
						}
						if (CHECK_INT32(ref wk, ref i_支援者線種, "支援者線種", "支援者線幅") == false) return;
						if ((i_支援者線種 < 0) || (i_支援者線種 > 4))
						{
							l.st_ERR = "INI File 支援者線種(0～4)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref i_支援者線幅, "支援者線幅", "支援者表示色:A") == false) return;
						if ((i_支援者線幅 < 1) || (i_支援者線幅 > 20))
						{
							l.st_ERR = "INI File 支援者線幅(1～20)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ar, "支援者表示色:A", "支援者表示色:R") == false) return;
						if ((ar < 0) || (ar > 255))
						{
							l.st_ERR = "INI File 支援者表示色:A数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ag, "支援者表示色:R", "支援者表示色:G") == false) return;
						if ((ag < 0) || (ag > 255))
						{
							l.st_ERR = "INI File 支援者表示色:R数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ab, "支援者表示色:G", "支援者表示色:B") == false) return;
						if ((ab < 0) || (ab > 255))
						{
							l.st_ERR = "INI File 支援者表示色:G数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref como, "支援者表示色:B", "") == false) return;
						if ((como < 0) || (como > 255))
						{
							l.st_ERR = "INI File 支援者表示色:B数値(0～255)エラー";
							return;
						}
						c_支援者 = Color.FromArgb(ar, ag, ab, como);
						continue;
					}
					if (l.st_KEY == "結合線情報")
					{
						wk = l.st_VALUE;
						if (CHECK_INT32(ref wk, ref m, "結合線表示", "結合線線種") == false) return;
						if ((m < 0) || (m > 1))
						{
							l.st_ERR = "INI File 結合線表示(0,1)エラー";
							return;
						}
						if (m == 0)
						{
							b_結合線 = false;
						}
						else
						{
							b_結合線 = true;
						}
						if (CHECK_INT32(ref wk, ref i_結合線線種, "結合線線種", "結合線線幅") == false) return;
						if ((i_結合線線種 < 0) || (i_結合線線種 > 4))
						{
							l.st_ERR = "INI File 結合線線種(0～4)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref i_結合線線幅, "結合線線幅", "結合線表示色:A") == false) return;
						if ((i_結合線線幅 < 1) || (i_結合線線幅 > 20))
						{
							l.st_ERR = "INI File 結合線線幅(1～20)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ar, "結合線表示色:A", "結合線表示色:R") == false) return;
						if ((ar < 0) || (ar > 255))
						{
							l.st_ERR = "INI File 結合線表示色:A数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ag, "結合線表示色:R", "結合線表示色:G") == false) return;
						if ((ag < 0) || (ag > 255))
						{
							l.st_ERR = "INI File 結合線表示色:R数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ab, "結合線表示色:G", "結合線表示色:B") == false) return;
						if ((ab < 0) || (ab > 255))
						{
							l.st_ERR = "INI File 結合線表示色:G数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref como, "結合線表示色:B", "") == false) return;
						if ((como < 0) || (como > 255))
						{
							l.st_ERR = "INI File 結合線表示色:B数値(0～255)エラー";
							return;
						}
						c_結合線 = Color.FromArgb(ar, ag, ab, como);
						continue;
					}
					if (l.st_KEY == "まとめ役情報")
					{
						wk = l.st_VALUE;
						if (CHECK_INT32(ref wk, ref m, "まとめ役表示", "まとめ役線種") == false) return;
						if ((m < 0) || (m > 1))
						{
							l.st_ERR = "INI File まとめ役表示(0,1)エラー";
							return;
						}
						if (m == 0)
						{
							b_まとめ役 = false;
						}
						else
						{
							b_まとめ役 = true;
						}
						if (CHECK_INT32(ref wk, ref i_まとめ役線種, "まとめ役線種", "結合線線幅") == false) return;
						if ((i_まとめ役線種 < 0) || (i_まとめ役線種 > 4))
						{
							l.st_ERR = "INI File 結合線線種(0～4)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref i_まとめ役線幅, "結合線線幅", "結合線表示色:A") == false) return;
						if ((i_まとめ役線幅 < 1) || (i_まとめ役線幅 > 20))
						{
							l.st_ERR = "INI File 結合線線幅(1～20)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ar, "結合線表示色:A", "結合線表示色:R") == false) return;
						if ((ar < 0) || (ar > 255))
						{
							l.st_ERR = "INI File 結合線表示色:A数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ag, "結合線表示色:R", "結合線表示色:G") == false) return;
						if ((ag < 0) || (ag > 255))
						{
							l.st_ERR = "INI File 結合線表示色:R数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref ab, "結合線表示色:G", "結合線表示色:B") == false) return;
						if ((ab < 0) || (ab > 255))
						{
							l.st_ERR = "INI File 結合線表示色:G数値(0～255)エラー";
							return;
						}
						if (CHECK_INT32(ref wk, ref como, "結合線表示色:B", "") == false) return;
						if ((como < 0) || (como > 255))
						{
							l.st_ERR = "INI File 結合線表示色:B数値(0～255)エラー";
							return;
						}
						c_まとめ役 = Color.FromArgb(ar, ag, ab, como);
						continue;
					}
					if (l.st_KEY == "業務")
					{
						// Only 基本図, 福祉 and 助け合い are accepted.
						switch (l.st_VALUE)
						{
							case "基本図":
							case "福祉":
							case "助け合い":
								break;
							default:
								l.st_ERR = "業務エラー(" + l.st_VALUE + ")";
								return;
						}
						st_業務 = l.st_VALUE;
						continue;
					}
					if (l.st_KEY == "助け合いID")
					{
						st_助け合いID = l.st_VALUE;
						continue;
					}
					if (l.st_KEY == "IDソート順")
					{
						if (l.st_VALUE == "Y")
						{
							b_IDソート順 = true;
							continue;
						}
						b_IDソート順 = false;
						continue;
					}
					if (l.st_KEY == "助け合い表示方法")
					{
						wk = l.st_VALUE;
						if (CHECK_INT32(ref wk, ref i_助け合い表示方法, "助け合い表示方法", "") == false) return;
						if ((i_助け合い表示方法 < 0) || (i_助け合い表示方法 > 3))
						{
							l.st_ERR = "助け合い表示方法(0,1,2,3)エラー(" + l.st_VALUE + ")";
							return;
						}
						continue;
					}
					if (l.st_KEY == "会")
					{
						st_会 = l.st_VALUE;
						continue;
					}
					if (l.st_KEY == "EXCEL表示")
					{
						Program.参照 z;
						z = new Program.参照();
						wk = l.st_VALUE;
						// Format: reference ID,column,sheet name,file name. The reference ID must
						// be unique within al_EXCEL表示, and the file must exist after relative-path
						// resolution.
						if (CHECK_STRING(ref wk, ref wi, "参照ID", "カラム") == false) return;
						z.st_参照ID = wi;
						foreach (Program.参照 z2 in al_EXCEL表示)
						{
							if (z2.st_参照ID == wi)
							{
								l.st_ERR = "EXCEL表示ファイル(" + wi + ")が 重複してます。";
								return;
							}
						}
						if (CHECK_STRING(ref wk, ref wi, "カラム", "シート名") == false) return;
						z.st_カラム = wi;
						if (CHECK_STRING(ref wk, ref wi, "シート名", "ファイル名") == false) return;
						z.st_シート名 = wi;
						if (CHECK_STRING(ref wk, ref wi, "ファイル名", "") == false) return;
						l.st_VALUE = wi;
						Program.相対指定();
						z.st_参照ファイル = l.st_VALUE;
						if (File.Exists(z.st_参照ファイル) == false)
						{
							l.st_ERR = "EXCEL表示ファイル(" + z.st_参照ファイル + ")は 存在しません。";
							return;
						}
						al_EXCEL表示.Add(z);
						continue;
					}
					if (l.st_KEY == "FOCUS移動")
					{
						if (l.st_VALUE == "Y")
						{
							b_FOCUS移動 = true;
							continue;
						}
						b_FOCUS移動 = false;
						continue;
					}
					if (l.st_KEY == "カーソル無変更")
					{
						if (l.st_VALUE == "Y")
						{
							b_カーソル無変更 = true;
							continue;
						}
						b_カーソル無変更 = false;
						continue;
					}
					if (l.st_KEY == "スクロール抑止")
					{
						if (l.st_VALUE == "Y")
						{
							b_スクロール抑止 = true;
							continue;
						}
						b_スクロール抑止 = false;
						continue;
					}
					if (l.st_KEY == "透過率加算")
					{
						wk = l.st_VALUE;
						if (CHECK_SINGLE(ref wk, ref si_透過率加算, "透過率加算数値", "") == false) return;
						// The value must lie between 0.0 and 1.0 inclusive.
						if ((si_透過率加算 < 0) || (si_透過率加算 > 1))
						{
							l.st_ERR = "INI File 透過率加算数値(0.0 ～1.0)エラー";
							return;
						}
						continue;
					}
					if (l.st_KEY == "中央線")
					{
						if (l.st_VALUE == "Y")
						{
							b_中央線 = true;
							continue;
						}
						b_中央線 = false;
						continue;
					}
					if (l.st_KEY == "時系列")
					{
						if (l.st_VALUE == "Y")
						{
							b_時系列 = true;
							continue;
						}
						b_時系列 = false;
						continue;
					}
					continue;
				}
				if (l.st_SECTION == "[ITEM]")
				{ // Section(ITEM)
					// The value may contain only digits and commas. This check runs before INI_SEP
					// converts it.
					for (j = 0; j < l.st_VALUE.Length; j++)
					{
						if (String.Compare(l.st_VALUE.Substring(j, 1), ",") == 0) continue; ;
						if (String.Compare(l.st_VALUE.Substring(j, 1), "0") < 0)
						{
							l.st_ERR = "[ITEM]項目数字エラー:" + l.st_VALUE;
							return;
						}
						if (String.Compare(l.st_VALUE.Substring(j, 1), "9") > 0)
						{
							l.st_ERR = "[ITEM]項目数字エラー:" + l.st_VALUE;
							return;
						}
					}
					if (l.st_KEY.Length != 2)
					{
						l.st_ERR = "[ITEM]キーエラー:" + l.st_KEY;
						return;
					}
					// Each two-letter key maps to a fixed slot in al_DISP_MANAGE. KO maps to 6 and
					// KK to 5, so the slot order differs from the case order.
					switch (l.st_KEY)
					{
						case "CM":
							j = 0; break;
						case "DD":
							j = 1; break;
						case "DK":
							j = 2; break;
						case "GK":
							j = 3; break;
						case "JK":
							j = 4; break;
						case "KO":
							j = 6; break;
						case "KK":
							j = 5; break;
						case "SK":
							j = 7; break;
						case "TK":
							j = 8; break;
						case "TO":
							j = 9; break;
						case "X1":
							j = 10; break;
						case "X2":
							j = 11; break;
						case "X3":
							j = 12; break;
						case "X4":
							j = 13; break;
						case "Y1":
							j = 14; break;
						case "Y2":
							j = 15; break;
						default:
							l.st_ERR = "[ITEM]キーエラー:" + l.st_KEY;
							return;
					}
					Program.DISP_MANAGE idi = (Program.DISP_MANAGE)al_DISP_MANAGE[j];
					idi.ATTR = Program.INI_SEP(l.st_VALUE);
					// ATTR holds show flag, transparency, red, green and blue, in that order. The
					// flag must be 0 or 1, and the other four must be 0–255.
					if ((idi.ATTR[0] < 0) || (idi.ATTR[0] > 1))
					{
						l.st_ERR = "[ITEM]表示有無(0,1)以外:" + Convert.ToString(idi.ATTR[0]);
						return;
					}
					if ((idi.ATTR[1] < 0) || (idi.ATTR[1] > 255))
					{
						l.st_ERR = "[ITEM]透過率(0～255)以外:" + Convert.ToString(idi.ATTR[1]);
						return;
					}
					if ((idi.ATTR[2] < 0) || (idi.ATTR[2] > 255))
					{
						l.st_ERR = "[ITEM]カラー値(赤)(0～255)以外:" + Convert.ToString(idi.ATTR[2]);
						return;
					}
					if ((idi.ATTR[3] < 0) || (idi.ATTR[3] > 255))
					{
						l.st_ERR = "[ITEM]カラー値(緑)(0～255)以外:" + Convert.ToString(idi.ATTR[3]);
						return;
					}
					if ((idi.ATTR[4] < 0) || (idi.ATTR[4] > 255))
					{
						l.st_ERR = "[ITEM]カラー値(青)(0～255)以外:" + Convert.ToString(idi.ATTR[4]);
						return;
					}
					continue;
				}
				if (l.st_SECTION == "[背景フォント]")
				{ // Section(背景フォント)
					if (l.st_KEY.Length != 2)
					{
						l.st_ERR = "[背景フォント]キーエラー:" + l.st_KEY;
						return;
					}
					// Only CM, KO, Y1 and Y2 take a background font. They use the same slots as in
					// [ITEM].
					switch (l.st_KEY)
					{
						case "CM":
							j = 0; break;
						case "KO":
							j = 6; break;
						case "Y1":
							j = 14; break;
						case "Y2":
							j = 15; break;
						default:
							l.st_ERR = "[背景フォント]キーエラー:" + l.st_KEY;
							return;
					}
					Program.DISP_MANAGE id = (Program.DISP_MANAGE)al_DISP_MANAGE[j];

					// Program.GET_Font fills this font from the value. It is only read back when
					// no error is returned.
					Font cf = new Font("MS UI Gothic", 8f, FontStyle.Regular);

					wk = Program.GET_Font(l.st_VALUE, ref cf);
					if (wk != null)
					{
						l.st_ERR = "[背景フォント]エラー(" + wk + "):" + l.st_VALUE;
						return;
					}
					id.FONT_NAME = cf.Name;
					id.FONT_SIZE = cf.Size;
					id.FONT_STYLE = cf.Style;
					continue;
				}
				if ((l.st_SECTION == "[ATTRIBUTE]") || (l.st_SECTION == "[NAME]") || (l.st_SECTION == "[FONT_NAME]") || (l.st_SECTION == "[FONT_SIZE]") || (l.st_SECTION == "[FONT_STYLE]"))
				{
					// The ID must be exactly two bytes in code page 932. That means two
					// single-byte characters or one double-byte character.
					ba = Encoding.GetEncoding(932).GetBytes(l.st_KEY);
					if (ba.GetLength(0) != 2)
					{
						l.st_ERR = "IDが2桁以外:" + l.st_KEY;
						return;
					}
					if (l.st_SECTION == "[ATTRIBUTE]")
					{
						no = Program.INI_SEP(l.st_VALUE);
						if ((no[0] < 0) || (no[0] > 1))
						{
							l.st_ERR = "[ATTRIBUTE]表示有無(0,1)以外:" + Convert.ToString(no[0]);
							return;
						}
						if ((no[1] < 0) || (no[1] > 255))
						{
							l.st_ERR = "[ATTRIBUTE]透過率(0～255)以外:" + Convert.ToString(no[1]);
							return;
						}
						if ((no[2] < 0) || (no[2] > 255))
						{
							l.st_ERR = "[ATTRIBUTE]カラー値(赤)(0～255)以外:" + Convert.ToString(no[2]);
							return;
						}
						if ((no[3] < 0) || (no[3] > 255))
						{
							l.st_ERR = "[ATTRIBUTE]カラー値(緑)(0～255)以外:" + Convert.ToString(no[3]);
							return;
						}
						if ((no[4] < 0) || (no[4] > 255))
						{
							l.st_ERR = "[ATTRIBUTE]カラー値(青)(0～255)以外:" + Convert.ToString(no[4]);
							return;
						}
						// A line type of 0 is read as 1 before the 1–5 range check.
						if (no[8] == 0) no[8] = 1;
						if ((no[8] < 1) || (no[8] > 5))
						{
							l.st_ERR = "[ATTRIBUTE]線種(1～5)以外:" + Convert.ToString(no[8]);
							return;
						}
						if ((no[9] < 0) || (no[9] > 99))
						{
							l.st_ERR = "[ATTRIBUTE]表示順(0～99)以外:" + Convert.ToString(no[9]);
							return;
						}
					}
					// al_ID is kept sorted by ID in current-culture order, and each ID appears at
					// most once. The loop finds the entry to update, or inserts a new one before
					// the first larger ID or at the end.
					if (al_ID.Count == 0)
					{
						im = new Program.INP_MANAGE();
						im.ID = l.st_KEY;
						im.SIZE.INT[0] = 1;
						im.SIZE.INT[1] = 0;
						im.SIZE.STR[0] = l.st_KEY;
						im.SIZE.STR[1] = "";
						im.al_FONT.Clear();
						al_ID.Add(im);
					}
					for (j = 0; j < al_ID.Count; j++)
					{
						im = (Program.INP_MANAGE)al_ID[j];
						if ((String.Compare(l.st_KEY, im.ID, false, CultureInfo.CurrentCulture)) < 0)
						{
							im = new Program.INP_MANAGE();
							im.ID = l.st_KEY;
							im.SIZE.INT[0] = 1;
							im.SIZE.INT[1] = 0;
							im.SIZE.STR[0] = l.st_KEY;
							im.SIZE.STR[1] = "";
							im.al_FONT.Clear();
							al_ID.Insert(j, im);
						}
						else if ((String.Compare(l.st_KEY, im.ID, false, CultureInfo.CurrentCulture)) > 0)
						{
							// The key is larger than this entry and the entry is not the last one,
							// so the search moves on.
							if (j != (al_ID.Count - 1)) continue; ;
							im = new Program.INP_MANAGE();
							im.ID = l.st_KEY;
							im.SIZE.INT[0] = 1;
							im.SIZE.INT[1] = 0;
							im.SIZE.STR[0] = l.st_KEY;
							im.SIZE.STR[1] = "";
							im.al_FONT.Clear();
							al_ID.Add(im);
						}
						switch (l.st_SECTION)
						{
							case "[ATTRIBUTE]":
								im.ATTR = no; break;
							case "[NAME]":
								im.MEISYO = l.st_VALUE; break;
							case "[FONT_NAME]":
								im.FONT_NAME = l.st_VALUE; break;
							case "[FONT_SIZE]":
								im.FONT_SIZE = Convert.ToSingle(l.st_VALUE); break;
							case "[FONT_STYLE]":
								tp = Program.set_font_style(ref im.FONT_STYLE, l.st_VALUE);
								if (tp != 0)
								{
									l.st_ERR = "フォントスタイルエラー:" + l.st_VALUE;
									return;
								}
								break;
						}
						// Exactly one entry is updated per line, so the loop stops here.
						im.EXIT = 1;
						break;
					}
					continue;
				}
				if (l.st_SECTION == "[PATTERN]")
				{
					// Each line adds one pattern. Neither the name nor its list of IDs may be
					// empty.
					im2 = new Program.DISP_PATTERN();
					im2.NAME = l.st_KEY;
					if (l.st_KEY == "")
					{
						l.st_ERR = "パターン名称が在りません。:";
						return;
					}
					im2.PATTERN = l.st_VALUE;
					if (l.st_VALUE == "")
					{
						l.st_ERR = "パターンの構成IDが在りません。:" + l.st_KEY;
						return;
					}
					al_PATTERN.Add(im2);
					continue;
				}
				if (l.st_SECTION == "[余白]")
				{ // Section[余白]
					wk = l.st_VALUE;
					// Margins must be 0–999. An unknown key sets an error message, but the loop
					// keeps going.
					if (l.st_KEY == "上")
					{
						if (CHECK_DOUBLE(ref wk, ref start_margin_top, "上余白", "") == false) return;
						if ((start_margin_top < 0) || (start_margin_top > 999))
						{
							l.st_ERR = "[余白]上値(0～999)以外:" + l.st_VALUE;
							return;
						}
					}
					else if (l.st_KEY == "下")
					{
						if (CHECK_DOUBLE(ref wk, ref start_margin_bottom, "下余白", "") == false) return;
						if ((start_margin_bottom < 0) || (start_margin_bottom > 999))
						{
							l.st_ERR = "[余白]下値(0～999)以外:" + l.st_VALUE;
							return;
						}
					}
					else if (l.st_KEY == "左")
					{
						if (CHECK_DOUBLE(ref wk, ref start_margin_left, "左余白", "") == false) return;
						if ((start_margin_left < 0) || (start_margin_left > 999))
						{
							l.st_ERR = "[余白]左値(0～999)以外:" + l.st_VALUE;
							return;
						}
					}
					else if (l.st_KEY == "右")
					{
						if (CHECK_DOUBLE(ref wk, ref start_margin_right, "右余白", "") == false) return;
						if ((start_margin_right < 0) || (start_margin_right > 999))
						{
							l.st_ERR = "[余白]右値(0～999)以外:" + l.st_VALUE;
							return;
						}
					}
					else
					{
						l.st_ERR = "[余白]KEY項目エラー:" + l.st_KEY;
					}
					continue;
				}
				if (l.st_SECTION == "[見出し]")
				{
					// l.st_ERR is set before each range test. A thrown exception lands in the
					// empty catch and then in xit, so the return keeps the message for the field
					// that failed. A successful line clears it and jumps past the return.
					try
					{
						no = new int[10];
						Program.HEADER hd;
						hd = new Program.HEADER();
						wk = l.st_VALUE;
						// Format: top,left,A,R,G,B,font name,font size,font style,text,output (0
						// or 1). Top and left must be 0–999.
						if (CHECK_INT32(ref wk, ref hd.TOP, "印刷上位置", "印刷左位置") == false) goto xit;
						l.st_ERR = "印刷上位置エラー:" + l.st_VALUE;
						if ((hd.TOP < 0) || (hd.TOP > 999)) throw new Exception();
						if (CHECK_INT32(ref wk, ref hd.LEFT, "印刷左位置", "印刷透過率") == false) goto xit;
						l.st_ERR = "印刷左位置エラー:" + l.st_VALUE;
						if ((hd.LEFT < 0) || (hd.LEFT > 999)) throw new Exception();
						if (CHECK_INT32(ref wk, ref no[0], "印刷透過率", "印刷赤値") == false) goto xit;
						l.st_ERR = "印刷透過率エラー:" + l.st_VALUE;
						if ((no[0] < 0) || (no[0] > 255)) throw new Exception();
						if (CHECK_INT32(ref wk, ref no[1], "印刷赤値", "印刷緑値") == false) goto xit;
						l.st_ERR = "印刷赤値エラー:" + l.st_VALUE;
						if ((no[1] < 0) || (no[1] > 255)) throw new Exception();
						if (CHECK_INT32(ref wk, ref no[2], "印刷緑値", "印刷青値") == false) goto xit;
						l.st_ERR = "印刷緑値エラー:" + l.st_VALUE;
						if ((no[2] < 0) || (no[2] > 255)) throw new Exception();
						if (CHECK_INT32(ref wk, ref no[3], "印刷青値", "印刷フォント名") == false) goto xit;
						l.st_ERR = "印刷青値エラー:" + l.st_VALUE;
						if ((no[3] < 0) || (no[3] > 255)) throw new Exception();
						hd.COLOR = Color.FromArgb(no[0], no[1], no[2], no[3]);
						if (CHECK_STRING(ref wk, ref hd.FONT_NAME, "印刷フォント名", "印刷フォントサイズ") == false) goto xit;
						if (CHECK_SINGLE(ref wk, ref hd.FONT_SIZE, "印刷フォントサイズ", "印刷フォントスタイル") == false) goto xit;
						if (CHECK_STRING(ref wk, ref wi, "印刷フォントスタイル", "印刷テキスト") == false) goto xit;
						tp = Program.set_font_style(ref hd.FONT_STYLE, wi);
						if (tp != 0)
						{
							l.st_ERR = "印刷フォントスタイルエラー:" + l.st_VALUE;
							goto xit;
						}
						if (CHECK_STRING(ref wk, ref hd.TEXT, "印刷テキストル", "印刷出力有無") == false) goto xit;
						if (CHECK_INT32(ref wk, ref no[0], "印刷出力有無", "") == false) goto xit;
						l.st_ERR = "印刷出力有無エラー:" + l.st_VALUE;
						if ((no[0] < 0) || (no[0] > 1)) throw new Exception();
						if (no[0] == 0)
							hd.OUT = false;
						else
							hd.OUT = true;
						al_HEADER.Add(hd);
						l.st_ERR = "";
						goto Succ;
					}
					catch { }
				xit:
					return;
					Succ: ;
					continue;
				}
				if (l.st_SECTION == "[表示]")
				{ // Section[表示]
					// The value must be digits only, so the Convert.ToInt32 calls below see a
					// plain number.
					for (j = 0; j < l.st_VALUE.Length; j++)
					{
						if (String.Compare(l.st_VALUE.Substring(j, 1), "0") < 0)
						{
							l.st_ERR = "[表示]項目数字エラー:" + l.st_VALUE;
							return;
						}
						if (String.Compare(l.st_VALUE.Substring(j, 1), "9") > 0)
						{
							l.st_ERR = "[表示]項目数字エラー:" + l.st_VALUE;
							return;
						}
					}
					if (l.st_KEY == "都市別データ表示")
					{
						j = Convert.ToInt32(l.st_VALUE);
						if ((j < 0) || (j > 1))
						{
							l.st_ERR = "[表示]都市別データ表示(0～1)以外:" + l.st_VALUE;
							return;
						}
						if (j == 1)
						{
							b_都市別データ非表示 = false;
						}
						else
						{
							b_都市別データ非表示 = true;
						}
					}
					else if (l.st_KEY == "入力データ表示")
					{
						j = Convert.ToInt32(l.st_VALUE);
						if ((j < 0) || (j > 1))
						{
							l.st_ERR = "[表示]入力データ表示(0～1)以外:" + l.st_VALUE;
							return;
						}
						if (j == 1)
						{
							b_入力データ非表示 = false;
						}
						else
						{
							b_入力データ非表示 = true;
						}
					}
					else if (l.st_KEY == "印刷イメージ")
					{
						j = Convert.ToInt32(l.st_VALUE);
						if ((j < 0) || (j > 1))
						{
							l.st_ERR = "[表示]印刷イメージ(0～1)以外:" + l.st_VALUE;
							return;
						}
						if (j == 1)
						{
							b_印刷イメージ = true;
						}
						else
						{
							b_印刷イメージ = false;
						}
					}
					else if (l.st_KEY == "画像表示") { l.i_image = Convert.ToInt32(l.st_VALUE); if ((l.i_image < 1) || (l.i_image > 3)) { l.st_ERR = "[表示]画像表示(1～3)以外:" + l.st_VALUE; return; } ; }
					else if (l.st_KEY == "フォーム") { i_image_form_size = Convert.ToInt32(l.st_VALUE); if (i_image_form_size < 50) { l.st_ERR = "[表示]フォーム表示(50～)以外:" + l.st_VALUE; return; } ; }
					else if (l.st_KEY == "サムネイル")
					{
						i_image_thumbnail_size = Convert.ToInt32(l.st_VALUE);
						if ((i_image_thumbnail_size < 2) || (i_image_thumbnail_size > 200)) { l.st_ERR = "[表示]サムネイル表示(2～200)以外:" + l.st_VALUE; return; } ;
					}
					continue;
				}
				if (l.st_SECTION == "[アイコン]")
				{ // Section[アイコン]
					// Same pattern as the heading section. l.st_ERR is primed before each step,
					// and the exception falls through to xit2.
					try
					{
						Program.ICON icon;
						icon = new Program.ICON();
						l.st_ERR = "[アイコン]番号数値エラー:" + l.st_KEY;
						// The key is the icon number, which must be 1 or more. A non-numeric key
						// throws and leaves the message set on the line before.
						icon.no = Convert.ToInt32(l.st_KEY);
						if (icon.no < 1)
						{
							l.st_ERR = "[アイコン]番号数値エラー(1～):" + l.st_KEY;
							goto xit2;
						}
						// This duplicate-number scan stops at the first entry whose number is
						// smaller.
						foreach (Program.ICON icn in al_ICON)
						{
							if (icn.no == icon.no)
							{
								l.st_ERR = "[アイコン]番号重複エラー:" + l.st_KEY;
								goto xit2;
							}
							else if (icn.no < icon.no) break; ;
						}
						wk = l.st_VALUE;
						// Format: file name,name,display size,min scale,max scale. The file name
						// and name must not be empty, and the name must be unique.
						if (CHECK_STRING(ref wk, ref icon.FileName, "[アイコン]ファイル名", "[アイコン]名称") == false) goto xit2;
						l.st_ERR = "[アイコン]ファイル名エラー:" + l.st_VALUE;
						if (icon.FileName == "")
						{
							l.st_ERR = "[アイコン]ファイル名エラー:" + wk;
							goto xit2;
						}
						if (CHECK_STRING(ref wk, ref icon.NAME, "[アイコン]名称", "[アイコン]表示サイズ") == false) goto xit2;
						if (icon.NAME == "")
						{
							l.st_ERR = "[アイコン]名称エラー:" + wk;
							goto xit2;
						}
						foreach (Program.ICON icn in al_ICON)
						{
							if (icn.NAME == icon.NAME)
							{
								l.st_ERR = "[アイコン]名称重複エラー:" + l.st_VALUE;
								goto xit2;
							}
						}
						if (CHECK_INT32(ref wk, ref icon.disp_size, "[アイコン]表示サイズ", "[アイコン]最小表示スケール") == false) goto xit2;
						// A display size of 0 is allowed. Any other value must be 2–1000.
						if (icon.disp_size != 0)
						{
							if ((icon.disp_size < 2) || (icon.disp_size > 1000))
							{
								l.st_ERR = "[アイコン]表示サイズエラー(2～1000):" + wk;
								goto xit2;
							}
						}
						if (CHECK_INT32(ref wk, ref icon.min_scale, "[アイコン]最小表示スケール", "[アイコン]最大表示スケール") == false) goto xit2;
						if (CHECK_INT32(ref wk, ref icon.max_scale, "[アイコン]最大表示スケール", "") == false) goto xit2;
						// al_ICON stays in ascending order of number, so the new icon goes before
						// the first larger one.
						for (j = 0; j < al_ICON.Count; j++)
						{
							Program.ICON icn = (Program.ICON)al_ICON[j];
							if (icn.no > icon.no)
							{
								al_ICON.Insert(j, icon);
								l.st_ERR = "";
								goto Succ2;
							}
						}
						al_ICON.Add(icon);
						l.st_ERR = "";
						goto Succ2;
					}
					catch { }
				xit2:
					return;
					Succ2: ;
					continue;
				}
				if (l.st_SECTION == "[都市別データフォントサイズ]")
				{
					try
					{
						switch (l.st_KEY)
						{
							case "CM":
								j = 0; break;
							case "DD":
								j = 1; break;
							case "DK":
								j = 2; break;
							case "GK":
								j = 3; break;
							case "JK":
								j = 4; break;
							case "KO":
								j = 6; break;
							case "KK":
								j = 5; break;
							case "SK":
								j = 7; break;
							case "TK":
								j = 8; break;
							case "TO":
								j = 9; break;
							case "X1":
								j = 10; break;
							case "X2":
								j = 11; break;
							case "X3":
								j = 12; break;
							case "X4":
								j = 13; break;
							case "Y1":
								j = 14; break;
							case "Y2":
								j = 15; break;
							default:
								l.st_ERR = "[都市別データフォントサイズ]キーエラー:" + l.st_KEY;
								goto xit3;
						}
						Program.DISP_MANAGE idi = (Program.DISP_MANAGE)al_DISP_MANAGE[j];
						idi.al_FONT.Clear();
						wk = l.st_VALUE;
					// Format: use flag (0 or 1),ratio (0–2), then optional scale,size pairs.
					// Scales must be 10 or more, sizes 3 or more, and scales must strictly
					// increase. For example, 1,2,100,8,500,6 gives the pairs (100,8) and (500,6).
					L9:
						while (wk != "")
						{
							l.st_ERR = "使用中止エラー:" + l.st_VALUE;
							j = wk.IndexOf(",");
							if ((j == -1) || (j == 0)) throw new Exception();
							idi.SIZE.INT[0] = Convert.ToInt32(wk.Substring(0, j));
							l.st_ERR = "使用中止(0,1)エラー:" + l.st_VALUE;
							if ((idi.SIZE.INT[0] != 0) && (idi.SIZE.INT[0] != 1)) throw new Exception();
							l.st_ERR = "比例エラー:" + l.st_VALUE;
							wk = wk.Substring(j + 1).Trim();
							if (wk == "") throw new Exception();
							j = wk.IndexOf(",");
							if (j == 0) throw new Exception();
							if (j == -1)
							{
								idi.SIZE.INT[1] = Convert.ToInt32(wk);
								wk = "";
							}
							else
							{
								idi.SIZE.INT[1] = Convert.ToInt32(wk.Substring(0, j));
							}
							l.st_ERR = "比例(0,1,2)エラー:" + l.st_VALUE;
							if ((idi.SIZE.INT[1] < 0) || (idi.SIZE.INT[1] > 2)) throw new Exception();
							if (j != -1)
							{
								wk = wk.Substring(j + 1).Trim();
								idi.SIZE.STR[1] = wk;
								while (true)
								{
									if (wk == "")
									{
										// Once the pairs are used up, goto L9 re-tests the outer
										// loop. The empty wk then ends it.
										goto L9;
									}
									q = new Program.QUEUE();
									j = wk.IndexOf(",");
									l.st_ERR = "フォントサイズエラー:" + l.st_VALUE;
									if (j == -1) throw new Exception();
									l.st_ERR = "縮尺エラー:" + l.st_VALUE;
									if (j == 0) throw new Exception();
									q.INT[0] = Convert.ToInt32(wk.Substring(0, j));
									if (q.INT[0] < 10) throw new Exception();
									wk = wk.Substring(j + 1);
									l.st_ERR = "フォントサイズエラー:" + l.st_VALUE;
									j = wk.IndexOf(",");
									if (j == 0) throw new Exception();
									if (j == -1)
									{
										q.INT[1] = Convert.ToInt32(wk);
										wk = "";
									}
									else
									{
										q.INT[1] = Convert.ToInt32(wk.Substring(0, j));
										wk = wk.Substring(j + 1);
									}
									if (q.INT[1] < 3) throw new Exception();
									idi.al_FONT.Add(q);
								}
							}
						}
						// Starting from m = 0, each scale must be greater than the one before it.
						// A repeated or falling scale is rejected.
						m = 0;
						foreach (Program.QUEUE q2 in idi.al_FONT)
						{
							l.st_ERR = "縮尺が連続していません:" + l.st_VALUE;
							if (q2.INT[0] <= m) throw new Exception();
							m = q2.INT[0];
						}
						l.st_ERR = "";
						goto Succ3;
					}
					catch { }
				xit3:
					return;
					Succ3: ;
					continue;
				}
				if (l.st_SECTION == "[入力データフォントサイズ]")
				{
					try
					{
						// The ID must already exist in al_ID, so this section only works after the
						// ID sections have created it.
						if (al_ID.Count == 0)
						{
							l.st_ERR = "[入力データフォントサイズ]ID無登録エラー:" + l.st_KEY;
							goto xit4;
						}
						j = 0;
						foreach (Program.INP_MANAGE idi in al_ID)
						{
							if (l.st_KEY == idi.ID) break;
							j++;
							if (j == al_ID.Count)
							{
								l.st_ERR = "[入力データフォントサイズ]ID未登録エラー:" + l.st_KEY;
								goto xit4;
							}
						}
						Program.INP_MANAGE idi2 = (Program.INP_MANAGE)al_ID[j];
						idi2.al_FONT.Clear();
						wk = l.st_VALUE;
					// Uses the same value format and limits as [都市別データフォントサイズ].
					L10:
						while (wk != "")
						{
							l.st_ERR = "使用中止エラー:" + l.st_VALUE;
							j = wk.IndexOf(",");
							if ((j == -1) || (j == 0)) throw new Exception();
							idi2.SIZE.INT[0] = Convert.ToInt32(wk.Substring(0, j));
							l.st_ERR = "使用中止(0,1)エラー:" + l.st_VALUE;
							if ((idi2.SIZE.INT[0] != 0) && (idi2.SIZE.INT[0] != 1)) throw new Exception();
							l.st_ERR = "比例エラー:" + l.st_VALUE;
							wk = wk.Substring(j + 1).Trim();
							if (wk == "") throw new Exception();
							j = wk.IndexOf(",");
							if (j == 0) throw new Exception();
							if (j == -1)
							{
								idi2.SIZE.INT[1] = Convert.ToInt32(wk);
								wk = "";
							}
							else
							{
								idi2.SIZE.INT[1] = Convert.ToInt32(wk.Substring(0, j));
							}
							l.st_ERR = "比例(0,1,2)エラー:" + l.st_VALUE;
							if ((idi2.SIZE.INT[1] < 0) || (idi2.SIZE.INT[1] > 2)) throw new Exception();
							if (j != -1)
							{
								wk = wk.Substring(j + 1).Trim();
								idi2.SIZE.STR[1] = wk;
								while (true)
								{
									if (wk == "")
									{
										goto L10;
									}
									q = new Program.QUEUE();
									j = wk.IndexOf(",");
									l.st_ERR = "フォントサイズエラー:" + l.st_VALUE;
									if (j == -1) throw new Exception();
									l.st_ERR = "縮尺エラー:" + l.st_VALUE;
									if (j == 0) throw new Exception();
									q.INT[0] = Convert.ToInt32(wk.Substring(0, j));
									if (q.INT[0] < 10) throw new Exception();
									wk = wk.Substring(j + 1);
									l.st_ERR = "フォントサイズエラー:" + l.st_VALUE;
									j = wk.IndexOf(",");
									if (j == 0) throw new Exception();
									if (j == -1)
									{
										q.INT[1] = Convert.ToInt32(wk);
										wk = "";
									}
									else
									{
										q.INT[1] = Convert.ToInt32(wk.Substring(0, j));
										wk = wk.Substring(j + 1);
									}
									if (q.INT[1] < 3) throw new Exception();
									idi2.al_FONT.Add(q);
								}
							}
						}
						m = 0;
						foreach (Program.QUEUE q2 in idi2.al_FONT)
						{
							l.st_ERR = "縮尺が連続していません:" + l.st_VALUE;
							if (q2.INT[0] <= m) throw new Exception();
							m = q2.INT[0];
						}
						l.st_ERR = "";
						goto Succ4;
					}
					catch { }
				xit4:
					return;
					Succ4: ;
					continue;
				}
				if (l.st_SECTION == "[絵文字]")
				{ // Section(絵文字)
					if (l.st_KEY == "フォント名")
					{
						if ((l.st_VALUE == "") || (l.st_VALUE == null))
						{
							l.st_ERR = "絵文字のフォント名が設定されていません。";
							return;
						}
						// Font falls back to a substitute when the name is not installed. The user
						// is warned, and st_userfont takes the substitute's name.
						Font fo = new Font(l.st_VALUE, 9f);
						if (fo.Name != l.st_VALUE)
						{
							wk = "登録されていないフォント名(" + l.st_VALUE + ")です。";
							wk += "\n" + fo.Name + "に代替えします。";
							MessageBox.Show(wk, "警告");
						}
						st_userfont = fo.Name;
						l.st_ERR = "";
					}
					else
					{
						Program.EMOJI c = new Program.EMOJI();
						try
						{
							// Format: group,one-character emoji,reading. The group and emoji must
							// each be at least one character before their comma, and the reading
							// must not be empty.
							wk = l.st_VALUE;
							l.st_ERR = "グループ名エラー:" + l.st_VALUE;
							j = wk.IndexOf(",");
							if (j < 1) throw new Exception();
							c.group = wk.Substring(0, j);
							wk = wk.Substring(j + 1).Trim();
							l.st_ERR = "絵文字エラー:" + l.st_VALUE;
							j = wk.IndexOf(",");
							if (j < 1) throw new Exception();
							c.emoji = wk.Substring(0, j);
							if (c.emoji.Length != 1)
							{
								l.st_ERR = "絵文字が1桁でありません。(" + l.st_VALUE + ")";
								goto xit5;
							}
							wk = wk.Substring(j + 1).Trim();
							c.yomi = wk;
							if (c.yomi.Length < 1)
							{
								l.st_ERR = "読みがありません。(" + l.st_VALUE + ")";
								goto xit5;
							}
							al_userchar.Add(c);
							l.st_ERR = "";
							goto Succ5;
						}
						catch { }
					xit5:
						return;
						Succ5: ;
					}
					continue;
				}
				if (l.st_SECTION == "[町内会コード]")
				{
					Program.町内会コード z;
					z = new Program.町内会コード();
					// The entry is added to the list before its fields are checked. The key is the
					// numeric code, and the value is name,大字 with a non-empty name.
					al_町内会.Add(z);
					wk = l.st_KEY;
					if (CHECK_INT32(ref wk, ref z.コード, "町内会コード", "") == false) return;
					wk = l.st_VALUE;
					if (CHECK_STRING(ref wk, ref wi, "町内会名", "大字") == false) return;
					z.町内会名 = wi;
					if (z.町内会名 == "")
					{
						l.st_ERR = l.st_会 + "が設定されていません。";
						return;
					}
					if (CHECK_STRING(ref wk, ref wi, "大字", "") == false) return;
					z.大字 = wi;
					l.st_ERR = "";
					continue;
				}
				if (l.st_SECTION == "[支援者区分]")
				{
					Program.支援者区分 z;
					z = new Program.支援者区分();
					// The key must be an integer, and the whole value becomes the name. The four
					// lookup sections below follow the same pattern.
					al_支援者区分.Add(z);
					wk = l.st_KEY;
					if (CHECK_INT32(ref wk, ref z.区分, "支援者区分", "") == false) return;
					z.支援者区分名 = l.st_VALUE;
					l.st_ERR = "";
					continue;
				}
				if (l.st_SECTION == "[まとめ役区分]")
				{
					Program.まとめ役 z;
					z = new Program.まとめ役();
					al_まとめ役区分.Add(z);
					wk = l.st_KEY;
					if (CHECK_INT32(ref wk, ref z.区分, "まとめ役区分", "") == false) return;
					z.まとめ役名 = l.st_VALUE;
					l.st_ERR = "";
					continue;
				}
				if (l.st_SECTION == "[世帯状況]")
				{
					Program.世帯状況 z;
					z = new Program.世帯状況();
					al_世帯状況.Add(z);
					wk = l.st_KEY;
					if (CHECK_INT32(ref wk, ref z.区分, "世帯状況区分", "") == false) return;
					z.世帯状況名 = l.st_VALUE;
					l.st_ERR = "";
					continue;
				}
				if (l.st_SECTION == "[歩行程度]")
				{
					Program.歩行程度 z;
					z = new Program.歩行程度();
					al_歩行程度.Add(z);
					wk = l.st_KEY;
					if (CHECK_INT32(ref wk, ref z.区分, "歩行程度区分", "") == false) return;
					z.歩行程度名 = l.st_VALUE;
					l.st_ERR = "";
					continue;
				}
				if (l.st_SECTION == "[健康状態]")
				{
					Program.健康状態 z;
					z = new Program.健康状態();
					al_健康状態.Add(z);
					wk = l.st_KEY;
					if (CHECK_INT32(ref wk, ref z.区分, "健康状態区分", "") == false) return;
					z.健康状態名 = l.st_VALUE;
					l.st_ERR = "";
					continue;
				}
				if (l.st_SECTION == "[介護認定]")
				{
					Program.介護認定 z;
					z = new Program.介護認定();
					al_介護認定.Add(z);
					wk = l.st_KEY;
					if (CHECK_INT32(ref wk, ref z.区分, "介護認定区分", "") == false) return;
					z.介護認定名 = l.st_VALUE;
					l.st_ERR = "";
					continue;
				}
				if (l.st_SECTION == "[必要支援事項]")
				{
					Program.必要支援事項 z;
					z = new Program.必要支援事項();
					al_必要支援事項.Add(z);
					wk = l.st_KEY;
					if (CHECK_INT32(ref wk, ref z.区分, "必要支援事項区分", "") == false) return;
					z.必要支援事項名 = l.st_VALUE;
					l.st_ERR = "";
					continue;
				}
			L11:;
			}
		}

		/// <summary>
		/// Takes one comma-separated field off the front of ws and moves ws past it. sm names the
		/// field being read, and sn names the field expected next. If there is no comma while sn is
		/// set, the next field is missing and an error is reported. With a comma at index 0, the
		/// field counts as zero only when sm is empty. For example, "1.5,2" gives 1.5 and leaves
		/// "2".
		/// </summary>
		public bool CHECK_DOUBLE(ref string ws, ref double fo, string sm, string sn)
		{
			int k;
			Program.L l = Program.L.GetInstance();

			if (ws == "")
			{
				l.st_ERR = "Iniデータがありません。";
				return false;
			}
			k = ws.IndexOf(",");
			if (k == -1)
			{
				if (sn != "")
				{
					l.st_ERR = "iniファイルの「" + sn + "」が設定されていません。(" + ws + ")";
					return false;
				}
				try { fo = Convert.ToDouble(ws); }
				catch
				{
					l.st_ERR = "iniファイルの「" + sm + "」が数値エラーです。(" + ws + ")";
					return false;
				}
				ws = "";
				return true;
			}
			if (k == 0)
			{
				if (sm != "")
				{
					l.st_ERR = "iniファイルの「" + sm + "」が設定されていません。(" + ws + ")";
					return false;
				}
				fo = 0;
				if (ws.Length == 1)
				{
					ws = "";
					return true;
				}
				ws = ws.Substring(1);
				return true;
			}
			// When a comma follows, the field is parsed through Convert.ToSingle and then widened
			// to double.
			try { fo = (float)Convert.ToSingle(ws.Substring(0, k)); }
			catch
			{
				l.st_ERR = "iniファイルの「" + sm + "」が数値エラーです。(" + ws + ")";
				return false;
			}
			ws = ws.Substring(k + 1);
			return true;
		}

		/// <summary>
		/// Same field rules as CHECK_INT32, for a 16-bit value. Out-of-range text is reported as an
		/// integer error.
		/// </summary>
		public bool CHECK_INT16(ref string ws, ref short io, string sm, string sn)
		{
			int k;
			Program.L l = Program.L.GetInstance();

			if (ws == "")
			{
				l.st_ERR = "Iniデータがありません。";
				return false;
			}
			k = ws.IndexOf(",");
			if (k == -1)
			{
				if (sn != "")
				{
					l.st_ERR = "iniファイルの「" + sn + "」が設定されていません。(" + ws + ")";
					return false;
				}
				try { io = Convert.ToInt16(ws); }
				catch
				{
					l.st_ERR = "iniファイルの「" + sm + "」が整数エラーです。(" + ws + ")";
					return false;
				}
				ws = "";
				return true;
			}
			if (k == 0)
			{
				if (sm != "")
				{
					l.st_ERR = "iniファイルの「" + sm + "」が設定されていません。(" + ws + ")";
					return false;
				}
				io = 0;
				if (ws.Length == 1)
				{
					ws = "";
					return true;
				}
				ws = ws.Substring(1);
				return true;
			}
			try { io = (short)Convert.ToInt16(ws.Substring(0, k)); }
			catch
			{
				l.st_ERR = "iniファイルの「" + sm + "」が整数エラーです。(" + ws + ")";
				return false;
			}
			ws = ws.Substring(k + 1);
			return true;
		}

		/// <summary>
		/// Takes one integer field off the front of ws. For example, "10,20" with sn set gives 10
		/// and leaves "20". Calling again on "20" with sn empty gives 20 and leaves "". An empty ws
		/// is always an error.
		/// </summary>
		public bool CHECK_INT32(ref string ws, ref int io, string sm, string sn)
		{
			int k;
			Program.L l = Program.L.GetInstance();

			if (ws == "")
			{
				l.st_ERR = "Iniデータがありません。";
				return false;
			}
			k = ws.IndexOf(",");
			if (k == -1)
			{
				if (sn != "")
				{
					l.st_ERR = "iniファイルの「" + sn + "」が設定されていません。(" + ws + ")";
					return false;
				}
				try { io = Convert.ToInt32(ws); }
				catch
				{
					l.st_ERR = "iniファイルの「" + sm + "」が整数エラーです。(" + ws + ")";
					return false;
				}
				ws = "";
				return true;
			}
			if (k == 0)
			{
				if (sm != "")
				{
					l.st_ERR = "iniファイルの「" + sm + "」が設定されていません。(" + ws + ")";
					return false;
				}
				io = 0;
				if (ws.Length == 1)
				{
					ws = "";
					return true;
				}
				ws = ws.Substring(1);
				return true;
			}
			try { io = (int)Convert.ToInt32(ws.Substring(0, k)); }
			catch
			{
				l.st_ERR = "iniファイルの「" + sm + "」が整数エラーです。(" + ws + ")";
				return false;
			}
			ws = ws.Substring(k + 1);
			return true;
		}

		/// <summary>
		/// Same field rules as CHECK_INT32, for a 64-bit value.
		/// </summary>
		public bool CHECK_INT64(ref string ws, ref long io, string sm, string sn)
		{
			int k;
			Program.L l = Program.L.GetInstance();

			if (ws == "")
			{
				l.st_ERR = "Iniデータがありません。";
				return false;
			}
			k = ws.IndexOf(",");
			if (k == -1)
			{
				if (sn != "")
				{
					l.st_ERR = "iniファイルの「" + sn + "」が設定されていません。(" + ws + ")";
					return false;
				}
				try { io = Convert.ToInt64(ws); }
				catch
				{
					l.st_ERR = "iniファイルの「" + sm + "」が整数エラーです。(" + ws + ")";
					return false;
				}
				ws = "";
				return true;
			}
			if (k == 0)
			{
				if (sm != "")
				{
					l.st_ERR = "iniファイルの「" + sm + "」が設定されていません。(" + ws + ")";
					return false;
				}
				io = 0;
				if (ws.Length == 1)
				{
					ws = "";
					return true;
				}
				ws = ws.Substring(1);
				return true;
			}
			try { io = (long)Convert.ToInt64(ws.Substring(0, k)); }
			catch
			{
				l.st_ERR = "iniファイルの「" + sm + "」が整数エラーです。(" + ws + ")";
				return false;
			}
			ws = ws.Substring(k + 1);
			return true;
		}

		/// <summary>
		/// Same field rules as CHECK_INT32, for a float value.
		/// </summary>
		public bool CHECK_SINGLE(ref string ws, ref float fo, string sm, string sn)
		{
			int k;
			Program.L l = Program.L.GetInstance();

			if (ws == "")
			{
				l.st_ERR = "Iniデータがありません。";
				return false;
			}
			k = ws.IndexOf(",");
			if (k == -1)
			{
				if (sn != "")
				{
					l.st_ERR = "iniファイルの「" + sn + "」が設定されていません。(" + ws + ")";
					return false;
				}
				try { fo = Convert.ToSingle(ws); }
				catch
				{
					l.st_ERR = "iniファイルの「" + sm + "」が数値エラーです。(" + ws + ")";
					return false;
				}
				ws = "";
				return true;
			}
			if (k == 0)
			{
				if (sm != "")
				{
					l.st_ERR = "iniファイルの「" + sm + "」が設定されていません。(" + ws + ")";
					return false;
				}
				fo = 0;
				if (ws.Length == 1)
				{
					ws = "";
					return true;
				}
				ws = ws.Substring(1);
				return true;
			}
			try { fo = (float)Convert.ToSingle(ws.Substring(0, k)); }
			catch
			{
				l.st_ERR = "iniファイルの「" + sm + "」が数値エラーです。(" + ws + ")";
				return false;
			}
			ws = ws.Substring(k + 1);
			return true;
		}
		/// <summary>
		/// Takes one text field off the front of ws with no conversion. An empty ws is reported
		/// using the name of the next field, sn. A leading comma gives an empty string only when sm
		/// is empty.
		/// </summary>
		public bool CHECK_STRING(ref string ws, ref string so, string sm, string sn)
		{
			int k;
			Program.L l = Program.L.GetInstance();

			if (ws == "")
			{
				l.st_ERR = "iniファイルの「" + sn + "」が設定されていません。(" + ws + ")";
				return false;
			}
			k = ws.IndexOf(",");
			if (k == -1)
			{
				if (sn != "")
				{
					l.st_ERR = "iniファイルの「" + sn + "」が設定されていません。(" + ws + ")";
					return false;
				}
				so = ws;
				ws = "";
				return true;
			}
			if (k == 0)
			{
				if (sm != "")
				{
					l.st_ERR = "iniファイルの「" + sm + "」が設定されていません。(" + ws + ")";
					return false;
				}
				so = "";
				if (ws.Length == 1)
				{
					ws = "";
					return true;
				}
				ws = ws.Substring(1);
				return true;
			}
			so = ws.Substring(0, k);
			ws = ws.Substring(k + 1);
			return true;
		}

	}
}
