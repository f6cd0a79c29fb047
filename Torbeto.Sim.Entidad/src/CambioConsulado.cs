/*
 * Extends TramiteInm with two string identifiers, IdConsAnterior and IdConsSolicitado, which stay
 * null until assigned because the constructor sets nothing.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class CambioConsulado: TramiteInm
	{
		private string m_IdConsAnterior;
		private string m_IdConsSolicitado;

		public CambioConsulado()
		{
		}

		public string IdConsAnterior
		{
			get
			{
				return m_IdConsAnterior;
			}
			set
			{
				m_IdConsAnterior = value;
			}
		}

		public string IdConsSolicitado
		{
			get
			{
				return m_IdConsSolicitado;
			}
			set
			{
				m_IdConsSolicitado = value;
			}
		}
	}
}
