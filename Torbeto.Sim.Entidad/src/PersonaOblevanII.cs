/*
 * Holds one person record as a set of independent values: an error code and its text, identity and
 * names, home and birth places as codes plus names, the parents' documents and names, registry
 * dates, restriction data, and signature and photo data with their lengths. Every member is a
 * private field behind a get/set property with no logic, so callers fill it field by field and
 * read it back. Nothing is derived, validated or kept in step between fields. Being
 * [Serializable], its private fields are what binary serialization writes and reads, so renaming
 * them changes the serialized shape.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PersonaOblevanII
    {
        private string m_TramaOblevan;
        /// <summary>
        /// Kept alongside the person data rather than in place of it, so an instance can carry an
        /// error code and identity values at once; the class sets no flag, so readers must check
        /// CodError themselves.
        /// </summary>
        private string m_CodError;
        private string m_DescripcionError;

        /// <summary>
        /// Identity values are plain strings, so leading zeros and any non-digit characters are
        /// kept as given; DigitoVerificacion is stored next to DNI but is never computed or checked
        /// against it.
        /// </summary>
        private string m_DNI;
        private string m_DigitoVerificacion;
        private string m_ApellidoPaterno;
        private string m_ApellidoMaterno;
        private string m_Nombres;
        /// <summary>
        /// Each place has six code levels and six matching name levels in separate fields; setting
        /// a code does not fill or clear its name, so a reader may find one without the other.
        /// </summary>
        private string m_CodUbigeoContinenteDomicilio;
        private string m_CodUbigeoPaisDomicilio;
        private string m_CodUbigeoDepartamentoDomicilio;
        private string m_CodUbigeoProvinciaDomicilio;
        private string m_CodUbigeoDistritoDomicilio;
        private string m_CodUbigeoLocalidadDomicilio;
        private string m_ContinenteDomicilio;
        private string m_PaisDomicilio;
        private string m_DepartamentoDomicilio;
        private string m_ProvinciaDomicilio;
        private string m_DistritoDomicilio;
        private string m_LocalidadDomicilio;
        /// <summary>
        /// EstadoCivil, GradoInstruccion, Estatura and Sexo are all strings, so Estatura is not a
        /// number here and any unit or format comes from whatever fills it.
        /// </summary>
        private string m_EstadoCivil;
        private string m_GradoInstruccion;
        private string m_Estatura;
        private string m_Sexo;
        /// <summary>
        /// The supporting document is three strings, a type, its description and its number; the
        /// description is not looked up from the type.
        /// </summary>
        private string m_TipoDocumentoSustentatorio;
        private string m_DescripcionTipoDocumentoSustentatorio;
        private string m_NumeroDocumentoSustentatorio;
        /// <summary>
        /// Birth place mirrors the home place layout field for field, with the same lack of linkage
        /// between each code and its name.
        /// </summary>
        private string m_CodUbigeoContinenteNacimiento;
        private string m_CodUbigeoPaisNacimiento;
        private string m_CodUbigeoDepartamentoNacimiento;
        private string m_CodUbigeoProvinciaNacimiento;
        private string m_CodUbigeoDistritoNacimiento;
        private string m_CodUbigeoLocalidadNacimiento;
        private string m_ContinenteNacimiento;
        private string m_PaisNacimiento;
        private string m_DepartamentoNacimiento;
        private string m_ProvinciaNacimiento;
        private string m_DistritoNacimiento;
        private string m_LocalidadNacimiento;
        /// <summary>
        /// A non-nullable DateTime, so an unset birth date reads as DateTime.MinValue rather than
        /// null; code that shows or compares it must treat that value as missing.
        /// </summary>
        private DateTime m_FechaNacimiento;

        /// <summary>
        /// Father and mother each get the same six strings: document type, its description, number,
        /// two surnames and name; nothing here requires either parent to be present.
        /// </summary>
        private string m_TipoDocumentoPadre;
        private string m_DescripcionTipoDocumentoPadre;
        private string m_NumeroDocumentoPadre;
        private string m_ApellidoPaternoPadre;
        private string m_ApellidoMaternoPadre;
        private string m_NombrePadre;
        private string m_TipoDocumentoMadre;
        private string m_DescripcionTipoDocumentoMadre;
        private string m_NumeroDocumentoMadre;
        private string m_ApellidoPaternoMadre;
        private string m_ApellidoMaternoMadre;
        private string m_NombreMadre;
        /// <summary>
        /// Like FechaNacimiento, both are non-nullable and read as DateTime.MinValue until
        /// assigned.
        /// </summary>
        private DateTime m_FechaInscripcion;
        private DateTime m_FechaExpedicion;

        private string m_ConstanciaVotacion;
        /// <summary>
        /// Unlike the three dates above, the expiry is held as a string, so it is never parsed here
        /// and may hold any text the caller sets.
        /// </summary>
        private string m_FechaCaducidad;


        /// <summary>
        /// A restriction code and its text, stored separately with no check that they agree.
        /// </summary>
        private string m_CodRestriccion;
        private string m_Restriccion;
        /// <summary>
        /// A single free-text address, separate from the coded home place fields above.
        /// </summary>
        private string m_Direccion;

        private string m_TipoFichaRegistral;
        /// <summary>
        /// Each image is a string paired with an int length; the class computes neither from the
        /// other, so the caller must keep LongitudFirma and LongitudFoto consistent with
        /// ImagenFirma and ImagenFoto.
        /// </summary>
        private int m_LongitudFirma;
        private string m_ImagenFirma;
        private int m_LongitudFoto;
        private string m_ImagenFoto;
        /// <summary>
        /// An int count that starts at 0 and changes only when a caller sets it.
        /// </summary>
        private int m_NTotalCoincidencias;
        private string m_TramaTotalNombres;

        /// <summary>
        /// Leaves every string null, every int 0 and every DateTime at DateTime.MinValue, letting
        /// callers create an empty instance and fill it through the properties.
        /// </summary>
        public PersonaOblevanII()
        {
        }

        /// <summary>
        /// Returns whatever was last set, or null if never set; there is no fixed list of codes
        /// here.
        /// </summary>
        public string CodError
        {
            get { return m_CodError; }
            set { m_CodError = value; }
        }

        public string DescripcionError
        {
            get { return m_DescripcionError; }
            set { m_DescripcionError = value; }
        }

        /// <summary>
        /// Stored and returned as is, with no trimming, padding or length check.
        /// </summary>
        public string DNI
        {
            get { return m_DNI; }
            set { m_DNI = value; }
        }

        public string DigitoVerificacion
        {
            get { return m_DigitoVerificacion; }
            set { m_DigitoVerificacion = value; }
        }

        public string ApellidoPaterno
        {
            get { return m_ApellidoPaterno; }
            set { m_ApellidoPaterno = value; }
        }

        public string ApellidoMaterno
        {
            get { return m_ApellidoMaterno; }
            set { m_ApellidoMaterno = value; }
        }

        public string Nombres
        {
            get { return m_Nombres; }
            set { m_Nombres = value; }
        }

        /// <summary>
        /// Each Cod property and its plain-name counterpart, for example PaisDomicilio, are set
        /// independently.
        /// </summary>
        public string CodUbigeoContinenteDomicilio
        {
            get { return m_CodUbigeoContinenteDomicilio; }
            set { m_CodUbigeoContinenteDomicilio = value; }
        }

        public string CodUbigeoPaisDomicilio
        {
            get { return m_CodUbigeoPaisDomicilio; }
            set { m_CodUbigeoPaisDomicilio = value; }
        }

        public string CodUbigeoDepartamentoDomicilio
        {
            get { return m_CodUbigeoDepartamentoDomicilio; }
            set { m_CodUbigeoDepartamentoDomicilio = value; }
        }

        public string CodUbigeoProvinciaDomicilio
        {
            get { return m_CodUbigeoProvinciaDomicilio; }
            set { m_CodUbigeoProvinciaDomicilio = value; }
        }

        public string CodUbigeoDistritoDomicilio
        {
            get { return m_CodUbigeoDistritoDomicilio; }
            set { m_CodUbigeoDistritoDomicilio = value; }
        }

        public string CodUbigeoLocalidadDomicilio
        {
            get { return m_CodUbigeoLocalidadDomicilio; }
            set { m_CodUbigeoLocalidadDomicilio = value; }
        }

        public string ContinenteDomicilio
        {
            get { return m_ContinenteDomicilio; }
            set { m_ContinenteDomicilio = value; }
        }

        public string PaisDomicilio
        {
            get { return m_PaisDomicilio; }
            set { m_PaisDomicilio = value; }
        }

        public string DepartamentoDomicilio
        {
            get { return m_DepartamentoDomicilio; }
            set { m_DepartamentoDomicilio = value; }
        }

        public string ProvinciaDomicilio
        {
            get { return m_ProvinciaDomicilio; }
            set { m_ProvinciaDomicilio = value; }
        }

        public string DistritoDomicilio
        {
            get { return m_DistritoDomicilio; }
            set { m_DistritoDomicilio = value; }
        }

        public string LocalidadDomicilio
        {
            get { return m_LocalidadDomicilio; }
            set { m_LocalidadDomicilio = value; }
        }

        public string EstadoCivil
        {
            get { return m_EstadoCivil; }
            set { m_EstadoCivil = value; }
        }

        public string GradoInstruccion
        {
            get { return m_GradoInstruccion; }
            set { m_GradoInstruccion = value; }
        }

        public string Estatura
        {
            get { return m_Estatura; }
            set { m_Estatura = value; }
        }

        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }

        public string TipoDocumentoSustentatorio
        {
            get { return m_TipoDocumentoSustentatorio; }
            set { m_TipoDocumentoSustentatorio = value; }
        }

        public string DescripcionTipoDocumentoSustentatorio
        {
            get { return m_DescripcionTipoDocumentoSustentatorio; }
            set { m_DescripcionTipoDocumentoSustentatorio = value; }
        }

        public string NumeroDocumentoSustentatorio
        {
            get { return m_NumeroDocumentoSustentatorio; }
            set { m_NumeroDocumentoSustentatorio = value; }
        }

        public string CodUbigeoContinenteNacimiento
        {
            get { return m_CodUbigeoContinenteNacimiento; }
            set { m_CodUbigeoContinenteNacimiento = value; }
        }

        public string CodUbigeoPaisNacimiento
        {
            get { return m_CodUbigeoPaisNacimiento; }
            set { m_CodUbigeoPaisNacimiento = value; }
        }

        public string CodUbigeoDepartamentoNacimiento
        {
            get { return m_CodUbigeoDepartamentoNacimiento; }
            set { m_CodUbigeoDepartamentoNacimiento = value; }
        }

        public string CodUbigeoProvinciaNacimiento
        {
            get { return m_CodUbigeoProvinciaNacimiento; }
            set { m_CodUbigeoProvinciaNacimiento = value; }
        }

        public string CodUbigeoDistritoNacimiento
        {
            get { return m_CodUbigeoDistritoNacimiento; }
            set { m_CodUbigeoDistritoNacimiento = value; }
        }

        public string CodUbigeoLocalidadNacimiento
        {
            get { return m_CodUbigeoLocalidadNacimiento; }
            set { m_CodUbigeoLocalidadNacimiento = value; }
        }

        public string ContinenteNacimiento
        {
            get { return m_ContinenteNacimiento; }
            set { m_ContinenteNacimiento = value; }
        }

        public string PaisNacimiento
        {
            get { return m_PaisNacimiento; }
            set { m_PaisNacimiento = value; }
        }

        public string DepartamentoNacimiento
        {
            get { return m_DepartamentoNacimiento; }
            set { m_DepartamentoNacimiento = value; }
        }

        public string ProvinciaNacimiento
        {
            get { return m_ProvinciaNacimiento; }
            set { m_ProvinciaNacimiento = value; }
        }

        public string DistritoNacimiento
        {
            get { return m_DistritoNacimiento; }
            set { m_DistritoNacimiento = value; }
        }

        public string LocalidadNacimiento
        {
            get { return m_LocalidadNacimiento; }
            set { m_LocalidadNacimiento = value; }
        }

        /// <summary>
        /// The setter takes the DateTime as given, Kind included, so any time zone handling is left
        /// to the caller.
        /// </summary>
        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        /// <summary>
        /// Parent properties may be left null one by one, so a record with a father but no mother
        /// can be represented.
        /// </summary>
        public string TipoDocumentoPadre
        {
            get { return m_TipoDocumentoPadre; }
            set { m_TipoDocumentoPadre = value; }
        }

        public string DescripcionTipoDocumentoPadre
        {
            get { return m_DescripcionTipoDocumentoPadre; }
            set { m_DescripcionTipoDocumentoPadre = value; }
        }

        public string NumeroDocumentoPadre
        {
            get { return m_NumeroDocumentoPadre; }
            set { m_NumeroDocumentoPadre = value; }
        }

        public string ApellidoPaternoPadre
        {
            get { return m_ApellidoPaternoPadre; }
            set { m_ApellidoPaternoPadre = value; }
        }

        public string ApellidoMaternoPadre
        {
            get { return m_ApellidoMaternoPadre; }
            set { m_ApellidoMaternoPadre = value; }
        }

        public string NombrePadre
        {
            get { return m_NombrePadre; }
            set { m_NombrePadre = value; }
        }

        public string TipoDocumentoMadre
        {
            get { return m_TipoDocumentoMadre; }
            set { m_TipoDocumentoMadre = value; }
        }

        public string DescripcionTipoDocumentoMadre
        {
            get { return m_DescripcionTipoDocumentoMadre; }
            set { m_DescripcionTipoDocumentoMadre = value; }
        }

        public string NumeroDocumentoMadre
        {
            get { return m_NumeroDocumentoMadre; }
            set { m_NumeroDocumentoMadre = value; }
        }

        public string ApellidoPaternoMadre
        {
            get { return m_ApellidoPaternoMadre; }
            set { m_ApellidoPaternoMadre = value; }
        }

        public string ApellidoMaternoMadre
        {
            get { return m_ApellidoMaternoMadre; }
            set { m_ApellidoMaternoMadre = value; }
        }

        public string NombreMadre
        {
            get { return m_NombreMadre; }
            set { m_NombreMadre = value; }
        }

        public DateTime FechaInscripcion
        {
            get { return m_FechaInscripcion; }
            set { m_FechaInscripcion = value; }
        }

        public DateTime FechaExpedicion
        {
            get { return m_FechaExpedicion; }
            set { m_FechaExpedicion = value; }
        }

        public string ConstanciaVotacion
        {
            get { return m_ConstanciaVotacion; }
            set { m_ConstanciaVotacion = value; }
        }

        /// <summary>
        /// Returns the raw expiry text; parse it where it is used if a date is needed, since this
        /// property never converts it.
        /// </summary>
        public string FechaCaducidad
        {
            get { return m_FechaCaducidad; }
            set { m_FechaCaducidad = value; }
        }

        public string CodRestriccion
        {
            get { return m_CodRestriccion; }
            set { m_CodRestriccion = value; }
        }

        public string Restriccion
        {
            get { return m_Restriccion; }
            set { m_Restriccion = value; }
        }

        public string Direccion
        {
            get { return m_Direccion; }
            set { m_Direccion = value; }
        }

        public string TipoFichaRegistral
        {
            get { return m_TipoFichaRegistral; }
            set { m_TipoFichaRegistral = value; }
        }

        /// <summary>
        /// Setting a length here leaves ImagenFirma untouched, and the reverse also holds.
        /// </summary>
        public int LongitudFirma
        {
            get { return m_LongitudFirma; }
            set { m_LongitudFirma = value; }
        }

        public string ImagenFirma
        {
            get { return m_ImagenFirma; }
            set { m_ImagenFirma = value; }
        }

        /// <summary>
        /// Same pairing as LongitudFirma: a negative or mismatched value is accepted without error.
        /// </summary>
        public int LongitudFoto
        {
            get { return m_LongitudFoto; }
            set { m_LongitudFoto = value; }
        }

        public string ImagenFoto
        {
            get { return m_ImagenFoto; }
            set { m_ImagenFoto = value; }
        }

        /// <summary>
        /// Accepts any int, negatives included, because the setter does no range check.
        /// </summary>
        public int NTotalCoincidencias
        {
            get { return m_NTotalCoincidencias; }
            set { m_NTotalCoincidencias = value; }
        }
    }
}
