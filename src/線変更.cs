/*
 * A small always-on-top tool window for editing the point list of one selected line record, which
 * is an input record in al_DATA or a background record in al_DISP, chosen by s_入力 and indexed by
 * s_pos. Paint rereads the selected record into the caption label. The close-shape button edits
 * the working point list s_al in place. The change button writes s_al into a copy of the record,
 * stores it, and queues an undo entry holding the old and new copies. The delete button shifts the
 * byte offsets of later records in the same store, updates the database, and undoes those shifts
 * if the update fails. The width, radius and colour controls write display settings to the shared
 * L instance and redraw the main window.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Management;

namespace sydaVia
{
	public class 線変更: Form
	{
		public static 線変更 s_Form_線変更;

		/// <summary>
		/// Index of the selected record, or -1 when nothing is selected; Paint, 変更_Click and
		/// 削除_Click all test for -1 first, and it indexes al_DATA when s_入力 is true and al_DISP
		/// otherwise.
		/// </summary>
		public int s_pos = -1;
        public bool s_入力;
		/// <summary>
		/// Screen points of the selected line; 閉面化B_Click measures the pixel gap between its first
		/// and last entries.
		/// </summary>
		public Point[] s_apt;
		public int s_apt_pos = -1;

		/// <summary>
		/// Working list of Program.ITI points; 変更_Click copies these into the stored record, and
		/// 閉面化B_Click may append to it or overwrite its last entry.
		/// </summary>
		public ArrayList s_al = new ArrayList();	// 変更点リスト

		public Program.INP_DATA		s_inp_旧;
		public Program.DISP_DATA	s_disp_旧;
		public bool s_modify;

		/// <summary>
		/// Spinner text saved by Paint, so the ValueChanged handlers can validate only text that
		/// differs from it.
		/// </summary>
		public string s_old_線幅UD	= "";
		public string s_old_半径UD	= "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button 削除;
		private System.Windows.Forms.Button 変更;
		private System.Windows.Forms.Button 閉面化B;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label 表示色L;
		private System.Windows.Forms.Label 変更データL;
		private System.Windows.Forms.Button データキャンセルB;
		private System.Windows.Forms.NumericUpDown 線幅UD;
		private System.Windows.Forms.NumericUpDown 表示半径UD;
        private ToolTip toolTip1;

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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(線変更));
			this.削除 = new System.Windows.Forms.Button();
			this.変更 = new System.Windows.Forms.Button();
			this.閉面化B = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.表示色L = new System.Windows.Forms.Label();
			this.変更データL = new System.Windows.Forms.Label();
			this.データキャンセルB = new System.Windows.Forms.Button();
			this.線幅UD = new System.Windows.Forms.NumericUpDown();
			this.表示半径UD = new System.Windows.Forms.NumericUpDown();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.線幅UD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.表示半径UD)).BeginInit();
			this.SuspendLayout();
			// 
			// 削除
			// 
			this.削除.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.削除.Location = new System.Drawing.Point(204, 46);
			this.削除.Name = "削除";
			this.削除.Size = new System.Drawing.Size(57, 30);
			this.削除.TabIndex = 32;
			this.削除.Text = "削除";
			this.toolTip1.SetToolTip(this.削除, "・選択データを削除します。");
			this.削除.UseVisualStyleBackColor = true;
			this.削除.Click += new System.EventHandler(this.削除_Click);
			// 
			// 変更
			// 
			this.変更.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.変更.Location = new System.Drawing.Point(204, 12);
			this.変更.Name = "変更";
			this.変更.Size = new System.Drawing.Size(57, 30);
			this.変更.TabIndex = 31;
			this.変更.Text = "変更";
			this.toolTip1.SetToolTip(this.変更, "・設定結果を登録します。");
			this.変更.UseVisualStyleBackColor = true;
			this.変更.Click += new System.EventHandler(this.変更_Click);
			// 
			// 閉面化B
			// 
			this.閉面化B.Location = new System.Drawing.Point(13, 45);
			this.閉面化B.Name = "閉面化B";
			this.閉面化B.Size = new System.Drawing.Size(66, 32);
			this.閉面化B.TabIndex = 33;
			this.閉面化B.Text = "閉 面 化\r\n座標設定";
			this.toolTip1.SetToolTip(this.閉面化B, "・選択データを閉面にします。");
			this.閉面化B.UseVisualStyleBackColor = true;
			this.閉面化B.Click += new System.EventHandler(this.閉面化B_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(126, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 12);
			this.label6.TabIndex = 39;
			this.label6.Text = "半径：";
			this.toolTip1.SetToolTip(this.label6, "・座標点の表示半径です。");
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(50, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 12);
			this.label5.TabIndex = 37;
			this.label5.Text = "線幅：";
			this.toolTip1.SetToolTip(this.label5, "・線データの幅です。");
			// 
			// 表示色L
			// 
			this.表示色L.AutoSize = true;
			this.表示色L.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.表示色L.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.表示色L.Location = new System.Drawing.Point(6, 20);
			this.表示色L.Name = "表示色L";
			this.表示色L.Size = new System.Drawing.Size(41, 12);
			this.表示色L.TabIndex = 36;
			this.表示色L.Text = "表示色";
			this.toolTip1.SetToolTip(this.表示色L, "・表示色を指定します。\r\n・クリックし、色選択ダイアログを表示します。");
			this.表示色L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.表示色L_MouseClick);
			// 
			// 変更データL
			// 
			this.変更データL.AutoSize = true;
			this.変更データL.Location = new System.Drawing.Point(5, 4);
			this.変更データL.Name = "変更データL";
			this.変更データL.Size = new System.Drawing.Size(33, 12);
			this.変更データL.TabIndex = 41;
			this.変更データL.Text = "データ";
			this.toolTip1.SetToolTip(this.変更データL, "・選択したデータ内容です。");
			// 
			// データキャンセルB
			// 
			this.データキャンセルB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.データキャンセルB.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.データキャンセルB.Location = new System.Drawing.Point(89, 45);
			this.データキャンセルB.Name = "データキャンセルB";
			this.データキャンセルB.Size = new System.Drawing.Size(73, 33);
			this.データキャンセルB.TabIndex = 42;
			this.データキャンセルB.Text = "選択データ\r\nキャンセル";
			this.toolTip1.SetToolTip(this.データキャンセルB, "・選択データの変更結果を破棄します。");
			this.データキャンセルB.UseVisualStyleBackColor = true;
			this.データキャンセルB.Click += new System.EventHandler(this.データキャンセルB_Click);
			// 
			// 線幅UD
			// 
			this.線幅UD.Location = new System.Drawing.Point(86, 17);
			this.線幅UD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.線幅UD.Name = "線幅UD";
			this.線幅UD.Size = new System.Drawing.Size(36, 19);
			this.線幅UD.TabIndex = 59;
			this.線幅UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.線幅UD, "・線データの幅です。");
			this.線幅UD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.線幅UD.ValueChanged += new System.EventHandler(this.線幅UD_ValueChanged);
			// 
			// 表示半径UD
			// 
			this.表示半径UD.Location = new System.Drawing.Point(162, 17);
			this.表示半径UD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.表示半径UD.Name = "表示半径UD";
			this.表示半径UD.Size = new System.Drawing.Size(36, 19);
			this.表示半径UD.TabIndex = 60;
			this.表示半径UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.表示半径UD, "・座標点の表示半径です。");
			this.表示半径UD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.表示半径UD.ValueChanged += new System.EventHandler(this.表示半径UD_ValueChanged);
			// 
			// 線変更
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(268, 84);
			this.Controls.Add(this.表示半径UD);
			this.Controls.Add(this.線幅UD);
			this.Controls.Add(this.データキャンセルB);
			this.Controls.Add(this.変更データL);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.表示色L);
			this.Controls.Add(this.閉面化B);
			this.Controls.Add(this.削除);
			this.Controls.Add(this.変更);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "線変更";
			this.Text = "線変更";
			this.toolTip1.SetToolTip(this, "・データおよび背景の線分を変更します。\r\n・線上をクリックし、データを選択します。\r\n・複数データの時は、データ選択します。\r\n・対象データは、表示色で表示されます。\r\n・座標点をドラッグして移動します。\r\n・座標点をダブルクリックして削除します。\r\n・線上をダブルクリックして座標を追加します。\r\n・データを閉面にします。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.線変更_FormClosed);
			this.Load += new System.EventHandler(this.線変更_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.線変更_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.線変更_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.線変更_KeyUp);
			this.MouseEnter += new System.EventHandler(this.線変更_MouseEnter);
			((System.ComponentModel.ISupportInitialize)(this.線幅UD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.表示半径UD)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public 線変更()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registers this instance in the static field, makes the main window its owner, and places
		/// it at the top-left of the main window's client area.
		/// </summary>
		private void 線変更_Load(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			s_Form_線変更 = this;

			this.Owner = sydaVia.Form_sydaVia;

			// 最前面表示指定
			this.TopMost = true;

			// X is the main rectangle's left edge plus the frame width plus the width of 業務TS; Y
			// is its top plus the frame height, caption height and menu strip height, which puts
			// the window just below the menu strip.
			this.Location = new Point(l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width, l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);

			this.変更データL.Text	= "";
            this.表示色L.ForeColor = l.c_座標点表示色;
		}

		private void 線変更_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Clears the main window's reference to this tool before redrawing.
			sydaVia.Form_sydaVia.s_form_線変更 = null;

			sydaVia.Form_sydaVia.all_disp();
		}

		private void 線変更_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}

		private void 線変更_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyDown(e);
		}

		private void 線変更_MouseEnter(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// Takes focus only when that option is on, so the KeyDown and KeyUp handlers receive
			// keys while the pointer is over this window.
			if (l.b_FOCUS移動) {
				this.Focus();
			}
		}

		private void 線変更_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// With no selection, the label is cleared, s_modify is reset, and the spinners are
			// left as they are.
			if(s_pos == -1) {
				変更データL.Text= "";

				s_modify = false;

				return;
			}

            if (s_入力)
            {
                // The record is read again from the shared list on every paint, so the label
                // follows the list's current contents at s_pos.
                s_inp_旧 = (Program.INP_DATA)l.al_DATA[s_pos];

                Program.INP_MANAGE inp_manage_旧 = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(s_inp_旧.data_class)];

                変更データL.Text = "入力データ：" + s_inp_旧.data_class + "(" + inp_manage_旧.MEISYO + ") " + Convert.ToString(s_inp_旧.データ番号);
            }
            else
            {
                s_disp_旧 = (Program.DISP_DATA)l.al_DISP[s_pos];

                Program.DISP_MANAGE disp_manage_旧 = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(s_disp_旧.data_class)];

                変更データL.Text = "背景データ：" + s_disp_旧.data_class + "(" + disp_manage_旧.MEISYO + ") " + Convert.ToString(s_disp_旧.データ番号);
            }

        	// The spinners are reset to the stored settings, and their text is saved afterwards so
        	// that the ValueChanged handlers skip validation for text that matches it.
        	線幅UD.Value	= (decimal)l.i_座標点線幅;
			s_old_線幅UD	= 線幅UD.Text;
			表示半径UD.Value	= (decimal)l.i_座標点半径;
			s_old_半径UD	= 表示半径UD.Text;
		}
        private void 表示色L_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            using (ColorDialog dlg = new ColorDialog())
			{
				dlg.Color = l.c_座標点表示色;

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The chosen colour goes to both the label and the shared setting, and the
					// main window is redrawn only when the dialog returns OK.
					表示色L.ForeColor = l.c_座標点表示色 = dlg.Color;
					sydaVia.Form_sydaVia.all_disp();
				}
			}
        }

		private void 線幅UD_ValueChanged(object sender, System.EventArgs e)
		{
			int ii;
			Program.L l = Program.L.GetInstance();

			// Validation runs only when the text differs from the text saved by Paint. An empty
			// entry, non-numeric text, or a value outside 1 to 100 shows a message and returns
			// without storing anything; for example, typed text "150" shows the message and leaves
			// l.i_座標点線幅 as it was.
			if (s_old_線幅UD != 線幅UD.Text) {
				if (線幅UD.Text.Trim()== "") {
					MessageBox.Show("線幅(1～100)を入力して下さい。", "エラー");
					return;
				} else {
					try {
						ii = Convert.ToInt32(線幅UD.Text);
					} catch {
						MessageBox.Show("線幅(1～100)を入力して下さい。", "エラー");
						return;
					}

					if ((ii < 1) || (ii > 100)) {
						MessageBox.Show("線幅(1～100)を入力して下さい。", "エラー");
						return;
					}
				}
			}

			// The spinner's Value, not the parsed text, is what gets stored.
			l.i_座標点線幅 = (int)線幅UD.Value;
			sydaVia.Form_sydaVia.all_disp();
		}

		private void 表示半径UD_ValueChanged(object sender, System.EventArgs e)
		{
			int ii;
			Program.L l = Program.L.GetInstance();

			// Uses the same rule as the width spinner: differing text must parse to a number from
			// 1 to 100, otherwise nothing is stored.
			if (s_old_半径UD != 表示半径UD.Text) {
				if (表示半径UD.Text.Trim()== "") {
					MessageBox.Show("半径(1～100)を入力して下さい。", "エラー");
					return;
				} else {
					try {
						ii = Convert.ToInt32(表示半径UD.Text);
					} catch {
						MessageBox.Show("半径(1～100)を入力して下さい。", "エラー");
						return;
					}

					if ((ii < 1) || (ii > 100)) {
						MessageBox.Show("半径(1～100)を入力して下さい。", "エラー");
						return;
					}
				}
			}

			l.i_座標点半径 = (int)表示半径UD.Value;
			sydaVia.Form_sydaVia.all_disp();
		}

		private void 閉面化B_Click(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			// Fewer than three points cannot form a closed shape, so the method returns without a
			// message.
			if (s_al.Count < (int)3) {
				return;
			}
			
			// When the first and last points already match according to ITI.Same, the shape is
			// closed and nothing changes.
			if (((Program.ITI)s_al[0]).Same((Program.ITI)s_al[s_al.Count-1])) {
				MessageBox.Show("閉面になっているデータです。");
	
				return;
			} 

			// The gap is measured in screen pixels. With ends 40 pixels apart, a copy of the first
			// point is appended, so 4 points become 5. With ends 6 pixels apart, the last point's
			// latitude and longitude are moved onto the first point's, and the count stays 4.
			double d = Program.CalcDistance(s_apt[0], s_apt[s_apt.Length-1]);

			if (d > 10) {
				DialogResult r = MessageBox.Show("開始点と最終点を結びます。\n確認後、変更ボタンで格納して下さい。", l.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

				if (r == DialogResult.Cancel) {
					return;
				} else {
					Program.ITI iti = new Program.ITI();
					iti.copy((Program.ITI)s_al[0]);

					s_al.Add(iti);

					sydaVia.Form_sydaVia.all_disp();
				}
			} else {
				DialogResult r = MessageBox.Show("最終点を開始点にします。\n確認後、変更ボタンで格納して下さい。", l.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

				if (r == DialogResult.Cancel) {
					return;
				} else {
					// This ITI is the object held in s_al, so the assignment edits the working
					// list directly. Nothing is stored until 変更 is clicked.
					Program.ITI iti = (Program.ITI)s_al[s_al.Count-1];
					iti.ido		= ((Program.ITI)s_al[0]).ido;
					iti.keido	= ((Program.ITI)s_al[0]).keido;

					sydaVia.Form_sydaVia.all_disp();
				}
			}
		}

		/// <summary>
		/// Drops the selection without touching s_al; the next paint clears the label because s_pos
		/// is -1.
		/// </summary>
		private void データキャンセルB_Click(object sender, System.EventArgs e) {
			s_pos		= -1;
			s_apt_pos	= -1;

			sydaVia.Form_sydaVia.all_disp();

			this.Invalidate();
		}

		private void 変更_Click(object sender, System.EventArgs e)
		{
			int				ii;
			bool			b_modify	= false;
			Program.ITI		iti_新;
			Program.ITI		iti_旧;
			Program.DISP_DATA   data		= new Program.DISP_DATA();
			Program.INP_DATA    inp_data	= new Program.INP_DATA();

			Program.L l = Program.L.GetInstance();

			if (!l.b_myexpdb_write) {
				MessageBox.Show("入力/背景データ変更は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (s_pos == -1) {
				MessageBox.Show("テキスト変更データが選択されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Program.QUEUE       queue	= new Program.QUEUE();
			Program.リカバリー   re;
			Program.ITI			iti;
			Program.リカバリー   re2;
			Program.ITI			iti2;

			if (s_入力) {
				s_inp_旧 = (Program.INP_DATA)l.al_DATA[s_pos];

				// The record counts as modified when the point count differs or any latitude or
				// longitude differs at the same index. For example, 5 stored points against 5
				// edited points with only the third longitude changed is a modification.
				if (s_al.Count != s_inp_旧.al_pos.Count) {
					b_modify = true;
				} else {
					for (ii = 0; ii < s_inp_旧.al_pos.Count; ii++) {
						if (b_modify == true)	break;

						iti_新 = (Program.ITI)s_al[ii];
						iti_旧 = (Program.ITI)s_inp_旧.al_pos[ii];

						if (iti_新.ido != iti_旧.ido ||
							iti_新.keido != iti_旧.keido) {
							b_modify = true;
						}
					}
				}
				
				if (b_modify == false) {
					MessageBox.Show("変更データが有りません。", "警告");
					return;
				}

				// Kind 2 marks an input-record undo entry, and kind 1 marks a background one; the
				// old copy is taken before the stored record is replaced.
				re			= new Program.リカバリー();	// 変更対象データを復元するため
				re.区分		= 2;
				re.入力_旧	= new Program.INP_DATA();
				re.入力_旧.copy(s_inp_旧);

				// The new record starts as a full copy of the old one, and only its points, range,
				// update time and length are replaced.
				inp_data.copy(s_inp_旧);
			
				inp_data.al_pos.Clear();

				inp_data.pos_cnt = (ushort)s_al.Count;

				for (ii = 0; ii < (int)inp_data.pos_cnt; ii++) {
					iti			= new Program.ITI();
					iti			= (Program.ITI)s_al[ii];
					// Each point is passed to the record's range object as it is added.
					inp_data.hani.RECT(iti);
					inp_data.al_pos.Add(iti);
				}
				inp_data.update_date.MOJI = System.DateTime.Now.ToString();
				inp_data.update_date.INP_DATE_CHECK();
				// The length is recomputed after the points are replaced, because it depends on
				// the new point count.
				inp_data.data_len = (ushort)inp_data.データ長();

				Program.Change_INP_DATA(inp_data);	// 変更及びDB更新処理

				// Program.Change_INP_DATA reports failure through a non-empty l.st_ERR. In that
				// case no undo entry is queued, and the selection is kept.
				if (l.st_ERR != "") {
					MessageBox.Show("対象変更処理がエラーです。" + l.st_ERR, "エラー");	
					return;
				} else {
					re.入力_新	= new Program.INP_DATA();
					re.入力_新.copy(inp_data);

					queue.al.Add((Program.リカバリー)re);

					sydaVia.Form_sydaVia.s_msg = "入力線データを変更しました。";
				}
			} else {
				s_disp_旧 = (Program.DISP_DATA)l.al_DISP[s_pos];

				Program.Get_背景データ管理情報位置(s_disp_旧.manage_pos);

				if (s_al.Count != s_disp_旧.al_pos.Count) {
					b_modify = true;
				} else {
					for (ii = 0; ii < s_disp_旧.al_pos.Count; ii++) {
						if (b_modify == true)	break;

						iti_新 = (Program.ITI)s_al[ii];
						iti_旧 = (Program.ITI)s_disp_旧.al_pos[ii];

						if (iti_新.ido != iti_旧.ido ||
							iti_新.keido != iti_旧.keido) {
							b_modify = true;
						}
					}
				}
				if (b_modify == false) {
					MessageBox.Show("変更データが有りません。", "警告");
					return;
				}

				re2			= new Program.リカバリー();	// 変更対象データを復元するため
				re2.区分	= 1;
				re2.背景_旧	= new Program.DISP_DATA();
				re2.背景_旧.copy(s_disp_旧);

				data.copy(s_disp_旧);

				data.al_pos.Clear();

				data.pos_cnt = (ushort)s_al.Count;

				for (ii = 0; ii < (int)data.pos_cnt; ii++) {
					iti2		= new Program.ITI();
					iti2		= (Program.ITI)s_al[ii];
					data.hani.RECT(iti2);
					data.al_pos.Add(iti2);
				}
				data.update_date.MOJI = System.DateTime.Now.ToString();
				data.update_date.INP_DATE_CHECK();
				data.data_len = (ushort)data.データ長();

				Program.Change_DISP_DATA(data);	// 変更及びDB更新処理

				if (l.st_ERR != "") {
					MessageBox.Show("背景線変更処理がエラーです。" + l.st_ERR, "エラー");
					return;
				} else {
					re2.背景_新	= new Program.DISP_DATA();
					re2.背景_新.copy(data);

					queue.al.Add((Program.リカバリー)re2);

					sydaVia.Form_sydaVia.s_msg = "背景線データを変更しました。";
				}
			}

			// The queue holds at most one entry here, and it is handed to Program.Add_SAVE only
			// after the store succeeded.
			Program.Add_SAVE(queue);

			Program.Set_町内会データ設定();

			// The screen rectangle is reset to a fresh RECT_L before the selection is cleared and
			// the window redrawn.
			l.rect_画面 = new Program.RECT_L();

			s_pos		= -1;
			s_apt_pos	= -1;

			変更データL.Text = "";

			if (sydaVia.Form_sydaVia.s_form_データ件数 != null) {
				sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
			}

			sydaVia.Form_sydaVia.all_disp();

			this.Invalidate();
		}

		private void 削除_Click(object sender, System.EventArgs e)
		{
			int		ii;
			string	st;

			Program.L l = Program.L.GetInstance();

			if (!l.b_myexpdb_write) {
				MessageBox.Show("入力/背景データ変更は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (s_pos == -1) {
				MessageBox.Show("テキスト変更データが選択されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Program.QUEUE		queue = new Program.QUEUE();

			// 入力データ
			if (s_入力) {
				s_inp_旧 = (Program.INP_DATA)l.al_DATA[s_pos];

				// The store header that owns the record is looked up before manage_pos is set to
				// -1.
				Program.X05_STORE	x05_store	= Program.Get_入力データ管理情報位置(s_inp_旧.manage_pos);
				
				s_inp_旧.manage_pos	= -1;

				// Any forms still open for this input record are closed before it is removed.
				if (s_inp_旧.form_データ変更 != null) {
					s_inp_旧.form_データ変更.Close();
				}

				if (s_inp_旧.form_画像表示 != null) {
					s_inp_旧.form_画像表示.Close();
				}

				if (s_inp_旧.form_支援者表示 != null) {
					s_inp_旧.form_支援者表示.Close();
				}

				if (s_inp_旧.form_対象者表示 != null) {
					s_inp_旧.form_対象者表示.Close();
				}

				if (s_inp_旧.form_助け合いマップ照会 != null) {
					s_inp_旧.form_助け合いマップ照会.Close();
				}

				// 削除データより後のデータの位置を詰める
				for (ii = s_pos+1; ii < l.al_DATA.Count; ii++) {
					Program.INP_DATA inp_data = (Program.INP_DATA)l.al_DATA[ii];

					if (inp_data.form_データ変更 != null) {
						inp_data.form_データ変更.s_pos -=1;
					}
					if (inp_data.form_画像表示 != null) {
						inp_data.form_画像表示.s_pos -=1;
					}
					if (inp_data.manage_pos == x05_store.POS) {
						inp_data.pos -= (int)s_inp_旧.data_len;
					}
				}

				// The in-memory length and offsets are already changed when DATA_UPDATE runs. If
				// it fails, they are put back and the record stays in al_DATA.
				x05_store.DATA_LEN -= s_inp_旧.data_len;	// データ長再設定
				st = Program.DATA_UPDATE(x05_store);		// DB更新

				// Every change made before the database update is reversed in the opposite
				// direction: manage_pos, the store length, form indexes and offsets.
				if (st != "") {
					s_inp_旧.manage_pos	= x05_store.POS;
					x05_store.DATA_LEN += s_inp_旧.data_len;
					for (ii = s_pos+1; ii < l.al_DATA.Count; ii++) {
						Program.INP_DATA inp_data = (Program.INP_DATA)l.al_DATA[ii];

						if (inp_data.form_データ変更 != null) {
							inp_data.form_データ変更.s_pos +=1;
						}
						if (inp_data.form_画像表示 != null) {
							inp_data.form_画像表示.s_pos +=1;
						}
						if (inp_data.manage_pos == x05_store.POS) {
							inp_data.pos += (int)s_inp_旧.data_len;
						}
					}
					MessageBox.Show("削除処理がエラーです。" + st, "エラー");
					return;
				} else {
					// A deletion's undo entry carries only the old copy.
					Program.リカバリー		re	= new Program.リカバリー();	// 変更対象データを復元するため
					re.区分		= 2;
					re.入力_旧	= new Program.INP_DATA();
					re.入力_旧.copy(s_inp_旧);

					queue.al.Add((Program.リカバリー)re);

					// The record leaves al_DATA only after the database update succeeds.
					l.al_DATA.RemoveAt(s_pos);

					if (sydaVia.Form_sydaVia.s_form_データ件数 != null) {
						sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
					}

					if (sydaVia.Form_sydaVia.s_form_検索 != null) {
						sydaVia.Form_sydaVia.s_form_検索.set_検索LB();
					}

					sydaVia.Form_sydaVia.s_msg = "入力データを削除しました。";
				}
			} else {
				s_disp_旧 = (Program.DISP_DATA)l.al_DISP[s_pos];

				Program.X03_STORE	x03_store	= Program.Get_背景データ管理情報位置(s_disp_旧.manage_pos);

				s_disp_旧.manage_pos	= -1;

				// 削除データより後のデータの位置を詰める
				for (ii = s_pos+1; ii <l.al_DISP.Count; ii++) {
					Program.DISP_DATA data = (Program.DISP_DATA)l.al_DISP[ii];

					if (data.manage_pos == x03_store.POS) {
						data.pos -= (int)s_disp_旧.data_len;
					}
				}

				x03_store.DATA_LEN -= s_disp_旧.data_len;	// データ長再設定
				st = Program.DISP_DATA_UPDATE(x03_store);	// DB更新

				// Restores manage_pos, the store length and the shifted offsets, and keeps the
				// record in al_DISP.
				if (st != "") {
					s_disp_旧.manage_pos	= x03_store.POS;
					x03_store.DATA_LEN += s_disp_旧.data_len;
					for (ii = s_pos+1; ii <l.al_DISP.Count; ii++) {
						Program.DISP_DATA data = (Program.DISP_DATA)l.al_DISP[ii];

						if (data.manage_pos == x03_store.POS) {
							data.pos += (int)s_disp_旧.data_len;
						}
					}
					MessageBox.Show("削除処理がエラーです。" + st, "エラー");
					return;
				} else {
					Program.リカバリー		re	= new Program.リカバリー();	// 変更対象データを復元するため
					re.区分		= 1;
					re.背景_旧	= new Program.DISP_DATA();
					re.背景_旧.copy(s_disp_旧);

					queue.al.Add((Program.リカバリー)re);

					l.al_DISP.RemoveAt(s_pos);

					sydaVia.Form_sydaVia.s_msg = "背景データを削除しました。";
				}
			}

			Program.Add_SAVE(queue);

			Program.Set_町内会データ設定();

			s_pos		= -1;
			s_apt_pos	= -1;

			変更データL.Text = "";

			l.rect_画面 = new Program.RECT_L();

			sydaVia.Form_sydaVia.all_disp();

			this.Invalidate();
		}
	}
}
