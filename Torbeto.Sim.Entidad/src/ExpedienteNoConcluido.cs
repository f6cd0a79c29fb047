/*
 * A serializable record of ten strings and two nullable dates, each exposed through a get/set
 * property that stores and returns the value with no validation or conversion.
 */
using System;
using System.Data.SqlClient;

namespace Torbeto.Sim.Entidad
{
  /// <summary>
  /// Summary description for ExpedienteNoConcluido.
  /// </summary>
  [Serializable]
  public class ExpedienteNoConcluido
  {
    /// <summary>
    /// Nothing here requires this to be non-null or unique; it reads null until a setter assigns
    /// it.
    /// </summary>
    string m_NumeroTramite;
    /// <summary>
    /// Both dates are nullable, so a case with no start or approval date serializes as absent
    /// rather than as DateTime.MinValue.
    /// </summary>
    DateTime? m_FechaInicioTramite;
    DateTime? m_FechaAprobacion;
    /// <summary>
    /// These descriptive fields are plain strings, so any comparison against them depends on the
    /// exact text and case stored.
    /// </summary>
    string m_TipoTramite;
    string m_EstadoTramite;
    string m_EtapaActual;
    string m_Dependencia;
    string m_Administrado;
    string m_Sexo;
    string m_PaisNacionalidad;
    string m_NumeroRegistro;
    string m_EstadoResidencia;
    public string NumeroTramite
    {
      get { return m_NumeroTramite; }
      set { m_NumeroTramite = value; }
    }
    /// <summary>
    /// Check HasValue before reading Value, because Value throws InvalidOperationException when the
    /// date is null.
    /// </summary>
    public DateTime? FechaInicioTramite
    {
      get { return m_FechaInicioTramite; }
      set { m_FechaInicioTramite = value; }
    }
    public DateTime? FechaAprobacion
    {
      get { return m_FechaAprobacion; }
      set { m_FechaAprobacion = value; }
    }
    public string TipoTramite
    {
      get { return m_TipoTramite; }
      set { m_TipoTramite = value; }
    }
    public string EstadoTramite
    {
      get { return m_EstadoTramite; }
      set { m_EstadoTramite = value; }
    }
    public string EtapaActual
    {
      get { return m_EtapaActual; }
      set { m_EtapaActual = value; }
    }
    public string Dependencia
    {
      get { return m_Dependencia; }
      set { m_Dependencia = value; }
    }
    /// <summary>
    /// Stores null, empty or untrimmed text exactly as given.
    /// </summary>
    public string Administrado
    {
      get { return m_Administrado; }
      set { m_Administrado = value;  }
    }
    public string Sexo
    {
      get { return m_Sexo; }
      set { m_Sexo = value; }
    }
    public string PaisNacionalidad
    {
      get { return m_PaisNacionalidad; }
      set { m_PaisNacionalidad = value; }
    }
    public string NumeroRegistro
    {
      get { return m_NumeroRegistro; }
      set { m_NumeroRegistro = value; }
    }
    /// <summary>
    /// Like every property here, this reads null until set, because the constructor assigns
    /// nothing.
    /// </summary>
    public string EstadoResidencia
    {
      get { return m_EstadoResidencia; }
      set { m_EstadoResidencia = value; }
    }
    /// <summary>
    /// Leaves every field null; callers fill the record through the property setters.
    /// </summary>
    public ExpedienteNoConcluido()
    {

    }
  }
}
