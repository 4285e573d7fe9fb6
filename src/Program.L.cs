/*
 * Keeps program-wide mutable state in the nested partial class L as public fields: byte buffers,
 * untyped ArrayLists, geometry and date objects, colors, pens, display flags, and fixed file-name
 * and message strings. Every field here gets its starting value from an initializer, so none of
 * the reference fields shown starts out null. Other code reads and writes these fields directly,
 * with no methods in between. A private static instance named link is created along with the type,
 * and the DISP enum gives sixteen names the values 0 through 15.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace sydaVia
{
	public static partial class Program
	{
		public partial class L
		{
			/// <summary>
			/// ArrayList is untyped, so items come out as object and each reader must cast them to
			/// whatever type was stored.
			/// </summary>
			public ArrayList al_表示順 = new ArrayList();
			/// <summary>
			/// Allocated zero-filled at 2048 bytes; code indexing past 2047 throws
			/// IndexOutOfRangeException.
			/// </summary>
			public byte[] DATA_VOLUME = new byte[2048];
			public Size s_データ変更 = new Size(468, 368);
			public Size s_対象者変更 = new Size(415, 395);
			public Size s_支援者変更 = new Size(412, 314);
			public Size s_支援者表示 = new Size(328, 347);
			public Size s_対象者表示 = new Size(323, 426);
			public Size s_助け合いマップ照会 = new Size(332, 206);
			public Size s_助け合いマップ変更 = new Size(332, 206);
			/// <summary>
			/// These four COORDINATE objects are created empty; nothing here assigns them values,
			/// so they hold only the type's defaults until set elsewhere.
			/// </summary>
			public COORDINATE HIDARISITA_IDO = new COORDINATE();
			public COORDINATE HIDARISITA_KEIDO = new COORDINATE();
			public COORDINATE MIGIUE_IDO = new COORDINATE();
			public COORDINATE MIGIUE_KEIDO = new COORDINATE();
			/// <summary>
			/// Point.Empty is (0, 0); these points start at the origin until assigned.
			/// </summary>
			public Point p_max_size = Point.Empty;
			public Point p_max_sizec = Point.Empty;
			public Point p_TASK_BAR = Point.Empty;
			public Point p_max_draw_mm = Point.Empty;
			public double DRAW_PER_1MM_DOT = 3.77952;
			public double BYO10000_EQ_MM = 3.082;
			public double BASE_DOT = 11.64848064;
			public int i_min_scale = 12;
			public ITI disp_center = new ITI();
			public ITI print_center = new ITI();
			public double d_cut = 1;
			/// <summary>
			/// Each of these three buffers is 1048576 = 1024 × 1024 bytes, so every new L allocates
			/// 3 MiB here alone before any data is loaded.
			/// </summary>
			public byte[] BIT_MAP = new byte[1048576];
			public byte[] DATA_MANAGE = new byte[1048576];
			public byte[] O_SECTOR = new byte[1048576];
			public byte[] b_25 = new byte[25];
			public ArrayList al_DISP = new ArrayList();
			public ArrayList al_ID = new ArrayList();
			public ArrayList al_PATTERN = new ArrayList();
			
			public ArrayList al_03_STORE = new ArrayList();
			public ArrayList al_05_STORE = new ArrayList();
			public ArrayList al_DATA = new ArrayList();
			public ArrayList al_HEADER = new ArrayList();
			public ArrayList al_DIRECTORY = new ArrayList();
			public ArrayList al_ICON = new ArrayList();
			public ArrayList al_03_FONT = new ArrayList();
			public ArrayList al_05_FONT = new ArrayList();
			public ArrayList al_DISP_MANAGE = new ArrayList();
			public ArrayList al_CHANGE = new ArrayList();
			public ArrayList al_PRINTER = new ArrayList();
			/// <summary>
			/// Each DATE is default-constructed; no date values are set in this part.
			/// </summary>
			public DATE T_MIN = new DATE();
			public DATE T_CENTER = new DATE();
			public DATE T_MAX = new DATE();
			/// <summary>
			/// Rectangle(0, 0, 0, 0) equals Rectangle.Empty, so IsEmpty is true until a size is
			/// given.
			/// </summary>
			public Rectangle rc = new Rectangle(0, 0, 0, 0);
			public RECT_L hani = new RECT_L();
			public RECT_L rect_画面 = new RECT_L();
			public ArrayList al_ポップアップ選択メニュー = new ArrayList();
			public ArrayList al_画像拡張子 = new ArrayList();
			public ArrayList al_MediaPlayer拡張子 = new ArrayList();
			public ArrayList al_Files = new ArrayList();
			public ArrayList al_固定縮尺 = new ArrayList();
			public Point MR_point = Point.Empty;
			public Point ML_point = Point.Empty;
			public Point ML2_point = Point.Empty;
			public string st_PATH_Mutex = "";
			public string st_password = "";
			public string st_ERR = "";
			public string st_BASE_PATTERN = "";
			public string st_INITIAL_FILE = "";
			public ITI START_POS = new ITI();
			public string st_DRIVE = "";
			/// <summary>
			/// These flags all start true; code that tests them sees the enabled state until
			/// something clears them.
			/// </summary>
			public Boolean b_inifile_write = true;
			public Boolean b_myexpdb_write = true;
			public Boolean b_フォルダ展開 = true;
			public Boolean b_FOCUS移動 = true;
			public ArrayList al_ini_Files = new ArrayList();
			public ArrayList al_ini_Files2 = new ArrayList();
			public ArrayList al_PW = new ArrayList();
			
			public ArrayList al_スタートメニュー = new ArrayList();
			public ArrayList al_アイコンエラー = new ArrayList();
			public ArrayList al_リカバリー = new ArrayList();
			public PaperSize papersize = new PaperSize();
			public int i_page = 1;
			/// <summary>
			/// Starts at 99999999 and keeps that value until code elsewhere assigns another.
			/// </summary>
			public int i_data_per_page = 99999999;
			public int i_image = 1;
			public int i_image_form_size = 200;
			public int i_image_thumbnail_size = 32;
			public Boolean b_黒枠指定 = true;
			public Boolean b_縦横比率維持 = true;
			public Boolean b_クリック指定 = true;
			public Boolean b_change_color = true;
			/// <summary>
			/// FromArgb(255, baseColor) takes the RGB of the named color and forces alpha to 255,
			/// so the result is fully opaque.
			/// </summary>
			public Color c_change_color = Color.FromArgb(255, Color.DodgerBlue);
			public Color c_change_data_color = Color.FromArgb(255, Color.Red);
			public Boolean b_change_kiten = true;
			public Color c_change_kiten_color = Color.FromArgb(255, Color.Black);
			public int i_change_size = 2;
			public Boolean b_change_text_sence = true;
			/// <summary>
			/// Both start at -1, which is never a valid ArrayList index, so code must test for it
			/// before indexing.
			/// </summary>
			public int i_change_al_pos = -1;
			public int i_change_al_line = -1;
			public ArrayList al_paper = new ArrayList();
			public string st_PrinterName = "";
			public int i_PaperSize_pos = -1;
			public Boolean b_tate = true;
			/// <summary>
			/// Alpha 64 of 255 makes this red pen about 25% opaque, 3 units wide, so what it draws
			/// lets the content beneath show through.
			/// </summary>
			public Pen penCloss = new Pen(Color.FromArgb(64, 255, 0, 0), 3);
			public int s_TEXT_POINT = 9;
			public Color c_frame_color = Color.FromArgb(255, Color.BlueViolet);
			public int i_frame_dot = 4;
			public string s_コメント = "";
			public Color c_データ複写 = Color.Red;
			public ITI l_bias = new ITI();
			public string st_userfont = "";
			public ArrayList al_userchar = new ArrayList();
			public ArrayList al_FONT = new ArrayList();
			public FILE INI_FILE = new FILE();
			public int i_ダイアログ = -1;
			public string st_前回絵文字 = "";
			public ArrayList al_参照 = new ArrayList();
			public string st_参照ファイル = "";
			public string st_画面切替 = "";
			public int i_エクセルID = -1;
			public int i_X03_pos外長 = -1;
			public ArrayList al_町内会 = new ArrayList();
			public ArrayList al_支援者区分 = new ArrayList();
			public ArrayList al_まとめ役区分 = new ArrayList();
			public Boolean b_ツールメニュー = true;
			public Boolean b_業務メニュー = true;
			public Boolean b_EXCEL連携 = true;
			public string st_対象者ID = "";
			public string st_対象者名称 = "";
			public string st_支援者ID = "";
			public string st_支援者名称 = "";
			public DATE 明治開始 = new DATE();
			public DATE 大正開始 = new DATE();
			public DATE 昭和開始 = new DATE();
			public DATE 平成開始 = new DATE();
			
			public Boolean b_対象者 = true;
			public Boolean b_支援者 = true;
			public Boolean b_結合線 = true;
			public Boolean b_まとめ役 = true;
			public int i_対象者線幅 = 4;
			public int i_支援者線幅 = 4;
			public int i_結合線線幅 = 4;
			public int i_まとめ役線幅 = 4;
			/// <summary>
			/// These colors are plain values; the pens further down are created black and do not
			/// pick up these colors by themselves.
			/// </summary>
			public Color c_対象者 = Color.Red;
			public Color c_支援者 = Color.Green;
			public Color c_結合線 = Color.Green;
			public Color c_まとめ役 = Color.Blue;
			
			/// <summary>
			/// Pens are created black with width 1 and hold GDI+ resources until disposed.
			/// </summary>
			public Pen pen対象者 = new Pen(Color.Black);
			public Pen pen対象者_中央線 = new Pen(Color.Black);
			public Pen pen支援者 = new Pen(Color.Black);
			public Pen pen支援者_中央線 = new Pen(Color.Black);
			public Pen pen結合線 = new Pen(Color.Black);
			public Pen penまとめ役 = new Pen(Color.Black);
			public string st_業務 = "";
			public Color c_座標点表示色 = Color.Red;
			public int i_座標点線幅 = 1;
			public int i_座標点半径 = 3;
			
			public string st_助け合いID = "";
			public ArrayList al_助け合いID = new ArrayList();
			public ArrayList al_世帯状況 = new ArrayList();
			public ArrayList al_歩行程度 = new ArrayList();
			public ArrayList al_健康状態 = new ArrayList();
			public ArrayList al_介護認定 = new ArrayList();
			public ArrayList al_必要支援事項 = new ArrayList();
			/// <summary>
			/// Starts as a fixed Japanese label and may be replaced at run time like the other
			/// public strings.
			/// </summary>
			public string st_会 = "自治会";
			public ArrayList al_EXCEL表示 = new ArrayList();
			public int i_位置変更線幅 = 4;
			public Color c_位置変更色 = Color.Red;
			public int i_POS = -1;
			public string st_まとめ役ID = "";
			public string st_まとめ役名 = "まとめ役";
			public int i_スタートメニュー = -1;
			public Boolean b_時系列 = true;
			public メニュー s_メニュー = new メニュー();
			public ITI 開始位置 = new ITI();
			/// <summary>
			/// Created empty with the instance; anything queued here stays until code elsewhere
			/// takes it out.
			/// </summary>
			public QUEUE q_INI_DATA = new QUEUE();
			public Boolean b_日付入力中 = true;
			/// <summary>
			/// Literal names and messages: s002, s011, s012, s014, s015 and s016 hold file names,
			/// and s003 through s006 hold error text.
			/// </summary>
			public string s000 = "sydaVia-003";
			public string s001 = "住宅配置図";
			public string s002 = "sydaVia.ini";
			public string s003 = "INI File error";
			public string s004 = "ALLDATA File error";
			public string s005 = "Form_Paint error";
			public string s006 = "INI DATA error";
			public string s011 = "CHANGE.dat";
			
			public string s012 = "sydaVia-003 福祉版ヘルプ.chm";
			public string s014 = "start.txt";
			public String s015 = "autorun.inf";
			/// <summary>
			/// Read from SystemInformation once, when the instance is built, so a later change to
			/// system metrics is not reflected here.
			/// </summary>
			public int i_HorizontalScrollBarHeight = SystemInformation.HorizontalScrollBarHeight;
			public int i_VerticalScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
			public string s016 = "menu.txt";
			public string s017 = "ini path";


			/// <summary>
			/// Private, so only code inside L can reach it; building it runs all the field
			/// initializers above, so it holds its own set of buffers, and each other new L
			/// allocates a separate set.
			/// </summary>
			private static L link = new L();

			/// <summary>
			/// No values are given explicitly, so members number from 0 in order: CM is 0, X1 is
			/// 10, Y2 is 15.
			/// </summary>
			public enum DISP
			{CM, DD, DK, GK, JK, KK, KO, SK, TK, TO,
				X1, X2, X3, X4, Y1, Y2}
		}
	}
}
