using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class バージョン情報Tests
    {
        /// <summary>
        /// V12: バージョン情報 shows the program's name and date and the key guide, once: a
        /// second click while it is open opens no second window; closing it lets the menu open one again.
        /// </summary>
        [Fact]
        public void バージョン情報_名称とキー操作を一つの画面に出す()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.メニュー(form, "バージョン情報TSMI");
                業務.メニュー(form, "バージョン情報TSMI");
                バージョン情報 f = null;
                int n = 0;
                foreach (Form o in Application.OpenForms)
                {
                    if (o is バージョン情報) { f = (バージョン情報)o; n++; }
                }
                Assert.Equal(1, n);
                Assert.Contains("sydaVia-003", 起動.部品<Label>(f, "ヘルプ表示").Text);
                Assert.Contains("Shift+範囲指定:選択範囲ズームアップ", 起動.部品<Label>(f, "ヘルプ表示2").Text);
                Assert.Equal("http://www.sample-group.example/", 起動.部品<TextBox>(f, "URLTB").Text);
                f.Close();
                Assert.False(form.s_ヘルプ_show);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
