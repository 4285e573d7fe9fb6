using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    /// <summary>
    /// 移動画面クラス
    /// The area is drawn on the map: while s_移動範囲完了 is false each click adds a point to the
    /// main form's s_al_point. The main form's paint marks the items of the chosen kind whose base
    /// point lies inside the area (Isin) and draws them shifted by s_X_shift/s_Y_shift. This form
    /// sets that state and writes the move or copy.
    /// </summary>
    public partial class 移動 : Form
    {
        public 移動()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 移動表示
        /// </summary>
        private void 移動_Load(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            Owner = sydaVia.Form_sydaVia;
            TopMost = true;
            // Place the window just inside the main window's client area, to the right of the task
            // toolbar and below the caption and menu bar.
            Location = new Point(l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width,
                                 l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
            背景RB.Checked = sydaVia.Form_sydaVia.s_入力_背景 == 1;
        }

        /// <summary>
        /// 移動閉じる
        /// The area, the pending offset and copy mode are dropped, so the map is drawn plainly again.
        /// </summary>
        private void 移動_FormClosed(object sender, FormClosedEventArgs e)
        {
            sydaVia.Form_sydaVia.s_form_移動 = null;
            sydaVia.Form_sydaVia.s_al_point.Clear();
            sydaVia.Form_sydaVia.s_移動範囲完了 = false;
            sydaVia.Form_sydaVia.s_X_shift = sydaVia.Form_sydaVia.s_Y_shift = 0;
            sydaVia.Form_sydaVia.s_複写 = false;
            sydaVia.Form_sydaVia.all_disp();
        }

        private void 移動_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }

        private void 移動_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        private void 移動_MouseEnter(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            if (l.b_FOCUS移動)
            {
                this.Focus();
            }
        }

        /// <summary>
        /// 0 moves input data, 1 background data.
        /// </summary>
        private void 背景RB_CheckedChanged(object sender, EventArgs e)
        {
            sydaVia.Form_sydaVia.s_入力_背景 = 背景RB.Checked ? 1 : 0;
            sydaVia.Form_sydaVia.all_disp();
        }

        private void 複写CB_CheckedChanged(object sender, EventArgs e)
        {
            sydaVia.Form_sydaVia.s_複写 = 複写CB.Checked;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// Later clicks on the map add no more points to the area.
        /// </summary>
        private void 完了B_Click(object sender, EventArgs e)
        {
            sydaVia.Form_sydaVia.s_移動範囲完了 = true;
        }

        private void クリアB_Click(object sender, EventArgs e)
        {
            sydaVia.Form_sydaVia.s_al_point.Clear();
            sydaVia.Form_sydaVia.s_移動範囲完了 = false;
            sydaVia.Form_sydaVia.s_X_shift = sydaVia.Form_sydaVia.s_Y_shift = 0;
            sydaVia.Form_sydaVia.all_disp();
        }

        private void 上B_Click(object sender, EventArgs e)
        {
            移動量設定(0, -(int)移動値NUD.Value);
        }

        private void 左B_Click(object sender, EventArgs e)
        {
            移動量設定(-(int)移動値NUD.Value, 0);
        }

        private void 右B_Click(object sender, EventArgs e)
        {
            移動量設定((int)移動値NUD.Value, 0);
        }

        private void 下B_Click(object sender, EventArgs e)
        {
            移動量設定(0, (int)移動値NUD.Value);
        }

        /// <summary>
        /// Steps the offset by screen dots, measured at the first area point. Only the axis stepped
        /// is taken back from the screen, so the other axis keeps its value.
        /// </summary>
        private void 移動量設定(int x, int y)
        {
            Point p = new Point();
            Program.ITI wITI = new Program.ITI();
            Program.ITI iti;

            if (sydaVia.Form_sydaVia.s_al_point.Count == 0)
            {
                return;
            }
            iti = (Program.ITI)sydaVia.Form_sydaVia.s_al_point[0];
            Program.CALC_座標変換(ref p, iti.keido + sydaVia.Form_sydaVia.s_X_shift, iti.ido + sydaVia.Form_sydaVia.s_Y_shift);
            p.X += x;
            p.Y += y;
            Program.CALC_座標戻し(ref wITI, p);
            if (x != 0)
            {
                sydaVia.Form_sydaVia.s_X_shift = wITI.keido - iti.keido;
            }
            if (y != 0)
            {
                sydaVia.Form_sydaVia.s_Y_shift = wITI.ido - iti.ido;
            }
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// 移動実行
        /// The items the last paint marked inside the area (an area needs 3 points or more) are
        /// moved by the offset, or copied to it as new records. The whole operation is one undo
        /// step: a move keeps the old and new images, a copy only the new record.
        /// </summary>
        private void 実行B_Click(object sender, EventArgs e)
        {
            string st;
            ArrayList al_番号 = new ArrayList();
            Program.INP_DATA wID;
            Program.DISP_DATA wDD;
            Program.リカバリー 履;

            Program.L l = Program.L.GetInstance();
            sydaVia f = sydaVia.Form_sydaVia;

            // Numbers are collected first, because writing replaces the records in the lists.
            if (f.s_入力_背景 == 0)
            {
                foreach (Program.INP_DATA inp in l.al_DATA)
                {
                    if (inp.Isin)
                    {
                        al_番号.Add(inp.データ番号);
                    }
                }
            }
            else
            {
                foreach (Program.DISP_DATA disp in l.al_DISP)
                {
                    if (disp.Isin)
                    {
                        al_番号.Add(disp.データ番号);
                    }
                }
            }
            if (al_番号.Count == 0)
            {
                return;
            }

            // As in 整列, the undo entry is registered first and filled item by item, so an error
            // leaves the items done so far undoable.
            Program.QUEUE qu = new Program.QUEUE();
            Program.Add_SAVE(qu);
            foreach (int 番号 in al_番号)
            {
                履 = new Program.リカバリー();
                if (f.s_入力_背景 == 0)
                {
                    履.区分 = 2;
                    wID = new Program.INP_DATA();
                    wID.copy((Program.INP_DATA)l.al_DATA[Program.Get_入力データ位置_by_データ番号(番号)]);
                    if (!f.s_複写)
                    {
                        履.入力_旧 = new Program.INP_DATA();
                        履.入力_旧.copy(wID);
                    }
                    Program.移動量加算(wID.IDO, wID.KEIDO, wID.al_pos, wID.hani, wID.create_date, wID.update_date);
                    wID.data_len = wID.データ長();
                    if (f.s_複写)
                    {
                        //オーナ設定
                        wID.オーナ = l.処理町内会.コード;
                        //データ番号設定
                        l.処理町内会.Max_入力データ番号++;
                        wID.データ番号 = l.処理町内会.Max_入力データ番号;
                        wID.manage_pos = -1;
                        st = Program.INP_DATA_WRITE(wID);
                    }
                    else
                    {
                        Program.Change_INP_DATA(wID);
                        st = l.st_ERR;
                    }
                    if (st != "")
                    {
                        MessageBox.Show("移動処理がエラーです。" + st, "エラー");
                        return;
                    }
                    履.入力_新 = new Program.INP_DATA();
                    履.入力_新.copy(wID);
                }
                else
                {
                    履.区分 = 1;
                    wDD = new Program.DISP_DATA();
                    wDD.copy((Program.DISP_DATA)l.al_DISP[Program.Get_背景データ位置_by_データ番号(番号)]);
                    if (!f.s_複写)
                    {
                        履.背景_旧 = new Program.DISP_DATA();
                        履.背景_旧.copy(wDD);
                    }
                    Program.移動量加算(wDD.IDO, wDD.KEIDO, wDD.al_pos, wDD.hani, wDD.create_date, wDD.update_date);
                    wDD.data_len = wDD.データ長();
                    if (f.s_複写)
                    {
                        wDD.オーナ = l.処理町内会.コード;
                        l.処理町内会.Max_背景データ番号++;
                        wDD.データ番号 = l.処理町内会.Max_背景データ番号;
                        wDD.manage_pos = -1;
                        st = Program.DISP_DATA_WRITE(wDD);
                    }
                    else
                    {
                        Program.Change_DISP_DATA(wDD);
                        st = l.st_ERR;
                    }
                    if (st != "")
                    {
                        MessageBox.Show("移動処理がエラーです。" + st, "エラー");
                        return;
                    }
                    履.背景_新 = new Program.DISP_DATA();
                    履.背景_新.copy(wDD);
                }
                qu.al.Add(履);
            }
            Program.Set_町内会データ設定();
            f.s_X_shift = f.s_Y_shift = 0;
            l.rect_画面 = new Program.RECT_L();
            f.all_disp();
        }
    }
}
