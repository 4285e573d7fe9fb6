/*
 * Shows the Program.FILE entries that the caller puts in s_al before the form loads, with the file
 * name in one column and the path in the other. Rows are added in s_al order, so a row index is
 * also an s_al index, and the selection handler relies on that. The window is owned by the main
 * form and kept topmost. It cannot be resized below its size at load.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using System.Management;
using System.Security;

namespace sydaVia {
    /// <summary>
    /// Lists the entries of s_al and writes the picked entry's Full_Path to Form_sydaVia.s_ファイル選択,
    /// then closes.
    /// </summary>
    public class ファイル選択 : Form {
        private IContainer components;
        private ToolTip toolTip1;
        private Label label1;
        private ListView データLV;
        public ColumnHeader ファイル名;
        private ColumnHeader パス;
        public int sc_Width_Min;
        public int sc_Height_Min;
        public static ファイル選択 s_Form_ファイル選択;
        /// <summary>
        /// Every element must be a Program.FILE, because the Load loop casts each entry and throws
        /// on any other type.
        /// </summary>
        public ArrayList s_al=new ArrayList();

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ファイル選択));
            this.toolTip1 = new ToolTip(this.components);
            this.データLV = new ListView();
            this.ファイル名 = new ColumnHeader();
            this.パス = new ColumnHeader();
            this.label1 = new Label();
            this.SuspendLayout();
            this.データLV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.データLV.Columns.AddRange(new ColumnHeader[] {
            this.ファイル名,
            this.パス});
            this.データLV.FullRowSelect=true;
            this.データLV.GridLines=true;
            this.データLV.Location=new Point(0, 18);
            this.データLV.MultiSelect=false;
            this.データLV.Name="データLV";
            this.データLV.Size=new Size(344, 97);
            this.データLV.TabIndex=2;
            this.toolTip1.SetToolTip(this.データLV, "範囲内のデータが表示されます。\r\nクリックで処理データを選択します。\r\n");
            this.データLV.UseCompatibleStateImageBehavior=false;
            this.データLV.View=View.Details;
            this.データLV.SelectedIndexChanged+=new EventHandler(this.データLV_SelectedIndexChanged);
            this.ファイル名.Text="ファイル名";
            this.パス.Text="パス";
            this.label1.AutoSize=true;
            this.label1.Location=new Point(3, 4);
            this.label1.Name="label1";
            this.label1.Size=new Size(152, 12);
            this.label1.TabIndex=1;
            this.label1.Text="対象ファイルを選択して下さい。";
            this.AutoScaleDimensions=new SizeF(6F, 12F);
            this.AutoScaleMode=AutoScaleMode.Font;
            this.BackColor=Color.WhiteSmoke;
            this.ClientSize=new Size(344, 115);
            this.Controls.Add(this.データLV);
            this.Controls.Add(this.label1);
            this.Icon=(Icon)componentResourceManager.GetObject("$this.Icon");
            this.Name="ファイル選択";
            this.Text="ファイル選択";
            this.toolTip1.SetToolTip(this, "・対象ファイルを選択して下さい。\r\n");
            Load+=new EventHandler(this.ファイル選択_Load);
            Resize+=new EventHandler(this.ファイル選択_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ファイル選択() {
            this.InitializeComponent();
        }

        private void ファイル選択_Load(object sender, EventArgs e) {
            s_Form_ファイル選択=this;
            // Owning and topmost keep the picker above the main form while a choice is made.
            this.Owner=sydaVia.Form_sydaVia;
            this.TopMost=true;

            sc_Width_Min=Width;
            sc_Height_Min=Height;

            // The list is cleared first so that row indices line up one to one with s_al.
            データLV.Items.Clear();
            string a;
            ListViewItem listViewItem;

            foreach (Program.FILE file in s_al)
            {
                a=file.FileName;
                listViewItem=new ListViewItem(a);
                listViewItem.SubItems.Add(file.Path);
                データLV.Items.Add(listViewItem);
            }

            foreach (ColumnHeader columnHeader in データLV.Columns) {
                // A width of -2 sizes each column to fit both its header and its longest item.
                columnHeader.Width=-2;
            }
        }

        private void ファイル選択_Resize(object sender, EventArgs e) {
            // 最小サイズ以下にならない
            if (this.Width<sc_Width_Min)
            {
                this.Width=sc_Width_Min;
            }
            if (this.Height<sc_Height_Min)
            {
                this.Height=sc_Height_Min;
            }
        }

        private void データLV_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This event also fires when the selection is cleared, so the empty case returns
            // before indexing.
            if (データLV.SelectedIndices.Count==0) {
                return;
            }

            ListView.SelectedIndexCollection selectedIndices=データLV.SelectedIndices;
            // MultiSelect is off, so index 0 is the only selection. Rows keep s_al order, so the
            // same index finds the entry.
            Program.FILE sfile1=(Program.FILE)s_al[selectedIndices[0]];
            sydaVia.Form_sydaVia.s_ファイル選択=sfile1.Full_Path;
            // Closing without a pick leaves s_ファイル選択 unchanged.
            Close();
        }
    }
}
