/*
 * Holds one record as twelve private fields, each exposed through a matching get/set property with
 * no validation or logic, so the properties can be set and read in any order.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Marks the type for runtime serialization, which writes the private fields, so renaming or
    /// retyping a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class ImpresionMasivaCPTP
    {

        private string m_NumeroTramite;
        /// <summary>
        /// This field is nullable, so a record may carry no date, and readers must check HasValue
        /// before using Value.
        /// </summary>
        private Nullable<DateTime> m_FechaTramite;
        private string m_Beneficiario;
        private string m_Dependencia;
        private string m_Evaluacion;
        private string m_EstadoEtapa;
        private string m_Impresion;
        private string m_Entrega;

        private string m_sIdDependencia;
        /// <summary>
        /// These two are stored as strings rather than DateTime, so any date format or parsing is
        /// left to the code that sets and reads them.
        /// </summary>
        private string m_dFechaIni;
        private string m_dFechaFin;

        /// <summary>
        /// This is a value type, so unlike the string fields it can never be null.
        /// </summary>
        private Guid m_IdPersona;       

        /// <summary>
        /// Leaves every field at its default, so the strings and FechaTramite start as null.
        /// </summary>
        public ImpresionMasivaCPTP() {
        }

        public string NumeroTramite 
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public Nullable<DateTime> FechaTramite
        {
            get { return m_FechaTramite; }
            set { m_FechaTramite = value; }
        }
        public string Beneficiario
        {
            get { return m_Beneficiario; }
            set { m_Beneficiario = value; }
        }
        public string Dependencia
        {
            get { return m_Dependencia; }
            set { m_Dependencia = value; }
        }
        public string Evaluacion
        {
            get { return m_Evaluacion; }
            set { m_Evaluacion = value; }
        }
        public string EstadoEtapa
        {
            get { return m_EstadoEtapa; }
            set { m_EstadoEtapa = value; }
        }
        public string Impresion
        {
            get { return m_Impresion; }
            set { m_Impresion = value; }
        }
        public string Entrega
        {
            get { return m_Entrega; }
            set { m_Entrega = value; }
        }

        public string sIdDependencia
        {
            get { return m_sIdDependencia; }
            set { m_sIdDependencia = value; }
        }

        public string dFechaIni
        {
            get { return m_dFechaIni; }
            set { m_dFechaIni = value; }

        }

        public string dFechaFin
        {
            get { return m_dFechaFin; }
            set { m_dFechaFin = value; }

        }

        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

    }
}
