using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// One entry of WsScmRqResponse.data: the alerts found for the person queried.
	/// </summary>
	[Serializable]
	public class WsScmRqResponseData
	{
		List<WsScmRqResponseProceso> _listaAlertas;

		public List<WsScmRqResponseProceso> listaAlertas
		{
			get => _listaAlertas;
			set => _listaAlertas = value;
		}
	}
}
