using System;
using System.Windows.Forms;

using GDRomExplorer.Forms;

using log4net.Config;

namespace GDRomExplorer
{
    static class Program
    {
        /// <summary>
        /// Logs to the console, then runs the main window; an image path given as the first argument is opened at start.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            BasicConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormMain formMain = new FormMain();
            if(args.Length > 0)
                formMain.Shown += delegate { formMain.OpenImage(args[0]); };
            Application.Run(formMain);
        }
    }
}
