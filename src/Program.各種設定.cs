/*
 * Static helpers on the partial Program class for drawing, parsing and settings. The polygon
 * routine inserts the points where a face's edges cross a rectangle's four sides. Other methods
 * split strings on commas, tabs or line breaks, pick contrasting colours, rotate points, choose
 * file icons and parse font styles. Several methods read shared state from the Program.L
 * singleton: the sorted lists that the binary searches walk, the current scale that drives the
 * font-size interpolation, and the arrow flag set before a position is nudged by one screen pixel.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.ComponentModel.Design;
using System.Security.AccessControl;
using System.Management;

//*********************************************
namespace sydaVia{
//*********************************************
public static partial class Program
{

	//*************************************************
	public static void RectSetCloss(FACE face , Rectangle l)
	//矩形の各辺との交点を面の頂点に加える
	//*************************************************
	{
		int i,j,c;
		Point[] p1,p2;//面
		ITI left_lower, right_upper, p1_iti, p2_iti;
		ITI[] closs = new ITI[2];

		// Works on a copy so that face.p is replaced only once, after all crossings have been
		// inserted.
		p1 = new Point[face.p.Length];

		for(i=0;i<p1.Length;i++) {
			p1[i] = new Point(face.p[i].X, face.p[i].Y);
		}

		// i names the edge p1[i-1]→p1[i]. After an insertion i does not advance, so the shortened
		// edge p1[i-1]→crossing is tested again against all four sides. Only edges between
		// neighbouring array entries are tested; the pair formed by the last and first entries is
		// not.
		for(i=1;i<p1.Length;) {
			p1_iti = new ITI(new Point(p1[i-1].X, p1[i-1].Y));
			p2_iti = new ITI(new Point(p1[i].X, p1[i].Y));

			//左辺
			if(face.rect.Bottom > l.Bottom) {
				left_lower = new ITI(new Point(l.Left, face.rect.Bottom));
			}
			else {
				left_lower = new ITI(new Point(l.Left, l.Bottom));
			}
			if(face.rect.Top < l.Top) {
				right_upper = new ITI( new Point(l.Left, face.rect.Top));
			}
			else {
				right_upper = new ITI( new Point(l.Left, l.Top));
			}
			// c is used as the count of crossings that RectCloss wrote into closs (checked as > 0
			// and == 2).
			c = RectCloss(left_lower, right_upper, p1_iti, p2_iti, closs);
			if(c > 0) {
				// A crossing that coincides with either endpoint of the edge is not inserted, so
				// an existing vertex is not added twice.
				if(closs[0].ido != p1_iti.ido || closs[0].keido != p1_iti.keido) {
					if(closs[0].ido != p2_iti.ido || closs[0].keido != p2_iti.keido) {
						// Splices the crossing in at index i. For example, A,B,C with i = 1 and
						// crossing X gives A,X,B,C. closs keido becomes X and ido becomes Y.
						p2 = new Point[p1.Length + 1];
						for(j=0;j<p2.Length;j++) {
							if(j<i) {p2[j] = new Point(p1[j].X, p1[j].Y);}
							else if (j==i) {p2[j] = new Point((int)closs[0].keido, (int)closs[0].ido);}
							else if (j>i) {p2[j] = new Point(p1[j-1].X, p1[j-1].Y);}
						}
						p1 = null;
						p1 = new Point[p2.Length];
						for(j=0;j<p2.Length;j++) {
							p1[j] = new Point(p2[j].X, p2[j].Y);
						}
						p2 = null;
						// Restarts with the same i, so the edge is now p1[i-1]→crossing.
						continue;
					}
				}
			}
			if(c == 2) {
				if(closs[0].ido != p1_iti.ido || closs[0].keido != p1_iti.keido) {
					if(closs[0].ido != p2_iti.ido || closs[0].keido != p2_iti.keido) {
						p2 = new Point[p1.Length + 1];
						for(j=0;j<p2.Length;j++) {
							if(j<i) {p2[j] = new Point(p1[j].X, p1[j].Y);}
							else if (j==i) {p2[j] = new Point((int)closs[1].keido, (int)closs[1].ido);}
							else if (j>i) {p2[j] = new Point(p1[j-1].X, p1[j-1].Y);}
						}
						p1 = null;
						p1 = new Point[p2.Length];
						for(j=0;j<p2.Length;j++) {
							p1[j] = new Point(p2[j].X, p2[j].Y);
						}
						p2 = null;
						continue;
					}
				}
			}

			//上辺
			if(face.rect.Left < l.Left) {
				left_lower = new ITI(new Point(face.rect.Left, l.Top));
			}
			else {
				left_lower = new ITI(new Point(l.Left, l.Top));
			}
			if(face.rect.Right > l.Right) {
				right_upper = new ITI( new Point(face.rect.Right, l.Top));
			}
			else {
				right_upper = new ITI( new Point(l.Right, l.Top));
			}
			c = RectCloss(left_lower, right_upper, p1_iti, p2_iti, closs);
			if(c > 0) {
				if(closs[0].ido != p1_iti.ido || closs[0].keido != p1_iti.keido) {
					if(closs[0].ido != p2_iti.ido || closs[0].keido != p2_iti.keido) {
						p2 = new Point[p1.Length + 1];
						for(j=0;j<p2.Length;j++) {
							if(j<i) {p2[j] = new Point(p1[j].X, p1[j].Y);}
							else if (j==i) {p2[j] = new Point((int)closs[0].keido, (int)closs[0].ido);}
							else if (j>i) {p2[j] = new Point(p1[j-1].X, p1[j-1].Y);}
						}
						p1 = null;
						p1 = new Point[p2.Length];
						for(j=0;j<p2.Length;j++) {
							p1[j] = new Point(p2[j].X, p2[j].Y);
						}
						p2 = null;
						continue;
					}
				}
			}
			if(c == 2) {
				if(closs[0].ido != p1_iti.ido || closs[0].keido != p1_iti.keido) {
					if(closs[0].ido != p2_iti.ido || closs[0].keido != p2_iti.keido) {
						p2 = new Point[p1.Length + 1];
						for(j=0;j<p2.Length;j++) {
							if(j<i) {p2[j] = new Point(p1[j].X, p1[j].Y);}
							else if (j==i) {p2[j] = new Point((int)closs[1].keido, (int)closs[1].ido);}
							else if (j>i) {p2[j] = new Point(p1[j-1].X, p1[j-1].Y);}
						}
						p1 = null;
						p1 = new Point[p2.Length];
						for(j=0;j<p2.Length;j++) {
							p1[j] = new Point(p2[j].X, p2[j].Y);
						}
						p2 = null;
						continue;
					}
				}
			}

			//下辺
			if(face.rect.Left < l.Left) {
				left_lower = new ITI(new Point(face.rect.Left, l.Bottom));
			}
			else {
				left_lower = new ITI(new Point(l.Left, l.Bottom));
			}
			if(face.rect.Right > l.Right) {
				right_upper = new ITI( new Point(face.rect.Right, l.Bottom));
			}
			else {
				right_upper = new ITI( new Point(l.Right, l.Bottom));
			}
			c = RectCloss(left_lower, right_upper, p1_iti, p2_iti, closs);
			if(c > 0) {
				if(closs[0].ido != p1_iti.ido || closs[0].keido != p1_iti.keido) {
					if(closs[0].ido != p2_iti.ido || closs[0].keido != p2_iti.keido) {
						p2 = new Point[p1.Length + 1];
						for(j=0;j<p2.Length;j++) {
							if(j<i) {p2[j] = new Point(p1[j].X, p1[j].Y);}
							else if (j==i) {p2[j] = new Point((int)closs[0].keido, (int)closs[0].ido);}
							else if (j>i) {p2[j] = new Point(p1[j-1].X, p1[j-1].Y);}
						}
						p1 = null;
						p1 = new Point[p2.Length];
						for(j=0;j<p2.Length;j++) {
							p1[j] = new Point(p2[j].X, p2[j].Y);
						}
						p2 = null;
						continue;
					}
				}
			}
			if(c == 2) {
				if(closs[0].ido != p1_iti.ido || closs[0].keido != p1_iti.keido) {
					if(closs[0].ido != p2_iti.ido || closs[0].keido != p2_iti.keido) {
						p2 = new Point[p1.Length + 1];
						for(j=0;j<p2.Length;j++) {
							if(j<i) {p2[j] = new Point(p1[j].X, p1[j].Y);}
							else if (j==i) {p2[j] = new Point((int)closs[1].keido, (int)closs[1].ido);}
							else if (j>i) {p2[j] = new Point(p1[j-1].X, p1[j-1].Y);}
						}
						p1 = null;
						p1 = new Point[p2.Length];
						for(j=0;j<p2.Length;j++) {
							p1[j] = new Point(p2[j].X, p2[j].Y);
						}
						p2 = null;
						continue;
					}
				}
			}

			//右辺
			if(face.rect.Bottom > l.Bottom) {
				left_lower = new ITI(new Point(l.Right, face.rect.Bottom));
			}
			else {
				left_lower = new ITI(new Point(l.Right, l.Bottom));
			}
			if(face.rect.Top < l.Top) {
				right_upper = new ITI( new Point(l.Right, face.rect.Top));
			}
			else {
				right_upper = new ITI( new Point(l.Right, l.Top));
			}
			c = RectCloss(left_lower, right_upper, p1_iti, p2_iti, closs);
			if(c > 0) {
				if(closs[0].ido != p1_iti.ido || closs[0].keido != p1_iti.keido) {
					if(closs[0].ido != p2_iti.ido || closs[0].keido != p2_iti.keido) {
						p2 = new Point[p1.Length + 1];
						for(j=0;j<p2.Length;j++) {
							if(j<i) {p2[j] = new Point(p1[j].X, p1[j].Y);}
							else if (j==i) {p2[j] = new Point((int)closs[0].keido, (int)closs[0].ido);}
							else if (j>i) {p2[j] = new Point(p1[j-1].X, p1[j-1].Y);}
						}
						p1 = null;
						p1 = new Point[p2.Length];
						for(j=0;j<p2.Length;j++) {
							p1[j] = new Point(p2[j].X, p2[j].Y);
						}
						p2 = null;
						continue;
					}
				}
			}
			if(c == 2) {
				if(closs[0].ido != p1_iti.ido || closs[0].keido != p1_iti.keido) {
					if(closs[0].ido != p2_iti.ido || closs[0].keido != p2_iti.keido) {
						p2 = new Point[p1.Length + 1];
						for(j=0;j<p2.Length;j++) {
							if(j<i) {p2[j] = new Point(p1[j].X, p1[j].Y);}
							else if (j==i) {p2[j] = new Point((int)closs[1].keido, (int)closs[1].ido);}
							else if (j>i) {p2[j] = new Point(p1[j-1].X, p1[j-1].Y);}
						}
						p1 = null;
						p1 = new Point[p2.Length];
						for(j=0;j<p2.Length;j++) {
							p1[j] = new Point(p2[j].X, p2[j].Y);
						}
						p2 = null;
						continue;
					}
				}
			}
			// Reached only when none of the four sides added a new vertex to this edge.
			i++;
		}
		// Replaces the face's vertex list with a copy of the working list, which now includes the
		// inserted crossings.
		face.p = null;
		face.p = new Point[p1.Length];
		for(j=0;j<p1.Length;j++) {
			face.p[j] = new Point(p1[j].X, p1[j].Y);
		}

	}//end RectSetCloss

	//*************************************
	public static void Replace_EXCEL_String(ref string st)
	//改行をエクセルコードからテキストコードにかえる
	//*************************************
	{
		string str;
		int i;

		// Strips one surrounding double quote at each end, then rebuilds st so that every lone
		// "\n" becomes "\r\n". For example "\"a\nb\"" becomes "a\r\nb". Existing "\r\n" pairs are
		// kept as they are.
		str = st;
		if(str =="") { return;}
		if(str ==null) { return; }
		if(str.Substring(0,1) == "\"")
			str = str.Substring(1);
		if(str.Substring(str.Length-1, 1) == "\"") 
			str = str.Substring(0, str.Length-1);

		// st is rebuilt from empty. If the quotes were the whole string, as in "\"\"", the result
		// is "".
		st = "";
		while(true) {
			if(str=="") { 
				return;
			}

			// An existing CR-LF pair is copied through whole, so its "\n" is not doubled into
			// "\r\r\n".
			i = str.IndexOf("\r\n");
			if(i != -1) {
				st = st + str.Substring(0,i+2);
				str = str.Substring(i+2);
				continue;
			}

			i = str.IndexOf("\n");
			if(i == -1){
				st = st + str;
				return;
			}
			st = st + str.Substring(0,i) + "\r\n";
			str = str.Substring(i+1);
		}
	}

	//***********************************************************
	public static Color Reverse_Color(Color ic , Color bc)
	//背景色と比較して反対色を表す色を表示
	//***********************************************************
	{
		// r is an alpha threshold and c is a per-channel threshold. If any channel is below 160
		// and alpha is above 96, the background colour is returned opaque. If all channels are at
		// least 160 and alpha is above 96, the opaque inverse is returned. With alpha at 96 or
		// less, all four components are inverted. For example, (A255,R200,G200,B200) gives
		// (55,55,55).
		int r = 96;
		int c = 160;

		if(ic.R<c || ic.G<c || ic.B<c) {
			if(ic.A>r) {
				return Color.FromArgb(bc.R,bc.G,bc.B);
			}
			else {
				return Color.FromArgb(255-ic.A, 255-ic.R , 255-ic.G , 255-ic.B);
			}
		}
		else {
			if(ic.A>r) {
				return Color.FromArgb(255-ic.R , 255-ic.G , 255-ic.B);
			}
			else {
				return Color.FromArgb(255-ic.A, 255-ic.R , 255-ic.G , 255-ic.B);
			}
		}
	}//end Reverse_Color

	//******************************************************
	public static void Rotation_Points(Point pc , ref Point p , double Do)
	//******************************************************
	{
		Point q;
		double rad;

		rad = Do;
		// The angle is negated before the standard rotation matrix is applied. For example, pc =
		// (0,0), p = (10,0) and Do = 90 give rad = -π/2, and p becomes (0,-10).
		rad = -rad * System.Math.PI / 180;
		q = new Point(p.X, p.Y);
		// Each coordinate is rounded with Math.Round's default to-even rule, so repeated small
		// rotations accumulate rounding error.
		p.X = (int)(pc.X + System.Math.Round(System.Math.Cos(rad)*(q.X-pc.X) - System.Math.Sin(rad)*(q.Y-pc.Y))) ;
		p.Y = (int)(pc.Y + System.Math.Round(System.Math.Sin(rad)*(q.X-pc.X) + System.Math.Cos(rad)*(q.Y-pc.Y))) ;
		return ;
	}//end Rotation_Points



	//*************************************************
	public static void Sep_Int_to_Array(String win , System.Collections.ArrayList al)
	//分割する
	//*************************************************
	{
		int i;
		String win_sub,str;

		try {
			// Clears al before parsing. A piece that Convert.ToInt32 rejects, such as the empty
			// piece in "1,,2", jumps to the catch. al then keeps the values parsed before it.
			al.Clear();
			win_sub = win;
			str = win_sub;
			if(str == null) { return ;}
			if(str=="") { return;}
			while(true) {
				// A trailing comma leaves str empty and ends the loop. "1,2," yields 1 and 2.
				if(str=="") { 
					return;
				}

				i = str.IndexOf(",");
				if(i == -1) {
					al.Add(Convert.ToInt32(str));
					return;
				}

				al.Add(Convert.ToInt32(str.Substring(0,i)));
				str = str.Substring(i+1);
			}
		}
		catch(Exception e) {
			MessageBox.Show("例外が発生しました。例外の発生源：" + e.StackTrace + "\n" + "例外の内容：" + e.Message, "エラー", MessageBoxButtons.OK ,MessageBoxIcon.Warning);
			return;
		}
	}

	//*************************************************
	public static void Sep_String_to_Array(String win , System.Collections.ArrayList al)
	//分割する
	//*************************************************
	{
		int i;
		String win_sub,str;

		try {
			// Unlike the integer version there is no null test, so a null win reaches IndexOf and
			// ends in the catch's message box. Empty pieces are kept: "a,,b" gives "a","","b".
			al.Clear();
			win_sub = win;
			str = win_sub;
			while(true) {
				if(str=="") { 
					return;
				}

				i = str.IndexOf(",");
				if(i == -1) {
					al.Add(str);
					return;
				}

				al.Add(str.Substring(0,i));
				str = str.Substring(i+1);
			}
		}
		catch(Exception e) {
			MessageBox.Show("例外が発生しました。例外の発生源：" + e.StackTrace + "\n" + "例外の内容：" + e.Message, "エラー", MessageBoxButtons.OK ,MessageBoxIcon.Warning);
			return;
		}
	}

	//**************************************************
	public static int Sep_String(String win , ArrayList al)
	//分割する
	//**************************************************
	{
		int i;
		int iCur;
		string str_work;
		string str_sep;
		bool b;

		// Splits win into cells at tab, CR, LF, "\r\n" or "\n\r". It returns 1 when at least one
		// cell was added and 0 otherwise.
		al.Clear();
		if(win ==""){ return 0; }

		str_work = win;
		b = true;
		// Trims trailing CR, LF and tab characters first. This guarantees that every separator
		// found later has a character after it, so the two-character Substring at the pair test
		// cannot run past the end. An input made only of separators trims to "" and returns 0.
		while(true) {
			if(str_work == "") { return 0; }
			iCur = str_work.LastIndexOf("\r");
			if(iCur == str_work.Length-1){
				str_work = str_work.Substring(0 , str_work.Length-1);
				continue;
			}
			iCur = str_work.LastIndexOf("\n");
			if(iCur == str_work.Length-1){
				str_work = str_work.Substring(0 , str_work.Length-1);
				continue;
			}	
			iCur = str_work.LastIndexOf("\t");
			if(iCur == str_work.Length-1){
				str_work = str_work.Substring(0 , str_work.Length-1);
				continue;
			}
			break;
		}

		while(true) {
			if(str_work =="") { break; }
			for(i=0 ; i<str_work.Length ; i++) {
				// Each cell ends at the first separator. For example, "a\tb\r\nc\n" gives
				// "a","b","c", while "a\t\tb" gives "a","","b" because a separator at index 0 adds
				// an empty cell.
				if(str_work.Substring(i , 1) == "\r" || str_work.Substring(i , 1) == "\n"
				   || str_work.Substring(i , 1) == "\t") {
					if(i>0) {
						str_sep = str_work.Substring(0 , i);
						al.Add(str_sep);
						str_work = str_work.Substring(i);
						i=0;
					}
					else {
						str_sep = "";
						al.Add(str_sep);
					}
					// After cutting, the separator sits at index 0. A tab is dropped alone, a
					// CR-LF or LF-CR pair counts as one break, and a single CR or LF is dropped
					// alone. So "\n\n" produces an empty cell between them.
					if(str_work.Substring(0 , 1) == "\t") {
						str_work = str_work.Substring(1);
						break;
					}
					if(str_work.Substring(i , 2) == "\r\n" || str_work.Substring(i , 2) == "\n\r")  {
						str_work = str_work.Substring(2);
						break;
					}
					str_work = str_work.Substring(1);
					break;
				}
				// No separator remains, so the rest of the string becomes the last cell.
				if(i==str_work.Length-1) {
					str_sep = str_work;
					al.Add(str_sep);
					str_work = "";
					break;
				}
			}
		}
		if(al.Count == 0) {return 0;}
		return 1;

	}

	//*****************************************
	public static void SET_DISP_DATA_HANI(ref DISP_DATA d)
	//表示データの領域を設定ア
	//*****************************************
	{
		ITI iti;
		// Requires al_pos to hold at least one position. Both range corners and d's own ido/keido
		// are seeded from the first position, and every position, the first included, is then
		// passed to hani.RECT.
		iti = (ITI)d.al_pos[0];
		d.hani.HIDARISITA_IDO = d.hani.MIGIUE_IDO = d.IDO.BYO10000 = iti.ido;
		d.hani.HIDARISITA_KEIDO = d.hani.MIGIUE_KEIDO = d.KEIDO.BYO10000 = iti.keido;
		foreach(ITI i in d.al_pos) {
			d.hani.RECT(i);
		}
		d.pos_cnt = (UInt32)d.al_pos.Count;
	}//end SET_DISP_DATA_HANI

	//************************************************
	public static int SET_DISP_MANAGE_POS(string s)
	//表示管理ファイルの位置を戻す
	//************************************************
	{
		int top,bottom,center;
		DISP_MANAGE d_m;
		// Binary search of al_DISP_MANAGE, which must be sorted by ID in current-culture order.
		// An ID missing from the list returns -1 once top and bottom are neighbours.
		// Rounding center up keeps it moving toward bottom.
		Program.L l = Program.L.GetInstance();
		// Reads index 0 without a count check, so al_DISP_MANAGE must not be empty.
		d_m = (DISP_MANAGE)l.al_DISP_MANAGE[0];
		if(d_m.ID == s) {return 0;}
		top = 0;
		bottom = l.al_DISP_MANAGE.Count-1;
		d_m = (DISP_MANAGE)l.al_DISP_MANAGE[bottom];
		if(d_m.ID == s) {return bottom;}
		while(true) {
			// For example, top = 0 and bottom = 4 give center 2. If ID[2] sorts after s, bottom
			// becomes 2 and center becomes 1. If ID[1] then sorts before s, bottom <= center + 1
			// holds and -1 is returned.
			center = (int)System.Math.Ceiling((decimal)(bottom - top) / 2) + top;
			d_m = (DISP_MANAGE)l.al_DISP_MANAGE[center];
			if(d_m.ID == s) {
				return center;
			}
			else {
				if(String.Compare(d_m.ID , s , false , System.Globalization.CultureInfo.CurrentCulture) > 0) {
					if(top >= center -1) {return -1;}
					bottom = center ;
				}
				else {
					if(bottom <= center+1) {return -1;}
					top = center;
				}
			}
		}
	}//end SET_DISP_MANAGE_POS

	//*************************************************
	public static Bitmap SET_Extension_to_Image(String path)
	//pathに関連付けされたアイコンを返す
	//*************************************************
	{
		string s;
		Bitmap ret_bp = null;

		// The extension is passed to the checks without its leading dot. A path with no extension
		// skips both checks.
		s = System.IO.Path.GetExtension(path);
		// Media-player extensions fall back to the video bitmap. Any other file tries its
		// associated icon first, then an image, Word, Excel, PDF or generic bitmap chosen by
		// extension. doc, xls and pdf are matched case-insensitively.
		if(s != "" && IS_MediaPlayer(s.Substring(1))== true) {
			Icon i = System.Drawing.Icon.ExtractAssociatedIcon(path);
			if(i != null) {
				ret_bp = i.ToBitmap();
			}
			else {
				ret_bp = new Bitmap(Properties.Resources.video);
			}

		}
		else {
			Icon i = System.Drawing.Icon.ExtractAssociatedIcon(path);
			if(i != null) {
				ret_bp = i.ToBitmap();
			}
			else {
				if(s != "" && IS_画像拡張子(s.Substring(1)) == true) {
					ret_bp = new Bitmap(Properties.Resources.camera);
				}
				else if (s.ToLower() == ".doc") {
					ret_bp = new Bitmap(Properties.Resources.word2);
				}
				else if (s.ToLower() == ".xls") {
					ret_bp = new Bitmap(Properties.Resources.excel);
				}
				else if (s.ToLower() == ".pdf") {
					ret_bp = new Bitmap(Properties.Resources.PDF);
				}
				else {
					ret_bp = new Bitmap(Properties.Resources.document);
				}
			}
		}
		return ret_bp;
	}//end SET_Extension_to_Image

	//***********************************************************************
	public static float SET_FONT_SIZE(float sin , QUEUE SIZE , ArrayList al)
	//スケールに応じたフォントサイズを計算する
	//***********************************************************************
	{
		float f = sin;
		int i;
		QUEUE index,lower;
		Program.L l = Program.L.GetInstance();

		// sin is returned unchanged when SIZE.INT[0] is 1 or the table is empty. Each table entry
		// pairs a scale (INT[0]) with a size (INT[1]). The loops treat the first entry whose scale
		// is at or above l.i_scale as the boundary, so the entries must be in ascending scale
		// order.
		if(SIZE.INT[0] == 1) {return f;}
		if(al.Count == 0) {
			return f;
		}
		if(al.Count == 1) {
			index = (QUEUE)al[0];
			if(SIZE.INT[1] == 0) {
				return (float)index.INT[1];
			}
			// Integer arithmetic truncates before the cast. An entry (5000,12) at scale 10000
			// gives 60000/10000 = 6.
			i = index.INT[0] * index.INT[1] / l.i_scale;
			return (float)i;
		}
		else {
			// SIZE.INT[1] chooses the rule: 0 is a step table, 1 is linear interpolation, 2 is
			// inverse proportion. Any other value returns sin.
			switch(SIZE.INT[1]) {
				case 0 :
					// Takes the size of the first entry whose scale is at or above the current
					// scale, or the last entry's size if none is. For example, with
					// (1000,8),(5000,12) at scale 3000 the result is 12.
					foreach(QUEUE q in al) {
						f = q.INT[1];
						if(q.INT[0] >= l.i_scale) {
							break;
						}
					}
					return f;
				case 1 :
					for(i=0 ; i<al.Count ; i++) {
						index = (QUEUE)al[i];
						// A size of 0 is treated as 1 from here on.
						if(index.INT[1]==0) {
							index.INT[1] = 1;
						}
						//縮小中
						if(index.INT[0] > l.i_scale) {
							//先頭
							if(i==0) {
								// The current scale is below every entry, so the result
								// extrapolates backwards from the first two entries. For example,
								// (1000,8),(2000,12) at scale 500 give 8 - 4*500/1000 = 6.
								lower = (QUEUE)al[i+1];
								if(index.INT[1] == lower.INT[1]) {
									return index.INT[1];
								}
								else {
									f = index.INT[1] 
									- (float)((float)lower.INT[1] - (float)index.INT[1]) 
									* (float)((float)index.INT[0] - (float)l.i_scale) 
									/ (float)((float)lower.INT[0] - (float)index.INT[0]);
									return f;
								}
							}
							//増加している
							else {
								lower = (QUEUE)al[i-1];
								if(index.INT[1] == lower.INT[1]) {
									return index.INT[1];
								}
								else {
									// Interpolates between the previous entry and this one. For
									// example, (1000,8),(3000,12) at scale 2000 give 8 +
									// 4*1000/2000 = 10. The next two lines keep f from passing the
									// previous size in the opposite direction.
									f = lower.INT[1] + (float)((float)index.INT[1] - (float)lower.INT[1])
									* (float)((float)l.i_scale - (float)lower.INT[0])
									/ (float)((float)index.INT[0] - (float)lower.INT[0]);
									if(lower.INT[1] < index.INT[1] && f < lower.INT[1]) {f = lower.INT[1];}
									if(lower.INT[1] > index.INT[1] && f > lower.INT[1]) {f = lower.INT[1];}
									return f;
								}
							}
							
						}
						if(index.INT[0] == l.i_scale) {
							return index.INT[1];
						}
//						拡大中
						if(i == al.Count-1) {
							lower = (QUEUE)al[i-1];
							if(index.INT[1] == lower.INT[1]) {
								return index.INT[1];
							}
							else {
								// The current scale is above every entry, so the line through the
								// last two entries is extended. For example, (1000,8),(2000,12) at
								// scale 3000 give 12 + 4*1000/1000 = 16.
								f = index.INT[1] + (float)((float)index.INT[1] - (float)lower.INT[1])
								* (float)((float)l.i_scale - (float)index.INT[0])
								/ (float)((float)index.INT[0] - (float)lower.INT[0]);
								return f;
							}
						}
					}
					return f;
				case 2 : 
					for(i=0 ; i<al.Count ; i++) {
						index = (QUEUE)al[i];
						if(index.INT[0] > l.i_scale) {
							// Size scales inversely with the scale, in integer arithmetic, capped
							// at the previous entry's size. For example, (5000,12) at scale 4000
							// gives 15, but a previous entry (2000,10) caps it at 10.
							f = (int)index.INT[0] * index.INT[1] / l.i_scale;
							if(i>0) {
								lower = (QUEUE)al[i-1];
								if(lower.INT[1] < f) {
									f = lower.INT[1];
								}
							}
							return f;
						}
						else if(index.INT[0] == l.i_scale) {
							return index.INT[1];
						}
//						拡大している
						if(i == al.Count-1) {
							// Beyond the last entry the same inverse rule applies without a cap.
							// For example, (5000,12) at scale 10000 gives 6.
							f = (int)index.INT[0] * index.INT[1] / l.i_scale;
							return f;
						}
					}
					return f;
				default:
					return f;
			}
		}

	}

	//***********************
	public static int set_font_style(ref System.Drawing.FontStyle s , string win)
	//***********************
	{
		int i;
		string str;
		// Parses text such as "Bold|Underline". The first token must be Regular, Bold or Italic
		// and replaces s. Later tokens may only be Italic, Strikeout or Underline, and each is
		// OR-ed in.
		i = win.IndexOf("|");
		if(i==-1) {
			str = win;
		}
		else {
			str = win.Substring(0, i);
		}
		if(str == "Regular" ) { s = FontStyle.Regular;}
		else if(str == "Bold"){ s = FontStyle.Bold;}
		else if(str == "Italic"){ s = FontStyle.Italic;}
		else {return (-1);}

		if(i==-1) {return 0;}
		win = win.Substring(i+1);

		while(true) {
			i = win.IndexOf("|");
			if(i==-1) {
				str = win;
			}
			else {
				str = win.Substring(0, i);
			}
			// An unknown or empty token, such as one left by a trailing "|", returns -1. s keeps
			// whatever was already set, so "Bold|Bold" returns -1 with s = Bold.
			if(str == "Italic"){ s |= FontStyle.Italic;}
			else if(str == "Strikeout"){ s |=FontStyle.Strikeout;}
			else if(str == "Underline"){ s |= FontStyle.Underline;}
			else {return -1;}
			if(i==-1) {return 0;}
			win = win.Substring(i+1);
		}
		
	}

	//***************************************************
	public static int SET_INP_MANAGE_POS(string s)
	//解析ファイル管理でparentのpositionを戻す
	//***************************************************
	{
		int top,bottom,center;
		INP_MANAGE i_m;
		Program.L l = Program.L.GetInstance();

		// Returns -1 at once for an empty ID or an empty list. It also returns -1 when s sorts
		// before the first or after the last entry, so the search below runs only inside the
		// list's range.
		if(s == "") {return -1;}
		if(l.al_ID.Count == 0) {return -1;}
		i_m = (INP_MANAGE)l.al_ID[0];
		if(i_m.ID == s) {return 0;}
		//最初の値と比較
		if(String.Compare(i_m.ID , s , false , System.Globalization.CultureInfo.CurrentCulture) > 0) {return -1;}
		top = 0;
		bottom = l.al_ID.Count-1;
		i_m = (INP_MANAGE)l.al_ID[bottom];
		if(i_m.ID == s) {return bottom;}
		//最後の値と比較
		if(String.Compare(i_m.ID , s , false , System.Globalization.CultureInfo.CurrentCulture) < 0) {return -1;}
		//以下　binary search
		while(true) {
			// Same midpoint rule as the display search. al_ID must be sorted with the same
			// current-culture comparison, while matches use exact string equality.
			center = (int)System.Math.Ceiling((decimal)(bottom - top) / 2) + top;
			i_m = (INP_MANAGE)l.al_ID[center];
			if(i_m.ID == s) {
				return center;
			}
			else {
				if(String.Compare(i_m.ID , s , false , System.Globalization.CultureInfo.CurrentCulture) > 0) {
					if(top >= center -1) {return -1;}
					bottom = center ;
				}
				else {
					if(bottom <= center+1) {return -1;}
					top = center;
				}
			}
		}
	}

	//********************************************
	public static void SET_ITI(System.Windows.Forms.KeyEventArgs e , ref ITI iti)
	//矢印キーの方向へ位置を移動する
	//********************************************
	{
		ITI back_iti;
		ITI forward_iti;
		System.Drawing.Point back_xy, now_xy;
		back_iti = new ITI();
		forward_iti = new ITI();
		Program.L l = Program.L.GetInstance();

		back_iti.copy(iti);
		forward_iti.copy(iti);

		back_xy = new Point();
		now_xy = new Point();
		// The flag in the shared instance is set before the coordinate conversions and stays set
		// for every key, including keys not handled by the switch.
		l.b_矢印 = true;
		CALC_座標変換(ref  back_xy , iti);
		now_xy = new Point(back_xy.X, back_xy.Y);
		// Moves iti to the middle of the run of positions that land on the neighbouring screen
		// pixel. The forward copy steps until the pixel changes by 1, then the back copy carries
		// on until it changes by 2.
		switch (e.KeyCode) {
			case System.Windows.Forms.Keys.Left :
				//1ドット左に移るまで進める
				while(back_xy.X - 1 < now_xy.X) {
					forward_iti.keido--;
					forward_iti.ido = iti.ido;
					CALC_座標変換(ref now_xy , forward_iti);
				}
				back_iti.keido = forward_iti.keido;
				//2ドット左に移るまで進める
				while(back_xy.X - 2 < now_xy.X) {
					back_iti.keido--;
					back_iti.ido = iti.ido;
					CALC_座標変換(ref now_xy , back_iti);
				}
				// Example for Left: if keido 991–995 map to X-1 and 990 is the first to reach X-2,
				// then forward = 995, back = 990 and the midpoint is (995+990+1)/2 = 993. Since
				// 1000 > 993, iti.keido becomes 993. If the midpoint is not past the current
				// value, the position moves by one unit instead.
				if(iti.keido <= (forward_iti.keido + back_iti.keido + 1)/2) {
					iti.keido--;
				}
				else {
					iti.keido = (forward_iti.keido + back_iti.keido + 1)/2;
				}
			  	break;
			case System.Windows.Forms.Keys.Up :
				//1ドット上に移るまで進める
				while(back_xy.Y - 1 < now_xy.Y) {
					forward_iti.keido = iti.keido;
					forward_iti.ido++;
					CALC_座標変換(ref now_xy , forward_iti);
				}
				back_iti.ido = forward_iti.ido;
				//2ドット上に移るまで進める
				while(back_xy.Y - 2 < now_xy.Y) {
					back_iti.keido = iti.keido;
					back_iti.ido++;
					CALC_座標変換(ref now_xy , back_iti);
				}
				if(iti.ido >= (forward_iti.ido + back_iti.ido - 1)/2) {
					iti.ido++;
				}
				else {
					iti.ido = (forward_iti.ido + back_iti.ido - 1)/2;
				}
			  	break;
			case System.Windows.Forms.Keys.Right:
				//1ドット右に移るまで進める
				while(back_xy.X + 1 > now_xy.X) {
					forward_iti.keido++;
					forward_iti.ido = iti.ido;
					CALC_座標変換(ref now_xy , forward_iti);
				}
				back_iti.keido = forward_iti.keido;
				//2ドット右に移るまで進める
				while(back_xy.X + 2 > now_xy.X) {
					back_iti.keido++;
					back_iti.ido = iti.ido;
					CALC_座標変換(ref now_xy , back_iti);
				}
				if(iti.keido >= (forward_iti.keido + back_iti.keido - 1)/2) {
					iti.keido++;
				}
				else {
					iti.keido = (forward_iti.keido + back_iti.keido - 1)/2;
				}
			  	break;
			case System.Windows.Forms.Keys.Down:
				//1ドット下に移るまで進める
				while(back_xy.Y + 1 > now_xy.Y) {
					forward_iti.keido = iti.keido;
					forward_iti.ido--;
					CALC_座標変換(ref now_xy , forward_iti);
				}
				back_iti.ido = forward_iti.ido;
				//2ドット下に移るまで進める
				while(back_xy.Y + 2 > now_xy.Y) {
					back_iti.keido = iti.keido;
					back_iti.ido--;
					CALC_座標変換(ref now_xy , back_iti);
				}
				if(iti.ido <= (forward_iti.ido + back_iti.ido + 1)/2) {
					iti.ido--;
				}
				else {
					iti.ido = (forward_iti.ido + back_iti.ido + 1)/2;
				}
			  	break;
		}
	}

	//********************************************
	public static string set_papersize(PAPERSIZE pp , ref PaperSize wp)
	//********************************************
	{
		int l;
		String msg="";
		// Each mismatched field is copied from pp. If a setter throws, wp is replaced once by a
		// new "myPaper" PaperSize with the current dimensions and the set is retried. A second
		// failure shows the exception and returns the error text. Success returns "". Because wp
		// is passed by ref, the caller receives the replacement object.
		if(wp.PaperName != pp.PaperName) {
			l=0;
			while(true) {
					try {
						wp.PaperName = pp.PaperName;
					}
					catch (Exception e) {
						if(l==0) {
							l++;
							wp = new PaperSize("myPaper", wp.Width, wp.Height);
							continue;
						}
						MessageBox.Show("例外が発生しました。例外の発生源：" + e.StackTrace + "\n" + "例外の内容：" + e.Message, "エラー", MessageBoxButtons.OK ,MessageBoxIcon.Warning);
						return "ペーパーサイズ設定エラー";
					}
				break;
			}
		}
		if(wp.Width != pp.Width) {
			l=0;
			while(true) {
					try {
						wp.Width = pp.Width;
					}
					catch (Exception e) {
						if(l==0) {
							l++;
							// The replacement already carries pp.Width, so the retried set only
							// confirms it.
							wp = new PaperSize("myPaper", pp.Width,wp.Height);
							continue;
						}
						MessageBox.Show("例外が発生しました。例外の発生源：" + e.StackTrace + "\n" + "例外の内容：" + e.Message, "エラー", MessageBoxButtons.OK ,MessageBoxIcon.Warning);
						return "ペーパーサイズ設定エラー";
					}
				break;
			}
		}
		if(wp.Height != pp.Height) {
			l=0;
			while(true) {
					try {
						wp.Height = pp.Height;
					}
					catch (Exception e) {
						if(l==0) {
							l++;
							wp = new PaperSize("myPaper", wp.Width ,pp.Height);
							continue;
						}
						MessageBox.Show("例外が発生しました。例外の発生源：" + e.StackTrace + "\n" + "例外の内容：" + e.Message, "エラー", MessageBoxButtons.OK ,MessageBoxIcon.Warning);
						return "ペーパーサイズ設定エラー";
					}
				break;
			}
		}

		return msg;
	}//end set_papersize



}//end

}//end
