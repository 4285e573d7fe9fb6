/*
 * Shows a small tool window for setting the display scale and a list of preset scales, both kept
 * in the shared Program.L instance. The step buttons change L.i_scale by ±1 up to ±10,000, and
 * set_scale then clamps it to 12..L.max_scale, copies it into s_scale, redraws the main form
 * through all_disp and invalidates this form. Paint writes s_scale back into 縮尺TB. Typing into
 * 縮尺TB works the other way: the text is parsed and clamped before it is stored. Adding or deleting
 * a preset edits L.al_固定縮尺, keeps it in ascending order, sets b_inifile_change and rebuilds the
 * combo from the list.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace sydaVia
{
    /// <summary>
    /// フォームクラス
    /// </summary>
    public class 縮尺指定 : Form
    {
        /// <summary>
        ///  自フォーム
        /// </summary>
        public static 縮尺指定 s_Form_縮尺指定;
        /// <summary>
        /// 記憶しているプロパティ値
        /// </summary>
        public int s_scale;

        /// <summary>
        /// Owns the tooltip and the context menu strip, so Dispose releases them with the form.
        /// </summary>
        private IContainer components;
        private Label label1;
        private TextBox 縮尺TB;
        private Button プラス100B;
        private Button マイナス100B;
        private Button プラス10B;
        private Button マイナス10B;
        private Button プラス1B;
        private Button マイナス1B;
        private Button プラス1000B;
        private Button マイナス1000B;
        /// <summary>
        /// Editable combo. Its Items mirror L.al_固定縮尺 in the same order, and its typed Text is what
        /// 追加B_Click parses.
        /// </summary>
        private ComboBox 固定縮尺CB;
        private Label label2;
        private Button プラス万B;
        private Button マイナス万B;
        private Button 追加B;
        private Button 削除B;
        /// <summary>
        /// Context menu on 固定縮尺CB. Its two items route to the same handlers as 追加B and 削除B.
        /// </summary>
        private ContextMenuStrip 追加削除CMS;
        private ToolStripMenuItem 追加TSMI;
        private ToolStripMenuItem 削除TSMI;
        private ToolTip toolTip1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 縮尺指定()
        {
            // Creates the controls and wires every event handler, including Load, Paint and the
            // key events.
            InitializeComponent();
        }

        /// <summary>
        /// フォーム起動時処理
        /// </summary>
        private void 縮尺指定_Load(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();

            // Publishes this instance through the static field so other code can reach the open
            // dialog.
            s_Form_縮尺指定 = this;

            // Making the main form the owner keeps this window above it.
            this.Owner = sydaVia.Form_sydaVia;  // フォームを子として登録

            // Places the window at fixed offsets from the right edge of L.rc, then checks the top
            // edge so the window does not sit above the main form's frame, caption and menu strip.
            this.Location = new Point(L.rc.Right - 316 - 48, 61);
            Point P_offset = this.Location;
            if (P_offset.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height)
            {
                this.Location = new Point(this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height);
            }

            // Seeds s_scale from the shared scale so the first Paint shows the current value.
            s_scale = L.i_scale;  // 記憶する
            set_固定縮尺();  // 固定縮尺設定
        }

        /// <summary>
        /// フォーム終了時処理
        /// </summary>
        private void 縮尺指定_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the main form's s_縮尺指定_show flag when this window closes.
            sydaVia.Form_sydaVia.s_縮尺指定_show = false;
        }

        /// <summary>
        /// キーが押された時処理
        /// </summary>
        private void 縮尺指定_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so keys reach this form before the focused control and are
            // forwarded to Program's shared key handling.
            Program.KeyDown(e);
        }

        /// <summary>
        /// キーが上がった時処理
        /// </summary>
        private void 縮尺指定_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// 再描画時処理
        /// </summary>
        private void 縮尺指定_Paint(object sender, PaintEventArgs e)
        {
            // Paint is the only place that pushes s_scale into the text box. Any Invalidate
            // therefore refreshes the displayed value.
            縮尺TB.Text = Convert.ToString(s_scale);  // 表示
        }

        /// <summary>
        /// 固定縮尺リストで値が選択された時処理
        /// </summary>
        private void 固定縮尺CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            // SelectedIndex becomes -1 when set_固定縮尺 clears Items, so this guard skips the event
            // raised by a rebuild.
            if (固定縮尺CB.SelectedIndex == -1) { return; }
            L.i_scale = (int)固定縮尺CB.SelectedItem;
            // set_scale clamps the preset into 12..max_scale before the main form redraws.
            set_scale();
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// 固定縮尺CBに表示
        /// </summary>
        private void set_固定縮尺()
        {
            Program.L L = Program.L.GetInstance();
            // Rebuilds the items from scratch so they match L.al_固定縮尺 index for index, which
            // 削除B_Click relies on.
            固定縮尺CB.Items.Clear();
            if (L.al_固定縮尺.Count == 0) { return; }
            foreach (int i in L.al_固定縮尺)
            {
                固定縮尺CB.Items.Add(i);
            }
        }

        /// <summary>
        /// 固定縮尺に追加ボタンのクリック時処理
        /// </summary>
        private void 追加B_Click(object sender, EventArgs e)
        {
            int i_of, i_wk;
            Program.L L = Program.L.GetInstance();

            // Rejects a blank entry silently. Text that is not an integer, or a value below 12,
            // shows an error instead.
            if (固定縮尺CB.Text.Trim() == "") { return; }
            try
            {
                i_of = Convert.ToInt32(固定縮尺CB.Text);
            }
            catch
            {
                MessageBox.Show("数値(12～)エラーです。", "エラー", MessageBoxButtons.OK);
                return;
            }
            if (i_of < 12)
            {
                MessageBox.Show("数値(12～)エラーです。", "エラー", MessageBoxButtons.OK);
                return;
            }
            // For an empty list, the value is added here. The loop below then finds it equal to
            // the only element and stops, so no duplicate is added.
            if (L.al_固定縮尺.Count == 0)
            {
                L.al_固定縮尺.Add(i_of);
                L.b_inifile_change = true;
            }
            // Keeps the list ascending without duplicates. For example, with [1000, 5000], adding
            // 2500 is inserted at index 1, adding 9000 is appended at the last index, and adding
            // 5000 changes nothing.
            for (i_wk = 0; i_wk < L.al_固定縮尺.Count; i_wk++)
            {
                if (i_of == (int)L.al_固定縮尺[i_wk])
                {
                    break;
                }
                else if (i_of < (int)L.al_固定縮尺[i_wk])
                {
                    L.b_inifile_change = true;
                    L.al_固定縮尺.Insert(i_wk, i_of);
                    break;
                }
                else if (i_wk == L.al_固定縮尺.Count - 1)
                {
                    L.b_inifile_change = true;
                    L.al_固定縮尺.Add(i_of);
                    break;
                }
            }
            set_固定縮尺();
        }

        /// <summary>
        /// 固定縮尺より削除ボタンのクリック時処理
        /// </summary>
        private void 削除B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            if (固定縮尺CB.SelectedIndex == -1) { return; }
            // Removes by combo index, which is valid only because the items mirror the list order.
            L.al_固定縮尺.RemoveAt(固定縮尺CB.SelectedIndex);
            L.b_inifile_change = true;
            // Clears the leftover text before the combo is rebuilt.
            固定縮尺CB.Text = "";
            set_固定縮尺();
        }

        /// <summary>
        /// 縮尺の値変更時処理
        /// </summary>
        private void 縮尺TB_TextChanged(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            try
            {
                // An empty or non-numeric entry makes Convert.ToInt32 throw, and the catch shows
                // an error.
                s_scale = Convert.ToInt32(縮尺TB.Text);
                // Caps an entry above max_scale at max_scale. For example, with max_scale 50000,
                // typing 60000 stores 50000, and the next Paint rewrites the box to 50000.
                if (s_scale > L.max_scale)
                {
                    s_scale = L.max_scale;
                }
                // Values below 12 stay only in s_scale. They are not stored in L.i_scale and do
                // not redraw the main form.
                if (s_scale >= 12 && s_scale <= L.max_scale)
                {
                    L.i_scale = s_scale;  // 記憶する
                   sydaVia.Form_sydaVia.all_disp();
                }
                this.Invalidate();
            }
            catch
            {
                MessageBox.Show("数値(0～)エラーです。" ,"エラー", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 縮尺設定
        /// </summary>
        private void set_scale()
        {
            Program.L L = Program.L.GetInstance();
            // Clamps to 12..max_scale. For example, 5000 minus 10000 gives -5000, which becomes
            // 12.
            if (L.i_scale < 12)
            {
                L.i_scale = 12;  // 12より小さな値は、１２に変更
            }
            if (L.i_scale > L.max_scale)
            {
                L.i_scale = L.max_scale;
            }
            // Updates s_scale after clamping so the Invalidate below repaints the clamped value
            // into 縮尺TB.
            s_scale = L.i_scale;  // 記憶する
            sydaVia.Form_sydaVia.all_disp();
            this.Invalidate();
         }

        /// <summary>
        /// +万ボタンのクリック時処理
        /// </summary>
        private void プラス万B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            // Each step button only adjusts L.i_scale. The clamping, redraw and display are left
            // to set_scale.
            L.i_scale += 10000;
            set_scale();
        }

        /// <summary>
        /// -万ボタンのクリック時処理
        /// </summary>
        private void マイナス万B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            L.i_scale -= 10000;
            set_scale();
        }

        /// <summary>
        /// +1000ボタンのクリック時処理
        /// </summary>
        private void プラス1000B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            L.i_scale += 1000;
            set_scale();
        }

        /// <summary>
        /// -1000ボタンのクリック時処理
        /// </summary>
        private void マイナス1000B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            L.i_scale -= 1000;
            set_scale();
        }

        /// <summary>
        /// +100ボタンのクリック時処理
        /// </summary>
        private void プラス100B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            L.i_scale += 100;
            set_scale();
        }

        /// <summary>
        /// -100ボタンのクリック時処理
        /// </summary>
        private void マイナス100B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            L.i_scale -= 100;
            set_scale();
        }

        /// <summary>
        /// +10ボタンのクリック時処理
        /// </summary>
        private void プラス10B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            L.i_scale += 10;
            set_scale();
        }

        /// <summary>
        /// -10ボタンのクリック時処理
        /// </summary>
        private void マイナス10B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            L.i_scale -= 10;
            set_scale();
        }

        /// <summary>
        /// +1ボタンのクリック時処理
        /// </summary>
        private void プラス1B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            L.i_scale += 1;
            set_scale();
        }

        /// <summary>
        /// -1ボタンのクリック時処理
        /// </summary>
        private void マイナス1B_Click(object sender, EventArgs e)
        {
            Program.L L = Program.L.GetInstance();
            L.i_scale -= 1;
            set_scale();
        }

        /// <summary>
        /// 使用中のリソースを破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only after InitializeComponent has run. Disposing it releases
            // the tooltip and the menu strip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(縮尺指定));
            this.label1 = new Label();
            this.縮尺TB = new TextBox();
            this.プラス100B = new Button();
            this.マイナス100B = new Button();
            this.プラス10B = new Button();
            this.マイナス10B = new Button();
            this.プラス1B = new Button();
            this.マイナス1B = new Button();
            this.プラス1000B = new Button();
            this.マイナス1000B = new Button();
            this.固定縮尺CB = new ComboBox();
            this.追加削除CMS = new ContextMenuStrip(this.components);
            this.追加TSMI = new ToolStripMenuItem();
            this.削除TSMI = new ToolStripMenuItem();
            this.label2 = new Label();
            this.プラス万B = new Button();
            this.マイナス万B = new Button();
            this.追加B = new Button();
            this.削除B = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.追加削除CMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(169, 4);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(73, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "縮尺(分の１)：";
            this.toolTip1.SetToolTip(this.label1, "・表示する縮尺を入力また設定します。\r\n・1または12より起動時に設定された最大値までを設定します。");
            // 
            // 縮尺TB
            // 
            this.縮尺TB.Location = new Point(237, 2);
            this.縮尺TB.Margin = new Padding(2);
            this.縮尺TB.MaxLength = 8;
            this.縮尺TB.Name = "縮尺TB";
            this.縮尺TB.Size = new Size(56, 19);
            this.縮尺TB.TabIndex = 1;
            this.縮尺TB.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.縮尺TB, "・表示する縮尺を入力また設定します。\r\n・1または12より起動時に設定された最大値までを設定します。");
            this.縮尺TB.TextChanged += new EventHandler(this.縮尺TB_TextChanged);
            // 
            // プラス100B
            // 
            this.プラス100B.Location = new Point(192, 24);
            this.プラス100B.Margin = new Padding(2);
            this.プラス100B.Name = "プラス100B";
            this.プラス100B.Size = new Size(32, 20);
            this.プラス100B.TabIndex = 2;
            this.プラス100B.Text = "+百";
            this.toolTip1.SetToolTip(this.プラス100B, "・クリックしますと、100 加算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.プラス100B.UseVisualStyleBackColor = true;
            this.プラス100B.Click += new EventHandler(this.プラス100B_Click);
            // 
            // マイナス100B
            // 
            this.マイナス100B.Location = new Point(191, 47);
            this.マイナス100B.Margin = new Padding(2);
            this.マイナス100B.Name = "マイナス100B";
            this.マイナス100B.Size = new Size(32, 20);
            this.マイナス100B.TabIndex = 3;
            this.マイナス100B.Text = "-百";
            this.toolTip1.SetToolTip(this.マイナス100B, "・クリックしますと、100 減算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.マイナス100B.UseVisualStyleBackColor = true;
            this.マイナス100B.Click += new EventHandler(this.マイナス100B_Click);
            // 
            // プラス10B
            // 
            this.プラス10B.Location = new Point(227, 24);
            this.プラス10B.Margin = new Padding(2);
            this.プラス10B.Name = "プラス10B";
            this.プラス10B.Size = new Size(32, 20);
            this.プラス10B.TabIndex = 4;
            this.プラス10B.Text = "+10";
            this.toolTip1.SetToolTip(this.プラス10B, "・クリックしますと、10 加算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.プラス10B.UseVisualStyleBackColor = true;
            this.プラス10B.Click += new EventHandler(this.プラス10B_Click);
            // 
            // マイナス10B
            // 
            this.マイナス10B.Location = new Point(227, 46);
            this.マイナス10B.Margin = new Padding(2);
            this.マイナス10B.Name = "マイナス10B";
            this.マイナス10B.Size = new Size(32, 20);
            this.マイナス10B.TabIndex = 5;
            this.マイナス10B.Text = "-10";
            this.toolTip1.SetToolTip(this.マイナス10B, "・クリックしますと、10 減算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.マイナス10B.UseVisualStyleBackColor = true;
            this.マイナス10B.Click += new EventHandler(this.マイナス10B_Click);
            // 
            // プラス1B
            // 
            this.プラス1B.Location = new Point(262, 24);
            this.プラス1B.Margin = new Padding(2);
            this.プラス1B.Name = "プラス1B";
            this.プラス1B.Size = new Size(32, 20);
            this.プラス1B.TabIndex = 6;
            this.プラス1B.Text = "+1";
            this.toolTip1.SetToolTip(this.プラス1B, "・クリックしますと、1 加算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.プラス1B.UseVisualStyleBackColor = true;
            this.プラス1B.Click += new EventHandler(this.プラス1B_Click);
            // 
            // マイナス1B
            // 
            this.マイナス1B.Location = new Point(262, 47);
            this.マイナス1B.Margin = new Padding(2);
            this.マイナス1B.Name = "マイナス1B";
            this.マイナス1B.Size = new Size(32, 20);
            this.マイナス1B.TabIndex = 7;
            this.マイナス1B.Text = "-1";
            this.toolTip1.SetToolTip(this.マイナス1B, "・クリックしますと、1 減算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.マイナス1B.UseVisualStyleBackColor = true;
            this.マイナス1B.Click += new EventHandler(this.マイナス1B_Click);
            // 
            // プラス1000B
            // 
            this.プラス1000B.Location = new Point(156, 24);
            this.プラス1000B.Margin = new Padding(2);
            this.プラス1000B.Name = "プラス1000B";
            this.プラス1000B.Size = new Size(32, 20);
            this.プラス1000B.TabIndex = 8;
            this.プラス1000B.Text = "+千";
            this.toolTip1.SetToolTip(this.プラス1000B, "・クリックしますと、1,000 加算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.プラス1000B.UseVisualStyleBackColor = true;
            this.プラス1000B.Click += new EventHandler(this.プラス1000B_Click);
            // 
            // マイナス1000B
            // 
            this.マイナス1000B.Location = new Point(156, 46);
            this.マイナス1000B.Margin = new Padding(2);
            this.マイナス1000B.Name = "マイナス1000B";
            this.マイナス1000B.Size = new Size(32, 20);
            this.マイナス1000B.TabIndex = 9;
            this.マイナス1000B.Text = "-千";
            this.toolTip1.SetToolTip(this.マイナス1000B, "・クリックしますと、1,000 減算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.マイナス1000B.UseVisualStyleBackColor = true;
            this.マイナス1000B.Click += new EventHandler(this.マイナス1000B_Click);
            // 
            // 固定縮尺CB
            // 
            this.固定縮尺CB.ContextMenuStrip = this.追加削除CMS;
            this.固定縮尺CB.FormattingEnabled = true;
            this.固定縮尺CB.Location = new Point(57, 5);
            this.固定縮尺CB.Name = "固定縮尺CB";
            this.固定縮尺CB.Size = new Size(59, 20);
            this.固定縮尺CB.TabIndex = 12;
            this.toolTip1.SetToolTip(this.固定縮尺CB, "・固定に指定している出酌です。\r\n・INIファイルに格納されます。");
            this.固定縮尺CB.SelectedIndexChanged += new EventHandler(this.固定縮尺CB_SelectedIndexChanged);
            // 
            // 追加削除CMS
            // 
            this.追加削除CMS.Items.AddRange(new ToolStripItem[] {
            this.追加TSMI,
            this.削除TSMI});
            this.追加削除CMS.Name = "追加削除CMS";
            this.追加削除CMS.Size = new Size(153, 70);
            // 
            // 追加TSMI
            // 
            this.追加TSMI.Name = "追加TSMI";
            this.追加TSMI.Size = new Size(152, 22);
            this.追加TSMI.Text = "追加";
            this.追加TSMI.Click += new EventHandler(this.追加B_Click);
            // 
            // 削除TSMI
            // 
            this.削除TSMI.Name = "削除TSMI";
            this.削除TSMI.Size = new Size(152, 22);
            this.削除TSMI.Text = "削除";
            this.削除TSMI.Click += new EventHandler(this.削除B_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(2, 7);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(59, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "固定縮尺：";
            this.toolTip1.SetToolTip(this.label2, "・固定に指定している出酌です。\r\n・INIファイルに格納されます。");
            // 
            // プラス万B
            // 
            this.プラス万B.Location = new Point(121, 24);
            this.プラス万B.Margin = new Padding(2);
            this.プラス万B.Name = "プラス万B";
            this.プラス万B.Size = new Size(32, 20);
            this.プラス万B.TabIndex = 14;
            this.プラス万B.Text = "+万";
            this.toolTip1.SetToolTip(this.プラス万B, "・クリックしますと、10,000 加算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.プラス万B.UseVisualStyleBackColor = true;
            this.プラス万B.Click += new EventHandler(this.プラス万B_Click);
            // 
            // マイナス万B
            // 
            this.マイナス万B.Location = new Point(121, 45);
            this.マイナス万B.Margin = new Padding(2);
            this.マイナス万B.Name = "マイナス万B";
            this.マイナス万B.Size = new Size(32, 20);
            this.マイナス万B.TabIndex = 15;
            this.マイナス万B.Text = "-万";
            this.toolTip1.SetToolTip(this.マイナス万B, "・クリックしますと、10,000 減算されます。\r\n・起動時に設定された最大値までを設定します。");
            this.マイナス万B.UseVisualStyleBackColor = true;
            this.マイナス万B.Click += new EventHandler(this.マイナス万B_Click);
            // 
            // 追加B
            // 
            this.追加B.Location = new Point(5, 26);
            this.追加B.Name = "追加B";
            this.追加B.Size = new Size(47, 20);
            this.追加B.TabIndex = 16;
            this.追加B.Text = "追加";
            this.toolTip1.SetToolTip(this.追加B, "固定縮尺に、現在の縮尺を追加します。");
            this.追加B.UseVisualStyleBackColor = true;
            this.追加B.Click += new EventHandler(this.追加B_Click);
            // 
            // 削除B
            // 
            this.削除B.Location = new Point(5, 47);
            this.削除B.Name = "削除B";
            this.削除B.Size = new Size(47, 20);
            this.削除B.TabIndex = 17;
            this.削除B.Text = "削除";
            this.toolTip1.SetToolTip(this.削除B, "固定縮尺より削除します。");
            this.削除B.UseVisualStyleBackColor = true;
            this.削除B.Click += new EventHandler(this.削除B_Click);
            // 
            // 縮尺指定
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(297, 68);
            this.Controls.Add(this.削除B);
            this.Controls.Add(this.追加B);
            this.Controls.Add(this.マイナス万B);
            this.Controls.Add(this.プラス万B);
            this.Controls.Add(this.固定縮尺CB);
            this.Controls.Add(this.マイナス1000B);
            this.Controls.Add(this.プラス1000B);
            this.Controls.Add(this.マイナス1B);
            this.Controls.Add(this.プラス1B);
            this.Controls.Add(this.マイナス10B);
            this.Controls.Add(this.プラス10B);
            this.Controls.Add(this.マイナス100B);
            this.Controls.Add(this.プラス100B);
            this.Controls.Add(this.縮尺TB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Margin = new Padding(2);
            this.Name = "縮尺指定";
            this.Text = "縮尺指定";
            this.toolTip1.SetToolTip(this, "縮尺を明確に指定します。");
            this.FormClosed += new FormClosedEventHandler(this.縮尺指定_FormClosed);
            this.Load += new EventHandler(this.縮尺指定_Load);
            this.Paint += new PaintEventHandler(this.縮尺指定_Paint);
            this.KeyDown += new KeyEventHandler(this.縮尺指定_KeyDown);
            this.KeyUp += new KeyEventHandler(this.縮尺指定_KeyUp);
            this.追加削除CMS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
   }
}
