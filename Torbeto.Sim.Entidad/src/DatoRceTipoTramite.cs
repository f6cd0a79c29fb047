/*
 * Links a DatoRce item to a procedure type, with its own id, a data code, a description, an active
 * flag, a session id and the linked DatoRce object. The constructor fills every value so a new
 * instance has no null strings and a non-null oDatoRce. Properties then read and write the fields
 * directly.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class DatoRceTipoTramite
    {
        private string m_sTipo;
        private int m_nIdDatoTipoTramite;
        private string m_sIdDato;
        private string m_sDescripcion;
        private int m_nIdTipoTramite;
        private bool m_bActivo;
        private int m_nIdSesion;
        private DatoRce m_oDatoRce;

        /// <summary>
        /// Each instance gets its own new DatoRce, so changing oDatoRce members on one instance
        /// does not touch another's unless a caller shares one through the setter.
        /// </summary>
        public DatoRceTipoTramite()
        {
            this.sTipo = "";
            this.nIdDatoTipoTramite = 0;
            this.sIdDato = "";
            this.nIdTipoTramite = 0;
            this.bActivo = false;
            this.nIdSesion = 0;
            this.sDescripcion = "";
            this.oDatoRce = new DatoRce();
        }

        public string sTipo { get => m_sTipo; set => m_sTipo = value; }
        public int nIdDatoTipoTramite { get => m_nIdDatoTipoTramite; set => m_nIdDatoTipoTramite = value; }
        public string sIdDato { get => m_sIdDato; set => m_sIdDato = value; }
        public string sDescripcion { get => m_sDescripcion; set => m_sDescripcion = value; }
        public int nIdTipoTramite { get => m_nIdTipoTramite; set => m_nIdTipoTramite = value; }
        public bool bActivo { get => m_bActivo; set => m_bActivo = value; }
        public int nIdSesion { get => m_nIdSesion; set => m_nIdSesion = value; }
        /// <summary>
        /// The setter takes any value, null included, and replaces the object created by the
        /// constructor.
        /// </summary>
        public DatoRce oDatoRce { get => m_oDatoRce; set => m_oDatoRce = value; }
    }
}
