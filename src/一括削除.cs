/*
 * Lists every input (入力) and background (背景) data class held in the shared Program.L store, with a
 * record count per class, and deletes all records of the class the user picks. Load builds s_al, a
 * list of Program.QUEUE entries sorted by kind and then by class, and fills 削除IDCB in the same
 * order, so a combo index is also an s_al index. 削除B_Click takes the selected entry and asks for
 * confirmation. It then removes the matching records from lib.al_DATA or lib.al_DISP, writes each
 * changed block through Program.DATA_UPDATE or DISP_DATA_UPDATE, and collects copies of the
 * removed records in a queue registered with Program.Add_SAVE. Finally it refreshes the main form
 * and closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace sydaVia
{
    /// <summary>
    /// 一括削除 の概要の説明です。
    /// </summary>
    public class 一括削除 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label 作成IDL;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox 削除IDCB;
        private System.Windows.Forms.Button 削除B;
        /// <summary>
        /// Minimum width and height, taken from the form's starting size in Load and enforced by
        /// 一括削除_Resize.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        /// <summary>
        /// One entry per data class: INT[0] is the kind (1 input, 2 background), INT[1] the record
        /// count, STR[0] the class ID and STR[1] its MEISYO name; entries stay sorted by kind, then
        /// by string.Compare on the class.
        /// </summary>
        public  System.Collections.ArrayList s_al=new System.Collections.ArrayList();
        /// <summary>
        /// Set to the open instance in Load and not cleared in this class.
        /// </summary>
        public static 一括削除 s_Form_一括削除;
        public 一括削除()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose( disposing );
        }
        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::sydaVia.一括削除));
            this.作成IDL = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.削除IDCB = new System.Windows.Forms.ComboBox();
            this.削除B = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // 作成IDL
            // 
            this.作成IDL.AutoSize = true;
            this.作成IDL.Location = new System.Drawing.Point(3, 9);
            this.作成IDL.Name = "作成IDL";
            this.作成IDL.Size = new System.Drawing.Size(46, 12);
            this.作成IDL.TabIndex = 7;
            this.作成IDL.Text = "削除ID：";
            this.toolTip1.SetToolTip(this.作成IDL, "・格納されているID別の情報が表示されます。\r\n・一括削除するIDをクリックして下さい。");
            // 
            // 削除IDCB
            // 
            this.削除IDCB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.削除IDCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.削除IDCB.FormattingEnabled = true;
            this.削除IDCB.Location = new System.Drawing.Point(45, 5);
            this.削除IDCB.Name = "削除IDCB";
            this.削除IDCB.Size = new System.Drawing.Size(228, 20);
            this.削除IDCB.TabIndex = 10;
            this.toolTip1.SetToolTip(this.削除IDCB, "・格納されているID別の情報が表示されます。\r\n・一括削除するIDをクリックして下さい。");
            // 
            // 削除B
            // 
            this.削除B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.削除B.Location = new System.Drawing.Point(283, 1);
            this.削除B.Name = "削除B";
            this.削除B.Size = new System.Drawing.Size(49, 30);
            this.削除B.TabIndex = 11;
            this.削除B.Text = "削除";
            this.toolTip1.SetToolTip(this.削除B, "・選択IDの全データを削除します。");
            this.削除B.UseVisualStyleBackColor = true;
            this.削除B.Click += new System.EventHandler(this.削除B_Click);
            // 
            // 一括削除
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(337, 30);
            this.Controls.Add(this.削除B);
            this.Controls.Add(this.削除IDCB);
            this.Controls.Add(this.作成IDL);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "一括削除";
            this.Text = "一括削除";
            this.toolTip1.SetToolTip(this, "・入力または背景の特定のIDについて全件削除します。\r\n・事前にALLDATAをバックアップして下さい。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.一括削除_FormClosed);
            this.Load += new System.EventHandler(this.一括削除_Load);
            this.Resize += new System.EventHandler(this.一括削除_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void 一括削除_Load(object sender, System.EventArgs e)
        {
            int     ii;
            string  st;
            Program.QUEUE   qu,qu1;
            Program.L       lib = Program.L.GetInstance();

            s_Form_一括削除 =this;
            // Owned by the main form and kept on top so the picker stays visible over it.
            this.Owner = sydaVia.Form_sydaVia;
            this.TopMost = true;
            // Read after InitializeComponent, so the minimum is the designer size.
            this.sc_Width_Min=this.Width;
            this.sc_Height_Min=this.Height;
            //データ作成

            foreach(Program.INP_DATA i_d in lib.al_DATA){
                // The first record creates the first entry directly, because the scan loop below
                // would not run on an empty list.
                if(s_al.Count==0){
                    qu=new Program.QUEUE();
                    qu.INT[0]=1;
                    qu.INT[1]=1;
                    qu.STR[0]=i_d.data_class;
                    s_al.Add(qu);
                }
                else{
                    // Scan in sorted order: same class adds one to the count, the first entry that
                    // sorts after the class gets the new entry inserted before it, and reaching
                    // the end appends it. Example: classes B, A, B give [B1], then A sorts before
                    // B so [A1,B1], then B matches so [A1,B2].
                    for(ii=0;ii<s_al.Count;ii++){
                        qu1=(Program.QUEUE)s_al[ii];
                        if(qu1.INT[0]==1 && qu1.STR[0]==i_d.data_class){
                            qu1.INT[1]++;
                            break;
                        }
                        // Every input entry is added before any background entry, so in this pass
                        // INT[0]>1 never holds and only the class comparison orders entries.
                        if(qu1.INT[0]>1 ||
                            (qu1.INT[0]==1 && string.Compare(qu1.STR[0],i_d.data_class)>0)){
                            qu=new Program.QUEUE();
                            qu.INT[0]=1;
                            qu.INT[1]=1;
                            qu.STR[0]=i_d.data_class;
                            s_al.Insert(ii,qu);
                            break;
                        }
                        if(ii==s_al.Count-1){
                            qu=new Program.QUEUE();
                            qu.INT[0]=1;
                            qu.INT[1]=1;
                            qu.STR[0]=i_d.data_class;
                            s_al.Add(qu);
                            break;
                        }
                    }
                }
            }
            // Same insertion scan for background records with kind 2; since no entry has kind
            // above 2, background entries end up after all input entries, sorted by class among
            // themselves.
            foreach(Program.DISP_DATA d_d in lib.al_DISP){
                if(s_al.Count==0){
                    qu=new Program.QUEUE();
                    qu.INT[0]=2;
                    qu.INT[1]=1;
                    qu.STR[0]=d_d.data_class;
                    s_al.Add(qu);
                }
                else{
                    for(ii=0;ii<s_al.Count;ii++){
                        qu1=(Program.QUEUE)s_al[ii];
                        if(qu1.INT[0]==2 && qu1.STR[0]==d_d.data_class){
                            qu1.INT[1]++;
                            break;
                        }
                        if(qu1.INT[0]>2 ||
                            (qu1.INT[0]==2 && string.Compare(qu1.STR[0],d_d.data_class)>0)){
                            qu=new Program.QUEUE();
                            qu.INT[0]=2;
                            qu.INT[1]=1;
                            qu.STR[0]=d_d.data_class;
                            s_al.Insert(ii,qu);
                            break;
                        }
                        if(ii==s_al.Count-1){
                            qu=new Program.QUEUE();
                            qu.INT[0]=2;
                            qu.INT[1]=1;
                            qu.STR[0]=d_d.data_class;
                            s_al.Add(qu);
                            break;
                        }
                    }
                }
            }
            // Input classes take their display name from al_ID entries whose DELETE is not 1; the
            // first match wins because of the break.
            foreach(Program.INP_MANAGE i_m in lib.al_ID){
                if(i_m.DELETE==1){
                    continue;
                }
                foreach(Program.QUEUE i_q in s_al){
                    if(i_q.INT[0]==1 && i_q.STR[0]==i_m.ID){
                        i_q.STR[1]=i_m.MEISYO;
                        break;
                    }
                }
            }
            // Background classes take their name from al_DISP_MANAGE, with no deletion flag check.
            foreach(Program.DISP_MANAGE d_m in lib.al_DISP_MANAGE){
                foreach(Program.QUEUE d_q in s_al){
                    if(d_q.INT[0]==2 && d_q.STR[0]==d_m.ID){
                        d_q.STR[1]=d_m.MEISYO;
                        break;
                    }
                }
            }
            foreach(Program.QUEUE d_q in s_al){
                if(d_q.INT[0]==2){
                    st = "背景";
                }
                else{
                    st = "入力";
                }
                // Builds text such as "入力：A01(名称) 3件"; items are added in s_al order, which keeps
                // combo indexes aligned with s_al.
                st = st + "："+d_q.STR[0] + "(" + d_q.STR[1] + ") " + Convert.ToString(d_q.INT[1]) + "件";
                削除IDCB.Items.Add(st);
            }
            // Clamped to 1..100 visible rows: 0 entries gives 1, 250 gives 100.
            削除IDCB.MaxDropDownItems=Math.Max(1,Math.Min(100,s_al.Count));
        }

        private void 一括削除_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clears the main form's s_form_一括削除 reference when this window closes.
            sydaVia.Form_sydaVia.s_form_一括削除=null;
        }

        private void 一括削除_Resize(object sender, System.EventArgs e)
        {
            // Keeps the form from shrinking below the size it had at load.
            if(this.Width<this.sc_Width_Min){
                this.Width=this.sc_Width_Min;
            }
            if(this.Height<this.sc_Height_Min){
                this.Height=this.sc_Height_Min;
            }
        }

        private void 削除B_Click(object sender, System.EventArgs e)
        {
            int ii;
            long    xx;
            string  st;
            Program.QUEUE   q_d;
            Program.INP_DATA    id,id1;
            Program.DISP_DATA   dd,dd1;
            Program.X05_STORE   x05;
            Program.対象支援関連 c2y=new Program.対象支援関連();
            Program.L       lib = Program.L.GetInstance();

            if(削除IDCB.SelectedIndex==-1){
                return;
            }
            // When the write flag is false, a warning is shown and nothing is deleted.
            if(lib.b_myexpdb_write==false){			//福祉サービス用DBかWriteがおかしい
                MessageBox.Show("データ削除は出来ません。","エラー",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }

            // Valid because 削除IDCB.Items were added in the same order as s_al.
            q_d=(Program.QUEUE)s_al[削除IDCB.SelectedIndex];
            DialogResult ret = MessageBox.Show(Convert.ToString(q_d.INT[1]) +"件のデータを削除します。"
                ,lib.s001,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning);

            if(ret==DialogResult.Cancel){
                return;
            }
            // Registered with Add_SAVE before any deletion; each removed record is then appended
            // to qu.al as a リカバリー holding a copy of it, with 区分 2 for input and 1 for background.
            Program.QUEUE   qu=new Program.QUEUE();
            Program.Add_SAVE(qu);
            if(q_d.INT[0]==1){
                // For the supporter class, each removal also calls Set_対象支援関連 with c2y carrying
                // the record's データ番号, its al_name[7] value as st_old and an empty st_new.
                if(q_d.STR[0]== lib.st_支援者ID){
                    // Walks from the end so RemoveAt(ii) never shifts the lower indexes still to
                    // be visited.
                    for(ii=lib.al_DATA.Count-1 ;ii >= 0; ii--){
                        id=(Program.INP_DATA)lib.al_DATA[ii];
                        if(id.data_class!=lib.st_支援者ID){
                            continue;
                        }
                        x05 = Program.Get_入力データ管理情報位置(id.manage_pos);

                        c2y.元データ番号=id.データ番号;
                        c2y.st_old= ((Program.TEXT)(id.al_name[7])).VALUE;
                        c2y.st_new="";

                        xx= id.data_len ;
                        // Records stored later in the same block move up by the removed length.
                        // Example: records at pos 0 (len 10), 10 (len 20) and 30 (len 5); removing
                        // the one at 10 moves the last to pos 10, and DATA_LEN drops by 20.
                        for(int jj=ii+1; jj<lib.al_DATA.Count ;jj++){
                            id1=(Program.INP_DATA)lib.al_DATA[jj];
                            if(id1.manage_pos == id.manage_pos){
                                id1.pos=id1.pos - (int)xx;
                            }
                        }
                        Program.リカバリー  rk1=new Program.リカバリー();
                        rk1.区分=2;
                        rk1.入力_旧=new Program.INP_DATA();
                        rk1.入力_旧.copy(id);
                        // In this branch the recovery copy is queued before the record leaves
                        // al_DATA.
                        qu.al.Add(rk1);

                        lib.al_DATA.RemoveAt(ii);
                        x05.DATA_LEN=x05.DATA_LEN - xx;
                        // DATA_UPDATE returns "" on success; any other text is shown and the
                        // method returns, and records already removed stay removed.
                        st =Program.DATA_UPDATE(x05);
                        if(st != ""){
                            MessageBox.Show("支援者削除処理がエラーです。" + st,"エラー");
                            return;
                        }
                        Program.Set_対象支援関連(c2y,qu);
                    }
                    // Refresh sequence: recompute 町内会 data, reset the screen rectangle, set the
                    // status message, redraw the main form, update the count window if it is open,
                    // then close.
                    Program.Set_町内会データ設定();
                    lib.rect_画面=new Program.RECT_L();
                    sydaVia.Form_sydaVia.s_msg=lib.st_支援者名称 + "データを削除しました。";
                    sydaVia.Form_sydaVia.all_disp();
                    //件数表示更新
                    if(sydaVia.Form_sydaVia.s_form_データ件数!=null){
                        sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
                    }
                    this.Close();
                }
                // For the target-person class the steps are the same, except that the recovery
                // copy is queued only after DATA_UPDATE succeeds.
                if(q_d.STR[0]==lib.st_対象者ID){
                    for(ii=lib.al_DATA.Count-1 ;ii >= 0; ii--) {
                        id=(Program.INP_DATA)lib.al_DATA[ii];
                        if(id.data_class!=lib.st_対象者ID){
                            continue;
                        }
                        x05 = Program.Get_入力データ管理情報位置(id.manage_pos);

                        c2y.元データ番号=id.データ番号;
                        c2y.st_old = ((Program.TEXT)(id.al_name[7])).VALUE;
                        c2y.st_new="";

                        xx= id.data_len ;
                        for(int jj=ii+1; jj<lib.al_DATA.Count ;jj++){
                            id1=(Program.INP_DATA)lib.al_DATA[jj];
                            if(id1.manage_pos == id.manage_pos){
                                id1.pos=id1.pos - (int)xx;
                            }
                        }
                        lib.al_DATA.RemoveAt(ii);
                        x05.DATA_LEN=x05.DATA_LEN - xx;
                        st =Program.DATA_UPDATE(x05);
                        if(st != ""){
                            MessageBox.Show("対象者削除処理がエラーです。" + st,"エラー");
                            return;
                        }
                        Program.リカバリー  rk1=new Program.リカバリー();
                        rk1.区分=2;
                        rk1.入力_旧=new Program.INP_DATA();
                        rk1.入力_旧.copy(id);
                        qu.al.Add(rk1);

                        Program.Set_対象支援関連(c2y,qu);
                    }
                    Program.Set_町内会データ設定();
                    lib.rect_画面=new Program.RECT_L();
                    sydaVia.Form_sydaVia.s_msg=lib.st_対象者名称 + "データを削除しました。";
                    sydaVia.Form_sydaVia.all_disp();
                    //件数表示更新
                    if(sydaVia.Form_sydaVia.s_form_データ件数!=null){
                        sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
                    }
                    this.Close();
                }
                // Every input record of the selected class is removed with the same
                // shift-and-update steps, but without Set_対象支援関連.
                for(ii=lib.al_DATA.Count-1 ;ii >= 0; ii--) {
                    id=(Program.INP_DATA)lib.al_DATA[ii];
                    if(id.data_class!=q_d.STR[0]){
                        continue;
                    }
                    x05 = Program.Get_入力データ管理情報位置(id.manage_pos);
                    // manage_pos is set to -1 before the shift loop, so the loop compares later
                    // records against the block's own POS.
                    id.manage_pos=-1;
                    xx= id.data_len ;
                    // Later records are matched against the block's POS, not the removed record's
                    // manage_pos, which was set to -1 above.
                    for(int jj=ii+1; jj<lib.al_DATA.Count ;jj++){
                        id1=(Program.INP_DATA)lib.al_DATA[jj];
                        if(id1.manage_pos == x05.POS){
                            id1.pos=id1.pos - (int)xx;
                        }
                    }
                    lib.al_DATA.RemoveAt(ii);
                    x05.DATA_LEN=x05.DATA_LEN - xx;
                    st =Program.DATA_UPDATE(x05);
                    if(st != ""){
                        MessageBox.Show("支援者削除処理がエラーです。" + st,"エラー");
                        return;
                    }
                    Program.リカバリー  rk1=new Program.リカバリー();
                    rk1.区分=2;
                    rk1.入力_旧=new Program.INP_DATA();
                    rk1.入力_旧.copy(id);
                    qu.al.Add(rk1);
                }
                Program.Set_町内会データ設定();
                lib.rect_画面=new Program.RECT_L();
                // STR[1] is the MEISYO name filled in during Load.
                sydaVia.Form_sydaVia.s_msg=q_d.STR[1] + "データを削除しました。";
                sydaVia.Form_sydaVia.all_disp();
                //件数表示更新
                if(sydaVia.Form_sydaVia.s_form_データ件数!=null){
                    sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
                }
                this.Close();
                // Returns so input deletions never reach the background loop below.
                return;
            }
            // Background kind: the same backward removal runs over lib.al_DISP, using X03_STORE
            // blocks and DISP_DATA_UPDATE.
            for(ii=lib.al_DISP.Count-1 ;ii >= 0; ii--) {
                dd=(Program.DISP_DATA)lib.al_DISP[ii];
                if(dd.data_class!=q_d.STR[0]){
                    continue;
                }
                Program.X03_STORE x03 = Program.Get_背景データ管理情報位置(dd.manage_pos);
                dd.manage_pos=-1;
                xx= dd.data_len ;
                for(int jj=ii+1; jj<lib.al_DISP.Count ;jj++){
                    dd1=(Program.DISP_DATA)lib.al_DISP[jj];
                    // Later background records in the same block move up by the removed record's
                    // data_len.
                    if(dd1.manage_pos == x03.POS){
                        dd1.pos=dd1.pos - (int)xx;
                    }
                }
                lib.al_DISP.RemoveAt(ii);
                x03.DATA_LEN=x03.DATA_LEN - xx;
                st =Program.DISP_DATA_UPDATE(x03);
                if(st != ""){
                    MessageBox.Show("背景データ削除処理がエラーです。" + st,"エラー");
                    return;
                }
                Program.リカバリー  rk1=new Program.リカバリー();
                // Background recovery entries use 区分 1 and store the copy in 背景_旧.
                rk1.区分=1;
                rk1.背景_旧=new Program.DISP_DATA();
                rk1.背景_旧.copy(dd);
                qu.al.Add(rk1);
            }
            // Same refresh sequence as for input data, with the message built from the background
            // class name.
            Program.Set_町内会データ設定();
            lib.rect_画面=new Program.RECT_L();
            sydaVia.Form_sydaVia.s_msg=q_d.STR[1] + "データを削除しました。";
            sydaVia.Form_sydaVia.all_disp();
            //件数表示更新
            if(sydaVia.Form_sydaVia.s_form_データ件数!=null){
                sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
            }
            this.Close();
        }
    }
}
