/*
 * Carries one annual fee payment as a mutable serializable record: a payment id, a procedure
 * number, the payment year, carnet references, a currency id, an amount, NroHolograma and three
 * flags (Exonerado, Activo, ConstanciaPTA). Values come in through the ten-argument constructor or
 * through the property setters. Every property passes its value straight to its private field,
 * with no validation and no cross-checks between fields.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PagoTasaAnual
    {
        /// <summary>
        /// IdPago is not a constructor argument, so after either constructor it reads 0 until it is
        /// set through the property.
        /// </summary>
        private int m_IdPago;
        private string m_NumeroTramite;
        /// <summary>
        /// AnoPago is held as text rather than a number, so any year arithmetic or range check
        /// needs it parsed first.
        /// </summary>
        private string m_AnoPago;
        /// <summary>
        /// IdCarnet and NumeroCarnet are stored independently; changing one never updates the
        /// other.
        /// </summary>
        private int m_IdCarnet;
        private string m_NumeroCarnet;
        private int m_IdMoneda;
        /// <summary>
        /// Importe is a decimal, so amounts keep exact base-10 fractions without binary
        /// floating-point rounding.
        /// </summary>
        private decimal m_Importe;
        private string m_NroHolograma;
        private bool m_Exonerado;
        private bool m_Activo;
        /// <summary>
        /// Starts false so the parameterless constructor yields false here; the ten-argument
        /// constructor overwrites it with its argument.
        /// </summary>
        private bool m_ConstanciaPTA = false;

        public PagoTasaAnual() { }

        public PagoTasaAnual(
                                string m_NumeroTramite,
                                string m_AnoPago,
                                int m_IdCarnet,
                                string m_NumeroCarnet,
                                int m_IdMoneda,
                                decimal m_Importe,
                                string m_NroHolograma,
                                bool m_Exonerado,
                                bool m_Activo,
                                bool m_ConstanciaPTA
                            )
        {
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_AnoPago = m_AnoPago;
            this.m_IdCarnet = m_IdCarnet;
            this.m_NumeroCarnet = m_NumeroCarnet;
            this.m_IdMoneda = m_IdMoneda;
            this.m_Importe = m_Importe;
            this.m_NroHolograma = m_NroHolograma;
            this.m_Exonerado = m_Exonerado;
            this.m_Activo = m_Activo;
            this.m_ConstanciaPTA = m_ConstanciaPTA;
        }

        public int IdPago
        {
            get { return m_IdPago; }
            set { m_IdPago = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string AnoPago
        {
            get { return m_AnoPago; }
            set { m_AnoPago = value; }
        }

        public int IdCarnet
        {
            get { return m_IdCarnet; }
            set { m_IdCarnet = value; }
        }

        public string NumeroCarnet
        {
            get { return m_NumeroCarnet; }
            set { m_NumeroCarnet = value; }
        }

        public int IdMoneda
        {
            get { return m_IdMoneda; }
            set { m_IdMoneda = value; }
        }

        public decimal Importe
        {
            get { return m_Importe; }
            set { m_Importe = value; }
        }

        public string NroHolograma
        {
            get { return m_NroHolograma; }
            set { m_NroHolograma = value; }
        }

        public bool Exonerado
        {
            get { return m_Exonerado; }
            set { m_Exonerado = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public bool ConstanciaPTA
        {
            get { return m_ConstanciaPTA; }
            set { m_ConstanciaPTA = value; }
        }
    }
}
