/*
 * Serializable record linking the integer ids nIdGrupo and nIdEstacion to a dependency id and a
 * group name. It also holds an active flag, the session and timestamp of the last change, and a
 * dependency name string. All properties are direct field accessors.
 */
using System;

namespace Torbeto.Sim.Entidad
{
  /// <summary>
  /// Entidad GrupoPermisoEstacion
  /// </summary>
  [Serializable]
  public class GrupoPermisoEstacion
  {
    #region Constructor

    /// <summary> Constructor de la clase GrupoPermisoEstacion
    /// </summary>
    public GrupoPermisoEstacion() { }

    #endregion

    #region Members

    private int m_nIdGrupo;
    private int m_nIdEstacion;
    private string m_sIdDependencia;
    private string m_sNombre;
    /// <summary>
    /// Defaults to false, so a new instance reads as inactive until set.
    /// </summary>
    private bool m_bActivo;
    private int m_nIdSesion;
    /// <summary>
    /// Not nullable: an unset audit time reads as DateTime.MinValue.
    /// </summary>
    private DateTime m_dFechaHoraAud;
    /// <summary>
    /// A name stored beside sIdDependencia; nothing here keeps the two in agreement.
    /// </summary>
    private string m_Nomdependencia;
    #endregion

    #region Properties

    /// <summary>
    /// Id del grupo
    /// </summary>
    public int nIdGrupo
    {
      get { return m_nIdGrupo; }
      set { m_nIdGrupo = value; }
    }

    /// <summary>
    /// Id estacion
    /// </summary>
    public int nIdEstacion
    {
      get { return m_nIdEstacion; }
      set { m_nIdEstacion = value; }
    }

    /// <summary>
    /// Id de Dependencia
    /// </summary>
    public string sIdDependencia
    {
      get { return m_sIdDependencia; }
      set { m_sIdDependencia = value; }
    }

    /// <summary>
    /// Nombre del grupo
    /// </summary>
    public string sNombre
    {
      get { return m_sNombre; }
      set { m_sNombre = value; }
    }

    /// <summary>
    /// Activo
    /// </summary>
    public bool bActivo
    {
      get { return m_bActivo; }
      set { m_bActivo = value; }
    }

    /// <summary>
    /// Id de Sesion
    /// </summary>
    public int nIdSesion
    {
      get { return m_nIdSesion; }
      set { m_nIdSesion = value; }
    }

    /// <summary>
    /// Fecha y Hora de mofificación del registro
    /// </summary>
    public DateTime dFechaHoraAud
    {
      get { return m_dFechaHoraAud; }
      set { m_dFechaHoraAud = value; }
    }

    public string Nomdependencia
    {
      get { return m_Nomdependencia; }
      set { m_Nomdependencia = value; }
    }

    #endregion
  }
}
