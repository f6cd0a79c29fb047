/*
 * Describes one payment type, keyed by a string id, with a description and three flags. The flags
 * start false both from their initializers and after either constructor.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class TipoPago
    {
        private string m_IdTipoPago;
        private string m_Descripcion;
        /// <summary>
        /// These explicit false initializers match the bool default, so both constructors leave all
        /// three flags false.
        /// </summary>
        private bool m_Multa = false;
        private bool m_Activo = false;
        private bool m_UsoMcm = false;
        
        public TipoPago() { }

        /// <summary>
        /// Sets only the key and the description. Multa, Activo and UsoMcm keep their false initial
        /// values.
        /// </summary>
        public TipoPago(string m_IdTipoPago, string m_Descripcion)
        {
            this.m_IdTipoPago = m_IdTipoPago;
            this.m_Descripcion = m_Descripcion;
        }

        #region Propiedades
        public string IdTipoPago
        {
            set { m_IdTipoPago = value; }
            get { return m_IdTipoPago; }
        }

        public string Descripcion
        {
            set { m_Descripcion = value; }
            get { return m_Descripcion; }
        }

        public bool Multa
        {
            set { m_Multa = value; }
            get { return m_Multa; }
        }

        public bool Activo
        {
            set { m_Activo = value; }
            get { return m_Activo; }
        }

        public bool UsoMcm
        {
            set { m_UsoMcm = value; }
            get { return m_UsoMcm; }
        }
        #endregion
    }
}
