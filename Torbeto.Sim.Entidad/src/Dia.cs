/*
 * Serializable holder pairing an integer id with a name; both properties read and write their
 * private fields directly, with no checks.
 */
using System;


namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de Dia.
	/// </summary>
	[Serializable]
	public class Dia
	{
		#region Declaraciones

		private int m_IdDia;
	
		private string m_Nombre;
		#endregion
	
		#region Propiedades

		public int IdDia
			{
			get
				{
				return m_IdDia;
				}
			set
				{
				m_IdDia = value;
				}
			}
		
		public string Nombre
			{
			get
				{
				return m_Nombre;
				}
			set
				{
				m_Nombre = value;
				}
			}
		
		#endregion
	
	}
}
