/*
 * Carries a serializable record of a Guid IdPersona plus CodAnterior, Tipo and IdModulo strings.
 * Each is a plain get/set over a private field with no checks.
 */
using System;
 

namespace Torbeto.Sim.Entidad
{
    [Serializable]

    public class AuditoriaReportePersona
    {


        private Guid m_IdPersona;
        private string m_CodAnterior;
        private string m_tipo;
        private string m_IdModulo;


        #region "Constructores"
        public AuditoriaReportePersona()
        { }
        #endregion

        #region "Propiedades"


        /// <summary>
        /// Because it is a Guid, IdPersona reads Guid.Empty when never set, never null.
        /// </summary>
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }


        public string CodAnterior
        {
            get { return m_CodAnterior; }
            set { m_CodAnterior = value; }
        }

        public string Tipo
        {
            get { return m_tipo; }
            set { m_tipo = value; }
        }
        public string IdModulo
        {
            get { return m_IdModulo; }
            set { m_IdModulo = value; }
        }
        #endregion
    }
}
