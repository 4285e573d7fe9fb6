/*
 * Main-form handlers for the print menu (page setup, map preview and print, and screen hard copy),
 * for switching the menu-bar drop-downs, and for opening the setting and input tool windows.
 * Printer name, paper position, paper list and orientation live in the Program.L singleton.
 * Reset_Printer and Get_PaperSizes rebuild its paper list from the chosen printer, and each
 * handler copies those settings onto printDocument1 before opening a dialog. The s_print flag
 * keeps one print dialog from opening while another runs. s_hardcopy and s_bmp decide whether
 * printDocument1_PrintPage draws the map through DrawMap or the captured screen bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Management;
using System.Diagnostics;
using sydaVia;

namespace sydaVia
{
	public partial class sydaVia : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens this drop-down and hides every other one listed, so only one menu stays open as
		/// the pointer moves across the bar; the sibling MouseEnter handlers below do the same for
		/// their own button.
		/// </summary>
		private void 印刷TSDDB_MouseEnter(object sender, System.EventArgs e)
		{
			保存TSDDB.HideDropDown();
			印刷TSDDB.ShowDropDown();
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

		/// <summary>
		/// Runs the shared page-setup routine, then clears s_hardcopy so PrintPage draws the map
		/// again, and puts a fresh RECT_L into rect_画面.
		/// </summary>
		public void ページ設定ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			Program.L lc_kido
				= Program.L.GetInstance();
			HCページ設定ToolStripMenuItem_Click(sender, e);
			s_hardcopy = false;
			lc_kido.rect_画面 = new Program.RECT_L();
		}

		public void 印刷プレビューToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			s_hardcopy = false;

			int lc_rawkind;
			Program.L lc_kido = Program.L.GetInstance();
			try
			{
				// The paper check comes before the s_print guard, so a missing paper returns
				// without raising the flag.
				if (lc_kido.i_PaperSize_pos == -1)
				{
					MessageBox.Show("印刷用紙が選択されていません。");
					return;
				}
				// s_print is raised here and lowered after the dialog or in the catch, so a second
				// request while a print dialog is open just returns.
				if (s_print)
				{
					return;
				}
				s_print = true;
				// The stored paper position indexes PrinterSettings.PaperSizes directly;
				// Get_PaperSizes fills al_paper from that collection in the same order, so both
				// use the same index. b_tate true gives portrait and false gives landscape.
				if (lc_kido.st_PrinterName != "" &&
					lc_kido.i_PaperSize_pos != -1)
				{
					printDocument1.DefaultPageSettings.PaperSize
						= printDocument1.PrinterSettings.PaperSizes[lc_kido.i_PaperSize_pos];
					lc_rawkind
						= printDocument1.PrinterSettings.PaperSizes[lc_kido.i_PaperSize_pos].RawKind;
					if (lc_kido.b_tate)
					{
						printDocument1.DefaultPageSettings.Landscape = false;
					}
					else
					{
						printDocument1.DefaultPageSettings.Landscape = true;
					}
					// For custom paper a new PaperSize is built from the size captured by the last
					// dialog, keeping the printer's RawKind for that entry; while s_custom_width
					// is 0 the printer's own entry stays.
					if (lc_kido.papersize.Kind == PaperKind.Custom && s_custom_width != 0)
					{
						printDocument1.DefaultPageSettings.PaperSize
							= new PaperSize(lc_kido.papersize.PaperName, s_custom_width, s_custom_height);
						printDocument1.DefaultPageSettings.PaperSize.RawKind = lc_rawkind;
					}
				}
				// Under Mono the preview keeps a controller that the print dialog left on the
				// document (and prints on paper with it), and leaves its own one there afterwards:
				// the preview gets a plain controller and the one before it is put back.
				PrintController lc_controller = printDocument1.PrintController;
				printDocument1.PrintController = new StandardPrintController();
				printPreviewDialog1.Document = printDocument1;
				printPreviewDialog1.Width = 600;
				printPreviewDialog1.Height = 600;
				printPreviewDialog1.ShowDialog();
				printDocument1.PrintController = lc_controller;
				s_print = false;
				// When s_preview is false, rect_画面 gets a fresh RECT_L and the map is redrawn
				// after the preview closes.
				if (s_preview == false)
				{
					//印刷プレビューからもどったとき変更イベント
					lc_kido.rect_画面 = new Program.RECT_L();
					Draw();
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("例外が発生しました。"
				+ "\n" + "例外の発生源：" + ex.StackTrace
				+ "\n" + "例外の内容：" + ex.Message,
				"エラー", MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
				// Lowered here too, so a failed preview does not leave later print requests
				// blocked.
				s_print = false;
			}
		}

		/// <summary>
		/// Prints the map through the print dialog, then copies any printer, paper or orientation
		/// change made in the dialog back into the Program.L settings and the display settings
		/// window.
		/// </summary>
		public void 印刷ToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			bool lc_b_init;
			int lc_rawkind;
			string lc_change_before;
			PaperSize lc_pap;
			lc_b_init = true;
			Program.L lc_kido
				= Program.L.GetInstance();
			if (lc_kido.i_PaperSize_pos == -1)
			{
				MessageBox.Show("印刷用紙が選択されていません。");
				return;
			}
			if (s_print)
			{
				return;
			}
			s_print = true;
			s_hardcopy = false;
			if (lc_kido.st_PrinterName != "" &&
				lc_kido.i_PaperSize_pos != -1)
			{
				printDocument1.DefaultPageSettings.PaperSize
					= printDocument1.PrinterSettings.PaperSizes[lc_kido.i_PaperSize_pos];
				//rawKind（用紙の種類を表す値。使用プリンタごとに異なる）
				lc_rawkind
					= printDocument1.PrinterSettings.PaperSizes[lc_kido.i_PaperSize_pos].RawKind;
				if (lc_kido.b_tate)
				{
					printDocument1.DefaultPageSettings.Landscape = false;
				}
				else
				{
					printDocument1.DefaultPageSettings.Landscape = true;
				}
				if (lc_kido.papersize.Kind == PaperKind.Custom && s_custom_width != 0)
				{
					printDocument1.DefaultPageSettings.PaperSize
						= new PaperSize(lc_kido.papersize.PaperName, s_custom_width, s_custom_height);
					printDocument1.DefaultPageSettings.PaperSize.RawKind = lc_rawkind;
				}
			}
			printDialog1.Document = printDocument1;
			if (printDialog1.ShowDialog() == DialogResult.OK)
			{
				printDocument1.PrinterSettings = printDialog1.PrinterSettings;
				// For custom paper the dialog's printable area is kept in s_custom_width and
				// s_custom_height, which later dialogs use to rebuild the paper size.
				if (printDialog1.PrinterSettings.DefaultPageSettings.PaperSize.Kind == PaperKind.Custom)
				{
					s_custom_width
						= (int)printDialog1.PrinterSettings.DefaultPageSettings.PrintableArea.Width;
					s_custom_height
						= (int)printDialog1.PrinterSettings.DefaultPageSettings.PrintableArea.Height;
				}
				// Print raises PrintPage, which calls DrawMap because s_hardcopy was cleared
				// above.
				printDocument1.Print();
				//プリンタ設定に変更がないか確認
				if (lc_kido.st_PrinterName != printDialog1.PrinterSettings.PrinterName)
				{
					lc_b_init = false;
				}
				else if (lc_kido.i_PaperSize_pos != -1 &&
					lc_kido.al_paper.Count > lc_kido.i_PaperSize_pos)
				{
					lc_pap = (PaperSize)lc_kido.al_paper[lc_kido.i_PaperSize_pos];
					if (lc_pap.PaperName !=
						printDialog1.PrinterSettings.DefaultPageSettings.PaperSize.PaperName)
					{
						lc_b_init = false;
					}
				}
				// lc_b_init stays true only when printer, paper name and orientation all match the
				// stored ones; e.g. b_tate true with a landscape document clears it.
				if (lc_b_init)
				{
					if (lc_kido.b_tate &&
						printDocument1.DefaultPageSettings.Landscape)
					{
						lc_b_init = false;
					}
					if (!lc_kido.b_tate &&
						!printDocument1.DefaultPageSettings.Landscape)
					{
						lc_b_init = false;
					}
				}

				// The stored orientation follows the document's Landscape flag.
				if (!lc_b_init)
				{
					//プリンタ設定を更新する
					if (printDocument1.DefaultPageSettings.Landscape)
					{
						lc_kido.b_tate = false;
					}
					else
					{
						lc_kido.b_tate = true;
					}
					//以下プリンタを選択した場合のみ
					if (printDialog1.PrinterSettings.PrinterName !=
						lc_kido.st_PrinterName)
					{
						//最初にプリンターを切り替え
						lc_kido.st_PrinterName =
							printDialog1.PrinterSettings.PrinterName;
						// The printer name has to be stored before Reset_Printer, since the paper
						// list is read from the printer of that name.
						Reset_Printer();
						if (s_form_表示方法 != null)
						{
							// s_from_sydaVia is raised only for the duration of the refresh, so the
							// settings window can tell that the change came from this form.
							s_form_表示方法.s_from_sydaVia = true;
							s_form_表示方法.set_プリンタCB();
							s_form_表示方法.s_from_sydaVia = false;
						}
					}
					//紙名が同じか確認する
					int lc_ii = 0;
					// Looks up the dialog's paper by name in the rebuilt list and stores both the
					// PaperSize and its index; the first match wins.
					foreach (PaperSize lc_paper
						in lc_kido.al_paper)
					{
						if (lc_paper.PaperName
							== printDialog1.PrinterSettings.DefaultPageSettings.PaperSize.PaperName)
						{
							lc_kido.papersize = lc_paper;
							lc_kido.i_PaperSize_pos = lc_ii;
							break;
						}
						lc_ii++;
					}
					// With a valid position the dialog's default page settings become the
					// document's, and the settings window's paper combo is refreshed under the
					// same s_from_sydaVia bracket.
					if (lc_kido.i_PaperSize_pos != -1)
					{
						printDocument1.DefaultPageSettings
							= printDialog1.PrinterSettings.DefaultPageSettings;
						if (s_form_表示方法 != null)
						{
							s_form_表示方法.s_from_sydaVia = true;
							s_form_表示方法.set_用紙CB();
							s_form_表示方法.s_from_sydaVia = false;
						}
					}
				}
			}
			else
			{
				// On cancel the paper name the document had before the dialog is kept, and the
				// printer is still switched if the dialog's printer differs from the stored one.
				lc_change_before = printDocument1.DefaultPageSettings.PaperSize.PaperName;
				if (printDialog1.PrinterSettings.PrinterName
					!= lc_kido.st_PrinterName)
				{
					//最初にプリンターを切り替え
					lc_kido.st_PrinterName =
						printDialog1.PrinterSettings.PrinterName;
					Reset_Printer();
					if (s_form_表示方法 != null)
					{
						s_form_表示方法.s_from_sydaVia = true;
						s_form_表示方法.set_プリンタCB();
						s_form_表示方法.s_from_sydaVia = false;
					}
				}
				//紙名が同じか確認する
				int lc_ii = 0;
				// Finds that paper name in the list; if the loop reaches the end without a match
				// the position becomes -1. E.g. three papers, none matching: lc_ii reaches 3 and
				// the position is set to -1. With an empty list the loop body never runs and the
				// position is unchanged.
				foreach (PaperSize lc_paper
					in lc_kido.al_paper)
				{
					if (lc_paper.PaperName == lc_change_before)
					{
						lc_kido.papersize = lc_paper;
						lc_kido.i_PaperSize_pos = lc_ii;
						break;
					}
					lc_ii++;
					if (lc_ii == lc_kido.al_paper.Count)
					{
						lc_kido.i_PaperSize_pos = -1;
						break;
					}
				}
				//見つからなかった
				if (lc_kido.i_PaperSize_pos != -1)
				{
					printDocument1.DefaultPageSettings
						= printDialog1.PrinterSettings.DefaultPageSettings;
					if (s_form_表示方法 != null)
					{
						s_form_表示方法.s_from_sydaVia = true;
						s_form_表示方法.set_用紙CB();
						s_form_表示方法.s_from_sydaVia = false;
					}
				}
			}
			// The guard is lowered only on this path; the early returns above come before it was
			// raised.
			s_print = false;
			//印刷ダイアログで復帰した時の項目生成
			if (s_preview == false)
			{
				lc_kido.rect_画面 = new Program.RECT_L();
				Draw();
			}
		}

		/// <summary>
		/// Shared by both page-setup menu items; opens the page-setup dialog with the stored paper
		/// and orientation and copies the result back into Program.L.
		/// </summary>
		private void HCページ設定ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			int lc_rawkind;
			string lc_paper;
			//印刷ページ設定
			Program.L lc_kido
				= Program.L.GetInstance();
			try
			{
				if (s_print)
				{
					return;
				}
				s_print = true;
				// Same paper, orientation and custom-size setup as the preview and print handlers,
				// so the dialog opens on the stored paper.
				if (lc_kido.st_PrinterName != "" &&
					lc_kido.i_PaperSize_pos != -1)
				{
					printDocument1.DefaultPageSettings.PaperSize
						= printDocument1.PrinterSettings.PaperSizes[lc_kido.i_PaperSize_pos];
					//rawKind（用紙の種類を表す値。使用プリンタごとに異なる）
					lc_rawkind
						 = printDocument1.PrinterSettings.PaperSizes[lc_kido.i_PaperSize_pos].RawKind;
					if (lc_kido.b_tate)
					{
						printDocument1.DefaultPageSettings.Landscape = false;
					}
					else
					{
						printDocument1.DefaultPageSettings.Landscape = true;
					}
					if (lc_kido.papersize.Kind == PaperKind.Custom && s_custom_width != 0)
					{
						printDocument1.DefaultPageSettings.PaperSize
							= new PaperSize(lc_kido.papersize.PaperName, s_custom_width, s_custom_height);
						printDocument1.DefaultPageSettings.PaperSize.RawKind = lc_rawkind;
					}
				}
				pageSetupDialog1.Document = printDocument1;
				// The dialog is handed the margins in hundredths of an inch (the margins here are
				// 2.54 times that) and, with EnableMetric, shows them in the culture's unit.
				Margins lc_margins = printDocument1.DefaultPageSettings.Margins;
				// Stored margins are divided by 2.54 for the dialog, e.g. a stored Left of 254 is
				// shown as 100 (one inch).
				printDocument1.DefaultPageSettings.Margins = new Margins(
					(int)Math.Round(lc_margins.Left / 2.54), (int)Math.Round(lc_margins.Right / 2.54),
					(int)Math.Round(lc_margins.Top / 2.54), (int)Math.Round(lc_margins.Bottom / 2.54));
				pageSetupDialog1.EnableMetric = true;
				//ページ設定ダイアログを開く
				if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
				{
					//マージンを設定する（インチからセンチ）
					int lc_margin;
					// The reverse conversion, e.g. a Left of 100 from the dialog is stored as 254.
					lc_margin
						= (int)Math.Round(pageSetupDialog1.PageSettings.Margins.Left * 2.54);
					printDocument1.DefaultPageSettings.Margins.Left = lc_margin;
					lc_margin
						= (int)Math.Round(pageSetupDialog1.PageSettings.Margins.Right * 2.54);
					printDocument1.DefaultPageSettings.Margins.Right = lc_margin;
					lc_margin
						= (int)Math.Round(pageSetupDialog1.PageSettings.Margins.Top * 2.54);
					printDocument1.DefaultPageSettings.Margins.Top = lc_margin;
					lc_margin
						= (int)Math.Round(pageSetupDialog1.PageSettings.Margins.Bottom * 2.54);
					printDocument1.DefaultPageSettings.Margins.Bottom = lc_margin;
					// The custom size is only captured when the dialog's paper is custom;
					// otherwise the previous values stay.
					if (pageSetupDialog1.PageSettings.PaperSize.Kind == PaperKind.Custom)
					{
						s_custom_width
							= (int)pageSetupDialog1.PageSettings.PrintableArea.Width;
						s_custom_height
							= (int)pageSetupDialog1.PageSettings.PrintableArea.Height;
					}
					if (pageSetupDialog1.PageSettings.Landscape)
					{
						lc_kido.b_tate = false;
					}
					else
					{
						lc_kido.b_tate = true;
					}
					lc_paper
						= pageSetupDialog1.PageSettings.PaperSize.PaperName;
					// A printer changed in the dialog is stored first and the paper list is
					// rebuilt before the paper name is looked up in it.
					if (pageSetupDialog1.PageSettings.PrinterSettings.PrinterName != lc_kido.st_PrinterName)
					{
						lc_kido.st_PrinterName = pageSetupDialog1.PageSettings.PrinterSettings.PrinterName;
						Reset_Printer();
						if (s_form_表示方法 != null)
						{
							s_form_表示方法.s_from_sydaVia = true;
							s_form_表示方法.set_プリンタCB();
							s_form_表示方法.s_from_sydaVia = false;
						}
					}
					// Same name lookup as in the print handler: match stores paper and index, no
					// match sets the position to -1.
					int lc_ii = 0;
					foreach (PaperSize lc_paperline
						in lc_kido.al_paper)
					{
						if (lc_paperline.PaperName == lc_paper)
						{
							lc_kido.papersize = lc_paperline;
							lc_kido.i_PaperSize_pos = lc_ii;
							break;
						}
						lc_ii++;
						//見つからなかった
						if (lc_ii == lc_kido.al_paper.Count)
						{
							lc_kido.i_PaperSize_pos = -1;
							break;
						}
					}
					// The dialog's own page settings are kept, with the margins set above.
					if (lc_kido.i_PaperSize_pos != -1)
					{
						printDocument1.DefaultPageSettings
							= pageSetupDialog1.PageSettings;
						if (s_form_表示方法 != null)
						{
							s_form_表示方法.s_from_sydaVia = true;
							s_form_表示方法.set_用紙CB();
							s_form_表示方法.s_from_sydaVia = false;
						}
					}
				}
				else
				{
					// キャンセル: the margins are as before the dialog opened.
					printDocument1.DefaultPageSettings.Margins = lc_margins;
				}
				// The map is redrawn after the dialog only while the print-image option is on.
				if (lc_kido.b_印刷イメージ == true)
				{
					Draw();
				}
				s_print = false;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("例外が発生しました。" + "\n"
			   + "例外の発生源：" + ex.StackTrace + "\n"
				+ "例外の内容：" + ex.Message,
				"エラー", MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
				s_print = false;
			}
		}

		/// <summary>
		/// The display-and-print settings window is created on the first call; later calls focus
		/// the one already held in s_form_表示方法.
		/// </summary>
		public void 印刷表示方法MI_Click(object sender, System.EventArgs e)
		{
			if (s_form_表示方法 == null) //初めて呼ぶとき
			{
				s_form_表示方法 = new 表示印刷方法();
				s_form_表示方法.Show();
			}
			else
			{
				s_form_表示方法.Focus();
			}
		}
		//印刷ページ設定変更

		public void Reset_Printer()
		{
			// Stores the printer name in the document's printer settings, then rebuilds al_paper
			// from that printer's paper sizes; the order matters because Get_PaperSizes reads from
			// those settings.
			Program.L lc_kido
				= Program.L.GetInstance();
			//設定ファイルのDefaultプリンタ名をセットする
			printDocument1.PrinterSettings.PrinterName
				= lc_kido.st_PrinterName;
			Get_PaperSizes();
		}
		//初期に用紙を読むときに使用

		public void Get_PaperSizes()
		{
			// Replaces al_paper with the current printer's paper sizes in the printer's order,
			// which is what lets a position in al_paper index PrinterSettings.PaperSizes.
			Program.L lc_kido
				= Program.L.GetInstance();
			lc_kido.al_paper.Clear();
			foreach (PaperSize lc_size
				in printDocument1.PrinterSettings.PaperSizes)
			{
				lc_kido.al_paper.Add(lc_size);
			}
		}
		//初期に用紙をセットするときに使用

		public void Set_PaperSize()
		{
			// Applies the stored paper position to the document; -1, meaning no paper chosen,
			// leaves the document as it is.
			Program.L lc_kido
				= Program.L.GetInstance();
			if (lc_kido.i_PaperSize_pos == -1)
			{
				return;
			}
			printDocument1.DefaultPageSettings.PaperSize
				= printDocument1.PrinterSettings.PaperSizes[lc_kido.i_PaperSize_pos];
		}

		/// <summary>
		/// Captures the form as a bitmap and previews it; s_hardcopy set first makes PrintPage draw
		/// s_bmp instead of the map.
		/// </summary>
		private void HC印刷プレビューToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			s_hardcopy = true;
			int lc_width, lc_height;
			Graphics lc_g_screen, lc_g_bmp;
			IntPtr lc_hdc_screen, lc_hdc_bmp;
			DialogResult lc_result;
			PrintController lc_controller;
			try
			{
				//画面をビットマップに写す
				lc_g_screen = Graphics.FromHwnd(this.Handle);
				// The capture size is the form's visible clip bounds, truncated to whole pixels.
				lc_width = (int)lc_g_screen.VisibleClipBounds.Width;
				lc_height = (int)lc_g_screen.VisibleClipBounds.Height;
				s_bmp = new Bitmap(lc_width, lc_height);
				lc_g_bmp = Graphics.FromImage(s_bmp);
				lc_hdc_screen = lc_g_screen.GetHdc();
				lc_hdc_bmp = lc_g_bmp.GetHdc();
				//SRCCOPY
				BitBlt(lc_hdc_bmp, 0, 0, lc_width, lc_height,
					lc_hdc_screen, 0, 0, 0x00CC0020);
				// Both device contexts are released before the bitmap is drawn by the preview.
				lc_g_bmp.ReleaseHdc(lc_hdc_bmp);
				lc_g_screen.ReleaseHdc(lc_hdc_screen);
				// A plain print controller for the preview, as in the map preview.
				lc_controller = printDocument1.PrintController;
				// The earlier controller is put back after the dialog and the captured bitmap is
				// dropped.
				printDocument1.PrintController = new StandardPrintController();
				printPreviewDialog1.Document = printDocument1;
				printPreviewDialog1.ShowDialog();
				printDocument1.PrintController = lc_controller;
				s_bmp = null;
			}
			catch (Exception ex)
			{
				lc_result = System.Windows.Forms.MessageBox.Show("例外が発生しました)。"
				+ "\n" + "例外の発生源：" + ex.StackTrace
				+ "\n" + "例外の内容：" + ex.Message,
				"エラー", MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
				// The box has only an OK button, so when it returns OK the main form is closed.
				if (lc_result == DialogResult.OK)
				{
					Close();
				}
			}
		}

		/// <summary>
		/// Draws one page per print job: the captured bitmap at the page origin in hard-copy mode,
		/// otherwise the map through DrawMap.
		/// </summary>
		private void printDocument1_PrintPage(object sender,
			System.Drawing.Printing.PrintPageEventArgs e)
		{
			Program.L.GetInstance();
			// The bitmap is dropped once it is printed, so a later hard copy captures the screen
			// again. A preview keeps it so it can still be printed from the preview window.
			if (s_hardcopy)
			{
				// The return leaves HasMorePages at its default of false, so the hard copy is one
				// page.
				e.Graphics.DrawImage(s_bmp, 0, 0);
				if (!printDocument1.PrintController.IsPreview)
					s_bmp = null;
				return;
			}
			DrawMap(sender, e);
			e.HasMorePages = false;
		}

		/// <summary>
		/// Prints a hard copy of the form through the print dialog; a bitmap already held in s_bmp
		/// is printed as it is, otherwise the screen is captured first.
		/// </summary>
		private void ハードコピー印刷ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			int lc_width, lc_height;
			Graphics lc_g_screen, lc_g_bmp;
			IntPtr lc_hdc_screen, lc_hdc_bmp;
			DialogResult lc_print_result, lc_result;
			// As in HC印刷プレビュー: PrintPage draws the captured bitmap and not the map.
			s_hardcopy = true;
			try
			{
				if (s_bmp == null)
				{
					//画面をビットマップに写す
					lc_g_screen = Graphics.FromHwnd(this.Handle);
					lc_width = (int)lc_g_screen.VisibleClipBounds.Width;
					lc_height = (int)lc_g_screen.VisibleClipBounds.Height;
					s_bmp = new Bitmap(lc_width, lc_height);
					lc_g_bmp = Graphics.FromImage(s_bmp);
					lc_hdc_screen = lc_g_screen.GetHdc();
					lc_hdc_bmp = lc_g_bmp.GetHdc();
					//SRCCOPY
					BitBlt(lc_hdc_bmp, 0, 0, lc_width, lc_height,
						lc_hdc_screen, 0, 0, 0x00CC0020);
					lc_g_bmp.ReleaseHdc(lc_hdc_bmp);
					lc_g_screen.ReleaseHdc(lc_hdc_screen);
				}
				printDialog1.Document = printDocument1;
				lc_print_result = printDialog1.ShowDialog();
				if (lc_print_result == DialogResult.OK)
				{
					// PrintPage draws s_bmp and, since this is not a preview, then drops it.
					printDocument1.Print();
				}
			}
			catch (Exception ex)
			{
				lc_result = System.Windows.Forms.MessageBox.Show("例外が発生しました)。"
				+ "\n" + "例外の発生源：" + ex.StackTrace
				+ "\n" + "例外の内容：" + ex.Message,
				"エラー", MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);
				if (lc_result == DialogResult.OK)
				{
					Close();
				}
			}
		}

		private void 設定TSDDB_MouseEnter(object sender, System.EventArgs e)
		{
			保存TSDDB.HideDropDown();
			印刷TSDDB.HideDropDown();
			設定TSDDB.ShowDropDown();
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

		/// <summary>
		/// Each of these tool-window handlers opens its window only while its _show flag is false
		/// and sets the flag, so repeated clicks do not open a second copy; s_msg is set and 画面PB
		/// invalidated to request a repaint.
		/// </summary>
		public void パターン登録toolStripMenuItem1_Click(object sender,
			System.EventArgs e)
		{
			if (!s_パターン登録_show)
			{
				s_パターン登録_show = true;
				s_msg = "パターンを登録します。";
				画面PB.Invalidate();
				パターン登録 lc_form = new パターン登録();
				lc_form.Show();
			}
		}

		public void パターン選択MI_Click(object sender, System.EventArgs e)
		{
			if (!s_パターン選択_show)
			{
				s_パターン選択_show = true;
				s_msg = "パターン選択をします。";
				画面PB.Invalidate();
				パターン選択 lc_form = new パターン選択();
				lc_form.Show();
			}
		}

		public void 都市別データ表示条件設定ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			if (!s_都市別データ表示条件_show)
			{
				s_都市別データ表示条件_show = true;
				s_msg = "背景データ表示条件を設定します。";
				画面PB.Invalidate();
				背景データ表示条件設定 lc_form = new 背景データ表示条件設定();
				lc_form.Show();
			}
		}

		public void 入力データ表示条件設定ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			if (!s_入力データ表示条件_show)
			{
				// Here the flag is set after Show, unlike the other handlers.
				s_msg = "入力データ表示条件を設定します。";
				画面PB.Invalidate();
				入力データ表示条件設定 lc_form = new 入力データ表示条件設定();
				lc_form.Show();
				s_入力データ表示条件_show = true;
			}
		}

		public void 印刷情報設定ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			if (!s_印刷情報設定_show)
			{
				s_印刷情報設定_show = true;
				s_msg = "印刷情報を設定します。";
				画面PB.Invalidate();
				印刷情報設定 lc_form = new 印刷情報設定();
				lc_form.Show();
			}
		}

		public void アイコン登録ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			if (!s_アイコン登録_show)
			{
				s_アイコン登録_show = true;
				s_msg = "アイコンを登録します。";
				画面PB.Invalidate();
				アイコン登録 lc_form = new アイコン登録();
				lc_form.Show();
			}
		}

		/// <summary>
		/// Created once and afterwards only focused, like the other windows held in an s_form_
		/// field.
		/// </summary>
		public void 絵文字MI_Click(object sender, System.EventArgs e)
		{
			if (s_form_絵文字登録 == null) //初めて呼ぶとき
			{
				s_form_絵文字登録 = new 絵文字登録();
				s_form_絵文字登録.Show();
			}
			else
			{
				s_form_絵文字登録.Focus();
			}
		}

		/// <summary>
		/// Fills al_FONT with the names of installed font families, using a Graphics from the form
		/// that is disposed at the end.
		/// </summary>
		public void Get_Font()
		{
			Program.L lc_kido
				= Program.L.GetInstance();
			lc_kido.al_FONT.Clear();
			Graphics lc_g = this.CreateGraphics();
			FontFamily[] lc_families = FontFamily.GetFamilies(lc_g);
			foreach (FontFamily lc_family in lc_families)
			{
				//標準スタイルが使えるフォントのみ
				if (lc_family.IsStyleAvailable(FontStyle.Regular))
				{
					// Families without a regular style are left out of the list.
					lc_kido.al_FONT.Add(lc_family.Name);
				}
			}
			lc_g.Dispose();
		}

		private void 表示TSDDB_MouseEnter(object sender, System.EventArgs e)
		{
			保存TSDDB.HideDropDown();
			印刷TSDDB.HideDropDown();
			設定TSDDB.HideDropDown();
			表示TSDDB.ShowDropDown();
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

		public void データ件数TSMI_Click(object sender, System.EventArgs e)
		{
			if (s_form_データ件数 == null) //初めて呼ぶとき
			{
				s_form_データ件数 = new データ件数();
				s_form_データ件数.Show();
			}
			else
			{
				s_form_データ件数.Focus();
			}
		}

		private void ID表示TSMI_Click(object sender, System.EventArgs e)
		{
			if (s_form_ID表示 == null) //初めて呼ぶとき
			{
				s_form_ID表示 = new ID表示();
				s_form_ID表示.Show();
			}
			else
			{
				s_form_ID表示.Focus();
			}
		}

		public void 表示日時指定ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			if (!s_表示日時指定_show)
			{
				s_表示日時指定_show = true;
				s_msg = "表示日時を指定します。";
				画面PB.Invalidate();
				表示日時指定 lc_form = new 表示日時指定();
				lc_form.Show();
			}
		}

		public void 縮尺指定メニュー_Click(object sender, System.EventArgs e)
		{
			if (!s_縮尺指定_show)
			{
				s_縮尺指定_show = true;
				s_msg = "縮尺を指定します。";
				画面PB.Invalidate();
				縮尺指定 lc_form = new 縮尺指定();
				lc_form.Show();
			}
		}

		public void 透過率変更ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			if (!s_透過率変更_show)
			{
				s_透過率変更_show = true;
				s_msg = "透過率を変更します。";
				画面PB.Invalidate();
				透過率変更 lc_form = new 透過率変更();
				lc_form.Show();
			}
		}

		public void 座標表示ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			// Toggles the coordinate window with the menu check: unchecked opens it (only when
			// none is held) and returns focus to the main form; checked closes it and clears the
			// check.
			if (!座標表示画面TSMI.Checked)
			{
				if (s_form_座標表示 == null)
				{
					s_form_座標表示 = new 座標表示();
					s_form_座標表示.Show();
					座標表示画面TSMI.Checked = true;
					this.Focus();
				}
			}
			else
			{
				if (s_form_座標表示 != null)
				{
					s_form_座標表示.Close();
				}
				座標表示画面TSMI.Checked = false;
			}
		}

		private void 画像透過TSMI_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L lc_kido
				= Program.L.GetInstance();
			// The two transparency menu items mirror each other; setting the other item to the
			// same value raises no further CheckedChanged, so the pair does not loop.
			lc_kido.b_画像透過 = 画像透過TSMI.Checked;
			サブ画像透過TSMI.Checked = lc_kido.b_画像透過;
		}

		private void サブ画像透過TSMI_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L lc_kido
				= Program.L.GetInstance();
			lc_kido.b_画像透過 = サブ画像透過TSMI.Checked;
			画像透過TSMI.Checked = lc_kido.b_画像透過;
		}

		private void 入力TSDDB_MouseEnter(object sender, System.EventArgs e)
		{
			保存TSDDB.HideDropDown();
			印刷TSDDB.HideDropDown();
			設定TSDDB.HideDropDown();
			表示TSDDB.HideDropDown();
			入力TSDDB.ShowDropDown();
			拡張TSDDB.HideDropDown();
			ヘルプTSSB.HideDropDown();
			業務TSDDB.HideDropDown();
			業務印刷TSDDB.HideDropDown();
			業務入力TSDDB.HideDropDown();
			業務変更TSDDB.HideDropDown();
			業務表示TSDDB.HideDropDown();
			業務管理TSDDB.HideDropDown();
		}

		/// <summary>
		/// Closes every open input and change window, switches off bulk background delete in both
		/// menus, and opens a new data-input window.
		/// </summary>
		public void データ入力ToolStripMenuItem_Click(object sender,
			System.EventArgs e)
		{
			//開いている入力・変更画面を閉じる
			if (s_form_ID選択 != null)
			{
				s_form_ID選択.Close();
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
			if (背景一括削除指定TSMI.Checked)
			{
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			if (s_form_整列 != null)
			{
				s_form_整列.Close();
			}
			// An existing data-input window is closed too, so a fresh one replaces it.
			if (s_form_データ入力 != null)
			{
				s_form_データ入力.Close();
			}
			s_msg = "データ入力を開始します。";
			画面PB.Invalidate();
			s_form_データ入力 = new データ入力();
			s_form_データ入力.Show();
		}

		/// <summary>
		/// Closes the other input and change windows and the per-item windows, and switches off
		/// base-point display and background editing before opening a text-input window.
		/// </summary>
		public void テキスト入力TSMI_Click(object sender, System.EventArgs e)
		{
			Program.L lc_kido
				= Program.L.GetInstance();
			//開いている入力・変更画面を閉じる
			if (s_form_データ入力 != null)
			{
				s_form_データ入力.Close();
			}
			if (s_form_ID選択 != null)
			{
				s_form_ID選択.Close();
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
			if (s_form_ID表示 != null)
			{
				s_form_ID表示.Close();
			}
			//データごとの表示・変更画面を閉じる
			foreach (Program.INP_DATA lc_data in lc_kido.al_DATA)
			{
				// Each input item can hold its own image, change, supporter, subject and map-query
				// windows; all open ones are closed.
				if (lc_data.form_画像表示 != null)
				{
					lc_data.form_画像表示.Close();
				}
				if (lc_data.form_データ変更 != null)
				{
					lc_data.form_データ変更.Close();
				}
				if (lc_data.form_支援者表示 != null)
				{
					lc_data.form_支援者表示.Close();
				}
				if (lc_data.form_対象者表示 != null)
				{
					lc_data.form_対象者表示.Close();
				}
				if (lc_data.form_助け合いマップ照会 != null)
				{
					lc_data.form_助け合いマップ照会.Close();
				}
			}
			if (背景一括削除指定TSMI.Checked)
			{
				背景一括削除指定TSMI.Checked = false;
				サブ背景一括削除指定toolStripMenuItem.Checked = false;
			}
			if (s_form_整列 != null)
			{
				s_form_整列.Close();
			}
			// Both menus' base-point and background-change checks are cleared together with their
			// mode flags.
			基点表示ToolStripMenuItem.Checked = false;
			サブ基点表示ToolStripMenuItem.Checked = false;
			業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;
			s_メニュー明細 = null;
			背景変更TSMI.Checked = false;
			業務背景変更TSMI.Checked = false;
			サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;
			if (s_form_整列 != null)
			{
				s_form_整列.Close();
			}
			//テキスト入力画面は2つまで開く
			if (s_form_テキスト入力 == null)
			{
				// Up to two text-input windows exist, numbered 1 and 2 through s_no; the first
				// free slot is filled.
				s_form_テキスト入力 = new テキスト入力();
				s_form_テキスト入力.s_no = 1;
				s_form_テキスト入力.Show();
			}
			else if (s_form_テキスト入力_2 == null)
			{
				s_form_テキスト入力_2 = new テキスト入力();
				s_form_テキスト入力_2.s_no = 2;
				s_form_テキスト入力_2.Show();
			}
			else if (!s_form_テキスト入力.s_b_有効CB &&
				!s_form_テキスト入力_2.s_b_有効CB)
			{
				// With both windows open, one is enabled: neither enabled gives window 1; window 1
				// enabled and 2 not gives window 2.
				s_form_テキスト入力.s_b_有効CB = true;
				s_form_テキスト入力.Focus();
				s_form_テキスト入力.Invalidate();
			}
			else if (!s_form_テキスト入力_2.s_b_有効CB)
			{
				s_form_テキスト入力_2.s_b_有効CB = true;
				s_form_テキスト入力_2.Focus();
				s_form_テキスト入力_2.Invalidate();
			}
			else
			{
				// Window 2 already enabled: window 1 is enabled too and focused.
				s_form_テキスト入力.s_b_有効CB = true;
				s_form_テキスト入力.Focus();
				s_form_テキスト入力.Invalidate();
			}
		}

	}
}
