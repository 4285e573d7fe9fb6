/*
 * Defines the data records the program passes around. These include dates with Japanese-era text,
 * background records (DISP_DATA) and input records (INP_DATA), coordinate points and bounding
 * boxes, and small lookup and setting holders. Records are duplicated by field-by-field copy
 * methods, which rebuild nested lists as new objects but share images and other reference members.
 * Each record's データ長 adds up a byte length from its flag bits, attr_cnt, the UTF-16 size of its
 * names and its position count, so the counters must match the lists before it is called. Dates
 * are carried as BYO values, and TO_STRING reads its era boundaries from the shared L instance.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Security.Cryptography;
namespace sydaVia
{
    public static partial class Program
    {
        public partial class DATE
        {
            /// <summary>
            /// Full era text with the time, filled by TO_STRING; 和歴2 holds the same text without
            /// the time part, and 元号 holds only the era name.
            /// </summary>
            public string 和歴 = "";
            public string 和歴2 = "";
            public string 元号 = "";
            /// <summary>
            /// Rebuilds the display strings from the numeric fields, choosing the era by comparing
            /// BYO against the era start values held in the shared L instance. A BYO of 0 is
            /// treated as an empty date, so every string is cleared and 和歴YEAR is set to 0.
            /// </summary>
            public void TO_STRING()
            {
                L l_L = L.GetInstance();
                if (BYO == 0)
                {
                    MOJI = MOJI2 = "";
                    和歴 = 和歴2 = 元号 = "";
                    和歴YEAR = 0;
                    return;
                }
                // Convert.ToString adds no padding, so single-digit months, days and times appear
                // as one digit in MOJI and MOJI2.
                MOJI = Convert.ToString(YEAR) + "/" + Convert.ToString(MONTH) + "/" + Convert.ToString(DAY) + " " + Convert.ToString(HOUR) + ":" + Convert.ToString(MINUTE) + ":" + Convert.ToString(SECOND);
                MOJI2 = Convert.ToString(YEAR) + "/" + Convert.ToString(MONTH) + "/" + Convert.ToString(DAY);
                // The era fields are reset before the range checks. A date earlier than the first
                // era start therefore keeps MOJI and MOJI2 but leaves all era text empty, because
                // the next branch returns.
                和歴 = 和歴2 = 元号 = "";
                和歴YEAR = 0;
                // Each branch tests only the upper bound, because earlier branches already
                // excluded smaller BYO values. Everything from the last era start onward falls
                // into the final else.
                if (BYO < l_L.明治開始.BYO)
                {
                    return;
                }
                else if (BYO < l_L.大正開始.BYO)
                {
                    和歴YEAR = YEAR - 1867;
                    元号 = "明治";
                    和歴 = "明治 ";
                }
                else if (BYO < l_L.昭和開始.BYO)
                {
                    和歴YEAR = YEAR - 1911;
                    元号 = "大正";
                    和歴 = "大正 ";
                }
                else if (BYO < l_L.平成開始.BYO)
                {
                    和歴YEAR = YEAR - 1925;
                    元号 = "昭和";
                    和歴 = "昭和 ";
                }
                else
                {
                    // The subtraction makes the first year of the era equal 1. For example, YEAR
                    // 1990 gives 和歴YEAR 2 and 和歴 begins "平成 2年".
                    和歴YEAR = YEAR - 1988;
                    元号 = "平成";
                    和歴 = "平成 ";
                }
                // The first year of an era is written with the character 元 instead of the number
                // 1.
                if (和歴YEAR == 1)
                {
                    和歴 += "元";
                }
                else
                {
                    和歴 += Convert.ToString(和歴YEAR);
                }
                和歴 = 和歴 + "年 " + Convert.ToString(MONTH) + "月 " + Convert.ToString(DAY) + "日";
                // 和歴2 is captured here, before the time is appended, so it holds only the era
                // year, month and day.
                和歴2 = 和歴;
                和歴 = 和歴 + " " + Convert.ToString(HOUR) + "時 " + Convert.ToString(MINUTE) + "分 " + Convert.ToString(SECOND) + "秒";
            }
            /// <summary>
            /// Copies the numeric fields, BYO and the MOJI strings. 和歴, 和歴2, 元号 and 和歴YEAR are not
            /// copied and keep their previous values until TO_STRING runs on this instance.
            /// </summary>
            public void copy(DATE inp)
            {
                MOJI = inp.MOJI;
                MOJI2 = inp.MOJI2;
                YEAR = inp.YEAR;
                MONTH = inp.MONTH;
                DAY = inp.DAY;
                HOUR = inp.HOUR;
                MINUTE = inp.MINUTE;
                SECOND = inp.SECOND;
                BYO = inp.BYO;
            }
        }
        public class DETAIL
        {
            /// <summary>
            /// An alpha of -1 is the default; INP_DATA.copy(DISP_DATA) resets det.alpha to the same
            /// value.
            /// </summary>
            public short alpha = -1;
            public short red;
            public short green;
            public short blue;
            public string FONT_NAME = "MS UI Gothic";
            public short FONT_SIZE = 9;
            public FontStyle FONT_STYLE;
            public ushort DirectionVertical;
            public short RotateTransform;
            public int min_scale;
            public int max_scale;
            public short Base_size;
            /// <summary>
            /// Copies every field by value; FONT_NAME is shared as a string reference.
            /// </summary>
            public void copy(DETAIL inp)
            {
                alpha = inp.alpha;
                red = inp.red;
                green = inp.green;
                blue = inp.blue;
                FONT_NAME = inp.FONT_NAME;
                FONT_SIZE = inp.FONT_SIZE;
                FONT_STYLE = inp.FONT_STYLE;
                DirectionVertical = inp.DirectionVertical;
                RotateTransform = inp.RotateTransform;
                min_scale = inp.min_scale;
                max_scale = inp.max_scale;
                Base_size = inp.Base_size;
            }
        }
        /// <summary>
        /// Background record. The first group of fields feeds データ長, copy and Same; the later fields
        /// (alpha, selection flags, screen points) are not copied by copy.
        /// </summary>
        public class DISP_DATA
        {
            public int manage_pos = -1;
            public int pos;
            public long data_len;
            public int オーナ;
            public int データ番号;
            public COORDINATE IDO = new COORDINATE();
            public COORDINATE KEIDO = new COORDINATE();
            public ushort kiten_oiban;
            public ushort flag;
            public DATE T1 = new DATE();
            public DATE T2 = new DATE();
            public DATE T3 = new DATE();
            public DATE T4 = new DATE();
            public string data_class = "";
            public ushort attr_cnt;
            public System.Collections.ArrayList al_attr = new System.Collections.ArrayList();
            public uint name_cnt;
            public System.Collections.ArrayList al_name = new System.Collections.ArrayList();
            public uint pos_cnt;
            public System.Collections.ArrayList al_pos = new System.Collections.ArrayList();
            public DATE create_date = new DATE();
            public DATE update_date = new DATE();
            public RECT_L hani = new RECT_L();
            public int alpha;
            public bool bInquery;
            public bool Isin;
            public bool bSelect;
            public bool b_IsCopy;
            public Point[] apt;
            public Point kiten = new Point(0, 0);
            public Point kiten_2 = new Point(0, 0);
            public Rectangle rect;
            public Point[] 文字範囲;
            public ITI old_kiten = new ITI();
            public Point old_point;
            public int i_管理位置 = -1;
            public bool b_整形;
            /// <summary>
            /// Returns the byte length from a fixed part plus variable parts. Example: flag 1,
            /// attr_cnt 2, one name "AB" and 3 positions give 12+11+1+20+4+1+8+3+(3+4)+3 = 70 plus
            /// 4 × 対象変位.
            /// </summary>
            public int データ長()
            {
                int i_retlen = 0;
                i_retlen += 12;
                i_retlen += 11;
                i_retlen += 1;
                // Bit 0x1 (DISP_FLAG.データ変更) adds the 20 bytes counted for the dates.
                if ((flag & 0x1) == 1)
                {
                    i_retlen += 20;
                }
                i_retlen += 4;
                i_retlen += 1;
                // Uses attr_cnt rather than al_attr.Count, so attr_cnt must already match the
                // list; copy keeps them in step.
                i_retlen += 4 * attr_cnt;
                i_retlen += 3;
                foreach (TEXT text in al_name)
                {
                    // Names are counted as UTF-16 bytes, two per character for ordinary text, plus
                    // 3 bytes each.
                    byte[] temp_buf = Encoding.Unicode.GetBytes(text.VALUE);
                    i_retlen += 3;
                    i_retlen += temp_buf.Length;
                }
                i_retlen += 3;
                i_retlen += 対象変位 * al_pos.Count;
                // One 対象変位 is added beyond the per-position amount, so an empty al_pos still
                // contributes 対象変位.
                i_retlen += 対象変位;
                return i_retlen;
            }
            /// <summary>
            /// Makes this record an independent copy of disp. Names and positions are rebuilt as
            /// new TEXT and ITI objects, so later edits to one record do not reach the other.
            /// </summary>
            public void copy(DISP_DATA disp)
            {
                manage_pos = disp.manage_pos;
                pos = disp.pos;
                data_len = disp.data_len;
                オーナ = disp.オーナ;
                データ番号 = disp.データ番号;
                IDO.copy(disp.IDO);
                KEIDO.copy(disp.KEIDO);
                kiten_oiban = disp.kiten_oiban;
                flag = disp.flag;
                // Only BYO is copied for T1 to T4, and TO_DATE_TIME is then called on each DATE.
                T1.BYO = disp.T1.BYO;
                T1.TO_DATE_TIME();
                T2.BYO = disp.T2.BYO;
                T2.TO_DATE_TIME();
                T3.BYO = disp.T3.BYO;
                T3.TO_DATE_TIME();
                T4.BYO = disp.T4.BYO;
                T4.TO_DATE_TIME();
                data_class = disp.data_class;
                al_attr.Clear();
                foreach (string sp in disp.al_attr)
                {
                    al_attr.Add(sp);
                }
                // The counters are recomputed from the copied lists, not taken from disp, so they
                // always agree with the lists that データ長 reads.
                attr_cnt = (ushort)al_attr.Count;
                al_name.Clear();
                foreach (TEXT spn in disp.al_name)
                {
                    TEXT tex_temp = new TEXT(spn.NO, spn.VALUE);
                    al_name.Add(tex_temp);
                }
                name_cnt = (ushort)al_name.Count;
                al_pos.Clear();
                foreach (ITI piti in disp.al_pos)
                {
                    // The ITI(long, long) constructor takes keido first, so the arguments appear
                    // in that order here.
                    ITI iti_temp = new ITI(piti.keido, piti.ido);
                    al_pos.Add(iti_temp);
                }
                pos_cnt = (ushort)al_pos.Count;
                create_date.copy(disp.create_date);
                update_date.copy(disp.update_date);
                hani.Copy(disp.hani);
            }
            /// <summary>
            /// Compares the stored content only, stopping at the first difference. Coordinates are
            /// compared by BYO10000, dates by BYO, lists element by element in order, and names by
            /// VALUE alone, so NO is ignored. create_date, update_date, hani and the screen fields
            /// take no part.
            /// </summary>
            public bool Same(DISP_DATA inp)
            {
                if (IDO.BYO10000 != inp.IDO.BYO10000) { return false; }
                if (KEIDO.BYO10000 != inp.KEIDO.BYO10000) { return false; }
                if (kiten_oiban != inp.kiten_oiban) { return false; }
                if (flag != inp.flag) { return false; }
                if (T1.BYO != inp.T1.BYO) { return false; }
                if (T2.BYO != inp.T2.BYO) { return false; }
                if (T3.BYO != inp.T3.BYO) { return false; }
                if (T4.BYO != inp.T4.BYO) { return false; }
                if (data_class != inp.data_class) { return false; }
                // Checking the counts first keeps the indexed loop below within the bounds of
                // inp.al_attr.
                if (al_attr.Count != inp.al_attr.Count) { return false; }
                for (int i = 0; i < al_attr.Count; i++)
                {
                    if ((string)al_attr[i] != (string)inp.al_attr[i]) { return false; }
                }
                if (al_name.Count != inp.al_name.Count) { return false; }
                for (int i = 0; i < al_name.Count; i++)
                {
                    if (((TEXT)al_name[i]).VALUE != ((TEXT)inp.al_name[i]).VALUE) { return false; }
                }
                if (al_pos.Count != inp.al_pos.Count) { return false; }
                for (int i = 0; i < al_pos.Count; i++)
                {
                    if (((ITI)al_pos[i]).ido != ((ITI)inp.al_pos[i]).ido) { return false; }
                    if (((ITI)al_pos[i]).keido != ((ITI)inp.al_pos[i]).keido) { return false; }
                }
                return true;
            }
        }
        public class DISP_MANAGE
        {
            public string ID;
            public string MEISYO;
            public FontStyle FONT_STYLE;
            public SolidBrush brush;
            public SolidBrush brush_h;
            public Pen pen;
            public Pen pen_h;
            public Pen pen1;
            public Pen pen1_h;
            /// <summary>
            /// Default attribute values, an 11-element array shared in layout with INP_MANAGE.ATTR.
            /// </summary>
            public int[] ATTR = new int[] { 1, 255, 0, 0, 0, 1, 0, 0, 1, 0, 0 };
            public QUEUE SIZE = new QUEUE();
            public System.Collections.ArrayList al_FONT = new System.Collections.ArrayList();
            public string FONT_NAME = "MS UI Gothic";
            public float FONT_SIZE = 9;
            public Font Font = new Font("MS UI Gothic", 8, FontStyle.Regular);
            public int i_表示順位置 = -1;
        }
        public class DISP_PATTERN
        {
            public string NAME;
            public string PATTERN;
            public System.Collections.ArrayList al_ID = new System.Collections.ArrayList();
        }
        public class EMOJI
        {
            public string emoji = "";
            public string group = "";
            public string yomi = "";
        }
        public class EMPTY
        {
            public int COUNT;
            public int POSITION;
            public int LEN;
        }
        public class FACE
        {
            public Rectangle rect;
            public Point[] p;
        }
        public class FILE
        {
            public string FileName = "";
            public string NAME = "";
            public string Extension;
            public string Full_Path = "";
            public string Path = "";
            public string st_上位バス = "";
            public string st_下位パス = "";
            public bool b_FILE = true;
            public void copy(FILE inp)
            {
                NAME = inp.NAME;
                Extension = inp.Extension;
                FileName = inp.FileName;
                Full_Path = inp.Full_Path;
                Path = inp.Path;
                st_上位バス = inp.st_上位バス;
                st_下位パス = inp.st_下位パス;
                b_FILE = inp.b_FILE;
            }
        }
        public class HEADER
        {
            public int TOP;
            public int LEFT;
            public string FONT_NAME = "MS UI Gothic";
            public float FONT_SIZE = 9;
            public FontStyle FONT_STYLE;
            public string TEXT;
            public Color COLOR = Color.Black;
            public bool OUT;
        }
        public class ICON
        {
            public int no;
            public string FileName;
            public string Full_Path;
            public string Path;
            public string NAME;
            public string Extension;
            public Bitmap image;
            public Bitmap image_44;
            public int disp_size;
            public int min_scale;
            public int max_scale;
            public int データ数;
            public void copy(ICON inp)
            {
                no = inp.no;
                FileName = inp.FileName;
                Full_Path = inp.Full_Path;
                Path = inp.Path;
                NAME = inp.NAME;
                Extension = inp.Extension;
                image = inp.image;
                image_44 = inp.image_44;
                disp_size = inp.disp_size;
                min_scale = inp.min_scale;
                max_scale = inp.max_scale;
            }
        }
        public class IMAGE
        {
            public int pos;
            public Bitmap image;
            public Image myThumbnail;
            public string file_name;
            public Point iti = new Point(0, 0);
            public Point size = new Point(0, 0);
        }
        /// <summary>
        /// Input record. It holds the same stored fields as DISP_DATA plus style (det), size list
        /// (サイズ), icon and image data, and references to the forms opened for it.
        /// </summary>
        public class INP_DATA
        {
            public int manage_pos = -1;
            public int pos = -1;
            public long data_len;
            public int オーナ;
            public int データ番号;
            public COORDINATE IDO = new COORDINATE();
            public COORDINATE KEIDO = new COORDINATE();
            public ushort kiten_oiban;
            public ushort flag;
            public DATE T1 = new DATE();
            public DATE T2 = new DATE();
            public DATE T3 = new DATE();
            public DATE T4 = new DATE();
            public string data_class = "";
            public ushort attr_cnt;
            public System.Collections.ArrayList al_attr = new System.Collections.ArrayList();
            public uint name_cnt;
            public System.Collections.ArrayList al_name = new System.Collections.ArrayList();
            public uint pos_cnt;
            public System.Collections.ArrayList al_pos = new System.Collections.ArrayList();
            public DATE create_date = new DATE();
            public DATE update_date = new DATE();
            public RECT_L hani = new RECT_L();
            public Bitmap image;
            public Image image_44;
            public int alpha;
            public Point kiten = new Point(0, 0);
            public Point kiten_2 = new Point(0, 0);
            public Rectangle rect;
            public string file_name = "";
            public Rectangle kiten_rect;
            public ICON icon = new ICON();
            public DETAIL det = new DETAIL();
            public int seq;
            public bool bInquery;
            public int under_Y;
            public string w_attr = "";
            public ITI old_kiten = new ITI();
            public Point old_point;
            public Point 画面_kiten = new Point(0, 0);
            public Point p_form_画像表示 = new Point(0, 0);
            public QUEUE サイズ = new QUEUE();
            public bool Isin;
            public bool bSelect;
            public bool b上書き;
            public bool b_IsCopy;
            public Point[] apt;
            public float 画面_RotateTransform;
            public int 半径;
            public Point[] 文字範囲;
            public データ変更 form_データ変更;
            public 画像表示 form_画像表示;
            public 支援者表示 form_支援者表示;
            public 対象者表示 form_対象者表示;
            public 助け合いマップ照会 form_助け合いマップ照会;
            public bool b_整形;
            /// <summary>
            /// Counts the same base layout as DISP_DATA.データ長, then adds optional sections selected
            /// by flag bits 0x4, 0x8 and 0x10.
            /// </summary>
            public int データ長()
            {
                int i_retlen = 0;
                i_retlen += 12;
                i_retlen += 11;
                i_retlen += 1;
                if ((flag & 0x1) == 1)
                {
                    i_retlen += 20;
                }
                i_retlen += 4;
                i_retlen += 1;
                i_retlen += 4 * attr_cnt;
                i_retlen += 3;
                foreach (TEXT text in al_name)
                {
                    byte[] temp_buf = Encoding.Unicode.GetBytes(text.VALUE);
                    i_retlen += 3;
                    i_retlen += temp_buf.Length;
                }
                i_retlen += 3;
                i_retlen += 対象変位 * al_pos.Count;
                // Bit 0x4 adds a fixed 12-byte section.
                if ((flag & 0x4) == 4)
                {
                    i_retlen += 12;
                }
                // Bit 0x8 adds the font section: 8 fixed bytes, 2 plus the UTF-16 font name, 2
                // plus the UTF-16 style text from edit_font_style, and 13 more. For example, "MS
                // UI Gothic" is 12 characters, or 24 bytes, so the section is 49 bytes plus the
                // style text's length.
                if ((flag & 0x8) == 8)
                {
                    String Style;
                    byte[] buf_temp;
                    i_retlen += 8;
                    buf_temp = Encoding.Unicode.GetBytes(det.FONT_NAME);
                    i_retlen += 2;
                    i_retlen += buf_temp.Length;
                    Style = edit_font_style(det.FONT_STYLE);
                    buf_temp = Encoding.Unicode.GetBytes(Style);
                    i_retlen += 2;
                    i_retlen += buf_temp.Length;
                    i_retlen += 13;
                }
                // Bit 0x10 adds 3 bytes plus 8 for each entry in サイズ.al.
                if ((flag & 0x10) == 0x10)
                {
                    i_retlen += 3 + サイズ.al.Count * 8;
                }
                i_retlen += 対象変位;
                return i_retlen;
            }
            /// <summary>
            /// Copies another input record. Lists and the サイズ entries are rebuilt as new objects,
            /// while image, image_44 and the icon images are shared Bitmap references, so disposing
            /// them in one record affects the other. Forms, selection flags and most screen points
            /// are not copied.
            /// </summary>
            public void copy(INP_DATA inp)
            {
                manage_pos = inp.manage_pos;
                pos = inp.pos;
                data_len = inp.data_len;
                オーナ = inp.オーナ;
                データ番号 = inp.データ番号;
                IDO.copy(inp.IDO);
                KEIDO.copy(inp.KEIDO);
                kiten_oiban = inp.kiten_oiban;
                flag = inp.flag;
                T1.BYO = inp.T1.BYO;
                T1.TO_DATE_TIME();
                T2.BYO = inp.T2.BYO;
                T2.TO_DATE_TIME();
                T3.BYO = inp.T3.BYO;
                T3.TO_DATE_TIME();
                T4.BYO = inp.T4.BYO;
                T4.TO_DATE_TIME();
                data_class = inp.data_class;
                al_attr.Clear();
                foreach (string sp in inp.al_attr)
                {
                    al_attr.Add(sp);
                }
                // The counters are reset from the copied list sizes so that データ長 sees values
                // consistent with the lists.
                attr_cnt = (ushort)al_attr.Count;
                al_name.Clear();
                foreach (TEXT spn in inp.al_name)
                {
                    TEXT tex_temp = new TEXT(spn.NO, spn.VALUE);
                    al_name.Add(tex_temp);
                }
                name_cnt = (ushort)al_name.Count;
                al_pos.Clear();
                foreach (ITI piti in inp.al_pos)
                {
                    ITI iti_temp = new ITI(piti.keido, piti.ido);
                    al_pos.Add(iti_temp);
                }
                pos_cnt = (ushort)al_pos.Count;
                icon.copy(inp.icon);
                det.copy(inp.det);
                // create_date and update_date take only BYO and call TO_DATE_TIME; DISP_DATA.copy
                // instead uses DATE.copy for these.
                create_date.BYO = inp.create_date.BYO;
                create_date.TO_DATE_TIME();
                update_date.BYO = inp.update_date.BYO;
                update_date.TO_DATE_TIME();
                kiten.X = inp.kiten.X;
                kiten.Y = inp.kiten.Y;
                file_name = inp.file_name;
                image = inp.image;
                image_44 = inp.image_44;
                alpha = inp.alpha;
                w_attr = inp.w_attr;
                hani.Copy(inp.hani);
                // QUEUE.copy copies only the fixed arrays. al is then cleared and refilled with
                // new QUEUE objects so the two records do not share entries.
                サイズ.copy(inp.サイズ);
                サイズ.al.Clear();
                foreach (QUEUE Qspn in inp.サイズ.al)
                {
                    QUEUE que_temp = new QUEUE();
                    que_temp.copy(Qspn);
                    サイズ.al.Add(que_temp);
                }
            }
            /// <summary>
            /// Turns a background record into the base of a new input record: coordinates, dates
            /// and hani come from d. Attributes, names, positions and their counts are not touched,
            /// and keep whatever this instance held.
            /// </summary>
            public void copy(DISP_DATA d)
            {
                IDO.BYO10000 = d.IDO.BYO10000;
                KEIDO.BYO10000 = d.KEIDO.BYO10000;
                kiten_oiban = d.kiten_oiban;
                // flag is set to exactly 1, so データ長 counts the 20-byte date part but none of the
                // 0x4, 0x8 or 0x10 sections.
                flag = 1;
                T1.BYO = d.T1.BYO;
                T1.TO_DATE_TIME();
                T2.BYO = d.T2.BYO;
                T2.TO_DATE_TIME();
                T3.BYO = d.T3.BYO;
                T3.TO_DATE_TIME();
                T4.BYO = d.T4.BYO;
                T4.TO_DATE_TIME();
                data_class = "";
                // create_date is stamped with the current local time as a culture-dependent "G"
                // string before INP_DATE_CHECK is called on it.
                create_date.MOJI = DateTime.Now.ToString("G");
                create_date.INP_DATE_CHECK();
                // A BYO of 0 is the empty-date value, which TO_STRING renders as empty strings.
                update_date.BYO = 0;
                update_date.TO_DATE_TIME();
                // -1 is also DETAIL's default alpha.
                det.alpha = -1;
                hani.Copy(d.hani);
            }
        }
        public class INP_MANAGE
        {
            public string ID;
            public string MEISYO;
            public FontStyle FONT_STYLE;
            public int EXIT;
            public int DELETE;
            public Font Font;
            public SolidBrush brush;
            public SolidBrush brush_h;
            public Pen pen;
            public Pen pen_h;
            public Pen pen1;
            public Pen pen1_h;
            public int i_AB;
            public int i_C;
            public int[] ATTR = new int[] { 1, 255, 0, 0, 0, 1, 0, 0, 1, 0, 0 };
            public QUEUE SIZE = new QUEUE();
            public System.Collections.ArrayList al_FONT = new System.Collections.ArrayList();
            public string FONT_NAME = "MS UI Gothic";
            public float FONT_SIZE = 9;
            public int i_表示順位置 = -1;
        }
        /// <summary>
        /// A point in two long coordinates, ido and keido, used for record positions and by RECT_L.
        /// </summary>
        public class ITI
        {
            public long ido;
            public long keido;
            public ITI()
            {
                ido = 0;
                keido = 0;
            }
            /// <summary>
            /// Screen Y becomes ido and screen X becomes keido.
            /// </summary>
            public ITI(Point win)
            {
                ido = win.Y;
                keido = win.X;
            }
            /// <summary>
            /// The first argument is stored as keido and the second as ido, the reverse of the
            /// field order; callers such as the copy methods pass keido first.
            /// </summary>
            public ITI(long x, long y)
            {
                ido = y;
                keido = x;
            }
            public void CLEAR()
            {
                ido = keido = 0;
            }
            public void copy(ITI iti)
            {
                ido = iti.ido;
                keido = iti.keido;
            }
            /// <summary>
            /// True only when both coordinates are equal.
            /// </summary>
            public bool Same(ITI iti)
            {
                if (ido == iti.ido && keido == iti.keido)
                {
                    return true;
                }
                return false;
            }
        }
        public class LOCATION
        {
            public ITI POS = new ITI();
        }
        public class PAPERSIZE
        {
            public int Width;
            public int Height;
            public string PaperName = "";
        }
        /// <summary>
        /// General-purpose holder. copy duplicates only the four fixed arrays; al, TEXT and REAL
        /// are left as they are.
        /// </summary>
        public class QUEUE
        {
            public int[] INT = new int[10];
            public long[] BIGINT = new long[2];
            public double[] DOUBLE = new double[2];
            public string[] STR = new string[10];
            public System.Collections.ArrayList al = new System.Collections.ArrayList();
            public SizeF TEXT;
            public SizeF REAL;
            /// <summary>
            /// Copies over the length of w's arrays, so this instance's arrays must be at least as
            /// long. With the default sizes (10, 2, 2, 10) they match.
            /// </summary>
            public void copy(QUEUE w)
            {
                for (int i = 0; i < w.INT.Length; i++) { INT[i] = w.INT[i]; }
                for (int i = 0; i < w.BIGINT.Length; i++) { BIGINT[i] = w.BIGINT[i]; }
                for (int i = 0; i < w.DOUBLE.Length; i++) { DOUBLE[i] = w.DOUBLE[i]; }
                for (int i = 0; i < w.STR.Length; i++) { STR[i] = w.STR[i]; }
            }
        }
        /// <summary>
        /// Bounding box in the same units as ITI, with the HIDARISITA values as the minimum and the
        /// MIGIUE values as the maximum.
        /// </summary>
        public class RECT_L
        {
            public long HIDARISITA_IDO;
            public long HIDARISITA_KEIDO;
            public long MIGIUE_IDO;
            public long MIGIUE_KEIDO;
            /// <summary>
            /// Collapses the box to a single point. Call this before RECT, because otherwise the
            /// zero defaults would stay inside the box.
            /// </summary>
            public void SET(ITI iti)
            {
                HIDARISITA_IDO = MIGIUE_IDO = iti.ido;
                HIDARISITA_KEIDO = MIGIUE_KEIDO = iti.keido;
            }
            public void SET(long ido, long keido)
            {
                HIDARISITA_IDO = MIGIUE_IDO = ido;
                HIDARISITA_KEIDO = MIGIUE_KEIDO = keido;
            }
            /// <summary>
            /// Grows the box to include iti. Example: after SET(10, 20), RECT with ido 5 and keido
            /// 30 gives HIDARISITA_IDO 5, MIGIUE_IDO 10, HIDARISITA_KEIDO 20 and MIGIUE_KEIDO 30.
            /// </summary>
            public void RECT(ITI iti)
            {
                if (iti.ido < HIDARISITA_IDO)
                {
                    HIDARISITA_IDO = iti.ido;
                }
                if (iti.ido > MIGIUE_IDO)
                {
                    MIGIUE_IDO = iti.ido;
                }
                if (iti.keido < HIDARISITA_KEIDO)
                {
                    HIDARISITA_KEIDO = iti.keido;
                }
                if (iti.keido > MIGIUE_KEIDO)
                {
                    MIGIUE_KEIDO = iti.keido;
                }
            }
            /// <summary>
            /// Equal only when all four bounds match exactly.
            /// </summary>
            public bool Same(RECT_L r)
            {
                if (HIDARISITA_IDO != r.HIDARISITA_IDO || HIDARISITA_KEIDO != r.HIDARISITA_KEIDO || MIGIUE_IDO != r.MIGIUE_IDO || MIGIUE_KEIDO != r.MIGIUE_KEIDO)
                {
                    return false;
                }
                return true;
            }
            public void Copy(RECT_L inp)
            {
                HIDARISITA_IDO = inp.HIDARISITA_IDO;
                HIDARISITA_KEIDO = inp.HIDARISITA_KEIDO;
                MIGIUE_IDO = inp.MIGIUE_IDO;
                MIGIUE_KEIDO = inp.MIGIUE_KEIDO;
            }
        }
        public class START_MENU
        {
            public string 名称 = "";
            public string パス = "";
        }
        public class TEXT
        {
            /// <summary>
            /// NO is carried by copy but is not compared by DISP_DATA.Same.
            /// </summary>
            public float NO;
            public string VALUE;
            public TEXT()
            {
                NO = 0;
                VALUE = "";
            }
            public TEXT(float no, string value)
            {
                NO = no;
                VALUE = value;
            }
            public void copy(TEXT text)
            {
                NO = text.NO;
                VALUE = text.VALUE;
            }
        }
        public class X03_STORE
        {
            public int POS;
            public int SECTOR_NO;
            public int SECTOR_CNT;
            public long HIDARISITA_IDO;
            public long HIDARISITA_KEIDO;
            public long MIGIUE_IDO;
            public long MIGIUE_KEIDO;
            public long DATA_LEN;
            /// <summary>
            /// b_ON is the one field X03_STORE has beyond X05_STORE's layout.
            /// </summary>
            public bool b_ON;
        }
        public class X05_STORE
        {
            public int POS;
            public int SECTOR_NO;
            public int SECTOR_CNT;
            public long HIDARISITA_IDO;
            public long HIDARISITA_KEIDO;
            public long MIGIUE_IDO;
            public long MIGIUE_KEIDO;
            public long DATA_LEN;
        }
        public class 参照
        {
            public bool b_dir;
            public string st_参照ファイル = "";
            public string st_参照ID = "";
            public string st_カラム = "";
            public string st_シート名 = "";
            public string st_Full_Path = "";
        }
        /// <summary>
        /// The two lists are untyped ArrayLists; the element types are set by the code that fills
        /// them.
        /// </summary>
        public class 町内会コード
        {
            public int コード;
            public string 町内会名 = "";
            public string 大字 = "";
            public RECT_L データ範囲 = new RECT_L();
            public System.Collections.ArrayList al_支援者 = new System.Collections.ArrayList();
            public System.Collections.ArrayList al_対象者 = new System.Collections.ArrayList();
            public int Max_背景データ番号;
            public int Max_入力データ番号;
        }
        public class 支援者区分
        {
            public int 区分;
            public string 支援者区分名 = "";
        }
        public class 対象者区分
        {
            public int 区分;
            public string 対象者区分名 = "";
        }
        public class 対象支援関連
        {
            public int 元データ番号 = -1;
            public string st_old = "";
            public string st_new = "";
        }
        public class 世帯状況
        {
            public int 区分;
            public string 世帯状況名 = "";
        }
        public class 歩行程度
        {
            public int 区分;
            public string 歩行程度名 = "";
        }
        public class 健康状態
        {
            public int 区分;
            public string 健康状態名 = "";
        }
        public class 介護認定
        {
            public int 区分;
            public string 介護認定名 = "";
        }
        public class 必要支援事項
        {
            public int 区分;
            public string 必要支援事項名 = "";
        }
        public class まとめ役
        {
            public int 区分;
            public string まとめ役名 = "";
        }
        public class メニュー
        {
            public FILE f_メニュー;
            public bool b_個別起動;
            public bool b_IDエラー = true;
            public bool b_業務メニュー = true;
            public bool b_印刷メニュー = true;
            public bool b_データ入力メニュー = true;
            public bool b_データ変更メニュー = true;
            public bool b_背景入力メニュー = true;
            public bool b_背景変更メニュー = true;
            public System.Collections.ArrayList al_メニュー = new System.Collections.ArrayList();
        }
        public class メニュー明細
        {
            public int KIND = -1;
            public string ID = "";
            public string 見出し = "メニュー名";
        }
        /// <summary>
        /// Holds the before and after versions of one edited record. Which pair is in use follows
        /// 区分, so the other two references can stay null.
        /// </summary>
        public class リカバリー
        {
            public int 区分;
            public DISP_DATA 背景_旧;
            public DISP_DATA 背景_新;
            public INP_DATA 入力_旧;
            public INP_DATA 入力_新;
        }
        /// <summary>
        /// リカバリー.区分: 背景 (DISP_DATA) or 入力 (INP_DATA).
        /// </summary>
        public enum 区分
        {
            背景 = 1,
            入力 = 2
        }
        /// <summary>
        /// DISP_DATA.flag bits: データ変更 means the dates (T1..T4) are stored with the record.
        /// </summary>
        public enum DISP_FLAG
        {
            データ変更 = 1
        }
        /// <summary>
        /// The flag of ITI.INP_DEGREE_CHECK: 緯度 (北緯) or 経度 (東経).
        /// </summary>
        public static class 緯度経度区分
        {
            public const int 緯度 = 1;
            public const int 経度 = 2;
        }
        public partial class L
        {
            /// <summary>
            /// Returns the instance stored in the static link. DATE.TO_STRING reads era boundaries
            /// from it, so link must be set before any date is formatted.
            /// </summary>
            public static L GetInstance()
            {
                return link;
            }
            public int D_LAST_SECTOR_CNT;
            public int DATA_MANAGE_BEGIN;
            public int DATA_MANAGE_CNT;
            public Size s_size_メニューTS;
            public Size s_size_業務TS;
            public Size s_size_TrackBar1;
            public Size s_size_TrackBar2;
            public Size s_size_StatusStrip1;
            public int i_CXVSCROLL;
            public int i_CYHSCROLL;
            public double d_bunbo;
            public int i_old_value;
            public int i_scale;
            public int max_scale;
            public long MIN_BYO;
            public long MAX_BYO;
            public int i_old_trackBar2_Value;
            public long T_DISP_BYO_per_100;
            public float fx;
            public float fy;
            public float fpx;
            public float fpy;
            public Int16 i16_revolution;			// 図の回転
            public double d_revolution;				// 図の回転
            public bool MR_on;
            public bool ML_on;
            public bool ML_move;
            public string st_PATH;
            public string st_ICON;
            public string st_INTERVAL;
            public string st_SECTION;
            public string st_KEY;
            public string st_VALUE;
            public int start_scale;
            public long l_start_time;
            public bool b_inifile;          // 設定ファイルが正常にオープンできたか
            public bool b_inifile_change;
            public bool b_stop;
            public bool b_矢印;         // 矢印
            public bool b_スクロール抑止;
            public bool b_カーソル無変更;
            public double start_margin_left;
            public double start_margin_right;
            public double start_margin_top;
            public double start_margin_bottom;
            public bool b_都市別データ非表示;
            public bool b_入力データ非表示;
            public bool b_印刷イメージ;
            public bool b_CHANGE;
            public bool b_黒字指定;
            public bool b_自動スクロール;
            public bool b_全ID表示;
            public bool b_テキスト入力フォント変更;
            public bool b_inifile名_title表示;
            public bool b_ポップアップメニュー表示;
            public bool b_表示順;
            public bool b_IDソート順;
            public string CHANGE_PATH;
            public bool b_no_text;
            public bool b_coordinates_disp;
            public int iw_left;
            public int iw_top;
            public int iw_right;
            public int iw_bottom;
            public Rectangle r_md;
            public bool b_BIAS;
            public bool b_表示順_SORT;
            public bool b_画像透過;
            public float si_透過率加算;
            public bool b_auturun;
            public bool b_START_sydaVia;
            /// <summary>
            /// The objApp, objBook and related members are held as object together with a Type, so
            /// they are used through late binding rather than typed references.
            /// </summary>
            public Type objClassType;
            public object objApp;
            public object objBook;
            public object objBooks;
            public object objSheets;
            public object objSheet;
            public object objSheetName;
            public object objRange;
            /// <summary>
            /// Held on the shared instance so that its lifetime is not tied to any one form.
            /// </summary>
            public Mutex mutex;
            /// <summary>
            /// The current 町内会コード in use, whose データ範囲 and lists hold that area's data.
            /// </summary>
            public 町内会コード 処理町内会;
            public bool b_和歴入力;
            public int i_翌年;
            public bool b_中央線;
            public int i_対象者線種;
            public int i_支援者線種;
            public int i_結合線線種;
            public int i_まとめ役線種;
            public int i_助け合い表示方法;
            public int i_開始スケール;
        }
    }
}
