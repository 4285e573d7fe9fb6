using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 背景一括削除Tests
    {
        /// <summary>
        /// The bulk background delete: 背景一括削除 is refused without the 背景一括削除指定 mode and
        /// without an area; an Alt+drag area over two houses and across a road, Cancel keeps
        /// everything, OK deletes the houses and cuts the road in two; Z brings all back, Y does it
        /// again, and after a restart the data file holds the result.
        /// </summary>
        [Fact]
        public void 背景一括削除_範囲内の住居を削除し道路を切り前に戻るで戻る()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                int count = l.al_DISP.Count;
                // The area: from left of the road DK 4 to the right edge of the house JK 11, around
                // the houses JK 11 and JK 12.
                Point road = 編集.画面((Program.ITI)編集.背景(4).al_pos[0]);
                Point house = 編集.画面((Program.ITI)編集.背景(11).al_pos[2]);
                Point from = new Point(road.X - 20, house.Y - 15), to = new Point(house.X + 10, house.Y + 50);

                起動.応答("OK", "OK");
                form.背景一括削除ToolStripMenuItem_Click(null, EventArgs.Empty);
                業務.メニュー(form, "背景一括削除指定TSMI");
                form.背景一括削除ToolStripMenuItem_Click(null, EventArgs.Empty);
                Assert.Equal(new[] { "背景一括削除指定が選択されていません。", "背景一括削除対象範囲が選択されていません。" }, 起動.s_messages.ToArray());

                編集.ドラッグ(form, from, to, Keys.Menu | Keys.Alt);
                Assert.Equal(Rectangle.FromLTRB(from.X, from.Y, to.X, to.Y), form.s_print_rect);
                起動.応答("Cancel");
                form.背景一括削除ToolStripMenuItem_Click(null, EventArgs.Empty);
                Assert.Equal(count, l.al_DISP.Count);

                起動.応答("OK");
                form.背景一括削除ToolStripMenuItem_Click(null, EventArgs.Empty);
                Assert.Equal("選択範囲の背景データを削除しますか？", 起動.s_messages[起動.s_messages.Count - 1]);
                Assert.Null(編集.背景(11));
                Assert.Null(編集.背景(12));
                Assert.Equal(5, 編集.背景件数("DK"));
                Assert.Equal(count - 1, l.al_DISP.Count);

                編集.キー(form, Keys.Z);
                Assert.NotNull(編集.背景(11));
                Assert.NotNull(編集.背景(12));
                Assert.Equal(4, 編集.背景件数("DK"));
                Assert.Equal(count, l.al_DISP.Count);
                編集.キー(form, Keys.Y);

                form = 起動.再起動();
                Assert.Null(編集.背景(11));
                Assert.Null(編集.背景(12));
                Assert.Equal(5, 編集.背景件数("DK"));
                Assert.Equal(count - 1, l.al_DISP.Count);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// The crossing of an area edge and a line that lies along it: the overlap's two ends.
        /// </summary>
        [Fact]
        public void 交点_辺に重なる線は重なりの両端を返す()
        {
            Program.ITI[] ptc = new Program.ITI[2];
            Program.ITI pt1 = new Program.ITI(0, 0);
            Program.ITI pt3 = new Program.ITI(5, 0);
            Assert.Equal(2, Program.RectCloss(pt1, new Program.ITI(10, 0), pt3, new Program.ITI(0, 0), ptc));
            Assert.Same(pt1, ptc[0]);
            Assert.Same(pt3, ptc[1]);
        }
    }
}
