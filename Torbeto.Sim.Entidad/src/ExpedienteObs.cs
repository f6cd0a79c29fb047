/*
 * Serializable data object for one observation tied to a sNumeroTramite, with its id, registration
 * date, session id, text and active flag; the properties are plain field accessors.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class ExpedienteObs
    {
        public ExpedienteObs()
        {

        }

        #region Propiedades

        int m_idObservacion;
        public int idObservacion
        {
            get { return m_idObservacion; }
            set { m_idObservacion = value; }
        }

        string m_sNumeroTramite;
        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        /// <summary>
        /// When unset, this reads as DateTime.MinValue, not null.
        /// </summary>
        DateTime m_dFechaReg;
        public DateTime dFechaReg
        {
            get { return m_dFechaReg; }
            set { m_dFechaReg = value; }
        }

        int m_nidSesion;
        public int nidSesion
        {
            get { return m_nidSesion; }
            set { m_nidSesion = value; }
        }

        string m_sObservacion;
        public string sObservacion
        {
            get { return m_sObservacion; }
            set { m_sObservacion = value; }
        }

        /// <summary>
        /// Defaults to false, so a new observation counts as inactive until bActivo is set to true.
        /// </summary>
        bool m_bActivo;
        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        #endregion

    }
}
