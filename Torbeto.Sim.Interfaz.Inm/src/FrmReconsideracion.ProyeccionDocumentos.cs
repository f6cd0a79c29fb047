/*
 * Projects the Word documents for a reconsideration appeal: the resolution and the operational
 * report. Both follow the same path: look up the stored record for the appeal, register a new one
 * when none exists, write the service's template to Documents\TSIM as
 * "<NumeroTramite>-<IdDocumentoRecurso>.docx", and fill its placeholders through
 * mtd_cambiar_texto. The filled file is then read back, its bytes go to the remote service, and
 * the file is opened. When a record already exists, only the local file is read and resent. The
 * outcome radio buttons decide which state code from Globales.ParametroMaestro is stored, and a
 * desistance outcome also needs the desistance fields filled in. The private flag
 * resolucionWordCompleta links mtdResolucionWord to generar_resolucion, and the resolution fill
 * expects a report record to exist already.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracion : Form
    {
        /// <summary>
        /// Runs when this button is checked and again when it is unchecked, and queries the service
        /// each time. If a resolution is already stored and its EstadoActual differs from the code
        /// under "RE_SI_INFD_RECONS" while this button is checked, the reminder about a second
        /// projection is shown; otherwise the label is cleared. For example, if the stored state
        /// equals that code and the user picks this button, the label is emptied. When no
        /// resolution exists, the label keeps whatever text it had.
        /// </summary>
        private void rdb_infundado_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso documento_recurso = new DocumentoRecurso();
            // The empty DocumentoRecurso created just above is replaced here; only a null result
            // skips the label update.
            documento_recurso = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);

            if (documento_recurso != null)
            {
                // The parameter value must parse as an integer, or int.Parse throws before the
                // label is touched.
                if (documento_recurso.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]) && rdb_infundado.Checked)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }
            }

            // The lock state follows rdbdesistimado, not this button, so every outcome handler
            // passes true exactly when desistance is the current choice.
            if (rdbdesistimado.Checked)
            {
                mtd_bloquear_desestimar(true);
            }
            else
            {
                mtd_bloquear_desestimar(false);
            }

        }

        /// <summary>
        /// Same check as the infundado handler, compared against the code under
        /// "RE_SI_IPRC_RECONS".
        /// </summary>
        private void rdb_improcedente_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso documento_recurso = new DocumentoRecurso();
            documento_recurso = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);

            if (documento_recurso != null)
            {
                if (documento_recurso.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]) && rdb_improcedente.Checked)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }
            }

            if (rdbdesistimado.Checked)
            {
                mtd_bloquear_desestimar(true);
            }
            else
            {
                mtd_bloquear_desestimar(false);
            }
        }

        /// <summary>
        /// Same check as the other outcome handlers, compared against "RE_SI_DEST_RECONS". Here the
        /// button being tested is also the one that drives mtd_bloquear_desestimar.
        /// </summary>
        private void rdbdesistimado_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso documento_recurso = new DocumentoRecurso();
            documento_recurso = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);

            if (documento_recurso != null)
            {
                if (documento_recurso.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"]) && rdbdesistimado.Checked)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }
            }

            if (rdbdesistimado.Checked)
            {
                mtd_bloquear_desestimar(true);
            }
            else
            {
                mtd_bloquear_desestimar(false);
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and returns false at the first blank one.
        /// materno_desestimado is not checked, so it may stay empty. generar_resolucion calls this
        /// only when desistance is checked.
        /// </summary>
        public bool validar_desestimacion()//valida que campos de desistimacion no esten vacios
        {
            if (nombre_desestimado.Text == "")
            {
                return false;
            }

            if (paterno_desestimado.Text == "")
            {
                return false;
            }

            // SelectedValue is null when no country is chosen, which also returns false.
            if (cmbpais_desestimado.SelectedValue == null || cmbpais_desestimado.SelectedValue.ToString() == "")
            {
                return false;
            }

            if (cmbdocidentif_deses.Text == "")
            {
                return false;
            }

            if (nroidentif_desestimado.Text == "")
            {
                return false;
            }

            if (txt_sexodesestimador.Text == "")
            {
                return false;
            }

            if (cmbdocpresenta_desemtimado.Text == "")
            {
                return false;
            }

            if (nrodocumento_desestimado.Text == "")
            {
                return false;
            }

            if (dtprecepciondesestimado.Value.ToString() == "")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Needs the "RECONS_CCM_G_RESOLU" permission and a Yes in the confirmation box. The form
        /// is reloaded after generar_resolucion returns, including when that method stopped early
        /// with a message.
        /// </summary>
        private void btn_Proyectar_Click(object sender, EventArgs e)
        {
            bool result = Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_G_RESOLU", false, true);
            if (result == true)
            {
                DialogResult dialogResult = MessageBox.Show("Ud. Proyectará la resolución.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    generar_resolucion();
                    mtd_cargar_recurso_reconsideracion();
                }
            }
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Picks the state code from the first checked outcome, in this order: Fundado, infundado,
        /// improcedente, desistimado. If desistimado is checked but validar_desestimacion fails, or
        /// no outcome is checked, the method shows a message and returns before any service call.
        /// </summary>
        public void generar_resolucion()
        {
            DocumentoRecurso documento_recurso = new DocumentoRecurso();
            RecursoAdm recurso_desestimado = new RecursoAdm();
            int estado = 0;

            if (rdb_Fundado.Checked)
            {
                estado = int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]);
            }
            else if (rdb_infundado.Checked)
            {
                estado = int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]);
            }
            else if (rdb_improcedente.Checked)
            {
                estado = int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]);
            }
            else if (rdbdesistimado.Checked && validar_desestimacion())
            {
                estado = int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"]);

                // The person's data is copied only when the desister is not the holder. When
                // chbtitular_desestimado is checked, just the presented document data and the
                // TitularDes flag are sent.
                if (!chbtitular_desestimado.Checked)
                {
                    recurso_desestimado.NombreDesestimador = nombre_desestimado.Text;
                    recurso_desestimado.PaternoDesestimador = paterno_desestimado.Text;
                    recurso_desestimado.MaternoDesestimador = materno_desestimado.Text;
                    recurso_desestimado.IdPaisDesestimador = cmbpais_desestimado.SelectedValue.ToString();
                    recurso_desestimado.IdDocDesestimador = cmbdocidentif_deses.Text;
                    recurso_desestimado.NumDocDesestimador = nroidentif_desestimado.Text;
                    recurso_desestimado.SexoDesestimador = txt_sexodesestimador.Text;
                }

                recurso_desestimado.IdDocRecursoDes = cmbdocpresenta_desemtimado.Text;
                recurso_desestimado.NumDocRecursoDes = nrodocumento_desestimado.Text;
                recurso_desestimado.FecRecepRecursoDes = dtprecepciondesestimado.Value;
                recurso_desestimado.TitularDes = chbtitular_desestimado.Checked;
                // Setting IdRecursoAdm here is what later makes the method register the
                // desistance; in every other outcome it stays 0.
                recurso_desestimado.IdRecursoAdm = recurso_reconsideracion.IdRecursoAdm;
            }
            else//si marca desestimar y no se registra los datos de desistimiento, cancela la generacion de la resolucion
            {
                MessageBox.Show("Debe registrar la información del recurso de desestimiento");

                return;
            }

            DocumentoRecurso documento_resolucion = new DocumentoRecurso();
            // A non-null result means a resolution was already projected, so the record is updated
            // from the local file. Null means a new record and a new file are created.
            documento_resolucion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);

            if (documento_resolucion != null)
            {
                try
                {
                    string TSIM = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\TSIM";
                    // The file name joins the trámite number and the stored record id. For
                    // example, trámite "T1" with record 45 gives Documents\TSIM\T1-45.docx, the
                    // same name the creation branch produced.
                    string destino = TSIM + @"\" + var_tramite.NumeroTramite + "-" + documento_resolucion.IdDocumentoRecurso + ".docx";

                    if (System.IO.File.Exists(destino))
                    {
                        // File.ReadAllBytes throws while Word keeps the file locked, which sends
                        // control to the catch below. The bytes go to Imagen_Resolucion before the
                        // record is rebuilt.
                        Imagen_Resolucion = System.IO.File.ReadAllBytes(destino);

                        documento_recurso = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), estado);
                        documento_recurso.EstadoActual = estado;
                        // Copying the stored id onto the freshly built record makes
                        // ModificarDocumentoRecurso target the existing document with the newly
                        // chosen state.
                        documento_recurso.IdDocumentoRecurso = documento_resolucion.IdDocumentoRecurso;
                        Globales.ServicioRemoto.ModificarDocumentoRecurso(documento_recurso);

                        // Opens the .docx with the program Windows associates with that extension.
                        System.Diagnostics.Process.Start(destino);
                    }
                    else
                    {
                        MessageBox.Show("No se encuentra el archivo " + destino + ". \r\n\r\n Revise la carpeta antes de realizar esta acción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
                catch
                {
                    // Any exception in this block gets the "document is open" message, including
                    // failures from the service calls. Execution then continues to the desistance
                    // step.
                    MessageBox.Show("El documento esta abierto, debe cerrar el documento", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    mtd_cargar_recurso_reconsideracion();
                }
            }
            else
            {
                // The record is registered before the file exists, because the returned id becomes
                // part of the file name.
                documento_recurso = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), estado);
                documento_recurso.EstadoActual = estado;
                int IdDocRes = Globales.ServicioRemoto.RegistrarDocumentoRecurso(documento_recurso);

                cargar_etapa_actual();

                string Escritorio = Environment.GetFolderPath(Environment.SpecialFolder.Personal);//Obtengo la ruta de Mis Documentos
                var TSIM = Escritorio + @"\TSIM";//Ruta donde guardamos el documento 
                var destino = TSIM + @"\" + var_tramite.NumeroTramite + "-" + IdDocRes + ".docx";

                // Creates the TSIM folder on first use, so the later File.WriteAllBytes does not
                // fail on a missing directory.
                if (Directory.Exists(TSIM) == false)
                {
                    Directory.CreateDirectory(TSIM);
                }

                // An existing file with the new id is not overwritten. The method returns with the
                // record already registered and skips the desistance step.
                if (File.Exists(destino) == false)
                {
                    try
                    {
                        File.WriteAllBytes(destino, Globales.ServicioRemoto.PlantillaResolucionRecurso());
                    }
                    catch (Exception)
                    {
                        // A failed template write only shows a message. mtdResolucionWord then
                        // fails on the missing file, leaves resolucionWordCompleta false, and the
                        // next check returns.
                        MessageBox.Show("Comuniquese con TICE");
                    }
                }
                else
                {
                    MessageBox.Show("Revise la carpeta TSIM");
                    return;
                }

                mtdResolucionWord(destino, estado);
                // Stops before uploading if any placeholder replacement failed, so a partly filled
                // file is never sent.
                if (!resolucionWordCompleta) return;
                // The record is read again so the update carries the stored fields and id, and
                // only ImagenDocumento changes to the filled file's bytes.
                documento_recurso = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);
                documento_recurso.ImagenDocumento = System.IO.File.ReadAllBytes(destino);
                Globales.ServicioRemoto.ModificarDocumentoRecurso(documento_recurso);

                System.Diagnostics.Process.Start(destino);
            }

            // This runs after the document steps even when the file was not found, because those
            // branches show a message instead of returning; only the TSIM-folder check and an
            // unfinished fill return early.
            if (recurso_desestimado.IdRecursoAdm != 0)
            {
                // Desistance data is registered only when the desistimado branch filled
                // recurso_desestimado. Any other outcome passes the appeal to
                // EliminarDesestimiento instead.
                Globales.ServicioRemoto.RegistrarDesestimiento(recurso_desestimado);
            }
            else 
            {
                Globales.ServicioRemoto.EliminarDesestimiento(recurso_reconsideracion);
            }
        }

        /// <summary>
        /// The report follows the same create-or-refresh path as the resolution, always with the
        /// state code under "INF_OPE_RECONS".
        /// </summary>
        public void generar_informe()
        {
            DocumentoRecurso documento_recurso = new DocumentoRecurso();
            // Returns either the first stored report record or a newly built one. An
            // IdDocumentoRecurso of 0 is treated below as "no report registered yet".
            documento_recurso = generarDocumentoRecursoInforme(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));

            if(documento_recurso.IdDocumentoRecurso == 0)
            {
                // Registering first gives the id that names the .docx file, as in the resolution
                // path.
                int IdDocRec = Globales.ServicioRemoto.RegistrarDocumentoRecurso(documento_recurso);

                cargar_etapa_actual();

                string Escritorio = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                var TSIM = Escritorio + @"\TSIM";
                var destino = TSIM + @"\" + var_tramite.NumeroTramite + "-" + IdDocRec + ".docx";

                if (Directory.Exists(TSIM) == false)
                {
                    Directory.CreateDirectory(TSIM);
                }

                if (File.Exists(destino) == false)
                {
                    try
                    {
                        File.WriteAllBytes(destino, Globales.ServicioRemoto.PlantillaInformeRecurso());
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

                // Unlike the resolution path, there is no completion flag here. The file is read
                // and uploaded even if mtdInformeWord stopped partway.
                mtdInformeWord(destino);
                Imagen_Informe = System.IO.File.ReadAllBytes(destino);

                DocumentoRecurso documento_recurso_informe = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));
                // The id comes from the first report-state record for the appeal, which is the one
                // just registered. First() throws if the listing is empty.
                documento_recurso_informe.IdDocumentoRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"])).First().IdDocumentoRecurso;
                Globales.ServicioRemoto.ModificarDocumentoRecurso(documento_recurso_informe);

                System.Diagnostics.Process.Start(destino);

            }
            else
            {
                try
                {
                    string TSIM = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\TSIM";
                    string destino = TSIM + @"\" + var_tramite.NumeroTramite + "-" + documento_recurso.IdDocumentoRecurso + ".docx";

                    // Same file name rule as on creation: trámite number, a dash, and the stored
                    // record id.
                    if (System.IO.File.Exists(destino))
                    {
                        Imagen_Informe = System.IO.File.ReadAllBytes(destino);

                        DocumentoRecurso documento_recurso_informe = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));
                        documento_recurso_informe.IdDocumentoRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"])).First().IdDocumentoRecurso;
                        Globales.ServicioRemoto.ModificarDocumentoRecurso(documento_recurso_informe);

                        System.Diagnostics.Process.Start(destino);
                    }
                    else
                    {
                        MessageBox.Show("No se encuentra el archivo " + destino + ". \r\n\r\n Revise la carpeta antes de realizar esta acción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }

                }
                catch
                {
                    // Like the resolution branch, any exception here is reported as an open
                    // document, and the form is reloaded inside the catch. Proyec_Click then
                    // reloads it a second time.
                    MessageBox.Show("El documento esta abierto, debe cerrar el documento");
                    mtd_cargar_recurso_reconsideracion();
                }
            }
        }

        /// <summary>
        /// Needs the "RECONS_CCM_G_INFORME" permission. The prompt asks the user to close Word
        /// because the file is read back after it is filled.
        /// </summary>
        private void Proyec_Click(object sender, EventArgs e)
        {
            bool result = Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_G_INFORME", false, true);
            if (result == true)
            {
                DialogResult dialogResult = MessageBox.Show("Ud. Proyectará el informe, cierre el documento de word antes de ejecutar esta acción. \r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    generar_informe();
                    mtd_cargar_recurso_reconsideracion();
                }
            }
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

        }

        /// <summary>
        /// Set to false when mtdResolucionWord starts and to true only after its last replacement.
        /// generar_resolucion reads it to decide whether to upload and open the file.
        /// </summary>
        private bool resolucionWordCompleta;

        /// <summary>
        /// Replaces the resolution template's placeholders in the file at destino, one
        /// mtd_cambiar_texto call per placeholder. Any exception stops the fill at that point and
        /// leaves resolucionWordCompleta false.
        /// </summary>
        public void mtdResolucionWord(string destino, int estado)
        {
            resolucionWordCompleta = false;
            try
            {
                // A state that matches none of the four outcome codes leaves #estado# unreplaced
                // in the document.
                if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "INFUNDADO");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "FUNDADO");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "IMPROCEDENTE");
                }
                else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"]))
                {
                    mtd_cambiar_texto(destino, "#estado#", "DESESTIMADO");
                }

                mtd_cambiar_texto(destino, "#tipo_recurso#", "reconsideración");
                // The nationality is lowercased here, but in the report's #asunto# it is used as
                // the service returns it.
                mtd_cambiar_texto(destino, "#nacionalidad#", Globales.ServicioRemoto.PaisLeer(cmb_Nacionalidad_impugnar.SelectedValue.ToString()).Nacionalidad.ToLower());
                // The name is written paternal surname first, then maternal, then given names, all
                // uppercased and separated by single spaces.
                mtd_cambiar_texto(destino, "#nombre#", txtPaternoIm.Text.ToUpper() + " " + txtMaternoIm.Text.ToUpper() + " " + txtNombreIm.Text.ToUpper());
                mtd_cambiar_texto(destino, "#escrito_recurso#", "recurso de reconsideración");
                mtd_cambiar_texto(destino, "#fecha#", mtd_datetime_texto(dtpFechaRecepcion.Value));
                mtd_cambiar_texto(destino, "#fecha_recurso#", mtd_datetime_texto(documento_impugnar.FechaEmision));

                // First() throws when no report record exists. The catch below then shows its
                // message and the resolution is not uploaded, so the report has to be projected
                // before the resolution.
                DocumentoRecurso documento_recurso_informe = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"])).First();
                DocumentoOficial documento_informe = new DocumentoOficial();
                documento_informe = Globales.ServicioRemoto.DocumentoOficialLeer(documento_recurso_informe.IdDocOficial);

                mtd_cambiar_texto(destino, "#fecha_informe#", mtd_datetime_texto(documento_informe.FechaEmision));

                string TipoTramite = "";

                // Only 57, 58 and 56 map to an abbreviation. Any other value gives "", so the
                // sumilla and cédula texts end in a bare dash.
                switch (tipoTramite)
                {
                    case 57:
                        TipoTramite = "PRR";
                        break;
                    case 58:
                        TipoTramite = "CCM";
                        break;
                    case 56:
                        TipoTramite = "PRP";
                        break;
                    default:
                        TipoTramite = "";
                        break;
                }

                // Every branch writes the same #TIPO_RESOLUCION# and #LUGAR_FECHA#; only #SUMILLA#
                // changes. For example, dependency "25" with tipoTramite 58 gives "N°
                // CCM-JZ16LIM/MIGRACIONES".
                if (dependencia_resolver.IdDependencia.Trim() == "27" || dependencia_resolver.IdDependencia.Trim() == "112" || dependencia_resolver.IdDependencia.Trim() == "26")
                {
                    mtd_cambiar_texto(destino, "#TIPO_RESOLUCION#", "RESOLUCION JEFATURAL");
                    mtd_cambiar_texto(destino, "#SUMILLA#", "N° MIGRACIONES-DIROP-JZ17CALLAO-" + TipoTramite);
                    mtd_cambiar_texto(destino, "#LUGAR_FECHA#", dependencia_resolver.Nombre + ", ");
                }
                else if (dependencia_resolver.IdDependencia.Trim() == "25")
                {
                    mtd_cambiar_texto(destino, "#TIPO_RESOLUCION#", "RESOLUCION JEFATURAL");
                    mtd_cambiar_texto(destino, "#SUMILLA#", "N° " + TipoTramite + "-JZ16LIM/MIGRACIONES");
                    mtd_cambiar_texto(destino, "#LUGAR_FECHA#", dependencia_resolver.Nombre + ", ");
                }
                else if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || dependencia_resolver.IdDependencia.Trim() == "40" || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                {
                    mtd_cambiar_texto(destino, "#TIPO_RESOLUCION#", "RESOLUCION JEFATURAL");
                    mtd_cambiar_texto(destino, "#SUMILLA#", "N° " + TipoTramite.Trim() + "-" + dependencia_resolver.Sumilla.Trim() + "/MIGRACIONES");
                    mtd_cambiar_texto(destino, "#LUGAR_FECHA#", dependencia_resolver.Nombre + ", ");
                }
                else
                {
                    mtd_cambiar_texto(destino, "#TIPO_RESOLUCION#", "RESOLUCION JEFATURAL");
                    // Dependency "06" has a fixed code. Any other dependency uses its
                    // PrefijoTramite; a prefix "P" with tipoTramite 56 gives "N°
                    // MIGRACIONES-DIROP-JZP-PRP".
                    if (dependencia_resolver.IdDependencia.Trim() == "06")
                    {
                        mtd_cambiar_texto(destino, "#SUMILLA#", "N° MIGRACIONES-DIROP-JZ2PIU-" + TipoTramite);
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#SUMILLA#", "N° MIGRACIONES-DIROP-JZ" + dependencia_resolver.PrefijoTramite + "-" + TipoTramite);
                    }
                    mtd_cambiar_texto(destino, "#LUGAR_FECHA#", dependencia_resolver.Nombre + ", ");
                }

                // This choice depends on the trámite's own dependency, not the resolving one.
                // These four ids give "<NumeroDoc>-<Ano>-MIGRACIONES-SM-IN-<tipo>"; the rest use
                // the resolving dependency's Sigla after "JZ".
                if (var_tramite.IdDependencia.Trim() == "90" || var_tramite.IdDependencia.Trim() == "101" || var_tramite.IdDependencia.Trim() == "102" || var_tramite.IdDependencia.Trim() == "25")
                {
                    mtd_cambiar_texto(destino, "#cedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-SM-IN-" + TipoTramite);
                }
                else
                {
                    mtd_cambiar_texto(destino, "#cedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-JZ" + dependencia_resolver.Sigla + "-" + TipoTramite);
                }
                mtd_cambiar_texto(destino, "#informe#", txtNroInforme.Text);
                // Reached only when every replacement above succeeded.
                resolucionWordCompleta = true;
            }
            catch (Exception)
            {
                // Catches every exception, including a missing report record or an empty
                // nationality selection, and shows the same hint about open Word files.
                MessageBox.Show("Cierre los archivos de word que tenga abiertos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fills the report template at destino. The year values come from the service's
        /// FechaActual rather than the local clock, and #fecha# is replaced with an empty string.
        /// It shares the sumilla rules with mtdResolucionWord, but the text has no "N° " prefix,
        /// and each branch also chooses the position whose holder receives the report.
        /// </summary>
        public void mtdInformeWord(string destino)
        {
            try
            {
                Puesto puesto = null;
                string str_tramite = "";

                mtd_cambiar_texto(destino, "#nombre_anio#", Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString()).Nombre);
                mtd_cambiar_texto(destino, "#lugar#", dependencia_resolver.Nombre);
                mtd_cambiar_texto(destino, "#fecha#", "");
                mtd_cambiar_texto(destino, "#anio#", Globales.ServicioRemoto.FechaActual().Year.ToString());

                puesto = null;
                str_tramite = "";
                switch (tipoTramite)
                {
                    case 57:
                        str_tramite = "PRR";
                        break;
                    case 58:
                        str_tramite = "CCM";
                        break;
                    case 56:
                        str_tramite = "PRP";
                        break;
                    default:
                        str_tramite = "";
                        break;
                }

                // The Callao group and the final else branch read the position under
                // "COD_PUESTO_JZ". Dependency "25" and the eight-id group read
                // "COD_PUESTO_RECONS_CCM".
                if (dependencia_resolver.IdDependencia.Trim() == "27" || dependencia_resolver.IdDependencia.Trim() == "112" || dependencia_resolver.IdDependencia.Trim() == "26")
                {
                    mtd_cambiar_texto(destino, "#sumilla#", "MIGRACIONES-DIROP-JZ17CALLAO-" + str_tramite);
                    puesto = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_JZ"].ToString(), dependencia_resolver.IdDependencia.Trim());
                }
                else if (dependencia_resolver.IdDependencia.Trim() == "25")
                {
                    mtd_cambiar_texto(destino, "#sumilla#", str_tramite + "-JZ16LIM/MIGRACIONES");
                    puesto = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_RECONS_CCM"].ToString(), dependencia_resolver.IdDependencia.Trim());
                }
                else if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || dependencia_resolver.IdDependencia.Trim() == "40" || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                {
                    mtd_cambiar_texto(destino, "#sumilla#", str_tramite + "-" + dependencia_resolver.Sumilla.Trim() + "/MIGRACIONES");
                    puesto = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_RECONS_CCM"].ToString(), dependencia_resolver.IdDependencia.Trim());
                }
                else
                {
                    if (dependencia_resolver.IdDependencia.Trim() == "06")
                    {
                        mtd_cambiar_texto(destino, "#sumilla#", "MIGRACIONES-DIROP-JZ2PIU-" + str_tramite);
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#sumilla#", "MIGRACIONES-DIROP-JZ" + dependencia_resolver.PrefijoTramite + "-" + str_tramite);
                    }
                    puesto = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_JZ"].ToString(), dependencia_resolver.IdDependencia.Trim());
                }

                // Same cédula rule as in the resolution, with the trámite's dependency deciding
                // between the SM-IN and JZ<Sigla> forms.
                if (var_tramite.IdDependencia.Trim() == "90" || var_tramite.IdDependencia.Trim() == "101" || var_tramite.IdDependencia.Trim() == "102" || var_tramite.IdDependencia.Trim() == "25")
                {
                    mtd_cambiar_texto(destino, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-SM-IN-" + str_tramite);
                }
                else
                {
                    mtd_cambiar_texto(destino, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-JZ" + dependencia_resolver.Sigla + "-" + str_tramite);
                }

                // puesto is first dereferenced here. If it is null or the service call fails, the
                // catch below runs and the remaining placeholders stay unreplaced.
                mtd_cambiar_texto(destino, "#receptor#", Globales.ServicioRemoto.SeguridadLeerUsuario(puesto.IdOperador).Nombre.ToUpper());
                mtd_cambiar_texto(destino, "#cargo_receptor#", puesto.Nombre.ToUpper());
                mtd_cambiar_texto(destino, "#area_remitente#", puesto.NombreArea.ToUpper());
                mtd_cambiar_texto(destino, "#remitente#", Globales.UsuarioActual.Nombre.ToUpper());
                // Only the exact value "M" gives "EL CIUDADANO". Any other value, including null,
                // gives "LA CIUDADANA".
                string gen = var_persona.Sexo == "M" ? "EL CIUDADANO" : "LA CIUDADANA";
                // Unlike the resolution, the name keeps the case typed in the form and the
                // nationality is not lowercased.
                mtd_cambiar_texto(destino, "#asunto#", "RECURSO DE RECONSIDERACION PRESENTADO POR " + gen + " DE NACIONALIDAD " + Globales.ServicioRemoto.PaisLeer(cmb_Nacionalidad_impugnar.SelectedValue.ToString()).Nacionalidad + " " + txtPaternoIm.Text + " " + txtMaternoIm.Text + " " + txtNombreIm.Text);
                mtd_cambiar_texto(destino, "#nroexpediente#", var_tramite.NumeroTramite);
            }
            catch (Exception)
            {
                // Any failure here only shows a message. generar_informe still reads and uploads
                // the file in whatever state the fill left it.
                MessageBox.Show("Cierre los archivos de word que tenga abiertos");
            }
        }

        /// <summary>
        /// Lists the report-state records of the current appeal, using
        /// recurso_reconsideracion.IdRecursoAdm and "INF_OPE_RECONS". It returns the first one, or,
        /// when the list is empty, a record built by generarDocumentoRecurso that generar_informe
        /// then registers.
        /// </summary>
        public DocumentoRecurso generarDocumentoRecursoInforme(int idRecursoadm, int estado)
        {
            DocumentoRecurso documento_recurso = new DocumentoRecurso();
            List<DocumentoRecurso> lista_documento_recurso = new List<DocumentoRecurso>();
            lista_documento_recurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));

            if (lista_documento_recurso.Count == 0)// Si no hay documentos registrados
            {
                documento_recurso = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));
            }
            else
            {
                documento_recurso = lista_documento_recurso.First();
            }

            return documento_recurso;
        }

        /// <summary>
        /// Same lookup as the report version, but filtered by the given estado, so each outcome
        /// state is looked up separately.
        /// </summary>
        public DocumentoRecurso generarDocumentoRecursoResolucion(int idRecursoadm, int estado)
        {
            DocumentoRecurso documento_recurso = new DocumentoRecurso();
            List<DocumentoRecurso> lista_documento_recurso = new List<DocumentoRecurso>();
            lista_documento_recurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, estado);

            if (lista_documento_recurso.Count == 0)// Si no hay documentos registrados
            {
                documento_recurso = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), estado);
            }
            else
            {
                documento_recurso = lista_documento_recurso.First();
            }

            return documento_recurso;
        }

        /// <summary>
        /// Setting Handled to true discards a typed "&amp;" before it reaches txtQue_informe_01; no
        /// other key is affected.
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
