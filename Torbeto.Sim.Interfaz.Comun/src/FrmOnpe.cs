/*
 * A read-only window showing an HTML answer as plain text.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Shows the ONPE answer for a DNI with debt (FrmPersona): the page's text, read only.
    /// </summary>
    public class FrmOnpe : Form
    {
        private TextBox txtRespuesta;

        public FrmOnpe(string html)
        {
            this.txtRespuesta = new TextBox();
            this.txtRespuesta.Dock = DockStyle.Fill;
            this.txtRespuesta.Multiline = true;
            this.txtRespuesta.ReadOnly = true;
            this.txtRespuesta.ScrollBars = ScrollBars.Vertical;
            // Tags become spaces, runs of spaces and tabs collapse, and the ends are trimmed. For
            // example, "<p>Deuda:\t<b>S/ 10</b></p>" shows as "Deuda: S/ 10". Line breaks are
            // kept, and null shows as empty.
            this.txtRespuesta.Text = Regex.Replace(Regex.Replace(html ?? "", "<[^>]*>", " "), "[ \t]+", " ").Trim();
            this.Controls.Add(this.txtRespuesta);
            this.ClientSize = new Size(520, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Consulta ONPE";
        }
    }
}
