namespace sydaVia
{
    partial class パターン選択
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(パターン選択));
            this.表示パターン = new System.Windows.Forms.Label();
            this.パターンList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // 表示パターン
            // 
            this.表示パターン.AutoSize = true;
            this.表示パターン.Location = new System.Drawing.Point(13, 13);
            this.表示パターン.Name = "表示パターン";
            this.表示パターン.Size = new System.Drawing.Size(72, 12);
            this.表示パターン.TabIndex = 0;
            this.表示パターン.Text = "表示パターン：";
            this.toolTip1.SetToolTip(this.表示パターン, "現在の処理パターンです。");
            // 
            // パターンList
            // 
            this.パターンList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.パターンList.FormattingEnabled = true;
            this.パターンList.HorizontalScrollbar = true;
            this.パターンList.ItemHeight = 12;
            this.パターンList.Location = new System.Drawing.Point(13, 53);
            this.パターンList.Name = "パターンList";
            this.パターンList.Size = new System.Drawing.Size(267, 196);
            this.パターンList.TabIndex = 1;
            this.toolTip1.SetToolTip(this.パターンList, "クリックで、処理パターンを選択します。");
            this.パターンList.SelectedIndexChanged += new System.EventHandler(this.パターンList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "表示パターンを選択して下さい。";
            this.toolTip1.SetToolTip(this.label1, "登録パターンが表示されます。");
            // 
            // パターン選択
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(292, 263);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.パターンList);
            this.Controls.Add(this.表示パターン);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "パターン選択";
            this.Text = "パターン選択";
            this.toolTip1.SetToolTip(this, "登録されているパーターンより、処理パターンを選択します。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.パターン選択_FormClosed);
            this.Load += new System.EventHandler(this.パターン選択_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.パターン選択_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.パターン選択_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.パターン選択_KeyUp);
            this.Resize += new System.EventHandler(this.パターン選択_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label 表示パターン;
        private System.Windows.Forms.ListBox パターンList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
