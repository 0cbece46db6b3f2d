/*
 * The start: makes the data folder and its proc folder, loads the SQLite file and the registry
 * settings, opens the main window and checks the licence, which enables the window's buttons
 * only when it succeeds.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PribeLix
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Setup();
            Globals.mainform = new Form1();
            Globals.GetLicense();
            Application.Run(Globals.mainform);
        }

        public static void Setup()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PribeLix\proc");
            Globals.datamanager = new DataManager();
            Globals.datamanager.LoadDB();
            Globals.LoadConfiguration();
        }
    }
}
