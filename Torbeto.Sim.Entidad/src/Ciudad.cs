/*
 * Serializable city record with pass-through properties; the three-argument constructor takes the
 * city id, then the country id, then the name, and leaves Activo false.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class Ciudad
	{
		private string m_IdCiudad;
		private string m_Nombre;
		private string m_IdPais;
		private bool m_Activo=false;
        /// <summary>
        /// Created with every instance; as a non-null field of a [Serializable] class it is
        /// serialized with the city, so Pais must be serializable too.
        /// </summary>
        private Pais m_Pais = new Pais();
		public  Ciudad()
		{
		}
		public Ciudad(string m_IdCiudad, string m_IdPais,string m_Nombre)
		{
			this.m_IdCiudad=m_IdCiudad;
			this.m_IdPais=m_IdPais;
			this.m_Nombre=m_Nombre;
		}
		public string IdCiudad
		{
			get{ return m_IdCiudad; }
			set{ this.m_IdCiudad=value; }

		}

		public string Nombre
		{
			get{ return m_Nombre; }
			set{ this.m_Nombre=value; }

		}

		public bool Activo
		{
			get{ return m_Activo; }
			set{ this.m_Activo=value; }

		}
		public string IdPais
		{
			get{ return m_IdPais;  }
			set{ this.m_IdPais=value; }

		}

	}
}
