using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class データ入力Tests
    {
        static void ID選択(ListBox list, string id)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                if (list.Items[i].ToString().StartsWith(id)) list.SelectedIndex = i;
            }
        }

        /// <summary>
        /// E1: 入力▸データ入力, a map click sets the base point, 線・面入力開始 and clicks add the
        /// points, a double click ends the line, 登録 writes it; it is in the data file after a
        /// restart. The sample's [アイコン] entry is loaded for アイコン選択.
        /// </summary>
        [Fact]
        public void データ入力_線を地図のクリックで入力して登録()
        {
            sydaVia form = 起動.Start();
            Program.L l = Program.L.GetInstance();
            Assert.NotNull(((Program.ICON)l.al_ICON[0]).image);
            int count = l.al_DATA.Count;
            form.データ入力ToolStripMenuItem_Click(null, EventArgs.Empty);
            データ入力 f = form.s_form_データ入力;
            業務.クリック(form, new Point(100, 500));
            ID選択(起動.部品<ListBox>(f, "ID"), "HR");
            起動.部品<Button>(f, "線分入力").PerformClick();
            業務.クリック(form, new Point(100, 500));
            業務.クリック(form, new Point(200, 500));
            画像表示Tests.ダブルクリック(form, new Point(200, 560));
            起動.部品<Button>(f, "登録").PerformClick();
            Assert.Equal("入力データを登録しました。", form.s_msg);
            Assert.Equal(count + 1, l.al_DATA.Count);

            起動.再起動();
            l = Program.L.GetInstance();
            Assert.Equal(count + 1, l.al_DATA.Count);
            Program.INP_DATA d = (Program.INP_DATA)l.al_DATA[l.al_DATA.Count - 1];
            Assert.Equal("HR", d.data_class);
            Assert.Equal("A2", d.w_attr);
            Assert.Equal(3, d.al_pos.Count);
        }

        /// <summary>
        /// 登録 refuses a record without base point, without ID, without any data, and a line
        /// without its end point, each with the program's message, and writes nothing.
        /// </summary>
        [Fact]
        public void データ入力_基点_ID_データ_終点がなければ登録しない()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                int count = l.al_DATA.Count;
                form.データ入力ToolStripMenuItem_Click(null, EventArgs.Empty);
                データ入力 f = form.s_form_データ入力;
                Button 登録 = 起動.部品<Button>(f, "登録");
                起動.応答("OK", "OK", "OK", "OK");
                登録.PerformClick();
                業務.クリック(form, new Point(100, 500));
                登録.PerformClick();
                ID選択(起動.部品<ListBox>(f, "ID"), "HR");
                登録.PerformClick();
                起動.部品<Button>(f, "線分入力").PerformClick();
                業務.クリック(form, new Point(100, 500));
                業務.クリック(form, new Point(200, 500));
                登録.PerformClick();
                Assert.Equal(new[] { "基点緯度を入力して下さい。", "ID を選択して下さい。", "表示データを設定して下さい。", "終了座標が入力されていません。" }, 起動.s_messages);
                Assert.Equal(count, l.al_DATA.Count);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// The free-space scan of the data file's sector bitmap: a free sector in the last bit of
        /// the last byte, and a free run that goes on from bit 7 into the next byte.
        /// </summary>
        [Fact]
        public void 空き領域_ビットマップの末尾と次のバイトへ続く空き()
        {
            Program.BIT_MAP bm = new Program.BIT_MAP();
            bm.EMPTY_SET(new byte[] { 0xFE });
            Assert.Equal(1, ((Program.EMPTY)bm.al[0]).LEN);
            bm.EMPTY_SET(new byte[] { 0xFE, 0x3F });
            Program.EMPTY e = (Program.EMPTY)bm.al[0];
            Assert.Equal(new[] { 0, 7, 3 }, new[] { e.COUNT, e.POSITION, e.LEN });
        }
    }
}
