/*
 * Holds one sworn-declaration record as a plain serializable data object: identity and document
 * data, birth and entry dates, travel route and seat, contact details, visited countries, address,
 * stay, contact and illness answers, an audit timestamp, and numeric and Guid identifiers. Every
 * public property reads and writes its private backing field directly, with no checks or
 * conversion, so any value, including null, is stored as given. The constructor sets each member
 * to a known value, so a new object can then be filled property by property in any order.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// The attribute lets runtime serializers store the private fields by name, so renaming or
    /// retyping a backing field changes the stored shape and can break reading data written before
    /// the change.
    /// </summary>
    [System.SerializableAttribute()]
    public class DeclaracionJuradaCovit
    {
        /// <summary>
        /// Backing fields, reached only through the properties below; each property name is its
        /// field name without the Djeo infix.
        /// </summary>
        private string sDjeoTipo;
        private string sDjeoTipoDocumento;
        private string sDjeoNumeroDocumento;
        private DateTime dDjeoFechaNacimiento;
        private string sDjeoIdPais;
        private string sDjeoPrimerApellido;
        private string sDjeoSegundoApellido;
        private string sDjeoNombres;
        private string sDjeoIdPaisNacionalidad;
        private DateTime dDjeoFechaIngreso;
        private string sDjeoIdPaisProcedencia;
        private string sDjeoIdViaTransporteIngreso;
        private string sDjeoNombreRazon;
        private string sDjeoNumeroVuelo;
        private string sDjeoNumeroAsiento;
        private string sDjeoTelefonoContacto;
        private string sDjeoEmail;
        private string sDjeoPaisesVisitados;
        private string sDjeoDireccionPeru;
        private string sDjeoFamiliar;
        private string sDjeoPermanencia;
        private bool bDjeoIndicadorContactoConPersonaCovit;
        private string sDjeoEnfermedad;
        private string sDjeoSintomas;
        private DateTime dDjeoFechaHoraAud;
        private bool bDjeoResidentePeru;
        private int nDjeoIdEmpresaTransporteIngreso;
        private int nDjeoIdDeclaracionJurada;
        /// <summary>
        /// Nullable, unlike the other identifiers, so the type allows a record with no person
        /// attached; the constructor still does not leave it null.
        /// </summary>
        private Guid? uDjeoIdPersona;

        /// <summary>
        /// Each property is a pass-through to one field: getters return the stored value and
        /// setters overwrite it without validation, trimming or null checks.
        /// </summary>
        public string sTipo { get => sDjeoTipo; set => sDjeoTipo = value; }

        public string sTipoDocumento { get => sDjeoTipoDocumento; set => sDjeoTipoDocumento = value; }

        public string sNumeroDocumento { get => sDjeoNumeroDocumento; set => sDjeoNumeroDocumento = value; }

        public DateTime dFechaNacimiento { get => dDjeoFechaNacimiento; set => dDjeoFechaNacimiento = value; }

        public string sIdPais { get => sDjeoIdPais; set => sDjeoIdPais = value; }
        
        public string sPrimerApellido { get => sDjeoPrimerApellido; set => sDjeoPrimerApellido = value; }
        
        public string sSegundoApellido { get => sDjeoSegundoApellido; set => sDjeoSegundoApellido = value; }
        
        public string sNombres { get => sDjeoNombres; set => sDjeoNombres = value; }

        public string sIdPaisNacionalidad { get => sDjeoIdPaisNacionalidad; set => sDjeoIdPaisNacionalidad = value; }
        
        public DateTime dFechaIngreso { get => dDjeoFechaIngreso; set => dDjeoFechaIngreso = value; }

        public string sIdPaisProcedencia { get => sDjeoIdPaisProcedencia; set => sDjeoIdPaisProcedencia = value; }

        public string sIdViaTransporteIngreso { get => sDjeoIdViaTransporteIngreso; set => sDjeoIdViaTransporteIngreso = value; }

        public string sNombreRazon { get => sDjeoNombreRazon; set => sDjeoNombreRazon = value; }

        public string sNumeroVuelo { get => sDjeoNumeroVuelo; set => sDjeoNumeroVuelo = value; }

        public string sNumeroAsiento { get => sDjeoNumeroAsiento; set => sDjeoNumeroAsiento = value; }

        public string sTelefonoContacto { get => sDjeoTelefonoContacto; set => sDjeoTelefonoContacto = value; }
        
        public string sEmail { get => sDjeoEmail; set => sDjeoEmail = value; }

        public string sPaisesVisitados { get => sDjeoPaisesVisitados; set => sDjeoPaisesVisitados = value; }

        public string sDireccionPeru { get => sDjeoDireccionPeru; set => sDjeoDireccionPeru = value; }

        public string sFamiliar { get => sDjeoFamiliar; set => sDjeoFamiliar = value; }

        public string sPermanencia { get => sDjeoPermanencia; set => sDjeoPermanencia = value; }
        
        public bool bIndicadorContactoConPersonaCovit { get => bDjeoIndicadorContactoConPersonaCovit; set => bDjeoIndicadorContactoConPersonaCovit = value; }
        
        public string sEnfermedad { get => sDjeoEnfermedad; set => sDjeoEnfermedad = value; }
        
        public string sSintomas { get => sDjeoSintomas; set => sDjeoSintomas = value; }
        
        public DateTime dFechaHoraAud { get => dDjeoFechaHoraAud; set => dDjeoFechaHoraAud = value; }
        
        public bool bResidentePeru { get => bDjeoResidentePeru; set => bDjeoResidentePeru = value; }

        public int nIdEmpresaTransporteIngreso { get => nDjeoIdEmpresaTransporteIngreso; set => nDjeoIdEmpresaTransporteIngreso = value; }

        public int nIdDeclaracionJurada { get => nDjeoIdDeclaracionJurada; set => nDjeoIdDeclaracionJurada = value; }
        
        public Guid? uIdPersona { get => uDjeoIdPersona; set => uDjeoIdPersona = value; }

        /// <summary>
        /// Strings start as empty text rather than null, booleans false and integers zero, so code
        /// reading a fresh object can call string members without null guards.
        /// </summary>
        public DeclaracionJuradaCovit()
        {
            this.sTipo = "";
            this.sTipoDocumento = "";
            this.sNumeroDocumento = "";
            // DateTime.Now is local clock time at construction, so this date and the other two
            // date members hold the moment the object was built until a caller sets them; an unset
            // birth date therefore looks like a real recent date rather than DateTime.MinValue.
            this.dFechaNacimiento = DateTime.Now;
            this.sIdPais = "";
            this.sPrimerApellido = "";
            this.sSegundoApellido = "";
            this.sNombres = "";
            this.sIdPaisNacionalidad = "";
            this.dFechaIngreso = DateTime.Now;
            this.sIdPaisProcedencia = "";
            this.sIdViaTransporteIngreso = "";
            this.sNombreRazon = "";
            this.sNumeroVuelo = "";
            this.sNumeroAsiento = "";
            this.sTelefonoContacto = "";
            this.sEmail = "";
            this.sPaisesVisitados = "";
            this.sDireccionPeru = "";
            this.sFamiliar = "";
            this.sPermanencia = "";
            this.bIndicadorContactoConPersonaCovit = false;
            this.sEnfermedad = "";
            this.sSintomas = "";
            this.dFechaHoraAud = DateTime.Now;
            this.bResidentePeru = false;
            this.nIdEmpresaTransporteIngreso = 0;
            this.nIdDeclaracionJurada = 0;
            // new Guid() is a non-null value, so uIdPersona.HasValue is already true on a fresh
            // object; HasValue alone cannot tell a set person from an unset one.
            this.uIdPersona = new Guid();
        }
    }
}
