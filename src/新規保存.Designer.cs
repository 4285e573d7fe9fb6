namespace sydaVia
{
    partial class 新規保存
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
            this.label1 = new System.Windows.Forms.Label();
            this.ファイル名TB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.表示位置保存CB = new System.Windows.Forms.CheckBox();
            this.保存B = new System.Windows.Forms.Button();
            this.キャンセルB = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名：";
            // 
            // ファイル名TB
            // 
            this.ファイル名TB.Location = new System.Drawing.Point(83, 12);
            this.ファイル名TB.Name = "ファイル名TB";
            this.ファイル名TB.Size = new System.Drawing.Size(150, 19);
            this.ファイル名TB.TabIndex = 1;
            this.toolTip1.SetToolTip(this.ファイル名TB, "iniファイル名を入力して下さい。\r\n現在のiniファイルと同じディレクトリに作成します。");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(236, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = ".ini";
            // 
            // 表示位置保存CB
            // 
            this.表示位置保存CB.AutoSize = true;
            this.表示位置保存CB.Location = new System.Drawing.Point(14, 42);
            this.表示位置保存CB.Name = "表示位置保存CB";
            this.表示位置保存CB.Size = new System.Drawing.Size(160, 16);
            this.表示位置保存CB.TabIndex = 3;
            this.表示位置保存CB.Text = "表示位置と縮尺も保存する";
            this.toolTip1.SetToolTip(this.表示位置保存CB, "チェックしますと、現在の表示位置と縮尺を起動時の表示として保存します。");
            this.表示位置保存CB.UseVisualStyleBackColor = true;
            // 
            // 保存B
            // 
            this.保存B.Location = new System.Drawing.Point(102, 70);
            this.保存B.Name = "保存B";
            this.保存B.Size = new System.Drawing.Size(75, 23);
            this.保存B.TabIndex = 4;
            this.保存B.Text = "保存";
            this.toolTip1.SetToolTip(this.保存B, "iniファイルに保存します。");
            this.保存B.UseVisualStyleBackColor = true;
            this.保存B.Click += new System.EventHandler(this.保存B_Click);
            // 
            // キャンセルB
            // 
            this.キャンセルB.Location = new System.Drawing.Point(183, 70);
            this.キャンセルB.Name = "キャンセルB";
            this.キャンセルB.Size = new System.Drawing.Size(75, 23);
            this.キャンセルB.TabIndex = 5;
            this.キャンセルB.Text = "キャンセル";
            this.toolTip1.SetToolTip(this.キャンセルB, "保存せずに終了します。");
            this.キャンセルB.UseVisualStyleBackColor = true;
            this.キャンセルB.Click += new System.EventHandler(this.キャンセルB_Click);
            // 
            // 新規保存
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(270, 105);
            this.Controls.Add(this.キャンセルB);
            this.Controls.Add(this.保存B);
            this.Controls.Add(this.表示位置保存CB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ファイル名TB);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "新規保存";
            this.Text = "新規保存";
            this.toolTip1.SetToolTip(this, "iniファイル名を指定して保存します。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.新規保存_FormClosed);
            this.Load += new System.EventHandler(this.新規保存_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.新規保存_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.新規保存_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ファイル名TB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox 表示位置保存CB;
        private System.Windows.Forms.Button 保存B;
        private System.Windows.Forms.Button キャンセルB;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
