/*
 * Shows a read-only dialog that lists the identities declared for one person in one procedure. The
 * three-argument constructor stores the person id, display name and procedure number. On Load, the
 * id is parsed as a Guid and passed with the number to the remote service, and the returned table
 * is bound to the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudCUEIdentidadesDJ : Form
    {                
        /// <summary>
        /// Holds the table last returned by the remote service, and is the grid's data source when
        /// it has rows.
        /// </summary>
        private DataTable DJIdentidades;
        public string sIdPersona = "";
        public string sNombre = "";
        public string G_sNumTramite = "";

        /// <summary>
        /// This constructor leaves sIdPersona empty, so it must be set to a Guid string before the
        /// form loads, because Load parses it.
        /// </summary>
        public FrmSolicitudCUEIdentidadesDJ()
        {
            InitializeComponent();
        }

        public FrmSolicitudCUEIdentidadesDJ(string uIdPersona, string sNombreCompleto, string sNumeroTramite)
        {
            // The id is trimmed so surrounding whitespace does not break the Guid parse in Load.
            this.sIdPersona = uIdPersona.ToString().Trim();
            this.sNombre = sNombreCompleto.ToString();
            this.G_sNumTramite = sNumeroTramite;

            InitializeComponent();
        }

        private void FrmDJIdentidades_Load(object sender, EventArgs e)
        {
            txtNombre.Text = sNombre;
            // Throws FormatException if sIdPersona is not in a Guid format.
            Guid uIdPersonaConv = new Guid(sIdPersona);
            CargarDJIdentidades(uIdPersonaConv, G_sNumTramite);
        }

        private void CargarDJIdentidades(Guid uIdPersona, string G_sNumTramite)
        {
            DJIdentidades = Globales.ServicioRemoto.ListarDJIdentidades(uIdPersona, G_sNumTramite);
            
            if (DJIdentidades.Rows.Count > 0)
            {
                dgvIdentidades.AutoGenerateColumns = false;
                // The grid already has six designer columns, so they are kept and remapped by name
                // and DataPropertyName to the table's fields. With AutoGenerateColumns false, any
                // other table fields get no column.
                dgvIdentidades.ColumnCount = 6;

                dgvIdentidades.Columns[0].Name = "sIdDocIdentidad";
                dgvIdentidades.Columns[0].HeaderText = "Tipo Documento";
                dgvIdentidades.Columns[0].DataPropertyName = "sIdDocIdentidad";

                dgvIdentidades.Columns[1].Name = "sNumDocIdentidad";
                dgvIdentidades.Columns[1].HeaderText = "N° Documento";
                dgvIdentidades.Columns[1].DataPropertyName = "sNumDocIdentidad";

                dgvIdentidades.Columns[2].Name = "sNombre";
                dgvIdentidades.Columns[2].HeaderText = "Nombre";
                dgvIdentidades.Columns[2].DataPropertyName = "sNombre";

                dgvIdentidades.Columns[3].Name = "sPrimerApellido";
                dgvIdentidades.Columns[3].HeaderText = "Primer Apellido";
                dgvIdentidades.Columns[3].DataPropertyName = "sPrimerApellido";

                dgvIdentidades.Columns[4].Name = "sSegundoApellido";
                dgvIdentidades.Columns[4].HeaderText = "Segundo Apellido";
                dgvIdentidades.Columns[4].DataPropertyName = "sSegundoApellido";

                dgvIdentidades.Columns[5].Name = "sIdPaisNacionalidad";
                dgvIdentidades.Columns[5].HeaderText = "Nacionalidad";
                dgvIdentidades.Columns[5].DataPropertyName = "sIdPaisNacionalidad";

                dgvIdentidades.DataSource = DJIdentidades;
                dgvIdentidades.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            else
            {
                // With no rows, DataSource is left unset and the grid only shows its empty
                // columns.
                dgvIdentidades.Rows.Clear();
            }
        }
    }
}
