/*
 * Groups the values of an annual fee record into a serializable container: sValorBN and sConcepto,
 * an amount, a name, sIdPaisNacionalidad, sIdTipRes, five dates and a holograma value. It has only
 * a parameterless constructor, so every value arrives through the pass-through property setters.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PagoTasaAnualAnt
    {
        private string m_sValorBN;
        private string m_sConcepto;
        /// <summary>
        /// mMontoBN is a non-nullable decimal, so an amount that was never set reads 0 and cannot
        /// be told apart from a real zero, unlike the dates below.
        /// </summary>
        private decimal m_mMontoBN;
        private string m_Nombre;
        private string m_sIdPaisNacionalidad;
        /// <summary>
        /// The five dates are nullable, so an unset date stays null instead of becoming
        /// DateTime.MinValue; reading .Value on a null date throws InvalidOperationException, so
        /// readers should check HasValue first.
        /// </summary>
        private DateTime? m_dFecRegistro;
        private string m_sIdTipRes;
        private DateTime? m_dFecEmision;
        private DateTime? m_dFecVencRes;
        private DateTime? m_dFecInscrip;
        private DateTime? m_dFecExpira;
        private string m_holograma;

        public PagoTasaAnualAnt() { }
        
        public string sValorBN
        {
            get { return m_sValorBN; }
            set { m_sValorBN = value; }
        }

        public string sConcepto
        {
            get { return m_sConcepto; }
            set { m_sConcepto = value; }
        }

        public decimal mMontoBN
        {
            get { return m_mMontoBN; }
            set { m_mMontoBN = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
       
        public string sIdPaisNacionalidad
        {
            get { return m_sIdPaisNacionalidad; }
            set { m_sIdPaisNacionalidad = value; }
        }

        public DateTime? dFecRegistro
        {
            get { return m_dFecRegistro; }
            set { m_dFecRegistro = value; }
        }

        public string sIdTipRes
        {
            get { return m_sIdTipRes; }
            set { m_sIdTipRes = value; }
        }

        public DateTime? dFecEmision
        {
            get { return m_dFecEmision; }
            set { m_dFecEmision = value; }
        }

        public DateTime? dFecVencRes
        {
            get { return m_dFecVencRes; }
            set { m_dFecVencRes = value; }
        }

        public DateTime? dFecInscrip
        {
            get { return m_dFecInscrip; }
            set { m_dFecInscrip = value; }
        }

        public DateTime? dFecExpira
        {
            get { return m_dFecExpira; }
            set { m_dFecExpira = value; }
        }

        public string holograma
        {
            get { return m_holograma; }
            set { m_holograma = value; }
        }
    }
}
