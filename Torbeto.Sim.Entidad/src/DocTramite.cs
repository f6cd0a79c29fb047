/*
 * Serializable pair of string identifiers, IdDocAnulacion and NumeroTramite, built empty or from
 * both values at once.
 */
using System;

namespace Torbeto.Sim.Entidad
{
  /// <summary>
  /// Entidad DocTramite
  /// </summary>
  [Serializable]
  public class DocTramite
  {
    public DocTramite() { }

    /// <summary>
    /// The parameters share the field names, so the this. prefix is needed to reach the fields;
    /// without it each value would only be assigned back to its own parameter.
    /// </summary>
    public DocTramite(string m_IdDocAnulacion, string m_NumeroTramite)
    {
      this.m_IdDocAnulacion = m_IdDocAnulacion;
      this.m_NumeroTramite = m_NumeroTramite;
    }


    #region Members

    private string m_IdDocAnulacion;
    private string m_NumeroTramite;

    #endregion

    #region Properties

    /// <summary>
    /// IDDocAnulacion
    /// </summary>
    public string IdDocAnulacion
    {
      get { return m_IdDocAnulacion; }
      set { m_IdDocAnulacion = value; }
    }

    /// <summary>
    /// NumeroTramite
    /// </summary>
    public string NumeroTramite
    {
      get { return m_NumeroTramite; }
      set { m_NumeroTramite = value; }
    }

    #endregion
  }
}
