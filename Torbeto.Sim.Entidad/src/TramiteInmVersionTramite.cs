/*
 * Ties a NumeroTramite and an IdSesion to a version, kept both as the string VersionTramite and as
 * the int VersionNumericaModulo.
 */
using System;

namespace  Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramiteInmVersionTramite
    {
        #region campos
        String m_sNumeroTramite;
        int m_nIdSesion;
        String m_sVersionTramite;
        /// <summary>
        /// Despite the s prefix this field is an int. VersionTramite and VersionNumericaModulo are
        /// separate fields set independently, so nothing here keeps the string and the number in
        /// agreement.
        /// </summary>
        int m_sVersionNumericaModulo;
        #endregion

        #region constructor
        public TramiteInmVersionTramite()
        {
        }
        #endregion

        #region propiedades
        public String NumeroTramite
        {
            get { return this.m_sNumeroTramite; }
            set { this.m_sNumeroTramite = value; }
        }

        public int IdSesion
        {
            get { return this.m_nIdSesion; }
            set { this.m_nIdSesion = value; }
        }

        public String VersionTramite
        {
            get { return this.m_sVersionTramite; }
            set { this.m_sVersionTramite = value; }
        }

        public int VersionNumericaModulo
        {
            get { return this.m_sVersionNumericaModulo; }
            set { this.m_sVersionNumericaModulo = value; }
        }
        #endregion
    }
}
