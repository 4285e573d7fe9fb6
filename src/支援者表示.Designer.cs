namespace sydaVia
{
    partial class 支援者表示
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(支援者表示));
			this.携帯番号TB = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.注記TB = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.対象者LB = new System.Windows.Forms.ListBox();
			this.対象者L = new System.Windows.Forms.Label();
			this.電話番号TB = new System.Windows.Forms.TextBox();
			this.生年月日TB = new System.Windows.Forms.TextBox();
			this.氏名TB = new System.Windows.Forms.TextBox();
			this.住所TB = new System.Windows.Forms.TextBox();
			this.区分L = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.町内会名L = new System.Windows.Forms.Label();
			this.町内会TB = new System.Windows.Forms.TextBox();
			this.性別TB = new System.Windows.Forms.TextBox();
			this.区分TB = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.死亡日TB = new System.Windows.Forms.TextBox();
			this.満年齢L = new System.Windows.Forms.Label();
			this.絵文字B = new System.Windows.Forms.Button();
			this.アイコンB = new System.Windows.Forms.Button();
			this.画像B = new System.Windows.Forms.Button();
			this.経度L = new System.Windows.Forms.Label();
			this.緯度L = new System.Windows.Forms.Label();
			this.IDL = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// 携帯番号TB
			// 
			this.携帯番号TB.Location = new System.Drawing.Point(61, 187);
			this.携帯番号TB.Name = "携帯番号TB";
			this.携帯番号TB.ReadOnly = true;
			this.携帯番号TB.Size = new System.Drawing.Size(142, 19);
			this.携帯番号TB.TabIndex = 144;
			this.toolTip1.SetToolTip(this.携帯番号TB, "・携帯番号が表示されます。");
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(4, 190);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 12);
			this.label10.TabIndex = 143;
			this.label10.Text = "携帯番号：";
			this.toolTip1.SetToolTip(this.label10, "・携帯番号が表示されます。");
			// 
			// 注記TB
			// 
			this.注記TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.注記TB.Location = new System.Drawing.Point(38, 279);
			this.注記TB.Multiline = true;
			this.注記TB.Name = "注記TB";
			this.注記TB.ReadOnly = true;
			this.注記TB.Size = new System.Drawing.Size(263, 41);
			this.注記TB.TabIndex = 142;
			this.toolTip1.SetToolTip(this.注記TB, "・注記を表示します。");
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(4, 284);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 12);
			this.label9.TabIndex = 141;
			this.label9.Text = "注記：";
			this.toolTip1.SetToolTip(this.label9, "・注記を表示します。");
			// 
			// 対象者LB
			// 
			this.対象者LB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.対象者LB.FormattingEnabled = true;
			this.対象者LB.ItemHeight = 12;
			this.対象者LB.Location = new System.Drawing.Point(207, 17);
			this.対象者LB.Name = "対象者LB";
			this.対象者LB.Size = new System.Drawing.Size(98, 136);
			this.対象者LB.TabIndex = 139;
			this.toolTip1.SetToolTip(this.対象者LB, "・支援対象者を表示します。");
			// 
			// 対象者L
			// 
			this.対象者L.AutoSize = true;
			this.対象者L.Location = new System.Drawing.Point(214, 5);
			this.対象者L.Name = "対象者L";
			this.対象者L.Size = new System.Drawing.Size(65, 12);
			this.対象者L.TabIndex = 137;
			this.対象者L.Text = "支援対象者";
			this.toolTip1.SetToolTip(this.対象者L, "・支援対象者を表示します。");
			// 
			// 電話番号TB
			// 
			this.電話番号TB.Location = new System.Drawing.Point(61, 164);
			this.電話番号TB.Name = "電話番号TB";
			this.電話番号TB.ReadOnly = true;
			this.電話番号TB.Size = new System.Drawing.Size(142, 19);
			this.電話番号TB.TabIndex = 131;
			this.toolTip1.SetToolTip(this.電話番号TB, "・電話番号が表示されます。");
			// 
			// 生年月日TB
			// 
			this.生年月日TB.Location = new System.Drawing.Point(61, 92);
			this.生年月日TB.Name = "生年月日TB";
			this.生年月日TB.ReadOnly = true;
			this.生年月日TB.Size = new System.Drawing.Size(142, 19);
			this.生年月日TB.TabIndex = 130;
			this.toolTip1.SetToolTip(this.生年月日TB, "・生年月日が表示されます。");
			// 
			// 氏名TB
			// 
			this.氏名TB.Location = new System.Drawing.Point(61, 47);
			this.氏名TB.Multiline = true;
			this.氏名TB.Name = "氏名TB";
			this.氏名TB.ReadOnly = true;
			this.氏名TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.氏名TB.Size = new System.Drawing.Size(142, 39);
			this.氏名TB.TabIndex = 129;
			this.toolTip1.SetToolTip(this.氏名TB, "・氏名が表示されます。");
			// 
			// 住所TB
			// 
			this.住所TB.Location = new System.Drawing.Point(61, 24);
			this.住所TB.Name = "住所TB";
			this.住所TB.ReadOnly = true;
			this.住所TB.Size = new System.Drawing.Size(142, 19);
			this.住所TB.TabIndex = 128;
			this.toolTip1.SetToolTip(this.住所TB, "・住所が表示されます。");
			// 
			// 区分L
			// 
			this.区分L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.区分L.AutoSize = true;
			this.区分L.Location = new System.Drawing.Point(2, 212);
			this.区分L.Name = "区分L";
			this.区分L.Size = new System.Drawing.Size(71, 12);
			this.区分L.TabIndex = 127;
			this.区分L.Text = "支援者区分：";
			this.toolTip1.SetToolTip(this.区分L, "・支援者区分を表示します。");
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(4, 168);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 12);
			this.label6.TabIndex = 126;
			this.label6.Text = "電話番号：";
			this.toolTip1.SetToolTip(this.label6, "・電話番号が表示されます。");
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(28, 144);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 125;
			this.label5.Text = "性別：";
			this.toolTip1.SetToolTip(this.label5, "・性別が表示されます。");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(4, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 124;
			this.label4.Text = "生年月日：";
			this.toolTip1.SetToolTip(this.label4, "・生年月日が表示されます。");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(28, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 123;
			this.label3.Text = "氏名：";
			this.toolTip1.SetToolTip(this.label3, "・氏名が表示されます。");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(28, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 122;
			this.label2.Text = "住所：";
			this.toolTip1.SetToolTip(this.label2, "・住所が表示されます。");
			// 
			// 町内会名L
			// 
			this.町内会名L.AutoSize = true;
			this.町内会名L.Location = new System.Drawing.Point(16, 7);
			this.町内会名L.Name = "町内会名L";
			this.町内会名L.Size = new System.Drawing.Size(47, 12);
			this.町内会名L.TabIndex = 121;
			this.町内会名L.Text = "町内会：";
			this.toolTip1.SetToolTip(this.町内会名L, "・自治会または町内会の名称です。\r\n・Ini_File(会)で表示会名を指定します。\r\n・Ini_File" +
        "(町内会コード)で会名称を指定します。");
			// 
			// 町内会TB
			// 
			this.町内会TB.Location = new System.Drawing.Point(61, 1);
			this.町内会TB.Name = "町内会TB";
			this.町内会TB.ReadOnly = true;
			this.町内会TB.Size = new System.Drawing.Size(142, 19);
			this.町内会TB.TabIndex = 146;
			this.toolTip1.SetToolTip(this.町内会TB, "・自治会または町内会の名称です。\r\n・Ini_File(会)で表示会名を指定します。\r\n・Ini_File" +
        "(町内会コード)で会名称を指定します。");
			// 
			// 性別TB
			// 
			this.性別TB.Location = new System.Drawing.Point(61, 140);
			this.性別TB.Name = "性別TB";
			this.性別TB.ReadOnly = true;
			this.性別TB.Size = new System.Drawing.Size(68, 19);
			this.性別TB.TabIndex = 147;
			this.toolTip1.SetToolTip(this.性別TB, "・性別が表示されます。");
			// 
			// 区分TB
			// 
			this.区分TB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.区分TB.Location = new System.Drawing.Point(71, 209);
			this.区分TB.Name = "区分TB";
			this.区分TB.ReadOnly = true;
			this.区分TB.Size = new System.Drawing.Size(183, 19);
			this.区分TB.TabIndex = 148;
			this.toolTip1.SetToolTip(this.区分TB, "・支援者区分を表示します。");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 121);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 12);
			this.label1.TabIndex = 149;
			this.label1.Text = "死亡日：";
			this.toolTip1.SetToolTip(this.label1, "・死亡日が表示されます。");
			// 
			// 死亡日TB
			// 
			this.死亡日TB.Location = new System.Drawing.Point(61, 117);
			this.死亡日TB.Name = "死亡日TB";
			this.死亡日TB.ReadOnly = true;
			this.死亡日TB.Size = new System.Drawing.Size(142, 19);
			this.死亡日TB.TabIndex = 150;
			this.toolTip1.SetToolTip(this.死亡日TB, "・死亡日が表示されます。");
			// 
			// 満年齢L
			// 
			this.満年齢L.AutoSize = true;
			this.満年齢L.Location = new System.Drawing.Point(135, 143);
			this.満年齢L.Name = "満年齢L";
			this.満年齢L.Size = new System.Drawing.Size(41, 12);
			this.満年齢L.TabIndex = 151;
			this.満年齢L.Text = "満年齢";
			this.toolTip1.SetToolTip(this.満年齢L, "・満年齢が表示されます。");
			// 
			// 絵文字B
			// 
			this.絵文字B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.絵文字B.Location = new System.Drawing.Point(212, 161);
			this.絵文字B.Name = "絵文字B";
			this.絵文字B.Size = new System.Drawing.Size(44, 44);
			this.絵文字B.TabIndex = 160;
			this.絵文字B.Text = "絵文字";
			this.toolTip1.SetToolTip(this.絵文字B, "・表示される「絵文字」です。");
			this.絵文字B.UseVisualStyleBackColor = true;
			// 
			// アイコンB
			// 
			this.アイコンB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.アイコンB.Location = new System.Drawing.Point(261, 163);
			this.アイコンB.Name = "アイコンB";
			this.アイコンB.Size = new System.Drawing.Size(44, 44);
			this.アイコンB.TabIndex = 161;
			this.アイコンB.Text = "アイ\r\nコン";
			this.toolTip1.SetToolTip(this.アイコンB, "・表示される「アイコン」です。");
			this.アイコンB.UseVisualStyleBackColor = true;
			// 
			// 画像B
			// 
			this.画像B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.画像B.Location = new System.Drawing.Point(260, 211);
			this.画像B.Name = "画像B";
			this.画像B.Size = new System.Drawing.Size(44, 44);
			this.画像B.TabIndex = 162;
			this.画像B.Text = "画像";
			this.toolTip1.SetToolTip(this.画像B, "・表示される「画像」です。");
			this.画像B.UseVisualStyleBackColor = true;
			// 
			// 経度L
			// 
			this.経度L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.経度L.AutoSize = true;
			this.経度L.Location = new System.Drawing.Point(4, 247);
			this.経度L.Name = "経度L";
			this.経度L.Size = new System.Drawing.Size(35, 12);
			this.経度L.TabIndex = 164;
			this.経度L.Text = "経度：";
			this.toolTip1.SetToolTip(this.経度L, "・格納されている座標です。");
			// 
			// 緯度L
			// 
			this.緯度L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.緯度L.AutoSize = true;
			this.緯度L.Location = new System.Drawing.Point(4, 230);
			this.緯度L.Name = "緯度L";
			this.緯度L.Size = new System.Drawing.Size(35, 12);
			this.緯度L.TabIndex = 163;
			this.緯度L.Text = "緯度：";
			this.toolTip1.SetToolTip(this.緯度L, "・格納されている座標です。");
			// 
			// IDL
			// 
			this.IDL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.IDL.AutoSize = true;
			this.IDL.Location = new System.Drawing.Point(6, 263);
			this.IDL.Name = "IDL";
			this.IDL.Size = new System.Drawing.Size(22, 12);
			this.IDL.TabIndex = 165;
			this.IDL.Text = "ID：";
			this.toolTip1.SetToolTip(this.IDL, "・データのIDです。");
			// 
			// 支援者表示
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(307, 327);
			this.Controls.Add(this.IDL);
			this.Controls.Add(this.経度L);
			this.Controls.Add(this.緯度L);
			this.Controls.Add(this.画像B);
			this.Controls.Add(this.アイコンB);
			this.Controls.Add(this.絵文字B);
			this.Controls.Add(this.満年齢L);
			this.Controls.Add(this.死亡日TB);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.区分TB);
			this.Controls.Add(this.性別TB);
			this.Controls.Add(this.町内会TB);
			this.Controls.Add(this.携帯番号TB);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.注記TB);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.対象者LB);
			this.Controls.Add(this.対象者L);
			this.Controls.Add(this.電話番号TB);
			this.Controls.Add(this.生年月日TB);
			this.Controls.Add(this.氏名TB);
			this.Controls.Add(this.住所TB);
			this.Controls.Add(this.区分L);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.町内会名L);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "支援者表示";
			this.Text = "支援者表示";
			this.toolTip1.SetToolTip(this, "・登録されている「支援者」情報が表示されます。");
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.支援者表示_FormClosed);
			this.Load += new System.EventHandler(this.支援者表示_Load);
			this.Resize += new System.EventHandler(this.支援者表示_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox 携帯番号TB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox 注記TB;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListBox 対象者LB;
        private System.Windows.Forms.Label 対象者L;
        private System.Windows.Forms.TextBox 電話番号TB;
        private System.Windows.Forms.TextBox 生年月日TB;
        private System.Windows.Forms.TextBox 氏名TB;
        private System.Windows.Forms.TextBox 住所TB;
        private System.Windows.Forms.Label 区分L;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label 町内会名L;
        private System.Windows.Forms.TextBox 町内会TB;
        private System.Windows.Forms.TextBox 性別TB;
        private System.Windows.Forms.TextBox 区分TB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox 死亡日TB;
        private System.Windows.Forms.Label 満年齢L;
        private System.Windows.Forms.Button 絵文字B;
        private System.Windows.Forms.Button アイコンB;
        private System.Windows.Forms.Button 画像B;
        private System.Windows.Forms.Label 経度L;
        private System.Windows.Forms.Label 緯度L;
        private System.Windows.Forms.Label IDL;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
