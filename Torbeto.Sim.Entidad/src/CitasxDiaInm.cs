/*
 * Holds one record as a plain serializable bag of values. Every public property reads and writes
 * its own private backing field with no checks, conversion or side effects, so a value comes back
 * exactly as it was set. Nothing in the type ties properties together or needs a call order: a
 * caller fills the object through the setters and reads it back through the getters.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// With [Serializable], formatter-based serialization copies the private m_ fields by name.
    /// Renaming or retyping a backing field therefore changes the serialized shape even if the
    /// public property keeps its name.
    /// </summary>
    [Serializable] 
    public class CitasxDiaInm
    {
        /// <summary>
        /// The constructor assigns nothing, so every field keeps its language default. Ints are 0,
        /// strings are null, DateTime values are DateTime.MinValue and the two bools are false, so
        /// readers must expect null rather than empty strings.
        /// </summary>
        public CitasxDiaInm() { 
        }

        private int m_Item ;
        public int Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }

        /// <summary>
        /// Despite its s prefix this is an int, so it defaults to 0 and can never be null; go by
        /// the declared type, not the prefix.
        /// </summary>
        private int m_sIdCitasInmig;
        public int sIdCitasInmig
        {
            get { return m_sIdCitasInmig; }
            set { m_sIdCitasInmig = value; }
        }

        private string m_sNumDocBeneficiario;
        public string sNumDocBeneficiario
        {
            get { return m_sNumDocBeneficiario; }
            set { m_sNumDocBeneficiario = value; }
        }

        private string m_sPaternoBeneficiario;
        public string sPaternoBeneficiario
        {
            get { return m_sPaternoBeneficiario; }
            set { m_sPaternoBeneficiario = value; }
        }

        private string m_sMaternoBeneficiario;
        public string sMaternoBeneficiario
        {
            get { return m_sMaternoBeneficiario; }
            set { m_sMaternoBeneficiario = value; }
        }

        private string m_sNombreBeneficiario;
        public string sNombreBeneficiario
        {
            get { return m_sNombreBeneficiario; }
            set { m_sNombreBeneficiario = value; }
        }

        private string m_sSexo;
        public string sSexo
        {
            get { return m_sSexo; }
            set { m_sSexo = value; }
        }

        /// <summary>
        /// DateTime is a value type, so a date that was never set reads as DateTime.MinValue, never
        /// null; "not set" can only be detected by comparing against that value.
        /// </summary>
        private DateTime  m_dFechaNacimiento;
        public DateTime  dFechaNacimiento
        {
            get { return m_dFechaNacimiento; }
            set { m_dFechaNacimiento = value; }
        }

        private string m_sNacionalidad;
        public string sNacionalidad
        {
            get { return m_sNacionalidad; }
            set { m_sNacionalidad = value; }
        }

        private string m_sNumTelefono;
        public string sNumTelefono
        {
            get { return m_sNumTelefono; }
            set { m_sNumTelefono = value; }
        }

        private string m_sEmail;
        public string sEmail
        {
            get { return m_sEmail; }
            set { m_sEmail = value; }
        }

        private string m_sPaternoRepresentante;
        public string sPaternoRepresentante
        {
            get { return m_sPaternoRepresentante; }
            set { m_sPaternoRepresentante = value; }
        }

        private string m_sMaternoRepresentante;
        public string sMaternoRepresentante
        {
            get { return m_sMaternoRepresentante; }
            set { m_sMaternoRepresentante = value; }
        }

        private string m_sNombreRepresentante;
        public string sNombreRepresentante
        {
            get { return m_sNombreRepresentante; }
            set { m_sNombreRepresentante = value; }
        }

        private string m_sNumDocRepresentante;
        public string sNumDocRepresentante
        {
            get { return m_sNumDocRepresentante; }
            set { m_sNumDocRepresentante = value; }
        }

        /// <summary>
        /// Plain int with no range check, so zero, negative and duplicate numbers are all stored as
        /// given.
        /// </summary>
        private int m_nNumCita;
        public int nNumCita
        {
            get { return m_nNumCita; }
            set { m_nNumCita = value; }
        }

        private int m_nIdTipoTramite;
        public int nIdTipoTramite
        {
            get { return m_nIdTipoTramite; }
            set { m_nIdTipoTramite = value; }
        }

        private string m_sNombreCalidadM;
        public string sNombreCalidadM
        {
            get { return m_sNombreCalidadM; }
            set { m_sNombreCalidadM = value; }
        }

        /// <summary>
        /// The time is kept as free text here, separately from the DateTime in dFechaHoraCita.
        /// Nothing keeps the two in step, so setting one leaves the other unchanged.
        /// </summary>
        private string m_sHoraCita;
        public string sHoraCita
        {
            get { return m_sHoraCita; }
            set { m_sHoraCita = value; }
        }

        private DateTime  m_dFechaHoraCita;
        public DateTime  dFechaHoraCita
        {
            get { return m_dFechaHoraCita; }
            set { m_dFechaHoraCita = value; }
        }

        private DateTime  m_dFechaHoraAud;
        public DateTime  dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        /// <summary>
        /// Any int is accepted, and an unset value reads as 0.
        /// </summary>
        private int m_nTiempoTram;
        public int nTiempoTram
        {
            get { return m_nTiempoTram; }
            set { m_nTiempoTram = value; }
        }

        /// <summary>
        /// Despite its n prefix this holds a string, so it defaults to null rather than 0, and any
        /// numeric parsing is left to the caller.
        /// </summary>
        private string m_nIdDependencia;
        public string nIdDependencia
        {
            get { return m_nIdDependencia; }
            set { m_nIdDependencia = value; }
        }

        /// <summary>
        /// bActivo and bAnulado are independent flags; the class does not stop both from being
        /// true, or both false, at the same time.
        /// </summary>
        private Boolean m_bActivo;
        public Boolean bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        private Boolean m_bAnulado;
        public Boolean bAnulado
        {
            get { return m_bAnulado; }
            set { m_bAnulado = value; }
        }

        private string m_sTramiteNombres;
        public string sTramiteNombres
        {
            get { return m_sTramiteNombres; }
            set { m_sTramiteNombres = value; }
        }

        /// <summary>
        /// Like the other int properties it starts at 0, so an unset value cannot be told apart
        /// from an explicit 0.
        /// </summary>
        private int m_nConvenio;
        public int nConvenio
        {
            get { return m_nConvenio; }
            set { m_nConvenio = value; }
        }

    }
}
