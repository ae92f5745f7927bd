using System;
using System.Windows.Forms;
using log4net.Config;

namespace DRHX_PC_Tool
{
    internal static class Program
    {
        /// <summary>
        /// Configures log4net from the app config and runs the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
