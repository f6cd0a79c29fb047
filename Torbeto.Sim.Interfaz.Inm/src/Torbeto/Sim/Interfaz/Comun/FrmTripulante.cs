/*
 * Dialog that edits one Tripulante in place. The constructor adds eight text boxes through the
 * inherited Agregar and Texto helpers and copies the entity's fields into them. The Aceptar
 * override checks the required fields, writes the text back into the same object and sends it with
 * TripulanteActualizar. It returns false only when that check fails.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Edits a crew member of a pending Landing Card application (name, document, nationality,
    /// contact) and saves it (TripulanteActualizar).
    /// </summary>
    public class FrmTripulante : FrmDialogoEdicion
    {
        /// <summary>
        /// Aceptar writes the edits into this same instance that the constructor received, so the
        /// caller's object is changed directly.
        /// </summary>
        private readonly Tripulante m_tripulante;
        private readonly System.Windows.Forms.TextBox txtNombre, txtPaterno, txtMaterno, txtIdDocumento, txtNumeroDocumento, txtNacionalidad, txtCorreo, txtTelefono;

        public FrmTripulante(Tripulante tripulante)
        {
            m_tripulante = tripulante;
            this.Text = "Tripulante";
            txtNombre = Agregar("Nombres:", Texto());
            txtPaterno = Agregar("Apellido Paterno:", Texto());
            txtMaterno = Agregar("Apellido Materno:", Texto());
            txtIdDocumento = Agregar("Tipo Documento:", Texto());
            txtNumeroDocumento = Agregar("Nº Documento:", Texto());
            txtNacionalidad = Agregar("Nacionalidad:", Texto());
            txtCorreo = Agregar("Correo:", Texto());
            txtTelefono = Agregar("Teléfono:", Texto());
            // Each box is filled only after all eight have been added, and the boxes keep the same
            // order as the entity's fields.
            txtNombre.Text = tripulante.sNombre;
            txtPaterno.Text = tripulante.sPaterno;
            txtMaterno.Text = tripulante.sMaterno;
            txtIdDocumento.Text = tripulante.sIdDocumento;
            txtNumeroDocumento.Text = tripulante.sNumeroDocumento;
            txtNacionalidad.Text = tripulante.sIdPaisNacionalidad;
            txtCorreo.Text = tripulante.sCorreo;
            txtTelefono.Text = tripulante.sTelefono;
        }

        protected override bool Aceptar()
        {
            // Only the given names, paternal surname and document number are required. Text made
            // of spaces alone counts as empty, and the other five fields may stay blank.
            if (txtNombre.Text.Trim().Length == 0 || txtPaterno.Text.Trim().Length == 0 || txtNumeroDocumento.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Ingrese nombres, apellido paterno y número de documento.", "Aviso");
                return false;
            }
            // Identity fields are trimmed and upper-cased with the current culture, so " juan " is
            // stored as "JUAN"; email and phone below are only trimmed. Every field is written
            // before the remote call, so if TripulanteActualizar throws, the object already holds
            // the new values.
            m_tripulante.sNombre = txtNombre.Text.Trim().ToUpper();
            m_tripulante.sPaterno = txtPaterno.Text.Trim().ToUpper();
            m_tripulante.sMaterno = txtMaterno.Text.Trim().ToUpper();
            m_tripulante.sIdDocumento = txtIdDocumento.Text.Trim().ToUpper();
            m_tripulante.sNumeroDocumento = txtNumeroDocumento.Text.Trim().ToUpper();
            m_tripulante.sIdPaisNacionalidad = txtNacionalidad.Text.Trim().ToUpper();
            m_tripulante.sCorreo = txtCorreo.Text.Trim();
            m_tripulante.sTelefono = txtTelefono.Text.Trim();
            Globales.ServicioRemoto.TripulanteActualizar(m_tripulante);
            return true;
        }
    }
}
