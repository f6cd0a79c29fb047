/*
 * Shows the archived document linked to a payment concept and opens it on request. On Load it
 * lists every archived document from the remote service and keeps the one whose id matches the
 * concept. Abrir writes that document's bytes to the temp folder and opens the file with its
 * associated program. Built without a concept, the form shows nothing and Abrir does nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The document archived for a payment concept (its IdDocumentoArchivo): its name, and a
    /// button that saves it to a temporary file and opens it.
    /// </summary>
    public class frmDocumentoArchivo : Form
    {
        private ConceptoPagoReporte m_concepto;
        private DocumentoArchivo m_documento;
        private TextBox ctlNombre;

        public frmDocumentoArchivo()
        {
            Text = "Documento";
            TableLayoutPanel tabla = Disposicion.Tabla(this, 460, 120);
            ctlNombre = Disposicion.Campo(tabla, "Documento", true);
            // The button returned is the first caption's (Abrir), and only it gets the handler.
            Disposicion.Botones(this, "Abrir", "Cerrar").Click += new EventHandler(cmdAbrir_Click);
            Load += new EventHandler(frmDocumentoArchivo_Load);
        }

        public frmDocumentoArchivo(ConceptoPagoReporte concepto) : this()
        {
            m_concepto = concepto;
            Text = "Documento - " + concepto.Concepto;
        }

        private void frmDocumentoArchivo_Load(object sender, EventArgs e)
        {
            if (m_concepto == null)
                return;
            try
            {
                // The loop has no break: when several documents match, the last one wins. When
                // none match, m_documento stays null and the box shows Sin documento.
                foreach (DocumentoArchivo d in Globales.ServicioRemoto.DocumentoArchivoListar())
                {
                    if (d.IdDocumentoArchivo == m_concepto.IdDocumentoArchivo)
                        m_documento = d;
                }
                ctlNombre.Text = m_documento == null ? "Sin documento" : m_documento.NombreDocumento;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdAbrir_Click(object sender, EventArgs e)
        {
            // Descripcion holds the file bytes. Without a document or without bytes, the click
            // does nothing.
            if (m_documento == null || m_documento.Descripcion == null)
                return;
            // Drops the stored extension and re-adds Extension. For example, NombreDocumento
            // "acta.doc" with Extension "pdf" gives acta.pdf in the temp folder; a null name gives
            // documento.pdf.
            string nombre = Path.GetFileNameWithoutExtension(m_documento.NombreDocumento ?? "documento");
            string ruta = Path.Combine(Path.GetTempPath(), nombre + "." + m_documento.Extension);
            // Overwrites any earlier file with the same name; a write error is not caught here.
            File.WriteAllBytes(ruta, m_documento.Descripcion);
            try
            {
                // Starting a file path opens it with the program associated with its extension.
                // When that fails, the user is told where the file was saved.
                Process.Start(ruta);
            }
            catch (Exception ex)
            {
                MessageBox.Show("El documento se guardó en " + ruta + ": " + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
