/*
 * Holds one location with its dependency code and name, a description, a parent reference and an
 * active flag, all stored and returned unchanged through properties.
 */
using System;
 

namespace Torbeto.Sim.Entidad {
  /// <summary>
    /// Clase/Entidad - Ubicaciones
    /// </summary>
    [Serializable]
    public class Ubicacion
    {
        int m_IdUbicacion;
        string m_IdDependencia;
        string m_NombreDependencia;
        string m_Descripcion;
        /// <summary>
        /// A plain int, so a location built without it reads 0; nothing here checks that it names
        /// another Ubicacion.
        /// </summary>
        int m_UbiSuperior;
        bool m_Activo;

        public Ubicacion()
        {
        }

        /// <summary>
        /// Fills only IdUbicacion and Descripcion. The dependency fields stay null, UbiSuperior
        /// stays 0 and Activo stays false until set.
        /// </summary>
        public Ubicacion(int m_IdUbicacion, string m_Descripcion)
        {
            this.m_IdUbicacion = m_IdUbicacion;
            this.m_Descripcion = m_Descripcion;
        }

        #region "Get&Set"
        public int IdUbicacion
        {
            get { return m_IdUbicacion; }
            set { m_IdUbicacion = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }
        public string NombreDependencia
        {
            get { return m_NombreDependencia; }
            set { m_NombreDependencia = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public int UbiSuperior
        {
            get { return m_UbiSuperior; }
            set { m_UbiSuperior = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
      
       #endregion

    }
}
