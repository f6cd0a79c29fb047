/*
 * Lets the user enter an Interpol sheet number, date, state and notes for one procedure and
 * registers them through the remote service. The Load handler shows the procedure number and
 * preselects the second state when the first sheet already on the server carries the
 * ESTADO_FICHA_INTERPOL_2 value. Grabar builds and sends the record, then fills the public fields
 * and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Records the Interpol sheet of a procedure (number, date and state) on the server; the
    /// calling screens read sNumeroTramite, sFechaInterpol and sEstadoDocumento after OK.
    /// </summary>
    public partial class FrmFichaInterpol : Form
    {
        /// <summary>Requirement id of the Interpol sheet, as the callers list it.</summary>
        private const int ID_REQUISITO_INTERPOL = 92;

        private TramiteInm m_tramite;
        /// <summary>
        /// Filled only by a successful Grabar, with the entered sheet number rather than the
        /// procedure number; after Cancel it keeps its default value.
        /// </summary>
        public string sNumeroTramite;
        public DateTime sFechaInterpol;
        public int sEstadoDocumento;

        public FrmFichaInterpol(TramiteInm tramite)
        {
            InitializeComponent();
            m_tramite = tramite;
        }

        private void FrmFichaInterpol_Load(object sender, EventArgs e)
        {
            ctlNumeroTramite.Text = m_tramite.NumeroTramite;
            // Item order matters: index 0 saves the ESTADO_FICHA_INTERPOL_1 value and index 1
            // saves the ESTADO_FICHA_INTERPOL_2 value in cmdGrabar_Click.
            ctlEstado.Items.Add("EN PROCESO");
            ctlEstado.Items.Add("APROBADO");
            ctlEstado.SelectedIndex = 0;
            List<FichaInterpol> fichas = Globales.ServicioRemoto.FichaInterpolPorTramite(m_tramite.NumeroTramite, ID_REQUISITO_INTERPOL, m_tramite.IdPersona);
            // A null or empty list leaves the first state selected, and only the first returned
            // sheet is compared.
            if (fichas != null && fichas.Count > 0
                && fichas[0].EstadoDocumento == int.Parse(Globales.ParametroMaestro["ESTADO_FICHA_INTERPOL_2"]))
            {
                ctlEstado.SelectedIndex = 1;
            }
        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            // Whitespace alone counts as empty; the saved number is trimmed and upper-cased.
            if (ctlCodigoRecepcion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el número de la Ficha Interpol.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlCodigoRecepcion.Focus();
                return;
            }
            AudFichaInterpol ficha = new AudFichaInterpol();
            ficha.NumeroTramite = m_tramite.NumeroTramite;
            ficha.uidPersona = m_tramite.IdPersona;
            ficha.idRequisito = ID_REQUISITO_INTERPOL;
            ficha.CodigoRecepcion = ctlCodigoRecepcion.Text.Trim().ToUpper();
            ficha.FechaInterpol = ctlFechaInterpol.Value.Date;
            // int.Parse throws if the chosen parameter is not a whole number.
            ficha.idestadodocumento = int.Parse(Globales.ParametroMaestro[ctlEstado.SelectedIndex == 1 ? "ESTADO_FICHA_INTERPOL_2" : "ESTADO_FICHA_INTERPOL_1"]);
            ficha.Observaciones = ctlObservaciones.Text.Trim();
            ficha.IdSesion = Globales.UsuarioActual.IdSesion;
            ficha.IdOperador = Globales.UsuarioActual.IdOperador;
            ficha.IdDependencia = Globales.DependenciaConfigurada;
            // The returned id is stored only on this local record.
            ficha.IdFichaInterpol = Globales.ServicioRemoto.FichaInterpolRegistrar(ficha);

            sNumeroTramite = ficha.CodigoRecepcion;
            sFechaInterpol = ficha.FechaInterpol;
            sEstadoDocumento = ficha.idestadodocumento;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
