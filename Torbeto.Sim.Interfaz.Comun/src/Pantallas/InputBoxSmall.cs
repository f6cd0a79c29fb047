/*
 * Modal one-line prompt, opened only through the static ShowInputBoxSmall. That method builds the
 * form, shows it, returns the box text on OK and disposes the form. An empty string comes back
 * both on cancel and when an empty entry is accepted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// A one-line input box. Returns the text entered, or "" when the user cancels; with
    /// ocultarTexto the entry is masked.
    /// </summary>
    public class InputBoxSmall : Form
    {
        private TextBox ctlValor;

        private InputBoxSmall(string mensaje, string titulo, string valorInicial, bool ocultarTexto)
        {
            Text = titulo;
            Label lblMensaje = new Label();
            lblMensaje.Text = mensaje;
            lblMensaje.Dock = DockStyle.Top;
            lblMensaje.Height = 36;
            ctlValor = new TextBox();
            ctlValor.Dock = DockStyle.Top;
            ctlValor.Text = valorInicial;
            ctlValor.UseSystemPasswordChar = ocultarTexto;
            // The box is added before the label, so the label docks topmost and the box sits right
            // beneath it.
            Controls.Add(ctlValor);
            Controls.Add(lblMensaje);
            Button cmdAceptar = Disposicion.Botones(this, "Aceptar", "Cancelar");
            // A click, or Enter through AcceptButton, closes the dialog with OK, which is the
            // result ShowInputBoxSmall tests.
            cmdAceptar.DialogResult = DialogResult.OK;
            AcceptButton = cmdAceptar;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(340, 110);
            StartPosition = FormStartPosition.CenterParent;
        }

        public static string ShowInputBoxSmall(string mensaje, string titulo, string valorInicial, bool ocultarTexto)
        {
            using (InputBoxSmall frm = new InputBoxSmall(mensaje, titulo, valorInicial, ocultarTexto))
            {
                // The text is read before the using block disposes the form.
                return frm.ShowDialog() == DialogResult.OK ? frm.ctlValor.Text : "";
            }
        }
    }
}
