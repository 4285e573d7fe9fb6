using System;
using System.Windows.Forms;

namespace sydaVia
{
    public partial class 移動 : Form
    {
    }
}
