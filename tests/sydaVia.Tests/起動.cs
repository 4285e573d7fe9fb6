using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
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
        /// Copies the sample data and runs the start as Program.Main does: GET_MENU, the project
        /// menu when start.txt lists projects, INITIAL. Only the INI named is kept (all when
        /// null); start.txt keeps its project lines only when projects is set.
        /// st_ERR holds what stopped it.
        /// </summary>
        public static Program.L Initial(string ini = "sample.ini", bool projects = false)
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
            string start = Path.Combine(s_folder, "files", "start.txt");
            if (!projects) File.WriteAllLines(start, Array.FindAll(File.ReadAllLines(start), s => s.StartsWith("PASSWORD=")));
            // The program's folder (Application.StartupPath, taken from the runtime's program
            // path) is the copy, so GET_MENU finds its start.txt and CHANGE.dat is read there.
            string[] args = Environment.GetCommandLineArgs();
            args[0] = Path.Combine(s_folder, "sydaVia.exe");
            mono_runtime_set_main_args(args.Length, args);
            // run.sh starts the program in its exe folder, beside the native stand-in that the
            // dllmaps name (./libsydavia_native.so): the INI's DIRECTORY (files/doc) is taken
            // from there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libsydavia_native.so"), Path.Combine(s_folder, "libsydavia_native.so"));
            Directory.SetCurrentDirectory(s_folder);
            Program.L l = Program.L.GetInstance();
            l.b_stop = false;
            l.st_ERR = "";
            l.al_PW.Clear();
            l.st_INITIAL_FILE = "";
            l.s_メニュー = new Program.メニュー();
            // Program.Main: the INI folder under the exe folder, in lower case.
            l.s017 = (Application.StartupPath + @"\Files\INI_FILE").ToLower();
            l.i_翌年 = DateTime.Now.Year + 1;
            Program.GET_MENU();
            if (l.st_ERR != "") return l;
            if (l.al_スタートメニュー.Count > 0)
            {
                Program.メニュー選択();
                if (l.i_スタートメニュー == -1) return l;
            }
            Program.INITIAL();
            return l;
        }

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>Starts the program and shows the main window after its first paint.</summary>
        public static sydaVia Start(string ini = "sample.ini", bool projects = false)
        {
            Program.L l = Initial(ini, projects);
            Assert.True(l.st_ERR == "", l.st_ERR);
            Assert.False(l.b_stop);
            return 表示();
        }

        /// <summary>
        /// Starts the program again on the data the last start left behind (a restart: the data
        /// file keeps what was registered). The message boxes of the start are answered with the
        /// buttons named, as 応答 does.
        /// </summary>
        public static sydaVia 再起動(params string[] buttons)
        {
            Close();
            応答(buttons);
            Program.L l = Program.L.GetInstance();
            l.b_stop = false;
            l.st_ERR = "";
            Program.INITIAL();
            Assert.True(l.st_ERR == "", l.st_ERR);
            return 表示();
        }

        /// <summary>Shows the main window after its first paint.</summary>
        static sydaVia 表示()
        {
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
            // 画面クリア, as the program's exit does: the next start rebuilds its display order.
            Program.L.GetInstance().rect_画面 = new Program.RECT_L();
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

        /// <summary>
        /// Runs the action on the next form of type T once it shows (a dialog the program waits
        /// on). The timer is returned so that a guard that was not needed can be stopped.
        /// </summary>
        public static Timer 操作<T>(Action<T> action) where T : Form
        {
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in ToList(Application.OpenForms))
                {
                    if (!(f is T) || !f.Visible) continue;
                    t.Stop();
                    action((T)f);
                    return;
                }
            };
            t.Start();
            return t;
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
