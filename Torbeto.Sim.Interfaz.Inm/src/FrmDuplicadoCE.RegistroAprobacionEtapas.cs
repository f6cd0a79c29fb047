/*
 * Drives a duplicate foreign-resident card procedure through its workflow stages on this form by
 * reacting to two stage events. UE_EtapasRegistro runs when a stage is registered and sets which
 * controls are usable for that stage. At the printing stage it also sends the procedure onward
 * through the remote service. UE_EtapasAprobar validates data before a stage is approved, reports
 * problems with message boxes and sets Cancelar to true to stop approval. Both handlers identify
 * stages by comparing etapaActual.IdEtapa with ids read from Globales.ParametroMaestro and mostly
 * act only when Estado is "I". They share form fields such as tramiteInmActual, dFechaVcto and
 * m_carnetExt, so values loaded at one stage are read at a later one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
internal partial class FrmDuplicadoCE : Form
{
	/// <summary>
	/// Each stage test below is independent, so several blocks could run if two parameter ids were
	/// equal; later blocks override earlier Enabled settings.
	/// </summary>
	private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
	{
		// Runs before any stage logic so the per-stage settings below have the last word over what
		// it locks.
		BloquarDatosObservados_3_Obs();
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
		{
			UB.HabilitaAsocBen(false);
		}
		// Requires a loaded Beneficiario as well as the stage and state; without one the general
		// data group stays as it was.
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && etapaActual.Estado == "I" && Beneficiario != null)
		{
			grupoGenerales.Enabled = true;
			cmdActDatExt.Enabled = true;
			cmdTomaImag.Enabled = true;
		}
		// In the biometrics stage only image capture stays available; every other editing control,
		// including entity association and procedure reasons, is switched off.
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]) && etapaActual.Estado == "I")
		{
			cmdTomaImag.Enabled = true;
			cmdActDatExt.Enabled = false;
			chkTomarDatos.Visible = false;
			lblInformacion.Visible = false;
			cmdMandPreImp.Enabled = false;
			grupoGenerales.Enabled = false;
			cmdEntidadAsociar.Enabled = false;
			ctlCodEntidad.Enabled = false;
			cmdVerEntidad.Enabled = false;
			cmdQuitarEntidad.Enabled = false;
			ctlIdMotivoTramite2.Enabled = false;
			ctlIdMotivoTramite3.Enabled = false;
			ctlObservacionTramite.Enabled = false;
			cmdMotivoTramite.Enabled = false;
		}
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && etapaActual.Estado == "I")
		{
			// Dependency "100" gets the reason and observation controls disabled; any other
			// dependency gets them enabled. Entity controls are enabled either way.
			if (tramiteInmActual.IdDependencia != "100")
			{
				ctlIdMotivoTramite2.Enabled = true;
				ctlIdMotivoTramite3.Enabled = true;
				ctlObservacionTramite.Enabled = true;
				cmdMotivoTramite.Enabled = true;
			}
			else
			{
				ctlIdMotivoTramite2.Enabled = false;
				ctlIdMotivoTramite3.Enabled = false;
				ctlObservacionTramite.Enabled = false;
				cmdMotivoTramite.Enabled = false;
			}
			cmdEntidadAsociar.Enabled = true;
			ctlCodEntidad.Enabled = true;
			cmdVerEntidad.Enabled = true;
			cmdQuitarEntidad.Enabled = true;
		}
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "I")
		{
			// The service takes a list, so the single current procedure is wrapped in a
			// one-element list before sending it on with the configured dependency, area, operator
			// and motive.
			int idMotivoEnvio = Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_IMPRESION"]);
			List<TramiteInm> tramites = new List<TramiteInm>();
			tramites.Add(tramiteInmActual);
			Globales.ServicioRemoto.TramiteInmEnviar(tramites, Globales.DependenciaConfigurada, Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"), Convert.ToInt32(Globales.UsuarioActual.IdOperador), idMotivoEnvio, "AUTORIZACION IMPRESION DUPLICADO C.E.");
			btnEntregaCE.Enabled = true;
		}
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && etapaActual.Estado == "I")
		{
			grupoGenerales.Enabled = false;
			cmdEntidadAsociar.Enabled = false;
			ctlCodEntidad.Enabled = false;
			cmdVerEntidad.Enabled = false;
			cmdQuitarEntidad.Enabled = false;
			ctlIdMotivoTramite2.Enabled = false;
			ctlIdMotivoTramite3.Enabled = false;
			ctlObservacionTramite.Enabled = false;
			cmdMotivoTramite.Enabled = false;
			cmdActDatExt.Enabled = false;
		}
		// Only the card delivery stage continues past here. Unlike the other branches, this test
		// ignores Estado, so the block below runs for any state of that stage.
		if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
		{
			return;
		}
		grupoGenerales.Enabled = true;
		cmdEntidadAsociar.Enabled = true;
		ctlCodEntidad.Enabled = true;
		cmdVerEntidad.Enabled = true;
		cmdQuitarEntidad.Enabled = true;
		if (tramiteInmActual.IdDependencia != "100")
		{
			ctlIdMotivoTramite2.Enabled = true;
			ctlIdMotivoTramite3.Enabled = true;
			ctlObservacionTramite.Enabled = true;
			cmdMotivoTramite.Enabled = true;
		}
		else
		{
			ctlIdMotivoTramite2.Enabled = false;
			ctlIdMotivoTramite3.Enabled = false;
			ctlObservacionTramite.Enabled = false;
			cmdMotivoTramite.Enabled = false;
		}
		cmdActDatExt.Enabled = true;
		btnEntregaCE.Enabled = true;
	}

	/// <summary>
	/// Any failed check sets Cancelar, which the caller passes by ref, and returns at once, so
	/// later checks and remote calls for that approval never run.
	/// </summary>
	private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
	{
		BloquarDatosObservados_3_Obs();
		// Skips the date handling when the box holds only the date separators, meaning nothing was
		// typed; dFechaVcto then keeps whatever value it already had.
		if (ctlFechaVctoResidencia.Text != "  /  /")
		{
			DateTime fechaIngresada;
			if (!DateTime.TryParse(ctlFechaVctoResidencia.Text, out fechaIngresada))
			{
				MessageBox.Show("La Fecha de Vencimiento de Residencia no es válida", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Cancelar = true;
				return;
			}
			// If the entered date falls in a listed quarantine period, the first period's end date
			// replaces it as the effective expiry. Otherwise the typed date is used. A date inside
			// a period that ends later than today therefore passes the expiry checks below.
			lstPeriodoCuarentena = Globales.ServicioRemoto.ListarPeriodoCuarentenaPorFecha(fechaIngresada.Date);
			if (lstPeriodoCuarentena != null && lstPeriodoCuarentena.Count > 0)
			{
				dFechaVcto = lstPeriodoCuarentena[0].dFechaFin;
			}
			else
			{
				dFechaVcto = fechaIngresada;
			}
		}
		// A missing person is the only failure that also closes the form.
		if (!ValidarExistePersona())
		{
			Cancelar = true;
			Close();
			return;
		}
		if (!ValidarPersonaCE())
		{
			Cancelar = true;
			return;
		}
		if (!validaDatosExpediente())
		{
			Cancelar = true;
			return;
		}
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && etapaActual.Estado == "I")
		{
			if (string.IsNullOrEmpty(txtNumPreImpresoCE.Text))
			{
				MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Cancelar = true;
				return;
			}
			if (btnNumPreImpresoCE.Enabled)
			{
				MessageBox.Show("Debe grabar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Cancelar = true;
				return;
			}
		}
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
		{
			// The expiry block applies unless the card type is "INMIGRANTE" or the quality code is
			// one of the listed exemptions. Codes 314 and 315 are exempt only while the expiry box
			// is empty. For example, code 314 with a typed date whose effective expiry is before
			// today is blocked, but with an empty box it passes.
			if (ctlTipoCarnet.Text != "INMIGRANTE" && Beneficiario.IdCalidad != 313 && Beneficiario.IdCalidad != 216 && Beneficiario.IdCalidad != 217 && Beneficiario.IdCalidad != 218 && Beneficiario.IdCalidad != 219 && Beneficiario.IdCalidad != 220 && Beneficiario.IdCalidad != 221 && Beneficiario.IdCalidad != 222 && Beneficiario.IdCalidad != 223 && Beneficiario.IdCalidad != 224 && Beneficiario.IdCalidad != 225 && Beneficiario.IdCalidad != 312 && Beneficiario.IdCalidad != 88 && Beneficiario.IdCalidad != 83 && (Beneficiario.IdCalidad != 314 || !(ctlFechaVctoResidencia.Text == "  /  /")) && (Beneficiario.IdCalidad != 315 || !(ctlFechaVctoResidencia.Text == "  /  /")) && dFechaVcto < m_fechaActual.Date)
			{
				MessageBox.Show("Se encuentra Vencida la Fecha de Residencia, No puede continuar con este trámite\r\n", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				TabDuplicadoCE.SelectedIndex = 0;
				Cancelar = true;
				return;
			}
			Globales.ServicioRemoto.FechaActual().Year.ToString();
			// m_carnetExt is loaded here and read again in the print-authorization branch, so that
			// branch depends on this stage having run in the same form session.
			m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
			m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
			string tipoCalidad;
			// The quality's Tipo picks the payment category passed to CargarPagos: "R" stays "R",
			// and every other value becomes "I".
			if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "R")
			{
				tipoCalidad = "R";
			}
			else
			{
				tipoCalidad = "I";
			}
			UP.CargarPagos(tramiteInmActual, tipoCalidad, false, 0);
			// Once payments exist, the payment control is locked so the recorded payments cannot
			// be edited, exonerated or reissued.
			if (UP.PagosIngresados())
			{
				UP.SoloLecturaGrilla = true;
				UP.HabilitarGrabar = false;
				UP.HabilitarBuscarPagosAsociados = false;
				UP.HabilitarExonerar = false;
				UP.HabilitarOrdenCobranza = false;
			}
			grupoGenerales.Enabled = true;
		}
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
		{
			if (etapaActual.Estado == "I")
			{
				if (!ValidaCalMigActiva())
				{
					MessageBox.Show("La Calidad Migratoria de la Persona no se encuentra activa. Registre la Calidad Migratoria correcta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					Cancelar = true;
					return;
				}
				cmdActDatExt.Enabled = true;
				m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
				// A missing passport shows a warning and returns without touching Cancelar,
				// leaving it as the caller passed it.
				if (m_persona.UltimoPasaporte == null || m_persona.UltimoPasaporte == "")
				{
					MessageBox.Show("La persona no registra un número de pasaporte", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					cmdActDatExt.Focus();
					return;
				}
			}
			if (etapaActual.Estado == "F")
			{
				cmdActDatExt.Enabled = true;
			}
		}
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && etapaActual.Estado == "I")
		{
			if (m_carnetExt.FechaVencRes.HasValue && dFechaVcto < m_fechaActual.Date)
			{
				MessageBox.Show("Se encuentra Vencida la Fecha de Residencia, No puede continuar con este trámite\r\n", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				TabDuplicadoCE.SelectedIndex = 0;
				Cancelar = true;
				return;
			}
			m_carnetExt2 = Globales.ServicioRemoto.CarnetExtranjeriaLeerTramite(tramiteInmActual.IdPersona);
			m_tramite5 = Globales.ServicioRemoto.TramiteLeer(m_carnetExt2.NumeroTramite);
			// Before the earlier card's procedure is used, a cancellation reason is recorded on it
			// if it has none.
			if (!m_tramite5.IdMotivoCancelacion.HasValue)
			{
				Globales.ServicioRemoto.TramiteActualizarMotivoCancelacion(m_tramite5.NumeroTramite);
			}
			m_tramite5 = null;
			// For an earlier RCE registration procedure the registration is read directly by
			// procedure number; otherwise it is looked up through the procedure.
			if ((m_carnetExt2.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE) & m_carnetExt2.IdTipoTramite.HasValue)
			{
				inscripcionRCE = Globales.ServicioRemoto.InscripcionRceLeer(m_carnetExt2.NumeroTramite, especial: false);
			}
			else
			{
				inscripcionRCE = Globales.ServicioRemoto.InscripcionRceLeerTramite(m_carnetExt2.NumeroTramite, especial: false);
			}
			if (inscripcionRCE == null)
			{
				MessageBox.Show("No Tiene Registro de Inscripción en RCE, Migrar Data", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Cancelar = true;
				return;
			}
			m_tramite6 = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, especial: false);
			m_tramite7 = RetornaTramiteCarnet(m_tramite6);
			int imagenesFaltantes = 0;
			// The loop guard also covers a null procedure or image list, so it simply runs zero
			// times when either is null.
			for (int i = 0; m_tramite7 != null && m_tramite7.Imagenes != null && i < m_tramite7.Imagenes.Count; i++)
			{
				if (m_tramite7.Imagenes[i].Imagen != null)
				{
					continue;
				}
				imagenesFaltantes++;
				// Every null image raises the counter, but images for a different card number are
				// skipped afterwards. The warning is shown at most once, when the third missing
				// image belongs to the current card. It is informational only and does not cancel.
				if (imagenesFaltantes >= 1 && m_carnetExt2.NumeroCarnet != m_tramite7.Imagenes[i].NumeroCarnet)
				{
					continue;
				}
				if (imagenesFaltantes >= 3 && imagenesFaltantes > 2 && imagenesFaltantes <= 3)
				{
					MessageBox.Show("La persona NO tiene Imágenes completas, Presione Botón 'Pasar Imag' ó Migrar Data, Puede continuar con el trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			// Saving the pre-print data is the last step of this stage, and a failed save cancels
			// approval.
			if (!GrabarPreImpresionCE())
			{
				Cancelar = true;
				return;
			}
		}
		if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "I")
		{
			// The printing stage can never be approved from here while in state "I"; it is left
			// some other way.
			MessageBox.Show("No se puede finalizar la etapa. El C.E. aún no ha sido impreso.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			Cancelar = true;
			return;
		}
		// Approval of the conformity stage in state "I" falls through to the form-record annulment
		// at the end. Any other stage ends in this block, and only the delivery stage in state "I"
		// does any work here.
		if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) || etapaActual.Estado != "I")
		{
			if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) || etapaActual.Estado != "I")
			{
				return;
			}
			if (!UP.PagosIngresados())
			{
				Cancelar = true;
				// Missing payments move the user to the third tab, index 2, where payments are
				// entered.
				TabDuplicadoCE.SelectedIndex = 2;
				return;
			}
			// A true result from ValidarNumeroPreImpreso means a problem, so approval is
			// cancelled.
			if (ValidarNumeroPreImpreso(m_etapaActual))
			{
				Cancelar = true;
				return;
			}
			bool entregaCarnet = true;
			// Procedure numbers starting with "LM" skip the question and always count as
			// delivered. For other numbers, answering No skips all delivery checks.
			if (tramiteInmActual.NumeroTramite.Substring(0, 2) != "LM" && MessageBox.Show("Va ha entregar el carné de extranjeria al usuario?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				entregaCarnet = false;
			}
			if (entregaCarnet)
			{
				List<Sim.Entidad.ImpresionRce> impresiones = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", tramiteInmActual.NumeroTramite);
				List<Sim.Entidad.EntregaCarneExtranjeria> entregas = new List<Sim.Entidad.EntregaCarneExtranjeria>();
				entregas = Globales.ServicioRemoto.EntregaCEListarxNT(tramiteInmActual.NumeroTramite);
				if (entregas.Count > 0)
				{
					int idImpresion = 0;
					bool existeImpresion = false;
					// Only the first card print ("C") that is printed ("I") and not annulled is
					// taken. Its IdImpresion must match a recorded delivery for the stage to pass.
					foreach (Sim.Entidad.ImpresionRce impresion in impresiones)
					{
						if (impresion.Tipo == "C" && !impresion.Anulado && impresion.Estado == "I")
						{
							idImpresion = impresion.IdImpresion;
							existeImpresion = true;
							break;
						}
					}
					if (!existeImpresion)
					{
						MessageBox.Show("No ha sido Impreso el Duplicado de Carné de Extranjería", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						btnEntregaCE.Focus();
						Cancelar = true;
						return;
					}
					bool existeEntrega = false;
					foreach (Sim.Entidad.EntregaCarneExtranjeria entrega in entregas)
					{
						if (entrega.nIdImpresion == idImpresion)
						{
							existeEntrega = true;
						}
					}
					if (!existeEntrega)
					{
						MessageBox.Show("No ha sido registrado la entrega del Duplicado de Carné de Extranjería presione el Botón de 'Entrega CE'", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						btnEntregaCE.Focus();
						Cancelar = true;
						return;
					}
				}
				else
				{
					MessageBox.Show("No ha sido registrado la entrega del Duplicado de Carné de Extranjería presione el Botón de 'Entrega CE' ", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					btnEntregaCE.Focus();
					Cancelar = true;
					return;
				}
				m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, especial: false);
				string numeroTramite = tramiteInmActual.NumeroTramite;
				CarnetExtranjeria carnetExtranjeria = new CarnetExtranjeria();
				carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(numeroTramite);
				// With no card for this procedure, the method warns and returns without setting
				// Cancelar.
				if (carnetExtranjeria == null)
				{
					MessageBox.Show("No ha sido Impreso el Carné de Extranjería", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// When an earlier printed card procedure exists, its card is annulled, but only if
				// it has a nonzero IdCarnet and can still be read by card number.
				m_tramiteInm = RetornaTramiteCarnetImpreso(m_tramiteInm);
				if (m_tramiteInm != null)
				{
					carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);
					if (carnetExtranjeria != null && carnetExtranjeria.IdCarnet != 0)
					{
						CarnetExtranjeria carnetExtranjeria2 = Globales.ServicioRemoto.CarnetExtranjeriaLeer(carnetExtranjeria.NumeroCarnet.ToString());
						if (carnetExtranjeria2 != null)
						{
							Globales.ServicioRemoto.CarnetExtranjeriaAnular(carnetExtranjeria.IdCarnet, "Anular Carnet - Nueva Inscripcion CE");
						}
					}
				}
			}
			return;
		}
		TramiteInm tramiteInm2 = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, especial: false);
		TramiteInm tramiteCarnet = RetornaTramiteCarnet(tramiteInm2);
		int idImpresionFicha = 0;
		// Chooses the form-record print list by priority: pending prints for this procedure, then
		// printed ones, then, if neither exists, all pending form-record prints.
		List<Sim.Entidad.ImpresionRce> impresionesPendientes = Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "P", tramiteInmActual.NumeroTramite);
		List<Sim.Entidad.ImpresionRce> impresionesImpresas = Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "I", tramiteInmActual.NumeroTramite);
		if (impresionesPendientes.Count != 0)
		{
			lista_Fe = impresionesPendientes;
		}
		if (impresionesPendientes.Count == 0 && impresionesImpresas.Count != 0)
		{
			lista_Fe = impresionesImpresas;
		}
		if (impresionesPendientes.Count == 0 && impresionesImpresas.Count == 0)
		{
			lista_Fe = Globales.ServicioRemoto.ImpresionRceListar("F", "P");
		}
		FichaInscripcion fichaInscripcion = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroCE(ctlNumCarnet.Text);
		// Only prints belonging to the earlier card procedure count. The first non-annulled one is
		// annulled against the form record found by the card number shown on screen, and the loop
		// stops there.
		foreach (Sim.Entidad.ImpresionRce impresion in lista_Fe)
		{
			if (tramiteCarnet == null || !(impresion.NumeroTramite == tramiteCarnet.NumeroTramite))
			{
				continue;
			}
			Sim.Entidad.Tramite tramite = Globales.ServicioRemoto.TramiteLeer(impresion.NumeroTramite);
			if (tramite.NumeroTramite == tramiteCarnet.NumeroTramite && impresion.Tipo == "F" && !impresion.Anulado)
			{
				idImpresionFicha = impresion.IdImpresion;
				Globales.ServicioRemoto.ImpresionRceAnularAnterior(fichaInscripcion.IdFicha, idImpresionFicha, "F");
				break;
			}
		}
	}
}
}
