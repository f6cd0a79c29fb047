/*
 * Holds one motivo record of an int id, a description and an active flag, exposed through plain
 * pass-through properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class MotivoOrden
    {
        #region Miembros Privados
        private int m_IdMotivoOrden;
        private string m_Descripcion;
        private bool m_Activo;
        #endregion
        #region Constructores
        public MotivoOrden()
        {
        }
        /// <summary>
        /// The parameters share the field names, so this. is needed for the assignments to reach
        /// the fields. IdMotivoOrden is not taken and stays 0 until set.
        /// </summary>
        public MotivoOrden(String m_Descripcion, bool m_Activo)
        {
            this.m_Descripcion = m_Descripcion;
            this.m_Activo = m_Activo;
        }
        #endregion
        #region Propiedades Publicas

        public int IdMotivoOrden
        {
            get { return m_IdMotivoOrden; }
            set { m_IdMotivoOrden = value; }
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
