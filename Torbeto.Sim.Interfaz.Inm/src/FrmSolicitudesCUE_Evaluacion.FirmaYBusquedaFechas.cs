/*
 * Sends a document out for signature, waits in the background for the reply, and then stores and
 * opens the signed letter; a second part runs a date-range search of CUE requests and fills a grid
 * with them. In the signing flow, mtd_firmar_documento uploads the document and opens the signing
 * page, and iniciarEsperaRespuesta starts a worker. That worker's bg_DoWork polls the temp folder
 * for a "<number>resp.txt" marker file, and bg_RunWorkerCompleted then downloads the letter,
 * records it through GuardaOficioBD, writes it as a PDF and opens it. The upload code travels
 * between these steps in the field codigoFirma, and the marker and PDF names come from the field
 * sNumeroTramite. The search checks the dates, builds a SolicitudCUE filter, fetches the list and
 * adds one coloured row per request. CargaCantidadesAnalisis_SolicitudCUE refreshes the count
 * labels, and the mass-culmination grid opens a context menu on right-click when a request's
 * pre-state matches the selected state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.ComponentModel;
namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmSolicitudesCUE_Evaluacion : Form
	{
		/// <summary>
		/// Returns false on every path, including a successful upload, so the caller never learns
		/// the outcome from the return value; the signed letter arrives later through the
		/// background worker. NumeroTramite must not be null, because calling ToString on it would
		/// throw a NullReferenceException.
		/// </summary>
		public bool mtd_firmar_documento(byte[] Imagen_documento, string NumeroTramite)
		{
            string sNumTramite =  NumeroTramite.ToString();
            // The third argument is a path in the temp folder built from the procedure number, for
            // example "123" gives "<temp>123resp.txt"; bg_DoWork waits for a file with exactly
            // this name, built the same way. The returned code is kept in the field codigoFirma,
            // where bg_RunWorkerCompleted later reads it to download the signed letter.
            codigoFirma = Globales.ServicioRemoto.mtd_cargar_documento(Imagen_documento, sNumTramite, string.Concat(Path.GetTempPath(), sNumTramite, "resp.txt"));

            // Any code below 1, whether zero or negative, counts as a failed upload: only the
            // alert is shown, and neither the signing page nor the polling is started.
            if (codigoFirma < 1L)
				MessageBox.Show("No se puede Cargar el Documento para la Firma.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			else
			{
				// The browser is a local control used only to issue the navigation request; it is
				// not placed on the form.
				WebBrowser webBrowser = new WebBrowser();
				// Opens the signing service page for the code returned by the upload. The signed
				// letter is fetched later with that same code held in codigoFirma.
				webBrowser.Navigate(string.Concat("http://203.0.113.10:8080/SignnetSignature/Servicio?codigoFirma=", codigoFirma));
                // Polling starts only after a successful upload, so a failed upload never leaves a
                // worker waiting for a marker that will not come.
                iniciarEsperaRespuesta();
            }
			return false;
		}

        /// <summary>
        /// Every call creates a new, independent BackgroundWorker. DoWork runs on a pool thread,
        /// and RunWorkerCompleted is raised once DoWork returns, on the caller's synchronization
        /// context when one exists, such as the UI thread. All workers share the fields codigoFirma
        /// and sNumeroTramite.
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
        /// Loops until the marker file exists, with no timeout and no cancellation check, so the
        /// worker finishes and the completion handler runs only after the file appears. Any
        /// exception inside the loop is swallowed and polling simply continues.
        /// </summary>
        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            bool EsperarRespuesta = true;
            do
            {
                try
                {
                    // The file name is built from the field sNumeroTramite, not from the argument
                    // given to mtd_firmar_documento. The marker is therefore found only when that
                    // field holds the same number that was passed in as NumeroTramite.
                    if (File.Exists(string.Concat(Path.GetTempPath(), sNumeroTramite.ToString(), "resp.txt")))
                        EsperarRespuesta = false;
                    // The sleep runs even after the file has been seen, which adds up to five
                    // seconds before completion. Example: the file appears at 12 s, the checks run
                    // at 0, 5, 10 and 15 s, it is detected at 15 s, and the worker ends at about
                    // 20 s.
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
           // A null result skips storing, saving and opening the letter entirely; codigoFirma is
           // still reset below.
           byte[] bytes = Globales.ServicioRemoto.mtd_descargar_documento(codigoFirma);
            // Because of short-circuit evaluation, GuardaOficioBD runs only when the download
            // returned bytes. It returns true unless its service call throws, so in practice only
            // a null download skips the file steps.
            if (bytes != null && GuardaOficioBD(bytes))
            {
                // The PDF is named after the procedure number inside a fixed folder on drive D.
                // FileMode.Create overwrites any earlier letter for the same procedure and throws
                // if the folder does not exist.
                string rutaOficio = string.Concat("D:\\OFICIOS_PERSONALIZADOS_CER\\", sNumeroTramite.ToString(), ".pdf");
                FileStream fileStream = new FileStream(rutaOficio, FileMode.Create, FileAccess.Write);
                fileStream.Write(bytes, 0, bytes.Length);
                // The stream is closed before the viewer starts, so the whole file is flushed to
                // disk and the viewer can open it.
                fileStream.Close();


                // Starting a document path instead of a program relies on the shell's file
                // association, which works only when UseShellExecute is true, as it is by default
                // in .NET Framework.
                Process process = new Process();
                process.StartInfo.FileName = string.Concat("D:\\OFICIOS_PERSONALIZADOS_CER\\", sNumeroTramite.ToString(), ".pdf");
                process.Start();
                // Close frees the Process object's own resources; it does not close the viewer
                // that was started.
                process.Close();
                // The marker is deleted only on this success path. After a failed download it
                // stays, so the next wait for the same procedure number ends at its first check.
                File.Delete(string.Concat(Path.GetTempPath(), sNumeroTramite.ToString(), "resp.txt"));
            }
            // codigoFirma is reset whether or not the download succeeded, so a later download cannot reuse
            // this signing code.
            codigoFirma = 0;
        }
        /// <summary>
        /// Sends the signed letter to the service under the number in sNumeroTramite. The result
        /// flag is set after the call whatever the service did, so this returns true unless the
        /// call throws, and in that case the exception reaches the caller.
        /// </summary>
        private bool GuardaOficioBD(Byte[] xDocumentoFirmado)
        {
            bool bRpta = false;

            Globales.ServicioRemoto.RegistroDatosSolicitudVisaOficio(sNumeroTramite, xDocumentoFirmado);
            bRpta = true;
            return bRpta;
        }

		/// <summary>
		/// Resets the export button and the quick search, reloads the counters, and then checks the
		/// dates in a fixed order: start not after end, start not after the server's date, end not
		/// after the server's date, and a span of at most 90 days. The first check that fails shows
		/// its message and ends the handler, so the grid keeps its previous rows.
		/// </summary>
		private void btnBuscarCUE_DdS_Click(object sender, EventArgs e)
		{	
            btnExportar.Enabled = true;
            this.btnExportar.Text = "Exportar por Fechas";
            btnExportar.TextAlign = ContentAlignment.MiddleRight;
            ctlBusquedaRapida.Text = "";
            // The selection is cleared before the dates are checked, so even a rejected search
            // leaves oSolicitudCUE_Seleccionado null.
            this.oSolicitudCUE_Seleccionado = null;

            // The counters are refreshed on every click, before any date check, so they update
            // even when the search is then rejected.
            CargaCantidadesAnalisis_SolicitudCUE();
            SolicitudCUE SolicitudCUE = new SolicitudCUE();
            SolicitudCUE.sTipo = "13";
            SolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
            SolicitudCUE.nPermisoReasigUsu = this.G_nPermisoReasigUsu_CUE;


            //FECHA
            DateTime fechaInicio = this.dtpFechaInicio.Value;
            // Only the date parts are compared, so the time of day held by the pickers cannot make
            // equal days look out of order.
            int comparacionFechas = DateTime.Compare(fechaInicio.Date, this.dtpFechaFin.Value.Date);
            if (comparacionFechas > 0)
            {
                MessageBox.Show("La fecha de final no puede ser menor a la fecha inicial", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                DateTime fechaDesde = this.dtpFechaInicio.Value;
                // The limit is the date returned by the remote service, not the local clock, so a
                // workstation with a wrong date does not change the check.
                if (fechaDesde.Date > Globales.ServicioRemoto.FechaActual().Date)
                {
                    MessageBox.Show("La fecha inicial 'Desde' no puede ser mayor a la fecha actual", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    DateTime fechaHasta = this.dtpFechaFin.Value;
                    if (fechaHasta.Date > Globales.ServicioRemoto.FechaActual().Date)
                    {
                        MessageBox.Show("La fecha final 'Hasta' no puede ser mayor a la fecha actual", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        DateTime fechaFin = this.dtpFechaFin.Value;
                        double diasEntreFechas = (fechaFin.Date - this.dtpFechaInicio.Value.Date).TotalDays;
                        // The check passes when the whole-day difference is from 0 to 89. Example:
                        // 1 Jan to 31 Mar in a non-leap year gives 89, and 89 + 1 = 90 is below
                        // 91, so it is accepted as 90 inclusive days; 1 Jan to 1 Apr gives 90 and
                        // is rejected.
                        if (!(diasEntreFechas + 1.0 < 91.0 && diasEntreFechas > -1.0))
                        {
                            MessageBox.Show("El plazo máximo de consulta es de 90 días.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // The dates are parsed again from the pickers' displayed text, so
                            // Convert.ToDateTime has to be able to read that text in the current
                            // culture.
                            SolicitudCUE.dFechaInicio = Convert.ToDateTime(this.dtpFechaInicio.Text).Date;
                            // One day is added so the end works as an exclusive upper bound that
                            // covers the whole last day. Example: an end date of 15 Mar is sent as
                            // 16 Mar at 00:00.
                            SolicitudCUE.dFechaFinal = Convert.ToDateTime(this.dtpFechaFin.Text).Date.AddDays(1.0);

                            //ETAPA
                            if (this.cmbEtapaCUE.SelectedItem.ToString() == "TODOS")
                            {
                                SolicitudCUE.nIdEtapaCUE = 0;
                            }
                            else if (Convert.ToString(this.cmbEtapaCUE.SelectedItem) == "ANALISIS")
                            {
                                SolicitudCUE.nIdEtapaCUE = 2;
                            }
                            else if (Convert.ToString(this.cmbEtapaCUE.SelectedItem) == "EVALUACION")
                            {
                                SolicitudCUE.nIdEtapaCUE = 3;
                            }

                            //ESTADO
                            if (this.cmbEstadoCUE.SelectedItem.ToString() == "TODOS")
                            {
                                SolicitudCUE.sEstadoActualSoliCUE = null;
                            }
                            else if (Convert.ToString(this.cmbEstadoCUE.SelectedItem) == "INICIADO")
                            {
                                SolicitudCUE.sEstadoActualSoliCUE = "I";
                            }
                            else if (Convert.ToString(this.cmbEstadoCUE.SelectedItem) == "FINALIZADO")
                            {
                                SolicitudCUE.sEstadoActualSoliCUE = "F";
                            }
                            else if (Convert.ToString(this.cmbEstadoCUE.SelectedItem) == "OBSERVADO")
                            {
                                SolicitudCUE.sEstadoActualSoliCUE = "O";
                            }
                            else if (Convert.ToString(this.cmbEstadoCUE.SelectedItem) == "SUBSANADO")
                            {
                                SolicitudCUE.sEstadoActualSoliCUE = "S";
                            }

                            //PRIORIDAD
                            if (this.cmbPrioridadCUE.SelectedItem.ToString() == "SELECCIONAR")
                            {
                                // SELECCIONAR sends null; any other item is sent as its own text.
                                // The grid loop below filters again by the priority it computes
                                // itself.
                                SolicitudCUE.sPrioridad = null;
                            }
                            else
                            {
                                SolicitudCUE.sPrioridad = this.cmbPrioridadCUE.SelectedItem.ToString();
                            }

                            //TIPO TRAMITE
                            if (this.cmbTipoTramiteCUE.SelectedItem.ToString() == "TODOS")
                            {
                                SolicitudCUE.nIdTipoTramite = 0;
                            }
                            else
                            {
                                if (Convert.ToString(this.cmbTipoTramiteCUE.SelectedItem) == "DUPLICADO DE CARNÉ DE EXTRANJERÍA")
                                {
                                    SolicitudCUE.nIdTipoTramite = 64;
                                }
                                if (Convert.ToString(this.cmbTipoTramiteCUE.SelectedItem) == "RENOVACIÓN DE CARNÉ DE EXTRANJERÍA")
                                {
                                    SolicitudCUE.nIdTipoTramite = 117;
                                }
                            }

                            //CONFIRMAR CUE O RECTIFICAR CUE
                            if (this.cmbConfRectCUE.SelectedItem.ToString() == "TODOS")
                            {
                                SolicitudCUE.sConfirRectifCUE = null;
                            }
                            else
                            {
                                
                                if (Convert.ToString(this.cmbConfRectCUE.SelectedItem) == "CONFIRMAR CUE")
                                {
                                    SolicitudCUE.sConfirRectifCUE = "C";
                                }
                                if (Convert.ToString(this.cmbConfRectCUE.SelectedItem) == "RECTIFICAR CUE")
                                {
                                    SolicitudCUE.sConfirRectifCUE = "R";
                                }
                            }

                            if (this.chkSolicitudCUE_Uniones.Checked != true)
                            {
                                // The two branches together just copy the checkbox state into
                                // bUnionIdPersona.
                                SolicitudCUE.bUnionIdPersona = false;
                            }
                            else if (this.chkSolicitudCUE_Uniones.Checked == true)
                            {
                                SolicitudCUE.bUnionIdPersona = true;
                            }

                            // The person fields are cleared so that this search filters only by
                            // dates and the combo selections, never by a person.
                            SolicitudCUE.sIdDocumento = null;
                            SolicitudCUE.sNumDocumento = null;
                            SolicitudCUE.sNombre = null;
                            SolicitudCUE.sPrimerApellido = null;
                            SolicitudCUE.sSegundoApellido = null;
                            SolicitudCUE.sIdPaisNacionalidad = null;

                            // The returned list replaces the selection, and the loop below
                            // iterates over it directly, so a null result would throw there.
                            this.oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(SolicitudCUE);


                            // The grid is unbound before its rows are cleared, because Rows.Clear
                            // throws InvalidOperationException on a data-bound grid.
                            this.DgSolicitudCUE.DataSource = null;
                            this.DgSolicitudCUE.Rows.Clear();



                            // Index of the next row to be added. It goes up only when a row is
                            // added, and since the grid starts empty, it always equals the index
                            // of the row just added when that row is coloured.
                            int nRowCUE = 0;
                            foreach (SolicitudCUE oSolicitudCUE in this.oSolicitudCUE_Seleccionado)
                            {
                                string sPrioridad = "";
                                // The deadline is 30 days after registration, and diasRestantes is the
                                // number of whole days left. Example: registered 1 Mar, today 20
                                // Mar, deadline 31 Mar, diasRestantes = 11, BAJO. A value of 4 to 10 gives
                                // MEDIO; anything below 4, overdue included, gives ALTO.
                                DateTime fechaLimite = oSolicitudCUE.dFechaHoraRegTram.Date.AddDays(30.0).Date;
                                // The service's date is fetched again for each request, and once
                                // more in the colouring pass for each added row.
                                DateTime fechaActual = Globales.ServicioRemoto.FechaActual().Date;
                                int diasRestantes = (fechaLimite - fechaActual).Days;

                                if (diasRestantes >= 11)
                                {
                                    sPrioridad = "BAJO";
                                }
                                else if (diasRestantes >= 4)
                                {
                                    sPrioridad = "MEDIO";
                                }
                                else if (diasRestantes >= 0)
                                {
                                    sPrioridad = "ALTO";
                                }
                                else if (diasRestantes < 0)
                                {
                                    sPrioridad = "ALTO";
                                }

                                // A request that is finished (estado "F") in the EVALUACIÓN stage
                                // is marked CULMINADO whatever its days remaining. Such a request
                                // can appear only under SELECCIONAR, because the three filter
                                // branches below need BAJO, MEDIO or ALTO.
                                if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                                {
                                    sPrioridad = "CULMINADO";
                                }

                                // With SELECCIONAR every request is added. With BAJO, MEDIO or
                                // ALTO, the matching branch below adds only requests whose
                                // computed priority equals the selected level.
                                if (this.cmbPrioridadCUE.Text == "SELECCIONAR")
                                {
                                    // The 27 values are matched to the grid's columns by position,
                                    // so their order must follow the column order; the priority is
                                    // the 26th value. A CUE code of "0" is shown as empty.
                                    this.DgSolicitudCUE.Rows.Add(new object[]
									{
										null,
										null,
										null,
										null,
										oSolicitudCUE.nIdSolicitudCUE,
										oSolicitudCUE.sNumSolicitudCUE,
										oSolicitudCUE.dFechaSolicitud,
										oSolicitudCUE.sEtapa,
										oSolicitudCUE.sEstado,
										oSolicitudCUE.nIdOperadorCUE,
										oSolicitudCUE.sNombreUsuario,
										null,
										null,
										oSolicitudCUE.sNumeroTramite,
										oSolicitudCUE.dFechaHoraRegTram,
										oSolicitudCUE.sDesTramite,
										oSolicitudCUE.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE.sCodigoCue),
										null,
										oSolicitudCUE.sIdDocumento,
										oSolicitudCUE.sNumDocumento,
										oSolicitudCUE.sNombre,
										oSolicitudCUE.sPrimerApellido,
										oSolicitudCUE.sSegundoApellido,
										oSolicitudCUE.sIdPaisNacionalidad,
										oSolicitudCUE.uIdPersona,
										sPrioridad,
										false
									});

                                    // The break ends the loop after its first pass, so the body
                                    // runs once per added row and styles Rows[nRowCUE]. Because a
                                    // row was just added, the loop always has at least one row to
                                    // visit.
                                    foreach (object objFila in this.DgSolicitudCUE.Rows)
                                    {
                                        DataGridViewRow fila = (DataGridViewRow)objFila;
                                        // This gives the same day count as diasRestantes, because
                                        // taking Date after adding 30 days gives the same date as
                                        // taking it before.
                                        DateTime fechaLimiteFila = oSolicitudCUE.dFechaHoraRegTram.AddDays(30.0).Date;
                                        DateTime fechaActualFila = Globales.ServicioRemoto.FechaActual().Date;
                                        int diasRestantesFila = (fechaLimiteFila - fechaActualFila).Days;

                                        // The priority cell is coloured light green for 11 or more
                                        // days, yellow for 4 to 10, and red below 4, overdue
                                        // included. Finished evaluations stay white in every band.
                                        if (diasRestantesFila >= 11)
                                        {
                                            if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }
                                            else
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }
                                        }
                                        else if (diasRestantesFila >= 4)
                                        {
                                            if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }
                                            else
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }
                                        }
                                        else if (diasRestantesFila >= 0)
                                        {
                                            if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }
                                            else
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }
                                        }
                                        else if (diasRestantesFila < 0)
                                        {
                                            if (oSolicitudCUE.sEtapa == "EVALUACIÓN" && oSolicitudCUE.sEstado == "F")
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }
                                            else
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }
                                        }

                                        // The counter moves only here, inside the single pass,
                                        // keeping it equal to the index of the next row to be
                                        // added.
                                        nRowCUE++;
                                        break;
                                    }
                                }

                                if (this.cmbPrioridadCUE.Text == "BAJO")
                                {
                                    // The priority computed on the client must also be BAJO, so a
                                    // request is shown only when the client's calculation agrees
                                    // with the selected level.
                                    if (sPrioridad == "BAJO")
                                    {
                                        this.DgSolicitudCUE.Rows.Add(new object[]
										{
											null,
											null,
											null,
											null,
											oSolicitudCUE.nIdSolicitudCUE,
											oSolicitudCUE.sNumSolicitudCUE,
											oSolicitudCUE.dFechaSolicitud,
											oSolicitudCUE.sEtapa,
											oSolicitudCUE.sEstado,
											oSolicitudCUE.nIdOperadorCUE,
											oSolicitudCUE.sNombreUsuario,
											null,
											null,
											oSolicitudCUE.sNumeroTramite,
											oSolicitudCUE.dFechaHoraRegTram,
											oSolicitudCUE.sDesTramite,
											oSolicitudCUE.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE.sCodigoCue),
											null,
											oSolicitudCUE.sIdDocumento,
											oSolicitudCUE.sNumDocumento,
											oSolicitudCUE.sNombre,
											oSolicitudCUE.sPrimerApellido,
											oSolicitudCUE.sSegundoApellido,
											oSolicitudCUE.sIdPaisNacionalidad,
											oSolicitudCUE.uIdPersona,
											sPrioridad,
											false
										});

                                        foreach (object objFila in this.DgSolicitudCUE.Rows)
                                        {
                                            DataGridViewRow fila = (DataGridViewRow)objFila;
                                            DateTime fechaLimiteFila = oSolicitudCUE.dFechaHoraRegTram.AddDays(30.0).Date;
                                            DateTime fechaActualFila = Globales.ServicioRemoto.FechaActual().Date;
                                            int diasRestantesFila = (fechaLimiteFila - fechaActualFila).Days;

                                            // Since BAJO is set only for 11 or more days and
                                            // CULMINADO replaces it for finished evaluations, this
                                            // condition holds for every row that reaches here.
                                            if (diasRestantesFila >= 11)
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }

                                            nRowCUE++;
                                            break;
                                        }
                                    }
                                }

                                if (this.cmbPrioridadCUE.Text == "MEDIO")
                                {
                                    // A row is added only when the client-computed priority is
                                    // MEDIO, meaning 4 to 10 days remain.
                                    if (sPrioridad == "MEDIO")
                                    {
                                        this.DgSolicitudCUE.Rows.Add(new object[]
										{
											null,
											null,
											null,
											null,
											oSolicitudCUE.nIdSolicitudCUE,
											oSolicitudCUE.sNumSolicitudCUE,
											oSolicitudCUE.dFechaSolicitud,
											oSolicitudCUE.sEtapa,
											oSolicitudCUE.sEstado,
											oSolicitudCUE.nIdOperadorCUE,
											oSolicitudCUE.sNombreUsuario,
											null,
											null,
											oSolicitudCUE.sNumeroTramite,
											oSolicitudCUE.dFechaHoraRegTram,
											oSolicitudCUE.sDesTramite,
											oSolicitudCUE.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE.sCodigoCue),
											null,
											oSolicitudCUE.sIdDocumento,
											oSolicitudCUE.sNumDocumento,
											oSolicitudCUE.sNombre,
											oSolicitudCUE.sPrimerApellido,
											oSolicitudCUE.sSegundoApellido,
											oSolicitudCUE.sIdPaisNacionalidad,
											oSolicitudCUE.uIdPersona,
											sPrioridad,
											false
										});

                                        foreach (object objFila in this.DgSolicitudCUE.Rows)
                                        {
                                            DataGridViewRow fila = (DataGridViewRow)objFila;
                                            DateTime fechaLimiteFila = oSolicitudCUE.dFechaHoraRegTram.AddDays(30.0).Date;
                                            DateTime fechaActualFila = Globales.ServicioRemoto.FechaActual().Date;
                                            int diasRestantesFila = (fechaLimiteFila - fechaActualFila).Days;

                                            // MEDIO implies at least 4 days remain, so every row
                                            // that reaches here is coloured yellow.
                                            if (diasRestantesFila >= 4)
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }

                                            nRowCUE++;
                                            break;
                                        }
                                    }
                                }

                                if (this.cmbPrioridadCUE.Text == "ALTO")
                                {
                                    // A row is added only when the client-computed priority is
                                    // ALTO, meaning fewer than 4 days remain, overdue included.
                                    if (sPrioridad == "ALTO")
                                    {
                                        this.DgSolicitudCUE.Rows.Add(new object[]
										{
											null,
											null,
											null,
											null,
											oSolicitudCUE.nIdSolicitudCUE,
											oSolicitudCUE.sNumSolicitudCUE,
											oSolicitudCUE.dFechaSolicitud,
											oSolicitudCUE.sEtapa,
											oSolicitudCUE.sEstado,
											oSolicitudCUE.nIdOperadorCUE,
											oSolicitudCUE.sNombreUsuario,
											null,
											null,
											oSolicitudCUE.sNumeroTramite,
											oSolicitudCUE.dFechaHoraRegTram,
											oSolicitudCUE.sDesTramite,
											oSolicitudCUE.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE.sCodigoCue),
											null,
											oSolicitudCUE.sIdDocumento,
											oSolicitudCUE.sNumDocumento,
											oSolicitudCUE.sNombre,
											oSolicitudCUE.sPrimerApellido,
											oSolicitudCUE.sSegundoApellido,
											oSolicitudCUE.sIdPaisNacionalidad,
											oSolicitudCUE.uIdPersona,
											sPrioridad,
											false
										});

                                        foreach (object objFila in this.DgSolicitudCUE.Rows)
                                        {
                                            DataGridViewRow fila = (DataGridViewRow)objFila;
                                            DateTime fechaLimiteFila = oSolicitudCUE.dFechaHoraRegTram.AddDays(30.0).Date;
                                            DateTime fechaActualFila = Globales.ServicioRemoto.FechaActual().Date;
                                            int diasRestantesFila = (fechaLimiteFila - fechaActualFila).Days;

                                            // Both branches colour the cell red, so every ALTO row
                                            // looks the same whether or not it is overdue.
                                            if (diasRestantesFila >= 0)
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }
                                            else if (diasRestantesFila < 0)
                                            {
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                                this.DgSolicitudCUE.Rows[nRowCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                            }

                                            nRowCUE++;
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        
		/// <summary>
		/// Fetches the counters for the current operator with type code "14" and writes ten of them
		/// to the labels. Any exception is handed to SimException.LanzarError instead of being
		/// thrown to the click handler.
		/// </summary>
		private void CargaCantidadesAnalisis_SolicitudCUE()
		{
			SolicitudCUE SolicitudCUE = new SolicitudCUE();
			try
			{
				// With column generation turned off, the grid keeps only its designer-defined
				// columns, which the positional row arrays above depend on.
				this.DgSolicitudCUE.AutoGenerateColumns = false;
				SolicitudCUE.sTipo = "14";
				SolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
                SolicitudCUE.nPermisoReasigUsu = this.G_nPermisoReasigUsu_CUE;

                // The result is kept in the field CantidadSolicitudCUE, so the counters remain
                // available after the labels are filled.
                this.CantidadSolicitudCUE = Globales.ServicioRemoto.ObtenerSolicitudCUE(SolicitudCUE);
				this.lblAnalisisFinCUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_FIN_Count);
				this.lblAnalisisObsCUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_OBS_Count);
                this.lblAnalisisSubCUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_SUB_Count);

                this.lblEvaluacionIniCUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Evaluacion_INI_Count);
                this.lblEvaluacionFinCUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Evaluacion_FIN_Count);

                this.lblAnalisisFin_Asig_CUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_FIN_Asig_Count);
                this.lblAnalisisObs_Asig_CUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_OBS_Asig_Count);
                this.lblAnalisisSub_Asig_CUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Analisis_SUB_Asig_Count);

                this.lblEvaluacionIni_Asig_CUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Evaluacion_INI_Asig_Count);
                this.lblEvaluacionFin_Asig_CUE.Text = Convert.ToString(this.CantidadSolicitudCUE.Evaluacion_FIN_Asig_Count);
            }
			catch (Exception exception)
			{
				SimException.LanzarError(exception);
			}
        }

        private void dgvTramiteCulminacionMasiva_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The stored reason is cleared on every click with any mouse button, so a left click
			// also empties it.
			motivoDenegatoria = "";
			// A row index of -1 is the header row and is ignored. The menu can open only on a
			// right click when the procedure type is CCM or PRR.
			if (e.Button == MouseButtons.Right && e.RowIndex > -1 && (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR"))
			{
                // Value.ToString() throws if the NumeroTramite cell of the clicked row is empty.
                string numeroTramite = dgvTramiteCulminacionMasiva.Rows[e.RowIndex].Cells["NumeroTramite"].Value.ToString();

                // Only the first pre-record returned is examined; an empty list does nothing.
                List<TramiteInmPre> tramitesInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(numeroTramite);
				if (tramitesInmPre.Count > 0)
				{
					bool estadoCoincide = false;
					// Each state in the combo pairs with one letter: Pre-Denegado with D,
					// Pre-Abandonado with B, Pre-Desestimado with E and Pre-No Present with N.
					// Trim lets padded codes match.
					if (this.cmbEstado.Text == "Pre-Denegado" && tramitesInmPre[0].EstadoPre.Trim() == "D")
					{
						estadoCoincide = true;
					}
					else if (this.cmbEstado.Text == "Pre-Abandonado" && tramitesInmPre[0].EstadoPre.Trim() == "B")
					{
						estadoCoincide = true;
					}
					else if (this.cmbEstado.Text == "Pre-Desestimado" && tramitesInmPre[0].EstadoPre.Trim() == "E")
					{
						estadoCoincide = true;
					}
					else if (this.cmbEstado.Text == "Pre-No Present" && tramitesInmPre[0].EstadoPre.Trim() == "N")
					{
						estadoCoincide = true;
					}
					if (estadoCoincide)
					{
						// The record's RequisitoAdjunto is kept in motivoDenegatoria while the
						// menu is open. Cursor.Position and this Show overload both use screen
						// coordinates, so the menu opens at the pointer.
						this.motivoDenegatoria = tramitesInmPre[0].RequisitoAdjunto;
						this.contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
					}
				}
			}
		}
    }
}
