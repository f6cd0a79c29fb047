/*
 * Reads a trámite's constancy of migratory movements from the remote service when the form loads.
 * If the service returns none, it builds a new one from the trámite and the rd string. The same
 * object is edited in the property grid, and Grabar either registers it or modifies it, depending
 * on whether IdConstancia is still zero. In Explorar state the grid and the save button are
 * disabled. Errors in both handlers go to SimException.LanzarError.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// The constancy of migratory movements of a trámite: read from the server, edited in the
    /// grid and saved (new or modified). Opened for consultation it is read-only.
    /// </summary>
    public partial class FrmConstanciaMovMig : Form
    {
        private readonly TramiteInm m_tramite;
        private readonly bool m_soloLectura;
        private readonly string m_rd;
        private ConstanciaMovMigra m_constancia;

        /// <summary>
        /// Opens in Modificar state, so the form is editable.
        /// </summary>
        public FrmConstanciaMovMig(TramiteInm tramite, string rd) : this(tramite, EstadosForm.Modificar, rd) { }

        public FrmConstanciaMovMig(TramiteInm tramite, EstadosForm estado, string rd)
        {
            InitializeComponent();
            m_tramite = tramite;
            m_rd = rd;
            // Only Explorar makes the form read-only; every other state leaves it editable.
            m_soloLectura = estado == EstadosForm.Explorar;
        }

        private void FrmConstanciaMovMig_Load(object sender, EventArgs e)
        {
            try
            {
                m_constancia = Globales.ServicioRemoto.ConstanciaMovMigraLeer(m_tramite.NumeroTramite);
                // A null result means nothing is stored yet for this trámite, so the new object is
                // seeded from the trámite and from m_rd.
                if (m_constancia == null)
                {
                    m_constancia = new ConstanciaMovMigra();
                    m_constancia.NumeroTramite = m_tramite.NumeroTramite;
                    m_constancia.IdPersona = m_tramite.IdPersona;
                    m_constancia.FechaConstancia = DateTime.Now;
                    m_constancia.NumRDCCM = m_rd;
                    m_constancia.Activo = true;
                }
                // The grid edits m_constancia in place, so Grabar sends exactly what the user
                // changed.
                ctlDatosPropertyGrid.SelectedObject = m_constancia;
                ctlDatosPropertyGrid.Enabled = !m_soloLectura;
                cmdGrabar.Enabled = !m_soloLectura;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            try
            {
                // An id of 0 marks a constancy the server has not stored. Registering assigns the
                // returned id, so the object in memory then carries its server id.
                if (m_constancia.IdConstancia == 0)
                    m_constancia.IdConstancia = Globales.ServicioRemoto.ConstanciaMovMigraRegistrar(m_constancia);
                else
                    Globales.ServicioRemoto.ConstanciaMovMigraModificar(m_constancia);
                MessageBox.Show("Constancia grabada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // OK tells the caller the save happened. Closing through Cerrar never sets OK.
                DialogResult = DialogResult.OK;
                Close();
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
