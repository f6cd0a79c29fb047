using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Asks the observation of a vulnerability request before it is marked observed: the caller
    /// fills txtTramite and xTipoMensaje and reads txtObservacion on OK.
    /// </summary>
    public class FrmSolicitudVulnerableObservacion : FrmDialogoEdicion
    {
        /// <summary>0: observation of the request's requisites.</summary>
        public int xTipoMensaje;
        public TextBox txtTramite;
        public TextBox txtObservacion;

        public FrmSolicitudVulnerableObservacion()
        {
            this.Text = "Observación de la Solicitud";
            txtTramite = Agregar("Nº Solicitud:", Texto(false, true));
            txtObservacion = Agregar("Observación:", Texto(true), 100);
        }

        protected override bool Aceptar()
        {
            if (txtObservacion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese la observación.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
