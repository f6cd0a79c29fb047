/*
 * Holds a serializable record of an item with its number, type, passport number, dependency,
 * state, location and active flag, and each property passes its value straight to and from a
 * field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
  [Serializable()]
  public class Insumo
  {

    private int m_NumeroInsumo;
    private int m_IdTipoInsumo;
    private int m_PasNumero;
    private string m_IdDependencia;
    private string m_EstadoInsumo;
    private string m_Ubicacion;
    private bool m_Activo;

    /// <summary>
    /// Leaves the integers at zero, the strings null and Activo false, so an unset NumeroInsumo
    /// cannot be told apart from a real 0.
    /// </summary>
    public Insumo()
    {
        
    }

    public int NumeroInsumo
    {
      get { return m_NumeroInsumo; }
      set { m_NumeroInsumo = value; }
    }

    public int  IdTipoInsumo
    {
      get { return m_IdTipoInsumo; }
      set { m_IdTipoInsumo = value; }
    }

    public int PasNumero
    {
      get { return m_PasNumero; }
      set { m_PasNumero = value; }
    }

    public string IdDependencia
    {
      get { return m_IdDependencia; }
      set { m_IdDependencia = value; }
    }

    public string EstadoInsumo
    {
      get { return m_EstadoInsumo; }
      set { m_EstadoInsumo = value; }
    }

    public string Ubicacion
    {
      get { return m_Ubicacion; }
      set { m_Ubicacion = value; }
    }

    public bool Activo
    {
      get { return m_Activo; }
      set { m_Activo = value; }
    }
  }
}
