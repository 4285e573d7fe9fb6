using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 最寄線強調Tests
    {
        /// <summary>
        /// V9: with Esc held, a click beside the evacuation route marks that line; a second click
        /// at the same spot marks the next nearest line (the road below); releasing Esc clears
        /// both marks.
        /// </summary>
        [Fact]
        public void Escクリック_最寄りの線を強調しEscを離すと消える()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                Program.INP_DATA 経路 = null;
                foreach (Program.INP_DATA d in l.al_DATA)
                {
                    if (d.data_class == "HR" && 経路 == null) 経路 = d;
                }
                業務.呼ぶ(form, "sydaVia_KeyDown", new KeyEventArgs(Keys.Escape));
                Assert.True(form.s_key_Esc);
                業務.クリック(form, new System.Drawing.Point(800, 432));
                Assert.True(経路.bSelect);
                Assert.Null(選択中の背景());
                業務.クリック(form, new System.Drawing.Point(800, 432));
                Assert.Equal("DK", 選択中の背景().data_class);
                起動.部品<PictureBox>(form, "画面PB").Refresh();
                Assert.True(経路.bSelect);

                業務.呼ぶ(form, "sydaVia_KeyUp", new KeyEventArgs(Keys.Escape));
                起動.部品<PictureBox>(form, "画面PB").Refresh();
                Assert.False(経路.bSelect);
                Assert.Null(選択中の背景());
            }
            finally
            {
                起動.Close();
            }
        }

        static Program.DISP_DATA 選択中の背景()
        {
            foreach (Program.DISP_DATA d in Program.L.GetInstance().al_DISP)
            {
                if (d.bSelect) return d;
            }
            return null;
        }
    }
}
