using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class テキスト入力Tests
    {
        /// <summary>
        /// Pastes the clipboard text with a right click on the first row's text cell. (Mono's own
        /// clipboard round trip keeps only Latin-1 text; Japanese pasted from another program
        /// arrives whole.)
        /// </summary>
        static void 貼り付け(テキスト入力 f, string text)
        {
            Clipboard.SetDataObject(text, true);
            ListView lv = 起動.部品<ListView>(f, "テキストLV");
            Rectangle r = lv.Items[0].SubItems[1].Bounds;
            typeof(テキスト入力).GetMethod("テキストLV_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { lv, new MouseEventArgs(MouseButtons.Right, 1, r.X + 5, r.Y + r.Height / 2, 0) });
        }

        static void 選択(テキスト入力 f, string id)
        {
            // The ID list is filled when the window paints.
            f.Refresh();
            ListBox list = 起動.部品<ListBox>(f, "IDLB");
            for (int i = 0; i < list.Items.Count; i++)
            {
                if (list.Items[i].ToString().StartsWith(id)) list.SelectedIndex = i;
            }
            起動.部品<ListView>(f, "テキストLV").Items[0].Selected = true;
        }

        /// <summary>
        /// E2: 入力▸テキスト入力 opens up to two windows; pasted cells become the list, a map
        /// click sets the place, Ctrl breaks the line, Alt registers it (the list moves on), and a
        /// double click places the next line; both labels are in the data file after a restart.
        /// </summary>
        [Fact]
        public void テキスト入力_貼り付けた行をAltとダブルクリックで登録()
        {
            sydaVia form = 起動.Start();
            Program.L l = Program.L.GetInstance();
            int count = l.al_DATA.Count;
            form.テキスト入力TSMI_Click(null, EventArgs.Empty);
            form.テキスト入力TSMI_Click(null, EventArgs.Empty);
            Assert.NotNull(form.s_form_テキスト入力_2);
            テキスト入力 f = form.s_form_テキスト入力;
            Assert.NotNull(f);
            貼り付け(f, "A101\r\nB202\r\n");
            Assert.Equal(new object[] { "A101", "B202", "" }, f.s_al.ToArray());
            選択(f, "MJ");
            業務.クリック(form, new Point(100, 500));
            編集.キー(form, Keys.ControlKey | Keys.Control);
            編集.キー(form, Keys.Menu | Keys.Alt);
            Assert.Equal("B202", f.s_al[f.s_line]);
            画像表示Tests.ダブルクリック(form, new Point(300, 500));
            Assert.Equal(count + 2, l.al_DATA.Count);

            起動.再起動();
            l = Program.L.GetInstance();
            Assert.Equal(count + 2, l.al_DATA.Count);
            Program.INP_DATA d1 = (Program.INP_DATA)l.al_DATA[count];
            Program.INP_DATA d2 = (Program.INP_DATA)l.al_DATA[count + 1];
            Assert.Equal("MJ", d1.data_class);
            Assert.Equal("A1\r\n01", ((Program.TEXT)d1.al_name[0]).VALUE);
            Assert.Equal("B202", ((Program.TEXT)d2.al_name[0]).VALUE);
        }

        /// <summary>Ticking the delete box of the only row leaves an empty row to paste into.</summary>
        [Fact]
        public void テキスト入力_最後の行を消しても空の行が残る()
        {
            sydaVia form = 起動.Start();
            try
            {
                form.テキスト入力TSMI_Click(null, EventArgs.Empty);
                テキスト入力 f = form.s_form_テキスト入力;
                ListView lv = 起動.部品<ListView>(f, "テキストLV");
                lv.Items[0].Checked = true;
                Assert.Equal(new object[] { "" }, f.s_al.ToArray());
                Assert.Single(lv.Items);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>Alt without a chosen ID registers nothing and says so.</summary>
        [Fact]
        public void テキスト入力_IDがなければAltで登録しない()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                int count = l.al_DATA.Count;
                form.テキスト入力TSMI_Click(null, EventArgs.Empty);
                テキスト入力 f = form.s_form_テキスト入力;
                貼り付け(f, "A101");
                起動.部品<ListView>(f, "テキストLV").Items[0].Selected = true;
                業務.クリック(form, new Point(100, 500));
                起動.応答("OK");
                編集.キー(form, Keys.Menu | Keys.Alt);
                Assert.Equal(new[] { "IDが選択されていません。" }, 起動.s_messages);
                Assert.Equal(count, l.al_DATA.Count);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
