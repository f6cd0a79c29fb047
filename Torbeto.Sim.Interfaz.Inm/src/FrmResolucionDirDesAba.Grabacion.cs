/*
 * Saves the resolution document for the trámite shown on the form, then reloads the saved number
 * and send date into the form. GrabarResolucion first rejects inverted date parameters for a
 * temporary-permit window, then searches seven resolution types in a fixed order for a document
 * already stored for the trámite. If none is found it builds a new DocumentoOficial from the form
 * controls and registers it. If one is found it builds a replacement that keeps the stored
 * IdDocOficial and modifies it. The form fields nIdVisualizar, nIdRegRG and RegRG pick the remote
 * call, while dates, dependency, trámite type and migratory-quality codes pick the document type.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using Microsoft.Office.Interop.Word;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmResolucionDirDesAba : Form
	{
		/// <summary>
		/// Returns false when a parameter check or authorization check fails, or when any exception
		/// is caught, and true otherwise. m_documento is always replaced with a fresh object, and
		/// m_documentoOld ends up holding the stored document found after saving.
		/// </summary>
		private bool GrabarResolucion()
		{
			DateTime x_fechaMax = DateTime.Now;
			DateTime x_fechaMin = DateTime.Now;
			try
			{
				m_documento = new DocumentoOficial();
				// Both window limits come from server parameters as text, so a value that cannot
				// be parsed throws here and the method returns false through the catch block.
				x_fechaMax = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_MAX_RESOLTEMPO_PTP"));
				x_fechaMin = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_MIN_RESOLTEMPO_PTP"));
				
				// The same check is repeated for dependency codes 25, 101 and 102. The save is
				// refused only when the window is inverted, the trámite is of type PER_TEM_PER_VEN
				// and x_ListaPermiso is set. For other dependencies an inverted window is not
				// reported, and later it simply never matches.
				if(x_fechaMin.Date > x_fechaMax.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(25) && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN && x_ListaPermiso != null)
				{
					MessageBox.Show("Los Parámetro de fecha estan mal configurados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				if (x_fechaMin.Date > x_fechaMax.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(101) && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN && x_ListaPermiso != null)
				{
					MessageBox.Show("Los Parámetro de fecha estan mal configurados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				
				if (x_fechaMin.Date > x_fechaMax.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(102) && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN && x_ListaPermiso != null)
				{
					MessageBox.Show("Los Parámetro de fecha estan mal configurados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				
				// The first type with a stored document for this trámite wins, in this order:
				// RESOLDIREC, RESOLDIREC_IN, RESOLGERENC, RESOLGERENC_PTP, RESOLTEMPO_PTP,
				// RESOLTEMPO_PTP_GEN, RESOL_SUB_GERENC. Reordering the lookups changes which
				// document is updated when more than one exists.
				m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
				}


				// No stored resolution of any of the seven types exists, so a new document is
				// assembled from the form and registered.
				if (m_documentoOld == null) {
					m_documento.IdDependencia = Globales.DependenciaConfigurada;
					m_documento.NumeroTramite = ctlNroTramite.Text;

					DateTime fecfin = new DateTime();

					fecfin = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_PTPV2"));
					if (m_tramiteInm.FechaHora.Date >= Convert.ToDateTime("01/08/2017").Date) {
						// Type 92 cases dated from that cutoff up to FECH_FIN_PTPV2 get the PTP
						// type here. The chain below keeps this value unless the temporary
						// window applies.
						if (m_tramiteInm.FechaHora.Date <= fecfin.Date && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN) {
							m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"];
						}
					}
					// The window is tested against the server date from FechaActual, not the local
					// clock, and both ends are inclusive. For example, with min on the 1st and max
					// on the 31st, a save on the 31st from dependency "25" with x_ListaPermiso set
					// gets RESOLTEMPO_PTP, which overrides a PTP type set above. Outside the
					// window the PTP type stays, and RESOLGERENC is used only if nothing was set.
					if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= x_fechaMin.Date && Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= x_fechaMax.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(25) && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN && x_ListaPermiso != null) {
						m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
					} else if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= x_fechaMin.Date && Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= x_fechaMax.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(101) && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN && x_ListaPermiso != null) {
						m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
					} else if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= x_fechaMin.Date && Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= x_fechaMax.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(102) && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN && x_ListaPermiso != null) {
						m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
					} else if (string.IsNullOrEmpty(m_documento.IdDocumento)) {
						m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLGERENC"];
					}
					m_documento.NumeroDoc = ctlNroOficio.Text;
					// An empty reference id is stored as null rather than as an empty string.
					m_documento.IdDocRef = ctlIdDocumentoRef.Text == "" ? null : ctlIdDocumentoRef.Text;
					m_documento.NroDocRef = ctlNroDocRef.Text;
					m_documento.Destinatario = ctlDestinatario.Text;
					m_documento.Sumilla = ctlAsunto.Text;
					// The emission date is required. An unfilled mask cannot be converted, so the
					// exception lands in the catch block and the save returns false.
					m_documento.FechaEmision = Convert.ToDateTime(mkdFechaEmision.Text);
					m_documento.IdTipoTramite = (int)m_tramiteInm.IdTipoTramite;
					// "  /  /" is the text of the date mask with nothing typed. It maps to a null
					// send date and an empty year, while a typed date supplies both.
					if (mkdFechaEnvio.Text == "  /  /") {
						m_documento.FechaEnvio = null;
						m_documento.Ano = "";
					} else {
						m_documento.FechaEnvio = Convert.ToDateTime(mkdFechaEnvio.Text).Date;
						m_documento.Ano = Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString();
					}
					if (mkdFechaDocRef.Text == "  /  /") {
						m_documento.FechaDocRef = null;
					} else {
						m_documento.FechaDocRef = Convert.ToDateTime(mkdFechaDocRef.Text).Date;
					}
					m_documento.Observaciones = ctlObservaciones.Text;
					m_documento.Activo = true;

					// A quality change can override the type chosen above with "RSG". This needs
					// all of: trámite type CAM_CALMIG, requested quality id "317", the
					// dependency's DEP_OMITE_GERENCIA_ flag equal to "1", and a previous quality
					// of "286" or "287". For example, a change from 286 to 317 in a dependency
					// whose flag is "1" is saved as RSG.
					if (m_cambioCalidad != null) {
						Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
						string omiteGerenciaDirector = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(dependencia.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");
						string nIdCalAnterior = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad.ToString();
						string nIdCalSolicitada = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad.ToString();

						if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG && nIdCalSolicitada == "317" && omiteGerenciaDirector == "1") {
							if (nIdCalAnterior == "286" || nIdCalAnterior == "287") {
								m_documento.IdDocumento = "RSG";
							}
						}
					}
					// In mode "0" a user without RegRG is stopped before anything is written.
					// Registration through DocumentoOficialRegistrar4 happens only when nIdRegRG
					// is "NN".
					if (nIdVisualizar == "0") {
						if (!RegRG) {
							MessageBox.Show("No esta autorizado para registrar una R.G. o R.J.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
						if (nIdRegRG == "NN") {
							Globales.ServicioRemoto.DocumentoOficialRegistrar4(m_documento, "RGZ");
						}
					}
					// Mode "3" registers through DocumentoOficialRegistrar3 under the same "NN"
					// condition and skips the RegRG check. It then reads the trámite's
					// RESOLTEMPO_PTP document back into t_DocumentoResolucion.
					if (nIdVisualizar == "3") {
						if (nIdRegRG == "NN") {
							Globales.ServicioRemoto.DocumentoOficialRegistrar3(m_documento, "RGZ");
						}

						t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
					}
					// CargarResolucion runs after any registration above, so it sees the document
					// just stored.
					CargarResolucion(m_tramiteInm.NumeroTramite);
					string estAbandono = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim());
					DateTime fechaParametro = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim()));
				} else {
					// The replacement keeps the stored IdDocOficial, and the update calls receive
					// both the new and the stored objects.
					m_documento.IdDocOficial = m_documentoOld.IdDocOficial;
					if (mkdFechaEnvio.Text == "  /  /") {
						// Without a typed send date, the year falls back to the server's current
						// year, whereas the new-document branch leaves it empty.
						m_documento.Ano = Globales.ServicioRemoto.FechaActual().Year.ToString();
					} else {
						m_documento.Ano = Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString();
					}
					m_documento.IdDependencia = Globales.DependenciaConfigurada;
					m_documento.NumeroTramite = ctlNroTramite.Text;
					DateTime fecfin = new DateTime();
					
					fecfin = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_PTPV2"));
					if (m_tramiteInm.FechaHora.Date >= Convert.ToDateTime("01/08/2017").Date) {
						if (m_tramiteInm.FechaHora.Date <= fecfin.Date && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN) {
							m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"];
						}
					}
					// The type selection is identical to the new-document branch, so a stored
					// document can change type on update when the date window or PTP cutoff now
					// applies.
					if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= x_fechaMin.Date && Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= x_fechaMax.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(25) && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN && x_ListaPermiso != null) {
						m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
					} else if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= x_fechaMin.Date && Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= x_fechaMax.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(101) && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN && x_ListaPermiso != null) {
						m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
					} else if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= x_fechaMin.Date && Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= x_fechaMax.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(102) && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN && x_ListaPermiso != null) {
						m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
					} else if (string.IsNullOrEmpty(m_documento.IdDocumento)) {
						m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLGERENC"];
					}
					// The stored number is copied into the textbox when it is empty. After this,
					// the textbox is empty only if the stored document had no number either, which
					// is the case mode "2" tests below.
					if (ctlNroOficio.Text == "") {
						ctlNroOficio.Text = m_documentoOld.NumeroDoc;
					}
					m_documento.NumeroDoc = ctlNroOficio.Text;
					m_documento.IdDocRef = ctlIdDocumentoRef.Text == "" ? null : ctlIdDocumentoRef.Text;
					m_documento.NroDocRef = ctlNroDocRef.Text;
					m_documento.Destinatario = ctlDestinatario.Text;
					m_documento.Sumilla = ctlAsunto.Text;
					m_documento.FechaEmision = Convert.ToDateTime(mkdFechaEmision.Text);
					if (mkdFechaEnvio.Text == "  /  /") {
						m_documento.FechaEnvio = null;
					} else {
						m_documento.FechaEnvio = Convert.ToDateTime(mkdFechaEnvio.Text).Date;
					}
					if (mkdFechaDocRef.Text == "  /  /") {
						m_documento.FechaDocRef = null;
					} else {
						m_documento.FechaDocRef = Convert.ToDateTime(mkdFechaDocRef.Text).Date;
					}
					m_documento.Observaciones = ctlObservaciones.Text;
					m_documento.Activo = true;
					// Attached requirements are copied from the stored document rather than taken
					// from the form, so an update does not drop them.
					m_documento.RequisitoAdjunto = m_documentoOld.RequisitoAdjunto;

					// In mode "2" an unnumbered resolution requires RegRG and is always saved with
					// DocumentoOficialModificar2, with RSG substituted under the same quality rule
					// as for new documents. A numbered one goes through DocumentoOficialModificar.
					// IdTipoTramite is set only on the unnumbered path.
					if (nIdVisualizar == "2") {
						if (ctlNroOficio.Text == "") {
							if (!RegRG) {
								MessageBox.Show("No esta autorizado para registrar una R.G. o R.J.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return false;
							}
							m_documento.IdTipoTramite = (int)m_tramiteInm.IdTipoTramite;
							if (m_cambioCalidad != null) {
								Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
								string omiteGerenciaDirector = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(dependencia.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");
								string nIdCalAnterior = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad.ToString();
								string nIdCalSolicitada = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad.ToString();

								if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG && nIdCalSolicitada == "317" && omiteGerenciaDirector == "1") {
									if (nIdCalAnterior == "286" || nIdCalAnterior == "287") {
										m_documento.IdDocumento = "RSG";
										Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
									} else {
										Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
									}
								} else {
									Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
								}
							} else {
								Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
							}
						} else {
							Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
						}
					}
					// In mode "4" the quality codes are looked up only for CAM_CALMIG trámites;
					// otherwise they stay empty and the RSG test cannot match.
					if (nIdVisualizar == "4") {
						string omiteGerenciaDirector = "";
						string nIdCalAnterior = "";
						string nIdCalSolicitada = "";
						if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG) {
							Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
							omiteGerenciaDirector = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(dependencia.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");
							nIdCalAnterior = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad.ToString();
							nIdCalSolicitada = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad.ToString();
						}
						// At the ID_ETAPA_CONFOR_SUB_DINM stage, only the RSG case writes
						// anything: an unnumbered stored document uses DocumentoOficialModificar2,
						// a numbered one uses DocumentoOficialModificar. At any other stage the
						// document is always updated with DocumentoOficialModificar.
						if (m_documentoOld.NumeroDoc == "" && m_tramiteInm.IdEtapaActual == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"])) {
							if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG && nIdCalSolicitada == "317" && omiteGerenciaDirector == "1") {
								if (nIdCalAnterior == "286" || nIdCalAnterior == "287") {
									m_documento.IdDocumento = "RSG";
									m_documento.IdTipoTramite = (int)m_tramiteInm.IdTipoTramite;
									Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
								}
							}
						} else if (m_documentoOld.NumeroDoc != "" && m_tramiteInm.IdEtapaActual == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"])) {
							if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG && nIdCalSolicitada == "317" && omiteGerenciaDirector == "1") {
								if (nIdCalAnterior == "286" || nIdCalAnterior == "287") {
									m_documento.IdDocumento = "RSG";
									m_documento.IdTipoTramite = (int)m_tramiteInm.IdTipoTramite;
									Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
								}
							}
						} else {
							Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
						}
					}
					// Mode "0" updates an existing resolution only once it has a number; mode "0"
					// with an empty number changes nothing here.
					if (nIdVisualizar == "0" && ctlNroOficio.Text != "") {
						Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
					}

					#region REGISTRAR VALORES POR DEFECTO EN LA TABLA-DOCOFICIAL_RG_IMPR_ABAN
					DocOficialRGImprAban x_DocOfileRG_Impr_Aban = null;
					// The lookup takes the stored IdDocOficial and the value 1.
					x_DocOfileRG_Impr_Aban = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_documentoOld.IdDocOficial, 1);
					bool regIng = false;
					if (x_DocOfileRG_Impr_Aban != null) {
						regIng = true;
					}
					if (regIng) {
						if (x_DocOfileRG_Impr_Aban == null) {
							if (MessageBox.Show("Desea registrar la Resolución " + resolucion + " con el trámite " + m_tramiteInm.NumeroTramite + " ?", "Mensaje:",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
								DocOficialRGImprAban x_DocOficialImprAban_nuevo = new DocOficialRGImprAban();
								x_DocOficialImprAban_nuevo.bActivo = true;
								x_DocOficialImprAban_nuevo.sIdDocOficial = m_documentoOld.IdDocOficial;
								x_DocOficialImprAban_nuevo.sNumeroTramite = m_tramiteInm.NumeroTramite;
								x_DocOficialImprAban_nuevo.bRGImprocedente = false;
								x_DocOficialImprAban_nuevo.bRGAbandono = false;
								x_DocOficialImprAban_nuevo.bRGDesestimiento = false;
								Globales.ServicioRemoto.DocOficialRGImprAbanRegistrar(x_DocOficialImprAban_nuevo);
							} else {
								MessageBox.Show("Vuelva a GRABAR el trámite:" + m_tramiteInm.NumeroTramite, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
								cmdGrabar.Focus();
								return false;
							}
						} else {
							// An existing record is overwritten with a fresh one that is active
							// and has the improcedente, abandono and desestimiento flags all
							// cleared, passing the current record so the service can match it.
							DocOficialRGImprAban x_DocOficialImprAban_existe = new DocOficialRGImprAban();
							x_DocOficialImprAban_existe.bActivo = true;
							x_DocOficialImprAban_existe.sIdDocOficial = m_documentoOld.IdDocOficial;
							x_DocOficialImprAban_existe.sNumeroTramite = m_tramiteInm.NumeroTramite;
							x_DocOficialImprAban_existe.bRGImprocedente = false;
							x_DocOficialImprAban_existe.bRGAbandono = false;
							x_DocOficialImprAban_existe.bRGDesestimiento = false;
							Globales.ServicioRemoto.DocOficialRGImprAbanModificar(x_DocOficialImprAban_existe, x_DocOfileRG_Impr_Aban);
						}
					}
					#endregion

				}
				// The same seven-type lookup is repeated after saving, so the form reflects the
				// stored state, including a number assigned during registration.
				m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
				}
				if (m_documentoOld == null) {
					m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
				}
				ctlNroOficio.Text = m_documentoOld.NumeroDoc;
				// Convert.ToString of a null FechaEnvio yields an empty string, which leaves the
				// mask unfilled.
				mkdFechaEnvio.Text = Convert.ToString(m_documentoOld.FechaEnvio);
			} catch (Exception e)
			{
				// Every failure in this method, including remote-call errors and bad date text, is
				// reported through SimException.LanzarError instead of propagating to the caller.
				SimException.LanzarError(e);
				return false;
			}

			return true;
		}
	}
}
