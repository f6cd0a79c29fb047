/*
 * Drives the approval, notice and signing steps of the CUE requests screen, and fills its request
 * grid with deadline priorities. AprobarCulminarPRP and AprobarCulminarPRR first pass the server's
 * time and notification checks, then close the request and queue an automatic notice.
 * TramitesNotificar walks the checked rows of the mass-closing grid. For each one, NotificarSine
 * registers an official document and mtd_notificar_out_date sends the mailbox notice; if sending
 * fails, the document is annulled. The fields tramiteInmActual and NotifiOpcion carry the current
 * request and its outcome between these methods. mtd_firmar_documento uploads a letter for signing
 * and starts a background wait on a temp marker file; bg_RunWorkerCompleted then downloads, stores
 * and opens the signed letter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Sine.Entity;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    // Closing, notice, signing and analysis-list methods of the CUE requests screen (the counters
    // show this screen's analysis labels).
    public partial class FrmSolicitudesCUE : Form
    {
        /// <summary>
        /// Approves and closes a PRP request (type 56). The time and notification-server checks run
        /// only when the type combo shows PRP; otherwise permitirAprobar stays SI and the method
        /// goes straight to the closing steps. It shows a message and returns false in three cases:
        /// nothing is selected, the server reports its notification side is off, or the server
        /// answers NO for the time window.
        /// </summary>
        public bool AprobarCulminarPRP(string NumeroTramite, string Estado) {
            string permitirAprobar = "SI";
            string cantidad = "";
            if (cmbTipoTramite.Text == "PRP") {
                // lblSeccionados holds the count of selected requests as text;
                // cmbEstado_SelectedIndexChanged resets it to 0.
                if (lblSeccionados.Text == "0") {
                    System.Windows.Forms.MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }

                // The server decides whether approvals are allowed right now; a NO answer leads to
                // the wait-until-midnight message below.
                permitirAprobar = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                if (permitirAprobar == "SI") {
                    // Reached only when the time check passed. It sends the selected count to the
                    // server, and the marker string tested below turns the answer into a refusal.
                    cantidad =
                        Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(
                            lblSeccionados.Text);
                    if (cantidad == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") {
                        permitirAprobar = "NO";
                    }
                }
            }

            // Only a NO answer stops the approval here. The server-off case is told apart from the
            // time-window case by the value left in cantidad.
            if (permitirAprobar != "SI") {
                if (permitirAprobar == "NO") {
                    if (cantidad == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") {
                        System.Windows.Forms.MessageBox.Show(
                            "El Sistema de 'Migraciones Notificaciones Prórrogas' del 'WEBSOCKET PRÓRROGAS' para envios está apagado. Por favor comunicarse con OTIC para que funcione",
                            "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return false;
                    }

                    System.Windows.Forms.MessageBox.Show(
                        "Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // Closing order: record the notice with process 56, close the extension with state A,
            // reload the stages, finalize the current stage, then close the reviewer's file.
            // EtapaTramiteInmFinalizar reads this.m_etapaActual, so CargarEtapas must run for the
            // same request first.
            RegistrarCedula(NumeroTramite, 56, "");
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(NumeroTramite, "A");
            this.CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.m_etapaActual);
            // cmbDependencia must have a selected value here; its ToString is sent as the
            // reviewer's office.
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite,
                Globales.UsuarioActual.IdOperador,
                cmbDependencia.SelectedValue.ToString(), "", "");

            //Enviar Notificacion Automatica
            string IdProceso = "PRP_56_CULM_TRAM";
            // Queues the automatic notice for type 56 under the process key set just above.
            Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(56, NumeroTramite, IdProceso);

            return true;
        }

        /// <summary>
        /// Same flow as AprobarCulminarPRP, for PRR requests. The checks run only when the combo
        /// shows PRR, and the closing uses type 57, TramiteInmCulminarProrrogaResidencia and the
        /// PRR_57 process key.
        /// </summary>
        public bool AprobarCulminarPRR(string NumeroTramite, string Estado) {
            string permitirAprobar = "SI";
            string cantidad = "";
            if (cmbTipoTramite.Text == "PRR") {
                if (lblSeccionados.Text == "0") {
                    System.Windows.Forms.MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }

                permitirAprobar = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                if (permitirAprobar == "SI") {
                    cantidad =
                        Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(
                            lblSeccionados.Text);
                    if (cantidad == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") {
                        permitirAprobar = "NO";
                    }
                }
            }

            if (permitirAprobar != "SI") {
                if (permitirAprobar == "NO") {
                    if (cantidad == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") {
                        System.Windows.Forms.MessageBox.Show(
                            "El Sistema de 'Migraciones Notificaciones Prórrogas' del 'WEBSOCKET PRÓRROGAS' para envios está apagado. Por favor comunicarse con OTIC para que funcione",
                            "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return false;
                    }

                    System.Windows.Forms.MessageBox.Show(
                        "Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // Type 57 is used both for the notice record and for the automatic notice below; keep
            // both in step with the residence-extension close call.
            RegistrarCedula(NumeroTramite, 57, "");
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, "A");
            this.CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite,
                Globales.UsuarioActual.IdOperador,
                cmbDependencia.SelectedValue.ToString(), "", "");

            //Enviar Notificacion Automatica
            string IdProceso = "PRR_57_CULM_TRAM";
            Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(57, NumeroTramite, IdProceso);

            return true;
        }

		/// <summary>
		/// Asks the server for the analysis counters for the current operator and reassign
		/// permission. It keeps the result in CantidadSolicitudCUE and shows each count on its
		/// label. Errors from the service are passed to SimException.LanzarError instead of leaving
		/// the method.
		/// </summary>
		private void CargaCantidadesAnalisis_SolicitudCUE()
		{
			SolicitudCUE SolicitudCUE = new SolicitudCUE();
			try
			{
				this.DgSolicitudCUE.AutoGenerateColumns = false;
				// The query type selects what ObtenerSolicitudCUE returns; 14 is the counters
				// query used by this method.
				SolicitudCUE.sTipo = "14";
				SolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
                SolicitudCUE.nPermisoReasigUsu = this.G_nPermisoReasigUsu_CUE;

                this.CantidadSolicitudCUE = Globales.ServicioRemoto.ObtenerSolicitudCUE(SolicitudCUE);
				// The first four labels show the FIN, OBS, SUB and INI counts; the _Asig_ labels
				// below show the matching assigned counts.
				this.lblAnalisisFinCUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_FIN_Count);
				this.lblAnalisisObsCUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_OBS_Count);
                this.lblAnalisisSubCUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_SUB_Count);

                this.lblAnalisisIniCUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_INI_Count);

                this.lblAnalisisFin_Asig_CUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_FIN_Asig_Count);
                this.lblAnalisisObs_Asig_CUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_OBS_Asig_Count);
                this.lblAnalisisSub_Asig_CUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_SUB_Asig_Count);

                this.lblAnalisisIni_Asig_CUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_INI_Asig_Count);
            }
			catch (Exception exception)
			{
				SimException.LanzarError(exception);
			}
        }

        /// <summary>
        /// Fills DgSolicitudCUE with the requests of query type 11 for today, from the server date
        /// at midnight to the next midnight. Each row gets a priority text and a coloured priority
        /// cell, both based on the days left of a 30-day deadline counted from the procedure's
        /// registration.
        /// </summary>
        private void CargaHistorialListasolicitudCUE()
        {
            SolicitudCUE oSolicitudCUE = new SolicitudCUE();
            try
            {
                DgSolicitudCUE.AutoGenerateColumns = false;
                oSolicitudCUE.sTipo = "11";
                oSolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
                // Both ends of the range come from the server clock, not the workstation, and the
                // end is the start plus one day.
                oSolicitudCUE.dFechaInicio = Globales.ServicioRemoto.FechaActual().Date;
                oSolicitudCUE.dFechaFinal = Globales.ServicioRemoto.FechaActual().Date.AddDays(1);
                oSolicitudCUE.nPermisoReasigUsu = G_nPermisoReasigUsu_CUE;
                // oSolicitudCUE_Seleccionado is a form field, so the list stays available to other
                // handlers after the grid is filled.
                oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE);
                // DataSource is cleared before Rows.Clear because the grid is then filled by hand
                // through Rows.Add.
                DgSolicitudCUE.DataSource = null;
                DgSolicitudCUE.Rows.Clear();
                int nCantidadSolicitudCUE = 0;
                string sclrPrioridad;

                foreach (SolicitudCUE oSolicitudCUE_Resul in oSolicitudCUE_Seleccionado)
                {
                    sclrPrioridad = "";
                    // The deadline is the registration date plus 30 days; days left is that
                    // deadline minus today's server date. Example: a procedure registered 25 days
                    // ago has 5 days left, which gives MEDIO; one registered 30 days ago has 0
                    // days left and gives ALTO.
                    DateTime dFechaPrioridad = Convert.ToDateTime(oSolicitudCUE_Resul.dFechaHoraRegTram).Date.AddDays(30).Date; ;
                    DateTime dFechaDias = Globales.ServicioRemoto.FechaActual().Date;
                    TimeSpan tsDiasRestantes = dFechaPrioridad - dFechaDias;
                    int nDiasRestantes = tsDiasRestantes.Days;

                    // Bands: 11 or more days is BAJO, 4 to 10 is MEDIO, and anything below 4,
                    // overdue included, is ALTO.
                    if (nDiasRestantes >= 11)
                        sclrPrioridad = "BAJO";
                    else if (nDiasRestantes >= 4)
                        sclrPrioridad = "MEDIO";
                    else if (nDiasRestantes >= 0)
                        sclrPrioridad = "ALTO";
                    else if (nDiasRestantes < 0)
                        sclrPrioridad = "ALTO";

                    // A request in stage EVALUACIÓN with state F is shown as CULMINADO, whatever
                    // its days left.
                    if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                    {
                        sclrPrioridad = "CULMINADO";
                    }

                    // The values follow the grid's column order, with null for columns not filled
                    // from the request, and a CUE code of "0" is shown blank. The priority text
                    // goes into the column named sPrioridad, which the colouring below addresses
                    // by name.
                    DgSolicitudCUE.Rows.Add(
                        null,
                        null,
                        null,
                        oSolicitudCUE_Resul.nIdSolicitudCUE,
                        oSolicitudCUE_Resul.sNumSolicitudCUE,
                        oSolicitudCUE_Resul.dFechaSolicitud,
                        oSolicitudCUE_Resul.sEtapa,
                        oSolicitudCUE_Resul.sEstado,
                        oSolicitudCUE_Resul.nIdOperadorCUE,
                        oSolicitudCUE_Resul.sNombreUsuario,
                        null,
                        null,
                        oSolicitudCUE_Resul.sNumeroTramite,
                        oSolicitudCUE_Resul.dFechaHoraRegTram,
                        oSolicitudCUE_Resul.sDesTramite,
                       oSolicitudCUE_Resul.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE_Resul.sCodigoCue),
                        null,
                        oSolicitudCUE_Resul.sIdDocumento,
                        oSolicitudCUE_Resul.sNumDocumento,
                        oSolicitudCUE_Resul.sNombre,
                        oSolicitudCUE_Resul.sPrimerApellido,
                        oSolicitudCUE_Resul.sSegundoApellido,
                        oSolicitudCUE_Resul.sIdPaisNacionalidad,
                        oSolicitudCUE_Resul.uIdPersona,
                        sclrPrioridad,
                        false);

                    // The break makes this loop body run at most once per request. It colours the
                    // row at index nCantidadSolicitudCUE, which is the row just added, because the
                    // grid was cleared and each request adds exactly one row.
                    foreach (DataGridViewRow Row in DgSolicitudCUE.Rows)
                    {
                        // The days left are computed again with the same rule, so the colour band
                        // always agrees with the priority text.
                        DateTime dFechaPrioridadFin = Convert.ToDateTime(oSolicitudCUE_Resul.dFechaHoraRegTram).AddDays(30).Date;
                        DateTime dFechaDiasFin = Globales.ServicioRemoto.FechaActual().Date;
                        TimeSpan tsDiasRestantesFin = dFechaPrioridadFin - dFechaDiasFin;
                        int nDiasRestantesFin = tsDiasRestantesFin.Days;
                         
                        // Colours: green for 11 or more days, yellow for 4 to 10, red below 4. A
                        // CULMINADO row gets white instead, in every band.
                        if (nDiasRestantesFin >= 11)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin >= 4)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin >= 0)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin < 0)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {

                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }

                        // The row index advances together with Rows.Add, one step per request.
                        nCantidadSolicitudCUE++;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading or filling is reported through
                // SimException.LanzarError; rows added before the failure stay in the grid.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Same fill and colouring as CargaHistorialListasolicitudCUE, but uses query type 16 for
        /// one request id and sends no date range.
        /// </summary>
        private void CargaListaSolicitudCUE_Registrado_Usuario(int nIdSolicitudCUE)
        {
            SolicitudCUE oSolicitudCUE = new SolicitudCUE();
            try
            {
                DgSolicitudCUE.AutoGenerateColumns = false;
                oSolicitudCUE.sTipo = "16";
                oSolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
                // The request id passed in narrows the query; the operator and the reassign
                // permission are sent as in the other lists.
                oSolicitudCUE.nIdSolicitudCUE = nIdSolicitudCUE;
                oSolicitudCUE.nPermisoReasigUsu = G_nPermisoReasigUsu_CUE;
                oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE);
                DgSolicitudCUE.DataSource = null;
                DgSolicitudCUE.Rows.Clear();
                int nCantidadSolicitudCUE = 0;
                string sclrPrioridad;

                foreach (SolicitudCUE oSolicitudCUE_Resul in oSolicitudCUE_Seleccionado)
                {
                    sclrPrioridad = "";
                    DateTime dFechaPrioridad = Convert.ToDateTime(oSolicitudCUE_Resul.dFechaHoraRegTram).Date.AddDays(30).Date; ;
                    DateTime dFechaDias = Globales.ServicioRemoto.FechaActual().Date;
                    TimeSpan tsDiasRestantes = dFechaPrioridad - dFechaDias;
                    int nDiasRestantes = tsDiasRestantes.Days;

                    if (nDiasRestantes >= 11)
                        sclrPrioridad = "BAJO";
                    else if (nDiasRestantes >= 4)
                        sclrPrioridad = "MEDIO";
                    else if (nDiasRestantes >= 0)
                        sclrPrioridad = "ALTO";
                    else if (nDiasRestantes < 0)
                        sclrPrioridad = "ALTO";

                    if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                    {
                        sclrPrioridad = "CULMINADO";
                    }

                    DgSolicitudCUE.Rows.Add(
                    null,
                    null,
                    null,
                    oSolicitudCUE_Resul.nIdSolicitudCUE,
                    oSolicitudCUE_Resul.sNumSolicitudCUE,
                    oSolicitudCUE_Resul.dFechaSolicitud,
                    oSolicitudCUE_Resul.sEtapa,
                    oSolicitudCUE_Resul.sEstado,
                    oSolicitudCUE_Resul.nIdOperadorCUE,
                    oSolicitudCUE_Resul.sNombreUsuario,
                    null,
                    null,
                    oSolicitudCUE_Resul.sNumeroTramite,
                    oSolicitudCUE_Resul.dFechaHoraRegTram,
                    oSolicitudCUE_Resul.sDesTramite,
                    oSolicitudCUE_Resul.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE_Resul.sCodigoCue),
                    null,
                    oSolicitudCUE_Resul.sIdDocumento,
                    oSolicitudCUE_Resul.sNumDocumento,
                    oSolicitudCUE_Resul.sNombre,
                    oSolicitudCUE_Resul.sPrimerApellido,
                    oSolicitudCUE_Resul.sSegundoApellido,
                    oSolicitudCUE_Resul.sIdPaisNacionalidad,
                    oSolicitudCUE_Resul.uIdPersona,
                    sclrPrioridad,
                    false);

                    foreach (DataGridViewRow Row in DgSolicitudCUE.Rows)
                    {
                        DateTime dFechaPrioridadFin = Convert.ToDateTime(oSolicitudCUE_Resul.dFechaHoraRegTram).AddDays(30).Date;
                        DateTime dFechaDiasFin = Globales.ServicioRemoto.FechaActual().Date;
                        TimeSpan tsDiasRestantesFin = dFechaPrioridadFin - dFechaDiasFin;
                        int nDiasRestantesFin = tsDiasRestantesFin.Days;

                        if (nDiasRestantesFin >= 11)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin >= 4)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin >= 0)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin < 0)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {

                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }

                        nCantidadSolicitudCUE++;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void DenegadosMenuItem1_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Builds a mailbox notice for a type 55, 56, 57 or 58 procedure from the paragraph the
        /// server generates, and sends it through CrearNotificacionSine. It returns true only when
        /// both the recipient lookup and the send answer code 00; otherwise it shows the service
        /// message and returns false. With sestado A, the beneficiaries are listed and the table
        /// block is cut from the report text.
        /// </summary>
        public bool NotificarCedula(string NumeroTramite, string sestado, string idTipoTramite) {
            // The dictionary must hold sParrafo, nNumeroDoc and nAnio; these become the text, the
            // notice number and the year.
            var diccionario =
                Globales.ServicioRemoto.CrearParrafoMensajeBuzon(NumeroTramite.Trim(), sestado, "CDN", "");

            string sParrafo = diccionario["sParrafo"].ToString();
            // Aligned paragraph tags are reduced to plain <p>, so that the split on <p> below cuts
            // at every paragraph.
            sParrafo = sParrafo.Replace("<p style=\"text-align: justify;\">", "<p>")
                .Replace("<p style=\"text-align: center;\">", "<p>");
            string[] htmlSplitAll = sParrafo.Split(new string[] {"<p>"}, new StringSplitOptions());

            ExpedienteT01Out rNotExpediente = null;
            List<ExpedienteT01> rBuscarUsuReceptorSine = null;
            string sTipoAsunto = "";
            // Type 55 looks up the recipient twice: the file holder through ConsultarUsuarioSine,
            // and the receiving user through the visa query, whose first entry is used below.
            // Because 55 is outside the if/else chain that follows, these results are kept.
            if (idTipoTramite == "55") {
                sTipoAsunto = "SOLICITUD DE VISA";
                rNotExpediente =
                    Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite,
                        TipoTramiteNot.ProrrogaPermanencia);

                rBuscarUsuReceptorSine =
                    Globales.ServicioRemoto.ConsultarUsuarioSineSolicitudVisa(NumeroTramite.Trim());
            }

            if (idTipoTramite == "58") {
                sTipoAsunto = "CAMBIO DE CALIDAD MIGRATORIA";
                rNotExpediente =
                    Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite,
                        TipoTramiteNot.CambioCalidadMigratoria);
            } else if (idTipoTramite == "57") {
                sTipoAsunto = "PRORROGA DE RESIDENCIA";
                rNotExpediente =
                    Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite,
                        TipoTramiteNot.ProrrogaResidencia);
            } else if (idTipoTramite == "56") {
                sTipoAsunto = "PRORROGA DE PERMANENCIA";
                rNotExpediente =
                    Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite,
                        TipoTramiteNot.ProrrogaPermanencia);
            }

            // Blocks the calling thread for one second before the lookup result is checked.
            System.Threading.Thread.Sleep(1000);
            // resultado is read only after the null check; any code other than 00 goes to the
            // error message at the end.
            if (rNotExpediente != null && rNotExpediente.resultado.codigo.Equals("00")) {
                CrearNotificacionIn rq = new CrearNotificacionIn();
                Entidad.Sine.Entity.Notificacion notificacion = new Entidad.Sine.Entity.Notificacion();

                notificacion.numeroExpediente = NumeroTramite;
                notificacion.strAsunto = string.Format(sTipoAsunto + " N° TRAMITE {0}", NumeroTramite);
                // For approvals (A), the notice lists every beneficiary returned for the
                // procedure, numbered from 1 in table order. Columns are read by position: 1
                // names, 2 first surname, 3 second surname, 4 birth date, 11 nationality, 14
                // document type, 15 document number.
                if (sestado == "A") {
                    notificacion.listaPersonas = new List<PersonaInfo>();
                    // The table is kept in the PersonaBeneficiaria field, replacing whatever it
                    // held before.
                    this.PersonaBeneficiaria = Globales.ServicioRemoto.ListarPersonaBeneficiaria(NumeroTramite);
                    int xcont = this.PersonaBeneficiaria.Rows.Count;
                    int xx = 0;
                    for (int i = 0; i < xcont; i++) {
                        xx = xx + 1;
                        PersonaInfo objPer = new PersonaInfo();
                        objPer.nNumOrden = xx.ToString();
                        objPer.sPaterno = this.PersonaBeneficiaria.Rows[i][2].ToString();
                        objPer.sMaterno = this.PersonaBeneficiaria.Rows[i][3].ToString();
                        objPer.sNombres = this.PersonaBeneficiaria.Rows[i][1].ToString();
                        objPer.sTipoDoc = this.PersonaBeneficiaria.Rows[i][14].ToString();
                        objPer.sNumeroDoc = this.PersonaBeneficiaria.Rows[i][15].ToString();
                        objPer.sDescripNacionalidad = this.PersonaBeneficiaria.Rows[i][11].ToString();
                        objPer.dFechaNacimiento = this.PersonaBeneficiaria.Rows[i][4].ToString();
                        notificacion.listaPersonas.Add(objPer);
                        objPer = null;
                    }
                }

                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                // For type 55, the recipient and sending users come from the first visa-query
                // entry, and the text drops the ampersand before a double break. For the other
                // types, they come from the file holder found above.
                if (idTipoTramite == "55") {
                    notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", rBuscarUsuReceptorSine[0].sNombre,
                        rBuscarUsuReceptorSine[0].sPaterno, rBuscarUsuReceptorSine[0].sMaterno);
                    notificacion.texto = diccionario["sParrafo"].ToString().Replace("&</br></br>", "</br></br>");
                    notificacion.idUsuDestino = rBuscarUsuReceptorSine[0].nIdUsuario;
                    notificacion.nIdUsuario = rBuscarUsuReceptorSine[0].nIdUsuario;
                    notificacion.idUsuOrigen = rBuscarUsuReceptorSine[0].nIdUsrActual;
                    notificacion.idUsuCreacion = rBuscarUsuReceptorSine[0].nIdUsrActual;
                    notificacion.numIdProcesoArea = rBuscarUsuReceptorSine[0].nIdProcesoSine;
                }
                else {
                    notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", rNotExpediente.expedienteT01.sNombre,
                        rNotExpediente.expedienteT01.sPaterno, rNotExpediente.expedienteT01.sMaterno);
                    notificacion.texto = diccionario["sParrafo"].ToString();
                    notificacion.idUsuDestino = rNotExpediente.expedienteT01.nIdUsuario;
                    notificacion.nIdUsuario = rNotExpediente.expedienteT01.nIdUsuario;
                    notificacion.idUsuOrigen = rNotExpediente.expedienteT01.nIdUsrActual;
                    notificacion.idUsuCreacion = rNotExpediente.expedienteT01.nIdUsrActual;
                    notificacion.numIdProcesoArea = rNotExpediente.expedienteT01.nIdProcesoSine;
                }

                #region quitar

                // For approvals, the paragraph must contain both <TABLE and TABLE>, since the cut
                // uses both positions. Example: in "a<TABLE border=1>b</TABLE>c" the start is 1
                // and the first TABLE> is at 20. The kept parts are "a" and the text from 26 on,
                // "c", giving "ac".
                if (sestado == "A") {
                    int wIni = sParrafo.IndexOf("<TABLE");
                    int wFin = sParrafo.IndexOf("TABLE>");
                    int tLen = sParrafo.Length;
                    string newString = "";
                    newString = sParrafo.Substring(0, wIni) + sParrafo.Substring(wFin + 6, tLen - (wFin + 6));

                    // Double breaks left after the cut are turned into paragraph ends before the
                    // text is split.
                    newString = newString.Replace("</br></br>", "</p></p>");
                    sParrafo = newString;
                }

                // After the split, piece 1 is taken as the title and piece 3 as the date, so the
                // paragraph must have at least three <p> tags.
                string[] htmlSplit = sParrafo.Split(new string[] {"<p>"}, new StringSplitOptions());

                // The original date text is kept so it can be removed from the body; the copy in
                // piece 3 gets its <br/> turned into a carriage return and line feed.
                string sFechaOriginal = htmlSplit[3];
                htmlSplit[3] = htmlSplit[3].Replace("<br/>", (char) 13 + "" + (char) 10 + "");

                // The body is the whole paragraph without the title and date pieces, with tags
                // stripped or turned into line breaks, then HTML-decoded.
                notificacion.strContenidoReporte = System.Web.HttpUtility.HtmlDecode(sParrafo
                    .Replace(htmlSplit[1], "")
                    .Replace(sFechaOriginal, "")
                    .Replace("</p>", "")
                    .Replace("<strong>", "")
                    .Replace("</strong>", "")
                    .Replace("<p>", "\n")
                    .Replace("</br>", "<" + "\n" + ">")
                    .Replace("<br>", "")
                    .Replace("<br/>", "\n")
                    .Trim());

                notificacion.strTituloReporte = System.Web.HttpUtility.HtmlDecode(htmlSplit[1]
                    .Replace("<strong>", "")
                    .Replace("</strong>", "")
                    .Replace("</p>", ""));

                notificacion.strFechaReporte = System.Web.HttpUtility.HtmlDecode(htmlSplit[3]
                    .Replace("<p>", "")
                    .Replace("</p>", ""));

                #endregion

                // Convert.ToInt32 throws if the dictionary holds a value that is not a number.
                notificacion.numNotificacion = Convert.ToInt32(diccionario["nNumeroDoc"]);
                notificacion.anio = Convert.ToInt32(diccionario["nAnio"]);

                rq.notificacion = notificacion;
                rq.opcionGuardar = 2;

                // The service type for the send: 58 is change of status, 56 is stay extension, and
                // any other type, 55 and 57 included, is residence extension.
                CrearNotificacionOut rNotificacion =
                    Globales.ServicioRemoto.CrearNotificacionSine(rq, idTipoTramite == "58" ? TipoTramiteNot.CambioCalidadMigratoria : (idTipoTramite == "56" ? TipoTramiteNot.ProrrogaPermanencia : TipoTramiteNot.ProrrogaResidencia));
                if (rNotificacion != null && rNotificacion.resultado.codigo.Equals("00")) {
                    return true;
                }
                else {
                    System.Windows.Forms.MessageBox.Show("Se presentaron problemas: " + rNotificacion.resultado.mensaje,
                        "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Reached when the lookup failed or no type matched; the message text is empty when
            // there was no lookup result.
            System.Windows.Forms.MessageBox.Show("Se presentaron problemas: " + (rNotExpediente != null ? rNotExpediente.resultado.mensaje : ""),
                "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Registers an official notice document for the request and sends its mailbox notice
        /// through mtd_notificar_out_date. If the send returns false or anything throws, the
        /// document just registered is annulled by its number and id, and the method returns false.
        /// A null request only shows a message.
        /// </summary>
        private bool NotificarSine(TramiteInm m_tramite) {
            if (m_tramite != null) {
                // Starts as an empty document, so the annul call in the catch has an object to
                // read even when the registration itself threw.
                DocumentoOficial l_DocumentoOficial = new DocumentoOficial();
                try {
                    DocumentoOficial documento = new DocumentoOficial();
                    documento.FechaEmision = Globales.ServicioRemoto.FechaActual();
                    documento.IdDependencia = Globales.DependenciaConfigurada;
                    documento.FechaEnvio = Globales.ServicioRemoto.FechaActual();
                    documento.NumeroTramite = m_tramite.NumeroTramite;
                    documento.IdTipoTramite = m_tramite.IdTipoTramite;
                    // The emission date, send date and year all come from the server clock.
                    documento.Ano = Globales.ServicioRemoto.FechaActual().Year.ToString();
                    // The document type and the number sequence both come from the same master
                    // parameter.
                    documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                    documento.IdDocRef = null;
                    documento.NroDocRef = null;
                    documento.FechaDocRef = null;
                    // The summary text is the outcome chosen in TramitesNotificar through
                    // NotifiOpcion.
                    documento.Sumilla = ObtenerEstadoSullima();
                    documento.Observaciones = "";
                    // The addressee is written as first surname, second surname and name,
                    // separated by spaces.
                    documento.Destinatario = m_tramite.Paterno + " " + m_tramite.Materno + " " + m_tramite.Nombre;
                    documento.RequisitoAdjunto = "";
                    documento.InicialesDirector = "";
                    documento.Activo = true;

                    string SecuenciaNumero = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                    l_DocumentoOficial = Globales.ServicioRemoto.DocumentoOficialRegistrar5(documento, SecuenciaNumero);

                    // mtd_notificar_out_date reads this.tramiteInmActual, not m_tramite;
                    // TramitesNotificar sets that field to the same request before calling here.
                    if (mtd_notificar_out_date(l_DocumentoOficial.IdDocOficial))
                        return true;
                    else {
                        Globales.ServicioRemoto.DocumentoOficialAnular(l_DocumentoOficial.NumeroDoc,
                            l_DocumentoOficial.IdDocOficial, m_tramite.NumeroTramite);
                        return false;
                    }
                }
                catch (Exception ex) {
                    // Exceptions from the notice, including failed number parsing in
                    // mtd_notificar_out_date, end up here and also annul the document.
                    System.Windows.Forms.MessageBox.Show("Error: " + ex.Message.ToString(), "Alerta",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Globales.ServicioRemoto.DocumentoOficialAnular(l_DocumentoOficial.NumeroDoc,
                        l_DocumentoOficial.IdDocOficial, m_tramite.NumeroTramite);
                    return false;
                }
            }

            System.Windows.Forms.MessageBox.Show("No existe trámite para su notificación", "Alerta",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

  /// <summary>
  /// Searches CUE requests by person data or by country with query type 13, and fills
  /// DgSolicitudCUE with the same priority text and colours as the other lists. The counters are
  /// refreshed first, so they update even when the search inputs are rejected.
  /// </summary>
  private void btnBuscarCUE_DP_Click(object sender, EventArgs e)
  {
      CargaCantidadesAnalisis_SolicitudCUE();

      // Code NNN with the name <NO DEFINIDO> means no nationality is chosen, so the search must
      // use person data: at least one field, with document type and number given only together.
      if (((ctlCodNacionalidad.Text.Trim() == "NNN") && (ctlNacionalidad.Text.Trim() == "<NO DEFINIDO>")))
      { //NNN - NACIONALIDAD NO DEFINIDO (Buscar Solicitud CUE por datos de la Persona)
          if (((ctlTipoDocumentoCUE.SelectedItem.ToString()) == "SELECCIONE") &&
                 (txtNumDocumentoCUE.Text.Trim() == "")
               && (txtNombreCUE.Text.Trim() == "")
               && (txtPrimerApellidoCUE.Text.Trim() == "")
               && (txtSegundoApellidoCUE.Text.Trim() == ""))
          {
              MessageBox.Show("Debe escribir algún dato de Búsqueda de la Persona", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
          }

          if ((ctlTipoDocumentoCUE.SelectedItem.ToString() == "SELECCIONE") &&
              (txtNumDocumentoCUE.Text.Trim() != ""))
          {
              MessageBox.Show("Debe elegir el Tipo de Documento a Buscar, para la 'Solicitud CUE'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
          }

          if ((ctlTipoDocumentoCUE.SelectedItem.ToString() != "SELECCIONE") &&
              (txtNumDocumentoCUE.Text.Trim() == ""))
          {
              MessageBox.Show("Debe escribir el Documento a Buscar, para la 'Solicitud CUE'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
          }

      } else {
          // When a nationality is given, the code must be at least three characters and the
          // country name must not be blank.
          if (((ctlCodNacionalidad.Text.Trim() != "NNN") || (ctlNacionalidad.Text.Trim() != "<NO DEFINIDO>")))
          { //Nacionalidad definida (Buscar Solicitud CUE por País)
              if ((ctlCodNacionalidad.Text.Trim().Length == 0) ||
                     (ctlCodNacionalidad.Text.Trim().Length == 1) ||
                     (ctlCodNacionalidad.Text.Trim().Length == 2) ||
                     (ctlNacionalidad.Text.Trim() == ""))
              {
                  System.Windows.Forms.MessageBox.Show("Debe elegir el País a Buscar, para la 'Solicitud CUE'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  ctlCodNacionalidad.Focus();
                  return;
              }
          }
      }

      SolicitudCUE oSolicitudCUE = new SolicitudCUE();
      // Query type 13 leaves dates, stage, state, priority, procedure type and confirmation empty,
      // so only the person and country filters apply.
      oSolicitudCUE.sTipo = "13";
      oSolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
      oSolicitudCUE.nPermisoReasigUsu = G_nPermisoReasigUsu_CUE;
      oSolicitudCUE.dFechaInicio = null;
      oSolicitudCUE.dFechaFinal = null;
      oSolicitudCUE.sEtapa = null;
      oSolicitudCUE.sEstado = null;

      oSolicitudCUE.sPrioridad = null;
      oSolicitudCUE.nIdTipoTramite = 0;
      oSolicitudCUE.sConfirRectifCUE = null;

      // Every filter that is blank or unselected is sent as null rather than as an empty string.
      if ((ctlTipoDocumentoCUE.SelectedItem.ToString()) == "SELECCIONE")
      { oSolicitudCUE.sIdDocumento = null; }
      else { oSolicitudCUE.sIdDocumento = ctlTipoDocumentoCUE.SelectedItem.ToString(); }

      // A document number without a chosen type is dropped, matching the check above.
      if ((txtNumDocumentoCUE.Text.Trim() == "" || (txtNumDocumentoCUE.Text.Trim() != "" &&
          (ctlTipoDocumentoCUE.SelectedItem.ToString()) == "SELECCIONE")))
      { oSolicitudCUE.sNumDocumento = null; }
      else { oSolicitudCUE.sNumDocumento = txtNumDocumentoCUE.Text.Trim(); }

      if ((txtNombreCUE.Text.Trim() == "")) { oSolicitudCUE.sNombre = null; }
      else { oSolicitudCUE.sNombre = txtNombreCUE.Text.Trim(); }

      if ((txtPrimerApellidoCUE.Text.Trim() == "")) { oSolicitudCUE.sPrimerApellido = null; }
      else { oSolicitudCUE.sPrimerApellido = txtPrimerApellidoCUE.Text.Trim(); }

      if ((txtSegundoApellidoCUE.Text.Trim() == "")) { oSolicitudCUE.sSegundoApellido = null; }
      else { oSolicitudCUE.sSegundoApellido = txtSegundoApellidoCUE.Text.Trim(); }

      // The country filter is dropped when it is NNN, undefined or blank; otherwise the raw code
      // text is sent.
      if (ctlCodNacionalidad.Text == "NNN" || ctlNacionalidad.Text == "<NO DEFINIDO>" ||
          ctlCodNacionalidad.Text.Trim() == "" || ctlNacionalidad.Text.Trim() == "")
      { oSolicitudCUE.sIdPaisNacionalidad = null; }
      else { oSolicitudCUE.sIdPaisNacionalidad = ctlCodNacionalidad.Text; }


      oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE);

      DgSolicitudCUE.DataSource = null;
      DgSolicitudCUE.Rows.Clear();

      int i = 0;
      string strPrioridad;

      foreach (var item in oSolicitudCUE_Seleccionado)
      {
          strPrioridad = "";

          // Same 30-day rule and bands as the other lists: 11 or more days is BAJO, 4 to 10 is
          // MEDIO, under 4 is ALTO.
          DateTime dFecha = item.dFechaHoraRegTram.Date;
          DateTime dFechaFinal = dFecha.AddDays(30).Date;
          DateTime dFechaActual = Globales.ServicioRemoto.FechaActual().Date;
          TimeSpan difFechas = dFechaFinal - dFechaActual;

          int difCantidadDias = difFechas.Days;

          if (difCantidadDias >= 11)
          {
              strPrioridad = "BAJO";
          }
          else
          {
              if (difCantidadDias >= 4)
              {
                  strPrioridad = "MEDIO";
              }
              else
              {
                  if (difCantidadDias >= 0)
                  {
                      strPrioridad = "ALTO";
                  }
                  if (difCantidadDias < 0)
                  {
                      strPrioridad = "ALTO";
                  }
              }
          }

          if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
          {
              strPrioridad = "CULMINADO";
          }


          // The values follow the same column order as the other two lists; keep all three in step
          // when columns change.
          DgSolicitudCUE.Rows.Add
          (
              null, null, null,
              item.nIdSolicitudCUE,
              item.sNumSolicitudCUE,
              item.dFechaSolicitud,
              item.sEtapa,
              item.sEstado,
              item.nIdOperadorCUE,
              item.sNombreUsuario,
              null, null,
              item.sNumeroTramite,
              item.dFechaHoraRegTram,
              item.sDesTramite,
              (item.sCodigoCue == "0") ? "" : Convert.ToString(item.sCodigoCue),
              null,
              item.sIdDocumento,
              item.sNumDocumento,
              item.sNombre,
              item.sPrimerApellido,
              item.sSegundoApellido,
              item.sIdPaisNacionalidad,
              item.uIdPersona,
              strPrioridad,
              false
                                           );

          // The break makes this run once per request, colouring row i, which is the row just
          // added.
          foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
          {
              DateTime dFechaHora = item.dFechaHoraRegTram;
              DateTime dFechaFinalCte = dFechaHora.AddDays(30).Date;
              DateTime dFechaActualCte = Globales.ServicioRemoto.FechaActual().Date;
              TimeSpan difFechasCte = dFechaFinalCte - dFechaActualCte;

              int difCantidadDiasCte = difFechasCte.Days;

              if (difCantidadDiasCte >= 11)
              {
                  if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                  {
                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                  }
                  else
                  {
                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                      DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                  }
              }
              else
              {
                  if (difCantidadDiasCte >= 4)
                  {
                      if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                      {
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                      }
                      else
                      {
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                          DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                      }
                  }
                  else
                  {
                      if (difCantidadDiasCte >= 0)
                      {
                          if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                          {
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                          }
                          else
                          {
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                              DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                          }
                      }
                      else
                      {
                          if (difCantidadDiasCte < 0)
                          {
                              if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                              {
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                              }
                              else
                              {
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                  DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                              }
                          }//fin de difCantidadDiasCte < 0
                      }//fin de difCantidadDiasCte >= 0
                  }//fin de difCantidadDiasCte >= 4
              }
              i++;
              break;
          }
      }
  }

        /// <summary>
        /// Only Regularización Extraordinaria (113) and PTP (126) procedures are notified from
        /// here; any other type in the tag does nothing.
        /// </summary>
        private void btnNotificar_Click(object sender, EventArgs e) {
            if ((int) txtTipoTramite.Tag == 113) //Regularizacion Extraordinaria
            {
                TramitesNotificar();
            }
            else if ((int) txtTipoTramite.Tag == 126) //PTP 
            {
                TramitesNotificar();
            }
        }

        /// <summary>
        /// Switches the screen between approve and notify modes for the chosen state and procedure
        /// type, and sets xTipo. It also clears the selection, so counts from the previous state
        /// are not carried over.
        /// </summary>
        private void cmbEstado_SelectedIndexChanged(object sender, EventArgs e) {
            // Types 58 and 57 always use the approve button.
            if ((int) txtTipoTramite.Tag == 58 || (int) txtTipoTramite.Tag == 57)
            {
                btnNotificar.Visible = false;
                cmdAprobarEtapa.Visible = true;
            }

            if ((int) txtTipoTramite.Tag == 113) //Regularizacion Extraordinaria
            {
                // States starting with D, E or B are the notify mode (xTipo 2): the stage-state
                // picker hides, the notify button shows, and the fourth quantity option, the
                // first-50 choice, is removed.
                if (cmbEstado.Text.Substring(0, 1) == "D" || cmbEstado.Text.Substring(0, 1) == "E" ||
                    cmbEstado.Text.Substring(0, 1) == "B") {
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = true;
                    cmdAprobarEtapa.Visible = false;
                    if (cmbCantidadSelec.Items.Count == 4) {
                        cmbCantidadSelec.Items.RemoveAt(3);
                    }

                    this.xTipo = 2;
                }
                else if (cmbEstado.Text.Substring(0, 3) == "Pre") {
                    this.xTipo = 3;
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                }
                else {
                    // Any other state uses approve mode with the stage-state picker (xTipo 1), and
                    // restores the first-50 option when it is missing.
                    label6.Visible = true;
                    cmbEstadoEtapa.Visible = true;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                    if (cmbCantidadSelec.Items.Count == 3) {
                        cmbCantidadSelec.Items.Add("50 - Los 50 primeros");
                    }

                    this.xTipo = 1;
                }
            }

            if ((int) txtTipoTramite.Tag == 126) //PTP
            {
                if (cmbEstado.Text.Substring(0, 1) == "D" || cmbEstado.Text.Substring(0, 1) == "E" ||
                    cmbEstado.Text.Substring(0, 1) == "B") {
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = true;
                    cmdAprobarEtapa.Visible = false;
                    if (cmbCantidadSelec.Items.Count == 4) {
                        cmbCantidadSelec.Items.RemoveAt(3);
                    }

                    this.xTipo = 2;
                }
                else if (cmbEstado.Text.Substring(0, 3) == "Pre") {
                    this.xTipo = 3;
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                }
                else {
                    label6.Visible = true;
                    cmbEstadoEtapa.Visible = true;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                    if (cmbCantidadSelec.Items.Count == 3) {
                        cmbCantidadSelec.Items.Add("50 - Los 50 primeros");
                    }

                    this.xTipo = 1;
                }
            }
            else {
                if (cmbCantidadSelec.Items.Count == 3) {
                    cmbCantidadSelec.Items.Add("50 - Los 50 primeros");
                }
            }

            // The grid, the selected list and both counters are cleared. lblSeccionados goes back
            // to 0, which the approval methods read as no selection.
            dgvTramiteCulminacionMasiva.DataSource = null;
            lblCantidadSelec.Visible = false;
            cmbCantidadSelec.Visible = false;
            this.m_ListaTramiteCulmMasiva.Clear();
            this.lbCantidad.Text = m_ListaTramiteCulmMasiva.Count.ToString();
            this.lblSeccionados.Text = "0";
        }

        /// <summary>
        /// Shows the context menu on a right click over a data row, for CCM or PRR only. The menu
        /// opens only when the first pre-record of the row's procedure has the state letter (D, B,
        /// E or N) matching the chosen Pre state. motivoDenegatoria is cleared on every click and
        /// set from that record's RequisitoAdjunto only when the menu opens.
        /// </summary>
        private void dgvTramiteCulminacionMasiva_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			motivoDenegatoria = "";
			if (e.Button == MouseButtons.Right && e.RowIndex > -1 && (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR"))
			{
                // The number is read from the NumeroTramite cell; the check that e.RowIndex is
                // above -1 keeps header clicks out.
                string numeroTramite = dgvTramiteCulminacionMasiva.Rows[e.RowIndex].Cells["NumeroTramite"].Value.ToString();

                List<TramiteInmPre> tramitesInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(numeroTramite);
				// Only the first pre-record returned is compared with the chosen state.
				if (tramitesInmPre.Count > 0)
				{
					bool flag = false;
					if (this.cmbEstado.Text == "Pre-Denegado" && tramitesInmPre[0].EstadoPre.Trim() == "D")
					{
						flag = true;
					}
					else if (this.cmbEstado.Text == "Pre-Abandonado" && tramitesInmPre[0].EstadoPre.Trim() == "B")
					{
						flag = true;
					}
					else if (this.cmbEstado.Text == "Pre-Desestimado" && tramitesInmPre[0].EstadoPre.Trim() == "E")
					{
						flag = true;
					}
					else if (this.cmbEstado.Text == "Pre-No Present" && tramitesInmPre[0].EstadoPre.Trim() == "N")
					{
						flag = true;
					}
					if (flag)
					{
						this.motivoDenegatoria = tramitesInmPre[0].RequisitoAdjunto;
						// The menu opens at the screen cursor position.
						this.contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
					}
				}
			}
		}

		/// <summary>
		/// Uploads the letter for signing. When the service gives a code of 1 or more, it opens the
		/// signing page and starts waiting for the reply file in the temp folder. The method
		/// returns false on both paths; the signed letter is handled later by
		/// bg_RunWorkerCompleted.
		/// </summary>
		public bool mtd_firmar_documento(byte[] Imagen_documento, string NumeroTramite)
		{
            string str =  NumeroTramite.ToString();
            // The third argument is the temp path of the marker file, named by the procedure
            // number plus resp.txt. bg_DoWork watches the same name built from sNumeroTramite, so
            // that field must hold this number for the wait to end.
            codigoFirma = Globales.ServicioRemoto.mtd_cargar_documento(Imagen_documento, str, string.Concat(Path.GetTempPath(), str, "resp.txt"));

            // A code below 1 means the upload failed; codigoFirma keeps that value.
            if (codigoFirma < 1L)
				MessageBox.Show("No se puede Cargar el Documento para la Firma.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			else
			{
				WebBrowser webBrowser = new WebBrowser();
				// Opens the signing service page for the code returned by the upload. The signed
				// letter is fetched later with that same code held in codigoFirma.
				webBrowser.Navigate(string.Concat("http://203.0.113.10:8080/SignnetSignature/Servicio?codigoFirma=", codigoFirma));
                // The wait runs on a background thread, so this method returns as soon as the page
                // is opened.
                iniciarEsperaRespuesta();
            }
			return false;
		}

        /// <summary>
        /// Builds and sends the mailbox notice for the request in tramiteInmActual, using text
        /// generated by the service for type 58, 113 or 126. The dictionary must contain the keys
        /// "textohtml", "cuerpo", "cabecera", "fecha", "numdoc" and "sano". If the recipient lookup
        /// does not return code "00", the method returns false without a message, and the caller
        /// then annuls the document.
        /// </summary>
        private bool mtd_notificar_out_date(string iddocumento) {
            // Stays an empty dictionary for any type other than 58, 113 or 126.
            Dictionary<string, object> rNotificacionCedulaCambioCalidad =
                new Dictionary<string, object>();
            if (this.tramiteInmActual.IdTipoTramite == 58) //NotificacionCedulaCCMTemporal
            {
                rNotificacionCedulaCambioCalidad =
                    Globales.ServicioRemoto.NotificacionCedulaCCMTemporal(this.tramiteInmActual.NumeroTramite);
            }
            else if (this.tramiteInmActual.IdTipoTramite == 113) //NotificacionRegExt
            {
                // Types 113 and 126 pass NotifiOpcion, the outcome letter set by
                // TramitesNotificar, together with the procedure number.
                rNotificacionCedulaCambioCalidad =
                    Globales.ServicioRemoto.NotificacionRegExt(NotifiOpcion, this.tramiteInmActual.NumeroTramite);
            }
            else if (this.tramiteInmActual.IdTipoTramite == 126) //NotificacionNuevoPTP
            {
                rNotificacionCedulaCambioCalidad =
                    Globales.ServicioRemoto.NotificacionNuevoPTP(NotifiOpcion, this.tramiteInmActual.NumeroTramite);
            }

            // Starts as a new object, so the check below has a value even when no type matched.
            ExpedienteT01Out rNotExpediente = new ExpedienteT01Out();

            string sTipoAsunto = "";
            if (this.tramiteInmActual.IdTipoTramite == 58) {
                sTipoAsunto = "NOTIFICACIÓN DE CAMBIO DE CALIDAD MIGRATORIA";
                rNotExpediente = Globales.ServicioRemoto.ConsultarUsuarioSine(this.tramiteInmActual.NumeroTramite,
                    TipoTramiteNot.CambioCalidadMigratoria);
            }
            else if (this.tramiteInmActual.IdTipoTramite == 113) {
                sTipoAsunto = "NOTIFICACIÓN DE REGULARIZACIÓN MIGRATORIA";
                rNotExpediente = Globales.ServicioRemoto.ConsultarUsuarioSine(this.tramiteInmActual.NumeroTramite,
                    TipoTramiteNot.RegularizacionExtra);
            }
            else if (this.tramiteInmActual.IdTipoTramite == 126) {
                sTipoAsunto = "NOTIFICACIÓN DE PERMISO TEMPORAL DE PERMANENCIA";
                rNotExpediente = Globales.ServicioRemoto.ConsultarUsuarioSine(this.tramiteInmActual.NumeroTramite,
                    TipoTramiteNot.NuevoPTP);
            }

            if (rNotExpediente != null && rNotExpediente.resultado.codigo.Equals("00")) {
                CrearNotificacionIn rq = new CrearNotificacionIn();
                Entidad.Sine.Entity.Notificacion notificacion = new Entidad.Sine.Entity.Notificacion();

                notificacion.numeroExpediente = this.tramiteInmActual.NumeroTramite;
                // The subject is the fixed heading for the type, with no procedure number.
                notificacion.strAsunto = string.Format(sTipoAsunto + "");

                // The HTML text goes into the notice text; cuerpo, cabecera and fecha fill the
                // report body, title and date.
                notificacion.texto = rNotificacionCedulaCambioCalidad["textohtml"].ToString();
                notificacion.idUsuDestino = rNotExpediente.expedienteT01.nIdUsuario;
                notificacion.nIdUsuario = rNotExpediente.expedienteT01.nIdUsuario;
                notificacion.idUsuOrigen = rNotExpediente.expedienteT01.nIdUsrActual;
                notificacion.idUsuCreacion = rNotExpediente.expedienteT01.nIdUsrActual;
                notificacion.numIdProcesoArea = rNotExpediente.expedienteT01.nIdProcesoSine;
                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", rNotExpediente.expedienteT01.sNombre,
                    rNotExpediente.expedienteT01.sPaterno, rNotExpediente.expedienteT01.sMaterno);
                notificacion.strContenidoReporte = rNotificacionCedulaCambioCalidad["cuerpo"].ToString();
                notificacion.strTituloReporte = rNotificacionCedulaCambioCalidad["cabecera"].ToString();
                notificacion.strFechaReporte = rNotificacionCedulaCambioCalidad["fecha"].ToString();
                // int.Parse throws on a non-numeric numdoc or sano; NotificarSine catches the
                // exception and annuls the document.
                notificacion.numNotificacion = int.Parse(rNotificacionCedulaCambioCalidad["numdoc"].ToString());
                notificacion.anio = int.Parse(rNotificacionCedulaCambioCalidad["sano"].ToString());

                rq.notificacion = notificacion;
                rq.opcionGuardar = 2;

                CrearNotificacionOut rNotificacion =
                    Globales.ServicioRemoto.CrearNotificacionSine(rq, TipoTramiteNot.NuevoPTP);
                if (rNotificacion != null && rNotificacion.resultado.codigo.Equals("00")) {
                    return true;
                }
                else {
                    // A send that does not answer 00 shows a generic message and returns false,
                    // which makes NotificarSine annul the document.
                    System.Windows.Forms.MessageBox.Show("La Notificación no se puede enviar.",
                        "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Notifies every checked procedure of the mass-closing list after one confirmation. It
        /// stops at the first procedure that cannot be read or notified, reports how many
        /// succeeded, and reloads the list only if at least one did.
        /// </summary>
        private void TramitesNotificar() {
            List<Tramite> m_listaSeleccionada = new List<Tramite>();
            // An empty grid is rejected before the selection is looked at.
            if (dgvTramiteCulminacionMasiva.RowCount == 0) {
                System.Windows.Forms.MessageBox.Show("No existe registros para Notificar.", "Alerta",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }

            for (int index = 0; index < this.m_ListaTramiteCulmMasiva.Count; ++index) {
                // ActivoSe marks a row as checked. The outcome letter is E for DESISTIDO, B for
                // ABANDONO and D for DENEGADO. NotifiOpcion is a single field, set here before any
                // notice is sent and read later by ObtenerEstadoSullima and
                // mtd_notificar_out_date.
                if (this.m_ListaTramiteCulmMasiva[index].ActivoSe) {
                    if (m_ListaTramiteCulmMasiva[index].EstadoActual.Equals("DESISTIDO"))
                        this.NotifiOpcion = "E";
                    else if (m_ListaTramiteCulmMasiva[index].EstadoActual == "ABANDONO")
                        this.NotifiOpcion = "B";
                    else if (m_ListaTramiteCulmMasiva[index].EstadoActual == "DENEGADO")
                        this.NotifiOpcion = "D";
                    m_listaSeleccionada.Add(this.m_ListaTramiteCulmMasiva[index]);
                }
            }

            if (m_listaSeleccionada.Count == 0) {
                System.Windows.Forms.MessageBox.Show("No se ha seleccionado ningún registros para su Notifición.",
                    "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            // The confirmation shows the number of selected procedures; answering No leaves
            // everything untouched.
            if(System.Windows.Forms.MessageBox.Show(("¿Está seguro de notificar " + m_listaSeleccionada.Count.ToString()) + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int cont = 0;
                foreach (Tramite l_Tramite in m_listaSeleccionada)
                {
                    // The request is stored in a field rather than a local because
                    // mtd_notificar_out_date reads this.tramiteInmActual, not a parameter. This
                    // assignment must happen before NotificarSine is called.
                    this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(l_Tramite.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {
                        // A failed notice ends the loop; notices already sent stay sent and are
                        // counted.
                        if (this.NotificarSine(this.tramiteInmActual))
                        {
                            cont = cont + 1;
                        }
                        else
                            break;
                    }
                    else
                    {
                        // A procedure that cannot be read also ends the loop.
                        System.Windows.Forms.MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    }
                }

                if (cont > 0)
                {
                    System.Windows.Forms.MessageBox.Show(("Se notificaron con exito " + cont.ToString()) + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The list is reloaded only when at least one notice went out.
                    this.CargarTramites();
                }
            }

        }

        /// <summary>
        /// Maps the outcome letter to the summary word stored in sSumilladaEstado; for any other
        /// letter the field keeps its previous value.
        /// </summary>
        private string ObtenerEstadoSullima() {
            switch (NotifiOpcion) {
                case "D":
                    this.sSumilladaEstado = "DENEGADO";
                    break;
                case "B":
                    this.sSumilladaEstado = "ABANDONO";
                    break;
                case "E":
                    this.sSumilladaEstado = "DESISTIDO";
                    break;
            }

            return sSumilladaEstado;
        }

        /// <summary>
        /// Each call creates its own BackgroundWorker, with bg_DoWork as the wait and
        /// bg_RunWorkerCompleted as the follow-up.
        /// </summary>
        public void iniciarEsperaRespuesta()
        {
            BackgroundWorker BackgroundRecuperacion;
            BackgroundRecuperacion = new BackgroundWorker();
            BackgroundRecuperacion.DoWork += new DoWorkEventHandler(bg_DoWork);
            BackgroundRecuperacion.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
            BackgroundRecuperacion.RunWorkerAsync();
        }

        /// <summary>
        /// Polls every five seconds for the marker file named by sNumeroTramite in the temp folder,
        /// and ends only once that file exists. Errors during a check are ignored and the loop goes
        /// on.
        /// </summary>
        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            bool EsperarRespuesta = true;
            do
            {
                try
                {
                    if (File.Exists(string.Concat(Path.GetTempPath(), sNumeroTramite.ToString(), "resp.txt")))
                        EsperarRespuesta = false;
                    // The sleep runs on the worker thread, so the screen stays responsive while
                    // waiting.
                    System.Threading.Thread.Sleep(5000);
                }
                catch { }
            } while (EsperarRespuesta == true);
        }

        /// <summary>
        /// This runs once the marker file has been seen. It downloads the signed letter using the
        /// code kept in codigoFirma from the upload.
        /// </summary>
        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
           // The download uses the signing code from the upload, cast to int.
           byte[] bytes = Globales.ServicioRemoto.mtd_descargar_documento((int)codigoFirma);
            // The letter is stored in the database first; only after that is it written to the
            // fixed folder and opened, and the marker file deleted.
            if (bytes != null && GuardaOficioBD(bytes))
            {
                // The saved file is named by the procedure number with a .pdf extension, replacing
                // any file of that name.
                string str = string.Concat("D:\\OFICIOS_PERSONALIZADOS_CER\\", sNumeroTramite.ToString(), ".pdf");
                FileStream fileStream = new FileStream(str, FileMode.Create, FileAccess.Write);
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();


                // Starting a process with the file name opens the saved letter with the viewer the
                // system uses for it.
                Process process = new Process();
                process.StartInfo.FileName = string.Concat("D:\\OFICIOS_PERSONALIZADOS_CER\\", sNumeroTramite.ToString(), ".pdf");
                process.Start();
                process.Close();
                // The marker file is removed so that a later wait for the same number does not end
                // at once.
                File.Delete(string.Concat(Path.GetTempPath(), sNumeroTramite.ToString(), "resp.txt"));
            }
            // codigoFirma is reset whether or not the download succeeded, so a later download cannot reuse
            // this signing code.
            codigoFirma = 0;
        }

        /// <summary>
        /// Sends the signed letter to the service for the request in sNumeroTramite, and returns
        /// true once the call returns; a failure shows up only as an exception from the service
        /// call.
        /// </summary>
        private bool GuardaOficioBD(Byte[] xDocumentoFirmado)
        {
            bool bRpta = false;

            Globales.ServicioRemoto.RegistroDatosSolicitudVisaOficio(sNumeroTramite, xDocumentoFirmado);
            bRpta = true;
            return bRpta;
        }

}
}
