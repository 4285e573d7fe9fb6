namespace sydaVia
{
    partial class 背景塗潰し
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
            this.label1 = new System.Windows.Forms.Label();
            this.作成IDCB = new System.Windows.Forms.ComboBox();
            this.外枠付きCB = new System.Windows.Forms.CheckBox();
            this.外枠IDCB = new System.Windows.Forms.ComboBox();
            this.閉面CB = new System.Windows.Forms.CheckBox();
            this.背景データCB = new System.Windows.Forms.CheckBox();
            this.入力データCB = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.対象IDCLB = new System.Windows.Forms.CheckedListBox();
            this.戻るB = new System.Windows.Forms.Button();
            this.進むB = new System.Windows.Forms.Button();
            this.クリアB = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "作成ID：";
            this.toolTip1.SetToolTip(this.label1, "・塗潰しデータを作成するIDを指定します。");
            // 
            // 作成IDCB
            // 
            this.作成IDCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.作成IDCB.FormattingEnabled = true;
            this.作成IDCB.Location = new System.Drawing.Point(80, 3);
            this.作成IDCB.Name = "作成IDCB";
            this.作成IDCB.Size = new System.Drawing.Size(142, 20);
            this.作成IDCB.TabIndex = 1;
            this.toolTip1.SetToolTip(this.作成IDCB, "・塗潰しデータを作成するIDを指定します。");
            this.作成IDCB.SelectedIndexChanged += new System.EventHandler(this.作成IDCB_SelectedIndexChanged);
            // 
            // 外枠付きCB
            // 
            this.外枠付きCB.AutoSize = true;
            this.外枠付きCB.Location = new System.Drawing.Point(6, 30);
            this.外枠付きCB.Name = "外枠付きCB";
            this.外枠付きCB.Size = new System.Drawing.Size(66, 16);
            this.外枠付きCB.TabIndex = 2;
            this.外枠付きCB.Text = "外枠ID：";
            this.toolTip1.SetToolTip(this.外枠付きCB, "・チェックすると外枠データ(A3)も作成します。");
            this.外枠付きCB.UseVisualStyleBackColor = true;
            this.外枠付きCB.CheckedChanged += new System.EventHandler(this.外枠付きCB_CheckedChanged);
            // 
            // 外枠IDCB
            // 
            this.外枠IDCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.外枠IDCB.FormattingEnabled = true;
            this.外枠IDCB.Location = new System.Drawing.Point(80, 28);
            this.外枠IDCB.Name = "外枠IDCB";
            this.外枠IDCB.Size = new System.Drawing.Size(142, 20);
            this.外枠IDCB.TabIndex = 3;
            this.toolTip1.SetToolTip(this.外枠IDCB, "・外枠データを作成するIDを指定します。");
            this.外枠IDCB.SelectedIndexChanged += new System.EventHandler(this.外枠IDCB_SelectedIndexChanged);
            // 
            // 閉面CB
            // 
            this.閉面CB.AutoSize = true;
            this.閉面CB.Location = new System.Drawing.Point(6, 54);
            this.閉面CB.Name = "閉面CB";
            this.閉面CB.Size = new System.Drawing.Size(48, 16);
            this.閉面CB.TabIndex = 4;
            this.閉面CB.Text = "閉面";
            this.toolTip1.SetToolTip(this.閉面CB, "・F1キーを押しながら閉面内をクリックして塗潰します。\r\n・チェックしない時は、線をクリックして外形をたどります。");
            this.閉面CB.UseVisualStyleBackColor = true;
            this.閉面CB.CheckedChanged += new System.EventHandler(this.閉面CB_CheckedChanged);
            // 
            // 背景データCB
            // 
            this.背景データCB.AutoSize = true;
            this.背景データCB.Checked = true;
            this.背景データCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.背景データCB.Location = new System.Drawing.Point(6, 76);
            this.背景データCB.Name = "背景データCB";
            this.背景データCB.Size = new System.Drawing.Size(72, 16);
            this.背景データCB.TabIndex = 5;
            this.背景データCB.Text = "背景データ";
            this.toolTip1.SetToolTip(this.背景データCB, "・背景データの線を対象にします。");
            this.背景データCB.UseVisualStyleBackColor = true;
            this.背景データCB.CheckedChanged += new System.EventHandler(this.背景データCB_CheckedChanged);
            // 
            // 入力データCB
            // 
            this.入力データCB.AutoSize = true;
            this.入力データCB.Checked = true;
            this.入力データCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.入力データCB.Location = new System.Drawing.Point(100, 76);
            this.入力データCB.Name = "入力データCB";
            this.入力データCB.Size = new System.Drawing.Size(72, 16);
            this.入力データCB.TabIndex = 6;
            this.入力データCB.Text = "入力データ";
            this.toolTip1.SetToolTip(this.入力データCB, "・入力データの線を対象にします。");
            this.入力データCB.UseVisualStyleBackColor = true;
            this.入力データCB.CheckedChanged += new System.EventHandler(this.入力データCB_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "塗潰し対象ID：";
            this.toolTip1.SetToolTip(this.label2, "・外形に使う線のIDを指定します。");
            // 
            // 対象IDCLB
            // 
            this.対象IDCLB.CheckOnClick = true;
            this.対象IDCLB.FormattingEnabled = true;
            this.対象IDCLB.Location = new System.Drawing.Point(6, 114);
            this.対象IDCLB.Name = "対象IDCLB";
            this.対象IDCLB.Size = new System.Drawing.Size(216, 130);
            this.対象IDCLB.TabIndex = 8;
            this.toolTip1.SetToolTip(this.対象IDCLB, "・外形に使う線のIDを指定します。");
            this.対象IDCLB.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.対象IDCLB_ItemCheck);
            // 
            // 戻るB
            // 
            this.戻るB.Location = new System.Drawing.Point(6, 250);
            this.戻るB.Name = "戻るB";
            this.戻るB.Size = new System.Drawing.Size(70, 23);
            this.戻るB.TabIndex = 9;
            this.戻るB.Text = "戻る";
            this.toolTip1.SetToolTip(this.戻るB, "・作成中の外形を一つ前に戻します。");
            this.戻るB.UseVisualStyleBackColor = true;
            this.戻るB.Click += new System.EventHandler(this.戻るB_Click);
            // 
            // 進むB
            // 
            this.進むB.Location = new System.Drawing.Point(79, 250);
            this.進むB.Name = "進むB";
            this.進むB.Size = new System.Drawing.Size(70, 23);
            this.進むB.TabIndex = 10;
            this.進むB.Text = "進む";
            this.toolTip1.SetToolTip(this.進むB, "・戻した外形を一つ先に進めます。");
            this.進むB.UseVisualStyleBackColor = true;
            this.進むB.Click += new System.EventHandler(this.進むB_Click);
            // 
            // クリアB
            // 
            this.クリアB.Location = new System.Drawing.Point(152, 250);
            this.クリアB.Name = "クリアB";
            this.クリアB.Size = new System.Drawing.Size(70, 23);
            this.クリアB.TabIndex = 11;
            this.クリアB.Text = "クリア";
            this.toolTip1.SetToolTip(this.クリアB, "・作成中の外形を消去します。");
            this.クリアB.UseVisualStyleBackColor = true;
            this.クリアB.Click += new System.EventHandler(this.クリアB_Click);
            // 
            // 背景塗潰し
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(228, 279);
            this.Controls.Add(this.クリアB);
            this.Controls.Add(this.進むB);
            this.Controls.Add(this.戻るB);
            this.Controls.Add(this.対象IDCLB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.入力データCB);
            this.Controls.Add(this.背景データCB);
            this.Controls.Add(this.閉面CB);
            this.Controls.Add(this.外枠IDCB);
            this.Controls.Add(this.外枠付きCB);
            this.Controls.Add(this.作成IDCB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "背景塗潰し";
            this.Text = "背景塗潰し";
            this.toolTip1.SetToolTip(this, "・背景及び入力データの塗潰しデータを作成します。\r\n・線をクリックして外形をたどり、閉じると登録します。\r\n・閉面の時は、F1キーを押しながら閉面内をクリックします。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.背景塗潰し_FormClosed);
            this.Load += new System.EventHandler(this.背景塗潰し_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.背景塗潰し_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.背景塗潰し_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox 作成IDCB;
        private System.Windows.Forms.CheckBox 外枠付きCB;
        private System.Windows.Forms.ComboBox 外枠IDCB;
        private System.Windows.Forms.CheckBox 閉面CB;
        private System.Windows.Forms.CheckBox 背景データCB;
        private System.Windows.Forms.CheckBox 入力データCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox 対象IDCLB;
        private System.Windows.Forms.Button 戻るB;
        private System.Windows.Forms.Button 進むB;
        private System.Windows.Forms.Button クリアB;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
