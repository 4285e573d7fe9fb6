using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 入力データ表示条件設定Tests
    {
        /// <summary>
        /// The input display conditions job: with no base pattern the ID list holds every ID; HR
        /// takes HB's settings through ID複写 and a wider line, which 変更 hands to the next paint;
        /// a new ID is added and deleted; a bad scale and the deletion of an ID in use are refused;
        /// 保存's INI writer writes HR and the next start reads it back.
        /// </summary>
        [Fact]
        public void 入力データ表示条件設定_複写と変更が描画され保存される()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                起動.部品<ToolStripMenuItem>(form, "入力データ表示条件設定TSMI").PerformClick();
                Application.DoEvents();
                入力データ表示条件設定 f = 入力データ表示条件設定.s_Form_入力データ表示条件設定;
                ComboBox id = 起動.部品<ComboBox>(f, "ID");
                Button 変更 = 起動.部品<Button>(f, "button1");
                Button 削除 = 起動.部品<Button>(f, "button2");
                Assert.Equal(7, id.Items.Count);

                id.Text = "HR";
                Assert.Equal("変更", 変更.Text);
                Timer t = new Timer();
                t.Interval = 50;
                t.Tick += delegate
                {
                    if (ID複写.s_Form_ID複写 == null || !ID複写.s_Form_ID複写.Visible) return;
                    t.Stop();
                    ListBox ids = 起動.部品<ListBox>(ID複写.s_Form_ID複写, "IDLB");
                    ids.SelectedIndex = ids.Items.IndexOf("HB(避難場所)");
                };
                t.Start();
                起動.部品<Button>(f, "複写B").PerformClick();
                Assert.Equal("避難場所", 起動.部品<TextBox>(f, "入力データ名").Text);
                起動.部品<NumericUpDown>(f, "線幅UD").Value = 6;
                変更.PerformClick();
                Program.INP_MANAGE hr = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS("HR")];
                Assert.Equal(new[] { 1, 128, 0, 160, 0, 6, 0, 0, 1, 1, 0 }, hr.ATTR);
                Assert.True(l.b_inifile_change);
                form.Refresh();
                Application.DoEvents();
                Assert.Equal(6f, hr.pen.Width);
                Assert.Equal(160, hr.pen.Color.G);

                起動.応答("OK", "OK");
                起動.部品<TextBox>(f, "表示開始").Text = "x";
                Assert.Equal(0, hr.ATTR[6]);
                id.Text = "HB";
                削除.PerformClick();
                Assert.Equal(new[] { "数値(0～)エラーです。", "IDを使用しているデータが在ります。" }, 起動.s_messages.ToArray());

                id.Text = "KB";
                Assert.Equal("追加", 変更.Text);
                起動.部品<TextBox>(f, "入力データ名").Text = "掲示板";
                変更.PerformClick();
                Assert.Equal(8, l.al_ID.Count);
                削除.PerformClick();
                Assert.Equal(7, l.al_ID.Count);

                form.put_initial_file();
                // The next start on the same files. Under Mono the saved background fonts
                // (MS UI Gothic) are each reported as replaced.
                起動.再起動("OK", "OK", "OK", "OK");
                hr = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS("HR")];
                Assert.Equal("避難場所", hr.MEISYO);
                Assert.Equal(6, hr.ATTR[5]);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
