/*
 * Extends Itinerario with the transport's type and name as two plain strings, so a list entry
 * carries everything an Itinerario does plus these two fields.
 */
using System;


namespace Torbeto.Sim.Entidad
{
    #region "ItinerarioLista"
	[Serializable()]
	public class ItinerarioLista:Itinerario
	{
        private string m_TipoTransporte;
        private string m_NombreTransporte;

        public ItinerarioLista()
        {
        }

        public string NombreTransporte
        {
            get { return m_NombreTransporte; }
            set { m_NombreTransporte = value; }
        }

        public string TipoTransporte
        {
            get { return m_TipoTransporte; }
            set { m_TipoTransporte = value; }
        }        
	}
	#endregion
}
