/*
 * A serializable row for a per-user report. It holds a code and name plus three integer counts.
 * Each count defaults to 0, and no total is computed here.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class EstadisticaProduccionUsuario
    {
        private string m_codigo;
        public string codigo { get { return m_codigo; } set { m_codigo = value; } }

        private string m_nombre;
        public string nombre { get { return m_nombre; } set { m_nombre = value; } }

        /// <summary>
        /// The three counts are set independently. Nothing here checks that they are non-negative
        /// or relates them to each other.
        /// </summary>
        private int m_expedidos;
        public int expedidos { get { return m_expedidos; } set { m_expedidos = value; } }

        private int m_revalidados;
        public int revalidados { get { return m_revalidados; } set { m_revalidados = value; } }

        private int m_anulados;
        public int anulados { get { return m_anulados; } set { m_anulados = value; } }
    }
}
