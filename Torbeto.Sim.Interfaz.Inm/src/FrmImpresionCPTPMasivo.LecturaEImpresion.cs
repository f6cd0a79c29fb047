/*
 * Reads a carnet P.T.P. number, validates a typed procedure number, asks about reprinting, prints
 * the queue in bulk and removes rows from the grids. ctlNroTramite_Validated turns the typed text
 * into a full procedure number, checks it through the remote service, loads m_persona and
 * generates the OCR. cmdPrintCE_Click reads every row of grdColaCE, using column 3 for the
 * procedure number and column 14 for the person id. It builds one report entity per carnet, prints
 * all front sides and then all back sides, and then records each print and closes the printing
 * stage. The methods share the form fields m_tramite, m_tramiteDuplicado, m_persona, bLoop,
 * volverImprimir and imprimioPTPMas, and several of them swap m_tramite in and out, so the order
 * of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using iTextSharp.text.pdf;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    ///     Carnet de Permiso Temporal de Permanencia (Impresión)
    /// </summary>
    /// <date>05/07/2016</date>
    internal partial class FrmImpresionCPTPMasivo : Form
    {
        /// <summary>
        ///     Leer el número del carné P.T.P. del trámite actual
        /// </summary>
        private string LeerNumeroCPTP(Guid guid)
        {


            // The lookup uses the form's current m_tramite, not the parameter, so m_tramite must
            // already hold the procedure whose carnet is wanted.
            CarnetPTP m = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
            
            // When there is no carnet record, the user is told to send it to the queue and an
            // empty string is returned, so callers must treat "" as "no carnet yet".
            if (m == null)
            {
                MessageBox.Show("Aún no existe el registro del CE. Envíe a cola para crearlo.", "Atención: "+m_tramite.NumeroTramite+".", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }

            // Length is measured after trimming. " 12345678 " trims to 8 characters and is
            // returned as "12345678". "123456789 " trims to 9 characters, so the stored value
            // comes back with its trailing space.
            int ncant = m.NumeroCarnet.Trim().Length;
            if (ncant < 9)
            {
                return m.NumeroCarnet.Trim();
            }

            return m.NumeroCarnet;
        }

        /// <summary>
        /// Returns false when m_tramite's number already appears in column 0 of the chosen grid,
        /// and true otherwise. nGrilla 1 picks grdColaCE and any other value picks grdFicha.
        /// </summary>
        private bool InsertTramite(int nGrilla)
        {
            bool resul = true;

            DataGridView grid;
            if (nGrilla == 1)
                grid = grdColaCE;
            else
                grid = grdFicha;

            for (int j = 0; j < grid.RowCount; j++)
            {
                // The comparison is exact and case-sensitive, and it calls ToString on column 0 of
                // every row, so a row with an empty cell there throws.
                if (m_tramite.NumeroTramite.Equals(grid.Rows[j].Cells[0].Value.ToString()))
                {
                    MessageBox.Show("El número de trámite " + m_tramite.NumeroTramite +
                                    " ya está en la cola de impresión.", "Atención:", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    // The scan stops at the first match, so the duplicate message is shown once
                    // even if the number appears on several rows.
                    resul = false;
                    break;
                }
            }
            return resul;
        }

        /// <summary>
        /// Turns stored image bytes into an Image rotated 270 degrees. A null array, or bytes that
        /// cannot be decoded, gives null because the exception is swallowed. The print loop uses it
        /// to rotate the barcode before turning it back into bytes.
        /// </summary>
        public static Image GetImageFromDB(byte[] tab)
        {
            if (tab == null)
                return null;
            try
            {
                MemoryStream ms = new MemoryStream(tab);
                if (ms != null)
                {
                    Image im = Image.FromStream(ms, true);
                    // The rotation is done in place, and a 270-degree turn swaps width and height,
                    // so a 300x80 barcode comes back as 80x300.
                    im.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    ms.Dispose();
                    return im;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        private void FrmImpresionCPTP_Load(object sender, EventArgs e)
        {
            Globales.ServicioRemoto.FechaActual();
            labelTextBoxHorizontal.Habilitar_visible(false);
            labelTextBoxInclinado.Habilitar_visible(false);
            // Convert.ToInt32 throws if either parameter is missing or not numeric, and that stops
            // the form load.
            int idTipoTraInsCE = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_TIPOTRAMITE_INS_RCE"));
            int idTipoTraDupCE = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_TIPOTRAMITE_DUP_CE"));
        }

        private void ctlNroTramite_Validated(object sender, EventArgs e)
        {
            #region Valida Formato Tramite
            var txt = (TextBox)sender;
            if (txt == null)
                return;

            if (ctlNroTramite.Text.Trim() == "")
                return;

            // Any text that is not exactly 11 characters is rebuilt as the 2-character prefix of
            // the configured dependency (its key padded to 3 characters), the last two digits of
            // the current year, and the last 7 characters of the input left-padded with zeros.
            // Typing "123" gives prefix + yy + "0000123". Typing "123456789" keeps only "3456789".
            if (ctlNroTramite.Text.Length != 11)
                ctlNroTramite.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada.PadRight(3)].PrefijoTramite.Substring(0, 2)
                                     + DateTime.Today.Year.ToString().Substring(2, 2)
                                     + ctlNroTramite.Text.Trim().PadLeft(7, '0').Substring(ctlNroTramite.Text.Trim().PadLeft(7, '0').Length - 7, 7);
            #endregion
            #region Leer y validar número de Tramite
            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text.Trim(),true);

            if (m_tramite == null)
            {
                MessageBox.Show("Ingrese correctamente el número de trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Only procedures in state "P" go on. Trim allows a padded state code to match.
            if (m_tramite != null && m_tramite.EstadoActual.Trim() != "P")
            {
                MessageBox.Show("El Trámite " + ctlNroTramite.Text + " no se encuentra en estado pendiente.\nVerificar.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // m_tramiteDuplicado keeps the typed procedure. For type 64, m_tramite is replaced by
            // what RetornaTramiteCarnet returns, so the checks below apply to that procedure.
            m_tramiteDuplicado = m_tramite;
            if (m_tramite.IdTipoTramite == 64)
                m_tramite = RetornaTramiteCarnet(m_tramite);

            m_idTramite = m_tramite.NumeroTramite;
            string descripcionMotivoCancelacion;
            try
            {
                // Reads again by m_idTramite so the cancellation, type and permission checks act
                // on the possibly substituted procedure.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(m_idTramite, true);
                if (m_tramite == null)
                {
                    MessageBox.Show("El Trámite " + ctlNroTramite.Text + " no existe. " +
                                    "Verifique el número ingresado.", "Atención:",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                descripcionMotivoCancelacion = "";

                // For a cancelled procedure the reason is looked up only when an id is present.
                // Otherwise the message shows an empty reason.
                if (m_tramite.Cancelado)
                {
                    if (m_tramite.IdMotivoCancelacion.HasValue)
                    {
                        descripcionMotivoCancelacion = Globales.MotivoTramiteMaestro[Convert.ToInt32(m_tramite.IdMotivoCancelacion)].Descripcion;
                    }

                    MessageBox.Show("El Trámite ingresado ha sido cancelado.\r\n Motivo: " + descripcionMotivoCancelacion.Trim(), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                    #endregion
                }

                #region Valida permiso de usuario
                // Only types 92 and 93 go on. Any other type is named in the message and the flow
                // ends.
                if (m_tramite.IdTipoTramite != 92
                && m_tramite.IdTipoTramite != 93)
                {
                    MessageBox.Show("El tipo de trámite " + Globales.TipoTramiteMaestro[m_tramite.IdTipoTramite].Descripcion + " con Número " + ctlNroTramite.Text +
                                    "\r\nno requiere Impresión del Carné P.T.P.", "Observación", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // This path returns without showing a message of its own, so any notice to the
                // user has to come from Funciones.VerificaPermisoUsuario.
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRESION_CPTP", true, true))
                    return;
                #endregion

                // Restores the typed procedure before stage registration, the stage check and the
                // person read, so those act on what the user entered and not on the substituted
                // procedure.
                m_tramite = m_tramiteDuplicado;
                if (!registrarEtapaImpresion())
                    return;
                #region Valida trámite en la Etapa de impresión
                //Validar si el trámite ingresado está en la Etapa de Impresión
                if (!ValidaEtapaImp())
                {
                    MessageBox.Show("El trámite número " + ctlNroTramite.Text + "\r\n no se encuentra en la etapa de Impresión iniciada", "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #endregion

                #region Validar los datos de la persona que solicita el permiso temporal
                // Guid.Empty means no person is linked yet, so PersonaLeer is not called.
                if (m_tramite.IdPersona == System.Guid.Empty)
                {
                    MessageBox.Show("El trámite aún no tiene asociada un registro de Persona.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);
                if (m_persona == null)
                {
                    MessageBox.Show("Hay un problema con el registro de la persona asociada a este trámite.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #endregion

                // Swaps again so that, for type 64, GenerarOcr gets the related procedure's
                // number. m_tramite is then restored, so the form ends up holding the typed
                // procedure.
                m_tramiteDuplicado = m_tramite;
                if (m_tramite.IdTipoTramite == 64)
                    m_tramite = RetornaTramiteCarnet(m_tramite);

                GenerarOcr(m_persona, m_tramite.NumeroTramite);
                m_tramite = m_tramiteDuplicado;
                // Moves focus to the send-to-queue button, the next step after a successful
                // validation.
                cmdEnviarCola.Focus();
            }
            catch (Exception ex)
            {
                // Any exception from the remote service calls in this flow is passed to
                // SimException.LanzarError.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Returns true to go on printing and false to stop. Types other than 92 and 93, carnets
        /// with no record and carnets not yet printed return true. For a printed carnet: No returns
        /// false, Yes with volverImprimir unset returns true without a new record, and Yes with
        /// volverImprimir set opens the reason dialog.
        /// </summary>
        private bool VerificarImpresionCPTP(string sNroTram)
        {
            try
            {
                TramiteInm trami = Globales.ServicioRemoto.TramiteInmLeer(sNroTram, false);
                // If TramiteInmLeer gives null, the property access throws. The catch reports the
                // error and the method returns false.
                if (trami.IdTipoTramite == 93 || trami.IdTipoTramite == 92)
                {
                    CarnetPTP ptp = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(sNroTram);
                    if (ptp == null)
                        return true;

                    if (ptp.Impreso)
                    {
                        var reply = MessageBox.Show("El Carné del tramite " + sNroTram + " ya fue impreso anteriormente. \r\n¿Desea reimprimir?",
                                  "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (reply == DialogResult.Yes)
                        {
                            if (volverImprimir == true)
                            {
                                ImpresionCPTP impresionBE = new ImpresionCPTP();
                                // Lists the reasons of kind "C" in a small dialog showing code and
                                // description columns. Its Result supplies the reason id and text
                                // below.
                                List<MotivoImpresion> motivosBE = Globales.ServicioRemoto.MotivoImpresionListar("C");
                                FrmListaSmall<MotivoImpresion> motivosEvt = new FrmListaSmall<MotivoImpresion>(motivosBE, "Motivo de Reactivación:");
                                motivosEvt.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Código", 50, 0));
                                motivosEvt.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                                if (motivosEvt.ShowDialog() == DialogResult.OK)
                                {
                                    int idImpresion = 0;
                                    // The carnet and its prints are looked up by m_tramite's
                                    // number while the new record uses sNroTram, so both must
                                    // refer to the same procedure.
                                    CarnetPTP ptpBE = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                                    List<ImpresionCPTP> lstImpresiones = new List<ImpresionCPTP>();
                                    // First looks for "C"/"I" prints of this procedure only. The
                                    // full "C"/"I" list is fetched only when that returns nothing.
                                    List<ImpresionCPTP> lstImpresiones1 = Globales.ServicioRemoto.ImpresionCPTPListarNumTram("C", "I", m_tramite.NumeroTramite);
                                    if (lstImpresiones1.Count == 0)
                                        lstImpresiones = Globales.ServicioRemoto.ImpresionCPTPListar("C", "I");
                                    if (lstImpresiones1.Count == 0)
                                    {
                                        foreach (ImpresionCPTP imp in lstImpresiones)
                                        {
                                            // Picks the first non-annulled print of type "C" whose
                                            // IdRegistro is this carnet. If none matches,
                                            // idImpresion stays 0.
                                            if (ptpBE.IdCarnetPTP == imp.IdRegistro && imp.Tipo == "C" && imp.Anulado == false)
                                            {
                                                idImpresion = imp.IdImpresion;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                        foreach (ImpresionCPTP imp in lstImpresiones1)
                                        {
                                            if (ptpBE.IdCarnetPTP == imp.IdRegistro && imp.Tipo == "C" && imp.Anulado == false)
                                            {
                                                idImpresion = imp.IdImpresion;
                                                break;
                                            }
                                        }

                                    // Annuls the earlier print and then registers a new pending
                                    // "P" print. It carries the chosen reason, this station and
                                    // the configured printer, so the next bulk print can find it.
                                    Globales.ServicioRemoto.ImpresionCPTPAnularAnterior(ptpBE.IdCarnetPTP, idImpresion, "C");
                                    impresionBE.IdMotivoImpresion = motivosEvt.Result.IdMotivoImpresion;
                                    impresionBE.NumeroTramite = sNroTram;
                                    impresionBE.Observaciones = "Reimpresion de CPTP: " + motivosEvt.Result.Descripcion;
                                    impresionBE.Tipo = "C";
                                    impresionBE.IdRegistro = ptpBE.IdCarnetPTP;
                                    impresionBE.IdEstacion = Globales.EstacionActual.IdEstacion;
                                    impresionBE.Estado = "P";
                                    impresionBE.Anulado = false;
                                    impresionBE.NombreImpresora = NombreImpresora();
                                    Globales.ServicioRemoto.ImpresionCPTPRegistrar(impresionBE);
                                    motivosEvt.Dispose();
                                    // volverImprimir is cleared on both paths, so each reprint
                                    // needs it to be set again.
                                    volverImprimir = false;
                                    return true;
                                }
                                volverImprimir = false;
                                return false;
                            }
                            return true;
                        }
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        ///     Quitar registros de las grillas
        /// </summary>
        private void cmdRemoveFicha_Click(object sender, EventArgs e)
        {
            QuitarFilas("F");
        }

        private void cmdRemoveCE_Click(object sender, EventArgs e)
        {
            QuitarFilas("C");
        }

        /// <summary>
        /// Runs the bulk print in three stages: collect report data from the queue, print the front
        /// and back reports, then mark each carnet as printed and finish its stage. Answering No
        /// only resets imprimioPTPMas and enables the button.
        /// </summary>
        private void cmdPrintCE_Click(object sender, EventArgs e)
        {
            try
            {
                var reply = MessageBox.Show("¿Está seguro de imprimir masivamente \r\n los trámites de la Cola de Impresión?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                
                if (reply == DialogResult.Yes)
                {
                    string sNroTramite = "";
                    bLoop = true;
                    int diaAct = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, m_fechaActual.Date, m_fechaActual.Date.AddDays(10)));
                    // At least one row must be selected, but the loops below process every row of
                    // grdColaCE, not only the selected ones.
                    if (grdColaCE.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bLoop = false;
                        return;
                    }

                    // The printer is checked before any data is read, so nothing is fetched when
                    // no printer is configured.
                    if (!ValidaImpresora())
                    {
                        MessageBox.Show("La impresora no se encuentra configurada.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    DialogResult reply2;

                    #region Obtener Datos
                    List<Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CarnetPTPRpt> carnetBE = new List<Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CarnetPTPRpt>();


                    foreach (DataGridViewRow row in grdColaCE.Rows)
                    {
                        int i = row.Index;
                        // GetCPTPInfo returns null for a row it cannot build, and that row is left
                        // out of carnetBE.
                        Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CarnetPTPRpt ptp = GetCPTPInfo(grdColaCE.Rows[i].Cells[3].Value.ToString());
                        if (ptp != null)
                        {
                            //CARGAR CODIGO BARRA
                            ImageConverter IConv = new ImageConverter();
                            ImageConverter IConv2 = new ImageConverter();
                            Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt cod = new Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();


                            // Draws the procedure number as a black-on-white barcode.
                            // ImagenDrawing converts it into a System.Drawing image.
                            Barcode39 code128 = new Barcode39();
                            code128.Code = grdColaCE.Rows[i].Cells[3].Value.ToString();

                            System.Drawing.Image imag = code128.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                            Guid guid;
                            // Column 14 must hold a GUID string. Anything else makes the Guid
                            // constructor throw, and the outer catch handles it.
                            guid = new Guid(grdColaCE.Rows[i].Cells[14].Value.ToString());

                            sNroTramite = grdColaCE.Rows[i].Cells[3].Value.ToString();
                            m_persona = Globales.ServicioRemoto.PersonaLeer(guid);

                            // Linea1 takes the first 36 characters of MRVLine1. A shorter line
                            // makes Substring throw, which ends the whole run through the catch.
                            ptp.Linea1 = MRVLine1().Substring(0, 36);

                            // m_tramite is overwritten for each row, so after the loop it holds
                            // the last procedure in the queue.
                            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(sNroTramite, true);

                            ptp.Linea2 = MRVLine2(m_tramite.NumeroTramite);

                            // The barcode goes to bytes, is decoded and rotated 270 degrees by
                            // GetImageFromDB, and goes back to bytes for the report.
                            ptp.CodigoBarra = (byte[])IConv2.ConvertTo(GetImageFromDB((byte[])IConv.ConvertTo(imag, typeof(byte[]))), typeof(byte[]));

                            ptp.NroTramite = grdColaCE.Rows[i].Cells[3].Value.ToString();

                            carnetBE.Add(ptp);
                        }
                        else
                        {
                            if (!bLoop)
                            {
                                reply2 = MessageBox.Show("¿Desea quitar este registro de la cola de impresión?", "Atención:",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (reply2 == DialogResult.Yes)
                                {
                                    QuitarFilas("C");
                                }
                            }
                        }
                    }
                    // With no buildable carnet the run stops before any report is created, and
                    // bLoop is reset.
                    if (carnetBE.Count == 0)
                    {
                        bLoop = false;
                        return;
                    }
                    #endregion
                    #region REPORTE
                    //PROCESO DE IMRESIÓN DEL CARNET P.T.P.
                    ParametrosDevice rpt = new ParametrosDevice();
                    rpt.MostrarDevice = false;
                    rpt.BotonExportar = false;

                    // Waits for the operator to acknowledge before the front side is sent to the
                    // printer.
                    reply2 = MessageBox.Show("Listo para imprimir el ANVERSO del P.T.P.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (reply2 == DialogResult.Cancel)
                        return;

                    // IMPRESION DEL ANVERSO DE LOS CARNET PTP
                    Reportes.rptCPTPAnverso Reporte = new Reportes.rptCPTPAnverso();
                    // The front report is bound to the whole list and printed once to the
                    // configured printer. It is closed before the back side starts.
                    Reporte.SetDataSource(carnetBE);
                    if (ValidaImpresora())
                    {
                        Impresion.Imprimir(Reporte, NombreImpresora(),1, 0, 0);
                    }
                    else
                    {
                        if (!ValidaImpresora())
                        {
                            MessageBox.Show("La impresora no se encuentra configurada.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                    Reporte.Close();

                    reply2 = MessageBox.Show("Listo para imprimir el REVERSO del P.T.P.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (reply2 == DialogResult.Cancel)
                        return;

                    // IMPRESION DEL REVERSO DE LOS CARNET PTP
                    Reportes.rptCPTPReverso ReporteRe = new Reportes.rptCPTPReverso();
                    // The back report uses the same list in the same order, so backs follow fronts
                    // position by position.
                    ReporteRe.SetDataSource(carnetBE);
                    if (ValidaImpresora())
                    {
                       
                        Impresion.Imprimir(ReporteRe, NombreImpresora(), 1, 0, 0);
                    }
                    else
                    {
                        if (!ValidaImpresora())
                        {
                            MessageBox.Show("La impresora no se encuentra configurada.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                    ReporteRe.Close();
                    #endregion
                    // After printing, each queue row is read again to record the print. The
                    // pending "P" prints of the procedure are used if any exist; otherwise every
                    // "C"/"P" print is searched.
                    foreach (DataGridViewRow row in grdColaCE.Rows)
                    {
                        int i = row.Index;
                        string sTramite = grdColaCE.Rows[i].Cells[3].Value.ToString();
                        m_tramite = Globales.ServicioRemoto.TramiteInmLeer(sTramite, true);
                        #region Grabar parametros impresos
                        CarnetPTP CEBE = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(sTramite);
                        List<ImpresionCPTP> lstImpresiones = null;
                        List<ImpresionCPTP> lstImpresiones1 = Globales.ServicioRemoto.ImpresionCPTPListarNumTram("C", "P", sTramite);
                        if (lstImpresiones1.Count != 0)
                        {
                            lstImpresiones = lstImpresiones1;
                        }
                        if (lstImpresiones == null)
                        {
                            lstImpresiones = Globales.ServicioRemoto.ImpresionCPTPListar("C", "P");
                        }
                        foreach (ImpresionCPTP imp in lstImpresiones)
                        {
                            // idImpresion starts at 0 for each entry, so only an entry that
                            // matches this carnet triggers the update. The break means at most one
                            // print per carnet is converted.
                            int idImpresion = 0;
                            if (CEBE.IdCarnetPTP == imp.IdRegistro && imp.Tipo == "C" && imp.Anulado == false)
                            {
                                idImpresion = imp.IdImpresion;
                            }
                            bool bExisteImpresionP = false;
                            if ((!bExisteImpresionP) && (idImpresion != 0))
                            {
                                ImpresionCPTP impresionCPTPBE = new ImpresionCPTP();

                                // Annuls the pending print and registers a printed "I" record with
                                // the ID_MOTIMPRE_TRAMITE reason, this station and the configured
                                // printer.
                                Globales.ServicioRemoto.ImpresionCPTPAnularAnterior(CEBE.IdCarnetPTP, idImpresion, "C");
                                impresionCPTPBE.IdMotivoImpresion = Convert.ToInt32(Globales.ParametroMaestro["ID_MOTIMPRE_TRAMITE"]);
                                impresionCPTPBE.NumeroTramite = m_tramite.NumeroTramite;
                                impresionCPTPBE.Observaciones = "Carnet PTP Impreso";
                                impresionCPTPBE.Tipo = "C";
                                impresionCPTPBE.IdRegistro = CEBE.IdCarnetPTP;
                                impresionCPTPBE.IdEstacion = Globales.EstacionActual.IdEstacion;
                                impresionCPTPBE.Estado = "I";
                                impresionCPTPBE.Anulado = false;
                                impresionCPTPBE.NombreImpresora = NombreImpresora();
                                Globales.ServicioRemoto.ImpresionCPTPRegistrar(impresionCPTPBE);

                                CarnetPTP cpnBE = new CarnetPTP();
                                cpnBE = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(sTramite);
                                // Marks the carnet record as printed.
                                // CarnetPTPLeerPorNumeroTramite must return a record here, or the
                                // access throws.
                                Globales.ServicioRemoto.CarnetPTPActualizarImpresion(cpnBE.IdCarnetPTP);
                                if (m_tramite.IdTipoTramite == 93 || m_tramite.IdTipoTramite == 92)
                                {
                                    // For types 92 and 93 it also sets the emission date from the
                                    // server clock, and finishes the current stage if that stage
                                    // is ID_ETAPA_IMPRESION in state "I".
                                    Globales.ServicioRemoto.CarnetPTPActualizarFechaEmision(cpnBE.IdCarnetPTP, Globales.ServicioRemoto.FechaActual());
                                    EtapaTramiteInm etapaActual = CargarEtapaActual(m_tramite);

                                    // dibuja la etapa de Impresion
                                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "I")
                                        Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                }
                                break;

                            }
                        }
                        #endregion
                    }
                    // Clears the form through the clear button's handler and disables printing.
                    // imprimioPTPMas = 1 records that the bulk print went through.
                    cmdLimpiar_Click(cmdLimpiar, new EventArgs());
                    imprimioPTPMas = 1;
                    cmdPrintCE.Enabled = false;
                    MessageBox.Show("Los carnet PTP fueron enviados a impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    imprimioPTPMas = 0;
                    cmdPrintCE.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// "C" removes the selected rows from grdColaCE and any other value removes them from
        /// grdFicha. Each branch then refreshes its count label with the rows left.
        /// </summary>
        private void QuitarFilas(string sGrid)
        {

            if (sGrid == "C")
            {
                foreach (DataGridViewRow row in grdColaCE.SelectedRows)
                {
                    var i = row.Index;
                    grdColaCE.Rows.RemoveAt(i);
                }
                lblCantCE.Text = grdColaCE.Rows.Count.ToString();
            }
            else
            {
                foreach (DataGridViewRow row in grdFicha.SelectedRows)
                {
                    int i = row.Index;
                    grdFicha.Rows.RemoveAt(i);
                }
                lblCantFicha.Text = grdFicha.Rows.Count.ToString();
            }
        }
    }
}
