/*
 * Keyboard handling for the main form, plus two track-bar helpers. keyDown runs a fixed order of
 * cases. Y and Z go forward and back. Arrow keys nudge whichever point is being edited, picking
 * the first open edit target that applies. Alt with a text line registers it, and Ctrl moves a
 * line break through it. Esc, F1, Alt, Ctrl and Shift are held as s_key_ flags that keyDown sets
 * and keyUp clears, each change ending in all_disp. The shared flag l.b_矢印 links keyDown to
 * trackBar2_Scroll, and the track bars' MouseDown handlers clear it.
 */
#region USE
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using System.Resources;
using System.Windows.Forms;
#endregion USE
namespace sydaVia
{
	public partial class sydaVia : System.Windows.Forms.Form
	{
		#region キー操作
		/// <summary>
		/// Handles one key press by trying the cases in a fixed order and leaving at the first that
		/// applies. Each handled case returns at once, so a single press moves or registers at most
		/// one thing.
		/// </summary>
		private void keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int i,d0;
			bool b0 = false;
			bool b1 = false;
			bool b2 = false;
			string s,s_in;
			Point pt1 = new Point();
			Point pt2 = new Point();
			Point pt3 = new Point();
			Program.ITI iti_in;
			Program.ITI iti_out = new Program.ITI();
			Program.COORDINATE coordinate = new Program.COORDINATE();
			Program.INP_DATA inp_data;
			Program.L l = Program.L.GetInstance();
			if(b0){return;}
			b0 = true;
			// Cleared on every press and set only by the arrow branches that move the cursor.
			// trackBar2_Scroll reads it to put the slider back, so an arrow press that moved a
			// point does not also shift the displayed time.
			l.b_矢印 = false;
			// The flag check makes Esc and F1 count once per hold. Key repeat while held does not
			// set b1 again, and keyUp clears the flag and redraws.
			if(e.KeyCode==Keys.Escape && s_key_Esc==false)
			{
				s_key_Esc = true;
				b1 = true;
			}
			if(e.KeyCode==Keys.F1 && s_key_F1==false)
			{
				s_key_F1 = true;
				b1 = true;
			}
			// Y and Z act before every other key and skip the modifier tracking and the redraw at
			// the end.
			if(e.KeyCode==Keys.Y)
			{
				次に進む();
				b0 = false;return;
			}
			if(e.KeyCode==Keys.Z)
			{
				前に戻る();
				b0 = false;return;
			}
			#region 入力データ
			// Arrow keys try each edit target in turn. Down and Up change ido, Left and Right
			// change keido, by whatever step SET_ITI applies for the key.
			if(e.KeyCode==Keys.Down  || e.KeyCode==Keys.Left
			|| e.KeyCode==Keys.Right || e.KeyCode==Keys.Up)
			{
				// Fill-area vertex editing is tried first, only while ML_on is set, its display
				// mode is 1 or 2, and a vertex is selected in s_move.
				if(l.ML_on && s_form_背景塗潰し!=null)
				{
					if(s_form_背景塗潰し.s_表示==1 || s_form_背景塗潰し.s_表示==2)
					{
						if(s_move!=-1)
						{
							l.b_矢印 = true;
							iti_in = (Program.ITI)s_form_背景塗潰し.s_aL_pos[s_move];
							// SET_ITI moves the selected point for this key, and CALC_座標変換 then
							// gives its screen position so the cursor follows the point.
							Program.SET_ITI(e,ref iti_in);
							Program.CALC_座標変換(ref pt1,iti_in);
							画面PB.Invalidate();
							Cursor.Position = 画面PB.PointToScreen(pt1);
							b0 = false;return;
						}
					}
				}
				// Selected vertex of the entry open for change; the next three branches do the
				// same for background change, data input and background input forms.
				if(s_pos>-1 && s_pos_データ変更!=-1)
				{
					l.b_矢印 = true;
					inp_data = (Program.INP_DATA)l.al_DATA[s_pos];
					iti_in = (Program.ITI)inp_data.form_データ変更.s_inp.al_pos[s_pos_データ変更];
					Program.SET_ITI(e,ref iti_in);
					Program.CALC_座標変換(ref pt1,iti_in);
					画面PB.Invalidate();
					Cursor.Position = 画面PB.PointToScreen(pt1);
					b0 = false;return;
				}
				if(s_haikei_pos>-1 && s_pos_背景変更!=-1)
				{
					l.b_矢印 = true;
					iti_in = (Program.ITI)s_form_背景変更.s_disp.al_pos[s_pos_背景変更];
					Program.SET_ITI(e,ref iti_in);
					Program.CALC_座標変換(ref pt1,iti_in);
					画面PB.Invalidate();
					Cursor.Position = 画面PB.PointToScreen(pt1);
					b0 = false;return;
				}
				if(s_form_データ入力!=null && s_pos_データ入力!=-1)
				{
					l.b_矢印 = true;
					iti_in = (Program.ITI)s_form_データ入力.s_inp.al_pos[s_pos_データ入力];
					Program.SET_ITI(e,ref iti_in);
					Program.CALC_座標変換(ref pt1,iti_in);
					画面PB.Invalidate();
					Cursor.Position = 画面PB.PointToScreen(pt1);
					b0 = false;return;
				}
				if(s_form_背景データ入力!=null && s_pos_背景入力!=-1)
				{
					l.b_矢印 = true;
					iti_in = (Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_pos_背景入力];
					Program.SET_ITI(e,ref iti_in);
					Program.CALC_座標変換(ref pt1,iti_in);
					画面PB.Invalidate();
					Cursor.Position = 画面PB.PointToScreen(pt1);
					b0 = false;return;
				}
				// Text placement: the form's position is stepped, then the loop keeps stepping one
				// unit further in the key's direction while the position lies exactly on another
				// entry. The scan restarts after each step, so entry order does not matter.
				// Example: Up with stepped ido 100 and other entries at ido 100 and 101 with the
				// same keido goes 100, 101, 102, then stops.
				if(s_form_テキスト入力!=null && s_form_テキスト入力.s_b_有効CB && s_form_テキスト入力.s_line!=-1 && s_form_テキスト入力.s_al.Count>s_form_テキスト入力.s_line)
				{
					iti_out.copy(s_form_テキスト入力.s_iti);
					Program.SET_ITI(e,ref iti_out);
					while(true)
					{
						b2 = false;
						for(i=0;i<l.al_DATA.Count;i++)
						{
							inp_data = (Program.INP_DATA)l.al_DATA[i];
							// Only entries for which 入力データ読み飛ばし returns true count as obstacles,
							// and the entry at s_pos never does.
							if(Program.入力データ読み飛ばし(inp_data)==false) continue;
							if(i==s_pos) continue;
							if(inp_data.IDO.BYO10000==iti_out.ido && inp_data.KEIDO.BYO10000==iti_out.keido)
							{
								switch(e.KeyCode)
								{
								case Keys.Down :
									iti_out.ido--;
									break;
								case Keys.Left :
									iti_out.keido--;
									break;
								case Keys.Right :
									iti_out.keido++;
									break;
								case Keys.Up :
									iti_out.ido++;
									break;
								}
								b2 = true;
								break;
							}
						}
						if(b2==false) break;
					}
					// The position reaches the form only here, after collision stepping has
					// finished.
					s_form_テキスト入力.s_iti.copy(iti_out);
					all_disp();
					b0 = false;return;
				}
				// Second text input form, handled the same way as the first.
				if(s_form_テキスト入力_2!=null && s_form_テキスト入力_2.s_b_有効CB && s_form_テキスト入力_2.s_line!=-1 && s_form_テキスト入力_2.s_al.Count>s_form_テキスト入力_2.s_line)
				{
					iti_out.copy(s_form_テキスト入力_2.s_iti);
					Program.SET_ITI(e,ref iti_out);
					while(true)
					{
						b2 = false;
						for(i=0;i<l.al_DATA.Count;i++)
						{
							inp_data = (Program.INP_DATA)l.al_DATA[i];
							if(Program.入力データ読み飛ばし(inp_data)==false) continue;
							if(i==s_pos) continue;
							if(inp_data.IDO.BYO10000==iti_out.ido && inp_data.KEIDO.BYO10000==iti_out.keido)
							{
								switch(e.KeyCode)
								{
								case Keys.Down :
									iti_out.ido--;
									break;
								case Keys.Left :
									iti_out.keido--;
									break;
								case Keys.Right :
									iti_out.keido++;
									break;
								case Keys.Up :
									iti_out.ido++;
									break;
								}
								b2 = true;
								break;
							}
						}
						if(b2==false) break;
					}
					s_form_テキスト入力_2.s_iti.copy(iti_out);
					all_disp();
					b0 = false;return;
				}
				#region データ変更
				if(s_pos>-1)
				{
					inp_data = (Program.INP_DATA)l.al_DATA[s_pos];
					// op 1 moves the base point of the entry being changed, with the same
					// collision stepping as text placement.
					if(inp_data.form_データ変更.s_op==1)
					{
						iti_out.keido = inp_data.form_データ変更.s_inp.KEIDO.BYO10000;
						iti_out.ido   = inp_data.form_データ変更.s_inp.IDO.BYO10000;
						Program.SET_ITI(e,ref iti_out);
						while(true)
						{
							b2 = false;
							for(i=0;i<l.al_DATA.Count;i++)
							{
								inp_data = (Program.INP_DATA)l.al_DATA[i];
								if(Program.入力データ読み飛ばし(inp_data)==false) continue;
								if(i==s_pos) continue;
								if(inp_data.IDO.BYO10000==iti_out.ido && inp_data.KEIDO.BYO10000==iti_out.keido)
								{
									switch(e.KeyCode)
									{
									case Keys.Down :
										iti_out.ido--;
										break;
									case Keys.Left :
										iti_out.keido--;
										break;
									case Keys.Right :
										iti_out.keido++;
										break;
									case Keys.Up :
										iti_out.ido++;
										break;
									}
									b2 = true;
									break;
								}
							}
							if(b2==false) break;
						}
						// inp_data was overwritten during the scan, so the entry at s_pos is
						// fetched again before it is changed.
						inp_data = (Program.INP_DATA)l.al_DATA[s_pos];
						// Parallel move shifts every vertex by the base point's change, and it
						// must run before the base is overwritten below, since the old base is
						// read here. Example: base ido 500 stepped to 502 turns a vertex at 510
						// into 510 - 500 + 502 = 512.
						if(inp_data.form_データ変更.s_平行移動)
						{
							for(d0 = 0;d0<inp_data.form_データ変更.s_inp.al_pos.Count;d0++)
							{
								iti_in = (Program.ITI)inp_data.form_データ変更.s_inp.al_pos[d0];
								iti_in.ido   = iti_in.ido   - inp_data.form_データ変更.s_inp.IDO.BYO10000   + iti_out.ido;
								iti_in.keido = iti_in.keido - inp_data.form_データ変更.s_inp.KEIDO.BYO10000 + iti_out.keido;
							}
						}
						// The new base is written and formatted as text through one COORDINATE
						// object, first for latitude and then for longitude. Each MOJI is stored
						// in both the display and _in fields before the object is reused.
						inp_data.form_データ変更.s_inp.IDO.BYO10000   = iti_out.ido;
						coordinate.BYO10000 = iti_out.ido;
						coordinate.BYO_TO_DO();
						inp_data.form_データ変更.s_基点緯度_in = inp_data.form_データ変更.s_基点緯度 = coordinate.MOJI;
						inp_data.form_データ変更.s_inp.KEIDO.BYO10000 = iti_out.keido;
						coordinate.BYO10000 = iti_out.keido;
						coordinate.BYO_TO_DO();
						inp_data.form_データ変更.s_基点経度_in = inp_data.form_データ変更.s_基点経度 = coordinate.MOJI;
						all_disp();
						inp_data.form_データ変更.Invalidate();
						b0 = false;return;
					}
					// op 10 steps the last point of al_pos, and nothing is assigned back to the
					// list after SET_ITI. With no points the press falls through to the later
					// cases.
					if(inp_data.form_データ変更.s_op==10)
					{
						if(inp_data.form_データ変更.s_inp.al_pos.Count>0)
						{
							iti_out = (Program.ITI)inp_data.form_データ変更.s_inp.al_pos[inp_data.form_データ変更.s_inp.al_pos.Count-1];
							Program.SET_ITI(e,ref iti_out);
							all_disp();
							b0 = false;return;
						}
					}
				}
				#endregion
				#region データ入力
				// With line entry on and points present, the last point is stepped. Otherwise the
				// base point is stepped, once both base strings are non-empty.
				if(s_form_データ入力!=null && s_form_データ入力.s_line && s_form_データ入力.s_inp.al_pos.Count>0)
				{
					iti_out = (Program.ITI)s_form_データ入力.s_inp.al_pos[s_form_データ入力.s_inp.al_pos.Count-1];
					Program.SET_ITI(e,ref iti_out);
					all_disp();
					b0 = false;return;
				}
				if(s_form_データ入力!=null)
				{
					if(s_form_データ入力.s_line==false || s_form_データ入力.s_inp.al_pos.Count==0)
					{
						if(s_form_データ入力.s_基点緯度!="" && s_form_データ入力.s_基点経度!="")
						{
							iti_out.ido   = s_form_データ入力.s_inp.IDO.BYO10000;
							iti_out.keido = s_form_データ入力.s_inp.KEIDO.BYO10000;
							Program.SET_ITI(e,ref iti_out);
							while(true)
							{
								b2 = false;
								// This collision loop checks every entry in al_DATA, with no skip
								// filter and no exclusion of any index.
								foreach(Program.INP_DATA inp_data_in in l.al_DATA)
								{
									if(inp_data_in.IDO.BYO10000==iti_out.ido   && inp_data_in.KEIDO.BYO10000==iti_out.keido)
									{
										switch(e.KeyCode)
										{
										case Keys.Down :
											iti_out.ido--;
											break;
										case Keys.Left :
											iti_out.keido--;
											break;
										case Keys.Right :
											iti_out.keido++;
											break;
										case Keys.Up :
											iti_out.ido++;
											break;
										}
										b2 = true;
										break;
									}
								}
								if(b2==false) break;
							}
							s_form_データ入力.s_inp.IDO.BYO10000   = iti_out.ido;
							coordinate.BYO10000 = iti_out.ido;
							coordinate.BYO_TO_DO();
							s_form_データ入力.s_基点緯度     = s_form_データ入力.s_基点緯度_in = coordinate.MOJI;
							s_form_データ入力.s_inp.KEIDO.BYO10000 = iti_out.keido;
							coordinate.BYO10000 = iti_out.keido;
							coordinate.BYO_TO_DO();
							s_form_データ入力.s_基点経度     = s_form_データ入力.s_基点経度_in = coordinate.MOJI;
							all_disp();
							b0 = false;return;
						}
					}
				}
				#endregion
				#region 背景変更
				// Background change uses the same op 1 and op 10 split as data change, but with no
				// collision stepping.
				if(s_haikei_pos>-1)
				{
					if(s_form_背景変更.s_op==1)
					{
						iti_out.keido = s_form_背景変更.s_disp.KEIDO.BYO10000;
						iti_out.ido   = s_form_背景変更.s_disp.IDO.BYO10000;
						Program.SET_ITI(e,ref iti_out);
						if(s_form_背景変更.s_平行移動)
						{
							for(d0 = 0;d0<s_form_背景変更.s_disp.al_pos.Count;d0++)
							{
								iti_in = (Program.ITI)s_form_背景変更.s_disp.al_pos[d0];
								iti_in.ido   = iti_in.ido   - s_form_背景変更.s_disp.IDO.BYO10000   + iti_out.ido;
								iti_in.keido = iti_in.keido - s_form_背景変更.s_disp.KEIDO.BYO10000 + iti_out.keido;
							}
						}
						s_form_背景変更.s_disp.IDO.BYO10000 = iti_out.ido;
						coordinate.BYO10000 = iti_out.ido;
						coordinate.BYO_TO_DO();
						s_form_背景変更.s_基点緯度_in = s_form_背景変更.s_基点緯度 = coordinate.MOJI;
						s_form_背景変更.s_disp.KEIDO.BYO10000 = iti_out.keido;
						coordinate.BYO10000 = iti_out.keido;
						coordinate.BYO_TO_DO();
						s_form_背景変更.s_基点経度_in = s_form_背景変更.s_基点経度 = coordinate.MOJI;
						all_disp();
						s_form_背景変更.Invalidate();
						b0 = false;return;
					}
					if(s_form_背景変更.s_op==10)
					{
						if(s_form_背景変更.s_disp.al_pos.Count>0)
						{
							iti_out = (Program.ITI)s_form_背景変更.s_disp.al_pos[s_form_背景変更.s_disp.al_pos.Count-1];
							Program.SET_ITI(e,ref iti_out);
							all_disp();
							b0 = false;return;
						}
					}
				}
				#endregion
				#region 背景入力
				// Background input mirrors data input without collision stepping.
				if(s_form_背景データ入力!=null && s_form_背景データ入力.s_line && s_form_背景データ入力.s_disp.al_pos.Count>0)
				{
					iti_out = (Program.ITI)s_form_背景データ入力.s_disp.al_pos[s_form_背景データ入力.s_disp.al_pos.Count-1];
					Program.SET_ITI(e,ref iti_out);
					all_disp();
					b0 = false;return;
				}
				if(s_form_背景データ入力!=null)
				{
					if(s_form_背景データ入力.s_line==false || s_form_背景データ入力.s_disp.al_pos.Count==0)
					{
						if(s_form_背景データ入力.s_基点緯度!="" && s_form_背景データ入力.s_基点経度!="")
						{
							iti_out.ido   = s_form_背景データ入力.s_disp.IDO.BYO10000;
							iti_out.keido = s_form_背景データ入力.s_disp.KEIDO.BYO10000;
							Program.SET_ITI(e,ref iti_out);
							s_form_背景データ入力.s_disp.IDO.BYO10000   = iti_out.ido;
							coordinate.BYO10000 = iti_out.ido;
							coordinate.BYO_TO_DO();
							s_form_背景データ入力.s_基点緯度     = s_form_背景データ入力.s_基点緯度_in = coordinate.MOJI;
							s_form_背景データ入力.s_disp.KEIDO.BYO10000 = iti_out.keido;
							coordinate.BYO10000 = iti_out.keido;
							coordinate.BYO_TO_DO();
							s_form_背景データ入力.s_基点経度     = s_form_背景データ入力.s_基点経度_in = coordinate.MOJI;
							all_disp();
							b0 = false;return;
						}
					}
				}
				#endregion
				#region 対象者登録
				// A zero keido or ido leaves this form out. After SET_ITI, the loop keeps stepping
				// one unit in the key's direction while the point still equals its start, so each
				// press moves it at least one unit even if SET_ITI left it in place. BYO_TO_DO is
				// then run on each coordinate after its BYO10000 is set.
				if(s_form_対象者登録!=null && s_form_対象者登録.s_inp.KEIDO.BYO10000!=0 && s_form_対象者登録.s_inp.IDO.BYO10000!=0)
				{
					iti_out.keido = s_form_対象者登録.s_inp.KEIDO.BYO10000;
					iti_out.ido   = s_form_対象者登録.s_inp.IDO.BYO10000;
					Program.SET_ITI(e,ref iti_out);
					switch(e.KeyCode)
					{
					case Keys.Down :
						while(true){if(s_form_対象者登録.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_対象者登録.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.ido--;} break;
					case Keys.Left :
						while(true){if(s_form_対象者登録.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_対象者登録.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.keido--;} break;
					case Keys.Right :
						while(true){if(s_form_対象者登録.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_対象者登録.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.keido++;} break;
					case Keys.Up :
						while(true){if(s_form_対象者登録.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_対象者登録.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.ido++;} break;
					}
					s_form_対象者登録.s_inp.IDO.BYO10000 = iti_out.ido;
					s_form_対象者登録.s_inp.IDO.BYO_TO_DO();
					s_form_対象者登録.s_inp.KEIDO.BYO10000 = iti_out.keido;
					s_form_対象者登録.s_inp.KEIDO.BYO_TO_DO();
					all_disp();
					s_form_対象者登録.Invalidate();
					b0 = false;return;
				}
				#endregion
				#region 対象者変更
				// Same nudge as the registration form, applied to the target change form.
				if(s_form_対象者変更!=null && s_form_対象者変更.s_inp.KEIDO.BYO10000!=0 && s_form_対象者変更.s_inp.IDO.BYO10000!=0)
				{
					iti_out.keido = s_form_対象者変更.s_inp.KEIDO.BYO10000;
					iti_out.ido   = s_form_対象者変更.s_inp.IDO.BYO10000;
					Program.SET_ITI(e,ref iti_out);
					switch(e.KeyCode)
					{
					case Keys.Down :
						while(true){if(s_form_対象者変更.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_対象者変更.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.ido--;} break;
					case Keys.Left :
						while(true){if(s_form_対象者変更.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_対象者変更.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.keido--;} break;
					case Keys.Right :
						while(true){if(s_form_対象者変更.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_対象者変更.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.keido++;} break;
					case Keys.Up :
						while(true){if(s_form_対象者変更.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_対象者変更.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.ido++;} break;
					}
					s_form_対象者変更.s_inp.IDO.BYO10000 = iti_out.ido;
					s_form_対象者変更.s_inp.IDO.BYO_TO_DO();
					s_form_対象者変更.s_inp.KEIDO.BYO10000 = iti_out.keido;
					s_form_対象者変更.s_inp.KEIDO.BYO_TO_DO();
					all_disp();
					s_form_対象者変更.Invalidate();
					b0 = false;return;
				}
				#endregion
				#region 支援者登録
				// まとめ役登録 is a 支援者登録 and is nudged the same way.
				支援者登録 f_支援者登録 = s_form_支援者登録 != null ? s_form_支援者登録 : s_form_まとめ役登録;
				if(f_支援者登録!=null && f_支援者登録.s_inp.KEIDO.BYO10000!=0 && f_支援者登録.s_inp.IDO.BYO10000!=0)
				{
					iti_out.keido = f_支援者登録.s_inp.KEIDO.BYO10000;
					iti_out.ido   = f_支援者登録.s_inp.IDO.BYO10000;
					Program.SET_ITI(e,ref iti_out);
					switch(e.KeyCode)
					{
					case Keys.Down :
						while(true){if(f_支援者登録.s_inp.KEIDO.BYO10000!=iti_out.keido || f_支援者登録.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.ido--;} break;
					case Keys.Left :
						while(true){if(f_支援者登録.s_inp.KEIDO.BYO10000!=iti_out.keido || f_支援者登録.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.keido--;} break;
					case Keys.Right :
						while(true){if(f_支援者登録.s_inp.KEIDO.BYO10000!=iti_out.keido || f_支援者登録.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.keido++;} break;
					case Keys.Up :
						while(true){if(f_支援者登録.s_inp.KEIDO.BYO10000!=iti_out.keido || f_支援者登録.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.ido++;} break;
					}
					f_支援者登録.s_inp.IDO.BYO10000 = iti_out.ido;
					f_支援者登録.s_inp.IDO.BYO_TO_DO();
					f_支援者登録.s_inp.KEIDO.BYO10000 = iti_out.keido;
					f_支援者登録.s_inp.KEIDO.BYO_TO_DO();
					all_disp();
					f_支援者登録.Invalidate();
					b0 = false;return;
				}
				#endregion
				#region 支援者変更
				// Same nudge applied to the supporter change form.
				if(s_form_支援者変更!=null && s_form_支援者変更.s_inp.KEIDO.BYO10000!=0 && s_form_支援者変更.s_inp.IDO.BYO10000!=0)
				{
					iti_out.keido = s_form_支援者変更.s_inp.KEIDO.BYO10000;
					iti_out.ido   = s_form_支援者変更.s_inp.IDO.BYO10000;
					Program.SET_ITI(e,ref iti_out);
					switch(e.KeyCode)
					{
					case Keys.Down :
						while(true){if(s_form_支援者変更.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_支援者変更.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.ido--;} break;
					case Keys.Left :
						while(true){if(s_form_支援者変更.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_支援者変更.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.keido--;} break;
					case Keys.Right :
						while(true){if(s_form_支援者変更.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_支援者変更.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.keido++;} break;
					case Keys.Up :
						while(true){if(s_form_支援者変更.s_inp.KEIDO.BYO10000!=iti_out.keido || s_form_支援者変更.s_inp.IDO.BYO10000!=iti_out.ido) break; iti_out.ido++;} break;
					}
					s_form_支援者変更.s_inp.IDO.BYO10000 = iti_out.ido;
					s_form_支援者変更.s_inp.IDO.BYO_TO_DO();
					s_form_支援者変更.s_inp.KEIDO.BYO10000 = iti_out.keido;
					s_form_支援者変更.s_inp.KEIDO.BYO_TO_DO();
					all_disp();
					s_form_支援者変更.Invalidate();
					b0 = false;return;
				}
				#endregion
				#region 線変更
				// Line edit: the selected vertex's screen point is turned into a position,
				// stepped, and turned back to get the new cursor point.
				if(s_form_線変更!=null && s_form_線変更.s_apt_pos!=-1)
				{
					l.b_矢印 = true;
					pt1 = s_form_線変更.s_apt[s_form_線変更.s_apt_pos];
					pt2 = s_form_線変更.s_apt[s_form_線変更.s_apt_pos];
					Program.CALC_座標戻し(ref iti_out,pt1);
					Program.SET_ITI(e,ref iti_out);
					Program.CALC_座標変換(ref pt1,iti_out);
					// At either end of the line, pt3 is the closing vertex that shares the
					// selected vertex's position. The vertices themselves are moved by
					// 画面PB_MouseMove, which the cursor move below sets off; it moves first
					// and last together.
					if(s_form_線変更.s_apt_pos==0)
					{
						pt3 = s_form_線変更.s_apt[s_form_線変更.s_apt.Length - 1];
						if(pt3.X==pt2.X && pt3.Y==pt2.Y)
						{
							pt3.X = pt1.X;
							pt3.Y = pt1.Y;
						}
					}
					if(s_form_線変更.s_apt_pos==s_form_線変更.s_apt.Length - 1)
					{
						pt3 = s_form_線変更.s_apt[0];
						if(pt3.X==pt2.X && pt3.Y==pt2.Y)
						{
							pt3.X = pt1.X;
							pt3.Y = pt1.Y;
						}
					}
					画面PB.Invalidate();
					Cursor.Position = 画面PB.PointToScreen(pt1);
					b0 = false;return;
				}
				#endregion
			}
			#endregion
			// With a usable text line selected, registering it takes precedence over Alt tracking.
			// Any key pressed with Alt held, Alt alone included, triggers it.
			if(e.Alt)
			{
				#region テキスト入力
				if(s_form_テキスト入力!=null && s_form_テキスト入力.s_b_有効CB && s_form_テキスト入力.s_line!=-1 && s_form_テキスト入力.s_al.Count>s_form_テキスト入力.s_line)
				{
					s = (string)s_form_テキスト入力.s_al[s_form_テキスト入力.s_line];
					// s is a local copy, so passing it by ref changes only the local and the line
					// in s_al stays as it was.
					Program.Replace_EXCEL_String(ref s);
					if(s=="")
					{
						MessageBox.Show("テキストが有りません。" ,"エラー");
						s_form_テキスト入力.Focus();
						b0 = false;return;
					}
					if(s_form_テキスト入力.s_ID=="")
					{
						MessageBox.Show("IDが選択されていません。" ,"エラー");
						s_form_テキスト入力.Focus();
						b0 = false;return;
					}
					// A nonzero result from ADD_TEXT_DATA stops here, leaving the position and
					// line untouched.
					d0 = ADD_TEXT_DATA(s_form_テキスト入力.s_ID,s,s_form_テキスト入力.s_iti);
					if(d0!=0) return;
					// On success the position is cleared, the message is set, and NEXT_DATA moves
					// the form on to its next line.
					s_form_テキスト入力.s_iti.CLEAR();
					s_msg = "入力データを登録しました。";
					Form_sydaVia.all_disp();
					s_form_テキスト入力.NEXT_DATA();
					s_form_テキスト入力.Focus();
					b0 = false;return;
				}
				if(s_form_テキスト入力_2!=null && s_form_テキスト入力_2.s_b_有効CB && s_form_テキスト入力_2.s_line!=-1 && s_form_テキスト入力_2.s_al.Count>s_form_テキスト入力_2.s_line)
				{
					s = (string)s_form_テキスト入力_2.s_al[s_form_テキスト入力_2.s_line];
					Program.Replace_EXCEL_String(ref s);
					if(s=="")
					{
						MessageBox.Show("テキストが有りません。" ,"エラー");
						s_form_テキスト入力_2.Focus();
						b0 = false;return;
					}
					if(s_form_テキスト入力_2.s_ID=="")
					{
						MessageBox.Show("IDが選択されていません。" ,"エラー");
						s_form_テキスト入力_2.Focus();
						b0 = false;return;
					}
					d0 = ADD_TEXT_DATA(s_form_テキスト入力_2.s_ID,s,s_form_テキスト入力_2.s_iti);
					if(d0!=0) return;
					s_form_テキスト入力_2.s_iti.CLEAR();
					s_msg = "入力データを登録しました。";
					Form_sydaVia.all_disp();
					s_form_テキスト入力_2.NEXT_DATA();
					s_form_テキスト入力_2.Focus();
					b0 = false;return;
				}
				#endregion
				if(s_key_Alt==false)
				{
					s_key_Alt = true;
					b1 = true;
				}
			}
			// Ctrl walks a line break through the selected text line, and needs an ID, which the
			// Alt path checks separately. s_length holds where the break sits: -1 means never
			// broken, and 0 means unbroken after a full pass.
			if(e.Control)
			{
				#region テキスト入力
				if(s_form_テキスト入力!=null && s_form_テキスト入力.s_b_有効CB && s_form_テキスト入力.s_line!=-1 && s_form_テキスト入力.s_al.Count>s_form_テキスト入力.s_line && s_form_テキスト入力.s_ID!="")
				{
					s = (string)s_form_テキスト入力.s_al[s_form_テキスト入力.s_line];
					if(s.Length==1)
					{
						MessageBox.Show("改行する必要が有りません。" ,"エラー");
						b0 = false;return;
					}
					// First press puts the break in the middle. For "ABCDEF", d0 = 3 gives
					// "ABC\r\nDEF" with s_length 3.
					if(s_form_テキスト入力.s_length==-1)
					{
						d0 = s.Length/2;
						s_in = s.Substring(0,d0) + "\r\n" + s.Substring(d0);
						s_form_テキスト入力.s_al[s_form_テキスト入力.s_line] = s_in;
						s_form_テキスト入力.s_length = d0;
						all_disp();
						b0 = false;return;
					}
					else
					{
						// Later presses remove the break at s_length and reinsert it one character
						// to the right, so "ABC\r\nDEF" becomes "ABCD\r\nEF" with s_length 4. When
						// the new index reaches the end ("ABCDE\r\nF" gives 6 == 6), the line is
						// stored unbroken with s_length 0, and the next press gives "A\r\nBCDEF".
						d0 = s_form_テキスト入力.s_length;
						if(d0==0)
						{
							s_in = s;
						}
						else
						{
							// The two characters skipped at s_length are taken to be the "\r\n"
							// inserted by the previous press.
							s_in = s.Substring(0,d0) + s.Substring(d0+2);
						}
						d0++;
						if(d0==s_in.Length)
						{
							s_form_テキスト入力.s_al[s_form_テキスト入力.s_line] = s_in;
							s_form_テキスト入力.s_length = 0;
							all_disp();
							b0 = false;return;
						}
						s = s_in.Substring(0,d0) + "\r\n" + s_in.Substring(d0);
						s_form_テキスト入力.s_al[s_form_テキスト入力.s_line] = s;
						s_form_テキスト入力.s_length = d0;
						all_disp();
						b0 = false;return;
					}
				}
				if(s_form_テキスト入力_2!=null && s_form_テキスト入力_2.s_b_有効CB && s_form_テキスト入力_2.s_line!=-1 && s_form_テキスト入力_2.s_al.Count>s_form_テキスト入力_2.s_line && s_form_テキスト入力_2.s_ID!="")
				{
					s = (string)s_form_テキスト入力_2.s_al[s_form_テキスト入力_2.s_line];
					if(s.Length==1)
					{
						MessageBox.Show("改行する必要が有りません。" ,"エラー");
						b0 = false;return;
					}
					if(s_form_テキスト入力_2.s_length==-1)
					{
						d0 = s.Length/2;
						s_in = s.Substring(0,d0) + "\r\n" + s.Substring(d0);
						s_form_テキスト入力_2.s_al[s_form_テキスト入力_2.s_line] = s_in;
						s_form_テキスト入力_2.s_length = d0;
						all_disp();
						b0 = false;return;
					}
					else
					{
						d0 = s_form_テキスト入力_2.s_length;
						if(d0==0)
						{
							s_in = s;
						}
						else
						{
							s_in = s.Substring(0,d0) + s.Substring(d0+2);
						}
						d0++;
						if(d0==s_in.Length)
						{
							s_form_テキスト入力_2.s_al[s_form_テキスト入力_2.s_line] = s_in;
							s_form_テキスト入力_2.s_length = 0;
							all_disp();
							b0 = false;return;
						}
						s = s_in.Substring(0,d0) + "\r\n" + s_in.Substring(d0);
						s_form_テキスト入力_2.s_al[s_form_テキスト入力_2.s_line] = s;
						s_form_テキスト入力_2.s_length = d0;
						all_disp();
						b0 = false;return;
					}
				}
				#endregion
				// Modifier flags are set once per hold, and b1 asks for a single redraw at the end
				// so the display follows the changed flag.
				if(s_key_Ctrl==false)
				{
					s_key_Ctrl = true;
					b1 = true;
				}
			}
			if(e.Shift && s_key_Shift==false)
			{
				s_key_Shift = true;
				b1 = true;
			}
			if(b1)
			{
				all_disp();
			}
			b0 = false;return;
		}
		#endregion
		#region trackBar1_MouseDown
		/// <summary>
		/// Mouse use of a track bar clears the arrow flag, so the scroll that follows is not
		/// undone.
		/// </summary>
		private void trackBar1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Program.L l = Program.L.GetInstance();
			l.b_矢印 = false;
		}
		#endregion
		#region trackBar2_MouseDown
		private void trackBar2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Program.L l = Program.L.GetInstance();
			l.b_矢印 = false;
		}
		#endregion
		#region keyUp
		/// <summary>
		/// Clears each held flag once its key is released, and redraws once if any flag changed.
		/// Modifiers are read from the event's state, not its key code.
		/// </summary>
		private void keyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			bool b0 = false;
			if(e.Alt==false && s_key_Alt==true)
			{
				s_key_Alt = false;
				b0 = true;
			}
			if(e.Control==false && s_key_Ctrl==true)
			{
				s_key_Ctrl = false;
				b0 = true;
			}
			if(e.Shift==false && s_key_Shift==true)
			{
				s_key_Shift = false;
				b0 = true;
			}
			if(e.KeyCode==Keys.Escape && s_key_Esc==true)
			{
				s_key_Esc = false;
				b0 = true;
			}
			if(e.KeyCode==Keys.F1 && s_key_F1==true)
			{
				s_key_F1 = false;
				b0 = true;
			}
			if(b0)
			{
				all_disp();
			}
		}
		#endregion
		#region trackBar2_Scroll
		/// <summary>
		/// Turns the slider position into the centre time of the view and repaints.
		/// </summary>
		private void trackBar2_Scroll(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();
			System.Windows.Forms.TrackBar trackBar = (System.Windows.Forms.TrackBar)sender;
			// After an arrow press that moved a point, the slider goes back to
			// l.i_old_trackBar2_Value and nothing else changes.
			if(l.b_矢印)
			{
				trackBar.Value = l.i_old_trackBar2_Value;
				return;
			}
			// s_draw blocks re-entry while the view is being updated.
			if(s_draw){return;}
			s_draw = true;
			// Example: T_MIN.BYO 1000, value 50 and T_DISP_BYO_per_100 36 give 1000 + 50 * 36 =
			// 2800.
			l.T_CENTER.BYO = l.T_MIN.BYO + trackBar.Value * l.T_DISP_BYO_per_100;
			l.T_CENTER.TO_DATE_TIME();
			if(s_表示日時指定_show)
			{
				表示日時指定.s_Form_表示日時指定.s_date = l.T_CENTER;
				表示日時指定.s_Form_表示日時指定.Invalidate();
			}
			// The screen rectangle is replaced with a new RECT_L before repainting.
			l.rect_画面 = new Program.RECT_L();
			画面PB.Invalidate();
			s_draw = false;
		}
		#endregion
		/// <summary>
		/// The form-level key events forward to keyDown and keyUp unchanged.
		/// </summary>
		private void sydaVia_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			keyDown(sender,e);
		}
		private void sydaVia_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			keyUp(sender,e);
		}
	}
}
