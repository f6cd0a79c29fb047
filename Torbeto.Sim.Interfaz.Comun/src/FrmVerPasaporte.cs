/*
 * Shows one procedure's passport in a fixed dialog. The viewer is told to generate its 2D code and
 * then loads by the procedure's number, and Cerrar closes the dialog.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmVerPasaporte : Form
    {
        public FrmVerPasaporte(TramitePas tramitePas)
        {
            InitializeComponent();
            visorPasaporte.ExeGenerarCB2D = true;
            visorPasaporte.MostrarPasaportePorNumeroTramite(tramitePas.NumeroTramite);
        }

        private void ctlCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
