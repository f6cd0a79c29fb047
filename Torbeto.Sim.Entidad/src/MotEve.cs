/*
 * Stores one MotEve entry, made of an Int32 id, a description and an active flag, behind plain
 * [Serializable] get/set properties.
 */
using System;
namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Device Object for business entity MotEve.
	/// </summary>
	[Serializable]
	public class MotEve
	{
		#region Miembros de la clase
        private Int32 m_IdMotEve;
        private string m_Descripcion;
        private bool m_Activo;
        #endregion

        public MotEve()
		{
		}
        /// <summary>
        /// Sets only the description and the active flag, so IdMotEve stays 0 until assigned
        /// through its property. The parameters share the field names, so "this." selects the
        /// field.
        /// </summary>
        public MotEve(string m_Descripcion, bool m_Activo)
		{
            this.m_Descripcion = m_Descripcion;
            this.m_Activo = m_Activo;
		}
        #region Propiedades
        public Int32 IdMotEve
        {
            get { return m_IdMotEve; }
            set { m_IdMotEve = value; }
        }
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
        #endregion
	}

}
