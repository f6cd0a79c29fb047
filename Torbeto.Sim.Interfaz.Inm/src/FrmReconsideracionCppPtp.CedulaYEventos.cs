/*
 * Handles the events of a reconsideration screen: it shows or generates the notice for a
 * resolution, resets the screen on F4, limits the sex fields to F or M, and re-enables a procedure
 * after its reconsideration was found valid. The handlers share the current procedure and its
 * appeal, held in var_tramite, var_tramite_inm, recurso_reconsideracion and
 * id_tipo_reconsideracion, and they read and write through Globales.ServicioRemoto.
 * btnHabilitar_Reconsid_Click relies on generarDocumentoRecursoHabilitar to build each appeal
 * document record before anything is saved. That record asks the user for a file when needed, and
 * if no file is chosen the enabling stops before any save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Entidad.Sine.Entity;
using System.Drawing;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using iTextSharp.text.pdf;
using System.IO;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracionCppPtp : Form
    {

        /// <summary>
        /// Shows the notice for the reconsideration. When Imagen_Cedula_Resolucion holds bytes,
        /// they are written to a temp file and opened. Otherwise a Crystal report is built from
        /// text returned by the service and a barcode of the procedure number, then shown in
        /// preview.
        /// </summary>
        private void btnCedulaResolucion_Click(object sender, EventArgs e)
        {
            try
            {
                // The action only goes ahead when the operator has the RECONS_CCM_V_RESOLU
                // permission; otherwise the access message near the end is shown.
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador,
    "RECONS_CCM_V_RESOLU", false, true))
                {
                   // copiaLocal refers to the same array as the field, and it is the data written
                   // to disk below.
                   byte[] copiaLocal =Imagen_Cedula_Resolucion;
                   string ruta;
                   string rutaArchivo;
                   DocumentoRecurso recurso;

                   if (Imagen_Cedula_Resolucion != null)
                   {

                       try
                       {

                            rutaArchivo =  "";

                            string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                           ruta = System.IO.Path.GetTempPath();
                           rutaArchivo = ruta + "\\PDFCR" + var_tramite.NumeroTramite + ".docx";

                           // The stored record sets the file name: a non-empty IdDocOficial gives
                           // PDFCR<number>.pdf, an empty one gives PDFCR<number>.docx, and a null
                           // one gives PDFR<number>.docx. For procedure 123 with IdDocOficial set,
                           // the name is PDFCR123.pdf. The bytes written are always those of
                           // Imagen_Cedula_Resolucion; the record only chooses the name.
                           recurso = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaResol(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);

                          if (recurso.IdDocOficial != null)
                          {
                              if (recurso.IdDocOficial!="")
                              {
                                  rutaArchivo = ruta + "\\PDFCR" + var_tramite.NumeroTramite + ".pdf";
                              }
                              else
                              {
                                  rutaArchivo = ruta + "\\PDFCR" + var_tramite.NumeroTramite + ".docx";
                              }

                          }
                          else
                          {
                              rutaArchivo = ruta + "\\PDFR" + var_tramite.NumeroTramite + ".docx";

                          }
                           
                           // When the temp file already exists it is deleted first; then the
                           // document is written and opened.
                           if (File.Exists(rutaArchivo))
                           {
                               // Deleting first replaces any older copy with the same name. If a
                               // viewer still holds that copy open, Delete throws, the inner catch
                               // shows its reminder and nothing is opened.
                               File.Delete(rutaArchivo);
                           }
                           {
                               string nomDoc = rutaArchivo;

                               // The whole array is written and the stream is closed before the
                               // file is launched, so the viewer opens the complete contents.
                               FileStream fs = new FileStream(nomDoc, FileMode.Create, FileAccess.Write);
                               fs.Write(copiaLocal, 0, copiaLocal.Length);
                               fs.Close();

                               // Abrir el archivo generado.
                               System.Diagnostics.Process ie = new System.Diagnostics.Process();
                               // Starting a process with a document path uses shell execution,
                               // which is the default on .NET Framework, so the program tied to
                               // .pdf or .docx opens it. Close only frees this Process object and
                               // leaves the viewer open.
                               ie.StartInfo.FileName = rutaArchivo;
                               ie.Start();
                               ie.Close();
                           }



                       }
                       catch (Exception)
                       {

                                       // Any failure from reading the record to launching the file
                                       // ends here, not in the outer catch.
                                       MessageBox.Show("Recuerde cerrar las carpetas abiertas");

                       }


                   }else{


                      // With no stored image, the notice is generated instead. A resolution record
                      // must exist first; if none exists, the user is told to project it.
                      DocumentoRecurso documentoResolucion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);


                      if (documentoResolucion != null)
                      {



                          String EstadoDoc ="";
                          // EstadoActual is compared as text with four master parameters to choose
                          // the wording sent to the service. A state that matches none of them
                          // leaves EstadoDoc empty.
                          if (    documentoResolucion.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SI_FUND_RECONS"])
                          {
                              EstadoDoc = "FUNDADO";
                          }
                          else if (documentoResolucion.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SI_INFD_RECONS"])
                          {
                              EstadoDoc = "INFUNDADO";
                          }
                          else if (documentoResolucion.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SI_IPRC_RECONS"])
                          {
                              EstadoDoc = "IMPROCEDENTE";
                          }
                          else if (documentoResolucion.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SI_DEST_RECONS"])
                          {
                              EstadoDoc = "DESESTIMADO";
                          }



            // The service returns the notice text in parts inside a dictionary. The keys cuerpo,
            // usuario, gerencia, cabecera, fecha and sano are read below, so a missing key throws
            // and ends in the outer catch.
            Dictionary<string, object> dics = Globales.ServicioRemoto.NotificacionCedulaReconsideracionResolBase(
                                  var_tramite.NumeroTramite,
                                  "X",
                                  dtpFechaRecepcion.Value,
                                  Globales.UsuarioActual.IdOperador,
                                  "",
                                  EstadoDoc,
                                  id_tipo_reconsideracion.ToString(),
                                  true,
                                  documentoResolucion.EstadoActual.ToString()
                                  ,dtprecepciondesestimado.Value
                              );

                rptCedulaNotifRE rpt = new rptCedulaNotifRE();


                // The message parameter is the body, the user and the office text, joined with
                // blank lines between them.
                string textoIN = dics["cuerpo"].ToString() +
                                 "\n\n" + dics["usuario"].ToString() + "\n\n" + dics["gerencia"].ToString();

                List<CodigoBarraRpt> lisCB = new List<CodigoBarraRpt>();
                CodigoBarraRpt cb = new CodigoBarraRpt();
                // The barcode encodes the procedure number in Code 39, drawn black on white. It is
                // then turned into a byte array so the report can take it as a field of a data
                // row.
                Barcode39 barcode39 = new Barcode39();
                barcode39.Code = var_tramite.NumeroTramite;
                Image imgBarCode = barcode39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                ImageConverter Conv = new ImageConverter();
                cb.CodigoBarra = (byte[])Conv.ConvertTo(imgBarCode, typeof(byte[]));
                lisCB.Add(cb);





                // The one-row list is the report's data source and carries only the barcode image;
                // all the text goes in through parameters.
                rpt.SetDataSource(lisCB);
                rpt.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                    rpt.SetParameterValue("Cedula", dics["cabecera"].ToString());
                    rpt.SetParameterValue("Fecha", dics["fecha"].ToString());
                    rpt.SetParameterValue("Mensaje", textoIN);
                    // NumeroTramite is set a second time here from the text box, and this later
                    // value is the one the report keeps.
                    rpt.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                // EncabezadoAnoLeer is called once per field with the same sano value, giving the
                // decade and the name of the year caption.
                rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(dics["sano"].ToString()).Decenio);
                rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(dics["sano"].ToString()).Nombre);



                // The preview gets the report with this form as owner and MostrarDevice set to
                // true.
                Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, rpt, this);



                  }
                  else
                  {
                      MessageBox.Show("Debe proyectar la resolución antes de realizar esta acción.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                  }
                }
                }
                else
                {

                    MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                }
            }
            catch (Exception)
            {
                // The outer catch covers the permission check, the service calls and the report
                // building, as well as file access, so all of these end in this one message.
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
                
        }

        /// <summary>
        /// btnSalir, btnExit and btnExit02 each just close the form.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void txtsexo_impugnador_KeyUp(object sender, KeyEventArgs e)
        {
 
        }

        /// <summary>
        /// Setting Handled drops the character, so only F, M (in either case) and Backspace reach
        /// the box. Keys such as Delete do not raise KeyPress and are not filtered.
        /// </summary>
        private void txtsexo_impugnador_KeyPress(object sender, KeyPressEventArgs e)
        {
           e.Handled = (e.KeyChar != 'F'&& e.KeyChar != 'M'&& e.KeyChar != 'f' && e.KeyChar != 'm' && e.KeyChar != (char)Keys.Back);
        }

        /// <summary>
        /// Uses the same filter as the impugnador field.
        /// </summary>
        private void txt_sexodesestimador_KeyPress(object sender, KeyPressEventArgs e)
        {
           e.Handled = (e.KeyChar != 'F'&& e.KeyChar != 'M'&& e.KeyChar != 'f' && e.KeyChar != 'm' && e.KeyChar != (char)Keys.Back);
        }

        private void gbxTramite_Enter(object sender, EventArgs e)
        {
 
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExit02_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// F4 resets the screen for a new search. The procedure box is cleared, enabled and made
        /// editable, the person and appeal data are cleared, the lock helpers are called with
        /// false, and the enable button is hidden. FrmReconsideracion_KeyDown repeats the same
        /// steps.
        /// </summary>
        private void FrmReconsideracion_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {

                txtNroTramite.Enabled = true;
                txtNroTramite.Text = "";
                txtasunto.Text = "";

                txtNroTramite.BackColor = System.Drawing.Color.White;
                limpiar_datos_persona();
                limpiar_datos_recurso();
                mtd_bloquearResolucion(false);
                mtd_bloquearInforme(false);
                mtd_bloquearDocumentos(false);
                bloquear_datos_recurso(false);
                txtNroTramite.ReadOnly = false;
                btnHabilitar_Reconsid.Visible = false;
            }
        }

        private void FrmReconsideracion_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see key presses before the focused control, so F4 works
            // from any field.
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(FrmReconsideracion_KeyDown);
        }

        private void FrmReconsideracion_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F4)
            {
                txtNroTramite.Enabled = true;
                txtNroTramite.Text = "";
                txtasunto.Text = "";

                txtNroTramite.BackColor = System.Drawing.Color.White;
                limpiar_datos_persona();
                limpiar_datos_recurso();
                mtd_bloquearResolucion(false);
                mtd_bloquearInforme(false);
                mtd_bloquearDocumentos(false);
                bloquear_datos_recurso(false);
                txtNroTramite.ReadOnly = false;
                btnHabilitar_Reconsid.Visible = false;

            }
        }


        private void txtNroTramite_TextChanged(object sender, EventArgs e)
        {
 
        }

        /// <summary>
        /// Builds the DocumentoRecurso for one official document of the appeal without saving it.
        /// Fields of the official document are copied only when it has an IdDocOficial. The
        /// reference, date, addressee and operator come from the screen and the current user. The
        /// estado decides how the image is filled in.
        /// </summary>
        public DocumentoRecurso generarDocumentoRecursoHabilitar(int idRecursoadm, DocumentoOficial documento_rec, int estado)
        {
            List<RecursoAdm> lsRecurso = new List<RecursoAdm>();
            lsRecurso = Globales.ServicioRemoto.RecursoAdmLeerPorIdRecurso(idRecursoadm);
            RecursoAdm recurso = new RecursoAdm();
            // The first row is taken without a check, so an appeal id with no rows throws; the
            // loaded record is not used further.
            recurso = lsRecurso[0];
            DocumentoRecurso docRec = new DocumentoRecurso();
            docRec.IdRecurso = idRecursoadm;

            if (documento_rec.IdDocOficial != null)
            {
                docRec.IdDocOficial = documento_rec.IdDocOficial;
                docRec.FechaEmision = documento_rec.FechaEmision;
                // NumeroDoc and Ano are strings on the official document. Null becomes 0 and any
                // other value must parse as an integer, for example "45" gives 45.
                docRec.NumeroDoc = documento_rec.NumeroDoc == null ? 0 : int.Parse(documento_rec.NumeroDoc);
                docRec.Ano = documento_rec.Ano == null ? 0 : int.Parse (documento_rec.Ano);
                // FechaEnvio takes the emission date of the official document.
                docRec.FechaEnvio = documento_rec.FechaEmision;
                docRec.IdDocumento = documento_rec.IdDocumento;
            }

            docRec.IdDocRef = cmbTipoDocumento.Text;
            docRec.NroDocRef = txtNroReferencia.Text;
            docRec.FechaRepRef = dtpFechaRecepcion.Value;
            // The addressee is the paternal, maternal and given name boxes joined by single
            // spaces.
            docRec.Destinatario = txtPaternoIm.Text + " " + txtMaternoIm.Text + " " + txtNombreIm.Text;
            docRec.Emisor = Globales.UsuarioActual.Nombre;
            docRec.IdOperador = Globales.UsuarioActual.IdOperador;
            docRec.IdDependencia = Globales.DependenciaConfigurada;
            docRec.EstadoActual = estado;

            // For the CDN_FUND_RECONS state, the image is the signed notification for this
            // procedure and document number. An id of 0 means none was found, so no image is
            // assigned. Firmado is set to false.
            if (estado == int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]))
            {
                int idnot = Globales.ServicioRemoto.GetIdNotificacion(var_tramite.NumeroTramite, int.Parse(docRec.NumeroDoc.Value.ToString()), TipoTramiteNot.TramiteCCMCE);

                if (idnot != 0)
                {
                    byte[] imagenCR = Globales.ServicioRemoto.GetNotificacionFirmado(idnot, TipoTramiteNot.TramiteCCMCE);
                    docRec.ImagenDocumento = imagenCR;
                }
                docRec.Firmado = false;
            }
            if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]))
            {
                // For the RE_SI_FUND_RECONS state, the user picks the resolution file. Answering
                // No, or cancelling the file dialog, leaves ImagenDocumento null, and the caller
                // stops in that case. Firmado is set to true whenever Yes was answered, even if
                // the dialog was then cancelled.
                if (MessageBox.Show("Estimado usuario, seleccione Ud. la resolución que declaro el recurso como fundado. ", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    OpenFileDialog fle = new OpenFileDialog();

                    DialogResult rsl = fle.ShowDialog();
                    byte[] arreglo = null;
                    if (rsl == DialogResult.OK)
                    {
                        arreglo = File.ReadAllBytes(fle.FileName);
                    }

                    docRec.ImagenDocumento = arreglo;
                    docRec.Firmado = true;
                }
                else
                {
                    docRec.ImagenDocumento = null;

                }
            }

            return docRec;
        }
        
        /// <summary>
        /// Re-enables a procedure after a reconsideration found valid. Each procedure type takes
        /// its own path. A change of migratory quality is closed through TramiteInmCulminarCMM.
        /// PRO_RES pairs the notice and resolution documents, approves through the PRR flow and
        /// stores both documents against the appeal.
        /// </summary>
        private void btnHabilitar_Reconsid_Click(object sender, EventArgs e)
        {
            if (var_tramite_inm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
            {
              
                    if (MessageBox.Show("¿Desea Habilitar por recurso de Reconsideración al trámite de Cambio Calidad Migratoria N°: " + var_tramite.NumeroTramite + "  ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                      
        // The procedure is set to state P, a stage with id 15 is registered and the person's
        // quality is updated, all before the culmination request. These calls have already run
        // when a non-OK answer comes back.
        Globales.ServicioRemoto.TramiteInmActualizarEstadoActual(var_tramite.NumeroTramite,
                                              "P",
                                              var_tramite.IdTipoTramite);

        EtapaTramiteInm etapa = new EtapaTramiteInm(var_tramite.NumeroTramite,15,
                                    Globales.DependenciaConfigurada, null, "I", null,
                                    null, null, new System.Nullable<int> (var_tramite_inm.IdEtapaActual),"", true);

        Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa);


        Tramite tra = Globales.ServicioRemoto.TramiteLeer(var_tramite.NumeroTramite);
        // CambioCalMig gives the previous and requested qualities, used both for the person update
        // and for the culmination payload.
        CambioCalMig ccm = Globales.ServicioRemoto.CambioCalMigLeer(tra.NumeroTramite, true);

        Globales.ServicioRemoto.PersonaActualizarCalidadMigratoria(ccm.IdPersona, ccm.IdCalSolicitada, tra.NumeroTramite);





        TramiteCCMCE tramCCM = new TramiteCCMCE();

        Persona pers = new Persona();
        Extranjero ext = new Extranjero();

        pers = Globales.ServicioRemoto.PersonaLeer(tra.IdPersona);
        ext = Globales.ServicioRemoto.ExtranjeroLeer(tra.IdPersona);

        // The first document listed for the person is sent as the identity document; a person with
        // no documents throws here.
        DocPersona docPer = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tra.IdPersona)[0];


        tramCCM.ID = tra.IdPersona;
        tramCCM.IdTipoTramite = tra.IdTipoTramite;
        tramCCM.NumeroTramite = tra.NumeroTramite;

        tramCCM.TipoDocumento = docPer.IdDocumento;
        tramCCM.NumeroDocumento = docPer.Numero;

        tramCCM.Nacionalidad = pers.IdPaisNacionalidad;


        tramCCM.PrimerApellido = pers.ApellidoPaterno;
        tramCCM.SegundoApellido = pers.ApellidoMaterno;
        tramCCM.Nombre = pers.Nombre;

        tramCCM.FechaNacimiento = convertirFecha(pers.FechaNacimiento);

        tramCCM.Correo = ext.Email;

        // IdHab_Recon_CCMCE comes from the CCM_HABILITA_RECONSID_AUD master parameter, which must
        // parse as an integer.
        tramCCM.IdHab_Recon_CCMCE = int.Parse(Globales.ParametroMaestro["CCM_HABILITA_RECONSID_AUD"]);



        tramCCM.IdCalAnterior = ccm.IdCalAnterior;
        tramCCM.IdCalSolicitada = ccm.IdCalSolicitada;

                
        Dictionary<string,object> d =  Globales.ServicioRemoto.TramiteInmCulminarCMM(tramCCM);

        // Success needs Respuesta to equal OK after trimming; any other answer shows the returned
        // Mensaje.
        if (d["Respuesta"].ToString().Trim() != "OK")
        {

            MessageBox.Show("Información :" + d["Mensaje"].ToString());

        }
        else
        {
                            
                             MessageBox.Show("El Trámite " + var_tramite.NumeroTramite + " ha sido Habilitado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        
                        // The button is hidden and Tramite_Validating_2 runs whatever the
                        // culmination answer was.
                        btnHabilitar_Reconsid.Visible = false;

        Tramite_Validating_2();


                    }
            }




            if (var_tramite_inm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)
            {

                DocumentoRecurso documento_rec = null;
                DocumentoRecurso documento_rec_1 = null;
                int idRecursoAdm = 0;
                // The appeal id comes from the first RecursoAdm of this reconsideration type.
                // lstDocumentosR holds the documents already stored for it in the CDN_FUND_RECONS
                // state.
                idRecursoAdm = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(var_tramite_inm.NumeroTramite, id_tipo_reconsideracion)[0].IdRecursoAdm;
               List<DocumentoRecurso> lstDocumentosR = new List<DocumentoRecurso>();
        lstDocumentosR = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(idRecursoAdm,
                                                                                        int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]));

        bool esPrimeraVezPRORRACCPP = false;

                // The flag is true only when the procedure was filed on or after FECHA_NUEVO_TUPA,
                // is in state P and already has a stored CDN_FUND_RECONS document. For example, a
                // procedure filed after that date, in state P, with one stored document gives
                // true; state A gives false whatever the list holds.
                if (var_tramite_inm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES && var_tramite_inm.FechaHora.Date >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) && var_tramite_inm.EstadoActual == "P")
        {
                    esPrimeraVezPRORRACCPP = lstDocumentosR.Count > 0 ? true : false;
        }

       

        // si es primera vez ya no requiere buscar en documentos anteriores la cédula de resolución
        // pues ya fue eliminada.
                bool resultadoObtenido = false;
                DocumentoOficial do_cdn = new DocumentoOficial();
                DocumentoOficial do_rsi = new DocumentoOficial();
        if (!esPrimeraVezPRORRACCPP)
        {
            List<DocumentoOficial> lst_docoficial_cdn = new List<DocumentoOficial>();

                        // The inactive official documents of types CDN and RSI for the procedure
                        // are the candidates for pairing.
                        lst_docoficial_cdn = Globales.ServicioRemoto.DocumentoOficialInactivoLeerListaPorTramiteTipoDoc(var_tramite.NumeroTramite,
                                                                                                                        "CDN");

            List<DocumentoOficial> lst_docoficial_rsi = new List<DocumentoOficial>();

            lst_docoficial_rsi = Globales.ServicioRemoto.DocumentoOficialInactivoLeerListaPorTramiteTipoDoc(var_tramite.NumeroTramite,
                                                                                                            "RSI");

            // Each CDN with a document number is marked active only if a notification exists for
            // it, and the notification id (or "0") is kept in Observaciones. CDNs without a number
            // keep the Activo value they were read with.
            for (int n = 0; n < lst_docoficial_cdn.Count; n++)
            {
                if (lst_docoficial_cdn[n].NumeroDoc != null && lst_docoficial_cdn[n].NumeroDoc != "")
                {
                    int idNot = Globales.ServicioRemoto.GetIdNotificacion(var_tramite.NumeroTramite,
                                                                        int.Parse(lst_docoficial_cdn[n].NumeroDoc),
                                                                        TipoTramiteNot.TramiteCCMCE);
                    if (idNot != 0)
                    {
                        lst_docoficial_cdn[n].Activo = true;
                        lst_docoficial_cdn[n].Observaciones = idNot.ToString();
                    }
                    else
                    {
                        lst_docoficial_cdn[n].Activo = false;
                        lst_docoficial_cdn[n].Observaciones = "0";
                    }
                }
            }

            // A CDN that is still active pairs with an RSI sent on the same calendar day, and both
            // get Sumilla OK. The CDN is then set inactive so it cannot match a second RSI, though
            // one RSI may be matched by several CDNs. For example, a CDN with a notification sent
            // on day D pairs with an RSI from day D, while an RSI from day D+1 stays unmarked.
            for (int i = 0; i < lst_docoficial_cdn.Count; i++)
            {
                for (int q = 0; q < lst_docoficial_rsi.Count; q++)
                {
                    if (lst_docoficial_cdn[i].FechaEnvio.Value.Date == lst_docoficial_rsi[q].FechaEnvio.Value.Date
                        && lst_docoficial_cdn[i].Activo)
                    {
                        lst_docoficial_cdn[i].Activo = false;
                        lst_docoficial_cdn[i].Sumilla = "OK";

                        lst_docoficial_rsi[q].Sumilla = "OK";


                    }
                }
            }

            List<DocumentoOficial> lst_doc_cdn = new List<DocumentoOficial>();
            List<DocumentoOficial> lst_doc_rsc = new List<DocumentoOficial>();


            for (int p = 0; p < lst_docoficial_cdn.Count; p++)
            {
                if (lst_docoficial_cdn[p].Sumilla == "OK")
                {
                    lst_doc_cdn.Add(lst_docoficial_cdn[p]);

                }
            }

            for (int f = 0; f < lst_docoficial_rsi.Count; f++)
            {
                if (lst_docoficial_rsi[f].Sumilla == "OK")
                {
                    lst_doc_rsc.Add(lst_docoficial_rsi[f]);

                }
            }

            // More than one pair on each side opens FrmCedulaEliminada without waiting, passing
            // the full candidate lists rather than only the paired ones.
            if (lst_doc_cdn.Count > 1 && lst_doc_rsc.Count > 1)
            {
                FrmCedulaEliminada frmCedula = new FrmCedulaEliminada(lst_docoficial_cdn, lst_docoficial_rsi);

                frmCedula.Show();
            }

            // Enabling goes on only with exactly one pair. Any other count shows the rules message
            // and leaves do_cdn and do_rsi as the objects created above, which then face the
            // IdDocOficial check below.
            if (lst_doc_cdn.Count == 1 && lst_doc_rsc.Count == 1)
            {
                do_cdn = lst_doc_cdn[0];
                do_rsi = lst_doc_rsc[0];
            }
            else
            {

                MessageBox.Show("Estimado usuario, El trámite seleccionado no cumple con algunas de las reglas de negocio que sigue el aplicativo."
                                , "Mensaje:"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Asterisk);
            }
            if (do_cdn.IdDocOficial != null && do_rsi.IdDocOficial != null)
            {
                resultadoObtenido = true;
                // Two records are built: the CDN with CDN_FUND_RECONS, which attaches the signed
                // notification, and the RSI with RE_SI_FUND_RECONS, which asks the user for the
                // file. No file, or no confirmation of it, ends the handler before anything is
                // saved.
                documento_rec = generarDocumentoRecursoHabilitar(idRecursoAdm
                                                                , do_cdn
                                                                , int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]));

                documento_rec_1 = generarDocumentoRecursoHabilitar (idRecursoAdm
                                                                    , do_rsi
                                                                    , int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]));
                if (documento_rec_1.ImagenDocumento == null) return;
                if(MessageBox.Show("Estimado usuario, agradeceré confirmar el archivo seleccionado. ", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            }
            else
            {

                MessageBox.Show("Estimado, El trámite selecciona no cumple con algunas de las reglas de negocio que sigue el aplicativo."
                                , "Mensaje:"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Asterisk);

            }

        }

        // Either the first-time case or a confirmed pair leads to the final confirmation.
        if (esPrimeraVezPRORRACCPP || resultadoObtenido)
        {
            if (MessageBox.Show("¿Desea Habilitar por recurso de Reconsideración al trámite de Pro N°: " + var_tramite.NumeroTramite + "  ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var rutaGuardado = "";
                var fechaEnvio = DateTime.Now;

                // rutaGuardado is the IdDocOficial of the stored document in the first-time case,
                // and of the paired CDN otherwise. It is passed on when the stage is finished.
                if (esPrimeraVezPRORRACCPP)
                    rutaGuardado = lstDocumentosR[0].IdDocOficial;
                else
                    rutaGuardado = do_cdn.IdDocOficial;

                cargar_etapa_actual();

                // GrabarProrrogaPRRNuevoFlujo must return true before AprobarCulminarPRR runs with
                // A. A false result ends the handler before the stage is finished or any document
                // is stored.
                if (GrabarProrrogaPRRNuevoFlujo()) {

                    AprobarCulminarPRR(var_tramite.NumeroTramite, "A");

                }
                else
                    return;

                // cargar_etapa_actual is called again after approval, before etapa_actual is
                // passed to EtapaTramiteInmFinalizarHabilitar.
                cargar_etapa_actual();


                Globales.ServicioRemoto.EtapaTramiteInmFinalizarHabilitar(etapa_actual, rutaGuardado);

                // Only the pair path stores documents. For each of the two states, a missing
                // record is registered as new. An existing record keeps its id, is modified and
                // gets its image through FirmarDocumento. Either way, the matching official
                // document is then activated.
                if (resultadoObtenido)
                {
                    List<DocumentoRecurso> lstDocumentosRec = new List<DocumentoRecurso>();
                lstDocumentosRec = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(idRecursoAdm,
                                                                                                int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]));

                List<DocumentoRecurso> lstDocumentosRec1 = new List<DocumentoRecurso>();
                lstDocumentosRec1 = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(idRecursoAdm
                                                                                                ,int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]));




                if (lstDocumentosRec.Count == 0)
                {

                    Globales.ServicioRemoto.RegistrarDocumentoRecurso(documento_rec);
                    Globales.ServicioRemoto.DocumentoOficialActivar(do_cdn.NumeroDoc
                                                                    , do_cdn.IdDocOficial
                                                                    , do_cdn.NumeroTramite);
                }
                else
                {
                    documento_rec.IdDocumentoRecurso = lstDocumentosRec[0].IdDocumentoRecurso;
                    Globales.ServicioRemoto.ModificarDocumentoRecurso(documento_rec);
                    Globales.ServicioRemoto.FirmarDocumento(documento_rec.IdDocumentoRecurso, documento_rec.ImagenDocumento);
                    Globales.ServicioRemoto.DocumentoOficialActivar(do_cdn.NumeroDoc
                                                                    , do_cdn.IdDocOficial
                                                                    , do_cdn.NumeroTramite);
                }



                if (lstDocumentosRec1.Count == 0)
                {

                    Globales.ServicioRemoto.RegistrarDocumentoRecurso(documento_rec_1);
                    Globales.ServicioRemoto.DocumentoOficialActivar(do_rsi.NumeroDoc
                                                                    , do_rsi.IdDocOficial
                                                                    , do_rsi.NumeroTramite);
                }
                else
                {
                    documento_rec_1.IdDocumentoRecurso = lstDocumentosRec1[0].IdDocumentoRecurso;
                    Globales.ServicioRemoto.ModificarDocumentoRecurso(documento_rec_1);
                    Globales.ServicioRemoto.FirmarDocumento(documento_rec_1.IdDocumentoRecurso, documento_rec_1.ImagenDocumento);
                    Globales.ServicioRemoto.DocumentoOficialActivar(do_rsi.NumeroDoc
                                                                    , do_rsi.IdDocOficial
                                                                    , do_rsi.NumeroTramite);
                }
            }
                            // The button is hidden and the procedure revalidated only after the
                            // user confirmed; declining leaves the button visible.
                            btnHabilitar_Reconsid.Visible = false;

                            Tramite_Validating_2();
                        }
        }
    
            }
        }
    }
}
