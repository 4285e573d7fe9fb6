/*
 * Shows a one-message warning dialog whose text, mode and position come from s_msg, s_proc and
 * s_location, which must be set before the form loads because the Load handler reads them. On load
 * it moves the window below the caption and menu strip height held by the shared Program.L
 * instance, and sets L.i_ダイアログ to 1. Only the OK button changes it to 0, so that field is the
 * dialog's result. Key events go to Program.KeyDown and Program.KeyUp, and Resize keeps the form
 * no smaller than its size at load.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;


namespace sydaVia
{
    public class ダイアログ : Form
    {
#region 変数
        public string s_msg = "";
        /// <summary>
        /// A value of 1 hides OK and relabels Cancel as "OK"; 2, the default -1 and any other value
        /// keep both buttons.
        /// </summary>
        public int s_proc = -1;
        //
        public int sc_Width_Min;
        public int sc_Height_Min;
        public static ダイアログ s_Form_ダイアログ;
        public Point s_location;
        private IContainer components;
        private PictureBox pictureBox1;
        private Button OKB;
        private Button キャンセルB;
        private Label MSGL;
        private PictureBox pictureBox2;
        private ToolTip toolTip1;
#endregion

#region メソッド
        ////////////////////////////////////////////////////////
        //　 コンストラクタ
        //
        public ダイアログ()
        {
            InitializeComponent();
        }

        ////////////////////////////////////////////////////////
        //　 ダイアログロード
        //
        private void ダイアログ_Load(object sender, EventArgs e)
        {
            Program.L L=Program.L.GetInstance();
            s_Form_ダイアログ=this;
            // The size captured here, after InitializeComponent, becomes the floor that the Resize
            // handler enforces.
            sc_Width_Min=Width;
            sc_Height_Min=Height;

            // ロケーション
            Location=s_location;

            // ホームウィンド
            // メニューが表示できない時、
            if (Location.Y<SystemInformation.FrameBorderSize.Height+SystemInformation.CaptionHeight+
                            L.s_size_メニューTS.Height) {
                // Only Y is raised and X is kept. For example, a border of 4, a caption of 23 and
                // a menu height of 25 give a minimum of 52, so a requested Y of 10 becomes 52.
                Location=new Point(Location.X, SystemInformation.FrameBorderSize.Height
                                              +SystemInformation.CaptionHeight
                                              +L.s_size_メニューTS.Height);
            }


            // フォーム使用確認メッセージ
            MSGL.Text=s_msg;

            // This is set before any click, so closing the window any other way than OK leaves the
            // cancel result 1.
            L.i_ダイアログ=1;
            switch (s_proc) {
            case 1:  // 単一表示処理
                OKB.Enabled=false;
                OKB.Visible=false;
                // In single-display mode the only visible button is Cancel, so closing still
                // reports 1.
                キャンセルB.Text="OK";
                break;
            case 2:
                break;
            }
        }

        ////////////////////////////////////////////////////////
        //　 サイズ変更
        //
        private void ダイアログ_Resize(object sender, EventArgs e)
        {
            // 最小サイズ以下にならない
            if (Width!=sc_Width_Min 
            &&  Width<sc_Width_Min) {
                Width=sc_Width_Min;
            }
            if (Height!=sc_Height_Min
            &&  Height<sc_Height_Min) {
                Height=sc_Height_Min;
            }
        }
        ////////////////////////////////////////////////////////
        //　 メインキー押下
        //
        private void ダイアログ_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so the form receives keys before the focused control does.
            Program.KeyDown(e);
        }

        ////////////////////////////////////////////////////////
        //　機能キー復帰
        //
        private void ダイアログ_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        ////////////////////////////////////////////////////////
        //　 ＯＫボタン
        //
        private void OKB_Click(object sender, EventArgs e)
        {
            Program.L L=Program.L.GetInstance();
            // 0 is the only value that marks OK.
            L.i_ダイアログ=0;
            Close();
        }

        ////////////////////////////////////////////////////////
        //　 キャンセルボタン
        private void キャンセルB_Click(object sender, EventArgs e)
        {
            Program.L L=Program.L.GetInstance();
            L.i_ダイアログ=1;
            Close();
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ダイアログ));
            this.OKB = new Button();
            this.キャンセルB = new Button();
            this.MSGL = new Label();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            this.SuspendLayout();
            this.OKB.Location = new Point(90, 95);
            this.OKB.Name = "OKB";
            this.OKB.Size = new Size(87, 33);
            this.OKB.TabIndex = 1;
            this.OKB.Text = "OK";
            this.toolTip1.SetToolTip(this.OKB, "「OK」の時、押下します。");
            this.OKB.UseVisualStyleBackColor = true;
            this.OKB.Click += new EventHandler(this.OKB_Click);
            this.キャンセルB.Location = new Point(190, 95);
            this.キャンセルB.Name = "キャンセルB";
            this.キャンセルB.Size = new Size(87, 33);
            this.キャンセルB.TabIndex = 2;
            this.キャンセルB.Text = "キャンセル";
            this.toolTip1.SetToolTip(this.キャンセルB, "「キャンセル」の時、押下します。");
            this.キャンセルB.UseVisualStyleBackColor = true;
            this.キャンセルB.Click += new EventHandler(this.キャンセルB_Click);
            this.MSGL.AutoSize = true;
            this.MSGL.BackColor = SystemColors.ControlLightLight;
            this.MSGL.Location = new Point(50, 34);
            this.MSGL.Name = "MSGL";
            this.MSGL.Size = new Size(29, 12);
            this.MSGL.TabIndex = 3;
            this.MSGL.Text = "MSG";
            this.pictureBox1.BackColor = SystemColors.ControlLightLight;
            this.pictureBox1.Location = new Point(1, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(286, 90);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "ダイアログメッセ―ジが表示されます。");
            this.pictureBox2.BackColor = SystemColors.ControlLightLight;
            this.pictureBox2.Image = (Image)Properties.Resources.eventlogWarn;
            this.pictureBox2.Location = new Point(12, 26);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(32, 27);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(284, 133);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.MSGL);
            this.Controls.Add(this.キャンセルB);
            this.Controls.Add(this.OKB);
            this.Controls.Add(this.pictureBox1);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.KeyPreview=true;
            this.MaximizeBox=false;
            this.MinimizeBox=false;
            this.Name="ダイアログ";
            this.toolTip1.SetToolTip(this, "ユーザ使用のダイアログです。");
            Load+=new EventHandler(this.ダイアログ_Load);
            this.KeyDown+=new KeyEventHandler(this.ダイアログ_KeyDown);
            this.KeyUp+=new KeyEventHandler(this.ダイアログ_KeyUp);
            Resize+=new EventHandler(this.ダイアログ_Resize);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
