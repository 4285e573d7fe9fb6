using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 背景変更Tests
    {
        static Program.DISP_DATA 検索(Program.L l, string text)
        {
            foreach (Program.DISP_DATA d in l.al_DISP)
            {
                if (d.al_name.Count > 0 && ((Program.TEXT)d.al_name[0]).VALUE == text) return d;
            }
            return null;
        }

        /// <summary>
        /// E6: 入力▸背景変更 shows the base points of the background; a click on a place name
        /// opens 背景変更, its text is changed and 変更 writes it, another one is deleted; both
        /// are in the data file after a restart. A double click on the map opens ID選択.
        /// </summary>
        [Fact]
        public void 背景変更_基点のクリックで開いて変更と削除()
        {
            sydaVia form = 起動.Start();
            Program.L l = Program.L.GetInstance();
            int count = l.al_DISP.Count;
            form.背景変更ToolStripMenuItem_Click(null, EventArgs.Empty);
            起動.部品<PictureBox>(form, "画面PB").Refresh();
            業務.クリック(form, 検索(l, "見本町一丁目").kiten);
            背景変更 f = form.s_form_背景変更;
            Assert.NotNull(f);
            f.Refresh();
            Point p = 起動.部品<GroupBox>(f, "テキストGB").Location;
            typeof(背景変更).GetMethod("背景データ変更_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { f, new MouseEventArgs(MouseButtons.Left, 1, p.X + 3, p.Y + 3, 0) });
            起動.部品<TextBox>(f, "テキストTB").Text = "見本町一丁目（東）";
            起動.部品<Button>(f, "変更").PerformClick();
            Assert.Equal("背景データを変更しました。", form.s_msg);

            起動.部品<PictureBox>(form, "画面PB").Refresh();
            業務.クリック(form, 検索(l, "見本町公民館").kiten);
            起動.部品<Button>(form.s_form_背景変更, "削除").PerformClick();
            起動.部品<PictureBox>(form, "画面PB").Refresh();
            画像表示Tests.ダブルクリック(form, new Point(100, 500));
            Assert.Equal(2, form.s_form_ID選択.s_op);

            起動.再起動();
            l = Program.L.GetInstance();
            Assert.Equal(count - 1, l.al_DISP.Count);
            Assert.NotNull(検索(l, "見本町一丁目（東）"));
            Assert.Null(検索(l, "見本町公民館"));
        }
    }
}
