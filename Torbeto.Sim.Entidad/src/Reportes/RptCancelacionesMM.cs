/*
 * Holds one row of data about a cancellation: the person's document type and number, names,
 * nationality, an EstadoRq string, the control and cancellation dates, a name or business name
 * with its country, the operator, a description and an observation. It is a serializable holder
 * with plain get/set properties and no logic.
 */
namespace Torbeto.Sim.Entidad.Reportes
{
    using System;

    /// <summary>
    /// Only private fields are serialized. The order of the properties below does not match the
    /// order of the fields, and that has no effect on the stored data.
    /// </summary>
    [Serializable]
    public class RptCancelacionesMM
    {
        private string m_Paterno;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_Materno;
        private string m_Nombre;
        private string m_IdPaisNacionalidad;
        private string m_EstadoRq;
        /// <summary>
        /// FechaControl and FechaCancela are non-nullable DateTime values. An unset date reads
        /// DateTime.MinValue, so a row without a cancellation date has to be recognised by that
        /// value rather than by null.
        /// </summary>
        private DateTime m_FechaControl;
        private string m_NombreRazon;
        private string m_IdPais;
        /// <summary>
        /// Operador is a string here, while Record keeps IdOperador as an int. The two are not
        /// interchangeable without a lookup.
        /// </summary>
        private string m_Operador;
        private DateTime m_FechaCancela;
        private string m_Descripcion;
        private string m_Observacion;

        public RptCancelacionesMM(){}

        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }
        /// <summary>
        /// EstadoRq is kept as the raw string it is given, with no set of allowed values checked
        /// here.
        /// </summary>
        public string EstadoRq
        {
            get { return m_EstadoRq; }
            set { m_EstadoRq = value; }
        }
        public DateTime FechaControl
        {
            get { return m_FechaControl; }
            set { m_FechaControl = value; }
        }
        public string NombreRazon
        {
            get { return m_NombreRazon; }
            set { m_NombreRazon = value; }
        }
        public string IdPais
        {
            get { return m_IdPais; }
            set { m_IdPais = value; }
        }
        public string Operador
        {
            get { return m_Operador; }
            set { m_Operador = value; }
        }
        public DateTime FechaCancela
        {
            get { return m_FechaCancela; }
            set { m_FechaCancela = value; }
        }
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
      }
}
