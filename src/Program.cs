using System;
using System.Windows.Forms;

namespace RotatingImages
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // The splash runs on its own thread before the main form's loop starts.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmAbout.ShowSplash();
            Application.Run(new main());
        }
    }
}
