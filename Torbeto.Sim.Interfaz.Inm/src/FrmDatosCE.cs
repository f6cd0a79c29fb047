/*
 * On load, reads the foreigner's card by trámite number and shows it in a disabled property grid.
 * When the trámite has no card, it shows a message and leaves the grid empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Shows, read-only, the foreigner's card (CE) of a trámite.</summary>
    public partial class FrmDatosCE : Form
    {
        private readonly TramiteInm m_tramite;

        public FrmDatosCE(TramiteInm tramite)
        {
            InitializeComponent();
            m_tramite = tramite;
        }

        private void FrmDatosCE_Load(object sender, EventArgs e)
        {
            try
            {
                CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                // After the message the form stays open with an empty grid. Only Cerrar closes it.
                if (carnet == null)
                {
                    MessageBox.Show("El trámite no registra Carné de Extranjería.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ctlDatosPropertyGrid.SelectedObject = carnet;
                // Disabling the grid blocks all interaction with it, so no property can be edited.
                ctlDatosPropertyGrid.Enabled = false;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
