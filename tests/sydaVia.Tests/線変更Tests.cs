using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sydaVia.Tests
{
    public class 線変更Tests
    {
        /// <summary>
        /// The line change job: a click on the evacuation route (input HR 2) picks it and a drag
        /// of its corner moves that point; a click on the road DK 1 picks it, a double-click on
        /// the road adds a point and a drag moves the new point; 変更 registers each, and after a
        /// restart the data file holds both lines as changed.
        /// </summary>
        [Fact]
        public void 線変更_頂点のドラッグとダブルクリックの点追加を登録する()
        {
            sydaVia form = 起動.Start();
            try
            {
                form.業務線変更_Click(null, EventArgs.Empty);
                線変更 f = form.s_form_線変更;
                Point a = 編集.画面((Program.ITI)編集.入力(2).al_pos[0]);
                Point b = 編集.画面((Program.ITI)編集.入力(2).al_pos[1]);

                // The click's paint shows the line's points (s_apt), where a drag can grab one.
                業務.クリック(form, new Point((a.X + b.X) / 2, a.Y));
                Assert.True(f.s_入力);
                Assert.Equal(Program.Get_入力データ位置_by_データ番号(2), f.s_pos);
                編集.ドラッグ(form, b, new Point(b.X, b.Y - 30), Keys.None);
                起動.部品<Button>(f, "変更").PerformClick();
                Application.DoEvents();   // the window's paint ends the change (s_modify)
                Assert.Equal(-1, f.s_pos);
                long ido = ((Program.ITI)編集.入力(2).al_pos[1]).ido;
                Assert.True(ido > ((Program.ITI)編集.入力(2).al_pos[2]).ido + 30);

                Point c = new Point(a.X - 200, 編集.画面((Program.ITI)編集.背景(1).al_pos[0]).Y);
                業務.クリック(form, c);
                Assert.False(f.s_入力);
                Assert.Equal(Program.Get_背景データ位置_by_データ番号(1), f.s_pos);
                // A double-click: press, release, press, double-click, release.
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 2, c.X, c.Y, 0);
                業務.クリック(form, c);
                業務.呼ぶ(form, "画面PB_MouseDown", e);
                業務.呼ぶ(form, "画面PB_MouseDoubleClick", e);
                業務.呼ぶ(form, "画面PB_MouseUp", e);
                Assert.Equal(3, f.s_al.Count);
                Application.DoEvents();
                編集.ドラッグ(form, c, new Point(c.X, c.Y + 30), Keys.None);
                起動.部品<Button>(f, "変更").PerformClick();
                Assert.Equal(3, 編集.背景(1).al_pos.Count);

                form = 起動.再起動();
                Assert.Equal(ido, ((Program.ITI)編集.入力(2).al_pos[1]).ido);
                Assert.Equal(3, 編集.背景(1).al_pos.Count);
                Assert.Equal(c.Y + 30, 編集.画面((Program.ITI)編集.背景(1).al_pos[1]).Y);
            }
            finally
            {
                起動.Close();
            }
        }
    }
}
