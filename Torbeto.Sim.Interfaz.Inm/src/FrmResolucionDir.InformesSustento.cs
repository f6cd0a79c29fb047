/*
 * Builds the supporting resolution document for an immigration procedure and opens it in Word. The
 * sustento button handler first checks whether the resolution may be recorded from the configured
 * dependency. It then picks the out-of-country or out-of-deadline path from two checkboxes. Each
 * path copies a .docx template from the remote service into the user's TSIM folder and fills its
 * placeholders through repeated mtd_cambiar_texto calls. The shared m_errorInforme flag decides
 * whether the finished file is read into Imagen_Informe, opened, and allows cmdGrabar. Helpers
 * enable the button, validate the out-of-country choice and find the current procedure stage.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

using System.Text.RegularExpressions;

using Excel = Microsoft.Office.Interop.Excel;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDir : Form
    {
        /// <summary>
        /// Error flag shared between the fill methods and their callers. mtdInformeWord and
        /// mtdInformeWord_FueraPais reset it to false on entry and set it to true in their catch
        /// blocks. The generar_* methods and cmdSustento_Click_1 read it afterwards to decide
        /// whether to continue and whether to enable cmdGrabar.
        /// </summary>
        private bool m_errorInforme;

        /// <summary>
        /// Sequence: confirm a resolution type for a denial, then the dependency checks, then the
        /// operator and person lookups. After that it works out the signing post, asks for
        /// confirmation when the post is zonal, and finally generates the document. Any failed
        /// check shows a message and returns before anything is written to disk.
        /// </summary>
        private void cmdSustento_Click_1(object sender, EventArgs e)
        {
            /******************Si eligieron fuera de pais o fuera de plazo en la denegacion*************/

            if (this.lblmsjTitulo.Text == "Denegar")
            {
                // Only the "Denegar" title forces a choice. For other titles the method can reach
                // the end without generating anything, because generation also needs one of the
                // two boxes checked.
                if (this.chk_res_fueraPais.Checked == false && this.chk_res_fueraPlazo.Checked == false)
                {
                    MessageBox.Show("Favor de Seleccionar un tipo de Resolución.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            /******************Buscamos al Operador en la Tabla Especial*************/

            #region BuscarOperadorPorCodigo
            x_ListaPermiso = Globales.ServicioRemoto.BuscarOperadorPorCodigo(Globales.UsuarioActual.IdOperador);
            #endregion
            
            
            #region DocumentoOficialLeerPorTramiteTipo
            // Reads the procedure's official document of the type held under the
            // ID_DOC_RESOLTEMPO_PTP master parameter.
            t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                                                                m_tramiteInm.NumeroTramite,
                                                                Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]
                                                                );
            #endregion


            /*************Validamos el Registro de la Resolución en la Dependencia que se creo el trámite, no en otra jefatura*****************/

            #region DependenciaLeer
            Dependencia t_Dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            #endregion

                // Validación
                if (m_tramiteInm.IdDependencia.Trim() != "25" && t_Dependencia.IdDependencia.Trim() == "25")
                {
                    // This whole block runs only when the procedure belongs to a dependency other
                    // than "25" while the station is configured for "25". In that case a procedure
                    // registered before FcJZ, or one from "90", "101" or "102" when the user holds
                    // the matching permission, sets JZLima to 100. That value skips the stricter
                    // checks below.
                    if (m_tramiteInm.FechaHora < FcJZ)
                    {
                        JZLima = 100;
                    }

                    // The permission checks use the user's own dependency, not the configured
                    // station's, so both must be "25" for them to apply.
                    if (Globales.UsuarioActual.IdDependencia.Trim() == "25")
                    {
                        if (m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
                        {
                            JZLima = 100;
                        }

                        if (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
                        {
                            JZLima = 100;
                        }

                        if (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                        {
                            JZLima = 100;
                        }
                    }
                }

                // The stricter checks run only while JZLima is still 0, meaning no exception above
                // applied.
                if (JZLima == 0)
                {
                    // The first two characters of the procedure number must equal the dependency's
                    // PrefijoTramite. For example, "AB0001" passes only where the trimmed prefix
                    // is "AB". A procedure number shorter than two characters makes Substring
                    // throw.
                    if (m_tramiteInm.NumeroTramite.Substring(0, 2) != t_Dependencia.PrefijoTramite.Trim())
                    {
                        MessageBox.Show("Solamente se puede Grabar el Número de Resolución en la Dependencia donde se realizó el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Outside "25", procedures registered before FcJZ are rejected here. Those
                    // from FcJZ onward set JZLima to 200 and continue.
                    if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora < FcJZ)
                    {
                        MessageBox.Show("No se puede Grabar.\nEl trámite fue registrado antes de la fecha de cambio\npara los nuevos trámites en las Jefaturas Zonales.\nVer el trámite en la sede Central de Lima.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora >= FcJZ)
                    {
                        JZLima = 200;
                    }
                }


            // Datos_operador and Datos_Persona are form fields. They stay in place for
            // mtdInformeWord and mtdInformeWord_FueraPais, which read them by column position and
            // do not query again.
            Datos_operador = Globales.ServicioRemoto.GetDatosOperador(Globales.UsuarioActual.IdOperador);
            Datos_Persona = Globales.ServicioRemoto.GetDatosPersona(m_tramiteInm.NumeroTramite);

            //búsqueda de nombre del cargo para el formato
            String cargo_operador = "";
            String nom_operador = "";
            // The signing post is derived the same way inside both fill methods. An empty post
            // means the station belongs to dependency "90", "101", "102" or "25". Anything else
            // yields "JEFATURA ZONAL DE " plus the dependency name in upper case. The empty value
            // is what later selects the central title and signature block.
            if (Datos_operador.Rows.Count > 0) //si existe el usuario
            {
                // The station's dependency is used here, not the procedure's.
                if (Globales.EstacionActual.IdDependencia.Trim() == "90" ||
                    Globales.EstacionActual.IdDependencia.Trim() == "101"||
                    Globales.EstacionActual.IdDependencia.Trim() == "102"||
                    Globales.EstacionActual.IdDependencia.Trim() == "25")
                {
                    cargo_operador = "";
                }
                else
                {
                    cargo_operador = "JEFATURA ZONAL DE " + Globales.EstacionActual.NombreDependencia.ToUpper();
                }
                nom_operador = Datos_operador.Rows[0].ItemArray[1].ToString();
            }
            else
            {
                cargo_operador = "";
                nom_operador = "";
            }


            // Only a non-empty (zonal) post triggers the confirmation. No is the default button.
            // Answering No leaves the buttons as they were and generates nothing.
            if (cargo_operador != "")
            {
                // Names the operator and post so the user can confirm who will sign before the
                // file is created.
                if (MessageBox.Show("Se proyectará la resolución de improcedente a nombre de " + nom_operador + "  " + cargo_operador + "?", "Mensaje:",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (Datos_operador.Rows.Count > 0)
                    {
                        // If both boxes are checked, the out-of-country document wins, because it
                        // is tested first.
                        if (chk_res_fueraPais.Checked)
                        {
                            generar_informeFueraPais();
                            // If generation returned early because the file already existed,
                            // m_errorInforme still holds its value from the previous fill. That
                            // old value then decides cmdGrabar.
                            cmdGrabar.Enabled = !m_errorInforme;
                        }
                        else if (chk_res_fueraPlazo.Checked)
                        {
                            generar_informeFueraPlazo();
                            cmdGrabar.Enabled = !m_errorInforme;
                        }
                    }
                    else
                    {
                        MessageBox.Show("El Operador Actual no se encuentra registrado como usuario Temporal.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cmdImprimir.Enabled = false;
                        cmdGrabar.Enabled = false;
                        return;
                    }
                }
            }
            else
            {
                // Same dispatch as the confirmed branch, without the prompt, for central stations.
                if (Datos_operador.Rows.Count > 0)
                {
                    if (chk_res_fueraPais.Checked)
                    {
                        generar_informeFueraPais();
                        cmdGrabar.Enabled = !m_errorInforme;
                    }
                    else if (chk_res_fueraPlazo.Checked)
                    {
                        generar_informeFueraPlazo();
                        cmdGrabar.Enabled = !m_errorInforme;
                    }
                }
                else
                {
                    MessageBox.Show("El Operador Actual no se encuentra registrado como usuario Temporal.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmdImprimir.Enabled = false;
                    cmdGrabar.Enabled = false;
                }
            }

        }


        /// <summary>
        /// Sets etapa_actual to the first stage whose Estado is "I". If no stage has that Estado,
        /// it sets the last stage in the list. With an empty list, etapa_actual keeps its previous
        /// value.
        /// </summary>
        public void cargar_etapa_actual()
        {
            List<EtapaTramiteInm> m_listaEtapaTramite = new List<EtapaTramiteInm>();
            m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);

            if (m_listaEtapaTramite.Count > 0)
            {
                foreach (EtapaTramiteInm _etapa in m_listaEtapaTramite)
                {
                    if (_etapa.Estado == "I")
                    {
                        etapa_actual = _etapa;
                        break;
                    }
                    else
                    {
                        // Each non-"I" stage reassigns the last element. Finding an "I" stage
                        // later in the list overrides this and stops the loop.
                        etapa_actual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                    }
                }
            }
        }




        /// <summary>
        /// Opens the .docx, replaces every match of etiqueta in the raw XML of the main part, and
        /// saves it on dispose. etiqueta is used as a regular expression, and reemplazo is
        /// escaped for XML and inserted literally. A placeholder split
        /// across Word runs in the XML will not match and stays in the document.
        /// </summary>
        public void mtd_cambiar_texto(string destino, String etiqueta, string reemplazo)
        {
            // Each call opens, rewrites and saves the whole file. A fill method therefore opens
            // the document once per placeholder, and an exception from any call stops the fill
            // methods' remaining replacements.
            using (WordprocessingDocument doc = WordprocessingDocument.Open(destino, true))
            {
                // carga text en memoria
                string docText = null;
                using (System.IO.StreamReader sr = new System.IO.StreamReader(doc.MainDocumentPart.GetStream()))
                {
                    docText = sr.ReadToEnd();
                }

                // modifica texto en memoria
                Regex regexText = new Regex(etiqueta);
                // The replacement is XML-escaped so characters such as "&" or "<" keep the part
                // valid. Each "$" is doubled so Regex.Replace writes it literally instead of
                // reading it as a group reference. For example, "A & $5" becomes "A &amp; $$5",
                // which is written as "A &amp; $5".
                docText = regexText.Replace(docText, System.Security.SecurityElement.Escape(reemplazo).Replace("$", "$$"));

                // carga texto modificado
                using (StreamWriter sw = new StreamWriter(doc.MainDocumentPart.GetStream(FileMode.Create)))
                {
                    // GetStream(FileMode.Create) truncates the part, so the new text fully
                    // replaces the old XML instead of overlaying it.
                    sw.Write(docText);
                }

            }
        }



        /// <summary>
        /// Fills the out-of-deadline template at destino in place. It takes data from
        /// Datos_operador, Datos_Persona, form controls and m_listaDetalleReq. Any exception is
        /// reported and turned into m_errorInforme = true instead of propagating.
        /// </summary>
        public void mtdInformeWord(string destino) //informe fuera de plazo
        {
            // Reset so that a failure from an earlier run does not block this one.
            m_errorInforme = false;
            try
            {
                #region Variables

                string nomnombre = "";
                string operador_cod = "";
                string nom_operador = "";
                string cargo_operador = "";             

                // Datos_operador columns are read by position: 0 is the operator code compared
                // with "OS", 1 is the name, and 2 is the alternative name used for "OS"
                // signatures.
                if (Datos_operador.Rows.Count > 0) //si existe el usuario
                {
                    operador_cod = Datos_operador.Rows[0].ItemArray[0].ToString();
                    nom_operador = Datos_operador.Rows[0].ItemArray[1].ToString();
                    nomnombre = Datos_operador.Rows[0].ItemArray[2].ToString();

                    if (Globales.EstacionActual.IdDependencia.Trim() == "90" ||
                        Globales.EstacionActual.IdDependencia.Trim() == "101"||
                        Globales.EstacionActual.IdDependencia.Trim() == "102"||
                        Globales.EstacionActual.IdDependencia.Trim() == "25")
                    {
                        cargo_operador = "";
                    }
                    else
                    {
                        cargo_operador = "JEFATURA ZONAL DE " + Globales.EstacionActual.NombreDependencia.ToUpper();
                    }
                }


                DateTime fec_PTP = DateTime.Now;
                String tip_Per = "";

                // With no person row, the PTP date falls back to today and tip_Per stays empty.
                // Convert.ToDateTime parses with the current culture and throws on bad text, which
                // lands in the catch below.
                if (Datos_Persona.Rows.Count > 0) //si existe la persona
                {
                    fec_PTP = Convert.ToDateTime(Datos_Persona.Rows[0].ItemArray[0].ToString());
                    tip_Per = Datos_Persona.Rows[0].ItemArray[1].ToString();
                }

                #endregion

                // The empty post chooses a fixed central title suffix. Otherwise the title is
                // built from the year, "JZ", the configured dependency's Sigla in upper case and
                // "-PTP-3". For example, Sigla "abc" gives a title ending "JZABC-PTP-3".
                if (cargo_operador == "")   //justificación de improcedencia: Oficina Central
                {
                    mtd_cambiar_texto(destino, "#RESOLUCION_XX#", "RESOLUCIÓN");
                    mtd_cambiar_texto(destino, "#TITULO#", DateTime.Now.Year.ToString() + "-MIGRACIONES-SM-IN-COORD-PTP-3");
                }
                else
                {
                    string cod_dependencia = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
                    mtd_cambiar_texto(destino, "#RESOLUCION_XX#", "RESOLUCIÓN");
                    mtd_cambiar_texto(destino, "#TITULO#", DateTime.Now.Year.ToString() + "-MIGRACIONES-JZ" + cod_dependencia.ToUpper() + "-PTP-3");
                }

                // Gendered wording is filled only for "M" or "F". For any other value,
                // #CIUDADANO#, #CIUDA#, #ADMINISTRADO# and #PERSONA# are left in the document as
                // written.
                if (tip_Per == "M")
                {
                    mtd_cambiar_texto(destino, "#CIUDADANO#", "el ciudadano " + ctlDestinatario.Text + " ");
                    mtd_cambiar_texto(destino, "#CIUDA#", "el ciudadano " + ctlDestinatario.Text + " ");

                    mtd_cambiar_texto(destino, "#ADMINISTRADO#", "en adelante, el administrado ");

                    mtd_cambiar_texto(destino, "#PERSONA#", "la persona " + ctlDestinatario.Text);
                }
                else if (tip_Per == "F")
                {
                    mtd_cambiar_texto(destino, "#CIUDADANO#", "la ciudadana " + ctlDestinatario.Text + " ");
                    mtd_cambiar_texto(destino, "#CIUDA#", "la ciudadana " + ctlDestinatario.Text + " ");

                    mtd_cambiar_texto(destino, "#ADMINISTRADO#", "en adelante, la administrada ");

                    mtd_cambiar_texto(destino, "#PERSONA#", "la persona " + ctlDestinatario.Text);
                }

                // #FECHA# combines the configured dependency's name with today's date in words
                // from mtd_datetime_texto. #FECHA_PTP# uses the person's date.
                mtd_cambiar_texto(destino, "#NUM_RESO#", ctlNroOficio.Text);
                string nom_Lima = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
                mtd_cambiar_texto(destino, "#FECHA#", nom_Lima + ", " + mtd_datetime_texto(DateTime.Now));
                mtd_cambiar_texto(destino, "#FECHA_PTP#", mtd_datetime_texto(fec_PTP));
                mtd_cambiar_texto(destino, "#NRO_EXPEDIENTE#", m_tramiteInm.NumeroTramite);
                string lista_reqs = "";

                // Joins the names of presented requirements with commas and no spaces. For
                // example, presented A and C with B not presented give "A,C". If none were
                // presented, #REQUISITOS# is replaced with an empty string.
                foreach (ExpedienteRevisorDetalle req in m_listaDetalleReq)
                {
                    if (req.bPresentado)
                    {
                        if (lista_reqs != "")
                        {
                            lista_reqs += "," + req.NomRequisito;
                        }
                        else
                        {
                            lista_reqs = req.NomRequisito;
                        }
                    }
                }
                mtd_cambiar_texto(destino, "#REQUISITOS#", lista_reqs);

                // Signature block, two by two. The empty post gives central lines with the
                // "Coordinador" label, and a zonal post puts the post in #FIRMA1#. Operator code
                // "OS" signs with column 2 and the "DNI" label, any other code with column 1.
                if (cargo_operador == "")
                {
                	#region Texto_Documento
                	if (operador_cod == "OS") //modificacion para que ponga a nombre del DNI ,solo si es OS
                    {
                        mtd_cambiar_texto(destino, "#FIRMA_OPERADOR#", nomnombre);
                        mtd_cambiar_texto(destino, "#DATOS_FIRMA#", "DNI");
                        mtd_cambiar_texto(destino, "#FIRMA1#", "Subgerencia de Inmigración y Nacionalización");
                        mtd_cambiar_texto(destino, "#FIRMA2#", "Gerencia de Servicios Migratorios");
                        mtd_cambiar_texto(destino, "#FIRMA3#", "MIGRACIONES");
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#FIRMA_OPERADOR#", nom_operador);
                        mtd_cambiar_texto(destino, "#DATOS_FIRMA#", "Coordinador");
                        mtd_cambiar_texto(destino, "#FIRMA1#", "Subgerencia de Inmigración y Nacionalización");
                        mtd_cambiar_texto(destino, "#FIRMA2#", "Gerencia de Servicios Migratorios");
                        mtd_cambiar_texto(destino, "#FIRMA3#", "MIGRACIONES");
                    }
                    #endregion
                }
                else
                {
                    if (operador_cod == "OS") //modificacion para que ponga a nombre del DNI ,solo si es OS
                    {
                        mtd_cambiar_texto(destino, "#FIRMA_OPERADOR#", nomnombre);
                        mtd_cambiar_texto(destino, "#DATOS_FIRMA#", "DNI");
                        mtd_cambiar_texto(destino, "#FIRMA1#", cargo_operador);
                        mtd_cambiar_texto(destino, "#FIRMA2#", "MIGRACIONES");
                        // In zonal documents #FIRMA3# becomes a single space, so the placeholder
                        // text does not remain.
                        mtd_cambiar_texto(destino, "#FIRMA3#", " ");
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#FIRMA_OPERADOR#", nom_operador);
                        mtd_cambiar_texto(destino, "#DATOS_FIRMA#", "Evaluador");
                        mtd_cambiar_texto(destino, "#FIRMA1#", cargo_operador);
                        mtd_cambiar_texto(destino, "#FIRMA2#", "MIGRACIONES");
                        mtd_cambiar_texto(destino, "#FIRMA3#", " ");
                    }                    
                }
                
            }
            catch (Exception ex)
            {
                // Callers check this flag and stop before reading or opening the file.
                m_errorInforme = true;
                MessageBox.Show("Cierre los archivos de word que tenga abiertos , Error Generado :  " + ex.Message.ToString());
            }
        }


        /// <summary>
        /// Same steps as mtdInformeWord, plus #FECHA_SALIDAS#. The central-office title suffix
        /// differs here ("SM-COORD-IN" instead of "SM-IN-COORD"). The error message includes the
        /// exception text.
        /// </summary>
        public void mtdInformeWord_FueraPais(string destino) //informe fuera de pais
        {
            // Same reset as in mtdInformeWord, so each out-of-country fill starts without an
            // error.
            m_errorInforme = false;
            try
            {
                #region Variables
                string nomnombre = "";
                string operador_cod = "";
                string nom_operador = "";
                string cargo_operador = "";
                

                if (Datos_operador.Rows.Count > 0) //si existe el usuario
                {
                    operador_cod = Datos_operador.Rows[0].ItemArray[0].ToString();
                    nom_operador = Datos_operador.Rows[0].ItemArray[1].ToString();
                    nomnombre = Datos_operador.Rows[0].ItemArray[2].ToString();

                    if (Globales.EstacionActual.IdDependencia.Trim() == "90" ||
                        Globales.EstacionActual.IdDependencia.Trim() == "101"||
                        Globales.EstacionActual.IdDependencia.Trim() == "102"||
                        Globales.EstacionActual.IdDependencia.Trim() == "25")
                    {
                        cargo_operador = "";
                    }
                    else
                    {
                        cargo_operador = "JEFATURA ZONAL DE " + Globales.EstacionActual.NombreDependencia.ToUpper();
                    }
                }

                DateTime fec_PTP = DateTime.Now;
                DateTime fec_salidas = DateTime.Now;
                String tip_Per = "";

                if (Datos_Persona.Rows.Count > 0) //si existe la persona
                {
                    fec_PTP = Convert.ToDateTime(Datos_Persona.Rows[0].ItemArray[0].ToString());
                    tip_Per = Datos_Persona.Rows[0].ItemArray[1].ToString();
                    // Column 5 of the person row supplies the departure date for #FECHA_SALIDAS#.
                    // With no row it stays at today.
                    fec_salidas = Convert.ToDateTime(Datos_Persona.Rows[0].ItemArray[5].ToString());
                }

                #endregion

                // Same central versus zonal title choice as in mtdInformeWord, with its own
                // central suffix.
                if (cargo_operador == "")   //justificación de improcedencia: Oficina Central
                {
                    mtd_cambiar_texto(destino, "#RESOLUCION_XX#", "RESOLUCIÓN");
                    mtd_cambiar_texto(destino, "#TITULO#", DateTime.Now.Year.ToString() + "-MIGRACIONES-SM-COORD-IN-PTP-3");
                }
                else
                {
                    string cod_dependencia = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
                    mtd_cambiar_texto(destino, "#RESOLUCION_XX#", "RESOLUCIÓN");
                    mtd_cambiar_texto(destino, "#TITULO#", DateTime.Now.Year.ToString() + "-MIGRACIONES-JZ" + cod_dependencia.ToUpper() + "-PTP-3");
                }

                if (tip_Per == "M")
                {
                    mtd_cambiar_texto(destino, "#CIUDADANO#", "el ciudadano " + ctlDestinatario.Text + " ");
                    mtd_cambiar_texto(destino, "#CIUDA#", "el ciudadano " + ctlDestinatario.Text + " ");

                    mtd_cambiar_texto(destino, "#ADMINISTRADO#", "en adelante, el administrado ");

                    mtd_cambiar_texto(destino, "#PERSONA#", "la persona " + ctlDestinatario.Text);
                }
                else if (tip_Per == "F")
                {
                    mtd_cambiar_texto(destino, "#CIUDADANO#", "la ciudadana " + ctlDestinatario.Text + " ");
                    mtd_cambiar_texto(destino, "#CIUDA#", "la ciudadana " + ctlDestinatario.Text + " ");

                    mtd_cambiar_texto(destino, "#ADMINISTRADO#", "en adelante, la administrada ");

                    mtd_cambiar_texto(destino, "#PERSONA#", "la persona " + ctlDestinatario.Text);
                }

                mtd_cambiar_texto(destino, "#NUM_RESO#", ctlNroOficio.Text);
                string nom_Lima = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
                mtd_cambiar_texto(destino, "#FECHA#", nom_Lima + ", " + mtd_datetime_texto(DateTime.Now));
                mtd_cambiar_texto(destino, "#FECHA_PTP#", mtd_datetime_texto(fec_PTP));

                // The one placeholder found only in the out-of-country template path.
                mtd_cambiar_texto(destino, "#FECHA_SALIDAS#", mtd_datetime_texto(fec_salidas));//FECHA_SALIDAS

                mtd_cambiar_texto(destino, "#NRO_EXPEDIENTE#", m_tramiteInm.NumeroTramite);
                string lista_reqs = "";

                foreach (ExpedienteRevisorDetalle req in m_listaDetalleReq)
                {
                    if (req.bPresentado)
                    {
                        if (lista_reqs != "")
                        {
                            lista_reqs += "," + req.NomRequisito;
                        }
                        else
                        {
                            lista_reqs = req.NomRequisito;
                        }
                    }
                }
                mtd_cambiar_texto(destino, "#REQUISITOS#", lista_reqs);

                // The signature block follows the same two-by-two choice of post and "OS" code as
                // mtdInformeWord.
                if (cargo_operador == "")
                {
                	#region Texto_Documento
                    //modificacion para que ponga a nombre del DNI ,solo si es OS
                    if (operador_cod == "OS") 
                    {
                        mtd_cambiar_texto(destino, "#FIRMA_OPERADOR#", nomnombre);
                        mtd_cambiar_texto(destino, "#DATOS_FIRMA#", "DNI");
                        mtd_cambiar_texto(destino, "#FIRMA1#", "Subgerencia de Inmigración y Nacionalización");
                        mtd_cambiar_texto(destino, "#FIRMA2#", "Gerencia de Servicios Migratorios");
                        mtd_cambiar_texto(destino, "#FIRMA3#", "MIGRACIONES");
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#FIRMA_OPERADOR#", nom_operador);
                        mtd_cambiar_texto(destino, "#DATOS_FIRMA#", "Coordinador");
                        mtd_cambiar_texto(destino, "#FIRMA1#", "Subgerencia de Inmigración y Nacionalización");
                        mtd_cambiar_texto(destino, "#FIRMA2#", "Gerencia de Servicios Migratorios");
                        mtd_cambiar_texto(destino, "#FIRMA3#", "MIGRACIONES");
                    }
                    #endregion
                }
                else
                {
                    if (operador_cod == "OS") //modificacion para que ponga a nombre del DNI ,solo si es OS
                    {
                        mtd_cambiar_texto(destino, "#FIRMA_OPERADOR#", nomnombre);
                        mtd_cambiar_texto(destino, "#DATOS_FIRMA#", "DNI");
                        mtd_cambiar_texto(destino, "#FIRMA1#", cargo_operador);
                        mtd_cambiar_texto(destino, "#FIRMA2#", "MIGRACIONES");
                        mtd_cambiar_texto(destino, "#FIRMA3#", " ");
                    }
                    else
                    {
                        mtd_cambiar_texto(destino, "#FIRMA_OPERADOR#", nom_operador);
                        mtd_cambiar_texto(destino, "#DATOS_FIRMA#", "Evaluador");
                        mtd_cambiar_texto(destino, "#FIRMA1#", cargo_operador);
                        mtd_cambiar_texto(destino, "#FIRMA2#", "MIGRACIONES");
                        mtd_cambiar_texto(destino, "#FIRMA3#", " ");
                    }                    
                }
            }
            catch (Exception ex)
            {
                m_errorInforme = true;
                MessageBox.Show("Cierre los archivos de word que tenga abiertos , Error Generado :  " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Writes a date as day, month name and year, with no leading zero on the day. For day 5 of
        /// month 9 the text is "5 de setiembre de " followed by the four-digit year.
        /// </summary>
        public string mtd_datetime_texto(DateTime fecha)
        {
            int entero_mes = fecha.Month;
            string fecha_texto = "";
            String strMes = "";
            switch (entero_mes)
            {
                case 1: strMes = "enero"; break;
                case 2: strMes = "febrero"; break;
                case 3: strMes = "marzo"; break;
                case 4: strMes = "abril"; break;
                case 5: strMes = "mayo"; break;
                case 6: strMes = "junio"; break;
                case 7: strMes = "julio"; break;
                case 8: strMes = "agosto"; break;
                case 9: strMes = "setiembre"; break;
                case 10: strMes = "octubre"; break;
                case 11: strMes = "noviembre"; break;
                case 12: strMes = "diciembre"; break;
                // DateTime.Month is always 1 to 12, so this branch is never taken.
                default: strMes = ""; break;
            }
            // The integers are concatenated with the current culture's default formatting.
            fecha_texto = fecha.Day + " de " + strMes + " de " + fecha.Year;
            return fecha_texto;
        }

        #region declaracion de procedimientos

        /// <summary>
        /// Out-of-deadline path: writes the template from PlantillaResolucionFueraPlazo to disk,
        /// fills it with mtdInformeWord, stores the bytes and opens the file.
        /// </summary>
        public void generar_informeFueraPlazo()
        {
            string strDc = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string temporal = strDc + "\\" + "TSIM";
            // The path is the Personal special folder, then "TSIM", then the procedure number,
            // "-", the current year and ".docx". For example, procedure "AB0001" gives
            // TSIM\AB0001-<year>.docx, so each procedure gets one file per year.
            string FileName = temporal + "\\" + m_tramiteInm.NumeroTramite + "-" + DateTime.Now.Year.ToString() + ".docx";

            if (!Directory.Exists(temporal))
            {
                Directory.CreateDirectory(temporal);
            }

            // An existing file is never overwritten. The user is told and the method returns
            // without filling, so the file must be removed before regenerating in the same year.
            if (!File.Exists(FileName))
            {
                try
                {
                    File.WriteAllBytes(FileName, Globales.ServicioRemoto.PlantillaResolucionFueraPlazo());
                }
                catch (Exception)
                {
                    MessageBox.Show("Comuniquese con TICE");
                }

            }
            else
            {
                // Returning here skips mtdInformeWord, so m_errorInforme is not reset by this
                // call.
                MessageBox.Show("Ya Existe el Documento en la Carpeta TSIM");
                return;
            }

            // If the template write above failed, only a message was shown and the fill still runs
            // against this path.
            this.mtdInformeWord(FileName);
            if (m_errorInforme) return;

            // The bytes are read only after every replacement has been saved, so Imagen_Informe
            // holds the filled document.
            Imagen_Informe = File.ReadAllBytes(FileName);

            // Process.Start is given the file path so the document opens for the user. Nothing
            // here waits for it.
            Process.Start(FileName);

        }



        /// <summary>
        /// Out-of-country path: the same steps as generar_informeFueraPlazo, using
        /// PlantillaResolucionSalieronPais and mtdInformeWord_FueraPais.
        /// </summary>
        public void generar_informeFueraPais()
        {
            string strDc = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string temporal = strDc + "\\" + "TSIM";
            string FileName = temporal + "\\" + m_tramiteInm.NumeroTramite + "-" + DateTime.Now.Year.ToString() + ".docx";

            if (!Directory.Exists(temporal))
            {
                Directory.CreateDirectory(temporal);
            }

            if (!File.Exists(FileName))
            {
                try
                {
                    // The template bytes come from the remote service. A failure here only shows a
                    // message.
                    File.WriteAllBytes(FileName, Globales.ServicioRemoto.PlantillaResolucionSalieronPais());
                }
                catch (Exception)
                {
                    MessageBox.Show("Comuniquese con TICE");
                }

            }
            else
            {
                MessageBox.Show("Ya Existe el Documento en la Carpeta TSIM");
                return;
            }

            this.mtdInformeWord_FueraPais(FileName);
            // When the fill failed, Imagen_Informe keeps its previous content and the file is not
            // opened.
            if (m_errorInforme) return;
            Imagen_Informe = File.ReadAllBytes(FileName);

            Process.Start(FileName);

        }

        /// <summary>
        /// Enables cmdSustento only when all four conditions hold. The parameter
        /// "DEP_ENVIA_DOC_BUZON_" plus the procedure's dependency must be "1", and the procedure
        /// type must be 58. The procedure must be registered on or after the date part of the
        /// matching "FECH_ENVIA_DOC_BUZON_" parameter, and a document of kind 2 must exist for the
        /// procedure. It never disables the button.
        /// </summary>
        private void habilitarSustento()
        {
            string Autoriza_Sini = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim());

            DateTime Fecha_Autoriza = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim()));
            DocOficialRGImprAban Resolucion = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);

            // Fecha_Autoriza.Date drops any time of day, so a procedure registered at any hour on
            // the authorising date still qualifies.
            if ((Autoriza_Sini == "1") && (m_tramiteInm.IdTipoTramite == 58) && (m_tramiteInm.FechaHora >= Fecha_Autoriza.Date) && (Resolucion != null))
            {
                cmdSustento.Enabled = true;
            }
        }

        /// <summary>
        /// Runs only on checking. Unchecking, including the programmatic unchecks below, re-enters
        /// this handler with Checked false and does nothing.
        /// </summary>
        private void chk_res_fueraPais_CheckedChanged(object sender, EventArgs e)
        {
                if (chk_res_fueraPais.Checked)
                {
                    ctlObservaciones.Text = "";

                    System.Data.DataTable dt_validacionFueraPais = Globales.ServicioRemoto.ValidacionFueraPais(m_tramiteInm.NumeroTramite);
                    
                    if (dt_validacionFueraPais.Rows.Count > 0)
                    {
                        // Column 1 of the validation row is parsed as an integer and compared
                        // against 24. Values below 24 undo the selection. A non-numeric value
                        // makes Convert.ToInt32 throw.
                        if (Convert.ToInt32(dt_validacionFueraPais.Rows[0].ItemArray[1].ToString()) < 24)
                        {
                            MessageBox.Show("La persona relacionada al Trámite se encuentra Fuera del Pais , pero tiene que pasar 1 dia para proceder con el registro del Resolucion.");
                            chk_res_fueraPais.Checked = false;
                            return;
                        }

                        // Column 0 equal to "E" means the person is treated as inside the country,
                        // so the box is unchecked.
                        if (dt_validacionFueraPais.Rows[0].ItemArray[0].ToString() == "E")
                        {
                            MessageBox.Show("La persona relacionada al Trámite se encuentra dentro del País");
                            chk_res_fueraPais.Checked = false;
                            return;
                        }
                        else
                        {
                            // When the row passes both checks, observations get the fixed
                            // out-of-country text if Requisitos() returns true, otherwise a single
                            // space. With no validation row the box stays checked and observations
                            // stay empty.
                            if (Requisitos() )
                            {
                                ctlObservaciones.Text = "RESOLUCIÓN FUERA DEL PAÍS.";
                            }
                            else 
                            {
                                ctlObservaciones.Text = " "; 
                            }
                            
                        }
                    }
                }
        }

        #endregion

        #region EtapaActual

        /// <summary>
        /// Same stage choice as cargar_etapa_actual, but it takes the number from
        /// ctlNroTramite.Text and keeps the list in the m_listaEtapaTramite field. It also writes
        /// etapaActual rather than etapa_actual and returns the result.
        /// </summary>
        private EtapaTramiteInm EtapaActual()
        {
            EtapaTramiteInm etapaTramite_result;
            try
            {
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(ctlNroTramite.Text);
                // With an empty list, etapaActual keeps whatever it held before and that value is
                // returned.
                if(m_listaEtapaTramite.Count > 0)
                {
                    foreach(EtapaTramiteInm _etapa in m_listaEtapaTramite)
                    {
                        if(_etapa.Estado == "I")
                        {
                            etapaActual=_etapa;
                            break;
                        }
                        else
                        {
                            etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                        }
                    }
                }
                etapaTramite_result = etapaActual;
            }
            catch (Exception ex)
            {
                #region procesar error
                // The error goes to SimException.LanzarError. If that call returns, the method
                // yields null.
                SimException.LanzarError(ex);
                etapaTramite_result = null;
                #endregion
            }

            
            return etapaTramite_result;
        }

        #endregion

    }
}
