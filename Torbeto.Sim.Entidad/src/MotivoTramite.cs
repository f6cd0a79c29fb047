/*
 * Holds one reason entry for a procedure type: its own id, the type's id and description, its own
 * description, and the Activo and RequierePago flags. All members are unchecked get/set
 * properties, and the Serializable mark lets the whole object be serialized as one unit.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class MotivoTramite
    {
        #region << Variables de Clase >>
        private int m_IdMotivoTramite             ;
        private int m_IdTipoTramite               ;
        private string m_DescripcionTipoTramite   ;
        private string m_Descripcion              ;
        /// <summary>
        /// The explicit false is the same value a bool field gets by default, so a new object reads
        /// as inactive until Activo is set.
        /// </summary>
        private bool m_Activo = false             ;
        private bool m_RequierePago;

        #endregion

        #region << Constructores de Clase >>

        public MotivoTramite() { }

        /// <summary>
        /// Fills only the id and the description. IdTipoTramite stays 0, DescripcionTipoTramite
        /// stays null, and both flags stay false until they are set through the properties.
        /// </summary>
        public MotivoTramite(int m_IdMotivoTramite, string m_Descripcion)
        {
            this.m_IdMotivoTramite              = m_IdMotivoTramite;
            this.m_Descripcion                  = m_Descripcion;
        }
        
        #endregion

        #region << Propiedades de Clase >>

        public int IdMotivoTramite
        {
            get { return m_IdMotivoTramite; }
            set { m_IdMotivoTramite = value; }
        }

        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public string DescripcionTipoTramite
        {
            get { return m_DescripcionTipoTramite; }
            set { m_DescripcionTipoTramite = value; }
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

        public bool RequierePago
        {
            get { return m_RequierePago; }
            set { m_RequierePago = value; }
        }

        #endregion
    }
}
