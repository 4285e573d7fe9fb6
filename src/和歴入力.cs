/*
 * Lets the user pick a date in Japanese era form from four list boxes (era, year, month, day) and
 * hands the result back as text to one of twelve calling forms. Load uses s_link to pick a caller
 * and reads that caller's s_datetime into the shared Program.DATE, which INP_DATE_CHECK splits
 * into era, era year, month and day. Load then fills the lists within that era's limits. Each
 * list's SelectedIndexChanged handler copies the new choice into the same DATE, clears the lists
 * that depend on it, and refills them with values clamped to the era. The s_skip flags are raised
 * around selections made by code so that handlers are not re-entered. 確定 formats the DATE fields
 * and writes them to the caller that s_link selects, while キャンセル only closes. Load reads s_link,
 * the matching caller reference, s_location and s_item, so these must be set before the form is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
   /// <summary>
   /// 確定 builds its result from the date field alone, never from the list selections. Every handler
   /// therefore has to leave date and the four lists in step, clamping date's fields to whatever
   /// the refilled lists can show.
   /// </summary>
   public class 和歴入力 :Form
   {
      /// <summary>
      /// Load sets this to the most recently loaded instance, so a second open dialog replaces the
      /// first one here.
      /// </summary>
      public static 和歴入力 s_Form_和歴入力;
      /// <summary>
      /// Load copies this into Location. It then raises only the Y value, if needed, so the
      /// dialog's caption stays below the main menu strip.
      /// </summary>
      public Point s_location;
      /// <summary>
      /// s_link selects which caller field is read on Load and written on 確定. Values 1 to 12 map
      /// one-to-one to the s_ fields below. Any other value leaves date.MOJI at its default on
      /// Load, and 確定 then writes nothing back.
      /// </summary>
      public int s_link;
      /// <summary>
      /// Load uses this as the window caption, so the caller can name the field being edited.
      /// </summary>
      public string s_item;
      /// <summary>
      /// Load reads s_datetime from the reference that s_link picks, and 確定 writes to that same
      /// reference. That one must be set before the form loads. The references s_link does not pick
      /// are never touched and may stay unset.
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
      /// <summary>
      /// One DATE per dialog instance, created with the form. Load fills it from the caller's text,
      /// each list handler updates one of its fields and clamps the others, and 確定 formats the
      /// result from its 元号, 和歴YEAR, MONTH and DAY.
      /// </summary>
      public Program.DATE date = new Program.DATE();
      /// <summary>
      /// These four flags stop a list's SelectedIndexChanged handler from running when code, rather
      /// than the user, sets that list's SelectedIndex. Without them, repopulating one list would
      /// fire the handler, which clears and refills the lists while they are still being rebuilt.
      /// Each flag is set to true immediately before its assignment and back to false immediately
      /// after.
      /// </summary>
      public bool s_skip_元号;
      public bool s_skip_年;
      public bool s_skip_月;
      public bool s_skip_日;

      /// <summary>
      /// All controls and event wiring come from InitializeComponent. The date-dependent setup
      /// waits for Load, because the caller sets the public fields after construction.
      /// </summary>
      public 和歴入力()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Load reads the caller's date text, falls back to the current time if that text is empty or
      /// rejected, and then fills the four lists. Each list is limited to the range valid for the
      /// chosen era, so the opening selection is always inside the era.
      /// </summary>
      private void 和歴入力_Load(object sender, EventArgs e)
      {
         int i;
         int days;
         int index;
         // The shared settings object provides three things used here: the menu strip height for
         // positioning, the b_日付入力中 flag toggled around the input check, and i_翌年, which bounds
         // the Heisei year list.
         Program.L l = Program.L.GetInstance();
         // The most recently loaded dialog is published through this static field, so other code
         // can reach it. A later dialog replaces the reference.
         s_Form_和歴入力 = this;
         // TopMost keeps the picker above the form that opened it while the user chooses a date.
         TopMost = true;
         Location = s_location;
         // The minimum Y is the window frame, plus the caption, plus the height of the main menu
         // strip. This keeps the dialog's title bar from opening over the menu strip. Only Y is
         // adjusted; X is used as given.
         int top = SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + l.s_size_メニューTS.Height;
         if (Location.Y < top)
         {
            Location = new Point(Location.X, top);
         }
         this.Text = s_item;
         // Each s_link value from 1 to 12 reads the matching caller's s_datetime. For example,
         // s_link 6 reads s_対象者登録.s_datetime. The same mapping is used again in 確定B_Click.
         switch (s_link)
         {
            case 1:
               date.MOJI = s_データ入力.s_datetime;
               break;
            case 2:
               date.MOJI = s_データ変更.s_datetime;
               break;
            case 3:
               date.MOJI = s_表示日時指定.s_datetime;
               break;
            case 4:
               date.MOJI = s_背景変更.s_datetime;
               break;
            case 5:
               date.MOJI = s_背景データ入力.s_datetime;
               break;
            case 6:
               date.MOJI = s_対象者登録.s_datetime;
               break;
            case 7:
               date.MOJI = s_支援者登録.s_datetime;
               break;
            case 8:
               date.MOJI = s_対象者変更.s_datetime;
               break;
            case 9:
               date.MOJI = s_支援者変更.s_datetime;
               break;
            case 10:
               date.MOJI = s_住居塗潰し.s_datetime;
               break;
            case 11:
               date.MOJI = s_助け合いマップ登録.s_datetime;
               break;
            case 12:
               date.MOJI = s_助け合いマップ変更.s_datetime;
               break;
         }
         // An empty caller field means no date has been chosen yet, so the current local time is
         // used in the general ("G") format.
         if (date.MOJI == "")
         {
            date.MOJI = DateTime.Now.ToString("G");
         }
         else
         {
            // b_日付入力中 is false only while the caller's text is being checked, and it is set to
            // true afterwards. A non-null result from INP_DATE_CHECK is treated as rejection, and
            // the text is then replaced by the current time.
            l.b_日付入力中 = false;
            string result = date.INP_DATE_CHECK();
            l.b_日付入力中 = true;
            if (result != null)
            {
               date.MOJI = DateTime.Now.ToString("G");
            }
         }
         // This second check runs on whatever text is final, including the current-time fallback,
         // so that 元号, 和歴YEAR, MONTH and DAY are filled from it before the lists are built.
         date.INP_DATE_CHECK();
         // 元号LB is not cleared, because its four era items are fixed in InitializeComponent. The
         // three dependent lists are emptied here and rebuilt for the parsed era. If a clear
         // raises SelectedIndexChanged, the handler sees SelectedIndex -1 and returns at its
         // guard.
         年LB.Items.Clear();
         月LB.Items.Clear();
         日LB.Items.Clear();
         // The era name must be exactly one of the four 元号LB items. Any other value fills none of
         // the year, month or day lists, and leaves the lists empty after the Clear calls.
         switch (date.元号)
         {
            // Meiji ran from year 1 to year 45. Its last day was Meiji 45, 7月 29日, so year 45
            // offers only months 1 to 7, and July in that year offers only days 1 to 29.
            case "明治":
               s_skip_元号 = true;
               // The era is selected with s_skip_元号 raised. Otherwise 元号LB_SelectedIndexChanged
               // would run now and rebuild the lists from a 年LB that is still empty. The index 0
               // matches the first item, 明治, in 元号LB.
               元号LB.SelectedIndex = 0;
               s_skip_元号 = false;
               // List position equals year minus 1, so the year clamp below must finish before
               // SelectedIndex is set. A year of 0 or 46 would otherwise give an index outside the
               // list.
               for (i = 1; i <= 45; i++)
               {
                  // Year items are the strings "1" to "45", so the item at position p is year p +
                  // 1. The other handlers rely on this when they parse SelectedItem back to an
                  // int.
                  年LB.Items.Add(Convert.ToString(i));
               }
               if (date.和歴YEAR < 1)
               {
                  date.和歴YEAR = 1;
               }
               if (date.和歴YEAR > 45)
               {
                  date.和歴YEAR = 45;
               }
               s_skip_年 = true;
               年LB.SelectedIndex = date.和歴YEAR - 1;
               s_skip_年 = false;
               // In Meiji 45 a month later than 7 is pulled back to 7 before the month list is
               // filled. For example, MONTH 10 in Meiji 45 becomes 7, and the list then holds only
               // 1 to 7.
               if (date.和歴YEAR == 45)
               {
                  if (date.MONTH > 7)
                  {
                     date.MONTH = 7;
                  }
                  for (i = 1; i <= 7; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
               }
               s_skip_月 = true;
               // The index is MONTH minus 1, because every month list in this branch starts at 1.
               // Month 7 selects position 6.
               月LB.SelectedIndex = date.MONTH - 1;
               s_skip_月 = false;
               // The day count starts at 31, drops to 30 for April, June, September and November,
               // and for February comes from date.LEAP. For example, MONTH 6 gives 30 items.
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  // February's length comes from date.LEAP on the Gregorian YEAR, not on the era
                  // year. For example, Meiji 33 is 1900, and its February length is whatever LEAP
                  // returns for 1900.
                  days = date.LEAP(date.YEAR);
               }
               if (date.和歴YEAR == 45 && date.MONTH == 7)
               {
                  if (days > 29)
                  {
                     days = 29;
                  }
                  if (date.DAY > 29)
                  {
                     date.DAY = 29;
                  }
               }
               for (i = 1; i <= days; i++)
               {
                  日LB.Items.Add(Convert.ToString(i));
               }
               s_skip_日 = true;
               // DAY minus 1 is the selected position, because the day list starts at 1. In Meiji
               // 45, July, DAY was capped at 29 above, which matches the 29 items added.
               日LB.SelectedIndex = date.DAY - 1;
               s_skip_日 = false;
               break;
            // Taisho began on 7月 30日 of year 1 and ended on 12月 24日 of year 15. Year 1 therefore
            // offers only months 7 to 12 and, in July, only days 30 and 31. Year 15, December
            // offers only days 1 to 24.
            case "大正":
               s_skip_元号 = true;
               // Index 1 is 大正, the second item of 元号LB.
               元号LB.SelectedIndex = 1;
               s_skip_元号 = false;
               for (i = 1; i <= 15; i++)
               {
                  年LB.Items.Add(Convert.ToString(i));
               }
               if (date.和歴YEAR < 1)
               {
                  date.和歴YEAR = 1;
               }
               if (date.和歴YEAR > 15)
               {
                  date.和歴YEAR = 15;
               }
               s_skip_年 = true;
               年LB.SelectedIndex = date.和歴YEAR - 1;
               s_skip_年 = false;
               // When a list does not start at 1, the selected position is found during the fill
               // (i minus the first value). If no item matched, -1 is replaced by 0, so a
               // selection is always made.
               index = -1;
               // Only Taisho 1 limits the months, so every other Taisho year offers all twelve.
               if (date.和歴YEAR == 1)
               {
                  if (date.MONTH < 7)
                  {
                     date.MONTH = 7;
                  }
                  // Example: date.MONTH 9 in Taisho 1 gives items 7 to 12, and index 9 - 7 = 2.
                  for (i = 7; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                     if (i == date.MONTH)
                     {
                        index = i - 7;
                     }
                  }
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  // In later Taisho years the month list starts at 1, so the position is simply
                  // MONTH minus 1.
                  index = date.MONTH - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_月 = true;
               月LB.SelectedIndex = index;
               s_skip_月 = false;
               // Days are computed only after the month has been selected, because the Taisho 1
               // clamp above may have raised MONTH to 7.
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.YEAR);
               }
               index = -1;
               // Taisho 1, July offers only days 30 and 31. For example, DAY 5 is raised to 30 and
               // gets position 0, and DAY 31 gets position 31 - 30 = 1.
               if (date.和歴YEAR == 1 && date.MONTH == 7)
               {
                  if (date.DAY < 30)
                  {
                     date.DAY = 30;
                  }
                  for (i = 30; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 30;
                     }
                  }
               }
               else
               {
                  // Taisho 15, December stops at day 24. For example, DAY 28 becomes 24, the list
                  // holds 1 to 24, and the position is 23.
                  if (date.和歴YEAR == 15 && date.MONTH == 12)
                  {
                     days = 24;
                     if (date.DAY > 24)
                     {
                        date.DAY = 24;
                     }
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
            // Showa began on 12月 25日 of year 1 and ended on 1月 7日 of year 64. Year 1 offers only
            // December, days 25 to 31. Year 64 offers only January, days 1 to 7.
            case "昭和":
               s_skip_元号 = true;
               // Index 2 is 昭和, the third item of 元号LB.
               元号LB.SelectedIndex = 2;
               s_skip_元号 = false;
               for (i = 1; i <= 64; i++)
               {
                  年LB.Items.Add(Convert.ToString(i));
               }
               if (date.和歴YEAR < 1)
               {
                  date.和歴YEAR = 1;
               }
               if (date.和歴YEAR > 64)
               {
                  date.和歴YEAR = 64;
               }
               s_skip_年 = true;
               年LB.SelectedIndex = date.和歴YEAR - 1;
               s_skip_年 = false;
               index = -1;
               // Showa 1 has only December. MONTH is raised to 12, the one-item list is filled,
               // and the match gives position 12 - 12 = 0.
               if (date.和歴YEAR == 1)
               {
                  if (date.MONTH < 12)
                  {
                     date.MONTH = 12;
                  }
                  for (i = 12; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                     if (i == date.MONTH)
                     {
                        index = i - 12;
                     }
                  }
               }
               else if (date.和歴YEAR == 64)
               {
                  if (date.MONTH > 1)
                  {
                     date.MONTH = 1;
                  }
                  for (i = 1; i <= 1; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_月 = true;
               月LB.SelectedIndex = index;
               s_skip_月 = false;
               // The month-length rule runs on the clamped MONTH, so Showa 1 always gets
               // December's 31 days and Showa 64 January's 31, before the day limits below narrow
               // them.
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.YEAR);
               }
               index = -1;
               if (date.和歴YEAR == 1 && date.MONTH == 12)
               {
                  if (date.DAY < 25)
                  {
                     date.DAY = 25;
                  }
                  // Example: date.DAY 28 in Showa 1 December gives items 25 to 31, and index 28 -
                  // 25 = 3.
                  for (i = 25; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 25;
                     }
                  }
               }
               else
               {
                  // Showa 64, January ends at day 7. For example, DAY 20 becomes 7, the list holds
                  // 1 to 7, and the position is 6.
                  if (date.和歴YEAR == 64 && date.MONTH == 1)
                  {
                     days = 7;
                     if (date.DAY > 7)
                     {
                        date.DAY = 7;
                     }
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
            // Heisei began on 1月 8日 of year 1. The upper bound of the year list comes from l.i_翌年,
            // treated as a Gregorian year, minus 1988, because Heisei 1 is 1989. For example, an
            // i_翌年 of 2020 gives years 1 to 32.
            case "平成":
               s_skip_元号 = true;
               // Index 3 is 平成, the last item of 元号LB.
               元号LB.SelectedIndex = 3;
               s_skip_元号 = false;
               // If l.i_翌年 is 1988 or lower, this loop adds no items, and the later clamps can
               // leave 和歴YEAR at 0 or below.
               for (i = 1; i <= l.i_翌年 - 1988; i++)
               {
                  年LB.Items.Add(Convert.ToString(i));
               }
               if (date.和歴YEAR < 1)
               {
                  date.和歴YEAR = 1;
               }
               // The upper clamp uses the same bound as the fill loop. For example, with i_翌年 2020
               // the bound is 32, so 和歴YEAR 35 becomes 32 and position 31 is selected.
               if (date.和歴YEAR > l.i_翌年 - 1988)
               {
                  date.和歴YEAR = l.i_翌年 - 1988;
               }
               s_skip_年 = true;
               年LB.SelectedIndex = date.和歴YEAR - 1;
               s_skip_年 = false;
               // The Heisei year list has no last-year month limit, so all twelve months are
               // always offered. Only January of Heisei 1 narrows the day list below.
               for (i = 1; i <= 12; i++)
               {
                  月LB.Items.Add(Convert.ToString(i));
               }
               s_skip_月 = true;
               // The Heisei month list always starts at 1, so MONTH minus 1 is the position
               // directly.
               月LB.SelectedIndex = date.MONTH - 1;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.YEAR);
               }
               index = -1;
               // Heisei 1, January offers days 8 to 31 only. A day earlier than 8 is raised to 8
               // rather than moved back into Showa 64.
               if (date.和歴YEAR == 1 && date.MONTH == 1)
               {
                  if (date.DAY < 8)
                  {
                     date.DAY = 8;
                  }
                  for (i = 8; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 8;
                     }
                  }
               }
               else
               {
                  // Outside Heisei 1, January, the day list runs from 1 to the month length
                  // computed above.
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
         }
      }

      /// <summary>
      /// This runs when the user picks an era. It keeps the currently selected year number where
      /// possible, then rebuilds the year, month and day lists for the new era. The same month and
      /// day clamps as on Load are applied, together with a general clamp of DAY to the month's
      /// length.
      /// </summary>
      private void 元号LB_SelectedIndexChanged(object sender, EventArgs e)
      {
         int i;
         int days;
         int index;
         int year;
         Program.L l = Program.L.GetInstance();
         // A code-made selection of the era list returns here, so Load and this handler can set
         // 元号LB.SelectedIndex without rebuilding the lists twice.
         if (s_skip_元号)
         {
            return;
         }
         // SelectedIndex -1 means nothing is selected, so there is no era to read and the handler
         // does nothing.
         if (元号LB.SelectedIndex == -1)
         {
            return;
         }
         // The year is read from the list before the lists are cleared, because clearing 年LB drops
         // its selection. If no year is selected, 1 is used.
         string gengo = (string)元号LB.SelectedItem;
         if (年LB.SelectedIndex == -1)
         {
            year = 1;
         }
         else
         {
            year = Convert.ToInt32((string)年LB.SelectedItem);
         }
         // The new era is stored before the switch. The year and month handlers switch on date.元号,
         // so they must see the new era when they run later.
         date.元号 = gengo;
         // Clearing 年LB drops its selection. Any SelectedIndexChanged this raises on the year,
         // month or day list reaches the -1 guard there and returns.
         年LB.Items.Clear();
         月LB.Items.Clear();
         日LB.Items.Clear();
         switch (gengo)
         {
            case "明治":
               // The year list is refilled for the new era. Its selection then comes from
               // date.和歴YEAR, as set or kept by the range checks that follow.
               for (i = 1; i <= 45; i++)
               {
                  年LB.Items.Add(Convert.ToString(i));
               }
               // 和歴YEAR is changed here only when the year read from the list lies outside the new
               // era's range. A year inside the range leaves date.和歴YEAR as it was before this
               // change.
               if (year < 1)
               {
                  date.和歴YEAR = 1;
               }
               if (year > 45)
               {
                  date.和歴YEAR = 45;
               }
               s_skip_年 = true;
               // The year is selected with s_skip_年 raised, so 年LB_SelectedIndexChanged does not
               // rebuild the month and day lists while this handler is still filling them.
               年LB.SelectedIndex = date.和歴YEAR - 1;
               s_skip_年 = false;
               if (date.和歴YEAR == 45)
               {
                  if (date.MONTH > 7)
                  {
                     date.MONTH = 7;
                  }
                  for (i = 1; i <= 7; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
               }
               s_skip_月 = true;
               月LB.SelectedIndex = date.MONTH - 1;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  // In this handler the Gregorian year for LEAP is the era year plus an offset,
                  // because Meiji 1 is 1868. For example, Meiji 33 + 1867 = 1900 is passed to
                  // LEAP.
                  days = date.LEAP(date.和歴YEAR + 1867);
               }
               // DAY is clamped to the month's length before the list is filled. For example, day
               // 31 moved to a 30-day month becomes 30, so SelectedIndex stays in range.
               if (date.DAY > days)
               {
                  date.DAY = days;
               }
               if (date.和歴YEAR == 45 && date.MONTH == 7)
               {
                  if (days > 29)
                  {
                     days = 29;
                  }
                  if (date.DAY > 29)
                  {
                     date.DAY = 29;
                  }
               }
               for (i = 1; i <= days; i++)
               {
                  日LB.Items.Add(Convert.ToString(i));
               }
               s_skip_日 = true;
               日LB.SelectedIndex = date.DAY - 1;
               s_skip_日 = false;
               break;
            case "大正":
               // This assignment is not wrapped in s_skip_元号, unlike the one on Load.
               元号LB.SelectedIndex = 1;
               // The Taisho year list holds 1 to 15, so a year read from the previous era that is
               // above 15 is lowered to 15.
               for (i = 1; i <= 15; i++)
               {
                  年LB.Items.Add(Convert.ToString(i));
               }
               if (year < 1)
               {
                  date.和歴YEAR = 1;
               }
               if (year > 15)
               {
                  date.和歴YEAR = 15;
               }
               s_skip_年 = true;
               年LB.SelectedIndex = date.和歴YEAR - 1;
               s_skip_年 = false;
               index = -1;
               if (date.和歴YEAR == 1)
               {
                  if (date.MONTH < 7)
                  {
                     date.MONTH = 7;
                  }
                  for (i = 7; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                     if (i == date.MONTH)
                     {
                        index = i - 7;
                     }
                  }
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_月 = true;
               月LB.SelectedIndex = index;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  // Taisho 1 is 1912, so the Gregorian year is 和歴YEAR + 1911. For example, Taisho
                  // 4 gives 1915.
                  days = date.LEAP(date.和歴YEAR + 1911);
               }
               index = -1;
               if (date.和歴YEAR == 1 && date.MONTH == 7)
               {
                  if (date.DAY < 30)
                  {
                     date.DAY = 30;
                  }
                  for (i = 30; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 30;
                     }
                  }
               }
               else
               {
                  if (date.和歴YEAR == 15 && date.MONTH == 12)
                  {
                     days = 24;
                     if (date.DAY > 24)
                     {
                        date.DAY = 24;
                     }
                  }
                  // After the Taisho 15 December cap, DAY is also clamped to the month length. For
                  // example, DAY 31 carried into September becomes 30, which keeps position DAY -
                  // 1 inside the list.
                  if (date.DAY > days)
                  {
                     date.DAY = days;
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
            case "昭和":
               元号LB.SelectedIndex = 2;
               // The Showa year list holds 1 to 64, so a year from Meiji above 64 is lowered to
               // 64.
               for (i = 1; i <= 64; i++)
               {
                  年LB.Items.Add(Convert.ToString(i));
               }
               if (year < 1)
               {
                  date.和歴YEAR = 1;
               }
               if (year > 64)
               {
                  date.和歴YEAR = 64;
               }
               s_skip_年 = true;
               年LB.SelectedIndex = date.和歴YEAR - 1;
               s_skip_年 = false;
               index = -1;
               if (date.和歴YEAR == 1)
               {
                  if (date.MONTH < 12)
                  {
                     date.MONTH = 12;
                  }
                  for (i = 12; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                     if (i == date.MONTH)
                     {
                        index = i - 12;
                     }
                  }
               }
               else if (date.和歴YEAR == 64)
               {
                  if (date.MONTH > 1)
                  {
                     date.MONTH = 1;
                  }
                  for (i = 1; i <= 1; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_月 = true;
               月LB.SelectedIndex = index;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  // Showa 1 is 1926, so the Gregorian year is 和歴YEAR + 1925. For example, Showa 63
                  // gives 1988.
                  days = date.LEAP(date.和歴YEAR + 1925);
               }
               index = -1;
               if (date.和歴YEAR == 1 && date.MONTH == 12)
               {
                  if (date.DAY < 25)
                  {
                     date.DAY = 25;
                  }
                  for (i = 25; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 25;
                     }
                  }
               }
               else
               {
                  if (date.和歴YEAR == 64 && date.MONTH == 1)
                  {
                     days = 7;
                     if (date.DAY > 7)
                     {
                        date.DAY = 7;
                     }
                  }
                  // This general clamp comes after the Showa 64 cap. A DAY that came from a longer
                  // month of another era then still fits the list that is filled next.
                  if (date.DAY > days)
                  {
                     date.DAY = days;
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
            case "平成":
               元号LB.SelectedIndex = 3;
               // The Heisei year list reaches i_翌年 minus 1988, the same bound Load uses, so the
               // year choices are the same whether the era was set on Load or picked here.
               for (i = 1; i <= l.i_翌年 - 1988; i++)
               {
                  年LB.Items.Add(Convert.ToString(i));
               }
               if (year < 1)
               {
                  date.和歴YEAR = 1;
               }
               if (year > l.i_翌年 - 1988)
               {
                  date.和歴YEAR = l.i_翌年 - 1988;
               }
               s_skip_年 = true;
               年LB.SelectedIndex = date.和歴YEAR - 1;
               s_skip_年 = false;
               for (i = 1; i <= 12; i++)
               {
                  月LB.Items.Add(Convert.ToString(i));
               }
               s_skip_月 = true;
               月LB.SelectedIndex = date.MONTH - 1;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  // Heisei 1 is 1989, so the Gregorian year is 和歴YEAR + 1988. For example, Heisei
                  // 4 gives 1992.
                  days = date.LEAP(date.和歴YEAR + 1988);
               }
               index = -1;
               if (date.和歴YEAR == 1 && date.MONTH == 1)
               {
                  if (date.DAY < 8)
                  {
                     date.DAY = 8;
                  }
                  for (i = 8; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 8;
                     }
                  }
               }
               else
               {
                  // February is the usual case for this clamp. For example, DAY 31 with MONTH 2
                  // becomes whatever LEAP returned for that year.
                  if (date.DAY > days)
                  {
                     date.DAY = days;
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
         }
      }

      /// <summary>
      /// This runs when the user picks a year. It rebuilds the month and day lists, because the
      /// allowed months and days change at each era's first and last year. The era list is left as
      /// it is.
      /// </summary>
      private void 年LB_SelectedIndexChanged(object sender, EventArgs e)
      {
         int i;
         int days;
         int index;
         // A year selected by code, from Load or from the era handler, returns here. Those callers
         // fill the month and day lists themselves.
         if (s_skip_年)
         {
            return;
         }
         // SelectedIndex -1 means 年LB was just cleared by the era handler, so there is no year to
         // read.
         if (年LB.SelectedIndex == -1)
         {
            return;
         }
         // Items are the decimal strings added by the fill loops, so Convert.ToInt32 always parses
         // them.
         date.和歴YEAR = Convert.ToInt32((string)年LB.SelectedItem);
         // Only the month and day lists depend on the year. 年LB keeps its items and the selection
         // the user just made.
         月LB.Items.Clear();
         日LB.Items.Clear();
         // date.元号 was set on Load or by the era handler. The year is assumed to belong to that
         // era's list, because it was read from 年LB, which the same code filled.
         switch (date.元号)
         {
            case "明治":
               // Choosing Meiji 45 lowers a later month to 7. For example, going from Meiji 44,
               // October to year 45 gives July.
               if (date.和歴YEAR == 45)
               {
                  if (date.MONTH > 7)
                  {
                     date.MONTH = 7;
                  }
                  for (i = 1; i <= 7; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
               }
               s_skip_月 = true;
               月LB.SelectedIndex = date.MONTH - 1;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.和歴YEAR + 1867);
               }
               // For example, choosing a non-leap Meiji year while February 29 is selected lowers
               // DAY to whatever LEAP returned for that year.
               if (date.DAY > days)
               {
                  date.DAY = days;
               }
               if (date.和歴YEAR == 45 && date.MONTH == 7)
               {
                  if (days > 29)
                  {
                     days = 29;
                  }
                  if (date.DAY > 29)
                  {
                     date.DAY = 29;
                  }
               }
               for (i = 1; i <= days; i++)
               {
                  日LB.Items.Add(Convert.ToString(i));
               }
               s_skip_日 = true;
               日LB.SelectedIndex = date.DAY - 1;
               s_skip_日 = false;
               break;
            case "大正":
               index = -1;
               // Choosing Taisho 1 raises an earlier month to 7. For example, moving from Taisho
               // 2, March to year 1 gives July, and then the day is raised to at least 30.
               if (date.和歴YEAR == 1)
               {
                  if (date.MONTH < 7)
                  {
                     date.MONTH = 7;
                  }
                  for (i = 7; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                     if (i == date.MONTH)
                     {
                        index = i - 7;
                     }
                  }
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_月 = true;
               月LB.SelectedIndex = index;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.和歴YEAR + 1911);
               }
               index = -1;
               if (date.和歴YEAR == 1 && date.MONTH == 7)
               {
                  if (date.DAY < 30)
                  {
                     date.DAY = 30;
                  }
                  for (i = 30; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 30;
                     }
                  }
               }
               else
               {
                  if (date.和歴YEAR == 15 && date.MONTH == 12)
                  {
                     days = 24;
                     if (date.DAY > 24)
                     {
                        date.DAY = 24;
                     }
                  }
                  if (date.DAY > days)
                  {
                     date.DAY = days;
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
            case "昭和":
               index = -1;
               // The Showa first-year and last-year limits are applied here again, because picking
               // year 1 or 64 can move MONTH and DAY into the narrowed range.
               if (date.和歴YEAR == 1)
               {
                  if (date.MONTH < 12)
                  {
                     date.MONTH = 12;
                  }
                  for (i = 12; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                     if (i == date.MONTH)
                     {
                        index = i - 12;
                     }
                  }
               }
               else if (date.和歴YEAR == 64)
               {
                  if (date.MONTH > 1)
                  {
                     date.MONTH = 1;
                  }
                  for (i = 1; i <= 1; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_月 = true;
               月LB.SelectedIndex = index;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.和歴YEAR + 1925);
               }
               index = -1;
               if (date.和歴YEAR == 1 && date.MONTH == 12)
               {
                  if (date.DAY < 25)
                  {
                     date.DAY = 25;
                  }
                  for (i = 25; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 25;
                     }
                  }
               }
               else
               {
                  if (date.和歴YEAR == 64 && date.MONTH == 1)
                  {
                     days = 7;
                     if (date.DAY > 7)
                     {
                        date.DAY = 7;
                     }
                  }
                  if (date.DAY > days)
                  {
                     date.DAY = days;
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
            case "平成":
               // A Heisei year change never narrows the month list. Only the day list needs the
               // Heisei 1, January limit.
               for (i = 1; i <= 12; i++)
               {
                  月LB.Items.Add(Convert.ToString(i));
               }
               s_skip_月 = true;
               月LB.SelectedIndex = date.MONTH - 1;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.和歴YEAR + 1988);
               }
               index = -1;
               if (date.和歴YEAR == 1 && date.MONTH == 1)
               {
                  if (date.DAY < 8)
                  {
                     date.DAY = 8;
                  }
                  for (i = 8; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 8;
                     }
                  }
               }
               else
               {
                  if (date.DAY > days)
                  {
                     date.DAY = days;
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
         }
      }

      /// <summary>
      /// This runs when the user picks a month. It refills the month list (clamping and reselecting
      /// the month) and then the day list for that month.
      /// </summary>
      private void 月LB_SelectedIndexChanged(object sender, EventArgs e)
      {
         int i;
         int days;
         int index;
         // A month selected by code from the other handlers returns here, because those handlers
         // rebuild the day list themselves.
         if (s_skip_月)
         {
            return;
         }
         if (月LB.SelectedIndex == -1)
         {
            return;
         }
         // The month is read before 月LB is cleared inside its own handler. Clearing fires this
         // handler again with SelectedIndex -1, and the -1 guard above returns early in that case.
         date.MONTH = Convert.ToInt32((string)月LB.SelectedItem);
         月LB.Items.Clear();
         日LB.Items.Clear();
         // The month list is rebuilt with the same rules as the year handler. MONTH was read from
         // that list, so the clamps normally leave it as it is, and the list comes back with the
         // user's month selected again.
         switch (date.元号)
         {
            case "明治":
               if (date.和歴YEAR == 45)
               {
                  if (date.MONTH > 7)
                  {
                     date.MONTH = 7;
                  }
                  for (i = 1; i <= 7; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
               }
               // The month is reselected with s_skip_月 raised. Without it, this same handler would
               // run again inside itself.
               s_skip_月 = true;
               月LB.SelectedIndex = date.MONTH - 1;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.和歴YEAR + 1867);
               }
               // For example, 31 carried into month 4 becomes 30, and 31 carried into February
               // becomes LEAP's result.
               if (date.DAY > days)
               {
                  date.DAY = days;
               }
               // Meiji 45, July is the last month of the era, so both the day count and DAY are
               // held to 29.
               if (date.和歴YEAR == 45 && date.MONTH == 7)
               {
                  if (days > 29)
                  {
                     days = 29;
                  }
                  if (date.DAY > 29)
                  {
                     date.DAY = 29;
                  }
               }
               for (i = 1; i <= days; i++)
               {
                  日LB.Items.Add(Convert.ToString(i));
               }
               s_skip_日 = true;
               日LB.SelectedIndex = date.DAY - 1;
               s_skip_日 = false;
               break;
            // For Taisho, this handler repeats the first-year month limit and the first-year and
            // last-year day limits, so a month change cannot leave DAY outside the era.
            case "大正":
               index = -1;
               if (date.和歴YEAR == 1)
               {
                  if (date.MONTH < 7)
                  {
                     date.MONTH = 7;
                  }
                  for (i = 7; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                     if (i == date.MONTH)
                     {
                        index = i - 7;
                     }
                  }
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_月 = true;
               月LB.SelectedIndex = index;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.和歴YEAR + 1911);
               }
               index = -1;
               // Choosing July in Taisho 1 raises a DAY below 30 to 30. For example, DAY 12
               // becomes 30, at position 0.
               if (date.和歴YEAR == 1 && date.MONTH == 7)
               {
                  if (date.DAY < 30)
                  {
                     date.DAY = 30;
                  }
                  for (i = 30; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 30;
                     }
                  }
               }
               else
               {
                  if (date.和歴YEAR == 15 && date.MONTH == 12)
                  {
                     days = 24;
                     if (date.DAY > 24)
                     {
                        date.DAY = 24;
                     }
                  }
                  if (date.DAY > days)
                  {
                     date.DAY = days;
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
            // The Showa branch repeats the year 1 and year 64 limits, so the rebuilt day list
            // matches the chosen month.
            case "昭和":
               index = -1;
               if (date.和歴YEAR == 1)
               {
                  if (date.MONTH < 12)
                  {
                     date.MONTH = 12;
                  }
                  for (i = 12; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                     if (i == date.MONTH)
                     {
                        index = i - 12;
                     }
                  }
               }
               else if (date.和歴YEAR == 64)
               {
                  if (date.MONTH > 1)
                  {
                     date.MONTH = 1;
                  }
                  for (i = 1; i <= 1; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               else
               {
                  for (i = 1; i <= 12; i++)
                  {
                     月LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.MONTH - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_月 = true;
               月LB.SelectedIndex = index;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.和歴YEAR + 1925);
               }
               index = -1;
               if (date.和歴YEAR == 1 && date.MONTH == 12)
               {
                  if (date.DAY < 25)
                  {
                     date.DAY = 25;
                  }
                  for (i = 25; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 25;
                     }
                  }
               }
               else
               {
                  if (date.和歴YEAR == 64 && date.MONTH == 1)
                  {
                     days = 7;
                     if (date.DAY > 7)
                     {
                        date.DAY = 7;
                     }
                  }
                  if (date.DAY > days)
                  {
                     date.DAY = days;
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
            // In Heisei, only January of year 1 limits the days. For example, choosing January
            // with DAY 3 in Heisei 1 raises DAY to 8, at position 0.
            case "平成":
               for (i = 1; i <= 12; i++)
               {
                  月LB.Items.Add(Convert.ToString(i));
               }
               s_skip_月 = true;
               月LB.SelectedIndex = date.MONTH - 1;
               s_skip_月 = false;
               days = 31;
               if (date.MONTH == 4 || date.MONTH == 6 || date.MONTH == 9 || date.MONTH == 11)
               {
                  days = 30;
               }
               if (date.MONTH == 2)
               {
                  days = date.LEAP(date.和歴YEAR + 1988);
               }
               index = -1;
               if (date.和歴YEAR == 1 && date.MONTH == 1)
               {
                  if (date.DAY < 8)
                  {
                     date.DAY = 8;
                  }
                  for (i = 8; i <= 31; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                     if (i == date.DAY)
                     {
                        index = i - 8;
                     }
                  }
               }
               else
               {
                  if (date.DAY > days)
                  {
                     date.DAY = days;
                  }
                  for (i = 1; i <= days; i++)
                  {
                     日LB.Items.Add(Convert.ToString(i));
                  }
                  index = date.DAY - 1;
               }
               if (index == -1)
               {
                  index = 0;
               }
               s_skip_日 = true;
               日LB.SelectedIndex = index;
               s_skip_日 = false;
               break;
         }
      }

      /// <summary>
      /// Only DAY changes, because picking a day never changes which years or months are valid.
      /// </summary>
      private void 日LB_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (s_skip_日)
         {
            return;
         }
         // SelectedIndex -1 means 日LB was just cleared by another handler, so there is no day to
         // read.
         if (日LB.SelectedIndex == -1)
         {
            return;
         }
         // Only date.DAY changes. Era, year and month stay as the other handlers left them.
         date.DAY = Convert.ToInt32((string)日LB.SelectedItem);
      }

      /// <summary>
      /// キャンセル closes without touching any caller field.
      /// </summary>
      private void キャンセルB_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// The returned text has the form "&lt;era&gt; &lt;year&gt;年 &lt;month&gt;月 &lt;day&gt;日",
      /// for example "昭和 64年 1月 7日". Numbers are written without zero padding. Cancel closes
      /// without writing anything, so the caller's s_datetime keeps its earlier value.
      /// </summary>
      private void 確定B_Click(object sender, EventArgs e)
      {
         // The text is built only from date's era fields. date.YEAR is not written, so the caller
         // receives the era year that was shown, for example "平成 3年 12月 5日".
         string datetime = date.元号 + " " + Convert.ToString(date.和歴YEAR) + "年 " + Convert.ToString(date.MONTH) + "月 " + Convert.ToString(date.DAY) + "日";
         // This switch uses the same s_link mapping as Load, so the result goes back to the field
         // the initial date was read from. Any other s_link value writes nothing.
         switch (s_link)
         {
            case 1:
               s_データ入力.s_datetime = datetime;
               break;
            case 2:
               s_データ変更.s_datetime = datetime;
               break;
            case 3:
               s_表示日時指定.s_datetime = datetime;
               break;
            case 4:
               s_背景変更.s_datetime = datetime;
               break;
            case 5:
               s_背景データ入力.s_datetime = datetime;
               break;
            case 6:
               s_対象者登録.s_datetime = datetime;
               break;
            case 7:
               s_支援者登録.s_datetime = datetime;
               break;
            case 8:
               s_対象者変更.s_datetime = datetime;
               break;
            case 9:
               s_支援者変更.s_datetime = datetime;
               break;
            case 10:
               s_住居塗潰し.s_datetime = datetime;
               break;
            case 11:
               s_助け合いマップ登録.s_datetime = datetime;
               break;
            case 12:
               s_助け合いマップ変更.s_datetime = datetime;
               break;
         }
         // The form closes after the write, so the caller can read its updated s_datetime once the
         // dialog is gone.
         Close();
      }

      /// <summary>
      /// Dispose releases the designer's components container, which owns toolTip1, and then
      /// disposes the form itself.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows フォーム デザイナーで生成されたコード

      /// <summary>
      /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
      /// コード エディターで変更しないでください。
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(和歴入力));
         this.元号LB = new System.Windows.Forms.ListBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.年LB = new System.Windows.Forms.ListBox();
         this.label3 = new System.Windows.Forms.Label();
         this.月LB = new System.Windows.Forms.ListBox();
         this.label4 = new System.Windows.Forms.Label();
         this.日LB = new System.Windows.Forms.ListBox();
         this.確定B = new System.Windows.Forms.Button();
         this.キャンセルB = new System.Windows.Forms.Button();
         this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
         this.SuspendLayout();
         // 
         // 元号LB
         // 
         this.元号LB.FormattingEnabled = true;
         this.元号LB.ItemHeight = 12;
         this.元号LB.Items.AddRange(new object[] {
            "明治",
            "大正",
            "昭和",
            "平成"});
         this.元号LB.Location = new System.Drawing.Point(6, 25);
         this.元号LB.Name = "元号LB";
         this.元号LB.Size = new System.Drawing.Size(33, 52);
         this.元号LB.TabIndex = 0;
         this.toolTip1.SetToolTip(this.元号LB, "・元号を選択します。");
         this.元号LB.SelectedIndexChanged += new System.EventHandler(this.元号LB_SelectedIndexChanged);
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(8, 9);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(29, 12);
         this.label1.TabIndex = 1;
         this.label1.Text = "元号";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(51, 9);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(17, 12);
         this.label2.TabIndex = 2;
         this.label2.Text = "年";
         // 
         // 年LB
         // 
         this.年LB.FormattingEnabled = true;
         this.年LB.ItemHeight = 12;
         this.年LB.Location = new System.Drawing.Point(42, 25);
         this.年LB.Name = "年LB";
         this.年LB.Size = new System.Drawing.Size(38, 52);
         this.年LB.TabIndex = 3;
         this.toolTip1.SetToolTip(this.年LB, "・年を選択します。");
         this.年LB.SelectedIndexChanged += new System.EventHandler(this.年LB_SelectedIndexChanged);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(92, 9);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(17, 12);
         this.label3.TabIndex = 4;
         this.label3.Text = "月";
         // 
         // 月LB
         // 
         this.月LB.FormattingEnabled = true;
         this.月LB.ItemHeight = 12;
         this.月LB.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
         this.月LB.Location = new System.Drawing.Point(82, 25);
         this.月LB.Name = "月LB";
         this.月LB.Size = new System.Drawing.Size(43, 52);
         this.月LB.TabIndex = 5;
         this.toolTip1.SetToolTip(this.月LB, "・月を選択します。");
         this.月LB.SelectedIndexChanged += new System.EventHandler(this.月LB_SelectedIndexChanged);
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(142, 9);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(17, 12);
         this.label4.TabIndex = 6;
         this.label4.Text = "日";
         // 
         // 日LB
         // 
         this.日LB.FormattingEnabled = true;
         this.日LB.ItemHeight = 12;
         this.日LB.Location = new System.Drawing.Point(128, 25);
         this.日LB.Name = "日LB";
         this.日LB.Size = new System.Drawing.Size(43, 52);
         this.日LB.TabIndex = 7;
         this.toolTip1.SetToolTip(this.日LB, "・日を選択します。");
         this.日LB.SelectedIndexChanged += new System.EventHandler(this.日LB_SelectedIndexChanged);
         // 
         // 確定B
         // 
         this.確定B.Location = new System.Drawing.Point(176, 47);
         this.確定B.Name = "確定B";
         this.確定B.Size = new System.Drawing.Size(60, 28);
         this.確定B.TabIndex = 8;
         this.確定B.Text = "確定";
         this.toolTip1.SetToolTip(this.確定B, "・入力に日時を確定します。");
         this.確定B.UseVisualStyleBackColor = true;
         this.確定B.Click += new System.EventHandler(this.確定B_Click);
         // 
         // キャンセルB
         // 
         this.キャンセルB.Location = new System.Drawing.Point(176, 14);
         this.キャンセルB.Name = "キャンセルB";
         this.キャンセルB.Size = new System.Drawing.Size(60, 29);
         this.キャンセルB.TabIndex = 9;
         this.キャンセルB.Text = "キャンセル";
         this.toolTip1.SetToolTip(this.キャンセルB, "・和暦設定をキャンセルします。");
         this.キャンセルB.UseVisualStyleBackColor = true;
         this.キャンセルB.Click += new System.EventHandler(this.キャンセルB_Click);
         // 
         // 和歴入力
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.WhiteSmoke;
         this.ClientSize = new System.Drawing.Size(239, 81);
         this.Controls.Add(this.キャンセルB);
         this.Controls.Add(this.確定B);
         this.Controls.Add(this.日LB);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.月LB);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.年LB);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.元号LB);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "和歴入力";
         this.Text = "和歴入力";
         this.toolTip1.SetToolTip(this, "・和暦を入力します。\r\n・「助け合い登録」画面の指定によります。");
         this.Load += new System.EventHandler(this.和歴入力_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.ComponentModel.IContainer components;
      /// <summary>
      /// The four era items are fixed in InitializeComponent as 明治, 大正, 昭和, 平成, in that order. The
      /// indexes 0 to 3 set in Load and in the era handler depend on this order.
      /// </summary>
      private ListBox 元号LB;
      private Label label1;
      private Label label2;
      /// <summary>
      /// 年LB starts empty and is filled by Load with the years of the parsed era.
      /// </summary>
      private ListBox 年LB;
      private Label label3;
      /// <summary>
      /// InitializeComponent gives 月LB the items 1 to 12. Load clears them and refills the list
      /// with the months allowed for the era and year.
      /// </summary>
      private ListBox 月LB;
      private Label label4;
      /// <summary>
      /// 日LB starts empty. Every fill writes decimal strings, so the day handler's Convert.ToInt32
      /// parses each item.
      /// </summary>
      private ListBox 日LB;
      /// <summary>
      /// Clicking 確定B runs 確定B_Click, which writes the formatted date to the caller and closes.
      /// </summary>
      private Button 確定B;
      /// <summary>
      /// Clicking キャンセルB closes the form and leaves the caller's s_datetime as it was.
      /// </summary>
      private Button キャンセルB;
      /// <summary>
      /// toolTip1 is created with the components container, so Dispose releases it along with that
      /// container.
      /// </summary>
      private ToolTip toolTip1;
   }
}
