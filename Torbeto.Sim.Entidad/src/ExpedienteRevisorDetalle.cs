/*
 * Holds one requirement line of a file review as a serializable record filled only through
 * properties. Most fields pass straight through, but their defaults differ. NumeroFolio and
 * NumeroDias start at 0 rather than null, while Subsanado, bActivo, FechaPresentado and the later
 * nullable fields start null. The block after the extended-properties marker adds correction and
 * attachment details to the same object.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ExpedienteRevisorDetalle
    {
        private int m_nContador;
        private int m_nIdDetRequisito;
        private int m_nIdverifExp;
        private int m_nIdRequisito;
        private string m_NomRequisito;
        /// <summary>
        /// Initialized to 0, not null, so a fresh object reports a folio count of 0; HasValue
        /// becomes false only after an explicit assignment of null. NumeroFolio exposes it.
        /// </summary>
        private int? nNumeroFolio = 0;
        private bool m_bPresentado;
        private string m_sObservacion;
        private int m_nIdSesion;
        private int m_opcion;
        /// <summary>
        /// Same default as nNumeroFolio: 0 until set, exposed through NumeroDias.
        /// </summary>
        private int? m_nNumeroDias = 0;
        private bool m_bAproboRevisor;
        /// <summary>
        /// Nullable booleans give three states (true, false, and null for not recorded), which the
        /// plain bool fields beside them cannot express.
        /// </summary>
        private bool? m_bSubsanado;
        private bool? m_bActivo;
        private bool m_bObligatorio;
        private string m_sTipoRequisito;
        private bool m_bPresentadoInicial;

        /// <summary>
        /// Backs FechaPresentado and holds a nullable DateTime, null until a presentation date is
        /// set.
        /// </summary>
        private DateTime? m_bFechaPresentado;
        private string m_nidDetalleAdjunto;
        private string m_sDesDocAdjunto;
        /// <summary>
        /// Stored and returned by reference, so bytes changed through the getter's result also
        /// change this object's image.
        /// </summary>
        private byte[] m_xImagenDocumento;

        private string m_sAppOrigenSubsana;
        private DateTime? m_dFechaSubsanacion;
        private int? m_nIdCitaRequisito;
        private string m_sTipoArchivo;
        private string m_sIdEstadoValidacion;

        public ExpedienteRevisorDetalle(){}

        public int nIdDetRequisito
        {
            get { return m_nIdDetRequisito; }
            set { m_nIdDetRequisito = value; }
        }
        public int nIdverifExp
        {
            get { return m_nIdverifExp; }
            set { m_nIdverifExp = value; }
        }
        public int nIdRequisito
        {
            get { return m_nIdRequisito; }
            set { m_nIdRequisito = value; }
        }
        public bool bPresentado
        {
            get { return m_bPresentado; }
            set { m_bPresentado = value; }
        }
        public int? NumeroFolio
        {
            get { return nNumeroFolio; }
            set { nNumeroFolio = value; }
        }
        public string sObservacion
        {
            get { return m_sObservacion; }
            set { m_sObservacion = value; }
        }
        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        public int opcion
        {
            get { return m_opcion; }
            set { m_opcion = value; }
        }
        public string NomRequisito
        {
            get { return m_NomRequisito; }
            set { m_NomRequisito = value; }
        }
        public int? NumeroDias
        {
            get { return m_nNumeroDias; }
            set { m_nNumeroDias = value; }
        }
        public bool AproboRevisor
        {
            get { return m_bAproboRevisor; }
            set { m_bAproboRevisor = value; }
        }
        public bool? Subsanado
        {
            get { return m_bSubsanado; }
            set { m_bSubsanado = value; }
        }
        public bool? bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }
        public bool bObligatorio
        {
            get { return m_bObligatorio; }
            set { m_bObligatorio = value; }
        }
        public string sTipoRequisito
        {
            get { return m_sTipoRequisito; }
            set { m_sTipoRequisito = value; }
        }
        /// <summary>
        /// Contador is backed by m_nContador. Like NumeroFolio, NumeroDias, AproboRevisor,
        /// Subsanado and FechaPresentado, its property name differs from its field by more than the
        /// m_ prefix, so searching by field name will not find the property.
        /// </summary>
        public int Contador
        {
            get { return m_nContador; }
            set { m_nContador = value; }
        }
        public bool bPresentadoInicial
        {
            get { return m_bPresentadoInicial; }
            set { m_bPresentadoInicial = value; }
        }

        public DateTime? FechaPresentado
        {
            get { return m_bFechaPresentado; }
            set { m_bFechaPresentado = value; }
        }
        public string nidDetalleAdjunto
        {
            get { return m_nidDetalleAdjunto; }
            set { m_nidDetalleAdjunto = value; }
        }
        public string sDesDocAdjunto
        {
            get { return m_sDesDocAdjunto; }
            set { m_sDesDocAdjunto = value; }
        }
        public byte[] xImagenDocumento
        {
            get { return m_xImagenDocumento; }
            set { m_xImagenDocumento = value; }
        }

        // Propiedades Extendidas
        public string sAppOrigenSubsana
        {
            get { return m_sAppOrigenSubsana; }
            set { this.m_sAppOrigenSubsana = value; }
        }
        public DateTime? dFechaSubsanacion
        {
            get { return m_dFechaSubsanacion; }
            set { this.m_dFechaSubsanacion = value; }
        }
        public int? nIdCitaRequisito
        {
            get { return m_nIdCitaRequisito; }
            set { this.m_nIdCitaRequisito = value; }
        }
        public string sTipoArchivo
        {
            get { return m_sTipoArchivo; }
            set { this.m_sTipoArchivo = value; }
        }
        /// <summary>
        /// This identifier is kept as a string, and no set of allowed values is checked here.
        /// </summary>
        public string sIdEstadoValidacion
        {
            get { return m_sIdEstadoValidacion; }
            set { m_sIdEstadoValidacion = value; }
        }
    }
}
