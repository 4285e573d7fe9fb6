/*
 * A picker window for icons. It fills a ListView from the shared registry
 * `Program.L.GetInstance().al_ICON`, lets the user highlight one entry, and takes optional
 * per-item display size and scale overrides. It then writes the choice into the `s_inp.icon`
 * record of the calling form that `s_link` designates. Before the form loads, the caller must set
 * `s_link` (1 to 8), the matching caller field and `s_location`, because Load reads all three.
 * List items, image-list slots and registry entries are built in the same order, so the selection
 * handler, Paint and the buttons all use one index (`s_登録`) to reach both the item and its
 * `Program.ICON`. Select and change store the icon and OR bit value 4 into `s_inp.flag`; delete
 * zeroes `icon.no` and masks that bit off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
	/// <summary>
	/// Stays above other windows (`TopMost`) and sees key events before its child controls
	/// (`KeyPreview`), so keys reach `Program.KeyDown`/`KeyUp` whichever control has focus.
	/// </summary>
	public class アイコン選択 : Form
	{
		private System.ComponentModel.IContainer components;
		private ListView 登録アイコンLV;
		private TextBox 最大表示スケール;
		private Label label7;
		private TextBox 最小表示スケール;
		private Label label5;
		private Label label4;
		private TextBox 指定表示サイズ;
		private Label label3;
		private Button 削除B;
		private Button 変更B;
		private Button 追加B;
		private GroupBox groupBox1;
		private TextBox アイコン最大スケール;
		private TextBox アイコン最小スケール;
		private Label label2;
		private Label label6;
		private TextBox アイコン表示サイズ;
		private Label label1;
		private ToolTip toolTip1;
		private CheckBox DETAILCB;

		/// <summary>
		/// Screen position applied in Load; assign it before the form is shown or the form opens at
		/// the default point.
		/// </summary>
		public Point s_location;
		/// <summary>
		/// Chooses which caller field Load and the three buttons read and write: 1 `s_データ入力`, 2
		/// `s_データ変更`, 3 `s_助け合いマップ登録`, 4 `s_助け合いマップ変更`, 5 `s_対象者登録`, 6 `s_対象者変更`, 7 `s_支援者登録`, 8
		/// `s_支援者変更`. Any other value matches no case: Load preselects nothing, and the buttons
		/// write nothing before closing.
		/// </summary>
		public int s_link;
		/// <summary>
		/// Index of the highlighted entry, valid for both `登録アイコンLV.Items` and `al_ICON`; -1 means
		/// none. Paint indexes `Items` with it directly, so it must stay within the item count.
		/// </summary>
		public int s_登録 = -1;
		
		/// <summary>
		/// Size captured in Load from the designed form size; the Resize handler uses these two
		/// values as a floor.
		/// </summary>
		public int sc_Width_Min;
		public int sc_Height_Min;
		/// <summary>
		/// Set in Load to the instance being loaded, so it refers to the most recently loaded
		/// picker.
		/// </summary>
		public static アイコン選択 s_Form_アイコン選択;
		
		/// <summary>
		/// Caller forms; only the one matching `s_link` is dereferenced, so the rest may stay
		/// unset.
		/// </summary>
		public データ入力 s_データ入力;
		public データ変更 s_データ変更;
		public 助け合いマップ登録 s_助け合いマップ登録;
		public 助け合いマップ変更 s_助け合いマップ変更;
		public 対象者登録 s_対象者登録;
		public 対象者変更 s_対象者変更;
		public 支援者登録 s_支援者登録;
		public 支援者変更 s_支援者変更;
		
		/// <summary>
		/// Disposes the designer container, which owns `toolTip1`, then lets the base form dispose
		/// its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout: the ListView is anchored on all sides and grows with the form, while
		/// the edit boxes, buttons and group box stay pinned bottom-left. The three read-only boxes
		/// in the group show the registry values of the highlighted icon; the three editable boxes
		/// hold the per-item overrides.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(アイコン選択));
			登録アイコンLV = new ListView();
			最大表示スケール = new TextBox();
			label7 = new Label();
			最小表示スケール = new TextBox();
			label5 = new Label();
			label4 = new Label();
			指定表示サイズ = new TextBox();
			label3 = new Label();
			削除B = new Button();
			変更B = new Button();
			追加B = new Button();
			groupBox1 = new GroupBox();
			アイコン最大スケール = new TextBox();
			アイコン最小スケール = new TextBox();
			label2 = new Label();
			label6 = new Label();
			アイコン表示サイズ = new TextBox();
			label1 = new Label();
			toolTip1 = new ToolTip(components);
			DETAILCB = new CheckBox();
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// 登録アイコンLV
			// 
			登録アイコンLV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			登録アイコンLV.Location = new Point(2, 1);
			登録アイコンLV.MultiSelect = false;
			登録アイコンLV.Name = "登録アイコンLV";
			登録アイコンLV.Size = new Size(689, 175);
			登録アイコンLV.TabIndex = 1;
			toolTip1.SetToolTip(登録アイコンLV, "登録されているアイコンが表示されます。\r\n");
			登録アイコンLV.UseCompatibleStateImageBehavior = false;
			登録アイコンLV.SelectedIndexChanged += new EventHandler(登録アイコンLV_SelectedIndexChanged);
			// 
			// 最大表示スケール
			// 
			最大表示スケール.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			最大表示スケール.Location = new Point(322, 235);
			最大表示スケール.Name = "最大表示スケール";
			最大表示スケール.Size = new Size(99, 19);
			最大表示スケール.TabIndex = 17;
			最大表示スケール.TextAlign = HorizontalAlignment.Right;
			toolTip1.SetToolTip(最大表示スケール, "個々に設定する、表示最大スケールを設定します。\r\n0 は無設定です。\r\n");
			// 
			// label7
			// 
			label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label7.AutoSize = true;
			label7.Location = new Point(226, 237);
			label7.Name = "label7";
			label7.Size = new Size(97, 12);
			label7.TabIndex = 16;
			label7.Text = "最大表示スケール：";
			toolTip1.SetToolTip(label7, "個々に設定する、表示最大スケールを設定します。\r\n0 は無設定です。\r\n");
			// 
			// 最小表示スケール
			// 
			最小表示スケール.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			最小表示スケール.Location = new Point(322, 214);
			最小表示スケール.Name = "最小表示スケール";
			最小表示スケール.Size = new Size(99, 19);
			最小表示スケール.TabIndex = 15;
			最小表示スケール.TextAlign = HorizontalAlignment.Right;
			toolTip1.SetToolTip(最小表示スケール, "個々に設定する、表示最小スケールを設定します。\r\n0 は無設定です。\r\n");
			// 
			// label5
			// 
			label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label5.AutoSize = true;
			label5.Location = new Point(227, 217);
			label5.Name = "label5";
			label5.Size = new Size(97, 12);
			label5.TabIndex = 14;
			label5.Text = "最小表示スケール：";
			toolTip1.SetToolTip(label5, "個々に設定する、表示最小スケールを設定します。\r\n0 は無設定です。\r\n");
			// 
			// label4
			// 
			label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label4.AutoSize = true;
			label4.Location = new Point(364, 192);
			label4.Name = "label4";
			label4.Size = new Size(73, 12);
			label4.TabIndex = 13;
			label4.Text = "(0～200ドット)";
			// 
			// 指定表示サイズ
			// 
			指定表示サイズ.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			指定表示サイズ.Location = new Point(323, 189);
			指定表示サイズ.Name = "指定表示サイズ";
			指定表示サイズ.Size = new Size(35, 19);
			指定表示サイズ.TabIndex = 12;
			指定表示サイズ.TextAlign = HorizontalAlignment.Right;
			toolTip1.SetToolTip(指定表示サイズ, "個々のデータに設定する固定サイズです。\r\n0 は、無設定です。");
			// 
			// label3
			// 
			label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label3.AutoSize = true;
			label3.Location = new Point(235, 192);
			label3.Name = "label3";
			label3.Size = new Size(88, 12);
			label3.TabIndex = 11;
			label3.Text = "指定表示サイズ：";
			toolTip1.SetToolTip(label3, "個々のデータに設定する固定サイズです。\r\n0 は、無設定です。");
			// 
			// 削除B
			// 
			削除B.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			削除B.Location = new Point(601, 228);
			削除B.Name = "削除B";
			削除B.Size = new Size(53, 23);
			削除B.TabIndex = 20;
			削除B.Text = "削除";
			toolTip1.SetToolTip(削除B, "フォーカスされているアイコンを削除します。");
			削除B.UseVisualStyleBackColor = true;
			削除B.Click += new EventHandler(削除B_Click);
			// 
			// 変更B
			// 
			変更B.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			変更B.Location = new Point(521, 228);
			変更B.Name = "変更B";
			変更B.Size = new Size(53, 23);
			変更B.TabIndex = 19;
			変更B.Text = "変更";
			toolTip1.SetToolTip(変更B, "フォーカスされているアイコンを変更します。");
			変更B.UseVisualStyleBackColor = true;
			変更B.Click += new EventHandler(変更B_Click);
			// 
			// 追加B
			// 
			追加B.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			追加B.Location = new Point(562, 196);
			追加B.Name = "追加B";
			追加B.Size = new Size(53, 23);
			追加B.TabIndex = 18;
			追加B.Text = "選択";
			toolTip1.SetToolTip(追加B, "フォーカスされているアイコンを選択します。");
			追加B.UseVisualStyleBackColor = true;
			追加B.Click += new EventHandler(追加B_Click);
			// 
			// groupBox1
			// 
			groupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			groupBox1.Controls.Add(アイコン最大スケール);
			groupBox1.Controls.Add(アイコン最小スケール);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(アイコン表示サイズ);
			groupBox1.Controls.Add(label1);
			groupBox1.Location = new Point(6, 186);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(212, 84);
			groupBox1.TabIndex = 21;
			groupBox1.TabStop = false;
			groupBox1.Text = "アイコン登録情報";
			toolTip1.SetToolTip(groupBox1, "選択されているアイコンに設定されている情報です。");
			// 
			// アイコン最大スケール
			// 
			アイコン最大スケール.Location = new Point(103, 59);
			アイコン最大スケール.Name = "アイコン最大スケール";
			アイコン最大スケール.ReadOnly = true;
			アイコン最大スケール.Size = new Size(99, 19);
			アイコン最大スケール.TabIndex = 20;
			アイコン最大スケール.TextAlign = HorizontalAlignment.Right;
			toolTip1.SetToolTip(アイコン最大スケール, "表示最大スケールを設定します。\r\n0 は無設定です。");
			// 
			// アイコン最小スケール
			// 
			アイコン最小スケール.Location = new Point(102, 35);
			アイコン最小スケール.Name = "アイコン最小スケール";
			アイコン最小スケール.ReadOnly = true;
			アイコン最小スケール.Size = new Size(99, 19);
			アイコン最小スケール.TabIndex = 19;
			アイコン最小スケール.TextAlign = HorizontalAlignment.Right;
			toolTip1.SetToolTip(アイコン最小スケール, "表示最小スケールを設定します。\r\n0 は無設定です。");
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(7, 58);
			label2.Name = "label2";
			label2.Size = new Size(97, 12);
			label2.TabIndex = 18;
			label2.Text = "最大表示スケール：";
			toolTip1.SetToolTip(label2, "表示最大スケールを設定します。\r\n0 は無設定です。");
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new Point(7, 36);
			label6.Name = "label6";
			label6.Size = new Size(97, 12);
			label6.TabIndex = 17;
			label6.Text = "最小表示スケール：";
			toolTip1.SetToolTip(label6, "表示最小スケールを設定します。\r\n0 は無設定です。");
			// 
			// アイコン表示サイズ
			// 
			アイコン表示サイズ.Location = new Point(102, 12);
			アイコン表示サイズ.Name = "アイコン表示サイズ";
			アイコン表示サイズ.ReadOnly = true;
			アイコン表示サイズ.Size = new Size(35, 19);
			アイコン表示サイズ.TabIndex = 13;
			アイコン表示サイズ.TextAlign = HorizontalAlignment.Right;
			toolTip1.SetToolTip(アイコン表示サイズ, "固定サイズを指定します。");
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(15, 15);
			label1.Name = "label1";
			label1.Size = new Size(88, 12);
			label1.TabIndex = 12;
			label1.Text = "指定表示サイズ：";
			toolTip1.SetToolTip(label1, "固定サイズを指定します。");
			// 
			// DETAILCB
			// 
			DETAILCB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			DETAILCB.AutoSize = true;
			DETAILCB.Location = new Point(435, 214);
			DETAILCB.Name = "DETAILCB";
			DETAILCB.Size = new Size(72, 16);
			DETAILCB.TabIndex = 22;
			DETAILCB.Text = "明細表示";
			DETAILCB.UseVisualStyleBackColor = true;
			DETAILCB.CheckedChanged += new EventHandler(DETAILCB_CheckedChanged);
			// 
			// アイコン選択
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(693, 274);
			this.Controls.Add(DETAILCB);
			this.Controls.Add(groupBox1);
			this.Controls.Add(削除B);
			this.Controls.Add(変更B);
			this.Controls.Add(追加B);
			this.Controls.Add(最大表示スケール);
			this.Controls.Add(label7);
			this.Controls.Add(最小表示スケール);
			this.Controls.Add(label5);
			this.Controls.Add(label4);
			this.Controls.Add(指定表示サイズ);
			this.Controls.Add(label3);
			this.Controls.Add(登録アイコンLV);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.Name = "アイコン選択";
			this.Text = "アイコン選択";
			toolTip1.SetToolTip(this, "登録されているアイコンの中から選択します。");
			this.TopMost = true;
			this.Load += new EventHandler(アイコン選択_Load);
			this.Paint += new PaintEventHandler(アイコン選択_Paint);
			this.KeyDown += new KeyEventHandler(アイコン選択_KeyDown);
			this.KeyUp += new KeyEventHandler(アイコン選択_KeyUp);
			this.Resize += new EventHandler(アイコン選択_Resize);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		public アイコン選択()
		{
			// Only builds the controls; all data loading waits for the Load event, after the
			// caller has filled the public fields.
			InitializeComponent();
		}
		
		/// <summary>
		/// Runs once when the form is shown. It fills the list, sets the buttons and boxes from the
		/// caller's current icon, and then selects the matching list item.
		/// </summary>
		private void アイコン選択_Load(object sender, EventArgs e)
		{
			int i;
			string S;
			Program.L dClass = Program.L.GetInstance();
			s_Form_アイコン選択 = this;
			// Ties this window to the main form, so it is minimized and closed along with it.
			Owner = sydaVia.Form_sydaVia;
			
			// Captured before `Location` is applied; only size matters here, and Resize relies on
			// these values being set.
			sc_Width_Min = this.Width;
			sc_Height_Min = this.Height;
			Location = s_location;
			
			// `Clear` removes old items. A fresh `ImageList` serves both the large and small
			// views, so toggling `DETAILCB` keeps the same pictures.
			登録アイコンLV.Clear();
			ImageList Ilist=new ImageList();
			登録アイコンLV.LargeImageList=Ilist;
			登録アイコンLV.SmallImageList=Ilist;
			i=0;
			// Image slot, item and registry position advance together through `i`. Example: an
			// entry with `no` 3 and `データ数` 5 is labelled "3：" + NAME + "(5)"; with `データ数` 0 the
			// parenthesised count is left off.
			foreach(Program.ICON dicon in dClass.al_ICON) {
				Ilist.Images.Add(dicon.image);
				S = Convert.ToString(dicon.no) + "：" + dicon.NAME;
				if(dicon.データ数!=0){
					S = S + "(" + Convert.ToString(dicon.データ数) +")";
				}
				登録アイコンLV.Items.Add(S,i);
				i++;
			}
			// Each case applies the same rule to its own caller. When the caller's `icon.no` is 0
			// (no icon yet), change and delete are hidden and only select remains; otherwise
			// select is hidden. The read-only boxes show the registry entry with the same `no`,
			// and stay empty if none matches. The editable boxes show the overrides already stored
			// on the caller's record.
			switch(s_link){
				case 1:
					if(s_データ入力.s_inp.icon.no==0){
						変更B.Visible=false;
						削除B.Visible=false;
					}else{
						追加B.Visible=false;
						i=0;
						foreach(Program.ICON dci in dClass.al_ICON) {
							if(dci.no==s_データ入力.s_inp.icon.no){
								アイコン表示サイズ.Text=Convert.ToString(dci.disp_size);
								アイコン最小スケール.Text=Convert.ToString(dci.min_scale);
								アイコン最大スケール.Text=Convert.ToString(dci.max_scale);
							}
						}
						指定表示サイズ.Text=Convert.ToString(s_データ入力.s_inp.icon.disp_size);
						最小表示スケール.Text=Convert.ToString(s_データ入力.s_inp.icon.min_scale);
						最大表示スケール.Text=Convert.ToString(s_データ入力.s_inp.icon.max_scale);
					}
					break;
				case 2:
					if(s_データ変更.s_inp.icon.no==0){
						変更B.Visible=false;
						削除B.Visible=false;
					}else{
						追加B.Visible=false;
						i=0;
						foreach(Program.ICON dci in dClass.al_ICON) {
							if(dci.no==s_データ変更.s_inp.icon.no){
								アイコン表示サイズ.Text=Convert.ToString(dci.disp_size);
								アイコン最小スケール.Text=Convert.ToString(dci.min_scale);
								アイコン最大スケール.Text=Convert.ToString(dci.max_scale);
							}
						}
						指定表示サイズ.Text=Convert.ToString(s_データ変更.s_inp.icon.disp_size);
						最小表示スケール.Text=Convert.ToString(s_データ変更.s_inp.icon.min_scale);
						最大表示スケール.Text=Convert.ToString(s_データ変更.s_inp.icon.max_scale);
					}
					break;
				case 3:
					if(s_助け合いマップ登録.s_inp.icon.no==0){
						変更B.Visible=false;
						削除B.Visible=false;
					}else{
						追加B.Visible=false;
						i=0;
						foreach(Program.ICON dci in dClass.al_ICON) {
							if(dci.no==s_助け合いマップ登録.s_inp.icon.no){
								アイコン表示サイズ.Text=Convert.ToString(dci.disp_size);
								アイコン最小スケール.Text=Convert.ToString(dci.min_scale);
								アイコン最大スケール.Text=Convert.ToString(dci.max_scale);
							}
						}
						指定表示サイズ.Text=Convert.ToString(s_助け合いマップ登録.s_inp.icon.disp_size);
						最小表示スケール.Text=Convert.ToString(s_助け合いマップ登録.s_inp.icon.min_scale);
						最大表示スケール.Text=Convert.ToString(s_助け合いマップ登録.s_inp.icon.max_scale);
					}
					break;
				case 4:
					if(s_助け合いマップ変更.s_inp.icon.no==0){
						変更B.Visible=false;
						削除B.Visible=false;
					}else{
						追加B.Visible=false;
						i=0;
						foreach(Program.ICON dci in dClass.al_ICON) {
							if(dci.no==s_助け合いマップ変更.s_inp.icon.no){
								アイコン表示サイズ.Text=Convert.ToString(dci.disp_size);
								アイコン最小スケール.Text=Convert.ToString(dci.min_scale);
								アイコン最大スケール.Text=Convert.ToString(dci.max_scale);
							}
						}
						指定表示サイズ.Text=Convert.ToString(s_助け合いマップ変更.s_inp.icon.disp_size);
						最小表示スケール.Text=Convert.ToString(s_助け合いマップ変更.s_inp.icon.min_scale);
						最大表示スケール.Text=Convert.ToString(s_助け合いマップ変更.s_inp.icon.max_scale);
					}
					break;
				case 5:
					if(s_対象者登録.s_inp.icon.no==0){
						変更B.Visible=false;
						削除B.Visible=false;
					}else{
						追加B.Visible=false;
						i=0;
						foreach(Program.ICON dci in dClass.al_ICON) {
							if(dci.no==s_対象者登録.s_inp.icon.no){
								アイコン表示サイズ.Text=Convert.ToString(dci.disp_size);
								アイコン最小スケール.Text=Convert.ToString(dci.min_scale);
								アイコン最大スケール.Text=Convert.ToString(dci.max_scale);
							}
						}
						指定表示サイズ.Text=Convert.ToString(s_対象者登録.s_inp.icon.disp_size);
						最小表示スケール.Text=Convert.ToString(s_対象者登録.s_inp.icon.min_scale);
						最大表示スケール.Text=Convert.ToString(s_対象者登録.s_inp.icon.max_scale);
					}
					break;
				case 6:
					if(s_対象者変更.s_inp.icon.no==0){
						変更B.Visible=false;
						削除B.Visible=false;
					}else{
						追加B.Visible=false;
						i=0;
						foreach(Program.ICON dci in dClass.al_ICON) {
							if(dci.no==s_対象者変更.s_inp.icon.no){
								アイコン表示サイズ.Text=Convert.ToString(dci.disp_size);
								アイコン最小スケール.Text=Convert.ToString(dci.min_scale);
								アイコン最大スケール.Text=Convert.ToString(dci.max_scale);
							}
						}
						指定表示サイズ.Text=Convert.ToString(s_対象者変更.s_inp.icon.disp_size);
						最小表示スケール.Text=Convert.ToString(s_対象者変更.s_inp.icon.min_scale);
						最大表示スケール.Text=Convert.ToString(s_対象者変更.s_inp.icon.max_scale);
					}
					break;
				case 7:
					if(s_支援者登録.s_inp.icon.no==0){
						変更B.Visible=false;
						削除B.Visible=false;
					}else{
						追加B.Visible=false;
						i=0;
						foreach(Program.ICON dci in dClass.al_ICON) {
							if(dci.no==s_支援者登録.s_inp.icon.no){
								アイコン表示サイズ.Text=Convert.ToString(dci.disp_size);
								アイコン最小スケール.Text=Convert.ToString(dci.min_scale);
								アイコン最大スケール.Text=Convert.ToString(dci.max_scale);
							}
						}
						指定表示サイズ.Text=Convert.ToString(s_支援者登録.s_inp.icon.disp_size);
						最小表示スケール.Text=Convert.ToString(s_支援者登録.s_inp.icon.min_scale);
						最大表示スケール.Text=Convert.ToString(s_支援者登録.s_inp.icon.max_scale);
					}
					break;
				case 8:
					if(s_支援者変更.s_inp.icon.no==0){
						変更B.Visible=false;
						削除B.Visible=false;
					}else{
						追加B.Visible=false;
						i=0;
						foreach(Program.ICON dci in dClass.al_ICON) {
							if(dci.no==s_支援者変更.s_inp.icon.no){
								アイコン表示サイズ.Text=Convert.ToString(dci.disp_size);
								アイコン最小スケール.Text=Convert.ToString(dci.min_scale);
								アイコン最大スケール.Text=Convert.ToString(dci.max_scale);
							}
						}
						指定表示サイズ.Text=Convert.ToString(s_支援者変更.s_inp.icon.disp_size);
						最小表示スケール.Text=Convert.ToString(s_支援者変更.s_inp.icon.min_scale);
						最大表示スケール.Text=Convert.ToString(s_支援者変更.s_inp.icon.max_scale);
					}
					break;
			}
			// Second pass: each item is selected only if its registry `no` equals the caller's
			// current `icon.no`. Selecting one fires `登録アイコンLV_SelectedIndexChanged`, which sets
			// `s_登録` and refreshes the read-only boxes. When `icon.no` is 0 and no entry has `no`
			// 0, nothing ends up selected.
			i=0;
			foreach(ListViewItem lvi in 登録アイコンLV.Items) {
				// Reaches the registry by item position, which is valid only because the list was
				// built from `al_ICON` in the same order above.
				Program.ICON dicon=(Program.ICON)dClass.al_ICON[i];
				switch(s_link){
					case 1:
						if(dicon.no==s_データ入力.s_inp.icon.no){
							lvi.Selected =true;
						}else{
							lvi.Selected =false;
						}
						break;
					case 2:
						if(dicon.no==s_データ変更.s_inp.icon.no){
							lvi.Selected =true;
						}else{
							lvi.Selected =false;
						}
						break;
					case 3:
						if(dicon.no==s_助け合いマップ登録.s_inp.icon.no){
							lvi.Selected =true;
						}else{
							lvi.Selected =false;
						}
						break;
					case 4:
						if(dicon.no==s_助け合いマップ変更.s_inp.icon.no){
							lvi.Selected =true;
						}else{
							lvi.Selected =false;
						}
						break;
					case 5:
						if(dicon.no==s_対象者登録.s_inp.icon.no){
							lvi.Selected =true;
						}else{
							lvi.Selected =false;
						}
						break;
					case 6:
						if(dicon.no==s_対象者変更.s_inp.icon.no){
							lvi.Selected =true;
						}else{
							lvi.Selected =false;
						}
						break;
					case 7:
						if(dicon.no==s_支援者登録.s_inp.icon.no){
							lvi.Selected =true;
						}else{
							lvi.Selected =false;
						}
						break;
					case 8:
						if(dicon.no==s_支援者変更.s_inp.icon.no){
							lvi.Selected =true;
						}else{
							lvi.Selected =false;
						}
						break;
				}
				i++;
			}
		}
		
		/// <summary>
		/// Clamps each dimension separately to the Load-time size, so the window can grow but never
		/// shrink below its designed layout.
		/// </summary>
		private void アイコン選択_Resize(object sender,EventArgs e)
		{
			if(this.Width < sc_Width_Min){
				this.Width = sc_Width_Min;
			}
			if(this.Height < sc_Height_Min){
				this.Height = sc_Height_Min;
			}
		}
		
		private void アイコン選択_KeyDown(object sender,KeyEventArgs e)
		{
			// Key handling is shared through `Program`; this form adds none of its own.
			Program.KeyDown(e);
		}

		private void アイコン選択_KeyUp(object sender,KeyEventArgs e)
		{
			Program.KeyUp(e);
		}
		
		/// <summary>
		/// Repaints the list highlight: every item is first reset to default colours, then the item
		/// at `s_登録` gets white text on blue. The highlight therefore follows `s_登録` rather than
		/// the ListView's own selection drawing.
		/// </summary>
		private void アイコン選択_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			foreach(ListViewItem vi in 登録アイコンLV.Items) {
				vi.BackColor = System.Windows.Forms.Control.DefaultBackColor;
				vi.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
			}
			if(s_登録!=-1) {
				登録アイコンLV.Items[s_登録].BackColor=Color.Blue;
				登録アイコンLV.Items[s_登録].ForeColor=Color.White;
			}
		}
		
		/// <summary>
		/// Keeps `s_登録` and the read-only registry boxes in step with the ListView selection; the
		/// editable override boxes are left untouched.
		/// </summary>
		private void 登録アイコンLV_SelectedIndexChanged(object sender,  EventArgs e)
		{
			Program.ICON dicon;
			Program.L dClass = Program.L.GetInstance();
			// Resets the colours here too, so a stale blue item does not linger until the next
			// Paint.
			foreach(ListViewItem vi in 登録アイコンLV.Items) {
				vi.BackColor = System.Windows.Forms.Control.DefaultBackColor;
				vi.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
			}
			// Fires on deselection as well; `s_登録` returns to -1 and the repaint removes the
			// highlight.
			if(登録アイコンLV.SelectedIndices.Count==0){
				s_登録=-1;
				this.Invalidate();
				return;
			}
			ListView.SelectedIndexCollection SIC=登録アイコンLV.SelectedIndices; 
			// `MultiSelect` is false, so at most one index is selected and index 0 is it.
			s_登録 = SIC[0];
			dicon=(Program.ICON)dClass.al_ICON[s_登録];
			アイコン表示サイズ.Text=Convert.ToString(dicon.disp_size);
			アイコン最小スケール.Text=Convert.ToString(dicon.min_scale);
			アイコン最大スケール.Text=Convert.ToString(dicon.max_scale);
			// Forces Paint, which applies the blue highlight to the new `s_登録`.
			this.Invalidate();
		}

		/// <summary>
		/// Checked shows small icons and unchecked shows large ones; both views use the single
		/// image list built in Load.
		/// </summary>
		private void DETAILCB_CheckedChanged(object sender,EventArgs e)
		{
			if(DETAILCB.Checked){
				登録アイコンLV.View=View.SmallIcon;
			}else{
			登録アイコンLV.View=View.LargeIcon;
			}
		}
		
		/// <summary>
		/// Select button. It validates the three override boxes into a fresh `Program.ICON`, copies
		/// the highlighted registry entry plus those overrides into the caller's record, and
		/// closes. A failed parse is caught and reported with the label of the field being read.
		/// </summary>
		private void 追加B_Click(object sender,EventArgs e)
		{
			string S ="";
			Program.ICON dicon;
			Program.L dClass = Program.L.GetInstance();
			try{
				// Tested before indexing `SelectedIndices`, which would fail when nothing is
				// selected.
				if(登録アイコンLV.SelectedIndices.Count==0){
					MessageBox.Show("追加するアイコンを選択して下さい。","エラー");
					return;
				}
				ListView.SelectedIndexCollection SIC=登録アイコンLV.SelectedIndices; 
				s_登録 = SIC[0];
				dicon=(Program.ICON)dClass.al_ICON[s_登録];
				Program.ICON dci = new Program.ICON();
				// `S` is reassigned just before each parse, so the catch names the field whose
				// conversion failed. Example: "abc" in the minimum scale box throws in
				// `Convert.ToInt32`, and the message becomes "最小表示スケール 数値エラー。".
				S="指定表示サイズ 数値エラー。";
				// An empty box is skipped, and the field keeps whatever `new Program.ICON()`
				// holds.
				if(指定表示サイズ.Text!="" && 指定表示サイズ.Text!=null){
					dci.disp_size=Convert.ToInt32(指定表示サイズ.Text);
					// Accepts 0 through 200 inclusive: 200 passes and 201 is rejected.
					if(dci.disp_size<0||dci.disp_size>200){
						MessageBox.Show("指定表示サイズは(0～200)を入力して下さい。","エラー");
						return;
					}
				}
				S="最小表示スケール 数値エラー。";
				if(最小表示スケール.Text!="" && 最小表示スケール.Text!=null){
					dci.min_scale=Convert.ToInt32(最小表示スケール.Text);
					// Only negatives are rejected; no check ties the minimum to the maximum.
					if(dci.min_scale<0){
						MessageBox.Show("最小表示スケールは正の整数を入力して下さい。","エラー");
						return;
					}
				}
				S="最大表示スケール 数値エラー。";
				if(最大表示スケール.Text!="" && 最大表示スケール.Text!=null){
					dci.max_scale=Convert.ToInt32(最大表示スケール.Text);
					if(dci.max_scale<0){
						MessageBox.Show("最大表示スケールは正の整数を入力して下さい。","エラー");
						return;
					}
				}
				// Identity and images come from the registry entry `dicon`; size and scales come
				// from the validated `dci`. OR-ing 4 marks the record as carrying an icon. Cases 1
				// and 2 break out to repaint the main form and close. Cases 3 to 8 close and
				// return at once, so the main form is not invalidated for them.
				switch(s_link){
					case 1:
						s_データ入力.s_inp.icon.no=dicon.no;
						s_データ入力.s_inp.icon.FileName=dicon.FileName;
						s_データ入力.s_inp.icon.Full_Path=dicon.Full_Path;
						s_データ入力.s_inp.icon.NAME=dicon.NAME;
						s_データ入力.s_inp.icon.image=dicon.image;
						s_データ入力.s_inp.icon.image_44=dicon.image_44;
						s_データ入力.s_inp.icon.disp_size=dci.disp_size;
						s_データ入力.s_inp.icon.min_scale=dci.min_scale;
						s_データ入力.s_inp.icon.max_scale=dci.max_scale;
						s_データ入力.s_inp.flag=(ushort)(s_データ入力.s_inp.flag | 4);
						break;
					case 2:
						s_データ変更.s_inp.icon.no=dicon.no;
						s_データ変更.s_inp.icon.FileName=dicon.FileName;
						s_データ変更.s_inp.icon.Full_Path=dicon.Full_Path;
						s_データ変更.s_inp.icon.NAME=dicon.NAME;
						s_データ変更.s_inp.icon.image=dicon.image;
						s_データ変更.s_inp.icon.image_44=dicon.image_44;
						s_データ変更.s_inp.icon.disp_size=dci.disp_size;
						s_データ変更.s_inp.icon.min_scale=dci.min_scale;
						s_データ変更.s_inp.icon.max_scale=dci.max_scale;
						s_データ変更.s_inp.flag=(ushort)(s_データ変更.s_inp.flag | 4);
						break;
					case 3:
						s_助け合いマップ登録.s_inp.icon.no=dicon.no;
						s_助け合いマップ登録.s_inp.icon.FileName=dicon.FileName;
						s_助け合いマップ登録.s_inp.icon.Full_Path=dicon.Full_Path;
						s_助け合いマップ登録.s_inp.icon.NAME=dicon.NAME;
						s_助け合いマップ登録.s_inp.icon.image=dicon.image;
						s_助け合いマップ登録.s_inp.icon.image_44=dicon.image_44;
						s_助け合いマップ登録.s_inp.icon.disp_size=dci.disp_size;
						s_助け合いマップ登録.s_inp.icon.min_scale=dci.min_scale;
						s_助け合いマップ登録.s_inp.icon.max_scale=dci.max_scale;
						s_助け合いマップ登録.s_inp.flag=(ushort)(s_助け合いマップ登録.s_inp.flag | 4);
						Close();
						return;
					case 4:
						s_助け合いマップ変更.s_inp.icon.no=dicon.no;
						s_助け合いマップ変更.s_inp.icon.FileName=dicon.FileName;
						s_助け合いマップ変更.s_inp.icon.Full_Path=dicon.Full_Path;
						s_助け合いマップ変更.s_inp.icon.NAME=dicon.NAME;
						s_助け合いマップ変更.s_inp.icon.image=dicon.image;
						s_助け合いマップ変更.s_inp.icon.image_44=dicon.image_44;
						s_助け合いマップ変更.s_inp.icon.disp_size=dci.disp_size;
						s_助け合いマップ変更.s_inp.icon.min_scale=dci.min_scale;
						s_助け合いマップ変更.s_inp.icon.max_scale=dci.max_scale;
						s_助け合いマップ変更.s_inp.flag=(ushort)(s_助け合いマップ変更.s_inp.flag | 4);
						Close();
						return;
					case 5:
						s_対象者登録.s_inp.icon.no=dicon.no;
						s_対象者登録.s_inp.icon.FileName=dicon.FileName;
						s_対象者登録.s_inp.icon.Full_Path=dicon.Full_Path;
						s_対象者登録.s_inp.icon.NAME=dicon.NAME;
						s_対象者登録.s_inp.icon.image=dicon.image;
						s_対象者登録.s_inp.icon.image_44=dicon.image_44;
						s_対象者登録.s_inp.icon.disp_size=dci.disp_size;
						s_対象者登録.s_inp.icon.min_scale=dci.min_scale;
						s_対象者登録.s_inp.icon.max_scale=dci.max_scale;
						s_対象者登録.s_inp.flag=(ushort)(s_対象者登録.s_inp.flag | 4);
						Close();
						return;
					case 6:
						s_対象者変更.s_inp.icon.no=dicon.no;
						s_対象者変更.s_inp.icon.FileName=dicon.FileName;
						s_対象者変更.s_inp.icon.Full_Path=dicon.Full_Path;
						s_対象者変更.s_inp.icon.NAME=dicon.NAME;
						s_対象者変更.s_inp.icon.image=dicon.image;
						s_対象者変更.s_inp.icon.image_44=dicon.image_44;
						s_対象者変更.s_inp.icon.disp_size=dci.disp_size;
						s_対象者変更.s_inp.icon.min_scale=dci.min_scale;
						s_対象者変更.s_inp.icon.max_scale=dci.max_scale;
						s_対象者変更.s_inp.flag=(ushort)(s_対象者変更.s_inp.flag | 4);
						Close();
						return;
					case 7:
						s_支援者登録.s_inp.icon.no=dicon.no;
						s_支援者登録.s_inp.icon.FileName=dicon.FileName;
						s_支援者登録.s_inp.icon.Full_Path=dicon.Full_Path;
						s_支援者登録.s_inp.icon.NAME=dicon.NAME;
						s_支援者登録.s_inp.icon.image=dicon.image;
						s_支援者登録.s_inp.icon.image_44=dicon.image_44;
						s_支援者登録.s_inp.icon.disp_size=dci.disp_size;
						s_支援者登録.s_inp.icon.min_scale=dci.min_scale;
						s_支援者登録.s_inp.icon.max_scale=dci.max_scale;
						s_支援者登録.s_inp.flag=(ushort)(s_支援者登録.s_inp.flag | 4);
						Close();
						return;
					case 8:
						s_支援者変更.s_inp.icon.no=dicon.no;
						s_支援者変更.s_inp.icon.FileName=dicon.FileName;
						s_支援者変更.s_inp.icon.Full_Path=dicon.Full_Path;
						s_支援者変更.s_inp.icon.NAME=dicon.NAME;
						s_支援者変更.s_inp.icon.image=dicon.image;
						s_支援者変更.s_inp.icon.image_44=dicon.image_44;
						s_支援者変更.s_inp.icon.disp_size=dci.disp_size;
						s_支援者変更.s_inp.icon.min_scale=dci.min_scale;
						s_支援者変更.s_inp.icon.max_scale=dci.max_scale;
						s_支援者変更.s_inp.flag=(ushort)(s_支援者変更.s_inp.flag | 4);
						Close();
						return;
				}
				// Reached only for `s_link` 1, 2 or an unmatched value; asks the main window to
				// redraw with the new icon.
				sydaVia.Form_sydaVia.Invalidate();
				Close();
			}catch{
				MessageBox.Show(S,"エラー");
			}
		}
		
		/// <summary>
		/// Change button, used when the caller already has an icon. Selection, parse and range
		/// checks, and the copy into the caller's record all match the select button. Here every
		/// case breaks, so the main form is repainted for every caller before closing.
		/// </summary>
		private void 変更B_Click(object sender,EventArgs e)
		{
			string S ="";
			Program.ICON dicon;
			Program.L dClass = Program.L.GetInstance();
			try{
				// Without a selection the method stops here; nothing is written and the form stays
				// open.
				if(登録アイコンLV.SelectedIndices.Count==0){
					MessageBox.Show("変更するアイコンを選択して下さい。","エラー");
					return;
				}
				ListView.SelectedIndexCollection SIC=登録アイコンLV.SelectedIndices; 
				s_登録 = SIC[0];
				dicon=(Program.ICON)dClass.al_ICON[s_登録];
				Program.ICON dci = new Program.ICON();
				// As in the select button, `S` tracks the field being parsed so the catch can name
				// it.
				S="指定表示サイズ 数値エラー。";
				if(指定表示サイズ.Text!="" && 指定表示サイズ.Text!=null){
					dci.disp_size=Convert.ToInt32(指定表示サイズ.Text);
					if(dci.disp_size<0||dci.disp_size>200){
						MessageBox.Show("指定表示サイズは(0～200)を入力して下さい。","エラー");
						return;
					}
				}
				S="最小表示スケール 数値エラー。";
				if(最小表示スケール.Text!="" && 最小表示スケール.Text!=null){
					dci.min_scale=Convert.ToInt32(最小表示スケール.Text);
					if(dci.min_scale<0){
						MessageBox.Show("最小表示スケールは正の整数を入力して下さい。","エラー");
						return;
					}
				}
				S="最大表示スケール 数値エラー。";
				if(最大表示スケール.Text!="" && 最大表示スケール.Text!=null){
					dci.max_scale=Convert.ToInt32(最大表示スケール.Text);
					if(dci.max_scale<0){
						MessageBox.Show("最大表示スケールは正の整数を入力して下さい。","エラー");
						return;
					}
				}
				// The caller's `icon.no` and images are overwritten with the newly highlighted
				// entry, and bit value 4 is set again (a no-op if already set).
				switch(s_link){
					case 1:
						s_データ入力.s_inp.icon.no=dicon.no;
						s_データ入力.s_inp.icon.FileName=dicon.FileName;
						s_データ入力.s_inp.icon.Full_Path=dicon.Full_Path;
						s_データ入力.s_inp.icon.NAME=dicon.NAME;
						s_データ入力.s_inp.icon.image=dicon.image;
						s_データ入力.s_inp.icon.image_44=dicon.image_44;
						s_データ入力.s_inp.icon.disp_size=dci.disp_size;
						s_データ入力.s_inp.icon.min_scale=dci.min_scale;
						s_データ入力.s_inp.icon.max_scale=dci.max_scale;
						s_データ入力.s_inp.flag= (ushort)(s_データ入力.s_inp.flag | 4);
						break;
					case 2:
						s_データ変更.s_inp.icon.no=dicon.no;
						s_データ変更.s_inp.icon.FileName=dicon.FileName;
						s_データ変更.s_inp.icon.Full_Path=dicon.Full_Path;
						s_データ変更.s_inp.icon.NAME=dicon.NAME;
						s_データ変更.s_inp.icon.image=dicon.image;
						s_データ変更.s_inp.icon.image_44=dicon.image_44;
						s_データ変更.s_inp.icon.disp_size=dci.disp_size;
						s_データ変更.s_inp.icon.min_scale=dci.min_scale;
						s_データ変更.s_inp.icon.max_scale=dci.max_scale;
						s_データ変更.s_inp.flag= (ushort)(s_データ変更.s_inp.flag | 4);
						break;
					case 3:
						s_助け合いマップ登録.s_inp.icon.no=dicon.no;
						s_助け合いマップ登録.s_inp.icon.FileName=dicon.FileName;
						s_助け合いマップ登録.s_inp.icon.Full_Path=dicon.Full_Path;
						s_助け合いマップ登録.s_inp.icon.NAME=dicon.NAME;
						s_助け合いマップ登録.s_inp.icon.image=dicon.image;
						s_助け合いマップ登録.s_inp.icon.image_44=dicon.image_44;
						s_助け合いマップ登録.s_inp.icon.disp_size=dci.disp_size;
						s_助け合いマップ登録.s_inp.icon.min_scale=dci.min_scale;
						s_助け合いマップ登録.s_inp.icon.max_scale=dci.max_scale;
						s_助け合いマップ登録.s_inp.flag= (ushort)(s_助け合いマップ登録.s_inp.flag | 4);
						break;
					case 4:
						s_助け合いマップ変更.s_inp.icon.no=dicon.no;
						s_助け合いマップ変更.s_inp.icon.FileName=dicon.FileName;
						s_助け合いマップ変更.s_inp.icon.Full_Path=dicon.Full_Path;
						s_助け合いマップ変更.s_inp.icon.NAME=dicon.NAME;
						s_助け合いマップ変更.s_inp.icon.image=dicon.image;
						s_助け合いマップ変更.s_inp.icon.image_44=dicon.image_44;
						s_助け合いマップ変更.s_inp.icon.disp_size=dci.disp_size;
						s_助け合いマップ変更.s_inp.icon.min_scale=dci.min_scale;
						s_助け合いマップ変更.s_inp.icon.max_scale=dci.max_scale;
						s_助け合いマップ変更.s_inp.flag= (ushort)(s_助け合いマップ変更.s_inp.flag | 4);
						break;
					case 5:
						s_対象者登録.s_inp.icon.no=dicon.no;
						s_対象者登録.s_inp.icon.FileName=dicon.FileName;
						s_対象者登録.s_inp.icon.Full_Path=dicon.Full_Path;
						s_対象者登録.s_inp.icon.NAME=dicon.NAME;
						s_対象者登録.s_inp.icon.image=dicon.image;
						s_対象者登録.s_inp.icon.image_44=dicon.image_44;
						s_対象者登録.s_inp.icon.disp_size=dci.disp_size;
						s_対象者登録.s_inp.icon.min_scale=dci.min_scale;
						s_対象者登録.s_inp.icon.max_scale=dci.max_scale;
						s_対象者登録.s_inp.flag= (ushort)(s_対象者登録.s_inp.flag | 4);
						break;
					case 6:
						s_対象者変更.s_inp.icon.no=dicon.no;
						s_対象者変更.s_inp.icon.FileName=dicon.FileName;
						s_対象者変更.s_inp.icon.Full_Path=dicon.Full_Path;
						s_対象者変更.s_inp.icon.NAME=dicon.NAME;
						s_対象者変更.s_inp.icon.image=dicon.image;
						s_対象者変更.s_inp.icon.image_44=dicon.image_44;
						s_対象者変更.s_inp.icon.disp_size=dci.disp_size;
						s_対象者変更.s_inp.icon.min_scale=dci.min_scale;
						s_対象者変更.s_inp.icon.max_scale=dci.max_scale;
						s_対象者変更.s_inp.flag= (ushort)(s_対象者変更.s_inp.flag | 4);
						break;
					case 7:
						s_支援者登録.s_inp.icon.no=dicon.no;
						s_支援者登録.s_inp.icon.FileName=dicon.FileName;
						s_支援者登録.s_inp.icon.Full_Path=dicon.Full_Path;
						s_支援者登録.s_inp.icon.NAME=dicon.NAME;
						s_支援者登録.s_inp.icon.image=dicon.image;
						s_支援者登録.s_inp.icon.image_44=dicon.image_44;
						s_支援者登録.s_inp.icon.disp_size=dci.disp_size;
						s_支援者登録.s_inp.icon.min_scale=dci.min_scale;
						s_支援者登録.s_inp.icon.max_scale=dci.max_scale;
						s_支援者登録.s_inp.flag= (ushort)(s_支援者登録.s_inp.flag | 4);
						break;
					case 8:
						s_支援者変更.s_inp.icon.no=dicon.no;
						s_支援者変更.s_inp.icon.FileName=dicon.FileName;
						s_支援者変更.s_inp.icon.Full_Path=dicon.Full_Path;
						s_支援者変更.s_inp.icon.NAME=dicon.NAME;
						s_支援者変更.s_inp.icon.image=dicon.image;
						s_支援者変更.s_inp.icon.image_44=dicon.image_44;
						s_支援者変更.s_inp.icon.disp_size=dci.disp_size;
						s_支援者変更.s_inp.icon.min_scale=dci.min_scale;
						s_支援者変更.s_inp.icon.max_scale=dci.max_scale;
						s_支援者変更.s_inp.flag= (ushort)(s_支援者変更.s_inp.flag | 4);
						break;
				}
				// Runs for every `s_link`, unlike in the select button.
				sydaVia.Form_sydaVia.Invalidate();
				Close();
			}catch{
				MessageBox.Show(S,"エラー");
			}
		}
		
		/// <summary>
		/// Delete button: detaches the icon from the caller's record and closes, whether or not
		/// anything is selected. Only `icon.no` is zeroed; the file name, images and size fields on
		/// the record keep their previous values.
		/// </summary>
		private void 削除B_Click(object sender,EventArgs e)
		{
			switch(s_link){
				case 1:
					s_データ入力.s_inp.icon.no=0;
					// 251 is 255 minus 4, so the mask clears bit value 4 while leaving the other
					// low bits as they were. This undoes the OR with 4 done by select and change.
					s_データ入力.s_inp.flag=(ushort)(s_データ入力.s_inp.flag & 251);
					break;
				case 2:
					s_データ変更.s_inp.icon.no=0;
					s_データ変更.s_inp.flag=(ushort)(s_データ変更.s_inp.flag & 251);
					break;
				case 3:
					s_助け合いマップ登録.s_inp.icon.no=0;
					s_助け合いマップ登録.s_inp.flag=(ushort)(s_助け合いマップ登録.s_inp.flag & 251);
					break;
				case 4:
					s_助け合いマップ変更.s_inp.icon.no=0;
					s_助け合いマップ変更.s_inp.flag=(ushort)(s_助け合いマップ変更.s_inp.flag & 251);
					break;
				case 5:
					s_対象者登録.s_inp.icon.no=0;
					s_対象者登録.s_inp.flag=(ushort)(s_対象者登録.s_inp.flag & 251);
					break;
				case 6:
					s_対象者変更.s_inp.icon.no=0;
					s_対象者変更.s_inp.flag=(ushort)(s_対象者変更.s_inp.flag & 251);
					break;
				case 7:
					s_支援者登録.s_inp.icon.no=0;
					s_支援者登録.s_inp.flag=(ushort)(s_支援者登録.s_inp.flag & 251);
					break;
				case 8:
					s_支援者変更.s_inp.icon.no=0;
					s_支援者変更.s_inp.flag=(ushort)(s_支援者変更.s_inp.flag & 251);
					break;
			}
			// Closes without invalidating the main form; any redraw depends on the caller.
			Close();
		}
	}
}
