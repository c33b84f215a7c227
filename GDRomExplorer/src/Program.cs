using System;
using System.Windows.Forms;

using GDRomExplorer.Forms;

namespace GDRomExplorer
{
    static class Program
    {
        /// <summary>
        /// Runs the main window; an image path given as the first argument is opened at start.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormMain formMain = new FormMain();
            if(args.Length > 0)
                formMain.Shown += delegate { formMain.OpenImage(args[0]); };
            Application.Run(formMain);
        }
    }
}
