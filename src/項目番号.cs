/*
 * Static lookup tables map item names to integer item numbers. 全項目 is the full table, and the
 * smaller dictionaries are named groupings that mostly repeat pairs from it, so one item can
 * belong to several groups. For example, 新来者名簿_処理 (44) is in both 主要項目 and 補助画面, and インテーク処理 (60)
 * is in both ケースファイル関連 and アセスメント関連. Nothing is computed here; the tables are built once by the
 * static initializer and other code reads them by name.
 */
using System.Collections.Generic;

using System.Windows.Forms;

internal class 項目番号
{
    /// <summary>
    /// Keys must be unique, because a duplicate key makes the type initializer throw the first time
    /// the class is used. The numbers are not in order, and 3 to 6, 38 and 89 never appear, so
    /// callers should look up by name rather than assume a continuous range. The 福祉データベースソフト
    /// entries run from 90 to 112, so suffix n maps to n + 89: 福祉データベースソフト5 gives 94.
    /// </summary>
    internal static Dictionary<string, int> 全項目 = new Dictionary<string, int> {          { "対象者", 1 }, { "職員・支援者", 2 },
                                                                                      { "１階", 7 },  { "２階", 8 },  { "３階", 9 },  { "４階", 10 },  { "５階", 11 }, { "６階", 12 }, { "戸建", 13 }, { "ビットマップ", 14 }, 
                                                                                      { "背景", 15 }, { "居室タイル", 23 }, { "入力欄タイル", 24 }, { "居室文字", 16 }, { "文字", 25 }, { "移動拠点", 17 },
                                                                                      { "エリア", 18 },  { "連絡窓口", 21 }, { "地域社会", 19 }, { "コース", 20 }, { "凡例", 27 },
                                                                                      { "予定", 28 },  { "予定表記", 29 }, { "暮らしの情報", 30 }, { "暮らしの情報表記", 31 },
                                                                                      { "アセスメント区分", 32 }, { "アセスメント区分フラグ", 33 }, { "アセスメント内容", 36 },
                                                                                      { "生活支障行動", 34 }, { "生活支障行動記録", 35 }, { "ブリッジ関連", 26 }, { "一括置換", 37 },
                                                                                      { "エフ横比較", 40 }, { "類似居室", 39 }, { "新来者名簿_プリント", 41 },
                                                                                      { "新来者名簿_受付事項", 42 }, { "新来者名簿_受付場所", 43 }, { "新来者名簿_処理", 44 },
                                                                                      { "２１２３介護認定調査票_プリント", 45 }, { "１２１３時間セット", 46 },
                                                                                      { "スタッフ記録_支援種別", 47 }, { "コースメンバー", 48 }, { "スタッフ記録支援時間", 49 },
                                                                                      { "エリアステージ表", 22 }, { "エリアステージ表示職員", 50 }, { "エリアステージ転居対象者", 51 },
                                                                                      { "図表枠設定表示リスト_リスト", 52 }, { "個人別対策", 53 }, { "こんな時は手助けしております_選択股",54 },
                                                                                      { "スケジュール", 55 }, { "スケジュール比較駒", 62 },
                                                                                      { "常時虐待リスク", 56 }, { "常時虐待リスク比較駒", 57 }, { "個別ケアケ班、対応原則の同文検索", 58 },
                                                                                      { "福祉ケースファイル", 59 }, { "インテーク処理", 60 }, { "インテーク処理支援者一覧", 61 },
                                                                                      { "アセスメント", 63 }, { "虐待リスク判定会議等", 64 }, { "アセスメント比較駒", 65 }, { "テンプレート駒", 66 },
                                                                                      { "福祉環境マップの表示項目", 67 }, { "転居者受付処理", 68 }, { "福祉", 69 }, { "福祉駒駒", 70 },
                                                                                      { "野帳作図", 71 }, { "同居者", 72 }, { "介護認定", 73 }, { "職員転出入処理", 74 }, { "介護認定常時表示駒",75 },
                                                                                      { "日時選択",76 }, { "福祉ケースファイル_所要時刻", 77 }, { "単回支援者編集表", 78 }, { "支援時間帯駒", 79 },
                                                                                      { "個人予定管理表", 80 }, { "コース以外の職員表示駒", 81 }, { "支援者選択", 82 }, { "記録の時間帯、同一記録の支援者数一覧", 83 }, 
                                                                                      { "支援者予定管理表駒", 84 }, { "暮らしの情報・共同記録共通同文検索", 85 }, { "福祉インデックス", 86 }, { "福祉インデックス駒", 87 },
                                                                                      { "福祉共通処理", 88 }, { "福祉データベースソフト1", 90 }, { "福祉データベースソフト2", 91 }, { "福祉データベースソフト3", 92 },
                                                                                      { "福祉データベースソフト4", 93 }, { "福祉データベースソフト5", 94 }, { "福祉データベースソフト6", 95 }, { "福祉データベースソフト7", 96 },
                                                                                      { "福祉データベースソフト8", 97 }, { "福祉データベースソフト9", 98 }, { "福祉データベースソフト10", 99 }, { "福祉データベースソフト11", 100 },
                                                                                      { "福祉データベースソフト12", 101 }, { "福祉データベースソフト13", 102 }, { "福祉データベースソフト14", 103 }, { "福祉データベースソフト15", 104 },
                                                                                      { "福祉データベースソフト16", 105 }, { "福祉データベースソフト17", 106 }, { "福祉データベースソフト18", 107 }, { "福祉データベースソフト19", 108 },
                                                                                      { "福祉データベースソフト20", 109 }, { "福祉データベースソフト21", 110 }, { "福祉データベースソフト22", 111 }, { "福祉データベースソフト23", 112 },
                                                                                      { "福祉デジタルファイル", 113 }, { "画面遷移", 114 }, { "P・医・薬", 115 }
                                                                                   };
    /// <summary>
    /// Two-entry subsets that use the same numbers as 全項目: 59 and 60 here, 63 and 64 in 判定会議関連.
    /// </summary>
    internal static Dictionary<string, int> ケースファイル関連 = new Dictionary<string, int> { { "福祉ケースファイル", 59 }, { "インテーク処理", 60 } };
    internal static Dictionary<string, int> 判定会議関連 = new Dictionary<string, int> { { "アセスメント", 63 }, { "虐待リスク判定会議等", 64 } };
    /// <summary>
    /// Numbers 47 to 50, matching 全項目. 48 and 50 also appear in other groups below.
    /// </summary>
    internal static Dictionary<string, int> スタッフ記録関連 = new Dictionary<string, int> { { "スタッフ記録_支援種別", 47 }, { "コースメンバー", 48 }, { "スタッフ記録支援時間", 49 }, { "エリアステージ表示職員", 50 } };
    /// <summary>
    /// Every pair here matches 全項目. Code that enumerates it should not rely on the listed order,
    /// because Dictionary does not guarantee enumeration order.
    /// </summary>
    internal static Dictionary<string, int> 主要項目 = new Dictionary<string, int> {                                                                                                                                            { "コース", 20 }, { "エリアステージ表", 22 },
                                                                                   { "１階", 7 }, { "２階", 8 }, { "３階", 9 }, { "４階", 10 }, { "５階", 11 }, { "６階", 12 }, { "戸建", 13 },
                                                                                   { "新来者名簿_プリント", 41 }, { "新来者名簿_受付事項", 42 }, { "新来者名簿_受付場所", 43 }, { "新来者名簿_処理", 44 },
                                                                                   { "２１２３介護認定調査票_プリント", 45 }, { "アセスメント", 63 }, { "コースメンバー", 48 }, { "対象者", 1 }, { "エリア", 18 },
                                                                                   { "連絡窓口", 21 }, { "地域社会", 19 }, { "移動拠点", 17 }, { "スケジュール", 55 }, { "個人別対策", 53 }, { "介護認定", 73 },
                                                                                   { "野帳作図", 71 }, { "同居者", 72 }, { "P・医・薬", 115 }
                                                                                 };
    /// <summary>
    /// "職員" maps to 2, but 全項目 stores 2 under "職員・支援者", so looking up "職員" in 全項目 finds no entry.
    /// The other five pairs match 全項目.
    /// </summary>
    internal static Dictionary<string, int> 職員関連 = new Dictionary<string, int> { { "職員", 2 }, { "支援者選択", 82 }, { "エリアステージ表示職員", 50 }, { "コースメンバー", 48 }, { "スタッフ記録_支援種別", 47 }, { "支援者予定管理表駒", 84 } };
    /// <summary>
    /// Numbers 30, 31 and 85, the same as in 全項目.
    /// </summary>
    internal static Dictionary<string, int> 暮らしの情報関連 = new Dictionary<string, int> { { "暮らしの情報", 30 }, { "暮らしの情報表記", 31 }, { "暮らしの情報・共同記録共通同文検索", 85 } };
    /// <summary>
    /// Includes 日時選択 (76), the name of the date dialog form. Every pair matches 全項目. 42, 44 and 45
    /// are also listed in 主要項目.
    /// </summary>
    internal static Dictionary<string, int> 補助画面 = new Dictionary<string, int> { { "コース以外の職員表示駒", 81 }, { "日時選択", 76 }, { "記録の時間帯、同一記録の支援者数一覧", 83 }, 
                                                                                     { "個別ケアケ班、対応原則の同文検索", 58 }, { "単回支援者編集表", 78 }, {  "転居者受付処理", 68 }, {  "職員転出入処理", 74 }, {  "新来者名簿_受付事項", 42 }, {  "常時虐待リスク", 56 },
                                                                                     { "新来者名簿_処理", 44 }, { "生活支障行動記録", 35 }, { "アセスメント内容", 36}, { "福祉ケースファイル_所要時刻", 77 }, { "図表枠設定表示リスト_リスト", 52 },
                                                                                     { "１２１３時間セット", 46 }, { "アセスメント区分", 32 }, { "アセスメント区分フラグ", 33 }, { "入力欄タイル", 24 }, { "こんな時は手助けしております_選択股", 54 },
                                                                                     { "インテーク処理支援者一覧", 61 }, { "エリアステージ転居対象者", 51 }, { "２１２３介護認定調査票_プリント", 45 }
                                                                                   };
    /// <summary>
    /// Numbers 20 and 50; 50 is shared with 職員関連 and スタッフ記録関連.
    /// </summary>
    internal static Dictionary<string, int> コース関連 = new Dictionary<string, int> { { "コース", 20 }, { "エリアステージ表示職員", 50 } };
    /// <summary>
    /// "連絡" maps to 21, the number 全項目 stores under "連絡窓口", so a name lookup in one table does not
    /// match the other.
    /// </summary>
    internal static Dictionary<string, int> 連絡関連 = new Dictionary<string, int> { { "連絡", 21 } };
    /// <summary>
    /// Numbers 48 and 22, the same pairs as in 全項目 and 主要項目.
    /// </summary>
    internal static Dictionary<string, int> コースメンバー関連 = new Dictionary<string, int> { { "コースメンバー", 48 }, { "エリアステージ表", 22 } };
    internal static Dictionary<string, int> 個人別対策関連 = new Dictionary<string, int> { { "個人別対策", 53 } };
    /// <summary>
    /// Numbers 63, 64 and 60; the first two are also in 判定会議関連 and 60 is also in ケースファイル関連.
    /// </summary>
    internal static Dictionary<string, int> アセスメント関連 = new Dictionary<string, int> { { "アセスメント", 63 }, { "虐待リスク判定会議等", 64 }, { "インテーク処理", 60 } };
}
