using System;
using System.Windows.Forms;

namespace melneBex
{
    internal static class Program
    {
        /// <summary>Opens the main window on the Notes databases named on the command line.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new melneBex(args));
        }
    }
}
