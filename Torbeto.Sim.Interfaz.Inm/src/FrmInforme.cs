/*
 * Loads the trámite's informe document from the remote service, or builds a new one when none
 * exists, shows it in a property grid for editing, and saves it back. The document type id comes
 * from the master parameter ID_DOC_INFORMEDINM. Load must run before Grabar: the click handler
 * reads m_documento, and it uses m_documentoOld to choose between registering a new document and
 * modifying the existing one. Modo 1 disables both the grid and the save button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// The report (informe) of a change of migratory status: the trámite's informe document is
    /// read, edited and saved as a new or modified official document. With modo 1 it is only shown.
    /// </summary>
    public partial class FrmInforme : Form
    {
        private readonly string m_numeroTramite;
        private readonly int m_idCalidadAnterior;
        private readonly int m_idCalidadNueva;
        /// <summary>
        /// True only when modo is 1; any other value, including the 0 that the three-argument
        /// constructor passes, leaves the form editable.
        /// </summary>
        private readonly bool m_soloLectura;
        private DocumentoOficial m_documento;
        /// <summary>
        /// The document as read from the server; it stays null when no informe exists, which makes
        /// Grabar register the document instead of modifying it.
        /// </summary>
        private DocumentoOficial m_documentoOld;

        public FrmInforme(string numeroTramite, int idCalidadAnterior, int idCalidadNueva) : this(numeroTramite, idCalidadAnterior, idCalidadNueva, 0) { }

        public FrmInforme(string numeroTramite, int idCalidadAnterior, int idCalidadNueva, int modo)
        {
            InitializeComponent();
            m_numeroTramite = numeroTramite;
            m_idCalidadAnterior = idCalidadAnterior;
            m_idCalidadNueva = idCalidadNueva;
            m_soloLectura = modo == 1;
        }

        private void FrmInforme_Load(object sender, EventArgs e)
        {
            try
            {
                string idDocumento = Globales.ParametroMaestro["ID_DOC_INFORMEDINM"];
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_numeroTramite, idDocumento);
                // With no informe yet, a new active document is filled with the trámite, the type,
                // the station's dependencia and the current year and date. For example, calidades
                // 5 and 7 give the sumilla "Calidad migratoria 5 a 7".
                if (m_documentoOld == null)
                {
                    m_documento = new DocumentoOficial();
                    m_documento.NumeroTramite = m_numeroTramite;
                    m_documento.IdDocumento = idDocumento;
                    m_documento.IdDependencia = Globales.EstacionActual.IdDependencia;
                    m_documento.Ano = DateTime.Now.Year.ToString();
                    m_documento.FechaEmision = DateTime.Now;
                    m_documento.Sumilla = "Calidad migratoria " + m_idCalidadAnterior + " a " + m_idCalidadNueva;
                    m_documento.Activo = true;
                }
                else
                {
                    m_documento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_numeroTramite, idDocumento);
                }
                // The grid edits m_documento itself, so the values the user changes are the ones
                // Grabar sends.
                ctlDatosPropertyGrid.SelectedObject = m_documento;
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
            // NumeroDoc is never set when a new document is built, so the user must enter it in
            // the grid; saving stops while it is null or empty.
            if (string.IsNullOrEmpty(m_documento.NumeroDoc))
            {
                MessageBox.Show("Ingrese el número del informe.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // A modification sends the edited document together with the copy first read from
                // the server.
                if (m_documentoOld == null)
                    Globales.ServicioRemoto.DocumentoOficialRegistrar2(m_documento, m_documento.IdDocumento);
                else
                    Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
                MessageBox.Show("Informe grabado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
