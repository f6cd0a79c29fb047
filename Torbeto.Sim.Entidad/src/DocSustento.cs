using System;

namespace Torbeto.Sim.Entidad
{
  /// <summary>
  /// Supporting document tied to a migration movement by IdMovMigratorio.
  /// </summary>
  [Serializable()]
  public class DocSustento
  {
    private int m_CodDocSust;
    private string m_Numero;
    /// <summary>
    /// Emission date kept as text, so any format check or parsing is left to the caller.
    /// </summary>
    private string m_FechaEmision;
    private string m_Autoridad;
    private string m_Observaciones;
    /// <summary>
    /// Int here, whereas CancelacionMov holds IdMovMigratorio as a string; conversions are needed
    /// when moving values between them.
    /// </summary>
    private int m_IdMovMigratorio;
    private int m_IdDocumento;
    private int m_IdTipoAutoridad;

    public DocSustento()
    {
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la propiedad. 
    /// </summary>
    public int CodDocSust
    {
      get { return m_CodDocSust; }
      set { m_CodDocSust = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la propiedad. 
    /// </summary>
    public string Numero
    {
      get { return m_Numero; }
      set { m_Numero = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la propiedad. 
    /// </summary>
    public string FechaEmision
    {
      get { return m_FechaEmision; }
      set { m_FechaEmision = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la propiedad. 
    /// </summary>
    public string Autoridad
    {
      get { return m_Autoridad; }
      set { m_Autoridad = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la propiedad. 
    /// </summary>
    public string Observaciones
    {
      get { return m_Observaciones; }
      set { m_Observaciones = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la propiedad. 
    /// </summary>
    public int IdMovMigratorio
    {
      get { return m_IdMovMigratorio; }
      set { m_IdMovMigratorio = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la propiedad. 
    /// </summary>
    public int IdDocumento
    {
      get { return m_IdDocumento; }
      set { m_IdDocumento = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa a la propiedad. 
    /// </summary>
    public int IdTipoAutoridad
    {
      get { return m_IdTipoAutoridad; }
      set { m_IdTipoAutoridad = value; }
    }
  }
}
