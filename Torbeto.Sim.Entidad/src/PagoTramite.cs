using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Marked Serializable so an instance can be copied whole, for example into session state or
	/// across a process boundary; every field is included, whatever its access level.
	/// </summary>
	[Serializable()]
	public class PagoTramite
	{
		int   m_IdPagoTramite;
		/// <summary>
		/// Importe is the total and ImportePago the amount paid; nothing here keeps them in step,
		/// so any comparison between the two belongs to the caller.
		/// </summary>
		decimal  m_Importe;
		decimal  m_ImportePago;
		int  m_Estado;
		/// <summary>
		/// The active flag is a string, not a bool, so its accepted values are whatever the caller
		/// stores; nothing here checks them.
		/// </summary>
		string m_bActivo;
		/// <summary>
		/// Both DateTime fields default to DateTime.MinValue when unset, which readers may need to
		/// treat as no date.
		/// </summary>
		DateTime     m_FechaHoraAud;
		DateTime     m_FechaHoraPago;
		string   m_IdPersonaPago;
		string   m_NumeroTramite;
		string m_IdSesion;
		/// <summary>
		/// CodVoucher is text and IdVoucher is an int; the two are set separately and nothing here
		/// ties them together.
		/// </summary>
		string m_CodVoucher;
		int  m_IdVoucher;
		string   m_NumeroDocumento;
		string   m_NombCompletoBenef;
		string   m_Nombres;
		string m_ApellidoPat;
		string m_ApellidoMat;
		string m_IdDocumento;
		string m_IdPais;
		string m_Sigla;
		int  m_IdTipoTramite;
		string   m_DesTipoTramite;
		string   m_IdTipoPago;
		string   m_DesTipoPago;
		/// <summary>
		/// NImporteTipoPago is a third amount, apart from Importe and ImportePago, and none of the
		/// three is derived from the others.
		/// </summary>
		decimal  m_nImporteTipoPago;
		int m_IdMoneda;
		string m_DesNombreMoneda;
		string   m_EstadoPagoTramite;
		/// <summary>
		/// Usado is a string flag whose values the caller decides; it is not checked or converted
		/// here.
		/// </summary>
		string m_Usado;
		string m_NombreTarjeta;


		/// <summary>
		/// Atributo que tiene acceso al Nombre en la Tarjeta
		/// </summary>
		public string NombreTarjeta
		{
			set{m_NombreTarjeta = value;}
			get{return m_NombreTarjeta;}
		}

		/// <summary>
		/// Atributo que tiene acceso al Campo Usado
		/// </summary>
		public string Usado
		{
			set{m_Usado = value;}
			get{return m_Usado;}
		}
	
		/// <summary>
		/// Atributo que obtiene la sigla de moneda del gasto
		/// </summary>
		public string Sigla
		{
			set{m_Sigla = value;}
			get{return m_Sigla;}
		}

		/// <summary>
		/// Atributo que obtiene la fecha y hora del pago por la pasarela
		/// </summary>
		public  DateTime FechaHoraPago
		{
			set{m_FechaHoraPago = value;}
			get{return m_FechaHoraPago;}
		}

		/// <summary>
		/// Atributo que obtiene el numero de control de pago realizado por la pasarela
		/// </summary>
		public string CodVoucher
		{
			set{m_CodVoucher = value;}
			get{return m_CodVoucher;}
		}

		public string ApellidoPat
		{
			set{m_ApellidoPat = value;}
			get{return m_ApellidoPat;}
		}

		public string ApellidoMat
		{
			set{m_ApellidoMat = value;}
			get{return m_ApellidoMat;}
		}

		public string IdDocumento
		{
			set{m_IdDocumento = value;}
			get{return m_IdDocumento;}
		}
		public string IdPais
		{
			set{m_IdPais = value;}
			get{return m_IdPais;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo DesTipoTramite
		/// </summary>
		public string DesTipoTramite
		{
			set{m_DesTipoTramite = value;}
			get{return m_DesTipoTramite;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo DesTipoPago
		/// </summary>
		public string DesTipoPago
		{
			set{m_DesTipoPago	 = value;}
			get{return m_DesTipoPago;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo NImporteTipoPago
		/// </summary>
		public decimal NImporteTipoPago
		{
			set{m_nImporteTipoPago = value;}
			get{return m_nImporteTipoPago;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo NombreMoneda
		/// </summary>
		public string DesNombreMoneda
		{
			set{m_DesNombreMoneda = value;}
			get{return m_DesNombreMoneda;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo EstadoPagoTramite
		/// </summary>
		public string EstadoPagoTramite
		{
			set{m_EstadoPagoTramite = value;}
			get{return m_EstadoPagoTramite;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo Nombres
		/// </summary>
		public string Nombres
		{
			set{m_Nombres = value;}
			get{return m_Nombres;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo NombCompletoBenef
		/// </summary>
		public string NombCompletoBenef
		{
			set{m_NombCompletoBenef = value;}
			get{return m_NombCompletoBenef;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo NumeroDocumento
		/// </summary>
		public string NumeroDocumento
		{
			set{m_NumeroDocumento = value;}
			get{return m_NumeroDocumento;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo IdMoneda
		/// </summary>
		public int IdMoneda
		{
			set{m_IdMoneda = value;}
			get{return m_IdMoneda;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo IdTipoTramite
		/// </summary>
		public int IdTipoTramite
		{
			set{m_IdTipoTramite = value;}
			get{return m_IdTipoTramite;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo IdVoucher
		/// </summary>
		public int IdVoucher
		{
			set{m_IdVoucher = value;}
			get{return m_IdVoucher;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo IdPagoTramite
		/// </summary>
		public int IdPagoTramite
		{
			set{m_IdPagoTramite = value;}
			get{return m_IdPagoTramite;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo Importe Total
		/// </summary>
		public decimal Importe
		{
			set{m_Importe = value;}
			get{return m_Importe;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo ImportePago
		/// </summary>
		public decimal ImportePago
		{
			set{m_ImportePago = value;}
			get{return m_ImportePago;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo Estado
		/// </summary> 
		public int Estado
		{
			set{m_Estado = value;}
			get{return m_Estado;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo BActivo
		/// </summary>
		public string BActivo
		{
			set{m_bActivo = value;}
			get{return m_bActivo;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo FechaHoraAud
		/// </summary>
		public DateTime  FechaHoraAud
		{
			set{m_FechaHoraAud = value;}
			get{return m_FechaHoraAud;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo IdPersonaPago
		/// </summary>
		public string IdPersonaPago
		{
			set{m_IdPersonaPago = value;}
			get{return m_IdPersonaPago;}
		}
		/// <summary>
		/// Atributo que tiene acceso al Campo NumeroTramite
		/// </summary>
		public string NumeroTramite
		{
			set{m_NumeroTramite = value;}
			get{return m_NumeroTramite;}
		}
		/// <summary>
		/// Atributo IdSesion del Pago del Tramite
		/// </summary>
		public string IdSesion
		{
			set{m_IdSesion = value;}
			get{return m_IdSesion;}
		}
		/// <summary>
		/// Atributo que obtiene el Tipo de pago (Tabla: TipoPago, Campo: Descripcion )
		/// </summary>
		public string IdTipoPago
		{
			set{m_IdTipoPago = value;}
			get{return m_IdTipoPago;}
		}
		/// <summary>
		/// The empty public constructor leaves every string null, every number zero and every date
		/// at DateTime.MinValue until set.
		/// </summary>
		public PagoTramite()
		{
		}
	}
}
