/*
 * Records a pre-evaluation decision for an immigration procedure from this form and, on
 * pre-approval, moves the procedure to its next stage. The method reads the procedure's stages and
 * base record through the remote service. It then checks the current state, procedure type, filing
 * date and current stage, registers the decision, and refreshes the pre-evaluation label, checkbox
 * and attached-requirements text from the stored record. Along the way it replaces the
 * m_tramiteInm and m_listaEtapaTramite fields with fresh copies from the service, so later code on
 * the form sees the reloaded values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {
		/// <summary>
		/// Returns "OK" both when the decision is saved and when an earlier step stops the flow (no
		/// quality-change record for type 58, or a false result from an extension save), so "OK"
		/// alone does not prove a save. It returns "" when any check fails. The switch below
		/// handles the codes A, D, S, E and B; any other code skips the message but is still
		/// registered.
		/// </summary>
		private string cmdGuarPreEvaluacion(string pEstadoActual)
		{
			List<EtapaTramiteInm> listaEtTram = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
			EtapaTramiteInm etapa = new EtapaTramiteInm();
			if (listaEtTram.Count > 0)
			{
				// The last element of the returned stage list is taken as the current stage; with
				// an empty list the freshly constructed etapa stays in place.
				etapa = listaEtTram[listaEtTram.Count - 1];
			}

			Tramite tramite = new Tramite();
			// The base procedure record is read only for its FechaHora, used in the date check
			// below.
			tramite = Globales.ServicioRemoto.TramiteLeer(m_tramiteInm.NumeroTramite);
			TramiteInm tramiteInmEdit = new TramiteInm();

			// Only state P, types 55 to 58 and a filing date on or after the FECHA_NUEVO_TUPA
			// master parameter reach the save logic; for example, a type 57 filed the day before
			// that date falls through to return "".
			if (m_tramiteInm.EstadoActual == "P")
			{
				//////Valida el tipo de tramite MIGRATORIA
				if (m_tramiteInm.IdTipoTramite == 58 || m_tramiteInm.IdTipoTramite == 57 || m_tramiteInm.IdTipoTramite == 55 || m_tramiteInm.IdTipoTramite == 56)
				{
					//////Valida FECHA del tipo de tramite MIGRATORIA
					if (tramite.FechaHora.Date >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
					{
						//NUEVO CAMBIO MIGRATORIO
						CambioCalMig cambioCalMigratorio = Globales.ServicioRemoto.CambioCalMigLeer(sNumTram, false);
						// Type 58 needs an existing quality-change record; without one the user is
						// sent to that interface and the form closes. Types 55 to 57 continue
						// whether or not a record exists.
						if (cambioCalMigratorio == null && m_tramiteInm.IdTipoTramite == 58)
						{
							MessageBox.Show("Presione el botón 'GUARDAR' en el Interfaz de Cambio de Calidad Migratoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
							Close();
							return "OK";
						}
						else
						{
							if (m_tramiteInm.IdTipoTramite == 57)
							{
								// A false result from the extension save ends the method here,
								// before any pre-evaluation is registered.
								if (!GrabarProrroga())
								{
									return "OK";
								}
							}
							if (m_tramiteInm.IdTipoTramite == 56)
							{
								if (!GrabarProrrogaPerma())
								{
									return "OK";
								}
							}
						}

						// The decision is saved only while the current stage is the evaluation
						// stage named by ID_ETAPA_EVALUACION and its state is I; otherwise the
						// method returns "".
						if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) && etapa.Estado == "I")
						{
							TramiteInmPre tramiteInmPre = new TramiteInmPre();
							tramiteInmPre.NumeroTramite = m_tramiteInm.NumeroTramite;
							tramiteInmPre.RequisitoAdjunto = ctlrequisitosAdjunto.Text;
							tramiteInmPre.EstadoPre = pEstadoActual;
							string mensajeOperacion = "";

							// These cases only show messages; whether or not the label already
							// shows the same state, execution continues and the decision is
							// registered again.
							switch (pEstadoActual)
							{
								case "A":
									if (lblEstadoPre.Text == "Pre-Aprobado")
									{
										MessageBox.Show("Usted ya Pre-Aprobó el trámite.", "Mensaje", MessageBoxButtons.OK,
												MessageBoxIcon.Information);
									}
									else
									{
										mensajeOperacion = "Aprobará";
										tramiteInmPre.RequisitoAdjunto = "";
										MessageBox.Show("Usted Pre-" + mensajeOperacion + " el trámite.", "Mensaje",
												MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
									break;
								case "D":
									if (lblEstadoPre.Text == "Pre-Denegado")
									{
										MessageBox.Show("Usted ya Pre-Denegó el trámite.", "Mensaje", MessageBoxButtons.OK,
												MessageBoxIcon.Information);
									}
									else
									{
										mensajeOperacion = "Denegará";
										MessageBox.Show("Usted Pre-" + mensajeOperacion + " el trámite.", "Mensaje",
												MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
									break;

								case "S":
									if (lblEstadoPre.Text == "Pre-Sustraccion")
									{
										MessageBox.Show("Usted ya Pre-Sustracción el trámite.", "Mensaje", MessageBoxButtons.OK,
												MessageBoxIcon.Information);
									}
									else
									{
										mensajeOperacion = "Sustraerá";
										MessageBox.Show("Usted Pre-" + mensajeOperacion + " el trámite.", "Mensaje",
												MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
									break;
								case "E":
									if (lblEstadoPre.Text == "Pre-Desistido")
									{
										MessageBox.Show("Usted ya Pre-Desistió el trámite.", "Mensaje", MessageBoxButtons.OK,
												MessageBoxIcon.Information);
									}
									else
									{
										mensajeOperacion = "Desistirá";
										MessageBox.Show("Usted Pre-" + mensajeOperacion + " el trámite.", "Mensaje",
												MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
									break;

								case "B":
									if (lblEstadoPre.Text == "Pre-Abandonado")
									{
										MessageBox.Show("Usted ya Pre-Abandonó el trámite.", "Mensaje", MessageBoxButtons.OK,
												MessageBoxIcon.Information);
									}
									else
									{
										mensajeOperacion = "Abandonará";
										MessageBox.Show("Usted Pre-" + mensajeOperacion + " el trámite.", "Mensaje",
												MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
									break;
							}

							List<TramiteInmPre> listaPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramiteInm.NumeroTramite);
							if (listaPre.Count != 0)
							{
								listaPre[0].EstadoPre.ToString();
							}

							//de regreso a evaluador
							if (pEstadoActual != "A")
							{
								// Codes other than A reload the procedure and register the
								// decision only; the stage is left unchanged.
								string NroTramite = "";
								TramiteInmPre tramiteInmPre1 = new TramiteInmPre();
								NroTramite = m_tramiteInm.NumeroTramite;
								m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(NroTramite, false);

								TramiteInmPre tramiteInmPrenew = new TramiteInmPre();
								tramiteInmPrenew.NumeroTramite = m_tramiteInm.NumeroTramite;
								tramiteInmPrenew.RequisitoAdjunto = ctlrequisitosAdjunto.Text;
								tramiteInmPrenew.EstadoPre = pEstadoActual;

								Globales.ServicioRemoto.RegistrarPreEvaluacion(tramiteInmPrenew);
							}
							else //si es preaprobado
							{

								// Pre-approval registers the decision, then closes the reviewer
								// file, finishes the current stage and opens the next one, in that
								// order.
								string NroTramite = "";
								TramiteInmPre tramiteInmPre1 = new TramiteInmPre();
								EtapaTipoTramite etapaSiguiente = new EtapaTipoTramite();
								NroTramite = m_tramiteInm.NumeroTramite;
								m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(NroTramite, false);

								TramiteInmPre tramiteInmPre2 = new TramiteInmPre();
								tramiteInmPre2.NumeroTramite = m_tramiteInm.NumeroTramite;
								tramiteInmPre2.RequisitoAdjunto = ctlrequisitosAdjunto.Text;
								tramiteInmPre2.EstadoPre = pEstadoActual;

								// For type 55, the visa data is saved after this call, so a
								// non-numeric txtDuracionVisa makes Convert.ToInt32 throw
								// FormatException after the decision is already stored.
								Globales.ServicioRemoto.RegistrarPreEvaluacion(tramiteInmPre2);

								//PASO NUEVO PARA DATOS DE SOLICITUD DE VISA
								// Only a visa application (55) has visa data; the other types leave the box empty.
								if (m_tramiteInm.IdTipoTramite == 55)
									Globales.ServicioRemoto.RegistroDatosSolicitudVisa(m_tramiteInm.NumeroTramite,
										Convert.ToInt32(txtDuracionVisa.Text), cmbDuracionVisa.Text.ToString(), txtArchivo.Text, xArchivo, Globales.UsuarioActual.IdOperador, Globales.UsuarioActual.IdSesion);
								//FIN PASO NUEVO PARA DATOS DE SOLICITUD DE VISA

								Globales.ServicioRemoto.ExpedienteRevisorCuliminar(m_tramiteInm.NumeroTramite, Globales.UsuarioActual.IdOperador, m_tramiteInm.IdDependencia, "", "");

								//INICIO: finalizar etapa actual
								CargarEtapas();
								// The stage finished is m_etapaActual as it stands after
								// CargarEtapas, not the local etapa read at the start.
								Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);

								//INICIO: ponto en procesamiento la siguiente etapa
								m_listaEtapaTramite = new List<EtapaTramiteInm>();
								m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
								// The next stage comes from the type's stage sequence, keyed by
								// the stage read at the start, which the check above confirmed is
								// the evaluation stage.
								etapaSiguiente = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_tramiteInm.IdTipoTramite, etapa.IdEtapa);
								EtapaTramiteInm etapaNueva = new EtapaTramiteInm(m_tramiteInm.NumeroTramite, etapaSiguiente.IdEtapa, Globales.DependenciaConfigurada, null, "I", etapa.IdGarante, etapa.IdRepresentante, null, etapa.IdEtapa, "", true);
								Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapaNueva);
								//FIN: pongo en procesamiento la siguiente etapa
							}

							// The display is refreshed from the first stored pre-evaluation record
							// rather than from pEstadoActual, so it shows what the service holds.
							List<TramiteInmPre> listaPre2 = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramiteInm.NumeroTramite);
							if (listaPre2.Count > 0)
							{
								switch (listaPre2[0].EstadoPre.Trim())
								{
									case "A":
										lblEstadoPre.Text = "Pre-Aprobado";
										// Only A ticks chekDesfav; the other known codes clear it,
										// and the default case leaves it as it was while clearing
										// the label.
										chekDesfav.Checked = true;
										ctlrequisitosAdjunto.Text = listaPre2[0].RequisitoAdjunto;

										break;
									case "D":
										lblEstadoPre.Text = "Pre-Denegado";
										chekDesfav.Checked = false;
										ctlrequisitosAdjunto.Text = listaPre2[0].RequisitoAdjunto;
										break;
									case "S":
										lblEstadoPre.Text = "Pre-Sustraccion";
										chekDesfav.Checked = false;
										ctlrequisitosAdjunto.Text = listaPre2[0].RequisitoAdjunto;
										break;
									case "B":
										lblEstadoPre.Text = "Pre-Abandonado";
										chekDesfav.Checked = false;
										ctlrequisitosAdjunto.Text = listaPre2[0].RequisitoAdjunto;
										break;
									case "E":
										lblEstadoPre.Text = "Pre-Desistido";
										chekDesfav.Checked = false;
										ctlrequisitosAdjunto.Text = listaPre2[0].RequisitoAdjunto;
										break;
									// N is displayed here even though the save switch above has no
									// N case.
									case "N":
										lblEstadoPre.Text = "Pre-No Presentado";
										chekDesfav.Checked = false;
										ctlrequisitosAdjunto.Text = listaPre2[0].RequisitoAdjunto;
										break;
									default:
										lblEstadoPre.Text = "";
										ctlrequisitosAdjunto.Text = listaPre2[0].RequisitoAdjunto;
										break;
								}
							}

							return "OK";

						}
					}
				}
			}
			// Reached when the state is not P, the type is outside 55 to 58, or the filing date is
			// before the parameter date.
			return "";
		}
    }
}
