/*
 * Represents one record of eight values. The constructor fills in starting values, and after that
 * they are read and written through pass-through properties that perform no validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Binary serialization saves the m_ prefixed fields by name, so they must keep their names for
    /// stored data to load.
    /// </summary>
    [Serializable()]
    public class PersonaEmpadronadaTramite
    {
        #region Atributos
        private string m_sTipo;
        private int m_nIdPersonaEmpadronadaTramite;
        private Guid m_uIdPersona;
        private string m_sNumeroTramite;
        private string m_sCodigoEmpadronamiento;
        private DateTime m_dFecha;
        private bool m_bActivo;
        private int m_nIdSesion;
        #endregion

        #region Constructor
        /// <summary>
        /// Every string starts empty rather than null and the ids start at 0. uIdPersona keeps the
        /// value of new Guid() until a caller assigns one.
        /// </summary>
        public PersonaEmpadronadaTramite()
        {
            this.sTipo = "";
            this.nIdPersonaEmpadronadaTramite = 0;
            this.uIdPersona = new Guid();
            this.sNumeroTramite = "";
            this.sCodigoEmpadronamiento = "";
            // DateTime.Now takes the local clock time when the object is built, so two instances
            // created moments apart differ. A record keeps its creation time unless dFecha is
            // overwritten. Binary deserialization does not run this constructor, so restored
            // objects keep the stored date instead.
            this.dFecha = DateTime.Now;
            this.bActivo = false;
            this.nIdSesion = 0;
        }
        #endregion

        #region Metodos
        public string sTipo
        {
            get {
                return this.m_sTipo;
            }
            set
            {
                this.m_sTipo = value;
            }
        }
        public int nIdPersonaEmpadronadaTramite
        {
            get
            {
                return this.m_nIdPersonaEmpadronadaTramite;
            }
            set
            {
                this.m_nIdPersonaEmpadronadaTramite = value;
            }
        }
        public Guid uIdPersona
        {
            get
            {
                return this.m_uIdPersona;
            }
            set
            {
                this.m_uIdPersona = value;
            }
        }
        public string sNumeroTramite
        {
            get
            {
                return this.m_sNumeroTramite;
            }
            set
            {
                this.m_sNumeroTramite = value;
            }
        }
        public string sCodigoEmpadronamiento
        {
            get
            {
                return this.m_sCodigoEmpadronamiento;
            }
            set
            {
                this.m_sCodigoEmpadronamiento = value;
            }
        }
        public DateTime dFecha
        {
            get
            {
                return this.m_dFecha;
            }
            set
            {
                this.m_dFecha = value;
            }
        }
        public bool bActivo
        {
            get
            {
                return this.m_bActivo;
            }
            set
            {
                this.m_bActivo = value;
            }
        }
        public int nIdSesion
        {
            get
            {
                return this.m_nIdSesion;
            }
            set
            {
                this.m_nIdSesion = value;
            }
        }
        #endregion
    }
}
