using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class データ変更Tests
    {
        /// <summary>A click on one of the form's groups chooses what is changed.</summary>
        static void 項目(データ変更 f, string group)
        {
            Point p = 起動.部品<GroupBox>(f, group).Location;
            typeof(データ変更).GetMethod("データ変更_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { f, new MouseEventArgs(MouseButtons.Left, 1, p.X + 3, p.Y + 3, 0) });
            f.Refresh();
        }

        /// <summary>
        /// E3: 入力▸データ変更 shows the base points; a click on one opens データ変更, the text is
        /// changed and the base point moved by a map click, 変更 writes it; another item is
        /// deleted (the 避難経路 line); both are in the data file after a restart.
        /// </summary>
        [Fact]
        public void データ変更_基点のクリックで開いて変更と削除()
        {
            sydaVia form = 起動.Start();
            Program.L l = Program.L.GetInstance();
            int count = l.al_DATA.Count;
            form.基点表示ToolStripMenuItem_Click(null, EventArgs.Empty);
            起動.部品<PictureBox>(form, "画面PB").Refresh();
            Program.INP_DATA d = 業務.データ("ゴミ集積所");
            業務.クリック(form, d.kiten);
            データ変更 f = d.form_データ変更;
            Assert.NotNull(f);
            f.Refresh();
            項目(f, "テキストGB");
            起動.部品<TextBox>(f, "テキストTB").Text = "資源回収所";
            起動.部品<Button>(f, "テキスト確定").PerformClick();
            f.Refresh();
            項目(f, "基点GB");
            Point moved = new Point(d.kiten.X + 40, d.kiten.Y + 20);
            Program.ITI iti = new Program.ITI();
            Program.CALC_座標戻し(ref iti, moved);
            業務.クリック(form, moved);
            起動.部品<Button>(f, "変更").PerformClick();
            Assert.Equal("入力データを変更しました。", form.s_msg);

            Program.INP_DATA route = null;
            foreach (Program.INP_DATA x in l.al_DATA)
            {
                if (x.data_class == "HR" && x.w_attr == "A2") route = x;
            }
            起動.部品<PictureBox>(form, "画面PB").Refresh();
            業務.クリック(form, route.kiten);
            起動.部品<Button>(route.form_データ変更, "削除").PerformClick();

            起動.再起動();
            l = Program.L.GetInstance();
            Assert.Equal(count - 1, l.al_DATA.Count);
            d = 業務.データ("資源回収所");
            Assert.NotNull(d);
            Assert.Equal(iti.ido, d.IDO.BYO10000);
            Assert.Equal(iti.keido, d.KEIDO.BYO10000);
            foreach (Program.INP_DATA x in l.al_DATA)
            {
                Assert.False(x.data_class == "HR" && x.w_attr == "A2");
            }
        }
    }
}
