/*
 * Holds one flat set of passport-related values together with the audit values DFechaHoraAud,
 * NIdSesion, SLogin and Usuario. The empty constructor sets nothing, and every property passes
 * straight through to its field without checks. Field names carry a lowercase type prefix (s, d,
 * b, n), and the properties repeat that letter in upper case.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class InfoPasaporte1
    {
        #region miembros privados
        private string m_sPasNumero;
        private DateTime m_dFechaEmision;
        /// <summary>
        /// m_dFechaRevalidacion and m_dFechaAnulacion are the only nullable dates, so only they
        /// read null when unset. The other DateTime fields read DateTime.MinValue instead, which
        /// callers cannot tell apart from an explicitly stored MinValue.
        /// </summary>
        private DateTime? m_dFechaRevalidacion;
        private DateTime m_dFechaExpiracion;
        private DateTime? m_dFechaAnulacion;
        /// <summary>
        /// Reads false until set, so an object never assigned looks the same as one set to false.
        /// </summary>
        private bool m_bColectivo;
        private string m_sEstadoActual;
        private DateTime m_dFechaHoraAud;
        private int m_nIdSesion;
        private string m_sObservaciones;
        private string m_sNumeroTramite;
        private string m_sLogin;
        /// <summary>
        /// Usuario breaks the prefix pattern. SLogin and Usuario are separate strings, and nothing
        /// here keeps them consistent with each other.
        /// </summary>
        private string m_Usuario;
        #endregion

        #region constructores
        public InfoPasaporte1()
        { }
        #endregion

        #region properedades
        public string SPasNumero
        {
            get { return m_sPasNumero; }
            set { m_sPasNumero = value; }
        }
        public DateTime DFechaEmision
        {
            get { return m_dFechaEmision; }
            set { m_dFechaEmision = value; }
        }
        public DateTime? DFechaRevalidacion
        {
            get { return m_dFechaRevalidacion; }
            set { m_dFechaRevalidacion = value; }
        }
        public DateTime DFechaExpiracion
        {
            get { return m_dFechaExpiracion; }
            set { m_dFechaExpiracion = value; }
        }
        public DateTime? DFechaAnulacion
        {
            get { return m_dFechaAnulacion; }
            set { m_dFechaAnulacion = value; }
        }
        public bool BColectivo
        {
            get { return m_bColectivo; }
            set { m_bColectivo = value; }
        }
        public string SEstadoActual
        {
            get { return m_sEstadoActual; }
            set { m_sEstadoActual = value; }
        }
        public DateTime DFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }
        public int NIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        public string SObservaciones
        {
            get { return m_sObservaciones; }
            set { m_sObservaciones = value; }
        }
        public string SNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }
        public string SLogin
        {
            get { return m_sLogin; }
            set { m_sLogin = value; }
        }

        public string Usuario
        {
            get { return m_Usuario; }
            set { m_Usuario = value; }
        }
        #endregion
    }
}
