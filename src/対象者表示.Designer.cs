namespace sydaVia
   {
   partial class 対象者表示
      {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
         {
         if(disposing && (components != null))
            {
            components.Dispose();
            }
         base.Dispose(disposing);
         }

      private void InitializeComponent()
         {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(対象者表示));
         this.IDL = new System.Windows.Forms.Label();
         this.経度L = new System.Windows.Forms.Label();
         this.緯度L = new System.Windows.Forms.Label();
         this.画像B = new System.Windows.Forms.Button();
         this.アイコンB = new System.Windows.Forms.Button();
         this.絵文字B = new System.Windows.Forms.Button();
         this.満年齢L = new System.Windows.Forms.Label();
         this.死亡日TB = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.性別TB = new System.Windows.Forms.TextBox();
         this.町内会TB = new System.Windows.Forms.TextBox();
         this.携帯番号TB = new System.Windows.Forms.TextBox();
         this.label10 = new System.Windows.Forms.Label();
         this.注記TB = new System.Windows.Forms.TextBox();
         this.label9 = new System.Windows.Forms.Label();
         this.支援者LB = new System.Windows.Forms.ListBox();
         this.支援者L = new System.Windows.Forms.Label();
         this.電話番号TB = new System.Windows.Forms.TextBox();
         this.生年月日TB = new System.Windows.Forms.TextBox();
         this.氏名TB = new System.Windows.Forms.TextBox();
         this.住所TB = new System.Windows.Forms.TextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.町内会名L = new System.Windows.Forms.Label();
         this.介護認定TB = new System.Windows.Forms.TextBox();
         this.健康状態TB = new System.Windows.Forms.TextBox();
         this.歩行程度TB = new System.Windows.Forms.TextBox();
         this.世帯状況TB = new System.Windows.Forms.TextBox();
         this.label11 = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this.label12 = new System.Windows.Forms.Label();
         this.必要支援事項TB = new System.Windows.Forms.TextBox();
         this.label13 = new System.Windows.Forms.Label();
         this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
         this.SuspendLayout();
         // 
         // IDL
         // 
         this.IDL.AutoSize = true;
         this.IDL.Location = new System.Drawing.Point(5, 386);
         this.IDL.Name = "IDL";
         this.IDL.Size = new System.Drawing.Size(22, 12);
         this.IDL.TabIndex = 194;
         this.IDL.Text = "ID：";
         this.toolTip1.SetToolTip(this.IDL, "・データのIDです。");
         // 
         // 経度L
         // 
         this.経度L.AutoSize = true;
         this.経度L.Location = new System.Drawing.Point(4, 369);
         this.経度L.Name = "経度L";
         this.経度L.Size = new System.Drawing.Size(35, 12);
         this.経度L.TabIndex = 193;
         this.経度L.Text = "経度：";
         this.toolTip1.SetToolTip(this.経度L, "・格納されている座標です。");
         // 
         // 緯度L
         // 
         this.緯度L.AutoSize = true;
         this.緯度L.Location = new System.Drawing.Point(4, 350);
         this.緯度L.Name = "緯度L";
         this.緯度L.Size = new System.Drawing.Size(35, 12);
         this.緯度L.TabIndex = 192;
         this.緯度L.Text = "緯度：";
         this.toolTip1.SetToolTip(this.緯度L, "・格納されている座標です。");
         // 
         // 画像B
         // 
         this.画像B.Location = new System.Drawing.Point(261, 353);
         this.画像B.Name = "画像B";
         this.画像B.Size = new System.Drawing.Size(44, 44);
         this.画像B.TabIndex = 191;
         this.画像B.Text = "画像";
         this.toolTip1.SetToolTip(this.画像B, "・表示される「画像」です。");
         this.画像B.UseVisualStyleBackColor = true;
         // 
         // アイコンB
         // 
         this.アイコンB.Location = new System.Drawing.Point(259, 307);
         this.アイコンB.Name = "アイコンB";
         this.アイコンB.Size = new System.Drawing.Size(44, 44);
         this.アイコンB.TabIndex = 190;
         this.アイコンB.Text = "アイ\r\nコン";
         this.toolTip1.SetToolTip(this.アイコンB, "・表示される「アイコン」です。");
         this.アイコンB.UseVisualStyleBackColor = true;
         // 
         // 絵文字B
         // 
         this.絵文字B.Location = new System.Drawing.Point(210, 306);
         this.絵文字B.Name = "絵文字B";
         this.絵文字B.Size = new System.Drawing.Size(44, 44);
         this.絵文字B.TabIndex = 189;
         this.絵文字B.Text = "絵文字";
         this.toolTip1.SetToolTip(this.絵文字B, "・表示される「絵文字」です。");
         this.絵文字B.UseVisualStyleBackColor = true;
         // 
         // 満年齢L
         // 
         this.満年齢L.AutoSize = true;
         this.満年齢L.Location = new System.Drawing.Point(204, 120);
         this.満年齢L.Name = "満年齢L";
         this.満年齢L.Size = new System.Drawing.Size(41, 12);
         this.満年齢L.TabIndex = 188;
         this.満年齢L.Text = "満年齢";
         this.toolTip1.SetToolTip(this.満年齢L, "・満年齢が表示されます。");
         // 
         // 死亡日TB
         // 
         this.死亡日TB.Location = new System.Drawing.Point(56, 116);
         this.死亡日TB.Name = "死亡日TB";
         this.死亡日TB.ReadOnly = true;
         this.死亡日TB.Size = new System.Drawing.Size(142, 19);
         this.死亡日TB.TabIndex = 187;
         this.toolTip1.SetToolTip(this.死亡日TB, "・死亡日が表示されます。");
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(11, 120);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(47, 12);
         this.label1.TabIndex = 186;
         this.label1.Text = "死亡日：";
         this.toolTip1.SetToolTip(this.label1, "・死亡日が表示されます。");
         // 
         // 性別TB
         // 
         this.性別TB.Location = new System.Drawing.Point(235, 92);
         this.性別TB.Name = "性別TB";
         this.性別TB.ReadOnly = true;
         this.性別TB.Size = new System.Drawing.Size(68, 19);
         this.性別TB.TabIndex = 184;
         this.toolTip1.SetToolTip(this.性別TB, "・性別が表示されます。");
         // 
         // 町内会TB
         // 
         this.町内会TB.Location = new System.Drawing.Point(55, 0);
         this.町内会TB.Name = "町内会TB";
         this.町内会TB.ReadOnly = true;
         this.町内会TB.Size = new System.Drawing.Size(142, 19);
         this.町内会TB.TabIndex = 183;
         this.toolTip1.SetToolTip(this.町内会TB, "・自治会または町内会の名称です。\r\n・Ini_File(会)で表示会名を指定します。\r\n・Ini_File(町内会コード)で会名称を指定します。");
         // 
         // 携帯番号TB
         // 
         this.携帯番号TB.Location = new System.Drawing.Point(59, 330);
         this.携帯番号TB.Name = "携帯番号TB";
         this.携帯番号TB.ReadOnly = true;
         this.携帯番号TB.Size = new System.Drawing.Size(142, 19);
         this.携帯番号TB.TabIndex = 182;
         this.toolTip1.SetToolTip(this.携帯番号TB, "・携帯番号が表示されます。");
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(2, 333);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(59, 12);
         this.label10.TabIndex = 181;
         this.label10.Text = "携帯番号：";
         this.toolTip1.SetToolTip(this.label10, "・携帯番号が表示されます。");
         // 
         // 注記TB
         // 
         this.注記TB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.注記TB.Location = new System.Drawing.Point(39, 402);
         this.注記TB.Multiline = true;
         this.注記TB.Name = "注記TB";
         this.注記TB.ReadOnly = true;
         this.注記TB.Size = new System.Drawing.Size(263, 48);
         this.注記TB.TabIndex = 180;
         this.toolTip1.SetToolTip(this.注記TB, "・注記を表示します。");
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(5, 405);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(35, 12);
         this.label9.TabIndex = 179;
         this.label9.Text = "注記：";
         this.toolTip1.SetToolTip(this.label9, "・注記を表示します。");
         // 
         // 支援者LB
         // 
         this.支援者LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.支援者LB.FormattingEnabled = true;
         this.支援者LB.ItemHeight = 12;
         this.支援者LB.Location = new System.Drawing.Point(203, 20);
         this.支援者LB.Name = "支援者LB";
         this.支援者LB.Size = new System.Drawing.Size(101, 64);
         this.支援者LB.TabIndex = 178;
         this.toolTip1.SetToolTip(this.支援者LB, "・支援者を表示します");
         // 
         // 支援者L
         // 
         this.支援者L.AutoSize = true;
         this.支援者L.Location = new System.Drawing.Point(206, 8);
         this.支援者L.Name = "支援者L";
         this.支援者L.Size = new System.Drawing.Size(65, 12);
         this.支援者L.TabIndex = 177;
         this.支援者L.Text = "対象支援者";
         this.toolTip1.SetToolTip(this.支援者L, "・支援者を表示します。");
         // 
         // 電話番号TB
         // 
         this.電話番号TB.Location = new System.Drawing.Point(59, 307);
         this.電話番号TB.Name = "電話番号TB";
         this.電話番号TB.ReadOnly = true;
         this.電話番号TB.Size = new System.Drawing.Size(142, 19);
         this.電話番号TB.TabIndex = 176;
         this.toolTip1.SetToolTip(this.電話番号TB, "・電話番号が表示されます。");
         // 
         // 生年月日TB
         // 
         this.生年月日TB.Location = new System.Drawing.Point(56, 91);
         this.生年月日TB.Name = "生年月日TB";
         this.生年月日TB.ReadOnly = true;
         this.生年月日TB.Size = new System.Drawing.Size(142, 19);
         this.生年月日TB.TabIndex = 175;
         this.toolTip1.SetToolTip(this.生年月日TB, "・生年月日が表示されます。");
         // 
         // 氏名TB
         // 
         this.氏名TB.Location = new System.Drawing.Point(55, 46);
         this.氏名TB.Multiline = true;
         this.氏名TB.Name = "氏名TB";
         this.氏名TB.ReadOnly = true;
         this.氏名TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.氏名TB.Size = new System.Drawing.Size(142, 39);
         this.氏名TB.TabIndex = 174;
         this.toolTip1.SetToolTip(this.氏名TB, "・氏名が表示されます。");
         // 
         // 住所TB
         // 
         this.住所TB.Location = new System.Drawing.Point(55, 23);
         this.住所TB.Name = "住所TB";
         this.住所TB.ReadOnly = true;
         this.住所TB.Size = new System.Drawing.Size(142, 19);
         this.住所TB.TabIndex = 173;
         this.toolTip1.SetToolTip(this.住所TB, "・住所が表示されます。");
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(2, 311);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(59, 12);
         this.label6.TabIndex = 171;
         this.label6.Text = "電話番号：";
         this.toolTip1.SetToolTip(this.label6, "・電話番号が表示されます。");
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(202, 96);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(35, 12);
         this.label5.TabIndex = 170;
         this.label5.Text = "性別：";
         this.toolTip1.SetToolTip(this.label5, "・性別が表示されます。");
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(-1, 95);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(59, 12);
         this.label4.TabIndex = 169;
         this.label4.Text = "生年月日：";
         this.toolTip1.SetToolTip(this.label4, "・生年月日が表示されます。");
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(22, 50);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(35, 12);
         this.label3.TabIndex = 168;
         this.label3.Text = "氏名：";
         this.toolTip1.SetToolTip(this.label3, "・氏名が表示されます。");
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(22, 28);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(35, 12);
         this.label2.TabIndex = 167;
         this.label2.Text = "住所：";
         this.toolTip1.SetToolTip(this.label2, "・住所が表示されます。");
         // 
         // 町内会名L
         // 
         this.町内会名L.AutoSize = true;
         this.町内会名L.Location = new System.Drawing.Point(10, 6);
         this.町内会名L.Name = "町内会名L";
         this.町内会名L.Size = new System.Drawing.Size(47, 12);
         this.町内会名L.TabIndex = 166;
         this.町内会名L.Text = "町内会：";
         this.toolTip1.SetToolTip(this.町内会名L, "・自治会または町内会の名称です。\r\n・Ini_File(会)で表示会名を指定します。\r\n・Ini_File(町内会コード)で会名称を指定します。");
         // 
         // 介護認定TB
         // 
         this.介護認定TB.BackColor = System.Drawing.SystemColors.Control;
         this.介護認定TB.Location = new System.Drawing.Point(209, 222);
         this.介護認定TB.Name = "介護認定TB";
         this.介護認定TB.ReadOnly = true;
         this.介護認定TB.Size = new System.Drawing.Size(94, 19);
         this.介護認定TB.TabIndex = 202;
         this.toolTip1.SetToolTip(this.介護認定TB, "・介護認定が表示されます。");
         // 
         // 健康状態TB
         // 
         this.健康状態TB.BackColor = System.Drawing.SystemColors.Control;
         this.健康状態TB.Location = new System.Drawing.Point(55, 224);
         this.健康状態TB.Name = "健康状態TB";
         this.健康状態TB.ReadOnly = true;
         this.健康状態TB.Size = new System.Drawing.Size(94, 19);
         this.健康状態TB.TabIndex = 201;
         this.toolTip1.SetToolTip(this.健康状態TB, "・健康状態が表示されます。");
         // 
         // 歩行程度TB
         // 
         this.歩行程度TB.BackColor = System.Drawing.SystemColors.Control;
         this.歩行程度TB.Location = new System.Drawing.Point(55, 203);
         this.歩行程度TB.Name = "歩行程度TB";
         this.歩行程度TB.ReadOnly = true;
         this.歩行程度TB.Size = new System.Drawing.Size(94, 19);
         this.歩行程度TB.TabIndex = 200;
         this.toolTip1.SetToolTip(this.歩行程度TB, "・歩行程度が表示されます。");
         // 
         // 世帯状況TB
         // 
         this.世帯状況TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.世帯状況TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
         this.世帯状況TB.Location = new System.Drawing.Point(2, 155);
         this.世帯状況TB.Multiline = true;
         this.世帯状況TB.Name = "世帯状況TB";
         this.世帯状況TB.ReadOnly = true;
         this.世帯状況TB.Size = new System.Drawing.Size(303, 42);
         this.世帯状況TB.TabIndex = 199;
         this.toolTip1.SetToolTip(this.世帯状況TB, "・世帯状況が表示されます。");
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Location = new System.Drawing.Point(152, 225);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(59, 12);
         this.label11.TabIndex = 198;
         this.label11.Text = "介護認定：";
         this.toolTip1.SetToolTip(this.label11, "・介護認定が表示されます。");
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(-2, 227);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(59, 12);
         this.label7.TabIndex = 197;
         this.label7.Text = "健康状態：";
         this.toolTip1.SetToolTip(this.label7, "・健康状態が表示されます。");
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(-1, 206);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(59, 12);
         this.label8.TabIndex = 196;
         this.label8.Text = "歩行程度：";
         this.toolTip1.SetToolTip(this.label8, "・歩行程度が表示されます。");
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Location = new System.Drawing.Point(-2, 142);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(59, 12);
         this.label12.TabIndex = 195;
         this.label12.Text = "世帯状況：";
         this.toolTip1.SetToolTip(this.label12, "・世帯状況が表示されます。");
         // 
         // 必要支援事項TB
         // 
         this.必要支援事項TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.必要支援事項TB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
         this.必要支援事項TB.Location = new System.Drawing.Point(2, 260);
         this.必要支援事項TB.Multiline = true;
         this.必要支援事項TB.Name = "必要支援事項TB";
         this.必要支援事項TB.ReadOnly = true;
         this.必要支援事項TB.Size = new System.Drawing.Size(302, 42);
         this.必要支援事項TB.TabIndex = 204;
         this.toolTip1.SetToolTip(this.必要支援事項TB, "・必要支援事項が表示されます。");
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(0, 247);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(83, 12);
         this.label13.TabIndex = 203;
         this.label13.Text = "必要支援事項：";
         this.toolTip1.SetToolTip(this.label13, "・必要支援事項が表示されます。");
         // 
         // 対象者表示
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.WhiteSmoke;
         this.ClientSize = new System.Drawing.Size(307, 452);
         this.Controls.Add(this.必要支援事項TB);
         this.Controls.Add(this.label13);
         this.Controls.Add(this.介護認定TB);
         this.Controls.Add(this.健康状態TB);
         this.Controls.Add(this.歩行程度TB);
         this.Controls.Add(this.世帯状況TB);
         this.Controls.Add(this.label11);
         this.Controls.Add(this.label7);
         this.Controls.Add(this.label8);
         this.Controls.Add(this.label12);
         this.Controls.Add(this.IDL);
         this.Controls.Add(this.経度L);
         this.Controls.Add(this.緯度L);
         this.Controls.Add(this.画像B);
         this.Controls.Add(this.アイコンB);
         this.Controls.Add(this.絵文字B);
         this.Controls.Add(this.満年齢L);
         this.Controls.Add(this.死亡日TB);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.性別TB);
         this.Controls.Add(this.町内会TB);
         this.Controls.Add(this.携帯番号TB);
         this.Controls.Add(this.label10);
         this.Controls.Add(this.注記TB);
         this.Controls.Add(this.label9);
         this.Controls.Add(this.支援者LB);
         this.Controls.Add(this.支援者L);
         this.Controls.Add(this.電話番号TB);
         this.Controls.Add(this.生年月日TB);
         this.Controls.Add(this.氏名TB);
         this.Controls.Add(this.住所TB);
         this.Controls.Add(this.label6);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.町内会名L);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "対象者表示";
         this.Text = "対象者表示";
         this.toolTip1.SetToolTip(this, "・要支援対象者情報を表示します。\r\n・Ini_File内の「対象者ID」に、「ID」と「名称」を設定します。");
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.対象者表示_FormClosed);
         this.Load += new System.EventHandler(this.対象者表示_Load);
         this.Resize += new System.EventHandler(this.対象者表示_Resize);
         this.ResumeLayout(false);
         this.PerformLayout();

         }

      private System.Windows.Forms.Label IDL;
      private System.Windows.Forms.Label 経度L;
      private System.Windows.Forms.Label 緯度L;
      private System.Windows.Forms.Button 画像B;
      private System.Windows.Forms.Button アイコンB;
      private System.Windows.Forms.Button 絵文字B;
      private System.Windows.Forms.Label 満年齢L;
      private System.Windows.Forms.TextBox 死亡日TB;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox 性別TB;
      private System.Windows.Forms.TextBox 町内会TB;
      private System.Windows.Forms.TextBox 携帯番号TB;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.TextBox 注記TB;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.ListBox 支援者LB;
      private System.Windows.Forms.Label 支援者L;
      private System.Windows.Forms.TextBox 電話番号TB;
      private System.Windows.Forms.TextBox 生年月日TB;
      private System.Windows.Forms.TextBox 氏名TB;
      private System.Windows.Forms.TextBox 住所TB;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label 町内会名L;
      private System.Windows.Forms.TextBox 介護認定TB;
      private System.Windows.Forms.TextBox 健康状態TB;
      private System.Windows.Forms.TextBox 歩行程度TB;
      private System.Windows.Forms.TextBox 世帯状況TB;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.TextBox 必要支援事項TB;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.ToolTip toolTip1;
      }
   }
