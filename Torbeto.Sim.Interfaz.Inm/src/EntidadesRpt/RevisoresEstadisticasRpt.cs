/*
 * Holds one row of reviewer statistics report data. Each public property reads and writes its own
 * private field with no checks or conversion, so callers fill an instance through the setters
 * after construction and read the values back unchanged.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// With no access modifier, this class is internal, so only code in the same assembly can use
    /// it.
    /// </summary>
    class RevisoresEstadisticasRpt
    {
        private string m_IdEstadisticaRev;
        private string m_tramite;
        /// <summary>
        /// This is a string, unlike m_dFechaHora, so any assigned text is returned as is, with no
        /// date parsing or formatting.
        /// </summary>
        private string m_dFechaProgram;
        private string m_sEstado;
        /// <summary>
        /// The int fields hold 0 until they are set, while the string fields hold null.
        /// </summary>
        private int m_nIdOperadorDesig;
        private string m_sNombre;
        private int m_nIdEtapa;
        private string m_sDescripcion;
        private string m_sEstadoActual;
        private DateTime m_dFechaHora;
        private Guid m_uIdPersona;
        private string m_sNombrePersona;

        /// <summary>
        /// Sets nothing, so every field keeps its type's default until a setter runs.
        /// </summary>
        public RevisoresEstadisticasRpt()
        {
        }

        public string IdEstadisticaRev
        {
            get { return m_IdEstadisticaRev; }
            set { m_IdEstadisticaRev = value; }
        }
        public string Tramite
        {
            get { return m_tramite; }
            set { m_tramite = value; }
        }
        public string dFechaProgram
        {
            get { return m_dFechaProgram; }
            set { m_dFechaProgram = value; }
        }
        public string sEstado
        {
            get { return m_sEstado; }
            set { m_sEstado = value; }
        }
        public int nIdOperadorDesig
        {
            get { return m_nIdOperadorDesig; }
            set { m_nIdOperadorDesig = value; }
        }
        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }
        public int nIdEtapa
        {
            get { return m_nIdEtapa; }
            set { m_nIdEtapa = value; }
        }
        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }
        public string sEstadoActual
        {
            get { return m_sEstadoActual; }
            set { m_sEstadoActual = value; }
        }
        public DateTime dFechaHora
        {
            get { return m_dFechaHora; }
            set { m_dFechaHora = value; }
        }
        public Guid uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }
        /// <summary>
        /// Stored separately from sNombre, and nothing keeps the two values consistent.
        /// </summary>
        public string sNombrePersona
        {
            get { return m_sNombrePersona; }
            set { m_sNombrePersona = value; }
        }
    }
}
