/*
 * The entry point starts on a single-threaded apartment thread, as Windows Forms needs. It then
 * runs the Frm_Connexion form as the main window.
 */
using System;
using System.Windows.Forms;
using LORMEREL;

namespace LORMEREL
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or Windows Forms throws an
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until Frm_Connexion closes, and then the application exits.
            Application.Run(new Frm_Connexion());
        }
    }
}
