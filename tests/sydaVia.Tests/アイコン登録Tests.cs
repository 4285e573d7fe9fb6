using System.IO;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class アイコン登録Tests
    {
        /// <summary>
        /// The icon registration job: the icon file in the INI's DIRECTORY is listed as not
        /// registered; 追加 with no icon chosen and a display size over 200 are refused; 追加
        /// registers it, the INI's [アイコン] section is rewritten, and after a restart the icon
        /// is chosen in データ入力.
        /// </summary>
        [Fact]
        public void アイコン登録_追加したアイコンがINIに書かれデータ入力で選べる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                起動.部品<ToolStripMenuItem>(form, "アイコン登録TSMI").PerformClick();
                Application.DoEvents();
                アイコン登録 f = アイコン登録.s_Form_アイコン登録;
                ListView 未登録 = 起動.部品<ListView>(f, "未登録アイコンLV");
                Button 追加 = 起動.部品<Button>(f, "追加B");
                Assert.Equal("mark.ico", 未登録.Items[0].Text);

                起動.応答("OK", "OK");
                追加.PerformClick();
                未登録.Items[0].Selected = true;
                起動.部品<TextBox>(f, "指定表示サイズ").Text = "300";
                追加.PerformClick();
                Assert.Equal(new[] { "追加するアイコンを選択して下さい。", "指定表示サイズは(0～200)を入力して下さい。" }, 起動.s_messages.ToArray());
                Assert.Empty(l.al_ICON);

                起動.部品<TextBox>(f, "指定表示サイズ").Text = "";
                起動.部品<TextBox>(f, "名称TB").Text = "目印";
                追加.PerformClick();
                Assert.Single(l.al_ICON);
                Assert.Empty(未登録.Items);
                string[] ini = File.ReadAllLines(l.INI_FILE.Full_Path);
                Assert.Equal("\"1=mark.ico,目印,0,0,0\"", ini[System.Array.IndexOf(ini, "[アイコン]") + 1]);

                form = 起動.再起動();
                Assert.NotNull(((Program.ICON)l.al_ICON[0]).image);
                form.データ入力ToolStripMenuItem_Click(null, System.EventArgs.Empty);
                データ入力 d = form.s_form_データ入力;
                Timer t = new Timer();
                t.Interval = 50;
                t.Tick += delegate
                {
                    if (アイコン選択.s_Form_アイコン選択 == null || !アイコン選択.s_Form_アイコン選択.Visible) return;
                    t.Stop();
                    起動.部品<ListView>(アイコン選択.s_Form_アイコン選択, "登録アイコンLV").Items[0].Selected = true;
                    起動.部品<Button>(アイコン選択.s_Form_アイコン選択, "追加B").PerformClick();
                };
                t.Start();
                起動.部品<Button>(d, "アイコンボタン").PerformClick();
                Assert.Equal(1, d.s_inp.icon.no);
                Assert.Equal("mark.ico", d.s_inp.icon.FileName);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
