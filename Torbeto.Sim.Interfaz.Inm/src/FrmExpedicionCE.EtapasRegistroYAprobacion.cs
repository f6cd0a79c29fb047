/*
 * Handles the stage events of the card-issuance form: one handler adjusts the screen when a stage
 * is registered, the other checks whether the current stage may be approved. Both compare
 * etapaActual.IdEtapa with ids read from Globales.ParametroMaestro, and the stage-specific work
 * runs only when the stage state is "I". They share form state such as tramiteInmActual,
 * Beneficiario, m_motivoTramite, the GraboMin and GraboInt flags and diasExcedidos. Either handler
 * stops the action by setting Cancelar to true. Both end with the same receipt check for tramite
 * type 118, skipped when m_exoderpagtram5 is set. IRCEProv is a helper that the approval blocks
 * call first.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;

namespace Torbeto.Sim.Interfaz.Inm {
	internal partial class FrmExpedicionCE : Form {

		/// <summary>
		/// Each stage test is a separate if, so control goes on through the later tests and reaches
		/// the final receipt check unless a return comes first. This handler only ever sets
		/// Cancelar to true, never back to false, so a value from the caller is kept.
		/// </summary>
		private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar) {
			// Verificar las observaciones surgidas en la revisión de verificación
			BloquarDatosObservados_3_Obs();
			// Valida para que en la etapa Asoc de beneficiarios se realizen las validaciones en la aprobación
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I") {
				// Turns off beneficiary association and shows the first tab, so the checks for
				// this stage happen at approval time.
				UB.HabilitaAsocBen(false);
				tabIRCE.SelectedIndex = 0;
			}
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && etapaActual.Estado == "I") {
				// Verificar la multa que le corresponde por el excesivo tiempo sobre pasado
				DiasMulta();
				// Shows the first tab and puts focus on the Interpol control, so entry starts
				// there after the fine is computed.
				tabIRCE.SelectedIndex = 0;
				ctlInterpol.Focus();
				// Solo los datos del documento van poder ser ingresados
				SoloLecturaCamposDoc(false);
				OcultarChek(false);
				OcultarModFecIni(false);
			}

			// Runs only when a beneficiary is loaded, because the edit form below is built from
			// it.
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && etapaActual.Estado == "I" && Beneficiario != null) {
				OcultarChek(false);
				OcultarModFecIni(false);
				ctlActualizarDatos.Enabled = true;
				// Answering No returns at once, which also skips the receipt check at the end of
				// this handler.
				if (MessageBox.Show("Desea Actualizar los datos del Beneficiario", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					return;

				// ShowDialog blocks until the person form closes, so ValidarOrganizacion sees
				// whatever was edited there.
				FrmExtranjero oFrmPer = new FrmExtranjero(Beneficiario, EstadosForm.Modificar, tramiteInmActual);
				oFrmPer.ShowDialog();
				ValidarOrganizacion();
			}
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]) && etapaActual.Estado == "I") {
				// La etapa Biometria no se finaliza, siempre pasa a Aut_Impresion y envia enviar.

				int idMotEnvir = Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_BIOMETRIA"]);
				List<TramiteInm> tramitesEnvio = new List<TramiteInm>();
				tramitesEnvio.Add(tramiteInmActual);

				// Sends a one-item list holding the current tramite, using the send-motive id from
				// the master parameters and the area id read through the remote service.
				Globales.ServicioRemoto.TramiteInmEnviar(tramitesEnvio, Globales.DependenciaConfigurada, Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"), Globales.UsuarioActual.IdOperador, idMotEnvir, "BIOMETRIA INSCRIPCION C.E.");
			}
			// Cuando la etapa esta aprobada y es uno el jefe entonces le salen las opciones 
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && etapaActual.Estado == "I") {
				// Opens the card-data options only when the operator has the
				// APROETA_IMPRESIONCE_IRCE permission.
				if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESIONCE_IRCE", true, true) == true)
					HabilitaVerDatosCarnet(true);
			}
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "I") {
				OcultarChek(true);
				HabilitaVerDatosCarnet(false);
				OcultarModFecIni(false);
				// Uses the same sending pattern as the biometría stage, with a different motive id
				// and description text.
				int idMotEnvir = Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_IMPRESION"]);
				List<TramiteInm> tramitesEnvio = new List<TramiteInm>();
				tramitesEnvio.Add(tramiteInmActual);

				Globales.ServicioRemoto.TramiteInmEnviar(tramitesEnvio, Globales.DependenciaConfigurada, Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"), Globales.UsuarioActual.IdOperador, idMotEnvir, "AUTORIZACION IMPRESION INSCRIPCION C.E.");
			}
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) && etapaActual.Estado == "I") {
				OcultarChek(true);
				OcultarModFecIni(true);
				cmdDatosCE.Enabled = true;
				ctlActualizarDatos.Enabled = false;
				CarnetExtranjeria ceTemp = new CarnetExtranjeria();
				// Looks up the card by tramite number and marks it as delivered by its IdCarnet in
				// the same step.
				ceTemp = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
				Globales.ServicioRemoto.CarnetExtranjeriaActualizarEntregado(ceTemp.IdCarnet);
			}

			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) && etapaActual.Estado == "I") {
				// Tramites dated before the fixed cutoff always open on the payments tab. Later
				// ones do so only when their dependency id, once trimmed, is neither "25" nor
				// "100".
				if (tramiteInmActual.FechaHora < Convert.ToDateTime("25/04/2018")) {
					tabIRCE.SelectedTab = PagePagos;
				}
				if (tramiteInmActual.FechaHora >= Convert.ToDateTime("25/04/2018") && tramiteInmActual.IdDependencia.Trim() != "25" && tramiteInmActual.IdDependencia.Trim() != "100") {
					tabIRCE.SelectedTab = PagePagos;
				}
			}

			// A non-null m_exoderpagtram5 skips the receipt check entirely.
			if (m_exoderpagtram5 != null)
				return;
			// The && operators evaluate left to right, so the remote quality lookup runs only for
			// type 118 with a beneficiary whose IdCalidad is outside the listed ids. A quality
			// whose Sigla is "HUM" is exempt as well.
			if (tramiteInmActual.IdTipoTramite == 118 && Beneficiario != null && Beneficiario.IdCalidad != 189 && Beneficiario.IdCalidad != 215 && Beneficiario.IdCalidad != 275 && Beneficiario.IdCalidad != 276 && Beneficiario.IdCalidad != 277 && Beneficiario.IdCalidad != 278 && Beneficiario.IdCalidad != 294 && Beneficiario.IdCalidad != 295
				&& Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla != "HUM") {
				Pagos pagotipdoc = new Pagos();
				// Looks for payment code "1019" on the tramite. A null result means no receipt is
				// registered, which blocks the action.
				pagotipdoc = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, "1019");
				if (pagotipdoc == null) {
					UB.HabilitaAsocBen(false);
					MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
					Cancelar = true;
				}
			}
		}

		/// <summary>
		/// Runs before a stage is approved and sets Cancelar to true to block it. Cases where the
		/// refugee/asylee check is false are handled first. Then refugee re-cardings get a person
		/// check. After that come the stage-specific blocks, and the handler ends with the same
		/// receipt check as at registration.
		/// </summary>
		private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar) {
			// Verificar las observaciones surgidas en la revisión de verificación
			BloquarDatosObservados_3_Obs();
			if (ValidaRefugiadoAsilado() == false) {
				if (Beneficiario != null) {
					// At the printing stage, printing data must validate before the early returns
					// below end the method.
					if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "I") {
						if (!ValidarImpresion()) {
							Cancelar = true;
							return;
						}
					}
					// For these stages, approval ends here without the person check. Cancelar
					// keeps the value it had on entry.
					if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) ||
					    etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) ||
					    etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"])) return;
					if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) ||
					    etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) ||
						etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) ) return;
					// Any other stage with a beneficiary needs valid person data before it goes
					// on.
					if (!ValidarPersona()) {
						Cancelar = true;
						return;
					}
				}

				// The beneficiary-association stage runs its own full chain and always returns at
				// its end, so the Interpol and later blocks never run for it on this path.
				if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I") {
					if (Beneficiario != null) {
						if (!IRCEProv()) {
							Cancelar = true;
							return;
						}
						if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) ||
						    etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) ||
						    etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"])) 

							return;

						if (!ValidarPersona()) {
							Cancelar = true;
							return;
						}
						if (!ValidarPerSeaExt()) {
							Cancelar = true;
							return;
						}
						// With no motivo, proof of being up to date on residence extension is
						// required unless this is a re-carding. With a motivo, it is required only
						// if the person already holds a card.
						if (m_motivoTramite == "" && !ValidaReCarneTizacion() && !ValidaProrrogaRes()) {
							MessageBox.Show("La persona no se encuentra al dia en los pagos de Prórroga de Residencia. Verifique en el sistema", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
							Cancelar = true;
							return;
						}
						if (m_motivoTramite != "" && !ValidaReCarneTizacion()) {
							List<CarnetExtranjeria> carnets = new List<CarnetExtranjeria>();
							// The residence-extension check applies only if the person already
							// holds at least one card.
							carnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
							if (carnets.Count > 0 && !ValidaProrrogaRes()) {
							    MessageBox.Show("La persona no se encuentra al dia en los pagos de Prórroga de Residencia. Verifique en el sistema", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
							    Cancelar = true;
							    return;
							}
						}
					} else {
						MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						Cancelar = true;
						return;
					}
					// The initial date must load; if it fails, approval is blocked.
					if (!CargarFechaInicial()) {
						Cancelar = true;
						return;
					}
					if (!ValidaReCarneTizacion()) {
						// Verificar la multa que le corresponde por el excesivo tiempo sobre pasado
						if (diasExcedidos > 365) {
							// When the excess is more than 365 days (366 triggers it, 365 does
							// not), the whole form becomes read-only. This does not cancel the
							// approval itself: the prior-tramite check below still decides.
							UT.ActivarControlesporEstado(false);
							UB.ActivarControlesporEstado(false);
                            UE.ControlEtapaModoLectura(true);
							UP.ControlPagoModoLectura(true);
							SoloLecturaCamposDoc(true);
							HabilitarGrupoInicial(false);
							btnVerResolucion.Enabled = false;
						}
						if (!TramitePrevioAprobado()) {
							Cancelar = true;
							return;
						}
					}
					// Ends the method for this stage, whatever the re-carding result.
					return;
				}
			}
			// Refugees or asylees who are re-carding still need valid person data.
			if (ValidaRefugiadoAsilado() == true && ValidaReCarneTizacion() == true) {
				if (!ValidarPersona()) {
					Cancelar = true;
					return;
				}
			}

			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && etapaActual.Estado == "I") {
				if (!IRCEProv()) {
					Cancelar = true;
					return;
				}
				if (!TramitePrevioAprobado()) {
					Cancelar = true;
					return;
				}
				// Checks whether the person already has a humanitarian record. For quality 318
				// this decides whether the Interior Ministry letter is needed.
				bool tipohumanitarioexistente = VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona);
				// Quality ids 189, 215, 275–278, 294 and 295 always go through the letter route;
				// 318 does so only with no humanitarian record. A re-carding returns early and
				// needs no letter.
				if (Beneficiario.IdCalidad == 189 || Beneficiario.IdCalidad == 215 || Beneficiario.IdCalidad == 275 ||
                    Beneficiario.IdCalidad == 276 || Beneficiario.IdCalidad == 277 || Beneficiario.IdCalidad == 278 ||
					Beneficiario.IdCalidad == 294 || Beneficiario.IdCalidad == 295 || (Beneficiario.IdCalidad == 318 && tipohumanitarioexistente == false)) {

					if ( ValidaReCarneTizacion())
						return;

					if (!ValidarOficMinInter()) {
						Cancelar = true;
						return;
					}
					// The letter must also be saved, as GraboMin shows. When it is saved and
					// valid, the method returns with Cancelar false and skips every check below.
					if (GraboMin == false) {
						MessageBox.Show("Se requiere grabar los datos del Oficio del Min. Interior", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
						ctlMinInter.Focus();
						Cancelar = true;
						return;
					} else {
						if (ValidarOficMinInter()) {
							Cancelar = false;
							return;
						}
					}
				}
				// Venezuelan nationals on type 118 with quality sigla "HUM" take the visa route.
				// The initial date is locked, and the same GraboMin flag gates the saved visa
				// data.
				if (tramiteInmActual.IdTipoTramite == 118 && Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM") {
					ctlFechaInicial.Enabled = false;
					if (!ValidarVisa(tipohumanitarioexistente)) {
						Cancelar = true;
						return;
					}
					if (GraboMin == false) {
						MessageBox.Show("Se requiere grabar los datos de la Visa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
						ctlMinInter.Focus();
						Cancelar = true;
						return;
					} else {
						if (ValidarVisa(tipohumanitarioexistente)) {
							Cancelar = false;
							return;
						}
					}
                } else if (m_motivoTramite == "L") {
                    // Reads only the latest migration movement (top 1). Having none blocks
                    // approval.
                    List<MovMigra> movimientos = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                    if (movimientos == null || movimientos.Count == 0) {
                        MessageBox.Show("No se encontraron movimientos migratorios.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						Cancelar = true;
						return;
                    }
                    // Only when that latest movement is of type "E" is an Interpol letter
                    // required, and then only if PresentaInterpol is true.
                    if (movimientos[0].Tipo == "E") {
                        if( PresentaInterpol() ){
							if (!ValidarInterpol()) {
								Cancelar = true;
								return;
							}
							if (GraboInt == false) {
								MessageBox.Show("Se requiere grabar los datos del oficio de Interpol", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
								ctlInterpol.Focus();
								Cancelar = true;
								return;
							} else {
								if (ValidarInterpol())
									Cancelar = false;
							}
						}
					}
                } else if (m_motivoTramite == "C") {
					// Motive "C" needs the Interpol letter whenever PresentaInterpol is true, with
					// no movement lookup.
					if (PresentaInterpol() ){
						if (!ValidarInterpol()) {
							Cancelar = true;
							return;
						}
						if (GraboInt == false) {
							MessageBox.Show("Se requiere grabar los datos del oficio de Interpol", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
							ctlInterpol.Focus();
							Cancelar = true;
							return;
						} else {
							if (ValidarInterpol())
								Cancelar = false;
						}
					}
                } else if (m_motivoTramite == "V") {
					// Motive "V" follows the same Interpol rule as "C".
					if (PresentaInterpol() ){
						if (!ValidarInterpol()) {
							Cancelar = true;
							return;
						}
						if (GraboInt == false) {
							MessageBox.Show("Se requiere grabar los datos del oficio de Interpol", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
							ctlInterpol.Focus();
							Cancelar = true;
							return;
						} else {
							if (ValidarInterpol())
								Cancelar = false;
						}
					}
				}
			}

            // Updating beneficiary data requires an active migratory quality. It also repeats the
            // residence-extension rule for people who already hold a card.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && etapaActual.Estado == "I") {
				if (!IRCEProv()) {
					Cancelar = true;
					return;
				}
				ValidarOrganizacion();
				if (!ValidaCalMigActiva()) {
					MessageBox.Show("La Calidad Migratoria de la Persona no se encuentra activa. Registre la Calidad Migratoria correcta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
					Cancelar = true;
					return;
				}
				if (m_motivoTramite != "" && !ValidaReCarneTizacion()) {
					List<CarnetExtranjeria> carnets = new List<CarnetExtranjeria>();
					carnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
					if (carnets.Count > 0 && !ValidaProrrogaRes()) {
						MessageBox.Show("La persona no se encuentra al dia en los pagos de Prórroga de Residencia. Verifique en el sistema", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Cancelar = true;
						return;
					}
				}
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]) && etapaActual.Estado == "I") {
				if (!IRCEProv()) {
					Cancelar = true;
					return;
				}
				// Reloads the stage control and then lists the stages again from the service, so
				// the test works on fresh data rather than etapaActual.
				UE.CargarEtapas(tramiteInmActual);
				List<EtapaTramiteInm> etapastram = new List<EtapaTramiteInm>();
				etapastram = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tramiteInmActual.NumeroTramite);

				foreach (EtapaTramiteInm eti in etapastram) {
					// If the listed stages still show biometría in state "I", approval is blocked,
					// and the loop stops at the first match. The return below runs either way, so
					// no later check runs for this stage.
					if (eti.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]) && eti.Estado == "I") {
						MessageBox.Show("Esta Etapa no puede ser finalizada en esta ventanilla", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						Cancelar = true;
						break;
					}
				}
				return;
			}

			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && etapaActual.Estado == "I") {
				if (!IRCEProv()) {
					Cancelar = true;
					return;
				}
				// Only quality 318 needs the residence date updated before print authorization.
				if (Beneficiario.IdCalidad == 318) {
					if (!ActualizarFechaResi()) {
						Cancelar = true;
						return;
					}
				}
			}

			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "I") {
				bool validaImpre = ValidarImpresion();
				if (!validaImpre) {
					Cancelar = true;
					return;
				}
			}

			// Same exemption and receipt rule as at the end of UE_EtapasRegistro.
			if (m_exoderpagtram5 != null)
				return;

			if (tramiteInmActual.IdTipoTramite == 118 && Beneficiario.IdCalidad != 189 && Beneficiario.IdCalidad != 215 && Beneficiario.IdCalidad != 275 && Beneficiario.IdCalidad != 276 && Beneficiario.IdCalidad != 277 && Beneficiario.IdCalidad != 278 && Beneficiario.IdCalidad != 294 && Beneficiario.IdCalidad != 295
				&& Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla != "HUM") {
				Pagos pagotipdoc = new Pagos();
				pagotipdoc = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, "1019");
				if (pagotipdoc == null) {
					UB.HabilitaAsocBen(false);
					MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
					Cancelar = true;
				}
			}
		}
		/// <summary>
		/// Returns false only when no tramite is loaded; with one loaded, every branch returns
		/// true. A dependency whose trimmed id is "25" returns before anything else is touched.
		/// </summary>
		private bool IRCEProv() {
			if (tramiteInmActual != null) {
				Dependencia dep = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
				if (dep.IdDependencia.Trim() == "25")
					return true;
				else {
					// Tramite numbers that do not start with "LM" first pass the beneficiary's
					// birth date and the tramite date to Funciones.CalcularEdad.
					if (tramiteInmActual.NumeroTramite.Substring(0, 2) != "LM") {
						Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, tramiteInmActual.FechaHora);
						return true;
					}else
						return true;	
				}
			}
			return false;
		}
	}
}
