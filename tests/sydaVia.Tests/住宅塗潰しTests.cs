using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 住宅塗潰しTests
    {
        /// <summary>
        /// The house fill job: a click before a creation ID is chosen is refused, an ID that holds
        /// other data (HR, a line) is refused; with AK (空き家) a click inside the house JK 12
        /// picks it and 追加 registers a fill of its outline, drawn in the colour of AK, also after
        /// a restart.
        /// </summary>
        [Fact]
        public void 住宅塗潰し_住居内のクリックで作成IDの色の塗潰しを登録する()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                業務.メニュー(form, "住宅塗潰しTSMI");
                住居塗潰し f = form.s_form_住居塗潰し;
                ComboBox id = 起動.部品<ComboBox>(f, "作成IDCB");
                Program.DISP_DATA house = 編集.背景(12);
                Point a = 編集.画面((Program.ITI)house.al_pos[0]), b = 編集.画面((Program.ITI)house.al_pos[2]);
                Point 中 = new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2);
                Color 白 = 編集.色(form, 中);

                起動.応答("OK", "OK");
                業務.クリック(form, 中);
                id.SelectedIndex = id.FindString("HR");
                Assert.Equal(new[] { "塗潰し作成IDを選択して下さい。", "塗潰しでないデータが在るIDです。" }, 起動.s_messages.ToArray());
                Assert.Equal("", f.s_作成ID);
                Assert.Equal(-1, f.s_pos);

                id.SelectedIndex = id.FindString("AK");
                業務.クリック(form, 中);
                Assert.Equal(l.al_DISP.IndexOf(house), f.s_pos);
                int count = l.al_DATA.Count;
                起動.部品<Button>(f, "B2").PerformClick();
                Assert.Equal(count + 1, l.al_DATA.Count);

                form = 起動.再起動();
                Program.INP_DATA fill = (Program.INP_DATA)l.al_DATA[l.al_DATA.Count - 1];
                Assert.Equal("AK", fill.data_class);
                Assert.Equal(house.al_pos.Count, fill.al_pos.Count);
                Assert.Equal(((Program.ITI)house.al_pos[2]).ido, ((Program.ITI)fill.al_pos[2]).ido);
                Color c = 編集.色(form, 中);
                Assert.True(c.R > 200 && c.G > 130 && c.G < 230 && c.B < 170 && c != 白, c.ToString());
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
