/*
 * Starts the Windows Forms application: it prints the working-directory setting's length, then
 * runs FormMain until that window closes.
 */
using System;
using System.Windows.Forms;

namespace Genius
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Console.WriteLine(Properties.Settings.Default.working_dir.Length);
            Application.EnableVisualStyles();
            // Must run before the first window is created, which is why it comes before Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }

}
