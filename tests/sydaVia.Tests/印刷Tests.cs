using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    /// <summary>
    /// The printing and output jobs (P1-P9): preview, print (to the CUPS printer PDF, which writes
    /// PDF files to ~/PDF), preset print, page setup, hard copy, 表示・印刷方法, 印刷情報設定,
    /// print area and the PNG file.
    /// </summary>
    public class 印刷Tests
    {
        /// <summary>
        /// P1: the preview of the sample map runs without a message and leaves the document
        /// printing to the printer; the page drawn by the PrintPage handler shows the residents
        /// (red) and the supporter (green). With no paper chosen the preview and the print say so.
        /// </summary>
        [Fact]
        public void 印刷プレビュー_見本の地図が用紙に描かれ用紙なしは断られる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                起動.応答("OK");
                プレビューを閉じる(form);
                業務.メニュー(form, "印刷プレビューTSMI");
                Assert.Empty(起動.s_messages);
                Assert.IsType<StandardPrintController>(文書(form).PrintController);
                Bitmap page = ページ(form);
                Assert.Equal(new Size(826, 1169), page.Size);
                Assert.True(色数(page, Color.Red) > 200);
                Assert.True(色数(page, Color.FromArgb(0, 128, 0)) > 200);

                l.i_PaperSize_pos = -1;
                起動.応答("OK", "OK");
                業務.メニュー(form, "印刷プレビューTSMI");
                業務.メニュー(form, "印刷TSMI");
                Assert.Equal(new[] { "印刷用紙が選択されていません。", "印刷用紙が選択されていません。" }, 起動.s_messages.ToArray());
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// The printer list at start (the WMI query): the CUPS printer PDF is there and, with no
        /// printer saved in the INI (fukushi.ini has no 用紙), it is the one chosen as the default.
        /// </summary>
        [Fact]
        public void プリンタ一覧_CUPSのPDFが既定に選ばれる()
        {
            起動.Start("fukushi.ini");
            try
            {
                Program.L l = Program.L.GetInstance();
                Assert.Contains("PDF", l.al_PRINTER.ToArray());
                Assert.Equal("PDF", l.st_PrinterName);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// P2: after a preview, as a user goes, OK in the print dialog writes a PDF; the printer,
        /// paper and orientation of the settings are kept.
        /// </summary>
        [Fact]
        public void 印刷_プレビューの後でもPDFが書かれ設定が保たれる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                int pos = l.i_PaperSize_pos;
                int before = PDF数();
                プレビューを閉じる(form);
                業務.メニュー(form, "印刷プレビューTSMI");
                ダイアログ("Print", f => 押す(f, "OK"));
                業務.メニュー(form, "印刷TSMI");
                PDF待ち(before);
                Assert.Equal("PDF", l.st_PrinterName);
                Assert.Equal(pos, l.i_PaperSize_pos);
                Assert.Equal("A4", l.papersize.PaperName);
                Assert.True(l.b_tate);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// P3: with the view moved and zoomed out, 印刷プレビュー(規定) and 印刷(規定) print at the
        /// INI's start position and scale; the view is put back afterwards.
        /// </summary>
        [Fact]
        public void 規定印刷_開始位置と縮尺で印刷し表示は戻る()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                l.disp_center.ido += 2000;
                l.i_scale = 2000;
                long ido = l.disp_center.ido;
                long 印刷時緯度 = 0;
                int 印刷時縮尺 = 0;
                文書(form).BeginPrint += delegate { 印刷時緯度 = l.disp_center.ido; 印刷時縮尺 = l.i_scale; };
                プレビューを閉じる(form);
                業務.メニュー(form, "印刷規定プレビューTSMI");
                Assert.Equal(l.開始位置.ido, 印刷時緯度);
                Assert.Equal(1000, 印刷時縮尺);
                Assert.Equal(ido, l.disp_center.ido);
                Assert.Equal(2000, l.i_scale);

                印刷時縮尺 = 0;
                ダイアログ("Print", f => 押す(f, "OK"));
                業務.メニュー(form, "印刷規定TSMI");
                Assert.Equal(1000, 印刷時縮尺);
                Assert.Equal(ido, l.disp_center.ido);
                Assert.Equal(2000, l.i_scale);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// P4: landscape and a left margin of 20 mm set in the page setup dialog are what the next
        /// preview prints with (the page is white up to the frame at 20 mm on the left and at the
        /// untouched 10 mm at the top); a value typed and cancelled changes nothing, and the dialog
        /// shows the 20 mm again.
        /// </summary>
        [Fact]
        public void ページ設定_向きと余白が次の印刷に使われる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                ダイアログ("Page Setup", f =>
                {
                    ((RadioButton)部品(f, "radio_landscape")).Checked = true;
                    部品(f, "textbox_left").Text = "20";
                    押す(f, "OK");
                });
                業務.メニュー(form, "HCページ設定TSMI");
                Assert.False(l.b_tate);
                ダイアログ("Page Setup", f =>
                {
                    部品(f, "textbox_left").Text = "50";
                    押す(f, "Cancel");
                });
                業務.メニュー(form, "HCページ設定TSMI");
                string 再表示 = null;
                ダイアログ("Page Setup", f =>
                {
                    再表示 = 部品(f, "textbox_left").Text;
                    押す(f, "OK");
                });
                業務.メニュー(form, "HCページ設定TSMI");
                Assert.Equal("20", 再表示);
                PageSettings 印刷時 = null;
                文書(form).PrintPage += (s, e) => 印刷時 = (PageSettings)e.PageSettings.Clone();
                Bitmap page = ページ(form);
                Assert.True(印刷時.Landscape);
                // 20 mm = 79 and 10 mm = 39 hundredths of an inch: white up to the frame.
                Assert.Equal(0, 色数(page, Color.Black, new Rectangle(0, 100, 75, 600)));
                Assert.True(色数(page, Color.Black, new Rectangle(76, 100, 6, 600)) > 300);
                Assert.Equal(0, 色数(page, Color.Black, new Rectangle(100, 0, 600, 35)));
                Assert.True(色数(page, Color.Black, new Rectangle(100, 36, 600, 6)) > 300);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// P5: the hard copy takes the window's real pixels (the map's residents are in the copy)
        /// into the preview and into a printed PDF.
        /// </summary>
        [Fact]
        public void ハードコピー_画面の写しがプレビューされPDFに印刷される()
        {
            sydaVia form = 起動.Start();
            try
            {
                起動.応答("OK");
                プレビューを閉じる(form);
                業務.メニュー(form, "HC印刷プレビューTSMI");
                Assert.Empty(起動.s_messages);
                Assert.Null(起動.部品<Bitmap>(form, "s_bmp"));
                // After a map preview the hard copy print still prints the capture.
                プレビューを閉じる(form);
                業務.メニュー(form, "印刷プレビューTSMI");

                int before = PDF数();
                int 赤 = 0;
                ダイアログ("Print", f =>
                {
                    赤 = 色数(起動.部品<Bitmap>(form, "s_bmp"), Color.Red);
                    押す(f, "OK");
                });
                業務.メニュー(form, "ハードコピー印刷TSMI");
                PDF待ち(before);
                Assert.True(赤 > 200);
                Assert.Null(起動.部品<Bitmap>(form, "s_bmp"));
                Assert.Empty(起動.s_messages);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// P6: 表示・印刷方法 lists the printer PDF with its papers; A5, landscape and black text
        /// chosen there are what the next preview prints (no red left), the INI name goes into the
        /// title, and the popup palette switch refuses an empty palette, then opens and closes it.
        /// </summary>
        [Fact]
        public void 表示印刷方法_用紙向き黒字が印刷に使われポップアップを切り替える()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                業務.メニュー(form, "表示印刷方法TSMI");
                表示印刷方法 f = form.s_form_表示方法;
                ComboBox プリンタ = 起動.部品<ComboBox>(f, "プリンタCB");
                ComboBox 用紙 = 起動.部品<ComboBox>(f, "用紙CB");
                Assert.Equal("PDF", プリンタ.SelectedItem);
                Assert.StartsWith("A4", (string)用紙.SelectedItem);
                foreach (object o in 用紙.Items)
                {
                    if (((string)o).StartsWith("A5 ")) 用紙.SelectedItem = o;
                }
                起動.部品<RadioButton>(f, "横RB").Checked = true;
                起動.部品<CheckBox>(f, "黒字指定CB").Checked = true;
                起動.部品<CheckBox>(f, "iniFile名表示CB").Checked = true;
                PageSettings 印刷時 = null;
                文書(form).PrintPage += (s, e) => 印刷時 = (PageSettings)e.PageSettings.Clone();
                プレビューを閉じる(form);
                業務.メニュー(form, "印刷プレビューTSMI");
                Assert.Equal("A5", 印刷時.PaperSize.PaperName);
                Assert.True(印刷時.Landscape);
                Bitmap page = ページ(form);
                Assert.Equal(0, 色数(page, Color.Red));
                Assert.True(色数(page, Color.Black) > 200);
                form.Refresh();
                Assert.EndsWith("(sample)", form.Text);

                CheckBox ポップアップ = 起動.部品<CheckBox>(f, "ポップアップメニュー表示CB");
                起動.応答("OK");
                ポップアップ.Checked = true;
                Assert.Equal(new[] { "ポップアップメニューが選択されていません。" }, 起動.s_messages.ToArray());
                Assert.False(ポップアップ.Checked);
                l.al_ポップアップ選択メニュー.Add("印刷プレビュー");
                ポップアップ.Checked = true;
                Assert.NotNull(form.s_form_ポップアップメニュー);
                ポップアップ.Checked = false;
                Assert.Null(form.s_form_ポップアップメニュー);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// P7: 印刷情報設定 sets the print margins (left 20 mm, top 15 mm) and adds a heading;
        /// the printed page leaves the margin white up to the frame and shows the heading in the
        /// top margin. A heading without text is refused; deleting it marks the settings changed.
        /// </summary>
        [Fact]
        public void 印刷情報設定_余白と見出しが印刷される()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                業務.メニュー(form, "印刷情報設定TSMI");
                印刷情報設定 f = 印刷情報設定.s_Form_印刷情報設定;
                起動.部品<NumericUpDown>(f, "左余白UD").Value = 20;
                起動.部品<NumericUpDown>(f, "上余白UD").Value = 15;
                Assert.Equal(20.0, l.start_margin_left);

                起動.応答("OK");
                起動.部品<Button>(f, "button1").PerformClick();
                Assert.Equal(new[] { "印刷出力するテキストを入力して下さい。" }, 起動.s_messages.ToArray());
                起動.部品<TextBox>(f, "テキスト").Text = "見本町 避難地図";
                起動.部品<CheckBox>(f, "出力対象").Checked = true;
                起動.部品<NumericUpDown>(f, "上位置UD").Value = 10;
                起動.部品<NumericUpDown>(f, "左位置UD").Value = 400;
                起動.部品<Button>(f, "button1").PerformClick();
                Assert.Single(l.al_HEADER);

                Bitmap page = ページ(form);
                // 20 mm = 79 hundredths of an inch: white up to the frame (4 dots wide at 79).
                Assert.Equal(0, 色数(page, Color.Black, new Rectangle(0, 100, 75, 900)));
                Assert.True(色数(page, Color.Black, new Rectangle(76, 100, 6, 900)) > 500);
                // The heading at 400/1000 of the width, 10/1000 of the height: inside the top
                // margin of 59, which is white otherwise.
                Assert.True(色数(page, Color.Black, new Rectangle(250, 0, 300, 50)) > 20);

                // Deleting the only heading marks the settings as changed, so that 保存 writes it.
                l.b_inifile_change = false;
                起動.部品<ComboBox>(f, "NO").SelectedIndex = 1;
                起動.部品<Button>(f, "button2").PerformClick();
                Assert.Empty(l.al_HEADER);
                Assert.True(l.b_inifile_change);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// P8: Alt+drag around the residents sets the print area, which the print enlarges to the
        /// page (the residents lie more than twice as far apart as on the whole map); Alt+click
        /// clears it.
        /// </summary>
        [Fact]
        public void 印刷範囲_Altドラッグで設定しAltクリックで解除する()
        {
            sydaVia form = 起動.Start();
            try
            {
                // Around the supporter 田中 太郎, whom the three residents surround, on the screen.
                Point p = 業務.データ("田中 太郎").kiten;
                Bitmap 全体 = ページ(form);
                Program.KeyDown(new KeyEventArgs(Keys.Menu | Keys.Alt));
                業務.呼ぶ(form, "画面PB_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X - 300, p.Y - 150, 0));
                業務.呼ぶ(form, "画面PB_MouseMove", new MouseEventArgs(MouseButtons.Left, 0, p.X + 100, p.Y + 100, 0));
                業務.呼ぶ(form, "画面PB_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X + 100, p.Y + 100, 0));
                Assert.Equal(new Rectangle(p.X - 300, p.Y - 150, 400, 250), form.s_print_rect);
                Assert.True(赤の幅(ページ(form)) > 2 * 赤の幅(全体));

                業務.クリック(form, new Point(p.X, p.Y + 300));
                Program.KeyUp(new KeyEventArgs(Keys.Menu));
                Assert.Equal(0, form.s_print_rect.Width);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// P9: pngファイル作成 writes SYDAVIA.png in the working folder: the map as it is on the
        /// screen, with the residents in it.
        /// </summary>
        [Fact]
        public void pngファイル作成_画面の地図がSYDAVIA_pngに書かれる()
        {
            sydaVia form = 起動.Start();
            string cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = 起動.s_folder;
                業務.メニュー(form, "pngファイル作成TSMI");
                using (Bitmap png = new Bitmap(Path.Combine(起動.s_folder, "SYDAVIA.png")))
                {
                    Assert.Equal(起動.部品<PictureBox>(form, "画面PB").Size, png.Size);
                    Assert.True(色数(png, Color.Red) > 200);
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                起動.Close();
            }
        }

        static PrintDocument 文書(sydaVia form)
        {
            return 起動.部品<PrintDocument>(form, "printDocument1");
        }

        /// <summary>Closes the next print preview once it has drawn its page.</summary>
        static void プレビューを閉じる(sydaVia form)
        {
            bool drawn = false;
            PrintEventHandler end = delegate { drawn = true; };
            文書(form).EndPrint += end;
            起動.操作<PrintPreviewDialog>(p =>
            {
                for (int i = 0; i < 200 && !drawn; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                文書(form).EndPrint -= end;
                p.Close();
            });
        }

        /// <summary>
        /// The map page that the program's PrintPage handler draws, as the preview gets it (the
        /// map, not a hard copy, as after the map's print and preview menus).
        /// </summary>
        static Bitmap ページ(sydaVia form)
        {
            PrintDocument doc = 文書(form);
            form.s_hardcopy = false;
            PrintController old = doc.PrintController;
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            doc.PrintController = old;
            // The map is drawn again, as the print menus do after printing.
            form.Draw();
            return (Bitmap)preview.GetPreviewPageInfo()[0].Image;
        }

        /// <summary>The pixels of (nearly) this colour in the bitmap, or in a part of it.</summary>
        static int 色数(Bitmap b, Color c, Rectangle? part = null)
        {
            Rectangle r = part ?? new Rectangle(Point.Empty, b.Size);
            int n = 0;
            for (int y = r.Top; y < r.Bottom; y++)
            {
                for (int x = r.Left; x < r.Right; x++)
                {
                    Color p = b.GetPixel(x, y);
                    if (Math.Abs(p.R - c.R) < 40 && Math.Abs(p.G - c.G) < 40 && Math.Abs(p.B - c.B) < 40) n++;
                }
            }
            return n;
        }

        /// <summary>From the leftmost to the rightmost red pixel (the residents' circles).</summary>
        static int 赤の幅(Bitmap b)
        {
            int left = b.Width, right = 0;
            for (int x = 0; x < b.Width; x++)
            {
                for (int y = 0; y < b.Height; y++)
                {
                    if (色数(b, Color.Red, new Rectangle(x, y, 1, 1)) == 0) continue;
                    left = Math.Min(left, x);
                    right = x;
                }
            }
            return right - left;
        }

        /// <summary>The PDF files that the CUPS printer PDF (cups-pdf) has written for this user.</summary>
        static int PDF数()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").Length : 0;
        }

        static void PDF待ち(int before)
        {
            for (int i = 0; i < 300 && PDF数() <= before; i++) Thread.Sleep(100);
            Assert.True(PDF数() > before, "no PDF written");
        }

        /// <summary>Works Mono's print or page setup dialog (by its title) once it shows.</summary>
        static void ダイアログ(string title, Action<Form> action)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (f.Visible && f.Text == title)
                    {
                        t.Stop();
                        action(f);
                        return;
                    }
                }
            };
            t.Start();
        }

        static Control 部品(Control c, string name)
        {
            foreach (Control x in c.Controls)
            {
                if (x.Name == name) return x;
                Control found = 部品(x, name);
                if (found != null) return found;
            }
            return null;
        }

        static void 押す(Control c, string text)
        {
            foreach (Control x in c.Controls)
            {
                if (x is Button && x.Text == text) ((Button)x).PerformClick();
                else 押す(x, text);
            }
        }
    }
}
