using System;

namespace Torbeto.Sim.Entidad
{
  /// <summary>
  /// Civil status catalog entry; its id is a string code, not a number.
  /// </summary>
  [Serializable()]
  public class EstadoCivil
  {
    private string m_IdEstadoCivil;
    private string m_Descripcion;
    private string m_Abreviatura;
    /// <summary>
    /// Not set by either constructor, so it stays null unless assigned afterwards.
    /// </summary>
    private string m_CodAnterior;
    /// <summary>
    /// Not set by the three-argument constructor, so entries built that way start inactive (false).
    /// </summary>
    private bool m_Activo;

    /// <summary>
    /// Constructor por defecto de la entidad EstadoCivil
    /// </summary>
    public EstadoCivil() { }
    /// <summary>
    /// Constructor usado por la entidad EstadoCivil
    /// <param name="m_IdEstadoCivil">Id del estado civil de la Persona</param>
    /// <param name="m_Descripcion">Descripcion del estado civil</param>
    /// <param name="m_Abreviatura">Abreviatura del estado civil</param>
    /// </summary>
    public EstadoCivil(string m_IdEstadoCivil, string m_Descripcion, string m_Abreviatura)
    {
      this.m_IdEstadoCivil = m_IdEstadoCivil;
      this.m_Descripcion = m_Descripcion;
      this.m_Abreviatura = m_Abreviatura;
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa al IdEstadoCivil
    /// </summary>
    public string IdEstadoCivil
    {
      get { return m_IdEstadoCivil; }
      set { m_IdEstadoCivil = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la Descripcion del EstadoCivil
    /// </summary>
    public string Descripcion
    {
      get { return m_Descripcion; }
      set { m_Descripcion = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la Abreviatura del EstadoCivil
    /// </summary>
    public string Abreviatura
    {
      get { return m_Abreviatura; }
      set { m_Abreviatura = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa al CodAnterior
    /// </summary>
    public string CodAnterior
    {
      get { return m_CodAnterior; }
      set { m_CodAnterior = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa al estado del EstadoCivil
    /// </summary>
    public bool Activo
    {
      get { return m_Activo; }
      set { m_Activo = value; }
    }
  }
}
