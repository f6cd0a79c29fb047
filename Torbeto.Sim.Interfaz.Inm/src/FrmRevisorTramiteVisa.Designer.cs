using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmRevisorTramiteVisa : Form
	{
		private void cmdRegistrarEstado_Click(object sender, EventArgs e)
		{
			int nIndiceSubsanar = 0;
			int nIndiceRevisado = 0;
			int nNoAprobados = 0;
			int nIdSubsanar = 0;
			string filtro = "REVISAR";
			Dictionary<string, object> estadoRevision = Globales.ServicioRemoto.TramiteInmEstadoRevision(this.m_expediente.sNumeroTramite);
			string sRespuesta = estadoRevision["Respuesta"].ToString();
			string sMensaje = estadoRevision["Mensaje"].ToString();
			Tramite tramite = new Tramite();
			tramite = Globales.ServicioRemoto.TramiteLeer(this.m_expediente.sNumeroTramite);
			TramiteInm tramiteInm = new TramiteInm();
			tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.m_expediente.sNumeroTramite, false);
			EtapaTramiteInm etapaTramiteInm = new EtapaTramiteInm();
			etapaTramiteInm = this.EtapaActual(this.m_expediente.sNumeroTramite);
			if (tramite != null && tramiteInm != null && etapaTramiteInm != null)
			{
				if (tramite.IdTipoTramite == 58 && tramiteInm.EstadoActual == "P" && etapaTramiteInm.IdEtapa == 46 && etapaTramiteInm.Estado == "I" && tramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
				{
					if (sRespuesta != "OK")
					{
						MessageBox.Show("Error: " + sMensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
				else if (tramite.IdTipoTramite == 57 && tramiteInm.EstadoActual == "P" && etapaTramiteInm.IdEtapa == 22 && etapaTramiteInm.Estado == "I" && tramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
				{
					if (sRespuesta != "OK")
					{
						MessageBox.Show("Error: " + sMensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
				else if (tramite.IdTipoTramite == 56 && tramiteInm.EstadoActual == "P" && etapaTramiteInm.IdEtapa == 22 && etapaTramiteInm.Estado == "I" && tramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
				{
					if (sRespuesta != "OK")
					{
						MessageBox.Show("Error: " + sMensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
			}
			try
			{
				validarNombresViajeroTramite();
				filtro = (this.ckderivado.Checked ? "DERIVA" : "REVISAR");
				if (filtro == "REVISAR")
				{
					foreach (ExpedienteRevisorDetalle m_ListaRequsito in this.m_ListaRequsitos)
					{
						if (!m_ListaRequsito.AproboRevisor && m_ListaRequsito.bObligatorio && m_ListaRequsito.bPresentado && (m_ListaRequsito.sObservacion == "" || m_ListaRequsito.sObservacion == null))
						{
							MessageBox.Show("El requisito. " + m_ListaRequsito.NomRequisito + " \r No está revisado es necesario registrar la observación.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						if (!m_ListaRequsito.AproboRevisor && m_ListaRequsito.bPresentado && (m_ListaRequsito.sObservacion == "" || m_ListaRequsito.sObservacion == null))
						{
							MessageBox.Show("El requisito. " + m_ListaRequsito.NomRequisito + " \r No está revisado es necesario registrar la observación.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
					if (this.m_expediente.sEstado == "S" || this.m_expediente.sEstado == "R")
					{
						uint nNoPresentados = 0u;
						foreach (ExpedienteRevisorDetalle requisitoPendiente in this.m_ListaRequsitos)
						{
							if (!requisitoPendiente.bPresentado && requisitoPendiente.bObligatorio)
							{
								nNoPresentados += 1u;
								if (requisitoPendiente.sObservacion == null || requisitoPendiente.sObservacion == "")
								{
									MessageBox.Show("- En Observación por requisito -\nEscribir el motivo por la cual se va ha subsanar ó no presentar el requisito:\n'" + requisitoPendiente.NomRequisito + "'\nRecuerde:\n1º Marque en el Listado el Requisito observado\n2º Escriba el motivo en Observación por requisito\n3º Presione 'Agregar ó Modificar Observación' y continue.", "información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									return;
								}
							}
						}
						if (nNoPresentados > 0u)
						{
							DialogResult dialogResult = MessageBox.Show("En el trámite " + this.m_expediente.sNumeroTramite + " hay uno o varios requisitos que no se presentaron. ¿Desea continuar con el registro de la revisión?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (Convert.ToString(dialogResult) == "No")
							{
								return;
							}
						}
					}
					if (this.m_expediente.sEstado.Trim() != "S")
					{
						foreach (ExpedienteRevisorDetalle requisito in this.m_ListaRequsitos)
						{
							if (!requisito.AproboRevisor && requisito.bObligatorio)
							{
								this.m_ListaRequsitos[nIndiceRevisado].bPresentado = false;
								nNoAprobados++;
							}
							if (!requisito.AproboRevisor && requisito.bPresentado)
							{
								this.m_ListaRequsitos[nIndiceRevisado].bPresentado = false;
								nNoAprobados++;
							}
							this.m_ListaRequsitos[nIndiceRevisado].opcion = 2;
							nIndiceRevisado++;
						}
					}
					else
					{
						uint nObligatoriosNoAprobados = 0;
						foreach (ExpedienteRevisorDetalle requisitoRevisado in this.m_ListaRequsitos)
						{
							if (!requisitoRevisado.AproboRevisor && requisitoRevisado.bObligatorio)
							{
								nObligatoriosNoAprobados += 1;
							}
							this.m_ListaRequsitos[nIndiceRevisado].opcion = 2;
							nIndiceRevisado++;
						}
						if (nObligatoriosNoAprobados > 0)
						{
							MessageBox.Show("Para registrar su revisión debe aprobar todos los requisitos obligatorios", "información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
					TramiteInm tramiteInm2 = new TramiteInm();
					tramiteInm2 = Globales.ServicioRemoto.TramiteInmLeer(this.m_expediente.sNumeroTramite, false);
					string sDescripcionEstado = "";
					string estadoActual = tramiteInm2.EstadoActual;
					if (estadoActual != null)
					{
						switch (estadoActual)
						{
						case "R":
							sDescripcionEstado = "'ANULADO'";
							break;
						case "D":
							sDescripcionEstado = "'DENEGADO'";
							break;
						case "A":
							sDescripcionEstado = "'APROBADO'";
							break;
						case "E":
							sDescripcionEstado = "'DESISTIDO'";
							break;
						case "B":
							sDescripcionEstado = "'ABANDONO'";
							break;
						case "N":
							sDescripcionEstado = "'NO PRESENTADA'";
							break;
						}
					}
					if (tramiteInm2.EstadoActual == "A" || tramiteInm2.EstadoActual == "R" || tramiteInm2.EstadoActual == "D" || tramiteInm2.EstadoActual == "E" || tramiteInm2.EstadoActual == "B" || tramiteInm2.EstadoActual == "N")
					{
						MessageBox.Show("No se puede registrar el trámite Nro. " + this.m_expediente.sNumeroTramite + " porque está como " + sDescripcionEstado, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						DialogResult dialogResult2 = MessageBox.Show("¿Desea registrar la revisión del trámite Nro. " + this.m_expediente.sNumeroTramite + "?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (Convert.ToString(dialogResult2) == "Yes")
						{
							if (nNoAprobados != 0 && !this.ckderivado.Checked && this.m_expediente.sEstado == "R")
							{
								this.m_expediente.DFechaSubsa = Globales.ServicioRemoto.FechaActual();
								SubSanarTramiteInm subSanarTramiteInm = new SubSanarTramiteInm();
								subSanarTramiteInm.SNumeroTramite = this.m_expediente.sNumeroTramite;
								subSanarTramiteInm.DFechaSubsanacion = Globales.ServicioRemoto.FechaActual();
								subSanarTramiteInm.NIdverifExp = this.m_expediente.nIdverifExp;
								subSanarTramiteInm.SEstado = "I";
								subSanarTramiteInm.SObservacion = this._sObservacion;
								subSanarTramiteInm.BDiaAumentado = this._bDiaAumentado;
								subSanarTramiteInm.NOpcion = 1;
								Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(subSanarTramiteInm, out nIdSubsanar);
								foreach (ExpedienteRevisorDetalle expedienteRevisorDetalle in this.m_ListaRequsitos)
								{
									if (!expedienteRevisorDetalle.AproboRevisor)
									{
										DetalleRequesitoSubSanarNoPresentado detalleRequesitoSubSanarNoPresentado = new DetalleRequesitoSubSanarNoPresentado();
										detalleRequesitoSubSanarNoPresentado.NIdRequesito = this.m_ListaRequsitos[nIndiceSubsanar].nIdRequisito;
										detalleRequesitoSubSanarNoPresentado.NIdSubSanar = nIdSubsanar;
										detalleRequesitoSubSanarNoPresentado.Observacion = this.m_ListaRequsitos[nIndiceSubsanar].sObservacion;
										Globales.ServicioRemoto.ExpedienteDetaRequiSubSanarNoPresenTramitedeRevision(detalleRequesitoSubSanarNoPresentado);
									}
									nIndiceSubsanar++;
								}
								if (this.m_expediente.sEstado == "R")
								{
									this.m_expediente.sEstado = "S";
									this.m_expediente.DFechaRev = Globales.ServicioRemoto.FechaActual();
									this.m_expediente.opcion = 3;
									this.m_expediente.sObservacionOtro = this.txtObserOtros.Text;
									int nIndicePresentado = 0;
									foreach (ExpedienteRevisorDetalle expedienteRevisorDetalle2 in this.m_ListaRequsitos)
									{
										this.m_ListaRequsitos[nIndicePresentado].bPresentadoInicial = expedienteRevisorDetalle2.bPresentado;
										if (!this.m_ListaRequsitos[nIndicePresentado].bPresentado)
										{
											this.m_ListaRequsitos[nIndicePresentado].FechaPresentado = null;
										}
										nIndicePresentado++;
									}
								}
							}
							else if (nNoAprobados == 0 && !this.ckderivado.Checked)
							{
								if (this.m_expediente.sEstado == "S")
								{
									int nIndiceSubsanado = 0;
									SubSanarTramiteInm subSanarTramiteInm2 = new SubSanarTramiteInm();
									subSanarTramiteInm2.SNumeroTramite = this.m_expediente.sNumeroTramite;
									subSanarTramiteInm2.DFechaSubsanacion = Globales.ServicioRemoto.FechaActual();
									subSanarTramiteInm2.DFechaSubsaLim = null;
									subSanarTramiteInm2.NIdverifExp = this.m_expediente.nIdverifExp;
									subSanarTramiteInm2.SEstado = "F";
									subSanarTramiteInm2.SObservacion = "";
									subSanarTramiteInm2.NOpcion = 2;
									Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(subSanarTramiteInm2, out nIdSubsanar);
									foreach (ExpedienteRevisorDetalle expedienteRevisorDetalle3 in this.m_ListaRequsitos)
									{
										if (expedienteRevisorDetalle3.Subsanado.GetValueOrDefault() && expedienteRevisorDetalle3.Subsanado.HasValue)
										{
											DetalleRequesitoSubSanar detalleRequesitoSubSanar = new DetalleRequesitoSubSanar();
											detalleRequesitoSubSanar.NIdRequesito = this.m_ListaRequsitos[nIndiceSubsanado].nIdRequisito;
											detalleRequesitoSubSanar.NIdSubSanar = nIdSubsanar;
											detalleRequesitoSubSanar.Observacion = this.m_ListaRequsitos[nIndiceSubsanado].sObservacion;
											Globales.ServicioRemoto.ExpedienteDetalleRequisitoSubsanarTramitedeRevision(detalleRequesitoSubSanar);
										}
										nIndiceSubsanado++;
									}
								}
								if (this.m_expediente.sEstado == "R")
								{
									this.m_expediente.DFechaRev = Globales.ServicioRemoto.FechaActual();
								}
								this.m_expediente.opcion = 7;
								this.m_expediente.sEstado = "A";
								this.m_expediente.DFechaAprobacion = Globales.ServicioRemoto.FechaActual();
								this.m_expediente.sObservacionOtro = this.txtObserOtros.Text;
								this.txtobsTramite.Focus();
							}
							else if (this.m_expediente.sEstado == "S")
							{
								MessageBox.Show("Para registrar, la revisión el benificario debe subsanar los requisitos observados.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return;
							}
							Globales.ServicioRemoto.ExpedienteAgregarRevisor(this.m_expediente, out this.idRowRevisor);
							Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(this.m_ListaRequsitos);
							this.FilaSeleccioanda = this.dgwTramitesAsignados.CurrentRow.Index;
							this.ListarTramitesParaVerificador();
							if (this.txtFiltro.Text != null)
							{
								this.txtFiltro_TextChanged(null, null);
							}
							this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Selected = true;
							this.dgwTramitesAsignados.CurrentCell = this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Cells[1];
							this.dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = this.FilaSeleccioanda;
							this.dgwTramitesAsignados.Refresh();
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void ckderivado_CheckedChanged(object sender, EventArgs e)
		{
			if (this.ckderivado.Checked)
			{
				this.cboderivado.Enabled = true;
				this.txtDiasDerivado.Enabled = true;
				this.txtDiasDerivado.Text = "0";
			}
			else
			{
				this.cboderivado.Enabled = false;
				this.txtDiasDerivado.Enabled = false;
				this.txtDiasDerivado.Text = "0";
			}
		}

		private void cmdProbarEtapa_Click(object sender, EventArgs e)
		{
			if (!this.ckderivado.Checked)
			{
				if (this.m_expediente.sEstado == "A")
				{
					TramiteInm tramiteInm = new TramiteInm();
					tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.m_expediente.sNumeroTramite, false);
					string sDescripcionEstado = "";
					string estadoActual = tramiteInm.EstadoActual;
					if (estadoActual != null)
					{
						switch (estadoActual)
						{
						case "R":
							sDescripcionEstado = "'ANULADO'";
							break;
						case "D":
							sDescripcionEstado = "'DENEGADO'";
							break;
						case "A":
							sDescripcionEstado = "'APROBADO'";
							break;
						case "E":
							sDescripcionEstado = "'DESISTIDO'";
							break;
						case "B":
							sDescripcionEstado = "'ABANDONO'";
							break;
						case "N":
							sDescripcionEstado = "'NO PRESENTADA'";
							break;
						}
					}
					if (tramiteInm.EstadoActual == "A" || tramiteInm.EstadoActual == "R" || tramiteInm.EstadoActual == "D" || tramiteInm.EstadoActual == "E" || tramiteInm.EstadoActual == "B" || tramiteInm.EstadoActual == "N")
					{
						MessageBox.Show("No se puede aprobar el trámite Nro. " + this.m_expediente.sNumeroTramite + " porque está como " + sDescripcionEstado, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else if (this.m_expediente.bCompletado)
					{
						MessageBox.Show("El estado de la etapa se encuentra aprobado, Nro. de trámite " + this.lblNroTramite.Text, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else if (MessageBox.Show("¿Desea aprobar la etapa de evaluación para el trámite Nro. " + this.m_expediente.sNumeroTramite + "?", "Información:", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.No)
					{
						Tramite tramite = new TramiteInm();
						tramite = Globales.ServicioRemoto.TramiteInmLeer(this.m_expediente.sNumeroTramite, false);
						if (tramite.IdTipoTramite == 55)
						{
							this.m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
							if (this.m_DocumentoOficios == null)
							{
								this.m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
							}
							if (this.m_DocumentoOficios == null)
							{
								this.m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
							}
							this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
							if (this.m_DocumentoResolucion == null)
							{
								this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
							}
							if (this.m_DocumentoResolucion == null)
							{
								this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
							}
							if (this.m_DocumentoResolucion == null)
							{
								this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
							}
							if (this.m_DocumentoResolucion == null)
							{
								this.m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
							}
						}
						Globales.ServicioRemoto.ExpedienteRevisorCuliminar(this.m_expediente.sNumeroTramite, Globales.UsuarioActual.IdOperador, Globales.DependenciaConfigurada, this.txtobsTramite.Text.Trim(), this.txtObserOtros.Text);
						Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.EtapaActual(this.m_expediente.sNumeroTramite));
						if (this.txtFiltro.Text.Length > 0)
						{
							this.txtFiltro_TextChanged(null, null);
						}
						this.FilaSeleccioanda = this.dgwTramitesAsignados.CurrentRow.Index;
						this.ListarTramitesParaVerificador();
						if (this.txtFiltro.Text != null)
						{
							this.txtFiltro_TextChanged(null, null);
						}
						this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Selected = true;
						this.dgwTramitesAsignados.CurrentCell = this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Cells[1];
						this.dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = this.FilaSeleccioanda;
						this.dgwTramitesAsignados.Refresh();
						if (tramite.IdTipoTramite == 58 && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CALIDAD_MIG", false, true) && tramite.IdPersona != Guid.Empty)
						{
							new FrmCambioCalidadMigratoria(this.m_expediente.sNumeroTramite).ShowDialog();
						}
						if (tramite.IdTipoTramite == 59 && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CLASE_VISA", false, true) && tramite.IdPersona != Guid.Empty)
						{
							new FrmCambioClaseVisa(this.m_expediente.sNumeroTramite).ShowDialog();
						}
					}
				}
				else
				{
					MessageBox.Show("Falta revisar los requisitos para el trámite Nro. " + this.lblNroTramite.Text, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show("El trámite Nro. " + this.lblNroTramite.Text + ", está derivado", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private EtapaTramiteInm EtapaActual(string sNUmTramite)
		{
			EtapaTramiteInm result;
			try
			{
				this.m_listaEtapaTramite = new List<EtapaTramiteInm>();
				this.m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(sNUmTramite);
				this.etapaActual = null;
				if (this.m_listaEtapaTramite.Count > 0)
				{
					foreach (EtapaTramiteInm current in this.m_listaEtapaTramite)
					{
						if (current.Estado == "R")
						{
							this.etapaActual = current;
							break;
						}
						this.m_listaEtapaTramite[this.m_listaEtapaTramite.Count - 1].Observaciones = this.txtobsTramite.Text.Trim();
						this.etapaActual = this.m_listaEtapaTramite[this.m_listaEtapaTramite.Count - 1];
					}
				}
				result = this.etapaActual;
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
				result = null;
			}
			return result;
		}

		private void cmdDenegar_Click(object sender, EventArgs e)
		{
			if (this.m_expediente == null)
			{
				MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			TramiteInm tramiteInm = new TramiteInm();
			tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.m_expediente.sNumeroTramite, false);
			if (tramiteInm.EstadoActual == "A" || tramiteInm.EstadoActual == "R" || tramiteInm.EstadoActual == "D" || tramiteInm.EstadoActual == "E" || tramiteInm.EstadoActual == "B" || tramiteInm.EstadoActual == "N")
			{
				MessageBox.Show("No se puede Denegar el trámite Nro. " + this.m_expediente.sNumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (this.m_expediente != null && MessageBox.Show("¿Desea Denegar el Trámite Nro. " + this.lblNroTramite.Text + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.No)
			{
				try
				{
					int nIdTipoTramite = this.m_expediente.nIdTipoTramite;
					switch (nIdTipoTramite)
					{
					case 55:
						Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(this.m_expediente.sNumeroTramite, "D");
						break;
					case 58:
						Globales.ServicioRemoto.TramiteInmCulminarCCM(this.m_expediente.sNumeroTramite, "D");
						break;
					case 59:
						Globales.ServicioRemoto.TramiteInmCulminarCCM(this.m_expediente.sNumeroTramite, "D");
						break;
					}
					this.m_expediente.DFechaCance = Globales.ServicioRemoto.FechaActual();
					this.m_expediente.sEstado = "C";
					this.m_expediente.opcion = 6;
					this.m_expediente.sObservacion = this.txtobsTramite.Text;
					this.m_expediente.sObservacionOtro = this.txtObserOtros.Text;
					Globales.ServicioRemoto.ExpedienteAgregarRevisor(this.m_expediente, out this.idRowRevisor);
					MessageBox.Show("Se Denegó el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.FilaSeleccioanda = this.dgwTramitesAsignados.CurrentRow.Index;
					this.ListarTramitesParaVerificador();
					this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Selected = true;
					this.dgwTramitesAsignados.CurrentCell = this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Cells[1];
					this.dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = this.FilaSeleccioanda;
					this.dgwTramitesAsignados.Refresh();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void cmdregObservacion_Click(object sender, EventArgs e)
		{
		}

		private void BuscarTramitePorFecha()
		{
			try
			{
				this.m_ExpedientesRev = Globales.ServicioRemoto.ExpedienteListarParaRevisarPorUsuario(Globales.UsuarioActual.IdOperador, Globales.DependenciaConfigurada, this.dpFecIncial.Value, this.dpFecFinal.Value);
				this.ListarTramitesParaVerificador();
				this.txtFiltro.Text = "";
				if (this.dgwTramitesAsignados.Rows.Count > 0)
				{
					if (this.dgwTramitesAsignados.Rows.Count > 1)
					{
						this.dgwTramitesAsignados.Rows[1].Selected = true;
						this.dgwTramitesAsignados.CurrentCell = this.dgwTramitesAsignados.Rows[1].Cells[1];
						this.dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = 1;
						this.dgwTramitesAsignados.Refresh();
					}
					this.dgwTramitesAsignados.Rows[0].Selected = true;
					this.dgwTramitesAsignados.CurrentCell = this.dgwTramitesAsignados.Rows[0].Cells[1];
					this.dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = 0;
					this.dgwTramitesAsignados.Refresh();
				}
				else
				{
					this.lblNroTramite.Text = "";
					this.lblTram2.Text = "";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void btnBuscarTramiteFecha_Click(object sender, EventArgs e)
		{
			this.BuscarTramitePorFecha();
		}
	}
}
