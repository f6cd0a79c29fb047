/*
 * Holds the data of one CUE request as a serializable set of public auto-properties, with no
 * behavior beyond construction. The parameterless constructor is its only code. It gives most
 * string and date properties starting values, so a new instance can be read without null checks on
 * those members. Callers then set properties directly and in any order, since no property
 * validates or depends on another.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Nombre: SolicitudCUE
    /// Descripción: Entidad de una solicitud de CUE
    /// </summary>
	[Serializable]
    public class SolicitudCUE
    {

        #region "Atributos"

        /// <summary>
        /// Every property is a plain auto-property with no checks. Ranges, and consistency between
        /// the identifier, stage and status fields, are not enforced here, so any caller can store
        /// any value.
        /// </summary>
        public string sTipo { get;set;}
        public int nIdSolicitudCUE { get;set;}
        public string sNumSolicitudCUE { get;set;}
        public DateTime dFechaSolicitud { get;set;}
        public string sNumeroTramite { get;set;}
        public string sEtapa { get;set;}
        public string sEstado { get; set; }
        public string sNombreUsuario { get;set;}
        public int nIdOperador { get;set;}
        public string sProceso { get;set;}
        public string sDesTramite { get;set;}
        public string sCUE { get;set;}
        public Guid uIdPersona { get;set;}
        public string sIdDocumento { get;set;}
        public string sNumDocumento { get;set;}
        public string sNombre { get;set;}
        public string sPrimerApellido { get;set;}
        public string sSegundoApellido { get;set;}
        public string sIdPaisNacionalidad { get;set;}
        public string sPrioridad { get;set;}
        public DateTime dFechaHoraAud { get;set;}
        public Boolean bActivo { get;set;}
        public int nIdSesion { get;set;}
        /// <summary>
        /// dFechaInicio and dFechaFinal are nullable, but the constructor assigns them the current
        /// time, so they are null only after a caller clears them.
        /// </summary>
        public DateTime? dFechaInicio { get;set;}
        public DateTime? dFechaFinal { get;set;}
        public int nIdOperEvaluador { get; set; }
        public Boolean bCulminado { get; set; }
        public int AsociacionBenef_Count { get; set; }
        public int Analisis_INI_Count { get; set; }
        public int Analisis_FIN_Count { get; set; }
        public int Analisis_OBS_Count { get; set; }
        public int Analisis_SUB_Count { get; set; }
        public int Evaluacion_INI_Count { get; set; }
        public int Evaluacion_FIN_Count { get; set; }
        /// <summary>
        /// The _Asig_ counters and the two below them are not assigned by the constructor. As ints
        /// they still start at zero, the same value the constructor gives the other counters.
        /// </summary>
        public int Analisis_INI_Asig_Count { get; set; }
        public int Analisis_FIN_Asig_Count { get; set; }
        public int Analisis_OBS_Asig_Count { get; set; }
        public int Analisis_SUB_Asig_Count { get; set; }
        public int Evaluacion_INI_Asig_Count { get; set; }
        public int Evaluacion_FIN_Asig_Count { get; set; }
        public int Evaluacion_FIN_Fech_Count { get; set; }
        public int Coincidencias_Total_Count { get; set; }
        public int nCodigo { get; set; }
        public string sNombreUsuarioEvaluador { get; set; }
        public DateTime dFechaHoraRegTram { get; set; }
        public int nIdOperadorRegistra { get; set; }
        public int nPermisoReasigUsu { get; set; }
        public int nIdOperadorCUE { get; set; }
        public int nIdEtapaActualSoliCUE { get; set; }
        public int nIdTipoTramite { get; set; }
        public int nIdEtapaCUE { get;set;}
        public int nIdEtapaCUEAnterior { get; set; }
        public int nIdUsrInicia { get;set;}
        public int nIdUsrFinaliza { get;set;}
        public DateTime dFechaHoraInicio { get; set; }
        /// <summary>
        /// dFechaHoraFin is nullable, yet, like dFechaInicio, it holds the current time on a new
        /// instance rather than null.
        /// </summary>
        public DateTime? dFechaHoraFin { get; set; }
        public string sIdDependencia { get; set; }
        public int nIdSolObsCUE { get; set; }
        /// <summary>
        /// nIdCUE is not assigned in the constructor and starts at zero.
        /// </summary>
        public int nIdCUE { get; set; }
        public string sCodigoCue { get; set; }
        public int nIdEtapaSoliCUE { get; set; }
        public int nIdCUE_Generado_Count { get; set; }
        public int nIdSoliCUE_Generado_Count { get; set; }
        public string sEstadoActualSoliCUE { get; set; }
        public string sConfirRectifCUE { get; set; }
        public string sNumeroIdentificador { get; set; }
        public string sPaisNacimiento { get; set; }
        public DateTime dFechaNacimiento { get; set; }
        public string sSiglaCalidadMig { get; set; }
        /// <summary>
        /// sValidacionHuellas, sEvaluacion, sTipoProceso, sMensajeOut and sSexo are not set by the
        /// constructor. Unlike the other strings they start as null, so check them before calling
        /// string members on them.
        /// </summary>
        public string sValidacionHuellas { get; set; }
        public Boolean bEvaluacion { get; set; }
        public string sEvaluacion { get; set; }
        public Boolean bUnionIdPersona { get;set;}
        /// <summary>
        /// nScore starts at zero, and the Boolean flags bEvaluacion and bResultado through
        /// bRespuestaOut start false, because the constructor does not touch them.
        /// </summary>
        public decimal nScore { get; set; }
        public Boolean bResultado { get; set; }
        public Boolean bBiometriaWsq { get; set; }
        public Boolean bTareaValidacionHuellas { get; set; }
        public Boolean bProcesoCoincidencias { get; set; }
        public Boolean bProcesooHuellas { get; set; }
        public int nProcesoCoincidencias { get; set; }
        public int nProcesoHuellas { get; set; }
        public string sTipoProceso { get;set;}
        public Boolean bRespuestaOut { get; set; }
        public string sMensajeOut { get;set;}
        public int nNuevaEtapa { get;set;}
        public string sSexo { get; set; }

        #endregion

        #region "Inicializacion"

        /// <summary>
        /// Función que inicializa las variables
        /// </summary>
        public SolicitudCUE()
        {
            // Strings are assigned here so that reads and concatenation do not meet null; the five
            // strings noted above are the exception.
            sTipo = "";
            nIdSolicitudCUE = 0;
            sNumSolicitudCUE = "";
            // DateTime.Now is read separately for each date, so the values are local time and may
            // differ from one another by a few ticks. Callers that need an exact or shared
            // timestamp must assign it themselves.
            dFechaSolicitud = DateTime.Now;
            sNumeroTramite = "";
            sEtapa = "";
            sEstado = "";
            sNombreUsuario = "";
            nIdOperador = 0;
            sProceso = "";
            sDesTramite = "";
            sCUE = "";
            uIdPersona = new Guid();
            sIdDocumento = "";
            sNumDocumento = "";
            sNombre = "";
            sPrimerApellido = "";
            sSegundoApellido = "";
            sIdPaisNacionalidad = "";
            sPrioridad = "";
            dFechaHoraAud = DateTime.Now;
            bActivo = false;
            nIdSesion = 0;
            dFechaInicio = DateTime.Now;
            dFechaFinal = DateTime.Now;
            nIdOperEvaluador = 0;
            sNombreUsuarioEvaluador = "";
            bCulminado = false;
            AsociacionBenef_Count = 0;
            Analisis_INI_Count = 0;
            Analisis_FIN_Count = 0;
            Analisis_OBS_Count = 0;
            Analisis_SUB_Count = 0;
            Evaluacion_INI_Count = 0;
            Evaluacion_FIN_Count = 0;
            nCodigo = 0;
            dFechaHoraRegTram = DateTime.Now;
            nIdOperadorRegistra = 0;
            nPermisoReasigUsu = 0;
            nIdOperadorCUE = 0;
            nIdEtapaActualSoliCUE = 0;
            nIdTipoTramite = 0;
            nIdEtapaCUE = 0;
            nIdEtapaCUEAnterior = 0;
            nIdUsrInicia = 0;
            nIdUsrFinaliza = 0;
            dFechaHoraInicio = DateTime.Now;
            dFechaHoraFin = DateTime.Now;
            sIdDependencia = "";
            nIdSolObsCUE = 0;
            // sCodigoCue starts as the text "0" and is the only string with a non-empty default. A
            // test for an empty code therefore will not match a new instance.
            sCodigoCue = "0";
            nIdEtapaSoliCUE = 0;
            nIdCUE_Generado_Count = 0;
            nIdSoliCUE_Generado_Count = 0;
            sEstadoActualSoliCUE = "";
            sConfirRectifCUE = "";
            sNumeroIdentificador = "";
            sPaisNacimiento = "";
            dFechaNacimiento = DateTime.Now;
            sSiglaCalidadMig = "";
            bUnionIdPersona = false;
            nNuevaEtapa = 0;
        }

        #endregion
    }
}
