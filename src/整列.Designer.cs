namespace sydaVia
{
    partial class 整列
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(整列));
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.緯度揃えB = new System.Windows.Forms.Button();
            this.経度揃えB = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.下基準RB = new System.Windows.Forms.RadioButton();
            this.上基準RB = new System.Windows.Forms.RadioButton();
            this.右基準RB = new System.Windows.Forms.RadioButton();
            this.左基準RB = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.横均等割付B = new System.Windows.Forms.Button();
            this.縦均等割付B = new System.Windows.Forms.Button();
            this.均等横間隔B = new System.Windows.Forms.Button();
            this.均等縦間隔B = new System.Windows.Forms.Button();
            this.IDCLB = new System.Windows.Forms.CheckedListBox();
            this.入力B = new System.Windows.Forms.Button();
            this.背景B = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.全OFFB = new System.Windows.Forms.Button();
            this.選択B = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.移動値NUD = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.右B = new System.Windows.Forms.Button();
            this.左B = new System.Windows.Forms.Button();
            this.下B = new System.Windows.Forms.Button();
            this.上B = new System.Windows.Forms.Button();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.移動値NUD)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox6.Controls.Add(this.緯度揃えB);
            this.groupBox6.Controls.Add(this.経度揃えB);
            this.groupBox6.Controls.Add(this.groupBox5);
            this.groupBox6.Location = new System.Drawing.Point(3, 80);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(112, 180);
            this.groupBox6.TabIndex = 88;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "データ整列";
            // 
            // 緯度揃えB
            // 
            this.緯度揃えB.Location = new System.Drawing.Point(58, 81);
            this.緯度揃えB.Name = "緯度揃えB";
            this.緯度揃えB.Size = new System.Drawing.Size(50, 23);
            this.緯度揃えB.TabIndex = 64;
            this.緯度揃えB.Text = "緯度揃";
            this.toolTip1.SetToolTip(this.緯度揃えB, "基準データの緯度にします。");
            this.緯度揃えB.UseVisualStyleBackColor = true;
            this.緯度揃えB.Click += new System.EventHandler(this.緯度揃えB_Click);
            // 
            // 経度揃えB
            // 
            this.経度揃えB.Location = new System.Drawing.Point(6, 81);
            this.経度揃えB.Name = "経度揃えB";
            this.経度揃えB.Size = new System.Drawing.Size(50, 23);
            this.経度揃えB.TabIndex = 63;
            this.経度揃えB.Text = "経度揃";
            this.toolTip1.SetToolTip(this.経度揃えB, "基準データの経度にします。");
            this.経度揃えB.UseVisualStyleBackColor = true;
            this.経度揃えB.Click += new System.EventHandler(this.経度揃えB_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox5.Controls.Add(this.下基準RB);
            this.groupBox5.Controls.Add(this.上基準RB);
            this.groupBox5.Controls.Add(this.右基準RB);
            this.groupBox5.Controls.Add(this.左基準RB);
            this.groupBox5.Location = new System.Drawing.Point(6, 16);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(100, 61);
            this.groupBox5.TabIndex = 62;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "基準データ";
            // 
            // 下基準RB
            // 
            this.下基準RB.AutoSize = true;
            this.下基準RB.Location = new System.Drawing.Point(37, 43);
            this.下基準RB.Name = "下基準RB";
            this.下基準RB.Size = new System.Drawing.Size(35, 16);
            this.下基準RB.TabIndex = 63;
            this.下基準RB.Text = "下";
            this.下基準RB.UseVisualStyleBackColor = true;
            this.下基準RB.CheckedChanged += new System.EventHandler(this.下基準RB_CheckedChanged);
            // 
            // 上基準RB
            // 
            this.上基準RB.AutoSize = true;
            this.上基準RB.Checked = true;
            this.上基準RB.Location = new System.Drawing.Point(38, 13);
            this.上基準RB.Name = "上基準RB";
            this.上基準RB.Size = new System.Drawing.Size(35, 16);
            this.上基準RB.TabIndex = 62;
            this.上基準RB.TabStop = true;
            this.上基準RB.Text = "上";
            this.上基準RB.UseVisualStyleBackColor = true;
            this.上基準RB.CheckedChanged += new System.EventHandler(this.上基準RB_CheckedChanged);
            // 
            // 右基準RB
            // 
            this.右基準RB.AutoSize = true;
            this.右基準RB.Location = new System.Drawing.Point(61, 29);
            this.右基準RB.Name = "右基準RB";
            this.右基準RB.Size = new System.Drawing.Size(35, 16);
            this.右基準RB.TabIndex = 61;
            this.右基準RB.Text = "右";
            this.右基準RB.UseVisualStyleBackColor = true;
            this.右基準RB.CheckedChanged += new System.EventHandler(this.右基準RB_CheckedChanged);
            // 
            // 左基準RB
            // 
            this.左基準RB.AutoSize = true;
            this.左基準RB.Location = new System.Drawing.Point(6, 28);
            this.左基準RB.Name = "左基準RB";
            this.左基準RB.Size = new System.Drawing.Size(35, 16);
            this.左基準RB.TabIndex = 60;
            this.左基準RB.Text = "左";
            this.左基準RB.UseVisualStyleBackColor = true;
            this.左基準RB.CheckedChanged += new System.EventHandler(this.左基準RB_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox7.Controls.Add(this.横均等割付B);
            this.groupBox7.Controls.Add(this.縦均等割付B);
            this.groupBox7.Controls.Add(this.均等横間隔B);
            this.groupBox7.Controls.Add(this.均等縦間隔B);
            this.groupBox7.Location = new System.Drawing.Point(1, 185);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(112, 69);
            this.groupBox7.TabIndex = 89;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "均等";
            // 
            // 横均等割付B
            // 
            this.横均等割付B.Location = new System.Drawing.Point(55, 43);
            this.横均等割付B.Name = "横均等割付B";
            this.横均等割付B.Size = new System.Drawing.Size(50, 23);
            this.横均等割付B.TabIndex = 3;
            this.横均等割付B.Text = "横割付";
            this.toolTip1.SetToolTip(this.横均等割付B, "データの左端と右端との横間隔の中で、全ての横間隔が揃えられます。");
            this.横均等割付B.UseVisualStyleBackColor = true;
            this.横均等割付B.Click += new System.EventHandler(this.横均等割付B_Click);
            // 
            // 縦均等割付B
            // 
            this.縦均等割付B.Location = new System.Drawing.Point(55, 16);
            this.縦均等割付B.Name = "縦均等割付B";
            this.縦均等割付B.Size = new System.Drawing.Size(50, 23);
            this.縦均等割付B.TabIndex = 2;
            this.縦均等割付B.Text = "縦割付";
            this.toolTip1.SetToolTip(this.縦均等割付B, "データの上端と下端との縦間隔の中で、全ての縦間隔が揃えられます。");
            this.縦均等割付B.UseVisualStyleBackColor = true;
            this.縦均等割付B.Click += new System.EventHandler(this.縦均等割付B_Click);
            // 
            // 均等横間隔B
            // 
            this.均等横間隔B.Location = new System.Drawing.Point(4, 43);
            this.均等横間隔B.Name = "均等横間隔B";
            this.均等横間隔B.Size = new System.Drawing.Size(50, 23);
            this.均等横間隔B.TabIndex = 1;
            this.均等横間隔B.Text = "横間隔";
            this.toolTip1.SetToolTip(this.均等横間隔B, "指定基準データと次のデータとの横間隔で、全ての横間隔が揃えられます。");
            this.均等横間隔B.UseVisualStyleBackColor = true;
            this.均等横間隔B.Click += new System.EventHandler(this.均等横間隔B_Click);
            // 
            // 均等縦間隔B
            // 
            this.均等縦間隔B.Location = new System.Drawing.Point(4, 16);
            this.均等縦間隔B.Name = "均等縦間隔B";
            this.均等縦間隔B.Size = new System.Drawing.Size(50, 23);
            this.均等縦間隔B.TabIndex = 0;
            this.均等縦間隔B.Text = "縦間隔";
            this.toolTip1.SetToolTip(this.均等縦間隔B, "指定基準データと次のデータとの縦間隔で、全ての縦間隔が揃えられます。");
            this.均等縦間隔B.UseVisualStyleBackColor = true;
            this.均等縦間隔B.Click += new System.EventHandler(this.均等縦間隔B_Click);
            // 
            // IDCLB
            // 
            this.IDCLB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IDCLB.CheckOnClick = true;
            this.IDCLB.ColumnWidth = 230;
            this.IDCLB.FormattingEnabled = true;
            this.IDCLB.HorizontalScrollbar = true;
            this.IDCLB.Location = new System.Drawing.Point(120, 3);
            this.IDCLB.Margin = new System.Windows.Forms.Padding(2);
            this.IDCLB.MultiColumn = true;
            this.IDCLB.Name = "IDCLB";
            this.IDCLB.Size = new System.Drawing.Size(313, 340);
            this.IDCLB.TabIndex = 90;
            this.IDCLB.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.IDCLB_ItemCheck);
            // 
            // 入力B
            // 
            this.入力B.Location = new System.Drawing.Point(1, 262);
            this.入力B.Name = "入力B";
            this.入力B.Size = new System.Drawing.Size(56, 35);
            this.入力B.TabIndex = 91;
            this.入力B.Text = "入力";
            this.入力B.UseVisualStyleBackColor = true;
            this.入力B.Click += new System.EventHandler(this.入力B_Click);
            // 
            // 背景B
            // 
            this.背景B.Location = new System.Drawing.Point(59, 262);
            this.背景B.Name = "背景B";
            this.背景B.Size = new System.Drawing.Size(56, 35);
            this.背景B.TabIndex = 92;
            this.背景B.Text = "背景";
            this.背景B.UseVisualStyleBackColor = true;
            this.背景B.Click += new System.EventHandler(this.背景B_Click);
            // 
            // 全OFFB
            // 
            this.全OFFB.Location = new System.Drawing.Point(1, 296);
            this.全OFFB.Name = "全OFFB";
            this.全OFFB.Size = new System.Drawing.Size(51, 23);
            this.全OFFB.TabIndex = 93;
            this.全OFFB.Text = "全OFF";
            this.toolTip1.SetToolTip(this.全OFFB, "全IDを非表示にします。");
            this.全OFFB.UseVisualStyleBackColor = true;
            this.全OFFB.Click += new System.EventHandler(this.全OFFB_Click);
            // 
            // 選択B
            // 
            this.選択B.Location = new System.Drawing.Point(52, 296);
            this.選択B.Name = "選択B";
            this.選択B.Size = new System.Drawing.Size(63, 23);
            this.選択B.TabIndex = 95;
            this.選択B.Text = "選択クリア";
            this.toolTip1.SetToolTip(this.選択B, "選択データをクリアします。");
            this.選択B.UseVisualStyleBackColor = true;
            this.選択B.Click += new System.EventHandler(this.選択B_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 321);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 24);
            this.label1.TabIndex = 94;
            this.label1.Text = "Altキーを押下しながら\r\n範囲を指定します。";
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
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(112, 74);
            this.groupBox1.TabIndex = 96;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "データ移動";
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
            this.移動値NUD.TabIndex = 97;
            this.移動値NUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.移動値NUD.Value = new decimal(new int[] {
            1,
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
            this.label2.TabIndex = 95;
            this.label2.Text = "移動量：";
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
            // 整列
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(437, 348);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.選択B);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.全OFFB);
            this.Controls.Add(this.背景B);
            this.Controls.Add(this.入力B);
            this.Controls.Add(this.IDCLB);
            this.Controls.Add(this.groupBox6);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "整列";
            this.Text = "整列";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.整列_FormClosed);
            this.Load += new System.EventHandler(this.整列_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.整列_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.整列_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.整列_KeyUp);
            this.MouseEnter += new System.EventHandler(this.整列_MouseEnter);
            this.Resize += new System.EventHandler(this.整列_Resize);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.移動値NUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton 下基準RB;
        private System.Windows.Forms.RadioButton 上基準RB;
        private System.Windows.Forms.RadioButton 右基準RB;
        private System.Windows.Forms.RadioButton 左基準RB;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button 横均等割付B;
        private System.Windows.Forms.Button 縦均等割付B;
        private System.Windows.Forms.Button 均等横間隔B;
        private System.Windows.Forms.Button 均等縦間隔B;
        private System.Windows.Forms.CheckedListBox IDCLB;
        private System.Windows.Forms.Button 入力B;
        private System.Windows.Forms.Button 背景B;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button 全OFFB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button 選択B;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown 移動値NUD;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button 右B;
        private System.Windows.Forms.Button 左B;
        private System.Windows.Forms.Button 下B;
        private System.Windows.Forms.Button 上B;
        private System.Windows.Forms.Button 緯度揃えB;
        private System.Windows.Forms.Button 経度揃えB;
    }
}
