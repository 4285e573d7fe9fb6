using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Numerics;

namespace sydaVia
{
    /////////////////////////////////////////////////////////////////////////////
    /// <summary>画像表示フォーム</summary>
    public class 画像表示 : Form
    {
        // Public scope
        /// <summary>フォーム最小値(幅)</summary>
        public int sc_Width_Min;
        /// <summary>フォーム最小値(高さ)</summary>
        public int sc_Height_Min;
        /// <summary>フォーム</summary>
        public static 画像表示 s_Form_画像表示;
        /// <summary>画像表示元処理(1:データ入力、2:データ表示、3:データ変更)</summary>
        public int s_proc;
        /// <summary>画像ビットマップ</summary>
        public Bitmap image;
        /// <summary>透過度トラックバー幅</summary>
        public int s_透過度TB_Width;
        /// <summary>画像の縦/横比 = image.Width/image.Height</summary>
        public float s_縦横比;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox 画像PB;
        private System.Windows.Forms.ContextMenuStrip 画像表示contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 拡大ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 縮小ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.TrackBar 透過度TB;
        private System.Windows.Forms.Panel 画像P;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>画像表示元内容位置(データ表示時)</summary>
        public int s_pos = -1;
        /// <summary>全ファイル名</summary>
        public string s_filename = "";
        /// <summary>ファイル名</summary>
        public string s_file = "";
        /// <summary>サイズ・位置の初期設定</summary>
        public bool s_first = true;
        /////////////////////////////////////////////////////////////////////////////
        public 画像表示()
        {
            InitializeComponent();

        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>フォームを廃棄する前に、そのフォームが使っているリソースを片付る</summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>フォームの表示</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(画像表示));
            this.画像PB = new System.Windows.Forms.PictureBox();
            this.画像表示contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.拡大ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.縮小ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.透過度TB = new System.Windows.Forms.TrackBar();
            this.画像P = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.画像PB)).BeginInit();
            this.画像表示contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.透過度TB)).BeginInit();
            this.画像P.SuspendLayout();
            this.SuspendLayout();
            // 
            // 画像PB
            // 
            this.画像PB.ContextMenuStrip = this.画像表示contextMenuStrip;
            this.画像PB.Location = new System.Drawing.Point(0, 0);
            this.画像PB.Name = "画像PB";
            this.画像PB.Size = new System.Drawing.Size(94, 81);
            this.画像PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.画像PB.TabIndex = 0;
            this.画像PB.TabStop = false;
            this.toolTip1.SetToolTip(this.画像PB, "画像が表示されます。");
            // 
            // 画像表示contextMenuStrip
            // 
            this.画像表示contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.拡大ToolStripMenuItem,
            this.縮小ToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.画像表示contextMenuStrip.Name = "画像表示contextMenuStrip";
            this.画像表示contextMenuStrip.Size = new System.Drawing.Size(119, 70);
            // 
            // 拡大ToolStripMenuItem
            // 
            this.拡大ToolStripMenuItem.Name = "拡大ToolStripMenuItem";
            this.拡大ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.拡大ToolStripMenuItem.Text = "拡大(L)";
            this.拡大ToolStripMenuItem.Click += new System.EventHandler(this.拡大ToolStripMenuItem_Click);
            // 
            // 縮小ToolStripMenuItem
            // 
            this.縮小ToolStripMenuItem.Name = "縮小ToolStripMenuItem";
            this.縮小ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.縮小ToolStripMenuItem.Text = "縮小(S)";
            this.縮小ToolStripMenuItem.Click += new System.EventHandler(this.縮小ToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.終了ToolStripMenuItem.Text = "終了(E)";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 透過度TB
            // 
            this.透過度TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.透過度TB.LargeChange = 1;
            this.透過度TB.Location = new System.Drawing.Point(191, 0);
            this.透過度TB.Maximum = 100;
            this.透過度TB.Name = "透過度TB";
            this.透過度TB.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.透過度TB.Size = new System.Drawing.Size(45, 208);
            this.透過度TB.TabIndex = 1;
            this.透過度TB.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.toolTip1.SetToolTip(this.透過度TB, "画像を透過します。");
            this.透過度TB.Value = 100;
            this.透過度TB.Scroll += new System.EventHandler(this.透過度TB_Scroll);
            // 
            // 画像P
            // 
            this.画像P.AutoScroll = true;
            this.画像P.Controls.Add(this.画像PB);
            this.画像P.Location = new System.Drawing.Point(0, 0);
            this.画像P.Name = "画像P";
            this.画像P.Size = new System.Drawing.Size(180, 143);
            this.画像P.TabIndex = 2;
            // 
            // 画像表示
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(236, 208);
            this.Controls.Add(this.透過度TB);
            this.Controls.Add(this.画像P);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "画像表示";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "画像表示";
            this.toolTip1.SetToolTip(this, "リンクされた画像ファイルをフォーム表示します。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.画像表示_FormClosed);
            this.Load += new System.EventHandler(this.画像表示_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.画像表示_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.画像表示_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.画像表示_KeyUp);
            this.Move += new System.EventHandler(this.画像表示_Move);
            this.Resize += new System.EventHandler(this.画像表示_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.画像PB)).EndInit();
            this.画像表示contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.透過度TB)).EndInit();
            this.画像P.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region メソッド

        /////////////////////////////////////////////////////////////////////////////
        /// <summary>読み込み</summary>
        /// <remarks>Form.Load=(Handles Me.Load)。　画像表示を開いたとき発生</remarks>
        private void 画像表示_Load(object sender, EventArgs e)
        {
            int lc;
            float r;
            Program.L ip = Program.L.GetInstance();
            /////////////////////////////////////////////////////////////////////////////
            s_Form_画像表示 = this;
            // The designer size is taken as the minimum before anything below resizes the form.
            // 画像表示_Resize clamps to these values.
            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;
            // Keeps the top edge at least frame border + caption + ip.s_size_メニューTS.Height down;
            // only Y is moved.
            if (Location.Y < SystemInformation.FrameBorderSize.Height +
                             SystemInformation.CaptionHeight + ip.s_size_メニューTS.Height)
            {
                Location = new Point(Location.X,
                                     SystemInformation.FrameBorderSize.Height +
                                     SystemInformation.CaptionHeight + ip.s_size_メニューTS.Height);
            }
            /////////////////////////////////////////////////////////////////////////////
            Owner = sydaVia.Form_sydaVia;//常に呼び出し元の前面 // モードレス子Form扱い
            s_file = System.IO.Path.GetFileName(s_filename);
            // LastIndexOf strips only the last extension, so "a.b.png" becomes "a.b". A name
            // without a dot is kept whole.
            lc = s_file.LastIndexOf(".");
            if (lc != -1)
            {
                s_file = s_file.Substring(0, lc);
            }
            this.Text = s_file;
            // The Bitmap copy, not the FromFile image, is what the picture box shows and what the
            // zoom code measures. FromFile throws on a missing or unreadable file, and nothing
            // here catches it.
            image = new Bitmap(System.Drawing.Image.FromFile(s_filename));
            // Width over height, e.g. 800x600 gives 1.333. Every aspect-kept height below is width
            // divided by this, and every width is height times this.
            s_縦横比 = (float)image.Width / (float)image.Height;
            /////////////////////////////////////////////////////////////////////////////
            if (ip.i_image_form_size < 50)
            {
                ip.i_image_form_size = 50;
            }
            // Fits the longer side to i_image_form_size and scales the other side by the same
            // factor. E.g. 1200x800 with size 400 gives width 400, r = 0.333, height 267. An image
            // already within the size is shown at 1:1.
            if (image.Height >= image.Width)
            {
                if (image.Height > ip.i_image_form_size)
                {
                    画像PB.Height = ip.i_image_form_size;
                    r = (float)ip.i_image_form_size / (float)image.Height;
                    画像PB.Width = (int)Math.Round((double)(image.Width * r));
                }
                else
                {
                    画像PB.Height = image.Height;
                    画像PB.Width = image.Width;
                }
            }
            else
            {
                if (image.Width > ip.i_image_form_size)
                {
                    画像PB.Width = ip.i_image_form_size;
                    r = (float)ip.i_image_form_size / (float)image.Width;
                    画像PB.Height = (int)Math.Round((double)(image.Height * r));
                }
                else
                {
                    画像PB.Height = image.Height;
                    画像PB.Width = image.Width;
                }
            }
            画像PB.Image = image;

            // While s_first is true, 画像表示_Resize returns at once, so the size changes below don't
            // refit the picture box. It must be set back to false at the end, or later user
            // resizing is ignored.
            s_first = true;
            透過度TB.Visible= ip.b_画像透過;
            if (透過度TB.Visible == false)
            {
                s_透過度TB_Width = 0;
            }
            else
            {
                s_透過度TB_Width = 透過度TB.Width;
            }
            // Window height = picture box + two frame borders + caption, capped at ip.rc.Height.
            // The panel is then sized from the capped window, so a larger image scrolls inside it.
            lc = 画像PB.Height + SystemInformation.FrameBorderSize.Height * 2 +SystemInformation.CaptionHeight;//PictureBoxサイズ 
            if (ip.rc.Height < lc)
            {
                lc = ip.rc.Height;
            }
            this.Height = lc;
            画像P.Height = this.Height - SystemInformation.FrameBorderSize.Height * 2 -SystemInformation.CaptionHeight;
            // The trackbar width counts only when the trackbar is visible; otherwise s_透過度TB_Width
            // is 0.
            lc = 画像PB.Width + SystemInformation.FrameBorderSize.Width * 2+s_透過度TB_Width;//PictureBoxサイズ 
            if (ip.rc.Width < lc)
            {
                lc = ip.rc.Width;
            }
            this.Width = lc;
            画像P.Width = this.Width - SystemInformation.FrameBorderSize.Width * 2-s_透過度TB_Width;
            s_first = false;
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>閉じる</summary>
        /// <remarks>Form.FormClosed=(Handles Me.FormClosed)。　画像表示を閉じたとき発生</remarks>
        private void 画像表示_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.L ip = Program.L.GetInstance();
            /////////////////////////////////////////////////////////////////////////////
            if (s_proc == 1)
            {
                sydaVia.Form_sydaVia.s_form_データ入力.s_inp.form_画像表示 = null;
            }
            else if (s_proc == 2)
            {
                // For 2 and 3, s_pos must be a valid index into ip.al_DATA. For 1 it is not read.
                Program.INP_DATA Target = (Program.INP_DATA)ip.al_DATA[s_pos];
                Target.form_画像表示 = null;
            }
            else if (s_proc == 3)
            {
                Program.INP_DATA Target = (Program.INP_DATA)ip.al_DATA[s_pos];
                // For 3 the back reference lives on the change form, which may be null here; then
                // nothing is cleared.
                if (!(Target.form_データ変更 == null))
                {
                    Target.form_データ変更.s_inp.form_画像表示 = null;
                }
            }
            // Closing the form redraws the main form so the link to this window is updated.
            sydaVia.Form_sydaVia.all_disp();
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>描画</summary>
        /// <remarks>Form.Paint=(Handles Me.Paint)。　画像表示を表示したとき発生</remarks>
        private void 画像表示_Paint(object sender, PaintEventArgs e)
        {
            double r;
            Program.L ip = Program.L.GetInstance();
            /////////////////////////////////////////////////////////////////////////////
            r = 透過度TB.Value / 100.0;
            Opacity = r;
            if (s_proc == 1)
            {
                // Stores the window centre in screen coordinates, e.g. Location (100,200), Size
                // (300,200) gives (250,300).
                sydaVia.Form_sydaVia.s_form_データ入力.s_inp.p_form_画像表示 = new Point(Location.X + Size.Width / 2,Location.Y + Size.Height / 2);
            }
            else if (s_proc == 2)
            {
                Program.INP_DATA Target = (Program.INP_DATA)ip.al_DATA[s_pos];
                Target.p_form_画像表示 = new Point(Location.X + Size.Width / 2,Location.Y + Size.Height / 2);
            }
            else if (s_proc == 3)
            {
                Program.INP_DATA Target = (Program.INP_DATA)ip.al_DATA[s_pos];
                Target.form_データ変更.s_inp.p_form_画像表示 = new Point(Location.X + Size.Width / 2, Location.Y + Size.Height / 2);
            }
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>拡大</summary>
        /// <remarks>Form.拡大ToolStripMenuItem_Click=(Handles 拡大ToolStripMenuItem.Click)。</remarks>
        private void 拡大ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int w;
            Program.L ip = Program.L.GetInstance();
            /////////////////////////////////////////////////////////////////////////////
            画像PB.Width = (int)Math.Round(画像PB.Width * 1.1);
            if (ip.b_縦横比率維持)
            {
                画像PB.Height = (int)Math.Round(画像PB.Width / s_縦横比);
            }
            else
            {
                画像PB.Height = (int)Math.Round(画像PB.Height * 1.1);
            }
            // With auto scroll only the picture box grows; the window keeps its size and the panel
            // scrolls.
            if (ip.b_自動スクロール)
            {
                Invalidate();
                sydaVia.Form_sydaVia.all_disp();
                return;
            }
            s_first = true;
            // ip.b_画像透過 is read again, since it may have changed after Load.
            透過度TB.Visible = ip.b_画像透過;
            if (透過度TB.Visible == false)
            {
                s_透過度TB_Width = 0;
            }
            else
            {
                s_透過度TB_Width = 透過度TB.Width;
            }
            w = 画像PB.Height + SystemInformation.FrameBorderSize.Height * 2 + SystemInformation.CaptionHeight;
            if (ip.rc.Height < w)
            {
                w = ip.rc.Height;
            }
            this.Height = w;
            画像P.Height = this.Height - SystemInformation.FrameBorderSize.Height * 2 - SystemInformation.CaptionHeight;
            w = 画像PB.Width + SystemInformation.FrameBorderSize.Width * 2 + s_透過度TB_Width;
            if (ip.rc.Width < w)
            {
                w = ip.rc.Width;
            }
            this.Width = w;
            画像P.Width = this.Width - SystemInformation.FrameBorderSize.Width * 2 - s_透過度TB_Width;
            s_first = false;
            Invalidate();
            sydaVia.Form_sydaVia.all_disp();
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>縮小</summary>
        /// <remarks>Form.縮小ToolStripMenuItem_Click=(Handles 縮小ToolStripMenuItem.Click)。</remarks>
        private void 縮小ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int h, w;
            Program.L ip = Program.L.GetInstance();
            /////////////////////////////////////////////////////////////////////////////
            画像PB.Width = (int)Math.Round(画像PB.Width * 0.9);
            if (ip.b_縦横比率維持)
            {
                画像PB.Height = (int)Math.Round(画像PB.Width / s_縦横比);
            }
            else
            {
                画像PB.Height = (int)Math.Round(画像PB.Height * 0.9);
            }
            画像P.Height = this.Height - SystemInformation.FrameBorderSize.Height * 2 - SystemInformation.CaptionHeight;
            画像P.Width = this.Width - SystemInformation.FrameBorderSize.Width * 2 - s_透過度TB_Width;
            h = this.Height;
            w = this.Width;
            if (画像PB.Height + SystemInformation.FrameBorderSize.Height * 2 + SystemInformation.CaptionHeight < this.Height)
            {
                画像P.Height = 画像PB.Height;
                h = 画像PB.Height + SystemInformation.FrameBorderSize.Height * 2 + SystemInformation.CaptionHeight;
            }
            if (画像PB.Width + SystemInformation.FrameBorderSize.Width * 2 + s_透過度TB_Width < this.Width)
            {
                画像P.Width = 画像PB.Width;
                w = 画像PB.Width + SystemInformation.FrameBorderSize.Width * 2 + s_透過度TB_Width;
            }
            // Height and Width are assigned only when they change, and under s_first, so Resize
            // does not refit the shrunk image.
            s_first = true;
            if (h != this.Height)
            {
                this.Height = h;
            }
            if (w != this.Width)
            {
                this.Width = w;
            }
            s_first = false;
            Invalidate();
            sydaVia.Form_sydaVia.all_disp();
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>終了</summary>
        /// <remarks>Form.終了ToolStripMenuItem_Click=(Handles 終了ToolStripMenuItem.Click)。</remarks>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
            sydaVia.Form_sydaVia.all_disp();
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>サイズ変更</summary>
        /// <remarks>Form.Resize=(Handles Me.Resize)。　画像表示のサイズを変更したとき発生</remarks>
        private void 画像表示_Resize(object sender, EventArgs e)
        {
            int w;
            float yr, xr;
            Program.L ip = Program.L.GetInstance();
            /////////////////////////////////////////////////////////////////////////////
            if (s_first)
            {
                return;
            }
            // Assigning Width or Height here raises Resize again. The nested call then sees a size
            // at or above the minimum.
            if (this.Width < sc_Width_Min)
            {
                this.Width = sc_Width_Min;
            }
            if (this.Height < sc_Height_Min)
            {
                this.Height = sc_Height_Min;
            }
            画像P.Height = this.Height - SystemInformation.FrameBorderSize.Height * 2 -SystemInformation.CaptionHeight;
            画像P.Width = this.Width - SystemInformation.FrameBorderSize.Width * 2-s_透過度TB_Width;
            // Panel size over picture box size per side. Both at or below 1 means the window is no
            // larger than the image in either direction.
            yr = (float)画像P.Height / (float)画像PB.Height;
            xr = (float)画像P.Width / (float)画像PB.Width;
            if (ip.b_自動スクロール)
            {
                // Auto scroll with a window smaller than the image leaves the image as is, and the
                // panel scrolls.
                if (yr <= 1 && xr <= 1)
                {
                    Invalidate();
                    sydaVia.Form_sydaVia.all_disp();
                    return;
                }
                if (!ip.b_縦横比率維持)
                {
                    画像PB.Height = 画像P.Height;
                    画像PB.Width = 画像P.Width;
                    Invalidate();
                    sydaVia.Form_sydaVia.all_disp();
                    return;
                }
                // Scales by the larger ratio, so the image covers the panel. The other side then
                // exceeds the panel and scrolls.
                if (yr < xr)
                {
                    画像PB.Width = 画像P.Width;
                    画像PB.Height = (int)Math.Round(画像P.Width / s_縦横比);
                }
                else
                {
                    画像PB.Height = 画像P.Height;
                    画像PB.Width = (int)Math.Round(画像P.Height * s_縦横比);
                }
                Invalidate();
                sydaVia.Form_sydaVia.all_disp();
                return;
            }
            if (!ip.b_縦横比率維持)
            {
                画像PB.Height = 画像P.Height;
                画像PB.Width = 画像P.Width;
                Invalidate();
                sydaVia.Form_sydaVia.all_disp();
                return;
            }
            // The window shrank on both sides: the image is fitted by the smaller ratio, and the
            // other window side shrinks to match, capped at ip.rc. That assignment re-enters
            // Resize.
            if (yr <= 1 && xr <= 1)
            {
                if (yr < xr)
                {
                    画像PB.Height = 画像P.Height;
                    画像PB.Width = (int)Math.Round(画像P.Height * s_縦横比);
                    w = 画像PB.Width +  SystemInformation.FrameBorderSize.Width * 2+s_透過度TB_Width;
                    if (ip.rc.Width < w)
                    {
                        w = ip.rc.Width;
                    }
                    this.Width = w;
                }
                else
                {
                    画像PB.Width = 画像P.Width;
                    画像PB.Height = (int)Math.Round(画像P.Width / s_縦横比);
                    w = 画像PB.Height + SystemInformation.FrameBorderSize.Height * 2 +SystemInformation.CaptionHeight;
                    if (ip.rc.Height < w)
                    {
                        w = ip.rc.Height;
                    }
                    this.Height = w;
                }
                Invalidate();
                sydaVia.Form_sydaVia.all_disp();
                return;
            }

            // The window grew on at least one side: the image follows the larger ratio, and the
            // other window side grows to fit it, capped at ip.rc.
            if (yr < xr)
            {
                画像PB.Width = 画像P.Width;
                画像PB.Height = (int)Math.Round(画像P.Width / s_縦横比);
                w = 画像PB.Height + SystemInformation.FrameBorderSize.Height * 2 + SystemInformation.CaptionHeight;
                if (ip.rc.Height < w)
                {
                    w = ip.rc.Height;
                }
                this.Height = w;
            }
            else
            {
                画像PB.Height = 画像P.Height;
                画像PB.Width = (int)Math.Round(画像P.Height * s_縦横比);
                w = 画像PB.Width + SystemInformation.FrameBorderSize.Width * 2+s_透過度TB_Width;
                if (ip.rc.Width < w)
                {
                    w = ip.rc.Width;
                }
                this.Width = w;
            }
            Invalidate();
            sydaVia.Form_sydaVia.all_disp();
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>移動</summary>
        /// <remarks>Form.Move=(Handles Me.Move)。　画像表示を移動したとき発生</remarks>
        private void 画像表示_Move(object sender, EventArgs e)
        {
            Program.L ip = Program.L.GetInstance();
            /////////////////////////////////////////////////////////////////////////////
            if (s_proc == 1)
            {
                // Unlike Paint, 34 is taken off the height before halving. With Location
                // (100,200), Size (300,234) this gives (250,300).
                sydaVia.Form_sydaVia.s_form_データ入力.s_inp.p_form_画像表示 = new Point(Location.X + Size.Width / 2,
                                                                                              Location.Y + (Size.Height - 34) / 2);
            }
            else if (s_proc == 2)
            {
                Program.INP_DATA Target = (Program.INP_DATA)ip.al_DATA[s_pos];
                Target.p_form_画像表示 = new Point(Location.X + Size.Width / 2,
                                                                    Location.Y + (Size.Height - 34) / 2);
            }
            else if (s_proc == 3)
            {
                Program.INP_DATA Target = (Program.INP_DATA)ip.al_DATA[s_pos];
                Target.form_データ変更.s_inp.p_form_画像表示= new Point(Location.X + Size.Width / 2, Location.Y + (Size.Height - 34) / 2);
            }
            sydaVia.Form_sydaVia.all_disp();
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>キー(L , S , E)</summary>
        /// <remarks>Form.KeyDown=(Handles Me.KeyDown)。　画像表示でキー入力したとき発生</remarks>
        private void 画像表示_KeyDown(object sender, KeyEventArgs e)
        {
            // L and S repeat the menu zoom in 5% steps. KeyPreview lets the form see these keys
            // before its controls.
            int w;
            float yr, xr;
            Program.L ip = Program.L.GetInstance();
            /////////////////////////////////////////////////////////////////////////////
            if (e.KeyCode == Keys.L)
            {
                画像PB.Width = (int)Math.Round(画像PB.Width * 1.05);
                if (ip.b_縦横比率維持)
                {
                    画像PB.Height = (int)Math.Round(画像PB.Width / s_縦横比);
                }
                else
                {
                    画像PB.Height = (int)Math.Round(画像PB.Height * 1.05);
                }
                if (ip.b_自動スクロール)
                {
                    Invalidate();
                    sydaVia.Form_sydaVia.all_disp();
                    return;
                }
                s_first = true;
                透過度TB.Visible = ip.b_画像透過;
                if (透過度TB.Visible == false)
                {
                    s_透過度TB_Width = 0;
                }
                else
                {
                    s_透過度TB_Width = 透過度TB.Width;
                }
                w = 画像PB.Height + SystemInformation.FrameBorderSize.Height * 2 +SystemInformation.CaptionHeight;
                if (ip.rc.Height < w)
                {
                    w = ip.rc.Height;
                }
                this.Height = w;
                画像P.Height = this.Height - SystemInformation.FrameBorderSize.Height * 2 - SystemInformation.CaptionHeight;
                w = 画像PB.Width + SystemInformation.FrameBorderSize.Width * 2+s_透過度TB_Width;
                if (ip.rc.Width < w)
                {
                    w = ip.rc.Width;
                }
                this.Width = w;
                画像P.Width = this.Width - SystemInformation.FrameBorderSize.Width * 2-s_透過度TB_Width;
                s_first = false;
                Invalidate();
                sydaVia.Form_sydaVia.all_disp();
            }
            else if (e.KeyCode == Keys.S)
            {
                画像PB.Width = (int)Math.Round(画像PB.Width * 0.95);
                if (ip.b_縦横比率維持)
                {
                    画像PB.Height = (int)Math.Round(画像PB.Width / s_縦横比);
                }
                else
                {
                    画像PB.Height = (int)Math.Round(画像PB.Height * 0.95);
                }
                画像P.Height = this.Height - SystemInformation.FrameBorderSize.Height * 2 - SystemInformation.CaptionHeight;
                画像P.Width = this.Width - SystemInformation.FrameBorderSize.Width * 2-s_透過度TB_Width;
                // yr and xr are reused here to hold target window sizes, not ratios, and are cast
                // back to int.
                yr = this.Height;
                xr = this.Width;
                if (画像PB.Height + SystemInformation.FrameBorderSize.Height * 2 + SystemInformation.CaptionHeight < this.Height)
                {
                    画像P.Height = 画像PB.Height;
                    yr = 画像PB.Height + SystemInformation.FrameBorderSize.Height * 2 + SystemInformation.CaptionHeight;
                }
                if (画像PB.Width + SystemInformation.FrameBorderSize.Width * 2 + s_透過度TB_Width < this.Width)
                {
                    画像P.Width = 画像PB.Width;
                    xr = 画像PB.Width + SystemInformation.FrameBorderSize.Width * 2+s_透過度TB_Width;
                }
                s_first = true;
                if (yr != this.Height)
                {
                    this.Height = (int)yr;
                }
                if (xr != this.Width)
                {
                    this.Width = (int)xr;
                }
                s_first = false;
                Invalidate();
                sydaVia.Form_sydaVia.all_disp();
            }
            else if (e.KeyCode == Keys.E)
            {
                // E closes the form and is still passed on to Program.KeyDown, like every other
                // key.
                Close();
                Program.KeyDown(e);
            }
            else
            {
                Program.KeyDown(e);
            }
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <remarks>Form.画像表示_KeyUp=(Handles Me.KeyUp)。。　画像表示でキーを放したとき発生</remarks>
        private void 画像表示_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>透過度トラックバー</summary>
        /// <remarks>変更</remarks>
        private void 透過度TB_Scroll(object sender, EventArgs e)
        {
            // Only repaints; the new opacity is applied in 画像表示_Paint.
            Invalidate();
            sydaVia.Form_sydaVia.all_disp();
        }
        #endregion

    }
}
