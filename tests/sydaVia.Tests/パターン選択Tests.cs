using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class パターン選択Tests
    {
        /// <summary>
        /// The pattern selection job: the window takes the first pattern (避難: the evacuation
        /// IDs, so no residents); choosing 見守り draws the residents and supporters (TA, SE) and
        /// leaves the evacuation route (HR) out of the next paint.
        /// </summary>
        [Fact]
        public void パターン選択_選んだパターンのIDだけが描かれる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                起動.部品<ToolStripMenuItem>(form, "パターン選択TSMI").PerformClick();
                Application.DoEvents();
                パターン選択 f = パターン選択.s_Form_パターン選択;
                f.Refresh();
                Assert.Equal("避難", l.st_BASE_PATTERN);
                form.Refresh();
                Assert.DoesNotContain(l.al_表示順.ToArray(), q => ((Program.QUEUE)q).STR[0] == "TA");

                起動.部品<ListBox>(f, "パターンList").SelectedIndex = 1;
                Assert.Equal("見守り", l.st_BASE_PATTERN);
                Assert.True(l.b_inifile_change);
                form.Refresh();
                Application.DoEvents();
                Assert.Contains(l.al_表示順.ToArray(), q => ((Program.QUEUE)q).STR[0] == "TA");
                Assert.Contains(l.al_表示順.ToArray(), q => ((Program.QUEUE)q).STR[0] == "SE");
                Assert.DoesNotContain(l.al_表示順.ToArray(), q => ((Program.QUEUE)q).STR[0] == "HR");
                Assert.Equal(-1, form.CheckInpID("HR"));
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
