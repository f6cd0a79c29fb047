using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// A message about a person (e.g. blocked by background checks): the person's name and
    /// nationality and the message the caller sets in sMensaje before showing it.
    /// </summary>
    public class FrmMensaje : FrmDialogoEdicion
    {
        public string sMensaje { get { return txtMensaje.Text; } set { txtMensaje.Text = value; } }

        private readonly System.Windows.Forms.TextBox txtMensaje;

        public FrmMensaje(Persona persona)
        {
            this.Text = "Mensaje";
            Agregar("Persona:", Texto(false, true)).Text = (persona.Nombre + " " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno).Trim();
            Agregar("Nacionalidad:", Texto(false, true)).Text = persona.IdPaisNacionalidad;
            txtMensaje = Agregar(null, Texto(true, true), 60);
            btnAceptar.Visible = false;
            btnCancelar.Text = "&Aceptar";
        }
    }
}
