/*
 * Builds a dialog in code that shows the person's name and document, a grid of humanitarian-visa
 * appointments and a "continue without appointment" checkbox. The constructor adds six
 * hand-defined columns and binds the list the remote service returns for the document. The Aceptar
 * override decides the outcome. A checked box gives sinCita true and an empty oCita. Otherwise the
 * current grid row becomes oCita, and Aceptar returns false while no row is selected.
 */
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Humanitarian-visa appointment of the person being admitted: lists the appointments of the
    /// beneficiary's document (CitaVisaHumanitariaListarPorDocumento); Aceptar returns the selected
    /// one in oCita, or, with "Sin cita" checked, goes on without an appointment (sinCita, oCita
    /// empty).
    /// </summary>
    public class FrmConsultaCitaVisaHumanitaria : FrmDialogoEdicion
    {
        /// <summary>
        /// Never null: an empty instance at first, and again when the user continues without an
        /// appointment.
        /// </summary>
        public CitaVisaHumanitaria oCita = new CitaVisaHumanitaria();
        public bool sinCita;

        /// <summary>
        /// Columns are defined by hand, so only the six listed appear. Single full-row selection
        /// makes CurrentRow the one chosen appointment.
        /// </summary>
        private readonly DataGridView dgvCitas = new DataGridView
        {
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            ReadOnly = true,
            AutoGenerateColumns = false,
            MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        private readonly CheckBox chkSinCita = new CheckBox { Text = "Continuar sin cita" };

        public FrmConsultaCitaVisaHumanitaria(Persona persona, string tipoDocumento, string numeroDocumento)
        {
            this.Text = "Cita de Visa Humanitaria";
            this.ClientSize = new System.Drawing.Size(700, ClientSize.Height);
            // Trim only strips the ends, so an empty middle surname still leaves a double space
            // inside the name.
            Agregar("Persona:", Texto(false, true)).Text = (persona.ApellidoPaterno + " " + persona.ApellidoMaterno + " " + persona.Nombre).Trim();
            Agregar("Documento:", Texto(false, true)).Text = tipoDocumento + " " + numeroDocumento;
            // Each pair is a property name of the bound item and its column header.
            foreach (string[] c in new[] { new[] { "sCodCitaWeb", "Cód. Cita" }, new[] { "dFechaCita", "Fecha" }, new[] { "sDescFilaHoraria", "Horario" },
                new[] { "sNombreCompleto", "Beneficiario" }, new[] { "sIdDependencia", "Dependencia" }, new[] { "sEstado", "Estado" } })
                dgvCitas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c[0], HeaderText = c[1], AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells });
            Agregar(null, dgvCitas, 160);
            Agregar(null, chkSinCita);
            // The appointments are queried once, here. Nothing in the form reloads them.
            dgvCitas.DataSource = Globales.ServicioRemoto.CitaVisaHumanitariaListarPorDocumento(tipoDocumento, numeroDocumento);
        }

        protected override bool Aceptar()
        {
            // The checkbox wins over any selected row.
            sinCita = chkSinCita.Checked;
            if (sinCita)
            {
                oCita = new CitaVisaHumanitaria();
                return true;
            }
            if (dgvCitas.CurrentRow == null)
            {
                MessageBox.Show("Seleccione la cita de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // DataBoundItem is the bound list's element itself, so the cast yields the appointment
            // as the service returned it.
            oCita = (CitaVisaHumanitaria)dgvCitas.CurrentRow.DataBoundItem;
            return true;
        }
    }
}
