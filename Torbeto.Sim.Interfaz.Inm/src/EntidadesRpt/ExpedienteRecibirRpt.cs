/*
 * Holds one record's values as plain settable properties, each reading and writing its own private
 * field with no checks or conversion. Callers create it with the empty constructor and fill it
 * through the setters. Any value left unset keeps its type default: null for the strings, zero for
 * IdTipoTramite, false for Completo and DateTime.MinValue for FechaExpediente.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in the same assembly can create
    /// or read it.
    /// </summary>
    class ExpedienteRecibirRpt
    {
        private string m_NumeroTramite;
        private int m_IdTipoTramite;
        private string m_SiglaTramite;
        private string m_DescripcionTipoTramite;
        private string m_IdDependencia;
        private string m_NombreDependencia;
        /// <summary>
        /// Unset, this stays DateTime.MinValue rather than null, so a missing date cannot be told
        /// from one that was set to that value.
        /// </summary>
        private DateTime m_FechaExpediente;
        /// <summary>
        /// A plain bool, so "not yet set" and "set to false" look the same to a reader.
        /// </summary>
        private bool m_Completo;
        private string m_Origen;

        /// <summary>
        /// Assigns nothing, leaving every field at its default until a setter runs.
        /// </summary>
        public ExpedienteRecibirRpt()
        {

        }

        public string NumeroTramite
        {
            get
            {
                return m_NumeroTramite;
            }
            set
            {
                m_NumeroTramite = value;
            }
        }
        /// <summary>
        /// Unlike the other identifier, IdDependencia, this one is an int, so an unset value reads
        /// as 0.
        /// </summary>
        public int IdTipoTramite
        {
            get
            {
                return m_IdTipoTramite;
            }
            set
            {
                m_IdTipoTramite = value;
            }
        }
        public string SiglaTramite
        {
            get
            {
                return m_SiglaTramite;
            }
            set
            {
                m_SiglaTramite = value;
            }
        }
        public string DescripcionTipoTramite
        {
            get
            {
                return m_DescripcionTipoTramite;
            }
            set
            {
                m_DescripcionTipoTramite = value;
            }
        }
        public string IdDependencia
        {
            get
            {
                return m_IdDependencia;
            }
            set
            {
                m_IdDependencia = value;
            }
        }
        public string NombreDependencia
        {
            get
            {
                return m_NombreDependencia;
            }
            set
            {
                m_NombreDependencia = value;
            }
        }
        public DateTime FechaExpediente
        {
            get
            {
                return m_FechaExpediente;
            }
            // The value is stored as given, so its Kind and time-of-day are kept unchanged.
            set
            {
                m_FechaExpediente = value;
            }
        }
        public bool Completo
        {
            get
            {
                return m_Completo;
            }
            set
            {
                m_Completo = value;
            }
        }
        public string Origen
        {
            get
            {
                return m_Origen;
            }
            set
            {
                m_Origen = value;
            }
        }
    }
}
