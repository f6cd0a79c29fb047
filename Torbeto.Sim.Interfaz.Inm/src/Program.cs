using System;
using System.Windows.Forms;
using Torbeto.Sim.Seguridad;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal static class Program
    {
        /// <summary>
        /// The start of the Inm module: Secure.Init checks the install folder, connects to the
        /// application server and shows the login; once the user is in, the main window runs.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (Secure.Init("SIM-INM"))
            {
                Application.Run(new FrmPrincipal());
            }
        }
    }
}
