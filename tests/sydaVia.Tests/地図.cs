using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    /// <summary>
    /// The user's input on the main window as the program receives it: the map's own
    /// MouseDown/MouseUp/MouseDoubleClick handlers and the form's KeyDown/KeyUp (KeyPreview).
    /// </summary>
    static class 地図
    {
        /// <summary>
        /// One handler call. The events of a gesture follow each other with no message pumped in
        /// between, so a move of the real pointer over the window can't turn a click into a drag.
        /// </summary>
        static void 呼出(string name, object e)
        {
            typeof(sydaVia).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sydaVia.Form_sydaVia, new object[] { null, e });
        }

        /// <summary>The map drawn now (the base points of what is shown are placed by the drawing).</summary>
        public static void 描画()
        {
            起動.部品<PictureBox>(sydaVia.Form_sydaVia, "画面PB").Refresh();
        }

        /// <summary>A left click on the map.</summary>
        public static void クリック(Point p)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            呼出("画面PB_MouseDown", e);
            呼出("画面PB_MouseUp", e);
            Application.DoEvents();
        }

        /// <summary>A left double click on the map: press, release, press, double click, release.</summary>
        public static void ダブルクリック(Point p)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0);
            呼出("画面PB_MouseDown", e);
            呼出("画面PB_MouseUp", e);
            呼出("画面PB_MouseDown", e);
            呼出("画面PB_MouseDoubleClick", e);
            呼出("画面PB_MouseUp", e);
            Application.DoEvents();
        }

        /// <summary>A key pressed on the main window (with its modifier flags, e.g. Keys.Menu | Keys.Alt).</summary>
        public static void 押す(Keys keys)
        {
            呼出("sydaVia_KeyDown", new KeyEventArgs(keys));
            Application.DoEvents();
        }

        /// <summary>The key released again.</summary>
        public static void 離す(Keys key)
        {
            呼出("sydaVia_KeyUp", new KeyEventArgs(key));
            Application.DoEvents();
        }

        /// <summary>
        /// Ends the program and starts it again on the same data file (INITIAL reads it anew).
        /// </summary>
        public static Program.L 再起動()
        {
            起動.Close();
            Program.L l = Program.L.GetInstance();
            l.b_stop = false;
            l.st_ERR = "";
            Program.INITIAL();
            Assert.True(l.st_ERR == "", l.st_ERR);
            return l;
        }
    }
}
