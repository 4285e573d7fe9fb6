/*
 * A form that edits one record's own display details: colour, font, transparency, rotation,
 * vertical writing, fixed size, the scale range it is shown at, and pairs of upper scale and font
 * size. On load it takes the caller's record by s_link and copies its DETAIL and size QUEUE into
 * s_det and s_サイズ, then fills the controls from those copies. The font label, the 追加 button and
 * the list box change only the copies. 確定 reads the controls into the copies and writes them back
 * to the record, 解除 resets the record's details and clears its pairs, and キャンセル only closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
	/// <summary>
	/// 詳細設定 の概要の説明です。
	/// データ入力・データ変更・テキスト変更の1データ固有の表示設定（色、フォント、回転、縦書き、
	/// 表示縮尺、サイズ変換）をします。
	/// </summary>
	public class 詳細設定 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label フォント;
		private System.Windows.Forms.Label 左右L;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown 透過率UD;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown 回転UD;
		private System.Windows.Forms.CheckBox 縦書きCB;
		private System.Windows.Forms.CheckBox 固定サイズCB;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown 表示開始UD;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown 表示終了UD;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox 上限縮尺TB;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox サイズTB;
		private System.Windows.Forms.CheckBox 使用中止CB;
		private System.Windows.Forms.Button 追加B;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ListBox サイズ変換設定LB;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button 確定B;
		private System.Windows.Forms.Button 解除B;
		private System.Windows.Forms.Button キャンセルB;

		/// <summary>
		/// 呼出元 1:データ入力 2:データ変更 3:テキスト変更（絵文字選択と同じ番号）
		/// </summary>
		public int s_link = -1;
		/// <summary>
		/// Of these three, only the one that matches s_link is read, and only in Load.
		/// </summary>
		public データ入力 s_データ入力;
		public データ変更 s_データ変更;
		public テキスト変更 s_テキスト変更;
		public Point s_location;

		/// <summary>
		/// 呼出元の編集中データ。s_det と s_サイズ はその写しで、確定の時だけ書き戻します。
		/// </summary>
		public Program.INP_DATA s_inp;
		public Program.DETAIL s_det = new Program.DETAIL();
		public Program.QUEUE s_サイズ = new Program.QUEUE();

		public 詳細設定()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナ生成のコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.フォント = new System.Windows.Forms.Label();
			this.左右L = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.透過率UD = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.回転UD = new System.Windows.Forms.NumericUpDown();
			this.縦書きCB = new System.Windows.Forms.CheckBox();
			this.固定サイズCB = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.表示開始UD = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.表示終了UD = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.上限縮尺TB = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.サイズTB = new System.Windows.Forms.TextBox();
			this.使用中止CB = new System.Windows.Forms.CheckBox();
			this.追加B = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.サイズ変換設定LB = new System.Windows.Forms.ListBox();
			this.label18 = new System.Windows.Forms.Label();
			this.確定B = new System.Windows.Forms.Button();
			this.解除B = new System.Windows.Forms.Button();
			this.キャンセルB = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.透過率UD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.回転UD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.表示開始UD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.表示終了UD)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// フォント
			// 
			this.フォント.AutoSize = true;
			this.フォント.Location = new System.Drawing.Point(8, 8);
			this.フォント.Name = "フォント";
			this.フォント.Size = new System.Drawing.Size(62, 12);
			this.フォント.TabIndex = 0;
			this.フォント.Text = "フォント指定";
			this.toolTip1.SetToolTip(this.フォント, "・このデータのフォントと色を設定します。\r\n・ラベルを左クリックでフォント、右クリックで色を設定します。");
			this.フォント.MouseClick += new System.Windows.Forms.MouseEventHandler(this.フォント_MouseClick);
			// 
			// 左右L
			// 
			this.左右L.AutoSize = true;
			this.左右L.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.左右L.Location = new System.Drawing.Point(218, 8);
			this.左右L.Name = "左右L";
			this.左右L.Size = new System.Drawing.Size(71, 24);
			this.左右L.TabIndex = 1;
			this.左右L.Text = "左:フォント\r\n右:色";
			this.toolTip1.SetToolTip(this.左右L, "・このデータのフォントと色を設定します。\r\n・ラベルを左クリックでフォント、右クリックで色を設定します。");
			this.左右L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.フォント_MouseClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "透過率：";
			// 
			// 透過率UD
			// 
			this.透過率UD.Location = new System.Drawing.Point(68, 50);
			this.透過率UD.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.透過率UD.Name = "透過率UD";
			this.透過率UD.Size = new System.Drawing.Size(60, 19);
			this.透過率UD.TabIndex = 3;
			this.toolTip1.SetToolTip(this.透過率UD, "・文字の透過率(0～255)を設定します。255で不透明です。");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(150, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "回転：";
			// 
			// 回転UD
			// 
			this.回転UD.Location = new System.Drawing.Point(190, 50);
			this.回転UD.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.回転UD.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
			this.回転UD.Name = "回転UD";
			this.回転UD.Size = new System.Drawing.Size(60, 19);
			this.回転UD.TabIndex = 5;
			this.toolTip1.SetToolTip(this.回転UD, "・文字の回転角度(度)を設定します。");
			// 
			// 縦書きCB
			// 
			this.縦書きCB.AutoSize = true;
			this.縦書きCB.Location = new System.Drawing.Point(10, 78);
			this.縦書きCB.Name = "縦書きCB";
			this.縦書きCB.Size = new System.Drawing.Size(60, 16);
			this.縦書きCB.TabIndex = 6;
			this.縦書きCB.Text = "縦書き";
			this.toolTip1.SetToolTip(this.縦書きCB, "・文字を縦書きで表示します。(回転0度の時)");
			this.縦書きCB.UseVisualStyleBackColor = true;
			// 
			// 固定サイズCB
			// 
			this.固定サイズCB.AutoSize = true;
			this.固定サイズCB.Location = new System.Drawing.Point(152, 78);
			this.固定サイズCB.Name = "固定サイズCB";
			this.固定サイズCB.Size = new System.Drawing.Size(76, 16);
			this.固定サイズCB.TabIndex = 7;
			this.固定サイズCB.Text = "サイズ固定";
			this.toolTip1.SetToolTip(this.固定サイズCB, "・縮尺によるサイズ変換をせず、指定フォントサイズで表示します。");
			this.固定サイズCB.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 12);
			this.label3.TabIndex = 8;
			this.label3.Text = "表示開始：";
			// 
			// 表示開始UD
			// 
			this.表示開始UD.Location = new System.Drawing.Point(68, 102);
			this.表示開始UD.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.表示開始UD.Name = "表示開始UD";
			this.表示開始UD.Size = new System.Drawing.Size(76, 19);
			this.表示開始UD.TabIndex = 9;
			this.toolTip1.SetToolTip(this.表示開始UD, "・表示する縮尺の下限です。(0:制限無し)");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(150, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 10;
			this.label4.Text = "表示終了：";
			// 
			// 表示終了UD
			// 
			this.表示終了UD.Location = new System.Drawing.Point(210, 102);
			this.表示終了UD.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.表示終了UD.Name = "表示終了UD";
			this.表示終了UD.Size = new System.Drawing.Size(76, 19);
			this.表示終了UD.TabIndex = 11;
			this.toolTip1.SetToolTip(this.表示終了UD, "・表示する縮尺の上限です。(0:制限無し)");
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.サイズ変換設定LB);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.追加B);
			this.groupBox1.Controls.Add(this.使用中止CB);
			this.groupBox1.Controls.Add(this.サイズTB);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.上限縮尺TB);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Location = new System.Drawing.Point(2, 130);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(296, 126);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "フォントサイズ詳細設定";
			this.toolTip1.SetToolTip(this.groupBox1, "・このデータの表示フォントサイズを縮尺毎に指定します。");
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 17);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(59, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "上限縮尺：";
			// 
			// 上限縮尺TB
			// 
			this.上限縮尺TB.Location = new System.Drawing.Point(65, 14);
			this.上限縮尺TB.Name = "上限縮尺TB";
			this.上限縮尺TB.Size = new System.Drawing.Size(79, 19);
			this.上限縮尺TB.TabIndex = 1;
			this.上限縮尺TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.上限縮尺TB, "・指定サイズの上限縮尺を設定します。");
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(26, 41);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(40, 12);
			this.label12.TabIndex = 2;
			this.label12.Text = "サイズ：";
			// 
			// サイズTB
			// 
			this.サイズTB.Location = new System.Drawing.Point(65, 38);
			this.サイズTB.Name = "サイズTB";
			this.サイズTB.Size = new System.Drawing.Size(30, 19);
			this.サイズTB.TabIndex = 3;
			this.サイズTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.サイズTB, "・指定上限縮尺までのフォントサイズを設定します。");
			// 
			// 使用中止CB
			// 
			this.使用中止CB.AutoSize = true;
			this.使用中止CB.Location = new System.Drawing.Point(10, 64);
			this.使用中止CB.Name = "使用中止CB";
			this.使用中止CB.Size = new System.Drawing.Size(77, 28);
			this.使用中止CB.TabIndex = 4;
			this.使用中止CB.Text = "サイズ指定\r\n使用中止";
			this.toolTip1.SetToolTip(this.使用中止CB, "・設定された値を一時的に使用しません。");
			this.使用中止CB.UseVisualStyleBackColor = true;
			// 
			// 追加B
			// 
			this.追加B.Location = new System.Drawing.Point(100, 92);
			this.追加B.Name = "追加B";
			this.追加B.Size = new System.Drawing.Size(61, 27);
			this.追加B.TabIndex = 5;
			this.追加B.Text = "追加";
			this.toolTip1.SetToolTip(this.追加B, "・設定された上限縮尺とサイズを配列に追加します。");
			this.追加B.UseVisualStyleBackColor = true;
			this.追加B.Click += new System.EventHandler(this.追加B_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(152, 17);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(35, 12);
			this.label17.TabIndex = 6;
			this.label17.Text = "設定：";
			// 
			// サイズ変換設定LB
			// 
			this.サイズ変換設定LB.FormattingEnabled = true;
			this.サイズ変換設定LB.ItemHeight = 12;
			this.サイズ変換設定LB.Location = new System.Drawing.Point(188, 14);
			this.サイズ変換設定LB.Name = "サイズ変換設定LB";
			this.サイズ変換設定LB.ScrollAlwaysVisible = true;
			this.サイズ変換設定LB.Size = new System.Drawing.Size(100, 76);
			this.サイズ変換設定LB.TabIndex = 7;
			this.toolTip1.SetToolTip(this.サイズ変換設定LB, "・追加ボタンにより設定された結果が表示されます。\r\n・上限縮尺順に表示され、同一上限縮尺は置換されます。\r\n・選択クリックしますと削除されます。");
			this.サイズ変換設定LB.SelectedIndexChanged += new System.EventHandler(this.サイズ変換設定LB_SelectedIndexChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.label18.Location = new System.Drawing.Point(180, 100);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(101, 12);
			this.label18.TabIndex = 8;
			this.label18.Text = "(選択クリックで削除)";
			// 
			// 確定B
			// 
			this.確定B.Location = new System.Drawing.Point(14, 264);
			this.確定B.Name = "確定B";
			this.確定B.Size = new System.Drawing.Size(80, 27);
			this.確定B.TabIndex = 13;
			this.確定B.Text = "確定";
			this.toolTip1.SetToolTip(this.確定B, "・設定内容をこのデータに設定します。");
			this.確定B.UseVisualStyleBackColor = true;
			this.確定B.Click += new System.EventHandler(this.確定B_Click);
			// 
			// 解除B
			// 
			this.解除B.Location = new System.Drawing.Point(110, 264);
			this.解除B.Name = "解除B";
			this.解除B.Size = new System.Drawing.Size(80, 27);
			this.解除B.TabIndex = 14;
			this.解除B.Text = "解除";
			this.toolTip1.SetToolTip(this.解除B, "・このデータ固有の設定を解除し、IDの設定で表示します。");
			this.解除B.UseVisualStyleBackColor = true;
			this.解除B.Click += new System.EventHandler(this.解除B_Click);
			// 
			// キャンセルB
			// 
			this.キャンセルB.Location = new System.Drawing.Point(206, 264);
			this.キャンセルB.Name = "キャンセルB";
			this.キャンセルB.Size = new System.Drawing.Size(80, 27);
			this.キャンセルB.TabIndex = 15;
			this.キャンセルB.Text = "キャンセル";
			this.toolTip1.SetToolTip(this.キャンセルB, "・何も変更せずに閉じます。");
			this.キャンセルB.UseVisualStyleBackColor = true;
			this.キャンセルB.Click += new System.EventHandler(this.キャンセルB_Click);
			// 
			// 詳細設定
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(300, 298);
			this.Controls.Add(this.キャンセルB);
			this.Controls.Add(this.解除B);
			this.Controls.Add(this.確定B);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.表示終了UD);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.表示開始UD);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.固定サイズCB);
			this.Controls.Add(this.縦書きCB);
			this.Controls.Add(this.回転UD);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.透過率UD);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.左右L);
			this.Controls.Add(this.フォント);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "詳細設定";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "詳細設定";
			this.toolTip1.SetToolTip(this, "回転等データ固有の設定をします。");
			this.Load += new System.EventHandler(this.詳細設定_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.詳細設定_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.詳細設定_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.透過率UD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.回転UD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.表示開始UD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.表示終了UD)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The caller sets s_link, the matching caller field and s_location before ShowDialog.
		/// Its s_inp.det then holds the record's details, or (alpha -1) the ID's colour, font and
		/// scales that the caller filled in.
		/// </summary>
		private void 詳細設定_Load(object sender, System.EventArgs e)
		{
			int i_pos;
			Program.L cl_L = Program.L.GetInstance();

			this.Owner = sydaVia.Form_sydaVia;
			this.TopMost = true;

			this.Location = s_location;
			// Keeps the top edge below the main window's caption and menu strip.
			if (this.Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + cl_L.s_size_メニューTS.Height)
			{
				this.Location = new Point(this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + cl_L.s_size_メニューTS.Height);
			}

			// Each case takes the record being edited in that caller, which 確定 and 解除 later write
			// into.
			switch (s_link)
			{
				case 1:
					s_inp = s_データ入力.s_inp;
					break;
				case 2:
					s_inp = s_データ変更.s_inp;
					break;
				case 3:
					s_inp = s_テキスト変更.s_inp;
					break;
			}
			// The controls edit copies, so キャンセル leaves the record as it was. QUEUE.copy
			// leaves al alone: the pairs are copied one by one.
			s_det.copy(s_inp.det);
			s_サイズ.copy(s_inp.サイズ);
			foreach (Program.QUEUE q in s_inp.サイズ.al)
			{
				Program.QUEUE q2 = new Program.QUEUE();
				q2.copy(q);
				s_サイズ.al.Add(q2);
			}
			// No details yet: the transparency starts as the ID's (ATTR[1]), like the colour.
			if (s_det.alpha == -1)
			{
				s_det.alpha = 255;
				i_pos = Program.SET_INP_MANAGE_POS(s_inp.data_class);
				if (i_pos != -1)
				{
					s_det.alpha = (short)((Program.INP_MANAGE)cl_L.al_ID[i_pos]).ATTR[1];
				}
			}
			// NumericUpDown.Value throws if given a value outside the control's range (0 to 255,
			// -360 to 360, 0 to 99999999), so the stored details must lie within these.
			透過率UD.Value = s_det.alpha;
			回転UD.Value = s_det.RotateTransform;
			縦書きCB.Checked = (s_det.DirectionVertical == 1);
			固定サイズCB.Checked = (s_det.Base_size == 1);
			表示開始UD.Value = s_det.min_scale;
			表示終了UD.Value = s_det.max_scale;
			// INT[0] is the stop flag for the size pairs: 1 checks the box, and any other value
			// leaves it unchecked.
			使用中止CB.Checked = (s_サイズ.INT[0] == 1);
			// A shared helper rebuilds the list box rows from the pairs in s_サイズ.al.
			入力データ表示条件設定.サイズ表示(s_サイズ, s_サイズ.al, サイズ変換設定LB);
			set_フォント();
		}

		private void 詳細設定_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyDown(e);
		}

		private void 詳細設定_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}

		/// <summary>
		/// Shows the chosen font and colour on the label.
		/// </summary>
		private void set_フォント()
		{
			フォント.ForeColor = Color.FromArgb(s_det.red, s_det.green, s_det.blue);
			// The label shows the colour without its transparency, and its background comes from
			// Program.Reverse_Color of that colour against the control colour.
			フォント.BackColor = Program.Reverse_Color(フォント.ForeColor, SystemColors.Control);
			フォント.Font = new Font(s_det.FONT_NAME, s_det.FONT_SIZE, s_det.FONT_STYLE);
		}

		/// <summary>
		/// Right click picks the colour, any other button the font (as in 入力データ表示条件設定).
		/// </summary>
		private void フォント_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				using (ColorDialog cd = new ColorDialog())
				{
					cd.Color = フォント.ForeColor;
					if (cd.ShowDialog() == DialogResult.OK)
					{
						s_det.red = cd.Color.R;
						s_det.green = cd.Color.G;
						s_det.blue = cd.Color.B;
					}
				}
			}
			else
			{
				using (FontDialog fd = new FontDialog())
				{
					fd.Font = フォント.Font;
					if (fd.ShowDialog() == DialogResult.OK)
					{
						s_det.FONT_NAME = fd.Font.Name;
						// Sizes are stored as whole points, for example 10.6 becomes 11, and 10.5
						// becomes 10 because Math.Round rounds halves to even.
						s_det.FONT_SIZE = (short)Math.Round(fd.Font.Size);
						s_det.FONT_STYLE = fd.Font.Style;
					}
				}
			}
			// Runs after either dialog, even a cancelled one, so the label always matches s_det.
			set_フォント();
		}

		private void 追加B_Click(object sender, System.EventArgs e)
		{
			// The two boxes are passed as raw text, and the helper works directly on s_サイズ.al and
			// the list box.
			入力データ表示条件設定.サイズ追加(上限縮尺TB.Text, サイズTB.Text, s_サイズ, s_サイズ.al, サイズ変換設定LB);
		}

		private void サイズ変換設定LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Rows and pairs share one order; clearing the rows re-enters here with -1.
			if (サイズ変換設定LB.SelectedIndex == -1)
			{
				return;
			}
			// The selected row's index is the pair's index: clicking the second row removes al[1],
			// and the redraw then clears the selection.
			s_サイズ.al.RemoveAt(サイズ変換設定LB.SelectedIndex);
			入力データ表示条件設定.サイズ表示(s_サイズ, s_サイズ.al, サイズ変換設定LB);
		}

		/// <summary>
		/// Writes the details back to the caller's record. An alpha other than -1 tells the caller
		/// on registering that details exist (flag 8, and flag 16 when there are size pairs).
		/// </summary>
		private void 確定B_Click(object sender, System.EventArgs e)
		{
			// These casts cannot overflow, because each control's range fits the field it is
			// written to.
			s_det.alpha = (short)透過率UD.Value;
			s_det.RotateTransform = (short)回転UD.Value;
			s_det.DirectionVertical = 0;
			if (縦書きCB.Checked)
			{
				s_det.DirectionVertical = 1;
			}
			s_det.Base_size = 0;
			if (固定サイズCB.Checked)
			{
				s_det.Base_size = 1;
			}
			s_det.min_scale = (int)表示開始UD.Value;
			s_det.max_scale = (int)表示終了UD.Value;
			s_サイズ.INT[0] = 0;
			if (使用中止CB.Checked)
			{
				s_サイズ.INT[0] = 1;
			}
			// The scalar fields are copied into the record's objects, but al is then handed over
			// by reference, so the record and s_サイズ share one list from here on.
			s_inp.det.copy(s_det);
			s_inp.サイズ.copy(s_サイズ);
			s_inp.サイズ.al = s_サイズ.al;
			this.Close();
		}

		/// <summary>
		/// Drops the record's own details: alpha -1 and no size pairs, so it is drawn and stored
		/// with its ID's settings again.
		/// </summary>
		private void 解除B_Click(object sender, System.EventArgs e)
		{
			// Only the pairs are cleared here, so the record's サイズ flags such as INT[0] keep their
			// values.
			s_inp.det.copy(new Program.DETAIL());
			s_inp.サイズ.al.Clear();
			this.Close();
		}

		private void キャンセルB_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
