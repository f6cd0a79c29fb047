/*
 * Flattens one appointment report row into serializable properties. It holds the procedure
 * description, appointment date, schedule text and office, then identity and contact data for a
 * beneficiary and for an apoderado, plus an audit date and the active state. Each property only
 * reads and writes its backing field. sSexo is an auto-property and behaves the same way. Nothing
 * is computed or validated, so the object reflects exactly what the filling code assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class CitaConsultaInforme
    {
        private string m_sDescripcionTra;
        public string sDescripcionTra
        {
            get { return m_sDescripcionTra; }
            set { m_sDescripcionTra = value; }
        }
        /// <summary>
        /// Non-nullable, so an appointment date that was never assigned reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime m_FechaCita;
        public DateTime FechaCita
        {
            get { return m_FechaCita; }
            set { m_FechaCita = value; }
        }
        private string m_sDesHorario;
        public string sDesHorario
        {
            get { return m_sDesHorario; }
            set { m_sDesHorario = value; }
        }
        private string m_Dependencia;
        public string Dependencia
        {
            get { return m_Dependencia; }
            set { m_Dependencia = value; }
        }
        /// <summary>
        /// Beneficiary document type and number are stored as strings and kept exactly as assigned,
        /// with no format check.
        /// </summary>
        private string m_sIdDocBeneficiario;
        public string sIdDocBeneficiario
        {
            get { return m_sIdDocBeneficiario; }
            set { m_sIdDocBeneficiario = value; }
        }
        private string m_sNumDocBeneficiario;
        public string sNumDocBeneficiario
        {
            get { return m_sNumDocBeneficiario; }
            set { m_sNumDocBeneficiario = value; }
        }
        private string m_sPriApeBeneficiario;
        public string sPriApeBeneficiario
        {
            get { return m_sPriApeBeneficiario; }
            set { m_sPriApeBeneficiario = value; }
        }
        private string m_sSegApeBeneficiario;
        public string sSegApeBeneficiario
        {
            get { return m_sSegApeBeneficiario; }
            set { m_sSegApeBeneficiario = value; }
        }
        private string m_sNomBeneficiario;
        public string sNomBeneficiario
        {
            get { return m_sNomBeneficiario; }
            set { m_sNomBeneficiario = value; }
        }

        private string m_sPaisNacBeneficiario;
        public string sPaisNacBeneficiario
        {
            get { return m_sPaisNacBeneficiario; }
            set { m_sPaisNacBeneficiario = value; }
        }

        /// <summary>
        /// Auto-property without an explicit field; it defaults to null like the other strings.
        /// </summary>
        public string sSexo { get; set; }

        /// <summary>
        /// The apoderado fields mirror the beneficiary ones but are separate, so a row with only a
        /// beneficiary leaves all of them null.
        /// </summary>
        private string m_sPaisNacApoderado;
        public string sPaisNacApoderado
        {
            get { return m_sPaisNacApoderado; }
            set { m_sPaisNacApoderado = value; }
        }

        private string m_sIdDocApoderado;
        public string sIdDocApoderado
        {
            get { return m_sIdDocApoderado; }
            set { m_sIdDocApoderado = value; }
        }
        private string m_sNumDocApoderado;
        public string sNumDocApoderado
        {
            get { return m_sNumDocApoderado; }
            set { m_sNumDocApoderado = value; }
        }
        private string m_sNomApoderado;
        public string sNomApoderado
        {
            get { return m_sNomApoderado; }
            set { m_sNomApoderado = value; }
        }
        private string m_sPriApeApoderado;
        public string sPriApeApoderado
        {
            get { return m_sPriApeApoderado; }
            set { m_sPriApeApoderado = value; }
        }
        private string m_sSegApeApoderado;
        public string sSegApeApoderado
        {
            get { return m_sSegApeApoderado; }
            set { m_sSegApeApoderado = value; }
        }
        /// <summary>
        /// Contact data is free text; no format check is made on the mail or phone value.
        /// </summary>
        private string m_sCorreo;
        public string sCorreo
        {
            get { return m_sCorreo; }
            set { m_sCorreo = value; }
        }
        private string m_sTelefono;
        public string sTelefono
        {
            get { return m_sTelefono; }
            set { m_sTelefono = value; }
        }
        /// <summary>
        /// Audit timestamp; it reads as DateTime.MinValue when it was never assigned.
        /// </summary>
        private DateTime m_dFechaAud;
        public DateTime dFechaAud
        {
            get { return m_dFechaAud; }
            set { m_dFechaAud = value; }
        }
        /// <summary>
        /// bActivo and sActivo are stored independently. Setting one does not change the other, so
        /// code that fills or reads both must keep them in step.
        /// </summary>
        private bool m_bActivo;
        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }
        private string m_sActivo;
        public string sActivo
        {
            get { return m_sActivo; }
            set { m_sActivo = value; }
        }

    }   
}
