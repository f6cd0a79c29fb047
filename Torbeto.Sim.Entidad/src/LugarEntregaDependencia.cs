/*
 * Holds one pairing of a delivery place with a dependency: two integer ids, two string ids and two
 * display names, read and written through plain properties with no validation. An object is built
 * either empty and filled through setters, or in one step through the six-argument constructor;
 * both paths write the same fields.
 */
using System;
using System.Data.SqlTypes;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable lets runtime serialization copy the six private fields, so renaming or retyping
    /// one changes the serialized form.
    /// </summary>
    [Serializable()]
	public class LugarEntregaDependencia
	{

		private int m_nIdLugarEntregaDep;
		private string m_sIdDependencia;
		private string m_sIdDependenciaMAC;
		private int m_nIdLugarEntrega;
		private string m_snombreDependencia;
		private string m_snombreLugarEntrega;

		/// <summary>
		/// Leaves both ints at 0 and all four strings null until the setters run.
		/// </summary>
		public LugarEntregaDependencia()
		{
		}

        public LugarEntregaDependencia(
            int m_nIdLugarEntregaDep, 
            string m_sIdDependencia, 
            string m_sIdDependenciaMAC, 
            int m_nIdLugarEntrega, 
            string m_snombreDependencia, 
            string m_snombreLugarEntrega)
		{
			// The parameters share the field names, so the this. prefix is what targets the
			// fields; without it each line would assign a parameter to itself and the object would
			// keep its defaults.
			this.m_nIdLugarEntregaDep = m_nIdLugarEntregaDep;
			this.m_sIdDependencia = m_sIdDependencia;
			this.m_sIdDependenciaMAC = m_sIdDependenciaMAC;
			this.m_nIdLugarEntrega = m_nIdLugarEntrega;
			this.m_snombreDependencia = m_snombreDependencia;
			this.m_snombreLugarEntrega = m_snombreLugarEntrega;
		}

		#region Propiedades
		public int IdLugarEntregaDep
		{
			get
			{
				return this.m_nIdLugarEntregaDep;
			}
			set
			{
				this.m_nIdLugarEntregaDep = value;
			}
		}
		
		public string IdDependencia
		{
			get
			{
				return this.m_sIdDependencia;
			}
			set
			{
				this.m_sIdDependencia = value;
			}
		}
		
		public string IdDependenciaMAC
		{
			get
			{
				return this.m_sIdDependenciaMAC;
			}
			set
			{
				this.m_sIdDependenciaMAC = value;
			}
		}
		
		public int IdLugarEntrega
		{
			get
			{
				return this.m_nIdLugarEntrega;
			}
			set
			{
				this.m_nIdLugarEntrega = value;
			}
		}

		public string nombreDependencia
		{
			get
			{
				return this.m_snombreDependencia;
			}
			set
			{
				this.m_snombreDependencia = value;
			}
		}
		
		public string nombreLugarEntrega
		{
			get
			{
				return this.m_snombreLugarEntrega;
			}
			set
			{
				this.m_snombreLugarEntrega = value;
			}
		}

		#endregion

	}
}
