/*
 * Holds a small serializable object whose constructor sets sTipo to an empty string, uIdPersona to
 * a default Guid and nExiste to 0 through the properties. sNumeroOficio and dFechaOficio stay null
 * until assigned.
 */
namespace Torbeto.Sim.Entidad
{
  [System.Serializable]
  public class PersonaHumanitariaMRE
  {
    private string m_Tipo;
    private System.Guid m_IdPersona;
    private int m_nExiste;
    private string m_NumeroOficio;
    /// <summary>
    /// Nullable, so an absent date reads null.
    /// </summary>
    private System.Nullable<System.DateTime> m_FechaOficio;
    public PersonaHumanitariaMRE()
    {
      sTipo = "";
      uIdPersona = new System.Guid();
      nExiste = 0;
    }
    public string sTipo
    {
      get { return m_Tipo; }
      set { m_Tipo = value; }
    }
    public System.Guid uIdPersona
    {
      get { return m_IdPersona; }
      set { m_IdPersona = value; }
    }
    public int nExiste
    {
      get { return m_nExiste; }
      set { m_nExiste = value; }
    }
    public string sNumeroOficio
    {
      get { return m_NumeroOficio; }
      set { m_NumeroOficio = value; }
    }
    public System.Nullable<System.DateTime> dFechaOficio
    {
      get { return m_FechaOficio; }
      set { m_FechaOficio = value; }
    }
  }
}
