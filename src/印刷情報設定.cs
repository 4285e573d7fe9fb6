/*
 * Edits print margins and a list of heading texts held on the object returned by
 * Program.L.GetInstance(). Each repaint reads the four margins from l into the up-down boxes, and
 * each margin change writes the value back to l and asks the main form to redraw. Headings are
 * kept in l.al_HEADER. The NO combo picks one by its 1-based number, data_copy loads it into the
 * working copy header, and disp_set shows it. Position, alpha, font and colour edits go into
 * header; button1 then copies header, the text and the output box into a new or the selected
 * entry, and button2 removes the selected entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    /// <summary>
    /// 印刷情報設定
    /// </summary>
    public partial class 印刷情報設定 : Form
    {
        /// <summary>
        /// Form size captured in Load once the designer has sized the form; the Resize handler
        /// never lets the form get smaller than this.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;

        /// <summary>
        /// 印刷の見出し定義
        /// </summary>
        public Program.HEADER header = new Program.HEADER();

        /// <summary>
        /// HEADERのポインタ
        /// </summary>
        public int s_pos = -1;
        /// <summary>
        /// 処理抑制用
        /// </summary>
        public int s_op = 1;
        /// <summary>
        /// Text each up-down showed when disp_set or the paint handler last loaded it. A
        /// ValueChanged handler checks its box's text only when the text differs from this value,
        /// and equal text is written through unchecked. These fields are set only in disp_set and
        /// the paint handler.
        /// </summary>
        public string s_old_上余白UD = "";
        public string s_old_左余白UD = "";
        public string s_old_右余白UD = "";
        public string s_old_下余白UD = "";
        public string s_old_上位置UD = "";
        public string s_old_左位置UD = "";
        public string s_old_透過率UD = "";

        /// <summary>
        /// 印刷情報設定
        /// </summary>
        public static 印刷情報設定 s_Form_印刷情報設定;

        /// <summary>
        /// 印刷情報設定
        /// </summary>
        public 印刷情報設定()
        {
            // Only builds the controls; heading and margin data are loaded later by the Load and
            // Paint handlers.
            InitializeComponent();
        }
        #region　印刷情報設定_Load(object sender, EventArgs e)
        /// <summary>
        /// 印刷情報設定_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 印刷情報設定_Load(object sender, EventArgs e)
        {
            int x;
            Program.L l = Program.L.GetInstance();

            // Stores this instance in the public static field so it can be reached without a
            // reference to the form.
            印刷情報設定.s_Form_印刷情報設定 = this;

            // Keeps the form's top edge at least the frame border, caption and menu strip heights
            // below the screen top; e.g. with 4, 23 and 24, a Y of 10 is moved down to 51.
            if (Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height)
            {
                Location = new Point(Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
            }

            // Makes the main form the owner of this window.
            this.Owner = sydaVia.Form_sydaVia;
            
            // Taken after InitializeComponent, so the designed size becomes the minimum that
            // Resize enforces.
            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            button2.Text = "削除";

            // With headings present, the combo gets a blank item 0 followed by "1" to "n", so a
            // heading's list index is its combo index minus one. The first heading is then shown
            // in change mode (s_op 2).
            if (l.al_HEADER.Count > 0)
            {
                NO.Items.Add("");
                for (x = 0; x < l.al_HEADER.Count; x++)
                {
                    NO.Items.Add(Convert.ToString(x + 1));
                }
                
                s_pos = 0;
                Program.HEADER a = (Program.HEADER)l.al_HEADER[s_pos];
                // header becomes a working copy of the shown entry; later position, alpha, font
                // and colour edits are written to header, not straight into the list.
                data_copy(a, header);
                disp_set(a);

                // Text and SelectedIndex both point at the same entry; if the combo's change
                // handlers run, they load that same entry again.
                NO.Text = Convert.ToString(s_pos + 1);
                NO.SelectedIndex = s_pos + 1;
                button1.Text = "変更";

                button2.Enabled = true;
                s_op = 2;
            }
            else //=0
            {
                // No headings: only the blank item exists, and the form opens in add mode (s_op 1)
                // showing whatever header holds.
                NO.Items.Add("");
                disp_set(header);
                NO.Text = "";
                s_pos = 0;
                button1.Text = "追加";
                button2.Enabled = false;
                s_op = 1;
            }
            // The label shows header's colour as its text colour, with a background taken from
            // Program.Reverse_Color against the control colour.
            フォント指定L.ForeColor = header.COLOR;
            フォント指定L.BackColor = Program.Reverse_Color(フォント指定L.ForeColor, SystemColors.Control);
        }
        #endregion
        #region　印刷情報設定_Resize(object sender, EventArgs e)
        /// <summary>
        /// 印刷情報設定_Resize
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 印刷情報設定_Resize(object sender, EventArgs e)
        {
            // Width and height are each checked separately and pushed back up to the sizes
            // captured in Load.
            if (this.Width < sc_Width_Min)
            {
                this.Width = sc_Width_Min;
            }

            if (this.Height < sc_Height_Min)
            {
                this.Height = sc_Height_Min;
            }

        }
        #endregion
        #region　data_copy
        /// <summary>
        /// data_copy
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private void data_copy(Program.HEADER from, Program.HEADER to)
        {
            // Copies colour, font name, size and style, both positions, the text and the output
            // flag from from to to.
            to.COLOR = from.COLOR;
            to.FONT_NAME = from.FONT_NAME;
            to.FONT_SIZE = from.FONT_SIZE;
            to.FONT_STYLE = from.FONT_STYLE;
            to.TOP = from.TOP;
            to.LEFT = from.LEFT;
            to.TEXT = from.TEXT;
            to.OUT = from.OUT;
        }
        #endregion
        #region　disp_set
        /// <summary>
        /// disp_set
        /// </summary>
        /// <param name="wheader"></param>
        private void disp_set(Program.HEADER wheader)
        {
            // Fills the controls from wheader. Each up-down's old-text field is recorded right
            // after its Value is set, so later user edits are compared with the loaded text.
            if (wheader.OUT)
            {
                出力対象.Checked = true;
            }
            else
            {
                出力対象.Checked = false;
            }

            // TOP and LEFT are cast to decimal for boxes whose range is 0 to 999; the alpha box
            // takes COLOR.A, from 0 to 255.
            上位置UD.Value = (decimal)wheader.TOP;
            s_old_上位置UD = 上位置UD.Text;
            左位置UD.Value = (decimal)wheader.LEFT;
            s_old_左位置UD = 左位置UD.Text;
            テキスト.Text = wheader.TEXT;
            透過率UD.Value = (decimal)wheader.COLOR.A;
            s_old_透過率UD = 透過率UD.Text;

            フォント指定L.ForeColor = フォント指定L.ForeColor = Color.FromArgb(wheader.COLOR.A, wheader.COLOR.R, wheader.COLOR.G, wheader.COLOR.B); ;
            フォント指定L.BackColor = Program.Reverse_Color(フォント指定L.ForeColor, SystemColors.ControlLight);
            // The label previews the heading font, built from the name, size and style.
            フォント指定L.Font = new Font(wheader.FONT_NAME, wheader.FONT_SIZE, wheader.FONT_STYLE);
        }
        #endregion
        #region　印刷情報設定_FormClosed(object sender, FormClosedEventArgs e)
        /// <summary>
        /// 印刷情報設定_FormClosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 印刷情報設定_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the main form that this window is no longer shown.
            sydaVia.Form_sydaVia.s_印刷情報設定_show = false;
        }
        #endregion
        #region　印刷情報設定_KeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// 印刷情報設定_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 印刷情報設定_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so key presses reach this form handler before the focused control
            // and are passed on to Program.KeyDown.
            Program.KeyDown(e);
        }
        #endregion
        #region　印刷情報設定_KeyUp(object sender, KeyEventArgs e)
        /// <summary>
        /// 印刷情報設定_KeyUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 印刷情報設定_KeyUp(object sender, KeyEventArgs e)
        {
            // Passes key releases on to Program.KeyUp in the same way.
            Program.KeyUp(e);
        }
        #endregion
        #region　印刷情報設定_Paint(object sender, PaintEventArgs e)
        /// <summary>
        /// 印刷情報設定_Paint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 印刷情報設定_Paint(object sender, PaintEventArgs e)
        {
            // Each paint reloads the four margin boxes from l's start margins. A NumericUpDown
            // raises ValueChanged only when its value really changes, so a margin changed
            // elsewhere flows through the matching handler, which writes it back to l and redraws
            // the main form.
            Program.L l = Program.L.GetInstance();

            上余白UD.Value = (decimal)l.start_margin_top;
            s_old_上余白UD = 上余白UD.Text;
            左余白UD.Value = (decimal)l.start_margin_left;
            s_old_左余白UD = 左余白UD.Text;
            右余白UD.Value = (decimal)l.start_margin_right;
            s_old_右余白UD = 右余白UD.Text;
            下余白UD.Value = (decimal)l.start_margin_bottom;
            s_old_下余白UD = 下余白UD.Text;
        }
        #endregion
        #region　上余白UD_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// 上余白UD_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 上余白UD_ValueChanged(object sender, EventArgs e)
        {
            // Only text that differs from the text recorded at the last load is checked. Blank,
            // non-numeric or out-of-range text shows a message and returns without touching l.
            // Otherwise, unchanged text included, the box's Value becomes the top margin.
            double x;
            Program.L l = Program.L.GetInstance();
            if (s_old_上余白UD != 上余白UD.Text)
            {
                if (上余白UD.Text.Trim() == "")
                {
                    MessageBox.Show("上余白(0～999mm)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    x = Convert.ToDouble(上余白UD.Text);
                }
                catch
                {
                    MessageBox.Show("上余白(0～999mm)を入力して下さい。", "エラー");
                    return;

                }
                if ((x < 0.0) || (x > 999.0))
                {
                    MessageBox.Show("上余白(0～999mm)を入力して下さい。", "エラー");
                    return;
                }
            }
            // rect_画面 is replaced with a new RECT_L before all_disp, so the main form redraws
            // using the new margin.
            l.start_margin_top = (double)上余白UD.Value;
            l.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }
        #endregion
        #region　左余白UD_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// 左余白UD_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 左余白UD_ValueChanged(object sender, EventArgs e)
        {
            // Same check and write-back as the top margin handler, stored in l.start_margin_left.
            double x;
            Program.L l = Program.L.GetInstance();
            if (s_old_左余白UD != 左余白UD.Text)
            {
                if (左余白UD.Text.Trim() == "")
                {
                    MessageBox.Show("左余白(0～999mm)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    x = Convert.ToDouble(左余白UD.Text);
                }
                catch
                {
                    MessageBox.Show("左余白(0～999mm)を入力して下さい。", "エラー");
                    return;

                }
                if ((x < 0.0) || (x > 999.0))
                {
                    MessageBox.Show("左余白(0～999mm)を入力して下さい。", "エラー");
                    return;
                }
            }
            l.start_margin_left = (double)左余白UD.Value;
            l.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }
        #endregion
        #region　右余白UD_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// 右余白UD_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 右余白UD_ValueChanged(object sender, EventArgs e)
        {
            // Same check and write-back as the top margin handler, stored in l.start_margin_right.
            double x;
            Program.L l = Program.L.GetInstance();
            if (s_old_右余白UD != 右余白UD.Text)
            {
                if (右余白UD.Text.Trim() == "")
                {
                    MessageBox.Show("右余白(0～999mm)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    x = Convert.ToDouble(右余白UD.Text);
                }
                catch
                {
                    MessageBox.Show("右余白(0～999mm)を入力して下さい。", "エラー");
                    return;

                }
                if ((x < 0.0) || (x > 999.0))
                {
                    MessageBox.Show("右余白(0～999mm)を入力して下さい。", "エラー");
                    return;
                }
            }
            l.start_margin_right = (double)右余白UD.Value;
            l.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }
        #endregion
        #region　下余白UD_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// 下余白UD_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 下余白UD_ValueChanged(object sender, EventArgs e)
        {
            // Same check and write-back as the top margin handler, stored in
            // l.start_margin_bottom.
            double x;
            Program.L l = Program.L.GetInstance();
            if (s_old_下余白UD != 下余白UD.Text)
            {
                if (下余白UD.Text.Trim() == "")
                {
                    MessageBox.Show("下余白(0～999mm)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    x = Convert.ToDouble(下余白UD.Text);
                }
                catch
                {
                    MessageBox.Show("下余白(0～999mm)を入力して下さい。", "エラー");
                    return;

                }
                if ((x < 0.0) || (x > 999.0))
                {
                    MessageBox.Show("下余白(0～999mm)を入力して下さい。", "エラー");
                    return;
                }
            }
            l.start_margin_bottom = (double)下余白UD.Value;
            l.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
        }
        #endregion

        #region　NO_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// NO_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NO_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.L l = Program.L.GetInstance();
            // -1 means no item is selected, e.g. while the item list is being rebuilt; nothing is
            // loaded.
            if (NO.SelectedIndex == -1)
            {
                return;
            }
            // Item 0 is the blank entry. It switches to add mode and shows header as it stands,
            // without clearing it.
            if (NO.SelectedIndex == 0)
            {
                disp_set(header);
                button1.Text = "追加";
                button2.Enabled = false;
                NO.Text = "";
                s_pos = 0;
                s_op = 1;
            }
            else
            {
                // Item k maps to list index k-1; e.g. choosing "2" gives SelectedIndex 2 and s_pos
                // 1.
                s_pos = NO.SelectedIndex - 1;
                Program.HEADER a = (Program.HEADER)l.al_HEADER[s_pos];
                data_copy(a, header);
                disp_set(a);
                NO.Text = Convert.ToString(s_pos + 1);
                NO.SelectedIndex = s_pos + 1;
                button1.Text = "変更";
                button2.Enabled = true;
                s_op = 2;
            }
        }
        #endregion
        #region　NO_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// NO_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NO_TextChanged(object sender, EventArgs e)
        {
            int x;

            Program.L l = Program.L.GetInstance();

            // Blank text switches to add mode with s_pos set to -1 and loads nothing.
            if (NO.Text.Trim() == "")
            {
                button1.Text = "追加";
                button2.Enabled = false;
                s_pos = -1;
                s_op = 1;
                return;
            }
            try
            {
                // A typed number must lie between 1 and Count. Anything else, including text that
                // does not parse, shows a message and clears the box, which raises this handler
                // again with blank text and so ends in add mode.
                x = Convert.ToInt32(NO.Text);
                if (x < 1)
                {
                    MessageBox.Show("空白もしくは値を選択して下さい。");
                    NO.Text = "";
                    return;
                }
                if (l.al_HEADER.Count < x)
                {
                    MessageBox.Show("空白もしくは値を選択して下さい。");
                    NO.Text = "";
                    return;
                }
                // A valid number n loads entry n-1, just as selecting it would.
                s_pos = x - 1;
                Program.HEADER a = (Program.HEADER)l.al_HEADER[s_pos];
                data_copy(a, header);
                disp_set(a);
                NO.Text = Convert.ToString(s_pos + 1);
                NO.SelectedIndex = s_pos + 1;
                button1.Text = "変更";
                button2.Enabled = true;
                s_op = 2;
            }
            catch
            {
                MessageBox.Show("空白もしくは値を選択して下さい。");
                NO.Text = "";
                return;
            }
        }
        #endregion
        #region　上位置UD_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// 上位置UD_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 上位置UD_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as the margin handlers but parsed as int, because these boxes have no
            // decimal places. A valid value goes only to header.TOP and reaches the list when
            // button1 is pressed.
            int x;
            Program.L l = Program.L.GetInstance();
            if (s_old_上位置UD != 上位置UD.Text)
            {
                if (上位置UD.Text.Trim() == "")
                {
                    MessageBox.Show("上開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    x = Convert.ToInt32(上位置UD.Text);
                }
                catch
                {
                    MessageBox.Show("上開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;

                }
                if ((x < 0) || (x > 999))
                {
                    MessageBox.Show("上開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;
                }
            }
            header.TOP = (int)上位置UD.Value;
        }
        #endregion
        #region　左位置UD_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// 左位置UD_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 左位置UD_ValueChanged(object sender, EventArgs e)
        {
            // As for the top position, but stored in header.LEFT.
            int x;
            Program.L l = Program.L.GetInstance();
            if (s_old_左位置UD != 左位置UD.Text)
            {
                if (左位置UD.Text.Trim() == "")
                {
                    MessageBox.Show("左開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    x = Convert.ToInt32(左位置UD.Text);
                }
                catch
                {
                    MessageBox.Show("左開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;

                }
                if ((x < 0) || (x > 999))
                {
                    MessageBox.Show("左開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;
                }
            }
            header.LEFT = (int)左位置UD.Value;
        }
        #endregion
        #region　透過率UD_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// 透過率UD_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 透過率UD_ValueChanged(object sender, EventArgs e)
        {
            int x;
            Program.L l = Program.L.GetInstance();
            // Same text check as the position boxes, with a range of 0 to 255.
            if (s_old_透過率UD != 透過率UD.Text)
            {
                if (透過率UD.Text.Trim() == "")
                {
                    MessageBox.Show("透過率(0～255)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    x = Convert.ToInt32(透過率UD.Text);
                }
                catch
                {
                    MessageBox.Show("透過率(0～255)を入力して下さい。", "エラー");
                    return;

                }
                if ((x < 0) || (x > 255))
                {
                    MessageBox.Show("透過率(0～255)を入力して下さい。", "エラー");
                    return;
                }
            }
            // Color.FromArgb(alpha, color) keeps header's red, green and blue and replaces only
            // the alpha; e.g. 128 on (255, 200, 0, 0) gives (128, 200, 0, 0).
            header.COLOR = Color.FromArgb((int)透過率UD.Value, header.COLOR);
        }
        #endregion
        #region　左右L_MouseClick(object sender, MouseEventArgs e)
        /// <summary>
        /// 左右L_MouseClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 左右L_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click opens a colour dialog seeded with header's colour; any other button
            // opens a font dialog seeded with header's font. Cancelling either dialog changes
            // nothing.
            if (e.Button == MouseButtons.Right)
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    cd.Color = header.COLOR;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen colour goes to header and to the preview label together, and
                        // the label background is derived from it again.
                        header.COLOR = フォント指定L.ForeColor = cd.Color;
                                              フォント指定L.BackColor = Program.Reverse_Color(フォント指定L.ForeColor, SystemColors.Control);
                    }
                }
            }
            else
            {
                using (FontDialog fd = new FontDialog())
                {
                    fd.Font = new Font(header.FONT_NAME, header.FONT_SIZE, header.FONT_STYLE);
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        フォント指定L.Font = fd.Font;
                        header.FONT_NAME = fd.Font.Name;
                        // The size is rounded to a whole number before the cast to short.
                        // Math.Round rounds halves to even, so 10.5 becomes 10 and 11.5 becomes
                        // 12.
                        header.FONT_SIZE = (short)Math.Round(fd.Font.Size);
                        header.FONT_STYLE = fd.Font.Style;
                    }
                }
            }
        }
        #endregion
        #region　フォント指定L_MouseClick(object sender, MouseEventArgs e)
        /// <summary>
        /// フォント指定L_MouseClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void フォント指定L_MouseClick(object sender, MouseEventArgs e)
        {
            // Behaves the same as the 左右L handler, so clicking either label edits the same colour
            // and font in header.
            if (e.Button == MouseButtons.Right)
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    cd.Color = header.COLOR;
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        header.COLOR = フォント指定L.ForeColor = cd.Color;
                        フォント指定L.BackColor = Program.Reverse_Color(フォント指定L.ForeColor, SystemColors.Control);
                    }
                }
            } else {
                using (FontDialog fd = new FontDialog())
                {
                    fd.Font = new Font(header.FONT_NAME, header.FONT_SIZE, header.FONT_STYLE);
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        フォント指定L.Font = fd.Font;
                        header.FONT_NAME = fd.Font.Name;
                        header.FONT_SIZE = (short)Math.Round(fd.Font.Size);
                        header.FONT_STYLE = fd.Font.Style;
                    }
                }
            }
        }
        #endregion
        #region　button1_Click(object sender, EventArgs e)
        /// <summary>
        /// button1_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // s_op selects the branch: 1 appends a new heading, and any other value rewrites the
            // entry at s_pos.
            int x;
            Program.L l = Program.L.GetInstance();

            //"追加"
            if (s_op == 1)
            {
                // In add mode the NO box must be blank.
                if (NO.Text != "")
                {
                    MessageBox.Show("NOは空白にして下さい。");
                    return;
                }
                Program.HEADER a = new Program.HEADER();
                try
                {
                    // The position and alpha texts are parsed and range-checked again here instead
                    // of being taken from header. The first failure shows a message and returns
                    // before the list is touched.
                    x = Convert.ToInt32(上位置UD.Text);
                    if ((x < 0) || (x > 999))
                    {
                        MessageBox.Show("上開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                        return;
                    }
                    a.TOP = x;
                }
                catch
                {
                    MessageBox.Show("上開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    x = Convert.ToInt32(左位置UD.Text);
                    if ((x < 0) || (x > 999))
                    {
                        MessageBox.Show("左開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                        return;
                    }
                    a.LEFT = x;
                }
                catch
                {
                    MessageBox.Show("左開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;
                }
                // Font and colour come from header, the working copy that the label click handlers
                // update.
                a.FONT_NAME = header.FONT_NAME;
                a.FONT_SIZE = header.FONT_SIZE;
                a.FONT_STYLE = header.FONT_STYLE;
                a.COLOR = header.COLOR;
                try
                {
                    x = Convert.ToInt32(透過率UD.Text);
                    if ((x < 0) || (x > 255))
                    {
                        MessageBox.Show("透過率(0～255)を入力して下さい。", "エラー");
                        return;
                    }
                    // The alpha from the box replaces header's alpha; e.g. 200 on a colour with
                    // alpha 255 stores alpha 200.
                    a.COLOR = Color.FromArgb(x, header.COLOR);
                }
                catch
                {
                    MessageBox.Show("透過率(0～255)を入力して下さい。", "エラー");
                    return;
                }
                // Text made only of whitespace is rejected, but accepted text is stored without
                // trimming.
                if (テキスト.Text.Trim() == "")
                {
                    MessageBox.Show("印刷出力するテキストを入力して下さい。");
                    return;
                }
                a.TEXT = テキスト.Text;
                if (出力対象.Checked)
                {
                    a.OUT = true;
                }
                else
                {
                    a.OUT = false;
                }

                // After the append, the combo is rebuilt as blank plus 1 to Count, and the new
                // last entry is reloaded into header and the controls. The form is then in change
                // mode on that entry.
                l.al_HEADER.Add(a);
                NO.Items.Clear();
                NO.Items.Add("");
                for (x = 0; x < l.al_HEADER.Count; x++)
                {
                    NO.Items.Add(Convert.ToString(x + 1));
                }
                s_pos = l.al_HEADER.Count - 1;
                a = (Program.HEADER)l.al_HEADER[s_pos];
                data_copy(a, header);
                disp_set(a);

                NO.Text = Convert.ToString(s_pos + 1);
                NO.SelectedIndex = s_pos + 1;
                button1.Text = "変更";

                button2.Enabled = true;
                s_op = 2;

                // Marks the settings as changed.
                l.b_inifile_change = true;
            }
            else  //変更
            {
                // Change mode needs a selected number, because s_pos indexes the entry to update.
                if (NO.Text.Trim() == "")
                {
                    MessageBox.Show("空白もしくは値を選択して下さい。");
                    return;
                }
                // The entry at s_pos receives the same checked values as in add mode; the list
                // length and the combo items stay as they are.
                Program.HEADER a = (Program.HEADER)l.al_HEADER[s_pos];
                try
                {
                    x = Convert.ToInt32(上位置UD.Text);
                    if ((x < 0) || (x > 999))
                    {
                        MessageBox.Show("上開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                        return;
                    }
                    a.TOP = x;
                }
                catch
                {
                    MessageBox.Show("上開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;
                }
                try
                {
                    x = Convert.ToInt32(左位置UD.Text);
                    if ((x < 0) || (x > 999))
                    {
                        MessageBox.Show("左開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                        return;
                    }
                    a.LEFT = x;
                }
                catch
                {
                    MessageBox.Show("左開始位置(0～999ミリ%)を入力して下さい。", "エラー");
                    return;
                }
                a.FONT_NAME = header.FONT_NAME;
                a.FONT_SIZE = header.FONT_SIZE;
                a.FONT_STYLE = header.FONT_STYLE;
                a.COLOR = header.COLOR;
                try
                {
                    x = Convert.ToInt32(透過率UD.Text);
                    if ((x < 0) || (x > 255))
                    {
                        MessageBox.Show("透過率(0～255)を入力して下さい。", "エラー");
                        return;
                    }
                    // Alpha is applied to a.COLOR, which was just set from header.COLOR, so the
                    // result matches the add branch.
                    a.COLOR = Color.FromArgb(x, a.COLOR);
                }
                catch
                {
                    MessageBox.Show("透過率(0～255)を入力して下さい。", "エラー");
                    return;
                }
                if (テキスト.Text.Trim() == "")
                {
                    MessageBox.Show("印刷出力するテキストを入力して下さい。");
                    return;
                }
                a.TEXT = テキスト.Text;
                if (出力対象.Checked)
                {
                    a.OUT = true;
                }
                else
                {
                    a.OUT = false;
                }
                // Marks the settings as changed after the entry has been updated.
                l.b_inifile_change = true;
            }
        }
        #endregion
        #region　button2_Click(object sender, EventArgs e)
        /// <summary>
        /// button2_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            int x;
            Program.L l = Program.L.GetInstance();
            // Removes the entry at s_pos. The button is enabled by the code paths that select an
            // entry and disabled when the form switches to add mode.
            l.al_HEADER.RemoveAt(s_pos);
            NO.Items.Clear();
            NO.Items.Add("");
            for (x = 0; x < l.al_HEADER.Count; x++)
            {
                NO.Items.Add(Convert.ToString(x + 1));
            }
            // When the last heading is gone, the form returns to add mode and shows header, the
            // working copy.
            if (l.al_HEADER.Count == 0)
            {
                NO.Items.Clear();
                NO.Items.Add("");
                disp_set(header);
                NO.Text = "";
                s_pos = 0;
                button1.Text = "追加";
                button2.Enabled = false;
                s_op = 1;
                l.b_inifile_change = true;
                return;
            }
            else
            {
                // Deleting the final item leaves s_pos equal to Count, so it steps back one; e.g.
                // with three headings, deleting number 3 leaves Count 2 and shows number 2.
                // Deleting an earlier item keeps s_pos, which now points at the entry that moved
                // up.
                if (s_pos == l.al_HEADER.Count)
                {
                    s_pos--;
                }
                Program.HEADER a = (Program.HEADER)l.al_HEADER[s_pos];
                data_copy(a, header);
                disp_set(a);

                NO.Text = Convert.ToString(s_pos + 1);
                NO.SelectedIndex = s_pos + 1;
                button1.Text = "変更";
                button2.Enabled = true;
                s_op = 2;
            }
            // Marks the settings as changed after a deletion that leaves at least one heading.
            l.b_inifile_change = true;
        }
        #endregion
    }
}
