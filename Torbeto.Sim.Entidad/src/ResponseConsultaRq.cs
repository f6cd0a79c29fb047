/*
 * Holds the outcome of one query: a success flag, a message, a response code string and two int
 * codes. Each property is a direct pass-through with no constructor or checks.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class ResponseConsultaRq
    {
        /// <summary>
        /// Starts false and the ints start 0, so an unset response reads as failed with zero codes.
        /// </summary>
        private bool m_resultado;
        private string m_msg;
        private string m_codigoRpta;
        private int m_respuestaRq;
        private int m_codConsulta;

        public bool resultado { get => m_resultado; set => m_resultado = value; }
        public string msg { get => m_msg; set => m_msg = value; }
        public string codigoRpta { get => m_codigoRpta; set => m_codigoRpta = value; }
        public int respuestaRq { get => m_respuestaRq; set => m_respuestaRq = value; }
        public int codConsulta { get => m_codConsulta; set => m_codConsulta = value; }
    }
}
