/*
 * Supports the pre-print number step for the foreigner's card on the migratory quality change
 * form, records the ministry office document and recomputes residence expiry, and marks the
 * procedure as observed or corrected. HabilitaNroPreImpreso decides, from the stage, the stored
 * card and the user's permission, whether txtNumPreImpreso and btnActualizarNumPreImpreso can be
 * used, and btnActualizarNumPreImpreso_Click then sends the old and new numbers to a reason
 * dialog. GrabarPreImpresionCE and DocOficMinIntReg each read the stored InscripcionRce by
 * tramiteInmActual.NumeroTramite and build a new object from it before calling the remote service.
 * The methods share the form fields tramiteInmActual, m_etapaActual, m_persona and m_fechaActual,
 * and the two radio handlers share bFlag.
 */
#region Usos
using System;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;

using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using System.Xml.Serialization;

#endregion

#region Namespace
namespace Torbeto.Sim.Interfaz.Inm
{
	#region Clase    
    public partial class FrmCambioCalidadMigratoria : Form
    {
        #region Eventos

        /// <summary>
        /// Requires a non-empty text box, then fills a MotivoActualizacionCE with the card id, the
        /// stored pre-print number and the typed one and opens FrmMotivoActuaCE with it. This
        /// method makes no service write of its own. Only an OK result from the dialog shows the
        /// confirmation and locks the button and text box, so a cancelled dialog leaves both
        /// editable for another try.
        /// </summary>
        private void btnActualizarNumPreImpreso_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtNumPreImpreso.Text))
            {
                MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MotivoActualizacionCE motivo = new MotivoActualizacionCE();

                CarnetExtranjeria carnet;

                // The card is looked up by the procedure number of m_etapaActual, not of
                // tramiteInmActual.
                carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_etapaActual.NumeroTramite);

                motivo.IdCarnet = carnet.IdCarnet;

                motivo.NumPreImpresoOld = carnet.NumPreImpreso; 
               
                motivo.NumPreImpresoNew = txtNumPreImpreso.Text;

                FrmMotivoActuaCE frmMotivoActualizarPreImpreso = new FrmMotivoActuaCE(motivo);

                if (frmMotivoActualizarPreImpreso.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("Motivo Actualizado Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnActualizarNumPreImpreso.Enabled = false;
                    txtNumPreImpreso.ReadOnly = true;
                }                
            }
        }

        private void ctlGrabarInterpol_Click(object sender, EventArgs e)
        {            
            
        }

                

        /// <summary>
        /// Returns the foreigner's CarnetActual whenever it is not null, even if it is empty.
        /// Otherwise it returns the NumeroCarnet of the first card that CarnetExtranListarporPerso
        /// gives back, and an empty string when that list is empty.
        /// </summary>
        private string UltimoCarnet()
        {
            string carnetExtranjero = "";

            Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

            if (extranjero.CarnetActual != null)
            {
                carnetExtranjero = extranjero.CarnetActual;
                return carnetExtranjero;
            }

            List<CarnetExtranjeria> carnetExtranjerias = Globales.ServicioRemoto.CarnetExtranListarporPerso(tramiteInmActual.IdPersona);

            if (carnetExtranjerias.Count>0)
            {
                // The return inside the loop ends it on its first pass, so "last" here means
                // whichever card the service puts first.
                foreach (CarnetExtranjeria carnetExtranjeria in carnetExtranjerias)
                {
                    carnetExtranjero = carnetExtranjeria.NumeroCarnet;
                    return carnetExtranjero;
                }                
            }

            return carnetExtranjero;
        }

        /// <summary>
        /// Unlike UltimoCarnet, this method skips CarnetActual and uses a different listing call,
        /// CarnetExtranjeriaListarPorPersona. It returns the trimmed number of the first card
        /// listed, or an empty string when no card is listed.
        /// </summary>
        private string UltimoCarnetRecarnetizacion()
        {
            string carnetExtranjero = "";

            List<CarnetExtranjeria> carnetExtranjerias = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteInmActual.IdPersona);

            if (carnetExtranjerias.Count > 0)
            {
                foreach (CarnetExtranjeria carnetExtranjeria in carnetExtranjerias)
                {
                    carnetExtranjero = carnetExtranjeria.NumeroCarnet.Trim();
                    return carnetExtranjero;
                }
            }

            return carnetExtranjero;
        }

        /// <summary>
        /// Builds a new InscripcionRce from the stored inscription, a computed card expiry and the
        /// current procedure's fields, then sends it to TramiteInmPreImpresionCE. It returns true
        /// after that call. Any exception goes to SimException.LanzarError, and the method gives
        /// false if that call returns.
        /// </summary>
        private bool GrabarPreImpresionCE()
        {
            try
            {                
                #region Negocio Inscripcion
                InscripcionRce inscripcionN = new InscripcionRce();
                // inscripcionE starts empty, so every field not copied below keeps its default
                // value when it is sent.
                InscripcionRce inscripcionE = new InscripcionRce();                
                inscripcionN = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                inscripcionE.Anulado = inscripcionN.Anulado;
                inscripcionE.FechaInicio = inscripcionN.FechaInicio;
                inscripcionE.FechaVencRes = inscripcionN.FechaVencRes;
                inscripcionE.IdInscripcion = inscripcionN.IdInscripcion;
                
                inscripcionE.TipoInicio = inscripcionN.TipoInicio;
                inscripcionE.NroCarnetAnterior = inscripcionN.NroCarnetAnterior;

                int codigo_calidad = 0;
                codigo_calidad = m_persona.IdCalidad;

                // Card validity depends on IdCalidad. For calidad 313, a person who is 17 on
                // m_fechaActual gets 3 years and one who is 18 or older gets 5 years. Every other
                // calidad gets 4 years.
                if (codigo_calidad == 313)
                {                    
                    int edad = 0;
                                        
				    // The age is computed from date parts only, so the time of day of either value
				    // cannot move the 18-year cut-off.
				    edad = Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual.Date);
                                        
                    if (edad >= 18)
                    {
                        inscripcionE.FechaCaducidad = m_fechaActual.AddYears(5);
                    }
                    else
                    {
                        inscripcionE.FechaCaducidad = m_fechaActual.AddYears(3);
                    }
                }
                else
                {
                    inscripcionE.FechaCaducidad = m_fechaActual.AddYears(4);
                }                

                #endregion

                #region Trámite Inscripción

                // Copies the procedure state field by field from tramiteInmActual. Any field left
                // off this list reaches the service with its default value.
                inscripcionE.Automatico = tramiteInmActual.Automatico;
                inscripcionE.Cancelado = tramiteInmActual.Cancelado;
                inscripcionE.Completo = tramiteInmActual.Completo;
                inscripcionE.Culminado = tramiteInmActual.Culminado;
                inscripcionE.Torbeto = tramiteInmActual.Torbeto;
                inscripcionE.Errado = tramiteInmActual.Errado;
                inscripcionE.EstadoActual = tramiteInmActual.EstadoActual;
                inscripcionE.EtapaTramite = tramiteInmActual.EtapaTramite;
                inscripcionE.FechaDocSalida = tramiteInmActual.FechaDocSalida;
                inscripcionE.FechaFin = tramiteInmActual.FechaFin;
                inscripcionE.FechaHora = tramiteInmActual.FechaHora;
                inscripcionE.FechaHoraReg = tramiteInmActual.FechaHoraReg;
                inscripcionE.Gratuito = tramiteInmActual.Gratuito;
                inscripcionE.IdAreaActual = tramiteInmActual.IdAreaActual;
                inscripcionE.IdDepActual = tramiteInmActual.IdDepActual;
                inscripcionE.IdDependencia = tramiteInmActual.IdDependencia;
                inscripcionE.IdDepOrigen = tramiteInmActual.IdDepOrigen;
                inscripcionE.IdDocGarante = tramiteInmActual.IdDocGarante;
                inscripcionE.IdDocRepresentante = tramiteInmActual.IdDocRepresentante;
                inscripcionE.IdDocSalida = tramiteInmActual.IdDocSalida;
                inscripcionE.IdEtapaActual = tramiteInmActual.IdEtapaActual;
                inscripcionE.IdGarante = tramiteInmActual.IdGarante;
                inscripcionE.IdMotivoCancelacion = tramiteInmActual.IdMotivoCancelacion;
                inscripcionE.IdMotivoTramite = tramiteInmActual.IdMotivoTramite;
                inscripcionE.IdMovMigratorio = tramiteInmActual.IdMovMigratorio;                                
                                
                inscripcionE.IdOrganizacion = tramiteInmActual.IdOrganizacion;                
                inscripcionE.IdPersona = tramiteInmActual.IdPersona;
                inscripcionE.IdRepresentante = tramiteInmActual.IdRepresentante;
                inscripcionE.IdTipoTramite = tramiteInmActual.IdTipoTramite;
                inscripcionE.IdTramiteActual = tramiteInmActual.IdTramiteActual;
                inscripcionE.IdUltimaEtapa = tramiteInmActual.IdUltimaEtapa;
                inscripcionE.IdUltimoEvento = tramiteInmActual.IdUltimoEvento;
                inscripcionE.IdUltTipoEvento = tramiteInmActual.IdUltTipoEvento;
                inscripcionE.IdUsrActual = tramiteInmActual.IdUsrActual;
                inscripcionE.IdUsrDigita = tramiteInmActual.IdUsrDigita;
                inscripcionE.Imagenes = tramiteInmActual.Imagenes;
                inscripcionE.ImportadoProv = tramiteInmActual.ImportadoProv;
                
                inscripcionE.NroDocGarante = tramiteInmActual.NroDocGarante;
                inscripcionE.NroDocRepresentante = tramiteInmActual.NroDocRepresentante;
                inscripcionE.NroDocSalida = tramiteInmActual.NroDocSalida;
                inscripcionE.NumeroTramite = tramiteInmActual.NumeroTramite;

                inscripcionE.NumeroTramiteOrigen = tramiteInmActual.NumeroTramiteOrigen;
                inscripcionE.Observaciones = tramiteInmActual.Observaciones;
                inscripcionE.Pagos = tramiteInmActual.Pagos;                
                inscripcionE.Retenido = tramiteInmActual.Retenido;
                
                // The configured dependency is sent together with the inscription.
                Globales.ServicioRemoto.TramiteInmPreImpresionCE(inscripcionE, Globales.DependenciaConfigurada);
                

                #endregion

                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Saves the ministry office document, with a date taken from ctlFechaOficMinInter and a
        /// number from ctlMinInter, against the stored inscription. It then disables
        /// ctlGrabarMinInter. When ValidaReCarneTizacion returns false, it also recomputes the
        /// residence expiry and saves it. Nothing happens when no inscription is found. Date text
        /// that cannot be parsed throws, and the catch reports it.
        /// </summary>
        private void DocOficMinIntReg()
        {
            try
            {
                InscripcionRce inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                if (inscripcion != null)
                {
                    // The document type id comes from the ID_DOC_OFICIOMININTER master parameter,
                    // and .Date drops any time part.
                    Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion, Convert.ToDateTime(ctlFechaOficMinInter.Text).Date,
                                                                              ctlMinInter.Text, Globales.ParametroMaestro["ID_DOC_OFICIOMININTER"]);
                    ctlGrabarMinInter.Enabled = false;
                    // Recarnetización                    
                    if (!ValidaReCarneTizacion())
                    {
                        InscripcionRce inscripcionN;
                        InscripcionRce inscripcionE;
                        // The inscription is read again after the office update, so the fields
                        // copied below come from the record as stored after that write.
                        inscripcionN = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                        inscripcionE = new InscripcionRce();
                        inscripcionE.IdInscripcion = inscripcionN.IdInscripcion;
                        inscripcionE.FechaInicio = inscripcionN.FechaInicio;                        
                        inscripcionE.TipoInicio = inscripcionN.TipoInicio;
                        inscripcionE.NroCarnetAnterior = inscripcionN.NroCarnetAnterior;
                        inscripcionE.Exonerado = inscripcionN.Exonerado;
                        inscripcionE.ProhTrab = inscripcionN.ProhTrab;
                        inscripcionE.ConvenioArg = inscripcionN.ConvenioArg;
                                
                        // The expiry rule is picked in this order. ConvenioArg or RegFamPer give
                        // FechaOficio plus 2 years. A VEN national whose calidad sigla is HUM and
                        // who has no existing humanitarian record gets the ctlFechaInicial date
                        // plus that calidad's DiasPermDefault days. Any other HUM person with an
                        // existing record gets FechaOficio plus 6 months. Everyone else gets
                        // FechaOficio plus 1 year.
                        if (inscripcion.ConvenioArg)
                        {
                            inscripcionE.FechaVencRes = Convert.ToDateTime(inscripcionN.FechaOficio).AddYears(2);
                        }
                        else if (!inscripcion.ConvenioArg)
                        {
                            if (RegFamPer)
                            {
                                inscripcionE.FechaVencRes = Convert.ToDateTime(inscripcionN.FechaOficio).AddYears(2);
                            }
                            else
                            {
                                // Checks whether a humanitarian record already exists for the
                                // person, which chooses between the two HUM branches below.
                                bool ExisteHumVen = VerificaExistenciaPersonaHumanitaria(m_persona.IdPersona);
                                // CalidadMigratoriaLeer runs again in each condition, which can
                                // mean up to three remote reads. For example, a HUM person of
                                // another nationality with no existing record fails both HUM tests
                                // and gets the 1-year rule.
                                if (m_persona.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla == "HUM" && (!ExisteHumVen))
                                {
                                    ctlFechaInicial.Enabled = false;
                                    // The expiry counts in days from the start date on screen. For
                                    // example, a DiasPermDefault of 180 sets the expiry 180 days
                                    // after that date. The field is disabled just before this so
                                    // the base date cannot be changed afterwards.
                                    inscripcionE.FechaVencRes = Convert.ToDateTime(ctlFechaInicial.Text).AddDays(Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).DiasPermDefault);
                                }
                                else if (Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla == "HUM" && ExisteHumVen != false)
                                {
                                    ctlFechaInicial.Enabled = false;
                                    inscripcionE.FechaVencRes = Convert.ToDateTime(inscripcionN.FechaOficio).AddMonths(6);
                                }
                                else
                                {
                                    inscripcionE.FechaVencRes = Convert.ToDateTime(inscripcionN.FechaOficio).AddYears(1);
                                }
                            }
                        }
                    
                        // Only the fields set above carry stored values into this modification;
                        // the rest keep the defaults of a new InscripcionRce.
                        Globales.ServicioRemoto.InscripcionRceModificar(inscripcionE);                        
                    }
                    // The office document list is reloaded whether or not the expiry was
                    // recomputed.
                    CargarDocumentoOficios();
                }                
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        #endregion

        
        
        /// <summary>
        /// The card is read using m_etapaActual.NumeroTramite, while the stage tests use the
        /// etapaActual argument. Editing applies only at the ID_ETAPA_FIRMA_INM stage with Estado
        /// "I". At that stage, an existing card with a pre-print number enables the controls only
        /// for users with the ACTUALIZA_MOTIVO_NROPREIMPR_CE permission, and it sets
        /// etapaRetrocedida. Without such a number, the controls are disabled and etapaRetrocedida
        /// is cleared. At any other stage the controls are disabled and etapaRetrocedida keeps its
        /// earlier value.
        /// </summary>
        private void HabilitaNroPreImpreso(EtapaTramiteInm etapaActual)
        {
            CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_etapaActual.NumeroTramite);
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) && etapaActual.Estado == "I")
            {
                txtNumPreImpreso.Enabled = true;
                
                if (carnetExtranjeria != null && !(String.IsNullOrEmpty(carnetExtranjeria.NumPreImpreso)))                
                {
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ACTUALIZA_MOTIVO_NROPREIMPR_CE", false)
                        == true)
                    {
                        btnActualizarNumPreImpreso.Enabled = true;
                        txtNumPreImpreso.Enabled = true;
                    }
                    else
                    {
                        btnActualizarNumPreImpreso.Enabled = false;
                        txtNumPreImpreso.Enabled = false;
                    }

                    etapaRetrocedida = true;
                }
                else
                {
                    btnActualizarNumPreImpreso.Enabled = false;
                    txtNumPreImpreso.Enabled = false;
                    etapaRetrocedida = false;
                }
                
                
            }
            else
            {
                DeshabilitaMotivoActualiza();                
            }

            // The stored pre-print number is shown whenever a card exists, even when editing is
            // disabled. With no card, the box keeps whatever text it had.
            if (carnetExtranjeria != null)
            {
                txtNumPreImpreso.Text = carnetExtranjeria.NumPreImpreso;
            }
        }

        /// <summary>
        /// Disables only the controls and leaves the text in place.
        /// </summary>
        private void DeshabilitaMotivoActualiza()
        {
            txtNumPreImpreso.Enabled = false;
            btnActualizarNumPreImpreso.Enabled = false;
        }
                



        private void ctlGrabarMinInter_Click(object sender, EventArgs e)
        {            
        }

        private void CmdFichaInscripcion_Click(object sender, EventArgs e)
        {
        }

        private void ctlModFecIni_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The data dialog opens only when a current procedure is loaded.
        /// </summary>
        private void cmdDatosCE_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                FrmDatosCE frm = new FrmDatosCE(tramiteInmActual);
                frm.ShowDialog();
            }
        }

        private void ctlActualizarDatos_Click(object sender, EventArgs e)
        {
            if (m_persona != null)
            {
                FrmExtranjero frm = new FrmExtranjero(m_persona, EstadosForm.Modificar, tramiteInmActual);
                // The audit entry records the person id, the form's trimmed title and "PE" before
                // the modal edit form opens in Modificar mode.
                AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", Text.Trim(), "PE", "");
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Marking the procedure as observed requires a stored foreigner record with a non-blank
        /// email. If either is missing, both radio buttons are unchecked and nothing is sent. Once
        /// the user confirms, the pair is locked in the observed state, only rbtSubsanado stays
        /// enabled, a notification with code 0 is registered, and bFlag is cleared.
        /// </summary>
        private void rbtObservado_Click(object sender, EventArgs e)
        {
            Extranjero extranjeroObservado = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

            if (extranjeroObservado == null)
            {
                MessageBox.Show("Debe registrar los datos del ciudadano Extranjero",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
                return;
            }
            // An email that is only spaces counts as missing, because it is trimmed before the
            // comparison.
            if (extranjeroObservado.Email == null || extranjeroObservado.Email.Trim() == "")
            {
                MessageBox.Show("Debe registrar el Email ó Correo Electrónico del ciudadano Extranjero",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
                return;
            }

            string sMsj = "¿Está seguro de registrar el trámite con la anotación OBSERVADO POR DATOS?";
            string sTit = "Mensaje Observado";
            MessageBoxButtons btn = MessageBoxButtons.YesNo;
            MessageBoxIcon icono = MessageBoxIcon.Warning;
            DialogResult result = MessageBox.Show(sMsj, sTit, btn, icono);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // The on-screen state changes before the service call, so an exception from
                // RegistroEnvioNotificacion leaves the buttons already switched.
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;
                rbtObservado.BackColor = Color.Yellow;
                rbtObservado.ForeColor = Color.Black;
                rbtSubsanado.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ButtonFace);
                rbtSubsanado.ForeColor = Color.Black;
                rbtObservado.Enabled = false;
                rbtSubsanado.Enabled = true;
                Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, 0, "OBSERVADO POR DATOS BIOMÉTRICOS", Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);
                bFlag = false;
            }
            else if (result == System.Windows.Forms.DialogResult.No)
            {
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
            }
        }

        /// <summary>
        /// Registers notification code 1 before changing the screen, so a failed call leaves the
        /// radio buttons as they were. After confirmation both buttons are disabled and bFlag is
        /// cleared. Unlike rbtObservado_Click, this handler does not check the email first.
        /// </summary>
        private void rbtSubsanado_Click(object sender, EventArgs e)
        {
            string sMsj = "¿Está seguro de registrar el trámite con la anotación BIOMETRÍAS SUBSANADAS?";
            string sTit = "Mensaje Subsanado";
            MessageBoxButtons btn = MessageBoxButtons.YesNo;
            MessageBoxIcon icono = MessageBoxIcon.Warning;
            DialogResult result = MessageBox.Show(sMsj, sTit, btn, icono);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, 1, "BIOMETRÍAS SUBSANADAS", Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = true;
                rbtSubsanado.BackColor = Color.YellowGreen;
                rbtSubsanado.ForeColor = Color.Black;
                rbtObservado.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ButtonFace);
                rbtObservado.ForeColor = Color.Black;
                rbtSubsanado.Enabled = false;
                rbtObservado.Enabled = false;
                bFlag = false;
            }
            else
            {
                // Declining puts the check back on Observado, which is the state
                // rbtObservado_Click leaves in place when rbtSubsanado is enabled.
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;
            }

        }


                
        
    }
    #endregion
}
#endregion
