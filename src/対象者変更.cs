/*
	クラス名：対象者変更
	クラス概要：要支援対象者情報を変更する
		データを変更して変更ボタンを押すことで、データが更新される。
*/
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;										// WinForms使用

namespace sydaVia
{
/****************************************************************************/
/*																			*/
/*	クラス名	：対象者変更												*/
/*	クラス概要	：要支援対象者情報を変更する								*/
/*																			*/
/****************************************************************************/
public class 対象者変更 : Form
{
	/// <summary>
	/// Working copy of the record. The text handlers and the dialogs write into it, and Paint
	/// compares it with s_old to colour changed fields. 変更_Click reads position, dates, flag, icon
	/// and file name from it.
	/// </summary>
	public Program.INP_DATA s_inp = new Program.INP_DATA();				//	現入力データ編集領域
	/// <summary>
	/// Load and 削除B_Click look this number up in g.al_DATA, so it must name an existing record
	/// before the form loads; with the initial -1 there is nothing to find.
	/// </summary>
	public int s_データ番号 = -1;				//	データ番号
	/// <summary>
	/// Taken from the form size at Load; Resize never lets the form shrink below it.
	/// </summary>
	public int sc_Width_Min, sc_Height_Min;
	/// <summary>
	/// The sc_ gaps are measured once in Load from the designer positions, and Resize reuses them
	/// to keep the same spacing when controls stretch.
	/// </summary>
	public int sc_対象支援者LB_右端, sc_支援者LB_対象支援者LB_幅;
	public int sc_支援者LB_世帯状況L_高,sc_世帯状況L_世帯状況LB_高;
	public Point sc_世帯状況L_世帯状況LB_間;
	public int sc_世帯状況LB_必要支援事項LB_間, sc_世帯状況LB_歩行程度CB_間;
	public int sc_必要支援事項LB_右端;
	public int sc_歩行程度L_幅,sc_歩行程度L_健康状態L_高;
	/// <summary>
	/// Vertical offset between a label and the ComboBox or TextBox beside it, so the label text
	/// stays level with the control when Resize moves both.
	/// </summary>
	public int sc_ラベル字自下げ;
	public int sc_健康状態L_注記L_高, sc_健康状態CB_介護認定L_間;
	public int sc_介護認定L_幅;
	/// <summary>
	/// The live list edited by clicks in the two supporter ListBoxes. Its order matches the rows of
	/// 対象支援者LB, which lets a row index be passed straight to RemoveAt.
	/// </summary>
	public System.Collections.ArrayList s_al_対象支援者 = new System.Collections.ArrayList();
	/// <summary>
	/// Snapshot taken at Load. Paint and 変更_Click compare it with the live list entry by entry on
	/// INT[0], so a reordering also counts as a change.
	/// </summary>
	public System.Collections.ArrayList s_al_対象支援者_old = new System.Collections.ArrayList();
	//	QUEUE	対象支援者[0]=位置[1]=番号

	public static 対象者変更 s_Form_対象者変更 = null;
	/// <summary>
	/// Requested screen position; Load applies it and then moves the form down if it would cover
	/// the main window's caption or menu.
	/// </summary>
	public Point s_location;
	/// <summary>
	/// The stored record itself, taken from g.al_DATA. It is the baseline for the black/blue
	/// colouring and the no-change check, and it is copied into the recovery entry.
	/// </summary>
	public Program.INP_DATA s_old;
	/// <summary>
	/// Exchange buffer for the date dialogs. A DoubleClick handler loads the current text here, the
	/// dialog can replace it, and the handler writes it back to the TextBox.
	/// </summary>
	public string s_datetime;
	/// <summary>
	/// Set by Paint: true when latitude or longitude text differs from s_old.
	/// </summary>
	public bool s_位置変更;
	public string s_氏名TB_save = "";
	/// <summary>
	/// Emoji text for the record. 絵文字B_Click copies it into al_name[14] of s_inp, and 変更_Click
	/// writes it into the new record.
	/// </summary>
	public string s_絵文字 = "";			// 絵文字
	/// <summary>
	/// Non-null while a picker opened from this form exists; a second click then only focuses it
	/// instead of opening another.
	/// </summary>
	public 絵文字選択 s_絵文字選択;			// 絵文字選択
	/// <summary>
	/// Saved at Load so Paint can restore the button's normal font after it has shown an emoji in
	/// the user font.
	/// </summary>
	public Font s_絵文字_元フォント;
	/// <summary>
	/// True when the record already has a file name or 画像B was used and a file name was chosen.
	/// </summary>
	public bool s_image;				//	画像指定が行われた
	/// <summary>
	/// File name read from al_name[13] at Load; 変更_Click writes it as the new file entry, with null
	/// turned into "".
	/// </summary>
	public string s_file;				//	ファイル名

	/************************/
	/*		コンストラクタ	*/
	/************************/
	public 対象者変更()
	{
		// Only builds the controls and wires the handlers; all data setup waits for Load, which
		// needs s_データ番号 and s_location to be set.
		InitializeComponent();
	}

	/********************************/
	/*		フォームロード処理		*/
	/********************************/
	private void 対象者変更_Load(object sender, EventArgs e)
	{
		Int32 row ,i,j, ins;
		string st;
		Program.QUEUE q;
		Program.世帯状況 w;
		Program.歩行程度 a;
		Program.健康状態 b;
		Program.介護認定 c;
		Program.必要支援事項 d;
		ArrayList al = new ArrayList();		//	世帯状況/必要支援事項
		Program.L g = Program.L.GetInstance();		//	Program
		try
		{
			// Stores the form's size at load time in the shared Program state.
			g.s_対象者変更 = Size;
			s_Form_対象者変更 = this;				//	対象者変更を設定

			// The main form becomes the owner, and TopMost keeps this editor above it. The modal
			// dialogs below switch TopMost off while they are open.
			Owner = sydaVia.Form_sydaVia;		//	メインフォームを親にする
			TopMost = true;							//	最前面表示
			Location = s_location;					//	表示位置

			//	画面がメニューの上に行った場合対策として
			if (Location.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + g.s_size_メニューTS.Height)
			{
				// Minimum Y is frame border plus caption plus menu strip height. For example, 4 +
				// 23 + 24 gives 51, so a requested Y of 30 becomes 51.
				Location = new Point(Location.X, 
							SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + 
							g.s_size_メニューTS.Height);
			}

			//	各設定値確定

			sc_Width_Min = Width;								//	フォーム幅
			// The designer size is the smallest size Resize allows.
			sc_Height_Min = Height;								//	フォーム高さ

			// Horizontal gap between the two supporter lists. With designer values, 285 − (193 +
			// 90) = 2.
			sc_支援者LB_対象支援者LB_幅 = 対象支援者LB.Location.X - (支援者LB.Location.X + 支援者LB.Size.Width);																//	支援者ListBox_対象支援者ListBox_幅
			// Space left to the right of 対象支援者LB inside the frame; Resize subtracts it so the
			// right margin stays the same at any width.
			sc_対象支援者LB_右端 = Width - SystemInformation.FrameBorderSize.Width * 2 - 対象支援者LB.Location.X - 対象支援者LB.Size.Width;																//	対象支援者ListBox_右端
			// Vertical gap from the bottom of 支援者LB to the 世帯状況 label. With designer values, 196 −
			// (99 + 88) = 9.
			sc_支援者LB_世帯状況L_高= 世帯状況L.Location.Y - (支援者LB.Location.Y + 支援者LB.Size.Height);																//	支援者ListBox_世帯状況ラベル_高
			sc_世帯状況L_世帯状況LB_高 = 世帯状況LB.Location.Y - (世帯状況L.Location.Y + 世帯状況L.Size.Height);													//	世帯状況ラベル_世帯状況ListBox_高
			sc_世帯状況LB_必要支援事項LB_間 = 必要支援事項LB.Location.X - (世帯状況LB.Location.X + 世帯状況LB.Size.Width);																//	世帯状況ListBox_必要支援事項ListBox_間
			sc_世帯状況LB_歩行程度CB_間 = 歩行程度CB.Location.Y - (世帯状況LB.Location.Y + 世帯状況LB.Size.Height);											//	世帯状況ListBox_歩行程度ComboBox_間
			// Label-to-control vertical offset. With designer values, 282 − 278 = 4.
			sc_ラベル字自下げ = 歩行程度L.Location.Y - 歩行程度CB.Location.Y;													//	ラベル_ComboBox_字下げ
			sc_必要支援事項LB_右端 = Width - SystemInformation.FrameBorderSize.Width * 2 - 必要支援事項LB.Location.X - 必要支援事項LB.Size.Width;												//	必要支援事項ListBox_右端
			// Horizontal space taken by the label before the ComboBox (60 − 4 = 56); Resize
			// subtracts it from the column width to size the ComboBoxes.
			sc_歩行程度L_幅 = 歩行程度CB.Location.X - 歩行程度L.Location.X;														//	歩行程度ラベル_幅
			sc_歩行程度L_健康状態L_高 = 健康状態L.Location.Y - 歩行程度L.Location.Y;										//	歩行程度ラベル_健康状態ラベル_高
			sc_健康状態L_注記L_高 = 注記L.Location.Y - 健康状態L.Location.Y;									//	健康状態ラベル_注記ラベル_高
			// Gap from the right edge of 健康状態CB to 介護認定L: 192 − 59 − 128 = 5.
			sc_健康状態CB_介護認定L_間 =介護認定L.Location.X - 健康状態CB.Location.X - 健康状態CB.Width;											//	健康状態ComboBox_介護認定ラベル_間
			sc_介護認定L_幅 = 介護認定CB.Location.X - 介護認定L.Location.X;											//	介護認定ラベル_幅

			// Runs before the lists below are filled, because they read g.処理町内会.
			Program.Set_町内会データ設定();

			g.rect_画面 = new Program.RECT_L();
			//	対象者変更初期化
			row = Program.Get_入力データ位置_by_データ番号(s_データ番号);
			// s_old is the object held in g.al_DATA. s_inp gets its values through copy, so
			// editing here leaves the stored record alone until 変更_Click replaces it.
			s_old = (Program.INP_DATA)g.al_DATA[row];
			s_inp.copy(s_old);				//	旧データをコピー
			Text = g.st_対象者名称 + "変更";
			町内会名L.Text = g.st_会 + "：" + g.処理町内会.町内会名;
			住所TB.Text = ((Program.TEXT)s_old.al_name[1]).VALUE;
			氏名TB.Text = ((Program.TEXT)s_old.al_name[0]).VALUE;
			// The era setting decides which text form of the dates is shown. Paint and 変更_Click
			// compare against the same form, so an unchanged date stays black and counts as
			// unchanged.
			if (g.b_和歴入力)
			{
				生年月日TB.Text = s_old.T2.和歴2;
				死亡日TB.Text = s_old.T4.和歴2;
			}
			else
			{
				生年月日TB.Text = s_old.T2.MOJI;
				死亡日TB.Text = s_old.T4.MOJI;
			}
			// Gender is stored as the ComboBox index in text form ("0" or "1", in the order of the
			// designer items). A non-numeric value makes Convert throw, and the catch below
			// handles it.
			性別CB.SelectedIndex = Convert.ToInt32(((Program.TEXT)s_old.al_name[2]).VALUE);
			電話番号TB.Text = ((Program.TEXT)s_old.al_name[3]).VALUE;
			携帯番号TB.Text = ((Program.TEXT)s_old.al_name[4]).VALUE;
			//	世帯状況
			世帯状況LB.Items.Clear();
			// ListBox rows follow the order of g.al_世帯状況, so row i stands for element i. 変更_Click
			// relies on this when it turns SelectedIndices back into 区分 codes.
			foreach (Program.世帯状況 x1 in g.al_世帯状況)
			{
				世帯状況LB.Items.Add(x1.世帯状況名);
			}
			st = ((Program.TEXT)s_old.al_name[8]).VALUE;
			//	世帯状況[8]		TEXT	str.,区切り 世帯状況.区分
			Program.Sep_Int_to_Array(st, al);
			// Selects every row whose 区分 appears in the comma-separated stored text. For example,
			// "1,3" selects the rows whose 区分 is 1 and 3, wherever they sit in the list.
			for (i = 0; i < g.al_世帯状況.Count; i++)
			{
				w = (Program.世帯状況)g.al_世帯状況[i];
				foreach (Int32 x1 in al)
				{
					if (x1 == w.区分)
					{
						世帯状況LB.SetSelected(i, true);
						break;
					}
				}
			}
			//	歩行程度
			歩行程度CB.Items.Clear();
			foreach (Program.歩行程度 x1 in g.al_歩行程度)
			{
				歩行程度CB.Items.Add(x1.歩行程度名);
			}
			// Single stored code. row stays -1 when no element has that 区分, which leaves the
			// ComboBox empty, and 変更_Click then refuses to save until a value is chosen.
			ins = Convert.ToInt32(((Program.TEXT)s_old.al_name[9]).VALUE);
			row = -1;
			for (i = 0; i < g.al_歩行程度.Count; i++)
			{
				a = (Program.歩行程度)g.al_歩行程度[i];
				if (ins == a.区分)
				{
					row = i;
					break;
				}
			}
			// The same lookup pattern is repeated below for 健康状態 (al_name[10]) and 介護認定
			// (al_name[11]).
			歩行程度CB.SelectedIndex = row;
			//	健康状態
			健康状態CB.Items.Clear();
			foreach (Program.健康状態 x1 in g.al_健康状態)
			{
				健康状態CB.Items.Add(x1.健康状態名);
			}
			ins = Convert.ToInt32(((Program.TEXT)s_old.al_name[10]).VALUE);
			row = -1;
			for (i = 0; i < g.al_健康状態.Count; i++)
			{
				b = (Program.健康状態)g.al_健康状態[i];
				if (ins == b.区分)
				{
					row = i;
					break;
				}
			}
			健康状態CB.SelectedIndex = row;
			//	介護認定
			介護認定CB.Items.Clear();
			foreach (Program.介護認定 x1 in g.al_介護認定)
			{
				介護認定CB.Items.Add(x1.介護認定名);
			}
			ins = Convert.ToInt32(((Program.TEXT)s_old.al_name[11]).VALUE);
			row = -1;
			for (i = 0; i < g.al_介護認定.Count; i++)
			{
				c = (Program.介護認定)g.al_介護認定[i];
				if (ins == c.区分)
				{
					row = i;
					break;
				}
			}
			介護認定CB.SelectedIndex = row;
			注記TB.Text = ((Program.TEXT)s_old.al_name[6]).VALUE;
			//	絵文字有効性確認
			if (g.st_userfont == "")
			{
				// Without a user font the emoji button is disabled; 絵文字B_Click also checks this
				// and shows a message.
				絵文字B.Enabled = false;
			}
			//	フォント後変更用退避
			s_絵文字_元フォント = new Font(絵文字B.Font.Name, 絵文字B.Font.Size, 絵文字B.Font.Style);
			//	絵文字
			s_絵文字 = ((Program.TEXT)s_old.al_name[14]).VALUE;
			//	ファイル名
			s_file = ((Program.TEXT)s_old.al_name[13]).VALUE;
			// An empty stored name leaves s_image false.
			if (s_file != "")
			{
				s_image = true;
			}
			//		支援者
			支援者L.Text = g.st_支援者名称;
			対象支援者L.Text = "対象" + g.st_支援者名称;
			// Must run before any selection change, because 支援者LB_SelectedIndexChanged maps row
			// indexes back to g.処理町内会.al_支援者.
			Set_支援者LB();
			//	対象支援者
			st = ((Program.TEXT)s_old.al_name[7]).VALUE;
			Program.Sep_Int_to_Array(st, al);
			s_al_対象支援者.Clear();
			s_al_対象支援者_old.Clear();
			//	対象支援者ListBoxを設定
			foreach (Int32 x1 in al)
			{
				// The same QUEUE object is added to both the live and the snapshot list; the
				// comparisons only read INT[0].
				q = new Program.QUEUE();
				q.INT[1] = x1;
				// The current row in g.al_DATA is looked up now so Set_対象支援者LB can index g.al_DATA
				// directly.
				q.INT[0] = Program.Get_入力データ位置_by_データ番号(x1);
				s_al_対象支援者.Add(q);
				s_al_対象支援者_old.Add(q);
			}
			Set_対象支援者LB();
			//	必要支援事項
			必要支援事項LB.Items.Clear();
			foreach (Program.必要支援事項 x1 in g.al_必要支援事項)
			{
				必要支援事項LB.Items.Add(x1.必要支援事項名);
			}
			st = ((Program.TEXT)s_old.al_name[12]).VALUE;
			//	必要支援事項[12]		TEXT	str.
			Program.Sep_Int_to_Array(st, al);
			for (i = 0; i < g.al_必要支援事項.Count; i++)
			{
				d = (Program.必要支援事項)g.al_必要支援事項[i];
				foreach (Int32 x1 in al)
				{
					if (x1 == d.区分)
					{
						必要支援事項LB.SetSelected(i, true);
						break;
					}
				}
			}
		}
		catch (Exception x)
		{
			// Any exception during loading is only reported. The form stays open with whatever was
			// filled before the failure.
			MessageBox.Show("例外が発生しました。例外の発生源：" + x.StackTrace +
				"\n例外の内容：" + x.Message, "エラー",
			MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
	/// <summary>
	/// 支援者ListBoxを設定する
	/// </summary>
	public void Set_支援者LB()
	{
		Program.L s_pg = Program.L.GetInstance();		//	Program
		支援者LB.Items.Clear();					// 支援者ListBox
		Program.INP_DATA inp;
		Program.TEXT t;

		// Rows are added in al_支援者 order, one per entry, showing al_name[0] of the record at
		// position INT[0] in g.al_DATA.
		foreach(Program.QUEUE q in s_pg.処理町内会.al_支援者)
		{
			inp = (Program.INP_DATA)s_pg.al_DATA[q.INT[0]];
			t = (Program.TEXT)inp.al_name[0];
			支援者LB.Items.Add(t.VALUE);
		}
	}
	/// <summary>
	/// 対象支援者ListBoxを設定する
	/// </summary>
	public void Set_対象支援者LB()
	{
		Program.L s_pg = Program.L.GetInstance();		//	Program
		対象支援者LB.Items.Clear();					// 対象支援者ListBox
		Program.INP_DATA inp;
		Program.TEXT t;

		// Rebuilt from scratch after every add or remove so the rows match s_al_対象支援者 index for
		// index.
		foreach(Program.QUEUE q in s_al_対象支援者)
		{
			inp = (Program.INP_DATA)s_pg.al_DATA[q.INT[0]];
			t = (Program.TEXT)inp.al_name[0];
			対象支援者LB.Items.Add(t.VALUE);
		}
	}


	/********************************/
	/*		フォームリサイズ処理	*/
	/********************************/
	private void 対象者変更_Resize(object sender, EventArgs e)
	{
		int w, h;

		// Clamping to the load-time size; changing Width or Height here raises Resize again with
		// the corrected size.
		if(Width < sc_Width_Min) Width = sc_Width_Min;		//	最小幅検査
		if(Height < sc_Height_Min) Height = sc_Height_Min;	//	最小高検査

		//	支援者ListBox_対象支援者LB
		w = (Width -
					SystemInformation.FrameBorderSize.Width * 2 - 
					sc_対象支援者LB_右端 - 
					sc_支援者LB_対象支援者LB_幅 - 支援者LB.Location.X) / 2;
		// The two supporter lists share the width left after the margins and the gap, and take a
		// quarter of the height below their top. For example, with Width 400, border 4, right
		// margin 6 and gap 2: (400 − 8 − 6 − 2 − 193) / 2 = 95.
		h = (Height - 
					SystemInformation.CaptionHeight -
					SystemInformation.FixedFrameBorderSize.Height * 2 -
					支援者LB.Location.Y) / 4;
		// Both lists get the same size; the right list is moved so the measured gap stays between
		// them.
		支援者LB.Size = new Size(w, h);
		対象支援者LB.Location = 
			new Point(支援者LB.Location.X + 支援者LB.Size.Width + sc_支援者LB_対象支援者LB_幅, 
						対象支援者LB.Location.Y);
		対象支援者LB.Size = new Size(w, h);
		//	支援者ラベル・対象支援者ラベルを支援者ListBox/対象支援者ListBox中央に持ってくる
		支援者L.Location = new Point(支援者LB.Location.X + 
										(支援者LB.Size.Width - 支援者L.Width) / 2, 
										支援者L.Location.Y);
		// Labels are centred over their lists: X = list X + (list width − label width) / 2.
		対象支援者L.Location = new Point(対象支援者LB.Location.X + 
										(対象支援者LB.Size.Width - 対象支援者L.Width) / 2, 
										対象支援者L.Location.Y);

		//	世帯状況LB_必要支援事項LB
		//		1枠	(Width - 外枠 - 右端 - 間 - 左端) / 2
		w = (Width - 
					SystemInformation.FrameBorderSize.Width * 2 - 
					sc_必要支援事項LB_右端 - 
					sc_世帯状況LB_必要支援事項LB_間 - 世帯状況LB.Location.X) / 2;
		// The lower area is split into two equal columns of width w, with the household label
		// centred over the left column and the support label over the right.
		世帯状況L.Location = new Point(世帯状況LB.Location.X + (w - 世帯状況L.Width) / 2,
										支援者LB.Location.Y + 支援者LB.Size.Height + sc_支援者LB_世帯状況L_高);
		必要支援事項L.Location = new Point(世帯状況LB.Location.X + w + sc_世帯状況LB_必要支援事項LB_間 + (w - 必要支援事項L.Width) / 2,
										世帯状況L.Location.Y);
		世帯状況LB.Location = new Point(世帯状況LB.Location.X,
										世帯状況L.Location.Y + 世帯状況L.Size.Height + sc_世帯状況L_世帯状況LB_高);
		//	2	トータル	(Height / 1.7)と決める
		h = (int)((Height - 
						SystemInformation.CaptionHeight -
						SystemInformation.FixedFrameBorderSize.Height * 2 -
						世帯状況LB.Location.Y -
						歩行程度CB.Height * 2 -
						sc_歩行程度L_健康状態L_高 * 2 -
						sc_健康状態L_注記L_高) / 1.7);
		// The household list gets the height left after the three rows of controls below it,
		// divided by 1.7.
		世帯状況LB.Size = new Size(w, h);
		必要支援事項LB.Location = new Point(世帯状況LB.Location.X + 世帯状況LB.Width + sc_世帯状況LB_必要支援事項LB_間, 
										世帯状況LB.Location.Y);
		// The right-hand list extends down to the bottom of the walking-ability row beside it.
		必要支援事項LB.Size = new Size(世帯状況LB.Width, 
										世帯状況LB.Height + sc_世帯状況LB_歩行程度CB_間 + 歩行程度CB.Height);

		//	歩行程度L/歩行程度CB
		歩行程度L.Location = new Point(歩行程度L.Location.X, 世帯状況LB.Location.Y + 世帯状況LB.Height + sc_世帯状況LB_歩行程度CB_間 + sc_ラベル字自下げ);
		歩行程度CB.Location = new Point(歩行程度CB.Location.X, 歩行程度L.Location.Y - sc_ラベル字自下げ);
		// ComboBoxes fill the left column minus the label width.
		歩行程度CB.Size = new Size(w - sc_歩行程度L_幅, 歩行程度CB.Size.Height);
		//	健康状態L/健康状態CB
		健康状態L.Location = new Point(健康状態L.Location.X, 歩行程度L.Location.Y + sc_歩行程度L_健康状態L_高);
		健康状態CB.Location = new Point(健康状態CB.Location.X, 歩行程度CB.Location.Y + sc_歩行程度L_健康状態L_高);
		健康状態CB.Size = new Size(w - sc_歩行程度L_幅, 歩行程度CB.Size.Height);
		//	介護認定L/介護認定CB
		介護認定L.Location = new Point(健康状態CB.Location.X + 健康状態CB.Width + sc_健康状態CB_介護認定L_間,
										健康状態L.Location.Y);
		介護認定CB.Location = new Point(介護認定L.Location.X + sc_介護認定L_幅, 健康状態CB.Location.Y);
		// Width is chosen so the right edge of 介護認定CB lines up with the right edge of 必要支援事項LB.
		介護認定CB.Size = new Size(必要支援事項LB.Size.Width - sc_介護認定L_幅, 介護認定CB.Height);
		//	注記L/注記TB
		注記L.Location = new Point(注記L.Location.X, 健康状態L.Location.Y + sc_健康状態L_注記L_高);
		注記TB.Location = new Point(注記TB.Location.X, 注記L.Location.Y - sc_ラベル字自下げ);
		// The note box runs from its label down to the bottom of the form.
		注記TB.Size = new Size(注記TB.Width, Height - 注記L.Location.Y - sc_ラベル字自下げ);
	}
	/********************************/
	/*		フォームクローズ処理	*/
	/********************************/
	private void 対象者変更_FormClosed(object sender, FormClosedEventArgs e)
	{
		//	フォームのポインタを戻す
		sydaVia.Form_sydaVia.s_form_対象者変更 = null;
		//  全体を再表示する
		sydaVia.Form_sydaVia.all_disp();
	}
	/****************************/
	/*		キー押し込み時		*/
	/****************************/
	private void 対象者変更_KeyDown(object sender, KeyEventArgs e)
	{
		// Key handling is shared with the other forms through Program.
		Program.KeyDown(e);		//	Programの共通処理
	}
	/****************************/
	/*		キー押し込み解除時	*/
	/****************************/
	private void 対象者変更_KeyUp(object sender, KeyEventArgs e)
	{
		Program.KeyUp(e);		//	Programの共通処理
	}
	//	マウスが入った際はフォームをアクティブにする
	private void 対象者変更_MouseEnter(object sender, EventArgs e)
	{
		Program.L g = Program.L.GetInstance();		//	Program
		// Takes focus on mouse entry only when the shared g.b_FOCUS移動 setting is on.
		if (g.b_FOCUS移動)
		{
			Focus();
		}
	}
	/****************************/
	/*		フォームペイント	*/
	/****************************/
	private void 対象者変更_Paint(object sender, PaintEventArgs e)
	{
		int i, j;							//
		//	文字色
		Program.L g = Program.L.GetInstance();		//	Program

		// Paint recolours every field: black when it equals s_old, blue when edited. The change
		// handlers call Invalidate to trigger this.
		if (住所TB.Text == ((Program.TEXT)s_old.al_name[1]).VALUE) //TEXT	住所
			住所TB.ForeColor = Color.FromArgb(255, Color.Black);
		else
			住所TB.ForeColor = Color.FromArgb(255, Color.Blue);

		//				名前
		if (氏名TB.Text == ((Program.TEXT)s_old.al_name[0]).VALUE)	//TEXT	名前
			氏名TB.ForeColor = Color.FromArgb(255, Color.Black);
		else
			氏名TB.ForeColor = Color.FromArgb(255, Color.Blue);
		//				生年月日
		if (g.b_和歴入力)
		{
			if (生年月日TB.Text == s_old.T2.和歴2)			// T2	生年月日
				生年月日TB.ForeColor = Color.FromArgb(255, Color.Black);
			else
				生年月日TB.ForeColor = Color.FromArgb(255, Color.Blue);
			//				死亡日
			if (死亡日TB.Text == s_old.T4.和歴2)			// T4	死亡日
				死亡日TB.ForeColor = Color.FromArgb(255, Color.Black);
			else
				死亡日TB.ForeColor = Color.FromArgb(255, Color.Blue);
		}
		else
		{
			if (生年月日TB.Text == s_old.T2.MOJI)			// T2	生年月日
				生年月日TB.ForeColor = Color.FromArgb(255, Color.Black);
			else
				生年月日TB.ForeColor = Color.FromArgb(255, Color.Blue);
			//				死亡日
			if (死亡日TB.Text == s_old.T4.MOJI)			// T4	死亡日
				死亡日TB.ForeColor = Color.FromArgb(255, Color.Black);
			else
				死亡日TB.ForeColor = Color.FromArgb(255, Color.Blue);
		}
		//				性別
		if(性別CB.SelectedIndex == Convert.ToInt32(((Program.TEXT)s_old.al_name[2]).VALUE))	//TEXT	性別
			性別CB.ForeColor = Color.FromArgb(255, Color.Black);
		else
			性別CB.BackColor = Color.FromArgb(255, Color.Blue);
		//				電話番号
		if (電話番号TB.Text == ((Program.TEXT)s_old.al_name[3]).VALUE)	//TEXT	電話番号
			電話番号TB.ForeColor = Color.FromArgb(255, Color.Black);
		else
			電話番号TB.ForeColor = Color.FromArgb(255, Color.Blue);
		//				携帯番号
		if (携帯番号TB.Text == ((Program.TEXT)s_old.al_name[4]).VALUE)	//TEXT	携帯番号
			携帯番号TB.ForeColor = Color.FromArgb(255, Color.Black);
		else
			携帯番号TB.ForeColor = Color.FromArgb(255, Color.Blue);
		//				歩行程度
		if (歩行程度CB.SelectedIndex != -1 && ((Program.歩行程度)g.al_歩行程度[歩行程度CB.SelectedIndex]).区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[9]).VALUE))		//TEXT	歩行程度
			歩行程度CB.ForeColor = Color.FromArgb(255, Color.Black);
		else
			歩行程度CB.BackColor = Color.FromArgb(255, Color.Blue);
		//				健康状態
		if (健康状態CB.SelectedIndex != -1 && ((Program.健康状態)g.al_健康状態[健康状態CB.SelectedIndex]).区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[10]).VALUE))		//TEXT	健康状態
			健康状態CB.ForeColor = Color.FromArgb(255, Color.Black);
		else
			健康状態CB.BackColor = Color.FromArgb(255, Color.Blue);
		//				介護認定
		if (介護認定CB.SelectedIndex != -1 && ((Program.介護認定)g.al_介護認定[介護認定CB.SelectedIndex]).区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[11]).VALUE))	//TEXT	介護認定
			介護認定CB.ForeColor = Color.FromArgb(255, Color.Black);
		else
			介護認定CB.BackColor = Color.FromArgb(255, Color.Blue);
		//				注記							TEXT	注記
		if (注記TB.Text == ((Program.TEXT)s_old.al_name[6]).VALUE)	
			注記TB.ForeColor = Color.FromArgb(255, Color.Black);
		else
			注記TB.ForeColor = Color.FromArgb(255, Color.Blue);

		//	絵文字編集
		//	フォントの変更に伴い絵文字ボタンも変更
		if (s_絵文字 == "" ||
			g.st_userfont == "")						// 有効性確認
		{
			絵文字B.Text = "絵文字";
			// With no emoji, or no user font, the button shows its caption, and the saved font is
			// only restored when a user font exists.
			if (g.st_userfont != "")
			{
				絵文字B.Font = new Font(s_絵文字_元フォント.Name, s_絵文字_元フォント.Size, s_絵文字_元フォント.Style);
			}
		}
		else
		{
			// A set emoji is drawn in the user font at size 22.
			絵文字B.Font = new Font(g.st_userfont, 22, s_絵文字_元フォント.Style);
			絵文字B.Text = s_絵文字;
		}
		//	iconボタンはINP_DATAのflagを見て判断する。
		//	flag & 4	アイコン有り、画像が無ければ？表示
		if ((s_inp.flag & 4) == 4)
		{
			// Icon flag set but no image loaded shows "？".
			if (s_inp.icon.image == null)
			{
				アイコンB.Text = "？";
				アイコンB.Image = null;
			}
			else
			{
				アイコンB.Text = "";
				アイコンB.Image = s_inp.icon.image_44;
			}
		}
		else
		{
			アイコンB.Text = "アイ\nコン";
			アイコンB.Image =null;
		}
		//	画像ボタンファイル名取得
		if (s_inp.file_name != "")
		{
			画像B.Text = "";
			string w;
			w = System.IO.Path.GetExtension(s_inp.file_name);
			// Substring(1) drops the leading dot. Files without an extension, or with a non-image
			// extension, get a bitmap from SET_Extension_to_Image; image files show the 44-pixel
			// thumbnail.
			if (w == "" || Program.IS_画像拡張子(w.Substring(1)) == false)
			{
				System.Drawing.Bitmap wb = Program.SET_Extension_to_Image(s_inp.file_name);
				画像B.Image = wb;
			}
			else
			{
				画像B.Image = s_inp.image_44;
			}
		}
		else
		{
			画像B.Text = "画像";
			画像B.Image = null;
		}
		//	対象支援者を比較
		//	ともに数量差異確認
		i = 0;
		// Different counts mean a change; with equal counts the entries are compared in order on
		// INT[0].
		if (s_al_対象支援者.Count != s_al_対象支援者_old.Count)
		{
			i = 1;
		}
		//	ともに個数が一緒なので、各要素の差分のみ確認
		if (i == 0)
		{
			for (j = 0; j < s_al_対象支援者.Count; j++)
			{
				Program.QUEUE iq = (Program.QUEUE)s_al_対象支援者[j];					//	対象支援者
				Program.QUEUE jq = (Program.QUEUE)s_al_対象支援者_old[j];				//	対象支援者旧
				if (iq.INT[0] != jq.INT[0])
				{
					i = 1;					// 変更あり
					break;
				}
			}
		}
		if (i == 0)
		{
			対象支援者LB.ForeColor = Color.FromArgb(255, Color.Black);
		}
		else
		{
			対象支援者LB.ForeColor = Color.FromArgb(255, Color.Blue);
		}

		//	緯度経度
		if (s_inp.IDO.BYO10000 != 0)					//INP_DATA	IDO
		{
			// The coordinate labels are only updated when the value is nonzero; 0 is treated as
			// not set.
			緯度L.Text = "緯度：" + s_inp.IDO.MOJI;
		}
		if (s_inp.KEIDO.BYO10000 != 0)				//INP_DATA	KEIDO
		{
			経度L.Text = "経度：" + s_inp.KEIDO.MOJI;
		}
		//	緯度経度色操作
		if (s_inp.IDO.MOJI == s_old.IDO.MOJI && s_inp.KEIDO.MOJI == s_old.KEIDO.MOJI)
		{
			// This comparison of the text forms also sets s_位置変更, which other code can read.
			緯度L.ForeColor = 経度L.ForeColor = Color.FromArgb(255, Color.Black);
			s_位置変更 = false;
		}
		else
		{
			緯度L.ForeColor = 経度L.ForeColor = Color.FromArgb(255, Color.Blue);
			s_位置変更 = true;
		}
		//	全体を再表示

		sydaVia.Form_sydaVia.s_me = false;
		// Every repaint of this form also redraws the main window, with its s_me flag false during
		// the call and true afterwards.
		sydaVia.Form_sydaVia.all_disp();
		sydaVia.Form_sydaVia.s_me = true;

	}

	/****************************/
	/*		住所TB対象者変更処理	*/
	/****************************/
	private void 住所TB_TextChanged(object sender, EventArgs e)
	{
		// Writes straight into the working copy and repaints. The name handler below also redraws
		// the main window and keeps the text in s_氏名TB_save.
		Program.TEXT t = (Program.TEXT)s_inp.al_name[1];		//	住所
		t.VALUE = 住所TB.Text;
		Invalidate();
	}
	/****************************/
	/*		氏名TB対象者変更処理	*/
	/****************************/
	private void 氏名TB_TextChanged(object sender, EventArgs e)
	{
		Program.TEXT t = (Program.TEXT)s_inp.al_name[0];		//	名称
		t.VALUE = 氏名TB.Text;
		s_氏名TB_save = 氏名TB.Text;
		sydaVia.Form_sydaVia.all_disp();
	}
	/****************************/
	/*		生年月日TB対象者変更処理	*/
	/****************************/
	private void 生年月日TB_DoubleClick(object sender, EventArgs e)
	{
		Program.L g = Program.L.GetInstance();		//	Program

		// The current text is preloaded so a dialog closed without a new date leaves it unchanged.
		s_datetime = 生年月日TB.Text;
		if(g.b_和歴入力 == true)
		{
			和歴入力 f = new 和歴入力();
			// The modal dialog gets a reference to this form and the item name, and opens one
			// pixel up and left of the TextBox's screen position.
			f.s_link = 8;
			f.s_対象者変更 = this;
			f.s_item = "生年月日";
			f.s_location = new Point(生年月日TB.PointToScreen(new Point(0, 0)).X - 1,
										生年月日TB.PointToScreen(new Point(0, 0)).Y - 1);
			// TopMost is dropped while the modal dialog is open so the dialog is not kept under
			// this form, then restored.
			TopMost = false;
			f.ShowDialog();
			TopMost = true;
		}
		else
		{
			日時選択 f = new 日時選択();
			f.s_link = 8;
			f.s_対象者変更 = this;
			f.s_item = "生年月日";
			f.s_location = new Point(生年月日TB.PointToScreen(new Point(0, 0)).X - 1,
										生年月日TB.PointToScreen(new Point(0, 0)).Y - 1);
			TopMost = false;
			f.ShowDialog();
			TopMost = true;
		}
		// Whatever is in s_datetime now becomes the text. Dates are only validated in 変更_Click.
		生年月日TB.Text = s_datetime;
	}
	/****************************/
	/*		死亡日TB対象者変更処理	*/
	/****************************/
	private void 死亡日TB_DoubleClick(object sender, EventArgs e)
	{
		Program.L g = Program.L.GetInstance();		//	Program

		s_datetime = 死亡日TB.Text;
		if(g.b_和歴入力 == true)
		{
			和歴入力 f = new 和歴入力();
			f.s_link = 8;
			f.s_対象者変更 = this;
			f.s_item = "死亡日";
			f.s_location = new Point(死亡日TB.PointToScreen(new Point(0, 0)).X - 1,
										死亡日TB.PointToScreen(new Point(0, 0)).Y - 1);
			TopMost = false;
			f.ShowDialog();
			TopMost = true;
		}
		else
		{
			日時選択 f = new 日時選択();
			f.s_link = 8;
			f.s_対象者変更 = this;
			f.s_item = "死亡日";
			f.s_location = new Point(死亡日TB.PointToScreen(new Point(0, 0)).X - 1,
										死亡日TB.PointToScreen(new Point(0, 0)).Y - 1);
			TopMost = false;
			f.ShowDialog();
			TopMost = true;
		}
		死亡日TB.Text = s_datetime;
	}
	/****************************/
	/*		性別CB対象者変更処理	*/
	/****************************/
	private void 性別CB_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Only repaints; gender, phone, mobile and note reach the record when 変更_Click rebuilds
		// it.
		Invalidate();
	}

	/****************************/
	/*		電話番号TB対象者変更処理	*/
	/****************************/
	private void 電話番号TB_TextChanged(object sender, EventArgs e)
	{
		Invalidate();
	}
	/****************************/
	/*		携帯番号TB対象者変更処理	*/
	/****************************/
	private void 携帯番号TB_TextChanged(object sender, EventArgs e)
	{
		Invalidate();
	}
	/********************************/
	/*		注記TB対象者変更処理	*/
	/********************************/
	private void 注記TB_TextChanged(object sender, EventArgs e)
	{
		Invalidate();
	}
	/********************************/
	/*		絵文字ボタン押し込み		*/
	/********************************/
	private void 絵文字B_Click(object sender, EventArgs e)
	{
		Program.L g = Program.L.GetInstance();		//	Program

		if (g.st_userfont == "")
		{
			MessageBox.Show("絵文字フォントが設定されていません。", "エラー");
			return;
		}
		//	前回絵文字が未設定なら、現在の絵文字の先頭文字を前回絵文字とする
		if (g.st_前回絵文字 == "" && s_絵文字 != "")
		{
			// When no previous emoji is stored yet, the first character of the current emoji
			// becomes it, but only if that character is in g.al_userchar.
			foreach (Program.EMOJI e1 in g.al_userchar)
			{
				if (e1.emoji == s_絵文字.Substring(0, 1))
				{
					g.st_前回絵文字 = e1.emoji;
					break;
				}
			}
		}

		if (s_絵文字選択 == null)
		{
			s_絵文字選択 = new 絵文字選択();
			//	親の位置
			if (Location.X + Size.Width + 396 > g.p_max_size.X)
			{
				// The picker is 396 pixels wide and is placed left of this form when it would pass
				// g.p_max_size.X. For example, X 1600 + width 400 + 396 > 1920, so it opens at X
				// 1204.
				s_絵文字選択.s_location = new Point(
					Location.X - 396,
					Location.Y);
			}
			else
			{
				s_絵文字選択.s_location = new Point(
					Location.X + Width,
					Location.Y);
			}
			s_絵文字選択.s_link = 7;
			s_絵文字選択.s_対象者変更 = this;
			// The picker is modeless. The copy into al_name[14] below uses s_絵文字 as it is at click
			// time, while 変更_Click reads s_絵文字 directly.
			s_絵文字選択.Show();
		}
		else
		{
			s_絵文字選択.Focus();
		}
		Program.TEXT t = (Program.TEXT)s_inp.al_name[14];
		t.VALUE = s_絵文字;

		sydaVia.Form_sydaVia.all_disp();

		Invalidate();
	}
	/********************************/
	/*		アイコンボタン押し込み	*/
	/********************************/
	private void アイコンB_Click(object sender, EventArgs e)
	{
		Program.L g = Program.L.GetInstance();		//	Program

		// With no icons defined, nothing is opened.
		if (g.al_ICON.Count == 0)
		{
			MessageBox.Show("アイコンが設定されていません。", "エラー");
			return;
		}
		アイコン選択 f = new アイコン選択();
		f.s_link = 6;		//	アイコン選択
		f.s_対象者変更 = this;
		//		親の位置
		if (アイコンB.PointToScreen(new Point(0, 0)).X + 700 > g.p_max_size.X)
		{
			// Same placement rule as the emoji picker, with a 700-pixel width.
			f.s_location = new Point(
				アイコンB.PointToScreen(new Point(0, 0)).X - 700,
				アイコンB.PointToScreen(new Point(0, 0)).Y - 1);
		}
		else
		{
			f.s_location = new Point(
				アイコンB.PointToScreen(new Point(0, 0)).X - 1,
				アイコンB.PointToScreen(new Point(0, 0)).Y - 1);
		}

		TopMost = false;
		f.ShowDialog();
		TopMost = true;
	}
	/********************************/
	/*		画像ボタン押し込み	*/
	/********************************/
	private void 画像B_Click(object sender, EventArgs e)
	{
		// Set before the dialog and cleared afterwards if no file name was chosen.
		s_image = true;
		リンクファイル選択 f = new リンクファイル選択();
		f.s_proc = 6;
		f.s_対象者変更 = this;
		TopMost = false;
		f.ShowDialog();
		TopMost = true;
		if (s_inp.file_name == "")
		{
			s_image = false;				//	ファイル名が空っぽなら画像指定しない
		}
		// Updates al_name[13] of the working copy; 変更_Click builds the file entry from s_file
		// instead, and copies file_name separately.
		Program.TEXT t = (Program.TEXT)s_inp.al_name[13];
		t.VALUE = s_inp.file_name;

		sydaVia.Form_sydaVia.all_disp();				//	allDisp

		Invalidate();
	}
	//	支援者ListBoxクリック時
	private void 支援者LB_SelectedIndexChanged(object sender, EventArgs e)
	{
		Program.L g = Program.L.GetInstance();		//	Program
		// SelectedIndex is -1 when the selection is cleared; nothing is added then.
		if (支援者LB.SelectedIndex == -1)
		{
			return;
		}
		// The row index maps to al_支援者 because Set_支援者LB filled the rows in that order.
		Program.QUEUE s = (Program.QUEUE)g.処理町内会.al_支援者[支援者LB.SelectedIndex];
		//	対象支援者ListBoxと比較し、同じ番号の要素は弾く
		foreach (Program.QUEUE q in s_al_対象支援者)
		{
			// A supporter whose number (INT[1]) is already in the list is not added a second time.
			if (q.INT[1] == s.INT[1])
			{
				return;					//	追加は弾く	
			}
		}
		// A new QUEUE is added, so the entries from al_支援者 are not shared with this list.
		Program.QUEUE w = new Program.QUEUE();
		w.INT[0] = s.INT[0];
		w.INT[1] = s.INT[1];
		s_al_対象支援者.Add(w);
		Set_対象支援者LB();
		Invalidate();
	}
	//	対象支援者ListBoxクリック時
	private void 対象支援者LB_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (対象支援者LB.SelectedIndex == -1)
		{
			return;
		}
		// Clicking a row removes that supporter; the ListBox is then rebuilt so indexes stay
		// aligned with the list.
		s_al_対象支援者.RemoveAt(対象支援者LB.SelectedIndex);
		Set_対象支援者LB();
		Invalidate();
	}
	/********************************/
	/*		対象者変更ボタン押し込み	*/
	/********************************/
	private void 変更_Click(object sender, EventArgs e)
	{
		Int32 i, j;
		string st;
		ArrayList al = new ArrayList();
		ArrayList al2 = new ArrayList();
		Program.QUEUE q, q2;

		Program.INP_DATA w = new Program.INP_DATA();		//	入力データ
		Program.TEXT t;
		Program.世帯状況 sj;
		Program.対象支援関連 s = new Program.対象支援関連();
		Program.必要支援事項 d;

		Program.L g = Program.L.GetInstance();		//	Program

		// Both saving and deleting are blocked when the shared write permission is off.
		if (g.b_myexpdb_write == false)
		{
			MessageBox.Show("データ変更は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return;
		}

		if (住所TB.Text.Trim() == "")
		{
			MessageBox.Show("「住所」が設定されていません。", "エラー");
			return;
		}
		if (氏名TB.Text.Trim() == "")
		{
			MessageBox.Show("「氏名」が設定されていません。", "エラー");
			return;
		}
		// Both coordinates must be nonzero, since 0 means not set.
		if (s_inp.IDO.BYO10000 == 0 ||
			s_inp.KEIDO.BYO10000 == 0)
		{
			MessageBox.Show("「緯度/経度」が設定されていません。", "エラー");
			return;
		}
		//	日付整合性チェック
		g.b_日付入力中 = false;
		// INP_DATE_CHECK returns null when the text is valid and a message otherwise. g.b_日付入力中 is
		// set back to true on each return from here on.
		s_inp.T2.MOJI = 生年月日TB.Text;
		st = s_inp.T2.INP_DATE_CHECK();
		if (st != null)
		{
			MessageBox.Show("生年月日エラー(" + st + ")。", "エラー");
			g.b_日付入力中 = true;
			return;
		}
		s_inp.T4.MOJI = 死亡日TB.Text;
		st = s_inp.T4.INP_DATE_CHECK();
		if (st != null)
		{
			MessageBox.Show("死亡日エラー(" + st + ")。", "エラー");
			g.b_日付入力中 = true;
			return;
		}
		//	前後関係整合性チェック
		if (s_inp.T4.BYO != 0 && s_inp.T2.BYO != 0)
		{
			// Order is only checked when both dates are nonzero, so an empty death date passes.
			if (s_inp.T2.BYO > s_inp.T4.BYO)
			{
				MessageBox.Show("死亡日の方が前です。", "エラー");
				g.b_日付入力中 = true;
				return;
			}
		}
		g.b_日付入力中 = true;
		//	世帯状況
		al.Clear();
		// SelectedIndices are row numbers, which are also indexes into g.al_世帯状況.
		foreach (Int32 x1 in 世帯状況LB.SelectedIndices)
		{
			al.Add(x1);
		}
		if (al.Count == 0)
		{
			MessageBox.Show("「世帯状況」が選択されていません。", "エラー");
			return;
		}
		//	歩行程度
		if (歩行程度CB.SelectedIndex == -1)
		{
			MessageBox.Show("「歩行程度」が選択されていません。", "エラー");
			return;
		}
		Program.歩行程度 i2 = (Program.歩行程度)g.al_歩行程度[歩行程度CB.SelectedIndex];
		//	健康状態
		if (健康状態CB.SelectedIndex == -1)
		{
			MessageBox.Show("「健康状態」が選択されていません。", "エラー");
			return;
		}
		Program.健康状態 i3 = (Program.健康状態)g.al_健康状態[健康状態CB.SelectedIndex];
		//	介護認定
		if (介護認定CB.SelectedIndex == -1)
		{
			MessageBox.Show("「介護認定」が選択されていません。", "エラー");
			return;
		}
		Program.介護認定 ig4 = (Program.介護認定)g.al_介護認定[介護認定CB.SelectedIndex];
		//	必要支援事項
		al2.Clear();
		foreach (Int32 x1 in 必要支援事項LB.SelectedIndices)
		{
			al2.Add(x1);
		}
		if (al2.Count == 0)
		{
			MessageBox.Show("「必要支援事項」が選択されていません。", "エラー");
			return;
		}
		//	全く変更が無ければ変更無し
		if (s_inp.IDO.MOJI == s_old.IDO.MOJI &&				//INP_DATA	IDO
			s_inp.KEIDO.MOJI == s_old.KEIDO.MOJI &&			//		KEIDO
			s_inp.flag == s_old.flag &&					//	INP_DATA	FLAG	アイコンに変更は無いか
			住所TB.Text == ((Program.TEXT)s_old.al_name[1]).VALUE &&	//		住所
			氏名TB.Text == ((Program.TEXT)s_old.al_name[0]).VALUE)	//		名前
		{
			// The no-change test is nested: only when every field, the icon, the file, the
			// supporters, the household rows and the support rows all equal s_old is the warning
			// shown and nothing saved. Any difference falls through to saving.
			bool b_日付同一;
			if (g.b_和歴入力)
			{
				b_日付同一 = (生年月日TB.Text == s_old.T2.和歴2 && 死亡日TB.Text == s_old.T4.和歴2);
			}
			else
			{
				b_日付同一 = (生年月日TB.Text == s_old.T2.MOJI && 死亡日TB.Text == s_old.T4.MOJI);
			}
			if (b_日付同一 &&
				性別CB.SelectedIndex == Convert.ToInt32(((Program.TEXT)s_old.al_name[2]).VALUE) &&	//		性別
				電話番号TB.Text == ((Program.TEXT)s_old.al_name[3]).VALUE &&	//		電話番号
				携帯番号TB.Text == ((Program.TEXT)s_old.al_name[4]).VALUE &&	//		携帯番号
				i2.区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[9]).VALUE) &&		//		歩行程度
				i3.区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[10]).VALUE) &&		//		健康状態
				ig4.区分 == Convert.ToInt32(((Program.TEXT)s_old.al_name[11]).VALUE) &&	//		介護認定
				注記TB.Text == ((Program.TEXT)s_old.al_name[6]).VALUE &&		//		注記
				s_絵文字 == ((Program.TEXT)s_old.al_name[14]).VALUE					//		絵文字
				)
			{
				//				icon
				if ((s_inp.flag & 4) != 4 || s_inp.icon.no == s_old.icon.no)
				{
					//				画像
					bool b_画像同一;
					// A null s_file counts as an empty file name.
					if (s_file == null)
					{
						b_画像同一 = ((Program.TEXT)s_old.al_name[13]).VALUE == "";	//	旧が空でなければ変更
					}
					else
					{
						b_画像同一 = ((Program.TEXT)s_old.al_name[13]).VALUE == s_file;	//TEXT	ファイル名
					}
					//	対象支援者が変化したか？
					if (b_画像同一 && s_al_対象支援者.Count == s_al_対象支援者_old.Count)
					{
						j = 0;
						for (i = 0; i < s_al_対象支援者.Count; i++)
						{
							q = (Program.QUEUE)s_al_対象支援者[i];							//	対象支援者
							q2 = (Program.QUEUE)s_al_対象支援者_old[i];						//	対象支援者旧
							if (q.INT[0] != q2.INT[0])
							{
								j = 1;
								break;
							}
						}
						//	世帯状況/必要支援事項が変化したか？
						if (j != 1)
						{
							// The 区分 codes of the selected rows are joined with commas and
							// compared with the stored text.
							st = "";
							foreach (int x1 in al)
							{
								if (st != "")
									st += ",";
								// Selected codes are joined in row order and compared as text. For
								// example, rows with 区分 1 and 5 give "1,5", which must match the
								// stored string exactly.
								st += Convert.ToString(((Program.世帯状況)g.al_世帯状況[x1]).区分);
							}
							if (st == ((Program.TEXT)s_old.al_name[8]).VALUE)
							{
								st = "";
								foreach (int x1 in al2)
								{
									if (st != "")
										st += ",";
									st += Convert.ToString(((Program.必要支援事項)g.al_必要支援事項[x1]).区分);
								}
								if (st == ((Program.TEXT)s_old.al_name[12]).VALUE)
								{
									MessageBox.Show("変更データが有りません。", "警告");
									return;
								}
							}
						}
					}
				}
			}
		}

		// The support-link update gets the supporter list text before and after the change.
		s.元データ番号 = s_old.データ番号;
		s.st_old = ((Program.TEXT)s_old.al_name[7]).VALUE;		//TEXT	対象支援者	

		//	変更データ作成
		Program.QUEUE save_１レコードqueue = new Program.QUEUE();
		//	リカバリー対応
		Program.リカバリー r = new Program.リカバリー();
		// The recovery entry holds a copy of the old record and is queued before the record is
		// changed; 入力_新 is filled in on that same object after Change_INP_DATA succeeds.
		r.区分 = 2;
		r.入力_旧 = new Program.INP_DATA();
		r.入力_旧.copy(s_old);
		save_１レコードqueue.al.Add(r);
		Program.Add_SAVE(save_１レコードqueue);

		// w starts as a copy of s_old, so fields not set below keep their stored values.
		w.copy(s_old);				//	INP_DATAのほうのコピー
		// The position is written to the point and to both corners of hani.
		w.IDO.BYO10000 = w.hani.HIDARISITA_IDO = w.hani.MIGIUE_IDO = s_inp.IDO.BYO10000;
		w.KEIDO.BYO10000 = w.hani.HIDARISITA_KEIDO = w.hani.MIGIUE_KEIDO = s_inp.KEIDO.BYO10000;
		// T1 and T2 both come from the birth date and T3 and T4 from the death date. DATE_HANI may
		// widen g.MIN_BYO and g.MAX_BYO to include them.
		w.T1.MOJI = w.T2.MOJI = s_inp.T2.MOJI;
		w.T1.INP_DATE_CHECK();
		w.T2.INP_DATE_CHECK();
		Program.DATE_HANI(w.T1.BYO, ref g.MIN_BYO, ref g.MAX_BYO);	//	表示期間更新
		w.T3.MOJI = w.T4.MOJI = s_inp.T4.MOJI;
		w.T3.INP_DATE_CHECK();
		w.T4.INP_DATE_CHECK();
		Program.DATE_HANI(w.T3.BYO, ref g.MIN_BYO, ref g.MAX_BYO);

		//	al_name
		w.al_name.Clear();
		//	氏名
		t = new Program.TEXT();
		// al_name is rebuilt in a fixed order that the reads elsewhere depend on: 0 name, 1
		// address, 2 gender, 3 phone, 4 mobile, 5 blank, 6 note, 7 supporters, 8 household, 9
		// walking, 10 health, 11 care, 12 support needs, 13 file, 14 emoji, 15–19 blank.
		t.VALUE = 氏名TB.Text;
		w.al_name.Add(t);							//	氏名
		//	住所
		t = new Program.TEXT();
		t.VALUE = 住所TB.Text;
		w.al_name.Add(t);							//	住所
		//	性別
		t = new Program.TEXT();
		t.VALUE = Convert.ToString(性別CB.SelectedIndex);			//TEXT	性別
		w.al_name.Add(t);							//
		//	電話番号
		t = new Program.TEXT();
		t.VALUE = 電話番号TB.Text;					//TEXT	電話番号
		w.al_name.Add(t);

		//	携帯番号
		t = new Program.TEXT();
		t.VALUE = 携帯番号TB.Text;					//TEXT	携帯番号
		w.al_name.Add(t);
		// Index 5 is left as an empty TEXT to keep the positions.
		t = new Program.TEXT();
		w.al_name.Add(t);
		//	注記
		t = new Program.TEXT();
		t.VALUE = 注記TB.Text;						//TEXT	注記
		w.al_name.Add(t);
		//	対象支援者
		t = new Program.TEXT();								//TEXT	対象支援者
		t.VALUE = "";
		// Supporters are saved as their record numbers (INT[1]) in list order. For example,
		// numbers 12 and 34 give "12,34".
		foreach (Program.QUEUE q1 in s_al_対象支援者)
		{
			if (t.VALUE != "")
				t.VALUE += ",";
			t.VALUE += Convert.ToString(q1.INT[1]);
		}
		w.al_name.Add(t);
		//	世帯状況
		t = new Program.TEXT();								//TEXT	世帯状況
		t.VALUE = "";
		foreach (int x1 in al)
		{
			if (t.VALUE != "")
				t.VALUE += ",";
			sj = (Program.世帯状況)g.al_世帯状況[x1];
			t.VALUE += Convert.ToString(sj.区分);
		}
		w.al_name.Add(t);
		//	歩行程度
		t = new Program.TEXT();
		// The category objects are read again from the current ComboBox selections, which were
		// checked above.
		i2 = (Program.歩行程度)g.al_歩行程度[歩行程度CB.SelectedIndex];
		t.VALUE = Convert.ToString(i2.区分);		//TEXT	歩行程度
		w.al_name.Add(t);
		//	健康状態
		t = new Program.TEXT();
		i3 = (Program.健康状態)g.al_健康状態[健康状態CB.SelectedIndex];
		t.VALUE = Convert.ToString(i3.区分);		//TEXT	健康状態
		w.al_name.Add(t);
		//	介護認定
		t = new Program.TEXT();
		ig4 = (Program.介護認定)g.al_介護認定[介護認定CB.SelectedIndex];
		t.VALUE = Convert.ToString(ig4.区分);	//TEXT	介護認定
		w.al_name.Add(t);
		//	必要支援事項
		t = new Program.TEXT();								//TEXT	必要支援事項
		t.VALUE = "";
		foreach (int x1 in al2)
		{
			if (t.VALUE != "")
				t.VALUE += ",";
			d = (Program.必要支援事項)g.al_必要支援事項[x1];
			t.VALUE += Convert.ToString(d.区分);
		}
		w.al_name.Add(t);

		// TEXT	ファイル名
		t = new Program.TEXT();
		if(s_file == null)
		{
			t.VALUE = "";
		}
		else
		{
			t.VALUE = s_file;
		}
		w.al_name.Add(t);
		//	画像データ名
		w.file_name = s_inp.file_name;
		//	絵文字
		t = new Program.TEXT();								//TEXT	絵文字
		if (s_絵文字 == "")
		{
			t.VALUE = "";
		}
		else
		{
			t.VALUE = s_絵文字;
		}
		w.al_name.Add(t);
		// Five empty entries fill indexes 15 to 19.
		t = new Program.TEXT();
		w.al_name.Add(t);
		t = new Program.TEXT();
		w.al_name.Add(t);
		t = new Program.TEXT();
		w.al_name.Add(t);
		t = new Program.TEXT();
		w.al_name.Add(t);
		t = new Program.TEXT();
		w.al_name.Add(t);
		//	icon
		if ((s_inp.flag & 4) == 4)
		{
			// Only sets the icon bit; the other flag bits come from the copy of s_old.
			w.flag = (ushort)(w.flag | 4);		//		icon	データ有無

			w.icon.no = s_inp.icon.no;						//ICON	番号
			w.icon.FileName = s_inp.icon.FileName;			//ICON	ファイル名
			w.icon.Full_Path = s_inp.icon.Full_Path;			//ICON	フルパス
			w.icon.NAME = s_inp.icon.NAME;					//ICON	名称
			w.icon.image = s_inp.icon.image;					//ICON	画像
			w.icon.image_44 = s_inp.icon.image_44;			//ICON	44*44画像
			w.icon.disp_size = s_inp.icon.disp_size;			//ICON	表示サイズ
			w.icon.min_scale = s_inp.icon.min_scale;			//ICON	最小スケール
			w.icon.max_scale = s_inp.icon.max_scale;			//ICON	最大スケール
		}
		w.pos_cnt = 0;				//	位置情報数
		//	最終変更日
		w.update_date.MOJI = System.DateTime.Now.ToString("G");		//INP_DATE	最終変更日
		w.update_date.INP_DATE_CHECK();
		// Computed after every field is set, so it has to stay the last step before the record is
		// stored.
		w.data_len = w.データ長();

		// Change_INP_DATA reports failure through g.st_ERR. On an error the form stays open, and
		// the recovery entry queued above remains.
		Program.Change_INP_DATA(w);
		if (g.st_ERR != "")
		{
			MessageBox.Show(g.st_対象者名称 + "変更処理がエラーです。" + g.st_ERR, "エラー");
			return;
		}
		r.入力_新 = new Program.INP_DATA();
		r.入力_新.copy(w);
		// The new supporter text is read from index 7 of the rebuilt record.
		s.st_new = ((Program.TEXT)w.al_name[7]).VALUE;		//TEXT	対象支援者
		Program.Set_対象支援関連(s, save_１レコードqueue);

		// After the support links are updated, the shared data is recomputed, the screen rectangle
		// is replaced and the main window is redrawn before the form closes.
		Program.Set_町内会データ設定();

		g.rect_画面 = new Program.RECT_L();

		//	変更完了
		sydaVia.Form_sydaVia.s_msg = g.st_対象者名称 + "データを変更しました。";
		sydaVia.Form_sydaVia.all_disp();
		Close();
	}
	/********************************/
	/*		対象者削除ボタン押し込み*/
	/********************************/
	//	対象者情報を削除し、対象支援関連を更新する
	private void 削除B_Click(object sender, EventArgs e)
	{
		int i,  row;
		long l;
		Program.INP_DATA w;
		Program.対象支援関連 s = new Program.対象支援関連();

		Program.L g = Program.L.GetInstance();		//	Program
		if (g.b_myexpdb_write == false)
		{
			MessageBox.Show("データ削除は出来ません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return;
		}
		//	番号とdbを取得
		row = Program.Get_入力データ位置_by_データ番号(s_データ番号);
		// Storage information for the store that holds this record.
		Program.X05_STORE dbsw = Program.Get_入力データ管理情報位置(s_old.manage_pos);

		s.元データ番号 = s_old.データ番号;
		s.st_old = ((Program.TEXT)s_old.al_name[7]).VALUE;		//TEXT	対象支援者
		s.st_new = "";

		// Later records in the same store move down by the deleted length. For example, deleting
		// 200 bytes at position 1000 moves the next record from 1200 to 1000.
		l = s_old.data_len;
		// Every following row index drops by one, so the s_pos of any open edit or image form for
		// those rows is decremented.
		for (i = row + 1; i < g.al_DATA.Count; i++)
		{
			w = (Program.INP_DATA)g.al_DATA[i];
			if (w.form_データ変更 != null)
				w.form_データ変更.s_pos--;				//	データ変更フォームの位置を詰める
			if (w.form_画像表示 != null)
				w.form_画像表示.s_pos--;				//	画像表示フォームの位置を詰める
			if (w.manage_pos == s_old.manage_pos)
			{
				w.pos -= (int)l;		//INP_DATA	
			}
		}
		//	削除対象の入力データ情報を削除
		g.al_DATA.RemoveAt(row);

		// The store shrinks by the removed length before DATA_UPDATE writes it; a non-empty return
		// is an error message.
		dbsw.DATA_LEN -= l;
		string w3 = Program.DATA_UPDATE(dbsw);

		if (w3 != "")
		{
			MessageBox.Show(g.st_対象者名称 + "削除処理がエラーです。" + w3, "エラー");
			return;
		}
		//		対象支援情報リンク情報削除処理
		Program.QUEUE save_１レコードqueue = new Program.QUEUE();
		//	リカバリー対応
		Program.リカバリー r = new Program.リカバリー();
		// Same recovery entry as in a change, holding only the old record.
		r.区分 = 2;
		r.入力_旧 = new Program.INP_DATA();
		r.入力_旧.copy(s_old);
		save_１レコードqueue.al.Add(r);
		Program.Add_SAVE(save_１レコードqueue);

		// st_new is empty, so the support links are updated with no supporters for this record.
		Program.Set_対象支援関連(s, save_１レコードqueue);
		//	変更完了
		Program.Set_町内会データ設定();
		g.rect_画面 = new Program.RECT_L();

		sydaVia.Form_sydaVia.s_msg = g.st_対象者名称 + "データを削除しました。";
		sydaVia.Form_sydaVia.all_disp();
		//	再度データ件数があれば設定する
		if (sydaVia.Form_sydaVia.s_form_データ件数 != null)
			sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
		// The record count form, if open, is refreshed before closing.
		Close();
	}

	/// <summary>
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Releases the designer components, including the tooltip.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows フォーム デザイナーで生成されたコード

	/// <summary>
	/// Designer layout. Load measures its spacing from these positions, so moving controls here
	/// changes the gaps that Resize keeps.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(対象者変更));
		this.携帯番号TB = new System.Windows.Forms.TextBox();
		this.label10 = new System.Windows.Forms.Label();
		this.注記TB = new System.Windows.Forms.TextBox();
		this.注記L = new System.Windows.Forms.Label();
		this.削除B = new System.Windows.Forms.Button();
		this.対象支援者LB = new System.Windows.Forms.ListBox();
		this.支援者LB = new System.Windows.Forms.ListBox();
		this.対象支援者L = new System.Windows.Forms.Label();
		this.支援者L = new System.Windows.Forms.Label();
		this.経度L = new System.Windows.Forms.Label();
		this.緯度L = new System.Windows.Forms.Label();
		this.性別CB = new System.Windows.Forms.ComboBox();
		this.電話番号TB = new System.Windows.Forms.TextBox();
		this.生年月日TB = new System.Windows.Forms.TextBox();
		this.氏名TB = new System.Windows.Forms.TextBox();
		this.住所TB = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.町内会名L = new System.Windows.Forms.Label();
		this.変更 = new System.Windows.Forms.Button();
		this.画像B = new System.Windows.Forms.Button();
		this.絵文字B = new System.Windows.Forms.Button();
		this.アイコンB = new System.Windows.Forms.Button();
		this.死亡日TB = new System.Windows.Forms.TextBox();
		this.label13 = new System.Windows.Forms.Label();
		this.介護認定CB = new System.Windows.Forms.ComboBox();
		this.健康状態CB = new System.Windows.Forms.ComboBox();
		this.歩行程度CB = new System.Windows.Forms.ComboBox();
		this.介護認定L = new System.Windows.Forms.Label();
		this.健康状態L = new System.Windows.Forms.Label();
		this.歩行程度L = new System.Windows.Forms.Label();
		this.世帯状況L = new System.Windows.Forms.Label();
		this.必要支援事項LB = new System.Windows.Forms.ListBox();
		this.必要支援事項L = new System.Windows.Forms.Label();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.世帯状況LB = new System.Windows.Forms.ListBox();
		this.SuspendLayout();
		// 
		// 携帯番号TB
		// 
		this.携帯番号TB.Location = new System.Drawing.Point(62, 169);
		this.携帯番号TB.Name = "携帯番号TB";
		this.携帯番号TB.Size = new System.Drawing.Size(127, 19);
		this.携帯番号TB.TabIndex = 94;
		this.toolTip1.SetToolTip(this.携帯番号TB, "・携帯番号を変更します。");
		this.携帯番号TB.TextChanged += new System.EventHandler(this.携帯番号TB_TextChanged);
		// 
		// label10
		// 
		this.label10.AutoSize = true;
		this.label10.Location = new System.Drawing.Point(5, 172);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(59, 12);
		this.label10.TabIndex = 93;
		this.label10.Text = "携帯番号：";
		this.toolTip1.SetToolTip(this.label10, "・携帯番号を変更します。");
		// 
		// 注記TB
		// 
		this.注記TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.注記TB.Location = new System.Drawing.Point(35, 331);
		this.注記TB.Multiline = true;
		this.注記TB.Name = "注記TB";
		this.注記TB.Size = new System.Drawing.Size(259, 57);
		this.注記TB.TabIndex = 92;
		this.toolTip1.SetToolTip(this.注記TB, "・注記を変更します。");
		this.注記TB.TextChanged += new System.EventHandler(this.注記TB_TextChanged);
		// 
		// 注記L
		// 
		this.注記L.AutoSize = true;
		this.注記L.Location = new System.Drawing.Point(4, 333);
		this.注記L.Name = "注記L";
		this.注記L.Size = new System.Drawing.Size(35, 12);
		this.注記L.TabIndex = 91;
		this.注記L.Text = "注記：";
		this.toolTip1.SetToolTip(this.注記L, "・注記を変更します。");
		// 
		// 削除B
		// 
		this.削除B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.削除B.Location = new System.Drawing.Point(300, 363);
		this.削除B.Name = "削除B";
		this.削除B.Size = new System.Drawing.Size(75, 23);
		this.削除B.TabIndex = 90;
		this.削除B.Text = "削除";
		this.toolTip1.SetToolTip(this.削除B, "・データを削除します。");
		this.削除B.UseVisualStyleBackColor = true;
		this.削除B.Click += new System.EventHandler(this.削除B_Click);
		// 
		// 対象支援者LB
		// 
		this.対象支援者LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.対象支援者LB.FormattingEnabled = true;
		this.対象支援者LB.ItemHeight = 12;
		this.対象支援者LB.Location = new System.Drawing.Point(285, 99);
		this.対象支援者LB.Name = "対象支援者LB";
		this.対象支援者LB.Size = new System.Drawing.Size(93, 88);
		this.対象支援者LB.TabIndex = 89;
		this.toolTip1.SetToolTip(this.対象支援者LB, "・選択されている災害時支援者が表示されます。\r\n・クリックしますと削除されます。");
		this.対象支援者LB.SelectedIndexChanged += new System.EventHandler(this.対象支援者LB_SelectedIndexChanged);
		// 
		// 支援者LB
		// 
		this.支援者LB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.支援者LB.FormattingEnabled = true;
		this.支援者LB.ItemHeight = 12;
		this.支援者LB.Location = new System.Drawing.Point(193, 99);
		this.支援者LB.Name = "支援者LB";
		this.支援者LB.Size = new System.Drawing.Size(90, 88);
		this.支援者LB.TabIndex = 88;
		this.toolTip1.SetToolTip(this.支援者LB, "・同一自治会/町内会に登録されている災害時支援者が表示されます。\r\n・クリックしますと「対象支援者」に追加されます。");
		this.支援者LB.SelectedIndexChanged += new System.EventHandler(this.支援者LB_SelectedIndexChanged);
		// 
		// 対象支援者L
		// 
		this.対象支援者L.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.対象支援者L.AutoSize = true;
		this.対象支援者L.Location = new System.Drawing.Point(308, 84);
		this.対象支援者L.Name = "対象支援者L";
		this.対象支援者L.Size = new System.Drawing.Size(65, 12);
		this.対象支援者L.TabIndex = 87;
		this.対象支援者L.Text = "対象支援者";
		this.toolTip1.SetToolTip(this.対象支援者L, "・選択されている災害時支援者が表示されます。\r\n・クリックしますと削除されます。");
		// 
		// 支援者L
		// 
		this.支援者L.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.支援者L.AutoSize = true;
		this.支援者L.Location = new System.Drawing.Point(219, 84);
		this.支援者L.Name = "支援者L";
		this.支援者L.Size = new System.Drawing.Size(41, 12);
		this.支援者L.TabIndex = 86;
		this.支援者L.Text = "支援者";
		this.toolTip1.SetToolTip(this.支援者L, "・同一自治会/町内会に登録されている災害時支援者が表示されます。\r\n・クリックしますと「対象支援者」に追加されます。");
		// 
		// 経度L
		// 
		this.経度L.AutoSize = true;
		this.経度L.Location = new System.Drawing.Point(193, 19);
		this.経度L.Name = "経度L";
		this.経度L.Size = new System.Drawing.Size(35, 12);
		this.経度L.TabIndex = 85;
		this.経度L.Text = "経度：";
		this.toolTip1.SetToolTip(this.経度L, "・格納されている座標です。\r\n・移動座標をクリックします。");
		// 
		// 緯度L
		// 
		this.緯度L.AutoSize = true;
		this.緯度L.Location = new System.Drawing.Point(193, 3);
		this.緯度L.Name = "緯度L";
		this.緯度L.Size = new System.Drawing.Size(35, 12);
		this.緯度L.TabIndex = 84;
		this.緯度L.Text = "緯度：";
		this.toolTip1.SetToolTip(this.緯度L, "・格納されている座標です。\r\n・移動座標をクリックします。");
		// 
		// 性別CB
		// 
		this.性別CB.BackColor = System.Drawing.SystemColors.Control;
		this.性別CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.性別CB.ForeColor = System.Drawing.Color.Black;
		this.性別CB.FormattingEnabled = true;
		this.性別CB.Items.AddRange(new object[] {
		"男性",
		"女性"});
		this.性別CB.Location = new System.Drawing.Point(64, 127);
		this.性別CB.Name = "性別CB";
		this.性別CB.Size = new System.Drawing.Size(59, 20);
		this.性別CB.TabIndex = 82;
		this.toolTip1.SetToolTip(this.性別CB, "・性別を変更します。");
		this.性別CB.SelectedIndexChanged += new System.EventHandler(this.性別CB_SelectedIndexChanged);
		// 
		// 電話番号TB
		// 
		this.電話番号TB.Location = new System.Drawing.Point(62, 146);
		this.電話番号TB.Name = "電話番号TB";
		this.電話番号TB.Size = new System.Drawing.Size(127, 19);
		this.電話番号TB.TabIndex = 81;
		this.toolTip1.SetToolTip(this.電話番号TB, "・電話番号を変更します。");
		this.電話番号TB.TextChanged += new System.EventHandler(this.電話番号TB_TextChanged);
		// 
		// 生年月日TB
		// 
		this.生年月日TB.Location = new System.Drawing.Point(59, 84);
		this.生年月日TB.Name = "生年月日TB";
		this.生年月日TB.Size = new System.Drawing.Size(129, 19);
		this.生年月日TB.TabIndex = 80;
		this.toolTip1.SetToolTip(this.生年月日TB, "・生年月日を変更します。");
		this.生年月日TB.DoubleClick += new System.EventHandler(this.生年月日TB_DoubleClick);
		// 
		// 氏名TB
		// 
		this.氏名TB.Location = new System.Drawing.Point(45, 43);
		this.氏名TB.Multiline = true;
		this.氏名TB.Name = "氏名TB";
		this.氏名TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.氏名TB.Size = new System.Drawing.Size(142, 36);
		this.氏名TB.TabIndex = 79;
		this.toolTip1.SetToolTip(this.氏名TB, "・氏名を変更します。");
		this.氏名TB.TextChanged += new System.EventHandler(this.氏名TB_TextChanged);
		// 
		// 住所TB
		// 
		this.住所TB.Location = new System.Drawing.Point(45, 20);
		this.住所TB.Name = "住所TB";
		this.住所TB.Size = new System.Drawing.Size(142, 19);
		this.住所TB.TabIndex = 78;
		this.toolTip1.SetToolTip(this.住所TB, "・住所を変更します。");
		this.住所TB.TextChanged += new System.EventHandler(this.住所TB_TextChanged);
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(5, 150);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(59, 12);
		this.label6.TabIndex = 76;
		this.label6.Text = "電話番号：";
		this.toolTip1.SetToolTip(this.label6, "・電話番号を変更します。");
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(28, 131);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(35, 12);
		this.label5.TabIndex = 75;
		this.label5.Text = "性別：";
		this.toolTip1.SetToolTip(this.label5, "・性別を変更します。");
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(4, 88);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(59, 12);
		this.label4.TabIndex = 74;
		this.label4.Text = "生年月日：";
		this.toolTip1.SetToolTip(this.label4, "・生年月日を変更します。");
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(13, 47);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(35, 12);
		this.label3.TabIndex = 73;
		this.label3.Text = "氏名：";
		this.toolTip1.SetToolTip(this.label3, "・氏名を変更します。");
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(13, 25);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(35, 12);
		this.label2.TabIndex = 72;
		this.label2.Text = "住所：";
		this.toolTip1.SetToolTip(this.label2, "・住所を変更します。");
		// 
		// 町内会名L
		// 
		this.町内会名L.AutoSize = true;
		this.町内会名L.Location = new System.Drawing.Point(3, 4);
		this.町内会名L.Name = "町内会名L";
		this.町内会名L.Size = new System.Drawing.Size(47, 12);
		this.町内会名L.TabIndex = 71;
		this.町内会名L.Text = "町内会：";
		this.toolTip1.SetToolTip(this.町内会名L, "・自治会または町内会の名称です。\r\n・Ini_File(会)で表示会名を指定します。\r\n・Ini_File(町内会コード)で会名称を指定します。");
		// 
		// 変更
		// 
		this.変更.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.変更.Location = new System.Drawing.Point(300, 338);
		this.変更.Name = "変更";
		this.変更.Size = new System.Drawing.Size(75, 23);
		this.変更.TabIndex = 95;
		this.変更.Text = "変更";
		this.toolTip1.SetToolTip(this.変更, "・データを変更します。");
		this.変更.UseVisualStyleBackColor = true;
		this.変更.Click += new System.EventHandler(this.変更_Click);
		// 
		// 画像B
		// 
		this.画像B.Location = new System.Drawing.Point(339, 35);
		this.画像B.Name = "画像B";
		this.画像B.Size = new System.Drawing.Size(44, 44);
		this.画像B.TabIndex = 136;
		this.画像B.Text = "画像";
		this.toolTip1.SetToolTip(this.画像B, "・画像を変更します。");
		this.画像B.UseVisualStyleBackColor = true;
		this.画像B.Click += new System.EventHandler(this.画像B_Click);
		// 
		// 絵文字B
		// 
		this.絵文字B.Location = new System.Drawing.Point(219, 35);
		this.絵文字B.Name = "絵文字B";
		this.絵文字B.Size = new System.Drawing.Size(44, 44);
		this.絵文字B.TabIndex = 135;
		this.絵文字B.Text = "絵文字";
		this.toolTip1.SetToolTip(this.絵文字B, "・絵文字を変更します。");
		this.絵文字B.UseVisualStyleBackColor = true;
		this.絵文字B.Click += new System.EventHandler(this.絵文字B_Click);
		// 
		// アイコンB
		// 
		this.アイコンB.Location = new System.Drawing.Point(279, 35);
		this.アイコンB.Name = "アイコンB";
		this.アイコンB.Size = new System.Drawing.Size(44, 44);
		this.アイコンB.TabIndex = 134;
		this.アイコンB.Text = "アイ\r\nコン";
		this.toolTip1.SetToolTip(this.アイコンB, "・アイコンを変更します。");
		this.アイコンB.UseVisualStyleBackColor = true;
		this.アイコンB.Click += new System.EventHandler(this.アイコンB_Click);
		// 
		// 死亡日TB
		// 
		this.死亡日TB.Location = new System.Drawing.Point(60, 105);
		this.死亡日TB.Name = "死亡日TB";
		this.死亡日TB.Size = new System.Drawing.Size(127, 19);
		this.死亡日TB.TabIndex = 155;
		this.toolTip1.SetToolTip(this.死亡日TB, "・死亡日を設定します。");
		this.死亡日TB.DoubleClick += new System.EventHandler(this.死亡日TB_DoubleClick);
		// 
		// label13
		// 
		this.label13.AutoSize = true;
		this.label13.Location = new System.Drawing.Point(15, 109);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(47, 12);
		this.label13.TabIndex = 154;
		this.label13.Text = "死亡日：";
		this.toolTip1.SetToolTip(this.label13, "・死亡日を設定します。");
		// 
		// 介護認定CB
		// 
		this.介護認定CB.BackColor = System.Drawing.SystemColors.Control;
		this.介護認定CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.介護認定CB.FormattingEnabled = true;
		this.介護認定CB.Location = new System.Drawing.Point(249, 306);
		this.介護認定CB.Name = "介護認定CB";
		this.介護認定CB.Size = new System.Drawing.Size(128, 20);
		this.介護認定CB.TabIndex = 163;
		this.toolTip1.SetToolTip(this.介護認定CB, "・介護認定を変更します。");
		// 
		// 健康状態CB
		// 
		this.健康状態CB.BackColor = System.Drawing.SystemColors.Control;
		this.健康状態CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.健康状態CB.FormattingEnabled = true;
		this.健康状態CB.Location = new System.Drawing.Point(59, 305);
		this.健康状態CB.Name = "健康状態CB";
		this.健康状態CB.Size = new System.Drawing.Size(128, 20);
		this.健康状態CB.TabIndex = 162;
		this.toolTip1.SetToolTip(this.健康状態CB, "・健康状態を変更します。");
		// 
		// 歩行程度CB
		// 
		this.歩行程度CB.BackColor = System.Drawing.SystemColors.Control;
		this.歩行程度CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.歩行程度CB.FormattingEnabled = true;
		this.歩行程度CB.Location = new System.Drawing.Point(60, 278);
		this.歩行程度CB.Name = "歩行程度CB";
		this.歩行程度CB.Size = new System.Drawing.Size(128, 20);
		this.歩行程度CB.TabIndex = 161;
		this.toolTip1.SetToolTip(this.歩行程度CB, "・歩行程度を変更します。");
		// 
		// 介護認定L
		// 
		this.介護認定L.AutoSize = true;
		this.介護認定L.Location = new System.Drawing.Point(192, 309);
		this.介護認定L.Name = "介護認定L";
		this.介護認定L.Size = new System.Drawing.Size(59, 12);
		this.介護認定L.TabIndex = 159;
		this.介護認定L.Text = "介護認定：";
		this.toolTip1.SetToolTip(this.介護認定L, "・介護認定を変更します。");
		// 
		// 健康状態L
		// 
		this.健康状態L.AutoSize = true;
		this.健康状態L.Location = new System.Drawing.Point(4, 306);
		this.健康状態L.Name = "健康状態L";
		this.健康状態L.Size = new System.Drawing.Size(59, 12);
		this.健康状態L.TabIndex = 158;
		this.健康状態L.Text = "健康状態：";
		this.toolTip1.SetToolTip(this.健康状態L, "・健康状態を変更します。");
		// 
		// 歩行程度L
		// 
		this.歩行程度L.AutoSize = true;
		this.歩行程度L.Location = new System.Drawing.Point(4, 282);
		this.歩行程度L.Name = "歩行程度L";
		this.歩行程度L.Size = new System.Drawing.Size(59, 12);
		this.歩行程度L.TabIndex = 157;
		this.歩行程度L.Text = "歩行程度：";
		this.toolTip1.SetToolTip(this.歩行程度L, "・歩行程度を変更します。");
		// 
		// 世帯状況L
		// 
		this.世帯状況L.AutoSize = true;
		this.世帯状況L.Location = new System.Drawing.Point(82, 196);
		this.世帯状況L.Name = "世帯状況L";
		this.世帯状況L.Size = new System.Drawing.Size(53, 12);
		this.世帯状況L.TabIndex = 156;
		this.世帯状況L.Text = "世帯状況";
		this.toolTip1.SetToolTip(this.世帯状況L, "・世帯状況を変更します。");
		// 
		// 必要支援事項LB
		// 
		this.必要支援事項LB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.必要支援事項LB.FormattingEnabled = true;
		this.必要支援事項LB.ItemHeight = 12;
		this.必要支援事項LB.Location = new System.Drawing.Point(193, 211);
		this.必要支援事項LB.Name = "必要支援事項LB";
		this.必要支援事項LB.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
		this.必要支援事項LB.Size = new System.Drawing.Size(184, 88);
		this.必要支援事項LB.TabIndex = 165;
		this.toolTip1.SetToolTip(this.必要支援事項LB, "・必要支援事項を変更します。\r\n・クリックで選択し、クリックで削除します。");
		// 
		// 必要支援事項L
		// 
		this.必要支援事項L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.必要支援事項L.AutoSize = true;
		this.必要支援事項L.Location = new System.Drawing.Point(246, 196);
		this.必要支援事項L.Name = "必要支援事項L";
		this.必要支援事項L.Size = new System.Drawing.Size(77, 12);
		this.必要支援事項L.TabIndex = 164;
		this.必要支援事項L.Text = "必要支援事項";
		this.toolTip1.SetToolTip(this.必要支援事項L, "・必要支援事項を変更します。\r\n・クリックで選択し、クリックで削除します。");
		// 
		// 世帯状況LB
		// 
		this.世帯状況LB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		| System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.世帯状況LB.FormattingEnabled = true;
		this.世帯状況LB.ItemHeight = 12;
		this.世帯状況LB.Location = new System.Drawing.Point(6, 210);
		this.世帯状況LB.Name = "世帯状況LB";
		this.世帯状況LB.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
		this.世帯状況LB.Size = new System.Drawing.Size(185, 64);
		this.世帯状況LB.TabIndex = 166;
		this.toolTip1.SetToolTip(this.世帯状況LB, "・必要支援事項を登録します。\r\n・クリックで選択し、クリックで削除します。");
		// 
		// 対象者変更
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.WhiteSmoke;
		this.ClientSize = new System.Drawing.Size(384, 393);
		this.Controls.Add(this.世帯状況LB);
		this.Controls.Add(this.必要支援事項LB);
		this.Controls.Add(this.必要支援事項L);
		this.Controls.Add(this.介護認定CB);
		this.Controls.Add(this.健康状態CB);
		this.Controls.Add(this.歩行程度CB);
		this.Controls.Add(this.介護認定L);
		this.Controls.Add(this.健康状態L);
		this.Controls.Add(this.歩行程度L);
		this.Controls.Add(this.世帯状況L);
		this.Controls.Add(this.死亡日TB);
		this.Controls.Add(this.label13);
		this.Controls.Add(this.画像B);
		this.Controls.Add(this.絵文字B);
		this.Controls.Add(this.アイコンB);
		this.Controls.Add(this.変更);
		this.Controls.Add(this.携帯番号TB);
		this.Controls.Add(this.label10);
		this.Controls.Add(this.注記TB);
		this.Controls.Add(this.注記L);
		this.Controls.Add(this.削除B);
		this.Controls.Add(this.対象支援者LB);
		this.Controls.Add(this.支援者LB);
		this.Controls.Add(this.対象支援者L);
		this.Controls.Add(this.支援者L);
		this.Controls.Add(this.経度L);
		this.Controls.Add(this.緯度L);
		this.Controls.Add(this.性別CB);
		this.Controls.Add(this.電話番号TB);
		this.Controls.Add(this.生年月日TB);
		this.Controls.Add(this.氏名TB);
		this.Controls.Add(this.住所TB);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.町内会名L);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "対象者変更";
		this.Text = "対象者変更";
		this.toolTip1.SetToolTip(this, "・要支援対象者情報を変更します。\r\n・「見守りマップ」における受動側のデータを変更します。\r\n・Ini_File内の「対象者ID」に、「ID」と「名称」を設定します。");
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.対象者変更_FormClosed);
		this.Load += new System.EventHandler(this.対象者変更_Load);
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.対象者変更_Paint);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.対象者変更_KeyDown);
		this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.対象者変更_KeyUp);
		this.MouseEnter += new System.EventHandler(this.対象者変更_MouseEnter);
		this.Resize += new System.EventHandler(this.対象者変更_Resize);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.TextBox 携帯番号TB;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.TextBox 注記TB;
	private System.Windows.Forms.Label 注記L;
	private System.Windows.Forms.Button 削除B;
	/// <summary>
	/// 対象支援者LB and 支援者LB keep the default single selection, so each click picks one row to add or
	/// remove.
	/// </summary>
	private System.Windows.Forms.ListBox 対象支援者LB;
	private System.Windows.Forms.ListBox 支援者LB;
	private System.Windows.Forms.Label 対象支援者L;
	private System.Windows.Forms.Label 支援者L;
	private System.Windows.Forms.Label 経度L;
	private System.Windows.Forms.Label 緯度L;
	private System.Windows.Forms.ComboBox 性別CB;
	private System.Windows.Forms.TextBox 電話番号TB;
	private System.Windows.Forms.TextBox 生年月日TB;
	private System.Windows.Forms.TextBox 氏名TB;
	private System.Windows.Forms.TextBox 住所TB;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label 町内会名L;
	private System.Windows.Forms.Button 変更;
	private System.Windows.Forms.Button 画像B;
	private System.Windows.Forms.Button 絵文字B;
	private System.Windows.Forms.Button アイコンB;
	private System.Windows.Forms.TextBox 死亡日TB;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.ComboBox 介護認定CB;
	private System.Windows.Forms.ComboBox 健康状態CB;
	private System.Windows.Forms.ComboBox 歩行程度CB;
	private System.Windows.Forms.Label 介護認定L;
	private System.Windows.Forms.Label 健康状態L;
	private System.Windows.Forms.Label 歩行程度L;
	private System.Windows.Forms.Label 世帯状況L;
	/// <summary>
	/// 必要支援事項LB and 世帯状況LB use MultiSimple selection, so SelectedIndices can hold several rows and
	/// each click toggles one.
	/// </summary>
	private System.Windows.Forms.ListBox 必要支援事項LB;
	private System.Windows.Forms.Label 必要支援事項L;
	private System.Windows.Forms.ToolTip toolTip1;
	private System.Windows.Forms.ListBox 世帯状況LB;
}
/*--------------------------------------------------------------------------*/

}		// namespace sydaVia
