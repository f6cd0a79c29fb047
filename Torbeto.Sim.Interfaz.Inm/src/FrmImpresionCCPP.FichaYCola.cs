/*
 * Supports the screen where registration forms (fichas) and carnet requests are queued and
 * printed. Tramites are loaded into the form fields m_tramite and m_persona. cmdEnviarCola_Click
 * adds the current tramite to the carnet grid, the ficha grid or both, through InsertTramite.
 * cmdPrintFicha_Click then works through the selected ficha rows: it prints each one, cancels the
 * earlier print record and registers a new ImpresionRce before the printed rows are removed.
 * Several handlers briefly replace m_tramite with the carnet tramite from RetornaTramiteCarnet and
 * then restore it from m_tramiteDuplicado, so that pair must be kept in step. bEsFicha records
 * which grid the context menu acts on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Drawing;
using System.Drawing.Imaging;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using System.Drawing.Printing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Entidad.Comun;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
	partial class FrmImpresionCCPP
	{

		#region Inicio

		#region Evento CMD
		/// <summary>
		/// Prints the selected fichas and records each print. A print is recorded only when every
		/// check passes, and the copies field is cleared at the end.
		/// </summary>
		private void cmdPrintFicha_Click(System.Object sender, System.EventArgs e)
		{
			if (grdFicha.SelectedRows.Count == 0) {
				MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (! (ValidaImpresora())) {
				MessageBox.Show("La impresora no se encuentra configurada.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// A blank copies field stops the print and puts focus on the field so the user can
			// fill it in.
			if (ctlCopias.Text.Trim() == "") {
				MessageBox.Show("Ingrese el numero de copias a imprimir.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Information);
				ctlCopias.Focus();
				return;
			}

			// The comparison is on the raw text, not on a parsed number.
			if (ctlCopias.Text == "0") {
				MessageBox.Show("Ingrese el numero de copias a imprimir.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Information);
				ctlCopias.Focus();
				return;
			}

			int _row = 0;
			int idImpresion = 0;
            List<ImpresionRce> impresiones = null;
            List<ImpresionRce> impresionesFI = null;
            List<ImpresionRce> impresionesII = null;

            // Each selected row is handled on its own. idImpresion and impresiones are reset on
            // each pass so that values from the previous row are not carried over.
            foreach (DataGridViewRow dr in grdFicha.SelectedRows) {

				//impresion de fichas
				_row = dr.Index;
				// The true argument makes this a real print; the preview handler passes false. The
				// tramite number reloaded below is taken from m_tramite as it stands after this
				// call.
				ProcesarImpresion(_row, true);

                idImpresion = 0;

                // A fresh copy is kept in m_tramiteDuplicado because m_tramite may be swapped for
                // the carnet tramite further down; it is restored once the registration is done.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(m_tramite.NumeroTramite, true);
				m_tramiteDuplicado = m_tramite;

                impresiones = null;

                // Print records are looked up in order of preference: state "P" for this tramite,
                // then state "I" for this tramite, then every "F"/"P" record if neither list has
                // rows. For example, if the first list is empty and the second has two records,
                // the second list is used.
                impresionesFI = Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "P", m_tramite.NumeroTramite);
                impresionesII = Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "I", m_tramite.NumeroTramite);

                if (impresionesFI.Count != 0)
                {
                    impresiones = impresionesFI;
                }

                if (impresionesFI.Count == 0 && impresionesII.Count != 0)
                {
                    impresiones = impresionesII;
                }

                if (impresiones == null)
                {
                    impresiones = Globales.ServicioRemoto.ImpresionRceListar("F", "P");
                }


				// For DUP_CE, the match loop below compares against the carnet tramite, not the
				// duplicate.
				if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE) {
					m_tramite = RetornaTramiteCarnet(m_tramite);
                }

                // Takes the first record of type "F" that is not annulled and whose tramite
                // matches. Each record costs one remote TramiteLeer call. If nothing matches,
                // idImpresion stays 0.
                foreach (ImpresionRce impresion in impresiones) {
					Tramite tramite1 = Globales.ServicioRemoto.TramiteLeer(impresion.NumeroTramite);
					if (tramite1.NumeroTramite == m_tramite.NumeroTramite && impresion.Tipo == "F" && impresion.Anulado == false) {
						idImpresion = impresion.IdImpresion;
						break;
					}
				}


				//reimpresion por carnet ptp
				bool imprRetPTP = false;
				// Registration is skipped only when all three hold: the tramite is INS_RCE, the
				// person's IdCalidad is not one of the six listed ids, and no payment under code
				// "1872" exists. In every other case the print is recorded.
				if (m_tramiteDuplicado.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE && m_persona.IdCalidad != 189 && m_persona.IdCalidad != 215 && m_persona.IdCalidad != 275 && m_persona.IdCalidad != 276 && m_persona.IdCalidad != 277 && m_persona.IdCalidad != 278) {
					Pagos co = new Pagos();
					co = Globales.ServicioRemoto.PagosLeer(m_tramiteDuplicado.NumeroTramite, "1872");
					if (co == null) {
						imprRetPTP = true;
					}
				}

				if (! imprRetPTP) {
                    //registro de rce
                    ImpresionRce rce = new ImpresionRce();
					FichaInscripcion ficha = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(m_tramite.NumeroTramite);

					// The previous print is annulled with the ficha id and the matched record id
					// (0 when none was found) before the new record is written.
					Globales.ServicioRemoto.ImpresionRceAnularAnterior(ficha.IdFicha, idImpresion, "F");
					rce.IdMotivoImpresion = Convert.ToInt32(Globales.ParametroMaestro["ID_MOTIMPRE_TRAMITE"]);
					// Only DUP_CE differs here. In every other case m_tramite was never swapped,
					// so both branches give the same number.
					if (m_tramiteDuplicado.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE) {
                        rce.NumeroTramite = m_tramiteDuplicado.NumeroTramite;
					} else {
                        rce.NumeroTramite = m_tramite.NumeroTramite;
					}
                    rce.Observaciones = "Ficha Impresa";
                    rce.Tipo = "F";
                    rce.IdRegistro = ficha.IdFicha;
                    rce.IdEstacion = Globales.EstacionActual.IdEstacion;
                    rce.Estado = "I";
                    rce.Anulado = false;
                    Globales.ServicioRemoto.ImpresionRceRegistrar(rce);
					// Restores the tramite that may have been swapped for DUP_CE.
					m_tramite = m_tramiteDuplicado;
				}

			}

			//eliminar filas impresas
			QuitarFilas("F");

			// Runs after QuitarFilas("F") has removed the printed rows. The copy count must be
			// entered again for the next print.
			ctlCopias.Text = "";

		}

		/// <summary>
		/// Copies image i of m_tramite.Imagenes into the report slot for the finger whose type code
		/// is p. A code that matches no case leaves ficha unchanged. i must be a valid index into
		/// Imagenes.
		/// </summary>
		private void CargarHuellas(ref FichaExtranjeroRpt ficha, string p, int i)
		{
			switch (p) {
				case Constantes.TipoHuella.PulgarDerecho:
					ficha.ImagenHDP = m_tramite.Imagenes[i].Imagen;
					break;
				case Constantes.TipoHuella.IndiceDerecho:
					ficha.ImagenHDI = m_tramite.Imagenes[i].Imagen;
					break;
				case Constantes.TipoHuella.MedioDerecho:
					ficha.ImagenHDM = m_tramite.Imagenes[i].Imagen;
					break;
				case Constantes.TipoHuella.AnularDerecho:
					ficha.ImagenHDA = m_tramite.Imagenes[i].Imagen;
					break;
				case Constantes.TipoHuella.MeñiqueDerecho:
					ficha.ImagenHDQ = m_tramite.Imagenes[i].Imagen;
					break;
				case Constantes.TipoHuella.PulgarIzquierdo:
					ficha.ImagenHIP = m_tramite.Imagenes[i].Imagen;
					break;
				case Constantes.TipoHuella.IndiceIzquierdo:
					ficha.ImagenHII = m_tramite.Imagenes[i].Imagen;
					break;
				case Constantes.TipoHuella.MedioIzquierdo:
					ficha.ImagenHIM = m_tramite.Imagenes[i].Imagen;
					break;
				case Constantes.TipoHuella.AnularIzquierdo:
					ficha.ImagenHIA = m_tramite.Imagenes[i].Imagen;
					break;
				case Constantes.TipoHuella.MeñiqueIzquierdo:
					ficha.ImagenHIQ = m_tramite.Imagenes[i].Imagen;
					break;
			}

		}
		/// <summary>
		/// Previews each selected ficha. It skips the printer and copies checks, writes no print
		/// records and leaves the rows in the grid.
		/// </summary>
		private void cmdPreviewFicha_Click(System.Object sender, System.EventArgs e)
		{
			if (grdFicha.SelectedRows.Count == 0) {
				MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			int _row = 0;
			foreach (DataGridViewRow dr in grdFicha.SelectedRows) {
				//impresion de fichas
				_row = dr.Index;
				ProcesarImpresion(_row, false);
			}

		}

		/// <summary>
		/// Adds the loaded tramite to the carnet queue, the ficha queue or both, as chosen by the
		/// two check boxes. Any exception is passed to SimException.LanzarError.
		/// </summary>
		private void cmdEnviarCola_Click(System.Object sender, System.EventArgs e)
		{
			try {
				volverImprimir = false;

				if (m_tramite == null) {
					MessageBox.Show("Primero debe elegir un trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

                if (m_tramite.NumeroTramite == null) {
					MessageBox.Show("Primero debe elegir un trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

                // Takes the last stage in the list. An empty list throws here, and the catch below
                // handles it.
                List<EtapaTramiteInm> ETramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
				EtapaTramiteInm ETram = ETramite[ETramite.Count - 1];

                if (chkCE_Cola.Checked == false && chkFicha_Cola.Checked == false) {
					MessageBox.Show("Debe marcar Cola de CPP.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// When no person is loaded, nothing is queued; only ValidateEjec is reset.
				if (m_persona != null) {
					Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
					if (extranjero == null) {
						MessageBox.Show("El registro del extranjero no esta completo (SimExtranjero).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// For DUP_CPP, ValidaReImpDup is checked against the carnet tramite, and
					// VerificarImpresionCPTP runs only when that check is true. For every other
					// type, VerificarImpresionCPTP always runs and can stop the enqueue.
					if (chkCE_Cola.Checked) {
						m_tramiteDuplicado = m_tramite;
						if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP) {
							m_tramite = RetornaTramiteCarnet(m_tramite);
							if (ValidaReImpDup(m_tramite)) {
								volverImprimir = false;
								m_tramite = m_tramiteDuplicado;
								if (!VerificarImpresionCPTP(ctlNroTramite.Text)) {
									return;
								}
							}
							m_tramite = m_tramiteDuplicado;
						} else {
							if (!VerificarImpresionCPTP(ctlNroTramite.Text)) {
								return;
							}
						}
					}


					m_tramiteDuplicado = m_tramite;
					if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP) {
						m_tramite = RetornaTramiteCarnet(m_tramite);
					}
					m_tramite = m_tramiteDuplicado;
					volverImprimir = false;

					// The carnet queue holds at most 4 rows. A fifth enqueue is refused while the
					// carnet box is ticked.
					if (grdColaCE.Rows.Count == 4 && chkCE_Cola.Checked == true) {
						MessageBox.Show("La cola de impresión de carné ya tiene 4 registros.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Error);
						ValidateEjec = false;
						return;
					}

					if (chkCE_Cola.Checked) {
						// A grid row is added only when InsertTramite succeeds (1 is the carnet
						// queue, 2 is the ficha queue). The columns are the tramite number,
						// "Paterno Materno, Nombre", the person id and the CPTP number.
						if (InsertTramite(1)) {
							grdColaCE.Rows.Add();
							grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[0].Value = m_tramite.NumeroTramite;
							grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[1].Value = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre;
							grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[2].Value = m_persona.IdPersona.ToString();
							grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[3].Value = LeerNumeroCPTP(m_persona.IdPersona);
						}
					}

					if (chkFicha_Cola.Checked) {
						if (InsertTramite(2)) {
							grdFicha.Rows.Add();
							grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[0].Value = m_tramite.NumeroTramite;
							grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[1].Value = m_tramite.DescTipoTramite;
						}
					}

					// The counters are refreshed and the current tramite is cleared, so the next
					// enqueue needs a new tramite to be chosen.
					lblCantCE.Text = grdColaCE.Rows.Count.ToString();
					lblCantFicha.Text = grdFicha.Rows.Count.ToString();
					ctlNroTramite.Text = "";
					m_tramite = null;
					grdColaCE.Focus();
					this.Refresh();
				}

				ValidateEjec = false;

			} catch (Exception ex) {
				SimException.LanzarError(ex);
			}

		}


		/// <summary>
		/// Loads the tramite from the first cell of the double-clicked carnet row and shows the
		/// front side. For DUP_CPP the duplicate labels are also shown.
		/// </summary>
		private void grdColaCE_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (grdColaCE.RowCount > 0) {
				ctlNroTramite.Text = grdColaCE.CurrentRow.Cells[0].Value.ToString();
				CargarCE(grdColaCE.CurrentRow.Cells[0].Value.ToString(), null, true);
				rdbAnverso_Click(rdbAnverso, new EventArgs());

				m_tramiteDuplicado = m_tramite;
				if ((m_tramiteDuplicado != null)) {
					if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP) {
						lblDupArriba.Visible = true;
						lblDupIzquierda.Visible = true;
					}
					// If a carnet tramite exists, its CPTP number is shown and the duplicate is
					// restored. Otherwise m_tramite is read again from the service using the typed
					// number.
					m_tramite = RetornaTramiteCarnet(m_tramite);
					if ((m_tramite != null)) {
						lblNroCE.Text = LeerNumeroCPTP(m_persona.IdPersona);
						m_tramite = m_tramiteDuplicado;
					} else {
						m_tramite = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text.Trim(), true);
					}
				}

			}
		}
		/// <summary>
		/// Opens the foreigner's record read-only on the migration-movements tab. The consultation
		/// audit is written before the modal dialog is shown.
		/// </summary>
		private void cmdMovMig_Click(System.Object sender, System.EventArgs e)
		{
			if (m_persona == null) {
				return;
			}

            FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Explorar);
			TabPage pageMovMigra = frmExtranjero.PageMovMigra;
			frmExtranjero.ExtranjeroTabControl.SelectedTab = pageMovMigra;
			frmExtranjero.CargarMovMigra(m_persona.IdPersona);

			AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(), "PE", "");

			frmExtranjero.ShowDialog();
		}

		#endregion

		#region Eventos
		private void cmdCerrar_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}
		private void cmdExpediente_Click(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Returns the form to its empty state: all tramite and person fields and flags are
		/// cleared, and the duplicate labels are hidden. The passport label goes back to "S/D"
		/// rather than blank.
		/// </summary>
		private void cmdLimpiar_Click(System.Object sender, System.EventArgs e)
		{
			m_idTramite = "";
			m_tramite = null;
			m_persona = null;
			m_tramiteDuplicado = null;
			m_idTramite = "";
			bEsFicha = true;

			volverImprimir = false;
			duplicado = false;
			dupli3 = false;

			lblNroCE.Text = "";
			lblApellidos.Text = "";
			lblCarAnt.Text = "";
			lblNoTrab.Text = "";
			lblNombres.Text = "";
			lblFechaN.Text = "";
			lblSexo.Text = "";
			lblEstadoC.Text = "";
			lblCalMig.Text = "";
			lblCodigoCalMig.Text = "";
			lblNacionalidad.Text = "";
			lblFechaVenc.Text = "";
			lblRev_Cabello.Text = "";
			lblRev_Pasaporte.Text = "S/D";
			lblRev_TAE.Text = "";
			lblRev_ProRes.Text = "";
			ctlNroTramite.Text = "";
			lblEstadoTram.Text = "";
			lblFechaTram.Text = "";
			picRostro.Image = null;
			picFirma.Image = null;
			picHuella.Image = null;

			lblOCRB1.Text = "";
			lblOCRB2.Text = "";
			lblOCRB3.Text = "";
			if (lblDupArriba.Visible) {
				lblDupArriba.Visible = false;
			}

			if (lblDupIzquierda.Visible) {
				lblDupIzquierda.Visible = false;
			}


			ctlNroTramite.Focus();
		}

		/// <summary>
		/// bEsFicha records which grid was clicked last; every context-menu action below acts on
		/// that grid.
		/// </summary>
		private void grdFicha_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bEsFicha = true;
		}
		private void grdColaCE_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bEsFicha = false;
		}
		private void chkFechIng_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkFechIng.Checked) {
				ctlFechaIng.Visible = true;
				ctlFechaIng.Text = "";
			} else {
				ctlFechaIng.Text = "";
				ctlFechaIng.Visible = false;
			}
		}

		private void chkFecNac_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkFecNac.Checked) {
				ctlFechaNacD.Visible = true;
				ctlFechaNacD.Text = "";
				ctlFecNacM.Visible = true;
				ctlFecNacM.Text = "";
				ctlFecNacA.Visible = true;
				ctlFecNacA.Text = "";
			} else {
				ctlFechaNacD.Text = "";
				ctlFechaNacD.Visible = false;
				ctlFecNacM.Text = "";
				ctlFecNacM.Visible = false;
				ctlFecNacA.Text = "";
				ctlFecNacA.Visible = false;
			}
		}
		#endregion

		#region MenuContextual
		/// <summary>
		/// Forwards to the remove button handler of whichever grid was clicked last.
		/// </summary>
		private void quitarToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			if (bEsFicha) {
				cmdRemoveFicha_Click(cmdRemoveFicha, e);
			} else {
				cmdRemoveCE_Click(cmdRemoveCE, e);
			}

		}
		/// <summary>
		/// Clears every row of the active grid on the client only; no service is called.
		/// </summary>
		private void quitarTodosToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			if (bEsFicha) {
				grdFicha.SelectAll();
				grdFicha.Rows.Clear();
			} else {
				grdColaCE.SelectAll();
				grdColaCE.Rows.Clear();
			}
		}
		private void marcarToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			if (bEsFicha) {
				grdFicha.SelectAll();
			} else {
				grdColaCE.SelectAll();
			}

		}
		private void desmarcarTodosToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			if (bEsFicha) {
				grdFicha.ClearSelection();
			} else {
				grdColaCE.ClearSelection();
			}
		}
		private void buscarToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Metodos

		/// <summary>
		/// Returns the first pending ("P") record of the given type whose tramite number equals
		/// this tramite's. It returns null when the list is null, when nothing matches, or after an
		/// error has been reported.
		/// </summary>
		private ImpresionRce RetornaImpresion(TramiteInm tramite, string tipo)
		{
			try {
                List<ImpresionRce> lImpresiones = new List<ImpresionRce>();

                lImpresiones = Globales.ServicioRemoto.ImpresionRceListar(tipo, "P");

                ImpresionRce IImpresion = new ImpresionRce();
				bool seEncontro = false;
				if ((lImpresiones != null)) {
					foreach (ImpresionRce impresion in lImpresiones) {
						if (impresion.NumeroTramite == tramite.NumeroTramite) {
							IImpresion = impresion;
							seEncontro = true;
							break;
						}
					}
					if (seEncontro) {
						return IImpresion;
					}
					return null;
				}
				return null;

			} catch (Exception ex) {
				SimException.LanzarError(ex);
				return null;
			}
		}

		/// <summary>
		/// Builds a document label using this order of preference. First, the person's last
		/// passport. Next, the identity document on the person record, but only for passport, PNA,
		/// CIP or DNI types. Next, the first active passport in the list. Last, the document of the
		/// most recent migration movement.
		/// </summary>
		private string NumeroPasaporte(Persona persona)
		{
			try {
				string numero = "";

				Persona persona1 = new Persona();
				persona1 = Globales.ServicioRemoto.PersonaLeer(persona.IdPersona);

                // Both lists are fetched in advance, even when an earlier source answers.
                List<DocPersona> documentos = Globales.ServicioRemoto.DocumentoPersonaListarUltimoPas(persona.IdPersona);
                List<MovMigra> movimientos = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(persona.IdPersona, 1);

				//Buscamos en la tabla Persona
				if ((persona1.UltimoPasaporte != null) && (persona1.UltimoPasaporte != "")) {
					numero = persona1.UltimoPasaporte;
					return "Nº Pasaporte: " + numero;
				}
				//fin

				//buscamos en la tabla Persona
				if ((persona1.IdDocIdentidad != null) && (persona1.IdDocIdentidad != "") && (persona1.NumDocIdentidad != null) && (persona1.NumDocIdentidad != "")) {
					// If the document type is not one of the four listed, the search continues to
					// the next source.
					numero = persona1.NumDocIdentidad;


					if (persona1.IdDocIdentidad == Documentacion.TipoDocIdenEnt.Pasaporte) {
						return "Nº Pasaporte: " + numero;
					} else if (persona1.IdDocIdentidad == Documentacion.TipoDocIdenEnt.Pna) {
						return "N° PNA: " + numero;
					} else if (persona1.IdDocIdentidad == Documentacion.TipoDocIdenEnt.Cip) {
						return "Nº CIP: " + numero;
					} else if (persona1.IdDocIdentidad == Documentacion.TipoDocIdenEnt.Dni) {
						return "Nº DNI: " + numero;
					}

				}
				//fin

				// Buscamos de la lista y que este activo el pasaporte
                foreach (DocPersona doc in documentos) {
					if (doc.Activo) {
						numero = doc.Numero;
						return "Nº Pasaporte: " + numero;
					}
				}
				//fin


				//Buscamos en la tabla MovMigra el ultimo que haya registrado
                if (movimientos != null && movimientos.Count != 0) {
					if (movimientos[0].IdDocumento == Documentacion.TipoDocIdenEnt.Pasaporte) {
						numero = movimientos[0].NumeroDoc;
						return "Nº Pasaporte: " + numero;
					} else if (movimientos[0].IdDocumento == Documentacion.TipoDocIdenEnt.Pna) {
						numero = movimientos[0].NumeroDoc;
						return "N° PNA: " + numero;
					} else if (movimientos[0].IdDocumento == Documentacion.TipoDocIdenEnt.Cip) {
						numero = movimientos[0].NumeroDoc;
						return "Nº CIP: " + numero;
					} else if (movimientos[0].IdDocumento == Documentacion.TipoDocIdenEnt.Dni) {
						numero = movimientos[0].NumeroDoc;
						return "Nº DNI: " + numero;
					}
				}
				//fin


				return numero;

			} catch (Exception ex) {
				SimException.LanzarError(ex);
				return "";
			}
		}


		/// <summary>
		/// Returns the first printer of the current station that is active and allowed to print
		/// these documents, or null.
		/// </summary>
		private Impresora ObtenerImpresora()
		{
			try {
                List<Impresora> impresoras = Globales.ServicioRemoto.ImpresoraListarEstacionActual();
                foreach (Impresora imp in impresoras) {
					if (imp.ImprimeInm && imp.Activo && imp.IdEstacion == Globales.EstacionActual.IdEstacion) {
						return imp;
					}
				}
				return null;

			} catch (Exception ex) {
				SimException.LanzarError(ex);
				return null;
			}
		}

		private bool ValidaImpresora()
		{
			return true;
		}

		/// <summary>
		/// Uses the same filter as ObtenerImpresora but returns only the name. It returns "" when
		/// nothing matches or after an error.
		/// </summary>
		private string NombreImpresora()
		{
			try {
				string nombre = "";

                List<Impresora> impresoras = Globales.ServicioRemoto.ImpresoraListarEstacionActual();
				foreach (Impresora imp in impresoras) {
					if (imp.ImprimeInm && imp.Activo && imp.IdEstacion == Globales.EstacionActual.IdEstacion) {
						nombre = imp.NombreImp;
						break;
					}
				}
				return nombre;

			} catch (Exception ex) {
				SimException.LanzarError(ex);
				return "";
			}
		}

		/// <summary>
		/// Returns the expiry date of the PTP carnet linked to the tramite, converted with
		/// Convert.ToDateTime. When there is no carnet, it returns the local DateTime.Now.
		/// </summary>
		private DateTime FechaVencPTP(TramiteInm tramiteInm)
		{
            Globales.ServicioRemoto.FechaActual();
            DateTime _result = default(DateTime);
            CarnetPTP carnetPtp = new CarnetPTP();
			carnetPtp = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(tramiteInm.NumeroTramite);
			_result = DateTime.Now;
			if ((carnetPtp != null)) {
				_result = Convert.ToDateTime(carnetPtp.FechaVenc);
			}
			return _result;
		}

		/// <summary>
		/// Maps the month number to its three-letter Spanish abbreviation, for example 8 gives
		/// "Ago".
		/// </summary>
		private string RetornaMes(DateTime fecha)
		{
			switch (fecha.Month) {
				case 1:
					return "Ene";
				case 2:
					return "Feb";
				case 3:
					return "Mar";
				case 4:
					return "Abr";
				case 5:
					return "May";
				case 6:
					return "Jun";
				case 7:
					return "Jul";
				case 8:
					return "Ago";
				case 9:
					return "Sep";
				case 10:
					return "Oct";
				case 11:
					return "Nov";
				case 12:
					return "Dic";
			}
			return "";
		}

		/// <summary>
		/// Pads the day to two digits: 7 gives "07" and 15 gives "15".
		/// </summary>
		private string RetornaDia(DateTime fecha)
		{
			switch (fecha.Day) {
				case 1:
					return "01";
				case 2:
					return "02";
				case 3:
					return "03";
				case 4:
					return "04";
				case 5:
					return "05";
				case 6:
					return "06";
				case 7:
					return "07";
				case 8:
					return "08";
				case 9:
					return "09";
				default:
					return fecha.Day.ToString();
			}
		}

		/// <summary>
		/// Finds the latest PTP tramite of three kinds (PTP, revalidation, verification) and
		/// returns the description of the most recent one by FechaHora. It returns "" when none
		/// exists.
		/// </summary>
		private string RetornaTramitePrevio(TramiteInm tramite)
		{
			try {
				TramiteInm tramiteAnt;
				TramiteInm tramitePtp = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, Constantes.TipoTramite.InmCarnePTP);
				TramiteInm tramiteRev = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, Constantes.TipoTramite.InmCarnePTPRevalidacion);
				TramiteInm tramiteVer = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, Constantes.TipoTramite.InmCarnePTPVerificacion);

				string entre = "";
				// With all three present, PTP is first compared with revalidation, and the winner
				// is then compared with verification. Equal timestamps at either step fall through
				// to the final return "".
				if (tramiteRev != null && tramitePtp != null && tramiteVer != null) {
					if (tramitePtp.FechaHora > tramiteRev.FechaHora) {
						entre = "L";
					} else if (tramitePtp.FechaHora < tramiteRev.FechaHora) {
						entre = "C";
					}

					if (entre == "L") {
						if (tramitePtp.FechaHora > tramiteVer.FechaHora) {
							entre = "L";
							tramiteAnt = tramitePtp;
							return tramiteAnt.DescTipoTramite;
						} else if (tramitePtp.FechaHora < tramiteVer.FechaHora) {
							entre = "V";
							tramiteAnt = tramiteVer;
							return tramiteAnt.DescTipoTramite;
						}
					} else if (entre == "C") {

						if (tramiteRev.FechaHora > tramiteVer.FechaHora) {
							entre = "C";
							tramiteAnt = tramiteRev;
							return tramiteAnt.DescTipoTramite;
						} else if (tramiteRev.FechaHora < tramiteVer.FechaHora) {
							entre = "V";
							tramiteAnt = tramiteVer;
							return tramiteAnt.DescTipoTramite;
						}
					}
				}


				// With exactly two present, the later of the two wins. For example, PTP at 10:00
				// and revalidation at 11:00 returns the revalidation description.
				if (tramiteRev != null && tramitePtp != null && tramiteVer == null) {
					if (tramitePtp.FechaHora > tramiteRev.FechaHora) {
						entre = "L";
						tramiteAnt = tramitePtp;
						return tramiteAnt.DescTipoTramite;
					} else if (tramitePtp.FechaHora < tramiteRev.FechaHora) {
						entre = "C";
						tramiteAnt = tramiteRev;
						return tramiteAnt.DescTipoTramite;
					}
				}


				if (tramiteRev != null && tramitePtp == null && tramiteVer != null) {
					if (tramiteVer.FechaHora > tramiteRev.FechaHora) {
						entre = "V";
						tramiteAnt = tramiteVer;
						return tramiteAnt.DescTipoTramite;
					} else if (tramiteVer.FechaHora < tramiteRev.FechaHora) {
						entre = "C";
						tramiteAnt = tramiteRev;
						return tramiteAnt.DescTipoTramite;
					}

				}

				if (tramiteRev == null && tramitePtp != null && tramiteVer != null) {
					if (tramiteVer.FechaHora > tramitePtp.FechaHora) {
						entre = "V";
						tramiteAnt = tramiteVer;
						return tramiteAnt.DescTipoTramite;
					} else if (tramiteVer.FechaHora < tramitePtp.FechaHora) {
						entre = "L";
						tramiteAnt = tramitePtp;
						return tramiteAnt.DescTipoTramite;
					}

				}

				// With only one present, its description is returned without any comparison.
				if (tramiteRev == null && tramitePtp != null && tramiteVer == null) {
					entre = "L";
					tramiteAnt = tramitePtp;
					return tramiteAnt.DescTipoTramite;
				}

				if (tramiteRev != null && tramitePtp == null && tramiteVer == null) {
					entre = "C";
					tramiteAnt = tramiteRev;
					return tramiteAnt.DescTipoTramite;
				}

				if (tramiteRev == null && tramitePtp == null && tramiteVer != null) {
					entre = "V";
					tramiteAnt = tramiteVer;
					return tramiteAnt.DescTipoTramite;
				}

				if (tramiteRev == null && tramitePtp == null && tramiteVer == null) {
					entre = "";
					tramiteAnt = null;
					return "";
				}
				return "";

			} catch (Exception ex) {
				SimException.LanzarError(ex);
				return "";
			}
		}
		#endregion
		#endregion

	}

}
