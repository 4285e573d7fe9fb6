using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 対象者支援者変更Tests
    {
        /// <summary>
        /// B3: a map click on a person opens 対象者表示 (照会); with 対象者／支援者変更 checked it
        /// opens 対象者変更 / 支援者変更. A resident's phone is changed, a link is dropped on the
        /// supporter's side and a resident is deleted; after a restart the file has all three
        /// and the links agree on both sides.
        /// </summary>
        [Fact]
        public void 対象者支援者変更_照会変更削除が再起動後も残る()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.INP_DATA 山田 = 業務.データ("山田 花子");
                業務.クリック(form, 山田.kiten);
                Assert.NotNull(山田.form_対象者表示);

                業務.メニュー(form, "対象者支援者変更TSMI");
                Assert.Null(山田.form_対象者表示);
                業務.クリック(form, 山田.kiten);
                対象者変更 f = form.s_form_対象者変更;
                Assert.Equal(山田.データ番号, f.s_データ番号);
                起動.部品<TextBox>(f, "電話番号TB").Text = "03-9999-0001";
                起動.部品<Button>(f, "変更").PerformClick();

                業務.クリック(form, 業務.データ("田中 太郎").kiten);
                支援者変更 g = form.s_form_支援者変更;
                ListBox 対象 = 起動.部品<ListBox>(g, "対象対象者LB");
                対象.SelectedIndex = 対象.Items.IndexOf("鈴木 トメ");
                起動.部品<Button>(g, "変更").PerformClick();

                業務.クリック(form, 業務.データ("佐藤 一郎").kiten);
                起動.部品<Button>(form.s_form_対象者変更, "削除B").PerformClick();

                起動.再起動();
                Assert.Equal("03-9999-0001", 業務.項目(業務.データ("山田 花子"), 3));
                Assert.Null(業務.データ("佐藤 一郎"));
                Assert.Equal(業務.データ("山田 花子").データ番号.ToString(), 業務.項目(業務.データ("田中 太郎"), 7));
                Assert.Equal("", 業務.項目(業務.データ("鈴木 トメ"), 7));
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// 対象者変更 compares the chosen 世帯状況 and 必要支援事項 rows by their codes: choosing
        /// the rows whose list positions read as the stored codes is a change, and it is written.
        /// </summary>
        [Fact]
        public void 対象者変更_世帯状況と必要支援事項は区分で比べる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.INP_DATA 山田 = 業務.データ("山田 花子");
                Assert.Equal(new[] { "1", "1,3" }, new[] { 業務.項目(山田, 8), 業務.項目(山田, 12) });
                業務.メニュー(form, "対象者支援者変更TSMI");
                業務.クリック(form, 山田.kiten);
                対象者変更 f = form.s_form_対象者変更;
                ListBox 世帯状況 = 起動.部品<ListBox>(f, "世帯状況LB");
                世帯状況.ClearSelected();
                世帯状況.SelectedIndex = 1;
                ListBox 必要支援事項 = 起動.部品<ListBox>(f, "必要支援事項LB");
                必要支援事項.ClearSelected();
                必要支援事項.SetSelected(1, true);
                必要支援事項.SetSelected(3, true);
                起動.応答("OK");
                起動.部品<Button>(f, "変更").PerformClick();
                Assert.Empty(起動.s_messages);

                起動.再起動();
                山田 = 業務.データ("山田 花子");
                Assert.Equal(new[] { "2", "2,4" }, new[] { 業務.項目(山田, 8), 業務.項目(山田, 12) });
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// 対象者表示 and 支援者表示 show the 死亡日 as they show the 生年月日: in western form when
        /// 和歴入力 is off, in the era's form when it is on.
        /// </summary>
        [Fact]
        public void 照会_死亡日は生年月日と同じ暦で表示する()
        {
            sydaVia form = 起動.Start();
            Program.L l = Program.L.GetInstance();
            bool 和歴入力 = l.b_和歴入力;
            try
            {
                Program.INP_DATA 山田 = 業務.データ("山田 花子"), 田中 = 業務.データ("田中 太郎");
                foreach (Program.INP_DATA d in new[] { 山田, 田中 })
                {
                    d.T4.MOJI = "2099/1/2";
                    d.T4.INP_DATE_CHECK();
                    d.T4.TO_STRING();
                }
                l.b_和歴入力 = false;
                業務.クリック(form, 山田.kiten);
                Assert.Equal(山田.T4.MOJI2, 起動.部品<TextBox>(山田.form_対象者表示, "死亡日TB").Text);
                l.b_和歴入力 = true;
                業務.クリック(form, 田中.kiten);
                Assert.Equal(田中.T4.和歴2, 起動.部品<TextBox>(田中.form_支援者表示, "死亡日TB").Text);
            }
            finally
            {
                l.b_和歴入力 = 和歴入力;
                起動.Close();
            }
        }
    }
}
