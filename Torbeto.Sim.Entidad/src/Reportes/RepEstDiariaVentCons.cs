/*
 * Holds one report row, a Sigla, a description, a name and an int count, each a plain get/set
 * property with no checks, marked [Serializable].
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class RepEstDiariaVentCons
    {
        public RepEstDiariaVentCons()
        {
        }

        private string m_Sigla;
        public string Sigla
        {
            get { return m_Sigla; }
            set { m_Sigla = value; }
        }

        private string m_Descripcion;
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        private string m_Nombre;
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        /// <summary>
        /// An int starting at 0; the setter takes any value, negatives included, and replaces the
        /// old one rather than adding to it.
        /// </summary>
        private int m_Cantidad;
        public int Cantidad
        {
            get { return m_Cantidad; }
            set { m_Cantidad = value; }
        }
    }
}
