/*
 * Drives the resolution and report stages of an appeal: the resolution radio buttons set a concept
 * label and warn when the chosen outcome differs from the one already stored, and two buttons
 * produce Word documents. Each button checks a permission key built from stipoTramiteDesc, asks
 * for confirmation, runs generar_resolucion or generar_informe, and then reloads the appeal
 * through mtd_cargar_recurso_Apelacion. Generation either reuses a local file in the user's
 * Documents\TSIM folder or registers a new record, writes a service template into that folder,
 * fills its placeholders through mtd_cambiar_texto and uploads the edited bytes. Local files are
 * named NumeroTramite-IdDocumentoRecurso.docx, so the record must exist before its file can be
 * named. The resolution step reads the report record, so a report has to be registered first, and
 * mtdResolucionWord reports success back through the resolucionWordCompleta field.
 */
#region Librerias

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Word = Microsoft.Office.Interop.Word;

#endregion Librerias

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmApelacion : Form
    {
        #region Codigo Grupo de Opciones Resolucion

        private void grp_Resolucion_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks the outcome radios in a fixed order and acts on the first checked one, writing
        /// the Descripcion of a remote parameter chosen by that outcome into lblConcepto. Every
        /// outcome except Fundado also resets estado_Temporal to 0, so Fundado keeps whatever value
        /// it had before. If no radio is checked, neither the label nor estado_Temporal changes.
        /// All the outcome handlers below call it last, so the label follows the selection.
        /// </summary>
        public void mtd_bloquear_desestimar(bool estado)
        {
            if (rdb_Fundado.Checked)
            {
                lblConcepto.Text = Globales.ServicioRemoto.ParametroLeer("DEF_APEL_FUN").Descripcion;
                return;
            }
            if (rdb_infundado.Checked)
            {
                estado_Temporal = 0;
                lblConcepto.Text = Globales.ServicioRemoto.ParametroLeer("DEF_APEL_INF").Descripcion;
                return;
            }
            else if (rdb_improcedente.Checked)
            {
                estado_Temporal = 0;
                lblConcepto.Text = Globales.ServicioRemoto.ParametroLeer("DEF_APEL_IMP").Descripcion;
                return;
            }
            else if (rdb_nulidad.Checked)
            {
                estado_Temporal = 0;
                lblConcepto.Text = Globales.ServicioRemoto.ParametroLeer("DEF_APEL_NUL").Descripcion;
                return;
            }
            else if (rdb_sustraccion.Checked)
            {
                estado_Temporal = 0;
                lblConcepto.Text = Globales.ServicioRemoto.ParametroLeer("DEF_APEL_SUS").Descripcion;
                return;
            }
            else if (rdb_desistido.Checked)
            {
                estado_Temporal = 0;
                lblConcepto.Text = Globales.ServicioRemoto.ParametroLeer("DEF_APEL_DES").Descripcion;
                return;
            }
        }

        private void chbtitular_desestimado_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdb_Fundado_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CheckedChanged fires both when this radio is checked and when it is unchecked, so the
        /// Checked test below shows the warning only on selection and clears it on deselection. The
        /// stored resolution is found by the appeal's resource id and id_tipo_apelacion; when there
        /// is none, the warning label is left as it was.
        /// </summary>
        private void rdb_infundado_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso var_docu_RESOLUCION = new DocumentoRecurso();
            var_docu_RESOLUCION = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);
            if (var_docu_RESOLUCION!= null)
            {
                // Example: if the stored resolution already has the state held by RE_SM_INFD_APEL,
                // that outcome has been projected before, so no warning appears. int.Parse throws
                // if that parameter text is not an integer.
                if (var_docu_RESOLUCION.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SM_INFD_APEL"]) && rdb_infundado.Checked == true)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }

            }
            mtd_bloquear_desestimar(false);
        }

        /// <summary>
        /// Same pattern as the infundado handler, comparing the stored resolution state with
        /// RE_SM_IPRC_APEL.
        /// </summary>
        private void rdb_improcedente_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso var_docu_RESOLUCION = new DocumentoRecurso();
            var_docu_RESOLUCION = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);
            if (var_docu_RESOLUCION != null)
            {
                if (var_docu_RESOLUCION.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SM_IPRC_APEL"]) && rdb_improcedente.Checked == true)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }

            }
            mtd_bloquear_desestimar(false);
        }

        /// <summary>
        /// Same pattern, comparing with RE_SM_NULD_APEL.
        /// </summary>
        private void rdb_nulidad_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso var_docu_RESOLUCION = new DocumentoRecurso();
            var_docu_RESOLUCION = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);
            if (var_docu_RESOLUCION != null)
            {
                if (var_docu_RESOLUCION.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SM_NULD_APEL"]) && rdb_nulidad.Checked == true)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }

            }
            mtd_bloquear_desestimar(false);
        }

        /// <summary>
        /// Same pattern, comparing with RE_SM_SUST_APEL.
        /// </summary>
        private void rdb_sustraccion_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso var_docu_RESOLUCION = new DocumentoRecurso();
            var_docu_RESOLUCION = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);
            if (var_docu_RESOLUCION != null)
            {
                if (var_docu_RESOLUCION.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SM_SUST_APEL"]) && rdb_sustraccion.Checked == true)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }

            }
            mtd_bloquear_desestimar(false);
        }

        /// <summary>
        /// Same pattern, comparing with RE_SM_DESI_APEL.
        /// </summary>
        private void rdb_desistido_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso var_docu_RESOLUCION = new DocumentoRecurso();
            var_docu_RESOLUCION = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);
            if (var_docu_RESOLUCION != null)
            {
                if (var_docu_RESOLUCION.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SM_DESI_APEL"]) && rdb_desistido.Checked == true)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }

            }
            mtd_bloquear_desestimar(false);
        }

        /// <summary>
        /// Returns true with no checks, so any caller that gates on it always proceeds.
        /// </summary>
        public bool validar_desestimacion()
        {
            bool desestimado = true;

            return desestimado;
        }

        #endregion Codigo Grupo de Opciones Resolucion

        #region Generar Resolucion

        /// <summary>
        /// The permission key joins the procedure type into a fixed pattern. For example,
        /// stipoTramiteDesc "X" gives "APELA_X_G_RESOLU". Generation and reload run only after a
        /// Yes answer, and the reload runs even when generar_resolucion returned early.
        /// </summary>
        private void btn_Proyectar_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APELA_" + stipoTramiteDesc + "_G_RESOLU", false, true) == true)
            {
                if (MessageBox.Show("Ud. Proyectará la resolución.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    generar_resolucion();
                    mtd_cargar_recurso_Apelacion();
                }
            }
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Turns the selected outcome into a state code and then follows one of two paths. If a
        /// resolution record already exists, it rereads the user's edited local file, updates the
        /// record and opens the file. Otherwise it registers a new record, creates the file from
        /// the service template, fills it and uploads it. Finally it registers or removes the
        /// desistance depending on whether var_Des carries a resource id. Each early return skips
        /// that last step.
        /// </summary>
        public void generar_resolucion()

        {
            DocumentoRecurso var_Asunto = new DocumentoRecurso();
            RecursoAdm var_Des = new RecursoAdm();
            int estado = 0;

            //DEFINIENDO ESTADO DE LA OPCION SELECIONADA
            if (rdb_Fundado.Checked == true)
            {
                // Fundado needs a second choice held in Resultado_Opcion_Apelacion. The string
                // comparisons are exact and case-sensitive, and the two accepted values differ in
                // the capitalisation of "Fundado", so stored text must match each one exactly.
                if (Resultado_Opcion_Apelacion =="rdb_Fundado_Aprobacion")
                {
                    estado = int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_APRO"]);
                }
                else if (Resultado_Opcion_Apelacion == "rdb_fundado_Pronunciamiento")
                {
                    estado = int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_PRON"]);
                }
                // estado is still 0 when neither Fundado variant matched. Unchecking the radio
                // clears the selection, so the user has to choose again.
                if (estado == 0)
                {
                    MessageBox.Show("Debe registrar si es recurso Fundado por Aprobación o Pronunciamiento");
                    rdb_Fundado.Checked = false;
                    return;
                }
            }
            else if (rdb_infundado.Checked == true)
            {
                estado = int.Parse(Globales.ParametroMaestro["RE_SM_INFD_APEL"]);
            }
            else if (rdb_improcedente.Checked == true)
            {
                estado = int.Parse(Globales.ParametroMaestro["RE_SM_IPRC_APEL"]);
            }
            else if (rdb_nulidad.Checked == true)
            {
                estado = int.Parse(Globales.ParametroMaestro["RE_SM_NULD_APEL"]);
            }
            else if (rdb_sustraccion.Checked == true)
            {
                estado = int.Parse(Globales.ParametroMaestro["RE_SM_SUST_APEL"]);
            }
            else if (rdb_desistido.Checked == true)
            {
                estado = int.Parse(Globales.ParametroMaestro["RE_SM_DESI_APEL"]);
            }
            else
            {
                // No outcome checked: nothing is sent to the service and no file is touched.
                MessageBox.Show("Debe registrar la información del recurso de desestimiento");
                return;
            }

            //VALIDANDO EXISTENCIA DE ARCHIVOS ELECTRONICOS ANTES DE CREAR EL MIO
            DocumentoRecurso Documento = new DocumentoRecurso();
            // The result of this lookup decides the path. A non-null record means the resolution
            // was projected before and its local file should already exist.
            Documento = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);

            if (Documento != null)
            {
                try
                {
                    // Builds the local path from the procedure number and the existing record id.
                    // For example, NumeroTramite "T100" and id 57 give
                    // Documents\TSIM\T100-57.docx.
                    string CarpetaLocal = (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\TSIM");
                    string NombreArchivo = CarpetaLocal + "\\" + var_tramite.NumeroTramite + "-" + Documento.IdDocumentoRecurso + ".docx";
                    if (File.Exists(NombreArchivo) == true)
                    {
                        // The file bytes are read into Imagen_Resolucion before
                        // generarDocumentoRecurso builds the record. A file still held open by
                        // Word can make this read throw, which reaches the catch below.
                        Imagen_Resolucion = File.ReadAllBytes(NombreArchivo);
                        var_Asunto = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), estado);
                        var_Asunto.EstadoActual = estado;
                        // Copies the existing id so ModificarDocumentoRecurso updates that record
                        // instead of leaving the new object without an identity.
                        var_Asunto.IdDocumentoRecurso = Documento.IdDocumentoRecurso;
                        Globales.ServicioRemoto.ModificarDocumentoRecurso(var_Asunto);
                        // Opens the file with the program associated with .docx.
                        System.Diagnostics.Process.Start(NombreArchivo);
                    }
                    else
                    {
                        MessageBox.Show("No se encuentra el archivo " + NombreArchivo + ". \r\n\r\n Revise la carpeta antes de realizar esta acción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
                catch (Exception)
                {
                    // Any exception in the block above, including failures of service calls, ends
                    // here with the same "document open" message.
                    MessageBox.Show("El documento esta abierto, debe cerrar el documento");
                }
            }
            else
            {
                // The record is registered first because its returned id is part of the file name
                // built below.
                var_Asunto = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), estado);
                var_Asunto.EstadoActual = estado;
                int IdDocumentoRecurso = Globales.ServicioRemoto.RegistrarDocumentoRecurso(var_Asunto);
                cargar_etapa_actual();

                #region CREANDO ARCHIVO ELECTRONICO

                string CarpetaElectronica = (Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                string CarpetaLocal = CarpetaElectronica + "\\TSIM";
                string NombreArchivo = CarpetaLocal + "\\" + var_tramite.NumeroTramite + "-" + IdDocumentoRecurso + ".docx";

                // Creates the TSIM folder the first time; CreateDirectory also builds any missing
                // parent folders.
                if (!Directory.Exists(CarpetaLocal))
                {
                    Directory.CreateDirectory(CarpetaLocal);
                }

                // A file already present under the new name stops the process after the record has
                // been registered, so no template is written over it.
                if (!File.Exists(NombreArchivo))
                {
                    try
                    {
                        // If the template cannot be written, only a message is shown and execution
                        // continues to mtdResolucionWord with the path as it stands.
                        File.WriteAllBytes(NombreArchivo, Globales.ServicioRemoto.PlantillaResolucionApelacionCCM_cambio());
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Comuniquese con TICE");
                    }
                  
                }
                else
                {
                    MessageBox.Show("Revise la carpeta TSIM");
                    return;
                }

                #endregion CREANDO ARCHIVO ELECTRONICO

                // mtdResolucionWord leaves resolucionWordCompleta false on any failure, so the
                // upload and the desistance step are skipped when filling did not finish.
                mtdResolucionWord(NombreArchivo, estado);
                if (!resolucionWordCompleta) return;
                // Rereads the record just registered so that its ImagenDocumento can carry the
                // filled file's bytes.
                Documento = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);
                Documento.ImagenDocumento = File.ReadAllBytes(NombreArchivo);
                Globales.ServicioRemoto.ModificarDocumentoRecurso(Documento);
                System.Diagnostics.Process.Start(NombreArchivo);
            }

            // Desistance is registered when var_Des holds a resource id and removed for the appeal
            // otherwise. This runs on both paths once they finish without returning.
            if (var_Des.IdRecursoAdm != 0)
            {
                Globales.ServicioRemoto.RegistrarDesestimiento(var_Des);
            }
            else
            {
                Globales.ServicioRemoto.EliminarDesestimiento(recurso_reconsideracion);
            }
        }

        #endregion Generar Resolucion

        #region Acciones Grupo Informe

        /// <summary>
        /// Gets the report record from generarDocumentoRecursoInforme: the first one stored with
        /// the INF_OPE_APEL state, or a newly built one. An id of 0 is taken as not yet registered.
        /// That case creates and fills the file from the report template. Any other id reuses the
        /// local file named with that id.
        /// </summary>
        public void generar_informe()
        {
            DocumentoRecurso var_INFORME = new DocumentoRecurso();
            var_INFORME = generarDocumentoRecursoInforme(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]));
            int IdDocumentoRecurso = 0;

            if (var_INFORME.IdDocumentoRecurso == 0)
            {
                // Registration comes first because the returned id names the local file.
                IdDocumentoRecurso = Globales.ServicioRemoto.RegistrarDocumentoRecurso(var_INFORME);
                cargar_etapa_actual();

                #region CREANDO ARCHIVO ELECTRONICO

                string CarpetaElectronica = (Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                string CarpetaLocal = CarpetaElectronica + "\\TSIM";
                string NombreArchivo = CarpetaLocal + "\\" + var_tramite.NumeroTramite + "-" + IdDocumentoRecurso + ".docx";

                if (!Directory.Exists(CarpetaLocal))
                {
                    Directory.CreateDirectory(CarpetaLocal);
                }

                // As in the resolution, an existing file with the new name stops the process
                // before the template is written.
                if (!File.Exists(NombreArchivo))
                {
                    try
                    {
                        File.WriteAllBytes(NombreArchivo, Globales.ServicioRemoto.PlantillaInformeApelacionCCM());
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Comuniquese con TICE");
                    }

                  
                }
                else
                {
                    MessageBox.Show("Revise la carpeta TSIM");
                    return;
                }

                #endregion CREANDO ARCHIVO ELECTRONICO

                // mtdInformeWord catches its own errors and sets no completion flag, so the file
                // is read and uploaded below even if filling stopped partway.
                mtdInformeWord(NombreArchivo);
                // Imagen_Informe is filled before generarDocumentoRecurso is called, matching the
                // order used for the resolution image.
                Imagen_Informe = File.ReadAllBytes(NombreArchivo);

                DocumentoRecurso var_Asunto = new DocumentoRecurso();
                var_Asunto = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]));
                // Takes the id of the first record listed in the report state, which is expected
                // to be the one just registered. On a List, an empty result makes this index
                // throw, and this path has no try around it.
                var_Asunto.IdDocumentoRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]))[0].IdDocumentoRecurso;
                Globales.ServicioRemoto.ModificarDocumentoRecurso(var_Asunto);
                System.Diagnostics.Process.Start(NombreArchivo);
            }
            else
            {
                // Reuse path: the user's edited file is read back and saved against the first
                // report record. Any exception, including a file locked by Word, ends in the catch
                // below.
                try
	            {
                    string CarpetaLocal = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\TSIM";
                    string NombreArchivo = CarpetaLocal + "\\" + var_tramite.NumeroTramite + "-" + var_INFORME.IdDocumentoRecurso + ".docx";
                    if (File.Exists(NombreArchivo) == true)
                    {
                        Imagen_Informe = File.ReadAllBytes(NombreArchivo);
                        DocumentoRecurso var_Asunto = new DocumentoRecurso();
                        var_Asunto = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]));
                        var_Asunto.IdDocumentoRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]))[0].IdDocumentoRecurso;
                        Globales.ServicioRemoto.ModificarDocumentoRecurso(var_Asunto);
                        System.Diagnostics.Process.Start(NombreArchivo);
                    }
                    else
                    {
                        MessageBox.Show("No se encuentra el archivo " + NombreArchivo + ". \r\n\r\n Revise la carpeta antes de realizar esta acción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
	            }
	            catch
	            {
                    MessageBox.Show("El documento esta abierto, debe cerrar el documento");
                    return;
	            }
            }
        }

        /// <summary>
        /// Same flow as the resolution button, using the "_G_INFORME" permission suffix. For
        /// example, stipoTramiteDesc "X" gives "APELA_X_G_INFORME".
        /// </summary>
        private void Proyec_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APELA_" + stipoTramiteDesc + "_G_INFORME", false, true) == true)
            {
                if (MessageBox.Show("Ud. Proyectará el informe, cierre el documento de word antes de ejecutar esta acción. \r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    generar_informe();
                    mtd_cargar_recurso_Apelacion();
                }
            }
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        #endregion Acciones Grupo Informe

        #region Codigo Actializar las  Archivo Word

        /// <summary>
        /// Set only by mtdResolucionWord: false at its start, true after its last replacement.
        /// generar_resolucion reads it right after the call.
        /// </summary>
        private bool resolucionWordCompleta;

        /// <summary>
        /// Replaces placeholders in the file at destino one call at a time, in the order written.
        /// The first exception stops the remaining replacements, leaving a partly filled file and
        /// the flag false.
        /// </summary>
        public void mtdResolucionWord(string destino, int estado)
        {
            resolucionWordCompleta = false;
            try
            {
                #region ESTADO DE LA RESOLUSION

                // Each outcome code is compared with its master parameter. A code that matches
                // none of them leaves #estado# in the document unreplaced.
                if (estado == int.Parse(Globales.ParametroMaestro["RE_SM_INFD_APEL"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "INFUNDADO");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL"])
                || estado == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_APRO"])
                || estado == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_PRON"])
                )
                {
                    mtd_cambiar_texto(destino, "#estado#", "FUNDADO");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SM_IPRC_APEL"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "IMPROCEDENTE");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SM_NULD_APEL"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "NULIDAD");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SM_SUST_APEL"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "SUSTRACCION DE LA MATERIA");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SM_DESI_APEL"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "DESISTIDO");
                }

                #endregion ESTADO DE LA RESOLUSION

                #region DATOS GENERALES

                string SubFijo = stipoTramiteDesc;
                mtd_cambiar_texto(destino, "#tipo_recurso#", "apelación" );
                mtd_cambiar_texto(destino, "#fecha_recurso#", mtd_datetime_texto(dtpFechaRecepcion.Value));
                // ToString on a null SelectedValue throws, which ends in the catch below with the
                // flag still false.
                mtd_cambiar_texto(destino, "#nacionalidad#", Globales.ServicioRemoto.PaisLeer(cmb_Nacionalidad_impugnar.SelectedValue.ToString()).Nacionalidad.ToLower());
                // Joins the three name boxes in the order shown, each uppercased, separated by
                // single spaces.
                mtd_cambiar_texto(destino, "#nombre#", txtPaternoIm.Text.ToUpper() + " " + txtMaternoIm.Text.ToUpper() + " " + txtNombreIm.Text.ToUpper());
                mtd_cambiar_texto(destino, "#TIPO_RESOLUCION#", "Resolución Directoral");
                // The text is the symbol, two spaces, the server year, then the fixed code and the
                // suffix. For year Y and suffix S this gives "N°  Y-DGTFM-MIGRACIONES-S".
                mtd_cambiar_texto(destino, "#SUMILLA#", "N°  " + Globales.ServicioRemoto.FechaActual().Year + "" + "-DGTFM-MIGRACIONES-" + SubFijo);

                // The receiving post is looked up by the COD_PUESTO_APEL_CCM parameter together
                // with the fixed value "25". Its operator's name becomes #RECEPTOR#.
                Puesto destino_receptor = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_APEL_CCM"].ToString(), "25");
                mtd_cambiar_texto(destino, "#RECEPTOR#", Globales.ServicioRemoto.SeguridadLeerUsuario(destino_receptor.IdOperador).Nombre.ToUpper());
                
                // Only the dependency name and a trailing ", " are written; the date part of the
                // placeholder receives nothing here.
                mtd_cambiar_texto(destino, "#LUGAR_FECHA#", dependencia_resolver.Nombre + ", " );

                #region EXPEDIENTE

                mtd_cambiar_texto(destino, "#EXPEDIENTE#", var_tramite.NumeroTramite);
                mtd_cambiar_texto(destino, "#fecha_expediente#", mtd_datetime_texto(var_tramite.FechaHora));
                #endregion EXPEDIENTE

                #region CEDULA
                DocumentoOficial var_cedula_tramite_deneg = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegado(var_tramite.NumeroTramite);
                // Dependency ids 25, 90, 101 and 102, trimmed, get a single hyphen before the
                // suffix, and any other id gets two. For example, NumeroDoc 15, Ano A and suffix S
                // give "15-A-MIGRACIONES-S" or "15-A-MIGRACIONES--S".
                if (var_tramite.IdDependencia.Trim() == "25" || var_tramite.IdDependencia.Trim() == "90" || var_tramite.IdDependencia.Trim() == "101" || var_tramite.IdDependencia.Trim() == "102")
                {
                    mtd_cambiar_texto(destino, "#cedula#", var_cedula_tramite_deneg.NumeroDoc + "-" + var_cedula_tramite_deneg.Ano + "-MIGRACIONES-" + SubFijo);
                    mtd_cambiar_texto(destino, "#fecha_cedula#", mtd_datetime_texto(var_cedula_tramite_deneg.FechaEmision));
                }
                else
                {
                    mtd_cambiar_texto(destino, "#cedula#", var_cedula_tramite_deneg.NumeroDoc + "-" + var_cedula_tramite_deneg.Ano + "-MIGRACIONES--" + SubFijo);
                    mtd_cambiar_texto(destino, "#fecha_cedula#", mtd_datetime_texto(var_cedula_tramite_deneg.FechaEmision));                  
                }
                #endregion CEDULA

                #region RESOLUCION

                // With a prior resolution, its number fills #resolucion_subgerencial# and the
                // wording depends on the dependency. Without one, the notification cedula number
                // is used instead, with the same hyphen rule as above.
                DocumentoOficial var_resolucion_sub = Globales.ServicioRemoto.DocumentoRecursoLeerResolucionDocReco(recurso_reconsideracion.IdRecursoAdm);
                if (var_resolucion_sub != null)
                {
                    if (var_tramite.IdDependencia.Trim() == "25" || var_tramite.IdDependencia.Trim() == "90" || var_tramite.IdDependencia.Trim() == "101" || var_tramite.IdDependencia.Trim() == "102")
                    {
                        mtd_cambiar_texto(destino, "#tipo_documento#", "la Resolución Subgerencial N° ");
                        mtd_cambiar_texto(destino, "#resolucion_subgerencial#", var_resolucion_sub.NumeroDoc + "-" + var_resolucion_sub.Ano + "-DGTFM-MIGRACIONES-" + SubFijo);
                        
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#tipo_documento#", "la Jefatura Zonal N° ");
                        mtd_cambiar_texto(destino, "#resolucion_subgerencial#", var_resolucion_sub.NumeroDoc + "-" + var_resolucion_sub.Ano + "-DGTFM-MIGRACIONES--" + SubFijo);
                        
                    }
                }
                else
                {
                    if (var_tramite.IdDependencia.Trim() == "25" || var_tramite.IdDependencia.Trim() == "90" || var_tramite.IdDependencia.Trim() == "101" || var_tramite.IdDependencia.Trim() == "102")
                    {
                        mtd_cambiar_texto(destino, "#tipo_documento#", "Cédula de notificación N° ");
                        mtd_cambiar_texto(destino, "#resolucion_subgerencial#", var_cedula_tramite_deneg.NumeroDoc + "-" + var_cedula_tramite_deneg.Ano + "-MIGRACIONES-" + SubFijo);
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#tipo_documento#", "Cédula de notificación N° ");
                        mtd_cambiar_texto(destino, "#resolucion_subgerencial#", var_cedula_tramite_deneg.NumeroDoc + "-" + var_cedula_tramite_deneg.Ano + "-MIGRACIONES--" + SubFijo);
                    }
                }

                #endregion RESOLUCION

                #region INFORME

                DocumentoRecurso var_informe = new DocumentoRecurso();
                // Takes the first report record. If no report exists, the empty list makes the
                // index throw, so a resolution cannot complete until the report has been
                // registered.
                var_informe = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]))[0];

                DocumentoOficial var_informe_sub = new DocumentoOficial();
                var_informe_sub = Globales.ServicioRemoto.DocumentoOficialLeer(var_informe.IdDocOficial);
               
                // The report number comes from txtNroInforme with a leading space, while its date
                // comes from the official document linked to the report record.
                mtd_cambiar_texto(destino, "#informe#", " " + txtNroInforme.Text);
                mtd_cambiar_texto(destino, "#fecha_informe#", mtd_datetime_texto(var_informe_sub.FechaEmision));

                #endregion INFORME

                #endregion DATOS GENERALES
                // Reached only when every replacement above succeeded.
                resolucionWordCompleta = true;
            }
            catch (Exception)
            {
                // Every failure, whatever its cause, shows this same message.
                MessageBox.Show("Cierre los archivos de word que tenga abiertos");
            }
        }

        /// <summary>
        /// Fills the report template with the same file-based replacements. It has no success flag,
        /// so a failure stops the remaining replacements silently apart from the message.
        /// </summary>
        public void mtdInformeWord(string destino)
        {
            try
            {
                string SubFijo = stipoTramiteDesc;

                string destino2 = destino;
                string marcadorAnio = "#nombre_anio#";
                // The year heading text is read by the server's current year as a string, then
                // written into #nombre_anio#.
                string nombreAnio = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString()).Nombre;
                mtd_cambiar_texto(destino2, marcadorAnio, nombreAnio);
                mtd_cambiar_texto(destino, "#lugar#", dependencia_resolver.Nombre);
                // #fecha# is cleared, leaving the date to be entered in the document.
                mtd_cambiar_texto(destino, "#fecha#", "");
                // For year Y and suffix S this gives "-Y-SGTM-MIGRACIONES-S"; the number before
                // the first hyphen is not filled here.
                mtd_cambiar_texto(destino, "#sumilla#", "-" + Globales.ServicioRemoto.FechaActual().Year.ToString() + "-SGTM-MIGRACIONES-" + SubFijo);
                Puesto destino_receptor = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_APEL_CCM"].ToString(), "25");
                mtd_cambiar_texto(destino, "#receptor#", Globales.ServicioRemoto.SeguridadLeerUsuario(destino_receptor.IdOperador).Nombre.ToUpper());
                mtd_cambiar_texto(destino, "#cargo_receptor#", destino_receptor.Nombre.ToUpper());
                mtd_cambiar_texto(destino, "#remitente#", Globales.UsuarioActual.Nombre.ToUpper());
                // #remitente# is the current user, but #cargo_remitente# takes the area name of
                // the receiving post, not the sender's own.
                mtd_cambiar_texto(destino, "#cargo_remitente#", destino_receptor.NombreArea.ToUpper());
                mtd_cambiar_texto(destino, "#asunto#", "RECURSOS DE APELACION PRESENTADO POR EL CIUDADANO DE NACIONALIDAD " + Globales.ServicioRemoto.PaisLeer(cmb_Nacionalidad_impugnar.SelectedValue.ToString()).Nacionalidad + " " + txtPaternoIm.Text + " " + txtMaternoIm.Text + " " + txtNombreIm.Text);
                mtd_cambiar_texto(destino, "#nroexpediente#", var_tramite.NumeroTramite);


                // Uses documento_impugnar's dependency, not the procedure's. Ids 25, 90, 101 and
                // 102 give "N-A-SGTM-MIGRACIONES-S". Other ids put the dependency's PrefijoTramite
                // directly after MIGRACIONES with no separator, so prefix P gives
                // "N-A-SGTM-MIGRACIONESP-S".
                if (documento_impugnar.IdDependencia.Trim() == "25" || documento_impugnar.IdDependencia.Trim() == "90" || documento_impugnar.IdDependencia.Trim() == "101" || documento_impugnar.IdDependencia.Trim() == "102")
                {
                    mtd_cambiar_texto(destino, "#cedulaimpugnar#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-SGTM-MIGRACIONES-" + SubFijo);
                }
                else
                {
                    mtd_cambiar_texto(destino, "#cedulaimpugnar#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-SGTM-MIGRACIONES" + Globales.ServicioRemoto.DependenciaLeer(documento_impugnar.IdDependencia).PrefijoTramite + "-" + SubFijo);
                 
                }
                mtd_cambiar_texto(destino, "#fechaapelacion#", mtd_datetime_texto(dtpFechaRecepcion.Value));
            }
            catch (Exception)
            {
                MessageBox.Show("Cierre los archivos de word que tenga abiertos");
            }
        }

        #endregion Codigo Actializar las  Archivo Word

        /// <summary>
        /// Lists this appeal's records in the INF_OPE_APEL state and returns the first one. When
        /// the list is empty, it returns a record from generarDocumentoRecurso, which
        /// generar_informe treats as new when its id is 0.
        /// </summary>
        public DocumentoRecurso generarDocumentoRecursoInforme(int idRecursoadm, int estado)
        {
            DocumentoRecurso var_INFORME = new DocumentoRecurso();
            List<DocumentoRecurso> var_docu_RESOLUCION = new List<DocumentoRecurso>();
            var_docu_RESOLUCION = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]));
            if (var_docu_RESOLUCION.Count == 0)
            {
                var_INFORME = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]));
            }
            else
            {
                var_INFORME = var_docu_RESOLUCION[0];
            }
            return var_INFORME;
        }

        /// <summary>
        /// Setting Handled discards a typed '&amp;'. KeyPress applies only to keystrokes, so an
        /// '&amp;' that arrives by pasting is not blocked.
        /// </summary>
        private void txtQue_informe_01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "&")
            {
                e.Handled = true;
            }
        }
    }
}
