/*
 * Describes an exception record and turns its one-letter codes into display text. The type and
 * temporality codes are stored as raw strings; DescripcionTipo and DescripcionTemporalidad read
 * them on each call and return a fixed label, and NombreExcepcion prefixes the stored name with
 * the temporality code. There is no parameterless constructor, so every instance comes from one of
 * the three constructors.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[System.Serializable()]
	public class BioExcepcion
	{
		#region atributos privados
		private int m_CodigoExcepcion;
		private string m_NombreExcepcion;
		private string m_DescripcionExcepcion;
		private string m_TipoExcepcion;
		private string m_TemporalidadExcepcion;
		private bool m_EliminadoLogico;
		#endregion
		
		#region Constructores
		public BioExcepcion(int m_CodigoExcepcion, string m_NombreExcepcion, string m_DescripcionExcepcion, 
			string m_TipoExcepcion, string m_TemporalidadExcepcion, bool m_EliminadoLogico)
		{
			this.m_CodigoExcepcion = m_CodigoExcepcion;
			this.m_NombreExcepcion = m_NombreExcepcion;
			this.m_DescripcionExcepcion = m_DescripcionExcepcion;
			this.m_TipoExcepcion = m_TipoExcepcion;
			this.m_TemporalidadExcepcion = m_TemporalidadExcepcion;
			this.m_EliminadoLogico = m_EliminadoLogico;
		}

		/// <summary>
		/// Leaves CodigoExcepcion at 0 and EliminadoLogico at false.
		/// </summary>
		public BioExcepcion(string m_NombreExcepcion, string m_DescripcionExcepcion, string m_TipoExcepcion, string m_TemporalidadExcepcion)
		{
			this.m_NombreExcepcion = m_NombreExcepcion;
			this.m_DescripcionExcepcion = m_DescripcionExcepcion;
			this.m_TipoExcepcion = m_TipoExcepcion;
			this.m_TemporalidadExcepcion = m_TemporalidadExcepcion;
		}

		/// <summary>
		/// Same as the six-argument constructor except that EliminadoLogico is left false.
		/// </summary>
		public BioExcepcion(int m_CodigoExcepcion, string m_NombreExcepcion, string m_DescripcionExcepcion, 
			string m_TipoExcepcion, string m_TemporalidadExcepcion)
		{
			this.m_CodigoExcepcion = m_CodigoExcepcion;
			this.m_NombreExcepcion = m_NombreExcepcion;
			this.m_DescripcionExcepcion = m_DescripcionExcepcion;
			this.m_TipoExcepcion = m_TipoExcepcion;
			this.m_TemporalidadExcepcion = m_TemporalidadExcepcion;
		}
		#endregion

		#region Propiedades
		public int CodigoExcepcion { 
			get {return m_CodigoExcepcion;} 
			set {m_CodigoExcepcion = value;}  
		}

		public string NombreExcepcion
		{
			// The getter and setter are not symmetric: setting "A" while TemporalidadExcepcion is
			// "T" reads back as "T-A", and a null temporality concatenates as empty, giving "-A".
			get
			{
				return m_TemporalidadExcepcion + "-" + m_NombreExcepcion;
			}
			set
			{
				m_NombreExcepcion = value;
			}
		} 

		public string DescripcionExcepcion { 
			get {return m_DescripcionExcepcion;} 
			set {m_DescripcionExcepcion = value;}  
		}

		public string TipoExcepcion { 
			get {return m_TipoExcepcion;} 
			set {m_TipoExcepcion = value;}  
		}

		public string DescripcionTipo
		{
			get
			{
				string ls_DescripcionTipo = "";

				// Matching is exact and case-sensitive; any other value, lower case or null,
				// matches no case, and with no default the result is the empty string.
				switch(m_TipoExcepcion)
				{
					case "F":
						ls_DescripcionTipo = "Fotografía";
						break;
					case "H":
						ls_DescripcionTipo = "Huella";
						break;
					case "B":
						ls_DescripcionTipo = "Biometría";
						break;
				}

				return ls_DescripcionTipo;
			}
		}

		public string TemporalidadExcepcion { 
			get {return m_TemporalidadExcepcion;} 
			set {m_TemporalidadExcepcion = value;}  
		}

		public string DescripcionTemporalidad
		{
			get
			{
				string ls_DescripcionTemporalidad = "";

				// Only "T" and "D" map to a label; anything else, null included, returns the empty
				// string.
				switch(m_TemporalidadExcepcion)
				{
					case "T":
						ls_DescripcionTemporalidad = "Temporal";
						break;
					case "D":
						ls_DescripcionTemporalidad = "Definitivo";
						break;
				}

				return ls_DescripcionTemporalidad;
			}
		}

		public bool EliminadoLogico { 
			get {return m_EliminadoLogico;} 
			set {m_EliminadoLogico = value;}  
		}
		#endregion
	}
}
