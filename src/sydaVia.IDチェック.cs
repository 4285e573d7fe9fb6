/*
 * Decides whether an ID's data is shown, using the shared settings from Program.L.GetInstance(),
 * the selection form s_form_ID選択 with its s_op mode, and that form's ID list s_al_ID. If no form
 * exists, or the form's mode says so, an attribute slot 0 of zero hides the ID. Otherwise the
 * entry with the same ID in s_al_ID decides. The int-returning overloads also apply a scale range
 * and an optional named base pattern, and return ATTR[9] or -1.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;
using System.Management;

namespace sydaVia
{//************************************************

	public partial class sydaVia : System.Windows.Forms.Form
	{
		//*******************************************
		//  IDの表示 Check
		//　Importした時の表示をそのままExportに反映する
		// ID original attributeed
		// formID attributed
		//*******************************************
		private bool CheckDispID(int[] ia, String ID)
		{
			int i;
			Program.INP_MANAGE inp;
			Program.L CONST = Program.L.GetInstance();

			// Setting b_都市別データ非表示 hides every ID before any other check runs.
			if (CONST.b_都市別データ非表示) return false;
			if (s_form_ID選択 == null) {
				//選択されていない　オリジナル表示か調べる 
				if (ia[0] == 0) return false;
				return true;
			}
			// For any s_op other than 2, the caller's ia[0] decides, just as when there is no
			// form.
			if (s_form_ID選択.s_op != 2) {
				//選択表示
				if (ia[0] == 0) return false;
				return true;
			}
			//変更表示
			for (i = 0; i < s_al_ID.Count; i++) {
				inp = (Program.INP_MANAGE)s_al_ID[i];
				if (ID == inp.ID) {
					if (inp.ATTR[0] == 0) return false;
					return true;
				}
				if (String.Compare(ID,inp.ID,false,CultureInfo.CurrentCulture)<0) return false;
			}
			return false;
		}

		//*******************************************
		//  IDの表示 Check inpを使う
		//　Importした時の表示をそのままExportに反映する
		//インデックスを返す -1が本来の表示でない
		// ID original attributeed
		// formID attributed
		//*******************************************
		public int CheckInpID(String ID)
		{
			int i;
			ArrayList al_ar= new ArrayList();
			Program.L CONST = Program.L.GetInstance();

			if (CONST.b_入力データ非表示) return -1;
			// A negative position means the ID has no entry in CONST.al_ID.
			i= Program.SET_INP_MANAGE_POS(ID);
			if (i < 0) return -1;
			Program.INP_MANAGE inp = (Program.INP_MANAGE)CONST.al_ID [i];

			// Setting b_全ID表示 skips the attribute, scale and pattern checks.
			if (CONST.b_全ID表示) return inp.ATTR[9];

			if (inp.ATTR[0] == 0) return -1;
			// ATTR[6] and ATTR[7] are the lower and upper scale bounds, and 0 means no bound. With
			// ATTR[6]=1000 and ATTR[7]=5000, an i_scale of 500 returns -1, while 3000 passes.
			if (inp.ATTR[6] != 0) if (CONST.i_scale < inp.ATTR[6]) return -1;
			if (inp.ATTR[7] != 0) if (CONST.i_scale > inp.ATTR[7]) return -1;
			if (s_form_ID選択 == null || s_form_ID選択.s_op == 2) {
				//指定なし表示
				if (CONST.st_BASE_PATTERN != "") {
					foreach (Program.DISP_PATTERN ar in CONST.al_PATTERN) {
						if (ar.NAME == CONST.st_BASE_PATTERN) {
							Program.Sep_String_to_Array(ar.PATTERN, al_ar);
							foreach (String s in al_ar) {
								if (s == ID) return inp.ATTR[9];
							}
							return -1;
						}
					}
				}
				return inp.ATTR[9];
			}
			//選択表示
			for (i = 0; i < s_al_ID.Count; i++) {
				Program.INP_MANAGE form_inp = (Program.INP_MANAGE)s_al_ID[i];
				if (ID == form_inp.ID) {
					if (form_inp.ATTR[0] == 0) return -1;
					return inp.ATTR[9];
				}
			}
			return -1;
		}
//		*******************************************
		//  IDの表示 Check inpを使う
		//　Importした時の表示をそのままExportに反映する
		//インデックスを返す -1が本来の表示でない
		// ID original attributeed
		// formID attributed
		//*******************************************
		public int CheckInpID(String ID, int scale)
		{
			int i;
			ArrayList al_ar = new ArrayList();
			Program.L CONST = Program.L.GetInstance();

			if (CONST.b_入力データ非表示) return -1;
			i = Program.SET_INP_MANAGE_POS(ID);
			if (i < 0) return -1;
			Program.INP_MANAGE inp = (Program.INP_MANAGE)CONST.al_ID [i];

			if (CONST.b_全ID表示) return inp.ATTR[9];

			if (inp.ATTR[0] == 0) return -1;
			if (inp.ATTR[6] != 0) if (scale < inp.ATTR[6]) return -1;
			if (inp.ATTR[7] != 0) if (scale > inp.ATTR[7]) return -1;
			if (s_form_ID選択 == null || s_form_ID選択.s_op == 2) {
				//指定なし表示
				if (CONST.st_BASE_PATTERN != "") {
					foreach (Program.DISP_PATTERN ar in CONST.al_PATTERN) {
						if (ar.NAME == CONST.st_BASE_PATTERN) {
							Program.Sep_String_to_Array(ar.PATTERN, al_ar);
							foreach (String s in al_ar) {
								if (s == ID) return inp.ATTR[9];
							}
							return -1;
						}
					}
				}
				return inp.ATTR[9];
			}
			//選択表示
			for (i = 0; i < s_al_ID.Count; i++) {
				Program.INP_MANAGE form_inp = (Program.INP_MANAGE)s_al_ID[i];
				if (ID == form_inp.ID) {
					if (form_inp.ATTR[0] == 0) return -1;
					return inp.ATTR[9];
				}
			}
			return -1;
		}

		//	*******************************************
		//  IDの表示 Check
		//　Importした時の表示をそのままExportに反映する
		//指定なし表示のみ
		// inp original attributeed
		// formID attributed
		//*******************************************
		private bool CheckInpID(Program.INP_MANAGE inp)
		{
			int i;
			Program.L CONST = Program.L.GetInstance();

			if (s_form_ID選択 == null) {
				//ID選択が呼ばれていない 最初の画面
				if (CONST.b_全ID表示) return true;				
				if (inp.ATTR[0] == 0) return false;
				return true;
			}
			if (s_form_ID選択.s_op == 2) {
				if (inp.ATTR[0] == 0) return false;
				return true;
			}	
			//変更表示
			for (i = 0; i < s_al_ID.Count; i++) {
				Program.INP_MANAGE form_inp = (Program.INP_MANAGE)s_al_ID[i];
				if (inp.ID == form_inp.ID) {
					if (form_inp.ATTR[0] == 0) return false;
					return true;
				}
				// This is a break, not a return, so an ID missing from the form's list falls back
				// to its own ATTR[0] below.
				if (String.Compare(inp.ID, form_inp.ID, false, CultureInfo.CurrentCulture) < 0) break;				
			}
			if (inp.ATTR[0] == 0) return false;
			return true;
		}
	}
}
