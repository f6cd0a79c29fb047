/*
 * Loads an existing appeal recourse for the current procedure into the FrmApelacion form and
 * derives which controls are filled, checked or enabled from the documents the remote service
 * returns for that recourse. mtd_cargar_recurso_Apelacion works as a cascade: it queries one
 * document state at a time, whose numeric codes come from Globales.ParametroMaestro, and it stops
 * at the first stage found. Those stages are an out-of-term notice, then a notice to correct, then
 * the operator report, then one of several resolution outcomes. The method reads form state set
 * elsewhere (var_tramite, id_tipo_apelacion, var_persona, stipoTramiteDesc,
 * Resultado_Opcion_Apelacion), so those must be assigned before it runs. The remaining private
 * helpers compute a visa expiry date, register a notification document through the remote service,
 * and format a date as year-month-day text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm {
    public partial class FrmApelacion : Form {

        /// <summary>
        /// Finds the single appeal recourse of the current procedure and rebuilds the form from it.
        /// It fills the shared data first, then tests document states in a fixed priority order,
        /// returning at the first match. Each lookup counts as found only when the service returns
        /// exactly one document, so zero or several matches fall through to the next state.
        /// int.Parse throws if a ParametroMaestro value is not an integer, and nothing here catches
        /// that. When no resolution state matches, the resolution fields are left cleared.
        /// </summary>
        public void mtd_cargar_recurso_Apelacion() {
            // Recourses are filtered by the procedure number and the form's id_tipo_apelacion; the
            // result is only used when its Count is exactly 1.
            List<Torbeto.Sim.Entidad.RecursoAdm> listar = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(this.var_tramite.NumeroTramite, this.id_tipo_apelacion);
            if (listar.Count == 1) {
                // The shared loading steps run only when exactly one recourse exists, so with zero
                // or several the form keeps whatever it showed before and only the label at the
                // end changes.
                this.mtd_actualizar_dependencia();
                // Stored before the rest of the method runs because later branches read it:
                // Admitido decides whether the report and resolution sections get the true
                // argument, and PreExtemporaneo decides whether rdb_Fundado is enabled in the
                // improcedente branch.
                this.recurso_reconsideracion = listar[0];
                this.mtd_cargar_list();
                this.car_datos_persona(this.var_persona);
                this.mtd_doc_impugnar();
                this.mtd_cargar_datos_recurso(this.recurso_reconsideracion);
                List<Torbeto.Sim.Entidad.DocumentoRecurso> dr = new List<Torbeto.Sim.Entidad.DocumentoRecurso>();
                int estado = 0;
                // All five images are reset before any lookup. A stage that is not found leaves
                // its image null instead of keeping an image from a previously loaded recourse.
                this.Imagen_Cedula_Fuera_Plazo = null;
                this.Imagen_Cedula_Subsanar = null;
                this.Imagen_Cedula_Resolucion = null;
                this.Imagen_Informe = null;
                this.Imagen_Resolucion = null;
                // First check is the out-of-term notification state (parameter CDN_PLAZ_APEL). If
                // it is found, it outranks every later stage and the method ends there.
                estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_PLAZ_APEL"]);
                dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                // Exactly one out-of-term document: its image becomes the notification shown by
                // btnNotificacion, both sections get mtd_bloquear*(false), and the method returns
                // without looking at reports or resolutions.
                if (dr.Count == 1) {
                    this.btnNotificacion.Enabled = true;
                    this.Imagen_Cedula_Fuera_Plazo = dr[0].ImagenDocumento;
                    this.Imagen_Cedula_Subsanar = null;
                    this.mtd_bloquearInforme(false);
                    this.mtd_bloquearResolucion(false);
                    this.btnNotificacion.Enabled = true;
                    this.btnNotificacion.Text = "Ver Notificac.";
                    this.lblError.Text = "Se encuentra en etapa de reconsideración.";
                    return;
                }
                this.Imagen_Cedula_Fuera_Plazo = null;
                // Second check is the correction-notice state (CDN_SUBS_APEL). It runs only when
                // no out-of-term document matched, and it also returns early when found.
                estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_SUBS_APEL"]);
                dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                if (dr.Count == 1) {
                    this.mtd_bloquearInforme(false);
                    this.mtd_bloquearResolucion(false);
                    this.Imagen_Cedula_Subsanar = dr[0].ImagenDocumento;
                    this.btnNotificacion.Enabled = true;
                    this.btnNotificacion.Text = "Ver Notificac.";
                    this.lblError.Text = "Recurso a subsanar.";
                    return;
                }
                // From here neither notice applies, so both notice images are null and
                // btnNotificacion keeps whatever state it already had.
                this.Imagen_Cedula_Subsanar = null;
                this.Imagen_Cedula_Fuera_Plazo = null;
                // For an admitted recourse, both sections are first called with true and the label
                // is set. The report lookup below may then call these methods again with other
                // arguments, and the last call is the one that stands.
                if (this.recurso_reconsideracion.Admitido) {
                    this.mtd_bloquearInforme(true);
                    this.mtd_bloquearResolucion(true);
                    this.lblError.Text = "Recurso de apelación.";
                }
                // Third check is the operator report (INF_OPE_APEL). The resolution cascade is
                // reached only when this report exists and already has an emission date.
                estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["INF_OPE_APEL"]);
                dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                // The procedure-type description is appended to every report and resolution number
                // built below.
                string tramitedesc = this.stipoTramiteDesc;
                if (dr.Count == 1) {
                    string anhint = "";
                    // Builds the number suffix from the document year. For example, with NumeroDoc
                    // 15 and tramitedesc "X" the report number becomes
                    // "15-<Ano>-SGTM-MIGRACIONES-X".
                    anhint = string.Concat(dr[0].Ano, "-SGTM-MIGRACIONES-", tramitedesc);
                    // A NumeroDoc of 0 is shown as empty, giving "-<Ano>-SGTM-...". A null
                    // NumeroDoc also passes the != test and prints as an empty string through
                    // Nullable.ToString.
                    this.txtNroInforme.Text = (dr[0].NumeroDoc != (int?)0 ? dr[0].NumeroDoc.ToString() : "") + "-" + anhint;
                    this.txtNumeroTramite_Informe.Text = this.txtNroTramite.Text;
                    // Without an emission date the field stays empty; the test further down relies
                    // on that empty text.
                    this.txtFechaEmisionInforme.Text = !dr[0].FechaEmision.HasValue ? "" : dr[0].FechaEmision.Value.ToShortDateString();
                    this.txtOperador.Text = dr[0].Emisor;
                    this.txtDestinatario.Text = dr[0].Destinatario;
                    this.Imagen_Informe = dr[0].ImagenDocumento;
                    // The subject line joins the person's name fields already loaded by
                    // car_datos_persona, separated by single spaces.
                    this.txtasunto.Text = "RECURSO DE APELACION PRESENTADO POR EL CIUDADANO " + this.txtNombreIm.Text + " " + this.txtPaternoIm.Text + " " + this.txtMaternoIm.Text;
                    this.mtd_bloquearInforme(false);
                    this.btnVisualizar_Informe.Enabled = true;
                    this.mtd_bloquearResolucion(true);
                    // A report with no emission date is still pending. Generating and projecting
                    // are enabled, the resolution section gets false, and the method returns
                    // before any resolution lookup.
                    if (this.txtFechaEmisionInforme.Text == "") {
                        this.btnGenerar_Informe.Enabled = true;
                        this.btnProyectar_Informe.Enabled = true;
                        this.mtd_bloquearResolucion(false);
                        return;
                    }
                }
                else {
                    // No report found: the report fields are cleared except the procedure number,
                    // which is copied from txtNroTramite so the report can be created. The method
                    // then returns without checking resolutions.
                    this.txtNroInforme.Text = "";
                    this.txtNumeroTramite_Informe.Text = this.txtNroTramite.Text;
                    this.txtFechaEmisionInforme.Text = "";
                    this.txtOperador.Text = "";
                    this.txtDestinatario.Text = "";
                    this.mtd_bloquearInforme(true);
                    this.btnGenerar_Informe.Enabled = false;
                    this.btnVisualizar_Informe.Enabled = false;
                    this.mtd_bloquearResolucion(false);
                    return;
                }
                // Resolution lookups start only when the report's IdDocOficial differs from the
                // empty string. A null IdDocOficial also passes this test.
                if (dr[0].IdDocOficial != "") {
                    // The "fundado" state code depends on Resultado_Opcion_Apelacion. The default
                    // is RE_SM_FUND_APEL, and the two matching option names switch to the approval
                    // or pronouncement variant. Only one of the two comparisons can match.
                    estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SM_FUND_APEL"]);
                    if (this.Resultado_Opcion_Apelacion == "rdb_Fundado_Aprobacion")
                        estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SM_FUND_APEL_APRO"]);
                    if (this.Resultado_Opcion_Apelacion == "rdb_fundado_Pronunciamiento")
                        estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SM_FUND_APEL_PRON"]);
                    // The fundado lookup comes first. The infundado, improcedente, desestimado,
                    // nulidad, sustracción and desistido states are tried in that order, each only
                    // when the previous one returned something other than exactly one document.
                    dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                    if (dr.Count == 1) {
                        string anhint = "";
                        anhint = string.Concat(dr[0].Ano, "-SGTM-MIGRACIONES-", tramitedesc);
                        this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                        // Resolution numbers print NumeroDoc as it is, so unlike the report number
                        // a 0 shows as "0".
                        this.txtNroResolucion.Text = dr[0].NumeroDoc.ToString() + "-" + anhint;
                        this.mtbFechaResolucion.Text = dr[0].FechaEmision.HasValue ? dr[0].FechaEmision.Value.ToShortDateString() : "";
                        this.rdb_Fundado.Checked = true;
                        estado = dr[0].EstadoActual;
                        this.Imagen_Resolucion = dr[0].ImagenDocumento;
                        this.mtd_bloquearResolucion(false);
                        this.btn_visualizar_resolucion.Enabled = true;
                        // A resolution with no official document linked is still a draft. Every
                        // outcome option plus the project, approve and notification buttons are
                        // enabled so the user can change it, and the method returns.
                        if (dr[0].IdDocOficial == null) {
                            this.rdb_Fundado.Enabled = true;
                            this.rdb_infundado.Enabled = true;
                            this.rdb_improcedente.Enabled = true;
                            this.rdb_nulidad.Enabled = true;
                            this.rdb_sustraccion.Enabled = true;
                            this.rdb_desistido.Enabled = true;
                            this.btnProyectar_Resolucion.Enabled = true;
                            this.btnAprobar_Resolucion.Enabled = true;
                            this.btnCedulaResolucion.Enabled = true;
                            return;
                        }
                        // The number is rebuilt with the same format as above before the signed
                        // check.
                        string rsanh = "";
                        rsanh = string.Concat(dr[0].Ano, "-SGTM-MIGRACIONES-", tramitedesc);
                        this.txtNroResolucion.Text = dr[0].NumeroDoc.ToString() + "-" + rsanh;
                        this.mtd_bloquearResolucion(false);
                        this.btn_visualizar_resolucion.Enabled = true;
                        // A signed resolution can no longer be approved or notified from here; the
                        // two buttons switch to view captions.
                        if (dr[0].Firmado) {
                            this.btnAprobar_Resolucion.Enabled = false;
                            this.btnCedulaResolucion.Enabled = false;
                            this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                            this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                            // Looks up the procedure's directorial resolution document
                            // (ID_DOC_RESOLDIREC). If none exists yet, approval is re-enabled even
                            // though the resolution is signed. Both branches return.
                            Torbeto.Sim.Entidad.DocumentoOficial doc = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.var_tramite.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC"].Trim());
                            if (doc == null) {
                                this.btnAprobar_Resolucion.Enabled = true;
                                return;
                            }
                            else {
                                return;
                            }
                        }
                        // Unsigned resolution that is linked to an official document: approval
                        // stays available, and control falls off the end of the method.
                        this.mtd_bloquearResolucion(false);
                        this.btnAprobar_Resolucion.Enabled = true;
                    }
                    else {
                        // No fundado resolution. The resolution fields are cleared and the
                        // visualize and approve buttons disabled before the next state is tried.
                        // Each later level repeats this reset, so the final state stays cleared
                        // when nothing is found.
                        this.txtNroResolucion.Text = "";
                        this.mtbFechaResolucion.Text = "";
                        this.mtd_bloquearResolucion(true);
                        this.btnAprobar_Resolucion.Enabled = false;
                        this.btn_visualizar_resolucion.Enabled = false;
                        // Infundado state (RE_SM_INFD_APEL), reached only when the fundado lookup
                        // did not return exactly one document.
                        estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SM_INFD_APEL"]);
                        dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                        // Infundado found: the procedure number, date and image are loaded and
                        // rdb_infundado is checked. The resolution number is only filled further
                        // down, when an official document is linked.
                        if (dr.Count == 1) {
                            this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                            this.mtbFechaResolucion.Text = dr[0].FechaEmision.HasValue ? dr[0].FechaEmision.Value.ToShortDateString() : "";
                            this.rdb_infundado.Checked = true;
                            this.Imagen_Resolucion = dr[0].ImagenDocumento;
                            this.mtd_bloquearResolucion(false);
                            this.btn_visualizar_resolucion.Enabled = true;
                            if (dr[0].IdDocOficial == null) {
                                // In this draft branch, rdb_Fundado follows whether the
                                // chkPreExtemporaneo control is enabled. The improcedente branch
                                // uses the recourse's PreExtemporaneo value instead.
                                if (!this.chkPreExtemporaneo.Enabled) {
                                    this.rdb_Fundado.Enabled = false;
                                }
                                else {
                                    this.rdb_Fundado.Enabled = true;
                                }
                                this.rdb_infundado.Enabled = true;
                                this.rdb_improcedente.Enabled = true;
                                this.rdb_nulidad.Enabled = true;
                                this.rdb_sustraccion.Enabled = true;
                                this.rdb_desistido.Enabled = true;
                                this.btnProyectar_Resolucion.Enabled = true;
                                this.btnAprobar_Resolucion.Enabled = true;
                                this.btnCedulaResolucion.Enabled = true;
                                return;
                            }
                            string rsanh = "";
                            rsanh = string.Concat(dr[0].Ano, "-SGTM-MIGRACIONES-", tramitedesc);
                            // Same number format as the fundado branch: NumeroDoc, a hyphen, then
                            // the year and procedure-type suffix.
                            this.txtNroResolucion.Text = dr[0].NumeroDoc.ToString() + "-" + rsanh;
                            this.mtd_bloquearResolucion(false);
                            this.btn_visualizar_resolucion.Enabled = true;
                            // Signed infundado resolution: approval and notification are closed
                            // and both buttons show view captions. No directorial-document lookup
                            // is made in this branch.
                            if (dr[0].Firmado) {
                                this.btnAprobar_Resolucion.Enabled = false;
                                this.btnCedulaResolucion.Enabled = false;
                                this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                            }
                            else {
                                // Linked but unsigned: approval is re-enabled, and this branch
                                // alone also shows a message box about the signature.
                                this.mtd_bloquearResolucion(false);
                                this.btnAprobar_Resolucion.Enabled = true;
                                System.Windows.Forms.MessageBox.Show("No se firmó correctamente la Resolución", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else {
                            // No infundado resolution either: the fields are cleared again before
                            // the improcedente lookup.
                            this.txtNroResolucion.Text = "";
                            this.mtbFechaResolucion.Text = "";
                            this.mtd_bloquearResolucion(true);
                            this.btnAprobar_Resolucion.Enabled = false;
                            this.btn_visualizar_resolucion.Enabled = false;
                            // Improcedente state (RE_SM_IPRC_APEL), reached only when the fundado
                            // and infundado lookups both missed.
                            estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SM_IPRC_APEL"]);
                            dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                            if (dr.Count == 1) {
                                this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                                this.mtbFechaResolucion.Text = dr[0].FechaEmision.HasValue ? dr[0].FechaEmision.Value.ToShortDateString() : "";
                                this.rdb_improcedente.Checked = true;
                                this.Imagen_Resolucion = dr[0].ImagenDocumento;
                                this.mtd_bloquearResolucion(false);
                                this.btn_visualizar_resolucion.Enabled = true;
                                if (dr[0].IdDocOficial == null) {
                                    // rdb_Fundado is disabled only when PreExtemporaneo is exactly
                                    // true. Convert.ToBoolean receives the result of that
                                    // comparison, so a false or absent value enables the option.
                                    if (Convert.ToBoolean(this.recurso_reconsideracion.PreExtemporaneo == true)) {
                                        this.rdb_Fundado.Enabled = false;
                                    }
                                    else {
                                        this.rdb_Fundado.Enabled = true;
                                    }
                                    this.rdb_infundado.Enabled = true;
                                    this.rdb_improcedente.Enabled = true;
                                    this.rdb_nulidad.Enabled = true;
                                    this.rdb_sustraccion.Enabled = true;
                                    this.rdb_desistido.Enabled = true;
                                    this.btnProyectar_Resolucion.Enabled = true;
                                    this.btnAprobar_Resolucion.Enabled = true;
                                    this.btnCedulaResolucion.Enabled = true;
                                    return;
                                }
                                string rsanh = "";
                                rsanh = string.Concat(dr[0].Ano, "-SGTM-MIGRACIONES-", tramitedesc);
                                this.txtNroResolucion.Text = dr[0].NumeroDoc.ToString() + "-" + rsanh;
                                this.mtd_bloquearResolucion(false);
                                this.btn_visualizar_resolucion.Enabled = true;
                                if (dr[0].Firmado) {
                                    this.btnAprobar_Resolucion.Enabled = false;
                                    this.btnCedulaResolucion.Enabled = false;
                                    this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                    this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                }
                                else {
                                    this.mtd_bloquearResolucion(false);
                                    this.btnAprobar_Resolucion.Enabled = true;
                                }
                            }
                            else {
                                // No improcedente resolution: the fields are cleared before the
                                // desestimado lookup.
                                this.txtNroResolucion.Text = "";
                                this.mtbFechaResolucion.Text = "";
                                this.mtd_bloquearResolucion(true);
                                this.btnAprobar_Resolucion.Enabled = false;
                                this.btn_visualizar_resolucion.Enabled = false;
                                // Desestimado state (RE_SM_DEST_APEL). Unlike the other outcomes,
                                // no radio button is checked here; the form calls
                                // mtd_bloquear_desestimar(true) instead.
                                estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SM_DEST_APEL"]);
                                dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                                if (dr.Count == 1) {
                                    this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                                    this.mtbFechaResolucion.Text = dr[0].FechaEmision.HasValue ? dr[0].FechaEmision.Value.ToShortDateString() : "";
                                    this.Imagen_Resolucion = dr[0].ImagenDocumento;
                                    this.mtd_bloquearResolucion(false);
                                    // mtd_bloquear_desestimar(true) is called here and again in
                                    // the draft branch below, so it runs whether or not an
                                    // official document is linked.
                                    this.mtd_bloquear_desestimar(true);
                                    this.btn_visualizar_resolucion.Enabled = true;
                                    // Draft desestimado resolution: the same option and button
                                    // enabling as the other draft branches, with rdb_Fundado
                                    // following chkPreExtemporaneo.Enabled.
                                    if (dr[0].IdDocOficial == null) {
                                        if (!this.chkPreExtemporaneo.Enabled) {
                                            this.rdb_Fundado.Enabled = false;
                                        }
                                        else {
                                            this.rdb_Fundado.Enabled = true;
                                        }
                                        this.rdb_infundado.Enabled = true;
                                        this.rdb_improcedente.Enabled = true;
                                        this.rdb_nulidad.Enabled = true;
                                        this.rdb_sustraccion.Enabled = true;
                                        this.rdb_desistido.Enabled = true;
                                        this.btnProyectar_Resolucion.Enabled = true;
                                        this.btnAprobar_Resolucion.Enabled = true;
                                        this.mtd_bloquear_desestimar(true);
                                        this.btnCedulaResolucion.Enabled = true;
                                        return;
                                    }
                                    string rsanh = "";
                                    rsanh = string.Concat(dr[0].Ano, "-SGTM-MIGRACIONES-", tramitedesc);
                                    this.txtNroResolucion.Text = dr[0].NumeroDoc.ToString() + "-" + rsanh;
                                    this.mtd_bloquearResolucion(false);
                                    this.btn_visualizar_resolucion.Enabled = true;
                                    if (dr[0].Firmado) {
                                        this.btnAprobar_Resolucion.Enabled = false;
                                        this.btnCedulaResolucion.Enabled = false;
                                        this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                        this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                    }
                                    else {
                                        this.mtd_bloquearResolucion(false);
                                        this.btnAprobar_Resolucion.Enabled = true;
                                    }
                                }
                                else {
                                    // No desestimado resolution: the fields are cleared before the
                                    // nulidad lookup.
                                    this.txtNroResolucion.Text = "";
                                    this.mtbFechaResolucion.Text = "";
                                    this.mtd_bloquearResolucion(true);
                                    this.btnAprobar_Resolucion.Enabled = false;
                                    this.btn_visualizar_resolucion.Enabled = false;
                                    // Nulidad state (RE_SM_NULD_APEL); a match checks rdb_nulidad
                                    // and follows the same draft, signed and unsigned handling as
                                    // above.
                                    estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SM_NULD_APEL"]);
                                    dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                                    // Nulidad found: the procedure number, date and image are
                                    // loaded the same way as in the earlier outcomes.
                                    if (dr.Count == 1) {
                                        this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                                        this.mtbFechaResolucion.Text = dr[0].FechaEmision.HasValue ? dr[0].FechaEmision.Value.ToShortDateString() : "";
                                        this.rdb_nulidad.Checked = true;
                                        this.Imagen_Resolucion = dr[0].ImagenDocumento;
                                        this.mtd_bloquearResolucion(false);
                                        this.btn_visualizar_resolucion.Enabled = true;
                                        if (dr[0].IdDocOficial == null) {
                                            if (!this.chkPreExtemporaneo.Enabled) {
                                                this.rdb_Fundado.Enabled = false;
                                            }
                                            else {
                                                this.rdb_Fundado.Enabled = true;
                                            }
                                            this.rdb_infundado.Enabled = true;
                                            this.rdb_improcedente.Enabled = true;
                                            this.rdb_nulidad.Enabled = true;
                                            this.rdb_sustraccion.Enabled = true;
                                            this.rdb_desistido.Enabled = true;
                                            this.btnProyectar_Resolucion.Enabled = true;
                                            this.btnAprobar_Resolucion.Enabled = true;
                                            this.btnCedulaResolucion.Enabled = true;
                                            return;
                                        }
                                        string rsanh = "";
                                        rsanh = string.Concat(dr[0].Ano, "-SGTM-MIGRACIONES-", tramitedesc);
                                        this.txtNroResolucion.Text = dr[0].NumeroDoc.ToString() + "-" + rsanh;
                                        this.mtd_bloquearResolucion(false);
                                        this.btn_visualizar_resolucion.Enabled = true;
                                        if (dr[0].Firmado) {
                                            this.btnAprobar_Resolucion.Enabled = false;
                                            this.btnCedulaResolucion.Enabled = false;
                                            this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                            this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                        }
                                        else {
                                            this.mtd_bloquearResolucion(false);
                                            this.btnAprobar_Resolucion.Enabled = true;
                                        }
                                    }
                                    else {
                                        // No nulidad resolution: the fields are cleared before the
                                        // sustracción lookup.
                                        this.txtNroResolucion.Text = "";
                                        this.mtbFechaResolucion.Text = "";
                                        this.mtd_bloquearResolucion(true);
                                        this.btnAprobar_Resolucion.Enabled = false;
                                        this.btn_visualizar_resolucion.Enabled = false;
                                        // Sustracción state (RE_SM_SUST_APEL); a match checks
                                        // rdb_sustraccion.
                                        estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SM_SUST_APEL"]);
                                        dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                                        // Sustracción found: the same loading, then the draft,
                                        // signed or unsigned handling.
                                        if (dr.Count == 1) {
                                            this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                                            this.mtbFechaResolucion.Text = dr[0].FechaEmision.HasValue ? dr[0].FechaEmision.Value.ToShortDateString() : "";
                                            this.rdb_sustraccion.Checked = true;
                                            this.Imagen_Resolucion = dr[0].ImagenDocumento;
                                            this.mtd_bloquearResolucion(false);
                                            this.btn_visualizar_resolucion.Enabled = true;
                                            if (dr[0].IdDocOficial == null) {
                                                if (!this.chkPreExtemporaneo.Enabled) {
                                                    this.rdb_Fundado.Enabled = false;
                                                }
                                                else {
                                                    this.rdb_Fundado.Enabled = true;
                                                }
                                                this.rdb_infundado.Enabled = true;
                                                this.rdb_improcedente.Enabled = true;
                                                this.rdb_nulidad.Enabled = true;
                                                this.rdb_sustraccion.Enabled = true;
                                                this.rdb_desistido.Enabled = true;
                                                this.btnProyectar_Resolucion.Enabled = true;
                                                this.btnAprobar_Resolucion.Enabled = true;
                                                this.btnCedulaResolucion.Enabled = true;
                                                return;
                                            }
                                            string rsanh = "";
                                            rsanh = string.Concat(dr[0].Ano, "-SGTM-MIGRACIONES-", tramitedesc);
                                            this.txtNroResolucion.Text = dr[0].NumeroDoc.ToString() + "-" + rsanh;
                                            this.mtd_bloquearResolucion(false);
                                            this.btn_visualizar_resolucion.Enabled = true;
                                            if (dr[0].Firmado) {
                                                this.btnAprobar_Resolucion.Enabled = false;
                                                this.btnCedulaResolucion.Enabled = false;
                                                this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                                this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                            }
                                            else {
                                                this.mtd_bloquearResolucion(false);
                                                this.btnAprobar_Resolucion.Enabled = true;
                                            }
                                        }
                                        else {
                                            // No sustracción resolution: the fields are cleared
                                            // before the last state is tried.
                                            this.txtNroResolucion.Text = "";
                                            this.mtbFechaResolucion.Text = "";
                                            this.mtd_bloquearResolucion(true);
                                            this.btnAprobar_Resolucion.Enabled = false;
                                            this.btn_visualizar_resolucion.Enabled = false;
                                            // Desistido (RE_SM_DESI_APEL) is the last state in the
                                            // cascade; a match checks rdb_desistido.
                                            estado = int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SM_DESI_APEL"]);
                                            dr = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(listar[0].IdRecursoAdm, estado);
                                            // Desistido found: the same loading and draft, signed
                                            // or unsigned handling as the other outcomes.
                                            if (dr.Count == 1) {
                                                this.txtNumTramite.Text = this.var_tramite.NumeroTramite;
                                                this.mtbFechaResolucion.Text = dr[0].FechaEmision.HasValue ? dr[0].FechaEmision.Value.ToShortDateString() : "";
                                                this.rdb_desistido.Checked = true;
                                                this.Imagen_Resolucion = dr[0].ImagenDocumento;
                                                this.mtd_bloquearResolucion(false);
                                                this.btn_visualizar_resolucion.Enabled = true;
                                                if (dr[0].IdDocOficial == null) {
                                                    if (!this.chkPreExtemporaneo.Enabled) {
                                                        this.rdb_Fundado.Enabled = false;
                                                    }
                                                    else {
                                                        this.rdb_Fundado.Enabled = true;
                                                    }
                                                    this.rdb_infundado.Enabled = true;
                                                    this.rdb_improcedente.Enabled = true;
                                                    this.rdb_nulidad.Enabled = true;
                                                    this.rdb_sustraccion.Enabled = true;
                                                    this.rdb_desistido.Enabled = true;
                                                    this.btnProyectar_Resolucion.Enabled = true;
                                                    this.btnAprobar_Resolucion.Enabled = true;
                                                    this.btnCedulaResolucion.Enabled = true;
                                                    return;
                                                }
                                                string rsanh = "";
                                                rsanh = string.Concat(dr[0].Ano, "-SGTM-MIGRACIONES-", tramitedesc);
                                                this.txtNroResolucion.Text = dr[0].NumeroDoc.ToString() + "-" + rsanh;
                                                this.mtd_bloquearResolucion(false);
                                                this.btn_visualizar_resolucion.Enabled = true;
                                                if (dr[0].Firmado) {
                                                    this.btnAprobar_Resolucion.Enabled = false;
                                                    this.btnCedulaResolucion.Enabled = false;
                                                    this.btnCedulaResolucion.Text = "Ver Cédula \nnotificada.";
                                                    this.btn_visualizar_resolucion.Text = "Ver Resoluc \nfirmada.";
                                                }
                                                else {
                                                    this.mtd_bloquearResolucion(false);
                                                    this.btnAprobar_Resolucion.Enabled = true;
                                                }
                                            }
                                            else {
                                                // No resolution in any state: the fields are left
                                                // empty and the section gets true, so a new
                                                // resolution starts from a cleared form.
                                                this.txtNroResolucion.Text = "";
                                                this.mtbFechaResolucion.Text = "";
                                                this.mtd_bloquearResolucion(true);
                                                this.btnAprobar_Resolucion.Enabled = false;
                                                this.btn_visualizar_resolucion.Enabled = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else {
                // Reached when the service returned zero or several recourses; only the label
                // changes and no other control is reset.
                this.lblError.Text = "No presenta recurso de apelación.";
            }
        }

        /// <summary>
        /// Returns the visa expiry as short-date text: the approval date of CCM plus the
        /// Permanencia of the form field m_CCM2 (not of CCM), in the unit given by valor.
        /// </summary>
        private string ObtenerFechaVencVisa(string valor, Torbeto.Sim.Entidad.CambioCalMig CCM) {
            try {
                // "D" adds days, "M" months and "A" years; any other value gives an empty string.
                switch(valor) {
                case "D":
                    // The days case converts Permanencia to double for AddDays; the month and year
                    // cases convert it to int. Time of day is dropped before and after adding.
                    return Convert.ToDateTime(CCM.FechaAprobacion).Date.AddDays(Convert.ToDouble(this.m_CCM2.Permanencia)).Date.ToShortDateString();
                case "M":
                    // AddMonths clamps to the last valid day. For example, an approval on the 31st
                    // plus 1 month with "M" lands on the 30th when the next month has 30 days.
                    return Convert.ToDateTime(CCM.FechaAprobacion).Date.AddMonths(Convert.ToInt32(this.m_CCM2.Permanencia)).Date.ToShortDateString();
                case "A":
                    // Years are added the same way. A 29 February approval plus 1 year with "A"
                    // gives 28 February.
                    return Convert.ToDateTime(CCM.FechaAprobacion).Date.AddYears(Convert.ToInt32(this.m_CCM2.Permanencia)).Date.ToShortDateString();
                default:
                    return "";
                }
            }
            catch(Exception ex) {
                // Any conversion or null-reference failure is handed to SimException.LanzarError.
                // If that call returns, the caller gets an empty string, the same as for an
                // unknown unit.
                Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
                return "";
            }
        }

        /// <summary>
        /// Builds a notification document for a procedure and registers it through the remote
        /// service. The observaciones argument is stored in RequisitoAdjunto, while Observaciones
        /// and Sumilla are set to empty strings.
        /// </summary>
        private void RegistrarCedula(string NumeroTramite, int idtipotramite, string observaciones) {
            Torbeto.Sim.Entidad.DocumentoOficial objDocOficial = new Torbeto.Sim.Entidad.DocumentoOficial();
            // The date comes from the remote service rather than the local clock, and the same
            // value supplies the send date, the emission date and the year.
            DateTime fec = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual();
            // The document is attributed to the dependency configured in Globales.
            objDocOficial.IdDependencia = Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada;
            objDocOficial.FechaEnvio = fec;
            objDocOficial.FechaEmision = fec;
            objDocOficial.Ano = fec.Year.ToString();
            // The document type comes from the ID_DOC_CEDULA_NOTIF_SM parameter, and the same
            // parameter value is passed again as the second argument of
            // DocumentoOficialRegistrar2.
            objDocOficial.IdDocumento = Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
            objDocOficial.Sumilla = "";
            objDocOficial.Observaciones = "";
            objDocOficial.RequisitoAdjunto = observaciones;
            objDocOficial.Destinatario = "";
            objDocOficial.InicialesDirector = "/";
            objDocOficial.NumeroTramite = NumeroTramite;
            objDocOficial.IdDocRef = "TAM";
            objDocOficial.IdTipoTramite = idtipotramite;
            objDocOficial.Activo = true;
            // No result is read and nothing is caught here, so any failure of the remote call
            // propagates to the caller.
            Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialRegistrar2(objDocOficial, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
        }

        /// <summary>
        /// Formats a date as year-month-day with hyphens. Month and day are zero-padded to two
        /// digits and the year is left unpadded.
        /// </summary>
        private string convertirFecha(DateTime fecha) {
            string anio, mes, dia;
            anio = fecha.Year.ToString();
            mes = fecha.Month.ToString();
            dia = fecha.Day.ToString();
            // Single-digit months and days get a leading zero. For example, month 3 and day 7 of
            // year Y give "Y-03-07".
            if(fecha.Month < 10) {
                mes = "0" + mes;
            }
            if(fecha.Day < 10) {
                dia = "0" + dia;
            }
            // For four-digit years this matches the "yyyy-MM-dd" pattern; the result does not
            // depend on the current culture's date format.
            return anio + "-" + mes + "-" + dia;
        }
    }
}
