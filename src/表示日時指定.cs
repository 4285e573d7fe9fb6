/*
 * Edits the center date and time that the main view shows, and the period filter it applies. Load
 * copies l.T_CENTER into s_date and the filter settings from Form_sydaVia into the controls. From
 * then on, Paint writes s_date's fields into the six text boxes, and each box's TextChanged checks
 * one field on the scratch copy s_date2 before committing it to s_date and l.T_CENTER. The 過去 and
 * 未来 buttons step s_date by the chosen interval and clamp it to l.T_MIN or l.T_MAX. The filter
 * buttons, range boxes and 完全 option write straight into Form_sydaVia's s_time, s_begin, s_end and
 * s_contain, and successful changes end with Form_sydaVia.all_disp().
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class 表示日時指定 : Form
    {

        /// <summary>
        /// Holds the instance set in Load; FormClosed does not reset it.
        /// </summary>
        public static 表示日時指定  s_Form_表示日時指定;
        /// <summary>
        /// Date being edited; Paint copies its year to second fields into the boxes, and the error
        /// paths restore a field here before repainting.
        /// </summary>
        public Program.DATE s_date = new Program.DATE();
        /// <summary>
        /// Scratch copy for the field handlers, so a value rejected by INP_DATE_CHECK never reaches
        /// s_date.
        /// </summary>
        public Program.DATE s_date2 = new Program.DATE();
        /// <summary>
        /// Exchange slot for the 日時選択 dialog: the double-click handlers put the box text here
        /// before ShowDialog and copy it back to the box afterwards.
        /// </summary>
        public string s_datetime;




        //----------初期処理----------
        public 表示日時指定()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every control assignment below that changes a value fires that control's change handler,
        /// so during load the filter buttons, range boxes and 完全 option write their values back to
        /// Form_sydaVia and call all_disp.
        /// </summary>
        private void 表示日時指定_Load(object sender, EventArgs e)
        {
            Program.L l;
            l = Program.L.GetInstance();

            s_Form_表示日時指定 = this;
            //----
            this.Owner = sydaVia.Form_sydaVia;
            // Anchors the form 440 pixels plus the track bar's width left of the right edge of
            // l.rc, at Y 61.
            this.Location = new Point(l.rc.Right - 440 - l.s_size_TrackBar1.Width, 61);
            // 怪しいバグがあるのでチェック //
            Point p = this.Location;
            // Keeps the form below the main window's frame, caption and menu strip; e.g. with a
            // border of 4, a caption of 23 and a menu of 40, the minimum is 67, so Y moves from 61
            // to 67.
            if (p.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height)
            {
                this.Location = new Point(this.Location.X,
                 SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);
            }

            //-----
            this.r日.Checked = true;

            s_date.BYO = l.T_CENTER.BYO;//最初はセンタの日時表示
            // Rebuilds the year to second fields from the seconds count just copied from
            // l.T_CENTER.
            s_date.TO_DATE_TIME();

            // Form_sydaVia.s_time codes the period filter: 1 point in time, 2 all time, 3 before, 4
            // after, 5 range. Any other value leaves every button unchecked.
            switch (sydaVia.Form_sydaVia.s_time)
            {
                case 1:
                    // Checking a button fires its CheckedChanged and so set_time, which writes the
                    // same code back and redraws.
                    this.日時指定.Checked = true;
                    break;
                case 2:
                    this.全期間.Checked = true;
                    break;
                case 3:
                    this.過去指定.Checked = true;
                    break;
                case 4:
                    this.未来指定.Checked = true;
                    break;
                case 5:
                    this.範囲.Checked = true;
                    break;
                default:
                    break;
            }//switch(sydaVia.Form_sydaVia.s_time)


            //-----
            
            if (sydaVia.Form_sydaVia.s_begin.BYO == 0)
            {
                // A BYO of 0 marks an unset bound and is shown as an empty box.
                this.開始.Text = "";
            }
            else
            {
                // A changed text runs 開始_TextChanged, which parses it again and stores its BYO
                // back into s_begin.
                this.開始.Text = sydaVia.Form_sydaVia.s_begin.MOJI;
            }
            if (sydaVia.Form_sydaVia.s_end.BYO == 0)
            {
                this.終了.Text = "";
            }
            else
            {
                this.終了.Text = sydaVia.Form_sydaVia.s_end.MOJI;
            }
            if (sydaVia.Form_sydaVia.s_contain)
            {
                this.完全.Checked = true;
            }
            else
            {
                // 部分 has no handler of its own; s_contain is already false on this path, so
                // nothing needs writing back.
                this.部分.Checked = true;
            }
        }
        //-----
        private void 表示日時指定_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Resets the main form's open flag for this window.
            sydaVia.Form_sydaVia.s_表示日時指定_show = false;

        }


        //-----
        private void 表示日時指定_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so keys pressed in any child box also reach
            // Program.KeyDown.
            Program.KeyDown(e);
        }
        //-----
        private void 表示日時指定_KeyUp(object sender, KeyEventArgs e)
        {
            Program.KeyUp(e);
        }


        //-----
        private void 表示日時指定_Paint(object sender, PaintEventArgs e)
        {

            // Runs on every paint, including those the error paths request with Invalidate; this
            // is how a restored field returns to its box. Writing a changed text fires that box's
            // TextChanged, which checks and commits the value again, while an unchanged text fires
            // nothing.
            this.年.Text = Convert.ToString(s_date.YEAR);
            this.月.Text = Convert.ToString(s_date.MONTH);
            this.日.Text = Convert.ToString(s_date.DAY);
            this.時.Text = Convert.ToString(s_date.HOUR);
            this.分.Text = Convert.ToString(s_date.MINUTE);
            this.秒.Text = Convert.ToString(s_date.SECOND);

        }


        //-----
        private void 年_TextChanged(object sender, EventArgs e)
        {
            int w;//チェック用
            string moji=null;
            Program.L l = Program.L.GetInstance();

            try
            {
                // An empty year is skipped without a message, so the box can be cleared before
                // typing; the other five handlers have no such check.
                if (this.年.Text.Trim() == "")
                {
                    return;
                }
                // Text that is not an integer makes Convert.ToInt32 throw, which the catch below
                // handles.
                w = System.Convert.ToInt32(this.年.Text);
                // Only negative years are refused here; anything further is left to INP_DATE_CHECK
                // on the whole date.
                if (w < 0)
                {
                    MessageBox.Show("数値(0～)範囲外です。", "エラー", MessageBoxButtons.OK);
                    // Restores the field from l.T_CENTER; Invalidate then triggers Paint, which
                    // writes s_date's year back into the box.
                    s_date.YEAR = l.T_CENTER.YEAR;//戻す
                    this.Invalidate();
                    return;
                }

                // チェックと反映 //
                s_date2.copy(s_date);
                // The change goes into s_date2, a copy of s_date, and TO_STRING rebuilds its text
                // before INP_DATE_CHECK reads it; a non-null result is an error message and leaves
                // s_date untouched.
                s_date2.YEAR = w;
                s_date2.TO_STRING();
                moji = s_date2.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    this.Invalidate();
                    return;
                }

                // Commits only after the check has passed.
                s_date.copy(s_date2);

                // A typed date outside the known span widens T_MAX or T_MIN to include it, whereas
                // 過去, 未来 and 入力日時 clamp to them; e.g. with T_MAX.BYO 1000 and a new BYO of 1500,
                // T_MAX becomes 1500 and its fields are rebuilt.
                if (l.T_MAX.BYO < s_date.BYO)
                {
                    l.T_MAX.BYO = s_date.BYO;
                    l.T_MAX.TO_DATE_TIME();
                }
                if (l.T_MIN.BYO > s_date.BYO)
                {
                    l.T_MIN.BYO = s_date.BYO;
                    l.T_MIN.TO_DATE_TIME();
                }

                // Publishes the edited date as the center and redraws the main form.
                l.T_CENTER = s_date;
                sydaVia.Form_sydaVia.all_disp();
            }

            catch
            {
                // Reached for text Convert.ToInt32 cannot parse, such as letters or a number
                // beyond the int range.
                MessageBox.Show("数値(0～)エラーです。", "エラー", MessageBoxButtons.OK);
                s_date.YEAR = l.T_CENTER.YEAR;//戻す
                this.Invalidate();
            }//catch

        }
        //-----
        private void 月_TextChanged(object sender, EventArgs e)
        {
            int w;//チェック用
            string moji=null;
            Program.L l = Program.L.GetInstance();

            try
            {
                // Empty text is not skipped as it is for the year: Convert.ToInt32 throws on it
                // and the catch reports it.
                w = System.Convert.ToInt32(this.月.Text);
                // Bounds only the month number; the copy, check, commit and limit widening follow
                // 年_TextChanged step by step.
                if (w < 1 || w > 12)
                {
                    MessageBox.Show("数値(1～12)範囲外です。", "エラー", MessageBoxButtons.OK);
                    s_date.MONTH = l.T_CENTER.MONTH;//戻す
                    this.Invalidate();
                    return;
                }

                // チェックと反映 //
                s_date2.copy(s_date);
                s_date2.MONTH = w;
                s_date2.TO_STRING();
                moji = s_date2.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    this.Invalidate();
                    return;
                }
                s_date.copy(s_date2);

                if (l.T_MAX.BYO < s_date.BYO)
                {
                    l.T_MAX.BYO = s_date.BYO;
                    l.T_MAX.TO_DATE_TIME();
                }
                if (l.T_MIN.BYO > s_date.BYO)
                {
                    l.T_MIN.BYO = s_date.BYO;
                    l.T_MIN.TO_DATE_TIME();
                }

                l.T_CENTER = s_date;
                sydaVia.Form_sydaVia.all_disp();
                return;
            }

            catch
            {
                MessageBox.Show("数値(1～12)エラーです。", "エラー", MessageBoxButtons.OK);
                // Restores the month from l.T_CENTER so the repaint shows the last committed
                // value.
                s_date.MONTH = l.T_CENTER.MONTH;//戻す
                this.Invalidate();
            }//catch

        }
        //-----
        private void 日_TextChanged(object sender, EventArgs e)
        {
            int w;//チェック用
            string moji=null;
            Program.L l = Program.L.GetInstance();

            try
            {
                w = System.Convert.ToInt32(this.日.Text);
                // 1 to 31 is checked whatever the month; a day past the month's end, such as 31 in
                // April, is left to INP_DATE_CHECK on the combined date.
                if (w < 1 || w > 31)
                {
                    MessageBox.Show("数値(1～31)範囲外です。", "エラー", MessageBoxButtons.OK);
                    s_date.DAY = l.T_CENTER.DAY;//戻す
                    this.Invalidate();
                    return;
                }

                // チェックと反映 //
                s_date2.copy(s_date);
                s_date2.DAY = w;
                s_date2.TO_STRING();
                moji = s_date2.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    this.Invalidate();
                    return;
                }
                s_date.copy(s_date2);

                if (l.T_MAX.BYO < s_date.BYO)
                {
                    l.T_MAX.BYO = s_date.BYO;
                    l.T_MAX.TO_DATE_TIME();
                }
                if (l.T_MIN.BYO > s_date.BYO)
                {
                    l.T_MIN.BYO = s_date.BYO;
                    l.T_MIN.TO_DATE_TIME();
                }

                l.T_CENTER = s_date;
                sydaVia.Form_sydaVia.all_disp();
                return;

            }

            catch
            {
                MessageBox.Show("数値(1～31)エラーです。", "エラー", MessageBoxButtons.OK);
                s_date.DAY = l.T_CENTER.DAY;//戻す
                this.Invalidate();
            }//catch
        }
        //-----
        private void 時_TextChanged(object sender, EventArgs e)
        {
            int w;//チェック用
            string moji=null;
            Program.L l = Program.L.GetInstance();

            try
            {
                w = System.Convert.ToInt32(this.時.Text);
                // Hours run 0 to 23, so 24 is refused here before any copy is made.
                if (w < 0 || w > 23)
                {
                    MessageBox.Show("数値(0～23)範囲外です。", "エラー", MessageBoxButtons.OK);
                    s_date.HOUR = l.T_CENTER.HOUR;//戻す
                    this.Invalidate();
                    return;
                }

                // チェックと反映 //
                s_date2.copy(s_date);
                s_date2.HOUR = w;
                s_date2.TO_STRING();
                moji = s_date2.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    this.Invalidate();
                    return;
                }
                s_date.copy(s_date2);

                if (l.T_MAX.BYO < s_date.BYO)
                {
                    l.T_MAX.BYO = s_date.BYO;
                    l.T_MAX.TO_DATE_TIME();
                }
                if (l.T_MIN.BYO > s_date.BYO)
                {
                    l.T_MIN.BYO = s_date.BYO;
                    l.T_MIN.TO_DATE_TIME();
                }

                l.T_CENTER = s_date;
                sydaVia.Form_sydaVia.all_disp();
                return;

            }

            catch
            {
                MessageBox.Show("数値(0～23)エラーです。", "エラー", MessageBoxButtons.OK);
                s_date.HOUR = l.T_CENTER.HOUR;//戻す
                this.Invalidate();
            }//catch

        }
        //-----
        private void 分_TextChanged(object sender, EventArgs e)
        {
            int w;//チェック用
            string moji=null;
            Program.L l = Program.L.GetInstance();

            try
            {
                w = System.Convert.ToInt32(this.分.Text);
                // Minutes and, in 秒_TextChanged, seconds both take 0 to 59.
                if (w < 0 || w > 59)
                {
                    MessageBox.Show("数値(0～59)範囲外です。", "エラー", MessageBoxButtons.OK);
                    s_date.MINUTE = l.T_CENTER.MINUTE;//戻す
                    this.Invalidate();
                    return;
                }

                // チェックと反映 //
                s_date2.copy(s_date);
                s_date2.MINUTE = w;
                s_date2.TO_STRING();
                moji = s_date2.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    this.Invalidate();
                    return;
                }
                s_date.copy(s_date2);

                if (l.T_MAX.BYO < s_date.BYO)
                {
                    l.T_MAX.BYO = s_date.BYO;
                    l.T_MAX.TO_DATE_TIME();
                }
                if (l.T_MIN.BYO > s_date.BYO)
                {
                    l.T_MIN.BYO = s_date.BYO;
                    l.T_MIN.TO_DATE_TIME();
                }

                l.T_CENTER = s_date;
                sydaVia.Form_sydaVia.all_disp();
                return;

            }

            catch
            {
                MessageBox.Show("数値(0～59)エラーです。", "エラー", MessageBoxButtons.OK);
                s_date.MINUTE = l.T_CENTER.MINUTE;//戻す
                this.Invalidate();
            }//catch

        }
        //-----
        private void 秒_TextChanged(object sender, EventArgs e)
        {
            int w;//チェック用
            string moji=null;
            Program.L l = Program.L.GetInstance();

            try
            {
                w = System.Convert.ToInt32(this.秒.Text);
                if (w < 0 || w > 59)
                {
                    MessageBox.Show("数値(0～59)範囲外です。", "エラー", MessageBoxButtons.OK);
                    s_date.SECOND = l.T_CENTER.SECOND;//戻す
                    this.Invalidate();
                    return;
                }

                // チェックと反映 //
                s_date2.copy(s_date);
                s_date2.SECOND = w;
                s_date2.TO_STRING();
                moji = s_date2.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    this.Invalidate();
                    return;
                }
                s_date.copy(s_date2);

                if (l.T_MAX.BYO < s_date.BYO)
                {
                    l.T_MAX.BYO = s_date.BYO;
                    l.T_MAX.TO_DATE_TIME();
                }
                if (l.T_MIN.BYO > s_date.BYO)
                {
                    l.T_MIN.BYO = s_date.BYO;
                    l.T_MIN.TO_DATE_TIME();
                }

                l.T_CENTER = s_date;
                sydaVia.Form_sydaVia.all_disp();
                return;

            }

            catch
            {
                MessageBox.Show("数値(0～59)エラーです。", "エラー", MessageBoxButtons.OK);
                s_date.SECOND = l.T_CENTER.SECOND;//戻す
                this.Invalidate();
            }//catch

        }//秒_TextChanged


        //-----
        private void 過去_Click(object sender, EventArgs e)
        {

            string moji=null;
            Program.L l = Program.L.GetInstance();

            // The interval buttons share one group box, so at most one of the three blocks below
            // runs.
            if (this.r年.Checked == true)
            {
                // LEAP gives February's day count for a year. Feb 29 becomes Feb 28 before the
                // year drops, because the year before a leap year is not one: 2024/02/29 becomes
                // 2023/02/28.
                if (l.T_CENTER.LEAP(s_date.YEAR) == 29 && s_date.MONTH == 2 && s_date.DAY == 29)
                {
                    s_date.DAY = 28;
                }
                s_date.YEAR -= 1;
                s_date.TO_STRING();
                // On failure, s_date is reset to l.T_CENTER and the step is abandoned without a
                // redraw.
                moji = s_date.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    s_date = l.T_CENTER;//戻す
                    return;
                }
            }//年
            if (this.r月.Checked == true)
            {
                // January wraps to December of the previous year.
                if (s_date.MONTH == 1)
                {
                    s_date.YEAR -= 1;
                    s_date.MONTH = 12;
                }
                else
                {
                    s_date.MONTH -= 1;
                }
                // Clamps the day to the target month's length; e.g. stepping back from 03/31 lands
                // on 02/31, which becomes 02/28 or, in a leap year, 02/29, and 05/31 becomes
                // 04/30.
                if (s_date.MONTH == 2 && s_date.DAY > s_date.LEAP(s_date.YEAR))
                { //29日、30日、31日の場合
                    s_date.DAY = s_date.LEAP(s_date.YEAR);
                }
                if (s_date.MONTH == 4 || s_date.MONTH == 6 || s_date.MONTH == 9 || s_date.MONTH == 11)
                {
                    if (s_date.DAY > 30) s_date.DAY = 30;
                }

                //--- 
                s_date.TO_STRING();
                moji = s_date.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    s_date = l.T_CENTER;//戻す
                    return;
                }
            }//月

            // Day and shorter steps work on the seconds count BYO rather than on the fields, so
            // TO_DATE_TIME carries month and year borders; the current fields are checked first.
            if (this.r日.Checked == true || this.r時.Checked == true ||
                this.r分.Checked == true || this.r秒.Checked == true)
            {
                s_date.TO_STRING();
                moji = s_date.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    s_date = l.T_CENTER;//戻す
                    return;
                }

                if (this.r日.Checked == true)
                {
                    // One day is 86400 seconds, and a result below 0 is floored at 0.
                    s_date.BYO -= 86400;
                    if (s_date.BYO < 0)
                    {
                        s_date.BYO = 0;
                    }
                }
                else if (this.r時.Checked == true)
                {
                    // e.g. BYO 3000 minus 3600 would be -600, so it becomes 0.
                    s_date.BYO -= 3600;
                    if (s_date.BYO < 0)
                    {
                        s_date.BYO = 0;
                    }
                }
                else if (this.r分.Checked == true)
                {
                    s_date.BYO -= 60;
                    if (s_date.BYO < 0)
                    {
                        s_date.BYO = 0;
                    }
                }
                else
                {
                    s_date.BYO -= 1;
                    if (s_date.BYO < 0)
                    {
                        s_date.BYO = 0;
                    }
                }
                // BYO ⇒ 年月日 //
                s_date.TO_DATE_TIME();

            }//日以下

            // Stepping below the earliest known data point is refused and the date snaps to
            // l.T_MIN; its value is copied, not shared.
            if (l.T_MIN.BYO > s_date.BYO)
            {
                MessageBox.Show("過去の限界です。", "警告", MessageBoxButtons.OK);
                s_date.copy(l.T_MIN);
            }

            // Each path that gets this far stores s_date as the center and redraws; the boxes take
            // the new fields when this form next paints.
            l.T_CENTER = s_date;
            sydaVia.Form_sydaVia.all_disp();

        }//過去_Click


        //-----
        private void 未来_Click(object sender, EventArgs e)
        {

            string moji=null;
            Program.L l = Program.L.GetInstance();

            if (this.r年.Checked == true)
            {
                // Same Feb 29 adjustment as in 過去_Click: 2024/02/29 becomes 2025/02/28.
                if (s_date.LEAP(s_date.YEAR) == 29 && s_date.MONTH == 2 && s_date.DAY == 29)
                {
                    s_date.DAY = 28;
                }
                s_date.YEAR += 1;
                s_date.TO_STRING();
                moji = s_date.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    s_date = l.T_CENTER;//戻す
                    return;
                }
            }//年
            if (this.r月.Checked == true)
            {
                // December wraps to January of the next year.
                if (s_date.MONTH == 12)
                {
                    s_date.YEAR += 1;
                    s_date.MONTH = 1;
                }
                else
                {
                    s_date.MONTH += 1;
                }
                // e.g. 01/31 moves to 02/31 and is clamped to 28 or 29, and 08/31 moves to 09/31
                // and becomes 09/30.
                if (s_date.MONTH == 2 && s_date.DAY > s_date.LEAP(s_date.YEAR))
                { //29日、30日、31日の場合
                    s_date.DAY = s_date.LEAP(s_date.YEAR);
                }
                if (s_date.MONTH == 4 || s_date.MONTH == 6 || s_date.MONTH == 9 || s_date.MONTH == 11)
                {
                    if (s_date.DAY > 30) s_date.DAY = 30;
                }

                //--- 
                s_date.TO_STRING();
                moji = s_date.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    s_date = l.T_CENTER;//戻す
                    return;
                }

            }//月

            if (this.r日.Checked == true || this.r時.Checked == true ||
                this.r分.Checked == true || this.r秒.Checked == true)
            {
                s_date.TO_STRING();
                moji = s_date.INP_DATE_CHECK();

                if (moji != null)
                {
                    MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                    s_date = l.T_CENTER;//戻す
                    return;
                }

                if (this.r日.Checked == true)
                {
                    // Adds one day in seconds; the upper limit is enforced after the block by
                    // comparison with l.T_MAX.
                    s_date.BYO += 86400;
                    if (s_date.BYO < 0)
                    {
                        s_date.BYO = 0;
                    }
                }
                else if (this.r時.Checked == true)
                {
                    s_date.BYO += 3600;
                    if (s_date.BYO < 0)
                    {
                        s_date.BYO = 0;
                    }
                }
                else if (this.r分.Checked == true)
                {
                    s_date.BYO += 60;
                    if (s_date.BYO < 0)
                    {
                        s_date.BYO = 0;
                    }
                }
                else
                {
                    s_date.BYO += 1;
                    if (s_date.BYO < 0)
                    {
                        s_date.BYO = 0;
                    }
                }
                // BYO ⇒ 年月日 //
                s_date.TO_DATE_TIME();

            }//日以下

            // Stepping past the latest known data point snaps the date to l.T_MAX, again by
            // copying its value.
            if (l.T_MAX.BYO < s_date.BYO)
            {
                MessageBox.Show("未来の限界です。", "警告", MessageBoxButtons.OK);
                s_date.copy(l.T_MAX);
            }


            l.T_CENTER = s_date;
            sydaVia.Form_sydaVia.all_disp();

        }//未来_Click


        //-----
        private void 入力日時_Click(object sender, EventArgs e)
        {
            string moji=null;
            Program.L l = Program.L.GetInstance();
            // A fresh DATE, so a rejected entry leaves s_date and l.T_CENTER as they are.
            Program.DATE s_date_input = new Program.DATE();

            // Joins the boxes as year/month/day hour:minute:second; Paint fills them with unpadded
            // numbers, giving text such as 2024/3/5 7:8:9.
            s_date_input.MOJI = this.年.Text + "/" + this.月.Text + "/" + this.日.Text +
                 " " + this.時.Text + ":" + this.分.Text + ":" + this.秒.Text;

            // BYO is read right after this check without being set, so the code relies on
            // assigning MOJI and this check to have turned the text into BYO.
            moji = s_date_input.INP_DATE_CHECK();
            if (moji != null)
            {
                MessageBox.Show(moji, "エラー", MessageBoxButtons.OK);
                return;
            }

            // Input outside the span is clamped with a warning instead of widening T_MIN and T_MAX
            // as the field boxes do.
            if (l.T_MIN.BYO > s_date_input.BYO)
            {
                MessageBox.Show("過去の限界にします。", "警告", MessageBoxButtons.OK);
                s_date_input.copy(l.T_MIN);
            }
            if (l.T_MAX.BYO < s_date_input.BYO)
            {
                MessageBox.Show("未来の限界にします。", "警告", MessageBoxButtons.OK);
                s_date_input.copy(l.T_MAX);
            }

            // s_date is replaced by the new DATE object rather than updated field by field.
            l.T_CENTER = s_date = s_date_input;

            sydaVia.Form_sydaVia.all_disp();

        }//入力日時_Click


        //-----
        void set_time()
        {

            // Reads the whole group rather than the sender, so the same code results whether a
            // button turned on or off; if none is checked, s_time keeps its value.
            if (this.日時指定.Checked == true)
            {
                sydaVia.Form_sydaVia.s_time = 1;
            }
            if (this.全期間.Checked == true)
            {
                sydaVia.Form_sydaVia.s_time = 2;
            }
            if (this.過去指定.Checked == true)
            {
                sydaVia.Form_sydaVia.s_time = 3;
            }
            if (this.未来指定.Checked == true)
            {
                sydaVia.Form_sydaVia.s_time = 4;
            }
            if (this.範囲.Checked == true)
            {
                sydaVia.Form_sydaVia.s_time = 5;
            }
            // Redraws on every call, so a switch that raises CheckedChanged on two buttons redraws
            // twice.
            sydaVia.Form_sydaVia.all_disp();
        }
        //-----
        private void 日時指定_CheckedChanged(object sender, EventArgs e)
        {
            // The five filter buttons share set_time, which maps the checked one to s_time 1 to 5.
            set_time();
        }
        //-----
        private void 全期間_CheckedChanged(object sender, EventArgs e)
        {
            set_time();
        }
        //-----
        private void 過去指定_CheckedChanged(object sender, EventArgs e)
        {
            set_time();
        }
        //-----
        private void 未来指定_CheckedChanged(object sender, EventArgs e)
        {
            set_time();
        }
        //-----
        private void 範囲_CheckedChanged(object sender, EventArgs e)
        {
            set_time();
        }

        //-----
        private void 開始_TextChanged(object sender, EventArgs e)
        {
            string moji;
            // Parses into a throwaway DATE, so s_begin changes only when the text passes both
            // checks below.
            Program.DATE wk = new Program.DATE();

            wk.MOJI = 開始.Text;
            // Runs on every keystroke, so each intermediate text is checked; any message from
            // INP_DATE_CHECK is shown inside the range-start error.
            moji = wk.INP_DATE_CHECK();
            if (moji != null)
            {
                MessageBox.Show("範囲開始エラー(" + moji + ")。", "エラー");
                return;
            }

            // Non-empty text that leaves BYO at 0 is refused, because a BYO of 0 is how an unset
            // start is stored and shown in Load.
            if (開始.Text != ""  &&  開始.Text != null && wk.BYO == 0 )
            {
                MessageBox.Show("正しい範囲開始を入力して下さい。", "エラー");
                return;
            }

            // Only BYO is copied, and TO_DATE_TIME rebuilds s_begin's fields from it; an empty box
            // that passes the check stores whatever BYO it leaves in wk.
            sydaVia.Form_sydaVia.s_begin.BYO = wk.BYO;
            sydaVia.Form_sydaVia.s_begin.TO_DATE_TIME();
            sydaVia.Form_sydaVia.all_disp();
            return;
        }//開始_TextChanged

        //-----
        private void 開始_DoubleClick(object sender, EventArgs e)
        {
            // Hands the current text to the dialog through s_datetime.
            s_datetime = 開始.Text;

            日時選択 f = new 日時選択();
            f.s_link = 3;
            // Gives the dialog a reference to this form, through which it can reach the public
            // s_datetime.
            f.s_表示日時指定 = this;
            f.s_item = "開始範囲";
            // Places the dialog one pixel up and left of the box's top-left corner in screen
            // coordinates.
            f.s_location = new Point(開始.PointToScreen(new Point(0, 0)).X - 1,
                                     開始.PointToScreen(new Point(0, 0)).Y - 1);

            // Modal, so the next line runs only after the dialog closes.
            f.ShowDialog();
            // A changed text raises 開始_TextChanged, which checks it and stores s_begin; an
            // unchanged text raises nothing.
            開始.Text = s_datetime;
        }//開始_DoubleClick

        //-----
        private void 終了_TextChanged(object sender, EventArgs e)
        {
            string moji;
            Program.DATE wk = new Program.DATE();

            // Same two checks as 開始_TextChanged, writing to s_end instead.
            wk.MOJI = 終了.Text;
            moji = wk.INP_DATE_CHECK();
            if (moji != null)
            {
                MessageBox.Show("範囲終了エラー(" + moji + ")。", "エラー");
                return;
            }

            if (終了.Text != "" && 終了.Text != null && wk.BYO == 0)
            {
                MessageBox.Show("正しい範囲終了を入力して下さい。", "エラー");
                return;
            }
            sydaVia.Form_sydaVia.s_end.BYO = wk.BYO;
            sydaVia.Form_sydaVia.s_end.TO_DATE_TIME();
            sydaVia.Form_sydaVia.all_disp();
            return;
        }//終了_TextChanged

        //-----
        private void 終了_DoubleClick(object sender, EventArgs e)
        {
            // Same dialog exchange as 開始_DoubleClick, labelled for the range end.
            s_datetime = 終了.Text;

            日時選択 f = new 日時選択();
            f.s_link = 3;
            f.s_表示日時指定 = this;
            f.s_item = "終了範囲";
            f.s_location = new Point(終了.PointToScreen(new Point(0, 0)).X - 1,
                                     終了.PointToScreen(new Point(0, 0)).Y - 1);
            f.ShowDialog(); 
            // A changed text raises 終了_TextChanged, which checks it and stores s_end.
            終了.Text = s_datetime;

        }//終了_DoubleClick


        //-----
        private void 完全_CheckedChanged(object sender, EventArgs e)
        {
            // Fires both when 完全 is checked and when choosing 部分 unchecks it, so s_contain follows
            // either choice.
            if (this.完全.Checked == true)
            {
                sydaVia.Form_sydaVia.s_contain = true;//完全包含
            }
            else
            {
                sydaVia.Form_sydaVia.s_contain = false;//部分包含
            }
            sydaVia.Form_sydaVia.all_disp();
        }


    }//public partial class 表示日時指定 : Form
}//namespace sydaVia
