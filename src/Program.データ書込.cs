/*
 * Stores map display records in a sector-based data file and supplies the helpers around it.
 * DISP_DATA_WRITE looks for a data store with room for the record. If none has room, it takes a
 * free sector run from the bitmap and registers a new store in the management block. It then
 * appends the record and rewrites the whole store block. INP_DATA_SET serializes input records the
 * same way, while GET_L reads the big-endian values back. The remaining methods test points and
 * segments against polygons, parse font and comma strings, list files in sorted order and update
 * the in-memory ini entries.
 */
namespace sydaVia
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;


	public static partial class	Program
	{
		/// <summary>
		/// Loops until the record is placed and returns "" on success or an error message. A store
		/// fits when SECTOR_CNT * 2048 &gt;= DATA_LEN + d.data_len; for example, 4 sectors give
		/// 8192 bytes, so a store holding 31 bytes accepts a 500-byte record. When no store fits,
		/// the first pass creates one and the next pass appends into it.
		/// </summary>
		public static string	DISP_DATA_WRITE(DISP_DATA d)
		{
			int i;
			int sec;
			bool b = true;
			string st;
			byte[] bin;
			byte[] dbin = new byte[31];
			BIT_MAP bm = new BIT_MAP();
			EMPTY em = new EMPTY();
			X03_STORE s;

			L l = L.GetInstance();

			Program.AREA_EXPAND(d.hani);

			while (b)
			{
				// The free-run list is rebuilt from l.BIT_MAP on every pass, so a run taken by the
				// previous pass is no longer offered.
				bm.EMPTY_SET(l.BIT_MAP);
				if (bm.al.Count == 0)
				{
					MessageBox.Show("データ領域が不足しています。", "処理中止");
					return "データ領域が不足しています。";
				}

				sec = 0;
				if (l.al_03_STORE.Count == 0)
				{
					// When there are no stores at all, a new one must be allocated.
					sec = 1;	// 空いてる登録スペースなし。
				}
				else
				{
					for (i = 0; i < l.al_03_STORE.Count; i++)
					{
						s = (X03_STORE) l.al_03_STORE[i];
						if (s.SECTOR_CNT * 2048 >= s.DATA_LEN + d.data_len)
						{
							sec = 2;	// 空いてる登録スペースあり
							break;
						}
					}
					if (sec == 0)
					{
						sec = 1;		// 空いてる登録スペースなし。
					}
				}
				if (sec == 1)
				{
					X03_STORE c = new X03_STORE();

					// Picks the first free run of at least INT_SECTOR sectors; if the last run is
					// also too short, the write is abandoned.
					for (i = 0; i < bm.al.Count; i++)
					{
						em = (EMPTY) bm.al[i];
						if (em.LEN >= INT_SECTOR)
						{
							break;
						}
						if (i == bm.al.Count - 1)
						{
							MessageBox.Show("データ領域が不足しています。", "処理中止");
							return "データ領域が不足しています。";
						}
					}

					c.POS = l.DATA_MANAGE_CNT;
					// The run's COUNT is scaled by 8 and its POSITION added; e.g. COUNT 2,
					// POSITION 3 gives sector 1025 + 16 + 3 + 1 = 1045, written at byte (1045 - 1)
					// * 2048.
					c.SECTOR_NO = 1025 + (em.COUNT * 8) + em.POSITION + 1;

					if (c.SECTOR_NO > l.D_LAST_SECTOR_CNT)
					{
						// Runs when the chosen sector lies beyond l.D_LAST_SECTOR_CNT.
						Program.DATA_APPEND();
					}

					c.SECTOR_CNT = INT_SECTOR;
					// A new store starts with only its own 31-byte header: type byte 1, sector
					// number 3, sector count 2, four corners at 5 bytes each, and data length 5.
					c.DATA_LEN = 31;

					dbin[0] = 0x03;

					// sec is reused as the write cursor for PUT_L, starting just after the type
					// byte.
					sec = 1;
					Program.PUT_L(dbin, ref sec, 3, c.SECTOR_NO);
					Program.PUT_L(dbin, ref sec, 2, c.SECTOR_CNT);

					c.HIDARISITA_IDO = l.HIDARISITA_IDO.BYO10000;
					Program.PUT_L(dbin, ref sec, 5, c.HIDARISITA_IDO);
					c.HIDARISITA_KEIDO = l.HIDARISITA_KEIDO.BYO10000;
					Program.PUT_L(dbin, ref sec, 5, c.HIDARISITA_KEIDO);
					c.MIGIUE_IDO = l.MIGIUE_IDO.BYO10000;
					Program.PUT_L(dbin, ref sec, 5, c.MIGIUE_IDO);
					c.MIGIUE_KEIDO = l.MIGIUE_KEIDO.BYO10000;
					Program.PUT_L(dbin, ref sec, 5, c.MIGIUE_KEIDO);

					Program.PUT_L(dbin, ref sec, 5, c.DATA_LEN);

					Program.UPDATE_DATA(l.st_PATH, ((c.SECTOR_NO - 1) * 2048), dbin);

					// Each management entry is 26 bytes after a 4-byte prefix. It holds the header
					// without its trailing length field, so only dbin[0..25] is copied.
					sec = 4 + (l.DATA_MANAGE_CNT * 26);
					for (i = 0; i < 26; i++)
					{
						l.DATA_MANAGE[sec + i] = dbin[i];
					}

					l.DATA_MANAGE_CNT++;
					// The count is checked only after the entry is placed in DATA_MANAGE. On
					// exceeding 40329 the method returns before the new count, bitmap or store
					// list is saved.
					if (l.DATA_MANAGE_CNT > 40329)
					{
						MessageBox.Show("データ管理件数の限界を超えました。", "処理中止");
						return "データ管理件数の限界を超えました。";
					}

					// The entry count is kept as 3 bytes at offset 1 of the management block; the
					// whole block is then written at byte 1050624.
					bin = Program.CNV_L(3, l.DATA_MANAGE_CNT);
					for (i = 0; i < 3; i++)
					{
						l.DATA_MANAGE[1 + i] = bin[i];
					}
					Program.UPDATE_DATA(l.st_PATH, 1050624L, l.DATA_MANAGE);

					// Marks INT_SECTOR bits from the chosen run as used and writes the changed
					// bitmap bytes at 2048 plus the run's starting byte.
					bm.BIT_BEGIN = em.COUNT;
					bm.BIT_BEGIN_POS = em.POSITION;
					bm.BIT_CNT = INT_SECTOR;
					bm.BIT_SPAN();
					bin = bm.BIT_SET(l.BIT_MAP);
					Program.UPDATE_DATA(l.st_PATH, 2048 + bm.BIT_BEGIN, bin);

					l.al_03_STORE.Add(c);
				}
				else
				{
					for (i = 0; i < l.al_03_STORE.Count; i++)
					{
						s = (Program.X03_STORE) l.al_03_STORE[i];
						if (s.SECTOR_CNT * 2048 >= s.DATA_LEN + d.data_len)
						{
							// The record is placed at the store's current end, so d.pos is the old
							// DATA_LEN, and it is added to al_DISP before DISP_DATA_SET rebuilds
							// the block from that list.
							d.manage_pos = s.POS;
							d.pos = (int) s.DATA_LEN;
							l.al_DISP.Add(d);

							// The whole block of SECTOR_CNT * 2048 bytes is rebuilt and rewritten,
							// not just the appended bytes.
							byte[] ba = new byte[(s.SECTOR_CNT * 2048)];

							s.DATA_LEN += d.data_len;

							st = Program.DISP_DATA_SET(s, ba);
							if (st != "")
							{
								MessageBox.Show("データ作成がエラーです。" + st, "処理中止");
								return st;
							}
							Program.UPDATE_DATA(l.st_PATH, ((s.SECTOR_NO - 1) * 2048), ba);
							return "";
						}
					}
				}
			}

			return "";
		}

		/// <summary>
		/// Returns 1 when the two latitude/longitude boxes overlap, including when they only touch
		/// at an edge, and 0 when they are separated on either axis.
		/// </summary>
		public static int	DISP_ON(RECT_L disp, RECT_L data)
		{
			if (disp.HIDARISITA_IDO > data.MIGIUE_IDO)
			{
				return 0;
			}
			if (disp.MIGIUE_IDO < data.HIDARISITA_IDO)
			{
				return 0;
			}

			if (disp.HIDARISITA_KEIDO > data.MIGIUE_KEIDO)
			{
				return 0;
			}
			if (disp.MIGIUE_KEIDO < data.HIDARISITA_KEIDO)
			{
				return 0;
			}

			return 1;
		}

		/// <summary>
		/// Joins style names with "|". "Regular" is added only when neither Bold nor Italic is set,
		/// so Underline alone gives "Regular|Underline" and Bold with Strikeout gives
		/// "Bold|Strikeout".
		/// </summary>
		public static string	edit_font_style(FontStyle s)
		{
			string t = null;

			if ((s & FontStyle.Bold) == FontStyle.Regular
				&& (s & FontStyle.Italic) == FontStyle.Regular)
			{
				if (t != null)
				{
					t += "|";
				}
				t += "Regular";
			}

			if ((s & FontStyle.Bold) != FontStyle.Regular)
			{
				if (t != null)
				{
					t += "|";
				}
				t += "Bold";
			}

			if ((s & FontStyle.Italic) != FontStyle.Regular)
			{
				if (t != null)
				{
					t += "|";
				}
				t += "Italic";
			}

			if ((s & FontStyle.Underline) != FontStyle.Regular)
			{
				if (t != null)
				{
					t += "|";
				}
				t += "Underline";
			}

			if ((s & FontStyle.Strikeout) != FontStyle.Regular)
			{
				if (t != null)
				{
					t += "|";
				}
				t += "Strikeout";
			}

			return t;
		}


		/// <summary>
		/// Copies keta bytes starting at pos into a new array.
		/// </summary>
		public static byte[]	GET_C(byte[] bin, int pos, int keta)
		{
			int i;
			byte[] b = new byte[keta];


			for (i = 0; i < keta; i++)
			{
				b[i] = bin[pos + i];
			}

			return b;
		}

		/// <summary>
		/// Adds the files of dir to l.al_Files, keeping the list ordered by FileName with a
		/// case-sensitive current-culture compare. It recurses into subdirectories when l.b_フォルダ展開
		/// is set.
		/// </summary>
		public static void	Get_Files(string dir)
		{
			int	i;
			FILE x;
			string[] sa = Directory.GetFiles(dir);

			L l = L.GetInstance();

			foreach (string s in sa)
			{
				FILE	f = new FILE();
				f.FileName = Path.GetFileName(s);
				f.Extension = Path.GetExtension(s);
				f.NAME = Path.GetFileNameWithoutExtension(s);
				f.Full_Path = s.ToLower();
				f.Path = dir.ToLower();
				if (l.al_Files.Count == 0)
				{
					l.al_Files.Add(f);
				}
				else
				{
					for (i = 0; i < l.al_Files.Count; i++)
					{
						x = (Program.FILE) l.al_Files[i];
						// A file is skipped when an entry with the same lower-cased full path is
						// met before its insertion point.
						if (x.Full_Path == f.Full_Path)
						{
							break;
						}
						if (String.Compare(x.FileName, f.FileName, false, CultureInfo.CurrentCulture) > 0)
						{
							l.al_Files.Insert(i, f);
							break;
						}
						if (i == l.al_Files.Count - 1)
						{
							l.al_Files.Add(f);
							break;
						}
					}
				}
			}

			if (l.b_フォルダ展開)
			{
				string[] sb = Directory.GetDirectories(dir);
				foreach (string s in sb)
				{
					Program.Get_Files(s);
				}
			}

			return;
		}

		/// <summary>
		/// Parses "name,size,style" into wf and returns null on success, or an error message. An
		/// empty size field, as in "name,,Bold", leaves j at 0 and fails the minimum-size check of
		/// 6.
		/// </summary>
		public static string	GET_Font(string ws, ref Font wf)
		{
			int			j = 0;
			int			i;
			string		ws1;
			FontStyle	fs;

			if (ws == null)
			{
				return "値無し";
			}
			if (ws == "")
			{
				return "値無し";
			}
			i = ws.IndexOf(",");
			if (i == 0)
			{
				return "フォント名無し";
			}
			if (i < 0)
			{
				return "サイズ値無し";
			}
			ws1 = ws.Substring(0, i);
			ws = ws.Substring(i + 1);
			i = ws.IndexOf(",");
			if (i == -1)
			{
				return "スタイル値無し";
			}
			if (i > 0)
			{
				try
				{
					j = System.Convert.ToInt32(ws.Substring(0, i));
				}
				catch
				{
					return "サイズ値変換エラー";
				}
			}
			if (j < 6)
			{
				return "サイズ値6～以外";
			}
			wf = new Font(ws1, j);
			// Font may substitute another family for an unknown name; the user is warned, and the
			// substituted name is kept for the final Font.
			if (wf.Name != ws1)
			{
				MessageBox.Show("フォント名(" + ws1 + ")は、(" + wf.Name + ")に置き換えます。", "警告");
			}
			ws = ws.Substring(i + 1);
			fs = FontStyle.Regular;
			j = Program.set_font_style(ref fs, ws);
			if (j != 0)
			{
				return "フォントスタイルエラー";
			}
			// Builds a new Font from the checked name and size with the parsed style.
			wf = new Font(wf.Name, wf.Size, fs);

			return null;
		}

		/// <summary>
		/// Rebuilds l.al_ini_Files from scratch. It adds the top-level *.ini files in l.s017 except
		/// desktop.ini, then each subdirectory as an entry with b_FILE false, followed by that
		/// subdirectory's contents.
		/// </summary>
		public static void	Get_ini_Flles()
		{
			L l = L.GetInstance();

			l.al_ini_Files.Clear();

			string[] ssa = Directory.GetFiles(l.s017, "*.ini");
			foreach (string ss in ssa)
			{
				if (Path.GetFileName(ss).ToLower() == "desktop.ini")
				{
					continue;
				}
				FILE f = new FILE();
				f.Full_Path = ss;
				f.st_上位バス = l.s017;
				f.st_下位パス = "";
				f.FileName = Path.GetFileName(ss);
				// Drops the last four characters, the ".ini" extension.
				f.NAME = f.FileName.Substring(0, f.FileName.Length - 4);
				l.al_ini_Files.Add(f);
			}

			string[] sa = Directory.GetDirectories(l.s017);
			foreach (string s in sa)
			{
				FILE g = new FILE();
				g.st_上位バス = l.s017;
				// Lower path is the part after s017, so it begins with the directory separator,
				// written with "\" (the selection window splits on it; Mono gives "/").
				g.st_下位パス = s.Substring(l.s017.Length).Replace(Path.DirectorySeparatorChar, '\\');
				g.b_FILE = false;
				l.al_ini_Files.Add(g);
				Program.Get_ini_Flles_下位(s);
			}

			return;
		}

		/// <summary>
		/// Recursive part of the scan. st_下位パス is each file's or folder's path relative to l.s017,
		/// using "\" separators, so every entry keeps the same root.
		/// </summary>
		public static void	Get_ini_Flles_下位(string path)
		{
			string st;
			L l = L.GetInstance();

			string[] ssa = Directory.GetFiles(path, "*.ini");
			foreach (string ss in ssa)
			{
				FILE f = new FILE();
				st = Path.GetDirectoryName(ss);
				st = st.Substring(l.s017.Length).Replace(Path.DirectorySeparatorChar, '\\');

				f.Full_Path = ss;
				f.st_上位バス = l.s017;
				f.st_下位パス = st;
				f.FileName = Path.GetFileName(ss);
				f.NAME = f.FileName.Substring(0, f.FileName.Length - 4);
				l.al_ini_Files.Add(f);
			}

			string[] sa = Directory.GetDirectories(path);
			foreach (string s in sa)
			{
				FILE g = new FILE();
				g.st_上位バス = l.s017;
				g.st_下位パス = s.Substring(l.s017.Length).Replace(Path.DirectorySeparatorChar, '\\');
				g.b_FILE = false;
				l.al_ini_Files.Add(g);
				Program.Get_ini_Flles_下位(s);
			}

			return;
		}

		/// <summary>
		/// Reads keta bytes big-endian as a two's-complement signed value. For example, 0x01 0x00
		/// gives 256, and 0xFF 0xFE gives 65534 - 65536 = -2.
		/// </summary>
		public static long	GET_L(byte[] bin, int pos, int keta)
		{
			int i;
			long total = 0;
			long minus = 0;

			if (bin[pos] > 127)
			{
				minus = 1;
				for (i = 0; i < keta; i++)
				{
					minus *= 256;
				}
			}

			for (i = 0; i < keta; i++)
			{
				total = (total * 256) + (byte) bin[pos + i];
			}
			if (minus == 0)
			{
				return total;
			}
			return total - minus;
		}

		/// <summary>
		/// Returns the index in al_DATA of the record owned by the current 処理町内会 that has data
		/// number no. It returns -1 if there is no current 処理町内会 or no match.
		/// </summary>
		public static int	Get_入力データ位置_by_データ番号(int no)
		{
			int				i;
			INP_DATA		d;
			L l = L.GetInstance();
			if (l.処理町内会 == null)
			{
				return -1;
			}
			for (i = 0; i < l.al_DATA.Count; i++)
			{
				d = (INP_DATA) l.al_DATA[i];
				if (d.オーナ == l.処理町内会.コード)
				{
					if (d.データ番号 == no)
					{
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Same lookup as above, over al_DISP.
		/// </summary>
		public static int	Get_背景データ位置_by_データ番号(int no)
		{
			int				i;
			DISP_DATA		d;
			L l = L.GetInstance();

			if (l.処理町内会 == null)
			{
				return -1;
			}
			for (i = 0; i < l.al_DISP.Count; i++)
			{
				d = (DISP_DATA) l.al_DISP[i];
				if (d.オーナ == l.処理町内会.コード)
				{
					if (d.データ番号 == no)
					{
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the first input store whose POS equals pos, or null.
		/// </summary>
		public static X05_STORE	Get_入力データ管理情報位置(int pos)
		{
			L l = L.GetInstance();

			foreach (X05_STORE a in l.al_05_STORE)
			{
				if (a.POS == pos)
				{
					return (a);
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the first display store whose POS equals pos, or null.
		/// </summary>
		public static X03_STORE	Get_背景データ管理情報位置(int pos)
		{
			L l = L.GetInstance();

			foreach (X03_STORE a in l.al_03_STORE)
			{
				if (a.POS == pos)
				{
					return (a);
				}
			}

			return null;
		}

		/// <summary>
		/// Builds a rectangle from two opposite corners in any order. For p1 (10,5) and p2 (4,8), x
		/// is 6 and y is -3, which gives left 4, top 5, width 6 and height 3.
		/// </summary>
		public static Rectangle	HANI_SITEI(Point p1, Point p2)
		{
			int x;
			int y;
			int[] i = new int[4];

			x = p1.X - p2.X;
			y = p1.Y - p2.Y;
			i[2] = Math.Abs(x);
			i[3] = Math.Abs(y);

			if (x > 0)
			{
				if (y > 0)
				{
					i[0] = p2.X;
					i[1] = p2.Y;
				}
				else
				{
					i[0] = p2.X;
					i[1] = p1.Y;
				}
			}
			else
			{
				if (y > 0)
				{
					i[0] = p1.X;
					i[1] = p2.Y;
				}
				else
				{
					i[0] = p1.X;
					i[1] = p1.Y;
				}
			}
			Rectangle n = new Rectangle(i[0], i[1], i[2], i[3]);
			return n;
		}

		/// <summary>
		/// Joins the values with commas; an empty array returns null.
		/// </summary>
		public static string	INI_CONC(int[] ii)
		{
			int i;
			string st = null;

			for (i = 0; i < ii.GetLength(0); i++)
			{
				if (i > 0)
				{
					st += ",";
				}
				st += System.Convert.ToString(ii[i]);
			}

			return st;
		}

		/// <summary>
		/// Parses up to 11 comma-separated integers into a zero-filled array. For "1, 2,3" it
		/// counts two commas and stores 1, 2 and 3. An empty field before a comma stops parsing and
		/// returns what was read so far.
		/// </summary>
		public static int[]	INI_SEP(string s)
		{
			int	i;
			int j;
			int[] ss = new int[11];
			int l = s.Length - s.Replace(",", "").Length;

			for (i = 0; i <= l; i++)
			{
				if (i < l)
				{
					j = s.IndexOf(",");
					if (j < 1)
					{
						return (ss);
					}
					ss[i] = System.Convert.ToInt32(s.Substring(0, j));
					s = s.Substring(j + 1).Trim();
					continue;
				}
				ss[i] = System.Convert.ToInt32(s);
			}
			return (ss);
		}

		/// <summary>
		/// Updates or inserts an entry among those sharing q.STR[0]. A matching STR[3] gets only
		/// its STR[4] replaced. Otherwise a copy of q goes after the last entry of that group whose
		/// STR[1] is non-empty and does not start with ";" or "!", or at index 0 if there is none.
		/// </summary>
		public static void	INI_配列更新(QUEUE q)
		{
			int	i;
			int j = -1;
			QUEUE t;

			L l = L.GetInstance();

			if (q.STR[1] == null && q.STR[2] == null && q.STR[3] != "" && q.STR[4] != "")
			{
				// When no line text is given, it is composed as STR[3]=STR[4].
				q.STR[1] = q.STR[2] = q.STR[3] + "=" + q.STR[4];
			}

			for (i = 0; i < l.q_INI_DATA.al.Count; i++)
			{
				t = (QUEUE) l.q_INI_DATA.al[i];
				if (t.STR[0] != q.STR[0])
				{
					continue;
				}
				if (t.STR[3] == q.STR[3])
				{
					t.STR[4] = q.STR[4];
					return;
				}
				if (t.STR[1] != "" && !t.STR[1].StartsWith(";") && !t.STR[1].StartsWith("!"))
				{
					j = i;
				}
			}

			QUEUE n = new QUEUE();
			n.copy(q);
			l.q_INI_DATA.al.Insert(j + 1, n);
		}

		/// <summary>
		/// Returns true when the record touches polygon rect. A record without positions is tested
		/// by its own point; the ITI constructor takes longitude first.
		/// </summary>
		public static bool	IS_Delete(DISP_DATA d, ITI[] rect)
		{
			int j;
			int	i;
			ITI t;
			ITI y = new ITI();
			ITI w = new ITI();
			ITI[] u = new ITI[2];

			if (d.al_pos.Count == 0)
			{
				if (Program.IsIn(new ITI(d.KEIDO.BYO10000, d.IDO.BYO10000), rect))
				{
					return true;
				}
				return false;
			}

			if (d.al_pos.Count == 1)
			{
				if (Program.IsIn((ITI) d.al_pos[0], rect))
				{
					return true;
				}
				return false;
			}

			// For each segment, a result of 2 from RectCloss counts at once. Another non-zero
			// result counts only if the point it writes to u[0] differs from the segment end
			// already known to be inside, or from the end point when the start is outside.
			for (i = 0; i < d.al_pos.Count - 1; i++)
			{
				t = (ITI) d.al_pos[i];
				y = new ITI(t.keido, t.ido);
				t = (ITI) d.al_pos[i + 1];
				w = new ITI(t.keido, t.ido);
				if (Program.IsIn(y, rect))
				{
					if (Program.IsIn(w, rect))
					{
						return true;
					}
					for (j = 0; j < rect.Length; j++)
					{
						int sec = (j == rect.Length - 1) ? Program.RectCloss(rect[j], rect[0], y, w, u) : Program.RectCloss(rect[j], rect[j + 1], y, w, u);
						if (sec != 0)
						{
							if (sec == 2)
							{
								return true;
							}
							if (u[0].ido != y.ido || u[0].keido != y.keido)
							{
								return true;
							}
						}
					}
					continue;
				}

				for (j = 0; j < rect.Length; j++)
				{
					int sec = (j == rect.Length - 1) ? Program.RectCloss(rect[j], rect[0], y, w, u) : Program.RectCloss(rect[j], rect[j + 1], y, w, u);
					if (sec != 0)
					{
						if (sec == 2)
						{
							return true;
						}
						if (u[0].ido != w.ido || u[0].keido != w.keido)
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Compares the lower-cased extension against the registered list as stored.
		/// </summary>
		public static bool	IS_MediaPlayer(string st)
		{
			L l = L.GetInstance();

			foreach (string s in l.al_MediaPlayer拡張子)
			{
				if (s == st.ToLower())
				{
					return (true);
				}
			}

			return false;
		}

		/// <summary>
		/// Only the IDs CM, KO, Y1 and Y2 return true.
		/// </summary>
		public static bool	IS_TEXT(string ID)
		{
			if (ID == "CM")
			{
				return (true);
			}
			if (ID == "KO")
			{
				return (true);
			}
			if (ID == "Y1")
			{
				return (true);
			}
			if (ID == "Y2")
			{
				return (true);
			}
			return false;
		}

		public static bool	IS_画像拡張子(string st)
		{
			L l = L.GetInstance();

			foreach (string s in l.al_画像拡張子)
			{
				if (s == st.ToLower())
				{
					return (true);
				}
			}

			// These built-in names have no leading dot and are matched as given, without
			// lower-casing.
			if (st == "bmp")
			{
				return (true);
			}
			if (st == "gif")
			{
				return (true);
			}
			if (st == "ico")
			{
				return (true);
			}
			if (st == "jpg")
			{
				return (true);
			}
			if (st == "png")
			{
				return (true);
			}
			if (st == "tif")
			{
				return (true);
			}

			return false;
		}

		/// <summary>
		/// Sums the four RectAtan2 values around the rectangle's edges. p is inside when |total /
		/// π| rounds to 2, a full turn of ±2π.
		/// </summary>
		public static bool	IsIn(Point p, Rectangle re)
		{
			double total = 0;

			total += Program.RectAtan2(p, new Point(re.X, re.Y), new Point(re.X + re.Width, re.Y));
			total += Program.RectAtan2(p, new Point(re.X + re.Width, re.Y), new Point(re.X + re.Width, re.Y + re.Height));
			total += Program.RectAtan2(p, new Point(re.X + re.Width, re.Y + re.Height), new Point(re.X, re.Y + re.Height));
			total += Program.RectAtan2(p, new Point(re.X, re.Y + re.Height), new Point(re.X, re.Y));

			if (Math.Round(Math.Abs(total / Math.PI), 2) == 2)
			{
				return true;
			}
			return false;
		}

		public static bool	IsIn(Point p, Point[] ps)
		{
			double total = 0;

			total += Program.RectAtan2(p, ps[0], ps[1]);
			total += Program.RectAtan2(p, ps[1], ps[2]);
			total += Program.RectAtan2(p, ps[2], ps[3]);
			total += Program.RectAtan2(p, ps[3], ps[0]);

			if (Math.Round(Math.Abs(total / Math.PI), 2) == 2)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same angle-sum test over any number of vertices, closing the polygon from the last
		/// vertex back to the first.
		/// </summary>
		public static bool	IsIn(ITI p, ITI[] waku)
		{
			int i;
			double total = 0;

			for (i = 1; i < waku.Length; i++)
			{
				total += Program.RectAtan2(p.keido, p.ido, waku[i - 1], waku[i]);
			}

			total += Program.RectAtan2(p.keido, p.ido, waku[waku.Length - 1], waku[0]);

			if (Math.Round(Math.Abs(total / Math.PI), 2) == 2)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// First writes the store's 26-byte management entry with type 0x05 and saves the whole
		/// management block. It then fills b with the 31-byte store header and serializes, in list
		/// order, every INP_DATA whose manage_pos equals s.POS. Each record's d.pos becomes its
		/// offset within b.
		/// </summary>
		public static string	INP_DATA_SET(X05_STORE s, byte[] b)
		{
			int		c;
			int		i;
			string	t;
			byte[]	bin;
			INP_DATA	d;
			ITI		ss;
			TEXT	w;
			L l = L.GetInstance();

			i = 4 + (s.POS * 26);
			l.DATA_MANAGE[i++] = 0x05;
			Program.PUT_L(l.DATA_MANAGE, ref i, 3, s.SECTOR_NO);
			Program.PUT_L(l.DATA_MANAGE, ref i, 2, s.SECTOR_CNT);
			Program.PUT_L(l.DATA_MANAGE, ref i, 5, s.HIDARISITA_IDO);
			Program.PUT_L(l.DATA_MANAGE, ref i, 5, s.HIDARISITA_KEIDO);
			Program.PUT_L(l.DATA_MANAGE, ref i, 5, s.MIGIUE_IDO);
			Program.PUT_L(l.DATA_MANAGE, ref i, 5, s.MIGIUE_KEIDO);
			Program.UPDATE_DATA(l.st_PATH, 1050624L, l.DATA_MANAGE);

			b[0] = 0x05;
			i = 1;
			Program.PUT_L(b, ref i, 3, s.SECTOR_NO);
			Program.PUT_L(b, ref i, 2, s.SECTOR_CNT);
			Program.PUT_L(b, ref i, 5, s.HIDARISITA_IDO);
			Program.PUT_L(b, ref i, 5, s.HIDARISITA_KEIDO);
			Program.PUT_L(b, ref i, 5, s.MIGIUE_IDO);
			Program.PUT_L(b, ref i, 5, s.MIGIUE_KEIDO);
			Program.PUT_L(b, ref i, 5, s.DATA_LEN);

			c = 0;
			for (; c < l.al_DATA.Count; c++)
			{
				d = (INP_DATA) l.al_DATA[c];

				if (s.POS == d.manage_pos)
				{
					d.pos = i;

					// A stored length that disagrees with データ長() is replaced before writing, so
					// the length field matches the bytes that follow.
					if (d.data_len != d.データ長())
					{
						MessageBox.Show("データ長さを修復します。", "警告");
						d.data_len = d.データ長();
					}
					Program.PUT_L(b, ref i, 5, d.data_len);
					Program.PUT_L(b, ref i, 4, d.オーナ);
					Program.PUT_L(b, ref i, 3, d.データ番号);
					Program.PUT_L(b, ref i, 5, d.IDO.BYO10000);
					Program.PUT_L(b, ref i, 5, d.KEIDO.BYO10000);
					Program.PUT_L(b, ref i, 1, d.kiten_oiban);
					Program.PUT_L(b, ref i, 1, d.flag);
					Program.PUT_L(b, ref i, 5, d.T1.BYO);
					Program.PUT_L(b, ref i, 5, d.T2.BYO);
					Program.PUT_L(b, ref i, 5, d.T3.BYO);
					Program.PUT_L(b, ref i, 5, d.T4.BYO);
					Program.PUT_S(b, ref i, d.data_class);

					if (d.data_class == "")
					{
						MessageBox.Show("IDが設定されていません。", "エラー");
						// The form is closed but the method continues and still writes the rest of
						// the record.
						sydaVia.Form_sydaVia.Close();
					}
					Program.PUT_L(b, ref i, 1, d.attr_cnt);
					for (int j = 0; j < d.attr_cnt; j++)
					{
						t = (string) d.al_attr[j];
						PUT_S(b, ref i, t);
					}

					Program.PUT_L(b, ref i, 3, d.name_cnt);
					for (int j = 0; j < d.name_cnt; j++)
					{
						w = (TEXT) d.al_name[j];
						// Name texts are preceded by their UTF-16 byte length in 3 bytes;
						// attribute strings and data_class have no length prefix.
						bin = System.Text.Encoding.Unicode.GetBytes(w.VALUE);
						Program.PUT_L(b, ref i, 3, bin.Length);
						Program.PUT_S(b, ref i, w.VALUE);
					}

					Program.PUT_L(b, ref i, 3, d.pos_cnt);
					for (int j = 0; j < d.pos_cnt; j++)
					{
						ss = (ITI) d.al_pos[j];
						Program.PUT_L(b, ref i, 5, ss.ido);
						Program.PUT_L(b, ref i, 5, ss.keido);
					}

					// Flag bit 4 adds the icon block, bit 8 the text-display block and bit 16 the
					// size list.
					if ((d.flag & 4) == 4)
					{
						Program.PUT_L(b, ref i, 2, d.icon.no);
						Program.PUT_L(b, ref i, 2, d.icon.disp_size);
						Program.PUT_L(b, ref i, 4, d.icon.min_scale);
						Program.PUT_L(b, ref i, 4, d.icon.max_scale);
					}

					if ((d.flag & 8) == 8)
					{
						Program.PUT_L(b, ref i, 2, d.det.alpha);
						Program.PUT_L(b, ref i, 2, d.det.red);
						Program.PUT_L(b, ref i, 2, d.det.green);
						Program.PUT_L(b, ref i, 2, d.det.blue);
						bin = System.Text.Encoding.Unicode.GetBytes(d.det.FONT_NAME);
						Program.PUT_L(b, ref i, 2, bin.Length);
						Program.PUT_S(b, ref i, d.det.FONT_NAME);
						t = Program.edit_font_style(d.det.FONT_STYLE);
						if (t == null)
						{
							t = "Regular";
						}
						bin = System.Text.Encoding.Unicode.GetBytes(t);
						Program.PUT_L(b, ref i, 2, bin.Length);
						Program.PUT_S(b, ref i, t);
						Program.PUT_L(b, ref i, 2, d.det.FONT_SIZE);

						// Packs two settings into one byte: 1 for vertical text and 2 for base
						// size, so both together give 3.
						int j = 0;
						if (d.det.DirectionVertical == 1)
						{
							j++;
						}
						if (d.det.Base_size == 1)
						{
							j += 2;
						}
						Program.PUT_L(b, ref i, 1, j);
						Program.PUT_L(b, ref i, 2, d.det.RotateTransform);
						Program.PUT_L(b, ref i, 4, d.det.min_scale);
						Program.PUT_L(b, ref i, 4, d.det.max_scale);
					}

					if ((d.flag & 16) == 16)
					{
						int j = 0;
						// A leading byte is 1 when the size setting's first INT is 1, otherwise 0.
						// It is followed by a 2-byte pair count and a 4-byte pair for each entry.
						if (d.サイズ.INT[0] == 1)
						{
							j++;
						}
						Program.PUT_L(b, ref i, 1, j);
						Program.PUT_L(b, ref i, 2, d.サイズ.al.Count);
						foreach (QUEUE q in d.サイズ.al)
						{
							Program.PUT_L(b, ref i, 4, q.INT[0]);
							Program.PUT_L(b, ref i, 4, q.INT[1]);
						}
					}
					Program.PUT_L(b, ref i, 5, d.create_date.BYO);
					Program.PUT_L(b, ref i, 5, d.update_date.BYO);
				}
			}
			return "";
		}
	}
}
