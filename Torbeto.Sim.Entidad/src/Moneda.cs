/*
 * Describes one record with an int id, a name, a Sigla string and an active flag, each a plain
 * get/set property.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "Moneda"
    [Serializable()]
    public class Moneda
    {
        private int m_IdMoneda;
        private string m_Nombre;
        private string m_Sigla;
        private bool m_Activo;

        public Moneda()
        { }

        /// <summary>
        /// Sets the id, the name and Sigla, but not Activo, which stays false; a record built this
        /// way reads as inactive until Activo is set.
        /// </summary>
        public Moneda(int m_IdMoneda, string m_Nombre, string m_Sigla)
        {
            this.m_IdMoneda = m_IdMoneda;
            this.m_Nombre = m_Nombre;
            this.m_Sigla = m_Sigla;
        }

        public int IdMoneda
        {
            get { return m_IdMoneda; }
            set { m_IdMoneda = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string Sigla
        {
            get { return m_Sigla; }
            set { m_Sigla = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
    #endregion
}
