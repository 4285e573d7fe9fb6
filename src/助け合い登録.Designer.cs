namespace sydaVia
{
    partial class 助け合い登録
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(助け合い登録));
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.対象者線種CB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.対象者線幅TB = new System.Windows.Forms.TextBox();
            this.支援者線種CB = new System.Windows.Forms.ComboBox();
            this.支援者線幅TB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.結合線線幅TB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.結合線線種CB = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.上部メニューCB = new System.Windows.Forms.CheckBox();
            this.業務メニューCB = new System.Windows.Forms.CheckBox();
            this.和歴入力CB = new System.Windows.Forms.CheckBox();
            this.助け合いマップGB = new System.Windows.Forms.GroupBox();
            this.まとめ役CB = new System.Windows.Forms.CheckBox();
            this.まとめ役線幅TB = new System.Windows.Forms.TextBox();
            this.まとめ役表示色L = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.まとめ役線種CB = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.結合線CB = new System.Windows.Forms.CheckBox();
            this.支援者CB = new System.Windows.Forms.CheckBox();
            this.対象者CB = new System.Windows.Forms.CheckBox();
            this.結合線L = new System.Windows.Forms.Label();
            this.支援者L = new System.Windows.Forms.Label();
            this.対象者L = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.中央線表示CB = new System.Windows.Forms.CheckBox();
            this.氏名RB = new System.Windows.Forms.RadioButton();
            this.画像RB = new System.Windows.Forms.RadioButton();
            this.絵文字RB = new System.Windows.Forms.RadioButton();
            this.アイコンRB = new System.Windows.Forms.RadioButton();
            this.EXCEL連携CB = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.助け合いマップGB.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(229, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 70;
            this.label10.Text = "線種：";
            this.toolTip1.SetToolTip(this.label10, "・要援護者の枠の線種を選択します。\r\n・実線/点線/破線/一点鎖線/二点鎖線 の中から選択します。");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(229, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 71;
            this.label3.Text = "線種：";
            this.toolTip1.SetToolTip(this.label3, "・支援者の枠の線種を選択します。\r\n・実線/点線/破線/一点鎖線/二点鎖線 の中から選択します。");
            // 
            // 対象者線種CB
            // 
            this.対象者線種CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.対象者線種CB.FormattingEnabled = true;
            this.対象者線種CB.Items.AddRange(new object[] {
            "実線",
            "点線",
            "破線",
            "一点鎖線",
            "二点鎖線"});
            this.対象者線種CB.Location = new System.Drawing.Point(261, 15);
            this.対象者線種CB.Name = "対象者線種CB";
            this.対象者線種CB.Size = new System.Drawing.Size(75, 20);
            this.対象者線種CB.TabIndex = 72;
            this.toolTip1.SetToolTip(this.対象者線種CB, "・要援護者の枠の線種を選択します。\r\n・実線/点線/破線/一点鎖線/二点鎖線 の中から選択します。");
            this.対象者線種CB.SelectedIndexChanged += new System.EventHandler(this.対象者線種CB_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(342, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 74;
            this.label4.Text = "線幅：";
            this.toolTip1.SetToolTip(this.label4, "・要援護者の枠の線幅を指定します。");
            // 
            // 対象者線幅TB
            // 
            this.対象者線幅TB.Location = new System.Drawing.Point(376, 15);
            this.対象者線幅TB.Name = "対象者線幅TB";
            this.対象者線幅TB.Size = new System.Drawing.Size(30, 19);
            this.対象者線幅TB.TabIndex = 75;
            this.対象者線幅TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.対象者線幅TB, "・要援護者の枠の線幅を指定します。");
            this.対象者線幅TB.TextChanged += new System.EventHandler(this.線幅TB_TextChanged);
            // 
            // 支援者線種CB
            // 
            this.支援者線種CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.支援者線種CB.FormattingEnabled = true;
            this.支援者線種CB.Items.AddRange(new object[] {
            "実線",
            "点線",
            "破線",
            "一点鎖線",
            "二点鎖線"});
            this.支援者線種CB.Location = new System.Drawing.Point(261, 39);
            this.支援者線種CB.Name = "支援者線種CB";
            this.支援者線種CB.Size = new System.Drawing.Size(75, 20);
            this.支援者線種CB.TabIndex = 76;
            this.toolTip1.SetToolTip(this.支援者線種CB, "・支援者の枠の線種を選択します。\r\n・実線/点線/破線/一点鎖線/二点鎖線 の中から選択します。");
            this.支援者線種CB.SelectedIndexChanged += new System.EventHandler(this.支援者線種CB_SelectedIndexChanged);
            // 
            // 支援者線幅TB
            // 
            this.支援者線幅TB.Location = new System.Drawing.Point(376, 39);
            this.支援者線幅TB.Name = "支援者線幅TB";
            this.支援者線幅TB.Size = new System.Drawing.Size(30, 19);
            this.支援者線幅TB.TabIndex = 79;
            this.支援者線幅TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.支援者線幅TB, "・支援者の枠の線幅を指定します。");
            this.支援者線幅TB.TextChanged += new System.EventHandler(this.支援者線幅TB_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(342, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 78;
            this.label5.Text = "線幅：";
            this.toolTip1.SetToolTip(this.label5, "・支援者の枠の線幅を指定します。");
            // 
            // 結合線線幅TB
            // 
            this.結合線線幅TB.Location = new System.Drawing.Point(376, 64);
            this.結合線線幅TB.Name = "結合線線幅TB";
            this.結合線線幅TB.Size = new System.Drawing.Size(30, 19);
            this.結合線線幅TB.TabIndex = 85;
            this.結合線線幅TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.結合線線幅TB, "・結合線の線幅を指定します。");
            this.結合線線幅TB.TextChanged += new System.EventHandler(this.結合線線幅TB_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(342, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 84;
            this.label7.Text = "線幅：";
            this.toolTip1.SetToolTip(this.label7, "・結合線の線幅を指定します。");
            // 
            // 結合線線種CB
            // 
            this.結合線線種CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.結合線線種CB.FormattingEnabled = true;
            this.結合線線種CB.Items.AddRange(new object[] {
            "実線",
            "点線",
            "破線",
            "一点鎖線",
            "二点鎖線"});
            this.結合線線種CB.Location = new System.Drawing.Point(261, 64);
            this.結合線線種CB.Name = "結合線線種CB";
            this.結合線線種CB.Size = new System.Drawing.Size(75, 20);
            this.結合線線種CB.TabIndex = 82;
            this.toolTip1.SetToolTip(this.結合線線種CB, "・結合線の線種を選択します。\r\n・実線/点線/破線/一点鎖線/二点鎖線 の中から選択します。");
            this.結合線線種CB.SelectedIndexChanged += new System.EventHandler(this.結合線線種CB_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(229, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 81;
            this.label9.Text = "線種：";
            this.toolTip1.SetToolTip(this.label9, "・結合線の線種を選択します。\r\n・実線/点線/破線/一点鎖線/二点鎖線 の中から選択します。");
            // 
            // 上部メニューCB
            // 
            this.上部メニューCB.AutoSize = true;
            this.上部メニューCB.Location = new System.Drawing.Point(5, 4);
            this.上部メニューCB.Name = "上部メニューCB";
            this.上部メニューCB.Size = new System.Drawing.Size(83, 16);
            this.上部メニューCB.TabIndex = 86;
            this.上部メニューCB.Text = "上部メニュー";
            this.toolTip1.SetToolTip(this.上部メニューCB, "・チェックしますと上部メニューが表示されます。");
            this.上部メニューCB.UseVisualStyleBackColor = true;
            this.上部メニューCB.CheckedChanged += new System.EventHandler(this.上部メニューCB_CheckedChanged);
            // 
            // 業務メニューCB
            // 
            this.業務メニューCB.AutoSize = true;
            this.業務メニューCB.Location = new System.Drawing.Point(94, 4);
            this.業務メニューCB.Name = "業務メニューCB";
            this.業務メニューCB.Size = new System.Drawing.Size(83, 16);
            this.業務メニューCB.TabIndex = 87;
            this.業務メニューCB.Text = "業務メニュー";
            this.toolTip1.SetToolTip(this.業務メニューCB, "・チェックしますと業務(左)メニューが表示されます。");
            this.業務メニューCB.UseVisualStyleBackColor = true;
            this.業務メニューCB.CheckedChanged += new System.EventHandler(this.業務メニュー_CheckedChanged);
            // 
            // 和歴入力CB
            // 
            this.和歴入力CB.AutoSize = true;
            this.和歴入力CB.Location = new System.Drawing.Point(189, 4);
            this.和歴入力CB.Name = "和歴入力CB";
            this.和歴入力CB.Size = new System.Drawing.Size(72, 16);
            this.和歴入力CB.TabIndex = 88;
            this.和歴入力CB.Text = "和歴入力";
            this.toolTip1.SetToolTip(this.和歴入力CB, "・チェックしますと日付が和暦入力になります。\r\n");
            this.和歴入力CB.UseVisualStyleBackColor = true;
            this.和歴入力CB.CheckedChanged += new System.EventHandler(this.和歴入力CB_CheckedChanged);
            // 
            // 助け合いマップGB
            // 
            this.助け合いマップGB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.助け合いマップGB.Controls.Add(this.まとめ役CB);
            this.助け合いマップGB.Controls.Add(this.まとめ役線幅TB);
            this.助け合いマップGB.Controls.Add(this.まとめ役表示色L);
            this.助け合いマップGB.Controls.Add(this.label2);
            this.助け合いマップGB.Controls.Add(this.まとめ役線種CB);
            this.助け合いマップGB.Controls.Add(this.label6);
            this.助け合いマップGB.Controls.Add(this.結合線CB);
            this.助け合いマップGB.Controls.Add(this.支援者線種CB);
            this.助け合いマップGB.Controls.Add(this.支援者CB);
            this.助け合いマップGB.Controls.Add(this.対象者線種CB);
            this.助け合いマップGB.Controls.Add(this.対象者CB);
            this.助け合いマップGB.Controls.Add(this.結合線線幅TB);
            this.助け合いマップGB.Controls.Add(this.結合線L);
            this.助け合いマップGB.Controls.Add(this.label7);
            this.助け合いマップGB.Controls.Add(this.支援者L);
            this.助け合いマップGB.Controls.Add(this.label4);
            this.助け合いマップGB.Controls.Add(this.対象者線幅TB);
            this.助け合いマップGB.Controls.Add(this.対象者L);
            this.助け合いマップGB.Controls.Add(this.groupBox1);
            this.助け合いマップGB.Controls.Add(this.結合線線種CB);
            this.助け合いマップGB.Controls.Add(this.label10);
            this.助け合いマップGB.Controls.Add(this.支援者線幅TB);
            this.助け合いマップGB.Controls.Add(this.label3);
            this.助け合いマップGB.Controls.Add(this.label5);
            this.助け合いマップGB.Controls.Add(this.label9);
            this.助け合いマップGB.Location = new System.Drawing.Point(0, 27);
            this.助け合いマップGB.Name = "助け合いマップGB";
            this.助け合いマップGB.Size = new System.Drawing.Size(415, 116);
            this.助け合いマップGB.TabIndex = 89;
            this.助け合いマップGB.TabStop = false;
            this.助け合いマップGB.Text = "助け合いマップ";
            this.toolTip1.SetToolTip(this.助け合いマップGB, "・助け合い情報の表示条件を指定します。");
            // 
            // まとめ役CB
            // 
            this.まとめ役CB.AutoSize = true;
            this.まとめ役CB.Checked = true;
            this.まとめ役CB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.まとめ役CB.Location = new System.Drawing.Point(181, 91);
            this.まとめ役CB.Name = "まとめ役CB";
            this.まとめ役CB.Size = new System.Drawing.Size(48, 16);
            this.まとめ役CB.TabIndex = 92;
            this.まとめ役CB.Text = "表示";
            this.toolTip1.SetToolTip(this.まとめ役CB, "・チェックしますと、結合線を表示します。");
            this.まとめ役CB.UseVisualStyleBackColor = true;
            this.まとめ役CB.CheckedChanged += new System.EventHandler(this.まとめ役CB_CheckedChanged);
            // 
            // まとめ役線幅TB
            // 
            this.まとめ役線幅TB.Location = new System.Drawing.Point(376, 88);
            this.まとめ役線幅TB.Name = "まとめ役線幅TB";
            this.まとめ役線幅TB.Size = new System.Drawing.Size(30, 19);
            this.まとめ役線幅TB.TabIndex = 91;
            this.まとめ役線幅TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.まとめ役線幅TB, "・結合線の線幅を指定します。");
            this.まとめ役線幅TB.TextChanged += new System.EventHandler(this.まとめ役線幅TB_TextChanged);
            // 
            // まとめ役表示色L
            // 
            this.まとめ役表示色L.AutoSize = true;
            this.まとめ役表示色L.Location = new System.Drawing.Point(126, 92);
            this.まとめ役表示色L.Name = "まとめ役表示色L";
            this.まとめ役表示色L.Size = new System.Drawing.Size(44, 12);
            this.まとめ役表示色L.TabIndex = 89;
            this.まとめ役表示色L.Text = "まとめ役";
            this.toolTip1.SetToolTip(this.まとめ役表示色L, "・結合線の表示方法を指定します。\r\n・結合線の表示色を指定します。\r\n・クリックで「色設定」ダイアログが表示されます。");
            this.まとめ役表示色L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.まとめ役表示色L_MouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(342, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 90;
            this.label2.Text = "線幅：";
            this.toolTip1.SetToolTip(this.label2, "・結合線の線幅を指定します。");
            // 
            // まとめ役線種CB
            // 
            this.まとめ役線種CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.まとめ役線種CB.FormattingEnabled = true;
            this.まとめ役線種CB.Items.AddRange(new object[] {
            "実線",
            "点線",
            "破線",
            "一点鎖線",
            "二点鎖線"});
            this.まとめ役線種CB.Location = new System.Drawing.Point(261, 88);
            this.まとめ役線種CB.Name = "まとめ役線種CB";
            this.まとめ役線種CB.Size = new System.Drawing.Size(75, 20);
            this.まとめ役線種CB.TabIndex = 88;
            this.toolTip1.SetToolTip(this.まとめ役線種CB, "・結合線の線種を選択します。\r\n・実線/点線/破線/一点鎖線/二点鎖線 の中から選択します。");
            this.まとめ役線種CB.SelectedIndexChanged += new System.EventHandler(this.まとめ役線種CB_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(229, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 87;
            this.label6.Text = "線種：";
            this.toolTip1.SetToolTip(this.label6, "・結合線の線種を選択します。\r\n・実線/点線/破線/一点鎖線/二点鎖線 の中から選択します。");
            // 
            // 結合線CB
            // 
            this.結合線CB.AutoSize = true;
            this.結合線CB.Checked = true;
            this.結合線CB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.結合線CB.Location = new System.Drawing.Point(181, 67);
            this.結合線CB.Name = "結合線CB";
            this.結合線CB.Size = new System.Drawing.Size(48, 16);
            this.結合線CB.TabIndex = 86;
            this.結合線CB.Text = "表示";
            this.toolTip1.SetToolTip(this.結合線CB, "・チェックしますと、結合線を表示します。");
            this.結合線CB.UseVisualStyleBackColor = true;
            this.結合線CB.CheckedChanged += new System.EventHandler(this.結合線CB_CheckedChanged);
            // 
            // 支援者CB
            // 
            this.支援者CB.AutoSize = true;
            this.支援者CB.Checked = true;
            this.支援者CB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.支援者CB.Location = new System.Drawing.Point(181, 42);
            this.支援者CB.Name = "支援者CB";
            this.支援者CB.Size = new System.Drawing.Size(48, 16);
            this.支援者CB.TabIndex = 85;
            this.支援者CB.Text = "表示";
            this.toolTip1.SetToolTip(this.支援者CB, "・チェックしますと、支援者を表示します。");
            this.支援者CB.UseVisualStyleBackColor = true;
            this.支援者CB.CheckedChanged += new System.EventHandler(this.支援者CB_CheckedChanged);
            // 
            // 対象者CB
            // 
            this.対象者CB.AutoSize = true;
            this.対象者CB.Checked = true;
            this.対象者CB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.対象者CB.Location = new System.Drawing.Point(181, 18);
            this.対象者CB.Name = "対象者CB";
            this.対象者CB.Size = new System.Drawing.Size(48, 16);
            this.対象者CB.TabIndex = 84;
            this.対象者CB.Text = "表示";
            this.toolTip1.SetToolTip(this.対象者CB, "・チェックしますと、要援護者を表示します。\r\n");
            this.対象者CB.UseVisualStyleBackColor = true;
            this.対象者CB.CheckedChanged += new System.EventHandler(this.対象者CB_CheckedChanged);
            // 
            // 結合線L
            // 
            this.結合線L.AutoSize = true;
            this.結合線L.Location = new System.Drawing.Point(126, 68);
            this.結合線L.Name = "結合線L";
            this.結合線L.Size = new System.Drawing.Size(41, 12);
            this.結合線L.TabIndex = 83;
            this.結合線L.Text = "結合線";
            this.toolTip1.SetToolTip(this.結合線L, "・結合線の表示方法を指定します。\r\n・結合線の表示色を指定します。\r\n・クリックで「色設定」ダイアログが表示されます。");
            this.結合線L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.結合線表示色L_MouseClick);
            // 
            // 支援者L
            // 
            this.支援者L.AutoSize = true;
            this.支援者L.Location = new System.Drawing.Point(126, 44);
            this.支援者L.Name = "支援者L";
            this.支援者L.Size = new System.Drawing.Size(41, 12);
            this.支援者L.TabIndex = 82;
            this.支援者L.Text = "支援者";
            this.toolTip1.SetToolTip(this.支援者L, "・支援者の表示方法を指定します。\r\n・支援者の表示色を指定します。\r\n・クリックで「色設定」ダイアログが表示されます。");
            this.支援者L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.支援者表示色L_MouseClick);
            // 
            // 対象者L
            // 
            this.対象者L.AutoSize = true;
            this.対象者L.Location = new System.Drawing.Point(126, 20);
            this.対象者L.Name = "対象者L";
            this.対象者L.Size = new System.Drawing.Size(53, 12);
            this.対象者L.TabIndex = 81;
            this.対象者L.Text = "要援護者";
            this.toolTip1.SetToolTip(this.対象者L, "・要援護者の表示方法を指定します。\r\n・要援護者の表示色を指定します。\r\n・クリックで「色設定」ダイアログが表示されます。");
            this.対象者L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.対象者表示色L_MouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox1.Controls.Add(this.中央線表示CB);
            this.groupBox1.Controls.Add(this.氏名RB);
            this.groupBox1.Controls.Add(this.画像RB);
            this.groupBox1.Controls.Add(this.絵文字RB);
            this.groupBox1.Controls.Add(this.アイコンRB);
            this.groupBox1.Location = new System.Drawing.Point(6, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(114, 93);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "表示";
            this.toolTip1.SetToolTip(this.groupBox1, "・表示方法を指定します。");
            // 
            // 中央線表示CB
            // 
            this.中央線表示CB.AutoSize = true;
            this.中央線表示CB.Checked = true;
            this.中央線表示CB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.中央線表示CB.Location = new System.Drawing.Point(17, 68);
            this.中央線表示CB.Name = "中央線表示CB";
            this.中央線表示CB.Size = new System.Drawing.Size(84, 16);
            this.中央線表示CB.TabIndex = 87;
            this.中央線表示CB.Text = "中央線表示";
            this.toolTip1.SetToolTip(this.中央線表示CB, "・チェックしますと、中央分割線を表示します。");
            this.中央線表示CB.UseVisualStyleBackColor = true;
            this.中央線表示CB.CheckedChanged += new System.EventHandler(this.中央線表示CB_CheckedChanged);
            // 
            // 氏名RB
            // 
            this.氏名RB.AutoSize = true;
            this.氏名RB.Location = new System.Drawing.Point(6, 18);
            this.氏名RB.Name = "氏名RB";
            this.氏名RB.Size = new System.Drawing.Size(47, 16);
            this.氏名RB.TabIndex = 0;
            this.氏名RB.TabStop = true;
            this.氏名RB.Text = "氏名";
            this.toolTip1.SetToolTip(this.氏名RB, "・氏名が表示されます。");
            this.氏名RB.UseVisualStyleBackColor = true;
            this.氏名RB.CheckedChanged += new System.EventHandler(this.氏名RB_CheckedChanged);
            // 
            // 画像RB
            // 
            this.画像RB.AutoSize = true;
            this.画像RB.Location = new System.Drawing.Point(7, 40);
            this.画像RB.Name = "画像RB";
            this.画像RB.Size = new System.Drawing.Size(47, 16);
            this.画像RB.TabIndex = 2;
            this.画像RB.TabStop = true;
            this.画像RB.Text = "画像";
            this.toolTip1.SetToolTip(this.画像RB, "・画像が表示されます。");
            this.画像RB.UseVisualStyleBackColor = true;
            this.画像RB.CheckedChanged += new System.EventHandler(this.画像RB_CheckedChanged);
            // 
            // 絵文字RB
            // 
            this.絵文字RB.AutoSize = true;
            this.絵文字RB.Location = new System.Drawing.Point(55, 18);
            this.絵文字RB.Name = "絵文字RB";
            this.絵文字RB.Size = new System.Drawing.Size(59, 16);
            this.絵文字RB.TabIndex = 3;
            this.絵文字RB.TabStop = true;
            this.絵文字RB.Text = "絵文字";
            this.toolTip1.SetToolTip(this.絵文字RB, "・絵文字が表示されます。");
            this.絵文字RB.UseVisualStyleBackColor = true;
            this.絵文字RB.CheckedChanged += new System.EventHandler(this.絵文字RB_CheckedChanged);
            // 
            // アイコンRB
            // 
            this.アイコンRB.AutoSize = true;
            this.アイコンRB.Location = new System.Drawing.Point(56, 39);
            this.アイコンRB.Name = "アイコンRB";
            this.アイコンRB.Size = new System.Drawing.Size(58, 16);
            this.アイコンRB.TabIndex = 1;
            this.アイコンRB.TabStop = true;
            this.アイコンRB.Text = "アイコン";
            this.toolTip1.SetToolTip(this.アイコンRB, "・アイコンが表示されます。");
            this.アイコンRB.UseVisualStyleBackColor = true;
            this.アイコンRB.CheckedChanged += new System.EventHandler(this.アイコンRB_CheckedChanged);
            // 
            // EXCEL連携CB
            // 
            this.EXCEL連携CB.AutoSize = true;
            this.EXCEL連携CB.Location = new System.Drawing.Point(267, 4);
            this.EXCEL連携CB.Name = "EXCEL連携CB";
            this.EXCEL連携CB.Size = new System.Drawing.Size(83, 16);
            this.EXCEL連携CB.TabIndex = 90;
            this.EXCEL連携CB.Text = "EXCEL連携";
            this.toolTip1.SetToolTip(this.EXCEL連携CB, "・チェックしますと、EXCELと連携します。");
            this.EXCEL連携CB.UseVisualStyleBackColor = true;
            this.EXCEL連携CB.CheckedChanged += new System.EventHandler(this.EXCEL連携CB_CheckedChanged);
            // 
            // 助け合い登録
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(414, 146);
            this.Controls.Add(this.EXCEL連携CB);
            this.Controls.Add(this.助け合いマップGB);
            this.Controls.Add(this.和歴入力CB);
            this.Controls.Add(this.業務メニューCB);
            this.Controls.Add(this.上部メニューCB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "助け合い登録";
            this.Text = "助け合い登録";
            this.toolTip1.SetToolTip(this, "・助け合いデータ登録の条件/環境を指定します。");
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ふれ合い登録_FormClosed);
            this.Load += new System.EventHandler(this.ふれ合い登録_Load);
            this.助け合いマップGB.ResumeLayout(false);
            this.助け合いマップGB.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox 対象者線種CB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox 対象者線幅TB;
        private System.Windows.Forms.ComboBox 支援者線種CB;
        private System.Windows.Forms.TextBox 支援者線幅TB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox 結合線線幅TB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox 結合線線種CB;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox 上部メニューCB;
        private System.Windows.Forms.CheckBox 業務メニューCB;
        private System.Windows.Forms.CheckBox 和歴入力CB;
        private System.Windows.Forms.GroupBox 助け合いマップGB;
        private System.Windows.Forms.RadioButton 画像RB;
        private System.Windows.Forms.RadioButton アイコンRB;
        private System.Windows.Forms.RadioButton 氏名RB;
        private System.Windows.Forms.RadioButton 絵文字RB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label 結合線L;
        private System.Windows.Forms.Label 支援者L;
        private System.Windows.Forms.Label 対象者L;
        private System.Windows.Forms.CheckBox 結合線CB;
        private System.Windows.Forms.CheckBox 支援者CB;
        private System.Windows.Forms.CheckBox 対象者CB;
        private System.Windows.Forms.CheckBox EXCEL連携CB;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox 中央線表示CB;
        private System.Windows.Forms.CheckBox まとめ役CB;
        private System.Windows.Forms.TextBox まとめ役線幅TB;
        private System.Windows.Forms.Label まとめ役表示色L;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox まとめ役線種CB;
        private System.Windows.Forms.Label label6;
    }
}
