namespace sydaVia
{
    partial class 印刷情報設定
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(印刷情報設定));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.下余白UD = new System.Windows.Forms.NumericUpDown();
            this.右余白UD = new System.Windows.Forms.NumericUpDown();
            this.左余白UD = new System.Windows.Forms.NumericUpDown();
            this.上余白UD = new System.Windows.Forms.NumericUpDown();
            this.下余白ラベル = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.透過率UD = new System.Windows.Forms.NumericUpDown();
            this.左位置UD = new System.Windows.Forms.NumericUpDown();
            this.上位置UD = new System.Windows.Forms.NumericUpDown();
            this.左右L = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.NO = new System.Windows.Forms.ComboBox();
            this.テキスト = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.出力対象 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.フォント指定L = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.下余白UD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.右余白UD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.左余白UD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.上余白UD)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.透過率UD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.左位置UD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.上位置UD)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.groupBox1.Controls.Add(this.下余白UD);
            this.groupBox1.Controls.Add(this.右余白UD);
            this.groupBox1.Controls.Add(this.左余白UD);
            this.groupBox1.Controls.Add(this.上余白UD);
            this.groupBox1.Controls.Add(this.下余白ラベル);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(9, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(327, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "余白指定";
            this.toolTip1.SetToolTip(this.groupBox1, "印刷時の余白を0.1mm単位で指定します。");
            // 
            // 下余白UD
            // 
            this.下余白UD.DecimalPlaces = 1;
            this.下余白UD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.下余白UD.Location = new System.Drawing.Point(147, 32);
            this.下余白UD.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.下余白UD.Name = "下余白UD";
            this.下余白UD.Size = new System.Drawing.Size(53, 19);
            this.下余白UD.TabIndex = 14;
            this.下余白UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.下余白UD.ValueChanged += new System.EventHandler(this.下余白UD_ValueChanged);
            // 
            // 右余白UD
            // 
            this.右余白UD.DecimalPlaces = 1;
            this.右余白UD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.右余白UD.Location = new System.Drawing.Point(237, 17);
            this.右余白UD.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.右余白UD.Name = "右余白UD";
            this.右余白UD.Size = new System.Drawing.Size(53, 19);
            this.右余白UD.TabIndex = 13;
            this.右余白UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.右余白UD, "右からの余白を0.01mm単位で指定します。\r\n4つの値全てがゼロの時、無指定になります。");
            this.右余白UD.ValueChanged += new System.EventHandler(this.右余白UD_ValueChanged);
            // 
            // 左余白UD
            // 
            this.左余白UD.DecimalPlaces = 1;
            this.左余白UD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.左余白UD.Location = new System.Drawing.Point(54, 19);
            this.左余白UD.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.左余白UD.Name = "左余白UD";
            this.左余白UD.Size = new System.Drawing.Size(53, 19);
            this.左余白UD.TabIndex = 12;
            this.左余白UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.左余白UD, "左からの余白を0.01mm単位で指定します。\r\n4つの値全てがゼロの時、無指定になります。");
            this.左余白UD.ValueChanged += new System.EventHandler(this.左余白UD_ValueChanged);
            // 
            // 上余白UD
            // 
            this.上余白UD.DecimalPlaces = 1;
            this.上余白UD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.上余白UD.Location = new System.Drawing.Point(147, 10);
            this.上余白UD.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.上余白UD.Name = "上余白UD";
            this.上余白UD.Size = new System.Drawing.Size(53, 19);
            this.上余白UD.TabIndex = 11;
            this.上余白UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.上余白UD, "上からの余白を0.01mm単位で指定します。\r\n4つの値全てがゼロの時、無指定になります。");
            this.上余白UD.ValueChanged += new System.EventHandler(this.上余白UD_ValueChanged);
            // 
            // 下余白ラベル
            // 
            this.下余白ラベル.AutoSize = true;
            this.下余白ラベル.Location = new System.Drawing.Point(124, 34);
            this.下余白ラベル.Name = "下余白ラベル";
            this.下余白ラベル.Size = new System.Drawing.Size(23, 12);
            this.下余白ラベル.TabIndex = 9;
            this.下余白ラベル.Text = "下：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(215, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "右：";
            this.toolTip1.SetToolTip(this.label6, "右からの余白を0.01mm単位で指定します。\r\n4つの値全てがゼロの時、無指定になります。");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label3.Location = new System.Drawing.Point(245, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "(単位：mm)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "左：";
            this.toolTip1.SetToolTip(this.label4, "左からの余白を0.01mm単位で指定します。\r\n4つの値全てがゼロの時、無指定になります。");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(124, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "上：";
            this.toolTip1.SetToolTip(this.label1, "上からの余白を0.01mm単位で指定します。\r\n4つの値全てがゼロの時、無指定になります。");
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.groupBox2.Controls.Add(this.透過率UD);
            this.groupBox2.Controls.Add(this.左位置UD);
            this.groupBox2.Controls.Add(this.上位置UD);
            this.groupBox2.Controls.Add(this.左右L);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.NO);
            this.groupBox2.Controls.Add(this.テキスト);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.出力対象);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.フォント指定L);
            this.groupBox2.Location = new System.Drawing.Point(9, 66);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(327, 123);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "見出し指定";
            this.toolTip1.SetToolTip(this.groupBox2, "印刷時に出力する見出しを設定します。");
            // 
            // 透過率UD
            // 
            this.透過率UD.Location = new System.Drawing.Point(47, 62);
            this.透過率UD.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.透過率UD.Name = "透過率UD";
            this.透過率UD.Size = new System.Drawing.Size(44, 19);
            this.透過率UD.TabIndex = 58;
            this.透過率UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.透過率UD, "・フォントの透過率を設定します\r\n・0(表示無し)～255(無透過)");
            this.透過率UD.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.透過率UD.ValueChanged += new System.EventHandler(this.透過率UD_ValueChanged);
            // 
            // 左位置UD
            // 
            this.左位置UD.Location = new System.Drawing.Point(240, 16);
            this.左位置UD.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.左位置UD.Name = "左位置UD";
            this.左位置UD.Size = new System.Drawing.Size(53, 19);
            this.左位置UD.TabIndex = 57;
            this.左位置UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.左位置UD, "出力開始位置を左端よりのミリ%で設定します。");
            this.左位置UD.ValueChanged += new System.EventHandler(this.左位置UD_ValueChanged);
            // 
            // 上位置UD
            // 
            this.上位置UD.Location = new System.Drawing.Point(163, 16);
            this.上位置UD.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.上位置UD.Name = "上位置UD";
            this.上位置UD.Size = new System.Drawing.Size(53, 19);
            this.上位置UD.TabIndex = 56;
            this.上位置UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.上位置UD, "出力開始位置を上端よりのミリ%で設定します。");
            this.上位置UD.ValueChanged += new System.EventHandler(this.上位置UD_ValueChanged);
            // 
            // 左右L
            // 
            this.左右L.AutoSize = true;
            this.左右L.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.左右L.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.左右L.Location = new System.Drawing.Point(8, 92);
            this.左右L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.左右L.Name = "左右L";
            this.左右L.Size = new System.Drawing.Size(71, 22);
            this.左右L.TabIndex = 55;
            this.左右L.Text = "左:フォント\r\n右:色\r\n";
            this.toolTip1.SetToolTip(this.左右L, "・当該テキストのフォントと色を設定します。\r\n・ラベルを左クリックでフォント、右クリックで色を設定します。");
            this.左右L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.左右L_MouseClick);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Location = new System.Drawing.Point(267, 94);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "button2";
            this.toolTip1.SetToolTip(this.button2, "当該テキストを削除します。");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(206, 94);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "button1";
            this.toolTip1.SetToolTip(this.button1, "入力値を追加または変更します。");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // NO
            // 
            this.NO.FormattingEnabled = true;
            this.NO.Location = new System.Drawing.Point(28, 16);
            this.NO.Name = "NO";
            this.NO.Size = new System.Drawing.Size(41, 20);
            this.NO.TabIndex = 15;
            this.toolTip1.SetToolTip(this.NO, "・設定されている見出しの1からの追番です\r\n・追加の時は空白を選びます\r\n・変更/削除は該当NOを選択します");
            this.NO.SelectedIndexChanged += new System.EventHandler(this.NO_SelectedIndexChanged);
            this.NO.TextChanged += new System.EventHandler(this.NO_TextChanged);
            // 
            // テキスト
            // 
            this.テキスト.Location = new System.Drawing.Point(47, 40);
            this.テキスト.MaxLength = 100000;
            this.テキスト.Name = "テキスト";
            this.テキスト.Size = new System.Drawing.Size(273, 19);
            this.テキスト.TabIndex = 12;
            this.toolTip1.SetToolTip(this.テキスト, "見出しテキストを設定します");
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 11;
            this.label14.Text = "テキスト：";
            this.toolTip1.SetToolTip(this.label14, "見出しテキストを設定します");
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 65);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "透過率：";
            this.toolTip1.SetToolTip(this.label13, "・フォントの透過率を設定します\r\n・0(表示無し)～255(無透過)");
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label11.Location = new System.Drawing.Point(292, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "(ミリ%)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(219, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "左：";
            this.toolTip1.SetToolTip(this.label12, "出力開始位置を左端よりのミリ%で設定します。");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(143, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "上：";
            this.toolTip1.SetToolTip(this.label10, "出力開始位置を上端よりのミリ%で設定します。");
            // 
            // 出力対象
            // 
            this.出力対象.AutoSize = true;
            this.出力対象.Checked = true;
            this.出力対象.CheckState = System.Windows.Forms.CheckState.Checked;
            this.出力対象.Location = new System.Drawing.Point(74, 18);
            this.出力対象.Name = "出力対象";
            this.出力対象.Size = new System.Drawing.Size(72, 16);
            this.出力対象.TabIndex = 2;
            this.出力対象.Text = "出力対象";
            this.toolTip1.SetToolTip(this.出力対象, "チェックしますと、出力対象になります。");
            this.出力対象.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "NO：";
            this.toolTip1.SetToolTip(this.label8, "・設定されている見出しの1からの追番です\r\n・追加の時は空白を選びます\r\n・変更/削除は該当NOを選択します");
            // 
            // フォント指定L
            // 
            this.フォント指定L.AutoSize = true;
            this.フォント指定L.Location = new System.Drawing.Point(94, 67);
            this.フォント指定L.Name = "フォント指定L";
            this.フォント指定L.Size = new System.Drawing.Size(62, 12);
            this.フォント指定L.TabIndex = 14;
            this.フォント指定L.Text = "フォント指定";
            this.toolTip1.SetToolTip(this.フォント指定L, "・当該テキストのフォントと色を設定します。\r\n・ラベルを左クリックでフォント、右クリックで色を設定します。");
            this.フォント指定L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.フォント指定L_MouseClick);
            // 
            // 印刷情報設定
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(341, 190);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "印刷情報設定";
            this.Text = "印刷情報設定";
            this.toolTip1.SetToolTip(this, "印刷の余白と見出しを設定します。\r\n「ページ設定」の値より優先されます\r\n");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.印刷情報設定_FormClosed);
            this.Load += new System.EventHandler(this.印刷情報設定_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.印刷情報設定_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.印刷情報設定_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.印刷情報設定_KeyUp);
            this.Resize += new System.EventHandler(this.印刷情報設定_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.下余白UD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.右余白UD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.左余白UD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.上余白UD)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.透過率UD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.左位置UD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.上位置UD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label 下余白ラベル;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox 出力対象;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox テキスト;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label フォント指定L;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox NO;
        private System.Windows.Forms.Label 左右L;
        private System.Windows.Forms.NumericUpDown 上余白UD;
        private System.Windows.Forms.NumericUpDown 下余白UD;
        private System.Windows.Forms.NumericUpDown 右余白UD;
        private System.Windows.Forms.NumericUpDown 左余白UD;
        private System.Windows.Forms.NumericUpDown 透過率UD;
        private System.Windows.Forms.NumericUpDown 左位置UD;
        private System.Windows.Forms.NumericUpDown 上位置UD;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
