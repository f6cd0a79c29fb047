/*
 * Serializable order record with numbers, a date, a currency id, a decimal amount, a payment-type
 * code and an active flag. It can be filled in one step through the full constructor or field by
 * field through plain properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de OrdenCobranza.
	/// </summary>
	[Serializable]
	public class OrdenCobranza
	{
		#region Declaraciones
		private string m_NumeroOrden;

        public OrdenCobranza() { }

        /// <summary>
        /// Sets every field, so an instance built this way needs no further property calls. The
        /// parameterless constructor leaves the strings null, Importe 0, FechaOrden
        /// DateTime.MinValue and Activo false.
        /// </summary>
        public OrdenCobranza(string m_NumeroOrden,string m_NumeroTramite,DateTime m_FechaOrden,int m_IdMoneda
                         ,decimal m_Importe,string m_IdTipoPago,bool m_Activo)
        {
            // this. separates each field from its same-named parameter; dropping it would turn
            // each line into a self-assignment and leave the fields at their defaults.
            this.m_NumeroOrden = m_NumeroOrden;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_FechaOrden    = m_FechaOrden;
            this.m_IdMoneda      = m_IdMoneda;
            this.m_Importe       = m_Importe;
            this.m_IdTipoPago    = m_IdTipoPago;
            this.m_Activo        = m_Activo;
        }
		
		private string m_NumeroTramite;
	

		private DateTime m_FechaOrden;
		

		private int m_IdMoneda;
		

		/// <summary>
		/// Has no access modifier, but class members default to private. Decimal is the same type
		/// as decimal, so Importe returns it unchanged.
		/// </summary>
		Decimal m_Importe;

		private string m_IdTipoPago;
	

		private bool m_Activo;
		#endregion

		#region Propiedades

		public string NumeroOrden
			{
			get
				{
				return m_NumeroOrden;
				}
			set
				{
				m_NumeroOrden = value;
				}
			}
		
		public string NumeroTramite
			{
			get
				{
				return m_NumeroTramite;
				}
			set
				{
				m_NumeroTramite = value;
				}
			}
		
		public DateTime FechaOrden
			{
			get
				{
				return m_FechaOrden;
				}
			set
				{
				m_FechaOrden = value;
				}
			}
		
		public int IdMoneda
			{
			get
				{
				return m_IdMoneda;
				}
			set
				{
				m_IdMoneda = value;
				}
			}
		
		public decimal Importe
			{
			get
				{
				return m_Importe;
				}
			set
				{
				m_Importe = value;
				}
			}
		
		public string IdTipoPago
			{
			get
				{
				return m_IdTipoPago;
				}
			set
				{
				m_IdTipoPago = value;
				}
			}
		
		public bool Activo
			{
			get
				{
				return m_Activo;
				}
			set
				{
				m_Activo = value;
				}
			}
		
		#endregion
    }
}
