/*
 * Builds the map window's trackbars, picture panel, status bar, two toolbars and context menu, and
 * points duplicate menu entries at shared handlers.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Security.AccessControl;      //SetAccessControl
using System.Security.Principal;          //WindowsPrincipal

namespace sydaVia
{
    public partial class sydaVia : Form
    {
        /// <summary>
        /// Layout stays suspended until every item is added; the numbered TSMI_0–TSMI_50 items
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sydaVia));
            this.縮尺TB = new System.Windows.Forms.TrackBar();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.画面P = new System.Windows.Forms.Panel();
            this.画面PB = new System.Windows.Forms.PictureBox();
            this.サブメニューMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.サブ終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ保存メニュー = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ新規保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ印刷ヘッダーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブページ設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ印刷規定プレビューTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator66 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ印刷規定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ印刷プレビューToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ印刷明細ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.ハードコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブHCページ設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブHC印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.サブハードコピー印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ印刷表示方法MI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブパターン登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブパターン選択MI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ都市別データ表示条件設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ入力データ表示条件設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ印刷情報設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.サブアイコン登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ絵文字登録MI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブデータ件数TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブID表示TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator50 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ表示印刷方法MI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ表示日時指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ縮尺指定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ透過率変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ座標表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator51 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ画像透過TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ入力TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブデータ入力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブテキスト入力TSM = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ基点表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ表入力 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ背景入力 = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ背景変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ背景塗潰しTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ背景一括削除指定toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.背景一括削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator48 = new System.Windows.Forms.ToolStripSeparator();
            this.サブスクロール抑止TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブFOCUS移動TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブカーソル無変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ拡張TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブテキスト変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ線変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ位置変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ住宅塗潰しTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator63 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ移動TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブデータ複写TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブふれ合い登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ一括削除TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ整列TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.pngファイル作成TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
            this.サブ検索ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator65 = new System.Windows.Forms.ToolStripSeparator();
            this.サブUNDOTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブREDOTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.サブヘルプヘッダTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブヘルプTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブバージョン情報TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.日時L = new System.Windows.Forms.ToolStripStatusLabel();
            this.スケールL = new System.Windows.Forms.ToolStripStatusLabel();
            this.ステータスL = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.KEYL = new System.Windows.Forms.ToolStripStatusLabel();
            this.助け合いマップTSSL = new System.Windows.Forms.ToolStripStatusLabel();
            this.メニューTS = new System.Windows.Forms.ToolStrip();
            this.終了L = new System.Windows.Forms.ToolStripLabel();
            this.UNDOL = new System.Windows.Forms.ToolStripLabel();
            this.REDOL = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.保存TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.保存TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.新規保存TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.印刷TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.印刷サブヘッダーTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ページ設定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷規定プレビューTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷規定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator67 = new System.Windows.Forms.ToolStripSeparator();
            this.印刷プレビューTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.ハードコピーTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.HCページ設定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.HC印刷プレビューTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ハードコピー印刷TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.表示印刷方法TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.設定TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.パターン登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.パターン選択TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.背景データ表示条件設定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.入力データ表示条件設定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷情報設定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.アイコン登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.絵文字登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.表示TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.データ件数TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ID表示TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator49 = new System.Windows.Forms.ToolStripSeparator();
            this.表示印刷方法TSMI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.表示日時指定画面TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.縮尺指定画面TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.透過率変更画面TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.座標表示画面TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
            this.画像透過TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.入力TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.データ入力TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.テキスト入力TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.基点表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表入力TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.背景入力TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.背景変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.背景塗潰しTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.背景一括削除指定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.背景一括削除TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator47 = new System.Windows.Forms.ToolStripSeparator();
            this.スクロール抑止TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.FOCUS移動TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.カーソル無変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.拡張TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.テキスト変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.線変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.位置変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.住宅塗潰しTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator62 = new System.Windows.Forms.ToolStripSeparator();
            this.移動TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
            this.データ複写TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator59 = new System.Windows.Forms.ToolStripSeparator();
            this.ふれ合い登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator61 = new System.Windows.Forms.ToolStripSeparator();
            this.一括削除TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.検索L = new System.Windows.Forms.ToolStripLabel();
            this.参照L = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ヘルプTSSB = new System.Windows.Forms.ToolStripSplitButton();
            this.ヘルプTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.業務TS = new System.Windows.Forms.ToolStrip();
            this.業務TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.ファイルTSCB = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator60 = new System.Windows.Forms.ToolStripSeparator();
            this.業務TSCB = new System.Windows.Forms.ToolStripComboBox();
            this.業務TSS = new System.Windows.Forms.ToolStripSeparator();
            this.業務印刷TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.業務ページ設定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務規定印刷プレビューTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務規定印刷TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator52 = new System.Windows.Forms.ToolStripSeparator();
            this.業務印刷プレビューTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務印刷TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator53 = new System.Windows.Forms.ToolStripSeparator();
            this.業務表示印刷方法TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.サブ印刷情報設定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷TSS = new System.Windows.Forms.ToolStripSeparator();
            this.業務入力TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.業務対象者登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務支援者登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.対象者支援者変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.まとめ役登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.助け合いマップ登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.助け合いマップ変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務固有上線TSS = new System.Windows.Forms.ToolStripSeparator();
            this.TSMI_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_9 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_11 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_12 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_13 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_14 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_15 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_16 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_17 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_18 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_19 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_20 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_21 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_22 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_23 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_24 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_25 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_26 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_27 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_28 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_29 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_30 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_31 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_32 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_33 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_34 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_35 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_36 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_37 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_38 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_39 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_40 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_41 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_42 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_43 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_44 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_45 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_46 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_47 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_48 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_49 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_50 = new System.Windows.Forms.ToolStripMenuItem();
            this.業務固有下線TSS = new System.Windows.Forms.ToolStripSeparator();
            this.業務データ入力TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務データ変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務背景入力TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務背景変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務変更TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.業務テキスト変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務線変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務位置変更TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務住宅塗潰しTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator54 = new System.Windows.Forms.ToolStripSeparator();
            this.業務表示TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.業務表示表示印刷方法TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務日時指定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務縮尺指定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務座標表示TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator55 = new System.Windows.Forms.ToolStripSeparator();
            this.業務管理TSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.業務保存TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務新規保存TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務データ表示条件TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務背景表条件設定TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務ふれ合い登録TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator56 = new System.Windows.Forms.ToolStripSeparator();
            this.業務検索TSL = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator57 = new System.Windows.Forms.ToolStripSeparator();
            this.業務UNDOL = new System.Windows.Forms.ToolStripLabel();
            this.業務REDOL = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator64 = new System.Windows.Forms.ToolStripSeparator();
            this.業務ヘルプTSDDB = new System.Windows.Forms.ToolStripDropDownButton();
            this.業務ヘルプTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.業務バージョン情報TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator58 = new System.Windows.Forms.ToolStripSeparator();
            this.業務終了TSL = new System.Windows.Forms.ToolStripLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.縮尺TB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            this.画面P.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.画面PB)).BeginInit();
            this.サブメニューMS.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.メニューTS.SuspendLayout();
            this.業務TS.SuspendLayout();
            this.SuspendLayout();
            // 
            // 縮尺TB
            // 
            this.縮尺TB.Dock = System.Windows.Forms.DockStyle.Right;
            this.縮尺TB.Location = new System.Drawing.Point(835, 0);
            this.縮尺TB.Maximum = 100;
            this.縮尺TB.Name = "縮尺TB";
            this.縮尺TB.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.縮尺TB.Size = new System.Drawing.Size(45, 620);
            this.縮尺TB.TabIndex = 0;
            this.縮尺TB.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.toolTip1.SetToolTip(this.縮尺TB, "表示スケールを変更します。\r\n上方向が広域表示になります。\r\n");
            this.縮尺TB.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            this.縮尺TB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseDown);
            // 
            // trackBar2
            // 
            this.trackBar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.trackBar2.Location = new System.Drawing.Point(0, 575);
            this.trackBar2.Maximum = 100;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new System.Drawing.Size(835, 45);
            this.trackBar2.TabIndex = 1;
            this.trackBar2.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.toolTip1.SetToolTip(this.trackBar2, "時間軸を移動します。\r\n左側が過去になります。\r\n");
            this.trackBar2.Value = 50;
            this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
            this.trackBar2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar2_MouseDown);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // 画面P
            // 
            this.画面P.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.画面P.AutoScroll = true;
            this.画面P.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.画面P.Controls.Add(this.画面PB);
            this.画面P.Location = new System.Drawing.Point(114, 27);
            this.画面P.Margin = new System.Windows.Forms.Padding(2);
            this.画面P.Name = "画面P";
            this.画面P.Size = new System.Drawing.Size(721, 524);
            this.画面P.TabIndex = 4;
            this.画面P.Paint += new System.Windows.Forms.PaintEventHandler(this.sydaVia_Paint);
            // 
            // 画面PB
            // 
            this.画面PB.ContextMenuStrip = this.サブメニューMS;
            this.画面PB.Location = new System.Drawing.Point(0, 0);
            this.画面PB.Margin = new System.Windows.Forms.Padding(2);
            this.画面PB.Name = "画面PB";
            this.画面PB.Size = new System.Drawing.Size(186, 109);
            this.画面PB.TabIndex = 0;
            this.画面PB.TabStop = false;
            this.画面PB.Paint += new System.Windows.Forms.PaintEventHandler(this.画面PB_Paint);
            this.画面PB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.画面PB_MouseDoubleClick);
            this.画面PB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.画面PB_MouseDown);
            this.画面PB.MouseEnter += new System.EventHandler(this.画面PB_MouseEnter);
            this.画面PB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.画面PB_MouseMove);
            this.画面PB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.画面PB_MouseUp);
            // 
            // サブメニューMS
            // 
            this.サブメニューMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブ終了ToolStripMenuItem,
            this.toolStripSeparator1,
            this.サブ保存ToolStripMenuItem,
            this.toolStripSeparator2,
            this.サブ印刷ヘッダーToolStripMenuItem,
            this.toolStripSeparator3,
            this.サブ設定ToolStripMenuItem,
            this.toolStripSeparator4,
            this.サブ表示ToolStripMenuItem,
            this.toolStripSeparator5,
            this.サブ入力TSMI,
            this.toolStripSeparator6,
            this.サブ拡張TSMI,
            this.toolStripSeparator44,
            this.サブ検索ToolStripMenuItem,
            this.toolStripSeparator65,
            this.サブUNDOTSMI,
            this.サブREDOTSMI,
            this.toolStripSeparator8,
            this.サブヘルプヘッダTSMI});
            this.サブメニューMS.Name = "サブメニューMS";
            this.サブメニューMS.Size = new System.Drawing.Size(143, 300);
            // 
            // サブ終了ToolStripMenuItem
            // 
            this.サブ終了ToolStripMenuItem.Name = "サブ終了ToolStripMenuItem";
            this.サブ終了ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.サブ終了ToolStripMenuItem.Text = "終了";
            this.サブ終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // サブ保存ToolStripMenuItem
            // 
            this.サブ保存ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブ保存メニュー,
            this.toolStripSeparator9,
            this.サブ新規保存ToolStripMenuItem});
            this.サブ保存ToolStripMenuItem.Image = global::sydaVia.Properties.Resources.inifile;
            this.サブ保存ToolStripMenuItem.Name = "サブ保存ToolStripMenuItem";
            this.サブ保存ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.サブ保存ToolStripMenuItem.Text = "保存";
            // 
            // サブ保存メニュー
            // 
            this.サブ保存メニュー.Image = global::sydaVia.Properties.Resources.inifile;
            this.サブ保存メニュー.Name = "サブ保存メニュー";
            this.サブ保存メニュー.Size = new System.Drawing.Size(124, 22);
            this.サブ保存メニュー.Text = "保存";
            this.サブ保存メニュー.Click += new System.EventHandler(this.保存メニュー_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(121, 6);
            // 
            // サブ新規保存ToolStripMenuItem
            // 
            this.サブ新規保存ToolStripMenuItem.Image = global::sydaVia.Properties.Resources.inifile;
            this.サブ新規保存ToolStripMenuItem.Name = "サブ新規保存ToolStripMenuItem";
            this.サブ新規保存ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.サブ新規保存ToolStripMenuItem.Text = "新規保存";
            this.サブ新規保存ToolStripMenuItem.Click += new System.EventHandler(this.新規保存ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // サブ印刷ヘッダーToolStripMenuItem
            // 
            this.サブ印刷ヘッダーToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブ印刷ToolStripMenuItem,
            this.toolStripSeparator11,
            this.ハードコピーToolStripMenuItem,
            this.toolStripSeparator26,
            this.サブ印刷表示方法MI});
            this.サブ印刷ヘッダーToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("サブ印刷ヘッダーToolStripMenuItem.Image")));
            this.サブ印刷ヘッダーToolStripMenuItem.Name = "サブ印刷ヘッダーToolStripMenuItem";
            this.サブ印刷ヘッダーToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.サブ印刷ヘッダーToolStripMenuItem.Text = "印刷";
            // 
            // サブ印刷ToolStripMenuItem
            // 
            this.サブ印刷ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブページ設定ToolStripMenuItem,
            this.サブ印刷規定プレビューTSMI,
            this.toolStripSeparator66,
            this.サブ印刷規定TSMI,
            this.サブ印刷プレビューToolStripMenuItem,
            this.toolStripSeparator22,
            this.サブ印刷明細ToolStripMenuItem,
            this.toolStripSeparator23});
            this.サブ印刷ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("サブ印刷ToolStripMenuItem.Image")));
            this.サブ印刷ToolStripMenuItem.Name = "サブ印刷ToolStripMenuItem";
            this.サブ印刷ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.サブ印刷ToolStripMenuItem.Text = "印刷";
            // 
            // サブページ設定ToolStripMenuItem
            // 
            this.サブページ設定ToolStripMenuItem.Enabled = false;
            this.サブページ設定ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("サブページ設定ToolStripMenuItem.Image")));
            this.サブページ設定ToolStripMenuItem.Name = "サブページ設定ToolStripMenuItem";
            this.サブページ設定ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.サブページ設定ToolStripMenuItem.Text = "ページ設定";
            this.サブページ設定ToolStripMenuItem.Visible = false;
            this.サブページ設定ToolStripMenuItem.Click += new System.EventHandler(this.ページ設定ToolStripMenuItem_Click);
            // 
            // サブ印刷規定プレビューTSMI
            // 
            this.サブ印刷規定プレビューTSMI.Image = global::sydaVia.Properties.Resources.PrintPreviewHS;
            this.サブ印刷規定プレビューTSMI.Name = "サブ印刷規定プレビューTSMI";
            this.サブ印刷規定プレビューTSMI.Size = new System.Drawing.Size(194, 22);
            this.サブ印刷規定プレビューTSMI.Text = "印刷プレビュー(規定)";
            this.サブ印刷規定プレビューTSMI.Click += new System.EventHandler(this.業務規定印刷プレビューTSMI_Click);
            // 
            // toolStripSeparator66
            // 
            this.toolStripSeparator66.Name = "toolStripSeparator66";
            this.toolStripSeparator66.Size = new System.Drawing.Size(191, 6);
            // 
            // サブ印刷規定TSMI
            // 
            this.サブ印刷規定TSMI.Image = global::sydaVia.Properties.Resources.printer;
            this.サブ印刷規定TSMI.Name = "サブ印刷規定TSMI";
            this.サブ印刷規定TSMI.Size = new System.Drawing.Size(194, 22);
            this.サブ印刷規定TSMI.Text = "印刷(規定)";
            this.サブ印刷規定TSMI.Click += new System.EventHandler(this.業務規定印刷TSMI_Click);
            // 
            // サブ印刷プレビューToolStripMenuItem
            // 
            this.サブ印刷プレビューToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("サブ印刷プレビューToolStripMenuItem.Image")));
            this.サブ印刷プレビューToolStripMenuItem.Name = "サブ印刷プレビューToolStripMenuItem";
            this.サブ印刷プレビューToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.サブ印刷プレビューToolStripMenuItem.Text = "印刷プレビュー";
            this.サブ印刷プレビューToolStripMenuItem.Click += new System.EventHandler(this.印刷プレビューToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(191, 6);
            // 
            // サブ印刷明細ToolStripMenuItem
            // 
            this.サブ印刷明細ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("サブ印刷明細ToolStripMenuItem.Image")));
            this.サブ印刷明細ToolStripMenuItem.Name = "サブ印刷明細ToolStripMenuItem";
            this.サブ印刷明細ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.サブ印刷明細ToolStripMenuItem.Text = "印刷";
            this.サブ印刷明細ToolStripMenuItem.Click += new System.EventHandler(this.印刷ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(191, 6);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(157, 6);
            // 
            // ハードコピーToolStripMenuItem
            // 
            this.ハードコピーToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブHCページ設定ToolStripMenuItem,
            this.サブHC印刷ToolStripMenuItem,
            this.toolStripSeparator24,
            this.サブハードコピー印刷ToolStripMenuItem});
            this.ハードコピーToolStripMenuItem.Name = "ハードコピーToolStripMenuItem";
            this.ハードコピーToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ハードコピーToolStripMenuItem.Text = "ハードコピー";
            // 
            // サブHCページ設定ToolStripMenuItem
            // 
            this.サブHCページ設定ToolStripMenuItem.Enabled = false;
            this.サブHCページ設定ToolStripMenuItem.Name = "サブHCページ設定ToolStripMenuItem";
            this.サブHCページ設定ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.サブHCページ設定ToolStripMenuItem.Text = "HCページ設定";
            this.サブHCページ設定ToolStripMenuItem.Visible = false;
            // 
            // サブHC印刷ToolStripMenuItem
            // 
            this.サブHC印刷ToolStripMenuItem.Name = "サブHC印刷ToolStripMenuItem";
            this.サブHC印刷ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.サブHC印刷ToolStripMenuItem.Text = "HC印刷プレビュー";
            this.サブHC印刷ToolStripMenuItem.Click += new System.EventHandler(this.HC印刷プレビューToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(174, 6);
            // 
            // サブハードコピー印刷ToolStripMenuItem
            // 
            this.サブハードコピー印刷ToolStripMenuItem.Name = "サブハードコピー印刷ToolStripMenuItem";
            this.サブハードコピー印刷ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.サブハードコピー印刷ToolStripMenuItem.Text = "ハードコピー印刷";
            this.サブハードコピー印刷ToolStripMenuItem.Click += new System.EventHandler(this.ハードコピー印刷ToolStripMenuItem_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(157, 6);
            // 
            // サブ印刷表示方法MI
            // 
            this.サブ印刷表示方法MI.Name = "サブ印刷表示方法MI";
            this.サブ印刷表示方法MI.Size = new System.Drawing.Size(160, 22);
            this.サブ印刷表示方法MI.Text = "表示・印刷方法";
            this.サブ印刷表示方法MI.Click += new System.EventHandler(this.印刷表示方法MI_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(139, 6);
            // 
            // サブ設定ToolStripMenuItem
            // 
            this.サブ設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブパターン登録ToolStripMenuItem,
            this.サブパターン選択MI,
            this.toolStripSeparator12,
            this.サブ都市別データ表示条件設定ToolStripMenuItem,
            this.サブ入力データ表示条件設定ToolStripMenuItem,
            this.サブ印刷情報設定ToolStripMenuItem,
            this.toolStripSeparator13,
            this.サブアイコン登録ToolStripMenuItem,
            this.toolStripSeparator20,
            this.サブ絵文字登録MI});
            this.サブ設定ToolStripMenuItem.Name = "サブ設定ToolStripMenuItem";
            this.サブ設定ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.サブ設定ToolStripMenuItem.Text = "設定";
            // 
            // サブパターン登録ToolStripMenuItem
            // 
            this.サブパターン登録ToolStripMenuItem.Name = "サブパターン登録ToolStripMenuItem";
            this.サブパターン登録ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.サブパターン登録ToolStripMenuItem.Text = "パターン登録";
            this.サブパターン登録ToolStripMenuItem.Click += new System.EventHandler(this.パターン登録toolStripMenuItem1_Click);
            // 
            // サブパターン選択MI
            // 
            this.サブパターン選択MI.Name = "サブパターン選択MI";
            this.サブパターン選択MI.Size = new System.Drawing.Size(208, 22);
            this.サブパターン選択MI.Text = "パターン選択";
            this.サブパターン選択MI.Click += new System.EventHandler(this.パターン選択MI_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(205, 6);
            // 
            // サブ都市別データ表示条件設定ToolStripMenuItem
            // 
            this.サブ都市別データ表示条件設定ToolStripMenuItem.Name = "サブ都市別データ表示条件設定ToolStripMenuItem";
            this.サブ都市別データ表示条件設定ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.サブ都市別データ表示条件設定ToolStripMenuItem.Text = "背景データ表示条件設定";
            this.サブ都市別データ表示条件設定ToolStripMenuItem.Click += new System.EventHandler(this.都市別データ表示条件設定ToolStripMenuItem_Click);
            // 
            // サブ入力データ表示条件設定ToolStripMenuItem
            // 
            this.サブ入力データ表示条件設定ToolStripMenuItem.Name = "サブ入力データ表示条件設定ToolStripMenuItem";
            this.サブ入力データ表示条件設定ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.サブ入力データ表示条件設定ToolStripMenuItem.Text = "入力データ表示条件設定";
            this.サブ入力データ表示条件設定ToolStripMenuItem.Click += new System.EventHandler(this.入力データ表示条件設定ToolStripMenuItem_Click);
            // 
            // サブ印刷情報設定ToolStripMenuItem
            // 
            this.サブ印刷情報設定ToolStripMenuItem.Name = "サブ印刷情報設定ToolStripMenuItem";
            this.サブ印刷情報設定ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.サブ印刷情報設定ToolStripMenuItem.Text = "印刷情報設定";
            this.サブ印刷情報設定ToolStripMenuItem.Click += new System.EventHandler(this.印刷情報設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(205, 6);
            // 
            // サブアイコン登録ToolStripMenuItem
            // 
            this.サブアイコン登録ToolStripMenuItem.Name = "サブアイコン登録ToolStripMenuItem";
            this.サブアイコン登録ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.サブアイコン登録ToolStripMenuItem.Text = "アイコン登録";
            this.サブアイコン登録ToolStripMenuItem.Click += new System.EventHandler(this.アイコン登録ToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(205, 6);
            // 
            // サブ絵文字登録MI
            // 
            this.サブ絵文字登録MI.Name = "サブ絵文字登録MI";
            this.サブ絵文字登録MI.Size = new System.Drawing.Size(208, 22);
            this.サブ絵文字登録MI.Text = "絵文字登録";
            this.サブ絵文字登録MI.Click += new System.EventHandler(this.絵文字MI_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(139, 6);
            // 
            // サブ表示ToolStripMenuItem
            // 
            this.サブ表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブデータ件数TSMI,
            this.サブID表示TSMI,
            this.toolStripSeparator50,
            this.サブ表示印刷方法MI,
            this.toolStripSeparator39,
            this.サブ表示日時指定ToolStripMenuItem,
            this.toolStripSeparator15,
            this.サブ縮尺指定ToolStripMenuItem,
            this.toolStripSeparator16,
            this.サブ透過率変更ToolStripMenuItem,
            this.toolStripSeparator17,
            this.サブ座標表示ToolStripMenuItem,
            this.toolStripSeparator51,
            this.サブ画像透過TSMI});
            this.サブ表示ToolStripMenuItem.Name = "サブ表示ToolStripMenuItem";
            this.サブ表示ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.サブ表示ToolStripMenuItem.Text = "表示";
            // 
            // サブデータ件数TSMI
            // 
            this.サブデータ件数TSMI.Image = global::sydaVia.Properties.Resources.GRAPH07;
            this.サブデータ件数TSMI.Name = "サブデータ件数TSMI";
            this.サブデータ件数TSMI.Size = new System.Drawing.Size(172, 22);
            this.サブデータ件数TSMI.Text = "データ件数";
            this.サブデータ件数TSMI.Click += new System.EventHandler(this.データ件数TSMI_Click);
            // 
            // サブID表示TSMI
            // 
            this.サブID表示TSMI.Image = global::sydaVia.Properties.Resources.GRAPH07;
            this.サブID表示TSMI.Name = "サブID表示TSMI";
            this.サブID表示TSMI.Size = new System.Drawing.Size(172, 22);
            this.サブID表示TSMI.Text = "ID表示";
            this.サブID表示TSMI.Click += new System.EventHandler(this.ID表示TSMI_Click);
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            this.toolStripSeparator50.Size = new System.Drawing.Size(169, 6);
            // 
            // サブ表示印刷方法MI
            // 
            this.サブ表示印刷方法MI.Name = "サブ表示印刷方法MI";
            this.サブ表示印刷方法MI.Size = new System.Drawing.Size(172, 22);
            this.サブ表示印刷方法MI.Text = "表示・印刷方法";
            this.サブ表示印刷方法MI.Click += new System.EventHandler(this.印刷表示方法MI_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Size = new System.Drawing.Size(169, 6);
            // 
            // サブ表示日時指定ToolStripMenuItem
            // 
            this.サブ表示日時指定ToolStripMenuItem.Name = "サブ表示日時指定ToolStripMenuItem";
            this.サブ表示日時指定ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.サブ表示日時指定ToolStripMenuItem.Text = "表示日時指定画面";
            this.サブ表示日時指定ToolStripMenuItem.Click += new System.EventHandler(this.表示日時指定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(169, 6);
            // 
            // サブ縮尺指定ToolStripMenuItem
            // 
            this.サブ縮尺指定ToolStripMenuItem.Name = "サブ縮尺指定ToolStripMenuItem";
            this.サブ縮尺指定ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.サブ縮尺指定ToolStripMenuItem.Text = "縮尺指定画面";
            this.サブ縮尺指定ToolStripMenuItem.Click += new System.EventHandler(this.縮尺指定メニュー_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(169, 6);
            // 
            // サブ透過率変更ToolStripMenuItem
            // 
            this.サブ透過率変更ToolStripMenuItem.Name = "サブ透過率変更ToolStripMenuItem";
            this.サブ透過率変更ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.サブ透過率変更ToolStripMenuItem.Text = "透過率変更画面";
            this.サブ透過率変更ToolStripMenuItem.Click += new System.EventHandler(this.透過率変更ToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(169, 6);
            // 
            // サブ座標表示ToolStripMenuItem
            // 
            this.サブ座標表示ToolStripMenuItem.Name = "サブ座標表示ToolStripMenuItem";
            this.サブ座標表示ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.サブ座標表示ToolStripMenuItem.Text = "座標表示画面";
            this.サブ座標表示ToolStripMenuItem.Click += new System.EventHandler(this.座標表示ToolStripMenuItem_Click);
            // 
            // toolStripSeparator51
            // 
            this.toolStripSeparator51.Name = "toolStripSeparator51";
            this.toolStripSeparator51.Size = new System.Drawing.Size(169, 6);
            // 
            // サブ画像透過TSMI
            // 
            this.サブ画像透過TSMI.CheckOnClick = true;
            this.サブ画像透過TSMI.Name = "サブ画像透過TSMI";
            this.サブ画像透過TSMI.Size = new System.Drawing.Size(172, 22);
            this.サブ画像透過TSMI.Text = "画像透過";
            this.サブ画像透過TSMI.CheckedChanged += new System.EventHandler(this.サブ画像透過TSMI_CheckedChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(139, 6);
            // 
            // サブ入力TSMI
            // 
            this.サブ入力TSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブデータ入力ToolStripMenuItem,
            this.サブテキスト入力TSM,
            this.サブ基点表示ToolStripMenuItem,
            this.サブ表入力,
            this.toolStripSeparator19,
            this.サブ背景入力,
            this.サブ背景変更ToolStripMenuItem,
            this.サブ背景塗潰しTSMI,
            this.toolStripSeparator38,
            this.サブ背景一括削除指定toolStripMenuItem,
            this.背景一括削除ToolStripMenuItem,
            this.toolStripSeparator48,
            this.サブスクロール抑止TSMI,
            this.サブFOCUS移動TSMI,
            this.サブカーソル無変更TSMI});
            this.サブ入力TSMI.Name = "サブ入力TSMI";
            this.サブ入力TSMI.Size = new System.Drawing.Size(142, 22);
            this.サブ入力TSMI.Text = "入力";
            // 
            // サブデータ入力ToolStripMenuItem
            // 
            this.サブデータ入力ToolStripMenuItem.Name = "サブデータ入力ToolStripMenuItem";
            this.サブデータ入力ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.サブデータ入力ToolStripMenuItem.Text = "データ入力";
            this.サブデータ入力ToolStripMenuItem.Click += new System.EventHandler(this.データ入力ToolStripMenuItem_Click);
            // 
            // サブテキスト入力TSM
            // 
            this.サブテキスト入力TSM.Name = "サブテキスト入力TSM";
            this.サブテキスト入力TSM.Size = new System.Drawing.Size(172, 22);
            this.サブテキスト入力TSM.Text = "テキスト入力";
            this.サブテキスト入力TSM.Click += new System.EventHandler(this.テキスト入力TSMI_Click);
            // 
            // サブ基点表示ToolStripMenuItem
            // 
            this.サブ基点表示ToolStripMenuItem.Name = "サブ基点表示ToolStripMenuItem";
            this.サブ基点表示ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.サブ基点表示ToolStripMenuItem.Text = "データ変更";
            this.サブ基点表示ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.サブ基点表示ToolStripMenuItem_CheckedChanged);
            this.サブ基点表示ToolStripMenuItem.Click += new System.EventHandler(this.基点表示ToolStripMenuItem_Click);
            // 
            // サブ表入力
            // 
            this.サブ表入力.Image = global::sydaVia.Properties.Resources.Table;
            this.サブ表入力.Name = "サブ表入力";
            this.サブ表入力.Size = new System.Drawing.Size(172, 22);
            this.サブ表入力.Text = "表入力";
            this.サブ表入力.Click += new System.EventHandler(this.表入力TSMI_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(169, 6);
            // 
            // サブ背景入力
            // 
            this.サブ背景入力.Name = "サブ背景入力";
            this.サブ背景入力.Size = new System.Drawing.Size(172, 22);
            this.サブ背景入力.Text = "背景入力";
            this.サブ背景入力.Click += new System.EventHandler(this.背景入力MI_Click);
            // 
            // サブ背景変更ToolStripMenuItem
            // 
            this.サブ背景変更ToolStripMenuItem.Name = "サブ背景変更ToolStripMenuItem";
            this.サブ背景変更ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.サブ背景変更ToolStripMenuItem.Text = "背景変更";
            this.サブ背景変更ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.サブ背景変更ToolStripMenuItem_CheckedChanged);
            this.サブ背景変更ToolStripMenuItem.Click += new System.EventHandler(this.背景変更ToolStripMenuItem_Click);
            // 
            // サブ背景塗潰しTSMI
            // 
            this.サブ背景塗潰しTSMI.Image = global::sydaVia.Properties.Resources.rc_bitmap;
            this.サブ背景塗潰しTSMI.Name = "サブ背景塗潰しTSMI";
            this.サブ背景塗潰しTSMI.Size = new System.Drawing.Size(172, 22);
            this.サブ背景塗潰しTSMI.Text = "背景塗潰し";
            this.サブ背景塗潰しTSMI.Click += new System.EventHandler(this.背景塗潰しTSMI_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            this.toolStripSeparator38.Size = new System.Drawing.Size(169, 6);
            // 
            // サブ背景一括削除指定toolStripMenuItem
            // 
            this.サブ背景一括削除指定toolStripMenuItem.Name = "サブ背景一括削除指定toolStripMenuItem";
            this.サブ背景一括削除指定toolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.サブ背景一括削除指定toolStripMenuItem.Text = "背景一括削除指定";
            this.サブ背景一括削除指定toolStripMenuItem.Click += new System.EventHandler(this.背景一括削除指定メニューtoolStripMenuItem_Click);
            // 
            // 背景一括削除ToolStripMenuItem
            // 
            this.背景一括削除ToolStripMenuItem.Name = "背景一括削除ToolStripMenuItem";
            this.背景一括削除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.背景一括削除ToolStripMenuItem.Text = "背景一括削除";
            this.背景一括削除ToolStripMenuItem.Click += new System.EventHandler(this.背景一括削除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator48
            // 
            this.toolStripSeparator48.Name = "toolStripSeparator48";
            this.toolStripSeparator48.Size = new System.Drawing.Size(169, 6);
            // 
            // サブスクロール抑止TSMI
            // 
            this.サブスクロール抑止TSMI.Name = "サブスクロール抑止TSMI";
            this.サブスクロール抑止TSMI.Size = new System.Drawing.Size(172, 22);
            this.サブスクロール抑止TSMI.Text = "スクロール抑止";
            this.サブスクロール抑止TSMI.Click += new System.EventHandler(this.スクロール抑止TSMI_Click);
            // 
            // サブFOCUS移動TSMI
            // 
            this.サブFOCUS移動TSMI.Name = "サブFOCUS移動TSMI";
            this.サブFOCUS移動TSMI.Size = new System.Drawing.Size(172, 22);
            this.サブFOCUS移動TSMI.Text = "FOCUS移動";
            this.サブFOCUS移動TSMI.Click += new System.EventHandler(this.FOCUS移動TSMI_Click);
            // 
            // サブカーソル無変更TSMI
            // 
            this.サブカーソル無変更TSMI.Name = "サブカーソル無変更TSMI";
            this.サブカーソル無変更TSMI.Size = new System.Drawing.Size(172, 22);
            this.サブカーソル無変更TSMI.Text = "カーソル無変更";
            this.サブカーソル無変更TSMI.Click += new System.EventHandler(this.カーソル無変更TSMI_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(139, 6);
            // 
            // サブ拡張TSMI
            // 
            this.サブ拡張TSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブテキスト変更TSMI,
            this.サブ線変更TSMI,
            this.サブ位置変更TSMI,
            this.サブ住宅塗潰しTSMI,
            this.toolStripSeparator63,
            this.サブ移動TSMI,
            this.サブ変更TSMI,
            this.サブデータ複写TSMI,
            this.サブふれ合い登録TSMI,
            this.サブ一括削除TSMI,
            this.サブ整列TSMI,
            this.pngファイル作成TSMI});
            this.サブ拡張TSMI.Name = "サブ拡張TSMI";
            this.サブ拡張TSMI.Size = new System.Drawing.Size(142, 22);
            this.サブ拡張TSMI.Text = "拡張";
            // 
            // サブテキスト変更TSMI
            // 
            this.サブテキスト変更TSMI.Name = "サブテキスト変更TSMI";
            this.サブテキスト変更TSMI.Size = new System.Drawing.Size(170, 22);
            this.サブテキスト変更TSMI.Text = "テキスト変更";
            this.サブテキスト変更TSMI.Click += new System.EventHandler(this.業務テキスト変更TSMI_Click);
            // 
            // サブ線変更TSMI
            // 
            this.サブ線変更TSMI.Name = "サブ線変更TSMI";
            this.サブ線変更TSMI.Size = new System.Drawing.Size(170, 22);
            this.サブ線変更TSMI.Text = "線変更";
            this.サブ線変更TSMI.Click += new System.EventHandler(this.業務線変更_Click);
            // 
            // サブ位置変更TSMI
            // 
            this.サブ位置変更TSMI.Name = "サブ位置変更TSMI";
            this.サブ位置変更TSMI.Size = new System.Drawing.Size(170, 22);
            this.サブ位置変更TSMI.Text = "位置変更";
            this.サブ位置変更TSMI.Click += new System.EventHandler(this.業務位置変更TSMI_Click);
            // 
            // サブ住宅塗潰しTSMI
            // 
            this.サブ住宅塗潰しTSMI.Name = "サブ住宅塗潰しTSMI";
            this.サブ住宅塗潰しTSMI.Size = new System.Drawing.Size(170, 22);
            this.サブ住宅塗潰しTSMI.Text = "住宅塗潰し";
            this.サブ住宅塗潰しTSMI.Click += new System.EventHandler(this.業務住宅塗潰しTSMI_Click);
            // 
            // toolStripSeparator63
            // 
            this.toolStripSeparator63.Name = "toolStripSeparator63";
            this.toolStripSeparator63.Size = new System.Drawing.Size(167, 6);
            // 
            // サブ移動TSMI
            // 
            this.サブ移動TSMI.Name = "サブ移動TSMI";
            this.サブ移動TSMI.Size = new System.Drawing.Size(170, 22);
            this.サブ移動TSMI.Text = "移動";
            this.サブ移動TSMI.Click += new System.EventHandler(this.移動TSMI_Click);
            // 
            // サブ変更TSMI
            // 
            this.サブ変更TSMI.Name = "サブ変更TSMI";
            this.サブ変更TSMI.Size = new System.Drawing.Size(170, 22);
            this.サブ変更TSMI.Text = "変更(テキスト)";
            this.サブ変更TSMI.Click += new System.EventHandler(this.変更TSMI_Click);
            // 
            // サブデータ複写TSMI
            // 
            this.サブデータ複写TSMI.Name = "サブデータ複写TSMI";
            this.サブデータ複写TSMI.Size = new System.Drawing.Size(170, 22);
            this.サブデータ複写TSMI.Text = "データ複写(削除)";
            this.サブデータ複写TSMI.Click += new System.EventHandler(this.データ複写TSMI_Click);
            // 
            // サブふれ合い登録TSMI
            // 
            this.サブふれ合い登録TSMI.Image = global::sydaVia.Properties.Resources.民生児童委員;
            this.サブふれ合い登録TSMI.Name = "サブふれ合い登録TSMI";
            this.サブふれ合い登録TSMI.Size = new System.Drawing.Size(170, 22);
            this.サブふれ合い登録TSMI.Text = "助け合い登録";
            this.サブふれ合い登録TSMI.Click += new System.EventHandler(this.業務ふれ合い登録TSMI_Click);
            // 
            // サブ一括削除TSMI
            // 
            this.サブ一括削除TSMI.Name = "サブ一括削除TSMI";
            this.サブ一括削除TSMI.Size = new System.Drawing.Size(170, 22);
            this.サブ一括削除TSMI.Text = "一括削除";
            this.サブ一括削除TSMI.Click += new System.EventHandler(this.一括削除TSMI_Click);
            // 
            // サブ整列TSMI
            // 
            this.サブ整列TSMI.Name = "サブ整列TSMI";
            this.サブ整列TSMI.Size = new System.Drawing.Size(170, 22);
            this.サブ整列TSMI.Text = "整列";
            this.サブ整列TSMI.Click += new System.EventHandler(this.サブ整列TSMI_Click);
            // 
            // pngファイル作成TSMI
            // 
            this.pngファイル作成TSMI.Name = "pngファイル作成TSMI";
            this.pngファイル作成TSMI.Size = new System.Drawing.Size(170, 22);
            this.pngファイル作成TSMI.Text = "pngファイル作成";
            this.pngファイル作成TSMI.Click += new System.EventHandler(this.pngファイル作成TSMI_Click);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            this.toolStripSeparator44.Size = new System.Drawing.Size(139, 6);
            // 
            // サブ検索ToolStripMenuItem
            // 
            this.サブ検索ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("サブ検索ToolStripMenuItem.Image")));
            this.サブ検索ToolStripMenuItem.Name = "サブ検索ToolStripMenuItem";
            this.サブ検索ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.サブ検索ToolStripMenuItem.Text = "検索";
            this.サブ検索ToolStripMenuItem.Click += new System.EventHandler(this.検索toolStripMenuItem_Click);
            // 
            // toolStripSeparator65
            // 
            this.toolStripSeparator65.Name = "toolStripSeparator65";
            this.toolStripSeparator65.Size = new System.Drawing.Size(139, 6);
            // 
            // サブUNDOTSMI
            // 
            this.サブUNDOTSMI.Enabled = false;
            this.サブUNDOTSMI.Image = global::sydaVia.Properties.Resources.Edit_UndoHL;
            this.サブUNDOTSMI.Name = "サブUNDOTSMI";
            this.サブUNDOTSMI.Size = new System.Drawing.Size(142, 22);
            this.サブUNDOTSMI.Text = "前に戻る(&Z)";
            this.サブUNDOTSMI.Click += new System.EventHandler(this.業務UNDOL_Click);
            // 
            // サブREDOTSMI
            // 
            this.サブREDOTSMI.Enabled = false;
            this.サブREDOTSMI.Image = global::sydaVia.Properties.Resources.Edit_redoHL;
            this.サブREDOTSMI.Name = "サブREDOTSMI";
            this.サブREDOTSMI.Size = new System.Drawing.Size(142, 22);
            this.サブREDOTSMI.Text = "次に進む(&Y)";
            this.サブREDOTSMI.Click += new System.EventHandler(this.業務REDOL_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(139, 6);
            // 
            // サブヘルプヘッダTSMI
            // 
            this.サブヘルプヘッダTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サブヘルプTSMI,
            this.サブバージョン情報TSMI});
            this.サブヘルプヘッダTSMI.Image = global::sydaVia.Properties.Resources.help;
            this.サブヘルプヘッダTSMI.Name = "サブヘルプヘッダTSMI";
            this.サブヘルプヘッダTSMI.Size = new System.Drawing.Size(142, 22);
            this.サブヘルプヘッダTSMI.Text = "ヘルプ";
            this.サブヘルプヘッダTSMI.Click += new System.EventHandler(this.ヘルプTSMI_Click);
            // 
            // サブヘルプTSMI
            // 
            this.サブヘルプTSMI.Image = global::sydaVia.Properties.Resources.help;
            this.サブヘルプTSMI.Name = "サブヘルプTSMI";
            this.サブヘルプTSMI.Size = new System.Drawing.Size(160, 22);
            this.サブヘルプTSMI.Text = "ヘルプ";
            this.サブヘルプTSMI.Click += new System.EventHandler(this.ヘルプTSMI_Click);
            // 
            // サブバージョン情報TSMI
            // 
            this.サブバージョン情報TSMI.Name = "サブバージョン情報TSMI";
            this.サブバージョン情報TSMI.Size = new System.Drawing.Size(160, 22);
            this.サブバージョン情報TSMI.Text = "バージョン情報";
            this.サブバージョン情報TSMI.Click += new System.EventHandler(this.バージョン情報TSMI_Click);
            // 
            // 日時L
            // 
            this.日時L.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.日時L.Name = "日時L";
            this.日時L.Size = new System.Drawing.Size(32, 18);
            this.日時L.Text = "日時";
            // 
            // スケールL
            // 
            this.スケールL.Name = "スケールL";
            this.スケールL.Size = new System.Drawing.Size(56, 18);
            this.スケールL.Text = "スケール";
            // 
            // ステータスL
            // 
            this.ステータスL.Name = "ステータスL";
            this.ステータスL.Size = new System.Drawing.Size(68, 18);
            this.ステータスL.Text = "ステータス";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.日時L,
            this.スケールL,
            this.ステータスL,
            this.KEYL,
            this.助け合いマップTSSL});
            this.statusStrip1.Location = new System.Drawing.Point(0, 552);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(835, 23);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            this.toolTip1.SetToolTip(this.statusStrip1, "ステータス情報が表示されます。\r\n表示日時、表示スケール,処理状況及び制御キーの状態が表示されます。\r\n");
            // 
            // KEYL
            // 
            this.KEYL.Name = "KEYL";
            this.KEYL.Size = new System.Drawing.Size(31, 18);
            this.KEYL.Text = "KEY";
            // 
            // 助け合いマップTSSL
            // 
            this.助け合いマップTSSL.Name = "助け合いマップTSSL";
            this.助け合いマップTSSL.Size = new System.Drawing.Size(0, 18);
            // 
            // メニューTS
            // 
            this.メニューTS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了L,
            this.UNDOL,
            this.REDOL,
            this.toolStripSeparator30,
            this.保存TSDDB,
            this.toolStripSeparator10,
            this.印刷TSDDB,
            this.toolStripSeparator14,
            this.設定TSDDB,
            this.toolStripSeparator35,
            this.表示TSDDB,
            this.toolStripSeparator36,
            this.入力TSDDB,
            this.toolStripSeparator40,
            this.拡張TSDDB,
            this.toolStripSeparator41,
            this.検索L,
            this.参照L,
            this.toolStripSeparator7,
            this.ヘルプTSSB,
            this.toolStripSeparator42});
            this.メニューTS.Location = new System.Drawing.Point(0, 0);
            this.メニューTS.Name = "メニューTS";
            this.メニューTS.Size = new System.Drawing.Size(835, 25);
            this.メニューTS.TabIndex = 5;
            this.メニューTS.Text = "toolStrip2";
            this.メニューTS.MouseEnter += new System.EventHandler(this.メニューTS_MouseEnter);
            // 
            // 終了L
            // 
            this.終了L.Image = global::sydaVia.Properties.Resources.error;
            this.終了L.Name = "終了L";
            this.終了L.Size = new System.Drawing.Size(48, 22);
            this.終了L.Text = "終了";
            this.終了L.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            this.終了L.MouseEnter += new System.EventHandler(this.終了L_MouseEnter);
            // 
            // UNDOL
            // 
            this.UNDOL.Enabled = false;
            this.UNDOL.Image = global::sydaVia.Properties.Resources.Edit_UndoHL;
            this.UNDOL.Name = "UNDOL";
            this.UNDOL.Size = new System.Drawing.Size(90, 22);
            this.UNDOL.Text = "前に戻る(&Z)";
            this.UNDOL.Click += new System.EventHandler(this.業務UNDOL_Click);
            this.UNDOL.MouseEnter += new System.EventHandler(this.UNDOL_MouseEnter);
            // 
            // REDOL
            // 
            this.REDOL.Enabled = false;
            this.REDOL.Image = global::sydaVia.Properties.Resources.Edit_redoHL;
            this.REDOL.Name = "REDOL";
            this.REDOL.Size = new System.Drawing.Size(90, 22);
            this.REDOL.Text = "次に進む(&Y)";
            this.REDOL.Click += new System.EventHandler(this.業務REDOL_Click);
            this.REDOL.MouseEnter += new System.EventHandler(this.REDOL_MouseEnter);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 25);
            // 
            // 保存TSDDB
            // 
            this.保存TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存TSMI,
            this.新規保存TSMI});
            this.保存TSDDB.Image = global::sydaVia.Properties.Resources.inifile;
            this.保存TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.保存TSDDB.Name = "保存TSDDB";
            this.保存TSDDB.Size = new System.Drawing.Size(61, 22);
            this.保存TSDDB.Text = "保存";
            this.保存TSDDB.MouseEnter += new System.EventHandler(this.保存TSDDB_MouseEnter);
            // 
            // 保存TSMI
            // 
            this.保存TSMI.Image = global::sydaVia.Properties.Resources.inifile;
            this.保存TSMI.Name = "保存TSMI";
            this.保存TSMI.Size = new System.Drawing.Size(124, 22);
            this.保存TSMI.Text = "保存";
            this.保存TSMI.Click += new System.EventHandler(this.保存メニュー_Click);
            // 
            // 新規保存TSMI
            // 
            this.新規保存TSMI.Image = global::sydaVia.Properties.Resources.inifile;
            this.新規保存TSMI.Name = "新規保存TSMI";
            this.新規保存TSMI.Size = new System.Drawing.Size(124, 22);
            this.新規保存TSMI.Text = "新規保存";
            this.新規保存TSMI.Click += new System.EventHandler(this.新規保存ToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // 印刷TSDDB
            // 
            this.印刷TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.印刷サブヘッダーTSMI,
            this.toolStripSeparator25,
            this.ハードコピーTSMI,
            this.toolStripSeparator27,
            this.表示印刷方法TSMI});
            this.印刷TSDDB.Image = global::sydaVia.Properties.Resources.printer;
            this.印刷TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.印刷TSDDB.Name = "印刷TSDDB";
            this.印刷TSDDB.Size = new System.Drawing.Size(61, 22);
            this.印刷TSDDB.Text = "印刷";
            this.印刷TSDDB.MouseEnter += new System.EventHandler(this.印刷TSDDB_MouseEnter);
            // 
            // 印刷サブヘッダーTSMI
            // 
            this.印刷サブヘッダーTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ページ設定TSMI,
            this.印刷規定プレビューTSMI,
            this.印刷規定TSMI,
            this.toolStripSeparator67,
            this.印刷プレビューTSMI,
            this.印刷TSMI});
            this.印刷サブヘッダーTSMI.Image = global::sydaVia.Properties.Resources.printer;
            this.印刷サブヘッダーTSMI.Name = "印刷サブヘッダーTSMI";
            this.印刷サブヘッダーTSMI.Size = new System.Drawing.Size(160, 22);
            this.印刷サブヘッダーTSMI.Text = "印刷";
            // 
            // ページ設定TSMI
            // 
            this.ページ設定TSMI.Enabled = false;
            this.ページ設定TSMI.Image = global::sydaVia.Properties.Resources.PrintSetupHS;
            this.ページ設定TSMI.Name = "ページ設定TSMI";
            this.ページ設定TSMI.Size = new System.Drawing.Size(194, 22);
            this.ページ設定TSMI.Text = "ページ設定";
            this.ページ設定TSMI.Visible = false;
            this.ページ設定TSMI.Click += new System.EventHandler(this.ページ設定ToolStripMenuItem_Click);
            // 
            // 印刷規定プレビューTSMI
            // 
            this.印刷規定プレビューTSMI.Image = global::sydaVia.Properties.Resources.PrintPreviewHS;
            this.印刷規定プレビューTSMI.Name = "印刷規定プレビューTSMI";
            this.印刷規定プレビューTSMI.Size = new System.Drawing.Size(194, 22);
            this.印刷規定プレビューTSMI.Text = "印刷プレビュー(規定)";
            this.印刷規定プレビューTSMI.Click += new System.EventHandler(this.業務規定印刷プレビューTSMI_Click);
            // 
            // 印刷規定TSMI
            // 
            this.印刷規定TSMI.Image = global::sydaVia.Properties.Resources.printer;
            this.印刷規定TSMI.Name = "印刷規定TSMI";
            this.印刷規定TSMI.Size = new System.Drawing.Size(194, 22);
            this.印刷規定TSMI.Text = "印刷(規定)";
            this.印刷規定TSMI.Click += new System.EventHandler(this.業務規定印刷TSMI_Click);
            // 
            // toolStripSeparator67
            // 
            this.toolStripSeparator67.Name = "toolStripSeparator67";
            this.toolStripSeparator67.Size = new System.Drawing.Size(191, 6);
            // 
            // 印刷プレビューTSMI
            // 
            this.印刷プレビューTSMI.Image = global::sydaVia.Properties.Resources.PrintPreviewHS;
            this.印刷プレビューTSMI.Name = "印刷プレビューTSMI";
            this.印刷プレビューTSMI.Size = new System.Drawing.Size(194, 22);
            this.印刷プレビューTSMI.Text = "印刷プレビュー";
            this.印刷プレビューTSMI.Click += new System.EventHandler(this.印刷プレビューToolStripMenuItem_Click);
            // 
            // 印刷TSMI
            // 
            this.印刷TSMI.Image = global::sydaVia.Properties.Resources.printer;
            this.印刷TSMI.Name = "印刷TSMI";
            this.印刷TSMI.Size = new System.Drawing.Size(194, 22);
            this.印刷TSMI.Text = "印刷";
            this.印刷TSMI.Click += new System.EventHandler(this.印刷ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(157, 6);
            // 
            // ハードコピーTSMI
            // 
            this.ハードコピーTSMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HCページ設定TSMI,
            this.HC印刷プレビューTSMI,
            this.ハードコピー印刷TSMI});
            this.ハードコピーTSMI.Name = "ハードコピーTSMI";
            this.ハードコピーTSMI.Size = new System.Drawing.Size(160, 22);
            this.ハードコピーTSMI.Text = "ハードコピー";
            // 
            // HCページ設定TSMI
            // 
            this.HCページ設定TSMI.Image = global::sydaVia.Properties.Resources.PrintSetupHS;
            this.HCページ設定TSMI.Name = "HCページ設定TSMI";
            this.HCページ設定TSMI.Size = new System.Drawing.Size(177, 22);
            this.HCページ設定TSMI.Text = "HCページ設定";
            this.HCページ設定TSMI.Click += new System.EventHandler(this.HCページ設定ToolStripMenuItem_Click);
            // 
            // HC印刷プレビューTSMI
            // 
            this.HC印刷プレビューTSMI.Image = global::sydaVia.Properties.Resources.PrintPreviewHS;
            this.HC印刷プレビューTSMI.Name = "HC印刷プレビューTSMI";
            this.HC印刷プレビューTSMI.Size = new System.Drawing.Size(177, 22);
            this.HC印刷プレビューTSMI.Text = "HC印刷プレビュー";
            this.HC印刷プレビューTSMI.Click += new System.EventHandler(this.HC印刷プレビューToolStripMenuItem_Click);
            // 
            // ハードコピー印刷TSMI
            // 
            this.ハードコピー印刷TSMI.Image = global::sydaVia.Properties.Resources.printer;
            this.ハードコピー印刷TSMI.Name = "ハードコピー印刷TSMI";
            this.ハードコピー印刷TSMI.Size = new System.Drawing.Size(177, 22);
            this.ハードコピー印刷TSMI.Text = "ハードコピー印刷";
            this.ハードコピー印刷TSMI.Click += new System.EventHandler(this.ハードコピー印刷ToolStripMenuItem_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(157, 6);
            // 
            // 表示印刷方法TSMI
            // 
            this.表示印刷方法TSMI.Name = "表示印刷方法TSMI";
            this.表示印刷方法TSMI.Size = new System.Drawing.Size(160, 22);
            this.表示印刷方法TSMI.Text = "表示・印刷方法";
            this.表示印刷方法TSMI.Click += new System.EventHandler(this.印刷表示方法MI_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // 設定TSDDB
            // 
            this.設定TSDDB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.設定TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.パターン登録TSMI,
            this.パターン選択TSMI,
            this.toolStripSeparator28,
            this.背景データ表示条件設定TSMI,
            this.入力データ表示条件設定TSMI,
            this.印刷情報設定TSMI,
            this.toolStripSeparator29,
            this.アイコン登録TSMI,
            this.toolStripSeparator34,
            this.絵文字登録TSMI});
            this.設定TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.設定TSDDB.Name = "設定TSDDB";
            this.設定TSDDB.Size = new System.Drawing.Size(45, 22);
            this.設定TSDDB.Text = "設定";
            this.設定TSDDB.MouseEnter += new System.EventHandler(this.設定TSDDB_MouseEnter);
            // 
            // パターン登録TSMI
            // 
            this.パターン登録TSMI.Name = "パターン登録TSMI";
            this.パターン登録TSMI.Size = new System.Drawing.Size(208, 22);
            this.パターン登録TSMI.Text = "パターン登録";
            this.パターン登録TSMI.Click += new System.EventHandler(this.パターン登録toolStripMenuItem1_Click);
            // 
            // パターン選択TSMI
            // 
            this.パターン選択TSMI.Name = "パターン選択TSMI";
            this.パターン選択TSMI.Size = new System.Drawing.Size(208, 22);
            this.パターン選択TSMI.Text = "パターン選択";
            this.パターン選択TSMI.Click += new System.EventHandler(this.パターン選択MI_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(205, 6);
            // 
            // 背景データ表示条件設定TSMI
            // 
            this.背景データ表示条件設定TSMI.Name = "背景データ表示条件設定TSMI";
            this.背景データ表示条件設定TSMI.Size = new System.Drawing.Size(208, 22);
            this.背景データ表示条件設定TSMI.Text = "背景データ表示条件設定";
            this.背景データ表示条件設定TSMI.Click += new System.EventHandler(this.都市別データ表示条件設定ToolStripMenuItem_Click);
            // 
            // 入力データ表示条件設定TSMI
            // 
            this.入力データ表示条件設定TSMI.Name = "入力データ表示条件設定TSMI";
            this.入力データ表示条件設定TSMI.Size = new System.Drawing.Size(208, 22);
            this.入力データ表示条件設定TSMI.Text = "入力データ表示条件設定";
            this.入力データ表示条件設定TSMI.Click += new System.EventHandler(this.入力データ表示条件設定ToolStripMenuItem_Click);
            // 
            // 印刷情報設定TSMI
            // 
            this.印刷情報設定TSMI.Name = "印刷情報設定TSMI";
            this.印刷情報設定TSMI.Size = new System.Drawing.Size(208, 22);
            this.印刷情報設定TSMI.Text = "印刷情報設定";
            this.印刷情報設定TSMI.Click += new System.EventHandler(this.印刷情報設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(205, 6);
            // 
            // アイコン登録TSMI
            // 
            this.アイコン登録TSMI.Name = "アイコン登録TSMI";
            this.アイコン登録TSMI.Size = new System.Drawing.Size(208, 22);
            this.アイコン登録TSMI.Text = "アイコン登録";
            this.アイコン登録TSMI.Click += new System.EventHandler(this.アイコン登録ToolStripMenuItem_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(205, 6);
            // 
            // 絵文字登録TSMI
            // 
            this.絵文字登録TSMI.Name = "絵文字登録TSMI";
            this.絵文字登録TSMI.Size = new System.Drawing.Size(208, 22);
            this.絵文字登録TSMI.Text = "絵文字登録";
            this.絵文字登録TSMI.Click += new System.EventHandler(this.絵文字MI_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(6, 25);
            // 
            // 表示TSDDB
            // 
            this.表示TSDDB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.表示TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.データ件数TSMI,
            this.ID表示TSMI,
            this.toolStripSeparator49,
            this.表示印刷方法TSMI2,
            this.toolStripSeparator18,
            this.表示日時指定画面TSMI,
            this.toolStripSeparator31,
            this.縮尺指定画面TSMI,
            this.toolStripSeparator32,
            this.透過率変更画面TSMI,
            this.toolStripSeparator33,
            this.座標表示画面TSMI,
            this.toolStripSeparator46,
            this.画像透過TSMI});
            this.表示TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.表示TSDDB.Name = "表示TSDDB";
            this.表示TSDDB.Size = new System.Drawing.Size(45, 22);
            this.表示TSDDB.Text = "表示";
            this.表示TSDDB.MouseEnter += new System.EventHandler(this.表示TSDDB_MouseEnter);
            // 
            // データ件数TSMI
            // 
            this.データ件数TSMI.Image = global::sydaVia.Properties.Resources.GRAPH07;
            this.データ件数TSMI.Name = "データ件数TSMI";
            this.データ件数TSMI.Size = new System.Drawing.Size(172, 22);
            this.データ件数TSMI.Text = "データ件数";
            this.データ件数TSMI.Click += new System.EventHandler(this.データ件数TSMI_Click);
            // 
            // ID表示TSMI
            // 
            this.ID表示TSMI.Image = global::sydaVia.Properties.Resources.GRAPH07;
            this.ID表示TSMI.Name = "ID表示TSMI";
            this.ID表示TSMI.Size = new System.Drawing.Size(172, 22);
            this.ID表示TSMI.Text = "ID表示";
            this.ID表示TSMI.Click += new System.EventHandler(this.ID表示TSMI_Click);
            // 
            // toolStripSeparator49
            // 
            this.toolStripSeparator49.Name = "toolStripSeparator49";
            this.toolStripSeparator49.Size = new System.Drawing.Size(169, 6);
            // 
            // 表示印刷方法TSMI2
            // 
            this.表示印刷方法TSMI2.Name = "表示印刷方法TSMI2";
            this.表示印刷方法TSMI2.Size = new System.Drawing.Size(172, 22);
            this.表示印刷方法TSMI2.Text = "表示・印刷方法";
            this.表示印刷方法TSMI2.Click += new System.EventHandler(this.印刷表示方法MI_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(169, 6);
            // 
            // 表示日時指定画面TSMI
            // 
            this.表示日時指定画面TSMI.Name = "表示日時指定画面TSMI";
            this.表示日時指定画面TSMI.Size = new System.Drawing.Size(172, 22);
            this.表示日時指定画面TSMI.Text = "表示日時指定画面";
            this.表示日時指定画面TSMI.Click += new System.EventHandler(this.表示日時指定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(169, 6);
            // 
            // 縮尺指定画面TSMI
            // 
            this.縮尺指定画面TSMI.Name = "縮尺指定画面TSMI";
            this.縮尺指定画面TSMI.Size = new System.Drawing.Size(172, 22);
            this.縮尺指定画面TSMI.Text = "縮尺指定画面";
            this.縮尺指定画面TSMI.Click += new System.EventHandler(this.縮尺指定メニュー_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(169, 6);
            // 
            // 透過率変更画面TSMI
            // 
            this.透過率変更画面TSMI.Name = "透過率変更画面TSMI";
            this.透過率変更画面TSMI.Size = new System.Drawing.Size(172, 22);
            this.透過率変更画面TSMI.Text = "透過率変更画面";
            this.透過率変更画面TSMI.Click += new System.EventHandler(this.透過率変更ToolStripMenuItem_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(169, 6);
            // 
            // 座標表示画面TSMI
            // 
            this.座標表示画面TSMI.Name = "座標表示画面TSMI";
            this.座標表示画面TSMI.Size = new System.Drawing.Size(172, 22);
            this.座標表示画面TSMI.Text = "座標表示画面";
            this.座標表示画面TSMI.Click += new System.EventHandler(this.座標表示ToolStripMenuItem_Click);
            // 
            // toolStripSeparator46
            // 
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            this.toolStripSeparator46.Size = new System.Drawing.Size(169, 6);
            // 
            // 画像透過TSMI
            // 
            this.画像透過TSMI.CheckOnClick = true;
            this.画像透過TSMI.Name = "画像透過TSMI";
            this.画像透過TSMI.Size = new System.Drawing.Size(172, 22);
            this.画像透過TSMI.Text = "画像透過";
            this.画像透過TSMI.CheckedChanged += new System.EventHandler(this.画像透過TSMI_CheckedChanged);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(6, 25);
            // 
            // 入力TSDDB
            // 
            this.入力TSDDB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.入力TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.データ入力TSMI,
            this.テキスト入力TSMI,
            this.基点表示ToolStripMenuItem,
            this.表入力TSMI,
            this.toolStripSeparator21,
            this.背景入力TSMI,
            this.背景変更TSMI,
            this.背景塗潰しTSMI,
            this.toolStripSeparator37,
            this.背景一括削除指定TSMI,
            this.背景一括削除TSMI,
            this.toolStripSeparator47,
            this.スクロール抑止TSMI,
            this.FOCUS移動TSMI,
            this.カーソル無変更TSMI});
            this.入力TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.入力TSDDB.Name = "入力TSDDB";
            this.入力TSDDB.Size = new System.Drawing.Size(45, 22);
            this.入力TSDDB.Text = "入力";
            this.入力TSDDB.MouseEnter += new System.EventHandler(this.入力TSDDB_MouseEnter);
            // 
            // データ入力TSMI
            // 
            this.データ入力TSMI.Name = "データ入力TSMI";
            this.データ入力TSMI.Size = new System.Drawing.Size(172, 22);
            this.データ入力TSMI.Text = "データ入力";
            this.データ入力TSMI.Click += new System.EventHandler(this.データ入力ToolStripMenuItem_Click);
            // 
            // テキスト入力TSMI
            // 
            this.テキスト入力TSMI.Name = "テキスト入力TSMI";
            this.テキスト入力TSMI.Size = new System.Drawing.Size(172, 22);
            this.テキスト入力TSMI.Text = "テキスト入力";
            this.テキスト入力TSMI.Click += new System.EventHandler(this.テキスト入力TSMI_Click);
            // 
            // 基点表示ToolStripMenuItem
            // 
            this.基点表示ToolStripMenuItem.Name = "基点表示ToolStripMenuItem";
            this.基点表示ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.基点表示ToolStripMenuItem.Text = "データ変更";
            this.基点表示ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.基点表示ToolStripMenuItem_CheckedChanged);
            this.基点表示ToolStripMenuItem.Click += new System.EventHandler(this.基点表示ToolStripMenuItem_Click);
            // 
            // 表入力TSMI
            // 
            this.表入力TSMI.Image = global::sydaVia.Properties.Resources.Table;
            this.表入力TSMI.Name = "表入力TSMI";
            this.表入力TSMI.Size = new System.Drawing.Size(172, 22);
            this.表入力TSMI.Text = "表入力";
            this.表入力TSMI.Click += new System.EventHandler(this.表入力TSMI_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(169, 6);
            // 
            // 背景入力TSMI
            // 
            this.背景入力TSMI.Name = "背景入力TSMI";
            this.背景入力TSMI.Size = new System.Drawing.Size(172, 22);
            this.背景入力TSMI.Text = "背景入力";
            this.背景入力TSMI.Click += new System.EventHandler(this.背景入力MI_Click);
            // 
            // 背景変更TSMI
            // 
            this.背景変更TSMI.Name = "背景変更TSMI";
            this.背景変更TSMI.Size = new System.Drawing.Size(172, 22);
            this.背景変更TSMI.Text = "背景変更";
            this.背景変更TSMI.CheckedChanged += new System.EventHandler(this.背景変更TSMI_CheckedChanged);
            this.背景変更TSMI.Click += new System.EventHandler(this.背景変更ToolStripMenuItem_Click);
            // 
            // 背景塗潰しTSMI
            // 
            this.背景塗潰しTSMI.Image = global::sydaVia.Properties.Resources.rc_bitmap;
            this.背景塗潰しTSMI.Name = "背景塗潰しTSMI";
            this.背景塗潰しTSMI.Size = new System.Drawing.Size(172, 22);
            this.背景塗潰しTSMI.Text = "背景塗潰し";
            this.背景塗潰しTSMI.Click += new System.EventHandler(this.背景塗潰しTSMI_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(169, 6);
            // 
            // 背景一括削除指定TSMI
            // 
            this.背景一括削除指定TSMI.Name = "背景一括削除指定TSMI";
            this.背景一括削除指定TSMI.Size = new System.Drawing.Size(172, 22);
            this.背景一括削除指定TSMI.Text = "背景一括削除指定";
            this.背景一括削除指定TSMI.Click += new System.EventHandler(this.背景一括削除指定メニューtoolStripMenuItem_Click);
            // 
            // 背景一括削除TSMI
            // 
            this.背景一括削除TSMI.Name = "背景一括削除TSMI";
            this.背景一括削除TSMI.Size = new System.Drawing.Size(172, 22);
            this.背景一括削除TSMI.Text = "背景一括削除";
            this.背景一括削除TSMI.Click += new System.EventHandler(this.背景一括削除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator47
            // 
            this.toolStripSeparator47.Name = "toolStripSeparator47";
            this.toolStripSeparator47.Size = new System.Drawing.Size(169, 6);
            // 
            // スクロール抑止TSMI
            // 
            this.スクロール抑止TSMI.Name = "スクロール抑止TSMI";
            this.スクロール抑止TSMI.Size = new System.Drawing.Size(172, 22);
            this.スクロール抑止TSMI.Text = "スクロール抑止";
            this.スクロール抑止TSMI.Click += new System.EventHandler(this.スクロール抑止TSMI_Click);
            // 
            // FOCUS移動TSMI
            // 
            this.FOCUS移動TSMI.Name = "FOCUS移動TSMI";
            this.FOCUS移動TSMI.Size = new System.Drawing.Size(172, 22);
            this.FOCUS移動TSMI.Text = "FOCUS移動";
            this.FOCUS移動TSMI.Click += new System.EventHandler(this.FOCUS移動TSMI_Click);
            // 
            // カーソル無変更TSMI
            // 
            this.カーソル無変更TSMI.Name = "カーソル無変更TSMI";
            this.カーソル無変更TSMI.Size = new System.Drawing.Size(172, 22);
            this.カーソル無変更TSMI.Text = "カーソル無変更";
            this.カーソル無変更TSMI.Click += new System.EventHandler(this.カーソル無変更TSMI_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(6, 25);
            // 
            // 拡張TSDDB
            // 
            this.拡張TSDDB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.拡張TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.テキスト変更TSMI,
            this.線変更TSMI,
            this.位置変更TSMI,
            this.住宅塗潰しTSMI,
            this.toolStripSeparator62,
            this.移動TSMI,
            this.toolStripSeparator43,
            this.変更TSMI,
            this.toolStripSeparator45,
            this.データ複写TSMI,
            this.toolStripSeparator59,
            this.ふれ合い登録TSMI,
            this.toolStripSeparator61,
            this.一括削除TSMI});
            this.拡張TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.拡張TSDDB.Name = "拡張TSDDB";
            this.拡張TSDDB.Size = new System.Drawing.Size(45, 22);
            this.拡張TSDDB.Text = "拡張";
            this.拡張TSDDB.MouseEnter += new System.EventHandler(this.拡張TSDDB_MouseEnter);
            // 
            // テキスト変更TSMI
            // 
            this.テキスト変更TSMI.Name = "テキスト変更TSMI";
            this.テキスト変更TSMI.Size = new System.Drawing.Size(170, 22);
            this.テキスト変更TSMI.Text = "テキスト変更";
            this.テキスト変更TSMI.Click += new System.EventHandler(this.業務テキスト変更TSMI_Click);
            // 
            // 線変更TSMI
            // 
            this.線変更TSMI.Name = "線変更TSMI";
            this.線変更TSMI.Size = new System.Drawing.Size(170, 22);
            this.線変更TSMI.Text = "線変更";
            this.線変更TSMI.Click += new System.EventHandler(this.業務線変更_Click);
            // 
            // 位置変更TSMI
            // 
            this.位置変更TSMI.Name = "位置変更TSMI";
            this.位置変更TSMI.Size = new System.Drawing.Size(170, 22);
            this.位置変更TSMI.Text = "位置変更";
            this.位置変更TSMI.Click += new System.EventHandler(this.業務位置変更TSMI_Click);
            // 
            // 住宅塗潰しTSMI
            // 
            this.住宅塗潰しTSMI.Name = "住宅塗潰しTSMI";
            this.住宅塗潰しTSMI.Size = new System.Drawing.Size(170, 22);
            this.住宅塗潰しTSMI.Text = "住宅塗潰し";
            this.住宅塗潰しTSMI.Click += new System.EventHandler(this.業務住宅塗潰しTSMI_Click);
            // 
            // toolStripSeparator62
            // 
            this.toolStripSeparator62.Name = "toolStripSeparator62";
            this.toolStripSeparator62.Size = new System.Drawing.Size(167, 6);
            // 
            // 移動TSMI
            // 
            this.移動TSMI.Name = "移動TSMI";
            this.移動TSMI.Size = new System.Drawing.Size(170, 22);
            this.移動TSMI.Text = "移動";
            this.移動TSMI.Click += new System.EventHandler(this.移動TSMI_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            this.toolStripSeparator43.Size = new System.Drawing.Size(167, 6);
            // 
            // 変更TSMI
            // 
            this.変更TSMI.Name = "変更TSMI";
            this.変更TSMI.Size = new System.Drawing.Size(170, 22);
            this.変更TSMI.Text = "変更(テキスト)";
            this.変更TSMI.Click += new System.EventHandler(this.変更TSMI_Click);
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            this.toolStripSeparator45.Size = new System.Drawing.Size(167, 6);
            // 
            // データ複写TSMI
            // 
            this.データ複写TSMI.Name = "データ複写TSMI";
            this.データ複写TSMI.Size = new System.Drawing.Size(170, 22);
            this.データ複写TSMI.Text = "データ複写(削除)";
            this.データ複写TSMI.Click += new System.EventHandler(this.データ複写TSMI_Click);
            // 
            // toolStripSeparator59
            // 
            this.toolStripSeparator59.Name = "toolStripSeparator59";
            this.toolStripSeparator59.Size = new System.Drawing.Size(167, 6);
            // 
            // ふれ合い登録TSMI
            // 
            this.ふれ合い登録TSMI.Image = global::sydaVia.Properties.Resources.民生児童委員;
            this.ふれ合い登録TSMI.Name = "ふれ合い登録TSMI";
            this.ふれ合い登録TSMI.Size = new System.Drawing.Size(170, 22);
            this.ふれ合い登録TSMI.Text = "助け合い登録";
            this.ふれ合い登録TSMI.Click += new System.EventHandler(this.業務ふれ合い登録TSMI_Click);
            // 
            // toolStripSeparator61
            // 
            this.toolStripSeparator61.Name = "toolStripSeparator61";
            this.toolStripSeparator61.Size = new System.Drawing.Size(167, 6);
            // 
            // 一括削除TSMI
            // 
            this.一括削除TSMI.Name = "一括削除TSMI";
            this.一括削除TSMI.Size = new System.Drawing.Size(170, 22);
            this.一括削除TSMI.Text = "一括削除";
            this.一括削除TSMI.Click += new System.EventHandler(this.一括削除TSMI_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(6, 25);
            // 
            // 検索L
            // 
            this.検索L.Image = global::sydaVia.Properties.Resources.search;
            this.検索L.Name = "検索L";
            this.検索L.Size = new System.Drawing.Size(48, 22);
            this.検索L.Text = "検索";
            this.検索L.Click += new System.EventHandler(this.検索toolStripMenuItem_Click);
            this.検索L.MouseEnter += new System.EventHandler(this.検索L_MouseEnter);
            this.検索L.MouseLeave += new System.EventHandler(this.検索L_MouseLeave);
            // 
            // 参照L
            // 
            this.参照L.Enabled = false;
            this.参照L.Name = "参照L";
            this.参照L.Size = new System.Drawing.Size(32, 22);
            this.参照L.Text = "参照";
            this.参照L.Visible = false;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // ヘルプTSSB
            // 
            this.ヘルプTSSB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ヘルプTSMI,
            this.バージョン情報TSMI});
            this.ヘルプTSSB.Image = global::sydaVia.Properties.Resources.help;
            this.ヘルプTSSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ヘルプTSSB.Name = "ヘルプTSSB";
            this.ヘルプTSSB.Size = new System.Drawing.Size(76, 22);
            this.ヘルプTSSB.Text = "ヘルプ";
            this.ヘルプTSSB.MouseEnter += new System.EventHandler(this.ヘルプTSSB_MouseEnter);
            this.ヘルプTSSB.MouseLeave += new System.EventHandler(this.ヘルプTSSB_MouseLeave);
            // 
            // ヘルプTSMI
            // 
            this.ヘルプTSMI.Image = global::sydaVia.Properties.Resources.help;
            this.ヘルプTSMI.Name = "ヘルプTSMI";
            this.ヘルプTSMI.Size = new System.Drawing.Size(160, 22);
            this.ヘルプTSMI.Text = "ヘルプ";
            this.ヘルプTSMI.Click += new System.EventHandler(this.ヘルプTSMI_Click);
            // 
            // バージョン情報TSMI
            // 
            this.バージョン情報TSMI.Name = "バージョン情報TSMI";
            this.バージョン情報TSMI.Size = new System.Drawing.Size(160, 22);
            this.バージョン情報TSMI.Text = "バージョン情報";
            this.バージョン情報TSMI.Click += new System.EventHandler(this.バージョン情報TSMI_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(6, 25);
            // 
            // 業務TS
            // 
            this.業務TS.Dock = System.Windows.Forms.DockStyle.Left;
            this.業務TS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.業務TSDDB,
            this.業務TSS,
            this.業務印刷TSDDB,
            this.印刷TSS,
            this.業務入力TSDDB,
            this.業務変更TSDDB,
            this.toolStripSeparator54,
            this.業務表示TSDDB,
            this.toolStripSeparator55,
            this.業務管理TSDDB,
            this.toolStripSeparator56,
            this.業務検索TSL,
            this.toolStripSeparator57,
            this.業務UNDOL,
            this.業務REDOL,
            this.toolStripSeparator64,
            this.業務ヘルプTSDDB,
            this.toolStripSeparator58,
            this.業務終了TSL});
            this.業務TS.Location = new System.Drawing.Point(0, 25);
            this.業務TS.Name = "業務TS";
            this.業務TS.Size = new System.Drawing.Size(112, 527);
            this.業務TS.TabIndex = 6;
            this.業務TS.Text = "toolStrip1";
            this.業務TS.MouseEnter += new System.EventHandler(this.業務TS_MouseEnter);
            // 
            // 業務TSDDB
            // 
            this.業務TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルTSCB,
            this.toolStripSeparator60,
            this.業務TSCB});
            this.業務TSDDB.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務TSDDB.Image = global::sydaVia.Properties.Resources.民生児童委員;
            this.業務TSDDB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.業務TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.業務TSDDB.Name = "業務TSDDB";
            this.業務TSDDB.Size = new System.Drawing.Size(109, 48);
            this.業務TSDDB.Text = "業務";
            this.業務TSDDB.MouseEnter += new System.EventHandler(this.業務TSDDB_MouseEnter);
            // 
            // ファイルTSCB
            // 
            this.ファイルTSCB.Name = "ファイルTSCB";
            this.ファイルTSCB.Size = new System.Drawing.Size(121, 26);
            this.ファイルTSCB.SelectedIndexChanged += new System.EventHandler(this.ファイルTSCB_SelectedIndexChanged);
            // 
            // toolStripSeparator60
            // 
            this.toolStripSeparator60.Name = "toolStripSeparator60";
            this.toolStripSeparator60.Size = new System.Drawing.Size(178, 6);
            // 
            // 業務TSCB
            // 
            this.業務TSCB.Name = "業務TSCB";
            this.業務TSCB.Size = new System.Drawing.Size(121, 26);
            this.業務TSCB.SelectedIndexChanged += new System.EventHandler(this.業務TSCB_SelectedIndexChanged);
            // 
            // 業務TSS
            // 
            this.業務TSS.Name = "業務TSS";
            this.業務TSS.Size = new System.Drawing.Size(109, 6);
            // 
            // 業務印刷TSDDB
            // 
            this.業務印刷TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.業務ページ設定TSMI,
            this.業務規定印刷プレビューTSMI,
            this.業務規定印刷TSMI,
            this.toolStripSeparator52,
            this.業務印刷プレビューTSMI,
            this.業務印刷TSMI,
            this.toolStripSeparator53,
            this.業務表示印刷方法TSMI,
            this.サブ印刷情報設定TSMI});
            this.業務印刷TSDDB.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務印刷TSDDB.Image = global::sydaVia.Properties.Resources.printer;
            this.業務印刷TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.業務印刷TSDDB.Name = "業務印刷TSDDB";
            this.業務印刷TSDDB.Size = new System.Drawing.Size(109, 27);
            this.業務印刷TSDDB.Text = "印刷";
            this.業務印刷TSDDB.MouseEnter += new System.EventHandler(this.業務印刷TSDDB_MouseEnter);
            // 
            // 業務ページ設定TSMI
            // 
            this.業務ページ設定TSMI.Enabled = false;
            this.業務ページ設定TSMI.Image = global::sydaVia.Properties.Resources.PrintSetupHS;
            this.業務ページ設定TSMI.Name = "業務ページ設定TSMI";
            this.業務ページ設定TSMI.Size = new System.Drawing.Size(229, 28);
            this.業務ページ設定TSMI.Text = "ページ設定";
            this.業務ページ設定TSMI.Visible = false;
            this.業務ページ設定TSMI.Click += new System.EventHandler(this.ページ設定ToolStripMenuItem_Click);
            // 
            // 業務規定印刷プレビューTSMI
            // 
            this.業務規定印刷プレビューTSMI.Image = global::sydaVia.Properties.Resources.PrintPreviewHS;
            this.業務規定印刷プレビューTSMI.Name = "業務規定印刷プレビューTSMI";
            this.業務規定印刷プレビューTSMI.Size = new System.Drawing.Size(229, 28);
            this.業務規定印刷プレビューTSMI.Text = "印刷プレビュー(規定)";
            this.業務規定印刷プレビューTSMI.Click += new System.EventHandler(this.業務規定印刷プレビューTSMI_Click);
            // 
            // 業務規定印刷TSMI
            // 
            this.業務規定印刷TSMI.Image = global::sydaVia.Properties.Resources.printer;
            this.業務規定印刷TSMI.Name = "業務規定印刷TSMI";
            this.業務規定印刷TSMI.Size = new System.Drawing.Size(229, 28);
            this.業務規定印刷TSMI.Text = "印刷(規定)";
            this.業務規定印刷TSMI.Click += new System.EventHandler(this.業務規定印刷TSMI_Click);
            // 
            // toolStripSeparator52
            // 
            this.toolStripSeparator52.Name = "toolStripSeparator52";
            this.toolStripSeparator52.Size = new System.Drawing.Size(226, 6);
            // 
            // 業務印刷プレビューTSMI
            // 
            this.業務印刷プレビューTSMI.Image = global::sydaVia.Properties.Resources.PrintPreviewHS;
            this.業務印刷プレビューTSMI.Name = "業務印刷プレビューTSMI";
            this.業務印刷プレビューTSMI.Size = new System.Drawing.Size(229, 28);
            this.業務印刷プレビューTSMI.Text = "印刷プレビュー";
            this.業務印刷プレビューTSMI.Click += new System.EventHandler(this.印刷プレビューToolStripMenuItem_Click);
            // 
            // 業務印刷TSMI
            // 
            this.業務印刷TSMI.Image = global::sydaVia.Properties.Resources.printer;
            this.業務印刷TSMI.Name = "業務印刷TSMI";
            this.業務印刷TSMI.Size = new System.Drawing.Size(229, 28);
            this.業務印刷TSMI.Text = "印刷";
            this.業務印刷TSMI.Click += new System.EventHandler(this.印刷ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator53
            // 
            this.toolStripSeparator53.Name = "toolStripSeparator53";
            this.toolStripSeparator53.Size = new System.Drawing.Size(226, 6);
            // 
            // 業務表示印刷方法TSMI
            // 
            this.業務表示印刷方法TSMI.Image = global::sydaVia.Properties.Resources.printer;
            this.業務表示印刷方法TSMI.Name = "業務表示印刷方法TSMI";
            this.業務表示印刷方法TSMI.Size = new System.Drawing.Size(229, 28);
            this.業務表示印刷方法TSMI.Text = "表示・印刷方法";
            this.業務表示印刷方法TSMI.Click += new System.EventHandler(this.印刷表示方法MI_Click);
            // 
            // サブ印刷情報設定TSMI
            // 
            this.サブ印刷情報設定TSMI.Name = "サブ印刷情報設定TSMI";
            this.サブ印刷情報設定TSMI.Size = new System.Drawing.Size(229, 28);
            this.サブ印刷情報設定TSMI.Text = "印刷情報設定";
            this.サブ印刷情報設定TSMI.Click += new System.EventHandler(this.印刷情報設定ToolStripMenuItem_Click);
            // 
            // 印刷TSS
            // 
            this.印刷TSS.Name = "印刷TSS";
            this.印刷TSS.Size = new System.Drawing.Size(109, 6);
            // 
            // 業務入力TSDDB
            // 
            this.業務入力TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.業務対象者登録TSMI,
            this.業務支援者登録TSMI,
            this.対象者支援者変更TSMI,
            this.まとめ役登録TSMI,
            this.助け合いマップ登録TSMI,
            this.助け合いマップ変更TSMI,
            this.業務固有上線TSS,
            this.TSMI_0,
            this.TSMI_1,
            this.TSMI_2,
            this.TSMI_3,
            this.TSMI_4,
            this.TSMI_5,
            this.TSMI_6,
            this.TSMI_7,
            this.TSMI_8,
            this.TSMI_9,
            this.TSMI_10,
            this.TSMI_11,
            this.TSMI_12,
            this.TSMI_13,
            this.TSMI_14,
            this.TSMI_15,
            this.TSMI_16,
            this.TSMI_17,
            this.TSMI_18,
            this.TSMI_19,
            this.TSMI_20,
            this.TSMI_21,
            this.TSMI_22,
            this.TSMI_23,
            this.TSMI_24,
            this.TSMI_25,
            this.TSMI_26,
            this.TSMI_27,
            this.TSMI_28,
            this.TSMI_29,
            this.TSMI_30,
            this.TSMI_31,
            this.TSMI_32,
            this.TSMI_33,
            this.TSMI_34,
            this.TSMI_35,
            this.TSMI_36,
            this.TSMI_37,
            this.TSMI_38,
            this.TSMI_39,
            this.TSMI_40,
            this.TSMI_41,
            this.TSMI_42,
            this.TSMI_43,
            this.TSMI_44,
            this.TSMI_45,
            this.TSMI_46,
            this.TSMI_47,
            this.TSMI_48,
            this.TSMI_49,
            this.TSMI_50,
            this.業務固有下線TSS,
            this.業務データ入力TSMI,
            this.業務データ変更TSMI,
            this.業務背景入力TSMI,
            this.業務背景変更TSMI});
            this.業務入力TSDDB.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務入力TSDDB.Image = global::sydaVia.Properties.Resources.入力;
            this.業務入力TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.業務入力TSDDB.Name = "業務入力TSDDB";
            this.業務入力TSDDB.Size = new System.Drawing.Size(109, 27);
            this.業務入力TSDDB.Text = "入力";
            this.業務入力TSDDB.MouseEnter += new System.EventHandler(this.業務入力TSDDB_MouseEnter);
            // 
            // 業務対象者登録TSMI
            // 
            this.業務対象者登録TSMI.Image = global::sydaVia.Properties.Resources.民生児童委員;
            this.業務対象者登録TSMI.Name = "業務対象者登録TSMI";
            this.業務対象者登録TSMI.Size = new System.Drawing.Size(215, 28);
            this.業務対象者登録TSMI.Text = "対象者登録";
            this.業務対象者登録TSMI.Click += new System.EventHandler(this.業務対象者登録TSMI_Click);
            // 
            // 業務支援者登録TSMI
            // 
            this.業務支援者登録TSMI.Image = global::sydaVia.Properties.Resources.民生児童委員;
            this.業務支援者登録TSMI.Name = "業務支援者登録TSMI";
            this.業務支援者登録TSMI.Size = new System.Drawing.Size(215, 28);
            this.業務支援者登録TSMI.Text = "支援者登録";
            this.業務支援者登録TSMI.Click += new System.EventHandler(this.業務支援者登録TSMI_Click);
            // 
            // 対象者支援者変更TSMI
            // 
            this.対象者支援者変更TSMI.BackColor = System.Drawing.SystemColors.Control;
            this.対象者支援者変更TSMI.Name = "対象者支援者変更TSMI";
            this.対象者支援者変更TSMI.Size = new System.Drawing.Size(215, 28);
            this.対象者支援者変更TSMI.Text = "対象者/支援者変更";
            this.対象者支援者変更TSMI.CheckedChanged += new System.EventHandler(this.対象者支援者変更TSMI_CheckedChanged);
            this.対象者支援者変更TSMI.Click += new System.EventHandler(this.対象者支援者変更TSMI_Click);
            // 
            // まとめ役登録TSMI
            // 
            this.まとめ役登録TSMI.Image = global::sydaVia.Properties.Resources.民生児童委員;
            this.まとめ役登録TSMI.Name = "まとめ役登録TSMI";
            this.まとめ役登録TSMI.Size = new System.Drawing.Size(215, 28);
            this.まとめ役登録TSMI.Text = "まとめ役登録";
            this.まとめ役登録TSMI.Click += new System.EventHandler(this.まとめ役登録TSMI_Click);
            // 
            // 助け合いマップ登録TSMI
            // 
            this.助け合いマップ登録TSMI.Image = global::sydaVia.Properties.Resources.民生児童委員;
            this.助け合いマップ登録TSMI.Name = "助け合いマップ登録TSMI";
            this.助け合いマップ登録TSMI.Size = new System.Drawing.Size(215, 28);
            this.助け合いマップ登録TSMI.Text = "助け合いマップ登録";
            this.助け合いマップ登録TSMI.Click += new System.EventHandler(this.助け合いマップ登録TSMI_Click);
            // 
            // 助け合いマップ変更TSMI
            // 
            this.助け合いマップ変更TSMI.Name = "助け合いマップ変更TSMI";
            this.助け合いマップ変更TSMI.Size = new System.Drawing.Size(215, 28);
            this.助け合いマップ変更TSMI.Text = "助け合いマップ変更";
            this.助け合いマップ変更TSMI.Click += new System.EventHandler(this.助け合いマップ変更TSMI_Click);
            // 
            // 業務固有上線TSS
            // 
            this.業務固有上線TSS.Name = "業務固有上線TSS";
            this.業務固有上線TSS.Size = new System.Drawing.Size(212, 6);
            this.業務固有上線TSS.Visible = false;
            // 
            // TSMI_0
            // 
            this.TSMI_0.Name = "TSMI_0";
            this.TSMI_0.Size = new System.Drawing.Size(215, 28);
            this.TSMI_0.Text = "メニュー_0";
            this.TSMI_0.Visible = false;
            this.TSMI_0.Click += new System.EventHandler(this.TSMI_0_Click);
            // 
            // TSMI_1
            // 
            this.TSMI_1.Name = "TSMI_1";
            this.TSMI_1.Size = new System.Drawing.Size(215, 28);
            this.TSMI_1.Text = "メニュー_1";
            this.TSMI_1.Visible = false;
            this.TSMI_1.Click += new System.EventHandler(this.TSMI_1_Click);
            // 
            // TSMI_2
            // 
            this.TSMI_2.Name = "TSMI_2";
            this.TSMI_2.Size = new System.Drawing.Size(215, 28);
            this.TSMI_2.Text = "メニュー_2";
            this.TSMI_2.Visible = false;
            this.TSMI_2.Click += new System.EventHandler(this.TSMI_2_Click);
            // 
            // TSMI_3
            // 
            this.TSMI_3.Name = "TSMI_3";
            this.TSMI_3.Size = new System.Drawing.Size(215, 28);
            this.TSMI_3.Text = "メニュー_3";
            this.TSMI_3.Visible = false;
            this.TSMI_3.Click += new System.EventHandler(this.TSMI_3_Click);
            // 
            // TSMI_4
            // 
            this.TSMI_4.Name = "TSMI_4";
            this.TSMI_4.Size = new System.Drawing.Size(215, 28);
            this.TSMI_4.Text = "メニュー_4";
            this.TSMI_4.Visible = false;
            this.TSMI_4.Click += new System.EventHandler(this.TSMI_4_Click);
            // 
            // TSMI_5
            // 
            this.TSMI_5.Name = "TSMI_5";
            this.TSMI_5.Size = new System.Drawing.Size(215, 28);
            this.TSMI_5.Text = "メニュー_5";
            this.TSMI_5.Visible = false;
            this.TSMI_5.Click += new System.EventHandler(this.TSMI_5_Click);
            // 
            // TSMI_6
            // 
            this.TSMI_6.Name = "TSMI_6";
            this.TSMI_6.Size = new System.Drawing.Size(215, 28);
            this.TSMI_6.Text = "メニュー_6";
            this.TSMI_6.Visible = false;
            this.TSMI_6.Click += new System.EventHandler(this.TSMI_6_Click);
            // 
            // TSMI_7
            // 
            this.TSMI_7.Name = "TSMI_7";
            this.TSMI_7.Size = new System.Drawing.Size(215, 28);
            this.TSMI_7.Text = "メニュー_7";
            this.TSMI_7.Visible = false;
            this.TSMI_7.Click += new System.EventHandler(this.TSMI_7_Click);
            // 
            // TSMI_8
            // 
            this.TSMI_8.Name = "TSMI_8";
            this.TSMI_8.Size = new System.Drawing.Size(215, 28);
            this.TSMI_8.Text = "メニュー_8";
            this.TSMI_8.Visible = false;
            this.TSMI_8.Click += new System.EventHandler(this.TSMI_8_Click);
            // 
            // TSMI_9
            // 
            this.TSMI_9.Name = "TSMI_9";
            this.TSMI_9.Size = new System.Drawing.Size(215, 28);
            this.TSMI_9.Text = "メニュー_9";
            this.TSMI_9.Visible = false;
            this.TSMI_9.Click += new System.EventHandler(this.TSMI_9_Click);
            // 
            // TSMI_10
            // 
            this.TSMI_10.Name = "TSMI_10";
            this.TSMI_10.Size = new System.Drawing.Size(215, 28);
            this.TSMI_10.Text = "メニュー_10";
            this.TSMI_10.Visible = false;
            this.TSMI_10.Click += new System.EventHandler(this.TSMI_10_Click);
            // 
            // TSMI_11
            // 
            this.TSMI_11.Name = "TSMI_11";
            this.TSMI_11.Size = new System.Drawing.Size(215, 28);
            this.TSMI_11.Text = "メニュー_11";
            this.TSMI_11.Visible = false;
            this.TSMI_11.Click += new System.EventHandler(this.TSMI_11_Click);
            // 
            // TSMI_12
            // 
            this.TSMI_12.Name = "TSMI_12";
            this.TSMI_12.Size = new System.Drawing.Size(215, 28);
            this.TSMI_12.Text = "メニュー_12";
            this.TSMI_12.Visible = false;
            this.TSMI_12.Click += new System.EventHandler(this.TSMI_12_Click);
            // 
            // TSMI_13
            // 
            this.TSMI_13.Name = "TSMI_13";
            this.TSMI_13.Size = new System.Drawing.Size(215, 28);
            this.TSMI_13.Text = "メニュー_13";
            this.TSMI_13.Visible = false;
            this.TSMI_13.Click += new System.EventHandler(this.TSMI_13_Click);
            // 
            // TSMI_14
            // 
            this.TSMI_14.Name = "TSMI_14";
            this.TSMI_14.Size = new System.Drawing.Size(215, 28);
            this.TSMI_14.Text = "メニュー_14";
            this.TSMI_14.Visible = false;
            this.TSMI_14.Click += new System.EventHandler(this.TSMI_14_Click);
            // 
            // TSMI_15
            // 
            this.TSMI_15.Name = "TSMI_15";
            this.TSMI_15.Size = new System.Drawing.Size(215, 28);
            this.TSMI_15.Text = "メニュー_15";
            this.TSMI_15.Visible = false;
            this.TSMI_15.Click += new System.EventHandler(this.TSMI_15_Click);
            // 
            // TSMI_16
            // 
            this.TSMI_16.Name = "TSMI_16";
            this.TSMI_16.Size = new System.Drawing.Size(215, 28);
            this.TSMI_16.Text = "メニュー_16";
            this.TSMI_16.Visible = false;
            this.TSMI_16.Click += new System.EventHandler(this.TSMI_16_Click);
            // 
            // TSMI_17
            // 
            this.TSMI_17.Name = "TSMI_17";
            this.TSMI_17.Size = new System.Drawing.Size(215, 28);
            this.TSMI_17.Text = "メニュー_17";
            this.TSMI_17.Visible = false;
            this.TSMI_17.Click += new System.EventHandler(this.TSMI_17_Click);
            // 
            // TSMI_18
            // 
            this.TSMI_18.Name = "TSMI_18";
            this.TSMI_18.Size = new System.Drawing.Size(215, 28);
            this.TSMI_18.Text = "メニュー_18";
            this.TSMI_18.Visible = false;
            this.TSMI_18.Click += new System.EventHandler(this.TSMI_18_Click);
            // 
            // TSMI_19
            // 
            this.TSMI_19.Name = "TSMI_19";
            this.TSMI_19.Size = new System.Drawing.Size(215, 28);
            this.TSMI_19.Text = "メニュー_19";
            this.TSMI_19.Visible = false;
            this.TSMI_19.Click += new System.EventHandler(this.TSMI_19_Click);
            // 
            // TSMI_20
            // 
            this.TSMI_20.Name = "TSMI_20";
            this.TSMI_20.Size = new System.Drawing.Size(215, 28);
            this.TSMI_20.Text = "メニュー_20";
            this.TSMI_20.Visible = false;
            this.TSMI_20.Click += new System.EventHandler(this.TSMI_20_Click);
            // 
            // TSMI_21
            // 
            this.TSMI_21.Name = "TSMI_21";
            this.TSMI_21.Size = new System.Drawing.Size(215, 28);
            this.TSMI_21.Text = "メニュー_21";
            this.TSMI_21.Visible = false;
            this.TSMI_21.Click += new System.EventHandler(this.TSMI_21_Click);
            // 
            // TSMI_22
            // 
            this.TSMI_22.Name = "TSMI_22";
            this.TSMI_22.Size = new System.Drawing.Size(215, 28);
            this.TSMI_22.Text = "メニュー_22";
            this.TSMI_22.Visible = false;
            this.TSMI_22.Click += new System.EventHandler(this.TSMI_22_Click);
            // 
            // TSMI_23
            // 
            this.TSMI_23.Name = "TSMI_23";
            this.TSMI_23.Size = new System.Drawing.Size(215, 28);
            this.TSMI_23.Text = "メニュー_23";
            this.TSMI_23.Visible = false;
            this.TSMI_23.Click += new System.EventHandler(this.TSMI_23_Click);
            // 
            // TSMI_24
            // 
            this.TSMI_24.Name = "TSMI_24";
            this.TSMI_24.Size = new System.Drawing.Size(215, 28);
            this.TSMI_24.Text = "メニュー_24";
            this.TSMI_24.Visible = false;
            this.TSMI_24.Click += new System.EventHandler(this.TSMI_24_Click);
            // 
            // TSMI_25
            // 
            this.TSMI_25.Name = "TSMI_25";
            this.TSMI_25.Size = new System.Drawing.Size(215, 28);
            this.TSMI_25.Text = "メニュー_25";
            this.TSMI_25.Visible = false;
            this.TSMI_25.Click += new System.EventHandler(this.TSMI_25_Click);
            // 
            // TSMI_26
            // 
            this.TSMI_26.Name = "TSMI_26";
            this.TSMI_26.Size = new System.Drawing.Size(215, 28);
            this.TSMI_26.Text = "メニュー_26";
            this.TSMI_26.Visible = false;
            this.TSMI_26.Click += new System.EventHandler(this.TSMI_26_Click);
            // 
            // TSMI_27
            // 
            this.TSMI_27.Name = "TSMI_27";
            this.TSMI_27.Size = new System.Drawing.Size(215, 28);
            this.TSMI_27.Text = "メニュー_27";
            this.TSMI_27.Visible = false;
            this.TSMI_27.Click += new System.EventHandler(this.TSMI_27_Click);
            // 
            // TSMI_28
            // 
            this.TSMI_28.Name = "TSMI_28";
            this.TSMI_28.Size = new System.Drawing.Size(215, 28);
            this.TSMI_28.Text = "メニュー_28";
            this.TSMI_28.Visible = false;
            this.TSMI_28.Click += new System.EventHandler(this.TSMI_28_Click);
            // 
            // TSMI_29
            // 
            this.TSMI_29.Name = "TSMI_29";
            this.TSMI_29.Size = new System.Drawing.Size(215, 28);
            this.TSMI_29.Text = "メニュー_29";
            this.TSMI_29.Visible = false;
            this.TSMI_29.Click += new System.EventHandler(this.TSMI_29_Click);
            // 
            // TSMI_30
            // 
            this.TSMI_30.Name = "TSMI_30";
            this.TSMI_30.Size = new System.Drawing.Size(215, 28);
            this.TSMI_30.Text = "メニュー_30";
            this.TSMI_30.Visible = false;
            this.TSMI_30.Click += new System.EventHandler(this.TSMI_30_Click);
            // 
            // TSMI_31
            // 
            this.TSMI_31.Name = "TSMI_31";
            this.TSMI_31.Size = new System.Drawing.Size(215, 28);
            this.TSMI_31.Text = "メニュー_31";
            this.TSMI_31.Visible = false;
            this.TSMI_31.Click += new System.EventHandler(this.TSMI_31_Click);
            // 
            // TSMI_32
            // 
            this.TSMI_32.Name = "TSMI_32";
            this.TSMI_32.Size = new System.Drawing.Size(215, 28);
            this.TSMI_32.Text = "メニュー_32";
            this.TSMI_32.Visible = false;
            this.TSMI_32.Click += new System.EventHandler(this.TSMI_32_Click);
            // 
            // TSMI_33
            // 
            this.TSMI_33.Name = "TSMI_33";
            this.TSMI_33.Size = new System.Drawing.Size(215, 28);
            this.TSMI_33.Text = "メニュー_33";
            this.TSMI_33.Visible = false;
            this.TSMI_33.Click += new System.EventHandler(this.TSMI_33_Click);
            // 
            // TSMI_34
            // 
            this.TSMI_34.Name = "TSMI_34";
            this.TSMI_34.Size = new System.Drawing.Size(215, 28);
            this.TSMI_34.Text = "メニュー_34";
            this.TSMI_34.Visible = false;
            this.TSMI_34.Click += new System.EventHandler(this.TSMI_34_Click);
            // 
            // TSMI_35
            // 
            this.TSMI_35.Name = "TSMI_35";
            this.TSMI_35.Size = new System.Drawing.Size(215, 28);
            this.TSMI_35.Text = "メニュー_35";
            this.TSMI_35.Visible = false;
            this.TSMI_35.Click += new System.EventHandler(this.TSMI_35_Click);
            // 
            // TSMI_36
            // 
            this.TSMI_36.Name = "TSMI_36";
            this.TSMI_36.Size = new System.Drawing.Size(215, 28);
            this.TSMI_36.Text = "メニュー_36";
            this.TSMI_36.Visible = false;
            this.TSMI_36.Click += new System.EventHandler(this.TSMI_36_Click);
            // 
            // TSMI_37
            // 
            this.TSMI_37.Name = "TSMI_37";
            this.TSMI_37.Size = new System.Drawing.Size(215, 28);
            this.TSMI_37.Text = "メニュー_37";
            this.TSMI_37.Visible = false;
            this.TSMI_37.Click += new System.EventHandler(this.TSMI_37_Click);
            // 
            // TSMI_38
            // 
            this.TSMI_38.Name = "TSMI_38";
            this.TSMI_38.Size = new System.Drawing.Size(215, 28);
            this.TSMI_38.Text = "メニュー_38";
            this.TSMI_38.Visible = false;
            this.TSMI_38.Click += new System.EventHandler(this.TSMI_38_Click);
            // 
            // TSMI_39
            // 
            this.TSMI_39.Name = "TSMI_39";
            this.TSMI_39.Size = new System.Drawing.Size(215, 28);
            this.TSMI_39.Text = "メニュー_39";
            this.TSMI_39.Visible = false;
            this.TSMI_39.Click += new System.EventHandler(this.TSMI_39_Click);
            // 
            // TSMI_40
            // 
            this.TSMI_40.Name = "TSMI_40";
            this.TSMI_40.Size = new System.Drawing.Size(215, 28);
            this.TSMI_40.Text = "メニュー_40";
            this.TSMI_40.Visible = false;
            this.TSMI_40.Click += new System.EventHandler(this.TSMI_40_Click);
            // 
            // TSMI_41
            // 
            this.TSMI_41.Name = "TSMI_41";
            this.TSMI_41.Size = new System.Drawing.Size(215, 28);
            this.TSMI_41.Text = "メニュー_41";
            this.TSMI_41.Visible = false;
            this.TSMI_41.Click += new System.EventHandler(this.TSMI_41_Click);
            // 
            // TSMI_42
            // 
            this.TSMI_42.Name = "TSMI_42";
            this.TSMI_42.Size = new System.Drawing.Size(215, 28);
            this.TSMI_42.Text = "メニュー_42";
            this.TSMI_42.Visible = false;
            this.TSMI_42.Click += new System.EventHandler(this.TSMI_42_Click);
            // 
            // TSMI_43
            // 
            this.TSMI_43.Name = "TSMI_43";
            this.TSMI_43.Size = new System.Drawing.Size(215, 28);
            this.TSMI_43.Text = "メニュー_43";
            this.TSMI_43.Visible = false;
            this.TSMI_43.Click += new System.EventHandler(this.TSMI_43_Click);
            // 
            // TSMI_44
            // 
            this.TSMI_44.Name = "TSMI_44";
            this.TSMI_44.Size = new System.Drawing.Size(215, 28);
            this.TSMI_44.Text = "メニュー_44";
            this.TSMI_44.Visible = false;
            this.TSMI_44.Click += new System.EventHandler(this.TSMI_44_Click);
            // 
            // TSMI_45
            // 
            this.TSMI_45.Name = "TSMI_45";
            this.TSMI_45.Size = new System.Drawing.Size(215, 28);
            this.TSMI_45.Text = "メニュー_45";
            this.TSMI_45.Visible = false;
            this.TSMI_45.Click += new System.EventHandler(this.TSMI_45_Click);
            // 
            // TSMI_46
            // 
            this.TSMI_46.Name = "TSMI_46";
            this.TSMI_46.Size = new System.Drawing.Size(215, 28);
            this.TSMI_46.Text = "メニュー_46";
            this.TSMI_46.Visible = false;
            this.TSMI_46.Click += new System.EventHandler(this.TSMI_46_Click);
            // 
            // TSMI_47
            // 
            this.TSMI_47.Name = "TSMI_47";
            this.TSMI_47.Size = new System.Drawing.Size(215, 28);
            this.TSMI_47.Text = "メニュー_47";
            this.TSMI_47.Visible = false;
            this.TSMI_47.Click += new System.EventHandler(this.TSMI_47_Click);
            // 
            // TSMI_48
            // 
            this.TSMI_48.Name = "TSMI_48";
            this.TSMI_48.Size = new System.Drawing.Size(215, 28);
            this.TSMI_48.Text = "メニュー_48";
            this.TSMI_48.Visible = false;
            this.TSMI_48.Click += new System.EventHandler(this.TSMI_48_Click);
            // 
            // TSMI_49
            // 
            this.TSMI_49.Name = "TSMI_49";
            this.TSMI_49.Size = new System.Drawing.Size(215, 28);
            this.TSMI_49.Text = "メニュー_49";
            this.TSMI_49.Visible = false;
            this.TSMI_49.Click += new System.EventHandler(this.TSMI_49_Click);
            // 
            // TSMI_50
            // 
            this.TSMI_50.Name = "TSMI_50";
            this.TSMI_50.Size = new System.Drawing.Size(215, 28);
            this.TSMI_50.Text = "メニュー_50";
            this.TSMI_50.Visible = false;
            this.TSMI_50.Click += new System.EventHandler(this.TSMI_50_Click);
            // 
            // 業務固有下線TSS
            // 
            this.業務固有下線TSS.Name = "業務固有下線TSS";
            this.業務固有下線TSS.Size = new System.Drawing.Size(212, 6);
            this.業務固有下線TSS.Visible = false;
            // 
            // 業務データ入力TSMI
            // 
            this.業務データ入力TSMI.Image = global::sydaVia.Properties.Resources.入力;
            this.業務データ入力TSMI.Name = "業務データ入力TSMI";
            this.業務データ入力TSMI.Size = new System.Drawing.Size(215, 28);
            this.業務データ入力TSMI.Text = "データ入力";
            this.業務データ入力TSMI.Click += new System.EventHandler(this.データ入力ToolStripMenuItem_Click);
            // 
            // 業務データ変更TSMI
            // 
            this.業務データ変更TSMI.Name = "業務データ変更TSMI";
            this.業務データ変更TSMI.Size = new System.Drawing.Size(215, 28);
            this.業務データ変更TSMI.Text = "データ変更";
            this.業務データ変更TSMI.CheckedChanged += new System.EventHandler(this.業務データ変更TSMI_CheckedChanged);
            this.業務データ変更TSMI.Click += new System.EventHandler(this.基点表示ToolStripMenuItem_Click);
            // 
            // 業務背景入力TSMI
            // 
            this.業務背景入力TSMI.Image = global::sydaVia.Properties.Resources.入力;
            this.業務背景入力TSMI.Name = "業務背景入力TSMI";
            this.業務背景入力TSMI.Size = new System.Drawing.Size(215, 28);
            this.業務背景入力TSMI.Text = "背景入力";
            this.業務背景入力TSMI.Click += new System.EventHandler(this.背景入力MI_Click);
            // 
            // 業務背景変更TSMI
            // 
            this.業務背景変更TSMI.Name = "業務背景変更TSMI";
            this.業務背景変更TSMI.Size = new System.Drawing.Size(215, 28);
            this.業務背景変更TSMI.Text = "背景変更";
            this.業務背景変更TSMI.CheckedChanged += new System.EventHandler(this.業務背景変更TSMI_CheckedChanged);
            this.業務背景変更TSMI.Click += new System.EventHandler(this.背景変更ToolStripMenuItem_Click);
            // 
            // 業務変更TSDDB
            // 
            this.業務変更TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.業務テキスト変更TSMI,
            this.業務線変更TSMI,
            this.業務位置変更TSMI,
            this.業務住宅塗潰しTSMI});
            this.業務変更TSDDB.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務変更TSDDB.Image = global::sydaVia.Properties.Resources.入力;
            this.業務変更TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.業務変更TSDDB.Name = "業務変更TSDDB";
            this.業務変更TSDDB.Size = new System.Drawing.Size(109, 28);
            this.業務変更TSDDB.Text = "変更";
            this.業務変更TSDDB.MouseEnter += new System.EventHandler(this.業務変更TSDDB_MouseEnter);
            // 
            // 業務テキスト変更TSMI
            // 
            this.業務テキスト変更TSMI.Name = "業務テキスト変更TSMI";
            this.業務テキスト変更TSMI.Size = new System.Drawing.Size(176, 28);
            this.業務テキスト変更TSMI.Text = "テキスト変更";
            this.業務テキスト変更TSMI.Click += new System.EventHandler(this.業務テキスト変更TSMI_Click);
            // 
            // 業務線変更TSMI
            // 
            this.業務線変更TSMI.Name = "業務線変更TSMI";
            this.業務線変更TSMI.Size = new System.Drawing.Size(176, 28);
            this.業務線変更TSMI.Text = "線変更";
            this.業務線変更TSMI.Click += new System.EventHandler(this.業務線変更_Click);
            // 
            // 業務位置変更TSMI
            // 
            this.業務位置変更TSMI.Name = "業務位置変更TSMI";
            this.業務位置変更TSMI.Size = new System.Drawing.Size(176, 28);
            this.業務位置変更TSMI.Text = "位置変更";
            this.業務位置変更TSMI.Click += new System.EventHandler(this.業務位置変更TSMI_Click);
            // 
            // 業務住宅塗潰しTSMI
            // 
            this.業務住宅塗潰しTSMI.Enabled = false;
            this.業務住宅塗潰しTSMI.Name = "業務住宅塗潰しTSMI";
            this.業務住宅塗潰しTSMI.Size = new System.Drawing.Size(176, 28);
            this.業務住宅塗潰しTSMI.Text = "住宅塗潰し";
            this.業務住宅塗潰しTSMI.Visible = false;
            this.業務住宅塗潰しTSMI.Click += new System.EventHandler(this.業務住宅塗潰しTSMI_Click);
            // 
            // toolStripSeparator54
            // 
            this.toolStripSeparator54.Name = "toolStripSeparator54";
            this.toolStripSeparator54.Size = new System.Drawing.Size(109, 6);
            // 
            // 業務表示TSDDB
            // 
            this.業務表示TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.業務表示表示印刷方法TSMI,
            this.業務日時指定TSMI,
            this.業務縮尺指定TSMI,
            this.業務座標表示TSMI});
            this.業務表示TSDDB.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務表示TSDDB.Image = global::sydaVia.Properties.Resources.モニタ;
            this.業務表示TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.業務表示TSDDB.Name = "業務表示TSDDB";
            this.業務表示TSDDB.Size = new System.Drawing.Size(109, 27);
            this.業務表示TSDDB.Text = "表示";
            this.業務表示TSDDB.MouseEnter += new System.EventHandler(this.業務表示TSDDB_MouseEnter);
            // 
            // 業務表示表示印刷方法TSMI
            // 
            this.業務表示表示印刷方法TSMI.Name = "業務表示表示印刷方法TSMI";
            this.業務表示表示印刷方法TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務表示表示印刷方法TSMI.Text = "表示・印刷方法";
            this.業務表示表示印刷方法TSMI.Click += new System.EventHandler(this.印刷表示方法MI_Click);
            // 
            // 業務日時指定TSMI
            // 
            this.業務日時指定TSMI.Name = "業務日時指定TSMI";
            this.業務日時指定TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務日時指定TSMI.Text = "表示日時指定";
            this.業務日時指定TSMI.Click += new System.EventHandler(this.表示日時指定ToolStripMenuItem_Click);
            // 
            // 業務縮尺指定TSMI
            // 
            this.業務縮尺指定TSMI.Name = "業務縮尺指定TSMI";
            this.業務縮尺指定TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務縮尺指定TSMI.Text = "縮尺指定";
            this.業務縮尺指定TSMI.Click += new System.EventHandler(this.縮尺指定メニュー_Click);
            // 
            // 業務座標表示TSMI
            // 
            this.業務座標表示TSMI.Name = "業務座標表示TSMI";
            this.業務座標表示TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務座標表示TSMI.Text = "座標表示";
            this.業務座標表示TSMI.Click += new System.EventHandler(this.座標表示ToolStripMenuItem_Click);
            // 
            // toolStripSeparator55
            // 
            this.toolStripSeparator55.Name = "toolStripSeparator55";
            this.toolStripSeparator55.Size = new System.Drawing.Size(109, 6);
            // 
            // 業務管理TSDDB
            // 
            this.業務管理TSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.業務保存TSMI,
            this.業務新規保存TSMI,
            this.業務データ表示条件TSMI,
            this.業務背景表条件設定TSMI,
            this.業務ふれ合い登録TSMI});
            this.業務管理TSDDB.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務管理TSDDB.Image = global::sydaVia.Properties.Resources.ﾌｫﾙﾀﾞ_標準;
            this.業務管理TSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.業務管理TSDDB.Name = "業務管理TSDDB";
            this.業務管理TSDDB.Size = new System.Drawing.Size(109, 27);
            this.業務管理TSDDB.Text = "管理";
            this.業務管理TSDDB.MouseEnter += new System.EventHandler(this.業務管理TSDDB_MouseEnter);
            // 
            // 業務保存TSMI
            // 
            this.業務保存TSMI.Image = global::sydaVia.Properties.Resources.inifile;
            this.業務保存TSMI.Name = "業務保存TSMI";
            this.業務保存TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務保存TSMI.Text = "保存";
            this.業務保存TSMI.Click += new System.EventHandler(this.保存メニュー_Click);
            // 
            // 業務新規保存TSMI
            // 
            this.業務新規保存TSMI.Image = global::sydaVia.Properties.Resources.inifile;
            this.業務新規保存TSMI.Name = "業務新規保存TSMI";
            this.業務新規保存TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務新規保存TSMI.Text = "新規保存";
            this.業務新規保存TSMI.Click += new System.EventHandler(this.新規保存ToolStripMenuItem_Click);
            // 
            // 業務データ表示条件TSMI
            // 
            this.業務データ表示条件TSMI.Image = global::sydaVia.Properties.Resources.モニタ;
            this.業務データ表示条件TSMI.Name = "業務データ表示条件TSMI";
            this.業務データ表示条件TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務データ表示条件TSMI.Text = "データ表示条件";
            this.業務データ表示条件TSMI.Click += new System.EventHandler(this.入力データ表示条件設定ToolStripMenuItem_Click);
            // 
            // 業務背景表条件設定TSMI
            // 
            this.業務背景表条件設定TSMI.Image = global::sydaVia.Properties.Resources.モニタ;
            this.業務背景表条件設定TSMI.Name = "業務背景表条件設定TSMI";
            this.業務背景表条件設定TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務背景表条件設定TSMI.Text = "背景表示条件";
            this.業務背景表条件設定TSMI.Click += new System.EventHandler(this.都市別データ表示条件設定ToolStripMenuItem_Click);
            // 
            // 業務ふれ合い登録TSMI
            // 
            this.業務ふれ合い登録TSMI.Image = global::sydaVia.Properties.Resources.民生児童委員;
            this.業務ふれ合い登録TSMI.Name = "業務ふれ合い登録TSMI";
            this.業務ふれ合い登録TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務ふれ合い登録TSMI.Text = "助け合い登録";
            this.業務ふれ合い登録TSMI.Click += new System.EventHandler(this.業務ふれ合い登録TSMI_Click);
            // 
            // toolStripSeparator56
            // 
            this.toolStripSeparator56.Name = "toolStripSeparator56";
            this.toolStripSeparator56.Size = new System.Drawing.Size(109, 6);
            // 
            // 業務検索TSL
            // 
            this.業務検索TSL.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務検索TSL.Image = global::sydaVia.Properties.Resources.search;
            this.業務検索TSL.Name = "業務検索TSL";
            this.業務検索TSL.Size = new System.Drawing.Size(109, 23);
            this.業務検索TSL.Text = "検索";
            this.業務検索TSL.Click += new System.EventHandler(this.検索toolStripMenuItem_Click);
            this.業務検索TSL.MouseEnter += new System.EventHandler(this.業務検索TSL_MouseEnter);
            // 
            // toolStripSeparator57
            // 
            this.toolStripSeparator57.Name = "toolStripSeparator57";
            this.toolStripSeparator57.Size = new System.Drawing.Size(109, 6);
            // 
            // 業務UNDOL
            // 
            this.業務UNDOL.Enabled = false;
            this.業務UNDOL.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務UNDOL.Image = global::sydaVia.Properties.Resources.Edit_UndoHL;
            this.業務UNDOL.Name = "業務UNDOL";
            this.業務UNDOL.Size = new System.Drawing.Size(109, 23);
            this.業務UNDOL.Text = "前に戻る(&Z)";
            this.業務UNDOL.Click += new System.EventHandler(this.業務UNDOL_Click);
            this.業務UNDOL.MouseEnter += new System.EventHandler(this.業務UNDOL_MouseEnter);
            // 
            // 業務REDOL
            // 
            this.業務REDOL.Enabled = false;
            this.業務REDOL.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務REDOL.Image = global::sydaVia.Properties.Resources.Edit_redoHL;
            this.業務REDOL.Name = "業務REDOL";
            this.業務REDOL.Size = new System.Drawing.Size(109, 23);
            this.業務REDOL.Text = "次に進む(&Y)";
            this.業務REDOL.Click += new System.EventHandler(this.業務REDOL_Click);
            this.業務REDOL.MouseEnter += new System.EventHandler(this.業務REDOL_MouseEnter);
            // 
            // toolStripSeparator64
            // 
            this.toolStripSeparator64.Name = "toolStripSeparator64";
            this.toolStripSeparator64.Size = new System.Drawing.Size(109, 6);
            // 
            // 業務ヘルプTSDDB
            // 
            this.業務ヘルプTSDDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.業務ヘルプTSMI,
            this.業務バージョン情報TSMI});
            this.業務ヘルプTSDDB.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務ヘルプTSDDB.Image = global::sydaVia.Properties.Resources.help;
            this.業務ヘルプTSDDB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.業務ヘルプTSDDB.Name = "業務ヘルプTSDDB";
            this.業務ヘルプTSDDB.Size = new System.Drawing.Size(109, 27);
            this.業務ヘルプTSDDB.Text = "ヘルプ";
            this.業務ヘルプTSDDB.MouseEnter += new System.EventHandler(this.業務ヘルプTSDDB_MouseEnter);
            // 
            // 業務ヘルプTSMI
            // 
            this.業務ヘルプTSMI.Image = global::sydaVia.Properties.Resources.help;
            this.業務ヘルプTSMI.Name = "業務ヘルプTSMI";
            this.業務ヘルプTSMI.Size = new System.Drawing.Size(185, 28);
            this.業務ヘルプTSMI.Text = "ヘルプ";
            this.業務ヘルプTSMI.Click += new System.EventHandler(this.ヘルプTSMI_Click);
            // 
            // 業務バージョン情報TSMI
            // 
            this.業務バージョン情報TSMI.Name = "業務バージョン情報TSMI";
            this.業務バージョン情報TSMI.Size = new System.Drawing.Size(185, 28);
            this.業務バージョン情報TSMI.Text = "バージョン情報";
            this.業務バージョン情報TSMI.Click += new System.EventHandler(this.バージョン情報TSMI_Click);
            // 
            // toolStripSeparator58
            // 
            this.toolStripSeparator58.Name = "toolStripSeparator58";
            this.toolStripSeparator58.Size = new System.Drawing.Size(109, 6);
            // 
            // 業務終了TSL
            // 
            this.業務終了TSL.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.業務終了TSL.Image = global::sydaVia.Properties.Resources.error;
            this.業務終了TSL.Name = "業務終了TSL";
            this.業務終了TSL.Size = new System.Drawing.Size(109, 23);
            this.業務終了TSL.Text = "終了";
            this.業務終了TSL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.業務終了TSL.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            this.業務終了TSL.MouseEnter += new System.EventHandler(this.業務終了TSL_MouseEnter);
            // 
            // sydaVia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(880, 620);
            this.Controls.Add(this.業務TS);
            this.Controls.Add(this.メニューTS);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.trackBar2);
            this.Controls.Add(this.縮尺TB);
            this.Controls.Add(this.画面P);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "sydaVia";
            this.Text = "sydaVia";
            this.toolTip1.SetToolTip(this, "地図表示されます。\r\n印刷用紙サイズでの表示が可能です。\r\n");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.sydaVia_FormClosing);
            this.Load += new System.EventHandler(this.sydaVia_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sydaVia_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sydaVia_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sydaVia_KeyUp);
            this.Resize += new System.EventHandler(this.sydaVia_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.縮尺TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            this.画面P.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.画面PB)).EndInit();
            this.サブメニューMS.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.メニューTS.ResumeLayout(false);
            this.メニューTS.PerformLayout();
            this.業務TS.ResumeLayout(false);
            this.業務TS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
