/*
 * Holds one detail row as plain state: three string ids, an integer IdCalidad and an integer
 * Cantidad, each property reading or writing its own field. Being serializable, every field type
 * must stay serializable too.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DetalleParte
    {
        /// <summary>
        /// Strings start null and the two ints start at 0 until assigned; no range check exists, so
        /// a negative Cantidad is stored as given.
        /// </summary>
        private string m_IdParteDiario;
        private string m_IdGrupoCalidad;
        private string m_IdItinerario;
        private int m_IdCalidad;
        private int m_Cantidad;

        public DetalleParte()
        { }

        public string IdParteDiario
        {
            get { return m_IdParteDiario; }
            set { m_IdParteDiario = value; }
        }

        public string IdGrupoCalidad
        {
            get { return m_IdGrupoCalidad; }
            set { m_IdGrupoCalidad = value; }
        }

        public string IdItinerario
        {
            get { return m_IdItinerario; }
            set { m_IdItinerario = value; }
        }

        public int IdCalidad
        {
            get { return m_IdCalidad; }
            set { m_IdCalidad = value; }
        }

        public int Cantidad
        {
            get { return m_Cantidad; }
            set { m_Cantidad = value; }
        }
    }
}
