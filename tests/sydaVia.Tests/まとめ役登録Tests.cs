using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class まとめ役登録Tests
    {
        /// <summary>
        /// B4: 入力 ▸ まとめ役登録 (INI まとめ役ID, [まとめ役区分]), a map click sets the position,
        /// the name and まとめ役区分 are filled and 追加 writes the coordinator; after a restart it
        /// is in the data file and drawn with its ring. データ入力 and 表入力 offer no まとめ役ID (表入力
        /// no 対象者ID or 支援者ID either): the map draws those IDs' records as people.
        /// </summary>
        [Fact]
        public void まとめ役登録_追加すると再起動後も残り輪で描かれる()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.メニュー(form, "まとめ役登録TSMI");
                まとめ役登録 f = form.s_form_まとめ役登録;
                Assert.Equal("まとめ役登録", f.Text);
                業務.クリック(form, new Point(300, 500));
                Assert.NotEqual(0, f.s_inp.IDO.BYO10000);
                起動.部品<TextBox>(f, "氏名TB").Text = "中村 班長";
                起動.部品<ComboBox>(f, "まとめ役区分CB").SelectedIndex = 1;
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Equal("まとめ役を登録しました。", form.s_msg);

                form = 起動.再起動();
                Program.INP_DATA d = 業務.データ("中村 班長");
                Assert.Equal("MA", d.data_class);
                Assert.Equal("C1", d.w_attr);
                Assert.Equal("見本町1丁目", 業務.項目(d, 1));
                Assert.Equal("2", 業務.項目(d, 5));
                Assert.True(d.半径 > 0);

                form.データ入力ToolStripMenuItem_Click(null, EventArgs.Empty);
                foreach (object id in 起動.部品<ListBox>(form.s_form_データ入力, "ID").Items) Assert.DoesNotMatch("^MA", id.ToString());
                form.表入力TSMI_Click(null, EventArgs.Empty);
                foreach (object id in 起動.部品<ListBox>(form.s_form_表入力, "IDLB").Items) Assert.DoesNotMatch("^(MA|TA|SE)", id.ToString());
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
