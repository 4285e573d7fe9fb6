/*
 * A window for registering image files as numbered icons and saving the icon list to settings
 * files. On Load, set_icon fills the upper list from d.al_ICON and calls Set_未登録アイコン for each
 * folder in d.al_DIRECTORY. That call recursively collects image files that are not registered yet
 * into s_al_ICON, which feeds the lower list. The add, change and delete handlers check the text
 * boxes and edit d.al_ICON, which they keep in ascending order of no. They then call put_icon to
 * rewrite the [アイコン] section of the matching settings files, and set_icon to rebuild both lists.
 * s_登録 and s_未登録 hold the selected index of each list, and Paint uses them to colour the chosen
 * item.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace sydaVia
{
	/// <summary>
	/// The form edits d.al_ICON directly, so a change made here is visible to the rest of the
	/// program before it is saved, and stays even if the save fails.
	/// </summary>
	public class アイコン登録 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container that owns toolTip1. It is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ListView 登録アイコンLV;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView 未登録アイコンLV;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox 指定表示サイズ;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox 最小表示スケール;
		private System.Windows.Forms.TextBox 最大表示スケール;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button 追加B;
		private System.Windows.Forms.Button 変更B;
		private System.Windows.Forms.Button 削除B;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox NO;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TextBox 名称TB;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox DETAILCB;
		/// <summary>
		/// Width captured in Load from the designer size. Resize snaps any smaller width back to
		/// this value, so the window can grow but never shrink below its first size.
		/// </summary>
		public int sc_Width_Min;
		/// <summary>
		/// Height counterpart of sc_Width_Min, set in Load and enforced in Resize the same way.
		/// </summary>
		public int sc_Height_Min;

		// forms名称
		public static アイコン登録 s_Form_アイコン登録;

		// 終了
		//=======================================
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not during finalization, which
			// matches the standard Form pattern.
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			// The base Form must always be disposed as well, whatever the disposing flag is.
			base.Dispose( disposing );
		}
		// フォームデザイナで生成されたコード
		// 警告: この後 InitializeComponent メソッドの実行は必須です。
		// バックアップからの復元以外は変更しないでください。
		//=======================================
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager ss = new System.ComponentModel.ComponentResourceManager(typeof(アイコン登録));
			this.登録アイコンLV = new System.Windows.Forms.ListView();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.未登録アイコンLV = new System.Windows.Forms.ListView();
			this.label3 = new System.Windows.Forms.Label();
			this.指定表示サイズ = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.最小表示スケール = new System.Windows.Forms.TextBox();
			this.最大表示スケール = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.追加B = new System.Windows.Forms.Button();
			this.変更B = new System.Windows.Forms.Button();
			this.削除B = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.NO = new System.Windows.Forms.TextBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.DETAILCB = new System.Windows.Forms.CheckBox();
			this.名称TB = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// 登録アイコンLV
			// 
			this.登録アイコンLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.登録アイコンLV.Location = new System.Drawing.Point( 4, 18 );
			this.登録アイコンLV.MultiSelect = false;
			this.登録アイコンLV.Name = "登録アイコンLV";
			this.登録アイコンLV.Size = new System.Drawing.Size( 659, 126 );
			this.登録アイコンLV.TabIndex = 0;
			this.toolTip1.SetToolTip( this.登録アイコンLV, "登録されているアイコンが表示されます。" );
			this.登録アイコンLV.UseCompatibleStateImageBehavior = false;
			this.登録アイコンLV.SelectedIndexChanged += new System.EventHandler( this.登録アイコンLV_SelectedIndexChanged );
			this.登録アイコンLV.MouseLeave += new System.EventHandler( this.登録アイコンLV_MouseLeave );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 2, 3 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 93, 12 );
			this.label1.TabIndex = 1;
			this.label1.Text = "登録済みアイコン：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 2, 2 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 82, 12 );
			this.label2.TabIndex = 2;
			this.label2.Text = "未登録アイコン：";
			// 
			// 未登録アイコンLV
			// 
			this.未登録アイコンLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.未登録アイコンLV.Location = new System.Drawing.Point( 4, 17 );
			this.未登録アイコンLV.MultiSelect = false;
			this.未登録アイコンLV.Name = "未登録アイコンLV";
			this.未登録アイコンLV.Size = new System.Drawing.Size( 659, 92 );
			this.未登録アイコンLV.TabIndex = 3;
			this.toolTip1.SetToolTip( this.未登録アイコンLV, "未設定のアイコンが表示されます。\r\n実行ディレクトリ下に、拡張子(ico)で格納します。" );
			this.未登録アイコンLV.UseCompatibleStateImageBehavior = false;
			this.未登録アイコンLV.SelectedIndexChanged += new System.EventHandler( this.未登録アイコンLV_SelectedIndexChanged );
			this.未登録アイコンLV.MouseLeave += new System.EventHandler( this.未登録アイコンLV_MouseLeave );
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 125, 119 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 88, 12 );
			this.label3.TabIndex = 4;
			this.label3.Text = "指定表示サイズ：";
			this.toolTip1.SetToolTip( this.label3, "・表示サイズを固定したい時設定します\r\n・0(ゼロは設定値無し)～200" );
			// 
			// 指定表示サイズ
			// 
			this.指定表示サイズ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.指定表示サイズ.Location = new System.Drawing.Point( 211, 115 );
			this.指定表示サイズ.Name = "指定表示サイズ";
			this.指定表示サイズ.Size = new System.Drawing.Size( 35, 19 );
			this.指定表示サイズ.TabIndex = 5;
			this.指定表示サイズ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip( this.指定表示サイズ, "・表示サイズを固定したい時設定します\r\n・0(ゼロは設定値無し)～200" );
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label4.Location = new System.Drawing.Point( 173, 137 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 73, 12 );
			this.label4.TabIndex = 6;
			this.label4.Text = "(0～200ドット)";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 253, 118 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 97, 12 );
			this.label5.TabIndex = 7;
			this.label5.Text = "最小表示スケール：";
			this.toolTip1.SetToolTip( this.label5, "・指定縮尺の時に表示します\r\n・0(ゼロ)は対象外(指定無)です" );
			// 
			// 最小表示スケール
			// 
			this.最小表示スケール.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.最小表示スケール.Location = new System.Drawing.Point( 346, 113 );
			this.最小表示スケール.Name = "最小表示スケール";
			this.最小表示スケール.Size = new System.Drawing.Size( 41, 19 );
			this.最小表示スケール.TabIndex = 8;
			this.最小表示スケール.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip( this.最小表示スケール, "・指定縮尺の時に表示します\r\n・0(ゼロ)は対象外(指定無)です" );
			// 
			// 最大表示スケール
			// 
			this.最大表示スケール.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.最大表示スケール.Location = new System.Drawing.Point( 346, 135 );
			this.最大表示スケール.Name = "最大表示スケール";
			this.最大表示スケール.Size = new System.Drawing.Size( 41, 19 );
			this.最大表示スケール.TabIndex = 10;
			this.最大表示スケール.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip( this.最大表示スケール, "・指定縮尺の時に表示します\r\n・0(ゼロ)は対象外(指定無)です" );
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 253, 137 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 97, 12 );
			this.label7.TabIndex = 9;
			this.label7.Text = "最大表示スケール：";
			this.toolTip1.SetToolTip( this.label7, "・指定縮尺の時に表示します\r\n・0(ゼロ)は対象外(指定無)です" );
			// 
			// 追加B
			// 
			this.追加B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.追加B.Location = new System.Drawing.Point( 499, 126 );
			this.追加B.Name = "追加B";
			this.追加B.Size = new System.Drawing.Size( 53, 23 );
			this.追加B.TabIndex = 11;
			this.追加B.Text = "追加";
			this.toolTip1.SetToolTip( this.追加B, "・選択された未登録アイコンを登録アイコンの最後に追加します\r\n・ini_Fileにデータを保管します" );
			this.追加B.UseVisualStyleBackColor = true;
			this.追加B.Click += new System.EventHandler( this.追加B_Click );
			// 
			// 変更B
			// 
			this.変更B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.変更B.Location = new System.Drawing.Point( 555, 126 );
			this.変更B.Name = "変更B";
			this.変更B.Size = new System.Drawing.Size( 53, 23 );
			this.変更B.TabIndex = 12;
			this.変更B.Text = "変更";
			this.toolTip1.SetToolTip( this.変更B, "・選択された登録アイコンを変更します\r\n・ini_Fileにデータを保管します" );
			this.変更B.UseVisualStyleBackColor = true;
			this.変更B.Click += new System.EventHandler( this.変更B_Click );
			// 
			// 削除B
			// 
			this.削除B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.削除B.Location = new System.Drawing.Point( 611, 126 );
			this.削除B.Name = "削除B";
			this.削除B.Size = new System.Drawing.Size( 53, 23 );
			this.削除B.TabIndex = 13;
			this.削除B.Text = "削除";
			this.toolTip1.SetToolTip( this.削除B, "・選択された登録アイコンを削除します\r\n・使用中のアイコンは削除出来ません\r\n・削除されたNOは欠番となります\r\n・ini_Fileにデータを保管します" );
			this.削除B.UseVisualStyleBackColor = true;
			this.削除B.Click += new System.EventHandler( this.削除B_Click );
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 11, 118 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 27, 12 );
			this.label6.TabIndex = 14;
			this.label6.Text = "NO：";
			this.toolTip1.SetToolTip( this.label6, "・設定されているアイコンの1からの追番\r\n・追加の時は空白を選びます\r\n・変更/削除は該当NOを入力するか、「登録済みアイコン」を選択します\r\n" );
			// 
			// NO
			// 
			this.NO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.NO.Location = new System.Drawing.Point( 37, 115 );
			this.NO.Name = "NO";
			this.NO.Size = new System.Drawing.Size( 64, 19 );
			this.NO.TabIndex = 15;
			this.NO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip( this.NO, "・設定されているアイコンの1からの追番\r\n・追加の時は空白を選びます\r\n・変更/削除は該当NOを入力するか、「登録済みアイコン」を選択します\r\n" );
			this.NO.TextChanged += new System.EventHandler( this.NO_TextChanged );
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point( 0, 0 );
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AutoScroll = true;
			this.splitContainer1.Panel1.Controls.Add( this.登録アイコンLV );
			this.splitContainer1.Panel1.Controls.Add( this.label1 );
			this.toolTip1.SetToolTip( this.splitContainer1.Panel1, "登録されているアイコンが表示されます。" );
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2.Controls.Add( this.DETAILCB );
			this.splitContainer1.Panel2.Controls.Add( this.名称TB );
			this.splitContainer1.Panel2.Controls.Add( this.label8 );
			this.splitContainer1.Panel2.Controls.Add( this.削除B );
			this.splitContainer1.Panel2.Controls.Add( this.指定表示サイズ );
			this.splitContainer1.Panel2.Controls.Add( this.変更B );
			this.splitContainer1.Panel2.Controls.Add( this.NO );
			this.splitContainer1.Panel2.Controls.Add( this.追加B );
			this.splitContainer1.Panel2.Controls.Add( this.label2 );
			this.splitContainer1.Panel2.Controls.Add( this.最大表示スケール );
			this.splitContainer1.Panel2.Controls.Add( this.label6 );
			this.splitContainer1.Panel2.Controls.Add( this.最小表示スケール );
			this.splitContainer1.Panel2.Controls.Add( this.label7 );
			this.splitContainer1.Panel2.Controls.Add( this.未登録アイコンLV );
			this.splitContainer1.Panel2.Controls.Add( this.label3 );
			this.splitContainer1.Panel2.Controls.Add( this.label5 );
			this.splitContainer1.Panel2.Controls.Add( this.label4 );
			this.splitContainer1.Size = new System.Drawing.Size( 668, 314 );
			this.splitContainer1.SplitterDistance = 149;
			this.splitContainer1.TabIndex = 16;
			// 
			// DETAILCB
			// 
			this.DETAILCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.DETAILCB.AutoSize = true;
			this.DETAILCB.Location = new System.Drawing.Point( 397, 130 );
			this.DETAILCB.Name = "DETAILCB";
			this.DETAILCB.Size = new System.Drawing.Size( 72, 16 );
			this.DETAILCB.TabIndex = 18;
			this.DETAILCB.Text = "明細表示";
			this.DETAILCB.UseVisualStyleBackColor = true;
			this.DETAILCB.CheckedChanged += new System.EventHandler( this.DETAILCB_CheckedChanged );
			// 
			// 名称TB
			// 
			this.名称TB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.名称TB.Location = new System.Drawing.Point( 36, 136 );
			this.名称TB.Name = "名称TB";
			this.名称TB.Size = new System.Drawing.Size( 132, 19 );
			this.名称TB.TabIndex = 16;
			this.toolTip1.SetToolTip( this.名称TB, "・固有な名称を設定します\r\n・変更/削除は登録値が表示されます\r\n" );
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 3, 140 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 35, 12 );
			this.label8.TabIndex = 17;
			this.label8.Text = "名称：";
			this.toolTip1.SetToolTip( this.label8, "・設定されているアイコンの1からの追番\r\n・追加の時は空白を選びます\r\n・変更/削除は該当NOを入力するか、「登録済みアイコン」を選択します\r\n" );
			// 
			// アイコン登録
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size( 668, 314 );
			this.Controls.Add( this.splitContainer1 );
			this.Icon = ((System.Drawing.Icon)(ss.GetObject( "$this.Icon" )));
			this.KeyPreview = true;
			this.Name = "アイコン登録";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "アイコン登録";
			this.toolTip1.SetToolTip( this, "連携されているアイコンを番号を付け、使用可能にします。" );
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.アイコン登録_FormClosed );
			this.Load += new System.EventHandler( this.アイコン登録_Load );
			this.Paint += new System.Windows.Forms.PaintEventHandler( this.アイコン登録_Paint );
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.アイコン登録_KeyDown );
			this.KeyUp += new System.Windows.Forms.KeyEventHandler( this.アイコン登録_KeyUp );
			this.Resize += new System.EventHandler( this.アイコン登録_Resize );
			this.splitContainer1.Panel1.ResumeLayout( false );
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout( false );
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		//**********************************
		// ini 入力関連
		//**********************************
		// win32 APIで、ini ファイルにkey/valueを書き込む
		[DllImport( "kernel32.dll" )]
		private static extern uint WritePrivateProfileString
		(
		   string lpApplicationName,	// section name
		   string lpEntryName,			// key name
		   string lpEntryString,		// value
		   string lpFileName			// file name
		);
		//==========================================================================

		// 内部変数
		public ArrayList s_al_ICON = new ArrayList();

		/// <summary>
		/// Index of the highlighted item in 登録アイコンLV, or -1 when nothing is highlighted. The
		/// registered selection handler sets it from the ListView selection. The unregistered
		/// handler sets it to -1 so that only one list is highlighted.
		/// </summary>
		public int s_登録 = -1;
		/// <summary>
		/// Index of the highlighted item in 未登録アイコンLV, or -1. It is also an index into s_al_ICON,
		/// because set_icon adds one list item per s_al_ICON entry in the same order.
		/// </summary>
		public int s_未登録 = -1;
		//*****************************
		// 起動時セットアップ
		//*****************************
		public アイコン登録()
		{
			// 必須
			InitializeComponent();
		}
		//**********************************************
		// 開始
		//**********************************************
		private void アイコン登録_Load( object sender, System.EventArgs e )
		{
			// d supplies the menu strip height used to decide whether the window starts too high
			// on screen.
			Program.L d = Program.L.GetInstance();
			//＝＝初期値設定＝＝

			// 初期サイズ
			sc_Width_Min = this.Width;
			// For example, if the form is 684×353 when it loads, dragging it to 600×300 makes
			// Resize set it back to 684×353.
			sc_Height_Min = this.Height;

			// forms名称
			s_Form_アイコン登録 = this;

			// 表示位置(親の上/左側を隠さない)
			Point ss = this.Location;

			// Keeps the window below the owner's caption and menu strip so it does not cover them.
			if ( ss.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + d.s_size_メニューTS.Height )
			{
				// Only Y changes. It is moved down to frame border plus caption plus menu strip
				// height, and X stays where CenterScreen put it.
				this.Location = new Point
				(
					this.Location.X,
					SystemInformation.FrameBorderSize.Height +
					SystemInformation.CaptionHeight + d.s_size_メニューTS.Height
				);
			}

			// オーナー
			this.Owner = sydaVia.Form_sydaVia;

			// 表示設定
			set_icon();
		}
		//**********************************************
		// 終了
		//**********************************************
		private void アイコン登録_FormClosed( object sender, System.Windows.Forms.FormClosedEventArgs e )
		{
			// forms名称
			sydaVia.Form_sydaVia.s_アイコン登録_show = false;
		}
		//**********************************************
		// リサイズ
		//**********************************************
		private void アイコン登録_Resize( object sender, System.EventArgs e )
		{
			// 初期サイズ 
			if ( this.Width < sc_Width_Min )
			{
				// Setting Width inside Resize raises Resize again. The second pass finds the width
				// at the minimum and does nothing more.
				this.Width = sc_Width_Min;
			}

			// Height is checked separately, so a too-narrow but tall window is corrected only in
			// width.
			if ( this.Height < sc_Height_Min )
			{
				// Same re-entrant Resize as for width. It stops once Height reaches sc_Height_Min.
				this.Height = sc_Height_Min;
			}
		}
		//**********************************************
		// キーダウン
		//**********************************************
		private void アイコン登録_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// KeyPreview is on, so the form gets key presses before the focused control. They are
			// passed unchanged to the program-wide key handler.
			Program.KeyDown( e );
		}
		//**********************************************
		// キーアップ
		//**********************************************
		private void アイコン登録_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// Key releases are forwarded to Program.KeyUp the same way, so press and release reach
			// the same shared handlers.
			Program.KeyUp( e );
		}
		//***********************************************
		// ペイント
		//***********************************************
		private void アイコン登録_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			// 登録アイコン
			if ( 登録アイコンLV.Items.Count > 0 )
			{
				// ListViewItem背景色の初期化
				foreach ( ListViewItem lsvItem in 登録アイコンLV.Items )
				{
					// Every item is reset first, so an item highlighted earlier loses its colour
					// when the stored index moves to another item or to -1.
					lsvItem.BackColor = System.Windows.Forms.Control.DefaultBackColor;
					lsvItem.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
				}

				// The stored index is checked against the current item count, because set_icon may
				// have rebuilt the list with fewer items.
				if ( s_登録 != -1 && s_登録 <= 登録アイコンLV.Items.Count - 1 )
				{
					// The stored index is painted in blue on white, independent of the ListView's
					// own selection state.
					登録アイコンLV.Items[s_登録 ].BackColor = Color.Blue; // 青
					登録アイコンLV.Items[s_登録 ].ForeColor = Color.White; // 白
				}
			}

			// 未登録アイコン
			if ( 未登録アイコンLV.Items.Count > 0 )
			{
				// ListViewItem背景色の初期化
				foreach ( ListViewItem lsvItem in 未登録アイコンLV.Items )
				{
					// Same reset for the unregistered list before its highlight is reapplied.
					lsvItem.BackColor = System.Windows.Forms.Control.DefaultBackColor;
					lsvItem.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
				}

				// The same bounds check keeps a stale index from throwing after set_icon has
				// shortened the unregistered list.
				if ( s_未登録 != -1 && s_未登録 <= 未登録アイコンLV.Items.Count - 1 )
				{
					// Highlight of the chosen unregistered file, driven by s_未登録 rather than by
					// SelectedIndices.
					未登録アイコンLV.Items[s_未登録 ].BackColor = Color.Blue; // 青
					未登録アイコンLV.Items[s_未登録 ].ForeColor = Color.White; // 白
				}
			}
		}
		//***********************************
		// 表示設定
		//***********************************
		private void set_icon()
		{
			// i is reused as the running image index for both lists. It restarts at 0 before each
			// one.
			int i;
			string s;

			// d gives the registered icons (al_ICON) and the folders to scan (al_DIRECTORY).
			Program.L d = Program.L.GetInstance();

			// クリア
			登録アイコンLV.Clear();

			// A fresh ImageList is built on every call, so image indexes always start at 0 and
			// match the rebuilt items.
			ImageList il = new ImageList();

			// The same ImageList serves LargeIcon and SmallIcon views, so DETAILCB can switch
			// views without rebuilding the images.
			this.登録アイコンLV.LargeImageList = il;
			this.登録アイコンLV.SmallImageList = il;

			// i advances only when an image is added, so it stays equal to both the ImageList
			// position and the item position.
			i = 0;

			// Icons with no image are not listed. The list index i counts only listed icons, and
			// each item's image index equals its position in the list.
			foreach ( Program.ICON ic in d.al_ICON )
			{
				if ( ic.image != null )
				{
					il.Images.Add
					(
						ic.image
					);

					// Item text is "no：", then "[NAME]" if NAME differs from the file name without
					// extension, then the file name, then "(count)" if データ数 is non-zero. For
					// example: "3：[橋]bridge.ico(5)".
					s = Convert.ToString( ic.no ) + "：";

					// The name is shown in brackets only when it differs from the file's base
					// name. With NAME "bridge" and file "bridge.ico", the text is just
					// "3：bridge.ico".
					if ( Path.GetFileNameWithoutExtension( ic.FileName ) != ic.NAME )
					{
						s += "[" + ic.NAME + "]";
					}

					s += ic.FileName;

					// A zero data count adds no "(n)" suffix, so unused icons show no count at
					// all.
					if ( ic.データ数 != 0 )
					{
						s += "(" + Convert.ToString( ic.データ数 ) + ")";
					}

					// The second argument is the image index into il, matching the image added
					// just above.
					登録アイコンLV.Items.Add
					(
						s,
						i
					);

					// Incremented after the item is added, so the next registered icon uses the
					// next image slot.
					i++;
				}
			}
			// 初期化
			s_al_ICON.Clear();

			// If any configured folder has a duplicate file name, the window closes instead of
			// showing a partial list.
			foreach ( string ss in d.al_DIRECTORY )
			{
				// s_al_ICON was cleared just before the loop, so entries from all folders build up
				// in one list across these calls. The duplicate checks in Set_未登録アイコン therefore
				// cover files in different folders.
				if ( !Set_未登録アイコン( ss ) )
				{
					// Closing here leaves 未登録アイコンLV unchanged, and the form is being closed
					// anyway.
					this.Close();
					return;
				}
			}

			// クリア
			未登録アイコンLV.Clear();

			// The unregistered list gets its own ImageList, so its image indexes restart at 0
			// independently of the registered list.
			il = new ImageList();

			this.未登録アイコンLV.LargeImageList = il;
			this.未登録アイコンLV.SmallImageList = il;

			i = 0;

			foreach ( Program.ICON ic in s_al_ICON )
			{
				// Set_未登録アイコン adds only entries whose image loaded, so every entry here has a
				// non-null image.
				il.Images.Add
				(
					ic.image
				);

				// Unregistered items show only the file name, because they have no number, name or
				// data count yet.
				未登録アイコンLV.Items.Add
				(
					ic.FileName,
					i
				);

				// i stays equal to the s_al_ICON index, which is what s_未登録 and the add handler
				// rely on.
				i++;
			}
		}
		//***********************************
		//未登録アイコン
		//***********************************
		private bool Set_未登録アイコン( string dir )
		{
			// i is a per-file flag: 1 means the file is already registered or already collected,
			// so it is not loaded again.
			int i = 0;
			int j;
			string fullPath;
			string[] fp;

			Program.L d = Program.L.GetInstance();

			// This lists only the files directly in dir. Subfolders are handled by the recursive
			// calls at the end.
			fp = Directory.GetFiles( dir, "*.*" );

			foreach ( string fp1 in fp )
			{
				Program.ICON da = new Program.ICON();

				da.Full_Path = fp1;
				// FileName keeps its extension. It is the key used by the case-insensitive
				// duplicate checks below.
				da.FileName = System.IO.Path.GetFileName( fp1 );
				da.Extension = System.IO.Path.GetExtension( fp1 );

				// Only files whose extension, without the leading dot, is accepted by IS_画像拡張子 are
				// considered. Files with no extension are skipped.
				if ( da.Extension != "" && Program.IS_画像拡張子( da.Extension.Substring( 1 ) ) )
				{
					// The extension is cut off the end, so "bridge.ico" gives NAME "bridge". This
					// becomes the default name if the user leaves 名称 blank when adding.
					da.NAME = da.FileName.Substring(
						0,
						da.FileName.Length - da.Extension.Length
					);

					// The flag is reset for each file, so a match on the previous file does not
					// hide this one.
					i = 0;

					foreach ( Program.ICON po in d.al_ICON )
					{
						// File names are compared case-insensitively. A registered icon with the
						// same name at the same full path marks the file as registered. The same
						// name at a different path aborts the scan, because icons are identified
						// by file name.
						if ( da.FileName.ToLower() == po.FileName.ToLower()
							 )
						{
							// Full paths are compared case-insensitively too, so "C:\A\x.ico" and
							// "c:\a\X.ico" count as the same registered file.
							if ( fp1.ToLower() == po.Full_Path.ToLower()
								 )
							{
								// The loop keeps running after a match, so a later registered icon
								// with the same name at another path still aborts.
								i = 1;
							}
							else
							{
								// The message names the registered file that clashes. The caller
								// then closes the form.
								MessageBox.Show
								(
									"アイコンが複数あります。(" + po.FileName + ")",
									"エラー"
								);

								return false;
							}
						}
					}

					if ( i != 1 )
					{
						// The same rule applies between unregistered files found so far: a second
						// file with the same name in another folder aborts the scan, and the same
						// path found again is skipped.
						foreach ( Program.ICON ss in s_al_ICON )
						{
							// Two unregistered files with the same name in different folders can't
							// both be offered, because registration identifies icons by file name.
							if ( ss.FileName.ToLower() == da.FileName.ToLower()
								 &&
								 ss.Full_Path.ToLower() != da.Full_Path.ToLower()
								 )
							{
								MessageBox.Show
								(
									"アイコンが複数あります。(" + da.FileName + ")",
									"エラー"
								);

								return false;
							}

							// The different-path case has already returned above, so a name match
							// here always means the same path seen again.
							if ( ss.FileName.ToLower() == da.FileName.ToLower() )
							{
								i = 1;
								break;
							}
						}

						if ( i != 1 )
						{
							// j counts load attempts: 0 tries a bitmap, 1 tries an icon. The loop
							// exits through break on success or on the second failure.
							j = 0;

							// Tries to load the file as a bitmap first, then as a 256×256 icon. A
							// file that fails both shows a warning and is left out, because
							// da.image stays null.
							while ( true )
							{
								try
								{
									if ( j == 0 )
									{
										// The bitmap read from the file is disposed after it is
										// copied, so da.image holds an independent copy.
										using ( Bitmap oBMP = new Bitmap( fp1 )
											)
										{
											// In this bitmap branch image_44 is not set here. The
											// add handler creates image_44 from image when the
											// file is registered.
											da.image = new Bitmap( oBMP );
										}

										break;
									}
									else if ( j == 1 )
									{
										// The size passed in asks the icon constructor for the
										// entry that best matches 256×256 from the file.
										Icon oICON = new Icon( fp1, 256, 256 );

										da.image = oICON.ToBitmap();

										// The 44×44 thumbnail is scaled from the converted bitmap
										// in this branch.
										da.image_44 = new Bitmap( da.image, 44, 44 );
										break;
									}
								}
								catch
								{
									// The first failure moves on to the icon attempt. A failure on
									// the icon attempt falls through to the warning.
									if ( j == 0 )
									{
										j++;

										continue;
									}

									MessageBox.Show
									(
										"アイコンが読み込めません。(" + fp1 + ")",
										"警告"
									);

									// After the warning the file is skipped, because da.image is
									// still null and the add below is not reached.
									break;
								}
							}

							// Path is the folder part, e.g. "C:\a\b.ico" gives "C:\a".
							da.Path = System.IO.Path.GetDirectoryName( fp1 );

							// Only loaded images enter s_al_ICON, so the lower list never shows an
							// entry without a picture.
							if ( da.image != null )
							{
								s_al_ICON.Add( da );
							}
						}
					}
				}
			}

			// 階層
			fp = Directory.GetDirectories( dir );

			// Subfolders are scanned recursively. A duplicate found at any depth makes the whole
			// call return false.
			foreach ( string k in fp )
			{
				// Recursion is depth-first. A duplicate deep in the tree stops the scan of the
				// remaining sibling folders.
				if ( !Set_未登録アイコン( k ) )
				{
					return false;
				}
			}

			// true means no name clashes were found in dir or any of its subfolders.
			return true;
		}
		//***********************************
		// 表示設定
		//***********************************
		private void put_icon()
		{
			// L is reused as the MAPSIZE builder counter and later as the backward index over
			// wORK.al.
			int L;
			// S, I, l, fDPI, GLAT, tfLf, BackColor and the string locals exist only as ref targets
			// for INIFile読込. Their values are never read afterwards, except st_PATH.
			short S = 0;
			int I = 0;
			long l = 0;
			string st, s;
			string AT = "";
			string DC = "";
			string DF = "";
			string DK = "";
			string DM = "";
			string st_PATH = "";
			string DS = "";
			string DT = "";
			string EF = "";
			string EK = "";
			string EM = "";
			string EO = "";
			string GK = "";
			string GM = "";
			string JK = "";
			string JM = "";
			float fDPI = 0;
			double GLAT = 0;
			bool tfLf = true;
			Color BackColor = Color.Black;
			PaperSize myPaperSize = new PaperSize();
			ArrayList 地図 = new ArrayList();
			ArrayList MAPSIZE = new ArrayList();
			ArrayList Div = new ArrayList();
			ArrayList Page = new ArrayList();
			ArrayList NENP = new ArrayList();
			ArrayList HZ = new ArrayList();
			ArrayList 基本 = new ArrayList();
			ArrayList A市 = new ArrayList();
			ArrayList A小 = new ArrayList();
			ArrayList DB = new ArrayList();
			ArrayList 住所 = new ArrayList();
			ArrayList CITY = new ArrayList();
			ArrayList SIKUCHOSON = new ArrayList();
			ArrayList MAP = new ArrayList();
			ArrayList ICON = new ArrayList();
			ArrayList 色 = new ArrayList();
			ArrayList 指定 = new ArrayList();
			ArrayList MESH = new ArrayList();
			ArrayList 画面 = new ArrayList();
			ArrayList 印刷 = new ArrayList();
			ArrayList 表示 = new ArrayList();
			ArrayList 予備1 = new ArrayList();
			ArrayList 予備2 = new ArrayList();
			ArrayList 予備3 = new ArrayList();
			ArrayList 予備4 = new ArrayList();
			Program.ITI itmSrch = new Program.ITI();
			Program.ITI itmRplc = new Program.ITI();
			Program.QUEUE wORK = new Program.QUEUE();
			// One INIFile reader is reused for every settings file in the loop below.
			INIFile o = new INIFile();

			FileStream fs;
			StreamWriter sw;
			Program.QUEUE wk, wk2;

			Program.L d = Program.L.GetInstance();

			// The wait cursor stays on during the read and write of all matching settings files.
			this.Cursor = Cursors.WaitCursor;

			// クリア
			MAPSIZE.Clear();

			//  ID, MEISYO, size, FONT
			L = 0;
			// Builds 16 display-management entries (L = 0..15) that are passed to the settings
			// reader. Each gets the size defaults INT {1, 0} and STR {ID, ""}.
			while ( L <= 15 )
			{
				// A new DISP_MANAGE is built for each L and added to MAPSIZE before its fields are
				// set. The list keeps the same object, so the later assignments apply to the entry
				// in MAPSIZE.
				Program.DISP_MANAGE dm = new Program.DISP_MANAGE();

				MAPSIZE.Add( dm );

				//ID, MEISYO
				switch ( L )
				{
					// Case L gives the entry's ID and display name. The order fixes each entry's
					// position in MAPSIZE, from CM at 0 to Y2 at 15.
					case 0:
						dm.ID = "CM";
						dm.MEISYO = "地名";
						break;

					case 1:
						dm.ID = "DD";
						dm.MEISYO = "道路破線";
						break;

					case 2:
						dm.ID = "DK";
						dm.MEISYO = "道路区間";
						break;

					case 3:
						dm.ID = "GK";
						dm.MEISYO = "行政区間";
						break;

					case 4:
						dm.ID = "JK";
						dm.MEISYO = "住居";
						break;

					case 5:
						dm.ID = "KK";
						dm.MEISYO = "河川区間";
						break;

					case 6:
						dm.ID = "KO";
						dm.MEISYO = "公共施設";
						break;

					case 7:
						dm.ID = "SK";
						dm.MEISYO = "水域界";
						break;

					case 8:
						dm.ID = "TK";
						dm.MEISYO = "鉄道区間";
						break;

					case 9:
						dm.ID = "TO";
						dm.MEISYO = "等高線";
						break;

					case 10:
						dm.ID = "X1";
						dm.MEISYO = "線1";
						break;

					case 11:
						dm.ID = "X2";
						dm.MEISYO = "線2";
						break;

					case 12:
						dm.ID = "X3";
						dm.MEISYO = "線3";
						break;

					case 13:
						dm.ID = "X4";
						dm.MEISYO = "線4";
						break;

					case 14:
						dm.ID = "Y1";
						dm.MEISYO = "テキスト1";
						break;

					case 15:
						dm.ID = "Y2";
						dm.MEISYO = "テキスト2";
						break;
				}

				// Each entry starts with INT {1, 0} and STR {ID, ""} before the settings read.
				dm.SIZE.INT[0] = 1;
				dm.SIZE.INT[1] = 0;
				dm.SIZE.STR[0] = dm.ID;
				dm.SIZE.STR[1] = "";

				// Fonts start empty for each of the 16 entries.
				dm.al_FONT.Clear();

				L++;
			}

			// Every registered settings file is visited. The b_FILE flag and the path check below
			// decide which ones are rewritten.
			foreach ( Program.FILE df in d.al_ini_Files )
			{
				// Only enabled settings files receive the icon list.
				if ( df.b_FILE )
				{
					// 初期化
					地図.Clear();
					// The lists are emptied before each file's read, so each read starts from
					// empty lists.
					Div.Clear();
					Page.Clear();
					NENP.Clear();
					HZ.Clear();
					基本.Clear();
					A市.Clear();
					A小.Clear();
					DB.Clear();
					住所.Clear();
					CITY.Clear();
					SIKUCHOSON.Clear();
					MAP.Clear();
					ICON.Clear();
					色.Clear();
					指定.Clear();
					MESH.Clear();
					画面.Clear();
					印刷.Clear();
					表示.Clear();
					予備1.Clear();
					予備2.Clear();
					予備3.Clear();
					予備4.Clear();

					// A single dummy variable is passed for each group of ref outputs this form
					// does not need. Only st_PATH, MAPSIZE and wORK are used afterwards.
					o.INIFile読込(
						df.Full_Path,
						ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf, ref tfLf,
						ref BackColor, ref BackColor, ref BackColor, ref BackColor, ref BackColor, ref BackColor, ref BackColor, ref BackColor, ref BackColor,
						ref S, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I, ref I,
						ref l, ref fDPI, ref GLAT, ref GLAT, ref GLAT, ref GLAT,
						ref AT, ref DC, ref DF, ref DK, ref DM, ref st_PATH, ref DS, ref DT, ref EF, ref EK, ref EM, ref EO, ref GK, ref GM, ref JK, ref JM, ref JM, ref JM,
						ref myPaperSize,
						地図, MAPSIZE, Div, Page, NENP, HZ, 基本, A市, A小, DB, 住所, CITY, SIKUCHOSON, MAP, ICON, 色, 指定, MESH, 画面, 印刷, 表示,
						itmSrch, itmRplc, ref wORK
					);

					// A read error stops the whole save, so settings files after this one keep
					// their old icon list while d.al_ICON has already changed.
					if ( d.st_ERR != "" )
					{
						// The error text is shown with d.s001 as the caption. Returning here
						// leaves the wait cursor on.
						MessageBox.Show( d.st_ERR, d.s001 );
						return;
					}

					// Only settings files whose stored path matches the current path are
					// rewritten. Other enabled files are read but left untouched.
					if ( d.st_PATH.ToLower() != st_PATH.ToLower() )
					{
						// This compares the path read from the file with d.st_PATH,
						// case-insensitively. Files written for another path are skipped.
						continue;
					}

					//*****************************
					// テーブル更新
					//*****************************
					try
					{
						// 削除
						for ( L = wORK.al.Count - 1; L >= 0; L-- )
						{
							// Each wORK entry is a QUEUE whose STR[0] holds the section header
							// text it belongs to.
							wk = (Program.QUEUE)wORK.al[L ];

							// Walking backward lets RemoveAt remove entries without shifting any
							// index that has not been visited yet.
							if ( wk.STR[0 ] == "[アイコン]" )
							{
								wORK.al.RemoveAt( L );
							}
						}
						// 追加
						if ( d.al_ICON.Count > 0 )
						{
							// d.al_ICON is in ascending no order, so the new entries are written
							// in number order.
							foreach ( Program.ICON ic in d.al_ICON )
							{
								// The value field holds FileName, NAME, disp_size, min_scale and
								// max_scale, joined by commas in that order. NAME is written as
								// is, so a comma inside a name becomes an extra field.
								st = ic.FileName + ","
								         + ic.NAME + ","
								         + Convert.ToString( ic.disp_size ) + ","
								         + Convert.ToString( ic.min_scale ) + ","
								         + Convert.ToString( ic.max_scale );

								// A fresh QUEUE per icon. STR[0] makes it part of the [アイコン]
								// section when the file is written out below.
								wk2 = new Program.QUEUE();

								wk2.STR[0] = "[アイコン]";
								// STR[3] becomes the key before "=". Setting it makes the writer
								// use the quoted key=value form.
								wk2.STR[3] = Convert.ToString( ic.no );
								// STR[4] becomes the value after "=", holding the comma-joined
								// icon fields built above.
								wk2.STR[4] = st;

								wORK.al.Add( wk2 );
							}
						}

						// The file is truncated and fully rewritten from wORK, so every non-icon
						// entry read above must still be in wORK at this point or it is lost from
						// the file.
						fs = new FileStream( df.Full_Path, FileMode.Truncate, FileAccess.Write );

						// Encoding.Unicode writes UTF-16 little-endian with a byte-order mark at
						// the start of the file.
						sw = new StreamWriter( fs, Encoding.Unicode );

						// s holds the last header written. It starts empty, so the first entry
						// always writes its header.
						s = "";

						// A section header is written only when STR[0] changes from the previous
						// entry. Entries of one section must therefore be adjacent in wORK. New
						// icon entries are appended at the end, so they all land under a single
						// trailing "[アイコン]" header.
						foreach ( Program.QUEUE at in wORK.al )
						{
							// This compares each entry's section with the previous one to decide
							// whether a new header line is needed.
							if ( s != at.STR[0 ] )
							{
								// Each header is preceded by a blank line, so the file begins with
								// an empty line.
								sw.WriteLine( "" );
								sw.WriteLine( at.STR[0] );
								s = at.STR[0 ];
							}

							// Entries with no STR[3] are written back as the raw line held in
							// STR[1]. Entries with STR[3] are written as a quoted key=value pair,
							// e.g. "3=a.ico,a,0,0,0".
							if ( at.STR[3 ] == null )
							{
								// Entries read from the file keep their original line text in
								// STR[1], so they are copied back exactly as read.
								sw.WriteLine( at.STR[1 ] );
							}
							else
							{
								// For example, icon no 3 with value "a.ico,a,0,0,0" is written as
								// "3=a.ico,a,0,0,0" wrapped in double quotes.
								sw.WriteLine( "\"" + at.STR[3] + "=" + at.STR[4] + "\""
								);
							}
						}
						// 閉じる
						sw.Close();

						// The writer is closed before the stream. If the write throws, neither is
						// closed in this path.
						fs.Close();
					}
					catch ( Exception e )
					{
						// The stack trace and message are shown. The method then returns, so later
						// settings files are not processed.
						MessageBox.Show
						(
							"例外が発生しました。例外の発生源：" + e.StackTrace + "\n例外の内容：" + e.Message,
							"エラー",
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation
						);

						// On failure the method returns before the cursor is reset to the default.
						return;
					}
				}
			}

			// The cursor is reset only when every settings file has been handled without error.
			this.Cursor = Cursors.Default;
		}
		//**********************************************
		// NO変更
		//**********************************************
		private void NO_TextChanged( object sender, EventArgs e )
		{
			// no holds the typed number. It is compared with ss.no to find the matching registered
			// icon.
			int no;
			int i;

			Program.L d = Program.L.GetInstance();

			try
			{
				// Blank or whitespace-only text is ignored, so clearing the box raises no error.
				if ( NO.Text.Trim() == "" )
				{
					return;
				}

				// Non-numeric text throws here and is reported by the catch below.
				no = Convert.ToInt32( NO.Text );

				// 未登録アイコンLV 選択
				if ( 未登録アイコンLV.SelectedIndices.Count != 0 )
				{
					// While an unregistered file is selected, the typed number is only an input
					// for adding, and the upper list is left alone.
					return;
				}

				// 登録アイコンLV 未選択
				foreach ( ListViewItem lsvItem in 登録アイコンLV.Items )
				{
					// All items are deselected first, so a number that matches nothing leaves the
					// upper list with no selection.
					lsvItem.Selected = false;
				}

				// 指名登録
				for ( i = 0 ; i < d.al_ICON.Count ; i++ )
				{
					// This scans d.al_ICON for the first entry whose no equals the typed value.
					// Numbers are unique, so at most one matches.
					Program.ICON ss = (Program.ICON)d.al_ICON[i ];

					// d.al_ICON index i is used as the list item index. Selecting by index relies
					// on the two lists having the same order.
					if ( no == ss.no )
					{
						// Setting Selected raises 登録アイコンLV_SelectedIndexChanged, which fills the
						// name, size and scale boxes from this icon.
						登録アイコンLV.Items[i ].Selected = true;

						// Focus moves to the list so the selection is shown as active.
						登録アイコンLV.Select();   
						return;
					}
				}
			}
			catch
			{
				// Reached when Convert.ToInt32 rejects the text, for example "1a" or a value
				// outside the int range.
				MessageBox.Show
				(
					"「NO」が数値以外です。",
					"エラー"
				);
			}
		}
		//**********************************************
		// 登録アイコンLVの選択処理
		//**********************************************
		private void 登録アイコンLV_SelectedIndexChanged( object sender, EventArgs e )
		{
			// ss is the registered icon at the selected position, read from d.al_ICON.
			Program.ICON ss;

			Program.L d = Program.L.GetInstance();

			// ListViewItem背景色の初期化
			foreach ( ListViewItem lsvItem in 登録アイコンLV.Items )
			{
				// Colours are reset here as well as in Paint, so the old highlight disappears at
				// once on a change of selection.
				lsvItem.BackColor = System.Windows.Forms.Control.DefaultBackColor;
				lsvItem.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
			}

			if ( 登録アイコンLV.SelectedIndices.Count == 0 )
			{
				// With no selection the highlight is cleared, and Invalidate makes Paint redraw
				// without it.
				s_登録 = -1;
				this.Invalidate();
				return;
			}

			// 未登録アイコンLV 未選択
			s_未登録 = -1;

			// Deselecting the lower list raises its own SelectedIndexChanged. That handler finds
			// nothing selected and sets s_未登録 to -1.
			foreach ( ListViewItem lsvItem in 未登録アイコンLV.Items )
			{
				lsvItem.Selected = false;
			}

			// 選択セット
			System.Windows.Forms.ListView.SelectedIndexCollection index = 登録アイコンLV.SelectedIndices;

			// MultiSelect is off, so index[0] is the only selection. It is used directly as the
			// index into d.al_ICON.
			s_登録 = index[0 ];

			// The position in the list is used as the index into d.al_ICON.
			ss = (Program.ICON)d.al_ICON[s_登録 ];

			// Setting NO.Text raises NO_TextChanged. That handler selects the item with this
			// number again in the same list.
			NO.Text = Convert.ToString( ss.no );
			名称TB.Text = ss.NAME;

			// The numbers are shown as stored, so 0 means no size or scale limit was set.
			指定表示サイズ.Text = Convert.ToString( ss.disp_size );
			最小表示スケール.Text = Convert.ToString( ss.min_scale );
			最大表示スケール.Text = Convert.ToString( ss.max_scale );

			//   指定
			追加B.Visible = false;
			// Change and delete apply only to a registered icon, so only they are shown while one
			// is chosen.
			変更B.Visible = true;
			削除B.Visible = true;

			this.Invalidate();
		}
		//**********************************************
		// 未登録アイコンLVの選択処理
		//**********************************************
		private void 未登録アイコンLV_SelectedIndexChanged( object sender, EventArgs e )
		{
			foreach ( ListViewItem lsvItem in 未登録アイコンLV.Items )
			{
				lsvItem.BackColor = System.Windows.Forms.Control.DefaultBackColor;
				// Same reset as in the registered handler, so the old lower highlight disappears
				// at once.
				lsvItem.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
			}

			if ( 未登録アイコンLV.SelectedIndices.Count == 0 )
			{
				// With nothing selected below, the highlight index is cleared and the form
				// repainted.
				s_未登録 = -1;
				this.Invalidate();
				return;
			}

			// 登録アイコンLV 未選択
			foreach ( ListViewItem lsvItem in 登録アイコンLV.Items )
			{
				// Deselecting the upper list raises its handler. With nothing selected there, it
				// only sets s_登録 to -1.
				lsvItem.Selected = false;
			}

			// Only one of the two lists holds a selection at a time. The stored index of the other
			// list is cleared so that Paint highlights only this one.
			s_登録 = -1;
			// 選択セット
			System.Windows.Forms.ListView.SelectedIndexCollection index = 未登録アイコンLV.SelectedIndices;

			// Index into s_al_ICON, which the add handler reads from the same selection.
			s_未登録 = index[0 ];

			// A blank NO lets the add handler pick the next free number. A blank name makes it use
			// the file's base name.
			NO.Text = "";
			名称TB.Text = "";

			//   指定
			追加B.Visible = true;
			// Only adding applies to an unregistered file, so change and delete are hidden.
			変更B.Visible = false;
			削除B.Visible = false;

			this.Invalidate();
		}
		//**********************************************
		// マウスが離れた
		//**********************************************
		private void 登録アイコンLV_MouseLeave( object sender, EventArgs e )
		{
			// Repainting reapplies the s_登録 highlight.
			this.Invalidate();
		}
		//***********************************************
		// マウスが離れた
		//***********************************************
		private void 未登録アイコンLV_MouseLeave( object sender, EventArgs e )
		{
			// Repainting reapplies the s_未登録 highlight in the same way.
			this.Invalidate();
		}
		//**********************************************
		// 明細表示
		//**********************************************
		private void DETAILCB_CheckedChanged( object sender, EventArgs e )
		{
			// Checked shows both lists as small icons with text. Unchecked goes back to large
			// icons.
			if ( DETAILCB.Checked )
			{
				//  明細表示
				登録アイコンLV.View = View.SmallIcon;
				未登録アイコンLV.View = View.SmallIcon;
			}
			else
			{
				// アイコン表示
				登録アイコンLV.View = View.LargeIcon;
				未登録アイコンLV.View = View.LargeIcon;
			}

			// The lists are rebuilt after the view changes, which also clears both selections.
			set_icon();
		}
		//**********************************************
		// 追加
		//**********************************************
		private void 追加B_Click( object sender, EventArgs e )
		{
			// i is reused: first as the highest number found, then as the insert position.
			int i;
			// sRet is set just before each number conversion. If Convert.ToInt32 throws, the catch
			// shows the message for the field being read.
			string sRet = "";
			string NAME = "";

			Program.ICON ss;

			Program.L d = Program.L.GetInstance();

			try
			{
				//★ 未登録アイコンLV の選択位置
				if ( 未登録アイコンLV.SelectedIndices.Count == 0 )
				{
					MessageBox.Show
					(
						"追加するアイコンを選択して下さい。",
						"エラー"
					);

					return;
				}

				System.Windows.Forms.ListView.SelectedIndexCollection index = 未登録アイコンLV.SelectedIndices;

				// The lower list mirrors s_al_ICON in order, so the selected position picks the
				// matching file entry.
				ss = (Program.ICON)s_al_ICON[index[0 ] ];

				// The new entry is built in qs. Only ss's file name, path and image are copied
				// into it below.
				Program.ICON qs = new Program.ICON();

				sRet = "NO 数値エラー。";

				//NO
				if ( NO.Text != "" && NO.Text != null )
				{
					// Zero passes the check below, so entering 0 behaves like leaving NO blank and
					// picks the next number.
					qs.no = Convert.ToInt32( NO.Text );

					if ( qs.no < 0 )
					{
						MessageBox.Show
						(
							"NO は正の整数を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				//NAME
				NAME = 名称TB.Text.Trim();

				if ( NAME == "" )
				{
					// The default name, for example "bridge" for "bridge.ico", still goes through
					// the uniqueness check below.
					NAME = Path.GetFileNameWithoutExtension( ss.FileName );
				}

				// Names must be unique across registered icons. A blank name defaults to the file
				// name without extension, and that default is checked too.
				foreach ( Program.ICON ic in d.al_ICON )
				{
					// Names are compared exactly, so "Bridge" and "bridge" count as different
					// names.
					if ( ic.NAME == NAME )
					{
						MessageBox.Show
						(
							"固有な名称を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				sRet = "指定表示サイズ 数値エラー。";

				//指定表示サイズ
				if ( 指定表示サイズ.Text != "" && 指定表示サイズ.Text != null )
				{
					qs.disp_size = Convert.ToInt32( 指定表示サイズ.Text );

					// 0 to 200 inclusive is accepted. For example, 201 is rejected and 0 means no
					// fixed size.
					if ( qs.disp_size < 0 || qs.disp_size > 200 )
					{
						MessageBox.Show
						(
							"指定表示サイズは(0～200)を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				sRet = "最小表示スケール 数値エラー。";

				//最小表示スケール
				if ( 最小表示スケール.Text != "" && 最小表示スケール.Text != null )
				{
					qs.min_scale = Convert.ToInt32( 最小表示スケール.Text );

					// Only negative values are rejected. 0 means no minimum scale.
					if ( qs.min_scale < 0 )
					{
						MessageBox.Show
						(
							"最小表示スケールは正の整数を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				sRet = "最大表示スケール 数値エラー。";

				//最大表示スケール
				if ( 最大表示スケール.Text != "" && 最大表示スケール.Text != null )
				{
					qs.max_scale = Convert.ToInt32( 最大表示スケール.Text );

					// Only negative values are rejected. 0 means no maximum scale.
					if ( qs.max_scale < 0 )
					{
						MessageBox.Show
						(
							"最大表示スケールは正の整数を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				// A zero scale means "no limit", so the order of min and max is checked only when
				// both are set.
				if ( qs.min_scale != 0 && qs.max_scale != 0 && qs.min_scale > qs.max_scale )
				{
					MessageBox.Show
					(
						"最小表示スケールより最大表示スケールのが小さいです。",
						"エラー"
					);

					return;
				}

				// 未入力の時は最終の次
				if ( qs.no == 0 )
				{
					// This finds the highest number in use, ignoring gaps. With numbers 1, 2 and 5
					// registered, i becomes 5 and the new icon gets 6.
					i = 0;

					foreach ( Program.ICON ca in d.al_ICON )
					{
						if ( i < ca.no )
						{
							i = ca.no;
						}
					}

					// An empty list gives i = 0, so the first icon gets number 1.
					qs.no = i + 1;
				}
				else
				{
					foreach ( Program.ICON cd in d.al_ICON )
					{
						// A number entered by hand must not be taken already. Gaps left by
						// deletions can be filled this way.
						if ( cd.no == qs.no )
						{
							MessageBox.Show
							(
								"NO は登録されています。",
								"エラー"
							);

							return;
						}
					}
				}

				//FileName
				qs.FileName = ss.FileName;

				//Full_Path
				qs.Full_Path = ss.Full_Path;

				//NAME
				qs.NAME = NAME;

				//image
				qs.image = ss.image;

				// 44×44
				qs.image_44 = new Bitmap( qs.image, 44, 44 );

				// al_ICON へ追加
				if ( d.al_ICON.Count == 0 )
				{
					// With an empty list, the icon is added directly and the list is saved and
					// rebuilt.
					d.al_ICON.Add( qs );
					put_icon();
					set_icon();
					return;
				}

				// d.al_ICON is kept in ascending order of no. The new icon is inserted before the
				// first larger number, or appended if there is none.
				for ( i = 0; i < d.al_ICON.Count; i++ )
				{
					// For example, with numbers 1, 3 and 5 and a new 4: 1 and 3 are not larger, 5
					// is larger at i = 2, so 4 is inserted at 2.
					Program.ICON ct = (Program.ICON)d.al_ICON[i ];

					if ( ct.no > qs.no )
					{
						// The list is saved to the settings files and then rebuilt. The rebuild
						// drops this file from the unregistered list.
						d.al_ICON.Insert( i, qs );
						put_icon();
						set_icon();
						return;
					}
				}

				// No larger number was found, so the new icon goes at the end.
				d.al_ICON.Add( qs );
				put_icon();
				set_icon();

				//ツリー変更
				sydaVia.Form_sydaVia.Invalidate();
			}
			catch
			{
				// Shows the message last stored in sRet.
				MessageBox.Show
				(
					sRet,
					"エラー"
				);
			}
		}
		//**********************************************
		// 更新
		//**********************************************
		private void 変更B_Click( object sender, EventArgs e )
		{
			// i is the insert position when the number changes.
			int i;
			string sRet = "";
			string NAME = "";

			Program.ICON ss;

			Program.L d = Program.L.GetInstance();

			try
			{
				//★ 登録アイコンLV の選択位置
				if ( 登録アイコンLV.SelectedIndices.Count == 0 )
				{
					MessageBox.Show
					(
						"変更するアイコンを選択して下さい。",
						"エラー"
					);

					return;
				}

				System.Windows.Forms.ListView.SelectedIndexCollection index = 登録アイコンLV.SelectedIndices;

				// ss is the live entry in d.al_ICON, so a simple update changes it in place.
				ss = (Program.ICON)d.al_ICON[index[0 ] ];

				Program.ICON qs = new Program.ICON();

				sRet = "NO 数値エラー。";

				//NO
				if ( NO.Text != "" && NO.Text != null )
				{
					// A blank NO leaves qs.no at its initial value, which does not equal ss.no
					// when ss.no is 1 or more. The edit is then handled as a change of number.
					qs.no = Convert.ToInt32( NO.Text );

					// Unlike adding, 0 is rejected here, because the number of an existing icon
					// must be 1 or more.
					if ( qs.no < 1 )
					{
						MessageBox.Show
						(
							"NO は正の整数を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				//NAME
				NAME = 名称TB.Text.Trim();

				// Unlike adding, a blank name gets no default and is refused.
				if ( NAME == "" )
				{
					MessageBox.Show
					(
						"固有な名称を入力して下さい。",
						"エラー"
					);

					return;
				}

				foreach ( Program.ICON cc in d.al_ICON )
				{
					// The icon being edited is skipped by number, so keeping its own name is
					// allowed.
					if ( cc.no != ss.no && cc.NAME == NAME )
					{
						MessageBox.Show
						(
							"固有な名称を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				sRet = "指定表示サイズ 数値エラー。";

				//指定表示サイズ
				if ( 指定表示サイズ.Text != "" && 指定表示サイズ.Text != null )
				{
					// Same 0 to 200 range as when adding.
					qs.disp_size = Convert.ToInt32( 指定表示サイズ.Text );

					if ( qs.disp_size < 0 || qs.disp_size > 200 )
					{
						MessageBox.Show
						(
							"指定表示サイズは(0～200)を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				sRet = "最小表示スケール 数値エラー。";

				//最小表示スケール
				if ( 最小表示スケール.Text != "" && 最小表示スケール.Text != null )
				{
					qs.min_scale = Convert.ToInt32( 最小表示スケール.Text );

					if ( qs.min_scale < 0 )
					{
						MessageBox.Show
						(
							"最小表示スケールは正の整数を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				sRet = "最大表示スケール 数値エラー。";

				//最大表示スケール
				if ( 最大表示スケール.Text != "" && 最大表示スケール.Text != null )
				{
					// A blank field leaves max_scale at its initial value in qs.
					qs.max_scale = Convert.ToInt32( 最大表示スケール.Text );

					if ( qs.max_scale < 0 )
					{
						MessageBox.Show
						(
							"最大表示スケールは正の整数を入力して下さい。",
							"エラー"
						);

						return;
					}
				}

				// Same min/max order rule as when adding, and it is skipped when either scale is
				// 0.
				if ( qs.min_scale != 0 && qs.max_scale != 0 && qs.min_scale > qs.max_scale )
				{
					MessageBox.Show
					(
						"最小表示スケールより最大表示スケールのが小さいです。",
						"エラー"
					);

					return;
				}

				// 変更なし
				if
				(
					ss.no == qs.no
					 &&
					 ss.NAME == NAME
					 &&
					 ss.disp_size == qs.disp_size
					 && ss.min_scale == qs.min_scale
					 && ss.max_scale == qs.max_scale
				)
				{
					// When nothing differs, nothing is written and the lists are not rebuilt.
					return;
				}

				// 単純更新
				if ( ss.no == qs.no )
				{
					// The number is unchanged, so ss is edited in place. Its position in the
					// sorted list stays valid.
					ss.NAME = NAME;
					ss.disp_size = qs.disp_size;
					ss.min_scale = qs.min_scale;
					ss.max_scale = qs.max_scale;

					// The settings files are saved before the lists are rebuilt, matching the add
					// path.
					put_icon();
					set_icon();
					return;
				}

				foreach ( Program.ICON ca in d.al_ICON )
				{
					// The target number must be free. The icon's own old number was ruled out
					// above because it differs from qs.no.
					if ( ca.no == qs.no )
					{
						MessageBox.Show
						(
							"NO は登録されています。",
							"エラー"
						);

						return;
					}
				}

				// Renumbering is refused while any data item with flag bit 4 refers to the old
				// number, since that data holds the icon number.
				foreach ( Program.INP_DATA da in d.al_DATA )
				{
					// アイコン有、
					if
					(
						( da.flag & 4 ) == 4
						&& da.icon.no == ss.no
					)
					{
						// Data items flagged as having an icon still point at the old number, so
						// renumbering is refused.
						MessageBox.Show
						(
							"旧NO は使用されています。",
							"エラー"
						);

						return;
					}
				}

				//＝＝挿入による NO 変更＝＝
				//FileName
				qs.FileName = ss.FileName;

				//Full_Path
				qs.Full_Path = ss.Full_Path;

				//NAME
				qs.NAME = NAME;

				//image
				qs.image = ss.image;

				// 44×44
				qs.image_44 = ss.image_44;

				// Remove first, then reinsert at the position that keeps the list sorted by no.
				d.al_ICON.RemoveAt( index[0 ] );

				// al_ICON へ追加
				if ( d.al_ICON.Count == 0 )
				{
					// The edited icon was the only one, so it is added back as the single entry.
					d.al_ICON.Add( qs );
					put_icon();
					set_icon();
					return;
				}

				// Same sorted insertion as adding. For example, moving 2 to 7 in 1, 2, 5 leaves 1,
				// 5 after removal, and 7 is appended at the end.
				for ( i = 0; i < d.al_ICON.Count; i++ )
				{
					Program.ICON ct = (Program.ICON)d.al_ICON[i ];

					if ( ct.no > qs.no )
					{
						d.al_ICON.Insert( i, qs );
						put_icon();
						set_icon();
						return;
					}
				}

				// The new number is larger than all the others, so the icon goes last.
				d.al_ICON.Add( qs );
				put_icon();
				set_icon();

				//ツリー変更
				sydaVia.Form_sydaVia.Invalidate();
			}
			catch
			{
				// Only number conversion failures reach here. They show the message for the field
				// being read.
				MessageBox.Show
				(
					sRet,
					"エラー"
				);
			}
		}
		//**********************************************
		// 削除
		//**********************************************
		private void 削除B_Click( object sender, EventArgs e )
		{
			// ss is the registered icon at the selected position, read from d.al_ICON.
			Program.ICON ss;

			Program.L d = Program.L.GetInstance();

			if ( 登録アイコンLV.SelectedIndices.Count == 0 )
			{
				MessageBox.Show
				(
					"削除するアイコンを選択して下さい。",
					"エラー"
				);

				return;
			}

			System.Windows.Forms.ListView.SelectedIndexCollection index = 登録アイコンLV.SelectedIndices;

			// Registered list positions are used directly as indexes into d.al_ICON.
			ss = (Program.ICON)d.al_ICON[index[0 ] ];

			// An icon still referenced by data (flag bit 4 and a matching number) cannot be
			// deleted. A deleted number is not reused by renumbering, so it remains a gap.
			foreach ( Program.INP_DATA da in d.al_DATA )
			{
				// アイコン有、
				if
				(
					( da.flag & 4 ) == 4
					&& da.icon.no == ss.no
				)
				{
					// Deletion is refused while any data item uses this icon number.
					MessageBox.Show
					(
						"NO は使用されています。",
						"エラー"
					);

					return;
				}
			}

			// 登録アイコンから削除
			d.al_ICON.RemoveAt( index[0 ] );

			// The save runs first and set_icon then rebuilds both lists. The removed file
			// reappears in the unregistered list if it is still in a scanned folder.
			put_icon();
			set_icon();
		}
	}
}
