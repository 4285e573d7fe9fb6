namespace sydaVia
{
	partial class データ件数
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(データ件数));
			this.入力データCB = new System.Windows.Forms.CheckBox();
			this.背景データCB = new System.Windows.Forms.CheckBox();
			this.データLV = new System.Windows.Forms.ListView();
			this.NO = new System.Windows.Forms.ColumnHeader();
			this.区分 = new System.Windows.Forms.ColumnHeader();
			this.色 = new System.Windows.Forms.ColumnHeader();
			this.ID = new System.Windows.Forms.ColumnHeader();
			this.名称 = new System.Windows.Forms.ColumnHeader();
			this.件数 = new System.Windows.Forms.ColumnHeader();
			this.テキスト = new System.Windows.Forms.ColumnHeader();
			this.線面 = new System.Windows.Forms.ColumnHeader();
			this.画像 = new System.Windows.Forms.ColumnHeader();
			this.表示順 = new System.Windows.Forms.ColumnHeader();
			this.クリップポートB = new System.Windows.Forms.Button();
			this.表示順CB = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// 入力データCB
			// 
			this.入力データCB.AutoSize = true;
			this.入力データCB.Checked = true;
			this.入力データCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.入力データCB.Location = new System.Drawing.Point(15, 4);
			this.入力データCB.Name = "入力データCB";
			this.入力データCB.Size = new System.Drawing.Size(76, 16);
			this.入力データCB.TabIndex = 0;
			this.入力データCB.Text = "入力データ";
			this.toolTip1.SetToolTip(this.入力データCB, "チェックすると、入力データが表示されます。");
			this.入力データCB.UseVisualStyleBackColor = true;
			this.入力データCB.CheckedChanged += new System.EventHandler(this.入力データCB_CheckedChanged);
			// 
			// 背景データCB
			// 
			this.背景データCB.AutoSize = true;
			this.背景データCB.Location = new System.Drawing.Point(98, 4);
			this.背景データCB.Name = "背景データCB";
			this.背景データCB.Size = new System.Drawing.Size(76, 16);
			this.背景データCB.TabIndex = 1;
			this.背景データCB.Text = "背景データ";
			this.toolTip1.SetToolTip(this.背景データCB, "チェックすると、背景データが表示されます。");
			this.背景データCB.UseVisualStyleBackColor = true;
			this.背景データCB.CheckedChanged += new System.EventHandler(this.背景データCB_CheckedChanged);
			// 
			// データLV
			// 
			this.データLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.データLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.NO,
			this.区分,
			this.色,
			this.ID,
			this.名称,
			this.件数,
			this.テキスト,
			this.線面,
			this.画像,
			this.表示順});
			this.データLV.GridLines = true;
			this.データLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.データLV.Location = new System.Drawing.Point(1, 24);
			this.データLV.Name = "データLV";
			this.データLV.Size = new System.Drawing.Size(446, 492);
			this.データLV.TabIndex = 2;
			this.toolTip1.SetToolTip(this.データLV, "登録されているIDの情報を表示します。");
			this.データLV.UseCompatibleStateImageBehavior = false;
			this.データLV.View = System.Windows.Forms.View.Details;
			// 
			// NO
			// 
			this.NO.Text = "No";
			this.NO.Width = 28;
			// 
			// 区分
			// 
			this.区分.Text = "区分";
			this.区分.Width = 40;
			// 
			// 色
			// 
			this.色.Text = "色";
			this.色.Width = 37;
			// 
			// ID
			// 
			this.ID.Text = "ID";
			this.ID.Width = 28;
			// 
			// 名称
			// 
			this.名称.Text = "名称";
			// 
			// 件数
			// 
			this.件数.Text = "件数";
			this.件数.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.件数.Width = 41;
			// 
			// テキスト
			// 
			this.テキスト.Text = "テキスト";
			this.テキスト.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.テキスト.Width = 52;
			// 
			// 線面
			// 
			this.線面.Text = "線面";
			this.線面.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.線面.Width = 39;
			// 
			// 画像
			// 
			this.画像.Text = "画像";
			this.画像.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.画像.Width = 42;
			// 
			// 表示順
			// 
			this.表示順.Text = "表示順";
			this.表示順.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// クリップポートB
			// 
			this.クリップポートB.Location = new System.Drawing.Point(284, 0);
			this.クリップポートB.Name = "クリップポートB";
			this.クリップポートB.Size = new System.Drawing.Size(75, 23);
			this.クリップポートB.TabIndex = 3;
			this.クリップポートB.Text = "クリップボード";
			this.toolTip1.SetToolTip(this.クリップポートB, "表示内容をクリップボードにコピーします。\r\n後、EXCELに貼り付けられます。");
			this.クリップポートB.UseVisualStyleBackColor = true;
			this.クリップポートB.Click += new System.EventHandler(this.クリップポートB_Click);
			// 
			// 表示順CB
			// 
			this.表示順CB.AutoSize = true;
			this.表示順CB.Location = new System.Drawing.Point(189, 4);
			this.表示順CB.Name = "表示順CB";
			this.表示順CB.Size = new System.Drawing.Size(60, 16);
			this.表示順CB.TabIndex = 4;
			this.表示順CB.Text = "表示順";
			this.toolTip1.SetToolTip(this.表示順CB, "チェックしますと、表示順に表示されます。");
			this.表示順CB.UseVisualStyleBackColor = true;
			this.表示順CB.CheckedChanged += new System.EventHandler(this.表示順CB_CheckedChanged);
			// 
			// データ件数
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(448, 516);
			this.Controls.Add(this.表示順CB);
			this.Controls.Add(this.クリップポートB);
			this.Controls.Add(this.データLV);
			this.Controls.Add(this.背景データCB);
			this.Controls.Add(this.入力データCB);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "データ件数";
			this.Text = "データ件数";
			this.toolTip1.SetToolTip(this, "登録されているIDの情報を表示します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.データ件数_FormClosed);
			this.Load += new System.EventHandler(this.データ件数_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.データ件数_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.データ件数_KeyUp);
			this.Resize += new System.EventHandler(this.データ件数_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox 入力データCB;
		private System.Windows.Forms.CheckBox 背景データCB;
		private System.Windows.Forms.ListView データLV;
		private System.Windows.Forms.ColumnHeader NO;
		private System.Windows.Forms.ColumnHeader 区分;
		private System.Windows.Forms.ColumnHeader ID;
		private System.Windows.Forms.ColumnHeader 件数;
		private System.Windows.Forms.ColumnHeader テキスト;
		private System.Windows.Forms.ColumnHeader 線面;
		private System.Windows.Forms.ColumnHeader 画像;
		private System.Windows.Forms.ColumnHeader 名称;
		private System.Windows.Forms.Button クリップポートB;
		private System.Windows.Forms.ColumnHeader 色;
		private System.Windows.Forms.CheckBox 表示順CB;
		private System.Windows.Forms.ColumnHeader 表示順;
		private System.Windows.Forms.ToolTip toolTip1;
	}
}
