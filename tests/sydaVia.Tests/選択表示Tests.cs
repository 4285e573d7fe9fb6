using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 選択表示Tests
    {
        /// <summary>
        /// V8: a Ctrl+drag around the park lists the input records in the rectangle (the park
        /// and the evacuation route; not the route's photo link, nor residents) in 選択表示 and
        /// leaves the scale alone; over an empty spot it only says that nothing is there.
        /// </summary>
        [Fact]
        public void 選択表示_Ctrlドラッグの範囲の入力データを並べる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                ドラッグ(form, 50, 500, 200, 850);
                Assert.Equal("対象入力データが在りません。", form.s_msg);
                Assert.Null(開いている選択表示());

                ドラッグ(form, 620, 410, 1060, 800);
                Assert.Equal(1000, l.i_scale);
                選択表示 f = 開いている選択表示();
                List<string> ids = new List<string>();
                foreach (ListViewItem i in 起動.部品<ListView>(f, "データ").Items) ids.Add(i.Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text);
                ids.Sort();
                Assert.Equal(new[] { "HB A4 見本公園（避難場所）", "HR A2 " }, ids.ToArray());
            }
            finally
            {
                起動.Close();
            }
        }

        static void ドラッグ(sydaVia form, int x1, int y1, int x2, int y2)
        {
            form.s_key_Ctrl = true;
            業務.呼ぶ(form, "画面PB_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            業務.呼ぶ(form, "画面PB_MouseMove", new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            業務.呼ぶ(form, "画面PB_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
            Application.DoEvents();
        }

        static 選択表示 開いている選択表示()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is 選択表示) return (選択表示)f;
            }
            return null;
        }
    }
}
