using System;

namespace Torbeto.Sim.Entidad
{
  /// <summary>
  /// Links a reason id to an event id.
  /// </summary>
  [Serializable()]
  public class MotivoEvento
  {
    private int m_IdMotEve;
    private int m_IdEvento;

    #region Metodos
    /// <summary>
    /// Constructor por defecto de la entidad  MotivoEvento
    /// </summary>
    public MotivoEvento() { }
    /// <summary>
    /// Constructor usado por la entidad  MotivoEvento
    /// </summary>
    /// <param name="m_IdMotEve">Id de la tabla MotivoEvento</param>
    /// <param name="m_IdEvento">Id del evento</param>
    public MotivoEvento(int m_IdMotEve, int m_IdEvento)
    {
      this.m_IdMotEve = m_IdMotEve;
      this.m_IdEvento = m_IdEvento;
    }
    #endregion

    #region Propiedades
    /// <summary>
    /// Propiedad usada por la entidad  que representa al IdMotEve de la clase MotivoEvento
    /// </summary>
    public int IdMotEve
    {
      get { return m_IdMotEve; }
      set { m_IdMotEve = value; }
    }
    /// <summary>
    /// Propiedad usada por la entidad  que representa al IdEvento de la clase MotivoEvento
    /// </summary>
    public int IdEvento
    {
      get { return m_IdEvento; }
      set { m_IdEvento = value; }
    }
    #endregion
  }
}
