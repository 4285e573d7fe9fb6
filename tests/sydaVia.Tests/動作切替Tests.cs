using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 動作切替Tests
    {
        /// <summary>
        /// スクロール抑止: a plain drag on the map pans it, and with the toggle on (main and sub
        /// menu item checked together) it leaves the map where it is; Alt+drag still pans.
        /// </summary>
        [Fact]
        public void スクロール抑止_ドラッグで地図が動かない()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                long keido = l.disp_center.keido;
                ドラッグ(form);
                Assert.NotEqual(keido, l.disp_center.keido);

                起動.部品<ToolStripMenuItem>(form, "スクロール抑止TSMI").PerformClick();
                Assert.True(起動.部品<ToolStripMenuItem>(form, "サブスクロール抑止TSMI").Checked);
                Assert.True(l.b_スクロール抑止);
                keido = l.disp_center.keido;
                ドラッグ(form);
                Assert.Equal(keido, l.disp_center.keido);
                form.s_key_Alt = true;
                ドラッグ(form);
                form.s_key_Alt = false;
                Assert.NotEqual(keido, l.disp_center.keido);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// カーソル無変更: grabbing a point of the evacuation route in 線変更 turns the cursor into a
        /// cross, and with the toggle on the cursor stays as it is.
        /// </summary>
        [Fact]
        public void カーソル無変更_点をつかんでもカーソルが変わらない()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                Program.INP_DATA hr = null;
                foreach (Program.INP_DATA d in l.al_DATA)
                {
                    if (d.data_class == "HR" && d.al_pos.Count > 1) hr = d;
                }
                Point a = new Point(), b = new Point();
                Program.CALC_座標変換(ref a, (Program.ITI)hr.al_pos[0]);
                Program.CALC_座標変換(ref b, (Program.ITI)hr.al_pos[1]);
                form.業務線変更_Click(null, EventArgs.Empty);
                // A click on the route picks it; the paint shows its points.
                呼ぶ(form, "画面PB_MouseDown", new Point((a.X + b.X) / 2, a.Y));
                呼ぶ(form, "画面PB_MouseUp", new Point((a.X + b.X) / 2, a.Y));
                Application.DoEvents();
                呼ぶ(form, "画面PB_MouseDown", b);
                Assert.Equal(Cursors.Cross, form.Cursor);
                呼ぶ(form, "画面PB_MouseUp", b);
                Assert.Equal(Cursors.Default, form.Cursor);

                起動.部品<ToolStripMenuItem>(form, "サブカーソル無変更TSMI").PerformClick();
                Assert.True(起動.部品<ToolStripMenuItem>(form, "カーソル無変更TSMI").Checked);
                Assert.True(l.b_カーソル無変更);
                呼ぶ(form, "画面PB_MouseDown", b);
                Assert.Equal(Cursors.Default, form.Cursor);
                呼ぶ(form, "画面PB_MouseUp", b);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// FOCUS移動: with the toggle on, the pointer entering the map gives the main window the
        /// focus back from an open settings window.
        /// </summary>
        [Fact]
        public void FOCUS移動_地図に入るとフォーカスが移る()
        {
            sydaVia form = 起動.Start();
            try
            {
                起動.部品<ToolStripMenuItem>(form, "FOCUS移動TSMI").PerformClick();
                Assert.True(起動.部品<ToolStripMenuItem>(form, "サブFOCUS移動TSMI").Checked);
                Assert.True(Program.L.GetInstance().b_FOCUS移動);
                起動.部品<ToolStripMenuItem>(form, "パターン登録TSMI").PerformClick();
                Application.DoEvents();
                パターン登録.s_Form_パターン登録.Focus();
                Application.DoEvents();
                Assert.False(form.ContainsFocus);
                typeof(sydaVia).GetMethod("画面PB_MouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Application.DoEvents();
                Assert.True(form.ContainsFocus);
                Assert.False(パターン登録.s_Form_パターン登録.ContainsFocus);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// 画像透過: the image viewer shows its opacity slider only while the toggle is on; the
        /// main and sub menu items follow each other.
        /// </summary>
        [Fact]
        public void 画像透過_画像表示に透過度のスライダーが出る()
        {
            sydaVia form = 起動.Start();
            try
            {
                ToolStripMenuItem mi = 起動.部品<ToolStripMenuItem>(form, "画像透過TSMI");
                ToolStripMenuItem sub = 起動.部品<ToolStripMenuItem>(form, "サブ画像透過TSMI");
                // A toggle of the session (INITIAL keeps it): clicked twice, so it ends as it began.
                bool 元 = Program.L.GetInstance().b_画像透過;
                sub.PerformClick();
                Assert.Equal(!元, mi.Checked);
                Assert.Equal(!元, Program.L.GetInstance().b_画像透過);
                Assert.Equal(!元, 画像表示(form).Visible);
                mi.PerformClick();
                Assert.Equal(元, sub.Checked);
                Assert.Equal(元, 画像表示(form).Visible);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// The opacity slider of the image viewer, opened on the sample photo as it is for a
        /// record's linked image.
        /// </summary>
        static TrackBar 画像表示(sydaVia form)
        {
            Program.INP_DATA d = (Program.INP_DATA)Program.L.GetInstance().al_DATA[0];
            if (d.form_画像表示 != null) d.form_画像表示.Close();
            d.form_画像表示 = new 画像表示();
            d.form_画像表示.s_proc = 2;
            d.form_画像表示.s_pos = 0;
            d.form_画像表示.s_filename = Path.Combine(起動.s_folder, "files", "doc", "見本写真.png");
            d.form_画像表示.Show();
            Application.DoEvents();
            return 起動.部品<TrackBar>(d.form_画像表示, "透過度TB");
        }

        /// <summary>A plain left drag on the map, 100 pixels to the left.</summary>
        static void ドラッグ(sydaVia form)
        {
            呼ぶ(form, "画面PB_MouseDown", new Point(400, 400));
            呼ぶ(form, "画面PB_MouseMove", new Point(300, 400));
            呼ぶ(form, "画面PB_MouseUp", new Point(300, 400));
            Application.DoEvents();
        }

        static void 呼ぶ(sydaVia form, string name, Point p)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            typeof(sydaVia).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
        }
    }
}
