using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using bricks;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace bricks.Tests
{
    /// <summary>
    /// Runs the program's forms the way it does: a copy of the shipped files in a folder of the
    /// test's own, Form1 started from there, one thread for all the forms, and the message boxes
    /// answered and recorded.
    /// </summary>
    static class App
    {
        static Thread thread;
        static readonly AutoResetEvent wake = new AutoResetEvent(false);
        static Action work;
        static Exception error;
        static readonly ManualResetEvent done = new ManualResetEvent(false);

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public static List<string> Messages = new List<string>();
        /// <summary>The button that the next message boxes are answered with.</summary>
        public static DialogResult Answer = DialogResult.OK;

        /// <summary>Runs a test body on the forms' thread.</summary>
        public static void Run(Action a)
        {
            if (thread == null)
            {
                thread = new Thread(() =>
                {
                    while (true)
                    {
                        wake.WaitOne();
                        try { work(); } catch (Exception e) { error = e; }
                        done.Set();
                    }
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
            error = null;
            done.Reset();
            work = () =>
            {
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
                closer.Interval = 50;
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                try { a(); }
                finally
                {
                    closer.Stop();
                    foreach (Form f in new List<Form>(OpenForms()))
                    {
                        f.Close();
                    }
                    Pump(100);
                }
            };
            wake.Set();
            done.WaitOne();
            if (error != null)
            {
                throw new Exception("in the forms' thread", error);
            }
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        static readonly HashSet<Form> seen = new HashSet<Form>();

        static void CloseMessageBoxes()
        {
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (f.GetType().Name != "MessageBoxForm") continue;
                string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                if (seen.Add(f)) Messages.Add(text);
                foreach (Button b in (Button[])f.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f))
                {
                    if (b != null && b.DialogResult == Answer) { b.PerformClick(); return; }
                }
                f.Close();
            }
        }

        /// <summary>Lets the forms' timers and events run for a while.</summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// A new program folder with the shipped database and theme folders and, in Images/01, a
        /// 400x300 picture of four coloured quarters; the program's registry key is removed.
        /// </summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bricks-" + Guid.NewGuid().ToString("N"));
            string shipped = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(shipped, "mybd.db"), Path.Combine(dir, "mybd.db"));
            for (int i = 1; i <= 7; i++)
            {
                Directory.CreateDirectory(Path.Combine(dir, "Images", i.ToString("00")));
            }
            using (Bitmap b = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.FillRectangle(Brushes.Red, 0, 0, 200, 150);
                g.FillRectangle(Brushes.Green, 200, 0, 200, 150);
                g.FillRectangle(Brushes.Blue, 0, 150, 200, 150);
                g.FillRectangle(Brushes.Yellow, 200, 150, 200, 150);
                b.Save(Path.Combine(dir, "Images", "01", "quarters.png"));
            }
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Draralin\games1", false);
            Messages.Clear();
            Answer = DialogResult.OK;
            return dir;
        }

        /// <summary>Starts the main window from the folder, as the README's command does.</summary>
        public static Form1 Start(string dir)
        {
            Environment.CurrentDirectory = dir;
            Form1 f = new Form1();
            f.Show();
            Pump(300);
            f.sPath = Path.Combine(dir, "mybd.db");
            return f;
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        public static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }

        public static T Child<T>(Form1 f) where T : Form
        {
            foreach (Form c in f.MdiChildren)
            {
                if (c is T && !c.IsDisposed) return (T)c;
            }
            return null;
        }

        /// <summary>Rows of the database through the program's own sqliteclass.</summary>
        public static System.Data.DataRow[] Rows(Form1 f, string sql, params object[] args)
        {
            return new sqliteclass().drExecute(f.sPath, sql, args);
        }

        /// <summary>
        /// Drags a piece with the game's own mouse handlers: pressed, moved so that it lies at
        /// (left, top), released.
        /// </summary>
        public static void Drag(Form game, PictureBox pb, int left, int top)
        {
            Call(game, "pictureBox1_MouseDown", pb, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Call(game, "pictureBox1_MouseMove", pb, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            pb.Left = left;
            pb.Top = top;
            Call(game, "pictureBox1_MouseUp", pb, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }
    }
}
