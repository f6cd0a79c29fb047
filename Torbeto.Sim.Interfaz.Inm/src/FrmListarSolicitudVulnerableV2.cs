/*
 * Lists vulnerability-evaluation requests for the office configured on this workstation. The
 * constructor loads the office list into a locked combo and preselects the configured office. The
 * three top radio buttons (Beneficiario, Estado, Solicitud) pick which filter inputs are shown,
 * through a hide-everything-then-show-one-group pass. Buscar validates the inputs, builds a
 * SolicitudVulnerable filter, sends it to Globales.ServicioRemoto and binds the grid. Ver
 * Solicitud reloads the chosen row by its request number and opens it in a modal detail form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmListarSolicitudVulnerableV2 : Form
    {
        /// <summary>
        /// Data source of cmbDependencia; replaced by the jefatura list when the configured office
        /// id is "65".
        /// </summary>
        List<Dependencia> colDependencia = new List<Dependencia>();
        /// <summary>
        /// Id of the configured office taken from Globales.DependenciaMaestro, or empty when the
        /// configured key is absent; it is the value the combo tries to preselect.
        /// </summary>
        string sDependenciaActual = "";
        /// <summary>
        /// A field initializer runs before the constructor body, so this remote call happens when
        /// the form is created; only the date part is kept.
        /// </summary>
        private DateTime fechaActual = Globales.ServicioRemoto.FechaActual().Date;

        /// <summary>
        /// InitializeComponent must run first so that cmbDependencia exists before
        /// CargarDepedendencia binds it.
        /// </summary>
        public FrmListarSolicitudVulnerableV2()
        {
            InitializeComponent();
            CargarDepedendencia();
        }
        /// <summary>
        /// Fetches the office list, may swap it for the jefatura list, binds it to the combo and
        /// selects the configured office.
        /// </summary>
        void CargarDepedendencia()
        {
            try
            {
                colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE();
                // When the service returns null the combo stays unbound with no selection, and
                // ValidadDatos later refuses every search.
                if (colDependencia != null)
                {
                    sDependenciaActual = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia : "";
                    if (sDependenciaActual.Trim() == "65")
                    {
                        colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE_Jefatura(sDependenciaActual);
                    }
                    // The combo stays disabled, so the user cannot change the office and every
                    // search is limited to the one selected here.
                    cmbDependencia.Enabled = false;
                    cmbDependencia.DataSource = colDependencia;
                    // These replace the DisplayMember and ValueMember set in the designer.
                    cmbDependencia.DisplayMember = "Nombre";
                    cmbDependencia.ValueMember = "IdDependencia";
                    cmbDependencia.AutoCompleteSource = AutoCompleteSource.ListItems;
                    // For "107" the selection target becomes the literal "25 ", trailing space
                    // included; a string SelectedValue matches a bound IdDependencia only when the
                    // two strings are exactly equal.
                    if ("107" == sDependenciaActual.Trim())
                        sDependenciaActual = "25 ";
                    // Set after DataSource so it is matched against the bound list; a value with
                    // no match leaves the combo without a selection.
                    cmbDependencia.SelectedValue = sDependenciaActual;
                }

            }
            catch (Exception ex)
            {
                // Any failure in the service calls or the binding goes to
                // SimException.LanzarError, and the binding steps after the failing line are
                // skipped.
                SimException.LanzarError(ex);
            }

        }
        /// <summary>
        /// Ver Solicitud stays disabled until a search returns rows. The designer checks
        /// rbBeneficiario, so this first pass shows the beneficiary inputs.
        /// </summary>
        private void FrmListarSolicitudVulnerabilidad_Load(object sender, EventArgs e)
        {
            btnEvalTra.Enabled = false;
            Campos_Ocultas();
        }
        /// <summary>
        /// The order matters because the Configurar methods only set Visible to true.
        /// CheckedChanged fires on the button that loses the check and on the one that gains it, so
        /// one switch runs this twice, and each run clears the typed text and the grid.
        /// </summary>
        void Campos_Ocultas()
        {
            ResetearControles();
            if (rbBeneficiario.Checked)
            {
                ConfigurarBeneficiario();
            }
            else if (rbEstado.Checked)
            {
                ConfigurarEstado();
            }
            else if (rbSolicitud.Checked)
            {
                ConfigurarSolicitud();
            }
        }

        /// <summary>
        /// Hides every criterion control of all three modes, clears their values and then unbinds
        /// the grid through Limpiar.
        /// </summary>
        private void ResetearControles()
        {
            // BENEFICIARIO
            lblMaterno.Visible = false;
            lblPaterno.Visible = false;
            lblNombre.Visible = false;
            txtNombres.Visible = false;
            txtMaterno.Visible = false;
            txtPaterno.Visible = false;
            cbxTipoDoc.Visible = false;
            txtNumeroDoc.Visible = false;

            // SOLICITUD
            rdbSolicitud.Visible = false;
            rdbRegistroSgd.Visible = false;
            txtNumeroSolicitud.Visible = false;

            // ESTADO
            rdbPendiente.Visible = false;
            rdbFinalizar.Visible = false;
            rdbTodos.Visible = false;


            lblTipoDoc.Visible = false;
            lblNumDocumento.Visible = false;

            txtNombres.Text = "";
            txtMaterno.Text = "";
            txtPaterno.Text = "";
            cbxTipoDoc.SelectedIndex = -1;
            txtNumeroDoc.Text = "";
            txtNumeroSolicitud.Text = "";
            txtNumeroDoc.Text = "";
            chkAprox.Visible = false;
            lblFechaInicio.Visible = false;
            lblFechaFin.Visible = false;
            dtpFechaInicio.Visible = false;
            dtpFechaFin.Visible = false;
            Limpiar();
        }
        /// <summary>
        /// Clears the inputs and the grid. SelectedIndex -1 leaves cbxTipoDoc.Text empty, which
        /// btnBuscar_Click sends as null. LblTotal and btnEvalTra keep the values from the last
        /// search.
        /// </summary>
        private void Limpiar()
        {
            txtNombres.Text = "";
            txtMaterno.Text = "";
            txtPaterno.Text = "";
            cbxTipoDoc.SelectedIndex = -1;
            txtNumeroDoc.Text = "";
            txtNumeroSolicitud.Text = "";
            txtNumeroDoc.Text = "";
            chkAprox.Visible = false;
            dgvPersonaVulnera.DataSource = null;
        }
        /// <summary>
        /// Setting rbBeneficiario.Checked when it is already checked raises no CheckedChanged, so
        /// this cannot start another Campos_Ocultas pass.
        /// </summary>
        private void ConfigurarBeneficiario()
        {
            lblMaterno.Visible = true;
            lblPaterno.Visible = true;
            lblNombre.Visible = true;
            txtNombres.Visible = true;
            txtMaterno.Visible = true;
            txtPaterno.Visible = true;
            cbxTipoDoc.Visible = true;
            txtNumeroDoc.Visible = true;
            rbBeneficiario.Checked = true;
            lblTipoDoc.Visible = true;
            lblNumDocumento.Visible = true;
            chkAprox.Visible = true;
        }
        /// <summary>
        /// ValidadDatos also calls this. It only makes controls visible, so calling it again clears
        /// nothing.
        /// </summary>
        private void ConfigurarEstado()
        {
            rbEstado.Checked = true;
            rdbPendiente.Visible = true;
            rdbFinalizar.Visible = true;
            rdbTodos.Visible = true;
            lblFechaInicio.Visible = true;
            lblFechaFin.Visible = true;
            dtpFechaInicio.Visible = true;
            dtpFechaFin.Visible = true;
        }
        private void ConfigurarSolicitud()
        {
            txtNumeroSolicitud.Visible = true;
            rdbSolicitud.Visible = true;
            rdbRegistroSgd.Visible = true;
        }

        private void rbBeneficiario_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }

        private void rbRangoFechaSol_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }

        private void rbEstado_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }

        private void rbRangoFechaCit_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }

        private void rbSolicitud_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }

        /// <summary>
        /// Runs only after ValidadDatos passes. The office and nTipo = 1 are sent in every mode,
        /// and the fields filled in depend on which top radio button is checked.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (ValidadDatos())
            {
                SolicitudVulnerable objFiltro = new SolicitudVulnerable();
                // ValidadDatos has already stopped the search when CargarDepedendencia found no
                // configured office in the list, so the combo holds a selected value here.
                objFiltro.sDependencia = cmbDependencia.SelectedValue.ToString();
                objFiltro.nTipo = 1;
                if (rbBeneficiario.Checked)
                {
                    // Empty boxes are sent as null instead of "". cbxTipoDoc.Text is the item text
                    // exactly as listed in the designer, so "CE " keeps its trailing space.
                    objFiltro.sNombres = txtNombres.Text == "" ? null : txtNombres.Text;
                    objFiltro.sApellidoPaterno = txtPaterno.Text == "" ? null : txtPaterno.Text;
                    objFiltro.sApellidoMaterno = txtMaterno.Text == "" ? null : txtMaterno.Text;
                    objFiltro.sIdTipoDocumento = cbxTipoDoc.Text == "" ? null : cbxTipoDoc.Text;
                    objFiltro.sNroDocumento = txtNumeroDoc.Text == "" ? null : txtNumeroDoc.Text;
                    objFiltro.bAprox = chkAprox.Checked;
                }
                else if (rbEstado.Checked)
                {
                    // All five small radio buttons (rdbSolicitud through rdbTodos) sit directly on
                    // the form and so form one exclusive group, even while hidden. ValidadDatos
                    // makes sure one of the three state options is checked, so one branch always
                    // runs.
                    if (rdbPendiente.Checked)
                    {
                        objFiltro.sIdEstadoSolicitud = "P";
                    }
                    else if (rdbFinalizar.Checked)
                    {
                        objFiltro.sIdEstadoSolicitud = "F";
                    }
                    else if (rdbTodos.Checked)
                    {
                        objFiltro.sIdEstadoSolicitud = "";
                    }
                    // Times are dropped so the range covers whole days; mtd_condicion_fecha has
                    // already limited its length.
                    objFiltro.dFechaIniSolicitud = dtpFechaInicio.Value.Date;
                    objFiltro.dFechaFinSolicitud = dtpFechaFin.Value.Date;
                }
                else if (rbSolicitud.Checked)
                {
                    // Because of the shared radio group at most one of these is checked, and
                    // ValidadDatos requires one, so sTipoRegistro ends up as either "SGD" or
                    // "SOL".
                    if (rdbRegistroSgd.Checked)
                    {
                        objFiltro.sTipoRegistro = "SGD";
                    }
                    if (rdbSolicitud.Checked)
                    {
                        objFiltro.sTipoRegistro = "SOL";
                    }
                    objFiltro.sNumeroSolicitud = txtNumeroSolicitud.Text;
                }


                // AutoGenerateColumns is switched off before binding, so only the designer columns
                // show, each filled by its DataPropertyName.
                List<SolicitudVulnerable> resultado = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltroV2(objFiltro);
                dgvPersonaVulnera.AutoGenerateColumns = false;
                if (resultado.Count > 0)
                {
                    btnEvalTra.Enabled = true;
                    dgvPersonaVulnera.DataSource = resultado;
                }
                else
                {
                    dgvPersonaVulnera.DataSource = null;
                    btnEvalTra.Enabled = false;
                    MessageBox.Show("No existen registro con los filtros seleccionados.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // AllowUserToAddRows is false, so the row count equals the number of results, and
                // it is 0 after the empty-result branch; for example, 3 results show "Se
                // encontraron 3 registros".
                LblTotal.Text = "Se encontraron " + Convert.ToString(dgvPersonaVulnera.Rows.Count) + " registros";
            }
        }

        /// <summary>
        /// Checks the office selection first, then only the inputs of the active mode; the first
        /// failure shows a message and returns false.
        /// </summary>
        bool ValidadDatos()
        {
            if (cmbDependencia.SelectedValue == null)
            {
                MessageBox.Show("No se encontró la dependencia configurada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }


            if (rbBeneficiario.Checked)
            {
                // Nombres and Ap. Paterno are required; Ap. Materno and the document fields are
                // optional.
                if (txtNombres.Text.Length == 0)
                {
                    MessageBox.Show("El nombre es obligatorio", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (txtPaterno.Text.Length == 0)
                {
                    MessageBox.Show("El apellido paterno es obligatorio", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

            }
            else if (rbEstado.Checked)
            {
                if (!(rdbPendiente.Checked || rdbFinalizar.Checked || rdbTodos.Checked))
                {
                    MessageBox.Show("Debes seleccionar al menos una opción", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Limits a state search to a range of at most 31 calendar days, both ends
                // included.
                if (!mtd_condicion_fecha(31))
                    return false;

                ConfigurarEstado();
            }
            else if (rbSolicitud.Checked)
            {

                if (!(rdbSolicitud.Checked || rdbRegistroSgd.Checked))
                {
                    MessageBox.Show("Debes seleccionar al menos una opción", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                ConfigurarSolicitud();
            }

            return true;
        }
        /// <summary>
        /// Both pickers are cut to dates, so the difference is a whole number of days and "&gt; -1"
        /// means the end is on or after the start. It is accepted when it lies between 0 and dias -
        /// 1: with dias 31, ends 30 days apart pass, ends 31 days apart fail, and an end before the
        /// start fails.
        /// </summary>
        private bool mtd_condicion_fecha(int dias)
        {
            DateTime fechaFin;
            fechaFin = dtpFechaFin.Value;
            double diferenciaDias;
            diferenciaDias = (fechaFin.Date - dtpFechaInicio.Value.Date).TotalDays;

            bool condicion = diferenciaDias < dias && diferenciaDias > -1;
            if (!condicion)
            {
                MessageBox.Show("El plazo maximo de consulta es de " + dias + " días.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }
        private void cbxTipoDoc_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void btnLimpiarBsqAdm_Click(object sender, EventArgs e)
        {
            Limpiar();
        }

        /// <summary>
        /// Opens the request on the current row. The row count check blocks an empty grid, and the
        /// grid uses single full-row selection.
        /// </summary>
        private void btnEvalTra_Click(object sender, EventArgs e)
        {
            if (dgvPersonaVulnera.Rows.Count == 0)
            {
                MessageBox.Show("No hay persona en el registro.\r\nBúsque y seleccione una persona para continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (dgvPersonaVulnera.SelectedRows == null)
            {
                MessageBox.Show("Selecciona una Persona para continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The cast holds because the grid is bound only to a List<SolicitudVulnerable>.
            SolicitudVulnerable objSolicitud = (SolicitudVulnerable)dgvPersonaVulnera.CurrentRow.DataBoundItem;
            if (objSolicitud != null)
            {
                // Reloads the full record from the service by request number and uses the first
                // element returned.
                SolicitudVulnerable resultado = Globales.ServicioRemoto.LeerSolicitudVulnerableV2(objSolicitud.sNumeroSolicitud)[0];
                FrmSolicitudVulnerableV2 frm = new FrmSolicitudVulnerableV2(resultado);
                // ShowDialog blocks until the detail form closes; the grid is not searched again
                // afterwards.
                frm.ShowDialog();
                return;
            }
            MessageBox.Show("Debe seleccionar un registro.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
    }
}
