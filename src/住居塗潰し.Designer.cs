namespace sydaVia
{
    partial class 住居塗潰し
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(住居塗潰し));
            this.作成IDCB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.消滅確定TB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.消滅開始TB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.生成確定TB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.生成開始TB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.表示色LABEL = new System.Windows.Forms.Label();
            this.基本色L = new System.Windows.Forms.Label();
            this.表示色L = new System.Windows.Forms.Label();
            this.B1 = new System.Windows.Forms.Button();
            this.B2 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // 作成IDCB
            // 
            this.作成IDCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.作成IDCB.FormattingEnabled = true;
            this.作成IDCB.Location = new System.Drawing.Point(59, 2);
            this.作成IDCB.Name = "作成IDCB";
            this.作成IDCB.Size = new System.Drawing.Size(142, 20);
            this.作成IDCB.TabIndex = 3;
            this.toolTip1.SetToolTip(this.作成IDCB, "・塗潰すIDを指定します。");
            this.作成IDCB.SelectedIndexChanged += new System.EventHandler(this.作成IDCB_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "作成ID：";
            this.toolTip1.SetToolTip(this.label1, "・塗潰すIDを指定します。");
            // 
            // 消滅確定TB
            // 
            this.消滅確定TB.Location = new System.Drawing.Point(59, 101);
            this.消滅確定TB.Name = "消滅確定TB";
            this.消滅確定TB.Size = new System.Drawing.Size(143, 19);
            this.消滅確定TB.TabIndex = 21;
            this.toolTip1.SetToolTip(this.消滅確定TB, "・消滅確定日を設定します。");
            this.消滅確定TB.DoubleClick += new System.EventHandler(this.消滅確定TB_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = "消滅確定：";
            this.toolTip1.SetToolTip(this.label7, "・消滅確定日を設定します。");
            // 
            // 消滅開始TB
            // 
            this.消滅開始TB.Location = new System.Drawing.Point(59, 76);
            this.消滅開始TB.Name = "消滅開始TB";
            this.消滅開始TB.Size = new System.Drawing.Size(143, 19);
            this.消滅開始TB.TabIndex = 19;
            this.toolTip1.SetToolTip(this.消滅開始TB, "・消滅開始日を設定します。");
            this.消滅開始TB.DoubleClick += new System.EventHandler(this.消滅開始TB_DoubleClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "消滅開始：";
            this.toolTip1.SetToolTip(this.label6, "・消滅開始日を設定します。");
            // 
            // 生成確定TB
            // 
            this.生成確定TB.Location = new System.Drawing.Point(59, 51);
            this.生成確定TB.Name = "生成確定TB";
            this.生成確定TB.Size = new System.Drawing.Size(143, 19);
            this.生成確定TB.TabIndex = 17;
            this.toolTip1.SetToolTip(this.生成確定TB, "・生成確定日を設定します。");
            this.生成確定TB.DoubleClick += new System.EventHandler(this.生成確定TB_DoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "生成確定：";
            this.toolTip1.SetToolTip(this.label5, "・生成確定日を設定します。");
            // 
            // 生成開始TB
            // 
            this.生成開始TB.Location = new System.Drawing.Point(59, 26);
            this.生成開始TB.Name = "生成開始TB";
            this.生成開始TB.Size = new System.Drawing.Size(143, 19);
            this.生成開始TB.TabIndex = 15;
            this.toolTip1.SetToolTip(this.生成開始TB, "・生成開始日を設定します。");
            this.生成開始TB.DoubleClick += new System.EventHandler(this.生成開始TB_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "生成開始：";
            this.toolTip1.SetToolTip(this.label4, "・生成開始日を設定します。");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(207, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 108;
            this.label2.Text = "基本色：";
            this.toolTip1.SetToolTip(this.label2, "・作成IDに指定されている色です。");
            // 
            // 表示色LABEL
            // 
            this.表示色LABEL.AutoSize = true;
            this.表示色LABEL.Location = new System.Drawing.Point(207, 33);
            this.表示色LABEL.Name = "表示色LABEL";
            this.表示色LABEL.Size = new System.Drawing.Size(47, 12);
            this.表示色LABEL.TabIndex = 109;
            this.表示色LABEL.Text = "表示色：";
            this.toolTip1.SetToolTip(this.表示色LABEL, "・データ個々に設定する色を指定します。\r\n・クリックすると「色指定」ダイアログが表示されます。");
            this.表示色LABEL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.表示色L_MouseClick);
            // 
            // 基本色L
            // 
            this.基本色L.AutoSize = true;
            this.基本色L.BackColor = System.Drawing.Color.Red;
            this.基本色L.Location = new System.Drawing.Point(252, 8);
            this.基本色L.Name = "基本色L";
            this.基本色L.Size = new System.Drawing.Size(25, 12);
            this.基本色L.TabIndex = 110;
            this.基本色L.Text = "     ";
            this.toolTip1.SetToolTip(this.基本色L, "・作成IDに指定されている色です。");
            // 
            // 表示色L
            // 
            this.表示色L.AutoSize = true;
            this.表示色L.BackColor = System.Drawing.Color.Red;
            this.表示色L.Location = new System.Drawing.Point(252, 33);
            this.表示色L.Name = "表示色L";
            this.表示色L.Size = new System.Drawing.Size(25, 12);
            this.表示色L.TabIndex = 111;
            this.表示色L.Text = "     ";
            this.toolTip1.SetToolTip(this.表示色L, "・データ個々に設定する色を指定します。\r\n・クリックすると「色指定」ダイアログが表示されます。");
            this.表示色L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.表示色L_MouseClick);
            // 
            // B1
            // 
            this.B1.Location = new System.Drawing.Point(208, 67);
            this.B1.Name = "B1";
            this.B1.Size = new System.Drawing.Size(75, 23);
            this.B1.TabIndex = 112;
            this.B1.Text = "B1";
            this.toolTip1.SetToolTip(this.B1, "・住宅塗潰しデータを変更します。");
            this.B1.UseVisualStyleBackColor = true;
            this.B1.Click += new System.EventHandler(this.B1_Click);
            // 
            // B2
            // 
            this.B2.Location = new System.Drawing.Point(208, 97);
            this.B2.Name = "B2";
            this.B2.Size = new System.Drawing.Size(75, 23);
            this.B2.TabIndex = 113;
            this.B2.Text = "B2";
            this.toolTip1.SetToolTip(this.B2, "・住宅塗潰しデータを追加または削除します。");
            this.B2.UseVisualStyleBackColor = true;
            this.B2.Click += new System.EventHandler(this.B2_Click);
            // 
            // 住居塗潰し
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(286, 126);
            this.Controls.Add(this.B2);
            this.Controls.Add(this.B1);
            this.Controls.Add(this.表示色L);
            this.Controls.Add(this.基本色L);
            this.Controls.Add(this.表示色LABEL);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.消滅確定TB);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.消滅開始TB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.生成確定TB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.生成開始TB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.作成IDCB);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "住居塗潰し";
            this.Text = "住居塗潰し";
            this.toolTip1.SetToolTip(this, "・閉面に設定されている背景住居データ(JK)を作成IDで塗りつぶします。\r\n・対象閉面内をクリックします。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.住居塗潰し_FormClosed);
            this.Load += new System.EventHandler(this.住居塗潰し_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.住居塗潰し_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.住居塗潰し_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.住居塗潰し_KeyUp);
            this.MouseEnter += new System.EventHandler(this.住居塗潰し_MouseEnter);
            this.Resize += new System.EventHandler(this.住居塗潰し_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox 作成IDCB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox 消滅確定TB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox 消滅開始TB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox 生成確定TB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox 生成開始TB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label 表示色LABEL;
        private System.Windows.Forms.Label 基本色L;
        private System.Windows.Forms.Label 表示色L;
        private System.Windows.Forms.Button B1;
        private System.Windows.Forms.Button B2;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
