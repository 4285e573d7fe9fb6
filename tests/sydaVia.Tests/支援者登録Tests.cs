using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 支援者登録Tests
    {
        /// <summary>
        /// B2: 入力 ▸ 支援者登録, a map click sets the position, a resident is picked from the
        /// list, the 支援者区分 is chosen and 追加 writes the supporter; after a restart it is in
        /// the data file and the resident links back to it.
        /// </summary>
        [Fact]
        public void 支援者登録_対象者を選んで追加すると再起動後も残る()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.メニュー(form, "業務支援者登録TSMI");
                支援者登録 f = form.s_form_支援者登録;
                業務.クリック(form, new Point(300, 500));
                Assert.NotEqual(0, f.s_inp.KEIDO.BYO10000);
                起動.部品<TextBox>(f, "氏名TB").Text = "伊藤 三郎";
                ListBox 対象者 = 起動.部品<ListBox>(f, "対象者LB");
                対象者.SelectedIndex = 対象者.Items.IndexOf("鈴木 トメ");
                起動.部品<ComboBox>(f, "支援者区分CB").SelectedIndex = 1;
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Equal("支援者を登録しました。", form.s_msg);

                起動.再起動();
                Program.INP_DATA d = 業務.データ("伊藤 三郎");
                Assert.Equal("SE", d.data_class);
                Assert.Equal("2", 業務.項目(d, 5));
                Program.INP_DATA 鈴木 = 業務.データ("鈴木 トメ");
                Assert.Equal(鈴木.データ番号.ToString(), 業務.項目(d, 7));
                Assert.Contains(d.データ番号.ToString(), 業務.項目(鈴木, 7).Split(','));
                Assert.Equal(2, Program.L.GetInstance().処理町内会.al_支援者.Count);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// With no 支援者区分 (or まとめ役区分) in the INI, 追加 asks for one and writes nothing.
        /// </summary>
        [Fact]
        public void 支援者登録_区分が無いと追加しない()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                l.al_支援者区分.Clear();
                l.al_まとめ役区分.Clear();
                int count = l.al_DATA.Count;
                起動.応答("OK", "OK");
                業務.メニュー(form, "業務支援者登録TSMI");
                業務.クリック(form, new Point(300, 500));
                起動.部品<TextBox>(form.s_form_支援者登録, "氏名TB").Text = "伊藤 三郎";
                起動.部品<Button>(form.s_form_支援者登録, "追加B").PerformClick();
                form.s_form_支援者登録.Close();
                業務.メニュー(form, "まとめ役登録TSMI");
                業務.クリック(form, new Point(300, 500));
                起動.部品<TextBox>(form.s_form_まとめ役登録, "氏名TB").Text = "中村 班長";
                起動.部品<Button>(form.s_form_まとめ役登録, "追加B").PerformClick();
                Assert.Equal(new[] { "「支援者区分」が設定されていません。", "「まとめ役区分」が設定されていません。" }, 起動.s_messages.ToArray());
                Assert.Equal(count, l.al_DATA.Count);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
