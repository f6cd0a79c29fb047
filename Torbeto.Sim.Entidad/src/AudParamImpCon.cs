/*
 * Carries a name and a string value, with an optional integer id, as a serializable data object;
 * the constructors only fill fields, and each property reads or writes one field without checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AudParamImpCon
    {
        #region Constructores
        public AudParamImpCon()
        {
        }

        /// <summary>
        /// The parameters share the field names, so this. is needed to reach the fields; the id
        /// stays 0 with this constructor.
        /// </summary>
        public AudParamImpCon(string m_Nombre, string m_sValor)
        {
            this.m_Nombre = m_Nombre;
            this.m_sValor = m_sValor;
        }

        public AudParamImpCon(int m_IdAudImpCon, string m_Nombre, string m_sValor)
        {
            this.m_IdAudImpCon = m_IdAudImpCon;
            this.m_Nombre = m_Nombre;
            this.m_sValor = m_sValor;
        }
        #endregion

        #region Atributos

        private int m_IdAudImpCon = 0;
        private string m_Nombre = "";
        private string m_sValor = "";

        #endregion

        #region Propiedades publicas
        public int IdAudImpCon
        {
            get { return m_IdAudImpCon; }
            set { m_IdAudImpCon = value; }
        }


        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string SValor
        {
            get { return m_sValor; }
            set { m_sValor = value; }
        }

        #endregion
    }
}
