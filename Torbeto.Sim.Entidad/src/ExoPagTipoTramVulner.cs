using System;
namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Formatters that honour this attribute write the private m_ fields by name, so renaming or
    /// retyping a field breaks reading data saved with the earlier layout.
    /// </summary>
    [Serializable()]
    public class ExoPagTipoTramVulner
    {
        #region Variables Miembro
        /// <summary>
        /// Miembro que identifica el valor de la propiedad: nIdExoPagTipTramVuln
        /// </summary>
        private int m_nIdExoPagTipTramVuln;
        /// <summary>
        /// Miembro que identifica el valor de la propiedad: nIdTipoTramite  
        /// </summary>
        private int m_nIdTipoTramite;
        /// <summary>
        /// Miembro que identifica el valor de la propiedad: dFechaHoraAud
        /// </summary>
        private DateTime m_dFechaHoraAud;
        /// <summary>
        /// Miembro que identifica el valor de la propiedad: bActivo
        /// </summary>
        private bool m_bActivo;
        /// <summary>
        /// Miembro que identifica el valor de la propiedad: bUserControl
        /// </summary>        
        private bool m_bUserControl;
        /// <summary>
        /// Miembro que identifica el valor de la propiedad: nIdSesion
        /// </summary>        
        private int m_nIdSesion;
        #endregion
        #region Constructores


        /// <summary>
        /// Leaves every field at its default: ids 0, both flags false, and dFechaHoraAud at
        /// DateTime.MinValue until a caller sets it.
        /// </summary>
        public ExoPagTipoTramVulner()
        {

        }
        #endregion
        #region Propiedades
        /// <summary>
        /// Properties store values as given, without validation; zero or negative ids are accepted.
        /// </summary>
        public int nIdExoPagTipTramVuln
        {
            get { return m_nIdExoPagTipTramVuln; }
            set { m_nIdExoPagTipTramVuln = value; }
        }

        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }

        public int nIdTipoTramite
        {
            get { return m_nIdTipoTramite; }
            set { m_nIdTipoTramite = value; }
        }

        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        public bool bUserControl
        {
            get { return m_bUserControl; }
            set { m_bUserControl = value; }
        }
        #endregion
    }
}
