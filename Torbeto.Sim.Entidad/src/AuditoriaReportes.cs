/*
 * Serializable audit-report entry that pairs the Correlativo and IdMovMigratorio strings with
 * integer operator and station ids and the Tipo and IdModulo strings. Its properties store and
 * return values unchanged.
 */
using System;
 
 

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AuditoriaReportes
    {


        private string m_Correlativo;
        private string m_IdMovMigratorio;
        /// <summary>
        /// IdOperador and IdEstacion are ints that start at 0. An entry whose ids were never
        /// assigned therefore cannot be told apart from one explicitly given id 0.
        /// </summary>
        private int m_idOperador;
        private int m_idEstacion;
        private string m_tipo;
        private string m_IdModulo;


        #region "Constructores"
        public AuditoriaReportes()
        { }
        #endregion

        #region "Propiedades"
        public string Correlativo
        {
            get { return m_Correlativo; }
            set { m_Correlativo = value; }
        }
        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }
        public int IdOperador
        {
            get { return m_idOperador; }
            set { m_idOperador = value; }
        }

        public int IdEstacion
        {
            get { return m_idEstacion; }
            set { m_idEstacion = value; }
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
