/*
 * Holds one person entry within a procedure as a serializable set of properties. These cover a
 * Guid id, names, a civil state code, a birth date, status codes with descriptions, procedure
 * numbers, document and nationality data, contact and sex fields, an age, sNombreAgencia and
 * sNombreNave, completion and stay dates, a photo, a document image and a day count. Each property
 * only reads and writes its private backing field, so related values are never derived from one
 * another and stay as the caller set them. Renaming a backing field changes what attribute-based
 * serializers write.
 */
using Torbeto.Sim.Entidad;
namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class TramiteTripulante
    {
        /// <summary>
        /// A Guid is a value type, so this is never null; an instance created without assigning it
        /// returns the default Guid.
        /// </summary>
        private System.Guid _uIdTripulante;

        public System.Guid uIdTripulante
        {
            get { return _uIdTripulante; }
            set { _uIdTripulante = value; }
        }


        private string _sNombre;

        public string sNombre
        {
            get { return _sNombre; }
            set { _sNombre = value; }
        }

        private string _sPaterno;

        public string sPaterno
        {
            get { return _sPaterno; }
            set { _sPaterno = value; }
        }

        private string _sMaterno;

        public string sMaterno
        {
            get { return _sMaterno; }
            set { _sMaterno = value; }
        }


        private string _sIdEstadoCivil;

        public string sIdEstadoCivil
        {
            get { return _sIdEstadoCivil; }
            set { _sIdEstadoCivil = value; }
        }

        /// <summary>
        /// Non-nullable, so an unassigned birth date reads DateTime.MinValue, and nothing here
        /// checks that it lies in the past.
        /// </summary>
        private System.DateTime _dFechaNacimiento;

        public System.DateTime dFechaNacimiento
        {
            get { return _dFechaNacimiento; }
            set { _dFechaNacimiento = value; }
        }

        private string _sEstadoActual;

        public string sEstadoActual
        {
            get { return _sEstadoActual; }
            set { _sEstadoActual = value; }
        }

        /// <summary>
        /// Description kept beside the code in sEstadoActual; neither is looked up from the other.
        /// </summary>
        private string _sEstadoActualDescripcion;

        public string sEstadoActualDescripcion
        {
            get { return _sEstadoActualDescripcion; }
            set { _sEstadoActualDescripcion = value; }
        }

        private string _sEstadoAlertas;

        public string sEstadoAlertas
        {
            get { return _sEstadoAlertas; }
            set { _sEstadoAlertas = value; }
        }

        /// <summary>
        /// Status text kept apart from sBiometria; nothing ties the two together.
        /// </summary>
        private string _sEstadoBiometria;

        public string sEstadoBiometria
        {
            get { return _sEstadoBiometria; }
            set { _sEstadoBiometria = value; }
        }

        private string _sNumeroTramite;

        public string sNumeroTramite
        {
            get { return _sNumeroTramite; }
            set { _sNumeroTramite = value; }
        }

        private string _sTramiteOrigen;

        public string sTramiteOrigen
        {
            get { return _sTramiteOrigen; }
            set { _sTramiteOrigen = value; }
        }

        private string _sBandera;

        public string sBandera
        {
            get { return _sBandera; }
            set { _sBandera = value; }
        }

        private string _sNumeroLibretaEmbarque;

        public string sNumeroLibretaEmbarque
        {
            get { return _sNumeroLibretaEmbarque; }
            set { _sNumeroLibretaEmbarque = value; }
        }

        /// <summary>
        /// The id and the nationality text are stored separately, so setting sIdPaisNacionalidad
        /// does not refresh sNacionalidad; the same holds for sIdDocumento and sIdDocDescrip.
        /// </summary>
        private string _sIdPaisNacionalidad;

        public string sIdPaisNacionalidad
        {
            get { return _sIdPaisNacionalidad; }
            set { _sIdPaisNacionalidad = value; }
        }

        private string _sNacionalidad;

        public string sNacionalidad
        {
            get { return _sNacionalidad; }
            set { _sNacionalidad = value; }
        }

        private string _sIdDocumento;

        public string sIdDocumento
        {
            get { return _sIdDocumento; }
            set { _sIdDocumento = value; }
        }

        private string _sIdDocDescrip;

        public string sIdDocDescrip
        {
            get { return _sIdDocDescrip; }
            set { _sIdDocDescrip = value; }
        }

        private string _sNumeroDocumento;

        public string sNumeroDocumento
        {
            get { return _sNumeroDocumento; }
            set { _sNumeroDocumento = value; }
        }

        private string _sBiometria;

        public string sBiometria
        {
            get { return _sBiometria; }
            set { _sBiometria = value; }
        }

        private string _sCorreo;

        public string sCorreo
        {
            get { return _sCorreo; }
            set { _sCorreo = value; }
        }

        private string _sSexo;

        public string sSexo
        {
            get { return _sSexo; }
            set { _sSexo = value; }
        }

        /// <summary>
        /// Age is stored, not computed from dFechaNacimiento: setting dFechaNacimiento on a fresh
        /// object leaves nEdad at 0 until it is assigned too.
        /// </summary>
        private int _nEdad;

        public int nEdad
        {
            get { return _nEdad; }
            set { _nEdad = value; }
        }

        private string _sNombreAgencia;

        public string sNombreAgencia
        {
            get { return _sNombreAgencia; }
            set { _sNombreAgencia = value; }
        }


        private string _sNombreNave;

        public string sNombreNave
        {
            get { return _sNombreNave; }
            set { _sNombreNave = value; }
        }

        /// <summary>
        /// bCulminado and dFechaCulminacion are independent, so a true flag with a null date, or a
        /// false flag with a date, can both occur.
        /// </summary>
        private bool _bCulminado;

        public bool bCulminado
        {
            get { return _bCulminado; }
            set { _bCulminado = value; }
        }

        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until a registration time is assigned,
        /// unlike the two nullable dates that follow.
        /// </summary>
        private System.DateTime _dFechaHoraReg;

        public System.DateTime dFechaHoraReg
        {
            get { return _dFechaHoraReg; }
            set { _dFechaHoraReg = value; }
        }

        private System.Nullable<System.DateTime> _dFechaCulminacion;

        public System.Nullable<System.DateTime> dFechaCulminacion
        {
            get { return _dFechaCulminacion; }
            set { _dFechaCulminacion = value; }
        }

        private System.Nullable<System.DateTime> _dFechaPermanencia;

        public System.Nullable<System.DateTime> dFechaPermanencia
        {
            get { return _dFechaPermanencia; }
            set { _dFechaPermanencia = value; }
        }

        /// <summary>
        /// Both image properties keep the caller's array reference, so editing the bytes afterwards
        /// changes what this object returns.
        /// </summary>
        private byte[] _xFoto;


        public byte[] xFoto
        {
            get { return _xFoto; }
            set { _xFoto = value; }
        }

        private byte[] _xImagenDocumento;


        public byte[] xImagenDocumento
        {
            get { return _xImagenDocumento; }
            set { _xImagenDocumento = value; }
        }


        /// <summary>
        /// Plain int with no range check, not derived from dFechaPermanencia or any other date.
        /// </summary>
        private int _nCantidadDiasPermiso;

        public int nCantidadDiasPermiso
        {
            get { return _nCantidadDiasPermiso; }
            set { _nCantidadDiasPermiso = value; }
        }
    }
}
