using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    /// <summary>
    /// What the business-job tests do with the running program: menu clicks, map clicks and a
    /// restart on the same copy of the data, so what a job wrote is read back from the file.
    /// </summary>
    static class 業務
    {
        /// <summary>Clicks a menu item of the main form, by its field name.</summary>
        public static void メニュー(sydaVia form, string name)
        {
            起動.部品<ToolStripMenuItem>(form, name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>A left click on the map (press and release) at a point of the map picture box.</summary>
        public static void クリック(sydaVia form, Point p)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            呼ぶ(form, "画面PB_MouseDown", e);
            呼ぶ(form, "画面PB_MouseUp", e);
            Application.DoEvents();
        }

        /// <summary>Calls a private handler of a form.</summary>
        public static void 呼ぶ(object form, string name, object e)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
        }

        /// <summary>The input record whose first name line is the one given.</summary>
        public static Program.INP_DATA データ(string name)
        {
            foreach (Program.INP_DATA d in Program.L.GetInstance().al_DATA)
            {
                if (d.al_name.Count > 0 && ((Program.TEXT)d.al_name[0]).VALUE == name) return d;
            }
            return null;
        }

        /// <summary>A text slot of a record.</summary>
        public static string 項目(Program.INP_DATA d, int n)
        {
            return ((Program.TEXT)d.al_name[n]).VALUE;
        }
    }
}
