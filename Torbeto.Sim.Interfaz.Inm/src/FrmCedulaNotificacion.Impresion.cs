using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Sine.Entity;
using Notificacion = Torbeto.Sim.Entidad.Sine.Entity.Notificacion;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Negocio.Comun;
using Newtonsoft.Json;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmCedulaNotificacion : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles the print button: it checks whether the session branch may act on the case, then
		/// prints the notice or order for the case type and state. For residence extensions, work
		/// permits and non-regular status changes it also sends the notice to the applicant's
		/// electronic mailbox.
		/// </summary>
		private void cmdImprimir_Click(object sender, EventArgs e)
		{
			// Every step below runs inside this one try block. A failed service call, a null
			// document or a short paragraph split at any stage skips all remaining steps,
			// including the cursor reset and the focus move at the end, and lands in the catch.
			try
			{
				// The session branch is read once from the service, and all later branch checks
				// compare its trimmed IdDependencia.
				Dependencia objDependenciaSesion = null;
				// The session branch is the workstation's configured branch, not one taken from
				// the user account. If this read returns null, the first access to its
				// IdDependencia throws and the click ends in the catch with no message from the
				// branch checks.
				objDependenciaSesion = Globales.ServicioRemoto.DependenciaLeer(Comun.Globales.DependenciaConfigurada);

				// sedeValidada is set only when the session branch is 25 and either owns the case
				// or has the permission for case branch 90, 101 or 102. The JZLima == 2 step below
				// must not reclassify such a case.
				bool sedeValidada = false;
				// Branches 25, 90, 101 and 102 form the Lima group. The session branch 25 can take
				// over cases from the other three, but only with a separate permission for each.
				if (m_tramiteInm.IdDependencia.Trim() == "90" ||
					m_tramiteInm.IdDependencia.Trim() == "25" ||
					m_tramiteInm.IdDependencia.Trim() == "101" ||
					m_tramiteInm.IdDependencia.Trim() == "102")
				{
					// When the session is not branch 25, this block does nothing and the case
					// falls through to the generic checks below.
					if (objDependenciaSesion.IdDependencia.Trim() == "25")
					{
						// A case of branch 25 opened from branch 25 needs no permission. JZLima is
						// not changed here, and because sedeValidada becomes true, the later step
						// that sets JZLima to 2 does not fire either.
						if (m_tramiteInm.IdDependencia.Trim() == "25")
						{
							sedeValidada = true;
						}
						else if (m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
						{
							// JZLima 1 marks a Lima group case resolved from branch 25 on behalf
							// of 90, 101 or 102. Later it makes the notice header read "Lima".
							JZLima = 1;
							sedeValidada = true;
						}
						else if (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
						{
							JZLima = 1;
							sedeValidada = true;
						}
						else if (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
						{
							JZLima = 1;
							sedeValidada = true;
						}
						else
						{
							// Session 25 without the right permission for the case branch stops
							// here, before any report or service call.
							MessageBox.Show("Confirme si tiene el permiso para resolver los trámites de la sede MIRAFLORES, LIMA NORTE o LIMA SUR ", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
							// Returning here leaves JZLima as it was before the click, because
							// only the successful permission checks above assign 1.
							return;
						}
					}
				}

				// A case from a branch other than the session's is marked JZLima 2. The header
				// city then comes from the case branch and the branch-pair check below applies.
				// This method only ever raises JZLima to 1 or 2 and never resets it.
				if (!sedeValidada && m_tramiteInm.IdDependencia.Trim() != objDependenciaSesion.IdDependencia.Trim())
				{
					// Example: session branch 90 opening a case of branch 25 lands here, because
					// only session 25 can set sedeValidada. The case gets JZLima 2 and then meets
					// the branch-pair check further down, which refuses it because neither 90 nor
					// 25 is in the 26/27/112 group and the session is not 27.
					JZLima = 2;
				}

				// Validación de la sede que debe imprimir la cédula de notificación, excepto Lima-Miraflores, Lima-Norte, Lima-Sur
				if (JZLima == 0)
				{
					// The first two characters of NumeroTramite encode the branch prefix.
					// Substring(0, 2) throws when the number is shorter than two characters, and
					// that exception ends in the catch block.
					if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
					{
						// Cases with a Lima prefix (LM, MR, LO, LS) may only be printed from
						// branch 25 or 90.
						if (objDependenciaSesion.IdDependencia.Trim() != "25" && objDependenciaSesion.IdDependencia.Trim() != "90")
						{
							// Example: a case whose number starts with 'LO' and whose own branch
							// is the session branch 40 keeps JZLima 0. It is refused here and then
							// also gets the LIMA NORTE message below.
							MessageBox.Show("Solamente se puede Imprimir el N° de Cedula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
							// After the general error, one extra message for MR, LO or LS tells
							// the user that those cases are completed at the Lima branch.
							if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR")
							{
								MessageBox.Show("Los trámites creados en la sede MIRAFLORES se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO")
							{
								MessageBox.Show("Los trámites creados en la sede LIMA NORTE se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
							{
								MessageBox.Show("Los trámites creados en la sede LIMA SUR se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							// The refusal ends the click before the case-type checks, so no report
							// data is read from the service.
							return;
						}
					}

					// A case outside the Lima group and registered on or after FcJZ also counts as
					// another branch's case (JZLima 2), even when the session branch owns it. The
					// FcJZ comparison uses the case's FechaHora, not FechaHoraReg.
					if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "MR" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "LO" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "LS" && m_tramiteInm.FechaHora >= FcJZ)
					{
						// The prefix 'LM' is not in this exclusion list. Example: a case of branch
						// 30, printed from branch 30 and dated on or after FcJZ, becomes JZLima 2,
						// so its header shows the branch name instead of 'Lima'. The same case
						// dated before FcJZ keeps JZLima 0 and prints 'Lima'.
						JZLima = 2;
					}
				}


				// For a case taken over by permission, the prefix rule is applied again, this time
				// accepting only session branch 25 instead of 25 or 90.
				if (JZLima == 1)
				{
					// A Lima group case taken over by permission must still be printed from
					// session branch 25.
					if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
					{
						if (objDependenciaSesion.IdDependencia.Trim() != "25")
						{
							MessageBox.Show("Solamente se puede Imprimir el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}

				// JZLima 2 covers two kinds of case: cases owned by another branch, and cases of
				// the session branch dated on or after FcJZ.
				if (JZLima == 2)
				{
					// When the session branch owns the case, JZLima 2 only affects the header city
					// and no restriction applies.
					if (m_tramiteInm.IdDependencia.Trim() != objDependenciaSesion.IdDependencia.Trim())
					{
						// valorObjeto tells whether the case branch is in the group and sesion
						// whether the session branch is. Both compare trimmed ids.
						bool valorObjeto, sesion;
						// Branches 26, 27 and 112 form a group. Printing for another branch is
						// allowed only when both branches are inside the group.
						valorObjeto = m_tramiteInm.IdDependencia.Trim() == "26" || m_tramiteInm.IdDependencia.Trim() == "27" || m_tramiteInm.IdDependencia.Trim() == "112";
						sesion = objDependenciaSesion.IdDependencia.Trim() == "26" || objDependenciaSesion.IdDependencia.Trim() == "27" || objDependenciaSesion.IdDependencia.Trim() == "112";


						// Session branch 27 is exempt and may print cases of any other branch.
						// Example: case branch 26 from session 30 is refused, case 26 from session
						// 112 is allowed, and any case from session 27 is allowed.
						if (objDependenciaSesion.IdDependencia.Trim() != "27" && !(valorObjeto && sesion))
						{
							// The same refusal text as the Lima prefix check, shown here for any
							// branch pair outside the group rule.
							MessageBox.Show("Solamente se puede Imprimir el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}

				// FechaAut starts empty and is replaced at once. tiptramite runs before the
				// reference validation, so it runs even for a click that stops there.
				string FechaAut = "";
				// FechaAut is the suffix that tiptramite derives from the case type. It is
				// appended to the "sumilla" reference only when the reference document carries an
				// IdTipoTramite.
				FechaAut = tiptramite(m_tramiteInm.IdTipoTramite);
				// Types 55 and 60 skip the reference-document validation. A failed validation ends
				// the click with no report and no service write.
				if (m_tramiteInm.IdTipoTramite != (int)TipoTramiteIMN.SOL_VISA && m_tramiteInm.IdTipoTramite != (int)TipoTramiteIMN.PER_TRAB && !ValidarDocumentoRef())
				{
					// This method shows no message of its own on this return. The click simply
					// ends without building any report.
					return;
				}


				// Both report objects are created on every click that reaches this point, but
				// objResolucion is filled only in the regular-residence branch and objVisa only
				// for type 55.
				rptInformeRegularizaExt objResolucion = new rptInformeRegularizaExt();

				rptInformeVisa objVisa = new rptInformeVisa();

				List<InformeRpt> _informeRpts = new List<InformeRpt>();
				// sSumilla stays empty unless one of the document-kind checks further down
				// matches. An empty value is still passed to the report's Sumilla parameter.
				string sSumilla = "";


				// m_CCM decides the last two branches (non-regular and regular residence). If it
				// is null, the branch condition throws.
				m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
				// Only the latest migration movement is requested. The regular-residence report
				// reads its first element as the last entry.
				m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_Persona.IdPersona, 1);



				// Type 55 prints a visa report with a barcode. It only shows a preview and sends
				// nothing to the mailbox.
				if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.SOL_VISA)
				{
					// The report document is looked up in three types, in order. If none exists,
					// objuUltInfo stays null and reading FechaEnvio throws into the catch block.
					DocumentoOficial objuUltInfo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim());
					if (objuUltInfo == null)
					{
						objuUltInfo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim());
					}
					if (objuUltInfo == null)
					{
						objuUltInfo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim());
					}


					// A null FechaEnvio converts through Convert.ToDateTime to DateTime.MinValue,
					// so the header would read day '01' of 'Enero' of year 1 instead of throwing.
					string dd = "";
					dd = "";
					// Days 1 to 9 are written with a leading zero so the header always shows two
					// digits. Example: 7 becomes "07" and 15 stays "15".
					switch (Convert.ToDateTime(objuUltInfo.FechaEnvio).Day)
					{
						case 1:
							dd = "01";
							break;
						case 2:
							// dd is still empty at this point, so appending gives '02', the same
							// result as the plain assignments in the other cases.
							dd += "02";
							break;
						case 3:
							dd = "03";
							break;
						case 4:
							dd = "04";
							break;
						case 5:
							dd = "05";
							break;
						case 6:
							dd = "06";
							break;
						case 7:
							dd = "07";
							break;
						case 8:
							dd = "08";
							break;
						case 9:
							dd = "09";
							break;
						default:
							// Days 10 to 31 already have two digits and are used as they are.
							dd = Convert.ToDateTime(objuUltInfo.FechaEnvio).Day.ToString();
							break;
					}

					string mm = "";

					mm = "";
					// With JZLima 0 or 1 the header city is always "Lima", whichever Lima group
					// branch handled the case.
					if (JZLima == 0 || JZLima == 1)
					{
						// At this point mm holds the city, the day and ' de ', for example 'Lima,
						// 07 de '. The month name is appended by the switch further down.
						mm = "Lima, " + dd + " de ";
					}

					if (JZLima == 2)
					{
						// The city comes from the case branch, not the session branch. The lookup
						// runs even for session 43, whose fixed text then ignores it.
						Dependencia objDep = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
						// Session branch 43 gets a fixed city text. Every other branch uses the
						// case branch name in title case.
						if (objDependenciaSesion.IdDependencia.Trim() == "43")
						{
							mm = "Puerto Maldonado, " + dd + " de ";
						}
						else
						{
							// Only the first letter keeps its case and the rest is lowered.
							// Example: "AREQUIPA" becomes "Arequipa". An empty name throws here.
							int iLargo = objDep.Nombre.Length;
							// A one-letter name gives Substring(1, 0), an empty string, so 'X'
							// stays 'X'. The whole tail is lowered, so 'SAN MARTIN' becomes 'San
							// martin', not 'San Martin'.
							mm = objDep.Nombre.Substring(0, 1) + objDep.Nombre.Substring(1, iLargo - 1).ToLower() + ", " + dd + " de ";
						}
					}

					// Month names are written out in Spanish because the report prints the date as
					// text, e.g. "Lima, 07 de Marzo de " followed by the year.
					switch (Convert.ToDateTime(objuUltInfo.FechaEnvio).Month)
					{
						case 1:
							mm += "Enero";
							break;
						case 2:
							mm += "Febrero";
							break;
						case 3:
							mm += "Marzo";
							break;
						case 4:
							mm += "Abril";
							break;
						case 5:
							mm += "Mayo";
							break;
						case 6:
							mm += "Junio";
							break;
						case 7:
							mm += "Julio";
							break;
						case 8:
							mm += "Agosto";
							break;
						case 9:
							mm += "Septiembre";
							break;
						case 10:
							mm += "Octubre";
							break;
						case 11:
							mm += "Noviembre";
							break;
						case 12:
							mm += "Diciembre";
							break;
					}

					Extranjero objExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);

					string sFecha = "";

					// The year is appended after a second " de ", completing the header date from
					// the document's send date, not today.
					sFecha = mm + " de " + Convert.ToDateTime(objuUltInfo.FechaEnvio).Year;

					// col_Informe lists every official document of the case. Only its first
					// element picks the sumilla below, and an empty list throws on index 0.
					col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);


					bool blAdjunto = (ctlrequisitosAdjunto.Text == "");

					List<CodigoBarraRpt> lstCodigo = new List<CodigoBarraRpt>();


					CodigoBarraRpt item = new CodigoBarraRpt();
					// The barcode encodes the case number as Code 39 and is passed to the report
					// as image bytes through a one-row data source.
					Barcode39 code39 = new Barcode39();
					// The whole case number is encoded exactly as stored. This code adds no prefix
					// and no check character.
					code39.Code = m_tramiteInm.NumeroTramite;

					// iTextSharp draws the bars in black on a white background into a
					// System.Drawing image, which then passes through ImagenDrawing before
					// conversion.
					Image img = code39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

					ImageConverter converter = new ImageConverter();
					// ImageConverter turns the image into an encoded byte array, stored in the
					// CodigoBarra field of the single data row.
					item.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
					lstCodigo.Add(item);

					// The one-row list is the report's only data source. All the other content
					// arrives through named parameters set below.
					objVisa.SetDataSource(lstCodigo);

					objVisa.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
					objVisa.SetParameterValue("Nombre", m_Persona.Nombre);
					objVisa.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
					objVisa.SetParameterValue("Nacionalidad", this.lblNacionalidad.Text);
					// The ternary returns the box text in both cases, so an empty box passes an
					// empty string.
					objVisa.SetParameterValue("nroInforme", (this.ctlNroInforme.Text == "" ? "" : this.ctlNroInforme.Text));
					// Marital status and profession descriptions come from the in-memory master
					// tables, looked up by the person's ids.
					objVisa.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
					// Age is computed against FechaActu, the form's date, while the sumilla year
					// further down comes from the server's FechaActual().
					objVisa.SetParameterValue("Edad", Comun.Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
					objVisa.SetParameterValue("fecNac", m_Persona.FechaNacimiento);

					objVisa.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);


					objVisa.SetParameterValue("NroInterno", this.ctlNroInterno.Text);
					// FechaTramite receives the registration timestamp FechaHoraReg as a date
					// value, not as formatted text.
					objVisa.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
					objVisa.SetParameterValue("Fecha", sFecha);
					objVisa.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
					objVisa.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
					objVisa.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
					// Sigla is looked up in the case-type master by the case's IdTipoTramite.
					objVisa.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);


					// The article in the text follows the applicant's sex: "F" gives "DE LA", any
					// other value gives "DEL".
					objVisa.SetParameterValue("del", ((m_Persona.Sexo == "F") ? "DE LA" : "DEL"));
					// The DirecGen text is trimmed and upper-cased. The residence extension branch
					// signs with the logged-in user's name instead.
					objVisa.SetParameterValue("director", this.DirecGen.Text.Trim().ToUpper());
					// Example: user initials 'ABC' print as 'abc'.
					objVisa.SetParameterValue("iniciales", Comun.Globales.UsuarioActual.Siglas.ToLower());
					// The kind of the case's first document decides the sumilla: two kinds map to
					// fixed codes, and the third builds the code from the year and the configured
					// branch.
					if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim())
					{
						// The fixed codes have no year or branch part.
						sSumilla = "IN-1605";
					}
					else if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim())
					{
						sSumilla = "IN-AGENCIA-DIN";
					}
					else if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim())
					{
						string Sumilla = "";
						// The two ifs test opposite conditions, so exactly one of them assigns
						// Sumilla.
						if (!objuUltInfo.IdTipoTramite.HasValue)
						{
							// Form: current server year + "-" + branch code, where the configured
							// branch 25 uses "AGENCIA-SM-IN" and other branches use
							// DependenciaSufijo. Example: "<year>-AGENCIA-SM-IN".
							Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25") ? "AGENCIA-SM-IN" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()));
						}

						if (objuUltInfo.IdTipoTramite.HasValue)
						{
							// Same as above with "-" + FechaAut appended when the document carries
							// a case type.
							Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25") ? "AGENCIA-SM-IN" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim())) + "-" + FechaAut;
						}
						// If the first document matches none of the three kinds, sSumilla keeps
						// its empty start value.
						sSumilla = Sumilla;
					}
					objVisa.SetParameterValue("Sumilla", sSumilla);

					// For type 55 the report is only shown in the print preview and nothing is
					// saved or sent.
					Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, objVisa, this);
				}
				else if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES) // Prórroga Residentes
				{
					// This new instance is discarded right away by the service read on the next
					// line.
					TramiteInm managerTramite = new TramiteInm();
					// The case is read again from the service so the decision uses the current
					// state (EstadoActual), not the copy held by the form.
					managerTramite = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

					// In these extension notices the signer shown is the logged-in user's name,
					// not the DirecGen field used in other reports.
					string jefe_dependencia_Nombre = Comun.Globales.UsuarioActual.Nombre;

					// State "A" sends an approval notice. D, S, E and B send a denial-type notice,
					// N sends a not-presented notice, and P only shows a message. Any other state
					// does nothing.
					if (managerTramite.EstadoActual == "A") //Aprobado
					{
						// Variables Aprobado
						rptCedulaNotifPRRSI rptNotificacion = new rptCedulaNotifPRRSI();
						// The date of the notice comes from the already registered notice document
						// of this case. If it is missing, reading FechaEnvio throws.
						DocumentoOficial documenttipo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());

						// Same two-digit day padding as the visa branch, here taken from the
						// registered notice document.
						string dd = "";
						dd = "";
						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Day)
						{
							case 1:
								dd = "01";
								break;
							case 2:
								dd += "02";
								break;
							case 3:
								dd = "03";
								break;
							case 4:
								dd = "04";
								break;
							case 5:
								dd = "05";
								break;
							case 6:
								dd = "06";
								break;
							case 7:
								dd = "07";
								break;
							case 8:
								dd = "08";
								break;
							case 9:
								dd = "09";
								break;
							default:
								dd = Convert.ToDateTime(documenttipo.FechaEnvio).Day.ToString();
								break;
						}

						string mm = "";

						mm = "";
						// Same header city rule as the visa branch: 'Lima' for JZLima 0 or 1, and
						// the case branch name or Puerto Maldonado for 2.
						if (JZLima == 0 || JZLima == 1)
						{
							mm = "Lima, " + dd + " de ";
						}

						if (JZLima == 2)
						{
							Dependencia objDep = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
							if (objDependenciaSesion.IdDependencia.Trim() == "43")
							{
								mm = "Puerto Maldonado, " + dd + " de ";
							}
							else
							{
								int iLargo = objDep.Nombre.Length;
								mm = objDep.Nombre.Substring(0, 1) + objDep.Nombre.Substring(1, iLargo - 1).ToLower() + ", " + dd + " de ";
							}
						}

						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Month)
						{
							case 1:
								mm += "Enero";
								break;
							case 2:
								mm += "Febrero";
								break;
							case 3:
								mm += "Marzo";
								break;
							case 4:
								mm += "Abril";
								break;
							case 5:
								mm += "Mayo";
								break;
							case 6:
								mm += "Junio";
								break;
							case 7:
								mm += "Julio";
								break;
							case 8:
								mm += "Agosto";
								break;
							case 9:
								mm += "Septiembre";
								break;
							case 10:
								mm += "Octubre";
								break;
							case 11:
								mm += "Noviembre";
								break;
							case 12:
								mm += "Diciembre";
								break;
						}



						// The resident record supplies the stay dates and receives the updated
						// stay expiry further down.
						Extranjero objExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
						// The foreign resident's card list decides where the stay period is taken
						// from: with no card, only the resident record is used; otherwise the
						// latest card is used.
						List<CarnetExtranjeria> lstCarnet = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(objExtranjero.IdPersona);


						// Both dates start at FechaActu and are then reassigned by whichever
						// branch below runs.
						DateTime g_desde = FechaActu;
						DateTime g_hasta = FechaActu;
						if (lstCarnet.Count == 0)
						{
							// The stay period printed in the notice is recomputed here.
							g_desde = obtenerPermanenciaDesde(objExtranjero, null);
							// Without a card, both helpers get null as the card argument and work
							// from the resident record alone.
							g_hasta = obtenerPermanenciaHasta(objExtranjero, null);

							if (objExtranjero != null)
							{
								// The computed end date is written back to the resident record
								// before the report is built. This write happens even when the
								// notice turns out to be already sent or the send fails.
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}

						}
						else
						{
							// ultimoCarnetExtranjeria is called once for each date on the same
							// list, so both dates come from the card it picks from that list.
							g_desde = obtenerPermanenciaDesde(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));
							g_hasta = obtenerPermanenciaHasta(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));

							if (objExtranjero != null)
							{
								// The same write-back happens in both branches. Only the source of
								// g_hasta differs.
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}
						}



						// Example: 'Lima, 07 de Marzo', then ' de ' and the year of the send date.
						string sFecha = mm + " de " + Convert.ToDateTime(documenttipo.FechaEnvio).Year;

						// The document list is read again here, so the sumilla check sees the
						// documents stored at this moment.
						col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);


						bool blAdjunto = (ctlrequisitosAdjunto.Text == "");

						List<CodigoBarraRpt> lstCodigo = new List<CodigoBarraRpt>();

						CodigoBarraRpt item = new CodigoBarraRpt();
						// Same Code 39 barcode construction as the visa branch, feeding this
						// report's one-row data source.
						Barcode39 code39 = new Barcode39();
						code39.Code = m_tramiteInm.NumeroTramite;

						Image img = code39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

						ImageConverter converter = new ImageConverter();
						item.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
						lstCodigo.Add(item);

						rptNotificacion.SetDataSource(lstCodigo);

						// These parameter names recur in every notice in this method, and each
						// name must match a parameter defined in the report.
						rptNotificacion.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
						rptNotificacion.SetParameterValue("Nombre", m_Persona.Nombre);
						rptNotificacion.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
						rptNotificacion.SetParameterValue("Nacionalidad", this.lblNacionalidad.Text);
						rptNotificacion.SetParameterValue("nroInforme", (this.ctlNroInforme.Text == "" ? "" : this.ctlNroInforme.Text));
						rptNotificacion.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
						rptNotificacion.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
						rptNotificacion.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
						rptNotificacion.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
						// A missing NroDocSalida prints "No Registra FCI" and any value prints
						// "NEGATIVO".
						rptNotificacion.SetParameterValue("Interpol", (m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO"));
						rptNotificacion.SetParameterValue("NroInterno", this.ctlNroInterno.Text);
						rptNotificacion.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
						rptNotificacion.SetParameterValue("Fecha", sFecha);

						// The parameter named FechaDocRef carries the stay start date. fecHasta
						// carries the end date that was just written back to the resident record.
						rptNotificacion.SetParameterValue("FechaDocRef", g_desde);
						rptNotificacion.SetParameterValue("fecHasta", g_hasta);


						rptNotificacion.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
						rptNotificacion.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
						rptNotificacion.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
						rptNotificacion.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);

						// The current and new migratory-status codes are taken from the form
						// labels as shown, not read again from the service.
						rptNotificacion.SetParameterValue("CalActual", this.lblCodCalActual.Text);
						rptNotificacion.SetParameterValue("CalNueva", this.lblCodCalNueva.Text);
						rptNotificacion.SetParameterValue("del", ((m_Persona.Sexo == "F") ? "DE LA" : "DEL"));

						rptNotificacion.SetParameterValue("director", jefe_dependencia_Nombre);
						// The expiry shown is the prorogation date box text exactly as typed.
						rptNotificacion.SetParameterValue("FechaVencimiento", this.ctlFechaProrroga.Text);
						// The text also goes into the mailbox paragraph request below, so the
						// report and the mailbox message carry the same text.
						string Mensaje = " en virtud de lo cual usted podrá realizar su inscripción en Línea a fin de obtener el Carné de Extranjería respectivo a través del siguiente enlace: https://registro.example:8081/Irce/IRCE_Inicio";
						rptNotificacion.SetParameterValue("Mensaje", Mensaje);

						// In the approval notice, the "iniciales" parameter holds the word
						// "AUTORIZADO", not the user's initials.
						rptNotificacion.SetParameterValue("iniciales", "AUTORIZADO");
						// A migratory status of type "T" reads as permanence and every other type
						// as residence. The trailing spaces in the residence text keep the report
						// layout as it is.
						rptNotificacion.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T" ? "PERMANENCIA DEL" : "RESIDENCIA DEL     "));


						// col_Informe[0] throws when the case has no documents. When the first
						// document is of another kind, sSumilla keeps its empty start value.
						if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
						{
							string Sumilla = "";

							// objdepe is the case branch and is used only for its acronym. The
							// Lima group test reads the configured branch from DependenciaMaestro.
							Dependencia objdepe = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);

							// Example: configured branch 30 and a case branch with acronym 'XY'
							// give '<year>-AGENCIA-JZXY' here. When the document carries a case
							// type, the next assignment gives '<year>-AGENCIA-JZXY-' followed by
							// FechaAut.
							if (!documenttipo.IdTipoTramite.HasValue)
							{
								// The Lima group branches (25, 90, 101, 102) share one agency
								// code. Other branches use "AGENCIA-JZ" plus the case branch
								// acronym.
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-PRR" : "AGENCIA-JZ" + objdepe.Sigla);
							}

							if (documenttipo.IdTipoTramite.HasValue)
							{
								// FechaAut is appended only in the non-Lima form because of where
								// the parentheses close. For Lima the result is the same with or
								// without a case type.
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-PRR" : "AGENCIA-JZ" + objdepe.Sigla + "-" + FechaAut);
							}
							sSumilla = Sumilla;
						}


						// sSumilla is passed whether or not it was set above.
						rptNotificacion.SetParameterValue("Sumilla", sSumilla);

						// The header year texts are read for the current server year and printed
						// in quotes.
						EncabezadoAno objAno = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
						// Each header text is wrapped in double quote characters, and the quotes
						// are part of the parameter value.
						rptNotificacion.SetParameterValue("sAnnoDecenio", "\"" + objAno.Decenio + "\"");
						rptNotificacion.SetParameterValue("sAnnoNombre", "\"" + objAno.Nombre + "\"");

						// The service builds the mailbox paragraph and its numbering: sParrafo,
						// nNumeroDoc and nAnio are read from the returned map.
						Dictionary<string, object> meMapParametros = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(managerTramite.NumeroTramite.Trim(), managerTramite.EstadoActual, "CDN", Mensaje);

						// sParrafo is the paragraph HTML built by the service. Only this local
						// copy is normalized, while the map entry keeps its styles.
						string strParrafo = meMapParametros["sParrafo"].ToString();
						// Both styled paragraph tags are turned into bare "<p>" so the split below
						// cuts at every paragraph. The fixed indexes used later depend on this.
						strParrafo = strParrafo.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

						string[] parafos = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);

						//Notif -----------------------------------------------------------
						int intIdNotificacion = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(meMapParametros["nNumeroDoc"]), TipoTramiteNot.CEDULA);
						// The lookup uses the nNumeroDoc from the map. A non-zero id means a
						// notice with that number already exists, so the user is only offered the
						// signed copy.
						if (intIdNotificacion != 0)
						{
							DialogResult response = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							byte[] fileBytes = null;

							if (response == DialogResult.Yes)
							{
								if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
								{
									fileBytes = Globales.ServicioRemoto.GetNotificacionFirmado(intIdNotificacion, TipoTramiteNot.CEDULA);
								}
								else
								{
									fileBytes = Globales.ServicioRemoto.GetNotificacionFirmado(intIdNotificacion, TipoTramiteNot.CambioCalidadMigratoria);
								}
								// The save dialog offers only .pdf files, and cancelling it writes
								// nothing.
								SaveFileDialog save = new SaveFileDialog();
								save.Filter = "Archivos PDF | *.pdf";

								// The signed PDF is only written when the user picks a file, and
								// then opens with the program associated with .pdf.
								if (save.ShowDialog() == DialogResult.OK)
								{
									// preview pdf -- abro la ventana
									File.WriteAllBytes(save.FileName, fileBytes);
									System.Diagnostics.Process.Start(save.FileName);
								}
							}
							// This return runs whatever the user answered, so a notice that was
							// already sent is never rebuilt, exported or sent again from this
							// click.
							return;
						}

						byte[] buffer = null;

						// The report is exported to PDF in memory.
						System.IO.Stream oStream = rptNotificacion.ExportToStream(ExportFormatType.PortableDocFormat);
						buffer = new byte[oStream.Length];
						oStream.Read(buffer, 0, Convert.ToInt32(oStream.Length - 1));

						// The wait cursor is set only around the mailbox calls.
						this.Cursor = Cursors.WaitCursor;

						// The applicant must be registered in the mailbox service: result code
						// "00" means found. Any other answer shows an error and sends nothing.
						ExpedienteT01Out afiliado = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.CEDULA);

						// A null reply and a code other than '00' lead to the same 'could not
						// query user' message.
						if (afiliado != null && afiliado.resultado.codigo.Equals("00"))
						{
							CrearNotificacionIn request = new CrearNotificacionIn();

							Notificacion notif = new Notificacion();
							notif.numeroExpediente = m_tramiteInm.NumeroTramite;
							// The subject here has no accent, 'PRORROGA DE RESIDENCIA', while the
							// denial and not-presented branches use 'PRÓRROGA DE LA RESIDENCIA'.
							notif.strAsunto = string.Format("PRORROGA DE RESIDENCIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
							// notif.texto keeps the service paragraph with its original style
							// attributes. The title, date and content further down come from the
							// normalized copy.
							notif.texto = meMapParametros["sParrafo"].ToString();
							// Recipient and owner are both the applicant's mailbox user id, while
							// origin and creator are the mailbox record's current-user id.
							notif.idUsuDestino = afiliado.expedienteT01.nIdUsuario;
							notif.nIdUsuario = afiliado.expedienteT01.nIdUsuario;
							notif.idUsuOrigen = afiliado.expedienteT01.nIdUsrActual;
							notif.idUsuCreacion = afiliado.expedienteT01.nIdUsrActual;
							// The process id also comes from the mailbox lookup, which ties the
							// notice to the applicant's mailbox record.
							notif.numIdProcesoArea = afiliado.expedienteT01.nIdProcesoSine;
							// The notice records the workstation's IP.
							notif.nroIP = Globales.EstacionActual.NumeroIP;
							// A new notice always starts in state 1, and the sending system is
							// tagged "MIG-SIM".
							notif.idEstadoNotificacion = 1;
							notif.strSistema = "MIG-SIM";
							notif.direccionDestino = "MANUAL";
							// The recipient name reads as given name, a comma, then both surnames.
							notif.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", afiliado.expedienteT01.sNombre, afiliado.expedienteT01.sPaterno, afiliado.expedienteT01.sMaterno);

							// After splitting on "<p>", piece 1 is used as the title and piece 3
							// as the date. The content is the rest with those two removed, tags
							// stripped and entities decoded. The template must produce at least
							// four pieces.
							string[] parafos2 = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);
							string fechaSinCambio = parafos2[3];
							// The untouched copy in fechaSinCambio is what gets removed from the
							// body. The full text still holds '<br/>', so it would not match the
							// edited piece.
							parafos2[3] = parafos2[3].Replace("<br/>", "\r\n");
							// Example: '<p>T</p><p>B</p><p>D</p><p>C</p>' splits into '', 'T</p>',
							// 'B</p>', 'D</p>' and 'C</p>'. Removing T and D, dropping '</p>',
							// turning '<p>' into line breaks and trimming gives 'B', a blank line,
							// then 'C'. Replace removes every occurrence, so a title text repeated
							// in the body vanishes there too.
							notif.strContenidoReporte = HttpUtility.HtmlDecode(strParrafo.Replace(parafos2[1], "").Replace(fechaSinCambio, "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());

							// HtmlDecode turns entities such as '&amp;' back into characters after
							// the bold tags are stripped.
							notif.strTituloReporte = HttpUtility.HtmlDecode(parafos2[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
							// The date piece keeps the line breaks that replaced '<br/>' above.
							notif.strFechaReporte = HttpUtility.HtmlDecode(parafos2[3].Replace("<p>", "").Replace("</p>", ""));

							// The notice number and year come from the same map that was used for
							// the duplicate check, so the sent notice matches that check.
							notif.numNotificacion = Convert.ToInt32(meMapParametros["nNumeroDoc"]);
							notif.anio = Convert.ToInt32(meMapParametros["nAnio"]);

							request.notificacion = notif;

							// The same save option 2 is used for every mailbox send in this
							// method.
							request.opcionGuardar = 2;

							// The notice is created under the CEDULA type, the same type used for
							// the duplicate check.
							CrearNotificacionOut response = Globales.ServicioRemoto.CrearNotificacionSine(request, TipoTramiteNot.CEDULA);

							// Only code "00" counts as sent. A null reply or any other code shows
							// the failure message.
							if (response != null && response.resultado.codigo.Equals("00"))
							{
								MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							// Nothing is created in the mailbox when the applicant's mailbox
							// record is not found.
							MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						// The cursor is restored on normal completion of the branch.
						this.Cursor = Cursors.Default;
					}
					else if (managerTramite.EstadoActual == "D" || managerTramite.EstadoActual == "S" || managerTramite.EstadoActual == "E" || managerTramite.EstadoActual == "B") //Desestimado
					{
						// Variables Denegado
						rptCedulaNotifPRRNO rptNotificacionDenegado = new rptCedulaNotifPRRNO();
						// The denial notice uses the same registered notice document for its date
						// as the approval path.
						DocumentoOficial documenttipo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());

						// Day padding and header city follow the same rules as the approval branch
						// and use the same notice document.
						string dd = "";
						dd = "";
						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Day)
						{
							case 1:
								dd = "01";
								break;
							case 2:
								dd += "02";
								break;
							case 3:
								dd = "03";
								break;
							case 4:
								dd = "04";
								break;
							case 5:
								dd = "05";
								break;
							case 6:
								dd = "06";
								break;
							case 7:
								dd = "07";
								break;
							case 8:
								dd = "08";
								break;
							case 9:
								dd = "09";
								break;
							default:
								dd = Convert.ToDateTime(documenttipo.FechaEnvio).Day.ToString();
								break;
						}

						string mm = "";

						mm = "";
						if (JZLima == 0 || JZLima == 1)
						{
							mm = "Lima, " + dd + " de ";
						}

						if (JZLima == 2)
						{
							Dependencia objDep = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
							if (objDependenciaSesion.IdDependencia.Trim() == "43")
							{
								mm = "Puerto Maldonado, " + dd + " de ";
							}
							else
							{
								int iLargo = objDep.Nombre.Length;
								mm = objDep.Nombre.Substring(0, 1) + objDep.Nombre.Substring(1, iLargo - 1).ToLower() + ", " + dd + " de ";
							}
						}

						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Month)
						{
							case 1:
								mm += "Enero";
								break;
							case 2:
								mm += "Febrero";
								break;
							case 3:
								mm += "Marzo";
								break;
							case 4:
								mm += "Abril";
								break;
							case 5:
								mm += "Mayo";
								break;
							case 6:
								mm += "Junio";
								break;
							case 7:
								mm += "Julio";
								break;
							case 8:
								mm += "Agosto";
								break;
							case 9:
								mm += "Septiembre";
								break;
							case 10:
								mm += "Octubre";
								break;
							case 11:
								mm += "Noviembre";
								break;
							case 12:
								mm += "Diciembre";
								break;
						}




						Extranjero objExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
						// The card list is read through objExtranjero.IdPersona, so the resident
						// record must exist at this point.
						List<CarnetExtranjeria> lstCarnet = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(objExtranjero.IdPersona);


						DateTime g_desde = FechaActu;
						DateTime g_hasta = FechaActu;
						if (lstCarnet.Count == 0)
						{
							g_desde = obtenerPermanenciaDesde(objExtranjero, null);
							g_hasta = obtenerPermanenciaHasta(objExtranjero, null);

							if (objExtranjero != null)
							{
								// The stay expiry is written back for a denial too, computed the
								// same way as in the approval path.
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}

						}
						else
						{
							g_desde = obtenerPermanenciaDesde(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));
							g_hasta = obtenerPermanenciaHasta(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));

							if (objExtranjero != null)
							{
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}
						}



						string sFecha = mm + " de " + Convert.ToDateTime(documenttipo.FechaEnvio).Year;

						// The list is reloaded for the sumilla check, as in the approval branch.
						col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);


						List<CodigoBarraRpt> lstCodigo = new List<CodigoBarraRpt>();

						CodigoBarraRpt item = new CodigoBarraRpt();
						Barcode39 code39 = new Barcode39();
						code39.Code = m_tramiteInm.NumeroTramite;

						Image img = code39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

						ImageConverter converter = new ImageConverter();
						item.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
						lstCodigo.Add(item);

						rptNotificacionDenegado.SetDataSource(lstCodigo);

						rptNotificacionDenegado.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
						rptNotificacionDenegado.SetParameterValue("Nombre", m_Persona.Nombre);
						rptNotificacionDenegado.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
						rptNotificacionDenegado.SetParameterValue("Nacionalidad", this.lblNacionalidad.Text);
						rptNotificacionDenegado.SetParameterValue("nroInforme", (this.ctlNroInforme.Text == "" ? "" : this.ctlNroInforme.Text));
						rptNotificacionDenegado.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
						rptNotificacionDenegado.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
						rptNotificacionDenegado.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
						rptNotificacionDenegado.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
						rptNotificacionDenegado.SetParameterValue("Interpol", (m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO"));
						rptNotificacionDenegado.SetParameterValue("NroInterno", this.ctlNroInterno.Text);
						rptNotificacionDenegado.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
						rptNotificacionDenegado.SetParameterValue("Fecha", sFecha);

						rptNotificacionDenegado.SetParameterValue("FechaDocRef", g_desde);
						rptNotificacionDenegado.SetParameterValue("fecHasta", g_hasta);


						rptNotificacionDenegado.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
						rptNotificacionDenegado.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
						rptNotificacionDenegado.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
						rptNotificacionDenegado.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);

						rptNotificacionDenegado.SetParameterValue("CalActual", this.lblCodCalActual.Text);
						rptNotificacionDenegado.SetParameterValue("CalNueva", this.lblCodCalNueva.Text);
						rptNotificacionDenegado.SetParameterValue("del", ((m_Persona.Sexo == "F") ? "DE LA" : "DEL"));

						// The signer is the logged-in user's name, as in the approval notice.
						rptNotificacionDenegado.SetParameterValue("director", jefe_dependencia_Nombre);

						// The state code is mapped to the word printed in the "iniciales" field.
						// The "N" case cannot be reached in this branch because N has its own
						// branch below.
						string jefe_dependencia_Estado = "";
						// Example: state 'B' prints 'ABANDONO' and state 'S' prints 'SUSTRACCION'.
						if (managerTramite.EstadoActual == "D")
						{
							jefe_dependencia_Estado = "DENEGADO";
						}
						else if (managerTramite.EstadoActual == "E")
						{
							jefe_dependencia_Estado = "DESISTIDO";
						}
						else if (managerTramite.EstadoActual == "B")
						{
							jefe_dependencia_Estado = "ABANDONO";
						}
						else if (managerTramite.EstadoActual == "S")
						{
							jefe_dependencia_Estado = "SUSTRACCION";
						}
						else if (managerTramite.EstadoActual == "N")
						{
							jefe_dependencia_Estado = "NO PRESENTADA";
						}
						rptNotificacionDenegado.SetParameterValue("iniciales", jefe_dependencia_Estado);

						rptNotificacionDenegado.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T" ? "PERMANENCIA DEL" : "RESIDENCIA DEL     "));

						// Same first-document test as the approval branch. An empty document list
						// throws here.
						if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
						{
							string Sumilla = "";

							Dependencia objdepe = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);

							if (!documenttipo.IdTipoTramite.HasValue)
							{
								// For the Lima group this form gives 'AGENCIA-SM-IN'. The next
								// form, used when the document carries a case type, gives
								// 'AGENCIA-SM-IN-PRR' instead.
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-IN" : "AGENCIA-JZ" + objdepe.Sigla);
							}

							if (documenttipo.IdTipoTramite.HasValue)
							{
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-IN-PRR" : "AGENCIA-JZ" + objdepe.Sigla + "-" + FechaAut);
							}
							sSumilla = Sumilla;
						}

						rptNotificacionDenegado.SetParameterValue("Sumilla", sSumilla);
						// The denial notice's Mensaje is the attached-requirements text, not the
						// fixed approval message.
						rptNotificacionDenegado.SetParameterValue("Mensaje", ctlrequisitosAdjunto.Text.Trim());

						EncabezadoAno objAno = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
						rptNotificacionDenegado.SetParameterValue("sAnnoDecenio", "\"" + objAno.Decenio + "\"");
						rptNotificacionDenegado.SetParameterValue("sAnnoNombre", "\"" + objAno.Nombre + "\"");

						// The denial paragraph is requested with an empty message, unlike the
						// approval paragraph.
						Dictionary<string, object> meMapParametros = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(managerTramite.NumeroTramite.Trim(), managerTramite.EstadoActual, "CDN", "");

						string strParrafo = meMapParametros["sParrafo"].ToString();
						strParrafo = strParrafo.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

						string[] parafos = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);

						//Notif -----------------------------------------------------------
						int intIdNotificacion = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(meMapParametros["nNumeroDoc"]), TipoTramiteNot.CEDULA);
						// Same duplicate rule as the approval branch: an existing notice is only
						// offered for download.
						if (intIdNotificacion != 0)
						{
							DialogResult response = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);


							if (response == DialogResult.Yes)
							{
								// In this branch the download always uses the CEDULA type.
								byte[] fileBytes = Globales.ServicioRemoto.GetNotificacionFirmado(intIdNotificacion, TipoTramiteNot.CEDULA);
								SaveFileDialog save = new SaveFileDialog();
								save.Filter = "Archivos PDF | *.pdf";

								if (save.ShowDialog() == DialogResult.OK)
								{
									// preview pdf -- abro la ventana
									File.WriteAllBytes(save.FileName, fileBytes);
									System.Diagnostics.Process.Start(save.FileName);
								}
							}
							return;
						}



						byte[] buffer = null;

						System.IO.Stream oStream = rptNotificacionDenegado.ExportToStream(ExportFormatType.PortableDocFormat);
						buffer = new byte[oStream.Length];
						oStream.Read(buffer, 0, Convert.ToInt32(oStream.Length - 1));

						this.Cursor = Cursors.WaitCursor;

						ExpedienteT01Out afiliado = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.CEDULA);

						if (afiliado != null && afiliado.resultado.codigo.Equals("00"))
						{
							CrearNotificacionIn request = new CrearNotificacionIn();

							Notificacion notif = new Notificacion();
							notif.numeroExpediente = m_tramiteInm.NumeroTramite;
							notif.strAsunto = string.Format("PRÓRROGA DE LA RESIDENCIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
							notif.texto = meMapParametros["sParrafo"].ToString();
							notif.idUsuDestino = afiliado.expedienteT01.nIdUsuario;
							notif.nIdUsuario = afiliado.expedienteT01.nIdUsuario;
							notif.idUsuOrigen = afiliado.expedienteT01.nIdUsrActual;
							notif.idUsuCreacion = afiliado.expedienteT01.nIdUsrActual;
							notif.numIdProcesoArea = afiliado.expedienteT01.nIdProcesoSine;
							notif.nroIP = Globales.EstacionActual.NumeroIP;
							notif.idEstadoNotificacion = 1;
							notif.strSistema = "MIG-SIM";
							notif.direccionDestino = "MANUAL";
							notif.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", afiliado.expedienteT01.sNombre, afiliado.expedienteT01.sPaterno, afiliado.expedienteT01.sMaterno);

							// In this branch, piece 2 of the paragraph becomes the date line and
							// piece 3 is removed from the body. Both use different indexes than
							// the approval path.
							string[] parafos2 = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);
							// Line breaks replace '<br/>' in the date piece before it becomes the
							// report date.
							parafos2[2] = parafos2[2].Replace("<br/>", "\r\n");

							notif.strFechaReporte = HttpUtility.HtmlDecode(parafos2[2].Replace("<p>", "").Replace("</p>", ""));


							// Piece 3 is removed from the full text first and then cleared, so the
							// content below no longer contains it.
							strParrafo = strParrafo.Replace(parafos2[3], "");
							// Example: '<p>T</p><p>D</p><p>X</p><p>C</p>' gives title T and date
							// D. Removing X here, then T and D below, then the tags, leaves 'C' as
							// the content.
							parafos2[3] = "";


							notif.strContenidoReporte = HttpUtility.HtmlDecode(strParrafo.Replace(parafos2[1], "").Replace(parafos2[2], "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());

							notif.strTituloReporte = HttpUtility.HtmlDecode(parafos2[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));

							notif.numNotificacion = Convert.ToInt32(meMapParametros["nNumeroDoc"]);
							notif.anio = Convert.ToInt32(meMapParametros["nAnio"]);

							// Starts empty, so the cleanup after a failed send only happens when
							// an exit order was really registered (IdDocOficial not empty).
							DocumentoOficial odoc = new DocumentoOficial(); // creamos el doc





							// Only denial (D) and withdrawal by sustraction (S) produce an exit
							// order. It is registered and saved before sending, and attached to
							// the notice.
							if (managerTramite.EstadoActual == "D" || managerTramite.EstadoActual == "S")
							{
								// The order's branch acronym comes from the case branch on the
								// freshly read case record.
								Dependencia depeJZ = Globales.ServicioRemoto.DependenciaLeer(managerTramite.IdDependencia.Trim());
								rptOrdenSalidaDenegatoriaTramite rptOAT = new rptOrdenSalidaDenegatoriaTramite();

								// crearOrdenSalidaDenegatoria builds the order document from the
								// person and the case, and the next call registers it.
								odoc = crearOrdenSalidaDenegatoria(m_Persona, managerTramite);

								// The exit order gets its number from the service here. Later
								// steps read NumeroDoc, Ano and IdDocOficial from the returned
								// document.
								odoc = Globales.ServicioRemoto.DocumentoOficialRegistrar5(odoc, Globales.ParametroMaestro["ID_OSD"]);


								string sNo = "";
								// Order number form: NumeroDoc-Ano-AGENCIA-DIROP, plus "-JZ" and
								// the acronym outside the Lima group. Example:
								// "15-<year>-AGENCIA-DIROP-JZ" followed by the acronym.
								if (managerTramite.IdDependencia.Trim() == "25" || managerTramite.IdDependencia.Trim() == "90" || managerTramite.IdDependencia.Trim() == "101" || managerTramite.IdDependencia.Trim() == "102")
								{
									sNo = odoc.NumeroDoc + "-" + odoc.Ano + "-AGENCIA-DIROP";
								}
								else
								{
									sNo = odoc.NumeroDoc + "-" + odoc.Ano + "-AGENCIA-DIROP-JZ" + depeJZ.Sigla;
								}

								// The order number printed is built from the values returned at
								// registration.
								rptOAT.SetParameterValue("nroOrdenSalida", sNo);
								// The case type on the order is fixed text in this branch.
								rptOAT.SetParameterValue("tipoTramite", "PRÓRROGA DE RESIDENCIA");
								// The full name reads given name first, then both surnames, unlike
								// the report's 'apellidos' parameter.
								rptOAT.SetParameterValue("nombresApellidos", m_Persona.Nombre + " " + m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
								rptOAT.SetParameterValue("sNacionalidad", lblNacionalidad.Text);
								string sDocIdentidad = "";
								string sNro = "";

								List<MovMigra> lstMigraTemp = new List<MovMigra>();
								MovMigra objMovMigTemp;

								// The identity document falls back in this order: the person's
								// last document, the document of the latest migration movement,
								// the last passport, then dashes.
								lstMigraTemp = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_Persona.IdPersona, 1);
								if (lstMigraTemp != null && lstMigraTemp.Count > 0)
								{
									string IdMovMigratorio = lstMigraTemp[0].IdMovMigratorio;
									// Only the id is taken from the list. The movement is then
									// read by that id, and its document data is used as the second
									// fallback.
									objMovMigTemp = Globales.ServicioRemoto.MovMigraLeer(IdMovMigratorio);
								}
								else
								{
									objMovMigTemp = null;
								}

								DocPersona docPersona = Globales.ServicioRemoto.LeerUltimoDocumentoPersona(m_Persona.IdPersona);
								if (docPersona != null)
								{
									sDocIdentidad = docPersona.IdDocumento;
									sNro = docPersona.Numero;
								}
								else if (objMovMigTemp != null)
								{
									sDocIdentidad = objMovMigTemp.IdDocumento;
									sNro = objMovMigTemp.NumeroDoc;
								}
								else if (m_Persona.UltimoPasaporte != null && m_Persona.UltimoPasaporte != "")
								{
									sDocIdentidad = "PAS";
									sNro = m_Persona.UltimoPasaporte;
								}
								else
								{
									// With no source at all, the order prints '----- N° -----'.
									sDocIdentidad = "-----";
									sNro = "-----";
								}

								// Printed as type, " N° ", number, e.g. "PAS N° " followed by the
								// passport number. Blank parts stay empty.
								rptOAT.SetParameterValue("sDocumento", (sDocIdentidad.Trim() == "" ? "" : sDocIdentidad) + " N° " + (sNro.Trim() == "" ? "" : sNro));

								string sNotificacion = "";
								if (managerTramite.IdDependencia.Trim() == "25" || managerTramite.IdDependencia.Trim() == "90" || managerTramite.IdDependencia.Trim() == "101" || managerTramite.IdDependencia.Trim() == "102")
								{
									// The order cites the notice by the number and year from the
									// mailbox map, with the "-PRR" suffix.
									sNotificacion = "N° " + meMapParametros["nNumeroDoc"] + "-" + meMapParametros["nAnio"] + "-AGENCIA-DIROP-PRR";
								}
								else
								{
									// Example: notice number 7 in the map and a case branch with
									// acronym 'XY' give 'N° 7-', then the year, then
									// '-AGENCIA-DIROP-JZXY-PRR'.
									sNotificacion = "N° " + meMapParametros["nNumeroDoc"] + "-" + meMapParametros["nAnio"] + "-AGENCIA-DIROP-JZ" + depeJZ.Sigla + "-PRR";
								}


								// The same citation text is stored below in the order record.
								rptOAT.SetParameterValue("sNotificacion", sNotificacion);
								rptOAT.SetParameterValue("sExpediente", managerTramite.NumeroTramite);
								// FechaFin must have a value here: .Value throws on a case without
								// an end date.
								rptOAT.SetParameterValue("sFechaDene", RetornaDia(managerTramite.FechaFin.Value) + " de " + RetornaMesText(managerTramite.FechaFin.Value) + " del " + managerTramite.FechaFin.Value.Year);

								// The exit period starts 15 working days after FechaFin, counted
								// by the service for the configured branch.
								var fechaDesde = Globales.ServicioRemoto.FechaHabil(managerTramite.FechaFin.Value, 15, Globales.DependenciaConfigurada.ToString(), 0);
								// The start reads 'Desde', then the day, ' de ', the month text, '
								// del ' and the year.
								rptOAT.SetParameterValue("sFechaDesde", "Desde " + RetornaDia(fechaDesde) + " de " + RetornaMesText(fechaDesde) + " del " + fechaDesde.Year);

								// The end is 15 calendar days after the start and the overstay
								// date is one day after that. Example: a start on day 10 of a
								// month gives an end on day 25 and an overstay on day 26.
								var fechaHasta = fechaDesde.AddDays(15);
								// fechaDesde.AddDays(15) is recomputed for the day and month,
								// while fechaHasta gives the year. Both hold the same date.
								rptOAT.SetParameterValue("sFechaHasta", "Hasta " + RetornaDia(fechaDesde.AddDays(15)) + " de " + RetornaMesText(fechaDesde.AddDays(15)) + " del " + fechaHasta.Year);

								var fechaExceso = fechaDesde.AddDays(16);
								// fechaExceso is the day after fechaHasta.
								rptOAT.SetParameterValue("sFechaExceso", RetornaDia(fechaDesde.AddDays(16)) + " de " + RetornaMesText(fechaDesde.AddDays(16)) + " del " + fechaExceso.Year);

								rptOAT.SetParameterValue("sPudiendoPresentar", "pudiendo presentar el recurso administrativo de reconsideración o apelación");


								// Guardar datos para reporte
								OrdenSalidaDenegatoria oOrdenSalidaDenegatoria = new OrdenSalidaDenegatoria();

								// The stored record repeats the number, dates and citation just
								// printed, so the saved order matches the PDF.
								oOrdenSalidaDenegatoria.sIdDocOficial = odoc.IdDocOficial;
								oOrdenSalidaDenegatoria.sNumeroTramite = odoc.NumeroTramite;
								// IdTipoTramite.Value throws if the registered document carries no
								// case type.
								oOrdenSalidaDenegatoria.nIdTipoTramite = odoc.IdTipoTramite.Value;
								oOrdenSalidaDenegatoria.sNumeroDoc = odoc.NumeroDoc;
								oOrdenSalidaDenegatoria.sAno = odoc.Ano;
								oOrdenSalidaDenegatoria.sIdDependencia = odoc.IdDependencia;
								oOrdenSalidaDenegatoria.dFechaEmision = odoc.FechaEmision;
								oOrdenSalidaDenegatoria.uIdPersona = m_Persona.IdPersona;
								oOrdenSalidaDenegatoria.sNotificacion = sNotificacion;
								oOrdenSalidaDenegatoria.dFechaDene = managerTramite.FechaFin.Value;
								oOrdenSalidaDenegatoria.dFechaDesde = fechaDesde;
								oOrdenSalidaDenegatoria.dFechaHasta = fechaHasta;
								oOrdenSalidaDenegatoria.dFechaExceso = fechaExceso;
								oOrdenSalidaDenegatoria.bExtPlazo = false;
								// The record is saved before the notice is sent, and a failed send
								// later annuls it by IdDocOficial.
								Globales.ServicioRemoto.OrdenSalidaDenegatoriaRegistrar(oOrdenSalidaDenegatoria);

								// The exit order is shown in the preview before it is uploaded, so
								// the user sees it even if the send fails later.
								Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, rptOAT, this);

								// The order PDF is exported after the preview, and its full length
								// is read into bufferNotif.
								System.IO.Stream oStreamNotif = rptOAT.ExportToStream(ExportFormatType.PortableDocFormat);
								byte[] bufferNotif = new byte[oStreamNotif.Length];
								oStreamNotif.Read(bufferNotif, 0, Convert.ToInt32(oStreamNotif.Length));

								//cargando adjunto a sine
								var fileUuid = Globales.ServicioRemoto.UploadFileSine(bufferNotif, TipoTramiteNot.CEDULA);

								// Waits three seconds between the upload and the creation of the
								// notice that refers to the uploaded file.
								System.Threading.Thread.Sleep(3000);

								// The attachment points to the uploaded file through the uuid that
								// the upload returned.
								var adjuntoOut = new ArchivoAdjunto();
								var listAdjuntoOut = new List<ArchivoAdjunto>();
								adjuntoOut.strUuidArchivo = fileUuid;
								// The size is the byte count as text, for example '5120' for a
								// 5120-byte PDF.
								adjuntoOut.numSizeBytes = bufferNotif.Length.ToString();
								adjuntoOut.strNombre = "OrdenSalida";
								adjuntoOut.strExtension = "pdf";

								listAdjuntoOut.Add(adjuntoOut);

								// For states E and B this block is skipped, so their notice goes
								// without attachments.
								notif.archivoAdjunto = listAdjuntoOut;
							}

							request.notificacion = notif;

							request.opcionGuardar = 2;

							CrearNotificacionOut response = Globales.ServicioRemoto.CrearNotificacionSine(request, TipoTramiteNot.CEDULA);

							if (response != null && response.resultado.codigo.Equals("00"))
							{
								MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								// When the send fails, the exit order and its saved data are
								// annulled so no order remains without a notice.
								if (managerTramite.EstadoActual == "D" || managerTramite.EstadoActual == "S")
								{
									if (!string.IsNullOrEmpty(odoc.IdDocOficial))
									{
										// The official document is annulled first and the saved
										// order data second, both keyed by the same IdDocOficial.
										Globales.ServicioRemoto.DocumentoOficialAnular(odoc.NumeroDoc, odoc.IdDocOficial, managerTramite.NumeroTramite);
										Globales.ServicioRemoto.OrdenSalidaDenegatoriaAnular(odoc.IdDocOficial);
									}
								}

								MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						// This runs after success, failure or an unfound user, but an exception
						// before this point skips it.
						this.Cursor = Cursors.Default;
					}
					else if (managerTramite.EstadoActual == "N") //No Presentado
					{
						// The not-presented notice uses its own report, but its date comes from
						// the same registered notice document.
						rptCedulaNotifPRRNOP rptNotificacion = new rptCedulaNotifPRRNOP();
						DocumentoOficial documenttipo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
						// In the not-presented notice, the address of the configured branch is
						// printed and also placed into the paragraph.
						string sDireccion = Globales.ServicioRemoto.DependenciaLeer(Comun.Globales.DependenciaConfigurada).Direccion;
						string dd = "";
						dd = "";
						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Day)
						{
							case 1:
								dd = "01";
								break;
							case 2:
								dd += "02";
								break;
							case 3:
								dd = "03";
								break;
							case 4:
								dd = "04";
								break;
							case 5:
								dd = "05";
								break;
							case 6:
								dd = "06";
								break;
							case 7:
								dd = "07";
								break;
							case 8:
								dd = "08";
								break;
							case 9:
								dd = "09";
								break;
							default:
								dd = Convert.ToDateTime(documenttipo.FechaEnvio).Day.ToString();
								break;
						}

						string mm = "";

						mm = "";
						if (JZLima == 0 || JZLima == 1)
						{
							mm = "Lima, " + dd + " de ";
						}

						if (JZLima == 2)
						{
							Dependencia objDep = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
							if (objDependenciaSesion.IdDependencia.Trim() == "43")
							{
								mm = "Puerto Maldonado, " + dd + " de ";
							}
							else
							{
								int iLargo = objDep.Nombre.Length;
								mm = objDep.Nombre.Substring(0, 1) + objDep.Nombre.Substring(1, iLargo - 1).ToLower() + ", " + dd + " de ";
							}
						}

						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Month)
						{
							case 1:
								mm += "Enero";
								break;
							case 2:
								mm += "Febrero";
								break;
							case 3:
								mm += "Marzo";
								break;
							case 4:
								mm += "Abril";
								break;
							case 5:
								mm += "Mayo";
								break;
							case 6:
								mm += "Junio";
								break;
							case 7:
								mm += "Julio";
								break;
							case 8:
								mm += "Agosto";
								break;
							case 9:
								mm += "Septiembre";
								break;
							case 10:
								mm += "Octubre";
								break;
							case 11:
								mm += "Noviembre";
								break;
							case 12:
								mm += "Diciembre";
								break;
						}





						Extranjero objExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
						List<CarnetExtranjeria> lstCarnet = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(objExtranjero.IdPersona);


						DateTime g_desde = FechaActu;
						DateTime g_hasta = FechaActu;
						if (lstCarnet.Count == 0)
						{
							g_desde = obtenerPermanenciaDesde(objExtranjero, null);
							g_hasta = obtenerPermanenciaHasta(objExtranjero, null);

							if (objExtranjero != null)
							{
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}

						}
						else
						{
							g_desde = obtenerPermanenciaDesde(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));
							g_hasta = obtenerPermanenciaHasta(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));

							if (objExtranjero != null)
							{
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}
						}

						string sFecha = mm + " de " + Convert.ToDateTime(documenttipo.FechaEnvio).Year;

						col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);



						List<CodigoBarraRpt> lstCodigo = new List<CodigoBarraRpt>();

						CodigoBarraRpt item = new CodigoBarraRpt();
						Barcode39 code39 = new Barcode39();
						code39.Code = m_tramiteInm.NumeroTramite;

						Image img = code39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

						ImageConverter converter = new ImageConverter();
						item.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
						lstCodigo.Add(item);

						rptNotificacion.SetDataSource(lstCodigo);

						rptNotificacion.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
						rptNotificacion.SetParameterValue("Nombre", m_Persona.Nombre);
						rptNotificacion.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
						rptNotificacion.SetParameterValue("Nacionalidad", this.lblNacionalidad.Text);
						rptNotificacion.SetParameterValue("nroInforme", (this.ctlNroInforme.Text == "" ? "" : this.ctlNroInforme.Text));
						rptNotificacion.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
						rptNotificacion.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
						rptNotificacion.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
						rptNotificacion.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
						rptNotificacion.SetParameterValue("Interpol", (m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO"));
						rptNotificacion.SetParameterValue("NroInterno", this.ctlNroInterno.Text);

						// The registration date goes through DevuelveFecha here, the same call
						// that fills @SFECHA in the paragraph, so the report and the mailbox text
						// show it alike.
						rptNotificacion.SetParameterValue("FechaTramite", DevuelveFecha(m_tramiteInm.FechaHoraReg));
						rptNotificacion.SetParameterValue("Fecha", sFecha);
						rptNotificacion.SetParameterValue("FechaDocRef", g_desde);
						rptNotificacion.SetParameterValue("fecHasta", g_hasta);


						rptNotificacion.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
						rptNotificacion.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
						rptNotificacion.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
						rptNotificacion.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);

						rptNotificacion.SetParameterValue("CalActual", this.lblCodCalActual.Text);
						rptNotificacion.SetParameterValue("CalNueva", this.lblCodCalNueva.Text);
						rptNotificacion.SetParameterValue("del", ((m_Persona.Sexo == "F") ? "DE LA" : "DEL"));

						rptNotificacion.SetParameterValue("director", jefe_dependencia_Nombre);
						// sDireccion is the configured branch's address, which also fills
						// @DIRECCION below.
						rptNotificacion.SetParameterValue("sDireccion", sDireccion);
						// The due date is the notice send date plus two calendar days. The same
						// value fills @VENCIMIENTO in the paragraph.
						rptNotificacion.SetParameterValue("FechaVencimiento", DevuelveFecha(documenttipo.FechaEnvio.Value.AddDays(2)));
						// FechaDigito is the notice send date itself, and the due date is two days
						// later.
						rptNotificacion.SetParameterValue("FechaDigito", DevuelveFecha(documenttipo.FechaEnvio.Value));

						// Inside this branch the state is 'N', so only the last case matches and
						// 'iniciales' receives 'NO PRESENTADA'.
						string jefe_dependencia_Estado = "";
						if (managerTramite.EstadoActual == "D")
						{
							jefe_dependencia_Estado = "DENEGADO";
						}
						else if (managerTramite.EstadoActual == "E")
						{
							jefe_dependencia_Estado = "DESISTIDO";
						}
						else if (managerTramite.EstadoActual == "B")
						{
							jefe_dependencia_Estado = "ABANDONO";
						}
						else if (managerTramite.EstadoActual == "S")
						{
							jefe_dependencia_Estado = "SUSTRACCION";
						}
						else if (managerTramite.EstadoActual == "N")
						{
							jefe_dependencia_Estado = "NO PRESENTADA";
						}
						rptNotificacion.SetParameterValue("iniciales", jefe_dependencia_Estado);
						rptNotificacion.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T" ? "PERMANENCIA DEL" : "RESIDENCIA DEL     "));

						if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
						{
							string Sumilla = "";

							Dependencia objdepe = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);

							if (!documenttipo.IdTipoTramite.HasValue)
							{
								// For the Lima group both forms give 'AGENCIA-SM-IN-PRR'. Only the
								// non-Lima form changes when the document carries a case type.
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-IN-PRR" : "AGENCIA-JZ" + objdepe.Sigla);
							}

							if (documenttipo.IdTipoTramite.HasValue)
							{
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-IN-PRR" : "AGENCIA-JZ" + objdepe.Sigla + "-" + FechaAut);

							}
							sSumilla = Sumilla;
						}
						rptNotificacion.SetParameterValue("Sumilla", sSumilla);
						rptNotificacion.SetParameterValue("Mensaje", ctlrequisitosAdjunto.Text.Trim());

						EncabezadoAno objAno = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
						rptNotificacion.SetParameterValue("sAnnoDecenio", "\"" + objAno.Decenio + "\"");
						rptNotificacion.SetParameterValue("sAnnoNombre", "\"" + objAno.Nombre + "\"");

						// The paragraph is requested with an empty message, and its placeholders
						// are filled locally next.
						Dictionary<string, object> meMapParametros = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(managerTramite.NumeroTramite.Trim(), managerTramite.EstadoActual, "CDN", "");

						string strParrafo = meMapParametros["sParrafo"].ToString();
						// The service paragraph contains placeholders that are filled here, before
						// the tags are normalized and split. The report and the mailbox text then
						// agree.
						strParrafo = strParrafo.Replace("@VENCIMIENTO", DevuelveFecha(documenttipo.FechaEnvio.Value.AddDays(2))).Replace("@DIRECCION", sDireccion).Replace("@SSUMILLA", ctlNroInforme.Text + " - " + sSumilla).Replace("@FECHACEDULA", DevuelveFecha(documenttipo.FechaEnvio.Value)).Replace("@SFECHA", DevuelveFecha(m_tramiteInm.FechaHoraReg));
						strParrafo = strParrafo.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

						string[] parafos = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);

						//Notif -----------------------------------------------------------
						int intIdNotificacion = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(meMapParametros["nNumeroDoc"]), TipoTramiteNot.CEDULA);
						if (intIdNotificacion != 0)
						{
							DialogResult response = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							byte[] fileBytes = null;

							if (response == DialogResult.Yes)
							{
								fileBytes = Globales.ServicioRemoto.GetNotificacionFirmado(intIdNotificacion, TipoTramiteNot.CEDULA);
								SaveFileDialog save = new SaveFileDialog();
								save.Filter = "Archivos PDF | *.pdf";

								if (save.ShowDialog() == DialogResult.OK)
								{
									// preview pdf -- abro la ventana
									File.WriteAllBytes(save.FileName, fileBytes);
									System.Diagnostics.Process.Start(save.FileName);
								}
							}
							return;
						}
						byte[] buffer = null;

						System.IO.Stream oStream = rptNotificacion.ExportToStream(ExportFormatType.PortableDocFormat);
						buffer = new byte[oStream.Length];
						oStream.Read(buffer, 0, Convert.ToInt32(oStream.Length - 1));

						this.Cursor = Cursors.WaitCursor;

						ExpedienteT01Out afiliado = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.CEDULA);

						if (afiliado != null && afiliado.resultado.codigo.Equals("00"))
						{
							CrearNotificacionIn request = new CrearNotificacionIn();

							Notificacion notif = new Notificacion();
							notif.numeroExpediente = m_tramiteInm.NumeroTramite;
							notif.strAsunto = string.Format("PRÓRROGA DE LA RESIDENCIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
							notif.texto = meMapParametros["sParrafo"].ToString();
							// notif.texto comes from the raw map, so it gets the same placeholder
							// substitution separately.
							notif.texto = notif.texto.Replace("@VENCIMIENTO", DevuelveFecha(documenttipo.FechaEnvio.Value.AddDays(2))).Replace("@DIRECCION", sDireccion).Replace("@SSUMILLA", ctlNroInforme.Text + " - " + sSumilla).Replace("@FECHACEDULA", DevuelveFecha(documenttipo.FechaEnvio.Value)).Replace("@SFECHA", DevuelveFecha(m_tramiteInm.FechaHoraReg));
							notif.idUsuDestino = afiliado.expedienteT01.nIdUsuario;
							notif.nIdUsuario = afiliado.expedienteT01.nIdUsuario;
							notif.idUsuOrigen = afiliado.expedienteT01.nIdUsrActual;
							notif.idUsuCreacion = afiliado.expedienteT01.nIdUsrActual;
							notif.numIdProcesoArea = afiliado.expedienteT01.nIdProcesoSine;
							notif.nroIP = Globales.EstacionActual.NumeroIP;
							notif.idEstadoNotificacion = 1;
							notif.strSistema = "MIG-SIM";
							notif.direccionDestino = "MANUAL";
							notif.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", afiliado.expedienteT01.sNombre, afiliado.expedienteT01.sPaterno, afiliado.expedienteT01.sMaterno);

							// This split works on text whose placeholders are already filled and
							// whose tags are normalized, so pieces 1 and 2 match the text they are
							// removed from.
							string[] parafos2 = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);

							strParrafo = strParrafo.Replace("@VENCIMIENTO", DevuelveFecha(documenttipo.FechaEnvio.Value.AddDays(2))).Replace("@DIRECCION", sDireccion).Replace("@SSUMILLA", ctlNroInforme.Text + " - " + sSumilla).Replace("@FECHACEDULA", sFecha).Replace("@SFECHA", DevuelveFecha(m_tramiteInm.FechaHoraReg));
							// Pieces 1 and 2 are removed from the body here, while the approval
							// branch removes pieces 1 and 3.
							notif.strContenidoReporte = HttpUtility.HtmlDecode(strParrafo.Replace(parafos2[1], "").Replace(parafos2[2], "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());

							// In this branch, piece 1 is the title and piece 2 the date.
							notif.strTituloReporte = HttpUtility.HtmlDecode(parafos2[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
							notif.strFechaReporte = HttpUtility.HtmlDecode(parafos2[2].Replace("<p>", "").Replace("</p>", ""));

							notif.numNotificacion = Convert.ToInt32(meMapParametros["nNumeroDoc"]);
							notif.anio = Convert.ToInt32(meMapParametros["nAnio"]);

							request.notificacion = notif;

							request.opcionGuardar = 2;

							CrearNotificacionOut response = Globales.ServicioRemoto.CrearNotificacionSine(request, TipoTramiteNot.CEDULA);

							if (response != null && response.resultado.codigo.Equals("00"))
							{
								MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

						}
						else
						{
							MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						this.Cursor = Cursors.Default;
					}
					else if (managerTramite.EstadoActual == "P") //Pendiente
					{
						// A pending case has no resolution yet, so no notice is printed or sent.
						MessageBox.Show("No se puede Imprimir la 'Cédula de Notificación' cuando el trámite está en estado 'Pendiente'", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}


				}

				else if (m_tramiteInm.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.PER_TRAB))  // Permiso de Trabajo
				{
					// Permiso de Trabajo - Inicio
					if (!Comun.Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIME_PERTRAB", true, true))
					{
						// This method shows no message of its own on this return, and no case data
						// has been read yet.
						return;
					}

					TramiteInm managerTramite = new TramiteInm();
					// The state is read from the service again, as in the residence extension
					// branch.
					managerTramite = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

					// If there is no permit, objOrganizacion stays empty. Reading objPermiso later
					// in the approved path throws.
					Permiso objPermiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);
					// objOrganizacion starts as an empty instance and is replaced only when a
					// permit was found.
					Organizacion objOrganizacion = new Organizacion();

					if (objPermiso != null)
					{
						// The organization id is converted to int before the lookup.
						objOrganizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(objPermiso.IdOrganizacion));
					}

					// Sufijo2 is the server year, a '-', then 'AGENCIA-SM' when the configured id
					// equals '25 ' as stored (with its trailing space). Otherwise it is
					// DependenciaSufijo of the trimmed id.
					string Sufijo2 = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia == "25 " )? "AGENCIA-SM" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()));
					// DependenciaNombre is the configured branch's name, printed unless the
					// session branch is 43.
					string DependenciaNombre = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
					string jefe_dependencia_Nombre = Comun.Globales.UsuarioActual.Nombre;

					// Only the approved work permit gets a PDF, which is sent as the
					// "PermisoTrabajo" attachment. Denials send the text notice alone.
					if (managerTramite.EstadoActual == "A") //Aprobado
					{
						// The mailbox paragraph is built before the duplicate check because its
						// nNumeroDoc is the number being checked.
						Dictionary<string, object> meMapParametros = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(managerTramite.NumeroTramite.Trim(), managerTramite.EstadoActual, "CDN", "");
						string strParrafo = meMapParametros["sParrafo"].ToString();
						strParrafo = strParrafo.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

						// Work permit notices use the CEDULA type for the check, the download and
						// the send.
						int intIdNotificacion = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(meMapParametros["nNumeroDoc"]), TipoTramiteNot.CEDULA);
						if (intIdNotificacion != 0)
						{
							DialogResult response = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							byte[] fileBytes = null;

							if (response == DialogResult.Yes)
							{
								fileBytes = Globales.ServicioRemoto.GetNotificacionFirmado(intIdNotificacion, TipoTramiteNot.CEDULA);
								SaveFileDialog save = new SaveFileDialog();
								save.Filter = "Archivos PDF | *.pdf";

								if (save.ShowDialog() == DialogResult.OK)
								{
									// preview pdf -- abro la ventana
									File.WriteAllBytes(save.FileName, fileBytes);
									System.Diagnostics.Process.Start(save.FileName);
								}
							}
							return;
						}


						rptPermisoTrabajo rptPermisoTeabajo = new rptPermisoTrabajo();
						// The reference is the permit's output document number, then the year and
						// the branch suffix.
						rptPermisoTeabajo.SetParameterValue("Sufijo", objPermiso.NroDocSalida + "-" + Sufijo2);


						// Without a maternal surname the name is "Paterno,  Nombre". Otherwise it
						// is "Paterno Materno, Nombre".
						if (m_Persona.ApellidoMaterno == null || m_Persona.ApellidoMaterno.Trim() == "") { rptPermisoTeabajo.SetParameterValue("ApellidosNombres", m_Persona.ApellidoPaterno + ",  " + m_Persona.Nombre); }
						else { rptPermisoTeabajo.SetParameterValue("ApellidosNombres", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno + ", " + m_Persona.Nombre); }

						// ToShortDateString formats by the workstation's current culture, so the
						// printed layout follows its regional settings.
						rptPermisoTeabajo.SetParameterValue("FecNacimiento", m_Persona.FechaNacimiento.ToShortDateString());
						// Age here is computed against the server date and printed with ' años'.
						// Example: an age of 34 prints as '34 años'.
						rptPermisoTeabajo.SetParameterValue("Edad", Comun.Funciones.CalcularEdad(m_Persona.FechaNacimiento, Globales.ServicioRemoto.FechaActual()) + " años");

						// CalidadM is the master-table description of the person's current
						// migratory status.
						rptPermisoTeabajo.SetParameterValue("CalidadM", Globales.CalidadMigratoriaMaestro[m_Persona.IdCalidad].Descripcion);
						rptPermisoTeabajo.SetParameterValue("Nacionalidad", Globales.PaisMaestro[m_Persona.IdPaisNacionalidad].Nacionalidad);
						// A null passport prints as an empty string.
						rptPermisoTeabajo.SetParameterValue("NumPasaporte", (m_Persona.UltimoPasaporte != null ? m_Persona.UltimoPasaporte : ""));
						rptPermisoTeabajo.SetParameterValue("DescTramite", managerTramite.DescTipoTramite);

						// NumPermiso is always printed empty.
						rptPermisoTeabajo.SetParameterValue("NumPermiso", "");
						rptPermisoTeabajo.SetParameterValue("Entidad", objOrganizacion.Nombre);
						rptPermisoTeabajo.SetParameterValue("NumExp", m_tramiteInm.NumeroTramite);
						// Start and end dates come from the permit record, so a missing permit
						// throws here or earlier.
						rptPermisoTeabajo.SetParameterValue("FecInicio", objPermiso.FechaInicioPermiso.ToShortDateString());
						rptPermisoTeabajo.SetParameterValue("FecFin", objPermiso.FechaFinPermiso.ToShortDateString());

						// The operator printed is the login name, not the display name.
						rptPermisoTeabajo.SetParameterValue("Operador", Comun.Globales.UsuarioActual.Login);
						// Branch 43 gets a fixed city text instead of the master branch name.
						if (objDependenciaSesion.IdDependencia.Trim() == "43")
						{ rptPermisoTeabajo.SetParameterValue("Dependencia", "PUERTO MALDONADO"); }
						else
						{
							rptPermisoTeabajo.SetParameterValue("Dependencia", DependenciaNombre);
						}

						// The signer title depends on the session branch: branch 25 uses the
						// manager title, and other branches use the zonal chief title with the
						// branch name.
						if (objDependenciaSesion.IdDependencia.Trim() == "25")
						{
							rptPermisoTeabajo.SetParameterValue("JefeMig", "EL GERENTE DE SERVICIOS MIGRATORIOS DE LA AGENCIA EJEMPLO");
						}
						else if (objDependenciaSesion.IdDependencia.Trim() == "43")
						{
							rptPermisoTeabajo.SetParameterValue("JefeMig", "EL JEFE DE LA JEFATURA ZONAL DE PUERTO MALDONADO DE LA AGENCIA EJEMPLO");
						}
						else
						{
							// The session branch name is inserted as stored, without the
							// title-casing used for header cities elsewhere.
							rptPermisoTeabajo.SetParameterValue("JefeMig", "EL JEFE DE LA JEFATURA ZONAL DE " + objDependenciaSesion.Nombre + " DE LA AGENCIA EJEMPLO");
						}


						byte[] buffer = null;
						System.IO.Stream oStream = rptPermisoTeabajo.ExportToStream(ExportFormatType.PortableDocFormat);
						buffer = new byte[oStream.Length];
						// The whole stream length is read here, and this buffer is the PDF
						// uploaded below.
						oStream.Read(buffer, 0, Convert.ToInt32(oStream.Length));

						this.Cursor = Cursors.WaitCursor;

						ExpedienteT01Out afiliado = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.CEDULA);

						if (afiliado != null && afiliado.resultado.codigo.Equals("00"))
						{
							CrearNotificacionIn request = new CrearNotificacionIn();

							Notificacion notif = new Notificacion();
							notif.numeroExpediente = m_tramiteInm.NumeroTramite;
							// Approved and denied work permits use the same subject.
							notif.strAsunto = string.Format("PERMISO DE TRABAJO N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
							notif.texto = meMapParametros["sParrafo"].ToString();
							notif.idUsuDestino = afiliado.expedienteT01.nIdUsuario;
							notif.nIdUsuario = afiliado.expedienteT01.nIdUsuario;
							notif.idUsuOrigen = afiliado.expedienteT01.nIdUsrActual;
							notif.idUsuCreacion = afiliado.expedienteT01.nIdUsrActual;
							notif.numIdProcesoArea = afiliado.expedienteT01.nIdProcesoSine;
							notif.nroIP = Globales.EstacionActual.NumeroIP;
							notif.idEstadoNotificacion = 1;
							notif.strSistema = "MIG-SIM";
							notif.direccionDestino = "MANUAL";
							notif.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", afiliado.expedienteT01.sNombre, afiliado.expedienteT01.sPaterno, afiliado.expedienteT01.sMaterno);

							// Title and date come from pieces 1 and 3, as in the residence
							// extension approval.
							string[] parafos2 = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);
							string fechaSinCambio = parafos2[3];
							parafos2[3] = parafos2[3].Replace("<br/>", "\r\n");
							notif.strContenidoReporte = HttpUtility.HtmlDecode(strParrafo.Replace(parafos2[1], "").Replace(fechaSinCambio, "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());

							notif.strTituloReporte = HttpUtility.HtmlDecode(parafos2[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
							notif.strFechaReporte = HttpUtility.HtmlDecode(parafos2[3].Replace("<p>", "").Replace("</p>", ""));

							notif.numNotificacion = Convert.ToInt32(meMapParametros["nNumeroDoc"]);
							notif.anio = Convert.ToInt32(meMapParametros["nAnio"]);

							// The work permit PDF is uploaded, and after the same three-second
							// pause it is attached by its returned uuid.
							string fileUuid = Globales.ServicioRemoto.UploadFileSine(buffer, TipoTramiteNot.CEDULA);
							System.Threading.Thread.Sleep(3000);
							var adjunto = new ArchivoAdjunto();
							var listAdjuntos = new List<ArchivoAdjunto>();
							adjunto.strUuidArchivo = fileUuid;
							// The size sent is the exported byte count as text.
							adjunto.numSizeBytes = buffer.Length.ToString();
							adjunto.strNombre = "PermisoTrabajo";
							adjunto.strExtension = "pdf";
							listAdjuntos.Add(adjunto);
							notif.archivoAdjunto = listAdjuntos;

							request.notificacion = notif;
							request.opcionGuardar = 2;

							CrearNotificacionOut response = Globales.ServicioRemoto.CrearNotificacionSine(request, TipoTramiteNot.CEDULA);

							if (response != null && response.resultado.codigo.Equals("00"))
							{
								MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						this.Cursor = Cursors.Default;
					}


					else if (managerTramite.EstadoActual == "D" || managerTramite.EstadoActual == "S") //Desestimado
					{
						// Denied work permits build no report and no exit order; only the
						// paragraph text is sent. States E, B and N match none of this branch's
						// conditions, so for them the click ends without a message.
						Dictionary<string, object> meMapParametros = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(managerTramite.NumeroTramite.Trim(), managerTramite.EstadoActual, "CDN", "");
						string strParrafo = meMapParametros["sParrafo"].ToString();
						strParrafo = strParrafo.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");


						int intIdNotificacion = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(meMapParametros["nNumeroDoc"]), TipoTramiteNot.CEDULA);
						if (intIdNotificacion != 0)
						{
							DialogResult response = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							byte[] fileBytes = null;

							if (response == DialogResult.Yes)
							{
								fileBytes = Globales.ServicioRemoto.GetNotificacionFirmado(intIdNotificacion, TipoTramiteNot.CEDULA);
								SaveFileDialog save = new SaveFileDialog();
								save.Filter = "Archivos PDF | *.pdf";

								if (save.ShowDialog() == DialogResult.OK)
								{
									// preview pdf -- abro la ventana
									File.WriteAllBytes(save.FileName, fileBytes);
									System.Diagnostics.Process.Start(save.FileName);
								}
							}
							return;
						}

						this.Cursor = Cursors.WaitCursor;

						ExpedienteT01Out afiliado = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.CEDULA);

						if (afiliado != null && afiliado.resultado.codigo.Equals("00"))
						{
							CrearNotificacionIn request = new CrearNotificacionIn();

							Notificacion notif = new Notificacion();
							notif.numeroExpediente = m_tramiteInm.NumeroTramite;
							notif.strAsunto = string.Format("PERMISO DE TRABAJO N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
							notif.texto = meMapParametros["sParrafo"].ToString();
							notif.idUsuDestino = afiliado.expedienteT01.nIdUsuario;
							notif.nIdUsuario = afiliado.expedienteT01.nIdUsuario;
							notif.idUsuOrigen = afiliado.expedienteT01.nIdUsrActual;
							notif.idUsuCreacion = afiliado.expedienteT01.nIdUsrActual;
							notif.numIdProcesoArea = afiliado.expedienteT01.nIdProcesoSine;
							notif.nroIP = Globales.EstacionActual.NumeroIP;
							notif.idEstadoNotificacion = 1;
							notif.strSistema = "MIG-SIM";
							notif.direccionDestino = "MANUAL";
							notif.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", afiliado.expedienteT01.sNombre, afiliado.expedienteT01.sPaterno, afiliado.expedienteT01.sMaterno);

							// Same title, date and content extraction as the approved work permit.
							string[] parafos2 = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);
							string fechaSinCambio = parafos2[3];
							parafos2[3] = parafos2[3].Replace("<br/>", "\r\n");
							notif.strContenidoReporte = HttpUtility.HtmlDecode(strParrafo.Replace(parafos2[1], "").Replace(fechaSinCambio, "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());

							notif.strTituloReporte = HttpUtility.HtmlDecode(parafos2[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
							notif.strFechaReporte = HttpUtility.HtmlDecode(parafos2[3].Replace("<p>", "").Replace("</p>", ""));

							notif.numNotificacion = Convert.ToInt32(meMapParametros["nNumeroDoc"]);
							notif.anio = Convert.ToInt32(meMapParametros["nAnio"]);

							request.notificacion = notif;
							request.opcionGuardar = 2;

							CrearNotificacionOut response = Globales.ServicioRemoto.CrearNotificacionSine(request, TipoTramiteNot.CEDULA);

							if (response != null && response.resultado.codigo.Equals("00"))
							{
								MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						this.Cursor = Cursors.Default;
					}



					else if (managerTramite.EstadoActual == "P") //Pendiente
					{
						// Variables Pendiente
						MessageBox.Show("No se puede Imprimir la 'Cédula de Notificación' cuando el trámite está en estado 'Pendiente'", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				} // Permiso de Trabajo - Fin

				else if (!m_CCM.RegularResidencia)
				{
					// This branch runs for any case type other than visa, residence extension and
					// work permit whose status-change record has RegularResidencia false.
					TramiteInm managerTramite = new TramiteInm();
					managerTramite = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

					// Approval notices in this branch use rptCedulaNotifSI and the status-change
					// notice type.
					if (managerTramite.EstadoActual == "A") //Aprobado
					{
						// Variables Aprobado
						rptCedulaNotifSI rptNotificacion = new rptCedulaNotifSI();
						DocumentoOficial documenttipo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());

						string dd = "";
						dd = "";
						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Day)
						{
							case 1:
								dd = "01";
								break;
							case 2:
								dd += "02";
								break;
							case 3:
								dd = "03";
								break;
							case 4:
								dd = "04";
								break;
							case 5:
								dd = "05";
								break;
							case 6:
								dd = "06";
								break;
							case 7:
								dd = "07";
								break;
							case 8:
								dd = "08";
								break;
							case 9:
								dd = "09";
								break;
							default:
								dd = Convert.ToDateTime(documenttipo.FechaEnvio).Day.ToString();
								break;
						}

						string mm = "";

						mm = "";
						if (JZLima == 0 || JZLima == 1)
						{
							mm = "Lima, " + dd + " de ";
						}

						if (JZLima == 2)
						{
							Dependencia objDep = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
							if (objDependenciaSesion.IdDependencia.Trim() == "43")
							{
								mm = "Puerto Maldonado, " + dd + " de ";
							}
							else
							{
								int iLargo = objDep.Nombre.Length;
								mm = objDep.Nombre.Substring(0, 1) + objDep.Nombre.Substring(1, iLargo - 1).ToLower() + ", " + dd + " de ";
							}
						}

						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Month)
						{
							case 1:
								mm += "Enero";
								break;
							case 2:
								mm += "Febrero";
								break;
							case 3:
								mm += "Marzo";
								break;
							case 4:
								mm += "Abril";
								break;
							case 5:
								mm += "Mayo";
								break;
							case 6:
								mm += "Junio";
								break;
							case 7:
								mm += "Julio";
								break;
							case 8:
								mm += "Agosto";
								break;
							case 9:
								mm += "Septiembre";
								break;
							case 10:
								mm += "Octubre";
								break;
							case 11:
								mm += "Noviembre";
								break;
							case 12:
								mm += "Diciembre";
								break;
						}



						Extranjero objExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
						List<CarnetExtranjeria> lstCarnet = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(objExtranjero.IdPersona);


						DateTime g_desde = FechaActu;
						DateTime g_hasta = FechaActu;
						if (lstCarnet.Count == 0)
						{
							string sTipoResidencia = Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo;
							g_desde = obtenerPermanenciaDesde(objExtranjero, null);
							g_hasta = obtenerPermanenciaHasta(objExtranjero, null);

							if (objExtranjero != null)
							{
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}

						}
						else
						{
							g_desde = obtenerPermanenciaDesde(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));
							g_hasta = obtenerPermanenciaHasta(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));

							if (objExtranjero != null)
							{
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}
						}

						string sFecha = mm + " de " + Convert.ToDateTime(documenttipo.FechaEnvio).Year;

						col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);


						bool blAdjunto = (ctlrequisitosAdjunto.Text == "");

						List<CodigoBarraRpt> lstCodigo = new List<CodigoBarraRpt>();

						CodigoBarraRpt item = new CodigoBarraRpt();
						Barcode39 code39 = new Barcode39();
						code39.Code = m_tramiteInm.NumeroTramite;

						Image img = code39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

						ImageConverter converter = new ImageConverter();
						item.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
						lstCodigo.Add(item);

						rptNotificacion.SetDataSource(lstCodigo);

						rptNotificacion.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
						rptNotificacion.SetParameterValue("Nombre", m_Persona.Nombre);
						rptNotificacion.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
						rptNotificacion.SetParameterValue("Nacionalidad", this.lblNacionalidad.Text);
						rptNotificacion.SetParameterValue("nroInforme", (this.ctlNroInforme.Text == "" ? "" : this.ctlNroInforme.Text));
						rptNotificacion.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
						rptNotificacion.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
						rptNotificacion.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
						rptNotificacion.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
						rptNotificacion.SetParameterValue("Interpol", (m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO"));
						rptNotificacion.SetParameterValue("NroInterno", this.ctlNroInterno.Text);
						rptNotificacion.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
						rptNotificacion.SetParameterValue("Fecha", sFecha);

						rptNotificacion.SetParameterValue("FechaDocRef", g_desde);
						rptNotificacion.SetParameterValue("fecHasta", g_hasta);


						rptNotificacion.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
						rptNotificacion.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
						rptNotificacion.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
						rptNotificacion.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);

						rptNotificacion.SetParameterValue("CalActual", this.lblCodCalActual.Text);
						rptNotificacion.SetParameterValue("CalNueva", this.lblCodCalNueva.Text);
						rptNotificacion.SetParameterValue("del", ((m_Persona.Sexo == "F") ? "DE LA" : "DEL"));

						// This notice signs with the DirecGen text, not with the logged-in user's
						// name used for residence extensions.
						rptNotificacion.SetParameterValue("director", this.DirecGen.Text.Trim().ToUpper());
						// The same fixed approval message as the extension branch fills both the
						// report and the paragraph request.
						string Mensaje = " en virtud de lo cual usted podrá realizar su inscripción en Línea a fin de obtener el Carné de Extranjería respectivo a través del siguiente enlace: https://registro.example:8081/Irce/IRCE_Inicio";
						rptNotificacion.SetParameterValue("Mensaje", Mensaje);

						rptNotificacion.SetParameterValue("iniciales", "AUTORIZADO");
						rptNotificacion.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T" ? "PERMANENCIA DEL" : "RESIDENCIA DEL     "));

						if (col_Informe[0].IdDocumento == Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
						{
							string Sumilla = "";

							Dependencia objdepe = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);

							if (!documenttipo.IdTipoTramite.HasValue)
							{
								// The Lima group gives 'AGENCIA-SM-IN' whether or not the document
								// carries a case type. Only the non-Lima form adds FechaAut.
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-IN" : "AGENCIA-JZ" + objdepe.Sigla);
							}

							if (documenttipo.IdTipoTramite.HasValue)
							{
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-IN" : "AGENCIA-JZ" + objdepe.Sigla + "-" + FechaAut);
							}
							sSumilla = Sumilla;
						}
						rptNotificacion.SetParameterValue("Sumilla", sSumilla);

						EncabezadoAno objAno = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
						rptNotificacion.SetParameterValue("sAnnoDecenio", "\"" + objAno.Decenio + "\"");
						rptNotificacion.SetParameterValue("sAnnoNombre", "\"" + objAno.Nombre + "\"");



						Dictionary<string, object> meMapParametros = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(managerTramite.NumeroTramite.Trim(), managerTramite.EstadoActual, "CDN", Mensaje);

						string strParrafo = meMapParametros["sParrafo"].ToString();
						strParrafo = strParrafo.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

						// Unlike the extension branches, this split feeds the report itself before
						// anything is sent.
						string[] parafos = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);

						// Pieces 4 and 5 of the paragraph fill the two justified text blocks of
						// the report. The approval template must split into at least six pieces.
						rptNotificacion.SetParameterValue("texto_just_01", HttpUtility.HtmlDecode(parafos[4].Replace("<p>", "").Replace("</p>", "")));
						rptNotificacion.SetParameterValue("texto_just_02", HttpUtility.HtmlDecode(parafos[5].Replace("<p>", "").Replace("</p>", "")));

						//Notif -----------------------------------------------------------
						int intIdNotificacion = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(meMapParametros["nNumeroDoc"]), TipoTramiteNot.CambioCalidadMigratoria);
						// The duplicate check, the download, the user lookup and the send all use
						// the status-change type here, not CEDULA.
						if (intIdNotificacion != 0)
						{
							DialogResult response = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							byte[] fileBytes = null;

							if (response == DialogResult.Yes)
							{
								fileBytes = Globales.ServicioRemoto.GetNotificacionFirmado(intIdNotificacion, TipoTramiteNot.CambioCalidadMigratoria);
								SaveFileDialog save = new SaveFileDialog();
								save.Filter = "Archivos PDF | *.pdf";

								if (save.ShowDialog() == DialogResult.OK)
								{
									// preview pdf -- abro la ventana
									File.WriteAllBytes(save.FileName, fileBytes);
									System.Diagnostics.Process.Start(save.FileName);
								}
							}
							return;
						}



						byte[] buffer = null;

						System.IO.Stream oStream = rptNotificacion.ExportToStream(ExportFormatType.PortableDocFormat);
						buffer = new byte[oStream.Length];
						oStream.Read(buffer, 0, Convert.ToInt32(oStream.Length - 1));

						this.Cursor = Cursors.WaitCursor;

						ExpedienteT01Out afiliado = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.CambioCalidadMigratoria); // Tipo de Tramite

						if (afiliado != null && afiliado.resultado.codigo.Equals("00"))
						{
							CrearNotificacionIn request = new CrearNotificacionIn();

							Notificacion notif = new Notificacion();
							notif.numeroExpediente = m_tramiteInm.NumeroTramite;
							notif.strAsunto = string.Format("CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
							notif.texto = meMapParametros["sParrafo"].ToString();
							notif.idUsuDestino = afiliado.expedienteT01.nIdUsuario;
							notif.nIdUsuario = afiliado.expedienteT01.nIdUsuario;
							notif.idUsuOrigen = afiliado.expedienteT01.nIdUsrActual;
							notif.idUsuCreacion = afiliado.expedienteT01.nIdUsrActual;
							notif.numIdProcesoArea = afiliado.expedienteT01.nIdProcesoSine;
							notif.nroIP = Globales.EstacionActual.NumeroIP;
							notif.idEstadoNotificacion = 1;
							notif.strSistema = "MIG-SIM";
							notif.direccionDestino = "MANUAL";
							notif.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", afiliado.expedienteT01.sNombre, afiliado.expedienteT01.sPaterno, afiliado.expedienteT01.sMaterno);
							string[] parafos2 = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);
							// Here each "</p>" becomes a blank line, so paragraphs stay separated
							// in the content text.
							notif.strContenidoReporte = HttpUtility.HtmlDecode(strParrafo.Replace(parafos2[1], "").Replace(parafos2[3], "").Replace("</p>", "\n\n").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "").Replace("<br/>", ""));
							// Title and date come from pieces 1 and 3, as in the residence
							// extension approval.
							notif.strTituloReporte = HttpUtility.HtmlDecode(parafos2[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
							notif.strFechaReporte = HttpUtility.HtmlDecode(parafos2[3].Replace("<p>", "").Replace("</p>", ""));

							notif.numNotificacion = Convert.ToInt32(meMapParametros["nNumeroDoc"]);
							notif.anio = Convert.ToInt32(meMapParametros["nAnio"]);

							request.notificacion = notif;

							request.opcionGuardar = 2;

							CrearNotificacionOut response = Globales.ServicioRemoto.CrearNotificacionSine(request, TipoTramiteNot.CambioCalidadMigratoria); // Tipo de Tramite

							if (response != null && response.resultado.codigo.Equals("00"))
							{
								MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						this.Cursor = Cursors.Default;
					}
					else if (managerTramite.EstadoActual == "D" || managerTramite.EstadoActual == "S" || managerTramite.EstadoActual == "E" || managerTramite.EstadoActual == "B" || managerTramite.EstadoActual == "N") //Desestimado
					{
						// Variables Denegado
						rptCedulaNotifNO rptNotificacionDenegado = new rptCedulaNotifNO();
						// Status-change denials use rptCedulaNotifNO. State N shares this branch,
						// unlike in the extension branch where N has its own.
						DocumentoOficial documenttipo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());

						string dd = "";
						dd = "";
						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Day)
						{
							case 1:
								dd = "01";
								break;
							case 2:
								dd += "02";
								break;
							case 3:
								dd = "03";
								break;
							case 4:
								dd = "04";
								break;
							case 5:
								dd = "05";
								break;
							case 6:
								dd = "06";
								break;
							case 7:
								dd = "07";
								break;
							case 8:
								dd = "08";
								break;
							case 9:
								dd = "09";
								break;
							default:
								dd = Convert.ToDateTime(documenttipo.FechaEnvio).Day.ToString();
								break;
						}

						string mm = "";

						mm = "";
						if (JZLima == 0 || JZLima == 1)
						{
							mm = "Lima, " + dd + " de ";
						}

						if (JZLima == 2)
						{
							Dependencia objDep = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
							if (objDependenciaSesion.IdDependencia.Trim() == "43")
							{
								mm = "Puerto Maldonado, " + dd + " de ";
							}
							else
							{
								int iLargo = objDep.Nombre.Length;
								mm = objDep.Nombre.Substring(0, 1) + objDep.Nombre.Substring(1, iLargo - 1).ToLower() + ", " + dd + " de ";
							}
						}

						switch (Convert.ToDateTime(documenttipo.FechaEnvio).Month)
						{
							case 1:
								mm += "Enero";
								break;
							case 2:
								mm += "Febrero";
								break;
							case 3:
								mm += "Marzo";
								break;
							case 4:
								mm += "Abril";
								break;
							case 5:
								mm += "Mayo";
								break;
							case 6:
								mm += "Junio";
								break;
							case 7:
								mm += "Julio";
								break;
							case 8:
								mm += "Agosto";
								break;
							case 9:
								mm += "Septiembre";
								break;
							case 10:
								mm += "Octubre";
								break;
							case 11:
								mm += "Noviembre";
								break;
							case 12:
								mm += "Diciembre";
								break;
						}




						Extranjero objExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
						List<CarnetExtranjeria> lstCarnet = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(objExtranjero.IdPersona);


						DateTime g_desde = FechaActu;
						DateTime g_hasta = FechaActu;
						if (lstCarnet.Count == 0)
						{
							string sTipoResidencia = Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo;
							g_desde = obtenerPermanenciaDesde(objExtranjero, null);
							g_hasta = obtenerPermanenciaHasta(objExtranjero, null);

							if (objExtranjero != null)
							{
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}

						}
						else
						{
							g_desde = obtenerPermanenciaDesde(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));
							g_hasta = obtenerPermanenciaHasta(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));

							if (objExtranjero != null)
							{
								Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
							}
						}



						string sFecha = mm + " de " + Convert.ToDateTime(documenttipo.FechaEnvio).Year;

						col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);


						List<CodigoBarraRpt> lstCodigo = new List<CodigoBarraRpt>();

						CodigoBarraRpt item = new CodigoBarraRpt();
						Barcode39 code39 = new Barcode39();
						code39.Code = m_tramiteInm.NumeroTramite;

						Image img = code39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

						ImageConverter converter = new ImageConverter();
						item.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
						lstCodigo.Add(item);

						rptNotificacionDenegado.SetDataSource(lstCodigo);

						rptNotificacionDenegado.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
						rptNotificacionDenegado.SetParameterValue("Nombre", m_Persona.Nombre);
						rptNotificacionDenegado.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
						rptNotificacionDenegado.SetParameterValue("Nacionalidad", this.lblNacionalidad.Text);
						rptNotificacionDenegado.SetParameterValue("nroInforme", (this.ctlNroInforme.Text == "" ? "" : this.ctlNroInforme.Text));
						rptNotificacionDenegado.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
						rptNotificacionDenegado.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
						rptNotificacionDenegado.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
						rptNotificacionDenegado.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
						rptNotificacionDenegado.SetParameterValue("Interpol", (m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO"));
						rptNotificacionDenegado.SetParameterValue("NroInterno", this.ctlNroInterno.Text);
						rptNotificacionDenegado.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
						rptNotificacionDenegado.SetParameterValue("Fecha", sFecha);

						rptNotificacionDenegado.SetParameterValue("FechaDocRef", g_desde);
						rptNotificacionDenegado.SetParameterValue("fecHasta", g_hasta);


						rptNotificacionDenegado.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
						rptNotificacionDenegado.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
						rptNotificacionDenegado.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
						rptNotificacionDenegado.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);

						rptNotificacionDenegado.SetParameterValue("CalActual", this.lblCodCalActual.Text);
						rptNotificacionDenegado.SetParameterValue("CalNueva", this.lblCodCalNueva.Text);
						rptNotificacionDenegado.SetParameterValue("del", ((m_Persona.Sexo == "F") ? "DE LA" : "DEL"));

						rptNotificacionDenegado.SetParameterValue("director", this.DirecGen.Text.Trim().ToUpper());

						string jefe_dependencia_Estado = "";
						if (managerTramite.EstadoActual == "D")
						{
							jefe_dependencia_Estado = "DENEGADO";
						}
						else if (managerTramite.EstadoActual == "E")
						{
							jefe_dependencia_Estado = "DESISTIDO";
						}
						else if (managerTramite.EstadoActual == "B")
						{
							jefe_dependencia_Estado = "ABANDONO";
						}
						else if (managerTramite.EstadoActual == "S")
						{
							jefe_dependencia_Estado = "SUSTRACCION";
						}
						else if (managerTramite.EstadoActual == "N")
						{
							jefe_dependencia_Estado = "NO PRESENTADA";
						}
						// Example: state 'E' prints 'DESISTIDO' and state 'N' prints 'NO
						// PRESENTADA'.
						rptNotificacionDenegado.SetParameterValue("iniciales", jefe_dependencia_Estado);
						rptNotificacionDenegado.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T" ? "PERMANENCIA DEL" : "RESIDENCIA DEL     "));

						if (col_Informe[0].IdDocumento == Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim())
						{
							string Sumilla = "";

							Dependencia objdepe = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);

							if (!documenttipo.IdTipoTramite.HasValue)
							{
								// Same sumilla forms as the status-change approval.
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-IN" : "AGENCIA-JZ" + objdepe.Sigla);
							}

							if (documenttipo.IdTipoTramite.HasValue)
							{
								Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ? "AGENCIA-SM-IN" : "AGENCIA-JZ" + objdepe.Sigla + "-" + FechaAut);

							}
							sSumilla = Sumilla;
						}



						rptNotificacionDenegado.SetParameterValue("Sumilla", sSumilla);

						EncabezadoAno objAno = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
						rptNotificacionDenegado.SetParameterValue("sAnnoDecenio", "\"" + objAno.Decenio + "\"");
						rptNotificacionDenegado.SetParameterValue("sAnnoNombre", "\"" + objAno.Nombre + "\"");



						// The paragraph is requested with an empty message for every denial state.
						Dictionary<string, object> meMapParametros = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(managerTramite.NumeroTramite.Trim(), managerTramite.EstadoActual, "CDN", "");

						string strParrafo = meMapParametros["sParrafo"].ToString();
						strParrafo = strParrafo.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

						string[] parafos = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);

						// The denial template is read from piece 6 onward, so it must split into
						// at least seven pieces.
						rptNotificacionDenegado.SetParameterValue("texto_just_01", HttpUtility.HtmlDecode(parafos[6].Replace("<p>", "").Replace("</p>", "")));
						// A withdrawal (E) leaves the second block empty and does not read piece
						// 7. The other states need at least eight pieces.
						rptNotificacionDenegado.SetParameterValue("texto_just_02", HttpUtility.HtmlDecode((managerTramite.EstadoActual == "E") ? "" : parafos[7].Replace("<p>", "").Replace("</p>", "")));



						//Notif -----------------------------------------------------------
						int intIdNotificacion = Globales.ServicioRemoto.GetIdNotificacion(m_tramiteInm.NumeroTramite, Convert.ToInt32(meMapParametros["nNumeroDoc"]), TipoTramiteNot.CambioCalidadMigratoria);
						if (intIdNotificacion != 0)
						{
							DialogResult response = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

							if (response == DialogResult.Yes)
							{
								byte[] fileBytes = Globales.ServicioRemoto.GetNotificacionFirmado(intIdNotificacion, TipoTramiteNot.CambioCalidadMigratoria);
								SaveFileDialog save = new SaveFileDialog();
								save.Filter = "Archivos PDF | *.pdf";

								if (save.ShowDialog() == DialogResult.OK)
								{
									// preview pdf -- abro la ventana
									File.WriteAllBytes(save.FileName, fileBytes);
									System.Diagnostics.Process.Start(save.FileName);
								}
							}
							return;
						}


						byte[] buffer = null;

						System.IO.Stream oStream = rptNotificacionDenegado.ExportToStream(ExportFormatType.PortableDocFormat);
						buffer = new byte[oStream.Length];
						oStream.Read(buffer, 0, Convert.ToInt32(oStream.Length - 1));

						this.Cursor = Cursors.WaitCursor;

						ExpedienteT01Out afiliado = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramiteInm.NumeroTramite, TipoTramiteNot.CambioCalidadMigratoria);

						if (afiliado != null && afiliado.resultado.codigo.Equals("00"))
						{
							CrearNotificacionIn request = new CrearNotificacionIn();

							Notificacion notif = new Notificacion();
							notif.numeroExpediente = m_tramiteInm.NumeroTramite;
							notif.strAsunto = string.Format("CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}", m_tramiteInm.NumeroTramite);
							notif.texto = meMapParametros["sParrafo"].ToString();
							notif.idUsuDestino = afiliado.expedienteT01.nIdUsuario;
							notif.nIdUsuario = afiliado.expedienteT01.nIdUsuario;
							notif.idUsuOrigen = afiliado.expedienteT01.nIdUsrActual;
							notif.idUsuCreacion = afiliado.expedienteT01.nIdUsrActual;
							notif.numIdProcesoArea = afiliado.expedienteT01.nIdProcesoSine;
							notif.nroIP = Globales.EstacionActual.NumeroIP;
							notif.idEstadoNotificacion = 1;
							notif.strSistema = "MIG-SIM";
							notif.direccionDestino = "MANUAL";
							notif.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", afiliado.expedienteT01.sNombre, afiliado.expedienteT01.sPaterno, afiliado.expedienteT01.sMaterno);

							string[] parafos2 = strParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);
							// Example: '<p>T</p><p>B</p><p>D</p><p>C</p>' loses T and D, each
							// '</p>' becomes two line breaks and each '<p>' disappears. The result
							// is 'B', a blank line, 'C' and a trailing blank line, because this
							// text is not trimmed.
							notif.strContenidoReporte = HttpUtility.HtmlDecode(strParrafo.Replace(parafos2[1], "").Replace(parafos2[3], "").Replace("</p>", "\n\n").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "").Replace("<br/>", ""));
							notif.strTituloReporte = HttpUtility.HtmlDecode(parafos2[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
							notif.strFechaReporte = HttpUtility.HtmlDecode(parafos2[3].Replace("<p>", "").Replace("</p>", ""));

							notif.numNotificacion = Convert.ToInt32(meMapParametros["nNumeroDoc"]);
							notif.anio = Convert.ToInt32(meMapParametros["nAnio"]);

							// The annulment below runs only for D and S, the only states that
							// replace this empty odoc.
							DocumentoOficial odoc = new DocumentoOficial(); // creamos el doc

							// As in the extension branch, only D and S register and attach an exit
							// order, which is annulled if the send fails.
							if (managerTramite.EstadoActual == "D" || managerTramite.EstadoActual == "S")
							{
								Dependencia depeJZ = Globales.ServicioRemoto.DependenciaLeer(managerTramite.IdDependencia.Trim());
								rptOrdenSalidaDenegatoriaTramite rptOAT = new rptOrdenSalidaDenegatoriaTramite();

								odoc = crearOrdenSalidaDenegatoria(m_Persona, managerTramite);

								odoc = Globales.ServicioRemoto.DocumentoOficialRegistrar5(odoc, Globales.ParametroMaestro["ID_OSD"]);



								string sNo = "";
								if (managerTramite.IdDependencia.Trim() == "25" || managerTramite.IdDependencia.Trim() == "90" || managerTramite.IdDependencia.Trim() == "101" || managerTramite.IdDependencia.Trim() == "102")
								{
									sNo = odoc.NumeroDoc + "-" + odoc.Ano + "-AGENCIA-DIROP";
								}
								else
								{
									sNo = odoc.NumeroDoc + "-" + odoc.Ano + "-AGENCIA-DIROP-JZ" + depeJZ.Sigla;
								}

								rptOAT.SetParameterValue("nroOrdenSalida", sNo);

								// The order names the case type as a status change here.
								rptOAT.SetParameterValue("tipoTramite", "CAMBIO DE CALIDAD MIGRATORIA");


								rptOAT.SetParameterValue("nombresApellidos", m_Persona.Nombre + " " + m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
								rptOAT.SetParameterValue("sNacionalidad", lblNacionalidad.Text);
								string sDocIdentidad = "";
								string sNro = "";

								List<MovMigra> lstMigraTemp = new List<MovMigra>();
								MovMigra objMovMigTemp;

								lstMigraTemp = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_Persona.IdPersona, 1);
								if (lstMigraTemp != null && lstMigraTemp.Count > 0)
								{
									string IdMovMigratorio = lstMigraTemp[0].IdMovMigratorio;
									objMovMigTemp = Globales.ServicioRemoto.MovMigraLeer(IdMovMigratorio);
								}
								else
								{
									objMovMigTemp = null;
								}

								DocPersona docPersona = Globales.ServicioRemoto.LeerUltimoDocumentoPersona(m_Persona.IdPersona);
								if (docPersona != null)
								{
									sDocIdentidad = docPersona.IdDocumento;
									sNro = docPersona.Numero;
								}
								else if (objMovMigTemp != null)
								{
									sDocIdentidad = objMovMigTemp.IdDocumento;
									sNro = objMovMigTemp.NumeroDoc;
								}
								else if (m_Persona.UltimoPasaporte != null && m_Persona.UltimoPasaporte != "")
								{
									sDocIdentidad = "PAS";
									sNro = m_Persona.UltimoPasaporte;
								}
								else
								{
									sDocIdentidad = "-----";
									sNro = "-----";
								}

								rptOAT.SetParameterValue("sDocumento", (sDocIdentidad.Trim() == "" ? "" : sDocIdentidad) + " N° " + (sNro.Trim() == "" ? "" : sNro));

								string sNotificacion = "";
								if (managerTramite.IdDependencia.Trim() == "25" || managerTramite.IdDependencia.Trim() == "90" || managerTramite.IdDependencia.Trim() == "101" || managerTramite.IdDependencia.Trim() == "102")
								{
									// The order cites the notice with the "-CCM" suffix for status
									// changes.
									sNotificacion = "N° " + meMapParametros["nNumeroDoc"] + "-" + meMapParametros["nAnio"] + "-AGENCIA-DIROP-CCM";
								}
								else
								{
									// Example: notice number 7 and acronym 'XY' give 'N° 7-', then
									// the year, then '-AGENCIA-DIROP-JZXY-CCM'.
									sNotificacion = "N° " + meMapParametros["nNumeroDoc"] + "-" + meMapParametros["nAnio"] + "-AGENCIA-DIROP-JZ" + depeJZ.Sigla + "-CCM";
								}


								rptOAT.SetParameterValue("sNotificacion", sNotificacion);
								rptOAT.SetParameterValue("sExpediente", managerTramite.NumeroTramite);
								rptOAT.SetParameterValue("sFechaDene", RetornaDia(managerTramite.FechaFin.Value) + " de " + RetornaMesText(managerTramite.FechaFin.Value) + " del " + managerTramite.FechaFin.Value.Year);

								// Same 15 working days after FechaFin as in the extension branch.
								var fechaDesde = Globales.ServicioRemoto.FechaHabil(managerTramite.FechaFin.Value, 15, Globales.DependenciaConfigurada.ToString(), 0);
								rptOAT.SetParameterValue("sFechaDesde", "Desde " + RetornaDia(fechaDesde) + " de " + RetornaMesText(fechaDesde) + " del " + fechaDesde.Year);

								var fechaHasta = fechaDesde.AddDays(15);
								rptOAT.SetParameterValue("sFechaHasta", "Hasta " + RetornaDia(fechaDesde.AddDays(15)) + " de " + RetornaMesText(fechaDesde.AddDays(15)) + " del " + fechaHasta.Year);

								var fechaExceso = fechaDesde.AddDays(16);
								rptOAT.SetParameterValue("sFechaExceso", RetornaDia(fechaDesde.AddDays(16)) + " de " + RetornaMesText(fechaDesde.AddDays(16)) + " del " + fechaExceso.Year);

								rptOAT.SetParameterValue("sPudiendoPresentar", "pudiendo presentar el recurso administrativo de reconsideración o apelación");


								// Guardar datos para reporte
								OrdenSalidaDenegatoria oOrdenSalidaDenegatoria = new OrdenSalidaDenegatoria();

								oOrdenSalidaDenegatoria.sIdDocOficial = odoc.IdDocOficial;
								oOrdenSalidaDenegatoria.sNumeroTramite = odoc.NumeroTramite;
								oOrdenSalidaDenegatoria.nIdTipoTramite = odoc.IdTipoTramite.Value;
								oOrdenSalidaDenegatoria.sNumeroDoc = odoc.NumeroDoc;
								oOrdenSalidaDenegatoria.sAno = odoc.Ano;
								oOrdenSalidaDenegatoria.sIdDependencia = odoc.IdDependencia;
								oOrdenSalidaDenegatoria.dFechaEmision = odoc.FechaEmision;
								oOrdenSalidaDenegatoria.uIdPersona = m_Persona.IdPersona;
								oOrdenSalidaDenegatoria.sNotificacion = sNotificacion;
								oOrdenSalidaDenegatoria.dFechaDene = managerTramite.FechaFin.Value;
								oOrdenSalidaDenegatoria.dFechaDesde = fechaDesde;
								oOrdenSalidaDenegatoria.dFechaHasta = fechaHasta;
								oOrdenSalidaDenegatoria.dFechaExceso = fechaExceso;
								oOrdenSalidaDenegatoria.bExtPlazo = false;
								Globales.ServicioRemoto.OrdenSalidaDenegatoriaRegistrar(oOrdenSalidaDenegatoria);

								// Unlike the extension branch, this order is not previewed; it is
								// exported straight to PDF.
								System.IO.Stream oStreamNotif = rptOAT.ExportToStream(ExportFormatType.PortableDocFormat);
								byte[] bufferNotif = new byte[oStreamNotif.Length];
								oStreamNotif.Read(bufferNotif, 0, Convert.ToInt32(oStreamNotif.Length));

								//cargando adjunto a sine
								var fileUuid = Globales.ServicioRemoto.UploadFileSine(bufferNotif, TipoTramiteNot.CambioCalidadMigratoria);

								// Same three-second pause between the upload and the notice
								// creation as in the other attachment paths.
								System.Threading.Thread.Sleep(3000);

								var adjuntoOut = new ArchivoAdjunto();
								var listAdjuntoOut = new List<ArchivoAdjunto>();
								adjuntoOut.strUuidArchivo = fileUuid;
								adjuntoOut.numSizeBytes = bufferNotif.Length.ToString();
								adjuntoOut.strNombre = "OrdenSalida";
								adjuntoOut.strExtension = "pdf";

								listAdjuntoOut.Add(adjuntoOut);

								notif.archivoAdjunto = listAdjuntoOut;
							}

							request.notificacion = notif;

							request.opcionGuardar = 2;

							CrearNotificacionOut response = Globales.ServicioRemoto.CrearNotificacionSine(request, TipoTramiteNot.CambioCalidadMigratoria);

							if (response != null && response.resultado.codigo.Equals("00"))
							{
								MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								if (managerTramite.EstadoActual == "D" || managerTramite.EstadoActual == "S")
								{
									if (!string.IsNullOrEmpty(odoc.IdDocOficial))
									{
										Globales.ServicioRemoto.DocumentoOficialAnular(odoc.NumeroDoc, odoc.IdDocOficial, managerTramite.NumeroTramite);
										Globales.ServicioRemoto.OrdenSalidaDenegatoriaAnular(odoc.IdDocOficial);
									}
								}

								MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}


						}
						else
						{
							MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						this.Cursor = Cursors.Default;
					}

					else if (managerTramite.EstadoActual == "P") //Pendiente
					{
						MessageBox.Show("No se puede Imprimir la 'Cédula de Notificación' cuando el trámite está en estado 'Pendiente'", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else if (m_CCM.RegularResidencia)
				{
					// Regular residence prints the resolution from the report document, and only
					// shows it in the print preview.
					DocumentoOficial objuUltInfo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim());
					// Same three-kind report document lookup as the visa branch. If none is found,
					// reading FechaEnvio below throws.
					if (objuUltInfo == null)
					{
						objuUltInfo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim());
					}
					if (objuUltInfo == null)
					{
						objuUltInfo = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim());
					}

					string dd = "";
					dd = "";
					switch (Convert.ToDateTime(objuUltInfo.FechaEnvio).Day)
					{
						case 1:
							dd = "01";
							break;
						case 2:
							dd += "02";
							break;
						case 3:
							dd = "03";
							break;
						case 4:
							dd = "04";
							break;
						case 5:
							dd = "05";
							break;
						case 6:
							dd = "06";
							break;
						case 7:
							dd = "07";
							break;
						case 8:
							dd = "08";
							break;
						case 9:
							dd = "09";
							break;
						default:
							dd = Convert.ToDateTime(objuUltInfo.FechaEnvio).Day.ToString();
							break;
					}

					string mm = "";

					mm = "";
					if (JZLima == 0 || JZLima == 1)
					{
						mm = "Lima, " + dd + " de ";
					}

					if (JZLima == 2)
					{
						Dependencia objDep = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
						if (objDependenciaSesion.IdDependencia.Trim() == "43")
						{
							mm = "Puerto Maldonado, " + dd + " de ";
						}
						else
						{
							int iLargo = objDep.Nombre.Length;
							mm = objDep.Nombre.Substring(0, 1) + objDep.Nombre.Substring(1, iLargo - 1).ToLower() + ", " + dd + " de ";
						}
					}

					switch (Convert.ToDateTime(objuUltInfo.FechaEnvio).Month)
					{
						case 1:
							mm += "Enero";
							break;
						case 2:
							mm += "Febrero";
							break;
						case 3:
							mm += "Marzo";
							break;
						case 4:
							mm += "Abril";
							break;
						case 5:
							mm += "Mayo";
							break;
						case 6:
							mm += "Junio";
							break;
						case 7:
							mm += "Julio";
							break;
						case 8:
							mm += "Agosto";
							break;
						case 9:
							mm += "Septiembre";
							break;
						case 10:
							mm += "Octubre";
							break;
						case 11:
							mm += "Noviembre";
							break;
						case 12:
							mm += "Diciembre";
							break;
					}



					Extranjero objExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramiteInm.IdPersona);
					List<CarnetExtranjeria> lstCarnet = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(objExtranjero.IdPersona);


					DateTime g_desde = FechaActu;
					DateTime g_hasta = FechaActu;
					if (lstCarnet.Count == 0)
					{
						string sTipoResidencia = Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo;
						g_desde = obtenerPermanenciaDesde(objExtranjero, null);
						g_hasta = obtenerPermanenciaHasta(objExtranjero, null);

						if (objExtranjero != null)
						{
							// Even this preview-only branch writes the computed stay expiry back
							// to the resident record.
							Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
						}

					}
					else
					{
						g_desde = obtenerPermanenciaDesde(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));
						g_hasta = obtenerPermanenciaHasta(objExtranjero, ultimoCarnetExtranjeria(lstCarnet));

						if (objExtranjero != null)
						{
							Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(objExtranjero.IdPersona, g_hasta, "");
						}
					}


					string sFecha = mm + " de " + Convert.ToDateTime(objuUltInfo.FechaEnvio).Year;

					col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);


					bool blAdjunto = (ctlrequisitosAdjunto.Text == "");

					// objResolucion gets no data source, so all its content comes from parameters.
					objResolucion.SetParameterValue("Nombre", m_Persona.Nombre);
					objResolucion.SetParameterValue("apellidos", m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno);
					objResolucion.SetParameterValue("Nacionalidad", this.lblNacionalidad.Text);
					objResolucion.SetParameterValue("nroInforme", (this.ctlNroInforme.Text == "" ? "" : this.ctlNroInforme.Text));
					objResolucion.SetParameterValue("EstadoCivil", Globales.EstadoCivilMaestro[m_Persona.IdEstadoCivil].Descripcion);
					objResolucion.SetParameterValue("Edad", Funciones.CalcularEdad(m_Persona.FechaNacimiento, FechaActu));
					objResolucion.SetParameterValue("fecNac", m_Persona.FechaNacimiento);
					objResolucion.SetParameterValue("Profesion", Globales.ProfesionMaestro[m_Persona.IdProfesion].Descripcion);
					objResolucion.SetParameterValue("Interpol", (m_tramiteInm.NroDocSalida == null ? "No Registra FCI" : "NEGATIVO"));


					objResolucion.SetParameterValue("NroInterno", this.ctlNroInterno.Text);
					objResolucion.SetParameterValue("FechaTramite", m_tramiteInm.FechaHoraReg);
					objResolucion.SetParameterValue("Fecha", sFecha);
					objResolucion.SetParameterValue("FechaDocRef", g_desde);
					objResolucion.SetParameterValue("fecHasta", g_hasta);

					objResolucion.SetParameterValue("fundamento", ctlFundamento.Text.Trim());
					objResolucion.SetParameterValue("RequisitoAdjunto", ctlrequisitosAdjunto.Text.Trim());
					objResolucion.SetParameterValue("Opinon", ctlOpinion.Text.Trim());
					objResolucion.SetParameterValue("Sigla", Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla);

					objResolucion.SetParameterValue("CalActual", this.lblCodCalActual.Text);
					// Both the codes and the descriptions of the current and new statuses are
					// printed.
					objResolucion.SetParameterValue("DesCalActual", this.lblDescCalActual.Text);

					objResolucion.SetParameterValue("CalNueva", this.lblCodCalNueva.Text);
					objResolucion.SetParameterValue("DesCalNueva", this.lblDescCalNueva.Text);
					objResolucion.SetParameterValue("del", ((m_Persona.Sexo == "F") ? "DE LA" : "DEL"));

					objResolucion.SetParameterValue("director", this.DirecGen.Text.Trim().ToUpper());
					// The initials are the user's own, in lower case, as in the visa report.
					objResolucion.SetParameterValue("iniciales", Comun.Globales.UsuarioActual.Siglas.ToLower());

					objResolucion.SetParameterValue("tieneRoP", (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T" ? "PERMANENCIA DEL" : "RESIDENCIA DEL     "));


					// Same document-kind sumilla choice as the visa branch.
					if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim())
					{
						sSumilla = "IN-1605";
					}
					else if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim())
					{
						sSumilla = "IN-AGENCIA-DIN";
					}
					else if (col_Informe[0].IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim())
					{
						string Sumilla = "";
						if (!objuUltInfo.IdTipoTramite.HasValue)
						{
							Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25") ? "AGENCIA-SM-IN" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()));
						}

						if (objuUltInfo.IdTipoTramite.HasValue)
						{
							Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25") ? "AGENCIA-SM-IN" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim())) + "-" + FechaAut;
						}
						sSumilla = Sumilla;
					}

					objResolucion.SetParameterValue("Sumilla", sSumilla);
					// Needs at least one migration movement. An empty list throws on index 0.
					objResolucion.SetParameterValue("UltimaEntrada", m_movmigraLista[0].FechaControl);
					// DocIdentidad is the identity number stored on the person record.
					objResolucion.SetParameterValue("DocIdentidad", m_Persona.NumDocIdentidad);

					// Shown only in the print preview; nothing is sent to the mailbox.
					Comun.Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, objResolucion, this);
				}

				// Focus moves to the exit button after any branch that does not return early.
				cmdSalir.Focus();
			}
			catch (Exception exe)
			{
				// Every failure in the flow, including missing documents or short template pieces,
				// is reported here as one error.
				SimException.LanzarError(exe);
				// The stack trace is also written to standard output after the error is reported.
				Console.WriteLine(exe.StackTrace);
			}
		}
	}
}
