namespace sydaVia
{
    partial class 位置変更
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.変更データL = new System.Windows.Forms.Label();
            this.上B = new System.Windows.Forms.Button();
            this.下B = new System.Windows.Forms.Button();
            this.左B = new System.Windows.Forms.Button();
            this.右B = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.移動値NUD = new System.Windows.Forms.NumericUpDown();
            this.確定B = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.移動値NUD)).BeginInit();
            this.SuspendLayout();
            // 
            // 変更データL
            // 
            this.変更データL.AutoSize = true;
            this.変更データL.Location = new System.Drawing.Point(3, 5);
            this.変更データL.Name = "変更データL";
            this.変更データL.Size = new System.Drawing.Size(33, 12);
            this.変更データL.TabIndex = 6;
            this.変更データL.Text = "データ";
            this.toolTip1.SetToolTip(this.変更データL, "選択されたデータの内容です。");
            // 
            // 上B
            // 
            this.上B.Location = new System.Drawing.Point(42, 24);
            this.上B.Name = "上B";
            this.上B.Size = new System.Drawing.Size(29, 21);
            this.上B.TabIndex = 0;
            this.上B.Text = "↑";
            this.toolTip1.SetToolTip(this.上B, "移動量のドット分、上へ移動します。");
            this.上B.UseVisualStyleBackColor = true;
            this.上B.Click += new System.EventHandler(this.移動B_Click);
            // 
            // 下B
            // 
            this.下B.Location = new System.Drawing.Point(42, 66);
            this.下B.Name = "下B";
            this.下B.Size = new System.Drawing.Size(29, 21);
            this.下B.TabIndex = 1;
            this.下B.Text = "↓";
            this.toolTip1.SetToolTip(this.下B, "移動量のドット分、下へ移動します。");
            this.下B.UseVisualStyleBackColor = true;
            this.下B.Click += new System.EventHandler(this.移動B_Click);
            // 
            // 左B
            // 
            this.左B.Location = new System.Drawing.Point(12, 45);
            this.左B.Name = "左B";
            this.左B.Size = new System.Drawing.Size(29, 21);
            this.左B.TabIndex = 2;
            this.左B.Text = "←";
            this.toolTip1.SetToolTip(this.左B, "移動量のドット分、左へ移動します。");
            this.左B.UseVisualStyleBackColor = true;
            this.左B.Click += new System.EventHandler(this.移動B_Click);
            // 
            // 右B
            // 
            this.右B.Location = new System.Drawing.Point(72, 45);
            this.右B.Name = "右B";
            this.右B.Size = new System.Drawing.Size(29, 21);
            this.右B.TabIndex = 3;
            this.右B.Text = "→";
            this.toolTip1.SetToolTip(this.右B, "移動量のドット分、右へ移動します。");
            this.右B.UseVisualStyleBackColor = true;
            this.右B.Click += new System.EventHandler(this.移動B_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(110, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "移動量：";
            // 
            // 移動値NUD
            // 
            this.移動値NUD.Location = new System.Drawing.Point(160, 46);
            this.移動値NUD.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.移動値NUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.移動値NUD.Name = "移動値NUD";
            this.移動値NUD.Size = new System.Drawing.Size(50, 19);
            this.移動値NUD.TabIndex = 4;
            this.toolTip1.SetToolTip(this.移動値NUD, "矢印ボタン1回の移動量(ドット)です。");
            this.移動値NUD.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // 確定B
            // 
            this.確定B.ForeColor = System.Drawing.Color.Red;
            this.確定B.Location = new System.Drawing.Point(170, 70);
            this.確定B.Name = "確定B";
            this.確定B.Size = new System.Drawing.Size(40, 29);
            this.確定B.TabIndex = 5;
            this.確定B.Text = "確定";
            this.toolTip1.SetToolTip(this.確定B, "移動した位置を格納します。");
            this.確定B.UseVisualStyleBackColor = true;
            this.確定B.Click += new System.EventHandler(this.確定B_Click);
            // 
            // 位置変更
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(215, 104);
            this.Controls.Add(this.確定B);
            this.Controls.Add(this.移動値NUD);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.右B);
            this.Controls.Add(this.左B);
            this.Controls.Add(this.下B);
            this.Controls.Add(this.上B);
            this.Controls.Add(this.変更データL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "位置変更";
            this.Text = "位置変更";
            this.toolTip1.SetToolTip(this, "・入力と背景のデータの位置を移動します。\r\n・移動するデータの線、テキスト又はアイコンをクリックして選択します。\r\n・複数存在する時は、出た選択画面で選択します。\r\n");
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.位置変更_FormClosed);
            this.Load += new System.EventHandler(this.位置変更_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.位置変更_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.位置変更_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.位置変更_KeyUp);
            this.MouseEnter += new System.EventHandler(this.位置変更_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.移動値NUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label 変更データL;
        private System.Windows.Forms.Button 上B;
        private System.Windows.Forms.Button 下B;
        private System.Windows.Forms.Button 左B;
        private System.Windows.Forms.Button 右B;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown 移動値NUD;
        private System.Windows.Forms.Button 確定B;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
