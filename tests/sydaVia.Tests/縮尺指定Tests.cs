using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 縮尺指定Tests
    {
        /// <summary>
        /// V4: 縮尺指定 steps the scale with its buttons and takes a typed one; a text that is no
        /// number is refused with a message, a scale under 12 is not taken. A fixed scale added
        /// to the list marks the INI changed; one under 12 is refused.
        /// </summary>
        [Fact]
        public void 縮尺指定_ボタンと入力で縮尺が変わる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                業務.メニュー(form, "縮尺指定画面TSMI");
                縮尺指定 f = 縮尺指定.s_Form_縮尺指定;
                起動.部品<Button>(f, "プラス1000B").PerformClick();
                Assert.Equal(2000, l.i_scale);
                TextBox tb = 起動.部品<TextBox>(f, "縮尺TB");
                tb.Text = "1500";
                Assert.Equal(1500, l.i_scale);
                起動.応答("OK", "OK");
                tb.Text = "5";
                Assert.Equal(1500, l.i_scale);
                tb.Text = "abc";
                ComboBox cb = 起動.部品<ComboBox>(f, "固定縮尺CB");
                cb.Text = "10";
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Empty(l.al_固定縮尺);
                Assert.Equal(new[] { "数値(0～)エラーです。", "数値(12～)エラーです。" }, 起動.s_messages.ToArray());
                cb.Text = "500";
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Equal(new object[] { 500 }, l.al_固定縮尺.ToArray());
                Assert.True(l.b_inifile_change);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// V4 on the map: the scale slider sets the scale (and the open 縮尺指定 follows), a
        /// Shift+drag zooms to the rectangle around its middle, a double-click on an empty spot
        /// makes it the centre.
        /// </summary>
        [Fact]
        public void 縮尺_スライダとShiftドラッグとダブルクリック()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                業務.メニュー(form, "縮尺指定画面TSMI");
                TrackBar tb = 起動.部品<TrackBar>(form, "縮尺TB");
                tb.Value = tb.Value + 10;
                Invoke(form, "trackBar1_Scroll", tb, EventArgs.Empty);
                Assert.True(l.i_scale > 1000, l.i_scale.ToString());
                Assert.Equal(l.i_scale, 縮尺指定.s_Form_縮尺指定.s_scale);

                int scale = l.i_scale;
                Program.ITI 中央 = new Program.ITI();
                Program.CALC_座標戻し(ref 中央, new Point(500, 300));
                form.s_key_Shift = true;
                Invoke(form, "画面PB_MouseDown", null, Mouse(400, 250));
                Invoke(form, "画面PB_MouseMove", null, Mouse(600, 350));
                Invoke(form, "画面PB_MouseUp", null, Mouse(600, 350));
                form.s_key_Shift = false;
                Assert.True(l.i_scale < scale / 4, l.i_scale.ToString());
                // The middle of the two corners' map points, to a unit of rounding.
                Assert.InRange(l.disp_center.ido - 中央.ido, -1, 1);
                Assert.InRange(l.disp_center.keido - 中央.keido, -1, 1);

                起動.部品<PictureBox>(form, "画面PB").Refresh();
                Program.ITI 点 = new Program.ITI();
                Program.CALC_座標戻し(ref 点, new Point(100, 800));
                画像表示Tests.ダブルクリック(form, new Point(100, 800));
                Assert.Equal(点.ido, l.disp_center.ido);
                Assert.Equal(点.keido, l.disp_center.keido);
            }
            finally
            {
                起動.Close();
            }
        }

        static MouseEventArgs Mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        static void Invoke(sydaVia form, string name, object sender, EventArgs e)
        {
            typeof(sydaVia).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender, e });
            Application.DoEvents();
        }
    }
}
