/*
 * Describes one entity type with a description, abbreviation, active flag and an integer area. It
 * is a plain serializable value holder whose properties read and write private fields directly.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class TipoEntidad
    {
        private int m_IdTipoEntidad;
        private string m_Descripcion;
        private string m_Siglas;
        private bool m_Activo;
        private int m_Area;

        public TipoEntidad() { }

        /// <summary>
        /// IdTipoEntidad and Area are not parameters, so they stay 0 until a caller sets them.
        /// </summary>
        public TipoEntidad(string m_Descripcion, string m_Siglas, bool m_Activo)
        {
            this.m_Descripcion = m_Descripcion;
            this.m_Siglas = m_Siglas;
            this.m_Activo = m_Activo;
        }

        #region Propiedades
        public int IdTipoEntidad
        {
            set { m_IdTipoEntidad = value; }
            get { return m_IdTipoEntidad; }
        }

        public string Descripcion
        {
            set { m_Descripcion = value; }
            get { return m_Descripcion; }
        }

        public string Siglas
        {
            set { m_Siglas = value; }
            get { return m_Siglas; }
        }

        public bool Activo
        {
            set { m_Activo = value; }
            get { return m_Activo; }
        }

        public int Area
        {
            set { m_Area = value; }
            get { return m_Area; }
        }
        #endregion
    }
}
