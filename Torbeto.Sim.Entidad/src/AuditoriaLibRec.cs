/*
 * Serializable record of one audit row that has a correction part and a regularization part: a
 * payment type, an amount, three Torbeto-suffixed values, and the CodAnterior/CodNuevo pair. The
 * correction date, session and user are always present as plain values. The regularization date
 * and session are nullable and sit beside a separate Regularizado flag. Properties are direct
 * field accessors with no validation.
 */
#region Using Directives

using System;

#endregion

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Entidad AuditoriaLibRec
	/// </summary>
	[Serializable]
	public class AuditoriaLibRec
	{
		#region Constructor

		/// <summary> Constructor de la clase AuditoriaLibRec
		/// </summary>
		public AuditoriaLibRec()
		{

		}

		#endregion

		#region Members

		private int m_IdAuditoriaLib;
		private string m_IdTipoPago;
		/// <summary>
		/// decimal keeps the amount exact in base 10, so a value such as 10.10 is stored without
		/// binary rounding.
		/// </summary>
		private decimal m_Importe;
		private string m_TramiteTorbeto;
		private string m_OperadorTorbeto;
		/// <summary>
		/// Nullable, so a missing Torbeto date is null rather than DateTime.MinValue.
		/// </summary>
		private Nullable<System.DateTime> m_FechaTorbeto;
		private string m_CodAnterior;
		private string m_CodNuevo;
		/// <summary>
		/// Not nullable: an unset correction date reads as DateTime.MinValue, and an unset
		/// correction session reads as 0, not as absent.
		/// </summary>
		private System.DateTime m_FechaCorreccion;
		/// <summary>
		/// Nullable, so a row with no regularization yet can carry null here and in
		/// IdSesionRegulariza.
		/// </summary>
		private Nullable<System.DateTime> m_FechaRegulariza;
		private int m_IdSesionCorreccion;
		private Nullable<int> m_IdSesionRegulariza;
		/// <summary>
		/// Nothing in the class ties this flag to FechaRegulariza or IdSesionRegulariza, so callers
		/// must set them consistently.
		/// </summary>
		private bool m_Regularizado;
		private string m_UsrLogCorreccion;
		private string m_UsrNomCorreccion;
		private string m_UsrLogRegulariza;
		private string m_UsrNomRegulariza;

		#endregion

		#region Properties

		public int IdAuditoriaLib
		{
			get { return m_IdAuditoriaLib; }
			set { m_IdAuditoriaLib = value; }
		}
	
		public string IdTipoPago
		{
			get { return m_IdTipoPago; }
			set { m_IdTipoPago = value; }
		}
	
		public decimal Importe
		{
			get { return m_Importe; }
			set { m_Importe = value; }
		}
	
		public string TramiteTorbeto
		{
			get { return m_TramiteTorbeto; }
			set { m_TramiteTorbeto = value; }
		}
	
		public string OperadorTorbeto
		{
			get { return m_OperadorTorbeto; }
			set { m_OperadorTorbeto = value; }
		}
	
		public Nullable<System.DateTime> FechaTorbeto
		{
			get { return m_FechaTorbeto; }
			set { m_FechaTorbeto = value; }
		}
	
		public string CodAnterior
		{
			get { return m_CodAnterior; }
			set { m_CodAnterior = value; }
		}
	
		public string CodNuevo
		{
			get { return m_CodNuevo; }
			set { m_CodNuevo = value; }
		}
	
		public System.DateTime FechaCorreccion
		{
			get { return m_FechaCorreccion; }
			set { m_FechaCorreccion = value; }
		}
	
		public Nullable<System.DateTime> FechaRegulariza
		{
			get { return m_FechaRegulariza; }
			set { m_FechaRegulariza = value; }
		}
	
		public int IdSesionCorreccion
		{
			get { return m_IdSesionCorreccion; }
			set { m_IdSesionCorreccion = value; }
		}
	
		public Nullable<int> IdSesionRegulariza
		{
			get { return m_IdSesionRegulariza; }
			set { m_IdSesionRegulariza = value; }
		}
	
		public bool Regularizado
		{
			get { return m_Regularizado; }
			set { m_Regularizado = value; }
		}
	
		public string UsrLogCorreccion
		{
			get { return m_UsrLogCorreccion; }
			set { m_UsrLogCorreccion = value; }
		}
	
		public string UsrNomCorreccion
		{
			get { return m_UsrNomCorreccion; }
			set { m_UsrNomCorreccion = value; }
		}
	
		public string UsrLogRegulariza
		{
			get { return m_UsrLogRegulariza; }
			set { m_UsrLogRegulariza = value; }
		}
	
		public string UsrNomRegulariza
		{
			get { return m_UsrNomRegulariza; }
			set { m_UsrNomRegulariza = value; }
		}	
	
		#endregion
	}
}
