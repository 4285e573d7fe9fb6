/*
 * Holds the settings and outline state for filling areas, in public fields that the main form
 * reads when it handles map clicks. Set_ID fills the target list from background and input ID
 * managers and the creation and outline combos from input IDs, keeping s_選択ID index-aligned with
 * 対象IDCLB so ItemCheck can map a checked row to its QUEUE. Add_SAVE records each outline as a copy
 * in s_al_SAVE, and 戻る/進む move s_SAVE_pos through that history, rebuilding s_aL_pos from it. クリア
 * drops the outline, base point and history together.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    using static Program;

    /// <summary>
    /// 背景塗潰し クラス
    /// (塗潰し対象ID・作成IDを指定し、地図上のクリックはメイン画面が処理する)
    /// </summary>
    public partial class 背景塗潰し : Form
    {
        public int s_表示 = -1;                             //  -1:なし 1:作成中 2:座標移動中 9:確認表示
        public ArrayList s_aL_pos = new ArrayList();        //  作成中の外形(ITI)
        public ArrayList s_aL_pos2 = new ArrayList();       //  座標移動中の外形(ITI)
        public Point[] s_apt = new Point[0];                //  s_aL_posの画面座標
        public Program.ITI s_基点 = new Program.ITI();      //  基点位置 (0:なし)
        /// <summary>
        /// Entries are the same QUEUE objects held in s_選択ID, added and removed by row index in
        /// 対象IDCLB_ItemCheck.
        /// </summary>
        public ArrayList s_対象ID = new ArrayList();        //  塗潰し対象ID (QUEUE STR[0]:ID INT[0] 1:背景 2:入力)
        public string s_作成ID = "";
        public bool s_外枠付き;
        public string s_外枠ID = "";
        public bool s_閉面;
        public bool s_背景データ = true;
        public bool s_入力データ = true;
        /// <summary>
        /// Each entry is an ArrayList of ITI copies. s_SAVE_pos is -1 while the history is empty.
        /// </summary>
        public ArrayList s_al_SAVE = new ArrayList();       //  外形の保存
        public int s_SAVE_pos = -1;                         //  現在の保存位置
        public int s_SAVE_f_e;                              //  最後に延長した端 0:始端 1:終端
        public ArrayList s_選択ID = new ArrayList();        //  対象IDCLBの項目(QUEUE)

        /// <summary>
        /// 背景塗潰し コンストラクタ
        /// </summary>
        public 背景塗潰し()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 背景塗潰し Form_Load
        /// </summary>
        private void 背景塗潰し_Load(object sender, EventArgs e)
        {
            L l = L.GetInstance();

            Owner = sydaVia.Form_sydaVia;
            TopMost = true;

            Location = new System.Drawing.Point(l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width,
                                          l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);

            // SET_FACE gives the new records to the current association.
            if (l.処理町内会 == null)
            {
                MessageBox.Show(l.st_会 + "が設定されていません。", "エラー");
                // Closing inside Load still raises FormClosed, which clears the main form's
                // reference to this window.
                Close();
                return;
            }
            Set_ID();
        }
        /// <summary>
        /// 対象IDCLB・作成IDCB・外枠IDCB 設定
        /// </summary>
        private void Set_ID()
        {
            Program.QUEUE q;
            L l = L.GetInstance();

            // Background IDs come first with INT[0] = 1, then input IDs with INT[0] = 2. That
            // order must match the order of rows added to 対象IDCLB, because ItemCheck indexes
            // s_選択ID by row.
            foreach (Program.DISP_MANAGE manage in l.al_DISP_MANAGE)
            {
                q = new Program.QUEUE();
                q.STR[0] = manage.ID;
                q.INT[0] = 1;
                s_選択ID.Add(q);
                対象IDCLB.Items.Add(manage.ID + "(背景)：" + manage.MEISYO);
            }
            foreach (Program.INP_MANAGE manage in l.al_ID)
            {
                // Deleted input IDs are left out of all three lists at once, so the list and the
                // combos stay consistent.
                if (manage.DELETE == 1)
                {
                    continue;
                }
                q = new Program.QUEUE();
                q.STR[0] = manage.ID;
                q.INT[0] = 2;
                s_選択ID.Add(q);
                対象IDCLB.Items.Add(manage.ID + "：" + manage.MEISYO);
                // Only input IDs can be chosen as creation or outline IDs, so combo indexes do not
                // line up with 対象IDCLB rows or s_選択ID.
                作成IDCB.Items.Add(manage.ID + " " + manage.MEISYO);
                外枠IDCB.Items.Add(manage.ID + " " + manage.MEISYO);
            }
        }
        /// <summary>
        /// 背景塗潰し　FormClosed
        /// </summary>
        private void 背景塗潰し_FormClosed(object sender, FormClosedEventArgs e)
        {
            sydaVia.Form_sydaVia.s_form_背景塗潰し = null;
            sydaVia.Form_sydaVia.all_disp();
        }
        /// <summary>
        /// 背景塗潰し KeyUp
        /// </summary>
        private void 背景塗潰し_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }
        /// <summary>
        /// 背景塗潰し KeyDown
        /// </summary>
        private void 背景塗潰し_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }
        /// <summary>
        /// 対象IDCLB ItemCheck
        /// </summary>
        private void 対象IDCLB_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so the new state is read from e.NewValue.
            if (e.NewValue == CheckState.Checked)
            {
                // ItemCheck fires only when the state changes, so each check adds its row's entry
                // once.
                s_対象ID.Add(s_選択ID[e.Index]);
            }
            else
            {
                // ArrayList.Remove drops the first entry equal to this row's QUEUE, which is the
                // object added when the row was checked.
                s_対象ID.Remove(s_選択ID[e.Index]);
            }
        }
        /// <summary>
        /// 作成IDCB SelectedIndexChanged
        /// </summary>
        private void 作成IDCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            s_作成ID = Get_ID(作成IDCB, "A4", "塗潰しでないデータが在るIDです。");
        }
        /// <summary>
        /// 外枠IDCB SelectedIndexChanged
        /// </summary>
        private void 外枠IDCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            s_外枠ID = Get_ID(外枠IDCB, "A3", "外枠でないデータが在るIDです。");
        }
        /// <summary>
        /// 選択ID取得
        /// (attr以外のデータが在るIDは選択を解除して""を返す)
        /// </summary>
        private string Get_ID(ComboBox cb, string attr, string msg)
        {
            L l = L.GetInstance();

            if (cb.SelectedIndex == -1)
            {
                return "";
            }
            // The ID is the first two characters of the item text. For example, an item "XY 名称"
            // gives "XY".
            string id = cb.Items[cb.SelectedIndex].ToString().Substring(0, 2);

            // Kinds are not mixed under one ID: a fill ID holds only A4 records, an outline ID only A3.
            foreach (Program.INP_DATA inp_data in l.al_DATA)
            {
                // al_attr[0] holds a record's kind. A single record of another kind under the
                // chosen ID refuses the whole ID.
                if (inp_data.data_class == id && (string)inp_data.al_attr[0] != attr)
                {
                    MessageBox.Show(msg, "エラー");
                    // Setting SelectedIndex to -1 raises SelectedIndexChanged again. That call
                    // returns "" at the -1 check, so the field still ends up as "".
                    cb.SelectedIndex = -1;
                    return "";
                }
            }
            return id;
        }
        private void 外枠付きCB_CheckedChanged(object sender, EventArgs e)
        {
            s_外枠付き = 外枠付きCB.Checked;
        }
        private void 閉面CB_CheckedChanged(object sender, EventArgs e)
        {
            s_閉面 = 閉面CB.Checked;
        }
        private void 背景データCB_CheckedChanged(object sender, EventArgs e)
        {
            s_背景データ = 背景データCB.Checked;
        }
        private void 入力データCB_CheckedChanged(object sender, EventArgs e)
        {
            s_入力データ = 入力データCB.Checked;
        }
        /// <summary>
        /// 外形保存
        /// (現在位置より後の保存を削除し、s_aL_posの複写を追加)
        /// </summary>
        public void Add_SAVE()
        {
            ArrayList al = new ArrayList();

            // Saves after the current position are redone states, and a new save discards them.
            // For example, with 5 saves and s_SAVE_pos 2, RemoveRange(3, 2) leaves 3, and the new
            // outline becomes position 3.
            if (s_al_SAVE.Count - 1 > s_SAVE_pos)
            {
                s_al_SAVE.RemoveRange(s_SAVE_pos + 1, s_al_SAVE.Count - 1 - s_SAVE_pos);
            }
            // The points are copied, because the arrow keys move the ITI objects of s_aL_pos in place.
            foreach (Program.ITI iti in s_aL_pos)
            {
                al.Add(new Program.ITI(iti.keido, iti.ido));
            }
            s_al_SAVE.Add(al);
            s_SAVE_pos = s_al_SAVE.Count - 1;
        }
        /// <summary>
        /// 戻る B Click
        /// </summary>
        private void 戻るB_Click(object sender, EventArgs e)
        {
            // The position never drops below 0, so the oldest saved outline is the furthest 戻る can
            // go. With one save, nothing happens.
            if (s_SAVE_pos > 0)
            {
                s_SAVE_pos--;
                Set_SAVE();
            }
        }
        /// <summary>
        /// 進む B Click
        /// </summary>
        private void 進むB_Click(object sender, EventArgs e)
        {
            if (s_SAVE_pos < s_al_SAVE.Count - 1)
            {
                s_SAVE_pos++;
                Set_SAVE();
            }
        }
        /// <summary>
        /// 保存位置の外形を作成中の外形にする
        /// </summary>
        private void Set_SAVE()
        {
            s_aL_pos.Clear();
            // The snapshot is copied point by point so later in-place edits of s_aL_pos leave the
            // saved history unchanged.
            foreach (Program.ITI iti in (ArrayList)s_al_SAVE[s_SAVE_pos])
            {
                s_aL_pos.Add(new Program.ITI(iti.keido, iti.ido));
            }
            // Restoring always switches the display to the creating state, even if a coordinate
            // move was under way.
            s_表示 = 1;
            sydaVia.Form_sydaVia.all_disp();
        }
        /// <summary>
        /// クリア B Click
        /// </summary>
        private void クリアB_Click(object sender, EventArgs e)
        {
            s_aL_pos.Clear();
            s_表示 = -1;
            // Zero keido and ido mark that no base point is set, as the field comment says.
            s_基点.ido = s_基点.keido = 0;
            s_al_SAVE.Clear();
            s_SAVE_pos = -1;
            sydaVia.Form_sydaVia.all_disp();
        }
    }
}
