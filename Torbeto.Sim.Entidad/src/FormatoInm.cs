using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Reference entry of the immigration formats table: a value the screens compare against, by
    /// entry id (Globales.FormatosInmMaestro, filled from Maestros at login).
    /// </summary>
    [Serializable]
    public class FormatoInm
    {
        private int m_IdFormatoInm;
        private string m_Valor1;

        public int IdFormatoInm
        {
            get { return m_IdFormatoInm; }
            set { m_IdFormatoInm = value; }
        }

        public string Valor1
        {
            get { return m_Valor1; }
            set { m_Valor1 = value; }
        }
    }
}
