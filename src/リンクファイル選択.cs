/*
 * Lets the user link a file to a record on one of eight editing forms, chosen by s_proc from 1 to
 * 8 with the matching form field. Load copies that form's s_file, resolves a bare name against the
 * f.al_DIRECTORY folders or checks a full path, and previews it through set_image. Browse replaces
 * s_file from a file dialog. Confirm writes the choice back, as a full path in absolute mode or as
 * a bare name in relative mode; relative mode requires the folder to be in the directory list. For
 * cases 5 to 8 it also loads the image and a 44x44 thumbnail, and Delete clears the link on the
 * calling form.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;


namespace sydaVia
{
	/// <summary>リンクファイル選択の概要説明です。</summary>
	public class リンクファイル選択 : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label ファイル情報;
		private System.Windows.Forms.PictureBox 画像PB;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton 絶対パス;
		private System.Windows.Forms.RadioButton 相対パス;
		private System.Windows.Forms.Button 参照ボタン;
		private System.Windows.Forms.Button 確定ボタン;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Panel パネルP;
		private System.Windows.Forms.Button 削除B;
		private System.Windows.Forms.TextBox ファイル名TB;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Starting size captured in Load; the Resize handler keeps the form from shrinking below
		/// it.
		/// </summary>
		public int sc_Width_Min, sc_Height_Min;
		/// <summary>
		/// Set in Load to the instance most recently loaded.
		/// </summary>
		public static リンクファイル選択 s_Form_画像選択;

		/// <summary>
		/// Selects which of the eight form fields every switch reads or writes; values outside 1 to
		/// 8 make each switch do nothing.
		/// </summary>
		public int s_proc;
		public データ入力 s_データ入力;
		public データ変更 s_データ変更;
		public 助け合いマップ登録 s_助け合いマップ登録;
		public 助け合いマップ変更 s_助け合いマップ変更;
		public 対象者登録 s_対象者登録;
		public 対象者変更 s_対象者変更;
		public 支援者登録 s_支援者登録;
		public 支援者変更 s_支援者変更;
		/// <summary>
		/// Current selection: a bare file name (relative) or a path containing a backslash
		/// (absolute); Load replaces a bare name with the full path of the folder it was found in.
		/// </summary>
		public String s_file;

		/// <summary>使用中のリソースをすべてクリーンアップします。</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ){
				if(components != null){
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::sydaVia.リンクファイル選択));
			this.ファイル情報 = new System.Windows.Forms.Label();
			this.画像PB = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.絶対パス = new System.Windows.Forms.RadioButton();
			this.相対パス = new System.Windows.Forms.RadioButton();
			this.参照ボタン = new System.Windows.Forms.Button();
			this.確定ボタン = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.パネルP = new System.Windows.Forms.Panel();
			this.削除B = new System.Windows.Forms.Button();
			this.ファイル名TB = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.画像PB)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.パネルP.SuspendLayout();
			this.SuspendLayout();
			// 
			// ファイル情報
			// 
			this.ファイル情報.AutoSize = true;
			this.ファイル情報.Location = new System.Drawing.Point(2, 3);
			this.ファイル情報.Name = "ファイル情報";
			this.ファイル情報.Size = new System.Drawing.Size(57, 12);
			this.ファイル情報.TabIndex = 0;
			this.ファイル情報.Text = "ファイル名：";
			this.toolTip1.SetToolTip(this.ファイル情報, "リンクファイルのパスを含むファイル名を表示します。");
			// 
			// 画像PB
			// 
			this.画像PB.Location = new System.Drawing.Point(8, 8);
			this.画像PB.Name = "画像PB";
			this.画像PB.Size = new System.Drawing.Size(290, 209);
			this.画像PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.画像PB.TabIndex = 1;
			this.画像PB.TabStop = false;
			this.toolTip1.SetToolTip(this.画像PB, "画像ファイルは、画像が表示されます。");
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.groupBox1.Controls.Add(this.絶対パス);
			this.groupBox1.Controls.Add(this.相対パス);
			this.groupBox1.Location = new System.Drawing.Point(5, 19);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(146, 39);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "格納パス";
			this.toolTip1.SetToolTip(this.groupBox1, "格納ファイルの上位パスを指定します。");
			// 
			// 絶対パス
			// 
			this.絶対パス.AutoSize = true;
			this.絶対パス.Location = new System.Drawing.Point(77, 16);
			this.絶対パス.Name = "絶対パス";
			this.絶対パス.Size = new System.Drawing.Size(66, 16);
			this.絶対パス.TabIndex = 1;
			this.絶対パス.Text = "絶対パス";
			this.toolTip1.SetToolTip(this.絶対パス, "・絶対パスで管理します。\r\n・実行環境を他の場所に移す時は、推奨されません。\r\n" +
					"");
			this.絶対パス.UseVisualStyleBackColor = true;
			// 
			// 相対パス
			// 
			this.相対パス.AutoSize = true;
			this.相対パス.Checked = true;
			this.相対パス.Location = new System.Drawing.Point(4, 16);
			this.相対パス.Name = "相対パス";
			this.相対パス.Size = new System.Drawing.Size(66, 16);
			this.相対パス.TabIndex = 0;
			this.相対パス.TabStop = true;
			this.相対パス.Text = "相対パス";
			this.toolTip1.SetToolTip(this.相対パス, "・相対パスで管理します。\r\n・上位パスは、INIファイルの「DIRECTORY」句で指定します。");
			this.相対パス.UseVisualStyleBackColor = true;
			// 
			// 参照ボタン
			// 
			this.参照ボタン.Location = new System.Drawing.Point(160, 30);
			this.参照ボタン.Name = "参照ボタン";
			this.参照ボタン.Size = new System.Drawing.Size(50, 23);
			this.参照ボタン.TabIndex = 3;
			this.参照ボタン.Text = "参照";
			this.toolTip1.SetToolTip(this.参照ボタン, "コンビュータ内を参照します。");
			this.参照ボタン.UseVisualStyleBackColor = true;
			this.参照ボタン.Click += new System.EventHandler(this.参照ボタン_Click);
			// 
			// 確定ボタン
			// 
			this.確定ボタン.Location = new System.Drawing.Point(272, 30);
			this.確定ボタン.Name = "確定ボタン";
			this.確定ボタン.Size = new System.Drawing.Size(49, 23);
			this.確定ボタン.TabIndex = 4;
			this.確定ボタン.Text = "確定";
			this.toolTip1.SetToolTip(this.確定ボタン, "リンクファイルの連携を確定します。");
			this.確定ボタン.UseVisualStyleBackColor = true;
			this.確定ボタン.Click += new System.EventHandler(this.確定ボタン_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// パネルP
			// 
			this.パネルP.AutoScroll = true;
			this.パネルP.Controls.Add(this.画像PB);
			this.パネルP.Location = new System.Drawing.Point(4, 61);
			this.パネルP.Name = "パネルP";
			this.パネルP.Size = new System.Drawing.Size(321, 220);
			this.パネルP.TabIndex = 5;
			// 
			// 削除B
			// 
			this.削除B.Location = new System.Drawing.Point(216, 30);
			this.削除B.Name = "削除B";
			this.削除B.Size = new System.Drawing.Size(50, 23);
			this.削除B.TabIndex = 6;
			this.削除B.Text = "削除";
			this.toolTip1.SetToolTip(this.削除B, "リンクファイルの参照を削除します。");
			this.削除B.UseVisualStyleBackColor = true;
			this.削除B.Click += new System.EventHandler(this.削除B_Click);
			// 
			// ファイル名TB
			// 
			this.ファイル名TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			|  System.Windows.Forms.AnchorStyles.Right)));
			this.ファイル名TB.Location = new System.Drawing.Point(57, 0);
			this.ファイル名TB.Name = "ファイル名TB";
			this.ファイル名TB.ReadOnly = true;
			this.ファイル名TB.Size = new System.Drawing.Size(264, 19);
			this.ファイル名TB.TabIndex = 7;
			this.toolTip1.SetToolTip(this.ファイル名TB, "リンクファイルのパスを含むファイル名を表示します。");
			// 
			// リンクファイル選択
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(325, 284);
			this.Controls.Add(this.ファイル名TB);
			this.Controls.Add(this.削除B);
			this.Controls.Add(this.確定ボタン);
			this.Controls.Add(this.参照ボタン);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.ファイル情報);
			this.Controls.Add(this.パネルP);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "リンクファイル選択";
			this.Text = "リンクファイル選択";
			this.toolTip1.SetToolTip(this, "画像ファイルを含む任意のファイルとのリンク設定をします。");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.画像選択_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.画像選択_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.画像選択_KeyUp);
			this.Resize += new System.EventHandler(this.リンクファイル選択_Resize);
			((System.ComponentModel.ISupportInitialize)(this.画像PB)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.パネルP.ResumeLayout(false);
			this.パネルP.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public リンクファイル選択(){ InitializeComponent(); }

		private void 画像選択_Load(object sender, System.EventArgs e)
		{
			int i, ix;
			String path = null;
			Program.L f = Program.L.GetInstance();

			s_Form_画像選択 = this;
			sc_Width_Min = this.Width;
			sc_Height_Min = this.Height;
			Point pt = this.Location;
			// Keeps the top edge at or below frame border plus caption plus f.s_size_メニューTS
			// height; a smaller Y is moved down to exactly that value.
			if( pt.Y < ( SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + f.s_size_メニューTS.Height ) ){
				this.Location = new Point( this.Location.X, ( SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + f.s_size_メニューTS.Height ) );
			}

			// Owned by the main form, so it stays above that form and minimizes with it.
			this.Owner = sydaVia.Form_sydaVia;
			switch( s_proc ){
			case 1:
				s_file = s_データ入力.s_file;
				break;
			case 2:
				s_file = s_データ変更.s_file;
				break;
			case 3:
				s_file = s_助け合いマップ登録.s_file;
				break;
			case 4:
				s_file = s_助け合いマップ変更.s_file;
				break;
			case 5:
				s_file = s_対象者登録.s_file;
				break;
			case 6:
				s_file = s_対象者変更.s_file;
				break;
			case 7:
				s_file = s_支援者登録.s_file;
				break;
			case 8:
				s_file = s_支援者変更.s_file;
				break;
			}
			if( s_file != null ){
				// No backslash means a bare name stored relative to one of the INI folders.
				ix = s_file.LastIndexOf( @"\" );
				if( ix == -1 ){
					// Folders are tried in list order and the first hit wins, e.g. with folders
					// D:\a and D:\b and x.jpg only in D:\b, s_file becomes D:\b\x.jpg. With an
					// empty list the loop is skipped, path stays null, and set_image returns at
					// its File.Exists check.
					for( i = 0 ; i < f.al_DIRECTORY.Count ; i ++ ){
						path = (String)f.al_DIRECTORY[i];
						path = path + @"\" + s_file;
						if( File.Exists( path ) ){
							s_file = path;
							break;
						}
						// Reached only when the last folder also misses, so the not-found text
						// appears once, after every folder has been tried.
						if( i == ( f.al_DIRECTORY.Count - 1 ) ){
							ファイル名TB.Text = "リンクファイルが存在しません。(" + s_file + ")";
							画像PB.Image = null;
							相対パス.Checked = true;
							return;
						}
					}
					相対パス.Checked = true;
				} else {
					path = s_file;
					if( File.Exists( path ) ){
						絶対パス.Checked = true;
					} else {
						ファイル名TB.Text = "リンクファイルが存在しません。(" + s_file + ")";
						画像PB.Image = null;
						絶対パス.Checked = true;
						return;
					}
				}
				set_image( path );
			} else {
				// With no file the picture is collapsed and the form is sized the same way
				// set_image sizes it for a non-image file.
				画像PB.Height = 0;
				画像PB.Width = 0;
				パネルP.Height = 画像PB.Height + 10;
				パネルP.Width = 画像PB.Width + 18;
				// Worked case: panel height 0 + 10 = 10, so the form becomes 120 high unless that
				// exceeds f.rc.Height minus the form's Y, in which case it becomes that difference
				// minus 40. Width 18 + 9 = 27 is then raised to 341.
				if( パネルP.Height + 110 > f.rc.Height - Location.Y ){
					this.Height = f.rc.Height - Location.Y - 40;
				} else {
					this.Height = パネルP.Height + 110;
				}
				if( パネルP.Width + 9 > f.rc.Width - Location.X ){
					this.Width = f.rc.Width - Location.X - 40;
				} else {
					this.Width = パネルP.Width + 9;
				}
				if( this.Width < 341 ){ this.Width = 341; }
			}

		}

		private void リンクファイル選択_Resize(object sender, System.EventArgs e)
		{
			if( this.Width < sc_Width_Min ){ this.Width = sc_Width_Min; }
			if( this.Height < sc_Height_Min ){ this.Height = sc_Height_Min; }

		}

		/// <summary>
		/// KeyPreview is on, so this form receives keys before the focused control and passes them
		/// to Program.KeyDown.
		/// </summary>
		private void 画像選択_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyDown( e );
		}

		private void 画像選択_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp( e );
		}

		private void 参照ボタン_Click(object sender, System.EventArgs e)
		{
			int i, ix;
			String new_path;
			bool ity_flg = false;
			Program.L f = Program.L.GetInstance();

			// With nothing selected, the dialog starts in s_before_path if that exact string is
			// still in the directory list, otherwise in the first listed folder, or C:\ when the
			// list is empty.
			if( s_file == null ){
				if( f.al_DIRECTORY.Count == 0 ){
					openFileDialog1.InitialDirectory = @"C:\";
				} else {
					i = -1;
					if( sydaVia.Form_sydaVia.s_before_path != "" ){
						foreach( String path in f.al_DIRECTORY ){
							if( path == sydaVia.Form_sydaVia.s_before_path ){
								openFileDialog1.InitialDirectory = path;
								i = 1;
								break;
							}
						}
					}
					if( i == -1 ){ openFileDialog1.InitialDirectory = (String)f.al_DIRECTORY[0]; }
				}
				openFileDialog1.FileName = "";
			} else {
				ix = s_file.LastIndexOf( @"\" );
				// A bare name is searched for in every folder; ity_flg is set only when the last
				// folder also misses, and it suppresses both the preview and the initial-folder
				// setup.
				if( ix == -1 ){
					new_path = "";
					for( i = 0 ; i < f.al_DIRECTORY.Count ; i ++ ){
						new_path = (String)f.al_DIRECTORY[i] + @"\" ;
						new_path += s_file;
						if( File.Exists( new_path ) ){ break; }
						if( i == ( f.al_DIRECTORY.Count - 1 ) ){ ity_flg = true; }
					}
					openFileDialog1.FileName = s_file;
				} else {
					new_path = s_file;
					openFileDialog1.FileName = new_path.Substring( ix );
				}
				// When the file was found, it is previewed and the dialog opens in its folder.
				if( ! ity_flg ){
					set_image( new_path );
					ix = new_path.LastIndexOf( @"\" );
					openFileDialog1.InitialDirectory = new_path.Substring( 0, ix );
				}
			}
			openFileDialog1.Title = "リンクファイルを選択して下さい。";
			openFileDialog1.Filter = "リンク All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 1 ;
			openFileDialog1.RestoreDirectory = true ;

			DialogResult result = openFileDialog1.ShowDialog();
			// OK replaces s_file with the full chosen path and previews it; Cancel clears the
			// selection and the preview; other results change nothing.
			if( result == DialogResult.OK ){
				s_file = openFileDialog1.FileName;

				set_image( s_file );
			} else {
				if( result == DialogResult.Cancel ){
					s_file = null;
					ファイル名TB.Text = "リンクファイルが選択されていません。";
					画像PB.Image = null;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Shows the path and resizes the form to fit, and does nothing when the file is missing. A
		/// non-image file gets no picture. For an image, the picture box takes the image's size,
		/// the panel adds 18 by 10, and the form adds 9 by 110 to the panel. Each edge is capped at
		/// f.rc minus the location minus 40, with width at least 341. Example: a 200x150 image
		/// gives a 218x160 panel and a form 270 high, and 227 wide raised to 341.
		/// </summary>
		private void set_image( String st )
		{
			Program.L f = Program.L.GetInstance();

			if( ! File.Exists( st ) ){ return; }
			if( ! 画像ファイル( st ) ){
				ファイル名TB.Text = st;
				画像PB.Image = null;
				画像PB.Height = 0;
				画像PB.Width = 0;
				パネルP.Height = 画像PB.Height + 10;
				パネルP.Width = 画像PB.Width + 18;
				if( パネルP.Height + 110 > f.rc.Height - Location.Y ){
					this.Height = f.rc.Height - Location.Y - 40;
				} else {
					this.Height = パネルP.Height + 110;
				}
				if( パネルP.Width + 9 > f.rc.Width - Location.X ){
					this.Width = f.rc.Width - Location.X - 40;
				} else {
					this.Width = パネルP.Width + 9;
				}
				if( this.Width < 341 ){ this.Width = 341; }
				Invalidate();
				return;
			}
			Bitmap bmp = new Bitmap( Image.FromFile( st ) );
			ファイル名TB.Text = st;
			// Appends the image height and width after the path.
			ファイル名TB.Text += "\n　　　　　縦：" + Convert.ToString( bmp.Size.Height );
			ファイル名TB.Text += "　横：" + Convert.ToString( bmp.Size.Width );
			画像PB.Height = bmp.Size.Height;
			画像PB.Width = bmp.Size.Width;
			画像PB.Image = (Bitmap)bmp;
			パネルP.Height = 画像PB.Height + 10;
			パネルP.Width = 画像PB.Width + 18;
			if( パネルP.Height + 110 > f.rc.Height - Location.Y ){
				this.Height = f.rc.Height - Location.Y - 40;
			} else {
				this.Height = パネルP.Height + 110;
			}
			if( パネルP.Width + 9 > f.rc.Width - Location.X ){
				this.Width = f.rc.Width - Location.X - 40;
			} else {
				this.Width = パネルP.Width + 9;
			}
			if( this.Width < 341 ){ this.Width = 341; }
			Invalidate();
		}

		/// <summary>
		/// Returns true when the file name has an image extension. Substring(1) strips the dot,
		/// so the extension check is given a name without it.
		/// </summary>
		private bool 画像ファイル( String path )
		{
			String ext = Path.GetExtension( path );
			// Path.GetExtension returns "" for a name without an extension; the check stops
			// Substring(1) from being called on it, which would throw.
			return ext != "" && Program.IS_画像拡張子( ext.Substring(1) );
		}

		/// <summary>
		/// Clears the link on the calling form and closes; this is the only handler that also
		/// resets s_image to false.
		/// </summary>
		private void 削除B_Click(object sender, System.EventArgs e)
		{
			switch( s_proc ){
			case 1:
				s_データ入力.s_file = null;
				s_データ入力.s_inp.file_name = "";
				s_データ入力.s_image = false;
				break;
			case 2:
				s_データ変更.s_file = null;
				s_データ変更.s_inp.file_name = "";
				s_データ変更.s_image = false;
				break;
			case 3:
				s_助け合いマップ登録.s_file = null;
				s_助け合いマップ登録.s_inp.file_name = "";
				s_助け合いマップ登録.s_image = false;
				break;
			case 4:
				s_助け合いマップ変更.s_file = null;
				s_助け合いマップ変更.s_inp.file_name = "";
				s_助け合いマップ変更.s_image = false;
				break;
			case 5:
				s_対象者登録.s_file = null;
				s_対象者登録.s_inp.file_name = "";
				s_対象者登録.s_image = false;
				break;
			case 6:
				s_対象者変更.s_file = null;
				s_対象者変更.s_inp.file_name = "";
				s_対象者変更.s_image = false;
				break;
			case 7:
				s_支援者登録.s_file = null;
				s_支援者登録.s_inp.file_name = "";
				s_支援者登録.s_image = false;
				break;
			case 8:
				s_支援者変更.s_file = null;
				s_支援者変更.s_inp.file_name = "";
				s_支援者変更.s_image = false;
				break;
			}
			Close();
		}

		private void 確定ボタン_Click(object sender, System.EventArgs e)
		{
			int i, ix;
			String st, dir, path;
			Program.L f = Program.L.GetInstance();

			// An empty selection clears the caller's link but, unlike Delete, leaves s_image as it
			// was.
			if( ( s_file == null ) || ( s_file == "" ) ) {
				switch( s_proc ){
				case 1:
					s_データ入力.s_file = null;
					s_データ入力.s_inp.file_name = "";
					break;
				case 2:
					s_データ変更.s_file = null;
					s_データ変更.s_inp.file_name = "";
					break;
				case 3:
					s_助け合いマップ登録.s_file = null;
					s_助け合いマップ登録.s_inp.file_name = "";
					break;
				case 4:
					s_助け合いマップ変更.s_file = null;
					s_助け合いマップ変更.s_inp.file_name = "";
					break;
				case 5:
					s_対象者登録.s_file = null;
					s_対象者登録.s_inp.file_name = "";
					break;
				case 6:
					s_対象者変更.s_file = null;
					s_対象者変更.s_inp.file_name = "";
					break;
				case 7:
					s_支援者登録.s_file = null;
					s_支援者登録.s_inp.file_name = "";
					break;
				case 8:
					s_支援者変更.s_file = null;
					s_支援者変更.s_inp.file_name = "";
					break;
				}
				Close();
				return;
			}

			// Absolute mode stores the full path in both s_file and s_inp.file_name, whatever
			// folder it is in.
			if( 絶対パス.Checked ){
				switch( s_proc ){
				case 1:
					s_データ入力.s_file = s_file;
					s_データ入力.s_inp.file_name = s_file;
					break;
				case 2:
					s_データ変更.s_file = s_file;
					s_データ変更.s_inp.file_name = s_file;
					break;
				case 3:
					s_助け合いマップ登録.s_file = s_file;
					s_助け合いマップ登録.s_inp.file_name = s_file;
					break;
				case 4:
					s_助け合いマップ変更.s_file = s_file;
					s_助け合いマップ変更.s_inp.file_name = s_file;
					break;
				case 5:
					s_対象者登録.s_file = s_file;
					s_対象者登録.s_inp.file_name = s_file;
					// Only people records (cases 5 to 8) also get a full image and a 44x44
					// thumbnail. Only image files are loaded here.
					if( 画像ファイル( s_file ) ){
						s_対象者登録.s_inp.image = new Bitmap( Image.FromFile( s_file ) );
						s_対象者登録.s_inp.image_44 = s_対象者登録.s_inp.image.GetThumbnailImage( 44, 44, null, new IntPtr() );
					}
					break;
				case 6:
					s_対象者変更.s_file = s_file;
					s_対象者変更.s_inp.file_name = s_file;
					if( 画像ファイル( s_file ) ){
						s_対象者変更.s_inp.image = new Bitmap( Image.FromFile( s_file ) );
						s_対象者変更.s_inp.image_44 = s_対象者変更.s_inp.image.GetThumbnailImage( 44, 44, null, new IntPtr() );
					}
					break;
				case 7:
					s_支援者登録.s_file = s_file;
					s_支援者登録.s_inp.file_name = s_file;
					if( 画像ファイル( s_file ) ){
						s_支援者登録.s_inp.image = new Bitmap( Image.FromFile( s_file ) );
						s_支援者登録.s_inp.image_44 = s_支援者登録.s_inp.image.GetThumbnailImage( 44, 44, null, new IntPtr() );
					}
					break;
				case 8:
					s_支援者変更.s_file = s_file;
					s_支援者変更.s_inp.file_name = s_file;
					if( 画像ファイル( s_file ) ){
						s_支援者変更.s_inp.image = new Bitmap( Image.FromFile( s_file ) );
						s_支援者変更.s_inp.image_44 = s_支援者変更.s_inp.image.GetThumbnailImage( 44, 44, null, new IntPtr() );
					}
					break;
				}
				Close();
				return;
			}
			// Relative mode needs at least one INI folder; the form stays open on this error.
			if( f.al_DIRECTORY.Count == 0 ){
				MessageBox.Show( "INIファイルに参照ディレクトリィが設定されていません。", "エラー" );
				return;
			}
			// Splits at the last backslash, e.g. D:\photos\a.jpg gives ix 9, st "a.jpg" and dir
			// "D:\photos\" with the trailing backslash kept.
			ix = s_file.LastIndexOf( @"\" );
			st = s_file.Substring( ix + 1 );
			dir = s_file.Substring( 0, ( ix + 1 ) );
			// Each folder gets a backslash appended and is compared case-insensitively, so
			// D:\Photos matches d:\photos\. If the last folder also fails to match, an error is
			// shown and nothing is written back.
			for( i = 0 ; i < f.al_DIRECTORY.Count; i ++ ){
				path = (String)f.al_DIRECTORY[i] + @"\";
				if( path.ToLower() == dir.ToLower() ){ break; }
				if( i == ( f.al_DIRECTORY.Count - 1 ) ){
					MessageBox.Show( "INIファイルに相対参照ディレクトリィが設定されていません。", "エラー" );
					return;
				}
			}
			// Stored without the trailing backslash so it equals the directory-list entry when the
			// browse handler compares against it next time.
			sydaVia.Form_sydaVia.s_before_path = dir;
			if( sydaVia.Form_sydaVia.s_before_path.EndsWith( @"\" ) ){
				sydaVia.Form_sydaVia.s_before_path = sydaVia.Form_sydaVia.s_before_path.Substring( 0, ( sydaVia.Form_sydaVia.s_before_path.Length - 1 ) );
			}
			// Relative mode keeps only the bare name in s_file, which Load later resolves against
			// the folders, while s_inp.file_name gets the full path.
			switch( s_proc ){
			case 1:
				s_データ入力.s_file = st;
				s_データ入力.s_inp.file_name = s_file;
				break;
			case 2:
				s_データ変更.s_file = st;
				s_データ変更.s_inp.file_name = s_file;
				break;
			case 3:
				s_助け合いマップ登録.s_file = st;
				s_助け合いマップ登録.s_inp.file_name = s_file;
				break;
			case 4:
				s_助け合いマップ変更.s_file = st;
				s_助け合いマップ変更.s_inp.file_name = s_file;
				break;
			case 5:
				s_対象者登録.s_file = st;
				s_対象者登録.s_inp.file_name = s_file;
				if( 画像ファイル( s_file ) ){
					s_対象者登録.s_inp.image = new Bitmap( Image.FromFile( s_file ) );
					s_対象者登録.s_inp.image_44 = s_対象者登録.s_inp.image.GetThumbnailImage( 44, 44, null, new IntPtr() );
				}
				break;
			case 6:
				s_対象者変更.s_file = st;
				s_対象者変更.s_inp.file_name = s_file;
				if( 画像ファイル( s_file ) ){
					s_対象者変更.s_inp.image = new Bitmap( Image.FromFile( s_file ) );
					s_対象者変更.s_inp.image_44 = s_対象者変更.s_inp.image.GetThumbnailImage( 44, 44, null, new IntPtr() );
				}
				break;
			case 7:
				s_支援者登録.s_file = st;
				s_支援者登録.s_inp.file_name = s_file;
				if( 画像ファイル( s_file ) ){
					s_支援者登録.s_inp.image = new Bitmap( Image.FromFile( s_file ) );
					s_支援者登録.s_inp.image_44 = s_支援者登録.s_inp.image.GetThumbnailImage( 44, 44, null, new IntPtr() );
				}
				break;
			case 8:
				s_支援者変更.s_file = st;
				s_支援者変更.s_inp.file_name = s_file;
				if( 画像ファイル( s_file ) ){
					s_支援者変更.s_inp.image = new Bitmap( Image.FromFile( s_file ) );
					s_支援者変更.s_inp.image_44 = s_支援者変更.s_inp.image.GetThumbnailImage( 44, 44, null, new IntPtr() );
				}
				break;
			}
			Close();
		}

	}

}
