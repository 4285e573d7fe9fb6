using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class ヘルプTests
    {
        /// <summary>
        /// V11: ヘルプ finds the two help files (*.chm, *.pdf) in the INI's DIRECTORY and lets
        /// ファイル選択 choose; the chosen .chm goes to the help viewer, which is a host here:
        /// Mono's Help.ShowHelp says that it has none.
        /// </summary>
        [Fact]
        public void ヘルプ_二つのヘルプファイルから選んで開く()
        {
            sydaVia form = 起動.Start();
            try
            {
                string[] 一覧 = null;
                Timer t = new Timer();
                t.Interval = 50;
                t.Tick += delegate
                {
                    foreach (Form o in Application.OpenForms)
                    {
                        if (!(o is ファイル選択) || !o.Visible) continue;
                        t.Stop();
                        ListView lv = 起動.部品<ListView>(o, "データLV");
                        一覧 = new[] { lv.Items[0].Text, lv.Items[1].Text };
                        起動.応答("OK");
                        lv.Items[0].Selected = true;
                        return;
                    }
                };
                t.Start();
                form.ヘルプTSMI_Click(null, System.EventArgs.Empty);
                Application.DoEvents();
                Assert.Equal(new[] { "ヘルプ.chm", "ヘルプ.pdf" }, 一覧);
                Assert.Equal("files/doc/ヘルプ.chm", form.s_ファイル選択);
                Assert.Contains("ヘルプ.chm", Assert.Single(起動.s_messages));
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
