/*
 * Carries one receipt's number, verification value, date and amount, all as unchecked strings
 * behind get/set properties.
 */
namespace Torbeto.Sim.Entidad
{
	/// <summary>
	///		Sumary description for ListRecibos
	/// </summary>
	public class ListRecibos
	{
		/// <summary>
		/// Public, so callers can write it directly or through NumRecibo; both reach the same
		/// value.
		/// </summary>
		public string m_NumRecibo;
		private string m_VeriRecibo;
		private string m_FechaRecibo;
		private string m_monto;

		public string NumRecibo 
		{
			get
			{
				return m_NumRecibo;
			}
			set
			{
				m_NumRecibo = value;
			}
		}

		public string VeriRecibo
		{
			get
			{
				return m_VeriRecibo;
			}
			set
			{
				m_VeriRecibo = value;
			}
		}
		public string FechaRecibo 
		{
			get
			{
				return m_FechaRecibo;
			}
			set
			{
				m_FechaRecibo = value;
			}
		}
		public string monto 
		{
			get
			{
				return m_monto;
			}
			set
			{
				m_monto = value;
			}
		}
	}
}
