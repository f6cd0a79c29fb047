/*
 * Serializable container for one receipt row. It holds a person's names and identity document,
 * nationality, entry and exit dates, four payment amounts plus a total, three day counts, bank
 * receipt data and currency fields. Every property simply stores or returns its field. Nothing
 * here adds up the amounts, relates the day counts or parses the date strings, so those values are
 * only as consistent as the code that fills them.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ReciboPagoCaja
    {
        private int m_nIdOperador;
        /// <summary>
        /// These two are strings despite the d prefix, so no date format is enforced here.
        /// Comparing them as strings orders them by date only if every caller uses one fixed,
        /// zero-padded, year-first format.
        /// </summary>
        private string m_dFechaIni;
        private string m_dFechaFin;
        private int m_nIdPago;
        private string m_sNroRecibo;
        private string m_sMoneda;
        private string m_sNombre;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sIdDocIdentidad;
        private string m_sNumDocIdentidad;
        private string m_sIdPaisNacionalidad;
        /// <summary>
        /// Nullable, so a missing entry or exit date is null rather than DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> m_dFechaIngreso;
        private Nullable<DateTime> m_dFechaSalida;
        /// <summary>
        /// Amounts are decimal, which keeps base-10 cents exact. For example, 0.10m + 0.20m is
        /// exactly 0.30m, where double arithmetic gives 0.30000000000000004.
        /// </summary>
        private decimal m_nImpEfectivo;
        private decimal m_nImpVoucher;
        private decimal m_nImpPosProcesos;
        private decimal m_nImpPosVisaNet;
        /// <summary>
        /// Not computed from the four amounts above. A caller that sets 10.00 in nImpEfectivo and
        /// 5.50 in nImpVoucher must also set 15.50 here, or the total will disagree with its parts.
        /// </summary>
        private decimal m_nImporteTotalSoles;
        /// <summary>
        /// The three day counts are independent ints with no relation enforced between them here,
        /// so each must be set on its own.
        /// </summary>
        private int m_nDiasAsignados;
        private int m_nDiasTranscurridos;
        private int m_nDiasExceso;
        private string m_sNroReciboBN;
        private Nullable<DateTime> m_dFechaReciboBN;
        private int m_nTotalReg;
        private int m_nIdMoneda;
        private Nullable<DateTime> m_dFechaPago;
        /// <summary>
        /// The empty constructor leaves decimals at 0m, ints at 0, and strings and nullable dates
        /// at null.
        /// </summary>
        public ReciboPagoCaja() { }

        public int nIdOperador
        {
            get { return m_nIdOperador; }
            set { m_nIdOperador = value; }
        }
        public string dFechaIni
        {
            get { return m_dFechaIni; }
            set { m_dFechaIni = value; }
        }
        public string dFechaFin
        {
            get { return m_dFechaFin; }
            set { m_dFechaFin = value; }
        }
        public int nIdPago
        {
            get { return m_nIdPago; }
            set { m_nIdPago = value; }
        }
        public string sMoneda
        {
            get { return m_sMoneda; }
            set { m_sMoneda = value; }
        }
        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }
        public string sPaterno
        {
            get { return m_sPaterno; }
            set { m_sPaterno = value; }
        }
        public string sMaterno
        {
            get { return m_sMaterno; }
            set { m_sMaterno = value; }
        }
        public string sIdDocIdentidad
        {
            get { return m_sIdDocIdentidad; }
            set { m_sIdDocIdentidad = value; }
        }
        public string sNumDocIdentidad
        {
            get { return m_sNumDocIdentidad; }
            set { m_sNumDocIdentidad = value; }
        }
        public string sIdPaisNacionalidad
        {
            get { return m_sIdPaisNacionalidad; }
            set { m_sIdPaisNacionalidad = value; }
        }
        public Nullable<DateTime> dFechaIngreso
        {
            get { return m_dFechaIngreso; }
            set { m_dFechaIngreso = value; }
        }
        public Nullable<DateTime> dFechaSalida
        {
            get { return m_dFechaSalida; }
            set { m_dFechaSalida = value; }
        }
        public decimal nImpEfectivo
        {
            get { return m_nImpEfectivo; }
            set { m_nImpEfectivo = value; }
        }
        public decimal nImpVoucher
        {
            get { return m_nImpVoucher; }
            set { m_nImpVoucher = value; }
        }
        public decimal nImpPosProcesos
        {
            get { return m_nImpPosProcesos; }
            set { m_nImpPosProcesos = value; }
        }
        public decimal nImpPosVisaNet
        {
            get { return m_nImpPosVisaNet; }
            set { m_nImpPosVisaNet = value; }
        }
        public decimal nImporteTotalSoles
        {
            get { return m_nImporteTotalSoles; }
            set { m_nImporteTotalSoles = value; }
        }
        public int nDiasAsignados
        {
            get { return m_nDiasAsignados; }
            set { m_nDiasAsignados = value; }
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
        public string sNroRecibo
        {
            get { return m_sNroRecibo; }
            set { m_sNroRecibo = value; }
        }
        public string sNroReciboBN
        {
            get { return m_sNroReciboBN; }
            set { m_sNroReciboBN = value; }
        }
        public Nullable<DateTime> dFechaReciboBN
        {
            get { return m_dFechaReciboBN; }
            set { m_dFechaReciboBN = value; }
        }
        public int nTotalReg
        {
            get { return m_nTotalReg; }
            set { m_nTotalReg = value; }
        }
        public int nIdMoneda
        {
            get { return m_nIdMoneda; }
            set { m_nIdMoneda = value; }
        }
        public Nullable<DateTime> dFechaPago
        {
            get { return m_dFechaPago; }
            set { m_dFechaPago = value; }
        }
    }
}
