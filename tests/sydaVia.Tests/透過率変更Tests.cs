using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 透過率変更Tests
    {
        /// <summary>
        /// V5: the 透過率変更 slider sets the main window's opacity (10 of 40 steps: 0.75) and
        /// shows it; closing asks whether to put it back, and Yes makes the window opaque again.
        /// </summary>
        [Fact]
        public void 透過率変更_スライダで主画面が透ける()
        {
            sydaVia form = 起動.Start();
            try
            {
                業務.メニュー(form, "透過率変更画面TSMI");
                透過率変更 f = 透過率変更.s_Form_透過率変更;
                TrackBar tb = 起動.部品<TrackBar>(f, "透過率");
                tb.Value = 10;
                typeof(透過率変更).GetMethod("透過率_Scroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { tb, EventArgs.Empty });
                Assert.Equal(0.75, form.Opacity, 3);
                Assert.Equal("設定値：0.75", 起動.部品<Label>(f, "設定値").Text);
                起動.応答("Yes");
                f.Close();
                Application.DoEvents();
                Assert.Equal(new[] { "透過率を戻しますか？" }, 起動.s_messages.ToArray());
                Assert.Equal(1, form.Opacity);
                Assert.False(form.s_透過率変更_show);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
