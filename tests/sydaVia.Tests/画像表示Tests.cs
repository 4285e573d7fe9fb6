using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 画像表示Tests
    {
        /// <summary>
        /// V10: a double-click on the evacuation route's photo link (files/doc/見本写真.png) opens it in
        /// 画像表示; 拡大 enlarges it by a tenth, and with 画像透過 on, its slider makes the
        /// viewer translucent. A second double-click opens no second viewer.
        /// </summary>
        [Fact]
        public void 画像表示_リンク画像をダブルクリックで開き拡大と透過()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.INP_DATA 写真 = null;
                foreach (Program.INP_DATA d in Program.L.GetInstance().al_DATA)
                {
                    if (d.w_attr == "B1") 写真 = d;
                }
                Assert.Equal("files/doc/見本写真.png", 写真.file_name);
                業務.メニュー(form, "画像透過TSMI");
                Point p = new Point(写真.kiten_rect.X + 写真.kiten_rect.Width / 2, 写真.kiten_rect.Y + 写真.kiten_rect.Height / 2);
                ダブルクリック(form, p);
                画像表示 f = 写真.form_画像表示;
                Assert.Equal("見本写真", f.Text);
                PictureBox pb = 起動.部品<PictureBox>(f, "画像PB");
                Assert.Equal(new Size(160, 120), pb.Image.Size);
                int w = pb.Width;
                起動.部品<ToolStripMenuItem>(f, "拡大ToolStripMenuItem").PerformClick();
                Assert.Equal((int)Math.Round(w * 1.1), pb.Width);

                TrackBar tb = 起動.部品<TrackBar>(f, "透過度TB");
                Assert.True(tb.Visible);
                tb.Value = 40;
                業務.呼ぶ(f, "透過度TB_Scroll", EventArgs.Empty);
                f.Refresh();
                Assert.Equal(0.4, f.Opacity, 3);

                ダブルクリック(form, p);
                Assert.Same(f, 写真.form_画像表示);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// A photo link whose file has no extension is drawn as a file, and the map stays open.
        /// </summary>
        [Fact]
        public void 画像表示_拡張子のないリンクも地図に描かれる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.INP_DATA 写真 = null;
                foreach (Program.INP_DATA d in Program.L.GetInstance().al_DATA)
                {
                    if (d.w_attr == "B1") 写真 = d;
                }
                string doc = Path.Combine(起動.s_folder, "files", "doc");
                File.Copy(Path.Combine(doc, "見本写真.png"), Path.Combine(doc, "見本写真"));
                写真.file_name = "files/doc/見本写真";
                // Were drawing to fail, its error is answered and the program ends.
                起動.応答("OK", "Yes");
                form.all_disp();
                form.Refresh();
                Application.DoEvents();
                Assert.Empty(起動.s_messages);
                Assert.False(form.IsDisposed);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// Press, release, press, the double-click event and the last release, as a double-click
        /// comes.
        /// </summary>
        public static void ダブルクリック(sydaVia form, Point p)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            業務.呼ぶ(form, "画面PB_MouseDown", e);
            業務.呼ぶ(form, "画面PB_MouseUp", e);
            業務.呼ぶ(form, "画面PB_MouseDown", e);
            業務.呼ぶ(form, "画面PB_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));
            業務.呼ぶ(form, "画面PB_MouseUp", e);
            Application.DoEvents();
        }
    }
}
