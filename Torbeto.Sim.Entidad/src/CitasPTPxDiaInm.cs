/*
 * Holds one appointment record for a beneficiary and, optionally, a legal representative, as plain
 * read/write properties over private fields plus one computed full name. Nothing here validates or
 * links the values: callers fill the properties and read them back. The [Serializable] mark lets
 * the runtime serialize the private fields as one object graph. The public read/write properties
 * and the parameterless constructor also suit XmlSerializer, which skips the get-only
 * sNombreCompleto.
 */
using System;
using System.Xml.Serialization;


namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class CitasPTPxDiaInm
    {
        /// <summary>
        /// The procedure type, description and e-mail sit in their own region apart from the rest.
        /// Every property below passes straight through to its field, with no checks, trimming or
        /// defaults.
        /// </summary>
        private int m_nIdTipoTramite;
        private string m_sDescripcionTramite;
        private string m_sCorreoElectronico;

        


        #region
        public int nIdTipoTramite
        {
            get { return m_nIdTipoTramite; }
            set { m_nIdTipoTramite = value; }
        }

        public string sDescripcionTramite
        {
            get { return m_sDescripcionTramite; }
            set { m_sDescripcionTramite = value; }
        }

        public string sCorreoElectronico
        {
            get { return m_sCorreoElectronico; }
            set { m_sCorreoElectronico = value; }
        }

        #endregion


        /// <summary>
        /// The appointment date, beneficiary birth date and registration date are non-nullable
        /// DateTime fields, so reading one that was never set gives DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime m_dFechaCita;
        private string m_sDescFilaHoraria;
        private string m_sIdPaisDocBeneficiario;
        private string m_sIdDocBeneficiario;
        private string m_sNumDocBeneficiario;
        private string m_sNomBeneficiario;
        private string m_sPriApeBeneficiario;
        private string m_sSegApeBeneficiario;
        private DateTime m_dFecNacBeneficiario;
        private string m_sIdPaisDocRepLegal;
        private string m_sIdDocRepLegal;
        private string m_sNumDocRepLegal;
        private string m_sNomRepLegal;
        private string m_sPriApeRepLegal;
        private string m_sSegApeRepLegal;
        /// <summary>
        /// Nullable, unlike the beneficiary's birth date, so this one can be left as null.
        /// </summary>
        private DateTime? m_dFecNacRepLegal;
        private bool m_bActivo;
        private bool m_bReprograma;
        private DateTime m_dFechaRegistro;
        private string m_sCodValidacion;

        private string m_sCodCitaWeb;
        private string m_sNumeroCitaWeb;

        private string m_sNombreDep;



        private string m_sIdUbigeoBeneficiario;
        private string m_sDireccionBeneficiario;
        /// <summary>
        /// scboPaisDoc is a separate string from sIdPaisDocBeneficiario; no code here copies one
        /// into the other.
        /// </summary>
        private string m_scboPaisDoc;
        private string m_sIdPaisResidencia;
        private string m_sIdProfesion;
        private string m_sEstadoCivil;
        private string m_sReligion;
        /// <summary>
        /// Stored as a string despite its prefix, so any characters the caller supplies, such as
        /// leading zeros, are kept as given.
        /// </summary>
        private string m_nTelefono;
        private string m_sCabello;
        private string m_sOjos;
        /// <summary>
        /// Nullable decimal, so an unset height stays null and is distinct from zero.
        /// </summary>
        private decimal? m_nEstatura;










        #region Public Properties

        public DateTime dFechaCita
        {
            get { return m_dFechaCita; }
            set { m_dFechaCita = value; }
        }

        public string sDescFilaHoraria
        {
            get { return m_sDescFilaHoraria; }
            set { m_sDescFilaHoraria = value; }
        }

        public string sIdPaisDocBeneficiario
        {
            get { return m_sIdPaisDocBeneficiario; }
            set { m_sIdPaisDocBeneficiario = value; }
        }

        public string sIdDocBeneficiario
        {
            get { return m_sIdDocBeneficiario; }
            set { m_sIdDocBeneficiario = value; }
        }

        public string sNumDocBeneficiario
        {
            get { return m_sNumDocBeneficiario; }
            set { m_sNumDocBeneficiario = value; }
        }

        public string sNomBeneficiario
        {
            get { return m_sNomBeneficiario; }
            set { m_sNomBeneficiario = value; }
        }

        public string sPriApeBeneficiario
        {
            get { return m_sPriApeBeneficiario; }
            set { m_sPriApeBeneficiario = value; }
        }

        public string sSegApeBeneficiario
        {
            get { return m_sSegApeBeneficiario; }
            set { m_sSegApeBeneficiario = value; }
        }

        public DateTime dFecNacBeneficiario
        {
            get { return m_dFecNacBeneficiario; }
            set { m_dFecNacBeneficiario = value; }
        }

        public string sIdPaisDocRepLegal
        {
            get { return m_sIdPaisDocRepLegal; }
            set { m_sIdPaisDocRepLegal = value; }
        }

        public string sIdDocRepLegal
        {
            get { return m_sIdDocRepLegal; }
            set { m_sIdDocRepLegal = value; }
        }

        public string sNumDocRepLegal
        {
            get { return m_sNumDocRepLegal; }
            set { m_sNumDocRepLegal = value; }
        }

        public string sNomRepLegal
        {
            get { return m_sNomRepLegal; }
            set { m_sNomRepLegal = value; }
        }

        public string sPriApeRepLegal
        {
            get { return m_sPriApeRepLegal; }
            set { m_sPriApeRepLegal = value; }
        }

        public string sSegApeRepLegal
        {
            get { return m_sSegApeRepLegal; }
            set { m_sSegApeRepLegal = value; }
        }

        public DateTime? dFecNacRepLegal
        {
            get { return m_dFecNacRepLegal; }
            set { m_dFecNacRepLegal = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        public DateTime dFechaRegistro
        {
            get { return m_dFechaRegistro; }
            set { m_dFechaRegistro = value; }
        }

        public string sCodValidacion
        {
            get { return m_sCodValidacion; }
            set { m_sCodValidacion = value; }
        }

        public string sCodCitaWeb
        {
            get { return m_sCodCitaWeb; }
            set { m_sCodCitaWeb = value; }
        }

        public string sNumeroCitaWeb
        {
            get { return m_sNumeroCitaWeb; }
            set { m_sNumeroCitaWeb = value; }
        }

        public string sNombreDep
        {
            get { return m_sNombreDep; }
            set { m_sNombreDep = value; }
        }


        public string sIdUbigeoBeneficiario
        {
            get { return m_sIdUbigeoBeneficiario; }
            set { m_sIdUbigeoBeneficiario = value; }
        }

        public string sDireccionBeneficiario
        {
            get { return m_sDireccionBeneficiario; }
            set { m_sDireccionBeneficiario = value; }
        }

        public string scboPaisDoc
        {
            get { return m_scboPaisDoc; }
            set { m_scboPaisDoc = value; }
        }

        public string sIdPaisResidencia
        {
            get { return m_sIdPaisResidencia; }
            set { m_sIdPaisResidencia = value; }
        }

        public string sIdProfesion
        {
            get { return m_sIdProfesion; }
            set { m_sIdProfesion = value; }
        }

        public string sEstadoCivil
        {
            get { return m_sEstadoCivil; }
            set { m_sEstadoCivil = value; }
        }

        public string sReligion
        {
            get { return m_sReligion; }
            set { m_sReligion = value; }
        }

        public string nTelefono
        {
            get { return m_nTelefono; }
            set { m_nTelefono = value; }
        }

        public string sCabello
        {
            get { return m_sCabello; }
            set { m_sCabello = value; }
        }

        public string sOjos
        {
            get { return m_sOjos; }
            set { m_sOjos = value; }
        }

        public decimal? nEstatura
        {
            get { return m_nEstatura; }
            set { m_nEstatura = value; }
        }









        #endregion


        #region Public Methods

        /// <summary>
        /// Sets bReprograma to false explicitly. Every other field keeps its default: null for
        /// strings and nullables, DateTime.MinValue for dates and false for bActivo.
        /// </summary>
        public CitasPTPxDiaInm() 
        {
            bReprograma = false;
        }

        /// <summary>
        /// Read-only and rebuilt on every get as first surname, second surname, then given name,
        /// joined by single spaces. C# concatenation treats null as empty, so with X, null and Z
        /// the result is "X  Z" with two spaces. With all three null it is just two spaces.
        /// XmlSerializer does not write this property because it has no setter.
        /// </summary>
        public string sNombreCompleto 
        {
            get { return m_sPriApeBeneficiario + " " + m_sSegApeBeneficiario + " " + m_sNomBeneficiario; }
        }

        /// <summary>
        /// The backing field for this reprogramming flag is set only here and in the constructor.
        /// </summary>
        public bool bReprograma
        {
            get { return m_bReprograma; }
            set { m_bReprograma = value; }
        }
        #endregion



    }
}
