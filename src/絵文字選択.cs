/*
 * A tool window that lists user-defined emoji characters, filtered by checked groups, and hands
 * the clicked one to the form that opened it. Before the window is shown, the opener sets s_link,
 * s_location, s_ID and the form field that matches s_link. Load collects the group names from the
 * shared Program.L instance, Disp_文字LV refills the list view from the checked groups, and Paint
 * applies the font settings. For links 1–3 a pick appends text and the window stays open; for
 * links 4–9 it sets one emoji and closes the window.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
	/// <summary>
	/// 絵文字選択 の概要の説明です。
	/// </summary>
	public class 絵文字選択 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label フォント名L;
		private System.Windows.Forms.CheckedListBox グループCLB;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView 絵文字LV;
		private System.Windows.Forms.ColumnHeader 文字;
		private System.Windows.Forms.ColumnHeader 読み;
		private System.Windows.Forms.ListBox 表示LB;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown フォントサイズUD;
		private System.Windows.Forms.Button 削除B;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Filled with the designer size at Load; the Resize handler uses these as a floor, so the
		/// window can't shrink below its first size.
		/// </summary>
		public int sc_Width_Min;
		public int sc_Height_Min;

		/// <summary>
		/// Set to this instance in Load, so it points at the most recently loaded window.
		/// </summary>
		public static 絵文字選択 s_Form_絵文字選択;
		/// <summary>
		/// Stays -1 until the opener sets it. Values 1–9 pick the target form, and 4–9 are the
		/// emoji-only forms that have no data ID. Any other value matches no case in the switches.
		/// </summary>
		public int s_link = -1;
		public Point s_location;
		/// <summary>
		/// Read only when s_link is outside 4–9, to look up the INP_MANAGE entry.
		/// </summary>
		public string s_ID = "";

		/// <summary>
		/// Only the field that matches s_link is read; the others may stay null.
		/// </summary>
		public データ入力 s_データ入力;
		public データ変更 s_データ変更;
		public テキスト変更 s_テキスト変更;
		public 助け合いマップ登録 s_助け合いマップ登録;
		public 助け合いマップ変更 s_助け合いマップ変更;
		public 対象者登録 s_対象者登録;
		public 対象者変更 s_対象者変更;
		public 支援者登録 s_支援者登録;
		public 支援者変更 s_支援者変更;
		/// <summary>
		/// Assigned in Load only for links outside 4–9; Paint reads its FONT_STYLE and brush for
		/// those links.
		/// </summary>
		public Program.INP_MANAGE s_inp_manage;
		/// <summary>
		/// Distinct group names in the order they are first seen; position i matches item i of
		/// グループCLB, which Disp_文字LV relies on.
		/// </summary>
		public ArrayList s_al_group = new ArrayList();
		/// <summary>
		/// Text of the up-down as recorded after the last Paint; ValueChanged validates only when
		/// the current text differs from it.
		/// </summary>
		public string s_old_フォントサイズUD = "";

		public 絵文字選択()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(絵文字選択));
			this.フォント名L = new System.Windows.Forms.Label();
			this.グループCLB = new System.Windows.Forms.CheckedListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.絵文字LV = new System.Windows.Forms.ListView();
			this.文字 = new System.Windows.Forms.ColumnHeader();
			this.読み = new System.Windows.Forms.ColumnHeader();
			this.表示LB = new System.Windows.Forms.ListBox();
			this.label5 = new System.Windows.Forms.Label();
			this.フォントサイズUD = new System.Windows.Forms.NumericUpDown();
			this.削除B = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).BeginInit();
			this.SuspendLayout();
			// 
			// フォント名L
			// 
			this.フォント名L.AutoSize = true;
			this.フォント名L.Location = new System.Drawing.Point(5, 6);
			this.フォント名L.Name = "フォント名L";
			this.フォント名L.Size = new System.Drawing.Size(56, 12);
			this.フォント名L.TabIndex = 2;
			this.フォント名L.Text = "フォント名：";
			this.toolTip1.SetToolTip(this.フォント名L, "・IDに関連付けられたフォント名です。\r\n・INIファイルの「絵文字」フォントになります。\r\n・「絵文字」は、INIファイル内に文字毎指定します。");
			// 
			// グループCLB
			// 
			this.グループCLB.CheckOnClick = true;
			this.グループCLB.FormattingEnabled = true;
			this.グループCLB.Location = new System.Drawing.Point(55, 34);
			this.グループCLB.Name = "グループCLB";
			this.グループCLB.Size = new System.Drawing.Size(155, 74);
			this.グループCLB.TabIndex = 3;
			this.toolTip1.SetToolTip(this.グループCLB, "・絵文字をグループ管理します。\r\n・INIファイル内で、グルーピングします。\r\n・チェックにより選択します。");
			this.グループCLB.SelectedIndexChanged += new System.EventHandler(this.グループCLB_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 12);
			this.label1.TabIndex = 4;
			this.label1.Text = "グループ：";
			this.toolTip1.SetToolTip(this.label1, "・絵文字をグループ管理します。\r\n・INIファイル内で、グルーピングします。");
			// 
			// 絵文字LV
			// 
			this.絵文字LV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.絵文字LV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.文字,
            this.読み});
			this.絵文字LV.FullRowSelect = true;
			this.絵文字LV.GridLines = true;
			this.絵文字LV.Location = new System.Drawing.Point(5, 114);
			this.絵文字LV.MultiSelect = false;
			this.絵文字LV.Name = "絵文字LV";
			this.絵文字LV.Size = new System.Drawing.Size(336, 150);
			this.絵文字LV.TabIndex = 5;
			this.toolTip1.SetToolTip(this.絵文字LV, "・指定グループの絵文字のみ表示されます。\r\n・選択クリックで、データ入力のテキストに1文字に設定されます。");
			this.絵文字LV.UseCompatibleStateImageBehavior = false;
			this.絵文字LV.View = System.Windows.Forms.View.Details;
			this.絵文字LV.SelectedIndexChanged += new System.EventHandler(this.絵文字LV_SelectedIndexChanged);
			// 
			// 文字
			// 
			this.文字.Text = "文字";
			// 
			// 読み
			// 
			this.読み.Text = "読み";
			// 
			// 表示LB
			// 
			this.表示LB.FormattingEnabled = true;
			this.表示LB.ItemHeight = 12;
			this.表示LB.Items.AddRange(new object[] {
            "Detail",
            "LargeIcon",
            "Tile"});
			this.表示LB.Location = new System.Drawing.Point(257, 35);
			this.表示LB.Name = "表示LB";
			this.表示LB.Size = new System.Drawing.Size(80, 40);
			this.表示LB.TabIndex = 25;
			this.toolTip1.SetToolTip(this.表示LB, "ListViewの表示方法の切り替えます。");
			this.表示LB.SelectedIndexChanged += new System.EventHandler(this.表示LB_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(225, 37);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 24;
			this.label5.Text = "表示：";
			this.toolTip1.SetToolTip(this.label5, "ListViewの表示方法の切り替えます。");
			// 
			// フォントサイズUD
			// 
			this.フォントサイズUD.Location = new System.Drawing.Point(228, 81);
			this.フォントサイズUD.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.フォントサイズUD.Name = "フォントサイズUD";
			this.フォントサイズUD.Size = new System.Drawing.Size(36, 19);
			this.フォントサイズUD.TabIndex = 26;
			this.フォントサイズUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.フォントサイズUD, "・表示するフォントサイズを指定します。\r\n・「表示・印刷方法」画面・「変更方法」・「テキストフォント変更」がクリックされていると表示されます。");
			this.フォントサイズUD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.フォントサイズUD.ValueChanged += new System.EventHandler(this.フォントサイズUD_ValueChanged);
			// 
			// 削除B
			// 
			this.削除B.Location = new System.Drawing.Point(278, 81);
			this.削除B.Name = "削除B";
			this.削除B.Size = new System.Drawing.Size(52, 23);
			this.削除B.TabIndex = 27;
			this.削除B.Text = "削除";
			this.toolTip1.SetToolTip(this.削除B, "設定さされている絵文字を削除します。");
			this.削除B.UseVisualStyleBackColor = true;
			this.削除B.Click += new System.EventHandler(this.削除B_Click);
			// 
			// 絵文字選択
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(345, 266);
			this.Controls.Add(this.削除B);
			this.Controls.Add(this.フォントサイズUD);
			this.Controls.Add(this.表示LB);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.絵文字LV);
			this.Controls.Add(this.グループCLB);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.フォント名L);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "絵文字選択";
			this.Text = "絵文字選択";
			this.toolTip1.SetToolTip(this, "絵文字として指定されている記号を選択入力します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.絵文字選択_FormClosed);
			this.Load += new System.EventHandler(this.絵文字選択_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.絵文字選択_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.絵文字選択_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.絵文字選択_KeyUp);
			this.Resize += new System.EventHandler(this.絵文字選択_Resize);
			((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

			#endregion
		}

		/// <summary>
		/// Registers the window, places it, builds the group list with every group checked, then
		/// fills the list view.
		/// </summary>
		private void 絵文字選択_Load(object sender, System.EventArgs e)
		{
			int i_cnt;
			Program.L cl_L = Program.L.GetInstance();

			絵文字選択.s_Form_絵文字選択 = this;
			this.Owner = sydaVia.Form_sydaVia;
			this.TopMost = true;

			// The size at Load becomes the minimum size.
			this.sc_Width_Min = this.Width;
			this.sc_Height_Min = this.Height;
			this.Location = s_location;
			// Keeps the top edge below the frame border, caption and menu strip; for example, if
			// these sum to 51 and Y is 10, Y becomes 51.
			if (this.Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + cl_L.s_size_メニューTS.Height)
			{
				this.Location = new Point(this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + cl_L.s_size_メニューTS.Height);
			}

			if (s_link >= 4 && s_link <= 9)
			{
				フォント名L.Text = "フォント名：" + cl_L.st_userfont;
			}
			else
			{
				// Finds this data ID's INP_MANAGE in al_ID so its name can be shown here and its
				// style used by Paint.
				this.s_inp_manage = (Program.INP_MANAGE)cl_L.al_ID[Program.SET_INP_MANAGE_POS(s_ID)];
				フォント名L.Text = "データID = " + s_ID + " " + s_inp_manage.MEISYO + "\n";
				フォント名L.Text += "フォント名：" + cl_L.st_userfont;
			}
 
			グループCLB.Items.Clear();
			s_al_group.Clear();
			// Builds a distinct group list. The first emoji seeds it, and each later emoji is
			// compared against the list; reaching the end adds its group, so groups A,B,A,C give
			// A,B,C. The break right after Add stops the foreach before it enumerates the changed
			// ArrayList, which would throw.
			foreach (Program.EMOJI cl_emoji in cl_L.al_userchar)
			{
				if (s_al_group.Count == 0)
				{
					s_al_group.Add(cl_emoji.group);
				}
				i_cnt = 0;
				foreach (string st_group in s_al_group)
				{
					if (cl_emoji.group == st_group)
					{
						break;
					}
					i_cnt++;
					if (i_cnt == s_al_group.Count)
					{
						s_al_group.Add(cl_emoji.group);
						break;
					}
				}
			}

			グループCLB.Items.Clear();
			foreach (string st_group in s_al_group)
			{
				グループCLB.Items.Add(st_group, CheckState.Checked);
			}

			// Each assignment raises 表示LB_SelectedIndexChanged, which refills the list and
			// repaints; the list ends in Details view.
			表示LB.SelectedIndex = 1;
			表示LB.SelectedIndex = 0;
			Disp_文字LV();
		}

		private void 絵文字選択_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Clears the opener's s_絵文字選択 reference, using s_link to pick which opener.
			switch (s_link)
			{
				case 1:
					s_データ入力.s_絵文字選択 = null;
					break;
				case 2:
					s_データ変更.s_絵文字選択 = null;
					break;
				case 3:
					s_テキスト変更.s_絵文字選択 = null;
					break;
				case 4:
					s_助け合いマップ登録.s_絵文字選択 = null;
					break;
				case 5:
					s_助け合いマップ変更.s_絵文字選択 = null;
					break;
				case 6:
					s_対象者登録.s_絵文字選択 = null;
					break;
				case 7:
					s_対象者変更.s_絵文字選択 = null;
					break;
				case 8:
					s_支援者登録.s_絵文字選択 = null;
					break;
				case 9:
					s_支援者変更.s_絵文字選択 = null;
					break;
			}
		}



		private void 絵文字選択_Resize(object sender, System.EventArgs e)
		{
			// Enforces the minimum size captured in Load.
			if (this.Width < sc_Width_Min)
			{
				this.Width = sc_Width_Min;
			}
			if (this.Height < sc_Height_Min)
			{
				this.Height = sc_Height_Min;
			}
		}

		private void 絵文字選択_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key events go to the program-wide handlers; KeyPreview is on, so keys pressed in
			// child controls arrive here too.
			Program.KeyDown(e);
		}

		private void 絵文字選択_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}



		/// <summary>
		/// Rebuilds the list view font on every paint. When b_テキスト入力フォント変更 is set, the up-down is
		/// shown and s_TEXT_POINT is used; otherwise the font is 9 point. Links 4–9 keep the list
		/// view's own style, and other links take style and colour from s_inp_manage.
		/// </summary>
		private void 絵文字選択_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Program.L cl_L = Program.L.GetInstance();

			if (s_link >= 4 && s_link <= 9)
			{
				if (cl_L.b_テキスト入力フォント変更)
				{
					if (!this.フォントサイズUD.Visible)
					{
						this.フォントサイズUD.Visible = true;
					}
					// s_TEXT_POINT must lie within 3 and the default maximum of 100, or
					// NumericUpDown throws ArgumentOutOfRangeException.
					フォントサイズUD.Value = (decimal)cl_L.s_TEXT_POINT;
					絵文字LV.Font = new Font(cl_L.st_userfont, (float)cl_L.s_TEXT_POINT, 絵文字LV.Font.Style);
				}
				else
				{
					if (this.フォントサイズUD.Visible)
					{
						this.フォントサイズUD.Visible = false;
					}
					絵文字LV.Font = new Font(cl_L.st_userfont, 9F, 絵文字LV.Font.Style);
				}
			}
			else
			{
				if (cl_L.b_テキスト入力フォント変更)
				{
					if (!this.フォントサイズUD.Visible)
					{
						this.フォントサイズUD.Visible = true;
					}
					フォントサイズUD.Value = (decimal)cl_L.s_TEXT_POINT;
					絵文字LV.Font = new Font(cl_L.st_userfont, (float)cl_L.s_TEXT_POINT, s_inp_manage.FONT_STYLE);
					絵文字LV.ForeColor = s_inp_manage.brush.Color;
				}
				else
				{
					if (this.フォントサイズUD.Visible)
					{
						this.フォントサイズUD.Visible = false;
					}
					絵文字LV.Font = new Font(cl_L.st_userfont, 9F, s_inp_manage.FONT_STYLE);
					絵文字LV.ForeColor = s_inp_manage.brush.Color;
				}
			}

			s_old_フォントサイズUD = フォントサイズUD.Text;
		}


		/// <summary>
		/// Sets the view from 表示LB (0 Details, 1 LargeIcon, 2 Tile). It then lists, in al_userchar
		/// order, every emoji whose group is checked, and scrolls to the last emoji that was
		/// picked.
		/// </summary>
		private void Disp_文字LV()
		{
			int i_cnt, i_pos, i_focused;
			ArrayList al = new ArrayList();
			Program.L cl_L = Program.L.GetInstance();
			System.Windows.Forms.ImageList il;
			System.Windows.Forms.ListViewItem cl_item;

			int index = this.表示LB.SelectedIndex;
			switch (index)
			{
				case 0:
					絵文字LV.View = View.Details;
					break;
				case 1:
					絵文字LV.View = View.LargeIcon;
					break;
				case 2:
					絵文字LV.View = View.Tile;
					break;
			}

			// The list is cleared and given a fresh empty image list before the early return, so
			// checking no group leaves an empty list.
			絵文字LV.Items.Clear();
			il = new System.Windows.Forms.ImageList();
			絵文字LV.LargeImageList = il;
			絵文字LV.SmallImageList = il;

			CheckedListBox.CheckedIndexCollection cic = グループCLB.CheckedIndices;
			if (cic.Count == 0)
			{
				return;
			}

			al.Clear();
			for (i_cnt = 0; i_cnt < cic.Count; i_cnt++)
			{
				// Checked indices map to names through s_al_group, which holds the same order as
				// the list box.
				i_pos = cic[i_cnt];
				al.Add((string)s_al_group[i_pos]);
			}

			i_focused = -1;
			foreach (Program.EMOJI cl_emoji in cl_L.al_userchar)
			{
				foreach (string st_group in al)
				{
					if (cl_emoji.group == st_group)
					{
						cl_item = new ListViewItem(cl_emoji.emoji);
						cl_item.SubItems.Add(cl_emoji.yomi);
						絵文字LV.Items.Add(cl_item);
						// If the previous emoji appears more than once, the last match is the one
						// scrolled to.
						if (cl_emoji.emoji == cl_L.st_前回絵文字)
						{
							i_focused = 絵文字LV.Items.Count - 1;
						}

						// Stops after the first matching group so an emoji is never added twice.
						break;
					}
				}
			}
			if (i_focused != -1)
			{
				絵文字LV.EnsureVisible(i_focused);
			}

			foreach (ColumnHeader ch in 絵文字LV.Columns)
			{
				// A width of -2 makes the ListView size each column automatically.
				ch.Width = -2;
			}
		}

		private void グループCLB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Disp_文字LV();
		}

		private void 表示LB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Disp_文字LV();
			// Repainting makes Paint reapply the font for the new view.
			this.Invalidate();
		}

		/// <summary>
		/// Rejects text that is empty, not a number, or outside 3–100, and shows a message without
		/// storing it; for example, "150" leaves s_TEXT_POINT unchanged. Otherwise it stores the
		/// value and repaints.
		/// </summary>
		private void フォントサイズUD_ValueChanged(object sender, System.EventArgs e)
		{
			int i_pos;
			Program.L cl_L = Program.L.GetInstance();

			if (s_old_フォントサイズUD != フォントサイズUD.Text)
			{
				if (フォントサイズUD.Text.Trim() == "")
				{
					MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
					return;
				}
				try
				{
					i_pos = Convert.ToInt32(フォントサイズUD.Text);
				}
				catch (Exception)
				{
					MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
					return;
				}
				
				if (i_pos < 3 || i_pos > 100)
				{
					MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
					return;
				}
			}
			cl_L.s_TEXT_POINT = (int)(フォントサイズUD.Value);
			this.Invalidate();
		}

		/// <summary>
		/// Sends the selected character to the opener chosen by s_link.
		/// </summary>
		private void 絵文字LV_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i_cnt;
			string st_選択文字;
			string st_文字;
			Program.TEXT cl_text;
			Program.L cl_L = Program.L.GetInstance();

			System.Windows.Forms.ListView.SelectedListViewItemCollection slv_selected = 絵文字LV.SelectedItems;
			// The event also fires when an item is deselected, and then nothing is chosen.
			if (slv_selected.Count == 0)
			{
				return;
			}
			st_選択文字 = slv_selected[0].Text;

			// Remembered so that Disp_文字LV scrolls to this emoji next time.
			cl_L.st_前回絵文字 = st_選択文字;

			switch (s_link)
			{
				case 1:
					// Appends to the current text and, when s_no is in range, to the matching
					// (1-based) entry of the name list as well.
					s_データ入力.s_text.VALUE += st_選択文字;
					if (s_データ入力.s_inp.al_name.Count > 0 && s_データ入力.s_no <= s_データ入力.s_inp.al_name.Count)
					{
						cl_text = (Program.TEXT)s_データ入力.s_inp.al_name[s_データ入力.s_no - 1];
						cl_text.VALUE += st_選択文字;
					}
					s_データ入力.Invalidate();
					break;
				case 2:
					s_データ変更.Set_TEXT(st_選択文字);
					s_データ変更.Invalidate();
					break;
				case 3:
					s_テキスト変更.s_text.VALUE += st_選択文字;
					if (s_テキスト変更.s_al.Count > 0 && s_テキスト変更.s_no <= s_テキスト変更.s_al.Count)
					{
						cl_text = (Program.TEXT)s_テキスト変更.s_al[s_テキスト変更.s_no - 1];
						cl_text.VALUE += st_選択文字;
					}
					s_テキスト変更.Invalidate();
					break;
				case 4:
					// Links 4–9 hold a single emoji: it is replaced, the opener repaints, and the
					// window closes; the return skips the list refresh.
					s_助け合いマップ登録.s_絵文字 = st_選択文字;
					s_助け合いマップ登録.Invalidate();
					this.Close();
					return;
				case 5:
					s_助け合いマップ変更.s_絵文字 = st_選択文字;
					s_助け合いマップ変更.Invalidate();
					this.Close();
					return;
				case 6:
					s_対象者登録.s_絵文字 = st_選択文字;
					s_対象者登録.Invalidate();
					this.Close();
					return;
				case 7:
					s_対象者変更.s_絵文字 = st_選択文字;
					s_対象者変更.Invalidate();
					this.Close();
					return;
				case 8:
					s_支援者登録.s_絵文字 = st_選択文字;
					s_支援者登録.Invalidate();
					this.Close();
					return;
				case 9:
					s_支援者変更.s_絵文字 = st_選択文字;
					s_支援者変更.Invalidate();
					this.Close();
					return;
			}
			// The refill drops the selection, so the loop finds the picked character again and
			// gives it focus.
			Disp_文字LV();

			for (i_cnt = 0; i_cnt < 絵文字LV.Items.Count; i_cnt++)
			{
				st_文字 = 絵文字LV.Items[i_cnt].SubItems[0].Text;
				if (st_選択文字 == st_文字)
				{
					絵文字LV.Items[i_cnt].Focused = true;
					break;
				}
			}
		}

		/// <summary>
		/// For links 1 and 3, removes the last character from both texts, so "AB" becomes "A", "A"
		/// becomes "", and "" stays "". Link 2 clears through Set_TEXT, and links 4–9 clear the
		/// emoji while the window stays open.
		/// </summary>
		private void 削除B_Click(object sender, System.EventArgs e)
		{
			Program.L cl_L = Program.L.GetInstance();
			Program.TEXT cl_text;
			switch (s_link)
			{
				case 1:
					if (s_データ入力.s_text.VALUE.Length == 1)
					{
						s_データ入力.s_text.VALUE = "";
					}
					if (s_データ入力.s_text.VALUE.Length > 1)
					{
						s_データ入力.s_text.VALUE = s_データ入力.s_text.VALUE.Substring(0, s_データ入力.s_text.VALUE.Length - 1);
					}

					if (s_データ入力.s_inp.al_name.Count > 0 && s_データ入力.s_no <= s_データ入力.s_inp.al_name.Count)
					{
						cl_text = (Program.TEXT)s_データ入力.s_inp.al_name[s_データ入力.s_no - 1];
						if (cl_text.VALUE.Length == 1)
						{
							cl_text.VALUE = "";
						}
						if (cl_text.VALUE.Length > 1)
						{
							cl_text.VALUE = cl_text.VALUE.Substring(0, cl_text.VALUE.Length - 1);
						}
					}
					s_データ入力.Invalidate();
					break;
				case 2:
					s_データ変更.Set_TEXT("");
					s_データ変更.Invalidate();
					break;
				case 3:
					if (s_テキスト変更.s_text.VALUE.Length == 1)
					{
						s_テキスト変更.s_text.VALUE = "";
					}
					if (s_テキスト変更.s_text.VALUE.Length > 1)
					{
						s_テキスト変更.s_text.VALUE = s_テキスト変更.s_text.VALUE.Substring(0, s_テキスト変更.s_text.VALUE.Length - 1);
					}

					if (s_テキスト変更.s_inp.al_name.Count > 0 && s_テキスト変更.s_no <= s_テキスト変更.s_inp.al_name.Count)
					{
						cl_text = (Program.TEXT)s_テキスト変更.s_inp.al_name[s_テキスト変更.s_no - 1];
						if (cl_text.VALUE.Length == 1)
						{
							cl_text.VALUE = "";
						}
						if (cl_text.VALUE.Length > 1)
						{
							cl_text.VALUE = cl_text.VALUE.Substring(0, cl_text.VALUE.Length - 1);
						}
					}
					s_テキスト変更.Invalidate();
					break;
				case 4:
					s_助け合いマップ登録.s_絵文字 = "";
					s_助け合いマップ登録.Invalidate();
					break;
				case 5:
					s_助け合いマップ変更.s_絵文字 = "";
					s_助け合いマップ変更.Invalidate();
					break;
				case 6:
					s_対象者登録.s_絵文字 = "";
					s_対象者登録.Invalidate();
					break;
				case 7:
					s_対象者変更.s_絵文字 = "";
					s_対象者変更.Invalidate();
					break;
				case 8:
					s_支援者登録.s_絵文字 = "";
					s_支援者登録.Invalidate();
					break;
				case 9:
					s_支援者変更.s_絵文字 = "";
					s_支援者変更.Invalidate();
					break;
			}
		}
	}
}
