/*
 * Runs MainForm as the main window, with visual styles, on an STA thread, until it closes.
 */
using System;
using System.Windows.Forms;

namespace PFN_Tool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
