/*
 * Loads the procedures shown in the bulk-completion grid for one office, date range and procedure
 * type, and maps a chosen pre-state to its final state name. CargarTramites first rejects a start
 * date after the end date, then mtd_condicion_fecha limits the span. It then builds one Tramite
 * filter and queries the remote service once per office, changing that same filter between calls.
 * The merged result is stored in m_ListaTramiteCulmMasiva, which drives the grid, the count labels
 * and the selection controls. A separate helper drops procedures with a repeated NumeroTramite.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE_Evaluacion : Form
    {
        #region Tramites

        /// <summary>
        /// Maps the pre-state text in cmbEstado to its final state name. For example "Pre-Denegado"
        /// gives "Denegado", and "Pre-No Present" gives "No Presentado". Any text that matches none
        /// of the five cases returns an empty string rather than raising an error.
        /// </summary>
        public string ObtenerNombreEstado()
        {
            string nuevoEstado = "";
            if (this.cmbEstado.Text == "Pre-Aprobado")
            {
                nuevoEstado = "Aprobado";
            }
            else if (this.cmbEstado.Text == "Pre-Denegado")
            {
                nuevoEstado = "Denegado";
            }
            else if (this.cmbEstado.Text == "Pre-Abandonado")
            {
                nuevoEstado = "Abandonado";
            }
            else if (this.cmbEstado.Text == "Pre-Desestimado")
            {
                nuevoEstado = "Desestimado";
            }
            else if (this.cmbEstado.Text == "Pre-No Present")
            {
                nuevoEstado = "No Presentado";
            }
            return nuevoEstado;
        }

        private void CargarTramites()
        {

            // Only the date parts are compared, so the times held by either picker do not affect
            // the check. A positive result means the start is later than the end.
            int resultado = DateTime.Compare(this.dtpFechaInicio.Value.Date, this.dtpFechaFin.Value.Date);
            // The search box is cleared before validation, so it is emptied even when the search
            // is then rejected.
            this.txtBuscar.Text = "";
            if (resultado > 0) //Si es mayor el las fecha inicio es superior a la final
            {
                MessageBox.Show("La fecha de final no puede ser menor a la fecha inicial",
                       "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // mtd_condicion_fecha shows its own message when it fails, and the grid is not
            // reloaded in that case.
            if (mtd_condicion_fecha())
            {
                string estado = ObtenerEstado();
                // The start and end dates travel in dFechaOblevan and FechaHoraReg. Recepcion takes
                // the first character of the stage text, so an empty stage selection throws here.
                Tramite filtro = new Tramite()
                {
                    IdTipoTramite = (int)this.txtTipoTramite.Tag,
                    IdDependencia = this.cmbDependencia.SelectedValue.ToString(),
                    EstadoActual = estado,
                    Recepcion = cmbEstadoEtapa.Text.Substring(0, 1),
                    dFechaOblevan = this.dtpFechaInicio.Value.Date,
                    FechaHoraReg = this.dtpFechaFin.Value.Date

                };

                List<Tramite> listaTotal = new List<Tramite>();
                List<Tramite> lista1 = new List<Tramite>();
                List<Tramite> lista2 = new List<Tramite>();
                List<Tramite> lista3 = new List<Tramite>();
                // Offices whose results are merged with their linked sub-offices. Sub-office codes
                // such as "MCC" are queried on their own.
                string[] dependenciasAgrupadas = new string[] { "112", "15", "62", "40", "20" };
                bool esAgrupada = false;
                // Trim is applied only for this comparison, so a padded combo value still counts
                // as a grouped office.
                for (int i = 0; i < dependenciasAgrupadas.Length; i++)
                {
                    if (filtro.IdDependencia.Trim() == dependenciasAgrupadas[i])
                    {
                        esAgrupada = true;
                        break;
                    }
                }

                int etapa;
                bool culminacionCCM;
                // Types 56 and 57 use stage 3, and type 58 uses stage 4, both through the CCM
                // service call. Every other type passes xTipo to the standard call.
                switch (filtro.IdTipoTramite)
                {
                    case 56:
                    case 57:
                        etapa = 3;
                        culminacionCCM = true;
                        break;
                    case 58:
                        etapa = 4;
                        culminacionCCM = true;
                        break;
                    default:
                        etapa = xTipo;
                        culminacionCCM = false;
                        break;
                }

                // Picks the service call once, so each office query below is a single call. Each
                // call reads the filter as it stands at that moment, including its current
                // IdDependencia.
                Func<Tramite, int, List<Tramite>> listar = (t, tipo) => culminacionCCM
                    ? Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(t, tipo)
                    : Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(t, tipo);

                if (esAgrupada)
                {
                    // Each block overwrites filtro.IdDependencia and leaves it on a code that none
                    // of the later checks match, so at most one block runs. For example, "15" ends
                    // on "MCC", which fails the "62", "40" and "20" tests. Office 112 is the only
                    // one with three queries, covering 27, 26 and itself.
                    if (filtro.IdDependencia.Trim() == "112")
                    {
                        filtro.IdDependencia = "27";
                        lista1 = listar(filtro, etapa);
                        filtro.IdDependencia = "26";
                        lista2 = listar(filtro, etapa);
                        filtro.IdDependencia = "112";
                        lista3 = listar(filtro, etapa);
                    }
                    if (filtro.IdDependencia.Trim() == "15")
                    {
                        filtro.IdDependencia = "15";
                        lista1 = listar(filtro, etapa);
                        filtro.IdDependencia = "MCC";
                        lista2 = listar(filtro, etapa);
                    }
                    if (filtro.IdDependencia.Trim() == "62")
                    {
                        filtro.IdDependencia = "62";
                        lista1 = listar(filtro, etapa);
                        filtro.IdDependencia = "ILO";
                        lista2 = listar(filtro, etapa);
                    }
                    if (filtro.IdDependencia.Trim() == "40")
                    {
                        filtro.IdDependencia = "40";
                        lista1 = listar(filtro, etapa);
                        filtro.IdDependencia = "MCH";
                        lista2 = listar(filtro, etapa);
                    }
                    if (filtro.IdDependencia.Trim() == "20")
                    {
                        filtro.IdDependencia = "20";
                        lista1 = listar(filtro, etapa);
                        filtro.IdDependencia = "MCT";
                        lista2 = listar(filtro, etapa);
                    }

                    // Lists that the chosen block did not fill stay empty, so adding all three is
                    // harmless. Records are appended in query order and are not deduplicated here.
                    listaTotal.AddRange(lista1);
                    listaTotal.AddRange(lista2);
                    listaTotal.AddRange(lista3);
                    m_ListaTramiteCulmMasiva = listaTotal;
                }
                else
                {
                    filtro.IdDependencia = this.cmbDependencia.SelectedValue.ToString();
                    if (culminacionCCM)
                    {
                        m_ListaTramiteCulmMasiva = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(filtro, etapa);
                    }
                    else
                    {
                        // In this branch etapa was set to xTipo, so passing either gives the same
                        // stage.
                        m_ListaTramiteCulmMasiva = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(filtro, xTipo);
                    }
                }

                // The selection controls are shown only when there are rows to select. With no
                // rows, the grid is unbound so that results from an earlier search do not stay
                // visible.
                if (m_ListaTramiteCulmMasiva.Count > 0)
                {
                    dgvTramiteCulminacionMasiva.AutoGenerateColumns = false;
                    dgvTramiteCulminacionMasiva.DataSource = m_ListaTramiteCulmMasiva;

                    this.lblCantidadSelec.Visible = true;
                    this.cmbCantidadSelec.Visible = true;
                }
                else
                {
                    MessageBox.Show("No se encontraron registros",
                                           "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvTramiteCulminacionMasiva.DataSource = null;

                    this.lblCantidadSelec.Visible = false;
                    this.cmbCantidadSelec.Visible = false;
                }
            }
            // This runs even when a date check failed, so the count then reflects the list from
            // the previous search. The selected counter resets to 0 on every call.
            this.lbCantidad.Text = m_ListaTramiteCulmMasiva.Count.ToString();
            this.lblSeccionados.Text = "0";
        }

        //----------------------------------------------------------
        //validaciones
        private bool mtd_condicion_fecha()
        {

            DateTime FechahFin = this.dtpFechaFin.Value;
            // Both values are truncated to dates, so dias is a whole number and the check accepts
            // 0 to 30. For example, dates 30 days apart pass and dates 31 days apart fail. The
            // lower bound also rejects an end date before the start date.
            double dias = (FechahFin.Date - this.dtpFechaInicio.Value.Date).TotalDays;
            Boolean flag = (dias < 31 && dias > -1);
            if (!flag)
            {
                MessageBox.Show("El plazo maximo de consulta es de 31 días.",
                                           "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        #endregion

        private void cmdAprobarEtapa_Click(object sender, EventArgs e)
        {
            AprobarEtapa();
        }

        /// <summary>
        /// Keeps the first Tramite for each NumeroTramite and drops later ones, preserving input
        /// order. The dictionary serves only as a set of seen numbers, and its values are never
        /// read. An empty input returns an empty list, and a null NumeroTramite makes the
        /// dictionary lookup throw.
        /// </summary>
        private List<Tramite> removeTramitesDuplicados(List<Tramite> inputList)
        {

            // List with unique items
            Dictionary<string, string> m_dctLstTramites = new Dictionary<string, string>();
            List<Tramite> uniques = new List<Tramite>();


            foreach (var item in inputList)
            {
                if (!m_dctLstTramites.ContainsKey(item.NumeroTramite))
                {
                    m_dctLstTramites.Add(item.NumeroTramite, "");
                    uniques.Add(item);
                }
            }

            return uniques;
        }
    }
}
