/*
 * Holds one serializable location record: an id, department, province and district strings, an
 * active flag and a session number. Each is exposed through a plain get/set property.
 */
using System;

namespace Torbeto.Sim.Entidad
{
[Serializable()]
public class UbigeoOblevan{
	
    string m_IdUbigeo;
    string m_sDepartamento;
    string m_sProvincia;
    string m_sDistrito;
    bool m_Activo;
    int m_nIdSesion;
    /// <summary>
    /// The empty constructor leaves every string null, Activo false and nIdSesion 0. None of them
    /// starts as empty text.
    /// </summary>
    public UbigeoOblevan()
	{

	}

    #region Miembros de la clase

    /// <summary>
    /// Like every property here, it stores any value unchecked, including null.
    /// </summary>
    public string IdUbigeo
    {
        get
        {
            return m_IdUbigeo;
        }
        set
        {
            m_IdUbigeo = value;
        }
    }

    public string sDepartamento
    {
        get
        {
            return m_sDepartamento;
        }
        set
        {
            m_sDepartamento = value;
        }
    }

    public string sProvincia
    {
        get
        {
            return m_sProvincia;
        }
        set
        {
            m_sProvincia = value;
        }
    }

    public string sDistrito
    {
        get
        {
            return m_sDistrito;
        }
        set
        {
            m_sDistrito = value;
        }
    }

    public bool Activo
    {
        get
        {
            return m_Activo;
        }
        set
        {
            m_Activo = value;
        }
    }

    public int nIdSesion
    {
        get
        {
            return m_nIdSesion;
        }
        set
        {
            m_nIdSesion = value;
        }
    }

    #endregion

}
}
