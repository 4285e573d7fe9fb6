using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in one static instance (Program.L): the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sydaVia.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does (GET_MENU, INITIAL, the main form's Load and first
    /// paint) on a fresh copy of the shipped sample data (src/files), in a lower-case folder.
    /// </summary>
    static class 起動
    {
        /// <summary>The copy of the sample data: the exe folder as the program sees it.</summary>
        public static string s_folder;
        /// <summary>The texts of the message boxes answered by 応答, in order.</summary>
        public static List<string> s_messages = new List<string>();
        static Queue<string> s_answers = new Queue<string>();
        static Timer s_timer;

        /// <summary>
        /// Copies the sample data, keeping only the INI named (all INIs when null), and runs the
        /// start up to INITIAL. st_ERR holds what stopped it.
        /// </summary>
        public static Program.L Initial(string ini = "sample.ini")
        {
            Close();
            s_folder = Path.Combine(Path.GetTempPath(), "sydavia-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample"), s_folder);
            if (ini != null)
            {
                foreach (string f in Directory.GetFiles(Path.Combine(s_folder, "files", "ini_file"), "*.ini", SearchOption.AllDirectories))
                {
                    if (Path.GetFileName(f) != ini) File.Delete(f);
                }
            }
            Program.L l = Program.L.GetInstance();
            l.b_stop = false;
            l.st_ERR = "";
            // Program.Main: the INI folder under the exe folder, in lower case.
            l.s017 = (s_folder + @"\Files\INI_FILE").ToLower();
            l.i_翌年 = DateTime.Now.Year + 1;
            // As the program's own re-starts do (e.g. ファイルTSCB): the map window of the last
            // drawing is forgotten, so the first paint builds the display list anew.
            l.rect_画面 = new Program.RECT_L();
            Program.GET_MENU();
            // GET_MENU reads start.txt beside the exe, which is the test host here: its
            // PASSWORD= line (the sample data file has no password) is taken from the copy.
            foreach (string line in File.ReadAllLines(Path.Combine(s_folder, "files", "start.txt")))
            {
                if (line.StartsWith("PASSWORD=")) l.al_PW.Add(line.Substring(9));
            }
            Program.INITIAL();
            return l;
        }

        /// <summary>Starts the program and shows the main window after its first paint.</summary>
        public static sydaVia Start(string ini = "sample.ini")
        {
            Program.L l = Initial(ini);
            Assert.True(l.st_ERR == "", l.st_ERR);
            Assert.False(l.b_stop);
            sydaVia form = new sydaVia();
            form.Show();
            Application.DoEvents();
            form.Refresh();
            Application.DoEvents();
            return form;
        }

        /// <summary>Ends the program without its exit questions (b_stop), as its own error paths do.</summary>
        public static void Close()
        {
            if (sydaVia.Form_sydaVia != null && !sydaVia.Form_sydaVia.IsDisposed)
            {
                Program.L.GetInstance().b_stop = true;
                foreach (Form f in new List<Form>(Application.OpenForms.Count > 0 ? ToList(Application.OpenForms) : new List<Form>()))
                {
                    if (f != sydaVia.Form_sydaVia) f.Close();
                }
                sydaVia.Form_sydaVia.Close();
                sydaVia.Form_sydaVia.Dispose();
                Application.DoEvents();
            }
            sydaVia.Form_sydaVia = null;
            s_messages.Clear();
            s_answers.Clear();
        }

        /// <summary>
        /// Answers the next message boxes, in order, with the buttons named ("OK", "Cancel",
        /// "Yes", "No"); their texts are kept in s_messages.
        /// </summary>
        public static void 応答(params string[] buttons)
        {
            foreach (string b in buttons) s_answers.Enqueue(b);
            if (s_timer == null)
            {
                s_timer = new Timer();
                s_timer.Interval = 50;
                s_timer.Tick += delegate
                {
                    foreach (Form f in ToList(Application.OpenForms))
                    {
                        if (f.GetType().Name != "MessageBoxForm" || !f.Visible || s_answers.Count == 0) continue;
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        s_messages.Add(fi == null ? f.Text : (string)fi.GetValue(f));
                        string answer = s_answers.Dequeue();
                        foreach (Control c in f.Controls)
                        {
                            if (c is Button && c.Text.Replace("&", "") == answer) ((Button)c).PerformClick();
                        }
                    }
                };
            }
            s_timer.Start();
        }

        /// <summary>A private member of a form (its designer controls), by name.</summary>
        public static T 部品<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        static List<Form> ToList(FormCollection forms)
        {
            List<Form> list = new List<Form>();
            foreach (Form f in forms) list.Add(f);
            return list;
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }
}
