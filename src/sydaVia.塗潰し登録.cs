/*
 * Two jobs run against shared state held by the Program.L singleton. On each timer tick, a pending
 * one-line settings file is read, deleted, and turned into display centre, scale and time values.
 * The rest turns a polygon drawn on the background-fill form into one or two input-data records.
 * The same is done for a single text record. Every record is written with INP_DATA_WRITE, wrapped
 * in a creation entry, queued through Add_SAVE, and followed by Set_町内会データ設定.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.IO;

namespace sydaVia
{
	public partial class sydaVia : System.Windows.Forms.Form
	{
		/// <summary>
		/// Polls on every tick and calls SET_CHANGE only while b_CHANGE is set.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			Program.L l = Program.L.GetInstance();

			if (l.b_CHANGE)
			{
				SET_CHANGE();
			}
		}

		/// <summary>
		/// Reads the first line of the file named by s011 under the startup folder, deletes the
		/// file, then applies KEY=VALUE tokens split on commas. Any exception is swallowed by the
		/// empty catch, and the screen is then not invalidated.
		/// </summary>
		public void SET_CHANGE()
		{
			int i;
			int result;
			string str1, STR, KEY, ERR;
			Program.COORDINATE kyu = new Program.COORDINATE();
			Program.DATE DATE = new Program.DATE();
			Program.L l;

			str1 = "";
			l = Program.L.GetInstance();
			try
			{
				l.CHANGE_PATH = Application.StartupPath + @"\" + l.s011;
				// With no file there is nothing to apply, so it returns silently.
				if (File.Exists(l.CHANGE_PATH) == false)
				{
					return;
				}
				// A result of -1 means the encoding could not be determined; any other value is
				// used as the code page for reading.
				result = Program.ファイル_コード判定(l.CHANGE_PATH);
				if (result == -1)
				{
					MessageBox.Show("iniファイルのコードが特定できません。", l.s001);
					return;
				}
				FileStream f = new FileStream(l.CHANGE_PATH, FileMode.Open, FileAccess.Read);
				System.IO.StreamReader sr = new System.IO.StreamReader(f, System.Text.Encoding.GetEncoding(result));
				str1 = sr.ReadLine();
				sr.Close();
				f.Close();
				// The file is deleted as soon as it has been read, so each file's settings are
				// applied once.
				File.Delete(l.CHANGE_PATH);
				// Strips at most one double quote from each end of the line. An empty line or an
				// empty file makes Substring throw, which the catch absorbs.
				if (str1.Substring(0, 1) == "\"")
				{
					str1 = str1.Substring(1);
				}
				if (str1.Substring(str1.Length - 1, 1) == "\"")
				{
					str1 = str1.Substring(0, str1.Length - 1);
				}
				while (true)
				{
					if (str1 == null)
					{
						break;
					}
					// Each pass takes the text up to the next comma. The last token sets str1 to
					// null, which ends the loop on the next pass.
					i = str1.IndexOf(",");
					if (i == -1)
					{
						STR = str1;
						str1 = null;
					}
					else
					{
						STR = str1.Substring(0, i);
						str1 = str1.Substring(i + 1);
					}
					i = STR.IndexOf("=");
					// Tokens without "=" and tokens with unrecognised keys are ignored.
					if (i != -1)
					{
						KEY = STR.Substring(0, i);
						STR = STR.Substring(i + 1);
						if (KEY == @"START")//始まりの位置
						{
							kyu.MOJI = STR;
							// A non-null ERR stops parsing of all remaining tokens, but values
							// already applied stay set.
							ERR = kyu.INP_DEGREE_CHECK(1); //度分秒
							if (ERR != null)
							{
								break;
							}
							l.disp_center.ido = kyu.BYO10000;
							// START consumes two tokens: "START=a,b" sets ido from a and keido
							// from b. If START is the last token, str1 is null here and IndexOf
							// throws into the catch.
							i = str1.IndexOf(",");
							if (i == -1)
							{
								STR = str1;
								str1 = null;
							}
							else
							{
								STR = str1.Substring(0, i);
								str1 = str1.Substring(i + 1);
							}
							kyu.MOJI = STR; //度分秒
							ERR = kyu.INP_DEGREE_CHECK(2);
							if (ERR != null)
							{
								break;
							}
							l.disp_center.keido = kyu.BYO10000;
							continue;
						}
						if (KEY == @"SCALE") //倍率
						{
							// The value is truncated after conversion, so "2.7" gives 2. "0.5"
							// gives 0, which is then raised to 1.
							l.i_scale = (int)Convert.ToSingle(STR);
							if (l.i_scale < 1)
							{
								l.i_scale = 1;
							}
							continue;
						}
						if (KEY == @"TIME") //速度
						{
							DATE.MOJI = STR;
							ERR = DATE.INP_DATE_CHECK();
							// A TIME value that fails the check, or one that parses to zero
							// seconds, stops parsing.
							if (ERR != null || DATE.BYO == 0) //介入速度
							{
								break;
							}
							s_trackBar2_BYO = DATE.BYO;
							continue;
						}
					}
				}
				画面PB.Invalidate();
			}
			catch
			{
			}
		}

		public void SET_FACE()  //塗潰し画面
		{
			int i;
			double wk;
			string str;
			Program.ITI c;
			Program.リカバリー r;
			Program.INP_DATA o;
			Program.L l = Program.L.GetInstance();

			wk = 0;
			i = 0; //原点位置

			// Adds RectAtan2 for each consecutive pair of vertices around the base point. The test
			// below accepts only a sum whose magnitude, divided by π and rounded to two decimals,
			// equals 2.
			for (; i < s_form_背景塗潰し.s_aL_pos.Count-1; i++)  //原点を包含しているか？
			{
				wk += Program.RectAtan2(s_form_背景塗潰し.s_基点.keido, s_form_背景塗潰し.s_基点.ido, (Program.ITI)s_form_背景塗潰し.s_aL_pos[i], (Program.ITI)s_form_背景塗潰し.s_aL_pos[i + 1]);
			}
			if (Math.Round(Math.Abs(wk / Math.PI), 2) != 2) //１周回って２πになるか
			{
				MessageBox.Show("基点を包含していません。", @"エラー");
				l.ML_on = false;
				s_draw = false;
				return;
			}
			s_form_背景塗潰し.s_表示 = 9; //枠付塗潰し作成モード
			all_disp();
			if (s_form_背景塗潰し.s_外枠付き) //確認
			{
				str = @"枠付塗潰しデータを登録します。";
			}
			else
			{
				str = @"塗潰しデータを登録します。";
			}
			DialogResult result = MessageBox.Show(str, l.s001, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			// Cancel clears the polygon, the base point and the saved history in the same way a
			// successful registration does.
			if (result == DialogResult.Cancel) //中止
			{
				s_form_背景塗潰し.s_aL_pos.Clear();
				s_form_背景塗潰し.s_表示 = -1;
				s_form_背景塗潰し.s_基点.ido = s_form_背景塗潰し.s_基点.keido = 0;
				s_form_背景塗潰し.s_al_SAVE.Clear();
				s_form_背景塗潰し.s_SAVE_pos = -1;
				s_form_背景塗潰し.Invalidate();
				all_disp();
				l.ML_on = false;
				s_draw = false;
				return;
			}
			Program.QUEUE q = new Program.QUEUE();//作業用キュー

			// i is the branch number. With a frame, the frame gets 0 and the fill gets 1; without
			// a frame, the fill gets 0.
			i = 0; //原点番号
			if (s_form_背景塗潰し.s_外枠付き) //外枠塗潰し作成
			{
				o = new Program.INP_DATA();
				o.オーナ = l.処理町内会.コード;
				//入力データ番号
				l.処理町内会.Max_入力データ番号++;
				o.データ番号 = l.処理町内会.Max_入力データ番号;
				// The bounding rectangle starts at the base point and is widened by RECT for each
				// vertex.
				o.IDO.BYO10000 = o.hani.HIDARISITA_IDO = o.hani.MIGIUE_IDO = s_form_背景塗潰し.s_基点.ido; //矩形領域計算
				o.KEIDO.BYO10000 = o.hani.HIDARISITA_KEIDO = o.hani.MIGIUE_KEIDO = s_form_背景塗潰し.s_基点.keido;
				o.kiten_oiban = ( ushort )i;  //原点枝番	複数ある場合は、枝番を付ける。 ２～ 
				i++;
				o.flag = 1;//ビットパターン １：ALIVE  2：広報読み込み  4：SAVE修正  8：Syurui_削除
				o.data_class = s_form_背景塗潰し.s_外枠ID;

				o.al_attr.Add("A3");
				o.w_attr = "A3";
				o.attr_cnt = 1;
				o.create_date.MOJI = System.DateTime.Now.ToString("G");
				o.create_date.INP_DATE_CHECK();
				o.update_date.BYO = 0; //修正日
				o.pos_cnt = ( ushort )s_form_背景塗潰し.s_aL_pos.Count;
				foreach (Program.ITI iti in s_form_背景塗潰し.s_aL_pos)
				{
					c = new Program.ITI();
					c.ido = iti.ido;
					c.keido = iti.keido;
					o.al_pos.Add(c);
					o.hani.RECT(c);
				}
				o.data_len = o.データ長(); //INPUTファイル長
				// An empty string means success. If the frame write fails, the method returns
				// before the fill is written and before anything is queued, although the data
				// number has already been consumed.
				str = Program.INP_DATA_WRITE(o);
				if (str != "")
				{
					MessageBox.Show("塗潰し枠追加エラー発生:" + str, "エラー");
					s_draw = false;
					return;
				}
				r = new Program.リカバリー(); ///キュー作成
				r.区分 = 2; //作成
				r.入力_新 = new Program.INP_DATA();
				r.入力_新.copy(o);
				q.al.Add(r);
				//キューに溜める
			}
			o = new Program.INP_DATA();
			o.オーナ = l.処理町内会.コード; //町内会 OWNER
			//入力データ番号
			l.処理町内会.Max_入力データ番号++;
			o.データ番号 = l.処理町内会.Max_入力データ番号;
			o.IDO.BYO10000 = o.hani.HIDARISITA_IDO = o.hani.MIGIUE_IDO = s_form_背景塗潰し.s_基点.ido; //矩形領域計算
			o.KEIDO.BYO10000 = o.hani.HIDARISITA_KEIDO = o.hani.MIGIUE_KEIDO = s_form_背景塗潰し.s_基点.keido;
			o.data_class = s_form_背景塗潰し.s_作成ID;
			o.kiten_oiban = ( ushort )i; //原点枝番
			o.flag = 1;//ビットパターン １：ALIVE  2：広報読み込み  4：SAVE修正  8：Syurui_削除
			o.al_attr.Add("A4");
			o.w_attr = "A4";
			o.attr_cnt = 1;
			o.create_date.MOJI = DateTime.Now.ToString("G");
			o.create_date.INP_DATE_CHECK();
			o.update_date.BYO = 0; //修正日
			o.pos_cnt = ( ushort )s_form_背景塗潰し.s_aL_pos.Count;
			foreach (Program.ITI iti in s_form_背景塗潰し.s_aL_pos)
			{
				c = new Program.ITI();
				c.ido = iti.ido;
				c.keido = iti.keido;
				o.al_pos.Add(c);
				o.hani.RECT(c);
			}

			o.data_len = o.データ長(); //INPUTファイル長
			str = Program.INP_DATA_WRITE(o);
			if (str != "")
			{
				MessageBox.Show("塗潰し追加エラー発生:" + str, "エラー");
				s_draw = false;
				return;
			}
			r = new Program.リカバリー(); ///キュー作成
			r.区分 = 2; //作成
			r.入力_新 = new Program.INP_DATA();
			r.入力_新.copy(o);
			q.al.Add(r);
			//キューに溜める
			Program.Add_SAVE(q); //リカバリー
			Program.Set_町内会データ設定(); //町内会データ設定
			s_msg = @"塗潰しデータを登録しました。";
			s_form_背景塗潰し.s_aL_pos.Clear();
			s_form_背景塗潰し.s_表示 = -1;
			s_form_背景塗潰し.s_基点.ido = s_form_背景塗潰し.s_基点.keido = 0;
			s_form_背景塗潰し.s_al_SAVE.Clear();
			s_form_背景塗潰し.s_SAVE_pos = -1;
			s_form_背景塗潰し.Invalidate();
			l.rect_画面 = new Program.RECT_L(); //画面の範囲
			all_disp();
			l.ML_on = false;
			s_draw = false;
		}

		/// <summary>
		/// Writes one point record with attribute A1 and a single TEXT entry numbered 1 at iti. It
		/// returns 1 after showing a write error, and 0 once the record has been queued.
		/// </summary>
		int ADD_TEXT_DATA(string ID, string text, Program.ITI iti)
		{
			string str;
			Program.INP_DATA n = new Program.INP_DATA();
			Program.L l = Program.L.GetInstance();

			n.manage_pos = -1;
			n.pos = 0;
			n.data_len = 0;
			n.オーナ = l.処理町内会.コード; //町内会 OWNER
			//入力データ番号
			l.処理町内会.Max_入力データ番号++;
			n.データ番号 = l.処理町内会.Max_入力データ番号;
			n.IDO.BYO10000 = n.hani.HIDARISITA_IDO = n.hani.MIGIUE_IDO = iti.ido; //矩形領域計算
			n.KEIDO.BYO10000 = n.hani.HIDARISITA_KEIDO = n.hani.MIGIUE_KEIDO = iti.keido;
			n.kiten_oiban = 0; //原点枝番
			n.flag = 1; //ビットパターン １：ALIVE  2：広報読み込み  4：SAVE修正  8：Syurui_削除
			n.T1.BYO = n.T2.BYO = n.T3.BYO = n.T4.BYO = 0;
			n.data_class = ID;
			n.create_date.MOJI = DateTime.Now.ToString("G");
			n.create_date.INP_DATE_CHECK();
			n.update_date.BYO = 0;
			n.attr_cnt = 0;
			n.name_cnt = 0; //TEXT
			n.pos_cnt = 0; //位置
			n.w_attr = "A1";
			n.attr_cnt++;
			n.al_attr.Add(n.w_attr);

			n.name_cnt++;
			Program.TEXT t = new Program.TEXT(); //本文テキストデータ格納場所
			t.NO = n.name_cnt;
			t.VALUE = text;
			n.al_name.Add(t);
			System.Text.Encoding end = System.Text.Encoding.Unicode;
			byte[] byte1 = end.GetBytes(t.VALUE);

			// data_len is computed only after the attribute and the text have been added, so the
			// length covers both.
			n.data_len = n.データ長(); //INPUTファイル長


			str = Program.INP_DATA_WRITE(n);
			if (str != "")
			{
				MessageBox.Show("データ入力エラー発生:" + str, "エラー");
				return 1;
			}
			Program.QUEUE q = new Program.QUEUE();//作業用キュー
			Program.リカバリー r = new Program.リカバリー(); ///キュー作成
			r.区分 = 2; //作成
			r.入力_新 = new Program.INP_DATA();
			r.入力_新.copy(n);
			q.al.Add(r);
			//キューに溜める
			Program.Add_SAVE(q); //リカバリー
			Program.Set_町内会データ設定(); //町内会データ設定
			l.rect_画面 = new Program.RECT_L(); //画面の範囲
			return 0;
		}
	}
}
