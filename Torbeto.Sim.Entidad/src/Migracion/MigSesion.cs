using System;


namespace Torbeto.Sim.Entidad.Migracion
{
	
/// <summary>
/// Clase extendida de Hc_sesion para Migracion
/// </summary>
[System.Serializable]
public class MigSesion : Sesion
{
	//Campos Tabla Occ_num_sesion
	private string m_numeroTransmision;

	/// <summary>
	/// Null until assigned; the setter stores any value unchecked.
	/// </summary>
	public string NumeroTransmision
	{
		get
		{
			return m_numeroTransmision;
		}
		set
		{
			m_numeroTransmision = value;
		}
	}
	
		//Campos Tabla hc_attencion
	private int m_idSesionAnterior;
	
	/// <summary>
	/// Plain int, so this reads 0 until assigned; it cannot be null.
	/// </summary>
	public int IdSesionAnterior
	{
		get
		{
			return m_idSesionAnterior;
		}
		set
		{
			m_idSesionAnterior = value;
		}
	}

	public MigSesion()
	{
	}
}

}
