using System;
using System.IO;
using System.Windows.Forms;

namespace sydaVia
{
    /// <summary>
    /// 新規保存 クラス
    /// The shared form of 保存 and 新規保存: it writes the settings through put_initial_file, to the
    /// current ini file or to a new one named here beside it.
    /// </summary>
    public partial class 新規保存 : Form
    {
        public int s_proc;                          //  1:保存 2:新規保存

        /// <summary>
        /// 新規保存 コンストラクタ
        /// </summary>
        public 新規保存()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時に呼び出されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 新規保存_Load(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // 親フォームの子フォームにする
            this.Owner = sydaVia.Form_sydaVia;
            this.TopMost = true;    // 最前面へ

            this.Location = new System.Drawing.Point(l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width,
                                                    l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
            // 保存 writes the current ini file: its name is shown and cannot be changed.
            if (s_proc == 1)
            {
                this.Text = "保存";
                ファイル名TB.Text = l.INI_FILE.NAME;
                ファイル名TB.ReadOnly = true;
            }
            表示位置保存CB.Checked = sydaVia.Form_sydaVia.s_save_all;
        }

        /// <summary>
        /// 終了する時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 新規保存_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 終了したからnullにセット
            sydaVia.Form_sydaVia.s_form_新規保存 = null;
        }

        /// <summary>
        /// キー検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 新規保存_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }

        /// <summary>
        /// キーアップ検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 新規保存_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// 保存ボタン
        /// 新規保存 creates the named ini file in the folder of the current one and makes it the
        /// current ini file before writing; an empty or existing name is refused.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 保存B_Click(object sender, EventArgs e)
        {
            string st_path;
            Program.FILE f;
            Program.L l = Program.L.GetInstance();

            if (s_proc == 2)
            {
                if (ファイル名TB.Text == "")
                {
                    MessageBox.Show("ファイル名を入力して下さい。", "エラー", MessageBoxButtons.OK);
                    return;
                }
                st_path = Path.Combine(l.INI_FILE.st_上位バス + l.INI_FILE.st_下位パス, ファイル名TB.Text + ".ini");
                if (File.Exists(st_path))
                {
                    MessageBox.Show("iniファイル(" + st_path + ")は既に存在します。", "エラー", MessageBoxButtons.OK);
                    return;
                }
                // put_initial_file opens the file with FileMode.Truncate, so it is created empty first.
                File.Create(st_path).Close();
                f = new Program.FILE();
                f.copy(l.INI_FILE);
                f.Full_Path = st_path;
                f.FileName = Path.GetFileName(st_path);
                f.NAME = ファイル名TB.Text;
                l.INI_FILE = f;
            }
            // The view centre and scale are written only when this is checked.
            sydaVia.Form_sydaVia.s_save_all = 表示位置保存CB.Checked;
            sydaVia.Form_sydaVia.put_initial_file();
            if (s_proc == 2)
            {
                // The toolbar file list is rebuilt so the new ini file can be chosen.
                sydaVia.Form_sydaVia.Set_メニュー();
            }
            sydaVia.Form_sydaVia.s_msg = "iniファイル(" + l.INI_FILE.Full_Path + ")に保存しました。";
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void キャンセルB_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
