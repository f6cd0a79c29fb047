/*
 * Shows one fee-exemption record for a vulnerable foreigner as a read-only dialog and can open its
 * attached supporting document. The constructor fills labelled fields from the record and keeps it
 * for Aceptar, which writes the attached bytes to the temporary folder and opens that file.
 */
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Shows the exemption from the procedure fee of a vulnerable foreigner registered for a case,
    /// with its state, and opens its supporting document.
    /// </summary>
    public class FrmExoPagTramExtrVulnerable : FrmDialogoEdicion
    {
        public FrmExoPagTramExtrVulnerable(ExoPagTramVulner exoneracion)
        {
            this.Text = "Exoneración de Pago - Extranjero Vulnerable";
            Agregar("Nº Trámite:", Texto(false, true)).Text = exoneracion.sNumeroTramite;
            Agregar("Documento:", Texto(false, true)).Text = exoneracion.sTipoDoc + " " + exoneracion.sNumDoc;
            Agregar("Fecha Documento:", Texto(false, true)).Text = exoneracion.dFechaDoc.ToShortDateString();
            Agregar("Motivo:", Texto(false, true)).Text = exoneracion.sMotivo;
            Agregar("Observaciones:", Texto(true, true), 50).Text = exoneracion.sObservaciones;
            Agregar("Estado:", Texto(false, true)).Text = exoneracion.sEstado;
            Agregar("Comentario:", Texto(true, true), 40).Text = exoneracion.sComentarioEstado;
            btnAceptar.Text = "&Ver Sustento";
            // The button is enabled only when the record carries file bytes to write.
            btnAceptar.Enabled = exoneracion.archivoData != null && exoneracion.archivoData.Length > 0;
            btnCancelar.Text = "&Cerrar";
            m_exoneracion = exoneracion;
        }

        private readonly ExoPagTramVulner m_exoneracion;

        /// <summary>Writes the supporting document to a temporary file and opens it.</summary>
        protected override bool Aceptar()
        {
            // Path.GetFileName drops any folder part of the stored name; with no name, the
            // procedure number is used, so "123" gives 123.pdf.
            string archivo = Path.Combine(Path.GetTempPath(), string.IsNullOrEmpty(m_exoneracion.archivoNombre) ? m_exoneracion.sNumeroTramite + ".pdf" : Path.GetFileName(m_exoneracion.archivoNombre));
            // An existing temporary file with the same name is overwritten.
            File.WriteAllBytes(archivo, m_exoneracion.archivoData);
            System.Diagnostics.Process.Start(archivo);
            return false;
        }
    }
}
