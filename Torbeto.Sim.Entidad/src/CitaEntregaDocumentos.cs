/*
 * Carries one record as a serializable data holder: tramite values, a schedule text, two groups of
 * person fields (one with the Beneficiario suffix, one with Apoderado), contact strings, dFechaAud
 * and two active values. The constructor does nothing, so every field keeps its language default
 * until a caller assigns it. Each property only stores and returns its backing field; no property
 * checks, trims or derives a value from another.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class CitaEntregaDocumentos
    {
        // CONTRUCTOR
        public CitaEntregaDocumentos() {
            
        }
       
        // FIN CONTRUCTOR

        #region GetterSetter CitaEntregaDocumentos

        // Otros que se necesitaron
        string m_sDescripcionTra;
        /// <summary>
        /// This is non-nullable, so an unset FechaCita reads DateTime.MinValue rather than null;
        /// only dFechaTramite below can be null.
        /// </summary>
        DateTime m_FechaCita;
        int m_nIdTipoTramite;
        string m_sNumeroTramite;
        string m_sDesHorario;
        string m_Dependencia;
        /// <summary>
        /// The Beneficiario and Apoderado groups are independent fields, and filling one group
        /// copies nothing into the other.
        /// </summary>
        string m_sIdDocBeneficiario;
        string m_sNumDocBeneficiario;
        string m_sPriApeBeneficiario;
        string m_sSegApeBeneficiario;
        string m_sNomBeneficiario;
        string m_sPaisNacBeneficiario;
        string m_sPaisNacApoderado;
        string m_sIdDocApoderado;
        string m_sNumDocApoderado;
        string m_sNomApoderado;
        string m_sPriApeApoderado;
        string m_sSegApeApoderado;
        string m_sCorreo;
        string m_sTelefono;
        DateTime m_dFechaAud;
        /// <summary>
        /// m_bActivo and m_sActivo are separate fields. Setting bActivo does not update sActivo, or
        /// the reverse, so callers that show the text must set it themselves.
        /// </summary>
        bool m_bActivo;
        string m_sActivo;
        string m_sSexo;
        string m_sNumeroCarne;
        string m_sSiglaTramite;
        /// <summary>
        /// This is nullable, so a missing tramite date is null here, while FechaCita and dFechaAud
        /// cannot express absence.
        /// </summary>
        DateTime? m_dFechaTramite;

        /// <summary>
        /// No validation is done here: null, empty or a string of any length is stored as is. The
        /// same holds for every string property in this class.
        /// </summary>
        public string sDescripcionTra
        {
            set { m_sDescripcionTra = value; }
            get { return m_sDescripcionTra; }
        }

        public DateTime FechaCita
        {
            set { m_FechaCita = value; }
            get { return m_FechaCita; }
        }

        /// <summary>
        /// This int has no range check, and zero is both the default and a storable value.
        /// </summary>
        public int nIdTipoTramite
        {
            set { m_nIdTipoTramite = value; }
            get { return m_nIdTipoTramite; }
        }

        public string sNumeroTramite
        {
            set { m_sNumeroTramite = value; }
            get { return m_sNumeroTramite; }
        }

        public string sDesHorario
        {
            set { m_sDesHorario = value; }
            get { return m_sDesHorario; }
        }

        public string Dependencia
        {
            set { m_Dependencia = value; }
            get { return m_Dependencia; }
        }
        public string sIdDocBeneficiario
        {
            set { m_sIdDocBeneficiario = value; }
            get { return m_sIdDocBeneficiario; }
        }

        public string sNumDocBeneficiario
        {
            set { m_sNumDocBeneficiario = value; }
            get { return m_sNumDocBeneficiario; }
        }

        public string sPriApeBeneficiario
        {
            set { m_sPriApeBeneficiario = value; }
            get { return m_sPriApeBeneficiario; }
        }

        public string sSegApeBeneficiario
        {
            set { m_sSegApeBeneficiario = value; }
            get { return m_sSegApeBeneficiario; }
        }
        public string sNomBeneficiario
        {
            set { m_sNomBeneficiario = value; }
            get { return m_sNomBeneficiario; }
        }

        public string sPaisNacBeneficiario
        {
            set { m_sPaisNacBeneficiario = value; }
            get { return m_sPaisNacBeneficiario; }
        }
        public string sPaisNacApoderado
        {
            set { m_sPaisNacApoderado = value; }
            get { return m_sPaisNacApoderado; }
        }
        public string sIdDocApoderado
        {
            set { m_sIdDocApoderado = value; }
            get { return m_sIdDocApoderado; }
        }
        public string sNumDocApoderado
        {
            set { m_sNumDocApoderado = value; }
            get { return m_sNumDocApoderado; }
        }

        public string sNomApoderado
        {
            set { m_sNomApoderado = value; }
            get { return m_sNomApoderado; }
        }
        public string sPriApeApoderado
        {
            set { m_sPriApeApoderado = value; }
            get { return m_sPriApeApoderado; }
        }
        public string sSegApeApoderado
        {
            set { m_sSegApeApoderado = value; }
            get { return m_sSegApeApoderado; }
        }
        public string sCorreo
        {
            set { m_sCorreo = value; }
            get { return m_sCorreo; }
        }
        public string sTelefono
        {
            set { m_sTelefono = value; }
            get { return m_sTelefono; }
        }
        public DateTime dFechaAud
        {
            set { m_dFechaAud = value; }
            get { return m_dFechaAud; }
        }
        public bool bActivo
        {
            set { m_bActivo = value; }
            get { return m_bActivo; }
        }
        public string sActivo
        {
            set { m_sActivo = value; }
            get { return m_sActivo; }
        }

        /// <summary>
        /// The expression-bodied form behaves the same as the block-bodied properties above: a
        /// direct read and write of the field.
        /// </summary>
        public string sSexo { get => m_sSexo; set => m_sSexo = value; }

        public string sNumeroCarne { get => m_sNumeroCarne; set => m_sNumeroCarne = value; }
        public string sSiglaTramite { get => m_sSiglaTramite; set => m_sSiglaTramite = value; }
        public DateTime? dFechaTramite { get => m_dFechaTramite; set => m_dFechaTramite = value; }
        #endregion
    }
}
