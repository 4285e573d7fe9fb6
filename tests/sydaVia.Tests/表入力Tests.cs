using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 表入力Tests
    {
        /// <summary>
        /// E4: 入力▸表入力, a map click gives the start point, an ID and 3 × 2 cells are chosen,
        /// 確定 writes the outline and the dividers; they are in the data file after a restart.
        /// </summary>
        [Fact]
        public void 表入力_クリックした位置に表を登録()
        {
            sydaVia form = 起動.Start();
            Program.L l = Program.L.GetInstance();
            int count = l.al_DATA.Count;
            form.表入力TSMI_Click(null, EventArgs.Empty);
            表入力 f = form.s_form_表入力;
            業務.クリック(form, new Point(100, 500));
            f.Refresh();
            起動.部品<ListBox>(f, "IDLB").SelectedItem = "MJ(注記)";
            起動.部品<NumericUpDown>(f, "幅分割数UD").Value = 3;
            起動.部品<NumericUpDown>(f, "縦分割数UD").Value = 2;
            起動.部品<Button>(f, "確定B").PerformClick();
            Assert.Equal("表データを登録しました。", form.s_msg);

            起動.再起動();
            l = Program.L.GetInstance();
            Assert.Equal(count + 4, l.al_DATA.Count);
            Program.INP_DATA outline = (Program.INP_DATA)l.al_DATA[count];
            Assert.Equal("MJ", outline.data_class);
            Assert.Equal("A3", outline.w_attr);
            Assert.Equal(5, outline.al_pos.Count);
            Assert.Equal("A2", ((Program.INP_DATA)l.al_DATA[count + 3]).w_attr);
        }

        /// <summary>確定 without an ID or without a start point writes nothing.</summary>
        [Fact]
        public void 表入力_IDと開始点がなければ登録しない()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                int count = l.al_DATA.Count;
                form.表入力TSMI_Click(null, EventArgs.Empty);
                表入力 f = form.s_form_表入力;
                Button 確定 = 起動.部品<Button>(f, "確定B");
                起動.応答("OK", "OK");
                確定.PerformClick();
                起動.部品<ListBox>(f, "IDLB").SelectedItem = "MJ(注記)";
                確定.PerformClick();
                Assert.Equal(new[] { "IDを選択して下さい。", "開始点緯度を入力して下さい。" }, 起動.s_messages);
                Assert.Equal(count, l.al_DATA.Count);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
