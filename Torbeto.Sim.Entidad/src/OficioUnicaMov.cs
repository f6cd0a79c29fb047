/*
 * Holds one movement line as a serializable record: movement id, detail number, country, movement
 * type and date, quality id, travel document type and number, a print count and a group number.
 * Values come either from the nine-argument constructor or from property setters, which store them
 * without checks.
 */
using System;


namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class OficioUnicaMov
	{
		#region miembros de datos

		private string m_IdMovMigratorio;
		private int m_IdDetalle;
		private string m_IdPais;
		private string m_TipoMov;
		private System.DateTime m_FechaMov;
		private int m_IdCalidad;
		private string m_IdDocViaje;
		private string m_NroDocViaje;
		/// <summary>
		/// An int with no range check; zero or negative values are stored as given.
		/// </summary>
		private int m_NroImpresion;
        /// <summary>
        /// Not among the constructor arguments, so NroGrupo is 0 after either constructor unless it
        /// is set through its property.
        /// </summary>
        private int m_NroGrupo;
		#endregion

		#region constructor(es)

		public OficioUnicaMov() { }


		/// <summary>
		/// Copies its nine arguments into the matching fields in declaration order. FechaMov is a
		/// plain DateTime that this constructor must receive, while the parameterless constructor
		/// leaves it at DateTime.MinValue.
		/// </summary>
		public OficioUnicaMov(string m_IdMovMigratorio,int m_IdDetalle,
			string m_IdPais,string m_TipoMov,DateTime m_FechaMov,
			int m_IdCalidad,string m_IdDocViaje,string m_NroDocViaje,
			int m_NroImpresion
			)
		{
			this.m_IdMovMigratorio= m_IdMovMigratorio;
			this.m_IdDetalle= m_IdDetalle;
			this.m_IdPais= m_IdPais;
			this.m_TipoMov= m_TipoMov;
			this.m_FechaMov= m_FechaMov;
			this.m_IdCalidad= m_IdCalidad;
			this.m_IdDocViaje= m_IdDocViaje;
			this.m_NroDocViaje= m_NroDocViaje;
			this.m_NroImpresion= m_NroImpresion;
            
		}
		#endregion

		#region Propiedades

		
		public string IdMovMigratorio 
		{
			get
			{
				return m_IdMovMigratorio;
			}
			set
			{
				m_IdMovMigratorio = value;
			}
		}
		public int IdDetalle 
		{
			get
			{
				return m_IdDetalle;
			}
			set
			{
				m_IdDetalle = value;
			}
		}
		public string IdPais 
		{
			get
			{
				return m_IdPais;
			}
			set
			{
				m_IdPais = value;
			}
		}
		public string TipoMov 
		{
			get
			{
				return m_TipoMov;
			}
			set
			{
				m_TipoMov = value;
			}
		}
		public System.DateTime FechaMov 
		{
			get
			{
				return m_FechaMov;
			}
			set
			{
				m_FechaMov = value;
			}
		}
		public int IdCalidad 
		{
			get
			{
				return m_IdCalidad;
			}
			set
			{
				m_IdCalidad = value;
			}
		}
        public string IdDocViaje
        {
            get
            {
                return m_IdDocViaje;
            }
            set
            {
                m_IdDocViaje = value;
            }
        }
		public string NroDocViaje 
		{
			get
			{
				return m_NroDocViaje;
			}
			set
			{
				m_NroDocViaje = value;
			}
		}
		public int NroImpresion 
		{
			get
			{
				return m_NroImpresion;
			}
			set
			{
				m_NroImpresion = value;
			}
		}
        public int NroGrupo
        {
            get
            {
                return m_NroGrupo;
            }
            set
            {
                m_NroGrupo = value;
            }
        }
		#endregion
	}
}
