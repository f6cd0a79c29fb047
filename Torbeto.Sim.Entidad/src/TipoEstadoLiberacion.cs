/*
 * Stores an id, a description and an active flag, each read and written directly through its
 * backing field. Until the properties are set, a new instance has IdEstadoLiberacion 0, a null
 * Descripcion and Activo false.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TipoEstadoLiberacion
    {
        #region "Atributos"
        private int m_IdEstadoLiberacion;
        private string m_Descripcion;
        private bool m_Activo;
        #endregion "Atributos"

        #region "Constructor"
        public TipoEstadoLiberacion()
        {
        }
        #endregion "Constructor"

        #region "Getters y Setters"
        public int IdEstadoLiberacion
        {
            get { return m_IdEstadoLiberacion; }
            set { m_IdEstadoLiberacion = value; }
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
        #endregion "Getters y Setters"
    }
}
