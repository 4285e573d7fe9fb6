/*
 * Shows one record's mutual-aid details, read-only, in a window that stays on top. The Load
 * handler finds the record in Program.L's shared data list by s_データ番号 and fills the title and
 * boxes from its al_name entries, turning numeric codes into names through Program.L's lookup
 * lists. Callers set s_データ番号 and s_location before the form loads. Closing clears the record's
 * form reference, and Resize keeps the window no smaller than its loaded size.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace sydaVia
{
	public partial class 助け合いマップ照会 : Form
	{
		/// <summary>
		/// Starts at -1; Load passes it to Get_入力データ位置_by_データ番号 to find the record's index in
		/// al_DATA.
		/// </summary>
		public int s_データ番号;

		/// <summary>
		/// Set in Load from the designer size and used by Resize as the lower bound.
		/// </summary>
		public int sc_Width_Min;
		public int sc_Height_Min;
		/// <summary>
		/// Set in Load to the instance that loaded most recently.
		/// </summary>
		static public 助け合いマップ照会 s_Form_助け合いマップ照会;
		public Point s_location;
		/// <summary>
		/// The record shown, kept so that FormClosed can clear its form reference.
		/// </summary>
		public Program.INP_DATA s_old;

		public 助け合いマップ照会()
		{
			InitializeComponent();

			s_データ番号 = -1;
		}

		private void 助け合いマップ照会_Load(object sender, EventArgs e)
		{
			try
			{
				/////////////////////////////////////////////////////////////////
				//パラメータ
				/////////////////////////////////////////////////////////////////
				Program.L l = Program.L.GetInstance();

				l.s_助け合いマップ照会 = this.Size;
				s_Form_助け合いマップ照会 = this;

				// 常に最前面に表示
				this.TopMost = true;

				// このフォームの最小サイズ取得
				this.sc_Width_Min = this.Width;
				this.sc_Height_Min = this.Height;

				// このフォームの位置を設定
				this.Location = this.s_location;

				// 上へのはみだし禁止
				if (this.Location.Y < (SystemInformation.FrameBorderSize.Height) + (SystemInformation.CaptionHeight) + (l.s_size_メニューTS.Height) )
					this.Location = new Point(this.Location.X, (SystemInformation.FrameBorderSize.Height) + (SystemInformation.CaptionHeight) + (l.s_size_メニューTS.Height) );

				int wa;
				float dou;
				string str;
				ArrayList al = new ArrayList();
				/////////////////////////////////////////////////////////////////
				//初期化
				/////////////////////////////////////////////////////////////////
				int i = Program.Get_入力データ位置_by_データ番号(s_データ番号);
				s_old = (Program.INP_DATA)l.al_DATA[i];

				// データ区分とその名称をタイトルにする
				str = s_old.data_class;
				// With no matching ID the title is data_class alone; with a match it is
				// data_class, "：" and MEISYO.
				foreach (Program.INP_MANAGE x in l.al_ID)
				{
					if (s_old.data_class == x.ID)
					{
						str += "：" + x.MEISYO;
						break;
					}
				}
				this.Text = str;

				// al_name slots: 0 name, 1 address, 2 sex, 3 phone, 4 mobile, 5 to 8 single codes,
				// 9 a list of support codes.
				住所TB.Text = ((Program.TEXT)s_old.al_name[1]).VALUE;

				str = ((Program.TEXT)s_old.al_name[0]).VALUE;
				Program.Omit_改行空白(ref str);
				氏名TB.Text = str;

				if ( l.b_和歴入力)
					生年月日TB.Text = s_old.T2.和歴2;
				else
					生年月日TB.Text = s_old.T2.MOJI2;

				// 年齢計算
				dou = Program.満年齢計算(s_old.T2, s_old.T4);

				// When T2.BYO is 0 the age label is left blank.
				if (s_old.T2.BYO != 0)
					年齢L.Text = "満" + Convert.ToString(dou) + "歳";
				else
					年齢L.Text = "";

				wa = Convert.ToInt32(((Program.TEXT)s_old.al_name[2]).VALUE);
				// Any code other than 0 or 1 leaves the designer text "性別" in place.
				switch (wa)
				{
				case 0:
					性別L.Text = "男性";
					break;
				case 1:
					性別L.Text = "女性";
					break;
				}

				wa = Convert.ToInt32(((Program.TEXT)s_old.al_name[5]).VALUE);
				// Blanked first, so a code with no match in the list shows an empty box.
				世帯状況TB.Text = "";
				foreach (Program.世帯状況 x in l.al_世帯状況)
				{
					if (x.区分 == wa)
					{
						世帯状況TB.Text = x.世帯状況名;
						break;
					}
				}

				wa = Convert.ToInt32(((Program.TEXT)s_old.al_name[6]).VALUE);
				歩行程度TB.Text = "";
				foreach (Program.歩行程度 x in l.al_歩行程度)
				{
					if (x.区分 == wa)
					{
						歩行程度TB.Text = x.歩行程度名;
						break;
					}
				}

				wa = Convert.ToInt32(((Program.TEXT)s_old.al_name[7]).VALUE);
				健康状態TB.Text = "";
				foreach (Program.健康状態 x in l.al_健康状態)
				{
					if (x.区分 == wa)
					{
						健康状態TB.Text = x.健康状態名;
						break;
					}
				}

				wa = Convert.ToInt32(((Program.TEXT)s_old.al_name[8]).VALUE);
				介護認定TB.Text = "";
				foreach (Program.介護認定 x in l.al_介護認定)
				{
					if (x.区分 == wa)
					{
						介護認定TB.Text = x.介護認定名;
						break;
					}
				}

				必要支援事項TB.Text = "";
				str =  ((Program.TEXT)s_old.al_name[9]).VALUE;
				// Sep_Int_to_Array fills al from the string. Each code is looked up, and the names
				// are joined with full-width spaces in the order of al. Unknown codes are skipped.
				Program.Sep_Int_to_Array(str, al);
				//必要支援事項名取得
				foreach (int j in al)
				{
					foreach (Program.必要支援事項 x in l.al_必要支援事項)
					{
						if (j == x.区分)
						{
							//後ろに追加
							if (必要支援事項TB.Text != "" )
								必要支援事項TB.Text += "　" + x.必要支援事項名;
							else
								必要支援事項TB.Text = x.必要支援事項名;
							break;
						}
					}
				}

				電話番号TB.Text = ((Program.TEXT)s_old.al_name[3]).VALUE;
				携帯番号TB.Text = ((Program.TEXT)s_old.al_name[4]).VALUE;

			}
			// 例外
			catch (Exception ex)
			{
				// An exception, such as a non-numeric code in Convert.ToInt32, stops filling;
				// boxes already set keep their values.
				MessageBox.Show("例外が発生しました。" + "例外の発生源：" + ex.StackTrace + "\n" + "例外の内容：" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void 助け合いマップ照会_FormClosed(object sender, FormClosedEventArgs e)
		{
			s_old.form_助け合いマップ照会 = null;
		}

		private void 助け合いマップ照会_Resize(object sender, EventArgs e)//フォームを最小サイズより小さくできなくする処理
		{
			if (this.Width < this.sc_Width_Min)
				this.Width = this.sc_Width_Min;
			if (this.Height < this.sc_Height_Min)
				this.Height = this.sc_Height_Min;
		}
	}
}
