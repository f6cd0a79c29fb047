/*
 * Serializable report row pairing text identifiers with one date and one amount. Every property
 * stores and returns its field unchanged, and until assigned the strings are null, FechaControl is
 * DateTime.MinValue and Importe is 0.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class RptPagosPCM
    {
        private string m_SerieRecibo;
        private string m_sNumeroRecibo;
        private DateTime m_FechaControl;
        /// <summary>
        /// decimal keeps base-10 values exactly, so a value like 0.10 is stored without the binary
        /// rounding a double would add. No currency conversion happens here; the currency code sits
        /// separately in m_Moneda.
        /// </summary>
        private decimal m_Importe;
        private string m_Moneda;
        private string m_Persona;
        private string m_IdPaisNacionalidad;
        private string m_IdMovMigratorio;
        private string m_Operador;
        /// <summary>
        /// Held as text rather than bool, so whatever string the filler supplies is kept as is.
        /// </summary>
        private string m_Depositado;
        private string m_Concepto;


        public RptPagosPCM() 
        { }
 
        public string SerieRecibo
        {
            get { return m_SerieRecibo; }
            set { m_SerieRecibo = value; }
        }
        public string SNumeroRecibo
        {
            get { return m_sNumeroRecibo; }
            set { m_sNumeroRecibo = value; }
        }
        public DateTime FechaControl
        {
            get { return m_FechaControl; }
            set { m_FechaControl = value; }
        }
        public decimal Importe
        {
            get { return m_Importe; }
            set { m_Importe = value; }
        }
        public string Moneda
        {
            get { return m_Moneda; }
            set { m_Moneda = value; }
        }
        public string Persona
        {
            get { return m_Persona; }
            set { m_Persona = value; }
        }
        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }
        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }
        public string Operador
        {
            get { return m_Operador; }
            set { m_Operador = value; }
        }
        public string Depositado
        {
            get { return m_Depositado; }
            set { m_Depositado = value; }
        }
        public string Concepto
        {
            get { return m_Concepto; }
            set { m_Concepto = value; }
        }
    }
}
