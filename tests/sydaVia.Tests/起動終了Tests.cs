using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    /// <summary>
    /// The startup and session jobs on the shipped sample data: the project menu (start.txt), the
    /// INI selection, the data file password, exit, switching INI or pattern from the business
    /// toolbar, CHANGE.dat.
    /// </summary>
    public class 起動終了Tests
    {
        /// <summary>Types a password into the prompt and presses Enter.</summary>
        static void 入力(DBパスワード入力 f, string password)
        {
            起動.部品<TextBox>(f, "PWTB").Text = password;
            typeof(DBパスワード入力).GetMethod("PWTB_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { null, new KeyEventArgs(Keys.Return) });
        }

        static void 押す(Form f, string button)
        {
            起動.部品<Button>(f, button).PerformClick();
        }

        /// <summary>Clicks the tile of the INI selection shown with that name.</summary>
        static void 選ぶ(INIファイル選択 f, string name)
        {
            起動.部品<ListView>(f, "ファイル選択LV").Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
        }

        /// <summary>The input IDs the last paint drew.</summary>
        static string[] 描画ID()
        {
            return Program.L.GetInstance().al_表示順.Cast<Program.QUEUE>().Where(q => q.INT[1] == 2).Select(q => q.STR[0]).ToArray();
        }

        /// <summary>
        /// S2: start.txt lists two projects; the menu shows a button for each and the first one
        /// starts with the sample INI, which ID表示 names.
        /// </summary>
        [Fact]
        public void プロジェクトメニュー_選んだプロジェクトで起動する()
        {
            string[] buttons = null;
            起動.操作<menu>(m =>
            {
                buttons = new[] { "ボタン1B", "ボタン2B", "ボタン3B" }.Where(b => 起動.部品<Button>(m, b).Visible)
                    .Select(b => 起動.部品<Button>(m, b).Text).ToArray();
                押す(m, "ボタン1B");
            });
            sydaVia form = 起動.Start(null, true);
            try
            {
                Program.L l = Program.L.GetInstance();
                Assert.Equal(new[] { "見本", "練習（パスワード付き）" }, buttons);
                Assert.Equal("sample.ini", l.INI_FILE.FileName);
                Assert.Equal(8, l.al_DATA.Count);
                // The project's INI is the one of the INI list: ID表示 names it.
                業務.メニュー(form, "ID表示TSMI");
                Assert.Equal("処理INIFile：sample", 起動.部品<Label>(form.s_form_ID表示, "処理INIFile名L").Text);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// S2: a start.txt line without "=" and a project whose INI does not exist each stop the
        /// start with their message.
        /// </summary>
        [Fact]
        public void プロジェクトメニュー_startファイルの誤り()
        {
            Program.L l = 起動.Initial();
            string start = Path.Combine(起動.s_folder, "files", "start.txt");
            File.WriteAllText(start, "PASSWORD=\nsample\n");
            Program.GET_MENU();
            Assert.Equal("start File (=) エラー", l.st_ERR);

            // GET_MENU leaves the file open when it stops: the next case on a fresh copy.
            l = 起動.Initial();
            start = Path.Combine(起動.s_folder, "files", "start.txt");
            File.WriteAllText(start, "無い=.\\ini_file\\無い\n", Encoding.GetEncoding(932));
            Program.GET_MENU();
            Assert.StartsWith("start File ini_File(", l.st_ERR);
            Assert.EndsWith("無い.ini) エラー", l.st_ERR);
        }

        /// <summary>
        /// S3: with several INIs (one in a folder) and no projects the INI selection opens; hovering
        /// the sample shows its コメント, the folder opens and 上位へ goes back up; choosing the
        /// sample starts with it. Closing the window without a choice stops the program.
        /// </summary>
        [Fact]
        public void INIファイル選択_選んだINIで起動する()
        {
            string tiles = "", tip = "", folder = "";
            bool up = true;
            起動.操作<INIファイル選択>(f =>
            {
                ListView lv = 起動.部品<ListView>(f, "ファイル選択LV");
                tiles = string.Join(",", lv.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t, StringComparer.Ordinal));
                typeof(INIファイル選択).GetMethod("ファイル選択LV_ItemMouseHover", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { lv, new ListViewItemMouseHoverEventArgs(lv.Items.Cast<ListViewItem>().First(i => i.Text == "sample")) });
                tip = f.s_form_ポップアップ.s_msg;
                選ぶ(f, "練習");
                folder = string.Join(",", lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                up = 起動.部品<Button>(f, "上位B").Enabled;
                押す(f, "上位B");
                選ぶ(f, "sample");
            });
            sydaVia form = 起動.Start(null);
            try
            {
                Program.L l = Program.L.GetInstance();
                Assert.Equal("fukushi,sample,練習", tiles);
                Assert.StartsWith("見本町の見本データです。", tip);
                Assert.Equal("練習", folder);
                Assert.True(up);
                Assert.Equal("sample.ini", l.INI_FILE.FileName);
                Assert.Equal(8, l.al_DATA.Count);

                起動.操作<INIファイル選択>(f => f.Close());
                Assert.True(起動.Initial(null).b_stop);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// S4: the practice data file holds a password; the prompt opens it with the right one.
        /// On the next start a matching PASSWORD= line in start.txt skips the prompt.
        /// </summary>
        [Fact]
        public void DBパスワード入力_正しいパスワードで開く()
        {
            起動.操作<DBパスワード入力>(f => 入力(f, "renshu"));
            Program.L l = 起動.Initial("練習.ini");
            Assert.Equal("", l.st_ERR);
            Assert.Equal("住宅配置図（練習）", l.s001);

            // Had the prompt opened, the guard would have closed it, which aborts the start.
            File.WriteAllText(Path.Combine(起動.s_folder, "files", "start.txt"), "PASSWORD=renshu\n");
            Timer guard = 起動.操作<DBパスワード入力>(f => f.Close());
            l.al_PW.Clear();
            Program.GET_MENU();
            Program.INITIAL();
            guard.Stop();
            Assert.Equal("", l.st_ERR);
        }

        /// <summary>
        /// S4: a blank and a wrong (case differs) password are refused with their messages and
        /// the prompt stays open; closing it aborts the start.
        /// </summary>
        [Fact]
        public void DBパスワード入力_空白と誤りは拒否され閉じると中止()
        {
            bool open = false;
            起動.操作<DBパスワード入力>(f =>
            {
                起動.応答("OK", "OK");
                入力(f, " ");
                入力(f, "RENSHU");
                open = f.Visible;
                f.Close();
            });
            Program.L l = 起動.Initial("練習.ini");
            Assert.Equal(new[] { "パスワードがありません。", "パスワードが一致しません。" }, 起動.s_messages.ToArray());
            Assert.True(open);
            Assert.Equal("中止要求されました。", l.st_ERR);
        }

        /// <summary>
        /// S6 with one INI: 終了 warns of the unsaved INI (No keeps the program running), then
        /// asks "終了します。" and closes the main window.
        /// </summary>
        [Fact]
        public void 終了_未保存の警告の後に終了する()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                l.b_inifile_change = true;
                起動.応答("No");
                起動.部品<ToolStripLabel>(form, "終了L").PerformClick();
                Assert.False(form.IsDisposed);

                起動.応答("Yes", "Yes");
                起動.部品<ToolStripLabel>(form, "業務終了TSL").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "ini_File情報が未保存です。このまま終了しますか？", "ini_File情報が未保存です。このまま終了しますか？", "終了します。" },
                    起動.s_messages.ToArray());
                Assert.True(form.IsDisposed);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// S6 with two projects: 終了 goes back to the project menu, whose 終了 ends the program.
        /// With several INIs and no projects the window's close box asks "他のファイルを選択しますか？";
        /// Yes reloads with the INI chosen and the window stays.
        /// </summary>
        [Fact]
        public void 終了_プロジェクトメニューとINIファイル選択に戻る()
        {
            起動.操作<menu>(m => 押す(m, "ボタン1B"));
            sydaVia form = 起動.Start(null, true);
            try
            {
                Program.L l = Program.L.GetInstance();
                起動.操作<menu>(m => 押す(m, "終了B"));
                起動.部品<ToolStripLabel>(form, "終了L").PerformClick();
                Application.DoEvents();
                Assert.True(form.IsDisposed);
                Assert.Equal(-1, l.i_スタートメニュー);

                起動.操作<INIファイル選択>(f => 選ぶ(f, "sample"));
                form = 起動.Start(null);
                l.i_scale = 500;
                起動.応答("Yes");
                起動.操作<INIファイル選択>(f => 選ぶ(f, "sample"));
                form.Close();
                Application.DoEvents();
                Assert.Equal(new[] { "他のファイルを選択しますか？" }, 起動.s_messages.ToArray());
                Assert.False(form.IsDisposed);
                Assert.Equal("", l.st_ERR);
                Assert.Equal(1000, l.i_scale);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// S7: choosing the practice INI in ファイルTSCB reloads the map with it, after its
        /// password.
        /// </summary>
        [Fact]
        public void ファイル切替_選んだINIで地図を読み直す()
        {
            起動.操作<menu>(m => 押す(m, "ボタン1B"));
            sydaVia form = 起動.Start(null, true);
            try
            {
                Program.L l = Program.L.GetInstance();
                ToolStripComboBox cb = 起動.部品<ToolStripComboBox>(form, "ファイルTSCB");
                int i = cb.Items.Cast<string>().ToList().FindIndex(t => t.EndsWith("練習.ini"));
                起動.操作<DBパスワード入力>(f => 入力(f, "renshu"));
                cb.SelectedIndex = i;
                Assert.Equal("", l.st_ERR);
                Assert.Equal("練習.ini", l.INI_FILE.FileName);
                Assert.Equal("住宅配置図（練習）", l.s001);
                Assert.Empty(l.al_DATA);
                Assert.Equal(i, cb.SelectedIndex);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>S8: choosing a [PATTERN] entry in 業務TSCB redraws with that pattern's IDs only.</summary>
        [Fact]
        public void パターン切替_選んだパターンのIDだけを描く()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                ToolStripComboBox cb = 起動.部品<ToolStripComboBox>(form, "業務TSCB");
                Assert.Equal(new object[] { "避難", "見守り" }, cb.Items.Cast<object>().ToArray());
                Assert.Contains("TA", 描画ID());
                cb.SelectedIndex = 0;
                form.Refresh();
                Application.DoEvents();
                Assert.Equal("避難", l.st_BASE_PATTERN);
                Assert.Equal(new[] { "HB", "HR", "MJ" }, 描画ID());
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// S9: with CHANGE=Y a CHANGE.dat beside the exe moves the view, sets the scale and the
        /// time, and is deleted; a line whose value does not parse is deleted and changes nothing.
        /// </summary>
        [Fact]
        public void CHANGE_datで表示が変わりファイルは消される()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                string change = Path.Combine(起動.s_folder, "CHANGE.dat");
                File.WriteAllText(change, "START=北緯35度 40分 11秒,東経139度 45分 14秒,SCALE=500,TIME=2020/01/01 10:00:00\n");
                for (int i = 0; i < 100 && File.Exists(change); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                form.Refresh();
                Application.DoEvents();
                Assert.False(File.Exists(change));
                Assert.Equal((35 * 3600 + 40 * 60 + 11) * 10000L, l.disp_center.ido);
                Assert.Equal((139 * 3600 + 45 * 60 + 14) * 10000L, l.disp_center.keido);
                Assert.Equal(500, l.i_scale);
                Assert.StartsWith("2020/1/1 10:", 起動.部品<ToolStripStatusLabel>(form, "日時L").Text);

                File.WriteAllText(change, "SCALE=abc\n");
                for (int i = 0; i < 100 && File.Exists(change); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.False(File.Exists(change));
                Assert.Equal(500, l.i_scale);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
