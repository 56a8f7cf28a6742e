/*
 * The program's start: sets up Windows Forms, then shows the main window.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
