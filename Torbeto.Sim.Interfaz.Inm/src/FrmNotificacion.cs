/*
 * Edits one notification in a property grid and saves it through the remote service. The trámite
 * constructor builds a new, active notification stamped with this workstation's office, the
 * current year and time, and the given estado; the other constructor edits the notification passed
 * in. Saving registers or modifies it depending on its number, then closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Issues a new notification for a trámite (estado "N") or edits the one given. After a save
    /// the saved notification is left in notificacion for the caller; it stays null otherwise.
    /// </summary>
    public partial class FrmNotificacion : Form
    {
        /// <summary>
        /// The property grid edits this object directly, so saving sends whatever the user changed
        /// in it.
        /// </summary>
        private readonly Notificacion m_editando;
        private readonly string m_estado;

        /// <summary>The notification saved; null when the screen closes without saving.</summary>
        public Notificacion notificacion;

        public FrmNotificacion(TramiteInm tramite, string estado)
        {
            InitializeComponent();
            m_estado = estado;
            m_editando = new Notificacion();
            m_editando.NumeroTramite = tramite.NumeroTramite;
            m_editando.IdDependencia = Globales.EstacionActual.IdDependencia;
            // The year and issue time come from the local clock, not from the server.
            m_editando.Ano = DateTime.Now.Year.ToString();
            m_editando.FechaHoraEmision = DateTime.Now;
            m_editando.Estado = estado;
            m_editando.Activo = true;
        }

        public FrmNotificacion(Notificacion notif, string estado)
        {
            InitializeComponent();
            m_estado = estado;
            m_editando = notif;
        }

        private void FrmNotificacion_Load(object sender, EventArgs e)
        {
            ctlDatosPropertyGrid.SelectedObject = m_editando;
        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            try
            {
                // A NumeroNot of 0 means the notification has not been stored yet; registering
                // returns the stored copy, which becomes the result.
                if (m_editando.NumeroNot == 0)
                    notificacion = Globales.ServicioRemoto.NotificacionRegistrar(m_editando);
                else
                {
                    Globales.ServicioRemoto.NotificacionModificar(m_editando);
                    notificacion = m_editando;
                }
                MessageBox.Show("Notificación grabada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open, so the user can correct the data and save again.
                SimException.LanzarError(ex);
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
