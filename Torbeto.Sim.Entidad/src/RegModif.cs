namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Correction request on a record, tied to a procedure number and a migration movement. Unlike
    /// the other entities here it is not marked Serializable, so binary serialization of an object
    /// graph that contains it will fail.
    /// </summary>
    public class RegModif
    {
        #region Cuperpo
        private int   m_IdRegistroModificado;
        /// <summary>
        /// Defaults to false, so a new request counts as not yet handled until Atendido is set.
        /// </summary>
        private bool  m_Atendido;
        private int   m_IdTipoCorreccion;
        /// <summary>
        /// The only reference member: null until assigned, because the constructor sets nothing.
        /// </summary>
        private string m_NumeroTramite;
        private int   m_IdMovMigratorio;
        #endregion 
        #region Constructors

        /// <summary>
        /// Inicializa una nueva instancia de la clase RegModif.
        /// </summary>
        public RegModif()
        {
            
        }

        #endregion 

        #region Public Properties

        /// <summary>
        /// Gets or sets IdRegistroModificado.
        /// </summary>
        public int IdRegistroModificado
        {
            get { return m_IdRegistroModificado; }
            set { m_IdRegistroModificado = value; }
        }
        /// <summary>
        /// Gets or sets Atendido.
        /// </summary>
        public bool Atendido
        {
            get { return m_Atendido; }
            set { m_Atendido = value; }
        }
        /// <summary>
        /// Gets or sets IdTipoCorreccion.
        /// </summary>
        public int IdTipoCorreccion
        {
            get { return m_IdTipoCorreccion; }
            set { m_IdTipoCorreccion = value; }
        }
        /// <summary>
        /// Gets or sets NumeroTramite.
        /// </summary>
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        /// <summary>
        /// Gets or sets IdMovMigratorio.
        /// </summary>
        public int IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }
        #endregion 
    }
}
