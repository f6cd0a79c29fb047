/*
 * Holds an integer id, a Descripcion, a Sigla and a nullable Activo flag behind plain get/set
 * properties that store and return values unchanged, with no validation or derived values.
 */
using System;
using System.Data.OleDb;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class Alojamiento
    {
        #region Variables - Miembros de clase

        int m_IdTipoAlojamiento;
        string m_Descripcion;
        string m_Sigla;
        /// <summary>
        /// Nullable and uninitialized, so an instance from either constructor reports Activo as
        /// null rather than false until a value is assigned.
        /// </summary>
        Boolean? m_Activo;

        #endregion	Variables - Miembros de clase

        #region Constructor

        public Alojamiento()
        {
        }

        /// <summary>
        /// Fills only the id and description; Sigla and Activo stay null, so callers needing them
        /// must set the properties afterwards.
        /// </summary>
        public Alojamiento(int m_IdTipoAlojamiento, string m_Descripcion)
        {
            this.m_IdTipoAlojamiento = m_IdTipoAlojamiento;
            this.m_Descripcion = m_Descripcion;
        }
        #endregion Constructor

        #region Propiedades

        public int IdTipoAlojamiento
        {
            get
            {
                return m_IdTipoAlojamiento;
            }
            set
            {
                m_IdTipoAlojamiento = value;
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

        public string Sigla
        {
            get
            {
                return m_Sigla;
            }
            set
            {
                m_Sigla = value;
            }
        }

        public Boolean? Activo
        {
            get
            {
                return m_Activo;
            }
            set
            {
                m_Activo = value;
            }
        }

        #endregion Propiedades
    }
}
