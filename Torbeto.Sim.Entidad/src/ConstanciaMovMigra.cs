/*
 * Stores nineteen values as a serializable data object. It is built only through its parameterless
 * constructor and then filled property by property. Every property reads or writes its private
 * field with no validation or conversion. Values never assigned keep their defaults: strings null,
 * IdConstancia 0, Activo false, IdPersona the default Guid, and the non-nullable DateTime fields
 * DateTime.MinValue.
 */
using System;
using System.Data.SqlClient;
namespace Torbeto.Sim.Entidad
{
  [Serializable]
  public class ConstanciaMovMigra
  {
    int m_IdConstancia;
    string m_NumeroTramite;
    string m_Nombres;
    /// <summary>
    /// Non-nullable, so when unset it reads DateTime.MinValue and callers cannot tell a missing
    /// date from that value.
    /// </summary>
    DateTime m_FechaNacimiento;
    string m_TipoMov;
    DateTime m_FechaMov;
    string m_IdDocViaje;
    string m_NumeroDocViaje;
    string m_IdPaisMov;
    string m_NumeroLibro;
    /// <summary>
    /// Nullable, as is m_FechaFinSerieLibro, so an unset start or end of this range reads as null
    /// instead of MinValue.
    /// </summary>
    DateTime? m_FechaIniSerieLibro;
    DateTime? m_FechaFinSerieLibro;
    DateTime m_FechaConstancia;
    string m_NombreDirArchivoRep;
    string m_NomSolicitanteConst;
    string m_Observaciones;
    Guid m_IdPersona;
    string m_NumRDCCM;
    Boolean m_Activo;
    /// <summary>
    /// Sets nothing, so the object is populated afterwards through the setters.
    /// </summary>
    public ConstanciaMovMigra()
    {
    }
    public int IdConstancia
    {
      get { return m_IdConstancia; }
      set { m_IdConstancia = value; }
    }
    public string NumeroTramite
    {
      get { return m_NumeroTramite; }
      set { m_NumeroTramite = value; }
    }
    public string Nombres
    {
      get { return m_Nombres; }
      set { m_Nombres = value; }
    }
    public DateTime FechaNacimiento
    {
      get { return m_FechaNacimiento; }
      set { m_FechaNacimiento = value; }
    }
    public string TipoMov
    {
      get { return m_TipoMov; }
      set { m_TipoMov = value; }
    }
    public DateTime FechaMov
    {
      get { return m_FechaMov; }
      set { m_FechaMov = value; }
    }
    public string IdDocViaje
    {
      get { return m_IdDocViaje; }
      set { m_IdDocViaje = value; }
    }
    public string NumeroDocViaje
    {
      get { return m_NumeroDocViaje; }
      set { m_NumeroDocViaje = value; }
    }
    public string IdPaisMov
    {
      get { return m_IdPaisMov; }
      set { m_IdPaisMov = value; }
    }
    public string NumeroLibro
    {
      get { return m_NumeroLibro; }
      set { m_NumeroLibro = value; }
    }
    public DateTime? FechaIniSerieLibro
    {
      get { return m_FechaIniSerieLibro; }
      set { m_FechaIniSerieLibro = value; }
    }
    public DateTime? FechaFinSerieLibro
    {
      get { return m_FechaFinSerieLibro; }
      set { m_FechaFinSerieLibro = value; }
    }
    public DateTime FechaConstancia
    {
      get { return m_FechaConstancia; }
      set { m_FechaConstancia = value; }
    }
    public string NombreDirArchivoRep
    {
      get { return m_NombreDirArchivoRep; }
      set { m_NombreDirArchivoRep = value; }
    }
    public string NomSolicitanteConst
    {
      get { return m_NomSolicitanteConst; }
      set { m_NomSolicitanteConst = value; }
    }
    public string Observaciones
    {
      get { return m_Observaciones; }
      set { m_Observaciones = value; }
    }
    public Guid IdPersona
    {
      get { return m_IdPersona; }
      set { m_IdPersona = value; }
    }
    public string NumRDCCM
    {
      get { return m_NumRDCCM; }
      set { m_NumRDCCM = value; }
    }
    /// <summary>
    /// Reads false until assigned, since the constructor does not set it.
    /// </summary>
    public Boolean Activo
    {
      get { return m_Activo; }
      set { m_Activo = value; }
    }
  }
}
