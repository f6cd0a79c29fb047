/*
 * A serializable, mutable record for printing a receipt. It holds a payment concept, payer name
 * and nationality, receipt number, amount, collection date and currency as an int code plus a
 * separate display string.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class RecibodePago
    {
        private string m_ConceptoPago;
        private string m_PersonaNombres;
        private string m_Nacionalidad;
        private string m_NumeroRecibo;
        /// <summary>
        /// The amount is an int, so it holds whole numbers only. A decimal value such as 12.75 cast
        /// to int becomes 12, because the cast truncates.
        /// </summary>
        private int m_MontoPagado;
        private DateTime m_FechaCobro;
        /// <summary>
        /// The Moneda code and the MonedaLogo string are separate fields. Nothing here derives one
        /// from the other, so callers must set both.
        /// </summary>
        private int m_Moneda;
        private string m_MonedaLogo;

        public RecibodePago() { }

        public string ConceptoPago { get { return m_ConceptoPago; } set { m_ConceptoPago = value; } }
        public string PersonaNombres { get { return m_PersonaNombres; } set { m_PersonaNombres = value; } }
        public string Nacionalidad { get { return m_Nacionalidad; } set { m_Nacionalidad = value; } }
        public string NumeroRecibo { get { return m_NumeroRecibo; } set { m_NumeroRecibo = value; } }
        public int MontoPagado { get { return m_MontoPagado; } set { m_MontoPagado = value; } }
        public DateTime FechaCobro { get { return m_FechaCobro; } set { m_FechaCobro = value; } }
        public int Moneda { get { return m_Moneda; } set { m_Moneda = value; } }
        public string MonedaLogo { get { return m_MonedaLogo; } set { m_MonedaLogo = value; } }
    }
}
