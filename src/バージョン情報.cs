using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Diagnostics;
using System.Numerics;

namespace sydaVia
{
    public class バージョン情報 : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label ヘルプ表示;
        private System.Windows.Forms.TextBox URLTB;
        private System.Windows.Forms.Label ヘルプ表示2;
        private System.Windows.Forms.ToolTip toolTip1;
        // Public scope
        /// <summary>フォーム最小値(幅)</summary>
        public int sc_Width_Min;
        /// <summary>フォーム最小値(高さ)</summary>
        public int sc_Height_Min;
        /// <summary>フォーム</summary>
        public static バージョン情報 s_Form_ヘルプ;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(バージョン情報));
            this.ヘルプ表示 = new System.Windows.Forms.Label();
            this.URLTB = new System.Windows.Forms.TextBox();
            this.ヘルプ表示2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ヘルプ表示
            // 
            this.ヘルプ表示.AutoSize = true;
            this.ヘルプ表示.Location = new System.Drawing.Point(13, 13);
            this.ヘルプ表示.Name = "ヘルプ表示";
            this.ヘルプ表示.Size = new System.Drawing.Size(34, 12);
            this.ヘルプ表示.TabIndex = 0;
            this.ヘルプ表示.Text = "ヘルプ";
            // 
            // URLTB
            // 
            this.URLTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.URLTB.Location = new System.Drawing.Point(18, 78);
            this.URLTB.Name = "URLTB";
            this.URLTB.ReadOnly = true;
            this.URLTB.Size = new System.Drawing.Size(114, 12);
            this.URLTB.TabIndex = 6;
            this.URLTB.Text = "http://www.sample-group.example/";
            this.URLTB.Click += new System.EventHandler(this.URLTB_Click);
            // 
            // ヘルプ表示2
            // 
            this.ヘルプ表示2.AutoSize = true;
            this.ヘルプ表示2.Location = new System.Drawing.Point(16, 107);
            this.ヘルプ表示2.Name = "ヘルプ表示2";
            this.ヘルプ表示2.Size = new System.Drawing.Size(34, 12);
            this.ヘルプ表示2.TabIndex = 7;
            this.ヘルプ表示2.Text = "ヘルプ";
            // 
            // バージョン情報
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(292, 217);
            this.Controls.Add(this.ヘルプ表示2);
            this.Controls.Add(this.URLTB);
            this.Controls.Add(this.ヘルプ表示);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "バージョン情報";
            this.Text = "バージョン情報";
            this.toolTip1.SetToolTip(this, "プログラムの管理情報です。\r\nキー操作の説明があります。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ヘルプ_FormClosed);
            this.Load += new System.EventHandler(this.ヘルプ_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.バージョン情報_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.バージョン情報_KeyUp);
            this.Resize += new System.EventHandler(this.バージョン情報_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>クラス</summary>
        public バージョン情報()
        {
            InitializeComponent();
        }
        #region メソッド

        /////////////////////////////////////////////////////////////////////////////
        /// <summary>読み込み</summary>
        /// <remarks>Form.Load=(Handles Me.Load)。　ヘルプを開いたとき発生</remarks>
        private void ヘルプ_Load(object sender, EventArgs e)
        {
            Program.L tp = Program.L.GetInstance();
            /////////////////////////////////////////////////////////////////////////////
            s_Form_ヘルプ = this;
            // The size at load becomes the minimum. Before Load runs both are 0, so Resize clamps
            // nothing.
            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;
            // Keep the top edge below the main form's caption, border and menu strip, so the title
            // bar is never hidden under them. For example, with a border of 4, a caption of 23 and
            // a menu of 24, a top of 10 is moved down to 51.
            if (Location.Y < SystemInformation.FrameBorderSize.Height +
                                          SystemInformation.CaptionHeight + tp.s_size_メニューTS.Height)
            {
                Location = new System.Drawing.Point(Location.X,
                                   SystemInformation.FrameBorderSize.Height +
                                   SystemInformation.CaptionHeight + tp.s_size_メニューTS.Height);
            }
            /////////////////////////////////////////////////////////////////////////////
            Owner = sydaVia.Form_sydaVia;//常に呼び出し元の前面
            // The leading spaces align the text, and "\n" gives line breaks in the label.
            ヘルプ表示.Text= "                                   myExpコンソーシアム";
            ヘルプ表示.Text += "\n\nsydaVia-003\n\n　　2013年8月24日　作成";
            ヘルプ表示2.Text = " Ctrl+範囲指定:データ表示";
            ヘルプ表示2.Text += "\n Shift:座標表示 Shift+範囲指定:選択範囲ズームアップ";
            ヘルプ表示2.Text += "\n Shift+座標指定:垂線";
            ヘルプ表示2.Text += "\n Alt+範囲指定:印刷範囲/背景一括削除";
            ヘルプ表示2.Text += "\n Alt+座標指定:水平線";
            ヘルプ表示2.Text += "\n Shift+Alt+ダブルクリック:終点結合";
            ヘルプ表示2.Text += "\n F1:閉面塗潰し";
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>閉じる</summary>
        /// <remarks>Form.FormClosed=(Handles Me.FormClosed)。　ヘルプを閉じたとき発生</remarks>
        private void ヘルプ_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clear the main form's flag so it knows this form is no longer shown.
            sydaVia.Form_sydaVia.s_ヘルプ_show = false;
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>サイズ変更</summary>
        /// <remarks>Form.Resize=(Handles Me.Resize)。　ヘルプのサイズを変更したとき発生</remarks>
        private void バージョン情報_Resize(object sender, System.EventArgs e)
        {
            // Setting Width or Height here raises Resize again. The second pass does nothing
            // because the size is then at the minimum.
            if (this.Width < sc_Width_Min)
            {
                this.Width = sc_Width_Min;
            }
            if (this.Height < sc_Height_Min)
            {
                this.Height = sc_Height_Min;
            }
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>キー</summary>
        /// <remarks>Form.KeyDown=(Handles Me.KeyDown)。　ヘルプでキー入力したとき発生</remarks>
        private void バージョン情報_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so the form sees keys before its controls. They are passed on so
            // the main shortcuts still work while this form has focus.
            Program.KeyDown(e);
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <remarks>Form.バージョン情報_KeyUp=(Handles Me.KeyUp)。。　ヘルプでキーを放したとき発生</remarks>
        private void バージョン情報_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>URLのホームページを開く</summary>
        private void URLTB_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"http://www.sample-group.example");
        }
        #endregion

    }
}
