/*
 * A small always-on-top dialog lets the user pick a date, or a date and time, for whichever parent
 * form opened it, with the parent chosen by the number in s_link. The caller sets s_link, the
 * matching parent field, s_location, s_item and s_日時 before showing it. Load reads that parent's
 * s_datetime string into the picker, and the confirm button writes the picker text back to the
 * same parent's s_datetime and then closes. The switch button toggles between the date-time and
 * date-only formats, and key events are passed on to Program's shared handlers.
 */
using System;
using System.Windows.Forms;

namespace sydaVia
{
    public class 日時選択 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker 日時刻選択;
        private System.Windows.Forms.Button 日時選択確定;
        private System.Windows.Forms.Button キャンセル;
        private System.Windows.Forms.Button 切替;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Assigned in Load, so it refers to the most recently loaded instance of this dialog.
        /// </summary>
        public static 日時選択 s_Form_日時選択;          //このフォームのインスタンス作成

        public System.Drawing.Point s_location;          //親画面上に日時選択画面を表示する座標

        /// <summary>
        /// Expected to be 1 to 12, each choosing one of the parent fields below. Any other value
        /// makes Load leave the picker at its default and makes confirm write nothing back.
        /// </summary>
        public int s_link;                               //呼び出した親画面を識別
        public string s_item;                            //呼び出した親画面の項目名

        public bool s_日時;                               //日時入力は true、日付入力は false

        /// <summary>
        /// Only the field that matches s_link is read and written. It must be set, or Load and
        /// confirm throw a NullReferenceException.
        /// </summary>
        public データ入力 s_データ入力;
        public データ変更 s_データ変更;
        public 表示日時指定 s_表示日時指定;
        public 背景変更 s_背景変更;
        public 背景入力 s_背景データ入力;
        public 対象者登録 s_対象者登録;
        public 支援者登録 s_支援者登録;
        public 対象者変更 s_対象者変更;
        public 支援者変更 s_支援者変更;
        public 住居塗潰し s_住居塗潰し;
        public 助け合いマップ登録 s_助け合いマップ登録;
        public 助け合いマップ変更 s_助け合いマップ変更;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(日時選択));
            this.日時刻選択 = new System.Windows.Forms.DateTimePicker();
            this.日時選択確定 = new System.Windows.Forms.Button();
            this.キャンセル = new System.Windows.Forms.Button();
            this.切替 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // 日時刻選択
            // 
            this.日時刻選択.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.日時刻選択.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.日時刻選択.Location = new System.Drawing.Point(8, 6);
            this.日時刻選択.Name = "日時刻選択";
            this.日時刻選択.ShowUpDown = true;
            this.日時刻選択.Size = new System.Drawing.Size(141, 19);
            this.日時刻選択.TabIndex = 3;
            this.toolTip1.SetToolTip(this.日時刻選択, "・日時を選択/入力します。");
            // 
            // 日時選択確定
            // 
            this.日時選択確定.Location = new System.Drawing.Point(111, 31);
            this.日時選択確定.Name = "日時選択確定";
            this.日時選択確定.Size = new System.Drawing.Size(43, 23);
            this.日時選択確定.TabIndex = 5;
            this.日時選択確定.Text = "確定";
            this.toolTip1.SetToolTip(this.日時選択確定, "・日時の値を設定して戻ります。");
            this.日時選択確定.UseVisualStyleBackColor = true;
            this.日時選択確定.Click += new System.EventHandler(this.日時選択確定_Click);
            // 
            // キャンセル
            // 
            this.キャンセル.Location = new System.Drawing.Point(49, 31);
            this.キャンセル.Name = "キャンセル";
            this.キャンセル.Size = new System.Drawing.Size(60, 23);
            this.キャンセル.TabIndex = 6;
            this.キャンセル.Text = "キャンセル";
            this.toolTip1.SetToolTip(this.キャンセル, "・日時の値を設定せずに戻ります。");
            this.キャンセル.UseVisualStyleBackColor = true;
            this.キャンセル.Click += new System.EventHandler(this.キャンセル_Click);
            // 
            // 切替
            // 
            this.切替.Location = new System.Drawing.Point(7, 31);
            this.切替.Name = "切替";
            this.切替.Size = new System.Drawing.Size(40, 23);
            this.切替.TabIndex = 7;
            this.切替.Text = "切替";
            this.toolTip1.SetToolTip(this.切替, "・日時の表示方法を切り替えます。");
            this.切替.UseVisualStyleBackColor = true;
            this.切替.Click += new System.EventHandler(this.切替_Click);
            // 
            // 日時選択
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(157, 58);
            this.Controls.Add(this.切替);
            this.Controls.Add(this.キャンセル);
            this.Controls.Add(this.日時選択確定);
            this.Controls.Add(this.日時刻選択);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "日時選択";
            this.Text = "日時選択";
            this.toolTip1.SetToolTip(this, "・日時を指定します。\r\n・キャンセルすると日時はクリアされます。");
            this.Load += new System.EventHandler(this.日時選択_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.日時選択_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.日時選択_KeyUp);
            this.ResumeLayout(false);
        }

        public 日時選択()
        {
            InitializeComponent();
        }

        private void 日時選択_Load(object sender, EventArgs e)
        {
            Program.DATE DATE = new Program.DATE();
            Program.L L = Program.L.GetInstance();

            s_Form_日時選択 = this;
            TopMost = true;          //常時表示

            Location = s_location;
            // Keeps the dialog below the title bar and the menu strip. The lowest allowed Y is
            // frame border height plus caption height plus the shared menu strip height, so with 4
            // + 23 + 25 the minimum is 52, and a requested Y of 30 moves to 52 while X stays the
            // same.
            if (Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height)
            {
                Location = new System.Drawing.Point(Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + L.s_size_メニューTS.Height);
            }

            // Applies the format for the current s_日時 before any text is put into the picker.
            set_日時();

            this.Text = s_item;

            switch (s_link)
            {
                case 1: DATE.MOJI = s_データ入力.s_datetime; break;
                case 2: DATE.MOJI = s_データ変更.s_datetime; break;
                case 3: DATE.MOJI = s_表示日時指定.s_datetime; break;
                case 4: DATE.MOJI = s_背景変更.s_datetime; break;
                case 5: DATE.MOJI = s_背景データ入力.s_datetime; break;
                case 6: DATE.MOJI = s_対象者登録.s_datetime; break;
                case 7: DATE.MOJI = s_支援者登録.s_datetime; break;
                case 8: DATE.MOJI = s_対象者変更.s_datetime; break;
                case 9: DATE.MOJI = s_支援者変更.s_datetime; break;
                case 10: DATE.MOJI = s_住居塗潰し.s_datetime; break;
                case 11: DATE.MOJI = s_助け合いマップ登録.s_datetime; break;
                case 12: DATE.MOJI = s_助け合いマップ変更.s_datetime; break;
            }

            // The shared flag is false while the parent's string is checked and is left true
            // afterwards.
            L.b_日付入力中 = false;
            // The picker text is replaced only when INP_DATE_CHECK returns null; otherwise the
            // picker keeps its current value.
            if (DATE.INP_DATE_CHECK() == null)
            {
                日時刻選択.Text = DATE.MOJI;
            }
            L.b_日付入力中 = true;
        }

        //キー入力による状態変化
        //本フォーム上で何らかのキー押下が続くと  KeyDown が何度も発生
        //一方  KeyUp による状態変化は、初回押下時の１回しか発生しない
        private void 日時選択_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so these handlers also fire for keys pressed while a child
            // control has focus.
            Program.KeyDown(e);
        }

        private void 日時選択_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// Date-time mode shows seconds and uses spin buttons; date-only mode drops the time and
        /// uses the drop-down calendar.
        /// </summary>
        private void set_日時()
        {
            if (s_日時)
            {
                日時刻選択.CustomFormat = "yyyy/MM/dd HH:mm:ss";
                日時刻選択.ShowUpDown = true;
            }
            else
            {
                日時刻選択.CustomFormat = "yyyy/MM/dd";
                日時刻選択.ShowUpDown = false;
            }
        }

        private void 日時選択確定_Click(object sender, EventArgs e)
        {
            if (s_日時)
            {
                switch (s_link)
                {
                    case 1: s_データ入力.s_datetime = 日時刻選択.Text; break;
                    case 2: s_データ変更.s_datetime = 日時刻選択.Text; break;
                    case 3: s_表示日時指定.s_datetime = 日時刻選択.Text; break;
                    case 4: s_背景変更.s_datetime = 日時刻選択.Text; break;
                    case 5: s_背景データ入力.s_datetime = 日時刻選択.Text; break;
                    case 6: s_対象者登録.s_datetime = 日時刻選択.Text; break;
                    case 7: s_支援者登録.s_datetime = 日時刻選択.Text; break;
                    case 8: s_対象者変更.s_datetime = 日時刻選択.Text; break;
                    case 9: s_支援者変更.s_datetime = 日時刻選択.Text; break;
                    case 10: s_住居塗潰し.s_datetime = 日時刻選択.Text; break;
                    case 11: s_助け合いマップ登録.s_datetime = 日時刻選択.Text; break;
                    case 12: s_助け合いマップ変更.s_datetime = 日時刻選択.Text; break;
                }
            }
            else
            {
                switch (s_link)
                {
                    // Date-only text gets a midnight time added, so the parent always receives the
                    // "yyyy/MM/dd HH:mm:ss" shape: "yyyy/MM/dd" becomes "yyyy/MM/dd 00:00:00".
                    case 1: s_データ入力.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 2: s_データ変更.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 3: s_表示日時指定.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 4: s_背景変更.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 5: s_背景データ入力.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 6: s_対象者登録.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 7: s_支援者登録.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 8: s_対象者変更.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 9: s_支援者変更.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 10: s_住居塗潰し.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 11: s_助け合いマップ登録.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                    case 12: s_助け合いマップ変更.s_datetime = 日時刻選択.Text + " 00:00:00"; break;
                }
            }
            Close();
        }

        private void キャンセル_Click(object sender, EventArgs e)
        {
            // Closes without touching the parent's s_datetime, which keeps whatever value it had.
            Close();
        }

        private void 切替_Click(object sender, EventArgs e)
        {
            // Only the format and spin-button style change here; the picker's underlying value is
            // kept across the toggle.
            if (s_日時)
            {
                s_日時 = false;
            }
            else
            {
                s_日時 = true;
            }
            set_日時();
            Invalidate();
        }
    }
}
