/*
 * Shows a borderless, top-most popup whose content s_proc selects. With 1 it lists the input
 * management IDs with their names and the number of input data records in each class, ordered or
 * filtered by the base display pattern. With 2 it shows the lines of s_msg. The caller sets
 * s_proc, s_location and the matching inputs before showing the form, and all work happens in
 * Load, which fills the single label and sizes the form to the measured text. Key presses are
 * passed on to Program.KeyDown and Program.KeyUp.
 */
using System;
using System.Collections;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;



namespace sydaVia
{
    public class ポップアップ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set in Load to the instance being shown.
        /// </summary>
        public static global::sydaVia.ポップアップ s_Form_ポップアップ;
        /// <summary>
        /// 1 builds the ID list and 2 shows s_msg; any other value leaves the label with its
        /// designer text.
        /// </summary>
        public int s_proc = -1;
        public Point s_location;

        /// <summary>
        /// In case 1, when the base pattern yields IDs, limits the list to those IDs.
        /// </summary>
        public Boolean s_パターンのみ;
        /// <summary>
        /// In case 1, true keeps al_ID order; false puts the pattern IDs first, in pattern order.
        /// </summary>
        public Boolean s_ソート;

        /// <summary>
        /// Message for case 2; an empty string, or one whose pieces are all empty, closes the
        /// popup.
        /// </summary>
        public string s_msg = "";

        public Program.FILE s_file = new Program.FILE();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label 表示;
        private System.Windows.Forms.ToolTip toolTip1;


        public ポップアップ()
        {
            InitializeComponent();
        }

        private void ポップアップ_Load(object sender, EventArgs e)
        {
            int i, j, a;
            int s_width_max = 0;
            string ss;

            // Graphics from the label, used in case 1 to measure each line in the label's font.
            Graphics s_pg = this.表示.CreateGraphics();

            SizeF s_size_input;
            s_size_input = new SizeF();

            ArrayList al_data = new ArrayList();
            ArrayList al_string = new ArrayList();
            ArrayList al_ss = new ArrayList();
            SizeF s_sizef;
            s_sizef = new SizeF();
            // Unbounded size for TextRenderer, so lines are measured without wrapping.
            Size s_size = new Size(Int32.MaxValue, Int32.MaxValue);
            TextFormatFlags fs = TextFormatFlags.NoPadding;

            Program.L cl_l = Program.L.GetInstance();

            s_Form_ポップアップ = this;
            this.Location = s_location;

            // Keeps the top edge at or below the sum of the frame border, the caption height and
            // the menu strip height.
            if (this.Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + cl_l.s_size_メニューTS.Height)
            {
                this.Location = new Point(this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + cl_l.s_size_メニューTS.Height);
            }

            switch (s_proc)
            {
                case 1:

                    // Only case 1 makes the main form the owner.
                    this.Owner = sydaVia.Form_sydaVia;

                    al_ss.Clear();

                    // al_ss receives the IDs of the al_PATTERN entry named st_BASE_PATTERN; it
                    // stays empty when no base pattern is set or no name matches, and an empty
                    // al_ss turns off every pattern filter below.
                    if(cl_l.st_BASE_PATTERN != "")
                    {
                        foreach (Program.DISP_PATTERN s_wpattern in cl_l.al_PATTERN)
                        {
                            if (s_wpattern.NAME == cl_l.st_BASE_PATTERN)
                            {
                                Program.Sep_String_to_Array(s_wpattern.PATTERN, al_ss);
                                break;
                            }
                        }

                    }

                    if (s_ソート== true)
                    {

                        foreach (Program.INP_MANAGE s_Wx in cl_l.al_ID)
                        {
                            Program.INP_MANAGE cl_work = new Program.INP_MANAGE();

                            if (cl_work.DELETE == 1) continue;

                            // Skips IDs absent from al_ss when only pattern IDs are wanted.
                            if (s_パターンのみ == true && al_ss.Count > 0)
                            {
                                a = 0;
                                foreach (string xx in al_ss)
                                {
                                    if (xx == s_Wx.ID)
                                    {
                                        a = 1;
                                        break;
                                    }
                                }

                                if (a == 0)
                                {
                                    continue;
                                }

                            }

                            cl_work.ID = s_Wx.ID;
                            cl_work.MEISYO = s_Wx.MEISYO;
                            cl_work.EXIT = 0;
                            cl_work.DELETE = s_Wx.DELETE;
                            al_data.Add(cl_work);
                        }

                    }
                    else
                    {
                        // Pattern order first: each pattern ID adds its first non-deleted al_ID
                        // match, an ID without a match adds nothing, and a repeated ID is added
                        // again.
                        foreach (string xx in al_ss)
                        {

                            foreach (Program.INP_MANAGE s_Wx in cl_l.al_ID)
                            {
                                if(s_Wx.DELETE==1)continue;
                                
                                if (xx == s_Wx.ID)
                                {
                                    Program.INP_MANAGE cl_work = new Program.INP_MANAGE();
                                    cl_work.ID = s_Wx.ID;
                                    cl_work.MEISYO = s_Wx.MEISYO;
                                    cl_work.EXIT = 0;
                                    cl_work.DELETE = s_Wx.DELETE;
                                    al_data.Add(cl_work);
                                    break;
                                }

                            }

                        }

                        // The remaining non-deleted IDs then follow in al_ID order, unless only
                        // pattern IDs are wanted. Example: al_ss [B, A] and al_ID [A, B, C] give
                        // [B, A, C], or [B, A] with s_パターンのみ set.
                        if(s_パターンのみ != true || al_ss.Count == 0)
                        {
                            foreach (Program.INP_MANAGE s_Wx in cl_l.al_ID)
                            {
                                if(s_Wx.DELETE==1)continue;

                                if (al_ss.Count == 0)
                                {
                                    Program.INP_MANAGE cl_work = new Program.INP_MANAGE();
                                    cl_work.ID = s_Wx.ID;
                                    cl_work.MEISYO = s_Wx.MEISYO;
                                    cl_work.EXIT = 0;
                                    cl_work.DELETE = s_Wx.DELETE;
                                    al_data.Add(cl_work);
                                }
                                else
                                {
                                    // Appends s_Wx only when the scan reaches the last pattern ID
                                    // without a match.
                                    for (i = 0; i < al_ss.Count; i++)
                                    {
                                        ss = (string)al_ss[i];
                                        if (ss == s_Wx.ID) break;

                                        if (i == al_ss.Count - 1)
                                        {
                                            Program.INP_MANAGE cl_work = new Program.INP_MANAGE();
                                            cl_work.ID = s_Wx.ID;
                                            cl_work.MEISYO = s_Wx.MEISYO;
                                            cl_work.EXIT = 0;
                                            cl_work.DELETE = s_Wx.DELETE;
                                            al_data.Add(cl_work);
                                            break;

                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Counts input records per class in EXIT. A class not yet in al_data is
                    // appended as 未登録 with EXIT 1, unless al_ss is non-empty and lacks it.
                    // Example: al_data [A, B], records of class A, A, X and no pattern give A 2, B
                    // 0, and X appended with 1.
                    foreach (Program.INP_DATA s_Ix in cl_l.al_DATA)
                    {
                        if (al_data.Count == 0)
                        {
                            if(al_ss.Count>0)
                            {
                                a = 0;
                                foreach (string xx in al_ss)
                                {
                                    if (xx == s_Ix.data_class)
                                    {
                                        a = 1;
                                        break;
                                    }
                                }

                                if (a == 0)
                                {
                                    continue;
                                }

                            }
                            
                            Program.INP_MANAGE cl_work = new Program.INP_MANAGE();
                            cl_work.ID = s_Ix.data_class;
                            cl_work.MEISYO = "未登録";
                            cl_work.EXIT = 1;
                            al_data.Add(cl_work);

                        }
                        else
                        {
                            // Only the first entry with a matching ID is counted; the append step
                            // runs at the last index, after every entry has failed to match.
                            for (i = 0; i < al_data.Count; i++)
                            {
                                Program.INP_MANAGE cl_work = (Program.INP_MANAGE)al_data[i];

                                if (s_Ix.data_class == cl_work.ID)
                                {
                                    cl_work.EXIT++;
                                    break;
                                }

                                if (i == al_data.Count - 1)
                                {
                                    if (al_ss.Count > 0)
                                    {
                                        a = 0;
                                        foreach (string xx in al_ss)
                                        {
                                            if (xx == s_Ix.data_class)
                                            {
                                                a = 1;
                                                break;
                                            }
                                        }

                                        if (a == 0)
                                        {
                                            break;
                                        }
                                    }

                                    Program.INP_MANAGE cl_work2 = new Program.INP_MANAGE();
                                    cl_work2.ID = s_Ix.data_class;
                                    cl_work2.MEISYO = "未登録";
                                    cl_work2.EXIT = 1;
                                    al_data.Add(cl_work2);

                                    break;

                                }

                            }
                        }
                    }

                    // Measures each line exactly as it is written to the label below, keeping the
                    // widest measured width plus 10 pixels.
                    foreach (Program.INP_MANAGE cl_work in al_data)
                    {
                        ss = cl_work.ID + "：" + cl_work.MEISYO;

                        if (cl_work.DELETE == 1)
                        {
                            ss = ss + " 削除済み";
                        }

                        if (cl_work.EXIT > 0)
                        {
                            ss = ss + "    (" + Convert.ToString(cl_work.EXIT) + "件)";
                        }

                        s_size_input = s_pg.MeasureString(ss, this.表示.Font);

                        if (s_width_max < (int)Math.Ceiling(s_size_input.Width) + 10)
                        {
                            s_width_max = (int)Math.Ceiling(s_size_input.Width + 10);
                        }

                    }

                    // One font height per entry plus 10, with both dimensions at least 100; the
                    // form adds the scroll bar sizes to the label size because AutoScroll is on.
                    int s_height = this.表示.Font.Height * (al_data.Count) + 10;

                    if (s_height < 100) s_height = 100;
                    if (s_width_max < 100) s_width_max = 100;

                    this.表示.Height = s_height;
                    this.表示.Width = s_width_max;
                    this.Height = s_height + SystemInformation.HorizontalScrollBarHeight;
                    this.Width = s_width_max + SystemInformation.VerticalScrollBarWidth;
                    // A header line, then one line per entry: ID：MEISYO, 削除済み when DELETE is 1,
                    // and the count only when EXIT is above 0, so classes with no records show no
                    // count.
                    this.表示.Text = "ID 名称";

                    foreach (Program.INP_MANAGE cl_work in al_data)
                    {
                        this.表示.Text = this.表示.Text + "\n" + cl_work.ID + "：" + cl_work.MEISYO;

                        if (cl_work.DELETE == 1)
                        {
                            this.表示.Text = this.表示.Text + " 削除済み";
                        }

                        if (cl_work.EXIT > 0)
                        {
                            this.表示.Text = this.表示.Text + "    (" + Convert.ToString(cl_work.EXIT) + "件)";
                        }
                    }

                    break;

                case 2:

                    if(s_msg=="")
                    {
                        Close();
                        break;
                    }

                    // al_string receives the pieces of s_msg; each piece becomes one label line.
                    Program.Sep_String(s_msg, al_string);

                    // j becomes 1 once any piece is non-empty; otherwise there is nothing to show
                    // and the popup closes.
                    j = 0;
                    foreach (string xx in al_string)
                    {
                        if (xx != "")
                        {
                            j = 1;
                            break;
                        }
                    }
                    if (j == 0)
                    {
                        Close();
                        break;
                    }
                    else
                    {
                        // The height of a single space gives the line height; the form only grows,
                        // to that height times the piece count plus 10.
                        s_sizef = TextRenderer.MeasureText(" ", this.表示.Font, s_size, fs);
                        if (this.Height < s_sizef.Height * al_string.Count + 10)
                        {
                            this.Height = (int)s_sizef.Height * al_string.Count + 10;
                        }

                        a = (int)s_sizef.Width;

                        // Width is the widest piece measured with the same two full-width-space
                        // prefix the label uses, starting from the width of one space; NoPadding
                        // keeps TextRenderer's side padding out of the measure.
                        foreach (string xx in al_string)
                        {
                            s_sizef = TextRenderer.MeasureText("　　" + xx, this.表示.Font, s_size, fs);
                            if (a < s_sizef.Width)
                            {
                                a = (int)s_sizef.Width;
                            }
                        }

                        if (this.Width < a + 10)
                        {
                            this.Width = a + 10;
                        }
                        // Location is set to s_location again here. If the right edge would pass
                        // cl_l.p_max_size.X, the form moves left so it ends there: X 900, Width
                        // 200 and a limit of 1000 give X 800.
                        this.Location = s_location;
                        if (this.Location.X + this.Width > cl_l.p_max_size.X)
                        {
                            this.Location = new Point(cl_l.p_max_size.X - this.Width , this.Location.Y);
                        }
                        this.表示.Text = "";
                    }

                    foreach (string xx in al_string)
                    {
                        this.表示.Text = this.表示.Text + "　　" + xx + "\r\n";
                    }

                    break;
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form receives key events before the label.
        /// </summary>
        private void ポップアップ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.KeyDown(e);
        }

        private void ポップアップ_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a borderless, manually placed, top-most form with AutoScroll on, holding one
        /// auto-sized label for all of its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ポップアップ));
            this.表示 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();

            this.表示.AutoSize = true;
            this.表示.Location = new System.Drawing.Point(5, 5);
            this.表示.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.表示.Name = "表示";
            this.表示.Size = new System.Drawing.Size(35, 12);
            this.表示.TabIndex = 0;
            this.表示.Text = "label1";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(72, 45);
            this.Controls.Add(this.表示);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ポップアップ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ポップアップ";
            this.toolTip1.SetToolTip(this, "ポップアップ画面です。");
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ポップアップ_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ポップアップ_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ポップアップ_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
