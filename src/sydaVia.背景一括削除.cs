/*
 * Deletes background drawing entries in plink.al_DISP that fall inside the rectangle selected on
 * screen, and also holds several menu handlers of the main form. The delete handler converts
 * s_print_rect to map coordinates and copies every background entry into a list sorted by データ番号.
 * It then repeatedly takes the next entry that IS_Delete reports for the rectangle and removes it,
 * trims its polyline at the border, or splits it into two records. Management entries (X03_STORE)
 * touched on the way are flagged b_ON and written back with DISP_DATA_UPDATE. Finally the sorted
 * copy is compared with the result to fill a リカバリー batch registered through Add_SAVE. The other
 * handlers toggle paired main and サブ menu checks, switch drop-downs, and close other tool forms
 * before opening the 移動 or 変更 form.
 */
using System;
using System.Collections;
using System.Management;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace sydaVia
{
	public partial class sydaVia:Form
	{
		/// <summary>
		/// 背景一括削除の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
public void 背景一括削除ToolStripMenuItem_Click(Object sender,EventArgs e)
{
	// k is the index in al_DISP where the main loop resumes its search; j first indexes al_DISP
	// and later the current segment of a polyline; i is reused for rectangle edges and
	// binary-search midpoints.
	int i,j,k;
	int pos=0;
	int cnt=0;
	long calc_val;
	double 距離;
	// Set once any entry has been renumbered, removed or changed; flagged X03_STORE entries are
	// written back only when it is true.
	bool b_tyuui=false;
	bool b_owari;
	bool b_next;
	bool b_bunkatu;
	string msg;

	// Copy of every background entry taken before any edit, kept sorted by データ番号 so the final
	// comparison can binary-search it.
	ArrayList 新規背景データ=new ArrayList();
	// Rectangle corners in map coordinates, in the order top-left, top-right, bottom-right,
	// bottom-left, so corners i and i+1 (wrapping from 3 to 0) form each edge passed to RectCloss.
	Program.ITI[] prect_app=new Program.ITI[4];
	for(i=0;i<4;i++)
	{
		prect_app[i]=new Program.ITI();
	}
	// Output of RectCloss: after a nonzero result element 0 is read as the crossing point, and for
	// result 2 element 1 is also read.
	Program.ITI[] pline_a=new Program.ITI[2];
	// Only element 0 is used; it holds the crossing nearest to the segment start, and an ido of -1
	// means none has been found yet.
	Program.ITI[] スワップ=new Program.ITI[2];
	for(i=0;i<2;i++)
	{
		スワップ[i]=new Program.ITI();
	}

	Program.ITI pline1;
	Program.ITI pline2;
	Program.ITI pt_to;
	Program.ITI pt_from;
	Program.リカバリー p;
	Program.X03_STORE p03;
	Program.DISP_DATA tmp=null;
	Program.DISP_DATA p_disp;
	Program.DISP_DATA tmp_2;
	Program.DISP_DATA 背景_複写;
	DialogResult ret;

	Program.L plink=Program.L.GetInstance();
	// s_draw keeps this handler and others such as 変更TSMI_Click from running at the same time;
	// every return below resets it.
	if(s_draw){
		return;
	}
	s_draw=true;

	if(!this.背景一括削除指定TSMI.Checked)
	{
		MessageBox.Show("背景一括削除指定が選択されていません。","エラー");
		s_draw=false;
		return;
	}
	// A zero width means no range has been dragged yet.
	if(s_print_rect.Width==0)
	{
		MessageBox.Show("背景一括削除対象範囲が選択されていません。","エラー");
		s_draw=false;
		return;
	}

//印刷範囲配列に描画領域印刷範囲を設定
	Program.CALC_座標戻し(ref prect_app[0],new Point(s_print_rect.Left,s_print_rect.Top));
	Program.CALC_座標戻し(ref prect_app[1],new Point(s_print_rect.Right,s_print_rect.Top));
	Program.CALC_座標戻し(ref prect_app[2],new Point(s_print_rect.Right,s_print_rect.Bottom));
	Program.CALC_座標戻し(ref prect_app[3],new Point(s_print_rect.Left,s_print_rect.Bottom));
//背景データ配列を検索
	for(i=0;i<plink.al_DISP.Count;i++)
	{
		// Pre-check: stop at the first live entry (manage_pos -1 marks an entry already removed)
		// that IS_Delete reports; the no-data warning appears only when the last entry is itself
		// live and not a hit.
		tmp=(Program.DISP_DATA)plink.al_DISP[i];			//ポジションはmanage_posだけ調べる
		if(tmp.manage_pos!=-1)
		{
			if(Program.IS_Delete(tmp,prect_app))
			{
				break;
			}
			if(i==plink.al_DISP.Count-1)
			{
				MessageBox.Show("背景一括削除対象データがありません。","警告");
				s_draw=false;
				return;
			}
		}
	}


//処理開始
	ret=MessageBox.Show("選択範囲の背景データを削除しますか？",plink.s001,MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation);
	// Cancel leaves all data untouched and only reports through s_msg and a repaint.
	if(ret==DialogResult.Cancel)	//キャンセル
	{
		s_msg="背景一括削除がキャンセルされました。";
		画面PB.Invalidate();
		s_draw=false;
		return;
	}
	else
	{
		s_msg="背景一括削除を開始します。";
		画面PB.Invalidate();
	}
	Cursor=Cursors.WaitCursor;
	k=0;
	// Clear every dirty flag so that only management entries changed by this run are written back.
	foreach(Program.X03_STORE 管理 in plink.al_03_STORE)
	{
		管理.b_ON=false;
	}
	// Each entry is copied into the sorted list by binary insertion on データ番号. Example: list 1,5,9
	// and a copy numbered 7; the ends hold 1 and 9, mid (0+2)/2=1 holds 5 < 7 so pos=1; the next
	// mid (1+2)/2=1 equals pos, so the copy is inserted at index 2, giving 1,5,7,9.
	foreach(Program.DISP_DATA 背景 in plink.al_DISP)
	{
		背景_複写=new Program.DISP_DATA();
		背景_複写.copy(背景);

		if(新規背景データ.Count==0)
		{		//データなし
			新規背景データ.Add(背景_複写);
		}
		else
		{
			tmp_2=(Program.DISP_DATA)新規背景データ[0];
			if(tmp_2.データ番号 > 背景_複写.データ番号)
			{	//先頭より小さい
				新規背景データ.Insert(0,背景_複写);
			}
			else
			{
				tmp_2=(Program.DISP_DATA)新規背景データ[新規背景データ.Count-1];
				if(tmp_2.データ番号 < 背景_複写.データ番号)
				{	//最終データより大きい
					新規背景データ.Add(背景_複写);
				}
				else
				{			//途中挿入
					pos=0;
					cnt=新規背景データ.Count-1;
					while(true)
					{
						tmp_2=(Program.DISP_DATA)新規背景データ[pos];
						// On a duplicate number the live entry, not the copy, gets the processing
						// 町内会's コード as オーナ and the next Max_背景データ番号, and its management entry is
						// flagged; the copy keeps the old number and is appended at the end.
						if(tmp_2.データ番号 == 背景_複写.データ番号)
						{
							背景.オーナ=plink.処理町内会.コード;
							plink.処理町内会.Max_背景データ番号++;
							背景.データ番号 = plink.処理町内会.Max_背景データ番号;
							p03=Program.Get_背景データ管理情報位置(背景.manage_pos);
							p03.b_ON=b_tyuui=true;
							新規背景データ.Add(背景_複写);
							break;
						}
						tmp_2=(Program.DISP_DATA)新規背景データ[cnt];
						if(tmp_2.データ番号 == 背景_複写.データ番号)
						{
							背景.オーナ=plink.処理町内会.コード;
							plink.処理町内会.Max_背景データ番号++;
							背景.データ番号 = plink.処理町内会.Max_背景データ番号;
							p03=Program.Get_背景データ管理情報位置(背景.manage_pos);
							p03.b_ON=b_tyuui=true;
							新規背景データ.Add(背景_複写);
							break;
						}
						i=(pos + cnt)/2;
						// pos and cnt are now adjacent, so the copy belongs directly after pos.
						if(i==pos)
						{
							新規背景データ.Insert(pos+1,背景_複写);
							break;
						}
						tmp_2=(Program.DISP_DATA)新規背景データ[i];
						if(tmp_2.データ番号 == 背景_複写.データ番号)
						{
							背景.オーナ=plink.処理町内会.コード;
							plink.処理町内会.Max_背景データ番号++;
							背景.データ番号 = plink.処理町内会.Max_背景データ番号;
							p03=Program.Get_背景データ管理情報位置(背景.manage_pos);
							p03.b_ON=b_tyuui=true;
							新規背景データ.Add(背景_複写);
							break;
						}
						if(tmp_2.データ番号 > 背景_複写.データ番号)
						{
							cnt=i;
						}
						else
						{
							pos=i;
						}
					}									//ループ終わり end
				}
			}
		}
	}


	// Each pass handles the next hit at or after k. An entry that was shortened or split is looked
	// at again at the same k, and k advances only when an entry needs no change.
	while(true)
	{
		// Exit when the list is empty or every entry has been passed: write back each flagged
		// management entry; the first non-empty message from DISP_DATA_UPDATE aborts with an
		// error.
		if(plink.al_DISP.Count==0 || k>=plink.al_DISP.Count)
		{
			if(b_tyuui)
			{
				foreach(Program.X03_STORE 管理 in plink.al_03_STORE)
				{
					if(管理.b_ON)
					{
						msg=Program.DISP_DATA_UPDATE(管理);
						if(msg != "")
						{
							MessageBox.Show("削除処理がエラーです。" + msg,"エラー");
							s_draw=false;
							return;
						}
					}
				}
			}
			if(plink.al_DISP.Count==0)
			{
				s_msg="背景データがすべて削除されました。";
			}
			else
			{
				s_msg="背景一括削除が処理されました。";
			}
			break;
		}

		b_owari=false;
		// Search the next hit from k. If none remains, either warn (nothing was changed at all) or
		// write back the flagged entries, then leave the main loop.
		for(j=k;j<plink.al_DISP.Count;j++)
		{
			tmp=(Program.DISP_DATA)plink.al_DISP[j];
			if(Program.IS_Delete(tmp,prect_app))
			{
				break;
			}
			if(j==plink.al_DISP.Count-1)
			{
				if(!b_tyuui)
				{
					MessageBox.Show("背景一括削除対象データがありませんでした。","警告");
					b_owari=true;
					break;
				}
				foreach(Program.X03_STORE 管理 in plink.al_03_STORE)
				{
					if(管理.b_ON)
					{
						msg=Program.DISP_DATA_UPDATE(管理);
						if(msg != "")
						{
							MessageBox.Show("削除処理がエラーです。" + msg,"エラー");
							s_draw=false;
							return;
						}
					}
				}
				s_msg="背景一括削除が処理されました。";
				b_owari=true;
				break;
			}
		}
		if(b_owari)
		{
			break;
		}

		// s_delete_pos keeps the index of the entry being edited for the RemoveAt calls below.
		k=s_delete_pos=j;

		p03=Program.Get_背景データ管理情報位置(tmp.manage_pos);
		// An entry with at most one point is removed outright. Later entries with the same
		// manage_pos move their pos back by its data_len and DATA_LEN shrinks by the same amount,
		// e.g. data_len 40 turns a later pos of 120 into 80. k stays because the next entry now
		// sits at this index.
		if(tmp.al_pos.Count<=1)
		{				//削除対象は印刷範囲に１点だけ入っている場合
			pos=tmp.manage_pos;
			tmp.manage_pos=-1;
			j = s_delete_pos+1;
			for(;j<plink.al_DISP.Count;j++)
			{
				p_disp=(Program.DISP_DATA)plink.al_DISP[j];
				if(p_disp.manage_pos == pos)
				{
					p_disp.pos -= (int)tmp.data_len;		//次データのポジション調整
				}
			}
			p03.DATA_LEN -= tmp.data_len;			//管理情報を調整
			plink.al_DISP.RemoveAt(s_delete_pos);
			p03.b_ON=b_tyuui=true;
			continue;
		}

//配列に最初のITIを代入
		j=0;
		// Endpoints are copied into new ITI objects, so comparisons and edits of pline1 and pline2
		// leave al_pos unchanged.
		pline1=(Program.ITI)tmp.al_pos[0];
		pline1=new Program.ITI(pline1.keido,pline1.ido);
//配列に２番目のITIを代入
		pline2=(Program.ITI)tmp.al_pos[1];
		pline2=new Program.ITI(pline2.keido,pline2.ido);
//始点が四角に含まれている？
		bool b_c = false;
		// b_c is set when a crossing returned for the first segment equals its first point, i.e.
		// the polyline starts on the border.
		for(i=0;i<prect_app.Length;i++)
		{
			if(i==prect_app.Length-1)
			{
				// The last edge wraps from corner 3 back to corner 0.
				calc_val=Program.RectCloss(prect_app[i],prect_app[0],pline1,pline2,pline_a);
			}
			else
			{
				calc_val=Program.RectCloss(prect_app[i],prect_app[i+1],pline1,pline2,pline_a);
			}
			if(calc_val!=0)
			{
				if(pline_a[0].ido==pline1.ido && pline_a[0].keido==pline1.keido)
				{
					b_c = true;
					break;
				}
			}
		}
		// The polyline starts inside or on the border: walk forward while each segment end is
		// still inside.
		if(Program.IsIn(pline1,prect_app) || b_c)
		{
			b_next=false;
			b_bunkatu=false;
			while(true)
			{
				if(!Program.IsIn(pline2,prect_app))
				{					//最終点（PRECT）に含まれない
					// Starting on the border and leaving at once needs a split, not a trim, so
					// control falls through to the split code below.
					if(j==0 && b_c)
					{
						b_bunkatu=true;
					}
					break;
				}
				// All points through the last one are inside, so the whole entry is deleted as in
				// the single-point case.
				if(j+1 == tmp.al_pos.Count-1)
				{				//ひとつ削除したら線分がなくなる
					pos=tmp.manage_pos;
					tmp.manage_pos=-1;
					j = s_delete_pos+1;			//次データを調整
					for(;j<plink.al_DISP.Count;j++)
					{
						p_disp=(Program.DISP_DATA)plink.al_DISP[j];
						if(p_disp.manage_pos == pos)
						{
							p_disp.pos -= (int)tmp.data_len;		//次データのポジション調整
						}
					}
					p03.DATA_LEN -= tmp.data_len;			//管理情報を調整
					plink.al_DISP.RemoveAt(s_delete_pos);
					p03.b_ON=b_tyuui=true;
					b_next=true;
					break;
				}
				j++;
				pline1=(Program.ITI)tmp.al_pos[j];
				pline1=new Program.ITI(pline1.keido,pline1.ido);
				pline2=(Program.ITI)tmp.al_pos[j+1];
				pline2=new Program.ITI(pline2.keido,pline2.ido);
			}
			if(b_next)
			{
				continue;
			}
			// Trim the inside head: segment j leaves the rectangle, so a crossing point becomes
			// the new first point. Result 2 (touching) uses pline_a[1]; any other crossing is used
			// only when it differs from the segment start.
			if(!b_bunkatu)
			{
				for(i=0;i<prect_app.Length;i++)
				{
					if(i==prect_app.Length-1)
					{
						calc_val=Program.RectCloss(prect_app[i],prect_app[0],pline1,pline2,pline_a);
					}
					else
					{
						calc_val=Program.RectCloss(prect_app[i],prect_app[i+1],pline1,pline2,pline_a);
					}
					if(calc_val!=0)
					{
						if(calc_val==2)			//接している
						{
							pt_to=(Program.ITI)tmp.al_pos[j];
							tmp.IDO.BYO10000=pt_to.ido=pline_a[1].ido;
							tmp.KEIDO.BYO10000=pt_to.keido=pline_a[1].keido;

							// Each point counts as 10 bytes of data_len. Points j..end are moved
							// to the front and the list is cut to Count-j points; e.g. 5 points
							// with j=2 leave 3 points and remove 20 bytes. With j=0 only the first
							// point is replaced.
							calc_val=j*10;
							if(j>0)
							{
								cnt=0;
								pos=j;
								while(pos < tmp.al_pos.Count)
								{
									pt_to=(Program.ITI)tmp.al_pos[cnt];
									pt_from=(Program.ITI)tmp.al_pos[pos];
									pt_to.ido=pt_from.ido;
									pt_to.keido=pt_from.keido;
									cnt++;
									pos++;
								}
								cnt--;
								pos=tmp.al_pos.Count-1;
								while(pos>cnt)
								{
									tmp.al_pos.RemoveAt(pos);
									pos--;
								}
							}

							// After the points change, SET_DISP_DATA_HANI is called and pos_cnt
							// resynced; b_next makes the same entry be examined again at k.
							Program.SET_DISP_DATA_HANI(ref tmp);
							tmp.pos_cnt=(uint)tmp.al_pos.Count;
							tmp.data_len -= calc_val;
							p03.DATA_LEN -= calc_val;
							p03.b_ON=b_tyuui=true;
							b_next=true;
							break;
						}
						else
						{
							if(pline1.ido!=pline_a[0].ido || pline1.keido != pline_a[0].keido)
							{
								pt_to=(Program.ITI)tmp.al_pos[j];
								tmp.IDO.BYO10000=pt_to.ido=pline_a[0].ido;
								tmp.KEIDO.BYO10000=pt_to.keido=pline_a[0].keido;
								calc_val=j*10;
								if(j>0)
								{
									cnt=0;
									pos=j;
									while(pos < tmp.al_pos.Count)
									{
										pt_to=(Program.ITI)tmp.al_pos[cnt];
										pt_from=(Program.ITI)tmp.al_pos[pos];
										pt_to.ido=pt_from.ido;
										pt_to.keido=pt_from.keido;
										cnt++;
										pos++;
									}
									cnt--;
									pos=tmp.al_pos.Count-1;
									while(pos>cnt)
									{
										tmp.al_pos.RemoveAt(pos);
										pos--;
									}
								}
							
								Program.SET_DISP_DATA_HANI(ref tmp);
								tmp.pos_cnt=(uint)tmp.al_pos.Count;
								tmp.data_len -= calc_val;
								p03.DATA_LEN -= calc_val;
								p03.b_ON=b_tyuui=true;
								b_next=true;
								break;
							}
						}
					}
				}
				// No usable crossing was found, so this entry stays as it is and the search moves
				// on.
				if(!b_next)
				{
					k++;
				}
				continue;
			}
		}

		// The polyline starts outside or needs a split: look from segment j for the first segment
		// crossing an edge and cut the entry there into two records.
		b_next=false;
		while(true)
		{
			// Clear the nearest-crossing slot before the four edges of this segment are tested.
			for(i=0;i<2;i++)
			{
				スワップ[i].ido=スワップ[i].keido=-1;
			}
			for(i=0;i<prect_app.Length;i++)
			{
				if(i==prect_app.Length-1)
				{
					calc_val=Program.RectCloss(prect_app[i],prect_app[0],pline1,pline2,pline_a);
				}
				else
				{
					calc_val=Program.RectCloss(prect_app[i],prect_app[i+1],pline1,pline2,pline_a);
				}
				if(calc_val!=0)
				{
					// Touching: tmp keeps points 0..j plus the touch point as its new end, and a
					// copy with a fresh データ番号 starts at the touch point and continues with the
					// points after j+1; the copy gets its data_len from データ長() and is stored with
					// DISP_DATA_WRITE.
					if(calc_val==2)			//接している
					{
						p_disp=new Program.DISP_DATA();
						Program.COPY_DISP_DATA(tmp,ref p_disp);
						p_disp.オーナ=plink.処理町内会.コード;
						plink.処理町内会.Max_背景データ番号++;
						p_disp.データ番号 = plink.処理町内会.Max_背景データ番号;

						pt_to=(Program.ITI)tmp.al_pos[j+1];
						pt_to.ido=pline_a[0].ido;
						pt_to.keido=pline_a[0].keido;
						// Computed before removal: points after index j+1 are dropped, e.g. 6
						// points with j=1 keep 3 points and remove 30 bytes.
						calc_val=(tmp.al_pos.Count-(j+2))*10;
						pos=tmp.al_pos.Count-1;
						while(pos>j+1)
						{
							tmp.al_pos.RemoveAt(pos);
							pos--;
						}

						Program.SET_DISP_DATA_HANI(ref tmp);
						tmp.pos_cnt=(uint)tmp.al_pos.Count;
						tmp.data_len -= calc_val;
						p03.DATA_LEN -= calc_val;
						p03.b_ON=b_tyuui=true;			

						pt_to=(Program.ITI)p_disp.al_pos[j];
						p_disp.IDO.BYO10000=pt_to.ido=pline_a[0].ido;
						p_disp.KEIDO.BYO10000=pt_to.keido=pline_a[0].keido;
						calc_val=j*10;
						if(j>0)
						{
							cnt=0;
							pos=j;
							while(pos < p_disp.al_pos.Count)
							{
								pt_to=(Program.ITI)p_disp.al_pos[cnt];
								pt_from=(Program.ITI)p_disp.al_pos[pos];
								pt_to.ido=pt_from.ido;
								pt_to.keido=pt_from.keido;
								cnt++;
								pos++;
							}
							cnt--;
							pos=p_disp.al_pos.Count-1;
							while(pos>cnt)
							{
								p_disp.al_pos.RemoveAt(pos);
								pos--;
							}
						}
					
						Program.SET_DISP_DATA_HANI(ref p_disp);
						p_disp.pos_cnt=(uint)p_disp.al_pos.Count;
						p_disp.data_len=p_disp.データ長();
						msg=Program.DISP_DATA_WRITE(p_disp);
						if(msg != "")
						{
							MessageBox.Show("追加処理がエラーです。" + msg,"エラー");
							s_draw=false;
							return;
						}
						b_next=true;
						break;
					}
					else
					{
						// Keep only the crossing closest to pline1 by RectCalcDistance, ignoring
						// one at the segment start, so the cut falls at the first border crossing
						// along the segment.
						if(pline1.ido != pline_a[0].ido || pline1.keido != pline_a[0].keido)
						{
							if(スワップ[0].ido==-1)
							{
								スワップ[0].ido=pline_a[0].ido;
								スワップ[0].keido=pline_a[0].keido;
							}
							else
							{
								距離= Program.RectCalcDistance(pline1,スワップ[0]);
								if(距離> Program.RectCalcDistance(pline1,pline_a[0]))
								{
									スワップ[0].ido=pline_a[0].ido;
									スワップ[0].keido=pline_a[0].keido;
								}
							}
						}
					}
				}
			}						//４回転ループend
			// Stop at the first segment that yields a cut.
			if(b_next || スワップ[0].ido!=-1)
			{
				break;
			}
			// Move to the next segment; reaching the last point means no segment crossed the
			// border, so the entry is skipped with k++.
			j++;
			if(j==tmp.al_pos.Count-1)
			{
				k++;
				b_next=true;
				break;
			}
			pline1=(Program.ITI)tmp.al_pos[j];
			pline1=new Program.ITI(pline1.keido,pline1.ido);
			pline2=(Program.ITI)tmp.al_pos[j+1];
			pline2=new Program.ITI(pline2.keido,pline2.ido);
		}
		if(b_next)
		{
			continue;
		}

		// Split at the chosen crossing: tmp keeps the head up to the crossing, and p_disp, a copy
		// with a fresh データ番号 from Max_背景データ番号, keeps the rest starting at it.
		p_disp=new Program.DISP_DATA();
		Program.COPY_DISP_DATA(tmp,ref p_disp);
		p_disp.オーナ=plink.処理町内会.コード;
		plink.処理町内会.Max_背景データ番号++;
		p_disp.データ番号 = plink.処理町内会.Max_背景データ番号;

		// When the crossing is the segment end point, the cut is at the existing point j+1 and no
		// coordinate is replaced; if that point is already the last one, there is nothing to split
		// and the entry is skipped.
		if(pline2.ido==スワップ[0].ido && pline2.keido==スワップ[0].keido)
		{		//切断点が最終点
			if(j+1 == tmp.al_pos.Count-1)
			{		//最終 始点間に１点しかない
				k++;
				continue;
			}
			calc_val=(tmp.al_pos.Count-(j+2))*10;
			pos=tmp.al_pos.Count-1;
			while(pos>j+1)
			{
				tmp.al_pos.RemoveAt(pos);
				pos--;
			}

			Program.SET_DISP_DATA_HANI(ref tmp);
			tmp.pos_cnt=(uint)tmp.al_pos.Count;
			tmp.data_len -= calc_val;
			p03.DATA_LEN -= calc_val;
			p03.b_ON=b_tyuui=true;			

			calc_val=(j+1)*10;
			cnt=0;
			pos=j+1;
			// Move points j+1..end of the copy to the front so it starts at the cut point.
			while(pos < p_disp.al_pos.Count)
			{			//配列を１つずつコピー
				pt_to=(Program.ITI)p_disp.al_pos[cnt];
				pt_from=(Program.ITI)p_disp.al_pos[pos];
				pt_to.ido=pt_from.ido;
				pt_to.keido=pt_from.keido;
				cnt++;
				pos++;
			}
			cnt--;
			pos=p_disp.al_pos.Count-1;
			while(pos>cnt)			//配列終端設定
			{
				p_disp.al_pos.RemoveAt(pos);
				pos--;
			}
			Program.SET_DISP_DATA_HANI(ref p_disp);
			p_disp.pos_cnt=(uint)p_disp.al_pos.Count;
		}
		else
		{
			// The crossing lies within segment j: it becomes tmp's new last point at index j+1 and
			// p_disp's new first point at index j.
			pt_to=(Program.ITI)tmp.al_pos[j+1];
			pt_to.ido=スワップ[0].ido;
			pt_to.keido=スワップ[0].keido;
			calc_val=(tmp.al_pos.Count-(j+2))*10;
			pos=tmp.al_pos.Count-1;
			while(pos>j+1)
			{			//配列終端設定
				tmp.al_pos.RemoveAt(pos);
				pos--;
			}

			Program.SET_DISP_DATA_HANI(ref tmp);
			tmp.pos_cnt=(uint)tmp.al_pos.Count;
			tmp.data_len -=calc_val;
			p03.DATA_LEN -= calc_val;
			p03.b_ON=b_tyuui=true;			

			pt_to=(Program.ITI)p_disp.al_pos[j];
			p_disp.IDO.BYO10000=pt_to.ido=スワップ[0].ido;
			p_disp.KEIDO.BYO10000=pt_to.keido=スワップ[0].keido;
			calc_val=j*10;
			if(j>0)
			{
				cnt=0;
				pos=j;
				while(pos < p_disp.al_pos.Count)
				{		//配列をコピー
					pt_to=(Program.ITI)p_disp.al_pos[cnt];
					pt_from=(Program.ITI)p_disp.al_pos[pos];
					pt_to.ido=pt_from.ido;
					pt_to.keido=pt_from.keido;
					cnt++;
					pos++;
				}
				cnt--;
				pos=p_disp.al_pos.Count-1;
				while(pos>cnt)		//終端設定
				{
					p_disp.al_pos.RemoveAt(pos);
					pos--;
				}
			}

			Program.SET_DISP_DATA_HANI(ref p_disp);
			p_disp.pos_cnt=(uint)p_disp.al_pos.Count;
		}
		// The new record's length is recomputed from its content; a write error aborts. k is not
		// advanced, so the shortened tmp is examined again.
		p_disp.data_len = p_disp.データ長();
		msg=Program.DISP_DATA_WRITE(p_disp);
		if(msg != "")
		{
			MessageBox.Show("追加処理がエラーです。" + msg,"エラー");
			s_draw=false;
			return;
		}
	}

	// One recovery batch for the whole run, registered here and filled below.
	Program.QUEUE save =new Program.QUEUE();
	Program.Add_SAVE(save);

	// Match each remaining entry with the sorted copy by データ番号 using the same binary search. No
	// match records it as new (背景_新 only); a match that is Same is unchanged; a differing match
	// records old and new. Matched copies are removed so each is used only once.
	foreach(Program.DISP_DATA 背景 in plink.al_DISP)
	{
		if(新規背景データ.Count==0)
		{		//データなし
			p=new Program.リカバリー();
			p.区分 = (int)Program.区分.背景 ;
			p.背景_新 = new Program.DISP_DATA();
			p.背景_新.copy(背景);
			save.al.Add(p);
		}
		else
		{
			tmp_2=(Program.DISP_DATA)新規背景データ[0];
			if(tmp_2.データ番号 > 背景.データ番号)
			{	//先頭より小さい
				p=new Program.リカバリー();
				p.区分 = (int)Program.区分.背景 ;
				p.背景_新 = new Program.DISP_DATA();
				p.背景_新.copy(背景);
				save.al.Add(p);
			}
			else
			{
				tmp_2=(Program.DISP_DATA)新規背景データ[新規背景データ.Count-1];
				if(tmp_2.データ番号 < 背景.データ番号)
				{	//最終データより大きい
					p=new Program.リカバリー();
					p.区分 = (int)Program.区分.背景 ;
					p.背景_新 = new Program.DISP_DATA();
					p.背景_新.copy(背景);
					save.al.Add(p);
				}
				else
				{			//途中挿入
					pos=0;
					cnt=新規背景データ.Count-1;
					while(true)
					{
						tmp_2=(Program.DISP_DATA)新規背景データ[pos];
						if(tmp_2.データ番号 == 背景.データ番号)
						{
							if(tmp_2.Same(背景))
							{
								新規背景データ.RemoveAt(pos);
							}
							else
							{
								p=new Program.リカバリー();
								p.区分 = (int)Program.区分.背景 ;
								p.背景_旧 = new Program.DISP_DATA();
								p.背景_旧.copy(tmp_2);
								p.背景_新 = new Program.DISP_DATA();
								p.背景_新.copy(背景);
								save.al.Add(p);
								新規背景データ.RemoveAt(pos);
							}
							break;
						}
						tmp_2=(Program.DISP_DATA)新規背景データ[cnt];
						if(tmp_2.データ番号 == 背景.データ番号)
						{
							if(tmp_2.Same(背景))
							{		//削除される新規データ確定
								新規背景データ.RemoveAt(cnt);
							}
							else
							{				//背景データ内容が変更されている
								p=new Program.リカバリー();
								p.区分 = (int)Program.区分.背景 ;
								p.背景_旧 = new Program.DISP_DATA();
								p.背景_旧.copy(tmp_2);
								p.背景_新 = new Program.DISP_DATA();
								p.背景_新.copy(背景);
								save.al.Add(p);
								新規背景データ.RemoveAt(cnt);
							}
							break;
						}
						i=(pos + cnt)/2;		//２分探索
						if(i==pos)
						{		//ここにintertできる
							p=new Program.リカバリー();
							p.区分 = (int)Program.区分.背景 ;
							p.背景_新 = new Program.DISP_DATA();
							p.背景_新.copy(背景);
							save.al.Add(p);
							break;
						}
						tmp_2=(Program.DISP_DATA)新規背景データ[i];
						if(tmp_2.データ番号 == 背景.データ番号)
						{
							if(tmp_2.Same(背景))
							{		//削除される新規データ確定
								新規背景データ.RemoveAt(i);
							}
							else
							{				//背景データ内容が変更されている
								p=new Program.リカバリー();
								p.区分 = (int)Program.区分.背景 ;
								p.背景_旧 = new Program.DISP_DATA();
								p.背景_旧.copy(tmp_2);
								p.背景_新 = new Program.DISP_DATA();
								p.背景_新.copy(背景);
								save.al.Add(p);
								新規背景データ.RemoveAt(i);
							}
							break;
						}
						if(tmp_2.データ番号 > 背景.データ番号)
						{
							cnt=i;
						}
						else
						{
							pos=i;
						}
					}									//ループ終わり end
				}
			}
		}
	}

	// Copies left unmatched belong to entries that no longer exist, so each is recorded with only
	// 背景_旧.
	foreach(Program.DISP_DATA 背景 in 新規背景データ)				//新規データは削除対象にする
	{
		if(新規背景データ.Count>0)
		{
			p=new Program.リカバリー();
			p.区分 = (int)Program.区分.背景 ;
			p.背景_旧 = new Program.DISP_DATA();
			p.背景_旧.copy(背景);
			save.al.Add(p);
		}
	}
	// plink.rect_画面 is replaced with a new RECT_L before the repaint.
	plink.rect_画面=new Program.RECT_L();
	画面PB.Invalidate();
	s_draw=false;
    // Refresh the record-count window if it is open.
    if (s_form_データ件数 != null)
    {
        s_form_データ件数.Set_データ件数();
    }
	s_draw=false;
	return;
}


		#region スクロール抑止TSMIのメニュークリック

		/// <summary>
		///	スクロール抑止TSMIのメニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void スクロール抑止TSMI_Click(object sender, EventArgs e)
		{
			// Toggles the main and サブ menu items together and mirrors the new state into the
			// shared b_スクロール抑止 flag, so all three always agree.
			Program.L p=Program.L.GetInstance();

			if(this.スクロール抑止TSMI.Checked)
			{
				this.スクロール抑止TSMI.Checked=false;
				this.サブスクロール抑止TSMI.Checked=false;
				p.b_スクロール抑止=false;
				
			}
			else
			{
				this.スクロール抑止TSMI.Checked=true;
				this.サブスクロール抑止TSMI.Checked=true;
				p.b_スクロール抑止=true;
			}
		}

		#endregion

		#region FOCUS移動TSMIのメニュークリック

		/// <summary>
		///	FOCUS移動TSMIのメニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FOCUS移動TSMI_Click(object sender, EventArgs e)
		{
			// Same pairing as the scroll toggle, kept in b_FOCUS移動.
			Program.L p=Program.L.GetInstance();
			if(this.FOCUS移動TSMI.Checked)
			{
				this.FOCUS移動TSMI.Checked=false;
				this.サブFOCUS移動TSMI.Checked=false;
				p.b_FOCUS移動=false;
			}
			else
			{
				this.FOCUS移動TSMI.Checked=true;
				this.サブFOCUS移動TSMI.Checked=true;
				p.b_FOCUS移動=true;
			}
		}

		#endregion

		#region カーソル無変更TSMIのメニュークリック

		/// <summary>
		///	カーソル無変更TSMIのメニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void カーソル無変更TSMI_Click(object sender, EventArgs e)
		{
			// Same pairing again, kept in b_カーソル無変更.
			Program.L p=Program.L.GetInstance();
			if(this.カーソル無変更TSMI.Checked)
			{
				this.カーソル無変更TSMI.Checked=false;
				this.サブカーソル無変更TSMI.Checked=false;
				p.b_カーソル無変更=false;
			}
			else
			{
				this.カーソル無変更TSMI.Checked=true;
				this.サブカーソル無変更TSMI.Checked=true;
				p.b_カーソル無変更=true;
			}
		}
		#endregion

        #region 拡張TSDDBのマウスが要素に入った時の処理

        /// <summary>
        ///	拡張TSDDBのマウスが要素に入った時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 拡張TSDDB_MouseEnter(object sender, EventArgs e)
        {
            // Opening 拡張 hides every other top-level drop-down, so only one menu is open while the
            // mouse moves along the bar.
            this.保存TSDDB.HideDropDown();
            this.印刷TSDDB.HideDropDown();
            this.設定TSDDB.HideDropDown();
            this.表示TSDDB.HideDropDown();
            this.入力TSDDB.HideDropDown();
            this.拡張TSDDB.ShowDropDown();
            this.ヘルプTSSB.HideDropDown();
            this.業務TSDDB.HideDropDown();
            this.業務印刷TSDDB.HideDropDown();
            this.業務入力TSDDB.HideDropDown();
            this.業務変更TSDDB.HideDropDown();
            this.業務表示TSDDB.HideDropDown();
            this.業務管理TSDDB.HideDropDown();
        }

        #endregion


		#region 移動TSMIのメニュークリック

		/// <summary>
		///	移動TSMIのメニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 移動TSMI_Click(object sender, EventArgs e)
		{
			// Closes every other tool form and each per-record form, switches off base-point
			// display, the data and background change modes and bulk-delete selection, then shows
			// the 移動 form. It closes s_form_変更, while 変更TSMI_Click closes s_form_移動 instead.
			Program.L plink=Program.L.GetInstance();
			if(s_form_ID選択!=null)
			{
				s_form_ID選択.Close();
			}
		
			if(s_form_データ入力!=null)
			{
				s_form_データ入力.Close();
			}
		
			if(s_form_背景データ入力!=null)
			{
				s_form_背景データ入力.Close();
			}

			if(s_form_背景変更!=null)
			{
				s_form_背景変更.Close();
			}

			if(s_form_変更!=null)
			{
				s_form_変更.Close();
			}
		
			if(s_form_テキスト入力!=null)
			{
				s_form_テキスト入力.Close();
			}
			if(s_form_テキスト入力_2!=null)
			{
				s_form_テキスト入力_2.Close();
			}


			if(s_form_表入力!=null)
			{
				s_form_表入力.Close();
			}

			if(s_form_背景塗潰し!=null)
			{
				s_form_背景塗潰し.Close();
			}

			if(s_form_データ複写!=null)
			{
				s_form_データ複写.Close();
			}
			if(s_form_対象者登録!=null)
			{
				s_form_対象者登録.Close();
			}
			if(s_form_支援者登録!=null)
			{
				s_form_支援者登録.Close();
			}
			if(s_form_対象者変更!=null)
			{
				s_form_対象者変更.Close();
			}
			if(s_form_支援者変更!=null)
			{
				s_form_支援者変更.Close();
			}
			if(s_form_助け合い登録!=null)
			{
				s_form_助け合い登録.Close();
			}
			if(s_form_助け合いマップ登録!=null)
			{
				s_form_助け合いマップ登録.Close();
			}
			if(s_form_助け合いマップ変更!=null)
			{
				s_form_助け合いマップ変更.Close();
			}
			if(s_form_住居塗潰し!=null)
			{
				s_form_住居塗潰し.Close();
			}
			if(s_form_線変更!=null)
			{
				s_form_線変更.Close();
			}
			if(s_form_テキスト変更!=null)
			{
				s_form_テキスト変更.Close();
			}
			if(s_form_位置変更!=null)
			{
				s_form_位置変更.Close();
			}
			if(s_form_一括削除!=null)
			{
				s_form_一括削除.Close();
			}
			if(s_form_整列!=null)
			{
				s_form_整列.Close();
			}

			// Forms opened for each registered record in al_DATA are closed as well.
			foreach(Program.INP_DATA 登録 in plink.al_DATA)
			{
				if(登録.form_画像表示!=null)
				{
					登録.form_画像表示.Close();
				}

				if(登録.form_データ変更!=null)
				{
					登録.form_データ変更.Close();
				}

				if(登録.form_支援者表示!=null)
				{
					登録.form_支援者表示.Close();
				}
		
				if(登録.form_対象者表示!=null)
				{
					登録.form_対象者表示.Close();
				}
				if(登録.form_助け合いマップ照会!=null)
				{
					登録.form_助け合いマップ照会.Close();
				}

			}

			this.基点表示ToolStripMenuItem.Checked = false;
			this.サブ基点表示ToolStripMenuItem.Checked = false;
			this.業務データ変更TSMI.Checked = false;

			s_kiten_disp=false;
			s_メニュー明細=null;

			this.背景変更TSMI.Checked=false;
			this.業務背景変更TSMI.Checked = false;
			this.サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			// Leaving bulk-delete selection clears both its main and サブ menu checks.
			if(this.背景一括削除指定TSMI.Checked)
			{
				this.背景一括削除指定TSMI.Checked=false;
				this.サブ背景一括削除指定toolStripMenuItem.Checked=false;
			}

			// Only one 移動 form is kept in s_form_移動: it is created when null, otherwise focused.
			if(s_form_移動==null)
			{
				s_form_移動=new 移動();
				s_form_移動.Show();
			}
			else
			{
				s_form_移動.Focus();
			}
		}

		#endregion

		#region 変更TSMIのメニュークリック

		/// <summary>
		///	変更TSMIのメニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void 変更TSMI_Click(object sender, EventArgs e)
		{
			// Same preparation as 移動TSMI_Click, but guarded by s_draw so it does nothing while
			// another operation such as the bulk delete is running.
			Program.L plink=Program.L.GetInstance();

			if(s_draw==true)
			{
				return;
			}

			s_draw=true;

			if(s_form_ID選択!=null)
			{
				s_form_ID選択.Close();
			}
		
			if(s_form_データ入力!=null)
			{
				s_form_データ入力.Close();
			}
		
			if(s_form_背景データ入力!=null)
			{
				s_form_背景データ入力.Close();
			}

			if(s_form_背景変更!=null)
			{
				s_form_背景変更.Close();
			}
		
			if(s_form_テキスト入力!=null)
			{
				s_form_テキスト入力.Close();
			}
			if(s_form_テキスト入力_2!=null)
			{
				s_form_テキスト入力_2.Close();
			}


			if(s_form_表入力!=null)
			{
				s_form_表入力.Close();
			}

			if(s_form_背景塗潰し!=null)
			{
				s_form_背景塗潰し.Close();
			}

			if(s_form_移動!=null)
			{
				s_form_移動.Close();
			}
	
			if(s_form_データ複写!=null)
			{
				s_form_データ複写.Close();
			}
			if(s_form_対象者登録!=null)
			{
				s_form_対象者登録.Close();
			}
			if(s_form_支援者登録!=null)
			{
				s_form_支援者登録.Close();
			}
			if(s_form_対象者変更!=null)
			{
				s_form_対象者変更.Close();
			}
			if(s_form_支援者変更!=null)
			{
				s_form_支援者変更.Close();
			}
			if(s_form_助け合い登録!=null)
			{
				s_form_助け合い登録.Close();
			}
			if(s_form_助け合いマップ登録!=null)
			{
				s_form_助け合いマップ登録.Close();
			}
			if(s_form_助け合いマップ変更!=null)
			{
				s_form_助け合いマップ変更.Close();
			}
			if(s_form_住居塗潰し!=null)
			{
				s_form_住居塗潰し.Close();
			}
			if(s_form_線変更!=null)
			{
				s_form_線変更.Close();
			}
			if(s_form_テキスト変更!=null)
			{
				s_form_テキスト変更.Close();
			}
			if(s_form_位置変更!=null)
			{
				s_form_位置変更.Close();
			}
			if(s_form_一括削除!=null)
			{
				s_form_一括削除.Close();
			}
			if(s_form_整列!=null)
			{
				s_form_整列.Close();
			}

			foreach(Program.INP_DATA 登録 in plink.al_DATA)
			{
				if(登録.form_画像表示!=null)
				{
					登録.form_画像表示.Close();
				}

				if(登録.form_データ変更!=null)
				{
					登録.form_データ変更.Close();
				}

				if(登録.form_支援者表示!=null)
				{
					登録.form_支援者表示.Close();
				}
		
				if(登録.form_対象者表示!=null)
				{
					登録.form_対象者表示.Close();
				}
					
				if(登録.form_助け合いマップ照会!=null)
				{
					登録.form_助け合いマップ照会.Close();
				}
							
			}
			
			this.基点表示ToolStripMenuItem.Checked = false;
			this.サブ基点表示ToolStripMenuItem.Checked = false;
			this.業務データ変更TSMI.Checked = false;
			s_kiten_disp=false;
			s_メニュー明細=null;
			this.背景変更TSMI.Checked=false;
			this.業務背景変更TSMI.Checked = false;
			this.サブ背景変更ToolStripMenuItem.Checked = false;
			s_haikei_maint = false;

			if(this.背景一括削除指定TSMI.Checked)
			{
				this.背景一括削除指定TSMI.Checked=false;
				this.サブ背景一括削除指定toolStripMenuItem.Checked=false;
			}

			// One 変更 form is kept: create and show it, or focus the existing one; s_draw is
			// cleared afterwards.
			if(s_form_変更==null)
			{
				s_form_変更=new 変更();
				s_form_変更.Show();
			}
			else
			{
				s_form_変更.Focus();
			}
			s_draw=false;
		}

		#endregion
	}
}
