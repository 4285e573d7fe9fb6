using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class 詳細設定 : Form
    {
        public int s_link;
        public データ入力 s_データ入力;
        public データ変更 s_データ変更;
        public テキスト変更 s_テキスト変更;
        public Point s_location;
    }
}
