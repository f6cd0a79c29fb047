/*
 * Searches for foreigners linked to a CUE request and turns the rows the user checks into
 * PersonaCUE entries. The constructor builds four filter boxes, a search button and a grid with a
 * checkbox column and five bound read-only columns. On Load, the request is fetched and its names
 * and document fill the boxes before the first search runs. Buscar can be rerun after the filters
 * are edited, and it rebinds the grid each time. Aceptar reads each row's bound Persona together
 * with its colSel checkbox, so it depends on the grid holding the list that Buscar bound.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Persons matching a CUE request: the request is read (ObtenerSolicitudCUE), the foreigners
    /// with its names and document are searched (ExtranjeroBuscarPorNombre) and the ones checked
    /// are returned on OK in lstMotivoImpMovMig, tagged with the request and the phase that opened
    /// the screen ("AN" analysis, "EV" evaluation).
    /// </summary>
    public class FrmSolicitudCUEBuscarPersonas : FrmDialogoEdicion
    {
        /// <summary>
        /// Row cap passed to the search; when more rows match, the service sets excedido and the
        /// user is told to narrow the filters.
        /// </summary>
        private const int MAXIMO_REGISTROS = 100;

        /// <summary>
        /// Filled only by Aceptar, which replaces it with a new list each time, so the caller
        /// should read it after the dialog has been accepted.
        /// </summary>
        public List<PersonaCUE> lstMotivoImpMovMig = new List<PersonaCUE>();

        private readonly int m_nIdSolicitudCUE;
        private readonly string m_sProceso;
        private readonly TextBox txtNombre, txtPaterno, txtMaterno, txtDocumento;
        private readonly DataGridView dgvPersonas = new DataGridView { AllowUserToAddRows = false, AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        /// <summary>
        /// Delegates with no priority, so the title gets no priority suffix.
        /// </summary>
        public FrmSolicitudCUEBuscarPersonas(int nIdSolicitudCUE, string sProceso) : this(nIdSolicitudCUE, sProceso, null)
        {
        }

        public FrmSolicitudCUEBuscarPersonas(int nIdSolicitudCUE, string sProceso, string sPrioridad)
        {
            m_nIdSolicitudCUE = nIdSolicitudCUE;
            m_sProceso = sProceso;
            // Appends " (Prioridad X)" only when sPrioridad is non-empty; for example, "2" gives
            // "... Búsqueda de Personas (Prioridad 2)".
            this.Text = "Solicitud CUE - Búsqueda de Personas" + (string.IsNullOrEmpty(sPrioridad) ? "" : " (Prioridad " + sPrioridad + ")");
            // Widens the client area to 720 while keeping the height the base form set.
            ClientSize = new System.Drawing.Size(720, ClientSize.Height);
            txtNombre = Agregar("Nombres:", Texto());
            txtPaterno = Agregar("Primer Apellido:", Texto());
            txtMaterno = Agregar("Segundo Apellido:", Texto());
            txtDocumento = Agregar("Nº Documento:", Texto());
            // Agregar hands back the control it was given, which lets the button's Click be wired
            // in the same statement.
            Agregar(null, new Button { Text = "&Buscar" }, 26).Click += delegate { Buscar(); };
            // Unbound checkbox column; Aceptar looks it up by the name "colSel", so renaming it
            // would break the selection.
            dgvPersonas.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colSel", HeaderText = "Sel.", Width = 40 });
            dgvPersonas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Nombre", HeaderText = "Nombres", ReadOnly = true, Width = 160 });
            dgvPersonas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ApellidoPaterno", HeaderText = "Primer Apellido", ReadOnly = true, Width = 150 });
            dgvPersonas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ApellidoMaterno", HeaderText = "Segundo Apellido", ReadOnly = true, Width = 150 });
            dgvPersonas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "IdPaisNacionalidad", HeaderText = "Nacionalidad", ReadOnly = true, Width = 80 });
            dgvPersonas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FechaNacimiento", HeaderText = "Nacimiento", ReadOnly = true, Width = 90 });
            Agregar(null, dgvPersonas, 200);
            // Runs at Load so the service call happens once the form is shown. If the request is
            // not found, the boxes stay blank and no search runs.
            this.Load += delegate
            {
                SolicitudCUE solicitud = Globales.ServicioRemoto.ObtenerSolicitudCUE(new SolicitudCUE { nIdSolicitudCUE = m_nIdSolicitudCUE });
                if (solicitud == null)
                    return;
                txtNombre.Text = solicitud.sNombre;
                txtPaterno.Text = solicitud.sPrimerApellido;
                txtMaterno.Text = solicitud.sSegundoApellido;
                txtDocumento.Text = solicitud.sNumDocumento;
                Buscar();
            };
        }

        private void Buscar()
        {
            bool excedido;
            // Filters are trimmed before they are sent, so stray spaces in the boxes do not change
            // the match.
            dgvPersonas.DataSource = Globales.ServicioRemoto.ExtranjeroBuscarPorNombre(txtNombre.Text.Trim(), txtPaterno.Text.Trim(), txtMaterno.Text.Trim(), txtDocumento.Text.Trim(), MAXIMO_REGISTROS, out excedido);
            if (excedido)
                MessageBox.Show("La búsqueda excede el máximo de registros; precise los datos.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        protected override bool Aceptar()
        {
            // Commits a checkbox edit still in progress; without it, the last box ticked would
            // still read as its old value.
            dgvPersonas.EndEdit();
            lstMotivoImpMovMig = new List<PersonaCUE>();
            foreach (DataGridViewRow fila in dgvPersonas.Rows)
            {
                Persona persona = (Persona)fila.DataBoundItem;
                // true.Equals is false both for a null Value (a box never touched) and for false,
                // so only ticked rows that have a bound Persona pass.
                if (!true.Equals(fila.Cells["colSel"].Value) || persona == null)
                    continue;
                // Each entry carries the request id and the opening phase; bEvaluacion is true
                // only for "EV". The operator comes from the current user.
                lstMotivoImpMovMig.Add(new PersonaCUE
                {
                    nIdSolicitud = m_nIdSolicitudCUE, uIdPersona = persona.IdPersona, sProcedencia = m_sProceso, bEvaluacion = m_sProceso == "EV",
                    sNombre = persona.Nombre, sPrimerApellido = persona.ApellidoPaterno, sSegundoApellido = persona.ApellidoMaterno,
                    dFechaNacimiento = persona.FechaNacimiento, sSexo = persona.Sexo, sIdPaisNacimiento = persona.IdPaisNacimiento,
                    sIdNacionalidad = persona.IdPaisNacionalidad, nIdOperador = Globales.UsuarioActual.IdOperador
                });
            }
            // An empty selection shows a warning and returns false, leaving lstMotivoImpMovMig as
            // an empty list.
            if (lstMotivoImpMovMig.Count == 0)
            {
                MessageBox.Show("Seleccione al menos una persona.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
