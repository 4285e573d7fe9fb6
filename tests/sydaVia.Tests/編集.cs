using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia.Tests
{
    /// <summary>
    /// What the editing-job tests do with the running program beyond 業務: keys on the main window,
    /// drags on the map, and the records by data number.
    /// </summary>
    static class 編集
    {
        /// <summary>A key pressed and let go on the main window (KeyPreview), e.g. Z and Y.</summary>
        public static void キー(sydaVia form, Keys key)
        {
            業務.呼ぶ(form, "sydaVia_KeyDown", new KeyEventArgs(key));
            業務.呼ぶ(form, "sydaVia_KeyUp", new KeyEventArgs(Keys.None));
            Application.DoEvents();
        }

        /// <summary>A left drag on the map from one point to another, with a modifier key held (Keys.None: none).</summary>
        public static void ドラッグ(sydaVia form, Point from, Point to, Keys 修飾)
        {
            if (修飾 != Keys.None) 業務.呼ぶ(form, "sydaVia_KeyDown", new KeyEventArgs(修飾));
            業務.呼ぶ(form, "画面PB_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            業務.呼ぶ(form, "画面PB_MouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            業務.呼ぶ(form, "画面PB_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            if (修飾 != Keys.None) 業務.呼ぶ(form, "sydaVia_KeyUp", new KeyEventArgs(Keys.None));
            Application.DoEvents();
        }

        /// <summary>The point of the map picture box where a coordinate is drawn.</summary>
        public static Point 画面(Program.ITI iti)
        {
            Point p = new Point();
            Program.CALC_座標変換(ref p, iti);
            return p;
        }

        /// <summary>The colour of a map pixel, as the main window draws the map.</summary>
        public static Color 色(sydaVia form, Point p)
        {
            PictureBox pb = 起動.部品<PictureBox>(form, "画面PB");
            using (Bitmap b = new Bitmap(pb.Width, pb.Height))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(pb.BackColor);
                    form.Draw(g);
                }
                return b.GetPixel(p.X, p.Y);
            }
        }

        /// <summary>The background record of a data number, or null.</summary>
        public static Program.DISP_DATA 背景(int データ番号)
        {
            int i = Program.Get_背景データ位置_by_データ番号(データ番号);
            return i < 0 ? null : (Program.DISP_DATA)Program.L.GetInstance().al_DISP[i];
        }

        /// <summary>The input record of a data number, or null.</summary>
        public static Program.INP_DATA 入力(int データ番号)
        {
            int i = Program.Get_入力データ位置_by_データ番号(データ番号);
            return i < 0 ? null : (Program.INP_DATA)Program.L.GetInstance().al_DATA[i];
        }

        /// <summary>The number of background records of a class.</summary>
        public static int 背景件数(string data_class)
        {
            int n = 0;
            foreach (Program.DISP_DATA d in Program.L.GetInstance().al_DISP)
            {
                if (d.data_class == data_class) n++;
            }
            return n;
        }
    }
}
