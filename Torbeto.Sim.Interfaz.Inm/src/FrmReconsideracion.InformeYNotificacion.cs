/*
 * Handles the operator's final report and the notification of the resolution for the
 * reconsideration appeal, using form state such as var_tramite, recurso_reconsideracion,
 * id_tipo_reconsideracion, Imagen_Informe and Imagen_Resolucion. mtd_guardar_informe registers the
 * report with the remote service; it builds the report with mtd_crear_informe_operador from the
 * current procedure, the configured dependency and the server date. The notify button checks a
 * permission and reads the resolution document's current state to name the outcome. After two
 * confirmations it locks related buttons and hands the document to mtd_guardar_doc_resolucion. The
 * view button checks another permission, writes the report bytes to a temp file as .pdf or .docx
 * depending on whether the report resource has an official document id, and opens that file.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using System.IO;
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Implementación de la ventana que gestiona el Recurso de Reconsideración
    /// </summary>
    public partial class FrmReconsideracion : Form
    {
        /// <summary>
        /// Función que guarda datos generales del Informe Final del Recurso de Reconsideracion y los estados generados
        /// </summary>
        public void mtd_guardar_informe()
        {
            // Any exception from building or registering is only shown as its message and then
            // swallowed, so the caller cannot tell whether registration happened.
            try
            {
                // The instance created here is discarded as soon as mtd_crear_informe_operador
                // returns its own object.
                DocumentoOficial var_informe_operador = new DocumentoOficial();
                var_informe_operador = mtd_crear_informe_operador();
                // Same master parameter key used for IdDocumento in mtd_crear_informe_operador, so
                // the registration call and the document carry the same document id.
                string var_id_documento = Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"];

                Globales.ServicioRemoto.DocumentoOficialRegistrar2(var_informe_operador, var_id_documento);

            }
            catch (Exception exe)
            {
                MessageBox.Show(exe.Message);
            }
        }

        /// <summary>
        /// Función que almacena los datos generales
        /// </summary>
        /// <returns>Datos generales de la reconsideración</returns>
        public DocumentoOficial mtd_crear_informe_operador()
        {
            DocumentoOficial var_informe_operador = new DocumentoOficial();

            // Emission date, send date and year each come from a separate call to the remote
            // service's current date, not the local clock.
            var_informe_operador.FechaEmision = Globales.ServicioRemoto.FechaActual();
            var_informe_operador.IdDependencia = Globales.DependenciaConfigurada;
            var_informe_operador.FechaEnvio = Globales.ServicioRemoto.FechaActual();
            // var_tramite must already be set; if it is null this line throws
            // NullReferenceException, which mtd_guardar_informe catches and shows.
            var_informe_operador.NumeroTramite = var_tramite.NumeroTramite;
            var_informe_operador.IdTipoTramite = var_tramite.IdTipoTramite;
            var_informe_operador.Ano = Convert.ToString(Globales.ServicioRemoto.FechaActual().Year);
            var_informe_operador.IdDocumento = Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"];

            // Reference fields are cleared to null, while the text fields below are set to empty
            // strings rather than null.
            var_informe_operador.IdDocRef = null;
            var_informe_operador.NroDocRef = null;
            var_informe_operador.FechaDocRef = null;
            var_informe_operador.Sumilla = "";
            var_informe_operador.Observaciones = "";
            var_informe_operador.Destinatario = "Titular";
            var_informe_operador.RequisitoAdjunto = "";
            var_informe_operador.InicialesDirector = "";
            var_informe_operador.Activo = true;

            return var_informe_operador;
        }

        #region Notificación

        /// <summary>
        /// Función utilizada para aprobar, firmar y notificar la resolución del recurso de reconsideración
        /// </summary>
        private void btn_NotificarResolucion_Click(object sender, EventArgs e)
        {
            int id_operador_director = Globales.UsuarioActual.IdOperador;
            // Permission code RECONS_CCM_A_RESOLU is checked for the logged-in operator; without
            // it only the message at the end is shown.
            bool permiso_resolu = Funciones.VerificaPermisoUsuario(id_operador_director, "RECONS_CCM_A_RESOLU", false, true);
            if (permiso_resolu == true)
            {
                /******************************************DOCUMENTO RECURSO ********************************************/
                string estado_resolucion="";
                
                // Reads the resolution document for this appeal and reconsideration type; this
                // read and the state parsing below sit outside any try, so their exceptions leave
                // the handler.
                DocumentoRecurso dr_informe = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, this.id_tipo_reconsideracion);
                    
                    // Each comparison parses its master parameter with Int32.Parse; if the state
                    // matches none of the four, estado_resolucion stays empty and the prompts
                    // still appear with no outcome named.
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
               
                    // Two consecutive Yes/No prompts; the process only starts if both are answered
                    // Yes.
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
                                
                                // The buttons are disabled before the save begins, and nothing in
                                // this method re-enables them, including when the save throws.
                                this.btnAprobar_Resolucion.Enabled = false;
                                this.btn_visualizar_resolucion.Enabled = false;
                                this.btnProyectar_Resolucion.Enabled = false;
                                this.btnCedulaResolucion.Enabled = false;

                                this.lblCargando.Text = "Proceso de firma y notificación iniciado...";

                                // Passes the document already read above, so
                                // mtd_guardar_doc_resolucion works on the same state that was
                                // shown in the prompts.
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
        /// Función encargada de firmar la reconsideración
        /// </summary>
        private void mtd_firmar_resolucion()
        {
            DocumentoRecurso dr_informe = new DocumentoRecurso();

            // Re-reads the resolution document remotely and signs it with Imagen_Resolucion, so
            // that form field must hold the resolution bytes before this is called.
            dr_informe = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, this.id_tipo_reconsideracion);

            Globales.ServicioRemoto.FirmarDocumento(dr_informe.IdDocumentoRecurso, Imagen_Resolucion);
        }

        /// <summary>
        /// Función que realiza la búqueda del documento previamente generado
        /// </summary>
        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            try
            {

                int id_operador_director = Globales.UsuarioActual.IdOperador;
                // Viewing needs the separate permission RECONS_CCM_V_INFORME.
                bool permiso_visual = Funciones.VerificaPermisoUsuario(id_operador_director, "RECONS_CCM_V_INFORME", false, true);
                if (permiso_visual == true)
                {
                    byte[] imagenInforme = Imagen_Informe;

                    // When no report bytes are loaded, the click does nothing and shows no
                    // message.
                    if (Imagen_Informe != null)
                    {
                        try
                        {
                            string CurrentAppPath;                            
                            string nameFilePath = "";
                            bool documentoFinalizado = false;
                            CurrentAppPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                            // Overwrites the executable directory computed just above; GetTempPath
                            // ends with a separator, so NumeroTramite "12345" gives something like
                            // TEMP\PDF12345.docx.
                            CurrentAppPath = System.IO.Path.GetTempPath();

                            nameFilePath = CurrentAppPath + "PDF" + var_tramite.NumeroTramite + ".docx";

                            // Takes the first report resource in state INF_OPE_RECONS; an empty
                            // list makes [0] throw, which the inner catch turns into the folders
                            // message.
                            DocumentoRecurso dr_informe = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, Int32.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]))[0];
                            if (dr_informe.IdDocOficial != null)
                            {
                                // Repeats the same remote query to test the id; a null or empty
                                // IdDocOficial both mean not finalized and keep the .docx name.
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

                            // A finalized report is written and opened as .pdf without asking.
                            if (documentoFinalizado == true)
                            {
                                // An existing file with the same name is deleted first; if another
                                // program holds it open, the delete throws and the inner catch
                                // shows its message.
                                if (File.Exists(nameFilePath))
                                {
                                    File.Delete(nameFilePath);
                                }
                                FileStream stream = new FileStream(nameFilePath, FileMode.Create, FileAccess.Write);
                                // The same Imagen_Informe bytes are written in both branches; only
                                // the extension differs, and it decides which program opens the
                                // file.
                                stream.Write(imagenInforme, 0, imagenInforme.Length);
                                stream.Close();
                                // Starting a process with a document path opens it in the program
                                // associated with its extension; Close only releases this handle
                                // and leaves that program running.
                                var objeto = new System.Diagnostics.Process();
                                objeto.StartInfo.FileName = nameFilePath;
                                objeto.Start();
                                objeto.Close();
                            }
                            else
                            {
                                // For a report that is not finalized the user must confirm;
                                // answering No returns before anything is written.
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
                                    return;
                                }
                            }

                        }
                        catch (Exception)
                        {
                            // Every failure inside the file handling, including the remote
                            // lookups, ends in this same reminder.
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
                // Catches what the inner block does not cover, such as a failing permission check,
                // and reports it as the document being in use.
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
        }
        #endregion
    }
}
