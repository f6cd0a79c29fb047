/*
 * Serializable data object describing one entry with an id, a category string, a name, a
 * description and an active flag; the constructor sets nothing, and each property is a plain field
 * accessor.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TipoMotivoLiberacion
    {
        

        #region Atributos
        private int m_IdMotivoLiberacion;
        private string m_TipoCategoria;
        private string m_Nombre;
        private string m_Descripcion;
        /// <summary>
        /// Defaults to false, so an instance counts as inactive until Activo is set.
        /// </summary>
        private bool m_Activo;
        #endregion

        #region Constructores
        public TipoMotivoLiberacion()
        {


        }
        #endregion

        #region Propiedades

        public int IdMotivoLiberacion
        {
            get { return m_IdMotivoLiberacion; }
            set { m_IdMotivoLiberacion = value; }
        }

        /// <summary>
        /// TipoCategoria is free text, and no list of allowed values is checked.
        /// </summary>
        public string TipoCategoria
        {
            get { return m_TipoCategoria; }
            set { m_TipoCategoria = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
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
