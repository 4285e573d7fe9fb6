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
                Assert.Contains("表示スケール", 起動.部品<ToolStripStatusLabel>(form, "スケールL").Text);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
