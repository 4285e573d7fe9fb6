/*
 * Builds label fonts and on-screen text boxes for input records, and keeps per-group (町内会)
 * summaries and cross-reference lists in step with the record lists held by L.GetInstance().
 * X03_DATA_STORE parses one binary block into DISP_DATA records appended to al_DISP, and
 * Set_町内会データ設定 later reads al_DISP, al_DATA and the recovery queues to rebuild each group's
 * extent, highest data numbers and 対象者/支援者 lists from scratch. Set_対象支援関連 rewrites name field 7 of
 * linked input records through Change_INP_DATA and logs before/after copies in a recovery QUEUE.
 * The remaining methods measure text with Calc_Size to fill four-corner boxes, drop repeated
 * points and overwrite bytes in a file.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace sydaVia
{
	public static partial class Program
	{
		//フォントの大きさ設定
		public static Font Set_フォントアイコンサイズ( INP_DATA inp )
		{
			// -1 marks "no size derived"; every branch below tests i_sz == -1 to fall back to the
			// stored FONT_SIZE or the manager's size.
			float  i_sz = -1;
			// Returned unchanged when no branch assigns, e.g. empty data_class with det.alpha ==
			// -1.
			Font   ft   = new Font( "MS UI Gothic" , 8 , FontStyle.Regular );
			L l = L.GetInstance();

			if( inp.サイズ.al.Count > 0 )
			{
				// A size is derived only when サイズ has entries and its first flag is 0; INT[1] is
				// set to 1 before SET_FONT_SIZE receives the -1 start value.
				if( inp.サイズ.INT[0] == 0 )
				{
					inp.サイズ.INT[1] = 1;
					i_sz = SET_FONT_SIZE( i_sz , inp.サイズ , inp.サイズ.al );
				}
			}
			// With no data_class there is no INP_MANAGE lookup, so only det settings decide the
			// font.
			if( inp.data_class == "" )
			{
				if( inp.det.alpha != -1 )
				{
					// Base_size 1, or no derived size, keeps det.FONT_SIZE; otherwise the derived
					// i_sz wins.
					if( inp.det.Base_size ==1 || i_sz == -1  )
						ft = new Font( inp.det.FONT_NAME , inp.det.FONT_SIZE , inp.det.FONT_STYLE );
					else
						ft = new Font( inp.det.FONT_NAME , i_sz , inp.det.FONT_STYLE );
				}
			}
			else
			{
				//入力管理からP1フォント取り出し
				INP_MANAGE manage = (INP_MANAGE)l.al_ID[SET_INP_MANAGE_POS( inp.data_class )];
				// Manager SIZE flag 1 applies the same rule as the unclassed case and ignores the
				// manager's font.
				if( manage.SIZE.INT[0] == 1 )
				{
					if( inp.det.alpha != -1 )
					{
						if( inp.det.Base_size ==1 || i_sz == -1  )
							ft = new Font( inp.det.FONT_NAME , inp.det.FONT_SIZE , inp.det.FONT_STYLE );
						else
							ft = new Font( inp.det.FONT_NAME , i_sz , inp.det.FONT_STYLE );
					}
				}
				else
				{
					// alpha -1 hands back the manager's own Font object instead of building a new
					// one.
					if( inp.det.alpha == -1 )
						ft = manage.Font;
					else
					{
						// Here the det name and style are combined with the manager font's size.
						if( inp.det.Base_size == 1 || i_sz == -1 )
							ft = new Font(  inp.det.FONT_NAME , manage.Font.Size , inp.det.FONT_STYLE );
						else                                       
						{                                          
							// Only this branch clamps the derived size, so 0.5 becomes 1 before
							// the Font is built.
							if( i_sz < 1 )
								i_sz = 1;
							ft = new Font( inp.det.FONT_NAME , i_sz , inp.det.FONT_STYLE );
						}
					}
				}
			}
			return ft;
		}


		// 町内会対象者支援者の再構成 
		public static void Set_町内会データ設定()
		{
			int i, j;
			ITI p;
			QUEUE w;
			INP_MANAGE im;
			INP_DATA inp;
			町内会コード machi;

			L l = L.GetInstance();
			// 町内会範囲クリアー
			foreach( 町内会コード mini in l.al_町内会 )
			{
				// Range (0,0) means empty: the HIDARISITA_IDO == 0 tests below let the first point
				// seed it. Max numbers and member lists are cleared too, so repeated calls rebuild
				// rather than accumulate.
				mini.データ範囲.SET( 0L , 0L ); // 無
				mini.Max_背景データ番号 = 0;
				mini.Max_入力データ番号 = 0;
				mini.al_対象者.Clear();
				mini.al_支援者.Clear();
			}

			// Counts are rebuilt below from input records whose flag has bit 4 set.
			foreach( ICON icon in l.al_ICON )
				icon.データ数 = 0;

			// 座標再計算はしない 選択時を考えて

			// 背景データから町内会位置番号作成
			foreach( DISP_DATA disp in l.al_DISP )
			{
				// Every group whose コード equals the owner is updated, so duplicate codes each
				// receive the record.
				for( i = 0 ; i < l.al_町内会.Count ; i++ )
				{
					machi = (町内会コード)l.al_町内会[i];
					if( machi.コード == disp.オーナ )
					{
						p = new ITI( disp.KEIDO.BYO10000 , disp.IDO.BYO10000 ); // Min
						// The first point seeds the range through SET; the anchor and every al_pos
						// point are then passed to RECT.
						if( machi.データ範囲.HIDARISITA_IDO == 0L )
							machi.データ範囲.SET( p );
						machi.データ範囲.RECT( p );

						if( machi.Max_背景データ番号 < disp.データ番号 )
							machi.Max_背景データ番号 = disp.データ番号;

						foreach( ITI p2 in disp.al_pos )
							machi.データ範囲.RECT( p2 );
					}
				}
			}
			// 背景データ再構成あと 
			foreach( QUEUE qt in l.al_リカバリー )
			{
				// Recovery entries raise Max_背景データ番号 from both old and new snapshots but never
				// touch ranges or member lists.
				foreach( リカバリー re in qt.al )
				{
					if( re.背景_旧 != null )
					{
						for( i = 0 ; i < l.al_町内会.Count ; i++ )
						{
							machi = (町内会コード)l.al_町内会[i];
							if( machi.コード == re.背景_旧.オーナ )
							{
								if( machi.Max_背景データ番号 < re.背景_旧.データ番号 )
									machi.Max_背景データ番号 = re.背景_旧.データ番号;
							}
						}
					}
					if( re.背景_新 != null )
					{
						for( i = 0 ; i < l.al_町内会.Count ; i++ )
						{
							machi = (町内会コード)l.al_町内会[i];
							if( machi.コード == re.背景_新.オーナ )
							{
								if( machi.Max_背景データ番号 < re.背景_新.データ番号 )
									machi.Max_背景データ番号 = re.背景_新.データ番号;
							}
						}
					}
				}
			}
			
			// 入力データから町内会範囲番号作成
			foreach( INP_MANAGE man in l.al_ID )
			{
				// Per-manager A/B and C counters are zeroed before the recount in the loop below.
				man.i_AB = man.i_C = 0;
			}

			// j is kept because it is stored in each QUEUE as the record's position in al_DATA,
			// valid only until that list changes.
			for( j = 0 ; j < l.al_DATA.Count ; j++ )
			{
				inp = (INP_DATA)l.al_DATA[j];
				for( i = 0 ; i < l.al_町内会.Count ; i++ )
				{
					machi = (町内会コード)l.al_町内会[i];
					if( machi.コード == inp.オーナ )
					{
						p = new ITI( inp.KEIDO.BYO10000 , inp.IDO.BYO10000 ); // Min
						if( machi.データ範囲.HIDARISITA_IDO == 0L )
							machi.データ範囲.SET( p );
						machi.データ範囲.RECT( p );
						if( machi.Max_入力データ番号 < inp.データ番号 )
							machi.Max_入力データ番号 = inp.データ番号;

						foreach( ITI p2 in inp.al_pos )
							machi.データ範囲.RECT( p2 );

						// Records of the 対象者 or 支援者 class are listed under their owner group with
						// position and データ番号.
						if( inp.data_class == l.st_対象者ID )
						{
							w = new QUEUE();
							w.INT[0] = j; // 位置
							w.INT[1] = inp.データ番号;
							machi.al_対象者.Add( w );
						}
						if( inp.data_class == l.st_支援者ID )
						{
							// ここの情報は再利用しない 毎回データ番号で検索
							w = new QUEUE();
							w.INT[0] = j; // 位置
							w.INT[1] = inp.データ番号;
							machi.al_支援者.Add( w );
						}
					}
				}
				// A -1 position skips counting for classes with no manager.
				if( SET_INP_MANAGE_POS( inp.data_class ) != -1 )
				{
					im = (INP_MANAGE)l.al_ID[ SET_INP_MANAGE_POS( inp.data_class )];
					// al_attr[0] must exist; an empty value counts nowhere, a leading A or B adds
					// to i_AB, a leading C to i_C.
					if( ( (string)inp.al_attr[0] ).Length > 0 )
					{
						if( ((string)inp.al_attr[0]).Substring( 0 , 1 ) == "A" || ((string)inp.al_attr[0]).Substring( 0 , 1 ) == "B" )
							im.i_AB++;
						if( ((string)inp.al_attr[0]).Substring( 0 , 1 ) == "C" )
							im.i_C++;
					}
				}
				// Only the first ICON with the same no is counted, because of the break.
				if( ( inp.flag & 4 ) == 4 ) // アイコン-> 無しアイコン含め
				{
					foreach( ICON iv in l.al_ICON )
					{
						if( iv.no == inp.icon.no )
						{
							iv.データ数++;
							break;
						}
					}
				}
			}
			// 入力データ再構成あと 
			foreach( QUEUE qt in l.al_リカバリー )
			{
				// Same max update as for background data, applied to the input-number maximum.
				foreach( リカバリー re in qt.al )
				{
					if( re.入力_旧 != null )
					{
						for( i = 0 ; i < l.al_町内会.Count ; i++ )
						{
							machi = (町内会コード)l.al_町内会[i];
							if( machi.コード == re.入力_旧.オーナ )
							{
								if( machi.Max_入力データ番号 < re.入力_旧.データ番号 )
									machi.Max_入力データ番号 = re.入力_旧.データ番号;
							}
						}
					}
					if( re.入力_新 != null )
					{
						for( i = 0 ; i < l.al_町内会.Count ; i++ )
						{
							machi = (町内会コード)l.al_町内会[i];
							if( machi.コード == re.入力_新.オーナ )
							{
								if( machi.Max_入力データ番号 < re.入力_新.データ番号 )
									machi.Max_入力データ番号 = re.入力_新.データ番号;
							}
						}
					}
				}
			}

		}
		/********************************************************************/
		/* 対象支援者							                            */
		/********************************************************************/
		public static void Set_対象支援関連( 対象支援関連 win , QUEUE q )
		{
			int i , j , k;
			string st;
			ArrayList al = new ArrayList();
			INP_DATA inp;
			TEXT txt;
			L l = L.GetInstance();

			// Exceptions end in the message box below; changes already made stay in place.
			try
			{
				// old -
				ArrayList al_old = new ArrayList();
				// Old and new number lists are compared both ways. With old "3,5" and new "5,8",
				// record 3 loses win.元データ番号 from field 7, record 8 gains it and record 5 is
				// untouched.
				Sep_Int_to_Array( win.st_old , al_old );
				ArrayList al_new = new ArrayList();
				Sep_Int_to_Array( win.st_new , al_new );
				foreach( int no_old in al_old )
				{
					k = 0;
					foreach( int no in al_new )
					{
						if( no_old == no )
						{
							k = 1;
							break;
						}
					}
					if( k != 1 )
					{
						j = Get_入力データ位置_by_データ番号( no_old );
						inp = (INP_DATA)l.al_DATA[j];
						// The recovery entry joins q with its old copy before the change; 入力_新 is
						// filled only after Change_INP_DATA succeeds.
						リカバリー red = new リカバリー();
						red.区分 = 2; // 変更
						red.入力_旧 = new INP_DATA();
						red.入力_旧.copy( inp );
						q.al.Add( red );

						// Edits go to a copy; the stored record changes only through
						// Change_INP_DATA.
						INP_DATA inp2 = new INP_DATA();
						inp2.copy( inp );
						st = ((TEXT)inp2.al_name[7]).VALUE;
						Sep_Int_to_Array( st , al );
						if( al.Count > 0 )
						{
							// Walking backwards keeps RemoveAt from skipping entries, so every
							// occurrence is removed.
							for( i = al.Count - 1 ; i >= 0 ; i-- )
								if( (int)al[i] == win.元データ番号 )
									al.RemoveAt( i );
						}
						// Rejoins with commas, e.g. [2,9] gives "2,9".
						txt = new TEXT();
						foreach( int xx in al )
						{
							if( txt.VALUE != "" )
								txt.VALUE += ",";
							txt.VALUE += Convert.ToString( xx );
						}
						// Replacing at index 7 keeps the other name fields in their positions.
						inp2.al_name.RemoveAt( 7 );
						inp2.al_name.Insert( 7 , txt );
						// Stamp and length are refreshed because the field 7 text changed.
						inp2.update_date.MOJI = DateTime.Now.ToString( "G" );
						inp2.update_date.INP_DATE_CHECK();
						inp2.data_len = inp2.データ長();
						Change_INP_DATA( inp2 );
						// Change_INP_DATA reports through l.st_ERR; a non-empty value stops the
						// method, leaving earlier records already changed.
						if( l.st_ERR != "" )
						{
							MessageBox.Show( "対象支援関連変更処理がエラーです。" + l.st_ERR , "エラー" );
							return;
						}
						red.入力_新 = new INP_DATA();
						red.入力_新.copy( inp2 );
					}
				}
				foreach( int no_new in al_new )
				{
					k = 0;
					foreach( int no in al_old )
					{
						if( no == no_new )
						{
							k = 1;
							break;
						}
					}
					if( k != 1 )
					{
						j = Get_入力データ位置_by_データ番号( no_new );
						inp = (INP_DATA)l.al_DATA[j];
						リカバリー red = new リカバリー();
						red.区分 = 2; // 変更
						red.入力_旧 = new INP_DATA();
						red.入力_旧.copy( inp );
						q.al.Add( red );

						INP_DATA inp2 = new INP_DATA();
						inp2.copy( inp );
						st = ((TEXT)inp2.al_name[7]).VALUE;
						Sep_Int_to_Array( st , al );
						if( al.Count > 0 )
						{
							// A number already present is not added twice; the loop moves on to
							// the next new number.
							k = 0;
							foreach( int xx in al )
							{
								if( xx == win.元データ番号 )
								{
									k = 1;
									break;
								}
							}
							if( k == 1 )
								continue;
						}
						al.Add( win.元データ番号 );
						txt = new TEXT();
						foreach( int xx in al )
						{
							if( txt.VALUE != "" )
								txt.VALUE += ",";
							txt.VALUE += Convert.ToString( xx );
						}
						inp2.al_name.RemoveAt( 7 );
						inp2.al_name.Insert( 7 , txt );
						inp2.update_date.MOJI = DateTime.Now.ToString( "G" );
						inp2.update_date.INP_DATE_CHECK();
						inp2.data_len = inp2.データ長();
						Change_INP_DATA( inp2 );
						if( l.st_ERR != "" )
						{
							MessageBox.Show( "対象支援関連変更処理がエラーです。" + l.st_ERR , "エラー" );
							return;
						}
						red.入力_新 = new INP_DATA();
						red.入力_新.copy( inp2 );
					}
				}
			}
			catch( Exception e )
			{
				MessageBox.Show( "例外が発生しました。"
					+ "例外の発生源：" + e.StackTrace + "\n"
					+ "例外の内容："+ e.Message,
				"エラー", MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation );
			}
		}


		// 入力文字データ位置計算
		public static void Set_入力文字データ表示範囲( INP_DATA inp , Graphics g )
		{
			int i;
			int i_xs = 0, i_sx = 0;
			string st;
			ArrayList al = new ArrayList();
			Font font;
			QUEUE q = new QUEUE();
			L l = L.GetInstance();

			try
			{
				// No names means the method returns with 文字範囲 and rect untouched.
				if( inp.al_name.Count == 0 )
					return;
				INP_MANAGE manage = (INP_MANAGE)l.al_ID[SET_INP_MANAGE_POS( inp.data_class )];

				if( inp.det.alpha != -1 )
				{
					// A zero limit means no limit; outside the scale range the old 文字範囲 is kept.
					if( inp.det.min_scale != 0 && l.i_scale < inp.det.min_scale )
						return;
					if( inp.det.max_scale != 0 && l.i_scale > inp.det.max_scale )
						return;
					// The manager's size is used only when its SIZE flag is 0, Base_size is 0 and
					// it holds fonts.
					if( manage.SIZE.INT[0] == 0 && inp.det.Base_size == 0 && manage.al_FONT.Count > 0 )
					{
						font = new Font( inp.det.FONT_NAME , manage.Font.Size , inp.det.FONT_STYLE );
					}
					else
					{
						font = new Font( inp.det.FONT_NAME , inp.det.FONT_SIZE , inp.det.FONT_STYLE );
					}

					// One "Ｍ" gives a character cell; the vertical layout builds its box from that
					// cell alone.
					Calc_Size( g , "Ｍ" , font , ref q.TEXT , ref q.REAL , ref q.INT[0] );
					// Vertical: each line is a column. For one TEXT with lines of 3 and 5
					// characters in a 10×12 cell, i_sx = 2×10 + 2 = 22 and i_xs = 5×12 = 60.
					if( inp.det.DirectionVertical == 1 )
					{
						// Corners start half a cell left of kiten; offsets then make them
						// top-left, top-right, bottom-right, bottom-left.
						inp.文字範囲 = new Point[4];
						for( i = 0 ; i < 4 ; i++ )
							inp.文字範囲[i] = new Point( inp.kiten.X - (int)q.REAL.Width / 2 , inp.kiten.Y );

						foreach( TEXT txt in inp.al_name )
						{
							Sep_String( txt.VALUE , al );
							i_sx += ((int)q.REAL.Width) * al.Count;
							foreach( string txt2 in al )
							{
								if( i_xs < txt2.Length * (int)q.REAL.Height )
									i_xs = txt2.Length * (int)q.REAL.Height;
							}
							i_sx += 2; // 字間隔
						}

						inp.文字範囲[1].X += i_sx;
						inp.文字範囲[2].X += i_sx;
						inp.文字範囲[2].Y += i_xs;
						inp.文字範囲[3].Y += i_xs;

						// Each corner is turned about kiten by the negated RotateTransform.
						if( inp.det.RotateTransform != 0 )
						{
							for( i = 0 ; i < 4 ; i++ )
								Rotation_Points( inp.kiten , ref inp.文字範囲[i] , -inp.det.RotateTransform );
						}
					}
					else
					{
						// Horizontal: the box starts half a line above kiten, is as wide as the
						// widest line and as tall as all lines plus 2 per TEXT; empty lines are
						// measured as "Ｍ" so they keep their height.
						inp.文字範囲 = new Point[4];
						for( i = 0 ; i < 4 ; i++ )
							inp.文字範囲[i] = new Point( inp.kiten.X , inp.kiten.Y - (int)q.TEXT.Height / 2 );

						foreach( TEXT txt in inp.al_name )
						{
							Sep_String( txt.VALUE , al );
							foreach( string st2 in al )
							{
								st = st2;
								if( st == "" )
									st = "Ｍ";
								Calc_Size( g , st , font , ref q.TEXT , ref q.REAL , ref q.INT[0] );
								if( i_sx < (int)q.TEXT.Width )
									i_sx = (int)q.TEXT.Width;
								i_xs += (int)q.REAL.Height;
							}
							i_xs += 2; // 字間隔
						}

						inp.文字範囲[1].X += i_sx;
						inp.文字範囲[2].X += i_sx;
						inp.文字範囲[2].Y += i_xs;
						inp.文字範囲[3].Y += i_xs;

						if( inp.det.RotateTransform != 0 )
						{
							for( i = 0 ; i < 4 ; i++ )
								Rotation_Points( inp.kiten , ref inp.文字範囲[i] , -inp.det.RotateTransform );
						}
					}
				}
				else
				{
					Calc_Size( g , "Ｍ" , manage.Font , ref q.TEXT , ref q.REAL , ref q.INT[0] );
					inp.文字範囲 = new Point[4];
					for( i = 0 ; i < 4 ; i++ )
						inp.文字範囲[i] = new Point( inp.kiten.X , inp.kiten.Y - (int)q.TEXT.Height / 2 );
					// For stamps (w_attr starting with C) only the first TEXT is measured.
					if( inp.w_attr.Substring( 0 , 1 ) == "C" ) // スタンプ
					{
						TEXT txt = (TEXT)inp.al_name[0];
						Sep_String( txt.VALUE , al );
						foreach( string txt4 in al )
						{
							st = txt4;
							if( st == "" )
								st = "Ｍ";
							Calc_Size( g , st , manage.Font , ref q.TEXT , ref q.REAL , ref q.INT[0] );
							if( i_sx < (int)q.TEXT.Width )
								i_sx = (int)q.TEXT.Width;
							i_xs += (int)q.REAL.Height;
						}
						i_xs += 2; // 字間隔
					}
					else
					{
						foreach( TEXT txt in inp.al_name )
						{
							Sep_String( txt.VALUE , al );
							foreach( string txt2 in al )
							{
								st = txt2;
								if( st == "" )
									st = "Ｍ";
								Calc_Size( g , st , manage.Font , ref q.TEXT , ref q.REAL , ref q.INT[0] );
								if( i_sx < (int)q.TEXT.Width )
									i_sx = (int)q.TEXT.Width;
								i_xs += (int)q.REAL.Height;
							}
							i_xs += 2; // 字間隔
						}
					}
					inp.文字範囲[1].X += i_sx;
					inp.文字範囲[2].X += i_sx;
					inp.文字範囲[2].Y += i_xs;
					inp.文字範囲[3].Y += i_xs;
				}

				if( inp.文字範囲 == null )
					return;
				// Every corner is passed to DATA_HANI together with inp.rect.
				for( i = 0 ; i < 4 ; i++ )
					DATA_HANI( ref inp.rect , inp.文字範囲[i] );
			}
			catch( Exception e )
			{
				MessageBox.Show( "例外が発生しました。\n"
					+ "例外の発生源：" + e.StackTrace + "\n"
					+ "例外の内容："+ e.Message,
				"エラー", MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation );
			}
		}

		/// <summary>
		/// Boxes the text MOJI centred on kiten using the manager's font, with no line gap and no
		/// rotation; exceptions are not caught here.
		/// </summary>
		public static void Set_入力文字データ表示範囲( INP_DATA inp , Graphics g , string MOJI )
		{ // メトリック開始
			int i;
			int i_xs = 0, i_sx = 0;
			string st;
			ArrayList al = new ArrayList();
			QUEUE q = new QUEUE();
			L l = L.GetInstance();
			INP_MANAGE manage = (INP_MANAGE)l.al_ID[SET_INP_MANAGE_POS( inp.data_class )];

			Calc_Size( g , "Ｍ" , manage.Font , ref q.TEXT , ref q.REAL , ref q.INT[0] );
			inp.文字範囲 = new Point[4];

			Sep_String( MOJI , al );
			foreach( string txt in al )
			{
				st = txt;
				if( st == "" )
					st = "Ｍ";
				Calc_Size( g , st , manage.Font , ref q.TEXT , ref q.REAL , ref q.INT[0] );
				if( i_sx < (int)q.TEXT.Width )
					i_sx = (int)q.TEXT.Width;
				i_xs += (int)q.REAL.Height;
			}

			// Integer halves: a width of 41 gives corners at kiten ±20, while kiten_rect keeps the
			// full 41.
			inp.文字範囲[0].X = inp.kiten.X - i_sx / 2;
			inp.文字範囲[0].Y = inp.kiten.Y - i_xs / 2;

			inp.文字範囲[1].X = inp.kiten.X + i_sx / 2;
			inp.文字範囲[1].Y = inp.kiten.Y - i_xs / 2;
			inp.文字範囲[2].X = inp.kiten.X + i_sx / 2;
			inp.文字範囲[2].Y = inp.kiten.Y + i_xs / 2;
			inp.文字範囲[3].X = inp.kiten.X - i_sx / 2;
			inp.文字範囲[3].Y = inp.kiten.Y + i_xs / 2;
			inp.kiten_rect = new Rectangle( inp.文字範囲[0].X , inp.文字範囲[0].Y , i_sx , i_xs );

			for( i = 0 ; i < 4 ; i++ )
				DATA_HANI( ref inp.kiten_rect , inp.文字範囲[i] );
		}// メトリック終了

		/// <summary>
		/// Corners start at kiten itself, not centred; lines get no 2 px gap, no rotation is
		/// applied and no rect is updated.
		/// </summary>
		public static void Set_背景文字データ表示範囲( DISP_DATA disp , Graphics g , Font font )
		{
			int i;
			int i_xs = 0, i_sx = 0;
			string st;
			ArrayList al = new ArrayList();
			QUEUE q = new QUEUE();

			if( disp.al_name.Count == 0 )
				return;
			foreach( TEXT txt in disp.al_name )
			{
				Sep_String( txt.VALUE , al );
				foreach( string txt2 in al )
				{
					st = txt2;
					if( st == "" )
						st = "Ｍ";
					Calc_Size( g , st , font , ref q.TEXT , ref q.REAL , ref q.INT[0] );
					if( i_sx < (int)q.TEXT.Width )
						i_sx = (int)q.TEXT.Width;
					i_xs += (int)q.REAL.Height;
				}
			}

			disp.文字範囲 = new Point[4];
			for( i = 0 ; i < 4 ; i++ )
				disp.文字範囲[i] = new Point( disp.kiten.X , disp.kiten.Y );
			disp.文字範囲[1].X += i_sx;
			disp.文字範囲[2].X += i_sx;
			disp.文字範囲[2].Y += i_xs;
			disp.文字範囲[3].Y += i_xs;
		}

		/// <summary>
		/// Keeps the first point and each point that differs from the one before it:
		/// (1,1),(1,1),(2,3),(2,3),(1,1) gives (1,1),(2,3),(1,1). Repeats that are not adjacent
		/// stay, and an empty array throws at apt[0].
		/// </summary>
		public static Point[] THINS_OUT( Point[] apt )
		{
			int i;
			int retsu = 1;
			for( i = 1 ; i < apt.Length ; i++ )
			{
				if( apt[i - 1].X != apt[i].X || apt[i - 1].Y != apt[i].Y )
					retsu++;
			}
			Point[] ret = new Point[retsu];
			ret[0] = new Point( apt[0].X , apt[0].Y );
			retsu = 0;
			for( i = 1 ; i < apt.Length ; i++ )
			{
				if( apt[i - 1].X != apt[i].X || apt[i - 1].Y != apt[i].Y )
				{
					retsu++;
					ret[retsu] = new Point( apt[i].X , apt[i].Y );
				}
			}
			return ret;
		}


		/// <summary>
		/// The file must already exist for FileMode.Open; wb.Length bytes are overwritten from pos,
		/// extending the file if they run past its end.
		/// </summary>
		public static void UPDATE_DATA( string file , long pos , byte[] wb )
		{
			FileStream fs = new FileStream( file , FileMode.Open , FileAccess.Write );
			BinaryWriter writer = new BinaryWriter( fs );
			fs.Seek( pos , SeekOrigin.Begin );
			writer.Write( wb );
			writer.Close();
			fs.Close();
		}

		/// <summary>
		/// Header fields are read as (offset, width) from offset 1 to 30; the X03_STORE is added
		/// before its records are parsed.
		/// </summary>
		public static void X03_DATA_STORE( int manage_pos , byte[] b )
		{ // 座標-> 取り込んでおく こちらの方が速い
			int i;
			string st = "";
			long idx , idx2;
			int pos = 0;
			byte[] tmp;
			X03_STORE store = new X03_STORE();
			L l = L.GetInstance();
			try
			{
				store.POS = manage_pos;
				store.SECTOR_NO = (int)GET_L( b , 1 , 3 );
				store.SECTOR_CNT = (int)GET_L( b , 4 , 2 );
				store.HIDARISITA_IDO = GET_L( b , 6 , 5 );
				store.HIDARISITA_KEIDO = GET_L( b , 11 , 5 );
				store.MIGIUE_IDO = GET_L( b , 16 , 5 );
				store.MIGIUE_KEIDO = GET_L( b , 21 , 5 );
				store.DATA_LEN = GET_L( b , 26 , 5 );
				l.al_03_STORE.Add( store );

				idx = (long)store.DATA_LEN;
				pos = 31;
				// Records start at offset 31 and repeat while pos < DATA_LEN, each advancing pos
				// by its own data_len.
				while( pos < idx )
				{  // データ
					DISP_DATA d = new DISP_DATA();
					d.manage_pos = manage_pos;
					d.pos = pos;

					// Record layout: length 5, owner 4, number 3, IDO 5, KEIDO 5, kiten_oiban 1,
					// flag 1.
					d.data_len = GET_L( b , pos , 5 );
					d.オーナ = (int)GET_L( b , pos + 5 , 4 );
					d.データ番号 = (int)GET_L( b , pos + 9 , 3 );

					d.IDO.BYO10000 = GET_L( b , pos + 12 , 5 );
					d.IDO.BYO_TO_DO();
					d.hani.HIDARISITA_IDO = d.hani.MIGIUE_IDO = d.IDO.BYO10000;
					d.KEIDO.BYO10000 = GET_L( b , pos + 17 , 5 );
					d.KEIDO.BYO_TO_DO();
					d.hani.HIDARISITA_KEIDO = d.hani.MIGIUE_KEIDO = d.KEIDO.BYO10000;

					d.kiten_oiban = (ushort)GET_L( b , pos + 22 , 1 );
					d.flag = (ushort)GET_L( b , pos + 23 , 1 );
					i = pos + 24;
					// Four 5-byte times follow only when flag bit 1 is set, and each one widens
					// l.MIN_BYO/MAX_BYO through DATE_HANI.
					if( ( d.flag & 1 ) == 1 ) // 日付有り
					{
						d.T1.BYO = GET_L( b , i , 5 );
						d.T1.TO_DATE_TIME();
						DATE_HANI( d.T1.BYO , ref l.MIN_BYO , ref l.MAX_BYO );

						d.T2.BYO = GET_L( b , i + 5 , 5 );
						d.T2.TO_DATE_TIME();
						DATE_HANI( d.T2.BYO , ref l.MIN_BYO , ref l.MAX_BYO );

						d.T3.BYO = GET_L( b , i + 10 , 5 );
						d.T3.TO_DATE_TIME();
						DATE_HANI( d.T3.BYO , ref l.MIN_BYO , ref l.MAX_BYO );

						d.T4.BYO = GET_L( b , i + 15 , 5 );
						d.T4.TO_DATE_TIME();
						DATE_HANI( d.T4.BYO , ref l.MIN_BYO , ref l.MAX_BYO );

						i += 20;
					}
					// 4 bytes decoded as UTF-16 give a two-character class; attributes are 4 bytes
					// each after a 1-byte count.
					tmp = GET_C( b , i , 4 );
					d.data_class = Encoding.Unicode.GetString( tmp );
					d.attr_cnt = (ushort)GET_L( b , i + 4 , 1 );
					i += 5;
					for( int j = 0 ; j < d.attr_cnt ; j++ )
					{
						tmp = GET_C( b , i , 4 );
						st = Encoding.Unicode.GetString( tmp );
						d.al_attr.Add( st );
						i += 4;
					}

					d.name_cnt = (uint)GET_L( b , i , 3 );
					i += 3;
					for( int j = 0 ; j < d.name_cnt ; j++ )
					{
						TEXT t = new TEXT();
						t.NO = j + 1;
						// Each name is a 3-byte byte length followed by that many bytes.
						idx2 = GET_L( b , i , 3 );
						tmp = GET_C( b , i + 3 , (int)idx2 );
						t.VALUE = Encoding.Unicode.GetString( tmp );
						d.al_name.Add( t );
						i += 3 + (int)idx2;
					}

					d.pos_cnt = (uint)GET_L( b , i , 3 );
					i += 3;
					// Points advance by 対象変位 each; every point also widens hani, which starts at
					// the anchor.
					for( int j = 0 ; j < d.pos_cnt ; j++ )
					{
						ITI pt = new ITI();
						pt.ido = GET_L( b , i , 5 );
						pt.keido = GET_L( b , i + 5 , 5 );
						d.hani.RECT( pt );
						d.al_pos.Add( pt );
						i += 対象変位;
					}

					d.create_date.BYO = GET_L( b , i , 5 );
					i += 5;
					d.create_date.TO_DATE_TIME();
					d.update_date.BYO = GET_L( b , i , 5 );
					i += 5;
					d.update_date.TO_DATE_TIME();
					l.al_DISP.Add( d );
					// Set only once, from the first record holding points: its data_len minus
					// points × 対象変位.
					if( l.i_X03_pos外長 == -1 )
					{
						if( d.al_pos.Count > 0 )
							l.i_X03_pos外長 = (int)d.data_len - d.al_pos.Count * 対象変位;
					}
					pos += (int)d.data_len;
				}
			} // try
			catch( Exception e )
			{
				// Errors are stored in l.st_ERR, prefixed with l.s004; records parsed before the
				// failure stay in al_DISP.
				l.st_ERR = l.s004 + e;
			}
		}
	}
}
