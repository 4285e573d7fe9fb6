using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class データ複写Tests
    {
        static Point 中(Rectangle r)
        {
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        /// <summary>
        /// The data copy job: clicks mark the house JK 12 (on its edge), the text 見本町公民館 and
        /// the text ゴミ集積所; 複写 puts them on the clipboard as three TSV lines; 貼り付け is refused
        /// while 重複チェック finds the same base points, and without it adds three new records (the
        /// two texts have no coordinates); the clipboard is then emptied; 削除 deletes the marked
        /// originals. After a restart the data file holds the copies and not the originals.
        /// </summary>
        [Fact]
        public void データ複写_印を付けたデータを複写して貼り付け元を削除する()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                業務.呼ぶ(form, "データ複写TSMI_Click", EventArgs.Empty);
                データ複写 f = form.s_form_データ複写;
                int disp = l.al_DISP.Count, data = l.al_DATA.Count;
                Point a = 編集.画面((Program.ITI)編集.背景(12).al_pos[0]), b = 編集.画面((Program.ITI)編集.背景(12).al_pos[1]);
                業務.クリック(form, new Point((a.X + b.X) / 2, a.Y));
                業務.クリック(form, 中(編集.背景(18).rect));
                業務.クリック(form, 中(業務.データ("ゴミ集積所").rect));
                Application.DoEvents();

                起動.部品<Button>(f, "複写B").PerformClick();
                string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("背景\t", lines[0]);
                Assert.Contains("\t見本町公民館\t0", lines[1]);
                Assert.StartsWith("入力\t", lines[2]);

                起動.応答("OK", "OK");
                起動.部品<Button>(f, "貼り付けB").PerformClick();
                起動.部品<CheckBox>(f, "重複チェック").Checked = false;
                起動.部品<Button>(f, "貼り付けB").PerformClick();
                Assert.Equal(disp + 2, l.al_DISP.Count);
                Assert.Equal(data + 1, l.al_DATA.Count);
                起動.部品<Button>(f, "貼り付けB").PerformClick();
                Assert.Equal(new[] { "背景データの基点が重複しています。", "クリップボードがテキストでありません。" }, 起動.s_messages.ToArray());

                起動.応答("OK");
                起動.部品<Button>(f, "削除B").PerformClick();
                Assert.Null(編集.背景(12));
                Assert.Null(編集.背景(18));
                Assert.Null(編集.入力(1));

                form = 起動.再起動();
                Assert.Equal(disp, l.al_DISP.Count);
                Assert.Equal(data, l.al_DATA.Count);
                Assert.Null(編集.背景(12));
                Assert.NotNull(業務.データ("ゴミ集積所"));
                Assert.Equal(1, 編集.背景件数("KO"));
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// A clipboard text of one character is refused as neither 背景 nor 入力, and the next
        /// 貼り付け is still taken.
        /// </summary>
        [Fact]
        public void データ複写_一文字のクリップボードは背景入力以外として断る()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.呼ぶ(form, "データ複写TSMI_Click", EventArgs.Empty);
                Clipboard.SetText("a");
                起動.応答("OK", "OK");
                起動.部品<Button>(form.s_form_データ複写, "貼り付けB").PerformClick();
                起動.部品<Button>(form.s_form_データ複写, "貼り付けB").PerformClick();
                Assert.Equal(new[] { "「背景」,「入力」以外のデータです。", "「背景」,「入力」以外のデータです。" }, 起動.s_messages.ToArray());
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
