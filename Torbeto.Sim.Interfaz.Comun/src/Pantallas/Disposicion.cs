/*
 * Builds the plain forms by code. Tabla docks a two-column table in the form, Campo appends a
 * label and text box pair that fills one row, and Botones adds a bottom bar of buttons. Callers
 * hook the returned accept button's Click themselves.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Plain layout for the small screens that have no designer: a two-column table of titled
    /// boxes and a row of buttons at the bottom.
    /// </summary>
    internal static class Disposicion
    {
        public static TableLayoutPanel Tabla(Form form, int ancho, int alto)
        {
            TableLayoutPanel tabla = new TableLayoutPanel();
            tabla.Dock = DockStyle.Fill;
            // Two columns make each Campo call, which adds a label and then a box, fill exactly
            // one row in order.
            tabla.ColumnCount = 2;
            tabla.AutoScroll = true;
            form.Controls.Add(tabla);
            form.ClientSize = new Size(ancho, alto);
            form.StartPosition = FormStartPosition.CenterParent;
            return tabla;
        }

        public static TextBox Campo(TableLayoutPanel tabla, string titulo, bool soloLectura)
        {
            Label lbl = new Label();
            lbl.Text = titulo;
            lbl.AutoSize = true;
            TextBox txt = new TextBox();
            txt.ReadOnly = soloLectura;
            txt.Width = 280;
            tabla.Controls.Add(lbl);
            tabla.Controls.Add(txt);
            return txt;
        }

        /// <summary>Adds Aceptar (OK) when aceptar is given, and Cancelar/Cerrar (Cancel).</summary>
        public static Button Botones(Form form, string aceptar, string cancelar)
        {
            FlowLayoutPanel botones = new FlowLayoutPanel();
            botones.Dock = DockStyle.Bottom;
            botones.FlowDirection = FlowDirection.RightToLeft;
            botones.Height = 36;
            Button cmdCancelar = new Button();
            cmdCancelar.Text = cancelar;
            // Cancel carries DialogResult.Cancel and is the form's CancelButton, so both a click
            // and Esc close the form.
            cmdCancelar.DialogResult = DialogResult.Cancel;
            form.CancelButton = cmdCancelar;
            botones.Controls.Add(cmdCancelar);
            // The accept button gets no DialogResult, so the caller's Click handler must set one
            // to close the form. When aceptar is null, null is returned, and chaining .Click on
            // the result would throw.
            Button cmdAceptar = null;
            if (aceptar != null)
            {
                cmdAceptar = new Button();
                cmdAceptar.Text = aceptar;
                botones.Controls.Add(cmdAceptar);
            }
            form.Controls.Add(botones);
            return cmdAceptar;
        }
    }
}
