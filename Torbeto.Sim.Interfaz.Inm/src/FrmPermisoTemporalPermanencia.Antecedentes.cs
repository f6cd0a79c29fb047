/*
 * Backs the background-check part of the temporary-permanence permit form. It sends a person's
 * identity to a remote service for judicial, criminal and police checks, flattens the result into
 * report rows and previews the report. It also runs the review-documents button, which flashes
 * while the procedure awaits correction, and the observed/corrected radio buttons that register
 * notifications. The report path runs from btnRptAlertas_Click, which reuses or loads the form
 * field verificacionAntecedentesResult, through mostrarReporteAntecedentesInm into
 * convertirVerificacionRpt. The handlers share the form state tramiteInmActual, m_persona, timer1
 * and bFlag, and the current user, station and remote service held in Comun.Globales.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermisoTemporalPermanencia : Form
    {
        /// <summary>
        /// Generic JSON-over-HTTP helper: sends request as a UTF-8 POST body to url and
        /// deserializes the whole response body into T with Json.NET. authorizationHeader works in
        /// both directions. A non-empty value going in is sent as the Authorization header. A
        /// non-empty Authorization header on the response overwrites the caller's variable, so
        /// passing the same variable to successive calls carries a refreshed token forward. A bad
        /// URL, network error, non-success HTTP status (GetResponse throws WebException for these)
        /// or JSON that does not fit T all end the call with an exception.
        /// </summary>
        private T DoRequest<T>(String url, String request, ref String authorizationHeader)
        {
            T result;

            try
            {
                // Only the request is declared as JSON; the response is parsed as JSON whatever
                // content type the server returns.
                const String postContentType = "application/json";

                var webRequest = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(new Uri(url));

                // Comparing against "" means an empty caller value sends no Authorization header
                // at all, rather than an empty one.
                if (authorizationHeader != "")
                    webRequest.Headers["Authorization"] = authorizationHeader;

                webRequest.Method = "POST";
                
                // ContentLength must be the byte count, not the character count. With UTF-8 a body
                // such as {"a":"ñ"} has 9 characters but 10 bytes, because "ñ" takes two bytes.
                byte[] bodyBytes = System.Text.Encoding.UTF8.GetBytes(request);

                webRequest.ContentType = postContentType;                
                webRequest.ContentLength = bodyBytes.Length;

                // The body is written and its stream closed before GetResponse; HttpWebRequest
                // sends the request once the declared ContentLength bytes are written, so the
                // order of these steps matters.
                var requestStream = webRequest.GetRequestStream();
                requestStream.Write(bodyBytes, 0, bodyBytes.Length);
                requestStream.Close();

                var response = webRequest.GetResponse();

                requestStream = response.GetResponseStream();

                var reader = new System.IO.StreamReader(requestStream);
                // The whole body is read into one string before parsing, so the full response is
                // held in memory at once.
                string line = reader.ReadToEnd();

                result = JsonConvert.DeserializeObject<T>(line);

                reader.Close();
                requestStream.Close();

                // The header is read only after the body is consumed. A response without an
                // Authorization header, or with an empty one, leaves the caller's previous token
                // unchanged.
                String authHeader = response.Headers["Authorization"];
                if (authHeader != null && authHeader != "")
                    authorizationHeader = authHeader;

                response.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Builds a background-check request from the person loaded into m_persona plus the
        /// logged-in operator and workstation, and runs it on the remote service. sNumTramite ties
        /// the check to the procedure being processed.
        /// </summary>
        private VerificacionAntecedentesInm consultarAntecedentesInm(string sNumTramite)
        {
            VerificacionAntecedentesInm verificacionAntecedentes = new VerificacionAntecedentesInm();

            verificacionAntecedentes.sNombres = m_persona.Nombre;
            verificacionAntecedentes.sPrimerApellido = m_persona.ApellidoPaterno;
            verificacionAntecedentes.sSegundoApellido = m_persona.ApellidoMaterno;
            verificacionAntecedentes.uIdPersona = m_persona.IdPersona;
            verificacionAntecedentes.sNumDocIdentidad = m_persona.NumDocIdentidad;
            verificacionAntecedentes.sIdPaisNacionalidad = m_persona.IdPaisNacionalidad;
            verificacionAntecedentes.sIdDocIdentidad = m_persona.IdDocIdentidad;
            verificacionAntecedentes.sNumeroTramite = sNumTramite;
            // Operator, session, user DNI and login come from Comun.Globales.UsuarioActual. MAC,
            // IP and PC name come from Comun.Globales.EstacionActual. These fill the audit fields
            // echoed back in each sub-audit of the response.
            verificacionAntecedentes.nIdoperador = Comun.Globales.UsuarioActual.IdOperador;
            verificacionAntecedentes.nIdSesion = Comun.Globales.UsuarioActual.IdSesion;
            verificacionAntecedentes.sDniUsuario = Comun.Globales.UsuarioActual.DNI;
            verificacionAntecedentes.sMacAuditoria = Comun.Globales.EstacionActual.SerieTarjeta;
            verificacionAntecedentes.sIpAuditoria = Comun.Globales.EstacionActual.NumeroIP;
            verificacionAntecedentes.sNombrePc = Comun.Globales.EstacionActual.Nombre;
            verificacionAntecedentes.sNombreUsuario = Comun.Globales.UsuarioActual.Login;
            // Mode "4" is the same value btnRptAlertas_Click passes when it reads a stored
            // verification back by procedure number, so both paths use one query mode.
            verificacionAntecedentes.sModoConsulta = "4";
            verificacionAntecedentes.sObservaciones = "";

            // The variable is overwritten with the service's answer. The caller receives the
            // server's object, whose nested judicial, criminal and police audits
            // convertirVerificacionRpt later reads, not the request built above.
            verificacionAntecedentes = Comun.Globales.ServicioRemoto.getVerificarAntecedentesInm(verificacionAntecedentes);

            return verificacionAntecedentes;
        }

        /// <summary>
        /// Turns one verification result into report rows and opens a print preview of the
        /// background-check report. The operator name shown on the report comes from the current
        /// user, not from the verification's own audit user.
        /// </summary>
        private void mostrarReporteAntecedentesInm(VerificacionAntecedentesInm verificacionAntecedentesResult)
        {
            RptAntecedentes rptAntecedentes = new RptAntecedentes();

            // The report takes a flat list. Each row repeats the header and the three audit
            // sections alongside one police-detail person (see convertirVerificacionRpt).
            var verificacionRpt = convertirVerificacionRpt(verificacionAntecedentesResult);

            rptAntecedentes.SetDataSource(verificacionRpt);
            rptAntecedentes.SetParameterValue("operador", Comun.Globales.UsuarioActual.Nombre);


            // The preview is opened with this form as its owner. rptAntecedentes.Close runs after
            // Comun.Impresion.Preliminar returns, releasing the report document.
            ParametrosDevice parametrosDevice = new ParametrosDevice();
            parametrosDevice.MostrarDevice = false;
            Comun.Impresion.Preliminar(parametrosDevice, rptAntecedentes, this);

            rptAntecedentes.Close();
        }

        /// <summary>
        /// Flattens the nested verification into report rows. It copies the header (_VA), judicial
        /// (_JU), criminal (_PN) and police (_PO) fields once into locals. Then it stamps those
        /// same values onto one row per person in the police audit's listaPersonas, adding that
        /// person's detail (_DET_POL). For example, with three listed persons it returns three rows
        /// identical except for their _DET_POL fields; with none it returns a single row whose
        /// detail strings are empty. Every string is normalized so that null becomes "", and
        /// value-type fields are copied as they are.
        /// </summary>
        private System.Collections.Generic.List<VerificacionAntecedentesInmRpt> convertirVerificacionRpt(VerificacionAntecedentesInm verificacionAntecedentesInm)
        {
            #region Verificacion
            bool bActivo_VA = verificacionAntecedentesInm.bActivo;
            DateTime dFechahoraAud_VA = verificacionAntecedentesInm.dFechahoraAud;
            // The birth date is rendered with ToString, using the current culture's format, and
            // becomes "" when null, so the report field is always text.
            string dFechaNacimiento_VA = verificacionAntecedentesInm.dFechaNacimiento == null ? "" : verificacionAntecedentesInm.dFechaNacimiento.ToString();
            int nIdEstadoVerificacion_VA = verificacionAntecedentesInm.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_VA = verificacionAntecedentesInm.nIdVerificacionAntecedentes;
            string sDniUsuario_VA = verificacionAntecedentesInm.sDniUsuario == null ? "" : verificacionAntecedentesInm.sDniUsuario;
            string sEstadoVerificacion_VA = verificacionAntecedentesInm.sEstadoVerificacion == null ? "" : verificacionAntecedentesInm.sEstadoVerificacion;
            string sIdDocIdentidad_VA = verificacionAntecedentesInm.sIdDocIdentidad == null ? "" : verificacionAntecedentesInm.sIdDocIdentidad;
            string sIdPaisNacionalidad_VA = verificacionAntecedentesInm.sIdPaisNacionalidad == null ? "" : verificacionAntecedentesInm.sIdPaisNacionalidad;
            string sIpAuditoria_VA = verificacionAntecedentesInm.sIpAuditoria == null ? "" : verificacionAntecedentesInm.sIpAuditoria;
            string sMacAuditoria_VA = verificacionAntecedentesInm.sMacAuditoria == null ? "" : verificacionAntecedentesInm.sMacAuditoria;
            string sNombrePc_VA = verificacionAntecedentesInm.sNombrePc == null ? "" : verificacionAntecedentesInm.sNombrePc;
            string sModoConsulta_VA = verificacionAntecedentesInm.sModoConsulta == null ? "" : verificacionAntecedentesInm.sModoConsulta;
            string sNombres_VA = verificacionAntecedentesInm.sNombres == null ? "" : verificacionAntecedentesInm.sNombres;
            string sNombreUsuario_VA = verificacionAntecedentesInm.sNombreUsuario == null ? "" : verificacionAntecedentesInm.sNombreUsuario;
            string sNumDocIdentidad_VA = verificacionAntecedentesInm.sNumDocIdentidad == null ? "" : verificacionAntecedentesInm.sNumDocIdentidad;
            string sNumeroTramite_VA = verificacionAntecedentesInm.sNumeroTramite == null ? "" : verificacionAntecedentesInm.sNumeroTramite;
            string sObservaciones_VA = verificacionAntecedentesInm.sObservaciones == null ? "" : verificacionAntecedentesInm.sObservaciones;
            string sPrimerApellido_VA = verificacionAntecedentesInm.sPrimerApellido == null ? "" : verificacionAntecedentesInm.sPrimerApellido;
            string sSegundoApellido_VA = verificacionAntecedentesInm.sSegundoApellido == null ? "" : verificacionAntecedentesInm.sSegundoApellido;
            #endregion

            #region Judicial
            // The judicial, criminal and police sub-objects are dereferenced without a null check.
            // The service result must carry all three, and a missing one throws
            // NullReferenceException here before any row is built.
            AuditoriaInmJudiciales auditoriaInmJudiciales = verificacionAntecedentesInm.auditoriaInmJudiciales;

            // bError is a string in each audit, so it is null-normalized like the other text
            // fields rather than treated as a boolean.
            string bError_JU = auditoriaInmJudiciales.bError == null ? "" : auditoriaInmJudiciales.bError;
            DateTime dFechaHoraRegistra_JU = auditoriaInmJudiciales.dFechaHoraRegistra;
            int nIdAuditoriaJudiciales_JU = auditoriaInmJudiciales.nIdAuditoriaJudiciales;
            int nIdEstadoVerificacion_JU = auditoriaInmJudiciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_JU = auditoriaInmJudiciales.nIdVerificacionAntecedentes;
            string sApemat_JU = auditoriaInmJudiciales.sApemat == null ? "" : auditoriaInmJudiciales.sApemat;
            string sApepat_JU = auditoriaInmJudiciales.sApepat == null ? "" : auditoriaInmJudiciales.sApepat;
            string sEstadoVerificacion_JU = auditoriaInmJudiciales.sEstadoVerificacion == null ? "" : auditoriaInmJudiciales.sEstadoVerificacion;
            string sMensajeError_JU = auditoriaInmJudiciales.sMensajeError == null ? "" : auditoriaInmJudiciales.sMensajeError;
            string sMensajeResponse_JU = auditoriaInmJudiciales.sMensajeResponse == null ? "" : auditoriaInmJudiciales.sMensajeResponse;
            string sNombres_JU = auditoriaInmJudiciales.sNombres == null ? "" : auditoriaInmJudiciales.sNombres;
            #endregion

            #region Penales
            // Criminal audit fields, including the consulting entity's process and RUC and the
            // audit MAC, IP, PC and user, are copied under the _PN suffix.
            AuditoriaInmPenales auditoriaInmPenales = verificacionAntecedentesInm.auditoriaInmPenales;

            string bError_PN = auditoriaInmPenales.bError == null ? "" : auditoriaInmPenales.bError;
            DateTime dFechaHoraRegistra_PN = auditoriaInmPenales.dFechaHoraRegistra;
            int nIdAuditoriaPenales_PN = auditoriaInmPenales.nIdAuditoriaPenales;
            int nIdEstadoVerificacion_PN = auditoriaInmPenales.nIdEstadoVerificacion;
            string sApellidoMaterno_PN = auditoriaInmPenales.sApellidoMaterno == null ? "" : auditoriaInmPenales.sApellidoMaterno;
            string sApellidoPaterno_PN = auditoriaInmPenales.sApellidoPaterno == null ? "" : auditoriaInmPenales.sApellidoPaterno;
            string sAudDireccionMac_PN = auditoriaInmPenales.sAudDireccionMac == null ? "" : auditoriaInmPenales.sAudDireccionMac;
            string sAudIp_PN = auditoriaInmPenales.sAudIp == null ? "" : auditoriaInmPenales.sAudIp;
            string sAudNombrePc_PN = auditoriaInmPenales.sAudNombrePc == null ? "" : auditoriaInmPenales.sAudNombrePc;
            string sAudnombreUsuario_PN = auditoriaInmPenales.sAudnombreUsuario == null ? "" : auditoriaInmPenales.sAudnombreUsuario;
            string sCodigoRespuesta_PN = auditoriaInmPenales.sCodigoRespuesta == null ? "" : auditoriaInmPenales.sCodigoRespuesta;
            string sDni_PN = auditoriaInmPenales.sDni == null ? "" : auditoriaInmPenales.sDni;
            string sEstadoVerificacion_PN = auditoriaInmPenales.sEstadoVerificacion == null ? "" : auditoriaInmPenales.sEstadoVerificacion;
            string sMensajeError_PN = auditoriaInmPenales.sMensajeError == null ? "" : auditoriaInmPenales.sMensajeError;
            string sMensajeRespuesta_PN = auditoriaInmPenales.sMensajeRespuesta == null ? "" : auditoriaInmPenales.sMensajeRespuesta;
            string sMotivoConsulta_PN = auditoriaInmPenales.sMotivoConsulta == null ? "" : auditoriaInmPenales.sMotivoConsulta;
            string sNombre1_PN = auditoriaInmPenales.sNombre1 == null ? "" : auditoriaInmPenales.sNombre1;
            string sNombre2_PN = auditoriaInmPenales.sNombre2 == null ? "" : auditoriaInmPenales.sNombre2;
            string sNombre3_PN = auditoriaInmPenales.sNombre3 == null ? "" : auditoriaInmPenales.sNombre3;
            string sProcesoEntidadConsultante_PN = auditoriaInmPenales.sProcesoEntidadConsultante == null ? "" : auditoriaInmPenales.sProcesoEntidadConsultante;
            string sRucEntidadConsultante_PN = auditoriaInmPenales.sRucEntidadConsultante == null ? "" : auditoriaInmPenales.sRucEntidadConsultante;
            #endregion

            #region Policiales
            // Police audit. Unlike the other sections, its dFechaHoraAud is already text and is
            // null-normalized, while dFechaHoraRegistra stays a DateTime.
            AuditoriaInmPoliciales auditoriaInmPoliciales = verificacionAntecedentesInm.auditoriaInmPoliciales;

            string bError_PO = auditoriaInmPoliciales.bError == null ? "" : auditoriaInmPoliciales.bError;
            string dFechaHoraAud_PO = auditoriaInmPoliciales.dFechaHoraAud == null ? "" : auditoriaInmPoliciales.dFechaHoraAud;
            DateTime dFechaHoraRegistra_PO = auditoriaInmPoliciales.dFechaHoraRegistra;
            int nIdAuditoriaPoliciales_PO = auditoriaInmPoliciales.nIdAuditoriaPoliciales;
            int nIdEstadoVerificacion_PO = auditoriaInmPoliciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_PO = auditoriaInmPoliciales.nIdVerificacionAntecedentes;
            string sClienteIp_PO = auditoriaInmPoliciales.sClienteIp == null ? "" : auditoriaInmPoliciales.sClienteIp;
            string sClienteMac_PO = auditoriaInmPoliciales.sClienteMac == null ? "" : auditoriaInmPoliciales.sClienteMac;
            string sCodigoRespuesta_PO = auditoriaInmPoliciales.sCodigoRespuesta == null ? "" : auditoriaInmPoliciales.sCodigoRespuesta;
            string sEstadoVerificacion_PO = auditoriaInmPoliciales.sEstadoVerificacion == null ? "" : auditoriaInmPoliciales.sEstadoVerificacion;
            string sIdDocIdentidad_PO = auditoriaInmPoliciales.sIdDocIdentidad == null ? "" : auditoriaInmPoliciales.sIdDocIdentidad;
            string sMaterno_PO = auditoriaInmPoliciales.sMaterno == null ? "" : auditoriaInmPoliciales.sMaterno;
            string sMensajeError_PO = auditoriaInmPoliciales.sMensajeError == null ? "" : auditoriaInmPoliciales.sMensajeError;
            string sMensajeRespuesta_PO = auditoriaInmPoliciales.sMensajeRespuesta == null ? "" : auditoriaInmPoliciales.sMensajeRespuesta;
            string sNombre_PO = auditoriaInmPoliciales.sNombre == null ? "" : auditoriaInmPoliciales.sNombre;
            string sNumDocIdentidad_PO = auditoriaInmPoliciales.sNumDocIdentidad == null ? "" : auditoriaInmPoliciales.sNumDocIdentidad;
            string sPaterno_PO = auditoriaInmPoliciales.sPaterno == null ? "" : auditoriaInmPoliciales.sPaterno;
            #endregion

            // The list is always returned with at least one row, so the report always has a page
            // with the verification header.
            var listaReporte = new System.Collections.Generic.List<VerificacionAntecedentesInmRpt>();
            VerificacionAntecedentesInmRpt registro;

            // listaPersonas must also be non-null. Its count decides between one row per detail
            // person and the single fallback row below.
            if (auditoriaInmPoliciales.listaPersonas.Count > 0)
            {
                // Each iteration creates a new row object. Reusing registro without new would add
                // the same reference repeatedly, and every row would show the last person.
                foreach (AuditoriaInmpolicialDetalle item in auditoriaInmPoliciales.listaPersonas)
                {
                    registro = new VerificacionAntecedentesInmRpt();
                    #region Verificacion
                    registro.bActivo_VA = bActivo_VA;
                    registro.dFechahoraAud_VA = dFechahoraAud_VA;
                    registro.dFechaNacimiento_VA = dFechaNacimiento_VA;
                    registro.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                    registro.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                    registro.sDniUsuario_VA = sDniUsuario_VA;
                    registro.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                    registro.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                    registro.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                    registro.sIpAuditoria_VA = sIpAuditoria_VA;
                    registro.sMacAuditoria_VA = sMacAuditoria_VA;
                    registro.sNombrePc_VA = sNombrePc_VA;
                    registro.sModoConsulta_VA = sModoConsulta_VA;
                    registro.sNombres_VA = sNombres_VA;
                    registro.sNombreUsuario_VA = sNombreUsuario_VA;
                    registro.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                    registro.sNumeroTramite_VA = sNumeroTramite_VA;
                    registro.sObservaciones_VA = sObservaciones_VA;
                    registro.sPrimerApellido_VA = sPrimerApellido_VA;
                    registro.sSegundoApellido_VA = sSegundoApellido_VA;
                    #endregion
                    #region Judicial
                    registro.bError_JU = bError_JU;
                    registro.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                    registro.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                    registro.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                    registro.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                    registro.sApemat_JU = sApemat_JU;
                    registro.sApepat_JU = sApepat_JU;
                    registro.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                    registro.sMensajeError_JU = sMensajeError_JU;
                    registro.sMensajeResponse_JU = sMensajeResponse_JU;
                    registro.sNombres_JU = sNombres_JU;
                    #endregion
                    #region Penales
                    registro.bError_PN = bError_PN;
                    registro.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                    registro.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                    registro.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                    registro.sApellidoMaterno_PN = sApellidoMaterno_PN;
                    registro.sApellidoPaterno_PN = sApellidoPaterno_PN;
                    registro.sAudDireccionMac_PN = sAudDireccionMac_PN;
                    registro.sAudIp_PN = sAudIp_PN;
                    registro.sAudNombrePc_PN = sAudNombrePc_PN;
                    registro.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                    registro.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                    registro.sDni_PN = sDni_PN;
                    registro.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                    registro.sMensajeError_PN = sMensajeError_PN;
                    registro.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                    registro.sMotivoConsulta_PN = sMotivoConsulta_PN;
                    registro.sNombre1_PN = sNombre1_PN;
                    registro.sNombre2_PN = sNombre2_PN;
                    registro.sNombre3_PN = sNombre3_PN;
                    registro.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                    registro.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                    #endregion
                    #region Policiales
                    registro.bError_PO = bError_PO;
                    registro.dFechaHoraAud_PO = dFechaHoraAud_PO;
                    registro.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                    registro.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                    registro.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                    registro.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                    registro.sClienteIp_PO = sClienteIp_PO;
                    registro.sClienteMac_PO = sClienteMac_PO;
                    registro.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                    registro.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                    registro.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                    registro.sMaterno_PO = sMaterno_PO;
                    registro.sMensajeError_PO = sMensajeError_PO;
                    registro.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                    registro.sNombre_PO = sNombre_PO;
                    registro.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                    registro.sPaterno_PO = sPaterno_PO;
                    #endregion
                    #region Policiales - Detalle
                    // Only these _DET_POL fields differ between rows. The detail's registration
                    // time is copied directly, and each text field is null-normalized.
                    registro.dFechaHoraRegistra_DET_POL = item.dFechaHoraRegistra;
                    registro.sApellidoMaterno_DET_POL = item.sApellidoMaterno == null ? "" : item.sApellidoMaterno;
                    registro.sApellidoPaterno_DET_POL = item.sApellidoPaterno == null ? "" : item.sApellidoPaterno;
                    registro.sCodigoMensaje_DET_POL = item.sCodigoMensaje == null ? "" : item.sCodigoMensaje;
                    registro.sCodigoPersona_DET_POL = item.sCodigoPersona == null ? "" : item.sCodigoPersona;
                    registro.sContextura_DET_POL = item.sContextura == null ? "" : item.sContextura;
                    registro.sDescripcionMensaje_DET_POL = item.sDescripcionMensaje == null ? "" : item.sDescripcionMensaje;
                    registro.sDobleIdentidad_DET_POL = item.sDobleIdentidad == null ? "" : item.sDobleIdentidad;
                    registro.sFechaNacimiento_DET_POL = item.sFechaNacimiento == null ? "" : item.sFechaNacimiento;
                    registro.sLugarNacimiento_DET_POL = item.sLugarNacimiento == null ? "" : item.sLugarNacimiento;
                    registro.sNombreCompleto_DET_POL = item.sNombreCompleto == null ? "" : item.sNombreCompleto;
                    registro.sNombreMadre_DET_POL = item.sNombreMadre == null ? "" : item.sNombreMadre;
                    registro.sNombrePadre_DET_POL = item.sNombrePadre == null ? "" : item.sNombrePadre;
                    registro.sNombres_DET_POL = item.sNombres == null ? "" : item.sNombres;
                    registro.sNroDocumento_DET_POL = item.sNroDocumento == null ? "" : item.sNroDocumento;
                    registro.sSexo_DET_POL = item.sSexo == null ? "" : item.sSexo;
                    registro.sTipoDocumento_DET_POL = item.sTipoDocumento == null ? "" : item.sTipoDocumento;
                    registro.sTalla_DET_POL = item.sTalla == null ? "" : item.sTalla;
                    #endregion

                    listaReporte.Add(registro);
                }
            }
            else
            {
                // Fallback row when the police audit lists nobody. It carries the same header and
                // audit values as the loop rows so the report layout still fills.
                registro = new VerificacionAntecedentesInmRpt();
                #region Verificacion
                registro.bActivo_VA = bActivo_VA;
                registro.dFechahoraAud_VA = dFechahoraAud_VA;
                registro.dFechaNacimiento_VA = dFechaNacimiento_VA;
                registro.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                registro.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                registro.sDniUsuario_VA = sDniUsuario_VA;
                registro.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                registro.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                registro.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                registro.sIpAuditoria_VA = sIpAuditoria_VA;
                registro.sMacAuditoria_VA = sMacAuditoria_VA;
                registro.sNombrePc_VA = sNombrePc_VA;
                registro.sModoConsulta_VA = sModoConsulta_VA;
                registro.sNombres_VA = sNombres_VA;
                registro.sNombreUsuario_VA = sNombreUsuario_VA;
                registro.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                registro.sNumeroTramite_VA = sNumeroTramite_VA;
                registro.sObservaciones_VA = sObservaciones_VA;
                registro.sPrimerApellido_VA = sPrimerApellido_VA;
                registro.sSegundoApellido_VA = sSegundoApellido_VA;
                #endregion
                #region Judicial
                registro.bError_JU = bError_JU;
                registro.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                registro.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                registro.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                registro.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                registro.sApemat_JU = sApemat_JU;
                registro.sApepat_JU = sApepat_JU;
                registro.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                registro.sMensajeError_JU = sMensajeError_JU;
                registro.sMensajeResponse_JU = sMensajeResponse_JU;
                registro.sNombres_JU = sNombres_JU;
                #endregion
                #region Penales
                registro.bError_PN = bError_PN;
                registro.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                registro.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                registro.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                registro.sApellidoMaterno_PN = sApellidoMaterno_PN;
                registro.sApellidoPaterno_PN = sApellidoPaterno_PN;
                registro.sAudDireccionMac_PN = sAudDireccionMac_PN;
                registro.sAudIp_PN = sAudIp_PN;
                registro.sAudNombrePc_PN = sAudNombrePc_PN;
                registro.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                registro.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                registro.sDni_PN = sDni_PN;
                registro.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                registro.sMensajeError_PN = sMensajeError_PN;
                registro.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                registro.sMotivoConsulta_PN = sMotivoConsulta_PN;
                registro.sNombre1_PN = sNombre1_PN;
                registro.sNombre2_PN = sNombre2_PN;
                registro.sNombre3_PN = sNombre3_PN;
                registro.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                registro.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                #endregion
                #region Policiales
                registro.bError_PO = bError_PO;
                registro.dFechaHoraAud_PO = dFechaHoraAud_PO;
                registro.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                registro.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                registro.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                registro.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                registro.sClienteIp_PO = sClienteIp_PO;
                registro.sClienteMac_PO = sClienteMac_PO;
                registro.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                registro.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                registro.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                registro.sMaterno_PO = sMaterno_PO;
                registro.sMensajeError_PO = sMensajeError_PO;
                registro.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                registro.sNombre_PO = sNombre_PO;
                registro.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                registro.sPaterno_PO = sPaterno_PO;
                #endregion

                // With no police detail, the detail timestamp is filled from the criminal audit's
                // registration time, and every other detail text is set to "".
                registro.dFechaHoraRegistra_DET_POL = auditoriaInmPenales.dFechaHoraRegistra;
                registro.sApellidoMaterno_DET_POL = "";
                registro.sApellidoPaterno_DET_POL = "";
                registro.sCodigoMensaje_DET_POL = "";
                registro.sCodigoPersona_DET_POL = "";
                registro.sContextura_DET_POL = "";
                registro.sDescripcionMensaje_DET_POL = "";
                registro.sDobleIdentidad_DET_POL = "";
                registro.sFechaNacimiento_DET_POL = "";
                registro.sLugarNacimiento_DET_POL = "";
                registro.sNombreCompleto_DET_POL = "";
                registro.sNombreMadre_DET_POL = "";
                registro.sNombrePadre_DET_POL = "";
                registro.sNombres_DET_POL = "";
                registro.sNroDocumento_DET_POL = "";
                registro.sSexo_DET_POL = "";
                registro.sTipoDocumento_DET_POL = "";
                registro.sTalla_DET_POL = "";

                listaReporte.Add(registro);
            }

            // The caller hands this list straight to the report as its data source.
            return listaReporte;
        }

        /// <summary>
        /// Shows the background-check report for the current procedure. A verification is loaded by
        /// procedure number only when the form has none cached. Nothing is shown unless a
        /// verification exists and the alerts grid has at least one row.
        /// </summary>
        private void btnRptAlertas_Click(object sender, EventArgs e)
        {
            if (verificacionAntecedentesResult == null)
            {
                // The remote call may return null. In that case the check below skips the report
                // and the field stays null, so the next click queries again.
                verificacionAntecedentesResult = Comun.Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado(tramiteInmActual.NumeroTramite, "4");
            }


            // dgvAlertas having rows is required even when a verification is available. With an
            // empty alerts grid the button does nothing and shows no message.
            if (verificacionAntecedentesResult != null && dgvAlertas.Rows.Count>0)
            {
                // For the PER_TEM_PTP procedure type the verification is queried again on every
                // click. Its report therefore reflects the latest server state rather than the
                // cached result.
                if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
                {
                    #region Reporte Antecedentes
                    // This local shadows the field of the same name. The next line stores the
                    // fresh result back into the field so later clicks reuse it.
                    VerificacionAntecedentesInm verificacionAntecedentesResult = Comun.Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado(tramiteInmActual.NumeroTramite,"4");
                    this.verificacionAntecedentesResult = verificacionAntecedentesResult;
                    mostrarReporteAntecedentesInm(verificacionAntecedentesResult);
                    #endregion
                }
                else
                {
                    // Other procedure types reuse whatever verification is cached in the field,
                    // whether it was loaded at the top of this handler or earlier.
                    mostrarReporteAntecedentesInm(verificacionAntecedentesResult);
                }
            }
        }

        /// <summary>
        /// Opens the requirements viewer for the current procedure modally. When it closes, the
        /// button state is re-evaluated so changes made in the viewer show at once.
        /// </summary>
        private void btnRevDoc_Click(object sender, EventArgs e)
        {
            FrmVisualizadorRequisitoExpediente frmShowRequisito = new FrmVisualizadorRequisitoExpediente(tramiteInmActual.NumeroTramite);
            frmShowRequisito.ShowDialog();
            
            ValidarRevDoc();
        }

        /// <summary>
        /// Drives the flashing of the review-documents button from the server's correction status
        /// for the current procedure. While the status check returns true, timer1 keeps toggling
        /// the button colors.
        /// </summary>
        private void ValidarRevDoc()
        {
            // Starting an already running timer has no extra effect, so repeated validation while
            // correction is pending keeps a single flash cycle.
            if (Comun.Globales.ServicioRemoto.TramiteValidarEstatusSubsanacion(tramiteInmActual.NumeroTramite))
            {
                timer1.Start();
            }
            else
            {
                // Stopping the timer alone could leave the button frozen on red. The colors are
                // reset explicitly to the system defaults that timer1_Tick compares against.
                timer1.Stop();
                btnRevDoc.ForeColor = System.Drawing.SystemColors.WindowText;
                btnRevDoc.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// Toggles the review-documents button between white-on-red and the default
        /// WindowText-on-Control. Starting from the default, the first tick turns it red, the
        /// second restores it, and so on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The state is detected from ForeColor alone. Any foreground other than WindowText,
            // including White, switches the button back to the default pair.
            if (btnRevDoc.ForeColor == System.Drawing.SystemColors.WindowText)
            {
                btnRevDoc.ForeColor = System.Drawing.Color.White;
                btnRevDoc.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                btnRevDoc.ForeColor = System.Drawing.SystemColors.WindowText;
                btnRevDoc.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// Marks the procedure as observed. A foreign-citizen record with a non-blank email must
        /// exist for the procedure's person. The user must confirm. Only then are the radio states
        /// fixed and a notification registered on the server.
        /// </summary>
        private void rbtObservado_Click(object sender, EventArgs e)
        {
            // If the person has no foreign-citizen record, ExtranjeroLeer's null result is handled
            // below. Both radios are cleared so the click leaves no selection behind.
            var extranjero = Comun.Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

            if (extranjero == null)
            {
                MessageBox.Show("Debe registrar los datos del ciudadano Extranjero", "Mensaje",MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
                return;
            }

            // Trim makes an address of only spaces count as missing, the same as null or "".
            if (extranjero.Email == null || extranjero.Email.Trim() == "")
            {
                MessageBox.Show("Debe registrar el Email ó Correo Electrónico del ciudadano Extranjero", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
                return;
            }

            DialogResult dr = MessageBox.Show("¿Está seguro de registrar el trámite con la anotación OBSERVADO POR DATOS?", "Mensaje Observado", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Comparing the DialogResult name with "Yes" is equivalent to checking
            // DialogResult.Yes.
            if (dr.ToString().Equals("Yes"))
            {
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;

                rbtObservado.BackColor = System.Drawing.Color.Yellow;
                rbtObservado.ForeColor = System.Drawing.Color.Black;
                rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
                rbtSubsanado.ForeColor = System.Drawing.Color.Black;
                // After a confirmed observation, the observed radio is locked and the corrected
                // radio becomes available. This makes observed, then corrected, the only forward
                // path through the two handlers.
                rbtObservado.Enabled = false;
                rbtSubsanado.Enabled = true;
                // Status 0 with the observed-data text is registered after the radios are already
                // updated. If this remote call throws, the screen shows the observed state without
                // a registered notification.
                Comun.Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, 0, "OBSERVADO POR DATOS BIOMÉTRICOS", Comun.Globales.UsuarioActual.IdSesion, Comun.Globales.UsuarioActual.IdOperador);
                // Both confirmed handlers clear bFlag; the cancelled and validation-failure paths
                // leave it unchanged.
                bFlag = false;
            }
            else
            {
                // Declining the confirmation clears both radios, so the procedure shows neither
                // status.
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
            }
        }

        /// <summary>
        /// Marks the observed procedure's data as corrected after confirmation. Unlike the observed
        /// handler, it checks no citizen data, because the radio is only enabled after a confirmed
        /// observation.
        /// </summary>
        private void rbtSubsanado_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("¿Está seguro de registrar el trámite con la anotación BIOMETRÍAS SUBSANADAS?", "Mensaje Subsanado", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr.ToString().Equals("Yes"))
            {                
                // Status 1 is registered on the server before any radio changes. If the call
                // throws, the radios keep their observed state.
                Comun.Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, 1, "BIOMETRÍAS SUBSANADAS", Comun.Globales.UsuarioActual.IdSesion, Comun.Globales.UsuarioActual.IdOperador);

                rbtObservado.Checked = false;
                rbtSubsanado.Checked = true;

                rbtSubsanado.BackColor = System.Drawing.Color.YellowGreen;
                rbtSubsanado.ForeColor = System.Drawing.Color.Black;
                rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
                rbtObservado.ForeColor = System.Drawing.Color.Black;
                // Both radios are disabled after correction, so once confirmed this status cannot
                // be changed again from the form.
                rbtSubsanado.Enabled = false;
                rbtObservado.Enabled = false;

                bFlag = false;
            }
            else
            {
                // Declining puts the selection back on observed, the state the procedure was in
                // when this radio became enabled.
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;
            }
        }
    }
}
