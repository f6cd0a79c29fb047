/*
 * Records one logged error from a processing run: the process id, an IdPasConsular, the error id
 * and text, a timestamp, and two extra strings (PasaNumPas, EstPasId). All properties are plain
 * get/set pairs over private fields.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "LogProcArcRree"
    [Serializable()]
    public class LogProcArcRree
    {
        private int m_IdLogProceso;
        private int m_IdProceso;
        private int m_IdPasConsular;
        private string m_IdError;
        /// <summary>
        /// No code here stamps the time; an unset value reads as DateTime.MinValue.
        /// </summary>
        private DateTime m_FechaHora;
        private string m_DescError;
        private string m_PasaNumPas;
        private string m_EstPasId;

        public LogProcArcRree()
        {
        }

        /// <summary>
        /// Fills only the process id, the IdPasConsular and the error id. IdLogProceso stays 0,
        /// FechaHora stays DateTime.MinValue, and DescError, PasaNumPas and EstPasId stay null
        /// until assigned.
        /// </summary>
        public LogProcArcRree(int m_IdProceso, int m_IdPasConsular, string m_IdError)
        {
            this.m_IdProceso = m_IdProceso;
            this.m_IdPasConsular = m_IdPasConsular;
            this.m_IdError = m_IdError;
        }

        public int IdLogProceso
        {
            get { return m_IdLogProceso; }
            set { m_IdLogProceso = value; }
        }

        public int IdProceso
        {
            get { return m_IdProceso; }
            set { m_IdProceso = value; }
        }

        public int IdPasConsular
        {
            get { return m_IdPasConsular; }
            set { m_IdPasConsular = value; }
        }

        public string IdError
        {
            get { return m_IdError; }
            set { m_IdError = value; }
        }

        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { m_FechaHora = value; }
        }

        public string DescError
        {
            get { return m_DescError; }
            set { m_DescError = value; }
        }

        public string PasaNumPas
        {
            get { return m_PasaNumPas; }
            set { m_PasaNumPas = value; }
        }

        public string EstPasId
        {
            get { return m_EstPasId; }
            set { m_EstPasId = value; }
        }
    }
    #endregion
}
