/*
 * Lists vulnerability requests for the configured dependency and opens one for review. The
 * constructor loads the dependency combo and the state list. Load, and then each radio-button
 * change, runs Campos_Ocultas, which clears the results and shows or enables only the inputs of
 * the chosen filter. Buscar runs ValidadDatos, fills a SolicitudVulnerable filter from that same
 * radio choice, and binds the server's list to the grid. A chosen row is then passed to a detail
 * form, either from the button or by double-click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmListarSolicitudVulnerableFirma : Form
    {
        /// <summary>
        /// Dependencies bound to cmbDependencia; replaced by the server's list in
        /// CargarDepedendencia.
        /// </summary>
        List<Dependencia> colDependencia = new List<Dependencia>();
        /// <summary>
        /// Id of the configured dependency, or empty when Globales.DependenciaMaestro has no entry
        /// for it; it becomes the combo's selected value.
        /// </summary>
        string sDependenciaActual = "";
        /// <summary>
        /// Date part only of the server's current date, read once when the form is constructed,
        /// because field initializers run before the constructor body.
        /// </summary>
        DateTime fechaActual = Globales.ServicioRemoto.FechaActual().Date;

        public FrmListarSolicitudVulnerableFirma()
        {
            // InitializeComponent must run first, because both loaders write to controls it
            // creates.
            InitializeComponent();
            CargarDepedendencia();
            CargarCombo();
        }



        private void CargarCombo()
        {
            cbxEstado.Items.Clear();
            cbxEstado.Items.Add("Seleccionar");
            cbxEstado.Items.Add("Pre Acreditado");
            cbxEstado.Items.Add("Pre No Acreditado");
            cbxEstado.SelectedIndex = 0;
        }

        /// <summary>
        /// Binds the dependency combo to the IRCE list and preselects the configured dependency.
        /// Errors are handed to SimException.LanzarError rather than thrown. A null list leaves the
        /// combo unbound, so ValidadDatos later blocks the search.
        /// </summary>
        private void CargarDepedendencia()
        {
            try
            {
                colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE();
                if (colDependencia != null)
                {
                    sDependenciaActual = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia : "";

                    // For dependency "65", the general list is replaced by the one
                    // ListarDependenciasIRCE_Jefatura returns for that id.
                    if (sDependenciaActual.Trim() == "65")
                    {
                        colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE_Jefatura(sDependenciaActual);
                    }
                    // Disabled so the user cannot search any dependency other than the configured
                    // one.
                    cmbDependencia.Enabled = false;
                    cmbDependencia.DataSource = colDependencia;
                    cmbDependencia.DisplayMember = "Nombre";
                    cmbDependencia.ValueMember = "IdDependencia";
                    cmbDependencia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
                    // Id "107" is swapped for "25 " (with the trailing space) before selection.
                    // Only an exact match in IdDependencia is selected.
                    if (sDependenciaActual.Trim() == "107")
                    {
                        sDependenciaActual = "25 ";
                    }
                    // If no item matches, SelectedValue stays null and ValidadDatos refuses to
                    // search.
                    cmbDependencia.SelectedValue = sDependenciaActual;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// The view button stays off until a search returns rows. rbEstado is checked by the
        /// designer, so the date/state inputs show first.
        /// </summary>
        private void FrmListarSolicitudVulnerabilidad_Load(object sender, EventArgs e)
        {
            btnEvalTra.Enabled = false;
            Campos_Ocultas();
        }

        /// <summary>
        /// Rebuilds the filter inputs from whichever radio button is checked. Switching radios
        /// raises CheckedChanged on both the old and the new button, so this runs twice. Each run
        /// gives the same result because it reads only the current state.
        /// </summary>
        private void Campos_Ocultas()
        {
            ResetearControles();

            if (rbEstado.Checked)
            {
                ConfigurarEstado();
            }
            else if (rbNumeroInforme.Checked)
            {
                ConfigurarInforme();
            }
            else if (rbSolicitud.Checked)
            {
                ConfigurarSolicitud();
            }
            else if (rbSgd.Checked)
            {
                ConfigurarSgd();
            }
        }

        /// <summary>
        /// Returns every filter input to hidden or disabled. Through Limpiar it also empties the
        /// text boxes and unbinds the grid, so changing the filter discards earlier results.
        /// </summary>
        private void ResetearControles()
        {
            lblFechaInicio.Visible = false;
            lblFechaFin.Visible = false;
            dtpFechaInicio.Visible = false;
            dtpFechaFin.Visible = false;
            lblEstado.Visible = false;
            cbxEstado.Visible = false;
            txtInforme.Enabled = false;
            txtSgd.Enabled = false;
            txtNumeroSolicitud.Enabled = false;
            Limpiar();
        }

        private void Limpiar()
        {
            txtInforme.Text = "";
            txtSgd.Text = "";
            txtNumeroSolicitud.Text = "";
            dgvPersonaVulnera.DataSource = null;

        }

        /// <summary>
        /// Date range and state are shown only for the "Fecha / Estado" filter; all text boxes stay
        /// disabled.
        /// </summary>
        private void ConfigurarEstado()
        {
            lblFechaInicio.Visible = true;
            lblFechaFin.Visible = true;
            dtpFechaInicio.Visible = true;
            dtpFechaFin.Visible = true;
            lblEstado.Visible = true;
            cbxEstado.Visible = true;
            txtInforme.Enabled = false;
            txtSgd.Enabled = false;
            txtNumeroSolicitud.Enabled = false;
        }

        /// <summary>
        /// Each text-box filter enables only its own box; the date and state inputs stay hidden
        /// from ResetearControles.
        /// </summary>
        private void ConfigurarInforme()
        {
            txtInforme.Enabled = true;
            txtInforme.Visible = true;
            txtSgd.Enabled = false;
            txtNumeroSolicitud.Enabled = false;
        }

        private void ConfigurarSolicitud()
        {
            txtNumeroSolicitud.Enabled = true;
            txtInforme.Enabled = false;
            txtSgd.Enabled = false;
            txtNumeroSolicitud.Visible = true;
        }

        private void ConfigurarSgd()
        {
            txtSgd.Enabled = true;
            txtInforme.Enabled = false;
            txtSgd.Enabled = true;
            txtNumeroSolicitud.Enabled = false;
        }

        private void rbEstado_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }

        private void rbSolicitud_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }

        private void rdbSolicitud_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }

        private void rbSgd_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }

        private void rbNumeroInforme_CheckedChanged(object sender, EventArgs e)
        {
            Campos_Ocultas();
        }
        /// <summary>
        /// Accepts a range of 0 to dias−1 whole days, comparing dates only. With dias = 31: from
        /// the 1st to the 31st of a month is 30 days and passes. From 1 January to 1 February is 31
        /// days and fails. An end date before the start gives a negative count and fails too.
        /// Failure shows a message before returning false.
        /// </summary>
        private bool mtd_condicion_fecha(int dias)
        {
            bool rpta;
            DateTime FechaRangoMensual;
            FechaRangoMensual = dtpFechaInicio.Value.AddDays(31);

            double totalDias;
            DateTime df = dtpFechaFin.Value;
            totalDias = (df.Date - dtpFechaInicio.Value.Date).TotalDays;

            if (totalDias < dias && totalDias > -1)
            {
                rpta = true;
            }
            else
            {
                MessageBox.Show("El plazo maximo de consulta es de " + dias + " días.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                rpta = false;
            }

            return rpta;

        }

        /// <summary>
        /// Only the fields of the checked filter are set; the others keep the entity's defaults.
        /// Dependency and nTipo are always sent.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (ValidadDatos())
            {
                SolicitudVulnerable objSolicitudVulnerable = new SolicitudVulnerable();
                // Safe to call ToString here only because ValidadDatos has already rejected a null
                // SelectedValue.
                objSolicitudVulnerable.sDependencia = cmbDependencia.SelectedValue.ToString();
                objSolicitudVulnerable.nTipo = 2;
                if (rbEstado.Checked)
                {
                    objSolicitudVulnerable.dFechaIniSolicitud = dtpFechaInicio.Value.Date;
                    objSolicitudVulnerable.dFechaFinSolicitud = dtpFechaFin.Value.Date;
                    // Index 1 sends "R" and index 2 sends "C". "Seleccionar" (index 0) leaves
                    // sIdEstadoSolicitud unset.
                    if (cbxEstado.SelectedIndex == 1)
                    {
                        objSolicitudVulnerable.sIdEstadoSolicitud = "R";
                    }
                    else if (cbxEstado.SelectedIndex == 2)
                    {
                        objSolicitudVulnerable.sIdEstadoSolicitud = "C";
                    }
                    else if (cbxEstado.SelectedIndex == 3)
                    {
                        objSolicitudVulnerable.sIdEstadoSolicitud = "";
                    }
                }
                else if (rbNumeroInforme.Checked)
                {
                    objSolicitudVulnerable.sNroInforme = txtInforme.Text;
                }
                else if (rbSolicitud.Checked)
                {
                    objSolicitudVulnerable.sNumeroSolicitud = txtNumeroSolicitud.Text;
                }
                else if (rbSgd.Checked)
                {
                    objSolicitudVulnerable.sNroDocumento = txtSgd.Text;
                }
                List<SolicitudVulnerable> ColSolicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltroV2(objSolicitudVulnerable);


                // Only the designer columns are shown, matched by DataPropertyName.
                dgvPersonaVulnera.AutoGenerateColumns = false;
                if (ColSolicitudVulnerable.Count > 0)
                {
                    btnEvalTra.Enabled = true;
                    dgvPersonaVulnera.DataSource = ColSolicitudVulnerable;
                }
                else
                {
                    dgvPersonaVulnera.DataSource = null;
                    btnEvalTra.Enabled = false;
                    MessageBox.Show("No existen registro con los fitros seleccionados.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // AllowUserToAddRows is false, so Rows.Count equals the number of returned
                // records, including 0 after an empty search.
                LblTotal.Text = "Se encontraron " + Convert.ToString(dgvPersonaVulnera.Rows.Count) + " registros";
            }
        }

        /// <summary>
        /// Returns false after telling the user why. The dependency check comes first for every
        /// filter. Only the checked filter's input is then tested, and a non-empty text passes even
        /// if it is only spaces.
        /// </summary>
        private bool ValidadDatos()
        {
            if (cmbDependencia.SelectedValue == null)
            {
                MessageBox.Show("No se encontró la dependencia configurada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (rbEstado.Checked)
            {
                if (!(mtd_condicion_fecha(31)))
                {
                    return false;
                }
            }
            else if (rbNumeroInforme.Checked)
            {
                if (txtInforme.Text.Length == 0)
                {
                    MessageBox.Show("Debes colocar el número de informe.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else if (rbSgd.Checked)
            {
                if (txtSgd.Text.Length == 0)
                {
                    MessageBox.Show("Debes colocar el número de SGD.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else if (rbSolicitud.Checked)
            {
                if (txtNumeroSolicitud.Text.Length == 0)
                {
                    MessageBox.Show("Debes colocar el número de solicitud.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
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
        /// Passes the current row's entity to FrmSolicitudVulnerableV2. This form is closed before
        /// the detail form is shown modally, so the list does not stay open behind it.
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

            // CurrentRow is used, not SelectedRows. With full-row, single selection they point to
            // the same row.
            SolicitudVulnerable ObjSolicitudVualnearbilidad = (SolicitudVulnerable)dgvPersonaVulnera.CurrentRow.DataBoundItem;

            if (ObjSolicitudVualnearbilidad != null)
            {
                FrmSolicitudVulnerableV2 FrmSolicitudVulnerable = new FrmSolicitudVulnerableV2(ObjSolicitudVualnearbilidad);
                this.Close();
                FrmSolicitudVulnerable.ShowDialog();
            }
            else
            {
                MessageBox.Show("Debe seleccionar un registro.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dtpFechaFin_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Double-click takes a different path from the button: it opens
        /// FrmSolicitudVulnerableFirma modally, centred on this form, and keeps this list open.
        /// </summary>
        private void dgvPersonaVulnera_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvPersonaVulnera.CurrentRow != null)
            {
                SolicitudVulnerable ObjSolicitudVualnearbilidad = (SolicitudVulnerable)dgvPersonaVulnera.CurrentRow.DataBoundItem;
                FrmSolicitudVulnerableFirma FrmSolicitudVulnerable = new FrmSolicitudVulnerableFirma(ObjSolicitudVualnearbilidad);
                FrmSolicitudVulnerable.StartPosition = FormStartPosition.CenterParent;
                FrmSolicitudVulnerable.ShowDialog();
            }
        }
    }
}
