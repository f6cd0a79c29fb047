/*
 * Records one processing log entry for a procedure: its type, previous and current number, a file
 * path, the process state and a timestamp. Every value except the integer IdLogTramite is kept as
 * text, so this class does no date or number parsing, and any formatting is up to the code that
 * fills it.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class LogTramite
    {
        private int m_IdLogTramite;
        private string m_TipoTramite;
        private string m_NumeroAnterior;
        private string m_NumeroActual;
        private string m_RutaArchivo;
        private string m_EstadoProceso;
        /// <summary>
        /// Stored as a string rather than a DateTime, so the value keeps whatever format it was
        /// given, and sorting compares characters, e.g. "9:00" sorts after "10:00".
        /// </summary>
        private string m_FechaHoraProceso;
        /// <summary>
        /// A string here but an int in Insumo, so moving a value between the two needs a
        /// conversion.
        /// </summary>
        private string m_PasNumero;

        public LogTramite() { }

        public int IdLogTramite
        {
            get { return m_IdLogTramite; }
            set { m_IdLogTramite = value; }
        }

        public string TipoTramite
        {
            get { return m_TipoTramite; }
            set { m_TipoTramite = value; }
        }

        public string NumeroAnterior
        {
            get { return m_NumeroAnterior; }
            set { m_NumeroAnterior = value; }
        }

        public string NumeroActual
        {
            get { return m_NumeroActual; }
            set { m_NumeroActual = value; }
        }

        public string RutaArchivo
        {
            get { return m_RutaArchivo; }
            set { m_RutaArchivo = value; }
        }

        public string EstadoProceso
        {
            get { return m_EstadoProceso; }
            set { m_EstadoProceso = value; }
        }

        public string FechaHoraProceso
        {
            get { return m_FechaHoraProceso; }
            set { m_FechaHoraProceso = value; }
        }

        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }
    }
}
