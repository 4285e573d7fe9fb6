using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 新規保存Tests
    {
        /// <summary>
        /// The 保存 job: a changed display condition, and with the check box the scale, written
        /// by 保存 to the current INI, are there at the next start.
        /// </summary>
        [Fact]
        public void 保存_変更した表示条件が次の起動に残る()
        {
            sydaVia form = 起動.Start();
            Program.L l = Program.L.GetInstance();
            try
            {
                string ini = l.INI_FILE.Full_Path;
                bool readOnly = false;
                // 表示・印刷方法: 入力データ表示 off; and another scale.
                l.b_入力データ非表示 = true;
                l.i_scale = 2000;
                起動.操作<新規保存>(f =>
                {
                    readOnly = 起動.部品<TextBox>(f, "ファイル名TB").ReadOnly;
                    起動.部品<CheckBox>(f, "表示位置保存CB").Checked = true;
                    起動.部品<Button>(f, "保存B").PerformClick();
                });
                form.保存メニュー_Click(null, EventArgs.Empty);
                Assert.True(readOnly);
                Assert.Null(form.s_form_新規保存);

                // Under Mono the saved font name MS UI Gothic of the four background fonts is
                // replaced, with a warning each.
                起動.再起動("OK", "OK", "OK", "OK");
                Assert.Equal(ini, l.INI_FILE.Full_Path);
                Assert.True(l.b_入力データ非表示);
                Assert.Equal(2000, l.start_scale);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// The 新規保存 job: an empty or existing name is refused; a new name creates the INI,
        /// which becomes the current one, is offered by the INI list and starts the next time.
        /// </summary>
        [Fact]
        public void 新規保存_新しい名前のINIが次の起動で選べる()
        {
            sydaVia form = 起動.Start();
            Program.L l = Program.L.GetInstance();
            try
            {
                l.b_入力データ非表示 = true;
                起動.応答("OK", "OK");
                起動.操作<新規保存>(f =>
                {
                    foreach (string name in new string[] { "", "sample", "見本2" })
                    {
                        起動.部品<TextBox>(f, "ファイル名TB").Text = name;
                        起動.部品<Button>(f, "保存B").PerformClick();
                    }
                });
                form.新規保存ToolStripMenuItem_Click(null, EventArgs.Empty);
                Assert.Equal("ファイル名を入力して下さい。", 起動.s_messages[0]);
                Assert.Contains("は既に存在します。", 起動.s_messages[1]);
                Assert.Null(form.s_form_新規保存);
                Assert.Equal("見本2", l.INI_FILE.NAME);
                // The business toolbar's INI list offers it.
                Assert.Contains(Path.DirectorySeparatorChar + "見本2.ini", 起動.部品<ToolStripComboBox>(form, "ファイルTSCB").Items.Cast<string>());

                // The next start offers the new INI beside sample; 見本2 is chosen. Under Mono the
                // saved font name MS UI Gothic of the four background fonts is replaced, with a
                // warning each.
                string[] offered = null;
                起動.操作<INIファイル選択>(f =>
                {
                    ListView lv = 起動.部品<ListView>(f, "ファイル選択LV");
                    offered = lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    lv.Items.Cast<ListViewItem>().First(i => i.Text == "見本2").Selected = true;
                });
                起動.再起動("OK", "OK", "OK", "OK");
                Assert.Contains("sample", offered);
                Assert.Contains("見本2", offered);
                Assert.Equal("見本2", l.INI_FILE.NAME);
                Assert.True(l.b_入力データ非表示);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
