/*
 * Fills, checks and toggles the controls of the temporary permanence permit form, using the form's
 * shared fields (m_persona, m_CCM, tramiteInmActual, m_fechaActual, Sw_alerta) and the remote
 * service in Globales.ServicioRemoto for every lookup and write. The display helpers copy
 * migratory-quality data from Globales.CalidadMigratoriaMaestro into labels and text boxes. The
 * Validar* methods show a MessageBox and return false at the first failed check. validarEtapas is
 * the gate for stage approval and calls validarAlertas, validar_LugarEntrega and other dialogs.
 * Most checks reload or query server data first, so they see the procedure's stored state rather
 * than what the form shows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmPermisoTemporalPermanencia : System.Windows.Forms.Form
	{
        #region "Metodos Auxiliares"
        /// <summary>
        /// Shows the person's current quality, then works only when the service counts at least one
        /// reviewer expedient for the procedure. In that case it reads the expedient and, unless
        /// m_CCM is already set, derives the requested quality type from the expedient's IdCalidad.
        /// The new quality is always taken from master entry 342, whatever the expedient holds.
        /// Every branch of the inner switch sets cmdTipoCalidad.SelectedIndex to 3. Type "I" leaves
        /// ctlTiempoVisa untouched, so it keeps its earlier text.
        /// </summary>
        private void MostrarCalSolicitadaActualizada(string sNumeroTramite)
        {
            int nResp;
            if (m_persona != null )
            {
                ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.ToString();
                ctlCodCalmigActual.Tag = m_persona.IdCalidad;

                switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo)
                {
                    case "T":
                        ctlDesTipoCalActual.Text = "TEMPORAL";
                        break;
                    case "R":
                        ctlDesTipoCalActual.Text = "RESIDENTE";
                        break;
                    case "I":
                        ctlDesTipoCalActual.Text = "INMIGRANTE";
                        break;
                    case "N":
                        ctlDesTipoCalActual.Text = "NO DEFINIDO";
                        break;
                }
            }
            // A result greater than zero counts as an existing expedient. Zero or a negative value
            // skips the whole expedient-driven block.
            nResp = Globales.ServicioRemoto.ExisteExpedienteRevisor(sNumeroTramite);
            if (nResp > 0)
            {
                var objExp = new ExpedienteRevisor();
                objExp = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(sNumeroTramite);

                // When m_CCM is set, the requested-type fields are not touched, so the RESIDENTE
                // check below reads whatever those fields already hold.
                if (m_CCM == null )
                {
                    switch (Globales.CalidadMigratoriaMaestro[objExp.nIdCalidad].Tipo)
                    {
                        case "T":
                            ctlDescTipoCal.Text="TEMPORAL";
                            cmdTipoCalidad.SelectedIndex = 3;
                            label3.Text = "AÑO";
                            ctlTiempoVisa.Text = "1";
                            break;
                        case "R":
                            ctlDescTipoCal.Text = "RESIDENTE";
                            cmdTipoCalidad.SelectedIndex = 3;
                            label3.Text = "AÑO";
                            ctlTiempoVisa.Text = "1";
                            break;
                        case "I":
                            ctlDescTipoCal.Text = "INMIGRANTE";
                            cmdTipoCalidad.SelectedIndex = 3;
                            label3.Text = "";
                            break;
                        case "N":
                            ctlDescTipoCal.Text = "NO DEFINIDO";
                            cmdTipoCalidad.SelectedIndex = 3;
                            label3.Text = "AÑO";
                            ctlTiempoVisa.Text = "1";
                            break;
                    }
                }


                // The three checkboxes are hidden only here, and nothing in this method shows them
                // again, so a later non-resident load keeps them hidden.
                if ( ctlDescTipoCal.Text.Trim()=="RESIDENTE")
                {
                    chkCArg.Visible = false;
                    chkAMSur.Visible = false;
                    chkRegResid.Visible = false;
                }

                // The master entry's Sigla goes into the text box and the id goes into Tag. Code
                // that needs the numeric id reads Tag and not the text.
                int m_clase_migratoria_inmigrante = 342;
                ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[m_clase_migratoria_inmigrante].Sigla;
                ctlCodCalmigNueva.Tag = m_clase_migratoria_inmigrante;

                ctlCalMigNueva.Text = Globales.CalidadMigratoriaMaestro[m_clase_migratoria_inmigrante].Descripcion;

                // The check compares the master description text. Clearing ctlTiempoVisa makes
                // ObtenerFechaVencVisa return an empty string afterwards.
                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                {
                    label7.Visible = false;
                    ctlFecha.Visible = false;
                    ctlTiempoVisa.Visible = false;

                    label3.Text = "";
                    label3.Visible = false;
                    ctlTiempoVisa.Text = "";
                }
            }
        }
        
        /// <summary>
        /// The body is empty, so calls to this method change nothing.
        /// </summary>
        private void CargarDatosAdicionales(int TipoTra)
        {
        }
        
        /// <summary>
        /// Reloads the procedure from the service before computing the stage, because EtapaActual
        /// receives the reloaded object. It then re-runs the TramiteCargado handler and refreshes
        /// the status so the form reflects the server copy.
        /// </summary>
        private void ActualizarTramite()
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
    	    userTramite1_TramiteCargado(userTramite1,tramiteInmActual);
    	    userTramite1.ActualilizarEstadoTramite();
        }

        /// <summary>
        /// Runs its checks in a fixed order and stops at the first failure with a message: current
        /// quality type not "N"; a movement exists and its quality type is not "N"; a carnet exists
        /// unless the current type is "T"; and a current-year annual fee has been paid when any fee
        /// records exist. A null m_persona skips every check and returns true.
        /// </summary>
        private bool ValidarPersona()
        {
            if (m_persona != null)
            {
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. \r\n Debe acercarse actualizar sus datos ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // Only the first returned entry is checked, and the message treats it as the
                // person's last movement. An empty list is a failure.
                List<MovMigra> tmpMov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                if (tmpMov.Count > 0)
                {
                    DateTime tmpFec = tmpMov[0].FechaControl ;
                    if (Globales.CalidadMigratoriaMaestro[tmpMov[0].IdCalidad].Tipo == "N")
                    {
                        MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, \r\n Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el tramite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                Visa objVisa = new Visa();
                var carne = new CarnetExtranjeria();
                carne = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_persona.IdPersona);
                // Persons whose current quality type is "T" may lack a carnet and continue. Every
                // other type fails here when no carnet is returned.
                if (carne == null && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo != "T")
                {
                    MessageBox.Show("Beneficario No tiene Carné Activo Valido", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                
                if (carne != null)
                {
                    // A null list skips the fee check, so the person passes.
                    List<PagoTasaAnual> ltmptasaanua = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(carne.NumeroCarnet);
                    if (ltmptasaanua != null)
                    {
                        foreach (PagoTasaAnual objtasaanual in ltmptasaanua)
                        {
                            // Every payment in the list is looked at: if any year matches the
                            // current year the check passes, otherwise it fails once all entries
                            // have been read. An empty list falls through and passes.
                            if (objtasaanual.AnoPago == m_fechaActual.Year.ToString())
                            {
                                return true;
                            }
                        }
                        // Example: a list with one payment for another year ends the loop without
                        // returning, and because Count is 1 the message is shown and false is
                        // returned.
                        if (ltmptasaanua.Count > 0)
                        {
                            MessageBox.Show("no se ha realizado el Pago de la Tasa Anual", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same person and movement checks as ValidarPersona, without the carnet and fee checks,
        /// plus a cutoff on the last movement's FechaControl. A movement later than FechaFron
        /// fails. The cutoff is tested before the "N" type, so a movement that fails both shows the
        /// cutoff message.
        /// </summary>
        private bool ValidarPersona2()
        {
            if (m_persona != null)
            {
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. \r\n Debe acercarse actualizar sus datos ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                List<MovMigra> tmpMov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                if (tmpMov.Count > 0)
                {
                    DateTime FechaControl = Convert.ToDateTime("01/01/1994");
                    DateTime FechaFron = Convert.ToDateTime("31/12/2011");
                    DateTime tmpFec = tmpMov[0].FechaControl;

                    if (tmpFec > FechaFron)
                    {
                        MessageBox.Show("No puede hacer un trámite de Cambio Calidada Migratoria que Regulariza la Residencia del Extranjero, si el último movimiento migratorio de la persona sea mayor al 31/12/2011.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }

                    if (Globales.CalidadMigratoriaMaestro[tmpMov[0].IdCalidad].Tipo == "N")
                    {
                        MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, \r\n Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Passes when the service returns at least one attached document for the procedure number,
        /// which is sent as a string.
        /// </summary>
        private bool ValidarRequisitos()
        {
	    	List<DocumentoAdjunto> tmpList =Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite.ToString());
    		if (tmpList.Count == 0 )
    		{
    			return false;
    		}
    		return true;
        }

		/// <summary>
		/// Reloads tramiteInmActual before the switch, so every stage check sees current server
		/// data. A false result blocks approval of the given stage. Stage ids not listed, and
		/// listed stages whose conditions pass, return true.
		/// </summary>
		private bool validarEtapas(EtapaTramiteInm Etapa)
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);

            switch (Etapa.IdEtapa)
			{
				case 12 :	//Fase de Asociacion
					if (m_persona == null )
					{
						MessageBox.Show ("Para aprobar la Etapa de Asociación de Beneficiario,\r\n El trámite debe estar asociado a una persona", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false ;				
					}
                    // The save handler is called directly, with a new CancelEventArgs, before
                    // approval is allowed to pass.
                    CmdGrabar_Click(CmdGrabar, new System.ComponentModel.CancelEventArgs());
                    break;
				case 2	 :	//Fase Revisión de Documentos
                    if (m_persona == null)
                    {
                        MessageBox.Show("Para aprobar la Etapa de Asociación de Beneficiario,\r\n El trámite debe estar asociado a una persona", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
					    return false;				
					}
					Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
					if (cmbLugarEntrega.Text == "")
					{
						MessageBox.Show ("Para aprobar la Etapa de REVISIÓN DE DOCUMENTOS,\r\ndebe de haber seleccionado el lugar de entrega de Carnet", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// validar_LugarEntrega shows its own message, so a false result here only
					// returns.
					if (validar_LugarEntrega() == false )
					{
						return false;
					}

					// A pending ("I") stage only gets an information message here. The break still
					// leads to true.
					if (Etapa.Estado == "I")
					{
						MessageBox.Show("Esta pendiente la aprobación de los documentos presentados del trámite", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					break ;
				case 4 :	//Fase Biometría
					if (Etapa.Estado == "I")
                        {
                            MessageBox.Show ("El Beneficiario debe tomar sus datos biométricos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
							// The biometric dialog is modal. Approval is refused even after it
							// closes, so the user must ask for approval again.
							Form objForm = new FrmBiometriaPTP(false, tramiteInmActual.NumeroTramite);
							objForm.ShowDialog();
							return false;
					}
					break ;
				// In state "I" this stage never returns true. Every path either fails a check or
				// reaches the closing message and returns false.
				case 75 :
					if (Etapa.Estado == "I")
					{
						// Sw_alerta is set to 1 on failed alerts and 0 on passed alerts, but only
						// for PER_TEM_PTP procedures. Other procedure types keep its previous
						// value.
						if (validarAlertas (tramiteInmActual.NumeroTramite) == false)
						{
							if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
							{
								Sw_alerta = 1;
							}
							gbxAlertas.Enabled=true;
							return false;
						}
						else
						{
							if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
							{
								Sw_alerta = 0;
							}
						}

						// The expedient is read before the subsanation check, but it is used only
						// by the sEstado "R" test that follows.
						var objExp = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInmActual.NumeroTramite);

                        if (Globales.ServicioRemoto.TramiteValidarEstatusSubsanacion(tramiteInmActual.NumeroTramite))
                        {
						    MessageBox.Show ("Para aprobar la Etapa de Conformidad Jefatural,\rPrimero validar los requistos subsanados del trámite", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
						if (objExp.sEstado =="R")
						{
     						MessageBox.Show ("Para aprobar la Etapa de Conformidad Jefatural,\r\nPrimero apruebe los requistos del trámite", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
							btnRevDoc.Focus();
							return false;
						}
						// The notification document type comes from ParametroMaestro by name. If
						// the document is missing, FrmResolucionDir opens modally to record it,
						// and approval is still refused.
						DocumentoOficial objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                        if (objDoc == null)
                        {
							MessageBox.Show ("Para aprobar la etapa, debe registrar la Conformidad Jefatural", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
							FrmResolucionDir objFrm_PTP = new FrmResolucionDir(tramiteInmActual, m_CCM, "N", "0", "D", "APROBADO", false);
                            objFrm_PTP.ShowDialog();
							return false;
						}

						// A pre-evaluation with EstadoPre "A" is registered when no appeal
						// resolution exists, or when an appeal exists but its notification
						// document does not. When both appeal documents exist, nothing is
						// registered.
						bool oResultado= false;
						//Apelacion
      					oResultado = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite_Apelacion(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
		    			if (oResultado == true)
						{
      						objDoc= Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipoDoc_Apelacion_PTP_CPP(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
					    	if (objDoc == null)
							{
								var objPre = new TramiteInmPre();
								objPre.NumeroTramite  = tramiteInmActual.NumeroTramite;
								objPre.RequisitoAdjunto  = "";
								objPre.EstadoPre = "A";
								Globales.ServicioRemoto.RegistrarPreEvaluacion(objPre);
							}
						}
						else
						{

							var objPre = new TramiteInmPre();
							objPre.NumeroTramite  = tramiteInmActual.NumeroTramite;
							objPre.RequisitoAdjunto  = "";
							objPre.EstadoPre = "A";
							Globales.ServicioRemoto.RegistrarPreEvaluacion(objPre);
						}
						MessageBox.Show ("La aprobación final de esta etapa lo realiza el jefe zonal desde la opción culminación de expediente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					break ;	

				case 6:
				        // Only the "I" state is refused, with a message that the stage is handled
				        // by printing. Other states pass.
				        if (Etapa.Estado == "I")
				        {
				           MessageBox.Show("Fase que se realiza por Impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           return false;
				        }
				        break;
			}
			return true;
		}
        
		/// <summary>
		/// Minors pass without any alert lookup. The age text must parse as an integer, or
		/// Convert.ToInt32 throws. Adults need at least one alert record. A pending alert, meaning
		/// code 01, 02 or 03 with an empty sEstadoSub, blocks approval: alert 1 only for
		/// nationality MEX, alert 2 only for COL, and any other alert id always.
		/// </summary>
		private bool validarAlertas(string NumeroTramite)
		{
		    if (Convert.ToInt32(userBeneficiario1.ctlEdad.Text) < 18)
			{
				return true;
			}

            List<AlertaTramite> tmpResultado = Globales.ServicioRemoto.ListarAlertasTramite(NumeroTramite);
            if (tmpResultado.Count == 0)
            {
                MessageBox.Show("Debe realizar la consultas de alertas al beneficiario.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

			foreach (AlertaTramite item in tmpResultado)
			{
				
				// Records with any other code, or with a non-empty sEstadoSub, are ignored.
				// Example: code "02", sEstadoSub "", nIdAlerta 2 and nationality MEX does not
				// block.
				if ((item.sCodigoMensajeAlerta  == "03" && item.sEstadoSub == "") || (item.sCodigoMensajeAlerta  == "01" && item.sEstadoSub == "") || (item.sCodigoMensajeAlerta  == "02" && item.sEstadoSub == ""))
				{
					if (item.nIdAlerta == 1)
					{
                        if (m_persona.IdPaisNacionalidad == "MEX")
                        {
                            MessageBox.Show("No puede aprobar la etapa. Debe subsanar las alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
					}
                    else if (item.nIdAlerta == 2)
					{
                        if (m_persona.IdPaisNacionalidad == "COL")
                        {
                            MessageBox.Show("No puede aprobar la etapa. Debe subsanar las alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
					}
                    else
                    {
                        MessageBox.Show("No puede aprobar la etapa. Debe subsanar las alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
				}
			}

            return true;
        }

        /// <summary>
        /// Adds ctlTiempoVisa to the approval date in days ("D"), months ("M") or years ("A") and
        /// returns the short date in the current culture. Example: "M" with duration 6 gives the
        /// approval date plus six months. AddMonths lands on the last day of a shorter month when
        /// the start day does not exist there.
        /// </summary>
        private string ObtenerFechaVencVisa(string valor)
        {
            if (ctlTiempoVisa.Text == "")
            {
                return "";
            }

            // Either blank form of the masked approval date returns an empty string before any
            // parsing.
            if (ctlFechaApro.Text == "__/__/____")
            {
                return "";
            }

            if  (ctlFechaApro.Text=="  /  /")
            {
                return "";
            }
            // Parse errors in the date or the duration go to SimException.LanzarError. If that
            // call returns, the result is empty.
            try
            {
                switch (valor)
                {

                    case "D":
                        return  Convert.ToDateTime(ctlFechaApro.Text).Date.AddDays(Convert.ToDouble(ctlTiempoVisa.Text)).Date.ToShortDateString(); 
                    case "M":
                        return  Convert.ToDateTime(ctlFechaApro.Text).Date.AddMonths(Convert.ToInt32(ctlTiempoVisa.Text)).Date.ToShortDateString();
                    case "A":
                        return Convert.ToDateTime(ctlFechaApro.Text).Date.AddYears(Convert.ToInt32(ctlTiempoVisa.Text)).Date.ToShortDateString();
                }
                // Any unit other than D, M or A yields an empty string.
                return "";
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return "";
            }
        }

        private void ActivarControles(bool estado)
        {
            grupoCCM.Enabled = estado;
        }
        
        /// <summary>
        /// Enables or disables the five organization-related controls together.
        /// </summary>
        private void Habiliar(bool estado)
        {
            cmdEntidad.Enabled = estado;
            cmdQuitarEntidad.Enabled = estado;
            ctlCodEntidad.Enabled = estado;
            ctlEntidad.Enabled = estado;
            cmdFichaEntidad.Enabled = estado;
        }
        
        /// <summary>
        /// Looks up resolution documents in order: RESOLDIREC, then RESOLDIREC_IN, then four
        /// gerencia types tried one after another. The first document found must have a non-blank
        /// NumeroDoc and a FechaEnvio. When no document is found at all, it returns false without a
        /// message.
        /// </summary>
        private bool ValidarRegistroRD()
        { 
            bool resultado=false;
            var objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"].ToString());
			if (objDoc != null)
			{
				// The null test must come before Trim, which would throw on a null NumeroDoc.
				if (objDoc.NumeroDoc == null)
				{
					MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return resultado ;
				}
                if (objDoc.NumeroDoc.Trim() == "")
                {
					MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return resultado ;
				}
				if (objDoc.FechaEnvio == null)
				{
					MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);						
					return resultado ;
				}
                // Reaching this line means the earlier checks passed, so the condition holds and
                // the result becomes true.
                if (objDoc.NumeroDoc != null && objDoc.NumeroDoc.Trim() != "" && objDoc.FechaEnvio != null)
				{
					resultado=true;
				}
			}
            else
			{
				objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"].ToString());
			    if (objDoc != null)
				{
					if (objDoc.NumeroDoc == null)
					{
						MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return resultado ;
					}
                    if (objDoc.NumeroDoc.Trim() == "")
                    {
						MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);					
						return resultado ;
					}
					if (objDoc.FechaEnvio == null)
					{
						MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return resultado ;
					}
                    if (objDoc.NumeroDoc != null && objDoc.NumeroDoc.Trim() != "" && objDoc.FechaEnvio != null)
                    {
						resultado=true;
					}
				}
                else
				{
					// Each later lookup runs only while the previous one returned null, so the
					// first match wins.
					objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo (tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"].ToString());
					if (objDoc == null)
					{
						objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo (tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"].ToString());
					}
		    		if (objDoc == null)
					{
						objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"].ToString());
					}
					if (objDoc == null)
					{
						objDoc = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"].ToString());
					}
                    if (objDoc != null)
					{
						if (objDoc.NumeroDoc == null)
						{
							MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return resultado;
						}

                        if (objDoc.NumeroDoc.Trim() == "")
                        {
							MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);					
							return resultado ;
						}

						if (objDoc.FechaEnvio == null)
						{
							MessageBox.Show("Ingrese la fecha de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return resultado ;
						}
                        if (objDoc.NumeroDoc != null && objDoc.NumeroDoc.Trim() != "")
                        {
							if (objDoc.FechaEnvio != null)
							{
								resultado=true;
							}
						}
					}
				}
			}
            return resultado ;
        }

        /// <summary>
        /// Returns the service's answer on whether the nationality belongs to an MSur agreement
        /// country. objPer must not be null.
        /// </summary>
        private bool ValidaPersonaMSUR(Persona objPer)
        {
            bool resultado = false;
            bool existe = Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objPer.IdPaisNacionalidad);
            if (existe == true)
                resultado = true;

            return resultado;
        }
        #endregion

        private void userTramite1_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Runs only when the procedure has an organization and the code box holds a number, which
        /// Convert.ToInt32 parses. It unlinks the organization from the procedure, clears the
        /// person's organization, and empties both boxes. With the code box empty, a second click
        /// does nothing, since tramiteInmActual is not reloaded here.
        /// </summary>
        private void cmdQuitarEntidad_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual.IdOrganizacion.HasValue && ctlCodEntidad.Text != "")
            {
                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, null, "CAMBIO CAL. MIGRATORIA");
                ctlCodEntidad.Text = "";
                ctlEntidad.Text = "";
                MessageBox.Show("La Organización ha sido removida del trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Moves focus to the procedure control without setting e.Cancel, so validation never
        /// blocks leaving the field.
        /// </summary>
        private void ctlNotificar_Validating(object sender, CancelEventArgs e)
        {
            userTramite1.Focus();
        }

        /// <summary>
        /// Sends focus to the type combo while no requested type has been shown.
        /// </summary>
        private void cCCMN_Enter(object sender, EventArgs e)
        {
            if (ctlDescTipoCal.Text == "")
            {
                cmdTipoCalidad.Focus();
            }
        }

        /// <summary>
        /// Needs a current quality code. The appeal form opens modally with the procedure number
        /// and 1.
        /// </summary>
        private void btnApelarCCM_Click(object sender, EventArgs e)
        {
            if (ctlCodCalmigActual.Text == "")
            {
                return;
            }

            Form frmApelacion = new FrmApelacionTramite(tramiteInmActual.NumeroTramite, 1);
            frmApelacion.ShowDialog();
        }

        /// <summary>
        /// Checking this box unchecks the other two. Those boxes' handlers act only when Checked is
        /// true, so the change does not cascade back.
        /// </summary>
        private void chkRegResid_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRegResid.Checked)
            {
                chkCArg.Checked=false;
                chkAMSur.Checked=false;
            }
        }

        /// <summary>
        /// Besides keeping the three boxes exclusive, it disables the duration controls for an
        /// INMIGRANTE new quality. Unchecking the box does not re-enable them here.
        /// </summary>
        private void chkAMSur_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAMSur.Checked)
            {
                chkRegResid.Checked = false;
                chkCArg.Checked = false;

                if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    label7.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    label3.Enabled = false;
                    ctlFecha.Enabled = false;
                }
            }
        }   
	}
}
