using System;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 前に戻る次に進むTests
    {
        /// <summary>
        /// Undo and redo: after a text change (見本町公民館 → 見本町集会所) and the bulk delete of
        /// MJ, Z twice takes back the delete and then the change, and 前に戻る is then disabled;
        /// 次に進む does the change again. After a restart the data file holds the changed text
        /// and the MJ text that the undo wrote back.
        /// </summary>
        [Fact]
        public void 前に戻る次に進む_ZとYで戻し進めデータファイルにも書く()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                form.業務テキスト変更TSMI_Click(null, EventArgs.Empty);
                テキスト変更Tests.変更(form, 編集.背景(18).文字範囲, "見本町集会所");
                form.s_form_テキスト変更.Close();
                一括削除Tests.削除(form, "入力：MJ", "OK");
                Assert.Null(業務.データ("ゴミ集積所"));

                編集.キー(form, Keys.Z);
                Assert.NotNull(業務.データ("ゴミ集積所"));
                Assert.Equal("見本町集会所", ((Program.TEXT)編集.背景(18).al_name[0]).VALUE);
                編集.キー(form, Keys.Z);
                Assert.Equal("見本町公民館", ((Program.TEXT)編集.背景(18).al_name[0]).VALUE);
                Assert.False(起動.部品<ToolStripLabel>(form, "UNDOL").Enabled);
                Assert.True(起動.部品<ToolStripLabel>(form, "REDOL").Enabled);

                業務.呼ぶ(form, "業務REDOL_Click", EventArgs.Empty);
                Assert.Equal("見本町集会所", ((Program.TEXT)編集.背景(18).al_name[0]).VALUE);
                Assert.NotNull(業務.データ("ゴミ集積所"));
                Assert.Equal(0, l.i_POS);

                form = 起動.再起動();
                Assert.Equal("見本町集会所", ((Program.TEXT)編集.背景(18).al_name[0]).VALUE);
                Assert.NotNull(業務.データ("ゴミ集積所"));
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
