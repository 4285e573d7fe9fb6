/*
 * Runs the icon registration job end to end through the running app, using the 起動 helpers to start
 * it, find controls by name, queue answers to message boxes and restart it. The Program.L instance
 * is read before and after the restart. The icon choice form opens from a button click that does
 * not return until it closes, so a timer acts on that form from within its message loop.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class アイコン登録Tests
    {
        /// <summary>
        /// The icon registration job: an icon file in the INI's DIRECTORY (files/doc) is listed
        /// as not registered; 追加 with no icon chosen and a display size over 200 are refused; 追加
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
                // Handles pending messages before the form's static instance is read.
                Application.DoEvents();
                アイコン登録 f = アイコン登録.s_Form_アイコン登録;
                ListView 未登録 = 起動.部品<ListView>(f, "未登録アイコンLV");
                Button 追加 = 起動.部品<Button>(f, "追加B");
                ListViewItem pin = 未登録.FindItemWithText("pin.ico");
                Assert.NotNull(pin);

                // Two OK answers are queued for the two refusals below, and their texts are
                // collected in s_messages.
                起動.応答("OK", "OK");
                追加.PerformClick();
                pin.Selected = true;
                起動.部品<TextBox>(f, "指定表示サイズ").Text = "300";
                追加.PerformClick();
                Assert.Equal(new[] { "追加するアイコンを選択して下さい。", "指定表示サイズは(0～200)を入力して下さい。" }, 起動.s_messages.ToArray());
                // The refused clicks add nothing, and the one icon left is mark.ico, key 1 in the
                // INI.
                Assert.Single(l.al_ICON);

                // An empty size is accepted, and its INI line ends in 0,0,0 like the existing one.
                起動.部品<TextBox>(f, "指定表示サイズ").Text = "";
                起動.部品<TextBox>(f, "名称TB").Text = "旗";
                追加.PerformClick();
                Assert.Equal(2, l.al_ICON.Count);
                Assert.Null(未登録.FindItemWithText("pin.ico"));
                string[] ini = File.ReadAllLines(l.INI_FILE.Full_Path);
                int i = System.Array.IndexOf(ini, "[アイコン]");
                Assert.Equal("\"1=mark.ico,目印,0,0,0\"", ini[i + 1]);
                Assert.Equal("\"2=pin.ico,旗,0,0,0\"", ini[i + 2]);

                form = 起動.再起動();
                // l was taken before the restart, so this check reads that same instance.
                Assert.NotNull(((Program.ICON)l.al_ICON[1]).image);
                form.データ入力ToolStripMenuItem_Click(null, System.EventArgs.Empty);
                データ入力 d = form.s_form_データ入力;
                // The ticks pick the second listed icon and press 追加 once the choice form is
                // visible, and then stop the timer so it acts only once.
                Timer t = new Timer();
                t.Interval = 50;
                t.Tick += delegate
                {
                    if (アイコン選択.s_Form_アイコン選択 == null || !アイコン選択.s_Form_アイコン選択.Visible) return;
                    t.Stop();
                    起動.部品<ListView>(アイコン選択.s_Form_アイコン選択, "登録アイコンLV").Items[1].Selected = true;
                    起動.部品<Button>(アイコン選択.s_Form_アイコン選択, "追加B").PerformClick();
                };
                t.Start();
                起動.部品<Button>(d, "アイコンボタン").PerformClick();
                // The chosen icon's number is 2, which matches its key in the rewritten [アイコン]
                // section.
                Assert.Equal(2, d.s_inp.icon.no);
                Assert.Equal("pin.ico", d.s_inp.icon.FileName);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
