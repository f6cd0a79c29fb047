/*
 * Holds an integer id, a description and a nullable Activo flag behind plain get/set properties
 * that store and return values unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    ///<summary>
    ///Tabla que contiene la información de los tipos de corrección de control
    ///aplicables tanto para controles internos como externos
    ///Tabla Padre:CtrlControlCorreccion(Ventana:Corrección)
    ///</summary>
    [Serializable]
    public class TipoCorreccion 
    {
        #region Variables - Miembros de clase

        int m_IdTipoCorreccion;
        string m_Descripcion;
        /// <summary>
        /// Initialized to false rather than left null, so a new instance from either constructor
        /// reports Activo as false; it becomes null only by assigning null through the property.
        /// </summary>
        Boolean? m_Activo = false;

        #endregion	Variables - Miembros de clase

        #region Constructor

        public TipoCorreccion()
        {
        }

        /// <summary>
        /// Sets id and description only; Activo keeps its false initializer.
        /// </summary>
        public TipoCorreccion (int  m_IdTipoCorreccion,string m_Descripcion)
        {
            this.m_IdTipoCorreccion = m_IdTipoCorreccion;
            this.m_Descripcion = m_Descripcion;
        }
        #endregion	Constructor
        
        #region Propiedades

        public int IdTipoCorreccion
        {
            get
            {
                return m_IdTipoCorreccion;
            }
            set
            {
                m_IdTipoCorreccion = value;
            }
        }

        public string Descripcion
        {
            get
            {
                return m_Descripcion;
            }
            set
            {
                m_Descripcion = value;
            }
        }

        public Boolean? Activo
        {
            get
            {
                return m_Activo;
            }
            // Accepts null as well as true and false, so readers must handle all three states.
            set
            {
                m_Activo = value;
            }
        }

        #endregion Propiedades
    }
}
