using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 絵文字登録Tests
    {
        /// <summary>
        /// The emoji registration job: enabled by the sample's user font, which the window shows
        /// chosen; choosing a font marks the settings changed; a glyph is added to the group 記号,
        /// a glyph already registered is refused; 保存's INI writer writes them and the next start
        /// reads them back.
        /// </summary>
        [Fact]
        public void 絵文字登録_追加した文字が保存され次の起動で読まれる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                ToolStripMenuItem mi = 起動.部品<ToolStripMenuItem>(form, "絵文字登録TSMI");
                Assert.True(mi.Enabled);
                mi.PerformClick();
                Application.DoEvents();
                絵文字登録 f = 絵文字登録.s_Form_絵文字登録;
                ListBox フォント = 起動.部品<ListBox>(f, "フォント名LB");
                Assert.Equal("IPAゴシック", フォント.SelectedItem);
                Assert.False(l.b_inifile_change);
                int i = フォント.SelectedIndex;
                フォント.SelectedIndex = i == 0 ? 1 : 0;
                Assert.True(l.b_inifile_change);
                フォント.SelectedIndex = i;

                起動.部品<ComboBox>(f, "グループCB").SelectedIndex = 0;
                ListView 絵文字 = 起動.部品<ListView>(f, "絵文字LV");
                Assert.Equal(2, 絵文字.Items.Count);
                起動.部品<TextBox>(f, "文字TB").Text = "〒";
                起動.部品<TextBox>(f, "読みTB").Text = "ゆうびん";
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Equal(3, 絵文字.Items.Count);
                起動.部品<TextBox>(f, "文字TB").Text = "★";
                起動.応答("OK");
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Equal(new[] { "登録済みの文字です。" }, 起動.s_messages.ToArray());
                Assert.Equal(3, l.al_userchar.Count);

                form.put_initial_file();
                // The next start on the same files. Under Mono the saved background fonts
                // (MS UI Gothic) are each reported as replaced.
                起動.再起動("OK", "OK", "OK", "OK");
                Assert.Equal("IPAゴシック", l.st_userfont);
                Program.EMOJI e = (Program.EMOJI)l.al_userchar[2];
                Assert.Equal("記号,〒,ゆうびん", e.group + "," + e.emoji + "," + e.yomi);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
