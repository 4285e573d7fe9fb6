/*
 * Menu handlers on the main form that switch editing modes and open modeless input windows. Each
 * handler first closes the input forms it lists from the s_form_ fields, and most also close the
 * windows attached to each INP_DATA in the shared al_DATA list. Three modes are toggles held in
 * shared state: basepoint display (s_kiten_disp plus three menu items), background change
 * (s_haikei_maint plus three items) and bulk-delete range selection (two items). Turning any one
 * of them on here clears the other two first. The toggle handlers end by invalidating 画面PB, and
 * the open-window handlers reuse an existing form instead of creating a second one.
 */
using System;
using System.Management;

namespace sydaVia
{
	//*************************************
	// メインフォーム
	//*************************************
	public partial class sydaVia : System.Windows.Forms.Form
	{
		#region myExp用 Window 生成
		//************************************************************************
		// チェックボタン処理
		//************************************************************************
		/*-----------*/
		/*-- 基本図 --*/
		/*-----------*/
		public void 基点表示ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// w_master comes from Program.L.GetInstance(); only its al_DATA list is used here, to
			// reach the windows each data item owns.
			Program.L				w_master = Program.L.GetInstance();
			Program.INP_DATA		w_DATA;

			// The click acts as a toggle read from the item's own Checked value: if basepoint mode
			// is already on, this branch switches it off; otherwise the else branch switches it
			// on.
			if ( 基点表示ToolStripMenuItem.Checked == true)
			{
				// チェックボタンを戻す
				基点表示ToolStripMenuItem.Checked = false;
				// The main, sub and business basepoint items are set together everywhere in this
				// file, so the three menus always show the same state.
				サブ基点表示ToolStripMenuItem.Checked = false;
				業務データ変更TSMI.Checked = false;

				// 他の入力画面を閉じる
				if (s_form_ID選択 != null) s_form_ID選択.Close();
				// s_kiten_disp mirrors the checked state of the three basepoint items; each place
				// here that unchecks them also sets it false.
				s_kiten_disp = false;

				// Each place in this file that clears s_kiten_disp also clears s_メニュー明細.
				s_メニュー明細 = null;

				// データ内のデータ変更画面を閉じる
				for ( int i = 0; i < w_master.al_DATA.Count; i++)
				{
					// Each element is cast to INP_DATA, so an element of another type in al_DATA
					// would throw InvalidCastException at this line.
					w_DATA = (Program.INP_DATA)w_master.al_DATA[i];
					// An item can hold up to five windows; each is closed only when its reference
					// is set, so items with nothing open pass through without effect.
					if (w_DATA.form_画像表示 != null)		w_DATA.form_画像表示.Close();
					if (w_DATA.form_データ変更 != null)		w_DATA.form_データ変更.Close();
					if (w_DATA.form_支援者表示 != null)		w_DATA.form_支援者表示.Close();
					if (w_DATA.form_対象者表示 != null)		w_DATA.form_対象者表示.Close();
					if (w_DATA.form_助け合いマップ照会 != null)		w_DATA.form_助け合いマップ照会.Close();
				}
			}
			else
			{
				// 他の入力画面を閉じる
				if (s_form_背景データ入力 != null) s_form_背景データ入力.Close();
				if (s_form_背景変更 != null) s_form_背景変更.Close();
				if (s_form_変更 != null) s_form_変更.Close();
				if (s_form_テキスト入力 != null) s_form_テキスト入力.Close();
				if (s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
				if (s_form_表入力 != null) s_form_表入力.Close();
				if (s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
				if (s_form_移動 != null) s_form_移動.Close();
				if (s_form_データ複写 != null) s_form_データ複写.Close();
				if (s_form_対象者登録 != null) s_form_対象者登録.Close();
				if (s_form_支援者登録 != null) s_form_支援者登録.Close();
				if (s_form_対象者変更 != null) s_form_対象者変更.Close();
				if (s_form_支援者変更 != null) s_form_支援者変更.Close();
				if (s_form_助け合い登録 != null) s_form_助け合い登録.Close();
				if (s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
				if (s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
				if (s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
				if (s_form_テキスト変更 != null) s_form_テキスト変更.Close();
				if (s_form_線変更 != null) s_form_線変更.Close();
				if (s_form_位置変更 != null) s_form_位置変更.Close();
				if (s_form_一括削除 != null) s_form_一括削除.Close();
				if (s_form_ID表示 != null) s_form_ID表示.Close();

				// チェックボタンを立てる
				基点表示ToolStripMenuItem.Checked = true;
				サブ基点表示ToolStripMenuItem.Checked = true;
				業務データ変更TSMI.Checked = true;

				// 入力画面の起動終了
				if (s_form_ID選択 != null) s_form_ID選択.Close();
				s_kiten_disp = true;
		
				// 住居背景変更をリセット
				背景変更TSMI.Checked = false;
				サブ背景変更ToolStripMenuItem.Checked = false;
				業務背景変更TSMI.Checked = false;
				s_haikei_maint = false;
				if (s_form_背景変更 != null) s_form_背景変更.Close();

				// 背景一括削除指定をリセット
				if ( 背景一括削除指定TSMI.Checked == true)
				{
					// The bulk-delete range items are only touched when currently checked; main
					// and sub are unchecked together so they stay matched.
					背景一括削除指定TSMI.Checked = false;
					サブ背景一括削除指定toolStripMenuItem.Checked = false;
				}
				// 整列範囲指定の画面を閉じる
				if (s_form_整列 != null) s_form_整列.Close();

			}

			// Both branches end by scheduling a repaint of 画面PB so the drawing is refreshed after
			// the mode flags change.
			画面PB.Invalidate();
		}
		//************************************************************************
		// 入力画面変更なし
		//************************************************************************
		public void Reset_入力変更()
		{
			// Performs the same steps as the off branch of the basepoint click handler, but
			// unconditionally, whatever the current state, and without invalidating 画面PB; being
			// public, a caller that needs the redraw must request it itself.
			Program.L				w_master = Program.L.GetInstance();

			Program.INP_DATA		w_DATA;

			// チェックボタンを戻す
			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;

			// 他の入力画面を閉じる
			if (s_form_ID選択 != null) s_form_ID選択.Close();
			// The flag is cleared together with the three menu items so the two never disagree.
			s_kiten_disp = false;

			s_メニュー明細 = null;

			// データ内のデータ変更画面を閉じる
			for ( int i = 0; i < w_master.al_DATA.Count; i++)
			{
				// Same per-item close as in the click handler: every INP_DATA in al_DATA has its
				// five optional windows closed if present.
				w_DATA = (Program.INP_DATA)w_master.al_DATA[i];
				if (w_DATA.form_画像表示 != null)		w_DATA.form_画像表示.Close();
				if (w_DATA.form_データ変更 != null)		w_DATA.form_データ変更.Close();
				if (w_DATA.form_支援者表示 != null)		w_DATA.form_支援者表示.Close();
				if (w_DATA.form_対象者表示 != null)		w_DATA.form_対象者表示.Close();
				if (w_DATA.form_助け合いマップ照会 != null)		w_DATA.form_助け合いマップ照会.Close();
			}
		}

		//************************************************************************
		// キーの色設定
		//************************************************************************
		private void 基点表示ToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
		{
			//----------
			// 画面ボタン
			//----------
			if ( 基点表示ToolStripMenuItem.Checked == true)
			{
				// A checked item gets a pale green background and an unchecked one the system
				// control color, so the active mode is visible in the menu.
				基点表示ToolStripMenuItem.BackColor = System.Drawing.Color.PaleGreen;
			}
			else
			{
				基点表示ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		#region 表入力
		//************************************************************************
		// 表入力
		//************************************************************************
		public void 表入力TSMI_Click(object sender, System.EventArgs e)
		{
			//------------------
			// 他の入力画面を閉じる
			//------------------
			if (s_form_データ入力 != null) s_form_データ入力.Close();
			// The table-input handler closes the listed forms but, unlike the background handlers,
			// leaves the basepoint and background-change flags untouched; only bulk-delete range
			// selection is reset.
			if (s_form_ID選択 != null) s_form_ID選択.Close();
			if (s_form_背景データ入力 != null) s_form_背景データ入力.Close();
			if (s_form_背景変更 != null) s_form_背景変更.Close();
			if (s_form_変更 != null) s_form_変更.Close();
			if (s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if (s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if (s_form_表入力 != null) s_form_表入力.Close();
			if (s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if (s_form_移動 != null) s_form_移動.Close();
			if (s_form_データ複写 != null) s_form_データ複写.Close();
			
			if (s_form_対象者登録 != null) s_form_対象者登録.Close();
			if (s_form_支援者登録 != null) s_form_支援者登録.Close();
			if (s_form_対象者変更 != null) s_form_対象者変更.Close();
			if (s_form_支援者変更 != null) s_form_支援者変更.Close();
			if (s_form_助け合い登録 != null) s_form_助け合い登録.Close();
			if (s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
			if (s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if (s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if (s_form_線変更 != null) s_form_線変更.Close();
			if (s_form_テキスト変更 != null) s_form_テキスト変更.Close();
			if (s_form_位置変更 != null) s_form_位置変更.Close();
			if (s_form_一括削除 != null) s_form_一括削除.Close();
			if (s_form_ID表示 != null) s_form_ID表示.Close();

			//------------------
			// 背景一括削除指定をリセット
			//------------------
			if ( 背景一括削除指定TSMI.Checked == true)
			{
				背景一括削除指定TSMI.Checked = false;
				// Main and sub bulk-delete items are cleared together so both menus show the same
				// state.
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}

			// 整列範囲指定の画面を閉じる
			if (s_form_整列 != null) s_form_整列.Close();

			//------------------
			// 入力画面の起動終了
			//------------------
			if (s_form_表入力 == null)
			{
				// A new 表入力 window is created and shown modelessly only when s_form_表入力 is null;
				// otherwise the existing instance just receives focus.
				s_form_表入力 = new 表入力();
				s_form_表入力.Show();
			}
			else
			{
				s_form_表入力.Focus();
			}
		}

		#endregion 表入力
		#region 背景入力
		//************************************************************************
		// 背景入力
		//************************************************************************
		public void 背景入力MI_Click(object sender, System.EventArgs e)
		{
			// The per-item windows in al_DATA are closed further down, so this handler needs the
			// shared master object as well.
			Program.L				w_master = Program.L.GetInstance();
			Program.INP_DATA		w_DATA;


			//------------------
		    // 他の入力画面を閉じる
			//------------------
			if (s_form_ID選択 != null) s_form_ID選択.Close();
			// Background input closes the listed forms here and, further down, also switches off
			// basepoint and background-change modes before opening its own window.
			if (s_form_データ入力 != null) s_form_データ入力.Close();
			if (s_form_変更 != null) s_form_変更.Close();
			if (s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if (s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if (s_form_表入力 != null) s_form_表入力.Close();
			if (s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if (s_form_移動 != null) s_form_移動.Close();
			if (s_form_データ複写 != null) s_form_データ複写.Close();
			
			if (s_form_対象者登録 != null) s_form_対象者登録.Close();
			if (s_form_支援者登録 != null) s_form_支援者登録.Close();
			if (s_form_対象者変更 != null) s_form_対象者変更.Close();
			if (s_form_支援者変更 != null) s_form_支援者変更.Close();
			if (s_form_助け合い登録 != null) s_form_助け合い登録.Close();
			if (s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
			if (s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if (s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if (s_form_線変更 != null) s_form_線変更.Close();
			if (s_form_テキスト変更 != null) s_form_テキスト変更.Close();
			if (s_form_位置変更 != null) s_form_位置変更.Close();
			if (s_form_一括削除 != null) s_form_一括削除.Close();



			//------------------
			// 背景一括削除指定をリセット
			//------------------
			if ( 背景一括削除指定TSMI.Checked == true)
			{
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}

			// 整列範囲指定の画面を閉じる
			if (s_form_整列 != null) s_form_整列.Close();

			// データ内のデータ変更画面を閉じる
			foreach ( Program.INP_DATA w_data in w_master.al_DATA)
			{
				w_DATA = (Program.INP_DATA)w_data;
				if (w_DATA.form_画像表示 != null)		w_DATA.form_画像表示.Close();
				if (w_DATA.form_データ変更 != null)		w_DATA.form_データ変更.Close();
				if (w_DATA.form_支援者表示 != null)		w_DATA.form_支援者表示.Close();
				if (w_DATA.form_対象者表示 != null)		w_DATA.form_対象者表示.Close();
				if (w_DATA.form_助け合いマップ照会 != null)		w_DATA.form_助け合いマップ照会.Close();
			}

 			//-----------------------
			// チェックボタンを戻す
			//-----------------------
			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			// Both mode flags are cleared along with their menu items, so neither basepoint nor
			// background-change mode is active while background input is open.
			s_kiten_disp = false;

			// Cleared with s_kiten_disp, as in every other place here that leaves basepoint mode.
			s_メニュー明細 = null;

			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			//------------------
		    // 入力画面の起動終了
			//------------------
			if (s_form_背景データ入力 == null)
			{
				// Same open-or-focus pattern: a new 背景入力 is created and shown only while
				// s_form_背景データ入力 is null.
				s_form_背景データ入力 = new 背景入力();
				s_form_背景データ入力.Show();
			}
			else
			{
				s_form_背景データ入力.Focus();
			}
		}

		#endregion 背景入力
		#region 背景変更
		/*-----------*/
		/*-- 背景  --*/
		/*-----------*/
		//************************************************************************
		// チェックボタン処理
		//************************************************************************
		public void 背景変更ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Program.L				w_master = Program.L.GetInstance();
			Program.INP_DATA		w_DATA;

			// Toggle read from 背景変更TSMI: if checked, background-change mode is switched off;
			// otherwise it is switched on in the else branch.
			if ( 背景変更TSMI.Checked == true)
			{
				// チェックボタンを戻す
				背景変更TSMI.Checked = false;
				// Main, sub and business background-change items move together so all three menus
				// agree.
				サブ背景変更ToolStripMenuItem.Checked = false;
				業務背景変更TSMI.Checked = false;

				// 他の入力画面を閉じる
				if (s_form_ID選択 != null) s_form_ID選択.Close();
				// s_haikei_maint follows the checked state of the three background-change items.
				s_haikei_maint = false;

				// フォームを閉じる
				if (s_form_背景変更 != null) s_form_背景変更.Close();
			}
			else
			{
				// 他の入力画面を閉じる
				if (s_form_ID選択 != null) s_form_ID選択.Close();
				// Turning background-change mode on first closes the listed forms, including any
				// open background-change form, and then the windows of every data item.
				if (s_form_データ入力 != null) s_form_データ入力.Close();
				if (s_form_背景データ入力 != null) s_form_背景データ入力.Close();
				if (s_form_背景変更 != null) s_form_背景変更.Close();
				if (s_form_変更 != null) s_form_変更.Close();
				if (s_form_テキスト入力 != null) s_form_テキスト入力.Close();
				if (s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
				if (s_form_表入力 != null) s_form_表入力.Close();
				if (s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
				if (s_form_移動 != null) s_form_移動.Close();
				if (s_form_データ複写 != null) s_form_データ複写.Close();
				
				if (s_form_対象者登録 != null) s_form_対象者登録.Close();
				if (s_form_支援者登録 != null) s_form_支援者登録.Close();
				if (s_form_対象者変更 != null) s_form_対象者変更.Close();
				if (s_form_支援者変更 != null) s_form_支援者変更.Close();
				if (s_form_助け合い登録 != null) s_form_助け合い登録.Close();
				if (s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
				if (s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
				if (s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
				if (s_form_線変更 != null) s_form_線変更.Close();
				if (s_form_テキスト変更 != null) s_form_テキスト変更.Close();
				if (s_form_位置変更 != null) s_form_位置変更.Close();
				if (s_form_一括削除 != null) s_form_一括削除.Close();

				// 整列範囲指定の画面を閉じる
				if (s_form_整列 != null) s_form_整列.Close();

				// データ内のデータ変更画面を閉じる
				foreach ( Program.INP_DATA w_data in w_master.al_DATA)
				{
					// Each al_DATA element's five optional windows are closed when set.
					w_DATA = (Program.INP_DATA)w_data;
					if (w_DATA.form_画像表示 != null)		w_DATA.form_画像表示.Close();
					if (w_DATA.form_データ変更 != null)		w_DATA.form_データ変更.Close();
					if (w_DATA.form_支援者表示 != null)		w_DATA.form_支援者表示.Close();
					if (w_DATA.form_対象者表示 != null)		w_DATA.form_対象者表示.Close();
					if (w_DATA.form_助け合いマップ照会 != null)		w_DATA.form_助け合いマップ照会.Close();
				}
				// チェックボタンを戻す
				基点表示ToolStripMenuItem.Checked = false;
				サブ基点表示ToolStripMenuItem.Checked = false;
				業務データ変更TSMI.Checked = false;
				// Basepoint mode is switched off: its three items, s_kiten_disp and s_メニュー明細 are
				// all reset.
				s_kiten_disp = false;

				s_メニュー明細 = null;

				// All background-change items and the flag are cleared here as part of the general
				// reset; the steps at the end then switch them on again, so the net result is
				// background change on.
				背景変更TSMI.Checked = false;
				業務背景変更TSMI.Checked = false;
				サブ背景変更ToolStripMenuItem.Checked = false;
				s_haikei_maint = false;

				// 背景一括削除指定をリセット
				if ( 背景一括削除指定TSMI.Checked == true)
				{
					// Bulk-delete range selection is switched off so it cannot be active together
					// with background change.
					背景一括削除指定TSMI.Checked = false;
					サブ背景一括削除指定toolStripMenuItem.Checked = false;
				}

				// チェックボタンを立てる
				背景変更TSMI.Checked = true;
				サブ背景変更ToolStripMenuItem.Checked = true;
				業務背景変更TSMI.Checked = true;
				s_haikei_maint = true;
			}

			// Both branches schedule a repaint of 画面PB after the flags change.
			画面PB.Invalidate();
		}
		//************************************************************************
		// キーの色設定
		//************************************************************************
		private void 背景変更TSMI_CheckedChanged(object sender, System.EventArgs e)
		{
			//----------
			// 画面ボタン
			//----------
			if ( 背景変更TSMI.Checked == true)
			{
				// Background-change item shows pale green while checked and the system control
				// color otherwise.
				背景変更TSMI.BackColor = System.Drawing.Color.PaleGreen;
			}
			else
			{
				背景変更TSMI.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		#endregion 背景変更
		#region 背景塗潰し
		//************************************************************************
		// 入力画面呼び出し
		//************************************************************************
		public void 背景塗潰しTSMI_Click(object sender, System.EventArgs e)
		{
			// The master object is needed to close the windows of each data item before the fill
			// window opens.
			Program.L				w_master = Program.L.GetInstance();
			Program.INP_DATA		w_DATA;

			//------------------
		    // 他の入力画面を閉じる
			//------------------
			if (s_form_ID選択 != null) s_form_ID選択.Close();
			// Background fill closes the listed forms, including a form of its own kind, before
			// the open-or-focus step at the end.
			if (s_form_データ入力 != null) s_form_データ入力.Close();
			if (s_form_背景データ入力 != null) s_form_背景データ入力.Close();
			if (s_form_背景変更 != null) s_form_背景変更.Close();
			if (s_form_変更 != null) s_form_変更.Close();
			if (s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if (s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if (s_form_表入力 != null) s_form_表入力.Close();
			if (s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if (s_form_移動 != null) s_form_移動.Close();
			if (s_form_データ複写 != null) s_form_データ複写.Close();
			
			if (s_form_対象者登録 != null) s_form_対象者登録.Close();
			if (s_form_支援者登録 != null) s_form_支援者登録.Close();
			if (s_form_対象者変更 != null) s_form_対象者変更.Close();
			if (s_form_支援者変更 != null) s_form_支援者変更.Close();
			if (s_form_助け合い登録 != null) s_form_助け合い登録.Close();
			if (s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
			if (s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if (s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if (s_form_線変更 != null) s_form_線変更.Close();
			if (s_form_テキスト変更 != null) s_form_テキスト変更.Close();
			if (s_form_位置変更 != null) s_form_位置変更.Close();
			if (s_form_一括削除 != null) s_form_一括削除.Close();

			// 整列範囲指定の画面を閉じる
			if (s_form_整列 != null) s_form_整列.Close();

			// データ内のデータ変更画面を閉じる
			foreach ( Program.INP_DATA w_data in w_master.al_DATA)
			{
				// Each element's five optional windows are closed only when their reference is
				// set.
				w_DATA = (Program.INP_DATA)w_data;
				if (w_DATA.form_画像表示 != null)		w_DATA.form_画像表示.Close();
				if (w_DATA.form_データ変更 != null)		w_DATA.form_データ変更.Close();
				if (w_DATA.form_支援者表示 != null)		w_DATA.form_支援者表示.Close();
				if (w_DATA.form_対象者表示 != null)		w_DATA.form_対象者表示.Close();
				if (w_DATA.form_助け合いマップ照会 != null)		w_DATA.form_助け合いマップ照会.Close();
			}

			//-----------------------
			// チェックボタンを戻す
			//-----------------------
			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			// Basepoint and background-change modes are both cleared, with their menu items,
			// before the fill window is shown.
			s_kiten_disp = false;

			s_メニュー明細 = null;

			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			// 背景一括削除指定をリセット
			if ( 背景一括削除指定TSMI.Checked == true)
			{
				背景一括削除指定TSMI.Checked = false;
				// Main and sub bulk-delete items are unchecked together only when the main one is
				// checked.
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			//------------------
		    // 入力画面の起動終了
			//------------------
			if (s_form_背景塗潰し == null)
			{
				// A new 背景塗潰し is created and shown modelessly only while s_form_背景塗潰し is null;
				// otherwise the existing one is focused.
				s_form_背景塗潰し = new 背景塗潰し();
				s_form_背景塗潰し.Show();
			}
			else
			{
				s_form_背景塗潰し.Focus();
			}
		}
		#endregion 背景塗潰し
		#region 一括削除範囲
		//************************************************************************
		// チェックボタン処理
		//************************************************************************
		private void 背景一括削除指定メニューtoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The master object is used only on the on path, to close the windows of each data
			// item.
			Program.L				w_master = Program.L.GetInstance();
			Program.INP_DATA		w_DATA;

			// Toggle read from 背景一括削除指定TSMI: checked means range selection is on and this branch
			// switches it off.
			if ( 背景一括削除指定TSMI.Checked == true)
			{
				// チェックボタンを戻す
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
				// Turning range selection off replaces s_print_rect with a default Rectangle, all
				// four values zero, so the previous range is discarded; the on path leaves
				// s_print_rect as it is.
				s_print_rect = new System.Drawing.Rectangle();
			}
			else
			{
				// Turning range selection on closes the listed forms, the alignment form and each
				// data item's windows, then clears the other two modes.
				if (s_form_ID選択 != null) s_form_ID選択.Close();
				if (s_form_データ入力 != null) s_form_データ入力.Close();
				if (s_form_背景データ入力 != null) s_form_背景データ入力.Close();
				if (s_form_背景変更 != null) s_form_背景変更.Close();
				if (s_form_変更 != null) s_form_変更.Close();
				if (s_form_テキスト入力 != null) s_form_テキスト入力.Close();
				if (s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
				if (s_form_表入力 != null) s_form_表入力.Close();
				if (s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
				if (s_form_移動 != null) s_form_移動.Close();
				if (s_form_データ複写 != null) s_form_データ複写.Close();
				
				if (s_form_対象者登録 != null) s_form_対象者登録.Close();
				if (s_form_支援者登録 != null) s_form_支援者登録.Close();
				if (s_form_対象者変更 != null) s_form_対象者変更.Close();
				if (s_form_支援者変更 != null) s_form_支援者変更.Close();
				if (s_form_助け合い登録 != null) s_form_助け合い登録.Close();
				if (s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
				if (s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
				if (s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
				if (s_form_線変更 != null) s_form_線変更.Close();
				if (s_form_テキスト変更 != null) s_form_テキスト変更.Close();
				if (s_form_位置変更 != null) s_form_位置変更.Close();
				if (s_form_一括削除 != null) s_form_一括削除.Close();

				if (s_form_整列 != null) s_form_整列.Close();

				foreach ( Program.INP_DATA w_data in w_master.al_DATA)
				{
					w_DATA = (Program.INP_DATA)w_data;
					if (w_DATA.form_画像表示 != null)		w_DATA.form_画像表示.Close();
					if (w_DATA.form_データ変更 != null)		w_DATA.form_データ変更.Close();
					if (w_DATA.form_支援者表示 != null)		w_DATA.form_支援者表示.Close();
					if (w_DATA.form_対象者表示 != null)		w_DATA.form_対象者表示.Close();
					if (w_DATA.form_助け合いマップ照会 != null)		w_DATA.form_助け合いマップ照会.Close();
				}

				// チェックボタンを戻す
				基点表示ToolStripMenuItem.Checked = false;
				サブ基点表示ToolStripMenuItem.Checked = false;
				業務データ変更TSMI.Checked = false;
				// Basepoint mode is cleared along with its three items and s_メニュー明細.
				s_kiten_disp = false;

				s_メニュー明細 = null;

				背景変更TSMI.Checked = false;
				業務背景変更TSMI.Checked = false;
				サブ背景変更ToolStripMenuItem.Checked = false;
				// Background-change mode is cleared along with its three items.
				s_haikei_maint = false;

				// Range selection is marked on only after both other modes have been cleared, so
				// it ends as the only one of the three modes checked by this handler.
				背景一括削除指定TSMI.Checked = true;
				サブ背景一括削除指定toolStripMenuItem.Checked = true;

				if ( 背景変更TSMI.Checked == true)
				{
					背景変更TSMI.Checked = false;
					サブ背景変更ToolStripMenuItem.Checked = false;
					if (s_form_ID選択 != null) s_form_ID選択.Close();
					s_haikei_maint = false;
					if (s_form_背景変更 != null) s_form_背景変更.Close();
				}
			}

			// Both branches schedule a repaint of 画面PB so the drawing is refreshed after the flags
			// change.
			画面PB.Invalidate();
		}
		#endregion 一括削除範囲
		#endregion myExp用 Window 生成
	}
}
