/*
 * Carries one record's values (numbers, a type id and description, dates, a file as bytes, an
 * optional Guid) together with date bounds, three bool flags, an int flag, three more ints and
 * name fields, all in one serializable object. The full constructor fills ten of these from
 * non-nullable arguments, and every other member keeps its default until it is assigned through
 * its property. Nothing in the class reads or checks any value, so the meaning of the flags and
 * counters rests with the callers that set them.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class ExpedienteElectronico
    {
        #region Atributos
        private int m_NumeroInterno;
        private int m_IdTipoTramite;
        private string m_DescripcionTipoTramite;
        /// <summary>
        /// Nullable, unlike FechaExpediente, so a record built with the empty constructor reports
        /// no document date (HasValue false) instead of DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> m_FechaDocumento;
        private string m_NumeroTramite;
        private string m_Observacion; 
        private string m_NumeroExpediente;
        private DateTime m_FechaExpediente;
        private byte[] m_xArchivoSustento;
        private Nullable<Guid> m_IdIndiceDigital;
        private Nullable<DateTime> m_FechaInicio;
        private Nullable<DateTime> m_FechaFin;
        /// <summary>
        /// These initializers give the same values as the runtime defaults, so the three flags
        /// start false and FiltroDatosPersonal starts at 0.
        /// </summary>
        private bool m_FiltroQuiosco = false;
        private bool m_FiltroAG = false;
        private bool m_FiltroExp = false;
        private int m_IdTipo;
        private int m_TablaInicio;
        private int m_TablaFinal;
        private int m_Total;
        private string sIdDependencia;
        private int m_FiltroDatosPersonal = 0;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_Nombre;
        private string m_Paterno;
        private string m_Materno;   
        #endregion

        #region Constructor        
        /// <summary>
        /// Constructor Clase ExpedienteElectronico.
        /// </summary>
        public ExpedienteElectronico()
        {

        }

        /// <summary>
        /// Takes DateTime and Guid rather than their nullable forms, so a record built here always
        /// has a value in FechaDocumento and IdIndiceDigital, while the file bytes, date bounds,
        /// flags, counters and name fields stay at their defaults.
        /// </summary>
        public ExpedienteElectronico(int m_NumeroInterno, int m_IdTipoTramite, string m_DescripcionTipoTramite, 
            DateTime m_FechaDocumento, string m_NumeroTramite, string m_Observacion, string m_NumeroExpediente,
            DateTime m_FechaExpediente, Guid m_IdIndiceDigital, int m_IdTipo)
        {
            // Each parameter shares its name with a field, so the assignments go through
            // this-qualified properties; a bare m_NumeroInterno = m_NumeroInterno would assign the
            // parameter to itself and leave the field unchanged.
            this.NumeroInterno = m_NumeroInterno;
            this.IdTipoTramite = m_IdTipoTramite;
            this.DescripcionTipoTramite = m_DescripcionTipoTramite;
            this.FechaDocumento = m_FechaDocumento;
            this.NumeroTramite = m_NumeroTramite;
            this.Observacion = m_Observacion;
            this.NumeroExpediente = m_NumeroExpediente;
            this.FechaExpediente = m_FechaExpediente;
            this.IdIndiceDigital = m_IdIndiceDigital;
            this.IdTipo = m_IdTipo;
            }

        
        #endregion
        #region Propiedades

        /// <summary>
        /// Obtiene o asigna el número interno del expediente
        /// </summary>
        public int NumeroInterno
        {
            get { return m_NumeroInterno; }
            set { m_NumeroInterno = value; }
        }
        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }
        public string DescripcionTipoTramite
        {
            get { return m_DescripcionTipoTramite; }
            set { m_DescripcionTipoTramite = value; }
        }
        public Nullable<DateTime> FechaDocumento
        {
            get { return m_FechaDocumento; }
            set { m_FechaDocumento = value; }
        }
        public string NumeroTramite 
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
        public string NumeroExpediente
        {
            get { return m_NumeroExpediente; }
            set { m_NumeroExpediente = value; }
        }
        public DateTime FechaExpediente
        {
            get { return m_FechaExpediente; }
            set { m_FechaExpediente = value; }
        }
        /// <summary>
        /// Both bounds are nullable and independent, and no check keeps FechaInicio before FechaFin
        /// or requires both to be set.
        /// </summary>
        public Nullable<DateTime> FechaInicio
        {
            get { return m_FechaInicio; }
            set { m_FechaInicio = value; }
        }
        public Nullable<DateTime> FechaFin
        {
            get { return m_FechaFin; }
            set { m_FechaFin = value; }
        }
        /// <summary>
        /// Filtro Seleccionar Quioscos
        /// </summary>
        public bool FiltroQuiosco
        {
            get { return m_FiltroQuiosco; }
            set { m_FiltroQuiosco = value; }
        }
        /// <summary>
        /// Filtro Seleccionar Atencion al Ciudadano
        /// </summary>
        public bool FiltroAG
        {
            get { return m_FiltroAG; }
            set { m_FiltroAG = value; }
        }
        /// <summary>
        /// Filtro Seleccionar Sustento del Expediente
        /// </summary>
        public bool FiltroExp
        {
            get { return m_FiltroExp; }
            set { m_FiltroExp = value; }
        }
        /// <summary>
        /// The getter and setter pass the array reference through, so writing into the returned
        /// array alters this object, and later changes to an array the caller assigned show up here
        /// too.
        /// </summary>
        public byte[] XArchivoSustento
        {
            get { return m_xArchivoSustento; }
            set { m_xArchivoSustento = value; }
        }
        /// <summary>
        /// Null when the empty constructor was used and nothing was assigned; the full constructor
        /// always sets a value, which is Guid.Empty if that was passed.
        /// </summary>
        public Nullable<Guid> IdIndiceDigital
        {
            get { return m_IdIndiceDigital; }
            set { m_IdIndiceDigital = value; }
        }
        public int IdTipo
        {
            get { return m_IdTipo; }
            set { m_IdTipo = value; }
        }
        /// <summary>
        /// These three ints are stored as given, and no code here relates Total to TablaInicio or
        /// TablaFinal or rejects negative values.
        /// </summary>
        public int TablaInicio
        {
            get { return m_TablaInicio; }
            set { m_TablaInicio = value; }
        }
        public int TablaFinal
        {
            get { return m_TablaFinal; }
            set { m_TablaFinal = value; }
        }
        public int Total
        {
            get { return m_Total; }
            set { m_Total = value; }
        }
        public string IdDependencia
        {
            get { return sIdDependencia; }
            set { sIdDependencia = value; }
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
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }
        /// <summary>
        /// An int rather than a bool, so it can hold any value; it starts at 0 from its
        /// initializer.
        /// </summary>
        public int FiltroDatosPersonal
        {
            get { return m_FiltroDatosPersonal; }
            set { m_FiltroDatosPersonal = value; }
        }
        #endregion
    }
}
