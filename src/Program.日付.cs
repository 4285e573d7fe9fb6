/*
 * Parses and checks text typed for a latitude, a longitude or a date-time, and converts dates to
 * and from a count of seconds. A caller puts the text in MOJI and calls INP_DEGREE_CHECK or
 * INP_DATE_CHECK. Each returns null when the text is accepted or merely incomplete, and an error
 * message string otherwise; exceptions are folded into that string. A fully parsed date goes
 * through ABS_SECOND, which sums year, month and day lengths into BYO and absDATE. Unless b_初期 is
 * set, it then goes through TO_DATE_TIME, which rebuilds the fields from BYO. Both directions take
 * February's length from LEAP, so they stay consistent.
 */
using System;
using System.Windows.Forms;

namespace sydaVia
{
    public static partial class Program
    {
        // ######################
        // # 緯度/経度構造体    #
        // ######################
        public partial class COORDINATE
        {
            /// <summary>
            /// Builds the display text from the prefix in IDO_KEIDO and the three parts, each
            /// followed by its unit mark. For example, prefix 北緯 with DO 10, FUN 20 and BYO 30.5
            /// gives "北緯10度 20分 30.5秒". The result goes into MOJI, the same field INP_DEGREE_CHECK
            /// reads, so calling this replaces any typed text held there.
            /// </summary>
            public void TO_STRING()
            {
                //座標を文字列に代入する。
                MOJI = IDO_KEIDO + Convert.ToString(DO) + "度 " + Convert.ToString(FUN) + "分 " + Convert.ToString(BYO) + "秒";
            }

            /// <summary>
            /// Reads MOJI as a hemisphere prefix followed by degrees, minutes and seconds, each
            /// ended by its unit mark, and fills DO, FUN and BYO. flag 1 means latitude and flag 2
            /// means longitude; any other value fails at the prefix check. Parsing stops with null
            /// as soon as the text runs out, so "北緯10度" is accepted with FUN and BYO left at 0.
            /// Errors come back as a message string rather than being thrown.
            /// </summary>
            public string INP_DEGREE_CHECK(int flag)
            {
                //入力・チェック
                string rtn;

                try
                {
                    // All four values are cleared first, so an early return leaves zeros in the
                    // parts not yet reached rather than values from an earlier call on this
                    // object.
                    DO = FUN = 0;
                    BYO = 0;
                    BYO10000 = 0;

                    ws = MOJI.Trim();

                    // Blank input is treated as nothing entered yet and accepted, with every part
                    // zero.
                    if (ws == "")
                    {
                        rtn = null;
                        goto EXT;
                    }


                    // The first two characters must be the hemisphere prefix. A one-character text
                    // makes Substring throw, and that lands in the catch at the end.
                    ws2 = ws.Substring(0, 2);

                    // Passes only for 北緯 with flag 1 or 東経 with flag 2. For example, "東経..." with
                    // flag 1 fails the first test, then fails the second because flag is not 2,
                    // and gets the prefix error.
                    if (ws2 != "北緯" || flag != 1)
                    {
                        if (ws2 != "東経" || flag != 2)
                        {
                            err = "北緯/東経エラー";
                            rtn = err;
                            goto EXT;
                        }
                    }

                    // Drops the prefix and any spaces between it and the degrees.
                    ws = ws.Substring(2);
                    ws = ws.Trim();

                    // A prefix with no number after it, such as "北緯 ", is accepted as incomplete
                    // input.
                    if (ws == "")
                    {
                        rtn = null;
                        goto EXT;
                    }

                    //度　-----------------------------------
                    pos = ws.IndexOf("度");

                    // Without a 度 mark the whole remainder is taken as degrees, and parsing ends
                    // after the degree checks; "北緯45" gives DO 45.
                    if (pos == -1)
                    {
                        ws2 = ws;
                    }
                    else
                    {
                        ws2 = ws.Substring(0, pos);
                    }

                    // Degrees and minutes are whole numbers. A period is caught here so that
                    // "12.5度" gets this message instead of the generic exception from
                    // Convert.ToInt32.
                    pos2 = ws2.IndexOf(".");

                    if (pos2 != -1)
                    {
                        err = "度にはピリオドは使用できません。";
                        rtn = err;
                        goto EXT;

                    }

                    // Other non-numeric text, such as "1a", makes Convert.ToInt32 throw and is
                    // reported through the catch.
                    DO = Convert.ToInt32(ws2);

                    // Convert.ToInt32 accepts a leading minus sign, so "-5" parses and is rejected
                    // here.
                    if (DO < 0)
                    {
                        err = "度は正の整数を入力して下さい。";
                        rtn = err;
                        goto EXT;
                    }

                    // Latitude and longitude get different upper bounds, 90 and 180. flag 1 and
                    // flag 2 are the only values that can reach this point.
                    if (flag == 1 && DO > 90)
                    {
                        err = "緯度は 0～90 を入力して下さい。";
                        rtn = err;
                        goto EXT;
                    }

                    if (flag == 2 && DO > 180)
                    {
                        err = "経度は 0～180 を入力して下さい。";
                        rtn = err;
                        goto EXT;
                    }

                    // No 度 mark means the text held only degrees. The minutes and seconds stay 0,
                    // and DO_TO_BYO is not called on this path.
                    if (pos == -1)
                    {
                        rtn =null;
                        goto EXT;
                    }


                    //分　-----------------------------------
                    ws = ws.Substring(pos + 1).Trim();

                    // Text ending right after 度, as in "北緯10度", is accepted as incomplete.
                    if (ws == "")
                    {
                        rtn = null;
                        goto EXT;
                    }


                    // Minutes follow the same pattern as degrees: the text up to 分, or the whole
                    // remainder when there is no 分 mark.
                    pos = ws.IndexOf("分");

                    if (pos == -1)
                    {
                        ws2 = ws;
                    }
                    else
                    {
                        ws2 = ws.Substring(0, pos);
                    }

                    pos2 = ws2.IndexOf(".");
                    if (pos2 != -1)
                    {
                        err = "分にはピリオドは使用できません。";
                        rtn = err;
                        goto EXT;
                    }

                    // Text such as "3x" makes Convert.ToInt32 throw, and the catch reports it.
                    FUN = Convert.ToInt32(ws2);

                    if (FUN < 0)
                    {
                        err = "分は正の整数を入力して下さい。";
                        rtn = err;
                        goto EXT;
                    }

                    // Minutes must stay below 60; a value of 60 or more is rejected rather than
                    // carried into the degrees.
                    if(FUN >= 60)
                    {
                        err = "分は 0～59 を入力して下さい。";
                        rtn = err;
                        goto EXT;
                    }

                    // Without a 分 mark the minutes were the last part given, so BYO stays 0.
                    if (pos == -1)
                    {
                        rtn = null;
                        goto EXT;
                    }


                    //秒 --------------------
                    ws = ws.Substring(pos + 1).Trim();

                    // Text ending right after 分 is accepted as incomplete, leaving BYO at 0.
                    if (ws == "")
                    {
                        rtn = null;
                        goto EXT;
                    }


                    // Seconds may carry a fraction, so unlike degrees and minutes they are later
                    // parsed as a double.
                    pos = ws.IndexOf("秒");

                    if (pos == -1)
                    {
                        ws2 = ws;
                    }
                    else
                    {
                        ws2 = ws.Substring(0, pos);
                    }

                    pos2 = ws2.IndexOf(".");
                    // Allows at most four digits after the period. For "12.3456" the period is at
                    // index 2 and the length is 7, so 2 + 5 < 7 is false and it passes. "12.34567"
                    // has length 8 and fails. Without a period IndexOf gives -1, so the text may
                    // be at most four characters long.
                    if (pos2 + 5 < ws2.Length)
                    {
                        err = "少数点は4位までです。";
                        rtn = err;
                        goto EXT;
                    }

                    BYO = Convert.ToDouble(ws2);

                    if (BYO < 0)
                    {
                        err = "秒は正の数を入力して下さい。";
                        rtn = err;
                        goto EXT;
                    }

                    // The upper bound is exclusive, so 59.9999 is the largest value that both this
                    // test and the four-decimal limit let through.
                    if (BYO >= 60)
                    {
                        err = "秒は 0～59.9999 を入力して下さい。";
                        rtn = err;
                        goto EXT;
                    }

                    if (pos != -1)
                    { 
                        ws = ws.Substring(pos + 1).Trim();
                    }

                    // Anything left after the 秒 mark is rejected and shown in the message; for
                    // "30秒x" the message names x.
                    if (ws != "")
                    {
                       err = "後の文字エラー(" + ws + ")";
                       rtn = err;
                       goto EXT;
                    }

                    //絶対秒
                    DO_TO_BYO();

                    // Reaching here means every part passed its checks and DO_TO_BYO has run.
                    rtn = null;

                // Every check leaves through this label, so the method has one normal exit,
                // returning null or the message.
                EXT:
                    return (rtn);

                }
                catch (Exception ex)
                {
                    // The exception text is appended to the current value of err, so a failed
                    // conversion or substring still yields a non-null result, which is how an
                    // error is signalled.
                    rtn = err + ex;
                    return (rtn);
                }
            }
            /// <summary>
            /// Copies the parsed parts, the stored seconds value, the prefix and the text from inp.
            /// The working fields ws, ws2, pos, pos2 and err stay as they were on this object.
            /// </summary>
            public void copy(COORDINATE inp)
            {
                // 複製(念の為)
                DO = inp.DO;
                FUN = inp.FUN;
                BYO = inp.BYO;
                BYO10000 = inp.BYO10000;
                IDO_KEIDO = inp.IDO_KEIDO;
                MOJI = inp.MOJI;
            }

        }

        // ######################
        // # 年月日構造体       #
        // ######################

        public partial class DATE
        {
            // 1日の秒数
            const long PER_DAY = (long)(24 * 60 * 60);

            /// <summary>
            /// Input text for INP_DATE_CHECK, which trims it and reads it left to right.
            /// </summary>
            public string MOJI;
            public string MOJI2;

            public int YEAR;    //西暦年
            public int MONTH;   //月
            public int DAY;     //日

            public int HOUR;    //時
            public int MINUTE;  //分
            public int SECOND;  //秒

            /// <summary>
            /// Counted from the start of year 0, with every year's length taken from LEAP, so
            /// ABS_SECOND and TO_DATE_TIME invert each other. It stays 0 when INP_DATE_CHECK
            /// accepts input that stops before the day.
            /// </summary>
            public long BYO;    //絶対秒（日付・時刻）
            /// <summary>
            /// Whole days since the start of year 0, taken as BYO / PER_DAY, so the time of day is
            /// dropped.
            /// </summary>
            public int absDATE; //絶対日

            /// <summary>
            /// Working fields shared by the steps of INP_DATE_CHECK; each call overwrites them. err
            /// also supplies the front of the message returned from the catch.
            /// </summary>
            int pos;
            string err;
            string ws;

            public int 和歴YEAR;   //元号が ""のときは 西暦 とする
            /// <summary>
            /// When true, ABS_SECOND stops after computing BYO and absDATE and does not call
            /// TO_DATE_TIME. YEAR to SECOND then keep the parsed values, and TO_STRING is not run.
            /// </summary>
            public bool b_初期;

            /// <summary>
            /// Accepts three layouts. The first is a one-letter era mark M, T, S or H with "/" and
            /// ":" separators. The second is a two-character era name with 年, 月, 日, 時, 分 and 秒
            /// marks. The third is a Western year with "/" and ":". Each layout sets YEAR to a
            /// Western year and validates every part as it goes, returning null on success or an
            /// error message. While l.b_日付入力中 is set, input that stops before the day is accepted
            /// as incomplete instead of rejected.
            /// </summary>
            public string INP_DATE_CHECK()
            {
                // l supplies the b_日付入力中 flag and the era start values whose BYO bounds each era
                // further down.
                L l = L.GetInstance();
                //入力・チェック
                string rtn;

                try
                {
                    // Clearing every field first means an accepted incomplete input reports zeros
                    // for the parts not entered, and BYO is 0 until ABS_SECOND runs.
                    YEAR = MONTH = DAY = HOUR = MINUTE = SECOND = 0;
                    BYO = 0;

                    // An empty era marks a Western year; within this method, only the era paths
                    // set it.
                    元号 = "";

                    ws = MOJI.Trim();

                    // Blank text is accepted as nothing entered.
                    if (ws == "")
                    {
                        rtn = null;
                        goto EXT;
                    }

                    //和暦
                    if (ws.Substring(0,1) == "M" || ws.Substring(0,1) == "T" || ws.Substring(0,1) == "S" || ws.Substring(0,1) == "H")
                    {
                        // Maps the letter to its era name, which then drives the range, offset and
                        // boundary checks. The outer test guarantees that one case matches.
                        switch (ws.Substring(0, 1))
                        {
                            case "M": 元号 = "明治";
                                break;
                            case "T": 元号 = "大正";
                                break;
                            case "S": 元号 = "昭和";
                                break;
                            case "H": 元号 = "平成";
                                break;
                        }

                        // The rest after the letter starts with the era year; for example, "S
                        // 10/4/1" leaves "10/4/1".
                        ws = ws.Substring(1).Trim();

                        if (ws == "")
                        {
                            // A bare letter is accepted while b_日付入力中 is set and is an error
                            // otherwise. The same pattern repeats at each point where the month or
                            // day is missing.
                            if (l.b_日付入力中)
                            {
                                rtn = null;
                                goto EXT;
                            }

                            err = "和歴-年号無入力エラー";
                            rtn = err;
                            goto EXT;
                        }

                        // Set before the conversion so that a non-numeric year reaches the catch
                        // with this message in front of the exception text.
                        err = "和歴-数値変換エラー";

                        // The year ends at the first "/"; without one, the whole rest is the year.
                        pos = ws.IndexOf("/");

                        if (pos == -1)
                        {
                            和歴YEAR = Convert.ToInt32(ws);
                        }
                        else
                        {
                            和歴YEAR = Convert.ToInt32(ws.Substring(0, pos));
                        }

                        // Each era has its own highest year; 平成 has only a lower bound here.
                        if (元号 == "明治")
                        {
                            if (和歴YEAR < 1 || 和歴YEAR > 45)
                            {
                                err = "明治は、1～45を指定して下さい。";
                                rtn = err;
                                goto EXT;
                            }
                        }
                        if (元号 == "大正")
                        {
                            if (和歴YEAR < 1 || 和歴YEAR > 15)
                            {
                                err = "大正は、1～15を指定して下さい。";
                                rtn = err;
                                goto EXT;
                            }
                        }
                        if (元号 == "昭和")
                        {
                            if (和歴YEAR < 1 || 和歴YEAR > 64)
                            {
                                err = "昭和は、1～64を指定して下さい。";
                                rtn = err;
                                goto EXT;
                            }
                        }
                        if (元号 == "平成")
                        {
                            if (和歴YEAR < 1)
                            {
                                err = "平成は、1～ を指定して下さい。";
                                rtn = err;
                                goto EXT;
                            }
                        }

                        //西暦へ変換  ==========================
                        if (元号 == "明治")
                        {
                            // Adds the Western year just before the era's first year, so era year
                            // 1 becomes the offset plus one; for 大正, era year 1 gives 1 + 1911.
                            YEAR = 和歴YEAR + 1867;
                        }

                        if (元号 == "大正")
                        {
                            YEAR = 和歴YEAR + 1911;
                        }

                        if (元号 == "昭和")
                        {
                            YEAR = 和歴YEAR + 1925;
                        }

                        if (元号 == "平成")
                        {
                            YEAR = 和歴YEAR + 1988;
                        }
                        //======================================
                        //yyyy
                        //１）日付で年月日のみの入力か、年月までか

                        if (pos == -1)
                        {
                            // Only the year was given; the b_日付入力中 rule decides between acceptance
                            // and an error.
                            if (l.b_日付入力中)
                            {
                                rtn = null;
                                goto EXT;
                            }

                            err = "月日以降がありません。";
                            rtn = err;
                            goto EXT;
                        }

                        // The text after the year separator must hold the month.
                        ws = ws.Substring(pos + 1).Trim();

                        if (ws == "")
                        {
                            if (l.b_日付入力中)
                            {
                                rtn = null;
                                goto EXT;
                            }

                            err = "月日以降がありません。";
                            rtn = err;
                            goto EXT;
                        }

                        // The month ends at the next "/", or runs to the end when there is none.
                        pos = ws.IndexOf("/");

                        if (pos == -1)
                        {
                            MONTH = Convert.ToInt32(ws);
                        }
                        else
                        {
                            MONTH = Convert.ToInt32(ws.Substring(0, pos));
                        }

                        // The month is checked before the day so that the day limits below can
                        // depend on it.
                        if (MONTH < 1 || MONTH > 12)
                        {
                            err = "月(1～12)エラー";
                            rtn = err;
                            goto EXT;
                        }

                        if (pos == -1)
                        {
                            if (l.b_日付入力中)
                            {
                                rtn = null;
                                goto EXT;
                            }

                            err = "日以降がありません。";
                            rtn = err;
                            goto EXT;
                        }

                        ws = ws.Substring(pos + 1).Trim();

                        if (ws == "")
                        {
                            if (l.b_日付入力中)
                            {
                                rtn = null;
                                goto EXT;
                            }

                            err = "日以降がありません。";
                            rtn = err;
                            goto EXT;
                        }

                        err = "日-数値変換エラー";
                        // The day ends at the first ASCII space, or failing that at a full-width
                        // space, which separates the date from the time. No space means no time
                        // was given.
                        pos = ws.IndexOf(" ");  //スペースが無い場合
                        if (pos == -1)
                        {
                            pos = ws.IndexOf("　"); //全角スペースが無い場合
                        }
                        if (pos == -1)
                        {
                            DAY = Convert.ToInt32(ws);
                        }
                        else
                        {
                            DAY = Convert.ToInt32(ws.Substring(0, pos));
                        }

                        // First comes a general 1 to 31 check, then the 30-day months, then
                        // February using LEAP on the converted Western year, so 2/29 passes only
                        // in a leap year.
                        if (DAY < 1 || DAY > 31)
                        {
                            err = "日(1～31)エラー";
                            rtn = err;
                            goto EXT;
                        }

                        if (MONTH == 4 || MONTH == 6 || MONTH == 9 || MONTH == 11)
                        {
                            if (DAY > 30)
                            {
                                err = "日(>30)エラー";
                                rtn = err;
                                goto EXT;
                            }
                        }

                        if (MONTH == 2)
                        {
                            int day;
                            // LEAP returns February's length, 28 or 29, and the message quotes it,
                            // for example 日(>28)エラー.
                            day = LEAP(YEAR);

                            if (DAY > day)
                            {
                                err = "日(>" + day.ToString() + ")エラー";
                                rtn = err;
                                goto EXT;
                            }
                        }

                        //絶対時を求める
                        ABS_SECOND();

                        //明治・大正・昭和・平成 の範囲を超えていないかチェック
                        if (元号 == "明治" && BYO >= l.大正開始.BYO)
                        {
                            // ABS_SECOND has just computed BYO for the date at midnight, since the
                            // time fields are still 0. These tests compare it with the BYO of era
                            // start values held by l, and a date across a boundary is rejected
                            // with a message naming the neighbouring era.
                            err = "大正以降の日付です。";
                            rtn = err;
                            goto EXT;
                        }

                        if (元号 == "大正" && BYO < l.明治開始.BYO)
                        {
                            err = "明治以前の日付です。";
                            rtn = err;
                            goto EXT;
                        }

                        if (元号 == "大正" && BYO >= l.昭和開始.BYO)
                        {
                            err = "昭和以降の日付です。";
                            rtn = err;
                            goto EXT;
                        }

                        if (元号 == "昭和" && BYO < l.大正開始.BYO)
                        {
                            err = "大正以前の日付です。";
                            rtn = err;
                            goto EXT;
                        }

                        if (元号 == "昭和" && BYO >= l.平成開始.BYO)
                        {
                            err = "平成以降の日付です。";
                            rtn = err;
                            goto EXT;
                        }

                        if (元号 == "平成" && BYO < l.昭和開始.BYO)
                        {
                            err = "昭和以前の日付です。";
                            rtn = err;
                            goto EXT;
                        }


                        // pos still comes from the day's space search, so -1 means no time part
                        // followed the day and the BYO already computed stands.
                        if (pos == -1)
                        {
                            rtn = null;
                            goto EXT;
                        }


                        //２）時間まで入力してあるか
                        ws = ws.Substring(pos + 1).Trim();

                        // A trailing space with nothing after it also ends the input with the date
                        // alone.
                        if (ws == "")
                        {
                            rtn = null;
                            goto EXT;
                        }

                        err = "時間-数値変換エラー";

                        // Hour, minute and second are each ended by ":", and the last part given
                        // may stand without one.
                        pos = ws.IndexOf(":");

                        if (pos == -1)
                        {
                            HOUR = Convert.ToInt32(ws);
                        }
                        else
                        {
                            HOUR = Convert.ToInt32(ws.Substring(0, pos));
                        }

                        // Hours run from 0 to 23, so 24:00 is rejected.
                        if (HOUR < 0 || HOUR > 23)
                        {
                            err = "時間(0～23)エラー";
                            rtn = err;
                            goto EXT;
                        }

                        if (pos == -1)
                        {
                            // ABS_SECOND runs again because HOUR is now set, while the BYO
                            // computed earlier covered only the date.
                            ABS_SECOND();
                            rtn = null;
                            goto EXT;
                        }


                        //３）分まで入力してあるか
                        ws = ws.Substring(pos + 1).Trim();

                        if (ws == "")
                        {
                            ABS_SECOND();
                            rtn = null;
                            goto EXT;
                        }

                        err = "分-数値変換エラー";

                        pos = ws.IndexOf(":");

                        if (pos == -1)
                        {
                            MINUTE = Convert.ToInt32(ws);
                        }
                        else
                        {
                            MINUTE = Convert.ToInt32(ws.Substring(0, pos));
                        }

                        if (MINUTE < 0 || MINUTE > 59)
                        {
                            err = "分(0～59)エラー";
                            rtn = err;
                            goto EXT;
                        }

                        if (pos == -1)
                        {
                            ABS_SECOND();
                            rtn = null;
                            goto EXT;
                        }

                        //４）秒以降
                        ws = ws.Substring(pos + 1).Trim();

                        if (ws == "")
                        {
                            ABS_SECOND();
                            rtn = null;
                            goto EXT;
                        }

                        err = "秒-数値変換エラー";

                        pos = ws.IndexOf(":");

                        if (pos == -1)
                        {
                            SECOND = Convert.ToInt32(ws);
                        }
                        else
                        {
                            SECOND = Convert.ToInt32(ws.Substring(0, pos));
                        }

                        // Seconds are whole numbers in this layout, unlike the seconds of a
                        // coordinate.
                        if (SECOND < 0 || SECOND > 59)
                        {
                            err = "秒(0～59)エラー";
                            rtn = err;
                            goto EXT;
                        }

                        if (pos == -1)
                        {
                            ABS_SECOND();
                            rtn = null;
                            goto EXT;
                        }

                        //それ以下は読み飛ばす
                        ws = ws.Substring(pos + 1).Trim();

                        // A colon after the seconds with nothing following is tolerated; anything
                        // else after it is reported as trailing text.
                        if (ws == "")
                        {
                            ABS_SECOND();
                            rtn = null;
                            goto EXT;
                        }

                        err = "後の文字エラー(" + ws + ")";
                        rtn = err;
                        goto EXT;

                    }


                    // The length test keeps Substring(0, 2) from throwing on a one-character
                    // entry, which then falls through to the Western parser.
                    if (ws.Length > 1)
                    {
                        //西暦・元　の場合
                        if (ws.Substring(0, 2) == "明治" || ws.Substring(0, 2) == "大正" || ws.Substring(0, 2) == "昭和" || ws.Substring(0, 2) == "平成")
                        {
                            //和暦
                            元号 = ws.Substring(0, 2);

                            // The rest after the era name may be spaced away from it, as in "昭和
                            // 10年".
                            ws = ws.Substring(2).Trim();

                            err = "和歴-数値変換エラー";

                            // In this layout each part is ended by its kanji unit mark instead of
                            // a separator.
                            pos = ws.IndexOf("年");

                            if (pos == -1)
                            {
                                //元年は1年と読み替える
                                if (ws == "元")
                                {
                                    和歴YEAR = 1;
                                }
                                else
                                {
                                    和歴YEAR = Convert.ToInt32(ws);
                                }
                            }
                            else
                            {
                                // The same 元 rule applies when the year is followed by 年.
                                if (ws.Substring(0, pos) == "元")
                                {
                                    和歴YEAR = 1;
                                }
                                else
                                {
                                    和歴YEAR = Convert.ToInt32(ws.Substring(0, pos));
                                }
                            }

                            // Same per-era year ranges as in the letter layout.
                            if (元号 == "明治")
                            {
                                if (和歴YEAR < 1 || 和歴YEAR > 45)
                                {
                                    err = "明治は、1～45を指定して下さい。";
                                    rtn = err;
                                    goto EXT;
                                }
                            }
                            if (元号 == "大正")
                            {
                                if (和歴YEAR < 1 || 和歴YEAR > 15)
                                {
                                    err = "大正は、1～15を指定して下さい。";
                                    rtn = err;
                                    goto EXT;
                                }
                            }
                            if (元号 == "昭和")
                            {
                                if (和歴YEAR < 1 || 和歴YEAR > 64)
                                {
                                    err = "昭和は、1～64を指定して下さい。";
                                    rtn = err;
                                    goto EXT;
                                }
                            }
                            if (元号 == "平成")
                            {
                                if (和歴YEAR < 1)
                                {
                                    err = "平成は、1～ を指定して下さい。";
                                    rtn = err;
                                    goto EXT;
                                }
                            }

                            //西暦へ変換  ==========================
                            if (元号 == "明治")
                            {
                                YEAR = 和歴YEAR + 1867;
                            }

                            if (元号 == "大正")
                            {
                                YEAR = 和歴YEAR + 1911;
                            }

                            if (元号 == "昭和")
                            {
                                YEAR = 和歴YEAR + 1925;
                            }

                            if (元号 == "平成")
                            {
                                YEAR = 和歴YEAR + 1988;
                            }
                            //======================================
                            //yyyy
                            //１）日付で年月日のみの入力か、年月までか

                            if (pos == -1)
                            {
                                if (l.b_日付入力中)
                                {
                                    rtn = null;
                                    goto EXT;
                                }

                                err = "月日以降がありません。";
                                rtn = err;
                                goto EXT;
                            }

                            ws = ws.Substring(pos + 1).Trim();

                            if (ws == "")
                            {
                                if (l.b_日付入力中)
                                {
                                    rtn = null;
                                    goto EXT;
                                }

                                err = "月日以降がありません。";
                                rtn = err;
                                goto EXT;
                            }

                            // The month is the text before 月; with no 月, the whole remainder is
                            // the month and the day is missing.
                            pos = ws.IndexOf("月");

                            if (pos == -1)
                            {
                                MONTH = Convert.ToInt32(ws);
                            }
                            else
                            {
                                MONTH = Convert.ToInt32(ws.Substring(0, pos));
                            }

                            if (MONTH < 1 || MONTH > 12)
                            {
                                err = "月(1～12)エラー";
                                rtn = err;
                                goto EXT;
                            }

                            if (pos == -1)
                            {
                                if (l.b_日付入力中)
                                {
                                    rtn = null;
                                    goto EXT;
                                }
                                err = "日以降がありません。";
                                rtn = err;
                                goto EXT;
                            }


                            ws = ws.Substring(pos + 1).Trim();

                            if (ws == "")
                            {
                                if (l.b_日付入力中)
                                {
                                    rtn = null;
                                    goto EXT;
                                }
                                err = "日以降がありません。";
                                rtn = err;
                                goto EXT;
                            }

                            err = "日-数値変換エラー";

                            // Here the day is ended by 日 instead of a space, so the time part
                            // starts right after 日, and spaces around it are trimmed.
                            pos = ws.IndexOf("日");

                            if (pos == -1)
                            {
                                DAY = Convert.ToInt32(ws);
                            }
                            else
                            {
                                DAY = Convert.ToInt32(ws.Substring(0, pos));
                            }

                            if (DAY < 1 || DAY > 31)
                            {
                                err = "日(1～31)エラー";
                                rtn = err;
                                goto EXT;
                            }

                            if (MONTH == 4 || MONTH == 6 || MONTH == 9 || MONTH == 11)
                            {
                                if (DAY > 30)
                                {
                                    err = "日(>30)エラー";
                                    rtn = err;
                                    goto EXT;
                                }
                            }

                            if (MONTH == 2)
                            {
                                int day;
                                day = LEAP(YEAR);

                                if (DAY > day)
                                {
                                    err = "日(>" + day.ToString() + ")エラー";
                                    rtn = err;
                                    goto EXT;
                                }
                            }

                            //絶対時を求める
                            ABS_SECOND();

                            //明治・大正・昭和・平成 の範囲を超えていないかチェック
                            if (元号 == "明治" && BYO >= l.大正開始.BYO)
                            {
                                // Same era boundary tests as in the letter layout, applied to the
                                // date at midnight.
                                err = "大正以降の日付です。";
                                rtn = err;
                                goto EXT;
                            }

                            if (元号 == "大正" && BYO < l.明治開始.BYO)
                            {
                                err = "明治以前の日付です。";
                                rtn = err;
                                goto EXT;
                            }

                            if (元号 == "大正" && BYO >= l.昭和開始.BYO)
                            {
                                err = "昭和以降の日付です。";
                                rtn = err;
                                goto EXT;
                            }

                            if (元号 == "昭和" && BYO < l.大正開始.BYO)
                            {
                                err = "大正以前の日付です。";
                                rtn = err;
                                goto EXT;
                            }

                            if (元号 == "昭和" && BYO >= l.平成開始.BYO)
                            {
                                err = "平成以降の日付です。";
                                rtn = err;
                                goto EXT;
                            }

                            if (元号 == "平成" && BYO < l.昭和開始.BYO)
                            {
                                err = "昭和以前の日付です。";
                                rtn = err;
                                goto EXT;
                            }


                            // pos now comes from the 日 search; without 日, the day was the last
                            // part given.
                            if (pos == -1)
                            {
                                rtn = null;
                                goto EXT;
                            }


                            //２）時間まで入力してあるか
                            ws = ws.Substring(pos + 1).Trim();

                            if (ws == "")
                            {
                                rtn = null;
                                goto EXT;
                            }

                            err = "時間-数値変換エラー";

                            // Hours end at 時 and minutes at 分, and each missing mark ends the
                            // input after that part.
                            pos = ws.IndexOf("時");

                            if (pos == -1)
                            {
                                HOUR = Convert.ToInt32(ws);
                            }
                            else
                            {
                                HOUR = Convert.ToInt32(ws.Substring(0, pos));
                            }

                            if (HOUR < 0 || HOUR > 23)
                            {
                                err = "時間(0～23)エラー";
                                rtn = err;
                                goto EXT;
                            }

                            if (pos == -1)
                            {
                                ABS_SECOND();
                                rtn = null;
                                goto EXT;
                            }


                            //３）分まで入力してあるか
                            ws = ws.Substring(pos + 1).Trim();

                            if (ws == "")
                            {
                                ABS_SECOND();
                                rtn = null;
                                goto EXT;
                            }

                            err = "分-数値変換エラー";

                            pos = ws.IndexOf("分");

                            if (pos == -1)
                            {
                                MINUTE = Convert.ToInt32(ws);
                            }
                            else
                            {
                                MINUTE = Convert.ToInt32(ws.Substring(0, pos));
                            }

                            if (MINUTE < 0 || MINUTE > 59)
                            {
                                err = "分(0～59)エラー";
                                rtn = err;
                                goto EXT;
                            }

                            if (pos == -1)
                            {
                                ABS_SECOND();
                                rtn = null;
                                goto EXT;
                            }

                            //４）秒以降
                            ws = ws.Substring(pos + 1).Trim();

                            if (ws == "")
                            {
                                ABS_SECOND();
                                rtn = null;
                                goto EXT;
                            }

                            err = "秒-数値変換エラー";

                            // Seconds end at 秒, and after it only spaces may remain for the input
                            // to pass.
                            pos = ws.IndexOf("秒");

                            if (pos == -1)
                            {
                                SECOND = Convert.ToInt32(ws);
                            }
                            else
                            {
                                SECOND = Convert.ToInt32(ws.Substring(0, pos));
                            }

                            if (SECOND < 0 || SECOND > 59)
                            {
                                err = "秒(0～59)エラー";
                                rtn = err;
                                goto EXT;
                            }

                            if (pos == -1)
                            {
                                ABS_SECOND();
                                rtn = null;
                                goto EXT;
                            }

                            //それ以下は読み飛ばす
                            ws = ws.Substring(pos + 1).Trim();

                            if (ws == "")
                            {
                                ABS_SECOND();
                                rtn = null;
                                goto EXT;
                            }

                            err = "後の文字エラー(" + ws + ")";
                            rtn = err;
                            goto EXT;

                        }
                    }

                    // Reached for any non-blank entry that starts with neither an era letter nor
                    // an era name. err is set so that a non-numeric year is reported with this
                    // message.
                    err = "西暦-数値変換エラー";

                    pos = ws.IndexOf("/");

                    if (pos == -1)
                    {
                        YEAR = Convert.ToInt32(ws);
                    }
                    else
                    {
                        YEAR = Convert.ToInt32(ws.Substring(0, pos));
                    }

                    // The year is capped at 17000, and ABS_SECOND loops once per year from 0, so
                    // the cap also bounds that loop.
                    if (YEAR > 17000)
                    {
                        err = "西暦17000年以前を指定して下さい。";
                        rtn = err;
                        goto EXT;
                    }

                    // A leading minus converts to a negative year and is rejected here.
                    if (YEAR < 0)
                    {
                        err = "紀元前は指定出来ません。";
                        rtn = err;
                        goto EXT;
                    }

                    //yyyy
                    //１）日付で年月日のみの入力か、年月までか

                    if (pos == -1)
                    {
                        // A year alone, or a year plus month, is accepted only while b_日付入力中 is
                        // set.
                        if (l.b_日付入力中)
                        {
                            rtn = null;
                            goto EXT;
                        }

                        err = "月日以降がありません。";
                        rtn = err;
                        goto EXT;
                    }

                    ws = ws.Substring(pos + 1).Trim();

                    if (ws == "")
                    {
                        if (l.b_日付入力中)
                        {
                            rtn = null;
                            goto EXT;
                        }

                        err = "月日以降がありません。";
                        rtn = err;
                        goto EXT;
                    }

                    err = "月-数値変換エラー";

                    pos = ws.IndexOf("/");

                    if (pos == -1)
                    {
                        MONTH = Convert.ToInt32(ws);
                    }
                    else
                    {
                        MONTH = Convert.ToInt32(ws.Substring(0, pos));
                    }

                    if (MONTH < 1 || MONTH > 12)
                    {
                        err = "月(1～12)エラー";
                        rtn = err;
                        goto EXT;
                    }

                    if (pos == -1)
                    {
                        if (l.b_日付入力中)
                        {
                            rtn = null;
                            goto EXT;
                        }

                        err = "日以降がありません。";
                        rtn = err;
                        goto EXT;
                    }

                    ws = ws.Substring(pos + 1).Trim();

                    if (ws == "")
                    {
                        if (l.b_日付入力中)
                        {
                            rtn = null;
                            goto EXT;
                        }

                        err = "日以降がありません。";
                        rtn = err;
                        goto EXT;
                    }

                    err = "日-数値変換エラー";
                    // As in the era-letter layout, a space or full-width space separates the date
                    // from the time.
                    pos = ws.IndexOf(" ");  //スペースが無い場合
                    if (pos == -1)
                    {
                        pos = ws.IndexOf("　"); //全角スペースが無い場合
                    }

                    if (pos == -1)
                    {
                        DAY = Convert.ToInt32(ws);
                    }
                    else
                    {
                        DAY = Convert.ToInt32(ws.Substring(0, pos));
                    }

                    if (DAY < 1 || DAY > 31)
                    {
                        err = "日(1～31)エラー";
                        rtn = err;
                        goto EXT;
                    }

                    if (MONTH == 4 || MONTH == 6 || MONTH == 9 || MONTH == 11)
                    {
                        if (DAY > 30)
                        {
                            err = "日(>30)エラー";
                            rtn = err;
                            goto EXT;
                        }
                    }

                    if (MONTH == 2)
                    {
                        int day;
                        day = LEAP(YEAR);

                        if (DAY > day)
                        {
                            err = "日(>" + day.ToString() + ")エラー";
                            rtn = err;
                            goto EXT;
                        }
                    }

                    // Unlike the era paths, this path runs ABS_SECOND only at the point of return,
                    // and makes no era boundary checks because 元号 is empty.
                    if (pos == -1)
                    {
                        ABS_SECOND();
                        rtn = null;
                        goto EXT;
                    }


                    //２）時間まで入力してあるか
                    ws = ws.Substring(pos + 1).Trim();

                    // A trailing space after the day with nothing following still ends with the
                    // date alone.
                    if (ws == "")
                    {
                        ABS_SECOND();
                        rtn = null;
                        goto EXT;
                    }

                    err = "時間-数値変換エラー";

                    // The hour runs up to the first ":"; the minute and second are then read the
                    // same way from what follows.
                    pos = ws.IndexOf(":");

                    if (pos == -1)
                    {
                        HOUR = Convert.ToInt32(ws);
                    }
                    else
                    {
                        HOUR = Convert.ToInt32(ws.Substring(0, pos));
                    }

                    if (HOUR < 0 || HOUR > 23)
                    {
                        err = "時間(0～23)エラー";
                        rtn = err;
                        goto EXT;
                    }

                    if (pos == -1)
                    {
                        ABS_SECOND();
                        rtn = null;
                        goto EXT;
                    }


                    //３）分まで入力してあるか
                    ws = ws.Substring(pos + 1).Trim();

                    if (ws == "")
                    {
                        ABS_SECOND();
                        rtn = null;
                        goto EXT;
                    }

                    err = "分-数値変換エラー";

                    pos = ws.IndexOf(":");

                    if (pos == -1)
                    {
                        MINUTE = Convert.ToInt32(ws);
                    }
                    else
                    {
                        MINUTE = Convert.ToInt32(ws.Substring(0, pos));
                    }

                    if (MINUTE < 0 || MINUTE > 59)
                    {
                        err = "分(0～59)エラー";
                        rtn = err;
                        goto EXT;
                    }

                    if (pos == -1)
                    {
                        ABS_SECOND();
                        rtn = null;
                        goto EXT;
                    }

                    //４）秒以降
                    ws = ws.Substring(pos + 1).Trim();

                    if (ws == "")
                    {
                        ABS_SECOND();
                        rtn = null;
                        goto EXT;
                    }

                    err = "秒-数値変換エラー";

                    pos = ws.IndexOf(":");

                    if (pos == -1)
                    {
                        SECOND = Convert.ToInt32(ws);
                    }
                    else
                    {
                        SECOND = Convert.ToInt32(ws.Substring(0, pos));
                    }

                    if (SECOND < 0 || SECOND > 59)
                    {
                        err = "秒(0～59)エラー";
                        rtn = err;
                        goto EXT;
                    }

                    if (pos == -1)
                    {
                        ABS_SECOND();
                        rtn = null;
                        goto EXT;
                    }

                    //それ以下は読み飛ばす
                    ws = ws.Substring(pos + 1).Trim();

                    if (ws == "")
                    {
                        ABS_SECOND();
                        rtn = null;
                        goto EXT;
                    }

                    // Text after a third colon is rejected; for "1:2:3:x" the message names x.
                    err = "後の文字エラー(" + ws + ")";
                    rtn = err;
                    goto EXT;
                // Shared exit for all three layouts; every branch above jumps here rather than
                // returning directly.
                EXT:
                    return (rtn);

                }
                catch (Exception ex)
                {
                    // Conversion failures land here. err normally holds the message preset before
                    // the failing step, such as 日-数値変換エラー, followed by the exception text.
                    rtn = err + ex;
                    return (rtn);
                }
            }

            /// <summary>
            /// Converts YEAR to SECOND into BYO, counting from the start of year 0: full years
            /// first, then the days of the earlier months of YEAR, then the day and the time. For
            /// YEAR 1, MONTH 3, DAY 1 at 12:00:00, year 0 is a leap year under LEAP, so BYO starts
            /// at 31622400. The months add 31 + 28 = 59 days, or 5097600 seconds, and the time adds
            /// 43200, giving 36763200 and absDATE 425.
            /// </summary>
            public void ABS_SECOND()
            {
                //指定年月日から絶対秒と絶対日を求める

                int hi;
                int i;

                BYO = 0;

                // 31536000 and 31622400 are 365 and 366 days of 86400 seconds. The loop runs YEAR
                // times, so its length grows with the year.
                for (i = 0; i < YEAR; i++)
                {
                    if(LEAP(i) == 28)
                    {
                        BYO += (long)31536000;
                    }
                    else
                    {
                        BYO += (long)31622400;
                    }
                }

                hi = 0;

                // Each test adds the length of one month lying wholly before MONTH. February uses
                // LEAP(YEAR), so March 1 has a day offset of 59 or 60.
                if (MONTH > 1)
                {
                    hi += 31;
                }

                if (MONTH > 2)
                {
                    hi += LEAP(YEAR);
                }

                if (MONTH > 3)
                {
                    hi += 31;
                }

                if (MONTH > 4)
                {
                    hi += 30;
                }

                if (MONTH > 5)
                {
                    hi += 31;
                }

                if (MONTH > 6)
                {
                    hi += 30;
                }

                if (MONTH > 7)
                {
                    hi += 31;
                }

                if (MONTH > 8)
                {
                    hi += 31;
                }

                if (MONTH > 9)
                {
                    hi += 30;
                }

                if (MONTH > 10)
                {
                    hi += 31;
                }

                if (MONTH > 11)
                {
                    hi += 30;
                }

                // DAY is 1-based, so the first of a month adds no extra day.
                hi += (DAY - 1);

                // hi is multiplied by the long PER_DAY, so the product is computed in long.
                BYO = BYO + (hi * (long)PER_DAY);

                // The time of day is added last; with validated fields it stays below 86400
                // seconds and so does not change the day count taken for absDATE.
                BYO = BYO + ((HOUR * 60 * 60) + (MINUTE * 60) + (SECOND));

                //絶対日を求める
                absDATE = (int)(BYO / PER_DAY);

                //初期時以外
                if(b_初期 == false)
                {
                    //絶対秒から日付情報をセット
                    TO_DATE_TIME();
                }
            }

            /// <summary>
            /// Inverts ABS_SECOND: it peels whole years off BYO, splits the remainder into day of
            /// year and time, walks the month lengths to find MONTH and DAY, and then calls
            /// TO_STRING. Tracing 36763200: year 0 removes 31622400 and leaves 5140800 inside YEAR
            /// 1. That is 59 days and 43200 seconds, so the time is 12:00:00 and day 60 becomes
            /// MONTH 3, DAY 1.
            /// </summary>
            public void TO_DATE_TIME()
            {
                //絶対秒を日付時刻に変換
                int hi;

                long byo;

                // Every field is rebuilt from BYO, so each is cleared first; YEAR also serves as
                // the year counter in the loop below.
                YEAR = MONTH = DAY = HOUR = MINUTE = SECOND = 0;

                byo = BYO;

                //年を求める
                while (true)
                {
                    // Keeps subtracting the current year's length while the remainder covers a
                    // whole year, and stops with byo inside YEAR.
                    if (LEAP(YEAR) == 28)
                    {
                        if (byo < 31536000)
                        {
                            break;
                        }
                        else
                        {
                            YEAR++;
                            byo -= 31536000;
                        }
                    }
                    else   
                    {
                        if (byo < 31622400)
                        {
                            break;
                        }
                        else
                        {
                            YEAR++;
                            byo -= 31622400;
                        }
                    }
                }

                //日を求める
                hi = (int)(byo / PER_DAY);
                // What remains after removing whole days is the time of day in seconds.
                byo -= (hi * PER_DAY);

                // byo is below one day here, so the int cast keeps its value; 43200 gives HOUR 12,
                // and MINUTE and SECOND come from the leftover.
                HOUR = (int)byo / 3600;
                byo -= (HOUR * 60 * 60);
                MINUTE = (int)byo / 60;
                SECOND = (int)byo - (MINUTE * 60);

                // The day of year becomes 1-based so it can be compared directly with month
                // lengths.
                hi++;

                //月を求める
                if (hi <= 31)
                {
                    // Each step either stops in the current month, with hi as the day, or
                    // subtracts that month's length and moves on. The order of the lengths matches
                    // ABS_SECOND.
                    MONTH = 1;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 31;

                // February's length comes from LEAP(YEAR), so day 60 falls on February 29 in a
                // leap year and on March 1 otherwise.
                if (hi <= LEAP(YEAR))
                {
                    MONTH = 2;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= LEAP(YEAR);

                if (hi <= 31)
                {
                    MONTH = 3;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 31;

                if (hi <= 30)
                {
                    MONTH = 4;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 30;

                if (hi <= 31)
                {
                    MONTH = 5;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 31;

                if (hi <= 30)
                {
                    MONTH = 6;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 30;

                if (hi <= 31)
                {
                    MONTH = 7;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 31;

                if (hi <= 31)
                {
                    MONTH = 8;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 31;

                if (hi <= 30)
                {
                    MONTH = 9;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 30;

                if (hi <= 31)
                {
                    MONTH = 10;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 31;

                if (hi <= 30)
                {
                    MONTH = 11;
                    DAY = hi;
                    TO_STRING();
                    return;
                }

                hi -= 30;

                // Whatever is left after November lies in December; a byo within one year leaves
                // hi between 1 and 31 here.
                MONTH = 12;
                DAY = hi;
                TO_STRING();
                return;

            }

            /// <summary>
            /// Returns February's day count under the Gregorian rule. Years not divisible by 4 have
            /// 28 days, multiples of 400 have 29, other multiples of 100 have 28, and the remaining
            /// multiples of 4 have 29. So 7 gives 28, 8 gives 29, 100 gives 28 and 400 gives 29.
            /// Year 0 counts as a leap year, which sets the length of the first year counted by
            /// ABS_SECOND.
            /// </summary>
            public int LEAP(int year)
            {
                if ((year % 4) != 0)
                {
                    return 28;
                }

                // The 400 test has to come before the 100 test; in the other order, 400 would be
                // taken as a plain century and get 28.
                if ((year % 400) == 0)
                {
                    return 29;
                }

                if ((year % 100) == 0)
                {
                    return 28;
                }

                return 29;
            }
        }
    }
}
