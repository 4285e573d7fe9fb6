/*
 * Fills a polygon on a Graphics after trimming it to a rectangle, and handles the form's resize
 * and zoom-slider events. limit_out closes the input polygon and copies it into a Program.FACE. It
 * then loops: it finds the bounding box, returns if the box misses the rectangle, and fills once
 * the box fits inside. Otherwise it cuts away a run of vertices beyond one side and tries again.
 * Both event handlers use the shared s_draw flag to skip re-entry, change state held in the
 * Program.L singleton, and finish by invalidating 画面PB.
 */
using System;
using System.Windows.Forms ;
using System.Drawing ;
using System.Runtime.Serialization.Formatters.Binary ;
using Microsoft.Win32 ;
using System.Management ;

namespace sydaVia
{
	public partial class sydaVia : System.Windows.Forms.Form
	{
		#region 作図
		/// <summary>
		/// Draws aptin with Br only when it can be reduced to a shape whose bounding box lies
		/// within l, and returns without drawing in every other case.
		/// </summary>
		void limit_out( Point[]                         aptin,
										Graphics                        myG,
										Rectangle                       l,
										Brush                           Br
									)
		{
			int            n1,i2,i3,i4,i5    ; 
			Point[]        apt2             ;
			Program.FACE   Fa               ;
			bool           b_retry          ;

			Fa = new Program.FACE() ;

			// The working copy must be closed, with its last point equal to its first. If aptin is
			// open, its first point is appended, so a 4-point open input becomes 5 points.
			if ( aptin[0].X == aptin[aptin.Length-1].X && aptin[0].Y == aptin[aptin.Length-1].Y )
			{
				apt2 = new Point[aptin.Length] ;
				for ( n1 = 0 ; n1 < aptin.Length ; n1++ )
				{
					apt2[n1] = new Point( aptin[n1].X , aptin[n1].Y ) ;
				}
			}
			else
			{
				apt2 = new Point[aptin.Length+1] ;
				for ( n1 = 0 ; n1 < aptin.Length ; n1++ )
				{
					apt2[n1] = new Point( aptin[n1].X , aptin[n1].Y ) ;
				}
				apt2[aptin.Length] = new Point( aptin[0].X , aptin[0].Y ) ;
			}
			// Fa.p always ends with a duplicate of its first point, so the loops below stop at
			// Length-1 and never treat that copy as its own vertex.
			Fa.p = new Point[apt2.Length] ;
			for ( n1 = 0 ; n1 < apt2.Length ; n1++ )
			{
				Fa.p[n1] = new Point( apt2[n1].X , apt2[n1].Y ) ;
			}

			apt2 = null ;

			while ( true )
			{
				b_retry = false ;

				// A closed triangle has 4 entries, so 3 or fewer entries leaves nothing fillable.
				if ( Fa.p.Length <= 3 )
				{
					return ;
				}

				// The box starts at a zero-size rectangle on the first point and is grown by each
				// later point except the closing duplicate.
				Fa.rect = new Rectangle( Fa.p[0].X , Fa.p[0].Y , 0 , 0 ) ;
				for ( n1 = 1 ; n1 < Fa.p.Length-1 ; n1++ )
				{
					Program.DATA_HANI( ref Fa.rect , Fa.p[n1] ) ;
				}

				// The box lies wholly outside l, so nothing is drawn.
				if ( Fa.rect.Left > l.Right || Fa.rect.Right < l.Left ||	Fa.rect.Top > l.Bottom || Fa.rect.Bottom < l.Top )
				{
					return ;
				}

				// The box is wholly inside l, so the remaining outline is filled as it stands.
				if ( Fa.rect.Left >= l.Left && Fa.rect.Right <= l.Right && Fa.rect.Top >= l.Top &&
					 Fa.rect.Bottom <= l.Bottom )
				{
					myG.FillPolygon( Br , Fa.p ) ;
					return ;
				}

				n1 = Fa.p.Length ;

				// Fa and l go to Program.RectSetCloss before the side scans. The scans read Fa.p
				// afresh afterwards, so they work on whatever points it leaves.
				Program.RectSetCloss( Fa , l ) ;

				i2 = n1 ;
				i3 = Fa.p.Length ;

				// The left side is handled first. The scan takes the first vertex lying exactly on
				// l.Left whose RectJudgeDirection code is 5 to 7.
				if ( Fa.rect.Left < l.Left )
				{
					for ( n1 = 0 ; n1 < Fa.p.Length-1 ; n1++  )
					{
						if ( Fa.p[n1].X == l.Left )
						{
							i5 = Program.RectJudgeDirection( Fa.p , n1 ) ;
							if ( i5 >= 5 && i5 <= 7 )
							{
								i2 = n1+1 ;
								// From that vertex the search walks forward and wraps to index 0
								// until it reaches the next vertex on the same line. Coming back
								// to n1 means there is no partner, so the method returns.
								while ( true ) 
								{
									if ( Fa.p.Length <= 3 )
									{
										return ;
									}
									if ( i2 == Fa.p.Length )
									{
										i2 = 0 ;
									}
									if ( n1 == i2 )
									{
										return ;
									}
									if ( Fa.p[i2].X == l.Left )
									{
										break ;
									}
									i2++ ;
								}

								// The partner lies ahead, so the vertices strictly between the two
								// are dropped. For example, with 10 points, n1 = 2 and i2 = 6, the
								// new outline is p0, p1, p2, p6, p7, p8, p9, which is 7 points and
								// still closed by p9.
								if ( n1 < i2 )
								{
									// The two vertices are neighbours, so nothing lies between
									// them. The retry flag is set without changing Fa.p.
									if ( ( n1+1 ) == i2 )
									{
										b_retry = true ;
										break ;
									}
									apt2 = new Point[( n1+1 )+Fa.p.Length-i2] ;
									for ( i3 = 0 ; i3 < apt2.Length ; i3++ )
									{
										if ( i3 <= n1 )
										{
											apt2[i3] = new Point( Fa.p[i3].X , Fa.p[i3].Y ) ;
										}
										else
										{
											apt2[i3] = new Point( Fa.p[i2+i3-n1-1].X , Fa.p[i2+i3-n1-1].Y ) ;
										}
									}
									Fa.p = null ;
									Fa.p = Program.THINS_OUT( apt2 ) ;
									apt2 = null ;
									b_retry = true ;
									break ;
								}

								// The search wrapped, so i2 <= n1 and only the run from i2 to n1
								// is kept, led by p[n1] to close it. For example, n1 = 7 and i2 =
								// 2 gives p7, p2, p3, p4, p5, p6, p7.
								apt2 = new Point[1+n1-i2+1] ;
								apt2[0] = new Point( Fa.p[n1].X , Fa.p[n1].Y ) ;
								for ( i3 = 1 ; i3 < apt2.Length ; i3++ )
								{
									apt2[i3] = new Point( Fa.p[i2+i3-1].X , Fa.p[i2+i3-1].Y ) ;
								}
								Fa.p = null ;
								Fa.p = Program.THINS_OUT( apt2 ) ;
								apt2 = null ;
								b_retry = true ;
								break ;
							}
						}
					}
					// After a cut, the box is rebuilt and every side is checked again from the
					// left.
					if ( b_retry )
					{
						continue ;
					}
				}

				// The right side uses the same cut logic on vertices at l.Right, accepting codes 1
				// to 3.
				if ( Fa.rect.Right > l.Right )
				{
					for ( n1 = 0 ; n1 < Fa.p.Length-1 ; n1++  )
					{
						if ( Fa.p[n1].X == l.Right )
						{
							i5 = Program.RectJudgeDirection( Fa.p , n1 ) ;
							if ( i5 >= 1 && i5 <= 3 )
							{
								i2 = n1+1 ;
								while ( true ) 
								{
									if ( Fa.p.Length <= 3 )
									{
										return ;
									}
									if ( i2 == Fa.p.Length )
									{
										i2 = 0 ;
									}
									if ( n1 == i2 )
									{
										return ;
									}
									if ( Fa.p[i2].X == l.Right )
									{
										break ;
									}
									i2++ ;
								}

								if ( n1 < i2 )
								{
									if ( ( n1+1 ) == i2 )
									{
										b_retry = true ;
										break ;
									}
									apt2 = new Point[( n1+1 )+Fa.p.Length-i2] ;
									for ( i3 = 0 ; i3 < apt2.Length ; i3++ )
									{
										if ( i3 <= n1 )
										{
											apt2[i3] = new Point( Fa.p[i3].X , Fa.p[i3].Y ) ;
										}
										else
										{
											apt2[i3] = new Point( Fa.p[i2+i3-n1-1].X , Fa.p[i2+i3-n1-1].Y ) ;
										}
									}
									Fa.p = null ;
									Fa.p = Program.THINS_OUT( apt2 ) ;
									apt2 = null ;
									b_retry = true ;
									break ;
								}

								apt2 = new Point[1+n1-i2+1] ;
								apt2[0] = new Point( Fa.p[n1].X , Fa.p[n1].Y ) ;
								for ( i3 = 1 ; i3 < apt2.Length ; i3++ )
								{
									apt2[i3] = new Point( Fa.p[i2+i3-1].X , Fa.p[i2+i3-1].Y ) ;
								}
								Fa.p = null ;
								Fa.p = Program.THINS_OUT( apt2 ) ;
								apt2 = null ;
								b_retry = true ;
								break ;
							}
						}

					}
					if ( b_retry )
					{
						continue ;
					}
				}

				// The top side checks Y against l.Top and accepts codes 0, 1 or 7.
				if ( Fa.rect.Top < l.Top )
				{
					for ( n1 = 0 ; n1 < Fa.p.Length-1 ; n1++  )
					{
						if ( Fa.p[n1].Y == l.Top )
						{
							i5 = Program.RectJudgeDirection( Fa.p , n1 ) ;
							if ( i5 == 0 || i5 == 1 || i5 == 7 )
							{
								i2 = n1+1 ;
								while ( true ) 
								{
									if ( Fa.p.Length <= 3 )
									{
										return ;
									}
									if ( i2 == Fa.p.Length )
									{
										i2 = 0 ;
									}
									if ( n1 == i2 )
									{
										return ;
									}
									if ( Fa.p[i2].Y == l.Top )
									{
										break ;
									}
									i2++ ;
								}

								if ( n1 < i2 )
								{
									if ( ( n1+1 ) == i2 )
									{
										b_retry = true ;
										break ;
									}
									apt2 = new Point[( n1+1 )+Fa.p.Length-i2] ;
									for ( i3 = 0 ; i3 < apt2.Length ; i3++ )
									{
										if ( i3 <= n1 )
										{
											apt2[i3] = new Point( Fa.p[i3].X , Fa.p[i3].Y ) ;
										}
										else
										{
											apt2[i3] = new Point( Fa.p[i2+i3-n1-1].X , Fa.p[i2+i3-n1-1].Y ) ;
										}
									}
									Fa.p = null ;
									Fa.p = Program.THINS_OUT( apt2 ) ;
									apt2 = null ;
									b_retry = true ;
									break ;
								}

								apt2 = new Point[1+n1-i2+1] ;
								apt2[0] = new Point( Fa.p[n1].X , Fa.p[n1].Y ) ;
								for ( i3 = 1 ; i3 < apt2.Length ; i3++ )
								{
									apt2[i3] = new Point( Fa.p[i2+i3-1].X , Fa.p[i2+i3-1].Y ) ;
								}
								Fa.p = null ;
								Fa.p = Program.THINS_OUT( apt2 ) ;
								apt2 = null ;
								b_retry = true ;
								break ;
							}
						}
					}
					if ( b_retry )
					{
						continue ;
					}
				}		

				// The bottom side checks Y against l.Bottom and accepts codes 3 to 5. If no side
				// made a cut, the outer loop simply runs again.
				if ( Fa.rect.Bottom > l.Bottom )
				{
					for ( n1 = 0 ; n1 < Fa.p.Length-1 ; n1++  )
					{
						if ( Fa.p[n1].Y == l.Bottom )
						{
							i5 = Program.RectJudgeDirection( Fa.p , n1 ) ;
							if ( i5 >= 3 && i5 <= 5 )
							{
								i2 = n1+1 ;
								while ( true ) 
								{
									if ( Fa.p.Length <= 3 )
									{
										return ;
									}
									if ( i2 == Fa.p.Length )
									{
										i2 = 0 ;
									}
									if ( n1 == i2 )
									{
										return ;
									}
									if ( Fa.p[i2].Y == l.Bottom )
									{
										break ;
									}
									i2++ ;
								}

								if ( n1 < i2 )
								{
									if ( ( n1+1 ) == i2 )
									{
										b_retry = true ;
										break ;
									}
									apt2 = new Point[( n1+1 )+Fa.p.Length-i2] ;
									for ( i3 = 0 ; i3 < apt2.Length ; i3++ )
									{
										if ( i3 <= n1 )
										{
											apt2[i3] = new Point( Fa.p[i3].X , Fa.p[i3].Y ) ;
										}
										else
										{
											apt2[i3] = new Point( Fa.p[i2+i3-n1-1].X , Fa.p[i2+i3-n1-1].Y ) ;
										}
									}
									Fa.p = null ;
									Fa.p = Program.THINS_OUT( apt2 ) ;
									apt2 = null ;
									b_retry = true ;
									break ;
								}

								apt2 = new Point[1+n1-i2+1] ;
								apt2[0] = new Point( Fa.p[n1].X , Fa.p[n1].Y ) ;
								for ( i3 = 1 ; i3 < apt2.Length ; i3++ )
								{
									apt2[i3] = new Point( Fa.p[i2+i3-1].X , Fa.p[i2+i3-1].Y ) ;
								}
								Fa.p = null ;
								Fa.p = Program.THINS_OUT( apt2 ) ;
								apt2 = null ;
								b_retry = true ;
								break ;
							}
						}
					}
					if ( b_retry )
					{
						continue ;
					}
				}
			}
		}
		#endregion 

		#region コントロールのイベント
		private void sydaVia_Resize(object sender, System.EventArgs e)
		{
			Program.L LL = Program.L.GetInstance() ;

			// s_draw is shared with trackBar1_Scroll and stops a nested redraw while one is
			// already running.
			if ( s_draw )
			{
				return ;
			}
			s_draw = true ;
			// p_max_sizec.X only ever grows, keeping the widest form width seen.
			if ( LL.p_max_sizec.X < this.Width )
			{
				LL.p_max_sizec.X = this.Width ;
			}

			画面PB.Invalidate() ;
			s_draw = false ;
		}

		private void trackBar1_Scroll(object sender, System.EventArgs e)
		{
			int      i_scale_old = 0 ;

			Program.L    L           ;
			TrackBar     trackBar1   ;

			L = Program.L.GetInstance() ;

			trackBar1 = (TrackBar)sender ;

			// While b_矢印 is set, the slider is put back to i_old_value and the scale stays as it
			// is.
			if ( L.b_矢印 )
			{
				trackBar1.Value = L.i_old_value ;
				return ;
			}

			if ( s_draw )
			{
				return ;
			}
			s_draw = true ;

			i_scale_old = L.i_scale ;
			// The scale grows exponentially with the slider position. For example, a value of 50,
			// d_bunbo of 2 and i_min_scale of 12 give 10^1 × 12 = 120, truncated to an int.
			L.i_scale = (int)(Math.Pow(10,trackBar1.Value*L.d_bunbo/100)*L.i_min_scale) ;
			// Truncation can give the same integer for nearby positions, so each move is forced to
			// change the scale by at least 1 in its direction. An unchanged value counts as moving
			// up.
			if ( L.i_old_value > trackBar1.Value )
			{
				if ( i_scale_old >= L.i_scale )
				{
					L.i_scale-- ;
				}
			}
			else
			{
				if ( i_scale_old <= L.i_scale )
				{
					L.i_scale++ ;
				}
			}

			// The scale is never allowed below 12.
			if ( L.i_scale < 12 )
			{
				L.i_scale = 12 ;
			}

			// The stored view rectangle is replaced with a fresh RECT_L before the repaint is
			// requested.
			L.rect_画面 = new Program.RECT_L() ;
			画面PB.Invalidate() ;

			// If the 縮尺指定 form is shown, it gets the new scale and repaints.
			if ( s_縮尺指定_show )
			{
				縮尺指定.s_Form_縮尺指定.s_scale = L.i_scale ;
				縮尺指定.s_Form_縮尺指定.Invalidate() ;
			}

			s_draw = false ;
		}
		#endregion 
	}
}
