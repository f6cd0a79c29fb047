/*
 * Links one requirement to one procedure type and says whether it is mandatory, with optional text
 * names for both. Int32, Boolean and String are the same types as int, bool and string. Properties
 * read and write the fields directly.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class ReqTramite
    {
        #region Declaración de variables privadas
        private Int32 m_IdRequisito;
        private Int32 m_IdTipoTramite;
        private Boolean m_Obligatorio;
        private String m_Tramite;
        private String m_Requisito;
        #endregion

        #region Constructores
        public ReqTramite()
        {
        }
        /// <summary>
        /// Parameters share the field names, so this. picks the field; Tramite and Requisito are
        /// not set here and stay null.
        /// </summary>
        public ReqTramite(Int32 m_IdRequisito, Int32 m_IdTipoTramite, Boolean m_Obligatorio)
        {
            this.m_IdRequisito = m_IdRequisito;
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_Obligatorio = m_Obligatorio;
        }
        #endregion

        #region Propiedades
        public Int32 IdRequisito
        {
            get { return m_IdRequisito; }
            set { m_IdRequisito = value; }
        }

        public Int32 IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public Boolean Obligatorio
        {
            get { return m_Obligatorio; }
            set { m_Obligatorio = value; }
        }

        public String Tramite
        {
            get { return m_Tramite; }
            set { m_Tramite = value; }
        }

        public String Requisito
        {
            get { return m_Requisito; }
            set { m_Requisito = value; }
        }       
        #endregion
    }
}
