/*
 * Fills the extension-of-stay fields (days granted, new expiry date, counter label) for a person's
 * procedure, recomputes that date as the user types days, and applies "sustracción de la materia"
 * to close a procedure. CargarDatosFechasPermanencia stores the base expiry in fechaVencProPerm,
 * which txtDiasOtorga_TextChanged later adds days to. The paso flag, set by the first key press,
 * keeps the date from being recomputed while code itself is setting the days. cmdSustraccion_Click
 * runs a fixed chain of validation, confirmation and remote updates, then refreshes the form and
 * prints.
 */
#region Librerias .NET
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Util;
using System.Web;
using System.Web.Services;
#endregion
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using System.Xml.Serialization;


namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Representa el control del Formulario del Resultado Final del Tramite
    /// </summary>
    public partial class FrmCedulaNotificacion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks in this order: an already recorded extension, an empty procedure list, a missing
        /// current quality, then a scan of the person's procedures. Each early exit leaves
        /// cmdGuardar in a decided state.
        /// </summary>
        private void CargarDatosFechasPermanencia(System.Guid guid)
        {           
            // Se recupera el proceso migratorio completo para realizar el calculo
            List<TramiteInm> tramitesPersona = Globales.ServicioRemoto.TramiteInmListarPorPersona(guid);            
            
            CalidadMigratoria calidadActual = Globales.ServicioRemoto.CalidadMigratoriaLeer(this.m_Persona.IdCalidad);
			m_prorroga = null;
			// When an extension already exists, its values are shown and saving is blocked. For
			// PRO_PERM procedures saving is re-enabled only if the first observed-procedure record
			// is a reevaluation in the reevaluated state.
			m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(m_tramiteInm.NumeroTramite, true);
			if (m_prorroga != null)
			{
			    this.ctlFechaProrroga.Text = m_prorroga.FechaVencimiento.ToString();
				this.txtDiasOtorga.Text = m_prorroga.Dias.ToString();
				this.lblnumpro.Text = "1";
				this.cmdGuardar.Enabled = false;
                if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM)
			    {
                    List<TramiteObservadosDnv> obsDnvs = new List<TramiteObservadosDnv>();
                    obsDnvs = Globales.ServicioRemoto.ListarTramiteObservadosDnv(new TramiteObservadosDnv { xTipo = 3, sNumeroTramite = m_tramiteInm.NumeroTramite, dFechHabilitaSub = null, dFechSubReevalua = null, sAlertaDnv = "S" });
                    // Only the first record returned by the query is examined; an empty list keeps
                    // saving disabled.
                    if ((obsDnvs.Count > 0) && (obsDnvs[0].sTipoSub == "REEVALUACIÓN" && obsDnvs[0].sEstadoSub == "REEVALUADO"))
                    {
                        this.cmdGuardar.Enabled = true;                       
                    }
                }
                return;
			}
						
			// With no procedures there is nothing to compute from, so saving stays off.
			if (tramitesPersona.Count < 1)
			{
				this.cmdGuardar.Enabled = false;
				return;
			}						
			                                                                                
			//Si no hay calidad por algun error, no puede entrar
			if (calidadActual== null)
			{
			    MessageBox.Show("La persona no tiene un calidad migratoria válida.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.cmdGuardar.Enabled = false;
				return;
			}                                                      
			
			// The list is scanned in order. Any approved CAM_CALMIG procedure always ends the
			// scan. A pending PRO_PERM procedure ends it only when nIdCalActu is 41 or 227;
			// otherwise the scan continues.
			foreach (TramiteInm tramiteAexaminar in tramitesPersona)
			{
                if (tramiteAexaminar.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG && tramiteAexaminar.EstadoActual == "A")
                {
                    CambioCalMig CamMigActual = Globales.ServicioRemoto.CambioCalMigLeer(tramiteAexaminar.NumeroTramite, true);
                    // Only a current quality of type "T" with a readable change record fills the
                    // fields; any other case shows a message and disables saving.
                    if (CamMigActual != null && (calidadActual.Tipo.Equals("T")))
                    {
                        // Requested qualities other than these four leave txtDiasOtorga as it
                        // already was.
                        if (CamMigActual.IdCalSolicitada == 291 || CamMigActual .IdCalSolicitada== 290)
                        {
                            this.txtDiasOtorga.Text = "90";
                        }
                        else if (CamMigActual.IdCalSolicitada == 292 || CamMigActual.IdCalSolicitada == 293)
                        {
                            this.txtDiasOtorga.Text = "183";
                        }
                        // Stored so the TextChanged handler can later recompute the date from this
                        // base.
                        fechaVencProPerm = Convert.ToDateTime(CamMigActual.FechaVencimiento);
                        // Written after the days so it replaces whatever the TextChanged handler
                        // produced when the days were assigned. Example: expiry 10 Jan with "90"
                        // days adds 91 days, giving 11 Apr in a non-leap year.
                        this.ctlFechaProrroga.Text = txtDiasOtorga.Text == "" ? fechaVencProPerm.ToString() : (CamMigActual.FechaVencimiento.Value.AddDays(Convert.ToInt32(txtDiasOtorga.Text) + 1)).ToString();
                        this.lblnumpro.Text = "1";
                        this.cmdGuardar.Enabled = true;
                        break;
                    }
                    else
                    {
                        MessageBox.Show("La persona no tiene un trámite de cambio de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.cmdGuardar.Enabled = false;
                        break;
                    }
                }
				else if (tramiteAexaminar.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM &&
						   tramiteAexaminar.EstadoActual == "P")
				{
					if (nIdCalActu == 41 || nIdCalActu == 227)
					{
						// The remote result is split on '|': field 0 is the days, field 1 the date
						// ("SIN FECHA" falls back to today), field 2 the base expiry. At least
						// three fields are expected.
						string datos = Globales.ServicioRemoto.MovMigratorioCalcularProrroga(guid);
						string[] dtx = datos.Split('|');
						this.txtDiasOtorga.Text = dtx[0].ToString();
						this.ctlFechaProrroga.Text = dtx[1].ToString() == "SIN FECHA" ? DateTime.Today.ToString() : dtx[1].ToString();
						fechaVencProPerm = Convert.ToDateTime(dtx[2].ToString());
						this.lblnumpro.Text = "1";
						this.cmdGuardar.Enabled = true;
						break;
					}

				}
			}                        
        }

		/// <summary>
		/// Once set, paso stays true; nothing in these methods resets it.
		/// </summary>
		private void txtDiasOtorga_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			paso = true;
		}

		private void txtDiasOtorga_TextChanged(object sender, System.EventArgs e)
		{
			// Empty or "0" restores the base expiry whether or not a key was pressed.
			if (txtDiasOtorga.Text == "" || txtDiasOtorga.Text == "0")
			{
				this.ctlFechaProrroga.Text = fechaVencProPerm.ToString();
				return;
			}

			// Text that is not a number of days, or a negative number, leaves the date as it is.
			if (int.TryParse(txtDiasOtorga.Text, out int dias) && dias >= 0)
			{
				if (paso)
				{
					// Adds one day more than typed. Example: base 1 Mar with "30" gives 31 days, 1
					// Apr.
					this.ctlFechaProrroga.Text = (fechaVencProPerm.AddDays(dias + 1)).ToString();
				}
			}
		}


        private void cmdSustraccion_Click(object sender, EventArgs e)
        {
            // Se aplica la sustracción de la materia al trámite
            TramiteInm tramiteInm = new TramiteInm();
            tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);
            // Any of these states means the procedure is already finished, so nothing is changed.
            if (tramiteInm.EstadoActual == "A" || tramiteInm.EstadoActual == "R" || tramiteInm.EstadoActual == "D" || tramiteInm.EstadoActual == "S" || tramiteInm.EstadoActual == "E" || tramiteInm.EstadoActual == "B" || tramiteInm.EstadoActual == "N")
            {
                MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A justification is required only when the unfavorable checkbox is ticked.
            if (ctlrequisitosAdjunto.Text == "" && chekDesfav.Checked == true)
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A result of "OK" ends the click here without applying the closure; any other result
            // continues.
            if (this.cmdGuarPreEvaluacion("S") == "OK")
            {
                return;
            }
            else if (tramiteInm != null)
            {
                try
                {
                    MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y 'Sustracción de la Materia' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Only an explicit No cancels; the message before it is informational only.
                    if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y 'Sustracción de la Materia' el Trámite Nro. " + sNumTram + " ? ", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.No)
                    {
                        // Se guarda el motivo
                        if (!this.GuardarDesfavorable()) return;
                        objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                        // The exemption record is keyed by the internal number shown in
                        // ctlNroInterno, not by sNumTram.
                        objExoDerPagoTramiteRecuperado.sNumeroTramite = this.ctlNroInterno.Text.ToString();
                        objExoDerPagoTramiteRecuperado.sEstado = "S";
                        objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ SUSTRAIDO POR QUE  SE APLICÓ SUSTRACCIÓN EL TRÁMITE SATISFACTORIAMENTE";
                        Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);

                        // Only types 58 and 57 get a type-specific culmination call; other types
                        // go straight to stage finalization.
                        switch (tramiteInm.IdTipoTramite)
                        {
                            case 58:
                                Globales.ServicioRemoto.TramiteInmCulminarCCM(sNumTram, "S");
                                break;
                            case 57:
                                Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(sNumTram, "S");
                                break;
                        }
                        MessageBox.Show("Se aplicó Sustracción de la Materia al trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        this.CargarEtapas();
                        // CargarEtapas runs first, then m_etapaActual is finalized and the result
                        // grid reloaded.
                        Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                        //Actualizamos el grid y la etapa
                        this.CargarResultadoFinalTramite();

                        ColocarComoFinEnabled();

                        // Se finaliza el tramite
                        string strDep = Globales.DependenciaConfigurada;

                        // Si la dependencia es Calidad y prorroga (27), se actualiza en documentos/libro_extranjeria (25)
                        if (strDep.Trim() == "27")
                        {
                          strDep = "25";
                        }

                        // Uses the dependency code after the 27-to-25 remapping, with empty
                        // strings for the last two arguments.
                        Globales.ServicioRemoto.ExpedienteRevisorCuliminar(tramiteInm.NumeroTramite,
                                                Globales.UsuarioActual.IdOperador, strDep, "", "");

                        // Printing reuses the print button handler, passing this click's sender
                        // and arguments.
                        cmdImprimir_Click(sender, e);
                        
                       
                    }

                }
                catch (Exception ex)
                {
                    // Any failure inside the confirmed block is passed to
                    // SimException.LanzarError. Remote updates that already succeeded stay as they
                    // are.
                    SimException.LanzarError(ex);
                }
            }
        }
        #region Código generado por el Diseñador de Windows Forms
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing) if (components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
	}
}
