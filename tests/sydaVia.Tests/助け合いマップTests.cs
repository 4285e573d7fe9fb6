using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 助け合いマップTests
    {
        /// <summary>
        /// B5/B6 with fukushi.ini (業務=福祉, 助け合いID=FK), where the menus offer them: an entry
        /// is registered at a map click; after a restart it is drawn, a click views it, and with
        /// 助け合いマップ変更 checked a click changes it and deletes it, each in the file after a
        /// restart.
        /// </summary>
        [Fact]
        public void 助け合いマップ_登録照会変更削除が再起動後も残る()
        {
            sydaVia form = 起動.Start("fukushi.ini");
            try
            {
                Assert.True(起動.部品<ToolStripMenuItem>(form, "助け合いマップ登録TSMI").Available);
                Assert.False(起動.部品<ToolStripMenuItem>(form, "業務対象者登録TSMI").Available);
                業務.メニュー(form, "助け合いマップ登録TSMI");
                助け合いマップ登録 f = form.s_form_助け合いマップ登録;
                業務.クリック(form, new Point(300, 500));
                起動.部品<TextBox>(f, "氏名TB").Text = "小林 ハナ";
                起動.部品<ListBox>(f, "必要支援事項LB").SelectedIndex = 0;
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Equal("助け合い情報を登録しました。", form.s_msg);

                form = 起動.再起動();
                Program.INP_DATA d = 業務.データ("小林 ハナ");
                Assert.Equal("FK", d.data_class);
                Assert.Equal("C2", d.w_attr);
                業務.クリック(form, d.kiten);
                Assert.NotNull(d.form_助け合いマップ照会);

                業務.メニュー(form, "助け合いマップ変更TSMI");
                業務.クリック(form, d.kiten);
                助け合いマップ変更 g = form.s_form_助け合いマップ変更;
                Assert.Equal(d.データ番号, g.s_データ番号);
                起動.部品<TextBox>(g, "電話番号TB").Text = "03-1234-5678";
                起動.部品<Button>(g, "変更B").PerformClick();

                form = 起動.再起動();
                d = 業務.データ("小林 ハナ");
                Assert.Equal("03-1234-5678", 業務.項目(d, 3));
                業務.メニュー(form, "助け合いマップ変更TSMI");
                業務.クリック(form, d.kiten);
                起動.応答("OK");
                起動.部品<Button>(form.s_form_助け合いマップ変更, "削除B").PerformClick();
                Assert.Equal("助け合いマップデータを削除します。", 起動.s_messages[0]);

                起動.再起動();
                Assert.Null(業務.データ("小林 ハナ"));
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
