/*
 * Implements a search window that lists records whose name text contains, or starts with, the
 * typed text, sorted by name, and centres the main view on the record the user picks. set_データLB
 * builds the category list s_al_データID from the registered IDs plus any unregistered classes found
 * in the data. Clicking a category moves it into the target list by setting its EXIT to 1, and
 * set_検索LB keeps only records whose class is a target. Results are kept in s_al_検索 in the same
 * order as 検索LB, so a list index leads straight back to a record index and its kind. Selecting a
 * result moves the crosshair flag and sets the view centre on the shared Program.L instance, then
 * redraws the main form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using U = System.Convert;
using L = System.Int32;
using T = System.String;

namespace sydaVia
{
    public partial class 検索 : Form
	{
        //---------------------------------------
        public int sc_Width_Min;	// フォームの最小幅
        public int sc_Height_Min;	// フォームの最小高さ
        public ArrayList s_al_データID;  // ID + 名称
        public ArrayList s_al_対象ID;    // s_al_データID 内の対象インデックス
        /// <summary>
        /// Set to the open window on Load.
        /// </summary>
        public static 検索 s_Form_検索;
		/// <summary>
		/// Each entry is a Program.QUEUE: INT[0] is the record index, INT[1] is 0 for al_DATA and 1
		/// for al_DISP, STR[0] is the shown name and STR[1] is the class. Entry n is row n of 検索LB.
		/// </summary>
		public ArrayList s_al_検索;
		/// <summary>
		/// Text shown in 線幅UD when the form was last painted. 線幅UD_ValueChanged validates typed
		/// text only when it differs from this.
		/// </summary>
		public T s_old_線幅UD = "";
		public bool b_inquery = false;
		//---------------------------------------
		public 検索()
		{
			InitializeComponent();
			s_al_データID = new ArrayList();
			s_al_対象ID = new ArrayList();
			s_al_検索 = new ArrayList();
		}
        //------------------------------------------------------------
        private void 検索_Load(object sender, System.EventArgs e)
        {
			Program.L b = Program.L.GetInstance();

            s_Form_検索 = this;

            // The size at load time becomes the minimum that the Resize handler enforces.
            sc_Width_Min = this.Width;
            sc_Height_Min = this.Height;

            // Docks the window at the top right of the main area, left of the track bar and just
            // below the caption and menu strip.
            this.Location = new System.Drawing.Point(b.rc.Right - this.Width - b.s_size_TrackBar1.Width,
                SystemInformation.FrameBorderSize.Height
                + SystemInformation.CaptionHeight
                + b.s_size_メニューTS.Height);
            // Owned by the main form, so this window stays above it.
            this.Owner = sydaVia.Form_sydaVia;

			先頭CB.Checked = true;
			入力CB.Checked = true;
			// Builds the category list before the first search, because set_検索LB filters against
			// it.
			this.set_データLB();
			検索TB.Text = "";
			全ID対象CB.Checked = false;
			十字表示CB.Checked = true;
			this.set_検索LB();
        }
        //------------------------------------------------------------
		private void 検索_FormClosed(object sender, FormClosedEventArgs e)
		{
			Program.L b = Program.L.GetInstance();

			// Clears the crosshair flag on the first flagged input record only and then redraws.
			foreach( Program.INP_DATA data in b.al_DATA )
			{
				if( data.bInquery == true )
				{
					data.bInquery = false;
					break;
				}
			}
			sydaVia.Form_sydaVia.all_disp();
			// Drops the owner's reference so the search window can be created again.
			sydaVia.Form_sydaVia.s_form_検索 = null;
		}
		//------------------------------------------------------------
		private void 検索_Resize(object sender, EventArgs e)
		{
			if( this.Width < sc_Width_Min)
				this.Width = sc_Width_Min;
			if( this.Height < sc_Height_Min)
				this.Height = sc_Height_Min;
		}
        //------------------------------------------------------------
		private void 検索_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyDown(e);
		}
		//------------------------------------------------------------
		private void 検索_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.KeyUp(e);
		}
		//------------------------------------------------------------
		private void set_データLB()
		{
			// Each call starts a fresh list in which every EXIT is 0, so any target selection is
			// lost. 入力CB_CheckedChanged saves the targets and restores them around this call.
			Program.L b = Program.L.GetInstance();
			this.s_al_データID.Clear();
			Program.INP_MANAGE mng, mng2, mng3;
			//---------------------------------------------
			foreach( Program.INP_MANAGE data in b.al_ID )
			{
				mng = new Program.INP_MANAGE();
				mng.ID = data.ID;
				mng.MEISYO = data.MEISYO;
				mng.EXIT = 0;
				// DELETE 0 marks the input group and DELETE 1 marks the background group. The same
				// ID can occur in both groups.
				mng.DELETE = 0;
				this.s_al_データID.Add( mng );
			}
			//---------------------------------------------
			foreach( Program.INP_DATA data in b.al_DATA )
			{
				// A false result from 入力データ読み飛ばし drops the record, as it does in set_検索LB.
				if( Program.入力データ読み飛ばし(data) == false )
					continue;
				for( L i = 0; i < this.s_al_データID.Count; i++ )
				{
					mng = (Program.INP_MANAGE)this.s_al_データID[i];
					// Skip entries of the other group so an unregistered input class lands among
					// the input categories only.
					if( mng.DELETE != 0 )
						continue;

					if( data.data_class == mng.ID )
						break;

					// Inserts the unregistered class before the first input entry whose ID sorts
					// after it. With IDs "A10" and "A30" and class "A20", the test fails at "A10"
					// and holds at "A30", so "A20" goes in at index 1. The comparison is
					// culture-aware and case-sensitive.
					if( T.Compare(data.data_class, mng.ID, false)<0 || (i == this.s_al_データID.Count-1) )
					{
						mng2 = new Program.INP_MANAGE();
						mng2.ID = data.data_class;
						mng2.MEISYO = "未登録";
						mng2.EXIT = 0;
						mng2.DELETE = 0;
						this.s_al_データID.Insert(i, mng2);
						break;
					}
				}
			}
			//---------------------------------------------
			if( 入力CB.Checked == false )
			{
				foreach( Program.DISP_MANAGE manage in b.al_DISP_MANAGE )
				{
					mng = new Program.INP_MANAGE();
					mng.ID = manage.ID;
					mng.MEISYO = manage.MEISYO;
					mng.EXIT = 0;
					mng.DELETE = 1;
					this.s_al_データID.Add( mng );
				}
				foreach( Program.DISP_DATA data in b.al_DISP )
				{
					L i;
					for( i = 0; i < this.s_al_データID.Count; i++ )
					{
						mng = (Program.INP_MANAGE)this.s_al_データID[i];
						if( mng.DELETE != 1 )
							continue;

						if( data.data_class == mng.ID )
							break;
						if( T.Compare(data.data_class, mng.ID, false) < 0 || (i == this.s_al_データID.Count-1) )
						{
							mng3 = new Program.INP_MANAGE();
							mng3.ID = data.data_class;
							mng3.MEISYO = "未登録";
							mng3.EXIT = 0;
							mng3.DELETE = 1;
							this.s_al_データID.Insert(i, mng3);
							break;
						}
					}
				}
			}
			//---------------------------------------------
			this.データLB.Items.Clear();
			foreach( Program.INP_MANAGE data in this.s_al_データID )
			{
				this.データLB.Items.Add( data.ID + " " + data.MEISYO);
			}
		}
		//------------------------------------------------------------
		public void set_検索LB()
		{
			L i, j, k;
			//---------------------------------------------
			Program.L b = Program.L.GetInstance();

			// Setting a checkbox or the text box inside the rebuild fires handlers that call this
			// method again. This flag makes those nested calls return straight away.
			if( this.b_inquery == true )
				return ;
			this.b_inquery = true;

			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			// The results are rebuilt from scratch on each call. Nothing is kept from the previous
			// search.
			this.s_al_検索.Clear();
			//---------------------------------------------
			for( i = 0; i < b.al_DATA.Count; i++ )
			{
				Program.INP_DATA data = (Program.INP_DATA)b.al_DATA[i];

				if( Program.入力データ読み飛ばし(data) == false )
					continue;
				// A record with no name elements can't be listed, and the line below also needs at
				// least one element.
				if( data.al_name.Count == 0 )
					continue;
				// Records whose attribute starts with "B" are never listed.
				if( data.w_attr.Substring(0,1) == "B" )
					continue;

				// Unless 全ID対象 is checked, a record is kept only when its class is an input
				// category marked as a target (EXIT 1). An unmatched class is dropped.
				if( this.全ID対象CB.Checked == false )
				{
					// j is used only as a found flag here. It stays 0 when the class is missing or
					// is not a target.
					j = 0;
					foreach( Program.INP_MANAGE mng in this.s_al_データID )
					{
						if( mng.DELETE != 0 )
							continue;

						if( data.data_class == mng.ID )
						{
							if( mng.EXIT != 1 )
							{
								break;
							}
							else
							{
								j = 1;
								break;
							}
						}
					}
					if( j == 0 )
						continue;
				}
				T str;
				// Attribute "C" takes only the first text element, and other attributes join all
				// the elements together.
				if( data.w_attr.Substring(0,1) == "C" )
				{
					str = ((Program.TEXT)data.al_name[0]).VALUE;
				}
				else
				{
					str = "";
					foreach( Program.TEXT t in data.al_name )
						str += t.VALUE;
				}
				// str is passed by reference so that the helper can rewrite it in place.
				Program.Omit_改行空白(ref str);
				//-------------------------------------
				while( true )
				{
					if( str == "" )
						break;
					// Leading full-width spaces are stripped one at a time before matching, so the
					// match and the sort both start at the first visible character.
					if( str.Substring(0,1) == "　" )
					{
						str = str.Substring(1);
						continue;
					}
					//-------------------------------------
					if( this.検索TB.Text != "" )
					{
						// With 先頭から checked, only position 0 is compared, so "AB" matches "ABC"
						// but not "XABC". Otherwise every position is tried until the search text
						// would run past the end.
						for( j = 0; j < str.Length; j++ )
						{
							// Checked before Substring so that the slice never runs past the end.
							// With str "ABC" and search text "BC", j 0 compares "AB", and j 1
							// compares "BC" and matches.
							if( this.検索TB.Text.Length > (str.Length-j) )
							{
								str = "";
								break;
							}

							if( str.Substring(j, this.検索TB.Text.Length) == this.検索TB.Text )
							{
								break;
							}
							else
							{
								if( this.先頭CB.Checked == true )
								{
									str = "";
									break;
								}
								// Reached only with a one-character search text, because a longer
								// text makes the length guard above fire first at the last
								// position.
								if( j == str.Length -1 )
								{
									str = "";
									break;
								}
							}
						}
						if( str == "" )
							continue;
					}
					//-------------------------------------
					Program.QUEUE q = new Program.QUEUE();
					// Index into al_DATA, read back by 検索LB_SelectedIndexChanged.
					q.INT[0] = i;
					q.INT[1] = 0;
					q.STR[0] = str;
					q.STR[1] = data.data_class;
					// Insertion sort by name using culture-aware, case-sensitive String.Compare.
					// On equal names an input record (INT[1] 0) goes before a background one.
					if( this.s_al_検索.Count == 0 )
					{
						this.s_al_検索.Add(q);
					}
					else
					{
						j = 0;
						// Each Insert or Add is followed straight away by break, because changing
						// an ArrayList ends the enumeration of its foreach. With names "B" and "D"
						// and a new "C", the first name sorting after it is "D", so "C" goes in at
						// index 1. A new name that equals existing names of the same kind goes
						// after them.
						foreach( Program.QUEUE q2 in this.s_al_検索 )
						{
							if( T.Compare(q2.STR[0], q.STR[0], false) > 0 )
							{
								this.s_al_検索.Insert(j, q);
								break;
							}
							if( q2.STR[0] == q.STR[0] && q2.INT[1] > q.INT[1] )
							{
								this.s_al_検索.Insert(j, q);
								break;
							}
							j++;
							// j reaching Count means no existing name sorts after the new one, so
							// it is appended.
							if( j == this.s_al_検索.Count )
							{
								this.s_al_検索.Add(q);
								break;
							}
						}
					}
					//-------------------------------------
					break;
				}
			}
			//---------------------------------------------
			if( this.入力CB.Checked == false )
			{
				// Background records skip the attribute check and the 入力データ読み飛ばし filter. Only
				// their first name element is used, and Trim removes surrounding whitespace.
				for( i = 0; i < b.al_DISP.Count; i++ )
				{
					Program.DISP_DATA data = (Program.DISP_DATA)b.al_DISP[i];

					if( this.全ID対象CB.Checked == false )
					{
						j = 0;
						foreach( Program.INP_MANAGE mng in this.s_al_データID )
						{
							if( mng.DELETE != 1 )
								continue;
							if( data.data_class == mng.ID )
							{
								if( mng.EXIT != 1 )
								{
									break;
								}
								else
								{
									j = 1;
									break;
								}
							}
						}
						if( j == 0 )
							continue;
					}

					if( data.al_name.Count == 0 )
						continue;

					Program.TEXT t = (Program.TEXT)data.al_name[0];
					T str = t.VALUE;
					str = str.Trim();
					if( str == "" )
						continue;
					//-------------------------------------
					if( this.検索TB.Text != "" )
					{
						// k marks a match. Unlike the input pass, str is left as it is, because
						// the shown name is needed only when k becomes 1.
						k = 0;
						for( j = 0; j < str.Length; j++ )
						{
							if( this.検索TB.Text.Length > (str.Length-j) )
							{
								break;
							}

							if( str.Substring(j, this.検索TB.Text.Length) == this.検索TB.Text )
							{
								k = 1;
								break;
							}
							else
							{
								if( this.先頭CB.Checked == true )
								{
									break;
								}
							}
						}
						if( k == 0 )
							continue;
					}
                    //-------------------------------------
                    Program.QUEUE q2 = new Program.QUEUE();
					q2.INT[0] = i;
					// Kind 1 sorts after an input record that has the same name, and it picks
					// al_DISP in the selection handler.
					q2.INT[1] = 1;
					q2.STR[0] = str;
					q2.STR[1] = data.data_class;
					if( this.s_al_検索.Count == 0 )
					{
						this.s_al_検索.Add(q2);
					}
					else
					{
						j = 0;
						foreach( Program.QUEUE q3 in this.s_al_検索 )
						{
							if( T.Compare(q3.STR[0], q2.STR[0], false) > 0 )
							{
								this.s_al_検索.Insert(j, q2);
								break;
							}
							if( q3.STR[0] == q2.STR[0] && q3.INT[1] > q2.INT[1] )
							{
								this.s_al_検索.Insert(j, q2);
								break;
							}
							j++;
							if( j == this.s_al_検索.Count )
							{
								this.s_al_検索.Add(q2);
								break;
							}
						}
					}
					//-------------------------------------
				}
			}
			//---------------------------------------------
			検索LB.Items.Clear();
			// Rows are shown as "name (class)", in the same order as s_al_検索.
			foreach( Program.QUEUE q4 in this.s_al_検索 )
				検索LB.Items.Add( q4.STR[0] + " (" + q4.STR[1] + ")");

			// Always reached once the guard is passed, so the flag is cleared and the cursor
			// restored.
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			this.b_inquery = false;
		}
		//------------------------------------------------------------
		private void set_対象LB()
		{
			L i;
			//---------------------------------------------
			対象LB.Items.Clear();
			// s_al_対象ID[n] holds the s_al_データID index of row n of 対象LB, so that
			// 対象LB_SelectedIndexChanged can find the category. Targets are listed in category
			// order, not in the order they were chosen.
			this.s_al_対象ID.Clear();
			i = 0;
			foreach( Program.INP_MANAGE mng in this.s_al_データID )
			{
				if( mng.EXIT == 1 )
				{
					対象LB.Items.Add(mng.ID + " " + mng.MEISYO);
					this.s_al_対象ID.Add(i);
				}
				i++;
			}
		}
        //---------------------------------------------------------------------
        private void 検索_MouseEnter(object sender, EventArgs e)
        {
			Program.L b = Program.L.GetInstance();

            // When b_FOCUS移動 is set, pointing at the window gives it the focus.
            if( b.b_FOCUS移動 == true )
            {
	            this.Focus();
            }
        }
        //------------------------------------------------------------
		private void 検索_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Program.L b = Program.L.GetInstance();
			//-----------------------------------
			this.線幅UD.Value = (decimal)b.penCloss.Width;
			//-----------------------------------
			this.s_old_線幅UD = this.線幅UD.Text;
		}
        //------------------------------------------------------------
		private void 検索TB_TextChanged(object sender, EventArgs e)
		{
			this.set_検索LB();
		}
        //------------------------------------------------------------
        private void 検索LB_SelectedIndexChanged(object sender, EventArgs e)
        {
			Program.L b = Program.L.GetInstance();

            if( 検索LB.SelectedIndex == -1 )
                return ;

            // The list row is also the index into s_al_検索, which 検索LB shares.
            Program.QUEUE q = (Program.QUEUE)this.s_al_検索[検索LB.SelectedIndex];
            if( q.INT[1] == 0 )
            {
				Program.INP_DATA data = (Program.INP_DATA)b.al_DATA[q.INT[0]];

				// Clears the first flagged record in each list and then flags the chosen one, so
				// the crosshair moves instead of adding a second mark.
				if( this.十字表示CB.Checked == true )
				{
	                foreach( Program.INP_DATA data2 in b.al_DATA )
	                {
						if( data2.bInquery == true )
						{
							data2.bInquery = false;
							break;
						}
					}
	                foreach( Program.DISP_DATA data2 in b.al_DISP )
	                {
						if( data2.bInquery == true )
						{
							data2.bInquery = false;
							break;
						}
					}
					data.bInquery = true;
				}

                // The view centre comes from the record's IDO and KEIDO BYO10000 values.
                b.disp_center.ido   = data.IDO.BYO10000;
                b.disp_center.keido = data.KEIDO.BYO10000;
            }
            else
            {
				Program.DISP_DATA data = (Program.DISP_DATA)b.al_DISP[q.INT[0]];

				if( this.十字表示CB.Checked == true )
				{
	                foreach( Program.INP_DATA data2 in b.al_DATA )
	                {
						if( data2.bInquery == true )
						{
							data2.bInquery = false;
							break;
						}
					}
	                foreach( Program.DISP_DATA data2 in b.al_DISP )
	                {
						if( data2.bInquery == true )
						{
							data2.bInquery = false;
							break;
						}
					}
					data.bInquery = true;
				}

                b.disp_center.ido   = data.IDO.BYO10000;
                b.disp_center.keido = data.KEIDO.BYO10000;
            }

			sydaVia.Form_sydaVia.s_center = true;
            sydaVia.Form_sydaVia.all_disp();
        }
        //------------------------------------------------------------
        private void 全ID対象CB_CheckedChanged(object sender, EventArgs e)
        {
            this.set_検索LB();
        }
        //------------------------------------------------------------
        private void 先頭CB_CheckedChanged(object sender, EventArgs e)
        {
            this.set_検索LB();
        }
		//------------------------------------------------------------
		private void 入力CB_CheckedChanged(object sender, EventArgs e)
		{
			// s_al_対象ID holds indices into s_al_データID, and set_データLB rebuilds that list, so those
			// indices go stale. The chosen targets are saved here by the pair (DELETE, ID). An ID
			// can appear as both an input and a background category, and the pair tells them
			// apart.
			ArrayList ary = new ArrayList();
			ary.Clear();
			if( this.s_al_対象ID.Count > 0 )
			{
				foreach( L no in this.s_al_対象ID )
				{
					Program.INP_MANAGE mng = (Program.INP_MANAGE)this.s_al_データID[no];
					Program.QUEUE q = new Program.QUEUE();
					// INT[0] stores DELETE so that the pair (DELETE, ID) can be matched after the
					// rebuild.
					q.INT[0] = mng.DELETE;
					q.STR[0] = mng.ID;
					ary.Add(q);
				}
			}
			this.set_データLB();
			if( ary.Count > 0 )
			{
				// Put the targets back on the rebuilt list. A background category that no longer
				// exists after 入力のみ is checked is dropped.
				foreach( Program.INP_MANAGE mng2 in this.s_al_データID )
				{
					foreach( Program.QUEUE q2 in ary )
					{
						if( mng2.DELETE == q2.INT[0] && mng2.ID== q2.STR[0] )
						{
							mng2.EXIT = 1;
							break;
						}
					}
				}
				// When there were no targets, 対象LB and s_al_対象ID are already empty, so they are
				// left alone.
				set_対象LB();
			}
			this.set_検索LB();
		}
		//------------------------------------------------------------
        private void 十字表示CB_CheckedChanged(object sender, EventArgs e)
		{
			Program.L b = Program.L.GetInstance();

            if( this.十字表示CB.Checked == false )
            {
                foreach( Program.INP_DATA data in b.al_DATA )
                {
					// Only input records are checked here. The main form is redrawn only when a
					// flag was cleared.
					if( data.bInquery == true )
					{
						data.bInquery = false;
						sydaVia.Form_sydaVia.all_disp();
						break;
					}
				}
			}
        }
		//------------------------------------------------------------
		private void 再検索B_Click(object sender, EventArgs e)
		{
			this.set_検索LB();
		}
		//------------------------------------------------------------
        private void データLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( データLB.SelectedIndex == -1 )
				return ;

            Program.INP_MANAGE mng = (Program.INP_MANAGE)s_al_データID[データLB.SelectedIndex];
	        // Clicking a category that is already a target does nothing, so the searches are not
	        // redone.
	        if( mng.EXIT == 1 )
				return ;

			mng.EXIT = 1;
			this.set_対象LB();
			this.set_検索LB();
        }
        //-------------------------------------------------------
        private void 対象LB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clicking an entry in the target list removes that category from the search targets
            // and refreshes the results.
            if( 対象LB.SelectedIndex == -1 )
	            return ;

            // Maps the target row to its category through s_al_対象ID.
            L i = (L)this.s_al_対象ID[対象LB.SelectedIndex];
            Program.INP_MANAGE mng = (Program.INP_MANAGE)this.s_al_データID[i];
	        mng.EXIT = 0;
			this.set_対象LB();
			this.set_検索LB();
        }
        //------------------------------------------------------------
		private void 検索_SizeChanged(object sender, System.EventArgs e)
		{
			// Splits the width, less 18 pixels for a 6-pixel left margin and two 6-pixel gaps,
			// into 3.5 units. The result list gets 1.5 units, and the category and target lists
			// get 1 unit each. For a width of 515, w is 497/3.5 = 142, so 検索LB is 213 and the
			// other two are 142.
			L w = this.Size.Width;
			w -= 18;
			w = (L)Math.Round((double)(w/3.5));
			this.検索LB.Location = new Point(6, this.検索LB.Location.Y);
			this.検索LB.Width = (L)Math.Round((double)(w*1.5));
			this.データLB.Location = new Point(this.検索LB.Location.X + this.検索LB.Width + 6, this.データLB.Location.Y);
			this.データLB.Width = this.対象LB.Width = w;
			this.対象LB.Location = new Point(this.データLB.Location.X + this.データLB.Width + 6, this.対象LB.Location.Y);
			// Centres each heading label over its list.
			this.label2.Location = new Point(this.データLB.Location.X + (this.データLB.Width - this.label2.Width)/2, this.label2.Location.Y);
			this.label3.Location = new Point(this.対象LB.Location.X + (this.対象LB.Width - this.label3.Width)/2, this.label3.Location.Y);
		}
		//------------------------------------------------------------
		private void 線幅UD_ValueChanged(object sender, EventArgs e)
		{
			Program.L b = Program.L.GetInstance();
			L w;
			//-------------------------------------------------
			if(this.s_old_線幅UD != this.線幅UD.Text)
			{
				if(this.線幅UD.Text.Trim() == "")
				{
					MessageBox.Show("線幅(1～100)を入力して下さい。","エラー");
					return ;
				}
				try
				{
					// Non-numeric or overflowing text throws, and the exception is handled by the
					// catch below.
					w = U.ToInt32(this.線幅UD.Text);
				}
				catch
				{
					MessageBox.Show("線幅(1～100)を入力して下さい。","エラー");
					return ;
				}
				if( w < 1 || w > 100 )
				{
					MessageBox.Show("線幅(1～100)を入力して下さい。","エラー");
					return ;
				}
			}
			// Value is cast to int first, so any fractional part is dropped before it becomes the
			// pen width.
			b.penCloss.Width = (float)(L)this.線幅UD.Value;
			sydaVia.Form_sydaVia.all_disp();
		}
    }
}
