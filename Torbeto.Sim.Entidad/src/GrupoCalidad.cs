/*
 * Pairs a code with a description in a serializable object, exposing the private fields under the
 * names CodigoGrupoCal and DescripcionGrupoCal.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class GrupoCalidad
    {
        #region Atributos
        private string m_IdGrupocal;
        private string m_Descripcion;
        private bool m_Activo;
        #endregion Atributos

        #region Constructores

        public GrupoCalidad()
        {

        }

        /// <summary>
        /// The parameters shadow the fields, hence this.; Activo is not a parameter and stays false
        /// after construction.
        /// </summary>
        public GrupoCalidad(string m_IdGrupoCalidad, string m_Descripcion)           
        {
            this.m_IdGrupocal = m_IdGrupoCalidad;
            this.m_Descripcion = m_Descripcion;
        }
        #endregion Constructores

        #region Propiedades
        /// <summary>
        /// Reads and writes m_IdGrupocal, the value the constructor receives as m_IdGrupoCalidad.
        /// </summary>
        public string CodigoGrupoCal
        {
            get { return m_IdGrupocal; }
            set { m_IdGrupocal = value; }
        }

        public string DescripcionGrupoCal
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        #endregion Propiedades
    }
}
