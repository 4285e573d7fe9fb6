using System.IO;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 起動Tests
    {
        /// <summary>
        /// The start job: the main window opens on the sample data with its records loaded and
        /// drawn, the date and scale in the status bar.
        /// </summary>
        [Fact]
        public void 起動_サンプルデータで主画面が開く()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                Assert.Same(form, sydaVia.Form_sydaVia);
                Assert.NotEqual("", 起動.部品<ToolStripStatusLabel>(form, "日時L").Text);
                Assert.Contains("表示スケール( 1/1000 )", 起動.部品<ToolStripStatusLabel>(form, "スケールL").Text);
                // The sample data: 18 background records (roads, houses, place names), 8 input
                // records, among them 3 residents and their supporter, each drawn with its circle,
                // and a photo linked from files/doc.
                Assert.Equal(18, l.al_DISP.Count);
                Assert.Equal(8, l.al_DATA.Count);
                Assert.Equal(3, l.処理町内会.al_対象者.Count);
                Assert.Equal(1, l.処理町内会.al_支援者.Count);
                foreach (Program.INP_DATA d in l.al_DATA)
                {
                    if (d.w_attr == "C1") Assert.True(d.半径 > 0, d.data_class + d.データ番号);
                }
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// An INI with a 助け合いID beside the 対象者ID, 支援者ID and まとめ役ID starts, and
        /// al_助け合いID keeps all four IDs after the 助け合いID's check.
        /// </summary>
        [Fact]
        public void 起動_助け合いIDと支援者IDのINIで起動する()
        {
            Program.L l = 起動.Initial();
            string ini = Path.Combine(起動.s_folder, "files", "ini_file", "sample.ini");
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("会=町内会", "会=町内会\r\n助け合いID=FK"));
            l.st_ERR = "";
            Program.INITIAL();
            Assert.True(l.st_ERR == "", l.st_ERR);
            Assert.Equal(new object[] { "FK", "SE", "TA", "MA" }, l.al_助け合いID.ToArray());
        }
    }
}
