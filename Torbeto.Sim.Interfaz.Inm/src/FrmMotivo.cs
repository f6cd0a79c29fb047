/*
 * Collects a reason from the user and disables an Interpol sheet on the server through
 * FichaInterpolDeshabilitar. The caller must set nIdCodigoTramite and nIdCodigoInterpol before
 * showing the form, because Aceptar copies both ids into the request unchanged.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Asks for the reason an Interpol sheet is disabled (FrmListarFichaInterpol, column Activar)
    /// and disables it on the server with that reason.
    /// </summary>
    public partial class FrmMotivo : Form
    {
        public int nIdCodigoTramite;
        public int nIdCodigoInterpol;

        public FrmMotivo()
        {
            InitializeComponent();
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // Input made only of whitespace counts as empty. The stored reason is trimmed and
            // upper-cased, so "  robo " becomes "ROBO".
            if (ctlMotivo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el motivo.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlMotivo.Focus();
                return;
            }
            FichaInterpolRep ficha = new FichaInterpolRep();
            ficha.nIdTramiteDocumento = nIdCodigoTramite;
            ficha.nIdFichaInterpol = nIdCodigoInterpol;
            ficha.sMotivo = ctlMotivo.Text.Trim().ToUpper();
            ficha.bActivo = false;
            ficha.nIdSesion = Globales.UsuarioActual.IdSesion;
            Globales.ServicioRemoto.FichaInterpolDeshabilitar(ficha);
            MessageBox.Show("Se deshabilitó la Ficha Interpol.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // OK is set only after the server call returns, so a caller can read OK as the sheet
            // having been disabled.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
