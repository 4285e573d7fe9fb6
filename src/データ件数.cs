/*
 * Builds and shows a per-ID count table for input and background data, read from the shared
 * Program.L instance. Set_データ件数 rebuilds the row list s_al, sorted by ID, then optionally reorders
 * it by display order and fills the ListView. It runs on Load and again whenever any of the three
 * check boxes changes. The clipboard button serialises the same s_al rows, so it always copies the
 * result of the last rebuild.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace sydaVia
{
	public partial class データ件数 : Form
	{
		/// <summary>
		/// One Program.QUEUE per table row: STR[0] is the ID and STR[1] the name. INT[0] is 0 for
		/// input and 1 for background, INT[1..4] hold the total, text, line/area and image counts,
		/// INT[5..8] the colour and INT[9] the display order.
		/// </summary>
		public  ArrayList s_al = new ArrayList();

		/// <summary>
		/// Set in Load from the designed size and enforced by the Resize handler.
		/// </summary>
		public int sc_Width_Min;
		public int sc_Height_Min;

		public static データ件数 s_Form_データ件数 = null;

		public データ件数()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The owner is set so the window follows the main form, and TopMost keeps it above other
		/// windows.
		/// </summary>
		private void データ件数_Load(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			s_Form_データ件数 = this;

			Owner = sydaVia.Form_sydaVia;
			TopMost = true;

			sc_Width_Min = this.Width;
			sc_Height_Min = this.Height;

			Point p1 = this.Location;
			// If the window would open above the main form's title bar plus menu strip, it is
			// moved down to just below them; X is kept.
			if (p1.Y < (SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height))
			{
				this.Location = new Point(this.Location.X, (SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height));
			}

			// If the stored flag is true, this raises 表示順CB_CheckedChanged, which rebuilds once
			// before the explicit call below rebuilds again.
			this.表示順CB.Checked = l.b_表示順_SORT;

			this.Set_データ件数();
		}

		/// <summary>
		/// Clears the main form's reference; the static s_Form_データ件数 set in Load is left unchanged.
		/// </summary>
		private void データ件数_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			sydaVia.Form_sydaVia.s_form_データ件数 = null;
		}

		/// <summary>
		/// Any shrink below the size recorded in Load is reset, so the designed size is the
		/// minimum.
		/// </summary>
		private void データ件数_Resize(object sender, System.EventArgs e)
		{
			if (this.Width < sc_Width_Min)
			{
				this.Width = sc_Width_Min;      //最小幅を指定する
			}
			if (this.Height < sc_Height_Min)
			{
				this.Height = sc_Height_Min;    //最小高さを指定する
			}
		}

		/// <summary>
		/// KeyPreview is on, so keys pressed over any child control also reach Program's shared
		/// handlers.
		/// </summary>
		private void データ件数_KeyDown(object sender, KeyEventArgs e)
		{
			Program.KeyDown(e);
		}

		private void データ件数_KeyUp(object sender, KeyEventArgs e)
		{
			Program.KeyUp(e);
		}

		/// <summary>
		/// Rows are kept sorted by ID as they are inserted, using culture-aware comparison: a new
		/// row goes before the first row whose ID compares greater, otherwise at the end. Rows for
		/// data classes with no management entry are named 未登録 and get 255 for all four colour
		/// values.
		/// </summary>
		public void Set_データ件数()
		{
			int i, j;
			string s;

			Program.QUEUE r1, r2;

			Program.QUEUE r0 = new Program.QUEUE();

			Program.L l = Program.L.GetInstance();
			
			// Rebuilding always starts from an empty list, so unchecking a box drops its rows.
			s_al.Clear();

			Program.QUEUE r11,r12,r13;

			if (this.入力データCB.Checked == true)
			{
				// A management entry whose ID equals an existing row's ID is not inserted before
				// it and lands later, so duplicate IDs give separate rows.
				foreach (Program.INP_MANAGE x1 in l.al_ID)
				{
					if (s_al.Count == 0)
					{
						r11 = new Program.QUEUE();
						r11.STR[0] = x1.ID;
						r11.STR[1] = x1.MEISYO;
						r11.INT[0] = 0;
						// ATTR[1..4] become INT[5..8], which are later read as alpha, red, green
						// and blue.
						for (j = 1; j < 5; j++)
						{
							r11.INT[j + 4] = x1.ATTR[j];
						}
						r11.INT[9] = x1.ATTR[9];
						s_al.Add(r11);
					}
					else
					{
						for (i = 0; i < s_al.Count; i++)
						{
							r2 = (Program.QUEUE)s_al[i];
							if (string.Compare(r2.STR[0], x1.ID, false, CultureInfo.CurrentUICulture) > 0)
							{
								r12 = new Program.QUEUE();
								r12.STR[0] = x1.ID;
								r12.STR[1] = x1.MEISYO;
								r12.INT[0] = 0;
								for (j = 1; j < 5; j++)
								{
									r12.INT[j + 4] = x1.ATTR[j];
								}
								r12.INT[9] = x1.ATTR[9];
								s_al.Insert(i, r12);
								break;
							}
							if (i == (s_al.Count - 1))
							{
								r13 = new Program.QUEUE();
								r13.STR[0] = x1.ID;
								r13.STR[1] = x1.MEISYO;
								r13.INT[0] = 0;
								for (j = 1; j < 5; j++)
								{
									r13.INT[j + 4] = x1.ATTR[j];
								}
								r13.INT[9] = x1.ATTR[9];
								s_al.Add(r13);
								break;
							}
						}
					}
				}

				Program.QUEUE r21,r22,r23;

				// Each data record increments INT[1], plus exactly one of: INT[3] if pos_cnt is
				// nonzero, else INT[4] if flag bit 4 is set or the first attribute is "B1", else
				// INT[2].
				foreach (Program.INP_DATA x2 in l.al_DATA)
				{
					// The row added here for the first record is found as a match by the loop
					// below, so that record is still counted.
					if (s_al.Count == 0)
					{
						r21 = new Program.QUEUE();
						r21.STR[0] = x2.data_class;
						r21.STR[1] = "未登録";
						r21.INT[0] = 0;
						for (j = 1; j < 5; j++)
						{
							r21.INT[j + 4] = 255;
						}
						s_al.Add(r21);
					}
					for (i = 0; i < s_al.Count; i++)
					{
						r1 = (Program.QUEUE)s_al[i];
						// Only ID equality is checked here; at this point the list holds input
						// rows only.
						if (r1.STR[0] == x2.data_class)
						{
							r1.INT[1]++;
							if (x2.pos_cnt != 0)
							{
								r1.INT[3]++;
							}
							else if ((x2.flag & 4) == 4)
							{
								r1.INT[4]++;
							}
							else if (x2.attr_cnt > 0 && (string)x2.al_attr[0] == "B1")
							{
								r1.INT[4]++;
							}
							else
							{
								r1.INT[2]++;
							}
							break;
						}
						// No matching row exists before this position, so a 未登録 row is created,
						// inserted in ID order and counted at once.
						if (string.Compare(r1.STR[0], x2.data_class, false, CultureInfo.CurrentUICulture) > 0)
						{
							r22 = new Program.QUEUE();
							r22.STR[0] = x2.data_class;
							r22.STR[1] = "未登録";
							r22.INT[0] = 0;
							for (j = 1; j < 5; j++)
							{
								r22.INT[j + 4] = 255;
							}
							s_al.Insert(i, r22);

							r22.INT[1]++;
							if (x2.pos_cnt != 0)
							{
								r22.INT[3]++;
							}
							else if ((x2.flag & 4) == 4)
							{
								r22.INT[4]++;
							}
							else if (x2.attr_cnt > 0 && (string)x2.al_attr[0] == "B1")
							{
								r22.INT[4]++;
							}
							else
							{
								r22.INT[2]++;
							}
							break;
						}
						if (i == (s_al.Count - 1))
						{
							r23 = new Program.QUEUE();
							r23.STR[0] = x2.data_class;
							r23.STR[1] = "未登録";
							r23.INT[0] = 0;
							for (j = 1; j < 5; j++)
							{
								r23.INT[j + 4] = 255;
							}
							s_al.Add(r23);
							r23.INT[1]++;
							if (x2.pos_cnt != 0)
							{
								r23.INT[3]++;
							}
							else if ((x2.flag & 4) == 4)
							{
								r23.INT[4]++;
							}
							else if (x2.attr_cnt > 0 && (string)x2.al_attr[0] == "B1")
							{
								r23.INT[4]++;
							}
							else
							{
								r23.INT[2]++;
							}
							break;
						}
					}
				}
			}

			Program.QUEUE r31, r32, r33, r34, r35, r36;

			// Background rows use INT[0] = 1 and are merged into the same ID-sorted list after the
			// input rows.
			if (this.背景データCB.Checked == true)
			{
				foreach (Program.DISP_MANAGE x1 in l.al_DISP_MANAGE)
				{
					if (s_al.Count == 0)
					{
						r31 = new Program.QUEUE();
						r31.STR[0] = x1.ID;
						r31.STR[1] = x1.MEISYO;
						r31.INT[0] = 1;
						for (j = 1; j < 5; j++)
						{
							r31.INT[j + 4] = x1.ATTR[j];
						}
						r31.INT[9] = x1.ATTR[9];
						s_al.Add(r31);
					}
					else
					{
						for (i = 0; i < s_al.Count; i++)
						{
							r2 = (Program.QUEUE)s_al[i];
							if (string.Compare(r2.STR[0], x1.ID, false, CultureInfo.CurrentUICulture) > 0)
							{
								r32 = new Program.QUEUE();
								r32.STR[0] = x1.ID;
								r32.STR[1] = x1.MEISYO;
								r32.INT[0] = 1;
								for (j = 1; j < 5; j++)
								{
									r32.INT[j + 4] = x1.ATTR[j];
								}
								r32.INT[9] = x1.ATTR[9];
								s_al.Insert(i, r32);
								break;
							}
							if (i == (s_al.Count - 1))
							{
								r33 = new Program.QUEUE();
								r33.STR[0] = x1.ID;
								r33.STR[1] = x1.MEISYO;
								r33.INT[0] = 1;
								for (j = 1; j < 5; j++)
								{
									r33.INT[j + 4] = x1.ATTR[j];
								}
								r33.INT[9] = x1.ATTR[9];
								s_al.Add(r33);
								break;
							}
						}
					}
				}

				Program.QUEUE r41, r42, r43;

				foreach (Program.DISP_DATA x2 in l.al_DISP)
				{
					if (s_al.Count == 0)
					{
						r41 = new Program.QUEUE();
						r41.STR[0] = x2.data_class;
						r41.STR[1] = "未登録";
						r41.INT[0] = 1;
						for (j = 1; j < 5; j++)
						{
							r41.INT[j + 4] = 255;
						}
						s_al.Add(r41);
					}
					for (i = 0; i < s_al.Count; i++)
					{
						r1 = (Program.QUEUE)s_al[i];

						// The INT[0] check keeps background data from being counted on an input
						// row with the same ID; background records have no image case, so only
						// text or line/area is counted.
						if ((r1.STR[0] == x2.data_class) && (r1.INT[0] == 1))
						{
							r1.INT[1]++;
							if (x2.pos_cnt != 0)
							{
								r1.INT[3]++;
							}
							else
							{
								r1.INT[2]++;
							}

							break;
						}

						if (string.Compare(r1.STR[0], x2.data_class, false, CultureInfo.CurrentUICulture) > 0)
						{
							r42 = new Program.QUEUE();
							r42.STR[0] = x2.data_class;
							r42.STR[1] = "未登録";
							r42.INT[0] = 1;
							for (j = 1; j < 5; j++)
							{
								r42.INT[j + 4] = 255;
							}
							s_al.Insert(i, r42);
							r42.INT[1]++;
							if (x2.pos_cnt != 0)
							{
								r42.INT[3]++;
							}
							else
							{
								r42.INT[2]++;
							}

							break;
						}

						if (i == (s_al.Count - 1))
						{
							r43 = new Program.QUEUE();
							r43.STR[0] = x2.data_class;
							r43.STR[1] = "未登録";
							r43.INT[0] = 1;
							for (j = 1; j < 5; j++)
							{
								r43.INT[j + 4] = 255;
							}
							s_al.Add(r43);
							r43.INT[1]++;
							if (x2.pos_cnt != 0)
							{
								r43.INT[3]++;
							}
							else
							{
								r43.INT[2]++;
							}

							break;
						}
					}
				}
			}

			// Bubble reorder by INT[9], highest first; among equal orders, input rows come before
			// background rows.
			if (l.b_表示順_SORT == true)
			{
				for (i = 0; i < (s_al.Count - 1); i++)
				{
					r1 = (Program.QUEUE)s_al[i];
					r2 = (Program.QUEUE)s_al[i + 1];

					// For example, adjacent orders 3 then 7 are swapped so that 7 comes first.
					if (r1.INT[9] < r2.INT[9])
					{
						// Contents are swapped through the scratch r0 while the list objects stay
						// in place.
						r0.copy(r1);
						r1.copy(r2);
						r2.copy(r0);
						// After each swap the scan restarts at index 0, so the loop ends only
						// after a full pass with no swap.
						i = -1;
					}
					else if ((r1.INT[9] == r2.INT[9]) && (r1.INT[0] != 0) && (r1.INT[0] != r2.INT[0]))
					{
						r0.copy(r1);
						r1.copy(r2);
						r2.copy(r0);
						i = -1;
					}
				}
			}

			this.データLV.Items.Clear();
			for (i = 0; i < s_al.Count; i++)
			{
				r1 = (Program.QUEUE)s_al[i];

				s = Convert.ToString(i + 1);
				ListViewItem lvi = new ListViewItem(s);
				// Without this, the colour cell's own back colour would be replaced by the item
				// style.
				lvi.UseItemStyleForSubItems = false;
				if (r1.INT[0] == 0)
				{
					lvi.SubItems.Add("入力");
				}
				else
				{
					lvi.SubItems.Add("背景");
				}

				// A blank cell painted with Color.FromArgb(INT[5], INT[6], INT[7], INT[8]); 未登録
				// rows give (255,255,255,255), opaque white.
				lvi.SubItems.Add(" ", データLV.ForeColor,  Color.FromArgb(r1.INT[5], r1.INT[6], r1.INT[7], r1.INT[8]), データLV.Font);	
			
				lvi.SubItems.Add(r1.STR[0]);
				lvi.SubItems.Add(r1.STR[1]);
				// Zero counts are shown as empty cells; the display order is always shown, even
				// when it is 0.
				if (r1.INT[1] == 0)
				{
					lvi.SubItems.Add("");
				}
				else
				{
					lvi.SubItems.Add(Convert.ToString(r1.INT[1]));
				}
				if (r1.INT[2] == 0)
				{
					lvi.SubItems.Add("");
				}
				else
				{
					lvi.SubItems.Add(Convert.ToString(r1.INT[2]));
				}
				if (r1.INT[3] == 0)
				{
					lvi.SubItems.Add("");
				}
				else
				{
					lvi.SubItems.Add(Convert.ToString(r1.INT[3]));
				}
				if (r1.INT[4] == 0)
				{
					lvi.SubItems.Add("");
				}
				else
				{
					lvi.SubItems.Add(Convert.ToString(r1.INT[4]));
				}
				lvi.SubItems.Add(Convert.ToString(r1.INT[9]));

				データLV.Items.Add(lvi);
			}
			// A width of -2 sizes each column to fit its header text and contents.
			foreach (ColumnHeader ch in データLV.Columns)
			{
				//ヘッダの幅を項目の幅に合わせる
				ch.Width = -2;
			}
		}

		private void 入力データCB_CheckedChanged(object sender, EventArgs e)
		{
			this.Set_データ件数();
		}

		private void 背景データCB_CheckedChanged(object sender, EventArgs e)
		{
			this.Set_データ件数();
		}

		private void 表示順CB_CheckedChanged(object sender, EventArgs e)
		{
			Program.L l = Program.L.GetInstance();
			// The flag is stored in the shared L instance, so the next Load starts with the same
			// setting.
			l.b_表示順_SORT = this.表示順CB.Checked;
			this.Set_データ件数();
		}

		private void クリップポートB_Click(object sender, EventArgs e)
		{
			// Nothing is copied when there are no rows; the clipboard keeps its previous contents.
			if (s_al.Count == 0)
			{
				return;
			}

			int i;

			// The header and rows are tab-separated with CRLF line ends and leave out the colour
			// column, so each line has nine fields.
			string s1 = "No\t区分\tID\t名称\t件数\t";
			s1 = s1 + "テキスト\t線面\t画像\t表示順\r\n";

			for (i = 0; i < s_al.Count; i++)
			{
				Program.QUEUE r1 = (Program.QUEUE)s_al[i];

				s1 = s1 + Convert.ToString(i + 1) + "\t";

				if (r1.INT[0] == 0)
				{
					s1 = s1 + "入力";
				}
				else
				{
					s1 = s1 + "背景";
				}
				s1 = s1 + "\t" + r1.STR[0];
				s1 = s1 + "\t" + r1.STR[1];
				s1 = s1 + "\t";
				if (r1.INT[1] != 0)
				{
					s1 = s1 + Convert.ToString(r1.INT[1]);
				}
				s1 = s1 + "\t";
				if (r1.INT[2] != 0)
				{
					s1 = s1 + Convert.ToString(r1.INT[2]);
				}
				s1 = s1 + "\t";
				if (r1.INT[3] != 0)
				{
					s1 = s1 + Convert.ToString(r1.INT[3]);
				}
				s1 = s1 + "\t";
				if (r1.INT[4] != 0)
				{
					s1 = s1 + Convert.ToString(r1.INT[4]);
				}
				s1 = s1 + "\t";
				s1 = s1 + Convert.ToString(r1.INT[9]);

				s1 = s1 + "\r\n";
			}

			// The second argument keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject(s1, true);
		}

	}
}
