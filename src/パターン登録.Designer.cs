namespace sydaVia
{
    partial class パターン登録
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(パターン登録));
            this.label1 = new System.Windows.Forms.Label();
            this.パターン名称CB = new System.Windows.Forms.ComboBox();
            this.登録List = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.表示List = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.ソートGB = new System.Windows.Forms.GroupBox();
            this.下B = new System.Windows.Forms.Button();
            this.上B = new System.Windows.Forms.Button();
            this.ソートCB = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ソートGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "パターン名称：";
            this.toolTip1.SetToolTip(this.label1, "パターンを識別する名称を設定します。");
            // 
            // パターン名称CB
            // 
            this.パターン名称CB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.パターン名称CB.FormattingEnabled = true;
            this.パターン名称CB.Location = new System.Drawing.Point(84, 9);
            this.パターン名称CB.MaxLength = 50;
            this.パターン名称CB.Name = "パターン名称CB";
            this.パターン名称CB.Size = new System.Drawing.Size(191, 20);
            this.パターン名称CB.Sorted = true;
            this.パターン名称CB.TabIndex = 1;
            this.toolTip1.SetToolTip(this.パターン名称CB, "パターンを識別する名称を設定します。");
            this.パターン名称CB.TextChanged += new System.EventHandler(this.パターン名称CB_TextChanged);
            // 
            // 登録List
            // 
            this.登録List.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.登録List.FormattingEnabled = true;
            this.登録List.ItemHeight = 12;
            this.登録List.Location = new System.Drawing.Point(2, 61);
            this.登録List.Name = "登録List";
            this.登録List.Size = new System.Drawing.Size(136, 148);
            this.登録List.Sorted = true;
            this.登録List.TabIndex = 2;
            this.toolTip1.SetToolTip(this.登録List, "登録されている全IDが表示されます。\r\nクリックで表示IDに追加します。");
            this.登録List.SelectedIndexChanged += new System.EventHandler(this.登録List_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "登録ID";
            this.toolTip1.SetToolTip(this.label2, "登録されている全IDが表示されます。\r\nクリックで表示IDに追加します。");
            // 
            // 表示List
            // 
            this.表示List.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.表示List.FormattingEnabled = true;
            this.表示List.ItemHeight = 12;
            this.表示List.Location = new System.Drawing.Point(146, 61);
            this.表示List.Name = "表示List";
            this.表示List.Size = new System.Drawing.Size(138, 148);
            this.表示List.TabIndex = 4;
            this.toolTip1.SetToolTip(this.表示List, "パターンの構成IDです。");
            this.表示List.SelectedIndexChanged += new System.EventHandler(this.表示List_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(189, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "表示ID";
            this.toolTip1.SetToolTip(this.label3, "パターンの構成IDです。");
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(15, 222);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(53, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "追加";
            this.toolTip1.SetToolTip(this.button1, "パターンとして追加します。");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(77, 222);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(53, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "削除";
            this.toolTip1.SetToolTip(this.button2, "パターンを削除します。");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // ソートGB
            // 
            this.ソートGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ソートGB.Controls.Add(this.下B);
            this.ソートGB.Controls.Add(this.上B);
            this.ソートGB.Controls.Add(this.ソートCB);
            this.ソートGB.Location = new System.Drawing.Point(158, 211);
            this.ソートGB.Name = "ソートGB";
            this.ソートGB.Size = new System.Drawing.Size(124, 35);
            this.ソートGB.TabIndex = 8;
            this.ソートGB.TabStop = false;
            this.ソートGB.Text = "表示順";
            this.toolTip1.SetToolTip(this.ソートGB, "パターン内のIDの表示順を変更します。");
            // 
            // 下B
            // 
            this.下B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.下B.Location = new System.Drawing.Point(94, 10);
            this.下B.Name = "下B";
            this.下B.Size = new System.Drawing.Size(28, 23);
            this.下B.TabIndex = 2;
            this.下B.Text = "↓";
            this.toolTip1.SetToolTip(this.下B, "選択行を下にします。");
            this.下B.UseVisualStyleBackColor = true;
            this.下B.Click += new System.EventHandler(this.下B_Click);
            // 
            // 上B
            // 
            this.上B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.上B.Location = new System.Drawing.Point(64, 10);
            this.上B.Name = "上B";
            this.上B.Size = new System.Drawing.Size(28, 23);
            this.上B.TabIndex = 1;
            this.上B.Text = "↑";
            this.toolTip1.SetToolTip(this.上B, "選択行を上にします。");
            this.上B.UseVisualStyleBackColor = true;
            this.上B.Click += new System.EventHandler(this.上B_Click);
            // 
            // ソートCB
            // 
            this.ソートCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ソートCB.AutoSize = true;
            this.ソートCB.Location = new System.Drawing.Point(6, 14);
            this.ソートCB.Name = "ソートCB";
            this.ソートCB.Size = new System.Drawing.Size(60, 16);
            this.ソートCB.TabIndex = 0;
            this.ソートCB.Text = "変更可";
            this.toolTip1.SetToolTip(this.ソートCB, "チェックしますと、選択された行の移動が可能になります。");
            this.ソートCB.UseVisualStyleBackColor = true;
            // 
            // パターン登録
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(287, 253);
            this.Controls.Add(this.ソートGB);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.表示List);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.登録List);
            this.Controls.Add(this.パターン名称CB);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "パターン登録";
            this.Text = "パターン登録";
            this.toolTip1.SetToolTip(this, "パターンは、表示するIDの組み合わせです。\r\n表示IDを設定します。\r\n順番は、入力時のID表示順になります。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.パターン登録_FormClosed);
            this.Load += new System.EventHandler(this.パターン登録_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.パターン登録_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.パターン登録_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.パターン登録_KeyUp);
            this.Resize += new System.EventHandler(this.パターン登録_Resize);
            this.ソートGB.ResumeLayout(false);
            this.ソートGB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox パターン名称CB;
        private System.Windows.Forms.ListBox 登録List;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox 表示List;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox ソートGB;
        private System.Windows.Forms.Button 下B;
        private System.Windows.Forms.Button 上B;
        private System.Windows.Forms.CheckBox ソートCB;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
