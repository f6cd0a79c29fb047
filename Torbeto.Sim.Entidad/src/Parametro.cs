/*
 * Holds one named parameter: an id, a Nombre, a string Valor, a description and a sel flag, each a
 * plain get/set property.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class Parametro
    {
        private string m_Nombre;
        /// <summary>
        /// Valor is always a string; callers convert it to any other type themselves.
        /// </summary>
        private string m_Valor;
        private string m_Descripcion;
        private bool m_sel;
        private string m_idparametro;

        public Parametro()
        {
        }

        /// <summary>
        /// Sets only Nombre; Valor, Descripcion and idparametro stay null and sel stays false.
        /// </summary>
        public Parametro(string m_Nombre)
        {
            this.m_Nombre = m_Nombre;
        }

        public string idparametro
        {
            get { return m_idparametro; }
            set { m_idparametro = value; }
        }

        public bool sel
        {
            get { return m_sel; }
            set { m_sel = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string Valor
        {
            get { return m_Valor; }
            set { m_Valor = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
    }
}
