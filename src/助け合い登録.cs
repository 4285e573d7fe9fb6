/*
 * Binds the display and environment settings held in the Program.L singleton to this settings form
 * in both directions. On Load the stored values are copied into the check boxes, radio buttons,
 * line-type combo boxes, width text boxes and colour labels while s_first is true. Each control's
 * change handler then writes its value back into the singleton. Handlers that test s_first only
 * set b_inifile_change and redraw the main form through Form_sydaVia.all_disp once loading has
 * finished, so filling the controls does not count as an edit. On close the main form's static
 * reference to this window is cleared.
 */
using System;
using System.Windows.Forms;

namespace sydaVia
{
    /// <summary>
    /// ふれ合い登録クラスの定義
    /// </summary>
    public partial class 助け合い登録 : Form
    {
        /// <summary>
        /// 当フォームのクラスオブジェクトの格納
        /// </summary>
        public static 助け合い登録 s_Form_助け合い登録;

        /// <summary>
        /// フォーム読み込みの条件指定 [true:条件指定中/false:条件指定終了]
        /// ※登録時はfalse
        /// </summary>
        public bool s_first = true;

        /// <summary>
        /// 助け合い登録クラスの定義
        /// </summary>
        public 助け合い登録()
        {
            // The designer setup wires every change handler here, before Load runs, so the values
            // Load assigns later raise those handlers; s_first is what keeps most of them from
            // counting as user edits.
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時のイベント処理
        /// </summary>
        private void ふれ合い登録_Load(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド
           
            // Publishes this instance through the static field before any control is filled.
            s_Form_助け合い登録 = this;

            // Index 0 to 3 selects 氏名, 絵文字, アイコン or 画像; any other value matches no case and leaves
            // every radio button unchecked, as the designer creates them. Checking a button raises
            // its CheckedChanged, which reaches Set_助け合い表示方法 and all_disp even though s_first is
            // still true.
            switch (program.i_助け合い表示方法)
            {
                case 0:
                    this.氏名RB.Checked = true;
                    break;
                case 1:
                    this.絵文字RB.Checked = true;
                    break;
                case 2:
                    this.アイコンRB.Checked = true;
                    break;
                case 3:
                    this.画像RB.Checked = true;
                    break;
            }
            // The designer default is checked, so this raises 中央線表示CB_CheckedChanged only when the
            // stored value is false.
            this.中央線表示CB.Checked = program.b_中央線;

            // Disabling the group box disables every control inside it, but those controls are
            // still filled below, so the stored values stay visible.
            if (program.st_業務 == "助け合い")
            {
                this.助け合いマップGB.Enabled = true;
            }
            else
            {
                this.助け合いマップGB.Enabled = false;
            }

            // The four show check boxes default to checked in the designer, so their handlers,
            // which call all_disp without testing s_first, fire here only for stored false values.
            this.対象者CB.Checked = program.b_対象者;
            // The stored line-type index must lie in -1 to 4 to match the five combo items;
            // ComboBox.SelectedIndex throws ArgumentOutOfRangeException for anything else.
            this.対象者線種CB.SelectedIndex = program.i_対象者線種;
            // Assigning the text runs 線幅TB_TextChanged, which checks the 1 to 20 range and stores
            // the same value back; a stored width outside that range shows the error box during
            // load.
            this.対象者線幅TB.Text = Convert.ToString(program.i_対象者線幅);
            this.対象者L.ForeColor = program.c_対象者;
            // The background is computed by Program.Reverse_Color from the chosen colour and the
            // system control colour; each colour-dialog handler repeats the same pairing after a
            // change.
            this.対象者L.BackColor = Program.Reverse_Color( 対象者L.ForeColor , System.Drawing.SystemColors.Control );

            this.支援者CB.Checked = program.b_支援者;
            this.支援者線種CB.SelectedIndex = program.i_支援者線種;
            this.支援者線幅TB.Text = Convert.ToString(program.i_支援者線幅);
            this.支援者L.ForeColor = program.c_支援者;
            this.支援者L.BackColor = Program.Reverse_Color( 支援者L.ForeColor, System.Drawing.SystemColors.Control );

            this.結合線CB.Checked = program.b_結合線;
            this.結合線線種CB.SelectedIndex = program.i_結合線線種;
            this.結合線線幅TB.Text = Convert.ToString(program.i_結合線線幅);
            this.結合線L.ForeColor = program.c_結合線;
            this.結合線L.BackColor = Program.Reverse_Color(結合線L.ForeColor, System.Drawing.SystemColors.Control);

            // These default to unchecked, so their handlers run here only for stored true values,
            // applying Set_メニュー while s_first still holds back the redraw and the change flag.
            this.上部メニューCB.Checked = program.b_ツールメニュー;
            this.業務メニューCB.Checked = program.b_業務メニュー;
            this.和歴入力CB.Checked = program.b_和歴入力;
            this.EXCEL連携CB.Checked = program.b_EXCEL連携;

            // This label's caption comes from st_まとめ役名, unlike the other three colour labels,
            // whose text is fixed in the designer.
            this.まとめ役表示色L.Text = program.st_まとめ役名;
            this.まとめ役CB.Checked = program.b_まとめ役;
            this.まとめ役線種CB.SelectedIndex = program.i_まとめ役線種;
            this.まとめ役線幅TB.Text = Convert.ToString(program.i_まとめ役線幅);
            this.まとめ役表示色L.ForeColor = program.c_まとめ役;
            this.まとめ役表示色L.BackColor = Program.Reverse_Color(まとめ役表示色L.ForeColor, System.Drawing.SystemColors.Control);

            // Cleared last so every handler raised by the assignments above still sees the loading
            // state.
            s_first = false;
 
        }

        /// <summary>
        /// フォームクローズ時のイベント処理
        /// </summary>
        private void ふれ合い登録_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the main form's static reference to this window when it closes.
            sydaVia.Form_sydaVia.s_form_助け合い登録 = null;
        }

        /// <summary>
        /// 上部メニューチェック時の処理
        /// </summary>
        private void 上部メニューCB_CheckedChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            // Set_メニュー is applied on every change, including during load, so the menus follow the
            // stored flag; the change flag and the full redraw happen only after load.
            program.b_ツールメニュー = this.上部メニューCB.Checked;
            sydaVia.Form_sydaVia.Set_メニュー();
            if (!s_first)
            {
                program.b_inifile_change = true;
                sydaVia.Form_sydaVia.all_disp();
            }
        }

        /// <summary>
        /// 業務メニューチェック時の処理
        /// </summary>
        private void 業務メニュー_CheckedChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            program.b_業務メニュー = this.業務メニューCB.Checked;
            sydaVia.Form_sydaVia.Set_メニュー();
            if (!s_first)
            {
                program.b_inifile_change = true;
                sydaVia.Form_sydaVia.all_disp();
            }
        }
        /// <summary>
        /// 和歴入力チェック時の処理
        /// </summary>
        private void 和歴入力CB_CheckedChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            program.b_和歴入力 = this.和歴入力CB.Checked;
            sydaVia.Form_sydaVia.Set_メニュー();
            if (!s_first)
            {
                program.b_inifile_change = true;
                sydaVia.Form_sydaVia.all_disp();
            }
        }

        /// <summary>
        /// ExcelCB_CheckedChanged
        /// </summary>
        private void EXCEL連携CB_CheckedChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            // Only the flag is stored: b_inifile_change is not set and nothing is redrawn.
            program.b_EXCEL連携 = this.EXCEL連携CB.Checked;
        }



        /// <summary>
        /// 氏名RBチェック時の処理
        /// </summary>
        private void 氏名RB_CheckedChanged(object sender, EventArgs e)
        {
            // All four radio handlers share Set_助け合い表示方法, which reads the buttons directly instead
            // of using the sender.
            Set_助け合い表示方法();
        }

        /// <summary>
        /// 絵文字RBチェック時の処理
        /// </summary>
        private void 絵文字RB_CheckedChanged(object sender, EventArgs e)
        {
            Set_助け合い表示方法();
        }

        /// <summary>
        /// アイコンRBチェック時の処理
        /// </summary>
        private void アイコンRB_CheckedChanged(object sender, EventArgs e)
        {
            Set_助け合い表示方法();
        }

        /// <summary>
        /// 画像RBチェック時の処理
        /// </summary>
        private void 画像RB_CheckedChanged(object sender, EventArgs e)
        {
            Set_助け合い表示方法();
        }

        /// <summary>
        /// 助け合い表示方法の指定
        /// </summary>
        private void Set_助け合い表示方法()
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            // A radio switch raises CheckedChanged on both the button that lost the check and the
            // one that gained it, so this method can run twice for one switch; each run stores the
            // index of whichever button is checked at that moment and redraws, and writes nothing
            // if none is checked. There is no s_first test here and b_inifile_change is not set.
            if (this.氏名RB.Checked)
            {
                program.i_助け合い表示方法 = 0;
                sydaVia.Form_sydaVia.all_disp();
            }
            if (this.絵文字RB.Checked)
            {
                program.i_助け合い表示方法 = 1;
                sydaVia.Form_sydaVia.all_disp();
            }
            if (this.アイコンRB.Checked)
            {
                program.i_助け合い表示方法 = 2;
                sydaVia.Form_sydaVia.all_disp();
            }
            if (this.画像RB.Checked)
            {
                program.i_助け合い表示方法 = 3;
                sydaVia.Form_sydaVia.all_disp();
            }
        }

        /// <summary>
        /// 中央線表示CBチェック時の処理
        /// </summary>
        private void 中央線表示CB_CheckedChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            // Stores the centre-line flag, then reuses Set_助け合い表示方法 for its all_disp call; the
            // display index it writes back is the one already stored.
            program.b_中央線 = this.中央線表示CB.Checked;
            Set_助け合い表示方法();
        }


        /// <summary>
        /// 対象者線種CBの処理
        /// </summary>
        private void 対象者線種CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド
            // -1 means no item is selected; returning keeps the previously stored type instead of
            // saving -1.
            if (対象者線種CB.SelectedIndex == -1)
            {
                return;
            }
            // The index follows the combo's fixed item order: 0 実線, 1 点線, 2 破線, 3 一点鎖線, 4 二点鎖線.
            program.i_対象者線種 = this.対象者線種CB.SelectedIndex;
            if (!s_first)
            {
                program.b_inifile_change = true;
                sydaVia.Form_sydaVia.all_disp();
            }
        }

        /// <summary>
        /// 線幅TB変更時の処理
        /// </summary>
        private void 線幅TB_TextChanged(object sender, EventArgs e)
        {
            int i_value;
            Program.L program = Program.L.GetInstance();//特異メソッド

            try
            {
                // Blank text is ignored so the box can be cleared while retyping; the stored width
                // keeps its last accepted value.
                if (this.対象者線幅TB.Text.Trim() == "")
                {
                    return;
                }
                else
                {
                    // Runs on every keystroke: typing 15 stores 1 and then 15, while typing 25
                    // stores 2 and then rejects 25, leaving 2 stored. Non-numeric or overflowing
                    // text throws and lands in the catch.
                    i_value = Convert.ToInt32(this.対象者線幅TB.Text);
                    // The accepted range is 1 to 20 inclusive; a rejected value is never written
                    // to the singleton.
                    if (i_value < 1 || i_value > 20)
                    {
                        MessageBox.Show("対象者線幅(1～20)以外です。", "エラー");
                        return;
                    }
                    program.i_対象者線幅 = i_value;
                    if (!s_first)
                    {
                        program.b_inifile_change = true;
                        sydaVia.Form_sydaVia.all_disp();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message includes the exception text; the stored width is left unchanged.
                MessageBox.Show("対象者線幅(1～20)以外です。" + ex, "エラー");
                return;
            }
        }

        /// <summary>
        /// 対象者表示色L
        /// </summary>
        private void 対象者表示色L_MouseClick(object sender, MouseEventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド
            // The dialog opens on the current colour; Cancel leaves the colour, the label and the
            // change flag untouched, and the using block disposes the dialog either way.
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = program.c_対象者;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    program.c_対象者 = dlg.Color;
                    対象者L.ForeColor = program.c_対象者;
                    対象者L.BackColor = Program.Reverse_Color(対象者L.ForeColor, System.Drawing.SystemColors.Control);
                    // No s_first test is needed, since only a mouse click on the label raises this
                    // handler.
                    program.b_inifile_change = true;
                    sydaVia.Form_sydaVia.all_disp();
                }
            }
        }

        /// <summary>
        /// 支援者線種CBの処理
        /// </summary>
        private void 支援者線種CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド
            if (支援者線種CB.SelectedIndex == -1)
            {
                return;
            }
            // Same handling as the 対象者 line type, writing i_支援者線種 instead.
            program.i_支援者線種 = this.支援者線種CB.SelectedIndex;
            if (!s_first)
            {
                program.b_inifile_change = true;
                sydaVia.Form_sydaVia.all_disp();
            }
        }

        /// <summary>
        /// 支援者線幅TB変更時の処理
        /// </summary>
        private void 支援者線幅TB_TextChanged(object sender, EventArgs e)
        {
            int i_value;
            Program.L program = Program.L.GetInstance();//特異メソッド

            try
            {
                // Same blank, range and catch rules as 線幅TB_TextChanged, applied to the 支援者 width.
                if (this.支援者線幅TB.Text.Trim() == "")
                {
                    return;
                }
                else
                {
                    i_value = Convert.ToInt32(this.支援者線幅TB.Text);
                    if (i_value < 1 || i_value > 20)
                    {
                        MessageBox.Show("支援者線幅(1～20)以外です。", "エラー");
                        return;
                    }
                    program.i_支援者線幅 = i_value;
                    if (!s_first)
                    {
                        program.b_inifile_change = true;
                        sydaVia.Form_sydaVia.all_disp();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("支援者線幅(1～20)以外です。" + ex, "エラー");
                return;
            }
        }

        /// <summary>
        /// 支援者表示色L
        /// </summary>
        private void 支援者表示色L_MouseClick(object sender, MouseEventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド
            using (ColorDialog dlg = new ColorDialog())
            {
                // Same dialog flow as 対象者表示色L_MouseClick, for c_支援者 and its label.
                dlg.Color = program.c_支援者;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    program.c_支援者 = dlg.Color;
                    支援者L.ForeColor = program.c_支援者;
                    支援者L.BackColor = Program.Reverse_Color(支援者L.ForeColor, System.Drawing.SystemColors.Control);
                    program.b_inifile_change = true;
                    sydaVia.Form_sydaVia.all_disp();
                }
            }
        }

        /// <summary>
        /// 結合線線種CBの処理
        /// </summary>
        private void 結合線線種CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド
            if (結合線線種CB.SelectedIndex == -1)
            {
                return;
            }
            // Unlike the 対象者 and 支援者 line types, this stores the index and redraws even while
            // s_first is true, and leaves b_inifile_change unset.
            program.i_結合線線種 = this.結合線線種CB.SelectedIndex;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// 結合線線幅TB変更時の処理
        /// </summary>
        private void 結合線線幅TB_TextChanged(object sender, EventArgs e)
        {
            int i_value;
            Program.L program = Program.L.GetInstance();//特異メソッド

            try
            {
                // Same blank, range and catch rules as the other width boxes, applied to i_結合線線幅.
                if (this.結合線線幅TB.Text.Trim() == "")
                {
                    return;
                }
                else
                {
                    i_value = Convert.ToInt32(this.結合線線幅TB.Text);
                    if (i_value < 1 || i_value > 20)
                    {
                        MessageBox.Show("結合線線幅(1～20)以外です。", "エラー");
                        return;
                    }
                    program.i_結合線線幅 = i_value;
                    if (!s_first)
                    {
                        program.b_inifile_change = true;
                        sydaVia.Form_sydaVia.all_disp();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("結合線線幅(1～20)以外です。" + ex, "エラー");
                return;
            }
        }

        /// <summary>
        /// 結合線表示色L
        /// </summary>
        private void 結合線表示色L_MouseClick(object sender, MouseEventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド
            using (ColorDialog dlg = new ColorDialog())
            {
                // Same dialog flow as the other colour labels, for c_結合線.
                dlg.Color = program.c_結合線;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    program.c_結合線 = dlg.Color;
                    結合線L.ForeColor = program.c_結合線;
                    結合線L.BackColor = Program.Reverse_Color(結合線L.ForeColor, System.Drawing.SystemColors.Control);
                    program.b_inifile_change = true;
                    sydaVia.Form_sydaVia.all_disp();
                }
            }
        }

        /// <summary>
        /// 対象者表示CB
        /// </summary>
        private void 対象者CB_CheckedChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            // The show check boxes store their flag and redraw at once, with no s_first test and
            // without setting b_inifile_change.
            program.b_対象者 = this.対象者CB.Checked;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// 支援者表示CB
        /// </summary>
        private void 支援者CB_CheckedChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            program.b_支援者 = this.支援者CB.Checked;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// 結合線表示CB
        /// </summary>
        private void 結合線CB_CheckedChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            program.b_結合線 = this.結合線CB.Checked;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// まとめ役表示色Lの処理
        /// </summary>
        private void まとめ役表示色L_MouseClick(object sender, MouseEventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド
            using (ColorDialog dlg = new ColorDialog())
            {
                // Same dialog flow as the other colour labels, for c_まとめ役.
                dlg.Color = program.c_まとめ役;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    program.c_まとめ役 = dlg.Color;
                    まとめ役表示色L.ForeColor = program.c_まとめ役;
                    まとめ役表示色L.BackColor = Program.Reverse_Color(まとめ役表示色L.ForeColor, System.Drawing.SystemColors.Control);
                    program.b_inifile_change = true;
                    sydaVia.Form_sydaVia.all_disp();
                }
            }
        }

        /// <summary>
        /// まとめ役CBの処理
        /// </summary>
        private void まとめ役CB_CheckedChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド

            // Same pattern as the other show check boxes, for b_まとめ役.
            program.b_まとめ役 = this.まとめ役CB.Checked;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// まとめ役線種CBの処理
        /// </summary>
        private void まとめ役線種CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L program = Program.L.GetInstance();//特異メソッド
            if (まとめ役線種CB.SelectedIndex == -1)
            {
                return;
            }
            // Like 結合線線種CB, this redraws regardless of s_first and does not set b_inifile_change.
            program.i_まとめ役線種 = this.まとめ役線種CB.SelectedIndex;
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// まとめ役線幅TB変更時の処理
        /// </summary>
        private void まとめ役線幅TB_TextChanged(object sender, EventArgs e)
        {
            int i_value;
            Program.L program = Program.L.GetInstance();//特異メソッド

            try
            {
                if (this.まとめ役線幅TB.Text.Trim() == "")
                {
                    return;
                }
                else
                {
                    // Checked against the same 1 to 20 rule; a value accepted during load is
                    // stored without marking a change or redrawing.
                    i_value = Convert.ToInt32(this.まとめ役線幅TB.Text);
                    if (i_value < 1 || i_value > 20)
                    {
                        MessageBox.Show("まとめ役線幅(1～20)以外です。", "エラー");
                        return;
                    }
                    program.i_まとめ役線幅 = i_value;
                    if (!s_first)
                    {
                        program.b_inifile_change = true;
                        sydaVia.Form_sydaVia.all_disp();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("まとめ役線幅(1～20)以外です。" + ex, "エラー");
                return;
            }
        }

    }
}
