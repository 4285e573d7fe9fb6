using System; using System.Drawing; using System.Collections; using System.ComponentModel; using System.Windows.Forms; namespace sydaVia {
public partial class データ入力 : System.Windows.Forms.Form
{
#region コードで生成されたコード
//Form は、コンポーネント一覧に後処理を実行するため dispose をオーバーライドします。
[System.Diagnostics.DebuggerNonUserCode()]
protected override void Dispose(bool disposing)
{
    if (disposing && components is object)
    {
        components.Dispose();
    }
    base.Dispose(disposing);
}

//Windows フォーム デザイナで必要です。
private System.ComponentModel.IContainer components;
private System.Windows.Forms.Label Label1;
private System.Windows.Forms.TextBox 基点緯度;
private System.Windows.Forms.Label Label2;
private System.Windows.Forms.TextBox 基点経度;
private System.Windows.Forms.Label Label3;
private System.Windows.Forms.Label 生成開始L;
private System.Windows.Forms.TextBox 生成開始;
private System.Windows.Forms.Label 生成確定L;
private System.Windows.Forms.TextBox 生成確定;
private System.Windows.Forms.Label 消滅開始L;
private System.Windows.Forms.TextBox 消滅開始;
private System.Windows.Forms.Label 消滅確定L;
private System.Windows.Forms.TextBox 消滅確定;
private System.Windows.Forms.ListBox ID;
private System.Windows.Forms.CheckBox 全表示CB;
private System.Windows.Forms.Label 全表示L;
private System.Windows.Forms.GroupBox groupBox1;
private System.Windows.Forms.Label label9;
private System.Windows.Forms.TextBox テキストTB;
private System.Windows.Forms.TextBox TEXTNO;
private System.Windows.Forms.Button テキスト削除;
private System.Windows.Forms.Button 次テキスト;
private System.Windows.Forms.Button 前テキスト;
private System.Windows.Forms.Label 件数;
private System.Windows.Forms.GroupBox 線面入力;
private System.Windows.Forms.CheckBox 塗りつぶし;
private System.Windows.Forms.RadioButton 面指定;
private System.Windows.Forms.RadioButton 線指定;
private System.Windows.Forms.Button データクリア;
private System.Windows.Forms.Button 座標戻し;
private System.Windows.Forms.Button 登録;
private System.Windows.Forms.Button テキスト確定;
private System.Windows.Forms.Button 線分入力;
private System.Windows.Forms.Button アイコンボタン;
private System.Windows.Forms.Button 詳細設定B;
private System.Windows.Forms.Button 絵文字選択B;
private System.Windows.Forms.CheckBox リンクCB;
private System.Windows.Forms.NumericUpDown フォントサイズUD;
private System.Windows.Forms.ToolTip ToolTip1;


///メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
///Windows フォーム デザイナを使って変更できます。  
///コード エディタを使って変更しないでください。
[System.Diagnostics.DebuggerStepThrough()]
private void InitializeComponent()
{
    components = new System.ComponentModel.Container();
    var resources = new System.ComponentModel.ComponentResourceManager(typeof(データ入力));
    Label1 = new System.Windows.Forms.Label();
    基点緯度 = new System.Windows.Forms.TextBox();
    Label2 = new System.Windows.Forms.Label();
    基点経度 = new System.Windows.Forms.TextBox();
    Label3 = new System.Windows.Forms.Label();
    生成開始L = new System.Windows.Forms.Label();
    生成開始 = new System.Windows.Forms.TextBox();
    生成確定L = new System.Windows.Forms.Label();
    生成確定 = new System.Windows.Forms.TextBox();
    消滅開始L = new System.Windows.Forms.Label();
    消滅開始 = new System.Windows.Forms.TextBox();
    消滅確定L = new System.Windows.Forms.Label();
    消滅確定 = new System.Windows.Forms.TextBox();
    ID = new System.Windows.Forms.ListBox();
    全表示CB = new System.Windows.Forms.CheckBox();
    全表示L = new System.Windows.Forms.Label();
    groupBox1 = new System.Windows.Forms.GroupBox();
    フォントサイズUD = new System.Windows.Forms.NumericUpDown();
    絵文字選択B = new System.Windows.Forms.Button();
    詳細設定B = new System.Windows.Forms.Button();
    テキスト確定 = new System.Windows.Forms.Button();
    テキスト削除 = new System.Windows.Forms.Button();
    次テキスト = new System.Windows.Forms.Button();
    前テキスト = new System.Windows.Forms.Button();
    件数 = new System.Windows.Forms.Label();
    テキストTB = new System.Windows.Forms.TextBox();
    TEXTNO = new System.Windows.Forms.TextBox();
    label9 = new System.Windows.Forms.Label();
    線面入力 = new System.Windows.Forms.GroupBox();
    塗りつぶし = new System.Windows.Forms.CheckBox();
    面指定 = new System.Windows.Forms.RadioButton();
    データクリア = new System.Windows.Forms.Button();
    線指定 = new System.Windows.Forms.RadioButton();
    座標戻し = new System.Windows.Forms.Button();
    登録 = new System.Windows.Forms.Button();
    線分入力 = new System.Windows.Forms.Button();
    アイコンボタン = new System.Windows.Forms.Button();
    リンクCB = new System.Windows.Forms.CheckBox();
    ToolTip1 = new System.Windows.Forms.ToolTip(components);
    groupBox1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)フォントサイズUD).BeginInit();
    線面入力.SuspendLayout();
    SuspendLayout();
    // 
    // Label1
    // 
    Label1.AutoSize = true;
    Label1.Location = new System.Drawing.Point(3, 7);
    Label1.Name = "label1";
    Label1.Size = new System.Drawing.Size(59, 12);
    Label1.TabIndex = 0;
    Label1.Text = "基点緯度：";
    ToolTip1.SetToolTip(Label1, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接入力も可能です。\r\n・システムにより縦/横表示されます。(他画面同様)\r\n");
    // 
    // 基点緯度
    // 
    基点緯度.Location = new System.Drawing.Point(62, 4);
    基点緯度.Name = "基点緯度";
    基点緯度.Size = new System.Drawing.Size(143, 19);
    基点緯度.TabIndex = 1;
    ToolTip1.SetToolTip(基点緯度, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接入力も可能です。\r\n・システムにより縦/横表示されます。(他画面同様)\r\n");
    基点緯度.TextChanged += new System.EventHandler(基点緯度_TextChanged);
    // 
    // Label2
    // 
    Label2.AutoSize = true;
    Label2.Location = new System.Drawing.Point(217, 7);
    Label2.Name = "label2";
    Label2.Size = new System.Drawing.Size(59, 12);
    Label2.TabIndex = 2;
    Label2.Text = "基点経度：";
    ToolTip1.SetToolTip(Label2, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接入力も可能です。\r\n・システムにより縦/横表示されます。(他画面同様)\r\n");
    // 
    // 基点経度
    // 
    基点経度.Location = new System.Drawing.Point(273, 4);
    基点経度.Name = "基点経度";
    基点経度.Size = new System.Drawing.Size(143, 19);
    基点経度.TabIndex = 3;
    ToolTip1.SetToolTip(基点経度, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接入力も可能です。\r\n・システムにより縦/横表示されます。(他画面同様)\r\n");
    基点経度.TextChanged += new System.EventHandler(基点経度_TextChanged);
    // 
    // Label3
    // 
    Label3.AutoSize = true;
    Label3.Location = new System.Drawing.Point(7, 32);
    Label3.Name = "label3";
    Label3.Size = new System.Drawing.Size(22, 12);
    Label3.TabIndex = 4;
    Label3.Text = "ID：";
    ToolTip1.SetToolTip(Label3, "表示されているIDを選択します");
    // 
    // 生成開始L
    // 
    生成開始L.AutoSize = true;
    生成開始L.Location = new System.Drawing.Point(241, 32);
    生成開始L.Name = "生成開始L";
    生成開始L.Size = new System.Drawing.Size(59, 12);
    生成開始L.TabIndex = 6;
    生成開始L.Text = "生成開始：";
    ToolTip1.SetToolTip(生成開始L, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示します。");
    // 
    // 生成開始
    // 
    生成開始.Location = new System.Drawing.Point(297, 29);
    生成開始.Name = "生成開始";
    生成開始.Size = new System.Drawing.Size(143, 19);
    生成開始.TabIndex = 7;
    ToolTip1.SetToolTip(生成開始, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示します。");
    生成開始.DoubleClick += new System.EventHandler(生成開始_DoubleClick);
    // 
    // 生成確定L
    // 
    生成確定L.AutoSize = true;
    生成確定L.Location = new System.Drawing.Point(241, 57);
    生成確定L.Name = "生成確定L";
    生成確定L.Size = new System.Drawing.Size(59, 12);
    生成確定L.TabIndex = 8;
    生成確定L.Text = "生成確定：";
    ToolTip1.SetToolTip(生成確定L, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示します。");
    // 
    // 生成確定
    // 
    生成確定.Location = new System.Drawing.Point(297, 54);
    生成確定.Name = "生成確定";
    生成確定.Size = new System.Drawing.Size(143, 19);
    生成確定.TabIndex = 9;
    ToolTip1.SetToolTip(生成確定, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示します。");
    生成確定.DoubleClick += new System.EventHandler(生成確定_DoubleClick);
    // 
    // 消滅開始L
    // 
    消滅開始L.AutoSize = true;
    消滅開始L.Location = new System.Drawing.Point(241, 81);
    消滅開始L.Name = "消滅開始L";
    消滅開始L.Size = new System.Drawing.Size(59, 12);
    消滅開始L.TabIndex = 10;
    消滅開始L.Text = "消滅開始：";
    ToolTip1.SetToolTip(消滅開始L, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示します。");
    // 
    // 消滅開始
    // 
    消滅開始.Location = new System.Drawing.Point(297, 79);
    消滅開始.Name = "消滅開始";
    消滅開始.Size = new System.Drawing.Size(143, 19);
    消滅開始.TabIndex = 11;
    ToolTip1.SetToolTip(消滅開始, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示します。");
    消滅開始.DoubleClick += new System.EventHandler(消滅開始_DoubleClick);
    // 
    // 消滅確定L
    // 
    消滅確定L.AutoSize = true;
    消滅確定L.Location = new System.Drawing.Point(241, 106);
    消滅確定L.Name = "消滅確定L";
    消滅確定L.Size = new System.Drawing.Size(59, 12);
    消滅確定L.TabIndex = 12;
    消滅確定L.Text = "消滅確定：";
    ToolTip1.SetToolTip(消滅確定L, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示します。");
    // 
    // 消滅確定
    // 
    消滅確定.Location = new System.Drawing.Point(297, 104);
    消滅確定.Name = "消滅確定";
    消滅確定.Size = new System.Drawing.Size(143, 19);
    消滅確定.TabIndex = 13;
    ToolTip1.SetToolTip(消滅確定, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示します。");
    消滅確定.DoubleClick += new System.EventHandler(消滅確定_DoubleClick);
    // 
    // ID
    // 
    ID.FormattingEnabled = true;
    ID.ItemHeight = 12;
    ID.Location = new System.Drawing.Point(28, 32);
    ID.Name = "ID";
    ID.Size = new System.Drawing.Size(167, 88);
    ID.TabIndex = 4;
    ToolTip1.SetToolTip(ID, "表示されているIDを選択します");
    ID.SelectedIndexChanged += new System.EventHandler(ID_SelectedIndexChanged);
    // 
    // 全表示CB
    // 
    全表示CB.AutoSize = true;
    全表示CB.Location = new System.Drawing.Point(9, 60);
    全表示CB.Name = "全表示CB";
    全表示CB.Size = new System.Drawing.Size(15, 14);
    全表示CB.TabIndex = 5;
    ToolTip1.SetToolTip(全表示CB, "チェックしますと、全入力データIDを表示します。");
    全表示CB.UseVisualStyleBackColor = true;
    全表示CB.CheckedChanged += new System.EventHandler(全表示_CheckedChanged);
    // 
    // 全表示L
    // 
    全表示L.Location = new System.Drawing.Point(8, 77);
    全表示L.Name = "全表示L";
    全表示L.Size = new System.Drawing.Size(17, 46);
    全表示L.TabIndex = 16;
    全表示L.Text = "全表示";
    ToolTip1.SetToolTip(全表示L, "チェックしますと、全入力データIDを表示します。");
    // 
    // groupBox1
    // 
    groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
    groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
    groupBox1.Controls.Add(フォントサイズUD);
    groupBox1.Controls.Add(絵文字選択B);
    groupBox1.Controls.Add(詳細設定B);
    groupBox1.Controls.Add(テキスト確定);
    groupBox1.Controls.Add(テキスト削除);
    groupBox1.Controls.Add(次テキスト);
    groupBox1.Controls.Add(前テキスト);
    groupBox1.Controls.Add(件数);
    groupBox1.Controls.Add(テキストTB);
    groupBox1.Controls.Add(TEXTNO);
    groupBox1.Controls.Add(label9);
    groupBox1.Location = new System.Drawing.Point(2, 128);
    groupBox1.Name = "groupBox1";
    groupBox1.Size = new System.Drawing.Size(273, 136);
    groupBox1.TabIndex = 17;
    groupBox1.TabStop = false;
    groupBox1.Text = "テキスト入力";
    ToolTip1.SetToolTip(groupBox1, "基点に紐付くテキストを入力します。");
    // 
    // フォントサイズUD
    // 
    フォントサイズUD.Location = new System.Drawing.Point(87, 33);
    フォントサイズUD.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
    フォントサイズUD.Name = "フォントサイズUD";
    フォントサイズUD.Size = new System.Drawing.Size(36, 19);
    フォントサイズUD.TabIndex = 24;
    フォントサイズUD.TextAlign = HorizontalAlignment.Right;
    ToolTip1.SetToolTip(フォントサイズUD, "示するフォントサイズを指定します。\r\n・「表示・印刷方法」画面・「変更方法」・「テキストフォント変更」がクリックされていると表示されます。");
    フォントサイズUD.Value = new decimal(new int[] { 3, 0, 0, 0 });
    フォントサイズUD.ValueChanged += new System.EventHandler(フォントサイズUD_ValueChanged);
    // 
    // 絵文字選択B
    // 
    絵文字選択B.Location = new System.Drawing.Point(126, 18);
    絵文字選択B.Name = "絵文字選択B";
    絵文字選択B.Size = new System.Drawing.Size(62, 29);
    絵文字選択B.TabIndex = 23;
    絵文字選択B.Text = "絵文字";
    ToolTip1.SetToolTip(絵文字選択B, "・絵文字選択名よりテキストを設定します\r\n・「絵文字選択」画面が表示されます\r\n・フォントを確定するためにIDを選択します\r\n・IDのフォントは、INIファイルの「絵文字フォント」にします");
    絵文字選択B.UseVisualStyleBackColor = true;
    絵文字選択B.Click += new System.EventHandler(絵文字選択B_Click);
    // 
    // 詳細設定B
    // 
    詳細設定B.Location = new System.Drawing.Point(194, 18);
    詳細設定B.Name = "詳細設定B";
    詳細設定B.Size = new System.Drawing.Size(72, 29);
    詳細設定B.TabIndex = 21;
    詳細設定B.Text = "詳細設定\r\n";
    ToolTip1.SetToolTip(詳細設定B, "回転等データ固有の設定をします。");
    詳細設定B.UseVisualStyleBackColor = true;
    詳細設定B.Click += new System.EventHandler(詳細設定B_Click);
    // 
    // テキスト確定
    // 
    テキスト確定.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
    テキスト確定.Location = new System.Drawing.Point(225, 97);
    テキスト確定.Name = "テキスト確定";
    テキスト確定.Size = new System.Drawing.Size(40, 29);
    テキスト確定.TabIndex = 19;
    テキスト確定.Text = "確定";
    ToolTip1.SetToolTip(テキスト確定, "現在のテキストを確定します。");
    テキスト確定.UseVisualStyleBackColor = true;
    テキスト確定.Click += new System.EventHandler(テキスト確定_Click);
    // 
    // テキスト削除
    // 
    テキスト削除.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
    テキスト削除.Location = new System.Drawing.Point(225, 55);
    テキスト削除.Name = "テキスト削除";
    テキスト削除.Size = new System.Drawing.Size(40, 28);
    テキスト削除.TabIndex = 20;
    テキスト削除.Text = "削除";
    ToolTip1.SetToolTip(テキスト削除, "現在のテキストを削除します。");
    テキスト削除.UseVisualStyleBackColor = true;
    テキスト削除.Click += new System.EventHandler(テキスト削除_Click);
    // 
    // 次テキスト
    // 
    次テキスト.Location = new System.Drawing.Point(45, 33);
    次テキスト.Name = "次テキスト";
    次テキスト.Size = new System.Drawing.Size(35, 19);
    次テキスト.TabIndex = 18;
    次テキスト.Text = "次";
    ToolTip1.SetToolTip(次テキスト, "前後のテキストに移動します。");
    次テキスト.UseVisualStyleBackColor = true;
    次テキスト.Click += new System.EventHandler(次テキスト_Click);
    // 
    // 前テキスト
    // 
    前テキスト.Location = new System.Drawing.Point(7, 33);
    前テキスト.Name = "前テキスト";
    前テキスト.Size = new System.Drawing.Size(35, 19);
    前テキスト.TabIndex = 17;
    前テキスト.Text = "前";
    ToolTip1.SetToolTip(前テキスト, "前後のテキストに移動します。");
    前テキスト.UseVisualStyleBackColor = true;
    前テキスト.Click += new System.EventHandler(前テキスト_Click);
    // 
    // 件数
    // 
    件数.AutoSize = true;
    件数.Location = new System.Drawing.Point(65, 17);
    件数.Name = "件数";
    件数.Size = new System.Drawing.Size(43, 12);
    件数.TabIndex = 3;
    件数.Text = "(件数：)";
    ToolTip1.SetToolTip(件数, "テキストのデータ数が表示されます。");
    // 
    // テキストTB
    // 
    テキストTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
    テキストTB.Location = new System.Drawing.Point(7, 53);
    テキストTB.Multiline = true;
    テキストTB.Name = "テキストTB";
    テキストTB.Size = new System.Drawing.Size(215, 77);
    テキストTB.TabIndex = 16;
    ToolTip1.SetToolTip(テキストTB, "テキストを入力します。\r\n絵文字設定できます。");
    テキストTB.TextChanged += new System.EventHandler(テキスト_TextChanged);
    // 
    // TEXTNO
    // 
    TEXTNO.Location = new System.Drawing.Point(27, 13);
    TEXTNO.Name = "TEXTNO";
    TEXTNO.Size = new System.Drawing.Size(35, 19);
    TEXTNO.TabIndex = 15;
    TEXTNO.TextAlign = HorizontalAlignment.Right;
    ToolTip1.SetToolTip(TEXTNO, "・テキストの番号を設定します\r\n・空白は、自動で採番されます");
    TEXTNO.TextChanged += new System.EventHandler(TEXTNO_TextChanged);
    // 
    // label9
    // 
    label9.AutoSize = true;
    label9.Location = new System.Drawing.Point(2, 17);
    label9.Name = "label9";
    label9.Size = new System.Drawing.Size(27, 12);
    label9.TabIndex = 0;
    label9.Text = "NO：";
    ToolTip1.SetToolTip(label9, "・テキストの番号を設定します\r\n・空白は、自動で採番されます");
    // 
    // 線面入力
    // 
    線面入力.AccessibleRole = AccessibleRole.None;
    線面入力.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
    線面入力.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
    線面入力.Controls.Add(塗りつぶし);
    線面入力.Controls.Add(面指定);
    線面入力.Controls.Add(データクリア);
    線面入力.Controls.Add(線指定);
    線面入力.Controls.Add(座標戻し);
    線面入力.Enabled = false;
    線面入力.Location = new System.Drawing.Point(279, 166);
    線面入力.Name = "線面入力";
    線面入力.Size = new System.Drawing.Size(161, 63);
    線面入力.TabIndex = 18;
    線面入力.TabStop = false;
    線面入力.Text = "線・面入力";
    ToolTip1.SetToolTip(線面入力, "・線または面の切り替えを指定します。\r\n・設定されている座標を削除します。");
    // 
    // 塗りつぶし
    // 
    塗りつぶし.AutoSize = true;
    塗りつぶし.Location = new System.Drawing.Point(7, 41);
    塗りつぶし.Name = "塗りつぶし";
    塗りつぶし.Size = new System.Drawing.Size(72, 16);
    塗りつぶし.TabIndex = 23;
    塗りつぶし.Text = "塗りつぶし";
    ToolTip1.SetToolTip(塗りつぶし, "面の時、塗りつぶします");
    塗りつぶし.UseVisualStyleBackColor = true;
    塗りつぶし.CheckedChanged += new System.EventHandler(塗りつぶし_CheckedChanged);
    // 
    // 面指定
    // 
    面指定.AutoSize = true;
    面指定.Location = new System.Drawing.Point(42, 15);
    面指定.Name = "面指定";
    面指定.Size = new System.Drawing.Size(35, 16);
    面指定.TabIndex = 22;
    面指定.TabStop = true;
    面指定.Text = "面";
    ToolTip1.SetToolTip(面指定, "線と面の切り替えをします");
    面指定.UseVisualStyleBackColor = true;
    // 
    // データクリア
    // 
    データクリア.Location = new System.Drawing.Point(85, 37);
    データクリア.Name = "データクリア";
    データクリア.Size = new System.Drawing.Size(70, 20);
    データクリア.TabIndex = 25;
    データクリア.Text = "データクリア";
    ToolTip1.SetToolTip(データクリア, "設定済みの全データを破棄します");
    データクリア.UseVisualStyleBackColor = true;
    データクリア.Click += new System.EventHandler(データクリア_Click);
    // 
    // 線指定
    // 
    線指定.AutoSize = true;
    線指定.Location = new System.Drawing.Point(7, 15);
    線指定.Name = "線指定";
    線指定.Size = new System.Drawing.Size(35, 16);
    線指定.TabIndex = 21;
    線指定.TabStop = true;
    線指定.Text = "線";
    ToolTip1.SetToolTip(線指定, "線と面の切り替えをします");
    線指定.UseVisualStyleBackColor = true;
    線指定.CheckedChanged += new System.EventHandler(線指定_CheckedChanged);
    // 
    // 座標戻し
    // 
    座標戻し.Location = new System.Drawing.Point(85, 12);
    座標戻し.Name = "座標戻し";
    座標戻し.Size = new System.Drawing.Size(69, 19);
    座標戻し.TabIndex = 24;
    座標戻し.Text = "座標戻し";
    ToolTip1.SetToolTip(座標戻し, "設定済みの1座標を戻します");
    座標戻し.UseVisualStyleBackColor = true;
    座標戻し.Click += new System.EventHandler(座標戻し_Click);
    // 
    // 登録
    // 
    登録.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
    登録.Location = new System.Drawing.Point(332, 235);
    登録.Name = "登録";
    登録.Size = new System.Drawing.Size(60, 24);
    登録.TabIndex = 26;
    登録.Text = "登録";
    ToolTip1.SetToolTip(登録, "・データを登録します。\r\n・基点が設定されている必要があります。");
    登録.UseVisualStyleBackColor = true;
    登録.Click += new System.EventHandler(登録_Click);
    // 
    // 線分入力
    // 
    線分入力.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
    線分入力.Location = new System.Drawing.Point(281, 137);
    線分入力.Name = "線分入力";
    線分入力.Size = new System.Drawing.Size(91, 20);
    線分入力.TabIndex = 27;
    線分入力.Text = "線・面入力開始";
    ToolTip1.SetToolTip(線分入力, resources.GetString("線分入力.ToolTip"));
    線分入力.UseVisualStyleBackColor = true;
    線分入力.Click += new System.EventHandler(線分入力_Click);
    // 
    // アイコンボタン
    // 
    アイコンボタン.Location = new System.Drawing.Point(196, 32);
    アイコンボタン.Name = "アイコンボタン";
    アイコンボタン.Size = new System.Drawing.Size(44, 44);
    アイコンボタン.TabIndex = 37;
    アイコンボタン.Text = "アイ\r\nコン";
    ToolTip1.SetToolTip(アイコンボタン, "基点座標に表示されるアイコンを設定します。\r\n設定されたアイコンが表示されます。");
    アイコンボタン.UseVisualStyleBackColor = true;
    アイコンボタン.Click += new System.EventHandler(アイコンボタン_Click);
    // 
    // リンクCB
    // 
    リンクCB.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
    リンクCB.Appearance = Appearance.Button;
    リンクCB.AutoSize = true;
    リンクCB.Location = new System.Drawing.Point(377, 136);
    リンクCB.Name = "リンクCB";
    リンクCB.Size = new System.Drawing.Size(63, 22);
    リンクCB.TabIndex = 38;
    リンクCB.Text = "リンク設定";
    ToolTip1.SetToolTip(リンクCB, "・基点に紐付くリンクファイルを選択します。\r\n・INIファイルで指定されている拡張子を選択します。");
    リンクCB.UseVisualStyleBackColor = true;
    リンクCB.Click += new System.EventHandler(リンクCB_Click);
    // 
    // データ入力
    // 
    AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    BackColor = System.Drawing.Color.WhiteSmoke;
    ClientSize = new System.Drawing.Size(442, 266);
    Controls.Add(リンクCB);
    Controls.Add(アイコンボタン);
    Controls.Add(線分入力);
    Controls.Add(登録);
    Controls.Add(線面入力);
    Controls.Add(groupBox1);
    Controls.Add(全表示L);
    Controls.Add(全表示CB);
    Controls.Add(ID);
    Controls.Add(消滅確定);
    Controls.Add(消滅確定L);
    Controls.Add(消滅開始);
    Controls.Add(消滅開始L);
    Controls.Add(生成確定);
    Controls.Add(生成確定L);
    Controls.Add(生成開始);
    Controls.Add(生成開始L);
    Controls.Add(Label3);
    Controls.Add(基点経度);
    Controls.Add(Label2);
    Controls.Add(基点緯度);
    Controls.Add(Label1);
    Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
    KeyPreview = true;
    Name = "データ入力";
    Text = "データ入力";
    ToolTip1.SetToolTip(this, "データ入力を行います。");
    FormClosed += new System.Windows.Forms.FormClosedEventHandler(データ入力_FormClosed);
    Load += new System.EventHandler(データ入力_Load);
    Paint += new System.Windows.Forms.PaintEventHandler(データ入力_Paint);
    KeyDown += new System.Windows.Forms.KeyEventHandler(データ入力_KeyDown);
    KeyUp += new System.Windows.Forms.KeyEventHandler(データ入力_KeyUp);
    MouseEnter += new System.EventHandler(データ入力_MouseEnter);
    Resize += new System.EventHandler(データ入力_Resize);
    groupBox1.ResumeLayout(false);
    groupBox1.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)フォントサイズUD).EndInit();
    線面入力.ResumeLayout(false);
    線面入力.PerformLayout();
    ResumeLayout(false);
    PerformLayout();
}
#endregion
}}
