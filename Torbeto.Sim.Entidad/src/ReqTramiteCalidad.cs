/*
 * Links one requirement to a procedure type and an IdCalidad value, with a flag that says whether
 * the requirement is mandatory. It also carries three description strings and SiglaCalidad for
 * showing the link by name. The constructor fills only the three ids and the flag, so the text
 * fields arrive through the setters.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ReqTramiteCalidad
    {    
        #region << Variables de Clase >>
        private int m_IdRequisito;
        private int m_IdTipoTramite;
        private int m_IdCalidad;
        /// <summary>
        /// Defaults to false, so an object built with the empty constructor counts as not mandatory
        /// until Obligatorio is set.
        /// </summary>
        private bool m_Obligatorio;
        private string m_DescRequisito;
		private string m_DescTipoTramite;
		private string m_DescCalidad;
        private string m_SiglaCalidad;     

        #endregion
        #region << Constructores de Clase >>

        public ReqTramiteCalidad() { }

        /// <summary>
        /// Sets the three ids and the mandatory flag. DescRequisito, DescTipoTramite, DescCalidad
        /// and SiglaCalidad stay null, so code that shows them must handle null until they are
        /// filled.
        /// </summary>
        public ReqTramiteCalidad(int m_IdRequisito, int m_IdTipoTramite, int m_IdCalidad, bool m_Obligatorio)
        {
            this.m_IdRequisito = m_IdRequisito;
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_IdCalidad = m_IdCalidad;
            this.m_Obligatorio = m_Obligatorio;
        }
        
        #endregion
        #region << Propiedades de Clase >>
        
        public int IdRequisito
        {
            get { return m_IdRequisito; }
            set { m_IdRequisito = value; }
        }

        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public int IdCalidad
        {
            get { return m_IdCalidad; }
            set { m_IdCalidad = value; }
        }
        
        public bool Obligatorio
        {
            get { return m_Obligatorio; }
            set { m_Obligatorio = value; }
        }
        
        public string DescRequisito
        {
            get { return m_DescRequisito; }
            set { m_DescRequisito = value; }
        }
        
        public string DescTipoTramite
        {
            get { return m_DescTipoTramite; }
            set { m_DescTipoTramite = value; }
        }
        
        public string DescCalidad
        {
            get { return m_DescCalidad; }
            set { m_DescCalidad = value; }
        }

        public string SiglaCalidad
        {
            get { return m_SiglaCalidad; }
            set { m_SiglaCalidad = value; }
        }

        #endregion
    }
}
