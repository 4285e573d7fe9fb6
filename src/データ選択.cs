/*
 * Shows a top-most pick list of the entries queued in s_al, one row per entry, and reports the
 * picked row through the static Form_sydaVia.s_データ選択_pos. The caller fills s_al and s_location
 * before showing the form. Load resolves each queue entry against the input or display tables of
 * the Program.L singleton to fill the columns, then resets the result to -1. Clicking a row stores
 * its index and closes the form, and Resize keeps the form no smaller than its size at load time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace sydaVia
{
    public class データ選択 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Form size captured in Load; データ選択_Resize raises width and height back to these values
        /// whenever they drop below them.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;

        /// <summary>
        /// Set in Load to the instance being shown, so it refers to the most recently loaded
        /// dialog.
        /// </summary>
        public static データ選択 s_Form_データ選択;

        /// <summary>
        /// Program.QUEUE entries to list, filled by the caller before the form loads: INT[0] == 2
        /// selects al_DATA, any other value selects al_DISP, and INT[1] is the index into that
        /// list.
        /// </summary>
        public System.Collections.ArrayList s_al = new System.Collections.ArrayList();

        public System.Drawing.Point s_location;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView データLV;
        public System.Windows.Forms.ColumnHeader 区分;
        private System.Windows.Forms.ColumnHeader ID;
        private System.Windows.Forms.ColumnHeader 名称;
        private System.Windows.Forms.ColumnHeader 種別;
        private System.Windows.Forms.ColumnHeader データ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader NO;
        private System.Windows.Forms.ToolTip toolTip1;

        public データ選択()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The result goes to Form_sydaVia.s_データ選択_pos: -1 until a row is chosen, otherwise the row
        /// index, which matches the order of s_al.
        /// </summary>
        private void データ選択_Load(object sender, System.EventArgs e)
        {

            string ss;

            Program.L cl_l = Program.L.GetInstance();

            s_Form_データ選択 = this;
            this.Owner = sydaVia.Form_sydaVia;
            this.TopMost = true;

            this.sc_Width_Min = this.Width;
            this.sc_Height_Min = this.Height;

            this.Location = s_location;

            // With nothing to list the form closes at once and returns before the reset at the
            // end, so s_データ選択_pos keeps whatever value it already held.
            if(s_al.Count == 0)
            {
                this.Close();
                return;
            }

            this.データLV.Items.Clear();

            // Each entry adds one row whose sub-items follow the column order ID, 名称, NO, 種別, データ
            // after the 区分 text.
            foreach (Program.QUEUE cl_Qx in s_al)
            {
                if (cl_Qx.INT[0] == 2) ss = "入力"; else ss = "背景";

                ListViewItem item = new ListViewItem(ss );

                if(cl_Qx.INT[0]==2)
                {
                    // Input entry: data_class is mapped by SET_INP_MANAGE_POS to a position in
                    // al_ID, whose MEISYO fills the name column.
                    Program.INP_DATA cl_Ix = (Program.INP_DATA)cl_l.al_DATA[cl_Qx.INT[1]];
                    item.SubItems.Add(cl_Ix.data_class);
                    Program.INP_MANAGE cl_Mx = (Program.INP_MANAGE)cl_l.al_ID[Program.SET_INP_MANAGE_POS(cl_Ix.data_class)];
                    item.SubItems.Add(cl_Mx.MEISYO);
                    item.SubItems.Add(Convert.ToString(cl_Ix.データ番号));
                    // The first test that matches sets 種別 and データ, checked in order: points, a
                    // name with w_attr starting with "B", any other name, flag bit 4, and
                    // otherwise その他 in both cells. w_attr needs at least one character whenever
                    // al_name is non-empty.
                    if (cl_Ix.al_pos.Count > 0)
                    {
                        item.SubItems.Add("線");
                        item.SubItems.Add("");
                    }
                    else if (cl_Ix.al_name.Count > 0 && cl_Ix.w_attr.Substring(0,1)=="B")
                    {
                        item.SubItems.Add("リンク(画像)");
                        item.SubItems.Add(((Program.TEXT)cl_Ix.al_name[0]).VALUE);
                    }
                    else if (cl_Ix.al_name.Count > 0)
                    {
                        item.SubItems.Add("テキスト");
                        item.SubItems.Add(((Program.TEXT)cl_Ix.al_name[0]).VALUE);
                    }
                    else if((cl_Ix.flag & 4)==4)
                    {
                        item.SubItems.Add("アイコン");
                        item.SubItems.Add(cl_Ix.icon.NAME);
                    }
                    else
                    {
                        item.SubItems.Add("その他");
                        item.SubItems.Add("その他");
                    }
                    
                }
                else
                {
                    // Display entry: only the line and text cases exist, so an entry with neither
                    // gets no 種別 or データ sub-items and those cells stay blank.
                    Program.DISP_DATA cl_Dx = (Program.DISP_DATA)cl_l.al_DISP[cl_Qx.INT[1]];
                    item.SubItems.Add(cl_Dx.data_class);
                    Program.DISP_MANAGE cl_Mx = (Program.DISP_MANAGE)cl_l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(cl_Dx.data_class)];
                    item.SubItems.Add(cl_Mx.MEISYO);
                    item.SubItems.Add(Convert.ToString(cl_Dx.データ番号));
                    if (cl_Dx.al_pos.Count > 0)
                    {
                        item.SubItems.Add("線");
                        item.SubItems.Add("");
                    }
                    else if (cl_Dx.al_name.Count > 0)
                    {
                        item.SubItems.Add("テキスト");
                        item.SubItems.Add(((Program.TEXT)cl_Dx.al_name[0]).VALUE);
                    }
                }
               
                this.データLV.Items.Add(item);
            }

            foreach (ColumnHeader ch in this.データLV.Columns)
            {
                // A width of -2 sizes each column to fit both its header text and its contents.
                ch.Width = -2;
            }

            sydaVia.Form_sydaVia.s_データ選択_pos = -1;
        }

        private void データ選択_Resize(object sender, System.EventArgs e)
        {
            if (this.Width < this.sc_Width_Min) this.Width = this.sc_Width_Min;
            if (this.Height < this.sc_Height_Min) this.Height = this.sc_Height_Min;
        }

        private void データLV_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The event also fires when the selection is cleared; with no selected index there is
            // nothing to report.
            if (this.データLV.SelectedIndices.Count == 0)
            {
                return;
            }
            else
            {
                System.Windows.Forms.ListView.SelectedIndexCollection idxs = this.データLV.SelectedIndices;

                sydaVia.Form_sydaVia.s_データ選択_pos = idxs[0];

                Close();
            }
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
        /// The ListView is anchored on all four sides so it grows with the form, and its columns
        /// are added in the same order Load fills the sub-items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(データ選択));
            this.データLV = new System.Windows.Forms.ListView();
            this.区分 = new System.Windows.Forms.ColumnHeader();
            this.ID = new System.Windows.Forms.ColumnHeader();
            this.名称 = new System.Windows.Forms.ColumnHeader();
            this.NO = new System.Windows.Forms.ColumnHeader();
            this.種別 = new System.Windows.Forms.ColumnHeader();
            this.データ = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();

            this.データLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.データLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.区分,
            this.ID,
            this.名称,
            this.NO,
            this.種別,
            this.データ});
            this.データLV.FullRowSelect = true;
            this.データLV.GridLines = true;
            this.データLV.Location = new System.Drawing.Point(-1, 24);
            this.データLV.MultiSelect = false;
            this.データLV.Name = "データLV";
            this.データLV.Size = new System.Drawing.Size(375, 97);
            this.データLV.TabIndex = 0;
            this.toolTip1.SetToolTip(this.データLV, "範囲内のデータが表示されます。\r\nクリックで処理データを選択します。\r\n");
            this.データLV.UseCompatibleStateImageBehavior = false;
            this.データLV.View = System.Windows.Forms.View.Details;
            this.データLV.SelectedIndexChanged += new System.EventHandler(this.データLV_SelectedIndexChanged);

            this.区分.Text = "区分";

            this.ID.Text = "ID";

            this.名称.Text = "名称";

            this.NO.Text = "NO";
            this.NO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.種別.Text = "種別";

            this.データ.Text = "データ";

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "データを選択して下さい。";
            this.toolTip1.SetToolTip(this.label1, "処理対象データを選択して下さい。");

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(375, 119);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.データLV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "データ選択";
            this.Text = "データ選択";
            this.toolTip1.SetToolTip(this, "クリックされた座標から、変更表示半径内の基点のデータが複数存在する時に、表示されます。\r\n対象データをクリックで選択します。\r\n");
            this.Load += new System.EventHandler(this.データ選択_Load);
            this.Resize += new System.EventHandler(this.データ選択_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
