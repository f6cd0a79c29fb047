/*
 * Loads the stored report for the request from the remote service, or starts a blank one, and
 * fills the controls from it. On accept it validates the input, writes the edited values back into
 * that same report object, stamps it with the current operator and dependency, and sends it for
 * update.
 */
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Result of the evaluation of a vulnerability request: the request's report is read
    /// (LeerSolicitudVulnerable), its result (state, number, date, description) entered and saved
    /// (ActualizarInformeVulnerable).
    /// </summary>
    public class FrmResultadoPersonaVulnerable : FrmDialogoEdicion
    {
        /// <summary>
        /// Kept from construction to Aceptar, so the update sends the loaded record with only the
        /// edited fields changed.
        /// </summary>
        private readonly InformeSolicitudVulnerable m_informe;
        private readonly ComboBox cboEstado = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtNumeroInforme, txtDescripcion;
        private readonly DateTimePicker dtpFecha = new DateTimePicker { Format = DateTimePickerFormat.Short };

        public FrmResultadoPersonaVulnerable(PersonaVulnerable persona, SolicitudVulnerable solicitud)
        {
            this.Text = "Resultado de la Solicitud " + solicitud.sNumeroSolicitud;
            // A null reply becomes an empty report, so the fields start blank and the date picker
            // keeps its default value.
            m_informe = Globales.ServicioRemoto.LeerSolicitudVulnerable(solicitud) ?? new InformeSolicitudVulnerable();
            // Uses the person's name when one is given, else the name on the request; Trim drops
            // stray spaces, so "Ana" with empty surnames gives "Ana", not "Ana  ".
            Agregar("Beneficiario:", Texto(false, true)).Text = persona == null ? (solicitud.sNombres + " " + solicitud.sApellidoPaterno + " " + solicitud.sApellidoMaterno).Trim()
                : (persona.sNombres + " " + persona.sApellidoPaterno + " " + persona.sApellidoMaterno).Trim();
            cboEstado.Items.AddRange(new object[] { "PROCEDENTE", "IMPROCEDENTE" });
            Agregar("Resultado:", cboEstado);
            txtNumeroInforme = Agregar("Nº Informe:", Texto());
            Agregar("Fecha Informe:", dtpFecha);
            txtDescripcion = Agregar("Descripción:", Texto(true), 80);
            // A stored state that is neither item leaves no result selected, so Aceptar will ask
            // for one.
            cboEstado.SelectedItem = m_informe.EstadoSolicitud;
            txtNumeroInforme.Text = m_informe.NumeroInforme;
            if (m_informe.FechaInforme.HasValue)
                dtpFecha.Value = m_informe.FechaInforme.Value;
            txtDescripcion.Text = m_informe.Descripcion;
        }

        protected override bool Aceptar()
        {
            // Only the result and report number are required; the description may be empty.
            if (cboEstado.SelectedItem == null || txtNumeroInforme.Text.Trim().Length == 0)
            {
                MessageBox.Show("Seleccione el resultado e ingrese el número de informe.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            m_informe.EstadoSolicitud = (string)cboEstado.SelectedItem;
            m_informe.NumeroInforme = txtNumeroInforme.Text.Trim();
            // Date drops the time of day, so only the calendar day is stored.
            m_informe.FechaInforme = dtpFecha.Value.Date;
            m_informe.Descripcion = txtDescripcion.Text.Trim();
            m_informe.IdOperador = Globales.UsuarioActual.IdOperador;
            m_informe.sIdDependencia = Globales.DependenciaConfigurada;
            Globales.ServicioRemoto.ActualizarInformeVulnerable(m_informe);
            MessageBox.Show("Resultado registrado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
