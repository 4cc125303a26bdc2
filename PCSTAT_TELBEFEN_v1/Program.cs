using System;
using System.Windows.Forms;

namespace PCSTAT_TELBEFEN_v1 {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            // Visual styles must be enabled before any control or form is created, or controls
            // keep the old look.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPCSTATUBRU());
        }
    }
}
