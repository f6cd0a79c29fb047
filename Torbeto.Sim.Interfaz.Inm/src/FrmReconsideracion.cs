/*
 * Drives the reconsideration-appeal screen for an immigration case: it checks the appeal form,
 * then admits the appeal, or files a notice that it came in out of term or must be corrected. Each
 * path builds a RecursoAdm from the form, registers it through Globales.ServicioRemoto, and, when
 * a notice goes out, links the official document to the appeal and opens a new case stage. The
 * cached etapa_actual is reloaded before each stage is built, because the new stage copies its
 * guarantor and representative from it. button1_Click opens a stored notice PDF if one exists, and
 * otherwise builds a report preview of the notice.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
    using Torbeto.Sim.Interfaz.Inm.Reportes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using iTextSharp.text.pdf;
    
    public partial class FrmReconsideracion : Form
    {
        /// <summary>
        /// Checks in a fixed order: the stored out-of-term PDF, then the stored correction PDF,
        /// then a generated preview. If both byte arrays are set, only the out-of-term one is
        /// shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Every exception in any branch, whether from file I/O, the remote service or the
            // report, ends in the same "document in use" message box.
            try
            {
                string archivoPdf;
                // When a PDF for this case is already in the temp folder, this click deletes it
                // first, then writes the bytes fresh and opens that file.
                if (this.Imagen_Cedula_Fuera_Plazo != null)
                {
                    byte[] bytes = this.Imagen_Cedula_Fuera_Plazo;
                    string path = "";
                    Path.GetDirectoryName(Application.ExecutablePath);
                    path = Path.GetTempPath();
                    // The case number makes the file name unique per case. A case numbered 123
                    // gets PDFCDNOUTDATE123.pdf in the user's temp folder.
                    archivoPdf = path + "PDFCDNOUTDATE" + var_tramite.NumeroTramite + ".pdf";
                    if (File.Exists(archivoPdf))
                    {
                        File.Delete(archivoPdf);
                    }
                    {
                        string filename = archivoPdf;
                        // FileMode.Create would truncate an existing file, so the Delete above
                        // mostly matters when the old copy is still locked. In that case Delete
                        // throws and the catch reports it.
                        FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                        stream.Write(bytes, 0, bytes.Length);
                        stream.Close();
                        // Process.Start is handed the PDF path. Close only releases this Process
                        // object; any viewer it started keeps running.
                        System.Diagnostics.Process archivoProceso = new System.Diagnostics.Process();
                        archivoProceso.StartInfo.FileName = archivoPdf;
                        archivoProceso.Start();
                        archivoProceso.Close();
                    }
                }
                else if (this.Imagen_Cedula_Subsanar != null)
                {
                    byte[] bytes = this.Imagen_Cedula_Subsanar;
                    string path = "";
                    Path.GetDirectoryName(Application.ExecutablePath);
                    path = Path.GetTempPath();
                    // This uses the same delete-then-write scheme as the out-of-term branch, under
                    // its own prefix so the two notices never overwrite each other.
                    archivoPdf = path + "PDFCDNSUBSANAR" + var_tramite.NumeroTramite + ".pdf";
                    if (File.Exists(archivoPdf))
                    {
                        File.Delete(archivoPdf);
                    }
                    {
                        string filename = archivoPdf;
                        FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                        stream.Write(bytes, 0, bytes.Length);
                        stream.Close();
                        System.Diagnostics.Process archivoProceso = new System.Diagnostics.Process();
                        archivoProceso.StartInfo.FileName = archivoPdf;
                        archivoProceso.Start();
                        archivoProceso.Close();
                    }
                }
                else
                {

                    // When chbNoAdmitido is unchecked and no PDF is stored, the click does
                    // nothing.
                    if (chbNoAdmitido.Checked)
                    {
                        // Out-of-term case: the dependency is refreshed before the notice text is
                        // requested. The service call gets an empty opinion, false, and the
                        // CDN_PLAZ_RECONS master parameter.
                        if (fuera_plazo_reconsideracion())
                        {
                            mtd_actualizar_dependencia();
                            lblError.Text = "Fuera de Plazo.";
                            Dictionary<string, object> dct = Globales.ServicioRemoto.NotificacionCedulaReconsideracionBase(var_tramite.NumeroTramite, "X", dtpFechaRecepcion.Value, Globales.UsuarioActual.IdOperador, "", "", id_tipo_reconsideracion.ToString(), false,Globales.ParametroMaestro["CDN_PLAZ_RECONS"].ToString());
                            rptCedulaNotifRE rptFichaCedula = new rptCedulaNotifRE();
                            // The message body is the service's "cuerpo", "usuario" and "gerencia"
                            // entries joined by blank lines. Each of those keys, plus "cabecera",
                            // "fecha" and "sano", must be present in the returned dictionary, or
                            // the indexer throws.
                            string TextoCuerpo = dct["cuerpo"].ToString() + "\n\n" + dct["usuario"].ToString() + "\n\n" + dct["gerencia"].ToString();
                            List<CodigoBarraRpt> lsFichaProcesoSoporte = new List<CodigoBarraRpt>();
                            CodigoBarraRpt FichaHuellaSoporte2 = new CodigoBarraRpt();
                            // The Code 39 barcode encodes the case number. It is drawn black on
                            // white and turned into a byte array by ImageConverter, so the report
                            // can bind it as image data through the single CodigoBarraRpt row.
                            Barcode39 code39Ext = new Barcode39();
                            code39Ext.Code = var_tramite.NumeroTramite;
                            System.Drawing.Image img = code39Ext.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                            ImageConverter converter = new ImageConverter();
                            FichaHuellaSoporte2.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
                            lsFichaProcesoSoporte.Add(FichaHuellaSoporte2);
                            rptFichaCedula.SetDataSource(lsFichaProcesoSoporte);
                            rptFichaCedula.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                            rptFichaCedula.SetParameterValue("Cedula", dct["cabecera"].ToString());
                            rptFichaCedula.SetParameterValue("Fecha", dct["fecha"].ToString());
                            rptFichaCedula.SetParameterValue("Mensaje", TextoCuerpo);
                            // This second NumeroTramite assignment takes its value from the text
                            // box, not from var_tramite.
                            rptFichaCedula.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                            // The "sano" value is looked up twice through EncabezadoAnoLeer, once
                            // for the decade text and once for the year name.
                            rptFichaCedula.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(dct["sano"].ToString()).Decenio);
                            rptFichaCedula.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(dct["sano"].ToString()).Nombre);
                            // The report is shown through Impresion.Preliminar, with MostrarDevice
                            // set and this form passed in.
                            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = true }, rptFichaCedula, this);

                        }
                        else if (txtOpinion.Text != "")
                        {
                            //no admitido

                            Dictionary<string, object> dct = Globales.ServicioRemoto.NotificacionCedulaReconsideracionBase(var_tramite.NumeroTramite, "X", dtpFechaRecepcion.Value, Globales.UsuarioActual.IdOperador, txtOpinion.Text, "", id_tipo_reconsideracion.ToString(), true, Globales.ParametroMaestro["CDN_SUBS_RECONS"].ToString());
                            // Correction-notice preview: same layout as the out-of-term one. The
                            // service call passes the typed reasons, true, and the CDN_SUBS_RECONS
                            // parameter instead.
                            rptCedulaNotifRE rptFichaCedula = new rptCedulaNotifRE();
                            string TextoCuerpo = dct["cuerpo"].ToString() + "\n\n" + dct["usuario"].ToString() + "\n\n" + dct["gerencia"].ToString();
                            List<CodigoBarraRpt> lsFichaProcesoSoporte = new List<CodigoBarraRpt>();
                            CodigoBarraRpt FichaHuellaSoporte2 = new CodigoBarraRpt();
                            Barcode39 code39Ext = new Barcode39();
                            code39Ext.Code = var_tramite.NumeroTramite;
                            System.Drawing.Image img = code39Ext.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                            ImageConverter converter = new ImageConverter();
                            FichaHuellaSoporte2.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
                            lsFichaProcesoSoporte.Add(FichaHuellaSoporte2);
                            rptFichaCedula.SetDataSource(lsFichaProcesoSoporte);
                            rptFichaCedula.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                            rptFichaCedula.SetParameterValue("Cedula", dct["cabecera"].ToString());
                            rptFichaCedula.SetParameterValue("Fecha", dct["fecha"].ToString());
                            rptFichaCedula.SetParameterValue("Mensaje", TextoCuerpo);
                            rptFichaCedula.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                            rptFichaCedula.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(dct["sano"].ToString()).Decenio);
                            rptFichaCedula.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(dct["sano"].ToString()).Nombre);
                            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = true }, rptFichaCedula, this);
                        }
                        else
                        {
                            // A not-admitted appeal that is within term needs reasons in
                            // txtOpinion before any preview is built.
                            lblError.Text = "Indique los motivos de la inadmisión del recurso.";
                        }

                    }


                }
            }
            catch (Exception)
            {
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Stops at the first failing check, writes its message to lblError and returns false. It
        /// returns true only if every check passes.
        /// </summary>
        public bool evaluar_campos()
        {
            if (txtNroTramite.Text == "")
            {
                lblError.Text = "Ingrese numero de trámite";
                return false;
            }
            else
            {

                // Representative fields are required only when the filer is not the holder. With
                // chbTitular checked, these five checks are skipped.
                if (!chbTitular.Checked)
                {

                    if (cmbTipoDocIde.Text == "")
                    {
                        lblError.Text = "Seleccion el tipo de documento del apoderado";
                        return false;
                    }


                    if (txtNombreIm.Text == "")
                    {
                        lblError.Text = "Ingrese el nombre del apoderado.";
                        return false;
                    }


                    if (txtPaternoIm.Text == "")
                    {
                        lblError.Text = "Ingrese el Apellido Apoderado.";
                        return false;
                    }


                    if (txtNroDoc.Text == "")
                    {
                        lblError.Text = "Ingrese el Nro de Documento.";
                        return false;
                    }
                    if (txtsexo_impugnador.Text == "")
                    {
                        lblError.Text = "Ingrese el sexo del apoderado.";
                        return false;
                    }

                }

                // Two different empty fields produce the same message here, so the label alone
                // does not say which one is missing.
                if (cmbTipoDocumento.Text == "")
                {
                    lblError.Text = "Ingrese los datos del Documento.";
                    return false;
                }

                if (txtNroReferencia.Text == "")
                {
                    lblError.Text = "Ingrese los datos del Documento.";
                    return false;
                }

                // Dates are compared by day only, against the server's date and not the local
                // clock. A reception date after the server's today is rejected.
                if (DateTime.Compare(dtpFechaRecepcion.Value.Date, Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date) > 0)
                {
                    lblError.Text = "Revise la fecha del Recepcion.";
                    return false;
                }
                // The reception date may not be earlier than the send date of documento_impugnar,
                // whose FechaEnvio must have a value. With a send date of March 3, a reception
                // date of March 2 fails and March 3 passes.
                if (DateTime.Compare(dtpFechaRecepcion.Value.Date, Convert.ToDateTime(documento_impugnar.FechaEnvio.Value.Date)) < 0)
                {
                    lblError.Text = "Revise la fecha del Recepcion.";
                    return false;
                }
                else return true;
            }
        }

       
        /// <summary>
        /// Maps a case-type number to a three-letter code: 55, 59, 31 and 58 each have their own
        /// code, and any other number returns an empty string. The values are distinct, so at most
        /// one branch assigns.
        /// </summary>
        private string tiptramite(int tiptr)
        {
            string tt = "";
            if (tiptr == 55) { tt = "SOL"; }
            if (tiptr == 59) { tt = "CCV"; }
            if (tiptr == 31) { tt = "COV"; }
            if (tiptr == 58) { tt = "CCM"; }
            return tt;
        }

        /// <summary>
        /// Saving is gated on the RECONS_CCM_REGISTRAR permission. After that, the form must pass
        /// evaluar_campos before any branch runs.
        /// </summary>
        private void btnGrabar_Click_1(object sender, EventArgs e)
        {
            //perfil requerido

            Boolean acceso = Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_REGISTRAR", false,true);
            if(acceso)
            {
                RecursoAdm recurso = new RecursoAdm();

                if (evaluar_campos())
                {
                    // The dependency is refreshed before the out-of-term test and before anything
                    // is registered.
                    mtd_actualizar_dependencia();

                    lblError.Text = "";
                    // Out-of-term takes priority over the checkboxes. A late appeal gets the
                    // out-of-term notice even if chbAdmitido is checked.
                    if (fuera_plazo_reconsideracion())
                    {
                    
                        if (MessageBox.Show("Ud. Notificará al administrado que el recurso fue presentado fuera de plazo.\r\n\r\n¿Desea enviar la notificación.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The same question is asked a second time, and both answers must be
                            // Yes before the notice is registered and the appeal view reloaded.
                            if (MessageBox.Show("Ud. Notificará al administrado que el recurso fue presentado fuera de plazo.\r\n\r\n¿Desea enviar la notificación.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                doc_fuera_plazo();
                                mtd_cargar_recurso_reconsideracion();
                            }
                        }
                    }
                    else if ((!fuera_plazo_reconsideracion()) && (chbNoAdmitido.Checked))
                    {
                        if (MessageBox.Show("Ud. Notificará al administrado que debe subsanar el recurso.\r\n\r\n¿Desea enviar la notificación.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (MessageBox.Show("Ud. Notificará al administrado que debe subsanar el recurso.\r\n\r\n¿Desea enviar la notificación.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                doc_incompleto();
                                mtd_cargar_recurso_reconsideracion();
                            }
                        }
                    }
                    else if (chbAdmitido.Checked)
                    {
                        if (MessageBox.Show("Ud. admitirá el recurso, y el trámite cambiará a Pendiente.\r\n\r\n¿Desea confirmar estos cambios.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            admitir_recurso();
                            mtd_cargar_recurso_reconsideracion();

                            // After admission, the case's "OSD" documents are fetched. If any
                            // exist, only the first in the returned list is annulled, together
                            // with the exit order tied to its document id.
                            List<DocumentoOficial> doSod = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc(var_tramite.NumeroTramite, "OSD");
                            if (doSod.Count > 0)
                            {
                                Globales.ServicioRemoto.DocumentoOficialAnular(doSod[0].NumeroDoc, doSod[0].IdDocOficial, var_tramite.NumeroTramite);
                                Globales.ServicioRemoto.OrdenSalidaDenegatoriaAnular(doSod[0].IdDocOficial);
                            }
                        }

                    }


                }

            }
            else
            {
                 MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
           

         
        }

        /// <summary>
        /// Copies the form into a new RecursoAdm and clears lblError. The same name, document and
        /// nationality controls fill either the representative fields or the holder fields,
        /// depending on chbTitular.
        /// </summary>
        public RecursoAdm recurso_adm()
        {
            RecursoAdm recurso_adm_r = new RecursoAdm();

            this.lblError.Text = "";
            recurso_adm_r.NumeroTramite = var_tramite.NumeroTramite.ToString();
            if (!chbTitular.Checked)
            {
                recurso_adm_r.NombreApoderado = this.txtNombreIm.Text;
                recurso_adm_r.PaternoApoderado = this.txtPaternoIm.Text;
                recurso_adm_r.MaternoApoderado = this.txtMaternoIm.Text;
                recurso_adm_r.IdDocApoderado = this.cmbTipoDocIde.Text;
                recurso_adm_r.NumDocApoderado = this.txtNroDoc.Text;
                // SelectedValue is dereferenced directly, so a nationality must be selected before
                // this runs. The same holds for cmbTipoDocumento further down.
                recurso_adm_r.IdPaisApoderado = this.cmb_Nacionalidad_impugnar.SelectedValue.ToString();
                recurso_adm_r.SexoApoderado = this.txtsexo_impugnador.Text;
                
               
            }
            else
            {
                recurso_adm_r.NombreTitular = this.txtNombreIm.Text;
                recurso_adm_r.PaternoTitular = this.txtPaternoIm.Text;
                recurso_adm_r.MaternoTitular = this.txtMaternoIm.Text;
                recurso_adm_r.IdDocTitular = this.cmbTipoDocIde.Text;
                recurso_adm_r.NumDocTitular = this.txtNroDoc.Text;
                recurso_adm_r.IdPaisTitular = this.cmb_Nacionalidad_impugnar.SelectedValue.ToString();
                // The holder's sex comes from the loaded person record, not from
                // txtsexo_impugnador as in the representative branch.
                recurso_adm_r.SexoTitular = this.var_persona.Sexo;
            }
            recurso_adm_r.IdDocRecurso = cmbTipoDocumento.SelectedValue.ToString();
            recurso_adm_r.NumDocRecurso = txtNroReferencia.Text;

            // Only the date part is kept. A picker value of 14:35 on May 10 is stored as May 10 at
            // midnight.
            recurso_adm_r.FecRecepRecurso = new DateTime(dtpFechaRecepcion.Value.Date.Year, dtpFechaRecepcion.Value.Date.Month, dtpFechaRecepcion.Value.Date.Day);

            // The registration date comes from the server clock via FechaActual.
            recurso_adm_r.FecRegisRecurso = Globales.ServicioRemoto.FechaActual();
            
            recurso_adm_r.IdDependencia = Globales.DependenciaConfigurada.Trim();
            recurso_adm_r.Titular = chbTitular.Checked;
            recurso_adm_r.Observaciones ="";
            recurso_adm_r.Admitido = chbAdmitido.Checked;
            // DocCompleto depends on the notification button's caption: true only if it contains
            // the lowercase substring "doc", an ordinal, case-sensitive match.
            if (this.btnNotificacion.Text.Contains("doc"))
            {
                recurso_adm_r.DocCompleto = true;
            }
            else
            {
                recurso_adm_r.DocCompleto = false;
            }



            recurso_adm_r.Estado = 1;
            recurso_adm_r.IdTipoRecurso = id_tipo_reconsideracion;

            return recurso_adm_r;

        }

        /// <summary>
        /// Registers the appeal as built from the form, then opens the reconsideration stage with
        /// state "I", chained from the case's current stage id. It then sets the case state to "P"
        /// and reloads etapa_actual so later steps see the new stage.
        /// </summary>
        public void admitir_recurso()
        {
            RecursoAdm recurso_adm_r = new RecursoAdm();
            recurso_adm_r = recurso_adm();
            // Loaded before the stage is built, because the new stage takes IdGarante and
            // IdRepresentante from etapa_actual.
            cargar_etapa_actual();
            int ida = Globales.ServicioRemoto.RecursoAdmRegistrar2(recurso_adm_r);
            EtapaTramiteInm et = new EtapaTramiteInm(var_tramite.NumeroTramite, id_etapa_reconsideracion, Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, var_tramite_inm.IdEtapaActual, "", true);
            Globales.ServicioRemoto.EtapaTramiteInmRegistrar(et);
            Globales.ServicioRemoto.TramiteInmActualizarEstadoActual(var_tramite.NumeroTramite, "P", var_tramite.IdTipoTramite);
            cargar_etapa_actual();
        }

        /// <summary>
        /// Registers the correction notice first and the appeal second, then tries to notify. If
        /// notifying succeeds, it opens the reconsideration stage and links the notice to the
        /// appeal under CDN_SUBS_RECONS. If it fails, both registrations are annulled, so neither
        /// stays active.
        /// </summary>
        public void doc_incompleto()
        {

            DocumentoOficial do_indicar = new DocumentoOficial();
            do_indicar = crear_notificacion_doc_incompletos();

          
            // The notice is registered under the ID_DOC_CEDULA_NOTIF_SM document type, the same
            // one set in IdDocumento by crear_notificacion_doc_incompletos.
            string id_doc = (Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
            DocumentoOficial do_ret = Globales.ServicioRemoto.DocumentoOficialRegistrar5(do_indicar, id_doc);

            RecursoAdm recurso_adm_r = new RecursoAdm();
            recurso_adm_r = recurso_adm();
            cargar_etapa_actual();
            int ida = Globales.ServicioRemoto.RecursoAdmRegistrar2(recurso_adm_r);



            if (mtd_notificar_subsanar(do_ret.IdDocOficial))
            {
                EtapaTramiteInm et = new EtapaTramiteInm(var_tramite.NumeroTramite, id_etapa_reconsideracion,Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, var_tramite_inm.IdEtapaActual, "", true);
                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(et);
                // The link takes the new appeal id returned by RecursoAdmRegistrar2 and the parsed
                // CDN_SUBS_RECONS parameter. That parameter must be numeric, or Int32.Parse throws
                // before the link is saved.
                DocumentoRecurso dc_re = generarDocumentoRecurso(ida, do_ret, Int32.Parse(Globales.ParametroMaestro["CDN_SUBS_RECONS"]));
                Globales.ServicioRemoto.RegistrarDocumentoRecurso(dc_re);
                cargar_etapa_actual();
            }
            else
            {
                // Rollback path: the appeal and the notice are annulled by the ids returned when
                // they were registered.
                Globales.ServicioRemoto.RecursoAdmAnular(ida);
                Globales.ServicioRemoto.DocumentoOficialAnular(do_ret.NumeroDoc,do_ret.IdDocOficial,var_tramite.NumeroTramite);
            }



        }

        /// <summary>
        /// Here the order is reversed from doc_incompleto: the appeal is registered first, then the
        /// out-of-term notice. A failed notification annuls both, as it does there.
        /// </summary>
        public void doc_fuera_plazo()
        {
            RecursoAdm recurso_adm_r = new RecursoAdm();
            recurso_adm_r = recurso_adm();
            cargar_etapa_actual();
            int ida = Globales.ServicioRemoto.RecursoAdmRegistrar2(recurso_adm_r);

            DocumentoOficial do_indicar = new DocumentoOficial();
            do_indicar = crear_notificacion_fuera_plazo();
            string id_doc = (Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
            DocumentoOficial do_ret = Globales.ServicioRemoto.DocumentoOficialRegistrar5(do_indicar,id_doc);

            if (mtd_notificar_out_date(do_ret.IdDocOficial))
            {

                // The e-mail goes to the address on the foreigner record for the case's person. A
                // failed send only shows a warning, and the stage and link are still registered.
                Extranjero ext = Globales.ServicioRemoto.ExtranjeroLeer(var_tramite.IdPersona);
                bool coi = EnviarCorreo.EnviarCorreoNotificacion(ext.Email);
                if (!coi)
                {
                  
                    MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                EtapaTramiteInm et = new EtapaTramiteInm(var_tramite.NumeroTramite, id_etapa_reconsideracion, Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, var_tramite_inm.IdEtapaActual, "", true);
                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(et);
                // Linked under CDN_PLAZ_RECONS, which must parse as an integer.
                DocumentoRecurso dc_re = generarDocumentoRecurso(ida, do_ret,Int32.Parse(Globales.ParametroMaestro["CDN_PLAZ_RECONS"]));
                Globales.ServicioRemoto.RegistrarDocumentoRecurso(dc_re);
                // The stage is reloaded after the new reconsideration stage is registered, and the
                // reloaded stage is finalized at once. An out-of-term appeal therefore does not
                // stay in an open stage.
                cargar_etapa_actual();
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa_actual);

            }
            else
            {
                Globales.ServicioRemoto.RecursoAdmAnular(ida);
                Globales.ServicioRemoto.DocumentoOficialAnular(do_ret.NumeroDoc, do_ret.IdDocOficial,var_tramite.NumeroTramite);
            }

        }

        /// <summary>
        /// Returns the last "CDN" document in the list order the service returns for the typed case
        /// number. With no such document it returns a fresh, empty DocumentoOficial rather than
        /// null.
        /// </summary>
        public DocumentoOficial ult_notificacion()
        {
            List<DocumentoOficial> listadDoc = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc(txtNroTramite.Text, "CDN");
            DocumentoOficial do_ret = new DocumentoOficial();
            if(listadDoc.Count>0)
            {
                do_ret= listadDoc[listadDoc.Count - 1];
            }
            return do_ret;
            

        }

        /// <summary>
        /// Out-of-term notice addressed to "Titular". The year comes from the local clock, while
        /// crear_notificacion_resolucion takes it from the server date.
        /// </summary>
        public DocumentoOficial crear_notificacion_fuera_plazo()
        {
            return new DocumentoOficial
            {
                FechaEmision = System.DateTime.Now,
                IdDependencia = Globales.DependenciaConfigurada,
                FechaEnvio = System.DateTime.Now,
                NumeroTramite = var_tramite.NumeroTramite.ToString(),
                IdTipoTramite = var_tramite.IdTipoTramite,
                Ano =System.DateTime.Now.Year.ToString(),
                IdDocumento =  Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"],
                IdDocRef=null,
                NroDocRef=null,
                FechaDocRef=null,
                Sumilla="",
                Observaciones="",
                Destinatario= "Titular",
                RequisitoAdjunto="",
                InicialesDirector="",
                Activo=true
            };


        }

        /// <summary>
        /// Same shape as the other notices, but addressed to "Administrado", with the year from the
        /// server's current date.
        /// </summary>
        public DocumentoOficial crear_notificacion_resolucion()
        {
            return new DocumentoOficial
            {
                FechaEmision = System.DateTime.Now,
                IdDependencia = Globales.DependenciaConfigurada,
                FechaEnvio = System.DateTime.Now,
                NumeroTramite = var_tramite.NumeroTramite.ToString(),
                IdTipoTramite = var_tramite.IdTipoTramite,
                Ano = Globales.ServicioRemoto.FechaActual().Year.ToString(),
                IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"],
                IdDocRef = null,
                NroDocRef = null,
                FechaDocRef = null,
                Sumilla = "",
                Observaciones = "",
                Destinatario = "Administrado",
                RequisitoAdjunto = "",
                InicialesDirector = "",
                Activo = true
            };
        }

        /// <summary>
        /// Correction notice: the reasons typed in txtOpinion travel in RequisitoAdjunto.
        /// </summary>
        public DocumentoOficial crear_notificacion_doc_incompletos()
        {
            return new DocumentoOficial
            {
                FechaEmision = System.DateTime.Now,
                IdDependencia = Globales.DependenciaConfigurada,
                FechaEnvio = System.DateTime.Now,
                NumeroTramite = var_tramite.NumeroTramite.ToString(),
                IdTipoTramite = var_tramite.IdTipoTramite,
                Ano = System.DateTime.Now.Year.ToString(),
                IdDocumento =Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"],
                IdDocRef = null,
                NroDocRef = null,
                FechaDocRef = null,
                Sumilla = "",
                Observaciones = "",
                Destinatario = "Titular",
                RequisitoAdjunto = this.txtOpinion.Text,
                InicialesDirector = "",
                Activo = true
            };
        }

        /// <summary>
        /// Uses the ID_IRI document type instead of the notice type. Like the correction notice, it
        /// carries txtOpinion in RequisitoAdjunto.
        /// </summary>
        public DocumentoOficial crear_informe_reconsideracion()
        {
            return new DocumentoOficial
            {
                FechaEmision = System.DateTime.Now,
                IdDependencia = Globales.DependenciaConfigurada,
                FechaEnvio = System.DateTime.Now,
                NumeroTramite = var_tramite.NumeroTramite.ToString(),
                IdTipoTramite = var_tramite.IdTipoTramite,
                Ano = System.DateTime.Now.Year.ToString(),
                IdDocumento =  Globales.ParametroMaestro["ID_IRI"],
                IdDocRef = null,
                NroDocRef = null,
                FechaDocRef = null,
                Sumilla = "",
                Observaciones = "",
                Destinatario = "Titular",
                RequisitoAdjunto = this.txtOpinion.Text,
                InicialesDirector = "",
                Activo = true

            };
        }

      

        /// <summary>
        /// Assumes the holder is the filer: it copies the holder's data from the loaded person,
        /// locks those fields and enables saving. The "S/N" reference fills txtNroReferencia, so
        /// evaluar_campos does not stop on an empty value there. The form is then set up for the
        /// out-of-term path or for admission.
        /// </summary>
        public void mtd_cargar_impugna()
        {
            chbTitular.Checked = true;
            txtNombreIm.Text = txtNombre.Text;
            txtMaternoIm.Text = txtMaterno.Text;
            txtPaternoIm.Text = txtPaterno.Text;
            cmbTipoDocIde.Text = var_persona.IdDocIdentidad;
            txtNroDoc.Text = var_persona.NumDocIdentidad;
            txtsexo_impugnador.Text = var_persona.Sexo;
            this.cmb_Nacionalidad_impugnar.SelectedValue = this.var_persona.IdPaisNacionalidad;
            txtNombreIm.Enabled = false;
            txtMaternoIm.Enabled = false;
            txtPaternoIm.Enabled = false;
            cmbTipoDocIde.Enabled = false;
            txtNroDoc.Enabled = false;
            txtsexo_impugnador.Enabled = false;
            cmb_Nacionalidad_impugnar.Enabled = false;
            txtNroReferencia.Text = "S/N";
            btnGrabar.Enabled = true;
            if(fuera_plazo_reconsideracion()==true)
            {
                control_fuera_plazo();
            }
            else
            {
                si_admitir();
            }
          



        }

        /// <summary>
        /// Forwards to Tramite_Validating_2 without passing the event args, so this handler never
        /// sets e.Cancel itself.
        /// </summary>
        private void txtNroTramite_Validating_2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Tramite_Validating_2();
        }
    }
}
