/*
 * Holds one record's values in private fields, each exposed through a get/set property that reads
 * or writes its field directly with no checks or conversion. Nothing here computes or validates
 * data, so whatever a caller assigns is exactly what a later reader or serializer gets back.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Runtime serializers that honour Serializable, such as BinaryFormatter, write the private m_
    /// fields rather than the properties, so renaming or retyping a field changes the serialized
    /// form and can break reading data written earlier.
    /// </summary>
    [Serializable]
    class CitasVisaHumWebRpt
    {
        /// <summary>
        /// Until set, this int reads as 0 and every String field reads as null, so code that
        /// formats them must handle null.
        /// </summary>
        private int m_nContCitasVisaHumInm;
        private String m_nIdTipoTramite;
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null,
        /// and nothing distinguishes an unset date from one explicitly set to that value.
        /// </summary>
        private DateTime m_dFechaCita;
        private String m_sDescFilaHoraria;
        private String m_sIdPaisDocBeneficiario;
        private String m_sIdDocBeneficiario;
        private String m_sNumDocBeneficiario;
        private String m_sNomBeneficiario;
        private String m_sPriApeBeneficiario;
        private String m_sSegApeBeneficiario;
        private DateTime m_dFecNacBeneficiario;
        /// <summary>
        /// The RepLegal fields mirror m_sIdPaisDocBeneficiario through m_sSegApeBeneficiario, but
        /// each set is stored separately and no link between the two is enforced.
        /// </summary>
        private String m_sIdPaisDocRepLegal;
        private String m_sIdDocRepLegal;
        private String m_sNumDocRepLegal;
        private String m_sNomRepLegal;
        private String m_sPriApeRepLegal;
        private String m_sSegApeRepLegal;
        private String m_sCorreoElectronico;
        private String m_sCodValidacion;
        private String m_sCodCitaWeb;
        private String m_sNumeroCitaWeb;
        private String m_sEstadoCitaWeb;
        private String m_sDescripcionTipoTramite;

        #region LLENARDATOSCITAVISA

            /// <summary>
            /// Leaves every field at its default, so an instance is filled only by assigning
            /// properties one by one after construction.
            /// </summary>
            public CitasVisaHumWebRpt() { }

            /// <summary>
            /// Each property below passes straight through to the m_ field of the same name, so a
            /// value read back is the same value or reference that was last assigned.
            /// </summary>
            public int nContCitasVisaHumInm
            {
                get { return m_nContCitasVisaHumInm; }
                set { m_nContCitasVisaHumInm = value; }
            }
            public String nIdTipoTramite
            {
                get { return m_nIdTipoTramite; }
                set { m_nIdTipoTramite = value; }
            }
            public DateTime dFechaCita
            {
                get { return m_dFechaCita; }
                set { m_dFechaCita = value; }
            }
            public String sDescFilaHoraria
            {
                get { return m_sDescFilaHoraria; }
                set { m_sDescFilaHoraria = value; }
            }
            public String sIdPaisDocBeneficiario
            {
                get { return m_sIdPaisDocBeneficiario; }
                set { m_sIdPaisDocBeneficiario = value; }
            }
            public String sIdDocBeneficiario
            {
                get { return m_sIdDocBeneficiario; }
                set { m_sIdDocBeneficiario = value; }
            }
            public String sNumDocBeneficiario
            {
                get { return m_sNumDocBeneficiario; }
                set { m_sNumDocBeneficiario = value; }
            }
            public String sNomBeneficiario
            {
                get { return m_sNomBeneficiario; }
                set { m_sNomBeneficiario = value; }
            }
            public String sPriApeBeneficiario
            {
                get { return m_sPriApeBeneficiario; }
                set { m_sPriApeBeneficiario = value; }
            }
            public String sSegApeBeneficiario
            {
                get { return m_sSegApeBeneficiario; }
                set { m_sSegApeBeneficiario = value; }
            }
            /// <summary>
            /// As with dFechaCita, no time-zone handling is applied here; the stored Kind is
            /// whatever the assigned DateTime carried.
            /// </summary>
            public DateTime dFecNacBeneficiario
            {
                get { return m_dFecNacBeneficiario; }
                set { m_dFecNacBeneficiario = value; }
            }
            public String sIdPaisDocRepLegal
            {
                get { return m_sIdPaisDocRepLegal; }
                set { m_sIdPaisDocRepLegal = value; }
            }
            public String sIdDocRepLegal
            {
                get { return m_sIdDocRepLegal; }
                set { m_sIdDocRepLegal = value; }
            }
            public String sNumDocRepLegal
            {
                get { return m_sNumDocRepLegal; }
                set { m_sNumDocRepLegal = value; }
            }
            public String sNomRepLegal
            {
                get { return m_sNomRepLegal; }
                set { m_sNomRepLegal = value; }
            }
            public String sPriApeRepLegal
            {
                get { return m_sPriApeRepLegal; }
                set { m_sPriApeRepLegal = value; }
            }
            public String sSegApeRepLegal
            {
                get { return m_sSegApeRepLegal; }
                set { m_sSegApeRepLegal = value; }
            }
            public String sCorreoElectronico
            {
                get { return m_sCorreoElectronico; }
                set { m_sCorreoElectronico = value; }
            }
            public String sCodValidacion
            {
                get { return m_sCodValidacion; }
                set { m_sCodValidacion = value; }
            }
            public String sCodCitaWeb
            {
                get { return m_sCodCitaWeb; }
                set { m_sCodCitaWeb = value; }
            }
            public String sNumeroCitaWeb
            {
                get { return m_sNumeroCitaWeb; }
                set { m_sNumeroCitaWeb = value; }
            }
            public String sEstadoCitaWeb
            {
                get { return m_sEstadoCitaWeb; }
                set { m_sEstadoCitaWeb = value; }
            }
            /// <summary>
            /// Every member follows the same pattern, so adding data means adding both a private m_
            /// field and a matching property.
            /// </summary>
            public String sDescripcionTipoTramite
            {
                get { return m_sDescripcionTipoTramite; }
                set { m_sDescripcionTipoTramite = value; }
            }
        #endregion
    }
}
