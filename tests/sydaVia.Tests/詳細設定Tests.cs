using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 詳細設定Tests
    {
        /// <summary>
        /// The detail job: a text entered with データ入力 gets a colour, a rotation and a size row
        /// in 詳細設定 (a row under scale 10 is refused) and is drawn blue and at an angle, also
        /// after a restart; 解除 in テキスト変更 draws it with its ID's settings again.
        /// </summary>
        [Fact]
        public void 詳細設定_色と回転で描かれ解除でIDの設定に戻る()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                form.データ入力ToolStripMenuItem_Click(null, EventArgs.Empty);
                データ入力 f = form.s_form_データ入力;
                ListBox id = 起動.部品<ListBox>(f, "ID");
                for (int i = 0; i < id.Items.Count; i++)
                {
                    if (id.Items[i].ToString().Contains("MJ")) id.SelectedIndex = i;
                }
                // The base point: a click on an empty part of the map.
                業務.クリック(form, 基点);
                起動.部品<TextBox>(f, "テキストTB").Text = "見本テキスト";
                起動.部品<Button>(f, "テキスト確定").PerformClick();
                int 拒否後の行数 = -1;
                起動.操作<詳細設定>(delegate (詳細設定 d)
                {
                    // The colour as the colour dialog's OK sets it.
                    d.s_det.red = 255;
                    d.s_det.green = 0;
                    d.s_det.blue = 255;
                    起動.部品<NumericUpDown>(d, "回転UD").Value = 30;
                    起動.部品<TextBox>(d, "上限縮尺TB").Text = "5";
                    起動.部品<TextBox>(d, "サイズTB").Text = "12";
                    起動.応答("OK");
                    起動.部品<Button>(d, "追加B").PerformClick();
                    拒否後の行数 = 起動.部品<ListBox>(d, "サイズ変換設定LB").Items.Count;
                    起動.部品<TextBox>(d, "上限縮尺TB").Text = "5000";
                    起動.部品<Button>(d, "追加B").PerformClick();
                    起動.部品<Button>(d, "確定B").PerformClick();
                });
                起動.部品<Button>(f, "詳細設定B").PerformClick();
                Assert.Equal(0, 拒否後の行数);
                Assert.Equal(new[] { "上限縮尺が10未満です。" }, 起動.s_messages.ToArray());
                起動.部品<Button>(f, "登録").PerformClick();

                form = 起動.再起動();
                Program.INP_DATA inp = (Program.INP_DATA)l.al_DATA[l.al_DATA.Count - 1];
                Assert.Equal(30, inp.det.RotateTransform);
                Assert.Equal(5000, ((Program.QUEUE)inp.サイズ.al[0]).INT[0]);
                Rectangle r = 描画範囲(form, c => c.B > 200 && c.R > 200 && c.G < 80);
                Assert.True(r.Height > r.Width * 0.4, "magenta and at an angle: " + r);

                form.業務テキスト変更TSMI_Click(null, EventArgs.Empty);
                Point[] 範囲 = inp.文字範囲;
                業務.クリック(form, new Point((範囲[0].X + 範囲[2].X) / 2, (範囲[0].Y + 範囲[2].Y) / 2));
                起動.操作<詳細設定>(delegate (詳細設定 d)
                {
                    起動.部品<Button>(d, "解除B").PerformClick();
                });
                起動.部品<Button>(form.s_form_テキスト変更, "詳細設定B").PerformClick();
                起動.部品<Button>(form.s_form_テキスト変更, "テキスト変更B").PerformClick();
                form = 起動.再起動();
                Assert.Equal(-1, ((Program.INP_DATA)l.al_DATA[l.al_DATA.Count - 1]).det.alpha);
                Assert.Equal(Rectangle.Empty, 描画範囲(form, c => c.B > 200 && c.R > 200 && c.G < 80));
                // Drawn in the colour of its ID (MJ: blue), level.
                r = 描画範囲(form, c => c.B > 200 && c.R < 80 && c.G < 80);
                Assert.True(r.Height < r.Width * 0.4, "blue and level: " + r);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>An empty part of the sample map, where the text is placed.</summary>
        static readonly Point 基点 = new Point(200, 150);

        /// <summary>The box of the map pixels of a colour, as the main window draws them.</summary>
        static Rectangle 描画範囲(sydaVia form, Predicate<Color> 色)
        {
            PictureBox pb = 起動.部品<PictureBox>(form, "画面PB");
            int x0 = int.MaxValue, y0 = int.MaxValue, x1 = -1, y1 = -1;
            using (Bitmap b = new Bitmap(pb.Width, pb.Height))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(pb.BackColor);
                    form.Draw(g);
                }
                // Only near the text's base point: the sample draws other texts elsewhere.
                for (int y = Math.Max(0, 基点.Y - 80); y < Math.Min(b.Height, 基点.Y + 80); y++)
                {
                    for (int x = Math.Max(0, 基点.X - 80); x < Math.Min(b.Width, 基点.X + 120); x++)
                    {
                        if (色(b.GetPixel(x, y)))
                        {
                            x0 = Math.Min(x0, x); y0 = Math.Min(y0, y);
                            x1 = Math.Max(x1, x); y1 = Math.Max(y1, y);
                        }
                    }
                }
            }
            if (x1 == -1)
            {
                return Rectangle.Empty;
            }
            return Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
        }
    }
}
