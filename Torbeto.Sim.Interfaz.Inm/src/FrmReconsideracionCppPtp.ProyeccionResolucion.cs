/*
 * Drives the projection of the resolution and report documents for a reconsideration appeal on
 * this form. A button handler checks the user's permission and asks for confirmation, then calls
 * generar_resolucion or generar_informe. Each one either reuses the Word file already saved under
 * the user's Documents\TSIM folder, or registers a new document record, copies a template from
 * beside the assembly into that folder, fills it and stores its bytes back through
 * Globales.ServicioRemoto. CreateResolucionWordDocument fills template placeholders through Word
 * automation with FindAndReplace, using recurso, dependency and tramite data held in form fields;
 * ClearWordDocumentInstances ends hidden Word processes before and after. The outcome radio
 * handlers re-read the stored resolution to show a reminder when the chosen outcome differs from
 * it, and toggle the desistimiento inputs.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.IO;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using Gma.QrCodeNet.Encoding;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Gma.QrCodeNet.Encoding.Windows.Render;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracionCppPtp : Form
    {
        /// <summary>
        /// Appellant's surnames and given name; CreateResolucionWordDocument joins them, with the
        /// nationality from cmb_Nacionalidad_impugnar, into the #asunto# text.
        /// </summary>
        private TextBox txtMaternoIm;
        private TextBox txtPaternoIm;
        private TextBox txtNombreIm;
        /// <summary>
        /// Outcome options; generar_resolucion tests them in the order fundado, infundado,
        /// improcedente, desistimado and takes the first one checked as the resolution state.
        /// </summary>
        private RadioButton rdbdesistimado;
        private RadioButton rdb_improcedente;
        private RadioButton rdb_infundado;
        private RadioButton rdb_Fundado;
        private ComboBox cmb_Nacionalidad_impugnar;
        /// <summary>
        /// Desistimiento inputs; validar_desestimacion requires these, and generar_resolucion
        /// copies the person fields only when chbtitular_desestimado is unchecked.
        /// </summary>
        private ComboBox cmbpais_desestimado;
        private TextBox nombre_desestimado;
        private ComboBox cmbdocidentif_deses;
        private ComboBox cmbdocpresenta_desemtimado;
        private DateTimePicker dtprecepciondesestimado;
        private TextBox paterno_desestimado;
        private TextBox nroidentif_desestimado;
        private TextBox materno_desestimado;
        private TextBox nrodocumento_desestimado;
        private CheckBox chbtitular_desestimado;
        private TextBox txt_sexodesestimador;
        /// <summary>
        /// Shows the second-projection reminder set by the radio handlers, or is emptied by them.
        /// </summary>
        private Label lblCambioTexto;
        /// <summary>
        /// Supplies NumeroTramite for the local file names, plus the dependency and tramite type
        /// used to build the #nrocedula# text.
        /// </summary>
        private Tramite var_tramite;
        /// <summary>
        /// Only Sexo is read here: exactly "M" selects the masculine wording in #asunto#, and any
        /// other value selects the feminine wording.
        /// </summary>
        private Persona var_persona;
        /// <summary>
        /// Bytes of the report file as last read from disk by generar_informe.
        /// </summary>
        byte[] Imagen_Informe;
        /// <summary>
        /// Bytes of an already existing resolution file, read by generar_resolucion before the
        /// stored record is updated.
        /// </summary>
        byte[] Imagen_Resolucion;

        private long codigoFirma;
        /// <summary>
        /// Selects the prefix that CreateResolucionWordDocument adds to #sumilla# and #nrocedula#;
        /// values outside its switch give an empty prefix.
        /// </summary>
        private int tipoTramite;


        /// <summary>
        /// Re-reads the stored resolution on every check change. When one exists, this option is
        /// checked and its state is not the infundado parameter, the reminder is shown; otherwise
        /// the label is cleared. With no stored resolution the label keeps its previous text.
        /// </summary>
        private void rdb_infundado_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso infundado = new DocumentoRecurso();
            infundado = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);
            if(infundado != null)
            {
                if(infundado.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]) && rdb_infundado.Checked == true)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }
            }
            

            // Shared by every outcome handler: the desistimiento inputs get true only while
            // rdbdesistimado is checked, so moving to any other option sends false.
            if (rdbdesistimado.Checked == true)
                mtd_bloquear_desestimar(true);
            else
                mtd_bloquear_desestimar(false);
        }

        /// <summary>
        /// Same check as the infundado handler, compared against the improcedente parameter.
        /// </summary>
        private void rdb_improcedente_CheckedChanged(object sender, EventArgs e)
        {

            DocumentoRecurso improcedente = new DocumentoRecurso();
            improcedente = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);
            if (improcedente != null)
            {
                if (improcedente.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]) && rdb_improcedente.Checked == true)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }
            }
            if (rdbdesistimado.Checked == true)
                mtd_bloquear_desestimar(true);
            else
                mtd_bloquear_desestimar(false);
        }

        /// <summary>
        /// Same check against the desistimado parameter; CheckedChanged also fires when this option
        /// is unchecked, which is how false reaches mtd_bloquear_desestimar.
        /// </summary>
        private void rdbdesistimado_CheckedChanged(object sender, EventArgs e)
        {
            DocumentoRecurso desistimado = new DocumentoRecurso();
            desistimado = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);
            if (desistimado != null)
            {
                if (desistimado.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"]) && rdbdesistimado.Checked == true)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }
            }

            


            if (rdbdesistimado.Checked == true)
                mtd_bloquear_desestimar(true);
            else
                mtd_bloquear_desestimar(false);
        }

        /// <summary>
        /// Returns false at the first required desistimiento field found empty; the maternal
        /// surname and the titular checkbox are not tested.
        /// </summary>
        public Boolean validar_desestimacion()
        {
            if (this.nombre_desestimado.Text == "")
                return false;

            if (this.paterno_desestimado.Text == "")
                return false;

            // SelectedValue is null when no country is selected.
            if (this.cmbpais_desestimado.SelectedValue == null || this.cmbpais_desestimado.SelectedValue.ToString() == "")
                return false;

            if (this.cmbdocidentif_deses.Text == "")
                return false;

            if (this.nroidentif_desestimado.Text == "")
                return false;

            if (this.txt_sexodesestimador.Text == "")
                return false;

            if (this.cmbdocpresenta_desemtimado.Text == "")
                return false;

            if (this.nrodocumento_desestimado.Text == "")
                return false;

            if (this.dtprecepciondesestimado.Value.ToString() == "")
                return false;

            return true;
        }

        /// <summary>
        /// Only a user holding RECONS_CCM_G_RESOLU who confirms the dialog reaches
        /// generar_resolucion; the recurso is reloaded afterwards even when generation stopped
        /// early.
        /// </summary>
        private void btn_Proyectar_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_G_RESOLU", false, true))
            {
                if (MessageBox.Show("Ud. Proyectará la resolución.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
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
        /// Picks the resolution state from the checked option. It then either updates the stored
        /// resolution from its existing local file, or registers a new record and builds a new
        /// file. Finally it registers or deletes the desistimiento data.
        /// </summary>
        public void generar_resolucion()
        {
            DocumentoRecurso docRecurso = new DocumentoRecurso();
            RecursoAdm desestimado = new RecursoAdm();
            int estado_resolucion = 0;
            // Order matters: the first checked option wins. With none checked, the method stops
            // before any server call.
            if (rdb_Fundado.Checked == true)
                estado_resolucion = int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]);
            else if (rdb_infundado.Checked == true)
                estado_resolucion = int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]);
            else if (rdb_improcedente.Checked == true)
                estado_resolucion = int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]);
            else if (rdbdesistimado.Checked == true)
            {
                // Desistimiento needs its form completed; an incomplete form stops here with
                // nothing saved.
                if (validar_desestimacion() == false)
                {
                    MessageBox.Show("Debe registrar la información del recurso de desestimiento");
                    return;
                }
                else
                {
                    estado_resolucion = int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"]);
                    // When the titular presented the desistimiento, the person fields stay unset
                    // and only the document data and titular flag are sent.
                    if (chbtitular_desestimado.Checked == false)
                    {
                        desestimado.NombreDesestimador = nombre_desestimado.Text;
                        desestimado.PaternoDesestimador = paterno_desestimado.Text;
                        desestimado.MaternoDesestimador = materno_desestimado.Text;
                        desestimado.IdPaisDesestimador = cmbpais_desestimado.SelectedValue.ToString();
                        desestimado.IdDocDesestimador = cmbdocidentif_deses.Text;
                        desestimado.NumDocDesestimador = nroidentif_desestimado.Text;
                        desestimado.SexoDesestimador = txt_sexodesestimador.Text;
                    }
                    desestimado.IdDocRecursoDes = cmbdocpresenta_desemtimado.Text;
                    desestimado.NumDocRecursoDes = nrodocumento_desestimado.Text;
                    desestimado.FecRecepRecursoDes = dtprecepciondesestimado.Value;
                    desestimado.TitularDes = chbtitular_desestimado.Checked;
                    // Setting IdRecursoAdm here marks desestimado as filled; the final step
                    // registers it only when this id is nonzero.
                    desestimado.IdRecursoAdm = recurso_reconsideracion.IdRecursoAdm;
                }
            }
            else
            {
                // Reached when no outcome option is checked.
                MessageBox.Show("Debe registrar la información del recurso de desestimiento");
                return;
            }


            DocumentoRecurso prevalidacion = new DocumentoRecurso();
            // A stored resolution means this is a later projection: its local file is reused
            // instead of a new record being created.
            prevalidacion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);

            if (prevalidacion != null)
            {
                try
                {
                    string NombrePc = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    string Carpeta = NombrePc + "\\TSIM";
                    // Example: NumeroTramite "T100" and IdDocumentoRecurso 7 give
                    // <Documents>\TSIM\T100-7.docx. The creation branch uses the same pattern with
                    // the newly registered id.
                    string filename = Carpeta + "\\" + var_tramite.NumeroTramite + "-" + prevalidacion.IdDocumentoRecurso + ".docx";

                    if (System.IO.File.Exists(filename))
                    {
                        Imagen_Resolucion = File.ReadAllBytes(filename);
                        // A fresh DocumentoRecurso is built, then given the chosen state and the
                        // stored id, so that ModificarDocumentoRecurso updates the existing record
                        // instead of adding one.
                        docRecurso = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), estado_resolucion);
                        docRecurso.EstadoActual = estado_resolucion;
                        docRecurso.IdDocumentoRecurso = prevalidacion.IdDocumentoRecurso;
                        Globales.ServicioRemoto.ModificarDocumentoRecurso(docRecurso);
                        System.Diagnostics.Process.Start(filename);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("No se encuentra el archivo " + filename + ". \r\n\r\n Revise la carpeta antes de realizar esta acción", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                    }
                }
                catch
                {
                    // Any failure in the try, such as the file being locked by Word, ends here;
                    // the recurso is reloaded and the desistimiento step below still runs.
                    System.Windows.Forms.MessageBox.Show("El documento esta abierto, debe cerrar el documento", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    mtd_cargar_recurso_reconsideracion();
                }
            }
            else
            {
                docRecurso = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), estado_resolucion);
                docRecurso.EstadoActual = estado_resolucion;
                // The id returned by the registration becomes part of the new local file name.
                int codigodocumentorecurso = Globales.ServicioRemoto.RegistrarDocumentoRecurso(docRecurso);

                cargar_etapa_actual();

                string NombrePc = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string Carpeta = NombrePc + "\\TSIM";
                string filename = Carpeta + "\\" + var_tramite.NumeroTramite + "-" + codigodocumentorecurso + ".docx";
                // The TSIM folder is created on first use.
                if (!System.IO.Directory.Exists(Carpeta))
                {
                    System.IO.Directory.CreateDirectory(Carpeta);
                }

                // An existing file with the new record's name stops the method before Word runs.
                // The new record stays registered and the desistimiento step is skipped.
                if (!System.IO.File.Exists(filename))
                {
                    try
                    {
                        string path;
                        // The template is looked up in a Docs folder beside the running assembly.
                        path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Docs\\TemplateResolucionRecursoPtpCpp.docx");

                        Byte[] Archivo;
                        Archivo = System.IO.File.ReadAllBytes(path);

                        System.IO.File.WriteAllBytes(filename, Archivo);
                    }
                    catch (Exception)
                    {
                        // A failed copy only shows a message; execution continues to
                        // mtdResolucionWord with whatever exists at filename.
                        MessageBox.Show("Comuniquese con TICE");
                    }

                }
                else
                {
                    MessageBox.Show("Revise la carpeta TSIM");
                    return;
                }

                mtdResolucionWord(filename, estado_resolucion);
                // When mtdResolucionWord leaves resolucionWordCompleta false, the method returns
                // before storing bytes or handling desistimiento.
                if (!resolucionWordCompleta) return;

                // The record is read back from the server and given the filled file's bytes, so
                // the stored image matches the file opened next.
                docRecurso = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);
                docRecurso.ImagenDocumento = File.ReadAllBytes(filename);
                Globales.ServicioRemoto.ModificarDocumentoRecurso(docRecurso);

                System.Diagnostics.Process.Start(filename);

            }

            // Reached after both branches unless an early return fired. A selected and validated
            // desistimiento is registered; any other outcome deletes the desistimiento tied to the
            // recurso.
            if (desestimado.IdRecursoAdm != 0)
                Globales.ServicioRemoto.RegistrarDesestimiento(desestimado);
            else
                Globales.ServicioRemoto.EliminarDesestimiento(recurso_reconsideracion);
        }

        //Proyectar Documento

        private void FindAndReplace(Microsoft.Office.Interop.Word.Application wordApp, object findText, object replaceWithText)
        {
            // Word's Find.Execute takes its options as ref objects in a fixed order: here
            // case-sensitive, whole-word, no wildcards or sounds-like, searching forward.
            object matchCase = true;
            object matchWholeWorld = true;
            object matchWildCards = false;
            object matchSoundLike = false;
            object nmatchAllWord = false;

            object forward = true;
            object format = false;
            object matchKashida = false;
            object matchDiacritics = false;
            object matchAlefHamza = false;
            object replace = 2;
            object wrap = 1;
            // Runs on wordApp.Selection, so it searches whatever document is active in that Word
            // instance; CreateResolucionWordDocument activates the opened document before the
            // first call.
            wordApp.Selection.Find.Execute(ref findText, ref matchCase, ref matchWholeWorld, ref matchWildCards, ref matchSoundLike, ref nmatchAllWord, ref forward,
                    ref wrap, ref format, ref replaceWithText, ref replace, ref matchKashida, ref matchDiacritics, ref matchAlefHamza, ref matchAlefHamza);
        }

        public void ClearWordDocumentInstances()
        {
            List<int> wordDocumentProcessesId = new List<int>();
            // Scans every process on the machine; Kill is called on each match without waiting for
            // it to exit.
            Process[] AllProcesses = Process.GetProcesses();

            foreach (Process process in AllProcesses)
            {
                // Only hidden Word processes (no visible main window), such as the one this screen
                // starts; Word windows the user opened are left running.
                if (process.ProcessName.ToUpper().Contains("WINWORD") && process.MainWindowHandle == IntPtr.Zero)
                {
                    process.Kill();
                }
            }
        }

        /// <summary>
        /// Opens the file at filename in a hidden Word instance, replaces the #...# placeholders
        /// with year, dependency, receptor, user and appellant data, saves the result to savaAs and
        /// opens it. Replacement errors only show a message, and the document is still saved.
        /// </summary>
        private void CreateResolucionWordDocument(object filename, object savaAs)
        {
            // Hidden Word processes left from an earlier run are ended first; Word windows the
            // user opened are left running.
            ClearWordDocumentInstances();
            // Missing.Value leaves each optional COM parameter at Word's default.
            object missingValue = System.Reflection.Missing.Value;
            object readOnly = false;

            //load word document
            Microsoft.Office.Interop.Word.Application wordApp = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document document = null;

            // filename must already exist; otherwise a message is shown and nothing is saved.
            if (System.IO.File.Exists((string)filename))
            {
                wordApp.Visible = false;
                document = wordApp.Documents.Open(ref filename, ref missingValue, ref readOnly, ref missingValue, ref missingValue, ref missingValue, ref missingValue,
                    ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue);
                document.Activate();

                try
                {
                    // The year heading and #anio# both use the server's current date, not the
                    // local clock.
                    FindAndReplace(wordApp, "#nombre_anio#", Globales.ServicioRemoto.EncabezadoAnoLeer((Globales.ServicioRemoto.FechaActual().Year).ToString()).Nombre);

                    FindAndReplace(wordApp, "#lugar#", dependencia_resolver.Nombre);
                    // #fecha# is replaced by an empty string, so the date stays blank in the
                    // document.
                    FindAndReplace(wordApp, "#fecha#", "");
                    FindAndReplace(wordApp, "#anio#", Globales.ServicioRemoto.FechaActual().Year.ToString());
                    Puesto puesto_receptor = null;
                    string prefijo = "";

                    // Example: tipoTramite 126 gives "PTP" and 113 gives "CPP". Any other unlisted
                    // value leaves the prefix empty, so the sumilla and cedula texts start or end
                    // with a bare hyphen.
                    switch (tipoTramite)
                    {
                        case 57:
                            prefijo = "PRR";
                            break;
                        case 58:
                            prefijo = "CCM";
                            break;
                        case 56:
                            prefijo = "PRP";
                            break;
                        case 113:
                            prefijo = "CPP";
                            break;
                        case 126:
                            prefijo = "PTP";
                            break;
                        default:
                            prefijo = "";
                            break;
                    }

                    // The trimmed id of the resolving dependency picks both the #sumilla# pattern
                    // and the parameter naming the receptor's post. Ids not listed fall to the
                    // last branch, which uses PrefijoTramite.
                    if (dependencia_resolver.IdDependencia.Trim() == "27" || dependencia_resolver.IdDependencia.Trim() == "112" || dependencia_resolver.IdDependencia.Trim() == "26")
                    {
                        FindAndReplace(wordApp, "#sumilla#", "MIGRACIONES-DIROP-JZ17CALLAO-" + prefijo);
                        puesto_receptor = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_JZ"].ToString(), dependencia_resolver.IdDependencia.Trim());
                    }
                    else if (dependencia_resolver.IdDependencia.Trim() == "25")
                    {
                        FindAndReplace(wordApp, "#sumilla#", prefijo + "-JZ16LIM/MIGRACIONES");
                        puesto_receptor = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_RECONS_CCM"].ToString(), dependencia_resolver.IdDependencia.Trim());
                    }
                    else if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC"
                        || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO"
                        || dependencia_resolver.IdDependencia.Trim() == "40" || dependencia_resolver.IdDependencia.Trim() == "MCH"
                        || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                    {
                        FindAndReplace(wordApp, "#sumilla#", prefijo + "-" + dependencia_resolver.Sumilla.Trim() + "/MIGRACIONES");

                        puesto_receptor = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_RECONS_CCM"].ToString(), dependencia_resolver.IdDependencia.Trim());
                    }
                    else if (dependencia_resolver.IdDependencia.Trim() == "06")
                    {
                        FindAndReplace(wordApp, "#sumilla#", "MIGRACIONES-DIROP-JZ2PIU-" + prefijo);
                        puesto_receptor = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_JZ"].ToString(), dependencia_resolver.IdDependencia.Trim());
                    }
                    else
                    {
                        FindAndReplace(wordApp, "#sumilla#", "MIGRACIONES-DIROP-JZ" + dependencia_resolver.PrefijoTramite + "-" + prefijo);
                        puesto_receptor = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_JZ"].ToString(), dependencia_resolver.IdDependencia.Trim());
                    }

                    // Both branches build #nrocedula# the same way. They differ only in that the
                    // else branch reads puesto_receptor again with COD_PUESTO_JZ, replacing the
                    // value chosen above; for these tramite dependencies the earlier choice
                    // stands.
                    if (var_tramite.IdDependencia.Trim() == "90" || var_tramite.IdDependencia.Trim() == "101" || var_tramite.IdDependencia.Trim() == "102" || var_tramite.IdDependencia.Trim() == "25")
                    {
                        // REG_MIGRA_EX puts the dependency Sigla in the cedula number; other
                        // tramite types use Sumilla followed by the prefix.
                        if (var_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                        {
                            FindAndReplace(wordApp, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-JZ" + dependencia_resolver.Sigla.ToString());
                        }
                        else
                        {
                            FindAndReplace(wordApp, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-" + dependencia_resolver.Sumilla.ToString() + "-" + prefijo);
                        }
                    }
                    else
                    {
                        if (var_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                        {
                            FindAndReplace(wordApp, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-JZ" + dependencia_resolver.Sigla.ToString());
                        }
                        else
                        {
                            FindAndReplace(wordApp, "#nrocedula#", documento_impugnar.NumeroDoc + "-" + documento_impugnar.Ano + "-MIGRACIONES-" + dependencia_resolver.Sumilla.ToString() + "-" + prefijo);
                        }
                        puesto_receptor = Globales.ServicioRemoto.PuestoLeer(Globales.ParametroMaestro["COD_PUESTO_JZ"].ToString(), dependencia_resolver.IdDependencia.Trim());
                    }

                    // Receptor name, post and area all come from puesto_receptor. An exception
                    // here, like any other in this try, is caught below and the remaining
                    // placeholders stay unreplaced.
                    FindAndReplace(wordApp, "#receptor#", Globales.ServicioRemoto.SeguridadLeerUsuario(puesto_receptor.IdOperador).Nombre.ToUpper());
                    FindAndReplace(wordApp, "#cargo_receptor#", puesto_receptor.Nombre.ToUpper());
                    FindAndReplace(wordApp, "#area_remitente#", puesto_receptor.NombreArea.ToUpper());
                    FindAndReplace(wordApp, "#remitente#", Globales.UsuarioActual.Nombre.ToUpper());

                    string genero;
                    genero = var_persona.Sexo == "M" ? "EL CIUDADANO" : "LA CIUDADANA";

                    // The order is paternal surname, maternal surname, then given name, after the
                    // nationality read for the selected country.
                    FindAndReplace(wordApp, "#asunto#", "RECURSO DE RECONSIDERACION PRESENTADO POR " + genero + " DE NACIONALIDAD " + Globales.ServicioRemoto.PaisLeer(cmb_Nacionalidad_impugnar.SelectedValue.ToString()).Nacionalidad + " " + txtPaternoIm.Text + " " + txtMaternoIm.Text + " " + txtNombreIm.Text);

                    FindAndReplace(wordApp, "#nroexpediente#", var_tramite.NumeroTramite);
                }
                catch (Exception)
                {
                    // Any failure while filling ends here; the method still continues to SaveAs2,
                    // so a partly filled document can be saved.
                    MessageBox.Show("Cierre los archivos de word que tenga abiertos");
                }

            }
            else
            {
                MessageBox.Show("La plantilla no existe.");
                return;
            }

            // Saving to savaAs writes the filled text to that path instead of back to filename.
            document.SaveAs2(ref savaAs, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue,
                ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue);
            MessageBox.Show("Archivo creado correctamente.");
            // The Word instance created above is never quit, so it is ended here by terminating
            // the hidden Word processes again before the saved file is opened.
            ClearWordDocumentInstances();//MATAR PROCESO DE WORD QUE SE ABRIO

            if (System.IO.File.Exists(savaAs.ToString()))
                System.Diagnostics.Process.Start((string)savaAs);
        }


        /// <summary>
        /// Creates or refreshes the report. A record whose IdDocumentoRecurso is 0 is registered,
        /// and its file is built from the report template through CreateResolucionWordDocument;
        /// otherwise the existing local file is read. In both cases the record found by
        /// DocumentoRecursoListarPorRecursoEstado is updated and the file is opened.
        /// </summary>
        public void generar_informe()
        {

            string filename = string.Empty;
            DocumentoRecurso prevalidacion = new DocumentoRecurso();

            prevalidacion = generarDocumentoRecursoInforme(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));
            // An IdDocumentoRecurso of 0 from generarDocumentoRecursoInforme is treated as no
            // report stored yet.
            if (prevalidacion.IdDocumentoRecurso == 0)
            {
                int codigodocumentorecurso = Globales.ServicioRemoto.RegistrarDocumentoRecurso(prevalidacion);//GUARDA
                cargar_etapa_actual();

                string NombrePc = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string Carpeta = NombrePc + "\\TSIM";
                string filename1 = Carpeta + "\\" + var_tramite.NumeroTramite + "-" + codigodocumentorecurso + ".docx";

                if (!System.IO.Directory.Exists(Carpeta))
                {
                    System.IO.Directory.CreateDirectory(Carpeta);
                }

                if (!System.IO.File.Exists(filename1))
                {
                    try
                    {
                        // filename ends up holding the template path, which is later passed as the
                        // document to open, while filename1 is the save target.
                        filename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Docs\\TemplateInformeRecursoPtpCpp.docx");
                        Byte[] Archivo;
                        Archivo = System.IO.File.ReadAllBytes(filename);
                        System.IO.File.WriteAllBytes(filename1, Archivo); //CREA LA PLANTILLA SOBRE LA RUTA QUE SE INDICO ...NO ELIMINAR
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
                CreateResolucionWordDocument(filename, filename1); // SE LLAMA AL METODO Y SE LE PASA LA RUTA CON DONDE VAMOS A COMPLETAR LOS DATOS
                // The bytes are read after CreateResolucionWordDocument has saved the file and
                // ended the hidden Word processes.
                Imagen_Informe = File.ReadAllBytes(filename1);

                // SE ACTUALIZA EL REGISTRO
                DocumentoRecurso resol_imagen = new DocumentoRecurso();
                resol_imagen = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));
                // Takes the first record listed for this recurso and the report state; an empty
                // list would throw here.
                int Documentorecurso_id = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]))[0].IdDocumentoRecurso;
                resol_imagen.IdDocumentoRecurso = Documentorecurso_id;
                Globales.ServicioRemoto.ModificarDocumentoRecurso(resol_imagen);

                System.Diagnostics.Process.Start(filename1);


            }
            else //CUANDO YA FUE CREADO EL DOCUMENTO
            {
                try
                {
                    string NombrePc = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    string Carpeta = NombrePc + "\\TSIM";

                    // Same <Documents>\TSIM\<NumeroTramite>-<id>.docx pattern, using the stored
                    // report id.
                    string filename1 = Carpeta + "\\" + var_tramite.NumeroTramite + "-" + prevalidacion.IdDocumentoRecurso + ".docx";

                    if (System.IO.File.Exists(filename1))
                    {
                        Imagen_Informe = File.ReadAllBytes(filename1);

                        DocumentoRecurso resol_imagen = new DocumentoRecurso();
                        resol_imagen = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]));
                        int Documentorecurso_id = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]))[0].IdDocumentoRecurso;
                        resol_imagen.IdDocumentoRecurso = Documentorecurso_id;
                        Globales.ServicioRemoto.ModificarDocumentoRecurso(resol_imagen);

                        System.Diagnostics.Process.Start(filename1);

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("No se encuentra el archivo " + filename1 + ". \r\n\r\n Revise la carpeta antes de realizar esta acción", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                    }
                }
                catch
                {
                    // Any exception in this branch, including a locked file, shows this message
                    // and reloads the recurso.
                    MessageBox.Show("El documento esta abierto, debe cerrar el documento");
                    mtd_cargar_recurso_reconsideracion();

                }
            }


        }

        /// <summary>
        /// Same gate as the resolution button but with the RECONS_CCM_G_INFORME permission. The
        /// user is asked to close Word first because the existing file is read and windowless Word
        /// processes are killed during creation.
        /// </summary>
        private void Proyec_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_G_INFORME", false, true))
            {
                if (MessageBox.Show("Ud. Proyectará el informe, cierre el documento de word antes de ejecutar esta acción. \r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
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
    }
}
