/*
 * Serializable id/description pair with an optional Activo flag.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TipoDependencia
    {
        private int m_IdTipoDependencia;
        private string m_Descripcion;
        /// <summary>
        /// m_Activo is initialized to false, and the initializer runs before either constructor
        /// body. A new instance therefore reports false rather than null until Activo is set,
        /// unlike TipoDocumento, where Activo starts null.
        /// </summary>
        private Nullable<bool> m_Activo = false;

        public TipoDependencia()
        {
        }

        public TipoDependencia(int  m_IdTipoDependencia, string  m_Descripcion)
        {
            this.m_IdTipoDependencia = m_IdTipoDependencia;
            this.m_Descripcion = m_Descripcion;
        }

        public int IdTipoDependencia
        {
            get { return m_IdTipoDependencia; }
            set { m_IdTipoDependencia = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public Nullable<bool> Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
