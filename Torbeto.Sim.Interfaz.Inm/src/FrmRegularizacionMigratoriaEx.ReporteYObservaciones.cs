/*
 * Turns a background-check result and its judicial, penal and police audit records into flat
 * report rows, and handles the buttons and radio buttons in the report and observation area of the
 * regularization form. The alerts button loads the check result into the form field
 * verificacionAntecedentesResult and passes it to the report display. For REG_MIGRA_EX procedures
 * it reloads that result on every click. The document-review button opens a modal viewer and then
 * asks the remote service whether the procedure needs correction, which starts or stops a timer
 * that blinks the button red. The Observado and Subsanado radio buttons ask the user to confirm,
 * record a notification through the remote service with status 0 or 1, set bFlag to false, and
 * then disable the buttons in sequence: first Observado only, then both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRegularizacionMigratoriaEx : Form
    {
        /// <summary>
        /// Builds the rows for the background-check report from one VerificacionAntecedentesInm.
        /// Every header (VA), judicial (JU), penal (PN) and police (PO) value is copied into each
        /// row, and the police audit's person list decides how many rows there are. Example: with 3
        /// people in listaPersonas the result has 3 rows that repeat the same VA, JU, PN and PO
        /// values and differ only in the DET_POL fields; with 0 people it has 1 row whose DET_POL
        /// text fields are empty. The argument, its three audit objects and listaPersonas are read
        /// without null checks, so the caller must supply all of them.
        /// </summary>
        private List<VerificacionAntecedentesInmRpt> convertirVerificacionRpt(VerificacionAntecedentesInm verificacionAntecedentesInm)
        {
            // Each value is read once into a local before the rows are built, so every row gets
            // the same values. Null strings become "" here, so the report never gets null text for
            // these fields.
            bool bActivoVa = verificacionAntecedentesInm.bActivo;
            DateTime dFechahoraAudVa = verificacionAntecedentesInm.dFechahoraAud;
            // A missing birth date becomes ""; otherwise DateTime.ToString formats it with the
            // current culture, so the text depends on the machine's regional settings.
            string sFechaNacimientoVa = !verificacionAntecedentesInm.dFechaNacimiento.HasValue ? "" : verificacionAntecedentesInm.dFechaNacimiento.ToString();
            int nIdEstadoVerificacionVa = verificacionAntecedentesInm.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentesVa = verificacionAntecedentesInm.nIdVerificacionAntecedentes;
            string sDniUsuarioVa = verificacionAntecedentesInm.sDniUsuario == null ? "" : verificacionAntecedentesInm.sDniUsuario;
            string sEstadoVerificacionVa = verificacionAntecedentesInm.sEstadoVerificacion == null ? "" : verificacionAntecedentesInm.sEstadoVerificacion;
            string sIdDocIdentidadVa = verificacionAntecedentesInm.sIdDocIdentidad == null ? "" : verificacionAntecedentesInm.sIdDocIdentidad;
            string sIdPaisNacionalidadVa = verificacionAntecedentesInm.sIdPaisNacionalidad == null ? "" : verificacionAntecedentesInm.sIdPaisNacionalidad;
            string sIpAuditoriaVa = verificacionAntecedentesInm.sIpAuditoria == null ? "" : verificacionAntecedentesInm.sIpAuditoria;
            string sMacAuditoriaVa = verificacionAntecedentesInm.sMacAuditoria == null ? "" : verificacionAntecedentesInm.sMacAuditoria;
            string sNombrePcVa = verificacionAntecedentesInm.sNombrePc == null ? "" : verificacionAntecedentesInm.sNombrePc;
            string sModoConsultaVa = verificacionAntecedentesInm.sModoConsulta == null ? "" : verificacionAntecedentesInm.sModoConsulta;
            string sNombresVa = verificacionAntecedentesInm.sNombres == null ? "" : verificacionAntecedentesInm.sNombres;
            string sNombreUsuarioVa = verificacionAntecedentesInm.sNombreUsuario == null ? "" : verificacionAntecedentesInm.sNombreUsuario;
            string sNumDocIdentidadVa = verificacionAntecedentesInm.sNumDocIdentidad == null ? "" : verificacionAntecedentesInm.sNumDocIdentidad;
            string sNumeroTramiteVa = verificacionAntecedentesInm.sNumeroTramite == null ? "" : verificacionAntecedentesInm.sNumeroTramite;
            string sObservacionesVa = verificacionAntecedentesInm.sObservaciones == null ? "" : verificacionAntecedentesInm.sObservaciones;
            string sPrimerApellidoVa = verificacionAntecedentesInm.sPrimerApellido == null ? "" : verificacionAntecedentesInm.sPrimerApellido;
            string sSegundoApellidoVa = verificacionAntecedentesInm.sSegundoApellido == null ? "" : verificacionAntecedentesInm.sSegundoApellido;
            // Judicial audit values. bError is compared with null and kept as text like the other
            // string fields, while the date and id fields are copied unchanged.
            AuditoriaInmJudiciales auditoriaInmJudiciales = verificacionAntecedentesInm.auditoriaInmJudiciales;
            string sErrorJu = auditoriaInmJudiciales.bError == null ? "" : auditoriaInmJudiciales.bError;
            DateTime dFechaHoraRegistraJu = auditoriaInmJudiciales.dFechaHoraRegistra;
            int nIdAuditoriaJudicialesJu = auditoriaInmJudiciales.nIdAuditoriaJudiciales;
            int nIdEstadoVerificacionJu = auditoriaInmJudiciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentesJu = auditoriaInmJudiciales.nIdVerificacionAntecedentes;
            string sApematJu = auditoriaInmJudiciales.sApemat == null ? "" : auditoriaInmJudiciales.sApemat;
            string sApepatJu = auditoriaInmJudiciales.sApepat == null ? "" : auditoriaInmJudiciales.sApepat;
            string sEstadoVerificacionJu = auditoriaInmJudiciales.sEstadoVerificacion == null ? "" : auditoriaInmJudiciales.sEstadoVerificacion;
            string sMensajeErrorJu = auditoriaInmJudiciales.sMensajeError == null ? "" : auditoriaInmJudiciales.sMensajeError;
            string sMensajeResponseJu = auditoriaInmJudiciales.sMensajeResponse == null ? "" : auditoriaInmJudiciales.sMensajeResponse;
            string sNombresJu = auditoriaInmJudiciales.sNombres == null ? "" : auditoriaInmJudiciales.sNombres;
            // Penal audit values, normalised the same way; the given name arrives in three
            // separate parts, sNombre1 to sNombre3, and the report keeps them apart.
            AuditoriaInmPenales auditoriaInmPenales = verificacionAntecedentesInm.auditoriaInmPenales;
            string sErrorPn = auditoriaInmPenales.bError == null ? "" : auditoriaInmPenales.bError;
            DateTime dFechaHoraRegistraPn = auditoriaInmPenales.dFechaHoraRegistra;
            int nIdAuditoriaPenalesPn = auditoriaInmPenales.nIdAuditoriaPenales;
            int nIdEstadoVerificacionPn = auditoriaInmPenales.nIdEstadoVerificacion;
            string sApellidoMaternoPn = auditoriaInmPenales.sApellidoMaterno == null ? "" : auditoriaInmPenales.sApellidoMaterno;
            string sApellidoPaternoPn = auditoriaInmPenales.sApellidoPaterno == null ? "" : auditoriaInmPenales.sApellidoPaterno;
            string sAudDireccionMacPn = auditoriaInmPenales.sAudDireccionMac == null ? "" : auditoriaInmPenales.sAudDireccionMac;
            string sAudIpPn = auditoriaInmPenales.sAudIp == null ? "" : auditoriaInmPenales.sAudIp;
            string sAudNombrePcPn = auditoriaInmPenales.sAudNombrePc == null ? "" : auditoriaInmPenales.sAudNombrePc;
            string sAudNombreUsuarioPn = auditoriaInmPenales.sAudnombreUsuario == null ? "" : auditoriaInmPenales.sAudnombreUsuario;
            string sCodigoRespuestaPn = auditoriaInmPenales.sCodigoRespuesta == null ? "" : auditoriaInmPenales.sCodigoRespuesta;
            string sDniPn = auditoriaInmPenales.sDni == null ? "" : auditoriaInmPenales.sDni;
            string sEstadoVerificacionPn = auditoriaInmPenales.sEstadoVerificacion == null ? "" : auditoriaInmPenales.sEstadoVerificacion;
            string sMensajeErrorPn = auditoriaInmPenales.sMensajeError == null ? "" : auditoriaInmPenales.sMensajeError;
            string sMensajeRespuestaPn = auditoriaInmPenales.sMensajeRespuesta == null ? "" : auditoriaInmPenales.sMensajeRespuesta;
            string sMotivoConsultaPn = auditoriaInmPenales.sMotivoConsulta == null ? "" : auditoriaInmPenales.sMotivoConsulta;
            string sNombre1Pn = auditoriaInmPenales.sNombre1 == null ? "" : auditoriaInmPenales.sNombre1;
            string sNombre2Pn = auditoriaInmPenales.sNombre2 == null ? "" : auditoriaInmPenales.sNombre2;
            string sNombre3Pn = auditoriaInmPenales.sNombre3 == null ? "" : auditoriaInmPenales.sNombre3;
            string sProcesoEntidadConsultantePn = auditoriaInmPenales.sProcesoEntidadConsultante == null ? "" : auditoriaInmPenales.sProcesoEntidadConsultante;
            string sRucEntidadConsultantePn = auditoriaInmPenales.sRucEntidadConsultante == null ? "" : auditoriaInmPenales.sRucEntidadConsultante;
            // Police audit values; this object also supplies listaPersonas, which sets the row
            // count below.
            AuditoriaInmPoliciales auditoriaInmPoliciales = verificacionAntecedentesInm.auditoriaInmPoliciales;
            string sErrorPo = auditoriaInmPoliciales.bError == null ? "" : auditoriaInmPoliciales.bError;
            // This audit date is compared with null and turned into text, so the report carries it
            // as a string ("" when absent), unlike the other audit dates, which stay DateTime.
            string sFechaHoraAudPo = auditoriaInmPoliciales.dFechaHoraAud == null ? "" : auditoriaInmPoliciales.dFechaHoraAud.ToString();
            DateTime dFechaHoraRegistraPo = auditoriaInmPoliciales.dFechaHoraRegistra;
            int nIdAuditoriaPolicialesPo = auditoriaInmPoliciales.nIdAuditoriaPoliciales;
            int nIdEstadoVerificacionPo = auditoriaInmPoliciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentesPo = auditoriaInmPoliciales.nIdVerificacionAntecedentes;
            string sClienteIpPo = auditoriaInmPoliciales.sClienteIp == null ? "" : auditoriaInmPoliciales.sClienteIp;
            string sClienteMacPo = auditoriaInmPoliciales.sClienteMac == null ? "" : auditoriaInmPoliciales.sClienteMac;
            string sCodigoRespuestaPo = auditoriaInmPoliciales.sCodigoRespuesta == null ? "" : auditoriaInmPoliciales.sCodigoRespuesta;
            string sEstadoVerificacionPo = auditoriaInmPoliciales.sEstadoVerificacion == null ? "" : auditoriaInmPoliciales.sEstadoVerificacion;
            string sIdDocIdentidadPo = auditoriaInmPoliciales.sIdDocIdentidad == null ? "" : auditoriaInmPoliciales.sIdDocIdentidad;
            string sMaternoPo = auditoriaInmPoliciales.sMaterno == null ? "" : auditoriaInmPoliciales.sMaterno;
            string sMensajeErrorPo = auditoriaInmPoliciales.sMensajeError == null ? "" : auditoriaInmPoliciales.sMensajeError;
            string sMensajeRespuestaPo = auditoriaInmPoliciales.sMensajeRespuesta == null ? "" : auditoriaInmPoliciales.sMensajeRespuesta;
            string sNombrePo = auditoriaInmPoliciales.sNombre == null ? "" : auditoriaInmPoliciales.sNombre;
            string sNumDocIdentidadPo = auditoriaInmPoliciales.sNumDocIdentidad == null ? "" : auditoriaInmPoliciales.sNumDocIdentidad;
            string sPaternoPo = auditoriaInmPoliciales.sPaterno == null ? "" : auditoriaInmPoliciales.sPaterno;
            // A new list is built on each call, and both branches add at least one row, so the
            // result is never empty.
            List<VerificacionAntecedentesInmRpt> verificacionAntecedentesInmRptList = new List<VerificacionAntecedentesInmRpt>();
            // A count above zero gives one row per person. Otherwise the else branch still adds a
            // single row, so the header and audit data reach the report even when the police query
            // returned nobody.
            if (auditoriaInmPoliciales.listaPersonas.Count > 0)
            {
                foreach (AuditoriaInmpolicialDetalle detalle in auditoriaInmPoliciales.listaPersonas)
                {
                    // Each person gets a new row object; reusing one instance would make every
                    // list entry point to the last person's data.
                    VerificacionAntecedentesInmRpt rpt = new VerificacionAntecedentesInmRpt();
                    rpt.bActivo_VA = bActivoVa;
                    rpt.dFechahoraAud_VA = dFechahoraAudVa;
                    rpt.dFechaNacimiento_VA = sFechaNacimientoVa;
                    rpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacionVa;
                    rpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentesVa;
                    rpt.sDniUsuario_VA = sDniUsuarioVa;
                    rpt.sEstadoVerificacion_VA = sEstadoVerificacionVa;
                    rpt.sIdDocIdentidad_VA = sIdDocIdentidadVa;
                    rpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidadVa;
                    rpt.sIpAuditoria_VA = sIpAuditoriaVa;
                    rpt.sMacAuditoria_VA = sMacAuditoriaVa;
                    rpt.sNombrePc_VA = sNombrePcVa;
                    rpt.sModoConsulta_VA = sModoConsultaVa;
                    rpt.sNombres_VA = sNombresVa;
                    rpt.sNombreUsuario_VA = sNombreUsuarioVa;
                    rpt.sNumDocIdentidad_VA = sNumDocIdentidadVa;
                    rpt.sNumeroTramite_VA = sNumeroTramiteVa;
                    rpt.sObservaciones_VA = sObservacionesVa;
                    rpt.sPrimerApellido_VA = sPrimerApellidoVa;
                    rpt.sSegundoApellido_VA = sSegundoApellidoVa;
                    rpt.bError_JU = sErrorJu;
                    rpt.dFechaHoraRegistra_JU = dFechaHoraRegistraJu;
                    rpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudicialesJu;
                    rpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacionJu;
                    rpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentesJu;
                    rpt.sApemat_JU = sApematJu;
                    rpt.sApepat_JU = sApepatJu;
                    rpt.sEstadoVerificacion_JU = sEstadoVerificacionJu;
                    rpt.sMensajeError_JU = sMensajeErrorJu;
                    rpt.sMensajeResponse_JU = sMensajeResponseJu;
                    rpt.sNombres_JU = sNombresJu;
                    rpt.bError_PN = sErrorPn;
                    rpt.dFechaHoraRegistra_PN = dFechaHoraRegistraPn;
                    rpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenalesPn;
                    rpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacionPn;
                    rpt.sApellidoMaterno_PN = sApellidoMaternoPn;
                    rpt.sApellidoPaterno_PN = sApellidoPaternoPn;
                    rpt.sAudDireccionMac_PN = sAudDireccionMacPn;
                    rpt.sAudIp_PN = sAudIpPn;
                    rpt.sAudNombrePc_PN = sAudNombrePcPn;
                    rpt.sAudnombreUsuario_PN = sAudNombreUsuarioPn;
                    rpt.sCodigoRespuesta_PN = sCodigoRespuestaPn;
                    rpt.sDni_PN = sDniPn;
                    rpt.sEstadoVerificacion_PN = sEstadoVerificacionPn;
                    rpt.sMensajeError_PN = sMensajeErrorPn;
                    rpt.sMensajeRespuesta_PN = sMensajeRespuestaPn;
                    rpt.sMotivoConsulta_PN = sMotivoConsultaPn;
                    rpt.sNombre1_PN = sNombre1Pn;
                    rpt.sNombre2_PN = sNombre2Pn;
                    rpt.sNombre3_PN = sNombre3Pn;
                    rpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultantePn;
                    rpt.sRucEntidadConsultante_PN = sRucEntidadConsultantePn;
                    rpt.bError_PO = sErrorPo;
                    rpt.dFechaHoraAud_PO = sFechaHoraAudPo;
                    rpt.dFechaHoraRegistra_PO = dFechaHoraRegistraPo;
                    rpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPolicialesPo;
                    rpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacionPo;
                    rpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentesPo;
                    rpt.sClienteIp_PO = sClienteIpPo;
                    rpt.sClienteMac_PO = sClienteMacPo;
                    rpt.sCodigoRespuesta_PO = sCodigoRespuestaPo;
                    rpt.sEstadoVerificacion_PO = sEstadoVerificacionPo;
                    rpt.sIdDocIdentidad_PO = sIdDocIdentidadPo;
                    rpt.sMaterno_PO = sMaternoPo;
                    rpt.sMensajeError_PO = sMensajeErrorPo;
                    rpt.sMensajeRespuesta_PO = sMensajeRespuestaPo;
                    rpt.sNombre_PO = sNombrePo;
                    rpt.sNumDocIdentidad_PO = sNumDocIdentidadPo;
                    rpt.sPaterno_PO = sPaternoPo;
                    // Only the DET_POL fields come from the current person. Each string follows
                    // the same null-to-"" rule, while dFechaHoraRegistra is copied directly.
                    rpt.dFechaHoraRegistra_DET_POL = detalle.dFechaHoraRegistra;
                    rpt.sApellidoMaterno_DET_POL = detalle.sApellidoMaterno == null ? "" : detalle.sApellidoMaterno;
                    rpt.sApellidoPaterno_DET_POL = detalle.sApellidoPaterno == null ? "" : detalle.sApellidoPaterno;
                    rpt.sCodigoMensaje_DET_POL = detalle.sCodigoMensaje == null ? "" : detalle.sCodigoMensaje;
                    rpt.sCodigoPersona_DET_POL = detalle.sCodigoPersona == null ? "" : detalle.sCodigoPersona;
                    rpt.sContextura_DET_POL = detalle.sContextura == null ? "" : detalle.sContextura;
                    rpt.sDescripcionMensaje_DET_POL = detalle.sDescripcionMensaje == null ? "" : detalle.sDescripcionMensaje;
                    rpt.sDobleIdentidad_DET_POL = detalle.sDobleIdentidad == null ? "" : detalle.sDobleIdentidad;
                    rpt.sFechaNacimiento_DET_POL = detalle.sFechaNacimiento == null ? "" : detalle.sFechaNacimiento;
                    rpt.sLugarNacimiento_DET_POL = detalle.sLugarNacimiento == null ? "" : detalle.sLugarNacimiento;
                    rpt.sNombreCompleto_DET_POL = detalle.sNombreCompleto == null ? "" : detalle.sNombreCompleto;
                    rpt.sNombreMadre_DET_POL = detalle.sNombreMadre == null ? "" : detalle.sNombreMadre;
                    rpt.sNombrePadre_DET_POL = detalle.sNombrePadre == null ? "" : detalle.sNombrePadre;
                    rpt.sNombres_DET_POL = detalle.sNombres == null ? "" : detalle.sNombres;
                    rpt.sNroDocumento_DET_POL = detalle.sNroDocumento == null ? "" : detalle.sNroDocumento;
                    rpt.sSexo_DET_POL = detalle.sSexo == null ? "" : detalle.sSexo;
                    rpt.sTipoDocumento_DET_POL = detalle.sTipoDocumento == null ? "" : detalle.sTipoDocumento;
                    rpt.sTalla_DET_POL = detalle.sTalla == null ? "" : detalle.sTalla;
                    // Rows are added in listaPersonas order, so the report lists people in the
                    // order the police audit holds them.
                    verificacionAntecedentesInmRptList.Add(rpt);
                }
            }
            else
            {
                // This fallback row repeats the header and audit assignments of the loop body, so
                // a new report field must be set in both places to keep the two shapes of output
                // the same.
                VerificacionAntecedentesInmRpt rpt = new VerificacionAntecedentesInmRpt();
                rpt.bActivo_VA = bActivoVa;
                rpt.dFechahoraAud_VA = dFechahoraAudVa;
                rpt.dFechaNacimiento_VA = sFechaNacimientoVa;
                rpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacionVa;
                rpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentesVa;
                rpt.sDniUsuario_VA = sDniUsuarioVa;
                rpt.sEstadoVerificacion_VA = sEstadoVerificacionVa;
                rpt.sIdDocIdentidad_VA = sIdDocIdentidadVa;
                rpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidadVa;
                rpt.sIpAuditoria_VA = sIpAuditoriaVa;
                rpt.sMacAuditoria_VA = sMacAuditoriaVa;
                rpt.sNombrePc_VA = sNombrePcVa;
                rpt.sModoConsulta_VA = sModoConsultaVa;
                rpt.sNombres_VA = sNombresVa;
                rpt.sNombreUsuario_VA = sNombreUsuarioVa;
                rpt.sNumDocIdentidad_VA = sNumDocIdentidadVa;
                rpt.sNumeroTramite_VA = sNumeroTramiteVa;
                rpt.sObservaciones_VA = sObservacionesVa;
                rpt.sPrimerApellido_VA = sPrimerApellidoVa;
                rpt.sSegundoApellido_VA = sSegundoApellidoVa;
                rpt.bError_JU = sErrorJu;
                rpt.dFechaHoraRegistra_JU = dFechaHoraRegistraJu;
                rpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudicialesJu;
                rpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacionJu;
                rpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentesJu;
                rpt.sApemat_JU = sApematJu;
                rpt.sApepat_JU = sApepatJu;
                rpt.sEstadoVerificacion_JU = sEstadoVerificacionJu;
                rpt.sMensajeError_JU = sMensajeErrorJu;
                rpt.sMensajeResponse_JU = sMensajeResponseJu;
                rpt.sNombres_JU = sNombresJu;
                rpt.bError_PN = sErrorPn;
                rpt.dFechaHoraRegistra_PN = dFechaHoraRegistraPn;
                rpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenalesPn;
                rpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacionPn;
                rpt.sApellidoMaterno_PN = sApellidoMaternoPn;
                rpt.sApellidoPaterno_PN = sApellidoPaternoPn;
                rpt.sAudDireccionMac_PN = sAudDireccionMacPn;
                rpt.sAudIp_PN = sAudIpPn;
                rpt.sAudNombrePc_PN = sAudNombrePcPn;
                rpt.sAudnombreUsuario_PN = sAudNombreUsuarioPn;
                rpt.sCodigoRespuesta_PN = sCodigoRespuestaPn;
                rpt.sDni_PN = sDniPn;
                rpt.sEstadoVerificacion_PN = sEstadoVerificacionPn;
                rpt.sMensajeError_PN = sMensajeErrorPn;
                rpt.sMensajeRespuesta_PN = sMensajeRespuestaPn;
                rpt.sMotivoConsulta_PN = sMotivoConsultaPn;
                rpt.sNombre1_PN = sNombre1Pn;
                rpt.sNombre2_PN = sNombre2Pn;
                rpt.sNombre3_PN = sNombre3Pn;
                rpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultantePn;
                rpt.sRucEntidadConsultante_PN = sRucEntidadConsultantePn;
                rpt.bError_PO = sErrorPo;
                rpt.dFechaHoraAud_PO = sFechaHoraAudPo;
                rpt.dFechaHoraRegistra_PO = dFechaHoraRegistraPo;
                rpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPolicialesPo;
                rpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacionPo;
                rpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentesPo;
                rpt.sClienteIp_PO = sClienteIpPo;
                rpt.sClienteMac_PO = sClienteMacPo;
                rpt.sCodigoRespuesta_PO = sCodigoRespuestaPo;
                rpt.sEstadoVerificacion_PO = sEstadoVerificacionPo;
                rpt.sIdDocIdentidad_PO = sIdDocIdentidadPo;
                rpt.sMaterno_PO = sMaternoPo;
                rpt.sMensajeError_PO = sMensajeErrorPo;
                rpt.sMensajeRespuesta_PO = sMensajeRespuestaPo;
                rpt.sNombre_PO = sNombrePo;
                rpt.sNumDocIdentidad_PO = sNumDocIdentidadPo;
                rpt.sPaterno_PO = sPaternoPo;
                rpt.dFechaHoraRegistra_DET_POL = auditoriaInmPenales.dFechaHoraRegistra;
                // The person detail text fields are set to "" rather than left unset, so they
                // match the loop branch, where missing values also appear as "".
                rpt.sApellidoMaterno_DET_POL = "";
                rpt.sApellidoPaterno_DET_POL = "";
                rpt.sCodigoMensaje_DET_POL = "";
                rpt.sCodigoPersona_DET_POL = "";
                rpt.sContextura_DET_POL = "";
                rpt.sDescripcionMensaje_DET_POL = "";
                rpt.sDobleIdentidad_DET_POL = "";
                rpt.sFechaNacimiento_DET_POL = "";
                rpt.sLugarNacimiento_DET_POL = "";
                rpt.sNombreCompleto_DET_POL = "";
                rpt.sNombreMadre_DET_POL = "";
                rpt.sNombrePadre_DET_POL = "";
                rpt.sNombres_DET_POL = "";
                rpt.sNroDocumento_DET_POL = "";
                rpt.sSexo_DET_POL = "";
                rpt.sTipoDocumento_DET_POL = "";
                rpt.sTalla_DET_POL = "";
                verificacionAntecedentesInmRptList.Add(rpt);
            }
            return verificacionAntecedentesInmRptList;
        }

        /// <summary>
        /// Shows the background-check report for the current procedure. The result is cached in
        /// verificacionAntecedentesResult: the first click fetches it and later clicks reuse it,
        /// except for REG_MIGRA_EX procedures, which fetch again on every click and replace the
        /// cached value.
        /// </summary>
        private void btnRptAlertas_Click(object sender, EventArgs e)
        {
            // Lazy load, run only while nothing is cached. It uses the same procedure number and
            // "4" argument as the reload below.
            if (verificacionAntecedentesResult == null)
                verificacionAntecedentesResult = Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado(tramiteInmActual.NumeroTramite, "4");
            // Nothing is shown when the service returned null or when dgvAlertas has no rows. The
            // grid check applies even after data loads, so an empty alerts grid blocks the report.
            if (verificacionAntecedentesResult == null || dgvAlertas.Rows.Count <= 0)
                return;
            // For REG_MIGRA_EX the query runs again even if it just ran above on a first click, so
            // the report for that type always uses freshly fetched data; other types keep showing
            // the cached result.
            if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
            {
                VerificacionAntecedentesInm antecedentesInm = Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado(tramiteInmActual.NumeroTramite, "4");
                verificacionAntecedentesResult = antecedentesInm;
                mostrarReporteAntecedentesInm(verificacionAntecedentesResult);
            }
            else
                mostrarReporteAntecedentesInm(verificacionAntecedentesResult);
        }

        /// <summary>
        /// Opens the requirements viewer for the current procedure number as a modal dialog.
        /// ShowDialog blocks until the viewer closes, so the status check in ValidarRevDoc happens
        /// only after the user is done with it.
        /// </summary>
        private void btnRevDoc_Click(object sender, EventArgs e)
        {
            FrmVisualizadorRequisitoExpediente requisitoExpediente = new FrmVisualizadorRequisitoExpediente(tramiteInmActual.NumeroTramite);
            requisitoExpediente.ShowDialog();
            ValidarRevDoc();
        }
        /// <summary>
        /// Keeps the review button's blinking in step with the correction status reported by the
        /// remote service: true starts timer1, whose ticks toggle the button colors, and false
        /// stops it.
        /// </summary>
        private void ValidarRevDoc()
        {
            if (Globales.ServicioRemoto.TramiteValidarEstatusSubsanacion(tramiteInmActual.NumeroTramite))
            {
                // Start on a timer that is already running keeps it running and does not add a
                // second one, so repeated validation is harmless.
                timer1.Start();
            }
            else
            {
                // Stopping the timer alone could leave the button in its red phase, so the default
                // colors are restored right after.
                timer1.Stop();
                btnRevDoc.ForeColor = SystemColors.WindowText;
                btnRevDoc.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Switches the review button between its default colors and white on red. The current
        /// ForeColor is the only state: WindowText means the default phase and anything else counts
        /// as the red phase. How fast it blinks is set by timer1's interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (btnRevDoc.ForeColor == SystemColors.WindowText)
            {
                btnRevDoc.ForeColor = Color.White;
                btnRevDoc.BackColor = Color.Red;
            }
            else
            {
                btnRevDoc.ForeColor = SystemColors.WindowText;
                btnRevDoc.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Marks the procedure as observed for data. Before asking for confirmation, it needs a
        /// stored Extranjero for the procedure's IdPersona with a non-blank Email; a missing record
        /// or a blank email shows an error and leaves both buttons unchecked.
        /// </summary>
        private void rbtObservado_Click(object sender, EventArgs e)
        {
            // The foreigner record is read fresh from the remote service on each click, so data
            // entered since the form opened is taken into account.
            Torbeto.Sim.Entidad.Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
            if (extranjero == null)
            {
                MessageBox.Show("Debe registrar los datos del ciudadano Extranjero", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
            }
            else if (extranjero.Email == null || extranjero.Email.Trim() == "")
            {
                // Trim makes an email made only of spaces count as missing, the same as null or
                // "".
                MessageBox.Show("Debe registrar el Email ó Correo Electrónico del ciudadano Extranjero", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
            }
            else
            {
                // The user is asked only after both checks pass. Answering No unchecks both
                // buttons, so no choice stays selected without a recorded notification.
                DialogResult dialogResult = MessageBox.Show("¿Está seguro de registrar el trámite con la anotación OBSERVADO POR DATOS?", "Mensaje Observado", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dialogResult == DialogResult.Yes)
                {
                    rbtObservado.Checked = true;
                    rbtSubsanado.Checked = false;
                    // The yellow background marks the observed state, and Subsanado is reset to
                    // ButtonFace in case it was highlighted before.
                    rbtObservado.BackColor = Color.Yellow;
                    rbtObservado.ForeColor = Color.Black;
                    rbtSubsanado.BackColor = SystemColors.ButtonFace;
                    rbtSubsanado.ForeColor = Color.Black;
                    // Disabling Observado stops a second OBSERVADO notification from this form,
                    // and enabling Subsanado opens the next step.
                    rbtObservado.Enabled = false;
                    rbtSubsanado.Enabled = true;
                    // The controls are updated before this call, so they already show the flagged
                    // state when it runs. Status 0 marks the flagged notification.
                    Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, 0, "OBSERVADO POR DATOS BIOMÉTRICOS", Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);
                    bFlag = false;
                }
                else
                {
                    rbtObservado.Checked = false;
                    rbtSubsanado.Checked = false;
                }
            }
        }

        /// <summary>
        /// Records that the biometrics were corrected, after a Yes/No confirmation. Unlike the
        /// Observado handler, this one sends the notification (status 1) before changing the
        /// controls, so if the call throws, the lines after it do not run and the buttons keep
        /// their previous state.
        /// </summary>
        private void rbtSubsanado_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("¿Está seguro de registrar el trámite con la anotación BIOMETRÍAS SUBSANADAS?", "Mensaje Subsanado", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dialogResult == DialogResult.Yes)
            {
                Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, 1, "BIOMETRÍAS SUBSANADAS", Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = true;
                // YellowGreen marks the corrected state, and Observado's yellow is cleared back to
                // ButtonFace.
                rbtSubsanado.BackColor = Color.YellowGreen;
                rbtSubsanado.ForeColor = Color.Black;
                rbtObservado.BackColor = SystemColors.ButtonFace;
                rbtObservado.ForeColor = Color.Black;
                // Both buttons end up disabled, so after this step neither annotation can be
                // chosen again from this form.
                rbtSubsanado.Enabled = false;
                rbtObservado.Enabled = false;
                bFlag = false;
            }
            else
            {
                // Answering No puts the pair back to Observado checked, which is the state the
                // Observado handler leaves when it enables Subsanado.
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;
            }
        }

        #region windows form designer generated

        /// <summary>
        /// Disposes the designer's component container only when disposing is true, meaning the
        /// call came through Dispose and not from a finalizer. base.Dispose then runs in both cases
        /// so Form can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
