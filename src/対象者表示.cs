/*
 * Shows one stored record as a read-only window that stays on top. Load reads s_データ番号 and
 * s_location, which must be set before the form is shown. It finds the record in the shared list
 * held by Program.L and copies its fields into the designer's boxes. It turns stored codes into
 * names through the lookup lists and resolves each linked supporter number to that supporter's
 * name. Resize keeps the window from shrinking below its size at load, and FormClosed clears the
 * record's form_対象者表示 reference.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace sydaVia
   {
   public partial class 対象者表示 : Form
      {
      /// <summary>
      /// Data number of the record to show; Load resolves it to an index in s_l.al_DATA.
      /// </summary>
      public int s_データ番号 = -1;
      /// <summary>
      /// Load assigns the instance being loaded here.
      /// </summary>
      public static 対象者表示 s_Form_対象者表示;
      public Point s_location;

      /// <summary>
      /// Taken from the designer size during Load; Resize uses these as the smallest allowed width
      /// and height.
      /// </summary>
      public int sc_Width_Min;
      public int sc_Height_Min;

      /// <summary>
      /// The record being shown, taken from s_l.al_DATA in Load; FormClosed writes back to it.
      /// </summary>
      public Program.INP_DATA s_old;

      public 絵文字選択 s_絵文字選択;

      public string s_絵文字 = "";

      /// <summary>
      /// Load copies the emoji button's original font before any change, so it can be restored when
      /// no emoji is drawn in the user font.
      /// </summary>
      public Font s_絵文字_元フォント;

      /// <summary>
      /// Load sets this true when s_file is not empty; nothing shown here sets it back to false.
      /// </summary>
      public bool s_image;
      public string s_file;

      //--------------------------------------

      public 対象者表示()
         {
         InitializeComponent();

         }

      //--------------------------------

      private void 対象者表示_Load(object sender, EventArgs e)
         {
         int i;

         ArrayList wal = new ArrayList();

         Program.L s_l = Program.L.GetInstance();

         try
            {

            // Publishes this form's designer size in the shared state before anything else can
            // fail.
            s_l.s_対象者表示 = Size;

            s_Form_対象者表示 = this;

            TopMost = true;

            // Captured before any resize, so the designer size becomes the floor.
            sc_Width_Min = Width;
            sc_Height_Min = Height;

            //----------------
            Location = s_location;

            // 操作メニュー位置調整
            if(Location.Y < SystemInformation.FrameBorderSize.Height +
                            SystemInformation.CaptionHeight + 
                            s_l.s_size_メニューTS.Height)
               Location = new Point(Location.X,SystemInformation.FrameBorderSize.Height +
                                               SystemInformation.CaptionHeight + 
                                               s_l.s_size_メニューTS.Height);
            //---------------

            Text = s_l.st_対象者名称 + "表示";
            支援者L.Text = s_l.st_支援者名称;


            // Turns the data number into the record's position in al_DATA.
            i = Program.Get_入力データ位置_by_データ番号(s_データ番号);

            s_old = (Program.INP_DATA)s_l.al_DATA[i];

            s_絵文字_元フォント = new Font(絵文字B.Font.Name,絵文字B.Font.Size,絵文字B.Font.Style);

            //------------

            s_絵文字 = ((Program.TEXT)s_old.al_name[14]).VALUE;
            // In al_name, slot 13 holds a file name and slot 14 an emoji string; other slots are
            // read below.
            s_file = ((Program.TEXT)s_old.al_name[13]).VALUE;


            if(s_file != "")
               s_image = true;

            町内会TB.Text = s_l.処理町内会.町内会名;
            //------------
            住所TB.Text = ((Program.TEXT)s_old.al_name[1]).VALUE;

            氏名TB.Text = ((Program.TEXT)s_old.al_name[0]).VALUE;

            // b_和歴入力 picks the same format for both birth date and death date.
            if(s_l.b_和歴入力)
               {
               生年月日TB.Text = s_old.T2.和歴2;
               死亡日TB.Text = s_old.T4.和歴2;
               }
            else
               {
               生年月日TB.Text = s_old.T2.MOJI2;
               死亡日TB.Text = s_old.T4.MOJI2;
               }

            // Age comes from the birth date (T2) and death date (T4); the label stays empty when
            // T2.BYO is zero.
            float age = Program.満年齢計算(s_old.T2,s_old.T4);

            if(s_old.T2.BYO != 0)
               満年齢L.Text = "満" + Convert.ToString(age) + "歳";
            else
               満年齢L.Text = "";

            // A sex code that is not numeric throws, and the catch below stops the rest of Load.
            // Codes other than 0 and 1 leave the box empty.
            i = Convert.ToInt32(((Program.TEXT)s_old.al_name[2]).VALUE);

            switch(i)
               {
               case 0:
                  性別TB.Text = "男性";
                  break;
               case 1:
                  性別TB.Text = "女性";
                  break;
               }


            //世帯状況
            世帯状況TB.Text = "";

            string list = ((Program.TEXT)s_old.al_name[8]).VALUE;

            Program.Sep_Int_to_Array(list,wal);

            foreach(int list_id in wal)
               {
               foreach(Program.世帯状況 s in s_l.al_世帯状況)
                  {
                  if(list_id == s.区分)
                     {
                     if(世帯状況TB.Text != "")
                        世帯状況TB.Text += "　";

                     世帯状況TB.Text += s.世帯状況名;
                     break;
                     }
                  }
               }

            //歩行状況
            i = Convert.ToInt32(((Program.TEXT)s_old.al_name[9]).VALUE);
            // A single code; the box stays empty when no entry in al_歩行程度 has that 区分. The two
            // lookups below work the same way.
            歩行程度TB.Text = "";

            foreach(Program.歩行程度 hoko in s_l.al_歩行程度)
               {
               if(hoko.区分 == i)
                  {
                  歩行程度TB.Text = hoko.歩行程度名;
                  break;
                  }
               }

            //健康状態
            i = Convert.ToInt32(((Program.TEXT)s_old.al_name[10]).VALUE);
            健康状態TB.Text = "";

            foreach(Program.健康状態 kenko in s_l.al_健康状態)
               {
               if(kenko.区分 == i)
                  {
                  健康状態TB.Text = kenko.健康状態名;
                  break;
                  }
               }

            //介護認定
            i = Convert.ToInt32(((Program.TEXT)s_old.al_name[11]).VALUE);
            介護認定TB.Text = "";

            foreach(Program.介護認定 r in s_l.al_介護認定)
               {
               if(r.区分 == i)
                  {
                  介護認定TB.Text = r.介護認定名;
                  break;
                  }
               }

            //必要支援事項
            必要支援事項TB.Text = "";
            // Needed-support codes in slot 12 are joined the same way as the household list.
            list = ((Program.TEXT)s_old.al_name[12]).VALUE;
            Program.Sep_Int_to_Array(list,wal);

            foreach(int list_id in wal)
               {
               foreach(Program.必要支援事項 nyu in s_l.al_必要支援事項)
                  {
                  if(list_id == nyu.区分)
                     {
                     if(必要支援事項TB.Text != "")
                        必要支援事項TB.Text += "　";

                     必要支援事項TB.Text += nyu.必要支援事項名;
                     break;
                     }
                  }
               }



            電話番号TB.Text = ((Program.TEXT)s_old.al_name[3]).VALUE;
            携帯番号TB.Text = ((Program.TEXT)s_old.al_name[4]).VALUE;

            緯度L.Text = "緯度：" + s_old.IDO.MOJI;
            経度L.Text = "経度：" + s_old.KEIDO.MOJI;

            //--------
            IDL.Text = s_l.st_支援者ID;
            // IDL first shows the raw ID. It becomes "MEISYO(ID)" from the first al_ID entry whose
            // ID matches.
            for(i=0;i<s_l.al_ID.Count;i++)
               {
               Program.INP_MANAGE r = (Program.INP_MANAGE)s_l.al_ID[i];

               if(r.ID == s_l.st_支援者ID)
                  {
                  IDL.Text = r.MEISYO + "(" + r.ID + ")";
                  break;
                  }
               }

            //--------

            注記TB.Text = ((Program.TEXT)s_old.al_name[6]).VALUE;

            // 支援者ListBox
            list = ((Program.TEXT)s_old.al_name[7]).VALUE;
            Program.Sep_Int_to_Array(list,wal);

            支援者LB.Items.Clear();

            // Each supporter number is resolved to its own record, and that record's name slot (0)
            // is listed.
            foreach(int k in wal)
               {
               i = Program.Get_入力データ位置_by_データ番号(k);
               Program.INP_DATA sSupportData = (Program.INP_DATA)s_l.al_DATA[i];

               支援者LB.Items.Add(((Program.TEXT)sSupportData.al_name[0]).VALUE);
               }

            //-----------

            if(s_絵文字 == "" || s_l.st_userfont == "")
               {
               // The emoji is drawn at size 22 only when both the emoji and the user font are set.
               // Otherwise the button shows its label, and the saved font is restored only when a
               // user font exists.
               絵文字B.Text = "絵文字";

               if(s_l.st_userfont != "")
                  絵文字B.Font = new Font(s_絵文字_元フォント.Name,s_絵文字_元フォント.Size,s_絵文字_元フォント.Style);
               }
            else
               {
               絵文字B.Font = new Font(s_l.st_userfont,22,s_絵文字_元フォント.Style);
               絵文字B.Text = s_絵文字;
               }


            // Bit 4 of flag marks an icon. When that bit is set but there is no image, "？" is
            // shown.
            if((s_old.flag & 4) == 4)
               {
               if(s_old.icon.image == null)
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

            if(s_old.file_name != "")
               {
               画像B.Text = "";

               var extension = Path.GetExtension(s_old.file_name);

               // Path.GetExtension keeps the leading dot, so Substring(1) passes only the letters,
               // for example ".jpg" becomes "jpg". A name with no extension gives an empty string
               // here and is not an image.
               if(extension == "" || !Program.IS_画像拡張子(extension.Substring(1)))
                  {
                  // A non-image file gets a bitmap chosen from its extension; image files use the
                  // stored 44-pixel image instead.
                  Bitmap image = Program.SET_Extension_to_Image(s_old.file_name);

                  画像B.Image = image;
                  }
               else
                  画像B.Image = s_old.image_44;
               }
            else
               {
               画像B.Text = "画像";
               画像B.Image = null;
               }
            }
         catch(Exception ex)
            {
            // Shows the stack trace and message. Boxes filled before the failure keep their
            // values.
            MessageBox.Show("例外が発生しました。例外の発生源：" + ex.StackTrace + "\n" + "例外の内容：" + ex.Message,"エラー",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            }


         }

      //-------------------------------

      private void 対象者表示_Resize(object sender,EventArgs e)
         {
         // Snaps back to the captured floor. With a minimum width of 323, dragging to 200 sets the
         // width back to 323.
         if(Width < sc_Width_Min)
            Width = sc_Width_Min;

         if(Height < sc_Height_Min)
            Height = sc_Height_Min;
         }

      

      //----------------------------

      private void 対象者表示_FormClosed(object sender,FormClosedEventArgs e)
         {
         // Clears the record's reference to this form when the window closes.
         s_old.form_対象者表示 = null;
         }

      }
   }
