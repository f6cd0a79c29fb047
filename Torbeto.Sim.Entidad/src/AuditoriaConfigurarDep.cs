/*
 * Serializable record for one audit entry: an integer id, a timestamp, two paired sets of
 * dependency string ids (IdDepAnt/IdDepAct and IdDepRegAnt/IdDepRegAct), a module id, and the
 * session, login, user name and station behind the entry. Each property reads and writes its
 * backing field directly, with no checks, so strings stay null and numbers and dates keep their
 * defaults until assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
  [Serializable]
  public class AuditoriaConfigurarDep
  {
    /// <summary>
    /// Leaves every field at its default (0, DateTime.MinValue, null), so callers fill the entry
    /// through the setters.
    /// </summary>
    public AuditoriaConfigurarDep() { }

    private int m_IdAudCambioDep;
    public int IdAudCambioDep
    {
      get { return m_IdAudCambioDep; }
      set { m_IdAudCambioDep = value; }
    }

    private DateTime m_FechaHora;
    public DateTime FechaHora
    {
      get { return m_FechaHora; }
      set { m_FechaHora = value; }
    }

    private string m_IdDepAnt;
    public string IdDepAnt
    {
      get { return m_IdDepAnt; }
      set { m_IdDepAnt = value; }
    }
    private string m_IdDepAct;
    public string IdDepAct
    {
      get { return m_IdDepAct; }
      set { m_IdDepAct = value; }
    }
    private string m_IdDepRegAnt;
    public string IdDepRegAnt
    {
      get { return m_IdDepRegAnt; }
      set { m_IdDepRegAnt = value; }
    }
    private string m_IdDepRegAct;
    public string IdDepRegAct
    {
      get { return m_IdDepRegAct; }
      set { m_IdDepRegAct = value; }
    }
    private string m_IdModulo;
     public string IdModulo
     {
       get { return m_IdModulo; }
       set { m_IdModulo = value; }
     }

    private int m_IdSesion;
    public int IdSesion
    {
      get { return m_IdSesion; }
      set { m_IdSesion = value; }
    }
    private string m_LoginUsuario;
    public string LoginUsuario
    {
      get { return m_LoginUsuario; }
      set { m_LoginUsuario = value; }
    }
    private string m_NombreUsuario;
    public string NombreUsuario
    {
      get { return m_NombreUsuario; }
      set { m_NombreUsuario = value; }
    }
    private string m_NombreEstacion;
    public string NombreEstacion
    {
      get { return m_NombreEstacion; }
      set { m_NombreEstacion = value; }
    }
  }
}
