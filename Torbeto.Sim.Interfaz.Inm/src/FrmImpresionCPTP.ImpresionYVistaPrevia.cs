/*
 * Prints and previews the two work queues of this form: Carné PTP entries in grdColaCE and fichas
 * in grdFicha. For carnets, the print and preview handlers build a list of report rows from the
 * selected grid rows and feed it to a front report and then a back report. A duplicate or
 * data-change trámite is first resolved to the trámite that carries the carnet. Printing then
 * records each print remotely, voids the earlier record and may close the impression stage;
 * preview instead logs a consultation audit. Ficha printing hands each row to ProcesarImpresion
 * and then records the print unless the reprint rule applies. The fields m_tramite,
 * m_tramiteDuplicado and m_persona are shared and reassigned throughout: m_tramiteDuplicado saves
 * the row's own trámite while m_tramite briefly holds the carnet trámite.
 */
#region VB Support

#pragma warning disable CS0105 // using directive was previously declared
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Newtonsoft.Json;
using iTextSharp.text.pdf;
using DateInterval = Microsoft.VisualBasic.DateInterval;




#pragma warning restore CS0105 // using directive was previously declared
#endregion VB Support

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Prints the selected carnets in two passes. The first pass builds one CarnetPTPRpt per
        /// usable row and checks each print. The front and back reports are then sent to the
        /// configured printer. The second pass records each print against its carnet and updates
        /// the trámite. After that the rows are removed from the queue and the form is cleared.
        /// </summary>
        private void cmdPrintCE_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strTram = "";
                // bLoop is form state. It is set for this run and cleared on each early exit that
                // builds nothing, and the null branch of the row loop reads it.
                bLoop = true;
                int diasCE = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, m_fechaActual.Date, m_fechaActual.Date.AddDays(10)));
                if (grdColaCE.SelectedRows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    bLoop = false;
                    return;
                }
                // The printer is checked before any remote reads, so a missing printer costs no
                // service calls. It is checked again just before each side is sent.
                if (!ValidaImpresora())
                {
                    System.Windows.Forms.MessageBox.Show("La impresora no se encuentra configurada.", "Error:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    volverImprimir = false;
                    return;
                }
                var result = default(DialogResult);
                var lstCPTP = new System.Collections.Generic.List<CarnetPTPRpt>();
                foreach (DataGridViewRow fila in grdColaCE.SelectedRows)
                {
                    int i = fila.Index;
                    string numeroTramite = "";
                    numeroTramite = grdColaCE.Rows[i].Cells[0].Value.ToString();
                    ////Ve si el tramite es un CE (REFIM | EMCE), si es el caso lo actualiza al tramite origen de C.E.,
                    ////continua con la impresion sin cambios 
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeer(numeroTramite, true);
                    // Type 95 and data-change trámites do not own the carnet data.
                    // RetornaTramiteCarnet swaps in the trámite that does, and its number is the
                    // one used to load the report row.
                    if (m_tramite.IdTipoTramite == 95 || (EsTramiteModificacionDatos(m_tramite)))
                    {
                        //obtiene el número del trámite origen (RCE, MAE, CPTP)
                        m_tramite = RetornaTramiteCarnet(m_tramite);
                        numeroTramite = m_tramite.NumeroTramite.ToString();
                    }
                    else
                    {
                        numeroTramite = grdColaCE.Rows[i].Cells[0].Value.ToString();
                    }
                    //carga el reporrte DePaso
                    CarnetPTPRpt infoCPTP = GetCPTPInfo(numeroTramite);
                    if (infoCPTP != null)
                    {
                        var objImg = new ImageConverter();
                        var objBarrCode = new ImageConverter();
                        var barCodeRpt = new CodigoBarraRpt();
                        //Codigo de Barras para la Ficha
                        var barCode = new Barcode39();
                        barCode.Code = grdColaCE.Rows[i].Cells[3].Value.ToString();
                        var barCodeImage = barCode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                        // Cell 2 must hold Guid text. Anything else throws a FormatException,
                        // which is handled by the catch below and ends the whole run.
                        var idPersona = new System.Guid(grdColaCE.Rows[i].Cells[2].Value.ToString());
                        strTram = grdColaCE.Rows[i].Cells[0].Value.ToString();
                        m_persona = Globales.ServicioRemoto.PersonaLeer(idPersona);
                        // Substring(0, 36) keeps only the first 36 characters. A MRVLine1 result
                        // shorter than 36 characters throws ArgumentOutOfRangeException.
                        infoCPTP.Linea1 = MRVLine1().Substring(0, 36);
                        m_tramite = Globales.ServicioRemoto.TramiteInmLeer(strTram, true);
                        m_tramiteDuplicado = m_tramite;
                        if (m_tramite.IdTipoTramite == 95 || (EsTramiteModificacionDatos(m_tramite)))
                        {
                            m_tramite = RetornaTramiteCarnet(m_tramite);
                            infoCPTP.TextoDuplicado = lblDupArriba.Text;
                            infoCPTP.TextoInvalidaAnterior = lblDupIzquierda.Text;
                        }
                        // For a duplicate, both Linea2 and NroTramite carry the carnet trámite's
                        // number, not the number shown in the grid row.
                        infoCPTP.Linea2 = MRVLine2(m_tramite.NumeroTramite);
                        infoCPTP.CodigoBarra = (byte[])objBarrCode.ConvertTo(GetImageFromDB((byte[])objImg.ConvertTo(barCodeImage, typeof(byte[]))), typeof(byte[]));
                        infoCPTP.NroTramite = numeroTramite;
                        lstCPTP.Add(infoCPTP);
                        m_tramite = m_tramiteDuplicado;
                        volverImprimir = true;
                        // A duplicate is verified only when ValidaReImpDup accepts it, while any
                        // other trámite is always verified. A failed check returns from the whole
                        // handler, so nothing is printed, including rows already added, and
                        // volverImprimir stays true.
                        if (m_tramite.IdTipoTramite == 95 || (EsTramiteModificacionDatos(m_tramite)))
                        {
                            if (ValidaReImpDup(m_tramite))
                            {
                                m_tramite = m_tramiteDuplicado;
                                bool impresionVerificadaDup = VerificarImpresionCPTP(strTram);
                                if (!impresionVerificadaDup)
                                {
                                    return;
                                }
                            }
                            m_tramite = m_tramiteDuplicado;
                        }
                        else
                        {
                            bool impresionVerificada = VerificarImpresionCPTP(strTram);
                            if (!impresionVerificada)
                            {
                                return;
                            }
                        }
                        m_tramite = m_tramiteDuplicado;
                        volverImprimir = false;
                    }
                    else
                    {
                        // The removal prompt appears only when bLoop is false at this point.
                        // Because this handler set it to true before the loop, that happens only
                        // if a call made inside the loop cleared it.
                        if (!bLoop)
                        {
                            result = System.Windows.Forms.MessageBox.Show("¿Desea quitar este registro de la cola de impresión?", "Atención:", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                            if (result == System.Windows.Forms.DialogResult.Yes)
                            {
                                QuitarFilas("C");
                            }
                        }
                    }
                }
                // If no row produced report data, the run stops before any prompt or print, and
                // bLoop is cleared.
                if (lstCPTP.Count == 0)
                {
                    bLoop = false;
                    return;
                }
                Torbeto.Sim.Interfaz.Comun.ParametrosDevice parametros = new Torbeto.Sim.Interfaz.Comun.ParametrosDevice();
                parametros.MostrarDevice = false;
                parametros.BotonExportar = false;
                // The box waits for the operator to acknowledge before the front side is sent. The
                // same list is used afterwards for the back side, so both sides hold the same
                // cards in the same order.
                result = System.Windows.Forms.MessageBox.Show("Listo para imprimir el ANVERSO del Carné PTP.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    var reporte0 = new rptCPTPAnverso();
                    reporte0.SetDataSource(lstCPTP);
                    // The printer is checked again. If it is gone, the handler returns before the
                    // second pass, so nothing is recorded and the rows stay in the queue.
                    if (ValidaImpresora())
                    {
                        Impresion.Imprimir(reporte0, NombreImpresora(), 1, 0, 0);
                    }
                    else if (!ValidaImpresora())
                    {
                        System.Windows.Forms.MessageBox.Show("La impresora no se encuentra configurada.", "Error:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    reporte0.Close();
                    result = System.Windows.Forms.MessageBox.Show("Listo para imprimir el REVERSO del Carné PTP.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        var reporte1 = new rptCPTPReverso();
                        reporte1.SetDataSource(lstCPTP);
                        if (ValidaImpresora())
                        {
                            Impresion.Imprimir(reporte1, NombreImpresora(), 1, 0, 0);
                        }
                        else if (!ValidaImpresora())
                        {
                            System.Windows.Forms.MessageBox.Show("La impresora no se encuentra configurada.", "Error:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return;
                        }
                        reporte1.Close();
                        // The second pass re-reads every selected row because m_tramite and
                        // m_tramiteDuplicado were overwritten while the list was built. It runs
                        // only after both sides were sent without an exception.
                        foreach (DataGridViewRow fila in grdColaCE.SelectedRows)
                        {
                            int i = fila.Index;
                            string numeroTramite = grdColaCE.Rows[i].Cells[0].Value.ToString();
                            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(numeroTramite, true);
                            m_tramiteDuplicado = m_tramite;
                            if (m_tramite.IdTipoTramite == 95 || (EsTramiteModificacionDatos(m_tramite)))
                            {
                                m_tramite = RetornaTramiteCarnet(m_tramite);
                                numeroTramite = m_tramite.NumeroTramite;
                            }
                            // The carnet is looked up by the carnet trámite's number. m_tramite
                            // goes back to the row's own trámite, which the new print record and
                            // the stage update use.
                            m_tramite = m_tramiteDuplicado;

                            //'registra la impresion
                            CarnetPTP cptp = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(numeroTramite);
                            System.Collections.Generic.List<ImpresionCPTP> ImpresionesCPTP = null;
                            // Records of type C in state P for this trámite are preferred. If
                            // there are none, every C/P record is listed, and the loop below still
                            // matches only on this carnet's id.
                            System.Collections.Generic.List<ImpresionCPTP> ImpresionesCPTP2 = Globales.ServicioRemoto.ImpresionCPTPListarNumTram("C", "P", numeroTramite);
                            if (ImpresionesCPTP2.Count != 0)
                            {
                                ImpresionesCPTP = ImpresionesCPTP2;
                            }
                            if ((ImpresionesCPTP == null))
                            {
                                ImpresionesCPTP = Globales.ServicioRemoto.ImpresionCPTPListar("C", "P");
                            }
                            foreach (ImpresionCPTP item in ImpresionesCPTP)
                            {
                                int idImpresion = 0;
                                // The single & evaluates every operand, so cptp must be non-null
                                // here even when an item's id does not match.
                                if ((cptp.IdCarnetPTP == item.IdRegistro) & (item.Tipo == "C") & !item.Anulado)
                                {
                                    idImpresion = item.IdImpresion;
                                }
                                bool EsReimpresion = false;
                                // A new print record is written only for a non-voided item of this
                                // carnet. A row with no such record gets no registration, no
                                // carnet update and no stage change.
                                if (!EsReimpresion && idImpresion != 0)
                                {
                                    ImpresionCPTP imprA = new ImpresionCPTP();
                                    // The previous record is voided before the new one is
                                    // registered, so only the new record for this carnet stays
                                    // active.
                                    Globales.ServicioRemoto.ImpresionCPTPAnularAnterior(cptp.IdCarnetPTP, idImpresion, "C");
                                    imprA.IdMotivoImpresion = Convert.ToInt32(Globales.ParametroMaestro["ID_MOTIMPRE_TRAMITE"]);
                                    // The record carries the row's own trámite number, which
                                    // differs from the carnet trámite's number for duplicates and
                                    // data changes.
                                    imprA.NumeroTramite = m_tramite.NumeroTramite;
                                    imprA.Observaciones = "Carnet PTP Impreso";
                                    imprA.Tipo = "C";
                                    imprA.IdRegistro = cptp.IdCarnetPTP;
                                    imprA.IdEstacion = Globales.EstacionActual.IdEstacion;
                                    imprA.Estado = "I";
                                    imprA.Anulado = false;
                                    imprA.NombreImpresora = NombreImpresora();
                                    Globales.ServicioRemoto.ImpresionCPTPRegistrar(imprA);
                                    var cptpImp = new CarnetPTP();
                                    cptpImp = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(numeroTramite);
                                    Globales.ServicioRemoto.CarnetPTPActualizarImpresion(cptpImp.IdCarnetPTP);
                                    m_tramiteDuplicado = m_tramite;
                                    // For types 93, 92 and 95 and for data-change trámites, the
                                    // emission date is set from the server's clock and the
                                    // impression stage may be finished.
                                    if (m_tramite.IdTipoTramite == 93 || m_tramite.IdTipoTramite == 92 || m_tramite.IdTipoTramite == 95 || EsTramiteModificacionDatos(m_tramite))
                                    {
                                        Globales.ServicioRemoto.CarnetPTPActualizarFechaEmision(cptpImp.IdCarnetPTP, Globales.ServicioRemoto.FechaActual());
                                        EtapaTramiteInm etapaActualImpr = CargarEtapaActual(m_tramite);
                                        // The stage is finished only when the current stage is the
                                        // one configured as ID_ETAPA_IMPRESION and its state is
                                        // "I". Any other stage is left as it is.
                                        if (etapaActualImpr.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) & etapaActualImpr.Estado == "I")
                                        {
                                            //Funcion para finalizar la etapa si el trámite posee Cancelación de inscripción
                                            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActualImpr);
                                            // With the outer test above, type 113 gets here only
                                            // when EsTramiteModificacionDatos accepts it.
                                            // m_persona still holds the person read during the
                                            // first pass, unless a later call has changed it.
                                            if (m_tramite.IdTipoTramite == 113 && m_persona != null)
                                            {
                                                NotificarSine();
                                            }
                                        }
                                    }
                                    // Only the first matching record is processed per row.
                                    break;
                                }
                            }
                            // This runs for every selected row, whether or not a print record was
                            // found, and always with the row's own trámite.
                            GeneraEnvioBuzonElectronicoModDatosRCE(m_tramite);
                            bImpresoNotificacion = false;
                        }
                        // The printed rows leave the queue only after every row has been recorded.
                        // cmdLimpiar_Click then resets the form.
                        QuitarFilas("C");
                        cmdLimpiar_Click(cmdLimpiar, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is passed to LanzarError. Prints and remote records already made
                // before the failure are not rolled back.
                Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Removes the selected rows of one grid and refreshes its count label. "C" selects the
        /// carnet queue, and any other value selects the ficha grid.
        /// </summary>
        private void QuitarFilas(string sGrid)
        {
            if (sGrid == "C")
            {
                foreach (DataGridViewRow fila in grdColaCE.SelectedRows)
                {
                    int i = fila.Index;
                    grdColaCE.Rows.RemoveAt(i);
                }
                lblCantCE.Text = grdColaCE.Rows.Count.ToString();
            }
            else
            {
                foreach (DataGridViewRow fila in grdFicha.SelectedRows)
                {
                    int i = fila.Index;
                    grdFicha.Rows.RemoveAt(i);
                }
                lblCantFicha.Text = grdFicha.Rows.Count.ToString();
            }
        }

        /// <summary>
        /// Builds the same carnet list as the print handler and shows the front and back reports in
        /// a preview window. It records no print, changes no trámite and leaves the queue as it is.
        /// It logs one consultation audit per carnet for each side shown.
        /// </summary>
        private void cmdPreviewCE_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strTram = "";
                // The person ids are collected in step with lstCPTP so the audit loops can pair
                // entry k with its person.
                var lstIdPersonaCE = new System.Collections.Generic.List<System.Guid>();
                bLoop = true;
                int diasCE = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, m_fechaActual.Date, m_fechaActual.Date.AddDays(10)));
                if (grdColaCE.SelectedRows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    bLoop = false;
                    return;
                }
                if (!ValidaImpresora())
                {
                    System.Windows.Forms.MessageBox.Show("La impresora no se encuentra configurada.", "Error:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    volverImprimir = false;
                    return;
                }
                var result = default(DialogResult);
                var lstCPTP = new System.Collections.Generic.List<CarnetPTPRpt>();
                foreach (DataGridViewRow fila in grdColaCE.SelectedRows)
                {
                    int i = fila.Index;
                    string numeroTramite = "";
                    // The current row's trámite is read before the test.
                    numeroTramite = grdColaCE.Rows[i].Cells[0].Value.ToString();
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeer(numeroTramite, true);
                    if (m_tramite.IdTipoTramite == 95 || (EsTramiteModificacionDatos(m_tramite)))
                    {
                        m_tramite = RetornaTramiteCarnet(m_tramite);
                        numeroTramite = m_tramite.NumeroTramite;
                    }
                    //carga el reporrte DePaso
                    CarnetPTPRpt infoCPTP = GetCPTPInfo(numeroTramite);
                    if (infoCPTP != null)
                    {
                        var objImg = new ImageConverter();
                        var objBarrCode = new ImageConverter();
                        var barCodeRpt = new CodigoBarraRpt();
                        //Codigo de Barras para la Ficha
                        var barCode = new Barcode39();
                        barCode.Code = grdColaCE.Rows[i].Cells[3].Value.ToString();
                        var barCodeImage = barCode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                        var idPersona = new System.Guid(grdColaCE.Rows[i].Cells[2].Value.ToString());
                        strTram = grdColaCE.Rows[i].Cells[0].Value.ToString();
                        m_persona = Globales.ServicioRemoto.PersonaLeer(idPersona);
                        infoCPTP.Linea1 = MRVLine1().Substring(0, 36);
                        m_tramite = Globales.ServicioRemoto.TramiteInmLeer(strTram, true);
                        m_tramiteDuplicado = m_tramite;
                        if (m_tramite.IdTipoTramite == 95 || (EsTramiteModificacionDatos(m_tramite)))
                        {
                            m_tramite = RetornaTramiteCarnet(m_tramite);
                            infoCPTP.TextoDuplicado = lblDupArriba.Text;
                            infoCPTP.TextoInvalidaAnterior = lblDupIzquierda.Text;
                        }
                        infoCPTP.Linea2 = MRVLine2(m_tramite.NumeroTramite);
                        infoCPTP.CodigoBarra = (byte[])objBarrCode.ConvertTo(GetImageFromDB((byte[])objImg.ConvertTo(barCodeImage, typeof(byte[]))), typeof(byte[]));
                        infoCPTP.NroTramite = numeroTramite;
                        lstCPTP.Add(infoCPTP);
                        // Both lists get their entries in the same branch, which keeps their
                        // indexes aligned for the audit loops below.
                        lstIdPersonaCE.Add(idPersona);
                        m_tramite = m_tramiteDuplicado;
                    }
                    else
                    {
                        if (!bLoop)
                        {
                            result = System.Windows.Forms.MessageBox.Show("¿Desea quitar este registro de la cola de impresión?", "Atención:", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                            if (result == System.Windows.Forms.DialogResult.Yes)
                            {
                                QuitarFilas("C");
                            }
                        }
                    }
                }
                if (lstCPTP.Count == 0)
                {
                    bLoop = false;
                    return;
                }
                Torbeto.Sim.Interfaz.Comun.ParametrosDevice parametros = new Torbeto.Sim.Interfaz.Comun.ParametrosDevice();
                parametros.MostrarDevice = false;
                parametros.BotonExportar = false;
                // Unlike the print handler, BotonImprimir is also cleared on the parameters passed
                // to the preview.
                parametros.BotonImprimir = false;
                // OKCancel lets the operator stop before the front side, and the same choice is
                // offered again before the back side.
                result = System.Windows.Forms.MessageBox.Show("Listo para visualizar el ANVERSO del Carné PTP.", "Atención:", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information);
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    var reporte0 = new rptCPTPAnverso();
                    reporte0.SetDataSource(lstCPTP);
                    // Se encarga de verificar y registrar la auditoria de la consulta del Certificado de Exactitud CPTP
                    for (int k = 0; k < lstCPTP.Count; k++)
                        AuditoriaConsultaData.registrarAuditoriaConsulta(lstIdPersonaCE[k], lstCPTP[k].NroCE, ref idPersonaValidarPersona, ref docDetalleValidar, this.Text.Trim(), "CETR", "");
                    Impresion.Preliminar(parametros, reporte0, this);
                    reporte0.Close();
                    result = System.Windows.Forms.MessageBox.Show("Listo para visualizar el REVERSO del Carné PTP.", "Atención:", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information);
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        var reporte1 = new rptCPTPReverso();
                        reporte1.SetDataSource(lstCPTP);
                        // Se encarga de verificar y registrar la auditoria de la consulta del Certificado de Exactitud CPTP
                        for (int k = 0; k < lstCPTP.Count; k++)
                            AuditoriaConsultaData.registrarAuditoriaConsulta(lstIdPersonaCE[k], lstCPTP[k].NroCE, ref idPersonaValidarPersona, ref docDetalleValidar, this.Text.Trim(), "CE", "");
                        Impresion.Preliminar(parametros, reporte1, this);
                        reporte1.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Prints each selected ficha through ProcesarImpresion and records the print. It then
        /// removes the rows from the grid and clears the copies field. The copies field must hold
        /// something other than blank or the text "0".
        /// </summary>
        private void cmdPrintFicha_Click(object sender, System.EventArgs e)
        {
            if (grdFicha.SelectedRows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            if (!ValidaImpresora())
            {
                System.Windows.Forms.MessageBox.Show("La impresora no se encuentra configurada.", "Error:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (ctlCopias.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("Ingrese el numero de copias a imprimir.", "Información:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ctlCopias.Focus();
                return;
            }
            if (ctlCopias.Text == "0")
            {
                System.Windows.Forms.MessageBox.Show("Ingrese el numero de copias a imprimir.", "Información:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ctlCopias.Focus();
                return;
            }
            foreach (DataGridViewRow fila in grdFicha.SelectedRows)
            {
                int i = fila.Index;
                // The lines below read m_tramite.NumeroTramite right after this call, so they rely
                // on ProcesarImpresion leaving the row's trámite in m_tramite.
                ProcesarImpresion(i, true);
                int idImpresion = 0;
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(m_tramite.NumeroTramite, true);
                m_tramiteDuplicado = m_tramite;
                System.Collections.Generic.List<ImpresionRce> ImpresionesRCE = null;
                System.Collections.Generic.List<ImpresionRce> ImpresionesRCE2 = Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "P", m_tramite.NumeroTramite);
                System.Collections.Generic.List<ImpresionRce> ImpresionesRCE3 = Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "I", m_tramite.NumeroTramite);
                if (ImpresionesRCE2.Count != 0)
                {
                    ImpresionesRCE = ImpresionesRCE2;
                }
                if ((ImpresionesRCE2.Count == 0) && ImpresionesRCE3.Count != 0)
                {
                    ImpresionesRCE = ImpresionesRCE3;
                }
                if (ImpresionesRCE == null)
                {
                    ImpresionesRCE = Globales.ServicioRemoto.ImpresionRceListar("F", "P");
                }
                // A type 64 trámite is replaced by its carnet trámite, so the match below and the
                // ficha lookup use that number.
                if (m_tramite.IdTipoTramite == 64)
                    m_tramite = RetornaTramiteCarnet(m_tramite);
                foreach (ImpresionRce item in ImpresionesRCE)
                {
                    // Each record costs one remote read of its trámite. This can be a long loop
                    // when the fallback list of all F/P records is used.
                    var tmr = Globales.ServicioRemoto.TramiteLeer(item.NumeroTramite);
                    if ((tmr.NumeroTramite == m_tramite.NumeroTramite) & (item.Tipo == "F") & item.Anulado == false)
                    {
                        idImpresion = item.IdImpresion;
                        break;
                    }
                }
                bool EsReimpresion = false;
                // The single & evaluates every operand, so m_persona is dereferenced even when the
                // trámite is not type 62. A type 62 trámite whose IdCalidad is outside the six
                // listed values counts as a reprint when PagosLeer finds no payment for code
                // "1872". No print record is then written.
                if (m_tramiteDuplicado.IdTipoTramite == 62 & m_persona.IdCalidad != 189 & m_persona.IdCalidad != 215 & m_persona.IdCalidad != 275 & m_persona.IdCalidad != 276 & m_persona.IdCalidad != 277 & m_persona.IdCalidad != 278)
                {
                    var impresion = new Pagos();
                    impresion = Globales.ServicioRemoto.PagosLeer(m_tramiteDuplicado.NumeroTramite, "1872");
                    if (impresion == null)
                    {
                        EsReimpresion = true;
                    }
                }
                if (!EsReimpresion)
                {
                    var imprA = new ImpresionRce();
                    Torbeto.Sim.Entidad.FichaInscripcion ficha = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(m_tramite.NumeroTramite);
                    // If no active record matched, idImpresion is still 0 when it is passed here.
                    Globales.ServicioRemoto.ImpresionRceAnularAnterior(ficha.IdFicha, idImpresion, "F");
                    imprA.IdMotivoImpresion = Convert.ToInt32(Globales.ParametroMaestro["ID_MOTIMPRE_TRAMITE"]);
                    // For type 64 the record keeps the row's own trámite number, while IdRegistro
                    // points to the ficha found through the carnet trámite.
                    if (m_tramiteDuplicado.IdTipoTramite == 64)
                        imprA.NumeroTramite = m_tramiteDuplicado.NumeroTramite;
                    else
                        imprA.NumeroTramite = m_tramite.NumeroTramite;
                    imprA.Observaciones = "Ficha Impresa";
                    imprA.Tipo = "F";
                    imprA.IdRegistro = ficha.IdFicha;
                    imprA.IdEstacion = Globales.EstacionActual.IdEstacion;
                    imprA.Estado = "I";
                    imprA.Anulado = false;
                    Globales.ServicioRemoto.ImpresionRceRegistrar(imprA);
                    // m_tramite is set back to the row's own trámite before the next row.
                    m_tramite = m_tramiteDuplicado;
                }
            }
            // The rows are removed only after the loop, so an exception thrown inside the loop
            // leaves them all in the grid.
            QuitarFilas("F");
            ctlCopias.Text = "";
        }

        /// <summary>
        /// Copies one fingerprint image from m_tramite.Imagenes[i] into the ficha property named by
        /// the two-letter code. An unlisted code sets nothing, and i must be a valid index into
        /// Imagenes.
        /// </summary>
        private void CargarHuellas(ref FichaExtranjeroRpt ficha, string p, int i)
        {
            var codigoDedo = p;
            switch (codigoDedo)
            {
                case "PD":
                    {
                        ficha.ImagenHDP = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
                case "ID":
                    {
                        ficha.ImagenHDI = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
                case "MD":
                    {
                        ficha.ImagenHDM = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
                case "AD":
                    {
                        ficha.ImagenHDA = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
                case "QD":
                    {
                        ficha.ImagenHDQ = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
                case "PI":
                    {
                        ficha.ImagenHIP = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
                case "II":
                    {
                        ficha.ImagenHII = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
                case "MI":
                    {
                        ficha.ImagenHIM = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
                case "AI":
                    {
                        ficha.ImagenHIA = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
                case "QI":
                    {
                        ficha.ImagenHIQ = m_tramite.Imagenes[i].Imagen;
                        break;
                    }
            }
        }

        /// <summary>
        /// Calls ProcesarImpresion with false for each selected ficha. Unlike the print handler, it
        /// skips the printer and copies checks, writes no print record and keeps the rows in the
        /// grid.
        /// </summary>
        private void cmdPreviewFicha_Click(object sender, System.EventArgs e)
        {
            if (grdFicha.SelectedRows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            foreach (DataGridViewRow fila in grdFicha.SelectedRows)
            {
                int i = fila.Index;
                ProcesarImpresion(i, false);
            }
        }
    }
}
