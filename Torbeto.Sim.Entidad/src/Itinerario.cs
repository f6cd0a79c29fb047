/*
 * A serializable, mutable record of a scheduled movement. It holds dates, carrier, location and
 * state strings, a parent ParteDiario given both as an id string and as an object, and a list of
 * MovMigra entries. Several fields start with non-default values, so a freshly built instance is
 * not all-null.
 */
using System; 
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Descripción breve de Itinerario.
    /// </summary>
    [Serializable]
    public class Itinerario
    {
        /// <summary>
        /// Starts as an empty string rather than null, so string methods work on a new instance
        /// without a null check.
        /// </summary>
        private string m_IdItinerario = "";
        private string m_idParteDiario;
        private DateTime m_FechaProgramada;
        /// <summary>
        /// A nullable DateTime that stays null until a closing date is assigned. Readers must check
        /// HasValue before using Value.
        /// </summary>
        private DateTime? m_FechaCierre = null;
        private string m_TipoMovimiento;
        private string m_Observaciones;
        /// <summary>
        /// New instances start with Estado "A". Nothing in this class restricts which strings can
        /// be assigned later.
        /// </summary>
        private string m_Estado = "A";
        private string m_NumeroNave;
        private int m_IdTransportista;
        private string m_SiglaTransportista;
        private string m_IdPais;
        private string m_IdCiudad;
        private string m_PaisEscala = null;
        private string m_IdDependencia;
        /// <summary>
        /// Each instance gets its own empty list, so callers can Add right away. The setter can
        /// still replace the list with null or with a list shared by another object.
        /// </summary>
        private List<MovMigra> m_Movimientos = new List<MovMigra>();
        private ParteDiario m_ParteDiario;

        public Itinerario()
        {
        }
        public string IdItinerario
        {
            get { return m_IdItinerario; }
            set { m_IdItinerario = value; }
        }
        /// <summary>
        /// IdParteDiario and the ParteDiario object below are stored separately. Setting one does
        /// not update the other, so callers must keep them consistent.
        /// </summary>
        public string IdParteDiario
        {
            get { return m_idParteDiario; }
            set { m_idParteDiario = value; }
        }
        public ParteDiario ParteDiario
        {
            get { return m_ParteDiario; }
            set { m_ParteDiario = value; }
        }
        public DateTime FechaProgramada
        {
            get { return m_FechaProgramada; }
            set { m_FechaProgramada = value; }
        }
        public DateTime? FechaCierre
        {
            get { return m_FechaCierre; }
            set { m_FechaCierre = value; }
        }
        public string TipoMovimiento
        {
            get { return m_TipoMovimiento; }
            set { m_TipoMovimiento = value; }
        }
        public string NumeroNave
        {
            get { return m_NumeroNave; }
            set { m_NumeroNave = value; }
        }
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
        public string Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }
        public int IdTransportista
        {
            get { return m_IdTransportista; }
            set { m_IdTransportista = value; }
        }
        public string SiglaTransportista
        {
            get { return m_SiglaTransportista; }
            set { m_SiglaTransportista = value; }
        }
        public string IdPais
        {
            get { return m_IdPais; }
            set { m_IdPais = value; }
        }
        public string IdCiudad
        {
            get { return m_IdCiudad; }
            set { m_IdCiudad = value; }
        }
        public string PaisEscala
        {
            get { return m_PaisEscala; }
            set { m_PaisEscala = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public List<MovMigra> Movimientos
        {
            get { return m_Movimientos; }
            set { m_Movimientos = value; }
        }
    }
}
