/*
 * Holds the results of a person lookup as three plain serializable data classes: PersonaOblevan
 * for one full record, PersonaOblevanNombres for a name search, and PersonaOblevanCoincidencia for
 * each match inside that search result. The classes have no methods and no behaviour; every
 * property reads and writes its backing field directly, with no validation, trimming, conversion
 * or cross-checking between fields. Data flows in one direction: a caller creates an instance,
 * fills it through the setters and hands it on. A name search result links to its matches only
 * through the public list field. No call order is required beyond creating that list before use.
 */
using System;
using System.Collections.Generic;


namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable so lookup results can cross process or session boundaries; all fields are
    /// strings, ints or DateTimes.
    /// </summary>
    [Serializable]
    public class PersonaOblevan
    {
        #region ATRIBUTOS

        /// <summary>
        /// Among the three unexposed fields this is the only one that is not a string of raw data.
        /// It and the two trama fields keep whatever value they hold for as long as the instance
        /// lives, because no setter reaches them.
        /// </summary>
        private string m_TipoFichaRegistral;
        /// <summary>
        /// m_TramaOblevan, m_TipoFichaRegistral and m_TramaTotalNombres have no property, so they
        /// are reachable only inside this class and through field-level serialization.
        /// </summary>
        private string m_TramaOblevan;
        /// <summary>
        /// CodError and DescripcionError are separate fields. Setting an error here does not clear
        /// or reset any of the person fields, so a record can carry an error code together with
        /// leftover data.
        /// </summary>
        private string m_CodError;
        private string m_DescripcionError;
        /// <summary>
        /// DNI is kept as a string, so any leading zeros or padding the caller supplies survive
        /// unchanged. Nothing checks its length or checks that it contains only digits.
        /// </summary>
        private string m_DNI;
        /// <summary>
        /// CaracterVerificacion is stored beside DNI but is never computed from it or compared with
        /// it, so a mismatched pair is stored as given.
        /// </summary>
        private string m_CaracterVerificacion;
        private string m_TipoDocumento;
        private string m_NumeroLibro;
        private string m_ApellidoPaterno;
        private string m_ApellidoMaterno;
        private string m_Nombres;
        /// <summary>
        /// The domicile is kept as four Ubigeo codes followed by four matching names. Each code and
        /// each name is set separately, so nothing guarantees that a code and its name agree.
        /// </summary>
        private string m_CodUbigeoDepartamentoDomicilio;
        private string m_CodUbigeoProvinciaDomicilio;
        private string m_CodUbigeoDistritoDomicilio;
        private string m_CodUbigeoLocalidadDomicilio;
        private string m_DepartamentoDomicilio;
        private string m_ProvinciaDomicilio;
        private string m_DistritoDomicilio;
        private string m_LocalidadDomicilio;
        /// <summary>
        /// DireccionDomicilio is free text, apart from the code and name levels, and does not
        /// depend on them.
        /// </summary>
        private string m_DireccionDomicilio;
        private string m_EstadoCivil;
        private string m_GradoInstruccion;
        /// <summary>
        /// The field name contains ñ, which is a legal C# identifier. Field-level serialization
        /// writes the field name as it is, so renaming this field changes the serialized data.
        /// </summary>
        private string m_AñoEstudio;
        /// <summary>
        /// Estatura is a string, so no unit, numeric format or range is enforced.
        /// </summary>
        private string m_Estatura;
        /// <summary>
        /// Sexo passes through unmapped. Unlike Persona, this class has no description property
        /// that turns a code into a word.
        /// </summary>
        private string m_Sexo;
        private string m_TipoDocumentoSustentatorio;
        private string m_NumeroDocumentoSustentatorio;
        /// <summary>
        /// The birthplace group has the same shape as the domicile group: four Ubigeo codes, then
        /// four names, each set on its own.
        /// </summary>
        private string m_CodUbigeoDepartamentoNacimiento;
        private string m_CodUbigeoProvinciaNacimiento;
        private string m_CodUbigeoDistritoNacimiento;
        private string m_CodUbigeoLocalidadNacimiento;
        private string m_DepartamentoNacimiento;
        private string m_ProvinciaNacimiento;
        private string m_DistritoNacimiento;
        private string m_LocalidadNacimiento;
        /// <summary>
        /// The three DateTime fields are not nullable; a value the lookup did not supply reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime m_FechaNacimiento;
        /// <summary>
        /// The parents' names are single strings. They are not split into given names and surnames
        /// the way the person's own name is.
        /// </summary>
        private string m_NombrePadre;
        private string m_NombreMadre;
        private DateTime m_FechaInscripcion;
        private DateTime m_FechaExpedicion;
        private string m_ConstanciaVotacion;
        /// <summary>
        /// CodRestriccion and Restriccion are a code and a text set independently. A reader that
        /// branches on one should not assume the other matches it.
        /// </summary>
        private string m_CodRestriccion;
        private string m_Restriccion;
        /// <summary>
        /// Caducidad is a string, unlike the three DateTime fields, so any value is accepted and
        /// parsing it into a date is left to the reader.
        /// </summary>
        private string m_Caducidad;
        /// <summary>
        /// Each length is stored separately from its image string, so nothing here keeps
        /// LongitudFirma equal to the length of ImagenFirma or LongitudFoto to that of ImagenFoto.
        /// </summary>
        private int m_LongitudFirma;
        /// <summary>
        /// Both images are held as strings, whereas Persona.Foto and Persona.Firma are byte arrays.
        /// Moving an image between the two classes therefore needs a conversion step in the calling
        /// code.
        /// </summary>
        private string m_ImagenFirma;
        private int m_LongitudFoto;
        private string m_ImagenFoto;
        /// <summary>
        /// Kept as an int apart from any list, so it may disagree with the number of entries
        /// actually held.
        /// </summary>
        private int m_NTotalCoincidencias;
        private string m_TramaTotalNombres;

        #endregion  ATRIBUTOS


        /// <summary>
        /// The empty constructor leaves every string null, every int 0 and every DateTime at its
        /// default value. This makes the class usable with object initialisers and with code that
        /// needs a public parameterless constructor.
        /// </summary>
        public PersonaOblevan()
        {
        }

        #region PROPIEDADES

        /// <summary>
        /// All properties in this class follow the same pattern. A setter stores exactly what it
        /// receives, including null or an empty string, and the getter returns that same reference.
        /// </summary>
        public string CodError
        {
            set { m_CodError = value; }
            get { return m_CodError; }
        }

        public string DescripcionError
        {
            set { m_DescripcionError = value; }
            get { return m_DescripcionError; }
        }

        public string DNI
        {
            set { m_DNI = value; }
            get { return m_DNI; }
        }

        public string CaracterVerificacion
        {
            set { m_CaracterVerificacion = value; }
            get { return m_CaracterVerificacion; }
        }

        public string TipoDocumento
        {
            set { m_TipoDocumento = value; }
            get { return m_TipoDocumento; }
        }

        public string NumeroLibro
        {
            set { m_NumeroLibro = value; }
            get { return m_NumeroLibro; }
        }

        public string ApellidoPaterno
        {
            set { m_ApellidoPaterno = value; }
            get { return m_ApellidoPaterno; }
        }

        public string ApellidoMaterno
        {
            set { m_ApellidoMaterno = value; }
            get { return m_ApellidoMaterno; }
        }

        public string Nombres
        {
            set { m_Nombres = value; }
            get { return m_Nombres; }
        }

        public string CodUbigeoDepartamentoDomicilio
        {
            set { m_CodUbigeoDepartamentoDomicilio = value; }
            get { return m_CodUbigeoDepartamentoDomicilio; }
        }

        public string CodUbigeoProvinciaDomicilio
        {
            set { m_CodUbigeoProvinciaDomicilio = value; }
            get { return m_CodUbigeoProvinciaDomicilio; }
        }

        public string CodUbigeoDistritoDomicilio
        {
            set { m_CodUbigeoDistritoDomicilio = value; }
            get { return m_CodUbigeoDistritoDomicilio; }
        }

        public string CodUbigeoLocalidadDomicilio
        {
            set { m_CodUbigeoLocalidadDomicilio = value; }
            get { return m_CodUbigeoLocalidadDomicilio; }
        }

        public string DepartamentoDomicilio
        {
            set { m_DepartamentoDomicilio = value; }
            get { return m_DepartamentoDomicilio; }
        }

        public string ProvinciaDomicilio
        {
            set { m_ProvinciaDomicilio = value; }
            get { return m_ProvinciaDomicilio; }
        }

        public string DistritoDomicilio
        {
            set { m_DistritoDomicilio = value; }
            get { return m_DistritoDomicilio; }
        }

        public string LocalidadDomicilio
        {
            set { m_LocalidadDomicilio = value; }
            get { return m_LocalidadDomicilio; }
        }

        public string DireccionDomicilio
        {
            set { m_DireccionDomicilio = value; }
            get { return m_DireccionDomicilio; }
        }

        public string EstadoCivil
        {
            set { m_EstadoCivil = value; }
            get { return m_EstadoCivil; }
        }

        public string GradoInstruccion
        {
            set { m_GradoInstruccion = value; }
            get { return m_GradoInstruccion; }
        }

        public string AñoEstudio
        {
            set { m_AñoEstudio = value; }
            get { return m_AñoEstudio; }
        }

        public string Estatura
        {
            set { m_Estatura = value; }
            get { return m_Estatura; }
        }

        public string Sexo
        {
            set { m_Sexo = value; }
            get { return m_Sexo; }
        }

        public string TipoDocumentoSustentatorio
        {
            set { m_TipoDocumentoSustentatorio = value; }
            get { return m_TipoDocumentoSustentatorio; }
        }

        public string NumeroDocumentoSustentatorio
        {
            set { m_NumeroDocumentoSustentatorio = value; }
            get { return m_NumeroDocumentoSustentatorio; }
        }

        public string CodUbigeoDepartamentoNacimiento
        {
            set { m_CodUbigeoDepartamentoNacimiento = value; }
            get { return m_CodUbigeoDepartamentoNacimiento; }
        }

        public string CodUbigeoProvinciaNacimiento
        {
            set { m_CodUbigeoProvinciaNacimiento = value; }
            get { return m_CodUbigeoProvinciaNacimiento; }
        }

        public string CodUbigeoDistritoNacimiento
        {
            set { m_CodUbigeoDistritoNacimiento = value; }
            get { return m_CodUbigeoDistritoNacimiento; }
        }

        public string CodUbigeoLocalidadNacimiento
        {
            set { m_CodUbigeoLocalidadNacimiento = value; }
            get { return m_CodUbigeoLocalidadNacimiento; }
        }

        public string DepartamentoNacimiento
        {
            set { m_DepartamentoNacimiento = value; }
            get { return m_DepartamentoNacimiento; }
        }

        public string ProvinciaNacimiento
        {
            set { m_ProvinciaNacimiento = value; }
            get { return m_ProvinciaNacimiento; }
        }

        public string DistritoNacimiento
        {
            set { m_DistritoNacimiento = value; }
            get { return m_DistritoNacimiento; }
        }

        public string LocalidadNacimiento
        {
            set { m_LocalidadNacimiento = value; }
            get { return m_LocalidadNacimiento; }
        }

        /// <summary>
        /// The property exposes the non-nullable field directly. Callers cannot tell an unset birth
        /// date from a real one except by comparing the value with the default.
        /// </summary>
        public DateTime FechaNacimiento
        {
            set { m_FechaNacimiento = value; }
            get { return m_FechaNacimiento; }
        }

        public string NombrePadre
        {
            set { m_NombrePadre = value; }
            get { return m_NombrePadre; }
        }

        public string NombreMadre
        {
            set { m_NombreMadre = value; }
            get { return m_NombreMadre; }
        }

        public DateTime FechaInscripcion
        {
            set { m_FechaInscripcion = value; }
            get { return m_FechaInscripcion; }
        }

        public DateTime FechaExpedicion
        {
            set { m_FechaExpedicion = value; }
            get { return m_FechaExpedicion; }
        }

        public string ConstanciaVotacion
        {
            set { m_ConstanciaVotacion = value; }
            get { return m_ConstanciaVotacion; }
        }

        public string CodRestriccion
        {
            set { m_CodRestriccion = value; }
            get { return m_CodRestriccion; }
        }

        public string Restriccion
        {
            set { m_Restriccion = value; }
            get { return m_Restriccion; }
        }

        public string Caducidad
        {
            set { m_Caducidad = value; }
            get { return m_Caducidad; }
        }

        /// <summary>
        /// LongitudFirma is a plain int with no lower bound. A negative value or zero is stored as
        /// given.
        /// </summary>
        public int LongitudFirma
        {
            set { m_LongitudFirma = value; }
            get { return m_LongitudFirma; }
        }

        public string ImagenFirma
        {
            set { m_ImagenFirma = value; }
            get { return m_ImagenFirma; }
        }

        public int LongitudFoto
        {
            set { m_LongitudFoto = value; }
            get { return m_LongitudFoto; }
        }

        public string ImagenFoto
        {
            set { m_ImagenFoto = value; }
            get { return m_ImagenFoto; }
        }

        /// <summary>
        /// On a single-person record this count is stored like any other int. It is not derived
        /// from the record itself, so its meaning depends on whoever fills it.
        /// </summary>
        public int NTotalCoincidencias
        {
            set { m_NTotalCoincidencias = value; }
            get { return m_NTotalCoincidencias; }
        }

        #endregion PROPIEDADES
    }


    /// <summary>
    /// Result of a name search: an error code and text, a reported total, and the list of matching
    /// people.
    /// </summary>
    [Serializable]
    public class PersonaOblevanNombres
    {
        #region ATRIBUTOS

        /// <summary>
        /// This class repeats the error fields of PersonaOblevan, but the two classes share no base
        /// type. Code that handles both kinds of result must read CodError from each one
        /// separately.
        /// </summary>
        private string m_TramaOblevan;
        private string m_CodError;
        private string m_DescripcionError;
        private int m_NTotalCoincidencias;
        /// <summary>
        /// A public field, not a property, and never initialised, so it stays null until a caller
        /// assigns it; read it only after a null check.
        /// </summary>
        public List<PersonaOblevanCoincidencia> m_ListPersonasCoincide;

        #endregion ATRIBUTOS


        /// <summary>
        /// The constructor does not create the match list, so adding a match straight after
        /// construction fails until a list is assigned.
        /// </summary>
        public PersonaOblevanNombres()
        {
        }

        #region PROPIEDADES

        /// <summary>
        /// The error code here describes the search as a whole. The individual matches carry no
        /// error fields of their own.
        /// </summary>
        public string CodError
        {
            set { m_CodError = value; }
            get { return m_CodError; }
        }

        public string DescripcionError
        {
            set { m_DescripcionError = value; }
            get { return m_DescripcionError; }
        }
        
        /// <summary>
        /// Set independently of m_ListPersonasCoincide; code that loops over matches should use the
        /// list's Count.
        /// </summary>
        public int NTotalCoincidencias
        {
            set { m_NTotalCoincidencias = value; }
            get { return m_NTotalCoincidencias; }
        }


        #endregion PROPIEDADES
    }

     /// <summary>
     /// Serializable because it travels inside PersonaOblevanNombres, whose list of these objects is
     /// serialized with it.
     /// </summary>
     [Serializable]
    public class PersonaOblevanCoincidencia
    {
        #region ATRIBUTOS

        /// <summary>
        /// A match holds only identity, names, one restriction text and one image. It has none of
        /// the address, birth or date fields of a full record.
        /// </summary>
        private string m_DNI;
        private string m_CaracterVerificacion;
        private string m_TipoDocumento;
        private string m_ApellidoPaterno;
        private string m_ApellidoMaterno;
        private string m_Nombres;
        /// <summary>
        /// A match carries the restriction text without its code, so code that tests CodRestriccion
        /// on full records has only this text to work with here.
        /// </summary>
        private string m_Restriccion;
        /// <summary>
        /// The image is held as a string, not bytes, unlike the byte[] photo fields on Persona.
        /// </summary>
        private string m_Imagen;
        
        #endregion ATRIBUTOS


        /// <summary>
        /// The empty constructor leaves all fields null. Every value of a match comes from its
        /// setters.
        /// </summary>
        public PersonaOblevanCoincidencia()
        {
        }

        #region PROPIEDADES
        public string DNI
        {
            set { m_DNI = value; }
            get { return m_DNI; }
        }

        public string CaracterVerificacion
        {
            set { m_CaracterVerificacion = value; }
            get { return m_CaracterVerificacion; }
        }

        public string TipoDocumento
        {
            set { m_TipoDocumento = value; }
            get { return m_TipoDocumento; }
        }

        public string ApellidoPaterno
        {
            set { m_ApellidoPaterno = value; }
            get { return m_ApellidoPaterno; }
        }

        public string ApellidoMaterno
        {
            set { m_ApellidoMaterno = value; }
            get { return m_ApellidoMaterno; }
        }

        public string Nombres
        {
            set { m_Nombres = value; }
            get { return m_Nombres; }
        }

        public string Restriccion
        {
            set { m_Restriccion = value; }
            get { return m_Restriccion; }
        }

        /// <summary>
        /// Imagen has no companion length property, unlike the photo and signature on
        /// PersonaOblevan. Any size check must use the string itself.
        /// </summary>
        public string Imagen
        {
            set { m_Imagen = value; }
            get { return m_Imagen; }
        }

        #endregion PROPIEDADES
    }
}
