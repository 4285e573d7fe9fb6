/*
 * Writes an input record into a sector-based data file, and holds geometry helpers for keido/ido
 * points and screen points. INP_DATA_WRITE finds an X05_STORE with room for the record. If none
 * has room, it first builds a new store from free sectors in the shared bitmap and writes the
 * header, the management table and the bitmap through UPDATE_DATA. The Rect methods build on one
 * another: RectClossPoint calls RectCloss, which tests point and touching cases with
 * RectIsPointOnSegment and solves a real crossing with RectCalc2DMatrix, while
 * RectIsPointOnSegment orders endpoints with the RectResetAscend helpers. KeyDown and KeyUp copy
 * modifier, F1 and Escape state into flags on the shared form and repaint only on change, and
 * Omit_改行空白 strips blanks and line breaks from a string.
 */
namespace sydaVia
{
	using System;
	using System.Windows.Forms;
	using System.Management;
	using System.Collections;
	using System.Text;
	using System.Resources;
	using System.Drawing;


	public static partial class Program
	{
		/// <summary>
		/// Returns an empty string on success, or an error message after showing it in a message
		/// box. A pass that finds no store with room creates a new one and adds it to
		/// l.al_05_STORE, and the loop then runs again to place the record against that store.
		/// </summary>
		public static string INP_DATA_WRITE(INP_DATA d)
		{
			int i, t, sc, pos;
			bool lo = true;
			string s_ret;
			byte[] ba;
			byte[] st = new byte[31];
			BIT_MAP bm = new BIT_MAP();
			EMPTY em = new EMPTY();
			X05_STORE x05;
			L l = L.GetInstance();

			AREA_EXPAND(d.hani);

			while (lo == true)
			{
				// The free-space list is rebuilt from l.BIT_MAP on every pass, so each pass reads
				// the bitmap as it then stands.
				bm.EMPTY_SET(l.BIT_MAP);
				if (bm.al.Count == 0)
				{
					MessageBox.Show("データ領域が不足しています。", "処理中止");
					return "データ領域が不足しています。";
				}

				// sc becomes 1 when a new store is needed (there are no stores, or none can take
				// d.data_len more bytes) and 2 when an existing store has room. Capacity is
				// SECTOR_CNT * 2048 bytes: SECTOR_CNT 4 gives 8192, so a store with DATA_LEN 31
				// accepts a record of up to 8161 bytes.
				sc = 0;
				if (l.al_05_STORE.Count == 0)
				{
					sc = 1;
				}
				else
				{
					for (i = 0; i < l.al_05_STORE.Count; i++)
					{
						x05 = (X05_STORE)l.al_05_STORE[i];
						if (x05.SECTOR_CNT * 2048 >= x05.DATA_LEN + d.data_len)
						{
							sc = 2;
							break;
						}
					}
					if (sc == 0)
					{
						sc = 1;
					}
				}

				if (sc == 1)
				{
					X05_STORE xnew = new X05_STORE();

					// Takes the first free run that is at least INT_SECTOR long. If the last run
					// is reached without one, the method stops with an error; a last run that does
					// qualify breaks out before that check, so it is still used.
					for (i = 0; i < bm.al.Count; i++)
					{
						em = (EMPTY)bm.al[i];
						if (em.LEN >= Program.INT_SECTOR)
						{
							break;
						}

						// 合計しても足りないケースの時
						if (i == bm.al.Count - 1)
						{
							MessageBox.Show("データ領域が不足しています。", "処理中止");
							return "データ領域が不足しています。";
						}
					}

					// 05新規
					xnew.POS = l.DATA_MANAGE_CNT;
					// Maps the free run to a one-based sector number after the first 1025 sectors,
					// with each COUNT step worth 8 sectors and each POSITION step worth one. For
					// example, COUNT 2 and POSITION 3 give 1025 + 16 + 3 + 1 = 1045, whose bytes
					// start at (1045 - 1) * 2048. POS is the management count before this store is
					// added.
					xnew.SECTOR_NO = 1025 + em.COUNT * 8 + em.POSITION + 1;
					// DATA_APPEND is called before anything is written at a sector past
					// l.D_LAST_SECTOR_CNT.
					if (xnew.SECTOR_NO > l.D_LAST_SECTOR_CNT)
					{
						DATA_APPEND();
					}
					xnew.SECTOR_CNT = Program.INT_SECTOR;
					// A new store starts with DATA_LEN 31, the size of the header built below, so
					// records are placed after the header.
					xnew.DATA_LEN = 31;

					// Header layout is the type byte 0x05, a 3-byte SECTOR_NO, a 2-byte
					// SECTOR_CNT, four 5-byte corner values and a 5-byte DATA_LEN: 1 + 3 + 2 + 20
					// + 5 = 31 bytes. Each number is encoded by CNV_L through PUT_L.
					st[ 0 ] = 0x05;
					pos = 1;
					PUT_L(st, ref pos, 3, xnew.SECTOR_NO);
					PUT_L(st, ref pos, 2, xnew.SECTOR_CNT);

					xnew.HIDARISITA_IDO = l.HIDARISITA_IDO.BYO10000;
					PUT_L(st, ref pos, 5, xnew.HIDARISITA_IDO);
					xnew.HIDARISITA_KEIDO = l.HIDARISITA_KEIDO.BYO10000;
					PUT_L(st, ref pos, 5, xnew.HIDARISITA_KEIDO);
					xnew.MIGIUE_IDO = l.MIGIUE_IDO.BYO10000;
					PUT_L(st, ref pos, 5, xnew.MIGIUE_IDO);
					xnew.MIGIUE_KEIDO = l.MIGIUE_KEIDO.BYO10000;
					PUT_L(st, ref pos, 5, xnew.MIGIUE_KEIDO);
					PUT_L(st, ref pos, 5, xnew.DATA_LEN);

					// Writes the header at the start of the store's first sector.
					UPDATE_DATA(l.st_PATH, (xnew.SECTOR_NO - 1) * 2048, st);

					// データ管理
					pos = 4 + l.DATA_MANAGE_CNT * 26;
					// Copies only the first 26 header bytes, leaving out DATA_LEN, into management
					// slot DATA_MANAGE_CNT. Slots start at byte 4 and are 26 bytes apart, so slot
					// 2 starts at byte 56.
					for (i = 0; i < 26; i++)
					{
						l.DATA_MANAGE[pos + i] = st[i];
					}
					l.DATA_MANAGE_CNT++;

					// 40329 is the highest count accepted. Returning here happens before the
					// count, the table and the bitmap are written back.
					if (l.DATA_MANAGE_CNT > 40329)
					{
						MessageBox.Show("データ管理件数の限界を超えました。", "処理中止");
						return "データ管理件数の限界を超えました。";
					}
					// The count is stored as 3 bytes at DATA_MANAGE[1..3], and then the whole
					// table is rewritten at byte offset 1050624, which is 513 * 2048.
					ba = CNV_L(03, l.DATA_MANAGE_CNT);
					for (i = 0; i < 3; i++)
					{
						l.DATA_MANAGE[1 + i] = ba[i];
					}

					UPDATE_DATA(l.st_PATH, 1050624, l.DATA_MANAGE);

					// BIT_MAP
					bm.BIT_BEGIN = em.COUNT;
					bm.BIT_BEGIN_POS = em.POSITION;
					bm.BIT_CNT = Program.INT_SECTOR;
					bm.BIT_SPAN();
					ba = bm.BIT_SET(l.BIT_MAP);
					UPDATE_DATA(l.st_PATH, 2048 + bm.BIT_BEGIN, ba);

					// 登録
					l.al_05_STORE.Add(xnew);
				}
				else
				{
					// 05がある場合
					for (i = 0; i < l.al_05_STORE.Count; i++)
					{
						// Uses the first store with room, which is the same store the sc test
						// found.
						x05 = (X05_STORE)l.al_05_STORE[i];
						if (x05.SECTOR_CNT * 2048 >= x05.DATA_LEN + d.data_len)
						{
							// The record's offset inside the store is the store's length before
							// it: DATA_LEN 131 and data_len 50 give d.pos 131 and a new DATA_LEN
							// of 181. d is added to l.al_DATA and DATA_LEN is grown before
							// INP_DATA_SET fills the buffer.
							d.manage_pos = x05.POS;
							d.pos = (int)x05.DATA_LEN;
							l.al_DATA.Add(d);

							x05.DATA_LEN += d.data_len;

							// The whole store, SECTOR_CNT * 2048 bytes, is rebuilt and rewritten
							// in one write, not just the new record. A non-empty string from
							// INP_DATA_SET aborts before that write.
							byte[] buf = new byte[x05.SECTOR_CNT * 2048];
							s_ret = INP_DATA_SET(x05, buf);
							if (s_ret != "")
							{
								MessageBox.Show("入力データ作成がエラーです。" + s_ret, "処理中止");
								return s_ret;
							}

							UPDATE_DATA(l.st_PATH, (x05.SECTOR_NO - 1) * 2048, buf);
							return "";
						}
					}
				}
			}
			return "";
		}
		/// <summary>
		/// Compares each modifier with its stored flag and copies it when it differs. The F1 and
		/// Escape flags are only set here and only cleared in KeyUp, so auto-repeat while a key is
		/// held causes no further repaint. all_disp runs at most once per event, and only if a flag
		/// changed.
		/// </summary>
		public static void KeyDown(KeyEventArgs e)
		{
			bool bl = false;

			if (sydaVia.Form_sydaVia == null)
			{
				return;
			}

			// ALT
			if (e.Alt != sydaVia.Form_sydaVia.s_key_Alt)
			{
				sydaVia.Form_sydaVia.s_key_Alt = e.Alt;
				bl = true;
			}

			// Control
			if (e.Control != sydaVia.Form_sydaVia.s_key_Ctrl)
			{
				sydaVia.Form_sydaVia.s_key_Ctrl = e.Control;
				bl = true;
			}

			// SHIFT
			if (e.Shift != sydaVia.Form_sydaVia.s_key_Shift)
			{
				sydaVia.Form_sydaVia.s_key_Shift = e.Shift;
				bl = true;
			}

			// F1
			if (e.KeyCode == Keys.F1)
			{
				if (sydaVia.Form_sydaVia.s_key_F1 == false)
				{
					sydaVia.Form_sydaVia.s_key_F1 = true;
					bl = true;
				}
			}

			// ESC
			if (e.KeyCode == Keys.Escape)
			{
				if (sydaVia.Form_sydaVia.s_key_Esc == false)
				{
					sydaVia.Form_sydaVia.s_key_Esc = true;
					bl = true;
				}
			}

			if (bl == true)
			{
				sydaVia.Form_sydaVia.all_disp();
			}
		}
		/// <summary>
		/// Mirrors KeyDown: F1 and Escape flags are cleared only when they are set, so a release
		/// with no matching press repaints nothing unless a modifier changed.
		/// </summary>
		public static void KeyUp(KeyEventArgs e)
		{
			bool bl = false;

			if (sydaVia.Form_sydaVia == null)
			{
				return;
			}

			// ALT
			if (e.Alt != sydaVia.Form_sydaVia.s_key_Alt)
			{
				sydaVia.Form_sydaVia.s_key_Alt = e.Alt;
				bl = true;
			}

			// Control
			if (e.Control != sydaVia.Form_sydaVia.s_key_Ctrl)
			{
				sydaVia.Form_sydaVia.s_key_Ctrl = e.Control;
				bl = true;
			}

			// SHIFT
			if (e.Shift != sydaVia.Form_sydaVia.s_key_Shift)
			{
				sydaVia.Form_sydaVia.s_key_Shift = e.Shift;
				bl = true;
			}

			// F1
			if (e.KeyCode == Keys.F1)
			{
				if (sydaVia.Form_sydaVia.s_key_F1 == true)
				{
					sydaVia.Form_sydaVia.s_key_F1 = false;
					bl = true;
				}
			}

			// ESC
			if (e.KeyCode == Keys.Escape)
			{
				if (sydaVia.Form_sydaVia.s_key_Esc == true)
				{
					sydaVia.Form_sydaVia.s_key_Esc = false;
					bl = true;
				}
			}

			if (bl == true)
			{
				sydaVia.Form_sydaVia.all_disp();
			}
		}
		public static void Omit_改行空白(ref string ws)
		{
			bool again = true;
			while (again)
			{
				again = false;

				// NULLの時はすぐ抜ける
				if (ws == "")
				{
					return;
				}

				// 例： "abc   123 456       $"の形で格納
				ws = ws.Trim();    // 前後の不要なブランク排除

				// ブランクを除く（全角、半角）
				int i;
				// Removing one blank and restarting the pass keeps the indexes valid after the
				// string gets shorter.
				for (i = 0; i < ws.Length; i++)
				{
					if (ws.Substring(i, 1) == " ")
					{
						ws = ws.Substring(0, i) +
							 ws.Substring(i + 1);
						again = true;
						break;
					}
					if (ws.Substring(i, 1) == "　")     // 全角
					{
						ws = ws.Substring(0, i) +
							 ws.Substring(i + 1);
						again = true;
						break;
					}
				}
				if (again)
				{
					continue;
				}

				// 改行を除く
				byte[] wb = System.Text.Encoding.Unicode.GetBytes(ws);
				int j;
				for (i = 0; i < wb.Length - 1; i++)
				{
					if (wb[i] == (char)0x0d && wb[i + 1] == 0x00)
					{
						// 返却対象消込
						for (j = i; j < wb.Length - 2; j++)
						{
							wb[j] = wb[j + 2];
						}
						wb[wb.Length - 1] = (byte)0x00;
						wb[wb.Length - 2] = (byte)0x00;

						// The zeroed tail decodes to a trailing U+0000 character, which the
						// Substring below drops, so the string loses one character per removal.
						// The outer loop then trims and rescans from the start.
						ws = System.Text.Encoding.Unicode.GetString(wb);
						// 最終が＄でおわらないケースで
						if (ws.Length == 0)
						{
							return;
						}
						else
						{
							ws = ws.Substring(0, ws.Length - 1);    // 最終の＄を処理

							again = true;
							break;
						}
					}
					else if (wb[i] == (char)対象変位 && wb[i + 1] == 0x00)
					{
						// 返却対象消込
						for (j = i; j < wb.Length - 2; j++)
						{
							wb[j] = wb[j + 2];
						}
						wb[wb.Length - 1] = (byte)0x00;
						wb[wb.Length - 2] = (byte)0x00;

						ws = System.Text.Encoding.Unicode.GetString(wb);
						// 最終が＄でおわらないケースで
						if (ws.Length == 0)
						{
							return;
						}
						else
						{
							ws = ws.Substring(0, ws.Length - 1);    // 最終の＄を処理

							again = true;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes the keta bytes produced by CNV_L at pos and advances pos by keta, so consecutive
		/// calls lay fields end to end. The array must have keta bytes free at pos.
		/// </summary>
		public static void PUT_L(byte[] data, ref int pos, int keta, long value)
		{
			int i;
			byte[] buf;

			buf = CNV_L(keta, value);
			for (i = 0; i < keta; i++)
			{
				data[pos + i] = buf[i];
			}
			pos = pos + keta;
		}
		/// <summary>
		/// Encodes the string as UTF-16LE, two bytes per char, so "AB" writes 4 bytes and advances
		/// pos by 4. No length or terminator is written.
		/// </summary>
		public static void PUT_S(byte[] data, ref int pos, string value)
		{
			int i;
			byte[] buf = System.Text.Encoding.Unicode.GetBytes(value);

			for (i = 0; i < buf.Length; i++)
			{
				data[pos + i] = buf[i];
			}
			pos = pos + buf.Length;
		}
		/// <summary>
		/// Returns the signed turn from vector B→p1 to vector B→p2 in radians, wrapped into [-π,
		/// π]. p1 along +X and p2 along +Y give π/2, and raw angles 3 and -3 give -6 + 2π ≈ 0.28.
		/// </summary>
		static public double RectAtan2(System.Drawing.Point B, System.Drawing.Point p1, System.Drawing.Point p2)
		{
			double a, b, x;

			// BP1ベクトルのラジアン値
			a = Math.Atan2((double)(p1.Y - B.Y), (double)(p1.X - B.X));
			// BP2ベクトルのラジアン値
			b = Math.Atan2((double)(p2.Y - B.Y), (double)(p2.X - B.X));
			x = b - a;

			if (x < Math.PI * (-1d))
			{
				x += (double)(Math.PI * 2);
			}
			else if (x > Math.PI)
			{
				x -= (double)(Math.PI * 2);
			}
			return x;
		}
		/// <summary>
		/// Same calculation, with keido as x and ido as y, measured from the origin (X, Y).
		/// </summary>
		static public double RectAtan2(long X, long Y, ITI p1, ITI p2)
		{
			double a, b, x;

			// BP1ベクトルのラジアン値
			a = Math.Atan2((double)(p1.ido - Y), (double)(p1.keido - X));
			// BP2ベクトルのラジアン値
			b = Math.Atan2((double)(p2.ido - Y), (double)(p2.keido - X));
			x = b - a;

			if (x < Math.PI * (-1d))
			{
				x += (double)(Math.PI * 2);
			}
			else if (x > Math.PI)
			{
				x -= (double)(Math.PI * 2);
			}
			return x;
		}
		/// <summary>
		/// Solves M·A = C for the 2×2 case through the explicit inverse. It returns 0 with A
		/// filled, or 1 with A untouched when the determinant is exactly zero. For M =
		/// [[2,0],[0,4]] and C = [2,8], det is 8 and A becomes [1,2].
		/// </summary>
		static public int RectCalc2DMatrix(double[,] M, double[] C, double[] A)
		{
			double[,] A0 = new double[2, 2];
			double det;

			det = M[0, 0] * M[1, 1] - M[0, 1] * M[1, 0];

			if (det == 0)
			{
				// ＤＥＴが０の場合は逆行列が求められないので
				// 呼び出し元に戻る
				return 1;
			}

			A0[0, 0] = M[1, 1] / det;
			A0[1, 1] = M[0, 0] / det;
			A0[0, 1] = -M[0, 1] / det;
			A0[1, 0] = -M[1, 0] / det;

			A[0] = A0[0, 0] * C[0] + A0[0, 1] * C[1];
			A[1] = A0[1, 0] * C[0] + A0[1, 1] * C[1];
			return 0;
		}
		/// <summary>
		/// Plain Euclidean distance, with ido and keido differences treated as equal planar units.
		/// </summary>
		static public double RectCalcDistance(ITI pt1, ITI pt2)
		{
			double d1, d2, d3;

			d1 = (double)(pt2.ido - pt1.ido);
			d2 = (double)(pt2.keido - pt1.keido);

			d3 = Math.Pow(d1, 2d) + Math.Pow(d2, 2d);
			d3 = Math.Sqrt(d3);

			return d3;
		}
		/// <summary>
		/// ptc must hold two entries whenever the result can be 2; on 0 nothing is written.
		/// Point-only segments are tested first, then bounding-box overlap, then shared endpoints
		/// and endpoints lying on the other segment; collinear overlaps are turned into two points
		/// there. Only a proper crossing reaches the matrix solve.
		/// </summary>
		static public int RectCloss(ITI pt1, ITI pt2, ITI pt3, ITI pt4, ITI[] ptc)
		{
			// 戻り値
			//  0 : 交点なし
			//  1 : 交点１
			//  2 : 点の重複あり
			// 座標（渡された線素が格子点の場合）は元々なし

			int ans;
			ITI tmpan0 = new ITI(1, 1);
			double[,] Ruimn = new double[2, 2];
			double[] Suimn = new double[2];
			double[] tmpan = new double[2];

			// 線素１が点
			if (pt1.keido == pt2.keido && pt1.ido == pt2.ido)
			{
				// 線素３が点
				if (pt3.keido == pt4.keido && pt3.ido == pt4.ido)
				{
					if (pt1.keido == pt3.keido && pt1.ido == pt3.ido)
					{
						ptc[0] = pt3;
						return 1;
					}
					return 0;
				}

				// 線素３が直線
				if (Program.RectIsPointOnSegment(pt3, pt4, pt1))
				{
					ptc[0] = pt1;
					return 1;
				}
				return 0;
			}

			// 線素３が点
			if (pt3.keido == pt4.keido && pt3.ido == pt4.ido)
			{
				if (Program.RectIsPointOnSegment(pt1, pt2, pt3))
				{
					ptc[0] = pt3;
					return 1;
				}
				return 0;
			}

			// 経度方向の範囲が重ならなければ交差しない
			if (Math.Min(pt1.keido, pt2.keido) > Math.Max(pt3.keido, pt4.keido))
			{
				return 0;
			}
			if (Math.Min(pt3.keido, pt4.keido) > Math.Max(pt1.keido, pt2.keido))
			{
				return 0;
			}

			// 緯度方向の範囲が重ならなければ交差しない
			if (Math.Min(pt1.ido, pt2.ido) > Math.Max(pt3.ido, pt4.ido))
			{
				return 0;
			}
			if (Math.Min(pt3.ido, pt4.ido) > Math.Max(pt1.ido, pt2.ido))
			{
				return 0;
			}

			// 線素１のＰ１が線素３のＰ１に重複しているケース
			if (pt1.keido == pt3.keido && pt1.ido == pt3.ido)
			{
				ptc[0] = pt1;
				if (Program.RectIsPointOnSegment(pt1, pt2, pt4))
				{
					ptc[1] = pt4;
					return 2;
				}
				if (Program.RectIsPointOnSegment(pt3, pt4, pt2))
				{
					ptc[1] = pt2;
					return 2;
				}
				return 1;
			}
			// 線素１のＰ１が線素３のＰ２に重複しているケース
			if (pt1.keido == pt4.keido && pt1.ido == pt4.ido)
			{
				ptc[0] = pt1;
				if (Program.RectIsPointOnSegment(pt1, pt2, pt3))
				{
					ptc[1] = pt3;
					return 2;
				}
				if (Program.RectIsPointOnSegment(pt3, pt4, pt2))
				{
					ptc[1] = pt2;
					return 2;
				}
				return 1;
			}

			// 線素１のＰ２が線素３のＰ１に重複しているケース
			if (pt2.keido == pt3.keido && pt2.ido == pt3.ido)
			{
				if (Program.RectIsPointOnSegment(pt1, pt2, pt4))
				{
					ptc[0] = pt2;
					ptc[1] = pt4;
					return 2;
				}
				if (Program.RectIsPointOnSegment(pt3, pt4, pt1))
				{
					ptc[0] = pt1;
					ptc[1] = pt2;
					return 2;
				}
				ptc[0] = pt3;
				return 1;
			}

			// 線素１のＰ２が線素３のＰ２に重複しているケース
			if (pt2.keido == pt4.keido && pt2.ido == pt4.ido)
			{
				if (Program.RectIsPointOnSegment(pt1, pt2, pt3))
				{
					ptc[0] = pt2;
					ptc[1] = pt3;
					return 2;
				}
				if (Program.RectIsPointOnSegment(pt3, pt4, pt1))
				{
					ptc[0] = pt1;
					ptc[1] = pt2;
					return 2;
				}
				ptc[0] = pt4;
				return 1;
			}


			// 線素１のＰ１が線素３上にあるケース
			if (Program.RectIsPointOnSegment(pt3, pt4, pt1))
			{
				ptc[0] = pt1;
				if (Program.RectIsPointOnSegment(pt1, pt2, pt3))
				{
					ptc[1] = pt3;
					return 2;
				}
				if (Program.RectIsPointOnSegment(pt1, pt2, pt4))
				{
					ptc[1] = pt4;
					return 2;
				}
				if (Program.RectIsPointOnSegment(pt3, pt4, pt2))
				{
					ptc[1] = pt2;
					return 2;
				}
				return 1;
			}
			// 線素１のＰ２が線素３上にあるケース
			if (Program.RectIsPointOnSegment(pt3, pt4, pt2))
			{
				ptc[0] = pt2;
				if (Program.RectIsPointOnSegment(pt1, pt2, pt3))
				{
					ptc[1] = pt3;
					return 2;
				}
				if (Program.RectIsPointOnSegment(pt1, pt2, pt4))
				{
					ptc[1] = pt4;
					return 2;
				}
				return 1;
			}
			// 線素３のＰ１が線素１上にあるケース
			if (Program.RectIsPointOnSegment(pt1, pt2, pt3))
			{
				ptc[0] = pt3;
				if (Program.RectIsPointOnSegment(pt1, pt2, pt4))
				{
					ptc[1] = pt4;
					return 2;
				}
				return 1;
			}

			// 線素３のＰ２が線素１上にあるケース
			if (Program.RectIsPointOnSegment(pt1, pt2, pt4))
			{
				ptc[0] = pt4;
				return 1;
			}


			// 線素が交差
			Ruimn[0, 0] = pt2.keido - pt1.keido;
			Ruimn[0, 1] = pt3.keido - pt4.keido;
			Ruimn[1, 0] = pt2.ido - pt1.ido;
			Ruimn[1, 1] = pt3.ido - pt4.ido;

			Suimn[0] = pt3.keido - pt1.keido;
			Suimn[1] = pt3.ido - pt1.ido;

			ans = RectCalc2DMatrix(Ruimn, Suimn, tmpan);

			if (ans != 0)
			{
				// 交点がなかった場合
				return 0;
			}
			if (tmpan[0] < 0 || tmpan[0] > 1)
			{
				return 0;
			}
			if (tmpan[1] < 0 || tmpan[1] > 1)
			{
				return 0;
			}

			// The crossing is rounded to whole units along segment 1.
			tmpan0.keido = (long)(pt1.keido + Math.Round(tmpan[0] * (double)(pt2.keido - pt1.keido)));
			tmpan0.ido = (long)(pt1.ido + Math.Round(tmpan[0] * (double)(pt2.ido - pt1.ido)));
			ptc[0] = tmpan0;
			return 1;
		}
		/// <summary>
		/// pta.ido == −1 means there is no candidate yet. A found point replaces pta when pta is
		/// unset or the new point is nearer to pt3, so repeated calls keep the intersection closest
		/// to pt3. A first point at distance 0 is taken only when pta is unset, and a second point
		/// at distance 0 ends the call without any change.
		/// </summary>
		static public void RectClossPoint(ITI pt1, ITI pt2, ITI pt3, ITI pt4, ref ITI pta)
		{
			int hantei;
			double dis;
			ITI ipt1 = new ITI(pt1.keido, pt1.ido);
			ITI ipt2 = new ITI(pt2.keido, pt2.ido);
			ITI ipt3 = new ITI(pt3.keido, pt3.ido);
			ITI ipt4 = new ITI(pt4.keido, pt4.ido);
			ITI[] ptc = new ITI[2];

			// クロスポイント算出
			hantei = RectCloss(ipt1, ipt2, ipt3, ipt4, ptc);

			// 戻り値
			//  0 : 交点なし
			//  1 : 交点１
			//  2 : 点の重複あり

			// オートトラップの交点なしの場合
			if (hantei == 0)
			{
				return;
			}
			// オートトラップの交点ありの場合
			dis = RectCalcDistance(pt3, ptc[0]);
			if (dis == 0d)
			{
				if (pta.ido == -1)
				{
					pta = new ITI(ptc[0].keido, ptc[0].ido);    // 最終近接と判定
				}
			}
			else
			{
				if (pta.ido == -1)
				{
					pta = new ITI(ptc[0].keido, ptc[0].ido);  // 仮に比較対象とする
				}
				else if (dis < RectCalcDistance(pt3, pta))
				{
					pta = new ITI(ptc[0].keido, ptc[0].ido);  // 仮に比較対象とする距離が近い場合はここも
				}
			}

			// オートトラップの交点が１つだけの場合
			if (hantei == 1)
			{
				return;
			}

			// トラック点とオートトラップの交点との距離計算
			dis = RectCalcDistance(pt3, ptc[1]);
			if (dis == 0)   // 距離が０の場合は処理不要
			{
				return;
			}
			if (pta.ido == -1)
			{
				pta = new ITI(ptc[1].keido, ptc[1].ido);
			}
			else if (dis < RectCalcDistance(pt3, pta))
			{
				pta = new ITI(ptc[1].keido, ptc[1].ido);
			}
			return;
		}

		/// <summary>
		/// 箇所
		/// </summary>
		/// <param name="p">Pでの領域判定</param>
		/// <param name="r">長方形</param>
		/// <returns></returns>
		public static bool RectIsIn(Point p, Rectangle r)
		{
			// X軸・Y軸領域判定
			if (p.X < r.Left || p.X > r.Right || p.Y > r.Bottom || p.Y < r.Top)
			{
				return false;   // 領域外
			}
			return true;   // 領域内
		}
		/// <summary>
		/// 箇所
		/// </summary>
		/// <param name="p">Pでの領域判定</param>
		/// <param name="left_bottom">長方形左下</param>
		/// <param name="right_top">長方形右上</param>
		/// <returns></returns>
		public static bool RectIsInOff(ITI p, ITI left_bottom, ITI right_top)
		{
			// X軸・Y軸領域判定
			if (p.keido <= left_bottom.keido || p.keido >= right_top.keido || p.ido <= left_bottom.ido || p.ido >= right_top.ido)
			{
				// Strict test: a point on any edge of the box is reported as outside, unlike
				// RectIsInOn.
				return false;   // 領域外
			}
			return true;   // 領域内
		}
		/// <summary>
		/// 箇所
		/// </summary>
		/// <param name="p">Pでの領域判定</param>
		/// <param name="left_bottom">長方形左下</param>
		/// <param name="right_top">長方形右上</param>
		/// <returns></returns>
		public static bool RectIsInOn(ITI p, ITI left_bottom, ITI right_top)
		{
			// X軸・Y軸領域判定
			if (p.keido < left_bottom.keido || p.keido > right_top.keido || p.ido < left_bottom.ido || p.ido > right_top.ido)
			{
				// Inclusive test: points on the edges count as inside.
				return false;   // 領域外
			}
			return true;   // 領域内
		}
		/// <summary>
		/// Coordinates are cast to int, which truncates toward zero, so −0.5 becomes 0 and passes a
		/// Left of 0. The bounds are inclusive on all sides, and Right and Bottom are X + Width and
		/// Y + Height.
		/// </summary>
		public static bool RectIsIn(float keido, float ido, Rectangle r)
		{
			// X軸・Y軸領域判定
			if ((int)keido < r.Left || (int)keido > r.Right || (int)ido > r.Bottom || (int)ido < r.Top)
			{
				return false;   // 領域外
			}
			return true;   // 領域内
		}
		/// <summary>
		/// Endpoints match first, and a zero-length segment matches nothing else. Axis-parallel
		/// segments are tested by range only; others are tested by bounding box and then by exact
		/// cross-product equality in double. For (0,0)–(4,2) and the point (2,1), 1·4 = 2·2, so the
		/// point is on the segment. The ref reordering only rebinds this method's own parameters.
		/// </summary>
		static public bool RectIsPointOnSegment(ITI pt1, ITI pt2, ITI pt)
		{
			// 参考　オートトラップ引き込み処理だけで使用

			// 線素上にかどうかの判断
			if (pt1.keido == pt.keido && pt1.ido == pt.ido)
			{
				// 点が開始点の場合
				return true;
			}
			if (pt2.keido == pt.keido && pt2.ido == pt.ido)
			{
				// 点が終了点の場合
				return true;
			}
			if (pt1.keido == pt2.keido && pt1.ido == pt2.ido)
			{
				// 単一点である線素の場合
				return false;
			}

			// 完全垂直・水平判断
			if (pt1.keido == pt2.keido)
			{
				// 垂直判定
				if (pt1.keido == pt.keido)
				{
					RectResetAscendPointByY(ref pt1, ref pt2);

					// Ｙ軸座標
					if (pt.ido < pt1.ido)
					{
						return false;
					}
					if (pt2.ido < pt.ido)
					{
						return false;
					}
					// 垂直線上にある
					return true;
				}
				return false;
			}
			if (pt1.ido == pt2.ido)
			{
				// 水平判定
				if (pt1.ido == pt.ido)
				{
					RectResetAscendPointByX(ref pt1, ref pt2);

					// Ｘ軸座標
					if (pt.keido < pt1.keido)
						return false;
					if (pt2.keido < pt.keido)
						return false;
					// 水平線上にある
					return true;
				}
				return false;
			}

			// Ｘ軸座標
			RectResetAscendPointByX(ref pt1, ref pt2);
			if (pt.keido < pt1.keido)
			{
				return false;
			}
			if (pt2.keido < pt.keido)
			{
				return false;
			}

			// Ｙ軸座標
			RectResetAscendPointByY(ref pt1, ref pt2);
			if (pt.ido < pt1.ido)
			{
				return false;
			}
			if (pt2.ido < pt.ido)
			{
				return false;
			}

			// 外積を利用した線素上かどうかの判定
			if ((double)(pt.ido - pt1.ido) * (double)(pt2.keido - pt1.keido) ==
				(double)(pt2.ido - pt1.ido) * (double)(pt.keido - pt1.keido))
			{
				// 外積が一致した場合、点は線素上にあることになる
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns a direction code from p[iti] to the next point with different coordinates,
		/// walking cyclically and skipping repeats. Code 0 is smaller Y at equal X, then codes go
		/// clockwise with Y growing downward: 2 is larger X, 4 is larger Y, 6 is smaller X, and odd
		/// codes are diagonals. The result is 8 when every point equals p[iti]. An iti at the last
		/// index becomes 0, so (5,5),(5,5),(8,5) gives 2.
		/// </summary>
		public static int RectJudgeDirection(Point[] p, int iti)
		{
			int i, ansk;
			// 重複点を利用できないため
			if (iti == p.Length - 1)
			{
				iti = 0;
			}
			i = iti + 1;

			while (p[iti].X == p[i].X)
			{
				if (p[iti].Y == p[i].Y)
				{
					i++;
					if (i == p.Length)
					{
						i = 0;
					}
					if (i == iti)
					{
						return 8;
					}
				}
				else if (p[iti].Y > p[i].Y)
				{
					return 0;
				}
				else
				{
					return 4;
				}
			}

			// Ｘの差が分るケース
			if (p[iti].X < p[i].X)
			{
				if (p[iti].Y == p[i].Y)
				{
					ansk = 2;
				}
				else if (p[iti].Y > p[i].Y)
				{
					ansk = 1;
				}
				else
				{
					ansk = 3;
				}
			}
			else
			{
				if (p[iti].Y == p[i].Y)
				{
					ansk = 6;
				}
				else if (p[iti].Y > p[i].Y)
				{
					ansk = 7;
				}
				else
				{
					ansk = 5;
				}
			}
			return ansk;
		}
		/// <summary>
		/// Same codes for keido/ido points, but the ido comparisons are reversed, so larger ido at
		/// equal keido gives 0 and smaller gives 4. From (0,0) to keido 3, ido 3 this gives 1,
		/// where the Point overload gives 3 for (0,0)→(3,3).
		/// </summary>
		public static int RectJudgeDirection(ArrayList al, int iti)
		{
			int i, ansk;
			// 重複点を利用できないため
			if (iti == al.Count - 1)
			{
				iti = 0;
			}
			i = iti + 1;

			ITI p1, p2;
			while (true)
			{
				p1 = (ITI)al[iti];
				p2 = (ITI)al[i];
				if (p1.keido != p2.keido)
				{
					break;
				}
				if (p1.ido == p2.ido)
				{
					i++;
					if (i == al.Count)
					{
						i = 0;
					}
					if (i == iti)
					{
						return 8;
					}
				}
				else if (p1.ido > p2.ido)
				{
					return 4;
				}
				else
				{
					return 0;
				}
			}

			// Ｘの差が分るケース
			if (p1.keido < p2.keido)
			{
				if (p1.ido == p2.ido)
				{
					ansk = 2;
				}
				else if (p1.ido > p2.ido)
				{
					ansk = 3;
				}
				else
				{
					ansk = 1;
				}
			}
			else
			{
				if (p1.ido == p2.ido)
				{
					ansk = 6;
				}
				else if (p1.ido > p2.ido)
				{
					ansk = 5;
				}
				else
				{
					ansk = 7;
				}
			}
			return ansk;
		}
		/// <summary>
		/// Swaps so that pt1 has the smaller keido, assigning new copies; equal keido leaves the
		/// order as given.
		/// </summary>
		static public void RectResetAscendPointByX(ref ITI pt1, ref ITI pt2)
		{
			ITI tmpan = new ITI();

			if (pt1.keido > pt2.keido)
			{
				tmpan = new ITI(pt1.keido, pt1.ido);
				pt1 = new ITI(pt2.keido, pt2.ido);
				pt2 = new ITI(tmpan.keido, tmpan.ido);
			}
		}
		/// <summary>
		/// Same as the X version, but ordered by ido.
		/// </summary>
		static public void RectResetAscendPointByY(ref ITI pt1, ref ITI pt2)
		{
			var tmpan = new ITI();    // 警告除外
			
			if (pt1.ido > pt2.ido)
			{
				tmpan = new ITI(pt1.keido, pt1.ido);
				pt1 = new ITI(pt2.keido, pt2.ido);
				pt2 = new ITI(tmpan.keido, tmpan.ido);
			}
		}
	}

}
