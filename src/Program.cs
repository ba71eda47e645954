using System;
using System.Windows.Forms;

namespace LunarReport
{
    static class Program
    {
        /// <summary>
        /// Starts the Observations editor, and keeps the user's settings when it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            LunarObservations.AppPath = Application.StartupPath;
            Application.Run(new ObservationsEditor());
            Properties.Settings.Default.Save();
        }
    }
}
