using System;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class 背景データ表示条件設定 : Form
    {
        public static 背景データ表示条件設定 s_Form_都市別データ表示条件設定;
    }
}
