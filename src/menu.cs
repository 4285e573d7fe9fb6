/*
 * Shows a start menu with one button for each entry in the shared singleton's start-menu list, up
 * to ten, and reports the choice by writing a zero-based index into that singleton's i_スタートメニュー
 * before closing. menu_Load labels the buttons, widens them to fit the longest name, hides the
 * unused ones and shrinks the window. With zero or one entries it closes at once without showing a
 * choice. Each button handler writes its index and sets a flag before closing, and menu_FormClosed
 * reads the two flags to decide whether to keep the index, write -1 or write -2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
	/// <summary>
	/// スタートメニュー画面
	/// </summary>
	/// 
	public class menu : System.Windows.Forms.Form
	{
		/// <summary>
		/// Minimum window size that menu_Resize enforces. menu_Load sets it only when all ten
		/// buttons are used, because every shorter list returns from menu_Load earlier.
		/// </summary>
		public int sc_Width_Min, sc_Height_Min;

		/// <summary>
		/// Points to the most recently loaded instance of this form.
		/// </summary>
		public static menu s_Form_menu;
		/// <summary>
		/// True once an index has been written. menu_FormClosed then leaves i_スタートメニュー as it is.
		/// </summary>
		public Boolean s_b_設定終了;
		/// <summary>
		/// Set only by 終了B_Click, so menu_FormClosed can tell that button apart from other ways of
		/// closing the window.
		/// </summary>
		public Boolean s_b_終了B;

		private System.Windows.Forms.Button ボタン1B;
		private System.Windows.Forms.Button ボタン2B;
		private System.Windows.Forms.Button ボタン3B;
		private System.Windows.Forms.Button 終了B;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button ボタン4B;
		private System.Windows.Forms.Button ボタン5B;
		private System.Windows.Forms.Button ボタン6B;
		private System.Windows.Forms.Button ボタン7B;
		private System.Windows.Forms.Button ボタン8B;
		private System.Windows.Forms.Button ボタン9B;
		private System.Windows.Forms.Button ボタン10B;

		public menu()
		{
			// Creates the buttons and wires the Load, FormClosed and Resize handlers, so it must
			// run before any of them can fire.
			InitializeComponent();
		}

		/// <summary>
		/// このメニュー画面が生成された時の処理
		/// </summary>
		/// 
		private void menu_Load(object sender, System.EventArgs e)
		{
			/// <summary>
			/// メニュー画面のボタン初期化
			/// </summary>
			/// 
			System.Int32 w_Max_W, w_Diff_W; // ボタンの文字幅の最大値・差分を記憶
			Program.QUEUE w_Queue = new Program.QUEUE();
			Program.START_MENU w_Wrk;

			Program.L g_L = Program.L.GetInstance();
			s_Form_menu = this;

			// スタートメニュー情報が0件だった場合
			if (g_L.al_スタートメニュー.Count == 0)
			{
				// With no entries there is nothing to choose, so -1 is recorded and the window
				// closes during Load.
				g_L.i_スタートメニュー = -1; // インデックスの値に-1を入力
				s_b_設定終了 = true;
				this.Close(); // メニュー画面Form閉じる
				return;
			}

			// スタートメニュー情報が1件だった場合
			if(g_L.al_スタートメニュー.Count == 1)
			{
				// A single entry is chosen automatically as index 0, and the menu is never shown.
				g_L.i_スタートメニュー = 0; // インデックスの値に0を入力
				s_b_設定終了 = true;
				this.Close(); // メニュー画面Form閉じる
				return;
			}

			// 画面上の各ボタンの文字幅を計測し、最大幅を得る。
			w_Max_W = 0;
			// All the buttons share the same font, so one Graphics object and ボタン1B's font are
			// enough to measure every name. Each name is measured, including any beyond the tenth.
			// Calc_Size fills w_Queue.TEXT by ref, and only its Width is read.
			Graphics g = ボタン1B.CreateGraphics();
			foreach (Program.START_MENU w_SM in g_L.al_スタートメニュー)
			{
				Program.Calc_Size(g, w_SM.名称,
					ボタン1B.Font,
					ref w_Queue.TEXT, ref w_Queue.REAL, ref w_Queue.INT[0]);
				if (w_Max_W < (int)w_Queue.TEXT.Width)
				{
					w_Max_W = (int)w_Queue.TEXT.Width;
				}
			}

			// ボタンサイズを最大幅に合わせて調整する。
			if(w_Max_W + 10 > ボタン1B.Width)
			{
				// ボタンに表示される名称の最大幅 > スタートメニュー画面に表示される ボタンサイズ の場合
				w_Diff_W = ((w_Max_W + 10) - ボタン1B.Width) / 2; // 半分づつ、左右から広げるようにする
				// Example: the longest name is 250 px and the button is 206 px. (260 - 206) / 2 =
				// 27, so every button grows by 54, 終了B moves 27 px right to stay centred, and the
				// form grows by 54. When the difference is odd, integer division drops one pixel.
				ボタン1B.Width += w_Diff_W * 2;
				ボタン2B.Width += w_Diff_W * 2;
				ボタン3B.Width += w_Diff_W * 2;
				ボタン4B.Width += w_Diff_W * 2;
				ボタン5B.Width += w_Diff_W * 2;
				ボタン6B.Width += w_Diff_W * 2;
				ボタン7B.Width += w_Diff_W * 2;
				ボタン8B.Width += w_Diff_W * 2;
				ボタン9B.Width += w_Diff_W * 2;
				ボタン10B.Width += w_Diff_W * 2;
				終了B.Location = new System.Drawing.Point(終了B.Location.X + w_Diff_W, 終了B.Location.Y);
				this.Width += w_Diff_W * 2;
			}

			// メニューボタンの名称設定
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[0];
			// By this point at least two entries exist, so indexes 0 and 1 are valid.
			ボタン1B.Text = w_Wrk.名称;
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[1];
			ボタン2B.Text = w_Wrk.名称;
			if (g_L.al_スタートメニュー.Count == 2)
			{
				ボタン3B.Enabled = false;
				ボタン3B.Visible = false;
				ボタン4B.Enabled = false;
				ボタン4B.Visible = false;
				ボタン5B.Enabled = false;
				ボタン5B.Visible = false;
				ボタン6B.Enabled = false;
				ボタン6B.Visible = false;
				ボタン7B.Enabled = false;
				ボタン7B.Visible = false;
				ボタン8B.Enabled = false;
				ボタン8B.Visible = false;
				ボタン9B.Enabled = false;
				ボタン9B.Visible = false;
				ボタン10B.Enabled = false;
				ボタン10B.Visible = false;
				終了B.Location = new System.Drawing.Point(終了B.Location.X, ボタン3B.Location.Y);
				// The designer spaces the buttons 49 px apart (16, 65, 114, …). Each branch moves
				// 終了B up into the first hidden slot and reduces the height by 49 for each hidden
				// button. Here eight buttons are hidden, so 8 × 49 = 392.
				this.Height = this.Height - 392;
				return;
			}
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[2];
			ボタン3B.Text = w_Wrk.名称;
			if (g_L.al_スタートメニュー.Count == 3)
			{
				ボタン4B.Enabled = false;
				ボタン4B.Visible = false;
				ボタン5B.Enabled = false;
				ボタン5B.Visible = false;
				ボタン6B.Enabled = false;
				ボタン6B.Visible = false;
				ボタン7B.Enabled = false;
				ボタン7B.Visible = false;
				ボタン8B.Enabled = false;
				ボタン8B.Visible = false;
				ボタン9B.Enabled = false;
				ボタン9B.Visible = false;
				ボタン10B.Enabled = false;
				ボタン10B.Visible = false;
				終了B.Location = new System.Drawing.Point(終了B.Location.X, ボタン4B.Location.Y);
				this.Height = this.Height - 343;
				return;
			}
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[3];
			ボタン4B.Text = w_Wrk.名称;
			if (g_L.al_スタートメニュー.Count == 4)
			{
				ボタン5B.Enabled = false;
				ボタン5B.Visible = false;
				ボタン6B.Enabled = false;
				ボタン6B.Visible = false;
				ボタン7B.Enabled = false;
				ボタン7B.Visible = false;
				ボタン8B.Enabled = false;
				ボタン8B.Visible = false;
				ボタン9B.Enabled = false;
				ボタン9B.Visible = false;
				ボタン10B.Enabled = false;
				ボタン10B.Visible = false;
				終了B.Location = new System.Drawing.Point(終了B.Location.X, ボタン5B.Location.Y);
				this.Height = this.Height - 294;
				return;
			}
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[4];
			ボタン5B.Text = w_Wrk.名称;
			if (g_L.al_スタートメニュー.Count == 5)
			{
				ボタン6B.Enabled = false;
				ボタン6B.Visible = false;
				ボタン7B.Enabled = false;
				ボタン7B.Visible = false;
				ボタン8B.Enabled = false;
				ボタン8B.Visible = false;
				ボタン9B.Enabled = false;
				ボタン9B.Visible = false;
				ボタン10B.Enabled = false;
				ボタン10B.Visible = false;
				終了B.Location = new System.Drawing.Point(終了B.Location.X, ボタン6B.Location.Y);
				this.Height = this.Height - 245;
				return;
			}
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[5];
			ボタン6B.Text = w_Wrk.名称;
			if (g_L.al_スタートメニュー.Count == 6)
			{
				ボタン7B.Enabled = false;
				ボタン7B.Visible = false;
				ボタン8B.Enabled = false;
				ボタン8B.Visible = false;
				ボタン9B.Enabled = false;
				ボタン9B.Visible = false;
				ボタン10B.Enabled = false;
				ボタン10B.Visible = false;
				終了B.Location = new System.Drawing.Point(終了B.Location.X, ボタン7B.Location.Y);
				this.Height = this.Height - 196;
				return;
			}
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[6];
			ボタン7B.Text = w_Wrk.名称;
			if (g_L.al_スタートメニュー.Count == 7)
			{
				ボタン8B.Enabled = false;
				ボタン8B.Visible = false;
				ボタン9B.Enabled = false;
				ボタン9B.Visible = false;
				ボタン10B.Enabled = false;
				ボタン10B.Visible = false;
				終了B.Location = new System.Drawing.Point(終了B.Location.X, ボタン8B.Location.Y);
				this.Height = this.Height - 147;
				return;
			}
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[7];
			ボタン8B.Text = w_Wrk.名称;
			if (g_L.al_スタートメニュー.Count == 8)
			{
				ボタン9B.Enabled = false;
				ボタン9B.Visible = false;
				ボタン10B.Enabled = false;
				ボタン10B.Visible = false;
				終了B.Location = new System.Drawing.Point(終了B.Location.X, ボタン9B.Location.Y);
				this.Height = this.Height - 98;
				return;
			}
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[8];
			ボタン9B.Text = w_Wrk.名称;
			if (g_L.al_スタートメニュー.Count == 9)
			{
				ボタン10B.Enabled = false;
				ボタン10B.Visible = false;
				終了B.Location = new System.Drawing.Point(終了B.Location.X, ボタン10B.Location.Y);
				this.Height = this.Height - 49;
				return;
			}
			// Only the first ten entries get buttons. Any further entries are measured but cannot
			// be chosen.
			w_Wrk = (Program.START_MENU)g_L.al_スタートメニュー[9];
			ボタン10B.Text = w_Wrk.名称;

			// Records the full-size window as the resize floor.
			this.sc_Width_Min = this.Width;
			this.sc_Height_Min = this.Height;
		}

		/// <summary>
		/// このメニュー画面が閉じられた時の処理
		/// </summary>
		/// 
		private void menu_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			// Any close after a menu button, or after the automatic choice in menu_Load, keeps the
			// index that was already written.
			if (s_b_設定終了)
			{
				return; // インデックス値設定がされていれば復帰
			}

			// 終了B_Click cleared s_b_設定終了, so its close reaches this branch and -1 is written again
			// here.
			if (s_b_終了B == true)
			{
				g_L.i_スタートメニュー = -1;
				return;
			}

			// A close by any other route, such as the window's close box, writes -2 only when
			// b_START_sydaVia is set. Otherwise i_スタートメニュー keeps whatever value it held before.
			if (g_L.b_START_sydaVia == true)
			{
				// -2 separates a close by the window frame from the -1 written by 終了B. It is
				// written only when b_START_sydaVia is set.
				g_L.i_スタートメニュー = -2; // スタートメニュー画面が"×"ボタン操作で閉じられたらmyExp終了
			}
			return;
		}

		/// <summary>
		/// メニュー画面再定義の処理
		/// </summary>
		/// 
		private void menu_Resize(object sender, System.EventArgs e)
		{
			// This has no effect while sc_Width_Min and sc_Height_Min are still 0, which is the
			// case for menus with fewer than ten entries.
			if (this.Width < sc_Width_Min)
			{
				this.Width = sc_Width_Min;
			}
			if (this.Height < sc_Height_Min)
			{
				this.Height = sc_Height_Min;
			}
		}

		/// <summary>
		/// メニューボタン1が押された時の処理
		/// </summary>
		/// 
		private void ボタン1B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			// Each menu button writes its own zero-based position in al_スタートメニュー. Button N writes
			// N-1, matching the entry whose name menu_Load put on it.
			g_L.i_スタートメニュー = 0;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// メニューボタン2が押された時の処理
		/// </summary>
		/// 
		private void ボタン2B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = 1;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// メニューボタン3が押された時の処理
		/// </summary>
		/// 
		private void ボタン3B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = 2;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// メニューボタン4が押された時の処理
		/// </summary>
		/// 
		private void ボタン4B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = 3;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// メニューボタン5が押された時の処理
		/// </summary>
		/// 
		private void ボタン5B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = 4;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// メニューボタン6が押された時の処理
		/// </summary>
		/// 
		private void ボタン6B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = 5;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// メニューボタン7が押された時の処理
		/// </summary>
		/// 
		private void ボタン7B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = 6;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// メニューボタン8が押された時の処理
		/// </summary>
		/// 
		private void ボタン8B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = 7;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// メニューボタン9が押された時の処理
		/// </summary>
		/// 
		private void ボタン9B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = 8;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// メニューボタン10が押された時の処理
		/// </summary>
		/// 
		private void ボタン10B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = 9;
			s_b_設定終了 = true;
			this.Close();
		}

		/// <summary>
		/// 終了ボタンが押された時の処理
		/// </summary>
		/// 
		private void 終了B_Click(object sender, System.EventArgs e)
		{
			Program.L g_L = Program.L.GetInstance();
			g_L.i_スタートメニュー = -1;
			// s_b_設定終了 is cleared so that menu_FormClosed does not return early and instead takes
			// the s_b_終了B branch.
			s_b_設定終了 = false;
			s_b_終了B = true;
			this.Close();
		}

		/// <summary>
		/// components holds toolTip1, so disposing it here releases the tooltip with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        

		/// <summary>
		/// Designer supportにおこなわれているステップ - このメソッドのコンテンツを
		/// 変更しないでください。コード エディタで変更しないでください。 
		/// </summary>
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::sydaVia.menu));
		    this.ボタン1B = new System.Windows.Forms.Button();
		    this.ボタン2B = new System.Windows.Forms.Button();
		    this.ボタン3B = new System.Windows.Forms.Button();
		    this.終了B = new System.Windows.Forms.Button();
		    this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		    this.ボタン4B = new System.Windows.Forms.Button();
		    this.ボタン5B = new System.Windows.Forms.Button();
		    this.ボタン6B = new System.Windows.Forms.Button();
		    this.ボタン7B = new System.Windows.Forms.Button();
		    this.ボタン8B = new System.Windows.Forms.Button();
		    this.ボタン9B = new System.Windows.Forms.Button();
		    this.ボタン10B = new System.Windows.Forms.Button();
		    this.SuspendLayout();
		    // 
		    // ボタン1B
		    // 
		    this.ボタン1B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン1B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン1B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン1B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン1B.Location = new System.Drawing.Point(12, 16);
		    this.ボタン1B.Name = "ボタン1B";
		    this.ボタン1B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン1B.TabIndex = 0;
		    this.ボタン1B.Text = "button1";
		    this.ボタン1B.UseVisualStyleBackColor = false;
		    this.ボタン1B.Click += new System.EventHandler(this.ボタン1B_Click);
		    // 
		    // ボタン2B
		    // 
		    this.ボタン2B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン2B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン2B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン2B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン2B.Location = new System.Drawing.Point(12, 65);
		    this.ボタン2B.Name = "ボタン2B";
		    this.ボタン2B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン2B.TabIndex = 1;
		    this.ボタン2B.Text = "button2";
		    this.ボタン2B.UseVisualStyleBackColor = false;
		    this.ボタン2B.Click += new System.EventHandler(this.ボタン2B_Click);
		    // 
		    // ボタン3B
		    // 
		    this.ボタン3B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン3B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン3B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン3B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン3B.Location = new System.Drawing.Point(12, 114);
		    this.ボタン3B.Name = "ボタン3B";
		    this.ボタン3B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン3B.TabIndex = 2;
		    this.ボタン3B.Text = "button3\r\n\r\n";
		    this.ボタン3B.UseVisualStyleBackColor = false;
		    this.ボタン3B.Click += new System.EventHandler(this.ボタン3B_Click);
		    // 
		    // 終了B
		    // 
		    this.終了B.BackColor = System.Drawing.SystemColors.Menu;
		    this.終了B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.終了B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.終了B.ForeColor = System.Drawing.Color.Blue;
		    this.終了B.Location = new System.Drawing.Point(78, 506);
		    this.終了B.Name = "終了B";
		    this.終了B.Size = new System.Drawing.Size(75, 32);
		    this.終了B.TabIndex = 14;
		    this.終了B.Text = "終了";
		    this.終了B.UseVisualStyleBackColor = false;
		    this.終了B.Click += new System.EventHandler(this.終了B_Click);
		    // 
		    // ボタン4B
		    // 
		    this.ボタン4B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン4B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン4B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン4B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン4B.Location = new System.Drawing.Point(12, 163);
		    this.ボタン4B.Name = "ボタン4B";
		    this.ボタン4B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン4B.TabIndex = 3;
		    this.ボタン4B.Text = "button4";
		    this.ボタン4B.UseVisualStyleBackColor = false;
		    this.ボタン4B.Click += new System.EventHandler(this.ボタン4B_Click);
		    // 
		    // ボタン5B
		    // 
		    this.ボタン5B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン5B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン5B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン5B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン5B.Location = new System.Drawing.Point(12, 212);
		    this.ボタン5B.Name = "ボタン5B";
		    this.ボタン5B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン5B.TabIndex = 4;
		    this.ボタン5B.Text = "button5";
		    this.ボタン5B.UseVisualStyleBackColor = false;
		    this.ボタン5B.Click += new System.EventHandler(this.ボタン5B_Click);
		    // 
		    // ボタン6B
		    // 
		    this.ボタン6B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン6B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン6B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン6B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン6B.Location = new System.Drawing.Point(12, 261);
		    this.ボタン6B.Name = "ボタン6B";
		    this.ボタン6B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン6B.TabIndex = 5;
		    this.ボタン6B.Text = "button6";
		    this.ボタン6B.UseVisualStyleBackColor = false;
		    this.ボタン6B.Click += new System.EventHandler(this.ボタン6B_Click);
		    // 
		    // ボタン7B
		    // 
		    this.ボタン7B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン7B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン7B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン7B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン7B.Location = new System.Drawing.Point(12, 310);
		    this.ボタン7B.Name = "ボタン7B";
		    this.ボタン7B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン7B.TabIndex = 6;
		    this.ボタン7B.Text = "button7";
		    this.ボタン7B.UseVisualStyleBackColor = false;
		    this.ボタン7B.Click += new System.EventHandler(this.ボタン7B_Click);
		    // 
		    // ボタン8B
		    // 
		    this.ボタン8B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン8B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン8B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン8B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン8B.Location = new System.Drawing.Point(12, 359);
		    this.ボタン8B.Name = "ボタン8B";
		    this.ボタン8B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン8B.TabIndex = 7;
		    this.ボタン8B.Text = "button8";
		    this.ボタン8B.UseVisualStyleBackColor = false;
		    this.ボタン8B.Click += new System.EventHandler(this.ボタン8B_Click);
		    // 
		    // ボタン9B
		    // 
		    this.ボタン9B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン9B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン9B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン9B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン9B.Location = new System.Drawing.Point(12, 408);
		    this.ボタン9B.Name = "ボタン9B";
		    this.ボタン9B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン9B.TabIndex = 8;
		    this.ボタン9B.Text = "button9";
		    this.ボタン9B.UseVisualStyleBackColor = false;
		    this.ボタン9B.Click += new System.EventHandler(this.ボタン9B_Click);
		    // 
		    // ボタン10B
		    // 
		    this.ボタン10B.BackColor = System.Drawing.SystemColors.Menu;
		    this.ボタン10B.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		    this.ボタン10B.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.ボタン10B.ForeColor = System.Drawing.Color.Blue;
		    this.ボタン10B.Location = new System.Drawing.Point(12, 457);
		    this.ボタン10B.Name = "ボタン10B";
		    this.ボタン10B.Size = new System.Drawing.Size(206, 32);
		    this.ボタン10B.TabIndex = 9;
		    this.ボタン10B.Text = "button10";
		    this.ボタン10B.UseVisualStyleBackColor = false;
		    this.ボタン10B.Click += new System.EventHandler(this.ボタン10B_Click);
		    // 
		    // menu
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.BackColor = System.Drawing.Color.PaleGreen;
		    this.ClientSize = new System.Drawing.Size(230, 545);
		    this.Controls.Add(this.ボタン10B);
		    this.Controls.Add(this.ボタン9B);
		    this.Controls.Add(this.ボタン8B);
		    this.Controls.Add(this.ボタン7B);
		    this.Controls.Add(this.ボタン6B);
		    this.Controls.Add(this.ボタン5B);
		    this.Controls.Add(this.ボタン4B);
		    this.Controls.Add(this.終了B);
		    this.Controls.Add(this.ボタン3B);
		    this.Controls.Add(this.ボタン2B);
		    this.Controls.Add(this.ボタン1B);
		    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		    this.Name = "menu";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    this.Text = "MyExpシステム";
		    this.toolTip1.SetToolTip(this, "・起動メニューを選択して下さい。");
		    this.TopMost = true;
		    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.menu_FormClosed);
		    this.Load += new System.EventHandler(this.menu_Load);
		    this.Resize += new System.EventHandler(this.menu_Resize);
		    this.ResumeLayout(false);

		}
        
	}
}
