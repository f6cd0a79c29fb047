/*
 * Links an IdTipoTramite to an IdEtapa with a Secuencia number and adds two description strings
 * that are filled separately, all as plain serializable properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class EtapaTipoTramite
    {
        private int m_IdTipoTramite;
        private int m_IdEtapa;
        /// <summary>
        /// Secuencia is only stored; nothing here keeps it unique or ordered within one
        /// IdTipoTramite.
        /// </summary>
        private int m_Secuencia;
        private string m_DescTipoTramite;
        private string m_DescEtapa;

        public EtapaTipoTramite() { }

        /// <summary>
        /// Fills only the three ids, so DescTipoTramite and DescEtapa stay null until a caller sets
        /// them.
        /// </summary>
        public EtapaTipoTramite(int m_IdTipoTramite, int m_IdEtapa, int m_Secuencia)
        {
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_IdEtapa = m_IdEtapa;
            this.m_Secuencia = m_Secuencia;
        }

        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public int IdEtapa
        {
            get { return m_IdEtapa; }
            set { m_IdEtapa = value; }
        }

        public int Secuencia
        {
            get { return m_Secuencia; }
            set { m_Secuencia = value; }
        }

        public string DescTipoTramite
        {
            get { return m_DescTipoTramite; }
            set { m_DescTipoTramite = value; }
        }

        public string DescEtapa
        {
            get { return m_DescEtapa; }
            set{ m_DescEtapa = value;}
        }
    }
}
