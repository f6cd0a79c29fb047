/*
 * Serializable id/description pair with a nullable Activo flag, matching TipoDependencia in shape.
 */
using System;


namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TipoDocumento
    {
        private int m_IdTipoDocumento;  
        private string m_Descripcion;
        /// <summary>
        /// m_Activo has no initializer, so Activo is null after either constructor. Callers reading
        /// it must handle null as a third state alongside true and false.
        /// </summary>
        private Nullable<bool> m_Activo;
 
        public TipoDocumento()
        {
        }
        
        public TipoDocumento(int m_IdTipoDocumento, string m_Descripcion)
        {
            this.m_IdTipoDocumento = m_IdTipoDocumento;
            this.m_Descripcion = m_Descripcion;
        }
        
        public int  IdTipoDocumento
        {
            get { return m_IdTipoDocumento; }
            set { m_IdTipoDocumento = value; }
        }
 
        public string  Descripcion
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
