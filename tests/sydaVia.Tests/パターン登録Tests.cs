using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class パターン登録Tests
    {
        /// <summary>
        /// The pattern registration job: a name with no ID and an ID list with no name are
        /// refused; a pattern of two IDs is added in the order chosen, 保存's INI writer writes it
        /// and the next start reads it back.
        /// </summary>
        [Fact]
        public void パターン登録_追加したパターンが保存され次の起動で読まれる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                起動.部品<ToolStripMenuItem>(form, "パターン登録TSMI").PerformClick();
                Application.DoEvents();
                パターン登録 f = パターン登録.s_Form_パターン登録;
                ComboBox 名称 = 起動.部品<ComboBox>(f, "パターン名称CB");
                ListBox 登録 = 起動.部品<ListBox>(f, "登録List");
                Button 追加 = 起動.部品<Button>(f, "button1");

                名称.Text = "注記と経路";
                起動.応答("OK", "OK");
                追加.PerformClick();
                登録.SelectedIndex = 4;     // MJ 注記
                登録.SelectedIndex = 2;     // HR 避難経路
                名称.Text = "";
                追加.PerformClick();
                Assert.Equal(new[] { "表示IDが選択されていません。", "パターン名称を入力して下さい。" }, 起動.s_messages.ToArray());
                Assert.Equal(2, l.al_PATTERN.Count);

                名称.Text = "注記と経路";
                登録.SelectedIndex = 4;
                登録.SelectedIndex = 2;
                追加.PerformClick();
                Assert.Equal("変更", 追加.Text);
                Assert.True(l.b_inifile_change);
                Assert.Equal("MJ,HR", ((Program.DISP_PATTERN)l.al_PATTERN[2]).PATTERN);

                form.put_initial_file();
                // The next start on the same files. Under Mono the saved background fonts
                // (MS UI Gothic) are each reported as replaced.
                起動.再起動("OK", "OK", "OK", "OK");
                Assert.Equal(3, l.al_PATTERN.Count);
                Assert.Equal("注記と経路", ((Program.DISP_PATTERN)l.al_PATTERN[2]).NAME);
                Assert.Equal("MJ,HR", ((Program.DISP_PATTERN)l.al_PATTERN[2]).PATTERN);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
