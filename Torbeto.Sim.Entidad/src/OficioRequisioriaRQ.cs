/*
 * Holds one record with an oficio number and year, two timestamps, and a person's names, sex,
 * Tipo, birth date and nationality. It also carries an identity document type and number, an
 * IdPaisMov and a transaction number. All members are plain get/set properties over private fields
 * with no validation. The parameterless constructor is the only one, so every value is assigned
 * after construction.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "OficioRequerimiento"
    [Serializable()]
    public class OficioRequisioriaRQ
    {
        private string m_NumeroOficio;
        /// <summary>
        /// Anio and NumeroOficio are both strings, so values such as leading zeros are kept exactly
        /// as given.
        /// </summary>
        private string m_Anio;
        /// <summary>
        /// Fecha and FechaHoraAud are separate DateTime values; neither is filled automatically,
        /// and unset they read as DateTime.MinValue.
        /// </summary>
        private DateTime m_Fecha;
        private DateTime m_FechaHoraAud;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_Sexo;
        private string m_Tipo;
        /// <summary>
        /// A DateTime here rather than text, so callers must parse any string date before assigning
        /// it.
        /// </summary>
        private DateTime m_FechaNacimiento;
        private string m_Nacionalidad;
        private string m_TipoDocumento;
        private string m_NumeroDoc;
        private string m_IdPaisMov;
        /// <summary>
        /// Named in lower camel case, unlike the other members, so serializers that use member
        /// names emit it as nroTransaccion.
        /// </summary>
        private string m_nroTransaccion;

        public OficioRequisioriaRQ()
        {
		}

        public string NumeroOficio
        {
            get { return m_NumeroOficio; }
            set { m_NumeroOficio = value; }
        }
        public string Anio
        {
            get { return m_Anio; }
            set { m_Anio = value; }
        }
        public DateTime Fecha
        {
            get { return m_Fecha; }
            set { m_Fecha = value; }
        }
        public DateTime FechaHoraAud
        {
            get { return m_FechaHoraAud; }
            set { m_FechaHoraAud = value; }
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
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }
        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }
        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }
        public string Nacionalidad
        {
            get { return m_Nacionalidad; }
            set { m_Nacionalidad = value; }
        }
        public string TipoDocumento
        {
            get { return m_TipoDocumento; }
            set { m_TipoDocumento = value; }
        }
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        public string IdPaisMov
        {
            get { return m_IdPaisMov; }
            set { m_IdPaisMov = value; }
        }

        public string nroTransaccion
        {
            get { return this.m_nroTransaccion; }
            set { this.m_nroTransaccion = value; }
        }
    }
    #endregion
}
