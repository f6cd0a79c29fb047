/*
 * Serializable link between an IdMovMigratorio string and an email string, with an Anulado flag
 * and plain field accessors.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class CorreoMovMigra  
    {
        private string m_IdMovMigratorio;
        private string m_Correo;
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        private Boolean m_Anulado;

        public CorreoMovMigra()
        { }
        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }

        public string Correo
        {
            get { return m_Correo; }
            set { m_Correo = value; }
        }

        public Boolean Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }
    }
}
