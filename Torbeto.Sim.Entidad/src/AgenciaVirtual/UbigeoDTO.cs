/*
 * Holds an identifier and a name, both set by the only constructor, so there is no parameterless
 * way to create one.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
	[System.Serializable()]
	public class UbigeoDTO
	{

		string _sUbigeo;
		string _sNombre;

		public string sIdUbigeo{
			get{return _sUbigeo;}
			set{_sUbigeo = value;}
		}

		public string sNombre{
			get{return _sNombre;}
			set{_sNombre = value;}
		}

		public UbigeoDTO(string idUbigeo,string nombre)
		{
			sIdUbigeo = idUbigeo;
			sNombre = nombre;
		}
	}
}
