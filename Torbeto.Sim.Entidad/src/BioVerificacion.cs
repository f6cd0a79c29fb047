/*
 * Extends BioCaptura with the outcome of a biometric verification: the finger checked, the result,
 * and an exception code with its name and detail. Construction passes the document and capture
 * arguments to the base class's eleven-argument constructor, then stores four verification values
 * of its own. The inherited capture fields and lists behave exactly as in the base class.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// The attribute is not inherited, so it must be repeated here for instances of the subclass to
    /// serialize.
    /// </summary>
    [Serializable]
    public class BioVerificacion : BioCaptura
    {
        #region Atributos
        private int? m_DedoVerificado;
        private String m_NombreDedoVerificado;
        private String m_ResultadoVerificacion;
        private int? m_ExcepcionVerificacion;
        private String m_NombreExcepcionVerificacion;
        private String m_DetalleExcepcionVerificacion;
        /// <summary>
        /// Stored apart from the base class field of the same name.
        /// </summary>
        private int? m_nId_InadE_ImpedS;
        
        #endregion

        #region Constructores

        /// <summary>
        /// NombreDedoVerificado and NombreExcepcionVerificacion are not set here and stay null.
        /// CodigoCaptura stays 0, because the base overload used has no parameter for it.
        /// </summary>
        public BioVerificacion(int m_CodigoDocumento, String m_PaisDocumento, String m_TipoDocumento, String m_NumeroDocumento, DateTime? m_FechaExpiracion, String m_TipoCaptura, int? m_ExcepcionCapturaTotal, String m_DetalleExcepcionTotal, string m_ObservacionesCaptura, int? m_DedoVerificado, string m_ResultadoVerificacion, int? m_ExcepcionVerificacion, string m_DetalleExcepcionVerificacion, int? m_ExcepcionFoto, Boolean m_VerificaOblevan)
            : base(m_CodigoDocumento, m_PaisDocumento, m_TipoDocumento, m_NumeroDocumento, m_FechaExpiracion, m_TipoCaptura, m_ExcepcionCapturaTotal, m_DetalleExcepcionTotal, m_ObservacionesCaptura, m_ExcepcionFoto, m_VerificaOblevan)
        {

            this.m_DedoVerificado = m_DedoVerificado;
            this.m_ResultadoVerificacion = m_ResultadoVerificacion;
            this.m_ExcepcionVerificacion = m_ExcepcionVerificacion;
            this.m_DetalleExcepcionVerificacion = m_DetalleExcepcionVerificacion;
        }
        #endregion

        #region Propiedades
        public int? DedoVerificado
        {
            set { m_DedoVerificado = value; }
            get { return m_DedoVerificado; }
        }
        public String NombreDedoVerificado
        {
            set { m_NombreDedoVerificado = value; }
            get { return m_NombreDedoVerificado; }
        }

        public String ResultadoVerificacion
        {
            set { m_ResultadoVerificacion = value; }
            get { return m_ResultadoVerificacion; }
        }

        public int? ExcepcionVerificacion
        {
            set { m_ExcepcionVerificacion = value; }
            get { return m_ExcepcionVerificacion; }
        }

        public String NombreExcepcionVerificacion
        {
            set { m_NombreExcepcionVerificacion = value; }
            get { return m_NombreExcepcionVerificacion; }
        }
        public String DetalleExcepcionVerificacion
        {
            set { m_DetalleExcepcionVerificacion = value; }
            get { return m_DetalleExcepcionVerificacion; }
        }
        /// <summary>
        /// Hides the base property rather than overriding it, so the value read depends on the
        /// declared type. For example, after v.nId_InadE_ImpedS = 5, reading
        /// ((BioCaptura)v).nId_InadE_ImpedS still gives null.
        /// </summary>
        public int? nId_InadE_ImpedS
        {
            get { return m_nId_InadE_ImpedS; }
            set { m_nId_InadE_ImpedS = value; }
        }

        #endregion
    }
}
