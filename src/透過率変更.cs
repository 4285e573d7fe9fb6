/*
 * Provides a small tool window whose slider sets the main form's opacity: slider values 0 to 40
 * map to 1 - value/40, so 10 gives 0.75 and 40 gives 0. On load it stores itself in s_Form_透過率変更,
 * becomes owned by the main form and sits near the right edge. On close, unless s_stop is set, it
 * asks whether to restore full opacity.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

//必要なP/Gのみコメントを外して使用のこと
using System.Security.AccessControl;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.ComponentModel;

namespace sydaVia
{
  public class 透過率変更 : Form
  {
		private System.ComponentModel.IContainer components;
		public static 透過率変更 s_Form_透過率変更;
		public bool s_stop;
		private System.Windows.Forms.TrackBar 透過率;
		private System.Windows.Forms.Label 透過無;
		private System.Windows.Forms.Label 完全透過;
		private System.Windows.Forms.Label 設定値;
private System.Windows.Forms.ToolTip toolTip1;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
		if( disposing )
		{
			if ( components != null )
			{
				components.Dispose();
			}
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(透過率変更));
		this.透過率 = new System.Windows.Forms.TrackBar();
		this.透過無 = new System.Windows.Forms.Label();
		this.完全透過 = new System.Windows.Forms.Label();
		this.設定値 = new System.Windows.Forms.Label();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		((System.ComponentModel.ISupportInitialize)(this.透過率)).BeginInit();
		this.SuspendLayout();
		// 
		// 透過率
		// 
		this.透過率.Location = new System.Drawing.Point(13, 36);
		this.透過率.Maximum = 40;
		this.透過率.Name = "透過率";
		this.透過率.Size = new System.Drawing.Size(267, 45);
		this.透過率.TabIndex = 0;
		this.toolTip1.SetToolTip(this.透過率, "・スライダーで透過率を変更します。\r\n・終了時に復元の応答があります。");
		this.透過率.Scroll += new System.EventHandler(this.透過率_Scroll);
		// 
		// 透過無
		// 
		this.透過無.AutoSize = true;
		this.透過無.Location = new System.Drawing.Point(13, 17);
		this.透過無.Name = "透過無";
		this.透過無.Size = new System.Drawing.Size(50, 12);
		this.透過無.TabIndex = 1;
		this.透過無.Text = "透過無し";
		// 
		// 完全透過
		// 
		this.完全透過.AutoSize = true;
		this.完全透過.Location = new System.Drawing.Point(230, 17);
		this.完全透過.Name = "完全透過";
		this.完全透過.Size = new System.Drawing.Size(53, 12);
		this.完全透過.TabIndex = 2;
		this.完全透過.Text = "完全透過";
		// 
		// 設定値
		// 
		this.設定値.AutoSize = true;
		this.設定値.Location = new System.Drawing.Point(99, 11);
		this.設定値.Name = "設定値";
		this.設定値.Size = new System.Drawing.Size(43, 12);
		this.設定値.TabIndex = 3;
		this.設定値.Text = "設定値:";
		this.toolTip1.SetToolTip(this.設定値, "・設定された透過の値です。\r\n・1が無透過　0が完全透過です。");
		// 
		// 透過率変更
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.WhiteSmoke;
		this.ClientSize = new System.Drawing.Size(292, 76);
		this.Controls.Add(this.設定値);
		this.Controls.Add(this.完全透過);
		this.Controls.Add(this.透過無);
		this.Controls.Add(this.透過率);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.KeyPreview = true;
		this.Name = "透過率変更";
		this.Text = "透過率変更";
		this.toolTip1.SetToolTip(this, "・フォーム全体を透過して表示します。");
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.透過率変更_FormClosed);
		this.Load += new System.EventHandler(this.透過率変更_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.透過率変更_KeyDown);
		this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.透過率変更_KeyUp);
		((System.ComponentModel.ISupportInitialize)(this.透過率)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

    }
    #endregion

    public 透過率変更()
    {
		InitializeComponent();
    }

//*********Form内で使用するevent*********

	private void 透過率変更_Load(object sender, System.EventArgs e) {
		Program.L l = Program.L.GetInstance();
		透過率変更.s_Form_透過率変更 = this;
		this.Location = new Point(l.rc.Right - 300 - 45, SystemInformation.CaptionHeight + l.s_size_メニューTS.Height + 227);
		Point wp = this.Location;
		// Keeps the window from rising above the caption and menu strip.
		if(wp.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height){
			this.Location = new Point(this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
		}
		this.Owner = sydaVia.Form_sydaVia;
		this.設定値.Text = "設定値：" + sydaVia.Form_sydaVia.Opacity;
	}

	private void 透過率変更_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
		if(!this.s_stop){
			DialogResult wd = MessageBox.Show("透過率を戻しますか？", "透過率設定終了", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(wd == DialogResult.Yes){
				sydaVia.Form_sydaVia.Opacity = 1;
			}
			// The flag is cleared whether or not opacity was restored.
			sydaVia.Form_sydaVia.s_透過率変更_show = false;
		}
	}

	/// <summary>
	/// Key events go to Program's shared handlers.
	/// </summary>
	private void 透過率変更_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
		Program.KeyDown(e);
	}

	private void 透過率変更_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
		Program.KeyUp(e);
	}

	private void 透過率_Scroll(object sender, System.EventArgs e) {
		sydaVia.Form_sydaVia.Opacity = 1 - (this.透過率.Value / 40.0);
		this.設定値.Text = "設定値：" + sydaVia.Form_sydaVia.Opacity;
	}
  }
}
