using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    /// <summary>
    /// 位置変更のフォームです。
    /// </summary>
    /// <remarks>
    /// The item is picked by a click on the map (sydaVia.マウスアップ.cs), which sets s_入力 and s_pos and
    /// zeroes the main form's s_X_shift/s_Y_shift. The arrow buttons set that offset, the map draws
    /// the item there, and 確定 stores it.
    /// </remarks>
    public partial class 位置変更 : Form
    {
        #region 共用変数

        /// <summary>
        /// 位置変更処理か。入力か背景か
        /// </summary>
        public bool s_入力;   // true = 入力 false = 背景

        /// <summary>
        /// 位置変更データの位置
        /// </summary>
        public int s_pos = -1; // 位置変更データ位置

        #endregion 共用変数
        #region イベント

        /// <summary>
        /// 位置変更画面のコンストラクタ
        /// </summary>
        public 位置変更()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時に呼び出されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 位置変更_Load(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // 親フォームの子フォームにする
            this.Owner = sydaVia.Form_sydaVia;
            this.TopMost = true;    // 最前面へ

            // Placed like the other editing windows: right of the work toolstrip and below the
            // menu strip.
            this.Location = new System.Drawing.Point(l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width,
                                                    l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
        }

        /// <summary>
        /// 終了する時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 位置変更_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 終了したからnullにセット
            sydaVia.Form_sydaVia.s_form_位置変更 = null;
            // A pending offset is dropped, so the item is drawn at its stored place again.
            sydaVia.Form_sydaVia.s_X_shift = sydaVia.Form_sydaVia.s_Y_shift = 0;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// キー検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 位置変更_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }

        /// <summary>
        /// キーアップ検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 位置変更_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// マウス検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 位置変更_MouseEnter(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // 「最前面へ」
            if (l.b_FOCUS移動)
            {
                this.Focus();
            }
        }

        /// <summary>
        /// 位置変更画面の表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 位置変更_Paint(object sender, PaintEventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            if (s_pos == -1)
            {
                this.変更データL.Text = "";
                return;
            }
            if (s_入力)
            {
                Program.INP_DATA inp = (Program.INP_DATA)l.al_DATA[s_pos];
                Program.INP_MANAGE INP_MANAGE = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(inp.data_class)];
                this.変更データL.Text = "入力データ：" + inp.data_class + "(" + INP_MANAGE.MEISYO + ")";
            }
            else
            {
                Program.DISP_DATA disp = (Program.DISP_DATA)l.al_DISP[s_pos];
                Program.DISP_MANAGE DISP_MANAGE = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(disp.data_class)];
                this.変更データL.Text = "背景データ：" + disp.data_class + "(" + DISP_MANAGE.MEISYO + ")";
            }
        }

        /// <summary>
        /// 上下左右へ移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 移動B_Click(object sender, EventArgs e)
        {
            int dot = (int)this.移動値NUD.Value;
            Point p = new Point();
            Program.ITI iti0 = new Program.ITI();
            Program.ITI iti = new Program.ITI();

            if (s_pos == -1)
            {
                return;
            }
            // One step is 移動値NUD screen dots, taken back into map units as the difference of two
            // screen points, so a turned map moves the item the way the arrow points.
            if (sender == this.上B) p.Y = -dot;
            if (sender == this.下B) p.Y = dot;
            if (sender == this.左B) p.X = -dot;
            if (sender == this.右B) p.X = dot;
            Program.CALC_座標戻し(ref iti0, new Point(0, 0));
            Program.CALC_座標戻し(ref iti, p);
            sydaVia.Form_sydaVia.s_X_shift += iti.keido - iti0.keido;
            sydaVia.Form_sydaVia.s_Y_shift += iti.ido - iti0.ido;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// 位置変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 確定B_Click(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            // 編集チェック
            if (l.b_myexpdb_write == false)
            {
                System.Windows.Forms.MessageBox.Show("入力/背景データ変更は出来ません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            if (s_pos == -1)
            {
                System.Windows.Forms.MessageBox.Show("位置変更データが選択されていません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            if (sydaVia.Form_sydaVia.s_X_shift == 0 && sydaVia.Form_sydaVia.s_Y_shift == 0)
            {
                System.Windows.Forms.MessageBox.Show("変更データが有りません。", "警告");
                return;
            }

            // リカバリー
            Program.QUEUE save = new Program.QUEUE();
            Program.リカバリー r = new Program.リカバリー();

            // Work is done on a copy, so the stored record and the undo copy keep the old place if
            // the change fails.
            if (s_入力)
            {
                r.区分 = 2;
                r.入力_旧 = new Program.INP_DATA();
                r.入力_旧.copy((Program.INP_DATA)l.al_DATA[s_pos]);
                Program.INP_DATA inp_data = new Program.INP_DATA();
                inp_data.copy(r.入力_旧);
                Program.移動量加算(inp_data.IDO, inp_data.KEIDO, inp_data.al_pos, inp_data.hani, inp_data.create_date, inp_data.update_date);
                inp_data.data_len = inp_data.データ長();
                Program.Change_INP_DATA(inp_data);
                if (l.st_ERR != "")
                {
                    System.Windows.Forms.MessageBox.Show("位置変更処理がエラーです。" + l.st_ERR, "エラー");
                    return;
                }
                r.入力_新 = new Program.INP_DATA();
                r.入力_新.copy(inp_data);
                // A changed record may have been written at the end of the list.
                s_pos = Program.Get_入力データ位置_by_データ番号(inp_data.データ番号);
                sydaVia.Form_sydaVia.s_msg = "入力データの位置を変更しました。";
            }
            else
            {
                r.区分 = 1;
                r.背景_旧 = new Program.DISP_DATA();
                r.背景_旧.copy((Program.DISP_DATA)l.al_DISP[s_pos]);
                Program.DISP_DATA disp_data = new Program.DISP_DATA();
                disp_data.copy(r.背景_旧);
                Program.移動量加算(disp_data.IDO, disp_data.KEIDO, disp_data.al_pos, disp_data.hani, disp_data.create_date, disp_data.update_date);
                disp_data.data_len = disp_data.データ長();
                Program.Change_DISP_DATA(disp_data);
                if (l.st_ERR != "")
                {
                    System.Windows.Forms.MessageBox.Show("位置変更処理がエラーです。" + l.st_ERR, "エラー");
                    return;
                }
                r.背景_新 = new Program.DISP_DATA();
                r.背景_新.copy(disp_data);
                s_pos = Program.Get_背景データ位置_by_データ番号(disp_data.データ番号);
                sydaVia.Form_sydaVia.s_msg = "背景データの位置を変更しました。";
            }
            save.al.Add(r);

            // リカバリーヘ保存
            Program.Add_SAVE(save);

            //データ設定
            Program.Set_町内会データ設定();
            // 表示するデータ取得フラグ ON
            l.rect_画面 = new Program.RECT_L();

            sydaVia.Form_sydaVia.s_X_shift = sydaVia.Form_sydaVia.s_Y_shift = 0;
            sydaVia.Form_sydaVia.all_disp();
            this.Invalidate();
        }
        #endregion
    }
}
