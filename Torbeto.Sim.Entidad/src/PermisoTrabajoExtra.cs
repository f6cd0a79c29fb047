/*
 * Holds one record with a person id, document numbers, names, dates, a stored image and status
 * text, as a serializable object of one-line pass-through properties. It declares no constructor,
 * so the compiler's parameterless one leaves every string and the byte array null, the ints 0 and
 * the five DateTime values at DateTime.MinValue. No property relates one value to another, such as
 * dFechaEmision to dFechaFin; the object only carries what callers set.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PermisoTrabajoExtra
    {
        private int _idPermiso;
        private string _uIdPersona;
        private string _sCedula;
        private int _nIdCitaVerifica;
        private DateTime _dFechaSolicitud;
        private string _sNumeroEmision;
        private string _sCodigoVerificacion;
        private DateTime _dFechaEmision;
        private DateTime _dFechaFin;
        /// <summary>
        /// The property returns the stored array itself, so editing its bytes after reading changes
        /// this object's image too.
        /// </summary>
        private byte[] _vImagenDocumento;
        /// <summary>
        /// A string, so its property accepts any text rather than only true or false.
        /// </summary>
        private string _bActivo;
        private string _sEstado;
        private string _sMotivoRechazo;
        /// <summary>
        /// dFechaRegistro and dFechaHoraAud are plain DateTime values, so an unset one is
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _dFechaRegistro;
        private int _nIdSesion;
        private DateTime _dFechaHoraAud;
        private string _sRespuestaSQL;
        private string _sRespuestaBit;
        private string _sPaterno;
        private string _sMaterno;
        private string _sNombre;
        private string _sIdDocBeneficiario;
        private string _sNumDocBeneficiario;

        /// <summary>
        /// Each property reads or writes exactly one backing field, with no validation.
        /// </summary>
        public int idPermiso { get{return _idPermiso;} set{_idPermiso=value;} }
        public string uIdPersona { get{return _uIdPersona;} set{_uIdPersona=value;} }
        public string sCedula { get{return _sCedula;} set{_sCedula=value;} }
        public int nIdCitaVerifica { get{return _nIdCitaVerifica;} set{_nIdCitaVerifica=value;} }
        public DateTime dFechaSolicitud { get{return _dFechaSolicitud;} set{_dFechaSolicitud=value;} }
        public string sNumeroEmision { get{return _sNumeroEmision;} set{_sNumeroEmision=value;} }
        public string sCodigoVerificacion { get{return _sCodigoVerificacion;} set{_sCodigoVerificacion=value;} }
        public DateTime dFechaEmision { get{return _dFechaEmision;} set{_dFechaEmision=value;} }
        public DateTime dFechaFin { get{return _dFechaFin;} set{_dFechaFin=value;} }
        public byte[] vImagenDocumento { get{return _vImagenDocumento;} set{_vImagenDocumento=value;} }
        public string bActivo { get{return _bActivo;} set{_bActivo=value;} }
        public string sEstado { get{return _sEstado;} set{_sEstado=value;} }
        public string sMotivoRechazo { get{return _sMotivoRechazo;} set{_sMotivoRechazo=value;} }
        public DateTime dFechaRegistro { get{return _dFechaRegistro;} set{_dFechaRegistro=value;} }
        public int nIdSesion { get{return _nIdSesion;} set{_nIdSesion=value;} }
        public DateTime dFechaHoraAud { get{return _dFechaHoraAud;} set{_dFechaHoraAud=value;} }
        public string sRespuestaSQL { get{return _sRespuestaSQL;} set{_sRespuestaSQL=value;} }
        public string sRespuestaBit { get{return _sRespuestaBit;} set{_sRespuestaBit=value;} }
        public string sPaterno { get{return _sPaterno;} set{_sPaterno=value;} }
        public string sMaterno { get{return _sMaterno;} set{_sMaterno=value;} }
        public string sNombre { get{return _sNombre;} set{_sNombre=value;} }
        public string sIdDocBeneficiario { get{return _sIdDocBeneficiario;} set{_sIdDocBeneficiario=value;} }
        public string sNumDocBeneficiario { get{return _sNumDocBeneficiario;} set{_sNumDocBeneficiario=value;} }
    }
}
