/*
 * Serializable row of three string values. The three-argument constructor fills all of them; the
 * parameterless one leaves them null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Recibos
    {
        #region Declaraciones

        private string m_Secuencia;
        private string m_tipoDoc;
        /// <summary>
        /// The amount is kept as a string, so nothing is parsed or rounded here. Callers must
        /// convert it themselves, and formatting such as decimal separators is kept as given.
        /// </summary>
        private string m_nImporte;
        #endregion

        public Recibos() { }

        public Recibos(string m_Secuencia, string m_tipoDoc, string m_nImporte)
        {
            this.m_Secuencia = m_Secuencia;
            this.m_tipoDoc = m_tipoDoc;
            this.m_nImporte = m_nImporte;
        }

        /// <summary>
        /// Exposed as sSecuencia although the field and constructor parameter are m_Secuencia;
        /// serializers see only the property name.
        /// </summary>
        public string sSecuencia
        {
            get
            {
                return m_Secuencia;
            }
            set
            {
                m_Secuencia = value;
            }
        }

        public string tipoDoc
        {
            get
            {
                return m_tipoDoc;
            }
            set
            {
                m_tipoDoc = value;
            }
        }

        public string nImporte
        {
            get
            {
                return m_nImporte;
            }
            set
            {
                m_nImporte = value;
            }
        }
    }
    
}
