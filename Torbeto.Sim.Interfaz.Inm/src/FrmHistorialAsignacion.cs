/*
 * Lists every stage record of one procedure in a read-only grid, loaded once from the remote
 * service when the form opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Shows, for one procedure, who held each of its stages (FrmListaSecretaria, Historial de Asignación).
    /// </summary>
    public partial class FrmHistorialAsignacion : Form
    {
        private TramiteInm m_tramite;

        public FrmHistorialAsignacion(TramiteInm tramite)
        {
            InitializeComponent();
            m_tramite = tramite;
        }

        private void FrmHistorialAsignacion_Load(object sender, EventArgs e)
        {
            ctlNumeroTramite.Text = m_tramite.NumeroTramite;
            List<EtapaTramiteInm> etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
            // With auto-generation off, only the six designer columns appear, each bound through
            // its DataPropertyName, and any other stage properties stay hidden.
            ctlTablaHistorial.AutoGenerateColumns = false;
            ctlTablaHistorial.DataSource = etapas;
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
