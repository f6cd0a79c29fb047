/*
 * Read-only dialog for a document that is not valid, laid out as a two-column table of caption and
 * box pairs. The boxes and label8 are public fields: the caller sets their Text before showing the
 * form, and the form never fills them itself. label8 spans both columns as a red line above the
 * fields. IdDocumento and NumeroDoc are plain public fields that the form itself never reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Tells that a document is listed as not valid, with the data of its cancellation. The
    /// callers fill the boxes; the form only shows them.
    /// </summary>
    public class FrmInfoDocNoValido : Form
    {
        public string IdDocumento;
        public string NumeroDoc;
        public Label label8;
        public TextBox ctlTipDoc, ctlNumDoc, ctlNombre, ctlObs, ctlMotivo, ctlInst, ctlFecha, ctlDoc, ctlNum, ctlFecDoc;

        public FrmInfoDocNoValido()
        {
            Text = "Documento no válido";
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel tabla = new TableLayoutPanel();
            tabla.Dock = DockStyle.Fill;
            // A TableLayoutPanel fills its cells left to right. Each Campo call therefore puts its
            // caption in the first column and its box in the second.
            tabla.ColumnCount = 2;
            // Lets the user scroll to the lower rows when the window is smaller than the table.
            tabla.AutoScroll = true;
            label8 = new Label();
            label8.AutoSize = true;
            label8.ForeColor = Color.Red;
            tabla.Controls.Add(label8);
            // Spanning both columns keeps the banner from shifting the caption/box pairs out of
            // their columns.
            tabla.SetColumnSpan(label8, 2);
            ctlTipDoc = Campo(tabla, "Tipo de documento");
            ctlNumDoc = Campo(tabla, "Número");
            ctlNombre = Campo(tabla, "Nombre");
            ctlObs = Campo(tabla, "Observación");
            ctlMotivo = Campo(tabla, "Motivo");
            ctlInst = Campo(tabla, "Institución");
            ctlFecha = Campo(tabla, "Fecha de cancelación");
            ctlDoc = Campo(tabla, "Documento de invalidación");
            ctlNum = Campo(tabla, "Número de documento");
            ctlFecDoc = Campo(tabla, "Fecha de emisión");
            Button cmdCerrar = new Button();
            cmdCerrar.Text = "Cerrar";
            cmdCerrar.DialogResult = DialogResult.Cancel;
            // Cerrar lands in the next free cell after the last pair, which is in the first
            // column.
            tabla.Controls.Add(cmdCerrar);
            CancelButton = cmdCerrar;
            Controls.Add(tabla);
            ClientSize = new Size(460, 360);
        }

        /// <summary>
        /// The label must be added before the box, because that order is what places the caption
        /// left of its value.
        /// </summary>
        private static TextBox Campo(TableLayoutPanel tabla, string titulo)
        {
            Label lbl = new Label();
            lbl.Text = titulo;
            lbl.AutoSize = true;
            TextBox txt = new TextBox();
            txt.ReadOnly = true;
            txt.Width = 280;
            tabla.Controls.Add(lbl);
            tabla.Controls.Add(txt);
            return txt;
        }
    }
}
