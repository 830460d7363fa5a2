/*
 * Starts the Windows Forms application with visual styles and runs a Mini form as the main window,
 * while holding shared static slots for the application's main objects.
 */
using System;
using System.Windows.Forms;

namespace syrira
{
    static class Program
    {
        /// <summary>
        /// True once ygDesk is assigned; every static field here starts as null.
        /// </summary>
        public static bool IsYgDeskRun
        {
            get { return ygDesk != null; }
        }
        public static Config config = null;
        public static YgCommander commander = null;
        public static YgDesk ygDesk = null;
        public static MiniRender render = null;
        public static Hotkey hotkey = null;
        public static Statistics statis = null;
        /// <summary>
        /// the main entry of the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Mini());
        }
    }
}
