using System;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 表示日時指定Tests
    {
        /// <summary>
        /// V3: a year typed in 表示日時指定 moves the display time: the records made later (the
        /// evacuation route, 2024) are hidden, the residents stay; a month out of range is refused
        /// and put back. The time slider moves the display time too, and the open window shows it.
        /// </summary>
        [Fact]
        public void 表示日時指定_指定日時より後のデータは隠れる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                Program.INP_DATA 経路 = データ("HR");
                Program.INP_DATA 対象者 = データ("TA");
                Assert.Equal(255, 経路.alpha);
                業務.メニュー(form, "表示日時指定画面TSMI");
                表示日時指定 f = 表示日時指定.s_Form_表示日時指定;
                起動.部品<TextBox>(f, "年").Text = "2020";
                起動.部品<PictureBox>(form, "画面PB").Refresh();
                Assert.Equal(2020, l.T_CENTER.YEAR);
                Assert.Equal(0, 経路.alpha);
                Assert.Equal(255, 対象者.alpha);

                起動.応答("OK");
                起動.部品<TextBox>(f, "月").Text = "13";
                Application.DoEvents();
                Assert.Equal(new[] { "数値(1～12)範囲外です。" }, 起動.s_messages.ToArray());
                Assert.Equal(Convert.ToString(l.T_CENTER.MONTH), 起動.部品<TextBox>(f, "月").Text);

                TrackBar tb = 起動.部品<TrackBar>(form, "trackBar2");
                tb.Value = tb.Maximum;
                typeof(sydaVia).GetMethod("trackBar2_Scroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { tb, EventArgs.Empty });
                Application.DoEvents();
                起動.部品<PictureBox>(form, "画面PB").Refresh();
                Assert.True(l.T_CENTER.YEAR > 2024, l.T_CENTER.MOJI);
                Assert.Equal(Convert.ToString(l.T_CENTER.YEAR), 起動.部品<TextBox>(f, "年").Text);
                Assert.Equal(255, 経路.alpha);
            }
            finally
            {
                起動.Close();
            }
        }

        static Program.INP_DATA データ(string id)
        {
            foreach (Program.INP_DATA d in Program.L.GetInstance().al_DATA)
            {
                if (d.data_class == id) return d;
            }
            return null;
        }
    }
}
