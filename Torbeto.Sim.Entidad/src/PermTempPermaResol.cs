using System;
 

namespace Torbeto.Sim.Entidad {
 /// <summary>
    /// Represents an object of class PermTempPermaResol, 
    /// that was created as a result of a database transaction
    /// </summary>
    [Serializable]
    public class PermTempPermaResol
    {
        #region "Fields"
        int       m_nIdPTPResol;
        string    m_sNumeroTramite;
        bool      m_bInterdicto;
        /// <summary>
        /// Nullable, so a resolution may have no legal representative.
        /// </summary>
        Guid?     m_nIdRepresentLeg;
        string    m_sVincFamiliar;
        bool      m_bActivo;
        int       m_nIdSesion;
        /// <summary>
        /// Non-nullable; reads as DateTime.MinValue until assigned.
        /// </summary>
        DateTime  m_dFechaHoraAud;
        #endregion

        #region "CTORS"
        /// <summary>
        /// Create a new instance of class PermTempPermaResol
        /// </summary>
        public PermTempPermaResol()
        {
        }
        #endregion


        #region "Properties"
        /// <summary>
        /// Gets or sets the nIdPTPResol field
        /// </summary>
        public int nIdPTPResol { get { return m_nIdPTPResol; } set { m_nIdPTPResol = value; } }
        /// <summary>
        /// Gets or sets the sNumeroTramite field
        /// </summary>
        public string sNumeroTramite { get { return m_sNumeroTramite; } set { m_sNumeroTramite = value; } }
        /// <summary>
        /// Gets or sets the bInterdicto field
        /// This flag indicates whether there is an interdict to Alter or not
        /// </summary>
        public bool bInterdicto { get { return m_bInterdicto; } set { m_bInterdicto = value; } }
        /// <summary>
        /// Gets or sets the nIdRepresentLeg field
        /// </summary>
        public Guid? nIdRepresentLeg { get { return m_nIdRepresentLeg; } set { m_nIdRepresentLeg = value; } }
        /// <summary>
        /// Gets or sets the sVincFamiliar field
        /// </summary>
        public string sVincFamiliar { get { return m_sVincFamiliar; } set { m_sVincFamiliar = value; } }
        /// <summary>
        /// Gets or sets the bActivo field
        /// </summary>
        public bool bActivo { get { return m_bActivo; } set { m_bActivo = value; } }
        /// <summary>
        /// Gets or sets the nIdSesion field
        /// </summary>
        public int nIdSesion { get { return m_nIdSesion; } set { m_nIdSesion = value; } }
        /// <summary>
        /// Gets or sets the dFechaHoraAud field
        /// </summary>
        public DateTime dFechaHoraAud { get { return m_dFechaHoraAud; } set { m_dFechaHoraAud = value; } }
        #endregion
    }
}
