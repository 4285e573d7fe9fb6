/*
 * Lets the user copy an input-data ID's display settings from one of the loaded INI files into the
 * s_inp_manage of a 入力データ表示条件設定 form. Load copies each FILE whose b_FILE is set into s_al, lists
 * them, and preselects the one matching l.INI_FILE. Changing that selection rereads the chosen
 * file through INIFile読込 into s_ID and lists its IDs. Picking an ID copies its fields into the
 * target form, then closes the dialog. The caller must set s_location and s_入力データ表示条件設定 before the
 * form loads and an ID is picked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    public class ID複写 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies of the FILE entries whose b_FILE is true, in the same order as the INIFILELB
        /// items, so a list index selects its entry directly.
        /// </summary>
        public ArrayList s_al = new ArrayList();
        /// <summary>
        /// INP_MANAGE entries filled by INIFile読込 for the selected file; the IDLB items are added
        /// in this same order, so an IDLB index addresses this list.
        /// </summary>
        public ArrayList s_ID = new ArrayList();
        /// <summary>
        /// The minimum width and height are taken from the designer size at Load; ID複写_Resize keeps
        /// the form from shrinking below them.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        /// <summary>
        /// Set in Load to the most recently loaded instance.
        /// </summary>
        public static ID複写 s_Form_ID複写;
        /// <summary>
        /// Screen position applied at Load before the Y clamp below.
        /// </summary>
        public System.Drawing.Point s_location;
        /// <summary>
        /// Form whose s_inp_manage receives the copied settings; IDLB_SelectedIndexChanged
        /// dereferences it, so it must be assigned first.
        /// </summary>
        public 入力データ表示条件設定 s_入力データ表示条件設定;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label 処理INIFile名L;
        private System.Windows.Forms.ListBox INIFILELB;
        private System.Windows.Forms.ListBox IDLB;
        private System.Windows.Forms.Label INIFL;
        private System.Windows.Forms.Label IDL;

        public ID複写()
        {
            InitializeComponent();
        }

        private void ID複写_Load(object sender, System.EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            s_Form_ID複写 = this;

            Owner = sydaVia.Form_sydaVia;
            this.TopMost = true;

            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            this.Location = s_location;

            // Keeps the top edge below the frame border, caption and menu strip. Example: border
            // 4, caption 23, menu 24 gives 51, so a requested Y of 10 becomes 51 while X is kept.
            if (this.Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height)
            {
                this.Location =
                    new Point(
                        this.Location.X,
                        SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height
                    );
            }

            // With no INI files at all there is nothing to list, so the dialog closes at once.
            if (l.al_ini_Files.Count == 0)
            {
                this.Close();

                return;
            }

            // Stays -1 when no listed file matches l.INI_FILE; assigning -1 later leaves both
            // lists empty.
            int i = -1;

            foreach (Program.FILE f in l.al_ini_Files)
            {
                // Entries with b_FILE false are skipped, so indices in s_al do not match indices
                // in al_ini_Files.
                if (f.b_FILE == false)
                {
                    continue;
                }

                Program.FILE f_ini = new Program.FILE();
                f_ini.copy(f);

                s_al.Add(f_ini);

                // Paths are compared after ToLower, so case differences still match; if several
                // entries match, the last one sets the index.
                if (f_ini.Full_Path.ToLower() == l.INI_FILE.Full_Path.ToLower())
                {
                    i = s_al.Count - 1;
                    // The second line is padded with full-width spaces so the name sits under the
                    // path after the label prefix.
                    処理INIFile名L.Text = "処理INIFile：" + f_ini.Full_Path + "\n　 　　　　　　" + f_ini.NAME;
                }
            }

            INIFILELB.Items.Clear();

            foreach (Program.FILE f_ini in s_al)
            {
                INIFILELB.Items.Add(f_ini.NAME);
            }

            // Changing the selection from -1 to a valid index raises
            // INIFILELB_SelectedIndexChanged, which fills the ID list for the preselected file.
            INIFILELB.SelectedIndex = i;
        }

        private void INIFILELB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Output variables for INIFile読込. Only s_ID is used afterwards; every other value is
            // discarded, which is why many ref parameters share one variable.
            short b幅デフォルト = 0;
            int i線色デフォルト = 0;
            long l図郭分割枚数 = 0;
            float f重ね合わせ外側拡大量 = 0;
            double d残分量 = 0;
            bool bl処理しない = true;
            string str団体名 = "";
            string st機械語ファイルバージョン = "";
            string str国土座標系名 = "";
            string st指示 = "";
            string st座標系名 = "";
            string st図郭作成 = "";
            string st図形種類名 = "";
            string st地図名 = "";
            string str手動拡大 = "";
            string str補正 = "";
            string st枠作成 = "";
            string str枠種類 = "";
            string str本図格子線種類 = "";
            string str線 = "";
            string str塗り = "";
            string str文字 = "";
            Color c海岸線左枠色 = Color.Black;
            System.Drawing.Printing.PaperSize ps用紙サイズ = new System.Drawing.Printing.PaperSize();
            ArrayList al_regions表示色 = new ArrayList();
            ArrayList al_scales = new ArrayList();
            ArrayList al_spots = new ArrayList();
            ArrayList al_表示色表示順 = new ArrayList();
            ArrayList al_表示順 = new ArrayList();
            ArrayList al_inp_id = new ArrayList();
            ArrayList al_points = new ArrayList();
            ArrayList al_shapes = new ArrayList();
            ArrayList al_本図拡大率 = new ArrayList();
            ArrayList al_本図座標系 = new ArrayList();
            ArrayList al_本図緯度経度 = new ArrayList();
            ArrayList al_本図図郭表示 = new ArrayList();
            ArrayList al_本図図郭凡例 = new ArrayList();
            ArrayList al_本図表示範囲 = new ArrayList();
            ArrayList al_本図左横方位 = new ArrayList();
            ArrayList al_本図右横方位 = new ArrayList();
            ArrayList al_本図用紙指定 = new ArrayList();
            ArrayList al_機械語バージョン = new ArrayList();
            ArrayList al_枠 = new ArrayList();
            Program.ITI i_用紙横 = new Program.ITI();
            Program.ITI i_用紙縦 = new Program.ITI();
            Program.QUEUE q = new Program.QUEUE();
            INIFile iNIFile = new INIFile();
            Program.L l = Program.L.GetInstance();

            // The index is -1 when nothing is selected, and indexing s_al with it would throw.
            if (INIFILELB.SelectedIndex == -1)
            {
                return;
            }

            Program.FILE f_ini = (Program.FILE)s_al[INIFILELB.SelectedIndex];

            // Builds the 16 fixed display entries (i from 0 through 15, CM to Y2) that are passed
            // to INIFile読込 as al_表示色表示順.
            al_表示色表示順.Clear();

            for (int i = 0; i <= 15; i++)
            {
                Program.DISP_MANAGE disp = new Program.DISP_MANAGE();

                al_表示色表示順.Add(disp);

                switch (i)
                {
                    case 0:

                        disp.ID = "CM";
                        disp.MEISYO = "地名";

                        break;
                    case 1:

                        disp.ID = "DD";
                        disp.MEISYO = "道路破線";

                        break;
                    case 2:

                        disp.ID = "DK";
                        disp.MEISYO = "道路区間";

                        break;
                    case 3:

                        disp.ID = "GK";
                        disp.MEISYO = "行政区間";

                        break;
                    case 4:

                        disp.ID = "JK";
                        disp.MEISYO = "住居";

                        break;
                    case 5:

                        disp.ID = "KK";
                        disp.MEISYO = "河川区間";

                        break;
                    case 6:

                        disp.ID = "KO";
                        disp.MEISYO = "公共施設";

                        break;
                    case 7:

                        disp.ID = "SK";
                        disp.MEISYO = "水域界";

                        break;
                    case 8:

                        disp.ID = "TK";
                        disp.MEISYO = "鉄道区間";

                        break;
                    case 9:

                        disp.ID = "TO";
                        disp.MEISYO = "等高線";

                        break;
                    case 10:

                        disp.ID = "X1";
                        disp.MEISYO = "線1";

                        break;
                    case 11:

                        disp.ID = "X2";
                        disp.MEISYO = "線2";

                        break;
                    case 12:

                        disp.ID = "X3";
                        disp.MEISYO = "線3";

                        break;
                    case 13:

                        disp.ID = "X4";
                        disp.MEISYO = "線4";

                        break;
                    case 14:

                        disp.ID = "Y1";
                        disp.MEISYO = "テキスト1";

                        break;
                    case 15:

                        disp.ID = "Y2";
                        disp.MEISYO = "テキスト2";

                        break;
                }

                // Each entry starts with INT[0] = 1, INT[1] = 0, STR[0] equal to its own ID,
                // STR[1] empty, and no fonts.
                disp.SIZE.INT[0] = 1;
                disp.SIZE.INT[1] = 0;
                disp.SIZE.STR[0] = disp.ID;
                disp.SIZE.STR[1] = "";

                disp.al_FONT.Clear();
            }

            // Emptied before the read so that s_ID holds only what INIFile読込 puts into it for this
            // file.
            s_ID.Clear();

            // The same bool, Color, int, double and string variables are passed for many ref
            // parameters because their results are thrown away here.
            iNIFile.INIFile読込(
                f_ini.Full_Path,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref bl処理しない,
                ref c海岸線左枠色,
                ref c海岸線左枠色,
                ref c海岸線左枠色,
                ref c海岸線左枠色,
                ref c海岸線左枠色,
                ref c海岸線左枠色,
                ref c海岸線左枠色,
                ref c海岸線左枠色,
                ref c海岸線左枠色,
                ref b幅デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref i線色デフォルト,
                ref l図郭分割枚数,
                ref f重ね合わせ外側拡大量,
                ref d残分量,
                ref d残分量,
                ref d残分量,
                ref d残分量,
                ref str団体名,
                ref str国土座標系名,
                ref st機械語ファイルバージョン,
                ref st指示,
                ref st座標系名,
                ref st図郭作成,
                ref st図形種類名,
                ref st地図名,
                ref str手動拡大,
                ref str補正,
                ref st枠作成,
                ref str枠種類,
                ref str本図格子線種類,
                ref str線,
                ref str塗り,
                ref str文字,
                ref str文字,
                ref str文字,
                ref ps用紙サイズ,
                //アレイリスト
                al_regions表示色,
                al_表示色表示順,
                al_scales,
                al_spots,
                al_表示順,
                s_ID,
                al_inp_id,
                al_points,
                al_shapes,
                al_本図拡大率,
                al_本図座標系,
                al_本図緯度経度,
                al_本図図郭表示,
                al_本図図郭凡例,
                al_本図表示範囲,
                al_本図左横方位,
                al_本図右横方位,
                al_本図用紙指定,
                al_機械語バージョン,
                al_枠,
                al_枠,
                //ITI
                i_用紙横,
                i_用紙縦,
                //キュー
                ref q
            );

            // INIFile読込 reports failure through l.st_ERR, not an exception. On error the ID list
            // is emptied, because its previous items may not match the new contents of s_ID.
            if (l.st_ERR != "")
            {
                IDLB.Items.Clear();

                MessageBox.Show(
                    l.st_ERR,
                    l.s001
                );

                return;
            }

            // Each ID appears as ID(MEISYO). Example: an entry with ID "A1" and MEISYO "道路" is
            // listed as "A1(道路)".
            IDLB.Items.Clear();

            foreach (Program.INP_MANAGE i_idMng in s_ID)
            {
                IDLB.Items.Add(i_idMng.ID + "(" + i_idMng.MEISYO + ")");
            }
        }

        private void ID複写_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        private void ID複写_Resize(object sender, System.EventArgs e)
        {
            // Restores the minimum captured at Load whenever the user drags the form smaller.
            if (this.Width < sc_Width_Min)
            {
                this.Width = sc_Width_Min;
            }

            if (this.Height < sc_Height_Min)
            {
                this.Height = sc_Height_Min;
            }
        }

        private void ID複写_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key handling is delegated to the shared Program handlers.
            Program.KeyDown(e);
        }

        private void ID複写_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        private void ID複写_MouseEnter(object sender, System.EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            // When b_FOCUS移動 is set, hovering over the form moves focus to it.
            if (l.b_FOCUS移動)
            {
                this.Focus();
            }
        }

        private void ID複写_SizeChanged(object sender, System.EventArgs e)
        {
            // Half of the width that remains after the borders on both sides. Example: width 335,
            // BorderSize 1 and FrameBorderSize 4 give (335 - 2 - 8) / 2 = 162.
            int mrgn = (this.Width - SystemInformation.BorderSize.Width * 2 - SystemInformation.FrameBorderSize.Width * 2) / 2;

            // Both lists get the same height, which is the form height minus the top and bottom
            // frames, the caption and the two label rows above the lists.
            INIFILELB.Height = IDLB.Height =
                this.Height
                - SystemInformation.FrameBorderSize.Height * 2
                - SystemInformation.CaptionHeight
                - 処理INIFile名L.Height
                - INIFL.Height;

            INIFILELB.Width = mrgn;
            IDLB.Width = mrgn;
            // IDLB starts where INIFILELB ends plus one border width, so the two lists sit side by
            // side.
            IDLB.Location = new Point(
                mrgn + SystemInformation.BorderSize.Width, IDLB.Location.Y
            );
            // The ID caption stays at a fixed offset of 57 pixels from the left edge of IDLB.
            IDL.Location = new Point(
                IDLB.Location.X + 57, IDL.Location.Y
            );
        }

        private void IDLB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Guards against the -1 index that occurs when the ID list is cleared.
            if (IDLB.SelectedIndex == -1)
            {
                return;
            }

            // Valid because IDLB was filled from s_ID in the same order.
            Program.INP_MANAGE disp = (Program.INP_MANAGE)s_ID[IDLB.SelectedIndex];

            // The loop runs over the target's ATTR length, so the source ATTR must have at least
            // that many elements.
            for (int i = 0; i < s_入力データ表示条件設定.s_inp_manage.ATTR.Length; i++)
            {
                s_入力データ表示条件設定.s_inp_manage.ATTR[i] = disp.ATTR[i];
            }
            s_入力データ表示条件設定.s_inp_manage.FONT_NAME = disp.FONT_NAME;
            s_入力データ表示条件設定.s_inp_manage.FONT_SIZE = disp.FONT_SIZE;
            s_入力データ表示条件設定.s_inp_manage.FONT_STYLE = disp.FONT_STYLE;
            s_入力データ表示条件設定.s_inp_manage.SIZE.INT[0] = disp.SIZE.INT[0];
            s_入力データ表示条件設定.s_inp_manage.SIZE.INT[1] = disp.SIZE.INT[1];
            s_入力データ表示条件設定.s_inp_manage.SIZE.STR[0] = disp.SIZE.STR[0];
            s_入力データ表示条件設定.s_inp_manage.SIZE.STR[1] = disp.SIZE.STR[1];
            s_入力データ表示条件設定.s_inp_manage.MEISYO = disp.MEISYO;

            // The target's font list is replaced, not merged. Each QUEUE is copied into a new
            // instance, so the target does not share entries with the source list.
            s_入力データ表示条件設定.s_inp_manage.al_FONT.Clear();

            foreach (Program.QUEUE q in disp.al_FONT)
            {
                Program.QUEUE q2 = new Program.QUEUE();
                q2.copy(q);
                s_入力データ表示条件設定.s_inp_manage.al_FONT.Add(q2);
            }

            // Choosing an ID completes the dialog; the copy has already been written to the target
            // form.
            this.Close();
        }
        #region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Disposes the components container, which holds toolTip1, before the base form cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ID複写));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.処理INIFile名L = new System.Windows.Forms.Label();
			this.INIFILELB = new System.Windows.Forms.ListBox();
			this.IDLB = new System.Windows.Forms.ListBox();
			this.INIFL = new System.Windows.Forms.Label();
			this.IDL = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// 処理INIFile名L
			// 
			this.処理INIFile名L.AutoSize = true;
			this.処理INIFile名L.Location = new System.Drawing.Point(2, 1);
			this.処理INIFile名L.Name = "処理INIFile名L";
			this.処理INIFile名L.Size = new System.Drawing.Size(68, 12);
			this.処理INIFile名L.TabIndex = 0;
			this.処理INIFile名L.Text = "処理INIFile：";
			this.toolTip1.SetToolTip(this.処理INIFile名L, "現在処理しているINIFile名です。");
			// 
			// INIFILELB
			// 
			this.INIFILELB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.INIFILELB.FormattingEnabled = true;
			this.INIFILELB.ItemHeight = 12;
			this.INIFILELB.Location = new System.Drawing.Point(0, 40);
			this.INIFILELB.Name = "INIFILELB";
			this.INIFILELB.Size = new System.Drawing.Size(157, 136);
			this.INIFILELB.TabIndex = 1;
			this.toolTip1.SetToolTip(this.INIFILELB, "INIFILEを選択して下さい。\r\n");
			this.INIFILELB.SelectedIndexChanged += new System.EventHandler(this.INIFILELB_SelectedIndexChanged);
			// 
			// IDLB
			// 
			this.IDLB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.IDLB.FormattingEnabled = true;
			this.IDLB.ItemHeight = 12;
			this.IDLB.Location = new System.Drawing.Point(159, 40);
			this.IDLB.Name = "IDLB";
			this.IDLB.Size = new System.Drawing.Size(158, 136);
			this.IDLB.TabIndex = 2;
			this.toolTip1.SetToolTip(this.IDLB, "IDを選択して下さい。\r\n");
			this.IDLB.SelectedIndexChanged += new System.EventHandler(this.IDLB_SelectedIndexChanged);
			// 
			// INIFL
			// 
			this.INIFL.AutoSize = true;
			this.INIFL.Location = new System.Drawing.Point(51, 25);
			this.INIFL.Name = "INIFL";
			this.INIFL.Size = new System.Drawing.Size(38, 12);
			this.INIFL.TabIndex = 3;
			this.INIFL.Text = "INIFile";
			// 
			// IDL
			// 
			this.IDL.AutoSize = true;
			this.IDL.Location = new System.Drawing.Point(216, 25);
			this.IDL.Name = "IDL";
			this.IDL.Size = new System.Drawing.Size(16, 12);
			this.IDL.TabIndex = 4;
			this.IDL.Text = "ID";
			// 
			// ID複写
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(319, 179);
			this.Controls.Add(this.IDL);
			this.Controls.Add(this.INIFL);
			this.Controls.Add(this.IDLB);
			this.Controls.Add(this.INIFILELB);
			this.Controls.Add(this.処理INIFile名L);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ID複写";
			this.Text = "ID複写";
			this.toolTip1.SetToolTip(this, "入力データIDの設定内容を既存の他のIDより複写します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ID複写_FormClosed);
			this.Load += new System.EventHandler(this.ID複写_Load);
			this.SizeChanged += new System.EventHandler(this.ID複写_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ID複写_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ID複写_KeyUp);
			this.MouseEnter += new System.EventHandler(this.ID複写_MouseEnter);
			this.Resize += new System.EventHandler(this.ID複写_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    }
}
