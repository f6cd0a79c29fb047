/*
 * An Operador subtype whose Tipo is fixed to 'G' at construction, adding a name and a description.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase Entidad para la tabla TB_InmGrupoOperador
    /// </summary>
    [Serializable]
    public class Grupo : Operador
    {
        private string m_nombre;
        private string m_descripcion;

        public Grupo()
        {
            base.Tipo = 'G';
        }
        #region[ Propiedades ]

        /// <summary>
        /// Hides the inherited Tipo with a read-only version, so 'G' cannot be reassigned through a
        /// Grupo reference. Code that holds the object as Operador still reaches the base member.
        /// </summary>
        public new char Tipo
        {
            get { return base.Tipo; }
        }

        public string Nombre
        {
            get { return m_nombre; }
			set { m_nombre = value; }
        }

        public string Descripcion
        {
            get { return m_descripcion; }
            set { m_descripcion = value; }
        }


        #endregion
    }
}
