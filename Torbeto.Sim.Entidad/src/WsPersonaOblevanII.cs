/*
 * Carries one person's identity record as flat fields: identifiers, names, home and birth location
 * codes with matching names, document data, address parts, image strings and parent data, plus an
 * error flag, a nullable Guid and two DateTime values. Every property except DomicilioCompleto
 * just reads or writes its backing field with no validation or conversion, so dates, heights and
 * codes keep whatever text the caller supplies. DomicilioCompleto is rebuilt from three address
 * properties on every read and ignores assignments.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable lets runtime serialization copy the private fields, so renaming or retyping any
    /// of them changes the serialized form even where the public property name stays the same.
    /// </summary>
    [Serializable()]
    public class WsPersonaOblevanII
    {
        /// <summary>
        /// Nullable, so an object can exist with no Guid; IdPersona returns null until a value is
        /// assigned.
        /// </summary>
        private Nullable<Guid> guId_Persona;
        /// <summary>
        /// This and the next two fields are plain strings with no checks; the class never inspects
        /// them, and they are independent of the bError flag.
        /// </summary>
        private String sResponse;
        private String sCodigoP;
        private String sDescripcionP;
        /// <summary>
        /// Kept as text rather than a number, so leading zeros survive and no parsing happens here.
        /// </summary>
        private String sDniConsultaP;
        private String sDigitoVerificacionP;
        private String sAppPaternoP;
        private String sAppMaternoP;
        private String sAppCasadaP;
        private String sNombresP;
        /// <summary>
        /// These six location codes form one home-location set, and the six sNombreDomicilio fields
        /// after them hold the matching names; the class never checks that a code and its name
        /// agree.
        /// </summary>
        private String sUbigeoDomicilioContinenteP;
        private String sUbigeoDomicilioPaisP;
        private String sUbigeoDomicilioDepartamentoP;
        private String sUbigeoDomicilioProvinciaP;
        private String sUbigeoDomicilioDistritoP;
        private String sUbigeoDomicilioLocalidadP;
        private String sNombreDomicilioContinenteP;
        private String sNombreDomicilioPaisP;
        private String sNombreDomicilioDepartamentoP;
        private String sNombreDomicilioProvinciaP;
        private String sNombreDomicilioDistritoP;
        private String sNombreDomicilioLocalidadP;
        /// <summary>
        /// Stored as received, with no mapping to any fixed list of values.
        /// </summary>
        private String sEstadoCivilP;
        private String sSexoP;
        /// <summary>
        /// Document type and number are two separate strings; neither is validated against the
        /// other.
        /// </summary>
        private String sTipoDocumentoSustentatorioP;
        private String sNumeroDocumentoSustentatorioP;
        /// <summary>
        /// Birth-location codes mirror the home-location set: six codes here and six names after
        /// them, again with no cross-check between code and name.
        /// </summary>
        private String sUbigeoNacimientoContinenteP;
        private String sUbigeoNacimientoPaisP;
        private String sUbigeoNacimientoDepartamentoP;
        private String sUbigeoNacimientoProvinciaP;
        private String sUbigeoNacimientoDistritoP;
        private String sUbigeoNacimientoLocalidadP;
        private String sNombreNacimientoContinenteP;
        private String sNombreNacimientoPaisP;
        private String sNombreNacimientoDepartamentoP;
        private String sNombreNacimientoProvinciaP;
        private String sNombreNacimientoDistritoP;
        private String sNombreNacimientoLocalidadP;
        /// <summary>
        /// These dates are strings, not DateTime, so no format is enforced and any comparison or
        /// ordering has to parse them first; an unparsable value is kept as is.
        /// </summary>
        private String sFechaNacimientoP;
        private String sFechaExpedicionP;
        private String sFechaCaducidadP;
        private String sRestriccionP;
        /// <summary>
        /// Address parts stored separately; only sDireccionP, sDireccionNumeroP and
        /// sDireccionUrbanizacionP feed DomicilioCompleto, so the prefix, block, interior, stage,
        /// manzana and lote parts never appear in it.
        /// </summary>
        private String sDireccionPrefijoP;
        private String sDireccionP;
        private String sDireccionNumeroP;
        private String sDireccionBloqueInteriorP;
        private String sDireccionInteriorP;
        private String sDireccionUrbanizacionP;
        private String sDireccionEtapaP;
        private String sDireccionManzanaP;
        private String sDireccionLoteP;
        private String sDireccionBloquePrefijoP;
        private String sDireccionDepartamentoPrefijoP;
        private String sDireccionUrbanizacionPrefijoP;
        /// <summary>
        /// Image data is held as text; the class neither encodes nor decodes it.
        /// </summary>
        private String sImagenFotoP;
        private String sImagenFirmaP;
        /// <summary>
        /// Height is a string, so arithmetic or range checks need a conversion by the caller.
        /// </summary>
        private String sEstaturaCentimetrosP;
        /// <summary>
        /// Parent data comes as two parallel groups; the mother's group has one more field,
        /// sAppCasadaMadreP, than the father's.
        /// </summary>
        private String sTipoDocumentoPadreP;
        private String sNumeroDocumentoPadreP;
        private String sAppPaternoPadreP;
        private String sAppMaternoPadreP;
        private String sNombresPadreP;
        private String sTipoDocumentoMadreP;
        private String sNumeroDocumentoMadreP;
        private String sAppPaternoMadreP;
        private String sAppMaternoMadreP;
        private String sAppCasadaMadreP;
        private String sNombresMadreP;
        private String sFechaInscripcionP;
        /// <summary>
        /// False by default; nothing in this class sets it, so it stays false unless a caller
        /// assigns it.
        /// </summary>
        private bool bError;
        /// <summary>
        /// These two are DateTime, unlike the string dates above, and stay DateTime.MinValue when
        /// unset; the class does not require FechaInicio to precede FechaFin.
        /// </summary>
        private DateTime dFechaInicioP;
        private DateTime dFechaFinP;
        private String sNombrePuestoControlP;


        /// <summary>
        /// Returns null until set, so callers reading .Value must check HasValue first or an
        /// InvalidOperationException is thrown.
        /// </summary>
        public Nullable<Guid> IdPersona
        {
            get { return guId_Persona; }
            set { guId_Persona = value; }
        }
        /// <summary>
        /// Returned exactly as stored; the class does not derive Error, Codigo or Descripcion from
        /// it.
        /// </summary>
        public String Response
        {
            get { return sResponse; }
            set { sResponse = value; }
        }
        public String Codigo
        {
            get { return sCodigoP; }
            set { sCodigoP = value; }
        }

        public String Descripcion
        {
            get { return sDescripcionP; }
            set { sDescripcionP = value; }
        }

        /// <summary>
        /// Plain pass-through; no length or digit check is made here.
        /// </summary>
        public String DniConsulta
        {
            get { return sDniConsultaP; }
            set { sDniConsultaP = value; }
        }
        /// <summary>
        /// Stored separately from DniConsulta and never computed or compared against it here.
        /// </summary>
        public String DigitoVerificacion
        {
            get { return sDigitoVerificacionP; }
            set { sDigitoVerificacionP = value; }
        }

        public String AppPaterno
        {
            get { return sAppPaternoP; }
            set { sAppPaternoP = value; }
        }
        public String AppMaterno
        {
            get { return sAppMaternoP; }
            set { sAppMaternoP = value; }
        }
        /// <summary>
        /// Independent of AppPaterno and AppMaterno; it may be null while the others are set.
        /// </summary>
        public String AppCasada
        {
            get { return sAppCasadaP; }
            set { sAppCasadaP = value; }
        }
        public String Nombres
        {
            get { return sNombresP; }
            set { sNombresP = value; }
        }

        /// <summary>
        /// Home-location codes, read and written one by one; the six NombreDomicilio properties
        /// below return the matching names only if the caller filled both sides.
        /// </summary>
        public String UbigeoDomicilioContinente
        {
            get { return sUbigeoDomicilioContinenteP; }
            set { sUbigeoDomicilioContinenteP = value; }
        }
        public String UbigeoDomicilioPais
        {
            get { return sUbigeoDomicilioPaisP; }
            set { sUbigeoDomicilioPaisP = value; }
        }
        public String UbigeoDomicilioDepartamento
        {
            get { return sUbigeoDomicilioDepartamentoP; }
            set { sUbigeoDomicilioDepartamentoP = value; }
        }
        public String UbigeoDomicilioProvincia
        {
            get { return sUbigeoDomicilioProvinciaP; }
            set { sUbigeoDomicilioProvinciaP = value; }
        }
        public String UbigeoDomicilioDistrito
        {
            get { return sUbigeoDomicilioDistritoP; }
            set { sUbigeoDomicilioDistritoP = value; }
        }
        public String UbigeoDomicilioLocalidad
        {
            get { return sUbigeoDomicilioLocalidadP; }
            set { sUbigeoDomicilioLocalidadP = value; }
        }

        public String NombreDomicilioContinente
        {
            get { return sNombreDomicilioContinenteP; }
            set { sNombreDomicilioContinenteP = value; }
        }
        public String NombreDomicilioPais
        {
            get { return sNombreDomicilioPaisP; }
            set { sNombreDomicilioPaisP = value; }
        }
        public String NombreDomicilioDepartamento
        {
            get { return sNombreDomicilioDepartamentoP; }
            set { sNombreDomicilioDepartamentoP = value; }
        }
        public String NombreDomicilioProvincia
        {
            get { return sNombreDomicilioProvinciaP; }
            set { sNombreDomicilioProvinciaP = value; }
        }
        public String NombreDomicilioDistrito
        {
            get { return sNombreDomicilioDistritoP; }
            set { sNombreDomicilioDistritoP = value; }
        }
        public String NombreDomicilioLocalidad
        {
            get { return sNombreDomicilioLocalidadP; }
            set { sNombreDomicilioLocalidadP = value; }
        }

        public String EstadoCivil
        {
            get { return sEstadoCivilP; }
            set { sEstadoCivilP = value; }
        }
        public String Sexo
        {
            get { return sSexoP; }
            set { sSexoP = value; }
        }
        public String TipoDocumentoSustentatorio
        {
            get { return sTipoDocumentoSustentatorioP; }
            set { sTipoDocumentoSustentatorioP = value; }
        }
        public String NumeroDocumentoSustentatorio
        {
            get { return sNumeroDocumentoSustentatorioP; }
            set { sNumeroDocumentoSustentatorioP = value; }
        }

        /// <summary>
        /// Birth-location codes, handled the same way as the home-location group, with the names in
        /// the six NombreNacimiento properties below.
        /// </summary>
        public String UbigeoNacimientoContinente
        {
            get { return sUbigeoNacimientoContinenteP; }
            set { sUbigeoNacimientoContinenteP = value; }
        }
        public String UbigeoNacimientoPais
        {
            get { return sUbigeoNacimientoPaisP; }
            set { sUbigeoNacimientoPaisP = value; }
        }
        public String UbigeoNacimientoDepartamento
        {
            get { return sUbigeoNacimientoDepartamentoP; }
            set { sUbigeoNacimientoDepartamentoP = value; }
        }
        public String UbigeoNacimientoProvincia
        {
            get { return sUbigeoNacimientoProvinciaP; }
            set { sUbigeoNacimientoProvinciaP = value; }
        }
        public String UbigeoNacimientoDistrito
        {
            get { return sUbigeoNacimientoDistritoP; }
            set { sUbigeoNacimientoDistritoP = value; }
        }
        public String UbigeoNacimientoLocalidad
        {
            get { return sUbigeoNacimientoLocalidadP; }
            set { sUbigeoNacimientoLocalidadP = value; }
        }

        public String NombreNacimientoContinente
        {
            get { return sNombreNacimientoContinenteP; }
            set { sNombreNacimientoContinenteP = value; }
        }
        public String NombreNacimientoPais
        {
            get { return sNombreNacimientoPaisP; }
            set { sNombreNacimientoPaisP = value; }
        }
        public String NombreNacimientoDepartamento
        {
            get { return sNombreNacimientoDepartamentoP; }
            set { sNombreNacimientoDepartamentoP = value; }
        }
        public String NombreNacimientoProvincia
        {
            get { return sNombreNacimientoProvinciaP; }
            set { sNombreNacimientoProvinciaP = value; }
        }
        public String NombreNacimientoDistrito
        {
            get { return sNombreNacimientoDistritoP; }
            set { sNombreNacimientoDistritoP = value; }
        }
        public String NombreNacimientoLocalidad
        {
            get { return sNombreNacimientoLocalidadP; }
            set { sNombreNacimientoLocalidadP = value; }
        }

        /// <summary>
        /// Raw text: reading returns exactly what was assigned, with no parsing or normalisation.
        /// </summary>
        public String FechaNacimiento
        {
            get { return sFechaNacimientoP; }
            set { sFechaNacimientoP = value; }
        }
        public String FechaExpedicion
        {
            get { return sFechaExpedicionP; }
            set { sFechaExpedicionP = value; }
        }
        public String FechaCaducidad
        {
            get { return sFechaCaducidadP; }
            set { sFechaCaducidadP = value; }
        }
        /// <summary>
        /// Free text; the class attaches no meaning or check to its value.
        /// </summary>
        public String Restriccion
        {
            get { return sRestriccionP; }
            set { sRestriccionP = value; }
        }

        public String DireccionPrefijo
        {
            get { return sDireccionPrefijoP; }
            set { sDireccionPrefijoP = value; }
        }
        /// <summary>
        /// One of the three parts read by DomicilioCompleto; a change here shows up on the next
        /// read of that property.
        /// </summary>
        public String Direccion
        {
            get { return sDireccionP; }
            set { sDireccionP = value; }
        }
        /// <summary>
        /// Second part of DomicilioCompleto, placed after Direccion with a single space between
        /// them.
        /// </summary>
        public String DireccionNumero
        {
            get { return sDireccionNumeroP; }
            set { sDireccionNumeroP = value; }
        }
        public String DireccionBloqueInterior
        {
            get { return sDireccionBloqueInteriorP; }
            set { sDireccionBloqueInteriorP = value; }
        }
        public String DireccionInterior
        {
            get { return sDireccionInteriorP; }
            set { sDireccionInteriorP = value; }
        }
        /// <summary>
        /// Last part of DomicilioCompleto, joined after DireccionNumero with a single space.
        /// </summary>
        public String DireccionUrbanizacion
        {
            get { return sDireccionUrbanizacionP; }
            set { sDireccionUrbanizacionP = value; }
        }
        public String DireccionEtapa
        {
            get { return sDireccionEtapaP; }
            set { sDireccionEtapaP = value; }
        }
        public String DireccionManzana
        {
            get { return sDireccionManzanaP; }
            set { sDireccionManzanaP = value; }
        }
        public String DireccionLote
        {
            get { return sDireccionLoteP; }
            set { sDireccionLoteP = value; }
        }

        /// <summary>
        /// Like the other address parts outside the three used by DomicilioCompleto, these prefixes
        /// are stored only and never combined here.
        /// </summary>
        public String DireccionBloquePrefijo
        {
            get { return sDireccionBloquePrefijoP; }
            set { sDireccionBloquePrefijoP = value; }
        }
        public String DireccionDepartamentoPrefijo
        {
            get { return sDireccionDepartamentoPrefijoP; }
            set { sDireccionDepartamentoPrefijoP = value; }
        }
        public String DireccionUrbanizacionPrefijo
        {
            get { return sDireccionUrbanizacionPrefijoP; }
            set { sDireccionUrbanizacionPrefijoP = value; }
        }
        /// <summary>
        /// Unlike the other properties, these two keep the s prefix of their fields in the public
        /// name; callers and any name-based binding must use sImagenFoto and sImagenFirma exactly.
        /// </summary>
        public String sImagenFoto
        {
            get { return sImagenFotoP; }
            set { sImagenFotoP = value; }
        }
        public String sImagenFirma
        {
            get { return sImagenFirmaP; }
            set { sImagenFirmaP = value; }
        }
        /// <summary>
        /// Returns the stored text unchanged; callers that need a number must parse it.
        /// </summary>
        public String EstaturaCentimetros
        {
            get { return sEstaturaCentimetrosP; }
            set { sEstaturaCentimetrosP = value; }
        }

        /// <summary>
        /// Father's document and name fields, each stored independently with no check that they are
        /// filled together.
        /// </summary>
        public String TipoDocumentoPadre
        {
            get { return sTipoDocumentoPadreP; }
            set { sTipoDocumentoPadreP = value; }
        }
        public String NumeroDocumentoPadre
        {
            get { return sNumeroDocumentoPadreP; }
            set { sNumeroDocumentoPadreP = value; }
        }
        public String AppPaternoPadre
        {
            get { return sAppPaternoPadreP; }
            set { sAppPaternoPadreP = value; }
        }
        public String AppMaternoPadre
        {
            get { return sAppMaternoPadreP; }
            set { sAppMaternoPadreP = value; }
        }
        public String NombresPadre
        {
            get { return sNombresPadreP; }
            set { sNombresPadreP = value; }
        }

        /// <summary>
        /// Mother's document and name fields, handled like the father's plus a separate
        /// AppCasadaMadre.
        /// </summary>
        public String TipoDocumentoMadre
        {
            get { return sTipoDocumentoMadreP; }
            set { sTipoDocumentoMadreP = value; }
        }
        public String NumeroDocumentoMadre
        {
            get { return sNumeroDocumentoMadreP; }
            set { sNumeroDocumentoMadreP = value; }
        }
        public String AppPaternoMadre
        {
            get { return sAppPaternoMadreP; }
            set { sAppPaternoMadreP = value; }
        }
        public String AppMaternoMadre
        {
            get { return sAppMaternoMadreP; }
            set { sAppMaternoMadreP = value; }
        }
        public String AppCasadaMadre
        {
            get { return sAppCasadaMadreP; }
            set { sAppCasadaMadreP = value; }
        }
        public String NombresMadre
        {
            get { return sNombresMadreP; }
            set { sNombresMadreP = value; }
        }

        /// <summary>
        /// Another string date, kept in whatever format the caller supplies.
        /// </summary>
        public String FechaInscripcion
        {
            get { return sFechaInscripcionP; }
            set { sFechaInscripcionP = value; }
        }

        /// <summary>
        /// Defaults to false; only a caller's assignment changes it.
        /// </summary>
        public bool Error
        {
            get { return bError; }
            set { bError = value; }
        }
        /// <summary>
        /// Returns DateTime.MinValue when never set, not null.
        /// </summary>
        public DateTime FechaInicio
        {
            get { return dFechaInicioP; }
            set { dFechaInicioP = value; }
        }
        public DateTime FechaFin
        {
            get { return dFechaFinP; }
            set { dFechaFinP = value; }
        }
        public String NombrePuestoControl
        {
            get { return sNombrePuestoControlP; }
            set { sNombrePuestoControlP = value; }
        }
        /// <summary>
        /// Computed on every read, never stored: Direccion, DireccionNumero and
        /// DireccionUrbanizacion are joined with single spaces, and null parts become empty strings
        /// in the concatenation. For example "Calle A", "12", "Centro" gives "Calle A 12 Centro",
        /// and all three null gives two spaces.
        /// </summary>
        public string DomicilioCompleto
        {
            get { return Direccion + " " + DireccionNumero + " " + DireccionUrbanizacion; }
            // Assignments are accepted and discarded, so the next read still returns the value
            // rebuilt from the three address properties.
            set { }
        }
    }
}
