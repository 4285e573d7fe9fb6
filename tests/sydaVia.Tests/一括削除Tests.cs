using System;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 一括削除Tests
    {
        /// <summary>Chooses an ID in 一括削除 and presses 削除, answering the confirmation.</summary>
        internal static void 削除(sydaVia form, string 項目, string 応答)
        {
            業務.メニュー(form, "一括削除TSMI");
            ComboBox id = 起動.部品<ComboBox>(form.s_form_一括削除, "削除IDCB");
            id.SelectedIndex = id.FindString(項目);
            起動.応答(応答);
            起動.部品<Button>(form.s_form_一括削除, "削除B").PerformClick();
        }

        /// <summary>
        /// The bulk delete by ID: for 背景：JK (11 houses) Cancel keeps them and OK deletes them
        /// all; 入力：TA deletes the three residents and takes them out of the supporter's list;
        /// after a restart the data file holds neither.
        /// </summary>
        [Fact]
        public void 一括削除_選んだIDの全データを確認の後に削除する()
        {
            sydaVia form = 起動.Start();
            try
            {
                Assert.NotEqual("", 業務.項目(業務.データ("田中 太郎"), 7));
                削除(form, "背景：JK", "Cancel");
                Assert.Equal(11, 編集.背景件数("JK"));
                form.s_form_一括削除.Close();
                削除(form, "背景：JK", "OK");
                Assert.Equal(new[] { "11件のデータを削除します。", "11件のデータを削除します。" }, 起動.s_messages.ToArray());
                Assert.Equal(0, 編集.背景件数("JK"));
                Assert.Null(form.s_form_一括削除);
                削除(form, "入力：TA", "OK");
                Assert.Null(業務.データ("山田 花子"));
                Assert.Equal("", 業務.項目(業務.データ("田中 太郎"), 7));

                form = 起動.再起動();
                Assert.Equal(0, 編集.背景件数("JK"));
                Assert.Null(業務.データ("鈴木 トメ"));
                Assert.Equal("", 業務.項目(業務.データ("田中 太郎"), 7));
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
