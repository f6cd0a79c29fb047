/*
 * Holds one resource type: a string id, a description and an active flag. The properties are
 * direct pass-throughs, and a second constructor fills all three at once.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class TipoRecurso
    {
        #region Declaraciones de variables privadas
        private string m_IdTipoRecurso;
        private string m_Descripcion;
        private bool m_Activo;
        #endregion

        #region Constructores
        public TipoRecurso()
        {
        }
        /// <summary>
        /// Parameter names repeat the field names, so this. is what makes each line store into the
        /// field instead of into the parameter.
        /// </summary>
        public TipoRecurso(string m_IdTipoRecurso, string m_Descripcion, bool m_Activo)
        {
            this.m_IdTipoRecurso = m_IdTipoRecurso;
            this.m_Descripcion = m_Descripcion;
            this.m_Activo = m_Activo;
        }
        #endregion

        #region Propiedades
        public string IdTipoRecurso
        {
            get { return m_IdTipoRecurso; }
            set { m_IdTipoRecurso = value; }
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
