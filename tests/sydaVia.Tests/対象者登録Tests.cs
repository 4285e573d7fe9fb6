using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 対象者登録Tests
    {
        /// <summary>
        /// B1: 入力 ▸ 対象者登録, a map click sets the position, the fields are filled from the
        /// lookup lists with a supporter linked, 追加 writes the resident; after a restart it is in
        /// the data file, linked both ways.
        /// </summary>
        [Fact]
        public void 対象者登録_地図で位置を決めて追加すると再起動後も残る()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.メニュー(form, "業務対象者登録TSMI");
                対象者登録 f = form.s_form_対象者登録;
                Assert.NotNull(f);
                業務.クリック(form, new Point(300, 500));
                Assert.NotEqual(0, f.s_inp.IDO.BYO10000);
                起動.部品<TextBox>(f, "氏名TB").Text = "高橋 次郎";
                起動.部品<ListBox>(f, "世帯状況LB").SelectedIndex = 0;
                起動.部品<ListBox>(f, "必要支援事項LB").SelectedIndex = 1;
                起動.部品<ListBox>(f, "支援者LB").SelectedIndex = 0;
                起動.部品<Button>(f, "追加B").PerformClick();
                Assert.Equal("対象者を登録しました。", form.s_msg);

                起動.再起動();
                Program.INP_DATA d = 業務.データ("高橋 次郎");
                Assert.NotNull(d);
                Assert.Equal("TA", d.data_class);
                Assert.Equal("1", 業務.項目(d, 8));
                Assert.Equal("2", 業務.項目(d, 12));
                Program.INP_DATA 支援者 = 業務.データ("田中 太郎");
                Assert.Equal(業務.項目(d, 7), 支援者.データ番号.ToString());
                Assert.Contains(d.データ番号.ToString(), 業務.項目(支援者, 7).Split(','));
                Assert.Equal(4, Program.L.GetInstance().処理町内会.al_対象者.Count);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// The registration menus refuse to open without an association or without their ID,
        /// each with its message (対象者, 支援者, まとめ役, 助け合いマップ).
        /// </summary>
        [Fact]
        public void 登録メニュー_町内会やIDが無いとメッセージ()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                l.st_対象者ID = "";
                l.st_支援者ID = "";
                l.st_まとめ役ID = "";
                l.al_助け合いID.Clear();
                起動.応答("OK", "OK", "OK", "OK");
                業務.メニュー(form, "業務対象者登録TSMI");
                業務.メニュー(form, "業務支援者登録TSMI");
                業務.メニュー(form, "まとめ役登録TSMI");
                業務.メニュー(form, "助け合いマップ登録TSMI");
                l.al_町内会.Clear();
                起動.応答("OK");
                業務.メニュー(form, "業務対象者登録TSMI");
                Assert.Equal(new[] { "対象者IDが設定されていません。", "支援者IDが設定されていません。",
                    "まとめ役IDが設定されていません。", "助け合いIDが設定されていません。", "町内会が設定されていません。" },
                    起動.s_messages.ToArray());
                Assert.Null(form.s_form_対象者登録);
                Assert.Null(form.s_form_支援者登録);
                Assert.Null(form.s_form_まとめ役登録);
                Assert.Null(form.s_form_助け合いマップ登録);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// リンクファイル選択 links a file that is not an image (the help PDF) to the resident with
        /// its absolute path; only image files get a thumbnail.
        /// </summary>
        [Fact]
        public void 対象者登録_画像でないファイルもリンクできる()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.メニュー(form, "業務対象者登録TSMI");
                対象者登録 f = form.s_form_対象者登録;
                string pdf = System.IO.Path.Combine(起動.s_folder, "files", "doc", "ヘルプ.pdf");
                f.s_file = pdf;
                リンクファイル選択 d = new リンクファイル選択();
                d.s_proc = 5;
                d.s_対象者登録 = f;
                d.Show();
                起動.部品<RadioButton>(d, "絶対パス").Checked = true;
                業務.呼ぶ(d, "確定ボタン_Click", System.EventArgs.Empty);
                Assert.Equal(pdf, f.s_inp.file_name);
                Assert.Null(f.s_inp.image);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
