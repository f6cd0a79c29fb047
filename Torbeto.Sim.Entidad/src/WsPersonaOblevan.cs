/*
 * One serializable object holding several groups of values. Ids, codes and times sit in the Campos
 * region, alongside a raw sResponse string. An Error flag comes with CoMensaje and DeMensaje, and
 * the name, address and date fields are declared next to their properties. Every member is a plain
 * get/set over a private field, with no constructor and no checks, so each field keeps its type's
 * default until a caller sets it.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// WsPersonaOblevan
    /// </summary>
    [Serializable]
    public class WsPersonaOblevan
    {
        #region Campos

        private System.Nullable<Guid> _identityPersona;

        /// <summary>
        /// _dInicioConsulta and _dFinConsulta are independent; nothing here checks that the end
        /// comes after the start, and both begin at DateTime.MinValue.
        /// </summary>
        private DateTime _dInicioConsulta;

        private DateTime _dFinConsulta;

        /// <summary>
        /// Like the other DateTime fields here, this is not nullable, so an unassigned audit time
        /// reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime _dFechaHoraAud;

        private int _nIdSesion;

        private int _nIdOperador;

        /// <summary>
        /// The document type, nationality and country values are free strings with no fixed list of
        /// allowed values here.
        /// </summary>
        private string _sTipoDocumento;

        private string _sNacionalidad;

        private string _sCodigoPaisWs;

        private string _sNombrePuestoControl;

        /// <summary>
        /// Held as one string; nothing in this class parses it or fills other properties from it.
        /// </summary>
        private string _sResponse;

        private string _sCodigoPais;

        #endregion Campos

        #region Propiedades

      
        public string sResponse
        {
            get { return _sResponse; }
            set { _sResponse = value; }
        }

      
        public string sNombrePuestoControl
        {
            get { return _sNombrePuestoControl; }
            set { _sNombrePuestoControl = value; }
        }

      
        public string sCodigoPais
        {
            get { return _sCodigoPais; }
            set { _sCodigoPais = value; }
        }

        public string sNacionalidad
        {
            get { return _sNacionalidad; }
            set { _sNacionalidad = value; }
        }

        public string sTipoDocumento
        {
            get { return _sTipoDocumento; }
            set { _sTipoDocumento = value; }
        }

        public DateTime dInicioConsulta
        {
            get { return _dInicioConsulta; }
            set { _dInicioConsulta = value; }
        }

        public DateTime dFinConsulta
        {
            get { return _dFinConsulta; }
            set { _dFinConsulta = value; }
        }

        public DateTime dFechaHoraAud
        {
            get { return _dFechaHoraAud; }
            set { _dFechaHoraAud = value; }
        }

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        public int nIdOperador
        {
            get { return _nIdOperador; }
            set { _nIdOperador = value; }
        }

        /// <summary>
        /// Exposed as Guid?, so callers check HasValue or use GetValueOrDefault before reading
        /// Value, which throws InvalidOperationException when the value is null.
        /// </summary>
        public System.Nullable<Guid> identityPersona
        {
            get { return _identityPersona; }
            set { _identityPersona = value; }
        }
        #endregion


        /// <summary>
        /// Error starts false, so a new object reports no error until a caller sets it; CoMensaje
        /// and DeMensaje start null.
        /// </summary>
        private bool error;

        public bool Error
        {
            get { return error; }
            set { error = value; }
        }

        private string coMensaje;

        public string CoMensaje
        {
            get { return coMensaje; }
            set { coMensaje = value; }
        }

        private string deMensaje;

        public string DeMensaje
        {
            get { return deMensaje; }
            set { deMensaje = value; }
        }

        /// <summary>
        /// DniConsulta and DigitoVerificacion are separate strings; nothing here computes or checks
        /// one from the other.
        /// </summary>
        private string dniConsulta;

        public string DniConsulta
        {
            get { return dniConsulta; }
            set { dniConsulta = value; }
        }


        private string digitoVerificacion;

        public string DigitoVerificacion
        {
            get { return digitoVerificacion; }
            set { digitoVerificacion = value; }
        }


        /// <summary>
        /// Each name part is its own string, so a missing part stays null rather than becoming an
        /// empty string.
        /// </summary>
        private string appPaterno;

        public string AppPaterno
        {
            get { return appPaterno; }
            set { appPaterno = value; }
        }


        private string appMaterno;

        public string AppMaterno
        {
            get { return appMaterno; }
            set { appMaterno = value; }
        }


        private string appCasada;

        public string AppCasada
        {
            get { return appCasada; }
            set { appCasada = value; }
        }


        private string nombres;

        public string Nombres
        {
            get { return nombres; }
            set { nombres = value; }
        }


        /// <summary>
        /// The six Ubigeo fields are independent strings; nothing here checks that they agree with
        /// each other.
        /// </summary>
        private string ubigeoDomicilioContinente;

        public string UbigeoDomicilioContinente
        {
            get { return ubigeoDomicilioContinente; }
            set { ubigeoDomicilioContinente = value; }
        }


        private string ubigeoDomicilioPais;

        public string UbigeoDomicilioPais
        {
            get { return ubigeoDomicilioPais; }
            set { ubigeoDomicilioPais = value; }
        }


        private string ubigeoDomicilioDepartamento;

        public string UbigeoDomicilioDepartamento
        {
            get { return ubigeoDomicilioDepartamento; }
            set { ubigeoDomicilioDepartamento = value; }
        }


        private string ubigeoDomicilioProvincia;

        public string UbigeoDomicilioProvincia
        {
            get { return ubigeoDomicilioProvincia; }
            set { ubigeoDomicilioProvincia = value; }
        }


        private string ubigeoDomicilioDistrito;

        public string UbigeoDomicilioDistrito
        {
            get { return ubigeoDomicilioDistrito; }
            set { ubigeoDomicilioDistrito = value; }
        }

        private string ubigeoDomicilioLocalidad;

        public string UbigeoDomicilioLocalidad
        {
            get { return ubigeoDomicilioLocalidad; }
            set { ubigeoDomicilioLocalidad = value; }
        }


        private string estadoCivil;

        public string EstadoCivil
        {
            get { return estadoCivil; }
            set { estadoCivil = value; }
        }


        private string sexo;

        public string Sexo
        {
            get { return sexo; }
            set { sexo = value; }
        }


        /// <summary>
        /// FechaNacimiento, FechaExpedicion and FechaCaducidad are non-nullable, so an unset date
        /// reads as DateTime.MinValue, and nothing checks their order.
        /// </summary>
        private DateTime fechaNacimiento;

        public DateTime FechaNacimiento
        {
            get { return fechaNacimiento; }
            set { fechaNacimiento = value; }
        }


        private DateTime fechaExpedicion;

        public DateTime FechaExpedicion
        {
            get { return fechaExpedicion; }
            set { fechaExpedicion = value; }
        }


        private DateTime fechaCaducidad;

        public DateTime FechaCaducidad
        {
            get { return fechaCaducidad; }
            set { fechaCaducidad = value; }
        }


        /// <summary>
        /// Restriccion, like the other text fields, takes any string, null included.
        /// </summary>
        private string restriccion;

        public string Restriccion
        {
            get { return restriccion; }
            set { restriccion = value; }
        }


        /// <summary>
        /// DireccionPrefijo and Direccion are kept apart; nothing here joins them into one address
        /// line.
        /// </summary>
        private string direccionPrefijo;

        public string DireccionPrefijo
        {
            get { return direccionPrefijo; }
            set { direccionPrefijo = value; }
        }


        private string direccion;

        public string Direccion
        {
            get { return direccion; }
            set { direccion = value; }
        }

        /// <summary>
        /// An int that starts at 0 until set; no code here links it to identityPersona or
        /// nIdSesion.
        /// </summary>
        private int _nIdAuditoriaIdentidadRq;
        
        public int nIdAuditoriaIdentidadRq
        {
            get { return _nIdAuditoriaIdentidadRq; }
            set { _nIdAuditoriaIdentidadRq = value; }
        }


    }
}
