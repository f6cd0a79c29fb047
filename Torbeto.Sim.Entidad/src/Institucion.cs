using System;
namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Clase referente a las instituciones
	/// </summary>
	[Serializable]
    public class Institucion
    {
        #region Miembros de la clase
        private string m_IdInstitucion;
        private string m_Nombre;
        /// <summary>
        /// Neither constructor sets m_Activo, so an institution is inactive (false) until Activo is
        /// assigned.
        /// </summary>
        private bool m_Activo;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public Institucion()
	    {
	    }
        /// <summary>
        /// Constructor
        /// </summary>
        public Institucion(string m_IdInstitucion,string m_Nombre)
        {
            this.m_IdInstitucion = m_IdInstitucion;
            this.m_Nombre = m_Nombre;
        }
        /// <summary>
        /// Propiedad de la clase
        /// </summary>
        public string IdInstitucion
        {
            get { return m_IdInstitucion; }
            set { m_IdInstitucion = value; }
        }
       /// <summary>
        /// Propiedad de la clase
        /// </summary>
       public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        /// <summary>
        /// Propiedad de la clase
        /// </summary>
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }

}
