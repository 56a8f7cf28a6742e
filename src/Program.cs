/*
 * The program's start: sets up Windows Forms and the Ninject kernel, signs the user in, then shows
 * the main window. Cancelling the sign-in ends the program.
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
            melvinix.DI.KernelManager.Initialize();

            using (frmLogin login = new frmLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            }
            Application.Run(new frmMain());
        }
    }
}
