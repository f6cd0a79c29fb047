/*
 * Holds a response made of a code, a message and a list of WsScmRqResponseData rows; all three
 * stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class WsScmRqResponse
	{		
		string _codigo;
		string _mensaje;
		List<WsScmRqResponseData> _data;

		public string codigo
		{
			get => _codigo;
			set => _codigo = value;
		}
		public string mensaje
		{
			get => _mensaje;
			set => _mensaje = value;
		}
		public List<WsScmRqResponseData> data
		{
			get => _data;
			set => _data = value;
		}
	}	
}
