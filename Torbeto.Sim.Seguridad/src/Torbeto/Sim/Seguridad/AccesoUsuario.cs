/*
 * Gives the user interface three security actions: changing the user's own password, changing
 * another user's password by id and name through the same FrmPassword dialog, and locking the
 * station through Secure.
 */
using System.Windows.Forms;

using Torbeto.Sim.Seguridad;


namespace Torbeto.Sim.Seguridad {
    public class AccesoUsuario {

        private bool forConsul;

        public AccesoUsuario() { }

        public AccesoUsuario(bool forConsul) {
        
            this.forConsul = forConsul;

        }

        public void CambiarClave() { 

            FrmPassword frpsw = new FrmPassword();

            frpsw.ShowDialog();

            frpsw.Dispose();

        }

        /// <summary>
        /// The id and name go to FrmPassword so the dialog targets that account; the dialog is
        /// disposed once it closes.
        /// </summary>
        public void CambiarClaveADM(int id, string nombre) {

            FrmPassword frpsw = new FrmPassword(id, nombre);

            frpsw.ShowDialog();

            frpsw.Dispose();

        }

        public void Bloquear() {

            Secure.lanzarFrmBloquear();
        
        }


        public void updateVersion() {
            

        }

    }

}
