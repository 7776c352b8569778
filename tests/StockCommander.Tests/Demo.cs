using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using StockCommander;
using Xunit;

namespace StockCommander.Tests
{
    /// <summary>
    /// Test setting: the demo database reset, the program's HTTP pointed at the stand-in server on
    /// this machine, the Belgian-French culture and the data folders of the program.
    /// </summary>
    public static class Demo
    {
        static Demo()
        {
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:8088");
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("fr-BE");
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
            Directory.SetCurrentDirectory(Application.StartupPath);
            foreach (string d in new[] { "cfg", "xls", "csv", "pdf", "save" })
                Directory.CreateDirectory(Path.Combine("data", d));
            // The local password files, as the program leaves them after its first start.
            File.WriteAllText(Path.Combine("data", "cfg", "pwd.key"), "827ccb0eea8a706c4c34a16891f84e7b\r\n");
            File.WriteAllText(Path.Combine("data", "cfg", "pwdcfg.key"), "827ccb0eea8a706c4c34a16891f84e7b\r\n");
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "StockCommander.slnx"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        /// <summary>Recreates the demo database.</summary>
        public static void Reset()
        {
            Process p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "stubs/server/setup-db.sh")) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        public static string Sql(string query)
        {
            return SQLQuery.FnExecSelectQuery(query);
        }

        public static string[] Files(string folder, string pattern)
        {
            return Directory.GetFiles(Path.Combine(Application.StartupPath, "data", folder), pattern);
        }

        public static void Clear(string folder)
        {
            foreach (string f in Files(folder, "*")) File.Delete(f);
        }
    }

    /// <summary>
    /// Runs the windows on one thread with a message loop, and answers their dialogs: each open
    /// modal window is handed to the next answer in the queue.
    /// </summary>
    public static class Ui
    {
        static Control invoker;
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static readonly HashSet<Form> handled = new HashSet<Form>();
        public static readonly List<string> Messages = new List<string>();
        static Exception replyError;

        /// <summary>Starts the window thread once; not in a static constructor, which the thread itself needs.</summary>
        static void Launch()
        {
            if (invoker != null) return;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread t = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-BE");
                invoker = new Control();
                IntPtr h = invoker.Handle;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
        }

        /// <summary>Runs the action on the window thread; the queued answers reply to its dialogs.</summary>
        public static void Run(Action action, params Action<Form>[] replies)
        {
            Exception error = null;
            lock (Messages) Launch();
            lock (answers)
            {
                answers.Clear();
                Messages.Clear();
                foreach (Action<Form> r in replies) answers.Enqueue(r);
            }
            invoker.Invoke((MethodInvoker)(() => { try { action(); } catch (Exception ex) { error = ex; } }));
            error = error ?? replyError;
            replyError = null;
            if (error != null) throw new Exception("Erreur dans la fenêtre", error);
            Assert.Empty(answers);
        }

        static void Answer()
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
            if (dialog == null) return;
            handled.Add(dialog);
            Action<Form> reply;
            lock (answers)
            {
                if (answers.Count == 0) { dialog.Close(); return; }
                reply = answers.Dequeue();
            }
            if (dialog.GetType().Name == "MessageBoxForm")
            {
                var field = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Messages.Add(field == null ? dialog.Text : (string)field.GetValue(dialog));
            }
            // Replied to outside the timer's tick, so that the dialogs which the reply opens are
            // answered too.
            invoker.BeginInvoke((MethodInvoker)(() => { try { reply(dialog); } catch (Exception ex) { replyError = ex; } handled.Remove(dialog); }));
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>Clicks the button of the dialog that carries one of these texts.</summary>
        public static Action<Form> Click(params string[] texts)
        {
            return f => All(f).OfType<Button>().First(b => texts.Contains(b.Text.Replace("&", ""))).PerformClick();
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control g in All(child)) yield return g;
            }
        }

        /// <summary>Presses Enter in a field, as the keyboard would.</summary>
        public static void Enter(Control c)
        {
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { new KeyPressEventArgs('\r') });
        }

        public static readonly Action<Form> Yes = Click("Oui", "Yes");
        public static readonly Action<Form> Ok = Click("OK");

        /// <summary>Types the password in the Password window and validates it.</summary>
        public static Action<Form> Password(string pwd)
        {
            return f =>
            {
                Find<TextBox>(f, "TXTBPWD").Text = pwd;
                Click("OK")(f);
            };
        }

        /// <summary>Starts the program's main window with the demo login password.</summary>
        public static MainWindow Start()
        {
            MainWindow mw = null;
            Run(() => { mw = new MainWindow(); mw.Show(); }, Password("demo"));
            return mw;
        }

        public static void Close(MainWindow mw)
        {
            Run(() => mw.Close());
        }
    }
}
