using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 背景入力Tests
    {
        /// <summary>
        /// E5: 入力▸背景入力, a map click sets the base point, 住居 is chosen, clicks add the
        /// corners and a Ctrl+click closes the outline, 登録 writes it; it is in the data file
        /// after a restart.
        /// </summary>
        [Fact]
        public void 背景入力_Ctrlクリックで閉じた住居を登録()
        {
            sydaVia form = 起動.Start();
            Program.L l = Program.L.GetInstance();
            int count = l.al_DISP.Count;
            form.背景入力MI_Click(null, EventArgs.Empty);
            背景入力 f = form.s_form_背景データ入力;
            業務.クリック(form, new Point(100, 500));
            起動.部品<ListBox>(f, "ID").SelectedIndex = 4;
            業務.クリック(form, new Point(100, 500));
            業務.クリック(form, new Point(160, 500));
            業務.クリック(form, new Point(160, 540));
            業務.呼ぶ(form, "sydaVia_KeyDown", new KeyEventArgs(Keys.ControlKey | Keys.Control));
            業務.クリック(form, new Point(100, 540));
            業務.呼ぶ(form, "sydaVia_KeyUp", new KeyEventArgs(Keys.None));
            起動.部品<Button>(f, "登録").PerformClick();
            Assert.Equal("背景入力データを登録しました。", form.s_msg);

            起動.再起動();
            l = Program.L.GetInstance();
            Assert.Equal(count + 1, l.al_DISP.Count);
            Program.DISP_DATA d = (Program.DISP_DATA)l.al_DISP[count];
            Assert.Equal("JK", d.data_class);
            Assert.Equal(5, d.al_pos.Count);
            Assert.Equal(((Program.ITI)d.al_pos[0]).ido, ((Program.ITI)d.al_pos[4]).ido);
            Assert.Equal(((Program.ITI)d.al_pos[0]).keido, ((Program.ITI)d.al_pos[4]).keido);
        }

        /// <summary>
        /// 登録 refuses a record without base point, without any data and a line without its
        /// end point, and writes nothing.
        /// </summary>
        [Fact]
        public void 背景入力_基点_データ_終点がなければ登録しない()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                int count = l.al_DISP.Count;
                form.背景入力MI_Click(null, EventArgs.Empty);
                背景入力 f = form.s_form_背景データ入力;
                Button 登録 = 起動.部品<Button>(f, "登録");
                起動.応答("OK", "OK", "OK");
                登録.PerformClick();
                業務.クリック(form, new Point(100, 500));
                起動.部品<ListBox>(f, "ID").SelectedIndex = 4;
                登録.PerformClick();
                業務.クリック(form, new Point(100, 500));
                業務.クリック(form, new Point(160, 500));
                登録.PerformClick();
                Assert.Equal(new[] { "基点緯度を入力して下さい。", "表示データを設定して下さい。", "終了座標が入力されていません。" }, 起動.s_messages);
                Assert.Equal(count, l.al_DISP.Count);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
