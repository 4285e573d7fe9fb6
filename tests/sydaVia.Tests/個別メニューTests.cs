using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 個別メニューTests
    {
        /// <summary>
        /// The entries of the shipped menu.txt, as GET_MENU reads them (it reads start.txt and
        /// menu.txt beside the exe, which is the test host here).
        /// </summary>
        static sydaVia 個別起動()
        {
            Program.L l = Program.L.GetInstance();
            l.s_メニュー = new Program.メニュー();
            l.s_メニュー.b_個別起動 = true;
            string[,] menu = { { "1", "HB", "避難場所の入力" }, { "2", "HR", "避難経路の変更" }, { "11", "JK", "住居の入力" }, { "12", "DK", "道路の変更" } };
            for (int i = 0; i < menu.GetLength(0); i++)
            {
                Program.メニュー明細 m = new Program.メニュー明細();
                m.KIND = int.Parse(menu[i, 0]);
                m.ID = menu[i, 1];
                m.見出し = menu[i, 2];
                l.s_メニュー.al_メニュー.Add(m);
            }
            return 起動.Start();
        }

        /// <summary>
        /// B10: the menu.txt entries (個別起動=実行) appear in 入力 as "見出し (ID)"; each opens its
        /// program limited to its ID: データ入力, データ変更 (base points), 背景入力, 背景変更.
        /// </summary>
        [Fact]
        public void 個別メニュー_各項目がそのIDで開く()
        {
            sydaVia form = 個別起動();
            try
            {
                Assert.Equal("避難場所の入力 (HB)", 起動.部品<ToolStripMenuItem>(form, "TSMI_0").Text);
                Assert.True(起動.部品<ToolStripMenuItem>(form, "TSMI_3").Available);
                Assert.False(起動.部品<ToolStripMenuItem>(form, "TSMI_4").Available);

                業務.メニュー(form, "TSMI_0");
                Assert.Equal("HB", form.s_form_データ入力.s_menu.ID);
                業務.メニュー(form, "TSMI_1");
                Assert.Null(form.s_form_データ入力);
                Assert.True(form.s_kiten_disp);
                Assert.Equal("HR", form.s_メニュー明細.ID);
                業務.メニュー(form, "TSMI_2");
                Assert.Equal("JK", form.s_form_背景データ入力.s_menu.ID);
                業務.メニュー(form, "TSMI_3");
                Assert.True(form.s_haikei_maint);
                Assert.Equal("DK", form.s_メニュー明細.ID);
            }
            finally
            {
                起動.Close();
                Program.L.GetInstance().s_メニュー = new Program.メニュー();
            }
        }

        /// <summary>
        /// An entry whose ID fails (here the 支援者ID): with IDエラー=SKIP it stays hidden;
        /// otherwise its message is shown and the program stops.
        /// </summary>
        [Fact]
        public void 個別メニュー_IDエラーはSKIPで隠れ無ければメッセージで終わる()
        {
            sydaVia form = 個別起動();
            try
            {
                Program.L l = Program.L.GetInstance();
                Program.メニュー明細 m = new Program.メニュー明細();
                m.KIND = 1;
                m.ID = "SE";
                m.見出し = "支援者";
                l.s_メニュー.al_メニュー.Add(m);
                form.Set_メニュー();
                Assert.False(起動.部品<ToolStripMenuItem>(form, "TSMI_4").Available);

                l.s_メニュー.b_IDエラー = false;
                起動.応答("OK");
                form.Set_メニュー();
                Assert.Equal("指定されたメニューの ID(SE) が、「助け合いID」です。", 起動.s_messages[0]);
                Assert.True(l.b_stop);
            }
            finally
            {
                起動.Close();
                Program.L.GetInstance().s_メニュー = new Program.メニュー();
            }
        }
    }
}
