/*
 * Holds one record keyed by an int id and a document number, with a name, a type, nullable status
 * flags, three nullable dates, contact fields, an origin string and an attached binary report. It
 * is a mutable, serializable set of fields with no behaviour. Every property only reads or writes
 * its own private backing field, with no checks. Any value, including null, is accepted, and
 * nothing is derived or kept consistent between properties.
 */
using Torbeto.Sim.Entidad;
namespace Torbeto.Sim.Entidad
{
/// <summary>
/// Runtime serializers that honour this attribute write the private fields by name, so renaming a
/// backing field changes the serialized form even when the public property name stays the same.
/// </summary>
[System.Serializable]
    public class FichaSunat
    {

        private int _nidConsultaRUCSUNAT;

        public int nidConsultaRUCSUNAT
        {
            get { return _nidConsultaRUCSUNAT; }
            set { _nidConsultaRUCSUNAT = value; }
        }

        private string _sNumeroDocumento;

        public string sNumeroDocumento
        {
            get { return _sNumeroDocumento; }
            set { _sNumeroDocumento = value; }
        }


        /// <summary>
        /// Nullable, so null can mean the value is not known, which is different from false;
        /// callers must check HasValue before reading Value or an exception is thrown.
        /// </summary>
        private System.Nullable<bool> _bHabido;

        public System.Nullable<bool> bHabido
        {
            get { return _bHabido; }
            set { _bHabido = value; }
        }

        private System.Nullable<bool> _bActivo;

        public System.Nullable<bool> bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }


        private string _sRazonSocial;

        public string sRazonSocial
        {
            get { return _sRazonSocial; }
            set { _sRazonSocial = value; }
        }

        private string _sTipoContribuyente;

        public string sTipoContribuyente
        {
            get { return _sTipoContribuyente; }
            set { _sTipoContribuyente = value; }
        }

        private string _sNumeroTramite;

        public string sNumeroTramite
        {
            get { return _sNumeroTramite; }
            set { _sNumeroTramite = value; }
        }

        /// <summary>
        /// The getter hands out the stored array itself and the setter keeps the caller's array, so
        /// changing the bytes through either reference also changes this record.
        /// </summary>
        private byte[] _xDocumentoReporte;

        public byte[] xDocumentoReporte
        {
            get { return _xDocumentoReporte; }
            set { _xDocumentoReporte = value; }
        }

        /// <summary>
        /// Null means no date was set; the three dates are stored independently and nothing here
        /// checks their order.
        /// </summary>
        private System.Nullable<System.DateTime> _dFechaInscripcion;

        public System.Nullable<System.DateTime> dFechaInscripcion
        {
            get { return _dFechaInscripcion; }
            set { _dFechaInscripcion = value; }
        }

        private System.Nullable<System.DateTime> _dFechaInicioActividad;

        public System.Nullable<System.DateTime> dFechaInicioActividad
        {
            get { return _dFechaInicioActividad; }
            set { _dFechaInicioActividad = value; }
        }

        private System.Nullable<System.DateTime> _dFechaConsulta;

        public System.Nullable<System.DateTime> dFechaConsulta
        {
            get { return _dFechaConsulta; }
            set { _dFechaConsulta = value; }
        }


        private string _origenConsulta;

        public string OrigenConsulta
        {
            get { return _origenConsulta; }
            set { _origenConsulta = value; }
        }

        private string _sTelefono;

        public string sTelefono
        {
            get { return _sTelefono; }
            set { _sTelefono = value; }
        }

        private string _sDireccion;

        public string sDireccion
        {
            get { return _sDireccion; }
            set { _sDireccion = value; }
        }

        /// <summary>
        /// Another three-state flag: reading Value while it is null throws, so use HasValue or
        /// GetValueOrDefault, which yields false.
        /// </summary>
        private System.Nullable<bool> _bUltimo;

        public System.Nullable<bool> bUltimo
        {
            get { return _bUltimo; }
            set { _bUltimo = value; }
        }
    }
}
