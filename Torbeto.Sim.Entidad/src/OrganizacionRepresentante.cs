/*
 * Serializable data object for one representation record tied to nIdOrganizacion: ids for the
 * dependencia and entity type, each with a stored name, plus document and agency details, a flag,
 * a count, an observation, three timestamps, an email-sent flag, a session id, a status string and
 * an active flag. Every property is a plain set and get on its own field, so names are never
 * looked up from ids and flags never update their dates. Unset DateTimes read as
 * DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class OrganizacionRepresentante
    {
        #region Constructores
        public OrganizacionRepresentante()
        {
        }
        #endregion

        #region Campos Privados
        /// <summary>
        /// Nullable, so an id not yet assigned reads as null instead of 0; callers need .Value or a
        /// null check before using it as an int.
        /// </summary>
        private int? m_nIdOrganizacionRepresentate;
        /// <summary>
        /// A Guid is a value type, so it is never null, and the class assigns none; any identity it
        /// carries comes from the caller.
        /// </summary>
        private Guid m_uIdAgregado;
        private int m_nIdOrganizacion;
        private string m_sIdDependencia;
        /// <summary>
        /// The name fields sit beside their ids and are filled separately, so changing
        /// sIdDependencia or nIdTipoEntidad leaves the names stale.
        /// </summary>
        private string m_NombreDependencia;
        private int m_nIdTipoEntidad;
        private string m_NombreTipoEntidad;
        private string m_sIdDocumento;
        private string m_sNumeroDoc;
        private string m_sNombreAgencia;
        private string m_sDireccion;
        private bool m_bSunat;
        /// <summary>
        /// No range is enforced, so a negative or zero count is stored as given.
        /// </summary>
        private int m_nCantidadRepresenta;
        private string m_sObservacion;
        private DateTime m_dFechaHoraRegistro;
        private DateTime m_dFechaHoraAud;
        /// <summary>
        /// bEnvioCorreo and dFechaHoraEnvioCorreo are independent: setting the flag to true does
        /// not stamp the date, which stays DateTime.MinValue until set.
        /// </summary>
        private bool m_bEnvioCorreo;
        private DateTime m_dFechaHoraEnvioCorreo;
        private int m_nIdSesion;
        /// <summary>
        /// sEstado and bActivo are separate fields, and nothing keeps the status text consistent
        /// with the active flag.
        /// </summary>
        private string m_sEstado;
        private bool m_bActivo;
        #endregion

        #region Propiedades

        public int? nIdOrganizacionRepresentate
        {
            set { m_nIdOrganizacionRepresentate = value; }
            get { return m_nIdOrganizacionRepresentate; }
        }

        public Guid uIdAgregado
        {
            set { m_uIdAgregado = value; }
            get { return m_uIdAgregado; }
        }

        public int nIdOrganizacion
        {
            set { m_nIdOrganizacion = value; }
            get { return m_nIdOrganizacion; }
        }

        public string sIdDependencia
        {
            set { m_sIdDependencia = value; }
            get { return m_sIdDependencia; }
        }

        public string NombreDependencia
        {
            set { m_NombreDependencia = value; }
            get { return m_NombreDependencia; }
        }

        public int nIdTipoEntidad
        {
            set { m_nIdTipoEntidad = value; }
            get { return m_nIdTipoEntidad; }
        }

        public string NombreTipoEntidad
        {
            set { m_NombreTipoEntidad = value; }
            get { return m_NombreTipoEntidad; }
        }

        public string sIdDocumento
        {
            set { m_sIdDocumento = value; }
            get { return m_sIdDocumento; }
        }

        public string sNumeroDoc
        {
            set { m_sNumeroDoc = value; }
            get { return m_sNumeroDoc; }
        }

        public string sNombreAgencia
        {
            set { m_sNombreAgencia = value; }
            get { return m_sNombreAgencia; }
        }

        public string sDireccion
        {
            set { m_sDireccion = value; }
            get { return m_sDireccion; }
        }

        public bool bSunat
        {
            set { m_bSunat = value; }
            get { return m_bSunat; }
        }

        public int nCantidadRepresenta
        {
            set { m_nCantidadRepresenta = value; }
            get { return m_nCantidadRepresenta; }
        }

        public string sObservacion
        {
            set { m_sObservacion = value; }
            get { return m_sObservacion; }
        }

        public DateTime dFechaHoraRegistro
        {
            set { m_dFechaHoraRegistro = value; }
            get { return m_dFechaHoraRegistro; }
        }

        public DateTime dFechaHoraAud
        {
            set { m_dFechaHoraAud = value; }
            get { return m_dFechaHoraAud; }
        }

        public bool bEnvioCorreo
        {
            set { m_bEnvioCorreo = value; }
            get { return m_bEnvioCorreo; }
        }

        public DateTime dFechaHoraEnvioCorreo
        {
            set { m_dFechaHoraEnvioCorreo = value; }
            get { return m_dFechaHoraEnvioCorreo; }
        }

        public int nIdSesion
        {
            set { m_nIdSesion = value; }
            get { return m_nIdSesion; }
        }

        public string sEstado
        {
            set { m_sEstado = value; }
            get { return m_sEstado; }
        }

        public bool bActivo
        {
            set { m_bActivo = value; }
            get { return m_bActivo; }
        }
        #endregion
    }
}
