/*
 * Handles the reconsideration screen's actions on a case: registering or updating its extension
 * record, opening the stored report and resolution, starting the signing and notification of the
 * resolution, and loading and locking the appeal's filing data. Each action button first checks an
 * operator permission with VerificaPermisoUsuario and then works through Globales.ServicioRemoto,
 * keyed by var_tramite's case number and the id of recurso_reconsideracion. The view handlers
 * write the byte buffers Imagen_Informe or Imagen_Resolucion to the temp folder and start the
 * file, choosing .pdf or .docx from the document record's IdDocOficial. Small helpers set or lock
 * controls so that the admitted and not-admitted boxes, the applicant box and the reception date
 * stay consistent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Comun = Torbeto.Sim.Interfaz.Comun;
using Entidad = Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    // Fields and members the CPP/PTP reconsideration screen's handlers share: saving the
    // extension, viewing and notifying the resolution, locking the sections and loading the appeal.
    public partial class FrmReconsideracionCppPtp : Form
    {
        private TramiteInm var_tramite_inm = new TramiteInm();
        /// <summary>
        /// Set from the recourse passed to mtd_cargar_datos_recurso.
        /// </summary>
        private int idRecurso_reconsideracion;
        private List<DocumentoRecursoRep> inm_ListaDocumento;
        private byte[] Imagen_Cedula_Fuera_Plazo;
        private byte[] Imagen_Cedula_Subsanar;
        private byte[] Imagen_Cedula_Resolucion;

        /// <summary>
        /// Registers or updates the extension record of var_tramite's case and returns true once
        /// the remote call returns. It returns false when the operator lacks
        /// APROBAR_ETAPA_REG_PRORRO or the case can't be read; service errors propagate to the
        /// caller. The new expiry is one year after the residence expiry on the person's card, and
        /// Dias stores the gap between the current extension's expiry and that residence expiry.
        /// </summary>
        private bool GrabarProrrogaPRRNuevoFlujo()
        {
            bool resp = false;
            if (Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true))
            {
                var tramite = Comun.Globales.ServicioRemoto.TramiteInmLeer(var_tramite.NumeroTramite, false);
                Entidad.Persona personaTraslado = Comun.Globales.ServicioRemoto.PersonaLeer(this.var_tramite.IdPersona);

                Entidad.Prorroga prorroga = Comun.Globales.ServicioRemoto.ProrrogaLeer(this.var_tramite.NumeroTramite, true);

                if (tramite != null)
                {
                    Entidad.CarnetExtranjeria carnetExtranjeria = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramite.IdPersona);
                    TimeSpan Dias;
                    // The card's residence expiry is the base for both the day count and the new
                    // expiry.
                    DateTime fecha_prorroga_nuevo = Convert.ToDateTime(carnetExtranjeria.FechaVencRes);
                    // With no extension yet, its expiry is taken as the new expiry computed below.
                    DateTime fecha_prorroga_antiguo = prorroga != null ? prorroga.FechaVencimiento : fecha_prorroga_nuevo.AddYears(1);

                    // Example: if the existing extension expires 30 days after the card's
                    // residence expiry, Dias is 30 days; with no extension it is one year, so 365
                    // or 366. Convert.ToInt32 rounds a fractional TotalDays to a whole number.
                    Dias = fecha_prorroga_antiguo.Subtract(fecha_prorroga_nuevo);
                    int numerodias = Convert.ToInt32(Dias.TotalDays);
                    DateTime fecha_vencimiento_prorroga = fecha_prorroga_nuevo.AddYears(1);

                    // The extension is read again, and this second copy decides between
                    // registering and modifying; prorroga3 is built fresh in both branches.
                    Entidad.Prorroga prorroga2 = Comun.Globales.ServicioRemoto.ProrrogaLeer(this.var_tramite.NumeroTramite, true);
                    Entidad.Prorroga prorroga3 = new Entidad.Prorroga();
                    // With no extension yet, a new record of type "R" with document "CEE" is
                    // registered, and the method returns before reaching the modify branch.
                    if(prorroga2==null)
                    {
                        prorroga3.FechaVencimiento = fecha_vencimiento_prorroga;
                        prorroga3.IdDocumento = "CEE";
                        prorroga3.NumeroDoc = carnetExtranjeria.NumeroCarnet;
                        prorroga3.NumeroTramite = tramite.NumeroTramite;
                        prorroga3.Tipo = "R";

                        // The person's latest movement (top 1) scopes the count of earlier
                        // extensions; with no movement listed, the count stays 0.
                        List<Entidad.MovMigra> list =Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramite.IdPersona,1);
                        int cantidad_prorrogas = 0;
                        if(list!=null)
                        {
                           if(list.Count>0)
                            {
                             // Worked case: if CargarProrrogas returns 2, cantidad_prorrogas
                             // becomes 3 and the new record is number 3. A return of 0 gives 1,
                             // which is also numbered 1 below.
                             cantidad_prorrogas = this.CargarProrrogas(tramite.IdPersona, list[0].IdMovMigratorio);
                             cantidad_prorrogas+=1;
                            }
                        }
                        // Any value below 2, including the case with no movement at all, is
                        // numbered 1.
                        if(cantidad_prorrogas>1)
                        {
                            prorroga3.Numero = cantidad_prorrogas;
                        }else{
                          prorroga3.Numero = 1;  
                        }
                        prorroga3.Dias = numerodias;
                        prorroga3.NumeroTam = "";
                        prorroga3.Estado = true;

                        Comun.Globales.ServicioRemoto.ProrrogaRegistrar(prorroga3);
                        resp = true;
                        return resp;
                    }  
                    // An extension already exists, so the same fields are rebuilt and
                    // ProrrogaModificar receives the new values together with the stored record.
                    int pnumero=0;
                    prorroga3.FechaVencimiento = fecha_vencimiento_prorroga;
                    prorroga3.IdDocumento = "CEE";
                    prorroga3.NumeroDoc = carnetExtranjeria.NumeroCarnet;
                    prorroga3.NumeroTramite = tramite.NumeroTramite;
                    prorroga3.Tipo = "R";
                    // A stored number above 1 is kept. A stored 0 or 1 is recomputed as the
                    // extension count of the latest movement plus one, or set to 1 when the person
                    // has no movement.
                    if(prorroga2.Numero>1)
                    {
                    prorroga3.Numero = prorroga2.Numero;    
                    }else{
                    List<Entidad.MovMigra> list =Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramite.IdPersona,1);
                    if(list!=null&&list.Count>0)
                    {
                        
                            pnumero=this.CargarProrrogas(tramite.IdPersona,list[0].IdMovMigratorio);
                            pnumero+=1;
                        prorroga3.Numero = pnumero;

                    }else
                    {
                        prorroga3.Numero = 1;
                    }
                    }
                    prorroga3.Dias = numerodias;
                    prorroga3.NumeroTam = "";
                    prorroga3.Estado = true;

                    Comun.Globales.ServicioRemoto.ProrrogaModificar(prorroga3, prorroga2);
                    resp = true;
                    
                }
            }
            return resp;
        }

        /// <summary>
        /// Formats a date as year, month and day joined by hyphens. Month and day are padded to two
        /// digits (month 7 and day 4 give "07" and "04"); the year is written unpadded.
        /// </summary>
        private String convertirFecha(DateTime fecha)
        {
            var anioS = fecha.Year.ToString();
            var mesS = fecha.Month.ToString("00");
            var diaS = fecha.Day.ToString("00");


            return anioS + "-" + mesS + "-" + diaS;
        }

        /// <summary>
        /// Función que realiza la búqueda del documento previamente generado
        /// </summary>
        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            try
            {

                // Opens the operation report held in Imagen_Informe. It requires
                // RECONS_CCM_V_INFORME, and the click does nothing when the buffer is null. The
                // first document record listed for this recourse in the INF_OPE_RECONS state
                // decides the format: a non-empty IdDocOficial marks the report finished and it is
                // written as .pdf. Otherwise it is written as .docx, after the operator confirms
                // viewing an unfinished report.
                int id_operador_director = Globales.UsuarioActual.IdOperador;
                bool permiso_visual = Funciones.VerificaPermisoUsuario(id_operador_director, "RECONS_CCM_V_INFORME", false, true);
                if (permiso_visual == true)
                {
                    byte[] imagenInforme = Imagen_Informe;

                    if (Imagen_Informe != null)
                    {
                        try
                        {
                            string CurrentAppPath;                            
                            string nameFilePath = "";
                            bool documentoFinalizado = false;
                            CurrentAppPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                            // This replaces the executable's folder read just above, so the file
                            // goes to the user's temp folder.
                            CurrentAppPath = System.IO.Path.GetTempPath();

                            // GetTempPath returns a path ending in a directory separator, so the
                            // file name is appended directly: "PDF", then the case number, then
                            // the extension.
                            nameFilePath = CurrentAppPath + "PDF" + var_tramite.NumeroTramite + ".docx";

                            // This lookup sits inside the inner try, so an empty listing or a
                            // service error ends in the "Recuerde cerrar las carpetas abiertas"
                            // message.
                            DocumentoRecurso dr_informe = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, Int32.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]))[0];
                            if (dr_informe.IdDocOficial != null)
                            {
                                if (Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, Int32.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]))[0].IdDocOficial != "")
                                {
                                    documentoFinalizado = true;
                                    nameFilePath = CurrentAppPath + "PDF" + var_tramite.NumeroTramite + ".pdf";
                                }
                                else
                                {
                                    documentoFinalizado = false;
                                    nameFilePath = CurrentAppPath + "PDF" + var_tramite.NumeroTramite + ".docx";
                                }
                            }
                            else
                            {
                                documentoFinalizado = false;
                                nameFilePath = CurrentAppPath + "PDF" + var_tramite.NumeroTramite + ".docx";
                            }

                            if (documentoFinalizado == true)
                            {
                                // An older copy is deleted so the file holds exactly the current
                                // bytes. A copy still open in a viewer makes Delete or the
                                // FileStream throw, which the inner catch reports.
                                if (File.Exists(nameFilePath))
                                {
                                    File.Delete(nameFilePath);
                                }
                                FileStream stream = new FileStream(nameFilePath, FileMode.Create, FileAccess.Write);
                                stream.Write(imagenInforme, 0, imagenInforme.Length);
                                stream.Close();
                                // The written file is started by its name, so its associated
                                // program shows it; Close only releases the Process object and
                                // leaves that program running.
                                var objeto = new System.Diagnostics.Process();
                                objeto.StartInfo.FileName = nameFilePath;
                                objeto.Start();
                                objeto.Close();
                            }
                            else
                            {
                                DialogResult dr = MessageBox.Show("Ud. Visualizará el informe que aún no se encuentra finalizado.\r\n\r\n¿Desea realizar esta acción.?",
                                "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    if (File.Exists(nameFilePath))
                                    {
                                        File.Delete(nameFilePath);
                                    }
                                    FileStream stream = new FileStream(nameFilePath, FileMode.Create, FileAccess.Write);
                                    stream.Write(imagenInforme, 0, imagenInforme.Length);
                                    stream.Close();
                                    var objeto = new System.Diagnostics.Process();
                                    objeto.StartInfo.FileName = nameFilePath;
                                    objeto.Start();
                                    objeto.Close();
                                }
                                else {
                                    // Declining leaves nothing written to disk.
                                    return;
                                }
                            }

                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Recuerde cerrar las carpetas abiertas");
                        }
                        
                    }
                }
                else
                {
                    MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.",
                                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception)
            {
                // Reached only by failures outside the inner try, such as the permission check or
                // reading the current user.
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
        }

        /// <summary>
        /// Función utilizada para aprobar, firmar y notificar la resolución del recurso de reconsideración
        /// </summary>
        private void btn_NotificarResolucion_Click(object sender, EventArgs e)
        {
            // Approves, signs and notifies the resolution after the RECONS_CCM_A_RESOLU check and
            // two Yes answers in a row. The resolution record is read for this recourse and
            // reconsideration type, and its EstadoActual is matched against four master parameters
            // to name the outcome shown in both prompts. A state matching none of them leaves the
            // name empty, and the prompts still appear.
            int id_operador_director = Globales.UsuarioActual.IdOperador;
            bool permiso_resolu = Funciones.VerificaPermisoUsuario(id_operador_director, "RECONS_CCM_A_RESOLU", false, true);
            if (permiso_resolu == true)
            {
                /******************************************DOCUMENTO RECURSO ********************************************/
                string estado_resolucion="";
                
                // This read and the parameter lookups run outside the try below, so its message
                // box does not catch their errors.
                DocumentoRecurso dr_informe = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, this.id_tipo_reconsideracion);
                    
                    if (dr_informe.EstadoActual        == Int32.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]))
                    {
                        estado_resolucion = "Infundado";
                    }
                    else if (dr_informe.EstadoActual == Int32.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]))
                    {
                        estado_resolucion = "Fundado";
                    }
                    else if (dr_informe.EstadoActual == Int32.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]))
                    {
                        estado_resolucion = "Improcedente";
                    }
                    else if (dr_informe.EstadoActual  == Int32.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"]))
                    {
                        estado_resolucion = "Desestimado";
                    }
               
                    // Both confirmations must be Yes; a No at either one stops the handler before
                    // any control changes.
                    if (MessageBox.Show("Ud. Aprobará, firmará y notificará la resolución que declarará como " + estado_resolucion 
                                        + " el recurso de reconsideración .\r\n\r\n¿Desea realizar esta acción.?",
                        "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("Recuerde que Ud. Aprobará, firmará y notificará la resolución que declarará como " + estado_resolucion
                                            + " el recurso de reconsideración .\r\n\r\n¿Desea realizar esta acción.?",
                        "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            try
                            {
                                
                                // The resolution buttons are disabled before signing starts so the
                                // action can't be launched twice. Nothing in this handler enables
                                // them again, even when signing throws.
                                this.btnAprobar_Resolucion.Enabled = false;
                                this.btn_visualizar_resolucion.Enabled = false;
                                this.btnProyectar_Resolucion.Enabled = false;
                                this.btnCedulaResolucion.Enabled = false;

                                this.lblCargando.Text = "Proceso de firma y notificación iniciado...";

                                // mtd_guardar_doc_resolucion sets lblCargando to the outcome; an
                                // exception from it is shown as its bare message.
                                this.mtd_guardar_doc_resolucion(dr_informe);
                            }
                            catch (Exception exce)
                            {
                                MessageBox.Show(exce.Message);
                            }
                        }
                    }
            }
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.",
                            "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Opens the resolution held in Imagen_Resolucion, following the same rules as the report
        /// view. It requires RECONS_CCM_V_RESOLU, and the click does nothing when the buffer is
        /// null. A non-empty IdDocOficial selects .pdf, while null or empty selects .docx behind a
        /// confirmation. The file name joins the case number and the record's IdDocumentoRecurso,
        /// so each resolution document gets its own temp file.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "RECONS_CCM_V_RESOLU", false, true))
                {
                    byte[] imageBuffer = this.Imagen_Resolucion;

                    if (Imagen_Resolucion != null)
                    {
                        try
                        {
                            string pagina = "";
                            bool ifPdf = false;
                            string folder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                            string temp = Path.GetTempPath();
                            // This is the same record lookup as in the notification handler: the
                            // recourse id plus id_tipo_reconsideracion.
                            Entidad.DocumentoRecurso docum = Comun.Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(this.recurso_reconsideracion.IdRecursoAdm, this.id_tipo_reconsideracion);

                            pagina = (temp + "\\" + this.var_tramite.NumeroTramite + "-" + docum.IdDocumentoRecurso + ".docx");
                            if ((docum.IdDocOficial != null))
                            {
                                if ((docum.IdDocOficial != ""))
                                {
                                    ifPdf = true;
                                    pagina = (temp + "\\" + this.var_tramite.NumeroTramite + "-" + docum.IdDocumentoRecurso + ".pdf");
                                }
                                else
                                {
                                    ifPdf = false;
                                    pagina = (temp + "\\" + this.var_tramite.NumeroTramite + "-" + docum.IdDocumentoRecurso + ".docx");
                                }
                            }
                            else
                            {
                                ifPdf = false;
                                pagina = (temp + "\\" + this.var_tramite.NumeroTramite + "-" + docum.IdDocumentoRecurso + ".docx");
                            }

                            // The unfinished branch writes, opens and returns on its own, so the
                            // code after this block runs only for a finished .pdf.
                            if (ifPdf == false)
                            {
                                if ((MessageBox.Show("Ud. Visualizará la resolución que aún no se encuentra finalizado.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                                {
                                    // An existing file is deleted first; then a fresh copy is
                                    // written and opened.
                                    if ((System.IO.File.Exists(pagina)))
                                    {
                                        System.IO.File.Delete(pagina);
                                    }
                                    {
                                        var fs = new System.IO.FileStream(pagina, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                        fs.Write(imageBuffer, 0, imageBuffer.Length);
                                        fs.Close();

                                        System.Diagnostics.Process foto = new System.Diagnostics.Process();
                                        foto.StartInfo.FileName = pagina;
                                        foto.Start();
                                        foto.Close();
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if ((System.IO.File.Exists(pagina)))
                            {
                                System.IO.File.Delete(pagina);
                            }
                            {
                                var fs = new System.IO.FileStream(pagina, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                fs.Write(imageBuffer, 0, imageBuffer.Length);
                                fs.Close();

                                System.Diagnostics.Process foto = new System.Diagnostics.Process();
                                foto.StartInfo.FileName = pagina;
                                foto.Start();
                                foto.Close();
                            }
                        }
                        catch (Exception)
                        {
                            // Any error inside the inner try, including the record lookup, shows
                            // this reminder; the outer catch handles the permission check.
                            MessageBox.Show("Recuerde cerrar las carpetas abiertas");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns how many extensions the service lists for the person under the given movement
        /// id; GrabarProrrogaPRRNuevoFlujo adds one to get the next extension number. A null list
        /// also throws inside the try. Errors go to SimException.LanzarError, and if that call
        /// returns, the count is 0, so the next extension is numbered 1.
        /// </summary>
        private int CargarProrrogas(Guid IdPers, string IdMov)
        {
            try
            {
                List<Entidad.Prorroga> lista = Comun.Globales.ServicioRemoto.ProrrogaListarPorPersona(IdPers, IdMov);
                return lista.Count;
            }
            catch (Exception ex)
            {
                Comun.SimException.LanzarError(ex);
                return 0;
            }

        }

        /// <summary>
        /// Signs off the resolution: registers its notice and notifies it through the mailbox.
        /// </summary>
        private void mtd_guardar_doc_resolucion(DocumentoRecurso resolucion)
        {
            // The label reflects the boolean result of mtd_notificar_resolucion; an exception
            // skips both texts and reaches the caller's catch.
            if (mtd_notificar_resolucion(resolucion))
                lblCargando.Text = "Resolución notificada.";
            else
                lblCargando.Text = "No se pudo notificar la resolución.";
        }

        /// <summary>
        /// Closes the residence extension with the given state.
        /// </summary>
        public bool AprobarCulminarPRR(string NumeroTramite, string Estado)
        {
            // Returns true whenever the service call returns, so a failed closing shows up only as
            // an exception from TramiteInmCulminarProrrogaResidencia.
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, Estado);
            return true;
        }

        // The "bloquear" methods lock (true) or unlock (false) one section of the screen.
        private void mtd_bloquearInforme(bool bloquear)
        {
            Documentos.Enabled = !bloquear;
        }

        private void mtd_bloquearResolucion(bool bloquear)
        {
            grp_Resolucion.Enabled = !bloquear;
        }

        /// <summary>
        /// The grid and the delete button are locked together, so that button can't remove
        /// documents while the list is locked.
        /// </summary>
        private void mtd_bloquearDocumentos(bool bloquear)
        {
            dgvDocumentos.Enabled = !bloquear;
            btnEliminar.Enabled = !bloquear;
        }

        /// <summary>
        /// mtd_cargar_datos_recurso uses this to freeze the filing data once a recourse is shown.
        /// </summary>
        private void bloquear_datos_recurso(bool bloquear)
        {
            groupBox2.Enabled = !bloquear;
        }

        /// <summary>
        /// Shows a registered recourse in the filing section, as recurso_adm reads it back.
        /// </summary>
        public void mtd_cargar_datos_recurso(RecursoAdm recurso)
        {
            // The fields come from the titular set when Titular is true and from the
            // representative set otherwise; a null country id becomes "" for the combo. The
            // applicant box and the date are set before the text and admission values, so if their
            // change handlers rewrite those fields, the recourse's own values are still written
            // last.
            idRecurso_reconsideracion = recurso.IdRecursoAdm;
            chbTitular.Checked = recurso.Titular;
            if (recurso.Titular)
            {
                txtNombreIm.Text = recurso.NombreTitular;
                txtPaternoIm.Text = recurso.PaternoTitular;
                txtMaternoIm.Text = recurso.MaternoTitular;
                cmbTipoDocIde.Text = recurso.IdDocTitular;
                txtNroDoc.Text = recurso.NumDocTitular;
                cmb_Nacionalidad_impugnar.SelectedValue = recurso.IdPaisTitular ?? "";
                txtsexo_impugnador.Text = recurso.SexoTitular;
            }
            else
            {
                txtNombreIm.Text = recurso.NombreApoderado;
                txtPaternoIm.Text = recurso.PaternoApoderado;
                txtMaternoIm.Text = recurso.MaternoApoderado;
                cmbTipoDocIde.Text = recurso.IdDocApoderado;
                txtNroDoc.Text = recurso.NumDocApoderado;
                cmb_Nacionalidad_impugnar.SelectedValue = recurso.IdPaisApoderado ?? "";
                txtsexo_impugnador.Text = recurso.SexoApoderado;
            }
            // A null document type leaves the combo's previous selection, and a missing reception
            // date leaves the picker's current value.
            if (recurso.IdDocRecurso != null)
                cmbTipoDocumento.SelectedValue = recurso.IdDocRecurso;
            txtNroReferencia.Text = recurso.NumDocRecurso;
            if (recurso.FecRecepRecurso.HasValue)
                dtpFechaRecepcion.Value = recurso.FecRecepRecurso.Value;
            // Both boxes are set explicitly so they end up opposite each other, whatever the
            // change handlers did.
            chbAdmitido.Checked = recurso.Admitido;
            chbNoAdmitido.Checked = !recurso.Admitido;
            bloquear_datos_recurso(true);
        }

        /// <summary>
        /// A recourse filed out of time can only be registered as not admitted.
        /// </summary>
        private void control_fuera_plazo()
        {
            // NoAdmitido is checked before Admitido is cleared and disabled, which leaves "not
            // admitted" as the only choice.
            chbNoAdmitido.Checked = true;
            chbAdmitido.Checked = false;
            chbAdmitido.Enabled = false;
        }

        /// <summary>
        /// Undoes control_fuera_plazo: "admitted" is enabled again and selected by default.
        /// </summary>
        private void si_admitir()
        {
            chbAdmitido.Enabled = true;
            chbAdmitido.Checked = true;
            chbNoAdmitido.Checked = false;
        }

        // Admitted and not admitted exclude each other.
        private void chbAdmitido_CheckedChanged_1(object sender, EventArgs e)
        {
            // Only a box being checked clears the other one; unchecking a box can leave both
            // unchecked.
            if (chbAdmitido.Checked)
                chbNoAdmitido.Checked = false;
        }

        private void chbNoAdmitido_CheckedChanged_1(object sender, EventArgs e)
        {
            if (chbNoAdmitido.Checked)
                chbAdmitido.Checked = false;
        }

        /// <summary>
        /// Filed by the applicant: the filer is the case's person and the fields are locked;
        /// otherwise they are cleared for the representative's data.
        /// </summary>
        private void chbTitular_CheckedChanged_1(object sender, EventArgs e)
        {
            // The applicant counts as the filer only when the box is checked and var_persona is
            // loaded; if the box is checked with no person loaded, the fields are cleared and left
            // editable. The name fields are copied from the case's own name boxes. Document type
            // and nationality are set only for the applicant; turning the box off keeps their last
            // values but makes them editable.
            bool titular = chbTitular.Checked && var_persona != null;
            txtNombreIm.Text = titular ? txtNombre.Text : "";
            txtPaternoIm.Text = titular ? txtPaterno.Text : "";
            txtMaternoIm.Text = titular ? txtMaterno.Text : "";
            txtNroDoc.Text = titular ? var_persona.NumDocIdentidad : "";
            txtsexo_impugnador.Text = titular ? var_persona.Sexo : "";
            if (titular)
            {
                cmbTipoDocIde.Text = var_persona.IdDocIdentidad;
                cmb_Nacionalidad_impugnar.SelectedValue = var_persona.IdPaisNacionalidad;
            }
            txtNombreIm.Enabled = !titular;
            txtPaternoIm.Enabled = !titular;
            txtMaternoIm.Enabled = !titular;
            cmbTipoDocIde.Enabled = !titular;
            txtNroDoc.Enabled = !titular;
            txtsexo_impugnador.Enabled = !titular;
            cmb_Nacionalidad_impugnar.Enabled = !titular;
        }

        /// <summary>
        /// A new reception date is checked against the legal term again.
        /// </summary>
        private void dtpFechaRecepcion_ValueChanged(object sender, EventArgs e)
        {
            // Does nothing until the person and the contested document are loaded, so earlier
            // changes to the picker leave the admission boxes alone. Then
            // fuera_plazo_reconsideracion decides: out of term forces "not admitted", and within
            // term restores "admitted".
            if (var_persona == null || documento_impugnar == null)
                return;
            if (fuera_plazo_reconsideracion())
                control_fuera_plazo();
            else
                si_admitir();
        }

        /// <summary>
        /// Only the Enter key starts the case validation; other keys do nothing.
        /// </summary>
        private void txtNroTramite_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Tramite_Validating_2();
        }

        /// <summary>
        /// Hands the whole action to generar_informe.
        /// </summary>
        private void btnGenerar_Click(object sender, EventArgs e)
        {
            generar_informe();
        }
    }
}
