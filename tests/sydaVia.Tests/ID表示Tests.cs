using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class ID表示Tests
    {
        /// <summary>
        /// V2: ID表示 lists the IDs found in the data with their counts, input and background
        /// (unchecking 背景 drops the background ones), and names the INI in use.
        /// </summary>
        [Fact]
        public void ID表示_データのIDと件数を並べる()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.メニュー(form, "ID表示TSMI");
                ID表示 f = form.s_form_ID表示;
                ListView lv = 起動.部品<ListView>(f, "IDLV");
                Assert.Equal("処理INIFile：sample", 起動.部品<Label>(f, "処理INIFile名L").Text);
                Assert.Equal("入力 2", 行(lv, "HR"));
                Assert.Equal("背景 11", 行(lv, "JK"));
                起動.部品<CheckBox>(f, "背景CB").Checked = false;
                Assert.Null(行(lv, "JK"));
                Assert.Equal("入力 3", 行(lv, "TA"));
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>The kind and count of the row of an ID, or null.</summary>
        static string 行(ListView lv, string id)
        {
            foreach (ListViewItem i in lv.Items)
            {
                if (i.SubItems[2].Text == id) return i.SubItems[1].Text + " " + i.SubItems[3].Text;
            }
            return null;
        }
    }
}
