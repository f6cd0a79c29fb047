/*
 * Holds one CertificadoUnica record: year, certificate and print numbers, dependency, person id,
 * file and procedure numbers, and the holder's personal and travel-document data, all in
 * [Serializable] fields behind plain get/set properties. The empty constructor leaves every field
 * at its default. The 17-argument constructor fills most fields in one call, and the members it
 * omits must be set through their properties afterwards.
 */
using System;
namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Device Object for business entity CertificadoUnica.
    /// </summary>
    [Serializable]
    public class CertificadoUnica
    {
        #region Miembros de la clase
        private string m_Ano;
        /// <summary>
        /// NroCertificado and NroImpresion are non-nullable Int32 (int), so an unset number reads 0
        /// rather than null.
        /// </summary>
        private Int32 m_NroCertificado;
        private string m_IdDependencia;
        /// <summary>
        /// Nullable Guid, so an unset value is null and stays distinct from Guid.Empty.
        /// </summary>
        private Guid? m_IdPersona;
        private string m_NumeroExpediente;
        private string m_NumeroTramite;
        private Int32 m_NroImpresion;
        private DateTime m_FechaEmision;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_Sexo;
        private DateTime m_FechaNacimiento;
        private string m_IdDocViaje;
        private string m_NroDocViaje;
        private string m_IdPaisNacionalidad;
        /// <summary>
        /// Both filter dates are nullable and either can be left null, whereas FechaEmision and
        /// FechaNacimiento are plain DateTime and read DateTime.MinValue until set.
        /// </summary>
        private DateTime? m_FechaInicioFiltro;
        private DateTime? m_FechaFinFiltro;
        private string m_CodigoArea;
        private string m_Observacion;
        private bool m_AutorizaCambio;
        #endregion

        public CertificadoUnica()
        {
        }

        /// <summary>
        /// Parameters share the field names, so each assignment needs "this." to reach the field;
        /// without it the parameter would be assigned to itself and the field would keep its
        /// default. NumeroTramite is not in the list, so NroImpresion comes right after
        /// NumeroExpediente. NumeroTramite, CodigoArea, Observacion and AutorizaCambio stay null or
        /// false after this constructor.
        /// </summary>
        public CertificadoUnica(string m_Ano, Int32 m_NroCertificado, string m_IdDependencia, Guid? m_IdPersona, string m_NumeroExpediente, Int32 m_NroImpresion, DateTime m_FechaEmision, string m_Paterno, string m_Materno, string m_Nombre, string m_Sexo, DateTime m_FechaNacimiento, string m_IdDocViaje, string m_NroDocViaje, string m_IdPaisNacionalidad, DateTime? m_FechaInicioFiltro, DateTime? m_FechaFinFiltro)
        {
            this.m_Ano = m_Ano;
            this.m_NroCertificado = m_NroCertificado;
            this.m_IdDependencia = m_IdDependencia;
            this.m_IdPersona = m_IdPersona;
            this.m_NumeroExpediente = m_NumeroExpediente;
            this.m_NroImpresion = m_NroImpresion;
            this.m_FechaEmision = m_FechaEmision;
            this.m_Paterno = m_Paterno;
            this.m_Materno = m_Materno;
            this.m_Nombre = m_Nombre;
            this.m_Sexo = m_Sexo;
            this.m_FechaNacimiento = m_FechaNacimiento;
            this.m_IdDocViaje = m_IdDocViaje;
            this.m_NroDocViaje = m_NroDocViaje;
            this.m_IdPaisNacionalidad = m_IdPaisNacionalidad;
            this.m_FechaInicioFiltro = m_FechaInicioFiltro;
            this.m_FechaFinFiltro = m_FechaFinFiltro;
        }
        #region Propiedades
        public string Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }
        public Int32 NroCertificado
        {
            get { return m_NroCertificado; }
            set { m_NroCertificado = value; }
        }
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }
        public Guid? IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        public string NumeroExpediente
        {
            get { return m_NumeroExpediente; }
            set { m_NumeroExpediente = value; }
        }
        /// <summary>
        /// Not set by the long constructor, so it reads null until assigned here.
        /// </summary>
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public Int32 NroImpresion
        {
            get { return m_NroImpresion; }
            set { m_NroImpresion = value; }
        }
        public DateTime FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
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
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }
        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }
        public string IdDocViaje
        {
            get { return m_IdDocViaje; }
            set { m_IdDocViaje = value; }
        }
        public string NroDocViaje
        {
            get { return m_NroDocViaje; }
            set { m_NroDocViaje = value; }
        }
        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }
        /// <summary>
        /// FechaInicioFiltro and FechaFinFiltro are passed as the last two constructor arguments,
        /// in that order.
        /// </summary>
        public DateTime? FechaInicioFiltro
        {
            get { return m_FechaInicioFiltro; }
            set { m_FechaInicioFiltro = value; }
        }
        public DateTime? FechaFinFiltro
        {
            get { return m_FechaFinFiltro; }
            set { m_FechaFinFiltro = value; }
        }
        /// <summary>
        /// CodigoArea, Observacion and AutorizaCambio can be set only through their properties.
        /// AutorizaCambio is a plain bool, so an unset value reads false.
        /// </summary>
        public string CodigoArea
        {
            get { return m_CodigoArea; }
            set { m_CodigoArea = value; }
        }
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
        public bool AutorizaCambio
        {
            get { return m_AutorizaCambio; }
            set { m_AutorizaCambio = value; }
        }
        #endregion
    }

}
