using System;
using System.Windows.Forms;

namespace WindowsApplication4
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // The first touch of Worlds loads the saved world or, on a first start, asks and
                // downloads it.
                World world = Worlds.currentWorld;
            }
            catch (TypeInitializationException ex) when (ex.InnerException is NoDownloadDataException)
            {
                return;
            }
            Application.Run(new frmMain());
        }
    }
}
