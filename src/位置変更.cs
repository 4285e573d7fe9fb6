using System;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class 位置変更 : Form
    {
        public bool s_入力;
        public int s_pos = -1;
    }
}
