namespace sydaVia
{
    partial class データ複写
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(データ複写));
            this.ラベルL = new System.Windows.Forms.Label();
            this.選択破棄B = new System.Windows.Forms.Button();
            this.複写B = new System.Windows.Forms.Button();
            this.貼り付けB = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.選択色L = new System.Windows.Forms.Label();
            this.重複チェック = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.張付GB = new System.Windows.Forms.GroupBox();
            this.削除GB = new System.Windows.Forms.GroupBox();
            this.削除B = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.張付GB.SuspendLayout();
            this.削除GB.SuspendLayout();
            this.SuspendLayout();
            // 
            // ラベルL
            // 
            this.ラベルL.AutoSize = true;
            this.ラベルL.Location = new System.Drawing.Point(4, 18);
            this.ラベルL.Name = "ラベルL";
            this.ラベルL.Size = new System.Drawing.Size(93, 12);
            this.ラベルL.TabIndex = 0;
            this.ラベルL.Text = "選択済データ件数";
            this.toolTip1.SetToolTip(this.ラベルL, "現在、選択されているデータ数です。");
            // 
            // 選択破棄B
            // 
            this.選択破棄B.Location = new System.Drawing.Point(58, 33);
            this.選択破棄B.Name = "選択破棄B";
            this.選択破棄B.Size = new System.Drawing.Size(63, 23);
            this.選択破棄B.TabIndex = 7;
            this.選択破棄B.Text = "選択破棄";
            this.toolTip1.SetToolTip(this.選択破棄B, "選択結果を破棄します。");
            this.選択破棄B.UseVisualStyleBackColor = true;
            this.選択破棄B.Click += new System.EventHandler(this.選択破棄B_Click);
            // 
            // 複写B
            // 
            this.複写B.Location = new System.Drawing.Point(127, 33);
            this.複写B.Name = "複写B";
            this.複写B.Size = new System.Drawing.Size(116, 23);
            this.複写B.TabIndex = 8;
            this.複写B.Text = "クリップボードへ複写";
            this.toolTip1.SetToolTip(this.複写B, "クリップボードに、選択済みデータを格納します。");
            this.複写B.UseVisualStyleBackColor = true;
            this.複写B.Click += new System.EventHandler(this.複写B_Click);
            // 
            // 貼り付けB
            // 
            this.貼り付けB.Location = new System.Drawing.Point(91, 17);
            this.貼り付けB.Name = "貼り付けB";
            this.貼り付けB.Size = new System.Drawing.Size(65, 23);
            this.貼り付けB.TabIndex = 9;
            this.貼り付けB.Text = "貼り付け";
            this.toolTip1.SetToolTip(this.貼り付けB, "クリップボードから、データを貼り付けます。");
            this.貼り付けB.UseVisualStyleBackColor = true;
            this.貼り付けB.Click += new System.EventHandler(this.貼り付けB_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.groupBox1.Controls.Add(this.選択色L);
            this.groupBox1.Controls.Add(this.選択破棄B);
            this.groupBox1.Controls.Add(this.複写B);
            this.groupBox1.Controls.Add(this.ラベルL);
            this.groupBox1.Location = new System.Drawing.Point(1, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 64);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "選択";
            this.toolTip1.SetToolTip(this.groupBox1, "データを選択します。");
            // 
            // 選択色L
            // 
            this.選択色L.AutoSize = true;
            this.選択色L.BackColor = System.Drawing.Color.Red;
            this.選択色L.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.選択色L.Location = new System.Drawing.Point(9, 37);
            this.選択色L.Name = "選択色L";
            this.選択色L.Size = new System.Drawing.Size(47, 15);
            this.選択色L.TabIndex = 9;
            this.選択色L.Text = "\u3000\u3000\u3000\u3000";
            this.toolTip1.SetToolTip(this.選択色L, "・選択されたデータの色です。\r\n・クリックで色設定ダイアログが表示されます。");
            this.選択色L.Click += new System.EventHandler(this.選択色L_Click);
            // 
            // 重複チェック
            // 
            this.重複チェック.AutoSize = true;
            this.重複チェック.Checked = true;
            this.重複チェック.CheckState = System.Windows.Forms.CheckState.Checked;
            this.重複チェック.Location = new System.Drawing.Point(6, 21);
            this.重複チェック.Name = "重複チェック";
            this.重複チェック.Size = new System.Drawing.Size(79, 16);
            this.重複チェック.TabIndex = 11;
            this.重複チェック.Text = "重複チェック";
            this.toolTip1.SetToolTip(this.重複チェック, "クリップボードより貼り付け時に、基点座標の重複チェックをします。");
            this.重複チェック.UseVisualStyleBackColor = true;
            // 
            // 張付GB
            // 
            this.張付GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.張付GB.Controls.Add(this.重複チェック);
            this.張付GB.Controls.Add(this.貼り付けB);
            this.張付GB.Location = new System.Drawing.Point(2, 66);
            this.張付GB.Name = "張付GB";
            this.張付GB.Size = new System.Drawing.Size(164, 51);
            this.張付GB.TabIndex = 12;
            this.張付GB.TabStop = false;
            this.張付GB.Text = "張付";
            this.toolTip1.SetToolTip(this.張付GB, "データを張付ます。");
            // 
            // 削除GB
            // 
            this.削除GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.削除GB.Controls.Add(this.削除B);
            this.削除GB.Location = new System.Drawing.Point(167, 66);
            this.削除GB.Name = "削除GB";
            this.削除GB.Size = new System.Drawing.Size(84, 51);
            this.削除GB.TabIndex = 13;
            this.削除GB.TabStop = false;
            this.削除GB.Text = "削除";
            this.toolTip1.SetToolTip(this.削除GB, "選択データを削除します。");
            // 
            // 削除B
            // 
            this.削除B.Location = new System.Drawing.Point(11, 18);
            this.削除B.Name = "削除B";
            this.削除B.Size = new System.Drawing.Size(65, 23);
            this.削除B.TabIndex = 12;
            this.削除B.Text = "削除";
            this.toolTip1.SetToolTip(this.削除B, "選択されたデータを削除します。");
            this.削除B.UseVisualStyleBackColor = true;
            this.削除B.Click += new System.EventHandler(this.削除B_Click);
            // 
            // データ複写
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(254, 119);
            this.Controls.Add(this.削除GB);
            this.Controls.Add(this.張付GB);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "データ複写";
            this.Text = "データ複写(削除)";
            this.toolTip1.SetToolTip(this, "クリップボード経由で、データを複写します。\r\nドラッグで、データを選択します。\r\n他のシステムへも移行出来ます。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.データ複写_FormClosed);
            this.Load += new System.EventHandler(this.データ複写_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.データ複写_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.張付GB.ResumeLayout(false);
            this.張付GB.PerformLayout();
            this.削除GB.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label ラベルL;
        private System.Windows.Forms.Button 選択破棄B;
        private System.Windows.Forms.Button 複写B;
        private System.Windows.Forms.Button 貼り付けB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label 選択色L;
        private System.Windows.Forms.CheckBox 重複チェック;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox 張付GB;
        private System.Windows.Forms.GroupBox 削除GB;
        private System.Windows.Forms.Button 削除B;
    }
}
