/*
 * Starts the program: it checks the registry for a .NET Framework v2 entry, fills the object from
 * L.GetInstance with a settings path, era start dates and the next year, and then reads the start
 * and menu files before it runs the main form. GET_MENU reports problems only through lib.st_ERR.
 * Main clears that field first and checks it afterward. When start entries exist, a selection
 * dialog runs before INITIAL. After the form closes, Main releases the mutex and the COM object
 * and ends the process whose ID is held in lib.i_エクセルID.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;//Framework version
using System.Management;

namespace sydaVia
{
    public static partial class Program
    {
        /// <summary>
        /// These are index values for GetSystemMetrics, which is declared below: screen width,
        /// screen height, vertical scroll bar width and horizontal scroll bar height.
        /// </summary>
        public const int SM_CXSCREEN = 0;
        public const int SM_CYSCREEN = 1;
        public const int SM_CXVSCROLL = 2;
        public const int SM_CYHSCROLL = 3;
        /// <summary>
        /// This is the limit on start-menu entries in GET_MENU. PASSWORD lines do not count toward
        /// it, so an eleventh non-password entry sets an error.
        /// </summary>
        public const int 対象変位 = 10;
        public const int INT_SECTOR = 512;
        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            L lib = L.GetInstance();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The whole path, including the startup directory, is lowercased before it is stored.
            lib.s017 = System.Windows.Forms.Application.StartupPath + @"\Files\INI_FILE";
            lib.s017 = lib.s017.ToLower();
            RegistryKey regKey;
            regKey = Microsoft.Win32.Registry.LocalMachine;
            regKey = regKey.OpenSubKey(@"Software\Microsoft\.NETFramework");
            if (regKey == null)
            {
                System.Windows.Forms.MessageBox.Show("Frameworkがインストールされていません。");
                return;
            }
            string[] subkeyNames;
            subkeyNames = regKey.GetSubKeyNames();
            // The counter reaches subkeyNames.Length only when the last subkey is checked without
            // a match. A subkey whose name begins with "v2", such as "v2.0.50727", breaks out of
            // the loop before the message is shown.
            int i = 0;
            foreach (string subkey in subkeyNames)
            {
                if (subkey.Substring(0, 2) == "v2")
                {
                    break;
                }
                if (++i == subkeyNames.Length)
                {
                    System.Windows.Forms.MessageBox.Show("Framework2.0がインストールされていません。");
                    return ;
                }
            }
            regKey.Close();
            //明治、大正、昭和、平成 開始日
            lib.明治開始.YEAR = 1868;
            lib.明治開始.MONTH = 1;
            lib.明治開始.DAY = 1;
            lib.明治開始.b_初期 = true;
            lib.明治開始.ABS_SECOND();
            lib.大正開始.YEAR = 1912;
            lib.大正開始.MONTH = 7;
            lib.大正開始.DAY = 30;
            lib.大正開始.b_初期 = true;
            lib.大正開始.ABS_SECOND();
            lib.昭和開始.YEAR = 1926;
            lib.昭和開始.MONTH = 12;
            lib.昭和開始.DAY = 25;
            lib.昭和開始.b_初期 = true;
            lib.昭和開始.ABS_SECOND();
            lib.平成開始.YEAR = 1989;
            lib.平成開始.MONTH = 1;
            lib.平成開始.DAY = 8;
            lib.平成開始.b_初期 = true;
            lib.平成開始.ABS_SECOND();
            lib.明治開始.b_初期 = false;
            lib.明治開始.ABS_SECOND();
            lib.大正開始.b_初期 = false;
            lib.大正開始.ABS_SECOND();
            lib.昭和開始.b_初期 = false;
            lib.昭和開始.ABS_SECOND();
            lib.平成開始.b_初期 = false;
            lib.平成開始.ABS_SECOND();
            // The current year is formatted as four digits and parsed back, so a run in 2024
            // stores 2025.
            lib.i_翌年 = Int32.Parse(System.DateTime.Now.ToString("yyyy")) + 1;

            // The field is cleared here because GET_MENU returns early without setting it when the
            // start or menu file is absent. That case counts as success.
            lib.st_ERR = "";
            GET_MENU();
            if ( lib.st_ERR != "" )
            {
                System.Windows.Forms.MessageBox.Show(lib.st_ERR, lib.s001);
                return;
            }
            if (lib.al_スタートメニュー.Count > 0)
            {
                メニュー選択();
                // GET_MENU reset i_スタートメニュー to -1. If it is still -1 after the dialog closes, the
                // program exits without running INITIAL.
                if (lib.i_スタートメニュー == -1)
                {
                    return;
                }
            }

            INITIAL();
            if (lib.b_stop) return;
            if (lib.st_ERR != "")
            {
                System.Windows.Forms.MessageBox.Show(lib.st_ERR, lib.s001);
                return;
            }
            System.Windows.Forms.Application.Run(new sydaVia());
            // This runs only after Application.Run returns, when the main form has closed.
            lib.mutex.ReleaseMutex();
            if (lib.objApp != null)
            {
                Marshal.ReleaseComObject(lib.objApp);
                lib.objApp = null;
            }
            // The process list is scanned first because Process.GetProcessById throws when no
            // process has the given ID. A process that has already exited is therefore skipped
            // without an error.
            foreach (Process p in Process.GetProcesses())
            {
                if (p.Id == lib.i_エクセルID)
                {
                    Process killProcess = Process.GetProcessById(lib.i_エクセルID);

                    // プロセス終了
                    killProcess.Kill();
                    break;
                }
            }
        }

        /// <summary>
        /// プロジェクトメニュー
        /// </summary>
        public static void GET_MENU()
        {
            // This method reads two files found among lib.al_Files. The start file yields up to 10
            // START_MENU entries plus PASSWORD values. The menu file yields flags and up to 51
            // メニュー明細 entries in lib.s_メニュー. Any malformed line sets lib.st_ERR and returns at
            // once, which leaves the entries read so far in place.
            int pt;
            string st明細;
            string st1 = "";
            string st2;
            byte[] EncodedCode2;
            System.IO.FileInfo fi;
            System.IO.FileStream stream;
            System.IO.StreamReader reader1;
            START_MENU sm;
            FILE file;

            INIFile ini = new INIFile();
            L lib = L.GetInstance();
            lib.al_Files.Clear();
            // After this call, lib.al_Files is searched by file name. The match against s015 and
            // s014 is case-insensitive because only the candidate name is lowercased, so those
            // fields are compared as stored.
            Get_Files(System.Windows.Forms.Application.StartupPath);
            lib.al_スタートメニュー.Clear();
            lib.i_スタートメニュー = -1;
            foreach (FILE ff in lib.al_Files)
            {
                if (ff.FileName.ToLower() == lib.s015)
                {
                    lib.b_auturun = true;
                    break;
                }
            }
            file = null;
            foreach (FILE ff in lib.al_Files)
            {
                if (ff.FileName.ToLower() == lib.s014)
                {
                    file = new FILE();
                    file.copy(ff);
                    break;
                }
            }
            // Without the start file there are no start entries, and the menu file is not read
            // either.
            if (file == null)
            {
                return;
            }
            //スタートメニュー
            stream = new System.IO.FileStream(file.Full_Path, System.IO.FileMode.Open,
                                                                      System.IO.FileAccess.Read);
            // Both files are decoded with code page 932.
            reader1 = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding(932));
            while ((st明細 = reader1.ReadLine()) != null)
            {
                if (st明細 == "")
                {
                    continue;
                }
                pt = st明細.IndexOf("=");
                if ( pt == -1 )
                {
                    lib.st_ERR = "start File (=) エラー";
                    return;
                }
                // PASSWORD lines are only collected. They are checked before the count limit, so
                // any number of them is accepted.
                if ( st明細.Substring( 0 , pt ) == "PASSWORD" )
                {
                    lib.al_PW.Add( st明細.Substring( pt + 1 ) );
                    continue;
                }
                if ( lib.al_スタートメニュー.Count >= 対象変位 )
                {
                    lib.st_ERR = "start File 件数(10) エラー";
                    return;
                }
                sm = new START_MENU();
                sm.名称 = st明細.Substring(0, pt);
                st明細 = st明細.Substring(pt + 1);
                // The double negation means "the value begins with a dot". Only then is it
                // resolved against the start file's directory, file.Path. Other values are used as
                // written.
                if (st明細.Length >= 1 && !(st明細.Substring(0, 1) != "."))
                {
                    string s;
                    s = file.Path;
                    st1 = st明細;
                    // Each leading "..\" that is followed by another "." removes one directory
                    // from s. The loop stops at the drive root (separator index 2 or less), and
                    // any remaining "..\." falls back to the root. Example: with s "C:\a\b" and
                    // the value "..\..\x", the loop makes s "C:\a" and st1 "..\x". The next branch
                    // finds the separator at index 2 and yields "C:\x".
                    while (st1.Length >= 4 && (st1.Substring(0, 4) == @"..\." || st1.Substring(0, 4) == "../."))
                    {
                        pt = s.LastIndexOf("\\");
                        if (pt <= 2) break;
                        s = s.Substring(0, pt);
                        st1 = st1.Substring(3);
                    }
                    if (st1.Length >= 4 && (st1.Substring(0, 4) == @"..\." || st1.Substring(0, 4) == "../."))
                    {
                        st明細 = s.Substring(0, 3) + st1.Substring(3);
                    }
                    else if (st1.Length >= 3 && (st1.Substring(0, 3) == @"..\" || st1.Substring(0, 3) == "../"))
                    {
                        pt = s.LastIndexOf("\\");
                        if (pt > 2)
                        {
                            st明細 = s.Substring(0, pt + 1) + st1.Substring(3);
                        }
                        else
                        {
                            st明細 = s.Substring(0, 3) + st1.Substring(3);
                        }
                    }
                    else if (st1 == "." || st1 == "./" || st1 == @".\")
                    {
                        st明細 = s;
                    }
                    else if (st1.Length >= 2 && (st1.Substring(0, 2) == @".\" || st1.Substring(0, 2) == "./"))
                    {
                        st明細 = s + "\\" + st1.Substring(2);
                    }
                    else
                    {
                        st明細 = s + "\\" + st1;
                    }
                }
                // Every entry gets ".ini" appended and must name an existing file, so "C:\x" must
                // exist as "C:\x.ini".
                sm.パス = st明細 + ".ini";
                fi = new System.IO.FileInfo(sm.パス);
                if (!fi.Exists) 
                {
                    lib.st_ERR = "start File ini_File(" + sm.パス + ") エラー";
                    return;
                }
                lib.al_スタートメニュー.Add(sm);
            }
            reader1.Close();
            stream.Close();
            lib.s_メニュー.f_メニュー = null;
            foreach (FILE ff in lib.al_Files)
            {
                // Unlike the earlier searches, this comparison is case-sensitive, because the file
                // name is not lowercased.
                if (ff.FileName == lib.s016)
                {
                    lib.s_メニュー.f_メニュー = new FILE();
                    lib.s_メニュー.f_メニュー.copy(ff);
                    break;
                }
            }
            if (lib.s_メニュー.f_メニュー == null)
            {
                return;
            }
            stream = new System.IO.FileStream(lib.s_メニュー.f_メニュー.Full_Path, System.IO.FileMode.Open,
                                                                      System.IO.FileAccess.Read);
            reader1 = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding(932));
            メニュー明細 met;
            while ((st明細 = reader1.ReadLine()) != null)
            {
                if (st明細 == "")
                {
                    continue;
                }

                pt = st明細.IndexOf("=");
                if (pt == -1)
                {
                    lib.st_ERR = "menu File (=) エラー" + st明細;
                    return;
                }
                // Any value other than 実行 turns individual start off. Keys that match no branch in
                // this chain are ignored without an error.
                if (st明細.Substring(0, pt) == "個別起動")
                {
                    if (st明細.Substring(pt + 1) == "実行")
                    {
                        lib.s_メニュー.b_個別起動 = true;
                    }
                    else
                    {
                        lib.s_メニュー.b_個別起動 = false;
                    }
                }
                else if (st明細.Substring(0, pt) == "IDエラー")
                {
                    if (st明細.Substring(pt + 1) == "SKIP")
                        lib.s_メニュー.b_IDエラー = true;
                    else
                        lib.s_メニュー.b_IDエラー = false;
                    continue;
                }
                else if (st明細.Substring(0, pt) == "メニュー")
                {
                    st2 = st明細.Substring(pt + 1);
                    met = new メニュー明細();
                    // The value goes through ini.CHECK_STRING three times with successive label
                    // pairs, and st1 supplies the program kind, the ID and the heading in turn. A
                    // false return ends reading without setting st_ERR here.
                    if (!ini.CHECK_STRING(ref st2, ref st1, "プログラム", "ID"))
                    {
                        return;
                    }
                    // The kinds map to 1 and 2 for input and change, and to 11 and 12 for their 背景
                    // counterparts. Any other text is an error.
                    switch (st1)
                    {
                        case "データ入力":
                            met.KIND = 1;
                            break;
                        case "データ変更":
                            met.KIND = 2;
                            break;
                        case "背景入力":
                            met.KIND = 11;
                            break;
                        case "背景変更":
                            met.KIND = 12;
                            break;
                        default:
                            lib.st_ERR = "menu File メニュー エラー =" + st明細;
                            return;
                    }
                    if (!ini.CHECK_STRING(ref st2, ref st1, "ID", "見出し"))
                    {
                        return;
                    }
                    met.ID = st1;
                    EncodedCode2 = System.Text.Encoding.GetEncoding(932).GetBytes(met.ID);
                    // The ID must take exactly two bytes in code page 932. For example, "01" (two
                    // single-byte characters) passes, as does one full-width character. "1" or
                    // "001" fail.
                    if (EncodedCode2.GetLength(0) != 2)
                    {
                        lib.st_ERR = "menu File メニューIDが2桁以外:" + st明細;
                        return;
                    }
                    if (!ini.CHECK_STRING(ref st2, ref st1, "見出し", ""))
                    {
                        return;
                    }
                    met.見出し = st1;
                    if (met.見出し == "")
                    {
                        lib.st_ERR = "menu File メニュー見出し無し:" + st明細;
                        return;
                    }
                    // The check runs before the add, so the 52nd entry is rejected and the list
                    // holds at most 51.
                    if (lib.s_メニュー.al_メニュー.Count >= 51)
                    {
                        lib.st_ERR = "menu File 個別起動件数が\u300051 を超えました。" + st明細;
                        return;
                    }
                    lib.s_メニュー.al_メニュー.Add(met);
                }
                else if (st明細.Substring(0, pt) == "業務")
                {
                    // For this flag and the four below it, only the exact value 非表示 hides the
                    // menu. Any other value, including an empty one, shows it.
                    if (st明細.Substring(pt + 1) == "非表示")
                    {
                        lib.s_メニュー.b_業務メニュー = false;
                    }
                    else
                    {
                        lib.s_メニュー.b_業務メニュー = true;
                    }
                }
                else if (st明細.Substring(0, pt) == "印刷")
                {
                    if (st明細.Substring(pt + 1) == "非表示")
                    {
                        lib.s_メニュー.b_印刷メニュー = false;
                    }
                    else
                    {
                        lib.s_メニュー.b_印刷メニュー = true;
                    }
                }
                else if (st明細.Substring(0, pt) == "データ入力")
                {
                    if (st明細.Substring(pt + 1) == "非表示")
                    {
                        lib.s_メニュー.b_データ入力メニュー = false;
                    }
                    else
                    {
                        lib.s_メニュー.b_データ入力メニュー = true;
                    }
                }
                else if (st明細.Substring(0, pt) == "データ変更")
                {
                    if (st明細.Substring(pt + 1) == "非表示")
                    {
                        lib.s_メニュー.b_データ変更メニュー = false;
                    }
                    else
                    {
                        lib.s_メニュー.b_データ変更メニュー = true;
                    }
                }
                else if (st明細.Substring(0, pt) == "背景入力")
                {
                    if (st明細.Substring(pt + 1) == "非表示")
                    {
                        lib.s_メニュー.b_背景入力メニュー = false;
                    }
                    else
                    {
                        lib.s_メニュー.b_背景入力メニュー = true;
                    }
                }
                else if (st明細.Substring(0, pt) == "背景変更")
                {
                    if (st明細.Substring(pt + 1) == "非表示")
                    {
                        lib.s_メニュー.b_背景変更メニュー = false;
                    }
                    else
                    {
                        lib.s_メニュー.b_背景変更メニュー = true;
                    }
                }
            }
            reader1.Close();
            stream.Close();
        }

        #region メニュー項目選択
        public static void メニュー選択()
        {
            // The dialog is modal, so Main continues only after it closes. Main then reads
            // lib.i_スタートメニュー.
            menu m = new menu();
            m.ShowDialog();
        }
        #endregion
    }
}
