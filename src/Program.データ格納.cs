/*
 * Holds shared helpers of the partial Program class. X05_DATA_STORE parses one byte record into a
 * header object and a run of data entries. Both go into lists on the object returned by
 * L.GetInstance(), and failures are reported through its st_ERR string. BIT_MAP finds runs of 0
 * bits in a byte array and sets or clears a bit range. COORDINATE converts between a whole count
 * of 1/10000 seconds and degree, minute and second fields. The remaining static methods cover file
 * code page guessing, fractional age between two dates, resolving a "."-prefixed path, the foot of
 * a perpendicular on a segment, space removal and finding the newest EXCEL process.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace sydaVia
{
	public static partial class Program
	{
		/// <summary>
		/// Header fields are read from fixed offsets 1 to 30. Entries follow from offset 31, and
		/// the first field of each entry gives that entry's total length. The method can end early
		/// in three ways: a zero entry length, a Cancel answer in a file warning, or any exception.
		/// In each case the entries already added stay in l.al_DATA.
		/// </summary>
		public static void X05_DATA_STORE( int manage_pos , byte[] b )
		{
			L			           l    = L.GetInstance();
			int				       BEGIN_POS;
			int				       DATA_END;
			long			       END_POS;
			long			       len_ws;
			byte[]			    ws;
			short			      flag;
			string				st_tmp = "";

			try {
				X05_STORE      store  = new X05_STORE();

				store.POS       = manage_pos;
				// Each GET_L call's offset is the previous offset plus the previous width (1+3=4,
				// 4+2=6, ... 26+5=31), so the header fields sit back to back.
				store.SECTOR_NO = ( int  ) GET_L( b ,  1 ,  3 );
				store.SECTOR_CNT= ( int  ) GET_L( b ,  4 ,  2 );
				store.HIDARISITA_IDO  = GET_L( b ,  6 ,  5 );
				store.HIDARISITA_KEIDO= GET_L( b , 11 ,  5 );
				store.MIGIUE_IDO      = GET_L( b , 16 ,  5 );
				store.MIGIUE_KEIDO    = GET_L( b , 21 ,  5 );
				store.DATA_LEN  = GET_L( b , 26 ,  5 );
				// The header is added before any entry is parsed, so it is listed even when
				// parsing stops early.
				l.al_05_STORE.Add( store );
				
				if( store.DATA_LEN == 0 ) return;
				
				END_POS   = store.DATA_LEN;

				// DATA_LEN counts from the start of b, header included, because the cursor starts
				// at 31 and is compared with it directly.
				for( BEGIN_POS = 31 ; BEGIN_POS < END_POS ; )
				{
					INP_DATA	inp        = new INP_DATA();

					inp.manage_pos   = manage_pos;
					inp.pos          = BEGIN_POS;
					inp.data_len     = GET_L( b , BEGIN_POS ,  5 );

					// A zero length would never move BEGIN_POS, so the method returns instead,
					// which also skips the length repair after the loop.
					if( inp.data_len == 0 ) return;

					inp.オーナ     = ( int ) GET_L( b , BEGIN_POS +  5 ,  4 );  
					inp.データ番号 = ( int ) GET_L( b , BEGIN_POS +  9 ,  3 );
					inp.IDO.BYO10000     = GET_L( b , BEGIN_POS + 12 ,  5 );  
					inp.IDO.BYO_TO_DO();
					inp.KEIDO.BYO10000   = GET_L( b , BEGIN_POS + 17 ,  5 );
					inp.KEIDO.BYO_TO_DO();
					// The range is seeded with the entry's own point, keido first and ido second;
					// RECT is then called with each listed point below.
					inp.hani.SET( new ITI( inp.KEIDO.BYO10000 , inp.IDO.BYO10000 ) );

					inp.kiten_oiban = ( ushort ) GET_L( b , BEGIN_POS + 22 ,  1 );  
					inp.flag        = ( ushort ) GET_L( b , BEGIN_POS + 23 ,  1 );

					// The fixed part is 24 wide (5+4+3+5+5+1+1). From here DATA_END is a running
					// cursor, and each optional block advances it, so reads must keep the record's
					// field order.
					DATA_END = BEGIN_POS + 24;

					// Bit 0x1 adds four 5-wide times, 20 in all. Each time is also passed to
					// DATE_HANI with l.MIN_BYO and l.MAX_BYO by reference.
					if( ( inp.flag & 0x1 ) == 0x1 )
					{
						inp.T1.BYO   = GET_L( b , DATA_END +  0 ,  5 );
						inp.T1.TO_DATE_TIME();
						DATE_HANI(  inp.T1.BYO , ref l.MIN_BYO , ref l.MAX_BYO );
						inp.T2.BYO   = GET_L( b , DATA_END +  5 ,  5 );
						inp.T2.TO_DATE_TIME();
						DATE_HANI(  inp.T2.BYO , ref l.MIN_BYO , ref l.MAX_BYO );
						inp.T3.BYO   = GET_L( b , DATA_END + 10 ,  5 );
						inp.T3.TO_DATE_TIME();
						DATE_HANI(  inp.T3.BYO , ref l.MIN_BYO , ref l.MAX_BYO );
						inp.T4.BYO   = GET_L( b , DATA_END + 15 ,  5 );
						inp.T4.TO_DATE_TIME();
						DATE_HANI(  inp.T4.BYO , ref l.MIN_BYO , ref l.MAX_BYO );
						DATA_END += 20;
					}
					ws = GET_C( b , DATA_END , 4 );
					// Encoding.Unicode is UTF-16 little-endian, so the 4 bytes give a
					// two-character class code.
					inp.data_class    = Encoding.Unicode.GetString( ws );
					inp.attr_cnt      = ( ushort ) GET_L( b , DATA_END +  4 ,  1 );
					DATA_END += 5;
					
					// Each attribute is also 4 bytes, or two characters. The first one is kept
					// separately in w_attr.
					for( int x = 0 ; x < inp.attr_cnt ; x++ )
					{
						ws = GET_C( b , DATA_END , 4 );
						string st_attr =  Encoding.Unicode.GetString( ws );
						if( x == 0 ) inp.w_attr = st_attr;
						inp.al_attr.Add( st_attr );
						DATA_END += 4;
					}
					inp.name_cnt      = ( uint ) GET_L( b , DATA_END +  0 ,  3 );
					DATA_END += 3;

					// Each name has a 3-wide length prefix holding its byte count, so a prefix of
					// 6 yields three characters and moves the cursor 9. Names are numbered from 1.
					for( int x = 0 ; x < ( int ) inp.name_cnt ; x++ )
					{
						TEXT	  	  new_name = new TEXT();
						new_name.NO = x + 1;
						len_ws      = GET_L( b , DATA_END +  0 ,  3 );
						ws          = GET_C( b , DATA_END +  3 ,  ( int ) len_ws );
						new_name.VALUE = Encoding.Unicode.GetString( ws );
						inp.al_name.Add( new_name );
						DATA_END += 3 + ( int ) len_ws;
					}
					inp.pos_cnt       = ( uint ) GET_L( b , DATA_END +  0 ,  3 );
					DATA_END += 3;
					// Each point is 10 wide: ido first, then keido.
					for( int x = 0 ; x < ( int ) inp.pos_cnt ; x++ )
					{
						ITI	  	  new_pos = new ITI();
						new_pos.ido    = GET_L( b , DATA_END +  0 ,  5 );
						new_pos.keido  = GET_L( b , DATA_END +  5 ,  5 );
						inp.hani.RECT( new_pos );
						inp.al_pos.Add( new_pos );
						DATA_END += 10;
					}

					// Bit 0x4 adds a 12-wide icon block: number 2, display size 2, minimum scale
					// 4, maximum scale 4.
					if( ( inp.flag & 0x4 ) == 0x4 )
					{
						inp.icon.no        = ( int ) GET_L( b , DATA_END ,  2 );
						DATA_END += 2;
						inp.icon.disp_size = ( int ) GET_L( b , DATA_END ,  2 );
						DATA_END += 2;
						inp.icon.min_scale = ( int ) GET_L( b , DATA_END ,  4 );
						DATA_END += 4;
						inp.icon.max_scale = ( int ) GET_L( b , DATA_END ,  4 );
						DATA_END += 4;

						// The scan stops at the first icon whose number is larger, so a match is
						// only found if l.al_ICON is in ascending number order. A match copies the
						// icon's file and image fields and increments that icon's データ数.
						foreach( ICON wicon in l.al_ICON )
						{
							if( wicon.no > inp.icon.no ) break;
							if( wicon.no == inp.icon.no )
							{
								inp.icon.FileName = wicon.FileName;
								inp.icon.Full_Path = wicon.Full_Path;
								inp.icon.Path = wicon.Path;
								inp.icon.NAME = wicon.NAME;
								inp.icon.image = wicon.image;
								inp.icon.image_44 = wicon.image_44;
								wicon.データ数++;
								break;
							}
						}
						// FileName still null means no icon matched. The number is added to
						// l.al_アイコンエラー before the box is shown, so each missing number is reported
						// once.
						if( inp.icon.FileName == null )
						{
							bool		find_flag = false;
							foreach( int wi in l.al_アイコンエラー )
							{
								if( wi == inp.icon.no ) { find_flag = true; break; }
							}
							if( find_flag == false )
							{
								l.al_アイコンエラー.Add( inp.icon.no );
								MessageBox.Show( "アイコンNO(" + Convert.ToString( inp.icon.no ) + ")が設定されていません。" , "警告" );
							}
						}
					}
					// Bit 0x8 adds a text style block. Its fixed fields total 25 bytes, plus the
					// font name and style text, each behind a 2-wide byte length. The style text
					// is handed to set_font_style.
					if( ( inp.flag & 0x8 ) == 0x8 )
					{
						inp.det.alpha           = ( Int16 )   GET_L( b , DATA_END , 2 );  DATA_END += 2;
						inp.det.red             = ( Int16 )   GET_L( b , DATA_END , 2 );  DATA_END += 2;
						inp.det.green           = ( Int16 )   GET_L( b , DATA_END , 2 );  DATA_END += 2;
						inp.det.blue            = ( Int16 )   GET_L( b , DATA_END , 2 );  DATA_END += 2;
						len_ws                  = GET_L( b , DATA_END , 2 );
						ws                      = GET_C( b , DATA_END + 2 , ( int ) len_ws );
						inp.det.FONT_NAME       = Encoding.Unicode.GetString( ws );
						DATA_END               += 2 + ( int ) len_ws;
						len_ws                  = GET_L( b , DATA_END , 2 );
						ws                      = GET_C( b , DATA_END + 2 , ( int ) len_ws );
						string wst              = Encoding.Unicode.GetString( ws );
						set_font_style( ref inp.det.FONT_STYLE , wst );
						DATA_END               += 2 + ( int ) len_ws;
						inp.det.FONT_SIZE       = ( Int16 )   GET_L( b , DATA_END , 2 );  DATA_END += 2;
						flag                    = ( Int16 )   GET_L( b , DATA_END , 1 );
						// The two flag bits only ever set these fields to 1; clear bits leave
						// whatever value det already had.
						if( ( flag & 0x01 ) == 0x01 ) inp.det.DirectionVertical = 1;
						if( ( flag & 0x02 ) == 0x02 ) inp.det.Base_size         = 1;
						DATA_END++;
						inp.det.RotateTransform = ( Int16 )   GET_L( b , DATA_END , 2 );  DATA_END += 2;
						inp.det.min_scale       = ( int )   GET_L( b , DATA_END , 4 );  DATA_END += 4;
						inp.det.max_scale       = ( int )   GET_L( b , DATA_END , 4 );  DATA_END += 4;
					}
					// Bit 0x10 adds a 1-wide flag stored as 0 or 1 in サイズ.INT[0], then a 2-wide
					// count of 8-byte pairs of 4-wide integers.
					if( ( inp.flag & 0x10 ) == 0x10 )
					{
						flag                  = ( Int16 )   GET_L( b , DATA_END , 1 );
						if( ( flag & 0x01 ) == 0x01 ) inp.サイズ.INT[0] = 1;
						else                          inp.サイズ.INT[0] = 0;
						DATA_END++;
						int  size_cnt = ( int ) GET_L( b , DATA_END , 2 );  DATA_END += 2;
						for( int x = 0 ; x < size_cnt ; x++ )
						{
							QUEUE  queue = new QUEUE();
							queue.INT[0] = ( int ) GET_L( b , DATA_END + 0 , 4 );
							queue.INT[1] = ( int ) GET_L( b , DATA_END + 4 , 4 );
							DATA_END += 8;
							inp.サイズ.al.Add( queue );
						}
					}
					// The creation and update dates are always present, after all the optional
					// blocks.
					inp.create_date.BYO   = GET_L( b , DATA_END +  0 ,  5 );
					DATA_END  += 5;
					inp.create_date.TO_DATE_TIME();
					inp.update_date.BYO   = GET_L( b , DATA_END +  0 ,  5 );
					DATA_END  += 5;
					inp.update_date.TO_DATE_TIME();
					st_tmp = inp.file_name = "";
					if( inp.attr_cnt > 0 )
					{
						// With a first attribute of "B1", the first name is resolved as a file. A
						// name without a backslash is matched against l.al_Files; any other name
						// is checked with File.Exists. If the entry has no names, al_name[0]
						// throws, and the catch below ends the parse.
						if( ( string ) inp.al_attr[ 0 ] == "B1" )
						{
							TEXT	     	  new_name  = ( TEXT ) inp.al_name[ 0 ];
							int					       c = new_name.VALUE.IndexOf( @"\" ); 
							if( c == -1 )
							{
								// For each warning here, OK continues with file_name left empty.
								// Cancel sets st_ERR and returns before this entry is added.
								if( l.al_DIRECTORY.Count == 0 )
								{
									DialogResult		x;
									x = MessageBox.Show( "相対指定の為のディレクトリィが設定されていません(" + new_name.VALUE + ")" , "警告" , MessageBoxButtons.OKCancel , MessageBoxIcon.Exclamation );
									if( x == DialogResult.Cancel )
									{
										l.st_ERR = "中止要求されました。";
										return;
									}
								}
								if( l.al_Files.Count == 0 )
								{
									DialogResult		x;
									x = MessageBox.Show( "相対指定のファイルが存在しません(" +new_name.VALUE + ")" , "警告" , MessageBoxButtons.OKCancel , MessageBoxIcon.Exclamation );
									if( x == DialogResult.Cancel )
									{
										l.st_ERR = "中止要求されました。";
										return;
									}
								}
								else
								{
									// The name comparison ignores case, and the first match
									// supplies Full_Path. A duplicate is seen only if it is the
									// very next list element with exactly the same FileName.
									// Duplicates ending in ".exe" are accepted without a prompt.
									for( int x = 0 ; x < l.al_Files.Count ; x++ )
									{
										FILE	wfile = ( FILE ) l.al_Files[ x ];
										if( wfile.FileName.ToLower() == new_name.VALUE.ToLower() )
										{
											inp.file_name = wfile.Full_Path;
											if( ( x + 1 ) == l.al_Files.Count ) break;
											FILE	wfile2 = ( FILE ) l.al_Files[ x + 1 ];
											if( wfile.FileName == wfile2.FileName )
											{
												if( Path.GetExtension( wfile.FileName ) == ".exe" ) break;
												DialogResult		k;
												k = MessageBox.Show( "相対指定のファイル(" + new_name.VALUE + "が複数存在します。" , "警告" , MessageBoxButtons.OKCancel , MessageBoxIcon.Exclamation );
												if( k == DialogResult.Cancel )
												{
													l.st_ERR = "中止要求されました。";
													return;
												}
											}
											break;
										}
										// This is reached only on the last element without a
										// match. For example, with three files and no match, the
										// warning shows at x = 2.
										if( x + 1 == l.al_Files.Count )
										{
											DialogResult		k;
											k = MessageBox.Show( "相対指定のファイルが存在しません(" +new_name.VALUE + ")" , "警告" , MessageBoxButtons.OKCancel , MessageBoxIcon.Exclamation );
											if( k == DialogResult.Cancel )
											{
												l.st_ERR = "中止要求されました。";
												return;
											}
										}
									}
								}
							}
							else
							{
								if( File.Exists( new_name.VALUE ) ) inp.file_name = new_name.VALUE;
								else
								{
									DialogResult		x;
									x = MessageBox.Show( "絶対指定のファイルが存在しません(" +new_name.VALUE + ")" , "警告" , MessageBoxButtons.OKCancel , MessageBoxIcon.Exclamation );
									if( x == DialogResult.Cancel )
									{
										l.st_ERR = "中止要求されました。";
										return;
									}
								}
							}
						}
					}
					// Entries reach the list only after every warning has been answered with OK.
					l.al_DATA.Add( inp );
					// The cursor moves by the declared length, not by DATA_END, so any bytes left
					// unparsed inside an entry are skipped.
					BEGIN_POS += ( int ) inp.data_len;
				}
				// After the loop BEGIN_POS is at least DATA_LEN. If the last entry overshoots, for
				// example DATA_LEN 100 with entries ending at 105, DATA_LEN is rewritten to 105
				// after a warning.
				if( store.DATA_LEN != BEGIN_POS )
				{
					MessageBox.Show( "全体長さを修復します。" + st_tmp , "警告" );
					store.DATA_LEN = BEGIN_POS;
				}
			}
			catch( Exception ex )
			{
				// Any exception, including a read past the data, ends parsing, and the text goes
				// into st_ERR after s004.
				l.st_ERR = l.s004 + ex;
			}
		}
    	/// <summary>
    	/// Bit position p within a byte is the mask 1 &lt;&lt; (7 - p), so position 0 is the
    	/// highest bit. A range runs from BIT_BEGIN/BIT_BEGIN_POS to BIT_END/BIT_END_POS inclusive.
    	/// </summary>
    	public class BIT_MAP
    	{
			public  int	     BIT_BEGIN;          // ビットマップの開始位置（番地単位）
			public  int	     BIT_BEGIN_POS;      // ビットマップの開始位置（ビット単位）
			public  int      BIT_END;            // ビットマップの終了位置（番地単位）
			public  int	     BIT_END_POS;	     // ビットマップの終了位置（ビット単位）
			public  int	     BIT_CNT;	         // 立てるビットマップ数
    	    /// <summary>
    	    /// Holds the EMPTY runs found by EMPTY_SET: COUNT is the byte index where a run starts,
    	    /// POSITION the bit position, LEN the length in bits.
    	    /// </summary>
    	    public  ArrayList  al = new ArrayList();
			
			/// <summary>
			/// Bytes equal to 0xff are skipped. In any other byte, leading 1 bits are stripped
			/// until the first 0 bit, then 0 bits are counted, continuing through later bytes.
			/// Scanning stops once a run reaches 0x7fff bits or the data ends.
			/// </summary>
			public void EMPTY_SET( byte[] b )
			{
				int				 i;
				int				 j;
				int				 k;
				int				 m;
				int				 z;
				int				 n;
				int				 x;
				int				 tmp;
				int				 n0 = 0;

				al.Clear();                // arrayリストのクリア
				int			  l = ( int ) b.Length;

				for( i = 0 ; i < l ; )
				{
					if( n0 == 0 ) n = ( int ) b[ i ];
					else          n = n0;
					n0 = 0;
					// A remainder carried in n0 can also reach 0xff; it is then skipped the same
					// way and the next byte is read.
					if( n == 0xff ) { i++; continue; }

					// Example: 0xC5 (11000101) loses 128 and 64, leaving 5, with j = 2. The next
					// loop counts positions 2, 3 and 4 as zero, so the run starts at position 2
					// with a length of 3.
					for( j = 0 ; j < 8 ; j++ )
					{
						if( n < ( 1 << ( 7 - j ) ) ) break;
						n -= ( 1 << ( 7 - j ) );
					}
					m     = i;
					z     = j;
					k     = 1;
					// A first zero in position 7 already fills the byte, so counting restarts at
					// position 0 of the next byte.
					if( j == 7 )
					{
						i++;
						if( i < l ) { n = ( int ) b[ i ]; j = -1; }
					}
					j++;
					for( ; j < 8 ; j++ )
					{
						if( n >= ( 1 << ( 7 - j ) ) ) break;
						k++;
						// On reaching the end of a byte, whole zero bytes add 8 each, up to
						// 0x7fff. The leading zeros of the next nonzero byte are then added, and j
						// is left on its first 1 bit.
						if( j == 7 )
						{
							i++;
							while( i < l )
							{
								n = ( int ) b[ i ];
								if( n != 0 ) break;
								k += 8;
								if( k >= 0x7fff ) break;
								i++;
							}
							if( k >= 0x7fff ) k = 0x7fff;
							else if( i < l )
							{
								for( j = 0 ; j < 8 ; j++ )
								{
									if( n >= ( 1 << ( 7 - j ) ) ) break;
									k++;
								}
							}
							break;
						}
					}
					// A new run is compared from the front. While the stored run is shorter, the
					// two swap and the displaced run is carried on. The carried run is dropped as
					// soon as a stored run is at least as long, and it is appended only if it
					// passes the last element. For example, [5] with 7 becomes [5,7], while [5]
					// with 3 stays [5].
					if( al.Count == 0 )
					{
						EMPTY 	  new_empty = new EMPTY();
						new_empty.COUNT    = m;
						new_empty.POSITION = z;
						new_empty.LEN      = k;
						al.Add( new_empty );
					}
					else for( x = 0 ; x < al.Count ; x++ )
					{
						EMPTY  EMPTY_j = ( EMPTY ) al[ x ];
						if( EMPTY_j.LEN >= k ) break;
						if( x == ( al.Count - 1 ) )
						{
							EMPTY 	 new_empty = new EMPTY();
							new_empty.COUNT    = m;
							new_empty.POSITION = z;
							new_empty.LEN      = k;
							al.Add( new_empty );
							break;
						}
						tmp = EMPTY_j.COUNT;     EMPTY_j.COUNT    = m;     m = tmp;
						tmp = EMPTY_j.POSITION;  EMPTY_j.POSITION = z;     z = tmp;
						tmp = EMPTY_j.LEN;       EMPTY_j.LEN      = k;     k = tmp;
					}
					if( k >= 0x7fff ) break;
					if( i > l )       break;

					// Bits before the run's end are filled in, so that the next pass over the same
					// byte starts after it. For example, with 5 and j = 5, this gives 253
					// (11111101).
					for( x = 0 ; x < j ; x++ ) n += ( 1 << ( 7 - x ) );
					n0 = n;
				}
			}
			/// <summary>
			/// Bits are added rather than OR-ed, so the range must be clear beforehand. Inner bytes
			/// must be 0 so that adding 0xff gives 0xff. Returns a copy of bytes BIT_BEGIN to
			/// BIT_END. Example: begin 2/6 and end 3/1 set byte 2 to +0x03 and byte 3 to +0xC0,
			/// returning 2 bytes.
			/// </summary>
			public byte[] BIT_SET( byte[] b )
			{
				int				i;
				int				n;
				int				j;

				for( i = BIT_BEGIN ; i <= BIT_END ; i++ )
				{
					n = ( int ) b[ i ];
					if( i == BIT_BEGIN )
					{
						for( j = BIT_BEGIN_POS ; j < 8 ; j++ )
						{
							n += ( 1 << ( 7 - j ) );
							if( i == BIT_END )
							{
								if( j >= BIT_END_POS ) break;
							}
						}
					}
					else if( i == BIT_END )
					{
						for( j = 0 ; j <= ( int ) BIT_END_POS ; j++ ) n += ( 1 << ( 7 - j ) );
					}
					else n += 0xff;
					b[ i ] = ( byte ) n;
				}

				int			  l = BIT_END - BIT_BEGIN + 1;
				byte[]		 b2 = new byte[ l ];

				for( i = 0 ; i < ( int ) l ; i++ ) b2[ i ] = b[ BIT_BEGIN + i ];
				return b2;
			}
			/// <summary>
			/// The mirror of BIT_SET: it subtracts the range's bits, so they must be set
			/// beforehand, and zeroes the inner bytes. It returns a copy of the same bytes.
			/// </summary>
			public byte[] BIT_RESET( byte[] b )
			{
				int				i;
				int				n;
				int				j;

				for( i = BIT_BEGIN ; i <= BIT_END ; i++ )
				{
					n = ( int ) b[ i ];
					if( i == BIT_BEGIN )
					{
						for( j = BIT_BEGIN_POS ; j < 8 ; j++ )
						{
							n -= ( 1 << ( 7 - j ) );
							if( i == BIT_END )
							{
								if( j >= BIT_END_POS ) break;
							}
						}
					}
					else if( i == BIT_END )
					{
						for( j = 0 ; j <= ( int ) BIT_END_POS ; j++ ) n -= ( 1 << ( 7 - j ) );
					}
					else n = 0;
					b[ i ] = ( byte ) n;
				}

				int			l = BIT_END - BIT_BEGIN + 1;
				byte[]		b2 = new byte[ l ];

				for( i = 0 ; i < ( int ) l ; i++ ) b2[ i ] = b[ BIT_BEGIN + i ];
				return b2;
			}
			/// <summary>
			/// Derives the end from the begin point and BIT_CNT, and must run before BIT_SET or
			/// BIT_RESET unless the end fields are set directly. Example: begin 10/6 with a count
			/// of 4 covers 6, 7, 0 and 1, giving an end of 11/1. Counts of 0 or 1 leave a one-bit
			/// span.
			/// </summary>
			public void BIT_SPAN()
			{
				int        i;

				BIT_END     = BIT_BEGIN;
				BIT_END_POS = BIT_BEGIN_POS;
				for( i = 0 ; i < ( int ) BIT_CNT - 1 ; i++ )
				{
					if( BIT_END_POS == 7 )
					{
						BIT_END++;
						BIT_END_POS = 0;
					}
					else BIT_END_POS++;
				}
			}
		}
		/// <summary>
		/// Returns false when kiten.X or kiten.Y is -999999, alpha is 0 or seq is -1; otherwise it
		/// returns true.
		/// </summary>
		public static bool 入力データ読み飛ばし( INP_DATA  inp )
		{
			if( inp.kiten.X == -999999 || inp.kiten.Y == -999999 || inp.alpha == 0 || inp.seq == -1 ) return false;
			return true;
		}
		/// <summary>
		/// Returns false only when kiten.X is -999999.
		/// </summary>
		public static bool 背景データ読み飛ばし( DISP_DATA  disp )
		{
			if( disp.kiten.X == -999999 ) return false;
			return true;
		}
    	public class CHANGE
		{
			public int               line;
			public int               pos = -1;
			public ArrayList         al  = new ArrayList();
			public ArrayList         al_new  = new ArrayList();
			public string            value = "";
			public string            new_value = "";
			public ArrayList         al_Rectangle  = new ArrayList();
			public string            zahyo = "";
		}
    	public partial class COORDINATE
		{
			public long       DO ;   // 度   同一緯線上である経線を単位度として数えた数値
			public long       FUN;   // 分   1度を60等分し、その1つで測った角度
			public double     BYO;   // 秒   1分を60等分し、その1つで測った角度
			/// <summary>
			/// The angle as a whole count of 1/10000 seconds, as the divisions in BYO_TO_DO show.
			/// </summary>
			public long 	  BYO10000;
		    public string	  IDO_KEIDO;
			public string	  MOJI;
            private int       pos;
            private int       pos2;
            private string    ws;
            private string    ws2;
            private string    err;
			/// <summary>
			/// Example: 1,278,155,000 gives DO 35 (/36,000,000), then FUN 30 from the remaining
			/// 18,155,000 (/600,000), then BYO 15.5 from 155,000. A zero value only clears MOJI and
			/// leaves the other fields untouched. The IDO_KEIDO label depends on whether DO is
			/// below 100.
			/// </summary>
			public void BYO_TO_DO()
			{
				if( BYO10000 == 0 ) { MOJI = ""; return; }

				long		work = 0;

				DO      = BYO10000 / ( 60 * 60 * 10000 );
				work    = BYO10000 - DO * ( 60 * 60 * 10000 );
				FUN     = work / ( 600 * 1000 );
				work   -= FUN * ( 60 * 10000 );
				BYO     = work / 10000d;
				if( DO  < 100 )     IDO_KEIDO    = "北緯";
				else                IDO_KEIDO    = "東経";
				TO_STRING();
			}
		    /// <summary>
		    /// Rebuilds BYO10000 from DO, FUN and BYO. The text of BYO is split at "." and its
		    /// fraction digits are padded on the right to four, so 15.5 contributes 150,000 +
		    /// 5,000.
		    /// </summary>
		    public void DO_TO_BYO()
			{
				int			byo  = 0;
				int			suu  = 0;
				string		ws   = Convert.ToString( BYO );
				int			pos  = ws.IndexOf( "." );
				if( pos == -1 )
				{
					byo  = Convert.ToInt32( ws ) * 10000;
					suu  = 0;
				}
				else
				{
					byo  = Convert.ToInt32( ws.Substring( 0 , pos ) ) * 10000;
					ws   = ws.Substring( pos + 1 );
					while( true )
					{
						if( ws.Length >= 4 ) break;
						ws = ws + "0";
					}
					suu  = Convert.ToInt32( ws );
				}
				BYO10000    =   DO  *  60 * 60 * 10000
						     +  FUN *  60 * 10000
					         +  byo +  suu;
				if( DO  < 100 )     IDO_KEIDO    = "北緯";
				else                IDO_KEIDO    = "東経";
				TO_STRING();
			}
		}

		/// <summary>
		/// A CR followed by 対象変位 counts once and both bytes are skipped; a lone CR or 対象変位 also
		/// counts once. The loop ends one byte early, so for CR, 対象変位, CR the result is 1.
		/// </summary>
		public static int 改行カウント( byte[] wb )
		{
			int			cnt = 0;
			for( int i = 0 ; i < wb.Length - 1 ; i++ )
			{
				if( wb[ i ] == 0x0d && wb[ i + 1 ] == 対象変位 )	 { cnt++; i++; }
				else if( wb[ i ] == 0x0d ) 							 { cnt++;      ; }
				else if( wb[ i ] == 対象変位 ) 							 { cnt++;      ; }
			}
			return cnt;
		}
        /// <summary>
        /// Any byte above 127 gives false, so an empty or all-ASCII array gives true.
        /// </summary>
        public static bool ファイル_コード判定_IsJis( byte[] bs )
        {
            foreach( byte b in bs ) if( 127 < b ) return false;
            return true;
        }
        /// <summary>
        /// Makes three independent passes that add the number of bytes fitting Shift_JIS, EUC-JP
        /// and UTF-8 to the counters. A pass sets its counter to -1 and stops at the first sequence
        /// that does not fit. Counters are added to, so the caller passes zeros. Near the end,
        /// where the longer forms cannot fit, an unmatched byte is neither counted nor rejected.
        /// </summary>
        public static void ファイル_コード判定_カウント( byte[] bs , ref int sjis , ref int euc , ref int utf8 ){
            // MS932チェック
            for( int i = 0 ; i < bs.Length ; i++ ) {
                if( bs[i] <= 0x7F || (0xA1 <= bs[i] && bs[i] <= 0xDF)) {
                    //allShiftJIS
                    ++sjis;
                } else if( i < bs.Length - 1 ) {
                    if((0x81 <= bs[i] && bs[i] <= 0x9F || 0xe0 <= bs[i] && bs[i] <= 0xFC) && ( 0x40 <= bs[i + 1] && bs[i + 1] <= 0x7e || 0x80 <= bs[i + 1] && bs[i + 1] <= 0xFC)) {
                        //shiftJIS 2byte
                        sjis += 2;
                        ++i;
                    } else {
                        sjis = ( -1 );
                        break;
                    }

                }
            }
            // EUC-JP
            for( int i = 0 ; i < bs.Length ; i++ ) {
                if( bs[i] <= 0x7F ) {
                    //allEUC(ASCII)
                    ++euc;
                } else if( i < bs.Length - 1 ) {
                    if((0xA1 <= bs[i] && bs[i] <= 0xFE) && ( 0xA1 <= bs[i + 1] && bs[i + 1] <= 0xFE)) {
                        // EUC漢字
                        ++i;
                        euc += 2;
                    } else if((bs[i] == 0x8E) && ( 0xA1 <= bs[i + 1] && bs[i + 1] <= 0xDF)) {
                        // EUC半角
                        ++i;
                        euc += 2;
                    } else if( i < bs.Length - 2 ) {
                        if((bs[i] == 0x8F) && ( 0xA1 <= bs[i + 1] && bs[i + 1] <= 0xFE) && ( 0xA1 <= bs[i + 2] && bs[i + 2] <= 0xFE)) {
                            // EUC補助
                            i += 2;
                            euc += 3;
                        } else {
                            euc = ( -1 );
                            break;
                        }
                    }
                }
            }
            // UTF8
            for( int i = 0 ; i < bs.Length ; i++ ) {
                if( bs[i] <= 0x7F ) {
                    //allutf8(ASCII)
                    ++utf8;
                } else if( i < bs.Length - 1 ) {
                    if((0xC0 <= ( bs[i] ) && ( bs[i] ) <= 0xDF) && ( 0x80 <= ( bs[i + 1] ) && ( bs[i + 1] ) <= 0xBF)) {
                        // UTF-82バイト文字
                        ++i;
                        utf8 += 2;
                    } else if( i < bs.Length - 2 ) {
                        if((0xE0 <= ( bs[i] ) && ( bs[i] ) <= 0xEF) && ( 0x80 <= ( bs[i + 1] ) && ( bs[i + 1] ) <= 0xBF) && ( 0x80 <= ( bs[i + 2] ) && ( bs[i + 2] ) <= 0xBF)) {

                            // UTF-83バイト文字
                            i += 2;
                            utf8 += 3;
                        } else if( i < bs.Length - 3 ) {
                            if((0xF0 <= ( bs[i] ) && ( bs[i] ) <= 0xF7) && ( 0x80 <= ( bs[i + 1] ) && ( bs[i + 1] ) <= 0xBF) && ( 0x80 <= ( bs[i + 2] ) && ( bs[i + 2] ) <= 0xBF) && ( 0x80 <= ( bs[i + 3] ) && ( bs[i + 3] ) <= 0xBF)) {
                                // UTF-84バイト文字
                                i += 3;
                                utf8 += 4;
                            } else {
                                utf8 = ( -1 );
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Looks only at a two-byte order mark. BIG is written only when a mark is found.
        /// </summary>
        public static bool ファイル_コード判定_IsUTF16( byte[] bs , ref bool BIG )
        {
            if( bs.Length < 2 ) return false;
            // Little Endian
            if( 0xFF == ( bs[ 0 ] ) && 0xFE == ( bs[ 1 ] ) ) {
                // UCS-2 LE(BOM付き)'
                BIG = false;
                return true;
            }
            // Big Endian
            if( 0xFE == ( bs[ 0 ] ) && 0xFF == ( bs[ 1 ] ) ) {
                // UCS-2 BE(BOM付き)
                BIG = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns a code page number. An empty file gives 1200; an order mark gives 1200 or 1201;
        /// all-ASCII gives 50220. Otherwise the strictly largest counter wins, ties fall to EUC-JP,
        /// then Shift_JIS, then UTF-8 among positive counters, and all three at -1 give -1.
        /// Example: sjis 10, euc 10 and utf8 -1 give 51932.
        /// </summary>
        public static int ファイル_コード判定( string ファイルパス )
        {
			FileStream			fsr;
			fsr  = new FileStream( ファイルパス , FileMode.Open , FileAccess.Read );
			if( fsr.Length == 0 )
			{
				fsr.Close();
				return 1200;
			}
			byte[]			 bs  = new byte[ fsr.Length ];
			fsr.Read( bs , 0 , bs.Length );
			fsr.Close();
            bool		 BIG = false;

            if( ファイル_コード判定_IsUTF16( bs , ref BIG ) ) {
                if( BIG == false ) return 1200;     // UNICODE
                return 1201;                        // UNICODE-BE
            }
            if( ファイル_コード判定_IsJis( bs ) ) {
                return 50220;                       // ISO-2022-JP
            }
            int		sjis = 0;
            int		euc  = 0;
            int		utf8 = 0;
            ファイル_コード判定_カウント( bs , ref sjis , ref euc , ref utf8 );
            if( sjis == (-1) && euc  == (-1) && utf8 == (-1) ) return (-1);
            if( ( euc > sjis && euc > utf8 ) ) return 51932;        // euc-jp
            if( ( sjis > euc && sjis > utf8 ) ) return 932;         // sjis
            if( ( utf8 > euc && utf8 > sjis ) ) return 65001;       // utf-8
            if( euc  > 0 ) return 51932;
            if( sjis > 0 ) return 932;
            if( utf8 > 0 ) return 65001;
            return ( -1 );
        }
        /// <summary>
        /// Returns whole years plus a tenth-truncated fraction, or -1 for a zero birth value or a
        /// birth after the end. When 死 is zero, the end is l.T_CENTER. Whole years are counted by
        /// stepping the end year back. If birth is 29 February, a stepped-back year whose LEAP
        /// gives 29 gets day 29.
        /// </summary>
        public static float 満年齢計算( DATE 生 , DATE 死 )
        {
			int				year;
			bool            閏年;
			bool            同年 = false;
			string			wsss;
			float           ret = ( -1 );
			DATE			死_旧  = new DATE();
			DATE			生_新 = new DATE();
			L				l     = L.GetInstance();

			if( 生.BYO == 0 ) return ret;
            生_新.MOJI  = 生.MOJI;
            生_新.INP_DATE_CHECK();
            if( 死.BYO == 0 ) 死_旧.MOJI = l.T_CENTER.MOJI;
            else              死_旧.MOJI = 死.MOJI;
            死_旧.INP_DATE_CHECK();
            if( 生_新.BYO > 死_旧.BYO ) return ( -1 );
            if( 生_新.MONTH == 2 && 生_新.DAY == 29 ) 閏年 = true;
            else 閏年 = false;

			ret = 0;

			// Example: birth year Y, 1 March, and end year Y+3, 1 June. Steps at Y+3 and Y+2 count
			// 2 and leave end year Y+1, where June is after March, giving 3. End year Y then sets
			// 同年.
			while( true )
			{
				if( ( 生_新.YEAR + 2 ) <= 死_旧.YEAR ) 
               	{
               		ret++;
               		死_旧.YEAR--;
               		if( 閏年 == true )
               		{
               			if( 死_旧.LEAP( 死_旧.YEAR ) == 29 ) 死_旧.DAY = 29;
               		}
                } else
               	if( ( 生_新.YEAR + 1 ) == 死_旧.YEAR )
               	{
               		if( 生_新.MONTH < 死_旧.MONTH )
               		{
               			ret++;
               			死_旧.YEAR--;
               			if( 閏年 == true )
               			{
               				if( 死_旧.LEAP( 死_旧.YEAR ) == 29 ) 死_旧.DAY = 29;
               			}
               		} else
               		if( 生_新.MONTH == 死_旧.MONTH )
               		{
               			if( 生_新.DAY < 死_旧.DAY )
               			{
               				ret++;
               				死_旧.YEAR--;
               				if( 閏年 == true )
               				{
               					if( 死_旧.LEAP( 死_旧.YEAR ) == 29 ) 死_旧.DAY = 29;
               				}
               			} else
               			if( 生_新.DAY == 死_旧.DAY )
               			{
               				ret++;
               				return ret;
               			} else break;
               		} else break;
               	} else { 同年 = true; break; }
			}
            死_旧.TO_STRING();
            wsss = 死_旧.INP_DATE_CHECK();
            // If the stepped-back end date fails INP_DATE_CHECK, only the whole years are
            // returned.
            if( wsss != null ) return ret;
            year = 365;
            if( 同年 == true )
            {
                if( 生_新.LEAP( 生_新.YEAR ) == 29 )
                {
                    if( 生_新.MONTH < 2 || ( 生_新.MONTH == 2 && 生_新.DAY < 29 && ( 死_旧.MONTH > 2 || ( 死_旧.MONTH == 2 && 死_旧.DAY > 28 ) ) ) ) year = 366;
                }
            }
            else
            {
                if( 生_新.LEAP( 生_新.YEAR ) == 29 )
                {
                    if( 生_新.MONTH < 2 || ( 生_新.MONTH == 2 && 生_新.DAY < 29 ) ) year = 366;
                }
                if( 死_旧.LEAP( 死_旧.YEAR ) == 29 )
                {
                    if( 死_旧.MONTH > 2 || ( 死_旧.MONTH == 2 && 死_旧.DAY > 28 ) ) year = 366;
                }
            }
            // The remaining absDATE difference is divided by 365 or 366, depending on whether 29
            // February lies in the span, then truncated to one decimal. In the example above, 92 /
            // 365 * 10 = 2.52 gives 0.2, so the result is 3.2.
            ret = ret + ( float ) ( System.Math.Floor( (double) (  死_旧.absDATE - 生_新.absDATE ) / year * 10 ) / 10 );
			return ret;
        }
		/// <summary>
		/// Rewrites l.st_VALUE in place when it starts with ".", against base l.s017 with any
		/// trailing backslash removed. Each leading "..\." removes one base directory; an up-step
		/// is refused once the last backslash is at index 2 or lower. The result always uses
		/// backslashes.
		/// </summary>
		public static void 相対指定()
		{
			int				cnt;
			string			file_name;
			string			wst;
			L				l  = L.GetInstance();

			if( l.st_VALUE.Length < 1 ) return;
			if( l.st_VALUE.Substring( 0 , 1 ) != "." ) return;

			file_name = l.s017;
			if( file_name.EndsWith( @"\" ) ) file_name = file_name.Substring( 0 , file_name.Length - 1 );
			wst      = l.st_VALUE;
			while( wst.Length >= 4 )
			{
				// Example: base C:\a\b\c with ..\..\x strips to C:\a\b and leaves ..\x. The branch
				// below then gives C:\a\x.
				if( wst.Substring( 0 , 4 ) == @"..\." || wst.Substring( 0 , 4 ) == @"../." )
				{
					cnt       = file_name.LastIndexOf( @"\" );
					if( cnt <= 2 ) break;
					file_name = file_name.Substring( 0 , cnt );
					wst       = wst.Substring( 3 );
				}
				else break;
			}
			if( wst.Length >= 4 )
			{
				if( wst.Substring( 0 , 4 ) == @"..\." || wst.Substring( 0 , 4 ) == @"../." )
				{
					// A "..\." that still remains resolves against the first three characters of
					// the base.
					l.st_VALUE = file_name.Substring( 0 , 3 ) + wst.Substring( 3 );
					return;
				}
			}
			if( wst.Length >= 3 )
			{
				if( wst.Substring( 0 , 3 ) == @"..\" || wst.Substring( 0 , 3 ) == "../" )
				{
					cnt       = file_name.LastIndexOf( @"\" );
					if( cnt > 2 )
					{
						// Example: base C:\a\b with ..\x.txt finds the last backslash at 4 and
						// gives C:\a\x.txt.
						l.st_VALUE = file_name.Substring( 0 , cnt + 1 ) + wst.Substring( 3 );
						return;
					}
					l.st_VALUE = file_name.Substring( 0 , 3 ) + wst.Substring( 3 );
					return;
				}
			}
			if( wst == @"." || wst == @"./" || wst == @".\" )
			{
				l.st_VALUE = file_name;
				return;
			}
			if( wst.Length >= 2 )
			{
				if( wst.Substring( 0 , 2 ) == @".\" || wst.Substring( 0 , 2 ) == @"./" )
				{
					l.st_VALUE = file_name + @"\" + wst.Substring( 2 );
					return;
				}
			}
			l.st_VALUE = file_name + @"\" + wst;
		}
    	/// <summary>
    	/// The projection factor b of p0 on the line p1 to p2 is found. A foot at an endpoint or
    	/// outside the segment, or a zero-length segment, gives false. Example: p1 (0,0), p2 (10,0)
    	/// and p0 (3,4) give b = 30/100 = 0.3 and pc (3,0), with distance taken from CalcDistance.
    	/// </summary>
    	public static bool 点線分垂線設定( Point p0 , Point p1 , Point p2 , ref Point pc , ref double distance )
    	{
		    double 	       b;

			if( p1.X == p2.X && p1.Y == p2.Y ) return false;

			b = ( ( ( ( double ) ( p0.X - p1.X ) * ( p2.X - p1.X ) ) + ( ( double ) ( p0.Y - p1.Y ) * ( p2.Y - p1.Y ) ) ) / 
					( ( ( p2.X - p1.X ) * ( p2.X - p1.X ) ) + ( ( p2.Y - p1.Y ) * ( p2.Y - p1.Y ) ) ) );

		    if( b <= 0 || b >= 1 ) return false;

		    pc.X = ( int ) Math.Round( ( ( b * p2.X ) + ( ( 1 - b ) * p1.X ) ) );
		    pc.Y = ( int ) Math.Round( ( ( b * p2.Y ) + ( ( 1 - b ) * p1.Y ) ) );

		    distance = ( double ) CalcDistance( p0 , pc );

		    return true;
		}
    	/// <summary>
    	/// The same calculation for ITI, using keido as x and ido as y. Only pc's two fields are
    	/// written.
    	/// </summary>
    	public static bool 点線分垂線設定( ITI p0 , ITI p1 , ITI p2 , ref ITI pc , ref double distance )
    	{
		    double 	       b;

			if( p1.ido == p2.ido && p1.keido == p2.keido ) return false;

			b = ( ( ( ( double ) ( p0.keido - p1.keido ) * ( p2.keido - p1.keido ) ) + ( ( double ) ( p0.ido - p1.ido ) * ( p2.ido - p1.ido ) ) ) / 
					( ( ( p2.keido - p1.keido ) * ( p2.keido - p1.keido ) ) + ( ( p2.ido - p1.ido ) * ( p2.ido - p1.ido ) ) ) );

		    if( b <= 0 || b >= 1 ) return false;

		    pc.keido = ( long ) Math.Round( ( ( b * p2.keido ) + ( ( 1 - b ) * p1.keido ) ) );
		    pc.ido   = ( long ) Math.Round( ( ( b * p2.ido ) + ( ( 1 - b ) * p1.ido ) ) );

		    distance = ( double ) CalcDistance( p0 , pc );

		    return true;
		}
		public static string 台帳空白除去( string ws )
		{
			int			 pos;

			while( true )
			{
				if( ws.Length == 0 ) return "";
				pos = ws.IndexOf( " " );
				if( pos != -1 )
				{
					if( pos == 0 ) ws = ws.Substring( 1 );
					else           ws = ws.Substring( 0 , pos ) + ws.Substring( pos + 1 );
				}
				else
				{
					pos = ws.IndexOf( "　" );
					if( pos == -1 ) break;
					if( pos == 0 ) ws = ws.Substring( 1 );
					else           ws = ws.Substring( 0 , pos ) + ws.Substring( pos + 1 );
				}
			}
			return ws;
		}
		/// <summary>
		/// Returns the Id of the EXCEL process with the latest start time, or -1 if there is none.
		/// The fixed-width, zero-padded time text makes string order follow time order. An equal
		/// time keeps the process found first.
		/// </summary>
		public static int エクセルプロセス取得()
		{
			int 	  r = ( -1 );
			string	  wss = "";
			string	  wss2;
			Process[] ps = Process.GetProcesses();
			foreach( Process pro in ps )
			{
				// Under Mono the name of a process that has ended since GetProcesses is not kept:
				// reading it throws, and such a process is passed over.
				string name;
				try { name = pro.ProcessName; } catch( InvalidOperationException ) { continue; }
				if( name == "EXCEL" )
				{
					wss2 = pro.StartTime.ToString( "yyyy-MM-dd HH:mm:ss" );
					if( wss.Equals( "" ) ) { wss = wss2; r = pro.Id; }
					else
					{
						if( String.Compare( wss , wss2 , false , System.Globalization.CultureInfo.CurrentCulture ) < 0 )
						{
							wss = wss2;
							r = pro.Id;
						}
					}
				}
			}
			return r;
		}
    }
}
