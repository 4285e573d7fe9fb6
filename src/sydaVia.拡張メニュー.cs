/*
 * Handles the main form's extension-menu actions: data copy, bulk delete, alignment, PNG export,
 * search, help, version info, and the painting of the drawing area. The data-copy and alignment
 * handlers follow the same sequence. They close every open s_form_ editing form and each
 * per-record form found in the L singleton's al_DATA. They then clear the related menu check marks
 * and the mode flags s_kiten_disp, s_haikei_maint and s_メニュー明細. Finally they show a new tool form
 * or focus the one already held in its s_form_ field. 画面PB_Paint sets the window title, draws
 * through Draw(Graphics), refreshes the save tooltips and may open the popup menu form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Management;
using System.Diagnostics;
using static sydaVia.Program;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static System.Windows.Forms.LinkLabel;
using static System.Net.Mime.MediaTypeNames;
using System.Xml.Linq;

namespace sydaVia
{
	public partial class sydaVia: System.Windows.Forms.Form
	{
		/// <summary>
		/// データ複写
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void データ複写TSMI_Click(object sender, System.EventArgs e)
		{
			// The L instance is needed here only for the loop over al_DATA further down.
			L al = L.GetInstance();
			// Any other editing or input form is closed before the copy form is shown, so none of
			// them stays open beside it; the null checks skip forms that were never opened.
			if (s_form_ID選択 != null)
			{
				s_form_ID選択.Close();
			}
			if (s_form_データ入力 != null)
			{
				s_form_データ入力.Close();
			}
			if (s_form_背景データ入力 != null)
			{
				s_form_背景データ入力.Close();
			}
			if (s_form_背景変更 != null)
			{
				s_form_背景変更.Close();
			}
			if (s_form_変更 != null)
			{
				s_form_変更.Close();
			}
			if (s_form_テキスト入力 != null)
			{
				s_form_テキスト入力.Close();
			}
			if (s_form_テキスト入力_2 != null)
			{
				s_form_テキスト入力_2.Close();
			}
			if (s_form_表入力 != null)
			{
				s_form_表入力.Close();
			}
			if (s_form_背景塗潰し != null)
			{
				s_form_背景塗潰し.Close();
			}
			if (s_form_移動 != null)
			{
				s_form_移動.Close();
			}
            if (s_form_対象者登録 != null)
            {
                s_form_対象者登録.Close();
            }
            if (s_form_支援者登録 != null)
            {
                s_form_支援者登録.Close();
            }
            if (s_form_対象者変更 != null)
            {
                s_form_対象者変更.Close();
            }
            if (s_form_支援者変更 != null)
            {
                s_form_支援者変更.Close();
            }
            if (s_form_助け合い登録 != null)
            {
                s_form_助け合い登録.Close();
            }
            if (s_form_助け合いマップ登録 != null)
            {
                s_form_助け合いマップ登録.Close();
            }
            if (s_form_助け合いマップ変更 != null)
            {
                s_form_助け合いマップ変更.Close();
            }
            if (s_form_住居塗潰し != null)
            {
                s_form_住居塗潰し.Close();
            }
			if (s_form_線変更 != null)
			{
				s_form_線変更.Close();
			}
			if (s_form_テキスト変更 != null)
			{
				s_form_テキスト変更.Close();
			}
			if (s_form_位置変更 != null)
			{
				s_form_位置変更.Close();
			}
			if (s_form_一括削除 != null)
			{
				s_form_一括削除.Close();
			}
			if (s_form_整列 != null)
			{
				s_form_整列.Close();
			}
			// Forms that belong to a single record are closed as well; when al_DATA is empty this
			// loop does nothing.
			foreach(INP_DATA wk_INP in al.al_DATA)
			{
				if (wk_INP.form_画像表示 != null)
				{
					wk_INP.form_画像表示.Close();
				}
				if (wk_INP.form_データ変更 != null)
				{
					wk_INP.form_データ変更.Close();
				}
                if (wk_INP.form_支援者表示 != null)
                {
                    wk_INP.form_支援者表示.Close();
                }
                if (wk_INP.form_対象者表示 != null)
                {
                    wk_INP.form_対象者表示.Close();
                }
                if (wk_INP.form_助け合いマップ照会 != null)
                {
                    wk_INP.form_助け合いマップ照会.Close();
                }
            }
			// Base-point display and background maintenance are switched off on both the main and
			// the sub menu items, so the check marks agree with s_kiten_disp and s_haikei_maint.
			基点表示ToolStripMenuItem.Checked = false;
            サブ基点表示ToolStripMenuItem.Checked = false;
            業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;
			s_メニュー明細 = null;
			背景変更TSMI.Checked = false;
            業務背景変更TSMI.Checked = false;
            サブ背景変更ToolStripMenuItem.Checked = false;
            s_haikei_maint = false;
			// The bulk-delete designation is cleared only when it is checked, and the main and sub
			// items are always cleared together.
			if (背景一括削除指定TSMI.Checked)
			{
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
            }
			// A second click brings the existing copy window forward rather than opening another
			// one.
			if (s_form_データ複写 == null)
			{
				s_form_データ複写 = new データ複写();
				s_form_データ複写.Show();
			}
			else
			{
				s_form_データ複写.Focus();
			}
		}
		/// <summary>
		/// 一括削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void 一括削除TSMI_Click(object sender, System.EventArgs e)
		{
			// Uses all_close instead of the explicit list of Close calls that the neighbouring
			// handlers spell out.
			all_close();
			if (s_form_一括削除 == null)
			{
				s_form_一括削除 = new 一括削除();
				s_form_一括削除.Show();
			}
			else
			{
				s_form_一括削除.Focus();
			}
		}
		/// <summary>
		/// 整列
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void サブ整列TSMI_Click(object sender, System.EventArgs e)
		{
			// Runs the same closing sequence as the data-copy handler, but this list also closes
			// the data-copy form and any 整列 form that is already open.
			L al = L.GetInstance();
			if (s_form_ID選択 != null)
			{
				s_form_ID選択.Close();
			}
			if (s_form_データ入力 != null)
			{
				s_form_データ入力.Close();
			}
			if (s_form_背景データ入力 != null)
			{
				s_form_背景データ入力.Close();
			}
			if (s_form_背景変更 != null)
			{
				s_form_背景変更.Close();
			}
			if (s_form_変更 != null)
			{
				s_form_変更.Close();
			}
			if (s_form_テキスト入力 != null)
			{
				s_form_テキスト入力.Close();
			}
			if (s_form_テキスト入力_2 != null)
			{
				s_form_テキスト入力_2.Close();
			}
			if (s_form_表入力 != null)
			{
				s_form_表入力.Close();
			}
			if (s_form_背景塗潰し != null)
			{
				s_form_背景塗潰し.Close();
			}
			if (s_form_移動 != null)
			{
				s_form_移動.Close();
			}
			if (s_form_データ複写 != null)
			{
				s_form_データ複写.Close();
			}
            if (s_form_対象者登録 != null)
            {
                s_form_対象者登録.Close();
            }
            if (s_form_支援者登録 != null)
            {
                s_form_支援者登録.Close();
            }
            if (s_form_対象者変更 != null)
            {
                s_form_対象者変更.Close();
            }
            if (s_form_支援者変更 != null)
            {
                s_form_支援者変更.Close();
            }
            if (s_form_助け合い登録 != null)
            {
                s_form_助け合い登録.Close();
            }
            if (s_form_助け合いマップ登録 != null)
            {
                s_form_助け合いマップ登録.Close();
            }
            if (s_form_助け合いマップ変更 != null)
            {
                s_form_助け合いマップ変更.Close();
            }
            if (s_form_住居塗潰し != null)
            {
                s_form_住居塗潰し.Close();
            }
			if (s_form_線変更 != null)
			{
				s_form_線変更.Close();
			}
			if (s_form_テキスト変更 != null)
			{
				s_form_テキスト変更.Close();
			}
			if (s_form_位置変更 != null)
			{
				s_form_位置変更.Close();
			}
			if (s_form_一括削除 != null)
			{
				s_form_一括削除.Close();
			}
			if (s_form_整列 != null)
			{
				s_form_整列.Close();
			}
			foreach(INP_DATA wk_INP in al.al_DATA)
			{
				if (wk_INP.form_画像表示 != null)
				{
					wk_INP.form_画像表示.Close();
				}
				if (wk_INP.form_データ変更 != null)
				{
					wk_INP.form_データ変更.Close();
				}
                if (wk_INP.form_支援者表示 != null)
                {
                    wk_INP.form_支援者表示.Close();
                }
                if (wk_INP.form_対象者表示 != null)
                {
                    wk_INP.form_対象者表示.Close();
                }
                if (wk_INP.form_助け合いマップ照会 != null)
                {
                    wk_INP.form_助け合いマップ照会.Close();
                }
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
			if (背景一括削除指定TSMI.Checked)
			{
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
            }
			// Since s_form_整列 was closed above, whether a new form is created here depends on
			// whether that Close left the field null.
			if (s_form_整列 == null)
			{
				s_form_整列 = new 整列();
				s_form_整列.Show();
			}
			else
			{
				s_form_整列.Focus();
			}
        }
		#region png画像ファイル作成
		/// <summary>
		/// Copies the pixels of the drawing picture box from its parent panel's device context into
		/// a bitmap of the same size, then writes that bitmap out as PNG.
		/// </summary>
		void pngファイル作成TSMI_Click(object sender, System.EventArgs e)
		{
			// The file name has no directory, so the image is written relative to the process's
			// current working directory and overwrites any earlier SYDAVIA.png there.
			string ファイル名 = "SYDAVIA.png";
			// 引数は幅、高さを指定します
			System.Drawing.Bitmap bmp = new System.Drawing.Bitmap( 画面PB.Width, 画面PB.Height );
			// Bitmapに一致するGraphicsを作成する
			System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage( bmp );
			// 画面の画像イメージを取得
			System.Drawing.Graphics desktop = 画面P.CreateGraphics();
			// GetHdc locks each Graphics object until ReleaseHdc is called, so both handles are
			// released before the bitmap is saved.
			IntPtr SrcDC = desktop.GetHdc();
			IntPtr DestDC = gfx.GetHdc();
			// Source coordinates are in 画面P's client space, so the box's Location is the offset;
			// for a box at (10, 40) sized 800x600, the region from (10, 40) to (810, 640) lands at
			// (0, 0) in the bitmap.
			BitBlt(DestDC,0,0,画面PB.Width, 画面PB.Height, SrcDC, 画面PB.Location.X, 画面PB.Location.Y, (int)CopyPixelOperation.SourceCopy );
			desktop.ReleaseHdc(SrcDC);
			gfx.ReleaseHdc(DestDC);
			bmp.Save(ファイル名,ImageFormat.Png);
		}
        #endregion
        /// <summary>
        /// 会員一覧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void 検索L_MouseEnter(object sender, System.EventArgs e)
		{
			// Passes 0 to the shared 共通_HideDropDown routine; the help button passes 7 to the same
			// routine.
			共通_HideDropDown(sender, e, 0);
		}
		/// <summary>
		/// 会員一覧
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void 検索L_MouseLeave(object sender, System.EventArgs e)
		{
			// Invalidating the picture box makes 画面PB_Paint run again after the pointer leaves.
			画面PB.Invalidate();
		}
		/// <summary>
		/// 会員一覧
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void 検索toolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Keeps at most one search window held in s_form_検索: it is created when the field is
            // null and focused otherwise.
            if (s_form_検索 == null)
            {
                s_form_検索 = new 検索();
                s_form_検索.Show();
            }
            else
            {
                s_form_検索.Focus();
            }
        }
		/// <summary>
		/// ヘルプ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ヘルプTSSB_MouseEnter(object sender, System.EventArgs e)
		{
			共通_HideDropDown(sender, e,7);
		}
		void ヘルプTSSB_MouseLeave(object sender, System.EventArgs e)
		{
			画面PB.Invalidate();
		}
		/// <summary>
		/// ヘルプ起動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ヘルプTSMI_Click(object sender, System.EventArgs e)
		{
			// Collects copies of the .chm and .pdf entries in al_Files, comparing extensions in
			// lower case. With none it returns; with exactly one it opens it directly; with more
			// it lets the user pick one.
			string ext = "";
			ArrayList wk_al = new ArrayList();
			FILE stWk;
			L al = L.GetInstance();
			// Example: for a.CHM, b.txt and c.pdf, wk_al ends up holding copies of a.CHM and
			// c.pdf, so the chooser is shown.
			foreach (FILE wk_FILE in al.al_Files)
			{
				ext = Path.GetExtension(wk_FILE.FileName);
				if (ext.ToLower() == ".chm" || ext.ToLower() == ".pdf")
				{
					stWk = new FILE();
					stWk.copy(wk_FILE);
					wk_al.Add(stWk);
				}
			}
			if (wk_al.Count == 0)
			{
				return;
			}
			if (wk_al.Count == 1)
			{
				stWk = (FILE)wk_al[0];
				ext = Path.GetExtension(stWk.FileName);
				if (ext.ToLower() == ".chm")
				{
                    // .chm files open in the WinForms help viewer; any other match, which can only
                    // be .pdf, goes to Process.Start and its associated program.
                    Help.ShowHelp(this, stWk.Full_Path);
				}
				else
				{
					System.Diagnostics.Process.Start(stWk.Full_Path);
				}
				return;
			}
			// Resetting the shared selection first means an empty value after the dialog means
			// nothing was picked, so a path left from an earlier choice is not reopened.
			s_ファイル選択 = "";
			ファイル選択 frm_ファイル選択 = new ファイル選択();
			// The chooser's list is cleared and refilled with fresh copies of the matched entries.
			frm_ファイル選択.s_al.Clear();
			foreach (FILE wk_FILE in wk_al)
			{
				stWk = new FILE();
				stWk.copy(wk_FILE);
				frm_ファイル選択.s_al.Add(stWk);
			}
			// ShowDialog blocks until the chooser closes, so the check below sees the choice made
			// in it.
			frm_ファイル選択.ShowDialog();
			if (s_ファイル選択 != "")
			{
				ext = Path.GetExtension(s_ファイル選択);
				if (ext.ToLower() == ".chm")
				{
					Help.ShowHelp(this, s_ファイル選択);
				}
				else
				{
					System.Diagnostics.Process.Start(s_ファイル選択);
				}
			}
		}
		/// <summary>
		/// バージョン情報
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void バージョン情報TSMI_Click(object sender, System.EventArgs e)
		{
			// The status message is set and the picture box repainted before the version window is
			// opened.
			s_msg = "バージョン情報画面を表示します。";
			画面PB.Invalidate();
			// After s_ヘルプ_show is set, this handler opens no more version windows until something
			// else clears the flag.
			if (s_ヘルプ_show == false)
			{
				s_ヘルプ_show = true;
				バージョン情報 f = new バージョン情報();
				f.Show();
			}
		}
		/// <summary>
		/// サブ基点表示CheckedChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void サブ基点表示ToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
		{
			// A checked item is highlighted in PaleGreen; an unchecked one goes back to the system
			// Control colour.
			if (サブ基点表示ToolStripMenuItem.Checked == true)
			{
				サブ基点表示ToolStripMenuItem.BackColor = System.Drawing.Color.PaleGreen;
			}
			else
			{
				サブ基点表示ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		/// <summary>
		/// Uses the same highlighting rule as the sub base-point item, applied to the sub
		/// background-change item.
		/// </summary>
		void サブ背景変更ToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
		{
			if (サブ背景変更ToolStripMenuItem.Checked == true)
			{
				サブ背景変更ToolStripMenuItem.BackColor = System.Drawing.Color.PaleGreen;
			}
			else
			{
				サブ背景変更ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		/// <summary>
		/// パレットPaint
		/// </summary>
		/// <param name="e"></param>
		private void sydaVia_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			L al = L.GetInstance();
			// Each time the form paints, its current screen bounds are stored in al.rc.
			al.rc = new System.Drawing.Rectangle(this.Location, this.Size);
		}
		/// <summary>
		/// 描画処理 
		/// </summary>
		/// <param name="e"></param>
		void 画面PB_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            L al = L.GetInstance();
			// When the flag is set, the ini name is appended to the title; for example s001 "X"
			// with NAME "a.ini" gives "X(a.ini)".
			if (al.b_inifile名_title表示)
			{
				this.Text = al.s001 + "(" + al.INI_FILE.NAME + ")";
			}
			else
			{
				this.Text = al.s001;
			}
			Draw(e.Graphics);
			// All three save items share one tooltip showing the ini file's full path, and it is
			// refreshed on every paint.
			保存TSMI.ToolTipText = サブ保存メニュー.ToolTipText = 業務保存TSMI.ToolTipText ="iniファイル(" + al.INI_FILE.Full_Path  + ")に保存します。"; 
			// The popup menu form is created only if popups are enabled, there are entries to show
			// and none is open yet, so repeated paints do not open more copies.
			if(al.b_ポップアップメニュー表示 == true && al.al_ポップアップ選択メニュー.Count > 0 && s_form_ポップアップメニュー==null)
			{
				Form_sydaVia.s_form_ポップアップメニュー = new ポップアップメニュー();
				Form_sydaVia.s_form_ポップアップメニュー.Show();
            }
        }
		/// <summary>
		/// 再描画
		/// </summary>
		public void Draw()
		{
			// Draws outside a paint event through a Graphics obtained from the picture box, after
			// resetting s_old_p to the origin.
			Graphics g  = 画面PB.CreateGraphics();
			s_old_p = new Point(0, 0);
			Draw(g);
		}
		/// <summary>
		/// オブジェクトの編集後の再描画
		/// </summary>
		public void Draw_Fix()
		{
			// Differs from Draw() only in that s_old_p keeps its current value.
			Graphics g = 画面PB.CreateGraphics();
			Draw(g);
		}
	}
}
