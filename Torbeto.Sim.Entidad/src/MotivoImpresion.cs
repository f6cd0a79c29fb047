/*
 * Holds one MotivoImpresion entry: an int id, a description, a Tipo string and a nullable active
 * flag. MotivoImpresionCollection searches these by id and sorts them by description.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "MotivoImpresion"
    [Serializable()]
    public class MotivoImpresion
    {
        private int m_IdMotivoImpresion;
        private string m_Descripcion;
        private string m_Tipo;
        /// <summary>
        /// Because of this initializer, Activo starts as false instead of null, even when the
        /// three-argument constructor is used. Null appears only if a caller sets it explicitly.
        /// </summary>
        private bool? m_Activo = false;

        public MotivoImpresion()
        {
        }

        public MotivoImpresion(int m_IdMotivoImpresion, string m_Descripcion, string m_Tipo)
        {
            this.m_IdMotivoImpresion = m_IdMotivoImpresion;
            this.m_Descripcion = m_Descripcion;
            this.m_Tipo = m_Tipo;
        }

        public int IdMotivoImpresion
        {
            get { return m_IdMotivoImpresion; }
            set { m_IdMotivoImpresion = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public bool? Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

    }
    #endregion 
}
