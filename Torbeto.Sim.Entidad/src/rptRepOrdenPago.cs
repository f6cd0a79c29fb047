/*
 * Serializable flat record with the fields of rptOrdenPago except the soles, dollar, second-series
 * and exchange-rate members, and with nTotal and nImporte held as strings. Values pass straight
 * through the properties, so amounts are formatted before they are assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class rptRepOrdenPago
	{
		#region "Atributos"

		private string _sNumSerie=null;
		/// <summary>
		/// Amounts are strings that start null, so this class does no arithmetic on them, and
		/// "10.50" and "10.5" compare as different values.
		/// </summary>
		private string _nTotal=null;
		private string _sNombresApellidos=null;
		private string _sNacionalidad=null;
		private string _sDocumento=null;
		/// <summary>
		/// Both dates start at DateTime.MinValue, not null.
		/// </summary>
		private DateTime _dFechaIngreso=DateTime.MinValue;
		/// <summary>
		/// Stays an int, while the amounts around it are text.
		/// </summary>
		private int _nPermanenciaAutorizada=0;
		private string _sConcepto=null;
		private string _nImporte=null;
		private string _sDescripcionExon=null;
		private string _nImporteExon=null;
		private string _sNumOperacion=null;
		private string _sMoneda=null;
		private DateTime _dFechaSalida=DateTime.MinValue;

		#endregion

		#region "Constructores"

		public rptRepOrdenPago(){}

		#endregion

		#region "Propiedades"

		public string sNumSerie
		{
			get{return _sNumSerie;}
			set{_sNumSerie=value;}
		}

		public string nTotal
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

		public string nImporte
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

		#endregion
	}
}
