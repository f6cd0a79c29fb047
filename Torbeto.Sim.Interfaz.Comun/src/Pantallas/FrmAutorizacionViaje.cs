/*
 * A modal form that asks for the travel authorization document. It is prefilled from a previous
 * record if one is given, otherwise with today's date. On accept it builds a new SalidaAutorizada
 * only when the number and the date are valid.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Records the document that authorizes a person's travel (issuing authority, document,
    /// number, date, remarks). salida holds it once the user accepts.
    /// </summary>
    public class FrmAutorizacionViaje : Form
    {
        /// <summary>
        /// Stays null unless the user accepts with valid input, so callers should check
        /// DialogResult before reading it.
        /// </summary>
        public SalidaAutorizada salida;
        private TextBox ctlIdDocumento, ctlNombreDocumento, ctlNumeroDoc, ctlFechaEmision, ctlAutoridad, ctlObservaciones;

        public FrmAutorizacionViaje(string apellidos, string nombres, SalidaAutorizada anterior)
        {
            Text = "Autorización de viaje - " + apellidos + ", " + nombres;
            TableLayoutPanel tabla = Disposicion.Tabla(this, 480, 260);
            ctlIdDocumento = Disposicion.Campo(tabla, "Tipo de documento", false);
            ctlNombreDocumento = Disposicion.Campo(tabla, "Documento", false);
            ctlNumeroDoc = Disposicion.Campo(tabla, "Número", false);
            ctlFechaEmision = Disposicion.Campo(tabla, "Fecha de emisión", false);
            ctlAutoridad = Disposicion.Campo(tabla, "Autoridad", false);
            ctlObservaciones = Disposicion.Campo(tabla, "Observaciones", false);
            // The default of today is overwritten below when a previous record is given.
            ctlFechaEmision.Text = DateTime.Today.ToShortDateString();
            if (anterior != null)
            {
                ctlIdDocumento.Text = anterior.IdDocumento;
                ctlNombreDocumento.Text = anterior.NombreDocumento;
                ctlNumeroDoc.Text = anterior.NumeroDoc;
                ctlFechaEmision.Text = anterior.FechaEmision.ToShortDateString();
                ctlAutoridad.Text = anterior.NombreAutoridad;
                ctlObservaciones.Text = anterior.Observaciones;
            }
            // "Aceptar" is passed, so Botones returns a real button here and the Click hookup
            // cannot hit null.
            Disposicion.Botones(this, "Aceptar", "Cancelar").Click += new EventHandler(cmdAceptar_Click);
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            DateTime fecha;
            // Only the number and a date that DateTime.TryParse can read under the current culture
            // are required; the other fields may be blank.
            if (ctlNumeroDoc.Text.Trim().Length == 0 || !DateTime.TryParse(ctlFechaEmision.Text, out fecha))
            {
                MessageBox.Show("Ingrese el número y la fecha de emisión del documento.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A new object is built, so the anterior record passed in is never modified.
            salida = new SalidaAutorizada();
            salida.IdDocumento = ctlIdDocumento.Text.Trim();
            salida.NombreDocumento = ctlNombreDocumento.Text.Trim();
            salida.NumeroDoc = ctlNumeroDoc.Text.Trim();
            salida.FechaEmision = fecha;
            salida.NombreAutoridad = ctlAutoridad.Text.Trim();
            salida.Observaciones = ctlObservaciones.Text.Trim();
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
