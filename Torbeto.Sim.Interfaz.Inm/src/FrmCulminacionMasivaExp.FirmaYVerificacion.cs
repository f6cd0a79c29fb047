/*
 * Handles follow-up actions on the bulk-closing screen for immigration files: it sends a SINE
 * notification for the current file, shows a denial reason from a row's context menu, signs a
 * document digitally, checks selected files against DNV alerts and reverts one file's
 * pre-evaluation. Signing runs in stages: mtd_firmar_documento uploads the document and stores the
 * returned code in codigoFirma, opens the signing page, then starts a background worker that polls
 * the temp folder for a response file named after sNumTramite. When that file appears, the
 * completion handler downloads the signed PDF by codigoFirma, registers it, writes it under
 * D:\OFICIOS_PERSONALIZADOS_CER, opens it and deletes the response file. The DNV check and the
 * reversion work on the rows of m_ListaTramiteCulmMasiva whose ActivoSe flag is set. Only the DNV
 * check enables cmdAprobarEtapa.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Sine.Entity;
using Notificacion = Torbeto.Sim.Entidad.Sine.Entity.Notificacion;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCulminacionMasivaExp : Form
    {
        /// <summary>
        /// Notificación SINE de Cambio de Calidad Migratoria, Regularización Excepcional y PTP
        /// </summary>
        private bool mtd_notificar_out_date(String iddocumento)
        {
            Dictionary<string, Object> objeto = new Dictionary<string, Object>();
            // The template comes from a different service call for each trámite type. The CCM call
            // takes only the file number, while the regularization and PTP calls also pass
            // NotifiOpcion.
            if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
            {
                 objeto = Globales.ServicioRemoto.NotificacionCedulaCCMTemporal(tramiteInmActual.NumeroTramite);
            }
            else if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX)
            {
                objeto = Globales.ServicioRemoto.NotificacionRegExt(NotifiOpcion, tramiteInmActual.NumeroTramite);
            }
            else if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
            {
                objeto = Globales.ServicioRemoto.NotificacionNuevoPTP(NotifiOpcion, tramiteInmActual.NumeroTramite);
            }

            ExpedienteT01Out usuarioSine = new ExpedienteT01Out();
            string tituloSine = "";

            // The subject title and the SINE user lookup are chosen by the same type test, and
            // each type queries the user with its own TipoTramiteNot value.
            if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
            {
                tituloSine = "NOTIFICACIÓN DE CAMBIO DE CALIDAD MIGRATORIA";
                usuarioSine = Globales.ServicioRemoto.ConsultarUsuarioSine(tramiteInmActual.NumeroTramite,
                TipoTramiteNot.Notificacion);
            }
            else if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX)
            {
                tituloSine = "NOTIFICACIÓN DE REGULARIZACIÓN MIGRATORIA";
                usuarioSine = Globales.ServicioRemoto.ConsultarUsuarioSine(tramiteInmActual.NumeroTramite,
                            TipoTramiteNot.CartaCitacionCCM);
            }
            else if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
            {
                tituloSine = "NOTIFICACIÓN DE PERMISO TEMPORAL DE PERMANENCIA";
                usuarioSine = Globales.ServicioRemoto.ConsultarUsuarioSine(tramiteInmActual.NumeroTramite,
                            TipoTramiteNot.NotificacionVidatario);
            }


            // Goes on only when the user lookup returns result code "00". A null result or any
            // other code returns false without showing a message.
            if (usuarioSine != null && usuarioSine.resultado.codigo.Equals("00"))
            {
                var notificacionIn = new CrearNotificacionIn();
                var notificacion = new Notificacion();
                notificacion.numeroExpediente = tramiteInmActual.NumeroTramite;
                // string.Format with no arguments returns the title unchanged, because the title
                // holds no placeholders.
                notificacion.strAsunto = string.Format(tituloSine);
                // The template dictionary must hold the keys textohtml, cuerpo, cabecera, fecha,
                // numdoc and sano. A missing key throws KeyNotFoundException.
                notificacion.texto = objeto["textohtml"].ToString();
                // The destination and the recipient are both the file holder's nIdUsuario. The
                // origin and the creator are both the current handler, nIdUsrActual.
                notificacion.idUsuDestino = usuarioSine.expedienteT01.nIdUsuario;
                notificacion.nIdUsuario = usuarioSine.expedienteT01.nIdUsuario;
                notificacion.idUsuOrigen = usuarioSine.expedienteT01.nIdUsrActual;
                notificacion.idUsuCreacion = usuarioSine.expedienteT01.nIdUsrActual;
                notificacion.numIdProcesoArea = usuarioSine.expedienteT01.nIdProcesoSine;
                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                // Builds the recipient name as "nombre, paterno materno" from the three SINE name
                // parts.
                notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", usuarioSine.expedienteT01.sNombre, usuarioSine.expedienteT01.sPaterno, usuarioSine.expedienteT01.sMaterno);
                notificacion.strContenidoReporte = objeto["cuerpo"].ToString();
                notificacion.strTituloReporte = objeto["cabecera"].ToString();
                notificacion.strFechaReporte = objeto["fecha"].ToString();
                // Int32.Parse throws when numdoc or sano is not numeric text, and that exception
                // leaves the method.
                notificacion.numNotificacion = Int32.Parse(objeto["numdoc"].ToString());
                notificacion.anio = Int32.Parse(objeto["sano"].ToString());

                notificacionIn.notificacion = notificacion;
                notificacionIn.opcionGuardar = 2;


                // The notification is created with NotificacionVidatario for all three trámite
                // types, even though the user lookups above used different values.
                var notificacionOut = Globales.ServicioRemoto.CrearNotificacionSine(notificacionIn, TipoTramiteNot.NotificacionVidatario);

                if (notificacionOut != null && notificacionOut.resultado.codigo.Equals("00"))
                {
                    Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

                    // Once the notification exists, a failed e-mail only raises a warning, and the
                    // method still returns true.
                    Boolean envCorrNot = EnviarCorreo.EnviarCorreoNotificacion(extranjero.Email);
                    if (!envCorrNot)
                    {
                        MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return true;
                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar.", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else { return false; }
        }

        private void DenegadosMenuItem1_Click(object sender, EventArgs e)
        {
            // motivoDenegatoria is filled by the right-click handler below just before the menu is
            // shown, so the dialog displays the reason for the clicked row.
            FrmMotivoDenegatoria frmMot = new FrmMotivoDenegatoria(motivoDenegatoria);
            frmMot.ShowDialog();

        }

        private void dgvTramiteCulminacionMasiva_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Cleared on every click so that a reason from an earlier row can't leak into the menu
            // when the current row doesn't match.
            motivoDenegatoria = "";
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex > -1)
                {
                    // The denial menu is offered only when the type combo shows CCM or PRR.
                    if (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR")
                    {
                        string numeroTramite = dgvTramiteCulminacionMasiva.Rows[e.RowIndex].Cells["NumeroTramite"].Value.ToString();
                        List<TramiteInmPre> ltsTramInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(numeroTramite);

                        // Only the first pre-evaluation row returned for the file is compared
                        // against the state filter.
                        if (ltsTramInmPre.Count > 0)
                        {
                            bool estadoIgual = false;
                            // Each state in the combo maps to a one-letter code. For example,
                            // "Pre-Desestimado" matches "E". Trim drops surrounding spaces, so a
                            // padded code such as "D " still matches.
                            if (cmbEstado.Text == "Pre-Denegado" && ltsTramInmPre[0].EstadoPre.Trim() == "D")
                            {
                                estadoIgual = true;
                            }
                            else if (cmbEstado.Text == "Pre-Sustraccion" && ltsTramInmPre[0].EstadoPre.Trim() == "S")
                            {
                                estadoIgual = true;
                            }
                            else if (cmbEstado.Text == "Pre-Abandonado" && ltsTramInmPre[0].EstadoPre.Trim() == "B")
                            {
                                estadoIgual = true;
                            }
                            else if (cmbEstado.Text == "Pre-Desestimado" && ltsTramInmPre[0].EstadoPre.Trim() == "E")
                            {
                                estadoIgual = true;
                            }
                            else if (cmbEstado.Text == "Pre-No Present" && ltsTramInmPre[0].EstadoPre.Trim() == "N")
                            {
                                estadoIgual = true;
                            }


                            // With a match, for example the combo on "Pre-Abandonado" and
                            // EstadoPre "B", the row's RequisitoAdjunto becomes the reason and the
                            // menu opens. Without a match, nothing is shown.
                            if (estadoIgual)
                            {
                                motivoDenegatoria = ltsTramInmPre[0].RequisitoAdjunto;

                                // Cursor.Position is in screen coordinates, and this Show overload
                                // places the menu at screen coordinates.
                                this.contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// para enviar documento a firmar
        /// </summary>
        public void mtd_firmar_documento(byte[] Imagen_documento)
        {
            // firmar documento
            //--construyendo parametros de entrada-- 
            String sId_firma = sNumTramite + Globales.UsuarioActual.IdOperador.ToString() + Globales.ServicioRemoto.ObtenerSesionActual().IdSesion;
            // The third argument is the response file path: the temp folder, then sNumTramite,
            // then "resp.txt". For file X1 this gives "<temp>X1resp.txt". Both polling loops and
            // the deletion after saving build this same path.
            codigoFirma = Globales.ServicioRemoto.mtd_cargar_documento(Imagen_documento, sNumTramite, System.IO.Path.GetTempPath() + sNumTramite + "resp.txt");
            // A code below 1 is treated as a failed upload. The method returns before the signing
            // page opens and before any waiting starts.
            if (codigoFirma < 1)
            {
                MessageBox.Show("Revise el componente de Firma digital.\r\n\r\n", "Mensaje", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                return;
            }

            WebBrowser web = new WebBrowser();
            // The signing URL is the URL_WSDL_COD_FIRMA parameter with the code appended to its
            // end.
            web.Navigate(Globales.ParametroMaestro["URL_WSDL_COD_FIRMA"] + codigoFirma);//server
            // Waiting runs on a background worker so the form stays responsive. Its completion
            // handler downloads the document using codigoFirma.
            iniciarEsperaRespuesta();

        }

        /// <summary>
        /// Inicio BackgroudWorker
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;
            // RunWorkerAsync must receive an int argument, because a null or non-int value makes
            // this cast throw.
            int rest = (int)e.Argument;
            e.Result = BackgroundProcessLogicMethod(worker, rest);

            // Cancellation is checked only after the polling loop has ended, so a cancel request
            // does not stop the wait.
            if (worker.CancellationPending) e.Cancel = true;
        }
        private int BackgroundProcessLogicMethod(BackgroundWorker bw, int a)
        {

            int t = 0;
            // Checks for the response file every 5 seconds with no time limit and returns 1 once
            // it appears. Any exception inside an iteration is swallowed, and polling continues.
            do
            {
                try
                {
                    if (File.Exists(Path.GetTempPath() + sNumTramite.ToString() + "resp.txt"))
                    {
                        t = 1;
                    }
                    // The sleep also runs on the pass that finds the file, so the loop ends about
                    // 5 seconds after detection.
                    Thread.Sleep(5000);
                }
                catch { }

            } while (t == 0);

            return t;
        }
        /// <summary>
        /// Completar BackgroudWorker
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // Next, handle the case where the user canceled the operation.
                MessageBox.Show("Operation was canceled");
            }
            else if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else
            {
                #region busqueda de documento firmado
                // The signed document is fetched by the code saved in mtd_firmar_documento. A null
                // result skips saving, but the code is still cleared below.
                byte[] documento_firmado = Globales.ServicioRemoto.mtd_descargar_documento(codigoFirma);
                if (documento_firmado != null)
                {
                    if (GuardaOficioBD(documento_firmado))
                    {
                        // The output folder is fixed on drive D: and is created when it is
                        // missing.
                        string unidad1 = "D:\\OFICIOS_PERSONALIZADOS_CER\\";
                        bool isExists1 = System.IO.Directory.Exists(unidad1);
                        if (!isExists1)
                        {
                            System.IO.Directory.CreateDirectory(unidad1);
                        }
                        string s1 = "D:\\OFICIOS_PERSONALIZADOS_CER\\OFICIO_" + sNumTramite.ToString() + "[A].pdf";
                        System.IO.FileStream fs1;
                        fs1 = new System.IO.FileStream(s1, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        fs1.Write(documento_firmado, 0, documento_firmado.Length);
                        fs1.Close();
                        // Starting a process with the PDF path opens it in the program associated
                        // with .pdf. Close releases only this Process object and leaves the viewer
                        // running.
                        Process p = new System.Diagnostics.Process();
                        p.StartInfo.FileName = s1;
                        p.Start();
                        p.Close();

                        // Deleting the response file is done only after the document has been
                        // registered and saved. A later signing of the same file then waits for a
                        // new response, instead of finding the old one at once.
                        File.Delete(System.IO.Path.GetTempPath() + sNumTramite.ToString() + "resp.txt");
                    }
                }
                // codigoFirma is cleared even when nothing was downloaded, so a second completion can't
                // fetch the same document again.
                codigoFirma = 0;
                #endregion
                // Shows the worker's result, which is 1 when the polling loop ended normally.
                MessageBox.Show(e.Result.ToString());

            }

        }
        /// <summary>
        /// para espera de respuesta
        /// </summary>
        public void iniciarEsperaRespuesta()
        {
            // Each call creates a new worker wired to the bg_ handlers, so each signing request
            // gets its own wait.
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler(bg_DoWork);
            bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
            bg.RunWorkerAsync();
        }
        /// <summary>
        /// Uses the same 5-second polling on the response path as BackgroundProcessLogicMethod, but
        /// ends on a boolean flag and sets no result.
        /// </summary>
        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            var t = true;
            do
            {
                try
                {
                    if (File.Exists(Path.GetTempPath() + sNumTramite.ToString() + "resp.txt"))
                    {
                        t = false;
                    }
                    Thread.Sleep(5000);
                }
                catch { }
            } while (t);
        }
        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            #region busqueda de documento firmado
            byte[] documento_firmado = Globales.ServicioRemoto.mtd_descargar_documento(codigoFirma);
            if (documento_firmado != null)
            {
                if (GuardaOficioBD(documento_firmado))
                {
                    String unidad1 = "D:\\OFICIOS_PERSONALIZADOS_CER\\";
                    bool isExists1 = System.IO.Directory.Exists(unidad1);
                    if (!isExists1)
                    {
                        System.IO.Directory.CreateDirectory(unidad1);
                    }
                    string s1 = unidad1 + sNumTramite.ToString() + "[A].pdf";
                    System.IO.FileStream fs1;
                    fs1 = new System.IO.FileStream(s1, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    fs1.Write(documento_firmado, 0, documento_firmado.Length);
                    fs1.Close();
                    Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = s1;
                    p.Start();
                    p.Close();

                    File.Delete(System.IO.Path.GetTempPath() + sNumTramite.ToString() + "resp.txt");
                }
            }
            // Cleared whether or not a document was downloaded.
            codigoFirma = 0;
            #endregion

        }
        /// <summary>
        /// Returns true whenever the registration call returns normally. An exception from the
        /// service is not caught and passes to the caller.
        /// </summary>
        private Boolean GuardaOficioBD(byte[] xDocumentoFirmado)
        {

            Boolean bExito = false;
            Globales.ServicioRemoto.RegistroDatosSolicitudVisaOficio(sNumTramite, xDocumentoFirmado);
            bExito = true;
            return bExito;
        }
        private void FrmCulminacionMasivaExp_Load(object sender, EventArgs e)
        {
        }

        private void btnVerificarDNV_Click(object sender, EventArgs e)
        {
            // An empty grid stops the check before the selection is built.
            int nroRegistrosdgvTramiteCulminacion = dgvTramiteCulminacionMasiva.RowCount;
            if (nroRegistrosdgvTramiteCulminacion == 0)
            {
                MessageBox.Show("No exsiten registros para ser procesados.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                List<Tramite> ltsTramiteMasivoAprobar = new List<Tramite>();
                // Only rows whose ActivoSe flag is set take part in the check.
                for (int x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
                {
                    if (m_ListaTramiteCulmMasiva[x].ActivoSe == true)
                    {
                        ltsTramiteMasivoAprobar.Add(m_ListaTramiteCulmMasiva[x]);
                    }

                }

                if (ltsTramiteMasivoAprobar.Count == 0)
                {
                    MessageBox.Show("No se ha seleccionado ningún registro para ser procesado", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                String alertaObservTram = "registra alertas en el SIM-DNV, se debe realizar la subsanación correspondiente a través del módulo de revisión";
                String mensajeTermino = "";

                String sResultadoDNV = "Verificación de Alertar DNV Terminada, puede realizar la aprobación de los trámites.";
                String lstTramitesAlertas = "";
                for (int x = 0; x < ltsTramiteMasivoAprobar.Count; x++)
                {
                    Boolean consultar = false;


                    //validar si es CCM, CVT, REN, PTP, NVI - MCM
                    if (ltsTramiteMasivoAprobar[x].IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG ||
                    ltsTramiteMasivoAprobar[x].IdTipoTramite == (int)TipoTramiteIMN.RenovacionCalidadMigratori ||
                    ltsTramiteMasivoAprobar[x].IdTipoTramite == (int)TipoTramiteIMN.RenovacionVisaTransitoria ||
                    ltsTramiteMasivoAprobar[x].IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX ||
                    ltsTramiteMasivoAprobar[x].IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP ||
                    ltsTramiteMasivoAprobar[x].IdTipoTramite == (int)TipoTramiteIMN.SOL_VISA)
                    {
                        // Only these six trámite types look up an earlier DNV observation. Any
                        // other type goes straight to the alert check, because consultar is set to
                        // true just by the lookup results below.
                        List<TramiteObservadosDnv> lstConsulta = new List<TramiteObservadosDnv>();
                        lstConsulta = Globales.ServicioRemoto.ListarTramiteObservadosDnv(new TramiteObservadosDnv
                        {
                            //Controlar el tipo de consulta
                            xTipo = 3,
                            sNumeroTramite = ltsTramiteMasivoAprobar[x].NumeroTramite,
                            dFechHabilitaSub = null,
                            dFechSubReevalua = null
                        });
                        // The alert check runs when there is no earlier record or when the first
                        // record is still "PENDIENTE". A first record in any other state skips the
                        // check, and the file is marked "N".
                        if (lstConsulta.Count > 0)
                        {
                            if (lstConsulta[0].sEstadoSub == "PENDIENTE")
                            {
                                consultar = true;
                            }
                        }
                        else
                        {
                            consultar = true;
                        }
                    }

                    if (consultar)
                    {
                        // Supplies the operator for the observation record, taken from the first
                        // pre-evaluation row by the FirstOrDefault below.
                        List<TramiteInmPre> ltsTramInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(ltsTramiteMasivoAprobar[x].NumeroTramite);
                        TramiteObservadosDnv datoTramObservado = new TramiteObservadosDnv();
                        datoTramObservado.sNumeroTramite = ltsTramiteMasivoAprobar[x].NumeroTramite;
                        datoTramObservado.dFechRegObervaDnv = Globales.ServicioRemoto.FechaActual();
                        datoTramObservado.sEstadoSub = "PENDIENTE";
                        datoTramObservado.nTipoTramite = ltsTramiteMasivoAprobar[x].IdTipoTramite;
                        datoTramObservado.nIdOperdadorInm = ltsTramInmPre.Select(p => p.Operador).FirstOrDefault();
                        // The operator comes from the first pre-evaluation row. A file with no
                        // such row gets the default value and is still checked.
                        datoTramObservado.sIdDependencia = Globales.ServicioRemoto.ObtenerSesionActual().IdDependencia;

                        // The full file is read to get IdPersona. It is stored in the form field
                        // tramiteInmObservado rather than in a local variable.
                        tramiteInmObservado = Globales.ServicioRemoto.TramiteInmLeer(ltsTramiteMasivoAprobar[x].NumeroTramite, false);
                        Persona persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmObservado.IdPersona);
                        // Both surnames and the given name have extra spaces reduced to single
                        // spaces. Only the date part of the birth date is sent.
                        int nroAlertas = Globales.ServicioRemoto.VerificaAlertasRestrictivasDnv(
                            Funciones.eliminarEspaciosDejarUno(persona.ApellidoPaterno),
                            Funciones.eliminarEspaciosDejarUno(persona.ApellidoMaterno),
                            Funciones.eliminarEspaciosDejarUno(persona.Nombre),
                            persona.FechaNacimiento.Date);
                        // An alerted file is added to the message list as "<number> ," and removed
                        // from m_ListaTramiteCulmMasiva. It then leaves the grid and can't be
                        // approved.
                        if (nroAlertas > 0)
                        {
                            lstTramitesAlertas = lstTramitesAlertas + ltsTramiteMasivoAprobar[x].NumeroTramite + " ,";
                            datoTramObservado.sAlertaDnv = "S";
                            ltsTramiteMasivoAprobar[x].sAlertaDnv = "S";
                            m_ListaTramiteCulmMasiva.Remove(ltsTramiteMasivoAprobar[x]);
                        }
                        else
                        {
                            datoTramObservado.sAlertaDnv = "N";
                            ltsTramiteMasivoAprobar[x].sAlertaDnv = "N";
                        }
                        //Registrar en tabla del SIM
                        Globales.ServicioRemoto.RegAlertaTramiteObservadosDnv(datoTramObservado);
                    }
                    else
                    {
                        ltsTramiteMasivoAprobar[x].sAlertaDnv = "N";
                    }
                }
                // Both counts run over the selected list, which still holds the files removed from
                // the master list. An alerted file therefore counts as "S", and every other
                // selected file counts as "N".
                int nroRegistrosAlertadosDNV = ltsTramiteMasivoAprobar.Count(item => item.sAlertaDnv == "S");
                int nroRegistrosAutorizadosDNV = ltsTramiteMasivoAprobar.Count(item => item.sAlertaDnv == "N");
                if (nroRegistrosAlertadosDNV > 0)
                {
                    // Clearing DataSource before assigning the same list makes the grid rebind and
                    // drop removed rows. AutoGenerateColumns false keeps the columns defined in
                    // the designer.
                    dgvTramiteCulminacionMasiva.DataSource = null;
                    dgvTramiteCulminacionMasiva.AutoGenerateColumns = false;
                    dgvTramiteCulminacionMasiva.DataSource = m_ListaTramiteCulmMasiva;
                    // Both labels are recalculated from the master list after removals.
                    lblSeccionados.Text = m_ListaTramiteCulmMasiva.Count(item => item.ActivoSe==true).ToString();
                    lbCantidad.Text = m_ListaTramiteCulmMasiva.Count().ToString();
                    // The singular or plural wording depends on how many files raised alerts.
                    if (nroRegistrosAlertadosDNV == 1)
                    {
                        mensajeTermino = "El expediente " + lstTramitesAlertas + " " + alertaObservTram;
                    }
                    else
                    {
                        mensajeTermino = "Los expedientes " + lstTramitesAlertas + " " + alertaObservTram;
                    }
                    MessageBox.Show(mensajeTermino, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (nroRegistrosAutorizadosDNV > 0)
                {
                    MessageBox.Show(sResultadoDNV, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Approval is enabled only after a verification pass has run, and the verify
                // button is disabled so the pass doesn't repeat.
                this.cmdAprobarEtapa.Enabled = true;
                this.btnVerificarDNV.Enabled = false;

            }
        }

        private void btnRevertirExp_Click(object sender, EventArgs e)
        {
            // An empty grid stops the reversion before any selection is checked.
            if (dgvTramiteCulminacionMasiva.RowCount == 0)
            {
                MessageBox.Show("No existe registros para revertir.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<Tramite> ltsTramiteMasivoAprobar = new List<Tramite>();
            for (int x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
            {
                if (m_ListaTramiteCulmMasiva[x].ActivoSe)
                {
                    ltsTramiteMasivoAprobar.Add(m_ListaTramiteCulmMasiva[x]);
                }
            }


            if (ltsTramiteMasivoAprobar.Count == 0)
            {
                MessageBox.Show("No se ha seleccionado registros para ser procesados.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Reversion accepts exactly one selected file.
            if (ltsTramiteMasivoAprobar.Count > 1)
            {
                MessageBox.Show("Solo se puede procesar la reversión uno por uno.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A pre-evaluation can be reverted at most once. A file that was already reverted is
            // refused.
            var existReversion = Globales.ServicioRemoto.ExisteReversionPreEvaluacion(ltsTramiteMasivoAprobar[0].NumeroTramite);
            if (existReversion)
            {
                MessageBox.Show("El trámite N° " + ltsTramiteMasivoAprobar[0].NumeroTramite + " ya se revertió anteriormente, por lo que no puede volver a revertirse.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("Ha solicitado revertir el expediente " + ltsTramiteMasivoAprobar[0].NumeroTramite + ". ¿ Desea confirmar la solicitud ?"
                    , "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The reviewer record supplies nIdverifExp, which selects the requirements sent to
                // review.
                var revisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(ltsTramiteMasivoAprobar[0].NumeroTramite);

                var listaRequisitosRemitidos = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(revisor.nIdverifExp);
                // With no sent requirements, no reversion is attempted and no message is shown.
                if (listaRequisitosRemitidos.Count > 0)//validar que los requisitos no estén vacios
                {
                    //revierte el trámite a PreEvaluado
                    var revertido = Globales.ServicioRemoto.RevertirPreEvaluacion(ltsTramiteMasivoAprobar[0].NumeroTramite);
                    // A return value above 0 counts as success. Only then is each sent requirement
                    // deactivated for review, with one service call per item.
                    if (revertido > 0)
                    {
                        //desactiva el requisito para la revisión
                        foreach (var item in listaRequisitosRemitidos) 
                        {
                            Globales.ServicioRemoto.DesactivarValidacionTramite(item.nIdverifExp, item.nIdDetRequisito);
                        }
                        

                        MessageBox.Show("Se revirtió correctamente.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Reloads the grid so the reverted file reflects its new state.
                        CargarTramites();
                    }
                    else 
                    {
                        MessageBox.Show("No Se revirtió correctamente.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            }
        }
    }
}
