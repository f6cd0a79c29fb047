/*
 * Links a quality id to a visa motive id with an active flag, and also carries the descriptive
 * fields Descripcion, DescCalidad and Torbeto, as a serializable record. The pair of ids is the
 * only data the constructor accepts. The remaining values are filled through the properties, and
 * no property checks or derives anything.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de MotivoVisaCalidad.
	/// </summary>
	[Serializable()]
	public class MotivoVisaCalidad
	{
		#region miembros de datos

		private int m_IdCalidad;
		private int m_IdMotivoVisa;
        private bool m_Activo;

        #region Campos Aumentados de Contexto
        /// <summary>
        /// Descripcion, DescCalidad and Torbeto are extra context fields, and the two-argument
        /// constructor leaves them, and Activo, at their defaults.
        /// </summary>
        private string m_Descripcion;
        private string m_DescCalidad;
        private bool m_Torbeto;


        #endregion
		#endregion

		#region constructor(es)

		public MotivoVisaCalidad() { }


		/// <summary>
		/// For example, new MotivoVisaCalidad(2, 5) yields IdCalidad 2 and IdMotivoVisa 5. Activo
		/// and Torbeto read false, and Descripcion and DescCalidad read null.
		/// </summary>
		public MotivoVisaCalidad(int m_IdCalidad, int m_IdMotivoVisa
			)
		{

			this.m_IdCalidad= m_IdCalidad;
			this.m_IdMotivoVisa= m_IdMotivoVisa;
		}
		#endregion

		#region Propiedades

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
		public int IdMotivoVisa 
		{
			get
			{
				return m_IdMotivoVisa;
			}
			set
			{
				m_IdMotivoVisa = value;
			}
		}
        /// <summary>
        /// Plain bool, so an unset flag cannot be told apart from one set to false.
        /// </summary>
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
        //Campos Aumentados de Contexto

        public string Descripcion
        {
            get
            {
                return m_Descripcion;
            }
            set
            {
                m_Descripcion = value;
            }
        }

        public bool Torbeto
        {
            get
            {
                return m_Torbeto;
            }
            set
            {
                m_Torbeto = value;
            }
        }
        public string DescCalidad
        {
            get
            {
                return m_DescCalidad;
            }
            set
            {
                m_DescCalidad = value;
            }
        }


		#endregion
	}
}
