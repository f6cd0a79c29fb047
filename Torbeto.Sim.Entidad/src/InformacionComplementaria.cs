/*
 * Holds one large record as a serializable set of property-backed fields, plus read-only text
 * views of eight of its bool flags. The constructor seeds almost every field: most strings become
 * "", most DateTime values become the moment of construction, numbers become 0, flags become
 * false, and the Guid becomes Guid.Empty. After that, callers read and write the properties
 * freely; no setter validates, converts or touches any other field. Each Cadena property is
 * computed on every read from its flag, so it always mirrors the flag's current value and keeps no
 * state of its own.
 */
using System;

namespace Torbeto.Sim.Entidad {
    /// <summary>
    /// Formatter-based serialization copies the private m_ fields, not the properties. The Cadena
    /// properties have no fields, so they are not stored; after deserialization they are recomputed
    /// from the restored bools.
    /// </summary>
    [Serializable]
    public class InformacionComplementaria {
        /// <summary>
        /// The constructor never assigns sTipo, so unlike most strings here it starts as null, not
        /// "".
        /// </summary>
        private string m_sTipo;
        public string sTipo {
            get { return m_sTipo; }
            set { m_sTipo = value; }
        }

        /// <summary>
        /// The constructor sets this to 0, which matches the int default.
        /// </summary>
        private int m_nIdInfoComplementariaPTP;
        public int nIdInfoComplementariaPTP {
            get { return m_nIdInfoComplementariaPTP; }
            set { m_nIdInfoComplementariaPTP = value; }
        }

        private string m_sCodigo;
        public string sCodigo {
            get { return m_sCodigo; }
            set { m_sCodigo = value; }
        }

        /// <summary>
        /// sPaterno, sMaterno and sNombre are independent strings; nothing here joins them into one
        /// name, and each starts as "".
        /// </summary>
        private string m_sPaterno;
        public string sPaterno {
            get { return m_sPaterno; }
            set { m_sPaterno = value; }
        }

        private string m_sMaterno;
        public string sMaterno {
            get { return m_sMaterno; }
            set { m_sMaterno = value; }
        }

        private string m_sNombre;
        public string sNombre {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        /// <summary>
        /// The constructor sets this to DateTime.Now. An object whose date was never assigned
        /// therefore reads as its construction time, not DateTime.MinValue, so "unset" cannot be
        /// detected by comparing with MinValue.
        /// </summary>
        private DateTime m_dFechaNacimiento;
        public DateTime dFechaNacimiento {
            get { return m_dFechaNacimiento; }
            set { m_dFechaNacimiento = value; }
        }

        private string m_sTipoDoc;
        public string sTipoDoc {
            get { return m_sTipoDoc; }
            set { m_sTipoDoc = value; }
        }

        private string m_sNumeroDoc;
        public string sNumeroDoc {
            get { return m_sNumeroDoc; }
            set { m_sNumeroDoc = value; }
        }

        private string m_sSexo;
        public string sSexo {
            get { return m_sSexo; }
            set { m_sSexo = value; }
        }

        /// <summary>
        /// Like dFechaNacimiento, this starts at the construction time, not at DateTime.MinValue.
        /// </summary>
        private DateTime m_dFechaIngreso;
        public DateTime dFechaIngreso {
            get { return m_dFechaIngreso; }
            set { m_dFechaIngreso = value; }
        }

        private DateTime m_dFechaHoraAud;
        public DateTime dFechaHoraAud {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        private string m_sPuntoAcceso;
        public string sPuntoAcceso {
            get { return m_sPuntoAcceso; }
            set { m_sPuntoAcceso = value; }
        }

        private string m_sPaisNacionalidad;
        public string sPaisNacionalidad {
            get { return m_sPaisNacionalidad; }
            set { m_sPaisNacionalidad = value; }
        }

        private string m_sDepartamento;
        public string sDepartamento {
            get { return m_sDepartamento; }
            set { m_sDepartamento = value; }
        }

        private string m_sProvincia;
        public string sProvincia {
            get { return m_sProvincia; }
            set { m_sProvincia = value; }
        }

        private string m_sDistrito;
        public string sDistrito {
            get { return m_sDistrito; }
            set { m_sDistrito = value; }
        }

        /// <summary>
        /// Each address part below is a separate free-text string starting at "". Nothing here
        /// builds sDireccionBeneficiario from them, so the parts and that full string can disagree.
        /// </summary>
        private string m_sTipoVia;
        public string sTipoVia {
            get { return m_sTipoVia; }
            set { m_sTipoVia = value; }
        }

        private string m_sDescripcionVia;
        public string sDescripcionVia {
            get { return m_sDescripcionVia; }
            set { m_sDescripcionVia = value; }
        }

        private string m_sTipoZonal;
        public string sTipoZonal {
            get { return m_sTipoZonal; }
            set { m_sTipoZonal = value; }
        }

        private string m_sDescripcionZonal;
        public string sDescripcionZonal {
            get { return m_sDescripcionZonal; }
            set { m_sDescripcionZonal = value; }
        }

        private string m_sNumeroDir;
        public string sNumeroDir {
            get { return m_sNumeroDir; }
            set { m_sNumeroDir = value; }
        }

        private string m_sPisoDir;
        public string sPisoDir {
            get { return m_sPisoDir; }
            set { m_sPisoDir = value; }
        }

        private string m_sManzanaDir;
        public string sManzanaDir {
            get { return m_sManzanaDir; }
            set { m_sManzanaDir = value; }
        }

        private string m_sLoteDir;
        public string sLoteDir {
            get { return m_sLoteDir; }
            set { m_sLoteDir = value; }
        }

        private string m_sKmDir;
        public string sKmDir {
            get { return m_sKmDir; }
            set { m_sKmDir = value; }
        }

        private string m_sDireccionBeneficiario;
        public string sDireccionBeneficiario {
            get { return m_sDireccionBeneficiario; }
            set { m_sDireccionBeneficiario = value; }
        }

        private string m_sCorreoElectronico;
        public string sCorreoElectronico {
            get { return m_sCorreoElectronico; }
            set { m_sCorreoElectronico = value; }
        }

        private string m_sTelefono;
        public string sTelefono {
            get { return m_sTelefono; }
            set { m_sTelefono = value; }
        }

        /// <summary>
        /// Boolean and bool are the same type, System.Boolean. Despite the s prefix this is a flag,
        /// and sPeruanoContactoCadena turns it into text.
        /// </summary>
        private Boolean m_sPeruanoContacto;
        public Boolean sPeruanoContacto {
            get { return m_sPeruanoContacto; }
            set { m_sPeruanoContacto = value; }
        }

        /// <summary>
        /// The contact fields from here to sTelefonoContacto are plain strings, all set to "" by
        /// the constructor; none depends on sPeruanoContacto.
        /// </summary>
        private string m_sTipoDocContacto;
        public string sTipoDocContacto {
            get { return m_sTipoDocContacto; }
            set { m_sTipoDocContacto = value; }
        }

        private string m_sNumeroDocContacto;
        public string sNumeroDocContacto {
            get { return m_sNumeroDocContacto; }
            set { m_sNumeroDocContacto = value; }
        }

        private string m_sNombreContacto;
        public string sNombreContacto {
            get { return m_sNombreContacto; }
            set { m_sNombreContacto = value; }
        }

        private string m_sPaternoContacto;
        public string sPaternoContacto {
            get { return m_sPaternoContacto; }
            set { m_sPaternoContacto = value; }
        }

        private string m_sMaternoContacto;
        public string sMaternoContacto {
            get { return m_sMaternoContacto; }
            set { m_sMaternoContacto = value; }
        }

        private string m_sDireccionContacto;
        public string sDireccionContacto {
            get { return m_sDireccionContacto; }
            set { m_sDireccionContacto = value; }
        }

        private string m_sCorreoElectronicoContacto;
        public string sCorreoElectronicoContacto {
            get { return m_sCorreoElectronicoContacto; }
            set { m_sCorreoElectronicoContacto = value; }
        }

        private string m_sTelefonoContacto;
        public string sTelefonoContacto {
            get { return m_sTelefonoContacto; }
            set { m_sTelefonoContacto = value; }
        }

        /// <summary>
        /// sCabello and sOjos are ints despite their s prefix. The constructor sets both to 0, the
        /// same as their default, and no range is enforced.
        /// </summary>
        private int m_sCabello;
        public int sCabello {
            get { return m_sCabello; }
            set { m_sCabello = value; }
        }

        private int m_sOjos;
        public int sOjos {
            get { return m_sOjos; }
            set { m_sOjos = value; }
        }

        /// <summary>
        /// Kept as a string, so no numeric format or range is checked; it starts as "".
        /// </summary>
        private string m_sEstatura;
        public string sEstatura {
            get { return m_sEstatura; }
            set { m_sEstatura = value; }
        }

        /// <summary>
        /// Flag that sTatuajeCadena reports as text.
        /// </summary>
        private Boolean m_sTatuaje;
        public Boolean sTatuaje {
            get { return m_sTatuaje; }
            set { m_sTatuaje = value; }
        }

        private string m_sReligion;
        public string sReligion {
            get { return m_sReligion; }
            set { m_sReligion = value; }
        }

        private string m_sEstadoCivil;
        public string sEstadoCivil {
            get { return m_sEstadoCivil; }
            set { m_sEstadoCivil = value; }
        }

        /// <summary>
        /// sEmbarazo, sDiscapacidad, sEnfermedad, sRefugiado and sResidenciaExtranjero are
        /// independent flags, each false after construction, and each has a matching Cadena
        /// property.
        /// </summary>
        private bool m_sEmbarazo;
        public bool sEmbarazo {
            get { return m_sEmbarazo; }
            set { m_sEmbarazo = value; }
        }

        private bool m_sDiscapacidad;
        public bool sDiscapacidad {
            get { return m_sDiscapacidad; }
            set { m_sDiscapacidad = value; }
        }

        private bool m_sEnfermedad;
        public bool sEnfermedad {
            get { return m_sEnfermedad; }
            set { m_sEnfermedad = value; }
        }

        private bool m_sRefugiado;
        public bool sRefugiado {
            get { return m_sRefugiado; }
            set { m_sRefugiado = value; }
        }
        
        private bool m_sResidenciaExtranjero;
        public bool sResidenciaExtranjero {
            get { return m_sResidenciaExtranjero; }
            set { m_sResidenciaExtranjero = value; }
        }
        
        /// <summary>
        /// Stored separately from sResidenciaExtranjero; nothing here links them, so this may hold
        /// text while that flag is false, or be "" while it is true.
        /// </summary>
        private string m_sPaisResidenciaExtranjero;
        public string sPaisResidenciaExtranjero {
            get { return m_sPaisResidenciaExtranjero; }
            set { m_sPaisResidenciaExtranjero = value; }
        }
        
        /// <summary>
        /// The three education strings are independent of one another and start as "".
        /// </summary>
        private string m_sNivelEducativo;
        public string sNivelEducativo {
            get { return m_sNivelEducativo; }
            set { m_sNivelEducativo = value; }
        }

        private string m_sSituacionNivelEducativo;
        public string sSituacionNivelEducativo {
            get { return m_sSituacionNivelEducativo; }
            set { m_sSituacionNivelEducativo = value; }
        }

        private string m_sGradoNivelEducativo;
        public string sGradoNivelEducativo {
            get { return m_sGradoNivelEducativo; }
            set { m_sGradoNivelEducativo = value; }
        }

        private string m_sOcupacion;
        public string sOcupacion {
            get { return m_sOcupacion; }
            set { m_sOcupacion = value; }
        }

        /// <summary>
        /// Flag that sEstudiosPeruCadena reports as text.
        /// </summary>
        private bool m_sEstudiosPeru;
        public bool sEstudiosPeru {
            get { return m_sEstudiosPeru; }
            set { m_sEstudiosPeru = value; }
        }

        /// <summary>
        /// dFechaReg and dFechaAuditoria both start at DateTime.Now. Each is read in its own
        /// statement, so they can differ by a few ticks.
        /// </summary>
        private DateTime m_dFechaReg;
        public DateTime dFechaReg {
            get { return m_dFechaReg; }
            set { m_dFechaReg = value; }
        }

        private DateTime m_dFechaAuditoria;
        public DateTime dFechaAuditoria {
            get { return m_dFechaAuditoria; }
            set { m_dFechaAuditoria = value; }
        }

        /// <summary>
        /// The only bool without a Cadena counterpart; the constructor sets it to false.
        /// </summary>
        private bool m_bActivo;
        public bool bActivo {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        /// <summary>
        /// Set to 0 by the constructor; any int is accepted afterwards.
        /// </summary>
        private int m_nIdSesion;
        public int nIdSesion {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }

        /// <summary>
        /// The fields from here to sDireccionRepLegal form their own group. All strings start as
        /// "", and dFecNacRepLegal starts at the construction time.
        /// </summary>
        private string m_sIdDocRepLegal;
        public string sIdDocRepLegal {
            get { return m_sIdDocRepLegal; }
            set { m_sIdDocRepLegal = value; }
        }

        private string m_sNumDocRepLegal;
        public string sNumDocRepLegal {
            get { return m_sNumDocRepLegal; }
            set { m_sNumDocRepLegal = value; }
        }

        private string m_sNomRepLegal;
        public string sNomRepLegal {
            get { return m_sNomRepLegal; }
            set { m_sNomRepLegal = value; }
        }

        private string m_sPriApeRepLegal;
        public string sPriApeRepLegal {
            get { return m_sPriApeRepLegal; }
            set { m_sPriApeRepLegal = value; }
        }

        private string m_sSegApeRepLegal;
        public string sSegApeRepLegal {
            get { return m_sSegApeRepLegal; }
            set { m_sSegApeRepLegal = value; }
        }

        private DateTime m_dFecNacRepLegal;
        public DateTime dFecNacRepLegal {
            get { return m_dFecNacRepLegal; }
            set { m_dFecNacRepLegal = value; }
        }

        private string m_sSexoRepLegal;
        public string sSexoRepLegal {
            get { return m_sSexoRepLegal; }
            set { m_sSexoRepLegal = value; }
        }

        private string m_sNacionalidadRepLegal;
        public string sNacionalidadRepLegal {
            get { return m_sNacionalidadRepLegal; }
            set { m_sNacionalidadRepLegal = value; }
        }

        private string m_sCorreoRepLegal;
        public string sCorreoRepLegal {
            get { return m_sCorreoRepLegal; }
            set { m_sCorreoRepLegal = value; }
        }

        private string m_sCelularRepLegal;
        public string sCelularRepLegal {
            get { return m_sCelularRepLegal; }
            set { m_sCelularRepLegal = value; }
        }

        private string m_sTipoFiliacionRepLegal;
        public string sTipoFiliacionRepLegal {
            get { return m_sTipoFiliacionRepLegal; }
            set { m_sTipoFiliacionRepLegal = value; }
        }

        private string m_sDepartamentoRepLegal;
        public string sDepartamentoRepLegal {
            get { return m_sDepartamentoRepLegal; }
            set { m_sDepartamentoRepLegal = value; }
        }

        private string m_sProvinciaRepLegal;
        public string sProvinciaRepLegal {
            get { return m_sProvinciaRepLegal; }
            set { m_sProvinciaRepLegal = value; }
        }

        /// <summary>
        /// sNombreRepLegal and sNomRepLegal are separate fields, so setting one leaves the other
        /// unchanged.
        /// </summary>
        private string m_sNombreRepLegal;
        public string sNombreRepLegal {
            get { return m_sNombreRepLegal; }
            set { m_sNombreRepLegal = value; }
        }

        private string m_sDireccionRepLegal;
        public string sDireccionRepLegal {
            get { return m_sDireccionRepLegal; }
            set { m_sDireccionRepLegal = value; }
        }

        /// <summary>
        /// The constructor assigns new Guid(), which is Guid.Empty rather than a generated value,
        /// so freshly built objects all share the same uIdPersona.
        /// </summary>
        private Guid m_uIdPersona;
        public Guid uIdPersona {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }

        private string m_sIdDependenciaEntrega;
        public string sIdDependenciaEntrega {
            get { return m_sIdDependenciaEntrega; }
            set { m_sIdDependenciaEntrega = value; }
        }

        /// <summary>
        /// Set to 0 by the constructor.
        /// </summary>
        private int m_nIdCita;
        public int nIdCita {
            get { return m_nIdCita; }
            set { m_nIdCita = value; }
        }

        /// <summary>
        /// Read-only and recomputed on every read from sPeruanoContacto. It returns "SI" when the
        /// flag is true and "NO" when it is false; there are no other results.
        /// </summary>
        public string sPeruanoContactoCadena
        {
            get
            {
                if (sPeruanoContacto)
                {
                    return "SI";
                }
                else
                {
                    return "NO";
                }
            }
        }

        /// <summary>
        /// Mirrors sTatuaje; for example, after sTatuaje = true a read gives "SI", and after
        /// setting it back to false the next read gives "NO".
        /// </summary>
        public string sTatuajeCadena
        {
            get
            {
                if (sTatuaje)
                {
                    return "SI";
                }
                else
                {
                    return "NO";
                }
            }
        }

        /// <summary>
        /// Mirrors sDiscapacidad with the same "SI"/"NO" rule; it has no setter, so change the flag
        /// instead.
        /// </summary>
        public string sDiscapacidadCadena
        {
            get
            {
                if (sDiscapacidad)
                {
                    return "SI";
                }
                else
                {
                    return "NO";
                }
            }
        }

        /// <summary>
        /// Mirrors sEmbarazo; a new object reads "NO" because the constructor leaves the flag
        /// false.
        /// </summary>
        public string sEmbarazoCadena
        {
            get
            {
                if (sEmbarazo)
                {
                    return "SI";
                }
                else
                {
                    return "NO";
                }
            }
        }

        /// <summary>
        /// Mirrors sEnfermedad using the same two-way mapping.
        /// </summary>
        public string sEnfermedadCadena
        {
            get
            {
                if (sEnfermedad)
                {
                    return "SI";
                }
                else
                {
                    return "NO";
                }
            }
        }

        /// <summary>
        /// Mirrors sRefugiado using the same two-way mapping.
        /// </summary>
        public string sRefugiadoCadena
        {
            get
            {
                if (sRefugiado)
                {
                    return "SI";
                }
                else
                {
                    return "NO";
                }
            }
        }

        /// <summary>
        /// Mirrors only sResidenciaExtranjero; sPaisResidenciaExtranjero has no effect on the
        /// result.
        /// </summary>
        public string sResidenciaExtranjeroCadena
        {
            get
            {
                if (sResidenciaExtranjero)
                {
                    return "SI";
                }
                else
                {
                    return "NO";
                }
            }
        }

        /// <summary>
        /// Mirrors sEstudiosPeru using the same two-way mapping.
        /// </summary>
        public string sEstudiosPeruCadena
        {
            get
            {
                if (sEstudiosPeru)
                {
                    return "SI";
                }
                else
                {
                    return "NO";
                }
            }
        }

        /// <summary>
        /// Separate from sTipoVia; setting one does not fill in the other. The constructor sets it
        /// to "".
        /// </summary>
        private string m_sTipoViaDescripcion;
        public string sTipoViaDescripcion { 
            get { return m_sTipoViaDescripcion; }
            set { m_sTipoViaDescripcion = value; }
        }

        /// <summary>
        /// Separate from sTipoZonal; the constructor sets it to "".
        /// </summary>
        private string m_sTipoZonaDescripcion;
        public string sTipoZonaDescripcion
        {
            get { return m_sTipoZonaDescripcion; }
            set { m_sTipoZonaDescripcion = value; }
        }
        
        private byte[] m_xDocumento;
        private byte[] xDocumento {
            get { return m_xDocumento; }
            set { m_xDocumento = value; }
        }
        
        /// <summary>
        /// Not assigned by the constructor, so it starts as null while most other strings start as
        /// "".
        /// </summary>
        private string m_sNumeroTramite;
        public string sNumeroTramite { 
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }


        /// <summary>
        /// Runs every assignment through the public setters. It leaves sTipo, sNumeroTramite and
        /// the byte-array field at their defaults. The false and 0 assignments restate language
        /// defaults; the "" and DateTime.Now assignments are what actually change the starting
        /// state.
        /// </summary>
        public InformacionComplementaria() {
            nIdInfoComplementariaPTP = 0;
            sCodigo = ""; 
            sPaterno = "";
            sMaterno = "";
            sNombre = "";			
            // DateTime.Now gives local time and is read again at every use. Birth, entry, audit,
            // registration and legal-representative dates can therefore differ slightly within one
            // object.
            dFechaNacimiento = DateTime.Now; 
            sTipoDoc = "";
            sNumeroDoc = "";
            sSexo = "";
            dFechaIngreso = DateTime.Now; 
            dFechaHoraAud = DateTime.Now; 
            sPuntoAcceso = "";
            sPaisNacionalidad = "";
            sDepartamento = "";
            sProvincia = "";
            sDistrito = "";
            sTipoVia = "";
            sDescripcionVia = "";
            sTipoZonal = "";
            sDescripcionZonal = "";
            sNumeroDir = ""; 
            sPisoDir = ""; 
            sManzanaDir = "";
            sLoteDir = "";
            sKmDir = ""; 
            sDireccionBeneficiario = "";
            sCorreoElectronico = "";
            sTelefono = "";
            // From here the flags are reset to false one by one, so every Cadena property of a new
            // object reads "NO".
            sPeruanoContacto = false; 
            sTipoDocContacto = ""; 
            sNumeroDocContacto = ""; 
            sNombreContacto = "";
            sPaternoContacto = "";
            sMaternoContacto = "";
            sDireccionContacto = "";
            sCorreoElectronicoContacto = "";
            sTelefonoContacto = "";
            sCabello = 0; 
            sOjos = 0; 
            sEstatura = "";
            sTatuaje = false;
            sReligion = "";
            sEstadoCivil = ""; 
            sEmbarazo = false;
            sDiscapacidad = false;
            sEnfermedad = false;
            sRefugiado = false;
            sResidenciaExtranjero = false;
            sPaisResidenciaExtranjero = ""; 
            sNivelEducativo = ""; 
            sSituacionNivelEducativo = ""; 
            sGradoNivelEducativo = ""; 
            sOcupacion = "";
            sEstudiosPeru = false; 
            dFechaReg = DateTime.Now; 
            dFechaAuditoria = DateTime.Now; 
            bActivo = false; 
            nIdSesion = 0;
            sIdDocRepLegal = "";
            sNumDocRepLegal = "";
            sNomRepLegal = "";
            sPriApeRepLegal = "";
            sSegApeRepLegal = "";
            dFecNacRepLegal = DateTime.Now; 
            sSexoRepLegal = "";
            sNacionalidadRepLegal = "";
            sCorreoRepLegal = "";
            sCelularRepLegal = "";
            sTipoFiliacionRepLegal = ""; 
            sDepartamentoRepLegal = ""; 
            sProvinciaRepLegal = ""; 
            sNombreRepLegal = ""; 
            sDireccionRepLegal = ""; 
            // Guid.Empty, not a unique identifier; a caller must assign a real value if one is
            // needed.
            uIdPersona = new Guid();
            sIdDependenciaEntrega ="";
            nIdCita = 0; 
            // These last two strings also start as "", so the descriptions differ from sTipo and
            // sNumeroTramite, which stay null.
            sTipoViaDescripcion = "";
            sTipoZonaDescripcion = "";
        }
    
    }
}
