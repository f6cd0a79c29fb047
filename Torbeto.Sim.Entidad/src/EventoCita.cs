/*
 * Serializable data holder for one appointment-event record: nullable integer ids and timestamps,
 * text fields, an active flag and a person Guid, each exposed through a get/set property over a
 * private backing field. The constructor fills every exposed property with a non-null default, and
 * no property checks or transforms its value.
 */
using System; using System.Collections.Generic; using System.Text; namespace Torbeto.Sim.Entidad { 
/// <summary>
/// Because the class is marked Serializable, field-based serializers write the private backing
/// fields, so renaming them changes the serialized shape.
/// </summary>
[Serializable]  public class EventoCita { private string m_sTipo;
	/// <summary>
	/// Nullable ids start at 0 and dates at local current time, so a fresh instance reports
	/// HasValue true until a caller assigns null.
	/// </summary>
	public EventoCita() {
		sTipo = "";
		nIdEventoCita = 0;
		// Each DateTime.Now is read separately, so the three timestamps can differ by a few ticks.
		dFechaEvento = DateTime.Now;
		dFechaRegistro = DateTime.Now;
		sEstadoCita = "";
		sObservaciones = "";
		nIdEvento = 0;
		nIdMotivo = 0;
		sNumeroCita = "";
		nIdSesion = 0;
		dFechaHoraAud = DateTime.Now;
		bActivo = false;
		uIdPersona = System.Guid.Empty;
		}
public string sTipo  { get { return m_sTipo; } set { m_sTipo = value; } }
 private Nullable<int> m_nIdEventoCita;
public Nullable<int> nIdEventoCita  { get { return m_nIdEventoCita; } set { m_nIdEventoCita = value; } }
 private Nullable<DateTime> m_dFechaEvento;
public Nullable<DateTime> dFechaEvento  { get { return m_dFechaEvento; } set { m_dFechaEvento = value; } }
 private Nullable<DateTime> m_dFechaRegistro;
public Nullable<DateTime> dFechaRegistro  { get { return m_dFechaRegistro; } set { m_dFechaRegistro = value; } }
 private string m_sEstadoCita;
public string sEstadoCita  { get { return m_sEstadoCita; } set { m_sEstadoCita = value; } }
 private string m_sObservaciones;
public string sObservaciones  { get { return m_sObservaciones; } set { m_sObservaciones = value; } }
 private Nullable<int> m_nIdEvento;
public Nullable<int> nIdEvento  { get { return m_nIdEvento; } set { m_nIdEvento = value; } }
 private Nullable<int> m_nIdMotivo;
public Nullable<int> nIdMotivo  { get { return m_nIdMotivo; } set { m_nIdMotivo = value; } }
 private string m_sNumeroCita;
public string sNumeroCita  { get { return m_sNumeroCita; } set { m_sNumeroCita = value; } }
 private Nullable<int> m_nIdSesion;
public Nullable<int> nIdSesion  { get { return m_nIdSesion; } set { m_nIdSesion = value; } }
 private Nullable<DateTime> m_dFechaHoraAud;
public Nullable<DateTime> dFechaHoraAud  { get { return m_dFechaHoraAud; } set { m_dFechaHoraAud = value; } }
 private bool m_bActivo;
public bool bActivo  { get { return m_bActivo; } set { m_bActivo = value; } }
 private Guid m_uIdPersona;
public Guid uIdPersona  { get { return m_uIdPersona; } set { m_uIdPersona = value; } }
 private Guid m_idpersona;
}}
