/*
 * Carries one appointment record between layers: the slot and web code, the beneficiary's identity
 * and birth date, an optional legal representative, status flags, audit data and stay-overrun
 * details. Every property passes straight through to its backing field except sNombreCompleto,
 * which builds a display name from the beneficiary's surnames and given name. Nullable types mark
 * values that may be absent, while non-nullable DateTime, bool and int fields fall back to their
 * defaults when never set. Because the class is [Serializable], binary serialization copies its
 * fields, private ones included, and the computed name is not stored.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad de Cita Visa Humanitaria
    /// </summary>
    [Serializable()]
    public class CitaVisaHumanitaria
    {
        #region					:: SETER & GETER ::

        /// <summary>
        /// The letter after m_ follows the field's type: s for string, d for date, n for number, b
        /// for flag and u for Guid. Binary serialization records these field names, so renaming one
        /// breaks reading instances serialized before the change.
        /// </summary>
        private string m_sTipo;
        private DateTime m_dFechaCita;
        private string m_sDescFilaHoraria;
        private int m_nIdCitaVerifica;
        private int m_nIdCitaDiaFilaConfig;
        private string m_sCodCitaWeb;
        private string m_sIdPaisDocBeneficiario;
        private string m_sIdDocBeneficiario;
        private string m_sNumDocBeneficiario;
        private string m_sNomBeneficiario;
        private string m_sPriApeBeneficiario;
        private string m_sSegApeBeneficiario;
        private DateTime m_dFecNacBeneficiario;
        private bool m_bRepLegal;
        private string m_sIdPaisDocRepLegal;
        private string m_sIdDocRepLegal;
        private string m_sNumDocRepLegal;
        private string m_sNomRepLegal;
        private string m_sPriApeRepLegal;
        private string m_sSegApeRepLegal;
        private DateTime? m_dFecNacRepLegal;
        private bool m_bActivo;
        private bool m_bAnulado;
        private DateTime? m_dFechaAnulacion;
        private DateTime? m_dFechaRegistro;
        private int m_nIdSesion;
        private string m_sTipoCita;
        private bool m_bReprograma;
        private bool m_bExonera;
        private string m_sNumeroCitaWeb;
        private string m_sSexoRepLegal;
        private string m_sNacionalidadRepLegal;
        private string m_sPaisNacimientoRepLegal;
        private string m_sPaisResidenciaRepLegal;
        private string m_sTipoFiliacionRepLegal;
        private Guid? m_uIdPersona;
        private DateTime? m_dFechaIngreso;
        private DateTime? m_dFechaVisaHum;
        private bool? m_bExcesoPermanencia;
        private int? m_nDiasExceso;
        private string m_sSexo;
        private string m_sIdDependencia;
        private bool m_bCerrado;
        private DateTime? m_dFechaHoraCita1;
        private DateTime? m_dFechaHoraCita2;
        private int m_nIdTipoTramite;
        private string m_sEstado;


        /// <summary>
        /// Leaves every field at its default. Strings are null, flags false, counters 0 and
        /// nullable values null, while dFechaCita and dFecNacBeneficiario are DateTime.MinValue.
        /// </summary>
        public CitaVisaHumanitaria() { }

        public string sTipo
        {
            get { return this.m_sTipo; }
            set { this.m_sTipo = value; }
        }

        /// <summary>
        /// dFechaCita is non-nullable, so an instance that never had it assigned reports
        /// DateTime.MinValue. dFechaHoraCita1 and dFechaHoraCita2 are separate nullable values and
        /// are not derived from it.
        /// </summary>
        public DateTime dFechaCita
        {
            get { return this.m_dFechaCita; }
            set { this.m_dFechaCita = value; }
        }

        public string sDescFilaHoraria
        {
            get { return this.m_sDescFilaHoraria; }
            set { this.m_sDescFilaHoraria = value; }
        }

        public int nIdCitaVerifica
        {
            get { return this.m_nIdCitaVerifica; }
            set { this.m_nIdCitaVerifica = value; }
        }
                
        public int nIdCitaDiaFilaConfig
        {
            get { return this.m_nIdCitaDiaFilaConfig; }
            set { this.m_nIdCitaDiaFilaConfig = value; }
        }
                
        public string sCodCitaWeb
        {
            get { return this.m_sCodCitaWeb; }
            set { this.m_sCodCitaWeb = value; }
        }
                
        public string sIdPaisDocBeneficiario
        {
            get { return this.m_sIdPaisDocBeneficiario; }
            set { this.m_sIdPaisDocBeneficiario = value; }
        }
                
        public string sIdDocBeneficiario
        {
            get { return this.m_sIdDocBeneficiario; }
            set { this.m_sIdDocBeneficiario = value; }
        }
                
        public string sNumDocBeneficiario
        {
            get { return this.m_sNumDocBeneficiario; }
            set { this.m_sNumDocBeneficiario = value; }
        }
                
        public string sNomBeneficiario
        {
            get { return this.m_sNomBeneficiario; }
            set { this.m_sNomBeneficiario = value; }
        }
                
        public string sPriApeBeneficiario
        {
            get { return this.m_sPriApeBeneficiario; }
            set { this.m_sPriApeBeneficiario = value; }
        }
                
        public string sSegApeBeneficiario
        {
            get { return this.m_sSegApeBeneficiario; }
            set { this.m_sSegApeBeneficiario = value; }
        }
                
        /// <summary>
        /// Unlike dFecNacRepLegal, the beneficiary's birth date is non-nullable, so a missing value
        /// shows up as DateTime.MinValue instead of null.
        /// </summary>
        public DateTime dFecNacBeneficiario
        {
            get { return this.m_dFecNacBeneficiario; }
            set { this.m_dFecNacBeneficiario = value; }
        }
                
        /// <summary>
        /// bRepLegal is independent of the representative fields that follow. Nothing here clears
        /// or requires them when it is false, so consumers must check the flag before trusting
        /// those values.
        /// </summary>
        public bool bRepLegal
        {
            get { return this.m_bRepLegal; }
            set { this.m_bRepLegal = value; }
        }
                
        public string sIdPaisDocRepLegal
        {
            get { return this.m_sIdPaisDocRepLegal; }
            set { this.m_sIdPaisDocRepLegal = value; }
        }
                
        public string sIdDocRepLegal
        {
            get { return this.m_sIdDocRepLegal; }
            set { this.m_sIdDocRepLegal = value; }
        }
                
        public string sNumDocRepLegal
        {
            get { return this.m_sNumDocRepLegal; }
            set { this.m_sNumDocRepLegal = value; }
        }
                
        public string sNomRepLegal
        {
            get { return this.m_sNomRepLegal; }
            set { this.m_sNomRepLegal = value; }
        }
                
        public string sPriApeRepLegal
        {
            get { return this.m_sPriApeRepLegal; }
            set { this.m_sPriApeRepLegal = value; }
        }
                
        public string sSegApeRepLegal
        {
            get { return this.m_sSegApeRepLegal; }
            set { this.m_sSegApeRepLegal = value; }
        }
                
        public DateTime? dFecNacRepLegal
        {
            get { return this.m_dFecNacRepLegal; }
            set { this.m_dFecNacRepLegal = value; }
        }
                
        public bool bActivo
        {
            get { return this.m_bActivo; }
            set { this.m_bActivo = value; }
        }
                
        /// <summary>
        /// bActivo and bAnulado are separate flags with no rule linking them. dFechaAnulacion is
        /// not set when bAnulado changes, so the caller must keep all three consistent.
        /// </summary>
        public bool bAnulado
        {
            get { return this.m_bAnulado; }
            set { this.m_bAnulado = value; }
        }
                
        public DateTime? dFechaAnulacion
        {
            get { return this.m_dFechaAnulacion; }
            set { this.m_dFechaAnulacion = value; }
        }
                
        public DateTime? dFechaRegistro
        {
            get { return this.m_dFechaRegistro; }
            set { this.m_dFechaRegistro = value; }
        }
                
        /// <summary>
        /// nIdSesion is a plain int, so an unset session reads as 0.
        /// </summary>
        public int nIdSesion
        {
            get { return this.m_nIdSesion; }
            set { this.m_nIdSesion = value; }
        }
                
        public string sTipoCita
        {
            get { return this.m_sTipoCita; }
            set { this.m_sTipoCita = value; }
        }
                
        public bool bReprograma
        {
            get { return this.m_bReprograma; }
            set { this.m_bReprograma = value; }
        }
                
        public bool bExonera
        {
            get { return this.m_bExonera; }
            set { this.m_bExonera = value; }
        }
                
        public string sNumeroCitaWeb
        {
            get { return this.m_sNumeroCitaWeb; }
            set { this.m_sNumeroCitaWeb = value; }
        }
                
        public string sSexoRepLegal
        {
            get { return this.m_sSexoRepLegal; }
            set { this.m_sSexoRepLegal = value; }
        }
                
        public string sNacionalidadRepLegal
        {
            get { return this.m_sNacionalidadRepLegal; }
            set { this.m_sNacionalidadRepLegal = value; }
        }
                
        public string sPaisNacimientoRepLegal
        {
            get { return this.m_sPaisNacimientoRepLegal; }
            set { this.m_sPaisNacimientoRepLegal = value; }
        }
                
        public string sPaisResidenciaRepLegal
        {
            get { return this.m_sPaisResidenciaRepLegal; }
            set { this.m_sPaisResidenciaRepLegal = value; }
        }
                
        public string sTipoFiliacionRepLegal
        {
            get { return this.m_sTipoFiliacionRepLegal; }
            set { this.m_sTipoFiliacionRepLegal = value; }
        }
                
        /// <summary>
        /// uIdPersona is a nullable Guid, so a record can exist before it is tied to a person. Read
        /// it through HasValue instead of assuming a value.
        /// </summary>
        public Guid? uIdPersona
        {
            get { return this.m_uIdPersona; }
            set { this.m_uIdPersona = value; }
        }
                
        public DateTime? dFechaIngreso
        {
            get { return this.m_dFechaIngreso; }
            set { this.m_dFechaIngreso = value; }
        }
                
        public DateTime? dFechaVisaHum
        {
            get { return this.m_dFechaVisaHum; }
            set { this.m_dFechaVisaHum = value; }
        }
                
        /// <summary>
        /// bExcesoPermanencia has three states (true, false, or null for not recorded), and
        /// nDiasExceso is nullable too. Neither is computed from dFechaIngreso or dFechaVisaHum, so
        /// they are only as consistent as the code that fills them.
        /// </summary>
        public bool? bExcesoPermanencia
        {
            get { return this.m_bExcesoPermanencia; }
            set { this.m_bExcesoPermanencia = value; }
        }
                
        public int? nDiasExceso
        {
            get { return this.m_nDiasExceso; }
            set { this.m_nDiasExceso = value; }
        }
                
        public string sSexo
        {
            get { return this.m_sSexo; }
            set { this.m_sSexo = value; }
        }
                
        public string sIdDependencia
        {
            get { return this.m_sIdDependencia; }
            set { this.m_sIdDependencia = value; }
        }
                
        public bool bCerrado
        {
            get { return this.m_bCerrado; }
            set { this.m_bCerrado = value; }
        }
                
        /// <summary>
        /// dFechaHoraCita1 and dFechaHoraCita2 are independent nullable values. Nothing orders them
        /// or ties them to dFechaCita.
        /// </summary>
        public DateTime? dFechaHoraCita1
        {
            get { return this.m_dFechaHoraCita1; }
            set { this.m_dFechaHoraCita1 = value; }
        }
                
        public DateTime? dFechaHoraCita2
        {
            get { return this.m_dFechaHoraCita2; }
            set { this.m_dFechaHoraCita2 = value; }
        }
                
        public int nIdTipoTramite
        {
            get { return this.m_nIdTipoTramite; }
            set { this.m_nIdTipoTramite = value; }
        }
                
        public string sEstado
        {
            get { return this.m_sEstado; }
            set { this.m_sEstado = value; }
        }
                

        /// <summary>
        /// These three backing fields are declared public, so code can read and write
        /// m_sDescripcionTramite, m_sCorreoElectronico and m_sCodValidacion directly or through the
        /// matching properties. Both paths use the same storage.
        /// </summary>
        public string m_sDescripcionTramite;
        public string sDescripcionTramite
        {
            get { return this.m_sDescripcionTramite; }
            set { this.m_sDescripcionTramite = value; }
        }

        public string m_sCorreoElectronico;
        public string sCorreoElectronico
        {
            get { return this.m_sCorreoElectronico; }
            set { this.m_sCorreoElectronico = value; }
        }

        public string m_sCodValidacion;
        public string sCodValidacion
        {
            get { return this.m_sCodValidacion; }
            set { this.m_sCodValidacion = value; }
        }

        /// <summary>
        /// Read-only and rebuilt on every read as first surname, space, second surname, space,
        /// given name. C# string concatenation treats null as empty, so first surname "A", second
        /// surname null and name "C" give "A  C" with two spaces, and all-null parts give just two
        /// spaces. It has no backing field, so it is not part of the serialized state.
        /// </summary>
        public string sNombreCompleto
        {
            get { return this.m_sPriApeBeneficiario + " " + this.m_sSegApeBeneficiario + " " + this.m_sNomBeneficiario ; }
        }

        #endregion
    }
}
