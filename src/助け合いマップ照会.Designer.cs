namespace sydaVia
{
	partial class 助け合いマップ照会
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(助け合いマップ照会));
			this.携帯番号TB = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.電話番号TB = new System.Windows.Forms.TextBox();
			this.生年月日TB = new System.Windows.Forms.TextBox();
			this.氏名TB = new System.Windows.Forms.TextBox();
			this.住所TB = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.性別L = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.年齢L = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.世帯状況TB = new System.Windows.Forms.TextBox();
			this.歩行程度TB = new System.Windows.Forms.TextBox();
			this.健康状態TB = new System.Windows.Forms.TextBox();
			this.介護認定TB = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.必要支援事項TB = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// 携帯番号TB
			// 
			this.携帯番号TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.携帯番号TB.Location = new System.Drawing.Point(220, 147);
			this.携帯番号TB.Name = "携帯番号TB";
			this.携帯番号TB.ReadOnly = true;
			this.携帯番号TB.Size = new System.Drawing.Size(92, 19);
			this.携帯番号TB.TabIndex = 161;
			this.携帯番号TB.Text = "000-0000-0000";
			this.toolTip1.SetToolTip(this.携帯番号TB, "・携帯番号が表示されます。");
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(162, 150);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 12);
			this.label10.TabIndex = 160;
			this.label10.Text = "携帯番号：";
			this.toolTip1.SetToolTip(this.label10, "・携帯番号が表示されます。");
			// 
			// 電話番号TB
			// 
			this.電話番号TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.電話番号TB.Location = new System.Drawing.Point(60, 148);
			this.電話番号TB.Name = "電話番号TB";
			this.電話番号TB.ReadOnly = true;
			this.電話番号TB.Size = new System.Drawing.Size(97, 19);
			this.電話番号TB.TabIndex = 159;
			this.電話番号TB.Text = "0000-00-0000";
			this.toolTip1.SetToolTip(this.電話番号TB, "・電話番号が表示されます。");
			// 
			// 生年月日TB
			// 
			this.生年月日TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.生年月日TB.Location = new System.Drawing.Point(33, 25);
			this.生年月日TB.Name = "生年月日TB";
			this.生年月日TB.ReadOnly = true;
			this.生年月日TB.Size = new System.Drawing.Size(124, 19);
			this.生年月日TB.TabIndex = 158;
			this.生年月日TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.生年月日TB, "・生年月日が表示されます。");
			// 
			// 氏名TB
			// 
			this.氏名TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.氏名TB.Location = new System.Drawing.Point(33, 3);
			this.氏名TB.Name = "氏名TB";
			this.氏名TB.ReadOnly = true;
			this.氏名TB.Size = new System.Drawing.Size(126, 19);
			this.氏名TB.TabIndex = 157;
			this.toolTip1.SetToolTip(this.氏名TB, "・氏名が表示されます。");
			// 
			// 住所TB
			// 
			this.住所TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.住所TB.Location = new System.Drawing.Point(202, 3);
			this.住所TB.Name = "住所TB";
			this.住所TB.ReadOnly = true;
			this.住所TB.Size = new System.Drawing.Size(110, 19);
			this.住所TB.TabIndex = 156;
			this.toolTip1.SetToolTip(this.住所TB, "・住所が表示されます。");
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(2, 150);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 12);
			this.label6.TabIndex = 154;
			this.label6.Text = "電話番号：";
			this.toolTip1.SetToolTip(this.label6, "・電話番号が表示されます。");
			// 
			// 性別L
			// 
			this.性別L.AutoSize = true;
			this.性別L.Location = new System.Drawing.Point(256, 28);
			this.性別L.Name = "性別L";
			this.性別L.Size = new System.Drawing.Size(29, 12);
			this.性別L.TabIndex = 153;
			this.性別L.Text = "性別";
			this.toolTip1.SetToolTip(this.性別L, "・性別が表示されます。");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(159, 28);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(17, 12);
			this.label4.TabIndex = 152;
			this.label4.Text = "生";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(0, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 151;
			this.label3.Text = "氏名：";
			this.toolTip1.SetToolTip(this.label3, "・氏名が表示されます。");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(168, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 150;
			this.label2.Text = "住所：";
			this.toolTip1.SetToolTip(this.label2, "・住所が表示されます。");
			// 
			// 年齢L
			// 
			this.年齢L.AutoSize = true;
			this.年齢L.Location = new System.Drawing.Point(191, 28);
			this.年齢L.Name = "年齢L";
			this.年齢L.Size = new System.Drawing.Size(29, 12);
			this.年齢L.TabIndex = 165;
			this.年齢L.Text = "年齢";
			this.toolTip1.SetToolTip(this.年齢L, "・満年齢が表示されます。");
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(161, 69);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 12);
			this.label11.TabIndex = 169;
			this.label11.Text = "介護認定：";
			this.toolTip1.SetToolTip(this.label11, "・介護認定が表示されます。");
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(1, 69);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(59, 12);
			this.label9.TabIndex = 168;
			this.label9.Text = "健康状態：";
			this.toolTip1.SetToolTip(this.label9, "・健康状態が表示されます。");
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(162, 49);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 12);
			this.label8.TabIndex = 167;
			this.label8.Text = "歩行程度：";
			this.toolTip1.SetToolTip(this.label8, "・歩行程度が表示されます。");
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(1, 50);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 12);
			this.label7.TabIndex = 166;
			this.label7.Text = "世帯状況：";
			this.toolTip1.SetToolTip(this.label7, "・世帯状況が表示されます。");
			// 
			// 世帯状況TB
			// 
			this.世帯状況TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.世帯状況TB.Location = new System.Drawing.Point(58, 46);
			this.世帯状況TB.Name = "世帯状況TB";
			this.世帯状況TB.ReadOnly = true;
			this.世帯状況TB.Size = new System.Drawing.Size(94, 19);
			this.世帯状況TB.TabIndex = 170;
			this.toolTip1.SetToolTip(this.世帯状況TB, "・世帯状況が表示されます。");
			// 
			// 歩行程度TB
			// 
			this.歩行程度TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.歩行程度TB.Location = new System.Drawing.Point(218, 46);
			this.歩行程度TB.Name = "歩行程度TB";
			this.歩行程度TB.ReadOnly = true;
			this.歩行程度TB.Size = new System.Drawing.Size(94, 19);
			this.歩行程度TB.TabIndex = 171;
			this.toolTip1.SetToolTip(this.歩行程度TB, "・歩行程度が表示されます。");
			// 
			// 健康状態TB
			// 
			this.健康状態TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.健康状態TB.Location = new System.Drawing.Point(58, 66);
			this.健康状態TB.Name = "健康状態TB";
			this.健康状態TB.ReadOnly = true;
			this.健康状態TB.Size = new System.Drawing.Size(94, 19);
			this.健康状態TB.TabIndex = 172;
			this.toolTip1.SetToolTip(this.健康状態TB, "・健康状態が表示されます。");
			// 
			// 介護認定TB
			// 
			this.介護認定TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.介護認定TB.Location = new System.Drawing.Point(218, 66);
			this.介護認定TB.Name = "介護認定TB";
			this.介護認定TB.ReadOnly = true;
			this.介護認定TB.Size = new System.Drawing.Size(94, 19);
			this.介護認定TB.TabIndex = 173;
			this.toolTip1.SetToolTip(this.介護認定TB, "・介護認定が表示されます。");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(1, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 12);
			this.label1.TabIndex = 174;
			this.label1.Text = "必要支援事項：";
			this.toolTip1.SetToolTip(this.label1, "・必要支援事項が表示されます。");
			// 
			// 必要支援事項TB
			// 
			this.必要支援事項TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.必要支援事項TB.Location = new System.Drawing.Point(3, 103);
			this.必要支援事項TB.Multiline = true;
			this.必要支援事項TB.Name = "必要支援事項TB";
			this.必要支援事項TB.ReadOnly = true;
			this.必要支援事項TB.Size = new System.Drawing.Size(309, 42);
			this.必要支援事項TB.TabIndex = 175;
			this.toolTip1.SetToolTip(this.必要支援事項TB, "・必要支援事項が表示されます。");
			// 
			// 助け合いマップ照会
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(316, 169);
			this.Controls.Add(this.必要支援事項TB);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.介護認定TB);
			this.Controls.Add(this.健康状態TB);
			this.Controls.Add(this.歩行程度TB);
			this.Controls.Add(this.世帯状況TB);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.年齢L);
			this.Controls.Add(this.携帯番号TB);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.電話番号TB);
			this.Controls.Add(this.生年月日TB);
			this.Controls.Add(this.氏名TB);
			this.Controls.Add(this.住所TB);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.性別L);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "助け合いマップ照会";
			this.Text = "助け合いマップ照会";
			this.toolTip1.SetToolTip(this, "・「助け合い」情報を照会します。\r\n・IniFileの「助け合いID」にIDを設定します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.助け合いマップ照会_FormClosed);
			this.Load += new System.EventHandler(this.助け合いマップ照会_Load);
			this.Resize += new System.EventHandler(this.助け合いマップ照会_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox 携帯番号TB;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox 電話番号TB;
		private System.Windows.Forms.TextBox 生年月日TB;
		private System.Windows.Forms.TextBox 氏名TB;
		private System.Windows.Forms.TextBox 住所TB;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label 性別L;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label 年齢L;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox 世帯状況TB;
		private System.Windows.Forms.TextBox 歩行程度TB;
		private System.Windows.Forms.TextBox 健康状態TB;
		private System.Windows.Forms.TextBox 介護認定TB;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox 必要支援事項TB;
		private System.Windows.Forms.ToolTip toolTip1;
	}
}
