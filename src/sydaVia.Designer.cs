namespace sydaVia
{
    partial class sydaVia
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        System.Windows.Forms.TrackBar 縮尺TB;
        System.Windows.Forms.TrackBar trackBar2;
		System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		System.Drawing.Printing.PrintDocument printDocument1;
		System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		System.Windows.Forms.PrintDialog printDialog1;
		System.Windows.Forms.Timer timer1;

		//追加コントロールフィールド
		private System.Windows.Forms.Panel 画面P;
		private System.Windows.Forms.PictureBox 画面PB;

        //--------------①
        private System.Windows.Forms.ContextMenuStrip サブメニューMS;
        private System.Windows.Forms.ToolStripMenuItem サブ終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ保存メニュー;

        private System.Windows.Forms.ToolStripMenuItem サブ新規保存ToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem サブ印刷ヘッダーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ印刷ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブページ設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ハードコピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ印刷プレビューToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem サブ印刷明細ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブパターン登録ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ都市別データ表示条件設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ入力データ表示条件設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ印刷情報設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブアイコン登録ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ表示日時指定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ縮尺指定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ透過率変更ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ座標表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ入力TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブデータ入力ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ基点表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ背景変更ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブ検索ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブヘルプヘッダTSMI;

        private System.Windows.Forms.ToolStripMenuItem サブHCページ設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブHC印刷ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サブハードコピー印刷ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem 背景一括削除ToolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        private System.Windows.Forms.ToolStripMenuItem サブ背景一括削除指定toolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem サブ印刷表示方法MI;
        private System.Windows.Forms.ToolStripMenuItem サブ表示印刷方法MI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.ToolStripMenuItem サブパターン選択MI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;

        private System.Windows.Forms.ToolStripMenuItem サブ絵文字登録MI;
        private System.Windows.Forms.ToolStripMenuItem サブ背景入力;
        private System.Windows.Forms.ToolStripMenuItem サブテキスト入力TSM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;

        //--------------②
        private System.Windows.Forms.ToolStripStatusLabel 日時L;
        private System.Windows.Forms.ToolStripStatusLabel スケールL;
        private System.Windows.Forms.ToolStripStatusLabel ステータスL;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip メニューTS;
        private System.Windows.Forms.ToolStripLabel 終了L;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;

        private System.Windows.Forms.ToolStripDropDownButton 保存TSDDB;
        private System.Windows.Forms.ToolStripMenuItem 保存TSMI;
        private System.Windows.Forms.ToolStripMenuItem 新規保存TSMI;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;

        private System.Windows.Forms.ToolStripDropDownButton 印刷TSDDB;
        private System.Windows.Forms.ToolStripMenuItem 印刷サブヘッダーTSMI;
        private System.Windows.Forms.ToolStripMenuItem ページ設定TSMI;
        private System.Windows.Forms.ToolStripMenuItem 印刷プレビューTSMI;
        private System.Windows.Forms.ToolStripMenuItem 印刷TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;

        private System.Windows.Forms.ToolStripMenuItem ハードコピーTSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;

        private System.Windows.Forms.ToolStripMenuItem 表示印刷方法TSMI;

        private System.Windows.Forms.ToolStripMenuItem HCページ設定TSMI;
        private System.Windows.Forms.ToolStripMenuItem HC印刷プレビューTSMI;
        private System.Windows.Forms.ToolStripMenuItem ハードコピー印刷TSMI;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;

        private System.Windows.Forms.ToolStripDropDownButton 設定TSDDB;
        private System.Windows.Forms.ToolStripMenuItem パターン登録TSMI;
        private System.Windows.Forms.ToolStripMenuItem パターン選択TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;

        private System.Windows.Forms.ToolStripMenuItem 背景データ表示条件設定TSMI;
        private System.Windows.Forms.ToolStripMenuItem 入力データ表示条件設定TSMI;
        private System.Windows.Forms.ToolStripMenuItem 印刷情報設定TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;

        private System.Windows.Forms.ToolStripMenuItem アイコン登録TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;

        private System.Windows.Forms.ToolStripMenuItem 絵文字登録TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;

        private System.Windows.Forms.ToolStripDropDownButton 表示TSDDB;
        private System.Windows.Forms.ToolStripMenuItem 表示印刷方法TSMI2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;

        private System.Windows.Forms.ToolStripMenuItem 表示日時指定画面TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;

        private System.Windows.Forms.ToolStripMenuItem 縮尺指定画面TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;

        private System.Windows.Forms.ToolStripMenuItem 透過率変更画面TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;

        private System.Windows.Forms.ToolStripMenuItem 座標表示画面TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;

        private System.Windows.Forms.ToolStripDropDownButton 入力TSDDB;
        private System.Windows.Forms.ToolStripMenuItem データ入力TSMI;
        private System.Windows.Forms.ToolStripMenuItem テキスト入力TSMI;
        private System.Windows.Forms.ToolStripMenuItem 基点表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;

        private System.Windows.Forms.ToolStripMenuItem 背景入力TSMI;
        private System.Windows.Forms.ToolStripMenuItem 背景変更TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
        private System.Windows.Forms.ToolStripMenuItem 背景一括削除指定TSMI;
        private System.Windows.Forms.ToolStripMenuItem 背景一括削除TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;

        private System.Windows.Forms.ToolStripLabel 検索L;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator42;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator44;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;

        private System.Windows.Forms.ToolStripSplitButton ヘルプTSSB;
        private System.Windows.Forms.ToolStripMenuItem ヘルプTSMI;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブヘルプTSMI;
        private System.Windows.Forms.ToolStripMenuItem サブバージョン情報TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator47;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator48;
        private System.Windows.Forms.ToolStripMenuItem 表入力TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ表入力;
        private System.Windows.Forms.ToolStripMenuItem データ件数TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator49;

        private System.Windows.Forms.ToolStripMenuItem サブデータ件数TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator50;

        private System.Windows.Forms.ToolStripMenuItem 背景塗潰しTSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ背景塗潰しTSMI;
        private System.Windows.Forms.ToolStripMenuItem FOCUS移動TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブFOCUS移動TSMI;
        private System.Windows.Forms.ToolStripStatusLabel KEYL;
        private System.Windows.Forms.ToolStripDropDownButton 拡張TSDDB;
        private System.Windows.Forms.ToolStripMenuItem 変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ拡張TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ変更TSMI;

        private System.Windows.Forms.ToolStripMenuItem 移動TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ移動TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator43;

        private System.Windows.Forms.ToolStripMenuItem データ複写TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator45;

        private System.Windows.Forms.ToolStripMenuItem サブデータ複写TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator46;

        private System.Windows.Forms.ToolStripMenuItem 画像透過TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator51;

        private System.Windows.Forms.ToolStripMenuItem サブ画像透過TSMI;
        private System.Windows.Forms.ToolStripLabel 参照L;
        private System.Windows.Forms.ToolStrip 業務TS;
        private System.Windows.Forms.ToolStripDropDownButton 業務印刷TSDDB;
        private System.Windows.Forms.ToolStripMenuItem 業務ページ設定TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務印刷プレビューTSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務印刷TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブカーソル無変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem カーソル無変更TSMI;
        private System.Windows.Forms.ToolStripSeparator 業務TSS;
        private System.Windows.Forms.ToolStripMenuItem 業務表示印刷方法TSMI;
        private System.Windows.Forms.ToolStripSeparator 印刷TSS;
        private System.Windows.Forms.ToolStripDropDownButton 業務入力TSDDB;
        private System.Windows.Forms.ToolStripMenuItem 業務対象者登録TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務支援者登録TSMI;
        private System.Windows.Forms.ToolStripMenuItem 対象者支援者変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務データ入力TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務データ変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務背景入力TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務背景変更TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator54;
        private System.Windows.Forms.ToolStripDropDownButton 業務表示TSDDB;
        private System.Windows.Forms.ToolStripMenuItem 業務表示表示印刷方法TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務日時指定TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務縮尺指定TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務座標表示TSMI;
        private System.Windows.Forms.ToolStripDropDownButton 業務管理TSDDB;
        private System.Windows.Forms.ToolStripMenuItem 業務保存TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務新規保存TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務データ表示条件TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務背景表条件設定TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator55;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator56;
        private System.Windows.Forms.ToolStripLabel 業務検索TSL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator57;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator58;
        private System.Windows.Forms.ToolStripLabel 業務終了TSL;
        private System.Windows.Forms.ToolStripMenuItem 業務ふれ合い登録TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブふれ合い登録TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator59;
        private System.Windows.Forms.ToolStripMenuItem ふれ合い登録TSMI;
        private System.Windows.Forms.ToolStripDropDownButton 業務TSDDB;
        private System.Windows.Forms.ToolStripComboBox 業務TSCB;
        private System.Windows.Forms.ToolStripDropDownButton 業務変更TSDDB;
        private System.Windows.Forms.ToolStripMenuItem 業務住宅塗潰しTSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務線変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務テキスト変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務位置変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem 助け合いマップ登録TSMI;
        private System.Windows.Forms.ToolStripMenuItem 助け合いマップ変更TSMI;
        private System.Windows.Forms.ToolStripStatusLabel 助け合いマップTSSL;
        private System.Windows.Forms.ToolStripComboBox ファイルTSCB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator60;
        private System.Windows.Forms.ToolStripDropDownButton 業務ヘルプTSDDB;
        private System.Windows.Forms.ToolStripMenuItem 業務ヘルプTSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務バージョン情報TSMI;
        private System.Windows.Forms.ToolStripMenuItem スクロール抑止TSMI;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator61;
        private System.Windows.Forms.ToolStripMenuItem 一括削除TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ一括削除TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブスクロール抑止TSMI;
        private System.Windows.Forms.ToolStripMenuItem テキスト変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem 線変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブテキスト変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ線変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ位置変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ住宅塗潰しTSMI;
        private System.Windows.Forms.ToolStripMenuItem 位置変更TSMI;
        private System.Windows.Forms.ToolStripMenuItem 住宅塗潰しTSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator62;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator63;
        private System.Windows.Forms.ToolStripMenuItem ID表示TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブID表示TSMI;
        private System.Windows.Forms.ToolStripLabel 業務UNDOL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator64;
        private System.Windows.Forms.ToolStripLabel 業務REDOL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator65;
        private System.Windows.Forms.ToolStripMenuItem サブUNDOTSMI;
        private System.Windows.Forms.ToolStripMenuItem サブREDOTSMI;
        private System.Windows.Forms.ToolStripLabel UNDOL;
        private System.Windows.Forms.ToolStripLabel REDOL;
        private System.Windows.Forms.ToolStripMenuItem 業務規定印刷プレビューTSMI;
        private System.Windows.Forms.ToolStripMenuItem 業務規定印刷TSMI;
        private System.Windows.Forms.ToolStripSeparator 業務固有上線TSS;
        private System.Windows.Forms.ToolStripSeparator 業務固有下線TSS;
        private System.Windows.Forms.ToolStripMenuItem TSMI_0;
        private System.Windows.Forms.ToolStripMenuItem TSMI_1;
        private System.Windows.Forms.ToolStripMenuItem TSMI_18;
        private System.Windows.Forms.ToolStripMenuItem TSMI_19;
        private System.Windows.Forms.ToolStripMenuItem TSMI_20;
        private System.Windows.Forms.ToolStripMenuItem TSMI_21;
        private System.Windows.Forms.ToolStripMenuItem TSMI_22;
        private System.Windows.Forms.ToolStripMenuItem TSMI_23;
        private System.Windows.Forms.ToolStripMenuItem TSMI_24;
        private System.Windows.Forms.ToolStripMenuItem TSMI_25;
        private System.Windows.Forms.ToolStripMenuItem TSMI_26;
        private System.Windows.Forms.ToolStripMenuItem TSMI_27;
        private System.Windows.Forms.ToolStripMenuItem TSMI_28;
        private System.Windows.Forms.ToolStripMenuItem TSMI_29;
        private System.Windows.Forms.ToolStripMenuItem TSMI_30;
        private System.Windows.Forms.ToolStripMenuItem TSMI_31;
        private System.Windows.Forms.ToolStripMenuItem TSMI_32;
        private System.Windows.Forms.ToolStripMenuItem TSMI_33;
        private System.Windows.Forms.ToolStripMenuItem TSMI_34;
        private System.Windows.Forms.ToolStripMenuItem TSMI_35;
        private System.Windows.Forms.ToolStripMenuItem TSMI_36;
        private System.Windows.Forms.ToolStripMenuItem TSMI_37;
        private System.Windows.Forms.ToolStripMenuItem TSMI_38;
        private System.Windows.Forms.ToolStripMenuItem TSMI_39;
        private System.Windows.Forms.ToolStripMenuItem TSMI_40;
        private System.Windows.Forms.ToolStripMenuItem TSMI_41;
        private System.Windows.Forms.ToolStripMenuItem TSMI_42;
        private System.Windows.Forms.ToolStripMenuItem TSMI_43;
        private System.Windows.Forms.ToolStripMenuItem TSMI_44;
        private System.Windows.Forms.ToolStripMenuItem TSMI_45;
        private System.Windows.Forms.ToolStripMenuItem TSMI_46;
        private System.Windows.Forms.ToolStripMenuItem TSMI_2;
        private System.Windows.Forms.ToolStripMenuItem TSMI_3;
        private System.Windows.Forms.ToolStripMenuItem TSMI_16;
        private System.Windows.Forms.ToolStripMenuItem TSMI_17;
        private System.Windows.Forms.ToolStripMenuItem TSMI_47;
        private System.Windows.Forms.ToolStripMenuItem TSMI_48;
        private System.Windows.Forms.ToolStripMenuItem TSMI_49;
        private System.Windows.Forms.ToolStripMenuItem TSMI_50;
        private System.Windows.Forms.ToolStripMenuItem TSMI_4;
        private System.Windows.Forms.ToolStripMenuItem TSMI_5;
        private System.Windows.Forms.ToolStripMenuItem TSMI_6;
        private System.Windows.Forms.ToolStripMenuItem TSMI_7;
        private System.Windows.Forms.ToolStripMenuItem TSMI_8;
        private System.Windows.Forms.ToolStripMenuItem TSMI_9;
        private System.Windows.Forms.ToolStripMenuItem TSMI_10;
        private System.Windows.Forms.ToolStripMenuItem TSMI_11;
        private System.Windows.Forms.ToolStripMenuItem TSMI_12;
        private System.Windows.Forms.ToolStripMenuItem TSMI_13;
        private System.Windows.Forms.ToolStripMenuItem TSMI_14;
        private System.Windows.Forms.ToolStripMenuItem TSMI_15;
        private System.Windows.Forms.ToolStripMenuItem 印刷規定プレビューTSMI;
        private System.Windows.Forms.ToolStripMenuItem 印刷規定TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ印刷規定プレビューTSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ印刷規定TSMI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator66;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator67;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator52;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator53;
        private System.Windows.Forms.ToolStripMenuItem pngファイル作成TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ整列TSMI;
        private System.Windows.Forms.ToolStripMenuItem サブ印刷情報設定TSMI;
        private System.Windows.Forms.ToolStripMenuItem まとめ役登録TSMI;

        #endregion
    }
}
