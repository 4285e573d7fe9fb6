using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 座標表示Tests
    {
        /// <summary>
        /// V6: 座標表示 shows the centre of the map (the INI's START); with Shift held, moving the
        /// mouse over a resident's marker shows the marker's own coordinates. The menu item is
        /// checked while the window is open and closes it again.
        /// </summary>
        [Fact]
        public void 座標表示_中心とShift移動の位置の座標()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.メニュー(form, "座標表示画面TSMI");
                座標表示 f = form.s_form_座標表示;
                Application.DoEvents();
                f.Refresh();
                Assert.Equal("北緯35度 40分 10秒,東経139度 45分 12.5秒", 起動.部品<TextBox>(f, "緯度").Text);
                Assert.True(起動.部品<ToolStripMenuItem>(form, "座標表示画面TSMI").Checked);

                Program.INP_DATA d = 業務.データ("山田 花子");
                form.s_key_Shift = true;
                業務.呼ぶ(form, "画面PB_MouseMove", new MouseEventArgs(MouseButtons.None, 0, d.kiten.X, d.kiten.Y, 0));
                form.s_key_Shift = false;
                f.Refresh();
                string[] s = 起動.部品<TextBox>(f, "緯度").Text.Split(',');
                Program.COORDINATE c = new Program.COORDINATE();
                // Within a pixel (at 1/1000 under a hundredth of a second) of the marker.
                c.MOJI = s[0];
                Assert.Null(c.INP_DEGREE_CHECK(1));
                Assert.InRange(c.BYO10000 - d.IDO.BYO10000, -100, 100);
                c.MOJI = s[1];
                Assert.Null(c.INP_DEGREE_CHECK(2));
                Assert.InRange(c.BYO10000 - d.KEIDO.BYO10000, -100, 100);

                業務.メニュー(form, "座標表示画面TSMI");
                Assert.Null(form.s_form_座標表示);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
