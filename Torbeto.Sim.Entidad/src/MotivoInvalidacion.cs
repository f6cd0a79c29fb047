/*
 * Holds one invalidation reason as a serializable record: an id, a description text and an active
 * flag, each exposed through a plain get/set property with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class MotivoInvalidacion
    {
        private string m_IdMotivoInv;
        private string m_Descripcion;
        private bool m_Activo;

        public MotivoInvalidacion() { }

        /// <summary>
        /// Sets only the id and the description, so Activo stays false until its property is
        /// assigned.
        /// </summary>
        public MotivoInvalidacion(string m_IdMotivoInv, string m_Descripcion)
        {
            this.m_IdMotivoInv = m_IdMotivoInv;
            this.m_Descripcion = m_Descripcion;
        }

        #region Setter and Getter
        public string IdMotivoInv
        {
            get { return m_IdMotivoInv; }
            set { m_IdMotivoInv = value; }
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
        #endregion
    }
}
