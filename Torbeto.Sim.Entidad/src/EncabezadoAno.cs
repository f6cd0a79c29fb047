/*
 * Holds three strings, Ano, Nombre and Decenio, as a serializable record. Each property reads and
 * writes its backing field directly, with no checks, and the parameterless constructor leaves all
 * three null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de EncabezadoAno.
	/// </summary>
	[Serializable()]
	public class EncabezadoAno
	{
		#region miembros de datos

		private string m_Ano;
		private string m_Nombre;
		private string m_Decenio;

		#endregion

		#region constructor(es)

		public EncabezadoAno() { }


		/// <summary>
		/// Copies the three arguments into their fields in order; null or empty strings are stored
		/// exactly as given.
		/// </summary>
		public EncabezadoAno(string m_Ano,string m_Nombre,string m_Decenio
			)
		{
			this.m_Ano= m_Ano;
			this.m_Nombre= m_Nombre;
			this.m_Decenio= m_Decenio;
		}
		#endregion

		#region Propiedades

		public string Ano 
		{
			get
			{
				return m_Ano;
			}
			set
			{
				m_Ano = value;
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
		public string Decenio 
		{
			get
			{
				return m_Decenio;
			}
			set
			{
				m_Decenio = value;
			}
		}
		#endregion

	}
}
