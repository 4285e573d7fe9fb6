using System;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 整列Tests
    {
        static long 緯度(int no) { return 編集.背景(no).IDO.BYO10000; }
        static long 経度(int no) { return 編集.背景(no).KEIDO.BYO10000; }

        /// <summary>
        /// The align job from the right-click menu: with one target 緯度揃 does nothing; clicks on
        /// the base points of the houses JK 16, 14 and 15, 緯度揃 with the top one as reference
        /// puts them on one latitude and 横間隔 from the left one spaces them evenly; an Alt+drag
        /// over the houses JK 9 and 10 makes them the targets, 経度揃 puts them on one longitude
        /// and Z takes that back. After a restart the data file holds the aligned houses.
        /// </summary>
        [Fact]
        public void 整列_クリックとAltドラッグの対象を揃え均等に並べる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                業務.呼ぶ(form, "サブ整列TSMI_Click", EventArgs.Empty);
                整列 f = form.s_form_整列;
                Application.DoEvents();   // the paint marks what can be aligned (b_整形)
                long ido16 = 緯度(16);
                業務.クリック(form, 編集.背景(16).kiten);
                int pos = l.i_POS;
                起動.部品<Button>(f, "緯度揃えB").PerformClick();
                Assert.Equal(pos, l.i_POS);
                Assert.Equal(ido16, 緯度(16));

                業務.クリック(form, 編集.背景(14).kiten);
                業務.クリック(form, 編集.背景(15).kiten);
                Assert.Equal(3, f.s_対象ID.Count);
                起動.部品<RadioButton>(f, "上基準RB").Checked = true;
                起動.部品<Button>(f, "緯度揃えB").PerformClick();
                Assert.Equal(緯度(14), 緯度(16));
                Assert.Equal(緯度(14), 緯度(15));
                起動.部品<RadioButton>(f, "左基準RB").Checked = true;
                起動.部品<Button>(f, "均等横間隔B").PerformClick();
                long 間隔 = 経度(14) - 経度(16);
                Assert.Equal(間隔, 経度(15) - 経度(14));

                起動.部品<Button>(f, "選択B").PerformClick();
                Application.DoEvents();
                System.Drawing.Point a = 編集.背景(9).kiten, b = 編集.背景(10).kiten;
                編集.ドラッグ(form, new System.Drawing.Point(a.X - 5, a.Y - 5), new System.Drawing.Point(b.X + 5, b.Y + 5), Keys.Menu | Keys.Alt);
                Assert.Equal(2, f.s_対象ID.Count);
                long keido10 = 経度(10);
                起動.部品<Button>(f, "経度揃えB").PerformClick();
                Assert.Equal(経度(9), 経度(10));
                編集.キー(form, Keys.Z);
                Assert.Equal(keido10, 経度(10));

                form = 起動.再起動();
                Assert.Equal(緯度(14), 緯度(16));
                Assert.Equal(間隔, 経度(15) - 経度(14));
                Assert.Equal(keido10, 経度(10));
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
