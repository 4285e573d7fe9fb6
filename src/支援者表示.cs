/*
 * Shows one stored support-person record read-only in a topmost window. The caller sets s_データ番号
 * (and s_location) before the form loads. Load then finds that record in the shared al_DATA list,
 * keeps it in s_old, and fills the text boxes, age label, category name, ID label, the list of
 * linked target people, and the emoji, icon and image buttons. On close the form clears the
 * record's form_支援者表示 field. Resize keeps the window from shrinking below the size it had at load.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace sydaVia
{
    public partial class 支援者表示 : Form
    {
        /// <summary>
        /// Minimum width and height, set in Load from the form's initial size and enforced in
        /// Resize.
        /// </summary>
        public int sc_Width_Min;
        public int sc_Height_Min;

        /// <summary>
        /// Data number of the record to display, -1 until the caller sets it. Load turns it into an
        /// al_DATA index through Get_入力データ位置_by_データ番号.
        /// </summary>
        public int s_データ番号 = -1;

        /// <summary>
        /// Holds the most recently loaded instance; each Load overwrites it.
        /// </summary>
        public static 支援者表示 s_Form_支援者表示;
        public Point s_location;
        public Program.INP_DATA s_old;
        public 絵文字選択 s_絵文字選択;
        public string s_絵文字 = "";
        /// <summary>
        /// Copy of the emoji button's starting font, kept so it can be restored when no emoji is
        /// shown.
        /// </summary>
        public Font s_絵文字_元フォント;
        public bool s_image;
        public string s_file;

        public 支援者表示()
        {
            InitializeComponent();
        }

        private void 支援者表示_Load(object sender, EventArgs e)
        {
            int index, xx;
            float nenrei;
            string sf;
            Bitmap myBitmap;
            ArrayList DoArray = new ArrayList();
            Program.L s_prog = Program.L.GetInstance();

            try
            {
                s_prog.s_支援者表示 = this.Size;
                s_Form_支援者表示 = this;

                //自分を最前面に
                TopMost = true;

                sc_Width_Min = this.Width;
                sc_Height_Min = this.Height;

                //フォームの位置を指定する
                this.Location = s_location;
                // Keeps the top edge below frame border plus caption plus menu strip height; X is
                // unchanged. For example, with 4 + 23 + 24, a requested Y of 30 becomes 51.
                if (this.Location.Y < (SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + s_prog.s_size_メニューTS.Height))
                {
                    this.Location = new Point(this.Location.X, (SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight + s_prog.s_size_メニューTS.Height));
                }


                this.Text = s_prog.st_支援者名称 + "表示";
                対象者L.Text = s_prog.st_対象者名称;

                index = Program.Get_入力データ位置_by_データ番号(s_データ番号);
                s_old = (Program.INP_DATA)s_prog.al_DATA[index];

                s_絵文字_元フォント = new Font(絵文字B.Font.Name, 絵文字B.Font.Size, 絵文字B.Font.Style);

                // The al_name slots read here are 0 name, 1 address, 2 sex code, 3 and 4 phones, 5
                // category code, 6 note, 7 linked data numbers, 13 file and 14 emoji.
                s_絵文字 = ((Program.TEXT)s_old.al_name[14]).VALUE;

                s_file = ((Program.TEXT)s_old.al_name[13]).VALUE;
                // s_image is only ever set to true here, never reset to false.
                if (s_file != "")
                {
                    s_image = true;
                }

                町内会TB.Text = s_prog.処理町内会.町内会名; ;

                住所TB.Text = ((Program.TEXT)s_old.al_name[1]).VALUE;
                氏名TB.Text = ((Program.TEXT)s_old.al_name[0]).VALUE;

                if (s_prog.b_和歴入力 == true)
                {
                    生年月日TB.Text = s_old.T2.和歴2;
                    死亡日TB.Text = s_old.T4.和歴2;
                }
                else
                {
                    生年月日TB.Text = s_old.T2.MOJI2;
                    死亡日TB.Text = s_old.T4.MOJI2;
                }

                //満年齢
                nenrei = Program.満年齢計算(s_old.T2, s_old.T4);

                // The age is shown only when T2.BYO is nonzero; otherwise the label is left empty.
                if (s_old.T2.BYO != 0)
                {
                    満年齢L.Text = "満" + Convert.ToString(nenrei) + "歳";
                }
                else
                {
                    満年齢L.Text = "";
                }

                // Convert.ToInt32 throws on empty or non-numeric text, which ends the loading at
                // the catch below. Codes other than 0 or 1 leave 性別TB blank.
                index = Convert.ToInt32(((Program.TEXT)s_old.al_name[2]).VALUE);

                switch (index)
                {
                    case 0: //男
                        性別TB.Text = "男性";
                        break;
                    case 1: //女
                        性別TB.Text = "女性";
                        break;
                }

                電話番号TB.Text = ((Program.TEXT)s_old.al_name[3]).VALUE;
                携帯番号TB.Text = ((Program.TEXT)s_old.al_name[4]).VALUE;

                index = Convert.ToInt32(((Program.TEXT)s_old.al_name[5]).VALUE);
                // The raw code is shown first and is replaced only if al_支援者区分 has a matching 区分.
                // For example, code 3 with no match stays "3".
                区分TB.Text = Convert.ToString(index);
                for (xx = 0; xx < (s_prog.al_支援者区分.Count); xx++)
                {
                    Program.支援者区分 s_cls = (Program.支援者区分)s_prog.al_支援者区分[xx];
                    if (index == s_cls.区分)
                    {
                        区分TB.Text = s_cls.支援者区分名;
                        break;
                    }
                }

                緯度L.Text = "緯度：" + s_old.IDO.MOJI;
                経度L.Text = "経度：" + s_old.KEIDO.MOJI;

                // Likewise, this shows the bare ID unless an al_ID entry with the same ID supplies
                // its MEISYO, as in "name(ID)".
                IDL.Text = s_prog.st_支援者ID;
                for (index = 0; index < s_prog.al_ID.Count; index++)
                {
                    Program.INP_MANAGE s_cls = (Program.INP_MANAGE)s_prog.al_ID[index];
                    if (s_cls.ID == s_prog.st_支援者ID)
                    {
                        IDL.Text = s_cls.MEISYO + "(" + s_cls.ID + ")";
                        break;
                    }
                }

                注記TB.Text = ((Program.TEXT)s_old.al_name[6]).VALUE;

                sf = ((Program.TEXT)s_old.al_name[7]).VALUE;
                // Field 7 is parsed into data numbers. Each number is resolved to its record, and
                // that record's name (slot 0) is listed.
                Program.Sep_Int_to_Array(sf, DoArray);
                対象者LB.Items.Clear();

                foreach (int AA in DoArray)
                {
                    index = Program.Get_入力データ位置_by_データ番号(AA);
                    Program.INP_DATA kai = (Program.INP_DATA)s_prog.al_DATA[index];
                    対象者LB.Items.Add(((Program.TEXT)kai.al_name[0]).VALUE);
                }

                // The emoji is drawn at size 22 in the user font only when both the emoji and the
                // user font name are non-empty.
                if (s_絵文字 == "" || s_prog.st_userfont == "")
                {
                    絵文字B.Text = "絵文字";
                    if (s_prog.st_userfont != "")
                    {
                        絵文字B.Font = new Font(s_絵文字_元フォント.Name, s_絵文字_元フォント.Size, s_絵文字_元フォント.Style); ;
                    }
                }
                else
                {
                    絵文字B.Font = new Font(s_prog.st_userfont, 22, s_絵文字_元フォント.Style);
                    絵文字B.Text = s_絵文字;
                }

                // Bit value 4 of flag selects the icon. With that bit set but no image, "？" is
                // shown.
                if ((s_old.flag & 4) == 4)
                {
                    if (s_old.icon.image == null)
                    {
                        アイコンB.Text = "？";
                        アイコンB.Image = null;
                    }
                    else
                    {
                        アイコンB.Text = "";
                        アイコンB.Image = s_old.icon.image_44;
                    }
                }
                else
                {
                    アイコンB.Text = "アイ\nコン";
                    アイコンB.Image = null;
                }

                if (s_old.file_name != "")
                {
                    画像B.Text = "";
                    sf = Path.GetExtension(s_old.file_name);
                    // Substring(1) drops the leading dot. A missing or non-image extension gets a
                    // picture built from the file name's extension; image files use the pre-made
                    // image_44.
                    if (sf == "" || Program.IS_画像拡張子(sf.Substring(1)) == false)
                    {
                        myBitmap = Program.SET_Extension_to_Image(s_old.file_name);
                        画像B.Image = myBitmap;
                    }
                    else
                    {
                        画像B.Image = s_old.image_44;
                    }

                }
                else
                {
                    画像B.Text = "画像";
                    画像B.Image = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the filling at that point. Fields already set stay as they
                // are, and the stack trace and message are shown.
                System.Windows.Forms.MessageBox.Show("例外が発生しました。" + "例外の発生源：" + ex.StackTrace + "\n" + "例外の内容：" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void 支援者表示_FormClosed(object sender, FormClosedEventArgs e)
        {
            s_old.form_支援者表示 = null;
        }

        private void 支援者表示_Resize(object sender, EventArgs e)
        {
            // Setting Width or Height here raises Resize again, but by then the size is already at
            // the minimum.
            if (this.Width < this.sc_Width_Min)
            {
                this.Width = this.sc_Width_Min;
            }
            if (this.Height < this.sc_Height_Min)
            {
                this.Height = this.sc_Height_Min;
            }

        }
    }
}
