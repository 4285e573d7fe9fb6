/*
 * Event handlers for the main map form's business menus. They switch the loaded ini file and the
 * display pattern, and open one business drop-down on hover while closing the others. They also
 * print from the preset start view and open the registration, change and edit windows. Most
 * handlers reach the shared settings through Program.L.GetInstance(), so changes made here are
 * seen elsewhere in the program. The window-opening handlers follow one order: check
 * preconditions, close the other editing windows and each record's windows in al_DATA, clear the
 * map-editing modes, then show the target window or focus the instance already open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using sydaVia;

namespace sydaVia
{
	public partial class sydaVia : System.Windows.Forms.Form
	{

        /// <summary>
        /// Reloads the whole program state from the ini file chosen in ファイルTSCB, after an optional
        /// confirmation. The chosen path goes into st_INITIAL_FILE, and Program.INITIAL and
        /// sub_Load then run. A stop flag or an error text set during that load closes the main
        /// form.
        /// </summary>
        private void ファイルTSCB_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			Program.L l_Pro_L = Program.L.GetInstance();

			// The handler does nothing while s_b_sub_Load is set. A SelectedIndex of -1 (no item
			// chosen) is also ignored, so the cast below never indexes with -1.
			if(s_b_sub_Load) return;
			if(ファイルTSCB.SelectedIndex==-1){ return; }

			// The screen rectangle is reset before the prompt, so a repaint after a declined
			// switch also starts from a fresh rectangle.
			l_Pro_L.rect_画面 = new Program.RECT_L();
			// The prompt appears only when both b_inifile_change and b_inifile_write are true. If
			// either is false, the switch goes ahead without asking.
			if(l_Pro_L.b_inifile_change && l_Pro_L.b_inifile_write){
				DialogResult result=MessageBox.Show("ini_File情報が未保存です。このまま切り替えますか？",l_Pro_L.s001,MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
				if(result==DialogResult.No){
					s_msg = "切り替え要求が「いいえ」応答されました。";
					画面PB.Invalidate();
					return;
				}
			}
			l_Pro_L.i_スタートメニュー = -1;

			// The combo box index is used directly as an index into al_ini_Files2, so the items
			// must stay in the same order as that list. The path is stored before all_close and
			// Program.INITIAL run, and it is cleared again once sub_Load has finished.
			l_Pro_L.st_INITIAL_FILE = ((Program.FILE)(l_Pro_L.al_ini_Files2[ファイルTSCB.SelectedIndex])).Full_Path;
			all_close();
			l_Pro_L.l_start_time = l_Pro_L.T_CENTER.BYO;
			// The error text is emptied before INITIAL, so the check below only sees errors raised
			// by this load. s001 is set here because it is the caption of the error box shown
			// below.
			l_Pro_L.st_ERR = "";
			l_Pro_L.s001 = "住宅配置図";
			Program.INITIAL();
			// If INITIAL sets b_stop, the form closes at once and sub_Load is skipped.
			if(l_Pro_L.b_stop){
				this.Close();
				return;
			}
			// A non-empty error text is shown to the user. b_stop is then set before Close, so
			// whatever reads b_stop sees the same stopped state as a stop raised by INITIAL.
			if(l_Pro_L.st_ERR != ""){
				MessageBox.Show(l_Pro_L.st_ERR, l_Pro_L.s001);
				l_Pro_L.b_stop= true;
				this.Close();
				return;
			}
			sub_Load();

			l_Pro_L.st_INITIAL_FILE="";

			// The rectangle is reset again because sub_Load has run since the first reset. In
			// print-image mode, s_center is raised before the repaint.
			l_Pro_L.rect_画面 = new Program.RECT_L();
			if(l_Pro_L.b_印刷イメージ){
				s_center = true;
			}
			画面PB.Invalidate();

			s_msg = "表示ファイルが切り替わりました。";
		}

        /// <summary>
        /// Selects the base display pattern. The pattern's NAME at the same index of al_PATTERN
        /// goes into st_BASE_PATTERN, which relies on the combo box and al_PATTERN having the same
        /// order. The map is then repainted.
        /// </summary>
        private void 業務TSCB_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			Program.L l_Pro_L = Program.L.GetInstance();
			if(業務TSCB.SelectedIndex==-1){ return; }

			l_Pro_L.rect_画面 = new Program.RECT_L();
			l_Pro_L.st_BASE_PATTERN = ((Program.DISP_PATTERN)(l_Pro_L.al_PATTERN[業務TSCB.SelectedIndex])).NAME;

			//基本メニュー
			業務TSDDB.HideDropDown();

			画面PB.Invalidate();
		}

        /// <summary>
        /// When the mouse enters the business print button, its drop-down opens and every other
        /// basic and business drop-down listed here is hidden, so menus do not stack on screen. The
        /// three other business MouseEnter handlers in this file repeat this pattern, each opening
        /// its own drop-down.
        /// </summary>
        private void 業務印刷TSDDB_MouseEnter(System.Object sender, System.EventArgs e)
		{
			保存TSDDB.HideDropDown();
			印刷TSDDB.HideDropDown();
			設定TSDDB.HideDropDown();
			表示TSDDB.HideDropDown();
			入力TSDDB.HideDropDown();
			拡張TSDDB.HideDropDown();
			ヘルプTSSB.HideDropDown();

			//基本メニュー
			業務TSDDB.HideDropDown();
			業務印刷TSDDB.ShowDropDown();
			業務入力TSDDB.HideDropDown();
			業務変更TSDDB.HideDropDown();
			業務表示TSDDB.HideDropDown();
			業務管理TSDDB.HideDropDown();
			業務ヘルプTSDDB.HideDropDown();
		}

        /// <summary>
        /// Previews the print at the preset view. The current centre and scale are saved, then
        /// replaced with 開始位置 and i_開始スケール while the normal print preview handler runs, and
        /// restored afterwards. s_preview is true only while that call runs.
        /// </summary>
        private void 業務規定印刷プレビューTSMI_Click(System.Object sender, System.EventArgs e)
		{
			//'ファイル／業務規定印刷プレビュー
			Program.ITI ITI_現状退避位置 = new Program.ITI();
			Program.L l_Pro_L = Program.L.GetInstance();
			// The centre is saved into a separate ITI object through copy, not as a reference,
			// because the next step overwrites disp_center itself.
			ITI_現状退避位置.copy(l_Pro_L.disp_center);
			Int32 W_scale = l_Pro_L.i_scale;

			l_Pro_L.disp_center.copy(l_Pro_L.開始位置);
			l_Pro_L.i_scale = l_Pro_L.i_開始スケール;

			s_preview = true;
			印刷プレビューToolStripMenuItem_Click(sender,e);
			s_preview = false;

			l_Pro_L.disp_center.copy(ITI_現状退避位置);
			l_Pro_L.i_scale = W_scale;
			// The screen rectangle is reset because the restored scale and centre invalidate the
			// one computed for the preset view. The map is painted afresh: a paint while the
			// dialog was open drew the preset view.
			l_Pro_L.rect_画面 = new Program.RECT_L();

			画面PB.Invalidate();

		}
        /// <summary>
        /// Prints at the preset view in the same way as the preview handler. The centre and scale
        /// are swapped in around 印刷ToolStripMenuItem1_Click and restored after it returns. The
        /// screen rectangle is then reset and the map repainted.
        /// </summary>
        private void 業務規定印刷TSMI_Click(System.Object sender, System.EventArgs e)
		{
			//'ファイル／業務規定印刷
			Program.ITI ITI_現状退避位置 = new Program.ITI();
			Program.L l_Pro_L = Program.L.GetInstance();
			ITI_現状退避位置.copy(l_Pro_L.disp_center);
			Int32 W_scale = l_Pro_L.i_scale;

			l_Pro_L.disp_center.copy(l_Pro_L.開始位置);
			l_Pro_L.i_scale = l_Pro_L.i_開始スケール;

			s_preview = true;
			印刷ToolStripMenuItem1_Click(sender,e);
			s_preview = false;

			l_Pro_L.disp_center.copy(ITI_現状退避位置);
			l_Pro_L.i_scale = W_scale;
			l_Pro_L.rect_画面 = new Program.RECT_L();

			画面PB.Invalidate();
		}

        private void 業務入力TSDDB_MouseEnter(System.Object sender, System.EventArgs e)
		{
			保存TSDDB.HideDropDown();
			印刷TSDDB.HideDropDown();
			設定TSDDB.HideDropDown();
			表示TSDDB.HideDropDown();
			入力TSDDB.HideDropDown();
			拡張TSDDB.HideDropDown();
			ヘルプTSSB.HideDropDown();

			//基本メニュー
			業務TSDDB.HideDropDown();
			業務印刷TSDDB.HideDropDown();
			業務入力TSDDB.ShowDropDown();
			業務変更TSDDB.HideDropDown();
			業務表示TSDDB.HideDropDown();
			業務管理TSDDB.HideDropDown();
			業務ヘルプTSDDB.HideDropDown();
		}

        /// <summary>
        /// Opens the target registration window. An association must exist in al_町内会 and st_対象者ID
        /// must be non-empty, otherwise an error is shown and nothing changes.
        /// </summary>
        private void 業務対象者登録TSMI_Click(System.Object sender, System.EventArgs e)
		{
			//'業務／対象者登録
			Int32 W_index;
			Program.L l_Pro_L = Program.L.GetInstance();

			if(l_Pro_L.al_町内会.Count==0){
				MessageBox.Show(l_Pro_L.st_会 + "が設定されていません。", "エラー");
				return;
			}
			if(l_Pro_L.st_対象者ID == ""){
				MessageBox.Show(l_Pro_L.st_対象者名称 + "IDが設定されていません。", "エラー");
				return;
			}
			// A negative result from CheckInpID only raises a warning that the ID is hidden.
			// Registration still continues.
			W_index = CheckInpID(l_Pro_L.st_対象者ID);
			if(W_index < 0){
				MessageBox.Show(l_Pro_L.st_対象者名称 + "IDは非表示です。", "警告");
			}

			// Every editing window except 対象者登録 is closed, so an open registration window survives
			// and is focused below instead of being recreated. Closing is guarded by a null check
			// on each field.
			if(s_form_データ入力 != null) s_form_データ入力.Close();
			if(s_form_背景データ入力 != null) s_form_背景データ入力.Close();
			if(s_form_背景変更 != null) s_form_背景変更.Close();
			if(s_form_変更 != null) s_form_変更.Close();
			if(s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if(s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if(s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if(s_form_移動 != null) s_form_移動.Close();
			if(s_form_データ複写 != null) s_form_データ複写.Close();
			if(s_form_支援者登録 != null) s_form_支援者登録.Close();
			if(s_form_対象者変更 != null) s_form_対象者変更.Close();
			if(s_form_支援者変更 != null) s_form_支援者変更.Close();
			if(s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
			if(s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if(s_form_ID選択 != null) s_form_ID選択.Close();
			if(s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if(s_form_線変更 != null) s_form_線変更.Close();
			if(s_form_テキスト変更 != null) s_form_テキスト変更.Close();
			if(s_form_位置変更 != null) s_form_位置変更.Close();

			// Windows tied to each record in al_DATA, such as image display and data change, are
			// closed too. If al_DATA is empty, the loop does nothing.
			foreach (Program.INP_DATA item in l_Pro_L.al_DATA)
			{
				if(item.form_画像表示 != null) item.form_画像表示.Close();
				if(item.form_データ変更 != null) item.form_データ変更.Close();
				if(item.form_支援者表示 != null) item.form_支援者表示.Close();
				if(item.form_対象者表示 != null) item.form_対象者表示.Close();
				if(item.form_助け合いマップ照会 != null) item.form_助け合いマップ照会.Close();
			}

			// The base point display, data change and background change modes are switched off
			// together with their flags. Unchecking these items raises their CheckedChanged
			// events, so the colour handlers further down in this file run at this point.
			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;
			s_メニュー明細 = null;

			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			// The bulk-delete item and its sub-menu twin are unchecked together, only when the
			// main item is checked, so the two stay in step.
			if(背景一括削除指定TSMI.Checked){
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			if(s_form_対象者登録 == null){
				this.s_form_対象者登録 = new 対象者登録();
				s_form_対象者登録.Show();
			}else{
				s_form_対象者登録.Focus();
			}
		}

        /// <summary>
        /// Same sequence as target registration, applied to supporters. It needs an association and
        /// a non-empty st_支援者ID, warns when CheckInpID returns a negative value, closes every
        /// editing window except 支援者登録, and shows or focuses that window.
        /// </summary>
        private void 業務支援者登録TSMI_Click(System.Object sender, System.EventArgs e)
		{
			//'業務／支援者登録
			Int32 W_index;
			Program.L l_Pro_L = Program.L.GetInstance();

			if(l_Pro_L.al_町内会.Count==0){
				MessageBox.Show(l_Pro_L.st_会 + "が設定されていません。", "エラー");
				return;
			}
			if(l_Pro_L.st_支援者ID == ""){
				MessageBox.Show("支援者IDが設定されていません。", "エラー");
				return;
			}
			W_index = CheckInpID(l_Pro_L.st_支援者ID);
			if(W_index < 0){
				MessageBox.Show("支援者IDは非表示です。", "警告");
			}

			if(s_form_データ入力 != null) s_form_データ入力.Close();
			if(s_form_背景データ入力 != null) s_form_背景データ入力.Close();
			if(s_form_背景変更 != null) s_form_背景変更.Close();
			if(s_form_変更 != null) s_form_変更.Close();
			if(s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if(s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if(s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if(s_form_移動 != null) s_form_移動.Close();
			if(s_form_データ複写 != null) s_form_データ複写.Close();
			if(s_form_対象者登録 != null) s_form_対象者登録.Close();
			if(s_form_対象者変更 != null) s_form_対象者変更.Close();
			if(s_form_支援者変更 != null) s_form_支援者変更.Close();
			if(s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
			if(s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if(s_form_ID選択 != null) s_form_ID選択.Close();
			if(s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if(s_form_線変更 != null) s_form_線変更.Close();
			if(s_form_テキスト変更 != null) s_form_テキスト変更.Close();
			if(s_form_位置変更 != null) s_form_位置変更.Close();

			foreach (Program.INP_DATA item in l_Pro_L.al_DATA)
			{
				if(item.form_画像表示 != null) item.form_画像表示.Close();
				if(item.form_データ変更 != null) item.form_データ変更.Close();
				if(item.form_支援者表示 != null) item.form_支援者表示.Close();
				if(item.form_対象者表示 != null) item.form_対象者表示.Close();
				if(item.form_助け合いマップ照会 != null) item.form_助け合いマップ照会.Close();
			}

			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;
			s_メニュー明細 = null;

			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			if(背景一括削除指定TSMI.Checked){
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			if(s_form_支援者登録 == null){
				this.s_form_支援者登録 = new 支援者登録();
				s_form_支援者登録.Show();
			}else{
				s_form_支援者登録.Focus();
			}
		}

        /// <summary>
        /// Switches the target/supporter item between change mode and lookup mode. There are no
        /// preconditions. All editing and record windows are closed and the editing modes cleared
        /// on every click, whether the item is being turned on or off.
        /// </summary>
        private void 対象者支援者変更TSMI_Click(System.Object sender, System.EventArgs e)
		{
			Program.L l_Pro_L = Program.L.GetInstance();
			if(s_form_データ入力 != null) s_form_データ入力.Close();
			if(s_form_背景データ入力 != null) s_form_背景データ入力.Close();
			if(s_form_背景変更 != null) s_form_背景変更.Close();
			if(s_form_変更 != null) s_form_変更.Close();
			if(s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if(s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if(s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if(s_form_移動 != null) s_form_移動.Close();
			if(s_form_データ複写 != null) s_form_データ複写.Close();
			if(s_form_対象者登録 != null) s_form_対象者登録.Close();
			if(s_form_支援者登録 != null) s_form_支援者登録.Close();
			if(s_form_対象者変更 != null) s_form_対象者変更.Close();
			if(s_form_支援者変更 != null) s_form_支援者変更.Close();
			if(s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
			if(s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if(s_form_ID選択 != null) s_form_ID選択.Close();
			if(s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if(s_form_線変更 != null) s_form_線変更.Close();
			if(s_form_テキスト変更 != null) s_form_テキスト変更.Close();
			if(s_form_位置変更 != null) s_form_位置変更.Close();

			foreach (Program.INP_DATA item in l_Pro_L.al_DATA)
			{
				if(item.form_画像表示 != null) item.form_画像表示.Close();
				if(item.form_データ変更 != null) item.form_データ変更.Close();
				if(item.form_支援者表示 != null) item.form_支援者表示.Close();
				if(item.form_対象者表示 != null) item.form_対象者表示.Close();
				if(item.form_助け合いマップ照会 != null) item.form_助け合いマップ照会.Close();
			}

			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;
			s_メニュー明細 = null;

			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			if(背景一括削除指定TSMI.Checked){
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			//対象者／支援者照会
			if(対象者支援者変更TSMI.Checked){
				対象者支援者変更TSMI.Checked = false;
			}else{
				対象者支援者変更TSMI.Checked = true;
			}
		}

        /// <summary>
        /// Builds the item text from the two display names. For example, names "A" and "B" give
        /// "A／B変更" in a light green colour when checked, and "A／B照会" in the system control colour
        /// when unchecked.
        /// </summary>
        private void 対象者支援者変更TSMI_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			Program.L l_Pro_L = Program.L.GetInstance();
 			if(対象者支援者変更TSMI.Checked){
				対象者支援者変更TSMI.Text = l_Pro_L.st_対象者名称 + "／" + l_Pro_L.st_支援者名称 + "変更";
				対象者支援者変更TSMI.BackColor = Color.PaleGreen;
			}else{
				対象者支援者変更TSMI.Text = l_Pro_L.st_対象者名称 + "／" + l_Pro_L.st_支援者名称 + "照会";
				対象者支援者変更TSMI.BackColor = SystemColors.Control;
			}
		}

        /// <summary>
        /// Coordinator registration needs an association and the まとめ役ID. Every other window is
        /// closed first, so the map click sets the coordinator's position. Only a single instance
        /// is kept.
        /// </summary>
        private void まとめ役登録TSMI_Click(System.Object sender, System.EventArgs e)
		{
			//'業務／まとめ役登録
			Program.L l_Pro_L = Program.L.GetInstance();
			if(l_Pro_L.al_町内会.Count==0){
				MessageBox.Show(l_Pro_L.st_会 + "が設定されていません。", "エラー");
				return;
			}
			if(l_Pro_L.st_まとめ役ID == ""){
				MessageBox.Show(l_Pro_L.st_まとめ役名 + "IDが設定されていません。", "エラー");
				return;
			}
			// all_close runs only when a new window is created. If the window is already open, it
			// is just focused and the other windows stay open.
			if(s_form_まとめ役登録 == null){
				all_close();
				this.s_form_まとめ役登録 = new まとめ役登録();
				s_form_まとめ役登録.Show();
			}else{
				s_form_まとめ役登録.Focus();
			}
		}

        /// <summary>
        /// Registration here needs the list al_助け合いID to have at least one entry, unlike the other
        /// registrations, which test a single ID string. The form 助け合いマップ登録 is left out of the
        /// close list, so an open instance is focused rather than rebuilt.
        /// </summary>
        private void 助け合いマップ登録TSMI_Click(System.Object sender, System.EventArgs e)
		{
			//'業務／助け合いマップ登録
			Program.L l_Pro_L = Program.L.GetInstance();
			if(l_Pro_L.al_町内会.Count==0){
				MessageBox.Show(l_Pro_L.st_会 + "が設定されていません。", "エラー");
				return;
			}
			if(l_Pro_L.al_助け合いID.Count==0){
				MessageBox.Show("助け合いIDが設定されていません。", "エラー");
				return;
			}

			if(s_form_データ入力 != null) s_form_データ入力.Close();
			if(s_form_背景データ入力 != null) s_form_背景データ入力.Close();
			if(s_form_背景変更 != null) s_form_背景変更.Close();
			if(s_form_変更 != null) s_form_変更.Close();
			if(s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if(s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if(s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if(s_form_移動 != null) s_form_移動.Close();
			if(s_form_データ複写 != null) s_form_データ複写.Close();
			if(s_form_対象者登録 != null) s_form_対象者登録.Close();
			if(s_form_対象者変更 != null) s_form_対象者変更.Close();
			if(s_form_支援者変更 != null) s_form_支援者変更.Close();
			if(s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if(s_form_ID選択 != null) s_form_ID選択.Close();
			if(s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if(s_form_線変更 != null) s_form_線変更.Close();
			if(s_form_テキスト変更 != null) s_form_テキスト変更.Close();
			if(s_form_位置変更 != null) s_form_位置変更.Close();

			foreach (Program.INP_DATA item in l_Pro_L.al_DATA)
			{
				if(item.form_画像表示 != null) item.form_画像表示.Close();
				if(item.form_データ変更 != null) item.form_データ変更.Close();
				if(item.form_支援者表示 != null) item.form_支援者表示.Close();
				if(item.form_対象者表示 != null) item.form_対象者表示.Close();
				if(item.form_助け合いマップ照会 != null) item.form_助け合いマップ照会.Close();
			}

			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;
			s_メニュー明細 = null;

			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			if(背景一括削除指定TSMI.Checked){
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			if(s_form_助け合いマップ登録 == null){
				this.s_form_助け合いマップ登録 = new 助け合いマップ登録();
				s_form_助け合いマップ登録.Show();
			}else{
				s_form_助け合いマップ登録.Focus();
			}
		}

        /// <summary>
        /// Toggles the mutual-aid map change mode with no preconditions. The same close and reset
        /// sequence runs on each click before the item's Checked state is flipped.
        /// </summary>
        private void 助け合いマップ変更TSMI_Click(System.Object sender, System.EventArgs e)
		{
			Program.L l_Pro_L = Program.L.GetInstance();
			if(s_form_データ入力 != null) s_form_データ入力.Close();
			if(s_form_背景データ入力 != null) s_form_背景データ入力.Close();
			if(s_form_背景変更 != null) s_form_背景変更.Close();
			if(s_form_変更 != null) s_form_変更.Close();
			if(s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if(s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if(s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if(s_form_移動 != null) s_form_移動.Close();
			if(s_form_データ複写 != null) s_form_データ複写.Close();
			if(s_form_対象者登録 != null) s_form_対象者登録.Close();
			if(s_form_支援者登録 != null) s_form_支援者登録.Close();
			if(s_form_対象者変更 != null) s_form_対象者変更.Close();
			if(s_form_支援者変更 != null) s_form_支援者変更.Close();
			if(s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
			if(s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if(s_form_ID選択 != null) s_form_ID選択.Close();
			if(s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if(s_form_線変更 != null) s_form_線変更.Close();
			if(s_form_テキスト変更 != null) s_form_テキスト変更.Close();
			if(s_form_位置変更 != null) s_form_位置変更.Close();

			foreach (Program.INP_DATA item in l_Pro_L.al_DATA)
			{
				if(item.form_画像表示 != null) item.form_画像表示.Close();
				if(item.form_データ変更 != null) item.form_データ変更.Close();
				if(item.form_支援者表示 != null) item.form_支援者表示.Close();
				if(item.form_対象者表示 != null) item.form_対象者表示.Close();
				if(item.form_助け合いマップ照会 != null) item.form_助け合いマップ照会.Close();
			}

			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;
			s_メニュー明細 = null;

			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			if(背景一括削除指定TSMI.Checked){
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			//'業務／助け合いマップ／助け合いマップ照会更新
			if(助け合いマップ変更TSMI.Checked){
				助け合いマップ変更TSMI.Checked = false;
			}else{
				助け合いマップ変更TSMI.Checked = true;
			}
		}

        /// <summary>
        /// Shows the data change mode by colour: light green when checked, the normal control
        /// colour when unchecked. 業務背景変更TSMI_CheckedChanged below does the same for the background
        /// change item.
        /// </summary>
        private void 業務データ変更TSMI_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if(業務データ変更TSMI.Checked){
				業務データ変更TSMI.BackColor = Color.PaleGreen;
			}else{
				業務データ変更TSMI.BackColor = SystemColors.Control;
			}
		}

        private void 業務背景変更TSMI_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if(業務背景変更TSMI.Checked){
				業務背景変更TSMI.BackColor = Color.PaleGreen;
			}else{
				業務背景変更TSMI.BackColor = SystemColors.Control;
			}
		}

        private void 業務変更TSDDB_MouseEnter(System.Object sender, System.EventArgs e)
		{
			保存TSDDB.HideDropDown();
			印刷TSDDB.HideDropDown();
			設定TSDDB.HideDropDown();
			表示TSDDB.HideDropDown();
			入力TSDDB.HideDropDown();
			拡張TSDDB.HideDropDown();
			ヘルプTSSB.HideDropDown();

			//基本メニュー
			業務TSDDB.HideDropDown();
			業務印刷TSDDB.HideDropDown();
			業務入力TSDDB.HideDropDown();
			業務変更TSDDB.ShowDropDown();
			業務表示TSDDB.HideDropDown();
			業務管理TSDDB.HideDropDown();
			業務ヘルプTSDDB.HideDropDown();
		}

        /// <summary>
        /// Opens the text change window. It requires at least one association. テキスト変更 is left out
        /// of the close list, so an instance already open is focused. After the window is shown or
        /// focused, all_disp runs.
        /// </summary>
        public void 業務テキスト変更TSMI_Click(System.Object sender, System.EventArgs e)
		{
			//'業務／テキスト変更
			Program.L l_Pro_L = Program.L.GetInstance();
			if(l_Pro_L.al_町内会.Count==0){
				MessageBox.Show(l_Pro_L.st_会 + "が設定されていません。", "エラー");
				return;
			}

			if(s_form_データ入力 != null) s_form_データ入力.Close();
			if(s_form_背景データ入力 != null) s_form_背景データ入力.Close();
			if(s_form_背景変更 != null) s_form_背景変更.Close();
			if(s_form_変更 != null) s_form_変更.Close();
			if(s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if(s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if(s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if(s_form_移動 != null) s_form_移動.Close();
			if(s_form_データ複写 != null) s_form_データ複写.Close();
			if(s_form_対象者登録 != null) s_form_対象者登録.Close();
			if(s_form_支援者登録 != null) s_form_支援者登録.Close();
			if(s_form_対象者変更 != null) s_form_対象者変更.Close();
			if(s_form_支援者変更 != null) s_form_支援者変更.Close();
			if(s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
			if(s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if(s_form_ID選択 != null) s_form_ID選択.Close();
			if(s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if(s_form_線変更 != null) s_form_線変更.Close();
			if(s_form_位置変更 != null) s_form_位置変更.Close();

			foreach (Program.INP_DATA item in l_Pro_L.al_DATA)
			{
				if(item.form_画像表示 != null) item.form_画像表示.Close();
				if(item.form_データ変更 != null) item.form_データ変更.Close();
				if(item.form_支援者表示 != null) item.form_支援者表示.Close();
				if(item.form_対象者表示 != null) item.form_対象者表示.Close();
				if(item.form_助け合いマップ照会 != null) item.form_助け合いマップ照会.Close();
			}

			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;
			s_メニュー明細 = null;

			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			if(背景一括削除指定TSMI.Checked){
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			// The null test means only one text change window is created. A later click only
			// brings it to the front.
			if(s_form_テキスト変更 == null){
				this.s_form_テキスト変更 = new テキスト変更();
				s_form_テキスト変更.Show();
			}else{
				s_form_テキスト変更.Focus();
			}
			all_disp();
		}

        /// <summary>
        /// Opens the line change window in the same order as the text change handler. An
        /// association must exist, every other editing and record window is closed, the editing
        /// modes are cleared, and the single 線変更 instance is shown or focused before all_disp runs.
        /// </summary>
        public void 業務線変更_Click(System.Object sender, System.EventArgs e)
		{
			//'業務／線変更
			Program.L l_Pro_L = Program.L.GetInstance();
			if(l_Pro_L.al_町内会.Count==0){
				MessageBox.Show(l_Pro_L.st_会 + "が設定されていません。", "エラー");
				return;
			}
			if(s_form_データ入力 != null) s_form_データ入力.Close();
			if(s_form_背景データ入力 != null) s_form_背景データ入力.Close();
			if(s_form_背景変更 != null) s_form_背景変更.Close();
			if(s_form_変更 != null) s_form_変更.Close();
			if(s_form_テキスト入力 != null) s_form_テキスト入力.Close();
			if(s_form_テキスト入力_2 != null) s_form_テキスト入力_2.Close();
			if(s_form_背景塗潰し != null) s_form_背景塗潰し.Close();
			if(s_form_移動 != null) s_form_移動.Close();
			if(s_form_データ複写 != null) s_form_データ複写.Close();
			if(s_form_対象者登録 != null) s_form_対象者登録.Close();
			if(s_form_支援者登録 != null) s_form_支援者登録.Close();
			if(s_form_対象者変更 != null) s_form_対象者変更.Close();
			if(s_form_支援者変更 != null) s_form_支援者変更.Close();
			if(s_form_助け合いマップ登録 != null) s_form_助け合いマップ登録.Close();
			if(s_form_助け合いマップ変更 != null) s_form_助け合いマップ変更.Close();
			if(s_form_ID選択 != null) s_form_ID選択.Close();
			if(s_form_住居塗潰し != null) s_form_住居塗潰し.Close();
			if(s_form_テキスト変更 != null) s_form_テキスト変更.Close();
			if(s_form_位置変更 != null) s_form_位置変更.Close();

			foreach (Program.INP_DATA item in l_Pro_L.al_DATA)
			{
				if(item.form_画像表示 != null) item.form_画像表示.Close();
				if(item.form_データ変更 != null) item.form_データ変更.Close();
				if(item.form_支援者表示 != null) item.form_支援者表示.Close();
				if(item.form_対象者表示 != null) item.form_対象者表示.Close();
				if(item.form_助け合いマップ照会 != null) item.form_助け合いマップ照会.Close();
			}

			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;
			s_メニュー明細 = null;

			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			if(背景一括削除指定TSMI.Checked){
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			// 線変更 is the one form left out of the close list, so this check finds an instance that
			// is still open and focuses it.
			if(s_form_線変更 == null){
				this.s_form_線変更 = new 線変更();
				s_form_線変更.Show();
			}else{
				s_form_線変更.Focus();
			}
			all_disp();
		}
	}
}
