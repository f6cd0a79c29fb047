/*
 * Holds one MotivoNotificacion entry as an int id, a description and an active flag, each a plain
 * get/set property.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "MotivoNotificacion"
    [Serializable()]
    public class MotivoNotificacion
    {
        private int m_IdMotivo;
        private string m_Descripcion;
        private bool m_Activo;

        /// <summary>
        /// The explicit base() call only runs object's constructor, so every field keeps its
        /// default.
        /// </summary>
        public MotivoNotificacion():base()
        {
        }

        /// <summary>
        /// Sets the description and the active flag only; IdMotivo stays 0 until assigned.
        /// </summary>
        public MotivoNotificacion(string m_Descripcion, bool m_Activo)
        {
            this.m_Descripcion = m_Descripcion;
            this.m_Activo = m_Activo;
        }

        public int IdMotivo
        {
            get { return m_IdMotivo; }
            set { m_IdMotivo = value; }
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
