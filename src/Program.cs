using System;
using System.Windows.Forms;

namespace Basic.MySQLManageClient
{
    static class Program
    {
        /// <summary>
        /// The settings are read before the main window opens, since every form reads them.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            PubClass.GetConfig();
            Application.Run(new MainForm());
        }
    }
}
