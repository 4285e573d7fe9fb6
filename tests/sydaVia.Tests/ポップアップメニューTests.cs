using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class ポップアップメニューTests
    {
        /// <summary>
        /// The popup command palette: it cannot be shown with no entries; entries chosen in
        /// ポップアップメニュー選択 are listed in the palette, and its パターン選択 opens the same
        /// window as the menu item; 保存's INI writer writes the entries (背景一括削除 among them)
        /// and the next start reads them back.
        /// </summary>
        [Fact]
        public void ポップアップメニュー_選んだ項目がメニューと同じ処理を呼び保存される()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                起動.部品<ToolStripMenuItem>(form, "表示印刷方法TSMI").PerformClick();
                Application.DoEvents();
                表示印刷方法 d = form.s_form_表示方法;
                CheckBox 表示 = 起動.部品<CheckBox>(d, "ポップアップメニュー表示CB");
                起動.応答("OK");
                表示.Checked = true;
                Assert.Equal(new[] { "ポップアップメニューが選択されていません。" }, 起動.s_messages.ToArray());
                Assert.Null(form.s_form_ポップアップメニュー);

                起動.部品<Button>(d, "ポップアップ選択B").PerformClick();
                ListBox メニュー = 起動.部品<ListBox>(form.s_form_ポップアップメニュー選択, "メニューLB");
                メニュー.SelectedItem = "パターン選択";
                メニュー.SelectedItem = "背景一括削除";
                表示.Checked = true;
                Application.DoEvents();
                ListView 項目 = 起動.部品<ListView>(form.s_form_ポップアップメニュー, "メニューLV");
                Assert.Equal(2, 項目.Items.Count);
                項目.Items[0].Selected = true;
                Application.DoEvents();
                Assert.True(form.s_パターン選択_show);
                Assert.NotNull(パターン選択.s_Form_パターン選択);
                Assert.True(パターン選択.s_Form_パターン選択.Visible);
                // The palette clears its selection, so the same entry runs again.
                パターン選択.s_Form_パターン選択.Close();
                Application.DoEvents();
                Assert.False(form.s_パターン選択_show);
                項目.Items[0].Selected = true;
                Application.DoEvents();
                Assert.True(form.s_パターン選択_show);

                form.put_initial_file();
                // The next start on the same files. Under Mono the saved background fonts
                // (MS UI Gothic) are each reported as replaced.
                起動.再起動("OK", "OK", "OK", "OK");
                Assert.Equal(new object[] { "パターン選択", "背景一括削除" }, l.al_ポップアップ選択メニュー.ToArray());
                Assert.True(l.b_ポップアップメニュー表示);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
