/*
 * Asks for the DB password in a top-most dialog with a masked box of at most 32 characters. Load
 * records the starting size as a minimum, which Resize enforces, and sets st_ERR on the
 * Program.L.GetInstance() object to a cancel message. Only Enter with the matching password clears
 * st_ERR and closes, so an empty st_ERR after closing means the password matched.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;

namespace sydaVia
{
	/// <summary>DBのパスワードを入力します。</summary>
	public class DBパスワード入力 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox PWTB;
		private System.Windows.Forms.ToolTip toolTip1;
		public int sc_Width_Min, sc_Height_Min;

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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::sydaVia.DBパスワード入力));
			this.label1 = new System.Windows.Forms.Label();
			this.PWTB = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(202, 12);
			this.label1.TabIndex = 4;
			this.label1.Text = "DBのパスワードを入力(Enter)して下さい。";
			this.toolTip1.SetToolTip(this.label1, "DBのパスワードを入力します。");
			// 
			// PWTB
			// 
			this.PWTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			|  System.Windows.Forms.AnchorStyles.Left) 
			|  System.Windows.Forms.AnchorStyles.Right)));
			this.PWTB.Location = new System.Drawing.Point(11, 24);
			this.PWTB.MaxLength = 32;
			this.PWTB.Name = "PWTB";
			this.PWTB.UseSystemPasswordChar = true;
			this.PWTB.Size = new System.Drawing.Size(262, 19);
			this.PWTB.TabIndex = 3;
			this.toolTip1.SetToolTip(this.PWTB, "DBのパスワードを入力します。");
			this.PWTB.WordWrap = false;
			this.PWTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PWTB_KeyDown);
			// 
			// DBパスワード入力
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(284, 53);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.PWTB);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DBパスワード入力";
			this.Text = "DBパスワード入力";
			this.toolTip1.SetToolTip(this, "DBのパスワードを入力します。\r\nパスワードは、「DBパスワード変更」プログラムで変更できます。");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.DBパスワード入力_Load);
			this.Resize += new System.EventHandler(this.DBパスワード入力_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public DBパスワード入力(){ InitializeComponent(); }


		private void DBパスワード入力_Load(object sender, System.EventArgs e)
		{
			Program.L f = Program.L.GetInstance();

			sc_Width_Min = this.Width;
			sc_Height_Min = this.Height;
			// Set before any input, so closing the window any other way leaves this message in
			// st_ERR.
			f.st_ERR = "中止要求されました。";
			Activate();

		}

		private void DBパスワード入力_Resize(object sender, System.EventArgs e)
		{
			if( this.Width < sc_Width_Min ){ this.Width = sc_Width_Min; }
			if( this.Height < sc_Height_Min ){ this.Height = sc_Height_Min; }

		}

		private void PWTB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.L f = Program.L.GetInstance();

			if ( e.KeyCode == Keys.Return ) {
				if( PWTB.Text.Trim() == "" ){
					MessageBox.Show( "パスワードがありません。" );
					return;
				}
				// Case-sensitive comparison of the untrimmed text, so " abc" or "ABC" fails
				// against "abc"; Trim is used only for the empty check above.
				if( String.Compare( PWTB.Text, f.st_password, false, System.Globalization.CultureInfo.CurrentCulture ) != 0 ){
					MessageBox.Show( "パスワードが一致しません。" );
					return;
				}
				f.st_ERR = "";
				Close();
			}
		}

	}

}
