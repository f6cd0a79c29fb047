/*
 * Serializable record of a person id, document number and message.
 */
using System;

namespace Torbeto.Sim.Entidad
{	
	/// <summary>
	/// Descripción breve de ValidacionExpediente.
	/// </summary>
	[Serializable]
	public class ValidacionExpediente
	{
        /// <summary>
        /// uIdPersona is a string here, unlike the Guid UIdPersona in PersonaPago, so moving values
        /// between them needs parsing.
        /// </summary>
        private string m_uIdPersona;

        private string m_sNumDocIdentidad;

        private string m_Mensaje;

        public string uIdPersona { get => m_uIdPersona; set => m_uIdPersona = value; }
        public string sNumDocIdentidad { get => m_sNumDocIdentidad; set => m_sNumDocIdentidad = value; }
        public string Mensaje { get => m_Mensaje; set => m_Mensaje = value; }
    }
}
