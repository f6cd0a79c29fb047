/*
 * Serializable record of an oficio tied to a year and an expediente. It holds authority, cargo,
 * address, contact, print count, emission, registration and culmination dates, and observations.
 * The twelve-parameter constructor fills these core fields, while NombreAutoridad, Finalizado,
 * IdDependencia and AutorizaCambio are set only through their properties. Nothing validates or
 * derives values.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class OficioUnica
    {
        public OficioUnica()
        {

        }

        /// <summary>
        /// Each parameter shares its field's name, so every assignment needs this.; dropping it
        /// would assign the parameter to itself and leave the field at its default.
        /// m_FechaCulminacion accepts null for an oficio that has no culmination date.
        /// </summary>
        public OficioUnica(string m_Ano, int m_NumeroOficio, string m_NumeroExpediente, int m_IdAutoridad, 
                            string m_Cargo, string m_Direccion, string m_Contacto, int m_NroImpresion,
                            DateTime m_FechaEmision, DateTime m_FechaRegistro, DateTime? m_FechaCulminacion, string m_Observacion)
        {
            this.m_Ano = m_Ano;
            this.m_NumeroOficio = m_NumeroOficio;
            this.m_NumeroExpediente = m_NumeroExpediente;
            this.m_IdAutoridad = m_IdAutoridad;
            this.m_Cargo = m_Cargo;
            this.m_Direccion = m_Direccion;
            this.m_Contacto = m_Contacto;
            this.m_NroImpresion = m_NroImpresion;
            this.m_FechaEmision = m_FechaEmision;
            this.m_FechaRegistro = m_FechaRegistro;
            this.m_FechaCulminacion = m_FechaCulminacion;
            this.m_Observacion = m_Observacion;
        }
        /// <summary>
        /// Ano is kept as a string, not a number, so its format is whatever the caller supplies.
        /// </summary>
        string m_Ano;
        public string Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }
        int m_NumeroOficio;
        public int NumeroOficio
        {
            get { return m_NumeroOficio; }
            set { m_NumeroOficio = value; }
        }
        string m_NumeroExpediente;
        public string NumeroExpediente
        {
            get { return m_NumeroExpediente; }
            set { m_NumeroExpediente = value; }
        }
        /// <summary>
        /// IdAutoridad and NombreAutoridad are stored separately. The constructor sets only the id,
        /// so NombreAutoridad stays null until it is assigned.
        /// </summary>
        int m_IdAutoridad;
        public int IdAutoridad
        {
            get { return m_IdAutoridad; }
            set { m_IdAutoridad = value; }
        }
        string m_NombreAutoridad;
        public string NombreAutoridad
        {
            get { return m_NombreAutoridad; }
            set { m_NombreAutoridad = value; }
        }
        string m_Cargo;
        public string Cargo
        {
            get { return m_Cargo; }
            set { m_Cargo = value; }
        }
        string m_Direccion;
        public string Direccion
        {
            get { return m_Direccion; }
            set { m_Direccion = value; }
        }
        string m_Contacto;
        public string Contacto
        {
            get { return m_Contacto; }
            set { m_Contacto = value; }
        }
        int m_NroImpresion;
        public int NroImpresion
        {
            get { return m_NroImpresion; }
            set { m_NroImpresion = value; }
        }
        DateTime m_FechaEmision;
        public DateTime FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
        }
        /// <summary>
        /// FechaRegistro and FechaEmision are non-nullable, so unlike FechaCulminacion they cannot
        /// express a missing date except as DateTime.MinValue.
        /// </summary>
        DateTime m_FechaRegistro;
        public DateTime FechaRegistro
        {
            get { return m_FechaRegistro; }
            set { m_FechaRegistro = value; }
        }
        DateTime? m_FechaCulminacion;
        public DateTime? FechaCulminacion
        {
            get { return m_FechaCulminacion; }
            set { m_FechaCulminacion = value; }
        }
        string m_Observacion;
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
        /// <summary>
        /// Finalizado, IdDependencia and AutorizaCambio have no constructor parameter, so a newly
        /// constructed object reads false, null and false for them.
        /// </summary>
        bool m_Finalizado;
        public bool Finalizado
        {
            get { return m_Finalizado; }
            set { m_Finalizado = value; }
        }
        string m_IdDependencia;
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        bool m_AutorizaCambio;
        public bool AutorizaCambio
        {
            get { return m_AutorizaCambio; }
            set { m_AutorizaCambio = value; }
        }
    }
}
