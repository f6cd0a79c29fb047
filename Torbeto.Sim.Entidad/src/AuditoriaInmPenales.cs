/*
 * Holds one record as a serializable bag of values: name and document strings, request and
 * response text, machine data, a timestamp, an elapsed-time number and several ids. Every public
 * property reads and writes its private field directly, with no checks, conversions or links
 * between values, so callers must fill each one themselves. No constructor is declared, so a new
 * instance starts with strings null, ints zero, the DateTime at DateTime.MinValue and the Guid?
 * null.
 */
using System;



namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class AuditoriaInmPenales
    {
        /// <summary>
        /// Because the class is Serializable, formatter-based serialization records these private
        /// fields by name. Renaming a field therefore changes that serialized form even when the
        /// public property names stay the same.
        /// </summary>
        int _nIdAuditoriaPenales;
        string _sApellidoPaterno;
        string _sApellidoMaterno;
        string _sNombre1;
        string _sNombre2;
        string _sNombre3;
        string _sDni;
        string _sMotivoConsulta;
        string _sNumeroTramite;
        string _sProcesoEntidadConsultante;
        string _sRucEntidadConsultante;
        string _sIppublica;
        string _sDnipersonaConsultante;
        string _sAudNombrePc;
        string _sAudIp;
        string _sAudnombreUsuario;
        string _sAudDireccionMac;
        /// <summary>
        /// This is non-nullable, so when left unassigned it reads DateTime.MinValue rather than an
        /// absent value. Code that needs to detect "no date" must test for that value.
        /// </summary>
        DateTime _dFechaHoraRegistra;
        /// <summary>
        /// The value is stored as given and the class neither computes nor bounds it, so zero means
        /// either unset or a real zero.
        /// </summary>
        int _nTiempoConsulta;
        string _sCodigoRespuesta;
        string _sMensajeRespuesta;
        int _nIdVerificacionAntecedentes;
        /// <summary>
        /// This is typed as a string, not a bool, so the bError property accepts any text,
        /// including null and empty.
        /// </summary>
        string _bError;
        string _sMensajeError;
        /// <summary>
        /// This is a nullable Guid, so it stays null when never set, which is not the same as
        /// Guid.Empty.
        /// </summary>
        Guid? _uIdPersona;
        int _nIdEstadoVerificacion;
        string _sEstadoVerificacion;

        public int nIdAuditoriaPenales { get => _nIdAuditoriaPenales; set => _nIdAuditoriaPenales = value; }
        public string sApellidoPaterno { get => _sApellidoPaterno; set => _sApellidoPaterno = value; }
        public string sApellidoMaterno { get => _sApellidoMaterno; set => _sApellidoMaterno = value; }
        public string sNombre1 { get => _sNombre1; set => _sNombre1 = value; }
        public string sNombre2 { get => _sNombre2; set => _sNombre2 = value; }
        public string sNombre3 { get => _sNombre3; set => _sNombre3 = value; }
        public string sDni { get => _sDni; set => _sDni = value; }
        public string sMotivoConsulta { get => _sMotivoConsulta; set => _sMotivoConsulta = value; }
        public string sNumeroTramite { get => _sNumeroTramite; set => _sNumeroTramite = value; }
        public string sProcesoEntidadConsultante { get => _sProcesoEntidadConsultante; set => _sProcesoEntidadConsultante = value; }
        public string sRucEntidadConsultante { get => _sRucEntidadConsultante; set => _sRucEntidadConsultante = value; }
        public string sIppublica { get => _sIppublica; set => _sIppublica = value; }
        public string sDnipersonaConsultante { get => _sDnipersonaConsultante; set => _sDnipersonaConsultante = value; }
        public string sAudNombrePc { get => _sAudNombrePc; set => _sAudNombrePc = value; }
        public string sAudIp { get => _sAudIp; set => _sAudIp = value; }
        public string sAudnombreUsuario { get => _sAudnombreUsuario; set => _sAudnombreUsuario = value; }
        public string sAudDireccionMac { get => _sAudDireccionMac; set => _sAudDireccionMac = value; }
        public DateTime dFechaHoraRegistra { get => _dFechaHoraRegistra; set => _dFechaHoraRegistra = value; }
        public int nTiempoConsulta { get => _nTiempoConsulta; set => _nTiempoConsulta = value; }
        public string sCodigoRespuesta { get => _sCodigoRespuesta; set => _sCodigoRespuesta = value; }
        public string sMensajeRespuesta { get => _sMensajeRespuesta; set => _sMensajeRespuesta = value; }
        public int nIdVerificacionAntecedentes { get => _nIdVerificacionAntecedentes; set => _nIdVerificacionAntecedentes = value; }
        public int nIdEstadoVerificacion { get => _nIdEstadoVerificacion; set => _nIdEstadoVerificacion = value; }
        public string bError { get => _bError; set => _bError = value; }
        public string sMensajeError { get => _sMensajeError; set => _sMensajeError = value; }
        public Guid? uIdPersona { get => _uIdPersona; set => _uIdPersona = value; }
        public string sEstadoVerificacion { get => _sEstadoVerificacion; set => _sEstadoVerificacion = value; }


    }

}
