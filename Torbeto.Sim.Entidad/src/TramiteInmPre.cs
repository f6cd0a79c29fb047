/*
 * Holds one row keyed by NumeroTramite, with a FechaPre, a RequisitoAdjunto text, session and
 * operator ids, a Dependencia and an EstadoPre. All of these are stored as given, through plain
 * get/set properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramiteInmPre
    {
        #region campos
        String m_sNumeroTramite;
        /// <summary>
        /// Non-nullable, so an object whose FechaPre was never set carries DateTime.MinValue rather
        /// than null.
        /// </summary>
        DateTime m_dFechaPre;
        String m_sRequisitoAdjunto;
        int m_nIdSesion;
        int m_nIdOperador;
        String m_sDependencia;
        String m_sEstadoPre;
        #endregion

        #region constructor
        public TramiteInmPre()
        {
        }
        #endregion

        #region propiedades
        public String NumeroTramite
        {
            get { return this.m_sNumeroTramite; }
            set { this.m_sNumeroTramite = value; }
        }

        public DateTime FechaPre
        {
            get { return this.m_dFechaPre; }
            set { this.m_dFechaPre = value; }
        }

        public String RequisitoAdjunto
        {
            get { return this.m_sRequisitoAdjunto; }
            set { this.m_sRequisitoAdjunto = value; }
        }

        public int IdSesion
        {
            get { return this.m_nIdSesion; }
            set { this.m_nIdSesion = value; }
        }

        /// <summary>
        /// The property for m_nIdOperador is named Operador, not IdOperador. It is an int id and,
        /// like IdSesion, defaults to 0 when unset.
        /// </summary>
        public int Operador
        {
            get { return this.m_nIdOperador; }
            set { this.m_nIdOperador = value; }
        }

        public String Dependencia
        {
            get { return this.m_sDependencia; }
            set { this.m_sDependencia = value; }
        }

        public String EstadoPre
        {
            get { return this.m_sEstadoPre; }
            set { this.m_sEstadoPre = value; }
        }
        #endregion
    }
}
