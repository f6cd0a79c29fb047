using System;

namespace Torbeto.Sim.Entidad.Reportes
{
	/// <summary>
	/// Summary description for PagosTramiteRpt.
	/// </summary>
	[Serializable()]
	public class PagosTramiteRpt
	{
		/// <summary>
		/// Dates of the file and of the receipt are held as strings, so whatever text the caller
		/// sets is reported unchanged, with no parsing or range check here.
		/// </summary>
		private string m_dFechaExpediente;
		/// <summary>
		/// Only the audit timestamp is a real DateTime; unset, it keeps DateTime.MinValue, since it
		/// is a value type and cannot be null.
		/// </summary>
		private DateTime m_dFechaHoraAud;
		private string m_sNumeroExpediente;
		private string m_sNumeroTramite;
		private string m_sIdDependencia;
		private string m_Dependencia;
		private int m_nIdTipoTramite;
		private string m_TipoTramite;
		private string m_NombrePersona;
		private string m_sTipoPago;
		private string m_sIdTipoPago;
		private string m_NumRecibo;
		private string m_sCodVerificacion;
		private string m_sTipoMoneda;
		/// <summary>
		/// Decimal keeps the amount exact in base ten, so summing report rows adds no rounding
		/// error; unset, it is zero.
		/// </summary>
		private decimal m_Importe ;
		private string m_sUsuario;
		/// <summary>
		/// Ints here default to zero when never assigned, so zero cannot be told apart from a
		/// missing value.
		/// </summary>
		private int m_IdOperador;
		private string m_dFechaRecibo;
		private string m_TipoDocumento;
		private string m_sNumeroDoc;
		private string m_sNumTarjetaPOS;
		private string m_sCodVoucherPOS;
		private string m_sTipoDeposito;
		private string m_sSigla;
		/// <summary>
		/// The barcode image travels as raw bytes; the property hands back the same array it was
		/// given, so changes made through either reference are seen by both.
		/// </summary>
		private byte[] m_codigobarra;
		/// <summary>
		/// Atributo que almacena en binario la imagen del Codigo de Barra
		/// </summary>
		public byte[] Codigobarra
		{
			set{m_codigobarra = value;}
			get{return m_codigobarra;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo STipoMoneda
		/// </summary>
		public string STipoMoneda
		{
			set{m_sTipoMoneda = value;}
			get{return m_sTipoMoneda;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo TipoDocumento
		/// </summary>
		public string TipoDocumento
		{
			set{m_TipoDocumento = value;}
			get{return m_TipoDocumento;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo SSigla
		/// </summary>
		public string SSigla
		{
			set{m_sSigla = value;}
			get{return m_sSigla;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo STipoDeposito
		/// </summary>
		public string STipoDeposito
		{
			set{m_sTipoDeposito = value;}
			get{return m_sTipoDeposito;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo SCodVerificacion
		/// </summary>
		public string SCodVerificacion
		{
			set{m_sCodVerificacion = value;}
			get{return m_sCodVerificacion;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo SCodVoucherPOS
		/// </summary>
		public string SCodVoucherPOS
		{
			set{m_sCodVoucherPOS = value;}
			get{return m_sCodVoucherPOS;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo SNumTarjetaPOS
		/// </summary>
		public string SNumTarjetaPOS
		{
			set{m_sNumTarjetaPOS = value;}
			get{return m_sNumTarjetaPOS;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo SNumeroDoc
		/// </summary>
		public string SNumeroDoc
		{
			set{m_sNumeroDoc = value;}
			get{return m_sNumeroDoc;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo DFechaRecibo
		/// </summary>
		public string DFechaRecibo
		{
			set{m_dFechaRecibo = value;}
			get{return m_dFechaRecibo;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo IdOperador
		/// </summary>
		public int IdOperador
		{
			set{m_IdOperador = value;}
			get{return m_IdOperador;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo NombrePersona
		/// </summary>
		public string NombrePersona
		{
			set{m_NombrePersona = value;}
			get{return m_NombrePersona;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo STipoPago
		/// </summary>
		public string STipoPago
		{
			set{m_sTipoPago = value;}
			get{return m_sTipoPago;}
		}		
		/// <summary>
		/// Atributo que tiene acceso al Campo SIdTipoPago
		/// </summary>
		public string SIdTipoPago
		{
			set{m_sIdTipoPago = value;}
			get{return m_sIdTipoPago;}
		}	
		/// <summary>
		/// Atributo que tiene acceso al Campo NumRecibo
		/// </summary>
		public string NumRecibo
		{
			set{m_NumRecibo = value;}
			get{return m_NumRecibo;}
		}		
		/// <summary>
		/// Atributo que tiene acceso al Campo Importe
		/// </summary>
		public decimal Importe
		{
			set{m_Importe = value;}
			get{return m_Importe;}
		}		
		/// <summary>
		/// Atributo que tiene acceso al Campo SUsuario
		/// </summary>
		public string SUsuario
		{
			set{m_sUsuario = value;}
			get{return m_sUsuario;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo DFechaExpediente
		/// </summary>
		public string DFechaExpediente
		{
			set{m_dFechaExpediente = value;}
			get{return m_dFechaExpediente;}
		}		
		/// <summary>
		/// Atributo que tiene acceso al Campo DFechaHoraAud
		/// </summary>
		public DateTime DFechaHoraAud
		{
			set{m_dFechaHoraAud = value;}
			get{return m_dFechaHoraAud;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo SNumeroExpediente
		/// </summary>
		public string SNumeroExpediente
		{
			set{m_sNumeroExpediente = value;}
			get{return m_sNumeroExpediente;}
		}		
		/// <summary>
		/// Atributo que tiene acceso al Campo SNumeroTramite
		/// </summary>
		public string SNumeroTramite
		{
			set{m_sNumeroTramite = value;}
			get{return m_sNumeroTramite;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo SIdDependencia
		/// </summary>
		public string SIdDependencia
		{
			set{m_sIdDependencia = value;}
			get{return m_sIdDependencia;}
		}		
		/// <summary>
		/// Atributo que tiene acceso al Campo Dependencia
		/// </summary>
		public string Dependencia
		{
			set{m_Dependencia = value;}
			get{return m_Dependencia;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo NIdTipoTramite
		/// </summary>
		public int NIdTipoTramite
		{
			set{m_nIdTipoTramite = value;}
			get{return m_nIdTipoTramite;}
		}		
		/// <summary>
		/// Atributo que tiene acceso al Campo TipoTramite
		/// </summary>
		public string TipoTramite
		{
			set{m_TipoTramite = value;}
			get{return m_TipoTramite;}
		}	
		/// <summary>
		/// The class carries the Serializable attribute and a public parameterless constructor, so
		/// every field, including the barcode bytes, goes into the serialized copy.
		/// </summary>
		public PagosTramiteRpt()
		{
		}
	}
}
