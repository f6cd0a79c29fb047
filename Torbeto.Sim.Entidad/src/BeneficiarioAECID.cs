/*
 * Holds one beneficiary record as a flat serializable set of properties, each a plain getter and
 * setter over its own private field, with no checks or derived values. The parameterless
 * constructor is the only way to build one and gives every field a default. Callers set what they
 * know afterwards and read empty strings, zeros, false or the construction time for anything they
 * leave untouched.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class BeneficiarioAECID
    {
        private string m_Tipo;
        private int m_IdRegistro;
        private string m_CodCitaWeb;
        private string m_IdDocumento;
        private string m_Numero;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_IdPaisNacionalidad;
        private string m_IdPaisNacimiento;
        private DateTime m_FechaNacimiento;
        private string m_Sexo;
        private int m_IdCargaAECID;
        private string m_NroRecibo;
        private string m_NumeroOficio;
        private DateTime m_dFechaOficio;
        /// <summary>
        /// This is the only nullable number, so it can mean "no amount"; the constructor starts it
        /// at 0, not null, so it is null only if a caller later assigns null.
        /// </summary>
        private int? m_nMontoSolicitud;
        private string m_NumeroTramite;
        private bool m_Activo;
        private int m_IdSesion;

        public string sTipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public int nIdRegistro
        {
            get { return m_IdRegistro; }
            set { m_IdRegistro = value; }
        }
        
       

        public string sCodCitaWeb
        {
            get { return m_CodCitaWeb; }
            set { m_CodCitaWeb = value; }
        }

        public string sIdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        public string sNumero
        {
            get { return m_Numero; }
            set { m_Numero = value; }
        }

        public string sPaterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }

        public string sMaterno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }

        public string sNombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string sIdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }

        public string sIdPaisNacimiento
        {
            get { return m_IdPaisNacimiento; }
            set { m_IdPaisNacimiento = value; }
        }

        public DateTime dFechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        public string sSexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }

        public int nIdCargaAECID
        {
            get { return m_IdCargaAECID; }
            set { m_IdCargaAECID = value; }
        }

        public string sNroRecibo
        {
            get { return m_NroRecibo; }
            set { m_NroRecibo = value; }
        }

        public string sNumeroOficio
        {
            get { return m_NumeroOficio; }
            set { m_NumeroOficio = value; }
        }

        public DateTime dFechaOficio
        {
            get { return m_dFechaOficio; }
            set { m_dFechaOficio = value; }
        }

        public int? nMontoSolicitud
        {
            get { return m_nMontoSolicitud; }
            set { m_nMontoSolicitud = value; }
        }
        public string sNumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public bool bActivo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
        public int nIdSesion
        {
            get { return m_IdSesion; }
            set { m_IdSesion = value; }
        }

        //------INICIO----CONSTRUCTOR----------
        public BeneficiarioAECID()
        {
            // Every string starts as an empty string rather than null, so code reading an
            // untouched instance can call string members without a null check, unless a caller
            // later assigns null.
            this.sTipo = "";
            // Integer identifiers start at 0; nothing here records whether a 0 came from this
            // default or from a caller.
            this.nIdRegistro = 0;
            this.sCodCitaWeb = "";
            this.sIdDocumento = "";
            this.sNumero = "";
            this.sPaterno = "";
            this.sMaterno = "";
            this.sNombre = "";
            this.sIdPaisNacionalidad = "";
            this.sIdPaisNacimiento = "";
            // Both dates default to the clock at construction, not DateTime.MinValue, so an unset
            // birth date reads as a birth at creation time; the two Now calls may differ by a few
            // ticks.
            this.dFechaNacimiento = DateTime.Now; ;
            this.sSexo = "";
            this.nIdCargaAECID = 0;
            this.sNroRecibo = "";
            this.sNumeroOficio = "";
            this.dFechaOficio = DateTime.Now;
            // The amount starts at 0 despite being nullable, so a fresh instance never reports a
            // missing amount.
            this.nMontoSolicitud = 0;
            this.sNumeroTramite = "";
            // A new record starts inactive; a caller must set bActivo to true explicitly.
            this.bActivo = false;
            this.nIdSesion = 0;
        }

        //------FIN---CONSTRUCTOR----------
    }
}
