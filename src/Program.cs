/*
 * Starts the WinForms app only when no other instance holding the same single-instance key is
 * running; otherwise it warns and exits. The using block keeps that object alive until the main
 * window's message loop ends.
 */
using System;
using System.Windows.Forms;

namespace StockCommander
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (SingleInstanceApp s = new SingleInstanceApp("{STOCKCMD - VERSION - CLOUD }"))
            {
                if (s.IsRunning())
                {
                    MessageBox.Show("Le programme est déjà démarré", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Visual styles and the text-rendering default must be set before any window is
                // created, which is why both calls come before Run.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainWindow());
            }
        }
    }
}
