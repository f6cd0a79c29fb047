/*
 * Holds one survey record as a serializable data object: identity and nationality, dates, a
 * movement identifier, yes/no health and travel answers, contact data, a free-text address and the
 * same address broken into parts, plus two child lists of detail rows and visited countries.
 * Properties pass straight through to private fields without checks. Some public names differ from
 * their fields, such as nIdEncuesta over nDnrId and the two list properties, so find a field
 * through its property rather than by name. The constructor fills every member, including empty
 * lists, before any caller touches it.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Runtime serialization stores private fields by name and follows the two lists into their
    /// elements, so EncuestaDetalle and EncuestaPaisVisitado must also be serializable for a
    /// populated object to serialize.
    /// </summary>
    [System.SerializableAttribute()]
    public class Encuesta
    {
        private string sDnrTipo;
        private int nDnrId;
        private DateTime dDnrFecha;
        private string sDnrNombre;
        private string sDnrApellido;
        private string sDnrIdPaisNacionalidad;
        private DateTime dDnrNacimiento;
        private Guid? uDnrIdPersona;
        private string sDnrIdMovMigratorio;
        private bool bDnrEstuvoChina;
        private bool bDnrConocidoInfectado;
        private string sDnrDireccion;
        private bool bDnrActivo;
        private int nDnrIdSesion;
        private DateTime dDnrFechaHoraAud;
        private int nDnrCodigo;
        /// <summary>
        /// The property hands out this same list, not a copy, so adding to what the getter returns
        /// changes this object; the visited-country list below behaves the same way.
        /// </summary>
        private List<EncuestaDetalle> aDeclaracionDetalle;
        private string sDnrEmail;
        private string sDnrTelefono;
        private bool bDnrAislamientoDomiciliario;
        private string sDnrIdPaisTransito;
        private List<EncuestaPaisVisitado> aListaPais;
        /// <summary>
        /// Address parts kept alongside sDireccion; nothing here keeps them and the free-text
        /// address in agreement, so a caller that changes one must update the other itself.
        /// </summary>
        private int nDnrIdTipoVia;
        private string sDnrDescripcionVia;
        private int nDnrIdTipoZona;
        private string sDnrDescripcionZona;
        private string sDnrNumero;
        private string sDnrInterior;
        private string sDnrPiso;
        private string sDnrMz;
        private string sDnrLote;
        private string sDnrKm;
        private string sDnrIdUbigeo;

        public string sTipo { get => sDnrTipo; set => sDnrTipo = value; }

        public int nIdEncuesta { get => nDnrId; set => nDnrId = value; }
        
        public DateTime dFecha { get => dDnrFecha; set => dDnrFecha = value; }
        
        public string sNombre { get => sDnrNombre; set => sDnrNombre = value; }
        
        public string sApellido { get => sDnrApellido; set => sDnrApellido = value; }
        
        public string sIdPaisNacionalidad { get => sDnrIdPaisNacionalidad; set => sDnrIdPaisNacionalidad = value; }
        
        public DateTime dNacimiento { get => dDnrNacimiento; set => dDnrNacimiento = value; }
        
        public Guid? uIdPersona { get => uDnrIdPersona; set => uDnrIdPersona = value; }
        
        public string sIdMovMigratorio { get => sDnrIdMovMigratorio; set => sDnrIdMovMigratorio = value; }
        
        public bool bEstuvoChina { get => bDnrEstuvoChina; set => bDnrEstuvoChina = value; }

        public bool bConocidoInfectado { get => bDnrConocidoInfectado; set => bDnrConocidoInfectado = value; }

        public string sDireccion { get => sDnrDireccion; set => sDnrDireccion = value; }

        public bool bActivo { get => bDnrActivo; set => bDnrActivo = value; }

        public int nIdSesion { get => nDnrIdSesion; set => nDnrIdSesion = value; }

        public DateTime dFechaHoraAud { get => dDnrFechaHoraAud; set => dDnrFechaHoraAud = value; }
        
        public int nCodigo { get => nDnrCodigo; set => nDnrCodigo = value; }
        
        /// <summary>
        /// The setter accepts null and replaces the list the constructor created, after which the
        /// getter returns null; callers that add rows should keep a list in place.
        /// </summary>
        public List<EncuestaDetalle> ListaDetalle { get => aDeclaracionDetalle; set => aDeclaracionDetalle = value; }
        
        public string sEmail { get => sDnrEmail; set => sDnrEmail = value; }

        public string sTelefono { get => sDnrTelefono; set => sDnrTelefono = value; }
        
        public bool bAislamientoDomiciliario { get => bDnrAislamientoDomiciliario; set => bDnrAislamientoDomiciliario = value; }

        public string sIdPaisTransito { get => sDnrIdPaisTransito; set => sDnrIdPaisTransito = value; }

        public List<EncuestaPaisVisitado> ListaPaisVisitado { get => aListaPais; set => aListaPais = value; }

        public int nIdTipoVia { get => nDnrIdTipoVia; set => nDnrIdTipoVia = value; }

        public string sDescripcionVia { get => sDnrDescripcionVia; set => sDnrDescripcionVia = value; }

        public int nIdTipoZona { get => nDnrIdTipoZona; set => nDnrIdTipoZona = value; }

        public string sDescripcionZona { get => sDnrDescripcionZona; set => sDnrDescripcionZona = value; }

        public string sNumero { get => sDnrNumero; set => sDnrNumero = value; }

        public string sInterior { get => sDnrInterior; set => sDnrInterior = value; }

        public string sPiso { get => sDnrPiso; set => sDnrPiso = value; }

        public string sMz { get => sDnrMz; set => sDnrMz = value; }

        public string sLote { get => sDnrLote; set => sDnrLote = value; }

        public string sKm { get => sDnrKm; set => sDnrKm = value; }

        public string sIdUbigeo { get => sDnrIdUbigeo; set => sDnrIdUbigeo = value; }

        public Encuesta()
        {
            this.sTipo = "";
            this.nIdEncuesta = 0;
            // Both dates and the audit timestamp take local clock time at construction rather than
            // DateTime.MinValue, so an unset birth date cannot be told apart by value from a real
            // one.
            this.dFecha = DateTime.Now;
            this.sNombre = "";
            this.sApellido = "";
            this.sIdPaisNacionalidad = "";
            this.dNacimiento = DateTime.Now;
            // Assigns a non-null Guid, so HasValue is already true on a new object.
            this.uIdPersona = new Guid();
            this.sIdMovMigratorio = "";
            this.bEstuvoChina = false;
            this.bConocidoInfectado = false;
            this.sDireccion = "";
            this.bActivo = false;
            this.nIdSesion = 0;
            this.dFechaHoraAud = DateTime.Now;
            this.nCodigo = 0;
            // Both lists start empty instead of null so callers can add rows at once.
            this.ListaDetalle = new List<EncuestaDetalle>();
            this.sEmail = "";
            this.sTelefono = "";
            this.bAislamientoDomiciliario = false;
            this.sIdPaisTransito = "";
            this.ListaPaisVisitado = new List<EncuestaPaisVisitado>();
            this.nIdTipoVia = 0;
            this.sDescripcionVia = "";
            this.nIdTipoZona = 0;
            this.sDescripcionZona = "";
            this.sNumero = "";
            this.sInterior = "";
            this.sPiso = "";
            this.sMz = "";
            this.sLote = "";
            this.sKm = "";
            this.sIdUbigeo = "";
        }
    }
}
