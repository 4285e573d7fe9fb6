namespace sydaVia
{
    partial class 移動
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
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.背景RB = new System.Windows.Forms.RadioButton();
            this.入力RB = new System.Windows.Forms.RadioButton();
            this.複写CB = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.クリアB = new System.Windows.Forms.Button();
            this.完了B = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.移動値NUD = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.右B = new System.Windows.Forms.Button();
            this.左B = new System.Windows.Forms.Button();
            this.下B = new System.Windows.Forms.Button();
            this.上B = new System.Windows.Forms.Button();
            this.実行B = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.移動値NUD)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox5.Controls.Add(this.背景RB);
            this.groupBox5.Controls.Add(this.入力RB);
            this.groupBox5.Controls.Add(this.複写CB);
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(112, 58);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "対象データ";
            // 
            // 背景RB
            // 
            this.背景RB.AutoSize = true;
            this.背景RB.Location = new System.Drawing.Point(56, 15);
            this.背景RB.Name = "背景RB";
            this.背景RB.Size = new System.Drawing.Size(47, 16);
            this.背景RB.TabIndex = 1;
            this.背景RB.Text = "背景";
            this.背景RB.UseVisualStyleBackColor = true;
            this.背景RB.CheckedChanged += new System.EventHandler(this.背景RB_CheckedChanged);
            // 
            // 入力RB
            // 
            this.入力RB.AutoSize = true;
            this.入力RB.Checked = true;
            this.入力RB.Location = new System.Drawing.Point(6, 15);
            this.入力RB.Name = "入力RB";
            this.入力RB.Size = new System.Drawing.Size(47, 16);
            this.入力RB.TabIndex = 0;
            this.入力RB.TabStop = true;
            this.入力RB.Text = "入力";
            this.入力RB.UseVisualStyleBackColor = true;
            // 
            // 複写CB
            // 
            this.複写CB.AutoSize = true;
            this.複写CB.Location = new System.Drawing.Point(6, 36);
            this.複写CB.Name = "複写CB";
            this.複写CB.Size = new System.Drawing.Size(48, 16);
            this.複写CB.TabIndex = 2;
            this.複写CB.Text = "複写";
            this.toolTip1.SetToolTip(this.複写CB, "元のデータを残し、移動先に複写します。");
            this.複写CB.UseVisualStyleBackColor = true;
            this.複写CB.CheckedChanged += new System.EventHandler(this.複写CB_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox6.Controls.Add(this.クリアB);
            this.groupBox6.Controls.Add(this.完了B);
            this.groupBox6.Location = new System.Drawing.Point(3, 64);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(112, 44);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "移動範囲";
            // 
            // クリアB
            // 
            this.クリアB.Location = new System.Drawing.Point(56, 15);
            this.クリアB.Name = "クリアB";
            this.クリアB.Size = new System.Drawing.Size(50, 23);
            this.クリアB.TabIndex = 1;
            this.クリアB.Text = "クリア";
            this.toolTip1.SetToolTip(this.クリアB, "移動範囲をクリアします。");
            this.クリアB.UseVisualStyleBackColor = true;
            this.クリアB.Click += new System.EventHandler(this.クリアB_Click);
            // 
            // 完了B
            // 
            this.完了B.Location = new System.Drawing.Point(6, 15);
            this.完了B.Name = "完了B";
            this.完了B.Size = new System.Drawing.Size(50, 23);
            this.完了B.TabIndex = 0;
            this.完了B.Text = "完了";
            this.toolTip1.SetToolTip(this.完了B, "移動範囲の指定を終了します。");
            this.完了B.UseVisualStyleBackColor = true;
            this.完了B.Click += new System.EventHandler(this.完了B_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.移動値NUD);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.右B);
            this.groupBox1.Controls.Add(this.左B);
            this.groupBox1.Controls.Add(this.下B);
            this.groupBox1.Controls.Add(this.上B);
            this.groupBox1.Location = new System.Drawing.Point(3, 111);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(112, 74);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "移動量";
            // 
            // 移動値NUD
            // 
            this.移動値NUD.Location = new System.Drawing.Point(44, 53);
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
            this.移動値NUD.Size = new System.Drawing.Size(61, 19);
            this.移動値NUD.TabIndex = 4;
            this.移動値NUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.移動値NUD.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "ドット：";
            // 
            // 右B
            // 
            this.右B.Location = new System.Drawing.Point(72, 22);
            this.右B.Name = "右B";
            this.右B.Size = new System.Drawing.Size(29, 21);
            this.右B.TabIndex = 3;
            this.右B.Text = "→";
            this.右B.UseVisualStyleBackColor = true;
            this.右B.Click += new System.EventHandler(this.右B_Click);
            // 
            // 左B
            // 
            this.左B.Location = new System.Drawing.Point(13, 21);
            this.左B.Name = "左B";
            this.左B.Size = new System.Drawing.Size(29, 21);
            this.左B.TabIndex = 2;
            this.左B.Text = "←";
            this.左B.UseVisualStyleBackColor = true;
            this.左B.Click += new System.EventHandler(this.左B_Click);
            // 
            // 下B
            // 
            this.下B.Location = new System.Drawing.Point(42, 32);
            this.下B.Name = "下B";
            this.下B.Size = new System.Drawing.Size(29, 21);
            this.下B.TabIndex = 1;
            this.下B.Text = "↓";
            this.下B.UseVisualStyleBackColor = true;
            this.下B.Click += new System.EventHandler(this.下B_Click);
            // 
            // 上B
            // 
            this.上B.Location = new System.Drawing.Point(42, 12);
            this.上B.Name = "上B";
            this.上B.Size = new System.Drawing.Size(29, 21);
            this.上B.TabIndex = 0;
            this.上B.Text = "↑";
            this.上B.UseVisualStyleBackColor = true;
            this.上B.Click += new System.EventHandler(this.上B_Click);
            // 
            // 実行B
            // 
            this.実行B.Location = new System.Drawing.Point(3, 188);
            this.実行B.Name = "実行B";
            this.実行B.Size = new System.Drawing.Size(112, 30);
            this.実行B.TabIndex = 3;
            this.実行B.Text = "実行";
            this.toolTip1.SetToolTip(this.実行B, "範囲内のデータを移動（複写）します。");
            this.実行B.UseVisualStyleBackColor = true;
            this.実行B.Click += new System.EventHandler(this.実行B_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 221);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "地図をクリックして\r\n範囲を指定します。";
            // 
            // 移動
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(118, 248);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.実行B);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Name = "移動";
            this.Text = "移動";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.移動_FormClosed);
            this.Load += new System.EventHandler(this.移動_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.移動_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.移動_KeyUp);
            this.MouseEnter += new System.EventHandler(this.移動_MouseEnter);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.移動値NUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton 背景RB;
        private System.Windows.Forms.RadioButton 入力RB;
        private System.Windows.Forms.CheckBox 複写CB;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button クリアB;
        private System.Windows.Forms.Button 完了B;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown 移動値NUD;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button 右B;
        private System.Windows.Forms.Button 左B;
        private System.Windows.Forms.Button 下B;
        private System.Windows.Forms.Button 上B;
        private System.Windows.Forms.Button 実行B;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
