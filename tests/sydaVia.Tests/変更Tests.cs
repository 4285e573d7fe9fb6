using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 変更Tests
    {
        /// <summary>A click on a cell of the list of 変更 (column 3: 緯度経度, 4: テキスト).</summary>
        static void セル(変更 f, string text, int column)
        {
            ListView lv = 起動.部品<ListView>(f, "変更LV");
            foreach (ListViewItem item in lv.Items)
            {
                if (item.SubItems[4].Text != text) continue;
                Rectangle r = item.SubItems[column].Bounds;
                業務.呼ぶ(f, "変更LV_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0));
                return;
            }
            Assert.Fail("no row " + text);
        }

        /// <summary>
        /// The label change job (変更(テキスト)): a click on the text ゴミ集積所 picks it; a new text in
        /// its text cell and 確定 register it; its 緯度経度 cell, a click on the map and 確定 move it
        /// there; 前に戻る puts it back and 次に進む moves it again; the 削除 check of the row of
        /// 見本公園 deletes that record after the confirmation, and the map is drawn again once the form
        /// is closed. After a restart the data file holds the new text at the new place and no 見本公園.
        /// </summary>
        [Fact]
        public void 変更_テキストと位置を変更し前に戻ると次に進むで行き来する()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                form.変更TSMI_Click(null, EventArgs.Empty);
                変更 f = form.s_form_変更;
                Application.DoEvents();
                Rectangle r = 業務.データ("ゴミ集積所").rect;
                業務.クリック(form, new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
                Assert.Equal(Program.Get_入力データ位置_by_データ番号(1), l.i_change_al_pos);

                セル(f, "ゴミ集積所", 4);
                起動.部品<TextBox>(f, "TB2").Text = "資源回収所";
                起動.部品<Button>(f, "確定B").PerformClick();
                Assert.NotNull(業務.データ("資源回収所"));
                Application.DoEvents();

                Program.INP_DATA inp = 編集.入力(1);
                long ido = inp.IDO.BYO10000, keido = inp.KEIDO.BYO10000;
                セル(f, "資源回収所", 3);
                業務.クリック(form, new Point(150, 150));
                起動.部品<Button>(f, "確定B").PerformClick();
                Assert.Equal(new Point(150, 150), 編集.画面(new Program.ITI(編集.入力(1).KEIDO.BYO10000, 編集.入力(1).IDO.BYO10000)));
                long ido2 = 編集.入力(1).IDO.BYO10000;

                編集.キー(form, Keys.Z);
                Assert.Equal(ido, 編集.入力(1).IDO.BYO10000);
                Assert.Equal(keido, 編集.入力(1).KEIDO.BYO10000);
                編集.キー(form, Keys.Y);
                Assert.Equal(ido2, 編集.入力(1).IDO.BYO10000);

                Application.DoEvents();
                // The confirmation; then, should the draw fail, its error and the question to end.
                起動.応答("OK", "OK", "No");
                foreach (ListViewItem item in 起動.部品<ListView>(f, "変更LV").Items)
                {
                    if (item.SubItems[4].Text == "見本公園（避難場所）") item.Checked = true;
                }
                Assert.Equal("削除します。", 起動.s_messages[0]);
                Assert.Null(業務.データ("見本公園（避難場所）"));
                // Closed, the form takes its ID selection away: the next draw of the map reads
                // the 町内会's lists of 対象者 and 支援者, which the delete rebuilds.
                f.Close();
                起動.部品<PictureBox>(form, "画面PB").Refresh();
                Assert.Single(起動.s_messages);

                form = 起動.再起動();
                Assert.Equal("資源回収所", 業務.項目(編集.入力(1), 0));
                Assert.Equal(ido2, 編集.入力(1).IDO.BYO10000);
                Assert.Null(業務.データ("見本公園（避難場所）"));
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
