/*
 * Stores one MotivoExoneracion entry, made of an Int32 id, a description and an active flag, each
 * behind a plain [Serializable] get/set property.
 */
using System;
namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Device Object for business entity MotivoExoneracion.
	/// </summary>
	[Serializable]
	public class MotivoExoneracion
	{
		#region Miembros de la clase
        private Int32 m_IdMotivoExoneracion;
        private string m_Descripcion;
        private bool m_Activo;
        #endregion

        public MotivoExoneracion()
		{
		}
        /// <summary>
        /// Takes only the description and the active flag, so IdMotivoExoneracion keeps its default
        /// 0 until set through the property. "this." is needed because the parameters share the
        /// field names.
        /// </summary>
        public MotivoExoneracion(string m_Descripcion,bool m_Activo)
		{
            this.m_Descripcion = m_Descripcion;
            this.m_Activo = m_Activo;
		}
        #region Propiedades
        public Int32 IdMotivoExoneracion
        {
            get { return m_IdMotivoExoneracion; }
            set { m_IdMotivoExoneracion = value; }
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
