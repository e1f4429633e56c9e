using System;
using System.Windows.Forms;

namespace SetupPerseusGUI
{
    internal static class Program
    {
        /// <summary>
        /// The Perseus setup window, started by the Switch driver's SetupDialog.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SetupForm());
        }
    }
}
