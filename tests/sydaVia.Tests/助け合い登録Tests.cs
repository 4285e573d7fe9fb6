/*
 * Opens the 助け合い登録 window from the menu, changes the 対象者 and まとめ役 line width and style and turns
 * on the centre line, then checks the shared pens in Program.L after a repaint and the lines that
 * the INI writer puts in the file.
 */
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 助け合い登録Tests
    {
        /// <summary>
        /// B7: 管理 ▸ 助け合い登録 shows the current 対象者/支援者/結合線/まとめ役 settings; changes
        /// take effect on the map's pens and are written by the INI writer that 保存 uses.
        /// </summary>
        [Fact]
        public void 助け合い登録_設定が地図に効きINIに書き出される()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                業務.メニュー(form, "業務ふれ合い登録TSMI");
                助け合い登録 f = form.s_form_助け合い登録;
                // These starting values (width 4, first style) differ from the edits below, so the
                // later asserts show that the edits took effect.
                Assert.Equal("4", 起動.部品<TextBox>(f, "まとめ役線幅TB").Text);
                Assert.Equal(0, 起動.部品<ComboBox>(f, "まとめ役線種CB").SelectedIndex);
                起動.部品<TextBox>(f, "対象者線幅TB").Text = "3";
                起動.部品<ComboBox>(f, "対象者線種CB").SelectedIndex = 1;
                起動.部品<TextBox>(f, "まとめ役線幅TB").Text = "2";
                起動.部品<ComboBox>(f, "まとめ役線種CB").SelectedIndex = 2;
                起動.部品<CheckBox>(f, "中央線表示CB").Checked = true;
                form.Refresh();
                Application.DoEvents();
                Assert.Equal(3f, l.pen対象者.Width);
                Assert.Equal(DashStyle.Dot, l.pen対象者.DashStyle);
                Assert.Equal(2f, l.penまとめ役.Width);
                Assert.Equal(DashStyle.Dash, l.penまとめ役.DashStyle);

                // 保存 writes the INI through put_initial_file.
                form.put_initial_file();
                string ini = File.ReadAllText(l.INI_FILE.Full_Path);
                // Here the second field is the style index (1) and the third the width (3), as in
                // the まとめ役 line (2, 2).
                Assert.Contains("対象者情報=1,1,3,", ini);
                Assert.Contains("まとめ役情報=1,2,2,255,0,0,255", ini);
                Assert.Contains("中央線=Y", ini);
            }
            finally
            {
                // This runs in finally, so a failed assert still closes the started program.
                起動.Close();
            }
        }
    }
}
