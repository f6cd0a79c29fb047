/*
 * Runs the date-range search for CUE requests and related form controls. The search validates the
 * period, turns the combo selections into codes on a SolicitudCUE filter, fetches the list from
 * the remote service and fills DgSolicitudCUE with one row per request. Each row gets a priority
 * label and colour from the days left before a 30-day limit counted from its registration date. An
 * F12 picker fills the nationality code and name boxes, and a checkbox sets the reassignment
 * permission value that the date search sends. Tab selection sets two flags that record which
 * search tab is active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE : Form
    {
        #region BUSQUEDA POR FECHAS
        /// <summary>
        /// Builds the filter, checks the date range, queries the service and refills the grid. When
        /// the user picks a priority in the combo, only requests whose computed label matches it
        /// are added. The grid's colour scheme must stay in step with the label thresholds used
        /// further down.
        /// </summary>
        private void btnBuscarCUE_DdS_Click(object sender, EventArgs e)
        {
            // Clears the quick-search box and drops the previous result list before the new
            // search, so nothing from an earlier query stays selected.
            ctlBusquedaRapida.Text = "";
            oSolicitudCUE_Seleccionado = null;
            CargaCantidadesAnalisis_SolicitudCUE();
            SolicitudCUE objeSolicitudCUE = new SolicitudCUE();
            // Every date search sends type "06" and the current operator id. It also sends the
            // permission value kept by chkRolAdminSoliCUE_CheckedChanged, so that checkbox takes
            // effect on the next click here.
            objeSolicitudCUE.sTipo = "06";
            objeSolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
            objeSolicitudCUE.nPermisoReasigUsu = G_nPermisoReasigUsu_CUE;

            double diasEntreFechas;
            bool cPlazoSoliCue;
            // The checks run in order: start after end, start after the server date, then end
            // after the server date. The first failing check shows its message and returns before
            // anything is queried. The dates are taken from the remote service, not the local
            // clock.
            if (dtpFechaInicio.Value.Date > dtpFechaFin.Value.Date)
            {
                MessageBox.Show("La fecha de final no puede ser menor a la fecha inicial", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dtpFechaInicio.Value.Date > Globales.ServicioRemoto.FechaActual().Date)
            {
                MessageBox.Show("La fecha inicial 'Desde' no puede ser mayor a la fecha actual", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if(dtpFechaFin.Value.Date > Globales.ServicioRemoto.FechaActual().Date)
            {
                MessageBox.Show("La fecha final 'Hasta' no puede ser mayor a la fecha actual", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // TotalDays is a whole number because both values are truncated to the date. Start
                // and end 89 days apart give 89, so 90 calendar days counting both ends pass.
                // Dates 90 days apart give 91 days and are rejected. The earlier check already
                // guarantees the difference is not negative.
                diasEntreFechas = (dtpFechaFin.Value.Date - dtpFechaInicio.Value.Date).TotalDays;
                cPlazoSoliCue = ((diasEntreFechas + 1) < 91 && diasEntreFechas > -1) ? true : false;
                if (cPlazoSoliCue == false)
                {
                    MessageBox.Show("El plazo máximo de consulta es de 90 días.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The dates are parsed from the pickers' displayed text and truncated to midnight.
                objeSolicitudCUE.dFechaInicio = Convert.ToDateTime(dtpFechaInicio.Text).Date;
                // The end is moved to midnight of the following day, so the range reaches the
                // start of the day after 'Hasta' and covers the whole final day.
                objeSolicitudCUE.dFechaFinal = Convert.ToDateTime(dtpFechaFin.Text).Date.AddDays(1);

                //ETAPA - ESTADO - PRIORIDAD - TIPO TRAMITE SOLICITUD
                if (cmbEtapaCUE.SelectedItem.ToString() == "TODOS")
                { objeSolicitudCUE.nIdEtapaCUE = 0; }
                else if(cmbEtapaCUE.SelectedItem.ToString() == "RECEPCION SOLICITUD CUE")
                { objeSolicitudCUE.nIdEtapaCUE = 1; }
                else if (cmbEtapaCUE.SelectedItem.ToString() == "ANALISIS")
                { objeSolicitudCUE.nIdEtapaCUE = 2; }

                if (cmbEstadoCUE.SelectedItem.ToString() == "TODOS")
                { objeSolicitudCUE.sEstadoActualSoliCUE = null; }
                else if (cmbEstadoCUE.SelectedItem.ToString() == "INICIADO")
                { objeSolicitudCUE.sEstadoActualSoliCUE = "I"; }
                else if (cmbEstadoCUE.SelectedItem.ToString() == "FINALIZADO")
                { objeSolicitudCUE.sEstadoActualSoliCUE = "F"; }
                else if (cmbEstadoCUE.SelectedItem.ToString() == "OBSERVADO")
                { objeSolicitudCUE.sEstadoActualSoliCUE = "O"; }
                else if (cmbEstadoCUE.SelectedItem.ToString() == "SUBSANADO")
                { objeSolicitudCUE.sEstadoActualSoliCUE = "S"; }

                // "SELECCIONAR" means no priority filter and sends null. Any other item is sent as
                // its own text, and the same text decides later which rows are shown.
                if (cmbPrioridadCUE.SelectedItem.ToString() == "SELECCIONAR")
                { objeSolicitudCUE.sPrioridad = null; }
                else
                { objeSolicitudCUE.sPrioridad = cmbPrioridadCUE.SelectedItem.ToString(); }

                if (cmbTipoTramiteCUE.SelectedItem.ToString() == "TODOS")
                { objeSolicitudCUE.nIdTipoTramite = 0; }
                else {
                    if (cmbTipoTramiteCUE.SelectedItem.ToString() == "DUPLICADO DE CARNÉ DE EXTRANJERÍA")
                    { objeSolicitudCUE.nIdTipoTramite = 64; }

                    if (cmbTipoTramiteCUE.SelectedItem.ToString() == "RENOVACIÓN DE CARNÉ DE EXTRANJERÍA")
                    { objeSolicitudCUE.nIdTipoTramite = 117; }
                }

                if (cmbConfRectCUE.SelectedItem.ToString() == "TODOS")
                { objeSolicitudCUE.sConfirRectifCUE = null; }
                else {
                    if (cmbConfRectCUE.SelectedItem.ToString() == "CONFIRMAR CUE")
                    { objeSolicitudCUE.sConfirRectifCUE = "C"; }

                    if (cmbConfRectCUE.SelectedItem.ToString() == "RECTIFICAR CUE")
                    { objeSolicitudCUE.sConfirRectifCUE = "R"; }
                }

                //UNIONES
                if (chkSolicitudCUE_Uniones.Checked == false)
                { objeSolicitudCUE.bUnionIdPersona = false; }
                else if (chkSolicitudCUE_Uniones.Checked == true)
                { objeSolicitudCUE.bUnionIdPersona = true; }

                // The person fields are cleared so that this search filters only by dates and the
                // combo values, not by document or name.
                objeSolicitudCUE.sIdDocumento = null;
                objeSolicitudCUE.sNumDocumento = null;
                objeSolicitudCUE.sNombre = null;
                objeSolicitudCUE.sPrimerApellido = null;
                objeSolicitudCUE.sSegundoApellido = null;
                objeSolicitudCUE.sIdPaisNacionalidad = null;

                // The returned list is kept in oSolicitudCUE_Seleccionado, so other handlers on
                // the form see the result of the latest search.
                oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(objeSolicitudCUE);
                int nIndex;
                // DataSource is detached before Rows.Clear because a bound DataGridView does not
                // allow clearing its rows directly. Rows are then added by hand.
                DgSolicitudCUE.DataSource = null;
                DgSolicitudCUE.Rows.Clear();
                // nIndex counts the rows actually added. It points at the newest row, so that
                // row's priority cell can be styled; it stays correct only because the grid starts
                // empty and each add advances it once.
                nIndex = 0;
                foreach (SolicitudCUE oSolicitudCUE in oSolicitudCUE_Seleccionado)
                {
                    // Days left = (registration date + 30) − today. Registered 19 days ago gives
                    // 11, which is BAJO. Registered 20 days ago gives 10, which is MEDIO (4 to
                    // 10). Registered 27 days ago gives 3, and registered 35 days ago gives −5;
                    // both are ALTO (any value of 3 or less). Today's date is read from the remote
                    // service again for each request.
                    string sPrioridad = "";
                    var fechaRegistro = oSolicitudCUE.dFechaHoraRegTram.Date;
                    DateTime fechaLimite = fechaRegistro.AddDays(30).Date;
                    DateTime fechaActual = Globales.ServicioRemoto.FechaActual().Date;
                    TimeSpan tiempoRestante = fechaLimite - fechaActual;
                    int nCasePrioridad = tiempoRestante.Days;
                    if (nCasePrioridad >= 11)
                    { sPrioridad = "BAJO"; }
                    else if (nCasePrioridad >= 4)
                    { sPrioridad = "MEDIO"; }
                    else if (nCasePrioridad >= 0)
                    { sPrioridad = "ALTO"; }
                    else if (nCasePrioridad < 0)
                    { sPrioridad = "ALTO"; }

                    // A request in stage "EVALUACIÓN" with state "F" overrides the time-based
                    // label with "CULMINADO". Such rows never match the BAJO, MEDIO or ALTO
                    // filters below.
                    if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                    { sPrioridad = "CULMINADO"; }
                    
                    // With no priority chosen, every returned request is added whatever its label.
                    // The three blocks below add a request only when its label equals the chosen
                    // priority.
                    if (cmbPrioridadCUE.Text == "SELECCIONAR")
                    {
                        // The row has 26 cells in the grid's column order. Cells 0–2, 10, 11 and
                        // 16 are left empty, cell 24 holds the priority label and cell 25 starts
                        // unchecked.
                        DgSolicitudCUE.Rows.Add(new object[]
                        {
                                /*0*/ null,
                                /*1*/ null,
                                /*2*/ null,
                                /*3*/ oSolicitudCUE.nIdSolicitudCUE,
                                /*4*/ oSolicitudCUE.sNumSolicitudCUE,
                                /*5*/ oSolicitudCUE.dFechaSolicitud,
                                /*6*/ oSolicitudCUE.sEtapa,
                                /*7*/ oSolicitudCUE.sEstado,
                                /*8*/ oSolicitudCUE.nIdOperadorCUE,
                                /*9*/ oSolicitudCUE.sNombreUsuario,
                                /*10*/ null,
                                /*11*/ null,
                                /*12*/ oSolicitudCUE.sNumeroTramite,
                                /*13*/ oSolicitudCUE.dFechaHoraRegTram,
                                /*14*/ oSolicitudCUE.sDesTramite,
                                /*15*/ oSolicitudCUE.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE.sCodigoCue),
                                /*16*/ null,
                                /*17*/ oSolicitudCUE.sIdDocumento,
                                /*18*/ oSolicitudCUE.sNumDocumento,
                                /*19*/ oSolicitudCUE.sNombre,
                                /*20*/ oSolicitudCUE.sPrimerApellido,
                                /*21*/ oSolicitudCUE.sSegundoApellido,
                                /*22*/ oSolicitudCUE.sIdPaisNacionalidad,
                                /*23*/ oSolicitudCUE.uIdPersona,
                                /*24*/ sPrioridad,
                                /*25*/ false
                        });

                        // The loop body runs once because of the break, so it only styles row
                        // nIndex, the row just added. The loop is skipped only if the grid has no
                        // rows, which cannot happen right after an add. The days-left value is
                        // recomputed with the same result as above, because .Date is applied after
                        // adding 30 days.
                        foreach (DataGridViewRow theRow in DgSolicitudCUE.Rows)
                        {
                            var fechaHoraRegistro = oSolicitudCUE.dFechaHoraRegTram;
                            DateTime fechaLimiteFila = fechaHoraRegistro.AddDays(30).Date;
                            DateTime fechaActualFila = Globales.ServicioRemoto.FechaActual().Date;
                            TimeSpan tiempoRestanteFila = fechaLimiteFila - fechaActualFila;
                            int nCasePrioridadb = tiempoRestanteFila.Days;

                            // Colours follow the label thresholds: 11 or more is light green, 4 to
                            // 10 is yellow, and 3 or less, including overdue, is red. Any
                            // "CULMINADO" row gets white instead, whatever its days left.
                            if (nCasePrioridadb >= 11)
                            {
                                if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                                {
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                            }
                            else if (nCasePrioridadb >= 4)
                            {
                                if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                                {
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                            }
                            else if (nCasePrioridadb >= 0)
                            {
                                if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                                {
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                            }
                            else if (nCasePrioridadb < 0)
                            {
                                if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                                {
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                    DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                            }
                            // Advancing nIndex after each styled row keeps it equal to the index
                            // of the next row to be added.
                            nIndex++;
                            break;
                        }
                    }

                    // BAJO filter: only rows labelled BAJO are added, and every one of them has 11
                    // or more days left. That makes the light-green check below always true for
                    // them.
                    if (cmbPrioridadCUE.Text == "BAJO" && sPrioridad == "BAJO")
                    {
                        DgSolicitudCUE.Rows.Add(new object[]
                        {
                                /*0*/ null,
                                /*1*/ null,
                                /*2*/ null,
                                /*3*/ oSolicitudCUE.nIdSolicitudCUE,
                                /*4*/ oSolicitudCUE.sNumSolicitudCUE,
                                /*5*/ oSolicitudCUE.dFechaSolicitud,
                                /*6*/ oSolicitudCUE.sEtapa,
                                /*7*/ oSolicitudCUE.sEstado,
                                /*8*/ oSolicitudCUE.nIdOperadorCUE,
                                /*9*/ oSolicitudCUE.sNombreUsuario,
                                /*10*/ null,
                                /*11*/ null,
                                /*12*/ oSolicitudCUE.sNumeroTramite,
                                /*13*/ oSolicitudCUE.dFechaHoraRegTram,
                                /*14*/ oSolicitudCUE.sDesTramite,
                                /*15*/ oSolicitudCUE.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE.sCodigoCue),
                                /*16*/ null,
                                /*17*/ oSolicitudCUE.sIdDocumento,
                                /*18*/ oSolicitudCUE.sNumDocumento,
                                /*19*/ oSolicitudCUE.sNombre,
                                /*20*/ oSolicitudCUE.sPrimerApellido,
                                /*21*/ oSolicitudCUE.sSegundoApellido,
                                /*22*/ oSolicitudCUE.sIdPaisNacionalidad,
                                /*23*/ oSolicitudCUE.uIdPersona,
                                /*24*/ sPrioridad,
                                /*25*/ false
                        });

                        // As in the unfiltered block, this runs once to colour the new row, then
                        // advances nIndex.
                        foreach (DataGridViewRow theRow in DgSolicitudCUE.Rows)
                        {
                            var fechaHoraRegistro = oSolicitudCUE.dFechaHoraRegTram;
                            DateTime fechaLimiteFila = fechaHoraRegistro.AddDays(30).Date;
                            DateTime fechaActualFila = Globales.ServicioRemoto.FechaActual().Date;
                            TimeSpan tiempoRestanteFila = fechaLimiteFila - fechaActualFila;
                            int nCasePrioridadc = tiempoRestanteFila.Days;

                            if (nCasePrioridadc >= 11)
                            {
                                DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            nIndex++;
                            break;
                        }
                    }

                    // MEDIO filter: only rows labelled MEDIO are added, and each of them has 4 to
                    // 10 days left. That is why the single ">= 4" test is enough to paint them
                    // yellow.
                    if (cmbPrioridadCUE.Text == "MEDIO" && sPrioridad == "MEDIO")
                    {
                        DgSolicitudCUE.Rows.Add(new object[]
                        {
                                /*0*/ null,
                                /*1*/ null,
                                /*2*/ null,
                                /*3*/ oSolicitudCUE.nIdSolicitudCUE,
                                /*4*/ oSolicitudCUE.sNumSolicitudCUE,
                                /*5*/ oSolicitudCUE.dFechaSolicitud,
                                /*6*/ oSolicitudCUE.sEtapa,
                                /*7*/ oSolicitudCUE.sEstado,
                                /*8*/ oSolicitudCUE.nIdOperadorCUE,
                                /*9*/ oSolicitudCUE.sNombreUsuario,
                                /*10*/ null,
                                /*11*/ null,
                                /*12*/ oSolicitudCUE.sNumeroTramite,
                                /*13*/ oSolicitudCUE.dFechaHoraRegTram,
                                /*14*/ oSolicitudCUE.sDesTramite,
                                /*15*/ oSolicitudCUE.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE.sCodigoCue),
                                /*16*/ null,
                                /*17*/ oSolicitudCUE.sIdDocumento,
                                /*18*/ oSolicitudCUE.sNumDocumento,
                                /*19*/ oSolicitudCUE.sNombre,
                                /*20*/ oSolicitudCUE.sPrimerApellido,
                                /*21*/ oSolicitudCUE.sSegundoApellido,
                                /*22*/ oSolicitudCUE.sIdPaisNacionalidad,
                                /*23*/ oSolicitudCUE.uIdPersona,
                                /*24*/ sPrioridad,
                                /*25*/ false
                        });

                        // Runs once to colour the just-added row yellow, then advances nIndex.
                        foreach (DataGridViewRow theRow in DgSolicitudCUE.Rows)
                        {
                            var fechaHoraRegistro = oSolicitudCUE.dFechaHoraRegTram;
                            DateTime fechaLimiteFila = fechaHoraRegistro.AddDays(30).Date;
                            DateTime fechaActualFila = Globales.ServicioRemoto.FechaActual().Date;
                            TimeSpan tiempoRestanteFila = fechaLimiteFila - fechaActualFila;
                            int nCasePrioridadd = tiempoRestanteFila.Days;

                            if (nCasePrioridadd >= 4)
                            {
                                DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            nIndex++;
                            break;
                        }
                    }

                    // ALTO filter: adds rows with 3 or fewer days left, including overdue ones.
                    // "CULMINADO" rows are excluded because their label was overwritten.
                    if (cmbPrioridadCUE.Text == "ALTO" && sPrioridad == "ALTO")
                    {
                        DgSolicitudCUE.Rows.Add(new object[]
                        {
                                /*0*/ null,
                                /*1*/ null,
                                /*2*/ null,
                                /*3*/ oSolicitudCUE.nIdSolicitudCUE,
                                /*4*/ oSolicitudCUE.sNumSolicitudCUE,
                                /*5*/ oSolicitudCUE.dFechaSolicitud,
                                /*6*/ oSolicitudCUE.sEtapa,
                                /*7*/ oSolicitudCUE.sEstado,
                                /*8*/ oSolicitudCUE.nIdOperadorCUE,
                                /*9*/ oSolicitudCUE.sNombreUsuario,
                                /*10*/ null,
                                /*11*/ null,
                                /*12*/ oSolicitudCUE.sNumeroTramite,
                                /*13*/ oSolicitudCUE.dFechaHoraRegTram,
                                /*14*/ oSolicitudCUE.sDesTramite,
                                /*15*/ oSolicitudCUE.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE.sCodigoCue),
                                /*16*/ null,
                                /*17*/ oSolicitudCUE.sIdDocumento,
                                /*18*/ oSolicitudCUE.sNumDocumento,
                                /*19*/ oSolicitudCUE.sNombre,
                                /*20*/ oSolicitudCUE.sPrimerApellido,
                                /*21*/ oSolicitudCUE.sSegundoApellido,
                                /*22*/ oSolicitudCUE.sIdPaisNacionalidad,
                                /*23*/ oSolicitudCUE.uIdPersona,
                                /*24*/ sPrioridad,
                                /*25*/ false
                        });

                        // Both branches paint red, so every added ALTO row is red whether or not
                        // it is overdue.
                        foreach (DataGridViewRow theRow in DgSolicitudCUE.Rows)
                        {
                            var fechaHoraRegistro = oSolicitudCUE.dFechaHoraRegTram;
                            DateTime fechaLimiteFila = fechaHoraRegistro.AddDays(30).Date;
                            DateTime fechaActualFila = Globales.ServicioRemoto.FechaActual().Date;
                            TimeSpan tiempoRestanteFila = fechaLimiteFila - fechaActualFila;
                            int nCasePrioridade = tiempoRestanteFila.Days;

                            if (nCasePrioridade >= 0)
                            {
                                DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else if (nCasePrioridade < 0)
                            {
                                DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nIndex].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            nIndex++;
                            break;
                        }
                    }
                }                
            }
        }
        #endregion

        #region BUSQUEDA POR NACIONALIDAD
        
        /// <summary>
        /// F12 in the nationality code box opens the country picker. Other keys pass through
        /// untouched.
        /// </summary>
        private void ctlCodNacionalidad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                NacionalidadLista();
            }
        }

        /// <summary>
        /// Fills the country list and shows it in a modal picker with columns for code (width 50)
        /// and name (width 250). On OK the chosen code and name go into the two nationality boxes.
        /// Any other dialog result leaves both boxes as they were.
        /// </summary>
        private void NacionalidadLista()
        {
            // The list is rebuilt from Globales.PaisMaestro every time the picker opens, replacing
            // the previous m_colPaises.
            m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
            
            FrmListaSmall<Pais> frmL = new FrmListaSmall<Pais>(m_colPaises, "Paises");
            frmL.BrowseColumns.Add(new BrowseColumnClass("IdPais", "Código", 50, 0));
            frmL.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Pais", 250, 1));

            if (frmL.ShowDialog() == DialogResult.OK)
            {
                // Result is read only after OK, when the picker holds a selected country. Focus
                // then returns to the code box.
                ctlCodNacionalidad.Text = frmL.Result.IdPais;
                ctlNacionalidad.Text = frmL.Result.Nombre;
                frmL.Dispose();
                ctlCodNacionalidad.Focus();
            }
        }

        #endregion

        #region BUSQUEDA POR ROL DE ADMINISTRADOR
        /// <summary>
        /// Mirrors the checkbox into G_nPermisoReasigUsu_CUE, 1 when checked and 0 when not. The
        /// date search copies this value into nPermisoReasigUsu of its filter.
        /// </summary>
        private void chkRolAdminSoliCUE_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRolAdminSoliCUE.Checked == true)
            {
                G_nPermisoReasigUsu_CUE = 1;
            }
            else if (chkRolAdminSoliCUE.Checked == false)
            {
                G_nPermisoReasigUsu_CUE = 0;
            }
        }
        #endregion

        #region CONTROL DE TABULADOR PARA CARGAR DATOS
        /// <summary>
        /// Each tab caption turns its own flag on and the other flag off. Tabs with a null Tag
        /// are ignored.
        /// </summary>
        private void tabControl_Analisis_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Tags are compared as exact strings. A tag matching neither caption leaves both flags
            // as they were.
            if (e.TabPage.Tag != null)
            {
                if (e.TabPage.Tag.ToString() == "Búsqueda - Datos de Solicitud CUE")
                {
                    G_TapPage_An_DdS = true;
                    G_TapPage_An_DP = false;
                }

                if (e.TabPage.Tag.ToString() == "Búsqueda - Datos Personales CUE")
                {
                    G_TapPage_An_DdS = false;
                    G_TapPage_An_DP = true;
                }
            }
        }
        #endregion
    }
}
