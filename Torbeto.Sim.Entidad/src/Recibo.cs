/*
 * Serializable data holder with no logic of its own: each public property reads and writes one
 * private member, and nothing is validated or derived. Some members (the image, procedure, release
 * and event values) are private auto-properties rather than fields, so their public properties
 * forward to those.
 */
using System;
namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Runtime serialization writes every instance field, so any member added here must itself be
	/// of a serializable type or serializing a Recibo will fail.
	/// </summary>
	[Serializable]
	public class Recibo
	{
		/// <summary>
		/// Private auto-properties serve as storage for the public properties further down, which
		/// only forward to them.
		/// </summary>
		private byte[] m_xImagen { get; set; }
		private string m_sNumeroTramite { get; set; }
		private int m_nIdMotivoLiberacion { get; set; }
		private int m_nIdNroSolicitud { get; set; }
		private string m_sEvento { get; set; }
		private string m_IdDependencia { get; set; }

		private string m_sCodRecibo;
		private string m_sCodTributo;
		private string m_sTipoDoc;
		private string m_sNumeroDoc;
		private string m_sDigitoVerifica;
		/// <summary>
		/// Defaults to zero; negative amounts are accepted because the setter does not check them.
		/// </summary>
		private decimal m_nImporte;
		/// <summary>
		/// Nullable, so it stays null until a caller assigns a date.
		/// </summary>
		private DateTime? m_dFechaBanco;
		private string m_sSecuencia;
		private string m_sCodOficina;
		private string m_sCodCajero;
		/// <summary>
		/// Both flags start as false and are only changed through their setters.
		/// </summary>
		private bool m_bUsado;
		private bool m_bActivo;
		private DateTime? m_dFechaSYS;
		private string m_sCodRpta;
		private string m_sMensaje;
		private int m_nTipoMsje;
		private Guid m_uIdPersona;
		private string m_sMotivoLiberacion { get; set; }
		private string m_sTipoLiberacion { get; set; }
		private int m_nTipoAccion;

		/// <summary>
		/// Leaves every member at its default: strings and the image null, numbers zero, flags
		/// false, dates null.
		/// </summary>
		public Recibo()
		{
		}

		#region PROPIEDADES
		public Guid uIdPersona
		{
			set { m_uIdPersona = value; }
			get { return m_uIdPersona; }
		}
		public string sCodRecibo
		{
			set { m_sCodRecibo = value; }
			get { return m_sCodRecibo; }
		}
		public string sCodTributo
		{
			set { m_sCodTributo = value; }
			get { return m_sCodTributo; }
		}
		public string sTipoDoc
		{
			set { m_sTipoDoc = value; }
			get { return m_sTipoDoc; }
		}
		public string sNumeroDoc
		{
			set { m_sNumeroDoc = value; }
			get { return m_sNumeroDoc; }
		}
		public string sDigitoVerifica
		{
			set { m_sDigitoVerifica = value; }
			get { return m_sDigitoVerifica; }
		}
		public decimal nImporte
		{
			set { m_nImporte = value; }
			get { return m_nImporte; }
		}
	
		public DateTime? dFechaBanco
		{
			set { m_dFechaBanco = value; }
			get { return m_dFechaBanco; }
		}
		public string sSecuencia
		{
			set { m_sSecuencia = value; }
			get { return m_sSecuencia; }
		}
		public string sCodOficina
		{
			set { m_sCodOficina = value; }
			get { return m_sCodOficina; }
		}
		public string sCodCajero
		{
			set { m_sCodCajero = value; }
			get { return m_sCodCajero; }
		}
		public bool bUsado
		{
			set { m_bUsado = value; }
			get { return m_bUsado; }
		}
		public bool bActivo
		{
			set { m_bActivo = value; }
			get { return m_bActivo; }
		}
		public DateTime? dFechaSYS
		{
			set { m_dFechaSYS = value; }
			get { return m_dFechaSYS; }
		}
		public string sCodRpta
		{
			set { m_sCodRpta = value; }
			get { return m_sCodRpta; }
		}
		public string sMensaje
		{
			set { m_sMensaje = value; }
			get { return m_sMensaje; }
		}
		public int nTipoMsje
		{
			set { m_nTipoMsje = value; }
			get { return m_nTipoMsje; }
		}

		/// <summary>
		/// The getter hands back the stored array reference, so changing its bytes changes the
		/// image held by this object.
		/// </summary>
		public byte[] xImagen
		{
			set { m_xImagen = value; }
			get { return m_xImagen; }
		}
		public string sNumeroTramite
		{
			set { m_sNumeroTramite = value; }
			get { return m_sNumeroTramite; }
		}
		public int nIdMotivoLiberacion
		{
			set { m_nIdMotivoLiberacion = value; }
			get { return m_nIdMotivoLiberacion; }
		}
		public string sMotivoLiberacion
		{
			set { m_sMotivoLiberacion = value; }
			get { return m_sMotivoLiberacion; }
		}
		public string sTipoLiberacion
		{
			set { m_sTipoLiberacion = value; }
			get { return m_sTipoLiberacion; }
		}
		public int nIdNroSolicitud
		{
			set { m_nIdNroSolicitud = value; }
			get { return m_nIdNroSolicitud; }
		}
		public string sEvento
		{
			set { m_sEvento = value; }
			get { return m_sEvento; }
		}
		/// <summary>
		/// Stored as a string, unlike the numeric Id values above.
		/// </summary>
		public string IdDependencia
		{
			set { m_IdDependencia = value; }
			get { return m_IdDependencia; }
		}
		/// <summary>
		/// Plain int with no range check, so any value a caller sets is kept.
		/// </summary>
		public int nTipoAccion
		{
			set { m_nTipoAccion = value; }
			get { return m_nTipoAccion; }
		}
		#endregion
	}//cierre clase
}
