using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class データ件数Tests
    {
        /// <summary>
        /// V1: データ件数 lists the input IDs with their records by kind (the evacuation route is
        /// a line, its photo a link), 背景データ adds the background IDs, and クリップポートB puts the
        /// table on the clipboard as tab-separated lines without the colour column.
        /// </summary>
        [Fact]
        public void データ件数_IDごとの件数を表にしてクリップボードに写す()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.メニュー(form, "データ件数TSMI");
                データ件数 f = form.s_form_データ件数;
                ListView lv = 起動.部品<ListView>(f, "データLV");
                // 区分, ID, 名称, 件数, テキスト, 線面, 画像
                Assert.Equal("入力 HR 避難経路 2  1 1", 行(lv, "HR"));
                Assert.Equal("入力 TA 対象者 3 3  ", 行(lv, "TA"));
                Assert.Null(行(lv, "JK"));
                起動.部品<CheckBox>(f, "背景データCB").Checked = true;
                Assert.Equal("背景 JK 住居 11  11 ", 行(lv, "JK"));

                起動.部品<Button>(f, "クリップポートB").PerformClick();
                string s = Clipboard.GetText();
                Assert.StartsWith("No\t区分\tID\t名称\t件数\tテキスト\t線面\t画像\t表示順\r\n", s);
                Assert.Contains("\t入力\tHR\t避難経路\t2\t\t1\t1\t2\r\n", s);
                Assert.Equal(lv.Items.Count + 1, s.Split('\n').Length - 1);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>The cells 区分 to 画像 of the row of an ID, or null.</summary>
        static string 行(ListView lv, string id)
        {
            foreach (ListViewItem i in lv.Items)
            {
                if (i.SubItems[3].Text != id) continue;
                return i.SubItems[1].Text + " " + id + " " + i.SubItems[4].Text + " " + i.SubItems[5].Text + " " +
                    i.SubItems[6].Text + " " + i.SubItems[7].Text + " " + i.SubItems[8].Text;
            }
            return null;
        }
    }
}
