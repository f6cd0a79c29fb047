/*
 * Holds one payment row: receipt number and series, payment type, amount, a deposit flag with an
 * optional deposit date, voucher number, notes, and ids for the migratory movement, dependency and
 * currency. Next to the data it carries Estado, a System.Data.DataRowState, so a caller can mark
 * each payment as added, modified, deleted or unchanged and choose what to do with it. Nothing in
 * the class sets or changes Estado, and nothing checks the fields against each other.
 */
using System;
using System.Data;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PagosPcm
    {
        private string m_NumeroRecibo;
        private string m_SerieRecibo;
        private string m_IdTipoPago;
        /// <summary>
        /// Decimal keeps amounts exact in base ten, so adding several amounts does not collect
        /// binary rounding error. The default is 0 until it is set.
        /// </summary>
        private Decimal m_Importe;
        private bool m_Depositado;
        /// <summary>
        /// Null while no deposit date is recorded. Nothing in the class ties this value to
        /// Depositado.
        /// </summary>
        private Nullable<DateTime> m_FechaDeposito;
        private string m_NumeroVoucher;
        private string m_Observaciones;
        private string m_IdMovMigratorio;
        private string m_IdDependencia;
        private int m_IdMoneda;
        /// <summary>
        /// Its default is 0, which is none of the named DataRowState members (Detached 1, Unchanged
        /// 2, Added 4, Deleted 8, Modified 16). A new object has no named state until Estado is
        /// assigned.
        /// </summary>
        private DataRowState m_Estado;


        public PagosPcm()
        {
        }

        public string NumeroRecibo
        {
            get { return m_NumeroRecibo; }
            set { m_NumeroRecibo = value; }
        }

        public string SerieRecibo
        {
            get { return m_SerieRecibo; }
            set { m_SerieRecibo = value; }
        }

        public string IdTipoPago
        {
            get { return m_IdTipoPago; }
            set { m_IdTipoPago = value; }
        }

        public Decimal Importe
        {
            get { return m_Importe; }
            set { m_Importe = value; }
        }

        public bool Depositado
        {
            get { return m_Depositado; }
            set { m_Depositado = value; }
        }

        public Nullable<DateTime> FechaDeposito
        {
            get { return m_FechaDeposito; }
            set { m_FechaDeposito = value; }
        }

        public string NumeroVoucher
        {
            get { return m_NumeroVoucher; }
            set { m_NumeroVoucher = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public int IdMoneda
        {
            get { return m_IdMoneda; }
            set { m_IdMoneda = value; }
        }

        public DataRowState Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

    }
}
