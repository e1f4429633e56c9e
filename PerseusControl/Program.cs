using System;
using System.Windows.Forms;

namespace PerseusControl
{
    internal static class Program
    {
        /// <summary>
        /// The Perseus Commander: one MainForm, which talks to the Perseus through the server's
        /// Switch driver.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
