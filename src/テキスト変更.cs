/*
 * Edits the text lines attached to one selected record: an input record in l.al_DATA or a
 * background record in l.al_DISP, chosen by s_入力 and located by s_pos. The working lines live in
 * s_al, and s_no is the 1-based line being shown. Enter in the text box inserts, overwrites or
 * appends a line by its NO, typing writes straight into the current line, and the previous and
 * next buttons move s_no. Each of these calls Invalidate, and the Paint handler then rebuilds the
 * labels, fonts, colours and NO box from that state. The change button compares s_al and the
 * detail settings in s_inp with the stored record; only when they differ does it store a rebuilt
 * copy and queue recovery data. The delete button removes the whole record and shifts the
 * positions of the records after it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using System.Management; // .Net Reference

namespace sydaVia
{
    /// <summary>
    /// テキスト変更のフォームです。
    /// </summary>
    public partial class テキスト変更 : Form
    {
        #region デザイナ

        // フォームサイズ変更用
        public int sc_Width_Min;
        /// <summary>
        /// Both minimums are the size the form has when Load runs, and the Resize handler never
        /// lets the form shrink below them.
        /// </summary>
        public int sc_Height_Min;

        /// <summary>
        /// テキスト変更のインスタンス
        /// </summary>
        public static テキスト変更 s_Form_テキスト変更;

        #endregion デザイナ

        #region 共用変数

        /// <summary>
        /// テキスト変更処理か。入力か背景か
        /// </summary>
        public bool s_入力;   // true = 入力 false = 背景

        /// <summary>
        /// テキスト変更データの位置
        /// </summary>
        public int s_pos = -1; // テキスト変更データ位置

        /// <summary>
        /// テキスト表示番号
        /// </summary>
        public int s_no;

        /// <summary>
        /// arraylist
        /// </summary>
        public ArrayList s_al = new ArrayList();

        /// <summary>
        /// TEXT構造体
        /// </summary>
        public Program.TEXT s_text = new Program.TEXT(); // テキスト設定データ

        /// <summary>
        /// テキスト変更入力構造体
        /// </summary>
        public Program.INP_DATA s_inp = new Program.INP_DATA();


        /// <summary>
        /// 変更した入力データ
        /// </summary>
        public Program.INP_DATA s_inp_旧;

        /// <summary>
        /// 変更した背景データ
        /// </summary>
        public Program.DISP_DATA s_disp_旧;

        /// <summary>
        /// 選択された絵文字
        /// </summary>
        public 絵文字選択 s_絵文字選択;

        /// <summary>
        /// 大きさ変更の為
        /// </summary>
        public string s_old_フォントサイズUD = "";

        #endregion 共用変数
        #region イベント

        /// <summary>
        /// テキスト変更画面のコンストラクタ
        /// </summary>
        /// <remarks>
        /// テキスト変更の初期設定
        /// </remarks>
        public テキスト変更()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時に呼び出されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキスト変更_Load(object sender, EventArgs e)
        {
            // The object from Program.L.GetInstance holds the record lists, font settings, screen
            // rectangles and flags that every handler in this form reads.
            Program.L l = Program.L.GetInstance();
            s_Form_テキスト変更 = this;
            // 親フォームの子フォームにする
            this.Owner = sydaVia.Form_sydaVia;
            this.TopMost = true;    // 最前面へ

            // フォームサイズの初期値を記録しておく
            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            // The form is placed inside the main window rectangle l.rc, right of the width of
            // l.s_size_業務TS and below the frame border, caption and menu strip height. Example:
            // l.rc.Left 100, border width 4 and toolbar width 60 give X = 164.
            this.Location = new System.Drawing.Point(l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width,
                                                    l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
            // With no emoji font in l.st_userfont the emoji button stays disabled. Paint
            // re-enables it under the same condition, and only for input records.
            if (l.st_userfont == "")
            {
                絵文字選択B.Enabled = false;
            }
        }

        /// <summary>
        /// 終了する時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキスト変更_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 終了したからnullにセット
            sydaVia.Form_sydaVia.s_form_テキスト変更 = null;
            // The main form's reference to this editor is cleared first, then all_disp redraws the
            // main view without it.
            sydaVia.Form_sydaVia.all_disp();
        }

        /// <summary>
        /// テキスト変更のサイズ設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキスト変更_Resize(object sender, EventArgs e)
        {
            // Width and height are clamped separately to the Load-time minimum. Growing the form
            // is not restricted.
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
        /// キー検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキスト変更_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses are handed to the shared Program.KeyDown; the KeyUp handler below does
            // the same for key release.
            Program.KeyDown(e);
        }

        /// <summary>
        /// キーアップ検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキスト変更_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }

        /// <summary>
        /// マウス検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキスト変更_MouseEnter(object sender, EventArgs e)
        {

            Program.L l = Program.L.GetInstance();
            // 「最前面へ」
            if (l.b_FOCUS移動)
            {
                // Focus is taken on mouse entry only when l.b_FOCUS移動 is set.
                this.Focus();
            }
        }

        /// <summary>
        /// テキスト変更画面の表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキスト変更_Paint(object sender, PaintEventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            // An s_pos of -1 means no record is selected. Only the label is cleared, and the
            // controls keep whatever state the last paint left.
            if (s_pos == -1)
            {
                this.変更データL.Text = "";
                return;
            }

            if (s_入力)
            {
                // The record is re-read from l.al_DATA on each paint with a selection, so s_inp_旧
                // holds the stored record at s_pos, not the edits held in s_al.
                s_inp_旧 = (Program.INP_DATA)l.al_DATA[s_pos];
                // The manage entry found through data_class supplies the display name MEISYO here,
                // and the font name, style and colour further down.
                Program.INP_MANAGE INP_MANAGE = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(s_inp_旧.data_class)];
                this.変更データL.Text = "入力データ：" + s_inp_旧.data_class + "(" + INP_MANAGE.MEISYO + ")";
                // The NO box, multi-line navigation and detailed settings are offered only for
                // input records; the background branch disables all of them.
                this.TEXTNO.Enabled = true;
                this.前テキスト.Enabled = true;
                this.次テキスト.Enabled = true;

                if (l.st_userfont != "")
                {
                    this.絵文字選択B.Enabled = true;
                }
                this.詳細設定B.Enabled = true;
            }
 
            else
            {
                // Background records come from l.al_DISP and their manage entries from
                // l.al_DISP_MANAGE, mirroring the input branch.
                s_disp_旧 = (Program.DISP_DATA)l.al_DISP[s_pos];
                Program.DISP_MANAGE DISP_MANAGE = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(s_disp_旧.data_class)];
                this.変更データL.Text = "背景データ：" + s_disp_旧.data_class + "(" + DISP_MANAGE.MEISYO + ")";
                this.TEXTNO.Enabled = false;
                this.前テキスト.Enabled = false;
                this.次テキスト.Enabled = false;
                this.絵文字選択B.Enabled = false;
                this.詳細設定B.Enabled = false;
            }

            // The count shown is the number of working lines in s_al, not the number of lines in
            // the stored record.
            件数.Text = "(件数:" + s_al.Count.ToString() + ")";

            // フォント変更
            if (l.b_テキスト入力フォント変更)
            {
                // フォントサイズ公開を開示しなくてはいけない
                if (this.フォントサイズUD.Visible == false)
                {
                    this.フォントサイズUD.Visible = true;
                }
                // In font change mode the size control is shown and set to the shared
                // l.s_TEXT_POINT, and the text box uses that size with the manage entry's font
                // name and style. Otherwise the control is hidden and a fixed 9-point size is
                // used.
                this.フォントサイズUD.Value = (decimal)l.s_TEXT_POINT;
                
                if (s_入力)
                {
                    Program.INP_MANAGE INP_MANAGE = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(s_inp_旧.data_class)];
                    // INIが優先
                    this.テキストTB.Font = new Font(INP_MANAGE.FONT_NAME, l.s_TEXT_POINT, INP_MANAGE.FONT_STYLE);
                    this.テキストTB.ForeColor = INP_MANAGE.brush.Color;
                }
                else
                {
                    Program.DISP_MANAGE DISP_MANAGE = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(s_disp_旧.data_class)];
                    this.テキストTB.Font = new Font(DISP_MANAGE.FONT_NAME, l.s_TEXT_POINT, DISP_MANAGE.FONT_STYLE);    // INIが優先
                    this.テキストTB.ForeColor = DISP_MANAGE.brush.Color;
                }

            }
            else
            {
                // フォントサイズ公開を開示しなくてはいけない
                if (this.フォントサイズUD.Visible == true)
                {
                    this.フォントサイズUD.Visible = false;
                }

                if (s_入力)
                {
                    Program.INP_MANAGE INP_MANAGE = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(s_inp_旧.data_class)];
                    // INIが優先
                    this.テキストTB.Font = new Font(INP_MANAGE.FONT_NAME, 9, INP_MANAGE.FONT_STYLE);
                    this.テキストTB.ForeColor = INP_MANAGE.brush.Color;
                }
                else
                {
                    Program.DISP_MANAGE DISP_MANAGE = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(s_disp_旧.data_class)];
                    this.テキストTB.Font = new Font(DISP_MANAGE.FONT_NAME, 9, DISP_MANAGE.FONT_STYLE);
                    this.テキストTB.ForeColor = DISP_MANAGE.brush.Color;
                }
            }

            // 初期設定値
            if (s_no != 0)
            {
                // An s_no past the last line means a new line is being typed. s_text.NO becomes 0,
                // so the NO box shows empty and Enter appends. Example: with three lines, s_no 4,
                // as the next button produces, takes this branch.
                if (s_no > s_al.Count)
                {
                    this.s_text.NO = 0;
                    this.NOラベル.ForeColor = System.Drawing.Color.Blue;
                    this.TEXTNO.ForeColor = System.Drawing.Color.Blue;
                    this.件数.ForeColor = System.Drawing.Color.Blue;
                    this.テキストTB.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    Program.TEXT text = (Program.TEXT)s_al[s_no - 1];
                    this.s_text.NO = text.NO;
                    this.s_text.VALUE = text.VALUE;
                    this.テキストTB.Text = this.s_text.VALUE;
                    // Blue marks a line that is new or differs from the stored record. The checks
                    // below switch to red when the stored record has the same text at the same
                    // position.
                    this.NOラベル.ForeColor = System.Drawing.Color.Blue;
                    this.TEXTNO.ForeColor = System.Drawing.Color.Blue;
                    this.件数.ForeColor = System.Drawing.Color.Blue;
                    this.テキストTB.ForeColor = System.Drawing.Color.Blue;

                    if (s_入力)
                    {
                        // The stored record may have fewer lines than s_al, so the comparison is
                        // made only when position s_no exists in its al_name.
                        if (s_inp_旧.al_name.Count >= s_no)
                        {
                            Program.TEXT text_旧 = (Program.TEXT)s_inp_旧.al_name[s_no - 1];
                            if (text_旧.VALUE == text.VALUE)
                            {
                                this.NOラベル.ForeColor = System.Drawing.Color.Red;
                                this.TEXTNO.ForeColor = System.Drawing.Color.Red;
                                this.件数.ForeColor = System.Drawing.Color.Red;
                                this.テキストTB.ForeColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                    else
                    {
                        if (s_disp_旧.al_name.Count >= s_no)
                        {
                            Program.TEXT text_旧 = (Program.TEXT)s_disp_旧.al_name[s_no - 1];
                            if (text_旧.VALUE == text.VALUE)
                            {
                                this.NOラベル.ForeColor = System.Drawing.Color.Red;
                                this.TEXTNO.ForeColor = System.Drawing.Color.Red;
                                this.件数.ForeColor = System.Drawing.Color.Red;
                                this.テキストTB.ForeColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                }
            }
            else
            {
                // An s_no of 0 means no line has been chosen yet, and everything is shown in red.
                this.NOラベル.ForeColor = System.Drawing.Color.Red;
                this.TEXTNO.ForeColor = System.Drawing.Color.Red;
                this.件数.ForeColor = System.Drawing.Color.Red;
                this.テキストTB.ForeColor = System.Drawing.Color.Red;
            }

            // A NO of 0 shows as an empty NO box. TEXTNO_TextChanged and the Enter handler treat
            // an empty box as automatic numbering.
            if (s_text.NO == 0)
            {
                this.TEXTNO.Text = "";
            }
            else
            {
                this.TEXTNO.Text = s_text.NO.ToString();
            }
            // フォントサイズUD_ValueChanged validates the control's text only when it differs from the
            // text recorded here after the last paint.
            s_old_フォントサイズUD = this.フォントサイズUD.Text;
        }

        /// <summary>
        /// テキスト設定データの表示
        /// </summary>
        public void Set_TEXT_First()
        {
            // 入力線選択の初期値
            if (s_al.Count > 0)
            {
                // Shows the first line and sets the NO box to 1, which through TEXTNO_TextChanged
                // also sets s_text.NO to 1. With an empty s_al nothing changes.
                this.テキストTB.Text = ((Program.TEXT)s_al[0]).VALUE;
                this.TEXTNO.Text = "1";
            }
        }

        /// <summary>
        /// テキスト設定データのNO更新
        /// </summary>
        /// <remarks>
        /// 削除時に呼び出す
        /// </remarks>
        void reset_NO()
        {
            Program.TEXT text;
            // Assigns each entry the NO of its list position plus one; for example, the third
            // entry gets 3. The Enter handler calls this after every insert or append.
            for (int i = 0; i < s_al.Count; i++)
            {
                text = (Program.TEXT)s_al[i];
                text.NO = (float)(i + 1);
            }
        }

        /// <summary>
        /// テキスト番号変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TEXTNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank box sets NO to 0 for automatic numbering. Convert.ToSingle accepts
                // decimals such as 2.5. Non-numeric text shows an error and leaves s_text.NO at
                // its previous value.
                if (this.TEXTNO.Text.Trim() == "")
                {
                    this.s_text.NO = 0;
                    return;
                }
                this.s_text.NO = Convert.ToSingle(this.TEXTNO.Text);

            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("「NO」が数値以外です。", "エラー");
            }
        }

        /// <summary>
        /// テキスト変更EnterKey
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキストTB_KeyDown(object sender, KeyEventArgs e)
        {
            int i;
            float no;
            string strresult;

            // Key value 13 is Enter; every other key is left to the text box.
            if (e.KeyValue != 13)
            {
                return;
            }

            string st_text = this.テキストTB.Text;
            // Check_omit_CHAR_TEXT returns a non-null string, shown in the message, when forbidden
            // characters are present. st_text is passed by ref and written back into the box
            // before returning.
            strresult = Program.Check_omit_CHAR_TEXT(ref st_text);
            if (strresult != null)
            {
                System.Windows.Forms.MessageBox.Show("テキスト禁止文字です。(" + strresult + ")", "エラー");
                this.テキストTB.Text = st_text;
                return;
            }

            // Input is rejected only when both the NO box and the text are blank. A blank NO with
            // text takes the automatic path below.
            s_text.VALUE = this.テキストTB.Text;
            // 入力と出力データチェック
            if (this.TEXTNO.Text.Trim() == "" && this.テキストTB.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("テキスト情報を入力して下さい。", "エラー");
                return;
            }

            // 自動
            if (this.TEXTNO.Text.Trim() == "")
            {
                // Automatic numbering appends the text, renumbers, and makes the new last line
                // current. Example: with three lines the new one gets NO 4 and s_no 4.
                Program.TEXT text;
                text = new Program.TEXT();
                text.VALUE = this.テキストTB.Text;
                this.s_al.Add(text);
                this.reset_NO();
                this.s_no = this.s_al.Count;
                sydaVia.Form_sydaVia.all_disp();
                this.Invalidate();
                return;
            }

            try
            {

                no = Convert.ToSingle(this.TEXTNO.Text);
                for (i = 0; i < s_al.Count; i++)
                {
                    Program.TEXT textM = (Program.TEXT)s_al[i];
                    if (textM.NO > no)
                    {
                        Program.TEXT text1;
                        text1 = new Program.TEXT();
                        text1.VALUE = this.テキストTB.Text;
                        this.s_al.Insert(i, text1);
                        this.reset_NO();
                        this.s_no = i + 1;
                        sydaVia.Form_sydaVia.all_disp();
                        this.Invalidate();
                        return;
                    }
                    else if (textM.NO == no)
                    {
                        textM.VALUE = this.テキストTB.Text;
                        this.s_no = i + 1;
                        sydaVia.Form_sydaVia.all_disp();
                        this.Invalidate();
                        return;
                    }
                }

                Program.TEXT text2;
                text2 = new Program.TEXT();
                text2.VALUE = this.テキストTB.Text;
                this.s_al.Add(text2);
                this.reset_NO();

                // After a full loop, i equals the old count, so i + 1 is the index of the appended
                // line; for example, three lines give s_no 4.
                this.s_no = i + 1;
                sydaVia.Form_sydaVia.all_disp();
                this.Invalidate();
            }
            catch
            {
                // A NO that Convert.ToSingle cannot parse lands here. That call comes first in the
                // try block, so s_al has not changed by then.
                System.Windows.Forms.MessageBox.Show("入力「NO」が数値以外です。", "エラー");
            }
        }

        /// <summary>
        /// テキスト変更・強制変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキストTB_TextChanged(object sender, EventArgs e)
        {
            // Typing writes straight into the current line when s_no points inside s_al. With s_no
            // at 0 or past the end (new-line mode), only the redraw happens, so existing lines are
            // left alone.
            if (s_no >= 1 && s_no <= s_al.Count)
            {
                Program.TEXT text1 = (Program.TEXT)s_al[s_no - 1];
                text1.VALUE = this.テキストTB.Text;
            }
            sydaVia.Form_sydaVia.all_disp();
            this.Invalidate();
        }

        /// <summary>
        /// 複数行は、入力時のみ有効
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 前テキスト_Click(object sender, EventArgs e)
        {
            if (s_入力 == false)
            {
                // Background records keep a single line, so moving between lines is refused for
                // them.
                System.Windows.Forms.MessageBox.Show("背景データは、複数行の設定は出来ません。", "エラー");
                return;
            }
            if (s_al.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("テキストデータが設定されていません。", "エラー");
                return;
            }
            if (s_no <= 1)
            {
                System.Windows.Forms.MessageBox.Show("テキストの先頭です。", "エラー");
                return;
            }
            s_no--;
            this.Invalidate();
        }

        /// <summary>
        /// 複数行は、入力時のみ有効
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 次テキスト_Click(object sender, EventArgs e)
        {
            if (s_入力 == false)
            {
                System.Windows.Forms.MessageBox.Show("背景データは、複数行の設定は出来ません。", "エラー");
                return;
            }

            // At or past the last line, s_no moves to count + 1, the new-line slot; repeated
            // clicks stay there. s_no is set before the box is cleared, so the TextChanged handler
            // sees an out-of-range index and does not blank the last line. Example: three lines
            // with s_no 3 move to 4.
            if (s_no >= s_al.Count)
            {
                s_no = s_al.Count + 1;
                this.テキストTB.Text = "";
                this.Invalidate();
            }
            else
            {
                s_no++;
                this.Invalidate();
            }
        }

        /// <summary>
        /// サイズ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void フォントサイズUD_ValueChanged(object sender, EventArgs e)
        {
            int i;
            Program.L l = Program.L.GetInstance();

            // 手入力時の為
            if (s_old_フォントサイズUD != this.フォントサイズUD.Text)
            {
                // 入力値をチェックする
                if (this.フォントサイズUD.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    i = Convert.ToInt32(this.フォントサイズUD.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
                if (i < 3 || i > 100)
                {
                    System.Windows.Forms.MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
            }

            // The value becomes the shared point size l.s_TEXT_POINT, and Invalidate makes Paint
            // rebuild the text box font with it.
            l.s_TEXT_POINT = (int)this.フォントサイズUD.Value;
            this.Invalidate();
        }

        /// <summary>
        /// 絵文字情報を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 絵文字選択B_Click(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            // Emoji apply only to input records; the background branch of Paint also disables this
            // button.
            if (s_入力 == false)
            {
                System.Windows.Forms.MessageBox.Show("背景データには絵文字は設定できません。", "エラー");
                return;
            }

            // 絵文字登録でフォントチェック
            if (this.テキストTB.Font.Name != l.st_userfont)
            {
                System.Windows.Forms.MessageBox.Show("処理IDは、絵文字フォントになっておりません。\n"
                                                   + "IDフォント=" + this.テキストTB.Font.Name + "\n"
                                                   + "絵文字フォント=" + l.st_userfont, "警告");
            }

            // 初期表示は、ID名から絵文字情報へ移行する。
            if (l.st_前回絵文字 == "")
            {
                // With no emoji remembered in l.st_前回絵文字, the first character of the text is
                // looked up in l.al_userchar. The first matching entry is remembered there.
                if (テキストTB.Text !="")
                {
                    foreach (Program.EMOJI emoji in l.al_userchar)
                    {
                        if (emoji.emoji == テキストTB.Text.Substring(0,1))
                        {
                            l.st_前回絵文字 = emoji.emoji;
                            break;
                        }
                    }

                }

            }

            // The chooser is created on the first click and only focused on later clicks. The
            // delete and change buttons close it.
            if (s_絵文字選択 == null)
            {
                s_絵文字選択 = new 絵文字選択();
                // The chooser is taken as 396 pixels wide. If placing it at this form's right edge
                // would pass l.p_max_size.X, it opens to the left of this form instead. Example: X
                // 900, width 285 and a maximum of 1280 give 1581 > 1280, so X becomes 504.
                if ((this.Location.X + this.Size.Width + 396) > l.p_max_size.X)
                {
                    s_絵文字選択.s_location = new Point(this.Location.X - 396, this.Location.Y);
                }
                else
                {
                    s_絵文字選択.s_location = new Point(this.Location.X + this.Size.Width, this.Location.Y);
                }
                s_絵文字選択.s_link = 3;
                // The chooser gets link code 3, this form, and the data_class of the record read
                // by the last paint.
                s_絵文字選択.s_テキスト変更 = this;
                s_絵文字選択.s_ID = s_inp_旧.data_class;
                s_絵文字選択.Show();
            }
            else
            {
                s_絵文字選択.Focus();
            }
            sydaVia.Form_sydaVia.all_disp();
            this.Invalidate();
        }

        /// <summary>
        /// 詳細設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 詳細設定B_Click(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            Program.INP_MANAGE inp_manage;

            // An alpha of -1 is the state in which the change button stores no detail settings.
            // The dialog then starts from the manage entry: ATTR[2] to ATTR[4] as red, green and
            // blue, ATTR[6] and ATTR[7] as the scale limits, plus its font name, size and style.
            if (s_inp.det.alpha == -1)
            {
                inp_manage = (Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(s_inp.data_class)];
                s_inp.det.red = (short)inp_manage.ATTR[2];
                s_inp.det.green = (short)inp_manage.ATTR[3];
                s_inp.det.blue = (short)inp_manage.ATTR[4];
                s_inp.det.FONT_NAME = inp_manage.FONT_NAME;
                s_inp.det.FONT_SIZE = (short)inp_manage.FONT_SIZE;
                s_inp.det.FONT_STYLE = inp_manage.FONT_STYLE;
                s_inp.det.min_scale = inp_manage.ATTR[6];
                s_inp.det.max_scale = inp_manage.ATTR[7];
            }

            詳細設定 f = new 詳細設定();
            f.s_link = 3;
            f.s_テキスト変更 = this;
            // This uses the same overflow rule as the emoji chooser, with the dialog taken as 300
            // pixels wide. It is anchored one pixel up and left of the button's screen corner, or
            // shifted 300 pixels left when it would overflow.
            if ((this.詳細設定B.PointToScreen(new Point(0, 0)).X + 300) > l.p_max_size.X)
            {
                f.s_location = new Point(this.詳細設定B.PointToScreen(new Point(0, 0)).X - 300, this.詳細設定B.PointToScreen(new Point(0, 0)).Y - 1);
            }
            else
            {
                f.s_location = new Point(this.詳細設定B.PointToScreen(new Point(0, 0)).X - 1, this.詳細設定B.PointToScreen(new Point(0, 0)).Y - 1);
            }
            // TopMost is dropped while the modal dialog is open and restored when it closes, so
            // this always-on-top form does not stay above the dialog.
            this.TopMost = false;
            f.ShowDialog();
            this.TopMost = true;

            sydaVia.Form_sydaVia.all_disp();
            this.Invalidate();
        }

        /// <summary>
        /// テキスト削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキスト削除B_Click(object sender, EventArgs e)
        {
            int i;
            string strresult;
            Program.L l = Program.L.GetInstance();

            // 編集チェック
            if (l.b_myexpdb_write == false)
            {
                // Deletion needs write permission in l.b_myexpdb_write and a selected record. If
                // either is missing, the handler stops before anything changes.
                System.Windows.Forms.MessageBox.Show("入力/背景データ変更は出来ません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            if (s_pos == -1)
            {
                System.Windows.Forms.MessageBox.Show("テキスト変更データが選択されていません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // リカバリー
            Program.QUEUE save = new Program.QUEUE();

            // Both branches follow the same order. They detach the record from its manage block
            // and shift the offsets after it, then update the block and roll back on failure. Only
            // after that do they store recovery data and remove the list entry.
            if (s_入力) // 入力
            {
                s_inp_旧 = (Program.INP_DATA)l.al_DATA[s_pos];
                // The manage block is looked up from manage_pos before the record's manage_pos is
                // set to -1. The rollback path below reattaches it using the block's POS.
                Program.X05_STORE x05_store = Program.Get_入力データ管理情報位置(s_inp_旧.manage_pos);
                // 管理情報位置の削除
                s_inp_旧.manage_pos = -1;
                // 表示したフォーム
                if (s_inp_旧.form_データ変更 != null)
                {
                    // Any windows opened for this record are closed before the record is removed.
                    s_inp_旧.form_データ変更.Close();
                }
                if (s_inp_旧.form_画像表示 != null)
                {
                    s_inp_旧.form_画像表示.Close();
                }
                if (s_inp_旧.form_支援者表示 != null)
                {
                    s_inp_旧.form_支援者表示.Close();

                }
                if (s_inp_旧.form_対象者表示 != null)
                {
                    s_inp_旧.form_対象者表示.Close();
                }
                if (s_inp_旧.form_助け合いマップ照会 != null)
                {
                    s_inp_旧.form_助け合いマップ照会.Close();
                }

                // Removing index s_pos moves every later record down by one, so open change and
                // image forms of later records have their s_pos decremented. Later records in the
                // same manage block also have pos reduced by the deleted data_len. Example: a
                // data_len of 40 moves pos 200 to 160.
                for (i = (s_pos + 1); i < l.al_DATA.Count; i++)
                {
                    Program.INP_DATA inp_data;
                    inp_data = (Program.INP_DATA)l.al_DATA[i];
                    // 変更フォーム
                    if (inp_data.form_データ変更 != null)
                    {
                        inp_data.form_データ変更.s_pos--;
                    }
                    // 画像表示の位置
                    if (inp_data.form_画像表示 != null)
                    {
                        inp_data.form_画像表示.s_pos--;
                    }

                    // 後半の位置
                    if (inp_data.manage_pos == x05_store.POS)
                    {
                        inp_data.pos -= (int)(s_inp_旧.data_len);
                    }
                }

                // 管理情報更新
                x05_store.DATA_LEN -= s_inp_旧.data_len;
                // DATA_UPDATE writes the shortened block; any non-empty result is treated as an
                // error.
                strresult = Program.DATA_UPDATE(x05_store);
                if (strresult != "")
                {
                    // On failure each step above is reversed: the length is restored, form indexes
                    // and offsets are shifted back, and manage_pos is reattached. The list entry
                    // is then left in place.
                    x05_store.DATA_LEN += s_inp_旧.data_len;
                    for (i = (s_pos + 1); i < l.al_DATA.Count; i++)
                    {
                        Program.INP_DATA inp_data;
                        inp_data = (Program.INP_DATA)l.al_DATA[i];
                        if (inp_data.form_データ変更 != null)
                        {
                            inp_data.form_データ変更.s_pos++;
                        }
                        if (inp_data.form_画像表示 != null)
                        {
                            inp_data.form_画像表示.s_pos++;
                        }
                        if (inp_data.manage_pos == x05_store.POS)
                        {
                            inp_data.pos += (int)(s_inp_旧.data_len);
                        }
                    }
                    s_inp_旧.manage_pos = x05_store.POS;
                    System.Windows.Forms.MessageBox.Show("削除処理がエラーです。" + strresult, "エラー");
                    return;
                }

                // リカバリーデータに保存
                Program.リカバリー r = new Program.リカバリー();
                // 区分 2 goes with input records and 1 with background records. Only the old copy is
                // stored, because after deletion there is no new state to record.
                r.区分 = 2;
                r.入力_旧 = new Program.INP_DATA();
                r.入力_旧.copy(s_inp_旧);
                save.al.Add(r);

                // The entry is removed only after the recovery copy is taken. The shifts above
                // already assume this removal.
                l.al_DATA.RemoveAt(s_pos);

                // データ件数の場合
                if (sydaVia.Form_sydaVia.s_form_データ件数 != null)
                {
                    // Open count and search windows are refreshed, because the record list they
                    // read has just shrunk.
                    sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
                }
                // 検索件数の場合
                if (sydaVia.Form_sydaVia.s_form_検索 != null)
                {
                    sydaVia.Form_sydaVia.s_form_検索.set_検索LB();
                }
                sydaVia.Form_sydaVia.s_msg = "入力データを削除しました。";

            }
            else // 背景
            {
                // The background branch repeats the input steps with l.al_DISP and an X03_STORE
                // block. No per-record windows need closing or shifting here.
                s_disp_旧 = (Program.DISP_DATA)l.al_DISP[s_pos];
                Program.X03_STORE x03_store = Program.Get_背景データ管理情報位置(s_disp_旧.manage_pos);
                // 管理情報位置の削除
                s_disp_旧.manage_pos = -1;

                for (i = (s_pos + 1); i < l.al_DISP.Count; i++)
                {
                    Program.DISP_DATA disp_data;
                    disp_data = (Program.DISP_DATA)l.al_DISP[i];

                    // 後半の位置
                    if (disp_data.manage_pos == x03_store.POS)
                    {
                        disp_data.pos -= (int)(s_disp_旧.data_len);
                    }
                }

                // 管理情報更新
                x03_store.DATA_LEN -= s_disp_旧.data_len;
                strresult = Program.DISP_DATA_UPDATE(x03_store);
                if (strresult != "")
                {
                    x03_store.DATA_LEN += s_disp_旧.data_len;
                    for (i = (s_pos + 1); i < l.al_DISP.Count; i++)
                    {
                        Program.DISP_DATA disp_data;
                        disp_data = (Program.DISP_DATA)l.al_DISP[i];
                        if (disp_data.manage_pos == x03_store.POS)
                        {
                            disp_data.pos += (int)(s_disp_旧.data_len);
                        }
                    }
                    s_disp_旧.manage_pos = x03_store.POS;
                    System.Windows.Forms.MessageBox.Show("削除処理がエラーです。" + strresult, "エラー");
                    return;
                }

                // リカバリーデータに保存
                Program.リカバリー r = new Program.リカバリー();
                r.区分 = 1;
                r.背景_旧 = new Program.DISP_DATA();
                r.背景_旧.copy(s_disp_旧);
                save.al.Add(r);

                l.al_DISP.RemoveAt(s_pos);
                sydaVia.Form_sydaVia.s_msg = "背景データを削除しました。";
            }

            // リカバリーヘ保存
            Program.Add_SAVE(save);

            //データ設定
            Program.Set_町内会データ設定();
            // 表示するデータ取得フラグ ON
            l.rect_画面 = new Program.RECT_L();

            // Clearing s_pos puts Paint back into its no-selection state.
            s_pos = -1;
            this.変更データL.Text = "";
            this.テキストTB.Text = "";

            sydaVia.Form_sydaVia.all_disp();
            this.Invalidate();
            // The emoji chooser is tied to the record being edited, so it is closed once that
            // record is gone.
            if (s_絵文字選択!=null)
            {
                s_絵文字選択.Close();
            }

        }

        /// <summary>
        /// テキスト変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テキスト変更B_Click(object sender, EventArgs e)
        {
            int i;
            bool flag = false;
            Program.TEXT text, text_旧;

            Program.L l = Program.L.GetInstance();

            // 編集チェック
            if (l.b_myexpdb_write == false)
            {
                System.Windows.Forms.MessageBox.Show("入力/背景データ変更は出来ません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            if (s_pos == -1)
            {
                System.Windows.Forms.MessageBox.Show("テキスト変更データが選択されていません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // リカバリー
            Program.QUEUE save = new Program.QUEUE();

            if (s_入力)
            {
                s_inp_旧 = (Program.INP_DATA)l.al_DATA[s_pos];
                // A different line count counts as a change. Otherwise each VALUE is compared by
                // position, and for input records the detail settings are compared as well.
                if (s_al.Count != s_inp_旧.al_name.Count)
                {
                    flag = true;
                }
                else
                {
                    for (i = 0; i < s_inp_旧.al_name.Count; i++)
                    {
                        if (flag == true)
                        {
                            break;
                        }
                        text = (Program.TEXT)s_al[i];
                        text_旧 = (Program.TEXT)s_inp_旧.al_name[i];
                        if (text.VALUE != text_旧.VALUE)
                        {
                            flag = true;
                            break;
                        }
                    }
                    // A differing alpha, including a switch to or from -1, is a change. With equal
                    // alpha other than -1, every detail field is compared; with both at -1 the
                    // fields are ignored.
                    if (s_inp_旧.det.alpha != s_inp.det.alpha)
                    {
                        flag = true;
                    }
                    else if (s_inp_旧.det.alpha != -1)
                    {
                        if (s_inp_旧.det.red != s_inp.det.red
                            || s_inp_旧.det.green != s_inp.det.green
                            || s_inp_旧.det.blue != s_inp.det.blue
                            || s_inp_旧.det.FONT_NAME != s_inp.det.FONT_NAME
                            || s_inp_旧.det.FONT_SIZE != s_inp.det.FONT_SIZE
                            || s_inp_旧.det.FONT_STYLE != s_inp.det.FONT_STYLE
                            || s_inp_旧.det.DirectionVertical != s_inp.det.DirectionVertical
                            || s_inp_旧.det.RotateTransform != s_inp.det.RotateTransform
                            || s_inp_旧.det.min_scale != s_inp.det.min_scale
                            || s_inp_旧.det.max_scale != s_inp.det.max_scale
                            || s_inp_旧.det.Base_size != s_inp.det.Base_size)
                        {
                            flag = true;
                        }
                    }
                }
                // Without a change the user is warned and nothing is stored or queued.
                if (flag == false)
                {
                    System.Windows.Forms.MessageBox.Show("変更データが有りません。", "警告");
                    return;
                }
                // The recovery entry keeps a copy of the stored record from before the change.
                Program.リカバリー r = new Program.リカバリー();
                r.区分 = 2;
                r.入力_旧 = new Program.INP_DATA();
                r.入力_旧.copy(s_inp_旧);

                // The new record starts as a copy of the stored one. Its lines are replaced with
                // new TEXT objects filled by copy from s_al, rather than the s_al entries
                // themselves. name_cnt is set to the line count as a ushort.
                Program.INP_DATA inp_data = new Program.INP_DATA();
                inp_data.copy(s_inp_旧);
                inp_data.al_name.Clear();
                inp_data.name_cnt = (ushort)s_al.Count; // 名称数
                for (i = 0; i < inp_data.name_cnt; i++)
                {
                    Program.TEXT text_新;
                    text_新 = new Program.TEXT();
                    text_新.copy((Program.TEXT)s_al[i]);
                    inp_data.al_name.Add(text_新);
                }

                if (s_inp.det.alpha != -1)
                {
                    // Bit value 8 is set when detail settings are present (alpha not -1). In the
                    // other branch the flag is masked with 247, which keeps only the low-byte bits
                    // other than 8, and alpha is reset to -1.
                    inp_data.flag = (ushort)(inp_data.flag | 8);
                    inp_data.det.alpha = s_inp.det.alpha;
                    inp_data.det.red = s_inp.det.red;
                    inp_data.det.green = s_inp.det.green;
                    inp_data.det.blue = s_inp.det.blue;
                    inp_data.det.FONT_NAME = s_inp.det.FONT_NAME;
                    inp_data.det.FONT_STYLE = s_inp.det.FONT_STYLE;
                    inp_data.det.FONT_SIZE = s_inp.det.FONT_SIZE;
                    inp_data.det.DirectionVertical = s_inp.det.DirectionVertical;
                    inp_data.det.RotateTransform = s_inp.det.RotateTransform;
                    inp_data.det.min_scale = s_inp.det.min_scale;
                    inp_data.det.max_scale = s_inp.det.max_scale;
                    inp_data.det.Base_size = s_inp.det.Base_size;
                }
                else
                {
                    inp_data.flag = (ushort)(inp_data.flag & 247);
                    inp_data.det.alpha = -1;
                }
                // The update time is stored as text in the general "G" date/time format of the
                // current culture and then passed through INP_DATE_CHECK.
                inp_data.update_date.MOJI = DateTime.Now.ToString("G");
                inp_data.update_date.INP_DATE_CHECK();

                // data_len is recomputed from the new content before Change_INP_DATA. That call
                // reports failure through a non-empty l.st_ERR; on failure nothing is queued for
                // recovery.
                inp_data.data_len = inp_data.データ長();
                Program.Change_INP_DATA(inp_data);
                if (l.st_ERR != "")
                {
                    System.Windows.Forms.MessageBox.Show("対象変更処理がエラーです。" + l.st_ERR, "エラー");
                    return;
                }

                // The recovery entry holds both the old and the new copy of the record.
                r.入力_新 = new Program.INP_DATA();
                r.入力_新.copy(inp_data);
                save.al.Add(r);
                sydaVia.Form_sydaVia.s_msg = "入力線データを変更しました。";

            }
            else
            {
                // Background records are compared only by their lines; detail settings play no
                // part here.
                s_disp_旧 = (Program.DISP_DATA)l.al_DISP[s_pos];
                Program.X03_STORE x03_store = Program.Get_背景データ管理情報位置(s_disp_旧.manage_pos);
                if (s_al.Count != s_disp_旧.al_name.Count)
                {
                    flag = true;
                }
                else
                {
                    for (i = 0; i < s_disp_旧.al_name.Count; i++)
                    {
                        if (flag == true)
                        {
                            break;
                        }
                        text = (Program.TEXT)s_al[i];
                        text_旧 = (Program.TEXT)s_disp_旧.al_name[i];
                        if (text.VALUE != text_旧.VALUE)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag == false)
                {
                    System.Windows.Forms.MessageBox.Show("変更データが有りません。", "警告");
                    return;
                }

                Program.リカバリー r = new Program.リカバリー();
                r.区分 = 1;
                r.背景_旧 = new Program.DISP_DATA();
                r.背景_旧.copy(s_disp_旧);

                Program.DISP_DATA disp_data = new Program.DISP_DATA();
                disp_data.copy(s_disp_旧);

                disp_data.al_name.Clear();
                disp_data.name_cnt = (ushort)s_al.Count; // 名称数
                for (i = 0; i < disp_data.name_cnt; i++)
                {
                    Program.TEXT text_新;
                    text_新 = new Program.TEXT();
                    text_新.copy((Program.TEXT)s_al[i]);
                    disp_data.al_name.Add(text_新);
                }
                disp_data.update_date.MOJI = DateTime.Now.ToString("G");
                disp_data.update_date.INP_DATE_CHECK();


                // As in the input branch, the length is recomputed and Change_DISP_DATA reports
                // failure through l.st_ERR before any recovery data is queued.
                disp_data.data_len = disp_data.データ長();
                Program.Change_DISP_DATA(disp_data);
                if (l.st_ERR != "")
                {
                    System.Windows.Forms.MessageBox.Show("背景線変更処理がエラーです。" + l.st_ERR, "エラー");
                    return;
                }

                r.背景_新 = new Program.DISP_DATA();
                r.背景_新.copy(disp_data);
                save.al.Add(r);
                sydaVia.Form_sydaVia.s_msg = "背景線データを変更しました。";
            }

            // リカバリーヘ保存
            Program.Add_SAVE(save);

            //データ設定
            Program.Set_町内会データ設定();
            // 表示するデータ取得フラグ ON
            l.rect_画面 = new Program.RECT_L();

            // Clearing s_pos puts Paint back into its no-selection state for the next selection.
            s_pos = -1;
            this.変更データL.Text = "";
            this.テキストTB.Text = "";

            // データ件数の場合
            if (sydaVia.Form_sydaVia.s_form_データ件数 != null)
            {
                // The open count window is refreshed from the changed records.
                sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
            }
            // 表示するデータ取得フラグ ON
            l.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
            this.Invalidate();
            // The emoji chooser belongs to the edit that has just been stored, so it is closed.
            if (s_絵文字選択 != null)
            {
                s_絵文字選択.Close();
            }
        }
        #endregion
    }
}
