/*
 * Lets the user edit display and print settings held in the shared Program.L instance and pushes
 * each change straight to the main form. On Load every control is filled from that instance while
 * s_first is true, so the change handlers that fire during filling store values without raising
 * b_inifile_change; s_first is cleared at the end. After that, each handler writes its control
 * back into the instance, usually sets b_inifile_change, replaces rect_画面 with a new RECT_L and
 * calls all_disp on sydaVia.Form_sydaVia. Paint re-reads the rotation, frame-dot and radius values
 * and records their text in the s_old_ fields, which the matching ValueChanged handlers compare
 * against before validating. Printer and paper lists are rebuilt from al_PRINTER and al_paper, and
 * picking a printer rebuilds the paper list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace sydaVia
{
	/// <summary>
	/// 表示印刷方法 の概要の説明です。
	/// </summary>
	public class 表示印刷方法 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static handle to the loaded instance, assigned in Load.
		/// </summary>
		public static 表示印刷方法 s_Form_表示方法 = null;
		/// <summary>
		/// True until Load finishes; handlers check it so that values copied in during Load don't
		/// set b_inifile_change.
		/// </summary>
		public bool  s_first = true;
		/// <summary>
		/// Never assigned in this class; its only readers are the paper and orientation handlers.
		/// </summary>
		public bool	s_from_sydaVia = false;
		/// <summary>
		/// Text of the three up-down controls as captured in Paint; a ValueChanged whose text still
		/// matches its snapshot skips the typed-input checks.
		/// </summary>
		public string s_old_回転角度UD = "";
		public string s_old_枠ドット数UD = "";
		public string s_old_表示半径UD = "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton サムネイル表示;
		private System.Windows.Forms.RadioButton フォーム表示;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox 入力データ表示チェック;
		private System.Windows.Forms.CheckBox 都市別データ表示チェック;
		private System.Windows.Forms.RadioButton アイコン表示;
		private System.Windows.Forms.TextBox 初期ビット数;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox サムネイルビット数;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox スクロールバー表示CB;
		private System.Windows.Forms.CheckBox 縦横比率維持CB;
		private System.Windows.Forms.CheckBox 印刷イメージCB;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox 黒字指定CB;
		private System.Windows.Forms.CheckBox 黒枠指定CB;
		private System.Windows.Forms.CheckBox 全ID表示CB;
		private System.Windows.Forms.GroupBox 変更方法GB;
		private System.Windows.Forms.CheckBox クリック指定CB;
		private System.Windows.Forms.CheckBox テキスト入力フォント変更CB;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox iniFile名表示CB;
		private System.Windows.Forms.GroupBox メニュー表示GB;
		private System.Windows.Forms.CheckBox ポップアップメニュー表示CB;
		private System.Windows.Forms.Button ポップアップ選択B;
		private System.Windows.Forms.Label 基点表示色L;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label 枠表示色L;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown 表示半径UD;
		private System.Windows.Forms.NumericUpDown 回転角度UD;
		private System.Windows.Forms.NumericUpDown 枠ドット数UD;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.NumericUpDown 透過率加算ND;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton 横RB;
		private System.Windows.Forms.RadioButton 縦RB;
		private System.Windows.Forms.ComboBox 用紙CB;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox プリンタCB;
		private System.Windows.Forms.Label label16;

		public 表示印刷方法()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Copies settings from the shared instance into the controls and keeps the window below
		/// the main form's caption and menu strip.
		/// </summary>
		private void 表示方法_Load(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
	
			s_Form_表示方法 = this;
			System.Drawing.Point p = this.Location;
			// Example: a frame height of 4, a caption of 23 and a menu strip of 24 give 51, so a
			// form at Y = 10 is moved to Y = 51 with its X kept.
			if ( p.Y < SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + g.s_size_メニューTS.Height) {
				System.Drawing.Point pp = new System.Drawing.Point( this.Location.X, SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + g.s_size_メニューTS.Height );
				this.Location = pp;
			}

			// Making the main window the owner keeps this form above that window and minimizes it
			// along with it.
			this.Owner = sydaVia.Form_sydaVia;

			// The stored flags are negative (非表示) while the checkboxes are positive, so each value
			// is inverted when copied.
			if ( g.b_都市別データ非表示 ) this.都市別データ表示チェック.Checked = false;
			else this.都市別データ表示チェック.Checked = true;

			if ( g.b_入力データ非表示 ) this.入力データ表示チェック.Checked = false;
			else this.入力データ表示チェック.Checked = true;

			if ( g.b_印刷イメージ ) this.印刷イメージCB.Checked = true;
			else this.印刷イメージCB.Checked = false;
			
			// Assigning Value raises ValueChanged when the value differs, so the rotation handler
			// runs now while s_first is still true.
			this.回転角度UD.Value = g.i16_revolution;
			this.透過率加算ND.Value = (decimal)g.si_透過率加算;

			if ( g.b_全ID表示 ) this.全ID表示CB.Checked = true;
			else this.全ID表示CB.Checked = false;

			// Values other than 1 to 3 leave the designer default, サムネイル表示, checked.
			switch ( g.i_image ) {
				case 1:
					this.アイコン表示.Checked = true;
					break;
				case 2:
					this.フォーム表示.Checked = true;
					break;
				case 3:
					this.サムネイル表示.Checked = true;
					break;
				default:
					break;
			}
			// Setting Text raises TextChanged, which parses the number back into the same field
			// and redraws.
			this.初期ビット数.Text = Convert.ToString ( g.i_image_form_size );
			this.サムネイルビット数.Text = Convert.ToString ( g.i_image_thumbnail_size );

			if ( g.b_自動スクロール ) this.スクロールバー表示CB.Checked = true;
			else this.スクロールバー表示CB.Checked = false;

			if ( g.b_縦横比率維持 ) this.縦横比率維持CB.Checked = true;
			else this.縦横比率維持CB.Checked = false;

			// The printer list comes first: selecting the current printer resets the paper
			// position and rebuilds the paper list, which set_用紙CB then rebuilds again.
			this.set_プリンタCB();
			this.set_用紙CB();

			if ( g.b_黒字指定 ) this.黒字指定CB.Checked = true;
			else this.黒字指定CB.Checked = false;

			if ( g.b_黒枠指定 ) this.黒枠指定CB.Checked = true;
			else this.黒枠指定CB.Checked = false;

			this.枠表示色L.ForeColor = g.c_frame_color;
			// The background comes from Program.Reverse_Color applied to the chosen colour and the
			// Control system colour.
			this.枠表示色L.BackColor = Program.Reverse_Color ( this.枠表示色L.ForeColor, SystemColors.Control );
			this.枠ドット数UD.Value = g.i_frame_dot;

			if ( g.b_テキスト入力フォント変更 ) this.テキスト入力フォント変更CB.Checked = true;
			else this.テキスト入力フォント変更CB.Checked = false;

			if ( g.b_クリック指定 ) this.クリック指定CB.Checked = true;
			else this.クリック指定CB.Checked = false;

			this.基点表示色L.ForeColor = g.c_change_kiten_color;
			this.基点表示色L.BackColor = Program.Reverse_Color ( this.基点表示色L.ForeColor, SystemColors.Control );

			if ( g.b_ポップアップメニュー表示 ) this.ポップアップメニュー表示CB.Checked = true;
			else this.ポップアップメニュー表示CB.Checked = false;
			this.iniFile名表示CB.Checked = g.b_inifile名_title表示;			
			// From here on, handler changes mark the settings for saving.
			this.s_first = false;
		}
		/// <summary>
		/// Rebuilds the printer list from al_PRINTER and selects the entry equal to st_PrinterName.
		/// </summary>
		public void set_プリンタCB()   {
			int i = 0;

			Program.L g = Program.L.GetInstance();
			// Clearing drops the selection to -1, so with no match the box stays unselected and
			// its text is blanked below.
			this.プリンタCB.Items.Clear();
			foreach ( string pn in g.al_PRINTER ) {
				this.プリンタCB.Items.Add ( pn );
				// Each match sets SelectedIndex, which raises プリンタCB_SelectedIndexChanged; with
				// duplicate names the last match is left selected.
				if ( pn == g.st_PrinterName ) {
					this.プリンタCB.SelectedIndex = i;
					this.プリンタCB.Text = pn;
				}
				i++;
			}
			if ( this.プリンタCB.SelectedIndex == -1 ) this.プリンタCB.Text = "";
			return;
		}
		/// <summary>
		/// Rebuilds the paper list from al_paper, selects the entry whose name equals
		/// g.papersize.PaperName, records its position in i_PaperSize_pos and sets the orientation
		/// radios from b_tate.
		/// </summary>
		public void set_用紙CB()   {
			short i = 0;
			string pns;
			Program.L g = Program.L.GetInstance();
			this.用紙CB.Items.Clear();
			for ( i = 0;i < g.al_paper.Count; i++ ) {
				System.Drawing.Printing.PaperSize psz = (System.Drawing.Printing.PaperSize)g.al_paper[i];
				pns = psz.PaperName + " ";
				// Custom sizes get their dimensions appended in millimetres. PaperSize measures in
				// hundredths of an inch, so 827 x 1169 gives 827 × 0.254 = 210.058, rounded to
				// 210, and 296.9, rounded to 297, shown as "Name 210 x 297 mm".
				if ( psz.Kind == System.Drawing.Printing.PaperKind.Custom ) {
					pns = pns + System.Convert.ToString ( System.Math.Round ( psz.Width * 2.54 / 10.0 ) ) + " x " +
						System.Convert.ToString ( System.Math.Round ( psz.Height * 2.54 / 10.0 ) )+ " mm";
				}
				this.用紙CB.Items.Add ( pns );
				// Matching is by name only; selecting raises 用紙CB_SelectedIndexChanged, which
				// reloads g.papersize from al_paper at the same index.
				if ( psz.PaperName == g.papersize.PaperName ) {
					this.用紙CB.SelectedIndex = i;
					g.i_PaperSize_pos = i;
					this.用紙CB.Text = psz.PaperName;
				}
			}

			if ( this.用紙CB.SelectedIndex == -1 ) this.用紙CB.Text = "";
			// Checking either radio unchecks the other, and 縦RB's handler copies the result into
			// b_tate; 横RB has no handler of its own.
			if ( g.b_tate ) {
				this.縦RB.Checked = true;
			}
			else {
				this.横RB.Checked = true;
			}
			return;
		}
		/// <summary>
		/// Clears the main form's reference to this window on close.
		/// </summary>
		private void 表示方法_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			sydaVia.Form_sydaVia.s_form_表示方法 = null;			
		}

		/// <summary>
		/// Key events go to Program's shared handlers; KeyPreview is on, so keys typed into child
		/// controls arrive here too.
		/// </summary>
		private void 表示印刷方法_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyDown ( e );			
		}

		private void 表示印刷方法_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp ( e );		
		}

		private void 表示印刷方法_MouseEnter(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();

			if ( g.b_FOCUS移動 ) this.Focus();
		}

		/// <summary>
		/// Each repaint pulls three values from the shared instance back into their up-down
		/// controls and then snapshots their text; a Value that differs raises ValueChanged before
		/// its snapshot is taken.
		/// </summary>
		private void 表示印刷方法_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Program.L g = Program.L.GetInstance();

			this.回転角度UD.Value = g.i16_revolution;
			this.s_old_回転角度UD = this.回転角度UD.Text;

			this.枠ドット数UD.Value = g.i_frame_dot;
			this.s_old_枠ドット数UD = this.枠ドット数UD.Text;

			this.表示半径UD.Value = g.i_座標点半径;
			this.s_old_表示半径UD = this.表示半径UD.Text;
		}

		/// <summary>
		/// The toggle handlers share one pattern: store the flag, mark it for saving unless still
		/// loading, replace rect_画面 with a new RECT_L and redraw the main form.
		/// </summary>
		private void 都市別データ表示チェック_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.都市別データ表示チェック.Checked ) g.b_都市別データ非表示 = false;
			else g.b_都市別データ非表示 = true;
			if ( this.s_first == false ) g.b_inifile_change = true;
			g.rect_画面 = new 	Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp ();					
		}

		private void 入力データ表示チェック_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.入力データ表示チェック.Checked ) g.b_入力データ非表示 = false;
			else g.b_入力データ非表示 = true;
			if ( this.s_first == false ) g.b_inifile_change = true;
			g.rect_画面 = new 	Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp ();								
		}

		private void 印刷イメージCB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.印刷イメージCB.Checked ) g.b_印刷イメージ = true;
			else g.b_印刷イメージ = false;
			if ( this.s_first == false ) g.b_inifile_change = true;
			g.rect_画面 = new 	Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp ();										
		}

		/// <summary>
		/// Typed text is validated only when it differs from the Paint snapshot; empty, non-numeric
		/// or out-of-range text shows a message and returns, leaving i16_revolution unchanged.
		/// </summary>
		private void 回転角度UD_ValueChanged(object sender, System.EventArgs e)
		{
			int rot;
			Program.L g = Program.L.GetInstance();
			if ( this.s_old_回転角度UD != this.回転角度UD.Text ) {
				if ( this.回転角度UD.Text.Trim() == "" ) {	
					MessageBox.Show ( "回転角度(0～359)を入力して下さい。", "エラー" );
					return;
				}
				try {
					rot = Convert.ToInt32 ( this.回転角度UD.Text );
				}
				catch {
					MessageBox.Show ( "回転角度(0～359)を入力して下さい。", "エラー" );		
					return;
				}
				if ( rot < 0 || rot > 359 ) {
					MessageBox.Show ( "回転角度(0～359)を入力して下さい。", "エラー" );				
					return;
				}
			}
			// The angle is kept both as a short in degrees and in radians: 90 gives 90 × π / 180 ≈
			// 1.5708.
			g.i16_revolution = (short)this.回転角度UD.Value;
			g.d_revolution = ( g.i16_revolution * Math.PI ) / 180.0;
			sydaVia.Form_sydaVia.all_disp ();			
			if ( this.s_first == false ) g.b_inifile_change = true;
			// The second redraw runs with s_me cleared, and s_me is set back to true afterwards.
			sydaVia.Form_sydaVia.s_me = false;
			sydaVia.Form_sydaVia.all_disp ();
			sydaVia.Form_sydaVia.s_me = true;
		}
		/// <summary>
		/// The step is 0.1 between 0 and 1.0, from the designer's decimal values with scale 1; this
		/// handler doesn't set b_inifile_change.
		/// </summary>
		private void 透過率加算ND_ValueChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			g.si_透過率加算 = (float)this.透過率加算ND.Value;			
			g.rect_画面 = new 	Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp ();		
		}

		private void 全ID表示CB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.全ID表示CB.Checked ) g.b_全ID表示 = true;
			else g.b_全ID表示 = false;
			g.rect_画面 = new 	Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp ();					
		}

		/// <summary>
		/// Switching radios raises CheckedChanged on both the button losing the check and the
		/// button gaining it, so set_flag runs twice per switch.
		/// </summary>
		private void アイコン表示_CheckedChanged(object sender, System.EventArgs e)
		{
			this.set_flag ();			
		}
		/// <summary>
		/// First closes every open image form, that of the data-entry form and those of each item
		/// whose manage_pos isn't -1, then stores the checked mode as 1, 2 or 3 and redraws; if no
		/// radio is checked, i_image keeps its value.
		/// </summary>
		private void set_flag () {
			Program.L g = Program.L.GetInstance();

			if ( sydaVia.Form_sydaVia.s_form_データ入力 != null && sydaVia.Form_sydaVia.s_form_データ入力.s_inp.form_画像表示 != null ) {
				sydaVia.Form_sydaVia.s_form_データ入力.s_inp.form_画像表示.Close();
			}

			foreach ( Program.INP_DATA inp in g.al_DATA ) {
				if ( inp.manage_pos != -1 ) {
					if ( inp.form_画像表示 != null ) {
						inp.form_画像表示.Close();
					}
					if ( inp.form_データ変更 != null && inp.form_データ変更.s_inp.form_画像表示 != null ) {
						inp.form_データ変更.s_inp.form_画像表示.Close();
					}
				}
			}
			if ( this.アイコン表示.Checked ) g.i_image = 1;
			if ( this.フォーム表示.Checked ) g.i_image = 2;
			if ( this.サムネイル表示.Checked ) g.i_image = 3;
			if ( this.s_first == false ) g.b_inifile_change = true;
			g.rect_画面 = new 	Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp ();
		}

		private void フォーム表示_CheckedChanged(object sender, System.EventArgs e)
		{
			this.set_flag ();			
		}
		/// <summary>
		/// Wired to Click rather than CheckedChanged, so the Checked assignment in Load doesn't run
		/// it; only user clicks write b_自動スクロール.
		/// </summary>
		private void スクロールバー表示CB_Click(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.スクロールバー表示CB.Checked ) g.b_自動スクロール = true;
			else g.b_自動スクロール = false;		
		}

		/// <summary>
		/// Neither this handler nor the scroll-bar handler sets b_inifile_change or redraws.
		/// </summary>
		private void 縦横比率維持CB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.縦横比率維持CB.Checked ) g.b_縦横比率維持 = true;
			else g.b_縦横比率維持 = false;				
		}

		private void サムネイル表示_CheckedChanged(object sender, System.EventArgs e)
		{
			this.set_flag ();	
		}

		/// <summary>
		/// Empty text returns silently so the field can be cleared while typing; non-numeric text
		/// shows a message and keeps the old size. Values below 2 are stored as 2 while the box
		/// keeps what was typed, so typing 1 stores 2 and 1 stays shown.
		/// </summary>
		private void 初期ビット数_TextChanged(object sender, System.EventArgs e)
		{
			int bit;
			Program.L g = Program.L.GetInstance();
			try {
				if ( this.初期ビット数.Text.Trim() == "" )  return;
				bit = Convert.ToInt32 ( this.初期ビット数.Text );
				if ( bit < 2 ) bit = 2;
				g.i_image_form_size = bit;
				if ( this.s_first == false ) g.b_inifile_change = true;
				g.rect_画面 = new 	Program.RECT_L();
				sydaVia.Form_sydaVia.s_me = false;
				sydaVia.Form_sydaVia.all_disp ();
				sydaVia.Form_sydaVia.s_me = true;
			}
			catch {
				MessageBox.Show ( "初期ビット数が数値ではありません。", "エラー" );
				return;
			}						
		}
		private void サムネイルビット数_TextChanged(object sender, System.EventArgs e)
		{
			int bit;
			Program.L g = Program.L.GetInstance();
			try {
				if ( this.サムネイルビット数.Text.Trim() == "" )  return;
				bit = Convert.ToInt32 ( this.サムネイルビット数.Text );
				// Clamped to 2..200: 350 is stored as 200 and 0 as 2, while the box keeps what was
				// typed.
				if ( bit > 200 ) bit = 200;
				if ( bit < 2 ) bit = 2;
				g.i_image_thumbnail_size = bit;
				if ( this.s_first == false ) g.b_inifile_change = true;
				g.rect_画面 = new 	Program.RECT_L();
				sydaVia.Form_sydaVia.all_disp ();
			}
			catch {
				MessageBox.Show ( "サムネイルビット数が数値ではありません。", "エラー" );
				return;
			}								
		}

		/// <summary>
		/// Stores the chosen printer's name, calls Reset_Printer on the main form and rebuilds the
		/// paper list; i_PaperSize_pos stays -1 unless set_用紙CB finds a paper named like
		/// g.papersize.
		/// </summary>
		private void プリンタCB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.プリンタCB.SelectedIndex == -1 ) return;
			g.st_PrinterName = (string)this.プリンタCB.SelectedItem;
			sydaVia.Form_sydaVia.Reset_Printer ();
			g.i_PaperSize_pos = -1;
			this.set_用紙CB ();			
		}

		/// <summary>
		/// The combo's index doubles as the index into al_paper, which holds because set_用紙CB adds
		/// one item per entry, in order.
		/// </summary>
		private void 用紙CB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.用紙CB.SelectedIndex == -1 ) return;
			g.papersize = (System.Drawing.Printing.PaperSize)g.al_paper[this.用紙CB.SelectedIndex];
			// Custom sizes pass their width and height to the main form and standard sizes pass 0
			// for both, before Set_PaperSize is called.
			if ( g.papersize.Kind == System.Drawing.Printing.PaperKind.Custom ) {
				sydaVia.Form_sydaVia.s_custom_height = g.papersize.Height;
				sydaVia.Form_sydaVia.s_custom_width = g.papersize.Width;
			}
			else {
				sydaVia.Form_sydaVia.s_custom_height = 0;
				sydaVia.Form_sydaVia.s_custom_width = 0;
			}
			g.i_PaperSize_pos = this.用紙CB.SelectedIndex;
			sydaVia.Form_sydaVia.Set_PaperSize ();
			// While s_from_sydaVia is set, the settings are stored but the display is not redrawn.
			if ( this.s_from_sydaVia == false ) {
				sydaVia.Form_sydaVia.all_disp ();
			}
		}
		private void 縦RB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			g.b_tate = this.縦RB.Checked;
			if ( this.s_from_sydaVia == false ) {
				sydaVia.Form_sydaVia.all_disp ();
			}
		}

		private void 黒字指定CB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.黒字指定CB.Checked ) g.b_黒字指定 = true;
			else g.b_黒字指定 = false;
			if ( this.s_first == false ) g.b_inifile_change = true;
			g.rect_画面 = new 	Program.RECT_L();
			sydaVia.Form_sydaVia.s_me = false;
			sydaVia.Form_sydaVia.all_disp ();
			sydaVia.Form_sydaVia.s_me = true;
		}

		private void 黒枠指定CB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.黒枠指定CB.Checked ) g.b_黒枠指定 = true;
			else g.b_黒枠指定 = false;
			if ( this.s_first == false ) g.b_inifile_change = true;
			g.rect_画面 = new 	Program.RECT_L();
			sydaVia.Form_sydaVia.s_me = false;
			sydaVia.Form_sydaVia.all_disp ();		
			sydaVia.Form_sydaVia.s_me = true;
		}

		/// <summary>
		/// Opens a colour dialog seeded with the current frame colour; on Cancel nothing changes,
		/// and on OK the colour is stored, the label recoloured and the main form redrawn.
		/// </summary>
		private void 枠表示色L_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			Program.L g = Program.L.GetInstance();
			using ( System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog() ) {
				dlg.Color = g.c_frame_color;
				if ( dlg.ShowDialog () == System.Windows.Forms.DialogResult.OK ) {
					g.c_frame_color = dlg.Color;
					this.枠表示色L.ForeColor = dlg.Color;
					枠表示色L.BackColor = Program.Reverse_Color ( this.枠表示色L.ForeColor, SystemColors.Control );
					if ( this.s_first == false ) g.b_inifile_change = true;
					g.rect_画面 = new 	Program.RECT_L();
					sydaVia.Form_sydaVia.s_me = false;
					sydaVia.Form_sydaVia.all_disp ();		
					sydaVia.Form_sydaVia.s_me = true;
				}
			}
		}

		/// <summary>
		/// The designer leaves Minimum at 0 and Maximum at the default 100, matching the 0..100
		/// check below; the check runs only for text that differs from the Paint snapshot.
		/// </summary>
		private void 枠ドット数UD_ValueChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			int step;
			if ( this.s_old_枠ドット数UD != this.枠ドット数UD.Text ) {
				if ( this.枠ドット数UD.Text.Trim() == "" ) {	
					MessageBox.Show ( "枠ドット数(0～100)を入力して下さい。", "エラー" );			
					return;
				}
				try {
					step = Convert.ToInt32 ( this.枠ドット数UD.Text );
				}
				catch {
					MessageBox.Show ( "枠ドット数(0～100)を入力して下さい。", "エラー" );			
					return;
				}
				if ( step < 0 || step > 100 ) {
					MessageBox.Show ( "枠ドット数(0～100)を入力して下さい。", "エラー" );			
					return;
				}
			}
			g.i_frame_dot = (int)this.枠ドット数UD.Value;
			if ( this.s_first == false ) g.b_inifile_change = true;
			g.rect_画面 = new 	Program.RECT_L();

			sydaVia.Form_sydaVia.s_me = false;
			sydaVia.Form_sydaVia.all_disp ();		
			sydaVia.Form_sydaVia.s_me = true;
		}

		/// <summary>
		/// The main form isn't redrawn here; instead every open input, background and edit form is
		/// invalidated so it repaints with the new flag.
		/// </summary>
		private void テキスト入力フォント変更CB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			g.b_テキスト入力フォント変更 = this.テキスト入力フォント変更CB.Checked;
			if ( sydaVia.Form_sydaVia.s_form_データ入力 != null ) {
				sydaVia.Form_sydaVia.s_form_データ入力.Invalidate();
			}
			if ( sydaVia.Form_sydaVia.s_form_背景データ入力 != null ) {
				sydaVia.Form_sydaVia.s_form_背景データ入力.Invalidate();
			}
			foreach ( Program.INP_DATA inp in g.al_DATA ) {
				if ( inp.manage_pos != -1 ) {
					if ( inp.form_データ変更 != null ) {
						inp.form_データ変更.Invalidate();
					}
				}
			}
			if ( sydaVia.Form_sydaVia.s_form_背景変更 != null ) {
				sydaVia.Form_sydaVia.s_form_背景変更.Invalidate();
			}
			if ( sydaVia.Form_sydaVia.s_form_絵文字登録 != null ) {
				sydaVia.Form_sydaVia.s_form_絵文字登録.Invalidate();
			}
			if ( this.s_first == false ) g.b_inifile_change = true;
		}

		private void クリック指定CB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			g.b_クリック指定 = this.クリック指定CB.Checked;		
		}

		/// <summary>
		/// Same dialog flow as the frame colour, except that b_inifile_change isn't set.
		/// </summary>
		private void 基点表示色L_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			using ( System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog() ) {
				dlg.Color = g.c_change_kiten_color;
				if ( dlg.ShowDialog () == System.Windows.Forms.DialogResult.OK ) {
					g.c_change_kiten_color = dlg.Color;
					this.基点表示色L.ForeColor = dlg.Color;
					基点表示色L.BackColor = Program.Reverse_Color ( this.基点表示色L.ForeColor, SystemColors.Control );
					g.rect_画面 = new 	Program.RECT_L();
					sydaVia.Form_sydaVia.s_me = false;
					sydaVia.Form_sydaVia.all_disp ();		
					sydaVia.Form_sydaVia.s_me = true;
				}
			}
		}
		
		/// <summary>
		/// Minimum 1 and the default Maximum of 100 match the 1..100 check; as with the other
		/// up-downs, a failed check returns before i_座標点半径 is written.
		/// </summary>
		private void 表示半径UD_ValueChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			int step;
			if ( this.s_old_表示半径UD != this.表示半径UD.Text ) {
				if ( this.表示半径UD.Text.Trim() == "" ) {	
					MessageBox.Show ( "表示半径(1～100)を入力して下さい。", "エラー" );			
					return;
				}
				try {
					step = Convert.ToInt32 ( this.表示半径UD.Text );
				}
				catch {
					MessageBox.Show ( "表示半径(1～100)を入力して下さい。", "エラー" );			
					return;
				}
				if ( step < 1 || step > 100 ) {
					MessageBox.Show ( "表示半径(1～100)を入力して下さい。", "エラー" );			
					return;
				}
			}
			g.i_座標点半径 = (int)this.表示半径UD.Value;
			if ( this.s_first == false ) g.b_inifile_change = true;
			g.rect_画面 = new 	Program.RECT_L();

			sydaVia.Form_sydaVia.s_me = false;
			sydaVia.Form_sydaVia.all_disp ();		
			sydaVia.Form_sydaVia.s_me = true;
		}

		private void iniFile名表示CB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.s_first == false ) g.b_inifile_change = true;
			g.b_inifile名_title表示 = this.iniFile名表示CB.Checked;
			g.rect_画面 = new 	Program.RECT_L();
			sydaVia.Form_sydaVia.all_disp ();												
		}

		/// <summary>
		/// Turning the box on while al_ポップアップ選択メニュー is empty unchecks it, which re-enters this
		/// handler with Checked false; that run closes any open popup form and stores false, and
		/// then the outer call returns.
		/// </summary>
		private void ポップアップメニュー表示CB_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.L g = Program.L.GetInstance();
			if ( this.s_first == false ) g.b_inifile_change = true;
			if ( this.ポップアップメニュー表示CB.Checked ) {
				if ( g.al_ポップアップ選択メニュー.Count == 0 ) {
					MessageBox.Show ( "ポップアップメニューが選択されていません。", "エラー" );
					this.ポップアップメニュー表示CB.Checked = false;
					return;
				}
				// Keeps a single popup form: creates and shows it if absent, otherwise refreshes
				// its list through Reset_メニューLV.
				if ( sydaVia.Form_sydaVia.s_form_ポップアップメニュー == null ) {
					sydaVia.Form_sydaVia.s_form_ポップアップメニュー = new ポップアップメニュー();
					sydaVia.Form_sydaVia.s_form_ポップアップメニュー.Show();
				}
				else {
					sydaVia.Form_sydaVia.s_form_ポップアップメニュー.Reset_メニューLV ();
				}
			}
			else {
				if ( sydaVia.Form_sydaVia.s_form_ポップアップメニュー != null ) {
					sydaVia.Form_sydaVia.s_form_ポップアップメニュー.Close();
				}
			}
			g.b_ポップアップメニュー表示 = this.ポップアップメニュー表示CB.Checked;

		}

		/// <summary>
		/// Public way to clear the box; it raises the handler above, which closes any open popup
		/// form and stores false.
		/// </summary>
		public void ポップアップメニュー表示CB_off ()
		{
			this.ポップアップメニュー表示CB.Checked = false;
		}

		/// <summary>
		/// Keeps a single selection window: creates it on the first click and gives it focus on
		/// later clicks.
		/// </summary>
		private void ポップアップ選択B_Click(object sender, System.EventArgs e)
		{
			if ( sydaVia.Form_sydaVia.s_form_ポップアップメニュー選択 == null ) {
				sydaVia.Form_sydaVia.s_form_ポップアップメニュー選択 = new ポップアップメニュー選択();
				sydaVia.Form_sydaVia.s_form_ポップアップメニュー選択.Show();
			}
			else {
				sydaVia.Form_sydaVia.s_form_ポップアップメニュー選択.Focus();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. Each control's initial Checked or Value is assigned before its handler
		/// is attached, so these defaults don't run the handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(表示印刷方法));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.縦横比率維持CB = new System.Windows.Forms.CheckBox();
			this.スクロールバー表示CB = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.サムネイルビット数 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.初期ビット数 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.アイコン表示 = new System.Windows.Forms.RadioButton();
			this.サムネイル表示 = new System.Windows.Forms.RadioButton();
			this.フォーム表示 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.透過率加算ND = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.回転角度UD = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.全ID表示CB = new System.Windows.Forms.CheckBox();
			this.印刷イメージCB = new System.Windows.Forms.CheckBox();
			this.入力データ表示チェック = new System.Windows.Forms.CheckBox();
			this.都市別データ表示チェック = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.横RB = new System.Windows.Forms.RadioButton();
			this.縦RB = new System.Windows.Forms.RadioButton();
			this.用紙CB = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.プリンタCB = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.枠ドット数UD = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.枠表示色L = new System.Windows.Forms.Label();
			this.黒枠指定CB = new System.Windows.Forms.CheckBox();
			this.黒字指定CB = new System.Windows.Forms.CheckBox();
			this.変更方法GB = new System.Windows.Forms.GroupBox();
			this.表示半径UD = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.基点表示色L = new System.Windows.Forms.Label();
			this.クリック指定CB = new System.Windows.Forms.CheckBox();
			this.テキスト入力フォント変更CB = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.iniFile名表示CB = new System.Windows.Forms.CheckBox();
			this.メニュー表示GB = new System.Windows.Forms.GroupBox();
			this.ポップアップ選択B = new System.Windows.Forms.Button();
			this.ポップアップメニュー表示CB = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.透過率加算ND)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.回転角度UD)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.枠ドット数UD)).BeginInit();
			this.変更方法GB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.表示半径UD)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.メニュー表示GB.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.groupBox1.Controls.Add(this.縦横比率維持CB);
			this.groupBox1.Controls.Add(this.スクロールバー表示CB);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.サムネイルビット数);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.初期ビット数);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.アイコン表示);
			this.groupBox1.Controls.Add(this.サムネイル表示);
			this.groupBox1.Controls.Add(this.フォーム表示);
			this.groupBox1.Location = new System.Drawing.Point(2, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(307, 91);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "画像表示方法";
			this.toolTip1.SetToolTip(this.groupBox1, "・画像データを表示する方法を設定します。");
			// 
			// 縦横比率維持CB
			// 
			this.縦横比率維持CB.AutoSize = true;
			this.縦横比率維持CB.Checked = true;
			this.縦横比率維持CB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.縦横比率維持CB.Location = new System.Drawing.Point(207, 49);
			this.縦横比率維持CB.Name = "縦横比率維持CB";
			this.縦横比率維持CB.Size = new System.Drawing.Size(96, 16);
			this.縦横比率維持CB.TabIndex = 13;
			this.縦横比率維持CB.Text = "縦横比率維持";
			this.toolTip1.SetToolTip(this.縦横比率維持CB, "・チェックしますと元画像の縦横比率が維持されたままサイズ変更します。");
			this.縦横比率維持CB.UseVisualStyleBackColor = true;
			this.縦横比率維持CB.CheckedChanged += new System.EventHandler(this.縦横比率維持CB_CheckedChanged);
			// 
			// スクロールバー表示CB
			// 
			this.スクロールバー表示CB.AutoSize = true;
			this.スクロールバー表示CB.Checked = true;
			this.スクロールバー表示CB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.スクロールバー表示CB.Location = new System.Drawing.Point(90, 49);
			this.スクロールバー表示CB.Name = "スクロールバー表示CB";
			this.スクロールバー表示CB.Size = new System.Drawing.Size(114, 16);
			this.スクロールバー表示CB.TabIndex = 12;
			this.スクロールバー表示CB.Text = "スクロールバー表示";
			this.toolTip1.SetToolTip(this.スクロールバー表示CB, "・チェックしますと常にスクロールバーが付きます。");
			this.スクロールバー表示CB.UseVisualStyleBackColor = true;
			this.スクロールバー表示CB.Click += new System.EventHandler(this.スクロールバー表示CB_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.label6.Location = new System.Drawing.Point(238, 71);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(49, 12);
			this.label6.TabIndex = 11;
			this.label6.Text = "(2～200)";
			this.toolTip1.SetToolTip(this.label6, "・サムネイル画像の幅を指定します。");
			// 
			// サムネイルビット数
			// 
			this.サムネイルビット数.Location = new System.Drawing.Point(205, 68);
			this.サムネイルビット数.Name = "サムネイルビット数";
			this.サムネイルビット数.Size = new System.Drawing.Size(33, 19);
			this.サムネイルビット数.TabIndex = 10;
			this.サムネイルビット数.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.サムネイルビット数.TextChanged += new System.EventHandler(this.サムネイルビット数_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(138, 70);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(70, 12);
			this.label5.TabIndex = 9;
			this.label5.Text = "初期ビット数：";
			this.toolTip1.SetToolTip(this.label5, "・サムネイル画像の幅を指定します。");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.label4.Location = new System.Drawing.Point(246, 31);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(37, 12);
			this.label4.TabIndex = 8;
			this.label4.Text = "(50～)";
			// 
			// 初期ビット数
			// 
			this.初期ビット数.Location = new System.Drawing.Point(205, 27);
			this.初期ビット数.Name = "初期ビット数";
			this.初期ビット数.Size = new System.Drawing.Size(40, 19);
			this.初期ビット数.TabIndex = 7;
			this.初期ビット数.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.初期ビット数, "・画像フォームの初期表示のビット数を指定します。");
			this.初期ビット数.TextChanged += new System.EventHandler(this.初期ビット数_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(138, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 12);
			this.label3.TabIndex = 6;
			this.label3.Text = "初期ビット数：";
			this.toolTip1.SetToolTip(this.label3, "・画像フォームの初期表示のビット数を指定します。");
			// 
			// アイコン表示
			// 
			this.アイコン表示.AutoSize = true;
			this.アイコン表示.Location = new System.Drawing.Point(9, 11);
			this.アイコン表示.Name = "アイコン表示";
			this.アイコン表示.Size = new System.Drawing.Size(82, 16);
			this.アイコン表示.TabIndex = 2;
			this.アイコン表示.Text = "アイコン表示";
			this.toolTip1.SetToolTip(this.アイコン表示, "・画像を基点上にアイコンとして表示します。");
			this.アイコン表示.UseVisualStyleBackColor = true;
			this.アイコン表示.CheckedChanged += new System.EventHandler(this.アイコン表示_CheckedChanged);
			// 
			// サムネイル表示
			// 
			this.サムネイル表示.AutoSize = true;
			this.サムネイル表示.Checked = true;
			this.サムネイル表示.Location = new System.Drawing.Point(9, 67);
			this.サムネイル表示.Name = "サムネイル表示";
			this.サムネイル表示.Size = new System.Drawing.Size(96, 16);
			this.サムネイル表示.TabIndex = 1;
			this.サムネイル表示.TabStop = true;
			this.サムネイル表示.Text = "サムネイル表示";
			this.toolTip1.SetToolTip(this.サムネイル表示, "・画面上の左上より一覧で画像を表示します。\r\n・印刷表示で右側にスクロールされている時は画面から外れることがあります。\r\n・アイコンをクリックしますとフォーム表示されます。");
			this.サムネイル表示.UseVisualStyleBackColor = true;
			this.サムネイル表示.CheckedChanged += new System.EventHandler(this.サムネイル表示_CheckedChanged);
			// 
			// フォーム表示
			// 
			this.フォーム表示.AutoSize = true;
			this.フォーム表示.Location = new System.Drawing.Point(9, 28);
			this.フォーム表示.Name = "フォーム表示";
			this.フォーム表示.Size = new System.Drawing.Size(83, 16);
			this.フォーム表示.TabIndex = 0;
			this.フォーム表示.Text = "フォーム表示";
			this.toolTip1.SetToolTip(this.フォーム表示, "・画像を個々のフォームにして表示します。");
			this.フォーム表示.UseVisualStyleBackColor = true;
			this.フォーム表示.CheckedChanged += new System.EventHandler(this.フォーム表示_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.透過率加算ND);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.回転角度UD);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.全ID表示CB);
			this.groupBox2.Controls.Add(this.印刷イメージCB);
			this.groupBox2.Controls.Add(this.入力データ表示チェック);
			this.groupBox2.Controls.Add(this.都市別データ表示チェック);
			this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox2.Location = new System.Drawing.Point(2, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(307, 71);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "データ表示方法";
			this.toolTip1.SetToolTip(this.groupBox2, "・データを表示する方法を設定します。");
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.label15.Location = new System.Drawing.Point(125, 53);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(45, 12);
			this.label15.TabIndex = 61;
			this.label15.Text = "(0～1.0)";
			// 
			// 透過率加算ND
			// 
			this.透過率加算ND.DecimalPlaces = 1;
			this.透過率加算ND.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.透過率加算ND.Location = new System.Drawing.Point(74, 51);
			this.透過率加算ND.Maximum = new decimal(new int[] { 10, 0, 0, 65536 });
			this.透過率加算ND.Name = "透過率加算ND";
			this.透過率加算ND.Size = new System.Drawing.Size(45, 19);
			this.透過率加算ND.TabIndex = 60;
			this.透過率加算ND.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.透過率加算ND, "・指定しますと透過率が指定値分減少されます。\r\n・1.0 が透過率ゼロ\u30000 が設定値になります。");
			this.透過率加算ND.ValueChanged += new System.EventHandler(this.透過率加算ND_ValueChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(4, 53);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(71, 12);
			this.label11.TabIndex = 59;
			this.label11.Text = "透過率加算：";
			this.toolTip1.SetToolTip(this.label11, "・指定しますと時計方向に回転表示します。\r\n・テキストは基点よりの表示のため変わりません。");
			// 
			// 回転角度UD
			// 
			this.回転角度UD.Location = new System.Drawing.Point(63, 30);
			this.回転角度UD.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
			this.回転角度UD.Name = "回転角度UD";
			this.回転角度UD.Size = new System.Drawing.Size(45, 19);
			this.回転角度UD.TabIndex = 58;
			this.回転角度UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.回転角度UD, "・指定しますと時計方向に回転表示します。\r\n・テキストは基点よりの表示のため変わりません。");
			this.回転角度UD.ValueChanged += new System.EventHandler(this.回転角度UD_ValueChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.label14.Location = new System.Drawing.Point(114, 33);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(49, 12);
			this.label14.TabIndex = 7;
			this.label14.Text = "(0～359)";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(5, 33);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(59, 12);
			this.label9.TabIndex = 5;
			this.label9.Text = "回転角度：";
			this.toolTip1.SetToolTip(this.label9, "・指定しますと時計方向に回転表示します。\r\n・テキストは基点よりの表示のため変わりません。");
			// 
			// 全ID表示CB
			// 
			this.全ID表示CB.AutoSize = true;
			this.全ID表示CB.Location = new System.Drawing.Point(218, 31);
			this.全ID表示CB.Name = "全ID表示CB";
			this.全ID表示CB.Size = new System.Drawing.Size(71, 16);
			this.全ID表示CB.TabIndex = 3;
			this.全ID表示CB.Text = "全ID表示";
			this.toolTip1.SetToolTip(this.全ID表示CB, "・パターンで除外されているIDも表示します。");
			this.全ID表示CB.UseVisualStyleBackColor = true;
			this.全ID表示CB.CheckedChanged += new System.EventHandler(this.全ID表示CB_CheckedChanged);
			// 
			// 印刷イメージCB
			// 
			this.印刷イメージCB.AutoSize = true;
			this.印刷イメージCB.Checked = true;
			this.印刷イメージCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.印刷イメージCB.Location = new System.Drawing.Point(218, 12);
			this.印刷イメージCB.Name = "印刷イメージCB";
			this.印刷イメージCB.Size = new System.Drawing.Size(85, 16);
			this.印刷イメージCB.TabIndex = 2;
			this.印刷イメージCB.Text = "印刷イメージ";
			this.toolTip1.SetToolTip(this.印刷イメージCB, "・指定の印刷イメージで表示します。");
			this.印刷イメージCB.UseVisualStyleBackColor = true;
			this.印刷イメージCB.CheckedChanged += new System.EventHandler(this.印刷イメージCB_CheckedChanged);
			// 
			// 入力データ表示チェック
			// 
			this.入力データ表示チェック.AutoSize = true;
			this.入力データ表示チェック.Checked = true;
			this.入力データ表示チェック.CheckState = System.Windows.Forms.CheckState.Checked;
			this.入力データ表示チェック.Location = new System.Drawing.Point(114, 12);
			this.入力データ表示チェック.Name = "入力データ表示チェック";
			this.入力データ表示チェック.Size = new System.Drawing.Size(100, 16);
			this.入力データ表示チェック.TabIndex = 1;
			this.入力データ表示チェック.Text = "入力データ表示";
			this.toolTip1.SetToolTip(this.入力データ表示チェック, "・チェックしますと入力データを表示します。");
			this.入力データ表示チェック.UseVisualStyleBackColor = true;
			this.入力データ表示チェック.CheckedChanged += new System.EventHandler(this.入力データ表示チェック_CheckedChanged);
			// 
			// 都市別データ表示チェック
			// 
			this.都市別データ表示チェック.AutoSize = true;
			this.都市別データ表示チェック.Checked = true;
			this.都市別データ表示チェック.CheckState = System.Windows.Forms.CheckState.Checked;
			this.都市別データ表示チェック.Location = new System.Drawing.Point(8, 13);
			this.都市別データ表示チェック.Name = "都市別データ表示チェック";
			this.都市別データ表示チェック.Size = new System.Drawing.Size(100, 16);
			this.都市別データ表示チェック.TabIndex = 0;
			this.都市別データ表示チェック.Text = "背景データ表示";
			this.toolTip1.SetToolTip(this.都市別データ表示チェック, "・チェックしますと背景データを表示します。");
			this.都市別データ表示チェック.UseVisualStyleBackColor = true;
			this.都市別データ表示チェック.CheckedChanged += new System.EventHandler(this.都市別データ表示チェック_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.groupBox4.Controls.Add(this.groupBox6);
			this.groupBox4.Controls.Add(this.用紙CB);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.プリンタCB);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.枠ドット数UD);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.枠表示色L);
			this.groupBox4.Controls.Add(this.黒枠指定CB);
			this.groupBox4.Controls.Add(this.黒字指定CB);
			this.groupBox4.Location = new System.Drawing.Point(2, 173);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(307, 98);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "印刷方法";
			this.toolTip1.SetToolTip(this.groupBox4, "・印刷方法を指定します。");
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox6.Controls.Add(this.横RB);
			this.groupBox6.Controls.Add(this.縦RB);
			this.groupBox6.Location = new System.Drawing.Point(225, 19);
			this.groupBox6.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox6.Size = new System.Drawing.Size(78, 32);
			this.groupBox6.TabIndex = 63;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "用紙方向";
			// 
			// 横RB
			// 
			this.横RB.AutoSize = true;
			this.横RB.Location = new System.Drawing.Point(40, 14);
			this.横RB.Margin = new System.Windows.Forms.Padding(4);
			this.横RB.Name = "横RB";
			this.横RB.Size = new System.Drawing.Size(35, 16);
			this.横RB.TabIndex = 1;
			this.横RB.Text = "横";
			this.横RB.UseVisualStyleBackColor = true;
			// 
			// 縦RB
			// 
			this.縦RB.AutoSize = true;
			this.縦RB.Checked = true;
			this.縦RB.Location = new System.Drawing.Point(6, 14);
			this.縦RB.Margin = new System.Windows.Forms.Padding(4);
			this.縦RB.Name = "縦RB";
			this.縦RB.Size = new System.Drawing.Size(35, 16);
			this.縦RB.TabIndex = 0;
			this.縦RB.TabStop = true;
			this.縦RB.Text = "縦";
			this.縦RB.UseVisualStyleBackColor = true;
			this.縦RB.CheckedChanged += new System.EventHandler(this.縦RB_CheckedChanged);
			// 
			// 用紙CB
			// 
			this.用紙CB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.用紙CB.FormattingEnabled = true;
			this.用紙CB.Location = new System.Drawing.Point(45, 38);
			this.用紙CB.Margin = new System.Windows.Forms.Padding(4);
			this.用紙CB.MaxDropDownItems = 30;
			this.用紙CB.Name = "用紙CB";
			this.用紙CB.Size = new System.Drawing.Size(178, 20);
			this.用紙CB.TabIndex = 62;
			this.用紙CB.SelectedIndexChanged += new System.EventHandler(this.用紙CB_SelectedIndexChanged);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(13, 43);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(35, 12);
			this.label17.TabIndex = 61;
			this.label17.Text = "用紙：";
			// 
			// プリンタCB
			// 
			this.プリンタCB.FormattingEnabled = true;
			this.プリンタCB.Location = new System.Drawing.Point(45, 14);
			this.プリンタCB.Margin = new System.Windows.Forms.Padding(4);
			this.プリンタCB.MaxDropDownItems = 30;
			this.プリンタCB.Name = "プリンタCB";
			this.プリンタCB.Size = new System.Drawing.Size(178, 20);
			this.プリンタCB.TabIndex = 60;
			this.プリンタCB.SelectedIndexChanged += new System.EventHandler(this.プリンタCB_SelectedIndexChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(4, 18);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(44, 12);
			this.label16.TabIndex = 59;
			this.label16.Text = "プリンタ：";
			// 
			// 枠ドット数UD
			// 
			this.枠ドット数UD.Location = new System.Drawing.Point(190, 78);
			this.枠ドット数UD.Name = "枠ドット数UD";
			this.枠ドット数UD.Size = new System.Drawing.Size(36, 19);
			this.枠ドット数UD.TabIndex = 58;
			this.枠ドット数UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.枠ドット数UD, "・外周枠の太さ(ドット数)を指定します。\r\n・(ゼロ)は\u3000枠表示しません。");
			this.枠ドット数UD.Value = new decimal(new int[] { 3, 0, 0, 0 });
			this.枠ドット数UD.ValueChanged += new System.EventHandler(this.枠ドット数UD_ValueChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.label12.Location = new System.Drawing.Point(229, 81);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(68, 12);
			this.label12.TabIndex = 10;
			this.label12.Text = "(0\u3000は枠なし)";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(131, 81);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(59, 12);
			this.label13.TabIndex = 8;
			this.label13.Text = "表示ドット：";
			this.toolTip1.SetToolTip(this.label13, "・外周枠の太さ(ドット数)を指定します。\r\n・(ゼロ)は\u3000枠表示しません。");
			// 
			// 枠表示色L
			// 
			this.枠表示色L.AutoSize = true;
			this.枠表示色L.Location = new System.Drawing.Point(74, 81);
			this.枠表示色L.Name = "枠表示色L";
			this.枠表示色L.Size = new System.Drawing.Size(53, 12);
			this.枠表示色L.TabIndex = 5;
			this.枠表示色L.Text = "枠表示色";
			this.toolTip1.SetToolTip(this.枠表示色L, "・ラベルをクリックし、外周枠の色を指定します。");
			this.枠表示色L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.枠表示色L_MouseClick);
			// 
			// 黒枠指定CB
			// 
			this.黒枠指定CB.AutoSize = true;
			this.黒枠指定CB.Location = new System.Drawing.Point(117, 63);
			this.黒枠指定CB.Name = "黒枠指定CB";
			this.黒枠指定CB.Size = new System.Drawing.Size(72, 16);
			this.黒枠指定CB.TabIndex = 2;
			this.黒枠指定CB.Text = "黒枠指定";
			this.toolTip1.SetToolTip(this.黒枠指定CB, "・下段の「枠表示色」を無視し黒色で表示します。");
			this.黒枠指定CB.UseVisualStyleBackColor = true;
			this.黒枠指定CB.CheckedChanged += new System.EventHandler(this.黒枠指定CB_CheckedChanged);
			// 
			// 黒字指定CB
			// 
			this.黒字指定CB.AutoSize = true;
			this.黒字指定CB.Location = new System.Drawing.Point(6, 63);
			this.黒字指定CB.Name = "黒字指定CB";
			this.黒字指定CB.Size = new System.Drawing.Size(72, 16);
			this.黒字指定CB.TabIndex = 1;
			this.黒字指定CB.Text = "黒字指定";
			this.toolTip1.SetToolTip(this.黒字指定CB, "・白色を除き、色設定を無視し黒色で表示します。");
			this.黒字指定CB.UseVisualStyleBackColor = true;
			this.黒字指定CB.CheckedChanged += new System.EventHandler(this.黒字指定CB_CheckedChanged);
			// 
			// 変更方法GB
			// 
			this.変更方法GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.変更方法GB.Controls.Add(this.表示半径UD);
			this.変更方法GB.Controls.Add(this.label10);
			this.変更方法GB.Controls.Add(this.基点表示色L);
			this.変更方法GB.Controls.Add(this.クリック指定CB);
			this.変更方法GB.Controls.Add(this.テキスト入力フォント変更CB);
			this.変更方法GB.Location = new System.Drawing.Point(3, 274);
			this.変更方法GB.Name = "変更方法GB";
			this.変更方法GB.Size = new System.Drawing.Size(207, 50);
			this.変更方法GB.TabIndex = 4;
			this.変更方法GB.TabStop = false;
			this.変更方法GB.Text = "変更方法";
			this.toolTip1.SetToolTip(this.変更方法GB, "・座標変更時の方法を指定します。");
			// 
			// 表示半径UD
			// 
			this.表示半径UD.Location = new System.Drawing.Point(143, 28);
			this.表示半径UD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.表示半径UD.Name = "表示半径UD";
			this.表示半径UD.Size = new System.Drawing.Size(36, 19);
			this.表示半径UD.TabIndex = 57;
			this.表示半径UD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.表示半径UD, "・座標の表示半径を指定します。");
			this.表示半径UD.Value = new decimal(new int[] { 3, 0, 0, 0 });
			this.表示半径UD.ValueChanged += new System.EventHandler(this.表示半径UD_ValueChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(86, 31);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(59, 12);
			this.label10.TabIndex = 5;
			this.label10.Text = "表示半径：";
			this.toolTip1.SetToolTip(this.label10, "・座標の表示半径を指定します。");
			// 
			// 基点表示色L
			// 
			this.基点表示色L.AutoSize = true;
			this.基点表示色L.Location = new System.Drawing.Point(6, 31);
			this.基点表示色L.Name = "基点表示色L";
			this.基点表示色L.Size = new System.Drawing.Size(65, 12);
			this.基点表示色L.TabIndex = 4;
			this.基点表示色L.Text = "基点表示色";
			this.toolTip1.SetToolTip(this.基点表示色L, "・基点の表示色を指定します。\r\n・アイコン表示等黒色だと識別しにくい時に設定します。");
			this.基点表示色L.MouseClick += new System.Windows.Forms.MouseEventHandler(this.基点表示色L_MouseClick);
			// 
			// クリック指定CB
			// 
			this.クリック指定CB.AutoSize = true;
			this.クリック指定CB.Checked = true;
			this.クリック指定CB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.クリック指定CB.Location = new System.Drawing.Point(124, 12);
			this.クリック指定CB.Name = "クリック指定CB";
			this.クリック指定CB.Size = new System.Drawing.Size(78, 16);
			this.クリック指定CB.TabIndex = 3;
			this.クリック指定CB.Text = "クリック指定";
			this.toolTip1.SetToolTip(this.クリック指定CB, "・変更データの指定を基点クリックにします。\r\n・チェックを外しますと基点にマウスを近づけることにより変更画面が表示されます。");
			this.クリック指定CB.UseVisualStyleBackColor = true;
			this.クリック指定CB.CheckedChanged += new System.EventHandler(this.クリック指定CB_CheckedChanged);
			// 
			// テキスト入力フォント変更CB
			// 
			this.テキスト入力フォント変更CB.AutoSize = true;
			this.テキスト入力フォント変更CB.Location = new System.Drawing.Point(6, 12);
			this.テキスト入力フォント変更CB.Name = "テキスト入力フォント変更CB";
			this.テキスト入力フォント変更CB.Size = new System.Drawing.Size(117, 16);
			this.テキスト入力フォント変更CB.TabIndex = 1;
			this.テキスト入力フォント変更CB.Text = "テキストフォント変更";
			this.toolTip1.SetToolTip(this.テキスト入力フォント変更CB, "・テキスト入力項目のフォントサイズを変更可能にします。");
			this.テキスト入力フォント変更CB.UseVisualStyleBackColor = true;
			this.テキスト入力フォント変更CB.CheckedChanged += new System.EventHandler(this.テキスト入力フォント変更CB_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.groupBox5.Controls.Add(this.iniFile名表示CB);
			this.groupBox5.Location = new System.Drawing.Point(211, 275);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(98, 49);
			this.groupBox5.TabIndex = 5;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "タイトル";
			this.toolTip1.SetToolTip(this.groupBox5, "・ini_Fileのファイル名をタイトルに表示します。");
			// 
			// iniFile名表示CB
			// 
			this.iniFile名表示CB.AutoSize = true;
			this.iniFile名表示CB.Location = new System.Drawing.Point(4, 21);
			this.iniFile名表示CB.Name = "iniFile名表示CB";
			this.iniFile名表示CB.Size = new System.Drawing.Size(91, 16);
			this.iniFile名表示CB.TabIndex = 0;
			this.iniFile名表示CB.Text = "iniFile名表示";
			this.toolTip1.SetToolTip(this.iniFile名表示CB, "・ini_Fileのファイル名をタイトルに表示します。");
			this.iniFile名表示CB.UseVisualStyleBackColor = true;
			this.iniFile名表示CB.CheckedChanged += new System.EventHandler(this.iniFile名表示CB_CheckedChanged);
			// 
			// メニュー表示GB
			// 
			this.メニュー表示GB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.メニュー表示GB.Controls.Add(this.ポップアップ選択B);
			this.メニュー表示GB.Controls.Add(this.ポップアップメニュー表示CB);
			this.メニュー表示GB.Location = new System.Drawing.Point(2, 327);
			this.メニュー表示GB.Name = "メニュー表示GB";
			this.メニュー表示GB.Size = new System.Drawing.Size(307, 37);
			this.メニュー表示GB.TabIndex = 6;
			this.メニュー表示GB.TabStop = false;
			this.メニュー表示GB.Text = "メニュー表示";
			this.toolTip1.SetToolTip(this.メニュー表示GB, "・ポップアップメニューの設定をします。\r\n・頻繁に使用するメニューを固定で画面上に表示します。\r\n");
			// 
			// ポップアップ選択B
			// 
			this.ポップアップ選択B.Location = new System.Drawing.Point(184, 11);
			this.ポップアップ選択B.Name = "ポップアップ選択B";
			this.ポップアップ選択B.Size = new System.Drawing.Size(75, 23);
			this.ポップアップ選択B.TabIndex = 1;
			this.ポップアップ選択B.Text = "メニュー設定";
			this.toolTip1.SetToolTip(this.ポップアップ選択B, "・ポップアップメニュー選択画面が表示されます。");
			this.ポップアップ選択B.UseVisualStyleBackColor = true;
			this.ポップアップ選択B.Click += new System.EventHandler(this.ポップアップ選択B_Click);
			// 
			// ポップアップメニュー表示CB
			// 
			this.ポップアップメニュー表示CB.AutoSize = true;
			this.ポップアップメニュー表示CB.Location = new System.Drawing.Point(6, 18);
			this.ポップアップメニュー表示CB.Name = "ポップアップメニュー表示CB";
			this.ポップアップメニュー表示CB.Size = new System.Drawing.Size(134, 16);
			this.ポップアップメニュー表示CB.TabIndex = 0;
			this.ポップアップメニュー表示CB.Text = "ポップアップメニュー表示";
			this.toolTip1.SetToolTip(this.ポップアップメニュー表示CB, "・チェックしますと「ポップアップメニュー」が表示されます。\r\n・メニューが設定されていないとエラーになります。");
			this.ポップアップメニュー表示CB.UseVisualStyleBackColor = true;
			this.ポップアップメニュー表示CB.CheckedChanged += new System.EventHandler(this.ポップアップメニュー表示CB_CheckedChanged);
			// 
			// 表示印刷方法
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(312, 362);
			this.Controls.Add(this.メニュー表示GB);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.変更方法GB);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "表示印刷方法";
			this.Text = "表示・印刷方法";
			this.toolTip1.SetToolTip(this, "・格納されているデータを画面上または印刷装置に標示/出力する方法を設定します。");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.表示方法_FormClosed);
			this.Load += new System.EventHandler(this.表示方法_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.表示印刷方法_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.表示印刷方法_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.表示印刷方法_KeyUp);
			this.MouseEnter += new System.EventHandler(this.表示印刷方法_MouseEnter);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.透過率加算ND)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.回転角度UD)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.枠ドット数UD)).EndInit();
			this.変更方法GB.ResumeLayout(false);
			this.変更方法GB.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.表示半径UD)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.メニュー表示GB.ResumeLayout(false);
			this.メニュー表示GB.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
