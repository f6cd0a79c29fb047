/*
 * A serializable data holder for one session: start and end times, module id and version,
 * application server and port, network user, operator and station ids, OS version, MAC and IP
 * addresses, a byte token, an active flag, a linked Estacion, and display names for user, station
 * and dependency. Every property is a plain get/set over its backing field, with no validation or
 * derived values.
 */
using System;
using System.Net;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Formatters that honour this attribute serialize every field, including m_estacion, so
    /// serializing a Sesion with a non-null Estacion also needs Estacion to be serializable.
    /// </summary>
    [Serializable]
    public class Sesion
    {
        #region Atributos
        private int m_idSesion;
        private DateTime m_fechaInicio;
        private DateTime m_fechaFin;
        private string m_idModulo;
        private string m_versionModulo;
        private string m_AppServer;
        private int m_Puerto;
        private string m_UsuarioRed;
        private int m_idOperador;
        private int m_idEstacion;
        private string m_OSVersion;
        private string m_macAddress;
        private string m_ipAddress;
        /// <summary>
        /// Starts as a new 8-byte array per instance, but the Token setter accepts any array,
        /// including null or one of another length.
        /// </summary>
        private byte[] m_token = new byte[8];
        private bool m_activo;
        /// <summary>
        /// Null until assigned; IdEstacion and NombreEstacion are stored separately and nothing
        /// keeps them consistent with this object.
        /// </summary>
        private Estacion m_estacion = null;

        private string m_IdDependencia;
        private string m_LoginUsuario;
        private string m_NombreUsuario;
        private string m_NombreEstacion;
        private string m_NombreDependencia;
        #endregion

        #region Constructores
        /// <summary>
        /// Leaves ints at 0, DateTimes at DateTime.MinValue, strings and Estacion at null, and
        /// Activo false until properties are set.
        /// </summary>
        public Sesion()
        {

        }
        #endregion

        #region Propiedades
        public int IdSesion
        {
            get { return m_idSesion; }
            set { m_idSesion = value; }
        }

        public DateTime FechaInicio
        {
            get { return m_fechaInicio; }
            set { m_fechaInicio = value; }
        }

        /// <summary>
        /// Nothing checks that FechaFin falls after FechaInicio.
        /// </summary>
        public DateTime FechaFin
        {
            get { return m_fechaFin; }
            set { m_fechaFin = value; }
        }

        public string IdModulo
        {
            get { return m_idModulo; }
            set { m_idModulo = value; }
        }

        public string VersionModulo
        {
            get { return m_versionModulo; }
            set { m_versionModulo = value; }
        }

        public string AppServer
        {
            get { return m_AppServer; }
            set { m_AppServer = value; }
        }

        /// <summary>
        /// Any int is accepted, including values outside the 0–65535 port range.
        /// </summary>
        public int Puerto
        {
            get { return m_Puerto; }
            set { m_Puerto = value; }
        }

        public string UsuarioRed
        {
            get { return m_UsuarioRed; }
            set { m_UsuarioRed = value; }
        }

        public int IdOperador
        {
            get { return m_idOperador; }
            set { m_idOperador = value; }
        }

        public int IdEstacion
        {
            get { return m_idEstacion; }
            set { m_idEstacion = value; }
        }

        public string OSVersion
        {
            get { return m_OSVersion; }
            set { m_OSVersion = value; }
        }

        public string MacAddress
        {
            get { return m_macAddress; }
            set { m_macAddress = value; }
        }

        /// <summary>
        /// Kept as a plain string with no address parsing or format check.
        /// </summary>
        public string IPAddress
        {
            get { return m_ipAddress; }
            set { m_ipAddress = value; }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller writing into it changes this session's
        /// token.
        /// </summary>
        public byte[] Token
        {
            get { return m_token; }
            set { m_token = value; }
        }

        public bool Activo
        {
            get { return m_activo; }
            set { m_activo = value; }
        }

        public Estacion Estacion
        {
            get { return m_estacion; }
            set { m_estacion = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public string LoginUsuario
        {
            get { return m_LoginUsuario; }
            set { m_LoginUsuario = value; }
        }

        public string NombreUsuario
        {
            get { return m_NombreUsuario; }
            set { m_NombreUsuario = value; }
        }

        public string NombreEstacion
        {
            get { return m_NombreEstacion; }
            set { m_NombreEstacion = value; }
        }

        public string NombreDependencia
        {
            get { return m_NombreDependencia; }
            set { m_NombreDependencia = value; }
        }
        #endregion

    }
}
