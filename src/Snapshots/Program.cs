using System;
using System.IO;
using System.Windows.Forms;

namespace Snapshots
{
    static class Program
    {
        /// <summary>
        /// The settings file is the first argument, else Snapshots.xml beside the program.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string settingsFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Snapshots.xml");
            Application.Run(new MainForm(settingsFile));
        }
    }
}
