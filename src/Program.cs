using System;
using System.Windows.Forms;

namespace WatchMe
{
    public static class Program
    {
        /// <summary>
        /// The one main form; the web service forwards every call to it.
        /// </summary>
        public static MainForm main;

        /// <summary>
        /// Switches: /wcf hosts the web service (Pro), /basichttp makes it use BasicHttpBinding,
        /// /debug shows errors and keeps the service log.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            bool wcfMode = false;
            bool wcfBasicBinding = false;
            bool debugMode = false;

            foreach (string arg in args)
            {
                switch (arg.ToLower())
                {
                    case "/wcf":
                        wcfMode = true;
                        break;
                    case "/basichttp":
                        wcfBasicBinding = true;
                        break;
                    case "/debug":
                        debugMode = true;
                        break;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Lets the abort thrown during set-up reach the catch below instead of the
            // unhandled-exception dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

            main = new MainForm(wcfMode, wcfBasicBinding);
            main.DebugMode = debugMode;

            try
            {
                Application.Run(main);
            }
            catch (ConstructorAbortedException)
            {
                // Set-up has already told the user why; end quietly.
            }
        }
    }
}
