/*
 * Holds one attachment: a detail id, an audit timestamp, the document date and the document
 * content as bytes; dates default to DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class ValidarTramiteInmAdjunto
	{
        private int m_nidDetalle;
        public int nidDetalle
		{
            get => m_nidDetalle;
            set => m_nidDetalle = value;
		}
        private DateTime m_dFechaHoraAud;
        public DateTime dFechaHoraAud
		{
            get => m_dFechaHoraAud;
			set
			{
                m_dFechaHoraAud = value;
			}
		}
        private DateTime m_dFechaDocumento;
        public DateTime dFechaDocumento
		{
            get => m_dFechaDocumento;
			set
			{
                m_dFechaDocumento = value;
			}
		}
        /// <summary>
        /// The property stores and returns this same array reference, so the object and its callers
        /// share one buffer.
        /// </summary>
        private byte[] m_xDocumento;
        public byte[] xDocumento
		{
            get => m_xDocumento;
			set
			{
                m_xDocumento = value;
			}
		}
    }
}
