/*
 * The program's start: sets up Windows Forms and the Ninject kernel, signs the user in, then shows
 * the main window. Cancelling the sign-in ends the program; an exception that a screen does not catch is shown
 * and the program goes on.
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
            // As .NET does on Windows: an exception of a screen is shown and the program goes on, unless Quit is chosen.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) =>
            {
                using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(e.Exception))
                    if (dialog.ShowDialog() == DialogResult.Abort)
                        Application.Exit();
            };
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
