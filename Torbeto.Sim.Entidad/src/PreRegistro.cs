/*
 * Gathers twenty-nine text, numeric, date and image values into one serializable object whose
 * properties read and write private fields with no checks. The constructor gives every field a
 * start value through its property: plain strings become empty, numbers 0, images null, and the
 * four MenorEdad values null. Until a setter replaces them, readers can therefore compare most
 * strings without a null guard, but must null-check the images and the MenorEdad values. The image
 * list and byte array are stored by reference, not copied.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace Torbeto.Sim.Entidad
{
  [Serializable]
  public class PreRegistro
  {
    private string m_Tipo;
    private string m_IdDocumento;
    private string m_NumeroDocumento;
    private string m_IdPaisNacionalidad;
    private string m_PrimerApellido;
    private string m_SegundoApellido;
    private string m_Nombres;
    private string m_Sexo;
    /// <summary>
    /// The constructor sets this to the current time, so an object whose dFechaNacimiento is never
    /// assigned carries its creation moment, time of day included, rather than MinValue.
    /// </summary>
    private DateTime m_FechaNacimiento;
    private string m_NumeroVuelo;
    private int m_IdMotivoViaje;
    private string m_IdPaisNacimiento;
    private string m_IdEstadoCivil;
    private string m_IdProfesion;
    private string m_Email;
    private int m_IdTipoAlojamiento;
    private string m_DireccionAlojamiento;
    private string m_IdTipoMovimiento;
    /// <summary>
    /// Int64, unlike the other numeric ids here, which are int.
    /// </summary>
    private Int64 m_IdPreRegistroViaje;
    private int m_IdEmpresaTransporte;
    private string m_IdEstado;
    private string m_CodPreRegistro;
    /// <summary>
    /// Both image fields start null and no list is created, so adding to xListaImagen before
    /// assigning a list throws NullReferenceException.
    /// </summary>
    private byte[] m_Imagen;
    private List<byte[]> m_ListaImagen;
    private string m_NumeroExpedienteMenorEdad;
    /// <summary>
    /// Nullable, like m_IdTipoPermisoMenorEdad, so these two MenorEdad values can stay unset
    /// without a sentinel.
    /// </summary>
    private DateTime? m_FechaExpedienteMenorEdad;
    private string m_NombreAutoridadMenorEdad;
    private int? m_IdTipoPermisoMenorEdad;
    private string m_NumeroCelular;
    /// <summary>
    /// Assigns through the properties rather than the fields, so any logic placed in a setter also
    /// runs at construction.
    /// </summary>
    public PreRegistro()
    {
      sTipo = "";
      sIdDocumento = "";
      sNumeroDocumento = "";
      sIdPaisNacionalidad = "";
      sPrimerApellido = "";
      sSegundoApellido = "";
      sNombres = "";
      sSexo = "";
      // DateTime.Now is read once per construction in local time, so two objects built at
      // different moments get different values.
      dFechaNacimiento = DateTime.Now;
      sNumeroVuelo = "";
      nIdMotivoViaje = 0;
      sIdPaisNacimiento = "";
      sIdEstadoCivil = "";
      sIdProfesion = "";
      sEmail = "";
      nIdTipoAlojamiento = 0;
      sDireccionAlojamiento = "";
      sIdTipoMovimiento = "";
      // The literal 0 widens implicitly to Int64.
      nIdPreRegistroViaje = 0;
      nIdEmpresaTransporte = 0;
      sIdEstado = "";
      sCodPreRegistro = "";
      xImagen = null;
      xListaImagen = null;
      // Unlike the other strings, the MenorEdad text fields start null, so callers must test them
      // for null rather than for empty.
      sNumeroExpedienteMenorEdad = null;
      dFechaExpedienteMenorEdad = null;
      sNombreAutoridadMenorEdad = null;
      nIdTipoPermisoMenorEdad = null;
      // Back to the empty-string start value used by the other plain strings.
      sNumeroCelular = "";
    }
    public string sTipo
    {
      get { return m_Tipo; }
      set { m_Tipo = value; }
    }
    public string sIdDocumento
    {
      get { return m_IdDocumento; }
      set { m_IdDocumento = value; }
    }
    public string sNumeroDocumento
    {
      get { return m_NumeroDocumento; }
      set { m_NumeroDocumento = value; }
    }
    public string sIdPaisNacionalidad
    {
      get { return m_IdPaisNacionalidad; }
      set { m_IdPaisNacionalidad = value; }
    }
    public string sPrimerApellido
    {
      get { return m_PrimerApellido; }
      set { m_PrimerApellido = value; }
    }
    public string sSegundoApellido
    {
      get { return m_SegundoApellido; }
      set { m_SegundoApellido = value; }
    }
    public string sNombres
    {
      get { return m_Nombres; }
      set { m_Nombres = value; }
    }
    public string sSexo
    {
      get { return m_Sexo; }
      set { m_Sexo = value; }
    }
    public DateTime dFechaNacimiento
    {
      get { return m_FechaNacimiento; }
      set { m_FechaNacimiento = value; }
    }
    public string sNumeroVuelo
    {
      get { return m_NumeroVuelo; }
      set { m_NumeroVuelo = value; }
    }
    public int nIdMotivoViaje
    {
      get { return m_IdMotivoViaje; }
      set { m_IdMotivoViaje = value; }
    }
    public string sIdPaisNacimiento
    {
      get { return m_IdPaisNacimiento; }
      set { m_IdPaisNacimiento = value; }
    }
    public string sIdEstadoCivil
    {
      get { return m_IdEstadoCivil; }
      set { m_IdEstadoCivil = value; }
    }
    public string sIdProfesion
    {
      get { return m_IdProfesion; }
      set { m_IdProfesion = value; }
    }
    public string sEmail
    {
      get { return m_Email; }
      set { m_Email = value; }
    }
    public int nIdTipoAlojamiento
    {
      get { return m_IdTipoAlojamiento; }
      set { m_IdTipoAlojamiento = value; }
    }
    public string sDireccionAlojamiento
    {
      get { return m_DireccionAlojamiento; }
      set { m_DireccionAlojamiento = value; }
    }
    public string sIdTipoMovimiento
    {
      get { return m_IdTipoMovimiento; }
      set { m_IdTipoMovimiento = value; }
    }
    public Int64 nIdPreRegistroViaje
    {
      get { return m_IdPreRegistroViaje; }
      set { m_IdPreRegistroViaje = value; }
    }
    public int nIdEmpresaTransporte
    {
      get { return m_IdEmpresaTransporte; }
      set { m_IdEmpresaTransporte = value; }
    }
    public string sIdEstado
    {
      get { return m_IdEstado; }
      set { m_IdEstado = value; }
    }
    public string sCodPreRegistro
    {
      get { return m_CodPreRegistro; }
      set { m_CodPreRegistro = value; }
    }
    public byte[] xImagen
    {
      get { return m_Imagen; }
      set { m_Imagen = value; }
    }
    /// <summary>
    /// Returns the list itself, not a copy, so callers adding or removing entries change this
    /// object's contents.
    /// </summary>
    public List<byte[]> xListaImagen
    {
      get { return m_ListaImagen; }
      set { m_ListaImagen = value; }
    }
    public string sNumeroExpedienteMenorEdad
    {
      get { return m_NumeroExpedienteMenorEdad; }
      set { m_NumeroExpedienteMenorEdad = value; }
    }
    public DateTime? dFechaExpedienteMenorEdad
    {
      get { return m_FechaExpedienteMenorEdad; }
      set { m_FechaExpedienteMenorEdad = value; }
    }
    public string sNombreAutoridadMenorEdad
    {
      get { return m_NombreAutoridadMenorEdad; }
      set { m_NombreAutoridadMenorEdad = value; }
    }
    public int? nIdTipoPermisoMenorEdad
    {
      get { return m_IdTipoPermisoMenorEdad; }
      set { m_IdTipoPermisoMenorEdad = value; }
    }
    public string sNumeroCelular
    {
      get { return m_NumeroCelular; }
      set { m_NumeroCelular = value; }
    }
  }
}
