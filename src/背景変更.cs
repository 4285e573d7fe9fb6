/*
 * Edits one background display record: the entry of l.al_DISP at the main form's s_haikei_pos.
 * Load fills the working record s_disp from that entry and fills the fields. A click inside a
 * group box's bounds sets s_op, which picks the one attribute group that stays enabled. Edit
 * handlers write into s_disp and ask the main form to redraw. Paint colours each field red while
 * it still equals the stored entry and blue once it differs. 変更_Click checks and compares s_disp
 * against the stored entry, queues an undo record and hands a rebuilt record to
 * Program.Change_DISP_DATA. 削除_Click removes the entry from its storage block and from al_DISP.
 * Closing the form resets the main form's selection and redraws.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;

namespace sydaVia
{
  /// <summary>
  /// -------------
  /// 背景データ変更
  /// -------------
  /// </summary>
  public partial class 背景変更 : Form
  {
    #region データ

    /// <summary>
    /// フォームサイズ：width 
    /// </summary>
    public int sc_Width_Min;

    /// <summary>
    /// フォームサイズ：height 
    /// </summary>
    public int sc_Height_Min;

    /// <summary>
    /// Load sets this to the instance being loaded, so other code can reach the open form through
    /// the class.
    /// </summary>
    public static 背景変更 s_Form_背景変更;

    /// <summary>
    /// 変更処理位置
    /// </summary>
    public int s_pos = -1;

    /// <summary>
    /// フォームを開いた時の位置
    /// </summary>
    public Point s_location;

    /// <summary>
    /// テキスト名の設定データ
    /// </summary>
    public String s_old_テキスト = "";

    /// <summary>
    /// 変更中の背景データ
    /// </summary>
    public Program.DISP_DATA s_disp = new Program.DISP_DATA();

    /// <summary>
    /// 日時入力画面との受け渡し日時
    /// </summary>
    public string s_datetime;

    /// <summary>
    /// クリック対象
    /// </summary>
    public int s_op;			// 1:基点, 3:ID, 4:存在期間, 9:テキスト, 10:線入力

    /// <summary>
    /// 画面に表示
    /// </summary>
    public bool s_stop = false;

    /// <summary>
    /// 基点緯度
    /// </summary>
    public String s_基点緯度;

    /// <summary>
    /// 基点入力中
    /// </summary>
    public String s_基点緯度_in;

    /// <summary>
    /// 基点経度
    /// </summary>
    public string s_基点経度;

    /// <summary>
    /// 基点入力中
    /// </summary>
    public String s_基点経度_in;

    /// <summary>
    /// データクリアフラグ
    /// </summary>
    public bool s_old_true = false;

    /// <summary>
    /// フォントサイズ：old
    /// </summary>
    public string s_old_フォントサイズUD = "";

    /// <summary>
    /// テキスト名
    /// </summary>
    public String s_text;

    /// <summary>
    /// 線入力ならば、線入力終了
    /// </summary>
    public bool s_line_end = true;

    /// <summary>
    /// 線入力ならば、TRUE
    /// </summary>
    public bool s_line = false;

    /// <summary>
    /// 基点移動に合わせて移動する
    /// </summary>
    public bool s_平行移動 = false;

    /// <summary>
    /// 線入力の目印
    /// </summary>
    public Point[] s_apt;

    #endregion データ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public 背景変更()
    {
      // The designer wires every event handler here, including Load, Paint, the mouse and key
      // handlers and each field's TextChanged, so none of them runs before this call.
      InitializeComponent();
    }

    /// <summary>
    /// 背景変更_Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 背景変更_Load(object sender, EventArgs e)
    {
      // dm gives the display name shown in ID名L, pd turns the stored base point into text, and st
      // holds the entry's first name record.
      Program.DISP_MANAGE dm;
      Program.COORDINATE pd = new Program.COORDINATE();
      Program.TEXT st;
      Program.L l = Program.L.GetInstance();

      // Publish this instance before anything else runs, so code reached through the calls below
      // can already see it.
      s_Form_背景変更 = this;

      // With the main form as owner and TopMost set, this editor stays above the map while the
      // user clicks on it.
      this.Owner = sydaVia.Form_sydaVia;
      this.TopMost = true;

      // The designed size becomes the lower bound that 背景変更_Resize enforces.
      sc_Width_Min = this.Width;
      sc_Height_Min = this.Height;

      sydaVia.Form_sydaVia.s_size_背景変更 = new Size(this.Width, this.Height);

      // s_location is public and read only here, so the opener has to assign it before the form
      // loads.
      Location = s_location;
      // Keep the top edge below the frame border, caption and menu strip heights. For example,
      // with 4 + 23 + 24 = 51, a requested Y of 20 becomes 51 and X is kept.
      if (Location.Y < SystemInformation.FrameBorderSize.Height +
                    SystemInformation.CaptionHeight + l.s_size_メニューTS.Height)
        Location = new Point(Location.X, SystemInformation.FrameBorderSize.Height +
                    SystemInformation.CaptionHeight + l.s_size_メニューTS.Height);

      // dd is the stored entry. s_disp takes its values through copy and is the record that every
      // edit handler changes. dd is read again later for the red/blue comparisons.
      Program.DISP_DATA dd = (Program.DISP_DATA)l.al_DISP[sydaVia.Form_sydaVia.s_haikei_pos];
      s_disp.copy(dd);

      // Only the first name record is edited. s_old_テキスト keeps its loaded value so
      // テキストTB_TextChanged can tell an edit from the original.
      if (dd.al_name.Count > 0)
      {
        st = (Program.TEXT)dd.al_name[0];
        s_old_テキスト = s_text = st.VALUE;
        テキストTB.Text = s_text;
      }
      // Text entries and line entries use different edit paths. For a line, s_line_end starts
      // true, and Paint clears it in line mode when no points exist yet.
      if (Program.IS_TEXT(s_disp.data_class))
      {
        s_line = false;
      }
      else
      {
        s_line = true;
        s_line_end = true;
      }
      // Maps the entry's data_class to its position in al_DISP_MANAGE, whose MEISYO is shown as
      // the ID caption.
      int p = Program.SET_DISP_MANAGE_POS(dd.data_class);
      dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[p];

      ID名L.Text = "ID：" + dm.MEISYO;

      // When a menu item restricts the IDs, the list is filled with that single ID and cannot be
      // changed, so the list box is disabled.
      if (sydaVia.Form_sydaVia.s_メニュー明細 != null)
      {
        IDLB.Enabled = false;
      }

      // 基点緯度経度を設定

      pd.BYO10000 = s_disp.IDO.BYO10000;
      // BYO_TO_DO fills MOJI from BYO10000. The resulting strings become s_基点緯度 and s_基点経度, which
      // Paint writes into the text boxes and compares against.
      pd.BYO_TO_DO();
      s_基点緯度 = pd.MOJI;
      pd.BYO10000 = s_disp.KEIDO.BYO10000;
      pd.BYO_TO_DO();
      s_基点経度 = pd.MOJI;
      set_listbox();

      // Each time is shown either in the 和歴2 form or as MOJI, depending on the l.b_和歴入力 setting.
      // The date-entry dialogs use the same switch.
      if (l.b_和歴入力)
      {
        生成開始.Text = s_disp.T1.和歴2;  // YYYY/MM/DD HH:MM:SS
        生成確定.Text = s_disp.T2.和歴2;  // YYYY/MM/DD HH:MM:SS
        消滅開始.Text = s_disp.T3.和歴2;  // YYYY/MM/DD HH:MM:SS
        消滅確定.Text = s_disp.T4.和歴2;  // YYYY/MM/DD HH:MM:SS
      }
      else
      {
        生成開始.Text = s_disp.T1.MOJI;  // YYYY/MM/DD HH:MM:SS
        生成確定.Text = s_disp.T2.MOJI;  // YYYY/MM/DD HH:MM:SS
        消滅開始.Text = s_disp.T3.MOJI;  // YYYY/MM/DD HH:MM:SS
        消滅確定.Text = s_disp.T4.MOJI;  // YYYY/MM/DD HH:MM:SS
      }
      // Filling the list box sets SelectedIndex, which raises ID_SelectedIndexChanged and sets
      // s_disp.data_class again to the same class.
      set_listbox();

      // An entry without name records hides the text box. The line edit path rejects text in
      // 変更_Click anyway.
      if (dd.name_cnt == 0)
      {
        テキストTB.Visible = false;
      }
      if (平行移動.Checked)
        s_平行移動 = true;
      else
        s_平行移動 = false;

      // The caption shows s_pos in brackets. When l.b_BIAS is set, it shows the raw BYO10000
      // latitude and longitude instead.
      IDL.Text = "(" + Convert.ToString(s_pos) + ")";
      if (l.b_BIAS)
        IDL.Text = Convert.ToString(dd.IDO.BYO10000) + " " + Convert.ToString(dd.KEIDO.BYO10000);

      // Without time-series mode, the period group and all eight of its controls are disabled.
      // MouseClick then refuses to switch to s_op 4.
      if (l.b_時系列 == false)
      {
        存在期間GB.Enabled = false;
        生成開始L.Enabled = false;
        生成開始.Enabled = false;
        生成確定L.Enabled = false;
        生成確定.Enabled = false;
        消滅開始L.Enabled = false;
        消滅開始.Enabled = false;
        消滅確定L.Enabled = false;
        消滅確定.Enabled = false;
      }

    }

    /// <summary>
    /// 背景変更_FormClosed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 背景変更_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Clearing the main form's reference and index ends the edit session, and the redraw shows
      // the map without a selected background entry.
      sydaVia.Form_sydaVia.s_form_背景変更 = null;
      sydaVia.Form_sydaVia.s_haikei_pos = -1;
      sydaVia.Form_sydaVia.all_disp();
    }

    /// <summary>
    /// リサイズ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 背景変更_Resize(object sender, EventArgs e)
    {
      // Each axis is clamped on its own. For example, if the minimum width recorded at load is 424
      // and the user drags to 300, Width snaps back to 424 while Height is left as dragged.
      if (this.Width < sc_Width_Min) this.Width = sc_Width_Min;
      if (this.Height < sc_Height_Min) this.Height = sc_Height_Min;
    }

    /// <summary>
    /// KeyDown
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 背景データ変更_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is set in the designer, so keys reach this handler before the focused control
      // and are passed to the shared handler.
      Program.KeyDown(e);
    }

    /// <summary>
    /// KeyUp
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 背景データ変更_KeyUp(object sender, KeyEventArgs e)
    {
      Program.KeyUp(e);
    }

    /// <summary>
    /// マウスがコントロールに入った時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 背景データ変更_MouseEnter(object sender, EventArgs e)
    {
      //１．マウスオーバー＝FOCUS移動を選択した場合、マウスがコントロールに入った時、コントロールがFORCUSをもつ。
      Program.L l = Program.L.GetInstance();

      // Focus follows the mouse only when the l.b_FOCUS移動 option is on.
      if (l.b_FOCUS移動)
      {
        this.Focus();
      }
    }

    /// <summary>
    /// Paint
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 背景データ変更_Paint(object sender, PaintEventArgs e)
    {
      // Paint reapplies the state of the form on every repaint: the text box font, the base-point
      // texts, and the red/blue or disabled state of each group. Red means unchanged from dd, and
      // blue means edited.
      Program.COORDINATE 基点緯度 = new Program.COORDINATE();
      Program.COORDINATE 基点経度 = new Program.COORDINATE();
      Program.DISP_MANAGE dm;
      Program.L l = Program.L.GetInstance();
      Program.DISP_DATA dd = (Program.DISP_DATA)l.al_DISP[sydaVia.Form_sydaVia.s_haikei_pos];

      // Only text entries show the font size spinner, and only while font change is enabled. Its
      // value always comes from the shared l.s_TEXT_POINT.
      if ((l.b_テキスト入力フォント変更 == true) && (s_line == false))
      {
        if (フォントサイズUD.Visible == false)
          フォントサイズUD.Visible = true;
        フォントサイズUD.Value = l.s_TEXT_POINT;

        // Without a menu restriction, the list holds every al_DISP_MANAGE entry in order, so the
        // selected index is also the index into al_DISP_MANAGE. With a restriction, the single row
        // is looked up by ID instead.
        if (IDLB.SelectedIndex != -1)
        {
          if (sydaVia.Form_sydaVia.s_メニュー明細 == null)
          {
            dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[IDLB.SelectedIndex];
          }
          else
          {
            dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(sydaVia.Form_sydaVia.s_メニュー明細.ID)];
          }
          テキストTB.Font = new System.Drawing.Font(dm.Font.Name, (float)l.s_TEXT_POINT, dm.Font.Style);
          テキストTB.ForeColor = dm.brush.Color;
        }
      }
      else
      {
        if (フォントサイズUD.Visible == true)
          フォントサイズUD.Visible = false;

        if (IDLB.SelectedIndex != -1)
        {
          if (sydaVia.Form_sydaVia.s_メニュー明細 == null)
          {
            dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[IDLB.SelectedIndex];
          }
          else
          {
            dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(sydaVia.Form_sydaVia.s_メニュー明細.ID)];
          }
          // Without font change, the text box uses the selected ID's font name and style at a
          // fixed 9 points.
          テキストTB.Font = new System.Drawing.Font(dm.Font.Name, (float)9, dm.Font.Style);
        }
      }

      // The stored base point is converted the same way as in Load, so comparing the MOJI strings
      // detects an edit. Typing in the fields updates s_基点緯度 and s_基点経度 only when the text is
      // valid.
      基点緯度.BYO10000 = dd.IDO.BYO10000;
      基点緯度.BYO_TO_DO();

      基点経度.BYO10000 = dd.KEIDO.BYO10000;
      基点経度.BYO_TO_DO();

      // Setting Text raises TextChanged again only when the value differs, so writing back the
      // accepted strings does not loop.
      this.基点緯度.Text = s_基点緯度;
      this.基点経度.Text = s_基点経度;

      // Every group other than the one chosen by s_op is disabled here. MouseClick enables the
      // chosen one, so only one group can be edited at a time.
      if (s_op == 1)
      {
        if ((基点緯度.MOJI == s_基点緯度) && (基点経度.MOJI == s_基点経度))
        {
          緯度ラベル.ForeColor = Color.Red;
          this.基点緯度.ForeColor = Color.Red;
          経度ラベル.ForeColor = Color.Red;
          this.基点経度.ForeColor = Color.Red;
        }
        else
        {
          緯度ラベル.ForeColor = Color.Blue;
          this.基点緯度.ForeColor = Color.Blue;
          経度ラベル.ForeColor = Color.Blue;
          this.基点経度.ForeColor = Color.Blue;
        }
      }
      else
      {
        this.基点GB.Enabled = false;
      }
      if (s_op == 3)
      {
        IDGB.Enabled = true;
        // The list text turns blue once the chosen class differs from the stored entry's class.
        if (dd.data_class == s_disp.data_class)
          IDLB.ForeColor = Color.Red;
        else
          IDLB.ForeColor = Color.Blue;
      }
      else
      {
        this.IDGB.Enabled = false;
      }
      if (s_op == 4)
      {
        // Each time is compared as BYO seconds, so a change in display format alone still shows as
        // red.
        if (dd.T1.BYO == s_disp.T1.BYO)
        {
          生成開始L.ForeColor = Color.Red;
          this.生成開始.ForeColor = Color.Red;
        }
        else
        {
          生成開始L.ForeColor = Color.Blue;
          this.生成開始.ForeColor = Color.Blue;
        }

        if (dd.T2.BYO == s_disp.T2.BYO)
        {
          生成確定L.ForeColor = Color.Red;
          this.生成確定.ForeColor = Color.Red;
        }
        else
        {
          生成確定L.ForeColor = Color.Blue;
          this.生成確定.ForeColor = Color.Blue;
        }

        if (dd.T3.BYO == s_disp.T3.BYO)
        {
          消滅開始L.ForeColor = Color.Red;
          this.消滅開始.ForeColor = Color.Red;
        }
        else
        {
          消滅開始L.ForeColor = Color.Blue;
          this.消滅開始.ForeColor = Color.Blue;
        }
        if (dd.T4.BYO == s_disp.T4.BYO)
        {
          消滅確定L.ForeColor = Color.Red;
          this.消滅確定.ForeColor = Color.Red;
        }
        else
        {
          消滅確定L.ForeColor = Color.Blue;
          this.消滅確定.ForeColor = Color.Blue;
        }
      }
      else
      {
        this.存在期間GB.Enabled = false;
      }
      if (s_op == 9)
      {
        // Red means the text matches the stored first name, or that s_disp has no name records at
        // all. Blue means s_text differs from the stored name.
        if (dd.al_name.Count == 0)
        {
          if (s_disp.al_name.Count == 0)
            テキストTB.ForeColor = Color.Red;
          else
            テキストTB.ForeColor = Color.Blue;
        }
        else
        {
          Program.TEXT st = (Program.TEXT)dd.al_name[0];
          if (s_disp.al_name.Count == 0)
            テキストTB.ForeColor = Color.Red;
          else if (st.VALUE == s_text)
            テキストTB.ForeColor = Color.Red;
          else
            テキストTB.ForeColor = Color.Blue;
        }
        
      }
      else
      {
        this.テキストGB.Enabled = false;
      }
      if (s_op == 10)
      {
        座標戻し.Enabled = true;
        データクリア.Enabled = true;

        // An empty point list in line mode means input starts fresh, so s_line_end is cleared.
        if (s_disp.al_pos.Count == 0)
          s_line_end = false;
      }
      else
      {
        this.線入力GB.Enabled = false;
      }

      // This snapshot lets フォントサイズUD_ValueChanged skip validation when the text has not changed
      // since the last paint.
      s_old_フォントサイズUD = this.フォントサイズUD.Text;
    }

    /// <summary>
    /// 表示・印刷方法－ＩＤ選択 に値設定
    /// </summary>
    public void set_listbox()
    {
      // Rebuilds the ID list from l.al_DISP_MANAGE. Without a menu restriction every entry is
      // added in order. With one, only the entry whose ID matches is added.
      Program.L l = Program.L.GetInstance();

      IDLB.Items.Clear();

      foreach (Program.DISP_MANAGE dm in l.al_DISP_MANAGE)
      {
        if (sydaVia.Form_sydaVia.s_メニュー明細 != null)
        {
          if (sydaVia.Form_sydaVia.s_メニュー明細.ID != dm.ID) continue;
        }
        IDLB.Items.Add(dm.MEISYO);
      }

      // A restricted list has exactly one row, so index 0 selects it. Otherwise the row index is
      // the entry's al_DISP_MANAGE position for the current class.
      if (sydaVia.Form_sydaVia.s_メニュー明細 != null)
      {
        IDLB.SelectedIndex = 0;
      }
      else
      {
        IDLB.SelectedIndex = Program.SET_DISP_MANAGE_POS(s_disp.data_class);
      }
    }

    /// <summary>
    /// 背景データ変更_MouseClick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 背景データ変更_MouseClick(object sender, MouseEventArgs e)
    {
      // Chooses the editable group from the click point. Each test checks the group box's bounds
      // in form client coordinates, edges included. The first matching box wins.
      Program.DISP_MANAGE dm;
      Program.L l = Program.L.GetInstance();

      if ((基点GB.Location.X <= e.X) && (基点GB.Location.X + 基点GB.Size.Width >= e.X)
           && (基点GB.Location.Y <= e.Y) && (基点GB.Location.Y + 基点GB.Size.Height >= e.Y))
      {
        // Clicking the active group again does nothing. A new choice sets s_op, enables and
        // highlights the group, redraws the map and repaints this form, where Paint disables the
        // other groups.
        if (s_op == 1) return;

        s_op = 1;
        基点GB.Enabled = true;
        基点GB.ForeColor = Color.Red;
        sydaVia.Form_sydaVia.all_disp();
        this.Invalidate();
        // Focus goes back to the main form after choosing base-point mode.
        sydaVia.Form_sydaVia.Focus();
      }
      else if ((IDGB.Location.X <= e.X) && (IDGB.Location.X + IDGB.Size.Width >= e.X)
           && (IDGB.Location.Y <= e.Y) && (IDGB.Location.Y + IDGB.Size.Height >= e.Y))
      {
        // The ID can be chosen only when no menu item restricts the list.
        if (sydaVia.Form_sydaVia.s_メニュー明細 == null)
        {
          if (s_op == 3) return;

          s_op = 3;
          IDGB.Enabled = true;
          IDGB.ForeColor = Color.Red;
          sydaVia.Form_sydaVia.all_disp();
          this.Invalidate();
        }
      }
      else if ((存在期間GB.Location.X <= e.X) && (存在期間GB.Location.X + 存在期間GB.Size.Width >= e.X)
           && (存在期間GB.Location.Y <= e.Y) && (存在期間GB.Location.Y + 存在期間GB.Size.Height >= e.Y))
      {
        if(l.b_時系列 == true)
        {
          if (s_op == 4) return;

          s_op = 4;
          存在期間GB.Enabled = true;
          存在期間GB.ForeColor = Color.Red;
          sydaVia.Form_sydaVia.all_disp();
          this.Invalidate();          

        }
      }
      else if ((テキストGB.Location.X <= e.X) && (テキストGB.Location.X + テキストGB.Size.Width >= e.X)
           && (テキストGB.Location.Y <= e.Y) && (テキストGB.Location.Y + テキストGB.Size.Height >= e.Y))
      {
        // Text mode is refused while the selected ID is not a text class. Without a selection the
        // check is skipped.
        if (IDLB.SelectedIndex != -1)
        {
          if (sydaVia.Form_sydaVia.s_メニュー明細 == null)
          {
            dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[IDLB.SelectedIndex];
          }
          else
          {
            dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(sydaVia.Form_sydaVia.s_メニュー明細.ID)];
          }

          if (Program.IS_TEXT(dm.ID) == false) return;
        }

        if (s_op == 9) return;

        s_op = 9;
        テキストGB.Enabled = true;
        テキストGB.ForeColor = Color.Red;
        sydaVia.Form_sydaVia.all_disp();
        this.Invalidate();
      }
      else if ((線入力GB.Location.X <= e.X) && (線入力GB.Location.X + 線入力GB.Size.Width >= e.X)
       && (線入力GB.Location.Y <= e.Y) && (線入力GB.Location.Y + 線入力GB.Size.Height >= e.Y))
      {
        // Line mode is the reverse case: it is refused while the selected ID is a text class.
        if (IDLB.SelectedIndex != -1)
        {
          if (sydaVia.Form_sydaVia.s_メニュー明細 == null)
          {
            dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[IDLB.SelectedIndex];
          }
          else
          {
            dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(sydaVia.Form_sydaVia.s_メニュー明細.ID)];
          }

          if (Program.IS_TEXT(dm.ID)) return;
        }

        if (s_op == 10) return;

        s_op = 10;
        線入力GB.Enabled = true;
        線入力GB.ForeColor = Color.Red;
        sydaVia.Form_sydaVia.all_disp();
        this.Invalidate();
        // As with base-point mode, focus returns to the main form.
        sydaVia.Form_sydaVia.Focus();
      }
    }

    /// <summary>
    /// 基点緯度_TextChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 基点緯度_TextChanged(object sender, EventArgs e)
    {
      // Validates the typed latitude with INP_DEGREE_CHECK(1). A non-null result is an error
      // message, and nothing is stored.
      string s;
      Program.COORDINATE pd = new Program.COORDINATE();

      pd.MOJI = this.基点緯度.Text;
      s = pd.INP_DEGREE_CHECK(1);
      if (s != null)
      {
        MessageBox.Show("基点緯度エラー(" + s + ")。", "エラー");
        return;
      }
      // Only valid text reaches s_基点緯度 and s_disp.IDO, so an invalid entry leaves the last
      // accepted latitude in effect on the map.
      s_基点緯度 = this.基点緯度.Text;
      s_disp.IDO.BYO10000 = pd.BYO10000;
      sydaVia.Form_sydaVia.all_disp();
      this.Invalidate();
    }

    /// <summary>
    /// 基点経度_TextChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 基点経度_TextChanged(object sender, EventArgs e)
    {
      // Same as the latitude handler but checks with INP_DEGREE_CHECK(2) and stores into KEIDO.
      string s;
      Program.COORDINATE pd = new Program.COORDINATE();

      pd.MOJI = this.基点経度.Text;
      s = pd.INP_DEGREE_CHECK(2);
      if (s != null)
      {
        MessageBox.Show("基点経度エラー(" + s + ")。", "エラー");
        return;
      }
      s_基点経度 = this.基点経度.Text;
      s_disp.KEIDO.BYO10000 = pd.BYO10000;
      sydaVia.Form_sydaVia.all_disp();
      this.Invalidate();
    }

    /// <summary>
    /// ＩＤ_SelectedIndexChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ID_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Applies a new ID to s_disp. Switching between text and line classes is refused and the
      // selection goes back to the current class.
      Program.DISP_MANAGE dm;
      Program.L l = Program.L.GetInstance();

      if (IDLB.SelectedIndex != -1)
      {
        if (sydaVia.Form_sydaVia.s_メニュー明細 == null)
        {
          dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[IDLB.SelectedIndex];
        }
        else
        {
          dm = (Program.DISP_MANAGE)l.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(sydaVia.Form_sydaVia.s_メニュー明細.ID)];
        }

        // For example, if the entry is a line class and a text ID is picked, the message appears
        // and SelectedIndex is set back. That raises this handler again with a matching class,
        // which passes.
        if (Program.IS_TEXT(dm.ID) != Program.IS_TEXT(s_disp.data_class))
        {
          MessageBox.Show("テキストIDと線分IDとの変更は出来ません。", "エラー");
          IDLB.SelectedIndex = Program.SET_DISP_MANAGE_POS(s_disp.data_class);
          return;
        }
        // Only data_class changes here. The font and colour below follow the newly selected ID.
        s_disp.data_class = dm.ID;

        if ((l.b_テキスト入力フォント変更 == true) && (s_line == false))
        {
          if (フォントサイズUD.Visible == false)
            フォントサイズUD.Visible = true;
          フォントサイズUD.Value = l.s_TEXT_POINT;

          テキストTB.Font = new System.Drawing.Font(dm.Font.Name, (float)l.s_TEXT_POINT, dm.Font.Style);
          テキストTB.ForeColor = dm.brush.Color;

        }
        else
        {
          if (フォントサイズUD.Visible == true)
            フォントサイズUD.Visible = false;

          テキストTB.Font = new System.Drawing.Font(dm.Font.Name, (float)9, dm.Font.Style);
          // Without font change, the text keeps the form's colour instead of the ID's brush
          // colour.
          テキストTB.ForeColor = this.ForeColor;
        }
        sydaVia.Form_sydaVia.all_disp();
        this.Invalidate();
      }
    }

    /// <summary>
    /// 生成開始_DoubleClick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 生成開始_DoubleClick(object sender, EventArgs e)
    {
      // Opens a modal date picker for 生成開始. The current text travels out in s_datetime, and the
      // picker sees this form through s_背景変更. The picker style follows l.b_和歴入力.
      Program.L l = Program.L.GetInstance();

      s_datetime = this.生成開始.Text;
      if (l.b_和歴入力)
      {
        和歴入力 f = new 和歴入力();
        f.s_link = 4;
        f.s_背景変更 = this;
        f.s_item = "生成開始";
        // The picker opens one pixel up and left of the field's screen position. For example, a
        // field at screen (300, 200) opens it at (299, 199).
        f.s_location = new Point(生成開始.PointToScreen(new Point(0, 0)).X - 1,
          生成開始.PointToScreen(new Point(0, 0)).Y - 1);
        // TopMost is dropped while the dialog is open so the dialog can come to the front, then
        // restored.
        TopMost = false;
        f.ShowDialog();
        TopMost = true;
      }
      else
      {
        日時選択 f = new 日時選択();
        f.s_link = 4;
        f.s_背景変更 = this;
        f.s_item = "生成開始";
        f.s_location = new Point(生成開始.PointToScreen(new Point(0, 0)).X - 1,
    生成開始.PointToScreen(new Point(0, 0)).Y - 1);
        TopMost = false;
        f.ShowDialog();
        TopMost = true;
      }
      // The result is read back from s_datetime, which the picker can change through its link to
      // this form.
      生成開始.Text = s_datetime;

      // Setting Text raises TextChanged only when the value changed, so the check is also called
      // directly.
      日付チェック();
      this.Invalidate();
    }

    /// <summary>
    /// 生成開始_TextChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 生成開始_TextChanged(object sender, EventArgs e)
    {
      // Every edit of the field re-runs the full check of all four times, so an error in any of
      // them shows again on each keystroke.
      日付チェック();
      this.Invalidate();
    }

    /// <summary>
    /// 生成確定_DoubleClick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 生成確定_DoubleClick(object sender, EventArgs e)
    {
      // Same flow as 生成開始_DoubleClick, for the 生成確定 field.
      Program.L l = Program.L.GetInstance();

      s_datetime = this.生成確定.Text;
      if (l.b_和歴入力)
      {
        和歴入力 f = new 和歴入力();
        f.s_link = 4;
        f.s_背景変更 = this;
        f.s_item = "生成確定";
        f.s_location = new Point(生成確定.PointToScreen(new Point(0, 0)).X - 1,
          生成確定.PointToScreen(new Point(0, 0)).Y - 1);
        TopMost = false;
        f.ShowDialog();
        TopMost = true;
      }
      else
      {
        日時選択 f = new 日時選択();
        f.s_link = 4;
        f.s_背景変更 = this;
        f.s_item = "生成確定";
        f.s_location = new Point(生成確定.PointToScreen(new Point(0, 0)).X - 1,
    生成確定.PointToScreen(new Point(0, 0)).Y - 1);
        TopMost = false;
        f.ShowDialog();
        TopMost = true;
      }
      生成確定.Text = s_datetime;

      日付チェック();
      this.Invalidate();
    }

    /// <summary>
    /// 生成確定_TextChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 生成確定_TextChanged(object sender, EventArgs e)
    {
      // Re-runs the full date check as with 生成開始.
      日付チェック();
      this.Invalidate();
    }

    /// <summary>
    /// 消滅開始_DoubleClick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 消滅開始_DoubleClick(object sender, EventArgs e)
    {
      // Same flow as 生成開始_DoubleClick, for the 消滅開始 field.
      Program.L l = Program.L.GetInstance();

      s_datetime = this.消滅開始.Text;
      if (l.b_和歴入力)
      {
        和歴入力 f = new 和歴入力();
        f.s_link = 4;
        f.s_背景変更 = this;
        f.s_item = "消滅開始";
        f.s_location = new Point(消滅開始.PointToScreen(new Point(0, 0)).X - 1,
          消滅開始.PointToScreen(new Point(0, 0)).Y - 1);
        TopMost = false;
        f.ShowDialog();
        TopMost = true;
      }
      else
      {
        日時選択 f = new 日時選択();
        f.s_link = 4;
        f.s_背景変更 = this;
        f.s_item = "消滅開始";
        f.s_location = new Point(消滅開始.PointToScreen(new Point(0, 0)).X - 1,
    消滅開始.PointToScreen(new Point(0, 0)).Y - 1);
        TopMost = false;
        f.ShowDialog();
        TopMost = true;
      }
      消滅開始.Text = s_datetime;

      日付チェック();
      this.Invalidate();
    }

    /// <summary>
    /// 消滅開始_TextChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 消滅開始_TextChanged(object sender, EventArgs e)
    {
      // Re-runs the full date check as with 生成開始.
      日付チェック();
      this.Invalidate();
    }

    /// <summary>
    /// 消滅確定_DoubleClick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 消滅確定_DoubleClick(object sender, EventArgs e)
    {
      // Same flow as 生成開始_DoubleClick, for the 消滅確定 field.
      Program.L l = Program.L.GetInstance();

      s_datetime = this.消滅確定.Text;
      if (l.b_和歴入力)
      {
        和歴入力 f = new 和歴入力();
        f.s_link = 4;
        f.s_背景変更 = this;
        f.s_item = "消滅確定";
        f.s_location = new Point(消滅確定.PointToScreen(new Point(0, 0)).X - 1,
          消滅確定.PointToScreen(new Point(0, 0)).Y - 1);
        TopMost = false;
        f.ShowDialog();
        TopMost = true;
      }
      else
      {
        日時選択 f = new 日時選択();
        f.s_link = 4;
        f.s_背景変更 = this;
        f.s_item = "消滅確定";
        f.s_location = new Point(消滅確定.PointToScreen(new Point(0, 0)).X - 1,
    消滅確定.PointToScreen(new Point(0, 0)).Y - 1);
        TopMost = false;
        f.ShowDialog();
        TopMost = true;
      }
      消滅確定.Text = s_datetime;

      日付チェック();
      this.Invalidate();
    }

    /// <summary>
    /// 消滅確定_TextChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 消滅確定_TextChanged(object sender, EventArgs e)
    {
      // Re-runs the full date check as with 生成開始.
      日付チェック();
      this.Invalidate();
    }

    /// <summary>
    /// テキストTB_TextChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void テキストTB_TextChanged(object sender, EventArgs e)
    {
      // s_text is what 変更_Click later writes as the first name. The colour compares it against the
      // text captured in Load.
      s_text = テキストTB.Text;
      if (s_old_テキスト == s_text)
        テキストTB.ForeColor = Color.Red;
      else
        テキストTB.ForeColor = Color.Blue;

      sydaVia.Form_sydaVia.all_disp();
      this.Invalidate();
    }

    /// <summary>
    /// フォントサイズUD_ValueChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void フォントサイズUD_ValueChanged(object sender, EventArgs e)
    {
      // Checks the typed size only when the text differs from the snapshot taken in Paint. A
      // rejected value returns before the shared size is updated.
      int iPOINT;
      Program.L l = Program.L.GetInstance();

      if (s_old_フォントサイズUD != フォントサイズUD.Text)
      {
        if (フォントサイズUD.Text.Trim() == "")
        {
          MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
          return;
        }

        try
        {
          iPOINT = Convert.ToInt32(フォントサイズUD.Text);
        }
        catch
        {
          MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
          return;
        }

        // The accepted range is 3 to 100. The designer sets Minimum to 3, and NumericUpDown's
        // default Maximum is 100.
        if ((iPOINT < 3) || (iPOINT > 100))
        {
          MessageBox.Show("フォントサイズ(3～100)を入力して下さい。", "エラー");
          return;
        }
      }
      // The size is stored in the shared l.s_TEXT_POINT, so Paint and ID_SelectedIndexChanged use
      // it for the text box font.
      l.s_TEXT_POINT = (int)フォントサイズUD.Value;

      this.Invalidate();
    }

    /// <summary>
    /// 座標戻し_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 座標戻し_Click(object sender, EventArgs e)
    {
      // Removes the last entered point. For example, with 4 points, the point at index 3 is
      // dropped and 3 remain.
      Program.L l = Program.L.GetInstance();

      if (s_disp.al_pos.Count == 0)
      {
        MessageBox.Show("座標データの入力が開始されていません。", "エラー");
        return;
      }

      s_disp.al_pos.RemoveAt(s_disp.al_pos.Count - 1);
      // Clearing s_line_end and s_apt keeps line input open, so further points can be added after
      // the undo.
      s_line_end = false;
      if (s_apt != null) s_apt = null;
      sydaVia.Form_sydaVia.all_disp();
      sydaVia.Form_sydaVia.Focus();

    }

    /// <summary>
    /// データクリア_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void データクリア_Click(object sender, EventArgs e)
    {
      // With no points there is nothing to clear and no prompt is shown. Cancel in the prompt
      // keeps all points.
      Program.L l = Program.L.GetInstance();

      if (s_disp.al_pos.Count > 0)
      {

        DialogResult data;
        data = MessageBox.Show("設定済み情報をクリアーします。", l.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        if (data == DialogResult.Cancel) return;

        s_line_end = false;
        s_disp.al_pos.Clear();
                sydaVia.Form_sydaVia.all_disp();
        sydaVia.Form_sydaVia.Focus();
      }
    }

    /// <summary>
    /// 平行移動_CheckedChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 平行移動_CheckedChanged(object sender, EventArgs e)
    {
       // s_平行移動 mirrors the checkbox. It starts true because the designer checks the box.
       if (平行移動.Checked)
         s_平行移動 = true;
       else
         s_平行移動 = false;
    }

    /// <summary>
    /// 日付チェック
    /// </summary>
    private bool 日付チェック()
    {
      // Copies the four time fields into s_disp in order and stops at the first error. Later
      // fields then keep the values they had in s_disp before the call.
      string s;
      Program.L l = Program.L.GetInstance();

      s_disp.T1.MOJI = this.生成開始.Text;
      s = s_disp.T1.INP_DATE_CHECK();
      if (s != null)
      {
        MessageBox.Show("生成開始日エラー(" + s + ")。", "エラー");
        return false;
      }
      // Non-empty text that parses to BYO 0 is rejected only while l.b_日付入力中 is false. 変更_Click
      // clears that flag for its own call.
      if (((生成開始.Text != "") && (生成開始.Text != null)) && (l.b_日付入力中 == false) && (s_disp.T1.BYO == 0))
      {
        MessageBox.Show("正しい生成開始日を入力して下さい。", "エラー");
        return false;
      }

      s_disp.T2.MOJI = this.生成確定.Text;
      s = s_disp.T2.INP_DATE_CHECK();
      if (s != null)
      {
        MessageBox.Show("生成確定日エラー(" + s + ")。", "エラー");
        return false;
      }
      if (((生成確定.Text != "") && (生成確定.Text != null)) && (l.b_日付入力中 == false) && (s_disp.T2.BYO == 0))
      {
        MessageBox.Show("正しい生成確定日を入力して下さい。", "エラー");
        return false;
      }
      // A BYO of 0 counts as unset and is left out of every order test. For example, T1 = 1000 and
      // T2 = 900 fails here, but T1 = 1000 with T2 = 0 passes.
      if ((s_disp.T2.BYO != 0) && (s_disp.T1.BYO != 0) && (s_disp.T1.BYO > s_disp.T2.BYO))
      {
        MessageBox.Show("生成確定日の方が前です。", "エラー");
        return false;
      }


      s_disp.T3.MOJI = this.消滅開始.Text;
      s = s_disp.T3.INP_DATE_CHECK();
      if (s != null)
      {
        MessageBox.Show("消滅開始日エラー(" + s + ")。", "エラー");
        return false;
      }
      if (((消滅開始.Text != "") && (消滅開始.Text != null)) && (l.b_日付入力中 == false) && (s_disp.T3.BYO == 0))
      {
        MessageBox.Show("正しい消滅開始日を入力して下さい。", "エラー");
        return false;
      }
      // 消滅開始 must not be earlier than any set generation time. For example, T1 = 500, T2 = 0 and
      // T3 = 400 fails on T1.
      if ((s_disp.T3.BYO != 0) && (((s_disp.T1.BYO != 0) && (s_disp.T1.BYO > s_disp.T3.BYO)) ||
        ((s_disp.T2.BYO != 0) && (s_disp.T2.BYO > s_disp.T3.BYO))))
      {
        MessageBox.Show("消滅開始日の方が前です。", "エラー");
        return false;
      }

      s_disp.T4.MOJI = this.消滅確定.Text;
      s = s_disp.T4.INP_DATE_CHECK();
      if (s != null)
      {
        MessageBox.Show("消滅確定日エラー(" + s + ")。", "エラー");
        return false;
      }
      if (((消滅確定.Text != "") && (消滅確定.Text != null)) && (l.b_日付入力中 == false) && (s_disp.T4.BYO == 0))
      {
        MessageBox.Show("正しい消滅確定日を入力して下さい。", "エラー");
        return false;
      }
      // 消滅確定 must not be earlier than any of the three earlier times that are set. Equal values
      // pass, because only a strictly greater earlier time is rejected.
      if ((s_disp.T4.BYO != 0) && (((s_disp.T1.BYO != 0) && (s_disp.T1.BYO > s_disp.T4.BYO)) ||
        ((s_disp.T2.BYO != 0) && (s_disp.T2.BYO > s_disp.T4.BYO)) || ((s_disp.T3.BYO != 0) && (s_disp.T3.BYO > s_disp.T4.BYO))))
      {
        MessageBox.Show("消滅確定日の方が前です。", "エラー");
        return false;
      }

      return true;
    }

    /// <summary>
    /// 変更_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 変更_Click(object sender, EventArgs e)
    {
      // Commits the edit: checks the dates and the text/line rules, compares s_disp with the
      // stored entry, queues an undo record, then builds the new record and stores it. Any
      // rejection returns with the form still open.
      int I;
      string s;
      string s1;
      string s2;
      bool b = false;
      Program.DISP_DATA dd = new Program.DISP_DATA();
      Program.ITI iti1;
      Program.ITI iti2;
      Program.L l = Program.L.GetInstance();

      if (l.b_myexpdb_write == false)
      {
        MessageBox.Show("背景データ変更は出来ません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK,
          System.Windows.Forms.MessageBoxIcon.Warning);
        return;
      }


      Program.DISP_DATA dd_old = (Program.DISP_DATA)l.al_DISP[sydaVia.Form_sydaVia.s_haikei_pos];
      // The flag is cleared only for this check, so text that parses to BYO 0 counts as an error
      // at commit time. It is set true again on both outcomes.
      l.b_日付入力中 = false;
      if (日付チェック() == false)
      {
        l.b_日付入力中 = true;
        return;
      }
      l.b_日付入力中 = true;


      // A text entry needs non-empty s_text and no points. A line entry needs no text and at least
      // two points. For example, one point gives the 点 error. The single attribute string is then
      // replaced to match the type.
      if (Program.IS_TEXT(s_disp.data_class))
      {
        if ((s_text == "") || (s_text == null))
        {
          MessageBox.Show("テキストが入力されていません。", "エラー");
          return;
        }
        if (s_disp.al_pos.Count > 0)
        {
          MessageBox.Show("テキストに線分が入力されています。", "エラー");
          return;
        }
        s = "A1";
        s_disp.al_attr.Clear();
        s_disp.al_attr.Add(s);
      }
      else
      {
        if ((s_text != "") && (s_text != null))
        {
          MessageBox.Show("線分にテキストが入力されています。", "エラー");
          return;
        }
        if (s_disp.al_pos.Count == 0)
        {
          MessageBox.Show("線分が入力されていません。", "エラー");
          return;
        }
        if (s_disp.al_pos.Count == 1)
        {
          MessageBox.Show("線分に点が入力されています。", "エラー");
          return;
        }
        s = "A2";
        s_disp.al_attr.Clear();
        s_disp.al_attr.Add(s);
      }

      // b records whether anything differs. The order of the checks only affects which one sets b
      // first.
      if ((dd_old.IDO.BYO10000 != s_disp.IDO.BYO10000) || (dd_old.KEIDO.BYO10000 != s_disp.KEIDO.BYO10000) ||
           (dd_old.kiten_oiban != s_disp.kiten_oiban))
      {
        b = true;
      }

      if (b == false)
      {
        if ((dd_old.T1.BYO != s_disp.T1.BYO) || (dd_old.T2.BYO != s_disp.T2.BYO) ||
           (dd_old.T3.BYO != s_disp.T3.BYO) || (dd_old.T4.BYO != s_disp.T4.BYO))
        {
          b = true;
        }
      }

      if (dd_old.data_class != s_disp.data_class)
      {
        b = true;
      }

      s1 = s2 = "";

      // Only the first attribute of each record is compared. A record without attributes counts as
      // the empty string.
      if (dd_old.al_attr.Count > 0)
      {
        s1 = (string)dd_old.al_attr[0];
      }
      if (s_disp.al_attr.Count > 0)
      {
        s2 = (string)s_disp.al_attr[0];
      }
      if (s1 != s2)
      {
        b = true;
      }

      // With no stored name, any non-empty text counts as a change. Otherwise the stored first
      // name is compared with s_text.
      if (dd_old.al_name.Count == 0)
      {
        if ((s_text != "") && (s_text != null))
        {
          b = true;
        }
      }
      else
      {
        Program.TEXT st = (Program.TEXT)dd_old.al_name[0];

        if (st.VALUE != s_text)
        {
          b = true;
        }
      }


      // Points are compared by count first, then pairwise by ido and keido. For example, 3 old and
      // 3 new points that differ at index 1 set b there and stop the loop.
      if (dd_old.al_pos.Count == 0)
      {
        if (s_disp.al_pos.Count > 0)
        {
          b = true;
        }
      }
      else if (dd_old.al_pos.Count != s_disp.al_pos.Count)
      {
        b = true;
      }
      else
      {
        for (I = 0; I < dd_old.al_pos.Count; I++)
        {
          if (b == true) break;
          iti1 = (Program.ITI)dd_old.al_pos[I];
          iti2 = (Program.ITI)s_disp.al_pos[I];
          if ((iti1.ido != iti2.ido) || (iti1.keido != iti2.keido))
          {
            b = true;
            break;
          }
        }
      }

      if (b == false)
      {
        MessageBox.Show("変更データが有りません。", "警告");
        return;
      }

      // リカバリ

      Program.リカバリー dd_r = new Program.リカバリー();

      // The undo record holds the stored entry's values before the change and is queued before the
      // entry is replaced.
      dd_r.区分 = (int)Program.区分.背景;
      dd_r.背景_旧 = new Program.DISP_DATA();
      dd_r.背景_旧.copy(dd_old);

      Program.QUEUE q = new Program.QUEUE();
      q.al.Add(dd_r);
      Program.Add_SAVE(q);

      // The new record starts from the stored entry, so fields this form does not edit are kept.
      dd.copy(dd_old);

      // The base point is written into both corners of hani. Each point below is then passed to
      // hani.RECT.
      dd.IDO.BYO10000 = dd.hani.HIDARISITA_IDO = s_disp.IDO.BYO10000;
      dd.hani.MIGIUE_IDO = s_disp.IDO.BYO10000;
      dd.KEIDO.BYO10000 = dd.hani.HIDARISITA_KEIDO = s_disp.KEIDO.BYO10000;
      dd.hani.MIGIUE_KEIDO = s_disp.KEIDO.BYO10000;
      dd.kiten_oiban = s_disp.kiten_oiban;

      dd.flag = (int)Program.DISP_FLAG.データ変更;

      // Each time is set from BYO and converted by TO_DATE_TIME. DATE_HANI receives l.MIN_BYO and
      // l.MAX_BYO by reference, so it can update the shared range.
      dd.T1.BYO = s_disp.T1.BYO;
      dd.T1.TO_DATE_TIME();
      Program.DATE_HANI(dd.T1.BYO, ref l.MIN_BYO, ref l.MAX_BYO);

      dd.T2.BYO = s_disp.T2.BYO;
      dd.T2.TO_DATE_TIME();
      Program.DATE_HANI(dd.T2.BYO, ref l.MIN_BYO, ref l.MAX_BYO);

      dd.T3.BYO = s_disp.T3.BYO;
      dd.T3.TO_DATE_TIME();
      Program.DATE_HANI(dd.T3.BYO, ref l.MIN_BYO, ref l.MAX_BYO);

      dd.T4.BYO = s_disp.T4.BYO;
      dd.T4.TO_DATE_TIME();
      Program.DATE_HANI(dd.T4.BYO, ref l.MIN_BYO, ref l.MAX_BYO);

      dd.data_class = s_disp.data_class;

      dd.al_attr.Clear();
      // attr_cnt, name_cnt and pos_cnt are set to match the lists that are rebuilt here.
      dd.attr_cnt = (UInt16)s_disp.al_attr.Count;
      for (I = 0; I < dd.attr_cnt; I++)
      {
        s = (string)s_disp.al_attr[I];
        dd.al_attr.Add(s);
      }

      dd.al_name.Clear();
      dd.name_cnt = 0;
      for (I = 0; I < s_disp.al_name.Count; I++)
      {

        Program.TEXT st1 = (Program.TEXT)s_disp.al_name[I];

        dd.name_cnt++;
        Program.TEXT st2 = new Program.TEXT();
        // The first name record takes the edited s_text, and the others keep their values. NO
        // numbers them from 1, so two records get NO 1 and 2.
        if (I == 0)
          st2.VALUE = s_text;
        else
          st2.VALUE = st1.VALUE;

        st2.NO = (float)dd.name_cnt;
        dd.al_name.Add(st2);
      }

      dd.al_pos.Clear();
      dd.pos_cnt = (ushort)s_disp.al_pos.Count;
      for (I = 0; I < dd.pos_cnt; I++)
      {
        Program.ITI iti = new Program.ITI();

        iti = (Program.ITI)s_disp.al_pos[I];

        dd.hani.RECT(iti);
        dd.al_pos.Add(iti);
      }
      // The update date is the current local time in the "G" format, read back through
      // INP_DATE_CHECK.
      dd.update_date.MOJI = DateTime.Now.ToString("G");
      dd.update_date.INP_DATE_CHECK();

      // data_len is computed after every field is set, so it reflects the final content passed to
      // Change_DISP_DATA.
      dd.data_len = dd.データ長();

      Program.Change_DISP_DATA(dd);

      // Change_DISP_DATA reports failure through a non-empty l.st_ERR. In that case the form stays
      // open and 背景_新 is not filled.
      if (l.st_ERR != "")
      {
        MessageBox.Show("背景変更処理がエラーです。" + l.st_ERR, "エラー");
        return;
      }
      dd_r.背景_新 = new Program.DISP_DATA();
      dd_r.背景_新.copy(dd);

      sydaVia.Form_sydaVia.s_msg = "背景データを変更しました。";

      // After success, dependent data is rebuilt, l.rect_画面 is reset, the map is redrawn and any
      // open count window is refreshed before the form closes.
      Program.Set_町内会データ設定();
      l.rect_画面 = new Program.RECT_L();
      sydaVia.Form_sydaVia.all_disp();
            if (sydaVia.Form_sydaVia.s_form_データ件数 != null)
            {
                sydaVia.Form_sydaVia.s_form_データ件数.Set_データ件数();
            }
      Close();
    }

    /// <summary>
    /// 削除_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void 削除_Click(object sender, EventArgs e)
    {
      // Deletes the stored entry. It removes the entry's bytes from its storage block, rewrites
      // the block, queues an undo record and removes the entry from al_DISP.
      int I;
      string s;
      Program.L l = Program.L.GetInstance();

      if (l.b_myexpdb_write == false)
      {
        MessageBox.Show("データ削除は出来ません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK,
          System.Windows.Forms.MessageBoxIcon.Warning);
        return;
      }

      Program.DISP_DATA dd = (Program.DISP_DATA)l.al_DISP[sydaVia.Form_sydaVia.s_haikei_pos];

      // L03 is the block that holds the entry. manage_pos is set to -1 so the entry no longer
      // counts as part of that block while the block is rewritten.
      Program.X03_STORE L03 = Program.Get_背景データ管理情報位置(dd.manage_pos);
      dd.manage_pos = -1;

      // Only entries after the deleted one in al_DISP that share its block are shifted back by its
      // length. For example, with data_len 40, an entry at pos 200 moves to 160.
      for (I = sydaVia.Form_sydaVia.s_haikei_pos + 1; I < l.al_DISP.Count; I++)
      {
        Program.DISP_DATA dd2 = (Program.DISP_DATA)l.al_DISP[I];

        if (dd2.manage_pos != L03.POS) continue;
        dd2.pos = dd2.pos - (int)dd.data_len;
      }
      L03.DATA_LEN = L03.DATA_LEN - dd.data_len;

      // The block is rewritten before the undo record is queued and before the entry leaves
      // al_DISP. If the rewrite fails, the offsets, the block length and manage_pos are put back
      // and the entry stays in al_DISP.
      s = Program.DISP_DATA_UPDATE(L03);

      if (s != "")
      {
        dd.manage_pos = L03.POS;
        L03.DATA_LEN = L03.DATA_LEN + dd.data_len;
        for (I = sydaVia.Form_sydaVia.s_haikei_pos + 1; I < l.al_DISP.Count; I++)
        {
          Program.DISP_DATA dd2 = (Program.DISP_DATA)l.al_DISP[I];

          if (dd2.manage_pos != L03.POS) continue;
          dd2.pos = dd2.pos + (int)dd.data_len;
        }
        MessageBox.Show("削除処理がエラーです。" + s, "エラー");
        return;
      }

      // リカバリ

      Program.リカバリー dd_r = new Program.リカバリー();

      // The undo record keeps the entry as it stands after the rewrite, with manage_pos already
      // -1.
      dd_r.区分 = (int)Program.区分.背景;
      dd_r.背景_旧 = new Program.DISP_DATA();
      dd_r.背景_旧.copy(dd);

      Program.QUEUE q = new Program.QUEUE();
      q.al.Add(dd_r);
      Program.Add_SAVE(q);

      // After the removal, s_haikei_pos points at the following entry. FormClosed, which Close
      // raises, resets it to -1.
      l.al_DISP.RemoveAt(sydaVia.Form_sydaVia.s_haikei_pos);

      sydaVia.Form_sydaVia.s_msg = "背景データを削除しました。";


      // Dependent data is rebuilt, the screen rectangle reset and the map redrawn, as after a
      // change.
      Program.Set_町内会データ設定();
      l.rect_画面 = new Program.RECT_L();
      sydaVia.Form_sydaVia.all_disp();
      Close();
    }
  }
}
