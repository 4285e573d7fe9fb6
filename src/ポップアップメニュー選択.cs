/*
 * Lets the user build the shared popup command list in Program.L.al_ポップアップ選択メニュー. Clicking a
 * command in メニューLB appends it unless it is already present. Clicking an entry in 選択LB removes it,
 * or, with ソートCB checked, selects it so ↑/↓ can swap it with its neighbour. After every change
 * 選択LB is rebuilt from the list by Set_選択LV, and the window held in
 * Form_sydaVia.s_form_ポップアップメニュー, if any, is refreshed with Reset_メニューLV. Load records the minimum
 * window size, which Resize then enforces.
 */
namespace sydaVia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>
    /// Settings window that edits the shared popup command list held by Program.L; 選択LB mirrors
    /// that list index for index, so its SelectedIndex is used directly as a list index.
    /// </summary>
    public class ポップアップメニュー選択 : Form
    {
        /// <summary>
        /// Owns toolTip1, so disposing this container in Dispose also releases the tooltip.
        /// </summary>
        private IContainer components;
        private ListBox メニューLB;
        private ListBox 選択LB;
        private Button 上B;
        private Button 下B;
        private CheckBox ソートCB;
        private ToolTip toolTip1;
        /// <summary>
        /// Minimum width and height, captured in Load and used by the Resize handler to stop the
        /// window shrinking further.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;
        public static ポップアップメニュー選択 s_Form_ポップアップメニュー選択;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ポップアップメニュー選択));
            this.メニューLB = new ListBox();
            this.選択LB = new ListBox();
            this.上B = new Button();
            this.下B = new Button();
            this.ソートCB = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            base.SuspendLayout();
            this.メニューLB.FormattingEnabled = true;
            this.メニューLB.ItemHeight = 12;
            this.メニューLB.Items.AddRange(new object[] { 
                "終了", "保存", "新規保存", "ページ設定", "印刷プレビュー", "印刷", "パターン登録", "パターン選択", "背景データ表示方法設定", "入力データ表示方法設定", 
                "印刷情報設定", "アイコン登録", "絵文字登録", "データ件数", "表示・印刷方法", "表示日時指定画面", "縮尺指定画面", "透過変更画面", "座標表示画面", "データ入力", 
                "テキスト入力", "データ変更", "表入力", "背景入力", "背景変更", "背景塗潰し", "背景一括削除", "変更", "検索", "ヘルプ", 
                "バージョン情報"
             });
            this.メニューLB.Location = new Point(0, 1);
            this.メニューLB.Name = "メニューLB";
            this.メニューLB.Size = new Size(0x85, 388);
            this.メニューLB.TabIndex = 0;
            this.toolTip1.SetToolTip(this.メニューLB, "ポップアップ可能なメニューです。\r\nクリックで選択されます。");
            this.メニューLB.SelectedIndexChanged += new EventHandler(this.メニューLB_SelectedIndexChanged);
            this.選択LB.FormattingEnabled = true;
            this.選択LB.ItemHeight = 12;
            this.選択LB.Location = new Point(135, 1);
            this.選択LB.Name = "選択LB";
            this.選択LB.Size = new Size(0x85, 388);
            this.選択LB.TabIndex = 1;
            this.toolTip1.SetToolTip(this.選択LB, "選択されているメニューです。\r\nクリックで削除されます。\r\n「変更可」をチェックしますと、上下移動が出来ます。");
            this.選択LB.SelectedIndexChanged += new EventHandler(this.選択LB_SelectedIndexChanged);
            this.上B.Location = new Point(0xcc, 0x188);
            this.上B.Name = "上B";
            this.上B.Size = new Size(0x1d, 0x17);
            this.上B.TabIndex = 2;
            this.上B.Text = "↑";
            this.toolTip1.SetToolTip(this.上B, "選択メニューを上に移動します。");
            this.上B.UseVisualStyleBackColor = true;
            this.上B.Click += new EventHandler(this.上B_Click);
            this.下B.Location = new Point(0xef, 0x188);
            this.下B.Name = "下B";
            this.下B.Size = new Size(0x1d, 0x17);
            this.下B.TabIndex = 3;
            this.下B.Text = "↓";
            this.toolTip1.SetToolTip(this.下B, "選択メニューを下に移動します。");
            this.下B.UseVisualStyleBackColor = true;
            this.下B.Click += new EventHandler(this.下B_Click);
            this.ソートCB.AutoSize = true;
            this.ソートCB.Location = new Point(0x8a, 0x18c);
            this.ソートCB.Name = "ソートCB";
            this.ソートCB.Size = new Size(60, 0x10);
            this.ソートCB.TabIndex = 4;
            this.ソートCB.Text = "変更可";
            this.toolTip1.SetToolTip(this.ソートCB, "チェックしますと、選択メニューを上下移動します。");
            this.ソートCB.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            base.ClientSize = new Size(0x10f, 0x1a1);
            base.Controls.Add(this.ソートCB);
            base.Controls.Add(this.下B);
            base.Controls.Add(this.上B);
            base.Controls.Add(this.選択LB);
            base.Controls.Add(this.メニューLB);
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "ポップアップメニュー選択";
            this.Text = "ポップアップメニュー選択";
            this.toolTip1.SetToolTip(this, "ポップアップメニューのメニューを登録します。");
            base.FormClosed += new FormClosedEventHandler(this.ポップアップメニュー選択_FormClosed);
            base.Load += new EventHandler(this.ポップアップメニュー選択_Load);
            base.KeyDown += new KeyEventHandler(this.ポップアップメニュー選択_KeyDown);
            base.KeyUp += new KeyEventHandler(this.ポップアップメニュー選択_KeyUp);
            base.Resize += new EventHandler(this.ポップアップメニュー選択_Resize);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public ポップアップメニュー選択()
        {
            this.InitializeComponent();
        }

        private void ポップアップメニュー選択_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the shared reference so the owner can tell this window is closed and open a
            // fresh one.
            sydaVia.Form_sydaVia.s_form_ポップアップメニュー選択 = null;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so keys reach this handler before the focused
        /// control and are forwarded to the program-wide handler.
        /// </summary>
        private void ポップアップメニュー選択_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }

        private void ポップアップメニュー選択_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        private void ポップアップメニュー選択_Load(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // The size after the first layout becomes the lower bound enforced in the Resize
            // handler.
            this.sc_Width_Min = base.Width;
            this.sc_Height_Min = base.Height;
            this.選択LB.Items.Clear();
            foreach (string str in l.al_ポップアップ選択メニュー)
            {
                this.選択LB.Items.Add(str);
            }
            // Repeats the fill just done above; the result is the same list either way.
            this.Set_選択LV();
        }

        /// <summary>
        /// Each dimension is clamped on its own, so a window can still grow in one direction while
        /// the other stays at its minimum.
        /// </summary>
        private void ポップアップメニュー選択_Resize(object sender, EventArgs e)
        {
            if (base.Width < this.sc_Width_Min)
            {
                base.Width = this.sc_Width_Min;
            }
            if (base.Height < this.sc_Height_Min)
            {
                base.Height = this.sc_Height_Min;
            }
        }

        /// <summary>
        /// Shows the list in its stored order, so an item's position in 選択LB always equals its
        /// index in al_ポップアップ選択メニュー; the move and delete handlers rely on this.
        /// </summary>
        private void Set_選択LV()
        {
            Program.L l = Program.L.GetInstance();
            this.選択LB.Items.Clear();
            foreach (string str in l.al_ポップアップ選択メニュー)
            {
                this.選択LB.Items.Add(str);
            }
        }

        private void メニューLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // A SelectedIndex of -1 means nothing is selected, so the handler does nothing.
            if (this.メニューLB.SelectedIndex != -1)
            {
                string item = (string) this.メニューLB.SelectedItem;
                // Uses a linear scan with string equality, so the check costs one comparison per
                // entry already chosen.
                foreach (string str2 in l.al_ポップアップ選択メニュー)
                {
                    // Duplicates are refused: a command already in the list is never added twice.
                    if (str2 == item)
                    {
                        return;
                    }
                }
                // New commands always go to the end; only ↑/↓ can change their position
                // afterwards.
                l.al_ポップアップ選択メニュー.Add(item);
                this.Set_選択LV();
                if (sydaVia.Form_sydaVia.s_form_ポップアップメニュー != null)
                {
                    sydaVia.Form_sydaVia.s_form_ポップアップメニュー.Reset_メニューLV();
                }
            }
        }

        private void 下B_Click(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            if (this.選択LB.SelectedIndex != -1)
            {
                // When ソートCB is unchecked, the button does nothing, because in that mode selecting
                // an entry deletes it.
                if (this.ソートCB.Checked)
                {
                    int selectedIndex = this.選択LB.SelectedIndex;
                    // The last item cannot move down; e.g. with 5 items, index 4 is ignored.
                    if (selectedIndex != (l.al_ポップアップ選択メニュー.Count - 1))
                    {
                        // Swaps the entry with the one below it, e.g. with [A,B,C] and index 0
                        // selected the list becomes [B,A,C] and the selection moves to index 1.
                        string str = (string) l.al_ポップアップ選択メニュー[selectedIndex + 1];
                        l.al_ポップアップ選択メニュー[selectedIndex + 1] = (string) l.al_ポップアップ選択メニュー[selectedIndex];
                        l.al_ポップアップ選択メニュー[selectedIndex] = str;
                        this.Set_選択LV();
                        // Set_選択LV clears the selection, so it is restored on the moved item to
                        // allow repeated clicks; this runs with ソートCB checked, so it does not
                        // delete.
                        this.選択LB.SelectedIndex = selectedIndex + 1;
                        // Another open popup-menu window shows this list, so it is refreshed after
                        // each change.
                        if (sydaVia.Form_sydaVia.s_form_ポップアップメニュー != null)
                        {
                            sydaVia.Form_sydaVia.s_form_ポップアップメニュー.Reset_メニューLV();
                        }
                    }
                }
            }
        }

        private void 上B_Click(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            if (this.選択LB.SelectedIndex != -1)
            {
                if (this.ソートCB.Checked)
                {
                    // Reads the index before the rebuild, because Set_選択LV clears the selection.
                    int selectedIndex = this.選択LB.SelectedIndex;
                    // Index 0 cannot move further up.
                    if (selectedIndex != 0)
                    {
                        // Swaps the entry with the one above it, e.g. with [A,B,C] and index 2
                        // selected the list becomes [A,C,B] and the selection moves to index 1.
                        string str = (string) l.al_ポップアップ選択メニュー[selectedIndex - 1];
                        l.al_ポップアップ選択メニュー[selectedIndex - 1] = (string) l.al_ポップアップ選択メニュー[selectedIndex];
                        l.al_ポップアップ選択メニュー[selectedIndex] = str;
                        this.Set_選択LV();
                        // Restores the selection after the rebuild, same as in 下B_Click.
                        this.選択LB.SelectedIndex = selectedIndex - 1;
                        // Keeps any open popup-menu window in step with the new order.
                        if (sydaVia.Form_sydaVia.s_form_ポップアップメニュー != null)
                        {
                            sydaVia.Form_sydaVia.s_form_ポップアップメニュー.Reset_メニューLV();
                        }
                    }
                }
            }
        }

        private void 選択LB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // Setting SelectedIndex from the move buttons also fires this handler, which is why
            // the ソートCB check below must come before any removal.
            if (this.選択LB.SelectedIndex != -1)
            {
                if (!this.ソートCB.Checked)
                {
                    // Removal happens on selection itself, so clicking an item deletes it at once;
                    // with ソートCB checked, selection only marks the item for the ↑/↓ buttons.
                    l.al_ポップアップ選択メニュー.RemoveAt(this.選択LB.SelectedIndex);
                    // Rebuilding the list clears the selection, so the next click fires this
                    // handler again rather than being swallowed.
                    this.Set_選択LV();
                    // Refreshes the other window so that it no longer offers the removed command.
                    if (sydaVia.Form_sydaVia.s_form_ポップアップメニュー != null)
                    {
                        sydaVia.Form_sydaVia.s_form_ポップアップメニュー.Reset_メニューLV();
                    }
                }
            }
        }
    }
}
