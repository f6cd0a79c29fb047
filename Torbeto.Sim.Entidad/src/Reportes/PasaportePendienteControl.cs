/*
 * Serializable row of three text values; the parameterless constructor leaves all three null, and
 * the properties store and return them without checks or formatting.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class PasaportePendienteControl
    {
        private string m_NumeroTramite;
        private string m_PasNumero;
        private string m_Nombres;

        public PasaportePendienteControl()
        { }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }
        public string Nombres
        {
            get { return m_Nombres; }
            set { m_Nombres = value; }
        }
    }

}
