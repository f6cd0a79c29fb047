/*
 * Links a NumeroTramite and a person Guid to an ExpedienteSige, an IdRutaSige and an sloginsige
 * value, each stored in a [Serializable] field behind a plain get/set property.
 */
using System;
namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Device Object for business entity TramiteSige.
	/// </summary>
	[Serializable]
	public class TramiteSige
	{
		#region Miembros de la clase
        private string m_ExpedienteSige;
        private Int32 m_IdRutaSige;
        private string m_NumeroTramite;
        /// <summary>
        /// Non-nullable Guid, so an instance built with the empty constructor reports Guid.Empty.
        /// </summary>
        private Guid m_IdPersona;
        private string m_sloginsige;
        #endregion

        public TramiteSige()
		{
		}

        /// <summary>
        /// The argument order is NumeroTramite, IdPersona, ExpedienteSige, IdRutaSige, sloginsige,
        /// which differs from the property order below. IdPersona is assigned through its property
        /// rather than its field, with the same effect, since the setter only stores the value.
        /// </summary>
        public TramiteSige(string m_NumeroTramite, Guid m_IdPersona, string m_ExpedienteSige, Int32 m_IdRutaSige, string m_sloginsige)
		{
            this.m_NumeroTramite = m_NumeroTramite;
            this.IdPersona = m_IdPersona;
            this.m_ExpedienteSige = m_ExpedienteSige;
            this.m_IdRutaSige = m_IdRutaSige;
            this.m_sloginsige = m_sloginsige;
		}

        #region Propiedades
        public string sloginsige
        {
            get { return m_sloginsige; }
            set { m_sloginsige = value; }
        }
        public string ExpedienteSige
        {
            get { return m_ExpedienteSige; }
            set { m_ExpedienteSige = value; }
        }
        public Int32 IdRutaSige
        {
            get { return m_IdRutaSige; }
            set { m_IdRutaSige = value; }
        }
        
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        #endregion
	}

}
