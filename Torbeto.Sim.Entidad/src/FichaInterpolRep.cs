/*
 * Holds tramite and ficha values with their dates, a byte array and several ids as a serializable
 * object with two constructors. The parameterless one gives sTipo and sMotivo empty strings and
 * sets the optional ids, Archivo and bActivo, while the eight-argument one fills only
 * NumeroTramite through EstadoFicha. Which constructor built an instance therefore decides whether
 * sTipo and sMotivo read as empty strings or as null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad obtiene la relación del Servicio
    /// </summary>
    [Serializable]
    public class FichaInterpolRep
    {
        #region Variables Privadas
        private String                  m_sTipo;
        private String                  m_NumeroTramite;
        private DateTime                m_FechaTramite;
        private String                  m_EstadoTramite;
        private String                  m_Descripcion;
        private String                  m_EstadoEtapa;
        private DateTime                m_HoraRecepcionFicha;
        private DateTime                m_FechaFichaInterpol;
        private String                  m_EstadoFicha;
        private Byte[]                  m_Archivo;
        /// <summary>
        /// The Int32 ids read 0 when not set, and nothing here tells that apart from a real id of
        /// 0.
        /// </summary>
        private Int32                   m_nIdTramiteDocumento;
        private String                  m_sMotivo;
        private Boolean                 m_bActivo;
        private Int32                   m_nIdFichaInterpol;
        private Int32                   m_nIdSesion;
       #endregion

        #region Constructores
        public FichaInterpolRep()
        {
            // Only these two strings get a non-null start; NumeroTramite, EstadoTramite,
            // Descripcion, EstadoEtapa and EstadoFicha stay null and the three DateTime values
            // stay DateTime.MinValue.
            m_sTipo                 = "";
            m_Archivo               = null;
            m_nIdTramiteDocumento   = 0;
            m_nIdFichaInterpol      = 0;
            m_sMotivo               = "";
            m_bActivo               = false;
            m_nIdSesion             = 0;
        }

        /// <summary>
        /// Sets only the eight passed values; sTipo, sMotivo and Archivo stay null and the ids,
        /// bActivo and nIdSesion keep 0 or false, so a caller needing non-null sTipo or sMotivo
        /// sets them after this constructor.
        /// </summary>
        public FichaInterpolRep(string NumeroTramite, DateTime FechaTramite, 
                                string EstadoTramite, string Descripcion, 
                                string EstadoEtapa, DateTime HoraRecepcionFicha, 
                                DateTime FechaFichaInterpol, string EstadoFicha)
        {
            m_NumeroTramite = NumeroTramite;
            m_FechaTramite = FechaTramite;
            m_EstadoTramite = EstadoTramite;
            m_Descripcion = Descripcion;
            m_EstadoEtapa = EstadoEtapa;
            m_HoraRecepcionFicha = HoraRecepcionFicha;
            m_FechaFichaInterpol = FechaFichaInterpol;
            m_EstadoFicha = EstadoFicha;
        }
        #endregion
       
        #region Propiedades
     
        public String sTipo
        {
            get { return m_sTipo; }
            set { m_sTipo = value; }
        }

        public String NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public DateTime FechaTramite
        {
            get { return m_FechaTramite; }
            set { m_FechaTramite = value; }
        }

        public String EstadoTramite
        {
            get { return m_EstadoTramite; }
            set { m_EstadoTramite = value; }
        }

        public String Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public String EstadoEtapa
        {
            get { return m_EstadoEtapa; }
            set { m_EstadoEtapa = value; }
        }

        public DateTime HoraRecepcionFicha
        {
            get { return m_HoraRecepcionFicha; }
            set { m_HoraRecepcionFicha = value; }
        }

        public DateTime FechaFichaInterpol
        {
            get { return m_FechaFichaInterpol; }
            set { m_FechaFichaInterpol = value; }
        }

        public String EstadoFicha
        {
            get { return m_EstadoFicha; }
            set { m_EstadoFicha = value; }
        }

        /// <summary>
        /// Stores and returns the array reference itself, so changing bytes through either side
        /// changes the entity's content; it is null after either constructor until assigned.
        /// </summary>
        public Byte[] Archivo
        {
            get { return m_Archivo; }
            set { m_Archivo = value; }
        }

        public Int32 nIdTramiteDocumento
        {
            get { return m_nIdTramiteDocumento; }
            set { m_nIdTramiteDocumento = value; }
        }

        public Int32 nIdFichaInterpol
        {
            get { return m_nIdFichaInterpol; }
            set { m_nIdFichaInterpol = value; }
        }

        public String sMotivo
        {
            get { return m_sMotivo; }
            set { m_sMotivo = value; }
        }

        public Boolean bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        public Int32 nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        #endregion

    }
}
