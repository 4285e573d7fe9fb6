using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class テキスト変更Tests
    {
        /// <summary>
        /// In the open テキスト変更 window: a click in the middle of the box a text is drawn in
        /// picks it, its first line becomes the new text and 変更 registers it.
        /// </summary>
        internal static void 変更(sydaVia form, Point[] 範囲, string text)
        {
            業務.クリック(form, new Point((範囲[0].X + 範囲[2].X) / 2, (範囲[0].Y + 範囲[2].Y) / 2));
            起動.部品<TextBox>(form.s_form_テキスト変更, "テキストTB").Text = text;
            起動.部品<Button>(form.s_form_テキスト変更, "テキスト変更B").PerformClick();
        }

        /// <summary>
        /// The text change job: 変更 with nothing picked is refused; the input text ゴミ集積所 (MJ)
        /// and the background text 見本町公民館 (KO) are picked by a click, get a new text and are
        /// registered; after a restart the data file holds both new texts.
        /// </summary>
        [Fact]
        public void テキスト変更_入力と背景のテキストをクリックで選び変更する()
        {
            sydaVia form = 起動.Start();
            try
            {
                form.業務テキスト変更TSMI_Click(null, EventArgs.Empty);
                起動.応答("OK");
                起動.部品<Button>(form.s_form_テキスト変更, "テキスト変更B").PerformClick();
                Assert.Equal("テキスト変更データが選択されていません。", 起動.s_messages[0]);

                変更(form, 業務.データ("ゴミ集積所").文字範囲, "資源回収所");
                Assert.True(form.s_form_テキスト変更.s_入力);
                変更(form, 編集.背景(18).文字範囲, "見本町集会所");
                Assert.False(form.s_form_テキスト変更.s_入力);

                form = 起動.再起動();
                Assert.Null(業務.データ("ゴミ集積所"));
                Assert.NotNull(業務.データ("資源回収所"));
                Assert.Equal("見本町集会所", ((Program.TEXT)編集.背景(18).al_name[0]).VALUE);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
