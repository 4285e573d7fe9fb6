/*
 * Edits one entry of the shared data list l.al_DATA, chosen by s_pos. Load copies that entry into
 * the working copy s_inp and fills the controls. A click on a group box stores an edit mode in
 * s_op; Paint then enables only that group and colours its fields red when they still match the
 * stored entry and blue when they differ. Edits to text, line or face points, icon, link file and
 * dates stay in s_inp until 変更 builds a replacement entry, swaps it in through
 * Program.Change_INP_DATA and closes. 削除 removes the entry, shifts the list indexes held by open
 * windows of later entries and rewrites the file header. The main form's s_pos marks whose dialog
 * is active.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace sydaVia
{
	/// <summary>
	/// データ変更 の概要の説明です
	/// </summary>
	public class データ変更 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Captured in Load from the designed size; Resize never lets the form shrink below these.
		/// </summary>
		public int sc_Width_Min, sc_Height_Min;		//レイアウト設定最小値
		/// <summary>
		/// Index of the edited entry in l.al_DATA, which the caller must set before the form loads.
		/// When an earlier entry is deleted, 削除 decrements this in other open dialogs so each still
		/// points at its own entry.
		/// </summary>
		public int s_pos = -1;						//データリスト位置
		/// <summary>
		/// Applied in Load, then moved down if the top would sit above the caption and menu strip.
		/// </summary>
		public Point s_location;					//表示位置
		/// <summary>
		/// Set in Load, so it refers to the instance whose Load ran most recently.
		/// </summary>
		public static データ変更 s_Form_データ変更;	//Formデータ変更用
		/// <summary>
		/// Exchange slot for the date pickers. A DoubleClick handler puts the box text here and
		/// hands itself to the picker through s_データ変更. After ShowDialog returns, it copies this
		/// value back into the box.
		/// </summary>
		public string s_datetime;					//日時記載(和歴入力 or 日時選択)
		/// <summary>
		/// Edit mode. MouseClick sets 1, 3, 4, 9 or 10 and RESET sets 0. Paint disables every group
		/// box whose mode is not current, so exactly one editable group is enabled at a time.
		/// </summary>
		public int s_op;							//表示方法設定(0:表示のみ 1:基点 2:基点対象 3:ID 4:存在 5:色 6:名称対象 7:施設種別 8:テキスト対象 9:テキスト 10:線・面 11:終了)
		/// <summary>
		/// Set by 削除 just before Close. FormClosed then skips al_DATA[s_pos], because the entry is
		/// already removed and that index now refers to the next entry or lies past the end.
		/// </summary>
		public bool s_stop;							//データ削除時パレメータ異常回避用(true:データ削除)
		/// <summary>
		/// Latitude text last accepted by 基点緯度_TextChanged or set in Load. Paint writes it back
		/// into the box and compares it with the stored entry to choose red or blue.
		/// </summary>
		public string s_基点緯度;					//基点確認用
		/// <summary>
		/// 変更 checks the latitude against the map bounds only when the box text differs from this
		/// value.
		/// </summary>
		public string s_基点緯度_in;				//初期表示基点確認用
		public string s_基点経度;					//同上
		public string s_基点経度_in;				//同上
		/// <summary>
		/// True while the "text changed" prompt is open or was cancelled. Paint leaves テキストTB alone
		/// while it is true, so typed text is not replaced by the stored value.
		/// </summary>
		public bool s_old_true;						//テキスト更新確認用(true:テキスト未確定)
		/// <summary>
		/// Text of テキストTB at the last confirm or repaint. Several handlers compare it with the box
		/// to detect text that has not been confirmed.
		/// </summary>
		public string s_old_テキスト = "";			//テキスト更新確認用(テキスト確定時の記録)
		/// <summary>
		/// Working copy of the stored entry, filled with copy in Load. All edits land here; the
		/// list entry is only replaced in 変更.
		/// </summary>
		public Program.INP_DATA s_inp = new Program.INP_DATA();		//編集用入力・管理情報編集領域
		/// <summary>
		/// Number and value of the text item currently shown. NO 0 stands for a new, not yet
		/// numbered slot.
		/// </summary>
		public Program.TEXT s_text = new Program.TEXT();			//テキスト情報
		/// <summary>
		/// One-based position in s_inp.al_name of the shown text. It is 0 when there are no texts,
		/// and Count + 1 after 次 moves past the last text.
		/// </summary>
		public int s_no;					//表示テキスト番号
		/// <summary>
		/// s_line and s_line_end are true when coordinates exist and the end point is set. 変更
		/// refuses coordinates unless s_line_end is true.
		/// </summary>
		public bool s_line;					//真の時、線・面設定
		public bool s_line_end;				//真の時、終了座標設定済み
		/// <summary>
		/// s_face and s_face_fill pick the attribute code in set_attr: A2 for a line, A3 for an
		/// unfilled face, A4 for a filled face.
		/// </summary>
		public bool s_face;					//真の時、面設定
		public bool s_face_fill;			//真の時、面塗り潰し
		/// <summary>
		/// True for a link-file entry (attribute B1). While it is true and s_file is set, the text
		/// and line/face handlers refuse with a message; with s_file null they clear it and carry
		/// on.
		/// </summary>
		public bool s_image;				//真の時、リンクファイルデータ
		/// <summary>
		/// Link file name taken from the first text of a B1 entry in Load; 変更 writes it back into
		/// the first text.
		/// </summary>
		public string s_file;				//リンクファイル名
		/// <summary>
		/// Mirrors the 平行移動 checkbox; set in Load and in its CheckedChanged handler.
		/// </summary>
		public bool s_平行移動;				//真の時、変更保存移動時、座標位置 
		/// <summary>
		/// Set by 座標戻し_Click when a point is removed.
		/// </summary>
		public bool s_戻しクリック;			//真の時、座標戻しクリック
		/// <summary>
		/// Text of フォントサイズUD at the end of each Paint. ValueChanged skips its range check while the
		/// text still equals this value.
		/// </summary>
		public string s_old_フォントサイズUD = "";	//フォントサイズUD更新確認用
		/// <summary>
		/// Open emoji picker, or null. Most handlers refuse to act while it is open, and
		/// FormClosed, 変更, 削除 and テキスト確定 close it.
		/// </summary>
		public 絵文字選択 s_絵文字選択;		//絵文字選択
		/// <summary>
		/// 編集用終了座標
		/// </summary>
		public Point[] s_apt;				//編集用終了座標
		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns toolTip1, which was created with this container, so disposing it
			// releases the tooltip.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( データ変更 ) );
			this.緯度ラペル = new System.Windows.Forms.Label();
			this.基点緯度 = new System.Windows.Forms.TextBox();
			this.経度ラベル = new System.Windows.Forms.Label();
			this.基点経度 = new System.Windows.Forms.TextBox();
			this.ID = new System.Windows.Forms.ListBox();
			this.消滅確定 = new System.Windows.Forms.TextBox();
			this.消滅確定L = new System.Windows.Forms.Label();
			this.消滅開始 = new System.Windows.Forms.TextBox();
			this.消滅開始L = new System.Windows.Forms.Label();
			this.生成確定 = new System.Windows.Forms.TextBox();
			this.生成確定L = new System.Windows.Forms.Label();
			this.生成開始 = new System.Windows.Forms.TextBox();
			this.生成開始L = new System.Windows.Forms.Label();
			this.テキストGB = new System.Windows.Forms.GroupBox();
			this.フォントサイズUD = new System.Windows.Forms.NumericUpDown();
			this.絵文字選択B = new System.Windows.Forms.Button();
			this.詳細設定B = new System.Windows.Forms.Button();
			this.テキスト確定 = new System.Windows.Forms.Button();
			this.テキスト削除 = new System.Windows.Forms.Button();
			this.次テキスト = new System.Windows.Forms.Button();
			this.前テキスト = new System.Windows.Forms.Button();
			this.件数 = new System.Windows.Forms.Label();
			this.テキストTB = new System.Windows.Forms.TextBox();
			this.TEXTNO = new System.Windows.Forms.TextBox();
			this.NOラベル = new System.Windows.Forms.Label();
			this.線面入力GB = new System.Windows.Forms.GroupBox();
			this.塗りつぶし = new System.Windows.Forms.CheckBox();
			this.面指定 = new System.Windows.Forms.RadioButton();
			this.データクリア = new System.Windows.Forms.Button();
			this.線指定 = new System.Windows.Forms.RadioButton();
			this.座標戻し = new System.Windows.Forms.Button();
			this.変更 = new System.Windows.Forms.Button();
			this.削除 = new System.Windows.Forms.Button();
			this.登録日 = new System.Windows.Forms.Label();
			this.更新日 = new System.Windows.Forms.Label();
			this.削除済みデータ = new System.Windows.Forms.Label();
			this.平行移動 = new System.Windows.Forms.CheckBox();
			this.アイコンボタン = new System.Windows.Forms.Button();
			this.基点GB = new System.Windows.Forms.GroupBox();
			this.IDGB = new System.Windows.Forms.GroupBox();
			this.存在期間GB = new System.Windows.Forms.GroupBox();
			this.IDL = new System.Windows.Forms.Label();
			this.リンクCB = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.テキストGB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).BeginInit();
			this.線面入力GB.SuspendLayout();
			this.基点GB.SuspendLayout();
			this.IDGB.SuspendLayout();
			this.存在期間GB.SuspendLayout();
			this.SuspendLayout();
			// 
			// 緯度ラペル
			// 
			this.緯度ラペル.AutoSize = true;
			this.緯度ラペル.Location = new System.Drawing.Point(5, 15);
			this.緯度ラペル.Name = "緯度ラペル";
			this.緯度ラペル.Size = new System.Drawing.Size(35, 12);
			this.緯度ラペル.TabIndex = 1;
			this.緯度ラペル.Text = "緯度：";
			this.toolTip1.SetToolTip(this.緯度ラペル, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接入力も可能です。");
			// 
			// 基点緯度
			// 
			this.基点緯度.Location = new System.Drawing.Point(37, 12);
			this.基点緯度.Name = "基点緯度";
			this.基点緯度.Size = new System.Drawing.Size(143, 19);
			this.基点緯度.TabIndex = 2;
			this.toolTip1.SetToolTip(this.基点緯度, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接入力も可能です。");
			this.基点緯度.TextChanged += new System.EventHandler(this.基点緯度_TextChanged);
			// 
			// 経度ラベル
			// 
			this.経度ラベル.AutoSize = true;
			this.経度ラベル.Location = new System.Drawing.Point(186, 15);
			this.経度ラベル.Name = "経度ラベル";
			this.経度ラベル.Size = new System.Drawing.Size(35, 12);
			this.経度ラベル.TabIndex = 3;
			this.経度ラベル.Text = "経度：";
			this.toolTip1.SetToolTip(this.経度ラベル, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接入力も可能です。");
			// 
			// 基点経度
			// 
			this.基点経度.Location = new System.Drawing.Point(218, 12);
			this.基点経度.Name = "基点経度";
			this.基点経度.Size = new System.Drawing.Size(143, 19);
			this.基点経度.TabIndex = 4;
			this.toolTip1.SetToolTip(this.基点経度, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接入力も可能です。");
			this.基点経度.TextChanged += new System.EventHandler(this.基点経度_TextChanged);
			// 
			// ID
			// 
			this.ID.FormattingEnabled = true;
			this.ID.ItemHeight = 12;
			this.ID.Location = new System.Drawing.Point(8, 15);
			this.ID.Name = "ID";
			this.ID.Size = new System.Drawing.Size(203, 100);
			this.ID.TabIndex = 6;
			this.toolTip1.SetToolTip(this.ID, "表示されているIDを変更します。");
			this.ID.SelectedIndexChanged += new System.EventHandler(this.ID_SelectedIndexChanged);
			// 
			// 消滅確定
			// 
			this.消滅確定.Location = new System.Drawing.Point(63, 89);
			this.消滅確定.Name = "消滅確定";
			this.消滅確定.Size = new System.Drawing.Size(143, 19);
			this.消滅確定.TabIndex = 21;
			this.消滅確定.TextChanged += new System.EventHandler(this.消滅確定_TextChanged);
			this.消滅確定.DoubleClick += new System.EventHandler(this.消滅確定_DoubleClick);
			// 
			// 消滅確定L
			// 
			this.消滅確定L.AutoSize = true;
			this.消滅確定L.Location = new System.Drawing.Point(6, 90);
			this.消滅確定L.Name = "消滅確定L";
			this.消滅確定L.Size = new System.Drawing.Size(59, 12);
			this.消滅確定L.TabIndex = 20;
			this.消滅確定L.Text = "消滅確定：";
			// 
			// 消滅開始
			// 
			this.消滅開始.Location = new System.Drawing.Point(63, 64);
			this.消滅開始.Name = "消滅開始";
			this.消滅開始.Size = new System.Drawing.Size(143, 19);
			this.消滅開始.TabIndex = 19;
			this.消滅開始.TextChanged += new System.EventHandler(this.消滅開始_TextChanged);
			this.消滅開始.DoubleClick += new System.EventHandler(this.消滅開始_DoubleClick);
			// 
			// 消滅開始L
			// 
			this.消滅開始L.AutoSize = true;
			this.消滅開始L.Location = new System.Drawing.Point(6, 67);
			this.消滅開始L.Name = "消滅開始L";
			this.消滅開始L.Size = new System.Drawing.Size(59, 12);
			this.消滅開始L.TabIndex = 18;
			this.消滅開始L.Text = "消滅開始：";
			// 
			// 生成確定
			// 
			this.生成確定.Location = new System.Drawing.Point(63, 39);
			this.生成確定.Name = "生成確定";
			this.生成確定.Size = new System.Drawing.Size(143, 19);
			this.生成確定.TabIndex = 17;
			this.生成確定.TextChanged += new System.EventHandler(this.生成確定_TextChanged);
			this.生成確定.DoubleClick += new System.EventHandler(this.生成確定_DoubleClick);
			// 
			// 生成確定L
			// 
			this.生成確定L.AutoSize = true;
			this.生成確定L.Location = new System.Drawing.Point(6, 41);
			this.生成確定L.Name = "生成確定L";
			this.生成確定L.Size = new System.Drawing.Size(59, 12);
			this.生成確定L.TabIndex = 16;
			this.生成確定L.Text = "生成確定：";
			// 
			// 生成開始
			// 
			this.生成開始.Location = new System.Drawing.Point(63, 14);
			this.生成開始.Name = "生成開始";
			this.生成開始.Size = new System.Drawing.Size(143, 19);
			this.生成開始.TabIndex = 15;
			this.生成開始.TextChanged += new System.EventHandler(this.生成開始_TextChanged);
			this.生成開始.DoubleClick += new System.EventHandler(this.生成開始_DoubleClick);
			// 
			// 生成開始L
			// 
			this.生成開始L.AutoSize = true;
			this.生成開始L.Location = new System.Drawing.Point(6, 17);
			this.生成開始L.Name = "生成開始L";
			this.生成開始L.Size = new System.Drawing.Size(59, 12);
			this.生成開始L.TabIndex = 14;
			this.生成開始L.Text = "生成開始：";
			// 
			// テキストGB
			// 
			this.テキストGB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.テキストGB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.テキストGB.Controls.Add(this.フォントサイズUD);
			this.テキストGB.Controls.Add(this.絵文字選択B);
			this.テキストGB.Controls.Add(this.詳細設定B);
			this.テキストGB.Controls.Add(this.テキスト確定);
			this.テキストGB.Controls.Add(this.テキスト削除);
			this.テキストGB.Controls.Add(this.次テキスト);
			this.テキストGB.Controls.Add(this.前テキスト);
			this.テキストGB.Controls.Add(this.件数);
			this.テキストGB.Controls.Add(this.テキストTB);
			this.テキストGB.Controls.Add(this.TEXTNO);
			this.テキストGB.Controls.Add(this.NOラベル);
			this.テキストGB.Location = new System.Drawing.Point(5, 175);
			this.テキストGB.Name = "テキストGB";
			this.テキストGB.Size = new System.Drawing.Size(271, 152);
			this.テキストGB.TabIndex = 22;
			this.テキストGB.TabStop = false;
			this.テキストGB.Text = "テキスト入力";
			this.toolTip1.SetToolTip(this.テキストGB, "基点に紐付くテキストを入力します。\r\n変更する時、枠内をクリックします。");
			// 
			// フォントサイズUD
			// 
			this.フォントサイズUD.Location = new System.Drawing.Point(83, 35);
			this.フォントサイズUD.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.フォントサイズUD.Name = "フォントサイズUD";
			this.フォントサイズUD.Size = new System.Drawing.Size(36, 19);
			this.フォントサイズUD.TabIndex = 25;
			this.フォントサイズUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.フォントサイズUD, "・表示するフォントサイズを指定します。\r\n・「表示・印刷方法」画面・「変更方法」・「テキストフォント変更」がクリックされていると表示されます。");
			this.フォントサイズUD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.フォントサイズUD.ValueChanged += new System.EventHandler(this.フォントサイズUD_ValueChanged);
			// 
			// 絵文字選択B
			// 
			this.絵文字選択B.ForeColor = System.Drawing.Color.Red;
			this.絵文字選択B.Location = new System.Drawing.Point(129, 19);
			this.絵文字選択B.Name = "絵文字選択B";
			this.絵文字選択B.Size = new System.Drawing.Size(62, 29);
			this.絵文字選択B.TabIndex = 24;
			this.絵文字選択B.Text = "絵文字";
			this.toolTip1.SetToolTip(this.絵文字選択B, "・絵文字選択名よりテキストを設定します\r\n・「絵文字選択」画面が表示されます\r\n・フォントを確定するためにIDを選択します\r\n・IDのフォントは、INIファイルの「絵文字フォント」にします");
			this.絵文字選択B.UseVisualStyleBackColor = true;
			this.絵文字選択B.Click += new System.EventHandler(this.絵文字選択B_Click);
			// 
			// 詳細設定B
			// 
			this.詳細設定B.ForeColor = System.Drawing.Color.Red;
			this.詳細設定B.Location = new System.Drawing.Point(197, 19);
			this.詳細設定B.Name = "詳細設定B";
			this.詳細設定B.Size = new System.Drawing.Size(68, 29);
			this.詳細設定B.TabIndex = 22;
			this.詳細設定B.Text = "詳細設定\r\n";
			this.toolTip1.SetToolTip(this.詳細設定B, "回転等データ固有の設定をします。");
			this.詳細設定B.UseVisualStyleBackColor = true;
			this.詳細設定B.Click += new System.EventHandler(this.詳細設定B_Click);
			// 
			// テキスト確定
			// 
			this.テキスト確定.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.テキスト確定.ForeColor = System.Drawing.Color.Red;
			this.テキスト確定.Location = new System.Drawing.Point(227, 105);
			this.テキスト確定.Name = "テキスト確定";
			this.テキスト確定.Size = new System.Drawing.Size(40, 40);
			this.テキスト確定.TabIndex = 19;
			this.テキスト確定.Text = "確定";
			this.toolTip1.SetToolTip(this.テキスト確定, "現在のテキストを確定します。");
			this.テキスト確定.UseVisualStyleBackColor = true;
			this.テキスト確定.Click += new System.EventHandler(this.テキスト確定_Click);
			// 
			// テキスト削除
			// 
			this.テキスト削除.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.テキスト削除.ForeColor = System.Drawing.Color.Red;
			this.テキスト削除.Location = new System.Drawing.Point(228, 53);
			this.テキスト削除.Name = "テキスト削除";
			this.テキスト削除.Size = new System.Drawing.Size(40, 33);
			this.テキスト削除.TabIndex = 20;
			this.テキスト削除.Text = "削除";
			this.toolTip1.SetToolTip(this.テキスト削除, "現在のテキストを削除します。");
			this.テキスト削除.UseVisualStyleBackColor = true;
			this.テキスト削除.Click += new System.EventHandler(this.テキスト削除_Click);
			// 
			// 次テキスト
			// 
			this.次テキスト.ForeColor = System.Drawing.Color.Red;
			this.次テキスト.Location = new System.Drawing.Point(44, 35);
			this.次テキスト.Name = "次テキスト";
			this.次テキスト.Size = new System.Drawing.Size(33, 18);
			this.次テキスト.TabIndex = 18;
			this.次テキスト.Text = "次";
			this.toolTip1.SetToolTip(this.次テキスト, "前後のテキストに移動します。");
			this.次テキスト.UseVisualStyleBackColor = true;
			this.次テキスト.Click += new System.EventHandler(this.次テキスト_Click);
			// 
			// 前テキスト
			// 
			this.前テキスト.ForeColor = System.Drawing.Color.Red;
			this.前テキスト.Location = new System.Drawing.Point(7, 35);
			this.前テキスト.Name = "前テキスト";
			this.前テキスト.Size = new System.Drawing.Size(34, 19);
			this.前テキスト.TabIndex = 17;
			this.前テキスト.Text = "前";
			this.toolTip1.SetToolTip(this.前テキスト, "前後のテキストに移動します。");
			this.前テキスト.UseVisualStyleBackColor = true;
			this.前テキスト.Click += new System.EventHandler(this.前テキスト_Click);
			// 
			// 件数
			// 
			this.件数.AutoSize = true;
			this.件数.Enabled = false;
			this.件数.Location = new System.Drawing.Point(65, 17);
			this.件数.Name = "件数";
			this.件数.Size = new System.Drawing.Size(43, 12);
			this.件数.TabIndex = 3;
			this.件数.Text = "(件数：)";
			this.toolTip1.SetToolTip(this.件数, "テキストのデータ数が表示されます。");
			// 
			// テキストTB
			// 
			this.テキストTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.テキストTB.Location = new System.Drawing.Point(4, 60);
			this.テキストTB.Multiline = true;
			this.テキストTB.Name = "テキストTB";
			this.テキストTB.Size = new System.Drawing.Size(219, 86);
			this.テキストTB.TabIndex = 16;
			this.テキストTB.TextChanged += new System.EventHandler(this.テキスト_TextChanged);
			// 
			// TEXTNO
			// 
			this.TEXTNO.Location = new System.Drawing.Point(28, 14);
			this.TEXTNO.Name = "TEXTNO";
			this.TEXTNO.Size = new System.Drawing.Size(35, 19);
			this.TEXTNO.TabIndex = 15;
			this.TEXTNO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.TEXTNO, "・テキストの番号を設定します。\r\n・空白は、自動で採番されます。");
			this.TEXTNO.TextChanged += new System.EventHandler(this.TEXTNO_TextChanged);
			// 
			// NOラベル
			// 
			this.NOラベル.AutoSize = true;
			this.NOラベル.Location = new System.Drawing.Point(4, 17);
			this.NOラベル.Name = "NOラベル";
			this.NOラベル.Size = new System.Drawing.Size(27, 12);
			this.NOラベル.TabIndex = 0;
			this.NOラベル.Text = "NO：";
			this.toolTip1.SetToolTip(this.NOラベル, "・テキストの番号を設定します。\r\n・空白は、自動で採番されます。");
			// 
			// 線面入力GB
			// 
			this.線面入力GB.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.線面入力GB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.線面入力GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.線面入力GB.Controls.Add(this.塗りつぶし);
			this.線面入力GB.Controls.Add(this.面指定);
			this.線面入力GB.Controls.Add(this.データクリア);
			this.線面入力GB.Controls.Add(this.線指定);
			this.線面入力GB.Controls.Add(this.座標戻し);
			this.線面入力GB.Location = new System.Drawing.Point(280, 177);
			this.線面入力GB.Name = "線面入力GB";
			this.線面入力GB.Size = new System.Drawing.Size(165, 56);
			this.線面入力GB.TabIndex = 23;
			this.線面入力GB.TabStop = false;
			this.線面入力GB.Text = "線・面入力";
			this.toolTip1.SetToolTip(this.線面入力GB, "線・面を変更する時、枠内をクリックします。");
			// 
			// 塗りつぶし
			// 
			this.塗りつぶし.AutoSize = true;
			this.塗りつぶし.Location = new System.Drawing.Point(7, 35);
			this.塗りつぶし.Name = "塗りつぶし";
			this.塗りつぶし.Size = new System.Drawing.Size(72, 16);
			this.塗りつぶし.TabIndex = 23;
			this.塗りつぶし.Text = "塗りつぶし";
			this.toolTip1.SetToolTip(this.塗りつぶし, "面データ内を塗りつぶします。");
			this.塗りつぶし.UseVisualStyleBackColor = true;
			this.塗りつぶし.CheckedChanged += new System.EventHandler(this.塗りつぶし_CheckedChanged);
			// 
			// 面指定
			// 
			this.面指定.AutoSize = true;
			this.面指定.Location = new System.Drawing.Point(42, 15);
			this.面指定.Name = "面指定";
			this.面指定.Size = new System.Drawing.Size(35, 16);
			this.面指定.TabIndex = 22;
			this.面指定.TabStop = true;
			this.面指定.Text = "面";
			this.toolTip1.SetToolTip(this.面指定, "線と面の切り替えをします");
			this.面指定.UseVisualStyleBackColor = true;
			// 
			// データクリア
			// 
			this.データクリア.ForeColor = System.Drawing.Color.Red;
			this.データクリア.Location = new System.Drawing.Point(85, 33);
			this.データクリア.Name = "データクリア";
			this.データクリア.Size = new System.Drawing.Size(74, 20);
			this.データクリア.TabIndex = 25;
			this.データクリア.Text = "データクリア";
			this.toolTip1.SetToolTip(this.データクリア, "設定されている座標を全て削除します。");
			this.データクリア.UseVisualStyleBackColor = true;
			this.データクリア.Click += new System.EventHandler(this.データクリア_Click);
			// 
			// 線指定
			// 
			this.線指定.AutoSize = true;
			this.線指定.Location = new System.Drawing.Point(7, 15);
			this.線指定.Name = "線指定";
			this.線指定.Size = new System.Drawing.Size(35, 16);
			this.線指定.TabIndex = 21;
			this.線指定.TabStop = true;
			this.線指定.Text = "線";
			this.toolTip1.SetToolTip(this.線指定, "線と面の切り替えをします");
			this.線指定.UseVisualStyleBackColor = true;
			this.線指定.CheckedChanged += new System.EventHandler(this.線指定_CheckedChanged);
			// 
			// 座標戻し
			// 
			this.座標戻し.ForeColor = System.Drawing.Color.Red;
			this.座標戻し.Location = new System.Drawing.Point(85, 12);
			this.座標戻し.Name = "座標戻し";
			this.座標戻し.Size = new System.Drawing.Size(74, 19);
			this.座標戻し.TabIndex = 24;
			this.座標戻し.Text = "座標戻し";
			this.toolTip1.SetToolTip(this.座標戻し, "最後の設定座標を削除します。");
			this.座標戻し.UseVisualStyleBackColor = true;
			this.座標戻し.Click += new System.EventHandler(this.座標戻し_Click);
			// 
			// 変更
			// 
			this.変更.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.変更.Location = new System.Drawing.Point(354, 302);
			this.変更.Name = "変更";
			this.変更.Size = new System.Drawing.Size(47, 25);
			this.変更.TabIndex = 29;
			this.変更.Text = "変更";
			this.toolTip1.SetToolTip(this.変更, "入力データを変更します。");
			this.変更.UseVisualStyleBackColor = true;
			this.変更.Click += new System.EventHandler(this.変更_Click);
			// 
			// 削除
			// 
			this.削除.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.削除.Location = new System.Drawing.Point(403, 302);
			this.削除.Name = "削除";
			this.削除.Size = new System.Drawing.Size(47, 25);
			this.削除.TabIndex = 30;
			this.削除.Text = "削除";
			this.toolTip1.SetToolTip(this.削除, "入力データを削除します。");
			this.削除.UseVisualStyleBackColor = true;
			this.削除.Click += new System.EventHandler(this.削除_Click);
			// 
			// 登録日
			// 
			this.登録日.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.登録日.AutoSize = true;
			this.登録日.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.登録日.Location = new System.Drawing.Point(278, 278);
			this.登録日.Name = "登録日";
			this.登録日.Size = new System.Drawing.Size(44, 11);
			this.登録日.TabIndex = 31;
			this.登録日.Text = "登録日：";
			this.toolTip1.SetToolTip(this.登録日, "データの登録日です。");
			// 
			// 更新日
			// 
			this.更新日.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.更新日.AutoSize = true;
			this.更新日.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.更新日.Location = new System.Drawing.Point(278, 292);
			this.更新日.Name = "更新日";
			this.更新日.Size = new System.Drawing.Size(44, 11);
			this.更新日.TabIndex = 32;
			this.更新日.Text = "更新日：";
			this.toolTip1.SetToolTip(this.更新日, "データの変更日です。");
			// 
			// 削除済みデータ
			// 
			this.削除済みデータ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.削除済みデータ.AutoSize = true;
			this.削除済みデータ.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.削除済みデータ.Location = new System.Drawing.Point(278, 305);
			this.削除済みデータ.Name = "削除済みデータ";
			this.削除済みデータ.Size = new System.Drawing.Size(74, 11);
			this.削除済みデータ.TabIndex = 33;
			this.削除済みデータ.Text = "削除済みデータ";
			this.toolTip1.SetToolTip(this.削除済みデータ, "削除されているデータです。");
			// 
			// 平行移動
			// 
			this.平行移動.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.平行移動.AutoSize = true;
			this.平行移動.Checked = true;
			this.平行移動.CheckState = System.Windows.Forms.CheckState.Checked;
			this.平行移動.Location = new System.Drawing.Point(285, 237);
			this.平行移動.Name = "平行移動";
			this.平行移動.Size = new System.Drawing.Size(141, 16);
			this.平行移動.TabIndex = 34;
			this.平行移動.Text = "基点移動時に平行移動";
			this.toolTip1.SetToolTip(this.平行移動, "チェックしますと、基点を変更する値と連動してデータも移動します。");
			this.平行移動.UseVisualStyleBackColor = true;
			this.平行移動.CheckedChanged += new System.EventHandler(this.平行移動_CheckedChanged);
			// 
			// アイコンボタン
			// 
			this.アイコンボタン.Location = new System.Drawing.Point(383, 1);
			this.アイコンボタン.Name = "アイコンボタン";
			this.アイコンボタン.Size = new System.Drawing.Size(62, 57);
			this.アイコンボタン.TabIndex = 36;
			this.アイコンボタン.Text = "アイ\r\nコン";
			this.アイコンボタン.UseVisualStyleBackColor = true;
			this.アイコンボタン.Click += new System.EventHandler(this.アイコンボタン_Click);
			// 
			// 基点GB
			// 
			this.基点GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.基点GB.Controls.Add(this.基点経度);
			this.基点GB.Controls.Add(this.基点緯度);
			this.基点GB.Controls.Add(this.緯度ラペル);
			this.基点GB.Controls.Add(this.経度ラベル);
			this.基点GB.Location = new System.Drawing.Point(6, 15);
			this.基点GB.Name = "基点GB";
			this.基点GB.Size = new System.Drawing.Size(368, 37);
			this.基点GB.TabIndex = 37;
			this.基点GB.TabStop = false;
			this.基点GB.Text = "基点";
			this.toolTip1.SetToolTip(this.基点GB, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接入力も可能です。\r\n・変更する時、枠内をクリックします。\r\n");
			// 
			// IDGB
			// 
			this.IDGB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.IDGB.Controls.Add(this.ID);
			this.IDGB.Location = new System.Drawing.Point(5, 54);
			this.IDGB.Name = "IDGB";
			this.IDGB.Size = new System.Drawing.Size(217, 119);
			this.IDGB.TabIndex = 38;
			this.IDGB.TabStop = false;
			this.IDGB.Text = "ID選択";
			this.toolTip1.SetToolTip(this.IDGB, "表示されているIDを選択します。\r\n変更する時、枠内をクリックします。");
			// 
			// 存在期間GB
			// 
			this.存在期間GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.存在期間GB.Controls.Add(this.消滅確定);
			this.存在期間GB.Controls.Add(this.消滅開始);
			this.存在期間GB.Controls.Add(this.生成確定);
			this.存在期間GB.Controls.Add(this.生成開始);
			this.存在期間GB.Controls.Add(this.生成開始L);
			this.存在期間GB.Controls.Add(this.生成確定L);
			this.存在期間GB.Controls.Add(this.消滅開始L);
			this.存在期間GB.Controls.Add(this.消滅確定L);
			this.存在期間GB.Location = new System.Drawing.Point(228, 55);
			this.存在期間GB.Name = "存在期間GB";
			this.存在期間GB.Size = new System.Drawing.Size(217, 118);
			this.存在期間GB.TabIndex = 39;
			this.存在期間GB.TabStop = false;
			this.存在期間GB.Text = "存在期間";
			// 
			// IDL
			// 
			this.IDL.AutoSize = true;
			this.IDL.ForeColor = System.Drawing.Color.Purple;
			this.IDL.Location = new System.Drawing.Point(52, 4);
			this.IDL.Name = "IDL";
			this.IDL.Size = new System.Drawing.Size(16, 12);
			this.IDL.TabIndex = 40;
			this.IDL.Text = "ID";
			this.toolTip1.SetToolTip(this.IDL, "対象データのIDが表示されます。");
			// 
			// リンクCB
			// 
			this.リンクCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.リンクCB.Appearance = System.Windows.Forms.Appearance.Button;
			this.リンクCB.AutoSize = true;
			this.リンクCB.Location = new System.Drawing.Point(376, 253);
			this.リンクCB.Name = "リンクCB";
			this.リンクCB.Size = new System.Drawing.Size(63, 22);
			this.リンクCB.TabIndex = 41;
			this.リンクCB.Text = "リンク設定";
			this.toolTip1.SetToolTip(this.リンクCB, "・基点に紐付くリンクファイルを選択します。\r\n・INIファイルで指定されている拡張子を選択します。");
			this.リンクCB.UseVisualStyleBackColor = true;
			this.リンクCB.Click += new System.EventHandler(this.リンクCB_Click);
			// 
			// データ変更
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(452, 331);
			this.Controls.Add(this.リンクCB);
			this.Controls.Add(this.IDL);
			this.Controls.Add(this.アイコンボタン);
			this.Controls.Add(this.存在期間GB);
			this.Controls.Add(this.IDGB);
			this.Controls.Add(this.基点GB);
			this.Controls.Add(this.平行移動);
			this.Controls.Add(this.削除済みデータ);
			this.Controls.Add(this.更新日);
			this.Controls.Add(this.登録日);
			this.Controls.Add(this.削除);
			this.Controls.Add(this.変更);
			this.Controls.Add(this.線面入力GB);
			this.Controls.Add(this.テキストGB);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "データ変更";
			this.Text = "データ変更";
			this.toolTip1.SetToolTip(this, "データの変更と削除を行います。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.データ変更_FormClosed);
			this.Load += new System.EventHandler(this.データ変更_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.データ変更_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.データ変更_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.データ変更_KeyUp);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.データ変更_MouseClick);
			this.MouseEnter += new System.EventHandler(this.データ変更_MouseEnter);
			this.Resize += new System.EventHandler(this.データ変更_Resize);
			this.テキストGB.ResumeLayout(false);
			this.テキストGB.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).EndInit();
			this.線面入力GB.ResumeLayout(false);
			this.線面入力GB.PerformLayout();
			this.基点GB.ResumeLayout(false);
			this.基点GB.PerformLayout();
			this.IDGB.ResumeLayout(false);
			this.存在期間GB.ResumeLayout(false);
			this.存在期間GB.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Container passed to the ToolTip constructor and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label 緯度ラペル;
		private System.Windows.Forms.TextBox 基点緯度;
		private System.Windows.Forms.Label 経度ラベル;
		private System.Windows.Forms.TextBox 基点経度;
		/// <summary>
		/// Items are "ID name" strings, or bare IDs from a pattern that have no match in l.al_ID.
		/// Code everywhere reads the first two characters back as the data class.
		/// </summary>
		private System.Windows.Forms.ListBox ID;
		private System.Windows.Forms.TextBox 消滅確定;
		private System.Windows.Forms.Label 消滅確定L;
		private System.Windows.Forms.TextBox 消滅開始;
		private System.Windows.Forms.Label 消滅開始L;
		private System.Windows.Forms.TextBox 生成確定;
		private System.Windows.Forms.Label 生成確定L;
		private System.Windows.Forms.TextBox 生成開始;
		private System.Windows.Forms.Label 生成開始L;
		private System.Windows.Forms.GroupBox テキストGB;
		private System.Windows.Forms.Button テキスト確定;
		private System.Windows.Forms.Button テキスト削除;
		private System.Windows.Forms.Button 次テキスト;
		private System.Windows.Forms.Button 前テキスト;
		private System.Windows.Forms.Label 件数;
		private System.Windows.Forms.TextBox テキストTB;
		private System.Windows.Forms.TextBox TEXTNO;
		private System.Windows.Forms.Label NOラベル;
		private System.Windows.Forms.GroupBox 線面入力GB;
		private System.Windows.Forms.CheckBox 塗りつぶし;
		private System.Windows.Forms.RadioButton 面指定;
		private System.Windows.Forms.Button データクリア;
		private System.Windows.Forms.RadioButton 線指定;
		private System.Windows.Forms.Button 座標戻し;
		private System.Windows.Forms.Button 変更;
		private System.Windows.Forms.Button 削除;
		private System.Windows.Forms.Label 登録日;
		private System.Windows.Forms.Label 更新日;
		private System.Windows.Forms.Label 削除済みデータ;
		private System.Windows.Forms.CheckBox 平行移動;
		private System.Windows.Forms.Button アイコンボタン;
		private System.Windows.Forms.Button 詳細設定B;
		private System.Windows.Forms.GroupBox 基点GB;
		private System.Windows.Forms.GroupBox IDGB;
		private System.Windows.Forms.GroupBox 存在期間GB;
		private System.Windows.Forms.Button 絵文字選択B;
		private System.Windows.Forms.Label IDL;
		private System.Windows.Forms.CheckBox リンクCB;
		/// <summary>
		/// Minimum and initial value are both 3. Paint shows this box only when l.b_テキスト入力フォント変更 is
		/// on.
		/// </summary>
		private System.Windows.Forms.NumericUpDown フォントサイズUD;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public データ変更()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		/// <summary>
		/// データ変更画面初期化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void データ変更_Load(object sender, System.EventArgs e)
		{
			int i_cnt;						//ループカウンター
			string st_data_class;			//ID文字列
			Program.COORDINATE coord;		//座標変換ワーク
			Program.TEXT text;				//テキスト領域
			// Shared settings and data list, obtained from L.GetInstance and used throughout the
			// form.
			Program.L l = Program.L.GetInstance();
			//
			//タイトル、サイズ設定
			//
			s_Form_データ変更 = this;
			// The designed size is recorded in the shared object before any resize can happen.
			l.s_データ変更 = Size;
			Owner = sydaVia.Form_sydaVia;
			TopMost = true;
			// The load-time size becomes the floor that Resize enforces.
			sc_Width_Min = this.Width;
			sc_Height_Min = this.Height;
			sydaVia.Form_sydaVia.s_size_データ変更 = new Size(this.Width, this.Height);	//次回表示サイズ設定
			// If the top lies above the border, caption and menu strip height, Y is raised to that
			// height. For example, with border 4, caption 23 and menu 24, a requested Y of 10
			// becomes 51.
			Location = s_location;				//表示位置
			//
			//編集用領域に管理情報設定
			//
			if (Location.Y < SystemInformation.FrameBorderSize.Height + 
					SystemInformation.CaptionHeight + l.s_size_メニューTS.Height)
				Location = new Point(Location.X, SystemInformation.FrameBorderSize.Height + 
						SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
			Program.INP_DATA  item;	//IOCLASSSデータ
			Program.INP_MANAGE  manage;	//IOCLASSSSデータ
			// item stays the stored entry, which Paint and 変更 use as the baseline; s_inp takes a
			// copy for editing. s_pos must be a valid index here.
			item = (Program.INP_DATA)l.al_DATA[s_pos];
			s_inp.copy(item);
			// The first text is shown when there are any texts; otherwise no text is selected.
			if (s_inp.al_name.Count > 0)
				s_no = 1;
			else
				s_no = 0;
			//
			//画像リンク情報ファイル設定
			//
			if ((string)s_inp.al_attr[0] == "B1")
			{
				// For a link entry the first stored text holds the file name. The name moves to
				// s_file, and the working text list is emptied so the text editor starts blank.
				text = (Program.TEXT)item.al_name[0];
				s_image = true;
				s_file = text.VALUE;
				s_inp.al_name.Clear();
			}
			//
			//線・面情報ファイル設定
			//
			if (s_inp.al_pos.Count > 0)
			{
				// Any coordinates mean an existing line or face whose end point is already set.
				// Attribute A2 selects a line, A3 an unfilled face, and any other code a filled
				// face.
				s_line = true;
				s_line_end = true;
				if ((string)s_inp.al_attr[0] == "A2")
				{
					線指定.Checked = true;
					塗りつぶし.Checked = false;
					s_face = false;
					s_face_fill = false;
				}
				else
				{
					面指定.Checked = true;
					s_face = true;
					if ((string)s_inp.al_attr[0] == "A3")
					{
						塗りつぶし.Checked = false;
						s_face_fill = false;
					}
					else {
						塗りつぶし.Checked = true;
						s_face_fill = true;
					}
				}
			}
			else
			{
				// With no coordinates the form starts in line mode with every line or face flag
				// off.
				線指定.Checked = true;
				塗りつぶし.Checked = false;
				s_line = false;
				s_face = false;
				s_face_fill = false;
			}
			//
			//入力・管理情報編集領域画面設定
			//
			i_cnt = Program.SET_INP_MANAGE_POS(item.data_class);
			manage = (Program.INP_MANAGE)l.al_ID[i_cnt];
			IDL.Text =  "ID：" + manage.ID + "(" + manage.MEISYO + ")";
			// The stored basis point, in units of 1/10000 second, is turned into degree text by
			// BYO_TO_DO; the text goes to s_基点緯度 and s_基点経度 for Paint.
			coord = new Program.COORDINATE();
			coord.BYO10000 = s_inp.IDO.BYO10000;
			coord.BYO_TO_DO();
			s_基点緯度 = coord.MOJI;
			coord.BYO10000 = s_inp.KEIDO.BYO10000;
			coord.BYO_TO_DO();
			s_基点経度 = coord.MOJI;
			// The list is filled first, then the entry's class is selected by its two-character
			// prefix. If the class is filtered out, nothing is selected.
			set_listbox();
			for (i_cnt = 0; i_cnt < ID.Items.Count; i_cnt++)
			{
				st_data_class = ID.Items[i_cnt].ToString().Substring(0, 2);
				if (manage.ID == st_data_class)
				{
					ID.SelectedIndex = i_cnt;
					break;
				}
			}
			// Dates are shown in the 和歴2 form when era input is on, otherwise as MOJI text.
			if (l.b_和歴入力)
			{
				生成開始.Text = s_inp.T1.和歴2;
				生成確定.Text = s_inp.T2.和歴2;
				消滅開始.Text = s_inp.T3.和歴2;
				消滅確定.Text = s_inp.T4.和歴2;
			}
			else
			{
				生成開始.Text = s_inp.T1.MOJI;
				生成確定.Text = s_inp.T2.MOJI;
				消滅開始.Text = s_inp.T3.MOJI;
				消滅確定.Text = s_inp.T4.MOJI;
			}
			登録日.Text = "登録日：" + s_inp.create_date.MOJI;
			更新日.Text = "更新日：" + s_inp.update_date.MOJI;
			// Bit 2 of flag marks a deleted entry.
			if ((s_inp.flag & 2) == 2)
				削除済みデータ.Text = "削除済みデータ";
			else
				削除済みデータ.Text = "";
			if (平行移動.Checked == true)
				s_平行移動 = true;
			else
				s_平行移動 = false;
			// The first dialog opened takes the active role on the main form.
			if (sydaVia.Form_sydaVia.s_pos == -1)
				sydaVia.Form_sydaVia.s_pos = s_pos;
			//
			//リンクデータの場合、表示
			//
			if ((item.w_attr == "B1") && (item.file_name != "") && (l.i_image == 2))
			{
				// For a link entry that has a file, while image mode 2 is on, a viewer is opened.
				// It is reached through item.form_データ変更, which must already refer to an open
				// dialog when Load runs.
				item.form_データ変更.s_inp.form_画像表示 = new 画像表示();
				item.form_データ変更.s_inp.form_画像表示.s_proc = 3;
				item.form_データ変更.s_inp.form_画像表示.s_pos = s_pos;
				item.form_データ変更.s_inp.form_画像表示.s_filename = item.form_データ変更.s_inp.file_name;
				item.form_データ変更.s_inp.form_画像表示.Show();
			}
			//
			//絵文字選択の場合、ユーザフォントの設定なしのため、無効
			//
			if (l.st_userfont == "")
				絵文字選択B.Enabled = false;
			//
			//時系列管理しない設定の場合、日付関係無効
			//
			if (l.b_時系列 == false)
			{
				// With timeline management off, the whole period group and all of its fields are
				// disabled. MouseClick also ignores clicks there.
				存在期間GB.Enabled = false;
				生成開始L.Enabled = false;
				生成開始.Enabled = false;
				生成確定L.Enabled = false;
				生成確定.Enabled = false;
				消滅開始L.Enabled = false;
				消滅開始.Enabled = false;
				消滅確定L.Enabled = false;
				消滅確定.Enabled = false;
			}
		}
		/// <summary>
		/// データ変更画面終了時画面表示データ消去
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void データ変更_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Unless the entry was deleted, the entry is detached from this dialog and the active
			// role is released if it belonged to this entry. The map is redrawn either way.
			Program.L l = Program.L.GetInstance();
			//
			//データリストの対象データ　データ変更画面情報消去
			//
			if (s_stop == false)
			{
				Program.INP_DATA dat = (Program.INP_DATA)l.al_DATA[s_pos];
				dat.form_データ変更 = null;
				if (sydaVia.Form_sydaVia.s_pos == s_pos)
					sydaVia.Form_sydaVia.s_pos = -1;
			}
			if(s_絵文字選択 != null)
				s_絵文字選択.Close();
			sydaVia.Form_sydaVia.all_disp();	//再表示
		}
		/// <summary>
		/// データ変更画面リサイズ時最小値チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void データ変更_Resize(object sender, System.EventArgs e)
		{
			//
			//レイアウト設定最小値チェック
			//
			if (this.Width < sc_Width_Min)
				this.Width = sc_Width_Min;
			// Width and height are clamped separately, so only the edge that went below its
			// minimum is restored.
			if (this.Height < sc_Height_Min)
				this.Height = sc_Height_Min;
		}
		/// <summary>
		/// データ変更画面でキーが押された時 KeyPreview の設定後呼び出し
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void データ変更_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//
			//キー押下共通処理
			//
			Program.KeyDown(e);
		}
		/// <summary>
		/// データ変更画面でキーが離された時の Up イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void データ変更_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//
			//キー解放共通処理
			//
			Program.KeyUp(e);
		}
		/// <summary>
		/// データ変更画面入口入力箇所
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void データ変更_MouseEnter(object sender, System.EventArgs e)
		{
			// The form takes focus on mouse enter only when the focus-follow option is on.
			Program.L l = Program.L.GetInstance();
			//
			//FOCUS移動設定の場合、フォーカス設定
			//
			if (l.b_FOCUS移動)
				this.Focus();
		}
		/// <summary>
		/// 表示データ設定（編集用領域の内容を設定画面に表示）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void データ変更_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Program.COORDINATE map1;	//基点の座標（基点緯度）
			Program.COORDINATE map2;	//同上（基点経度）
			Program.TEXT text;			//編集用テキスト情報
			Program.TEXT manage;		//テキスト情報
			Program.INP_MANAGE mng;		//IOCLASSS管理情報
			Program.L l = Program.L.GetInstance();
			// The stored entry is the baseline: fields equal to it are drawn red, and edited
			// fields are drawn blue.
			Program.INP_DATA item = (Program.INP_DATA)l.al_DATA[s_pos];
			//
			//絵文字テキストフォントサイズ表示
			//
			if (l.b_テキスト入力フォント変更)
			{
				// The text box font follows the selected ID's font name and style. Its size is
				// l.s_TEXT_POINT when font change is on and 9 otherwise.
				if (!フォントサイズUD.Visible)
					フォントサイズUD.Visible = true;
				フォントサイズUD.Value = l.s_TEXT_POINT;
				if (ID.SelectedIndex != -1)
				{
					// Paint also writes the list selection into s_inp.data_class, so the working
					// class follows the list even outside mode 3.
					s_inp.data_class = ((string)ID.SelectedItem).Substring(0, 2);
					mng = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(s_inp.data_class)];
					テキストTB.Font = new Font(mng.FONT_NAME,(float)l.s_TEXT_POINT, mng.FONT_STYLE);
					テキストTB.ForeColor = mng.brush.Color;
				}
			}
			else
			{
				if (フォントサイズUD.Visible)
					フォントサイズUD.Visible = false;
				if (ID.SelectedIndex != -1)
				{
					s_inp.data_class = ((string)ID.SelectedItem).Substring(0, 2);
					mng = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(s_inp.data_class)];
					テキストTB.Font = new Font(mng.FONT_NAME, 9, mng.FONT_STYLE);
					テキストTB.ForeColor = mng.brush.Color;
				}
			}
			//
			//基点表示（現在操作値は基点編集元（入力・管理情報編集領域）により表示）
			//
			map1 = new Program.COORDINATE();
			map2 = new Program.COORDINATE();
			map1.BYO10000 = item.IDO.BYO10000;
			map1.BYO_TO_DO();
			map2.BYO10000 = item.KEIDO.BYO10000;
			map2.BYO_TO_DO();
			// The last accepted values are written back, so a rejected keystroke in TextChanged is
			// replaced by the previous valid text on the next Paint.
			基点緯度.Text = s_基点緯度;
			基点経度.Text = s_基点経度;
			// Mode 1 only: red when both coordinates still match the stored entry, blue otherwise.
			if (s_op == 1)
			{
				if ((map1.MOJI == s_基点緯度) && (map2.MOJI == s_基点経度))
				{
					緯度ラペル.ForeColor = Color.Red;
					基点緯度.ForeColor = Color.Red;
					経度ラベル.ForeColor = Color.Red;
					基点経度.ForeColor = Color.Red;
				}
				else
				{
					緯度ラペル.ForeColor = Color.Blue;
					基点緯度.ForeColor = Color.Blue;
					経度ラベル.ForeColor = Color.Blue;
					基点経度.ForeColor = Color.Blue;
				}
			}
			else
			{
				// Paint only ever disables the groups; MouseClick enables the one matching the
				// newly chosen mode.
				基点GB.Enabled = false;
			}
			//
			//アイコン設定
			//
			if ((s_inp.flag & 4) == 4)
			{
				// Flag bit 4 means an icon is set. The button shows "？" when no image is loaded
				// and the 44-pixel image otherwise.
				if (s_inp.icon.image == null)
				{
					アイコンボタン.Text = "？";
					アイコンボタン.Image = null;
				}
				else
				{
					アイコンボタン.Text = "";
					アイコンボタン.Image = s_inp.icon.image_44;
				}
			}
			else
			{
				アイコンボタン.Text = "アイ\nコン";
				アイコンボタン.Image = null;
			}
			//
			//対処種別表示
			//
			if (s_op == 3)
			{
				// In mode 3 the list turns red while the selected class equals the stored class
				// and blue once it differs.
				IDGB.Enabled = true;
				if (item.data_class == s_inp.data_class)
				{
					ID.ForeColor = Color.Red;
				}
				else
				{
					ID.ForeColor = Color.Blue;
				}
			}
			else
			{
				IDGB.Enabled = false;
			}
			//
			//存在期間設定
			//
			if (s_op == 4)
			{
				// Each period value is compared by its seconds value BYO and coloured on its own.
				if (item.T1.BYO == s_inp.T1.BYO)
				{
					生成開始L.ForeColor = Color.Red;
					生成開始.ForeColor = Color.Red;
				}
				else
				{
					生成開始L.ForeColor = Color.Blue;
					生成開始.ForeColor = Color.Blue;
				}
				if (item.T2.BYO == s_inp.T2.BYO)
				{
					生成確定L.ForeColor = Color.Red;
					生成確定.ForeColor = Color.Red;
				}
				else
				{
					生成確定L.ForeColor = Color.Blue;
					生成確定.ForeColor = Color.Blue;
				}
				if (item.T3.BYO == s_inp.T3.BYO)
				{
					消滅開始L.ForeColor = Color.Red;
					消滅開始.ForeColor = Color.Red;
				}
				else
				{
					消滅開始L.ForeColor = Color.Blue;
					消滅開始.ForeColor = Color.Blue;
				}
				if (item.T4.BYO == s_inp.T4.BYO)
				{
					消滅確定L.ForeColor = Color.Red;
					消滅確定.ForeColor = Color.Red;
				}
				else
				{
					消滅確定L.ForeColor = Color.Blue;
					消滅確定.ForeColor = Color.Blue;
				}
			}
			else
			{
				存在期間GB.Enabled = false;
			}
			//
			//テキストNO（入力情報を表示、変更がある場合、色をblueに）設定
			//
			if (!s_image)
			{
				//
				//テキスト情報表示
				//
				件数.Text = "(件数:" + s_inp.al_name.Count.ToString() + ")";
				// s_no 0 means there are no texts; in mode 9 all text fields are red, as nothing
				// differs.
				if (s_no != 0)		//入力済みNO対象
				{
					// A slot after the last text, reached through 次, has no number yet. s_text.NO
					// becomes 0, so TEXTNO shows blank. For example, with 2 texts and s_no 3, NO
					// is cleared.
					if (s_no > s_inp.al_name.Count)        //次NOまでの枠
					{
						s_text.NO = 0;
						if (s_op == 9)
						{
							NOラベル.ForeColor = Color.Blue;
							TEXTNO.ForeColor = Color.Blue;
							件数.ForeColor = Color.Blue;
							テキストTB.ForeColor = Color.Blue;
						}
						else
						{
							テキストGB.Enabled = false;
						}
					}
					else
					{
						// s_text takes the number and value of the working text at s_no - 1.
						text = (Program.TEXT)s_inp.al_name[s_no - 1];
						s_text.NO = text.NO;
						s_text.VALUE = text.VALUE;
						if (s_op == 9)
						{
							NOラベル.ForeColor = Color.Blue;
							TEXTNO.ForeColor = Color.Blue;
							件数.ForeColor = Color.Blue;
							テキストTB.ForeColor = Color.Blue;
							// The fields are first set to blue, then turned red only when the
							// stored entry has a text at the same position with the same value.
							if (item.al_name.Count >= s_no)
							{
								manage = (Program.TEXT)item.al_name[s_no - 1];
								if (manage.VALUE == text.VALUE)
								{
									NOラベル.ForeColor = Color.Red;
									TEXTNO.ForeColor = Color.Red;
									件数.ForeColor = Color.Red;
									テキストTB.ForeColor = Color.Red;
								}
							}
						}
						else
						{
							テキストGB.Enabled = false;
						}
					}
				}
				else if(s_op == 9)
				{
					// In mode 9 with no texts, the text fields are drawn red.
					NOラベル.ForeColor = Color.Red;
					TEXTNO.ForeColor = Color.Red;
					件数.ForeColor = Color.Red;
					テキストTB.ForeColor = Color.Red;
				}
				else
				{
					テキストGB.Enabled = false;
				}
				//
				//テキスト（入力情報を表示）設定
				//
				if (s_text.NO == 0)
					TEXTNO.Text = "";
				else
					TEXTNO.Text = s_text.NO.ToString();
				// When no prompt is pending, the box is reloaded from s_text and its text is
				// recorded as the new baseline for change checks.
				if (s_old_true == false)    //未確定以外
				{
					テキストTB.Text = s_text.VALUE;
					s_old_テキスト = テキストTB.Text;
				}
			}
			else
			{
				テキストGB.Enabled = false;
			}
			//
			//線・面入力設定
			//
			if (s_op == 10)		//線･面情報
			{
				座標戻し.Enabled = true;
				データクリア.Enabled = true;
				//
				//座標戻し(入力されていない設定)
				//
				if (s_inp.al_pos.Count == 0)	//初期状態設定
				{
					// With an empty coordinate list in mode 10, no end point can exist, so the end
					// flag is cleared.
					s_line_end = false;
				}
			}
			else
			{
				線面入力GB.Enabled = false;
			}
			//
			//属性表示
			//
			if (s_line == false)
			{
				// The radio buttons and fill box are set from the flags; a non-line entry falls
				// back to line display.
				線指定.Checked = true;
				塗りつぶし.Checked = false;
			}
			else if (s_face == false)
			{
				線指定.Checked = true;
				塗りつぶし.Checked = false;
			}
			else
			{
				面指定.Checked = true;
				if (s_face_fill)
					塗りつぶし.Checked = true;
				else
					塗りつぶし.Checked = false;
			}
			// The attribute code is recomputed on every Paint from the current flags and
			// coordinates.
			set_attr();
			//リンクデータの場合、チェックON
			if (s_image)
			{
				// The link button is checked and highlighted only for a link entry that already
				// has a file name.
				if (s_inp.file_name != "")
				{
					リンクCB.Checked = true;
					if (リンクCB.ForeColor != SystemColors.Highlight)
						リンクCB.ForeColor = SystemColors.Highlight;
				}
				else
				{
					リンクCB.Checked = false;
					if (リンクCB.ForeColor != SystemColors.ControlText)
						リンクCB.ForeColor = SystemColors.ControlText;
				}
			}
			else
			{
				リンクCB.Checked = false;
				if (リンクCB.ForeColor != SystemColors.ControlText)
					リンクCB.ForeColor = SystemColors.ControlText;
			}
			// Records the font size text so the ValueChanged that Paint may raise does not re-run
			// the range check.
			s_old_フォントサイズUD = フォントサイズUD.Text;
			// The map is redrawn on every Paint so it reflects the working copy; the main form's
			// s_me flag is false only during that call.
			sydaVia.Form_sydaVia.s_me = false;
			sydaVia.Form_sydaVia.all_disp();
			sydaVia.Form_sydaVia.s_me = true;
		}
		/// <summary>
		/// データ変更画面ID表示設定
		/// </summary>
		public void set_listbox()
		{
			int i_cnt, i_cnt1, i_cnt2;			//位置ワーク
			string st_data_class;		//ワーク
			string st_mojiretu;			//テキスト

			// Receives the comma-separated IDs of the base display pattern.
			ArrayList al_str = new ArrayList();
			Program.INP_MANAGE  manage;	//IOCLASSSSSデータ
			Program.DISP_PATTERN  pttn;	//IOCLASSS表示パターンワーク
			Program.L l = Program.L.GetInstance();
			//
			//IDリスト設定
			//
			if (ID.SelectedIndex == -1)
				st_data_class = null;
			else
				st_data_class = ((string)ID.SelectedItem).Substring(0, 2);
			// The current selection's two-character class was saved before clearing, and it is
			// reselected at the end if it is still listed.
			ID.Items.Clear();
			// With no base pattern, every ID from l.al_ID is listed except deleted ones, those
			// with nonzero i_C, those in l.al_助け合いID, and, while a menu detail form is open, all
			// but its ID.
			if (l.st_BASE_PATTERN == "")
			{
				//
				//表示パターン設定時以外
				//
				foreach (Program.INP_MANAGE items in l.al_ID)
				{
					// DELETE 1 marks a deleted ID.
					if (items.DELETE == 1)     //削除データ
						continue;
					if (items.i_C != 0)    //2次元取込データは表示しない。
						continue;
					//
					//助け合いおよび表示対象画面外
					//
					i_cnt = 0;
					// IDs in l.al_助け合いID are skipped.
					foreach (string ws in l.al_助け合いID)
					{
						if (ws == items.ID)
						{
							i_cnt = 1;
							break;
						}
					}
					if (i_cnt == 1)
						continue;
					// While the main form has a menu detail open, only that detail's ID is
					// offered.
					if (sydaVia.Form_sydaVia.s_メニュー明細 != null)
					{
						if (sydaVia.Form_sydaVia.s_メニュー明細.ID != items.ID)
							continue;
					}
					// Entries take the form "ID name"; the first two characters are read back as
					// the class.
					ID.Items.Add(items.ID + " " + items.MEISYO);
				}
			}
			else
			{
				//
				//表示パターン設定時
				//
				for (i_cnt = 0; i_cnt < l.al_PATTERN.Count; i_cnt++)
				{
					//
					//パターン検索
					//
					pttn = (Program.DISP_PATTERN)l.al_PATTERN[i_cnt];
					// Only the first pattern whose name matches the base pattern is used, because
					// the loop breaks after it.
					if (l.st_BASE_PATTERN == pttn.NAME)
					{
						// IDs come in pattern order, filtered by the open menu detail just like
						// the list above.
						Program.Sep_String_to_Array(pttn.PATTERN, al_str);		//カンマ切り出し処理
						//
						//表示IDリスト設定
						//
						foreach (string ws in al_str)
						{
							//
							//表示対象画面外
							//
							if (sydaVia.Form_sydaVia.s_メニュー明細 != null)
							{
								if (sydaVia.Form_sydaVia.s_メニュー明細.ID != ws)
									continue;
							}
							ID.Items.Add(ws);
						}
						//
						//2文字を略称で等置換
						//
						for (i_cnt1 = 0; i_cnt1 < ID.Items.Count; i_cnt1++)
						{
							// A bare ID is replaced in place by "ID name" when l.al_ID has it. IDs
							// with no match stay bare.
							st_mojiretu = ID.Items[i_cnt1].ToString();
							for (i_cnt2 = 0; i_cnt2 < l.al_ID.Count; i_cnt2++)
							{
								manage = (Program.INP_MANAGE)l.al_ID[i_cnt2];
								if (st_mojiretu == manage.ID)
								{
									st_mojiretu = st_mojiretu + " " + manage.MEISYO;
									ID.Items.RemoveAt(i_cnt1);
									ID.Items.Insert(i_cnt1, st_mojiretu);
								}
							}
						}
						// Ends the pattern search after the first match.
						break;
					}
				}
			}
			//
			//ID指定設定
			//
			if (st_data_class != null)
			{
				// Reselects by prefix, which raises ID_SelectedIndexChanged and so resets the text
				// font.
				for (i_cnt = 0; i_cnt < ID.Items.Count; i_cnt++)
				{
					st_mojiretu = ID.Items[i_cnt].ToString().Substring(0, 2);
					if (st_data_class == st_mojiretu)                //IOCLASSS名一致
					{
						ID.SelectedIndex = i_cnt;
						break;
					}
				}
			}
        }
		/// <summary>
		/// 設定変更処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void データ変更_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// e is in form client coordinates. Each block below tests it against one group box's
			// bounds, inclusive on every edge, and the first hit wins.
			Program.L l = Program.L.GetInstance();
			//
			//入力状態のデータによりメッセージ表示
			//
			if ((sydaVia.Form_sydaVia.s_pos != -1) && (sydaVia.Form_sydaVia.s_pos != s_pos))
			{
				// Another entry's dialog was active. Its mode is reset to display-only before this
				// dialog takes over Form_sydaVia.s_pos.
				RESET();
			}
			// A click first resets the mode of any other entry's active dialog, then claims the
			// active role for this entry.
			sydaVia.Form_sydaVia.s_pos = s_pos;
			//
			//基点クリック処理
			//
			if ((基点GB.Location.X <= e.X) && 
				((基点GB.Location.X + 基点GB.Size.Width) >= e.X) && 
				(基点GB.Location.Y <= e.Y) && 
				((基点GB.Location.Y + 基点GB.Size.Height) >= e.Y))
			{
				// Every mode switch is refused while the emoji picker is open.
				if (s_絵文字選択 != null)
				{
					MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
					return;
				}
				// While the prompt is open the flag is true, so Paint keeps the typed text. Cancel
				// leaves it true and keeps the mode; OK clears it so the next Paint reloads the
				// box from s_text.
				if (s_old_テキスト != テキストTB.Text)
				{
					s_old_true = true;
					DialogResult dri = MessageBox.Show("テキストが変更されています。データを無視しますか？", "データ確認",
							MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
					if (dri == DialogResult.Cancel)
						return;
					s_old_true = false;
				}
						// Mode 1 enables the basis point group, and focus returns to the main
						// form, where a point click supplies the new basis point.
						s_op = 1;
						基点GB.Enabled = true;
						基点GB.ForeColor = Color.Red;
						sydaVia.Form_sydaVia.all_disp();
						Invalidate();
						sydaVia.Form_sydaVia.Focus();
				return;
			}
			//
			//対象ID選択クリック処理
			//
			if ((IDGB.Location.X <= e.X) && 
				((IDGB.Location.X + IDGB.Size.Width) >= e.X) && 
				(IDGB.Location.Y <= e.Y) && 
				((IDGB.Location.Y + IDGB.Size.Height) >= e.Y))
			{
				// While a menu detail restricts the list to one ID, the ID group cannot be chosen.
				if (sydaVia.Form_sydaVia.s_メニュー明細 != null)
					return;
				if (s_絵文字選択 != null)
				{
					MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
					return;
				}
				if (s_old_テキスト != テキストTB.Text)
				{
					s_old_true = true;
					DialogResult dri = MessageBox.Show("テキストが変更されています。データを無視しますか？", "データ確認",
							MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
					if (dri == DialogResult.Cancel)
						return;
					s_old_true = false;
				}
					s_op = 3;
					IDGB.Enabled = true;
					IDGB.ForeColor = Color.Red;
					sydaVia.Form_sydaVia.all_disp();
					Invalidate();
				return;
			}
			//
			//存在期間クリック処理
			//
			if ((存在期間GB.Location.X <= e.X) && 
				((存在期間GB.Location.X + 存在期間GB.Size.Width) >= e.X) && 
				(存在期間GB.Location.Y <= e.Y) && 
				((存在期間GB.Location.Y + 存在期間GB.Size.Height) >= e.Y))
			{
				// With timeline management off, the period group cannot be chosen.
				if (l.b_時系列 == false)
					return;
				if (s_絵文字選択 != null)
				{
					MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
					return;
				}
				if (s_old_テキスト != テキストTB.Text)
				{
					s_old_true = true;
					DialogResult dri = MessageBox.Show("テキストが変更されています。データを無視しますか？", "データ確認",
							MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
					if (dri == DialogResult.Cancel)
						return;
					s_old_true = false;
				}
					s_op = 4;
					存在期間GB.Enabled = true;
					存在期間GB.ForeColor = Color.Red;
					sydaVia.Form_sydaVia.all_disp();
					Invalidate();
				return;
			}
			//
			//テキスト入力クリック処理
			//
			if ((テキストGB.Location.X <= e.X) && 
				((テキストGB.Location.X + テキストGB.Size.Width) >= e.X) && 
				(テキストGB.Location.Y <= e.Y) && 
				((テキストGB.Location.Y + テキストGB.Size.Height) >= e.Y))
			{
				//
				//リンクデータとして処理されています。
				//
				if (s_image)
				{
					// A link entry that has a file refuses text editing. Link mode without a file
					// is dropped, so the entry becomes text again.
					if (s_file != null)
					{
						MessageBox.Show("リンクデータとして処理されています。", "エラー");
						return;
					}
					s_image = false;
				}
				if (s_絵文字選択 != null)
				{
					MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
					return;
				}
				if (s_old_テキスト != テキストTB.Text)
				{
					s_old_true = true;
					DialogResult dri = MessageBox.Show("テキストが変更されています。データを無視しますか？", "データ確認",
							MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
					if (dri == DialogResult.Cancel)
						return;
					s_old_true = false;
				}
					s_old_true = false;
					// Mode 9 enables text editing; Paint starts colouring the text fields.
					s_op = 9;
					テキストGB.Enabled = true;
					テキストGB.ForeColor = Color.Red;
					sydaVia.Form_sydaVia.all_disp();
					Invalidate();
				return;
			}
			//
			//線・面入力クリック処理
			//
			if ((線面入力GB.Location.X <= e.X) && 
				((線面入力GB.Location.X + 線面入力GB.Size.Width) >= e.X) && 
				(線面入力GB.Location.Y <= e.Y) && 
				((線面入力GB.Location.Y + 線面入力GB.Size.Height) >= e.Y))
			{
				//
				//リンクデータとして処理されています。
				//
				if (s_image)
				{
					if (s_file != null)
					{
						MessageBox.Show("リンクデータとして処理されています。", "エラー");
						return;
					}
					s_image = false;
				}
				if (s_絵文字選択 != null)
				{
					MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
					return;
				}
				if (s_old_テキスト != テキストTB.Text)
				{
					s_old_true = true;
					DialogResult dri = MessageBox.Show("テキストが変更されています。データを無視しますか？", "データ確認",
							MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
					if (dri == DialogResult.Cancel)
						return;
					s_old_true = false;
				}
					// Mode 10 enables the line and face buttons, and focus returns to the main
					// form, where points are added.
					s_op = 10;
					線面入力GB.Enabled = true;
					線面入力GB.ForeColor = Color.Red;
					sydaVia.Form_sydaVia.all_disp();
					Invalidate();
					sydaVia.Form_sydaVia.Focus();
				return;
			}
        }
		/// <summary>
		/// 基点緯度入力処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 基点緯度_TextChanged(object sender, System.EventArgs e)
		{
			//
			//入力チェック
			//
			string st_work;
			//
			//半角文字数字チェックなし（入力中に半角チェックするとデリートできなくなる）
			//
			Program.COORDINATE coord = new Program.COORDINATE();
			// Every keystroke is checked with INP_DEGREE_CHECK(1), which returns a message or
			// null. On error s_基点緯度 and s_inp.IDO keep their last valid values.
			coord.MOJI = 基点緯度.Text;
			st_work = coord.INP_DEGREE_CHECK(1);	//緯度
			if(st_work != null)
			{
				//
				//表示画面エラーメッセージ
				//
				MessageBox.Show("基点緯度エラー(" + st_work + ")。", "エラー");
				return;
			}
			//
			//変更情報変数
			//
			s_基点緯度 = 基点緯度.Text;
			// Only accepted text updates the working point, which is in units of 1/10000 second,
			// and redraws the map.
			s_inp.IDO.BYO10000 = coord.BYO10000;
			sydaVia.Form_sydaVia.all_disp();	//再表示
			Invalidate();
		}
		/// <summary>
		/// 同上 経度
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 基点経度_TextChanged(object sender, System.EventArgs e)
		{
			//
			//同上
			//
			string st_mojiretu;
			Program.COORDINATE coord = new Program.COORDINATE();
			coord.MOJI = 基点経度.Text;
			// Same as latitude, with check kind 2 for longitude.
			st_mojiretu = coord.INP_DEGREE_CHECK(2);	//経度
			if(st_mojiretu != null)
			{
				MessageBox.Show("基点経度エラー(" + st_mojiretu + ")。", "エラー");
				return;
			}
			s_基点経度 = 基点経度.Text;
			s_inp.KEIDO.BYO10000 = coord.BYO10000;
			sydaVia.Form_sydaVia.all_disp();	//再表示
			Invalidate();
		}
		/// <summary>
		/// アイコンボタン処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void アイコンボタン_Click(object sender, System.EventArgs e)
		{
			// An icon and texts are exclusive: the picker opens only when there are no working
			// texts and no emoji picker is open.
			Program.L l = Program.L.GetInstance();
			//
			//絵文字選択中はエラーにする
			//
			if (s_絵文字選択 != null)
			{
				MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
				return;
			}
			//
			//テキスト設定済みはエラーにする
			//
			if (s_inp.al_name.Count > 0)
			{
				MessageBox.Show("テキストが設定されています。", "エラー");
				return;
			}
			if (s_old_テキスト != テキストTB.Text)
			{
				s_old_true = true;
				DialogResult dri = MessageBox.Show("テキストが変更されています。データを無視しますか？", "データ確認",
						MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				if (dri == DialogResult.Cancel)
					return;
				s_old_true = false;
			}
			//
			//アイコン選択画面呼出表示
			//
			アイコン選択 set_icon_form = new アイコン選択();
			set_icon_form.s_link = 2;				//変数渡し元
			set_icon_form.s_データ変更 = this;
			// The picker opens at the button's screen corner, or 700 pixels further left when it
			// would pass l.p_max_size.X. For example, a button at X 1500 with a 1920 limit gives
			// 2200 > 1920, so X becomes 800.
			if (アイコンボタン.PointToScreen(new Point(0, 0)).X + 700 > l.p_max_size.X)
			{
				set_icon_form.s_location = new Point(アイコンボタン.PointToScreen(new Point(0, 0)).X - 700,
					アイコンボタン.PointToScreen(new Point(0, 0)).Y - 1);
			}
			else
			{
				set_icon_form.s_location = new Point(アイコンボタン.PointToScreen(new Point(0, 0)).X - 1,
					アイコンボタン.PointToScreen(new Point(0, 0)).Y - 1);
			}
			// TopMost is off during ShowDialog so the modal window is not hidden behind this form,
			// and it is restored afterwards.
			TopMost = false;
			set_icon_form.ShowDialog();
			TopMost = true;
		}
		/// <summary>
		/// 対象ID選択変更処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();
			// A cleared selection (-1) is ignored.
			if (ID.SelectedIndex != -1)
			{
				s_inp.data_class = ((string)ID.SelectedItem).Substring(0, 2);
				foreach (Program.INP_MANAGE mng in l.al_ID)
				{
					// The class match is case-sensitive under the current culture and stops at the
					// first match.
					if (string.Compare(mng.ID, s_inp.data_class, 
							false, System.Globalization.CultureInfo.CurrentCulture) == 0)
					{
						//
						//編集領域設定
						//
						if (l.b_テキスト入力フォント変更)
						{
							テキストTB.Font = new Font(mng.FONT_NAME, 
								(float)l.s_TEXT_POINT, mng.FONT_STYLE);
							テキストTB.ForeColor = mng.brush.Color;
						}
						else
						{
							テキストTB.Font = new Font(mng.FONT_NAME, 9, mng.FONT_STYLE);
							// With font change off, the box takes the form's colour here. Paint,
							// triggered by the Invalidate below, then applies the ID colour.
							テキストTB.ForeColor = ForeColor;
						}
						break;
					}
				}
				sydaVia.Form_sydaVia.all_disp();	//再表示
				Invalidate();
			}
		}
		/// <summary>
		/// 生成開始入力処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 生成開始_DoubleClick(object sender, System.EventArgs e)
		{
			// The picker type follows l.b_和歴入力. It receives this form and the field name, and it
			// opens at the box's screen corner less one pixel.
			Program.L l = Program.L.GetInstance();
			//
			//生成開始入力
			//
			s_datetime = 生成開始.Text;
			if (l.b_和歴入力)
			{
				和歴入力 set_datetime_form1 = new 和歴入力();
				set_datetime_form1.s_link = 2;				//変数渡し元
				set_datetime_form1.s_データ変更 = this;
				set_datetime_form1.s_item = "生成開始";
				set_datetime_form1.s_location = new Point(生成開始.PointToScreen(new Point(0,0)).X-1,
					生成開始.PointToScreen(new Point(0,0)).Y-1);
				TopMost = false;
				set_datetime_form1.ShowDialog();
				TopMost = true;
			}
			else
			{
				日時選択 set_datetime_form2 = new 日時選択();
				set_datetime_form2.s_link = 2;				//変数渡し元
				set_datetime_form2.s_データ変更 = this;
				set_datetime_form2.s_item = "生成開始";
				set_datetime_form2.s_location = new Point(生成開始.PointToScreen(new Point(0,0)).X-1,
					生成開始.PointToScreen(new Point(0,0)).Y-1);
				TopMost = false;
				set_datetime_form2.ShowDialog();
				TopMost = true;
			}
			// Copying the result back raises TextChanged, which re-validates all four dates.
			生成開始.Text = s_datetime;
		}
		/// <summary>
		/// 生成開始入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 生成開始_TextChanged(object sender, System.EventArgs e)
		{
			//
			//入力チェック
			//
			日付チェック();
			// Each edit of any period box re-validates all four dates through 日付チェック, then
			// repaints so Paint recolours them.
			Invalidate();
		}
		/// <summary>
		/// 生成確定入力処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 生成確定_DoubleClick(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();
			//
			//生成確定入力
			//
			s_datetime = 生成確定.Text;
			if (l.b_和歴入力)
			{
				和歴入力 set_datetime_form1 = new 和歴入力();
				set_datetime_form1.s_link = 2;				//変数渡し元
				set_datetime_form1.s_データ変更 = this;
				set_datetime_form1.s_item = "生成確定";
				set_datetime_form1.s_location = new Point(生成確定.PointToScreen(new Point(0,0)).X-1,
					生成確定.PointToScreen(new Point(0,0)).Y-1);
				TopMost = false;
				set_datetime_form1.ShowDialog();
				TopMost = true;
			}
			else
			{
				日時選択 set_datetime_form2 = new 日時選択();
				set_datetime_form2.s_link = 2;				//変数渡し元
				set_datetime_form2.s_データ変更 = this;
				set_datetime_form2.s_item = "生成確定";
				set_datetime_form2.s_location = new Point(生成確定.PointToScreen(new Point(0,0)).X-1,
					生成確定.PointToScreen(new Point(0,0)).Y-1);
				TopMost = false;
				set_datetime_form2.ShowDialog();
				TopMost = true;
			}
			生成確定.Text = s_datetime;
			//
			//入力チェック
			//
			日付チェック();
			// The other three DoubleClick handlers follow the same sequence for their own field.
			Invalidate();
		}
		/// <summary>
		/// 生成確定入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 生成確定_TextChanged(object sender, System.EventArgs e)
		{
			//
			//入力チェック
			//
			日付チェック();
			Invalidate();
		}
		/// <summary>
		/// 消滅開始入力処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 消滅開始_DoubleClick(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();
			//
			//消滅開始入力
			//
			s_datetime = 消滅開始.Text;
			if (l.b_和歴入力)
			{
				和歴入力 set_datetime_form1 = new 和歴入力();
				set_datetime_form1.s_link = 2;				//変数渡し元
				set_datetime_form1.s_データ変更 = this;
				set_datetime_form1.s_item = "消滅開始";
				set_datetime_form1.s_location = new Point(消滅開始.PointToScreen(new Point(0,0)).X-1,
					消滅開始.PointToScreen(new Point(0,0)).Y-1);
				TopMost = false;
				set_datetime_form1.ShowDialog();
				TopMost = true;
			}
			else
			{
				日時選択 set_datetime_form2 = new 日時選択();
				set_datetime_form2.s_link = 2;				//変数渡し元
				set_datetime_form2.s_データ変更 = this;
				set_datetime_form2.s_item = "消滅開始";
				set_datetime_form2.s_location = new Point(消滅開始.PointToScreen(new Point(0,0)).X-1,
					消滅開始.PointToScreen(new Point(0,0)).Y-1);
				TopMost = false;
				set_datetime_form2.ShowDialog();
				TopMost = true;
			}
			消滅開始.Text = s_datetime;
			//
			//入力チェック
			//
			日付チェック();
			Invalidate();
		}
		/// <summary>
		/// 消滅開始入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 消滅開始_TextChanged(object sender, System.EventArgs e)
		{
			//
			//入力チェック
			//
			日付チェック();
			Invalidate();
		}
		/// <summary>
		/// 消滅確定入力処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 消滅確定_DoubleClick(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();
			//
			//消滅確定入力
			//
			s_datetime = 消滅確定.Text;
			if (l.b_和歴入力)
			{
				和歴入力 set_datetime_form1 = new 和歴入力();
				set_datetime_form1.s_link = 2;				//変数渡し元
				set_datetime_form1.s_データ変更 = this;
				set_datetime_form1.s_item = "消滅確定";
				set_datetime_form1.s_location = new Point(消滅確定.PointToScreen(new Point(0,0)).X-1,
					消滅確定.PointToScreen(new Point(0,0)).Y-1);
				TopMost = false;
				set_datetime_form1.ShowDialog();
				TopMost = true;
			}
			else
			{
				日時選択 set_datetime_form2 = new 日時選択();
				set_datetime_form2.s_link = 2;				//変数渡し元
				set_datetime_form2.s_データ変更 = this;
				set_datetime_form2.s_item = "消滅確定";
				set_datetime_form2.s_location = new Point(消滅確定.PointToScreen(new Point(0,0)).X-1,
					消滅確定.PointToScreen(new Point(0,0)).Y-1);
				TopMost = false;
				set_datetime_form2.ShowDialog();
				TopMost = true;
			}
			消滅確定.Text = s_datetime;
			//
			//入力チェック
			//
			日付チェック();
			Invalidate();
		}
		/// <summary>
		/// 消滅確定入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 消滅確定_TextChanged(object sender, System.EventArgs e)
		{
			//
			//入力チェック
			//
			日付チェック();
			Invalidate();
		}
		/// <summary>
		/// テキストNO入力処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TEXTNO_TextChanged(object sender, System.EventArgs e)
		{
			// A blank NO is stored as 0, and テキスト確定 then appends at the end. A number, even a
			// fractional one, is kept as is: 1.5 inserts between NO 1 and NO 2 on confirm.
			float ws;
			//
			//リンクデータとして処理されています。
			//
			try
			{
				// A link entry with a file refuses number input; link mode without a file is
				// dropped.
				if (s_image)
				{
					if (s_file != null)
					{
						MessageBox.Show("リンクデータとして処理されています。", "エラー");
						return;
					}
					s_image = false;
				}
				//
				//数値領域チェック
				//
				if (TEXTNO.Text.Trim() == "")
				{
					s_text.NO = 0;
				}
				else
				{
					// Convert.ToSingle uses the current culture and throws on non-numeric text;
					// the catch shows a message and leaves s_text.NO unchanged.
					ws = Convert.ToSingle(TEXTNO.Text);
					s_text.NO = ws;
				}
			}
			catch
			{
				MessageBox.Show("「NO」が数値以外です。", "エラー");
			}
		}
		/// <summary>
		/// テキスト入力処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void テキスト_TextChanged(object sender, System.EventArgs e)
		{
			// This handler also fires when Paint assigns the box. It shows an error and stops
			// while an icon is set, because icons and texts are exclusive.
			if ((s_inp.flag & 4) == 4)
			{
				MessageBox.Show("アイコンが設定されています。", "エラー");
				return;
			}
			string st_work;	//省略文字チェック用
			s_old_true = false;
			//
			//リンクデータとして処理されています。
			//
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			//
			//入力チェック
			//
			string st_text = テキストTB.Text;
			// Check_omit_CHAR_TEXT returns a message when the text breaks its rules and may change
			// st_text through ref. The changed text is put back, which raises this handler again
			// on the new text.
			st_work = Program.Check_omit_CHAR_TEXT(ref st_text);
			if(st_work != null)
			{
				//
				//表示画面エラーメッセージ
				//
				MessageBox.Show("テキスト禁止文字です。(" + st_work + ")", "エラー");
				テキストTB.Text = st_text;
				return;
			}
			// s_text always gets the value. When a text exists at s_no, the working list entry is
			// updated live; a new slot past the end only reaches the list on confirm.
			s_text.VALUE = テキストTB.Text;
			if (s_inp.al_name.Count == 0)
				return;
			if (s_no <= s_inp.al_name.Count)
			{
				Program.TEXT wtext = (Program.TEXT)s_inp.al_name[s_no - 1];
				wtext.VALUE = テキストTB.Text;
			}
			Invalidate();
		}
		/// <summary>
		/// テキスト追加処理
		/// </summary>
		/// <param name="ws"></param>
		public void Set_TEXT(string ws)
		{
			// Appends ws to the box, which also raises テキスト_TextChanged. It then updates s_text
			// and, when s_no is in range, the working text.
			テキストTB.Text = テキストTB.Text + ws;
			s_text.VALUE = テキストTB.Text;
			if (s_no > 0 && s_no <= s_inp.al_name.Count)
			{
				Program.TEXT wtext = (Program.TEXT)s_inp.al_name[s_no - 1];
				wtext.VALUE = テキストTB.Text;
			}
		}
		/// <summary>
		/// 前テキスト処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 前テキスト_Click(object sender, System.EventArgs e)
		{
			s_old_true = false;
			//
			//リンクデータとして処理されています。
			//
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			//
			//存在チェック
			//
			if (s_inp.al_name.Count == 0)
			{
				// Moving back needs at least one text and a position above 1.
				MessageBox.Show("テキストデータが設定されていません。", "エラー");
				return;
			}
			//
			//先頭NO
			//
			if (s_no <= 1)
			{
				MessageBox.Show("テキストの先頭です。", "エラー");
				return;
			}
			//
			//NO設定
			//
			s_no--;
			s_old_true = false;	//未確定処理停止 
			// Repaint loads the previous text through s_no - 1.
			Invalidate();
		}
		/// <summary>
		/// 次テキスト処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 次テキスト_Click(object sender, System.EventArgs e)
		{
			s_old_true = false;
			//
			//リンクデータとして処理されています。
			//
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			//
			//存在チェック
			//
			if (s_no < s_inp.al_name.Count)
			{
				// Within the list, 次 only advances the position.
				s_no++;
				Invalidate();
				return;
			}
			//
			//本来ここは追加だが、ワーク領域のみ設定。未確定で。
			//
			s_no = s_inp.al_name.Count + 1;
			s_old_true = false;
			テキストTB.Text = "";
			Invalidate();
		}

		/// <summary>
		/// フォントサイズUD_ValueChanged sets the text box font size, which is shared through
		/// l.s_TEXT_POINT.
		/// </summary>
		private void フォントサイズUD_ValueChanged(object sender, EventArgs e)
		{
			int ws;
			Program.L l = Program.L.GetInstance();
			//
			//同じNUMERICの場合、チェック不要
			//
			if (s_old_フォントサイズUD != フォントサイズUD.Text)
			{
				// The value must be an integer from 3 to 100; any failure shows the same message
				// and keeps the previous size.
				if (フォントサイズUD.Text.Trim() == "")
				{
					MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
					return;
				}
				try
				{
					ws = Convert.ToInt32(フォントサイズUD.Text);
				}
				catch
				{
					MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
					return;
				}
				if (ws < 3 || ws > 100)
				{
					MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
					return;
				}
			}
			// Stored in shared state, which Paint reads for the text box font.
			l.s_TEXT_POINT = (int)フォントサイズUD.Value;
			Invalidate();
		}
		/// <summary>
		/// 絵文字選択処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 絵文字選択B_Click(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// An ID must be selected, because the picker is given its two-character class.
			if (ID.SelectedIndex == -1)
			{
				MessageBox.Show("IDを選択して下さい。", "エラー");
				return;
			}
			//
			//ユーザーフォントチェック
			//
			if(テキストTB.Font.Name != l.st_userfont)
			{
				// A font mismatch only warns; the picker still opens.
				MessageBox.Show("処理IDは、絵文字フォントになっておりません。\n" + 
						"IDフォント=" + テキストTB.Font.Name + "\n" +
						"絵文字フォント=" + l.st_userfont, "警告");
			}
			//
			//前回選択確認
			//
			if (l.st_前回絵文字 == "" && テキストTB.Text != "")
			{
				// When no previous emoji is remembered, the first character of the box is looked
				// up in l.al_userchar and becomes the remembered one.
				foreach (Program.EMOJI emoji in l.al_userchar)
				{
					if (emoji.emoji == テキストTB.Text.Substring(0, 1))
					{
						l.st_前回絵文字 = emoji.emoji;
						break;
					}
				}
			}
			// Only one picker exists per dialog; a second click focuses it. It opens to the right
			// of the form, or 396 pixels left of it when it would pass l.p_max_size.X.
			if (s_絵文字選択 == null)
			{
				s_絵文字選択 = new 絵文字選択();
				//
				//呼び出し表示位置設定
				//
				if (Location.X + Size.Width + 396 > l.p_max_size.X)
				{
					s_絵文字選択.s_location = new Point(Location.X - 396, Location.Y);
				}
				else
				{
					s_絵文字選択.s_location = new Point(Location.X + Size.Width, Location.Y);
				}
				s_絵文字選択.s_link = 2;				//変数渡し元
				s_絵文字選択.s_データ変更 = this;
				// The picker gets the selected ID's two-character class.
				s_絵文字選択.s_ID = ((string)ID.SelectedItem).Substring(0, 2);
				s_絵文字選択.Show();
			}
			else
			{
				s_絵文字選択.Focus();
			}
			sydaVia.Form_sydaVia.all_disp();	//再表示
			Invalidate();
		}
		/// <summary>
		/// 詳細設定処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 詳細設定B_Click(object sender, System.EventArgs e)
		{
			// det.alpha -1 means no detail settings yet. On first open, colour, font and scale
			// limits are seeded from the management record: ATTR 2 to 4 for colour and ATTR 6 and
			// 7 for scale. alpha itself is left for the dialog.
			Program.L l = Program.L.GetInstance();
			//
			//初回は、標準値に現在値設定
			//
			if (s_inp.det.alpha == -1)
			{
				foreach (Program.INP_MANAGE mng in l.al_ID)
				{
					if (s_inp.data_class == mng.ID)
					{
						s_inp.det.red     = (short)mng.ATTR[2];
						s_inp.det.green   = (short)mng.ATTR[3];
						s_inp.det.blue    = (short)mng.ATTR[4];
						s_inp.det.FONT_NAME = mng.FONT_NAME;
						s_inp.det.FONT_SIZE = (short)mng.FONT_SIZE;
						s_inp.det.FONT_STYLE = mng.FONT_STYLE;
						s_inp.det.min_scale = mng.ATTR[6];
						s_inp.det.max_scale = mng.ATTR[7];
						break;
					}
				}
			}
			詳細設定 wform = new 詳細設定();
			wform.s_link = 2;				//変数渡し元
			wform.s_データ変更 = this;
			//
			//表示位置（画面右端を越える場合は左側）
			//
			if (詳細設定B.PointToScreen(new Point(0, 0)).X + 300 > l.p_max_size.X)
			{
				wform.s_location = new Point(詳細設定B.PointToScreen(new Point(0, 0)).X - 300,
					詳細設定B.PointToScreen(new Point(0, 0)).Y - 1);
			}
			else
			{
				wform.s_location = new Point(詳細設定B.PointToScreen(new Point(0, 0)).X - 1,
					詳細設定B.PointToScreen(new Point(0, 0)).Y - 1);
			}
			// TopMost is off during the modal dialog, then the map and this form are repainted
			// with any new details.
			TopMost = false;
			wform.ShowDialog();
			TopMost = true;
			sydaVia.Form_sydaVia.all_disp();	//再表示
			Invalidate();
		}
		/// <summary>
		/// テキスト確定処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void テキスト確定_Click(object sender, System.EventArgs e)
		{
			//
			//アイコンが設定済みの確認
			//
			Program.L l = Program.L.GetInstance(); 
			// Confirm is refused while an icon is set, and it closes an open emoji picker first.
			if ((s_inp.flag & 4) == 4)
			{
				MessageBox.Show("アイコンが設定されています。", "エラー");
				return;
			}
			//
			//絵文字選択の場合、終了
			//
			if (s_絵文字選択 != null)
			{
				s_絵文字選択.Close();
			}
			//
			//リンクデータの場合、エラー
			//
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			//
			//確定処理
			//
			s_old_true = false;
			// The baseline is updated before validation, so a later mode switch does not prompt
			// again even if the confirm below fails.
			s_old_テキスト = テキストTB.Text;
			//
			//入力チェック
			//
			if (TEXTNO.Text.Trim() == "" && テキストTB.Text.Trim() == "")
			{
				MessageBox.Show("テキスト情報を入力して下さい。", "エラー");
				return;
			}
			string st_text = テキストTB.Text;
			string st_work = Program.Check_omit_CHAR_TEXT(ref st_text);	//省略文字チェック用
			if (st_work != null)
			{
				//
				//表示画面エラーメッセージ
				//
				MessageBox.Show("テキスト禁止文字です。(" + st_work + ")", "エラー");
				テキストTB.Text = st_text;
				return;
			}
			//
			//テキスト情報設定
			//
			Program.TEXT text;
			// A blank NO appends at the end, renumbers, and selects the new last text.
			if (TEXTNO.Text.Trim() == "")
			{
				text = new Program.TEXT();
				text.VALUE = テキストTB.Text;
				s_inp.al_name.Add(text);
				reset_NO();		//NO再付番
				s_no = s_inp.al_name.Count;
				sydaVia.Form_sydaVia.all_disp();	//再表示
				Invalidate();
				return;
			}
			try
			{
				// For a number, the first text with a higher NO gets the new text inserted before
				// it, an equal NO has its text overwritten, and a number above every NO appends.
				// For example, with NOs 1 to 3, input 2 overwrites item 2, input 2.5 inserts and
				// becomes 3, and input 9 becomes 4.
				float numb = Convert.ToSingle(TEXTNO.Text);
				//
				//数値データーが大きい所まで検索
				//
				int cnt;
				for (cnt = 0; cnt < s_inp.al_name.Count; cnt++)
				{
					Program.TEXT manage = (Program.TEXT)s_inp.al_name[cnt];
					//
					//小さな数値の位置が見つかった場合、元位置上書きか挿入
					//
					if (manage.NO > numb)
					{
						text = new Program.TEXT();
						text.VALUE = テキストTB.Text;
						s_inp.al_name.Insert(cnt, text);
						reset_NO();		//NO再付番
						s_no = cnt + 1;
						sydaVia.Form_sydaVia.all_disp();	//再表示
						Invalidate();
						return;
					}
					//
					//数値が一緒の場合上書き
					//
					else if (manage.NO == numb)
					{
						// Overwriting keeps the existing numbers, so no renumbering is done.
						manage.VALUE = テキストTB.Text;
						s_no = cnt + 1;
						sydaVia.Form_sydaVia.all_disp();	//再表示
						Invalidate();
						return;
					}
				}
				//
				//対象が見つからない場合（大きな値）、最後に追加
				//
				text = new Program.TEXT();
				text.VALUE = テキストTB.Text;
				s_inp.al_name.Add(text);
				reset_NO();		//NO再付番
				// cnt equals the old Count here, so s_no points at the appended text.
				s_no = cnt + 1;
				sydaVia.Form_sydaVia.all_disp();	//再表示
				Invalidate();
			}
			catch
			{
				// Reached when TEXTNO is not a number; nothing is added.
				MessageBox.Show("入力「NO」が数値以外です。", "エラー");
			}
		}
		/// <summary>
		/// NO再付番（新規画面も設定可能）
		/// </summary>
		private void reset_NO()
		{
			// Numbers become positions 1 to n in list order, so a fractional NO used for insertion
			// is replaced by its position.
			s_old_true = false;
			for (int cnt = 0; cnt < s_inp.al_name.Count; cnt++)
			{
				Program.TEXT wtext = (Program.TEXT)s_inp.al_name[cnt];
				wtext.NO = cnt + 1;
			}
		}
		/// <summary>
		/// テキスト削除処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void テキスト削除_Click(object sender, System.EventArgs e)
		{
			// Deleting needs a numeric NO. A non-numeric NO lands in the catch below.
			try
			{
				//
				//リンクデータ　エラー処理
				//
				s_old_true = false;
				//
				//リンクデータとして処理されています。
				//
				if (s_image)
				{
					if (s_file != null)
					{
						MessageBox.Show("リンクデータとして処理されています。", "エラー");
						return;
					}
					s_image = false;
				}
				//
				//絵文字選択中はエラーにする
				//
				if (s_絵文字選択 != null)
				{
					MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
					return;
				}
				//
				//入力チェック
				//
				if (TEXTNO.Text.Trim() == "")
				{
					MessageBox.Show("削除「NO」を指定して下さい。", "エラー");
					return;
				}
				float numb = Convert.ToSingle(TEXTNO.Text);
				//
				//存在しない場合を除き、削除実施
				//
				for (int cnt = 0; cnt < s_inp.al_name.Count; cnt++)
				{
					// The list is kept in ascending NO order by reset_NO, so the first higher NO
					// ends the search as "not found".
					Program.TEXT wtext = (Program.TEXT)s_inp.al_name[cnt];
					if (wtext.NO > numb)
					{
						MessageBox.Show("削除「NO」が存在しません。", "エラー");
						return;
					}
					else if (wtext.NO == numb)
					{
						// The box must show exactly the stored text, so only the text currently
						// displayed can be deleted.
						if (string.Compare(wtext.VALUE, テキストTB.Text, 
								false, System.Globalization.CultureInfo.CurrentCulture) != 0)
						{
							MessageBox.Show("削除テキストが変更されています。", "エラー");
							Invalidate();
							return;
						}
						else
						{
							// After removal, numbers are closed up and the box is cleared.
							s_inp.al_name.RemoveAt(cnt);
							reset_NO();		//NO再付番
							テキストTB.Text = "";
							sydaVia.Form_sydaVia.all_disp();	//再表示
							Invalidate();
							return;
						}
					}
				}
				//
				//ループを抜けた場合、対象データが存在しない
				//
				MessageBox.Show("削除「NO」が存在しません。", "エラー");
			}
			catch
			{
				MessageBox.Show("削除「NO」が数値以外です。", "エラー");
			}
		}
		/// <summary>
		/// 線・面切り替え処理
		/// </summary>
		private void 線指定_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			//絵文字選択中はエラーにする
			//
			if (s_絵文字選択 != null)
			{
				// Only this radio button has a handler; checking 面指定 unchecks this one and so
				// raises it too.
				MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
				return;
			}
			if (線指定.Checked == true)
			{
				// The line or face flag follows the radio pair, then the attribute code is
				// recomputed and the map redrawn.
				s_face = false;
			}
			else
			{
				s_face = true;
			}
			set_attr();
			sydaVia.Form_sydaVia.all_disp();	//再表示
			sydaVia.Form_sydaVia.Focus();
		}
		/// <summary>
		/// 同上
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 塗りつぶし_CheckedChanged(object sender, System.EventArgs e)
		{
			//
			//リンクデータとして処理されています。
			//
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			// The fill flag changes the code between A3 and A4 for a face, and focus returns to
			// the main form.
			if (塗りつぶし.Checked == true)
			{
				s_face_fill = true;
			}
			else
			{
				s_face_fill = false;
			}
			set_attr();
			sydaVia.Form_sydaVia.all_disp();	//再表示
			sydaVia.Form_sydaVia.Focus();
		}
		/// <summary>
		/// 座標戻し処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 座標戻し_Click(object sender, System.EventArgs e)
		{
			// 座標戻し_Click removes the last point of the line or face.
			Program.ITI pos;			//座標ワーク
			Program.L l = Program.L.GetInstance();
			//
			//リンクデータとして処理されています。
			//
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			//
			//存在チェック
			//
			if (s_inp.al_pos.Count == 0)
			{
				// Stepping back needs at least one point.
				MessageBox.Show("座標データの入力が開始されていません。", "エラー");
				return;
			}
			//
			//座標入力クリック設定
			//
			s_戻しクリック = true;
			//
			//終了座標未設定の面の場合、最後の座標を基準座標に設定
			//
			if (s_line_end == false && s_face == true)
			{
				// For an unfinished face, the last point is converted into l.ML2_point by
				// CALC_座標変換 before it is removed.
				pos = (Program.ITI)s_inp.al_pos[s_inp.al_pos.Count - 1];
				Program.CALC_座標変換(ref l.ML2_point, pos);
			}
			//
			//座標最後をデリート
			//
			s_inp.al_pos.RemoveAt(s_inp.al_pos.Count - 1);
			// Any removal clears the end flag, so 変更 refuses until an end point is set again.
			s_line_end = false;	//座標戻しは、画像が出来ないので終了フラグをOFFにした
			sydaVia.Form_sydaVia.all_disp();	//再表示
			sydaVia.Form_sydaVia.Focus();
		}
		/// <summary>
		/// データクリア処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void データクリア_Click(object sender, System.EventArgs e){
			Program.L l = Program.L.GetInstance();

			//
			//リンクデータとして処理されています。
			//
			if (s_image)
			{
				if (s_file != null)
				{
					MessageBox.Show("リンクデータとして処理されています。", "エラー");
					return;
				}
				s_image = false;
			}
			//
			//存在チェック
			//
			if (s_inp.al_pos.Count > 0)
			{
				// Clearing asks for confirmation first. An empty list does nothing.
				DialogResult ret = MessageBox.Show("設定済み情報をクリアーします。", l.s001, 
						MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				if (ret == DialogResult.Cancel)
					return;
				// Clearing also resets the line and face flags, so attribute A1 follows on the
				// next set_attr.
				s_line_end = false;
				s_line = s_face = false;
				s_inp.al_pos.Clear();
				sydaVia.Form_sydaVia.all_disp();	//再表示
				sydaVia.Form_sydaVia.Focus();
			}
		}
		/// <summary>
		/// どの属性かの文字列作成
		/// </summary>
		private void set_attr()
		{
			//
			//どの文字コードかを判定
			//
			if (s_image)
				s_inp.al_attr[0] = "B1";
			else if (s_inp.al_pos.Count == 0)
				s_inp.al_attr[0] = "A1";
			else if (s_face == false)
				s_inp.al_attr[0] = "A2";
			else if (s_face_fill == false)
				s_inp.al_attr[0] = "A3";
			else
				s_inp.al_attr[0] = "A4";
			// Codes are chosen in this order: B1 for a link, A1 without points, A2 for a line, A3
			// for an unfilled face, A4 for a filled face. For example, three points, face mode and
			// fill off give A3. al_attr must already hold an element 0.
			s_inp.w_attr = (string)s_inp.al_attr[0];
		}
		/// <summary>
		/// 画面情報完了後、再度入力状態になります（変更なしとなる）
		/// </summary>
		public void RESET()
		{
			Program.L l = Program.L.GetInstance();
			// Clears this form's prompt flag, while the mode reset below targets the dialog of the
			// active entry.
			s_old_true = false;
			// RESET looks up the dialog through Form_sydaVia.s_pos, so it resets whichever entry is
			// active there, not necessarily this form.
			Program.INP_DATA wform = (Program.INP_DATA)l.al_DATA[sydaVia.Form_sydaVia.s_pos];
			// Mode 0 makes the next Paint of that dialog disable every group box. The main form's
			// s_pos must be valid, and its entry must have an open dialog.
			wform.form_データ変更.s_op = 0;
			wform.form_データ変更.Invalidate();
		}

		private void 平行移動_CheckedChanged(object sender, EventArgs e)
		{
			// The checkbox starts checked, so s_平行移動 is true unless the user unchecks it.
			if (平行移動.Checked == true)
				s_平行移動 = true;
			else
				s_平行移動 = false;
		}

		private void リンクCB_Click(object sender, EventArgs e)
		{
			string st_work;					//ワーク用
			Program.L l = Program.L.GetInstance();
			//
			//絵文字選択中はエラーにする
			//
			if (s_絵文字選択 != null)
			{
				MessageBox.Show("絵文字選択画面が表示されています。", "エラー");
				return;
			}
			//
			//リンクデータ選択
			//
			s_old_true = false;
			// Turning an entry into a link requires that it has no texts and no points. The link
			// flag is set before the picker opens and stays set even if no file is chosen.
			if (s_image == false)
			{
				if (s_inp.al_name.Count > 0)
				{
					MessageBox.Show("テキスト情報が入力されています。", "エラー");
					return;
				}
				if (s_inp.al_pos.Count > 0)
				{
					MessageBox.Show("線・面情報が入力されています。", "エラー");
					return;
				}
				s_image = true;
			}
			// The picker gets this form, and s_inp.file_name is read back after it closes.
			リンクファイル選択 toform = new リンクファイル選択();
			toform.s_proc = 2;
			toform.s_データ変更 = this;
			TopMost = false;
			toform.ShowDialog();
			TopMost = true;
			//
			//リンク情報の画像表示有りの場合、更新（削除・新規で更新していない）
			//
			Program.INP_DATA s_data = (Program.INP_DATA)l.al_DATA[s_pos];
			// An open viewer is replaced only when the file name changed. It is closed for a
			// non-image or extensionless file, and reopened for an image only under the same
			// conditions Load uses.
			if (s_data.form_データ変更.s_inp.form_画像表示 != null)
			{
				if (s_data.form_データ変更.s_inp.form_画像表示.s_filename != s_inp.file_name)
				{
					st_work = Path.GetExtension(s_inp.file_name);
					// GetExtension returns the dot as well, and Substring(1) drops it before the
					// image-extension test; a name without an extension is not an image.
					if (st_work == "" || !Program.IS_画像拡張子(st_work.Substring(1)))		//子メソッドで「.」付き
					{
						//
						//テキストファイル　画像略
						//
						s_data.form_データ変更.s_inp.form_画像表示.Close();
					}
					else
					{
						s_data.form_データ変更.s_inp.form_画像表示.Close();
						if ((s_data.w_attr == "B1") && (s_inp.file_name != "") && (l.i_image == 2))
						{
							s_data.form_データ変更.s_inp.form_画像表示 = new 画像表示();
							s_data.form_データ変更.s_inp.form_画像表示.s_proc = 3;
							s_data.form_データ変更.s_inp.form_画像表示.s_pos = s_pos;
							s_data.form_データ変更.s_inp.form_画像表示.s_filename = s_inp.file_name;
							s_data.form_データ変更.s_inp.form_画像表示.Show();
						}
					}
				}
			}
			// The chosen name is also stored in the working copy of the entry's registered dialog.
			s_data.form_データ変更.s_inp.file_name = s_inp.file_name;
			sydaVia.Form_sydaVia.all_disp();	//再表示
			Invalidate();
		}
		private bool 日付チェック()
		{
			//
			//入力チェック
			//
			Program.L l = Program.L.GetInstance();
			// Each date is parsed into s_inp in order, so earlier dates are updated even when a
			// later one fails; the first failure shows a message and returns false.
			s_inp.T1.MOJI = 生成開始.Text;
			string st_work1 = s_inp.T1.INP_DATE_CHECK();
			if(st_work1 != null)
			{
				MessageBox.Show("生成開始日エラー(" + st_work1 + ")。", "エラー");
				return false;
			}
			// A non-empty box that parses to 0 is rejected only while l.b_日付入力中 is false, which 変更
			// sets before calling.
			if ((生成開始.Text != "" && 生成開始.Text != null) &&
					(l.b_日付入力中 == false) && (s_inp.T1.BYO == 0))
			{
				MessageBox.Show("正しい生成開始日を入力して下さい。", "エラー");
				return false;
			}
			s_inp.T2.MOJI = 生成確定.Text;
			st_work1 = s_inp.T2.INP_DATE_CHECK();
			if(st_work1 != null)
			{
				MessageBox.Show("生成確定日エラー(" + st_work1 + ")。", "エラー");
				return false;
			}
			if ((生成確定.Text != "" && 生成確定.Text != null) && 
					(l.b_日付入力中 == false) && (s_inp.T2.BYO == 0))
			{
				MessageBox.Show("正しい生成確定日を入力して下さい。", "エラー");
				return false;
			}
			// A value of 0 means unset and is left out of the order checks; set dates must satisfy
			// T1 ≤ T2 ≤ T3 ≤ T4. For example, T1 in May and T2 in January of the same year fails
			// here.
			if (s_inp.T2.BYO != 0 && s_inp.T1.BYO != 0 && s_inp.T1.BYO > s_inp.T2.BYO)
			{
				MessageBox.Show("生成確定日の方が前です。", "エラー");
				return false;
			}
			s_inp.T3.MOJI = 消滅開始.Text;
			st_work1 = s_inp.T3.INP_DATE_CHECK();
			if(st_work1 != null)
			{
				MessageBox.Show("消滅開始日エラー(" + st_work1 + ")。", "エラー");
				return false;
			}
			if ((消滅開始.Text != "" && 消滅開始.Text != null) && 
					(l.b_日付入力中 == false) && (s_inp.T3.BYO == 0))
			{
				MessageBox.Show("正しい消滅開始日を入力して下さい。", "エラー");
				return false;
			}
			// 消滅開始 must not precede either creation date that is set.
			if (s_inp.T3.BYO != 0)
			{
				if ((s_inp.T1.BYO != 0 && s_inp.T1.BYO > s_inp.T3.BYO) || (s_inp.T2.BYO != 0 && s_inp.T2.BYO > s_inp.T3.BYO))
				{
					MessageBox.Show("消滅開始日の方が前です。", "エラー");
					return false;
				}
			}
			s_inp.T4.MOJI = 消滅確定.Text;
			st_work1 = s_inp.T4.INP_DATE_CHECK();
			if(st_work1 != null)
			{
				MessageBox.Show("消滅確定日エラー(" + st_work1 + ")。", "エラー");
				return false;
			}
			if ((消滅確定.Text != "" && 消滅確定.Text != null) && 
					(l.b_日付入力中 == false) && (s_inp.T4.BYO == 0))
			{
				MessageBox.Show("正しい消滅確定日を入力して下さい。", "エラー");
				return false;
			}
			// 消滅確定 must not precede any of the three earlier dates that are set.
			if (s_inp.T4.BYO != 0)
			{
				if ((s_inp.T1.BYO != 0 && s_inp.T1.BYO > s_inp.T4.BYO)
					|| (s_inp.T2.BYO != 0 && s_inp.T2.BYO > s_inp.T4.BYO)
					|| (s_inp.T3.BYO != 0 && s_inp.T3.BYO > s_inp.T4.BYO))
				{
					MessageBox.Show("消滅確定日の方が前です。", "エラー");
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 変更処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 変更_Click(object sender, System.EventArgs e)
		{
			int i_cnt;						//ループカウンター
			string st_mojiretu;				//ワーク
			bool b_change;					//変更更新時真
			Program.COORDINATE baseido;		//座標変換ワーク領域
			Program.INP_DATA s_inp1 = new Program.INP_DATA();	//編集用入力・管理情報編集領域（置換用）
			Program.TEXT text;				//テキストワーク
			Program.TEXT otext;				//テキストワーク
			Program.ITI pos;				//座標ワーク
			Program.ITI opos;				//座標ワーク
			//
			//リードオンリーの場合エラー
			//
			Program.L l = Program.L.GetInstance();
			// Changes are refused in read-only mode.
			if (l.b_myexpdb_write == false)
			{
				MessageBox.Show("データ変更は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			//
			//文字列クリア
			//
			s_old_true = false;
			//
			//編集用メイン領域取得
			//
			Program.INP_DATA baseform = (Program.INP_DATA)l.al_DATA[s_pos];
			//
			//コンピュータ入力チェック（基点緯度）
			//
			if (基点緯度.Text.Trim() == "")
			{
				MessageBox.Show("基点緯度を入力して下さい。", "エラー");
				return;
			}
			// Latitude is checked for format first, then against the map bounds.
			baseido = new Program.COORDINATE();
			baseido.MOJI = 基点緯度.Text;
			st_mojiretu = baseido.INP_DEGREE_CHECK(1);	//緯度
			if(st_mojiretu != null)
			{
				MessageBox.Show("基点緯度エラー(" + st_mojiretu + ")。", "エラー");
				return;
			}
			//
			//範囲外確認
			//
			if (s_基点緯度_in != 基点緯度.Text)
			{
				// The bound check runs only when the text differs from s_基点緯度_in. The value must
				// lie between l.HIDARISITA_IDO and l.MIGIUE_IDO inclusive.
				if (l.HIDARISITA_IDO.BYO10000 > baseido.BYO10000 || l.MIGIUE_IDO.BYO10000 < baseido.BYO10000)
				{
					MessageBox.Show("緯度が範囲外です。", "エラー");
					return;
				}
			}
			s_inp.IDO.BYO10000 = baseido.BYO10000;
			//
			//コンピュータ入力チェック（基点経度）
			//
			if (基点経度.Text.Trim() == "")
			{
				MessageBox.Show("基点経度を入力して下さい。", "エラー");
				return;
			}
			// The same work object is reused for the longitude check.
			baseido.MOJI = 基点経度.Text;
			st_mojiretu = baseido.INP_DEGREE_CHECK(2);	//経度
			if(st_mojiretu != null)
			{
				MessageBox.Show("基点経度エラー(" + st_mojiretu + ")。", "エラー");
				return;
			}
			//
			//範囲外確認
			//
			if (s_基点経度_in != 基点経度.Text)
			{
				if (l.HIDARISITA_KEIDO.BYO10000 > baseido.BYO10000 || l.MIGIUE_KEIDO.BYO10000 < baseido.BYO10000)
				{
					MessageBox.Show("経度が範囲外です。", "エラー");
					return;
				}
			}
			s_inp.KEIDO.BYO10000 = baseido.BYO10000;
			//
			//変更有り情報設定
			//
			if (baseform.IDO.BYO10000 != s_inp.IDO.BYO10000 || baseform.KEIDO.BYO10000 != s_inp.KEIDO.BYO10000) 
			{
				// b_change becomes true at the first difference found, in order: point, ID,
				// period, and then the full comparison below.
				b_change = true;
			}
			else
			{
				b_change = false;
			}
			//
			//コンピュータ入力チェック（対象ID）
			//
			if (ID.SelectedIndex < 0)
			{
				MessageBox.Show("ID を選択して下さい。", "エラー");
				return;
			}
			// The class comes from the list selection, which must exist.
			s_inp.data_class = ((string)ID.SelectedItem).Substring(0, 2);
			//
			//変更有り情報設定
			//
			if (b_change == false && baseform.data_class != s_inp.data_class)
			{
				b_change = true;
			}
			//
			//コンピュータ入力チェック（日時）
			//
			l.b_日付入力中 = false;
			if (!(日付チェック()))
			{
				l.b_日付入力中 = true;
				return;
			}
			l.b_日付入力中 = true;
			//
			//変更有り情報設定
			//
			if (b_change == false &&
				(baseform.T1.BYO != s_inp.T1.BYO ||
				baseform.T2.BYO != s_inp.T2.BYO ||
				baseform.T3.BYO != s_inp.T3.BYO ||
				baseform.T4.BYO != s_inp.T4.BYO))
			{
				b_change = true;
			}
            //
            //画像リンク（テキスト属性に該当するため、情報引継ぎ）
            //
			if (s_image)
			{
				// A link entry needs a chosen file, at most one text and no points. The file name
				// is stored as the single text.
				if (s_file == null)
				{
					MessageBox.Show("リンクファイルが選択されていません。", "エラー");
					return;
				}
				if (s_inp.al_name.Count > 1)
				{
					MessageBox.Show("テキスト情報が設定されています。", "エラー");
					return;
				}
				if (s_inp.al_pos.Count > 0)
				{
					MessageBox.Show("座標情報が設定されています。", "エラー");
					return;
				}
				if (s_inp.al_name.Count == 0)
				{
					text = new Program.TEXT();
					text.VALUE = s_file;
					s_inp.al_name.Add(text);
				}
				else
				{
					text = (Program.TEXT)s_inp.al_name[0];
					text.VALUE = s_file;
				}
			}
			//
			//空テキストチェック（b_image対照ＯＫ）
			//
			if (s_inp.al_name.Count == 0 && s_inp.al_pos.Count == 0 &&
				((s_inp.flag | 251) == 251))
			{
				// (flag | 251) == 251 holds only when flag has no bits outside 251: bit 4 clear
				// and nothing above bit 7. For example, flag 4 gives 255, so an entry with an icon
				// passes with no text or points.
				MessageBox.Show("表示データを設定して下さい。", "エラー");
				return;
			}
			//
			//線・面情報処理確認
			//
			if (s_inp.al_pos.Count > 0) {
				// Points need an end point. A line needs at least 2 points and a face at least 3.
				if (s_line_end == false) {
					MessageBox.Show("終了座標が入力されていません。", "エラー");
					return;
				}
				if (s_face == false)
				{
					if(s_inp.al_pos.Count < 2)
					{
						MessageBox.Show("線分になりません。", "エラー");
						return;
					}
				}
				else if (s_inp.al_pos.Count < 3)
				{
					MessageBox.Show("面になりません。", "エラー");
					return;
				}
			}
			//
			//属性編集情報作成（上記で、線・面情報有りは、属性チェック済み）
			//
			set_attr();
			//
			//変更有り情報設定
			//
			if (b_change == false)
			{
				// Checked in order: list counts, attribute code, text values, points, icon fields,
				// detail presence, detail fields, then size entries. The first difference ends the
				// search.
				if (baseform.al_attr.Count != s_inp.al_attr.Count ||
					baseform.al_name.Count != s_inp.al_name.Count ||
					baseform.al_pos.Count != s_inp.al_pos.Count)
				{
					b_change = true;
				}
				else if ((string)baseform.al_attr[0] != (string)s_inp.al_attr[0])
				{
					b_change = true;
				}
				else
				{
					for (i_cnt = 0; i_cnt < s_inp.al_name.Count; i_cnt++)
					{
						otext = (Program.TEXT)baseform.al_name[i_cnt];
						text = (Program.TEXT)s_inp.al_name[i_cnt];
						if (otext.VALUE != text.VALUE)
						{
							b_change = true;
							break;
						}
					}
					if (b_change == false)
					{
						for (i_cnt = 0; i_cnt < s_inp.al_pos.Count; i_cnt++)
						{
							opos = (Program.ITI)baseform.al_pos[i_cnt];
							pos = (Program.ITI)s_inp.al_pos[i_cnt];
							if (opos != pos)
							{
								b_change = true;
								break;
							}
						}
						if (b_change == false)
						{
							if (baseform.icon.no != s_inp.icon.no ||
								baseform.icon.disp_size != s_inp.icon.disp_size ||
								baseform.icon.min_scale != s_inp.icon.min_scale ||
								baseform.icon.max_scale != s_inp.icon.max_scale)
							{
								b_change = true;
							}
							else if (baseform.det.alpha != s_inp.det.alpha)
							{
								b_change = true;
							}
							else if (baseform.det.alpha != -1)
							{
								// Detail fields and sizes are compared only when the stored entry
								// has details.
								if (baseform.det.red != s_inp.det.red ||
									baseform.det.green != s_inp.det.green ||
									baseform.det.blue != s_inp.det.blue ||
									baseform.det.FONT_NAME != s_inp.det.FONT_NAME ||
									baseform.det.FONT_SIZE != s_inp.det.FONT_SIZE ||
									baseform.det.FONT_STYLE != s_inp.det.FONT_STYLE ||
									baseform.det.DirectionVertical != s_inp.det.DirectionVertical ||
									baseform.det.RotateTransform != s_inp.det.RotateTransform ||
									baseform.det.min_scale != s_inp.det.min_scale ||
									baseform.det.max_scale != s_inp.det.max_scale ||
									baseform.det.Base_size != s_inp.det.Base_size)
								{
									b_change = true;
								}
								else if (baseform.サイズ.INT[0] != s_inp.サイズ.INT[0] ||
									baseform.サイズ.INT[1] != s_inp.サイズ.INT[1] ||
									baseform.サイズ.al.Count != s_inp.サイズ.al.Count)
								{
									b_change = true;
								}
								else
								{
									for (i_cnt = 0; i_cnt < baseform.サイズ.al.Count; i_cnt++)
									{
										Program.QUEUE osz = (Program.QUEUE)baseform.サイズ.al[i_cnt];
										Program.QUEUE sz = (Program.QUEUE)s_inp.サイズ.al[i_cnt];
										if (osz.INT[0] != sz.INT[0] || osz.INT[1] != sz.INT[1])
										{
											b_change = true;
											break;
										}
									}
								}
							}
						}
					}
				}
			}
			//
			//変更なしの場合エラー
			//
			if (b_change == false)
			{
				// Saving is refused when nothing differs from the stored entry.
				MessageBox.Show("変更データが有りません。", "警告");
				return;
			}
			//
			//物理ファイル変更前にリカバリーを作成して格納
			//
			Program.QUEUE wqueue = new Program.QUEUE();
			Program.リカバリー work_recovery = new Program.リカバリー();
			work_recovery.区分 = 2;		//MOD
			work_recovery.入力_旧 = new Program.INP_DATA();
			work_recovery.入力_旧.copy(baseform);
			wqueue.al.Add(work_recovery);
			Program.Add_SAVE(wqueue);
			//
			//置換用データ設定（基点、ID、存在期間、属性、テキスト、座標）
			//
			s_inp1.copy(baseform);
			// The point and both corners of hani start at the basis point; each coordinate below
			// widens hani through RECT.
			s_inp1.IDO.BYO10000 = s_inp1.hani.HIDARISITA_IDO = s_inp1.hani.MIGIUE_IDO = s_inp.IDO.BYO10000;
			s_inp1.KEIDO.BYO10000 = s_inp1.hani.HIDARISITA_KEIDO = s_inp1.hani.MIGIUE_KEIDO = s_inp.KEIDO.BYO10000;
			//
			//ID
			//
			s_inp1.data_class = s_inp.data_class;
			//
			//存在期間
			//
			s_inp1.T1.BYO = s_inp.T1.BYO;
			// Each date rebuilds its date-time value from seconds, and DATE_HANI widens the shared
			// l.MIN_BYO and l.MAX_BYO range.
			s_inp1.T1.TO_DATE_TIME();
			Program.DATE_HANI(s_inp1.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
			s_inp1.T2.BYO = s_inp.T2.BYO;
			s_inp1.T2.TO_DATE_TIME();
			Program.DATE_HANI(s_inp1.T2.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
			s_inp1.T3.BYO = s_inp.T3.BYO;
			s_inp1.T3.TO_DATE_TIME();
			Program.DATE_HANI(s_inp1.T3.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
			s_inp1.T4.BYO = s_inp.T4.BYO;
			s_inp1.T4.TO_DATE_TIME();
			Program.DATE_HANI(s_inp1.T4.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
			//
			//属性再作成
			//
			s_inp1.al_attr.Clear();
			// attr_cnt is kept equal to the number of attribute strings copied.
			s_inp1.attr_cnt = (UInt16)s_inp.al_attr.Count;
			for (i_cnt = 0; i_cnt < s_inp1.attr_cnt; i_cnt++)
			{
				st_mojiretu = (string)s_inp.al_attr[i_cnt];
				s_inp1.al_attr.Add(st_mojiretu);
			}
			//
			//テキスト再作成
			//
			s_inp1.al_name.Clear();
			// Texts are renumbered from 1 while they are copied, and name_cnt ends at their count.
			s_inp1.name_cnt = 0;
			for (i_cnt = 0; i_cnt < s_inp.al_name.Count; i_cnt++)
			{
				s_inp1.name_cnt++;
				text = new Program.TEXT();
				text = (Program.TEXT)s_inp.al_name[i_cnt];
				text.NO = s_inp1.name_cnt;
				s_inp1.al_name.Add(text);
				Encoding.Unicode.GetBytes(text.VALUE);
			}
			//
			//座標再作成
			//
			s_inp1.al_pos.Clear();
			s_inp1.pos_cnt = (UInt16)s_inp.al_pos.Count;
			for (i_cnt = 0; i_cnt < s_inp1.pos_cnt; i_cnt++)
			{
				pos = new Program.ITI();
				pos = (Program.ITI)s_inp.al_pos[i_cnt];
				// Each point extends the entry's bounding range before it is added.
				s_inp1.hani.RECT(pos);
				s_inp1.al_pos.Add(pos);
			}
			//
			//アイコン再設定
			//
			if ((s_inp.flag & 4) == 4)
			{
				// Flag bit 4 and the icon fields are copied when the working copy has an icon;
				// otherwise & 251 clears bit 4.
				s_inp1.flag = (UInt16)(s_inp1.flag | 4);
				s_inp1.icon.no = s_inp.icon.no;
				s_inp1.icon.FileName = s_inp.icon.FileName;
				s_inp1.icon.Full_Path = s_inp.icon.Full_Path;
				s_inp1.icon.NAME = s_inp.icon.NAME;
				s_inp1.icon.image = s_inp.icon.image;
				s_inp1.icon.image_44 = s_inp.icon.image_44;
				s_inp1.icon.disp_size = s_inp.icon.disp_size;
				s_inp1.icon.min_scale = s_inp.icon.min_scale;
				s_inp1.icon.max_scale = s_inp.icon.max_scale;
			}
			else
			{
				s_inp1.flag = (UInt16)(s_inp1.flag & 251);
			}
			//
			//DETAILデータ再設定
			//
			s_inp1.サイズ.al.Clear();
			// Details set bit 8. Bit 16 is set when size entries exist and cleared with & 239
			// otherwise. Without details, & 247 clears bit 8 and alpha becomes -1.
			if (s_inp.det.alpha != -1)
			{
				// Detail fields are copied one by one from the working copy.
				s_inp1.flag = (UInt16)(s_inp1.flag | 8);	//詳細有り
				s_inp1.det.alpha = s_inp.det.alpha;
				s_inp1.det.red = s_inp.det.red;
				s_inp1.det.green = s_inp.det.green;
				s_inp1.det.blue = s_inp.det.blue;
				s_inp1.det.FONT_NAME = s_inp.det.FONT_NAME;
				s_inp1.det.FONT_STYLE = s_inp.det.FONT_STYLE;
				s_inp1.det.FONT_SIZE = s_inp.det.FONT_SIZE;
				s_inp1.det.DirectionVertical = s_inp.det.DirectionVertical;
				s_inp1.det.RotateTransform = s_inp.det.RotateTransform;
				s_inp1.det.min_scale = s_inp.det.min_scale;
				s_inp1.det.max_scale = s_inp.det.max_scale;
				s_inp1.det.Base_size = s_inp.det.Base_size;
				if (s_inp.サイズ.al.Count == 0)
				{
					s_inp1.flag = (UInt16)(s_inp1.flag & 239);	//詳細優先
				}
				else
				{
					s_inp1.flag = (UInt16)(s_inp1.flag | 16);	//詳細優先
					// Each size entry is copied into a new QUEUE object in the cleared list.
					s_inp1.サイズ.copy(s_inp.サイズ);
					foreach (Program.QUEUE wqueue2 in s_inp.サイズ.al)
					{
						Program.QUEUE dist_queue = new Program.QUEUE();
						dist_queue.copy(wqueue2);
						s_inp1.サイズ.al.Add(dist_queue);
					}
				}
			}
			else
			{
				s_inp1.flag = (UInt16)(s_inp1.flag & 247);	//詳細無し
				s_inp1.det.alpha = -1;
			}
			//
			//更新日等
			//
			s_inp1.update_date.MOJI = DateTime.Now.ToString("G");
			s_inp1.update_date.INP_DATE_CHECK();
			s_inp1.data_len = s_inp1.データ長();
			//
			//リンクファイル名、文字属性設定
			//
			s_inp1.file_name = s_inp.file_name;
			s_inp1.w_attr = s_inp.w_attr;
			//
			//対象データ引き換え
			//
			Program.Change_INP_DATA(s_inp1);
			//
			//完了メッセージ
			//
			if (l.st_ERR != "")
			{
				// Change_INP_DATA reports failure through l.st_ERR, and the method stops before
				// the new state is recorded.
				MessageBox.Show("対象変更処理がエラーです。" + l.st_ERR, "エラー");
				return;
			}
			//
			//物理ファイル作成後リカバリーを作成して格納（新規データを置換）
			//
			Program.INP_DATA work = new Program.INP_DATA();
			// After success, a copy of the new entry is set as 入力_新 of the recovery record.
			work.copy(s_inp1);
			work_recovery.入力_新 = work;
			//
			//完了メッセージ
			//
			sydaVia.Form_sydaVia.s_msg = "入力データを変更しました。";
			//
			//画像開放
			//
			if (baseform.form_データ変更.s_inp.form_画像表示 != null)
			{
				// Every window registered on the old entry is closed, including any data-change
				// dialog.
				baseform.form_データ変更.s_inp.form_画像表示.Close();
			}
			// The display order list and screen rectangle are reset before the redraw.
			l.al_表示順.Clear();
			if (baseform.form_画像表示 != null)
			{
				baseform.form_画像表示.Close();
			}
			if (baseform.form_データ変更 != null)
			{
				baseform.form_データ変更.Close();
			}
			if (baseform.form_支援者表示 != null)
			{
				baseform.form_支援者表示.Close();
			}
			if (baseform.form_対象者表示 != null)
			{
				baseform.form_対象者表示.Close();
			}
			if (baseform.form_助け合いマップ照会 != null)
			{
				baseform.form_助け合いマップ照会.Close();
			}
			// Area data is rebuilt, the map is redrawn, and the count window is refreshed before
			// this form closes.
			Program.Set_町内会データ設定();
			l.rect_画面 = new Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp();	//再表示
			if (sydaVia.Form_sydaVia.s_form_データ件数 != null)
			{
				sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
			}
			if(s_絵文字選択 != null)
			{
				s_絵文字選択.Close();
			}
			Close();
		}
		/// <summary>
		/// 削除処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 削除_Click(object sender, System.EventArgs e)
		{
			int i_cnt;		//ループカウンター
			string  item_sindo;		//ワーク
			Program.INP_DATA wform;
			//
			//リードオンリーの場合エラー
			//
			Program.L l = Program.L.GetInstance();
			// Deletion is refused in read-only mode.
			if (l.b_myexpdb_write == false)
			{
				MessageBox.Show("データ削除は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			//
			//文字列クリア
			//
			s_old_true = false;
			//
			//初期位置設定
			//
			Program.INP_DATA baseform = (Program.INP_DATA)l.al_DATA[s_pos];
			Program.X05_STORE s_IOHEAD;					//入力・管理情報物理管理類似領域
			// The entry's header slot is fetched through manage_pos, and manage_pos is then set to
			// -1.
			s_IOHEAD = Program.Get_入力データ管理情報位置(baseform.manage_pos);
			baseform.manage_pos = -1;
			//
			//画像開放
			//
			if (baseform.form_データ変更.s_inp.form_画像表示 != null)
			{
				// Every window registered on the entry is closed before the list changes.
				baseform.form_データ変更.s_inp.form_画像表示.Close();
			}
			if (baseform.form_データ変更 != null)
			{
				baseform.form_データ変更.Close();
			}
			if (baseform.form_支援者表示 != null)
			{
				baseform.form_支援者表示.Close();
			}
			if (baseform.form_対象者表示 != null)
			{
				baseform.form_対象者表示.Close();
			}
			if (baseform.form_助け合いマップ照会 != null)
			{
				baseform.form_助け合いマップ照会.Close();
			}
			//
			//リストポインタ再表示情報作成
			//
			for (i_cnt = s_pos + 1; i_cnt < l.al_DATA.Count; i_cnt++)
			{
				// RemoveAt below shifts later entries down one index, so their dialogs and viewers
				// have s_pos decremented now.
				wform = (Program.INP_DATA)l.al_DATA[i_cnt];
				if (wform.form_データ変更 != null)
				{
					wform.form_データ変更.s_pos--;
				}
				if (wform.form_画像表示 != null)
				{
					wform.form_画像表示.s_pos--;
				}
				if (wform.manage_pos == s_IOHEAD.POS)
				{
					// Entries under the same header move back by the removed length. For example,
					// with data_len 120, pos 1000 becomes 880.
					wform.pos = wform.pos - (int)baseform.data_len;
				}
			}
			//
			//ファイルサイズ情報作成
			//
			s_IOHEAD.DATA_LEN = s_IOHEAD.DATA_LEN - baseform.data_len;
			//
			//物理ファイル作成
			//
			item_sindo = null;
			// DATA_UPDATE writes the header with the reduced DATA_LEN and returns "" on success.
			// Any other string is shown, and the method returns before the list is touched.
			item_sindo = Program.DATA_UPDATE(s_IOHEAD);
			if (item_sindo != "")
			{
				MessageBox.Show("削除処理がエラーです。" + item_sindo, "エラー");
				return;
			}
			//
			//物理ファイル作成後リカバリーを作成して格納
			//
			Program.QUEUE qu = new Program.QUEUE();
			Program.リカバリー w_r = new Program.リカバリー();
			w_r.区分 = 2;
			w_r.入力_旧 = new Program.INP_DATA();
			w_r.入力_旧.copy(baseform);
			qu.al.Add(w_r);
			Program.Add_SAVE(qu);
			//
			//入力中データを終了
			//
			if (sydaVia.Form_sydaVia.s_pos == s_pos)
				sydaVia.Form_sydaVia.s_pos = -1;
			//
			//データリストよりのデータ削除
			//
			l.al_DATA.RemoveAt(s_pos);
			//
			//管理領域初期化
			//
			l.al_表示順.Clear();
			// After RemoveAt, the display caches are reset, and the map, count window and search
			// list are refreshed.
			l.rect_画面 = new Program.RECT_L();
			//
			//再表示
			//
			sydaVia.Form_sydaVia.all_disp();	//再表示
			if (sydaVia.Form_sydaVia.s_form_データ件数 != null)
			{
				sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
			}
			if (sydaVia.Form_sydaVia.s_form_検索 != null)
			{
				sydaVia.Form_sydaVia.s_form_検索.set_検索LB();
			}
			if(s_絵文字選択 != null)
			{
				s_絵文字選択.Close();
			}
			Program.Set_町内会データ設定();
			//
			//画面消去
			//
			s_stop = true;
			// s_stop is set before Close so FormClosed does not touch al_DATA[s_pos], which now
			// refers to a different entry.
			Close();
		}
		
	}
}
