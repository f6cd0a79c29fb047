/*
 * Describes one document or resource record: an official document id, a numeric resource id, a
 * status code, number, year, dependency, document text, user, document type and issue date. The
 * ten-argument constructor fills every field; the parameterless one leaves strings null, the ints
 * at 0 and fechaEmision at DateTime.MinValue. Properties are plain get/set with lowercase and
 * PascalCase names mixed as written.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DocumentoRecursoRep
    {
        #region Propiedades
        private string m_idDocOficial;                                //idDocOficial
        private int m_idDocumentoRecurso;                       //*idDocumentoRecurso
        /// <summary>
        /// An int whose meaning is not defined in this class; any value is accepted.
        /// </summary>
        private int m_estado;
        private string m_NumeroDocumento;                 //**NumeroDocumento
        /// <summary>
        /// Year kept as text, so it is neither range-checked nor numeric; comparisons on it are
        /// string comparisons.
        /// </summary>
        private string m_AnioDocumento;
        private string m_Dependencia;
        private string m_Documento;
        private string m_Usuario;
        private string m_TipoDocumento;
        private DateTime m_fechaEmision;
        #endregion

        #region Constructor
        public DocumentoRecursoRep() 
        {
        }


        /// <summary>
        /// The issue date comes first here although its field is declared last. The six trailing
        /// string parameters are easy to swap by mistake, because the compiler accepts any order of
        /// same-typed arguments.
        /// </summary>
        public DocumentoRecursoRep(DateTime fechaEmision,string idDocOficial, int idDocumentoRecurso, 
            int estado, string NumeroDocumento, string AnioDocumento, string Dependencia,
            string Documento, string Usuario, string TipoDocumento)
        {
            // Parameter names lack the m_ prefix, so this. is not needed to tell field from
            // parameter here; it is kept only for consistency with the other classes.
            this.m_fechaEmision = fechaEmision;
            this.m_idDocOficial = idDocOficial;
            this.m_idDocumentoRecurso = idDocumentoRecurso;
            this.m_estado = estado;
            this.m_NumeroDocumento = NumeroDocumento;
            this.m_AnioDocumento = AnioDocumento;
            this.m_Dependencia = Dependencia;
            this.m_Documento = Documento;
            this.m_Usuario = Usuario;
            this.m_TipoDocumento = TipoDocumento;
        }
        #endregion 



        #region Property

        /// <summary>
        /// Shares its name with the constructor parameter; inside the constructor the bare name
        /// resolves to the parameter, not to this property.
        /// </summary>
        public DateTime fechaEmision
        {
            get { return m_fechaEmision; }
            set { m_fechaEmision = value; }
        }


        public string idDocOficial
        {
            get { return m_idDocOficial; }
            set { m_idDocOficial = value; }
        }
        public int idDocumentoRecurso
        {
            get { return m_idDocumentoRecurso; }
            set { m_idDocumentoRecurso = value; }
        }
        public int estado
        {
            get { return m_estado; }
            set { m_estado = value; }
        }
        public string NumeroDocumento
        {
            get { return m_NumeroDocumento; }
            set { m_NumeroDocumento = value; }
        }
        public string AnioDocumento
        {
            get { return m_AnioDocumento; }
            set { m_AnioDocumento = value; }
        }
        public string Dependencia
        {
            get { return m_Dependencia; }
            set { m_Dependencia = value; }
        }
        public string Documento
        {
            get { return m_Documento; }
            set { m_Documento = value; }
        }
        public string Usuario
        {
            get { return m_Usuario; }
            set { m_Usuario = value; }
        }
        public string TipoDocumento
        {
            get { return m_TipoDocumento; }
            set { m_TipoDocumento = value; }
        }
        #endregion
    }
}
