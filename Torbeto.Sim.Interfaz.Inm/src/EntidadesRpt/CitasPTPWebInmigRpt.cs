/*
 * Holds one appointment record as plain data for reporting. Each property reads or writes its own
 * backing field with no validation, conversion or side effects, so values come out exactly as they
 * were set. Nothing links the fields to each other. A caller fills the object through the
 * parameterless constructor and the setters in any order, and unset members keep their defaults.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Marks the type for runtime serialization, which works on the private m_ fields rather than
    /// on the properties. Renaming or retyping a field therefore changes the serialized form that
    /// any stored or transmitted copy depends on.
    /// </summary>
    [Serializable]
    class CitasPTPWebInmigRpt
    {
        /// <summary>
        /// Int32 counter value; it reads 0 until it is set.
        /// </summary>
        private Int32 m_nContCitasPTPInm;
        /// <summary>
        /// Stored as a String, not a number, so it is null until set and the setter accepts any
        /// text.
        /// </summary>
        private String m_nIdTipoTramite;
        /// <summary>
        /// A DateTime is a value type, so an unset appointment date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime m_dFechaCita;
        private String m_sDescFilaHoraria;
        /// <summary>
        /// First field of the Beneficiario group. The RepLegal group starting at
        /// m_sIdPaisDocRepLegal mirrors it with the same string fields but has no date field.
        /// </summary>
        private String m_sIdPaisDocBeneficiario;
        private String m_sIdDocBeneficiario;
        private String m_sNumDocBeneficiario;
        private String m_sNomBeneficiario;
        private String m_sPriApeBeneficiario;
        private String m_sSegApeBeneficiario;
        /// <summary>
        /// The only DateTime in the Beneficiario group. Like m_dFechaCita, it defaults to
        /// DateTime.MinValue.
        /// </summary>
        private DateTime m_dFecNacBeneficiario;
        private String m_sIdPaisDocRepLegal;
        private String m_sIdDocRepLegal;
        private String m_sNumDocRepLegal;
        private String m_sNomRepLegal;
        private String m_sPriApeRepLegal;
        private String m_sSegApeRepLegal;
        /// <summary>
        /// The contact field and the code fields below are plain strings with no format check, and
        /// each is null until set.
        /// </summary>
        private String m_sCorreoElectronico;
        private String m_sCodValidacion;
        private String m_sCodCitaWeb;
        private String m_sNumeroCitaWeb;
        private String m_sEstadoCitaWeb;

        /* Datos de tipo tramite para el template */
        private String m_sDescripcionTipoTramite;

        /// <summary>
        /// Leaves every field at its default: null for the String fields, 0 for the counter and
        /// DateTime.MinValue for both dates.
        /// </summary>
        public CitasPTPWebInmigRpt()
        {
        }
        
        public Int32 nContCitasPTPInm
        {
            get { return m_nContCitasPTPInm; }
            set { m_nContCitasPTPInm = value; }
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
        /// Set independently of nIdTipoTramite; neither setter derives one value from the other, so
        /// the two can disagree when only one of them is filled.
        /// </summary>
        public String sDescripcionTipoTramite
        { 
            get { return m_sDescripcionTipoTramite; }
            set { m_sDescripcionTipoTramite = value; }
        }
    }
}
