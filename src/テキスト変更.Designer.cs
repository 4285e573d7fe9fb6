namespace sydaVia
{
    partial class テキスト変更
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(テキスト変更));
            this.絵文字選択B = new System.Windows.Forms.Button();
            this.詳細設定B = new System.Windows.Forms.Button();
            this.テキスト変更B = new System.Windows.Forms.Button();
            this.テキスト削除B = new System.Windows.Forms.Button();
            this.次テキスト = new System.Windows.Forms.Button();
            this.前テキスト = new System.Windows.Forms.Button();
            this.件数 = new System.Windows.Forms.Label();
            this.テキストTB = new System.Windows.Forms.TextBox();
            this.TEXTNO = new System.Windows.Forms.TextBox();
            this.NOラベル = new System.Windows.Forms.Label();
            this.変更データL = new System.Windows.Forms.Label();
            this.フォントサイズUD = new System.Windows.Forms.NumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).BeginInit();
            this.SuspendLayout();
            // 
            // 絵文字選択B
            // 
            this.絵文字選択B.ForeColor = System.Drawing.Color.Red;
            this.絵文字選択B.Location = new System.Drawing.Point(128, 20);
            this.絵文字選択B.Name = "絵文字選択B";
            this.絵文字選択B.Size = new System.Drawing.Size(62, 29);
            this.絵文字選択B.TabIndex = 35;
            this.絵文字選択B.Text = "絵文字";
            this.toolTip1.SetToolTip(this.絵文字選択B, "・入力データは、絵文字選択名よりテキストを設定します。\r\n・「絵文字選択」画面が表示されます。\r\n・IDのフォントは、INIファイルの「絵文字フォント」にします。");
            this.絵文字選択B.UseVisualStyleBackColor = true;
            this.絵文字選択B.Click += new System.EventHandler(this.絵文字選択B_Click);
            // 
            // 詳細設定B
            // 
            this.詳細設定B.ForeColor = System.Drawing.Color.Red;
            this.詳細設定B.Location = new System.Drawing.Point(196, 20);
            this.詳細設定B.Name = "詳細設定B";
            this.詳細設定B.Size = new System.Drawing.Size(68, 29);
            this.詳細設定B.TabIndex = 33;
            this.詳細設定B.Text = "詳細設定\r\n";
            this.toolTip1.SetToolTip(this.詳細設定B, "回転等データ固有の設定をします。");
            this.詳細設定B.UseVisualStyleBackColor = true;
            this.詳細設定B.Click += new System.EventHandler(this.詳細設定B_Click);
            // 
            // テキスト変更B
            // 
            this.テキスト変更B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.テキスト変更B.ForeColor = System.Drawing.Color.Red;
            this.テキスト変更B.Location = new System.Drawing.Point(224, 116);
            this.テキスト変更B.Name = "テキスト変更B";
            this.テキスト変更B.Size = new System.Drawing.Size(40, 29);
            this.テキスト変更B.TabIndex = 31;
            this.テキスト変更B.Text = "変更";
            this.toolTip1.SetToolTip(this.テキスト変更B, "入力されたテキストを格納します。");
            this.テキスト変更B.UseVisualStyleBackColor = true;
            this.テキスト変更B.Click += new System.EventHandler(this.テキスト変更B_Click);
            // 
            // テキスト削除B
            // 
            this.テキスト削除B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.テキスト削除B.ForeColor = System.Drawing.Color.Red;
            this.テキスト削除B.Location = new System.Drawing.Point(224, 72);
            this.テキスト削除B.Name = "テキスト削除B";
            this.テキスト削除B.Size = new System.Drawing.Size(40, 29);
            this.テキスト削除B.TabIndex = 32;
            this.テキスト削除B.Text = "削除";
            this.toolTip1.SetToolTip(this.テキスト削除B, "選択データを削除します。");
            this.テキスト削除B.UseVisualStyleBackColor = true;
            this.テキスト削除B.Click += new System.EventHandler(this.テキスト削除B_Click);
            // 
            // 次テキスト
            // 
            this.次テキスト.ForeColor = System.Drawing.Color.Red;
            this.次テキスト.Location = new System.Drawing.Point(43, 43);
            this.次テキスト.Name = "次テキスト";
            this.次テキスト.Size = new System.Drawing.Size(33, 18);
            this.次テキスト.TabIndex = 30;
            this.次テキスト.Text = "次";
            this.toolTip1.SetToolTip(this.次テキスト, "前後のテキストに移動します。");
            this.次テキスト.UseVisualStyleBackColor = true;
            this.次テキスト.Click += new System.EventHandler(this.次テキスト_Click);
            // 
            // 前テキスト
            // 
            this.前テキスト.ForeColor = System.Drawing.Color.Red;
            this.前テキスト.Location = new System.Drawing.Point(6, 43);
            this.前テキスト.Name = "前テキスト";
            this.前テキスト.Size = new System.Drawing.Size(34, 19);
            this.前テキスト.TabIndex = 29;
            this.前テキスト.Text = "前";
            this.toolTip1.SetToolTip(this.前テキスト, "前後のテキストに移動します。");
            this.前テキスト.UseVisualStyleBackColor = true;
            this.前テキスト.Click += new System.EventHandler(this.前テキスト_Click);
            // 
            // 件数
            // 
            this.件数.AutoSize = true;
            this.件数.Enabled = false;
            this.件数.Location = new System.Drawing.Point(64, 24);
            this.件数.Name = "件数";
            this.件数.Size = new System.Drawing.Size(43, 12);
            this.件数.TabIndex = 26;
            this.件数.Text = "(件数：)";
            this.toolTip1.SetToolTip(this.件数, "テキストのデータ数が表示されます。");
            // 
            // テキストTB
            // 
            this.テキストTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.テキストTB.Location = new System.Drawing.Point(3, 67);
            this.テキストTB.Multiline = true;
            this.テキストTB.Name = "テキストTB";
            this.テキストTB.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.テキストTB.Size = new System.Drawing.Size(215, 80);
            this.テキストTB.TabIndex = 28;
            this.toolTip1.SetToolTip(this.テキストTB, "表示テキストを変更します。");
            this.テキストTB.TextChanged += new System.EventHandler(this.テキストTB_TextChanged);
            this.テキストTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.テキストTB_KeyDown);
            // 
            // TEXTNO
            // 
            this.TEXTNO.Location = new System.Drawing.Point(27, 20);
            this.TEXTNO.Name = "TEXTNO";
            this.TEXTNO.Size = new System.Drawing.Size(35, 19);
            this.TEXTNO.TabIndex = 27;
            this.TEXTNO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.TEXTNO, "・テキストの番号を設定します\r\n・空白は、自動で採番されます");
            this.TEXTNO.TextChanged += new System.EventHandler(this.TEXTNO_TextChanged);
            // 
            // NOラベル
            // 
            this.NOラベル.AutoSize = true;
            this.NOラベル.Location = new System.Drawing.Point(3, 23);
            this.NOラベル.Name = "NOラベル";
            this.NOラベル.Size = new System.Drawing.Size(27, 12);
            this.NOラベル.TabIndex = 25;
            this.NOラベル.Text = "NO：";
            this.toolTip1.SetToolTip(this.NOラベル, "・テキストの番号を設定します\r\n・空白は、自動で採番されます");
            // 
            // 変更データL
            // 
            this.変更データL.AutoSize = true;
            this.変更データL.Location = new System.Drawing.Point(3, 5);
            this.変更データL.Name = "変更データL";
            this.変更データL.Size = new System.Drawing.Size(33, 12);
            this.変更データL.TabIndex = 42;
            this.変更データL.Text = "データ";
            this.toolTip1.SetToolTip(this.変更データL, "選択されたデータの内容です。");
            // 
            // フォントサイズUD
            // 
            this.フォントサイズUD.Location = new System.Drawing.Point(82, 43);
            this.フォントサイズUD.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.フォントサイズUD.Name = "フォントサイズUD";
            this.フォントサイズUD.Size = new System.Drawing.Size(36, 19);
            this.フォントサイズUD.TabIndex = 44;
            this.フォントサイズUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.フォントサイズUD, "・表示するフォントサイズを指定します。\r\n・「表示・印刷方法」画面・「変更方法」・「テキストフォント変更」がクリックされていると表示されます。");
            this.フォントサイズUD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.フォントサイズUD.ValueChanged += new System.EventHandler(this.フォントサイズUD_ValueChanged);
            // 
            // テキスト変更
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(269, 150);
            this.Controls.Add(this.フォントサイズUD);
            this.Controls.Add(this.変更データL);
            this.Controls.Add(this.絵文字選択B);
            this.Controls.Add(this.詳細設定B);
            this.Controls.Add(this.テキスト変更B);
            this.Controls.Add(this.テキスト削除B);
            this.Controls.Add(this.次テキスト);
            this.Controls.Add(this.前テキスト);
            this.Controls.Add(this.件数);
            this.Controls.Add(this.テキストTB);
            this.Controls.Add(this.TEXTNO);
            this.Controls.Add(this.NOラベル);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "テキスト変更";
            this.Text = "テキスト変更";
            this.toolTip1.SetToolTip(this, "・入力と背景のテキストを変更します。\r\n・変更データのテキスト文字内をクリックして選択します。\r\n・複数存在する時は、出た選択画面で選択します。\r\n");
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.テキスト変更_FormClosed);
            this.Load += new System.EventHandler(this.テキスト変更_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.テキスト変更_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.テキスト変更_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.テキスト変更_KeyUp);
            this.MouseEnter += new System.EventHandler(this.テキスト変更_MouseEnter);
            this.Resize += new System.EventHandler(this.テキスト変更_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button 絵文字選択B;
        private System.Windows.Forms.Button 詳細設定B;
        private System.Windows.Forms.Button テキスト変更B;
        private System.Windows.Forms.Button テキスト削除B;
        private System.Windows.Forms.Button 次テキスト;
        private System.Windows.Forms.Button 前テキスト;
        private System.Windows.Forms.Label 件数;
        private System.Windows.Forms.TextBox テキストTB;
        private System.Windows.Forms.TextBox TEXTNO;
        private System.Windows.Forms.Label NOラベル;
        private System.Windows.Forms.Label 変更データL;
        private System.Windows.Forms.NumericUpDown フォントサイズUD;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
