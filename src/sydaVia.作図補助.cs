/*
 * Draws overlay graphics on the form's Graphics. Print_助け合い puts a marker for one input item at
 * its anchor point: a file image, a catalog icon, a red "？", an enlarged label, or its name text.
 * time_judge sorts an item into 0, 128 or 255 by comparing its four BYO times with a given time.
 * The two limit_out overloads clip a polyline to a rectangle and draw only the pieces inside it.
 * The second overload also picks between two pen sets by an alpha value, where 255 selects the
 * normal pens.
 */
using System.Windows.Forms;
using System.Drawing;

namespace sydaVia
{
	public partial class sydaVia : System.Windows.Forms.Form
	{
		
		////////////////////////////////////////////////////////////////////////////
		private void Print_助け合い(Graphics myG, Program.INP_DATA inp)
		{
			// size doubles as a result flag in the icon branch: it stays 0 when no catalog entry
			// matches, so a "？" is drawn, and it becomes -1 when a scale limit hides the icon, so
			// nothing is drawn.
			int size=0;
			int temp;
			int width;
			float y, x;
			float height_2,width_2;
			string str_temp;
			Bitmap myBitmap;
			
			Font myFont=new Font("MS UI Gothic",8.0f,System.Drawing.FontStyle.Regular);
			Font FONT=new Font("MS UI Gothic",20.0f,System.Drawing.FontStyle.Regular);
			Program.TEXT myStr;
			SolidBrush Brush1=new SolidBrush(System.Drawing.Color.Red);
			Program.QUEUE QUEUE=new Program.QUEUE();
			Program.INP_MANAGE INP_MANAGE;

			Program.L l=Program.L.GetInstance();

			// Only items of the two classes whose IDs are held in l get a marker; items of any
			// other class return without drawing.
			if(inp.data_class!=l.st_対象者ID &&
			   inp.data_class!=l.st_支援者ID){
			   return;
			}

			// The per-class INP_MANAGE entry supplies the font, brush and size setting used by
			// every branch below.
			INP_MANAGE=(Program.INP_MANAGE)l.al_ID[Program.SET_INP_MANAGE_POS(inp.data_class)];

			x=inp.kiten.X;
			y=inp.kiten.Y;

			myStr=(Program.TEXT)inp.al_name[13];
			if((l.i_助け合い表示方法==3) && (myStr.VALUE!="") && (inp.file_name!="")){
				// The measured height of a full-width "Ｍ" in the class font gives the base size.
				// Base = twice that height, unless SIZE.INT[0] is 1 or the class has no fonts, in
				// which case base = the 8pt size of myFont.
				Program.Calc_Size(myG,"Ｍ",INP_MANAGE.Font,
				    ref QUEUE.TEXT,ref QUEUE.REAL,
				    ref QUEUE.INT[0]);

				str_temp=System.IO.Path.GetExtension(inp.file_name);

				// A file whose extension is not an image type is shown with the bitmap
				// SET_Extension_to_Image returns for it; an image file is loaded itself.
				if(false==Program.IS_画像拡張子(str_temp.TrimStart('.'))){
					myBitmap=Program.SET_Extension_to_Image(inp.file_name);

					// The longer side of the image gets the base size and the shorter side is
					// scaled with integer division. For example, with base 8 and a 100 wide by 200
					// high bitmap, the height (temp) is 8 and the width (size) is 8*100/200 = 4.
					if(myBitmap.Height>myBitmap.Width){
						if((INP_MANAGE.SIZE.INT[0]==1)||
						   (INP_MANAGE.al_FONT.Count==0)){
							size=(int)myFont.Size;
						}else{
							size=(int)QUEUE.REAL.Height*2;
						}
						
						temp=size;
						size=temp*myBitmap.Width/myBitmap.Height;
					}else{
						if((INP_MANAGE.SIZE.INT[0]==1)||
						   (INP_MANAGE.al_FONT.Count==0)){
							size=(int)myFont.Size;
						}else{
							size=(int)QUEUE.REAL.Height*2;
						}
						
						temp=size*myBitmap.Height/myBitmap.Width;
					}

					// Subtracting half of each side centres the picture on the item's anchor point
					// (kiten). The halves use integer division.
					myG.DrawImage(myBitmap,x-size/2,y-temp/2,size,temp);
				}else{
					// The drawing works on a Bitmap copy so that the Image loaded from the file
					// can be disposed straight away.
					using(Image img=System.Drawing.Image.FromFile(inp.file_name)){
						myBitmap=new Bitmap(img);
					}

					if(myBitmap.Height>myBitmap.Width){
						if((INP_MANAGE.SIZE.INT[0]==1)||
						   (INP_MANAGE.al_FONT.Count==0)){
							size=(int)myFont.Size;
						}else{
							size=(int)QUEUE.REAL.Height*2;
						}
						
						temp=size;
						size=temp*myBitmap.Width/myBitmap.Height;
					}else{
						if((INP_MANAGE.SIZE.INT[0]==1)||
						   (INP_MANAGE.al_FONT.Count==0)){
							size=(int)myFont.Size;
						}else{
							size=(int)QUEUE.REAL.Height*2;
						}
						
						temp=size*myBitmap.Height/myBitmap.Width;
					}

					myG.DrawImage(myBitmap,x-size/2,y-temp/2,size,temp);
					myBitmap.Dispose();
				}
			}else if((l.i_助け合い表示方法==2)&&
			         ((inp.flag&4)==4)&&
			         (inp.icon.image!=null)){
				// Mode 2 applies only when bit 4 of the item's flag is set and an icon image is
				// loaded.
				size=0;

				if(inp.icon.image!=null){
					foreach(Program.ICON icon in l.al_ICON){
						// Entries with a lower no are skipped, and the first entry with a higher
						// no ends the search with size still 0. A matching entry must therefore
						// come before any higher-numbered one in al_ICON.
						if(icon.no>=inp.icon.no){
							if(icon.no!=inp.icon.no){
								break;
							}
						
							// A scale limit of 0 means no limit. Outside the catalog entry's
							// min..max range, size becomes -1 and the icon is hidden.
							if((icon.min_scale!=0)&&
							   (l.i_scale<icon.min_scale)){
								size=-1;
								break;
							}

							if((icon.max_scale!=0)&&
							   (l.i_scale>icon.max_scale)){
								size=-1;
								break;
							}
						
							Program.Calc_Size(myG,"Ｍ",INP_MANAGE.Font,
							    ref QUEUE.TEXT,ref QUEUE.REAL,
							    ref QUEUE.INT[0]);

							if((INP_MANAGE.SIZE.INT[0]==1)||
							   (INP_MANAGE.al_FONT.Count==0)){
								size=(int)myFont.Size;
							}else{
								size=(int)QUEUE.REAL.Height*2;
							}

							// Size precedence, from lowest to highest: the font-based size, then
							// the catalog entry's disp_size, then the item's own disp_size. A
							// value of 0 leaves the previous size in place.
							if(icon.disp_size!=0){
								size=icon.disp_size;
							}

							if(inp.icon.disp_size!=0){
								size=inp.icon.disp_size;
							}

							// The item's own scale range is checked only after the catalog entry's
							// range, and also hides the icon with -1.
							if((inp.icon.min_scale!=0)&&
							   (l.i_scale<inp.icon.min_scale)){
								size=-1;
								break;
							}

							if((inp.icon.max_scale!=0)&&
							   (l.i_scale>inp.icon.max_scale)){
								size=-1;
								break;
							}
							
							// This uses the same longer-side rule as the image branch, but the
							// result goes into width and temp.
							if(inp.icon.image.Height>inp.icon.image.Width){
								temp=size;
								width=temp*inp.icon.image.Width
									/inp.icon.image.Height;
							}else{
								width=size;
								temp=width*inp.icon.image.Height
									/inp.icon.image.Width;
							}
							
							myG.DrawImage(inp.icon.image,x-width/2,y-temp/2,width,temp);
							
							break;
						}
					}
				}

				// Only the "no matching catalog entry" case reaches here with size 0. The red "？"
				// is offset by half the 20pt line height in both directions.
				if(size==0){
					height_2=FONT.GetHeight(myG)/2;
					myG.DrawString("？",FONT,Brush1,
								   x-height_2,y-height_2);
				}
			}else{
				// Reached whenever the mode 3 or mode 2 conditions fail, for example mode 2
				// without flag bit 4. In that case the name in al_name[0] is drawn.
				myStr=(Program.TEXT)inp.al_name[14];
				if((l.i_助け合い表示方法==1) && (myStr.VALUE!="")){
					// The label is drawn in the user font at twice the class font size, keeping
					// the class font style.
					myFont=new Font(l.st_userfont,INP_MANAGE.Font.Size*2.0f,
									INP_MANAGE.Font.Style);

					Program.Calc_Size(myG,"Ｍ",myFont,
					    ref QUEUE.TEXT,ref QUEUE.REAL,
					    ref QUEUE.INT[0]);

					// The offsets move the text so that one "Ｍ" cell, widened by the extra INT[0]
					// that Calc_Size returns, is centred on the anchor. The text is then drawn one
					// pixel up and to the left of that.
					height_2=QUEUE.REAL.Height/2f;
					width_2=QUEUE.REAL.Width/2f+QUEUE.INT[0];

					y-=height_2;
					x-=width_2;

					myG.DrawString(myStr.VALUE,myFont,INP_MANAGE.brush,x-1,y-1);
				}else{
					myStr=(Program.TEXT)inp.al_name[0];
					if(myStr.VALUE==""){
						return;
					}
					
					// Set_入力文字データ表示範囲 fills kiten_rect for this text, and its X and Y position the
					// name.
					Program.Set_入力文字データ表示範囲(inp,myG,myStr.VALUE);
					myG.DrawString(myStr.VALUE,INP_MANAGE.Font,
								   INP_MANAGE.brush,
								   inp.kiten_rect.X,inp.kiten_rect.Y);
				}
			}
		}
		
		/// <summary>
		/// Returns 0, 128 or 255 for an item. A BYO value of 0 means that time is unset, and wtime
		/// chooses which rule applies. Per the existing comments, 255 means the displayed colour is
		/// left unchanged.
		/// </summary>
		private int time_judge(Program.INP_DATA inp,int wtime,long wdate)
		{
			Program.L l=Program.L.GetInstance();

			switch(wtime)
			{
				//訓練期間
				case 1:
					//訓練日時1が来ていないとき
					if(inp.T1.BYO!=0 && inp.T1.BYO>wdate){
						// Case 1 example: with T1 and T2 unset, T3=100, T4=200 and wdate=150, T3
						// has passed but T4 has not, so the result is 128. If wdate equals T3, the
						// strict < comparison falls through to 255.
						return(0);
					}

					//訓練日時2が来ていないとき
					if(inp.T2.BYO!=0 && inp.T2.BYO>wdate){
						return(128);
					}

					//開始設定なしの時
					if(inp.T3.BYO==0){
						//終了設定なしなら
						//色の表示を変更しない
						if(inp.T4.BYO==0){
							return(255);
						}

						//訓練終了日付が過ぎていたら
						if(inp.T4.BYO<wdate){
							return(0);
						}

						return(128);
					}

					//開始設定が過ぎているとき
					if(inp.T3.BYO<wdate){
						if(inp.T4.BYO==0){
							return(128);
						}

						//訓練終了日付が過ぎていたら
						if(inp.T4.BYO<wdate){
							return(0);
						}

						return(128);
					}

					//色の表示を変更しない
					return(255);

				//訓練開催日設定
				case 2:
				    //未設定なら
				    //色の表示を変更しない
				   if((inp.T1.BYO==0)&&
				      (inp.T2.BYO==0)&&
				      (inp.T3.BYO==0)&&
				      (inp.T4.BYO==0)){
					   return(255);
				   }

				   // When only T1 and/or T4 are set, the result is 128; setting T2 or T3 gives
				   // 255. wdate is not used in this case.
				   if((inp.T2.BYO!=0)||
				      (inp.T3.BYO!=0)){
				    //訓練開催日設定があるとき
					   //色の表示を変更しない
						return(255);
				   }else{
				   //設定がないとき
				   		return(128);
				   }

				//訓練実施日設定
				case 3:
					//指定日時が空欄なら
					if(inp.T1.BYO==0){
						// With T1 unset, the result depends on T2 alone: unset or reached gives
						// 255, not yet reached gives 128. A T1 still in the future gives 0
						// whatever T2 is.
						if(inp.T2.BYO==0){
							//色の表示を変更しない
							return(255);
						}

						if(inp.T2.BYO<=wdate){
							return(255);
						}

						return(128);
					}else if(inp.T1.BYO<=wdate){
						if(inp.T2.BYO==0){
							return(128);
						}

						if(inp.T2.BYO<=wdate){
							return(255);
						}

						return(128);
					}else{
						return(0);
					}

				//訓練終了日設定
				case 4:
					// Reaching T4 (<= wdate) gives 0. An unset or already passed T3 gives 128, and
					// a T3 not yet passed gives 255. When both T3 and T4 are unset, the result is
					// 255.
					if(inp.T4.BYO==0){
						if(inp.T3.BYO==0){
							//色の表示を変更しない
							return(255);
						}

						if(inp.T3.BYO<wdate){
							return(128);
						}

						return(255);
					}else if(inp.T4.BYO<=wdate){
						return(0);
					}else if(inp.T3.BYO==0){
						return(128);
					}else if(inp.T3.BYO<wdate){
						return(128);
					}else{
						//色の表示を変更しない
						return(255);
					}
					
				/*実施日の表示*/
				case 5:
					// Case 5 filters against the s_begin and s_end fields instead of wdate. A
					// missing bound is skipped. An item without start times, or with one before
					// s_begin, gives 0. The same holds for end times after s_end.
					if(s_begin.BYO != 0){
						if(inp.T1.BYO==0 && inp.T2.BYO==0){
							return(0);
						}

						if(inp.T1.BYO!=0 && inp.T1.BYO<s_begin.BYO){
							return(0);
						}

						if(inp.T2.BYO!=0 && inp.T2.BYO<s_begin.BYO){
							return(0);
						}
					}

					if(s_end.BYO != 0){
						if(inp.T3.BYO==0 && inp.T4.BYO==0){
							return(0);
						}
						
						if(inp.T3.BYO!=0 && inp.T3.BYO>s_end.BYO){
							return(0);
						}

						if(inp.T4.BYO!=0 && inp.T4.BYO>s_end.BYO){
							return(0);
						}
					}

					if((inp.T2.BYO!=0)||(inp.T3.BYO!=0)){
						return(255);
					}else{
						return(128);
					}
				// An unknown wtime gives 0.
				default:
					return(0);
			}
		}
		
		
		/// <summary>
		/// Draws the parts of polyline aptin that lie inside rectangle l. A single remaining point
		/// is drawn as a 1x1 rectangle with P1, and a run of points is drawn with P2. Crossings
		/// with the edges of l come from RectClossPoint, which is called once per edge.
		/// </summary>
		private void limit_out(Point[] aptin,Graphics myG,Rectangle l,
							   Pen P1,Pen P2)
		{
			int i,j,k,m;

			Point[] pt;
			Point[] pt2;

			Rectangle rect=new Rectangle();

			Program.ITI pt3=new Program.ITI();
			Program.ITI pt4=new Program.ITI();
			Program.ITI pt5=new Program.ITI();
			Program.ITI pt6=new Program.ITI();
			Program.ITI pt7=new Program.ITI();

			// Clipping works on the list THINS_OUT returns, not on aptin.
			pt=Program.THINS_OUT(aptin);

			i=0;
			// Fast path: if every point is inside l, the whole list is drawn in one call and the
			// method returns.
			while(i<pt.Length){
				if(!Program.RectIsIn(pt[i],l)){
					break;
				}
				
				if(i==pt.Length-1){
					if(pt.Length==1){
						myG.DrawRectangle(P1,pt[0].X,pt[0].Y,1,1);
					}else{
						myG.DrawLines(P2,pt);
					}
					
					pt=null;

					return;
				}
				
				i++;
			}
			
			// The bounding box of all points grows one point at a time. Points left of or above
			// the current box move X or Y and add the difference to Width or Height.
			rect.X=pt[0].X;
			rect.Y=pt[0].Y;
			rect.Width=0;
			rect.Height=0;

			for(i=1;i<pt.Length;i++){
				if(rect.X>pt[i].X){
					rect.Width+=rect.X-pt[i].X;
					rect.X=pt[i].X;
				}
				
				if(rect.Right<pt[i].X){
					rect.Width+=pt[i].X-rect.Right;
				}
				
				if(rect.Y>pt[i].Y){
					rect.Height+=rect.Y-pt[i].Y;
					rect.Y=pt[i].Y;
				}
				
				if(rect.Bottom<pt[i].Y){
					rect.Height+=pt[i].Y-rect.Bottom;
				}
			}
			
			

			// If the bounding box does not overlap l, nothing can be visible, so nothing is drawn.
			if(l.Right<rect.Left || l.Left>rect.Right ||
			   l.Top>rect.Bottom || l.Bottom<rect.Top){
				pt=null;
				return;
			}

			// Only pt[0..k-1] are still pending. Each pass through the loop below consumes points
			// from the front by shifting the array left, and the loop ends once fewer than two are
			// left.
			k=pt.Length;

			while(k>1){
				if(!Program.RectIsIn(pt[0],l)){
					// pt5 starts at (-1,-1), and ido = -1 is read as "no crossing". ido holds Y
					// and keido holds X.
					pt5=new Program.ITI(new Point(-1,-1));

					pt3=new Program.ITI(new Point(pt[0].X,pt[0].Y));
					pt4=new Program.ITI(new Point(pt[1].X,pt[1].Y));
					
					pt6=new Program.ITI(new Point(l.Left,l.Bottom));
					pt7=new Program.ITI(new Point(l.Left,l.Top));
					Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
					pt6=new Program.ITI(new Point(l.Left,l.Top));
					pt7=new Program.ITI(new Point(l.Right,l.Top));
					Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
					pt6=new Program.ITI(new Point(l.Left,l.Bottom));
					pt7=new Program.ITI(new Point(l.Right,l.Bottom));
					Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
					pt6=new Program.ITI(new Point(l.Right,l.Bottom));
					pt7=new Program.ITI(new Point(l.Right,l.Top));
					Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
				    // There are three outcomes: the crossing equals pt[1], so pt[0] is dropped; a
				    // crossing is found, so pt[0] is moved onto the edge; or there is no crossing,
				    // so pt[0] is dropped.
				    if(pt5.ido==pt[1].Y && pt5.keido==pt[1].X){
						for(i=0;i<k-1;i++){
							pt[i]=new Point(pt[i+1].X,pt[i+1].Y);
						}
						k--;
					}else if(pt5.ido!=-1){
						pt[0]=new Point((int)pt5.keido,(int)pt5.ido);
					}else{
						for(i=0;i<k-1;i++){
							pt[i]=new Point(pt[i+1].X,pt[i+1].Y);
						}
						k--;
					}
				}else{
					// i ends at the first point outside l, or at k if the rest are all inside.
					for(i=1;i<k;i++){
						if(!Program.RectIsIn(pt[i],l)){
							break;
						}
					}

					// The outside point is copied too (m = i+1), so that it can be replaced by the
					// edge crossing.
					if(i==k){
						m=k;
					}else{
						m=i+1;
					}

					pt2=new Point[m];

					for(j=0;j<m;j++){
						pt2[j]=new Point(pt[j].X,pt[j].Y);
					}

					if(i==k){
						k=0;
					}else{
						pt5=new Program.ITI(new Point(-1,-1));

						pt3=
						    new Program.ITI(new Point(pt2[i-1].X,pt2[i-1].Y));
						pt4=new Program.ITI(new Point(pt2[i].X,pt2[i].Y));
					
						pt6=new Program.ITI(new Point(l.Left,l.Bottom));
						pt7=new Program.ITI(new Point(l.Left,l.Top));
						Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
						pt6=new Program.ITI(new Point(l.Left,l.Top));
						pt7=new Program.ITI(new Point(l.Right,l.Top));
						Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
						pt6=new Program.ITI(new Point(l.Left,l.Bottom));
						pt7=new Program.ITI(new Point(l.Right,l.Bottom));
						Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
						pt6=new Program.ITI(new Point(l.Right,l.Bottom));
						pt7=new Program.ITI(new Point(l.Right,l.Top));
						Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
						// If the leaving segment has no crossing, this run is thrown away without
						// drawing, pt[0] is dropped and the loop tries again.
						if(pt5.ido==-1){
							for(j=0;j<k-1;j++){
								pt[j]=new Point(pt[j+1].X,pt[j+1].Y);
							}
							k--;

							continue;
						}
							
						pt2[i]=new Point((int)pt5.keido,(int)pt5.ido);
							

						if(i==k-1){
							k=0;
						}else{
							// The pending list restarts at the outside point pt[i]. Example with l
							// = (0,0,100,100) and points (50,50),(150,50),(150,150): if the
							// crossing is (100,50), the line (50,50)-(100,50) is drawn and k
							// becomes 2. The segment from (150,50) to (150,150) then finds no
							// crossing and is dropped.
							for(j=0;j<k-i;j++){
								pt[j]=new Point(pt[j+i].X,pt[j+i].Y);
							}
							k-=i;
						}
					}
						
					if(pt2.Length==1){
						myG.DrawRectangle(P1,pt2[0].X,pt2[0].Y,1,1);
					}else{
						myG.DrawLines(P2,pt2);
					}
						
					pt2=null;
				}
			}
		}
		
		/// <summary>
		/// Works like the overload above, but alpha 255 draws with P1/P2 and any other alpha draws
		/// with P1h/P2h. A run whose last inside point lies exactly on an edge of l is also handled
		/// differently.
		/// </summary>
		private void limit_out(Point[] aptin,Graphics myG,Rectangle l,int alpha,
							   Pen P1,Pen P1h,Pen P2,Pen P2h)
		{
			int i,j,k,m;

			Point[] pt;
			Point[] pt2;

			Rectangle rect=new Rectangle();

			Program.ITI pt3=new Program.ITI();
			Program.ITI pt4=new Program.ITI();
			Program.ITI pt5=new Program.ITI();
			Program.ITI pt6=new Program.ITI();
			Program.ITI pt7=new Program.ITI();

			pt=Program.THINS_OUT(aptin);

			i=0;
			while(i<pt.Length){
				if(!Program.RectIsIn(pt[i],l)){
					break;
				}
				
				if(i==pt.Length-1){
					if(pt.Length==1){
						if(alpha==255){
							myG.DrawRectangle(P1,pt[0].X,pt[0].Y,1,1);
						}else{
							myG.DrawRectangle(P1h,pt[0].X,pt[0].Y,1,1);
						}
					}else{
						if(alpha==255){
							myG.DrawLines(P2,pt);
						}else{
							myG.DrawLines(P2h,pt);
						}
					}
					
					pt=null;

					return;
				}
				
				i++;
			}
			
			rect.X=pt[0].X;
			rect.Y=pt[0].Y;
			rect.Width=0;
			rect.Height=0;

			for(i=1;i<pt.Length;i++){
				if(rect.X>pt[i].X){
					rect.Width+=rect.X-pt[i].X;
					rect.X=pt[i].X;
				}
				
				if(rect.Right<pt[i].X){
					rect.Width+=pt[i].X-rect.Right;
				}
				
				if(rect.Y>pt[i].Y){
					rect.Height+=rect.Y-pt[i].Y;
					rect.Y=pt[i].Y;
				}
				
				if(rect.Bottom<pt[i].Y){
					rect.Height+=pt[i].Y-rect.Bottom;
				}
			}
			
			

			if(l.Right<rect.Left || l.Left>rect.Right ||
			   l.Top>rect.Bottom || l.Bottom<rect.Top){
				pt=null;
				return;
			}

			k=pt.Length;

			while(k>1){
				if(!Program.RectIsIn(pt[0],l)){
					pt5=new Program.ITI(new Point(-1,-1));

					pt3=new Program.ITI(new Point(pt[0].X,pt[0].Y));
					pt4=new Program.ITI(new Point(pt[1].X,pt[1].Y));
					
					pt6=new Program.ITI(new Point(l.Left,l.Bottom));
					pt7=new Program.ITI(new Point(l.Left,l.Top));
					Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
					pt6=new Program.ITI(new Point(l.Left,l.Top));
					pt7=new Program.ITI(new Point(l.Right,l.Top));
					Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
					pt6=new Program.ITI(new Point(l.Left,l.Bottom));
					pt7=new Program.ITI(new Point(l.Right,l.Bottom));
					Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
					pt6=new Program.ITI(new Point(l.Right,l.Bottom));
					pt7=new Program.ITI(new Point(l.Right,l.Top));
					Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
				    if(pt5.ido==pt[1].Y && pt5.keido==pt[1].X){
						for(i=0;i<k-1;i++){
							pt[i]=new Point(pt[i+1].X,pt[i+1].Y);
						}
						k--;
					}else if(pt5.ido!=-1){
						pt[0]=new Point((int)pt5.keido,(int)pt5.ido);
					}else{
						for(i=0;i<k-1;i++){
							pt[i]=new Point(pt[i+1].X,pt[i+1].Y);
						}
						k--;
					}
				}else{
					for(i=1;i<k;i++){
						if(!Program.RectIsIn(pt[i],l)){
							break;
						}
					}

					if(i==k){
						m=k;

						pt2=new Point[m];

						for(j=0;j<m;j++){
							pt2[j]=new Point(pt[j].X,pt[j].Y);
						}
						k=0;
					}else if(pt[i-1].X==l.Left || pt[i-1].X==l.Right 	||
							 pt[i-1].Y==l.Top  || pt[i-1].Y==l.Bottom ){
						m=i;

						pt2=new Point[m];

						for(j=0;j<m;j++){
							pt2[j]=new Point(pt[j].X,pt[j].Y);
						}

						if(i==k-1){
							k=0;
						}else{
							for(j=0;j<k-i;j++){
								pt[j]=new Point(pt[j+i].X,pt[j+i].Y);
							}
							k-=i;
						}
					}else{
						m=i+1;

						pt2=new Point[m];

						for(j=0;j<m;j++){
							pt2[j]=new Point(pt[j].X,pt[j].Y);
						}
						pt5=new Program.ITI(new Point(-1,-1));

						pt3=
						    new Program.ITI(new Point(pt2[i-1].X,pt2[i-1].Y));
						pt4=new Program.ITI(new Point(pt2[i].X,pt2[i].Y));
					
						pt6=new Program.ITI(new Point(l.Left,l.Bottom));
						pt7=new Program.ITI(new Point(l.Left,l.Top));
						Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
						pt6=new Program.ITI(new Point(l.Left,l.Top));
						pt7=new Program.ITI(new Point(l.Right,l.Top));
						Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
						pt6=new Program.ITI(new Point(l.Left,l.Bottom));
						pt7=new Program.ITI(new Point(l.Right,l.Bottom));
						Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
						pt6=new Program.ITI(new Point(l.Right,l.Bottom));
						pt7=new Program.ITI(new Point(l.Right,l.Top));
						Program.RectClossPoint(pt6,pt7,pt3,pt4,ref pt5);
					
						if(pt5.ido==-1){
							for(j=0;j<k-1;j++){
								pt[j]=new Point(pt[j+1].X,pt[j+1].Y);
							}
							k--;

							continue;
						}
							
						pt2[i]=new Point((int)pt5.keido,(int)pt5.ido);
							

						if(i==k-1){
							k=0;
						}else{
							for(j=0;j<k-i;j++){
								pt[j]=new Point(pt[j+i].X,pt[j+i].Y);
							}
							k-=i;
						}
					}
						
					if(pt2.Length==1){
						if(alpha==255){
							myG.DrawRectangle(P1,pt2[0].X,pt2[0].Y,1,1);
						}else{
							myG.DrawRectangle(P1h,pt2[0].X,pt2[0].Y,1,1);
						}
					}else{
						if(alpha==255){
							myG.DrawLines(P2,pt2);							
						}else{
							myG.DrawLines(P2h,pt2);
						}
					}
						
					pt2=null;
				}
			}
		}
		
	}
}
