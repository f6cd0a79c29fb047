/*
 * Holds a family member's descriptive data: names, nationality and residence country ids, identity
 * document type and number, district, address, status and a relationship description. The owner is
 * keyed by the string CodPersona and the relationship by the string sIdParentesco, whereas
 * FamiliarExt uses a Guid and an int for the same roles. Moving data between the two classes
 * therefore needs explicit conversion. Every string starts as null and nIdFamiliar as 0; there is
 * no constructor logic.
 */
using System;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class FamiliarExtAnt
    {
        #region Propiedades
        private int m_nIdFamiliar;
        /// <summary>
        /// String id, unlike the int IdParentesco in FamiliarExt; a numeric comparison between them
        /// needs parsing first.
        /// </summary>
        private string m_sIdParentesco;
        private string m_CodPersona;
        private string m_sApellidosFam;
        private string m_sNombreFam;
        private string m_sIdPaisNacionalidad;
        private string m_sIdPaisResidencia;
        /// <summary>
        /// Document type and number are both free text; nothing here checks that they match each
        /// other.
        /// </summary>
        private string m_sTipoDoc;
        private string m_sNumDoc;
        private string m_sDistrito;
        private string m_sDomicilio;
        /// <summary>
        /// Status kept as text; no allowed values are enforced here.
        /// </summary>
        private string m_sEstado;
        /// <summary>
        /// Description text alongside sIdParentesco; the class does not keep the two in agreement.
        /// </summary>
        private string m_ParentescoDes;
        #endregion

        #region Constructor
        public FamiliarExtAnt()
        {

        }
        #endregion

        #region Property
        public int nIdFamiliar
        {
            get { return m_nIdFamiliar; }
            set { m_nIdFamiliar = value; }
        }
        public string sIdParentesco
        {
            get { return m_sIdParentesco; }
            set { m_sIdParentesco = value; }
        }
        public string CodPersona
        {
            get { return m_CodPersona; }
            set { m_CodPersona = value; }
        }
        public string sApellidosFam
        {
            get { return m_sApellidosFam; }
            set { m_sApellidosFam = value; }
        }
        public string sNombreFam
        {
            get { return m_sNombreFam; }
            set { m_sNombreFam = value; }
        }
        public string sIdPaisNacionalidad
        {
            get { return m_sIdPaisNacionalidad; }
            set { m_sIdPaisNacionalidad = value; }
        }
        public string sIdPaisResidencia
        {
            get { return m_sIdPaisResidencia; }
            set { m_sIdPaisResidencia = value; }
        }
        public string sTipoDoc
        {
            get { return m_sTipoDoc; }
            set { m_sTipoDoc = value; }
        }
        public string sNumDoc
        {
            get { return m_sNumDoc; }
            set { m_sNumDoc = value; }
        }
        public string sDistrito
        {
            get { return m_sDistrito; }
            set { m_sDistrito = value; }
        }
        public string sDomicilio
        {
            get { return m_sDomicilio; }
            set { m_sDomicilio = value; }
        }
        public string sEstado
        {
            get { return m_sEstado; }
            set { m_sEstado = value; }
        }
        public string ParentescoDes
        {
            get { return m_ParentescoDes; }
            set { m_ParentescoDes = value; }
        }
        #endregion
    }
}
