/*
 * Serializable record of a passport rejection. It holds the passport number, a procedure reason
 * id, an optional rejection date, an EstadoAnterior text and observations.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PasaporteRechazo
    {
        public PasaporteRechazo()
        {

        }

        string m_PasNumero;
        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }
        int m_IdMotivoTramite;
        public int IdMotivoTramite
        {
            get { return m_IdMotivoTramite; }
            set { m_IdMotivoTramite = value; }
        }
        /// <summary>
        /// This date is nullable, so null stands for no rejection date recorded. Check HasValue
        /// before reading Value.
        /// </summary>
        DateTime? m_FechaRechazo;
        public DateTime? FechaRechazo
        {
            get { return m_FechaRechazo; }
            set { m_FechaRechazo = value; }
        }
        string m_EstadoAnterior;
        public string EstadoAnterior
        {
            get { return m_EstadoAnterior; }
            set { m_EstadoAnterior = value; }
        }
        string m_Observaciones;
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
    }
}
