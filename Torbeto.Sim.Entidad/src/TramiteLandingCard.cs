/*
 * Holds one procedure record as a serializable set of properties. These cover procedure numbers
 * and type, a person id, current and request states, an attached request file, the names in
 * sNombreAgencia, sNombreNave and sNombrePais, two ports, dates, a count in nCantidadTripu and
 * several counters. Every property reads or writes only its own private field, so no rule links
 * one value to another; for example, setting bCulminado to true leaves dFechaCulminacion
 * unchanged. Because the runtime serializer writes private fields, the backing field names are
 * part of the serialized shape.
 */
using Torbeto.Sim.Entidad;
namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class TramiteLandingCard
    {
        /// <summary>
        /// A bool that defaults to false; nothing here relates it to whether sTramiteOrigen is set
        /// or empty.
        /// </summary>
        private bool _bTramitePadre;

        public bool bTramitePadre
        {
            get { return _bTramitePadre; }
            set { _bTramitePadre = value; }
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

        private int _nTipoTramite;

        public int nTipoTramite
        {
            get { return _nTipoTramite; }
            set { _nTipoTramite = value; }
        }

        private System.Guid _uidPersona;

        public System.Guid uidPersona
        {
            get { return _uidPersona; }
            set { _uidPersona = value; }
        }

        private string _sDescripcionTipoTramite;

        public string sDescripcionTipoTramite
        {
            get { return _sDescripcionTipoTramite; }
            set { _sDescripcionTipoTramite = value; }
        }

        /// <summary>
        /// The state code and its description are stored separately and not looked up from each
        /// other, so changing one does not update the other.
        /// </summary>
        private string _sEstadoActual;

        public string sEstadoActual
        {
            get { return _sEstadoActual; }
            set { _sEstadoActual = value; }
        }

        private string _sEstadoActualDescripcion;

        public string sEstadoActualDescripcion
        {
            get { return _sEstadoActualDescripcion; }
            set { _sEstadoActualDescripcion = value; }
        }

        /// <summary>
        /// Holds the caller's array reference, not a copy; it stays null when no file was assigned.
        /// </summary>
        private byte[] _xArchivoSolicitud;

        public byte[] xArchivoSolicitud
        {
            get { return _xArchivoSolicitud; }
            set { _xArchivoSolicitud = value; }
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

        private string _sNombrePais;

        public string sNombrePais
        {
            get { return _sNombrePais; }
            set { _sNombrePais = value; }
        }

        private string _sPuertoProcedencia;

        public string sPuertoProcedencia
        {
            get { return _sPuertoProcedencia; }
            set { _sPuertoProcedencia = value; }
        }

        private string _sPuertoArribo;

        public string sPuertoArribo
        {
            get { return _sPuertoArribo; }
            set { _sPuertoArribo = value; }
        }

        /// <summary>
        /// Non-nullable dates read DateTime.MinValue when never assigned, unlike the nullable dates
        /// below, which read null.
        /// </summary>
        private System.DateTime _dFechaArribo;

        public System.DateTime dFechaArribo
        {
            get { return _dFechaArribo; }
            set { _dFechaArribo = value; }
        }

        /// <summary>
        /// nCantidadTripu is a plain int with no range check, defaulting to 0.
        /// </summary>
        private int _nCantidadTripu;

        public int nCantidadTripu
        {
            get { return _nCantidadTripu; }
            set { _nCantidadTripu = value; }
        }

        private bool _bCulminado;

        public bool bCulminado
        {
            get { return _bCulminado; }
            set { _bCulminado = value; }
        }

        private System.DateTime _dFechaRegistro;

        public System.DateTime dFechaRegistro
        {
            get { return _dFechaRegistro; }
            set { _dFechaRegistro = value; }
        }

        /// <summary>
        /// Null means no date has been set; a value here is not checked against dFechaRegistro or
        /// dFechaArribo.
        /// </summary>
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


        private string _sEstadoSolicitud;

        public string sEstadoSolicitud
        {
            get { return _sEstadoSolicitud; }
            set { _sEstadoSolicitud = value; }
        }

        /// <summary>
        /// These counters are plain stored ints, not counted from any collection, so they read 0
        /// until set and may hold any value, including negatives.
        /// </summary>
        private int _nCantLC;

        public int nCantLC
        {
            get { return _nCantLC; }
            set { _nCantLC = value; }
        }

        private int _nCantTramiteFinalizado;

        public int nCantTramiteFinalizado
        {
            get { return _nCantTramiteFinalizado; }
            set { _nCantTramiteFinalizado = value; }
        }

        private int _nCantTramiteApro;

        public int nCantTramiteApro
        {
            get { return _nCantTramiteApro; }
            set { _nCantTramiteApro = value; }
        }


        /// <summary>
        /// Session id stored as an int, defaulting to 0 when not assigned.
        /// </summary>
        private int _nIdSesion;

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }
    }
}
