/*
 * Carries one error entry as an identifier, a description and an integer count, each stored and
 * returned unchanged; the empty constructor leaves Cantidad at zero and both strings null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class ErrProcArcRree
    {
        private string m_IdError;
        private string m_Descripcion;
        private int m_Cantidad;

        public ErrProcArcRree() { }

        public string IdError
        {
            get { return m_IdError; }
            set { m_IdError = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public int Cantidad
        {
            get { return m_Cantidad; }
            set { m_Cantidad = value; }
        }
    }
}
