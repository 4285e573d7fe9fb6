namespace sydaVia
{
    partial class 表示日時指定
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(表示日時指定));
            this.年 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.月 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.日 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.時 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.分 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.秒 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.インターバル = new System.Windows.Forms.GroupBox();
            this.r月 = new System.Windows.Forms.RadioButton();
            this.r秒 = new System.Windows.Forms.RadioButton();
            this.r分 = new System.Windows.Forms.RadioButton();
            this.r時 = new System.Windows.Forms.RadioButton();
            this.r日 = new System.Windows.Forms.RadioButton();
            this.r年 = new System.Windows.Forms.RadioButton();
            this.過去 = new System.Windows.Forms.Button();
            this.未来 = new System.Windows.Forms.Button();
            this.入力日時 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.範囲指定 = new System.Windows.Forms.GroupBox();
            this.部分 = new System.Windows.Forms.RadioButton();
            this.完全 = new System.Windows.Forms.RadioButton();
            this.終了 = new System.Windows.Forms.TextBox();
            this.開始 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.範囲 = new System.Windows.Forms.RadioButton();
            this.未来指定 = new System.Windows.Forms.RadioButton();
            this.過去指定 = new System.Windows.Forms.RadioButton();
            this.全期間 = new System.Windows.Forms.RadioButton();
            this.日時指定 = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.インターバル.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.範囲指定.SuspendLayout();
            this.SuspendLayout();
            // 
            // 年
            // 
            this.年.Location = new System.Drawing.Point(10, 18);
            this.年.Name = "年";
            this.年.Size = new System.Drawing.Size(44, 19);
            this.年.TabIndex = 0;
            this.年.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.年, "・年度を指定します。");
            this.年.TextChanged += new System.EventHandler(this.年_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "年";
            // 
            // 月
            // 
            this.月.Location = new System.Drawing.Point(79, 18);
            this.月.Name = "月";
            this.月.Size = new System.Drawing.Size(22, 19);
            this.月.TabIndex = 2;
            this.月.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.月, "・月を指定します。");
            this.月.TextChanged += new System.EventHandler(this.月_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(101, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "月";
            // 
            // 日
            // 
            this.日.Location = new System.Drawing.Point(123, 18);
            this.日.Name = "日";
            this.日.Size = new System.Drawing.Size(22, 19);
            this.日.TabIndex = 4;
            this.日.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.日, "・日を指定します。");
            this.日.TextChanged += new System.EventHandler(this.日_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(145, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "日";
            // 
            // 時
            // 
            this.時.Location = new System.Drawing.Point(175, 18);
            this.時.Name = "時";
            this.時.Size = new System.Drawing.Size(22, 19);
            this.時.TabIndex = 6;
            this.時.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.時, "・時間を指定します。");
            this.時.TextChanged += new System.EventHandler(this.時_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(197, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "時";
            // 
            // 分
            // 
            this.分.Location = new System.Drawing.Point(220, 18);
            this.分.Name = "分";
            this.分.Size = new System.Drawing.Size(22, 19);
            this.分.TabIndex = 8;
            this.分.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.分, "・分を指定します。");
            this.分.TextChanged += new System.EventHandler(this.分_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(243, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "分";
            // 
            // 秒
            // 
            this.秒.Location = new System.Drawing.Point(263, 18);
            this.秒.Name = "秒";
            this.秒.Size = new System.Drawing.Size(22, 19);
            this.秒.TabIndex = 10;
            this.秒.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.秒, "・病を指定します。");
            this.秒.TextChanged += new System.EventHandler(this.秒_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(286, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "秒";
            // 
            // インターバル
            // 
            this.インターバル.Controls.Add(this.r月);
            this.インターバル.Controls.Add(this.r秒);
            this.インターバル.Controls.Add(this.r分);
            this.インターバル.Controls.Add(this.r時);
            this.インターバル.Controls.Add(this.r日);
            this.インターバル.Controls.Add(this.r年);
            this.インターバル.Location = new System.Drawing.Point(8, 39);
            this.インターバル.Name = "インターバル";
            this.インターバル.Size = new System.Drawing.Size(293, 35);
            this.インターバル.TabIndex = 12;
            this.インターバル.TabStop = false;
            this.インターバル.Text = "インターバル";
            this.toolTip1.SetToolTip(this.インターバル, "・加減算する単位を指定します。");
            // 
            // r月
            // 
            this.r月.AutoSize = true;
            this.r月.Location = new System.Drawing.Point(53, 13);
            this.r月.Name = "r月";
            this.r月.Size = new System.Drawing.Size(41, 16);
            this.r月.TabIndex = 12;
            this.r月.TabStop = true;
            this.r月.Text = "1月";
            this.toolTip1.SetToolTip(this.r月, "・1月づつの加減になります。");
            this.r月.UseVisualStyleBackColor = true;
            // 
            // r秒
            // 
            this.r秒.AutoSize = true;
            this.r秒.Location = new System.Drawing.Point(247, 13);
            this.r秒.Name = "r秒";
            this.r秒.Size = new System.Drawing.Size(41, 16);
            this.r秒.TabIndex = 17;
            this.r秒.TabStop = true;
            this.r秒.Text = "1秒";
            this.toolTip1.SetToolTip(this.r秒, "・1秒づつの加減になります。");
            this.r秒.UseVisualStyleBackColor = true;
            // 
            // r分
            // 
            this.r分.AutoSize = true;
            this.r分.Location = new System.Drawing.Point(205, 13);
            this.r分.Name = "r分";
            this.r分.Size = new System.Drawing.Size(41, 16);
            this.r分.TabIndex = 16;
            this.r分.TabStop = true;
            this.r分.Text = "1分";
            this.toolTip1.SetToolTip(this.r分, "・1分づつの加減になります。");
            this.r分.UseVisualStyleBackColor = true;
            // 
            // r時
            // 
            this.r時.AutoSize = true;
            this.r時.Location = new System.Drawing.Point(149, 13);
            this.r時.Name = "r時";
            this.r時.Size = new System.Drawing.Size(53, 16);
            this.r時.TabIndex = 15;
            this.r時.TabStop = true;
            this.r時.Text = "1時間";
            this.toolTip1.SetToolTip(this.r時, "・1時間づつの加減になります。");
            this.r時.UseVisualStyleBackColor = true;
            // 
            // r日
            // 
            this.r日.AutoSize = true;
            this.r日.Location = new System.Drawing.Point(99, 13);
            this.r日.Name = "r日";
            this.r日.Size = new System.Drawing.Size(41, 16);
            this.r日.TabIndex = 14;
            this.r日.TabStop = true;
            this.r日.Text = "1日";
            this.toolTip1.SetToolTip(this.r日, "・1日づつの加減になります。");
            this.r日.UseVisualStyleBackColor = true;
            // 
            // r年
            // 
            this.r年.AutoSize = true;
            this.r年.Location = new System.Drawing.Point(7, 13);
            this.r年.Name = "r年";
            this.r年.Size = new System.Drawing.Size(41, 16);
            this.r年.TabIndex = 11;
            this.r年.TabStop = true;
            this.r年.Text = "1年";
            this.toolTip1.SetToolTip(this.r年, "・1年づつの加減になります。");
            this.r年.UseVisualStyleBackColor = true;
            // 
            // 過去
            // 
            this.過去.Location = new System.Drawing.Point(25, 72);
            this.過去.Name = "過去";
            this.過去.Size = new System.Drawing.Size(58, 23);
            this.過去.TabIndex = 14;
            this.過去.Text = "過去";
            this.toolTip1.SetToolTip(this.過去, "・指定単位値分を過去にします。");
            this.過去.UseVisualStyleBackColor = true;
            this.過去.Click += new System.EventHandler(this.過去_Click);
            // 
            // 未来
            // 
            this.未来.Location = new System.Drawing.Point(121, 72);
            this.未来.Name = "未来";
            this.未来.Size = new System.Drawing.Size(58, 23);
            this.未来.TabIndex = 15;
            this.未来.Text = "未来";
            this.toolTip1.SetToolTip(this.未来, "・指定単位値分を未来にします。");
            this.未来.UseVisualStyleBackColor = true;
            this.未来.Click += new System.EventHandler(this.未来_Click);
            // 
            // 入力日時
            // 
            this.入力日時.Location = new System.Drawing.Point(211, 72);
            this.入力日時.Name = "入力日時";
            this.入力日時.Size = new System.Drawing.Size(71, 23);
            this.入力日時.TabIndex = 16;
            this.入力日時.Text = "入力日時";
            this.toolTip1.SetToolTip(this.入力日時, "・入力した日時にします。");
            this.入力日時.UseVisualStyleBackColor = true;
            this.入力日時.Click += new System.EventHandler(this.入力日時_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.groupBox1.Controls.Add(this.入力日時);
            this.groupBox1.Controls.Add(this.過去);
            this.groupBox1.Controls.Add(this.未来);
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 96);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "表示日時設定";
            this.toolTip1.SetToolTip(this.groupBox1, "・データの表示日時の条件を指定します。");
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.groupBox2.Controls.Add(this.範囲指定);
            this.groupBox2.Controls.Add(this.範囲);
            this.groupBox2.Controls.Add(this.未来指定);
            this.groupBox2.Controls.Add(this.過去指定);
            this.groupBox2.Controls.Add(this.全期間);
            this.groupBox2.Controls.Add(this.日時指定);
            this.groupBox2.Location = new System.Drawing.Point(5, 102);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 89);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "指定条件";
            this.toolTip1.SetToolTip(this.groupBox2, "・期間の指定条件を指定します。");
            // 
            // 範囲指定
            // 
            this.範囲指定.Controls.Add(this.部分);
            this.範囲指定.Controls.Add(this.完全);
            this.範囲指定.Controls.Add(this.終了);
            this.範囲指定.Controls.Add(this.開始);
            this.範囲指定.Controls.Add(this.label8);
            this.範囲指定.Controls.Add(this.label7);
            this.範囲指定.Location = new System.Drawing.Point(63, 27);
            this.範囲指定.Name = "範囲指定";
            this.範囲指定.Size = new System.Drawing.Size(231, 57);
            this.範囲指定.TabIndex = 5;
            this.範囲指定.TabStop = false;
            this.範囲指定.Text = "範囲指定";
            this.toolTip1.SetToolTip(this.範囲指定, "・時間範囲を指定します。");
            // 
            // 部分
            // 
            this.部分.AutoSize = true;
            this.部分.Location = new System.Drawing.Point(180, 35);
            this.部分.Name = "部分";
            this.部分.Size = new System.Drawing.Size(47, 16);
            this.部分.TabIndex = 9;
            this.部分.TabStop = true;
            this.部分.Text = "部分";
            this.toolTip1.SetToolTip(this.部分, "・指定期間に一時的に存在するデータを対象にします。");
            this.部分.UseVisualStyleBackColor = true;
            // 
            // 完全
            // 
            this.完全.AutoSize = true;
            this.完全.Location = new System.Drawing.Point(180, 15);
            this.完全.Name = "完全";
            this.完全.Size = new System.Drawing.Size(47, 16);
            this.完全.TabIndex = 8;
            this.完全.TabStop = true;
            this.完全.Text = "完全";
            this.toolTip1.SetToolTip(this.完全, "・指定期間に完全に含合するデータを対象にします。");
            this.完全.UseVisualStyleBackColor = true;
            this.完全.CheckedChanged += new System.EventHandler(this.完全_CheckedChanged);
            // 
            // 終了
            // 
            this.終了.Location = new System.Drawing.Point(35, 35);
            this.終了.Name = "終了";
            this.終了.Size = new System.Drawing.Size(141, 19);
            this.終了.TabIndex = 7;
            this.toolTip1.SetToolTip(this.終了, "・終了時刻を指定します。\r\n・ダブルクリックで「日時選択」画面が表示されます。");
            this.終了.TextChanged += new System.EventHandler(this.終了_TextChanged);
            this.終了.DoubleClick += new System.EventHandler(this.終了_DoubleClick);
            // 
            // 開始
            // 
            this.開始.Location = new System.Drawing.Point(35, 13);
            this.開始.Name = "開始";
            this.開始.Size = new System.Drawing.Size(141, 19);
            this.開始.TabIndex = 6;
            this.toolTip1.SetToolTip(this.開始, "・開始時刻を指定します。\r\n・ダブルクリックで「日時選択」画面が表示されます。");
            this.開始.TextChanged += new System.EventHandler(this.開始_TextChanged);
            this.開始.DoubleClick += new System.EventHandler(this.開始_DoubleClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "終了：";
            this.toolTip1.SetToolTip(this.label8, "・終了時刻を指定します。\r\n・ダブルクリックで「日時選択」画面が表示されます。");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "開始：";
            this.toolTip1.SetToolTip(this.label7, "・開始時刻を指定します。\r\n・ダブルクリックで「日時選択」画面が表示されます。");
            // 
            // 範囲
            // 
            this.範囲.AutoSize = true;
            this.範囲.Location = new System.Drawing.Point(14, 42);
            this.範囲.Name = "範囲";
            this.範囲.Size = new System.Drawing.Size(47, 16);
            this.範囲.TabIndex = 4;
            this.範囲.TabStop = true;
            this.範囲.Text = "範囲";
            this.toolTip1.SetToolTip(this.範囲, "・範囲指定の範囲に存在するデータを表示します。");
            this.範囲.UseVisualStyleBackColor = true;
            this.範囲.CheckedChanged += new System.EventHandler(this.範囲_CheckedChanged);
            // 
            // 未来指定
            // 
            this.未来指定.AutoSize = true;
            this.未来指定.Location = new System.Drawing.Point(235, 12);
            this.未来指定.Name = "未来指定";
            this.未来指定.Size = new System.Drawing.Size(47, 16);
            this.未来指定.TabIndex = 3;
            this.未来指定.TabStop = true;
            this.未来指定.Text = "未来";
            this.toolTip1.SetToolTip(this.未来指定, "・指定時以降を対象にします。");
            this.未来指定.UseVisualStyleBackColor = true;
            this.未来指定.CheckedChanged += new System.EventHandler(this.未来指定_CheckedChanged);
            // 
            // 過去指定
            // 
            this.過去指定.AutoSize = true;
            this.過去指定.Location = new System.Drawing.Point(175, 12);
            this.過去指定.Name = "過去指定";
            this.過去指定.Size = new System.Drawing.Size(47, 16);
            this.過去指定.TabIndex = 2;
            this.過去指定.TabStop = true;
            this.過去指定.Text = "過去";
            this.toolTip1.SetToolTip(this.過去指定, "・指定時以前を対象にします。");
            this.過去指定.UseVisualStyleBackColor = true;
            this.過去指定.CheckedChanged += new System.EventHandler(this.過去指定_CheckedChanged);
            // 
            // 全期間
            // 
            this.全期間.AutoSize = true;
            this.全期間.Location = new System.Drawing.Point(99, 12);
            this.全期間.Name = "全期間";
            this.全期間.Size = new System.Drawing.Size(59, 16);
            this.全期間.TabIndex = 1;
            this.全期間.TabStop = true;
            this.全期間.Text = "全期間";
            this.toolTip1.SetToolTip(this.全期間, "・全期間を対象にします。");
            this.全期間.UseVisualStyleBackColor = true;
            this.全期間.CheckedChanged += new System.EventHandler(this.全期間_CheckedChanged);
            // 
            // 日時指定
            // 
            this.日時指定.AutoSize = true;
            this.日時指定.Location = new System.Drawing.Point(14, 12);
            this.日時指定.Name = "日時指定";
            this.日時指定.Size = new System.Drawing.Size(71, 16);
            this.日時指定.TabIndex = 0;
            this.日時指定.TabStop = true;
            this.日時指定.Text = "日時指定";
            this.toolTip1.SetToolTip(this.日時指定, "・日時で指定します。");
            this.日時指定.UseVisualStyleBackColor = true;
            this.日時指定.CheckedChanged += new System.EventHandler(this.日時指定_CheckedChanged);
            // 
            // 表示日時指定
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(311, 193);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.インターバル);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.秒);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.分);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.時);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.日);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.月);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.年);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "表示日時指定";
            this.Text = "表示日時指定";
            this.toolTip1.SetToolTip(this, "・データの表示日時の条件を指定します。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.表示日時指定_FormClosed);
            this.Load += new System.EventHandler(this.表示日時指定_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.表示日時指定_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.表示日時指定_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.表示日時指定_KeyUp);
            this.インターバル.ResumeLayout(false);
            this.インターバル.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.範囲指定.ResumeLayout(false);
            this.範囲指定.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox 年;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox 月;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox 日;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox 時;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox 分;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox 秒;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox インターバル;
        private System.Windows.Forms.RadioButton r日;
        private System.Windows.Forms.RadioButton r年;
        private System.Windows.Forms.RadioButton r時;
        private System.Windows.Forms.RadioButton r秒;
        private System.Windows.Forms.RadioButton r分;
        private System.Windows.Forms.Button 過去;
        private System.Windows.Forms.Button 未来;
        private System.Windows.Forms.Button 入力日時;
        private System.Windows.Forms.RadioButton r月;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton 日時指定;
        private System.Windows.Forms.RadioButton 範囲;
        private System.Windows.Forms.RadioButton 未来指定;
        private System.Windows.Forms.RadioButton 過去指定;
        private System.Windows.Forms.RadioButton 全期間;
        private System.Windows.Forms.GroupBox 範囲指定;
        private System.Windows.Forms.RadioButton 完全;
        private System.Windows.Forms.TextBox 終了;
        private System.Windows.Forms.TextBox 開始;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton 部分;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
