/*
 * Serializable flat record of string codes and document fields, a decimal amount and a movement
 * date, exposed through expression-bodied properties over private fields.
 */
using System;


namespace Torbeto.Sim.Entidad 
	{
	/// <summary>
	/// Descripción breve de PagoTasaAnualBancoAnt.
	/// </summary>
	[Serializable]
	public class PagoTasaAnualBancoAnt 
		{
		private	string		m_sValorBN;
		private	string		m_sCodTrib;
		private	string		m_sTipoDoc;
		private	string		m_sNroDoc;
		private	string		m_sDigVerif;
        /// <summary>
        /// decimal keeps amounts exact in base 10, so 0.10 + 0.20 equals 0.30 here, unlike double.
        /// </summary>
        private decimal     m_mImporte;
            /// <summary>
            /// Non-nullable; until set it reads as DateTime.MinValue.
            /// </summary>
            private	DateTime	m_dfecMov;


        public PagoTasaAnualBancoAnt() { }

        public string sValorBN { get => m_sValorBN; set => m_sValorBN = value; }
        public string sCodTrib { get => m_sCodTrib; set => m_sCodTrib = value; }
        public string sTipoDoc { get => m_sTipoDoc; set => m_sTipoDoc = value; }
        public string sNroDoc { get => m_sNroDoc; set => m_sNroDoc = value; }
        public string sDigVerif { get => m_sDigVerif; set => m_sDigVerif = value; }
        public decimal mImporte { get => m_mImporte; set => m_mImporte = value; }
        public DateTime dfecMov { get => m_dfecMov; set => m_dfecMov = value; }
    }
}
