/*
 * Builds a read-only text summary about a minor's companion and shows it under a headline notice
 * in a fixed dialog. Every constructor starts with the link type and the companion as recorded in
 * the movement. Each then appends its own sources: a SIM record, the companion's registry record,
 * or the minor's registry record with the parent it names, and optionally the parent's own record.
 * The static helpers all append lines to one StringBuilder, and Muestra finally copies the
 * headline and the text into the controls.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    /// <summary>
    /// Notice of the companion of a minor: the companion as recorded in the movement beside the
    /// identity-registry (OBLEVAN) data of the minor and/or the companion, or beside the SIM record
    /// of the companion, with the notice the check gave. Read only; FrmListaAcompananteCmp shows it.
    /// </summary>
    public class FrmAcompananteMenEdadAviso : Form
    {
        private Label lblAviso;
        private TextBox txtDetalle;
        private Button cmdAceptar;

        /// <summary>SIM record of the companion (no registry data).</summary>
        public FrmAcompananteMenEdadAviso(Peruano pPeruano, AcompananteMovMigraDetalle oAcompanante, int nTipoVinculo, string sAviso)
        {
            // InitializeComponent runs first in every constructor because Muestra writes to
            // lblAviso and txtDetalle, which are null until then.
            InitializeComponent();
            StringBuilder sb = new StringBuilder();
            AgregaAcompanante(sb, oAcompanante, nTipoVinculo);
            // A null pPeruano leaves only the link type and the recorded companion in the text.
            if (pPeruano != null)
            {
                sb.AppendLine("--- Datos SIM del acompañante ---");
                sb.AppendLine("Documento: " + pPeruano.IdDocumento + " " + pPeruano.NumeroDoc);
                sb.AppendLine("Apellidos y nombres: " + pPeruano.ApellidoPaterno + " " + pPeruano.ApellidoMaterno + ", " + pPeruano.Nombre);
                // SIM and recorded-companion birth dates are formatted dd/MM/yyyy, while registry
                // birth dates are shown as the registry string.
                sb.AppendLine("Fecha de nacimiento: " + pPeruano.FechaNacimiento.ToString("dd/MM/yyyy") + "   Sexo: " + pPeruano.Sexo);
            }
            Muestra(sAviso, sb);
        }

        /// <summary>Registry record of the companion.</summary>
        public FrmAcompananteMenEdadAviso(WsPersonaOblevanII xPersona, string sFechaNac, AcompananteMovMigraDetalle oAcompanante, int nTipoVinculo, string sAviso, int nDatosDNIHijos)
        {
            InitializeComponent();
            StringBuilder sb = new StringBuilder();
            AgregaAcompanante(sb, oAcompanante, nTipoVinculo);
            // sFechaNac, when not empty, replaces the registry's own birth date in the companion
            // block.
            AgregaOblevan(sb, "--- Datos OBLEVAN del acompañante ---", xPersona, sFechaNac);
            Muestra(sAviso, sb);
        }

        /// <summary>Registry record of the minor, with the parent as it lists him/her.</summary>
        public FrmAcompananteMenEdadAviso(WsPersonaOblevanII xMenor, string sFechaNac, AcompananteMovMigraDetalle oAcompanante, int nTipoVinculo, string sAviso, int nDatosDNIHijos, string sMostDatBlanco)
        {
            InitializeComponent();
            StringBuilder sb = new StringBuilder();
            AgregaAcompanante(sb, oAcompanante, nTipoVinculo);
            // null is passed for the date, so the minor's block always shows the registry's
            // FechaNacimiento.
            AgregaOblevan(sb, "--- Datos OBLEVAN del menor de edad ---", xMenor, null);
            AgregaPadreDelMenor(sb, xMenor, nTipoVinculo);
            // Only the exact text "SI" adds the note. With nTipoVinculo 2 it names "la madre"; any
            // other value, including 1, names "padre".
            if (sMostDatBlanco == "SI")
            {
                sb.AppendLine("(El registro del menor de edad no consigna los datos del " + (nTipoVinculo == 2 ? "la madre" : "padre") + ")");
            }
            Muestra(sAviso, sb);
        }

        /// <summary>Registry records of the minor and of the parent.</summary>
        public FrmAcompananteMenEdadAviso(WsPersonaOblevanII xMenor, WsPersonaOblevanII xPadreMadre, string sFechaNac, AcompananteMovMigraDetalle oAcompanante, int nTipoVinculo, string sAviso, int nDatosDNIHijos)
        {
            InitializeComponent();
            StringBuilder sb = new StringBuilder();
            AgregaAcompanante(sb, oAcompanante, nTipoVinculo);
            AgregaOblevan(sb, "--- Datos OBLEVAN del menor de edad ---", xMenor, null);
            AgregaPadreDelMenor(sb, xMenor, nTipoVinculo);
            // For nTipoVinculo 1 the heading reads "--- Datos OBLEVAN del padre ---", and a value
            // other than 1 or 2 gives "acompañante".
            AgregaOblevan(sb, "--- Datos OBLEVAN del " + NombreVinculo(nTipoVinculo).ToLower() + " ---", xPadreMadre, sFechaNac);
            Muestra(sAviso, sb);
        }

        private static string NombreVinculo(int nTipoVinculo)
        {
            // 1 maps to PADRE, 2 to MADRE, and every other value, including 0 and negatives, to
            // ACOMPAÑANTE.
            return nTipoVinculo == 1 ? "PADRE" : nTipoVinculo == 2 ? "MADRE" : "ACOMPAÑANTE";
        }

        private static void AgregaAcompanante(StringBuilder sb, AcompananteMovMigraDetalle o, int nTipoVinculo)
        {
            sb.AppendLine("Vínculo: " + NombreVinculo(nTipoVinculo));
            // With no recorded companion, only the link line is written and the rest of the block
            // is skipped.
            if (o == null) return;
            sb.AppendLine("--- Acompañante registrado ---");
            sb.AppendLine("Documento: " + o.sIdDocumento + " " + o.sNumeroDoc);
            sb.AppendLine("Apellidos y nombres: " + o.sPaterno + " " + o.sMaterno + ", " + o.sNombres);
            sb.AppendLine("Fecha de nacimiento: " + o.dFechaNacimiento.ToString("dd/MM/yyyy") + "   Sexo: " + o.sSexo);
        }

        private static void AgregaOblevan(StringBuilder sb, string sTitulo, WsPersonaOblevanII x, string sFechaNac)
        {
            sb.AppendLine(sTitulo);
            if (x == null)
            {
                sb.AppendLine("(Sin datos)");
                return;
            }
            sb.AppendLine("DNI: " + x.DniConsulta);
            sb.AppendLine("Apellidos y nombres: " + x.AppPaterno + " " + x.AppMaterno + ", " + x.Nombres);
            // A null or empty sFechaNac falls back to x.FechaNacimiento. Either value goes into
            // the text as it is, with no date formatting.
            sb.AppendLine("Fecha de nacimiento: " + (string.IsNullOrEmpty(sFechaNac) ? x.FechaNacimiento : sFechaNac) + "   Sexo: " + x.Sexo);
        }

        private static void AgregaPadreDelMenor(StringBuilder sb, WsPersonaOblevanII xMenor, int nTipoVinculo)
        {
            // A missing minor record, or a link type other than 1 or 2, adds nothing.
            if (xMenor == null) return;
            if (nTipoVinculo == 1)
            {
                sb.AppendLine("Padre según el registro del menor: " + xMenor.TipoDocumentoPadre + " " + xMenor.NumeroDocumentoPadre + " - "
                    + xMenor.AppPaternoPadre + " " + xMenor.AppMaternoPadre + ", " + xMenor.NombresPadre);
            }
            else if (nTipoVinculo == 2)
            {
                sb.AppendLine("Madre según el registro del menor: " + xMenor.TipoDocumentoMadre + " " + xMenor.NumeroDocumentoMadre + " - "
                    + xMenor.AppPaternoMadre + " " + xMenor.AppMaternoMadre + ", " + xMenor.NombresMadre);
            }
        }

        private void Muestra(string sAviso, StringBuilder sb)
        {
            // A null or empty notice gets the generic heading instead.
            lblAviso.Text = string.IsNullOrEmpty(sAviso) ? "Datos del acompañante del menor de edad" : sAviso;
            txtDetalle.Text = sb.ToString();
        }

        /// <summary>
        /// The one button is both AcceptButton and CancelButton and carries DialogResult.OK, so
        /// Enter, Esc and a click all close the dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAviso = new Label();
            this.txtDetalle = new TextBox();
            this.cmdAceptar = new Button();
            this.SuspendLayout();
            this.lblAviso.Location = new Point(12, 9);
            this.lblAviso.Size = new Size(560, 48);
            this.lblAviso.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.txtDetalle.Location = new Point(12, 60);
            this.txtDetalle.Size = new Size(560, 260);
            this.txtDetalle.Multiline = true;
            this.txtDetalle.ReadOnly = true;
            this.txtDetalle.ScrollBars = ScrollBars.Vertical;
            this.cmdAceptar.Location = new Point(497, 328);
            this.cmdAceptar.Size = new Size(75, 25);
            this.cmdAceptar.Text = "&Aceptar";
            this.cmdAceptar.DialogResult = DialogResult.OK;
            this.AcceptButton = this.cmdAceptar;
            this.CancelButton = this.cmdAceptar;
            this.ClientSize = new Size(584, 361);
            this.Controls.Add(this.lblAviso);
            this.Controls.Add(this.txtDetalle);
            this.Controls.Add(this.cmdAceptar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Aviso - Acompañante de Menor de Edad";
            this.ResumeLayout(false);
        }
    }
}
