using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase Entidad para la tabla TB_InmTipoMotivo
    /// </summary>
    [Serializable]
    public class TipoMotivo
    {
        #region[ Campos ]

        private int m_IdTipoMotivo;
        private string m_Descripcion;
        private string m_Siglas;
        /// <summary>
        /// Activo defaults to false when the parameterless constructor is used.
        /// </summary>
        private bool m_Activo;

        #endregion

        /// <summary>
        /// A new TipoMotivo starts with id 0 until the database assigns a real one.
        /// </summary>
        public TipoMotivo() { }

        /// <summary>
        /// IdTipoMotivo is left out of this constructor, so it stays at 0 until set, for example
        /// after an insert returns the new id.
        /// </summary>
        public TipoMotivo(string m_Descripcion, string m_Siglas, bool m_Activo)
        {
            this.m_Descripcion = m_Descripcion;
            this.m_Siglas = m_Siglas;
            this.m_Activo = m_Activo;
        }

        #region[ Propiedades ]

		/// <summary>
        /// Campo "IdTipoMotivo" de la Tabla "TB_InmTipoMotivo"
        /// </summary>
		public int IdTipoMotivo
		{
			get{ return m_IdTipoMotivo; }
			set{ m_IdTipoMotivo = value; }
		}

		/// <summary>
        /// Campo "Descripcion" de la Tabla "TB_InmTipoMotivo"
        /// </summary>
		public string Descripcion
		{
			get{ return m_Descripcion; }
			set{ m_Descripcion = value; }
		}
		
		/// <summary>
        /// Campo "Siglas" de la Tabla "TB_InmTipoMotivo"
        /// </summary>
		public string Siglas
		{
			get{ return m_Siglas; }
			set{ m_Siglas = value; }
		}

		/// <summary>
        /// Campo "Activo" de la Tabla "TB_InmTipoMotivo"
        /// </summary>
		public bool Activo
		{
			get{ return m_Activo; }
			set{ m_Activo = value; }
		}

        #endregion
    }
}
