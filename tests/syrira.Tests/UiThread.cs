using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace syrira.Tests
{
    /// <summary>
    /// Every form and timer lives on one thread, as in the program; tests hand their bodies to it.
    /// </summary>
    static class UiThread
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static Exception threadError;

        static UiThread()
        {
            Thread thread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => { if (threadError == null) threadError = e.Exception; };
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    threadError = null;
                    try { body(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                    // An exception in an event handler goes to Application.ThreadException, as in the program.
                    if (error == null) error = threadError;
                });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs the message loop until the condition holds; fails after the timeout.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not reached");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void PumpFor(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// A fresh working directory holding the given config.xml, where XmlConfig looks first.
        /// </summary>
        public static string NewConfigDirectory(string sections = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), "syrira-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "config.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><Config>" + sections + "</Config>");
            Environment.CurrentDirectory = dir;
            return dir;
        }
    
        private static Mini bar;
        private static MiniRender barRender;

        /// <summary>
        /// The bar as the program starts it (desktop player mode), shown and in its Normal state,
        /// connected to the simulated player; made again when another test's bar took over the
        /// shared Program fields. The working directory and Program.config are fresh each call.
        /// </summary>
        public static Mini ConnectedBar(string sections = "")
        {
            if (bar == null || bar.IsDisposed || Program.render != barRender)
            {
                NewConfigDirectory("<Common><ClientType>1</ClientType></Common>");
                bar = new Mini();
                bar.Show();
                PumpUntil(() => bar.State == Mini.States.Normal);
                barRender = Program.render;
            }
            if (!Program.commander.IsConnect)
                bar.OpenYgDesk();
            PumpUntil(() => Program.commander.IsConnect && Program.commander.SongInfo != "");
            NewConfigDirectory(sections);
            Program.config = new Config(bar);
            return bar;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Calls a control's protected On... method, which raises the event its handlers hear.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// A left click on the bar: the pointer moves there, presses and lets go.
        /// </summary>
        public static void ClickBar(Mini mini, int x, int y)
        {
            Raise(mini, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            Raise(mini, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Raise(mini, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Answers every message box that opens while the action runs with the button of the
        /// given text, and returns their texts.
        /// </summary>
        public static List<string> AnswerMessageBoxes(string button, Action action)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (form.GetType().Name != "MessageBoxForm") continue;
                    seen.Add(Field<string>(form, "msgbox_text"));
                    foreach (Control control in form.Controls)
                        if (control is Button && control.Text == button) ((Button)control).PerformClick();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }
    }
}
