/*
 * Serializable flat record of payment-order values: holder name, nationality, document, entry and
 * exit dates, concept, amounts, exoneration text, nTotalSoles and nTotalDolares, a second series
 * and one exchange rate. Values are set by the caller and returned unchanged; nothing here derives
 * totals or converts currency.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class rptOrdenPago
	{
		#region "Atributos"

		private string _sNumSerie=null;
		/// <summary>
		/// Amounts here are decimal; rptRepOrdenPago holds its total and amount as strings instead.
		/// </summary>
		private decimal _nTotal=0;
		private string _sNombresApellidos=null;
		private string _sNacionalidad=null;
		private string _sDocumento=null;
		/// <summary>
		/// Both dates are non-nullable and start at DateTime.MinValue.
		/// </summary>
		private DateTime _dFechaIngreso=DateTime.MinValue;
		/// <summary>
		/// A plain int, not computed from the two dates, and nothing checks it against them.
		/// </summary>
		private int _nPermanenciaAutorizada=0;
		private string _sConcepto=null;
		private decimal _nImporte=0;
		private string _sDescripcionExon=null;
		/// <summary>
		/// Holds text, although the amount next to it is decimal, so any formatting or parsing of
		/// this value happens outside this class.
		/// </summary>
		private string _nImporteExon=null;
		private string _sNumOperacion=null;
		private string _sMoneda=null;
		private DateTime _dFechaSalida=DateTime.MinValue;
		private decimal _nTotalSoles = 0;
		private decimal _nTotalDolares = 0;
		private string _sNumSerieDol = null;
		/// <summary>
		/// Non-nullable and 0 by default, whereas OrdenPago keeps its rates nullable. When a null
		/// rate is copied in, the caller has to pick a value, and here 0 looks the same as unset.
		/// </summary>
		private decimal _nTipoCambio = 0;

		#endregion

		#region "Constructores"

		public rptOrdenPago(){}

		#endregion

		#region "Propiedades"

		public string sNumSerie
		{
			get{return _sNumSerie;}
			set{_sNumSerie=value;}
		}

		public decimal nTotal
		{
			get{return _nTotal;}
			set{_nTotal=value;}
		}

		public string sNombresApellidos
		{
			get{return _sNombresApellidos;}
			set{_sNombresApellidos=value;}
		}

		public string sNacionalidad
		{
			get{return _sNacionalidad;}
			set{_sNacionalidad=value;}
		}

		public string sDocumento
		{
			get{return _sDocumento;}
			set{_sDocumento=value;}
		}

		public DateTime dFechaIngreso
		{
			get{return _dFechaIngreso;}
			set{_dFechaIngreso=value;}
		}

		public int nPermanenciaAutorizada
		{
			get{return _nPermanenciaAutorizada;}
			set{_nPermanenciaAutorizada=value;}
		}

		public string sConcepto
		{
			get{return _sConcepto;}
			set{_sConcepto=value;}
		}

		public decimal nImporte
		{
			get{return _nImporte;}
			set{_nImporte=value;}
		}

		public string sDescripcionExon
		{
			get{return _sDescripcionExon;}
			set{_sDescripcionExon=value;}
		}

		public string nImporteExon
		{
			get{return _nImporteExon;}
			set{_nImporteExon=value;}
		}

		public string sNumOperacion
		{
			get{return _sNumOperacion;}
			set{_sNumOperacion=value;}
		}

		public string sMoneda
		{
			get{return _sMoneda;}
			set{_sMoneda=value;}
		}

		public DateTime dFechaSalida
		{
			get{return _dFechaSalida;}
			set{_dFechaSalida=value;}
		}

		public decimal nTotalSoles
		{
			get { return _nTotalSoles; }
			set { _nTotalSoles = value; }
		}

		public decimal nTotalDolares
		{
			get { return _nTotalDolares; }
			set { _nTotalDolares = value; }
		}

		public string sNumSerieDol
		{
			get { return _sNumSerieDol; }
			set { _sNumSerieDol = value; }
		}

		public decimal nTipoCambio
		{
			get { return _nTipoCambio; }
			set { _nTipoCambio = value; }
		}
		#endregion
	}
}
