/*
 * Holds one row of report data as plain settable values: each public property reads and writes its
 * own private field with no checks, conversion or derivation, so callers must fill every value,
 * and readers get back exactly what was stored.
 */
using System;

namespace Torbeto.Sim.Interfaz.Comun.EntidadesRpt
{
    /// <summary>
    /// The Serializable attribute lets formatters such as BinaryFormatter copy the private fields
    /// by name, so renaming or retyping a field changes the serialized shape and can stop earlier
    /// serialized instances from loading.
    /// </summary>
    [System.Serializable]
    public class EntFormatoBn
    {
        #region Atributos
        /// <summary>
        /// Unset fields keep their type defaults: strings stay null, numbers zero, the flag false
        /// and both dates DateTime.MinValue, so readers must not assume text or a real date is
        /// present.
        /// </summary>
        private string m_sNombres;
        private string m_sIdDocumento;
        private string m_sNumeroDoc;
        private string m_sIdPaisNacimiento;
        private DateTime m_dFecha;
        private string m_sNumSerie;
        /// <summary>
        /// The three day counts are stored independently; nothing here works out the excess from
        /// the assigned and elapsed days, so keeping them consistent is up to whoever sets them.
        /// </summary>
        private int m_nDiasAsigndos;
        /// <summary>
        /// This date and dFecha are separate values that are never compared or checked against each
        /// other.
        /// </summary>
        private DateTime m_FechaIngreso;
        private int m_nDiasTranscurridos;
        private int m_nDiasExceso;
        private string m_CodTributario;
        private string m_DesConcepto;
        /// <summary>
        /// Amounts are decimal so base-10 values stay exact; none is computed from another, so a
        /// collected amount can differ from the charged one without any error here.
        /// </summary>
        private decimal m_nImporte;
        private decimal m_nImporteCobrado;
        private string m_sCodRecibo;
        private decimal m_nImporteBn;
        private string m_sDigitoVerifica;
        private string m_fEstadoDescripcion;
        private int m_nIdDetPago;
        private int m_nIdPago;
        /// <summary>
        /// The flag and its description text are set separately, so the text can disagree with the
        /// boolean unless the caller keeps them aligned.
        /// </summary>
        private bool m_fEstado;
        private string m_TipoMoneda;

        /// <summary>
        /// Both totals sit on every row but are not summed from the row's own amounts here; the
        /// caller supplies them.
        /// </summary>
        private decimal m_TotalSistemaS;
        private decimal m_TotalSistemaD;
        #endregion

        #region Propiedades

        public string sNombres
        {
            get { return m_sNombres; }
            set { m_sNombres = value; }
        }
        public string sIdDocumento
        {
            get { return m_sIdDocumento; }
            set { m_sIdDocumento = value; }
        }
        public string sNumeroDoc
        {
            get { return m_sNumeroDoc; }
            set { m_sNumeroDoc = value; }
        }
        public string sIdPaisNacimiento
        {
            get { return m_sIdPaisNacimiento; }
            set { m_sIdPaisNacimiento = value; }
        }
        public DateTime dFecha
        {
            get { return m_dFecha; }
            set { m_dFecha = value; }
        }
        public string sNumSerie
        {
            get { return m_sNumSerie; }
            set { m_sNumSerie = value; }
        }
        public int nDiasAsigndos
        {
            get { return m_nDiasAsigndos; }
            set { m_nDiasAsigndos = value; }
        }
        public DateTime FechaIngreso
        {
            get { return m_FechaIngreso; }
            set { m_FechaIngreso = value; }
        }
        public int nDiasTranscurridos
        {
            get { return m_nDiasTranscurridos; }
            set { m_nDiasTranscurridos = value; }
        }
        public int nDiasExceso
        {
            get { return m_nDiasExceso; }
            set { m_nDiasExceso = value; }
        }
        public string CodTributario
        {
            get { return m_CodTributario; }
            set { m_CodTributario = value; }
        }
        public string DesConcepto
        {
            get { return m_DesConcepto; }
            set { m_DesConcepto = value; }
        }
        public decimal nImporte
        {
            get { return m_nImporte; }
            set { m_nImporte = value; }
        }
        public decimal nImporteCobrado
        {
            get { return m_nImporteCobrado; }
            set { m_nImporteCobrado = value; }
        }
        public string sCodRecibo
        {
            get { return m_sCodRecibo; }
            set { m_sCodRecibo = value; }
        }
        public decimal nImporteBn
        {
            get { return m_nImporteBn; }
            set { m_nImporteBn = value; }
        }
        public string sDigitoVerifica
        {
            get { return m_sDigitoVerifica; }
            set { m_sDigitoVerifica = value; }
        }
        public string fEstadoDescripcion
        {
            get { return m_fEstadoDescripcion; }
            set { m_fEstadoDescripcion = value; }
        }
        public int nIdDetPago
        {
            get { return m_nIdDetPago; }
            set { m_nIdDetPago = value; }
        }
        public int nIdPago
        {
            get { return m_nIdPago; }
            set { m_nIdPago = value; }
        }
        public bool fEstado
        {
            get { return m_fEstado; }
            set { m_fEstado = value; }
        }
        public string TipoMoneda
        {
            get { return m_TipoMoneda; }
            set { m_TipoMoneda = value; }
        }
        public decimal TotalSistemaS
        {
            get { return m_TotalSistemaS; }
            set { m_TotalSistemaS = value; }
        }

        public decimal TotalSistemaD
        {
            get { return m_TotalSistemaD; }
            set { m_TotalSistemaD = value; }
        }

        #endregion
    }
}
