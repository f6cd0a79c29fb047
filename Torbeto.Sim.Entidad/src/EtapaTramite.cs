/*
 * Carries one stage record of a tramite with its operator, station and dependency, plus a
 * DataRowState and an attached Sesion object. The properties read and write their fields with no
 * checks, so any rule about which values go together lives in the code that fills the object.
 */
using System;
using System.Data;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class EtapaTramite
    {
        private int m_IdEtapa;
        private string m_NumeroTramite;
        private int m_IdOperador;
        private DateTime m_FechaRegistro;
        /// <summary>
        /// An enum field defaults to 0, which matches none of the named DataRowState members
        /// (Detached is 1, Unchanged 2, Added 4), so Estado reads as an unnamed value until it is
        /// set.
        /// </summary>
        private DataRowState m_Estado;
        private string m_IdDependenciaEtapa;
        private int m_IdEstacionEtapa;

        private Sesion m_sesion = null;

        public EtapaTramite()
        {
        }

        /// <summary>
        /// Parameters share the field names, so each assignment needs this. to reach the field;
        /// FechaRegistro, Estado and Sesion are not set here and keep their defaults
        /// (DateTime.MinValue, 0 and null).
        /// </summary>
        public EtapaTramite(int m_IdEtapa, string m_NumeroTramite, int m_IdOperador,
            string m_IdDependenciaEtapa, int m_IdEstacionEtapa)
        {
            this.m_IdEtapa = m_IdEtapa;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdOperador = m_IdOperador;
            this.m_IdDependenciaEtapa = m_IdDependenciaEtapa;
            this.m_IdEstacionEtapa = m_IdEstacionEtapa;
        }

        public int IdEtapa
        {
            get { return m_IdEtapa; }
            set { m_IdEtapa = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public int IdOperador
        {
            get { return m_IdOperador; }
            set { m_IdOperador = value; }
        }

        public DateTime FechaRegistro
        {
            get { return m_FechaRegistro; }
            set { m_FechaRegistro = value; }
        }

        public DataRowState Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

        public string IdDependenciaEtapa { get => m_IdDependenciaEtapa; set => m_IdDependenciaEtapa = value; }
        public int IdEstacionEtapa { get => m_IdEstacionEtapa; set => m_IdEstacionEtapa = value; }
        public Sesion Sesion { get => m_sesion; set => m_sesion = value; }
    }
}
