namespace sydaVia
{
    partial class 検索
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(検索));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.全ID対象CB = new System.Windows.Forms.CheckBox();
            this.データLB = new System.Windows.Forms.ListBox();
            this.対象LB = new System.Windows.Forms.ListBox();
            this.再検索B = new System.Windows.Forms.Button();
            this.検索TB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.検索LB = new System.Windows.Forms.ListBox();
            this.十字表示CB = new System.Windows.Forms.CheckBox();
            this.入力CB = new System.Windows.Forms.CheckBox();
            this.先頭CB = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.線幅UD = new System.Windows.Forms.NumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.線幅UD)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "検索：";
            this.toolTip1.SetToolTip(this.label1, "検索する文字列を入力します。");
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "データID";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(298, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "対象ID";
            //
            // 全ID対象CB
            //
            this.全ID対象CB.AutoSize = true;
            this.全ID対象CB.Location = new System.Drawing.Point(230, 6);
            this.全ID対象CB.Name = "全ID対象CB";
            this.全ID対象CB.Size = new System.Drawing.Size(71, 16);
            this.全ID対象CB.TabIndex = 4;
            this.全ID対象CB.Text = "全ID対象";
            this.toolTip1.SetToolTip(this.全ID対象CB, "チェックしますと全IDのデータが対象となります。");
            this.全ID対象CB.UseVisualStyleBackColor = true;
            this.全ID対象CB.CheckedChanged += new System.EventHandler(this.全ID対象CB_CheckedChanged);
            //
            // データLB
            //
            this.データLB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.データLB.FormattingEnabled = true;
            this.データLB.ItemHeight = 12;
            this.データLB.Location = new System.Drawing.Point(161, 65);
            this.データLB.Name = "データLB";
            this.データLB.Size = new System.Drawing.Size(100, 148);
            this.データLB.TabIndex = 5;
            this.toolTip1.SetToolTip(this.データLB, "・処理l対象のデータIDを表示します。\r\n・クリックしますと対象IDに設定されます。");
            this.データLB.SelectedIndexChanged += new System.EventHandler(this.データLB_SelectedIndexChanged);
            //
            // 対象LB
            //
            this.対象LB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.対象LB.FormattingEnabled = true;
            this.対象LB.ItemHeight = 12;
            this.対象LB.Location = new System.Drawing.Point(266, 65);
            this.対象LB.Name = "対象LB";
            this.対象LB.Size = new System.Drawing.Size(100, 148);
            this.対象LB.TabIndex = 6;
            this.toolTip1.SetToolTip(this.対象LB, "・検索対象のIDを表示します。\r\n・クリックで除外します。");
            this.対象LB.SelectedIndexChanged += new System.EventHandler(this.対象LB_SelectedIndexChanged);
            //
            // 再検索B
            //
            this.再検索B.Location = new System.Drawing.Point(156, 2);
            this.再検索B.Name = "再検索B";
            this.再検索B.Size = new System.Drawing.Size(52, 23);
            this.再検索B.TabIndex = 7;
            this.再検索B.Text = "再検索";
            this.toolTip1.SetToolTip(this.再検索B, "現在の条件で再検索します。");
            this.再検索B.UseVisualStyleBackColor = true;
            this.再検索B.Click += new System.EventHandler(this.再検索B_Click);
            //
            // 検索TB
            //
            this.検索TB.Location = new System.Drawing.Point(38, 3);
            this.検索TB.Name = "検索TB";
            this.検索TB.Size = new System.Drawing.Size(112, 19);
            this.検索TB.TabIndex = 8;
            this.toolTip1.SetToolTip(this.検索TB, "検索する文字列を入力します。");
            this.検索TB.TextChanged += new System.EventHandler(this.検索TB_TextChanged);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "選択";
            //
            // 検索LB
            //
            this.検索LB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.検索LB.FormattingEnabled = true;
            this.検索LB.ItemHeight = 12;
            this.検索LB.Location = new System.Drawing.Point(7, 41);
            this.検索LB.Name = "検索LB";
            this.検索LB.Size = new System.Drawing.Size(150, 172);
            this.検索LB.TabIndex = 10;
            this.toolTip1.SetToolTip(this.検索LB, "・検索条件と一致するデータが表示されます。\r\n・クリックしますとその基点を中心に移動します。\r\n・画像でーたもファイル名を基に検索します。");
            this.検索LB.SelectedIndexChanged += new System.EventHandler(this.検索LB_SelectedIndexChanged);
            //
            // 十字表示CB
            //
            this.十字表示CB.AutoSize = true;
            this.十字表示CB.Location = new System.Drawing.Point(301, 6);
            this.十字表示CB.Name = "十字表示CB";
            this.十字表示CB.Size = new System.Drawing.Size(54, 16);
            this.十字表示CB.TabIndex = 11;
            this.十字表示CB.Text = "+表示";
            this.toolTip1.SetToolTip(this.十字表示CB, "・チェックしますと検索結果の+字線がひょうじされます。\r\n・表示後の移動は+線が付随します。");
            this.十字表示CB.UseVisualStyleBackColor = true;
            this.十字表示CB.CheckedChanged += new System.EventHandler(this.十字表示CB_CheckedChanged);
            //
            // 入力CB
            //
            this.入力CB.AutoSize = true;
            this.入力CB.Checked = true;
            this.入力CB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.入力CB.Location = new System.Drawing.Point(230, 25);
            this.入力CB.Name = "入力CB";
            this.入力CB.Size = new System.Drawing.Size(69, 16);
            this.入力CB.TabIndex = 12;
            this.入力CB.Text = "入力のみ";
            this.toolTip1.SetToolTip(this.入力CB, "チェックを外しますと背景データも対象となります。");
            this.入力CB.UseVisualStyleBackColor = true;
            this.入力CB.CheckedChanged += new System.EventHandler(this.入力CB_CheckedChanged);
            //
            // 先頭CB
            //
            this.先頭CB.AutoSize = true;
            this.先頭CB.Checked = true;
            this.先頭CB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.先頭CB.Location = new System.Drawing.Point(164, 26);
            this.先頭CB.Name = "先頭CB";
            this.先頭CB.Size = new System.Drawing.Size(66, 16);
            this.先頭CB.TabIndex = 13;
            this.先頭CB.Text = "先頭から";
            this.toolTip1.SetToolTip(this.先頭CB, "・チェックしますと先頭から検索文字を比較します。\r\n・外しますと途中の文字が一致するデータも対象となります。");
            this.先頭CB.UseVisualStyleBackColor = true;
            this.先頭CB.CheckedChanged += new System.EventHandler(this.先頭CB_CheckedChanged);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(299, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "線幅：";
            this.toolTip1.SetToolTip(this.label5, "(+)線の幅を指定します。");
            //
            // 線幅UD
            //
            this.線幅UD.Location = new System.Drawing.Point(332, 22);
            this.線幅UD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.線幅UD.Name = "線幅UD";
            this.線幅UD.Size = new System.Drawing.Size(36, 19);
            this.線幅UD.TabIndex = 58;
            this.線幅UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.線幅UD, "(+)線の幅を指定します。");
            this.線幅UD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.線幅UD.ValueChanged += new System.EventHandler(this.線幅UD_ValueChanged);
            //
            // 検索
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(372, 218);
            this.Controls.Add(this.線幅UD);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.先頭CB);
            this.Controls.Add(this.入力CB);
            this.Controls.Add(this.十字表示CB);
            this.Controls.Add(this.検索LB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.検索TB);
            this.Controls.Add(this.再検索B);
            this.Controls.Add(this.対象LB);
            this.Controls.Add(this.データLB);
            this.Controls.Add(this.全ID対象CB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "検索";
            this.Text = "検索";
            this.toolTip1.SetToolTip(this, "データの検索を行います。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.検索_FormClosed);
            this.Load += new System.EventHandler(this.検索_Load);
            this.SizeChanged += new System.EventHandler(this.検索_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.検索_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.検索_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.検索_KeyUp);
            this.MouseEnter += new System.EventHandler(this.検索_MouseEnter);
            this.Resize += new System.EventHandler(this.検索_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.線幅UD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox 全ID対象CB;
        private System.Windows.Forms.ListBox データLB;
        private System.Windows.Forms.ListBox 対象LB;
        private System.Windows.Forms.Button 再検索B;
        private System.Windows.Forms.TextBox 検索TB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox 検索LB;
        private System.Windows.Forms.CheckBox 十字表示CB;
        private System.Windows.Forms.CheckBox 入力CB;
        private System.Windows.Forms.CheckBox 先頭CB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown 線幅UD;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
