/*
 * Shows a list-style menu whose entries come from the shared Program.L list, with an icon beside
 * each entry that the main form supplies, and turns a click on an entry into a call to the main
 * form's handler for the same command. Load fills the list first and then sizes and places the
 * window. Reset_メニューLV refills and resizes the window without moving it. A click is matched by the
 * entry's text, so the labels in both switch statements must stay identical. Closing the window
 * clears the main form's reference to it and the shared display flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace sydaVia
{
    /// <summary>
    /// Always-on-top pop-up that lists the menu commands in Program.L.al_ポップアップ選択メニュー and runs the
    /// matching Form_sydaVia handler when an entry is clicked. Its size follows the list, and on
    /// load it is placed at the main window's top right.
    /// </summary>
    public class ポップアップメニュー : Form
    {
        /// <summary>
        /// Container that owns toolTip1, so the Dispose override below frees the tooltip with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// List-view control whose item texts are the command labels. The text is the only key used
        /// to dispatch a click, because no Tag or index is stored on the items.
        /// </summary>
        private ListView メニューLV;

        /// <summary>
        /// Width captured at the start of Load, before the list is sized. Resize uses it as a
        /// floor, so the window never ends up narrower than it was when Load began.
        /// </summary>
        public int sc_Width_Min;
        /// <summary>
        /// Height floor, captured and enforced the same way as sc_Width_Min.
        /// </summary>
        public int sc_Height_Min;


        /// <summary>
        /// Static handle to the pop-up, assigned in Load to the instance being loaded.
        /// </summary>
        public static ポップアップメニュー s_Form_ポップアップメニュー = null;

        /// <summary>
        /// Widest label width in pixels, rounded up, as measured by Set_メニューLV. Load and
        /// Reset_メニューLV use it as the base of the window width.
        /// </summary>
        public int s_max_width = 0;
        /// <summary>
        /// Row-height estimate taken from the ImageList's image size. The window height is computed
        /// from it as count × (s_height + 2).
        /// </summary>
        public int s_height = 0;
        /// <summary>
        /// Shows hints for both the list and the form. It is created with the components container
        /// so it is disposed together with the form.
        /// </summary>
        private ToolTip toolTip1;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The list view and the form's other
            // controls are released by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ポップアップメニュー));
            this.メニューLV = new System.Windows.Forms.ListView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // メニューLV
            // 
            this.メニューLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.メニューLV.Location = new System.Drawing.Point(0, 0);
            this.メニューLV.Name = "メニューLV";
            this.メニューLV.Size = new System.Drawing.Size(279, 266);
            this.メニューLV.TabIndex = 0;
            this.toolTip1.SetToolTip(this.メニューLV, "メニューをクリックで選択します。");
            this.メニューLV.UseCompatibleStateImageBehavior = false;
            this.メニューLV.View = System.Windows.Forms.View.List;
            this.メニューLV.SelectedIndexChanged += new System.EventHandler(this.メニューLV_SelectedIndexChanged);
            this.メニューLV.MouseEnter += new System.EventHandler(this.メニューLV_MouseEnter);
            // 
            // ポップアップメニュー
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(277, 266);
            this.Controls.Add(this.メニューLV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ポップアップメニュー";
            this.Text = "ポップアップメニュー";
            this.toolTip1.SetToolTip(this, "メニューをポップアップします。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ポップアップメニュー_FormClosed);
            this.Load += new System.EventHandler(this.ポップアップメニュー_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ポップアップメニュー_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ポップアップメニュー_KeyUp);
            this.Resize += new System.EventHandler(this.ポップアップメニュー_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Only builds the controls. Filling the list, sizing and placing the window all wait until
        /// Load.
        /// </summary>
        public ポップアップメニュー()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first shown. The order matters: the minimum size is recorded
        /// first, then the list is filled, and only then is the size computed from the values that
        /// filling produces.
        /// </summary>
        private void ポップアップメニュー_Load(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // Publishes this instance through the static field so it can be reached without
            // holding a reference.
            s_Form_ポップアップメニュー = this;
            // Keeps the pop-up above other windows, including windows that are not its owner.
            this.TopMost = true;
            // Making the main form the owner keeps the pop-up in front of it and ties it to that
            // form's minimize and close.
            this.Owner = sydaVia.Form_sydaVia;

            // Recorded before Set_メニューLV and the resizing below. Because of this, the Resize
            // handler raises any computed size smaller than the designer size back up to it.
            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            // Must run before the size calculation, because it sets s_max_width and s_height,
            // which the next two lines read.
            Set_メニューLV();
            // Adds a 20-pixel margin beside the widest label. For example, a 73-pixel label gives
            // 93, which the floor below then lifts to 100.
            int x_size = s_max_width + 20;
            // One row of s_height + 2 per entry, plus the caption and two frame borders. For
            // example, with 5 entries and s_height 16 the rows take 5 × 18 = 90, to which the
            // system caption height and twice the frame border width are added.
            int y_size = l.al_ポップアップ選択メニュー.Count * (s_height + 2) + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Width * 2;
            // A 100-pixel floor keeps a short or empty list from producing a sliver of a window.
            if (y_size < 100)
            {
                y_size = 100;
            }
            if (x_size < 100)
            {
                x_size = 100;
            }
            // The scroll-bar allowance is added after the floor, so the final height is at least
            // 100 plus the horizontal scroll-bar height.
            this.Height = y_size + SystemInformation.HorizontalScrollBarHeight;
            // Likewise, the final width is at least 100 plus the vertical scroll-bar width.
            this.Width = x_size + SystemInformation.VerticalScrollBarWidth;

            //メインフォームの上部に配置
            this.Location = new Point(l.p_max_sizec.X - this.Width, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);

        }
        /// <summary>
        /// Enforces the minimum size captured in Load. Assigning Width or Height here raises Resize
        /// again, but the second pass finds the size already at the floor and changes nothing.
        /// </summary>
        private void ポップアップメニュー_Resize(object sender, EventArgs e)
        {
            // Width and height are checked separately, so shrinking only one dimension clamps only
            // that one.
            if (this.Width < sc_Width_Min)
            {
                this.Width = sc_Width_Min;
            }
            if (this.Height < sc_Height_Min)
            {
                this.Height = sc_Height_Min;
            }

        }

        /// <summary>
        /// Passes every key press to the shared Program handler. KeyPreview is on, so the form
        /// receives keys even while the list view has focus.
        /// </summary>
        private void ポップアップメニュー_KeyDown(object sender, KeyEventArgs e)
        {
            Program.KeyDown(e);
        }

        /// <summary>
        /// Passes key releases the same way, so Program sees matching down and up events from this
        /// window.
        /// </summary>
        private void ポップアップメニュー_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// Rebuilds every list item from l.al_ポップアップ選択メニュー and records the widest label width.
        /// Images go into a new ImageList, and the image counter i rises only when an image is
        /// actually added, so items without an icon leave no gap. For example, for ["終了", "保存"]
        /// with no 終了 image, 終了 gets a text-only item and 保存 gets image index 0.
        /// </summary>
        private void Set_メニューLV()
        {

            Program.L l = Program.L.GetInstance();

            int i = 0;
            Bitmap temp_image = new Bitmap(10, 20);
            Bitmap iii = new Bitmap(16, 16);
            Graphics ggg = Graphics.FromImage(temp_image);
            // Graphics object for the list view, used to measure each label in the list view's own
            // font.
            Graphics g = メニューLV.CreateGraphics();
            SizeF size;
            ListViewItem temp_aa = null;


            // Clearing first means a call from Reset_メニューLV replaces the entries instead of adding
            // them again.
            メニューLV.Items.Clear();

            // A new ImageList on each call means icons from an earlier build are never reused. Its
            // default 16×16 image size is what s_height picks up.
            ImageList temp_il = new ImageList();
            s_height = temp_il.ImageSize.Height;
            // Attached before any images are added. Images added later are still visible to the
            // list view, because it holds this same ImageList object.
            メニューLV.SmallImageList = temp_il;
            // Reset to zero so that a shorter list on a later call can shrink the width instead of
            // keeping an older maximum.
            s_max_width = 0;

            foreach (string s in l.al_ポップアップ選択メニュー)
            {
                // Math.Ceiling rounds the measured width up to whole pixels, so a 52.3-pixel label
                // counts as 53.
                size = g.MeasureString(s, メニューLV.Font);
                if (s_max_width < (int)Math.Ceiling(size.Width))
                {
                    s_max_width = (int)Math.Ceiling(size.Width);
                }
                // Each case follows the same rule. If the main form has no image for the label,
                // the item gets text only. Otherwise the image is appended and the item is given
                // index i before i is incremented, which keeps the indexes in step with the order
                // images were added.
                switch (s)
                {
                    case "終了":
                        if (sydaVia.Form_sydaVia.s_終了_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_終了_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "保存":
                        if (sydaVia.Form_sydaVia.s_保存_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_保存_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "新規保存":
                        if (sydaVia.Form_sydaVia.s_新規保存_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_新規保存_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "ページ設定":
                        if (sydaVia.Form_sydaVia.s_ページ設定_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_ページ設定_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "印刷プレビュー":
                        if (sydaVia.Form_sydaVia.s_印刷プレビュー_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_印刷プレビュー_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "印刷":
                        if (sydaVia.Form_sydaVia.s_印刷_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_印刷_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "パターン登録":
                        if (sydaVia.Form_sydaVia.s_パターン登録_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_パターン登録_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "パターン選択":
                        if (sydaVia.Form_sydaVia.s_パターン選択_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_パターン選択_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "背景データ表示方法設定":
                        if (sydaVia.Form_sydaVia.s_背景データ表示方法設定_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_背景データ表示方法設定_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "入力データ表示方法設定":
                        if (sydaVia.Form_sydaVia.s_入力データ表示方法設定_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_入力データ表示方法設定_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "印刷情報設定":
                        if (sydaVia.Form_sydaVia.s_印刷情報設定_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_印刷情報設定_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "アイコン登録":
                        if (sydaVia.Form_sydaVia.s_アイコン登録_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_アイコン登録_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "絵文字登録":
                        if (sydaVia.Form_sydaVia.s_絵文字登録_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_絵文字登録_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "データ件数":
                        if (sydaVia.Form_sydaVia.s_データ件数_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_データ件数_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    // The label 表示・印刷方法 takes its icon from s_印刷表示方法_image, a field whose name
                    // does not match the label text.
                    case "表示・印刷方法":
                        if (sydaVia.Form_sydaVia.s_印刷表示方法_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_印刷表示方法_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "表示日時指定画面":
                        if (sydaVia.Form_sydaVia.s_表示日時指定画面_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_表示日時指定画面_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "縮尺指定画面":
                        if (sydaVia.Form_sydaVia.s_縮尺指定画面_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_縮尺指定画面_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "透過変更画面":
                        if (sydaVia.Form_sydaVia.s_透過変更画面_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_透過変更画面_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "座標表示画面":
                        if (sydaVia.Form_sydaVia.s_座標表示画面_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_座標表示画面_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "データ入力":
                        if (sydaVia.Form_sydaVia.s_データ入力_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_データ入力_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "テキスト入力":
                        if (sydaVia.Form_sydaVia.s_テキスト入力_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_テキスト入力_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "データ変更":
                        if (sydaVia.Form_sydaVia.s_データ変更_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_データ変更_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "線変更":
                        if (sydaVia.Form_sydaVia.s_線変更_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_線変更_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "テキスト変更":
                        if (sydaVia.Form_sydaVia.s_テキスト変更_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_テキスト変更_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "位置変更":
                        if (sydaVia.Form_sydaVia.s_位置変更_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_位置変更_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "表入力":
                        if (sydaVia.Form_sydaVia.s_表入力_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_表入力_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "背景入力":
                        if (sydaVia.Form_sydaVia.s_背景入力_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_背景入力_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "背景変更":
                        if (sydaVia.Form_sydaVia.s_背景変更_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_背景変更_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "背景塗潰し":
                        if (sydaVia.Form_sydaVia.s_背景塗潰し_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_背景塗潰し_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "背景一括削除":
                        if (sydaVia.Form_sydaVia.s_背景一括削除_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_背景一括削除_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "変更":
                        if (sydaVia.Form_sydaVia.s_変更_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_変更_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "検索":
                        if (sydaVia.Form_sydaVia.s_検索_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_検索_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "ヘルプ":
                        if (sydaVia.Form_sydaVia.s_ヘルプ_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_ヘルプ_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    case "バージョン情報":
                        if (sydaVia.Form_sydaVia.s_バージョン情報_image == null)
                        {
                            temp_aa = new ListViewItem(s);
                            break;
                        }
                        temp_il.Images.Add(sydaVia.Form_sydaVia.s_バージョン情報_image);
                        temp_aa = new ListViewItem(s, i);
                        i = i + 1;
                        break;
                    // Only the labels listed as cases create a new item. For any other string,
                    // temp_aa still holds whatever the previous pass assigned.
                    default:
                        break;
                }
                // The item is added in the order of l.al_ポップアップ選択メニュー, so the display order is the
                // order of that list.
                メニューLV.Items.Add(temp_aa);
            }
        }
        /// <summary>
        /// Public entry point for rebuilding after the command list changes. It repeats Load's size
        /// formula and 100-pixel floors but leaves Location unchanged, and the Resize floor from
        /// Load still applies.
        /// </summary>
        public void Reset_メニューLV()
        {
            Program.L l = Program.L.GetInstance();
            Set_メニューLV();
            int x_size = s_max_width + 20;
            // Uses the same row formula as Load. It reads the list count again, so entries added
            // or removed since the last build change the height.
            int y_size = l.al_ポップアップ選択メニュー.Count * (s_height + 2) + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Width * 2;
            if (y_size < 100)
            {
                y_size = 100;
            }
            if (x_size < 100)
            {
                x_size = 100;
            }
            // Assigning the new size raises Resize, which clamps it to the minimum recorded in
            // Load.
            this.Height = y_size + SystemInformation.HorizontalScrollBarHeight;
            this.Width = x_size + SystemInformation.VerticalScrollBarWidth;



        }


        /// <summary>
        /// Undoes the shared state that marks the pop-up as shown, so other code does not treat a
        /// closed form as still open.
        /// </summary>
        private void ポップアップメニュー_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // Clears the main form's reference so later code does not reach the closed form
            // through it.
            sydaVia.Form_sydaVia.s_form_ポップアップメニュー = null;
            // The display-method form may not exist. Its ポップアップメニュー表示CB_off is called only when it
            // is not null.
            if (sydaVia.Form_sydaVia.s_form_表示方法 != null)
            {
                sydaVia.Form_sydaVia.s_form_表示方法.ポップアップメニュー表示CB_off();
            }
            // Resets the shared flag for the pop-up being shown.
            l.b_ポップアップメニュー表示 = false;
        }

        /// <summary>
        /// Runs the command whose label matches the selected item. The event fires for deselection
        /// as well as selection, so the early return on an empty selection also absorbs the event
        /// raised by the Clear call below.
        /// </summary>
        private void メニューLV_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection temp = メニューLV.SelectedItems;
            string s;

            if (temp.Count == 0)
            {
                return;
            }
            // The label is read before the selection is cleared, because clearing empties the
            // collection that temp refers to.
            s = temp[0].Text;
            // Clearing the selection lets the same entry be clicked again later and still raise
            // SelectedIndexChanged. Without it, re-clicking an already-selected item would do
            // nothing.
            メニューLV.SelectedItems.Clear();

            // Dispatch uses the item text, so every case label must match the matching case in
            // Set_メニューLV exactly. The original sender and event args are passed through to the
            // handler.
            switch (s)
            {
                case "終了":
                    sydaVia.Form_sydaVia.終了ToolStripMenuItem_Click(sender, e);
                    break;
                case "保存":
                    sydaVia.Form_sydaVia.保存メニュー_Click(sender, e);
                    break;
                case "新規保存":
                    sydaVia.Form_sydaVia.新規保存ToolStripMenuItem_Click(sender, e);
                    break;
                case "ページ設定":
                    sydaVia.Form_sydaVia.ページ設定ToolStripMenuItem_Click(sender, e);
                    break;
                case "印刷プレビュー":
                    sydaVia.Form_sydaVia.印刷プレビューToolStripMenuItem_Click(sender, e);
                    break;
                case "印刷":
                    sydaVia.Form_sydaVia.印刷ToolStripMenuItem1_Click(sender, e);
                    break;
                case "パターン登録":
                    sydaVia.Form_sydaVia.パターン登録toolStripMenuItem1_Click(sender, e);
                    break;
                case "パターン選択":
                    sydaVia.Form_sydaVia.パターン選択MI_Click(sender, e);
                    break;
                // This label calls 都市別データ表示条件設定ToolStripMenuItem_Click, a handler whose name
                // differs from the label text.
                case "背景データ表示方法設定":
                    sydaVia.Form_sydaVia.都市別データ表示条件設定ToolStripMenuItem_Click(sender, e);
                    break;
                case "入力データ表示方法設定":
                    sydaVia.Form_sydaVia.入力データ表示条件設定ToolStripMenuItem_Click(sender, e);
                    break;
                case "印刷情報設定":
                    sydaVia.Form_sydaVia.印刷情報設定ToolStripMenuItem_Click(sender, e);
                    break;
                case "アイコン登録":
                    sydaVia.Form_sydaVia.アイコン登録ToolStripMenuItem_Click(sender, e);
                    break;
                case "絵文字登録":
                    sydaVia.Form_sydaVia.絵文字MI_Click(sender, e);
                    break;
                case "データ件数":
                    sydaVia.Form_sydaVia.データ件数TSMI_Click(sender, e);
                    break;
                case "表示・印刷方法":
                    sydaVia.Form_sydaVia.印刷表示方法MI_Click(sender, e);
                    break;
                case "表示日時指定画面":
                    sydaVia.Form_sydaVia.表示日時指定ToolStripMenuItem_Click(sender, e);
                    break;
                case "縮尺指定画面":
                    sydaVia.Form_sydaVia.縮尺指定メニュー_Click(sender, e);
                    break;
                case "透過変更画面":
                    sydaVia.Form_sydaVia.透過率変更ToolStripMenuItem_Click(sender, e);
                    break;
                case "座標表示画面":
                    sydaVia.Form_sydaVia.座標表示ToolStripMenuItem_Click(sender, e);
                    break;
                case "データ入力":
                    sydaVia.Form_sydaVia.データ入力ToolStripMenuItem_Click(sender, e);
                    break;
                case "テキスト入力":
                    sydaVia.Form_sydaVia.テキスト入力TSMI_Click(sender, e);
                    break;
                // This label calls 基点表示ToolStripMenuItem_Click, another case where the handler
                // name differs from the label.
                case "データ変更":
                    sydaVia.Form_sydaVia.基点表示ToolStripMenuItem_Click(sender, e);
                    break;
                case "線変更":
                    sydaVia.Form_sydaVia.業務線変更_Click(sender, e);
                    break;
                case "テキスト変更":
                    sydaVia.Form_sydaVia.業務テキスト変更TSMI_Click(sender, e);
                    break;
                case "位置変更":
                    sydaVia.Form_sydaVia.業務位置変更TSMI_Click(sender, e);
                    break;
                case "表入力":
                    sydaVia.Form_sydaVia.表入力TSMI_Click(sender, e);
                    break;
                case "背景入力":
                    sydaVia.Form_sydaVia.背景入力MI_Click(sender, e);
                    break;
                case "背景変更":
                    sydaVia.Form_sydaVia.背景変更ToolStripMenuItem_Click(sender, e);
                    break;
                case "背景塗潰し":
                    sydaVia.Form_sydaVia.背景塗潰しTSMI_Click(sender, e);
                    break;
                case "背景一括削除":
                    sydaVia.Form_sydaVia.背景一括削除ToolStripMenuItem_Click(sender, e);
                    break;
                case "変更":
                    sydaVia.Form_sydaVia.変更TSMI_Click(sender, e);
                    break;
                case "検索":
                    sydaVia.Form_sydaVia.検索toolStripMenuItem_Click(sender, e);
                    break;
                case "ヘルプ":
                    sydaVia.Form_sydaVia.ヘルプTSMI_Click(sender, e);
                    break;
                case "バージョン情報":
                    sydaVia.Form_sydaVia.バージョン情報TSMI_Click(sender, e);
                    break;
                // A label with no case here is ignored, apart from the selection having already
                // been cleared.
                default:
                    break;
            }

        }

        /// <summary>
        /// When l.b_FOCUS移動 is true, moving the pointer over the list gives focus to the pop-up.
        /// Key presses then reach it, and Program through KeyPreview, without a click first.
        /// </summary>
        private void メニューLV_MouseEnter(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            if (l.b_FOCUS移動 == true)
            {
                this.Focus();
            }
        }





    }
}
