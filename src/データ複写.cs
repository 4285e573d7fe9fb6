/*
 * Copies selected map records to and from the clipboard as tab-separated text, and deletes the
 * selected records. Records are marked for the operation through their b_IsCopy flags in the
 * shared lists l.al_DISP (背景) and l.al_DATA (入力), which the form reads and clears. The Paint
 * handler recounts those flags into two cached counts, and the copy and delete handlers rely on
 * those counts, so every handler that changes selection or data calls Invalidate. Copy writes one
 * line per record in a fixed field order. Paste parses that same order back into new records,
 * writes them through Program, and hands recovery entries to Program.Add_SAVE. Delete removes
 * records, shifts the stored offsets of the records that follow them, and updates the management
 * record before the in-memory entry is dropped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using sydaVia;

namespace sydaVia
{
    /// <summary>
    /// データ複写画面クラス
    /// </summary>
    public partial class データ複写 : Form
    {
        /// <summary>
        /// Number of selected 背景 records, recomputed on each paint. The copy and delete handlers
        /// test it to decide whether to walk l.al_DISP at all.
        /// </summary>
        public int s_i_背景選択件数;
        /// <summary>
        /// Number of selected 入力 records, recomputed on each paint alongside the 背景 count. A zero
        /// in both makes copy and delete stop with an error message.
        /// </summary>
        public int s_i_入力選択件数;
        /// <summary>
        /// Re-entry guard for the paste handler. It is set when a paste starts and reset on each of
        /// its error returns and at its normal end, so a second click during a paste returns at
        /// once.
        /// </summary>
        public bool s_b_PROC;
        /// <summary>
        /// データ複写フォ－ム
        /// </summary>
        public static データ複写 s_Form_データ複写;

        public データ複写()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データ複写表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void データ複写_Load(object sender, EventArgs e)
        {
            // Places the form as an always-on-top child of the main form, just inside its client
            // area. It also records itself in the static s_Form_データ複写 so that other code can reach
            // the open instance.
            Program.L l = Program.L.GetInstance();

            データ複写.s_Form_データ複写 = this;
            Owner = sydaVia.Form_sydaVia;
            TopMost = true;
            // The x position adds the frame border width and the width of the 業務 tool strip to the
            // main rectangle's left edge. The y position adds the border height, the caption
            // height and the menu strip height to its top. For example, a left edge of 100, a
            // border of 4 and a strip width of 30 give x = 134.
            Location = new Point(l.rc.Left
                + SystemInformation.FrameBorderSize.Width
                + l.s_size_業務TS.Width,
                l.rc.Y
                + SystemInformation.FrameBorderSize.Height
                + SystemInformation.CaptionHeight
                + l.s_size_メニューTS.Height
                );
        }

        /// <summary>
        /// データ複写閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void データ複写_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing clears every selection flag in both lists, so no highlight from this form
            // outlives it.
            Program.L l = Program.L.GetInstance();

            foreach (Program.DISP_DATA disp in l.al_DISP)
            {
                disp.b_IsCopy = false;
            }
            foreach (Program.INP_DATA inp in l.al_DATA)
            {
                inp.b_IsCopy = false;
            }
            // Drops the main form's reference to this dialog, and then redraws the map without the
            // selection colour.
            sydaVia.Form_sydaVia.s_form_データ複写 = null;

            sydaVia.Form_sydaVia.all_disp();

        }

        /// <summary>
        /// Recounts the selected records from their b_IsCopy flags each time the form paints. Both
        /// counters are zeroed first, so the loops below give exact totals rather than adding to
        /// old ones.
        /// </summary>
        private void データ複写_Paint(object sender, PaintEventArgs e)
        {
            Program.L l = Program.L.GetInstance();

            this.s_i_入力選択件数 = this.s_i_背景選択件数 = 0;
            foreach (Program.DISP_DATA disp in l.al_DISP)
            {
                if (disp.b_IsCopy)
                {
                    this.s_i_背景選択件数++;
                }
            }
            foreach (Program.INP_DATA inp in l.al_DATA)
            {
                if (inp.b_IsCopy)
                {
                    this.s_i_入力選択件数++;
                }
            }
            // Shows both counts, for example "選択済データ件数 背景(3件) 入力(0件)" when three 背景 records are
            // marked.
            ラベルL.Text = "選択済データ件数 背景(" + Convert.ToString(this.s_i_背景選択件数) +
                "件) 入力(" + Convert.ToString(this.s_i_入力選択件数) +
                "件)";
            // Keeps the colour swatch in step with the shared selection colour, which the map
            // drawing also uses.
            選択色L.BackColor = l.c_データ複写;
        }

        /// <summary>
        /// データ複写色選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 選択色L_Click(object sender, EventArgs e)
        {
            // Lets the user pick the colour in which selected records are drawn.
            Program.L l = Program.L.GetInstance();

            using (ColorDialog cd = new ColorDialog())
            {
                // Seeds the dialog with the current colour's R, G and B components. The
                // three-argument FromArgb gives full opacity, so any alpha in the stored colour is
                // not carried into the dialog.
                cd.Color = System.Drawing.Color.FromArgb(
                    (int)l.c_データ複写.R, (int)l.c_データ複写.G, (int)l.c_データ複写.B);
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result changes the colour. Cancel leaves it as it was.
                    l.c_データ複写 = cd.Color;
                    // Repaints this form so the swatch shows the new colour, then redraws the map
                    // so the selected records do too.
                    this.Invalidate();
                    sydaVia.Form_sydaVia.all_disp();
                }
            }
        }

        /// <summary>
        /// 選択破棄
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 選択破棄B_Click(object sender, EventArgs e)
        {
            // Clears all selection flags without touching the data itself.
            Program.L l = Program.L.GetInstance();

            foreach (Program.DISP_DATA disp in l.al_DISP)
            {
                disp.b_IsCopy = false;
            }
            foreach (Program.INP_DATA inp in l.al_DATA)
            {
                inp.b_IsCopy = false;
            }
            // Invalidate makes Paint recount, which brings both cached counts back to zero before
            // any copy or delete is attempted.
            this.Invalidate();
            sydaVia.Form_sydaVia.all_disp();

        }

        /// <summary>
        /// 複写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 複写B_Click(object sender, EventArgs e)
        {
            // Builds one text line per selected record, 背景 records first and then 入力 records, and
            // puts the whole text on the clipboard. Fields are separated by tabs and each line
            // ends with CRLF. The paste handler reads exactly this layout, so any field added or
            // reordered here must be matched there.
            int i;
            int flag;
            String TEXT = "";
            Program.COORDINATE coord = new Program.COORDINATE();

            Program.L l = Program.L.GetInstance();

            // The counts are those from the last paint, which is why the selection and data
            // handlers invalidate the form after each change.
            if (this.s_i_入力選択件数 == 0 && this.s_i_背景選択件数 == 0)
            {
                MessageBox.Show("複写データが選択されていません。", "エラー");
                return;
            }
            // 背景 line layout: tag, latitude, longitude, kiten_oiban, flag, T1 to T4, data_class,
            // then the attribute count and the attributes, then the name count and the names, then
            // the position count and the pairs of latitude and longitude.
            if (this.s_i_背景選択件数 != 0)
            {
                foreach (Program.DISP_DATA disp in l.al_DISP)
                {
                    if (disp.b_IsCopy)
                    {
                        TEXT += "背景";
                        // The base point is shifted by l.l_bias before it is converted to text.
                        // BYO_TO_DO is called after BYO10000 is set and before MOJI is read,
                        // because one coord object is reused for both latitude and longitude.
                        coord.BYO10000 = disp.IDO.BYO10000 + l.l_bias.ido;
                        coord.BYO_TO_DO();
                        TEXT += "\t" + coord.MOJI;
                        coord.BYO10000 = disp.KEIDO.BYO10000 + l.l_bias.keido;
                        coord.BYO_TO_DO();
                        TEXT += "\t" + coord.MOJI;
                        TEXT += "\t" + Convert.ToString(disp.kiten_oiban);
                        TEXT += "\t" + Convert.ToString(disp.flag);
                        TEXT += "\t";
                        // A time whose BYO is 0 is written as an empty field, but its tab is still
                        // written, so the field positions do not shift.
                        if (disp.T1.BYO != 0)
                        {
                            TEXT += disp.T1.MOJI;
                        }
                        TEXT += "\t";
                        if (disp.T2.BYO != 0)
                        {
                            TEXT += disp.T2.MOJI;
                        }
                        TEXT += "\t";
                        if (disp.T3.BYO != 0)
                        {
                            TEXT += disp.T3.MOJI;
                        }
                        TEXT += "\t";
                        if (disp.T4.BYO != 0)
                        {
                            TEXT += disp.T4.MOJI;
                        }
                        TEXT += "\t" + disp.data_class;
                        // Each list is written as its count followed by that many values, so the
                        // reader knows how many fields to take before the next count.
                        TEXT += "\t" + Convert.ToString(disp.al_attr.Count);
                        for (i = 0; i < disp.al_attr.Count; i++)
                        {
                            TEXT += "\t" + (string)disp.al_attr[i];
                        }
                        TEXT += "\t" + Convert.ToString(disp.al_name.Count);
                        for (i = 0; i < disp.al_name.Count; i++)
                        {
                            TEXT += "\t" + ((Program.TEXT)disp.al_name[i]).VALUE;
                        }
                        TEXT += "\t" + Convert.ToString(disp.al_pos.Count);
                        for (i = 0; i < disp.al_pos.Count; i++)
                        {
                            // Each position is written as a pair of latitude and longitude,
                            // shifted by the same bias as the base point. A record with no
                            // positions ends in a count of 0 followed directly by CRLF.
                            TEXT += "\t" + Convert.ToString(((Program.ITI)disp.al_pos[i]).ido + l.l_bias.ido);
                            TEXT += "\t" + Convert.ToString(((Program.ITI)disp.al_pos[i]).keido + l.l_bias.keido);
                        }
                        // CRLF ends the record. The paste parser uses it to find the end of the
                        // last position pair.
                        TEXT += "\r\n";
                    }
                }
            }

            // 入力 line layout: tag, create_date, update_date, then the same base point,
            // kiten_oiban, flag, times and class as 背景, then optional icon and detail blocks, then
            // the three counted lists.
            if (this.s_i_入力選択件数 != 0)
            {
                foreach (Program.INP_DATA inp in l.al_DATA)
                {
                    if (inp.b_IsCopy)
                    {
                        TEXT += "入力";
                        TEXT += "\t";
                        // An unset creation or update date becomes an empty field. The paste side
                        // accepts an empty field for these two dates and leaves them unset.
                        if (inp.create_date.BYO != 0)
                        {
                            TEXT += inp.create_date.MOJI;
                        }
                        TEXT += "\t";
                        if (inp.update_date.BYO != 0)
                        {
                            TEXT += inp.update_date.MOJI;
                        }
                        coord.BYO10000 = inp.IDO.BYO10000 + l.l_bias.ido;
                        coord.BYO_TO_DO();
                        TEXT += "\t" + coord.MOJI;
                        coord.BYO10000 = inp.KEIDO.BYO10000 + l.l_bias.keido;
                        coord.BYO_TO_DO();
                        TEXT += "\t" + coord.MOJI;
                        TEXT += "\t" + Convert.ToString(inp.kiten_oiban);
                        TEXT += "\t" + Convert.ToString(inp.flag);
                        TEXT += "\t";
                        if (inp.T1.BYO != 0)
                        {
                            TEXT += inp.T1.MOJI;
                        }
                        TEXT += "\t";
                        if (inp.T2.BYO != 0)
                        {
                            TEXT += inp.T2.MOJI;
                        }
                        TEXT += "\t";
                        if (inp.T3.BYO != 0)
                        {
                            TEXT += inp.T3.MOJI;
                        }
                        TEXT += "\t";
                        if (inp.T4.BYO != 0)
                        {
                            TEXT += inp.T4.MOJI;
                        }
                        TEXT += "\t" + inp.data_class;
                        // Flag bit 0x04 adds four icon fields: no, disp_size, min_scale and
                        // max_scale. The reader tests the same bit on the pasted flag value, so
                        // the flag field must come before these fields.
                        if ((inp.flag & 0x04) == 0x04)
                        {
                            TEXT += "\t" + Convert.ToString(inp.icon.no);
                            TEXT += "\t" + Convert.ToString(inp.icon.disp_size);
                            TEXT += "\t" + Convert.ToString(inp.icon.min_scale);
                            TEXT += "\t" + Convert.ToString(inp.icon.max_scale);
                        }
                        // Flag bit 0x08 adds ten detail fields: alpha, red, green, blue, font
                        // name, font style, font size, the packed vertical/base-size value,
                        // rotation, min_scale and max_scale.
                        if ((inp.flag & 0x08) == 0x08)
                        {
                            TEXT += "\t" + Convert.ToString(inp.det.alpha);
                            TEXT += "\t" + Convert.ToString(inp.det.red);
                            TEXT += "\t" + Convert.ToString(inp.det.green);
                            TEXT += "\t" + Convert.ToString(inp.det.blue);
                            TEXT += "\t" + inp.det.FONT_NAME;
                            TEXT += "\t" + Program.edit_font_style(inp.det.FONT_STYLE);
                            TEXT += "\t" + Convert.ToString(inp.det.FONT_SIZE);
                            // DirectionVertical and Base_size are packed into one number: vertical
                            // adds 1 and base-size adds 2. Both set gives 3; only base-size gives
                            // 2.
                            flag = 0;
                            if (inp.det.DirectionVertical == 1)
                            {
                                flag++;
                            }
                            if (inp.det.Base_size == 1)
                            {
                                flag += 2;
                            }
                            TEXT += "\t" + Convert.ToString(flag);
                            TEXT += "\t" + Convert.ToString(inp.det.RotateTransform);
                            TEXT += "\t" + Convert.ToString(inp.det.min_scale);
                            TEXT += "\t" + Convert.ToString(inp.det.max_scale);
                        }
                        // The attribute, name and position lists follow, exactly as in the 背景
                        // layout.
                        TEXT += "\t" + Convert.ToString(inp.al_attr.Count);
                        for (i = 0; i < inp.al_attr.Count; i++)
                        {
                            TEXT += "\t" + (string)inp.al_attr[i];
                        }
                        TEXT += "\t" + Convert.ToString(inp.al_name.Count);
                        for (i = 0; i < inp.al_name.Count; i++)
                        {
                            TEXT += "\t" + ((Program.TEXT)inp.al_name[i]).VALUE;
                        }
                        TEXT += "\t" + Convert.ToString(inp.al_pos.Count);
                        for (i = 0; i < inp.al_pos.Count; i++)
                        {
                            TEXT += "\t" + Convert.ToString(((Program.ITI)inp.al_pos[i]).ido + l.l_bias.ido);
                            TEXT += "\t" + Convert.ToString(((Program.ITI)inp.al_pos[i]).keido + l.l_bias.keido);
                        }
                        TEXT += "\r\n";
                    }
                }
            }
            // The second argument keeps the text on the clipboard after this application exits, so
            // it can be pasted into another running instance.
            Clipboard.SetDataObject(TEXT, true);
            // Reports the counts in the main form's status message, and Refresh shows it at once.
            sydaVia.Form_sydaVia.s_msg = "選択済データ件数 背景(" + Convert.ToString(this.s_i_背景選択件数) +
                "件) 入力(" + Convert.ToString(this.s_i_入力選択件数) +
                "件) がクリップボードに格納されました。";
            sydaVia.Form_sydaVia.Refresh();
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 貼り付けB_Click(object sender, EventArgs e)
        {
            // Parses clipboard text in the copy layout into new records held in two local queues.
            // Nothing is written until every line has been parsed and the duplicate check has
            // passed, so a malformed line anywhere leaves the stored data unchanged. After that
            // the records are numbered, written one at a time, and collected as recovery entries
            // for Add_SAVE.
            int i, flag, indx, indx1, st;
            String work_buf;
            ArrayList disp_queue = new ArrayList();
            ArrayList darray_queue = new ArrayList();
            String TEXT = "";
            String s = "";
            IDataObject iData;
            Program.COORDINATE coord = new Program.COORDINATE();

            Program.L l = Program.L.GetInstance();

            // Ignores clicks while a paste is still running. Each exit below resets the flag
            // before it returns.
            if (s_b_PROC)
            {
                return;
            }
            s_b_PROC = true;
            // Only Unicode text is accepted. Any other clipboard content ends the paste with a
            // message.
            iData = Clipboard.GetDataObject();
            if (!iData.GetDataPresent(DataFormats.UnicodeText))
            {
                MessageBox.Show("クリップボードがテキストでありません。", "エラー");
                s_b_PROC = false;
                return;
            }
            TEXT = (string)iData.GetData(DataFormats.UnicodeText);
            // Consumes TEXT from the front, one record per pass. Each field is cut off at its tab,
            // and TEXT is reassigned to the rest after that tab, so at every step TEXT starts at
            // the next unread field.
            for (; ; )
            {
                // Text that has been used up ends the loop. This happens after the last record's
                // CRLF, or after the last record when its line ends the text.
                if (TEXT == "")
                {
                    break;
                }
                // Each record starts with a two-character kind tag, 背景 or 入力. Substring(3) later
                // skips the tag and the tab after it. Shorter text is refused as neither.
                if (TEXT.Length < 2 || (TEXT.Substring(0, 2) != "背景" && TEXT.Substring(0, 2) != "入力"))
                {
                    MessageBox.Show("「背景」,「入力」以外のデータです。", "エラー");
                    s_b_PROC = false;
                    return;
                }
                // A 背景 record is parsed inside its own try block. A successful parse jumps back to
                // the loop head with continue, so the 入力 code that follows runs only for 入力 lines.
                if (TEXT.Substring(0, 2) == "背景")
                {
                    try
                    {
                        // Skips the two-character tag and the tab that follows it.
                        TEXT = TEXT.Substring(3);
                        Program.DISP_DATA d_data = new Program.DISP_DATA();
                        // The record is queued before its fields are filled in. manage_pos -1 and
                        // pos 0 mark it as not yet stored.
                        disp_queue.Add(d_data);
                        d_data.manage_pos = -1;
                        d_data.pos = 0;
                        d_data.data_len = 0;
                        // s holds the message for the field now being read. Any exception in this
                        // block, including a Convert failure, is reported with the last message
                        // that was set.
                        s = "基点緯度エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        coord.MOJI = TEXT.Substring(0, indx);
                        // INP_DEGREE_CHECK returns null when the text is accepted and an error
                        // message otherwise. That message replaces s, so the user sees the
                        // specific reason.
                        work_buf = coord.INP_DEGREE_CHECK(1);
                        if (work_buf != null)
                        {
                            s = work_buf;
                            throw new Exception();
                        }
                        // The base latitude also becomes both latitude edges of hani, so the range
                        // starts as a single point and is widened from the positions when the
                        // record is registered.
                        d_data.IDO.BYO10000 = d_data.hani.HIDARISITA_IDO =
                            d_data.hani.MIGIUE_IDO = coord.BYO10000;
                        TEXT = TEXT.Substring(indx + 1);
                        s = "基点経度エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        coord.MOJI = TEXT.Substring(0, indx);
                        work_buf = coord.INP_DEGREE_CHECK(2);
                        if (work_buf != null)
                        {
                            s = work_buf;
                            throw new Exception();
                        }
                        d_data.KEIDO.BYO10000 = d_data.hani.HIDARISITA_KEIDO =
                            d_data.hani.MIGIUE_KEIDO = coord.BYO10000;
                        TEXT = TEXT.Substring(indx + 1);
                        s = "基点派番エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        // Convert.ToUInt16 throws on non-numeric text or on values outside 0 to
                        // 65535, and the catch turns that into the 基点派番 message.
                        d_data.kiten_oiban = Convert.ToUInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "時間情報フラグエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        // The 背景 flag is read but no optional blocks depend on it. The fields that
                        // follow are always the four times.
                        d_data.flag = Convert.ToUInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "生成開始時刻エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        // The time text is stored and then checked. A non-null result from
                        // INP_DATE_CHECK aborts the paste with that text as the message.
                        d_data.T1.MOJI = TEXT.Substring(0, indx);
                        work_buf = d_data.T1.INP_DATE_CHECK();
                        if (work_buf != null)
                        {
                            s = work_buf;
                            throw new Exception();
                        }
                        TEXT = TEXT.Substring(indx + 1);
                        s = "生成確定時刻エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.T2.MOJI = TEXT.Substring(0, indx);
                        work_buf = d_data.T2.INP_DATE_CHECK();
                        if (work_buf != null)
                        {
                            s = work_buf;
                            throw new Exception();
                        }
                        TEXT = TEXT.Substring(indx + 1);
                        s = "消滅開始時刻エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.T3.MOJI = TEXT.Substring(0, indx);
                        work_buf = d_data.T3.INP_DATE_CHECK();
                        if (work_buf != null)
                        {
                            s = work_buf;
                            throw new Exception();
                        }
                        TEXT = TEXT.Substring(indx + 1);
                        s = "消滅確定時刻エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.T4.MOJI = TEXT.Substring(0, indx);
                        work_buf = d_data.T4.INP_DATE_CHECK();
                        if (work_buf != null)
                        {
                            s = work_buf;
                            throw new Exception();
                        }
                        TEXT = TEXT.Substring(indx + 1);
                        s = "クラス識別子エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.data_class = TEXT.Substring(0, indx);
                        TEXT = TEXT.Substring(indx + 1);
                        s = "属性件数エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        // The attribute count says how many tab-ended values to take next. A count
                        // of 2 means two attributes, each ended by its own tab.
                        d_data.attr_cnt = Convert.ToUInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        for (i = 0; i < d_data.attr_cnt; i++)
                        {
                            s = "属性エラー";
                            indx = TEXT.IndexOf("\t");
                            if (indx == -1)
                            {
                                throw new Exception();
                            }
                            d_data.al_attr.Add(TEXT.Substring(0, indx));
                            TEXT = TEXT.Substring(indx + 1);
                        }
                        s = "テキスト件数エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.name_cnt = Convert.ToUInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        for (i = 0; i < (int)d_data.name_cnt; i++)
                        {
                            s = "テキストエラー";
                            indx = TEXT.IndexOf("\t");
                            if (indx == -1)
                            {
                                throw new Exception();
                            }
                            Program.TEXT atext = new Program.TEXT();
                            atext.VALUE = TEXT.Substring(0, indx);
                            d_data.al_name.Add(atext);
                            TEXT = TEXT.Substring(indx + 1);
                        }
                        // Reads the position count. A count of 0 is the only case in which the
                        // count is followed by CRLF instead of a tab.
                        s = "座標件数エラー";
                        indx = TEXT.IndexOf("\t");
                        indx1 = TEXT.IndexOf("0\r\n");
                        // Remaining text that begins with "0\r\n" means a record with no
                        // positions. That text is skipped and the next record begins. A count such
                        // as 10 does not match, because its first character is not 0.
                        if (indx1 == 0)
                        {
                            TEXT = TEXT.Substring(indx1 + 3);
                            continue;
                        }
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        // For a nonzero count, each position is a latitude ended by a tab and a
                        // longitude ended by a tab, except that the last longitude is ended by
                        // CRLF.
                        d_data.pos_cnt = Convert.ToUInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        for (i = 0; i < (int)d_data.pos_cnt; i++)
                        {
                            s = "座標エラー";
                            indx = TEXT.IndexOf("\t");
                            if (indx == -1)
                            {
                                throw new Exception();
                            }
                            Program.ITI atiti = new Program.ITI();
                            d_data.al_pos.Add(atiti);
                            // Positions are parsed as plain Int64 values in the order latitude,
                            // longitude.
                            atiti.ido = Convert.ToInt64(TEXT.Substring(0, indx));
                            TEXT = TEXT.Substring(indx + 1);
                            indx = TEXT.IndexOf("\t");
                            // A CRLF must exist somewhere after each latitude, or the record is
                            // treated as cut short.
                            indx1 = TEXT.IndexOf("\r\n");
                            if (indx1 == -1)
                            {
                                throw new Exception();
                            }
                            // The last pair takes its longitude up to the CRLF, and two further
                            // cases follow.
                            if (i == (int)(d_data.pos_cnt - 1))
                            {
                                // No tab left at all means this is the last record of the text, so
                                // TEXT is emptied and the outer loop ends.
                                if (indx == -1)
                                {
                                    atiti.keido = Convert.ToInt64(TEXT.Substring(0, indx1));
                                    TEXT = "";
                                }
                                else
                                {
                                    // A tab before the CRLF means extra fields on this line, which
                                    // is an error. Otherwise parsing resumes after the CRLF. For
                                    // example, with remaining text "456\r\n入力\t…", the CRLF is at
                                    // 3 and the tab at 7, so the longitude is 456 and TEXT becomes
                                    // "入力\t…".
                                    if (indx < indx1)
                                    {
                                        throw new Exception();
                                    }
                                    atiti.keido = Convert.ToInt64(TEXT.Substring(0, indx1));
                                    TEXT = TEXT.Substring(indx1 + 2);
                                }
                                break;
                            }
                            else
                            {
                                // An earlier pair's longitude ends at the next tab.
                                atiti.keido = Convert.ToInt64(TEXT.Substring(0, indx));
                                TEXT = TEXT.Substring(indx + 1);
                            }
                        }
                        // Returns to the loop head so the 入力 parsing below is skipped for this
                        // line.
                        continue;
                    }
                    catch
                    {
                        // One bad field ends the whole paste. Records already queued are discarded
                        // with the local queues, and nothing has been written yet.
                        MessageBox.Show(s, "エラー");
                        this.s_b_PROC = false;
                        return;
                    }
                }
                // Parses a 入力 line. Its layout differs from 背景 in the two leading dates and in the
                // optional icon and detail blocks.
                try
                {
                    // Same tag skip as for 背景: two characters and one tab.
                    TEXT = TEXT.Substring(3);
                    Program.INP_DATA d_data = new Program.INP_DATA();
                    darray_queue.Add(d_data);
                    d_data.manage_pos = -1;
                    d_data.pos = 0;
                    d_data.data_len = 0;
                    s = "作成日エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    // An empty creation date field is left unset instead of being checked, which
                    // matches how copy writes a date whose BYO is 0.
                    if (indx != 0)
                    {
                        d_data.create_date.MOJI = TEXT.Substring(0, indx);
                        work_buf = d_data.create_date.INP_DATE_CHECK();
                        if (work_buf != null)
                        {
                            s = work_buf;
                            throw new Exception();
                        }
                    }
                    TEXT = TEXT.Substring(indx + 1);
                    s = "更新日エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    if (indx != 0)
                    {
                        d_data.update_date.MOJI = TEXT.Substring(0, indx);
                        work_buf = d_data.update_date.INP_DATE_CHECK();
                        if (work_buf != null)
                        {
                            s = work_buf;
                            throw new Exception();
                        }
                    }
                    TEXT = TEXT.Substring(indx + 1);
                    s = "基点緯度エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    coord.MOJI = TEXT.Substring(0, indx);
                    work_buf = coord.INP_DEGREE_CHECK(1);
                    if (work_buf != null)
                    {
                        s = work_buf;
                        throw new Exception();
                    }
                    d_data.IDO.BYO10000 = d_data.hani.HIDARISITA_IDO =
                        d_data.hani.MIGIUE_IDO = coord.BYO10000;
                    TEXT = TEXT.Substring(indx + 1);
                    s = "基点経度エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    coord.MOJI = TEXT.Substring(0, indx);
                    work_buf = coord.INP_DEGREE_CHECK(2);
                    if (work_buf != null)
                    {
                        s = work_buf;
                        throw new Exception();
                    }
                    d_data.KEIDO.BYO10000 = d_data.hani.HIDARISITA_KEIDO =
                        d_data.hani.MIGIUE_KEIDO = coord.BYO10000;
                    TEXT = TEXT.Substring(indx + 1);
                    s = "基点派番エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.kiten_oiban = Convert.ToUInt16(TEXT.Substring(0, indx));
                    TEXT = TEXT.Substring(indx + 1);
                    s = "フラグエラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.flag = Convert.ToUInt16(TEXT.Substring(0, indx));
                    TEXT = TEXT.Substring(indx + 1);
                    s = "生成開始時刻エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.T1.MOJI = TEXT.Substring(0, indx);
                    work_buf = d_data.T1.INP_DATE_CHECK();
                    if (work_buf != null)
                    {
                        s = work_buf;
                        throw new Exception();
                    }
                    TEXT = TEXT.Substring(indx + 1);
                    s = "生成確定時刻エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.T2.MOJI = TEXT.Substring(0, indx);
                    work_buf = d_data.T2.INP_DATE_CHECK();
                    if (work_buf != null)
                    {
                        s = work_buf;
                        throw new Exception();
                    }
                    TEXT = TEXT.Substring(indx + 1);
                    s = "消滅開始時刻エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.T3.MOJI = TEXT.Substring(0, indx);
                    work_buf = d_data.T3.INP_DATE_CHECK();
                    if (work_buf != null)
                    {
                        s = work_buf;
                        throw new Exception();
                    }
                    TEXT = TEXT.Substring(indx + 1);
                    s = "消滅確定時刻エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.T4.MOJI = TEXT.Substring(0, indx);
                    work_buf = d_data.T4.INP_DATE_CHECK();
                    if (work_buf != null)
                    {
                        s = work_buf;
                        throw new Exception();
                    }
                    TEXT = TEXT.Substring(indx + 1);
                    s = "クラス識別子エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.data_class = TEXT.Substring(0, indx);
                    TEXT = TEXT.Substring(indx + 1);
                    // The icon fields are read only when the pasted flag has bit 0x04, mirroring
                    // the copy side. A flag that does not match the fields present misaligns every
                    // field that follows it.
                    if ((d_data.flag & 0x04) == 0x04)
                    {
                        s = "アイコンNOエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.icon.no = Convert.ToInt32(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "アイコン表示サイズエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.icon.disp_size = Convert.ToInt32(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "アイコン最小スケールエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.icon.min_scale = Convert.ToInt32(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "アイコン最大スケールエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.icon.max_scale = Convert.ToInt32(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                    }
                    // The detail block is read only when the pasted flag has bit 0x08. Its fields
                    // appear in the same order in which the copy side writes them.
                    if ((d_data.flag & 0x08) == 0x08)
                    {
                        s = "詳細アルファ値エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.det.alpha = Convert.ToInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細R値エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.det.red = Convert.ToInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細G値エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.det.green = Convert.ToInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細B値エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.det.blue = Convert.ToInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細フォント名エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.det.FONT_NAME = TEXT.Substring(0, indx);
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細フォントスタイルエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        // set_font_style parses the style text into FONT_STYLE and returns 0 on
                        // success. Any other result aborts with the font style message.
                        st = Program.set_font_style(ref d_data.det.FONT_STYLE, TEXT.Substring(0, indx));
                        if (st != 0)
                        {
                            throw new Exception();
                        }
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細フォントサイズエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.det.FONT_SIZE = Convert.ToInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細縦書き/サイズ連動エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        // Unpacks the combined number written on copy: bit 1 sets
                        // DirectionVertical and bit 2 sets Base_size. For example, 3 sets both,
                        // and 0 sets neither.
                        flag = Convert.ToInt32(TEXT.Substring(0, indx));
                        if ((flag & 0x01) == 0x01)
                        {
                            d_data.det.DirectionVertical = 1;
                        }
                        if ((flag & 0x02) == 0x02)
                        {
                            d_data.det.Base_size = 1;
                        }
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細回転角度エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.det.RotateTransform = Convert.ToInt16(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細最小スケールエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.det.min_scale = Convert.ToInt32(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        s = "詳細最大スケールエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.det.max_scale = Convert.ToInt32(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                    }
                    else
                    {
                        // Without a detail block, alpha is set to -1 instead of being parsed.
                        d_data.det.alpha = -1;
                    }
                    s = "属性件数エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.attr_cnt = Convert.ToUInt16(TEXT.Substring(0, indx));
                    TEXT = TEXT.Substring(indx + 1);
                    for (i = 0; i < (int)d_data.attr_cnt; i++)
                    {
                        s = "属性エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        d_data.al_attr.Add(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                    }
                    s = "テキスト件数エラー";
                    indx = TEXT.IndexOf("\t");
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.name_cnt = Convert.ToUInt16(TEXT.Substring(0, indx));
                    TEXT = TEXT.Substring(indx + 1);
                    for (i = 0; i < (int)d_data.name_cnt; i++)
                    {
                        s = "テキストエラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        Program.TEXT atext = new Program.TEXT();
                        atext.VALUE = TEXT.Substring(0, indx);
                        d_data.al_name.Add(atext);
                        TEXT = TEXT.Substring(indx + 1);
                    }
                    s = "座標件数エラー";
                    indx = TEXT.IndexOf("\t");
                    // As for 背景, a remaining text of "0\r\n" at the count position ends a record
                    // that has no positions.
                    indx1 = TEXT.IndexOf("0\r\n");
                    if (indx1 == 0)
                    {
                        TEXT = TEXT.Substring(indx1 + 3);
                        continue;
                    }
                    if (indx == -1)
                    {
                        throw new Exception();
                    }
                    d_data.pos_cnt = Convert.ToUInt16(TEXT.Substring(0, indx));
                    TEXT = TEXT.Substring(indx + 1);
                    for (i = 0; i < (int)d_data.pos_cnt; i++)
                    {
                        s = "座標エラー";
                        indx = TEXT.IndexOf("\t");
                        if (indx == -1)
                        {
                            throw new Exception();
                        }
                        Program.ITI atiti = new Program.ITI();
                        d_data.al_pos.Add(atiti);
                        atiti.ido = Convert.ToInt64(TEXT.Substring(0, indx));
                        TEXT = TEXT.Substring(indx + 1);
                        indx = TEXT.IndexOf("\t");
                        indx1 = TEXT.IndexOf("\r\n");
                        if (indx1 == -1)
                        {
                            throw new Exception();
                        }
                        if (i == (int)(d_data.pos_cnt - 1))
                        {
                            if (indx == -1)
                            {
                                atiti.keido = Convert.ToInt64(TEXT.Substring(0, indx1));
                                TEXT = "";
                            }
                            else
                            {
                                if (indx < indx1)
                                {
                                    throw new Exception();
                                }
                                atiti.keido = Convert.ToInt64(TEXT.Substring(0, indx1));
                                TEXT = TEXT.Substring(indx1 + 2);
                            }
                            break;
                        }
                        else
                        {
                            atiti.keido = Convert.ToInt64(TEXT.Substring(0, indx));
                            TEXT = TEXT.Substring(indx + 1);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(s, "エラー");
                    this.s_b_PROC = false;
                    return;
                }
            }

            // Text made up of no complete records, such as an empty string, leaves both queues
            // empty and is reported here.
            if (disp_queue.Count == 0 && darray_queue.Count == 0)
            {
                MessageBox.Show("複写データがありません。", "エラー");
                this.s_b_PROC = false;
                return;
            }
            // When the checkbox is on, any pasted record whose base latitude, longitude and
            // kiten_oiban all equal those of a loaded record of the same kind stops the whole
            // paste before anything is written.
            if (this.重複チェック.Checked)
            {
                foreach (Program.DISP_DATA disp in disp_queue)
                {
                    foreach (Program.DISP_DATA disp1 in l.al_DISP)
                    {
                        if (disp.IDO.BYO10000 == disp1.IDO.BYO10000 &&
                            disp.KEIDO.BYO10000 == disp1.KEIDO.BYO10000 &&
                            disp.kiten_oiban == disp1.kiten_oiban)
                        {
                            MessageBox.Show("背景データの基点が重複しています。", "エラー");
                            this.s_b_PROC = false;
                            return;
                        }
                    }
                }
                foreach (Program.INP_DATA inp in darray_queue)
                {
                    foreach (Program.INP_DATA inp1 in l.al_DATA)
                    {
                        if (inp.IDO.BYO10000 == inp1.IDO.BYO10000 &&
                            inp.KEIDO.BYO10000 == inp1.KEIDO.BYO10000 &&
                            inp.kiten_oiban == inp1.kiten_oiban)
                        {
                            MessageBox.Show("入力データの基点が重複しています。", "エラー");
                            this.s_b_PROC = false;
                            return;
                        }
                    }
                }
            }
            // From here on the records are written one at a time. The wait cursor and the status
            // message cover that phase.
            this.Cursor = Cursors.WaitCursor;
            sydaVia.Form_sydaVia.s_msg = "データの複写を開始します。";
            sydaVia.Form_sydaVia.Refresh();
            // Collects one recovery entry per written record, and hands all of them to Add_SAVE
            // together at the end.
            Program.QUEUE q = new Program.QUEUE();
            foreach (Program.DISP_DATA disp in disp_queue)
            {
                //オーナ設定
                disp.オーナ = l.処理町内会.コード;
                //データ番号設定
                l.処理町内会.Max_背景データ番号++;
                // The counter is raised before it is assigned, so with a previous maximum of 57
                // the first pasted 背景 record gets 58 and the next gets 59.
                disp.データ番号 = l.処理町内会.Max_背景データ番号;
                //期間更新
                Program.DATE_HANI(disp.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                Program.DATE_HANI(disp.T2.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                Program.DATE_HANI(disp.T3.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                Program.DATE_HANI(disp.T4.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                //範囲更新
                foreach (Program.ITI iti in disp.al_pos)
                {
                    // Starting from the single-point range set during parsing, each position is
                    // passed to hani.RECT.
                    disp.hani.RECT(iti);
                }
                //長さ更新
                disp.data_len = disp.データ長();

                // The length is computed before the write. DISP_DATA_WRITE returns an empty string
                // on success and an error text otherwise.
                work_buf = Program.DISP_DATA_WRITE(disp);
                if (work_buf != "")
                {
                    MessageBox.Show("背景データ複写エラー発生:" + work_buf, "エラー");
                    s_b_PROC = false;
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Section 1 marks a 背景 entry. A separate copy of the record is stored as the new
                // state, so later edits to disp do not change the recovery entry.
                Program.リカバリー r = new Program.リカバリー();
                r.区分 = 1;
                r.背景_新 = new Program.DISP_DATA();
                r.背景_新.copy(disp);
                q.al.Add(r);
            }
            foreach (Program.INP_DATA inp in darray_queue)
            {
                //オーナ設定
                inp.オーナ = l.処理町内会.コード;
                //データ番号設定
                l.処理町内会.Max_入力データ番号++;
                // 入力 records draw from their own counter, Max_入力データ番号, which is raised in the same
                // way.
                inp.データ番号 = l.処理町内会.Max_入力データ番号;
                //期間更新
                Program.DATE_HANI(inp.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                Program.DATE_HANI(inp.T2.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                Program.DATE_HANI(inp.T3.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                Program.DATE_HANI(inp.T4.BYO, ref l.MIN_BYO, ref l.MAX_BYO);
                //wattr更新
                inp.w_attr = (String)inp.al_attr[0];
                //範囲更新
                foreach (Program.ITI iti in inp.al_pos)
                {
                    // The range is widened from the positions, and the data length is computed,
                    // before INP_DATA_WRITE is called.
                    inp.hani.RECT(iti);
                }
                //長さ更新
                inp.data_len = inp.データ長();

                // An error text from the write stops the loop with a message, and the cursor is
                // restored.
                work_buf = Program.INP_DATA_WRITE(inp);
                if (work_buf != "")
                {
                    MessageBox.Show("入力データ複写エラー発生:" + work_buf, "エラー");
                    s_b_PROC = false;
                    this.Cursor = Cursors.Default;
                    return;
                }
                Program.リカバリー r = new Program.リカバリー();
                r.区分 = 2;
                r.入力_新 = new Program.INP_DATA();
                r.入力_新.copy(inp);
                q.al.Add(r);
             }
            // Passes the recovery entries for every record written in this paste as one queue.
            Program.Add_SAVE(q);
            // Replaces the clipboard content with an empty string, so the pasted records are no
            // longer on the clipboard to be pasted again.
            Clipboard.SetDataObject("", true);
            Program.Set_町内会データ設定();
            // A fresh screen rectangle is stored before all_disp redraws the map.
            l.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
            this.Cursor = Cursors.Default;
            sydaVia.Form_sydaVia.s_msg = "複写データを登録しました。";
            this.Invalidate();
            // Clearing the guard last lets the next paste start only after this one has fully
            // finished.
            s_b_PROC = false;
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 削除B_Click(object sender, EventArgs e)
        {
            // Deletes every selected record of both kinds, stores their previous state for
            // recovery, and keeps the offsets of the remaining records consistent with their
            // management records.
            int i;
            String work_buf;

            Program.L l = Program.L.GetInstance();

            // Relies on the counts from the last paint, as the copy handler does.
            if (this.s_i_入力選択件数 == 0 && this.s_i_背景選択件数 == 0)
            {
                MessageBox.Show("削除データが選択されていません。", "エラー");
                return;
            }
            // The user must confirm with OK, and Cancel deletes nothing.
            if (MessageBox.Show("選択データを削除します。",
                l.s001,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }
            Program.QUEUE q = new Program.QUEUE();
            if (this.s_i_背景選択件数 != 0)
            {
                // Walks the list backwards so that RemoveAt(i) shifts only entries that have
                // already been visited, and no selected record is skipped.
                for (i = l.al_DISP.Count - 1; i >= 0; i--)
                {
                    Program.DISP_DATA disp = (Program.DISP_DATA)l.al_DISP[i];
                    if (disp.b_IsCopy)
                    {
                        // A copy of the record is saved as the old state in a section 1 entry
                        // before anything changes.
                        Program.リカバリー r = new Program.リカバリー();
                        r.区分 = 1;
                        r.背景_旧 = new Program.DISP_DATA();
                        r.背景_旧.copy(disp);
                        q.al.Add(r);
                        //管理情報取得
                        Program.X03_STORE X03 = Program.Get_背景データ管理情報位置(disp.manage_pos);
                        // The management record is fetched before manage_pos is cleared to -1,
                        // since manage_pos is the value used to look it up.
                        disp.manage_pos = -1;
                        //X03のデータ長だけひかれるdispのpos調整
                        int j;
                        // Later records stored in the same management block move back by the
                        // deleted record's length. For example, with lengths 100 and 150 at
                        // offsets 0 and 100, deleting the first moves the second from 100 to 0.
                        for (j = i + 1; j < l.al_DISP.Count; j++)
                        {
                            Program.DISP_DATA disp1 = (Program.DISP_DATA)l.al_DISP[j];
                            if (disp1.manage_pos == X03.POS)
                            {
                                disp1.pos -= (int)disp.data_len;
                            }
                        }
                        // The block's total length shrinks by the same amount, and then the
                        // updated management record is written.
                        X03.DATA_LEN -= disp.data_len;
                        // An error text from DISP_DATA_UPDATE ends the delete with a message.
                        work_buf = Program.DISP_DATA_UPDATE(X03);
                        if (work_buf != "")
                        {
                            MessageBox.Show("削除処理がエラーです。" + work_buf, "エラー");
                            return;
                        }
                        // The record leaves the in-memory list only after its management update
                        // has succeeded.
                        l.al_DISP.RemoveAt(i);
                    }
                }
            }
            if (this.s_i_入力選択件数 != 0)
            {
                // 入力 records are deleted in the same backward walk, with their own management
                // records and their open forms.
                for (i = l.al_DATA.Count - 1; i >= 0; i--)
                {
                    Program.INP_DATA inp = (Program.INP_DATA)l.al_DATA[i];
                    if (inp.b_IsCopy)
                    {
                        Program.リカバリー r = new Program.リカバリー();
                        r.区分 = 2;
                        r.入力_旧 = new Program.INP_DATA();
                        r.入力_旧.copy(inp);
                        q.al.Add(r);
                        //管理情報取得
                        Program.X05_STORE X05 = Program.Get_入力データ管理情報位置(inp.manage_pos);
                        inp.manage_pos = -1;
                        //対応している表示フォーム閉じる
                        if (inp.form_データ変更 != null && inp.form_データ変更.s_inp.form_画像表示 != null)
                        {
                            // Forms opened for this record are closed before it is removed. The
                            // image form reached through the change form is closed first.
                            inp.form_データ変更.s_inp.form_画像表示.Close();
                        }
                        if (inp.form_データ変更 != null)
                        {
                            inp.form_データ変更.Close();
                        }
                        if (inp.form_支援者表示 != null)
                        {
                            inp.form_支援者表示.Close();
                        }
                        if (inp.form_対象者表示 != null)
                        {
                            inp.form_対象者表示.Close();
                        }
                        if (inp.form_助け合いマップ照会 != null)
                        {
                            inp.form_助け合いマップ照会.Close();
                        }
                        //X05のデータ長だけひかれるinpのpos調整
                        int j;
                        // Later records are adjusted in two ways. Their open change and image
                        // forms have s_pos lowered by one for each earlier record removed, and
                        // their offsets are lowered only when they share the deleted record's
                        // management block.
                        for (j = i + 1; j < l.al_DATA.Count; j++)
                        {
                            Program.INP_DATA inp1 = (Program.INP_DATA)l.al_DATA[j];
                            if (inp1.form_データ変更 != null)
                            {
                                inp1.form_データ変更.s_pos--;
                            }
                            if (inp1.form_画像表示 != null)
                            {
                                inp1.form_画像表示.s_pos--;
                            }
                            if (inp1.manage_pos == X05.POS)
                            {
                                inp1.pos -= (int)inp.data_len;
                            }
                        }
                        // The management record loses the deleted length, and then DATA_UPDATE
                        // writes it.
                        X05.DATA_LEN -= inp.data_len;
                        work_buf = Program.DATA_UPDATE(X05);
                        if (work_buf != "")
                        {
                            MessageBox.Show("削除処理がエラーです。" + work_buf, "エラー");
                            return;
                        }
                        // Removed from al_DATA only after the update has returned an empty string.
                        l.al_DATA.RemoveAt(i);
                    }
                }
            }
            // Hands all the old-state entries of this delete to Add_SAVE together.
            Program.Add_SAVE(q);
            // The display order list is cleared and the screen rectangle is reset, so the redraw
            // that follows rebuilds both from the remaining data.
            l.al_表示順.Clear();
            l.rect_画面 = new Program.RECT_L();
            sydaVia.Form_sydaVia.all_disp();
            // The count and search forms are refreshed only if they are open, because the main
            // form holds null for a closed one.
            if (sydaVia.Form_sydaVia.s_form_データ件数 != null)
            {
                sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
            }
            if (sydaVia.Form_sydaVia.s_form_検索 != null)
            {
                sydaVia.Form_sydaVia.s_form_検索.set_検索LB();
            }
            // Runs after all deletions and refreshes, matching the end of the paste handler.
            Program.Set_町内会データ設定();
        }
    }
}
