/*
 * Reacts to events from the trámite, beneficiary and stage user controls on the form. When a
 * trámite loads, it fills the beneficiary and quality data, reads the current stage and enables or
 * disables controls by the stage id and its state letter, "I" or "F". Most stage ids come from
 * Globales.ParametroMaestro, while some handlers compare against literal ids. The approve and
 * register handlers act through userEtapas1, re-read the current stage into m_etapaActual and can
 * set the caller's Cancelar flag. The clear handler sets the shared fields tramiteInmActual and
 * m_etapaActual to null, so the other handlers expect a trámite to have been loaded first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;


using iTextSharp.text;
using iTextSharp.text.xml;
using iTextSharp.text.pdf;

using Torbeto.Sim.Interfaz;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermEHP : Form
    {
        #region Eventos
		/// <summary>
		/// Runs when userTramite1 reports a loaded trámite. A null trámite is stored in
		/// tramiteInmActual and nothing else happens.
		/// </summary>
		private void userTramite1_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            // Stored first because the stage lookup below and the later handlers, such as
            // ValidaFamiliarPeruano and the approval checks, read tramiteInmActual rather than the
            // event argument.
            tramiteInmActual = m_tramiteInm;
            if (tramiteInmActual != null)
            {
                userBeneficiario1.CargarDatosPersona(tramiteInmActual);
                // The stage read here drives every stage block below. When it is null, only the
                // additional data, the quality data and the final switch on EstadoActual run.
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);

                if (m_etapaActual != null)
                {
                    userBeneficiario1.CargarEtapa(m_etapaActual);
                    // Starting value only: grupoCCM is enabled for literal stage id 2 in state
                    // "I", and the stage blocks further down may override it.
                    grupoCCM.Enabled = (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I");
                    habilitaGrupoDocumento(m_etapaActual);
                    muestraEditarExtranjero();
                }

                // Cargar Datos Adicionales al Tramite
                CargarDatosAdicionales(tramiteInmActual.IdTipoTramite);

                // Cargar Datos CalidaMigratoria y Documento Mpresentado
                CargarDatosCalidad(tramiteInmActual);

                // Holds the result of the remote ExisteExpedienteRevisor check. Only 0 and 1 are
                // acted on, so any other value skips both inner branches.
                Int32 flagEvaluaConEntidad;

                // Each block below tests one stage id and one state as an independent if, in
                // order. A later matching block can therefore change what an earlier one set.
                if (m_etapaActual != null)
                {
                    //Registro de Interdicto
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                    {
                        // Disables the document fields and buttons first, so the lines below can
                        // re-enable only the ones this stage needs.
                        grpDocumen1(false);
                        userTramite1.Focus();

                        flagEvaluaConEntidad = 0;
                        flagEvaluaConEntidad = Globales.ServicioRemoto.ExisteExpedienteRevisor(tramiteInmActual.NumeroTramite);

                        // Inside this block the stage id already equals the ID_ETAPA_ASOC_BENEF
                        // parameter. These literal-12 branches can therefore only match when that
                        // parameter is 12.
                        if (flagEvaluaConEntidad == 0 && m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                        {
                            grupoCCM.Enabled = true;
                            cmdTipoCalidad.Enabled = true;
                            ctlCodCalmigNueva.Enabled = true;
                            CmdGrabar.Enabled = true;
                        }

                        if (flagEvaluaConEntidad == 1 && m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                        {
                            // The entity buttons are opened only for these six quality codes,
                            // compared against the text currently in ctlCodCalmigNueva.
                            if (ctlCodCalmigNueva.Text == "ESA" || ctlCodCalmigNueva.Text == "WRA"
                                || ctlCodCalmigNueva.Text == "RNA" || ctlCodCalmigNueva.Text == "RN1"
                                || ctlCodCalmigNueva.Text == "IIA" || ctlCodCalmigNueva.Text == "II1")
                            {                                
                                grupoCCM.Enabled = true;
                                cmdEntidad.Enabled = true;
                                cmdFichaEntidad.Enabled = true;
                                cmdQuitarEntidad.Enabled = true;
                            }
                        }

                        // These run after both branches, so grupoCCM and CmdGrabar end enabled,
                        // and ctlCodCalmigNueva and cmdTipoCalidad end disabled, whatever the
                        // branches set.
                        grupoCCM.Enabled = true;
                        CmdGrabar.Enabled = true;
                        ctlTiempoVisa.Enabled = false;

                        ctlCodCalmigNueva.Enabled = false;
                        cmdTipoCalidad.Enabled = false;

                        // The three agreement checkboxes are locked here. Two of them are opened
                        // in the ID_ETAPA_INTERPOL "I" block, where the approval handler's
                        // two-year rule applies.
                        chkCArg.Enabled = false;
                        chkAMSur.Enabled = false;
                        chkRegResid.Enabled = false;

                        // Re-enables the two fields that grpDocumen1(false) just disabled,
                        // together with their label.
                        ctlFechaInterpol.Enabled = true;
                        ctlInterpol.Enabled = true;
                        label8.Enabled = true;

                        // The interdict checkbox and its save button are enabled only in this
                        // stage-and-state block.
                        chkInterdicto.Enabled = true;
                        btnGrabInterd.Enabled = true;
                    }

                    //condiciones inhabilitar botones Grabar y Habilitar grupoDocumento al finalizar
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "F")
                    {
                        // Once this stage is finished, the document group is locked and focus
                        // returns to the trámite control.
                        userTramite1.Focus();
                        grupoDocumento.Enabled = false;
                    }

                    //Evaluacion CCM
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) && m_etapaActual.Estado == "I")
                    {
                        // In the evaluation stage, the quality choice and the agreement boxes stay
                        // read-only, while grupoCCM and saving remain available.
                        grupoCCM.Enabled = true;
                        CmdGrabar.Enabled = true;
                        ctlTiempoVisa.Enabled = false;  //El tiempo de Visa se cambia en fase de Interpol
                        ctlCodCalmigNueva.Enabled = false;
                        cmdTipoCalidad.Enabled = false;

                        chkCArg.Enabled = false;
                        chkAMSur.Enabled = false;
                        chkRegResid.Enabled = false;
                    }

                    //condiciones inhabilitar botones Grabar y Habilitar grupoDocumento al finalizar
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) && m_etapaActual.Estado == "F")
                    {
                        // The finished evaluation stage locks saving, the quality controls and the
                        // whole document group.
                        grupoCCM.Enabled = false;
                        CmdGrabar.Enabled = false;
                        ctlTiempoVisa.Enabled = false;
                        ctlCodCalmigNueva.Enabled = false;
                        cmdTipoCalidad.Enabled = false;

                        chkCArg.Enabled = false;
                        chkAMSur.Enabled = false;
                        chkRegResid.Enabled = false;

                        grupoDocumento.Enabled = false;
                    }

                    //Revision de Informe para Subdireccion
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && m_etapaActual.Estado == "I")
                    {
                        // The review stage opens the date and text fields of ctlInterpol but keeps
                        // the resolution button and the quality controls closed.
                        cmdResolucion.Enabled = false;
                        ctlFechaInterpol.Enabled = true;
                        ctlInterpol.Enabled = true;
                        ctlTiempoVisa.Enabled = false;
                        ctlCodCalmigNueva.Enabled = false;
                        cmdTipoCalidad.Enabled = false;
                    }

                    //condiciones inhabilitar botones Grabar y Habilitar grupoDocumento al finalizar
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && m_etapaActual.Estado == "F")
                    {
                        // The finished review stage closes those same fields again.
                        cmdResolucion.Enabled = false;
                        ctlFechaInterpol.Enabled = false;
                        ctlInterpol.Enabled = false;
                        ctlTiempoVisa.Enabled = false;
                        ctlCodCalmigNueva.Enabled = false;
                        cmdTipoCalidad.Enabled = false;
                    }

                    //Para la etapa de Interpol
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "I")
                    {
                        // Opens the document buttons, the visa time and the remaining data-entry
                        // controls for this stage.
                        ctlNotificar.Enabled = true;
                        cmdInforme.Enabled = true;
                        cmdResolucion.Enabled = true;

                        ctlFechaInterpol.Enabled = true;

                        ctlTiempoVisa.Enabled = true;

                        if (ctlCodCalmigNueva.Text == "ESA" || ctlCodCalmigNueva.Text == "WRA"
                            || ctlCodCalmigNueva.Text == "RNA" || ctlCodCalmigNueva.Text == "RN1"
                            || ctlCodCalmigNueva.Text == "IIA" || ctlCodCalmigNueva.Text == "II1")
                        {                            
                            Habiliar(true);
                        }
                        else
                        {
                            Habiliar(true);
                        }

                        CmdGrabar.Enabled = true;
                        cmdDocumentosAdjuntos.Enabled = true;
                        cmdEdtExtranjero.Enabled = true;
                        grupoDocumento.Enabled = true;
                        ctlInterpol.Enabled = true;

                        chkCArg.Enabled = true;
                        chkAMSur.Enabled = true;
                        // chkRegResid stays disabled here while the other two boxes are enabled.
                        // The approval handler still counts it in the two-year rule.
                        chkRegResid.Enabled = false;

                        // Puts focus on the first empty field, checked in order: type description,
                        // new quality description, ctlInterpol, ctlInforme, then ctlRD. For
                        // example, with a type description filled but no quality description,
                        // focus goes to ctlCodCalmigNueva. If all of them are filled, focus does
                        // not move.
                        if (ctlDescTipoCal.Text == "")
                        {
                            cmdTipoCalidad.Focus();
                        }
                        else if (ctlDescTipoCal.Text == "")
                        {
                            cmdTipoCalidad.Focus();
                        }
                        else if (ctlCalMigNueva.Text == "")
                        {
                            ctlCodCalmigNueva.Focus();
                        }
                        else if (ctlInterpol.Text == "")
                        {
                            ctlInterpol.Focus();
                        }
                        else if (ctlInforme.Text == "")
                        {
                            cmdDocumentosAdjuntos.Focus();
                        }
                        else if (ctlRD.Text == "")
                        {
                            ctlNotificar.Focus();
                        }
                    }

                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "F")
                    {
                        // The finished stage disables the document fields and buttons and locks
                        // the group.
                        grpDocumen1(false);
                        userTramite1.Focus();
                        grupoDocumento.Enabled = false;
                    }

                    
                    // The controls are reset with grpDocumen1(false), and then the group is
                    // reopened with only the informe and resolution buttons active.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && m_etapaActual.Estado == "I")
                    {
                        //Registro de numeros de resolucion y de informe
                        grpDocumen1(false);
                        userTramite1.Focus();
                        cmdInforme.Enabled = true;
                        cmdResolucion.Enabled = true;
                        grupoDocumento.Enabled = true;
                    }

                    //condiciones inhabilitar botones Grabar y Habilitar grupoDocumento al finalizar
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && m_etapaActual.Estado == "F")
                    {
                        //Registro de numeros de resolucion y de informe
                        grpDocumen1(false);
                        userTramite1.Focus();
                        grupoDocumento.Enabled = false;
                    }

                    // grpDocumen2 leaves only the resolution button enabled, and focus is placed
                    // on it.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && m_etapaActual.Estado == "I")
                    {
                        //Registro del numero de RD
                        grpDocumen2();
                        cmdResolucion.Focus();
                        grupoDocumento.Enabled = true;
                    }

                    //condiciones inhabilitar botones Grabar y Habilitar grupoDocumento al finalizar
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && m_etapaActual.Estado == "F")
                    {
                        //Registro del numero de RD
                        grpDocumen1(false);
                        // The finished stage locks the document group with all its fields
                        // disabled.
                        grupoDocumento.Enabled = false;
                    }

                    // Only state "I" is handled in this block. The "F" state is handled by the
                    // next one.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
                    {
                        //Registro de la fecha de Tasa
                        if (m_etapaActual.Estado == "I")
                        {
                            grpDocumen1(false);
                            userTramite1.Focus();
                        }
                    }

                    //condiciones inhabilitar botones Grabar y Habilitar grupoDocumento al finalizar
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == "F")
                    {
                        //Registro de la fecha de Tasa
                        grpDocumen1(false);
                        userTramite1.Focus();                        
                        grupoDocumento.Enabled = false;
                    }
                }
                // Runs after all stage blocks, so any trámite state other than "P" overrides their
                // enables and puts the form in read-only mode. With "P", only the stage, trámite
                // and two report buttons are switched on, and the rest keeps what the stage blocks
                // set.
                if (tramiteInmActual.EstadoActual != "P")
                {
                    ActivarControles(false);
                    userEtapas1.ControlEtapaModoLectura(true);
                    userTramite1.ActivarControlesporEstado(false);
                    userEtapas1.RetroEMostrar(false);
                    cmdEdtExtranjero.Enabled = false;
                    btnCovMT.Enabled =false;
                    btnInfPerRes.Enabled = false ;

                    cmdDocumentosAdjuntos.Enabled = false;
                    btnImprForm.Enabled = false;
                }
                else
                {
                    userEtapas1.ControlEtapaModoLectura(false);
                    userTramite1.ActivarControlesporEstado(true);
                    userEtapas1.RetroEMostrar(true);
                    btnCovMT.Enabled = true;
                    btnInfPerRes.Enabled = true;
                }
            }
        }

        //--->Habilita e inhabilita el grpoDocuemento

        private void grpDocumen1(Boolean estado)
        {
            // Applies one enabled value to the five document fields and the three document
            // buttons. Every caller in this form passes false and then re-enables single controls.
            ctlNroNotif.Enabled = estado;
            ctlRD.Enabled = estado;
            ctlInforme.Enabled = estado;
            ctlInterpol.Enabled = estado;
            ctlFechaInterpol.Enabled = estado;

            ctlNotificar.Enabled = estado;
            cmdInforme.Enabled = estado;
            cmdResolucion.Enabled = estado;
        }

        /// <summary>
        /// Disables the same controls as grpDocumen1(false), except that the resolution button is
        /// left enabled.
        /// </summary>
        private void grpDocumen2()
        {
            ctlNroNotif.Enabled = false;
            ctlRD.Enabled = false;
            ctlInforme.Enabled = false;
            ctlInterpol.Enabled = false;
            ctlFechaInterpol.Enabled = false;

            ctlNotificar.Enabled = false;
            cmdInforme.Enabled = false;
            cmdResolucion.Enabled = true;
        }

        /// <summary>
        /// Resets the form when userTramite1 raises its clear event. It empties both groups,
        /// releases the beneficiary control, nulls the trámite, stage, person and document fields
        /// and hides the agreement boxes. Cancelar is never set here.
        /// </summary>
        private void userTramite1_LimpiarControles(object sender, ref Boolean Cancelar)
		{
			// limpiamos controlde beneficiario
			userBeneficiario1.LimpiarControlBeneficiario();
			// limpiamos controles
            Funciones.LimpiarControles(grupoDocumento, true, false, true);
			// The boolean flags passed differ between the two groups, so grupoDocumento and
			// grupoCCM are not cleared in the same way.
			Funciones.LimpiarControles(grupoCCM, true,true,true);
			// liberamos controles
			grupoDocumento.Enabled = true	;
			// grupoCCM is enabled here only briefly: it is disabled again below, and on the next
			// load the stage rules decide its state.
			grupoCCM.Enabled = true;

			userTramite1.ActivarControlesporEstado(false);
			userBeneficiario1.ActivarControlesporEstado(false);
            userBeneficiario1.HabilitaAsocBen(false);
			
            userBeneficiario1.InicializarVariablesBeneficiario();

			// limpiamos variables publicas
			tramiteInmActual = null	;
			grupoCCM.Enabled = false;
			// After these assignments, tramiteInmActual and m_etapaActual are null. Any handler
			// that dereferences them needs a new trámite to be loaded first.
			m_persona = null;
			m_etapaActual =	null;

            lbleval.Text = "";
            label1.Text = "";

            m_DocumentoResolucion = null;
			m_notificacion = null;
			col_Informe	= null;
            m_CCM = null;
            m_organizacion = null;
            
            v_tramite = null;
            
            cmdEdtExtranjero.Enabled = false;
            col_DocAdjunto = null;

            userTramite1.Focus();

            // Each agreement box is unchecked as well as hidden, so no earlier choice carries over
            // to the next trámite.
            chkCArg.Checked = false;
            chkAMSur.Checked = false;
            chkRegResid.Checked = false;
            chkCArg.Visible = false;
            chkAMSur.Visible = false;
            chkRegResid.Visible = false;

            lblApelacion.Text = "";
            // The appeal label is emptied and its button disabled together with the rest of the
            // reset.
            btnApelarCCM.Enabled = false;
		}

        //Validar si existe hijo peruano registrado
        private Boolean ValidaFamiliarPeruano()
        {
            // The first Peruvian child found decides the result: with a birth date of 01/01/1900
            // it returns false, with any other date true. Non-Peruvian children are skipped; if
            // no Peruvian child is found, the method warns and returns false.
            Boolean resultado = false;
            List<Familiar> familiares = new List<Familiar>();
            // The service result replaces the empty list created above. That empty list is never
            // used.
            familiares = Globales.ServicioRemoto.FamiliarListarPorPersona(tramiteInmActual.IdPersona);
            

            // An empty result skips the loop, shows the warning and returns false.
            if (familiares.Count != 0)
            {
                foreach (Familiar fam in familiares)
                {
                    //Parentesco Hijo
                    if (Convert.ToInt32(fam.IdParentesco) == Convert.ToInt32(Globales.ParametroMaestro["ID_PARENT_HIJO_MAYOR_18"])
                        || Convert.ToInt32(fam.IdParentesco) == Convert.ToInt32(Globales.ParametroMaestro["ID_PARENT_HIJO_MENOR_18"]))
                    {
                        // Trim lets a padded nationality code such as "PER " still match.
                        if (fam.IdPaisNacionalidad.Trim() == "PER")
                        {
                            // The placeholder date reads as January 1 in both day-first and
                            // month-first cultures, so the check does not depend on how
                            // Convert.ToDateTime orders day and month.
                            if (fam.FechaNacimiento == Convert.ToDateTime("01/01/1900"))
                            {
                                MessageBox.Show("Falta ingresar datos al hijo peruano." , "Mensaje",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                resultado = false;
                                return resultado;
                            }
                            else
                            {
                                resultado = true;
                                return resultado;
                            }
                        }
                        else
                        {
                            // A foreign child does not end the search: the later children are
                            // still checked.
                            continue;
                        }
                    }
                }
                // Reached when the list is not empty but holds no child of either parent-code kind
                // with nationality PER. The method then falls through and returns false.
                MessageBox.Show("El ciudadano extranjero no tiene un hijo peruano registrado en el sistema.", "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("El ciudadano extranjero no tiene un hijo peruano registrado en el sistema.", "Mensaje",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
               
                resultado = false;            
                return resultado;
            }
            return resultado;
        }

        /// <summary>
        /// Runs before userEtapas1 approves a stage, and setting Cancelar stops the approval. The
        /// first two checks set Cancelar without returning, so later checks still run and may show
        /// further messages.
        /// </summary>
        private void userEtapas1_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, Int32 tipoTramite, ref Boolean Cancelar)
        {
            //actualiza la etapa volver a capturarla
            m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
            // validarEtapas receives the etapaActual argument, not the m_etapaActual value that
            // was just read.
            if (!validarEtapas(etapaActual))
            {
                Cancelar = true;
            }

            // The quality id sits in the Tag of ctlCodCalmigNueva, set by
            // actualizaCambiosNuevacalidad. Convert.ToString turns a null Tag into an empty
            // string, which also fails this comparison and cancels.
            if (Convert.ToString(ctlCodCalmigNueva.Tag) != "286")
            {
                MessageBox.Show("La calidad PTP no es de Extranjero con hijo Peruano.", "Mensaje",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cancelar = true;
            }

            //Validar hijo peruano para aprobar la etapa de beneficiario
            if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
            {
                // In the beneficiary stage, a failed family check moves focus to cmdEdtExtranjero
                // and returns before any other stage check runs.
                if (!ValidaFamiliarPeruano2())
                {
                    cmdEdtExtranjero.Focus();
                    Cancelar = true;
                    return;
                }
            }


            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]))
            {
                // In the review stage, approval needs a stored quality change for this trámite
                // number. A null result shows the save prompt and cancels.
                m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(tramiteInmActual.NumeroTramite, false);
                if (m_CCM == null)
                {
                    MessageBox.Show("Primero Grabar el registro de solicitud", "Mensaje",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CmdGrabar.Focus();
                    Cancelar = true;
                    return;
                }
            }
            // Both this stage and ID_ETAPA_PAGO_FECHA_RD need ValidarRegistroRD to pass before
            // they can be approved.
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]))
            {
                //validar RD para avanzar etapa
                if (ValidarRegistroRD() == false)
                {
                    Cancelar = true;
                    return;
                }
            }

            // Pago Tasa
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
            {
                //validar RD para avanzar etapa
                if (ValidarRegistroRD() == false)
                {
                    Cancelar = true;
                    return;
                }
            }
            //condicion residente sólo 2 años
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]))
            {
                // For a "Residente" type, compared without regard to case, the visa time and the
                // three agreement boxes must agree. Any checked box needs the text "2", and the
                // text "2" needs at least one checked box. For example, "1" with chkAMSur checked
                // cancels, "2" with no box checked cancels, and "1" with no box checked passes.
                // The test is on text, so "02" does not count as 2.
                if (string.Equals(ctlDescTipoCal.Text, "Residente", StringComparison.OrdinalIgnoreCase))
                {
                    if (ctlTiempoVisa.Text != "2")
                    {
                        if (chkCArg.Checked == true || chkAMSur.Checked == true || chkRegResid.Checked == true)
                        {
                            MessageBox.Show("Deben ser 2 años si es Convenio Argentina, MERCOSUR ó Regulariza Extranjero.", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlTiempoVisa.Focus();
                            Cancelar = true;
                            return;
                        }
                    }

                    if (ctlTiempoVisa.Text == "2")
                    {
                        if ((chkCArg.Checked == false) && (chkAMSur.Checked == false) && (chkRegResid.Checked == false))
                        {
                            MessageBox.Show("Elija si es Convenio Argentina, MERCOSUR ó Regulariza Extranjero.", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                          
                            Cancelar = true;
                            return;
                        }
                    }
                }
            }
        }

        private void userBeneficiario2_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            // Stores the form's tramiteInmActual, not the event's tramiteInm argument, in
            // v_tramite.
            v_tramite = tramiteInmActual;
        }

		/// <summary>
		/// Reloads the stages of tramiteInm and approves the stage held in m_etapaActual for
		/// m_tipoTramite. It then reads the new current stage from tramiteInmActual.
		/// </summary>
		private void userTramite1_EtapasAprobar(object sender, TramiteInm tramiteInm, ref Boolean Cancelar)
		{
            if (tramiteInm != null)
			{
				CargarDatosAdicionales(m_tipoTramite);
				userEtapas1.CargarEtapas(tramiteInm);
				userEtapas1.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

				//actualiza la etapa volver a capturarla
				m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);

                // Literal stage id 2 disables the beneficiary controls in state "I" and disables
                // saving in state "F".
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I")
				{
					userBeneficiario1.ActivarControlesporEstado(false);
				}
				
				if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "F")
				{
					CmdGrabar.Enabled = false;
				}
                // This quality check runs after AprobarEtapas has already been called, so setting
                // Cancelar here comes after the approval call.
                if (Convert.ToString(ctlCodCalmigNueva.Tag) != "286")
                {
                    MessageBox.Show("La calidad PTP no es de Extranjero con hijo Peruano.", "Mensaje",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Reloads the stages of tramiteInm and then checks the m_etapaActual value held before
        /// this call. Each of the four guards shows a message and returns without registering the
        /// stage and without setting Cancelar.
        /// </summary>
        private void userTramite1_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref Boolean Cancelar)
		{
			if (tramiteInm != null)
			{
				CargarDatosAdicionales(m_tipoTramite);
				userEtapas1.CargarEtapas(tramiteInm);

                if (m_etapaActual.IdEtapa == 23 && m_etapaActual.Estado == "F")
				{
					MessageBox.Show("Fase que se realiza por Impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "F")
				{
					MessageBox.Show("El Beneficiario debe tomar sus datos biométricos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
                if (m_etapaActual.IdEtapa == 6 && m_etapaActual.Estado == "I")
				{
					MessageBox.Show("Fase que se realiza por Impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
                if (m_etapaActual.IdEtapa == 6 && m_etapaActual.Estado == "F")
				{
					MessageBox.Show("Debe ir al interfaz de 'Entrega de Carné PTP'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
	
                // Registration happens only when none of the four guards matched. The stage is
                // read again right after it.
                userEtapas1.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

				//actualiza la etapa volver a capturarla
				m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);

                // After moving to stage 2 "I", the general controls are switched on and then the
                // resolution, visa time and quality controls are switched off again.
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I")
				{
					ActivarControles(true);
                    cmdResolucion.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;

                    if (m_tipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_EHP)
                    {
                        cmdTipoCalidad.Enabled = false;
                        ctlCodCalmigNueva.Enabled = false;
                    }
					return;
				}

                // Entering literal stage 23 "I" enables the resolution button and moves focus to
                // it.
                if (m_etapaActual.IdEtapa == 23 && m_etapaActual.Estado == "I")
                    {
                        cmdResolucion.Enabled = true;
                        cmdResolucion.Focus();
                    }
				return;
			}
		}
		#endregion 

        /// <summary>
        /// F12 opens a lookup list of qualities filtered by the type letter in cmdTipoCalidad.
        /// Return resolves the code typed into ctlCodCalmigNueva. Both routes fill the fields
        /// through actualizaCambiosNuevacalidad.
        /// </summary>
        private void ctlCodCalmigNueva_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // An empty type letter stops the lookup and moves focus to the type selector.
                if (cmdTipoCalidad.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar el Tipo de Calidad Migratoria.", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmdTipoCalidad.Focus(); 
                    return;
                }

                // The list works on a new List built from the master dictionary's values, so
                // FindAll does not change Globales.CalidadMigratoriaMaestro.
                List<CalidadMigratoria> resultado = new List<CalidadMigratoria>(Globales.CalidadMigratoriaMaestro.Values);
                switch (cmdTipoCalidad.Text)
                {
                    case "T":
                        MemberMatch<CalidadMigratoria> mbTurista = new MemberMatch<CalidadMigratoria>();
                        mbTurista.FindClasses.Add(new FindClass("Activo", true));
                        mbTurista.FindClasses.Add(new FindClass("Tipo", "T"));
                        mbTurista.UnionType = TipoUnion.All;
                        resultado = resultado.FindAll(mbTurista.Match);
                        break;
                    case "R":
                        MemberMatch<CalidadMigratoria> mbResidente = new MemberMatch<CalidadMigratoria>();
                        mbResidente.FindClasses.Add(new FindClass("Activo", true));
                        mbResidente.FindClasses.Add(new FindClass("Tipo", "R"));
                        mbResidente.UnionType = TipoUnion.All;
                        resultado = resultado.FindAll(mbResidente.Match);
                        break;
                    case "I":
                        MemberMatch<CalidadMigratoria> mbDiplomatico = new MemberMatch<CalidadMigratoria>();
                        mbDiplomatico.FindClasses.Add(new FindClass("Activo", true));
                        mbDiplomatico.FindClasses.Add(new FindClass("Tipo", "I"));
                        mbDiplomatico.UnionType = TipoUnion.All;
                        resultado = resultado.FindAll(mbDiplomatico.Match);
                        break;
                    case "N":
                        MemberMatch<CalidadMigratoria> mbNacional = new MemberMatch<CalidadMigratoria>();
                        mbNacional.FindClasses.Add(new FindClass("Activo", true));
                        mbNacional.FindClasses.Add(new FindClass("Tipo", "N"));
                        mbNacional.UnionType = TipoUnion.All;
                        resultado = resultado.FindAll(mbNacional.Match);
                        break;
                }
                // The grid shows three columns, Sigla, Descripción and Tipo, at widths 50, 200 and
                // 50.
                FrmLista<CalidadMigratoria> lista = new FrmLista<CalidadMigratoria>(resultado, "Calidad Migratoria");
                lista.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                lista.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                lista.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Tipo", 50, 2));

                // The chosen item is applied only when the dialog returns OK. The dialog is
                // disposed either way.
                if (lista.ShowDialog() == DialogResult.OK)
                {
                    actualizaCambiosNuevacalidad(lista.Result);
                }
                lista.Dispose();
            }
            if (e.KeyCode == Keys.Return)
            {
                // An empty code makes Return do nothing.
                if (ctlCodCalmigNueva.Text == "")
                {
                    return;
                }

                String textoSigla = ctlCodCalmigNueva.Text;
                // The remote lookup may return null, and actualizaCambiosNuevacalidad reports that
                // case with a message.
                CalidadMigratoria resultado = Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(textoSigla);
                actualizaCambiosNuevacalidad(resultado);

                if (ctlCalMigNueva.Text != "")
                {
                    if (cmdTipoCalidad.Text == "T")
                    {
                        ctlTiempoVisa.Focus();
                    }
                    else
                    {
                        if (cmdTipoCalidad.Text == "R")
                        {//Control deshabilitado
                            if (cmdEntidad.Enabled == false)
                            {
                                ctlTiempoVisa.Focus();
                            }
                            else
                            {
                                cmdEntidad.Focus();
                            }
                        }
                        else
                        {
                            if (cmdTipoCalidad.Text == "I")
                            {
                                CmdGrabar.Focus();
                            }
                        }
                    }
                }                
            }
        }
        //Carga la calidad y actualización de los combos de tipo y de pase
        private void actualizaCambiosNuevacalidad(CalidadMigratoria calidad)
        {
            // A null quality leaves every field unchanged after the message, including the Tag
            // that the approval handlers compare.
            if (calidad == null)
            {
                MessageBox.Show("Calidad Migratoria no reconocida.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            //Se llena los datos
            ctlCodCalmigNueva.Text = calidad.Sigla;
            // The Tag holds IdCalidad. The approval handlers later read it back with
            // Convert.ToString.
            ctlCodCalmigNueva.Tag = calidad.IdCalidad;
            ctlCalMigNueva.Text = calidad.Descripcion;
            grupoCal.Text = calidad.IdGrupoCal;
            // m_tipoCalidad keeps the type letter of the chosen quality alongside the displayed
            // fields.
            m_tipoCalidad = calidad.Tipo;

            if (calidad.Sigla == "ESA" || calidad.Sigla == "WRA" 
                || calidad.Sigla == "RNA" || calidad.Sigla == "RN1" || calidad.Sigla == "IIA" || calidad.Sigla == "II1")
            {
                Habiliar(true);
            }
            else
            {
                Habiliar(true);
            }
        }
    }
}
