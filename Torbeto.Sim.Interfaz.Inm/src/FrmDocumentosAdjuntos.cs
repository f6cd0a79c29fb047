/*
 * On load, fetches the documents attached to a trámite and binds them to the grid. Ver takes the
 * current row's bytes and writes them to the temp folder under a name built from the trámite
 * number and the document id. It then passes that path to Process.Start to open it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Lists the documents attached to a trámite; "Ver" writes the chosen file to the temp folder
    /// and opens it.
    /// </summary>
    public partial class FrmDocumentosAdjuntos : Form
    {
        private readonly string m_numeroTramite;
        /// <summary>
        /// Starts as an empty list, and a null from the service is replaced by one, so the grid is
        /// always bound to a list.
        /// </summary>
        private List<DocumentoAdjunto> m_lista = new List<DocumentoAdjunto>();

        public FrmDocumentosAdjuntos(string numeroTramite)
        {
            InitializeComponent();
            m_numeroTramite = numeroTramite;
        }

        private void FrmDocumentosAdjuntos_Load(object sender, EventArgs e)
        {
            try
            {
                ctlNroTramite.Text = m_numeroTramite;
                m_lista = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(m_numeroTramite) ?? new List<DocumentoAdjunto>();
                ctlDocumentosDataGridView.DataSource = m_lista;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdVer_Click(object sender, EventArgs e)
        {
            // With no row selected, the button does nothing and shows no message.
            if (ctlDocumentosDataGridView.CurrentRow == null)
                return;
            DocumentoAdjunto doc = (DocumentoAdjunto)ctlDocumentosDataGridView.CurrentRow.DataBoundItem;
            // A null or zero-length file gets a message instead of an empty file on disk.
            if (doc.ArchivoDoc == null || doc.ArchivoDoc.Length == 0)
            {
                MessageBox.Show("El documento no tiene archivo adjunto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Trámite "T1" with document id 7 gives "T1_7.pdf". The extension is always .pdf, and
            // opening the same document again overwrites the file.
            string archivo = Path.Combine(Path.GetTempPath(), m_numeroTramite + "_" + doc.IdDocAdjunto + ".pdf");
            File.WriteAllBytes(archivo, doc.ArchivoDoc);
            Process.Start(archivo);
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
