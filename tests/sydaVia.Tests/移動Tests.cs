using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 移動Tests
    {
        static void 呼出(sydaVia form, string name, params object[] args)
        {
            typeof(sydaVia).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Clicks the map at the given points, as a user draws the area; the paint that follows
        /// marks the items inside.
        /// </summary>
        static void 範囲指定(sydaVia form, params Point[] points)
        {
            foreach (Point p in points)
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
                呼出(form, "画面PB_MouseDown", null, e);
                呼出(form, "画面PB_MouseUp", null, e);
            }
            Application.DoEvents();
        }

        static long 経度(int データ番号)
        {
            Program.L l = Program.L.GetInstance();
            return ((Program.INP_DATA)l.al_DATA[Program.Get_入力データ位置_by_データ番号(データ番号)]).KEIDO.BYO10000;
        }

        /// <summary>
        /// The move job from the 移動 menu: an area drawn around two input items (records 5 and 7,
        /// a resident and the supporter), an offset of 20 dots to the right, 実行 moves them and
        /// nothing else; 前に戻る puts them back; with 複写 the originals stay and
        /// two new records are added; an area of fewer than 3 points changes nothing.
        /// </summary>
        [Fact]
        public void 移動_範囲内の2件を移動し前に戻るで戻り複写で追加される()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                呼出(form, "移動TSMI_Click", null, EventArgs.Empty);
                移動 f = form.s_form_移動;
                Assert.NotNull(f);
                long k5 = 経度(5), k7 = 経度(7), k4 = 経度(4);
                int count = l.al_DATA.Count;

                範囲指定(form, new Point(700, 200), new Point(800, 200), new Point(800, 400), new Point(700, 400));
                起動.部品<Button>(f, "完了B").PerformClick();
                起動.部品<Button>(f, "右B").PerformClick();
                起動.部品<Button>(f, "右B").PerformClick();
                long shift = form.s_X_shift;
                Assert.True(shift > 0);
                起動.部品<Button>(f, "実行B").PerformClick();
                Assert.Equal(k5 + shift, 経度(5));
                Assert.Equal(k7 + shift, 経度(7));
                Assert.Equal(k4, 経度(4));
                Assert.Equal(0, form.s_X_shift);

                呼出(form, "業務UNDOL_Click", null, EventArgs.Empty);
                Assert.Equal(k5, 経度(5));
                Assert.Equal(k7, 経度(7));

                Application.DoEvents();   // the paint marks the items inside again
                起動.部品<CheckBox>(f, "複写CB").Checked = true;
                起動.部品<Button>(f, "右B").PerformClick();
                起動.部品<Button>(f, "実行B").PerformClick();
                Assert.Equal(count + 2, l.al_DATA.Count);
                Assert.Equal(k5, 経度(5));
                Assert.Equal(k7, 経度(7));

                // An area of fewer than 3 points holds nothing: no change, no undo step.
                int pos = l.i_POS;
                起動.部品<Button>(f, "クリアB").PerformClick();
                範囲指定(form, new Point(700, 200), new Point(800, 400));
                起動.部品<Button>(f, "右B").PerformClick();
                起動.部品<Button>(f, "実行B").PerformClick();
                Assert.Equal(count + 2, l.al_DATA.Count);
                Assert.Equal(k5, 経度(5));
                Assert.Equal(pos, l.i_POS);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
