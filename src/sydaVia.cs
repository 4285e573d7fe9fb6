/*
 * Holds the main window's shared state as fields of the form class: a static slot for the form
 * instance, integer result codes, flags and references for each child window, key and mode flags,
 * menu images, and Win32 imports for writing INI entries (WritePrivateProfileString), copying
 * pixel blocks between device contexts (BitBlt) and reading the screen cursor position
 * (GetCursorPos). Nothing here runs on its own. Most fields start at false, zero or null;
 * s_kiten_disp starts true. Code elsewhere in the partial class must assign a value before it
 * depends on anything other than these defaults.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;

//ファイル選択PageSetupDialog,PrintDocument,PrintPreviewDialog,PrintDialog使用

namespace sydaVia
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public partial class sydaVia : System.Windows.Forms.Form
	{
        /// <summary>
        /// Static, so one reference is shared by the whole process rather than held per form. It
        /// stays null until some code assigns it, so any reader must allow for null.
        /// </summary>
        public static sydaVia Form_sydaVia = null;
        /// <summary>
        /// The result of 住宅塗潰しサブ: OK when the click was handled, CANCEL when it hit nothing.
        /// </summary>
        public static class RESULT
        {
            /// <summary>
            /// Plain int constants, so callers compare results against these two values directly
            /// instead of through an enum type.
            /// </summary>
            public const int OK = 1;
            public const int CANCEL = 0;
        }
        //---子フォーム ---
        public bool s_b_sub_Load = false;
        /// <summary>
        /// These child windows are tracked by a bool alone, which only records whether one is
        /// shown. With no reference kept, the open window cannot be reached through these fields.
        /// </summary>
        public bool s_パターン選択_show = false;
        public bool s_都市別データ表示条件_show = false;
        public bool s_入力データ表示条件_show = false;
        public bool s_表示日時指定_show = false;
        public bool s_縮尺指定_show = false;
        public bool s_パターン登録_show = false;
        public bool s_透過率変更_show = false;
        public bool s_ヘルプ_show = false;
        /// <summary>
        /// These child windows are tracked by reference. Each field is null until a form is
        /// assigned, so a null check tells whether one is currently held.
        /// </summary>
        public データ入力 s_form_データ入力 = null;
        public bool s_印刷情報設定_show = false;
        public bool s_アイコン登録_show = false;
        public 表示印刷方法 s_form_表示方法 = null;
        public ID選択 s_form_ID選択 = null;
        public 座標表示 s_form_座標表示 = null;
        public 背景入力 s_form_背景データ入力 = null;
        public 背景変更 s_form_背景変更 = null;
        public 検索 s_form_検索 = null;
        public 変更 s_form_変更 = null;
        public 新規保存 s_form_新規保存 = null;
        public 絵文字登録 s_form_絵文字登録 = null;
        public ポップアップメニュー s_form_ポップアップメニュー = null;
        public ポップアップメニュー選択 s_form_ポップアップメニュー選択 = null;
        public INIファイル選択 s_form_INIファイル選択 = null;
        public テキスト入力 s_form_テキスト入力 = null;
        /// <summary>
        /// A second field of the same テキスト入力 type, so two such windows can be held at once and
        /// handled independently.
        /// </summary>
        public テキスト入力 s_form_テキスト入力_2 = null;
        public 移動 s_form_移動 = null;
        public 表入力 s_form_表入力 = null;
        public データ件数 s_form_データ件数 = null;
        public ID表示 s_form_ID表示 = null;
        public 背景塗潰し s_form_背景塗潰し = null;
        public データ複写 s_form_データ複写 = null;
        public 対象者登録 s_form_対象者登録 = null;
        public 支援者登録 s_form_支援者登録 = null;
        public 対象者変更 s_form_対象者変更 = null;
        public 支援者変更 s_form_支援者変更 = null;
        public 助け合い登録 s_form_助け合い登録 = null;
        public 助け合いマップ登録 s_form_助け合いマップ登録 = null;
        public 助け合いマップ変更 s_form_助け合いマップ変更 = null;
        public 住居塗潰し s_form_住居塗潰し = null;
        public テキスト変更 s_form_テキスト変更 = null;
        public 線変更 s_form_線変更 = null;
        public 位置変更 s_form_位置変更 = null;
        public 一括削除 s_form_一括削除 = null;
        public 整列 s_form_整列 = null;
        public まとめ役登録 s_form_まとめ役登録 = null;
        //---変数 ---
        public bool s_draw = false;			// 画面印刷中 true
        /// <summary>
        /// A time slider position (seconds) waiting for the next paint; 0 means nothing is pending.
        /// </summary>
        public long s_trackBar2_BYO = 0;   // スクロールBARの変更時の待機値
        /// <summary>
        /// Starts true, unlike the other flags, so the base point is shown by default.
        /// </summary>
        public bool s_kiten_disp = true;	// 基点表示
        public bool s_haikei_maint = false;	// 背景印刷中 true
        public int s_custom_width = 0;		// OSのユーザ設定横幅
        public int s_custom_height = 0;		// OSのユーザ設定高さ
        public bool s_key_Alt = false;
		public bool s_key_Ctrl = false;
		public bool s_key_Shift = false;
		public bool s_key_Esc =false;
		public bool s_key_F1=false;
		public bool s_save_all = false;		// 上書き保存の有無確認
		public bool s_close = false;		// 終了時のチェック
		public bool s_after_double = false;	// スクロール_倍
		public bool s_after_move = false;	// 座標移動
		public bool s_paint = false;		// 全体再表示用
		public bool s_print = false;		// 印刷用
		public bool s_skip = false;			// FOR文break用
		public bool s_center = false;		// 表示位置の中心
		public bool s_preview = false;		// 印刷プレビュー
		public long s_X_shift = 0;          //移動量のクラス変数
        public long s_Y_shift = 0;          //移動量のクラス変数
        public int s_入力_背景 = 0;    //入力中の背景
        public bool s_移動範囲完了 = false;    //S5A6移動
        public bool s_複写 = false;    //データ複写
        public Program.メニュー明細 s_メニュー明細;
        /// <summary>
        /// Private, unlike the other state fields, so only this class can reach the print bitmap.
        /// It starts null and must be assigned before use.
        /// </summary>
        private Bitmap s_bmp = null;//印刷用
        /// <summary>
        /// These menu images have no initializer, so each one is null until assigned. A ToolStrip
        /// item given a null Image shows no icon.
        /// </summary>
        public Image s_終了_image;          //ファイルメニュー
        public Image s_保存_image;
        public Image s_新規保存_image;
        public Image s_ページ設定_image;
        public Image s_印刷プレビュー_image;
        public Image s_印刷_image;
        public Image s_パターン登録_image;   //設定メニュー
        public Image s_パターン選択_image;
        public Image s_背景データ表示方法設定_image;
        public Image s_入力データ表示方法設定_image;
        public Image s_印刷情報設定_image;
        public Image s_アイコン登録_image;
        public Image s_絵文字登録_image;
        public Image s_印刷表示方法_image;
        public Image s_データ件数_image;
        public Image s_表示日時指定画面_image;  //表示メニュー
        public Image s_縮尺指定画面_image;
        public Image s_透過変更画面_image;
        public Image s_座標表示画面_image;
        public Image s_データ入力_image;     //入力メニュー
        public Image s_テキスト入力_image;
        public Image s_データ変更_image;
        public Image s_線変更_image;
        public Image s_テキスト変更_image;
        public Image s_位置変更_image;
        public Image s_表入力_image;
        public Image s_背景入力_image;      //背景メニュー
        public Image s_背景一括削除_image;
        public Image s_背景変更_image;
        public Image s_背景塗潰し_image;
        public Image s_変更_image;         //拡張メニュー
        public Image s_検索_image;
        public Image s_ヘルプ_image;         //ヘルプメニュー
        public Image s_バージョン情報_image;

        //INIファイル用
        [DllImport("kernel32.dll")]
        private static extern uint WritePrivateProfileString(string lpApplicationName, 
            string lpEntryName, string lpEntryString, string lpFileName);

        //BitBltのランク高速化
        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern long BitBlt(
            IntPtr hObject,          // コピー先デバイスコンテキストのハンドル
            int nXDest,              // コピー先長方形の左上隅の x 座標
            int nYDest,              // コピー先長方形の左上隅の y 座標
            int nWidth,              // 長方形の幅
            int nHeight,             // 長方形の高さ
            IntPtr hObjSource,         // コピー元のデバイスコンテキストのハンドル
            int nXSrc,               // コピー元長方形の左上隅の x 座標
            int nYSrc,               // コピー元長方形の左上隅の y 座標
            int dwRop                // ラスタオペレーションコード
            );

        /// Windows APIを使用
        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref System.Drawing.Point lpPoint);

	}
}
