using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 検索Tests
    {
        /// <summary>
        /// V7: 検索 over all IDs finds the park's name from its first letters; choosing it centres
        /// the map on it and marks it with the cross. With background data included the place
        /// names are found too; a text that is in no record finds nothing.
        /// </summary>
        [Fact]
        public void 検索_テキストで見つけて中心に表示する()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                form.検索toolStripMenuItem_Click(null, System.EventArgs.Empty);
                検索 f = form.s_form_検索;
                ListBox lb = 起動.部品<ListBox>(f, "検索LB");
                起動.部品<CheckBox>(f, "全ID対象CB").Checked = true;
                起動.部品<TextBox>(f, "検索TB").Text = "見本";
                Assert.Equal(new object[] { "見本公園（避難場所） (HB)" }, 項目(lb));
                lb.SelectedIndex = 0;
                Program.INP_DATA d = 業務.データ("見本公園（避難場所）");
                Assert.True(d.bInquery);
                Assert.Equal(d.IDO.BYO10000, l.disp_center.ido);
                Assert.Equal(d.KEIDO.BYO10000, l.disp_center.keido);

                起動.部品<CheckBox>(f, "入力CB").Checked = false;
                Assert.Equal(new object[] { "見本公園（避難場所） (HB)", "見本町一丁目 (CM)", "見本町公民館 (KO)" }, 項目(lb));
                起動.部品<TextBox>(f, "検索TB").Text = "存在しない";
                Assert.Empty(lb.Items);
            }
            finally
            {
                起動.Close();
            }
        }

        static object[] 項目(ListBox lb)
        {
            object[] a = new object[lb.Items.Count];
            lb.Items.CopyTo(a, 0);
            return a;
        }
    }
}
