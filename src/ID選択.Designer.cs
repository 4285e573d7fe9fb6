namespace sydaVia
{
    partial class ID選択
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ID選択));
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.入力B = new System.Windows.Forms.Button();
            this.全OFFB = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.パターンID読込B = new System.Windows.Forms.Button();
            this.パターンID書込B = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.ColumnWidth = 230;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.HorizontalScrollbar = true;
            this.checkedListBox1.Location = new System.Drawing.Point(0, 32);
            this.checkedListBox1.Margin = new System.Windows.Forms.Padding(2);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(361, 214);
            this.checkedListBox1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.checkedListBox1, "チェックしますと表示されます。\r\nチェック毎にON/OFFします。");
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // 入力B
            // 
            this.入力B.Location = new System.Drawing.Point(12, 4);
            this.入力B.Name = "入力B";
            this.入力B.Size = new System.Drawing.Size(56, 23);
            this.入力B.TabIndex = 1;
            this.入力B.Text = "入力";
            this.toolTip1.SetToolTip(this.入力B, "全IDを表示します。");
            this.入力B.UseVisualStyleBackColor = true;
            this.入力B.Click += new System.EventHandler(this.全ONB_Click);
            // 
            // 全OFFB
            // 
            this.全OFFB.Location = new System.Drawing.Point(74, 4);
            this.全OFFB.Name = "全OFFB";
            this.全OFFB.Size = new System.Drawing.Size(56, 23);
            this.全OFFB.TabIndex = 2;
            this.全OFFB.Text = "全OFF";
            this.toolTip1.SetToolTip(this.全OFFB, "全IDを非表示にします。");
            this.全OFFB.UseVisualStyleBackColor = true;
            this.全OFFB.Click += new System.EventHandler(this.全OFFB_Click);
            // 
            // パターンID読込B
            // 
            this.パターンID読込B.Location = new System.Drawing.Point(146, 4);
            this.パターンID読込B.Name = "パターンID読込B";
            this.パターンID読込B.Size = new System.Drawing.Size(86, 23);
            this.パターンID読込B.TabIndex = 3;
            this.パターンID読込B.Text = "パターンID読込";
            this.toolTip1.SetToolTip(this.パターンID読込B, "・現在のパターンの表示状態にします。");
            this.パターンID読込B.UseVisualStyleBackColor = true;
            this.パターンID読込B.Click += new System.EventHandler(this.パターンID読込B_Click);
            // 
            // パターンID書込B
            // 
            this.パターンID書込B.Location = new System.Drawing.Point(238, 4);
            this.パターンID書込B.Name = "パターンID書込B";
            this.パターンID書込B.Size = new System.Drawing.Size(86, 23);
            this.パターンID書込B.TabIndex = 4;
            this.パターンID書込B.Text = "パターンID書込";
            this.toolTip1.SetToolTip(this.パターンID書込B, "・現在の表示状態をパターンIDに設定します。\r\n・保存メニュー押下で、INIファイルに反映します。");
            this.パターンID書込B.UseVisualStyleBackColor = true;
            this.パターンID書込B.Click += new System.EventHandler(this.パターンID書込B_Click);
            // 
            // ID選択
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(358, 246);
            this.Controls.Add(this.パターンID書込B);
            this.Controls.Add(this.パターンID読込B);
            this.Controls.Add(this.全OFFB);
            this.Controls.Add(this.入力B);
            this.Controls.Add(this.checkedListBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ID選択";
            this.Text = "ID選択";
            this.toolTip1.SetToolTip(this, "ID別に表示/非表示を切り替えます。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ID選択_FormClosed);
            this.Load += new System.EventHandler(this.ID選択_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ID選択_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ID選択_KeyUp);
            this.Resize += new System.EventHandler(this.ID選択_Resize);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button 入力B;
        private System.Windows.Forms.Button 全OFFB;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button パターンID読込B;
        private System.Windows.Forms.Button パターンID書込B;
    }
}
