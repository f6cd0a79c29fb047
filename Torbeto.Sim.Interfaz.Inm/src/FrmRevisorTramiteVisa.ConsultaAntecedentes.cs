/*
 * Runs the background check for the selected applicant, prints its stored result, and opens
 * attached scanned documents from the requirements grid. consultarAntecedentesInm validates the
 * applicant, the case and the signed-in user. It then builds a request from them, the form's
 * current stage and the workstation, and turns the service reply into a text that callers test
 * against "0". mostrarReporteAntecedentesInm reads the stored detailed verification for
 * m_expediente's procedure number, flattens it through convertirVerificacionRpt into report rows
 * and previews rptAntecedentes. The Mercosur check and the document viewer also rely on the case
 * selected in the grid, so a selection has to happen first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Diagnostics;
using System.IO;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramiteVisa : System.Windows.Forms.Form
    {
        #region Consumir Servicio
        /// <summary>
        /// Returns the text to show the user, or "0" when the check ran and found nothing to stop
        /// on. Callers must compare against "0", not "OK". "OK" only survives if no branch below
        /// overwrites it, and every path past validation overwrites it.
        /// </summary>
        private string consultarAntecedentesInm(Persona persona, ExpedienteRevisor expediente)
        {
            // codError only decides whether the service is called and is never returned, so
            // msgError is the only result. For example, with a null persona and a 7-character DNI,
            // codError becomes "1" at the first check, the length check is skipped, and the
            // persona message is returned.
            string msgError = "OK";
            string codError = "0";


            // The validations are not exclusive. Each failing check overwrites the message, so
            // when several fail, the last one in this order is what the user sees, while codError
            // stays "1".
            if (persona == null)
            {
                codError = "1";
                msgError = "Los datos de la persona son nulos";
            }
            if (expediente == null)
            {
                codError = "1";
                msgError = "Los datos del expediente son nulos";
            }
            // Globales.UsuarioActual is read throughout this method. Its DNI is both checked here
            // and sent below as sDniUsuario.
            if (Globales.UsuarioActual.DNI == null)
            {
                codError = "1";
                msgError = "El usuario consultante no tiene DNI";
            }

            // Runs only while nothing has failed yet, so a null DNI keeps its own message. For
            // example, "1234567" (7 characters) or "123456789" (9) is rejected, while any
            // 8-character value passes; its content is not checked.
            if (Globales.UsuarioActual.DNI != null && Globales.UsuarioActual.DNI.Length != 8 && codError.Equals("0"))
            {
                codError = "1";
                msgError = "El usuario consultante no tiene DNI o no es valido";
            }

            // Nothing is sent to the remote service unless every validation above passed.
            if (codError.Equals("0"))
            {
                // A fresh request object is built on each call, so nothing from an earlier check
                // is reused.
                VerificacionAntecedentesInm verificacionAntecedentesInm = new VerificacionAntecedentesInm();

                // Null document fields go out as empty strings rather than null, so the service
                // always receives a value for them.
                if (persona != null)
                {
                    // Names and IdPersona are copied as they are, null included. Only the three
                    // document fields below get a default.
                    verificacionAntecedentesInm.sNombres = persona.Nombre;
                    verificacionAntecedentesInm.sPrimerApellido = persona.ApellidoPaterno;
                    verificacionAntecedentesInm.sSegundoApellido = persona.ApellidoMaterno;
                    verificacionAntecedentesInm.uIdPersona = persona.IdPersona;
                    verificacionAntecedentesInm.sNumDocIdentidad = persona.NumDocIdentidad == null ? "" : persona.NumDocIdentidad;
                    verificacionAntecedentesInm.sIdPaisNacionalidad = persona.IdPaisNacionalidad == null ? "" : persona.IdPaisNacionalidad;
                    verificacionAntecedentesInm.sIdDocIdentidad = persona.IdDocIdentidad == null ? "" : persona.IdDocIdentidad;
                }
                else
                {
                    msgError = "1";
                }

                // etapaActual is dereferenced without a null test. It is set when a case is
                // selected in the grid, so a call before any selection throws out of this method.
                if (expediente != null)
                {
                    verificacionAntecedentesInm.sNumeroTramite = expediente.sNumeroTramite;
                    // The stage sent is the form's current stage, not one stored in the
                    // expediente.
                    verificacionAntecedentesInm.nIdEtapaTramite = this.etapaActual.IdEtapa;
                }
                // Operator, session, DNI and login identify the signed-in user who runs the query,
                // not the applicant.
                verificacionAntecedentesInm.nIdoperador = Globales.UsuarioActual.IdOperador;
                verificacionAntecedentesInm.nIdSesion = Globales.UsuarioActual.IdSesion;
                verificacionAntecedentesInm.sDniUsuario = Globales.UsuarioActual.DNI;
                // These audit fields identify the workstation (card serial, IP and machine name)
                // that made the query. They are taken from the global station, not from the
                // applicant.
                verificacionAntecedentesInm.sMacAuditoria = Globales.EstacionActual.SerieTarjeta;
                verificacionAntecedentesInm.sIpAuditoria = Globales.EstacionActual.NumeroIP;
                verificacionAntecedentesInm.sNombrePc = Globales.EstacionActual.Nombre;
                verificacionAntecedentesInm.sNombreUsuario = Globales.UsuarioActual.Login;
                // Both values are fixed for every query sent from this screen.
                verificacionAntecedentesInm.sModoConsulta = "1";
                verificacionAntecedentesInm.sObservaciones = "";
                // The request object is replaced by the service response, so every field read
                // after this line is what the service returned.
                verificacionAntecedentesInm = Globales.ServicioRemoto.getVerificarAntecedentesInm(verificacionAntecedentesInm);
                // An id greater than 0 means the service recorded a verification. Zero or less is
                // treated as a failure of the call itself, whatever the state says.
                if (verificacionAntecedentesInm.nIdVerificacionAntecedentes > 0)
                {
                    // State 1 blocks the process. Any other state with a valid id counts as passed
                    // and yields "0".
                    if (verificacionAntecedentesInm.nIdEstadoVerificacion == 1)
                    {
                        msgError = "No es posible continuar,la verificación de antecedentes retornó datos que deben ser verificados.";
                    }
                    else
                    {
                        msgError = "0";
                    }
                    
                }
                else {
                    msgError = "Se produjó una expeción al realizar la verificación de antecedentes";
                }
                
            }
            // With all validations passed, a reply with id 57 and state 2 returns "0". Id 57 with
            // state 1 returns the blocking text, and id 0 returns the exception text whatever its
            // state.
            return msgError;
        }

        /// <summary>
        /// Flattens one verification and its judicial, criminal and police audits into report rows,
        /// one row per person in the police detail list. Header and audit values are repeated on
        /// every row. For example, 3 police detail persons give 3 rows with identical _VA, _JU, _PN
        /// and _PO columns and different _DET_POL columns. Precondition: the three audit objects
        /// and listaPersonas must not be null, or a NullReferenceException is thrown before any row
        /// is built.
        /// </summary>
        private List<VerificacionAntecedentesInmRpt> convertirVerificacionRpt(VerificacionAntecedentesInm verificacionAntecedentesInm)
        {
            // Each header field is read once into a local, however many rows are built, and the
            // locals are then copied into every row.
            bool bActivo_VA = verificacionAntecedentesInm.bActivo;
            DateTime dFechahoraAud_VA = verificacionAntecedentesInm.dFechahoraAud;
            // The nullable date becomes text with the current culture's format, or "" when it has
            // no value, so the report column is always a string.
            String dFechaNacimiento_VA = verificacionAntecedentesInm.dFechaNacimiento == null ? "" : verificacionAntecedentesInm.dFechaNacimiento.ToString();
            // Value-type fields such as these ints, bools and DateTimes are copied as they are,
            // with no default applied.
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
            //JUDICIALES
            AuditoriaInmJudiciales auditoriaInmJudiciales = verificacionAntecedentesInm.auditoriaInmJudiciales;
            // Every string column is normalised from null to "" so the report never receives null
            // text fields.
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
            //PENALES
            AuditoriaInmPenales auditoriaInmPenales = verificacionAntecedentesInm.auditoriaInmPenales;
            // The criminal block carries its own audit id but, unlike the judicial and police
            // blocks, no verification id column.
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
            //POLICIALES
            AuditoriaInmPoliciales auditoriaInmPoliciales = verificacionAntecedentesInm.auditoriaInmPoliciales;
            string bError_PO = auditoriaInmPoliciales.bError == null ? "" : auditoriaInmPoliciales.bError;
            // This police audit date is carried as text, unlike the registration dates, which stay
            // DateTime.
            string dFechaHoraAud_PO = auditoriaInmPoliciales.dFechaHoraAud == null ? "" : auditoriaInmPoliciales.dFechaHoraAud.ToString();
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

            // Filled below with one row per police detail person, or with one fallback row.
            List<VerificacionAntecedentesInmRpt> lstInmRpt = new List<VerificacionAntecedentesInmRpt>();
            // With no police detail persons, a single row is still produced so the report has
            // something to print. Without it, the data source would be empty.
            if (auditoriaInmPoliciales.listaPersonas.Count > 0)
            {
                // Row order follows the order of listaPersonas as returned by the service.
                foreach (AuditoriaInmpolicialDetalle auditoriaInmpolicialDetalle in auditoriaInmPoliciales.listaPersonas)
                {
                    // Each person gets a new row object, so no two rows share an instance.
                    VerificacionAntecedentesInmRpt vrpt = new VerificacionAntecedentesInmRpt();

                    // These shared columns are set again in the fallback branch below. A column
                    // added to the report row has to be set in both blocks.
                    vrpt.bActivo_VA = bActivo_VA;
                    vrpt.dFechahoraAud_VA = dFechahoraAud_VA;
                    vrpt.dFechaNacimiento_VA = dFechaNacimiento_VA;
                    vrpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                    vrpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                    vrpt.sDniUsuario_VA = sDniUsuario_VA;
                    vrpt.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                    vrpt.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                    vrpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                    vrpt.sIpAuditoria_VA = sIpAuditoria_VA;
                    vrpt.sMacAuditoria_VA = sMacAuditoria_VA;
                    vrpt.sNombrePc_VA = sNombrePc_VA;
                    vrpt.sModoConsulta_VA = sModoConsulta_VA;
                    vrpt.sNombres_VA = sNombres_VA;
                    vrpt.sNombreUsuario_VA = sNombreUsuario_VA;
                    vrpt.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                    vrpt.sNumeroTramite_VA = sNumeroTramite_VA;
                    vrpt.sObservaciones_VA = sObservaciones_VA;
                    vrpt.sPrimerApellido_VA = sPrimerApellido_VA;
                    vrpt.sSegundoApellido_VA = sSegundoApellido_VA;
                    vrpt.bError_JU = bError_JU;
                    vrpt.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                    vrpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                    vrpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                    vrpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                    vrpt.sApemat_JU = sApemat_JU;
                    vrpt.sApepat_JU = sApepat_JU;
                    vrpt.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                    vrpt.sMensajeError_JU = sMensajeError_JU;
                    vrpt.sMensajeResponse_JU = sMensajeResponse_JU;
                    vrpt.sNombres_JU = sNombres_JU;
                    vrpt.bError_PN = bError_PN;
                    vrpt.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                    vrpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                    vrpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                    vrpt.sApellidoMaterno_PN = sApellidoMaterno_PN;
                    vrpt.sApellidoPaterno_PN = sApellidoPaterno_PN;
                    vrpt.sAudDireccionMac_PN = sAudDireccionMac_PN;
                    vrpt.sAudIp_PN = sAudIp_PN;
                    vrpt.sAudNombrePc_PN = sAudNombrePc_PN;
                    vrpt.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                    vrpt.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                    vrpt.sDni_PN = sDni_PN;
                    vrpt.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                    vrpt.sMensajeError_PN = sMensajeError_PN;
                    vrpt.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                    vrpt.sMotivoConsulta_PN = sMotivoConsulta_PN;
                    vrpt.sNombre1_PN = sNombre1_PN;
                    vrpt.sNombre2_PN = sNombre2_PN;
                    vrpt.sNombre3_PN = sNombre3_PN;
                    vrpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                    vrpt.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                    vrpt.bError_PO = bError_PO;
                    vrpt.dFechaHoraAud_PO = dFechaHoraAud_PO;
                    vrpt.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                    vrpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                    vrpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                    vrpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                    vrpt.sClienteIp_PO = sClienteIp_PO;
                    vrpt.sClienteMac_PO = sClienteMac_PO;
                    vrpt.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                    vrpt.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                    vrpt.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                    vrpt.sMaterno_PO = sMaterno_PO;
                    vrpt.sMensajeError_PO = sMensajeError_PO;
                    vrpt.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                    vrpt.sNombre_PO = sNombre_PO;
                    vrpt.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                    vrpt.sPaterno_PO = sPaterno_PO;
                    //DETALLE POLICIALES
                    vrpt.dFechaHoraRegistra_DET_POL = auditoriaInmpolicialDetalle.dFechaHoraRegistra;
                    //POR CADA DETALLE
                    vrpt.sApellidoMaterno_DET_POL = auditoriaInmpolicialDetalle.sApellidoMaterno == null ? "" : auditoriaInmpolicialDetalle.sApellidoMaterno;
                    vrpt.sApellidoPaterno_DET_POL = auditoriaInmpolicialDetalle.sApellidoPaterno == null ? "" : auditoriaInmpolicialDetalle.sApellidoPaterno;
                    vrpt.sCodigoMensaje_DET_POL = auditoriaInmpolicialDetalle.sCodigoMensaje == null ? "" : auditoriaInmpolicialDetalle.sCodigoMensaje;
                    vrpt.sCodigoPersona_DET_POL = auditoriaInmpolicialDetalle.sCodigoPersona == null ? "" : auditoriaInmpolicialDetalle.sCodigoPersona;
                    vrpt.sContextura_DET_POL = auditoriaInmpolicialDetalle.sContextura == null ? "" : auditoriaInmpolicialDetalle.sContextura;
                    vrpt.sDescripcionMensaje_DET_POL = auditoriaInmpolicialDetalle.sDescripcionMensaje == null ? "" : auditoriaInmpolicialDetalle.sDescripcionMensaje;
                    vrpt.sDobleIdentidad_DET_POL = auditoriaInmpolicialDetalle.sDobleIdentidad == null ? "" : auditoriaInmpolicialDetalle.sDobleIdentidad;
                    vrpt.sFechaNacimiento_DET_POL = auditoriaInmpolicialDetalle.sFechaNacimiento == null ? "" : auditoriaInmpolicialDetalle.sFechaNacimiento;
                    vrpt.sLugarNacimiento_DET_POL = auditoriaInmpolicialDetalle.sLugarNacimiento == null ? "" : auditoriaInmpolicialDetalle.sLugarNacimiento;
                    vrpt.sNombreCompleto_DET_POL = auditoriaInmpolicialDetalle.sNombreCompleto == null ? "" : auditoriaInmpolicialDetalle.sNombreCompleto;
                    vrpt.sNombreMadre_DET_POL = auditoriaInmpolicialDetalle.sNombreMadre == null ? "" : auditoriaInmpolicialDetalle.sNombreMadre;
                    vrpt.sNombrePadre_DET_POL = auditoriaInmpolicialDetalle.sNombrePadre == null ? "" : auditoriaInmpolicialDetalle.sNombrePadre;
                    vrpt.sNombres_DET_POL = auditoriaInmpolicialDetalle.sNombres == null ? "" : auditoriaInmpolicialDetalle.sNombres;
                    vrpt.sNroDocumento_DET_POL = auditoriaInmpolicialDetalle.sNroDocumento == null ? "" : auditoriaInmpolicialDetalle.sNroDocumento;
                    vrpt.sSexo_DET_POL = auditoriaInmpolicialDetalle.sSexo == null ? "" : auditoriaInmpolicialDetalle.sSexo;
                    vrpt.sTipoDocumento_DET_POL = auditoriaInmpolicialDetalle.sTipoDocumento == null ? "" : auditoriaInmpolicialDetalle.sTipoDocumento;
                    vrpt.sTalla_DET_POL = auditoriaInmpolicialDetalle.sTalla == null ? "" : auditoriaInmpolicialDetalle.sTalla;
                    lstInmRpt.Add(vrpt);
                }
            }
            else {
                // The fallback row carries the same header and audit columns as the rows built in
                // the loop.
                VerificacionAntecedentesInmRpt vrpt = new VerificacionAntecedentesInmRpt();

                vrpt.bActivo_VA = bActivo_VA;
                vrpt.dFechahoraAud_VA = dFechahoraAud_VA;
                vrpt.dFechaNacimiento_VA = dFechaNacimiento_VA;
                vrpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                vrpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                vrpt.sDniUsuario_VA = sDniUsuario_VA;
                vrpt.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                vrpt.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                vrpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                vrpt.sIpAuditoria_VA = sIpAuditoria_VA;
                vrpt.sMacAuditoria_VA = sMacAuditoria_VA;
                vrpt.sNombrePc_VA = sNombrePc_VA;
                vrpt.sModoConsulta_VA = sModoConsulta_VA;
                vrpt.sNombres_VA = sNombres_VA;
                vrpt.sNombreUsuario_VA = sNombreUsuario_VA;
                vrpt.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                vrpt.sNumeroTramite_VA = sNumeroTramite_VA;
                vrpt.sObservaciones_VA = sObservaciones_VA;
                vrpt.sPrimerApellido_VA = sPrimerApellido_VA;
                vrpt.sSegundoApellido_VA = sSegundoApellido_VA;
                vrpt.bError_JU = bError_JU;
                vrpt.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                vrpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                vrpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                vrpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                vrpt.sApemat_JU = sApemat_JU;
                vrpt.sApepat_JU = sApepat_JU;
                vrpt.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                vrpt.sMensajeError_JU = sMensajeError_JU;
                vrpt.sMensajeResponse_JU = sMensajeResponse_JU;
                vrpt.sNombres_JU = sNombres_JU;
                vrpt.bError_PN = bError_PN;
                vrpt.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                vrpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                vrpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                vrpt.sApellidoMaterno_PN = sApellidoMaterno_PN;
                vrpt.sApellidoPaterno_PN = sApellidoPaterno_PN;
                vrpt.sAudDireccionMac_PN = sAudDireccionMac_PN;
                vrpt.sAudIp_PN = sAudIp_PN;
                vrpt.sAudNombrePc_PN = sAudNombrePc_PN;
                vrpt.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                vrpt.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                vrpt.sDni_PN = sDni_PN;
                vrpt.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                vrpt.sMensajeError_PN = sMensajeError_PN;
                vrpt.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                vrpt.sMotivoConsulta_PN = sMotivoConsulta_PN;
                vrpt.sNombre1_PN = sNombre1_PN;
                vrpt.sNombre2_PN = sNombre2_PN;
                vrpt.sNombre3_PN = sNombre3_PN;
                vrpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                vrpt.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                vrpt.bError_PO = bError_PO;
                vrpt.dFechaHoraAud_PO = dFechaHoraAud_PO;
                vrpt.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                vrpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                vrpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                vrpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                vrpt.sClienteIp_PO = sClienteIp_PO;
                vrpt.sClienteMac_PO = sClienteMac_PO;
                vrpt.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                vrpt.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                vrpt.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                vrpt.sMaterno_PO = sMaterno_PO;
                vrpt.sMensajeError_PO = sMensajeError_PO;
                vrpt.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                vrpt.sNombre_PO = sNombre_PO;
                vrpt.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                vrpt.sPaterno_PO = sPaterno_PO;
                //DETALLE POLICIALES
                vrpt.dFechaHoraRegistra_DET_POL = auditoriaInmPenales.dFechaHoraRegistra;
                vrpt.sApellidoMaterno_DET_POL = "";
                vrpt.sApellidoPaterno_DET_POL = "";
                vrpt.sCodigoMensaje_DET_POL = "";
                vrpt.sCodigoPersona_DET_POL = "";
                vrpt.sContextura_DET_POL = "";
                vrpt.sDescripcionMensaje_DET_POL = "";
                vrpt.sDobleIdentidad_DET_POL = "";
                vrpt.sFechaNacimiento_DET_POL = "";
                vrpt.sLugarNacimiento_DET_POL = "";
                vrpt.sNombreCompleto_DET_POL = "";
                vrpt.sNombreMadre_DET_POL = "";
                vrpt.sNombrePadre_DET_POL = "";
                vrpt.sNombres_DET_POL = "";
                vrpt.sNroDocumento_DET_POL = "";
                vrpt.sSexo_DET_POL = "";
                vrpt.sTipoDocumento_DET_POL = "";
                vrpt.sTalla_DET_POL = "";
                lstInmRpt.Add(vrpt);
            }
            // Holds at least one row, because the fallback branch runs whenever listaPersonas is
            // empty.
            return lstInmRpt;
        }

        /// <summary>
        /// Loads the stored verification for the current procedure number and shows it as a print
        /// preview. It depends on m_expediente already being set.
        /// </summary>
        void mostrarReporteAntecedentesInm()
        {
            // The verification is read from the service by procedure number, not taken from the
            // reply inside consultarAntecedentesInm. With no case selected, m_expediente is null
            // and this line throws.
            VerificacionAntecedentesInm verificacionAntecedentesInm = Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado(m_expediente.sNumeroTramite);
            // The conversion throws if the stored verification lacks any of its three audit
            // objects or the police person list.
            List<VerificacionAntecedentesInmRpt> lstInmRpt = convertirVerificacionRpt(verificacionAntecedentesInm);
            // Each row of the list becomes a report record, so every header and audit field
            // appears on every printed row.
            this.rptAntecedentes.SetDataSource(lstInmRpt);
            // The report must define a parameter named "operador", or this call fails at run time.
            this.rptAntecedentes.SetParameterValue("operador", Globales.UsuarioActual.Nombre);
            ParametrosDevice parametrosDevice = new ParametrosDevice();
            // The preview is shown without asking for a printer device.
            parametrosDevice.MostrarDevice = false;
            Impresion.Preliminar(parametrosDevice, this.rptAntecedentes, this);
            // The report document is closed once the preview call returns. A later call sets the
            // data source again before showing it.
            this.rptAntecedentes.Close();
        }

        void setVerificacionBase(VerificacionAntecedentesInm verificacionAntecedentesInm)
        {
            VerificacionAntecedentesInmRpt vrpt = new VerificacionAntecedentesInmRpt();

            //VERIFICAR ANTECEDENTES
            bool bActivo_VA = verificacionAntecedentesInm.bActivo;
            DateTime dFechahoraAud_VA = verificacionAntecedentesInm.dFechahoraAud;
            DateTime? dFechaNacimiento_VA = verificacionAntecedentesInm.dFechaNacimiento;
            if (verificacionAntecedentesInm.dFechaNacimiento != null)
            {
                string dFecNa_VA = verificacionAntecedentesInm.dFechaNacimiento.ToString();
            }
            int nIdEstadoVerificacion_VA = verificacionAntecedentesInm.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_VA = verificacionAntecedentesInm.nIdVerificacionAntecedentes;
            if (verificacionAntecedentesInm.sDniUsuario != null)
            {
                string sDniUsuario_VA = verificacionAntecedentesInm.sDniUsuario;
            }
            if (verificacionAntecedentesInm.sEstadoVerificacion != null)
            {
                string sEstadoVerificacion_VA = verificacionAntecedentesInm.sEstadoVerificacion;
            }
            if (verificacionAntecedentesInm.sIdDocIdentidad != null)
            {
                string sIdDocIdentidad_VA = verificacionAntecedentesInm.sIdDocIdentidad;
            }
            if (verificacionAntecedentesInm.sIdPaisNacionalidad != null)
            {
                string sIdPaisNacionalidad_VA = verificacionAntecedentesInm.sIdPaisNacionalidad;
            }
            if (verificacionAntecedentesInm.sIpAuditoria != null)
            {
                string sIpAuditoria_VA = verificacionAntecedentesInm.sIpAuditoria;
            }
            if (verificacionAntecedentesInm.sMacAuditoria != null)
            {
                string sMacAuditoria_VA = verificacionAntecedentesInm.sMacAuditoria;
            }
            if (verificacionAntecedentesInm.sNombrePc != null)
            {
                string sNombrePc_VA = verificacionAntecedentesInm.sNombrePc;
            }
            if (verificacionAntecedentesInm.sModoConsulta != null)
            {
                string sModoConsulta_VA = verificacionAntecedentesInm.sModoConsulta;
            }
            if (verificacionAntecedentesInm.sNombres != null)
            {
                string sNombres_VA = verificacionAntecedentesInm.sNombres;
            }
            if (verificacionAntecedentesInm.sNombreUsuario != null)
            {
                string sNombreUsuario_VA = verificacionAntecedentesInm.sNombreUsuario;
            }
            if (verificacionAntecedentesInm.sNumDocIdentidad != null)
            {
                string sNumDocIdentidad_VA = verificacionAntecedentesInm.sNumDocIdentidad;
            }
            if (verificacionAntecedentesInm.sNumeroTramite != null)
            {
                string sNumeroTramite_VA = verificacionAntecedentesInm.sNumeroTramite;
            }
            if (verificacionAntecedentesInm.sObservaciones != null)
            {
                string sObservaciones_VA = verificacionAntecedentesInm.sObservaciones;
            }
            if (verificacionAntecedentesInm.sPrimerApellido != null)
            {
                string sPrimerApellido_VA = verificacionAntecedentesInm.sPrimerApellido;
            }
            if (verificacionAntecedentesInm.sSegundoApellido != null)
            {
                string sSegundoApellido_VA = verificacionAntecedentesInm.sSegundoApellido;
            }
            //JUDICIALES
            AuditoriaInmJudiciales auditoriaInmJudiciales = verificacionAntecedentesInm.auditoriaInmJudiciales;
            if (auditoriaInmJudiciales.bError != null)
            {
                string bError_JU = auditoriaInmJudiciales.bError;
            }
            DateTime dFechaHoraRegistra_JU = auditoriaInmJudiciales.dFechaHoraRegistra;
            int nIdAuditoriaJudiciales_JU = auditoriaInmJudiciales.nIdAuditoriaJudiciales;
            int nIdEstadoVerificacion_JU = auditoriaInmJudiciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_JU = auditoriaInmJudiciales.nIdVerificacionAntecedentes;
            if (auditoriaInmJudiciales.sApemat != null)
            {
                string sApemat_JU = auditoriaInmJudiciales.sApemat;
            }
            if (auditoriaInmJudiciales.sApepat != null)
            {
                string sApepat_JU = auditoriaInmJudiciales.sApepat;
            }
            if (auditoriaInmJudiciales.sEstadoVerificacion != null)
            {
                string sEstadoVerificacion_JU = auditoriaInmJudiciales.sEstadoVerificacion;
            }
            if (auditoriaInmJudiciales.sMensajeError != null)
            {
                string sMensajeError_JU = auditoriaInmJudiciales.sMensajeError;
            }
            if (auditoriaInmJudiciales.sMensajeResponse != null)
            {
                string sMensajeResponse_JU = auditoriaInmJudiciales.sMensajeResponse;
            }
            if (auditoriaInmJudiciales.sNombres != null)
            {
                string sNombres_JU = auditoriaInmJudiciales.sNombres;
            }
            //PENALES
            AuditoriaInmPenales auditoriaInmPenales = verificacionAntecedentesInm.auditoriaInmPenales;
            if (auditoriaInmPenales.bError != null)
            {
                string bError_PN = auditoriaInmPenales.bError;
            }
            DateTime dFechaHoraRegistra_PN = auditoriaInmPenales.dFechaHoraRegistra;
            int nIdAuditoriaPenales_PN = auditoriaInmPenales.nIdAuditoriaPenales;
            int nIdEstadoVerificacion_PN = auditoriaInmPenales.nIdEstadoVerificacion;
            if (auditoriaInmPenales.sApellidoMaterno != null)
            {
                string sApellidoMaterno_PN = auditoriaInmPenales.sApellidoMaterno;
            }
            if (auditoriaInmPenales.sApellidoPaterno != null)
            {
                string sApellidoPaterno_PN = auditoriaInmPenales.sApellidoPaterno;
            }
            if (auditoriaInmPenales.sAudDireccionMac != null)
            {
                string sAudDireccionMac_PN = auditoriaInmPenales.sAudDireccionMac;
            }
            if (auditoriaInmPenales.sAudIp != null)
            {
                string sAudIp_PN = auditoriaInmPenales.sAudIp;
            }
            if (auditoriaInmPenales.sAudNombrePc != null)
            {
                string sAudNombrePc_PN = auditoriaInmPenales.sAudNombrePc;
            }
            if (auditoriaInmPenales.sAudnombreUsuario != null)
            {
                string sAudnombreUsuario_PN = auditoriaInmPenales.sAudnombreUsuario;
            }
            if (auditoriaInmPenales.sCodigoRespuesta != null)
            {
                string sCodigoRespuesta_PN = auditoriaInmPenales.sCodigoRespuesta;
            }
            if (auditoriaInmPenales.sDni != null)
            {
                string sDni_PN = auditoriaInmPenales.sDni;
            }
            if (auditoriaInmPenales.sEstadoVerificacion != null)
            {
                string sEstadoVerificacion_PN = auditoriaInmPenales.sEstadoVerificacion;
            }
            if (auditoriaInmPenales.sMensajeError != null)
            {
                string sMensajeError_PN = auditoriaInmPenales.sMensajeError;
            }
            if (auditoriaInmPenales.sMensajeRespuesta != null)
            {
                string sMensajeRespuesta_PN = auditoriaInmPenales.sMensajeRespuesta;
            }
            if (auditoriaInmPenales.sMotivoConsulta != null)
            {
                string sMotivoConsulta_PN = auditoriaInmPenales.sMotivoConsulta;
            }
            if (auditoriaInmPenales.sNombre1 != null)
            {
                string sNombre1_PN = auditoriaInmPenales.sNombre1;
            }
            if (auditoriaInmPenales.sNombre2 != null)
            {
                string sNombre2_PN = auditoriaInmPenales.sNombre2;
            }
            if (auditoriaInmPenales.sNombre3 != null)
            {
                string sNombre3_PN = auditoriaInmPenales.sNombre3;
            }
            if (auditoriaInmPenales.sProcesoEntidadConsultante != null)
            {
                string sProcesoEntidadConsultante_PN = auditoriaInmPenales.sProcesoEntidadConsultante;
            }
            if (auditoriaInmPenales.sRucEntidadConsultante != null)
            {
                string sRucEntidadConsultante_PN = auditoriaInmPenales.sRucEntidadConsultante;
            }
            //POLICIALES
            AuditoriaInmPoliciales auditoriaInmPoliciales = verificacionAntecedentesInm.auditoriaInmPoliciales;
            if (auditoriaInmPoliciales.bError != null)
            {
                string bError_PO = auditoriaInmPoliciales.bError;
            }
            if (auditoriaInmPoliciales.dFechaHoraAud != null)
            {
                string dFechaHoraAud_PO = auditoriaInmPoliciales.bError;
            }
            DateTime dFechaHoraRegistra_PO = auditoriaInmPoliciales.dFechaHoraRegistra;
            int nIdAuditoriaPoliciales_PO = auditoriaInmPoliciales.nIdAuditoriaPoliciales;
            int nIdEstadoVerificacion_PO = auditoriaInmPoliciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_PO = auditoriaInmPoliciales.nIdVerificacionAntecedentes;
            if (auditoriaInmPoliciales.sClienteIp != null)
            {
                string sClienteIp_PO = auditoriaInmPoliciales.sClienteIp;
            }
            if (auditoriaInmPoliciales.sClienteMac != null)
            {
                string sClienteMac_PO = auditoriaInmPoliciales.sClienteMac;
            }
            if (auditoriaInmPoliciales.sCodigoRespuesta != null)
            {
                string sCodigoRespuesta_PO = auditoriaInmPoliciales.sCodigoRespuesta;
            }
            if (auditoriaInmPoliciales.sEstadoVerificacion != null)
            {
                string sEstadoVerificacion_PO = auditoriaInmPoliciales.sEstadoVerificacion;
            }
            if (auditoriaInmPoliciales.sIdDocIdentidad != null)
            {
                string sIdDocIdentidad_PO = auditoriaInmPoliciales.sIdDocIdentidad;
            }
            if (auditoriaInmPoliciales.sMaterno != null)
            {
                string sMaterno_PO = auditoriaInmPoliciales.sMaterno;
            }
            if (auditoriaInmPoliciales.sMensajeError != null)
            {
                string sMensajeError_PO = auditoriaInmPoliciales.sMensajeError;
            }
            if (auditoriaInmPoliciales.sMensajeRespuesta != null)
            {
                string sMensajeRespuesta_PO = auditoriaInmPoliciales.sMensajeRespuesta;
            }
            if (auditoriaInmPoliciales.sNombre != null)
            {
                string sNombre_PO = auditoriaInmPoliciales.sNombre;
            }
            if (auditoriaInmPoliciales.sNumDocIdentidad != null)
            {
                string sNumDocIdentidad_PO = auditoriaInmPoliciales.sNumDocIdentidad;
            }
            if (auditoriaInmPoliciales.sPaterno != null)
            {
                string sPaterno_PO = auditoriaInmPoliciales.sPaterno;
            }
        }
        #endregion
        /// <summary>
        /// Reads the procedure again from the service instead of using the copy held by the form,
        /// so the answer reflects the server's current flag.
        /// </summary>
        private bool esVerificarAntecedenteMercosur()
        {
            bool esMercossur = false;
            ExpedienteRevisor expedienteRevisor = new ExpedienteRevisor();
            // The remote read is outside the try, so a failure of the call, or a null
            // m_expediente, reaches the caller instead of giving false.
            expedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(m_expediente.sNumeroTramite);
            // Any exception here gives false, so a missing flag or an unreadable response counts
            // as "agreement not applicable".
            try
            {
                // .Value is read before the null test, so a null flag throws and reaches the
                // catch, which returns false.
                if (expedienteRevisor.bEvaAcuerdoMercoSur.Value && expedienteRevisor.bEvaAcuerdoMercoSur != null)
                {
                    // For example, a stored flag of true gives true and false gives false. A null
                    // flag throws in the test and gives false through the catch.
                    esMercossur = true;
                }
                else {
                    esMercossur = false;
                }
            }
            catch (Exception ex)
            {
                esMercossur = false;
            }
            return esMercossur;

        }
        #region Eventos: Gestión de la Visa
        /// <summary>
        /// The grid reuses one editing control across cells. The handler is removed before it is
        /// added so that it is attached once, and one selection does not open the document several
        /// times.
        /// </summary>
        private void dgwRequisitoTramite_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only combo-box editors get the handler. Text boxes and other editing controls are
            // left without it.
            if (e.Control is ComboBox)
            {
                DataGridViewComboBoxEditingControl combo = e.Control as DataGridViewComboBoxEditingControl;
                combo.SelectedIndexChanged -= new EventHandler(dgvComboDocumentos_SelectedIndexChanged);
                combo.SelectedIndexChanged += new EventHandler(dgvComboDocumentos_SelectedIndexChanged);
            }
        }


        /// <summary>
        /// Opens the scanned image of the selected attached document by writing it to the temp
        /// folder and handing the file to the shell. The associated application decides how it is
        /// displayed.
        /// </summary>
        private void dgvComboDocumentos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // sender is the grid's editing control, which derives from ComboBox, so the cast
            // succeeds for calls coming from the hook above.
            ComboBox combo = sender as ComboBox;
            // Any other sender gives null here, and the handler then does nothing.
            if (combo != null)
            {
                // Index 0 never opens anything. Only entries from the second item on trigger a
                // document.
                if (combo.SelectedIndex > 0)
                {
                    ExpedienteRevisor row = (ExpedienteRevisor)dgwTramitesAsignados.CurrentRow.DataBoundItem;
                    string ruta = "";
                    // Set true only around the write, so the catch can tell a failed write apart
                    // from a failure elsewhere.
                    bool escribioArchivoCopia = false;
                    try
                    {
                        // The selected item must be an ExpedienteRevisorDetalle, and its stored
                        // bytes are written unchanged.
                        ExpedienteRevisorDetalle item = (ExpedienteRevisorDetalle)combo.SelectedItem;
                        byte[] bytes = item.xImagenDocumento;
                        // GetTempPath gives the current user's temporary folder.
                        string path = Path.GetTempPath();
                        // The file name is the combo's shown text, so that text and its extension
                        // decide the path and which program opens it. For example, a shown text of
                        // pasaporte.pdf gives a file pasaporte.pdf in the temp folder, and two
                        // documents shown with the same text share one path.
                        ruta = Path.Combine(path, combo.Text);
                        escribioArchivoCopia = true;
                        // WriteAllBytes overwrites an existing file with the same path.
                        File.WriteAllBytes(ruta, bytes);
                        // The flag is cleared right after a successful write, so a failure in
                        // Process.Start is not taken for a locked file.
                        escribioArchivoCopia = false;
                        // Process.Start on a file path opens it with the program registered for
                        // its extension. An extension without an association throws here.
                        Process.Start(ruta);

                    }
                    catch (Exception ex)
                    {
                        // A failed write to a file that already exists is taken to mean the file
                        // is open in another program and locked, so only a notice is shown. Any
                        // other failure is rethrown to the caller.
                        if (File.Exists(ruta) && escribioArchivoCopia != false)
                        {
                            // For example, a write that fails on an existing locked file reaches
                            // this notice. A write that fails before any file exists, or an
                            // extension with no associated program, goes to the else branch.
                            MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // throw; rethrows the same exception with its original stack trace,
                            // and nothing in this handler catches it again.
                            throw;
                        }
                    }


                }
            }
        }
        #endregion
    }
}
