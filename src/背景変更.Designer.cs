namespace sydaVia
{
  partial class 背景変更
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

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(背景変更));
      this.消滅確定 = new System.Windows.Forms.TextBox();
      this.消滅確定L = new System.Windows.Forms.Label();
      this.消滅開始 = new System.Windows.Forms.TextBox();
      this.消滅開始L = new System.Windows.Forms.Label();
      this.生成確定 = new System.Windows.Forms.TextBox();
      this.生成確定L = new System.Windows.Forms.Label();
      this.生成開始 = new System.Windows.Forms.TextBox();
      this.生成開始L = new System.Windows.Forms.Label();
      this.テキストTB = new System.Windows.Forms.TextBox();
      this.削除 = new System.Windows.Forms.Button();
      this.変更 = new System.Windows.Forms.Button();
      this.IDL = new System.Windows.Forms.Label();
      this.基点経度 = new System.Windows.Forms.TextBox();
      this.経度ラベル = new System.Windows.Forms.Label();
      this.基点緯度 = new System.Windows.Forms.TextBox();
      this.緯度ラベル = new System.Windows.Forms.Label();
      this.IDLB = new System.Windows.Forms.ListBox();
      this.テキストGB = new System.Windows.Forms.GroupBox();
      this.フォントサイズUD = new System.Windows.Forms.NumericUpDown();
      this.線入力GB = new System.Windows.Forms.GroupBox();
      this.データクリア = new System.Windows.Forms.Button();
      this.座標戻し = new System.Windows.Forms.Button();
      this.平行移動 = new System.Windows.Forms.CheckBox();
      this.基点GB = new System.Windows.Forms.GroupBox();
      this.IDGB = new System.Windows.Forms.GroupBox();
      this.存在期間GB = new System.Windows.Forms.GroupBox();
      this.ID名L = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.テキストGB.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).BeginInit();
      this.線入力GB.SuspendLayout();
      this.基点GB.SuspendLayout();
      this.IDGB.SuspendLayout();
      this.存在期間GB.SuspendLayout();
      this.SuspendLayout();
      // 
      // 消滅確定
      // 
      this.消滅確定.Location = new System.Drawing.Point(63, 88);
      this.消滅確定.Name = "消滅確定";
      this.消滅確定.Size = new System.Drawing.Size(130, 19);
      this.消滅確定.TabIndex = 29;
      this.toolTip1.SetToolTip(this.消滅確定, "・存在期間の変更時、枠内をクリックします。\r\n・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します\r\n・ダブルクリックで「時刻設定画面」を表示します\r\n");
      this.消滅確定.TextChanged += new System.EventHandler(this.消滅確定_TextChanged);
      this.消滅確定.DoubleClick += new System.EventHandler(this.消滅確定_DoubleClick);
      // 
      // 消滅確定L
      // 
      this.消滅確定L.AutoSize = true;
      this.消滅確定L.Location = new System.Drawing.Point(6, 91);
      this.消滅確定L.Name = "消滅確定L";
      this.消滅確定L.Size = new System.Drawing.Size(59, 12);
      this.消滅確定L.TabIndex = 28;
      this.消滅確定L.Text = "消滅確定：";
      this.toolTip1.SetToolTip(this.消滅確定L, "・存在期間の変更時、枠内をクリックします。\r\n・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します\r\n・ダブルクリックで「時刻設定画面」を表示します\r\n");
      // 
      // 消滅開始
      // 
      this.消滅開始.Location = new System.Drawing.Point(63, 63);
      this.消滅開始.Name = "消滅開始";
      this.消滅開始.Size = new System.Drawing.Size(130, 19);
      this.消滅開始.TabIndex = 27;
      this.toolTip1.SetToolTip(this.消滅開始, "・存在期間の変更時、枠内をクリックします。\r\n・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します\r\n・ダブルクリックで「時刻設定画面」を表示します\r\n");
      this.消滅開始.TextChanged += new System.EventHandler(this.消滅開始_TextChanged);
      this.消滅開始.DoubleClick += new System.EventHandler(this.消滅開始_DoubleClick);
      // 
      // 消滅開始L
      // 
      this.消滅開始L.AutoSize = true;
      this.消滅開始L.Location = new System.Drawing.Point(6, 66);
      this.消滅開始L.Name = "消滅開始L";
      this.消滅開始L.Size = new System.Drawing.Size(59, 12);
      this.消滅開始L.TabIndex = 26;
      this.消滅開始L.Text = "消滅開始：";
      this.toolTip1.SetToolTip(this.消滅開始L, "・存在期間の変更時、枠内をクリックします。\r\n・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します\r\n・ダブルクリックで「時刻設定画面」を表示します\r\n");
      // 
      // 生成確定
      // 
      this.生成確定.Location = new System.Drawing.Point(63, 38);
      this.生成確定.Name = "生成確定";
      this.生成確定.Size = new System.Drawing.Size(130, 19);
      this.生成確定.TabIndex = 25;
      this.toolTip1.SetToolTip(this.生成確定, "・存在期間の変更時、枠内をクリックします。\r\n・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します\r\n・ダブルクリックで「時刻設定画面」を表示します\r\n");
      this.生成確定.TextChanged += new System.EventHandler(this.生成確定_TextChanged);
      this.生成確定.DoubleClick += new System.EventHandler(this.生成確定_DoubleClick);
      // 
      // 生成確定L
      // 
      this.生成確定L.AutoSize = true;
      this.生成確定L.Location = new System.Drawing.Point(6, 41);
      this.生成確定L.Name = "生成確定L";
      this.生成確定L.Size = new System.Drawing.Size(59, 12);
      this.生成確定L.TabIndex = 24;
      this.生成確定L.Text = "生成確定：";
      this.toolTip1.SetToolTip(this.生成確定L, "・存在期間の変更時、枠内をクリックします。\r\n・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します\r\n・ダブルクリックで「時刻設定画面」を表示します\r\n");
      // 
      // 生成開始
      // 
      this.生成開始.Location = new System.Drawing.Point(63, 13);
      this.生成開始.Name = "生成開始";
      this.生成開始.Size = new System.Drawing.Size(130, 19);
      this.生成開始.TabIndex = 23;
      this.toolTip1.SetToolTip(this.生成開始, "・存在期間の変更時、枠内をクリックします。\r\n・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します\r\n・ダブルクリックで「時刻設定画面」を表示します\r\n");
      this.生成開始.TextChanged += new System.EventHandler(this.生成開始_TextChanged);
      this.生成開始.DoubleClick += new System.EventHandler(this.生成開始_DoubleClick);
      // 
      // 生成開始L
      // 
      this.生成開始L.AutoSize = true;
      this.生成開始L.Location = new System.Drawing.Point(6, 17);
      this.生成開始L.Name = "生成開始L";
      this.生成開始L.Size = new System.Drawing.Size(59, 12);
      this.生成開始L.TabIndex = 22;
      this.生成開始L.Text = "生成開始：";
      this.toolTip1.SetToolTip(this.生成開始L, "・存在期間の変更時、枠内をクリックします。\r\n・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します\r\n・ダブルクリックで「時刻設定画面」を表示します\r\n");
      // 
      // テキストTB
      // 
      this.テキストTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.テキストTB.Location = new System.Drawing.Point(5, 17);
      this.テキストTB.Margin = new System.Windows.Forms.Padding(2);
      this.テキストTB.Multiline = true;
      this.テキストTB.Name = "テキストTB";
      this.テキストTB.Size = new System.Drawing.Size(200, 82);
      this.テキストTB.TabIndex = 31;
      this.toolTip1.SetToolTip(this.テキストTB, "・テキスト変更時、枠内をクリックします。\r\n・変更テキストを入力します。");
      this.テキストTB.TextChanged += new System.EventHandler(this.テキストTB_TextChanged);
      // 
      // 削除
      // 
      this.削除.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.削除.Location = new System.Drawing.Point(357, 242);
      this.削除.Name = "削除";
      this.削除.Size = new System.Drawing.Size(41, 24);
      this.削除.TabIndex = 33;
      this.削除.Text = "削除";
      this.toolTip1.SetToolTip(this.削除, "・変更データを削除します。");
      this.削除.UseVisualStyleBackColor = true;
      this.削除.Click += new System.EventHandler(this.削除_Click);
      // 
      // 変更
      // 
      this.変更.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.変更.Location = new System.Drawing.Point(304, 242);
      this.変更.Name = "変更";
      this.変更.Size = new System.Drawing.Size(39, 24);
      this.変更.TabIndex = 32;
      this.変更.Text = "変更";
      this.toolTip1.SetToolTip(this.変更, "・変更でデータを処理します。\r\n・いずれかの項目の変更が必要です。");
      this.変更.UseVisualStyleBackColor = true;
      this.変更.Click += new System.EventHandler(this.変更_Click);
      // 
      // IDL
      // 
      this.IDL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.IDL.AutoSize = true;
      this.IDL.Location = new System.Drawing.Point(261, 266);
      this.IDL.Name = "IDL";
      this.IDL.Size = new System.Drawing.Size(13, 12);
      this.IDL.TabIndex = 34;
      this.IDL.Text = "A";
      this.toolTip1.SetToolTip(this.IDL, "・変更データの付加情報です。");
      // 
      // 基点経度
      // 
      this.基点経度.Location = new System.Drawing.Point(240, 12);
      this.基点経度.Name = "基点経度";
      this.基点経度.Size = new System.Drawing.Size(144, 19);
      this.基点経度.TabIndex = 38;
      this.toolTip1.SetToolTip(this.基点経度, "・経度を変更します。\r\n・基点変更モード(青色表示)の時、新たな基点をクリックします。");
      this.基点経度.TextChanged += new System.EventHandler(this.基点経度_TextChanged);
      // 
      // 経度ラベル
      // 
      this.経度ラベル.AutoSize = true;
      this.経度ラベル.Location = new System.Drawing.Point(207, 16);
      this.経度ラベル.Name = "経度ラベル";
      this.経度ラベル.Size = new System.Drawing.Size(35, 12);
      this.経度ラベル.TabIndex = 37;
      this.経度ラベル.Text = "経度：";
      this.toolTip1.SetToolTip(this.経度ラベル, "・経度を変更します。\r\n・基点変更モード(青色表示)の時、新たな基点をクリックします。");
      // 
      // 基点緯度
      // 
      this.基点緯度.Location = new System.Drawing.Point(41, 12);
      this.基点緯度.Name = "基点緯度";
      this.基点緯度.Size = new System.Drawing.Size(144, 19);
      this.基点緯度.TabIndex = 36;
      this.toolTip1.SetToolTip(this.基点緯度, "・緯度を変更します。\r\n・基点変更モード(青色表示)の時、新たな基点をクリックします。");
      this.基点緯度.TextChanged += new System.EventHandler(this.基点緯度_TextChanged);
      // 
      // 緯度ラベル
      // 
      this.緯度ラベル.AutoSize = true;
      this.緯度ラベル.Location = new System.Drawing.Point(8, 15);
      this.緯度ラベル.Name = "緯度ラベル";
      this.緯度ラベル.Size = new System.Drawing.Size(35, 12);
      this.緯度ラベル.TabIndex = 35;
      this.緯度ラベル.Text = "緯度：";
      this.toolTip1.SetToolTip(this.緯度ラベル, "・緯度を変更します。\r\n・基点変更モード(青色表示)の時、新たな基点をクリックします。");
      // 
      // IDLB
      // 
      this.IDLB.FormattingEnabled = true;
      this.IDLB.ItemHeight = 12;
      this.IDLB.Location = new System.Drawing.Point(5, 16);
      this.IDLB.Name = "IDLB";
      this.IDLB.Size = new System.Drawing.Size(186, 88);
      this.IDLB.TabIndex = 40;
      this.toolTip1.SetToolTip(this.IDLB, "・ID変更時、枠内をクリックします。\r\n・変更IDを選択します。\r\n・テキスト/線分間の変更は出来ません。");
      this.IDLB.SelectedIndexChanged += new System.EventHandler(this.ID_SelectedIndexChanged);
      // 
      // テキストGB
      // 
      this.テキストGB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.テキストGB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.テキストGB.Controls.Add(this.フォントサイズUD);
      this.テキストGB.Controls.Add(this.テキストTB);
      this.テキストGB.Location = new System.Drawing.Point(5, 172);
      this.テキストGB.Name = "テキストGB";
      this.テキストGB.Size = new System.Drawing.Size(251, 104);
      this.テキストGB.TabIndex = 41;
      this.テキストGB.TabStop = false;
      this.テキストGB.Text = "テキスト";
      this.toolTip1.SetToolTip(this.テキストGB, "・テキスト変更時、枠内をクリックします。\r\n・変更テキストを入力します。");
      // 
      // フォントサイズUD
      // 
      this.フォントサイズUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.フォントサイズUD.Location = new System.Drawing.Point(210, 16);
      this.フォントサイズUD.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.フォントサイズUD.Name = "フォントサイズUD";
      this.フォントサイズUD.Size = new System.Drawing.Size(36, 19);
      this.フォントサイズUD.TabIndex = 32;
      this.フォントサイズUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.toolTip1.SetToolTip(this.フォントサイズUD, "・表示するフォントサイズを指定します。\r\n・「表示・印刷方法」画面・「変更方法」・「テキストフォント変更」がクリックされていると表示されます。");
      this.フォントサイズUD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.フォントサイズUD.ValueChanged += new System.EventHandler(this.フォントサイズUD_ValueChanged);
      // 
      // 線入力GB
      // 
      this.線入力GB.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      this.線入力GB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.線入力GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.線入力GB.Controls.Add(this.データクリア);
      this.線入力GB.Controls.Add(this.座標戻し);
      this.線入力GB.Enabled = false;
      this.線入力GB.Location = new System.Drawing.Point(258, 172);
      this.線入力GB.Name = "線入力GB";
      this.線入力GB.Size = new System.Drawing.Size(146, 44);
      this.線入力GB.TabIndex = 42;
      this.線入力GB.TabStop = false;
      this.線入力GB.Text = "線入力";
      this.toolTip1.SetToolTip(this.線入力GB, "・線変更時、枠内をクリックします。\r\n・座標位置(赤丸)をドラックして移動できます。\r\n・座標位置(赤丸)をダブルクリックで削除します。\r\n・線上ダブルクリックまで座標が追加されます。");
      // 
      // データクリア
      // 
      this.データクリア.Location = new System.Drawing.Point(73, 16);
      this.データクリア.Name = "データクリア";
      this.データクリア.Size = new System.Drawing.Size(70, 20);
      this.データクリア.TabIndex = 25;
      this.データクリア.Text = "データクリア";
      this.toolTip1.SetToolTip(this.データクリア, "・設定済みの全データを破棄します。");
      this.データクリア.UseVisualStyleBackColor = true;
      this.データクリア.Click += new System.EventHandler(this.データクリア_Click);
      // 
      // 座標戻し
      // 
      this.座標戻し.Location = new System.Drawing.Point(3, 16);
      this.座標戻し.Name = "座標戻し";
      this.座標戻し.Size = new System.Drawing.Size(69, 19);
      this.座標戻し.TabIndex = 24;
      this.座標戻し.Text = "座標戻し";
      this.toolTip1.SetToolTip(this.座標戻し, "・設定済みの1座標を戻します。");
      this.座標戻し.UseVisualStyleBackColor = true;
      this.座標戻し.Click += new System.EventHandler(this.座標戻し_Click);
      // 
      // 平行移動
      // 
      this.平行移動.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.平行移動.AutoSize = true;
      this.平行移動.Checked = true;
      this.平行移動.CheckState = System.Windows.Forms.CheckState.Checked;
      this.平行移動.Location = new System.Drawing.Point(263, 221);
      this.平行移動.Name = "平行移動";
      this.平行移動.Size = new System.Drawing.Size(141, 16);
      this.平行移動.TabIndex = 43;
      this.平行移動.Text = "基点移動時に平行移動";
      this.toolTip1.SetToolTip(this.平行移動, "・チェックしますと、基点移動と連動してテキストが移動します。");
      this.平行移動.UseVisualStyleBackColor = true;
      this.平行移動.CheckedChanged += new System.EventHandler(this.平行移動_CheckedChanged);
      // 
      // 基点GB
      // 
      this.基点GB.Controls.Add(this.基点経度);
      this.基点GB.Controls.Add(this.基点緯度);
      this.基点GB.Controls.Add(this.緯度ラベル);
      this.基点GB.Controls.Add(this.経度ラベル);
      this.基点GB.Location = new System.Drawing.Point(5, 18);
      this.基点GB.Name = "基点GB";
      this.基点GB.Size = new System.Drawing.Size(399, 37);
      this.基点GB.TabIndex = 44;
      this.基点GB.TabStop = false;
      this.基点GB.Text = "基点";
      this.toolTip1.SetToolTip(this.基点GB, "・基点位置を変える時は枠内をクリックします。");
      // 
      // IDGB
      // 
      this.IDGB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.IDGB.Controls.Add(this.IDLB);
      this.IDGB.Location = new System.Drawing.Point(6, 56);
      this.IDGB.Name = "IDGB";
      this.IDGB.Size = new System.Drawing.Size(195, 114);
      this.IDGB.TabIndex = 45;
      this.IDGB.TabStop = false;
      this.IDGB.Text = "ID選択";
      this.toolTip1.SetToolTip(this.IDGB, "・ID変更時、枠内をクリックします。\r\n・変更IDを選択します。\r\n・テキスト/線分間の変更は出来ません。");
      // 
      // 存在期間GB
      // 
      this.存在期間GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.存在期間GB.Controls.Add(this.生成開始);
      this.存在期間GB.Controls.Add(this.消滅開始);
      this.存在期間GB.Controls.Add(this.生成開始L);
      this.存在期間GB.Controls.Add(this.生成確定);
      this.存在期間GB.Controls.Add(this.消滅確定);
      this.存在期間GB.Controls.Add(this.生成確定L);
      this.存在期間GB.Controls.Add(this.消滅開始L);
      this.存在期間GB.Controls.Add(this.消滅確定L);
      this.存在期間GB.Location = new System.Drawing.Point(207, 57);
      this.存在期間GB.Name = "存在期間GB";
      this.存在期間GB.Size = new System.Drawing.Size(197, 113);
      this.存在期間GB.TabIndex = 46;
      this.存在期間GB.TabStop = false;
      this.存在期間GB.Text = "存在期間";
      this.toolTip1.SetToolTip(this.存在期間GB, "・存在期間の変更時、枠内をクリックします。\r\n・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します\r\n・ダブルクリックで「時刻設定画面」を表示します\r\n");
      // 
      // ID名L
      // 
      this.ID名L.AutoSize = true;
      this.ID名L.ForeColor = System.Drawing.Color.Red;
      this.ID名L.Location = new System.Drawing.Point(51, 7);
      this.ID名L.Name = "ID名L";
      this.ID名L.Size = new System.Drawing.Size(16, 12);
      this.ID名L.TabIndex = 47;
      this.ID名L.Text = "ID";
      this.toolTip1.SetToolTip(this.ID名L, "・変更データのIDが表示されます。");
      // 
      // 背景変更
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.ClientSize = new System.Drawing.Size(408, 281);
      this.Controls.Add(this.ID名L);
      this.Controls.Add(this.IDGB);
      this.Controls.Add(this.基点GB);
      this.Controls.Add(this.平行移動);
      this.Controls.Add(this.線入力GB);
      this.Controls.Add(this.テキストGB);
      this.Controls.Add(this.IDL);
      this.Controls.Add(this.削除);
      this.Controls.Add(this.変更);
      this.Controls.Add(this.存在期間GB);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Margin = new System.Windows.Forms.Padding(2);
      this.Name = "背景変更";
      this.Text = "背景変更";
      this.toolTip1.SetToolTip(this, "・変更データの基点をクリックして対象データとします。");
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.背景変更_FormClosed);
      this.Load += new System.EventHandler(this.背景変更_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.背景データ変更_Paint);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.背景データ変更_KeyDown);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.背景データ変更_KeyUp);
      this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.背景データ変更_MouseClick);
      this.MouseEnter += new System.EventHandler(this.背景データ変更_MouseEnter);
      this.Resize += new System.EventHandler(this.背景変更_Resize);
      this.テキストGB.ResumeLayout(false);
      this.テキストGB.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).EndInit();
      this.線入力GB.ResumeLayout(false);
      this.基点GB.ResumeLayout(false);
      this.基点GB.PerformLayout();
      this.IDGB.ResumeLayout(false);
      this.存在期間GB.ResumeLayout(false);
      this.存在期間GB.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox 消滅確定;
    private System.Windows.Forms.Label 消滅確定L;
    private System.Windows.Forms.TextBox 消滅開始;
    private System.Windows.Forms.Label 消滅開始L;
    private System.Windows.Forms.TextBox 生成確定;
    private System.Windows.Forms.Label 生成確定L;
    private System.Windows.Forms.TextBox 生成開始;
    private System.Windows.Forms.Label 生成開始L;
    private System.Windows.Forms.TextBox テキストTB;
    private System.Windows.Forms.Button 削除;
    private System.Windows.Forms.Button 変更;
    private System.Windows.Forms.Label IDL;
    private System.Windows.Forms.TextBox 基点経度;
    private System.Windows.Forms.Label 経度ラベル;
    private System.Windows.Forms.TextBox 基点緯度;
    private System.Windows.Forms.Label 緯度ラベル;
    private System.Windows.Forms.ListBox IDLB;
    private System.Windows.Forms.GroupBox テキストGB;
    private System.Windows.Forms.GroupBox 線入力GB;
    private System.Windows.Forms.Button データクリア;
    private System.Windows.Forms.Button 座標戻し;
    private System.Windows.Forms.CheckBox 平行移動;
    private System.Windows.Forms.GroupBox 基点GB;
    private System.Windows.Forms.GroupBox IDGB;
    private System.Windows.Forms.GroupBox 存在期間GB;
    private System.Windows.Forms.Label ID名L;
    private System.Windows.Forms.NumericUpDown フォントサイズUD;
    private System.Windows.Forms.ToolTip toolTip1;
  }
}
