using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace sydaVia
{
	public partial class sydaVia : Form
	{
		/// <summary>
		/// A left release clears l.ML_on on every path, and the release of any other button clears
		/// only l.MR_on. The method reads l.ML2_point as the far corner of the drag and l.ML_move
		/// as the flag that blocks the point-capture branches. It never sets l.ML_move itself.
		/// </summary>
		private void 画面PB_MouseUp(object sender, MouseEventArgs e)
		{
			int found;
			int lastIndex;
			int attempt;
			int left;
			int top;
			string text = null;
			double distance = 0.0;
			double minDistance;
			double limit;
			Point point = new Point();
			// candidates and selections collect hit items as QUEUE entries. INT[1] holds the index
			// into a data list and INT[0] says which list: 2 means l.al_DATA and 1 means
			// l.al_DISP.
			ArrayList candidates = new ArrayList();
			ArrayList selections = new ArrayList();
			Program.QUEUE item;
			Program.QUEUE queue = new Program.QUEUE();
			Program.ITI iti;
			Program.ITI nextIti;
			Program.ITI clickIti = new Program.ITI();
			Program.ITI startIti = new Program.ITI();
			Program.COORDINATE coordinate = new Program.COORDINATE();
			Program.INP_DATA inp;
			Program.INP_MANAGE manage;
			Program.DISP_DATA disp;
			Program.参照 reference;
			object[] args;
			データ選択 form_データ選択;
			Program.L l = Program.L.GetInstance();
			Cursor = Cursors.Default;
			// SK gets a "U" appended on every release, before any of the early exits below.
			SK += "U";
			// clickIti is the release point and startIti the press point, both turned into ITI
			// values. startIti is also passed by ref to Program.点線分垂線設定 in the line-pick branches.
			// Each of those returns before the zoom branch, which is the only place that reads
			// startIti as the press point.
			Program.CALC_座標戻し(ref clickIti, e.Location);
			Program.CALC_座標戻し(ref startIti, l.ML_point);
			// A release after a drag with no modifier key only ends the drag. With Ctrl, Alt or
			// Shift held the release goes on, so a modifier drag can reach the 整列 rectangle branch
			// below, which needs s_after_move to be true.
			if (s_after_move && !s_key_Ctrl && !s_key_Alt && !s_key_Shift)
			{
				s_after_move = false;
				l.ML_on = false;
				return;
			}
			// The release that follows a double click is swallowed once. Clearing s_after_double
			// lets the next release be handled normally.
			if (s_after_double)
			{
				s_after_double = false;
				l.ML_on = false;
				return;
			}
			// Right and middle releases clear only l.MR_on and leave l.ML_on as it was.
			if (e.Button != MouseButtons.Left)
			{
				l.MR_on = false;
				return;
			}
			// s_pos_データ変更 is reset for each left release, even one that the l.ML_on check below
			// then ignores.
			s_pos_データ変更 = -1;
			// Without a recorded left press there is nothing to finish. A repeated release with no
			// new press returns here, because l.ML_on is false from this point on every path.
			if (!l.ML_on)
			{
				return;
			}
			l.ML_on = false;
			// Program.HANI_SITEI builds the rectangle spanned by the press point and l.ML2_point.
			// The branches below read zero width and height as a plain click and a positive size
			// as a drag. The zoom branch further down needs more than 5 pixels in both directions.
			Rectangle rectangle = Program.HANI_SITEI(l.ML_point, l.ML2_point);
			// 整列 plain click: the first b_整形 item in display order whose kiten lies within
			// l.i_change_size pixels of the click on both axes, edges included, has its key
			// toggled in s_対象ID, and the method returns. The key uses INT[0] = 0 for input data
			// and 1 for background data, with INT[1] = データ番号. For example, with i_change_size 4
			// and kiten (100, 50), a click at (104, 46) hits and a click at (105, 50) misses. With
			// no hit, the click falls through to the later branches.
			if (s_form_整列 != null && !s_after_move && rectangle.Width == 0 && rectangle.Height == 0)
			{
				foreach (Program.QUEUE order in l.al_表示順)
				{
					if (order.al.Count == 0)
					{
						continue;
					}
					if (order.INT[1] == 2)
					{
						foreach (int dataIndex in order.al)
						{
							inp = (Program.INP_DATA)l.al_DATA[dataIndex];
							if (!inp.b_整形 || inp.kiten.X - l.i_change_size > e.X || inp.kiten.X + l.i_change_size < e.X || inp.kiten.Y - l.i_change_size > e.Y || inp.kiten.Y + l.i_change_size < e.Y)
							{
								continue;
							}
							// The search removes the key when it is already present and appends it
							// otherwise, so clicking the same item twice restores s_対象ID.
							found = 0;
							for (int i = 0; i < s_form_整列.s_対象ID.Count; i++)
							{
								queue = (Program.QUEUE)s_form_整列.s_対象ID[i];
								if (queue.INT[0] == 0 && queue.INT[1] == inp.データ番号)
								{
									found = 1;
									s_form_整列.s_対象ID.RemoveAt(i);
									break;
								}
							}
							if (found == 0)
							{
								item = new Program.QUEUE();
								item.INT[0] = 0;
								item.INT[1] = inp.データ番号;
								s_form_整列.s_対象ID.Add(item);
							}
							l.rect_画面 = new Program.RECT_L();
							画面PB.Invalidate();
							return;
						}
						continue;
					}
					foreach (int dataIndex in order.al)
					{
						disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
						if (!disp.b_整形 || disp.kiten.X - l.i_change_size > e.X || disp.kiten.X + l.i_change_size < e.X || disp.kiten.Y - l.i_change_size > e.Y || disp.kiten.Y + l.i_change_size < e.Y)
						{
							continue;
						}
						found = 0;
						for (int i = 0; i < s_form_整列.s_対象ID.Count; i++)
						{
							queue = (Program.QUEUE)s_form_整列.s_対象ID[i];
							if (queue.INT[0] == 1 && queue.INT[1] == disp.データ番号)
							{
								found = 1;
								s_form_整列.s_対象ID.RemoveAt(i);
								break;
							}
						}
						if (found == 0)
						{
							item = new Program.QUEUE();
							item.INT[0] = 1;
							item.INT[1] = disp.データ番号;
							s_form_整列.s_対象ID.Add(item);
						}
						l.rect_画面 = new Program.RECT_L();
						画面PB.Invalidate();
						return;
					}
				}
			}
			// 整列 drag, which is reached only with a modifier held: every b_整形 item whose kiten
			// lies inside the rectangle, edges included, is added to s_対象ID if its key is missing.
			// Keys are never removed here, so dragging over items that are already chosen keeps
			// them chosen.
			if (s_form_整列 != null && s_after_move && rectangle.Width > 0 && rectangle.Height > 0)
			{
				foreach (Program.QUEUE order in l.al_表示順)
				{
					if (order.al.Count == 0)
					{
						continue;
					}
					if (order.INT[1] == 2)
					{
						foreach (int dataIndex in order.al)
						{
							inp = (Program.INP_DATA)l.al_DATA[dataIndex];
							if (!inp.b_整形 || inp.kiten.X < rectangle.Left || inp.kiten.X > rectangle.Right || inp.kiten.Y < rectangle.Top || inp.kiten.Y > rectangle.Bottom)
							{
								continue;
							}
							found = 0;
							for (int i = 0; i < s_form_整列.s_対象ID.Count; i++)
							{
								queue = (Program.QUEUE)s_form_整列.s_対象ID[i];
								if (queue.INT[0] == 0 && queue.INT[1] == inp.データ番号)
								{
									found = 1;
									break;
								}
							}
							if (found == 0)
							{
								item = new Program.QUEUE();
								item.INT[0] = 0;
								item.INT[1] = inp.データ番号;
								s_form_整列.s_対象ID.Add(item);
							}
						}
						continue;
					}
					foreach (int dataIndex in order.al)
					{
						disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
						if (!disp.b_整形 || disp.kiten.X < rectangle.Left || disp.kiten.X > rectangle.Right || disp.kiten.Y < rectangle.Top || disp.kiten.Y > rectangle.Bottom)
						{
							continue;
						}
						found = 0;
						for (int i = 0; i < s_form_整列.s_対象ID.Count; i++)
						{
							queue = (Program.QUEUE)s_form_整列.s_対象ID[i];
							if (queue.INT[0] == 1 && queue.INT[1] == disp.データ番号)
							{
								found = 1;
								break;
							}
						}
						if (found == 0)
						{
							item = new Program.QUEUE();
							item.INT[0] = 1;
							item.INT[1] = disp.データ番号;
							s_form_整列.s_対象ID.Add(item);
						}
					}
				}
				// Both drag points are collapsed onto the release point, so the rectangle they
				// span has zero size before 画面PB is repainted.
				l.ML_point = new Point(e.X, e.Y);
				l.ML2_point = new Point(e.X, e.Y);
				l.rect_画面 = new Program.RECT_L();
				画面PB.Invalidate();
				return;
			}
			// テキスト変更 pick: collects every item whose text bounds 文字範囲 contain the click.
			// Background items need names and a 文字範囲. Input items are also dropped when their ID
			// entry has ATTR[0] == 0 or their first attribute is "B1" or starts with "C".
			// Overlapping labels give several candidates.
			if (s_form_テキスト変更 != null && !s_after_move && rectangle.Width == 0 && rectangle.Height == 0)
			{
				candidates.Clear();
				foreach (Program.QUEUE order in l.al_表示順)
				{
					if (order.al.Count == 0)
					{
						continue;
					}
					if (order.INT[1] == 1)
					{
						foreach (int dataIndex in order.al)
						{
							disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
							if (disp.al_name.Count != 0 && disp.文字範囲 != null && Program.IsIn(e.Location, disp.文字範囲))
							{
								item = new Program.QUEUE();
								item.INT[0] = 1;
								item.INT[1] = dataIndex;
								candidates.Add(item);
							}
						}
						continue;
					}
					foreach (int dataIndex in order.al)
					{
						inp = (Program.INP_DATA)l.al_DATA[dataIndex];
						// manage comes from order.INT[2], so every item in one display entry
						// shares the same l.al_ID record and its ATTR[0] switch.
						manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
						if (manage.ATTR[0] != 0 && inp.al_name.Count != 0 && (string)inp.al_attr[0] != "B1" && ((string)inp.al_attr[0]).Substring(0, 1) != "C" && inp.文字範囲 != null && Program.IsIn(e.Location, inp.文字範囲))
						{
							item = new Program.QUEUE();
							item.INT[0] = 2;
							item.INT[1] = dataIndex;
							candidates.Add(item);
						}
					}
				}
				if (candidates.Count == 0)
				{
					return;
				}
				// Several hits open the データ選択 dialog at the cursor's screen position, listing the
				// candidates in display order. After ShowDialog returns, s_データ選択_pos is the chosen
				// index into candidates, or -1 when nothing was picked, which abandons the click.
				if (candidates.Count > 1)
				{
					form_データ選択 = new データ選択();
					form_データ選択.s_location = Control.MousePosition;
					form_データ選択.s_al.Clear();
					foreach (Program.QUEUE entry in candidates)
					{
						form_データ選択.s_al.Add(entry);
					}
					form_データ選択.ShowDialog();
					if (s_データ選択_pos == -1)
					{
						return;
					}
					queue = (Program.QUEUE)candidates[s_データ選択_pos];
				}
				else
				{
					queue = (Program.QUEUE)candidates[0];
				}
				// For input data the form gets s_入力 = true, the live item as s_inp_旧 and a copy of
				// it in s_inp. s_al receives new TEXT objects filled by copy rather than the
				// item's own names. Background data only has its names copied, and the live item
				// is kept in s_disp_旧.
				if (queue.INT[0] == 2)
				{
					s_form_テキスト変更.s_入力 = true;
					s_form_テキスト変更.s_al.Clear();
					s_form_テキスト変更.s_inp_旧 = (Program.INP_DATA)l.al_DATA[queue.INT[1]];
					foreach (Program.TEXT source in s_form_テキスト変更.s_inp_旧.al_name)
					{
						Program.TEXT copy = new Program.TEXT();
						copy.copy(source);
						s_form_テキスト変更.s_al.Add(copy);
					}
					s_form_テキスト変更.s_inp.copy(s_form_テキスト変更.s_inp_旧);
				}
				else
				{
					s_form_テキスト変更.s_入力 = false;
					s_form_テキスト変更.s_al.Clear();
					s_form_テキスト変更.s_disp_旧 = (Program.DISP_DATA)l.al_DISP[queue.INT[1]];
					foreach (Program.TEXT source in s_form_テキスト変更.s_disp_旧.al_name)
					{
						Program.TEXT copy = new Program.TEXT();
						copy.copy(source);
						s_form_テキスト変更.s_al.Add(copy);
					}
				}
				// s_pos is the index into l.al_DATA or l.al_DISP, and s_入力 says which one. s_no is
				// set to 1 before Set_TEXT_First is called, and all_disp then redraws the map.
				s_form_テキスト変更.s_pos = queue.INT[1];
				s_form_テキスト変更.s_no = 1;
				s_form_テキスト変更.Set_TEXT_First();
				s_form_テキスト変更.Invalidate();
				all_disp();
				return;
			}
			// s_apt_pos is reset on every left click while 線変更 is open, even when the pick below
			// does not run.
			if (s_form_線変更 != null)
			{
				s_form_線変更.s_apt_pos = -1;
			}
			// The 線変更 pick runs only for a plain click, while no line is picked (s_pos == -1) and
			// s_modify is false.
			if (s_form_線変更 != null && s_form_線変更.s_pos == -1 && !s_form_線変更.s_modify && !s_after_move && rectangle.Width == 0 && rectangle.Height == 0)
			{
				// Nearest-line search with no distance limit. For each segment of an item's
				// al_pos, the distance from Program.点線分垂線設定 counts when it returns true, and the
				// distances to both end points always count. A strictly smaller distance clears
				// candidates and keeps only this item, while an equal one adds the item, so ties
				// between items all reach the dialog. For example, a click 3 units from a segment
				// of line A and 3 units from a vertex of line B yields both A and B.
				minDistance = double.MaxValue;
				candidates.Clear();
				foreach (Program.QUEUE order in l.al_表示順)
				{
					if (order.al.Count == 0)
					{
						continue;
					}
					if (order.INT[1] == 1)
					{
						foreach (int dataIndex in order.al)
						{
							disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
							if (disp.al_pos.Count == 0)
							{
								continue;
							}
							lastIndex = -1;
							// The loop runs Count - 1 times, so an item with a single point is
							// never measured and never becomes a candidate.
							for (int i = 0; i < disp.al_pos.Count - 1; i++)
							{
								if (Program.点線分垂線設定(clickIti, (Program.ITI)disp.al_pos[i], (Program.ITI)disp.al_pos[i + 1], ref startIti, ref distance))
								{
									if (distance == minDistance)
									{
										item = new Program.QUEUE();
										item.INT[0] = 1;
										item.INT[1] = dataIndex;
										lastIndex = dataIndex;
										candidates.Add(item);
									}
									if (distance < minDistance)
									{
										candidates.Clear();
										item = new Program.QUEUE();
										item.INT[0] = 1;
										item.INT[1] = dataIndex;
										lastIndex = dataIndex;
										candidates.Add(item);
										minDistance = distance;
									}
								}
								// Inner vertices are measured twice, once as the end of each of
								// their segments. lastIndex stops an end-point tie from adding the
								// item again once it has been added during this item's scan.
								distance = Program.CalcDistance(clickIti, (Program.ITI)disp.al_pos[i]);
								if (distance == minDistance && lastIndex != dataIndex)
								{
									item = new Program.QUEUE();
									item.INT[0] = 1;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
								}
								if (distance < minDistance)
								{
									candidates.Clear();
									item = new Program.QUEUE();
									item.INT[0] = 1;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
									minDistance = distance;
								}
								distance = Program.CalcDistance(clickIti, (Program.ITI)disp.al_pos[i + 1]);
								if (distance == minDistance && lastIndex != dataIndex)
								{
									item = new Program.QUEUE();
									item.INT[0] = 1;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
								}
								if (distance < minDistance)
								{
									candidates.Clear();
									item = new Program.QUEUE();
									item.INT[0] = 1;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
									minDistance = distance;
								}
							}
						}
						continue;
					}
					foreach (int dataIndex in order.al)
					{
						inp = (Program.INP_DATA)l.al_DATA[dataIndex];
						manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
						// Input lines are skipped under the same ID, "B1" and "C" rules as in the
						// text pick, and also when they have no points. Candidates found here are
						// tagged 2.
						if (manage.ATTR[0] == 0 || (string)inp.al_attr[0] == "B1" || ((string)inp.al_attr[0]).Substring(0, 1) == "C" || inp.al_pos.Count == 0)
						{
							continue;
						}
						lastIndex = -1;
						for (int i = 0; i < inp.al_pos.Count - 1; i++)
						{
							if (Program.点線分垂線設定(clickIti, (Program.ITI)inp.al_pos[i], (Program.ITI)inp.al_pos[i + 1], ref startIti, ref distance))
							{
								if (distance == minDistance)
								{
									item = new Program.QUEUE();
									item.INT[0] = 2;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
								}
								if (distance < minDistance)
								{
									candidates.Clear();
									item = new Program.QUEUE();
									item.INT[0] = 2;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
									minDistance = distance;
								}
							}
							distance = Program.CalcDistance(clickIti, (Program.ITI)inp.al_pos[i]);
							if (distance == minDistance && lastIndex != dataIndex)
							{
								item = new Program.QUEUE();
								item.INT[0] = 2;
								item.INT[1] = dataIndex;
								lastIndex = dataIndex;
								candidates.Add(item);
							}
							if (distance < minDistance)
							{
								candidates.Clear();
								item = new Program.QUEUE();
								item.INT[0] = 2;
								item.INT[1] = dataIndex;
								lastIndex = dataIndex;
								candidates.Add(item);
								minDistance = distance;
							}
							distance = Program.CalcDistance(clickIti, (Program.ITI)inp.al_pos[i + 1]);
							if (distance == minDistance && lastIndex != dataIndex)
							{
								item = new Program.QUEUE();
								item.INT[0] = 2;
								item.INT[1] = dataIndex;
								lastIndex = dataIndex;
								candidates.Add(item);
							}
							if (distance < minDistance)
							{
								candidates.Clear();
								item = new Program.QUEUE();
								item.INT[0] = 2;
								item.INT[1] = dataIndex;
								lastIndex = dataIndex;
								candidates.Add(item);
								minDistance = distance;
							}
						}
					}
				}
				if (candidates.Count == 0)
				{
					return;
				}
				if (candidates.Count > 1)
				{
					form_データ選択 = new データ選択();
					form_データ選択.s_location = Control.MousePosition;
					form_データ選択.s_al.Clear();
					foreach (Program.QUEUE entry in candidates)
					{
						form_データ選択.s_al.Add(entry);
					}
					form_データ選択.ShowDialog();
					if (s_データ選択_pos == -1)
					{
						return;
					}
					queue = (Program.QUEUE)candidates[s_データ選択_pos];
				}
				else
				{
					queue = (Program.QUEUE)candidates[0];
				}
				// The chosen line's points are copied into s_al as new ITI objects. s_入力 tells the
				// form whether s_pos indexes l.al_DATA or l.al_DISP.
				if (queue.INT[0] == 2)
				{
					s_form_線変更.s_入力 = true;
					s_form_線変更.s_al.Clear();
					inp = (Program.INP_DATA)l.al_DATA[queue.INT[1]];
					foreach (Program.ITI source in inp.al_pos)
					{
						Program.ITI copy = new Program.ITI();
						copy.copy(source);
						s_form_線変更.s_al.Add(copy);
					}
				}
				else
				{
					s_form_線変更.s_入力 = false;
					s_form_線変更.s_al.Clear();
					disp = (Program.DISP_DATA)l.al_DISP[queue.INT[1]];
					foreach (Program.ITI source in disp.al_pos)
					{
						Program.ITI copy = new Program.ITI();
						copy.copy(source);
						s_form_線変更.s_al.Add(copy);
					}
				}
				s_form_線変更.s_pos = queue.INT[1];
				s_form_線変更.Invalidate();
				all_disp();
				return;
			}
			// 位置変更 pick. When an item is already picked and has an unsaved shift (s_X_shift or
			// s_Y_shift non-zero), the user is asked to confirm discarding it. Cancel leaves the
			// current pick in place.
			if (s_form_位置変更 != null && !s_after_move && rectangle.Width == 0 && rectangle.Height == 0)
			{
				if (s_form_位置変更.s_pos != -1 && (s_X_shift != 0L || s_Y_shift != 0L) && MessageBox.Show("位置変更情報を破棄します。", l.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					return;
				}
				minDistance = double.MaxValue;
				limit = 10d / l.fpy;
				candidates.Clear();
				foreach (Program.QUEUE order in l.al_表示順)
				{
					if (order.al.Count == 0)
					{
						continue;
					}
					if (order.INT[1] == 1)
					{
						foreach (int dataIndex in order.al)
						{
							disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
							if (disp.al_pos.Count == 0)
							{
								continue;
							}
							lastIndex = -1;
							for (int i = 0; i < disp.al_pos.Count - 1; i++)
							{
								if (Program.点線分垂線設定(clickIti, (Program.ITI)disp.al_pos[i], (Program.ITI)disp.al_pos[i + 1], ref startIti, ref distance))
								{
									// A segment beyond the limit skips the rest of this iteration,
									// so its two end points are not measured in this pass either.
									if (distance > limit)
									{
										continue;
									}
									if (distance == minDistance)
									{
										item = new Program.QUEUE();
										item.INT[0] = 1;
										item.INT[1] = dataIndex;
										lastIndex = dataIndex;
										candidates.Add(item);
									}
									if (distance < minDistance)
									{
										candidates.Clear();
										item = new Program.QUEUE();
										item.INT[0] = 1;
										item.INT[1] = dataIndex;
										lastIndex = dataIndex;
										candidates.Add(item);
										minDistance = distance;
									}
								}
								distance = Program.CalcDistance(clickIti, (Program.ITI)disp.al_pos[i]);
								// End point i + 1 is measured only when point i is within the
								// limit, both in this background branch and in the input branch
								// below.
								if (!(distance > limit))
								{
									if (distance == minDistance && lastIndex != dataIndex)
									{
										item = new Program.QUEUE();
										item.INT[0] = 1;
										item.INT[1] = dataIndex;
										lastIndex = dataIndex;
										candidates.Add(item);
									}
									if (distance < minDistance)
									{
										candidates.Clear();
										item = new Program.QUEUE();
										item.INT[0] = 1;
										item.INT[1] = dataIndex;
										lastIndex = dataIndex;
										candidates.Add(item);
										minDistance = distance;
									}
									distance = Program.CalcDistance(clickIti, (Program.ITI)disp.al_pos[i + 1]);
									if (!(distance > limit))
									{
										if (distance == minDistance && lastIndex != dataIndex)
										{
											item = new Program.QUEUE();
											item.INT[0] = 1;
											item.INT[1] = dataIndex;
											lastIndex = dataIndex;
											candidates.Add(item);
										}
										if (distance < minDistance)
										{
											candidates.Clear();
											item = new Program.QUEUE();
											item.INT[0] = 1;
											item.INT[1] = dataIndex;
											lastIndex = dataIndex;
											candidates.Add(item);
											minDistance = distance;
										}
									}
								}
							}
						}
						continue;
					}
					foreach (int dataIndex in order.al)
					{
						inp = (Program.INP_DATA)l.al_DATA[dataIndex];
						manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
						if (manage.ATTR[0] == 0 || (string)inp.al_attr[0] == "B1" || ((string)inp.al_attr[0]).Substring(0, 1) == "C" || inp.al_pos.Count == 0)
						{
							continue;
						}
						lastIndex = -1;
						for (int i = 0; i < inp.al_pos.Count - 1; i++)
						{
							if (Program.点線分垂線設定(clickIti, (Program.ITI)inp.al_pos[i], (Program.ITI)inp.al_pos[i + 1], ref startIti, ref distance))
							{
								if (distance > limit)
								{
									continue;
								}
								if (distance == minDistance)
								{
									item = new Program.QUEUE();
									item.INT[0] = 2;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
								}
								if (distance < minDistance)
								{
									candidates.Clear();
									item = new Program.QUEUE();
									item.INT[0] = 2;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
									minDistance = distance;
								}
							}
							distance = Program.CalcDistance(clickIti, (Program.ITI)inp.al_pos[i]);
							if (!(distance > limit))
							{
								if (distance == minDistance && lastIndex != dataIndex)
								{
									item = new Program.QUEUE();
									item.INT[0] = 2;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
								}
								if (distance < minDistance)
								{
									candidates.Clear();
									item = new Program.QUEUE();
									item.INT[0] = 2;
									item.INT[1] = dataIndex;
									lastIndex = dataIndex;
									candidates.Add(item);
									minDistance = distance;
								}
								if (!(distance > limit))
								{
									distance = Program.CalcDistance(clickIti, (Program.ITI)inp.al_pos[i + 1]);
									if (distance == minDistance && lastIndex != dataIndex)
									{
										item = new Program.QUEUE();
										item.INT[0] = 2;
										item.INT[1] = dataIndex;
										lastIndex = dataIndex;
										candidates.Add(item);
									}
									if (distance < minDistance)
									{
										candidates.Clear();
										item = new Program.QUEUE();
										item.INT[0] = 2;
										item.INT[1] = dataIndex;
										lastIndex = dataIndex;
										candidates.Add(item);
										minDistance = distance;
									}
								}
							}
						}
					}
				}
				// Second pass: items whose labels contain the click are added as well, unless
				// candidates already holds the same type and index. Background items need names
				// and a 文字範囲. Input items with ATTR[0] == 0 or a w_attr starting with "C" are
				// skipped, and the others hit when kiten_rect (if its Height is non-zero) or their
				// 文字範囲 contains the click.
				foreach (Program.QUEUE order in l.al_表示順)
				{
					if (order.al.Count == 0)
					{
						continue;
					}
					if (order.INT[1] == 1)
					{
						foreach (int dataIndex in order.al)
						{
							disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
							if (disp.al_name.Count == 0 || disp.文字範囲 == null)
							{
								continue;
							}
							found = 0;
							foreach (Program.QUEUE entry in candidates)
							{
								if (entry.INT[1] == dataIndex && entry.INT[0] == 1)
								{
									found = 1;
									break;
								}
							}
							if (found != 1 && Program.IsIn(e.Location, disp.文字範囲))
							{
								item = new Program.QUEUE();
								item.INT[0] = 1;
								item.INT[1] = dataIndex;
								candidates.Add(item);
							}
						}
						continue;
					}
					foreach (int dataIndex in order.al)
					{
						inp = (Program.INP_DATA)l.al_DATA[dataIndex];
						manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
						if (manage.ATTR[0] == 0 || inp.w_attr.Substring(0, 1) == "C")
						{
							continue;
						}
						found = 0;
						foreach (Program.QUEUE entry in candidates)
						{
							if (entry.INT[1] == dataIndex && entry.INT[0] == 2)
							{
								found = 1;
								break;
							}
						}
						if (found == 1)
						{
							continue;
						}
						if (inp.kiten_rect.Height != 0 && Program.IsIn(e.Location, inp.kiten_rect))
						{
							item = new Program.QUEUE();
							item.INT[0] = 2;
							item.INT[1] = dataIndex;
							candidates.Add(item);
						}
						else if (inp.al_name.Count != 0 && inp.文字範囲 != null && Program.IsIn(e.Location, inp.文字範囲))
						{
							item = new Program.QUEUE();
							item.INT[0] = 2;
							item.INT[1] = dataIndex;
							candidates.Add(item);
						}
					}
				}
				if (candidates.Count == 0)
				{
					return;
				}
				// Removes repeated (type, index) pairs, which segment ties in the first pass can
				// produce. After each removal the scan restarts from the beginning, so [A, B, A,
				// A] becomes [A, B, A] and then [A, B].
				bool removed = true;
				while (removed)
				{
					removed = false;
					for (int i = 0; i < candidates.Count && !removed; i++)
					{
						queue = (Program.QUEUE)candidates[i];
						for (int j = i + 1; j < candidates.Count; j++)
						{
							item = (Program.QUEUE)candidates[j];
							if (queue.INT[0] == item.INT[0] && queue.INT[1] == item.INT[1])
							{
								candidates.RemoveAt(j);
								removed = true;
								break;
							}
						}
					}
				}
				if (candidates.Count > 1)
				{
					form_データ選択 = new データ選択();
					form_データ選択.s_location = Control.MousePosition;
					form_データ選択.s_al.Clear();
					foreach (Program.QUEUE entry in candidates)
					{
						form_データ選択.s_al.Add(entry);
					}
					form_データ選択.ShowDialog();
					if (s_データ選択_pos == -1)
					{
						return;
					}
					queue = (Program.QUEUE)candidates[s_データ選択_pos];
				}
				else
				{
					queue = (Program.QUEUE)candidates[0];
				}
				// s_入力 is true when the pick is input data. The shift is zeroed so the new pick
				// starts unmoved.
				s_form_位置変更.s_入力 = queue.INT[0] == 2;
				s_X_shift = s_Y_shift = 0L;
				s_form_位置変更.s_pos = queue.INT[1];
				s_form_位置変更.Invalidate();
				all_disp();
				return;
			}
			// データ複写 marks items to copy through b_IsCopy, and it acts only when Alt, Ctrl, Shift,
			// Esc and F1 are all up. A plain click flips the mark on each item it hits. A drag of
			// any size sets the mark on every item whose kiten lies in the rectangle and never
			// clears one.
			if (s_form_データ複写 != null && !s_key_Alt && !s_key_Ctrl && !s_key_Shift && !s_key_Esc && !s_key_F1)
			{
				if (rectangle.Width == 0 && rectangle.Height == 0)
				{
					foreach (Program.QUEUE order in l.al_表示順)
					{
						if (order.al.Count == 0 || order.INT[1] != 2)
						{
							continue;
						}
						foreach (int dataIndex in order.al)
						{
							inp = (Program.INP_DATA)l.al_DATA[dataIndex];
							manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
							if (manage.ATTR[0] == 0 || ((string)inp.al_attr[0]).Substring(0, 1) == "C")
							{
								continue;
							}
							// Named input items are tested first against their rect. The test uses
							// l.ML2_point, rotated about kiten by det.RotateTransform when
							// det.alpha is not -1 and the angle is non-zero. A hit flips the mark
							// and skips the line test, so one click cannot flip it twice.
							if (inp.name_cnt > 0u)
							{
								point = new Point(l.ML2_point.X, l.ML2_point.Y);
								if (inp.det.alpha != -1 && inp.det.RotateTransform != 0)
								{
									Program.Rotation_Points(inp.kiten, ref point, inp.det.RotateTransform);
								}
								if (Program.IsIn(point, inp.rect))
								{
									inp.b_IsCopy = !inp.b_IsCopy;
									continue;
								}
							}
							if (inp.al_pos.Count == 0)
							{
								continue;
							}
							// Line test on the screen points apt against the press point
							// l.ML_point: the first segment with a distance under 3 pixels flips
							// the mark once and stops the test. al_pos only gates the test; the
							// segments themselves come from apt.
							for (int i = 0; i < inp.apt.Length - 1; i++)
							{
								if (Program.点線分垂線設定(l.ML_point, inp.apt[i], inp.apt[i + 1], ref point, ref distance) && distance < 3d)
								{
									inp.b_IsCopy = !inp.b_IsCopy;
									break;
								}
							}
						}
					}
					// Background items follow the same rules, without rotation and without the ID
					// and "C" filters.
					foreach (Program.QUEUE order in l.al_表示順)
					{
						if (order.al.Count == 0 || order.INT[1] != 1)
						{
							continue;
						}
						foreach (int dataIndex in order.al)
						{
							disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
							if (disp.name_cnt > 0u)
							{
								point = new Point(l.ML2_point.X, l.ML2_point.Y);
								if (Program.IsIn(point, disp.rect))
								{
									disp.b_IsCopy = !disp.b_IsCopy;
									continue;
								}
							}
							if (disp.al_pos.Count == 0)
							{
								continue;
							}
							for (int i = 0; i < disp.apt.Length - 1; i++)
							{
								if (Program.点線分垂線設定(l.ML_point, disp.apt[i], disp.apt[i + 1], ref point, ref distance) && distance < 3d)
								{
									disp.b_IsCopy = !disp.b_IsCopy;
									break;
								}
							}
						}
					}
				}
				else
				{
					foreach (Program.QUEUE order in l.al_表示順)
					{
						if (order.al.Count == 0 || order.INT[1] != 2)
						{
							continue;
						}
						foreach (int dataIndex in order.al)
						{
							inp = (Program.INP_DATA)l.al_DATA[dataIndex];
							manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
							if (manage.ATTR[0] != 0 && ((string)inp.al_attr[0]).Substring(0, 1) != "C" && Program.IsIn(inp.kiten, rectangle))
							{
								inp.b_IsCopy = true;
							}
						}
					}
					foreach (Program.QUEUE order in l.al_表示順)
					{
						if (order.al.Count == 0 || order.INT[1] != 1)
						{
							continue;
						}
						foreach (int dataIndex in order.al)
						{
							disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
							if (Program.IsIn(disp.kiten, rectangle))
							{
								disp.b_IsCopy = true;
							}
						}
					}
				}
				// Both the データ複写 form and the map are repainted so the marks show at once.
				s_form_データ複写.Invalidate();
				画面PB.Invalidate();
				return;
			}
			// Point capture for 対象者登録: a plain click writes clickIti into the form's s_inp,
			// setting IDO.BYO10000 from ido and KEIDO.BYO10000 from keido. BYO_TO_DO is called
			// after each write so the derived values follow. The branch is skipped while l.ML_move
			// is set, and a release after a drag only clears s_after_move.
			if (s_form_対象者登録 != null && !l.ML_move)
			{
				if (s_after_move)
				{
					s_after_move = false;
					return;
				}
				s_form_対象者登録.s_inp.IDO.BYO10000 = clickIti.ido;
				s_form_対象者登録.s_inp.IDO.BYO_TO_DO();
				s_form_対象者登録.s_inp.KEIDO.BYO10000 = clickIti.keido;
				s_form_対象者登録.s_inp.KEIDO.BYO_TO_DO();
				s_form_対象者登録.Invalidate();
				画面PB.Invalidate();
				return;
			}
			// まとめ役登録 is a 支援者登録 and takes the click the same way.
			支援者登録 f_支援者登録 = s_form_支援者登録 != null ? s_form_支援者登録 : s_form_まとめ役登録;
			if (f_支援者登録 != null && !l.ML_move)
			{
				if (s_after_move)
				{
					s_after_move = false;
					return;
				}
				f_支援者登録.s_inp.IDO.BYO10000 = clickIti.ido;
				f_支援者登録.s_inp.IDO.BYO_TO_DO();
				f_支援者登録.s_inp.KEIDO.BYO10000 = clickIti.keido;
				f_支援者登録.s_inp.KEIDO.BYO_TO_DO();
				f_支援者登録.Invalidate();
				画面PB.Invalidate();
				return;
			}
			// 対象者変更, 支援者変更, 助け合いマップ登録 and 助け合いマップ変更 capture the click the same way. When several
			// are open, the first one in this order takes the click.
			if (s_form_対象者変更 != null && !l.ML_move)
			{
				if (s_after_move)
				{
					s_after_move = false;
					return;
				}
				s_form_対象者変更.s_inp.IDO.BYO10000 = clickIti.ido;
				s_form_対象者変更.s_inp.IDO.BYO_TO_DO();
				s_form_対象者変更.s_inp.KEIDO.BYO10000 = clickIti.keido;
				s_form_対象者変更.s_inp.KEIDO.BYO_TO_DO();
				s_form_対象者変更.Invalidate();
				画面PB.Invalidate();
				return;
			}
			if (s_form_支援者変更 != null && !l.ML_move)
			{
				if (s_after_move)
				{
					s_after_move = false;
					return;
				}
				s_form_支援者変更.s_inp.IDO.BYO10000 = clickIti.ido;
				s_form_支援者変更.s_inp.IDO.BYO_TO_DO();
				s_form_支援者変更.s_inp.KEIDO.BYO10000 = clickIti.keido;
				s_form_支援者変更.s_inp.KEIDO.BYO_TO_DO();
				s_form_支援者変更.Invalidate();
				画面PB.Invalidate();
				return;
			}
			if (s_form_助け合いマップ登録 != null && !l.ML_move)
			{
				if (s_after_move)
				{
					s_after_move = false;
					return;
				}
				s_form_助け合いマップ登録.s_inp.IDO.BYO10000 = clickIti.ido;
				s_form_助け合いマップ登録.s_inp.IDO.BYO_TO_DO();
				s_form_助け合いマップ登録.s_inp.KEIDO.BYO10000 = clickIti.keido;
				s_form_助け合いマップ登録.s_inp.KEIDO.BYO_TO_DO();
				s_form_助け合いマップ登録.Invalidate();
				画面PB.Invalidate();
				return;
			}
			if (s_form_助け合いマップ変更 != null && !l.ML_move)
			{
				if (s_after_move)
				{
					s_after_move = false;
					return;
				}
				s_form_助け合いマップ変更.s_inp.IDO.BYO10000 = clickIti.ido;
				s_form_助け合いマップ変更.s_inp.IDO.BYO_TO_DO();
				s_form_助け合いマップ変更.s_inp.KEIDO.BYO10000 = clickIti.keido;
				s_form_助け合いマップ変更.s_inp.KEIDO.BYO_TO_DO();
				s_form_助け合いマップ変更.Invalidate();
				画面PB.Invalidate();
				return;
			}
			// Ends a 背景塗潰し point drag when s_表示 is 2 and s_move holds the dragged index in
			// s_aL_pos, with the moved shape held in s_aL_pos2. A drag judged unchanged only sets
			// s_表示 back to 1 and clears s_move. Otherwise s_aL_pos is replaced by copies of
			// s_aL_pos2 and Add_SAVE is called.
			if (s_form_背景塗潰し != null && s_form_背景塗潰し.s_表示 == 2 && s_move != -1)
			{
				// For the first index, the test is whether the first two points of s_aL_pos2
				// coincide, and s_SAVE_f_e becomes 0. For the last index, it is the last two
				// points, and s_SAVE_f_e becomes 1. A middle index compares the point in s_aL_pos
				// with the one in s_aL_pos2 and leaves s_SAVE_f_e alone.
				if (s_move == 0)
				{
					iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[0];
					nextIti = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[1];
					if (iti.ido == nextIti.ido && iti.keido == nextIti.keido)
					{
						s_form_背景塗潰し.s_表示 = 1;
						画面PB.Invalidate();
						s_move = -1;
						return;
					}
					s_form_背景塗潰し.s_SAVE_f_e = 0;
				}
				else if (s_move == s_form_背景塗潰し.s_aL_pos.Count - 1)
				{
					iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[s_form_背景塗潰し.s_aL_pos2.Count - 2];
					nextIti = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[s_form_背景塗潰し.s_aL_pos2.Count - 1];
					if (iti.ido == nextIti.ido && iti.keido == nextIti.keido)
					{
						s_form_背景塗潰し.s_表示 = 1;
						画面PB.Invalidate();
						s_move = -1;
						return;
					}
					s_form_背景塗潰し.s_SAVE_f_e = 1;
				}
				else
				{
					iti = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_move];
					nextIti = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[s_move];
					if (iti.ido == nextIti.ido && iti.keido == nextIti.keido)
					{
						s_form_背景塗潰し.s_表示 = 1;
						画面PB.Invalidate();
						s_move = -1;
						return;
					}
				}
				s_form_背景塗潰し.s_aL_pos.Clear();
				foreach (Program.ITI source in s_form_背景塗潰し.s_aL_pos2)
				{
					iti = new Program.ITI(source.keido, source.ido);
					s_form_背景塗潰し.s_aL_pos.Add(iti);
				}
				s_form_背景塗潰し.s_表示 = 1;
				s_form_背景塗潰し.Add_SAVE();
				s_move = -1;
				画面PB.Invalidate();
				return;
			}
			// Every release that gets past the 背景塗潰し check clears s_move.
			s_move = -1;
			// 移動 range: each click appends a point to s_al_point until s_移動範囲完了 is set. Shift
			// keeps the last point's keido and Alt keeps its ido, so the new edge runs along one
			// axis, and a click that then equals the last point adds nothing. For example, with
			// last point (keido 100, ido 200), a Shift-click at (130, 260) adds (100, 260).
			if (s_form_移動 != null && !s_移動範囲完了)
			{
				if (s_al_point.Count > 0)
				{
					iti = (Program.ITI)s_al_point[s_al_point.Count - 1];
					if (s_key_Shift)
					{
						clickIti.keido = iti.keido;
					}
					if (s_key_Alt)
					{
						clickIti.ido = iti.ido;
					}
					if (clickIti.ido == iti.ido && clickIti.keido == iti.keido)
					{
						return;
					}
				}
				// The ITI constructor takes keido first, then ido.
				iti = new Program.ITI(clickIti.keido, clickIti.ido);
				s_al_point.Add(iti);
				all_disp();
				return;
			}
			// Every input item's b上書き is cleared whenever either テキスト入力 form is open, so at most
			// one item stays marked after the searches below.
			if (s_form_テキスト入力 != null || s_form_テキスト入力_2 != null)
			{
				foreach (Program.INP_DATA data in l.al_DATA)
				{
					data.b上書き = false;
				}
			}
			// テキスト入力 with an active line: the click becomes the entry position s_iti. When 上書きCB
			// is on and s_ID is not empty, the first input item of class s_ID whose kiten lies
			// within l.i_change_size of the click, and that passes the usual ID, "B1" and "C"
			// filters, is marked b上書き.
			if (s_form_テキスト入力 != null && s_form_テキスト入力.s_b_有効CB && s_form_テキスト入力.s_line != -1 && s_form_テキスト入力.s_al.Count > s_form_テキスト入力.s_line)
			{
				if (s_form_テキスト入力.s_b_上書きCB && s_form_テキスト入力.s_ID != "")
				{
					found = 0;
					foreach (Program.QUEUE order in l.al_表示順)
					{
						if (order.al.Count == 0)
						{
							continue;
						}
						if (order.INT[1] == 2)
						{
							foreach (int dataIndex in order.al)
							{
								inp = (Program.INP_DATA)l.al_DATA[dataIndex];
								manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
								if (manage.ATTR[0] != 0 && inp.data_class == s_form_テキスト入力.s_ID && (string)inp.al_attr[0] != "B1" && ((string)inp.al_attr[0]).Substring(0, 1) != "C" && inp.kiten.X - l.i_change_size <= e.X && inp.kiten.X + l.i_change_size >= e.X && inp.kiten.Y - l.i_change_size <= e.Y && inp.kiten.Y + l.i_change_size >= e.Y)
								{
									inp.b上書き = true;
									found = 1;
									break;
								}
							}
						}
						if (found == 1)
						{
							break;
						}
					}
				}
				s_form_テキスト入力.s_iti.keido = clickIti.keido;
				s_form_テキスト入力.s_iti.ido = clickIti.ido;
				画面PB.Invalidate();
				return;
			}
			// The second テキスト入力 form works the same way but always looks for an item to mark,
			// without testing 上書きCB or whether s_ID is empty. It reads only display entries with
			// INT[1] == 2.
			if (s_form_テキスト入力_2 != null && s_form_テキスト入力_2.s_b_有効CB && s_form_テキスト入力_2.s_line != -1 && s_form_テキスト入力_2.s_al.Count > s_form_テキスト入力_2.s_line)
			{
				found = 0;
				foreach (Program.QUEUE order in l.al_表示順)
				{
					if (order.al.Count == 0 || order.INT[1] != 2)
					{
						continue;
					}
					foreach (int dataIndex in order.al)
					{
						inp = (Program.INP_DATA)l.al_DATA[dataIndex];
						manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
						if (manage.ATTR[0] != 0 && inp.data_class == s_form_テキスト入力_2.s_ID && (string)inp.al_attr[0] != "B1" && ((string)inp.al_attr[0]).Substring(0, 1) != "C" && inp.kiten.X - l.i_change_size <= e.X && inp.kiten.X + l.i_change_size >= e.X && inp.kiten.Y - l.i_change_size <= e.Y && inp.kiten.Y + l.i_change_size >= e.Y)
						{
							inp.b上書き = true;
							found = 1;
							break;
						}
					}
					if (found == 1)
					{
						break;
					}
				}
				s_form_テキスト入力_2.s_iti.keido = clickIti.keido;
				s_form_テキスト入力_2.s_iti.ido = clickIti.ido;
				画面PB.Invalidate();
				return;
			}
			// Click-to-open mode. With s_kiten_disp set, input items whose kiten lies within
			// l.i_change_size of the click open a データ変更 window; with s_haikei_maint set,
			// background items open 背景変更. When s_メニュー明細 is set, only items of its ID qualify. If
			// no input item is hit, the background check still runs.
			if (l.b_クリック指定 && !l.ML_move)
			{
				if (s_kiten_disp)
				{
					selections.Clear();
					foreach (Program.QUEUE order in l.al_表示順)
					{
						if (order.al.Count == 0 || order.INT[1] != 2)
						{
							continue;
						}
						foreach (int dataIndex in order.al)
						{
							inp = (Program.INP_DATA)l.al_DATA[dataIndex];
							manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
							if (!CheckInpID(manage) || ((string)inp.al_attr[0]).Substring(0, 1) == "C")
							{
								continue;
							}
							if (s_メニュー明細 != null && s_メニュー明細.ID != inp.data_class)
							{
								continue;
							}
							if (inp.kiten.X - l.i_change_size > e.X || inp.kiten.X + l.i_change_size < e.X || inp.kiten.Y - l.i_change_size > e.Y || inp.kiten.Y + l.i_change_size < e.Y)
							{
								continue;
							}
							// Hitting an item whose データ変更 window is already open stops the scan of
							// this display entry, but the hits collected so far are kept.
							if (inp.form_データ変更 != null)
							{
								break;
							}
							// Besides the type and index, the entry carries the point count, the
							// class, the first attribute and the first name. These fields are what
							// the データ選択 dialog receives.
							queue = new Program.QUEUE();
							queue.INT[0] = 2;
							queue.INT[1] = dataIndex;
							queue.INT[2] = inp.al_pos.Count;
							queue.STR[0] = inp.data_class;
							queue.STR[1] = (string)inp.al_attr[0];
							if (inp.al_name.Count > 0)
							{
								queue.STR[2] = ((Program.TEXT)inp.al_name[0]).VALUE;
							}
							selections.Add(queue);
						}
					}
					if (selections.Count > 0)
					{
						if (selections.Count > 1)
						{
							form_データ選択 = new データ選択();
							form_データ選択.s_location = Control.MousePosition;
							form_データ選択.s_al.Clear();
							foreach (Program.QUEUE entry in selections)
							{
								form_データ選択.s_al.Add(entry);
							}
							form_データ選択.ShowDialog();
							// Cancelling the dialog here also clears s_draw.
							if (s_データ選択_pos == -1)
							{
								s_draw = false;
								return;
							}
							queue = (Program.QUEUE)selections[s_データ選択_pos];
						}
						else
						{
							queue = (Program.QUEUE)selections[0];
						}
						// The new データ変更 window is stored on the item itself, and only items
						// without one reach this point. An open 画像表示 window of a "B1" item is
						// closed first.
						inp = (Program.INP_DATA)l.al_DATA[queue.INT[1]];
						inp.form_データ変更 = new データ変更();
						inp.form_データ変更.s_pos = queue.INT[1];
						if (inp.w_attr == "B1" && inp.form_画像表示 != null)
						{
							inp.form_画像表示.Close();
						}
						データ変更 form_データ変更 = inp.form_データ変更;
						// AutoScrollPosition is zero or negative once 画面P is scrolled. Adding it
						// turns the picture-box point into one relative to the visible panel
						// before SET_表示位置 places the window using s_size_データ変更 and the item's
						// rect.
						form_データ変更.s_location = SET_表示位置(new Point(e.Location.X + 画面P.AutoScrollPosition.X, e.Location.Y + 画面P.AutoScrollPosition.Y), s_size_データ変更, inp.rect);
						all_disp();
						inp.form_データ変更.Show();
						return;
					}
				}
				if (s_haikei_maint)
				{
					selections.Clear();
					foreach (Program.QUEUE order in l.al_表示順)
					{
						if (order.al.Count == 0 || order.INT[1] != 1)
						{
							continue;
						}
						foreach (int dataIndex in order.al)
						{
							disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
							if ((s_メニュー明細 == null || s_メニュー明細.ID == disp.data_class) && disp.kiten.X - l.i_change_size <= e.X && disp.kiten.X + l.i_change_size >= e.X && disp.kiten.Y - l.i_change_size <= e.Y && disp.kiten.Y + l.i_change_size >= e.Y)
							{
								// Clicking the background item that is already open in 背景変更
								// (s_haikei_pos) only redraws the map and focuses that window.
								if (s_form_背景変更 != null && s_haikei_pos == dataIndex)
								{
									all_disp();
									s_form_背景変更.Focus();
									return;
								}
								queue = new Program.QUEUE();
								queue.INT[0] = 1;
								queue.INT[1] = dataIndex;
								queue.INT[2] = disp.al_pos.Count;
								queue.STR[0] = disp.data_class;
								queue.STR[1] = (string)disp.al_attr[0];
								if (disp.al_name.Count > 0)
								{
									queue.STR[2] = ((Program.TEXT)disp.al_name[0]).VALUE;
								}
								selections.Add(queue);
							}
						}
					}
					if (selections.Count > 0)
					{
						if (selections.Count > 1)
						{
							form_データ選択 = new データ選択();
							form_データ選択.s_location = Control.MousePosition;
							form_データ選択.s_al.Clear();
							foreach (Program.QUEUE entry in selections)
							{
								form_データ選択.s_al.Add(entry);
							}
							form_データ選択.ShowDialog();
							if (s_データ選択_pos == -1)
							{
								return;
							}
							queue = (Program.QUEUE)selections[s_データ選択_pos];
						}
						else
						{
							queue = (Program.QUEUE)selections[0];
						}
						// Only one 背景変更 window exists at a time, so the old one is closed.
						// s_haikei_pos and the new window's s_pos both hold the chosen index into
						// l.al_DISP.
						if (s_form_背景変更 != null)
						{
							s_form_背景変更.Close();
						}
						disp = (Program.DISP_DATA)l.al_DISP[queue.INT[1]];
						s_form_背景変更 = new 背景変更();
						s_haikei_pos = queue.INT[1];
						s_form_背景変更.s_pos = queue.INT[1];
						背景変更 form_背景変更 = s_form_背景変更;
						form_背景変更.s_location = SET_表示位置(new Point(e.Location.X + 画面P.AutoScrollPosition.X, e.Location.Y + 画面P.AutoScrollPosition.Y), s_size_背景変更, disp.rect);
						all_disp();
						s_form_背景変更.Show();
						return;
					}
				}
			}
			// s_pos is the index of an input item whose データ変更 window is open, and the window's
			// s_op mode decides what the click does.
			if (s_pos > -1 && !l.ML_move)
			{
				inp = (Program.INP_DATA)l.al_DATA[s_pos];
				// s_op 1 moves the base point to the click. With s_平行移動 set, every point of
				// s_inp.al_pos is shifted by the click minus the old base before the base is
				// overwritten. For example, base ido 1000, point ido 1200 and click ido 1500 give
				// point ido 1700. The base text fields come from coordinate.MOJI after BYO_TO_DO.
				if (inp.form_データ変更.s_op == 1)
				{
					for (int i = 0; i < inp.form_データ変更.s_inp.al_pos.Count; i++)
					{
						if (inp.form_データ変更.s_平行移動)
						{
							iti = (Program.ITI)inp.form_データ変更.s_inp.al_pos[i];
							iti.ido = iti.ido - inp.form_データ変更.s_inp.IDO.BYO10000 + clickIti.ido;
							iti.keido = iti.keido - inp.form_データ変更.s_inp.KEIDO.BYO10000 + clickIti.keido;
						}
					}
					coordinate.BYO10000 = clickIti.ido;
					coordinate.BYO_TO_DO();
					inp.form_データ変更.s_基点緯度_in = inp.form_データ変更.s_基点緯度 = coordinate.MOJI;
					inp.form_データ変更.s_inp.IDO.BYO10000 = clickIti.ido;
					coordinate.BYO10000 = clickIti.keido;
					coordinate.BYO_TO_DO();
					inp.form_データ変更.s_基点経度_in = inp.form_データ変更.s_基点経度 = coordinate.MOJI;
					inp.form_データ変更.s_inp.KEIDO.BYO10000 = clickIti.keido;
					all_disp();
					inp.form_データ変更.Invalidate();
					return;
				}
				// s_op 10 adds line points until s_line_end is set. The first attribute becomes
				// "A2", "A3" or "A4" from s_face and s_face_fill before the point is checked, so
				// it changes even when the point is dropped for equalling the last one. Shift and
				// Alt lock the axis as in the 移動 branch.
				if (inp.form_データ変更.s_op == 10 && !inp.form_データ変更.s_line_end)
				{
					inp.form_データ変更.s_line = true;
					if (!inp.form_データ変更.s_face)
					{
						inp.form_データ変更.s_inp.al_attr[0] = "A2";
					}
					else if (!inp.form_データ変更.s_face_fill)
					{
						inp.form_データ変更.s_inp.al_attr[0] = "A3";
					}
					else
					{
						inp.form_データ変更.s_inp.al_attr[0] = "A4";
					}
					if (inp.form_データ変更.s_inp.al_pos.Count > 0)
					{
						iti = (Program.ITI)inp.form_データ変更.s_inp.al_pos[inp.form_データ変更.s_inp.al_pos.Count - 1];
						if (s_key_Shift)
						{
							clickIti.keido = iti.keido;
						}
						if (s_key_Alt)
						{
							clickIti.ido = iti.ido;
						}
						if (clickIti.ido == iti.ido && clickIti.keido == iti.keido)
						{
							return;
						}
					}
					Program.ITI value = new Program.ITI(clickIti.keido, clickIti.ido);
					inp.form_データ変更.s_inp.al_pos.Add(value);
					all_disp();
					return;
				}
			}
			// The same two modes apply to the open 背景変更 window, working on s_disp. Here s_平行移動 is
			// tested once, before the loop.
			if (s_haikei_pos > -1 && !l.ML_move)
			{
				if (s_form_背景変更.s_op == 1)
				{
					if (s_form_背景変更.s_平行移動)
					{
						for (int i = 0; i < s_form_背景変更.s_disp.al_pos.Count; i++)
						{
							iti = (Program.ITI)s_form_背景変更.s_disp.al_pos[i];
							iti.ido = iti.ido - s_form_背景変更.s_disp.IDO.BYO10000 + clickIti.ido;
							iti.keido = iti.keido - s_form_背景変更.s_disp.KEIDO.BYO10000 + clickIti.keido;
						}
					}
					coordinate.BYO10000 = clickIti.ido;
					coordinate.BYO_TO_DO();
					s_form_背景変更.s_基点緯度_in = s_form_背景変更.s_基点緯度 = coordinate.MOJI;
					s_form_背景変更.s_disp.IDO.BYO10000 = clickIti.ido;
					coordinate.BYO10000 = clickIti.keido;
					coordinate.BYO_TO_DO();
					s_form_背景変更.s_基点経度_in = s_form_背景変更.s_基点経度 = coordinate.MOJI;
					s_form_背景変更.s_disp.KEIDO.BYO10000 = clickIti.keido;
					all_disp();
					s_form_背景変更.Invalidate();
					return;
				}
				if (s_form_背景変更.s_op == 10)
				{
					if (s_form_背景変更.s_line_end)
					{
						return;
					}
					if (s_form_背景変更.s_disp.al_pos.Count > 0)
					{
						iti = (Program.ITI)s_form_背景変更.s_disp.al_pos[s_form_背景変更.s_disp.al_pos.Count - 1];
						if (s_key_Shift)
						{
							clickIti.keido = iti.keido;
						}
						if (s_key_Alt)
						{
							clickIti.ido = iti.ido;
						}
						if (clickIti.ido == iti.ido && clickIti.keido == iti.keido)
						{
							return;
						}
					}
					Program.ITI value2 = new Program.ITI(clickIti.keido, clickIti.ido);
					s_form_背景変更.s_disp.al_pos.Add(value2);
					all_disp();
					return;
				}
			}
			// データ入力: in line mode (s_line set, s_line_end not set), clicks append points with the
			// Shift and Alt axis lock. Otherwise, a click that does not end a drag sets the base
			// point, writing the same text into 基点緯度 and 基点緯度_in and into 基点経度 and 基点経度_in.
			if (s_form_データ入力 != null && !l.ML_move)
			{
				if (s_form_データ入力.s_line && !s_form_データ入力.s_line_end)
				{
					if (s_form_データ入力.s_inp.al_pos.Count > 0)
					{
						iti = (Program.ITI)s_form_データ入力.s_inp.al_pos[s_form_データ入力.s_inp.al_pos.Count - 1];
						if (s_key_Shift)
						{
							clickIti.keido = iti.keido;
						}
						if (s_key_Alt)
						{
							clickIti.ido = iti.ido;
						}
						if (clickIti.ido == iti.ido && clickIti.keido == iti.keido)
						{
							return;
						}
					}
					Program.ITI value3 = new Program.ITI(clickIti.keido, clickIti.ido);
					s_form_データ入力.s_inp.al_pos.Add(value3);
					all_disp();
					return;
				}
				// A release after a drag is ignored only for the base point; line points were
				// already handled above.
				if (s_after_move)
				{
					s_after_move = false;
					return;
				}
				coordinate.BYO10000 = clickIti.ido;
				coordinate.BYO_TO_DO();
				s_form_データ入力.s_基点緯度 = s_form_データ入力.s_基点緯度_in = coordinate.MOJI;
				coordinate.BYO10000 = clickIti.keido;
				coordinate.BYO_TO_DO();
				s_form_データ入力.s_基点経度 = s_form_データ入力.s_基点経度_in = coordinate.MOJI;
				all_disp();
				return;
			}
			// 背景データ入力 works the same way. In addition, a Ctrl-click once the shape has at least
			// three points closes it: a copy of the first point is appended and s_line_end is set.
			// For example, with P0 and P1 entered, a Ctrl-click at P2 gives P0, P1, P2, P0.
			if (s_form_背景データ入力 != null && !l.ML_move)
			{
				if (s_form_背景データ入力.s_line && !s_form_背景データ入力.s_line_end)
				{
					if (s_form_背景データ入力.s_disp.al_pos.Count > 0)
					{
						iti = (Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_form_背景データ入力.s_disp.al_pos.Count - 1];
						if (s_key_Shift)
						{
							clickIti.keido = iti.keido;
						}
						if (s_key_Alt)
						{
							clickIti.ido = iti.ido;
						}
						if (clickIti.ido == iti.ido && clickIti.keido == iti.keido)
						{
							return;
						}
					}
					Program.ITI value4 = new Program.ITI(clickIti.keido, clickIti.ido);
					s_form_背景データ入力.s_disp.al_pos.Add(value4);
					if (s_key_Ctrl && s_form_背景データ入力.s_disp.al_pos.Count >= 3)
					{
						iti = (Program.ITI)s_form_背景データ入力.s_disp.al_pos[0];
						Program.ITI value5 = new Program.ITI(iti.keido, iti.ido);
						s_form_背景データ入力.s_disp.al_pos.Add(value5);
						s_form_背景データ入力.s_line_end = true;
					}
					all_disp();
					return;
				}
				if (s_after_move)
				{
					s_after_move = false;
					return;
				}
				coordinate.BYO10000 = clickIti.ido;
				coordinate.BYO_TO_DO();
				s_form_背景データ入力.s_基点緯度 = s_form_背景データ入力.s_基点緯度_in = coordinate.MOJI;
				coordinate.BYO10000 = clickIti.keido;
				coordinate.BYO_TO_DO();
				s_form_背景データ入力.s_基点経度 = s_form_背景データ入力.s_基点経度_in = coordinate.MOJI;
				all_disp();
				return;
			}
			// Person markers in the 助け合い work; in any other work the loop exits at once. A named
			// item of class st_対象者ID or st_支援者ID is hit when the click lies within its 半径 of
			// kiten.
			selections.Clear();
			for (int i = 0; i < l.al_DATA.Count; i++)
			{
				if (l.st_業務 != "助け合い")
				{
					break;
				}
				inp = (Program.INP_DATA)l.al_DATA[i];
				if (inp.al_name.Count == 0 || (inp.data_class != l.st_対象者ID && inp.data_class != l.st_支援者ID) || Program.CalcDistance(inp.kiten, e.Location) > inp.半径)
				{
					continue;
				}
				// Clicking at or below the marker centre with the Excel link usable opens the
				// Excel path. Clicking above the centre, having no link, or an item whose display
				// window is already open leads to the detail windows. Each side keeps only items
				// that pass its own skip test.
				if (inp.kiten.Y > e.Y || !l.b_EXCEL連携 || l.al_EXCEL表示.Count == 0 || inp.form_対象者表示 != null || inp.form_支援者表示 != null)
				{
					if (!Program.入力データ読み飛ばし(inp))
					{
						continue;
					}
				}
				else
				{
					found = 0;
					foreach (Program.参照 excelRef in l.al_EXCEL表示)
					{
						if (inp.data_class == excelRef.st_参照ID)
						{
							manage = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(inp.data_class)];
							if (Program.入力データ読み飛ばし(inp) || manage.ATTR[10] != 0)
							{
								found = 1;
								break;
							}
						}
					}
					if (found == 0)
					{
						continue;
					}
				}
				queue = new Program.QUEUE();
				queue.INT[0] = 2;
				queue.INT[1] = i;
				queue.INT[2] = inp.al_pos.Count;
				queue.STR[0] = inp.data_class;
				queue.STR[1] = (string)inp.al_attr[0];
				if (inp.al_name.Count > 0)
				{
					queue.STR[2] = ((Program.TEXT)inp.al_name[0]).VALUE;
				}
				selections.Add(queue);
			}
			if (selections.Count > 0)
			{
				if (selections.Count > 1)
				{
					form_データ選択 = new データ選択();
					form_データ選択.s_location = Control.MousePosition;
					form_データ選択.s_al.Clear();
					foreach (Program.QUEUE entry in selections)
					{
						form_データ選択.s_al.Add(entry);
					}
					form_データ選択.ShowDialog();
					if (s_データ選択_pos == -1)
					{
						return;
					}
					queue = (Program.QUEUE)selections[s_データ選択_pos];
				}
				else
				{
					queue = (Program.QUEUE)selections[0];
				}
				// The same test as in the loop decides, for the chosen item, between the person
				// windows and the Excel path.
				inp = (Program.INP_DATA)l.al_DATA[queue.INT[1]];
				if (inp.kiten.Y > e.Y || !l.b_EXCEL連携 || l.al_EXCEL表示.Count == 0 || inp.form_対象者表示 != null || inp.form_支援者表示 != null)
				{
					// With 対象者支援者変更TSMI unchecked, each person has a view window kept on the item.
					// It is made and shown at the first click and focused at later clicks.
					if (!対象者支援者変更TSMI.Checked)
					{
						if (inp.data_class == l.st_対象者ID)
						{
							if (inp.form_対象者表示 == null)
							{
								inp.form_対象者表示 = new 対象者表示();
								inp.form_対象者表示.s_データ番号 = inp.データ番号;
								// Window placement: left is the form's X plus the tool strip width
								// plus the click X, corrected by the scroll offset, and top is
								// built the same way from the form's Y. A window whose right edge
								// would reach l.p_max_size.X opens to the left of the click
								// instead.
								left = Location.X + l.s_size_業務TS.Width + e.X + 画面P.AutoScrollPosition.X;
								top = Location.Y + e.Y + 画面P.AutoScrollPosition.Y;
								if (left + l.s_対象者表示.Width >= l.p_max_size.X)
								{
									left -= l.s_対象者表示.Width;
								}
								// Vertically, the window opens above the click when it would pass
								// l.p_max_size.Y, and otherwise 60 pixels plus the marker's
								// under_Y - kiten.Y below it. For example, top 300, height 200,
								// under_Y - kiten.Y = 20 and p_max_size.Y 1000 give 520, which
								// fits, so top becomes 380.
								if (top + l.s_対象者表示.Height + inp.under_Y - inp.kiten.Y > l.p_max_size.Y)
								{
									top -= l.s_対象者表示.Height;
								}
								else
								{
									top += 60 + inp.under_Y - inp.kiten.Y;
								}
								inp.form_対象者表示.s_location = new Point(left, top);
								inp.form_対象者表示.Show();
							}
							else
							{
								inp.form_対象者表示.Focus();
							}
						}
						else if (inp.form_支援者表示 == null)
						{
							inp.form_支援者表示 = new 支援者表示();
							inp.form_支援者表示.s_データ番号 = inp.データ番号;
							left = Location.X + l.s_size_業務TS.Width + e.X + 画面P.AutoScrollPosition.X;
							top = Location.Y + e.Y + 画面P.AutoScrollPosition.Y;
							if (left + l.s_支援者表示.Width >= l.p_max_size.X)
							{
								left -= l.s_支援者表示.Width;
							}
							if (top + l.s_支援者表示.Height + inp.under_Y - inp.kiten.Y > l.p_max_size.Y)
							{
								top -= l.s_支援者表示.Height;
							}
							else
							{
								top += 60 + inp.under_Y - inp.kiten.Y;
							}
							inp.form_支援者表示.s_location = new Point(left, top);
							inp.form_支援者表示.Show();
						}
						else
						{
							inp.form_支援者表示.Focus();
						}
					}
					else if (inp.data_class == l.st_対象者ID)
					{
						// With the menu checked, one shared change window is used. The other
						// person type's window is closed, as is a 対象者変更 window for another データ番号.
						// A new window is made only when s_form_対象者変更 is null at that point;
						// otherwise the existing one is focused.
						if (s_form_支援者変更 != null)
						{
							s_form_支援者変更.Close();
						}
						if (s_form_対象者変更 != null && s_form_対象者変更.s_データ番号 != inp.データ番号)
						{
							s_form_対象者変更.Close();
						}
						if (s_form_対象者変更 == null)
						{
							s_form_対象者変更 = new 対象者変更();
							s_form_対象者変更.s_データ番号 = inp.データ番号;
							left = Location.X + l.s_size_業務TS.Width + e.X + 画面P.AutoScrollPosition.X;
							top = Location.Y + e.Y + 画面P.AutoScrollPosition.Y;
							if (left + l.s_対象者変更.Width >= l.p_max_size.X)
							{
								left -= l.s_対象者変更.Width;
							}
							if (top + l.s_対象者変更.Height + inp.under_Y - inp.kiten.Y > l.p_max_size.Y)
							{
								top -= l.s_対象者変更.Height;
							}
							else
							{
								top += 60 + inp.under_Y - inp.kiten.Y;
							}
							s_form_対象者変更.s_location = new Point(left, top);
							s_form_対象者変更.Show();
						}
						else
						{
							s_form_対象者変更.Focus();
						}
					}
					else
					{
						if (s_form_対象者変更 != null)
						{
							s_form_対象者変更.Close();
						}
						if (s_form_支援者変更 != null && s_form_支援者変更.s_データ番号 != inp.データ番号)
						{
							s_form_支援者変更.Close();
						}
						if (s_form_支援者変更 == null)
						{
							s_form_支援者変更 = new 支援者変更();
							s_form_支援者変更.s_データ番号 = inp.データ番号;
							left = Location.X + l.s_size_業務TS.Width + e.X + 画面P.AutoScrollPosition.X;
							top = Location.Y + e.Y + 画面P.AutoScrollPosition.Y;
							if (left + l.s_支援者変更.Width >= l.p_max_size.X)
							{
								left -= l.s_支援者変更.Width;
							}
							if (top + l.s_支援者変更.Height + inp.under_Y - inp.kiten.Y > l.p_max_size.Y)
							{
								top -= l.s_支援者変更.Height;
							}
							else
							{
								top += 60 + inp.under_Y - inp.kiten.Y;
							}
							s_form_支援者変更.s_location = new Point(left, top);
							s_form_支援者変更.Show();
						}
						else
						{
							s_form_支援者変更.Focus();
						}
					}
					all_disp();
					return;
				}
				// Excel path: reference becomes the l.al_EXCEL表示 entry whose st_参照ID matches the
				// item's class. The text to write is the item's first name passed through
				// Omit_改行空白.
				reference = (Program.参照)l.al_EXCEL表示[0];
				for (int i = 0; i < l.al_EXCEL表示.Count; i++)
				{
					reference = (Program.参照)l.al_EXCEL表示[i];
					if (inp.data_class == reference.st_参照ID)
					{
						break;
					}
				}
				text = ((Program.TEXT)inp.al_name[0]).VALUE;
				Program.Omit_改行空白(ref text);
				// While l.objClassType is null, the Excel instance is rebuilt. A leftover objApp
				// reference is released, a running process with id l.i_エクセルID is killed, and a new
				// Excel.Application is created through its ProgID, with its process id stored by
				// エクセルプロセス取得.
				if ((object)l.objClassType == null)
				{
					if (l.objApp != null)
					{
						Marshal.ReleaseComObject(l.objApp);
						l.objApp = null;
					}
					foreach (Process process in Process.GetProcesses())
					{
						if (process.Id == l.i_エクセルID)
						{
							Process processById = Process.GetProcessById(l.i_エクセルID);
							processById.Kill();
							break;
						}
					}
					l.objClassType = Type.GetTypeFromProgID("Excel.Application");
					l.objApp = Activator.CreateInstance(l.objClassType);
					l.i_エクセルID = Program.エクセルプロセス取得();
				}
				// Workbooks.Open is called late-bound, with the file name as the first argument
				// and Type.Missing for the rest. It is tried first with 13 arguments and then once
				// more with 15. A second failure stores the message in l.st_ERR and returns with
				// no message box.
				l.objBooks = l.objApp.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, l.objApp, null);
				attempt = 0;
				while (true)
				{
					try
					{
						if (attempt == 0)
						{
							args = new object[13];
						}
						else
						{
							args = new object[15];
						}
						for (int j = 0; j < args.Length; j++)
						{
							args[j] = Type.Missing;
						}
						args[0] = reference.st_参照ファイル;
						l.objBook = l.objBooks.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, l.objBooks, args);
					}
					catch (Exception ex)
					{
						if (attempt == 0)
						{
							attempt = 1;
							if (l.objBook != null)
							{
								Marshal.ReleaseComObject(l.objBook);
								l.objSheets = null;
							}
							continue;
						}
						l.st_ERR = "INITIAL-3 " + ex;
						return;
					}
					break;
				}
				// On the sheet named st_シート名, the text goes into the range st_カラム, alerts are
				// turned off and the book is saved. After a 2-second pause, Excel is told to quit.
				try
				{
					l.objSheets = l.objBook.GetType().InvokeMember("Sheets", BindingFlags.GetProperty, null, l.objBook, null);
					foreach (object sheet in (IEnumerable)l.objSheets)
					{
						l.objSheetName = sheet.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, sheet, null);
						if ((string)l.objSheetName == reference.st_シート名)
						{
							args = new object[2];
							args[0] = reference.st_カラム;
							args[1] = Type.Missing;
							l.objRange = sheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, sheet, args);
							args = new object[1];
							args[0] = text;
							l.objRange.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, l.objRange, args);
							args = new object[1];
							args[0] = false;
							l.objApp.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, l.objApp, args);
							l.objBook.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, l.objBook, null);
							Thread.Sleep(2000);
							l.objApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, l.objApp, null);
							// The COM references are released from the range first to the
							// application last, and l.objClassType is cleared so the next click
							// builds a new instance. Process.Start then opens the saved file
							// through the shell.
							if (l.objRange != null)
							{
								Marshal.ReleaseComObject(l.objRange);
								l.objRange = null;
							}
							if (l.objSheets != null)
							{
								Marshal.ReleaseComObject(l.objSheets);
								l.objSheets = null;
							}
							if (l.objBook != null)
							{
								Marshal.ReleaseComObject(l.objBook);
								l.objBook = null;
							}
							if (l.objBooks != null)
							{
								Marshal.ReleaseComObject(l.objBooks);
								l.objBooks = null;
							}
							if (l.objApp != null)
							{
								Marshal.ReleaseComObject(l.objApp);
								l.objApp = null;
							}
							l.objClassType = null;
							Process.Start(reference.st_参照ファイル);
							l.ML_on = false;
							s_draw = false;
							return;
						}
					}
					// With no sheet of that name, nothing is written and Quit is not called, so
					// the COM references stay in l. Any exception is shown in a message box with
					// its stack trace.
					all_disp();
				}
				catch (Exception ex)
				{
					MessageBox.Show("例外が発生しました。\n例外の発生源：" + ex.StackTrace + "\n例外の内容：" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					all_disp();
				}
				return;
			}
			// Excel link for other data classes, in any work. A named item that is neither person
			// class and has no open データ変更 window is handled when a matching l.al_EXCEL表示 entry
			// exists and the item's 文字範囲 contains the click. It also needs 入力データ読み飛ばし to return
			// true or ATTR[10] of its ID to be non-zero.
			for (int i = 0; i < l.al_DATA.Count; i++)
			{
				if (!l.b_EXCEL連携 || l.al_EXCEL表示.Count == 0)
				{
					break;
				}
				inp = (Program.INP_DATA)l.al_DATA[i];
				if (inp.al_name.Count == 0 || inp.data_class == l.st_対象者ID || inp.data_class == l.st_支援者ID || inp.form_データ変更 != null)
				{
					continue;
				}
				foreach (Program.参照 excelRef in l.al_EXCEL表示)
				{
					if (excelRef.st_参照ID != inp.data_class)
					{
						continue;
					}
					// A miss on the text bounds ends the search for this item, even if other
					// entries share its class.
					if (!Program.IsIn(e.Location, inp.文字範囲))
					{
						break;
					}
					manage = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(inp.data_class)];
					if (!Program.入力データ読み飛ばし(inp) && manage.ATTR[10] == 0)
					{
						continue;
					}
					text = ((Program.TEXT)inp.al_name[0]).VALUE;
					Program.Omit_改行空白(ref text);
					if ((object)l.objClassType == null)
					{
						if (l.objApp != null)
						{
							Marshal.ReleaseComObject(l.objApp);
							l.objApp = null;
						}
						foreach (Process process in Process.GetProcesses())
						{
							if (process.Id == l.i_エクセルID)
							{
								Process processById = Process.GetProcessById(l.i_エクセルID);
								processById.Kill();
								break;
							}
						}
						l.objClassType = Type.GetTypeFromProgID("Excel.Application");
						l.objApp = Activator.CreateInstance(l.objClassType);
						l.i_エクセルID = Program.エクセルプロセス取得();
					}
					l.objBooks = l.objApp.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, l.objApp, null);
					attempt = 0;
					while (true)
					{
						try
						{
							if (attempt == 0)
							{
								args = new object[13];
							}
							else
							{
								args = new object[15];
							}
							for (int j = 0; j < args.Length; j++)
							{
								args[j] = Type.Missing;
							}
							args[0] = excelRef.st_参照ファイル;
							l.objBook = l.objBooks.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, l.objBooks, args);
							break;
						}
						catch (Exception ex)
						{
							if (attempt == 0)
							{
								attempt = 1;
								if (l.objBook != null)
								{
									Marshal.ReleaseComObject(l.objBook);
									l.objSheets = null;
								}
								continue;
							}
							l.st_ERR = "INITIAL-3 " + ex;
							return;
						}
					}
					try
					{
						l.objSheets = l.objBook.GetType().InvokeMember("Sheets", BindingFlags.GetProperty, null, l.objBook, null);
						foreach (object sheet in (IEnumerable)l.objSheets)
						{
							l.objSheetName = sheet.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, sheet, null);
							if ((string)l.objSheetName == excelRef.st_シート名)
							{
								args = new object[2];
								args[0] = excelRef.st_カラム;
								args[1] = Type.Missing;
								l.objRange = sheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, sheet, args);
								args = new object[1];
								args[0] = text;
								l.objRange.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, l.objRange, args);
								args = new object[1];
								args[0] = false;
								l.objApp.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, l.objApp, args);
								l.objBook.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, l.objBook, null);
								Thread.Sleep(2000);
								l.objApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, l.objApp, null);
								if (l.objRange != null)
								{
									Marshal.ReleaseComObject(l.objRange);
									l.objRange = null;
								}
								if (l.objSheets != null)
								{
									Marshal.ReleaseComObject(l.objSheets);
									l.objSheets = null;
								}
								if (l.objBook != null)
								{
									Marshal.ReleaseComObject(l.objBook);
									l.objBook = null;
								}
								if (l.objBooks != null)
								{
									Marshal.ReleaseComObject(l.objBooks);
									l.objBooks = null;
								}
								if (l.objApp != null)
								{
									Marshal.ReleaseComObject(l.objApp);
									l.objApp = null;
								}
								l.objClassType = null;
								Process.Start(excelRef.st_参照ファイル);
								l.ML_on = false;
								s_draw = false;
								return;
							}
						}
						// Without a matching sheet, the reference search for this item ends and
						// the scan moves on to the next item.
						break;
					}
					catch (Exception ex)
					{
						MessageBox.Show("例外が発生しました。\n例外の発生源：" + ex.StackTrace + "\n例外の内容：" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
			// Mutual-aid entries: "C2" items of a registered mutual-aid class whose kiten_rect
			// contains the click open a view window, or the shared change window when the change
			// menu is checked. Only the first hit is handled. They belong to the other works, where
			// the menus offer 助け合いマップ登録/変更; the 助け合い work has its people above.
			for (int i = 0; i < l.al_DATA.Count; i++)
			{
				if (l.st_業務 == "助け合い")
				{
					break;
				}
				inp = (Program.INP_DATA)l.al_DATA[i];
				if (!Program.入力データ読み飛ばし(inp) || inp.w_attr != "C2")
				{
					continue;
				}
				found = 0;
				foreach (string id in l.al_助け合いID)
				{
					if (id == inp.data_class)
					{
						found = 1;
						break;
					}
				}
				if (found == 0 || !Program.IsIn(e.Location, inp.kiten_rect))
				{
					continue;
				}
				if (!助け合いマップ変更TSMI.Checked)
				{
					if (inp.form_助け合いマップ照会 == null)
					{
						inp.form_助け合いマップ照会 = new 助け合いマップ照会();
						inp.form_助け合いマップ照会.s_データ番号 = inp.データ番号;
						left = Location.X + l.s_size_業務TS.Width + e.X + 画面P.AutoScrollPosition.X;
						top = Location.Y + e.Y + 画面P.AutoScrollPosition.Y;
						if (left + l.s_助け合いマップ照会.Width >= l.p_max_size.X)
						{
							left -= l.s_助け合いマップ照会.Width;
						}
						if (top + l.s_助け合いマップ照会.Height + inp.under_Y - inp.kiten.Y > l.p_max_size.Y)
						{
							top -= l.s_助け合いマップ照会.Height;
						}
						else
						{
							top += 60 + inp.under_Y - inp.kiten.Y;
						}
						inp.form_助け合いマップ照会.s_location = new Point(left, top);
						inp.form_助け合いマップ照会.Show();
						return;
					}
					inp.form_助け合いマップ照会.Focus();
					return;
				}
				if (s_form_助け合いマップ変更 != null && s_form_助け合いマップ変更.s_データ番号 != inp.データ番号)
				{
					s_form_助け合いマップ変更.Close();
				}
				if (s_form_助け合いマップ変更 == null)
				{
					s_form_助け合いマップ変更 = new 助け合いマップ変更();
					s_form_助け合いマップ変更.s_データ番号 = inp.データ番号;
					left = Location.X + l.s_size_業務TS.Width + e.X + 画面P.AutoScrollPosition.X;
					top = Location.Y + e.Y + 画面P.AutoScrollPosition.Y;
					if (left + l.s_助け合いマップ変更.Width >= l.p_max_size.X)
					{
						left -= l.s_助け合いマップ変更.Width;
					}
					if (top + l.s_助け合いマップ変更.Height + inp.under_Y - inp.kiten.Y > l.p_max_size.Y)
					{
						top -= l.s_助け合いマップ変更.Height;
					}
					else
					{
						top += 60 + inp.under_Y - inp.kiten.Y;
					}
					s_form_助け合いマップ変更.s_location = new Point(left, top);
					s_form_助け合いマップ変更.Show();
					return;
				}
				s_form_助け合いマップ変更.Focus();
				return;
			}
			// A drag over 5 pixels in both directions: Alt stores it as the print rectangle, Ctrl
			// opens 選択表示 for it, and otherwise the view zooms to it.
			if (rectangle.Width > 5 && rectangle.Height > 5)
			{
				if (s_key_Alt)
				{
					s_print_rect.X = rectangle.X;
					s_print_rect.Y = rectangle.Y;
					s_print_rect.Width = rectangle.Width;
					s_print_rect.Height = rectangle.Height;
					画面PB.Invalidate();
					return;
				}
				if (s_key_Ctrl)
				{
					s_key_Ctrl = false;
					if (l.al_表示順.Count == 0)
					{
						s_msg = "入力データが在りません。";
						画面PB.Invalidate();
						return;
					}
					// hitCount counts display entries, not items. Each entry stops at its first
					// eligible input item whose rect overlaps the drag rectangle, edges included.
					int hitCount = 0;
					foreach (Program.QUEUE order in l.al_表示順)
					{
						if (order.al.Count == 0 || order.INT[1] != 2)
						{
							continue;
						}
						for (int i = 0; i < order.al.Count; i++)
						{
							inp = (Program.INP_DATA)l.al_DATA[(int)order.al[i]];
							manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
							if (manage.ATTR[0] != 0 && ((string)inp.al_attr[0]).Substring(0, 1) != "C" && rectangle.Top <= inp.rect.Bottom && rectangle.Bottom >= inp.rect.Top && rectangle.Right >= inp.rect.Left && rectangle.Left <= inp.rect.Right)
							{
								hitCount++;
								break;
							}
						}
					}
					if (hitCount == 0)
					{
						s_msg = "対象入力データが在りません。";
						画面PB.Invalidate();
						return;
					}
					選択表示 form_選択表示 = new 選択表示();
					form_選択表示.s_rect = rectangle;
					form_選択表示.Show();
					画面PB.Invalidate();
					return;
				}
				// Zoom: the new centre is the midpoint of the press and release positions, with
				// startIti as the press point.
				l.disp_center.ido = (clickIti.ido + startIti.ido) / 2L;
				l.disp_center.keido = (clickIti.keido + startIti.keido) / 2L;
				if (l.b_印刷イメージ && l.st_PrinterName != "")
				{
					s_center = true;
				}
				// The scale is divided by the smaller of the two fit ratios, so the whole
				// rectangle fits. With p_max_size 1000 by 800 and a 200 by 100 rectangle, ratioX
				// is 5 and ratioY is 8, so a scale of 5000 becomes 1000. The result is truncated
				// to an int and never goes below 12.
				float ratioX = (float)l.p_max_size.X / (float)rectangle.Width;
				float ratioY = (float)l.p_max_size.Y / (float)rectangle.Height;
				if (ratioX > ratioY)
				{
					l.i_scale = (int)(l.i_scale / ratioY);
				}
				else
				{
					l.i_scale = (int)(l.i_scale / ratioX);
				}
				if (l.i_scale < 12)
				{
					l.i_scale = 12;
				}
				画面PB.Invalidate();
				return;
			}
			// An Esc-click selects the single nearest line that is not yet selected, with no
			// distance limit. Here queue.INT[0] holds the data index (-1 for none) and INT[1] is 1
			// for input data and 2 for background data. Input lines skip the usual ID, "B1" and
			// "C" cases and also items whose kiten.X is -999999.
			if (s_key_Esc)
			{
				minDistance = double.MaxValue;
				queue.INT[0] = -1;
				foreach (Program.QUEUE order in l.al_表示順)
				{
					if (order.al.Count == 0 || order.INT[1] != 2)
					{
						continue;
					}
					foreach (int dataIndex in order.al)
					{
						inp = (Program.INP_DATA)l.al_DATA[dataIndex];
						manage = (Program.INP_MANAGE)l.al_ID[order.INT[2]];
						if (manage.ATTR[0] == 0 || (string)inp.al_attr[0] == "B1" || ((string)inp.al_attr[0]).Substring(0, 1) == "C" || inp.al_pos.Count == 0 || inp.kiten.X == -999999 || inp.bSelect)
						{
							continue;
						}
						for (int i = 0; i < inp.al_pos.Count - 1; i++)
						{
							// When 点線分垂線設定 returns true, only its distance counts; otherwise both
							// end points are measured. Strictly smaller distances win, so on a tie
							// the first item found is kept.
							if (Program.点線分垂線設定(clickIti, (Program.ITI)inp.al_pos[i], (Program.ITI)inp.al_pos[i + 1], ref startIti, ref distance))
							{
								if (distance < minDistance)
								{
									queue.INT[0] = dataIndex;
									queue.INT[1] = 1;
									minDistance = distance;
								}
							}
							else
							{
								distance = Program.CalcDistance(clickIti, (Program.ITI)inp.al_pos[i]);
								if (distance < minDistance)
								{
									queue.INT[0] = dataIndex;
									queue.INT[1] = 1;
									minDistance = distance;
								}
								distance = Program.CalcDistance(clickIti, (Program.ITI)inp.al_pos[i + 1]);
								if (distance < minDistance)
								{
									queue.INT[0] = dataIndex;
									queue.INT[1] = 1;
									minDistance = distance;
								}
							}
						}
					}
				}
				foreach (Program.QUEUE order in l.al_表示順)
				{
					if (order.al.Count == 0 || order.INT[1] != 1)
					{
						continue;
					}
					foreach (int dataIndex in order.al)
					{
						disp = (Program.DISP_DATA)l.al_DISP[dataIndex];
						if (disp.al_pos.Count == 0 || disp.bSelect)
						{
							continue;
						}
						for (int i = 0; i < disp.al_pos.Count - 1; i++)
						{
							if (Program.点線分垂線設定(clickIti, (Program.ITI)disp.al_pos[i], (Program.ITI)disp.al_pos[i + 1], ref startIti, ref distance))
							{
								if (distance < minDistance)
								{
									queue.INT[0] = dataIndex;
									queue.INT[1] = 2;
									minDistance = distance;
								}
							}
							else
							{
								distance = Program.CalcDistance(clickIti, (Program.ITI)disp.al_pos[i]);
								if (distance < minDistance)
								{
									queue.INT[0] = dataIndex;
									queue.INT[1] = 2;
									minDistance = distance;
								}
								distance = Program.CalcDistance(clickIti, (Program.ITI)disp.al_pos[i + 1]);
								if (distance < minDistance)
								{
									queue.INT[0] = dataIndex;
									queue.INT[1] = 2;
									minDistance = distance;
								}
							}
						}
					}
				}
				if (queue.INT[0] == -1)
				{
					return;
				}
				// The winner gets bSelect set, which also keeps it out of later Esc picks.
				if (queue.INT[1] == 1)
				{
					inp = (Program.INP_DATA)l.al_DATA[queue.INT[0]];
					inp.bSelect = true;
				}
				else
				{
					disp = (Program.DISP_DATA)l.al_DISP[queue.INT[0]];
					disp.bSelect = true;
				}
				all_disp();
				return;
			}
			// An Alt plain click clears the print rectangle by zeroing its width.
			if (s_key_Alt)
			{
				s_print_rect.Width = 0;
				画面PB.Invalidate();
			}
		}
	}
}
