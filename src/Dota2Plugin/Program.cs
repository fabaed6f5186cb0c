using System;
using System.Windows.Forms;

namespace Dota2Plugin
{
    internal static class Program
    {
        /// <summary>
        /// Starts the main form. The form lives in the tray, so it is created first and the message
        /// loop runs until ExitApplication ends it.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Dota2Plugin());
        }
    }
}
