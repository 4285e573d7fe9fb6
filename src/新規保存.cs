using System;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class 新規保存 : Form
    {
        public int s_proc;
    }
}
