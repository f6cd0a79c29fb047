/*
 * Serializable pair of text values, an identifier and a description, each stored and returned
 * unchanged by its property and null until set.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ReligionAnt
    {
        private string m_sIdReligion;
        private string m_sDescripcion;

        public ReligionAnt()
        { }

        public string sIdReligion
        {
            get { return m_sIdReligion; }
            set { m_sIdReligion = value; }
        }
        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }
    }
}
