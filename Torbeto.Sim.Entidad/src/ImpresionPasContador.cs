/*
 * Pairs a string with an integer count in a serializable holder; neither setter validates, so the
 * count may be negative and the string null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ImpresionPasContador
    {
        private string m_Contenedor;
        public string Contenedor
        {
            get { return m_Contenedor; }
            set { m_Contenedor = value; }
        }
        private int m_CantidadCola;
        public int CantidadCola
        {
            get { return m_CantidadCola; }
            set { m_CantidadCola = value; }
        }
    }
}
