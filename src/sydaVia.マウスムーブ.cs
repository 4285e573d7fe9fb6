/*
 * Handles pointer movement over the map picture box 画面PB. A chain of tests, checked in order,
 * decides what a move means: dragging a vertex in whichever editing form has one selected, panning
 * the view, tracking a drag end point, showing the cursor's coordinates, or hovering over a
 * background or data item to open its edit form. Each branch converts the pixel position with
 * Program.CALC_座標戻し and writes into shared state, either the Program.L singleton or the open
 * form's point list. It then repaints with Invalidate and returns. The s_draw flag is set on entry
 * and cleared on every exit, so a move that arrives while another is still being handled is
 * dropped. 画面PB_MouseEnter only moves focus to the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
	public partial class sydaVia : System.Windows.Forms.Form
	{
		/// <summary>
		/// Branch order is the priority, because the first matching condition wins. A selected
		/// editing vertex beats panning, and panning beats the hover-to-open checks further down.
		/// </summary>
		private void 画面PB_MouseMove(object sender, MouseEventArgs e)
		{
			System.Collections.ArrayList al_temp = new System.Collections.ArrayList();
			Program.COORDINATE st_coord = new Program.COORDINATE();
			Program.QUEUE st_queue;
			Program.DISP_DATA st_disp;
			Program.INP_MANAGE st_manage;
			Program.INP_DATA st_inp;
			Program.ITI st_iti = new Program.ITI();
			Program.ITI st_iti2 = new Program.ITI();
			Program.ITI st_iti3;
			Program.ITI st_iti4;
			// Shared application state whose button flags (ML_on, MR_on) and points (ML_point,
			// ML2_point) are read and updated below.
			Program.L am_sys_data = Program.L.GetInstance();

			// Reentrancy guard. It stays true while a modal dialog shown below is open, so moves
			// during that dialog are discarded. Every return path resets it, and any new return
			// must do so too.
			if (s_draw == true)
				return;
			s_draw = true;

			// While the right button is down, moves are ignored.
			if (am_sys_data.MR_on == true) {
				s_draw = false;
				return;
			}

			// During a copy drag only the current end point ML2_point is updated before
			// repainting.
			if (am_sys_data.ML_on == true && s_form_データ複写 != null) {
				am_sys_data.ML2_point = new Point(e.X, e.Y);
				画面PB.Invalidate();
				s_draw = false;
				return;
			}

			if (am_sys_data.ML_on == true && s_form_線変更 != null && s_form_線変更.s_pos != -1 && s_form_線変更.s_apt_pos != -1) {
				s_after_move = true;
				// CALC_座標戻し fills st_iti with the map coordinate (ido, keido) of the pixel
				// position.
				Program.CALC_座標戻し(ref st_iti, e.Location);
				st_iti3 = (Program.ITI)s_form_線変更.s_al[s_form_線変更.s_apt_pos];

				// If the dragged vertex is the first or last one and equals the vertex at the
				// other end, the shape is closed, so that other end is moved too to keep it
				// closed. Example: with 5 points where point 0 equals point 4, dragging point 0
				// also moves point 4.
				if (s_form_線変更.s_apt_pos == 0) {
					st_iti4 = (Program.ITI)s_form_線変更.s_al[s_form_線変更.s_al.Count - 1];
					if (st_iti3.ido == st_iti4.ido && st_iti3.keido == st_iti4.keido) {
						st_iti4.ido = st_iti.ido;
						st_iti4.keido = st_iti.keido;
					}
				}
				if (s_form_線変更.s_apt_pos == s_form_線変更.s_al.Count - 1) {
					st_iti4 = (Program.ITI)s_form_線変更.s_al[0];
					if (st_iti3.ido == st_iti4.ido && st_iti3.keido == st_iti4.keido) {
						st_iti4.ido = st_iti.ido;
						st_iti4.keido = st_iti.keido;
					}
				}

				st_iti3.ido = st_iti.ido;
				st_iti3.keido = st_iti.keido;
				// Marks the line-change form's data as modified.
				s_form_線変更.s_modify = true;

				画面PB.Invalidate();
				s_draw = false;
				return;
			}

			if (am_sys_data.ML_on == true && s_form_背景塗潰し != null && s_form_背景塗潰し.s_表示 == 1 && s_move != -1) {
				Program.CALC_座標戻し(ref st_iti, e.Location);
				// Nothing happens while the cursor is still on the handle's own pixel position.
				if (s_form_背景塗潰し.s_apt[s_move] == e.Location) {
					s_draw = false;
					return;
				}
				// On the first move of a fill-edit drag (s_表示 1), s_aL_pos2 is rebuilt from
				// s_aL_pos using newly constructed ITI objects, so the points written below are
				// not the ones in s_aL_pos.
				s_form_背景塗潰し.s_aL_pos2.Clear();
				// Dragging the first handle duplicates the first point at the front, and dragging
				// the last handle duplicates the last point at the end. The drag therefore adds a
				// new end vertex rather than moving the old one. Example: 4 points with s_move 0
				// give 5 entries, and the added copy at index 0 follows the cursor. With s_move 2
				// the result is a plain 4-point copy with index 2 moved.
				if (s_move == 0) {
					st_iti2 = (Program.ITI)s_form_背景塗潰し.s_aL_pos[0];
					st_iti3 = new Program.ITI(st_iti2.keido, st_iti2.ido);
					s_form_背景塗潰し.s_aL_pos2.Add(st_iti3);
					foreach (Program.ITI st_iti5 in s_form_背景塗潰し.s_aL_pos) {
						st_iti3 = new Program.ITI(st_iti5.keido, st_iti5.ido);
						s_form_背景塗潰し.s_aL_pos2.Add(st_iti3);
					}
				} else if (s_move == s_form_背景塗潰し.s_apt.Length - 1) {
					foreach (Program.ITI st_iti5 in s_form_背景塗潰し.s_aL_pos) {
						st_iti3 = new Program.ITI(st_iti5.keido, st_iti5.ido);
						s_form_背景塗潰し.s_aL_pos2.Add(st_iti3);
					}
					st_iti2 = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_form_背景塗潰し.s_apt.Length - 1];
					st_iti3 = new Program.ITI(st_iti2.keido, st_iti2.ido);
					s_form_背景塗潰し.s_aL_pos2.Add(st_iti3);
				} else {
					foreach (Program.ITI st_iti5 in s_form_背景塗潰し.s_aL_pos) {
						st_iti3 = new Program.ITI(st_iti5.keido, st_iti5.ido);
						s_form_背景塗潰し.s_aL_pos2.Add(st_iti3);
					}
				}
				// Switches to state 2, so later moves in the same drag skip the rebuild and take
				// the next branch.
				s_form_背景塗潰し.s_表示 = 2;

				if (s_move == 0) {
					st_iti3 = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[0];
					st_iti3.ido = st_iti.ido;
					st_iti3.keido = st_iti.keido;
				} else if (s_move == s_form_背景塗潰し.s_aL_pos.Count - 1) {
					st_iti3 = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[s_form_背景塗潰し.s_aL_pos2.Count - 1];
					st_iti3.ido = st_iti.ido;
					st_iti3.keido = st_iti.keido;
				} else {
					st_iti3 = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[s_move];
					st_iti3.ido = st_iti.ido;
					st_iti3.keido = st_iti.keido;
				}

				画面PB.Invalidate();
				s_draw = false;
				return;
			}

			// Later moves of the same fill-edit drag only update the copy already built.
			if (am_sys_data.ML_on == true && s_form_背景塗潰し != null && s_form_背景塗潰し.s_表示 == 2 && s_move != -1) {
				Program.CALC_座標戻し(ref st_iti, e.Location);
				if (s_form_背景塗潰し.s_apt[s_move] == e.Location) {
					s_draw = false;
					return;
				}

				if (s_move == 0) {
					st_iti3 = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[0];
					st_iti3.ido = st_iti.ido;
					st_iti3.keido = st_iti.keido;
				} else if (s_move == s_form_背景塗潰し.s_aL_pos.Count - 1) {
					st_iti3 = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[s_form_背景塗潰し.s_aL_pos2.Count - 1];
					st_iti3.ido = st_iti.ido;
					st_iti3.keido = st_iti.keido;
				} else {
					st_iti3 = (Program.ITI)s_form_背景塗潰し.s_aL_pos2[s_move];
					st_iti3.ido = st_iti.ido;
					st_iti3.keido = st_iti.keido;
				}
				画面PB.Invalidate();
				s_draw = false;
				return;
			}

			if (am_sys_data.ML_on == true && s_pos > -1 && s_pos_データ変更 != -1) {
				s_after_move = true;
				// Edits a vertex of an existing data item through its data-change form, using the
				// same closed-shape rule as above.
				st_inp = (Program.INP_DATA)am_sys_data.al_DATA[s_pos];
				Program.CALC_座標戻し(ref st_iti, e.Location);
				st_iti3 = (Program.ITI)st_inp.form_データ変更.s_inp.al_pos[s_pos_データ変更];
				if (s_pos_データ変更 == 0) {
					st_iti4 = (Program.ITI)st_inp.form_データ変更.s_inp.al_pos[st_inp.form_データ変更.s_inp.al_pos.Count - 1];
					if (st_iti3.ido == st_iti4.ido && st_iti3.keido == st_iti4.keido) {
						st_iti4.ido = st_iti.ido;
						st_iti4.keido = st_iti.keido;
					}
				}
				if (s_pos_データ変更 == st_inp.form_データ変更.s_inp.al_pos.Count - 1) {
					st_iti4 = (Program.ITI)st_inp.form_データ変更.s_inp.al_pos[0];
					if (st_iti3.ido == st_iti4.ido && st_iti3.keido == st_iti4.keido) {
						st_iti4.ido = st_iti.ido;
						st_iti4.keido = st_iti.keido;
					}
				}

				st_iti3.ido = st_iti.ido;
				st_iti3.keido = st_iti.keido;
				画面PB.Invalidate();
				s_draw = false;
				return;
			}

			// Background-change vertex edit. Only the dragged point moves, with no closed-shape
			// check.
			if (am_sys_data.ML_on == true && s_haikei_pos > -1 && s_pos_背景変更 != -1) {
				s_after_move = true;
				Program.CALC_座標戻し(ref st_iti, e.Location);
				st_iti3 = (Program.ITI)s_form_背景変更.s_disp.al_pos[s_pos_背景変更];
				st_iti3.ido = st_iti.ido;
				st_iti3.keido = st_iti.keido;
				画面PB.Invalidate();
				s_draw = false;
				return;
			}

			// New-data entry form with a selected vertex, using the same closed-shape rule.
			if (am_sys_data.ML_on == true && s_form_データ入力 != null && s_pos_データ入力 != -1) {
				s_after_move = true;
				Program.CALC_座標戻し(ref st_iti, e.Location);
				st_iti3 = (Program.ITI)s_form_データ入力.s_inp.al_pos[s_pos_データ入力];
				if (s_pos_データ入力 == 0) {
					st_iti4 = (Program.ITI)s_form_データ入力.s_inp.al_pos[s_form_データ入力.s_inp.al_pos.Count - 1];
					if (st_iti3.ido == st_iti4.ido && st_iti3.keido == st_iti4.keido) {
						st_iti4.ido = st_iti.ido;
						st_iti4.keido = st_iti.keido;
					}
				}
				if (s_pos_データ入力 == s_form_データ入力.s_inp.al_pos.Count - 1) {
					st_iti4 = (Program.ITI)s_form_データ入力.s_inp.al_pos[0];
					if (st_iti3.ido == st_iti4.ido && st_iti3.keido == st_iti4.keido) {
						st_iti4.ido = st_iti.ido;
						st_iti4.keido = st_iti.keido;
					}
				}

				st_iti3.ido = st_iti.ido;
				st_iti3.keido = st_iti.keido;
				画面PB.Invalidate();
				s_after_move = true;
				s_draw = false;
				return;
			}

			// Background data entry form with a selected vertex, using the same closed-shape rule.
			if (am_sys_data.ML_on == true && s_form_背景データ入力 != null && s_pos_背景入力 != -1) {
				s_after_move = true;
				Program.CALC_座標戻し(ref st_iti, e.Location);
				st_iti3 = (Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_pos_背景入力];
				if (s_pos_背景入力 == 0) {
					st_iti4 = (Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_form_背景データ入力.s_disp.al_pos.Count - 1];
					if (st_iti3.ido == st_iti4.ido && st_iti3.keido == st_iti4.keido) {
						st_iti4.ido = st_iti.ido;
						st_iti4.keido = st_iti.keido;
					}
				}
				if (s_pos_背景入力 == s_form_背景データ入力.s_disp.al_pos.Count - 1) {
					st_iti4 = (Program.ITI)s_form_背景データ入力.s_disp.al_pos[0];
					if (st_iti3.ido == st_iti4.ido && st_iti3.keido == st_iti4.keido) {
						st_iti4.ido = st_iti.ido;
						st_iti4.keido = st_iti.keido;
					}
				}

				st_iti3.ido = st_iti.ido;
				st_iti3.keido = st_iti.keido;
				画面PB.Invalidate();
				s_after_move = true;
				s_draw = false;
				return;
			}

			// A plain left drag pans the view. The difference between the previous and current
			// cursor coordinates is added to disp_center, so the map point under the cursor stays
			// under it. Example: if the previous point converts to keido 1000 and the current one
			// to 1010, disp_center.keido drops by 10.
			if (am_sys_data.ML_on == true && s_key_Shift == false && s_key_Alt == false && s_key_Ctrl == false) {
				s_after_move = true;
				// s_after_move is already set even when the cursor has not moved or scrolling is
				// suppressed.
				if (am_sys_data.ML_point.X == e.X && am_sys_data.ML_point.Y == e.Y) {
					s_draw = false;
					return;
				}

				// When scroll suppression is checked, a plain drag does nothing, while an Alt drag
				// in the next branch still pans.
				if (スクロール抑止TSMI.Checked) {
					s_draw = false;
					return;
				}

				Program.CALC_座標戻し(ref st_iti2, am_sys_data.ML_point);
				Program.CALC_座標戻し(ref st_iti, e.Location);
				am_sys_data.disp_center.keido += st_iti2.keido - st_iti.keido;
				am_sys_data.disp_center.ido += st_iti2.ido - st_iti.ido;
				// ML_point becomes the base for the next move's difference, so each event pans
				// only by its own step.
				am_sys_data.ML_point = new Point(e.X, e.Y);
				am_sys_data.ML2_point = new Point(e.X, e.Y);
				画面PB.Invalidate();
				s_after_move = true;
				s_draw = false;
				return;
			}

			// With scroll suppression checked, an Alt plus left drag pans the same way as a plain
			// drag.
			if (am_sys_data.ML_on == true && s_key_Shift == false && s_key_Alt == true && スクロール抑止TSMI.Checked == true && s_key_Ctrl == false) {
				s_after_move = true;
				if (am_sys_data.ML_point.X == e.X && am_sys_data.ML_point.Y == e.Y) {
					s_draw = false;
					return;
				}

				Program.CALC_座標戻し(ref st_iti2, am_sys_data.ML_point);
				Program.CALC_座標戻し(ref st_iti, e.Location);
				am_sys_data.disp_center.keido += st_iti2.keido - st_iti.keido;
				am_sys_data.disp_center.ido += st_iti2.ido - st_iti.ido;
				am_sys_data.ML_point = new Point(e.X, e.Y);
				am_sys_data.ML2_point = new Point(e.X, e.Y);
				画面PB.Invalidate();
				s_draw = false;
				return;
			}

			// Any other left drag, such as one with Shift or Ctrl held, only records ML_move and
			// the current end point.
			if (am_sys_data.ML_on == true) {
				s_after_move = true;
				if (am_sys_data.ML_point.X == e.X && am_sys_data.ML_point.Y == e.Y) {
					s_draw = false;
					return;
				}

				am_sys_data.ML_move = true;
				am_sys_data.ML2_point = new Point(e.X, e.Y);
				画面PB.Invalidate();
				s_draw = false;
				return;
			}

			// With Shift held and the coordinate form open, the cursor's latitude and longitude
			// are turned into text by COORDINATE.BYO_TO_DO via MOJI and handed to that form.
			if (s_key_Shift == true && s_form_座標表示 != null) {
				s_after_move = true;
				Program.CALC_座標戻し(ref st_iti, e.Location);
				st_coord.BYO10000 = st_iti.ido;
				st_coord.BYO_TO_DO();
				s_form_座標表示.s_緯度 = st_coord.MOJI;
				st_coord.BYO10000 = st_iti.keido;
				st_coord.BYO_TO_DO();
				s_form_座標表示.s_経度 = st_coord.MOJI;
				s_form_座標表示.Invalidate();
				s_draw = false;
				return;
			}

			// Background maintenance hover collects background items whose handle point kiten lies
			// within i_change_size pixels of the cursor on both axes. Example: kiten (100, 50)
			// with i_change_size 3 matches cursor x 97–103 and y 47–53.
			if (s_haikei_maint == true && am_sys_data.b_クリック指定 == false) {
				s_after_move = true;
				al_temp.Clear();
				foreach (Program.QUEUE al_temp2 in am_sys_data.al_表示順) {
					// Only display-order groups with INT[1] equal to 1 are scanned here, and their
					// entries index al_DISP. An open menu selection limits hits to its ID.
					if (al_temp2.al.Count != 0 && al_temp2.INT[1] == 1) {
						foreach (int POS1 in al_temp2.al) {
							st_disp = (Program.DISP_DATA)am_sys_data.al_DISP[POS1];
							if (s_メニュー明細 != null && s_メニュー明細.ID != st_disp.data_class) {
								continue;
							}
							if (st_disp.kiten.X - am_sys_data.i_change_size <= e.X
								&& st_disp.kiten.X + am_sys_data.i_change_size >= e.X
								&& st_disp.kiten.Y - am_sys_data.i_change_size <= e.Y
								&& st_disp.kiten.Y + am_sys_data.i_change_size >= e.Y) {
								// If the hit item already has the background-change form open, the
								// screen is only redrawn and that form refocused.
								if (s_form_背景変更 != null && s_haikei_pos == POS1) {
									all_disp();
									s_form_背景変更.Focus();
									s_draw = false;
									return;
								}
								// Selection-list record: INT[0] is the kind (1 for background),
								// INT[1] the index and INT[2] the point count. STR holds class,
								// attribute and name, with the name only if one exists.
								st_queue = new Program.QUEUE();
								st_queue.INT[0] = 1;
								st_queue.INT[1] = POS1;
								st_queue.INT[2] = st_disp.al_pos.Count;
								st_queue.STR[0] = st_disp.data_class;
								st_queue.STR[1] = (string)st_disp.al_attr[0];
								if (st_disp.al_name.Count > 0) {
									st_queue.STR[2] = ((Program.TEXT)st_disp.al_name[0]).VALUE;
								}
								al_temp.Add(st_queue);
							}
						}
					}
				}

				if (al_temp.Count > 0) {
					// Several hits show the modal selection dialog at the screen cursor.
					// s_データ選択_pos is then read as the chosen index, with -1 meaning none.
					if (al_temp.Count > 1) {
						データ選択 form_データ選択 = new データ選択();
						form_データ選択.s_location = System.Windows.Forms.Control.MousePosition;
						form_データ選択.s_al.Clear();
						foreach (Program.QUEUE st_temp_queue in al_temp) {
							form_データ選択.s_al.Add(st_temp_queue);
						}
						form_データ選択.ShowDialog();
						if (s_データ選択_pos == -1) {
							s_draw = false;
							return;
						}
						st_queue = (Program.QUEUE)al_temp[s_データ選択_pos];
					} else {
						st_queue = (Program.QUEUE)al_temp[0];
					}
					// Only one background-change form is kept: any previous one is closed before
					// the new one opens.
					if (s_form_背景変更 != null) {
						s_form_背景変更.Close();
					}
					st_disp = (Program.DISP_DATA)am_sys_data.al_DISP[st_queue.INT[1]];
					s_form_背景変更 = new 背景変更();
					s_haikei_pos = st_queue.INT[1];
					s_form_背景変更.s_pos = st_queue.INT[1];
					// AutoScrollPosition is negative when the panel is scrolled, so adding it
					// turns the picture-box point into one relative to the visible panel area
					// before SET_表示位置 places the form.
					s_form_背景変更.s_location = SET_表示位置(new Point(e.Location.X + 画面P.AutoScrollPosition.X, e.Location.Y + 画面P.AutoScrollPosition.Y), s_size_背景変更, st_disp.rect);
					all_disp();
					s_form_背景変更.Show();
					s_draw = false;
					return;
				}
			}
			// With no background hit, control falls through to here. This data-item hover works
			// the same way over groups with INT[1] equal to 2. It skips groups whose ID record has
			// ATTR[0] of 0, items whose first attribute starts with "C", and items that already
			// have a change form open.
			if (s_kiten_disp == true && am_sys_data.b_クリック指定 == false) {
				s_after_move = true;
				al_temp.Clear();
				foreach (Program.QUEUE al_temp2 in am_sys_data.al_表示順) {
					if (al_temp2.al.Count != 0 && al_temp2.INT[1] == 2) {
						foreach (int POS2 in al_temp2.al) {
							st_inp = (Program.INP_DATA)am_sys_data.al_DATA[POS2];
							st_manage = (Program.INP_MANAGE)am_sys_data.al_ID[al_temp2.INT[2]];
							if (st_manage.ATTR[0] == 0) {
								continue;
							}
							if (((string)st_inp.al_attr[0]).Substring(0, 1) == "C") {
								continue;
							}
							if (s_メニュー明細 != null && s_メニュー明細.ID != st_inp.data_class) {
								continue;
							}
							if (st_inp.kiten.X - am_sys_data.i_change_size <= e.X
								&& st_inp.kiten.X + am_sys_data.i_change_size >= e.X
								&& st_inp.kiten.Y - am_sys_data.i_change_size <= e.Y
								&& st_inp.kiten.Y + am_sys_data.i_change_size >= e.Y
								&& st_inp.form_データ変更 == null) {
								st_queue = new Program.QUEUE();
								st_queue.INT[0] = 2;
								st_queue.INT[1] = POS2;
								st_queue.INT[2] = st_inp.al_pos.Count;
								st_queue.STR[0] = st_inp.data_class;
								st_queue.STR[1] = (string)st_inp.al_attr[0];
								if (st_inp.al_name.Count > 0) {
									st_queue.STR[2] = ((Program.TEXT)st_inp.al_name[0]).VALUE;
								}
								al_temp.Add(st_queue);
							}
						}
					}
				}

				if (al_temp.Count > 0) {
					if (al_temp.Count > 1) {
						データ選択 form_データ選択 = new データ選択();
						form_データ選択.s_location = System.Windows.Forms.Control.MousePosition;
						form_データ選択.s_al.Clear();
						foreach (Program.QUEUE st_temp_queue in al_temp) {
							form_データ選択.s_al.Add(st_temp_queue);
						}
						form_データ選択.ShowDialog();
						if (s_データ選択_pos == -1) {
							all_disp();
							if (s_form_背景変更 != null) {
								s_form_背景変更.Focus();
							}
							s_draw = false;
							return;
						}
						st_queue = (Program.QUEUE)al_temp[s_データ選択_pos];
					} else {
						st_queue = (Program.QUEUE)al_temp[0];
					}
					st_inp = (Program.INP_DATA)am_sys_data.al_DATA[st_queue.INT[1]];
					// The new change form is stored on the data item itself, and that reference
					// also keeps the item out of later hover hits.
					st_inp.form_データ変更 = new データ変更();
					st_inp.form_データ変更.s_pos = st_queue.INT[1];
					// 画像表示済みなら最初に消去
					if (st_inp.w_attr == "B1" && st_inp.form_画像表示 != null) {
						st_inp.form_画像表示.Close();
					}
					st_inp.form_データ変更.s_location = SET_表示位置(new Point(e.Location.X + 画面P.AutoScrollPosition.X, e.Location.Y + 画面P.AutoScrollPosition.Y), s_size_データ変更, st_inp.rect);
					all_disp();
					st_inp.form_データ変更.Show();
					s_draw = false;
					return;
				}
				// With no hit, an open change form in operation 10 keeps tracking the cursor end
				// point. This block returns in every case, so the fallbacks below are not reached
				// here.
				if (s_pos > -1) {
					st_inp = (Program.INP_DATA)am_sys_data.al_DATA[s_pos];
					if (st_inp.form_データ変更.s_op == 10) {
						am_sys_data.ML2_point = new Point(e.X, e.Y);
						画面PB.Invalidate();
						s_draw = false;
						return;
					}
				}
				s_draw = false;
				return;
			}

			// Remaining fallbacks: while a change form is in operation 10, a form is collecting
			// points, or an item is selected, ML2_point tracks the cursor and the view repaints.
			if (s_pos > -1) {
				st_inp = (Program.INP_DATA)am_sys_data.al_DATA[s_pos];
				if (st_inp.form_データ変更.s_op == 10) {
					am_sys_data.ML2_point = new Point(e.X, e.Y);
					画面PB.Invalidate();
					s_draw = false;
					return;
				}
			}
			if (s_form_データ入力 != null && s_form_データ入力.s_inp.al_pos.Count > 0) {
				am_sys_data.ML2_point = new Point(e.X, e.Y);
				画面PB.Invalidate();
				s_draw = false;
				return;
			}
			if (s_form_背景データ入力 != null && s_form_背景データ入力.s_disp.al_pos.Count > 0) {
				am_sys_data.ML2_point = new Point(e.X, e.Y);
				画面PB.Invalidate();
				s_draw = false;
				return;
			}
			if (s_haikei_pos != -1) {
				am_sys_data.ML2_point = new Point(e.X, e.Y);
				画面PB.Invalidate();
				s_draw = false;
				return;
			}
			if (s_kiten_disp) {
				am_sys_data.ML2_point = new Point(e.X, e.Y);
				画面PB.Invalidate();
				s_draw = false;
				return;
			}
			s_draw = false;
		}

		private void 画面PB_MouseEnter(object sender, EventArgs e)
		{
			Program.L am_sys_data = Program.L.GetInstance();
			// When b_FOCUS移動 is set, entering the picture box gives the form focus without a
			// click.
			if (am_sys_data.b_FOCUS移動 == true) {
				this.Focus();
			}
		}

	}

}
