/*
 * Event handlers for the expedition form that respond to its user controls (UT, UB, UE, UP) and to
 * the agreement check boxes. Loading a procedure reads the beneficiary and current stage, checks
 * the fee receipt, then enables or locks controls by stage id, stage state and procedure state.
 * The fields set during that load (tramiteInmActual, Beneficiario, m_etapaActual,
 * m_exoderpagtram5) are read later by the registration and approval handlers. Registering or
 * approving a stage rereads the procedure from the remote service, runs validations that can
 * cancel through the ref Cancelar flag, and only then delegates to UE. Each agreement box rereads
 * the foreigner record and unchecks itself when validaOnlyAcuerdoConvenio returns false.
 */
using System;
using System.IO;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

//
using NPOI.SS.UserModel;
//Entidades
using Torbeto.Sim.Entidad;
//Negocio
using Torbeto.Sim.Negocio.Comun;

using iTextSharp.text.pdf;
using iTextSharp.text;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Org.BouncyCastle.X509;
//Reportes

using Image = System.Drawing.Image;
using Entity = Torbeto.Sim.Entidad.Extranjero;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;

using Newtonsoft.Json;
using Path = System.IO.Path;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmExpedicionCE : Form
    {
        /// <summary>
        /// Setting Checked to false from true raises CheckedChanged again, so the forced unchecks
        /// inside this method re-enter it with the box clear.
        /// </summary>
        private void chkConvenioArg_CheckedChanged(object sender, EventArgs e)
        {
            // Without a loaded beneficiary the change is ignored, and the box keeps the state the
            // user gave it.
            if (Beneficiario != null)
            {

                // The foreigner record is reread on every change, so the nationality test uses the
                // service's current data; the result replaces the form's extranjero field.
                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
                
                // A failed shared check clears the box. The re-entered call runs the check again
                // and, if it still fails, returns here before ConvenioArgentina is reached.
                if (!validaOnlyAcuerdoConvenio())
                {
                    chkConvenioArg.Checked = false;
                    return;
                }
                

                if (chkConvenioArg.Checked == true)
                {


                    // Only a nationality id of exactly "ARN" may keep the box checked. Any other
                    // id gets a warning and an uncheck, which re-enters this handler in its
                    // unchecked branch.
                    if (extranjero.IdPaisNacionalidad != "ARN")
                    {
                        MessageBox.Show("Beneficiario no es de nacionalidad Argentina", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        chkConvenioArg.Checked = false;
                        return;
                    }

                    // Reached only with an "ARN" nationality, so ConvenioArgentina runs once for
                    // each accepted check.
                    if (extranjero.IdPaisNacionalidad == "ARN")
                    {
                        
                            ConvenioArgentina();
                    }
                }
                else if (chkConvenioArg.Checked == false)
                {
                    // Unchecking for a non-"ARN" beneficiary still calls ConvenioArgentina when
                    // both other agreement boxes are clear, then stops. This includes the forced
                    // uncheck above. For example, if a beneficiary of another nationality checks
                    // the box, the warning shows and the box clears. The re-entered call arrives
                    // here and, with MERCOSUR and regularization both clear, calls
                    // ConvenioArgentina once.
                    if (extranjero.IdPaisNacionalidad != "ARN")
                    {
                        if (chkAcuerdoMSur.Checked == false && chkRegResid.Checked == false)
                        {
                            ConvenioArgentina();
                        }
                        return;
                    }

                    // For an "ARN" beneficiary, unchecking calls ConvenioArgentina only while the
                    // MERCOSUR and regularization boxes are both clear; otherwise nothing happens.
                    if (extranjero.IdPaisNacionalidad == "ARN" && chkAcuerdoMSur.Checked == false && chkRegResid.Checked == false)
                    {
                        ConvenioArgentina();
                    }
                }
            }
        }

        /// <summary>
        /// A change in either direction calls NoAutTrabajar, which takes no argument.
        /// </summary>
        private void chkAutTrabajar_CheckedChanged(object sender, EventArgs e)
        {
           
            NoAutTrabajar();
            
        }

        /// <summary>
        /// Follows the same pattern as the Argentina handler, with ValidaPersonaMSUR in place of
        /// the nationality comparison and AcuerdoMSur as the action. Its forced unchecks also
        /// re-enter this handler.
        /// </summary>
        private void chkAcuerdoMSur_CheckedChanged(object sender, EventArgs e)
        {
            if (Beneficiario != null)
            {
                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
                
                if (!validaOnlyAcuerdoConvenio())
                {
                    chkAcuerdoMSur.Checked = false;
                    return;
                }
                

                if (chkAcuerdoMSur.Checked == true)
                {
                    // In each branch ValidaPersonaMSUR may be evaluated twice on the same freshly
                    // read record, so the two calls see identical input.
                    if (!ValidaPersonaMSUR(extranjero))
                    {
                        MessageBox.Show("Beneficiario no es de nacionalidad miembro de acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        chkAcuerdoMSur.Checked = false;
                        return;
                    }

                    if (ValidaPersonaMSUR(extranjero))
                    {

                        AcuerdoMSur();
                    }
                }
                else if (chkAcuerdoMSur.Checked == false)
                {
                    // For example, if a non-member beneficiary checks the box, the warning appears
                    // and the uncheck re-enters here. With the Argentina and regularization boxes
                    // clear, AcuerdoMSur is called once before returning.
                    if (ValidaPersonaMSUR(extranjero) == false)
                    {
                        if (chkConvenioArg.Checked == false && chkRegResid.Checked == false)
                        {
                            AcuerdoMSur();
                        }
                        return;
                    }

                    // For a member beneficiary, unchecking calls AcuerdoMSur only while the
                    // Argentina and regularization boxes are both clear.
                    if (ValidaPersonaMSUR(extranjero) == true && chkConvenioArg.Checked == false && chkRegResid.Checked == false)
                    {
                        AcuerdoMSur();
                    }
                }
            }
        }

        /// <summary>
        /// After the shared check, the checked and unchecked branches both call
        /// RegularizaResidente. There is no nationality test, and the other two agreement boxes are
        /// not consulted.
        /// </summary>
        private void chkRegResid_CheckedChanged(object sender, EventArgs e)
        {
            if (Beneficiario != null)
            {
                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
                
                // A failed check clears the box; the resulting re-entry reaches this check again
                // before RegularizaResidente can run.
                if (!validaOnlyAcuerdoConvenio())
                {
                    chkRegResid.Checked = false;
                    return;
                }
                

                if (chkRegResid.Checked == true)
                {                   
                        RegularizaResidente();
                }
                else if (chkRegResid.Checked == false)
                {                    
                        RegularizaResidente();
                    
                }
            }
        }

        /// <summary>
        /// Raised by UT to reset the form. It clears the fields, hides the check boxes and the
        /// date-change control, re-enables UT and UB, and resets the state of UB, UE and UP. It
        /// also reopens the agreement group and hides the agreement button. The Cancelar flag is
        /// left untouched.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            LimpiarControles();
            ctlFechaInterpol.Text = "";
            HabilitarGrupoInicial(false);
            OcultarChek(true);
            OcultarModFecIni(true);
            cmdEntidadAsociar.Enabled = false;
            ctlActualizarDatos.Enabled = false;
            cmdQuitarEntidad.Enabled = false;
            UT.ActivarControlesporEstado(true);
            UB.ActivarControlesporEstado(true);
            UB.InicializarVariablesBeneficiario();
            UB.LimpiarControlBeneficiario();
            UE.LimpiarControlEtapas();
            UE.InicializarVariablesEtapas();
            UP.InicializarVariablesPagos();
            UP.HabilitarGrabar = true;
            UP.HabilitarExonerar = true;
            UP.HabilitarOrdenCobranza = true;
            btnConvenio.Visible = false;
            grpConAutAcu.Enabled = true;
            btnVerResolucion.Enabled = true;
            UB.HabilitaAsocBen(false);
            groupBox1.Visible = false;

            // The back colors are cleared and then set to ButtonFace, so both buttons end up
            // ButtonFace. Unchecking both afterwards leaves neither observed nor subsanado
            // selected.
            rbtObservado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = Color.Empty;

            rbtSubsanado.BackColor = SystemColors.ButtonFace;
            rbtObservado.BackColor = SystemColors.ButtonFace;

            rbtObservado.Checked = false;
            rbtSubsanado.Checked = false;
        }

        /// <summary>
        /// Raised by UT for observed procedures; it locks data according to the procedure's current
        /// stage id.
        /// </summary>
        private void UT_Observados(object sender, TramiteInm m_tramiteInm)
        {
            BloquarDatosObservados_3(m_tramiteInm.IdEtapaActual);
        }

        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {

            // The procedure and its person are stored first, because the helpers called below and
            // the later handlers read tramiteInmActual and Beneficiario.
            this.tramiteInmActual = m_tramiteInm;
            this.Beneficiario = Globales.ServicioRemoto.PersonaLeer(this.tramiteInmActual.IdPersona);
            // tipoCalidad is looked up in the cached status table by the person's IdCalidad. It is
            // later passed to UP.CargarPagos at the delivery stage.
            if (this.Beneficiario != null){ tipoCalidad = Globales.CalidadMigratoriaMaestro[this.Beneficiario.IdCalidad].Tipo; }

            if (m_tramiteInm != null)
            {
                UB.CargarDatosPersona(m_tramiteInm);
                // When UE finds no current stage, the stage blocks below are skipped. The previous
                // procedure, documents, representative, initial date and agreement button still
                // load.
                m_etapaActual = UE.EtapaActual(m_tramiteInm);

                if (m_etapaActual != null)
                {
                    UB.CargarEtapa(m_etapaActual);
                    HabilitaNroPreImpreso(m_etapaActual);
                    Tramites_Observados_Subsanados_Datos_Biometricos();
                    BloquarDatosObservados_3_Obs();
                }
                CargarTramitePrevio();
                CargarDocumentoOficios();
                CargarDatosRepresentante();
                CargarFechaInicial();
                CargarbtnConvenio();

                // The exemption field is reset before reading, so a record left over from an
                // earlier procedure cannot skip the receipt check. UE_EtapasRegistrar reads the
                // same field later.
                this.m_exoderpagtram5 = null;
                this.m_exoderpagtram5 = Globales.ServicioRemoto.LeerExoDerPagTram(m_tramiteInm.NumeroTramite);

                if (this.m_exoderpagtram5 == null) {
                    // The receipt check applies only to procedure type 118; beneficiaries whose
                    // status is in the listed ids or has the "HUM" abbreviation skip it, and a
                    // recorded fee exemption (m_exoderpagtram5 not null) skips it entirely.
                    // A pending case without receipt "1019" stops loading here, so the stage
                    // handling below never runs. Other cases continue to the read-only setup.
                    if ((this.tramiteInmActual.IdTipoTramite == 118) && this.Beneficiario != null && (this.Beneficiario.IdCalidad != 189 && this.Beneficiario.IdCalidad != 215 && this.Beneficiario.IdCalidad != 275 && this.Beneficiario.IdCalidad != 276 && this.Beneficiario.IdCalidad != 277 && this.Beneficiario.IdCalidad != 278 && this.Beneficiario.IdCalidad != 294 && this.Beneficiario.IdCalidad != 295 && Globales.ServicioRemoto.CalidadMigratoriaLeer(this.Beneficiario.IdCalidad).Sigla != "HUM")) {
                        Pagos vpagos = new Pagos();
                        // The new Pagos instance is replaced by the service result; only a null
                        // result counts as a missing receipt.
                        vpagos = Globales.ServicioRemoto.PagosLeer(this.tramiteInmActual.NumeroTramite, "1019");
                        if (vpagos == null) {
                            UB.HabilitaAsocBen(false);
                            MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + this.tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // A procedure not in state "P" keeps loading after the warning, so the
                            // read-only lock further down still applies to it.
                            if (m_tramiteInm.EstadoActual == "P") return;
                        }
                    }
                }

                if (m_etapaActual != null)
                {
                    // Any stage other than beneficiary association that is in state "I" disables
                    // association and calls DiasMulta. Stage ids come from ParametroMaestro and go
                    // through Convert.ToInt32 at every comparison, so a non-numeric parameter
                    // value throws.
                    if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                    {
                        UB.HabilitaAsocBen(false);
                        DiasMulta();
                    }
                   

                    // At the Interpol stage of a pending procedure, the check boxes and date
                    // control are shown. Document fields are editable in state "I" and read-only
                    // in state "F"; any other state leaves them as they were.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_tramiteInm.EstadoActual == "P")
                    {
                        OcultarChek(false);
                        OcultarModFecIni(false);
                        if (m_etapaActual.Estado == "I")
                        {
                            SoloLecturaCamposDoc(false);
                        }
                        else if (m_etapaActual.Estado == "F")
                        {
                            SoloLecturaCamposDoc(true);
                        }
                    }

                    // At the beneficiary-data update stage in state "I", the entity and update
                    // buttons are enabled. For a pending procedure the user is asked whether to
                    // edit the beneficiary. Answering No returns from the whole handler, which
                    // skips the remaining stage blocks, the state-based locking and the final
                    // HabilitaAsocBen call.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && m_etapaActual.Estado == "I")
                    {
                        ctlActualizarDatos.Enabled = true;
                        cmdEntidadAsociar.Enabled = true;
                        cmdVerEntidad.Enabled = true;
                        cmdQuitarEntidad.Enabled = true;
                        if (Beneficiario != null)
                        {

                            OcultarChek(false);
                            OcultarModFecIni(false);

                            if (m_tramiteInm.EstadoActual == "P")
                            {
                                if (MessageBox.Show("Desea Actualizar los datos del Beneficiario", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                    return;

                                FrmExtranjero frmExtranjero = new FrmExtranjero(Beneficiario, EstadosForm.Modificar, this.tramiteInmActual);
                                // The editor is modal, so loading continues only after it closes.
                                frmExtranjero.ShowDialog();
                            }
                        }
                    }
                    

                    // At the print-authorization stage, the agreement group is editable only in
                    // state "I". The Interior Ministry fields open only when
                    // VerificaExistenciaPersonaHumanitaria finds the beneficiary.
                    // ctlGrabarMinInter is disabled only in the else branch; in the first branch
                    // it keeps its earlier state, which UT_EtapasAprobar later checks.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            grpConAutAcu.Enabled = true;
                        }
                        else
                        {
                            grpConAutAcu.Enabled = false;
                        }


                        if (Beneficiario != null && VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona))
                        {
                            ctlMinInter.Enabled = true;
                            ctlMinInter.ReadOnly = false;
                            ctlFechaOficMinInter.Enabled = true;
                            ctlFechaOficMinInter.ReadOnly = false;
                        }
                        else
                        {
                            ctlGrabarMinInter.Enabled = false;
                            ctlMinInter.Enabled = false;
                            ctlMinInter.ReadOnly = true;
                            ctlFechaOficMinInter.Enabled = false;
                            ctlFechaOficMinInter.ReadOnly = true;
                        }
                    }


                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) || m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
                    {
                        // A user with permission "APROETA_IMPRESIONCE_IRCE" at either print stage
                        // gets the card-data view, the check boxes, the date control and the
                        // entity and update buttons.
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESIONCE_IRCE", true, true))
                        {
                            HabilitaVerDatosCarnet(true);
                            OcultarChek(false);
                            OcultarModFecIni(false);
                            ctlActualizarDatos.Enabled = true;
                            cmdEntidadAsociar.Enabled = true;
                            cmdVerEntidad.Enabled = true;
                            cmdQuitarEntidad.Enabled = true;
                        }
                    }


                    // The print, signature and delivery stages share this block, which calls
                    // OcultarChek(true) and OcultarModFecIni(false). The inner tests then call
                    // OcultarModFecIni(true) for a finished print stage and for the signature and
                    // delivery stages. As a result, the false call stands only for a print stage
                    // that is not in state "F".
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                        || m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"])
                        || m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                    {
                        //HABILITA VENTANA PARA LLENAR FORMATOS
                        cmdDatosCE.Enabled = true;
                        OcultarChek(true);
                        OcultarModFecIni(false);

                        if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                        {
                            if (m_etapaActual.Estado == "F")
                            {                                
                                OcultarModFecIni(true);
                            }
                            else {
                                if (m_etapaActual.Estado == "I")
                                {                                    
                                    // An open print stage disables the approve-print action in UT.
                                    UT.ActivarDesactivaApruebaImpresion(false);
                                }
                            }
                        }

                        if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"])
                            || m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                        {
                            OcultarModFecIni(true);
                            // Entity and data-update buttons are disabled from the signature stage
                            // onward, even if the permission block above enabled them.
                            ctlActualizarDatos.Enabled = false;
                            cmdEntidadAsociar.Enabled = false;
                            cmdQuitarEntidad.Enabled = false;
                        }

                        if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                        {
                            OcultarModFecIni(true);
                            //CARGA LA ETAPA DE PAGOS SEGÚN CORRESPONDA
                            DiasMulta();
                            // Payments are loaded with tipoCalidad and the m_multa and m_diasMulta
                            // values, after DiasMulta has run.
                            UP.CargarPagos(m_tramiteInm, tipoCalidad, m_multa, m_diasMulta);
                        }
                    }
                }

                if (m_tramiteInm.EstadoActual != "P")
                {
                    // Any procedure not in state "P" ends up read-only. All four user controls,
                    // document fields, entity buttons, the three agreement boxes and the work box
                    // are locked, overriding whatever the stage blocks enabled.
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    cmdDatosCE.Enabled = false;
                    cmdEntidadAsociar.Enabled = false;
                    cmdVerEntidad.Enabled = false;
                    cmdQuitarEntidad.Enabled = false;
                    chkConvenioArg.Enabled = false;
                    chkAutTrabajar.Enabled = false;
                    chkAcuerdoMSur.Enabled = false;
                    chkRegResid.Enabled = false;
                    SoloLecturaCamposDoc(true);
                    UE.RetroEMostrar(false);
                    ctlActualizarDatos.Enabled = false;
                    ctlModFecIni.Enabled = false;

                    // Both branches disable ctlFechaInicial, so the result does not depend on this
                    // test. When the earlier conditions hold, the test still makes the remote
                    // status call.
                    if ((m_tramiteInm.IdTipoTramite == 118) && Beneficiario != null && (Beneficiario.IdPaisNacionalidad == "VEN") && (Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM")) {
                        ctlFechaInicial.Enabled = false;
                    }else{ ctlFechaInicial.Enabled = false;}
                }

                // Edit mode is restored only for a pending procedure whose person passed
                // validation; UB_TramiteCargado sets PersonaValida to false when it does not.
                if (m_tramiteInm.EstadoActual == "P" && PersonaValida == true) {  
                    UE.ControlEtapaModoLectura(false);
                    UP.ControlPagoModoLectura(false);
                    UE.RetroEMostrar(true);
                    CmdFichaInscripcion.Enabled = true;
                }


            }
            // Beneficiary association ends disabled on every path that reaches here, including a
            // null procedure.
            UB.HabilitaAsocBen(false);
        }

 

        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                // The procedure is reread by number, so the current stage is decided from stored
                // data; UE still receives the tramiteInm argument.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(this.tramiteInmActual);

                //Valida que el indice coincida y pase el registro de huellas
                if (m_etapaActual != null && m_etapaActual.IdEtapa == 16 && m_etapaActual.Estado == "F") {
                    // A failed biometric check returns without setting Cancelar.
                    if (!mtd_validacion_biometrica(this.tramiteInmActual.NumeroTramite)) {
                        System.Windows.Forms.MessageBox.Show("Validacion biometrica Incorrecta","Mensaje",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                }
                
                // UE reloads the stages from the passed procedure before registering. The
                // observed-data lock then follows, using the current stage id.
                UE.CargarEtapas(tramiteInm);
                UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                if (m_etapaActual != null) BloquarDatosObservados_3(m_etapaActual.IdEtapa);                
            }

            
        }

        /// <summary>
        /// Returns true when the dependency's biometric flag from the service is anything other
        /// than 1. When the flag is 1, it needs a stored "F" capture for the person and a
        /// fingerprint match in the validation dialog. Without an "F" capture it returns false and
        /// the dialog is never shown.
        /// </summary>
        public bool mtd_validacion_biometrica(string nrotramite)
        {
            bool c = false;

            int dephabilitabio = Globales.ServicioRemoto.DependenciaHabilitaLecBio(Globales.EstacionActual.IdDependencia);

            if (dephabilitabio == 1)
            {

                Persona bene = Globales.ServicioRemoto.PersonaLeer(this.tramiteInmActual.IdPersona);
                Dictionary<string, byte[]> capturas;

                // The latest images are searched by person id, previous code and nationality, with
                // an empty string array as the last argument.
                capturas = Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(this.tramiteInmActual.IdPersona, bene.CodAnterior, bene.IdPaisNacionalidad, new string[] { });

                if (capturas.ContainsKey("F")) {
                    Byte[] capturaTemp;

                    capturaTemp = capturas["F"];

                    // Once the "F" bytes are taken, the dictionary is cleared and dropped, so only
                    // that array is passed to the dialog.
                    capturas.Clear();
                    capturas = null;

                    // The dialog is modal; its match_huella flag, read after it closes, decides
                    // the result.
                    FrmValidarHuellasEntregaCE frmvalhueentcar = new FrmValidarHuellasEntregaCE(bene.IdPersona.ToString(), capturaTemp, this.tramiteInmActual,1,bene);
                    frmvalhueentcar.ShowDialog();

                    if (frmvalhueentcar.match_huella == false){ return false; }
                    c = true;
                } else { c = false; }
            }
            else { c = true; }

            if (!c){ return false; }
            return true;
        }

        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                // Any exception during approval is shown to the user and cancels approval, so a
                // failure leaves the stage unapproved with Cancelar set.
                try
                {
                    // Approval runs its checks in order: movements, preprinted number,
                    // humanitarian data, then unsaved Interior Ministry data. Each failure sets
                    // Cancelar and returns before UE approves.
                    this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
                    m_etapaActual = UE.EtapaActual(this.tramiteInmActual);

                    // Exceptions from the movement check are swallowed here, so only a false
                    // result cancels approval.
                    try
                    {
                        if (!ValidarMovEntradaySalida())
                        {
                            Cancelar = true;
                            return;
                        }
                    }
                    catch
                    {

                    }

                    // ValidarNumeroPreImpreso and ValidaDatosHumanitario report a problem by
                    // returning true, the opposite sense of ValidarMovEntradaySalida.
                    if (ValidarNumeroPreImpreso(m_etapaActual))
                    {
                        Cancelar = true;
                        return;
                    }


                    if (ValidaDatosHumanitario())
                    {
                        Cancelar = true;
                        return;
                    }

                    //Datos Humanitarios

                    if (ctlGrabarMinInter.Enabled == true)
                    {
                        // An enabled save button is treated as unsaved Interior Ministry data;
                        // focus moves to that button and approval is cancelled.
                        MessageBox.Show("Los datos del Oficio del Min. Interior aun no se guarda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlGrabarMinInter.Focus();
                        Cancelar = true;
                        return;
                    }
                    UE.CargarEtapas(tramiteInm);
                    // Approval is delegated to UE with the stage read above, followed by the
                    // observed-data lock for that stage id.
                    UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                    BloquarDatosObservados_3(m_etapaActual.IdEtapa);
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                    Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Raised by UB after it loads the procedure. The beneficiary is reread from
        /// tramiteInmActual, not from the event argument. An invalid person locks UT, UB, stages
        /// and payments and sets PersonaValida to false, which keeps UT_TramiteCargado from
        /// restoring edit mode; this method never sets it back to true.
        /// </summary>
        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {

            Beneficiario = Globales.ServicioRemoto.PersonaLeer(this.tramiteInmActual.IdPersona);
            UB.CargarDatosBeneficiario();

            if (!UB.ValidarPersona())
            {
                PersonaValida = false;
                UT.ActivarControlesporEstado(false);
                UB.ActivarControlesporEstado(false);
                UE.ControlEtapaModoLectura(true);
                UP.ControlPagoModoLectura(true);
            }
            UB.HabilitaAsocBen(false);
        }

        /// <summary>
        /// Raised when the beneficiary is switched. The new person replaces Beneficiario, the
        /// procedure is reread, and the status type is recomputed. The reason group is then cleared
        /// before the previous procedure and initial date reload.
        /// </summary>
        private void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
        {
            Beneficiario = persona;
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
            tipoCalidad = Globales.CalidadMigratoriaMaestro[this.Beneficiario.IdCalidad].Tipo;
            Funciones.LimpiarControles(grupoMotivo, true, true, true);
            CargarTramitePrevio();
            CargarFechaInicial();

            // An invalid person keeps UB active so another person can be chosen, while stages and
            // UT stay locked; a valid person unlocks all three.
            if (!UB.ValidarPersona())
            {
                UE.ControlEtapaModoLectura(true);
                UT.ActivarControlesporEstado(false);
                UB.ActivarControlesporEstado(true);
            }
            else
            {
                UE.ControlEtapaModoLectura(false);
                UB.ActivarControlesporEstado(true);
                UT.ActivarControlesporEstado(true);
            }
            UB.HabilitaAsocBen(false);
        }

        /// <summary>
        /// Raised by UE before it registers a stage; setting Cancelar to true stops the
        /// registration.
        /// </summary>
        private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (Beneficiario != null)
            {

                BloquarDatosObservados_3_Obs();
                // Print, delivery and signature stages return early, before the person and receipt
                // checks run.
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
                    return;

                if (!ValidarPersona())
                {
                    Cancelar = true;
                    return;
                }

                // An exemption record read in UT_TramiteCargado skips the receipt check.
                if (this.m_exoderpagtram5 != null) {
                    return;
                }

                // Uses the same status-id and "HUM" exclusions as UT_TramiteCargado. Here, though,
                // a missing "1019" receipt cancels the registration in any procedure state instead
                // of stopping the load.
                if ((this.tramiteInmActual.IdTipoTramite == 118) && (this.Beneficiario.IdCalidad != 189 && this.Beneficiario.IdCalidad != 215 && this.Beneficiario.IdCalidad != 275 && this.Beneficiario.IdCalidad != 276 && this.Beneficiario.IdCalidad != 277 && this.Beneficiario.IdCalidad != 278 && this.Beneficiario.IdCalidad != 294 && this.Beneficiario.IdCalidad != 295 && Globales.ServicioRemoto.CalidadMigratoriaLeer(this.Beneficiario.IdCalidad).Sigla != "HUM")) {
                    Pagos vpagos = new Pagos();
                    vpagos = Globales.ServicioRemoto.PagosLeer(this.tramiteInmActual.NumeroTramite, "1019");
                    if (vpagos == null) {
                        UB.HabilitaAsocBen(false);
                        MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + this.tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        Cancelar = true;
                    }
                }
            }
        }
    }
}
