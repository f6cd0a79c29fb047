/*
 * Serializable payment order record. It holds identifiers (sIdMovMigratorio, operator, session,
 * turn, dependency, person Guid), three day counts, decimal amounts including separate nTotalSoles
 * and nTotalDolares with two exchange rates, and receipt, status and exoneration texts. Every
 * property reads and writes its field directly, so totals, excess days and currency amounts are
 * not derived here and are whatever the caller stored. FechaIngreso and FechaSalida differ from
 * the other dates by defaulting to the creation time.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class OrdenPago
	{
		#region "Atributos"

		private int _nIdPago=0;
		private string _sIdMovMigratorio=null;
		private int _nIdSesion=0;
		/// <summary>
		/// The three day counts are independent fields. Nothing computes _nDiasExceso from the
		/// other two, so 30 assigned and 45 elapsed leaves the excess at 0 unless it is set.
		/// </summary>
		private int _nDiasAsignados=0;
		private int _nDiasTranscurridos=0;
		private int _nDiasExceso=0;
		/// <summary>
		/// Amounts use decimal, which keeps base-10 values such as 0.10 exact where double would
		/// round them.
		/// </summary>
		private decimal _nTotal=0;
		private DateTime _dFecha=DateTime.MinValue;
		private bool _fExoneracion=false;
		private string _sNumOperacion=null;
		private int _nIdOperador=0;
		private string _sIdModulo=null;
		/// <summary>
		/// Held as a separate value next to _sIdMovMigratorio; neither setter touches the other.
		/// </summary>
		private string _sNewIdMovMigratorio=null;
		/// <summary>
		/// Guid.Empty until assigned, since Guid is a value type and cannot be null.
		/// </summary>
		private Guid _uIdPersona=Guid.Empty;
		private string _sNumSerie=null;
		private bool _fEstado=false;
		private string _sCodRecibo=null;
		private string _sMoneda=null;
		private decimal _nImporte=0;
		private decimal _nImporteBn=0;
		private decimal _nImporteCobrado=0;
		/// <summary>
		/// Like most string fields here, this starts null; only _sNombres starts as string.Empty,
		/// so readers handle null before calling string members.
		/// </summary>
		private string _CodTributario = null;
		private string _DesConcepto=null;
		private string _sDigitoVerifica=null;
		private string _fEstadoDescripcion=null;
		/// <summary>
		/// Field initializers run once per instance, so both dates take the clock time at
		/// construction, while _dFecha starts at DateTime.MinValue. A fresh order therefore reports
		/// a real-looking entry and exit time before any is assigned.
		/// </summary>
		private DateTime _FechaIngreso=DateTime.Now;
		private DateTime _FechaSalida=DateTime.Now;
		/// <summary>
		/// Nullable, so an order can have no operator-turn id; _nIdTurno, in contrast, is a plain
		/// int starting at 0.
		/// </summary>
		private Nullable<int> _IdTurnoOperador=null;
		private string _sNombres=string.Empty;
		private int _nIdTurno=0;
		private bool _fRegularizacion=false;
		private string _sIdDependencia=null;
		private string _sIdDependenciaRegular=null;
		private string _sEstadoExoneracion=null;
		/// <summary>
		/// Nullable date: null until a value is given.
		/// </summary>
		private Nullable<DateTime> m_dFechaEntradaRegular=null;
		/// <summary>
		/// Both rates are nullable and null until set; nothing here converts between _nTotalSoles
		/// and _nTotalDolares using them.
		/// </summary>
		private Nullable<decimal> m_nTipoCambio = null;
		private Nullable<decimal> m_nTipoCambioCompra = null;
		private decimal _nTotalSoles = 0;
		private decimal _nTotalDolares = 0;
		/// <summary>
		/// A second series value stored apart from _sNumSerie, alongside the _nTotalDolares amount.
		/// </summary>
		private string _sNumSerieDol = null;

		#endregion

		#region "Constructores"

		public OrdenPago(){}

		#endregion

		#region "Propiedades"

		public int nIdPago
		{
			get{return _nIdPago;}
			set{_nIdPago=value;}
		}

		public string sIdMovMigratorio
		{
			get{return _sIdMovMigratorio;}
			set{_sIdMovMigratorio=value;}
		}

		public int nIdSesion
		{
			get{return _nIdSesion;}
			set{_nIdSesion=value;}
		}

		public int nDiasAsignados
		{
			get{return _nDiasAsignados;}
			set{_nDiasAsignados=value;}
		}

		public int nDiasTranscurridos
		{
			get{return _nDiasTranscurridos;}
			set{_nDiasTranscurridos=value;}
		}

		public int nDiasExceso
		{
			get{return _nDiasExceso;}
			set{_nDiasExceso=value;}
		}

		public decimal nTotal
		{
			get{return _nTotal;}
			set{_nTotal=value;}
		}

		public DateTime dFecha
		{
			get{return _dFecha;}
			set{_dFecha=value;}
		}

		public bool fExoneracion
		{
			get{return _fExoneracion;}
			set{_fExoneracion=value;}
		}

		public string sNumOperacion
		{
			get{return _sNumOperacion;}
			set{_sNumOperacion=value;}
		}

		public int nIdOperador
		{
			get{return _nIdOperador;}
			set{_nIdOperador=value;}
		}

		public string sIdModulo
		{
			get{return _sIdModulo;}
			set{_sIdModulo=value;}
		}

		public string sNewIdMovMigratorio
		{
			get{return _sNewIdMovMigratorio;}
			set{_sNewIdMovMigratorio=value;}
		}

		public Guid uIdPersona
		{
			get{return _uIdPersona;}
			set{_uIdPersona=value;}
		}

		public string sNumSerie
		{
			get{return _sNumSerie;}
			set{_sNumSerie=value;}
		}

		public bool fEstado
		{
			get{return _fEstado;}
			set{_fEstado=value;}
		}

		public string sCodRecibo
		{
			get{return _sCodRecibo;}
			set{_sCodRecibo=value;}
		}

		public string sMoneda
		{
			get{return _sMoneda;}
			set{_sMoneda=value;}
		}

		public decimal nImporte
		{
			get{return _nImporte;}
			set{_nImporte=value;}
		}

		public decimal nImporteBn
		{
			get{return _nImporteBn;}
			set{_nImporteBn=value;}
		}

		public decimal nImporteCobrado
		{
			get{return _nImporteCobrado;}
			set{_nImporteCobrado=value;}
		}

		public string CodTributario
		{
			get{return _CodTributario;}
			set{_CodTributario=value;}
		}

		public string DesConcepto
		{
			get{return _DesConcepto;}
			set{_DesConcepto=value;}
		}

		public string sDigitoVerifica
		{
			get{return _sDigitoVerifica;}
			set{_sDigitoVerifica=value;}
		}

		public string fEstadoDescripcion
		{
			get{return _fEstadoDescripcion;}
			set{_fEstadoDescripcion=value;}
		}

		public DateTime FechaIngreso
		{
			get{return _FechaIngreso;}
			set{_FechaIngreso=value;}
		}

		public DateTime FechaSalida
		{
			get{return _FechaSalida;}
			set{_FechaSalida=value;}
		}

		public Nullable<int>  IdTurnoOperador
		{
			get{return _IdTurnoOperador;}
			set{_IdTurnoOperador=value;}
		}

		public string sNombres
		{
			get{return _sNombres;}
			set{_sNombres=value;}
		}

		public int nIdTurno
		{
			get{return _nIdTurno;}
			set{_nIdTurno=value;}
		}

		public bool fRegularizacion
		{
			get{return _fRegularizacion;}
			set{_fRegularizacion=value;}
		}

		public string sIdDependencia
		{
			get{return _sIdDependencia;}
			set{_sIdDependencia=value;}
		}

		public string sIdDependenciaRegular
		{
			get{return _sIdDependenciaRegular;}
			set{_sIdDependenciaRegular=value;}
		}

		public string EstadoExoneracion
		{
			get{return _sEstadoExoneracion;}
			set{_sEstadoExoneracion=value;}
		}

		public Nullable<DateTime> FechaEntradaRegular
		{
			get { return m_dFechaEntradaRegular; }
			set { m_dFechaEntradaRegular = value; }
		}

		public Nullable<decimal> TipoCambio
		{
			get { return m_nTipoCambio; }
			set { m_nTipoCambio = value; }
		}

		public Nullable<decimal> TipoCambioCompra
		{
			get { return m_nTipoCambioCompra; }
			set { m_nTipoCambioCompra = value; }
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

		#endregion
	}
}
