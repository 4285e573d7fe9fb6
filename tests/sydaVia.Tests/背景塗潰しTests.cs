using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 背景塗潰しTests
    {
        /// <summary>
        /// The background fill job (入力 > 背景塗潰し): with no target ID a click on the map gives the
        /// message; with target IDs and 作成ID, a click inside the area beside the route line (HR)
        /// starts the outline, a click on the shelter's edge (HB) extends it (戻る/進む step through
        /// the outlines), Ctrl+click on its end closes it, and confirming writes an A4 record that is
        /// drawn; 前に戻る removes it again.
        /// </summary>
        [Fact]
        public void 背景塗潰し_外形をたどり塗潰しデータを作成し前に戻るで消える()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                int count = l.al_DATA.Count;
                Program.INP_DATA hr = 記録(l, "HR"), hb = 記録(l, "HB");
                Point 角 = 画面(hr.al_pos[2]);     // the route's end, on the shelter's top edge

                form.背景塗潰しTSMI_Click(null, EventArgs.Empty);
                背景塗潰し f = form.s_form_背景塗潰し;
                Assert.NotNull(f);
                Application.DoEvents();

                List<string> msgs = ダイアログ応答(form);
                業務.クリック(form, new Point(角.X - 20, 角.Y - 80));
                Assert.Equal(new[] { "「塗潰し対象ID」が選択されていません。" }, msgs);

                CheckedListBox clb = 起動.部品<CheckedListBox>(f, "対象IDCLB");
                clb.SetItemChecked(clb.Items.IndexOf("HB：避難場所"), true);
                clb.SetItemChecked(clb.Items.IndexOf("HR：避難経路"), true);
                ComboBox cb = 起動.部品<ComboBox>(f, "作成IDCB");
                cb.SelectedIndex = cb.Items.IndexOf("HB 避難場所");
                Assert.Equal("HB", f.s_作成ID);

                業務.クリック(form, new Point(角.X - 20, 角.Y - 80));
                Assert.Equal(3, f.s_aL_pos.Count);
                業務.クリック(form, new Point(角.X - 50, 角.Y));
                int n = f.s_aL_pos.Count;
                Assert.True(n > 3);
                起動.部品<Button>(f, "戻るB").PerformClick();
                Assert.Equal(3, f.s_aL_pos.Count);
                起動.部品<Button>(f, "進むB").PerformClick();
                Assert.Equal(n, f.s_aL_pos.Count);

                form.Refresh();
                form.s_key_Ctrl = true;
                起動.応答("OK");
                業務.クリック(form, 画面(hb.al_pos[0]));
                Assert.Equal(new[] { "塗潰しデータを登録します。" }, 起動.s_messages);
                Assert.Equal(count + 1, l.al_DATA.Count);
                Program.INP_DATA fill = (Program.INP_DATA)l.al_DATA[count];
                Assert.Equal("HB", fill.data_class);
                Assert.Equal("A4", fill.al_attr[0]);
                Assert.Equal(n + 1, fill.al_pos.Count);     // closed back to its first point
                Assert.Equal(-1, f.s_表示);

                form.Refresh();
                起動.部品<ToolStripLabel>(form, "UNDOL").PerformClick();
                Assert.Equal(count, l.al_DATA.Count);
            }
            finally
            {
                起動.Close();
            }
        }

        /// <summary>
        /// An outline whose two ends rest on one segment of the clicked road closes also when the
        /// walk from its last end toward the click runs back toward the road's start.
        /// </summary>
        [Fact]
        public void 背景塗潰し_両端が同じ線分に接する外形は逆向きにたどっても閉じる()
        {
            sydaVia form = 起動.Start();
            try
            {
                Program.L l = Program.L.GetInstance();
                int count = l.al_DATA.Count;
                Program.ITI 始点 = null;   // start of the horizontal road that begins furthest west
                foreach (Program.DISP_DATA d in l.al_DISP)
                {
                    if (d.data_class != "DK") continue;
                    Program.ITI a = (Program.ITI)d.al_pos[0], b = (Program.ITI)d.al_pos[d.al_pos.Count - 1];
                    if (a.ido == b.ido && a.keido < b.keido && (始点 == null || a.keido < 始点.keido)) 始点 = a;
                }
                form.背景塗潰しTSMI_Click(null, EventArgs.Empty);
                背景塗潰し f = form.s_form_背景塗潰し;
                CheckedListBox clb = 起動.部品<CheckedListBox>(f, "対象IDCLB");
                clb.SetItemChecked(clb.Items.IndexOf("DK(背景)：道路区間"), true);
                ComboBox cb = 起動.部品<ComboBox>(f, "作成IDCB");
                cb.SelectedIndex = cb.Items.IndexOf("HB 避難場所");

                // The working outline as a first click on a line leaves it: a U below the road, drawn
                // from west to east, with the base point inside.
                long x = 始点.keido + 117000, y = 始点.ido;
                f.s_aL_pos.Add(new Program.ITI(x, y));
                f.s_aL_pos.Add(new Program.ITI(x, y - 30000));
                f.s_aL_pos.Add(new Program.ITI(x + 15000, y - 30000));
                f.s_aL_pos.Add(new Program.ITI(x + 15000, y));
                f.s_基点 = new Program.ITI(x + 7500, y - 28000);
                f.s_表示 = 1;
                f.Add_SAVE();
                form.Refresh();

                ダイアログ応答(form);
                起動.応答("OK");
                業務.クリック(form, 画面(new Program.ITI(x + 7500, y)));
                Assert.Equal(new[] { "塗潰しデータを登録します。" }, 起動.s_messages);
                Assert.Equal(count + 1, l.al_DATA.Count);
            }
            finally
            {
                起動.Close();
            }
        }

        static Program.INP_DATA 記録(Program.L l, string id)
        {
            foreach (Program.INP_DATA d in l.al_DATA)
            {
                if (d.data_class == id) return d;
            }
            return null;
        }

        static Point 画面(object iti)
        {
            Point pt = new Point();
            Program.CALC_座標変換(ref pt, (Program.ITI)iti);
            return pt;
        }

        /// <summary>
        /// Closes each ダイアログ (the program's own notice window) as it opens while this start of
        /// the program lasts, keeping its text.
        /// </summary>
        static List<string> ダイアログ応答(sydaVia form)
        {
            List<string> msgs = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                if (sydaVia.Form_sydaVia != form)
                {
                    timer.Stop();
                    return;
                }
                foreach (Form d in Application.OpenForms)
                {
                    if (d is ダイアログ && d.Visible)
                    {
                        msgs.Add(((ダイアログ)d).s_msg);
                        d.Close();
                        return;
                    }
                }
            };
            timer.Start();
            return msgs;
        }
    }
}
