/*
 * Brings the program from start-up to a loaded map database. It resets the shared state on l to
 * defaults and picks an INI file: a start-menu entry, the single flagged file, or a selection
 * dialog. It reads that INI through INIFile読込, then resolves directories, icons and the base
 * pattern. A second stage opens the DB file the INI names, takes a named mutex for it, checks the
 * header's format string and password, derives the map centre and starting scale from the header
 * coordinates, and walks the data-management table to hand each record block to X03_DATA_STORE or
 * X05_DATA_STORE. Failures set l.st_ERR and return rather than throw, so callers must inspect
 * st_ERR; some problems only show a warning box and loading continues.
 */
using System;
using System.Drawing;                //Bitmap class
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;   //DllImport
using System.Text;                      //Encodingクラス
using System.Threading;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;                     //各種クラス
namespace sydaVia
{
    public static partial class Program
    {

        /// <summary>
        /// Runs in two guarded stages. An exception in the first appends "INITIAL-1" and the
        /// exception text to l.st_ERR; one in the second appends "INITIAL-2". The method never
        /// clears st_ERR itself, yet it tests st_ERR != "" after the dialogs and after INIFile読込.
        /// It therefore expects st_ERR to be empty on entry: a leftover message would make it stop
        /// right after reading the INI.
        /// </summary>
        public static void INITIAL()
        {
            int i, j, k;                           //汎用
            long a, b, c;                          //汎用
            byte[] list;                             //汎用バイト配列
            String st_list;                    //汎用文字列変数
            FileStream fs; BinaryReader br;      //ファイル処理変数
            DISP_PATTERN dp; TEXT t; FILE f;       //汎用クラス
           
            // di is used once, for the INIFile読込 call that loads the chosen INI.
            INIFile di = new INIFile();
            // Every setting this method reads or derives is stored on l, so later code sees the
            // loaded configuration through it.
            L l = L.GetInstance();                 //共通変数・クラス
            DialogResult ret;                         //ダイアログ戻り値

            DISP_MANAGE manage;                       //管理プログラム
            START_MENU sm;                  //スタートメニュー
            INIファイル選択 init;
            START_MENU g;                   //スタートメニュー
            Icon icon1 = null;
            FileInfo fi;

            l.b_inifile_write = true;
            //メインの初期化処理******************************************
            try
            {
                // Every list is emptied before anything is added, so running INITIAL again does
                // not append the INI contents and DB records to those of an earlier load.
                l.al_DISP.Clear();                    //表示
                l.al_ID.Clear();                      //ID
                l.al_PATTERN.Clear();                 //表示パターン
                l.al_03_STORE.Clear();
                l.al_05_STORE.Clear();
                l.al_DATA.Clear();                    //データ
                l.al_表示順.Clear();
                l.al_HEADER.Clear();                  //ヘッダー
                l.al_DIRECTORY.Clear();                     //参照ディレクトリィ
                l.al_ICON.Clear();                    //アイコン
                l.al_03_FONT.Clear();                 //フォント
                l.al_05_FONT.Clear();                 //フォント
                l.al_DISP_MANAGE.Clear();
                l.al_CHANGE.Clear();
                l.al_PRINTER.Clear();                 //プリンター
                l.al_userchar.Clear();//1124
                l.al_ポップアップ選択メニュー.Clear();//1124

                l.al_画像拡張子.Clear();
                l.al_MediaPlayer拡張子.Clear();

                l.al_paper.Clear();
                l.al_固定縮尺.Clear();//20130405
                l.al_参照.Clear();//20140522
                l.al_EXCEL表示.Clear();//20140522
                l.al_リカバリー.Clear();
                //変数初期化

                l.b_CHANGE = false;                          //更新
                // These are default flags, colours and sizes. Many of these fields are then passed
                // by ref to INIFile読込, so these are the values in place when the INI is read.
                l.b_inifile_change = false;
                l.b_change_color = true;                     //変更色
                l.b_change_kiten = true;                     //起点色
                l.b_change_text_sence = true;                //テキスト優先
                l.b_coordinates_disp = false;                //座標点表示
                l.b_inifile_write = true;
                l.b_inifile名_title表示 = false;
                l.b_myexpdb_write = true;
                l.b_no_text = false;
                l.b_クリック指定 = true;
                l.b_テキスト入力フォント変更 = false;
                l.b_ポップアップメニュー表示 = false;
                l.b_印刷イメージ = false;
                l.b_黒字指定 = false;
                l.b_黒枠指定 = true;
                l.b_自動スクロール = false;
                l.b_縦横比率維持 = true;
                l.b_全ID表示 = false;
                l.b_都市別データ非表示 = false;
                l.b_入力データ非表示 = false;
                l.b_FOCUS移動 = false;
                l.b_カーソル無変更 = false;
                l.b_スクロール抑止 = false;

                l.b_中央線 = false;
                l.b_時系列 =true;

                l.c_change_color = Color.FromArgb(255, Color.DodgerBlue); //変更対象色
                l.c_change_data_color = Color.FromArgb(255, Color.Red);   //変更データ色
                l.c_change_kiten_color = Color.FromArgb(255, Color.Black);//変更対象起点色
                l.c_frame_color = Color.FromArgb(255, Color.BlueViolet);       //枠色
                // -1 lies outside every list index, so no row or column is selected yet.
                l.i_change_al_line = -1;                     //変更対象キー行番号
                l.i_change_al_pos = -1;                      //変更対象キー列番号
                l.i_座標点半径 = 3;
                l.i_image = 1;
                l.i_image_form_size = 200;
                l.i_image_thumbnail_size = 32;
                // -1 again lies outside any list index, so no paper-size entry is chosen yet.
                l.i_PaperSize_pos = -1;
                l.i16_revolution = 0;                        //画像の回転
                l.l_bias = new ITI();
                
                l.si_透過率加算 = 0;                       //透過率
                l.s_TEXT_POINT = 9;
                l.st_BASE_PATTERN = "";                      //初期パターン
                l.st_DRIVE = "";
                l.st_INTERVAL = null;
                l.st_PrinterName = "";
                // START_POS starts at zero because the DB stage treats a non-zero START_POS.ido as
                // a start position supplied by the INI.
                l.START_POS.ido = l.START_POS.keido = 0;
                // A start_scale of 0 means there is no fixed start scale; the DB stage replaces
                // the computed i_scale only when start_scale is non-zero.
                l.start_scale = 0;

                l.st_ICON = null;

                // s001 is the caption of many message boxes below and is also passed by ref to
                // INIFile読込.
                l.s001 = "住宅配置図";
                l.s_コメント = "";
                l.処理町内会 = null ;                 //処理中町内会

                l.st_対象者ID = "";
                l.st_対象者名称 ="";
                l.st_支援者ID ="";
                l.st_支援者名称 ="";
                l.al_支援者区分.Clear();
                l.st_まとめ役ID = "";
                l.st_まとめ役名 = "まとめ役";
                l.al_まとめ役区分.Clear();
                l.al_世帯状況.Clear();
                l.al_歩行程度.Clear();
                l.al_健康状態.Clear();
                l.al_介護認定.Clear();
                l.al_必要支援事項.Clear();
                l.st_助け合いID = "";
                l.al_助け合いID.Clear();
                l.al_町内会.Clear();
                
                l.st_業務 = "";

                l.p_max_size.X = GetSystemMetrics(0); //X画面サイズ
                l.p_max_size.Y = GetSystemMetrics(1); //Y画面サイズ

                l.i_CXVSCROLL = GetSystemMetrics(2); //W         スクロールバー幅
                l.i_CYHSCROLL = GetSystemMetrics(3); //H         スクロールバー高

                // Screen size in millimetres is the pixel count divided by DRAW_PER_1MM_DOT,
                // rounded. With DRAW_PER_1MM_DOT at 4, a 1920×1080 screen gives 480×270. These
                // values fit the initial scale in the DB stage.
                l.p_max_draw_mm.X = (int)Math.Round(l.p_max_size.X / l.DRAW_PER_1MM_DOT); //X画面サイズ(DOT/MM)
                l.p_max_draw_mm.Y = (int)Math.Round(l.p_max_size.Y / l.DRAW_PER_1MM_DOT); //Y画面サイズ(DOT/MM)

                // Builds the sixteen DISP_MANAGE entries in a fixed order (index 0 is "CM", index
                // 15 is "Y2") before the INI is read, so INIFile読込 receives the complete list in
                // al_DISP_MANAGE.
                for (i = 0; i <= 15; i++) //DISP_MANAGE作成
                {
                    l.al_DISP_MANAGE.Add(manage = new DISP_MANAGE());
                    switch (i)
                    {
                        case 0: manage.ID = "CM"; manage.MEISYO = "地名"; break;
                        case 1: manage.ID = "DD"; manage.MEISYO = "道路破線"; break;
                        case 2: manage.ID = "DK"; manage.MEISYO = "道路区間"; break;
                        case 3: manage.ID = "GK"; manage.MEISYO = "行政区間"; break;

                        case 4: manage.ID = "JK"; manage.MEISYO = "住居"; break;
                        case 5: manage.ID = "KK"; manage.MEISYO = "河川区間"; break;
                        case 6: manage.ID = "KO"; manage.MEISYO = "公共施設"; break;
                        case 7: manage.ID = "SK"; manage.MEISYO = "水域界"; break;

                        case 8: manage.ID = "TK"; manage.MEISYO = "鉄道区間"; break;
                        case 9: manage.ID = "TO"; manage.MEISYO = "等高線"; break;
                        case 10: manage.ID = "X1"; manage.MEISYO = "線1"; break;
                        case 11: manage.ID = "X2"; manage.MEISYO = "線2"; break;

                        case 12: manage.ID = "X3"; manage.MEISYO = "線3"; break;
                        case 13: manage.ID = "X4"; manage.MEISYO = "線4"; break;
                        case 14: manage.ID = "Y1"; manage.MEISYO = "テキスト1"; break;
                        case 15: manage.ID = "Y2"; manage.MEISYO = "テキスト2"; break;
                    }
                    // Each entry starts with SIZE.INT[0] = 1, SIZE.INT[1] = 0, SIZE.STR[0] equal
                    // to its own ID, and an empty font list.
                    manage.SIZE.INT[0] = 1; manage.SIZE.INT[1] = 0;
                    manage.SIZE.STR[0] = manage.ID; manage.SIZE.STR[1] = "";
                    manage.al_FONT.Clear();
                }



                // These are default image and media extensions, stored without the dot; both lists
                // are also handed to INIFile読込. IS_画像拡張子 is later called with an extension minus
                // its dot, the same form as these entries.
                Add_ArrayList_String(l.al_画像拡張子, "bmp");
                Add_ArrayList_String(l.al_画像拡張子, "gif");
                Add_ArrayList_String(l.al_画像拡張子, "jpg");
                Add_ArrayList_String(l.al_画像拡張子, "tif");

                Add_ArrayList_String(l.al_MediaPlayer拡張子, "avi");
                Add_ArrayList_String(l.al_MediaPlayer拡張子, "mp3");
                Add_ArrayList_String(l.al_MediaPlayer拡張子, "mpg");
                Add_ArrayList_String(l.al_MediaPlayer拡張子, "wav");
                Add_ArrayList_String(l.al_MediaPlayer拡張子, "wmv");

                // Must run before the choice below, which reads al_スタートメニュー, i_スタートメニュー and
                // al_ini_Files.
                Get_ini_Flles();

                // A start-menu entry is used only when the list is non-empty and an index other
                // than -1 is selected; its path becomes the INI file to load.
                if (l.al_スタートメニュー.Count > 0 && l.i_スタートメニュー != -1)
                {
                    sm = (START_MENU)l.al_スタートメニュー[l.i_スタートメニュー];
                    l.st_INITIAL_FILE = sm.パス;
                }

                // No INI path yet, so count the files in al_ini_Files whose b_FILE is set.
                // l.INI_FILE is overwritten on each match, so with exactly one match it is that
                // file. With none the method stops, and with several the INIファイル選択 dialog decides.
                if (l.st_INITIAL_FILE == "")
                {
                    j = -1; k = 0;
                    for (i = 0; i < l.al_ini_Files.Count; i++)
                    {
                        f = (FILE)l.al_ini_Files[i];
                        if (f.b_FILE)
                        {
                            l.INI_FILE = (FILE)l.al_ini_Files[i];
                            k++;
                            j = i;
                        }
                    }

                    if (k == 0)
                    {
                        l.st_ERR = "実行ディレクトリィに、iniファイルが存在しません。";
                        return;
                    }

                    // The dialog reports back through l.b_stop, which stops loading with no
                    // message, and l.st_ERR, which is shown and then stops loading.
                    if (k > 1)
                    {
                        init = new INIファイル選択();
                        init.s_initial = true;
                        init.ShowDialog();
                        if (l.b_stop)
                        {
                            return;
                        }
                        if (l.st_ERR != "")
                        {
                            // The dialog's error is shown here before returning and also stays in
                            // st_ERR for the caller.
                            MessageBox.Show(l.st_ERR, l.s001);
                            return;
                        }
                    }
                }
                else if (l.al_スタートメニュー.Count > 0 && l.i_スタートメニュー != -1)
                {
                    // This is the path of the chosen start-menu entry. The Substring calls require
                    // that path to begin with l.s017. For example, with s017 "D:\ini" and path
                    // "D:\ini\sub\a.ini", FileName is "a.ini", NAME is "a" and st_下位パス is "\sub".
                    g = (START_MENU)l.al_スタートメニュー[l.i_スタートメニュー];
                    // Spelled as the INI list (Get_ini_Flles) spells it, s017 and then the rest with
                    // the system's separator, so that the two compare equal.
                    l.st_INITIAL_FILE = l.INI_FILE.Full_Path = l.s017 + g.パス.Substring(l.s017.Length).Replace('\\', Path.DirectorySeparatorChar);
                    l.INI_FILE.FileName = Path.GetFileName(g.パス);
                    l.INI_FILE.NAME = Path.GetFileNameWithoutExtension(g.パス);
                    l.INI_FILE.st_上位バス = l.s017;
                    st_list = Path.GetDirectoryName(g.パス);
                    l.INI_FILE.st_下位パス = st_list.Substring(l.s017.Length);
                    l.INI_FILE.b_FILE = true;
                }
                else
                {
                    // Otherwise the matching entry of al_ini_Files is copied into l.INI_FILE,
                    // compared on Full_Path case-sensitively. With no match INI_FILE is left as it
                    // was.
                    for (i = 0; i < l.al_ini_Files.Count; i++)
                    {
                        f = (FILE)l.al_ini_Files[i];
                        if (f.Full_Path == l.st_INITIAL_FILE)
                        {
                            l.INI_FILE.copy(f);
                            break;
                        }
                    }
                }


                // Reads the chosen INI. Scalar settings are passed by ref, and the ArrayLists,
                // cleared and seeded above, are passed as they are. The outcome is checked through
                // l.st_ERR right after.
                di.INIFile読込(l.INI_FILE.Full_Path,

	                                                    ref l.b_BIAS,
                                                        ref l.b_CHANGE,
                                                        ref l.b_EXCEL連携,
                                                        ref l.b_FOCUS移動,                   //6
                                                        ref l.b_IDソート順,
                                                        ref l.b_inifile_write,
                                                        ref l.b_inifile名_title表示,
                                                        ref l.b_tate,
                                                        ref l.b_印刷イメージ,
                                                        ref l.b_カーソル無変更,
                                                        ref l.b_業務メニュー,
                                                        ref l.b_黒字指定,
                                                        ref l.b_黒枠指定,                    //13
                                                        ref l.b_結合線,
                                                        ref l.b_自動スクロール,
                                                        ref l.b_支援者,
                                                        ref l.b_スクロール抑止,
                                                        ref l.b_対象者,
                                                        ref l.b_縦横比率維持,
                                                        ref l.b_中央線,
                                                        ref l.b_ツールメニュー,
                                                        ref l.b_テキスト入力フォント変更,    //22
                                                        ref l.b_都市別データ非表示,
                                                        ref l.b_入力データ非表示,
                                                        ref l.b_表示順,
                                                        ref l.b_フォルダ展開,
                                                        ref l.b_ポップアップメニュー表示,
                                                        ref l.b_和歴入力,
                                                        ref l.b_時系列,
                                                        ref l.b_まとめ役,
                                                        ref l.c_change_kiten_color,//32
                                                        ref l.c_frame_color,
                                                        ref l.c_位置変更色,
                                                        ref l.c_結合線,
                                                        ref l.c_座標点表示色,
                                                        ref l.c_支援者,
                                                        ref l.c_対象者,
                                                        ref l.c_データ複写,
                                                        ref l.c_まとめ役,
                                                        ref l.i16_revolution,                //41 
                                                        ref l.i_frame_dot,
                                                        ref l.i_image,
                                                        ref l.i_image_form_size,
                                                        ref l.i_image_thumbnail_size,
                                                        ref l.start_scale,
                                                        ref l.s_TEXT_POINT,               //47
                                                        ref l.i_位置変更線幅,
                                                        ref l.i_結合線線種,
                                                        ref l.i_結合線線幅,
                                                        ref l.i_座標点線幅,
                                                        ref l.i_座標点半径,
                                                        ref l.i_支援者線種,
                                                        ref l.i_支援者線幅,
                                                        ref l.i_対象者線種,
                                                        ref l.i_対象者線幅,
                                                        ref l.i_助け合い表示方法,
                                                        ref l.i_まとめ役線種,
                                                        ref l.i_まとめ役線幅,                //62
                                                        ref l.l_start_time,
                                                        ref l.si_透過率加算,
                                                        ref l.start_margin_top,
                                                        ref l.start_margin_bottom,
                                                        ref l.start_margin_left,             
                                                        ref l.start_margin_right,
                                                        ref l.s001,
                                                        ref l.s_コメント,
                                                        ref l.st_BASE_PATTERN,
                                                        ref l.st_DRIVE,
                                                        ref l.st_ICON,
                                                        ref l.st_PATH,
                                                        ref l.st_PrinterName,
                                                        ref l.st_userfont,
                                                        ref l.st_会,                       //77
                                                        ref l.st_画面切替,
                                                        ref l.st_業務,
                                                        ref l.st_支援者ID,
                                                        ref l.st_支援者名称,
                                                        ref l.st_対象者ID,
                                                        ref l.st_対象者名称,
                                                        ref l.st_助け合いID,                 //85
                                                        ref l.st_まとめ役ID,
                                                        ref l.st_まとめ役名,
                                                        ref l.papersize,
                                                        l.al_DIRECTORY,
                                                        l.al_DISP_MANAGE,
                                                        l.al_EXCEL表示,
                                                        l.al_HEADER,
                                                        l.al_ICON,
                                                        l.al_ID,
                                                        l.al_MediaPlayer拡張子, //2009/07/15追加
                                                        l.al_PATTERN,
                                                        l.al_userchar,
                                                        l.al_介護認定,
                                                        l.al_画像拡張子,
                                                        l.al_健康状態,
                                                        l.al_固定縮尺,
                                                        l.al_参照,
                                                        l.al_支援者区分,
                                                        l.al_世帯状況,
                                                        l.al_町内会,
                                                        l.al_必要支援事項,
                                                        l.al_歩行程度,
                                                        l.al_ポップアップ選択メニュー,
                                                        l.al_まとめ役区分,
                                                        l.l_bias,
                                                        l.START_POS,
                                                        ref l.q_INI_DATA);


                // Stops on an error from INIFile読込 before st_PATH or any list it was given is
                // used.
                if (l.st_ERR != "")
                {
                    return;
                }


                foreach (QUEUE x in l.q_INI_DATA.al)
                {
                }

                // A non-empty st_DRIVE replaces the first character, the drive letter, of st_PATH
                // and of every directory entry. "THIS" stands for the drive the program started
                // from. With a startup path "E:\app" and st_PATH "C:\db\x.dat", st_PATH becomes
                // "E:\db\x.dat".
                if (l.st_DRIVE != "")
                {
                    if (l.st_DRIVE == "THIS")
                    {
                        l.st_DRIVE = Application.StartupPath.Substring(0, 1);
                    }
                    if (l.st_PATH != "")
                    {
                        l.st_PATH = l.st_DRIVE + l.st_PATH.Substring(1);
                    }
                    for (i = 0; i < l.al_DIRECTORY.Count; i++)
                    {
                        st_list = (String)l.al_DIRECTORY[i];
                        st_list = l.st_DRIVE + st_list.Substring(1);
                        // Replacing by index with RemoveAt and Insert keeps each directory at its
                        // position; a foreach over al_DIRECTORY could not change its items.
                        l.al_DIRECTORY.RemoveAt(i);
                        l.al_DIRECTORY.Insert(i, st_list);
                    }
                }

                //File配列作成

                l.al_Files.Clear();
                // al_Files is rebuilt from every listed directory, and the icon and C1 file
                // lookups below search it. A missing directory brings up OK/Cancel: OK skips that
                // directory, and Cancel ends the load with an error.
                foreach (String dir in l.al_DIRECTORY)
                {
                    if (!Directory.Exists(dir))
                    {
                        ret = MessageBox.Show("DIRECTORYが存在しません。(" + dir + ")", l.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (ret != DialogResult.Cancel)
                        {
                            continue;
                        }
                        else
                        {
                            l.st_ERR = "処理が中止されました。";
                            return;
                        }
                    }

                    Get_Files(dir);
                }






                // Each ICON must match exactly one file in al_Files by case-insensitive file name.
                // Only the first match is loaded. A second match makes j greater than 1 and ends
                // the load, as does an icon that could not be read.
                foreach (ICON ii in l.al_ICON) //アイコン読み込み
                {
                    j = 0;
                    foreach (FILE fi1 in l.al_Files)
                    {
                        if (ii.FileName.ToLower() == fi1.FileName.ToLower())
                        {
                            j++;
                            if (j == 1)
                            {
                                ii.Full_Path = fi1.Full_Path;
                                ii.Path = fi1.Path;

                                k = 0;
                                // There are two attempts. At k = 0 the file is read as a Bitmap;
                                // if that throws, k = 1 reads it as a 256×256 Icon. A second
                                // failure makes k 2, ends the loop and leaves image null.
                                while (true)
                                {
                                    if (k > 1)
                                    {
                                        break;
                                    }
                                    try
                                    {
                                        if (k == 0)
                                        {
                                            // The file-based Bitmap is copied and then disposed by
                                            // using. GDI+ keeps a file-based Bitmap's file open,
                                            // so the copy lets the file be released.
                                            using (Bitmap bmp = new Bitmap(fi1.Full_Path))
                                            {
                                                ii.image = new Bitmap(bmp);

                                            }
                                            break;

                                        }
                                        if (k == 1)
                                        {
                                            icon1 = new Icon(fi1.Full_Path, 256, 256);
                                            ii.image = icon1.ToBitmap();
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                        k++;
                                    }
                                }
                                if (ii.image != null)
                                {
                                    // A 44×44 copy is kept alongside the full image.
                                    ii.image_44 = new Bitmap(ii.image, 44, 44);
                                }
                            }
                        }
                    }
                    // Checked after all files are scanned. A null image, from no match or from
                    // both read attempts failing, ends the load.
                    if (ii.image == null)
                    {
                        MessageBox.Show("アイコンが読み込めません。(" + ii.FileName + ")", "エラー");
                        l.st_ERR = "処理が中止されました。";
                        return;
                    }

                    // More than one file with the same case-insensitive name is an error even
                    // though the first one loaded.
                    if (j > 1)
                    {
                        MessageBox.Show("アイコンが複数あります。(" + ii.FileName + ")", "エラー");
                        l.st_ERR = "処理が中止されました。";
                        return;
                    }
                }

                // The 町内会 list must be filled by the INI; the message names that setting through
                // st_会.
                if (l.al_町内会.Count == 0)
                {
                    l.st_ERR = l.st_会 + "が設定されていません。";
                    return;
                }

                // The warning fires only when the loop reaches the last index without a name
                // match. An unknown base pattern then warns, is cleared to "", and loading goes
                // on.
                if (l.st_BASE_PATTERN != "")
                {
                    for (i = 0; i < l.al_PATTERN.Count; i++)
                    {
                        dp = (DISP_PATTERN)l.al_PATTERN[i];
                        if (l.st_BASE_PATTERN == dp.NAME) break;
                        if (i == l.al_PATTERN.Count - 1)
                        {
                            MessageBox.Show("表示パターンが存在しません(" + l.st_BASE_PATTERN + ")。", "警告");
                            l.st_BASE_PATTERN = "";
                        }
                    }
                }
                // Mutual-aid IDs come first, then the supporter, recipient and coordinator IDs are
                // added after them.
                if (l.st_助け合いID != "")
                {
                    l.al_助け合いID.Clear();
                    Sep_String_to_Array(l.st_助け合いID, l.al_助け合いID);
                }
                if (l.st_支援者ID != "")
                {
                    l.al_助け合いID.Add(l.st_支援者ID);
                }
                if (l.st_対象者ID != "")
                {
                    l.al_助け合いID.Add(l.st_対象者ID);
                }
                if (l.st_まとめ役ID != "")
                {
                    l.al_助け合いID.Add(l.st_まとめ役ID);
                }


            }
            catch (Exception e)
            {
                // += keeps any earlier message and appends the tag and the exception's full text.
                l.st_ERR += "INITIAL-1" + e;
                return;
            }
            //**********************************************************


            {
                try
                {

                    // Second stage. st_PATH, set by INIFile読込 and possibly by the drive
                    // substitution, names the DB file, which must exist.
                    fi = new FileInfo(l.st_PATH); //ファイル名からfullpathをセット
                    if (fi.Exists == false)
                    {
                        l.st_ERR = "sydaVia DBファイル(" + l.st_PATH + ") が存在しません。";
                        return;
                    }
                    // The mutex name is the DB path with every backslash turned into '_', since
                    // Windows treats a backslash in a mutex name as a namespace separator. For
                    // example, "C:\db\a.dat" becomes "C:_db_a.dat".
                    l.st_PATH_Mutex = l.st_PATH;

                    while (true)
                    {
                        i = l.st_PATH_Mutex.IndexOf("\\");
                        if (i == -1)
                        {
                            break;
                        }
                        l.st_PATH_Mutex = l.st_PATH_Mutex.Substring(0, i) + "_" + l.st_PATH_Mutex.Substring(i + 1);
                    }



                    l.mutex = new Mutex(false, l.st_PATH_Mutex);

                    // WaitOne(0) tests without waiting. False means another thread or process owns
                    // a mutex of this name, so loading stops. On success the mutex stays in
                    // l.mutex.
                    if (l.mutex.WaitOne(0, false) == false)
                    {

                        l.st_ERR = "myExp福祉拡張DBファイル(" + l.st_PATH + ") は、使用中です。";
                        return;
                    }


                    // A read-only DB file is still loaded, but b_myexpdb_write is set to false.
                    // The message is not shown when b_auturun is set.
                    if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        if (l.b_auturun == false)
                        {
                            MessageBox.Show("myExp福祉拡張DBファイルが書き込み出来ません。", l.s001);
                        }
                        // b_myexpdb_write was reset to true at the start, so in this run it is
                        // false only for a read-only file.
                        l.b_myexpdb_write = false;
                    }

                    // The DB file is read in 2048-byte sectors. It holds the header sector at
                    // offset 0, a 1 MiB bitmap block, a 1 MiB data-management block, and then
                    // record sectors addressed from that table.
                    fs = new FileStream(l.st_PATH, FileMode.Open, FileAccess.Read);
                    br = new BinaryReader(fs);
                    //1.データ容量情報の取得
                    l.DATA_VOLUME = br.ReadBytes(2048);                   //データ容量情報読み込み
                    // The header starts with a 64-byte UTF-16 string (32 characters). It must
                    // equal l.s000 under a case-sensitive current-culture comparison, or the
                    // file's format version is rejected.
                    list = GET_C(l.DATA_VOLUME, 0, 64);
                    st_list = Encoding.Unicode.GetString(list);
                    if (String.Compare(st_list, l.s000, false, CultureInfo.CurrentCulture) != 0)
                    {
                        l.st_ERR = "フォーマット・ヴァージョン番号が一致しません。";
                        return;
                    }


                    // The corner values follow as four 5-byte integers at offsets 64, 69, 74 and
                    // 79: HIDARISITA IDO and KEIDO, then MIGIUE IDO and KEIDO. Each is stored as
                    // BYO10000 before BYO_TO_DO is called on it.
                    l.HIDARISITA_IDO.BYO10000 = GET_L(l.DATA_VOLUME, 64, 5);
                    l.HIDARISITA_IDO.BYO_TO_DO();
                    l.HIDARISITA_KEIDO.BYO10000 = GET_L(l.DATA_VOLUME, 69, 5);
                    l.HIDARISITA_KEIDO.BYO_TO_DO();
                    l.MIGIUE_IDO.BYO10000 = GET_L(l.DATA_VOLUME, 74, 5);
                    l.MIGIUE_IDO.BYO_TO_DO();
                    l.MIGIUE_KEIDO.BYO10000 = GET_L(l.DATA_VOLUME, 79, 5);
                    l.MIGIUE_KEIDO.BYO_TO_DO();

                    // The centre is the midpoint of each range. For IDO values 1000 and 3000 it is
                    // (3000 − 1000) / 2 + 1000 = 2000.
                    l.disp_center.ido = (l.MIGIUE_IDO.BYO10000 - l.HIDARISITA_IDO.BYO10000) / 2 + l.HIDARISITA_IDO.BYO10000;
                    l.disp_center.keido = (l.MIGIUE_KEIDO.BYO10000 - l.HIDARISITA_KEIDO.BYO10000) / 2 + l.HIDARISITA_KEIDO.BYO10000;

                    // A non-zero START_POS.ido from the INI overrides the centre. A coordinate
                    // outside the header's range falls back to the midpoint on its own axis. With
                    // the IDO range 1000–3000, an IDO of 5000 becomes 2000, while a KEIDO inside
                    // its range is kept.
                    if (l.START_POS.ido != 0)
                    {
                        if (l.START_POS.ido < l.HIDARISITA_IDO.BYO10000 || l.START_POS.ido > l.MIGIUE_IDO.BYO10000) l.START_POS.ido = l.disp_center.ido;
                        if (l.START_POS.keido < l.HIDARISITA_KEIDO.BYO10000 || l.START_POS.keido > l.MIGIUE_KEIDO.BYO10000) l.START_POS.keido = l.disp_center.keido;

                        l.disp_center.ido = l.START_POS.ido;
                        l.disp_center.keido = l.START_POS.keido;
                    }

                    // 開始位置 keeps a copy of this starting centre.
                    l.開始位置.copy(l.disp_center);

                    // ido is converted to radians by /10000 to seconds, /3600 to degrees, and
                    // ×π/180. d_cut is its cosine, about 0.819 at 35 degrees.
                    l.d_cut = Math.Cos(l.disp_center.ido / 10000d / 3600d * Math.PI / 180);
                    // The starting fit is computed two ways. One is the KEIDO span times
                    // BYO10000_EQ_MM, divided by d_cut and by the screen width in millimetres. The
                    // other is the IDO span over the screen height. The larger of the two is kept.
                    l.i_scale = (int)Math.Round((l.MIGIUE_KEIDO.BYO10000 - l.HIDARISITA_KEIDO.BYO10000) * l.BYO10000_EQ_MM / l.d_cut / l.p_max_draw_mm.X);

                    i = (int)Math.Round((l.MIGIUE_IDO.BYO10000 - l.HIDARISITA_IDO.BYO10000) * (double)l.BYO10000_EQ_MM / l.p_max_draw_mm.Y);
                    if (l.i_scale < i) l.i_scale = i;

                    // max_scale is CALC of twice the fitted scale, taken before the 1.2 margin.
                    // The working scale is then 1.2 times the fitted value, passed through CALC. A
                    // fitted 1000 gives max_scale CALC(2000) and i_scale CALC(1200).
                    l.max_scale = CALC(l.i_scale * 2);

                    l.i_scale = (int)(l.i_scale * 1.2);
                    l.i_scale = CALC(l.i_scale);

                    // An INI start_scale above max_scale is capped to it, and any non-zero
                    // start_scale replaces the computed scale. Whatever the source, the scale is
                    // at least 12, and i_開始スケール records the result.
                    if (l.start_scale > l.max_scale) l.start_scale = l.max_scale;
                    if (l.start_scale != 0) l.i_scale = l.start_scale;
                    if (l.i_scale < 12) l.i_scale = 12;
                    l.i_開始スケール = l.i_scale;

                    // A 3-byte count at offset 84 follows directly after the four coordinates.
                    l.D_LAST_SECTOR_CNT = (int)GET_L(l.DATA_VOLUME, 84, 3); //Publicにしない
                    // The last 32 bytes of the header sector (offsets 2016–2047) hold a
                    // 16-character UTF-16 password. It is compared case-sensitively with each
                    // entry of al_PW.
                    list = GET_C(l.DATA_VOLUME, 2016, 32);
                    l.st_password = Encoding.Unicode.GetString(list);

                    i = 0;
                    foreach (String s005 in l.al_PW)
                    {
                        if (String.Compare(s005, l.st_password, false, CultureInfo.CurrentCulture) == 0) { i = 1; break; }
                    }

                    // With no match the DBパスワード入力 dialog runs. An error in l.st_ERR then ends the
                    // load; otherwise l.st_password is appended to al_PW.
                    if (i == 0)
                    {
                        DBパスワード入力 dp1;
                        dp1 = new DBパスワード入力();
                        dp1.ShowDialog();
                        if (l.st_ERR != "")
                        {
                            return;
                        }
                        l.al_PW.Add(l.st_password);
                    }

                    //2.ビットマップ情報の取得
                    l.al_アイコンエラー.Clear();
                    // The bitmap block starts at byte 2048, just after the header sector, and is
                    // 1048576 bytes (512 sectors).
                    fs.Seek(2048, SeekOrigin.Begin);
                    l.BIT_MAP = br.ReadBytes(1048576);


                    //3.データ管理情報の取得
                    fs.Seek(1050624, SeekOrigin.Begin);
                    // The data-management block follows at 1050624 = 2048 + 1048576. Its 3-byte
                    // count at offset 1 gives how many 26-byte entries follow from offset 4.
                    l.DATA_MANAGE = br.ReadBytes(1048576);                //データ管理情報
                    l.DATA_MANAGE_CNT = (int)GET_L(l.DATA_MANAGE, 1, 3); //ＤＡＴＡ管理情報の数（タイトル等を除く

                    for (i = 0; i < l.DATA_MANAGE_CNT; i++) //DATA_MANAGE_CNT回数分、fsのファイル読み込み、配列追加
                    {
                        // Entry i starts at 4 + 26i with a 1-byte record type, a 3-byte first
                        // sector numbered from 1, and a 2-byte sector count. For i = 2, j is 56. A
                        // first sector of 10 seeks to (10 − 1) × 2048 = 18432, and a count of 3
                        // reads 6144 bytes.
                        j = 4 + i * 26;
                        a = GET_L(l.DATA_MANAGE, j, 1); //レコード種別: 両端結線データ（03）
                        b = GET_L(l.DATA_MANAGE, j + 1, 3);//先頭セクタ物理位置:（１）から始まる通し番号
                        c = GET_L(l.DATA_MANAGE, j + 4, 2);//セクタ数
                        fs.Seek((b - 1) * 2048, SeekOrigin.Begin);
                        list = new Byte[(c * 2048)];
                        list = br.ReadBytes((int)c * 2048);
                        // Type 3 blocks go to X03_DATA_STORE. Type 5 blocks first copy the 25
                        // bytes after the entry's type byte into l.b_25, then go to
                        // X05_DATA_STORE, and an error from it ends the load. Blocks of any other
                        // type are read and discarded.
                        if (a == 3)
                        {
                            X03_DATA_STORE(i, list);
                        }
                        else if (a == 5)
                        {
                            for (k = 0; k < 25; k++)
                            {
                                l.b_25[k] = l.DATA_MANAGE[j + 1 + k];
                            }
                            X05_DATA_STORE(i, list);
                            if (l.st_ERR != "")
                            {
                                return;
                            }
                        }
                        else
                        {
                            list = null;
                        }
                    }

                    br.Close();
                    fs.Close();





                    // Data records with no ID definitions only cause a warning.
                    if (l.al_ID.Count == 0 && l.al_DATA.Count != 0)
                    {
                        MessageBox.Show("入力データ表示条件指定データが設定されていません。", "警告");
                    }

                    // The first 町内会 becomes the one being processed, and Set_町内会データ設定 is called
                    // for it.
                    if (l.al_町内会.Count == 0)
                    {
                        MessageBox.Show(l.st_会 + "が設定されていません。", "警告");
                    }
                    else
                    {
                        l.処理町内会 = (町内会コード)l.al_町内会[0];
                        Set_町内会データ設定();
                    }


                    // Any display entry with データ番号 0 receives the next number from
                    // 処理町内会.Max_背景データ番号, which is incremented first. A counter of 40 gives the
                    // entry 41. One warning box appears per renumbered entry.
                    foreach (DISP_DATA kk in l.al_DISP)
                    {
                        if (kk.データ番号 == 0)
                        {
                            l.処理町内会.Max_背景データ番号++;
                            kk.データ番号 = l.処理町内会.Max_背景データ番号;
                            MessageBox.Show("データ番号が付番されました。", "警告");
                        }
                    }




                    // The recipient ID must encode to two code page 932 bytes and be two
                    // characters long, so only two single-byte characters pass. "AB" passes; "あ"
                    // (two bytes, one character) and "ABC" fail. It must also appear in al_ID, and
                    // every data record of that class must have w_attr "C1".
                    if (l.st_対象者ID != "")
                    {
                        list = Encoding.GetEncoding(932).GetBytes(l.st_対象者ID);
                        if (list.GetLength(0) != 2 || l.st_対象者ID.Length != 2)
                        {
                            l.st_ERR = "対象者IDが2桁以外です。" + l.st_KEY;
                            return;
                        }
                        for (i = 0; i < l.al_ID.Count; i++)
                        {
                            if (((INP_MANAGE)l.al_ID[i]).ID == l.st_対象者ID) break;
                            if (i == l.al_ID.Count - 1)
                            {
                                l.st_ERR = "対象者IDが設定されていませせん。";
                                return;
                            }
                        }
                        foreach (INP_DATA jj in l.al_DATA)
                        {
                            if (jj.data_class == l.st_対象者ID && jj.w_attr != "C1")
                            {
                                l.st_ERR = "対象者IDのデータが他のフォーマットで格納されています。";
                                return;
                            }
                        }
                    }

                    // The supporter ID gets the same checks, and it must also differ from the
                    // recipient ID.
                    if (l.st_支援者ID != "")
                    {
                        if (l.st_対象者ID == l.st_支援者ID)
                        {
                            l.st_ERR = "支援者IDと対象者IDが一致しています。";
                            return;
                        }
                        list = Encoding.GetEncoding(932).GetBytes(l.st_支援者ID);
                        if (list.GetLength(0) != 2 || l.st_支援者ID.Length != 2)
                        {
                            l.st_ERR = "支援者IDが2桁以外です。" + l.st_支援者ID;
                            return;
                        }
                        for (i = 0; i < l.al_ID.Count; i++)
                        {
                            if (((INP_MANAGE)l.al_ID[i]).ID == l.st_支援者ID) break;
                            if (i == l.al_ID.Count - 1)
                            {
                                l.st_ERR = "支援者IDが設定されていませせん。";
                                return;
                            }
                        }
                        foreach (INP_DATA jj in l.al_DATA)
                        {
                            if (jj.data_class == l.st_支援者ID && jj.w_attr != "C1")
                            {
                                l.st_ERR = "支援者IDのデータが他のフォーマットで格納されています。";
                                return;
                            }
                        }
                    }

                    // st_業務 comes from the INI and must be non-empty.
                    if (l.st_業務 == "")
                    {
                        l.st_ERR = "業務が設定されていません。";
                        return;
                    }

                    if (l.st_助け合いID != "")
                    {
                        // The mutual-aid IDs are split into a list of their own: the split clears
                        // its list, and al_助け合いID also holds the supporter, recipient and
                        // coordinator IDs.
                        System.Collections.ArrayList al_助け合い = new System.Collections.ArrayList();
                        // Each mutual-aid ID follows the same two-character rule, and every record
                        // of those classes must have w_attr "C2".
                        Sep_String_to_Array(l.st_助け合いID, al_助け合い);
                        foreach (string s004 in al_助け合い)
                        {
                            list = Encoding.GetEncoding(932).GetBytes(s004);
                            if (list.GetLength(0) != 2 || s004.Length != 2)
                            {
                                l.st_ERR = "助け合いIDが2桁以外です。" + l.st_助け合いID;
                                return;
                            }
                            foreach (INP_DATA jj in l.al_DATA)
                            {
                                if (jj.data_class == s004 && jj.w_attr != "C2")
                                {
                                    l.st_ERR = "助け合いIDのデータが他のフォーマットで格納されています。";
                                    return;
                                }
                            }
                        }
                    }





                    // For each C1 record, a non-empty TEXT at index 13 of al_name names a file. A
                    // value without a backslash is a relative name looked up in al_Files. A value
                    // with one is used as a full path if File.Exists. A missing file brings up
                    // OK/Cancel, and Cancel ends the load.
                    foreach (INP_DATA jj in l.al_DATA)
                    {
                        if (jj.w_attr == "C1")
                        {

                            t = (TEXT)jj.al_name[13];
                            if (t.VALUE != "")
                            {

                                // "photo.jpg" takes the relative branch, while "C:\img\photo.jpg"
                                // takes the absolute one.
                                k = t.VALUE.IndexOf("\\");
                                if (k == -1)
                                {
                                    if (l.al_DIRECTORY.Count == 0)
                                    {
                                        ret = MessageBox.Show("相対指定の為のディレクトリィが設定されていません(" + t.VALUE + ")", "警告",
                                                      MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                        if (ret == DialogResult.Cancel)
                                        {
                                            l.st_ERR = "中止要求されました。";
                                            return;
                                        }
                                    }
                                    if (l.al_Files.Count == 0)  //20140522
                                    {
                                        ret = MessageBox.Show("相対指定のファイルが存在しません(" + t.VALUE + ")", "警告",
                                                      MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                        if (ret == DialogResult.Cancel)
                                        {
                                            l.st_ERR = "中止要求されました。";
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // The match ignores case. Only the entry right after the
                                        // match is checked for a duplicate, and there the names
                                        // must also match in case. A duplicate whose extension is
                                        // ".exe" is accepted without a warning. When the loop
                                        // reaches the last index without a match, the not-found
                                        // warning is shown.
                                        for (i = 0; i < l.al_Files.Count; i++)  //20140522
                                        {
                                            f = (FILE)l.al_Files[i];
                                            if (f.FileName.ToLower() == t.VALUE.ToLower())
                                            {
                                                jj.file_name = f.Full_Path;
                                                if (i + 1 == l.al_Files.Count)
                                                {
                                                    break;
                                                }
                                                FILE f1 = (FILE)l.al_Files[i + 1];
                                                if (f.FileName == f1.FileName
                                                    && Path.GetExtension(f.FileName) != ".exe")
                                                {
                                                    ret = MessageBox.Show("相対指定のファイル(" + t.VALUE + "が複数存在します。", "警告",
                                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                                    if (ret == DialogResult.Cancel)
                                                    {
                                                        l.st_ERR = "中止要求されました。";
                                                        return;
                                                    }
                                                }
                                                break;
                                            }
                                            if (i == l.al_Files.Count - 1)
                                            {
                                                ret = MessageBox.Show("相対指定のファイルが存在しません(" + t.VALUE + ")", "警告",
                                                      MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                                if (ret == DialogResult.Cancel)
                                                {
                                                    l.st_ERR = "中止要求されました。";
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (File.Exists(t.VALUE))  //20140522
                                {
                                    jj.file_name = t.VALUE;
                                }
                                else
                                {
                                    ret = MessageBox.Show("絶対指定のファイルが存在しません(" + t.VALUE + ")", "警告",
                                                      MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                    if (ret == DialogResult.Cancel)
                                    {
                                        l.st_ERR = "中止要求されました。";
                                        return;
                                    }
                                }
                                //拡張子が画像の場合の処理---------
                                st_list = Path.GetExtension(jj.file_name);
                                if (!String.IsNullOrEmpty(st_list))
                                {
                                    if (IS_画像拡張子(st_list.Substring(1)))
                                    {
                                        // new Bitmap copies the image read by Image.FromFile into
                                        // jj.image, and the thumbnail is taken from that copy.
                                        jj.image = new Bitmap(Image.FromFile(jj.file_name));
                                        jj.image_44 = jj.image.GetThumbnailImage(44, 44, null, IntPtr.Zero);
                                    }
                                }
                                //-----------
                            }
                        }
                    }

                    // Each Excel display ID follows the two-character rule and must appear in
                    // al_ID. After that, any result other than -1 from エクセルプロセス取得 shows a warning
                    // asking to close Excel, and loading still completes.
                    if (l.al_EXCEL表示.Count > 0)
                    {
                        foreach (参照 s in l.al_EXCEL表示)
                        {
                            list = Encoding.GetEncoding(932).GetBytes(s.st_参照ID);
                            if (list.GetLength(0) != 2 || s.st_参照ID.Length != 2)
                            {
                                l.st_ERR = "EXCEL表示IDが2桁以外です。" + s.st_参照ID;
                                return;
                            }
                            for (i = 0; i < l.al_ID.Count; i++)
                            {
                                if (((INP_MANAGE)l.al_ID[i]).ID == s.st_参照ID) break;
                                if (i == l.al_ID.Count - 1)
                                {
                                    l.st_ERR = "EXCEL表示IDが設定されていませせん。";
                                    return;
                                }
                            }
                        }
                        i = エクセルプロセス取得();
                        if (i != -1)
                        {
                            MessageBox.Show("動作中のEXCELアプリを終了して下さい。", "警告");
                        }
                    }
                }
                catch (Exception e)
                {
                    // Unlike the first stage, this catch has no return. It is the last statement,
                    // so the method ends here either way.
                    l.st_ERR += "INITIAL-2 " + e;
                }
            }
        }
    }
}
