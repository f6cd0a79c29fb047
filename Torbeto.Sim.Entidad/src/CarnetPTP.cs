/*
 * Gathers many ids, flags, dates and texts into a single serializable object. Each value lives in
 * a private field behind a get/set property that does no validation, so the object is a plain
 * carrier. It is filled either by the thirteen-argument constructor or by setting properties one
 * by one after the empty constructor. The non-nullable DateTime fields read as DateTime.MinValue
 * until set. FechaAnulacion and FechaVenc are nullable and read as null, so only for those two can
 * a caller tell an absent date from an assigned one.
 */
using System;
using System.Data.SqlClient;
namespace Torbeto.Sim.Entidad
{
  [Serializable]
  public class CarnetPTP
	{
    /// <summary>
    /// Exposed through the property IdCarnetPTP rather than a name matching the field. Neither
    /// constructor sets it, so it reads 0 until assigned.
    /// </summary>
    int m_IdCarnet;
    string m_NumeroTramite;
    string m_NumeroCarnet;
    Guid m_IdPersona;
    Boolean m_Anulado;
    Boolean m_Impreso;
    Boolean m_Entregado;
    Boolean m_Duplicado;
    DateTime m_FechaInscripcion;
    DateTime m_FechaEmision;
    /// <summary>
    /// Nullable, like m_FechaVenc and unlike the other dates, so the constructor accepts null for
    /// both.
    /// </summary>
    DateTime? m_FechaAnulacion;
    DateTime m_FechaCaducidad;
    DateTime? m_FechaVenc;
    string m_Tipo;
    /// <summary>
    /// No constructor sets this field or any field below it. Each is filled only through its
    /// setter, and until then ints read 0, strings null, bools false and DateTimes MinValue.
    /// </summary>
    string m_IdDocumento;
    int m_IdTipoTramite;
    int m_nId_AmPlazo_CPP;
    int m_nIdEtapaTramite;
    int m_nIdEtapa;
    DateTime m_dFechaHoraInicio;
    DateTime m_dFechaHoraFin;
    int m_nIdUsrInicia;
    int m_nIdUsrFinaliza;
    int m_nIdSesion;
    DateTime m_dFechaHoraAud;
    string m_sIdDependencia;
    string m_sEstado;
    string m_sDescripcion;
    string m_sNombre;
    DateTime m_dFechaConformidadJZ;
    int m_nCantJZ;
    DateTime m_dAuditoriaCarnet;
    DateTime m_dFNVencyCaducidad;
    DateTime m_dFechaRegistEnTabla;
    bool m_bActivo;
    int m_nIdJustAmpPlaCPP;
    DateTime m_dFechaSesionUpdateAuditoria;
    int m_nIdSesionUpdateAuditoria;
    string m_sTexto;
    /// <summary>
    /// Sets nothing, so every field stays at its default until the setters run.
    /// </summary>
    public CarnetPTP()
		{                      
		}
    /// <summary>
    /// Copies its thirteen arguments straight into fields without checks or conversion. m_IdCarnet
    /// and every field from m_IdDocumento onward keep their defaults, so callers needing those must
    /// set them afterwards.
    /// </summary>
    public CarnetPTP(string m_NumeroTramite,string m_NumeroCarnet, Guid m_IdPersona,  Boolean m_Anulado, Boolean m_Impreso, Boolean m_Entregado, Boolean m_Duplicado,
                    System.DateTime m_FechaInscripcion, System.DateTime m_FechaEmision, Nullable<DateTime> m_FechaAnulacion, System.DateTime m_FechaCaducidad, Nullable<DateTime> m_FechaVenc, string m_Tipo)
    {
      this.m_NumeroTramite=m_NumeroTramite;
      this.m_NumeroCarnet=m_NumeroCarnet;
      this.m_IdPersona=m_IdPersona;
      this.m_Anulado=m_Anulado;
      this.m_Impreso=m_Impreso;
      this.m_Entregado=m_Entregado;
      this.m_Duplicado=m_Duplicado;
      this.m_FechaInscripcion=m_FechaInscripcion;
      this.m_FechaEmision=m_FechaEmision;
      this.m_FechaAnulacion = m_FechaAnulacion;
      this.m_FechaCaducidad = m_FechaCaducidad;
      this.m_FechaVenc = m_FechaVenc;
      this.m_Tipo= m_Tipo;
    }
    /// <summary>
    /// Backed by m_IdCarnet despite the different name, so renaming either one does not rename the
    /// other.
    /// </summary>
    public int IdCarnetPTP
    {
      get { return m_IdCarnet; }
      set { m_IdCarnet =  value; }
    }
    public string NumeroTramite
    {
      get { return m_NumeroTramite; }
      set { m_NumeroTramite = value; }
    }
    public string NumeroCarnet
    {
      get { return m_NumeroCarnet; }
      set { m_NumeroCarnet = value; }
    }
    public Guid IdPersona
    {
      get { return m_IdPersona; }
      set { m_IdPersona = value; }
    }
    public Boolean Anulado
    {
      get { return m_Anulado; }
      set { m_Anulado = value; }
    }
    public Boolean Impreso
    {
      get { return m_Impreso; }
      set { m_Impreso = value; }
    }
    public Boolean Entregado
    {
      get { return m_Entregado; }
      set { m_Entregado = value; }
    }
    public Boolean Duplicado
    {
      get { return m_Duplicado; }
      set { m_Duplicado = value; }
    }
    public DateTime FechaInscripcion
    {
      get { return m_FechaInscripcion; }
      set { m_FechaInscripcion = value; }
    }
    public DateTime FechaEmision
    {
      get { return m_FechaEmision; }
      set { m_FechaEmision = value; }
    }
    /// <summary>
    /// Returns null when no date was supplied by either the constructor or the setter.
    /// </summary>
    public DateTime? FechaAnulacion
    {
      get { return m_FechaAnulacion; }
      set { m_FechaAnulacion = value; }
    }
    /// <summary>
    /// Not nullable, so an instance built with the empty constructor reads DateTime.MinValue here.
    /// </summary>
    public DateTime FechaCaducidad
    {
      get { return m_FechaCaducidad; }
      set { m_FechaCaducidad = value; }
    }
    /// <summary>
    /// Nullable like FechaAnulacion, so null means never assigned or explicitly cleared.
    /// </summary>
    public DateTime? FechaVenc
    {
      get { return m_FechaVenc; }
      set { m_FechaVenc = value; }
    }
    public string Tipo
    {
      get { return m_Tipo; }
      set { m_Tipo = value; }
    }
    public string IdDocumento
    {
      get { return m_IdDocumento; }
      set { m_IdDocumento = value; }
    }
    public int IdTipoTramite
    {
      get { return m_IdTipoTramite; }
      set { m_IdTipoTramite = value; }
    }
    public int nId_AmPlazo_CPP
    {
      get { return m_nId_AmPlazo_CPP; }
      set { m_nId_AmPlazo_CPP = value; }
    }
    public int nIdEtapaTramite
    {
      get { return m_nIdEtapaTramite; }
      set { m_nIdEtapaTramite = value; }
    }
    public int nIdEtapa
    {
      get { return m_nIdEtapa; }
      set { m_nIdEtapa = value; }
    }
    public DateTime dFechaHoraInicio
    {
      get { return m_dFechaHoraInicio; }
      set { m_dFechaHoraInicio = value; }
    }
    public DateTime dFechaHoraFin
    {
      get { return m_dFechaHoraFin; }
      set { m_dFechaHoraFin = value; }
    }
    public int nIdUsrInicia
    {
      get { return m_nIdUsrInicia; }
      set { m_nIdUsrInicia = value; }
    }
    public int nIdUsrFinaliza
    {
      get { return m_nIdUsrFinaliza; }
      set { m_nIdUsrFinaliza = value; }
    }
    public int nIdSesion
    {
      get { return m_nIdSesion; }
      set { m_nIdSesion = value; }
    }
    public DateTime dFechaHoraAud
    {
      get { return m_dFechaHoraAud; }
      set { m_dFechaHoraAud = value; }
    }
    public string sIdDependencia
    {
      get { return m_sIdDependencia; }
      set { m_sIdDependencia = value; }
    }
    public string sEstado
    {
      get { return m_sEstado; }
      set { m_sEstado = value; }
    }
    public string sDescripcion
    {
      get { return m_sDescripcion; }
      set { m_sDescripcion = value; }
    }
    public string sNombre
    {
      get { return m_sNombre; }
      set { m_sNombre = value; }
    }
    public DateTime dFechaConformidadJZ
    {
      get { return m_dFechaConformidadJZ; }
      set { m_dFechaConformidadJZ = value; }
    }
    public int nCantJZ
    {
      get { return m_nCantJZ; }
      set { m_nCantJZ = value; }
    }
    public DateTime dAuditoriaCarnet
    {
      get { return m_dAuditoriaCarnet; }
      set { m_dAuditoriaCarnet = value; }
    }
    public DateTime dFNVencyCaducidad
    {
      get { return m_dFNVencyCaducidad; }
      set { m_dFNVencyCaducidad = value; }
    }
    public DateTime dFechaRegistEnTabla
    {
      get { return m_dFechaRegistEnTabla; }
      set { m_dFechaRegistEnTabla = value; }
    }
    /// <summary>
    /// Reads false on any instance from either constructor until the setter runs.
    /// </summary>
    public bool bActivo
    {
      get { return m_bActivo; }
      set { m_bActivo = value; }
    }
    public int nIdJustAmpPlaCPP
    {
      get { return m_nIdJustAmpPlaCPP; }
      set { m_nIdJustAmpPlaCPP = value; }
    }
    public DateTime dFechaSesionUpdateAuditoria
    {
      get { return m_dFechaSesionUpdateAuditoria; }
      set { m_dFechaSesionUpdateAuditoria = value; }
    }
    public int nIdSesionUpdateAuditoria
    {
      get { return m_nIdSesionUpdateAuditoria; }
      set { m_nIdSesionUpdateAuditoria = value; }
    }
    /// <summary>
    /// Last of the setter-only fields, and like them it stays null after either constructor.
    /// </summary>
    public string sTexto
    {
      get { return m_sTexto; }
      set { m_sTexto = value; }
    }

	}
}
