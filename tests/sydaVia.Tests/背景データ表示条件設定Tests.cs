using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 背景データ表示条件設定Tests
    {
        /// <summary>
        /// The background display conditions job: from the menu, hiding DK and widening its pen
        /// act on the next paint; a size row with a scale under 10 is refused as in
        /// 入力データ表示条件設定, a good one is taken; 保存's INI writer writes it all and the
        /// next start reads it back.
        /// </summary>
        [Fact]
        public void 背景データ表示条件設定_変更が描画され保存されて次の起動で読まれる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                起動.部品<ToolStripMenuItem>(form, "背景データ表示条件設定TSMI").PerformClick();
                Application.DoEvents();
                背景データ表示条件設定 f = 背景データ表示条件設定.s_Form_都市別データ表示条件設定;
                Assert.True(form.s_都市別データ表示条件_show);

                起動.部品<ComboBox>(f, "ID").SelectedIndex = 2;
                Program.DISP_MANAGE dk = (Program.DISP_MANAGE)l.al_DISP_MANAGE[2];
                Assert.Equal("道路区間", 起動.部品<Label>(f, "背景データ名").Text);
                起動.部品<CheckBox>(f, "表示").Checked = false;
                起動.部品<NumericUpDown>(f, "線幅UD").Value = 5;
                Assert.True(l.b_inifile_change);
                form.Refresh();
                Application.DoEvents();
                Assert.DoesNotContain(l.al_表示順.ToArray(), q => ((Program.QUEUE)q).STR[0] == "DK");
                Assert.Equal(5f, dk.pen.Width);

                起動.部品<TextBox>(f, "上限縮尺TB").Text = "5";
                起動.部品<TextBox>(f, "サイズTB").Text = "8";
                起動.応答("OK");
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Equal(new[] { "上限縮尺が10未満です。" }, 起動.s_messages.ToArray());
                Assert.Empty(dk.al_FONT);
                起動.部品<TextBox>(f, "上限縮尺TB").Text = "1000";
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Equal("1000,8", 起動.部品<ListBox>(f, "サイズ変換設定LB").Items[0]);

                form.put_initial_file();
                f.Close();
                Assert.False(form.s_都市別データ表示条件_show);
                Assert.Null(背景データ表示条件設定.s_Form_都市別データ表示条件設定);
                // The next start on the same files. Under Mono the saved background fonts
                // (MS UI Gothic) are each reported as replaced.
                起動.再起動("OK", "OK", "OK", "OK");
                dk = (Program.DISP_MANAGE)l.al_DISP_MANAGE[2];
                Assert.Equal(0, dk.ATTR[0]);
                Assert.Equal(5, dk.ATTR[5]);
                Assert.Equal(1000, ((Program.QUEUE)dk.al_FONT[0]).INT[0]);
                Assert.Equal(8, ((Program.QUEUE)dk.al_FONT[0]).INT[1]);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
