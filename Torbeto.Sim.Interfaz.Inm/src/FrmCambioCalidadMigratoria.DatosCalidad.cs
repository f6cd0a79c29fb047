/*
 * Fills the change-of-migratory-status form from remote service data and checks whether the person
 * may start the request. CargarDatosCalidad reads the request record into m_CCM and the person
 * into m_persona. It shows current and requested status from Globales.CalidadMigratoriaMaestro,
 * works out an expiry date from m_DocumentoResolucion, and sets which duration controls are
 * visible. When there is no record, or a reviewer file exists at certain stages, it hands the
 * requested status to MostrarCalSolicitadaActualizada, which takes it from the reviewer file.
 * CargarDatosAdicionales sets m_DocumentoResolucion, so the expiry date only appears if it ran
 * before CargarDatosCalidad; ActualizarTramite reloads the request and ValidarPersona gates who
 * may file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmCambioCalidadMigratoria : System.Windows.Forms.Form
	{
		/// <summary>
		/// Does nothing when m_tramiteInm is null. Otherwise it takes one of two branches: with a
		/// stored request record it fills every field from that record; without one it fills the
		/// current status from the person and the requested status from the reviewer file. Both
		/// branches then share the appeal check and the per-status overrides at the end, which run
		/// last and so win over any earlier visibility settings.
		/// </summary>
		private void CargarDatosCalidad(TramiteInm m_tramiteInm)
		{
			try
			{
				if (m_tramiteInm != null)
				{
					// Both results are kept in fields because MostrarCalSolicitadaActualizada and
					// ValidarPersona read m_CCM and m_persona later instead of taking them as
					// arguments.
					this.m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
					this.m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
					if (this.m_CCM != null)
					{
						// Each status id is looked up in the CalidadMigratoriaMaestro indexer.
						// Text shows the sigla, while Tag keeps the numeric id as an int, which
						// the cast at the id 340 check further down depends on.
						this.ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalAnterior].Sigla;
						this.ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalAnterior].Descripcion;
						// A null Tipo is shown as an empty string. The letter placed in
						// cmdTipoCalidad.Text is later switched on ("T" or "R") to choose how the
						// expiry date is computed.
						this.cmdTipoCalidad.Text = ((Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].Tipo != null) ? Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].Tipo : "");
						this.ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].Sigla;
						this.ctlCalMigNueva.Text = Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].Descripcion;
						this.ctlCodCalmigActual.Tag = this.m_CCM.IdCalAnterior;
						this.ctlCodCalmigNueva.Tag = this.m_CCM.IdCalSolicitada;
						this.ctlDescTipoCal.Text = ((Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].DescripcionTipo != null) ? Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].DescripcionTipo : "");
						this.ctlTiempoVisa.Text = this.m_CCM.Permanencia.ToString();
						// A permanence measured in years ("A") reveals the five agreement
						// checkboxes and loads their state from the record. Other units leave the
						// checkboxes' visibility as it already was.
						if (this.m_CCM.TipoPermanencia.Trim() == "A")
						{
							this.chkCArg.Visible = true;
							this.chkAMSur.Visible = true;
							this.chkRegResid.Visible = true;
							this.chkAMSur.Checked = this.m_CCM.AcuerdoMercoSur;
							this.chkCArg.Checked = this.m_CCM.ConvenioArgentina;
							this.chkRegResid.Checked = this.m_CCM.RegularResidencia;
							this.chkFamPeru.Checked = this.m_CCM.FamResPeru;
							this.chkVencIndef.Checked = this.m_CCM.ConvAcueVencIndef;
							this.chkAMSur.Visible = true;
							this.chkCArg.Visible = true;
							this.chkRegResid.Visible = true;
							this.chkFamPeru.Visible = true;
							this.chkVencIndef.Visible = true;
						}
						// label3 shows the permanence unit. For the listed special status
						// descriptions, ctltiempo is preset: index 0 under days, index 1 under
						// years. The "R" expiry case below reads the first letter of the selected
						// item's text, so this choice feeds that calculation.
						string tipoPermanencia;
						if ((tipoPermanencia = this.m_CCM.TipoPermanencia) != null)
						{
							switch (tipoPermanencia)
							{
							case "D":
								this.label3.Text = "DIAS";
								if (this.ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || this.ctlCalMigNueva.Text.Trim() == "CONSULAR" || this.ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || this.ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || this.ctlCalMigNueva.Text.Trim() == "OFICIAL" || this.ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || this.ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || this.ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || this.ctlCalMigNueva.Text.Trim() == "COOPERANTE")
								{
									this.ctltiempo.SelectedIndex = 0;
								}
								break;
							case "M":
								this.label3.Text = "MESES";
								break;
							case "A":
								this.label3.Text = "AÑOS";
								if (this.ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || this.ctlCalMigNueva.Text.Trim() == "CONSULAR" || this.ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || this.ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || this.ctlCalMigNueva.Text.Trim() == "OFICIAL" || this.ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || this.ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || this.ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || this.ctlCalMigNueva.Text.Trim() == "COOPERANTE")
								{
									this.ctltiempo.SelectedIndex = 1;
								}
								break;
							}
						}
						// The expiry date is the resolution's send date plus Permanencia. Under
						// "T", Permanencia 90 gives the date 90 days after sending. Under "R" the
						// unit comes from ctltiempo: with an "A" item and Permanencia 2, the
						// result is the same day two years on. An empty ctltiempo, or any other
						// type letter, leaves ctlFecha untouched.
						if (this.m_DocumentoResolucion != null)
						{
							if (this.m_DocumentoResolucion.FechaEnvio != null)
							{
								string tipoCalidad;
								if ((tipoCalidad = this.cmdTipoCalidad.Text) != null)
								{
									DateTime fechaVencimiento;
									switch (tipoCalidad)
									{
									case "T":
										fechaVencimiento = this.m_DocumentoResolucion.FechaEnvio.Value.AddDays(this.m_CCM.Permanencia);
										this.ctlFecha.Text = fechaVencimiento.ToShortDateString();
										break;
									case "R":
										if (this.ctltiempo.Text != "")
										{
											if (this.ctltiempo.Text.Substring(0, 1) == "D")
											{
												fechaVencimiento = this.m_DocumentoResolucion.FechaEnvio.Value.AddDays(this.m_CCM.Permanencia);
												this.ctlFecha.Text = fechaVencimiento.ToShortDateString();
											}
											if (this.ctltiempo.Text.Substring(0, 1) == "A")
											{
												fechaVencimiento = this.m_DocumentoResolucion.FechaEnvio.Value.AddYears(this.m_CCM.Permanencia);
												this.ctlFecha.Text = fechaVencimiento.ToShortDateString();
											}
										}
										break;
									}
								}
							}
							// The approval and expiry dates are shown only when both exist.
							// Because this check sits inside the resolution check, these dates
							// stay blank whenever no resolution document was loaded.
							if (this.m_CCM.FechaAprobacion != null && this.m_CCM.FechaVencimiento != null)
							{
								this.ctlFechaApro.Text = Convert.ToString(this.m_CCM.FechaAprobacion);
								this.ctlFechaVenci.Text = Convert.ToString(this.m_CCM.FechaVencimiento);
							}
						}
						// When a reviewer file exists on a visa request or a status change, the
						// requested-status selectors are locked so the values from the record
						// cannot be edited.
						int expedientesRevisorTipo = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
						if (expedientesRevisorTipo > 0 && (this.m_tipoTramite == (int)TipoTramiteIMN.SOL_VISA || this.m_tipoTramite == (int)TipoTramiteIMN.CAM_CALMIG))
						{
							this.cmdTipoCalidad.Enabled = false;
							this.ctlCodCalmigNueva.Enabled = false;
						}
						int expedientesRevisorEtapa = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
						// At stages 11, 12, 46 or 13 with a reviewer file, the requested status is
						// overwritten from that file. m_CCM is non-null here, so
						// MostrarCalSolicitadaActualizada skips its type defaults and only
						// rewrites the sigla, Tag and description.
						if (expedientesRevisorEtapa > 0 && (this.m_etapaActual.IdEtapa == 11 || this.m_etapaActual.IdEtapa == 12 || this.m_etapaActual.IdEtapa == 46 || this.m_etapaActual.IdEtapa == 13))
						{
							this.MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);
						}
						this.userBeneficiario1.ActivarControlesporEstado(false);
						this.cmdDocumentosAdjuntos.Enabled = true;
						// On a status change to id 340, the agreement checkboxes and the duration
						// are frozen. Indefinite expiry is forced on only when the current status
						// Tag is also 340.
						if (this.m_CCM.IdCalSolicitada == 340 && this.tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
						{
							this.chkCArg.Enabled = false;
							this.chkAMSur.Enabled = false;
							this.chkRegResid.Enabled = false;
							this.chkFamPeru.Enabled = false;
							this.chkVencIndef.Enabled = false;
							this.ctlTiempoVisa.ReadOnly = true;
							if ((int)this.ctlCodCalmigActual.Tag == 340)
							{
								this.chkVencIndef.Checked = true;
							}
						}
					}
					else
					{
						// Without a record, the current status comes from the person. The type
						// letter maps to a description (T, R, I, N); any other letter leaves
						// ctlDesTipoCalActual unchanged. MostrarCalSolicitadaActualizada, called
						// next, repeats this same mapping.
						if (this.m_persona != null)
						{
							this.ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Sigla;
							this.ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Descripcion.ToString();
							this.ctlCodCalmigActual.Tag = this.m_persona.IdCalidad;
							string tipoCalidadActual;
							if ((tipoCalidadActual = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Tipo) != null)
							{
								if (!(tipoCalidadActual == "T"))
								{
									if (!(tipoCalidadActual == "R"))
									{
										if (!(tipoCalidadActual == "I"))
										{
											if (tipoCalidadActual == "N")
											{
												this.ctlDesTipoCalActual.Text = "NO DEFINIDO";
											}
										}
										else
										{
											this.ctlDesTipoCalActual.Text = "INMIGRANTE";
										}
									}
									else
									{
										this.ctlDesTipoCalActual.Text = "RESIDENTE";
									}
								}
								else
								{
									this.ctlDesTipoCalActual.Text = "TEMPORAL";
								}
							}
						}
						// Called unconditionally here, but it only fills the requested status when
						// a reviewer file exists.
						this.MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);
						int expedientesRevisorSinCCM = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
						// Stage 12 disables the beneficiary controls whether or not a reviewer
						// file exists. Stage 13 locks the requested-status selectors when a
						// reviewer file exists and unlocks them when it does not.
						if (expedientesRevisorSinCCM > 0)
						{
							if (this.m_etapaActual.IdEtapa == 12)
							{
								this.userBeneficiario1.ActivarControlesporEstado(false);
							}
							if (this.m_etapaActual.IdEtapa == 13)
							{
								this.cmdTipoCalidad.Enabled = false;
								this.ctlCodCalmigNueva.Enabled = false;
							}
						}
						else
						{
							if (this.m_etapaActual.IdEtapa == 12)
							{
								this.userBeneficiario1.ActivarControlesporEstado(false);
							}
							if (this.m_etapaActual.IdEtapa == 13)
							{
								this.cmdTipoCalidad.Enabled = true;
								this.ctlCodCalmigNueva.Enabled = true;
							}
						}
					}
					// The first list entry whose number matches this request decides the appeal
					// state. An active appeal (bApelacion set and not bAnulado) shows the label
					// and enables the appeal button. A void or absent appeal, no matching entry, a
					// null list or an empty list all clear the label and disable the button.
					this.m_ApelTramListaDIN4 = Globales.ServicioRemoto.ListTramRegApeladosDINDG(this.tramiteInmActual.NumeroTramite);
					bool enabled = false;
					if (this.m_ApelTramListaDIN4 != null && this.m_ApelTramListaDIN4.Count > 0)
					{
						foreach (ApelacionTramite apelacion in this.m_ApelTramListaDIN4)
						{
							if (apelacion.sNumeroTramite == this.tramiteInmActual.NumeroTramite)
							{
								if (apelacion.bApelacion && !apelacion.bAnulado)
								{
									this.lblApelacion.Text = "TRÁMITE APELADO";
									this.btnApelarCCM.Enabled = true;
									enabled = true;
									break;
								}
								enabled = false;
								break;
							}
						}
						if (!enabled)
						{
							this.lblApelacion.Text = "";
							this.btnApelarCCM.Enabled = false;
						}
					}
					else
					{
						this.lblApelacion.Text = "";
						this.btnApelarCCM.Enabled = false;
					}
					// These overrides run after both branches. RENTISTA and PERMANENTE hide every
					// duration control and empty the time text. label3 gets "R" here or "I" for
					// INMIGRANTE, which hidden or not still replaces the unit word.
					if (this.ctlCalMigNueva.Text.Trim() == "RENTISTA" || this.ctlCalMigNueva.Text.Trim() == "PERMANENTE")
					{
						this.label7.Visible = false;
						this.ctlFecha.Visible = false;
						this.ctlTiempoVisa.Visible = false;
						this.label3.Text = "R";
						this.label3.Visible = false;
						this.ctlTiempoVisa.Text = "";
						this.ctltiempo.Visible = false;
					}
					if (this.ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
					{
						this.label3.Text = "I";
					}
					// AIM and AIA fix the duration at 2 years in a read-only field. When the
					// record flags indefinite expiry, the duration controls are hidden instead.
					// With no record at all, the 2-year value is shown. AIM hides chkCArg and AIA
					// hides chkAMSur.
					if (this.ctlCodCalmigNueva.Text == "AIM")
					{
						this.chkCArg.Visible = false;
						this.ctlTiempoVisa.Enabled = false;
						this.ctlFecha.Visible = false;
						this.ctltiempo.Visible = false;
						this.label3.Visible = true;
						this.label3.Text = "AÑOS";
						if (this.m_CCM != null)
						{
							if (this.m_CCM.ConvAcueVencIndef)
							{
								this.label7.Visible = false;
								this.ctlTiempoVisa.Visible = false;
								this.ctltiempo.Visible = false;
								this.label3.Visible = false;
							}
							else
							{
								this.label7.Visible = true;
								this.ctlTiempoVisa.Visible = true;
								this.label3.Visible = true;
								this.ctlTiempoVisa.Text = "2";
							}
						}
						else
						{
							this.label7.Visible = true;
							this.ctlTiempoVisa.Visible = true;
							this.label3.Visible = true;
							this.ctlTiempoVisa.Text = "2";
						}
					}
					if (this.ctlCodCalmigNueva.Text == "AIA")
					{
						this.chkAMSur.Visible = false;
						this.ctlTiempoVisa.Enabled = false;
						this.ctlFecha.Visible = false;
						this.ctltiempo.Visible = false;
						this.label3.Visible = true;
						this.label3.Text = "AÑOS";
						if (this.m_CCM != null)
						{
							if (this.m_CCM.ConvAcueVencIndef)
							{
								this.label7.Visible = false;
								this.ctlTiempoVisa.Visible = false;
								this.ctltiempo.Visible = false;
								this.label3.Visible = false;
							}
							else
							{
								this.label7.Visible = true;
								this.ctlTiempoVisa.Visible = true;
								this.label3.Visible = true;
								this.ctlTiempoVisa.Text = "2";
							}
						}
						else
						{
							this.label7.Visible = true;
							this.ctlTiempoVisa.Visible = true;
							this.label3.Visible = true;
							this.ctlTiempoVisa.Text = "2";
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure from the service or a lookup is passed to SimException.LanzarError.
				// Controls filled before the failure keep the values they already had.
				SimException.LanzarError(ex);
			}
		}
		private void MostrarCalSolicitadaActualizada(string sNumeroTramite)
		{
			if (this.m_persona != null)
			{
				this.ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Sigla;
				this.ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Descripcion.ToString();
				this.ctlCodCalmigActual.Tag = this.m_persona.IdCalidad;
				string tipoCalidadActual;
				if ((tipoCalidadActual = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Tipo) != null)
				{
					if (!(tipoCalidadActual == "T"))
					{
						if (!(tipoCalidadActual == "R"))
						{
							if (!(tipoCalidadActual == "I"))
							{
								if (tipoCalidadActual == "N")
								{
									this.ctlDesTipoCalActual.Text = "NO DEFINIDO";
								}
							}
							else
							{
								this.ctlDesTipoCalActual.Text = "INMIGRANTE";
							}
						}
						else
						{
							this.ctlDesTipoCalActual.Text = "RESIDENTE";
						}
					}
					else
					{
						this.ctlDesTipoCalActual.Text = "TEMPORAL";
					}
				}
			}
			if (Globales.ServicioRemoto.ExisteExpedienteRevisor(sNumeroTramite) > 0)
			{
				// The fresh instance is replaced at once by the service result, which is then
				// indexed without a null check.
				ExpedienteRevisor expedienteRevisor = new ExpedienteRevisor();
				expedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(sNumeroTramite);
				if (this.m_CCM == null)
				{
					string tipoCalidadSolicitada;
					if ((tipoCalidadSolicitada = Globales.CalidadMigratoriaMaestro[expedienteRevisor.nIdCalidad].Tipo) != null)
					{
						if (!(tipoCalidadSolicitada == "T"))
						{
							if (!(tipoCalidadSolicitada == "R"))
							{
								if (!(tipoCalidadSolicitada == "I"))
								{
									if (tipoCalidadSolicitada == "N")
									{
										this.ctlDescTipoCal.Text = "NO DEFINIDO";
										this.cmdTipoCalidad.SelectedIndex = 3;
									}
								}
								else
								{
									this.ctlDescTipoCal.Text = "INMIGRANTE";
									this.cmdTipoCalidad.SelectedIndex = 2;
									this.label3.Text = "";
								}
							}
							else
							{
								this.ctlDescTipoCal.Text = "RESIDENTE";
								this.cmdTipoCalidad.SelectedIndex = 1;
								this.label3.Text = "AÑOS";
								if (expedienteRevisor.nIdCalidad == 340 && this.tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
								{
									this.ctlTiempoVisa.Text = "2";
								}
								else
								{
									this.ctlTiempoVisa.Text = "1";
								}
								// Under the resident type, sigla "SUS" blanks the unit label and
								// shows the ctltiempo selector, while "PMT" only blanks the unit
								// label.
								if (Globales.CalidadMigratoriaMaestro[expedienteRevisor.nIdCalidad].Sigla == "SUS")
								{
									this.label3.Text = "";
									this.ctltiempo.Visible = true;
								}
								if (Globales.CalidadMigratoriaMaestro[expedienteRevisor.nIdCalidad].Sigla == "PMT")
								{
									this.label3.Text = "";
								}
							}
						}
						else
						{
							this.ctlDescTipoCal.Text = "TEMPORAL";
							this.cmdTipoCalidad.SelectedIndex = 0;
							this.label3.Text = "DIAS";
							this.ctlTiempoVisa.Text = "90";
						}
					}
				}
				// The text checked here may have been set by this call or by the earlier record
				// load, so an existing RESIDENTE from m_CCM also reveals the checkboxes.
				if (this.ctlDescTipoCal.Text.Trim() == "RESIDENTE")
				{
					this.chkCArg.Visible = true;
					this.chkAMSur.Visible = true;
					this.chkRegResid.Visible = true;
					this.chkFamPeru.Visible = true;
					this.chkVencIndef.Visible = true;
				}
				this.ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[expedienteRevisor.nIdCalidad].Sigla;
				this.ctlCodCalmigNueva.Tag = expedienteRevisor.nIdCalidad;
				this.ctlCalMigNueva.Text = expedienteRevisor.CalidadMigratoria;
				if (this.ctlCalMigNueva.Text.Trim() == "RENTISTA" || this.ctlCalMigNueva.Text.Trim() == "PERMANENTE")
				{
					this.label7.Visible = false;
					this.ctlFecha.Visible = false;
					this.ctlTiempoVisa.Visible = false;
					this.label3.Text = "";
					this.label3.Visible = false;
					this.ctlTiempoVisa.Text = "";
					this.ctltiempo.Visible = false;
				}
				// For the special descriptions that are resident type, the fixed unit label is
				// hidden and the ctltiempo selector is shown, so the unit is chosen by hand.
				if (this.ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || this.ctlCalMigNueva.Text.Trim() == "CONSULAR" || this.ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || this.ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || this.ctlCalMigNueva.Text.Trim() == "OFICIAL" || this.ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || this.ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || this.ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || this.ctlCalMigNueva.Text.Trim() == "COOPERANTE")
				{
					if (Globales.CalidadMigratoriaMaestro[expedienteRevisor.nIdCalidad].Tipo == "R")
					{
						this.label3.Text = "";
						this.label3.Visible = false;
						this.ctltiempo.Visible = true;
					}
				}
			}
		}
		/// <summary>
		/// Runs only for a status change request. It fills the exit document, organization, latest
		/// notification, report and resolution fields. Each document lookup tries its parameter
		/// keys in order and keeps the first non-null result; the resolution found is stored in
		/// m_DocumentoResolucion for the expiry calculation.
		/// </summary>
		private void CargarDatosAdicionales(int TipoTra)
		{
			if (TipoTra != (int)TipoTramiteIMN.CAM_CALMIG)
			{
				return;
			}
			string nroDocSalida = (this.tramiteInmActual.NroDocSalida != null) ? this.tramiteInmActual.NroDocSalida : "";
			this.ctlInterpol.Text = nroDocSalida;
			string fechaDocSalida = (this.tramiteInmActual.FechaDocSalida != null) ? this.tramiteInmActual.FechaDocSalida.ToString() : "";
			this.ctlFechaInterpol.Text = fechaDocSalida;
			if (this.tramiteInmActual.IdOrganizacion != null)
			{
				this.ctlCodEntidad.Text = this.tramiteInmActual.IdOrganizacion.ToString();
				// OrganizacionLeer's result is dereferenced directly, so a missing organization
				// for a set id would raise here.
				this.m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(this.tramiteInmActual.IdOrganizacion.Value);
				this.ctlEntidad.Text = this.m_organizacion.Nombre;
			}
			this.colNotificacion = Globales.ServicioRemoto.NotificacionListarPorNroTramite(this.tramiteInmActual.NumeroTramite);
			if (this.colNotificacion.Count != 0)
			{
				// int.Parse of Count's text equals Count, so this takes the last notification in
				// the list: with 3 notifications, index 2.
				this.m_notificacion = this.colNotificacion[int.Parse(this.colNotificacion.Count.ToString()) - 1];
				this.ctlNroNotif.Text = this.m_notificacion.NumeroNot.ToString();
				this.ctlFechaNotif.Text = this.m_notificacion.FechaHoraEmision.ToShortDateString();
			}
			// The report uses a three-key fallback; if all three lookups return null, the report
			// fields stay blank.
			this.col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);
			if (this.col_Informe == null)
			{
				this.col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
			}
			if (this.col_Informe == null)
			{
				this.col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
			}
			if (this.col_Informe != null)
			{
				this.ctlInforme.Text = this.col_Informe.NumeroDoc;
				this.ctlFechaInforme.Text = this.col_Informe.FechaEmision.ToString();
			}
			// The resolution uses a five-key fallback; the last key is a notification document,
			// which is handled differently below.
			this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
			if (this.m_DocumentoResolucion == null)
			{
				this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
			}
			if (this.m_DocumentoResolucion == null)
			{
				this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
			}
			if (this.m_DocumentoResolucion == null)
			{
				this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
			}
			if (this.m_DocumentoResolucion == null)
			{
				this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
			}
			if (this.m_DocumentoResolucion != null)
			{
				// A document with id "CDN" fills the notification fields and overrides the values
				// set from the notification list. Any other document fills the resolution fields.
				// A null send date leaves the date field unchanged.
				if (this.m_DocumentoResolucion.IdDocumento == "CDN")
				{
					this.ctlNroNotif.Text = this.m_DocumentoResolucion.NumeroDoc;
					if (this.m_DocumentoResolucion.FechaEnvio != null)
					{
						this.ctlFechaNotif.Text = Convert.ToDateTime(this.m_DocumentoResolucion.FechaEnvio).ToShortDateString();
						return;
					}
				}
				else
				{
					this.ctlRD.Text = this.m_DocumentoResolucion.NumeroDoc;
					if (this.m_DocumentoResolucion.FechaEnvio != null)
					{
						this.ctlFechaNumResDir.Text = Convert.ToDateTime(this.m_DocumentoResolucion.FechaEnvio).ToShortDateString();
					}
				}
			}
		}
		/// <summary>
		/// Re-reads the request, recomputes the stage from the fresh record, and reruns the
		/// TramiteCargado handler so the form reflects the stored state. The stage must be computed
		/// before the handler runs so the handler sees the new stage.
		/// </summary>
		private void ActualizarTramite()
		{
			this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
			this.m_etapaActual = this.userEtapas1.EtapaActual(this.tramiteInmActual);
			this.userTramite1_TramiteCargado(this.userTramite1, this.tramiteInmActual);
			this.userTramite1.ActualilizarEstadoTramite();
		}
		/// <summary>
		/// Returns true when no person is loaded. Otherwise it applies these checks in order: a
		/// current type of N blocks; a last movement of type N warns and asks; no movements blocks;
		/// no carnet blocks unless the current type is T; with a carnet, this year's annual fee is
		/// required.
		/// </summary>
		private bool ValidarPersona()
		{
			bool result;
			if (this.m_persona != null)
			{
				if (Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Tipo == "N")
				{
					MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. \r\n Debe acercarse actualizar sus datos ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					result = false;
				}
				else
				{
					// Asks for one movement (top 1) and reads ultimosMovimientos[0] as the most recent crossing.
					// With no movements at all, the request is blocked.
					List<MovMigra> ultimosMovimientos = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(this.m_persona.IdPersona, 1);
					if (ultimosMovimientos.Count > 0)
					{
						// Answering Yes lets the check continue on to the carnet step despite the
						// undefined movement.
						if (Globales.CalidadMigratoriaMaestro[ultimosMovimientos[0].IdCalidad].Tipo == "N")
						{
							MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, \r\n Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							if (MessageBox.Show("¿Desea continuar bajo su responsabilidad?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
							{
								result = false;
								return result;
							}
						}
					}
					else
					{
						MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el tramite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						result = false;
						return result;
					}
					// The new instance is discarded; only the service result is used.
					CarnetExtranjeria carnetExtranjeria = new CarnetExtranjeria();
					carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(this.m_persona.IdPersona);
					// A person of type T passes without a carnet. The fee check below runs only
					// when a carnet exists.
					if (carnetExtranjeria == null && Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Tipo != "T")
					{
						MessageBox.Show("Beneficario No tiene Carné Activo Valido", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						result = false;
					}
					else
					{
						if (carnetExtranjeria != null)
						{
							List<PagoTasaAnual> pagosTasaAnual = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(carnetExtranjeria.NumeroCarnet);
							if (pagosTasaAnual != null)
							{
								foreach (PagoTasaAnual pago in pagosTasaAnual)
								{
									// AnoPago is compared as text against m_fechaActual's year
									// rendered as text, and the first match accepts the person.
									if (pago.AnoPago == this.m_fechaActual.Year.ToString())
									{
										result = true;
										return result;
									}
								}
								// Every entry of the list is examined: if none matches the
								// current year the fee counts as unpaid and the method returns.
								// An empty list, or a null one, falls through to the acceptance
								// below.
								if (pagosTasaAnual.Count > 0)
								{
									MessageBox.Show("no se ha realizado el Pago de la Tasa Anual", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									result = false;
									return result;
								}
							}
						}
						result = true;
					}
				}
			}
			else
			{
				result = true;
			}
			return result;
		}
	}
}
