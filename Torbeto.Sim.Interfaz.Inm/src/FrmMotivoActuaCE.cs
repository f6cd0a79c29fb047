/*
 * Edits the description of a MotivoActualizacionCE supplied by the caller, then registers it
 * through the remote service. The text box starts with the object's current Descripcion. On
 * Aceptar the field is stamped with the session and the current time, and it is given the id the
 * server returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Asks why the card's pre-printed number changes and registers that reason (with the old and
    /// new numbers the caller set) on the server; DialogResult.OK once registered.
    /// </summary>
    public partial class FrmMotivoActuaCE : Form
    {
        private readonly MotivoActualizacionCE m_motivo;

        public FrmMotivoActuaCE(MotivoActualizacionCE motivo)
        {
            InitializeComponent();
            m_motivo = motivo;
        }

        private void FrmMotivoActuaCE_Load(object sender, EventArgs e)
        {
            ctlMotivo.Text = m_motivo.Descripcion;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only reason keeps the dialog open; an accepted reason is
            // stored trimmed and upper-cased.
            if (ctlMotivo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el motivo.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                m_motivo.Descripcion = ctlMotivo.Text.Trim().ToUpper();
                m_motivo.IdSession = Globales.UsuarioActual.IdSesion;
                m_motivo.FechaHoraAud = DateTime.Now;
                // The id returned by the server is kept in IdMotivoActuaCE. If registration
                // throws, OK is not set here and Close is not called.
                m_motivo.IdMotivoActuaCE = Globales.ServicioRemoto.MotivoActualizacionCERegistrar(m_motivo);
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
            // Cancel tells the caller that nothing was registered.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
