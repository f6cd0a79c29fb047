/*
 * Builds the alert list for the current procedure and registers it on the remote service.
 * VerificarAlertas drives the flow. It asks the REST alert service for alerts through
 * ConsultarAlertaRqRest. That method serializes a login payload and a person payload and hands
 * them to AlertaRqRest, which logs in and then queries, with DoRequest carrying the Authorization
 * header from the login reply into the query. It then runs consultarAntecedentesInm for the
 * background check, rebuilds ListEnt from both sources, saves it and reloads dgvAlertas. The form
 * fields tramiteInmActual and m_persona must be set beforehand, and mostrarReporteAntecedentesInm
 * prints a check result as a report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using CrystalDecisions.Shared;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Newtonsoft.Json;
using System.Net;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRegularizacionMigratoriaEx : Form
    {
        /// <summary>
        /// Stops early with a message box, and without touching ListEnt or the grid, when the alert
        /// service does not answer "200" or the background check returns no id. Otherwise it
        /// replaces ListEnt with service alerts 3 and 8 plus three fixed check entries, registers
        /// them and refreshes the grid.
        /// </summary>
        private void VerificarAlertas()
        {
            // Stays empty when the service answers "200" with no data, so only the three check
            // entries are registered.
            List<WsScmRqResponseProceso> listaAlertas = new List<WsScmRqResponseProceso>();
            WsScmRqResponse response = ConsultarAlertaRqRest();

            // The code is compared as a string. On a failed login, AlertaRqRest fills only
            // mensaje, and that text is what the else branch shows.
            if (response.codigo == "200")
            {
                if (response.data.Count > 0)
                {
                    // Procesar respuesta
                    foreach (WsScmRqResponseData proceso in response.data)
                    {
                        // Only the first data element is read; the break skips any further
                        // elements.
                        listaAlertas = proceso.listaAlertas;
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show("Error: " + response.mensaje.ToString(), "Alerta", MessageBoxButtons.OK,
                                                               MessageBoxIcon.Information);
                return;
            }

            // Monitoreo Automatico de los Datos de Extranjero
            string sMensaje = "";
            // Kept in the form field so the three check entries built below can read its
            // sub-results.
            verificacionAntecedentesResult = consultarAntecedentesInm(tramiteInmActual.NumeroTramite);

            // An id of zero or less is treated as a failed check and ends the method before
            // ListEnt is cleared, so nothing is registered.
            if (verificacionAntecedentesResult.nIdVerificacionAntecedentes > 0)
            {
                if (verificacionAntecedentesResult.nIdEstadoVerificacion == 1)
                {
                    sMensaje = "La verificación de antecedentes retornó datos que deben ser verificados.";
                }
                else
                {
                    sMensaje = "OK";
                }
            }
            else
            {
                sMensaje = "Se produjó una excepción al realizar la verificación de antecedentes";
                MessageBox.Show("Consulta. " + sMensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Cleared so that only this run's entries are sent to RegistrarAlertaTramite.
            ListEnt.Clear();

            AlertaTramite oEntalerta = null;

            if (listaAlertas.Count > 0)
            {

                foreach (WsScmRqResponseProceso proceso in listaAlertas)
                {
                    // Only alert ids 3 and 8 from the service become entries; every other id is
                    // dropped.
                    if (proceso.nIdAlerta == 3 || proceso.nIdAlerta == 8)
                    {
                        oEntalerta = new AlertaTramite();
                        oEntalerta.sNumeroTramite = tramiteInmActual.NumeroTramite;
                        oEntalerta.nIdAlerta = proceso.nIdAlerta;
                        oEntalerta.sCodigoMensajeAlerta = proceso.sCodigoMensajeAlerta;
                        oEntalerta.sMensajeAlerta = proceso.sMensajeAlerta;
                        oEntalerta.sTipoRestriccion = proceso.sTipoRestriccion;
                        oEntalerta.sObservacion = "CONSULTADO POR EL SERVICIO";
                        oEntalerta.sEstadoSub = "SIN";
                        oEntalerta.xArchivoSustento = null;
                        ListEnt.Add(oEntalerta);
                    }
                }
            }

            // The three check entries (101, 102, 103) are always added, whatever the alert service
            // returned.
            oEntalerta = new AlertaTramite();
            oEntalerta.sNumeroTramite = tramiteInmActual.NumeroTramite;
            oEntalerta.nIdAlerta = 101;//InpeaJudiciales
            // Code mapping used by all three entries: a state of 0 gives "00", and any state other
            // than 0 or 1 gives "01" (for example 2 gives "01"). A state of 1 or a missing
            // sub-result gives "03" with "NO CONSULTADO".
            if (verificacionAntecedentesResult != null && verificacionAntecedentesResult.auditoriaInmJudiciales != null && verificacionAntecedentesResult.auditoriaInmJudiciales.nIdEstadoVerificacion != 1)
            {
                oEntalerta.sCodigoMensajeAlerta = verificacionAntecedentesResult.auditoriaInmJudiciales.nIdEstadoVerificacion == 0 ? "00" : "01";
                // The judicial sub-result exposes its text as sMensajeResponse, while the penal
                // and police ones use sMensajeRespuesta.
                oEntalerta.sMensajeAlerta = verificacionAntecedentesResult.auditoriaInmJudiciales.sMensajeResponse;
            }
            else
            {
                oEntalerta.sCodigoMensajeAlerta = "03";
                oEntalerta.sMensajeAlerta = "NO CONSULTADO";
            }
            oEntalerta.sTipoRestriccion = "RESTRICTIVO";
            oEntalerta.sObservacion = "CONSULTADO POR EL SERVICIO INPEAJudiciales";
            oEntalerta.sEstadoSub = "SIN";
            oEntalerta.xArchivoSustento = null;
            ListEnt.Add(oEntalerta);

            // Same mapping as entry 101, read from the penal sub-result.
            oEntalerta = new AlertaTramite();
            oEntalerta.sNumeroTramite = tramiteInmActual.NumeroTramite;
            oEntalerta.nIdAlerta = 102;//PJAntecedentesPenales
            if (verificacionAntecedentesResult != null && verificacionAntecedentesResult.auditoriaInmPenales != null && verificacionAntecedentesResult.auditoriaInmPenales.nIdEstadoVerificacion != 1)
            {
                oEntalerta.sCodigoMensajeAlerta = verificacionAntecedentesResult.auditoriaInmPenales.nIdEstadoVerificacion == 0 ? "00" : "01";
                oEntalerta.sMensajeAlerta = verificacionAntecedentesResult.auditoriaInmPenales.sMensajeRespuesta;
            }
            else
            {
                oEntalerta.sCodigoMensajeAlerta = "03";
                oEntalerta.sMensajeAlerta = "NO CONSULTADO";
            }
            oEntalerta.sTipoRestriccion = "RESTRICTIVO";
            oEntalerta.sObservacion = "CONSULTADO POR EL SERVICIO PJAntecedentesPenales";
            oEntalerta.sEstadoSub = "SIN";
            oEntalerta.xArchivoSustento = null;
            ListEnt.Add(oEntalerta);

            // Same mapping as entry 101, read from the police sub-result.
            oEntalerta = new AlertaTramite();
            oEntalerta.sNumeroTramite = tramiteInmActual.NumeroTramite;
            oEntalerta.nIdAlerta = 103;//PnpAntPolicial
            if (verificacionAntecedentesResult != null && verificacionAntecedentesResult.auditoriaInmPoliciales != null && verificacionAntecedentesResult.auditoriaInmPoliciales.nIdEstadoVerificacion != 1)
            {
                oEntalerta.sCodigoMensajeAlerta = verificacionAntecedentesResult.auditoriaInmPoliciales.nIdEstadoVerificacion == 0 ? "00" : "01";
                oEntalerta.sMensajeAlerta = verificacionAntecedentesResult.auditoriaInmPoliciales.sMensajeRespuesta;
            }
            else
            {
                oEntalerta.sCodigoMensajeAlerta = "03";
                oEntalerta.sMensajeAlerta = "NO CONSULTADO";
            }
            oEntalerta.sTipoRestriccion = "RESTRICTIVO";
            oEntalerta.sObservacion = "CONSULTADO POR EL SERVICIO PnpAntPolicial";
            oEntalerta.sEstadoSub = "SIN";
            oEntalerta.xArchivoSustento = null;
            ListEnt.Add(oEntalerta);

            // Always true here, since three entries were added just above.
            if (ListEnt.Count > 0)
            {
                int valor;
                valor = 0;
                valor = Globales.ServicioRemoto.RegistrarAlertaTramite(ListEnt);

                // Any positive value from RegistrarAlertaTramite is taken as success.
                if (valor > 0)
                {
                    MessageBox.Show("Se Registro Correctamente las Alertas", "Alerta", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                    List<AlertaTramite> oLst = default(List<AlertaTramite>);
                    // The grid is reloaded from the server rather than bound to ListEnt, so it
                    // shows what was actually stored for the procedure.
                    oLst = Globales.ServicioRemoto.ListarAlertasTramite(tramiteInmActual.NumeroTramite);
                    // With auto-generation off, only the columns defined on dgvAlertas are shown.
                    dgvAlertas.AutoGenerateColumns = false;
                    dgvAlertas.DataSource = oLst;
                }
                else
                {
                    MessageBox.Show("No se Registro Correctamente las Alertas", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Metodo para realizar la consulta de alertas a traves de rest
        /// </summary>
        private WsScmRqResponse ConsultarAlertaRqRest()
        {

            // Login payload for the alert service, built from the current session's address, MAC
            // and machine name plus the station's domain and disk serial.
            LoginRequest loginInput = new LoginRequest();
            loginInput.estacion = new estacion();
            loginInput.estacion.sDireccionIp = Globales.ServicioRemoto.ObtenerSesionActual().IPAddress;
            loginInput.estacion.sDireccionMac = Globales.ServicioRemoto.ObtenerSesionActual().MacAddress;
            loginInput.estacion.sNombrePc = Globales.ServicioRemoto.ObtenerSesionActual().NombreEstacion;
            loginInput.estacion.sDominio = Globales.EstacionActual.Dominio;
            loginInput.estacion.sSerieHdd = Globales.EstacionActual.SerieHdd;
            loginInput.estacion.sSistemaOperativo = Environment.OSVersion.VersionString;
            loginInput.modulo = new modulo();
            loginInput.modulo.sModulo = "SCM";
            // The permission list holds just the single module name set above.
            loginInput.modulo.sModulosPermiso = new String[] { loginInput.modulo.sModulo };
            loginInput.password = Globales.ServicioRemoto.CriptarOutHashBytes(Globales.HashBytes2);
            loginInput.username = Globales.UsuarioActual.Login;
            // Serialized here but only sent later by AlertaRqRest, as the body of the login POST.
            string SerializeLoginOutput = JsonConvert.SerializeObject(loginInput);

            // Obtenemos la persona
            Persona oPersona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            // The Persona record comes from the procedure's person id, while the Extranjero
            // record, read through m_persona, supplies only the email.
            Extranjero oExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);

            rqRequest rqRequestPerInput = new rqRequest();
            rqRequestPerInput.nIdProceso = 3;
            rqRequestPerInput.sTipoControlMigratorio = "E";
            rqRequestPerInput.persona = new persona();
            // .Date drops the time part so that only the birth date is serialized.
            rqRequestPerInput.persona.dFechaNacimiento = oPersona.FechaNacimiento.Date;
            rqRequestPerInput.persona.sCorreoElectronico = oExtranjero.Email;
            rqRequestPerInput.persona.sIdDocumento = oPersona.IdDocIdentidad;
            rqRequestPerInput.persona.sIdEstadoCivil = oPersona.IdEstadoCivil;
            rqRequestPerInput.persona.sIdPaisNacimiento = oPersona.IdPaisNacimiento;
            rqRequestPerInput.persona.sIdPaisNacionalidad = oPersona.IdPaisNacionalidad;
            rqRequestPerInput.persona.sIdPaisResidencia = oPersona.IdPaisResidencia;
            rqRequestPerInput.persona.sIdPersona = oPersona.IdPersona.ToString();
            rqRequestPerInput.persona.sIdProfesion = oPersona.IdProfesion;
            rqRequestPerInput.persona.sPaterno = oPersona.ApellidoPaterno;
            rqRequestPerInput.persona.sMaterno = oPersona.ApellidoMaterno;
            rqRequestPerInput.persona.sNombres = oPersona.Nombre;
            rqRequestPerInput.persona.sNumeroDocumento = oPersona.NumDocIdentidad;
            rqRequestPerInput.persona.sSexo = oPersona.Sexo;
            // Sent as the body of the second POST, after a successful login.
            string SerializeRequestPerOutput = JsonConvert.SerializeObject(rqRequestPerInput);

            WsScmRqResponse response = AlertaRqRest(SerializeLoginOutput, SerializeRequestPerOutput);

            return response;
        }

        /// <summary>
        /// Metodos para acceder al servico de alertas
        /// </summary>
        private WsScmRqResponse AlertaRqRest(string SerializeLoginOutput, string SerializeRequestPerOutput)
        {
            // Both endpoints are read as parameters from the remote service: the first is used for
            // login and the second for the alert query.
            string baseUrl = Globales.ServicioRemoto.ParametroLeerUnParam("INM_URL_ALERTLOG");
            string alertaPerUrl = Globales.ServicioRemoto.ParametroLeerUnParam("INM_URL_ALERTCON");
            WsScmRqResponse rqResponse = new WsScmRqResponse();
            // Starts empty, so the login POST goes without an Authorization header. DoRequest
            // stores the header from the login reply here, and the query reuses it.
            string retValue = "";

            WsScmLoginResponse wsMigraGenLoginResponse =
                DoRequest<WsScmLoginResponse>(baseUrl, SerializeLoginOutput, ref retValue);

            // Any code other than "200" ends the call before the query, returning a response that
            // carries only the message.
            if (wsMigraGenLoginResponse.codigo != "200")
            {
                rqResponse.mensaje = "No se pudo iniciar sesión en el servicio de alertas";
                return rqResponse;
            }

            rqResponse = DoRequest<WsScmRqResponse>(alertaPerUrl, SerializeRequestPerOutput, ref retValue);

            return rqResponse;
        }

        /// <summary>
        /// Posts the request string as UTF-8 JSON, reads the whole body and deserializes it into T.
        /// When the reply carries a non-empty Authorization header, that value is written back
        /// through the ref argument. Failures propagate, and no caller in this file catches them.
        /// </summary>
        private T DoRequest<T>(string url, string request, ref string authorizationHeader)
        {
            T requestResult;
            try
            {
                string contentType = @"application/json";
                HttpWebRequest requestPost = (HttpWebRequest)WebRequest.Create(new Uri(url));
                // An empty string means no header is sent.
                if (authorizationHeader != @"")
                {
                    requestPost.Headers["Authorization"] = authorizationHeader;
                }
                requestPost.Method = "POST";
                byte[] requestBytes = Encoding.UTF8.GetBytes(request);
                    requestPost.ContentType = contentType;
                    // The length is counted in UTF-8 bytes, not characters; for example, "ñ"
                    // counts as 2.
                    requestPost.ContentLength = requestBytes.Length;
                Stream requestStream = requestPost.GetRequestStream();
                requestStream.Write(requestBytes, 0, requestBytes.Length);                
                requestStream.Close();
                WebResponse response = requestPost.GetResponse();
                requestStream = response.GetResponseStream();

                StreamReader sr2 = new StreamReader(requestStream);
                string strReadB = sr2.ReadToEnd();
                // Deserialized before the streams are closed, so the body has already been read in
                // full.
                requestResult = JsonConvert.DeserializeObject<T>(strReadB);
                sr2.Close();
                requestStream.Close();
                // A missing or empty header leaves the caller's value unchanged.
                string authorization = response.Headers["Authorization"];
                if (authorization != null && authorization != @"")
                {
                    authorizationHeader = authorization;
                }
                response.Close();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return requestResult;
        }

        /// <summary>
        /// Metodo para realizar la consulta de antecedentes inm
        /// </summary>
        /// <param name="sNumTramite"></param>
        /// <returns></returns>
        private VerificacionAntecedentesInm consultarAntecedentesInm(string sNumTramite)
        {
            // The request carries the person from m_persona, the procedure number, and the current
            // user and station for audit.
            VerificacionAntecedentesInm verificacionAntecedentesResult = new VerificacionAntecedentesInm();

            verificacionAntecedentesResult.sNombres = m_persona.Nombre;
            verificacionAntecedentesResult.sPrimerApellido = m_persona.ApellidoPaterno;
            verificacionAntecedentesResult.sSegundoApellido = m_persona.ApellidoMaterno;

            verificacionAntecedentesResult.uIdPersona = m_persona.IdPersona;
            verificacionAntecedentesResult.sNumDocIdentidad = m_persona.NumDocIdentidad;

            verificacionAntecedentesResult.sIdPaisNacionalidad = m_persona.IdPaisNacionalidad;
            verificacionAntecedentesResult.sIdDocIdentidad = m_persona.IdDocIdentidad;
            verificacionAntecedentesResult.sNumeroTramite = sNumTramite;

            verificacionAntecedentesResult.nIdoperador = Globales.UsuarioActual.IdOperador;
            verificacionAntecedentesResult.nIdSesion = Globales.UsuarioActual.IdSesion;
            verificacionAntecedentesResult.sDniUsuario = Globales.UsuarioActual.DNI;
            verificacionAntecedentesResult.sMacAuditoria = Globales.EstacionActual.SerieTarjeta;
            verificacionAntecedentesResult.sIpAuditoria = Globales.EstacionActual.NumeroIP;
            verificacionAntecedentesResult.sNombrePc = Globales.EstacionActual.Nombre;
            verificacionAntecedentesResult.sNombreUsuario = Globales.UsuarioActual.Login;
            verificacionAntecedentesResult.sModoConsulta = "4";// consulta por el proceso de regularizacion
            verificacionAntecedentesResult.sObservaciones = "";

            // The local object is replaced by the service's result. VerificarAlertas reads its id,
            // its state and the judicial, penal and police sub-results.
            verificacionAntecedentesResult = Globales.ServicioRemoto.getVerificarAntecedentesInm(verificacionAntecedentesResult);

            return verificacionAntecedentesResult;
        }

        /// <summary>
        /// Metodo para mostrar el reporte de antecedentes inm
        /// </summary>
        /// <param name="verificacionAntecedentesResult"></param>
        private void mostrarReporteAntecedentesInm(VerificacionAntecedentesInm verificacionAntecedentesResult)
        {
            RptAntecedentes rpt = new RptAntecedentes();

            // The check result is converted into a list so it can serve as the report's data
            // source.
            List<VerificacionAntecedentesInmRpt> lista = convertirVerificacionRpt(verificacionAntecedentesResult);

            rpt.SetDataSource(lista);
            // The "operador" report parameter takes the current user's name.
            rpt.SetParameterValue("operador", Globales.UsuarioActual.Nombre);

            // Shows a preview with MostrarDevice set to false, then closes the report.
            Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = false }, rpt, this);
            rpt.Close();

        }
    }
}
