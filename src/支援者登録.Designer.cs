namespace sydaVia {

	partial class 支援者登録 {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(支援者登録));
			this.携帯番号TB = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.注記TB = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.追加B = new System.Windows.Forms.Button();
			this.対象対象者LB = new System.Windows.Forms.ListBox();
			this.対象者LB = new System.Windows.Forms.ListBox();
			this.対象対象者L = new System.Windows.Forms.Label();
			this.対象者L = new System.Windows.Forms.Label();
			this.経度L = new System.Windows.Forms.Label();
			this.緯度L = new System.Windows.Forms.Label();
			this.支援者区分CB = new System.Windows.Forms.ComboBox();
			this.性別CB = new System.Windows.Forms.ComboBox();
			this.電話番号TB = new System.Windows.Forms.TextBox();
			this.生年月日TB = new System.Windows.Forms.TextBox();
			this.氏名TB = new System.Windows.Forms.TextBox();
			this.住所TB = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.町内会名L = new System.Windows.Forms.Label();
			this.画像B = new System.Windows.Forms.Button();
			this.絵文字B = new System.Windows.Forms.Button();
			this.アイコンB = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// 携帯番号TB
			// 
			this.携帯番号TB.Location = new System.Drawing.Point(59, 164);
			this.携帯番号TB.Name = "携帯番号TB";
			this.携帯番号TB.Size = new System.Drawing.Size(128, 19);
			this.携帯番号TB.TabIndex = 94;
			this.toolTip1.SetToolTip(this.携帯番号TB, "・携帯番号を入力します。");
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(4, 167);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 12);
			this.label10.TabIndex = 93;
			this.label10.Text = "携帯番号：";
			this.toolTip1.SetToolTip(this.label10, "・携帯番号を入力します。");
			// 
			// 注記TB
			// 
			this.注記TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.注記TB.Location = new System.Drawing.Point(40, 212);
			this.注記TB.Multiline = true;
			this.注記TB.Name = "注記TB";
			this.注記TB.Size = new System.Drawing.Size(264, 56);
			this.注記TB.TabIndex = 92;
			this.toolTip1.SetToolTip(this.注記TB, "\r\n・注記を入力します。");
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 214);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 12);
			this.label9.TabIndex = 91;
			this.label9.Text = "注記：";
			this.toolTip1.SetToolTip(this.label9, "・注記を入力します。\r\n ");
			// 
			// 追加B
			// 
			this.追加B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.追加B.Location = new System.Drawing.Point(312, 227);
			this.追加B.Name = "追加B";
			this.追加B.Size = new System.Drawing.Size(75, 23);
			this.追加B.TabIndex = 90;
			this.追加B.Text = "追加";
			this.toolTip1.SetToolTip(this.追加B, "・支援者データを追加します。");
			this.追加B.UseVisualStyleBackColor = true;
			this.追加B.Click += new System.EventHandler(this.追加B_Click);
			// 
			// 対象対象者LB
			// 
			this.対象対象者LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.対象対象者LB.FormattingEnabled = true;
			this.対象対象者LB.ItemHeight = 12;
			this.対象対象者LB.Location = new System.Drawing.Point(291, 103);
			this.対象対象者LB.Name = "対象対象者LB";
			this.対象対象者LB.Size = new System.Drawing.Size(98, 100);
			this.対象対象者LB.TabIndex = 89;
			this.toolTip1.SetToolTip(this.対象対象者LB, "・選択されている災害時要援護者が表示されます。\r\n・クリックしますと削除されます。");
			this.対象対象者LB.SelectedIndexChanged += new System.EventHandler(this.対象対象者LB_SelectedIndexChanged);
			// 
			// 対象者LB
			// 
			this.対象者LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.対象者LB.FormattingEnabled = true;
			this.対象者LB.ItemHeight = 12;
			this.対象者LB.Location = new System.Drawing.Point(191, 103);
			this.対象者LB.Name = "対象者LB";
			this.対象者LB.Size = new System.Drawing.Size(98, 100);
			this.対象者LB.TabIndex = 88;
			this.toolTip1.SetToolTip(this.対象者LB, "・同一自治会/町内会に登録されている災害時要援護者が表示されます。\r\n・クリックしますと「対象災害時要援護者」に追加されます。");
			this.対象者LB.SelectedIndexChanged += new System.EventHandler(this.対象者LB_SelectedIndexChanged);
			// 
			// 対象対象者L
			// 
			this.対象対象者L.AutoSize = true;
			this.対象対象者L.Location = new System.Drawing.Point(291, 87);
			this.対象対象者L.Name = "対象対象者L";
			this.対象対象者L.Size = new System.Drawing.Size(65, 12);
			this.対象対象者L.TabIndex = 87;
			this.対象対象者L.Text = "支援対象者";
			this.toolTip1.SetToolTip(this.対象対象者L, "・選択されている災害時要援護者が表示されます。\r\n・クリックしますと削除されます。");
			// 
			// 対象者L
			// 
			this.対象者L.AutoSize = true;
			this.対象者L.Location = new System.Drawing.Point(194, 87);
			this.対象者L.Name = "対象者L";
			this.対象者L.Size = new System.Drawing.Size(41, 12);
			this.対象者L.TabIndex = 86;
			this.対象者L.Text = "対象者";
			this.toolTip1.SetToolTip(this.対象者L, "・同一自治会/町内会に登録されている災害時要援護者が表示されます。\r\n・クリックしますと「対象災害時要援護者」に追加されます。");
			// 
			// 経度L
			// 
			this.経度L.AutoSize = true;
			this.経度L.Location = new System.Drawing.Point(191, 20);
			this.経度L.Name = "経度L";
			this.経度L.Size = new System.Drawing.Size(35, 12);
			this.経度L.TabIndex = 85;
			this.経度L.Text = "経度：";
			this.toolTip1.SetToolTip(this.経度L, "・登録情報の位置です。\r\n・登録場所をクリックにより設定します。");
			// 
			// 緯度L
			// 
			this.緯度L.AutoSize = true;
			this.緯度L.Location = new System.Drawing.Point(191, 5);
			this.緯度L.Name = "緯度L";
			this.緯度L.Size = new System.Drawing.Size(35, 12);
			this.緯度L.TabIndex = 84;
			this.緯度L.Text = "緯度：";
			this.toolTip1.SetToolTip(this.緯度L, "・登録情報の位置です。\r\n・登録場所をクリックにより設定します。");
			// 
			// 支援者区分CB
			// 
			this.支援者区分CB.BackColor = System.Drawing.SystemColors.Control;
			this.支援者区分CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.支援者区分CB.FormattingEnabled = true;
			this.支援者区分CB.Location = new System.Drawing.Point(71, 186);
			this.支援者区分CB.Name = "支援者区分CB";
			this.支援者区分CB.Size = new System.Drawing.Size(116, 20);
			this.支援者区分CB.TabIndex = 83;
			this.toolTip1.SetToolTip(this.支援者区分CB, "・Ini_File(支援者区分)で設定した支援者区分を選択します。");
			// 
			// 性別CB
			// 
			this.性別CB.BackColor = System.Drawing.SystemColors.Control;
			this.性別CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.性別CB.FormattingEnabled = true;
			this.性別CB.Items.AddRange(new object[] {
            "男性",
            "女性"});
			this.性別CB.Location = new System.Drawing.Point(62, 117);
			this.性別CB.Name = "性別CB";
			this.性別CB.Size = new System.Drawing.Size(59, 20);
			this.性別CB.TabIndex = 82;
			this.toolTip1.SetToolTip(this.性別CB, "・性別を選択します。");
			// 
			// 電話番号TB
			// 
			this.電話番号TB.Location = new System.Drawing.Point(59, 141);
			this.電話番号TB.Name = "電話番号TB";
			this.電話番号TB.Size = new System.Drawing.Size(128, 19);
			this.電話番号TB.TabIndex = 81;
			this.toolTip1.SetToolTip(this.電話番号TB, "・電話番号を入力します。");
			// 
			// 生年月日TB
			// 
			this.生年月日TB.Location = new System.Drawing.Point(62, 93);
			this.生年月日TB.Name = "生年月日TB";
			this.生年月日TB.Size = new System.Drawing.Size(125, 19);
			this.生年月日TB.TabIndex = 80;
			this.toolTip1.SetToolTip(this.生年月日TB, "・生年月日を入力します。");
			this.生年月日TB.DoubleClick += new System.EventHandler(this.生年月日TB_DoubleClick);
			// 
			// 氏名TB
			// 
			this.氏名TB.Location = new System.Drawing.Point(45, 47);
			this.氏名TB.Multiline = true;
			this.氏名TB.Name = "氏名TB";
			this.氏名TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.氏名TB.Size = new System.Drawing.Size(142, 40);
			this.氏名TB.TabIndex = 79;
			this.toolTip1.SetToolTip(this.氏名TB, "・支援者氏名を入力します");
			this.氏名TB.TextChanged += new System.EventHandler(this.氏名TB_TextChanged);
			// 
			// 住所TB
			// 
			this.住所TB.Location = new System.Drawing.Point(45, 22);
			this.住所TB.Name = "住所TB";
			this.住所TB.Size = new System.Drawing.Size(142, 19);
			this.住所TB.TabIndex = 78;
			this.toolTip1.SetToolTip(this.住所TB, "・大字もしくは町名を表示されます。\r\n・番地等を追加入力します。\r\n・Ini_File(町内会コード)で大字もしくは町名を指定します。");
			this.住所TB.TextChanged += new System.EventHandler(this.住所TB_TextChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(2, 189);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(71, 12);
			this.label7.TabIndex = 77;
			this.label7.Text = "支援者区分：";
			this.toolTip1.SetToolTip(this.label7, "・Ini_File(支援者区分)で設定した支援者区分を選択します。");
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(4, 145);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 12);
			this.label6.TabIndex = 76;
			this.label6.Text = "電話番号：";
			this.toolTip1.SetToolTip(this.label6, "・電話番号を入力します。\r\n");
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(28, 121);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 75;
			this.label5.Text = "性別：";
			this.toolTip1.SetToolTip(this.label5, "・性別を選択します。");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(4, 97);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 74;
			this.label4.Text = "生年月日：";
			this.toolTip1.SetToolTip(this.label4, "・生年月日を入力します。");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 73;
			this.label3.Text = "氏名：";
			this.toolTip1.SetToolTip(this.label3, "・支援者氏名を入力します");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 72;
			this.label2.Text = "住所：";
			this.toolTip1.SetToolTip(this.label2, "・大字もしくは町名を表示されます。\r\n・番地等を追加入力します。\r\n・Ini_File(町内会コード)で大字もしくは町名を指定します。");
			// 
			// 町内会名L
			// 
			this.町内会名L.AutoSize = true;
			this.町内会名L.Location = new System.Drawing.Point(2, 3);
			this.町内会名L.Name = "町内会名L";
			this.町内会名L.Size = new System.Drawing.Size(47, 12);
			this.町内会名L.TabIndex = 71;
			this.町内会名L.Text = "町内会：";
			this.toolTip1.SetToolTip(this.町内会名L, "・自治会または町内会の名称です。\r\n・Ini_File(会)で表示会名を指定します。\r\n・Ini_File(町内会コード)で会名称を指定します。");
			// 
			// 画像B
			// 
			this.画像B.Location = new System.Drawing.Point(333, 36);
			this.画像B.Name = "画像B";
			this.画像B.Size = new System.Drawing.Size(44, 44);
			this.画像B.TabIndex = 136;
			this.画像B.Text = "画像";
			this.toolTip1.SetToolTip(this.画像B, "・表示する「画像」を指定します。\r\n・「助け合い登録」画面で切り替えます。\r\n\r\n ");
			this.画像B.UseVisualStyleBackColor = true;
			this.画像B.Click += new System.EventHandler(this.画像B_Click);
			// 
			// 絵文字B
			// 
			this.絵文字B.Location = new System.Drawing.Point(213, 36);
			this.絵文字B.Name = "絵文字B";
			this.絵文字B.Size = new System.Drawing.Size(44, 44);
			this.絵文字B.TabIndex = 135;
			this.絵文字B.Text = "絵文字";
			this.toolTip1.SetToolTip(this.絵文字B, "・表示する「絵文字」を指定します。\r\n・「助け合い登録」画面で切り替えます・");
			this.絵文字B.UseVisualStyleBackColor = true;
			this.絵文字B.Click += new System.EventHandler(this.絵文字B_Click);
			// 
			// アイコンB
			// 
			this.アイコンB.Location = new System.Drawing.Point(273, 36);
			this.アイコンB.Name = "アイコンB";
			this.アイコンB.Size = new System.Drawing.Size(44, 44);
			this.アイコンB.TabIndex = 134;
			this.アイコンB.Text = "アイ\r\nコン";
			this.toolTip1.SetToolTip(this.アイコンB, "・表示する「アイコン」を指定します。\r\n・「助け合い登録」画面で切り替えます。");
			this.アイコンB.UseVisualStyleBackColor = true;
			this.アイコンB.Click += new System.EventHandler(this.アイコンB_Click);
			// 
			// 支援者登録
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(394, 271);
			this.Controls.Add(this.画像B);
			this.Controls.Add(this.絵文字B);
			this.Controls.Add(this.アイコンB);
			this.Controls.Add(this.携帯番号TB);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.注記TB);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.追加B);
			this.Controls.Add(this.対象対象者LB);
			this.Controls.Add(this.対象者LB);
			this.Controls.Add(this.対象対象者L);
			this.Controls.Add(this.対象者L);
			this.Controls.Add(this.経度L);
			this.Controls.Add(this.緯度L);
			this.Controls.Add(this.支援者区分CB);
			this.Controls.Add(this.性別CB);
			this.Controls.Add(this.電話番号TB);
			this.Controls.Add(this.生年月日TB);
			this.Controls.Add(this.氏名TB);
			this.Controls.Add(this.住所TB);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.町内会名L);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "支援者登録";
			this.Text = "支援者登録";
			this.toolTip1.SetToolTip(this, "・支援者情報を登録します。\r\n・「見守りマップ」における能動側のデータを登録します。\r\n・Ini_File内の「支援者ID」に、「ID」と「名称」を設定します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.支援者登録_FormClosed);
			this.Load += new System.EventHandler(this.支援者登録_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.支援者登録_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.支援者登録_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.支援者登録_KeyUp);
			this.MouseEnter += new System.EventHandler(this.支援者登録_MouseEnter);
			this.Resize += new System.EventHandler(this.支援者登録_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		protected System.Windows.Forms.TextBox 携帯番号TB;
		private System.Windows.Forms.Label label10;
		protected System.Windows.Forms.TextBox 注記TB;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button 追加B;
		private System.Windows.Forms.ListBox 対象対象者LB;
		private System.Windows.Forms.ListBox 対象者LB;
		private System.Windows.Forms.Label 対象対象者L;
		private System.Windows.Forms.Label 対象者L;
		protected System.Windows.Forms.Label 経度L;
		protected System.Windows.Forms.Label 緯度L;
		private System.Windows.Forms.ComboBox 支援者区分CB;
		protected System.Windows.Forms.ComboBox 性別CB;
		protected System.Windows.Forms.TextBox 電話番号TB;
		protected System.Windows.Forms.TextBox 生年月日TB;
		protected System.Windows.Forms.TextBox 氏名TB;
		protected System.Windows.Forms.TextBox 住所TB;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label 町内会名L;
		protected System.Windows.Forms.Button 画像B;
		protected System.Windows.Forms.Button 絵文字B;
		protected System.Windows.Forms.Button アイコンB;
		private System.Windows.Forms.ToolTip toolTip1;
	}
}
