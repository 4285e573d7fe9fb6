using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using Xunit;

namespace sydaVia.Tests
{
    /// <summary>
    /// B8/B9: the spreadsheet links run up to the COM call, which Mono cannot make (unmanaged
    /// activation); everything before it is read from the INI, found by the click and named.
    /// </summary>
    public class EXCEL連携Tests
    {
        static string s_ini;

        /// <summary>Starts with INI keys for both links: residents (TA) to a workbook, notes (MJ) to a folder of workbooks.</summary>
        static sydaVia 連携起動()
        {
            起動.Start();
            string folder = Path.Combine(起動.s_folder, "files", "ini_file");
            Directory.CreateDirectory(Path.Combine(folder, "excel"));
            File.WriteAllText(Path.Combine(folder, "excel", "taishou.xlsx"), "");
            foreach (Program.INP_DATA d in Program.L.GetInstance().al_DATA)
            {
                if (d.data_class == "MJ") File.WriteAllText(Path.Combine(folder, "excel", 業務.項目(d, 0) + ".xlsx"), "");
            }
            s_ini = Path.Combine(folder, "sample.ini");
            File.WriteAllText(s_ini, File.ReadAllText(s_ini).Replace("SCALE=1000\n",
                "SCALE=1000\nEXCEL連携=Y\nEXCEL表示=TA,B2,Sheet1,.\\excel\\taishou.xlsx\n参照=MJ,.\\excel\n"));
            return 起動.再起動();
        }

        /// <summary>
        /// B9: a click on a note's text finds the workbook named like it in the 参照 folder and
        /// starts the spreadsheet program: the COM call fails here and its message is shown.
        /// </summary>
        [Fact]
        public void 参照_注記のクリックでEXCEL起動まで進む()
        {
            sydaVia form = 連携起動();
            try
            {
                Program.L l = Program.L.GetInstance();
                Assert.True(((Program.参照)l.al_参照[0]).b_dir);
                Program.INP_DATA d = null;
                foreach (Program.INP_DATA x in l.al_DATA)
                {
                    if (x.data_class == "MJ" && x.文字範囲 != null) d = x;
                }
                Point p = new Point((d.文字範囲[0].X + d.文字範囲[2].X) / 2, (d.文字範囲[0].Y + d.文字範囲[2].Y) / 2);
                起動.応答("OK");
                業務.呼ぶ(form, "画面PB_MouseDown", new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, p.X, p.Y, 0));
                Assert.Contains("Unmanaged activation is not supported", 起動.s_messages[0]);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// B8: a click on the lower half of a resident's marker takes the EXCEL表示 path: the first
        /// name line goes to the workbook through COM, which throws here.
        /// </summary>
        [Fact]
        public void EXCEL表示_対象者の下半分のクリックでEXCEL起動まで進む()
        {
            sydaVia form = 連携起動();
            try
            {
                Program.L l = Program.L.GetInstance();
                Assert.True(l.b_EXCEL連携);
                Program.INP_DATA d = 業務.データ("山田 花子");
                TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => 業務.クリック(form, new Point(d.kiten.X, d.kiten.Y + 2)));
                Assert.IsType<NotImplementedException>(e.InnerException);
                Assert.Null(d.form_対象者表示);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>A link whose workbook or folder is missing stops the start with its message.</summary>
        [Fact]
        public void 連携先が無いと起動時にメッセージ()
        {
            連携起動();
            try
            {
                Program.L l = Program.L.GetInstance();
                string folder = Path.Combine(起動.s_folder, "files", "ini_file", "excel");
                File.Delete(Path.Combine(folder, "taishou.xlsx"));
                起動.Close();
                l.st_ERR = "";
                Program.INITIAL();
                Assert.StartsWith("EXCEL表示ファイル(", l.st_ERR);
                File.WriteAllText(s_ini, File.ReadAllText(s_ini).Replace("EXCEL表示=TA,B2,Sheet1,.\\excel\\taishou.xlsx\n", ""));
                Directory.Delete(folder, true);
                l.st_ERR = "";
                Program.INITIAL();
                Assert.StartsWith("EXCEL参照ディレクトリ(", l.st_ERR);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
