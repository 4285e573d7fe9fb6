/*
 * Decides whether a close request really ends the program or becomes a switch to another display
 * file. When the start menu has more than one entry, or more than one ini file is usable and the
 * user agrees, it closes the child windows through all_close, re-runs Program.INITIAL and
 * sub_Load, and cancels the close so the form stays open. all_close and all_disp walk much the
 * same set of child-window fields: the first closes them and clears related menu checks, the
 * second asks them to repaint. The remaining handlers keep one menu drop-down open at a time and
 * open the save dialog. State is shared through the Program.L.GetInstance() object.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Windows.Forms;


namespace sydaVia {
	public partial class sydaVia : Form {

		#region FormClosing処理・

		// [FormClosing]イベントハンドラ
		private void sydaVia_FormClosing(object sender, FormClosingEventArgs e) {

			int			i, cnt_use, i_use;
			DialogResult	ret;
			Program.FILE	wk;
			Program.L	CLS_L;


			// b_stop is set just before each this.Close() below, so the FormClosing raised again
			// by that Close() returns here at once, without a second prompt.
			CLS_L = Program.L.GetInstance();
			if (CLS_L.b_stop) {
				return;
			}
			s_msg = "終了ボタンが押下されました。";
			画面PB.Invalidate();

			//ini-fileが未保存
			if (CLS_L.b_inifile_change && !s_close && CLS_L.b_inifile_write) {
				// Only asked when ini data has changed, s_close is not set and the ini file is
				// writable; answering No cancels the close and keeps the form open.
				ret = MessageBox.Show("ini_File情報が未保存です。このまま終了しますか？", CLS_L.s001, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (ret == DialogResult.No) {
					s_msg = "終了要求が「いいえ」応答されました。";
					画面PB.Invalidate();
					e.Cancel = true;
					return;
				}
			}

			//画面クリア
			CLS_L.rect_画面 = new Program.RECT_L();

			//メニューで表示Fileを選択中
			if (CLS_L.al_スタートメニュー.Count > 1) {

				//メニュー選択
				Program.メニュー選択();
	
				//終了が選択された
				if (CLS_L.i_スタートメニュー == -1) {
					// A value of -1 from the menu means exit; b_stop must be set before Close() so
					// the nested FormClosing passes straight through the check at the top.
					CLS_L.b_stop = true;
					this.Close();
					return;
				}
				//内部表示モードに戻ることが選択された
				else if (CLS_L.i_スタートメニュー == -2) {
					// A value of -2 means go back to the current display, so the screen is only
					// repainted and the close is cancelled.
					画面PB.Invalidate();
					e.Cancel = true;
					return;
				}

				//all window close
				all_close();

				//起動データ取得
				CLS_L.l_start_time = CLS_L.T_CENTER.BYO;
				// st_ERR is cleared before INITIAL, so any non-empty value afterwards can only
				// come from this initialization.
				CLS_L.st_ERR = "";
				CLS_L.s001 = "住宅配置図";
				Program.INITIAL();

				//終了
				if (CLS_L.b_stop) {
					// INITIAL can itself set b_stop, in which case the program really ends.
					this.Close();
					return;
				}

				//初期化エラー
				//プロジェクターを外して復帰など
				if (CLS_L.st_ERR != "") {
					// The error is shown, then b_stop is set so the nested close does not prompt
					// again.
					MessageBox.Show(CLS_L.st_ERR, CLS_L.s001);
					CLS_L.b_stop = true;
					this.Close();
					return;
				}

				//データ取得
				sub_Load();

				//印刷イメージ
				if (CLS_L.b_印刷イメージ) {
					// With the print image mode on, s_center is set before the repaint.
					s_center = true;
				}

				//画面表示
				CLS_L.rect_画面 = new Program.RECT_L();
				画面PB.Invalidate();

				s_msg = "表示ファイルが切り替わりました。";
				// Cancelling here keeps the form open: the close request has been turned into a
				// switch of the displayed file.
				e.Cancel = true;
				return;
			}

			//使用可能なini-File
			cnt_use = 0;
			i_use = 0;
			// Counts usable ini files and remembers the index of the last one; flags [false, true,
			// true] give cnt_use 2 and i_use 2.
			for (i = 0; i < CLS_L.al_ini_Files.Count; i++) {
				wk = (Program.FILE) CLS_L.al_ini_Files[i];
				if (wk.b_FILE) {
					i_use = i;
					cnt_use++;
				}
			}
			//使用するini-Fileを指定
			if (cnt_use > 1 && !s_close) {
				// The file-choice question is only asked when more than one file is usable and
				// s_close is not set; answering No falls through to the normal exit.
				ret = MessageBox.Show("他のファイルを選択しますか？", CLS_L.s001, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (ret == DialogResult.Yes) {

					//all window close
					all_close();

					//抽出データ情報設定
					CLS_L.l_start_time = CLS_L.T_CENTER.BYO;
					CLS_L.s001 = "住宅配置図";
					CLS_L.st_ERR = "";
					Program.INITIAL();

					//終了
					if (CLS_L.b_stop) {
						this.Close();
						return;
					}

					//初期化エラー
					//プロジェクターを外して復帰など
					if (CLS_L.st_ERR != "") {
						MessageBox.Show(CLS_L.st_ERR, CLS_L.s001);
						CLS_L.b_stop = true;
						this.Close();
						return;
					}
					//データ取得
					sub_Load();

					//印刷イメージ
					if (CLS_L.b_印刷イメージ) {
						s_center = true;
					}

					//画面表示
					CLS_L.rect_画面 = new Program.RECT_L();
					画面PB.Invalidate();

					s_msg = "表示ファイルが切り替わりました。";
					e.Cancel = true;
					return;
				}
			}

			//１つのみ使用可能なini-File
			if (cnt_use == 1) {
				// With exactly one usable file it becomes INI_FILE; with none, INI_FILE is left as
				// it was.
				CLS_L.INI_FILE = (Program.FILE) CLS_L.al_ini_Files[i_use];
			}

			//終了処理
			if (!s_close) { 
				// This final confirmation is skipped when s_close is set, so the form then closes
				// without asking.
				ret = MessageBox.Show("終了します。", CLS_L.s001, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (ret == DialogResult.No) {
					s_msg = "終了要求が「いいえ」応答されました。";
					画面PB.Invalidate();
					e.Cancel = true;
					return;
				}
			}

			//背景変更でマウスイベントがおきない
			if (s_透過率変更_show) {
				// The transparency form's s_stop flag is set before the close goes on, as
				// all_close also does before closing that form.
				透過率変更.s_Form_透過率変更.s_stop = true;
			}
		}

		// all-window close
		public void all_close() {
			// Goes through the flag-tracked forms first, then the null-checked form fields, then
			// the windows held on each record in al_DATA, and ends by resetting menu checks and
			// mode flags.
			Program.L	CLS_L;
			CLS_L = Program.L.GetInstance();

			//パターン選択
			if (s_パターン選択_show) {
				パターン選択.s_Form_パターン選択.Close();
			}

			//入力件数入力
			if (s_入力データ表示条件_show) {
				入力データ表示条件設定.s_Form_入力データ表示条件設定.Close();
			}

			//都市別データ表示条件設定
			if (s_都市別データ表示条件_show) {
				背景データ表示条件設定.s_Form_都市別データ表示条件設定.Close();
			}

			//パターン登録
			if (s_パターン登録_show) {
				パターン登録.s_Form_パターン登録.Close();
			}

			//透過率変更
			if (s_透過率変更_show) {
				// s_stop is set before Close(), in the same order the closing handler uses.
				透過率変更.s_Form_透過率変更.s_stop = true;
				透過率変更.s_Form_透過率変更.Close();
			}

			//既設
			if (s_form_データ入力 != null) {
				s_form_データ入力.Close();
			}

			//印刷情報設定
			if (s_印刷情報設定_show) {
				印刷情報設定.s_Form_印刷情報設定.Close();
			}

			//アイコン登録
			if (s_アイコン登録_show) {
				アイコン登録.s_Form_アイコン登録.Close();
			}

			//既設
			if (s_form_表示方法 != null) {
				s_form_表示方法.Close();
			}
			if (s_form_ID選択 != null) {
				s_form_ID選択.Close();
			}
			if (s_form_背景データ入力 != null) {
				s_form_背景データ入力.Close();
			}
			if (s_form_背景変更 != null) {
				s_form_背景変更.Close();
			}
			if (s_form_検索 != null) {
				s_form_検索.Close();
			}
			if (s_form_変更 != null) {
				s_form_変更.Close();
			}
			if (s_form_新規保存 != null) {
				s_form_新規保存.Close();
			}
			if (s_form_絵文字登録 != null) {
				s_form_絵文字登録.Close();
			}
			if (s_form_ポップアップメニュー != null) {
				s_form_ポップアップメニュー.Close();
			}
			if (s_form_ポップアップメニュー選択 != null) {
				s_form_ポップアップメニュー選択.Close();
			}
			if (s_form_テキスト入力 != null) {
				s_form_テキスト入力.Close();
			}
			if (s_form_テキスト入力_2 != null) {
				s_form_テキスト入力_2.Close();
			}
			if (s_form_表入力 != null) {
				s_form_表入力.Close();
			}
			if (s_form_データ件数 != null) {
				s_form_データ件数.Close();
			}
			if (s_form_背景塗潰し != null) {
				s_form_背景塗潰し.Close();
			}
			if (s_form_移動 != null) {
				s_form_移動.Close();
			}
			if (s_form_データ複写 != null) {
				s_form_データ複写.Close();
			}
			if (s_form_対象者登録 != null) {
				s_form_対象者登録.Close();
			}
			if (s_form_支援者登録 != null) {
				s_form_支援者登録.Close();
			}
			if (s_form_まとめ役登録 != null) {
				s_form_まとめ役登録.Close();
			}
			if (s_form_対象者変更 != null) {
				s_form_対象者変更.Close();
			}
			if (s_form_支援者変更 != null) {
				s_form_支援者変更.Close();
			}
			if (s_form_助け合い登録 != null) {
				s_form_助け合い登録.Close();
			}
			if (s_form_助け合いマップ登録 != null) {
				s_form_助け合いマップ登録.Close();
			}
			if (s_form_助け合いマップ変更 != null) {
				s_form_助け合いマップ変更.Close();
			}
			if (s_form_住居塗潰し != null) {
				s_form_住居塗潰し.Close();
			}
			if (s_form_テキスト変更 != null) {
				s_form_テキスト変更.Close();
			}
			if (s_form_線変更 != null) {
				s_form_線変更.Close();
			}
			if (s_form_位置変更 != null) {
				s_form_位置変更.Close();
			}
			if (s_form_一括削除 != null) {
				s_form_一括削除.Close();
			}
			if (s_form_ID表示 != null) {
				s_form_ID表示.Close();
			}
			// Per-record windows live on each INP_DATA entry rather than on this form, so each
			// entry of al_DATA is checked.
			foreach(Program.INP_DATA wk_inp in CLS_L.al_DATA) {
				if (wk_inp.form_画像表示 != null) {
					wk_inp.form_画像表示.Close();
				}
				if (wk_inp.form_データ変更 != null) {
					wk_inp.form_データ変更.Close();
				}
				if (wk_inp.form_支援者表示 != null) {
					wk_inp.form_支援者表示.Close();
				}
				if (wk_inp.form_対象者表示 != null) {
					wk_inp.form_対象者表示.Close();
				}
				if (wk_inp.form_助け合いマップ照会 != null) {
					wk_inp.form_助け合いマップ照会.Close();
				}
			}
			if (背景一括削除指定TSMI.Checked) {
				// The main and sub menu items for this mode are unchecked together so they stay in
				// step.
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			if (s_form_整列 != null) {
				s_form_整列.Close();
			}

			//基点
			基点表示ToolStripMenuItem		.Checked = false;
			サブ基点表示ToolStripMenuItem	.Checked = false;
			業務データ変更TSMI.Checked = false;
			// The base-point display flag is cleared along with both of its menu checks.
			s_kiten_disp	= false;
			//明細
			s_メニュー明細	= null;
			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem	.Checked = false;
			// Background maintenance mode is turned off along with its three menu items.
			s_haikei_maint	= false;
		}

		// all-window disp
		public void all_disp() {
			Program.L		CLS_L;
			// Clears the screen rectangle and repaints the main picture box, then refreshes each
			// open child window.
			CLS_L = Program.L.GetInstance();

			//画面クリア
			CLS_L.rect_画面 = new Program.RECT_L();
			画面PB.Invalidate();

			//パターン選択
			if (s_パターン選択_show) {
				パターン選択.s_Form_パターン選択.Invalidate();
			}

			//入力件数入力
			if (s_入力データ表示条件_show) {
				入力データ表示条件設定.s_Form_入力データ表示条件設定.Invalidate();
			}

			//都市別データ表示条件設定
			if (s_都市別データ表示条件_show) {
				背景データ表示条件設定.s_Form_都市別データ表示条件設定.Invalidate();
			}

			//表示日時指定
			if (s_表示日時指定_show) {
				// The date form is loaded from T_CENTER.BYO and converted with TO_DATE_TIME before
				// it repaints, so it shows the current center time.
				表示日時指定.s_Form_表示日時指定.s_date.BYO = CLS_L.T_CENTER.BYO;
				表示日時指定.s_Form_表示日時指定.s_date.TO_DATE_TIME();
				表示日時指定.s_Form_表示日時指定.Invalidate();
			}

			//縮尺指定
			if (s_縮尺指定_show) {
				// The scale form takes the current i_scale before repainting.
				縮尺指定.s_Form_縮尺指定.s_scale = CLS_L.i_scale;
				縮尺指定.s_Form_縮尺指定.Invalidate();
			}

			//パターン登録
			if (s_パターン登録_show) {
				パターン登録.s_Form_パターン登録.Invalidate();
			}

			//データ入力
			if (s_form_データ入力 != null && s_me) {
				// Several edit forms (this one, 変更, 助け合いマップ変更, 対象者変更, 支援者変更) are repainted only
				// when s_me is set.
				s_form_データ入力.Invalidate();
			}

			//印刷情報設定
			if (s_印刷情報設定_show) {
				印刷情報設定.s_Form_印刷情報設定.Invalidate();
			}

			//アイコン登録
			if (s_アイコン登録_show) {
				アイコン登録.s_Form_アイコン登録.Invalidate();
			}

			//以下既設
			if (s_form_表示方法 != null) {
				s_form_表示方法.Invalidate();
			}
			if (s_form_ID選択 != null) {
				s_form_ID選択.Invalidate();
			}
			if (s_form_背景データ入力 != null) {
				s_form_背景データ入力.Invalidate();
			}
			if (s_form_背景変更 != null) {
				s_form_背景変更.Invalidate();
			}
			if (s_form_検索 != null) {
				s_form_検索.Invalidate();
			}
			if (s_form_変更 != null  && s_me) {
				s_form_変更.Invalidate();
			}
			if (s_form_新規保存 != null) {
				s_form_新規保存.Invalidate();
			}
			if (s_form_絵文字登録 != null) {
				s_form_絵文字登録.Invalidate();
			}
			if (s_form_ポップアップメニュー != null) {
				s_form_ポップアップメニュー.Invalidate();
			}
			if (s_form_ポップアップメニュー選択 != null) {
				s_form_ポップアップメニュー選択.Invalidate();
			}
			if (s_form_テキスト入力 != null) {
				s_form_テキスト入力.Invalidate();
			}
			if (s_form_テキスト入力_2 != null) {
				s_form_テキスト入力_2.Invalidate();
			}
			if (s_form_表入力 != null) {
				s_form_表入力.Invalidate();
			}
			if (s_form_データ件数 != null) {
				// The data-count form is updated through Set_データ件数 instead of a plain repaint.
				s_form_データ件数.Set_データ件数();
			}
			if (s_form_データ複写 != null) {
				s_form_データ複写.Invalidate();
			}
			if (s_form_助け合いマップ登録 != null) {
				s_form_助け合いマップ登録.Invalidate();
			}
			if (s_form_助け合いマップ変更 != null  && s_me) {
				s_form_助け合いマップ変更.Invalidate();
			}
			if (s_form_対象者登録 != null) {
				s_form_対象者登録.Invalidate();
			}
			if (s_form_対象者変更 != null  && s_me) {
				s_form_対象者変更.Invalidate();
			}
			if (s_form_支援者登録 != null) {
				s_form_支援者登録.Invalidate();
			}
			if (s_form_支援者変更 != null  && s_me) {
				s_form_支援者変更.Invalidate();
			}
		}
		#endregion



		#region メニュー選択
		// MenuStrip_MouseEnter
		private void UNDOL_MouseEnter(object sender, EventArgs e) {
			// Hovering over the undo control hides the listed drop-downs so no menu stays open
			// under the pointer.
			保存TSDDB.HideDropDown();
			印刷TSDDB.HideDropDown();
			設定TSDDB.HideDropDown();
			表示TSDDB.HideDropDown();
			入力TSDDB.HideDropDown();
			拡張TSDDB.HideDropDown();
			ヘルプTSSB.HideDropDown();

			業務TSDDB.HideDropDown();
			業務印刷TSDDB.HideDropDown();
			業務入力TSDDB.HideDropDown();
			業務表示TSDDB.HideDropDown();
			業務管理TSDDB.HideDropDown();
		}
		private void REDOL_MouseEnter(object sender, EventArgs e) {
			保存TSDDB.HideDropDown();
			印刷TSDDB.HideDropDown();
			設定TSDDB.HideDropDown();
			表示TSDDB.HideDropDown();
			入力TSDDB.HideDropDown();
			拡張TSDDB.HideDropDown();
			ヘルプTSSB.HideDropDown();

			業務TSDDB.HideDropDown();
			業務印刷TSDDB.HideDropDown();
			業務入力TSDDB.HideDropDown();
			業務表示TSDDB.HideDropDown();
			業務管理TSDDB.HideDropDown();
		}
		private void 保存TSDDB_MouseEnter(object sender, EventArgs e) {
			// Opens the save drop-down on hover while hiding the others, including 業務変更TSDDB.
			保存TSDDB.ShowDropDown();
			印刷TSDDB.HideDropDown();
			設定TSDDB.HideDropDown();
			表示TSDDB.HideDropDown();
			入力TSDDB.HideDropDown();
			拡張TSDDB.HideDropDown();
			ヘルプTSSB.HideDropDown();

			業務TSDDB.HideDropDown();
			業務印刷TSDDB.HideDropDown();
			業務入力TSDDB.HideDropDown();
			業務変更TSDDB.HideDropDown();
			業務表示TSDDB.HideDropDown();
			業務管理TSDDB.HideDropDown();
		}

		//保存選択
		public void 保存メニュー_Click(object sender, EventArgs e) {
			Program.L	CLS_L;
			
			CLS_L = Program.L.GetInstance();
			// Saving is refused with a message when the ini file cannot be written.
			if (!CLS_L.b_inifile_write) {
				MessageBox.Show("ini Fileは書き込みが出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			s_msg = "保存が選択されました。";
			画面PB.Invalidate();


			if (s_form_新規保存 == null) {
				s_form_新規保存 = new 新規保存();
				// s_proc 1 marks a plain save; 新規保存ToolStripMenuItem_Click uses 2 for a new save.
				// ShowDialog is modal, and an existing dialog is only given focus.
				s_form_新規保存.s_proc = 1;
				s_form_新規保存.ShowDialog();
			}
			else {
				s_form_新規保存.Focus();
			}
		}

		//新規保存
		public void 新規保存ToolStripMenuItem_Click(object sender, EventArgs e) {
			Program.L	CLS_L;

			CLS_L = Program.L.GetInstance();
			if (!CLS_L.b_inifile_write) {
				MessageBox.Show("ini Fileは書き込みが出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			s_msg = "新規保存が選択されました。";
			画面PB.Invalidate();

			if (s_form_新規保存 == null) {
				s_form_新規保存 = new 新規保存();
				s_form_新規保存.s_proc = 2;
				s_form_新規保存.ShowDialog();
			}
			else{
				s_form_新規保存.Focus();
			}

			//一旦、id表示form-close
			if (s_form_ID表示 != null) {
				s_form_ID表示.Close();
			}
		}


		#endregion

	}
}
