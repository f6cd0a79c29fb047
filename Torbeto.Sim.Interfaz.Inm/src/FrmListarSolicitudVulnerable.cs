/*
 * Lists vulnerability-evaluation requests for the form's dependency and opens a chosen one in a
 * detail form. The constructor fills the dependency combo from the remote service. Radio buttons
 * pick one search criterion, and Campos_Ocultas shows only that criterion's inputs after
 * ResetearControles hides and clears all of them. Buscar validates the input, copies the
 * dependency and the chosen criterion into a SolicitudVulnerable filter, and binds the service's
 * result list to the grid. CellFormatting colours the grid by request age and state, and Ver
 * Solicitud passes the current row's bound object to FrmSolicitudVulnerable.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmListarSolicitudVulnerable : System.Windows.Forms.Form
    {
        #region Variables Privadas
        /// <summary>
        /// Dependencies bound to cmbDependencia; CargarDepedendencia replaces this list with the
        /// service results.
        /// </summary>
        List<Dependencia> colDependencia = new List<Dependencia>();
        /// <summary>
        /// Id of the configured dependency, or empty when Globales.DependenciaMaestro has no entry
        /// for it; it becomes the combo's selected value.
        /// </summary>
        string sDependenciaActual = "";
        /// <summary>
        /// Server date taken once when the form is built, with the time removed; CellFormatting
        /// measures request age against it, so it does not advance while the form stays open.
        /// </summary>
        DateTime fechaActual = Globales.ServicioRemoto.FechaActual().Date;
        #endregion

        #region Constructor
        public FrmListarSolicitudVulnerable()
        {
            // Must run first, because CargarDepedendencia writes to controls created here.
            InitializeComponent();
            CargarDepedendencia();
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Loads the dependency list and preselects the configured one. The combo stays disabled,
        /// so the search uses this preselection. Any exception is passed to
        /// SimException.LanzarError.
        /// </summary>
        private void CargarDepedendencia()
        {
            try
            {
                // Puts the state filter on its first item, R-REGISTRADO.
                cbxEstado.SelectedIndex = 0;
                colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE();
                // With a null list the combo gets no data source, so SelectedValue stays null and
                // Buscar later refuses to search.
                if (colDependencia != null)
                {
                    sDependenciaActual = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia : "";

                    // For id "65" the list is swapped for the one ListarDependenciasIRCE_Jefatura
                    // returns for that id.
                    if (sDependenciaActual.Trim() == "65")
                    {
                        colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE_Jefatura(sDependenciaActual);
                    }

                    cmbDependencia.Enabled = false;
                    // DisplayMember and ValueMember set after DataSource override the designer's
                    // Sigla and IdTipoTramite, so SelectedValue is matched against IdDependencia.
                    this.cmbDependencia.DataSource = colDependencia;
                    this.cmbDependencia.DisplayMember = "Nombre";
                    this.cmbDependencia.ValueMember = "IdDependencia";
                    this.cmbDependencia.AutoCompleteSource = AutoCompleteSource.ListItems;
                    // Id "107" is looked up in the combo as "25 ", trailing space included, so the
                    // match depends on a stored IdDependencia with that exact text.
                    if (sDependenciaActual.Trim() == "107")
                    {
                        sDependenciaActual = "25 ";
                    }
                    cmbDependencia.SelectedValue = sDependenciaActual;
                }
            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
            }
        }

        /// <summary>
        /// The view button starts disabled until a search returns rows; the layout for the default
        /// Beneficiario criterion is then applied.
        /// </summary>
        private void FrmListarSolicitudVulnerabilidad_Load(object sender, EventArgs e)
        {
            this.btnEvalTra.Enabled = false;

            Campos_Ocultas();
        }

        /// <summary>
        /// Called on load and by each criterion radio's CheckedChanged. That event fires for the
        /// radio losing the check as well as for the one gaining it, so a switch runs this twice;
        /// it starts from a full reset each time, so the result is the same.
        /// </summary>
        private void Campos_Ocultas()
        {
            ResetearControles();
            if (rbBeneficiario.Checked)
            {
                ConfigurarBeneficiario();
            }
            else if (rbRangoFechaSol.Checked)
            {
                ConfigurarRangoFecha();
            }
            else if (rbRangoFechaCit.Checked)
            {
                ConfigurarRangoFecha2();
            }
            else if (rbEstado.Checked)
            {
                ConfigurarEstado();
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
        /// Hides every criterion input and clears its value, setting the dates back to today, so a
        /// criterion that is shown again starts empty.
        /// </summary>
        private void ResetearControles()
        {
            this.lblMaterno.Visible = false;
            this.lblPaterno.Visible = false;
            this.lblNombre.Visible = false;
            this.txtNombres.Visible = false;
            this.txtMaterno.Visible = false;
            this.txtPaterno.Visible = false;
            this.cbxTipoDoc.Visible = false;
            this.txtNumeroDoc.Visible = false;
            this.lblFechaInicio.Visible = false;
            this.lblFechaFin.Visible = false;
            this.dtpFechaInicio.Visible = false;
            this.dtpFechaFin.Visible = false;
            this.lblEstado.Visible = false;
            this.cbxEstado.Visible = false;
            this.lblNumeroSolicitud.Visible = false;
            this.txtNumeroSolicitud.Visible = false;
            this.lblTipoDoc.Visible = false;
            this.lblNumDocumento.Visible = false;
            txtNombres.Text = "";
            txtMaterno.Text = "";
            txtPaterno.Text = "";
            cbxTipoDoc.SelectedIndex = -1;
            txtNumeroDoc.Text = "";
            dtpFechaInicio.Value = DateTime.Now;
            dtpFechaFin.Value = DateTime.Now;
            this.cbxEstado.SelectedIndex = 0;
            this.txtNumeroSolicitud.Text = "";
            this.txtNumeroDoc.Text = "";
        }
        /// <summary>
        /// Clears the inputs and unbinds the grid but keeps the current criterion layout visible.
        /// </summary>
        private void Limpiar()
        {
            txtNombres.Text = "";
            txtMaterno.Text = "";
            txtPaterno.Text = "";
            cbxTipoDoc.SelectedIndex = -1;
            txtNumeroDoc.Text = "";
            dtpFechaInicio.Value = DateTime.Now;
            dtpFechaFin.Value = DateTime.Now;
            this.cbxEstado.SelectedIndex = 0;
            this.txtNumeroSolicitud.Text = "";
            this.txtNumeroDoc.Text = "";
            dgvPersonaVulnera.DataSource = null;
        }
        /// <summary>
        /// Shows the name and document inputs. Setting Checked to its current value raises no
        /// CheckedChanged, so this does not re-enter Campos_Ocultas.
        /// </summary>
        private void ConfigurarBeneficiario()
        {
            this.lblMaterno.Visible = true;
            this.lblPaterno.Visible = true;
            this.lblNombre.Visible = true;
            this.txtNombres.Visible = true;
            this.txtMaterno.Visible = true;
            this.txtPaterno.Visible = true;
            this.cbxTipoDoc.Visible = true;
            this.txtNumeroDoc.Visible = true;
            this.rbBeneficiario.Checked = true;
            this.lblTipoDoc.Visible = true;
            this.lblNumDocumento.Visible = true;
        }

        private void ConfigurarRangoFecha()
        {
            this.lblFechaInicio.Visible = true;
            this.lblFechaFin.Visible = true;
            this.dtpFechaInicio.Visible = true;
            this.dtpFechaFin.Visible = true;
            this.rbRangoFechaSol.Checked = true;
        }

        /// <summary>
        /// Shows the same inputs as ConfigurarRangoFecha; Buscar tells the two apart by which radio
        /// is checked and applies a different day limit to each.
        /// </summary>
        private void ConfigurarRangoFecha2()
        {
            this.lblFechaInicio.Visible = true;
            this.lblFechaFin.Visible = true;
            this.dtpFechaInicio.Visible = true;
            this.dtpFechaFin.Visible = true;
            this.rbRangoFechaCit.Checked = true;
        }

        private void ConfigurarEstado()
        {
            this.lblEstado.Visible = true;
            this.cbxEstado.Visible = true;
            this.rbEstado.Checked = true;
        }

        private void ConfigurarSolicitud()
        {
            this.lblNumeroSolicitud.Visible = true;
            this.txtNumeroSolicitud.Visible = true;
            this.rbSolicitud.Checked = true;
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
        /// Builds one filter object per search: the dependency is always set, plus only the fields
        /// of the checked criterion.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            bool req = ValidadDatos();
            if (req)
            {
                SolicitudVulnerable objSolicitudVulnerablePersona = new SolicitudVulnerable();
                // With no selected dependency there is nothing to scope the search to, so it stops
                // before calling the service.
                if (this.cmbDependencia.SelectedValue == null)
                {
                    MessageBox.Show("No se ha configurado la dependencia.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                objSolicitudVulnerablePersona.sDependencia = this.cmbDependencia.SelectedValue.ToString();
                if (rbBeneficiario.Checked)
                {
                    // Empty text boxes are sent as null rather than as empty strings.
                    objSolicitudVulnerablePersona.sNombres = (txtNombres.Text == "") ? null : txtNombres.Text;
                    objSolicitudVulnerablePersona.sApellidoPaterno = (txtPaterno.Text == "") ? null : txtPaterno.Text;
                    objSolicitudVulnerablePersona.sApellidoMaterno = (txtMaterno.Text == "") ? null : txtMaterno.Text;
                    objSolicitudVulnerablePersona.sIdTipoDocumento = (cbxTipoDoc.Text == "") ? null : cbxTipoDoc.Text;
                    objSolicitudVulnerablePersona.sNroDocumento = (txtNumeroDoc.Text == "") ? null : txtNumeroDoc.Text;
                }
                else if (rbEstado.Checked)
                {
                    // Only the leading code letter is sent; for example, "V-VALIDADO" gives "V".
                    objSolicitudVulnerablePersona.sIdEstadoSolicitud = cbxEstado.Text.Substring(0, 1);
                }
                else if (rbRangoFechaSol.Checked)
                {
                    // A request-date range may be at most 29 days apart (limit 30); the citation
                    // range below allows at most 2 days (limit 3).
                    bool req_fecha = mtd_condicion_fecha(30);
                    if (req_fecha)
                    {
                        objSolicitudVulnerablePersona.dFechaIniSolicitud = dtpFechaInicio.Value.Date;
                        objSolicitudVulnerablePersona.dFechaFinSolicitud = dtpFechaFin.Value.Date;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (rbRangoFechaCit.Checked)
                {
                    bool req_fecha = mtd_condicion_fecha(3);
                    if (req_fecha)
                    {
                        objSolicitudVulnerablePersona.dFechaInCit = dtpFechaInicio.Value.Date;
                        objSolicitudVulnerablePersona.dFechaFiCit = dtpFechaFin.Value.Date;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (rbSolicitud.Checked)
                {
                    objSolicitudVulnerablePersona.sNumeroSolicitud = txtNumeroSolicitud.Text;
                }

                List<SolicitudVulnerable> colPersonaVulerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(objSolicitudVulnerablePersona);
                // Only the designer's columns are bound, through their DataPropertyName, which
                // keeps CellFormatting's fixed column indexes in place.
                dgvPersonaVulnera.AutoGenerateColumns = false;
                if (colPersonaVulerable.Count > 0)
                {
                    btnEvalTra.Enabled = true;
                    dgvPersonaVulnera.DataSource = colPersonaVulerable;
                }
                else
                {
                    dgvPersonaVulnera.DataSource = null;
                    btnEvalTra.Enabled = false;
                    MessageBox.Show("No existen registro on los fitros seleccionados.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Users cannot add rows, so the row count equals the number of records returned,
                // and it is 0 after an empty result.
                LblTotal.Text = "Se encontraron " + Convert.ToString(dgvPersonaVulnera.Rows.Count) + " registros";
            }
        }

        /// <summary>
        /// Accepts the range when the whole-day difference, end minus start, is from 0 to dias - 1,
        /// with times of day dropped first. With dias 30, a start on day 1 and an end on day 30
        /// gives 29 and is accepted. An end on day 31 gives 30 and is rejected. An end before the
        /// start gives a negative value and is rejected.
        /// </summary>
        private bool mtd_condicion_fecha(int dias)
        {
            DateTime fec_fin;
            fec_fin = dtpFechaFin.Value;
            double dias_calc;
            dias_calc = (fec_fin.Date - dtpFechaInicio.Value.Date).TotalDays;
            bool req;
            req = dias_calc < dias && dias_calc > -1;
            if (!req)
            {
                MessageBox.Show("El plazo maximo de consulta es de " + dias + " días.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the Beneficiario criterion is checked, and it requires the names and the paternal
        /// surname. For the other criteria the matching layout is reapplied and true is returned.
        /// </summary>
        private bool ValidadDatos()
        {
            if (rbBeneficiario.Checked)
            {
                if (txtNombres.Text.Length == 0)
                {
                    MessageBox.Show("El nombre es obligatorio", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (txtPaterno.Text.Length == 0)
                {
                    MessageBox.Show("El apellido paterno es obligatorio", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else if (rbRangoFechaSol.Checked)
            {
                ConfigurarRangoFecha();
            }
            else if (rbRangoFechaCit.Checked)
            {
                ConfigurarRangoFecha2();
            }
            else if (rbEstado.Checked)
            {
                ConfigurarEstado();
            }
            else if (rbEstado.Checked)
            {
                ConfigurarEstado();
            }
            else if (rbSolicitud.Checked)
            {
                ConfigurarSolicitud();
            }
            return true;
        }

        private void cbxTipoDoc_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the row under the grid's current cell, whose bound item is the SolicitudVulnerable
        /// returned by the search.
        /// </summary>
        private void btnEvalTra_Click(object sender, EventArgs e)
        {
            if (dgvPersonaVulnera.Rows.Count == 0)
            {
                MessageBox.Show("No hay persona en el registro.\r\nBúsque y seleccione una persona para continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (dgvPersonaVulnera.SelectedRows == null)
                {
                    MessageBox.Show("Selecciona una Persona para continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    SolicitudVulnerable objSolicitudVulnerable = (SolicitudVulnerable)dgvPersonaVulnera.CurrentRow.DataBoundItem;
                    if (objSolicitudVulnerable != null)
                    {
                        FrmSolicitudVulnerable frm = new FrmSolicitudVulnerable(objSolicitudVulnerable);
                        // This list form is closed before the detail form is shown as a modal
                        // dialog.
                        Close();
                        frm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un registro.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        private void btnLimpiarBsqAdm_Click(object sender, EventArgs e)
        {
            Limpiar();
        }
        #endregion
        #region TooTip
        /// <summary>
        /// Runs for each cell as it is formatted. Column 4 holds the request date, column 2 the
        /// indicator and column 12 the state.
        /// </summary>
        private void dgvPersonaVulnera_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Se valida el estado de la solicitud
            if (e.RowIndex < 0)
                return;
            var celda1 = dgvPersonaVulnera.Rows[e.RowIndex].Cells[4].Value;
            if (celda1 == null)
                return;
            // A request older than 30 days colours every cell of its row red and skips the state
            // colouring. With fechaActual 40 days after the request, 40 > 30 gives red; at exactly
            // 30 days it falls through to the state check.
            double totalDias = (fechaActual.Date - Convert.ToDateTime(celda1).Date).TotalDays;
            if (totalDias > 30)
            {
                e.CellStyle.BackColor = Color.Red;
                return;
            }

            int indexColumnIndexEstado = 12;
            int indexColumnIndexCar = 2;

            // State colouring touches only the indicator cell: green for REGISTRADO, orange for
            // NOTIFICADO, and no colour for any other value.
            if (e.ColumnIndex == indexColumnIndexCar && indexColumnIndexEstado < dgvPersonaVulnera.Columns.Count)
            {

                var estado = dgvPersonaVulnera.Rows[e.RowIndex].Cells[indexColumnIndexEstado].Value;
                if (estado != null && estado.ToString() == "REGISTRADO")
                {
                    e.CellStyle.BackColor = Color.Green;
                }
                else if (estado != null && estado.ToString() == "NOTIFICADO")
                {
                    e.CellStyle.BackColor = Color.Orange;
                }
            }

        }
        #endregion
    }
}
