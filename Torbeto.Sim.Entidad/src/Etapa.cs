/*
 * Describes one stage as an id, a description and an active flag, all plain get/set properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "Etapa"
    [Serializable()]
    public class Etapa
    {
        private int m_IdEtapa;
        private string m_Descripcion;
        private bool m_Activo;

        /// <summary>
        /// Leaves IdEtapa 0 and Descripcion null.
        /// </summary>
        public Etapa()
        { }

        /// <summary>
        /// Sets only the id and the description; Activo stays false until set.
        /// </summary>
        public Etapa(int m_IdEtapa, string m_Descripcion)
        {
            this.m_IdEtapa = m_IdEtapa;
            this.m_Descripcion = m_Descripcion;
        }

        public int IdEtapa
        {
            get { return m_IdEtapa; }
            set { m_IdEtapa = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
    #endregion
}
