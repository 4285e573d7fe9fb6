using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 位置変更Tests
    {
        /// <summary>
        /// The position change job from the 位置変更 menu: a click on a house picks it, two steps
        /// right and one down set the offset, a click elsewhere asks before the offset is dropped
        /// (Cancel keeps it), 確定 moves the house by the offset as one undo step, and 前に戻る puts
        /// it back.
        /// </summary>
        [Fact]
        public void 位置変更_クリックした住居を確定で移動し前に戻るで戻る()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                form.業務位置変更TSMI_Click(null, EventArgs.Empty);
                位置変更 f = form.s_form_位置変更;
                Assert.NotNull(f);
                int pos = 0;
                while (((Program.DISP_DATA)l.al_DISP[pos]).data_class != "JK") pos++;
                Program.DISP_DATA house = (Program.DISP_DATA)l.al_DISP[pos];
                long keido = house.KEIDO.BYO10000, ido = house.IDO.BYO10000;
                Point p = new Point();
                Program.CALC_座標変換(ref p, (Program.ITI)house.al_pos[0]);

                業務.クリック(form, p);
                Assert.False(f.s_入力);
                Assert.Equal(pos, f.s_pos);
                起動.部品<Button>(f, "右B").PerformClick();
                起動.部品<Button>(f, "右B").PerformClick();
                起動.部品<Button>(f, "下B").PerformClick();
                long x = form.s_X_shift, y = form.s_Y_shift;
                Assert.True(x > 0 && y < 0);

                起動.応答("Cancel");
                業務.クリック(form, new Point(50, 50));
                Assert.Equal("位置変更情報を破棄します。", 起動.s_messages[0]);
                Assert.Equal(x, form.s_X_shift);
                Assert.Equal(pos, f.s_pos);

                起動.部品<Button>(f, "確定B").PerformClick();
                house = (Program.DISP_DATA)l.al_DISP[f.s_pos];
                Assert.Equal(keido + x, house.KEIDO.BYO10000);
                Assert.Equal(ido + y, house.IDO.BYO10000);
                Assert.Equal(0, form.s_X_shift);

                typeof(sydaVia).GetMethod("業務UNDOL_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                house = (Program.DISP_DATA)l.al_DISP[f.s_pos];
                Assert.Equal(keido, house.KEIDO.BYO10000);
                Assert.Equal(ido, house.IDO.BYO10000);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
