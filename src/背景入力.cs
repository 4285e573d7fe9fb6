/*
 * Collects one background map record and registers it for the current 町内会. The record is either a
 * text label or a drawn line, with a base latitude and longitude and up to four lifecycle dates.
 * Typed coordinates and text pass through TextChanged handlers into s_disp and s_text, and Paint
 * copies those stored values back into the boxes, so the fields rather than the controls hold the
 * state. Choosing an ID decides whether the record is text (CM, KO, Y1, Y2) or a line, and blocks
 * a switch of kind while data of the other kind exists. 登録_Click validates in one try block, then
 * in a second builds a fresh DISP_DATA, writes it with Program.DISP_DATA_WRITE, queues a recovery
 * copy, resets the input fields and asks the parent sydaVia form to redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace sydaVia
{
    /// <summary>
    /// 点・線・面・文字(表示表位置)入力画
    /// </summary>
    public class 背景入力 : Form
    {
        /// <summary>
        /// Captured from the designer size in Load; the Resize handler pushes the width back up to
        /// this value whenever the user drags the form narrower.
        /// </summary>
        public int sc_Width_Min;					// Formのサイズ(Min 幅)
        public int sc_Height_Min;					// Formのサイズ(Min 高さ)
        /// <summary>
        /// Exchange buffer for the date dialogs. Each DoubleClick handler loads the clicked box's
        /// text here, the dialog writes its result back through its s_背景データ入力 reference, and the
        /// handler then copies it into the same box.
        /// </summary>
        public string s_datetime;					// 生成開始・生成確定・消滅開始・消滅確定
        // 背景データ用
        public static 背景入力 s_Form_背景データ入力 = null;
        /// <summary>
        /// Working record for the entry in progress: the parsed base point, the selected
        /// data_class, the four parsed dates and the line points in al_pos. 登録_Click copies from it
        /// into a new DISP_DATA rather than writing it directly.
        /// </summary>
        public Program.DISP_DATA s_disp = new Program.DISP_DATA();
        /// <summary>
        /// Text typed for a text-type ID. Paint writes VALUE back into テキストTB on every repaint, so
        /// typing that is not stored here is lost at the next repaint.
        /// </summary>
        public Program.TEXT s_text = new Program.TEXT();
        public string s_基点緯度;					// 基点緯度
        /// <summary>
        /// When the latitude box still equals this value at registration, the map-range check is
        /// skipped. Registration clears it to "", so every later base point is range-checked.
        /// </summary>
        public string s_基点緯度_in;				// 基点緯度(背景データ入力時)
        public string s_基点経度;					// 基点経度
        /// <summary>
        /// Same role as s_基点緯度_in, for longitude.
        /// </summary>
        public string s_基点経度_in;				// 基点経度(背景データ入力時)
        /// <summary>
        /// Set at the end of each Paint to the size box text; フォントサイズUD_ValueChanged validates only
        /// when the text differs from it.
        /// </summary>
        public string s_old_フォントサイズUD = "";	// 前回フォントサイズ
        /// <summary>
        /// Set by ID_SelectedIndexChanged, true for line IDs and false for text IDs. 登録_Click uses
        /// it to choose attribute A2 or A1 and to decide whether a name entry is added.
        /// </summary>
        public bool s_line = false;					// true：線データ
        /// <summary>
        /// Undo, clear and a successful registration all reset this to false. 登録_Click refuses a
        /// record that has points while it is false.
        /// </summary>
        public bool s_line_end = false;					// true："Enter"キー押下(入力終了)
        public Point[] s_apt = null;				// 点位置(台形クリックボタンz)
        /* 追加 2015-04-09 */
        public Program.メニュー明細 s_menu = null;	// 基本ﾃﾞｰﾀ区分
        /// <summary>
        /// Creates the controls; the Load handler does the rest of the setup when the form loads.
        /// </summary>
        public 背景入力()
        {
            // InitializeComponent wires every event handler, so Load, Paint and the TextChanged
            // handlers depend on it running first.
            InitializeComponent();
        }
        /// <summary>
        /// 背景データ入力_Load
        /// </summary>
        private void 背景データ入力_Load(object sender, EventArgs e)
        {
            // Program.L is a singleton holding settings and tables shared with the rest of the
            // program.
            Program.L l = Program.L.GetInstance();

            // A static reference to the open instance is set on load.
            s_Form_背景データ入力 = this;
            // Owner ties this window to the main form, so it is not left behind as a separate
            // top-level window.
            Owner = sydaVia.Form_sydaVia;	// 親フォーム
            TopMost = true;		//常に他のフォームより手前に表示
            // Read here, after InitializeComponent applied the designer size, so the minimum is
            // the size the form opens with.
            sc_Width_Min = Width;
            sc_Height_Min = Height;
            // 配置する始点位置(5-0)
            Location = new Point(
                l.rc.Left + SystemInformation.FrameBorderSize.Width + l.s_size_業務TS.Width,
                l.rc.Y + SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
            // Form設定
            線面入力.Enabled = 座標戻しB.Enabled = データクリアB.Enabled = false;
            // set_listbox can select an entry, which raises ID_SelectedIndexChanged and may
            // re-enable the line controls disabled just above. The s_menu checks that follow run
            // after it and have the last word on 座標戻しB, データクリアB and テキストTB.
            set_listbox();
            // タイプ(時系列)が１(時系列対象)以外は時系列項目は灰色表示
            if (!l.b_時系列) {
                // With l.b_時系列 off, the four date boxes and their labels stay disabled, so they
                // stay empty and cannot open the date dialogs.
                生成開始L.Enabled = false; 生成開始.Enabled = false;
                生成確定L.Enabled = false; 生成確定.Enabled = false;
                消滅開始L.Enabled = false; 消滅開始.Enabled = false;
                消滅確定L.Enabled = false; 消滅確定.Enabled = false;
            }
            /* 追加 2015-04-09 */
            if (s_menu != null) {
                // Text IDs have no points to undo or clear, and line IDs take no text.
                if (s_menu.ID == "CM" || s_menu.ID == "KO" || s_menu.ID == "Y1" || s_menu.ID == "Y2") {
                    座標戻しB.Enabled = false;
                    データクリアB.Enabled = false;
                } else {
                    // Line IDs take no text, so the text box is disabled while its group stays
                    // enabled.
                    テキストTB.Enabled = false;
                }
            }
        }
        /// <summary>
        /// 背景データ入力_FormClosed
        /// </summary>
        private void 背景データ入力_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The parent's reference is cleared before the redraw so the map no longer treats this
            // form as open.
            sydaVia.Form_sydaVia.s_form_背景データ入力 = null;
            // 画面表示
            sydaVia.Form_sydaVia.all_disp();
        }
        /// <summary>
        /// 背景入力_Resize
        /// </summary>
        /// <remarks>
        /// Formサイズチェック
        /// </remarks>
        private void 背景入力_Resize(object sender, EventArgs e)
        {
            // Keeps the form from shrinking below the size captured in Load.
            if (this.Width < sc_Width_Min) { this.Width = sc_Width_Min; }
            if (this.Height < sc_Height_Min) { this.Height = sc_Height_Min; }
        }
        /// <summary>
        /// 背景データ入力_KeyDown
        /// </summary>
        private void 背景データ入力_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so keys pressed anywhere on this form reach these handlers and are
            // forwarded to Program's shared key handling.
            Program.KeyDown(e);
        }
        /// <summary>
        /// 背景データ入力_KeyUp
        /// </summary>
        private void 背景データ入力_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }
        /// <summary>
        /// フォーム_MouseEnter
        /// </summary>
        /// <remarks>
        /// マウスが乗ったら移動出来るようにする
        /// </remarks>
        private void 背景データ入力_MouseEnter(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            // Takes focus on hover only when b_FOCUS移動 is on.
            if (l.b_FOCUS移動) {
                // Focusing on hover lets keystrokes reach this form without a click.
                Focus();
            }
        }
        /// <summary>
        /// 背景データ入力_Paint
        /// </summary>
        private void 背景データ入力_Paint(object sender, PaintEventArgs e)
        {
            Program.COORDINATE iti = new Program.COORDINATE();
            Program.DISP_MANAGE disp;
            /* 2020-01-12 */
            Program.L l = Program.L.GetInstance();

            // Paint rewrites the base-point boxes and the text box from the fields on every
            // repaint. Typed input survives only because the TextChanged handlers store it in
            // those fields first.
            if (l.b_テキスト入力フォント変更 && s_line == false) {
                // 選択に応じてフォントサイズ表示
                if (フォントサイズUD.Visible == false) { フォントサイズUD.Visible = true; }
                // NumericUpDown throws if the value lies outside Minimum and Maximum, so
                // s_TEXT_POINT must stay between 3 and the control's Maximum, which is the default
                // of 100. Assigning a different value also raises フォントサイズUD_ValueChanged.
                フォントサイズUD.Value = l.s_TEXT_POINT;
                if (ID.SelectedIndex != -1) {
                    // The text box previews the font face, style and brush color of the
                    // al_DISP_MANAGE entry at the selected list index, sized to the shared text
                    // point size.
                    disp = (Program.DISP_MANAGE)l.al_DISP_MANAGE[ID.SelectedIndex];
                    テキストTB.Font = new Font(disp.Font.Name, (float)l.s_TEXT_POINT, disp.Font.Style);
                    テキストTB.ForeColor = disp.brush.Color;
                }
            } else {
                if (フォントサイズUD.Visible) { フォントサイズUD.Visible = false; }
                if (ID.SelectedIndex != -1) {
                    disp = (Program.DISP_MANAGE)l.al_DISP_MANAGE[ID.SelectedIndex];
                    // Outside font-change mode, or while a line ID is selected, the preview uses
                    // the ID's font face and style at a fixed 9 points in the form's own color.
                    テキストTB.Font = new Font(disp.Font.Name, (float)9, disp.Font.Style);
                    テキストTB.ForeColor = this.ForeColor;
                }
            }
            // 設定済みの基点項目表示
            基点緯度.Text = s_基点緯度;
            基点経度.Text = s_基点経度;
            // 設定済みのテキスト表示
            テキストTB.Text = s_text.VALUE;
            // 前回フォントサイズ表示
            s_old_フォントサイズUD = フォントサイズUD.Text;
        }
        /// <summary>
        /// IDリストボックス設定
        /// </summary>
        /// <remarks>
        /// 表示用リストにIDを設定する
        /// </remarks>
        public void set_listbox()
        {
            // Saved so that rebuilding the list keeps the user's selection.
            int suffix;
            /* 2020-01-12 */
            Program.L l = Program.L.GetInstance();

            // 選択位置退避
            suffix = ID.SelectedIndex;
            ID.Items.Clear();
            // Every al_DISP_MANAGE entry is listed by MEISYO in table order, unless s_menu
            // restricts the list to the entries with its ID.
            foreach (Program.DISP_MANAGE d_m in l.al_DISP_MANAGE) {
                if (s_menu != null) {
                    if (d_m.ID != s_menu.ID) {
                        continue;
                    }
                }
                // Without a filter, list positions equal al_DISP_MANAGE positions, and the
                // handlers that read al_DISP_MANAGE by SelectedIndex rely on that.
                ID.Items.Add(d_m.MEISYO);
            }
            // With s_menu set, set_listbox adds only the entries whose ID matches the menu, so the
            // one valid choice is index 0 and any saved selection is dropped.
            if (s_menu != null) { suffix = 0; }
            // Assigning the index raises ID_SelectedIndexChanged, which reapplies the text or line
            // mode for the chosen entry.
            if (suffix != -1) { ID.SelectedIndex = suffix; }
        }
        /// <summary>
        /// 基点緯度TextChanged
        /// </summary>
        private void 基点緯度_TextChanged(object sender, EventArgs e)
        {
            String r;
            Program.COORDINATE iti = new Program.COORDINATE();

            // 退避用
            s_disp.IDO.BYO10000 = 0;
            // The raw text is kept even when invalid, because Paint writes it back into the box.
            s_基点緯度 = 基点緯度.Text;
            // Because BYO10000 was zeroed above, an empty or unparsable entry leaves s_disp.IDO at
            // 0 instead of the last valid value.
            if (基点緯度.Text.Trim() == "") {
                return;
            }
            iti.MOJI = 基点緯度.Text;
            // INP_DEGREE_CHECK returns null on success and an error text otherwise; this form
            // passes 1 for latitude and 2 for longitude.
            r = iti.INP_DEGREE_CHECK(1);
            if (r == null) {
                // Only a successful parse stores the value. 登録_Click parses the box again and does
                // not rely on this one.
                s_disp.IDO.BYO10000 = iti.BYO10000;
            }
        }
        /// <summary>
        /// 基点経度TextChanged
        /// </summary>
        private void 基点経度_TextChanged(object sender, EventArgs e)
        {
            String r;
            Program.COORDINATE iti = new Program.COORDINATE();

            // 退避用
            s_disp.KEIDO.BYO10000 = 0;
            // Same flow as 基点緯度_TextChanged, using check mode 2 and s_disp.KEIDO.
            s_基点経度 = 基点経度.Text;
            if (基点経度.Text.Trim() == "") {
                return;
            }
            iti.MOJI = 基点経度.Text;
            r = iti.INP_DEGREE_CHECK(2);
            if (r == null) {
                s_disp.KEIDO.BYO10000 = iti.BYO10000;
            }
        }
        /// <summary>
        /// ID選択
        /// </summary>
        private void ID_SelectedIndexChanged(object sender, EventArgs e)
        {
            int f = 0;
            Program.DISP_MANAGE d_m;
            /* 2020-01-12 */
            Program.L l = Program.L.GetInstance();

            // -1 means no selection, including the state set by the refusal paths below, so
            // nothing changes then.
            if (ID.SelectedIndex != -1) {
                if (s_menu == null) {
                    // With the list unfiltered, the selected index addresses al_DISP_MANAGE
                    // directly.
                    d_m = (Program.DISP_MANAGE)l.al_DISP_MANAGE[ID.SelectedIndex];
                } else {
                    // Maps the menu ID to a fixed position in al_DISP_MANAGE and must match the
                    // switch in 登録_Click. SelectedIndex cannot be used here because with s_menu
                    // set the list holds only the matching entry, always at index 0. An unlisted
                    // ID falls back to 0.
                    switch (s_menu.ID) {
                        case "CM": f = 0; break;
                        case "DD": f = 1; break;
                        case "DK": f = 2; break;
                        case "GK": f = 3; break;
                        case "JK": f = 4; break;
                        case "KO": f = 6; break;
                        case "KK": f = 5; break;
                        case "SK": f = 7; break;
                        case "TK": f = 8; break;
                        case "TO": f = 9; break;
                        case "X1": f = 10; break;
                        case "X2": f = 11; break;
                        case "X3": f = 12; break;
                        case "X4": f = 13; break;
                        case "Y1": f = 14; break;
                        case "Y2": f = 15; break;
                    }
                    // For example, menu ID "KO" reads al_DISP_MANAGE[6] and "KK" reads [5].
                    d_m = (Program.DISP_MANAGE)l.al_DISP_MANAGE[f];
                }
                // ID設定
                s_disp.data_class = d_m.ID;
                // CM, KO, Y1 and Y2 take text and every other ID takes a drawn line. A record
                // holds one kind only, so switching kind is refused while data of the other kind
                // exists.
                if (d_m.ID == "CM" || d_m.ID == "KO" || d_m.ID == "Y1" || d_m.ID == "Y2") {
                    // 線データの入力がある場合
                    if (s_disp.al_pos.Count > 0) {
                        // A text ID was chosen while line points exist.
                        MessageBox.Show("座標データの入力があります。", "エラー");
                        // Setting -1 raises SelectedIndexChanged again, and that second call does
                        // nothing because of the -1 guard.
                        ID.SelectedIndex = -1;
                        // Returning leaves s_line and the enabled controls as they were for the
                        // earlier ID.
                        return;
                    }
                    // Text mode enables text entry and disables the line buttons.
                    テキスト入力GB.Enabled = true;
                    s_line = false;
                    線面入力.Enabled = 座標戻しB.Enabled = データクリアB.Enabled = false;
                    // 変更画(背景データ)からはフォントサイズ変更可能
                    if (l.b_テキスト入力フォント変更) {
                        // In font-change mode the preview uses the shared size and the ID's color,
                        // matching what Paint shows.
                        テキストTB.Font = new Font(d_m.Font.Name, (float)l.s_TEXT_POINT, d_m.Font.Style);
                        テキストTB.ForeColor = d_m.brush.Color;
                    } else {
                        テキストTB.Font = new Font(d_m.Font.Name, (float)9, d_m.Font.Style);
                        テキストTB.ForeColor = this.ForeColor;
                    }
                } else {
                    // A line ID was chosen while text is stored in s_text, and the same refusal as
                    // above applies.
                    if (s_text.VALUE != null && s_text.VALUE != "") {
                        MessageBox.Show("テキストの入力があります。", "エラー");
                        ID.SelectedIndex = -1;
                        return;
                    }
                    テキスト入力GB.Enabled = false;
                    s_line = true;
                    // Line mode enables undo and clear and disables text entry.
                    線面入力.Enabled = 座標戻しB.Enabled = データクリアB.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 生成開始_DoubleClick
        /// </summary>
        private void 生成開始_DoubleClick(object sender, EventArgs e)
        {
            /* 2019-11-07 新規 */
            Program.L l = Program.L.GetInstance();

            // s_datetime seeds the dialog, and the dialog writes the result back through
            // s_背景データ入力. The box is then reloaded from it, so a dialog that leaves s_datetime
            // unchanged keeps the old text.
            s_datetime = 生成開始.Text;
            // l.b_和歴入力 chooses between the 和歴入力 dialog and the 日時選択 dialog. Both get the same link
            // code, caller, item name and position.
            if (l.b_和歴入力) {
                和歴入力 f = new 和歴入力();
                f.s_link = 5;				// 5.背景入力
                f.s_背景データ入力 = this;      // 呼出し元ポインタ
                f.s_item = "生成開始";       // 設定項目
                // The dialog opens one pixel above and to the left of the box's top-left screen
                // corner, so it sits over the box being edited.
                f.s_location = new Point(生成開始.PointToScreen(new Point(0, 0)).X - 1, 生成開始.PointToScreen(new Point(0, 0)).Y - 1);   // 画面位置
                // TopMost is dropped while the modal dialog is open so the dialog can show above
                // this form, then restored.
                TopMost = false;
                // ShowDialog blocks until the dialog closes, so the line after the if reads
                // s_datetime only after the dialog has had its chance to write it.
                f.ShowDialog();
                TopMost = true;
            } else {
                日時選択 f = new 日時選択();
                f.s_link = 5;				// 5.背景入力
                f.s_背景データ入力 = this;      // 呼出し元ポインタ
                f.s_item = "生成開始";       // 設定項目
                f.s_location = new Point(生成開始.PointToScreen(new Point(0, 0)).X - 1, 生成開始.PointToScreen(new Point(0, 0)).Y - 1);   // 画面位置
                TopMost = false;
                f.ShowDialog();
                TopMost = true;
            }
            /* 処理 */
            生成開始.Text = s_datetime;
        }
        /// <summary>
        /// 生成確定_DoubleClick
        /// </summary>
        private void 生成確定_DoubleClick(object sender, EventArgs e)
        {
            /* 2019-11-07 新規 */
            Program.L l = Program.L.GetInstance();

            // Same dialog exchange as 生成開始_DoubleClick, for the 生成確定 box.
            s_datetime = 生成確定.Text;
            if (l.b_和歴入力) {
                和歴入力 f = new 和歴入力();
                f.s_link = 5;				// 5.背景入力
                f.s_背景データ入力 = this;      // 呼出し元ポインタ
                f.s_item = "生成確定";       // 設定項目
                f.s_location = new Point(生成確定.PointToScreen(new Point(0, 0)).X - 1, 生成確定.PointToScreen(new Point(0, 0)).Y - 1);   // 画面位置
                TopMost = false;
                f.ShowDialog();
                TopMost = true;
            } else {
                日時選択 f = new 日時選択();
                f.s_link = 5;				// 5.背景入力
                f.s_背景データ入力 = this;      // 呼出し元ポインタ
                f.s_item = "生成確定";       // 設定項目
                f.s_location = new Point(生成確定.PointToScreen(new Point(0, 0)).X - 1, 生成確定.PointToScreen(new Point(0, 0)).Y - 1);   // 画面位置
                TopMost = false;
                f.ShowDialog();
                TopMost = true;
            }
            /* 処理 */
            生成確定.Text = s_datetime;
        }
        /// <summary>
        /// 消滅開始_DoubleClick
        /// </summary>
        private void 消滅開始_DoubleClick(object sender, EventArgs e)
        {
            /* 2019-11-07 新規 */
            Program.L l = Program.L.GetInstance();

            // Same dialog exchange as 生成開始_DoubleClick, for the 消滅開始 box.
            s_datetime = 消滅開始.Text;
            if (l.b_和歴入力) {
                和歴入力 f = new 和歴入力();
                f.s_link = 5;				// 5.背景入力
                f.s_背景データ入力 = this;      // 呼出し元ポインタ
                f.s_item = "消滅開始";       // 設定項目
                f.s_location = new Point(消滅開始.PointToScreen(new Point(0, 0)).X - 1, 消滅開始.PointToScreen(new Point(0, 0)).Y - 1);   // 画面位置
                TopMost = false;
                f.ShowDialog();
                TopMost = true;
            } else {
                日時選択 f = new 日時選択();
                f.s_link = 5;				// 5.背景入力
                f.s_背景データ入力 = this;      // 呼出し元ポインタ
                f.s_item = "消滅開始";       // 設定項目
                f.s_location = new Point(消滅開始.PointToScreen(new Point(0, 0)).X - 1, 消滅開始.PointToScreen(new Point(0, 0)).Y - 1);   // 画面位置
                TopMost = false;
                f.ShowDialog();
                TopMost = true;
            }
            /* 処理 */
            消滅開始.Text = s_datetime;
        }
        /// <summary>
        /// 消滅確定_DoubleClick
        /// </summary>
        private void 消滅確定_DoubleClick(object sender, EventArgs e)
        {
            /* 2019-11-07 新規 */
            Program.L l = Program.L.GetInstance();

            // Same dialog exchange as 生成開始_DoubleClick, for the 消滅確定 box.
            s_datetime = 消滅確定.Text;
            if (l.b_和歴入力) {
                和歴入力 f = new 和歴入力();
                f.s_link = 5;				// 5.背景入力
                f.s_背景データ入力 = this;      // 呼出し元ポインタ
                f.s_item = "消滅確定";       // 設定項目
                f.s_location = new Point(消滅確定.PointToScreen(new Point(0, 0)).X - 1, 消滅確定.PointToScreen(new Point(0, 0)).Y - 1);   // 画面位置
                TopMost = false;
                f.ShowDialog();
                TopMost = true;
            } else {
                日時選択 f = new 日時選択();
                f.s_link = 5;				// 5.背景入力
                f.s_背景データ入力 = this;      // 呼出し元ポインタ
                f.s_item = "消滅確定";       // 設定項目
                f.s_location = new Point(消滅確定.PointToScreen(new Point(0, 0)).X - 1, 消滅確定.PointToScreen(new Point(0, 0)).Y - 1);   // 画面位置
                TopMost = false;
                f.ShowDialog();
                TopMost = true;
            }
            /* 処理 */
            消滅確定.Text = s_datetime;
        }
        /// <summary>
        /// テキスト_TextChanged
        /// </summary>
        private void テキスト_TextChanged(object sender, EventArgs e)
        {
            Program.DISP_MANAGE disp;
            /* 2020-01-12 変更 */
            Program.L l = Program.L.GetInstance();

            // With no ID selected, the text is stored without a kind check. The kind check is made
            // again by ID_SelectedIndexChanged.
            if (ID.SelectedIndex != -1) {
                // The table entry is read by SelectedIndex, so the kind check follows table order.
                disp = (Program.DISP_MANAGE)l.al_DISP_MANAGE[ID.SelectedIndex];
                if (disp.ID == "CM" || disp.ID == "KO" || disp.ID == "Y1" || disp.ID == "Y2") {
                    // Text IDs store every change, including an empty text.
                    s_text.VALUE = テキストTB.Text;
                } else {	// テキスト以外で入力がある場合、非表示
                    if (テキストTB.Text != null && テキストTB.Text.Trim() != "") {
                        // For a line ID the text is not stored, so the next Paint sets the box
                        // back to s_text.VALUE and removes what was typed.
                        MessageBox.Show("テキスト入力が出来ないIDです。", "エラー");
                    }
                }
            } else {
                s_text.VALUE = テキストTB.Text;
            }
        }
        /// <summary>
        /// フォント用フォントサイズUD_ValueChanged
        /// </summary>
        private void フォントサイズUD_ValueChanged(object sender, EventArgs e)
        {
            int v;
            /* 2020-01-12 */
            Program.L l = Program.L.GetInstance();

            // Validation runs only when the text differs from the last painted value. On any error
            // the method returns before s_TEXT_POINT is stored. The designer sets Minimum to 3.
            if (s_old_フォントサイズUD != フォントサイズUD.Text) {
                // An empty or non-numeric entry shows the range message and leaves s_TEXT_POINT
                // unchanged.
                if (フォントサイズUD.Text.Trim() == "") {
                    MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
                try {
                    // Convert.ToInt32 throws on text that is not a whole number or does not fit in
                    // an int, and the catch turns that into the same message.
                    v = Convert.ToInt32(フォントサイズUD.Text);
                } catch (Exception) {
                    MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
                // Valid sizes are 3 to 100 inclusive; for example, 2 and 101 are both refused.
                if (v >= 3 && v <= 100) {
                } else {
                    MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
                    return;
                }
            }
            // Stores the size globally, and Invalidate makes Paint rebuild the text box font with
            // it.
            l.s_TEXT_POINT = (int)フォントサイズUD.Value;
            this.Invalidate();
        }
        /// <summary>
        /// 座標戻しボタン
        /// </summary>
        private void 座標戻し_Click(object sender, EventArgs e)
        {
            /* 2020-01-12 */
            Program.L l = Program.L.GetInstance();

            // Undo needs at least one point; with none it only reports the error.
            if (s_disp.al_pos.Count == 0) {
                MessageBox.Show("座標データの入力が開始されていません。", "エラー");
                return;
            }
            // Removes the last point only. The line must then be ended again with Enter before it
            // can be registered.
            s_disp.al_pos.RemoveAt(s_disp.al_pos.Count - 1);
            s_line_end = false;
            // The parent redraws so the removed point disappears, and focus then returns to the
            // main form.
            sydaVia.Form_sydaVia.all_disp();
            /* 追加 2020-01-12 */
            sydaVia.Form_sydaVia.Focus();
        }
        /// <summary>
        /// データクリアボタン
        /// </summary>
        private void データクリア_Click(object sender, EventArgs e)
        {
            /* 2020-01-12 */
            Program.L l = Program.L.GetInstance();
            DialogResult result;

            // With no points the button does nothing, not even the prompt.
            if (s_disp.al_pos.Count > 0) {
                // l.s001 supplies the dialog caption. OK proceeds and Cancel keeps every point.
                result = MessageBox.Show("設定済み情報をクリアーします。", l.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel) {
                    return;
                }
                // Clearing the points also resets the line-end flag, and nothing is cleared if the
                // user cancels.
                s_line_end = false;
                s_disp.al_pos.Clear();
                sydaVia.Form_sydaVia.all_disp();
                /* 追加 2020-01-12 */
                sydaVia.Form_sydaVia.Focus();
            }
        }
        /// <summary>
        /// 背景入力名ボタン
        /// </summary>
        private void 登録_Click(object sender, EventArgs e)
        {
            int i;
            int idx = 0;
            String r;
            byte[] ary;
            Program.TEXT t;
            Program.COORDINATE iti = new Program.COORDINATE();
            Program.DISP_DATA disp = new Program.DISP_DATA();
            Program.DISP_MANAGE disp_manage;		// 位置管理ﾃﾞｰﾀ用(非表示)
            Program.L l = Program.L.GetInstance();

            // The first try block only validates and fills s_disp. Any exception in it is reported
            // and nothing is written.
            try {
                // データベース使用可能チェック
                if (!l.b_myexpdb_write) {
                    // Registration is refused outright while l.b_myexpdb_write is false.
                    MessageBox.Show("データ登録は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (基点緯度.Text.Trim() == "") {
                    MessageBox.Show("基点緯度を入力して下さい。", "エラー");
                    return;
                }
                iti.MOJI = 基点緯度.Text;
                // The box text is parsed again here rather than trusting the value that
                // TextChanged stored.
                r = iti.INP_DEGREE_CHECK(1);
                if (r != null) {
                    MessageBox.Show("基点緯度エラー(" + r + ")。", "エラー");
                    return;
                }
                // 変更された場合
                if (String.Compare(s_基点緯度_in, 基点緯度.Text, false, CultureInfo.CurrentCulture) != 0) {
                    // A changed latitude must lie within l.HIDARISITA_IDO and l.MIGIUE_IDO
                    // inclusive. For example, with bounds 100 and 200, 200 passes and 201 is
                    // refused. Text equal to s_基点緯度_in is accepted without this check.
                    if (l.HIDARISITA_IDO.BYO10000 > iti.BYO10000 || l.MIGIUE_IDO.BYO10000 < iti.BYO10000) {
                        MessageBox.Show("緯度が範囲外です。", "エラー");
                        return;
                    }
                }
                s_disp.IDO.BYO10000 = iti.BYO10000;
                if (基点経度.Text.Trim() == "") {
                    MessageBox.Show("基点経度を入力して下さい。", "エラー");
                    return;
                }
                iti.MOJI = 基点経度.Text;
                // Longitude goes through the same order of checks as latitude: not empty,
                // parsable, then in range against the KEIDO bounds if changed.
                r = iti.INP_DEGREE_CHECK(2);
                if (r != null) {
                    MessageBox.Show("基点経度エラー(" + r + ")。", "エラー");
                    return;
                }
                // 変更された場合
                if (String.Compare(s_基点経度_in, 基点経度.Text, false, CultureInfo.CurrentCulture) != 0) {
                    if (l.HIDARISITA_KEIDO.BYO10000 > iti.BYO10000 || l.MIGIUE_KEIDO.BYO10000 < iti.BYO10000) {
                        MessageBox.Show("経度が範囲外です。", "エラー");
                        return;
                    }
                }
                s_disp.KEIDO.BYO10000 = iti.BYO10000;
                // The 起点尾番 is always saved as 0.
                s_disp.kiten_oiban = 0;     // 起点尾番
                // Without a menu the user must pick an ID, and its list index addresses the table.
                if (s_menu == null) {
                    if (ID.SelectedIndex < 0) {
                        MessageBox.Show("ID を選択して下さい。", "エラー");
                        return;
                    }
                    disp_manage = (Program.DISP_MANAGE)l.al_DISP_MANAGE[ID.SelectedIndex];
                } else {
                    // Maps the menu ID to a fixed position in al_DISP_MANAGE and must stay
                    // identical to the switch in ID_SelectedIndexChanged. KO is 6 and KK is 5, so
                    // the order is not alphabetical. An ID not listed leaves idx at 0.
                    switch (s_menu.ID) {
                        case "CM": idx = 0; break;
                        case "DD": idx = 1; break;
                        case "DK": idx = 2; break;
                        case "GK": idx = 3; break;
                        case "JK": idx = 4; break;
                        case "KO": idx = 6; break;
                        case "KK": idx = 5; break;
                        case "SK": idx = 7; break;
                        case "TK": idx = 8; break;
                        case "TO": idx = 9; break;
                        case "X1": idx = 10; break;
                        case "X2": idx = 11; break;
                        case "X3": idx = 12; break;
                        case "X4": idx = 13; break;
                        case "Y1": idx = 14; break;
                        case "Y2": idx = 15; break;
                    }
                    disp_manage = (Program.DISP_MANAGE)l.al_DISP_MANAGE[idx];
                }
                // The record's class comes from the table entry, not from the list text.
                s_disp.data_class = disp_manage.ID;
                // b_日付入力中 is held false only while the dates are parsed. Every return in the date
                // checks sets it back to true, and it is set true after the last check, so a new
                // early return here must restore it too.
                l.b_日付入力中 = false;
                // The date boxes are parsed in order T1 to T4, and each date is compared only with
                // the earlier dates that are set.
                s_disp.T1.MOJI = 生成開始.Text;
                // INP_DATE_CHECK returns null on success and an error text otherwise.
                r = s_disp.T1.INP_DATE_CHECK();
                if (r != null) {
                    MessageBox.Show("生成開始日エラー(" + r + ")。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                // A text that passes INP_DATE_CHECK but still yields BYO 0 is rejected. An empty
                // text is allowed, and BYO 0 then means no date.
                if (生成開始.Text != "" && 生成開始.Text != null && s_disp.T1.BYO == 0) {
                    MessageBox.Show("正しい生成開始日を入力して下さい。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                s_disp.T2.MOJI = 生成確定.Text;
                r = s_disp.T2.INP_DATE_CHECK();
                if (r != null) {
                    MessageBox.Show("生成確定日エラー(" + r + ")。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (生成確定.Text != "" && 生成確定.Text != null && s_disp.T2.BYO == 0) {
                    MessageBox.Show("正しい生成確定日を入力して下さい。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                // Dates are ordered T1 ≤ T2 ≤ T3 ≤ T4, comparing only those that are set
                // (non-zero). For example, T1 = 100 with T3 = 50 is rejected, while T1 = 100 with
                // T3 = 0 passes.
                if (s_disp.T2.BYO != 0 && s_disp.T1.BYO != 0 && s_disp.T1.BYO > s_disp.T2.BYO) {
                    MessageBox.Show("生成確定日の方が前です。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                s_disp.T3.MOJI = 消滅開始.Text;
                r = s_disp.T3.INP_DATE_CHECK();
                if (r != null) {
                    MessageBox.Show("消滅開始日エラー(" + r + ")。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (消滅開始.Text != "" && 消滅開始.Text != null && s_disp.T3.BYO == 0) {
                    MessageBox.Show("正しい消滅開始日を入力して下さい。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                // A set 消滅開始 must not precede either creation date. For example, T1 = 100, T2 = 0,
                // T3 = 100 passes, because equal dates are allowed.
                if (s_disp.T3.BYO != 0) {
                    if ((s_disp.T1.BYO != 0 && s_disp.T1.BYO > s_disp.T3.BYO) || (s_disp.T2.BYO != 0 && s_disp.T2.BYO > s_disp.T3.BYO)) {
                        MessageBox.Show("消滅開始日の方が前です。", "エラー");
                        l.b_日付入力中 = true;
                        return;
                    }
                }
                s_disp.T4.MOJI = 消滅確定.Text;
                r = s_disp.T4.INP_DATE_CHECK();
                if (r != null) {
                    MessageBox.Show("消滅確定日エラー(" + r + ")。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                if (消滅確定.Text != "" && 消滅確定.Text != null && s_disp.T4.BYO == 0) {
                    MessageBox.Show("正しい消滅確定日を入力して下さい。", "エラー");
                    l.b_日付入力中 = true;
                    return;
                }
                // A set 消滅確定 must not precede any of the three earlier dates that are set.
                if (s_disp.T4.BYO != 0) {
                    if ((s_disp.T1.BYO != 0 && s_disp.T1.BYO > s_disp.T4.BYO) ||
                        (s_disp.T2.BYO != 0 && s_disp.T2.BYO > s_disp.T4.BYO) ||
                        (s_disp.T3.BYO != 0 && s_disp.T3.BYO > s_disp.T4.BYO)) {
                        MessageBox.Show("消滅確定日の方が前です。", "エラー");
                        l.b_日付入力中 = true;
                        return;
                    }
                }
                // Every date check passed, so the flag is restored before the name and point
                // checks.
                l.b_日付入力中 = true;
                // Scans the names for one whose UTF-16 byte count is non-zero and stops at the
                // first one found. Only if every name is empty is the list cleared.
                if (s_disp.al_name.Count > 0) {
                    // For example, with two names "" and "x", i = 0 finds 0 bytes and continues,
                    // then i = 1 finds bytes and stops, so the list is kept.
                    for (i = 0; i < s_disp.al_name.Count; i++) {
                        t = (Program.TEXT)s_disp.al_name[i];
                        ary = System.Text.Encoding.Unicode.GetBytes(t.VALUE);
                        if (ary.Length > 0) {
                            break;
                        }
                        if (i == s_disp.al_name.Count - 1) {
                            s_disp.al_name.Clear();
                            break;
                        }
                    }
                }
                // A record needs either text or at least one point.
                if (s_text.VALUE == "" && s_disp.al_pos.Count == 0) {
                    MessageBox.Show("表示データを設定して下さい。", "エラー");
                    return;
                }
                // s_line_end must have been set by the Enter key before a drawn line counts as
                // finished.
                if (s_disp.al_pos.Count > 0 && s_line_end == false) {
                    MessageBox.Show("終了座標が入力されていません。", "エラー");
                    return;
                }
                // One point cannot form a segment, so a line needs at least two.
                if (s_disp.al_pos.Count > 0 && s_disp.al_pos.Count < 2) {
                    MessageBox.Show("線分になりません。", "エラー");
                    return;
                }
            } catch (Exception ee) {
                MessageBox.Show("例外が発生しました。" +
                    "\n" + "例外の発生源：" + ee.StackTrace +
                    "\n" + "例外の内容：" + ee.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try {
                // The second try block builds a new DISP_DATA from s_disp instead of writing
                // s_disp itself.
                Program.DISP_DATA disp_data_新 = new Program.DISP_DATA();
                // manage_pos, pos and data_len start at -1, 0 and 0; data_len is computed once the
                // lists are filled.
                disp_data_新.manage_pos = -1;
                disp_data_新.pos = 0;
                disp_data_新.data_len = 0;
                // The record belongs to the 町内会 being processed, identified by its コード.
                disp_data_新.オーナ = l.処理町内会.コード;
                // The chapter counter is raised before the write, and the new record takes the
                // raised number.
                l.処理町内会.Max_背景データ番号++;
                // The new number is Max_背景データ番号 after the increment; for example, a previous
                // maximum of 41 gives the record number 42.
                disp_data_新.データ番号 = l.処理町内会.Max_背景データ番号;
                // Both corners of hani start at the base point, and RECT then widens them with
                // each line point, so for text the extent is the single base point.
                disp_data_新.IDO.BYO10000 = disp_data_新.hani.HIDARISITA_IDO = disp_data_新.hani.MIGIUE_IDO = s_disp.IDO.BYO10000;
                // Longitude gets the same start: the base point and both hani corners are equal
                // before any point widens them.
                disp_data_新.KEIDO.BYO10000 = disp_data_新.hani.HIDARISITA_KEIDO = disp_data_新.hani.MIGIUE_KEIDO = s_disp.KEIDO.BYO10000;
                // Always 0, as set in the validation block.
                disp_data_新.kiten_oiban = s_disp.kiten_oiban;
                disp_data_新.flag = 1;  // 手書き
                // 生成開始日
                disp_data_新.T1.BYO = s_disp.T1.BYO;
                disp_data_新.T1.TO_DATE_TIME();
                // The global MIN_BYO and MAX_BYO are passed by ref with each of the four dates in
                // turn.
                Program.DATE_HANI(disp_data_新.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                // 生成確定日
                disp_data_新.T2.BYO = s_disp.T2.BYO;
                disp_data_新.T2.TO_DATE_TIME();
                // DATE_HANI receives each date's BYO with the global bounds by reference, so the
                // bounds can change as each of the four dates is applied.
                Program.DATE_HANI(disp_data_新.T2.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                // 消滅開始日
                disp_data_新.T3.BYO = s_disp.T3.BYO;
                disp_data_新.T3.TO_DATE_TIME();
                Program.DATE_HANI(disp_data_新.T3.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                // 消滅確定日
                disp_data_新.T4.BYO = s_disp.T4.BYO;
                disp_data_新.T4.TO_DATE_TIME();
                Program.DATE_HANI(disp_data_新.T4.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                disp_data_新.data_class = s_disp.data_class;
                disp_data_新.attr_cnt = 0;
                disp_data_新.name_cnt = 0;
                disp_data_新.pos_cnt = 0;
                // A line record carries the attribute A2 and a text record carries A1. Exactly one
                // attribute is always added.
                if (s_line) {
                    r = "A2";
                } else {
                    r = "A1";
                }
                disp_data_新.attr_cnt++;
                disp_data_新.al_attr.Add(r);
                // Only a text record gets a name: one TEXT holding the stored string, counted in
                // name_cnt.
                Program.TEXT text = null;
                if (!s_line) {
                    disp_data_新.name_cnt++;
                    text = new Program.TEXT();
                    text.VALUE = s_text.VALUE;
                    disp_data_新.al_name.Add(text);
                    ary = System.Text.Encoding.Unicode.GetBytes(s_text.VALUE);
                }
                Program.ITI iti_ = null;
                if (s_disp.al_pos.Count > 0) {
                    // pos_cnt grows by the number of points; for example, three clicked points
                    // give pos_cnt 3 and widen hani three times.
                    disp_data_新.pos_cnt += (uint)s_disp.al_pos.Count;
                    for (i = 0; i < s_disp.al_pos.Count; i++) {
                        iti_ = new Program.ITI();
                        iti_ = (Program.ITI)s_disp.al_pos[i];
                        disp_data_新.hani.RECT(iti_);
                        disp_data_新.al_pos.Add(iti_);
                    }
                }
                // data_len must be computed only after the attribute, name and point lists are
                // complete.
                disp_data_新.data_len = disp_data_新.データ長();
                // DISP_DATA_WRITE returns "" on success and an error text otherwise. On failure
                // the method returns with Max_背景データ番号 already raised and the form's input kept.
                r = Program.DISP_DATA_WRITE(disp_data_新);
                if (r != "") {
                    MessageBox.Show("背景データ入力エラー発生:" + r, "エラー");
                    return;
                }
                // リカバリーファイルデータ登録
                Program.リカバリー ss = new Program.リカバリー();
                ss.区分 = 1;
                ss.背景_新 = new Program.DISP_DATA();
                ss.背景_新.copy(disp_data_新);
                Program.QUEUE q = new Program.QUEUE();
                q.al.Add(ss);
                Program.Add_SAVE(q);
                // Clearing the fields resets the form for the next entry. Clearing the _in values
                // also means the next base point is always range-checked.
                s_基点緯度 = "";
                s_基点緯度_in = "";
                s_基点経度 = "";
                s_基点経度_in = "";
                s_disp.al_attr.Clear();
                s_disp.al_name.Clear();
                s_disp.al_pos.Clear();
                // The next line starts again from an unfinished state.
                s_line_end = false;
                s_apt = null;
                // s_msg hands a status message to the parent form.
                sydaVia.Form_sydaVia.s_msg = "背景入力データを登録しました。";
                /* 2019-10-17 変更 */
                Program.Set_町内会データ設定();
                // 画面存在領域情報ｸﾘｱ
                l.rect_画面 = new Program.RECT_L();
                // The redraw runs after the 町内会 data is refreshed and l.rect_画面 is reset.
                sydaVia.Form_sydaVia.all_disp();
                // The count window is refreshed only when it is open.
                if (sydaVia.Form_sydaVia.s_form_データ件数 != null) {
                    sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
                }
            } catch (Exception ee) {
                // A failure while building or writing is reported with its stack trace, and the
                // form state is left as it was at the point of failure.
                MessageBox.Show("例外が発生しました。" +
                    "\n" + "例外の発生源：" + ee.StackTrace +
                    "\n" + "例外の内容：" + ee.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Componentｸﾘｱ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes toolTip1, which was created with it.
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(背景入力));
            this.基点経度 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.基点緯度 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.消滅確定 = new System.Windows.Forms.TextBox();
            this.消滅確定L = new System.Windows.Forms.Label();
            this.消滅開始 = new System.Windows.Forms.TextBox();
            this.消滅開始L = new System.Windows.Forms.Label();
            this.生成確定 = new System.Windows.Forms.TextBox();
            this.生成確定L = new System.Windows.Forms.Label();
            this.生成開始 = new System.Windows.Forms.TextBox();
            this.生成開始L = new System.Windows.Forms.Label();
            this.テキスト入力GB = new System.Windows.Forms.GroupBox();
            this.フォントサイズUD = new System.Windows.Forms.NumericUpDown();
            this.テキストTB = new System.Windows.Forms.TextBox();
            this.線面入力 = new System.Windows.Forms.GroupBox();
            this.データクリアB = new System.Windows.Forms.Button();
            this.座標戻しB = new System.Windows.Forms.Button();
            this.登録 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.テキスト入力GB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).BeginInit();
            this.線面入力.SuspendLayout();
            this.SuspendLayout();
            // 
            // 基点経度
            // 
            this.基点経度.Location = new System.Drawing.Point(260, 4);
            this.基点経度.Name = "基点経度";
            this.基点経度.Size = new System.Drawing.Size(143, 19);
            this.基点経度.TabIndex = 7;
            this.toolTip1.SetToolTip(this.基点経度, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接" +
                    "入力も可能です。");
            this.基点経度.TextChanged += new System.EventHandler(this.基点経度_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "基点経度：";
            this.toolTip1.SetToolTip(this.label2, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接" +
                    "入力も可能です。");
            // 
            // 基点緯度
            // 
            this.基点緯度.Location = new System.Drawing.Point(61, 4);
            this.基点緯度.Name = "基点緯度";
            this.基点緯度.Size = new System.Drawing.Size(130, 19);
            this.基点緯度.TabIndex = 5;
            this.toolTip1.SetToolTip(this.基点緯度, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接" +
                    "入力も可能です。");
            this.基点緯度.TextChanged += new System.EventHandler(this.基点緯度_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "基点緯度：";
            this.toolTip1.SetToolTip(this.label1, "・設定されている基点の座標が表示されます。\r\n・変更する基点をクリックすると代入されます。\r\n・直接" +
                    "入力も可能です。");
            // 
            // ID
            // 
            this.ID.FormattingEnabled = true;
            this.ID.ItemHeight = 12;
            this.ID.Location = new System.Drawing.Point(24, 29);
            this.ID.Name = "ID";
            this.ID.Size = new System.Drawing.Size(167, 88);
            this.ID.TabIndex = 9;
            this.toolTip1.SetToolTip(this.ID, "・表示されているIDを選択します。");
            this.ID.SelectedIndexChanged += new System.EventHandler(this.ID_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "ID：";
            this.toolTip1.SetToolTip(this.label3, "・表示されているIDを選択します。");
            // 
            // 消滅確定
            // 
            this.消滅確定.Location = new System.Drawing.Point(259, 104);
            this.消滅確定.Name = "消滅確定";
            this.消滅確定.Size = new System.Drawing.Size(143, 19);
            this.消滅確定.TabIndex = 21;
            this.toolTip1.SetToolTip(this.消滅確定, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示し" +
                    "ます。");
            this.消滅確定.DoubleClick += new System.EventHandler(this.消滅確定_DoubleClick);
            // 
            // 消滅確定L
            // 
            this.消滅確定L.AutoSize = true;
            this.消滅確定L.Location = new System.Drawing.Point(203, 106);
            this.消滅確定L.Name = "消滅確定L";
            this.消滅確定L.Size = new System.Drawing.Size(59, 12);
            this.消滅確定L.TabIndex = 20;
            this.消滅確定L.Text = "消滅確定：";
            this.toolTip1.SetToolTip(this.消滅確定L, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示し" +
                    "ます。");
            // 
            // 消滅開始
            // 
            this.消滅開始.Location = new System.Drawing.Point(259, 79);
            this.消滅開始.Name = "消滅開始";
            this.消滅開始.Size = new System.Drawing.Size(143, 19);
            this.消滅開始.TabIndex = 19;
            this.toolTip1.SetToolTip(this.消滅開始, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示し" +
                    "ます。");
            this.消滅開始.DoubleClick += new System.EventHandler(this.消滅開始_DoubleClick);
            // 
            // 消滅開始L
            // 
            this.消滅開始L.AutoSize = true;
            this.消滅開始L.Location = new System.Drawing.Point(203, 81);
            this.消滅開始L.Name = "消滅開始L";
            this.消滅開始L.Size = new System.Drawing.Size(59, 12);
            this.消滅開始L.TabIndex = 18;
            this.消滅開始L.Text = "消滅開始：";
            this.toolTip1.SetToolTip(this.消滅開始L, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示し" +
                    "ます。");
            // 
            // 生成確定
            // 
            this.生成確定.Location = new System.Drawing.Point(259, 54);
            this.生成確定.Name = "生成確定";
            this.生成確定.Size = new System.Drawing.Size(143, 19);
            this.生成確定.TabIndex = 17;
            this.toolTip1.SetToolTip(this.生成確定, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示し" +
                    "ます。");
            this.生成確定.DoubleClick += new System.EventHandler(this.生成確定_DoubleClick);
            // 
            // 生成確定L
            // 
            this.生成確定L.AutoSize = true;
            this.生成確定L.Location = new System.Drawing.Point(203, 57);
            this.生成確定L.Name = "生成確定L";
            this.生成確定L.Size = new System.Drawing.Size(59, 12);
            this.生成確定L.TabIndex = 16;
            this.生成確定L.Text = "生成確定：";
            this.toolTip1.SetToolTip(this.生成確定L, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示し" +
                    "ます。");
            // 
            // 生成開始
            // 
            this.生成開始.Location = new System.Drawing.Point(259, 29);
            this.生成開始.Name = "生成開始";
            this.生成開始.Size = new System.Drawing.Size(143, 19);
            this.生成開始.TabIndex = 15;
            this.toolTip1.SetToolTip(this.生成開始, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示し" +
                    "ます。");
            this.生成開始.DoubleClick += new System.EventHandler(this.生成開始_DoubleClick);
            // 
            // 生成開始L
            // 
            this.生成開始L.AutoSize = true;
            this.生成開始L.Location = new System.Drawing.Point(203, 32);
            this.生成開始L.Name = "生成開始L";
            this.生成開始L.Size = new System.Drawing.Size(59, 12);
            this.生成開始L.TabIndex = 14;
            this.生成開始L.Text = "生成開始：";
            this.toolTip1.SetToolTip(this.生成開始L, "・YYYY/MM/DD HH:MM:SS フォーマットで直接入力します。\r\n・ダブルクリックで「時刻設定画面」を表示し" +
                    "ます。");
            // 
            // テキスト入力GB
            // 
            this.テキスト入力GB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.テキスト入力GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.テキスト入力GB.Controls.Add(this.フォントサイズUD);
            this.テキスト入力GB.Controls.Add(this.テキストTB);
            this.テキスト入力GB.Location = new System.Drawing.Point(6, 125);
            this.テキスト入力GB.Name = "テキスト入力GB";
            this.テキスト入力GB.Size = new System.Drawing.Size(300, 104);
            this.テキスト入力GB.TabIndex = 22;
            this.テキスト入力GB.TabStop = false;
            this.テキスト入力GB.Text = "テキスト入力";
            this.toolTip1.SetToolTip(this.テキスト入力GB, "・テキストを入力します。");
            // 
            // フォントサイズUD
            // 
            this.フォントサイズUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.フォントサイズUD.Location = new System.Drawing.Point(258, 19);
            this.フォントサイズUD.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.フォントサイズUD.Name = "フォントサイズUD";
            this.フォントサイズUD.Size = new System.Drawing.Size(36, 19);
            this.フォントサイズUD.TabIndex = 25;
            this.フォントサイズUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.フォントサイズUD, "・表示するフォントサイズを指定します。\r\n・「表示・印刷方法」画面・「変更方法」・「テキストフォント変更" +
                    "」がクリックされていると表示されます。");
            this.フォントサイズUD.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.フォントサイズUD.ValueChanged += new System.EventHandler(this.フォントサイズUD_ValueChanged);
            // 
            // テキストTB
            // 
            this.テキストTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.テキストTB.Location = new System.Drawing.Point(7, 18);
            this.テキストTB.Multiline = true;
            this.テキストTB.Name = "テキストTB";
            this.テキストTB.Size = new System.Drawing.Size(249, 77);
            this.テキストTB.TabIndex = 16;
            this.toolTip1.SetToolTip(this.テキストTB, "・テキストを入力します。");
            this.テキストTB.TextChanged += new System.EventHandler(this.テキスト_TextChanged);
            // 
            // 線面入力
            // 
            this.線面入力.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.線面入力.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.線面入力.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.線面入力.Controls.Add(this.データクリアB);
            this.線面入力.Controls.Add(this.座標戻しB);
            this.線面入力.Enabled = false;
            this.線面入力.Location = new System.Drawing.Point(312, 127);
            this.線面入力.Name = "線面入力";
            this.線面入力.Size = new System.Drawing.Size(90, 63);
            this.線面入力.TabIndex = 29;
            this.線面入力.TabStop = false;
            this.線面入力.Text = "線入力";
            this.toolTip1.SetToolTip(this.線面入力, "・シングルクリックで順次座標を決定します。\r\n・「Ctrl」キー押下で垂線になります。\r\n・「Alt」キー押下" +
                    "で水平線になります。\r\n・ダブルクリックで線分を確定します。。");
            // 
            // データクリアB
            // 
            this.データクリアB.Location = new System.Drawing.Point(14, 37);
            this.データクリアB.Name = "データクリアB";
            this.データクリアB.Size = new System.Drawing.Size(70, 20);
            this.データクリアB.TabIndex = 25;
            this.データクリアB.Text = "データクリア";
            this.toolTip1.SetToolTip(this.データクリアB, "・設定済みの全データを破棄します。");
            this.データクリアB.UseVisualStyleBackColor = true;
            this.データクリアB.Click += new System.EventHandler(this.データクリア_Click);
            // 
            // 座標戻しB
            // 
            this.座標戻しB.Location = new System.Drawing.Point(15, 12);
            this.座標戻しB.Name = "座標戻しB";
            this.座標戻しB.Size = new System.Drawing.Size(69, 19);
            this.座標戻しB.TabIndex = 24;
            this.座標戻しB.Text = "座標戻し";
            this.toolTip1.SetToolTip(this.座標戻しB, "・設定済みの1座標を戻します。");
            this.座標戻しB.UseVisualStyleBackColor = true;
            this.座標戻しB.Click += new System.EventHandler(this.座標戻し_Click);
            // 
            // 登録
            // 
            this.登録.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.登録.Location = new System.Drawing.Point(326, 196);
            this.登録.Name = "登録";
            this.登録.Size = new System.Drawing.Size(60, 24);
            this.登録.TabIndex = 30;
            this.登録.Text = "登録";
            this.toolTip1.SetToolTip(this.登録, "・データを登録します。");
            this.登録.UseVisualStyleBackColor = true;
            this.登録.Click += new System.EventHandler(this.登録_Click);
            // 
            // 背景入力
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(408, 234);
            this.Controls.Add(this.登録);
            this.Controls.Add(this.線面入力);
            this.Controls.Add(this.テキスト入力GB);
            this.Controls.Add(this.消滅確定);
            this.Controls.Add(this.消滅確定L);
            this.Controls.Add(this.消滅開始);
            this.Controls.Add(this.消滅開始L);
            this.Controls.Add(this.生成確定);
            this.Controls.Add(this.生成確定L);
            this.Controls.Add(this.生成開始);
            this.Controls.Add(this.生成開始L);
            this.Controls.Add(this.ID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.基点経度);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.基点緯度);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "背景入力";
            this.Text = "背景入力";
            this.toolTip1.SetToolTip(this, "・背景データを入力します。");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.背景データ入力_FormClosed);
            this.Load += new System.EventHandler(this.背景データ入力_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.背景データ入力_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.背景データ入力_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.背景データ入力_KeyUp);
            this.MouseEnter += new System.EventHandler(this.背景データ入力_MouseEnter);
            this.Resize += new System.EventHandler(this.背景入力_Resize);
            this.テキスト入力GB.ResumeLayout(false);
            this.テキスト入力GB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.フォントサイズUD)).EndInit();
            this.線面入力.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container passed to the ToolTip constructor so that Dispose can release the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox 基点経度;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Latitude box; edits flow to s_基点緯度 and s_disp.IDO through 基点緯度_TextChanged.
        /// </summary>
        private System.Windows.Forms.TextBox 基点緯度;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Lists the MEISYO names filled by set_listbox; its index is used to read al_DISP_MANAGE.
        /// </summary>
        private System.Windows.Forms.ListBox ID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox 消滅確定;
        private System.Windows.Forms.Label 消滅確定L;
        private System.Windows.Forms.TextBox 消滅開始;
        private System.Windows.Forms.Label 消滅開始L;
        private System.Windows.Forms.TextBox 生成確定;
        private System.Windows.Forms.Label 生成確定L;
        private System.Windows.Forms.TextBox 生成開始;
        private System.Windows.Forms.Label 生成開始L;
        /// <summary>
        /// Group for text entry; ID_SelectedIndexChanged enables it for text IDs and disables it
        /// for line IDs.
        /// </summary>
        private System.Windows.Forms.GroupBox テキスト入力GB;
        private System.Windows.Forms.TextBox テキストTB;
        /// <summary>
        /// Holds the undo and clear buttons for line input. The designer disables it, and it is
        /// enabled only for line IDs.
        /// </summary>
        private System.Windows.Forms.GroupBox 線面入力;
        private System.Windows.Forms.Button データクリアB;
        private System.Windows.Forms.Button 座標戻しB;
        /// <summary>
        /// Runs the two-stage validate-then-write in 登録_Click.
        /// </summary>
        private System.Windows.Forms.Button 登録;
        /// <summary>
        /// Shown only in font-change mode for text IDs; its designer Minimum is 3.
        /// </summary>
        private System.Windows.Forms.NumericUpDown フォントサイズUD;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion
    }
}
