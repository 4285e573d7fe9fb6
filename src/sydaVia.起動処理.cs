/*
 * Startup and shutdown for the main form. The Load handler records screen and control sizes into
 * the shared Program.L singleton (W1), sets tooltips on paired main and sub menu items, and saves
 * menu images into fields before calling sub_Load. sub_Load resets edit modes, builds the time
 * range, lists printers through WMI, picks a printer and paper size, sizes the form, refreshes any
 * open helper forms and kills a recorded process. The exit handler either re-runs Program.INITIAL
 * followed by sub_Load to switch the displayed file, or confirms and closes. Shared state lives
 * mostly in W1, so the order of these calls matters.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
namespace sydaVia
{
	public partial class sydaVia : System.Windows.Forms.Form
	{
		public string SK = "", s_msg = "";
		public int
			s_pos = -1,
			s_delete_pos = -1,
			s_haikei_pos = -1,
			s_time = 1;
		public Program.DATE
			s_begin = new Program.DATE(),
			s_end = new Program.DATE();
		public bool s_contain = true;
		public Rectangle s_print_rect = new Rectangle();
		public ArrayList al_image = new ArrayList();
		public ArrayList s_al_ID = new ArrayList();
		public bool s_hardcopy = true, s_me = true;
		public Point s_old_p = new Point();
		public string s_before_path = "";
		public ArrayList s_al_point = new ArrayList();
		public int s_move = -1;
		public int
			s_pos_データ変更 = -1,
			s_pos_背景変更 = -1,
			s_pos_データ入力 = -1,
			s_pos_背景入力 = -1,
			s_データ選択_pos = -1;
		public string s_ファイル選択 = "";
		public Size s_size_データ変更 = new Size(468, 368), s_size_背景変更 = new Size(424, 328);


		public sydaVia()
		{
				//
				// Windows フォーム デザイナ サポートに必要です。
				//
				InitializeComponent();

			// Turns on user painting, painting only in WM_PAINT, and double buffering so redraws
			// of the form do not flicker; UpdateStyles applies the new styles at once.
			SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true); 
			UpdateStyles(); 
		}
		private void sydaVia_Load(object sender, System.EventArgs e)
		{
			Program.L W1 = Program.L.GetInstance();
				Form_sydaVia = this;
			// p_max_sizec is the working area, which is the screen minus taskbars.
			W1.p_max_sizec = new Point(SystemInformation.WorkingArea.Width,SystemInformation.WorkingArea.Height);
			W1.p_TASK_BAR = new Point(W1.p_max_size.X - W1.p_max_sizec.X,W1.p_max_size.Y - W1.p_max_sizec.Y);
				// Caps the maximized size at the working area so a maximized form does not cover
				// the taskbar.
				MaximizedBounds = new Rectangle(new Point(0, 0), new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height));
				MaximumSize = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
			// The control sizes are stored first because the next two lines subtract them from
			// p_max_size.
			W1.s_size_TrackBar1 = 縮尺TB.Size;
			W1.s_size_TrackBar2 = trackBar2.Size;
			W1.s_size_StatusStrip1 = statusStrip1.Size;
			// Takes the track bar width off X and the other track bar's height off Y, which leaves
			// the area remaining for the picture.
			W1.p_max_size.X = W1.p_max_size.X - W1.s_size_TrackBar1.Width;
			W1.p_max_size.Y = W1.p_max_size.Y - W1.s_size_TrackBar2.Height;

			// Each chained assignment gives the main menu item and its sub-menu copy the same
			// tooltip; the exit text includes the W1.s001 title.
			終了L.ToolTipText = サブ終了ToolStripMenuItem.ToolTipText = "「" + W1.s001 + "」を終了します。";

			保存TSDDB.ToolTipText = サブ保存ToolStripMenuItem.ToolTipText = "既存及び新規のiniファイルにデータを保存します。";
			保存TSMI.ToolTipText = サブ保存メニュー.ToolTipText = "プログラムで設定";
			新規保存TSMI.ToolTipText = サブ新規保存ToolStripMenuItem.ToolTipText = "iniファイル名を指定して保存します。";

			印刷TSDDB.ToolTipText = サブ印刷ヘッダーToolStripMenuItem.ToolTipText = "印刷処理を行います";
			印刷サブヘッダーTSMI.ToolTipText = サブ印刷ToolStripMenuItem.ToolTipText = "通常の印刷を行います。";
			ページ設定TSMI.ToolTipText = サブページ設定ToolStripMenuItem.ToolTipText = "印刷ページ様式を設定します。";
			印刷プレビューTSMI.ToolTipText = サブ印刷プレビューToolStripMenuItem.ToolTipText = "印刷されるイメージを表示します。";
			印刷TSMI.ToolTipText = サブ印刷明細ToolStripMenuItem.ToolTipText = "印刷します。";
			ハードコピーTSMI.ToolTipText = ハードコピーToolStripMenuItem.ToolTipText = "ハードコピーの印刷を行います。";
			HCページ設定TSMI.ToolTipText = サブHCページ設定ToolStripMenuItem.ToolTipText = "ハードコピーの印刷ページ様式を設定します。";
			HC印刷プレビューTSMI.ToolTipText = サブHCページ設定ToolStripMenuItem.ToolTipText = "ハードコピーの印刷されるイメージを表示します。";
			ハードコピー印刷TSMI.ToolTipText = サブハードコピー印刷ToolStripMenuItem.ToolTipText = "ハードコピーを印刷します。";
			表示印刷方法TSMI.ToolTipText = サブ印刷表示方法MI.ToolTipText = "表示及び印刷方法を指定します。";

			設定TSDDB.ToolTipText = サブ設定ToolStripMenuItem.ToolTipText = "表示パターンとID毎の表示条件の設定と、アイコン/絵文字の設定をします。";
			パターン登録TSMI.ToolTipText = サブパターン登録ToolStripMenuItem.ToolTipText = "表示パターンを登録します。";
			パターン選択TSMI.ToolTipText = サブパターン選択MI.ToolTipText = "表示パターンを選択します。";
			背景データ表示条件設定TSMI.ToolTipText = サブ都市別データ表示条件設定ToolStripMenuItem.ToolTipText = "背景データを表示する条件を設定します。";
			入力データ表示条件設定TSMI.ToolTipText = サブ入力データ表示条件設定ToolStripMenuItem.ToolTipText = "入力データを表示する条件を設定します。";
			印刷情報設定TSMI.ToolTipText = サブ印刷情報設定ToolStripMenuItem.ToolTipText = "印刷の余白及び見出しを設定します。";
			アイコン登録TSMI.ToolTipText = サブアイコン登録ToolStripMenuItem.ToolTipText = "新規にアイコンを登録します。";
			絵文字登録TSMI.ToolTipText = サブ絵文字登録MI.ToolTipText = "新規に絵文字を登録します。";

			表示TSDDB.ToolTipText = サブ表示ToolStripMenuItem.ToolTipText = "表示・印刷方法の指定と、時刻/縮尺/座標値の画面を表示します。";
			データ件数TSMI.ToolTipText = サブデータ件数TSMI.ToolTipText = "データの件数を表示します。";
			表示印刷方法TSMI2.ToolTipText = サブ表示印刷方法MI.ToolTipText = "表示及び印刷方法を指定します。";
			表示日時指定画面TSMI.ToolTipText = サブ表示日時指定ToolStripMenuItem.ToolTipText = "表示日時を指定する画面を表示します。";
			縮尺指定画面TSMI.ToolTipText = サブ縮尺指定ToolStripMenuItem.ToolTipText = "縮尺を指定する画面を表示します。";
			透過率変更画面TSMI.ToolTipText = サブ透過率変更ToolStripMenuItem.ToolTipText = "透過率を指定する画面を表示します。";
			座標表示画面TSMI.ToolTipText = サブ座標表示ToolStripMenuItem.ToolTipText = "座標を表示する画面を表示します。";
			画像透過TSMI.ToolTipText = サブ画像透過TSMI.ToolTipText = "表示画像を透過します。";

			入力TSDDB.ToolTipText = サブ入力TSMI.ToolTipText = "データの追加・削除・更新を行います。";
			データ入力TSMI.ToolTipText = サブデータ入力ToolStripMenuItem.ToolTipText = "データの入力を行います。";
			テキスト入力TSMI.ToolTipText = サブテキスト入力TSM.ToolTipText = "Excelデータをクリップボード経由でテキスト入力を行います。";
			基点表示ToolStripMenuItem.ToolTipText = サブ基点表示ToolStripMenuItem.ToolTipText = "入力データを変更/削除する基点を表示します。";
			表入力TSMI.ToolTipText = サブ表入力.ToolTipText = "表の入力を行います。";
			背景入力TSMI.ToolTipText = サブ背景入力.ToolTipText = "背景データを入力します。";
			背景変更TSMI.ToolTipText = サブ背景変更ToolStripMenuItem.ToolTipText = "背景データを変更/削除する基点を表示します。";
			背景塗潰しTSMI.ToolTipText = サブ背景塗潰しTSMI.ToolTipText = "背景及び入力データの塗潰しデータを作成します。";
			背景一括削除指定TSMI.ToolTipText = サブ背景一括削除指定toolStripMenuItem.ToolTipText = "背景を範囲指定で一括で削除出来る様にします。";
			背景一括削除TSMI.ToolTipText = 背景一括削除ToolStripMenuItem.ToolTipText = "指定された範囲の背景を一括で削除します。";
			FOCUS移動TSMI.ToolTipText = サブFOCUS移動TSMI.ToolTipText = "画面を離れるとフォーカスを移動します。";
			カーソル無変更TSMI.ToolTipText = サブカーソル無変更TSMI.ToolTipText = "座標移動のカーソルを変更しません。";

			変更TSMI.ToolTipText = サブ変更TSMI.ToolTipText = "変更(テキスト)モードを開始します。";
			移動TSMI.ToolTipText = サブ移動TSMI.ToolTipText = "移動モードを開始します。";
			データ複写TSMI.ToolTipText = サブデータ複写TSMI.ToolTipText = "myExpシステム間でデータの複写をします。";
			ふれ合い登録TSMI.ToolTipText = サブふれ合い登録TSMI.ToolTipText = 業務ふれ合い登録TSMI.ToolTipText = "ふれ合い登録の環境を登録します。";
			検索L.ToolTipText = サブ検索ToolStripMenuItem.ToolTipText = "検索画面を開始します。";
			ヘルプTSSB.ToolTipText = サブヘルプヘッダTSMI.ToolTipText = "ヘルプ画面を表示します。";
			ヘルプTSMI.ToolTipText = サブヘルプTSMI.ToolTipText = "ヘルプ画面を表示します。";
			バージョン情報TSMI.ToolTipText = サブバージョン情報TSMI.ToolTipText = "バージョン情報を表示します。";
			// The 業務 items below have no sub-menu copy, so each gets its own assignment.
			業務TSCB.ToolTipText = "表示する業務パターンを選択して下さい。";

			業務印刷TSDDB.ToolTipText = "印刷処理を行います";
			業務ページ設定TSMI.ToolTipText = "印刷ページ様式を設定します。";
			業務印刷プレビューTSMI.ToolTipText = "印刷されるイメージを表示します。";
			業務規定印刷プレビューTSMI.ToolTipText = 印刷規定プレビューTSMI.ToolTipText = サブ印刷規定プレビューTSMI.ToolTipText = "規定位置サイズで印刷されるイメージを表示します。";
			業務印刷TSMI.ToolTipText = "印刷します。";
			業務規定印刷TSMI.ToolTipText = 印刷規定TSMI.ToolTipText = サブ印刷規定TSMI.ToolTipText = "規定位置サイズで印刷します。";
			業務表示印刷方法TSMI.ToolTipText = "表示及び印刷方法を指定します。";

			業務入力TSDDB.ToolTipText = "データの追加・削除・更新を行います。";
			業務対象者登録TSMI.ToolTipText = "対象者情報を登録します。";
			業務支援者登録TSMI.ToolTipText = "支援者情報を登録します。";
			対象者支援者変更TSMI.ToolTipText = "チェックしますと照会から変更/削除に切り替わります。";
			助け合いマップ登録TSMI.ToolTipText = "助け合いマップ情報を登録します。";
			助け合いマップ変更TSMI.ToolTipText = "チェックしますと照会から変更/削除に切り替わります。";
			業務データ入力TSMI.ToolTipText = "データの入力を行います。";
			業務データ変更TSMI.ToolTipText = "入力データを変更/削除する基点を表示します。";
			業務背景入力TSMI.ToolTipText = "背景データを入力します。";
			業務背景変更TSMI.ToolTipText = "背景データを変更/削除する基点を表示します。";

			業務変更TSDDB.ToolTipText = "テキスト,線分及び位置変更をします。";
			業務テキスト変更TSMI.ToolTipText = テキスト変更TSMI.ToolTipText = サブテキスト変更TSMI.ToolTipText = "テキストデータの変更をします。";
			業務線変更TSMI.ToolTipText =    線変更TSMI.ToolTipText = サブ線変更TSMI.ToolTipText = "線データの変更をします。";
			業務位置変更TSMI.ToolTipText =  位置変更TSMI.ToolTipText = サブ位置変更TSMI.ToolTipText ="データの位置を移動します。";
			業務住宅塗潰しTSMI.ToolTipText = 住宅塗潰しTSMI.ToolTipText = サブ住宅塗潰しTSMI.ToolTipText = "閉面の住居の塗潰しをします。";

			業務表示TSDDB.ToolTipText = "表示・印刷方法の指定と、時刻/縮尺/座標値の画面を表示します。";
			業務表示表示印刷方法TSMI.ToolTipText = "表示及び印刷方法を指定します。";
			業務日時指定TSMI.ToolTipText = "表示日時を指定する画面を表示します。";
			業務縮尺指定TSMI.ToolTipText = "縮尺を指定する画面を表示します。";
			業務座標表示TSMI.ToolTipText = "座標を表示する画面を表示します。";

			業務管理TSDDB.ToolTipText = "表示条件の設定と保存をします。";
			業務保存TSMI.ToolTipText = "プログラムで設定";
			業務新規保存TSMI.ToolTipText = "iniファイル名を指定して保存します。";
			業務データ表示条件TSMI.ToolTipText = "入力データを表示する条件を設定します。";
			業務背景表条件設定TSMI.ToolTipText = "背景データを表示する条件を設定します。";
			業務検索TSL.ToolTipText = "検索画面を開始します。";
			業務ヘルプTSDDB.ToolTipText = "ヘルプ画面を表示します。";
			業務ヘルプTSMI.ToolTipText = "ヘルプ画面を表示します。";
			業務バージョン情報TSMI.ToolTipText = "バージョン情報を表示します。";
			業務終了TSL.ToolTipText = "「" + W1.s001 + "」を終了します。";

			// Saves each menu item's Image into a matching field at this point, before sub_Load
			// runs Set_メニュー.
			s_終了_image = 終了L.Image;
			s_保存_image = 保存TSMI.Image;
			s_新規保存_image = 新規保存TSMI.Image;
			s_ページ設定_image = ページ設定TSMI.Image;
			s_印刷プレビュー_image = 印刷プレビューTSMI.Image;
			s_印刷_image = 印刷TSMI.Image;
			s_パターン登録_image = パターン登録TSMI.Image;
			s_パターン選択_image = パターン選択TSMI.Image;
			s_背景データ表示方法設定_image = 背景データ表示条件設定TSMI.Image;
			s_入力データ表示方法設定_image = 入力データ表示条件設定TSMI.Image;
			s_印刷情報設定_image = 印刷情報設定TSMI.Image;
			s_アイコン登録_image = アイコン登録TSMI.Image;
			s_絵文字登録_image = 絵文字登録TSMI.Image;
			s_データ件数_image = データ件数TSMI.Image;
			s_印刷表示方法_image = 表示印刷方法TSMI.Image;
			s_表示日時指定画面_image = 表示日時指定画面TSMI.Image;
			s_縮尺指定画面_image = 縮尺指定画面TSMI.Image;
			s_透過変更画面_image = 透過率変更画面TSMI.Image;
			s_座標表示画面_image = 座標表示画面TSMI.Image;
			s_データ入力_image = データ入力TSMI.Image;
			s_テキスト入力_image = テキスト入力TSMI.Image;
			s_データ変更_image = 基点表示ToolStripMenuItem.Image;
			s_線変更_image = 線変更TSMI.Image;
			s_テキスト変更_image = テキスト変更TSMI.Image;
			s_位置変更_image = 位置変更TSMI.Image;
			s_表入力_image = 表入力TSMI.Image;
			s_背景入力_image = 背景入力TSMI.Image;
			s_背景変更_image = 背景変更TSMI.Image;
			s_背景塗潰し_image = 背景塗潰しTSMI.Image;
			s_背景一括削除_image = 背景一括削除TSMI.Image;
			s_変更_image = 変更TSMI.Image;
			s_検索_image = 検索L.Image;
			s_ヘルプ_image = ヘルプTSMI.Image;
			s_バージョン情報_image = バージョン情報TSMI.Image;
			// sub_Load is also called from the exit handler after Program.INITIAL, so everything
			// that must be redone for a newly loaded file is kept there.
			sub_Load();
		}
	/// <summary>
	/// Applies W1 settings to the form. Each step reads values that Program.INITIAL or the Load
	/// handler must already have set, so it must run only after them.
	/// </summary>
	public void sub_Load()
	{
			Program.L W1 = Program.L.GetInstance();
			Set_メニュー();

			// Clears the data and background edit modes on all three menu copies and on their
			// flags, so a reloaded file starts with no edit mode active.
			基点表示ToolStripMenuItem.Checked = サブ基点表示ToolStripMenuItem.Checked = 業務データ変更TSMI.Checked = false;
			s_kiten_disp = false;s_メニュー明細 = null;
			背景変更TSMI.Checked = 業務背景変更TSMI.Checked = サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;
			// Copies the stored W1 option flags into the check marks of both menu copies.
			画像透過TSMI.Checked = W1.b_画像透過;
			FOCUS移動TSMI.Checked = サブFOCUS移動TSMI.Checked =  W1.b_FOCUS移動;
			カーソル無変更TSMI.Checked = サブカーソル無変更TSMI.Checked = W1.b_カーソル無変更;
			スクロール抑止TSMI.Checked = サブスクロール抑止TSMI.Checked = W1.b_スクロール抑止;
			s_kiten_disp = false;
			// d_bunbo is the decimal log of the scale range, e.g. max_scale 100000 with
			// i_min_scale 1000 gives 2.
			W1.d_bunbo =  System.Math.Log10((double)W1.max_scale / (double)W1.i_min_scale);
			// A nonzero l_start_time is the center time carried over by the exit handler.
			// Otherwise center, min and max all start from the current time in "G" format. In the
			// first branch T_MIN and T_MAX keep whatever text they already hold.
			if (W1.l_start_time != 0)
			{
				W1.T_CENTER.BYO = W1.l_start_time;
				W1.T_CENTER.TO_DATE_TIME();
			}else{
				W1.T_CENTER.MOJI = W1.T_MIN.MOJI = W1.T_MAX.MOJI = System.DateTime.Now.ToString("G");
				W1.T_CENTER.INP_DATE_CHECK();
			}
			W1.T_CENTER.TO_STRING();
			// T_MIN is moved back 10 years. If the date was 29 February and LEAP reports 28 for
			// the new year, the day is clamped, e.g. 2024-02-29 becomes 2014-02-28. TO_STRING and
			// INP_DATE_CHECK then rebuild the value from the changed fields.
			W1.T_MIN.INP_DATE_CHECK();
			W1.T_MIN.YEAR = (int)W1.T_MIN.YEAR - 10;
			if (W1.T_MIN.MONTH == 2 && W1.T_MIN.DAY == 29)
			{
				if (W1.T_MIN.LEAP((int)W1.T_MIN.YEAR) == 28)
				{
					W1.T_MIN.DAY = 28;
				}
			}
			W1.T_MIN.TO_STRING();
			W1.T_MIN.INP_DATE_CHECK();
			// T_MAX is moved forward 10 years, with the same 29 February clamp.
			W1.T_MAX.INP_DATE_CHECK();
			W1.T_MAX.YEAR = (int)W1.T_MAX.YEAR + 10;
			if (W1.T_MAX.MONTH == 2 && W1.T_MAX.DAY == 29)
			{
				if (W1.T_MAX.LEAP((int)W1.T_MAX.YEAR) == 28)
				{
					W1.T_MAX.DAY = 28;
				}
			}
			W1.T_MAX.TO_STRING();
			W1.T_MAX.INP_DATE_CHECK();
			// The range is widened to include MIN_BYO and MAX_BYO; zero means no value and is
			// skipped. Each bound can move either end, e.g. a MIN_BYO earlier than T_MIN.BYO pulls
			// T_MIN back.
			if (W1.MIN_BYO != 0)
			{
				if (W1.MIN_BYO < W1.T_MIN.BYO)	W1.T_MIN.BYO = W1.MIN_BYO;
				if (W1.MIN_BYO > W1.T_MAX.BYO)	W1.T_MAX.BYO = W1.MIN_BYO;
			}
			if (W1.MAX_BYO != 0)
			{
				if (W1.MAX_BYO < W1.T_MIN.BYO)	W1.T_MIN.BYO = W1.MAX_BYO;
				if (W1.MAX_BYO > W1.T_MAX.BYO)	W1.T_MAX.BYO = W1.MAX_BYO;
			}

			ステータスL.Text = "";
			// Emoji registration is enabled only when a user font name is configured.
			if (W1.st_userfont == "")
			{
				絵文字登録TSMI.Enabled = サブ絵文字登録MI.Enabled = false;
			}else{
				絵文字登録TSMI.Enabled = サブ絵文字登録MI.Enabled = true;
			}
			// The 20 ms timer runs only while W1.b_CHANGE is set.
			if (W1.b_CHANGE)
			{
				timer1.Interval = 20;
				timer1.Enabled = true;
				timer1.Start();
			}else{
				timer1.Enabled = false;
			}
			int  i1;

			// Rebuilds al_PRINTER from WMI. When no printer name is stored, the first printer with
			// the Win32_Printer Default attribute bit (4) set becomes the chosen one.
			ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_Printer");
			ManagementObjectCollection coll = searcher.Get();
			W1.al_PRINTER.Clear();
			foreach (ManagementObject printer in coll)
			{
				W1.al_PRINTER.Add(printer["Name"]);
				if (W1.st_PrinterName == "" && ((uint)printer["Attributes"] & 4) == 4)
				{
					W1.st_PrinterName = (string)printer["Name"];
				}
			}
			searcher.Dispose();
			// With no printers at all, the user is warned and the name is cleared.
			if (W1.al_PRINTER.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("実行パソコンには「プリンタ」が接続されていません。", "警告");
				W1.st_PrinterName = "";
			}
			// i1 counts the names that do not match. It reaches Count only when the last entry
			// also fails, e.g. with 3 printers and no match it becomes 3, and then the stored name
			// is dropped with a warning.
			if (W1.st_PrinterName != "")
			{
				i1 = 0;
				foreach(string S in W1.al_PRINTER)
				{
					if (S == W1.st_PrinterName)
					{
						break;
					}
					i1++;
					if (i1 == W1.al_PRINTER.Count)
					{
						System.Windows.Forms.MessageBox.Show("保存されているプリンタ名(" + W1.st_PrinterName + ")は無視されます。", "警告");
						W1.st_PrinterName = "";
					}
				}
			}
			if (W1.st_PrinterName != "")
			{
				Reset_Printer();
			}
			// Paper sizes are looked up only when printDocument1 now points at the stored printer;
			// otherwise the name is cleared.
			if (W1.st_PrinterName == printDocument1.PrinterSettings.PrinterName)
			{
				Get_PaperSizes();
				i1 = 0;
				// An empty stored paper name takes the first paper's name, so index 0 matches.
				// With no match at all, i_PaperSize_pos keeps its previous value.
				foreach(PaperSize paper in W1.al_paper)
				{
					if (W1.papersize.PaperName == "")
					{
						W1.papersize.PaperName = paper.PaperName;
					}
					if (paper.PaperName == W1.papersize.PaperName)
					{
						W1.i_PaperSize_pos = i1;
						break;
					}
					i1++;
				}
			}else{
				W1.st_PrinterName = "";
			}
			if (W1.st_PrinterName != "" && W1.i_PaperSize_pos != -1)
			{
				// The index found in al_paper is used on PrinterSettings.PaperSizes, so
				// Get_PaperSizes must list them in the same order.
				printDocument1.DefaultPageSettings.PaperSize = printDocument1.PrinterSettings.PaperSizes[W1.i_PaperSize_pos];

				// The RawKind is kept so it can be put back on a custom size built below.
				i1 = printDocument1.PrinterSettings.PaperSizes[W1.i_PaperSize_pos].RawKind;
				// b_tate set means portrait; otherwise the page is landscape.
				if (W1.b_tate)
				{
					printDocument1.DefaultPageSettings.Landscape = false;
				}else{
					printDocument1.DefaultPageSettings.Landscape = true;
				}
				if (W1.papersize.Kind == PaperKind.Custom && s_custom_width != 0)
				{
					printDocument1.DefaultPageSettings.PaperSize = new PaperSize(W1.papersize.PaperName, s_custom_width, s_custom_height);
					printDocument1.DefaultPageSettings.PaperSize.RawKind = i1;
				}
			}
			// Places the form at the top-left corner and sizes it to the working area.
			Location = new System.Drawing.Point(0,0);
			Width = W1.p_max_sizec.X;
			Height = W1.p_max_sizec.Y;
			if (W1.b_印刷イメージ)
			{
				s_center = true;
			}
			// Converts degrees to radians, e.g. 90 gives PI/2, about 1.5708.
			if (W1.i16_revolution == 0)
			{
				W1.d_revolution = 0;
			}else{
				W1.d_revolution = W1.i16_revolution * System.Math.PI / 180;
			}
			if (W1.st_ICON != null)
			{
			    Icon = new System.Drawing.Icon(W1.st_ICON);
			}
			// Helper forms that are open are given the new center time, scale and coordinates,
			// then repainted.
			if (s_表示日時指定_show)
			{
				表示日時指定.s_Form_表示日時指定.s_date.BYO = W1.T_CENTER.BYO;
				表示日時指定.s_Form_表示日時指定.s_date.TO_DATE_TIME();
				表示日時指定.s_Form_表示日時指定.Invalidate();
			}
			if (s_縮尺指定_show)
			{
				縮尺指定.s_Form_縮尺指定.s_scale = W1.i_scale;
				縮尺指定.s_Form_縮尺指定.Invalidate();
			}
			if (s_form_座標表示 != null)
			{
			    // The center ido and keido values go through BYO_TO_DO to get the display text for
			    // each field.
			    Program.COORDINATE W3 = new Program.COORDINATE();
				W3.BYO10000 = W1.disp_center.ido;
				W3.BYO_TO_DO();
				座標表示.s_Form_座標表示.s_緯度 = W3.MOJI;
				W3.BYO10000 = W1.disp_center.keido;
				W3.BYO_TO_DO();
				座標表示.s_Form_座標表示.s_経度 = W3.MOJI;
				座標表示.s_Form_座標表示.Invalidate();
			}
			s_custom_height = s_custom_width = 0;

			// When objClassType is set, the COM object is released and the process whose ID is
			// i_エクセルID is killed. The process list is searched first because GetProcessById throws
			// for an ID that no longer exists.
			if (W1.objClassType != null)
			{
				if (W1.objApp != null)
				{
					Marshal.ReleaseComObject(W1.objApp);
					W1.objApp = null;
				}
				Process[] myProcessArray = Process.GetProcesses();	//プロセス一覧
				foreach (Process p in myProcessArray)
				{
					if (p.Id != W1.i_エクセルID)	continue;
					Process myProcess = Process.GetProcessById(W1.i_エクセルID);
					myProcess.Kill();
					break;
				}
				W1.objClassType = null;
			}
			// Set last, marking that startup has finished.
			W1.b_START_sydaVia = true;
		}
		/// <summary>
		/// proc picks the one drop-down, numbered 1 to 14, that stays open. Every other drop-down
		/// is hidden first, then the chosen one is shown; proc 0 hides all of them.
		/// </summary>
		private void 共通_HideDropDown(object sender, System.EventArgs e, int proc)
		{
			if (proc != 1)	保存TSDDB.HideDropDown();
			if (proc != 2)	印刷TSDDB.HideDropDown();
			if (proc != 3)	設定TSDDB.HideDropDown();
			if (proc != 4)	表示TSDDB.HideDropDown();
			if (proc != 5)	入力TSDDB.HideDropDown();
			if (proc != 6)	拡張TSDDB.HideDropDown();
			if (proc != 7)	ヘルプTSSB.HideDropDown();
			if (proc != 8)	業務TSDDB.HideDropDown();
			if (proc != 9)	業務印刷TSDDB.HideDropDown();
			if (proc != 10)	業務入力TSDDB.HideDropDown();
			if (proc != 11)	業務変更TSDDB.HideDropDown();
			if (proc != 12)	業務表示TSDDB.HideDropDown();
			if (proc != 13)	業務管理TSDDB.HideDropDown();
			if (proc != 14)	業務ヘルプTSDDB.HideDropDown();
			//
			if (proc == 1)	保存TSDDB.ShowDropDown();
			if (proc == 2)	印刷TSDDB.ShowDropDown();
			if (proc == 3)	設定TSDDB.ShowDropDown();
			if (proc == 4)	表示TSDDB.ShowDropDown();
			if (proc == 5)	入力TSDDB.ShowDropDown();
			if (proc == 6)	拡張TSDDB.ShowDropDown();
			if (proc == 7)	ヘルプTSSB.ShowDropDown();
			if (proc == 8)	業務TSDDB.ShowDropDown();
			if (proc == 9)	業務印刷TSDDB.ShowDropDown();
			if (proc == 10)	業務入力TSDDB.ShowDropDown();
			if (proc == 11)	業務変更TSDDB.ShowDropDown();
			if (proc == 12)	業務表示TSDDB.ShowDropDown();
			if (proc == 13)	業務管理TSDDB.ShowDropDown();
			if (proc == 14)	業務ヘルプTSDDB.ShowDropDown();
		}
		/// <summary>
		/// Moving onto the menu strip or the exit label closes any open drop-down.
		/// </summary>
		private void メニューTS_MouseEnter(object sender, System.EventArgs e)
		{
			共通_HideDropDown(sender, e, 0);
		}
		private void 終了L_MouseEnter(object sender, System.EventArgs e)
		{
			共通_HideDropDown(sender, e, 0);
		}


		/// <summary>
		/// Handles exit and file switching. Any Yes/No answer of No, or a start-menu result of -2,
		/// returns with the program still running.
		/// </summary>
		public void 終了ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			int i1, i3, i4;
			DialogResult dr;
			Program.FILE INI_FILE = new Program.FILE();
			Program.L W1 = Program.L.GetInstance();

			s_msg = "終了メニューが選択されました。";	画面PB.Invalidate();
			// The unsaved warning appears only when the ini data has changed and writing to it is
			// allowed.
			if (W1.b_inifile_change && W1.b_inifile_write)
			{
				dr = System.Windows.Forms.MessageBox.Show("ini_File情報が未保存です。このまま終了しますか？", W1.s001,
											System.Windows.Forms.MessageBoxButtons.YesNo,
											System.Windows.Forms.MessageBoxIcon.Exclamation);
										
				if (dr == System.Windows.Forms.DialogResult.No)
				{
					s_msg = "終了要求が「いいえ」応答されました。";	画面PB.Invalidate();
					return;
				}
			}
			// Resets rect_画面 before any reinitialisation.
			W1.rect_画面 = new Program.RECT_L();
			// With more than one start-menu entry the user picks again: -1 stops the program, -2
			// cancels and repaints, and anything else reloads.
			if (W1.al_スタートメニュー.Count > 1)
			{
				Program.メニュー選択();
				if (W1.i_スタートメニュー == -1)
				{
					W1.b_stop = true;
					Close();
					return;
				}
				if (W1.i_スタートメニュー == -2)
				{
					画面PB.Invalidate();
					return;
				}
				// all_close runs first. Then the current center time is stored in l_start_time so
				// sub_Load reuses it, and the title is reset. After INITIAL, b_stop or a non-empty
				// st_ERR closes the form instead of reloading.
				all_close();
				W1.l_start_time = W1.T_CENTER.BYO;
				W1.st_ERR = "";
				W1.s001 = "住宅配置図";
				Program.INITIAL();
				if (W1.b_stop)
				{
					Close();
					return;
				}
				if (W1.st_ERR != "")
				{
					System.Windows.Forms.MessageBox.Show(W1.st_ERR, W1.s001);
					W1.b_stop = true;
					Close();
					return;
				}
				sub_Load();
				if (W1.b_印刷イメージ)
				{
					s_center = true;
				}
				W1.rect_画面 = new Program.RECT_L();
				画面PB.Invalidate();
				s_msg = "表示ファイルが切り替わりました。";
				return ;
			}
			// Counts the ini files flagged b_FILE; i4 ends as the index of the last one found.
			Program.Get_ini_Flles();
			i3 = 0;
			i4 = 0;
			for (i1 = 0 ; i1 < W1.al_ini_Files.Count ; i1++)
			{
				INI_FILE = (Program.FILE)W1.al_ini_Files[i1];
				if (INI_FILE.b_FILE)
				{
					i4 = i1;
					i3++;
				}
			}
			// With several files the user may switch, using the same reload sequence as above.
			if (i3 > 1)
			{
				dr = System.Windows.Forms.MessageBox.Show("他のファイルを選択しますか？", W1.s001,
											System.Windows.Forms.MessageBoxButtons.YesNo,
											System.Windows.Forms.MessageBoxIcon.Exclamation);
				if (dr == System.Windows.Forms.DialogResult.Yes)
				{
					all_close();
					W1.l_start_time = W1.T_CENTER.BYO;
					W1.st_ERR = "";
					W1.s001 = "住宅配置図";
					Program.INITIAL();
					if (W1.b_stop)
					{
						Close();
						return;
					}
					if (W1.st_ERR != "")
					{
						System.Windows.Forms.MessageBox.Show(W1.st_ERR, W1.s001);
						W1.b_stop = true;
						Close();
						return;
					}
					sub_Load();
					if (W1.b_印刷イメージ)
					{
						s_center = true;
					}
					W1.rect_画面 = new Program.RECT_L();
					画面PB.Invalidate();
					s_msg = "表示ファイルが切り替わりました。";
					return ;
				}
			}
			// With exactly one file, it becomes W1.INI_FILE before the final confirmation.
			if (i3 == 1)
			{
				W1.INI_FILE = (Program.FILE)W1.al_ini_Files[i4];
			}
			dr = System.Windows.Forms.MessageBox.Show("終了します。", W1.s001,
										System.Windows.Forms.MessageBoxButtons.YesNo,
										System.Windows.Forms.MessageBoxIcon.Exclamation);
			if (dr == System.Windows.Forms.DialogResult.No)
			{
				s_msg = "終了要求が「いいえ」応答されました。";	画面PB.Invalidate();
				return;
			}
			// The open 透過率変更 form is told to stop before this form closes.
			if (s_透過率変更_show)
			{
				透過率変更.s_Form_透過率変更.s_stop = true;
			}
			// s_close and b_stop are set before Close so other code can tell that this is a real
			// exit.
			s_close = true;
			W1.b_stop = true;
			Close();
		}
	}
}
