/*
 * Collects the settings for a grid-shaped table (a category ID, the latitude and longitude of the
 * top-left start point, the overall width and height in pixels, and the horizontal and vertical
 * division counts) and writes it as map records. Each input handler checks its control and stores
 * the value in an instance field, and Paint copies the coordinate and division fields back into
 * the controls. Most handlers then ask the main form to redraw through all_disp. The confirm
 * button checks every input again and builds the corners in screen pixels, converting each one
 * back to latitude and longitude. It writes one closed outline record and one line record per
 * interior division, queues undo entries for all of them, and closes the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
	/// <summary>
	/// 表入力 の概要の説明です。
	/// </summary>
	public class 表入力 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to the form's size in Load; Resize uses these as a floor so the form can never be
		/// made smaller than it opened.
		/// </summary>
		public int sc_Width_Min;
		public int sc_Height_Min;
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox 基点経度;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox 基点緯度;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListBox IDLB;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button 確定B;
		private System.Windows.Forms.TextBox 幅TB;
		private System.Windows.Forms.TextBox 高さTB;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown 幅分割数UD;
		private System.Windows.Forms.NumericUpDown 縦分割数UD;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Assigned to the running instance in Load.
		/// </summary>
		public static 表入力 s_Form_表入力 = null ;//static なら、フォームを閉じてもデータが残る。

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(表入力));
			this.label1 = new System.Windows.Forms.Label();
			this.基点経度 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.基点緯度 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.IDLB = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.確定B = new System.Windows.Forms.Button();
			this.幅TB = new System.Windows.Forms.TextBox();
			this.高さTB = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.幅分割数UD = new System.Windows.Forms.NumericUpDown();
			this.縦分割数UD = new System.Windows.Forms.NumericUpDown();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.幅分割数UD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.縦分割数UD)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(22, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "ID：";
			this.toolTip1.SetToolTip(this.label1, "・表データを構成するIDを指定します。");
			// 
			// 基点経度
			// 
			this.基点経度.Location = new System.Drawing.Point(271, 6);
			this.基点経度.Name = "基点経度";
			this.基点経度.Size = new System.Drawing.Size(160, 19);
			this.基点経度.TabIndex = 7;
			this.toolTip1.SetToolTip(this.基点経度, "・左上の開始点経度を指定します。\r\n・任意点クリックで値が設定されます。");
			this.基点経度.TextChanged += new System.EventHandler(this.基点経度_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(239, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 6;
			this.label2.Text = "経度：";
			this.toolTip1.SetToolTip(this.label2, "・左上の開始点経度を指定します。\r\n・任意点クリックで値が設定されます。");
			// 
			// 基点緯度
			// 
			this.基点緯度.Location = new System.Drawing.Point(69, 5);
			this.基点緯度.Name = "基点緯度";
			this.基点緯度.Size = new System.Drawing.Size(160, 19);
			this.基点緯度.TabIndex = 5;
			this.toolTip1.SetToolTip(this.基点緯度, "・左上の開始点緯度を指定します。\r\n・任意点クリックで値が設定されます。");
			this.基点緯度.TextChanged += new System.EventHandler(this.基点緯度_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(1, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "開始点緯度：";
			this.toolTip1.SetToolTip(this.label3, "・左上の開始点緯度を指定します。\r\n・任意点クリックで値が設定されます。");
			// 
			// IDLB
			// 
			this.IDLB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.IDLB.FormattingEnabled = true;
			this.IDLB.ItemHeight = 12;
			this.IDLB.Location = new System.Drawing.Point(24, 27);
			this.IDLB.Name = "IDLB";
			this.IDLB.Size = new System.Drawing.Size(140, 64);
			this.IDLB.TabIndex = 8;
			this.toolTip1.SetToolTip(this.IDLB, "・表データを構成するIDを指定します。");
			this.IDLB.SelectedIndexChanged += new System.EventHandler(this.IDLB_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(178, 31);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(23, 12);
			this.label4.TabIndex = 9;
			this.label4.Text = "幅：";
			this.toolTip1.SetToolTip(this.label4, "・表の全体の幅を入力します。");
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(170, 54);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 12);
			this.label6.TabIndex = 11;
			this.label6.Text = "高さ：";
			this.toolTip1.SetToolTip(this.label6, "・表の全体の高さを入力します。");
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(253, 35);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 12);
			this.label7.TabIndex = 12;
			this.label7.Text = "横分割数：";
			this.toolTip1.SetToolTip(this.label7, "・横の分割数を入力します。");
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(253, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 12);
			this.label8.TabIndex = 13;
			this.label8.Text = "縦分割数：";
			this.toolTip1.SetToolTip(this.label8, "・縦の分割数を入力します。");
			// 
			// 確定B
			// 
			this.確定B.Location = new System.Drawing.Point(370, 52);
			this.確定B.Name = "確定B";
			this.確定B.Size = new System.Drawing.Size(61, 38);
			this.確定B.TabIndex = 14;
			this.確定B.Text = "確定";
			this.toolTip1.SetToolTip(this.確定B, "・表データを確定します。");
			this.確定B.UseVisualStyleBackColor = true;
			this.確定B.Click += new System.EventHandler(this.確定B_Click);
			// 
			// 幅TB
			// 
			this.幅TB.Location = new System.Drawing.Point(198, 31);
			this.幅TB.Name = "幅TB";
			this.幅TB.Size = new System.Drawing.Size(44, 19);
			this.幅TB.TabIndex = 15;
			this.幅TB.Text = "200";
			this.幅TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.幅TB, "・表の全体の幅を入力します。");
			this.幅TB.TextChanged += new System.EventHandler(this.幅TB_TextChanged);
			// 
			// 高さTB
			// 
			this.高さTB.Location = new System.Drawing.Point(198, 52);
			this.高さTB.Name = "高さTB";
			this.高さTB.Size = new System.Drawing.Size(44, 19);
			this.高さTB.TabIndex = 16;
			this.高さTB.Text = "100";
			this.高さTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.高さTB, "・表の全体の高さを入力します。");
			this.高さTB.TextChanged += new System.EventHandler(this.高さTB_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label5.Location = new System.Drawing.Point(183, 75);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(84, 12);
			this.label5.TabIndex = 19;
			this.label5.Text = "(単位はピクセル)";
			// 
			// 幅分割数UD
			// 
			this.幅分割数UD.Location = new System.Drawing.Point(309, 31);
			this.幅分割数UD.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.幅分割数UD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.幅分割数UD.Name = "幅分割数UD";
			this.幅分割数UD.Size = new System.Drawing.Size(48, 19);
			this.幅分割数UD.TabIndex = 58;
			this.幅分割数UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.幅分割数UD, "・横の分割数を入力します。");
			this.幅分割数UD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.幅分割数UD.ValueChanged += new System.EventHandler(this.幅分割数UD_ValueChanged);
			// 
			// 縦分割数UD
			// 
			this.縦分割数UD.Location = new System.Drawing.Point(309, 53);
			this.縦分割数UD.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.縦分割数UD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.縦分割数UD.Name = "縦分割数UD";
			this.縦分割数UD.Size = new System.Drawing.Size(48, 19);
			this.縦分割数UD.TabIndex = 59;
			this.縦分割数UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.縦分割数UD, "・縦の分割数を入力します。");
			this.縦分割数UD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.縦分割数UD.ValueChanged += new System.EventHandler(this.縦分割数UD_ValueChanged);
			// 
			// 表入力
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(437, 94);
			this.Controls.Add(this.縦分割数UD);
			this.Controls.Add(this.幅分割数UD);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.高さTB);
			this.Controls.Add(this.幅TB);
			this.Controls.Add(this.確定B);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.IDLB);
			this.Controls.Add(this.基点経度);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.基点緯度);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "表入力";
			this.Text = "表入力";
			this.toolTip1.SetToolTip(this, "・表データを入力します。\r\n・格納は、各々の線分で行われます。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.表入力_FormClosed);
			this.Load += new System.EventHandler(this.表入力_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.表入力_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.表入力_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.表入力_KeyUp);
			this.Resize += new System.EventHandler(this.表入力_Resize);
			((System.ComponentModel.ISupportInitialize)(this.幅分割数UD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.縦分割数UD)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Holds the QUEUE entries built in Load in the same order as the IDLB items, so a
		/// SelectedIndex from IDLB indexes this list directly.
		/// </summary>
		public ArrayList s_al_ID = new System.Collections.ArrayList();
		/// <summary>
		/// Set only from the list selection; while it is empty, the confirm button stops at its
		/// first check.
		/// </summary>
		public string s_ID = "";
		/// <summary>
		/// The two coordinate fields change only when the text passes both the format check and the
		/// range check; Paint writes them back into the text boxes, so a rejected edit is replaced
		/// on the next repaint.
		/// </summary>
		public string s_緯度 = "";
		public string s_経度 = "";
		/// <summary>
		/// Defaults match the designer texts "200" and "100".
		/// </summary>
		public int s_幅 = 200;
		public int s_高さ = 100;
		public int s_幅分割数 = 1;
		public int s_高さ分割数 = 1;
		/// <summary>
		/// Text of each division control, recorded by Paint after it sets Value; the ValueChanged
		/// handlers check the typed text only when it differs from this.
		/// </summary>
		public string s_old_横分割数UD = "";
		public string s_old_縦分割数UD = "";
	
		public 表入力()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		
		}

		private void 表入力_Load(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			s_Form_表入力 = this;
			sc_Width_Min = this.Width;
			sc_Height_Min = this.Height;
			// Keeps the top edge from sitting higher than the frame border plus caption plus the
			// menu strip height held in L; only the Y position is moved.
			if(this.Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height)
			{
				this.Location = new Point(this.Location.X , SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height);
			}

			this.Owner = sydaVia.Form_sydaVia;
			this.TopMost = true ;
 
			s_al_ID.Clear();
			// Entries with DELETE equal to 1 are left out, so the list shows only categories that
			// are not deleted, and so are the 助け合いID, whose records this window cannot make.
			foreach(Program.INP_MANAGE Data in L.al_ID)
			{
				if(Data.DELETE != 1 && !L.al_助け合いID.Contains(Data.ID))
				{
					Program.QUEUE p = new Program.QUEUE();
					p.STR[0] = Data.ID;
					p.STR[1] = Data.MEISYO;
					s_al_ID.Add(p);
				}
			}
			// Each item reads "ID(name)"; for example, an entry with ID "7" and name "abc" shows
			// as "7(abc)".
			IDLB.Items.Clear();
			foreach(Program.QUEUE p in s_al_ID)
			{
				IDLB.Items.Add(p.STR[0] + "(" + p.STR[1] + ")");
			}

			// Setting these texts raises TextChanged, which parses the value, stores it again and
			// redraws the main form.
			幅TB.Text = Convert.ToString(s_幅);
			高さTB.Text = Convert.ToString(s_高さ);
		}

		private void 表入力_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Clears the main form's reference to this window before asking it to redraw.
			sydaVia.Form_sydaVia.s_form_表入力 = null;
			sydaVia.Form_sydaVia.all_disp();

		}

		private void 表入力_Resize(object sender, System.EventArgs e)
		{
			if(this.Width < sc_Width_Min)
			{
				this.Width = sc_Width_Min;
			}
			if(this.Height < sc_Height_Min)
			{
				this.Height = sc_Height_Min;
			}
		
		}

		private void 表入力_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyDown(e);
		}

		private void 表入力_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}

		/// <summary>
		/// Runs on every repaint. Setting Value raises ValueChanged before the old text is
		/// recorded. The stored counts must stay within the controls' 1–999 limits, because
		/// NumericUpDown.Value throws for values outside Minimum and Maximum.
		/// </summary>
		private void 表入力_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			基点緯度.Text = s_緯度 ;
			基点経度.Text = s_経度 ;
			幅分割数UD.Value = s_幅分割数;
			s_old_横分割数UD = 幅分割数UD.Text;
			縦分割数UD.Value = s_高さ分割数;
			s_old_縦分割数UD = 縦分割数UD.Text;
			
		}

		private void 基点緯度_TextChanged(object sender, System.EventArgs e)
		{
			string ret;
			Program.COORDINATE COORDINATE = new Program.COORDINATE();
			Program.L L = Program.L.GetInstance();

			// Blank text is ignored without a message, and s_緯度 keeps its previous value.
			if( 基点緯度.Text.Trim() == "" ) return ;

			COORDINATE.MOJI = 基点緯度.Text ;
			
			// In this file, argument 1 is used for latitude and 2 for longitude; a null result
			// means the text parsed and BYO10000 now holds the value compared next.
			ret = COORDINATE.INP_DEGREE_CHECK(1);
			if(ret != null)
			{
				MessageBox.Show("基点緯度エラー(" + ret +  ")。","エラー" );
				return ;
			}
			// The value must lie between the lower-left and upper-right latitude bounds held in L,
			// with both ends allowed.
			if(L.HIDARISITA_IDO.BYO10000 > COORDINATE.BYO10000 || L.MIGIUE_IDO.BYO10000 < COORDINATE.BYO10000)
			{
				MessageBox.Show("緯度が範囲外です。","エラー" );
				return ;
			}
			s_緯度 = 基点緯度.Text;
		
		}

		private void 基点経度_TextChanged(object sender, System.EventArgs e)
		{
			string ret;
			Program.COORDINATE COORDINATE = new Program.COORDINATE();
			Program.L L = Program.L.GetInstance();

			if( 基点経度.Text.Trim() == "" ) return ;

			COORDINATE.MOJI = 基点経度.Text ;
			
			// Same checks as the latitude handler, against the longitude bounds instead.
			ret = COORDINATE.INP_DEGREE_CHECK(2);
			if(ret != null)
			{
				MessageBox.Show("基点経度エラー(" + ret +  ")。","エラー" );
				return ;
			}
			if(L.HIDARISITA_KEIDO.BYO10000 > COORDINATE.BYO10000 || L.MIGIUE_KEIDO.BYO10000 < COORDINATE.BYO10000)
			{
				MessageBox.Show("経度が範囲外です。","エラー" );
				return ;
			}
			s_経度 = 基点経度.Text;
		}

		private void IDLB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so there is no entry to read.
			if(IDLB.SelectedIndex == -1) return ;

			Program.QUEUE P = (Program.QUEUE)s_al_ID[IDLB.SelectedIndex];
			s_ID = P.STR[0];

		}

		private void 幅TB_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Convert.ToInt32 throws on empty, non-numeric or overflowing text; the catch
				// shows a message and keeps the old s_幅. No lower bound is applied here, because
				// the confirm button enforces at least 3.
				int wk = Convert.ToInt32( 幅TB.Text );
				s_幅 = wk;
				sydaVia.Form_sydaVia.all_disp();
			}
			catch
			{
				MessageBox.Show("幅数値範囲エラー");
			}
		}

		private void 高さTB_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				int wk = Convert.ToInt32( 高さTB.Text );
				s_高さ = wk;
				sydaVia.Form_sydaVia.all_disp();
			}
			catch
			{
				MessageBox.Show("高さ値範囲エラー");
			}
		}

		private void 縦分割数UD_ValueChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			// The checks mirror the control's own 1–999 limits; when the text is unchanged, the
			// value is stored without them.
			if(s_old_縦分割数UD != 縦分割数UD.Text)
			{
				if(縦分割数UD.Text.Trim() == "") 
				{
					MessageBox.Show("縦分割数(1～999)を入力して下さい。","エラー" );
					return;
				}
				try 
				{
					int wk = Convert.ToInt32( 縦分割数UD.Text ); 
					if( wk < 1 || wk > 999 ) 
					{
						MessageBox.Show("縦分割数(1～999)を入力して下さい。","エラー" );
						return;
					}
				}
				catch 
				{
					MessageBox.Show("縦分割数(1～999)を入力して下さい。","エラー" );
					return;
				}

			}

			// The count is taken from Value, not from the text checked above.
			s_高さ分割数 = (int)縦分割数UD.Value;
			sydaVia.Form_sydaVia.all_disp();
		}		
		private void 幅分割数UD_ValueChanged(object sender, System.EventArgs e)
		{
			Program.L L = Program.L.GetInstance();

			if(s_old_横分割数UD != 幅分割数UD.Text)
			{
				if(幅分割数UD.Text.Trim() == "") 
				{
					MessageBox.Show("横分割数(1～999)を入力して下さい。","エラー" );
					return;
				}
				try 
				{
					int wk = Convert.ToInt32( 幅分割数UD.Text ); 
					if( wk < 1 || wk > 999 ) 
					{
						MessageBox.Show("横分割数(1～999)を入力して下さい。","エラー" );
						return;
					}
				}
				catch 
				{
					MessageBox.Show("横分割数(1～999)を入力して下さい。","エラー" );
					return;
				}
			}

			s_幅分割数 = (int)幅分割数UD.Value;
			sydaVia.Form_sydaVia.all_disp();
		
		}

		/// <summary>
		/// Checks run in order: ID, latitude, longitude, width of at least 3, height of at least 3,
		/// then each division count of at least 1. The first failure shows a message and returns
		/// before any record is written. Fields are updated as each check passes.
		/// </summary>
		private void 確定B_Click(object sender, System.EventArgs e)
		{
			int i,x;
			Point p1,p2,p3,p4,wp1,wp2,wp3,wp4;
			Program.COORDINATE COORDINATE_Hindari = new Program.COORDINATE();
			Program.COORDINATE COORDINATE_Kkeido = new Program.COORDINATE();
			Program.ITI ITI_Hidari = new Program.ITI();
			Program.ITI ITI_Migi = new Program.ITI();
			Program.ITI ITI_Hindari = new Program.ITI();
			Program.ITI ITI_Kkeido = new Program.ITI();
			Program.ITI ITI_wk ;

			Program.INP_DATA inp ;

			Program.L L = Program.L.GetInstance();

			string ret;

			p1 = new Point(); p2 = new Point(); p3 = new Point(); p4 = new Point(); 
			wp1 = new Point(); wp2 = new Point(); wp3 = new Point(); wp4 = new Point(); 
			if( s_ID == "" )
			{
				MessageBox.Show("IDを選択して下さい。" );
				return ;
			}
			if( 基点緯度.Text.Trim() == "" )
			{
				MessageBox.Show("開始点緯度を入力して下さい。" );
				return ;
			}
			COORDINATE_Hindari.MOJI = 基点緯度.Text;
			ret = COORDINATE_Hindari.INP_DEGREE_CHECK(1);
			if(ret != null)
			{
				MessageBox.Show("開始点緯度エラー(" + ret +  ")。","エラー" );
				return ;
			}
			if(L.HIDARISITA_IDO.BYO10000 > COORDINATE_Hindari.BYO10000 || L.MIGIUE_IDO.BYO10000 < COORDINATE_Hindari.BYO10000)
			{
				MessageBox.Show("緯度が範囲外です。","エラー" );
				return ;
			}
			if( 基点経度.Text.Trim() == "" )
			{
				MessageBox.Show("開始点経度を入力して下さい。" );
				return ;
			}
			COORDINATE_Kkeido.MOJI = 基点経度.Text;
			ret = COORDINATE_Kkeido.INP_DEGREE_CHECK(2);
			if(ret != null)
			{
				MessageBox.Show("開始点経度エラー(" + ret +  ")。","エラー" );
				return ;
			}
			if(L.HIDARISITA_KEIDO.BYO10000 > COORDINATE_Kkeido.BYO10000 || L.MIGIUE_KEIDO.BYO10000 < COORDINATE_Kkeido.BYO10000)
			{
				MessageBox.Show("経度が範囲外です。","エラー" );
				return ;
			}
			try
			{
				x = Convert.ToInt32( 幅TB.Text);
				if( x < 3 )
				{
					MessageBox.Show("幅数値範囲エラー(>=3)");
					return ;
				}
				s_幅 = x;
			}
			catch
			{
				MessageBox.Show("幅数値範囲エラー");
				return ;
			}
			try
			{
				x = Convert.ToInt32( 高さTB.Text );
				if( x < 3 )
				{
					MessageBox.Show("高さ数値範囲エラー(>=3)");
					return ;
				}
				s_高さ = x;
			}
			catch
			{
				MessageBox.Show("高さT値範囲エラー");
				return ;
			}
			try
			{
				x = Convert.ToInt32( 幅分割数UD.Text );
				if( x < 1 )
				{
					MessageBox.Show("幅分割数数値範囲エラー(>=1)");
					return ;
				}
				s_幅分割数 = x;
			}
			catch
			{
				MessageBox.Show("幅分割数値範囲エラー");
				return ;
			}
			try
			{
				x = Convert.ToInt32( 縦分割数UD.Text );
				if( x < 1 )
				{
					MessageBox.Show("高さ分割数数値範囲エラー(>=1)");
					return ;
				}
				s_高さ分割数 = x;
			}
			catch
			{
				MessageBox.Show("高さ分割数値範囲エラー");
				return ;
			}

			Program.QUEUE Q = new Program.QUEUE();

			ITI_Hidari.ido = COORDINATE_Hindari.BYO10000;
			ITI_Hidari.keido = COORDINATE_Kkeido.BYO10000;
			// p1 is the start point in screen pixels, and the other corners are offsets from it.
			// For example, with p1 = (100,50), width 200 and height 100: p2 = (300,50) top-right,
			// p3 = (300,150) bottom-right, p4 = (100,150) bottom-left. ITI_Hindari and ITI_Kkeido
			// receive the bottom-right and bottom-left corners.
			Program.CALC_座標変換(ref p1,ITI_Hidari);
			
			p2 = new Point(p1.X + s_幅 , p1.Y );
			Program.CALC_座標戻し(ref ITI_Migi,p2);			

			p3 = new Point(p1.X + s_幅 , p1.Y + s_高さ );
			Program.CALC_座標戻し(ref ITI_Hindari,p3);			

			p4 = new Point(p1.X , p1.Y + s_高さ );
			Program.CALC_座標戻し(ref ITI_Kkeido,p4);			


			inp = new Program.INP_DATA();
			inp.manage_pos = -1;
			inp.pos = 0 ;
			inp.data_len = 0 ;
			inp.オーナ = L.処理町内会.コード ;
			// The counter advances before the record is written, so every record gets the next
			// number, including one whose write fails.
			L.処理町内会.Max_入力データ番号++;
			inp.データ番号 = L.処理町内会.Max_入力データ番号 ;
			// IDO/KEIDO and both hani corners start at the start point, and each added point is
			// then passed to hani.RECT.
			inp.IDO.BYO10000 = inp.hani.HIDARISITA_IDO = inp.hani.MIGIUE_IDO = ITI_Hidari.ido;
			inp.KEIDO.BYO10000 = inp.hani.HIDARISITA_KEIDO = inp.hani.MIGIUE_KEIDO = ITI_Hidari.keido;
			inp.kiten_oiban = 0;
			inp.flag = 1;
			inp.T1.BYO = 0 ;
			inp.T2.BYO = 0 ;
			inp.T3.BYO = 0 ;
			inp.T4.BYO = 0 ;
			inp.data_class = s_ID ;
			inp.create_date.MOJI = DateTime.Now.ToString("G");
			inp.create_date.INP_DATE_CHECK();
			inp.update_date.BYO = 0 ;
			inp.attr_cnt = 0; 
			inp.name_cnt = 0 ;
			inp.pos_cnt = 0 ;
			// The outline has one attribute "A3" and five points; the fifth repeats the start
			// point so the outline closes, and it is not passed to RECT because it equals the
			// first.
			inp.w_attr = "A3";inp.attr_cnt++; inp.al_attr.Add(inp.w_attr); 
			inp.pos_cnt = 5;
				ITI_wk = new Program.ITI();ITI_wk.copy(ITI_Hidari);inp.hani.RECT(ITI_wk);inp.al_pos.Add(ITI_wk);
				ITI_wk = new Program.ITI();ITI_wk.copy(ITI_Migi);inp.hani.RECT(ITI_wk);inp.al_pos.Add(ITI_wk);
				ITI_wk = new Program.ITI();ITI_wk.copy(ITI_Hindari);inp.hani.RECT(ITI_wk);inp.al_pos.Add(ITI_wk);
				ITI_wk = new Program.ITI();ITI_wk.copy(ITI_Kkeido);inp.hani.RECT(ITI_wk);inp.al_pos.Add(ITI_wk);
				ITI_wk = new Program.ITI();ITI_wk.copy(ITI_Hidari);inp.al_pos.Add(ITI_wk);

			// The length is computed only after every attribute and point has been added.
			inp.data_len = inp.データ長();
			ret = Program.INP_DATA_WRITE(inp);
			// INP_DATA_WRITE returns "" on success. On any other result the method returns, and
			// records already written stay written, but Q never reaches Add_SAVE.
			if(ret != "")
			{
				MessageBox.Show("データ入力エラー発生:" + ret , "エラー" );
				return;
			}
			// An entry with 区分 2 and a copy of the record is queued; the whole queue is handed to
			// Add_SAVE once, at the end.
			Program.リカバリー R = new Program.リカバリー();
			R.区分 = 2;
			R.入力_新 = new Program.INP_DATA();
			R.入力_新.copy(inp);
			Q.al.Add(R);
			if( s_幅分割数 > 1 )
			{
				// Integer division sets the spacing: width 200 with 3 divisions gives 66, so lines
				// fall at offsets 66 and 132, and the last column is 68 wide. If the count is
				// larger than the width, the spacing is 0 and every line falls on the left edge.
				int Keta = s_幅 / s_幅分割数;
				for(i = 1 ; i < s_幅分割数; i++)
				{
					inp = new Program.INP_DATA();
					inp.manage_pos = -1;
					inp.pos = 0 ;
					inp.data_len = 0 ;
					inp.オーナ = L.処理町内会.コード ;
					L.処理町内会.Max_入力データ番号++;
					inp.データ番号 = L.処理町内会.Max_入力データ番号 ;
					inp.kiten_oiban = 0;
					inp.flag = 1;
					inp.T1.BYO = 0 ;
					inp.T2.BYO = 0 ;
					inp.T3.BYO = 0 ;
					inp.T4.BYO = 0 ;
					inp.data_class = s_ID ;
					inp.create_date.MOJI = DateTime.Now.ToString("G");
					inp.create_date.INP_DATE_CHECK();
					inp.update_date.BYO = 0 ;
					inp.attr_cnt = 0; 
					inp.name_cnt = 0 ;
					inp.pos_cnt = 0 ;
					inp.w_attr = "A2";inp.attr_cnt++; inp.al_attr.Add(inp.w_attr); 
					inp.pos_cnt = 2;
					
					// Each interior vertical line is a two-point "A2" record running from the top
					// edge at p1.Y to the bottom edge at p4.Y. ITI_Migi and ITI_Kkeido are
					// overwritten here, after the outline has already copied them.
					wp4 = new Point(p1.X + Keta * i , p1.Y );
					Program.CALC_座標戻し(ref ITI_Migi,wp4);
					inp.IDO.BYO10000 = inp.hani.HIDARISITA_IDO = inp.hani.MIGIUE_IDO = ITI_Migi.ido;
					inp.KEIDO.BYO10000 = inp.hani.HIDARISITA_KEIDO = inp.hani.MIGIUE_KEIDO = ITI_Migi.keido;
					ITI_wk = new Program.ITI();ITI_wk.copy(ITI_Migi);inp.hani.RECT(ITI_wk);inp.al_pos.Add(ITI_wk);
					wp4 = new Point(p1.X + Keta * i , p4.Y);
					Program.CALC_座標戻し(ref ITI_Kkeido,wp4);
					ITI_wk = new Program.ITI();ITI_wk.copy(ITI_Kkeido);inp.hani.RECT(ITI_wk);inp.al_pos.Add(ITI_wk);

					inp.data_len = inp.データ長();
					ret = Program.INP_DATA_WRITE(inp);
					if(ret != "")
					{
						MessageBox.Show("データ入力エラー発生:" + ret , "エラー" );
						return;
					}
			
					R = new Program.リカバリー();
					R.区分 = 2;
					R.入力_新 = new Program.INP_DATA();
					R.入力_新.copy(inp);
					Q.al.Add(R);
				}
			}
			if( s_高さ分割数 > 1 )
			{
				// Same integer spacing as above, applied to the height.
				int Keta = s_高さ / s_高さ分割数;
				for(i = 1 ; i < s_高さ分割数; i++)
				{
					inp = new Program.INP_DATA();
					inp.manage_pos = -1;
					inp.pos = 0 ;
					inp.data_len = 0 ;
					inp.オーナ = L.処理町内会.コード ;
					L.処理町内会.Max_入力データ番号++;
					inp.データ番号 = L.処理町内会.Max_入力データ番号 ;
					inp.kiten_oiban = 0;
					inp.flag = 1;
					inp.T1.BYO = 0 ;
					inp.T2.BYO = 0 ;
					inp.T3.BYO = 0 ;
					inp.T4.BYO = 0 ;
					inp.data_class = s_ID ;
					inp.create_date.MOJI = DateTime.Now.ToString("G");
					inp.create_date.INP_DATE_CHECK();
					inp.update_date.BYO = 0 ;
					inp.attr_cnt = 0; 
					inp.name_cnt = 0 ;
					inp.pos_cnt = 0 ;
					inp.w_attr = "A2";inp.attr_cnt++; inp.al_attr.Add(inp.w_attr); 
					inp.pos_cnt = 2;
					
					// Each interior horizontal line runs from the left edge at p1.X to the right
					// edge at p2.X.
					wp4 = new Point(p1.X , p1.Y + Keta * i);
					Program.CALC_座標戻し(ref ITI_Kkeido,wp4);
					inp.IDO.BYO10000 = inp.hani.HIDARISITA_IDO = inp.hani.MIGIUE_IDO = ITI_Kkeido.ido;
					inp.KEIDO.BYO10000 = inp.hani.HIDARISITA_KEIDO = inp.hani.MIGIUE_KEIDO = ITI_Kkeido.keido;
					ITI_wk = new Program.ITI();ITI_wk.copy(ITI_Kkeido);inp.hani.RECT(ITI_wk);inp.al_pos.Add(ITI_wk);
					wp4 = new Point(p2.X , p1.Y + Keta * i);
					Program.CALC_座標戻し(ref ITI_Hindari,wp4);
					ITI_wk = new Program.ITI();ITI_wk.copy(ITI_Hindari);inp.hani.RECT(ITI_wk);inp.al_pos.Add(ITI_wk);

					inp.data_len = inp.データ長();
					ret = Program.INP_DATA_WRITE(inp);
					if(ret != "")
					{
						MessageBox.Show("データ入力エラー発生:" + ret , "エラー" );
						return;
					}
			
					R = new Program.リカバリー();
					R.区分 = 2;
					R.入力_新 = new Program.INP_DATA();
					R.入力_新.copy(inp);
					Q.al.Add(R);
				}
			}

			// Add_SAVE is reached only when every write succeeded.
			Program.Add_SAVE(Q);
			sydaVia.Form_sydaVia.s_msg = "表データを登録しました。";

			Program.Set_町内会データ設定();

			// rect_画面 is replaced with a new RECT_L before the main form redraws, and the form
			// then closes.
			L.rect_画面 = new Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp();

			this.Close();
		
		}
	}
}
