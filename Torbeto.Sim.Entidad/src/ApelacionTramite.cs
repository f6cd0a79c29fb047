/*
 * Holds the data of one appeal on a procedure: its id, an audit timestamp, two free-text
 * observation fields, a session id, the procedure number and type, and appeal and cancelled flags.
 * Properties read and write their fields directly with no validation. The empty constructor leaves
 * every field at its CLR default: strings null, ints 0, bools false and the timestamp
 * DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase que representa la entidad ApelacionTramite
    /// </summary>
    [Serializable]
    public class ApelacionTramite
    {
        #region Declaraciones de variables privadas
        /// <summary>
        /// Typed int; the property sIdTramApelac keeps that same int type.
        /// </summary>
        private int m_sIdTramApelac;
        /// <summary>
        /// Non-nullable DateTime, so an instance that was never given a time reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime m_dFechaHoraAud;
        private string m_sObservacionesINM;
        private string m_sObservacionesDG;
        private int m_nIdSesion;
        private string m_sNumeroTramite;        
        private bool m_bApelacion;
        private bool m_bAnulado;
        private bool m_bActivo;
        private int m_nIdTipoTramite;
        private string m_sTramiteNombre;

        #endregion

        #region Constructores
        /// <summary>
        /// Runs no code; callers fill every value through the properties after construction.
        /// </summary>
        public ApelacionTramite()
        {            
        }                
        #endregion

        #region Propiedades
        public int sIdTramApelac
        {
            get { return m_sIdTramApelac; }
            set { m_sIdTramApelac = value; }
        }
        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }
        public string sObservacionesINM
        {
            get { return m_sObservacionesINM; }
            set { m_sObservacionesINM = value; }
        }
        public string sObservacionesDG
        {
            get { return m_sObservacionesDG; }
            set { m_sObservacionesDG = value; }
        }
        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }
        public bool bApelacion
        {
            get { return m_bApelacion; }
            set { m_bApelacion = value; }
        }
        /// <summary>
        /// Stored and returned as given; nothing here ties it to bApelacion.
        /// </summary>
        public bool bAnulado
        {
            get { return m_bAnulado; }
            set { m_bAnulado = value; }
        }
        public int nIdTipoTramite
        {
            get { return m_nIdTipoTramite; }
            set { m_nIdTipoTramite = value; }
        }
        public string sTramiteNombre
        {
            get { return m_sTramiteNombre; }
            set { m_sTramiteNombre = value; }
        }       
        #endregion               

    }    
}
