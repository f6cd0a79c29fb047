/*
 * Holds the data of one procedure as a serializable object that inherits Tramite. It adds
 * PasNumero, name, birth, document and address fields, physical traits, previous-procedure
 * details, attempt counters and display flags. It also carries separate nested Tramite, Pasaporte
 * and Peruano objects plus an optional list of further TramitePas instances. Nothing is computed;
 * every property reads and writes one field. The long constructor fills most fields in one call,
 * while IdSesion, the three flags and the list are left for the caller to set afterwards.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Inherits Tramite and also holds a separate Tramite in m_Tramite. This object's inherited
    /// members and the Tramite property therefore refer to two different objects, and they are not
    /// kept in step.
    /// </summary>
    [Serializable]
    public class TramitePas : Tramite
    {
        #region Campos
        private string m_PasNumero;
        /// <summary>
        /// Field initializers run before either constructor body, so a parameterless instance
        /// starts with EstadoAnterior "N" and IdEtapaActual 1. The long constructor overwrites both
        /// with its arguments, even when those are null or 0.
        /// </summary>
        private string m_EstadoAnterior = "N";
        private DateTime? m_FechaExpAnterior;
        private DateTime? m_FechaRevAnterior;
        private int m_IdEtapaActual = 1;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private DateTime? m_FechaNacimiento;
        private string m_Sexo;
        private string m_IdPaisNacimiento;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_IdEstadoCivil;
        private string m_IdProfesion;
        /// <summary>
        /// Estatura and the two colour ids are decimals, so they default to 0 and can't be null; an
        /// unknown value has no distinct representation.
        /// </summary>
        private decimal m_Estatura;
        private string m_Domicilio;
        private string m_Telefono;
        private string m_IdUbigeoDomicilio;
        private decimal m_IdColorOjos;
        private decimal m_IdColorCabello;
        private int m_IdSesion;
        /// <summary>
        /// The three counters start at 0 and are only stored; nothing here increments or limits
        /// them.
        /// </summary>
        private int m_IntentosOCRB;
        private int m_NroIntentoImpresion;
        private int m_NroImpFormulario;
        private string m_EstadoRq;
        /// <summary>
        /// Nullable dates stay null when not supplied, and the constructor copies a given null as
        /// is.
        /// </summary>
        private DateTime? m_FechaRq;
        private string m_TipoControl;
        private string m_IdDependenciaAnt;
        private DateTime? m_FechaTramiteAnt;
        private string m_TramiteAnterior;
        private string m_idDedo;
        /// <summary>
        /// The three flags default to false, and neither constructor sets them.
        /// </summary>
        private bool m_STextoHtml;
        private bool m_MuestraImagenOblevan;
        private bool m_ConsultadoxOblevan;

        /// <summary>
        /// Created eagerly, so Tramite, Pasaporte and Peruano are non-null unless a caller assigns
        /// null. Binary serialization requires all three types to be serializable.
        /// </summary>
        Tramite m_Tramite = new Tramite();
        Pasaporte m_Pasaporte = new Pasaporte();
        Peruano m_Peruano = new Peruano();
        /// <summary>
        /// Unlike the nested objects, this starts null under both constructors, so callers must
        /// check for null before iterating or adding. When set, serialization walks each listed
        /// TramitePas, including its own list.
        /// </summary>
        List<TramitePas> m_TramitesAutogenerados = null;
        #endregion

        #region Constructores
        public TramitePas()
        {
        }

        /// <summary>
        /// Parameter order differs from field order, and many neighbouring parameters share a type,
        /// such as the run of strings at the start, so swapped positional arguments compile without
        /// error. The this. prefix is needed because the parameters reuse the field names.
        /// </summary>
        public TramitePas(string m_NumeroTramite, string m_PasNumero, string m_IdPaisNacimiento, string m_IdDocumento, string m_NumeroDoc, string m_IdProfesion,
            string m_IdDependenciaAnt, string m_TramiteAnterior, DateTime? m_FechaTramiteAnt, string m_EstadoAnterior, DateTime? m_FechaExpAnterior,
            DateTime? m_FechaRevAnterior, string m_Paterno, string m_Materno, string m_Nombre, DateTime? m_FechaNacimiento, string m_Sexo,
            decimal m_Estatura, string m_IdUbigeoDomicilio, string m_Domicilio, string m_Telefono, decimal m_IdColorOjos, decimal m_IdColorCabello,
            string m_IdEstadoCivil, int m_IdEtapaActual, int m_IntentosOCRB, int m_NroIntentoImpresion, int m_NroImpFormulario, string m_EstadoRq,
            DateTime? m_FechaRq, string m_idDedo, string m_TipoControl)
        {
            // NumeroTramite has no field in this class, so it is set through the property
            // inherited from Tramite rather than directly.
            this.NumeroTramite = m_NumeroTramite;
            this.m_PasNumero = m_PasNumero;
            this.m_IdPaisNacimiento = m_IdPaisNacimiento;
            this.m_IdDocumento = m_IdDocumento;
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_IdProfesion = m_IdProfesion;
            this.m_IdDependenciaAnt = m_IdDependenciaAnt;
            this.m_TramiteAnterior = m_TramiteAnterior;
            this.m_FechaTramiteAnt = m_FechaTramiteAnt;
            this.m_EstadoAnterior = m_EstadoAnterior;
            this.m_FechaExpAnterior = m_FechaExpAnterior;
            this.m_FechaRevAnterior = m_FechaRevAnterior;
            this.m_Paterno = m_Paterno;
            this.m_Materno = m_Materno;
            this.m_Nombre = m_Nombre;
            this.m_FechaNacimiento = m_FechaNacimiento;
            this.m_Sexo = m_Sexo;
            this.m_Estatura = m_Estatura;
            this.m_IdUbigeoDomicilio = m_IdUbigeoDomicilio;
            this.m_Domicilio = m_Domicilio;
            this.m_Telefono = m_Telefono;
            this.m_IdColorOjos = m_IdColorOjos;
            this.m_IdColorCabello = m_IdColorCabello;
            this.m_IdEstadoCivil = m_IdEstadoCivil;
            // Overrides the initializer value, so passing 0 here replaces the initial 1.
            this.m_IdEtapaActual = m_IdEtapaActual;
            this.m_IntentosOCRB = m_IntentosOCRB;
            this.m_NroIntentoImpresion = m_NroIntentoImpresion;
            this.m_NroImpFormulario = m_NroImpFormulario;
            this.m_EstadoRq = m_EstadoRq;
            this.m_FechaRq = m_FechaRq;
            this.m_idDedo = m_idDedo;
            this.m_TipoControl = m_TipoControl;
        }
        #endregion

        #region Metodos Set Get

        /// <summary>
        /// Set only through this property; no constructor parameter feeds it.
        /// </summary>
        public bool MuestraImagenOblevan
        {
            get { return m_MuestraImagenOblevan; }
            set { m_MuestraImagenOblevan = value; }
        }
        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }
        public string EstadoAnterior
        {
            get { return m_EstadoAnterior; }
            set { m_EstadoAnterior = value; }
        }
        public DateTime? FechaExpAnterior
        {
            get { return m_FechaExpAnterior; }
            set { m_FechaExpAnterior = value; }
        }
        public DateTime? FechaRevAnterior
        {
            get { return m_FechaRevAnterior; }
            set { m_FechaRevAnterior = value; }
        }
        public int IdEtapaActual
        {
            get { return m_IdEtapaActual; }
            set { m_IdEtapaActual = value; }
        }
        /// <summary>
        /// ApellidoPaterno and ApellidoMaterno expose m_Paterno and m_Materno under different
        /// names, and the constructor's m_Paterno and m_Materno parameters land here.
        /// </summary>
        public string ApellidoPaterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }
        public string ApellidoMaterno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public DateTime? FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }
        public string IdPaisNacimiento
        {
            get { return m_IdPaisNacimiento; }
            set { m_IdPaisNacimiento = value; }
        }
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        public string IdEstadoCivil
        {
            get { return m_IdEstadoCivil; }
            set { m_IdEstadoCivil = value; }
        }
        public string IdProfesion
        {
            get { return m_IdProfesion; }
            set { m_IdProfesion = value; }
        }
        public decimal Estatura
        {
            get { return m_Estatura; }
            set { m_Estatura = value; }
        }
        public string Domicilio
        {
            get { return m_Domicilio; }
            set { m_Domicilio = value; }
        }
        public string Telefono
        {
            get { return m_Telefono; }
            set { m_Telefono = value; }
        }
        public string IdUbigeoDomicilio
        {
            get { return m_IdUbigeoDomicilio; }
            set { m_IdUbigeoDomicilio = value; }
        }
        public decimal IdColorOjos
        {
            get { return m_IdColorOjos; }
            set { m_IdColorOjos = value; }
        }
        public decimal IdColorCabello
        {
            get { return m_IdColorCabello; }
            set { m_IdColorCabello = value; }
        }
        /// <summary>
        /// IdSesion is absent from the long constructor, so after that constructor runs it stays 0
        /// until set.
        /// </summary>
        public int IdSesion
        {
            get { return m_IdSesion; }
            set { m_IdSesion = value; }
        }
        public int IntentosOCRB
        {
            get { return m_IntentosOCRB; }
            set { m_IntentosOCRB = value; }
        }
        public int NroIntentoImpresion
        {
            get { return m_NroIntentoImpresion; }
            set { m_NroIntentoImpresion = value; }
        }
        public int NroImpFormulario
        {
            get { return m_NroImpFormulario; }
            set { m_NroImpFormulario = value; }
        }
        public string EstadoRq
        {
            get { return m_EstadoRq; }
            set { m_EstadoRq = value; }
        }
        public DateTime? FechaRq
        {
            get { return m_FechaRq; }
            set { m_FechaRq = value; }
        }
        public string TipoControl
        {
            get { return m_TipoControl; }
            set { m_TipoControl = value; }
        }
        public string IdDependenciaAnt
        {
            get { return m_IdDependenciaAnt; }
            set { m_IdDependenciaAnt = value; }
        }
        public DateTime? FechaTramiteAnt
        {
            get { return m_FechaTramiteAnt; }
            set { m_FechaTramiteAnt = value; }
        }
        public string TramiteAnterior
        {
            get { return m_TramiteAnterior; }
            set { m_TramiteAnterior = value; }
        }
        public string IdDedo
        {
            get { return m_idDedo; }
            set { m_idDedo = value; }
        }
        /// <summary>
        /// Returns the nested m_Tramite, not this instance, even though TramitePas is itself a
        /// Tramite.
        /// </summary>
        public Tramite Tramite
        {
            get { return m_Tramite; }
            set { m_Tramite = value; }
        }
        public Pasaporte Pasaporte
        {
            get { return m_Pasaporte; }
            set { m_Pasaporte = value; }
        }
        public Peruano Peruano
        {
            get { return m_Peruano; }
            set { m_Peruano = value; }
        }
        /// <summary>
        /// Returns the list itself, so changes made through the returned list affect this object.
        /// It may return null.
        /// </summary>
        public List<TramitePas> TramitesAutogenerados
        {
            get { return m_TramitesAutogenerados; }
            set { m_TramitesAutogenerados = value; }
        }
        public bool STextoHtml
        {
            get { return m_STextoHtml; }
            set { m_STextoHtml = value; }
        }
        /// <summary>
        /// Stored as given, like STextoHtml and MuestraImagenOblevan; nothing here links the three
        /// flags.
        /// </summary>
        public bool ConsultadoxOblevan
        {
            get { return m_ConsultadoxOblevan; }
            set { m_ConsultadoxOblevan = value; }
        }
        #endregion

    }
}
