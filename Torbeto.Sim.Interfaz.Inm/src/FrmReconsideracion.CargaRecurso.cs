/*
 * Fills the reconsideration form from the single administrative appeal record of the current
 * tramite, and sets which of its controls are enabled. It does this by asking the remote service
 * for the documents attached to that appeal, under status codes read as text from
 * Globales.ParametroMaestro. mtd_cargar_recurso_reconsideracion is a chain of early exits: an
 * out-of-time notice ends it first, then a notice to correct, then a missing or undated report.
 * Only a dated report whose IdDocOficial is not the empty string moves on to the resolution. The
 * resolution is then sought as fundado, infundado, improcedente and desestimado, in that order,
 * and the first kind found is the one shown. Each document found gets a display number built from
 * its NumeroDoc, its Ano and a suffix chosen from its IdDependencia and the tramite type, and its
 * image is kept in an Imagen_* field for the view buttons.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Formulario de Recurso de Reconsideración
    /// </summary>
    public partial class FrmReconsideracion : Form
    {
        /// <summary>
        /// Entry point that rebuilds the whole form state from the server. Every document lookup
        /// below uses the IdRecursoAdm of the record loaded here. Each stage sets the labels,
        /// images and button states it owns and then either returns or falls through to the next
        /// stage.
        /// </summary>
        public void mtd_cargar_recurso_reconsideracion()
        {
            // The form continues only when exactly one appeal of type id_tipo_reconsideracion
            // exists for the tramite number. Zero records, and also two or more, both end in the
            // "No presenta recurso" message at the bottom.
            List<RecursoAdm> lst_recurso_inicial = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(var_tramite.NumeroTramite, id_tipo_reconsideracion);
            if (lst_recurso_inicial.Count == 1)
            {
                // Runs before recurso_reconsideracion is replaced, so anything it reads from that
                // field still sees the previously loaded record.
                mtd_actualizar_dependencia();
                // The record is stored in a field because mtd_cargar_datos_recurso and the
                // desestimado stage further down both read it from there.
                this.recurso_reconsideracion = lst_recurso_inicial[0];
                this.mtd_cargar_list();

                // Loads the appellant's data from var_persona. The asunto text built later
                // concatenates the txtNombreIm, txtPaternoIm and txtMaternoIm boxes as they stand
                // at that point.
                this.car_datos_persona(
                    var_persona
                    );
                this.mtd_doc_impugnar();
                // The list of documents found is replaced at each lookup, so at any moment it
                // describes only the most recent status queried.
                this.mtd_cargar_datos_recurso(this.recurso_reconsideracion);
                //VALIDAR SI EL RECURSO ES DE ESTADO DE CDN,CNR O CNI
                List<DocumentoRecurso> lstDocumentosRecurso = new List<DocumentoRecurso>();
                // cdn_plazo holds the status code for the notice stages and eval_x_recurso holds
                // the code for the report and resolution stages. Both are parsed from master
                // parameters, so Int32.Parse throws FormatException if a parameter is not an
                // integer.
                int cdn_plazo = 0, eval_x_recurso = 0;
                // All five images are cleared before any lookup, so an image from an earlier load
                // never survives into this one. A view button only ever shows a document found in
                // this call.
                Imagen_Cedula_Fuera_Plazo = null;
                Imagen_Cedula_Subsanar = null;
                Imagen_Cedula_Resolucion = null;
                Imagen_Informe = null;
                Imagen_Resolucion = null;

                //VALIDAR SI EL RECURSO ES FUERA DE PLAZO
                cdn_plazo = Int32.Parse(Globales.ParametroMaestro["CDN_PLAZ_RECONS"]);
                // A single document under the out-of-time status means the appeal was closed at
                // this stage. Any other count, including duplicates, is treated as not closed and
                // the method moves on.
                lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, cdn_plazo);

                if (lstDocumentosRecurso.Count == 1)
                {
                    this.btnNotificacion.Enabled = true;
                    // The notice image is kept for btnNotificacion. The return below leaves the
                    // report and resolution sections exactly as the two lock calls set them, with
                    // no report or resolution data loaded.
                    this.Imagen_Cedula_Fuera_Plazo = lstDocumentosRecurso[0].ImagenDocumento;

                    Imagen_Cedula_Subsanar = null;
                    mtd_bloquearInforme(false);
                    mtd_bloquearResolucion(false);
                    this.btnNotificacion.Enabled = true;
                    this.btnNotificacion.Text = "Ver Notificac.";
                    this.lblError.Text = "Recurso resuelto como fuera de plazo.";
                    return;
                }
                else
                {
                    // Not reached when the notice exists, because that branch returns. This keeps
                    // the field empty for the next stage.
                    Imagen_Cedula_Fuera_Plazo = null;
                }

                //VALIDAR SI EL RECURSO ESTA PARA SUBSANAR
                cdn_plazo = Int32.Parse(Globales.ParametroMaestro["CDN_SUBS_RECONS"]);
                // Same pattern with the correction status. A single match shows that notice and
                // stops, so a record that has both notices displays the out-of-time one, which is
                // checked first.
                lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, cdn_plazo);

                if (lstDocumentosRecurso.Count == 1)
                {
                    mtd_bloquearInforme(false);
                    mtd_bloquearResolucion(false);
                    Imagen_Cedula_Subsanar = lstDocumentosRecurso[0].ImagenDocumento;
                    this.btnNotificacion.Enabled = true;
                    this.btnNotificacion.Text = "Ver Notificac.";
                    this.lblError.Text = "Recurso a subsanar.";
                    return;
                }
                else
                {
                    // Both notice images are cleared again here, so neither view button can open a
                    // notice for an appeal that reached the report stage.
                    Imagen_Cedula_Subsanar = null;
                    Imagen_Cedula_Fuera_Plazo = null;
                    // Only an admitted appeal gets both sections locked with true and the neutral
                    // label. For a record not admitted, the label keeps whatever text it had and
                    // neither lock helper is called here.
                    if (this.recurso_reconsideracion.Admitido == true)
                    {
                        mtd_bloquearInforme(true);
                        mtd_bloquearResolucion(true);
                        this.lblError.Text = "Recurso de reconsideración.";
                    }
                }

                // From here on, lstDocumentosRecurso holds the report document. Later in the method it
                // is overwritten with each resolution lookup in turn.
                eval_x_recurso = Int32.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]);
                // The report lookup runs whether or not the appeal is admitted. Finding the report
                // overrides the lock states set just above.
                lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, eval_x_recurso);

                // dependencia is the code inserted into every document number below. For example,
                // tipoTramite 57 gives "PRR", 58 gives "CCM" and 56 gives "PRP". Any other type
                // gives an empty code, and numbers then contain back-to-back separators.
                string dependencia = "";
                switch (this.tipoTramite)
                {
                    case 57:
                        dependencia = "PRR";
                        break;
                    case 58:
                        dependencia = "CCM";
                        break;
                    case 56:
                        dependencia = "PRP";
                        break;
                    default:
                        dependencia = "";
                        break;
                }
                //LECTURA INFORME DE RECURSO DE RECONSIDERACION
                string  correlativodoc = "", iddependencia = "", sufijo4 = "";

                // sufijo4 is the suffix for the regional dependencies listed in the switch. Codes
                // "112", "26" and "27" share the JZ17CALLAO form. The numeric and letter codes for
                // the other regions are paired so that either spelling yields the same suffix. An
                // unlisted code leaves sufijo4 empty.
                if (lstDocumentosRecurso.Count == 1)
                {
                    iddependencia = lstDocumentosRecurso[0].IdDependencia.Trim();
                    // Example with tipoTramite 57 and IdDependencia "40": dependencia is "PRR", so
                    // sufijo4 becomes "PRR-JZ8PUC/MIGRACIONES". With "26", it becomes
                    // "MIGRACIONES-DIROP-JZ17CALLAO-PRR".
                    switch (iddependencia)
                    {
                        case "112":
                            sufijo4 = "MIGRACIONES-DIROP-JZ17CALLAO-" + dependencia; break;
                        case "26":
                            sufijo4 = "MIGRACIONES-DIROP-JZ17CALLAO-" + dependencia; break;
                        case "27":
                            sufijo4 = "MIGRACIONES-DIROP-JZ17CALLAO-" + dependencia; break;
                        case "15":
                            sufijo4 = dependencia + "-JZ3CHY/MIGRACIONES"; break;
                        case "MCC":
                            sufijo4 = dependencia + "-JZ3CHY/MIGRACIONES"; break;
                        case "62":
                            sufijo4 = dependencia + "-JZ14ILO/MIGRACIONES"; break;
                        case "ILO":
                            sufijo4 = dependencia + "-JZ14ILO/MIGRACIONES"; break;
                        case "40":
                            sufijo4 = dependencia + "-JZ8PUC/MIGRACIONES"; break;
                        case "MCH":
                            sufijo4 = dependencia + "-JZ8PUC/MIGRACIONES"; break;
                        case "20":
                            sufijo4 = dependencia + "-JZ4TRU/MIGRACIONES"; break;
                        case "MCT":
                            sufijo4 = dependencia + "-JZ4TRU/MIGRACIONES"; break;
                        default:
                            break;
                    }
                }
                if (lstDocumentosRecurso.Count == 1)
                {
                    // When the switch matched nothing, the suffix is built here instead. "25" and
                    // "06" have fixed forms. Any other code asks the remote service for that
                    // dependency and inserts its PrefijoTramite after "JZ", which costs one extra
                    // server call.
                    if (sufijo4 == "")
                    {
                        if (lstDocumentosRecurso[0].IdDependencia.Trim() == "25")
                        {
                            correlativodoc = lstDocumentosRecurso[0].Ano + "-" + dependencia + "-JZ16LIM/MIGRACIONES";
                        }
                        else if (lstDocumentosRecurso[0].IdDependencia.Trim() == "06")
                        {
                            correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + dependencia;
                        }
                        else
                        {
                            correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ" + Globales.ServicioRemoto.DependenciaLeer(lstDocumentosRecurso[0].IdDependencia).PrefijoTramite + "-" + dependencia;
                        }
                    }
                    else
                    {
                        // Example: report Ano A with IdDependencia "40" and tipoTramite 57 gives
                        // correlativodoc "A-PRR-JZ8PUC/MIGRACIONES".
                        correlativodoc = lstDocumentosRecurso[0].Ano + "-" + sufijo4;
                    }
                    // A NumeroDoc of 0 is shown as blank, so the box starts with "-". For example,
                    // NumeroDoc 15 with the correlativo above gives "15-A-PRR-JZ8PUC/MIGRACIONES",
                    // while NumeroDoc 0 gives "-A-PRR-JZ8PUC/MIGRACIONES".
                    this.txtNroInforme.Text = (lstDocumentosRecurso[0].NumeroDoc != 0 ? lstDocumentosRecurso[0].NumeroDoc.ToString() : "") + "-" + correlativodoc;
                    this.txtNumeroTramite_Informe.Text = this.txtNroTramite.Text;
                    // FechaEmision is nullable; a null date leaves the box empty, and that empty
                    // text is tested below. A present date is formatted with ToShortDateString, so
                    // its layout follows the current culture.
                    this.txtFechaEmisionInforme.Text = lstDocumentosRecurso[0].FechaEmision != null ? ((DateTime)(lstDocumentosRecurso[0].FechaEmision)).ToShortDateString() : "";
                    this.txtOperador.Text = lstDocumentosRecurso[0].Emisor;
                    this.txtDestinatario.Text = lstDocumentosRecurso[0].Destinatario;

                    // The report image is stored for btnVisualizar_Informe. The report section is
                    // then unlocked and the resolution section locked by default; the date test
                    // below can reverse the resolution lock.
                    this.Imagen_Informe = lstDocumentosRecurso[0].ImagenDocumento;
                    this.txtasunto.Text = "RECURSO DE RECONSIDERACION PRESENTADO POR EL CIUDADANO " + this.txtNombreIm.Text + " " + this.txtPaternoIm.Text + " " + this.txtMaternoIm.Text;
                    this.mtd_bloquearInforme(false);
                    this.btnVisualizar_Informe.Enabled = true;
                    this.mtd_bloquearResolucion(true);
                    // An empty date box means the report has no emission date. Its generate and
                    // project buttons are enabled, the resolution section gets false, and the
                    // method stops before any resolution lookup.
                    if (this.txtFechaEmisionInforme.Text == "")
                    {
                        this.btnGenerar_Informe.Enabled = true;
                        this.btnProyectar_Informe.Enabled = true;
                        this.mtd_bloquearResolucion(false);
                        return;
                    }
                }
                else
                {
                    // No single report was found: the report boxes are cleared, generate and view
                    // are disabled, and the method ends. The resolution is therefore never looked
                    // up for an appeal without its report.
                    this.txtNroInforme.Text = "";
                    this.txtNumeroTramite_Informe.Text = this.txtNroTramite.Text;
                    this.txtFechaEmisionInforme.Text = "";
                    this.txtOperador.Text = "";
                    this.txtDestinatario.Text = "";
                    mtd_bloquearInforme(true);
                    this.btnGenerar_Informe.Enabled = false;
                    this.btnVisualizar_Informe.Enabled = false;
                    this.mtd_bloquearResolucion(false);
                    return;
                }
                // The resolution stages are only reached when the report is linked to an official
                // document. lstDocumentosRecurso[0] here is still the report, because the resolution
                // lookup happens inside this block.
                if (lstDocumentosRecurso[0].IdDocOficial != "")

                {
                    // The fundado resolution is tried first. When it is missing, the else branch
                    // at the end of this block tries infundado, then improcedente, then
                    // desestimado, each nested in the else of the one before.
                    eval_x_recurso = Int32.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]);
                    lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, eval_x_recurso);

                    //LECTURA DE RESOLUCIÓN DE RECURSO DE RECONSIDERACION --  FUNDADO
                    if (lstDocumentosRecurso.Count == 1)
                    {
                        correlativodoc = "";
                        // The resolution number is rebuilt from the resolution document's own
                        // IdDependencia for the Callao, "25" and "06" codes. The regional test
                        // further in reads the form's dependencia_resolver field instead, and
                        // reuses sufijo4 from the report.
                        if (lstDocumentosRecurso[0].IdDependencia.Trim() == "27" || lstDocumentosRecurso[0].IdDependencia.Trim() == "112" || lstDocumentosRecurso[0].IdDependencia.Trim() == "26")
                        {
                            correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + dependencia;
                        }
                        else
                        {
                            if (lstDocumentosRecurso[0].IdDependencia.Trim() == "25")
                            {
                                correlativodoc = lstDocumentosRecurso[0].Ano + "-" + dependencia + "-JZ16LIM/MIGRACIONES";
                            }
                            else
                            {
                                if (lstDocumentosRecurso[0].IdDependencia.Trim() == "06")
                                {
                                    correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + dependencia;
                                }
                                else
                                {
                                    // When dependencia_resolver matches a regional code but the
                                    // report matched none in the switch, sufijo4 is empty and the
                                    // number becomes just Ano followed by "-".
                                    if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || dependencia_resolver.IdDependencia.Trim() == "40"
                                        || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                                    {
                                        correlativodoc = lstDocumentosRecurso[0].Ano + "-" + sufijo4;
                                    }
                                    else
                                    {
                                        correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ" + Globales.ServicioRemoto.DependenciaLeer(lstDocumentosRecurso[0].IdDependencia).PrefijoTramite + "-" + dependencia;
                                    }
                                }
                            }
                        }

                        // Unlike the report, NumeroDoc is concatenated without a zero check, so
                        // NumeroDoc 0 is shown as "0-" followed by the correlativo.
                        this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                        this.txtNroResolucion.Text = lstDocumentosRecurso[0].NumeroDoc + "-" + correlativodoc;
                        this.mtbFechaResolucion.Text = lstDocumentosRecurso[0].FechaEmision != null ? ((DateTime)(lstDocumentosRecurso[0].FechaEmision)).ToShortDateString() : "";
                        this.rdb_Fundado.Checked = true;

                        // The resolution image is kept for btn_visualizar_resolucion. The section
                        // is unlocked before the official-document test decides which further
                        // buttons apply.
                        this.Imagen_Resolucion = lstDocumentosRecurso[0].ImagenDocumento;

                        this.mtd_bloquearResolucion(false);
                        this.btn_visualizar_resolucion.Enabled = true;
                        // With no official document linked, every outcome option and the project,
                        // approve and notice buttons are enabled, so the outcome can still be
                        // changed.
                        if (lstDocumentosRecurso[0].IdDocOficial == null)
                        {
                            this.rdb_Fundado.Enabled = true;
                            this.rdb_infundado.Enabled = true;
                            this.rdb_improcedente.Enabled = true;
                            this.rdbdesistimado.Enabled = true;
                            this.btnProyectar_Resolucion.Enabled = true;
                            this.btnAprobar_Resolucion.Enabled = true;
                            this.btnCedulaResolucion.Enabled = true;
                        }
                        else
                        {
                            // The number is rebuilt with the same rules as above and rewritten to
                            // txtNroResolucion, so the linked case ends up with the same text.
                            correlativodoc = "";
                            if (lstDocumentosRecurso[0].IdDependencia.Trim() == "27" || lstDocumentosRecurso[0].IdDependencia.Trim() == "112" || lstDocumentosRecurso[0].IdDependencia.Trim() == "26")
                            {
                                correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + dependencia;
                            }
                            else
                            {
                                if (lstDocumentosRecurso[0].IdDependencia.Trim() == "25")
                                {
                                    correlativodoc = lstDocumentosRecurso[0].Ano + "-" + dependencia + "-JZ16LIM/MIGRACIONES";
                                }
                                else
                                {
                                    if (lstDocumentosRecurso[0].IdDependencia.Trim() == "06")
                                    {
                                        correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + dependencia;
                                    }
                                    else
                                    {
                                        if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || dependencia_resolver.IdDependencia.Trim() == "40"
                                            || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                                        {
                                            correlativodoc = lstDocumentosRecurso[0].Ano + "-" + sufijo4;
                                        }
                                        else
                                        {
                                            correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ" + Globales.ServicioRemoto.DependenciaLeer(lstDocumentosRecurso[0].IdDependencia).PrefijoTramite + "-" + dependencia;
                                        }
                                    }
                                }
                            }
                            this.txtNroResolucion.Text = lstDocumentosRecurso[0].NumeroDoc + "-" + correlativodoc;
                            this.mtd_bloquearResolucion(false);
                            this.btn_visualizar_resolucion.Enabled = true;
                            // A signed resolution has a notice lookup under the fundado notice
                            // status. One notice disables approval, enables the notice button,
                            // relabels both view buttons and stores the notice image. No notice
                            // re-enables approval. Two or more notices change neither button.
                            if (lstDocumentosRecurso[0].Firmado)
                            {
                                eval_x_recurso = Int32.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]);
                                lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, eval_x_recurso);
                                if (lstDocumentosRecurso.Count == 1)
                                {
                                    this.btnAprobar_Resolucion.Enabled = false;
                                    this.btnCedulaResolucion.Enabled = true;
                                    this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                    this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                    this.Imagen_Cedula_Resolucion = lstDocumentosRecurso[0].ImagenDocumento;
                                }
                                if (lstDocumentosRecurso.Count == 0)
                                {
                                    this.btnAprobar_Resolucion.Enabled = true;
                                }
                            }
                            else
                            {
                                // Unsigned resolution: approval stays available and the
                                // enable-reconsideration button is hidden. The tramite-type checks
                                // below can make it visible again.
                                this.mtd_bloquearResolucion(false);
                                this.btnAprobar_Resolucion.Enabled = true;
                                this.btnHabilitar_Reconsid.Visible = false;
                            }
                        }
                        // The cutoff is parsed from a fixed string. The two checks below apply
                        // only to tramites whose FechaHora date falls on or after it.
                        DateTime fecharecurso = Convert.ToDateTime("09/07/2021");
                        // Type 58 with EstadoActual "A": the button depends on a separate H_R
                        // lookup. var_tramite_inm must be a Tramite, or the cast throws
                        // InvalidCastException.
                        if (((Tramite)this.var_tramite_inm).IdTipoTramite == 58 && ((Tramite)this.var_tramite_inm).FechaHora.Date >= fecharecurso && var_tramite_inm.EstadoActual == "A")
                        {
                            List<DocumentoRecurso> lstPeru_H_R = new List<DocumentoRecurso>();
                            int cdn_fund_h_r = 0, estado_h_r = 0;
                            cdn_fund_h_r = Int32.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]);
                            estado_h_r = 1;
                            lstPeru_H_R = Globales.ServicioRemoto.DocumentoRecursoListarPorRecurso_H_R(((Tramite)this.var_tramite_inm).NumeroTramite, id_tipo_reconsideracion, cdn_fund_h_r, estado_h_r);
                            // The button is shown only when that lookup returns exactly one
                            // document and its IdDocumentoRecurso_H_R equals 1. Zero results,
                            // several results or any other value hide it.
                            if (lstPeru_H_R.Count == 1)
                            {
                                if (lstPeru_H_R[0].IdDocumentoRecurso_H_R == 1)
                                {
                                    this.btnHabilitar_Reconsid.Visible = true;
                                }
                                else
                                {
                                    this.btnHabilitar_Reconsid.Visible = false;
                                }
                            }
                            else
                            {
                                this.btnHabilitar_Reconsid.Visible = false;
                            }
                        }
                        // Type 57 with EstadoActual "P": the button is shown when either test
                        // below succeeds, and hidden otherwise.
                        if (((Tramite)this.var_tramite_inm).IdTipoTramite == 57 && ((Tramite)this.var_tramite_inm).FechaHora.Date >= fecharecurso && var_tramite_inm.EstadoActual == "P")
                        {
                            int id_recurso = 0;
                            // The appeal is read again and its first record is taken. If this
                            // lookup returns an empty list, the [0] index throws
                            // ArgumentOutOfRangeException.
                            id_recurso = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(((Tramite)this.var_tramite_inm).NumeroTramite, id_tipo_reconsideracion)[0].IdRecursoAdm;
                            List<DocumentoRecurso> lstPeru_ = new List<DocumentoRecurso>();
                            lstPeru_ = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(id_recurso, Int32.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]));
                            List<DocumentoRecurso> lstPeru_H_R = new List<DocumentoRecurso>();
                            lstPeru_H_R = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(id_recurso, Int32.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]));
                            // existe is true when at least one document is listed under the
                            // fundado resolution status for that appeal.
                            bool existe = false;
                            if (((Tramite)this.var_tramite_inm).IdTipoTramite == 57 && ((Tramite)this.var_tramite_inm).FechaHora.Date >= fecharecurso && var_tramite_inm.EstadoActual == "P")
                            {
                                existe = (lstPeru_H_R.Count > 0) ? true : false;
                            }
                            // existe_ needs both kinds of inactive official documents on the
                            // tramite, the "CDN" list and the "RSI" list. One list alone leaves it
                            // false.
                            bool existe_ = false;
                            List<DocumentoOficial> docEmitidas = new List<DocumentoOficial>();
                            docEmitidas = Globales.ServicioRemoto.DocumentoOficialInactivoLeerListaPorTramiteTipoDoc(this.var_tramite.NumeroTramite, "CDN");
                            List<DocumentoOficial> docEmitidas_ = new List<DocumentoOficial>();
                            docEmitidas_ = Globales.ServicioRemoto.DocumentoOficialInactivoLeerListaPorTramiteTipoDoc(this.var_tramite.NumeroTramite, "RSI");
                            existe_ = (docEmitidas.Count > 0 && docEmitidas_.Count > 0) ? true : false;

                            // For example, no fundado documents, two inactive "CDN" entries and
                            // one "RSI" entry give existe false and existe_ true, so the button is
                            // shown.
                            if (existe || existe_)
                            {

                                this.btnHabilitar_Reconsid.Visible = true;
                            }
                            else
                            {
                                this.btnHabilitar_Reconsid.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // No fundado resolution exists. The resolution fields are reset, with the
                        // desistimado option checked as the default, before the infundado lookup.
                        // Each later stage repeats this reset when its own lookup also fails.
                        this.txtNroResolucion.Text = "";
                        this.mtbFechaResolucion.Text = "";
                        this.rdbdesistimado.Checked = true;
                        this.mtd_bloquearResolucion(true);
                        this.btnAprobar_Resolucion.Enabled = false;
                        this.btn_visualizar_resolucion.Enabled = false;

                        //LECTURA DE RESOLUCIÓN DE RECURSO DE RECONSIDERACION --  INFUNDADO

                        eval_x_recurso = Int32.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]);
                        // Infundado follows the fundado pattern, but the tramite-type checks for
                        // btnHabilitar_Reconsid are not repeated here.
                        lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, eval_x_recurso);

                        if (lstDocumentosRecurso.Count == 1)
                        {
                            correlativodoc = "";
                            // txtNroResolucion is written only in the linked-official-document
                            // branch below. Without a linked document, it keeps the empty text
                            // from the reset above.
                            this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                            this.mtbFechaResolucion.Text = lstDocumentosRecurso[0].FechaEmision != null ? ((DateTime)(lstDocumentosRecurso[0].FechaEmision)).ToShortDateString() : "";
                            this.rdb_infundado.Checked = true;

                            this.Imagen_Resolucion = lstDocumentosRecurso[0].ImagenDocumento;

                            this.mtd_bloquearResolucion(false);
                            this.btn_visualizar_resolucion.Enabled = true;
                            // Same enabling rule as for fundado: with no official document linked,
                            // all outcome options and the action buttons become available.
                            if (lstDocumentosRecurso[0].IdDocOficial == null)
                            {
                                this.rdb_Fundado.Enabled = true;
                                this.rdb_infundado.Enabled = true;
                                this.rdb_improcedente.Enabled = true;
                                this.rdbdesistimado.Enabled = true;
                                this.btnProyectar_Resolucion.Enabled = true;
                                this.btnAprobar_Resolucion.Enabled = true;
                                this.btnCedulaResolucion.Enabled = true;
                            }
                            else
                            {
                                correlativodoc = "";
                                if (lstDocumentosRecurso[0].IdDependencia.Trim() == "27" || lstDocumentosRecurso[0].IdDependencia.Trim() == "112" || lstDocumentosRecurso[0].IdDependencia.Trim() == "26")
                                {
                                    correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + dependencia;
                                }
                                else
                                {
                                    if (lstDocumentosRecurso[0].IdDependencia.Trim() == "25")
                                    {
                                        correlativodoc = lstDocumentosRecurso[0].Ano + "-" + dependencia + "-JZ16LIM/MIGRACIONES";
                                    }
                                    else
                                    {
                                        if (lstDocumentosRecurso[0].IdDependencia.Trim() == "06")
                                        {
                                            correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + dependencia;
                                        }
                                        else
                                        {
                                            if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || dependencia_resolver.IdDependencia.Trim() == "40"
                                          || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                                            {
                                                correlativodoc = lstDocumentosRecurso[0].Ano + "-" + sufijo4;
                                            }
                                            else
                                            {
                                                correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ" + Globales.ServicioRemoto.DependenciaLeer(lstDocumentosRecurso[0].IdDependencia).PrefijoTramite + "-" + dependencia;
                                            }
                                        }
                                    }
                                }
                                this.txtNroResolucion.Text = lstDocumentosRecurso[0].NumeroDoc + "-" + correlativodoc;
                                this.mtd_bloquearResolucion(false);
                                this.btn_visualizar_resolucion.Enabled = true;
                                // The infundado notice is looked up under CDN_INFD_RECONS. The
                                // result counts are handled as for fundado, so two or more notices
                                // leave both buttons unchanged.
                                if (lstDocumentosRecurso[0].Firmado)
                                {
                                    eval_x_recurso = Int32.Parse(Globales.ParametroMaestro["CDN_INFD_RECONS"]);
                                    lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, eval_x_recurso);
                                    if (lstDocumentosRecurso.Count == 1)
                                    {
                                        this.btnAprobar_Resolucion.Enabled = false;
                                        this.btnCedulaResolucion.Enabled = true;
                                        this.Imagen_Cedula_Resolucion = lstDocumentosRecurso[0].ImagenDocumento;
                                        this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                        this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                    }
                                    if (lstDocumentosRecurso.Count == 0)
                                    {
                                        this.btnAprobar_Resolucion.Enabled = true;
                                    }
                                }
                                else
                                {
                                    // Unlike the fundado stage, btnHabilitar_Reconsid is left
                                    // untouched in this unsigned case.
                                    this.mtd_bloquearResolucion(false);
                                    this.btnAprobar_Resolucion.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            this.txtNroResolucion.Text = "";
                            this.mtbFechaResolucion.Text = "";
                            this.rdbdesistimado.Checked = true;
                            this.mtd_bloquearResolucion(true);
                            this.btnAprobar_Resolucion.Enabled = false;
                            this.btn_visualizar_resolucion.Enabled = false;

                            //LECTURA DE RESOLUCIÓN DE RECURSO DE RECONSIDERACION --  IMPROCEDENTE
                            eval_x_recurso = Int32.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]);
                            // Improcedente is reached only when neither fundado nor infundado was
                            // found, and follows the same steps with its own resolution and notice
                            // statuses.
                            lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, eval_x_recurso);

                            if (lstDocumentosRecurso.Count == 1)
                            {
                                correlativodoc = "";
                                this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                                this.mtbFechaResolucion.Text = lstDocumentosRecurso[0].FechaEmision != null ? ((DateTime)(lstDocumentosRecurso[0].FechaEmision)).ToShortDateString() : "";
                                this.rdb_improcedente.Checked = true;

                                this.Imagen_Resolucion = lstDocumentosRecurso[0].ImagenDocumento;

                                this.mtd_bloquearResolucion(false);
                                this.btn_visualizar_resolucion.Enabled = true;
                                if (lstDocumentosRecurso[0].IdDocOficial == null)
                                {
                                    this.rdb_Fundado.Enabled = true;
                                    this.rdb_infundado.Enabled = true;
                                    this.rdb_improcedente.Enabled = true;
                                    this.rdbdesistimado.Enabled = true;
                                    this.btnProyectar_Resolucion.Enabled = true;
                                    this.btnAprobar_Resolucion.Enabled = true;
                                    this.btnCedulaResolucion.Enabled = true;
                                }
                                else
                                {
                                    correlativodoc = "";
                                    if (lstDocumentosRecurso[0].IdDependencia.Trim() == "27" || lstDocumentosRecurso[0].IdDependencia.Trim() == "112" || lstDocumentosRecurso[0].IdDependencia.Trim() == "26")
                                    {
                                        correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + dependencia;
                                    }
                                    else
                                    {
                                        if (lstDocumentosRecurso[0].IdDependencia.Trim() == "25")
                                        {
                                            correlativodoc = lstDocumentosRecurso[0].Ano + "-" + dependencia + "-JZ16LIM/MIGRACIONES";
                                        }
                                        else
                                        {
                                            if (lstDocumentosRecurso[0].IdDependencia.Trim() == "06")
                                            {
                                                correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + dependencia;
                                            }
                                            else
                                            {
                                                if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || dependencia_resolver.IdDependencia.Trim() == "40"
                                       || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                                                {
                                                    correlativodoc = lstDocumentosRecurso[0].Ano + "-" + sufijo4;
                                                }
                                                else
                                                {
                                                    correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ" + Globales.ServicioRemoto.DependenciaLeer(lstDocumentosRecurso[0].IdDependencia).PrefijoTramite + "-" + dependencia;
                                                }
                                            }
                                        }
                                    }
                                    this.txtNroResolucion.Text = lstDocumentosRecurso[0].NumeroDoc + "-" + correlativodoc;
                                    this.mtd_bloquearResolucion(false);
                                    this.btn_visualizar_resolucion.Enabled = true;
                                    if (lstDocumentosRecurso[0].Firmado)
                                    {
                                        // The signed check uses the improcedente notice status. A
                                        // single notice locks approval and swaps in the
                                        // notified-document captions.
                                        eval_x_recurso = Int32.Parse(Globales.ParametroMaestro["CDN_IPRC_RECONS"]);
                                        lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, eval_x_recurso);
                                        if (lstDocumentosRecurso.Count == 1)
                                        {
                                            this.btnAprobar_Resolucion.Enabled = false;
                                            this.btnCedulaResolucion.Enabled = true;
                                            this.Imagen_Cedula_Resolucion = lstDocumentosRecurso[0].ImagenDocumento;
                                            this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                            this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                        }
                                        if (lstDocumentosRecurso.Count == 0)
                                            this.btnAprobar_Resolucion.Enabled = true;
                                    }
                                    else
                                    {
                                        this.mtd_bloquearResolucion(false);
                                        this.btnAprobar_Resolucion.Enabled = true;
                                    }
                                }
                            }
                            else
                            {
                                this.txtNroResolucion.Text = "";
                                this.mtbFechaResolucion.Text = "";
                                this.rdbdesistimado.Checked = true;
                                this.mtd_bloquearResolucion(true);
                                this.btnAprobar_Resolucion.Enabled = false;
                                this.btn_visualizar_resolucion.Enabled = false;
                                //LECTURA DE RESOLUCIÓN DE RECURSO DE RECONSIDERACION --  DESESTIMADO
                                eval_x_recurso = Int32.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"]);
                                // Desestimado is the last stage tried. If it is also missing, the
                                // reset in its else branch leaves the resolution section empty and
                                // locked with true.
                                lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, eval_x_recurso);

                                if (lstDocumentosRecurso.Count == 1)
                                {
                                    correlativodoc = "";
                                    this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                                    this.mtbFechaResolucion.Text = lstDocumentosRecurso[0].FechaEmision != null ? ((DateTime)(lstDocumentosRecurso[0].FechaEmision)).ToShortDateString() : "";
                                    this.rdbdesistimado.Checked = true;

                                    this.Imagen_Resolucion = lstDocumentosRecurso[0].ImagenDocumento;

                                    this.mtd_bloquearResolucion(false);
                                    // mtd_bloquear_desestimar(true) runs whether or not an
                                    // official document is linked. The unlinked branch calls it
                                    // again, after re-enabling the options.
                                    this.mtd_bloquear_desestimar(true);
                                    this.btn_visualizar_resolucion.Enabled = true;
                                    if (lstDocumentosRecurso[0].IdDocOficial == null)
                                    {
                                        this.rdb_Fundado.Enabled = true;
                                        this.rdb_infundado.Enabled = true;
                                        this.rdb_improcedente.Enabled = true;
                                        this.rdbdesistimado.Enabled = true;
                                        this.btnProyectar_Resolucion.Enabled = true;
                                        this.btnAprobar_Resolucion.Enabled = true;
                                        this.mtd_bloquear_desestimar(true);
                                        this.btnCedulaResolucion.Enabled = true;
                                    }
                                    else
                                    {
                                        correlativodoc = "";
                                        if (lstDocumentosRecurso[0].IdDependencia.Trim() == "27" || lstDocumentosRecurso[0].IdDependencia.Trim() == "112" || lstDocumentosRecurso[0].IdDependencia.Trim() == "26")
                                        {
                                            correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + dependencia;
                                        }
                                        else
                                        {
                                            if (lstDocumentosRecurso[0].IdDependencia.Trim() == "25")
                                            {
                                                correlativodoc = lstDocumentosRecurso[0].Ano + "-" + dependencia + "-JZ16LIM/MIGRACIONES";
                                            }
                                            else
                                            {
                                                if (lstDocumentosRecurso[0].IdDependencia.Trim() == "06")
                                                {
                                                    correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + dependencia;
                                                }
                                                else
                                                {
                                                    if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || dependencia_resolver.IdDependencia.Trim() == "40"
                                             || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
                                                    {
                                                        correlativodoc = lstDocumentosRecurso[0].Ano + "-" + sufijo4;
                                                    }
                                                    else
                                                    {
                                                        correlativodoc = lstDocumentosRecurso[0].Ano + "-MIGRACIONES-DIROP-JZ" + Globales.ServicioRemoto.DependenciaLeer(lstDocumentosRecurso[0].IdDependencia).PrefijoTramite + "-" + dependencia;
                                                    }
                                                }
                                            }
                                        }
                                        this.txtNroResolucion.Text = lstDocumentosRecurso[0].NumeroDoc + "-" + correlativodoc;
                                        this.mtd_bloquearResolucion(false);
                                        this.btn_visualizar_resolucion.Enabled = true;
                                        // The signed check uses the desestimado notice status,
                                        // with the same one, zero or several-notice handling as
                                        // the other stages.
                                        if (lstDocumentosRecurso[0].Firmado)
                                        {
                                            eval_x_recurso = Int32.Parse(Globales.ParametroMaestro["CDN_DEST_RECONS"]);
                                            lstDocumentosRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lst_recurso_inicial[0].IdRecursoAdm, eval_x_recurso);
                                            if (lstDocumentosRecurso.Count == 1)
                                            {
                                                this.btnAprobar_Resolucion.Enabled = false;
                                                this.btnCedulaResolucion.Enabled = true;
                                                this.Imagen_Cedula_Resolucion = lstDocumentosRecurso[0].ImagenDocumento;
                                                this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                                this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                            }
                                            if (lstDocumentosRecurso.Count == 0)
                                            {
                                                this.btnAprobar_Resolucion.Enabled = true;
                                            }
                                        }
                                        else
                                        {
                                            this.mtd_bloquearResolucion(false);
                                            this.btnAprobar_Resolucion.Enabled = true;
                                        }
                                    }
                                    // The desistor's fields are loaded only when TitularDes is
                                    // false. A titular desistor leaves these boxes as they were.
                                    if (recurso_reconsideracion.TitularDes == false)
                                    {
                                        this.nombre_desestimado.Text = recurso_reconsideracion.NombreDesestimador;
                                        this.materno_desestimado.Text = recurso_reconsideracion.MaternoDesestimador;
                                        this.paterno_desestimado.Text = recurso_reconsideracion.PaternoDesestimador;
                                        // When the record has no IdPaisDesestimador, the country
                                        // combo falls back to the appellant's IdPaisNacionalidad
                                        // converted to text.
                                        this.cmbpais_desestimado.SelectedValue = recurso_reconsideracion.IdPaisDesestimador == null ? var_persona.IdPaisNacionalidad.ToString() : recurso_reconsideracion.IdPaisDesestimador;
                                        this.cmbdocidentif_deses.Text = recurso_reconsideracion.IdDocDesestimador;
                                        this.nroidentif_desestimado.Text = recurso_reconsideracion.NumDocDesestimador;
                                        this.txt_sexodesestimador.Text = recurso_reconsideracion.SexoDesestimador;
                                    }

                                    // The desistance document block runs only when IdDocRecursoDes
                                    // is set. The titular checkbox and the field locks are applied
                                    // only there.
                                    if (recurso_reconsideracion.IdDocRecursoDes != null)
                                    {
                                        this.chbtitular_desestimado.Checked = recurso_reconsideracion.TitularDes;
                                        // A titular desistor gets all seven personal-data controls
                                        // disabled, since those values are not entered separately.
                                        if (recurso_reconsideracion.TitularDes == true)
                                        {
                                            this.nombre_desestimado.Enabled = false;
                                            this.cmbdocidentif_deses.Enabled = false;
                                            this.paterno_desestimado.Enabled = false;
                                            this.nroidentif_desestimado.Enabled = false;
                                            this.materno_desestimado.Enabled = false;
                                            this.txt_sexodesestimador.Enabled = false;
                                            this.cmbpais_desestimado.Enabled = false;
                                        }

                                        this.cmbdocpresenta_desemtimado.Text = recurso_reconsideracion.IdDocRecursoDes;
                                        this.nrodocumento_desestimado.Text = recurso_reconsideracion.NumDocRecursoDes;
                                        // The reception date is rebuilt from year, month and day
                                        // only, which drops any time part.
                                        // FecRecepRecursoDes.Value throws
                                        // InvalidOperationException if the date is null while
                                        // IdDocRecursoDes is set.
                                        this.dtprecepciondesestimado.Value = new DateTime(recurso_reconsideracion.FecRecepRecursoDes.Value.Year, recurso_reconsideracion.FecRecepRecursoDes.Value.Month, recurso_reconsideracion.FecRecepRecursoDes.Value.Day);
                                    }
                                }
                                else
                                {
                                    // No resolution of any kind was found. The resolution section
                                    // is left cleared, locked with true, with the desistimado
                                    // option checked and its approve and view buttons disabled.
                                    this.txtNroResolucion.Text = "";
                                    this.mtbFechaResolucion.Text = "";
                                    this.rdbdesistimado.Checked = true;
                                    this.mtd_bloquearResolucion(true);
                                    this.btnAprobar_Resolucion.Enabled = false;
                                    this.btn_visualizar_resolucion.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when the appeal lookup returned zero or several records. Only the label
                // changes; no field, image or button is reset in this case.
                this.lblError.Text = "No presenta recurso de reconsideración.";
            }
        }
    }
}
