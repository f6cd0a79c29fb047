/*
 * Carries a country record as three strings, an identifier, a name and a nationality, in a
 * serializable class.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [Serializable()]
    public class PaisDTO
    {
        private string m_sIdPais;
        public string sIdPais
        {
            get { return m_sIdPais; }
            set { m_sIdPais = value; }
        }

        private string m_sNombre;
        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        private string m_sNacionalidad;
        public string sNacionalidad
        {
            get { return m_sNacionalidad; }
            set { m_sNacionalidad = value; }
        }
        /// <summary>
        /// This is the only constructor, so each instance starts from explicit arguments; none are
        /// checked, and null passes straight through.
        /// </summary>
        public PaisDTO(string idPais, string nombre, string nacionalidad)
        {
            this.sIdPais = idPais;
            this.sNombre = nombre;
            this.sNacionalidad = nacionalidad;
        }

    }
}
