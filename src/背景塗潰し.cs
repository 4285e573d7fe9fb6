using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class 背景塗潰し : Form
    {
        public int s_表示 = -1;
        public ArrayList s_aL_pos = new ArrayList();
        public ArrayList s_aL_pos2 = new ArrayList();
        public Point[] s_apt = new Point[0];
        public Program.ITI s_基点 = new Program.ITI();
        public ArrayList s_対象ID = new ArrayList();
        public string s_作成ID = "";
        public bool s_外枠付き;
        public string s_外枠ID = "";
        public bool s_閉面;
        public bool s_背景データ;
        public bool s_入力データ;
        public ArrayList s_al_SAVE = new ArrayList();
        public int s_SAVE_pos = -1;
        public int s_SAVE_f_e;
        public void Add_SAVE()
        {
        }
    }
}
