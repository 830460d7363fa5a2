using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.ExceptionServices;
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
    }
}
