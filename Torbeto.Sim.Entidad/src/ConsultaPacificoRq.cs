/*
 * Carries one person lookup request and its outcome: identity and document data, operator,
 * session, control-point and credential fields, timing, and the returned response and error codes.
 * Every property is a plain accessor except sMensaje. Its getter turns sCodigoError and
 * sCodigoRespuesta into a fixed text and stores that text back into its field. The codes must
 * therefore be assigned before sMensaje is read, or an older stored message comes back.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ConsultaPacificoRq
    {
        /// <summary>
        /// Nullable, so it stays null until a person id is set.
        /// </summary>
        private Nullable<Guid> _identityPersona;
        private DateTime _dInicioConsulta;
        private DateTime _dFinConsulta;
        private DateTime _dFechaHoraAud;
        private int _nIdSesion;
        private int _nIdOperador;
        /// <summary>
        /// sCodigoPaisWs is a separate field from sCodigoPais; neither is derived from the other.
        /// </summary>
        private string _sCodigoPaisWs;
        private string _sTipoDocumento;
        private string _sNumeroDocumento;
        private string _sNombres;
        private string _sPrimerApellido;
        private string _sSegundoApellido;
        private string _sFechaNacimiento;
        private string _sGenero;
        private string _sNacionalidad;
        private string _sCodigoPais;
        private string _sNombrePuestoControl;
        private string _sUsuario;
        private string _sClave;
        private string _sCodigoRespuesta;
        private string _sCodigoError;
        private string _sMensaje;
        private string _sMensajeException;
        private int _nIdAuditoriaPacificoRq;


        /// <summary>
        /// Sets nothing: strings start null, integers at 0, dates at DateTime.MinValue and
        /// identityPersona as null.
        /// </summary>
        public ConsultaPacificoRq()
        {
        }

        public Nullable<Guid> identityPersona
        {
            get { return _identityPersona; }
            set { _identityPersona = value; }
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
        public string sTipoDocumento
        {
            get { return _sTipoDocumento; }
            set { _sTipoDocumento = value; }
        }
        public string sNumeroDocumento
        {
            get { return _sNumeroDocumento; }
            set { _sNumeroDocumento = value; }
        }
        public string sNombres
        {
            get { return _sNombres; }
            set { _sNombres = value; }
        }
        public string sPrimerApellido
        {
            get { return _sPrimerApellido; }
            set { _sPrimerApellido = value; }
        }
        public string sSegundoApellido
        {
            get { return _sSegundoApellido; }
            set { _sSegundoApellido = value; }
        }
        public string sFechaNacimiento
        {
            get { return _sFechaNacimiento; }
            set { _sFechaNacimiento = value; }
        }
        public string sGenero
        {
            get { return _sGenero; }
            set { _sGenero = value; }
        }
        public string sNacionalidad
        {
            get { return _sNacionalidad; }
            set { _sNacionalidad = value; }
        }
        public string sCodigoPais
        {
            get { return _sCodigoPais; }
            set { _sCodigoPais = value; }
        }
        public string sNombrePuestoControl
        {
            get { return _sNombrePuestoControl; }
            set { _sNombrePuestoControl = value; }
        }
        public string sUsuario
        {
            get { return _sUsuario; }
            set { _sUsuario = value; }
        }
        public string sClave
        {
            get { return _sClave; }
            set { _sClave = value; }
        }
        public string sCodigoRespuesta
        {
            get { return _sCodigoRespuesta; }
            set { _sCodigoRespuesta = value; }
        }
        public string sCodigoError
        {
            get { return _sCodigoError; }
            set { _sCodigoError = value; }
        }
        /// <summary>
        /// Reading has a side effect. When a code matches, the computed text overwrites any value
        /// assigned through the setter, so the last read, not the last write, decides what the
        /// field holds.
        /// </summary>
        public string sMensaje
        {
            get
            {
                // An error code of exactly "0" selects the response-code texts; any other value,
                // null included, goes to the error-code switch.
                if (_sCodigoError == "0")
                {
                    // Example: sCodigoError "0" and sCodigoRespuesta "3" give "CON REQUERIMIENTOS
                    // ACTIVOS". A response code outside "0" to "3", or null, matches no case and
                    // leaves _sMensaje as it was.
                    switch (_sCodigoRespuesta)
                    {
                        case "0":
                            _sMensaje = "SIN RESPUESTA";
                            break;
                        case "1":
                            _sMensaje = "SIN REGISTROS";
                            break;
                        case "2":
                            _sMensaje = "CON REGISTROS DE ORGANISMOS DE SEGURIDAD";
                            break;
                        case "3":
                            _sMensaje = "CON REQUERIMIENTOS ACTIVOS";
                            break;
                    }
                }
                else
                {
                    // Example: sCodigoError "2" gives "ERROR SERVICIO NO DISPONIBLE". An unmatched
                    // code such as "9" keeps the previous message, which may be null.
                    switch (_sCodigoError)
                    {
                        case "0":
                            _sMensaje = "SIN ERROR";
                            break;
                        case "1":
                            _sMensaje = "ERROR POR TIEMPO DE ESPERA";
                            break;
                        case "2":
                            _sMensaje = "ERROR SERVICIO NO DISPONIBLE";
                            break;
                        case "3":
                            _sMensaje = "ERROR DESCONOCIDO";
                            break;
                    }
                }
                // Returns the stored field, so the result is whatever the last matching branch or
                // the setter left there.
                return _sMensaje;
            }
            set { _sMensaje = value; }
        }

        /// <summary>
        /// Kept apart from sMensaje: the getter above never reads or clears it.
        /// </summary>
        public string sMensajeException
        {
            get { return _sMensajeException; }
            set { _sMensajeException = value; }
        }

        public string sCodigoPaisWs
        {
            get { return _sCodigoPaisWs; }
            set { _sCodigoPaisWs = value; }
        }
        public int nIdAuditoriaPacificoRq
        {
            get { return _nIdAuditoriaPacificoRq; }
            set { _nIdAuditoriaPacificoRq = value; }
        }

        /// <summary>
        /// Auto-properties next to the field-backed ones; they default to null and take no part in
        /// the sMensaje mapping.
        /// </summary>
        public string sDNI { get; set; }

        public string sDescripcion { get; set; }

        public string sCodigoAlerta { get; set; }

        public string sDescripcionAlerta { get; set; }

        public string sModulo { get; set; }

        public string sIdDependencia { get; set; }
        public string sTipoMov { get; set; }

        public string sNroVuelo { get; set; }

    }   

}
