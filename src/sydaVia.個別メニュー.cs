/*
 * Handles map work for the main form: it draws link lines and pending registrations for the
 * mutual-aid task, finds the house or existing fill under a clicked point, starts custom menu
 * entries, and places pop-up forms beside the cursor. The drawing and hit-test methods read the
 * singleton Program.L for data lists, display order and pens. They pass selections to open child
 * forms through those forms' s_ fields. The hit test returns 1 once it has handled a click, after
 * redrawing and clearing l.ML_on and s_draw, and 0 when nothing was hit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

//必要なP/Gのみコメントを外して使用のこと
using System.Security.AccessControl;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.ComponentModel;

namespace sydaVia {
public partial class sydaVia : Form {

/// <summary>
/// Draws a line from each supporter to every target whose number appears in the supporter's eighth
/// name field, then draws the points being entered in open registration or change forms. Lines are
/// drawn only when the task is 助け合い, data is loaded, a 処理町内会 is chosen, link lines are on, and both
/// the current target ID and supporter ID pass CheckInpID.
/// </summary>
private void Disp_助け合い2(Graphics myG){
	int p;
	Point p_1 = new Point();
	Point p_2 = new Point();
	ArrayList al_数値 = new ArrayList();
	Program.L l = Program.L.GetInstance();

	if(l.st_業務 == "助け合い" && l.al_DATA.Count > 0 && l.処理町内会 != null && l.b_結合線){
		p = this.CheckInpID(l.st_対象者ID);
		if(p >= 0){
			p = this.CheckInpID(l.st_支援者ID);
			if(p >= 0){
				// Each queue entry holds an index into l.al_DATA in INT[0]; target entries also
				// carry the number in INT[1] that is matched against the numbers parsed from the
				// supporter's text.
				foreach(Program.QUEUE wq in l.処理町内会.al_支援者){
					Program.INP_DATA inp = (Program.INP_DATA)l.al_DATA[wq.INT[0]];
					if(inp.seq != -1 && inp.alpha != 0){
						Program.TEXT wtext = (Program.TEXT)inp.al_name[7];
						if(wtext.VALUE != ""){
							Program.Sep_Int_to_Array(wtext.VALUE, al_数値);
							foreach(int w in al_数値){
								foreach(Program.QUEUE wq1 in l.処理町内会.al_対象者){
									if(w == wq1.INT[1]){
										Program.INP_DATA inp1 = (Program.INP_DATA)l.al_DATA[wq1.INT[0]];
										if(inp1.seq != -1 && inp1.alpha != 0){
											// An X of -999999 marks a point with no screen
											// position; such a pair is skipped and the search goes
											// on to the next target.
											if(inp.kiten.X != -999999 && inp1.kiten.X != -999999){
												double wd = Program.CalcDistance(inp.kiten, inp1.kiten);
												p_1 = new Point(inp.kiten.X, inp.kiten.Y);
												p_2 = new Point(inp1.kiten.X, inp1.kiten.Y);
												// Each end moves from its centre toward the other
												// point by its own radius, so the line starts at the
												// circle edge. For example, centres (0,0) and
												// (100,0) with radius 10 give wd 100 and a line from
												// (10,0) to (90,0). An end stays at the centre when
												// the distance is not larger than its radius.
												if(wd > inp.半径) {
													p_1.X += (int)((inp1.kiten.X - inp.kiten.X) * inp.半径 / wd);
													p_1.Y += (int)((inp1.kiten.Y - inp.kiten.Y) * inp.半径 / wd);
												}
												if(wd > inp1.半径) {
													p_2.X -= (int)((inp1.kiten.X - inp.kiten.X) * inp1.半径 / wd);
													p_2.Y -= (int)((inp1.kiten.Y - inp.kiten.Y) * inp1.半径 / wd);
												}
												myG.DrawLine(l.pen結合線, p_1, p_2);
												// Only the first drawn match for each number is
												// used.
												break;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	// A form's point is drawn only when both latitude and longitude are non-zero, and its kiten is
	// recomputed from them on every paint.
	if(s_form_対象者登録 != null){
		if(s_form_対象者登録.s_inp.IDO.BYO10000 != 0 && s_form_対象者登録.s_inp.KEIDO.BYO10000 != 0){
			Program.CALC_座標変換(ref s_form_対象者登録.s_inp.kiten, s_form_対象者登録.s_inp.KEIDO.BYO10000, s_form_対象者登録.s_inp.IDO.BYO10000);
			Disp_助け合い(myG, s_form_対象者登録.s_inp);
		}
	}
	// まとめ役登録 is a 支援者登録 and is drawn the same way.
	支援者登録 f_支援者登録 = s_form_支援者登録 != null ? s_form_支援者登録 : s_form_まとめ役登録;
	if(f_支援者登録 != null){
		if(f_支援者登録.s_inp.IDO.BYO10000 != 0 && f_支援者登録.s_inp.KEIDO.BYO10000 != 0){
			Program.CALC_座標変換(ref f_支援者登録.s_inp.kiten, f_支援者登録.s_inp.KEIDO.BYO10000, f_支援者登録.s_inp.IDO.BYO10000);
			Disp_助け合い(myG, f_支援者登録.s_inp);
		}
	}
	// Change forms draw their point only while s_位置変更 is set.
	if(s_form_対象者変更 != null){
		if(s_form_対象者変更.s_inp.IDO.BYO10000 != 0 && s_form_対象者変更.s_inp.KEIDO.BYO10000 != 0 && s_form_対象者変更.s_位置変更){
			Program.CALC_座標変換(ref s_form_対象者変更.s_inp.kiten, s_form_対象者変更.s_inp.KEIDO.BYO10000, s_form_対象者変更.s_inp.IDO.BYO10000);
			Disp_助け合い(myG, s_form_対象者変更.s_inp);
		}
	}
	if(s_form_支援者変更 != null){
		if(s_form_支援者変更.s_inp.IDO.BYO10000 != 0 && s_form_支援者変更.s_inp.KEIDO.BYO10000 != 0 && s_form_支援者変更.s_位置変更){
			Program.CALC_座標変換(ref s_form_支援者変更.s_inp.kiten, s_form_支援者変更.s_inp.KEIDO.BYO10000, s_form_支援者変更.s_inp.IDO.BYO10000);
			Disp_助け合い(myG, s_form_支援者変更.s_inp);
		}
	}
}

/// <summary>
/// Hit-tests the clicked point witi for the fill-creation form. It selects either a JK house
/// outline, to start a new fill, or an existing fill of the chosen 作成ID, to edit it. Queues are
/// searched in l.al_表示順 order and the first hit wins.
/// </summary>
private int 住宅塗潰しサブ(Program.ITI witi){
	int j, k;
	double wd = 0;
	ArrayList al_塗潰し = new ArrayList();
	Program.DISP_DATA wdisp;
	Program.INP_MANAGE winp;
	Program.INP_DATA inp, inp1;
	Program.L l = Program.L.GetInstance();

	// Without a chosen 作成ID nothing can match, so the click is consumed with an error.
	if(s_form_住居塗潰し.s_作成ID == ""){
		MessageBox.Show("塗潰し作成IDを選択して下さい。", "エラー");
		l.ML_on = false;
		this.s_draw = false;
		return 1;
	}
	al_塗潰し.Clear();
	// Collects copies of the existing fills of the chosen 作成ID. It reads only input-data queues
	// and skips B1 and C-prefixed attributes and items whose l.al_ID entry has ATTR[0] 0.
	foreach(Program.QUEUE wq in l.al_表示順){
		if(wq.al.Count != 0 && wq.INT[1] != 1){
			foreach (int w in wq.al) {
				inp = (Program.INP_DATA)l.al_DATA[w];
				winp = (Program.INP_MANAGE)l.al_ID[(int)wq.INT[2]];
				if(winp.ATTR[0] != 0 && (string)inp.al_attr[0] != "B1" && ((string)inp.al_attr[0]).Substring(0, 1) != "C" && inp.data_class == s_form_住居塗潰し.s_作成ID){
					inp1 = new Program.INP_DATA();
					inp1.copy(inp);
					al_塗潰し.Add(inp1);
				}
			}
		}
	}
	foreach(Program.QUEUE wq in l.al_表示順){				//内部塗潰しの判定
		if(wq.al.Count != 0){
			// INT[1] 1 marks a display-data queue whose items index l.al_DISP; other queues index
			// l.al_DATA.
			if(wq.INT[1] == 1){
				foreach (int w in wq.al) {
					wdisp = (Program.DISP_DATA)l.al_DISP[w];
					if(wdisp.data_class == "JK" && wdisp.al_pos.Count != 0){
						if(witi.keido >= wdisp.hani.HIDARISITA_KEIDO && witi.keido <= wdisp.hani.MIGIUE_KEIDO && witi.ido >= wdisp.hani.HIDARISITA_IDO && witi.ido <= wdisp.hani.MIGIUE_IDO){
							wd = 0;
							for(k = 0 ; k < wdisp.al_pos.Count - 1 ; k++){
								wd += Program.RectAtan2(witi.keido, witi.ido, (Program.ITI)wdisp.al_pos[k], (Program.ITI)wdisp.al_pos[k + 1]);
							}
							// The angles that each edge subtends at the point add up to about 2π
							// inside the outline and about 0 outside. For example, a sum of 6.2832
							// divided by π and rounded to 2 decimals gives 2. Edges run only
							// between consecutive stored points.
							if(Math.Round(Math.Abs(wd / Math.PI), 2) == 2){
								j = 0;
								// A house with a fill of this 作成ID already covering the point is
								// not selected, and the search moves on, so that fill can be
								// picked by a later input-data queue.
								foreach(Program.INP_DATA wd1 in al_塗潰し){
									wd = 0;
									for(k = 0 ; k < wd1.al_pos.Count - 1 ; k++){
										wd += Program.RectAtan2(witi.keido, witi.ido, (Program.ITI)wd1.al_pos[k], (Program.ITI)wd1.al_pos[k + 1]);
									}
									if(Math.Round(Math.Abs(wd / Math.PI), 2) == 2){
										j = 1;
										break;
									}
								}
								if(j != 1){
									// Each hit leaves only one of s_mod and s_pos pointing at an
									// item.
									s_form_住居塗潰し.s_mod = -1;
									s_form_住居塗潰し.s_基点.copy(witi);
									// Clicking the house that is already selected only redraws.
									if(s_form_住居塗潰し.s_pos == w){
										all_disp();
										l.ML_on = false;
										this.s_draw = false;
										return 1;
									}else{
										// The new fill takes over the house's four T times, each
										// converted with TO_DATE_TIME after its BYO is set, and
										// its outline points.
										s_form_住居塗潰し.s_pos = w;
										s_form_住居塗潰し.s_disp_元住居 = (Program.DISP_DATA)l.al_DISP[w];
										s_form_住居塗潰し.s_inp.T1.BYO = s_form_住居塗潰し.s_disp_元住居.T1.BYO;
										s_form_住居塗潰し.s_inp.T1.TO_DATE_TIME();
										s_form_住居塗潰し.s_inp.T2.BYO = s_form_住居塗潰し.s_disp_元住居.T2.BYO;
										s_form_住居塗潰し.s_inp.T2.TO_DATE_TIME();
										s_form_住居塗潰し.s_inp.T3.BYO = s_form_住居塗潰し.s_disp_元住居.T3.BYO;
										s_form_住居塗潰し.s_inp.T3.TO_DATE_TIME();
										s_form_住居塗潰し.s_inp.T4.BYO = s_form_住居塗潰し.s_disp_元住居.T4.BYO;
										s_form_住居塗潰し.s_inp.T4.TO_DATE_TIME();
										s_form_住居塗潰し.Disp_入力データ();
										s_form_住居塗潰し.s_inp.al_pos.Clear();
										foreach(Program.ITI wiTi in s_form_住居塗潰し.s_disp_元住居.al_pos){
											s_form_住居塗潰し.s_inp.al_pos.Add(wiTi);
										}
										all_disp();
										l.ML_on = false;
										this.s_draw = false;
										return 1;
									}
								}
							}
						}
					}
				}
			}else{
				foreach (int w in wq.al) {
					inp = (Program.INP_DATA)l.al_DATA[w];
					winp = (Program.INP_MANAGE)l.al_ID[(int)wq.INT[2]];
					if(winp.ATTR[0] != 0 && (string)inp.al_attr[0] != "B1" && ((string)inp.al_attr[0]).Substring(0, 1) != "C" && inp.data_class == s_form_住居塗潰し.s_作成ID){
						if(witi.keido >= inp.hani.HIDARISITA_KEIDO && witi.keido <= inp.hani.MIGIUE_KEIDO && witi.ido >= inp.hani.HIDARISITA_IDO && witi.ido <= inp.hani.MIGIUE_IDO){
							wd = 0;
							for(k = 0;  k< inp.al_pos.Count - 1 ; k++){
								wd += Program.RectAtan2(witi.keido, witi.ido, (Program.ITI)inp.al_pos[k], (Program.ITI)inp.al_pos[k + 1]);
							}
							if(Math.Round(Math.Abs(wd / Math.PI), 2) == 2){
								// Selecting a fill loads a copy of it into s_inp and keeps the
								// stored item in s_inp_塗潰し_旧.
								s_form_住居塗潰し.s_pos = -1;
								s_form_住居塗潰し.s_基点.copy(witi);
								if(s_form_住居塗潰し.s_mod == w){
									all_disp();
									l.ML_on = false;
									this.s_draw = false;
									return 1;
								}else{
									s_form_住居塗潰し.s_mod = w;
									s_form_住居塗潰し.s_inp_塗潰し_旧 = (Program.INP_DATA)l.al_DATA[w];
									s_form_住居塗潰し.s_inp.copy(s_form_住居塗潰し.s_inp_塗潰し_旧);
									s_form_住居塗潰し.Disp_入力データ();
									all_disp();
									l.ML_on = false;
									this.s_draw = false;
									return 1;
								}
							}
						}
					}
				}
			}
		}
	}
	// No house or fill contains the point, and the form's selection is left unchanged.
	return 0;
}
#region 個別予約メニューイベント
/// <summary>
/// Each numbered item passes its own index; START_個別メニュー needs it to be a valid index into
/// l.s_メニュー.al_メニュー.
/// </summary>
private void TSMI_0_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(0);
}
private void TSMI_1_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(1);
}
private void TSMI_2_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(2);
}
private void TSMI_3_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(3);
}
private void TSMI_4_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(4);
}
private void TSMI_5_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(5);
}
private void TSMI_6_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(6);
}
private void TSMI_7_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(7);
}
private void TSMI_8_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(8);
}
private void TSMI_9_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(9);
}
private void TSMI_10_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(10);
}
private void TSMI_11_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(11);
}
private void TSMI_12_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(12);
}
private void TSMI_13_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(13);
}
private void TSMI_14_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(14);
}
private void TSMI_15_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(15);
}
private void TSMI_16_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(16);
}
private void TSMI_17_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(17);
}
private void TSMI_18_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(18);
}
private void TSMI_19_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(19);
}
private void TSMI_20_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(20);
}
private void TSMI_21_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(21);
}
private void TSMI_22_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(22);
}
private void TSMI_23_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(23);
}
private void TSMI_24_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(24);
}
private void TSMI_25_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(25);
}
private void TSMI_26_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(26);
}
private void TSMI_27_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(27);
}
private void TSMI_28_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(28);
}
private void TSMI_29_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(29);
}
private void TSMI_30_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(30);
}
private void TSMI_31_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(31);
}
private void TSMI_32_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(32);
}
private void TSMI_33_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(33);
}
private void TSMI_34_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(34);
}
private void TSMI_35_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(35);
}
private void TSMI_36_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(36);
}
private void TSMI_37_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(37);
}
private void TSMI_38_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(38);
}
private void TSMI_39_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(39);
}
private void TSMI_40_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(40);
}
private void TSMI_41_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(41);
}
private void TSMI_42_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(42);
}
private void TSMI_43_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(43);
}
private void TSMI_44_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(44);
}
private void TSMI_45_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(45);
}
private void TSMI_46_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(46);
}
private void TSMI_47_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(47);
}
private void TSMI_48_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(48);
}
private void TSMI_49_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(49);
}
private void TSMI_50_Click(object sender, System.EventArgs e) {
	this.START_個別メニュー(50);
}
#endregion
/// <summary>
/// Starts the custom menu entry at pos according to its KIND. KIND 1 opens a data-input form, 2
/// turns on base-point display and data change mode, 11 opens a background-input form, and 12 turns
/// on background maintenance. Any other KIND only closes forms and repaints.
/// </summary>
private void START_個別メニュー(int pos){
	Program.L l = Program.L.GetInstance();
	Program.メニュー明細 w = (Program.メニュー明細)l.s_メニュー.al_メニュー[pos];
	all_close();
	画面PB.Invalidate();
	if(w.KIND == 1){		//データ入力
		// An earlier data-input form is closed before a new one is stored in s_form_データ入力.
		if(s_form_データ入力 != null) {
			s_form_データ入力.Close();
		}
		s_msg = "データ入力を開始します。";
		画面PB.Invalidate();
		s_form_データ入力 = new データ入力();
		s_form_データ入力.s_menu = (Program.メニュー明細)l.s_メニュー.al_メニュー[pos];
		s_form_データ入力.Show();
	}else if(w.KIND == 2){		//図面表示/登録
		// Opens no form; it only stores the entry, sets the menu checks and flags, and repaints.
		s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[pos];
		基点表示ToolStripMenuItem.Checked = true;
		サブ基点表示ToolStripMenuItem.Checked = true;
		業務データ変更TSMI.Checked = true;
		s_kiten_disp = true;
		画面PB.Invalidate();
	}else if(w.KIND == 11){		//背景登録
		if(s_form_背景データ入力 != null) {
			s_form_背景データ入力.Close();
		}
		s_msg = "背景データ入力を開始します。";
		画面PB.Invalidate();
		s_form_背景データ入力 = new 背景入力();
		s_form_背景データ入力.s_menu = (Program.メニュー明細)l.s_メニュー.al_メニュー[pos];
		s_form_背景データ入力.Show();
	}else if(w.KIND == 12){		//背景データ登録
		s_メニュー明細 = (Program.メニュー明細)l.s_メニュー.al_メニュー[pos];
		背景変更TSMI.Checked = true;
		業務背景変更TSMI.Checked = true;
		サブ背景変更ToolStripMenuItem.Checked = true;
		s_haikei_maint = true;
		画面PB.Invalidate();
	}
}

  /// <summary>
  /// Returns a screen position for a form of size 表示画面サイズ placed beside the cursor and kept within
  /// l.p_max_sizec.
  /// </summary>
  private Point SET_表示位置(Point カーソル位置, Size 表示画面サイズ, Rectangle 範囲){
   int tx, ty;
   Program.L l = Program.L.GetInstance();
   // Moves from picture-box to screen coordinates by adding the form location, frame, caption,
   // side tool strip width and menu strip height, plus 範囲.Width and a 4-pixel gap.
   tx = カーソル位置.X + 範囲.Width + l.s_size_業務TS.Width + SystemInformation.FrameBorderSize.Width + this.Location.X + 4;
   ty = カーソル位置.Y + l.s_size_メニューTS.Height + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + this.Location.Y;
	if(tx + 表示画面サイズ.Width <= l.p_max_sizec.X && ty + 表示画面サイズ.Height <= l.p_max_sizec.Y){
		return new Point(tx, ty);
	}else if(tx + 表示画面サイズ.Width <= l.p_max_sizec.X){
		// Moves the form up until its bottom meets p_max_sizec.Y; for example, ty 700, height 200
		// and limit 800 give 600.
		ty = ty - (ty + 表示画面サイズ.Height - l.p_max_sizec.Y);
		return new Point(tx, ty);
	}else{
		// When it runs past the right edge, it goes to the left of the cursor instead, clamped at
		// 0.
		tx = カーソル位置.X - 表示画面サイズ.Width + l.s_size_業務TS.Width + SystemInformation.FrameBorderSize.Width + this.Location.X - 4;
		if(tx < 0){
			tx = 0;
		}
		if(ty + 表示画面サイズ.Height <= l.p_max_sizec.Y){
			return new Point(tx, ty);
		}else{
			ty = ty - (ty + 表示画面サイズ.Height - l.p_max_sizec.Y);
			return new Point(tx, ty);
		}
	}
  }
}
}
