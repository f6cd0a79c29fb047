/*
 * Loads a selected procedure into the form and keeps the form's controls in step with it.
 * userTramite1_TramiteCargado stores the procedure in tramiteInmActual, finds its current stage in
 * m_etapaActual, and reads the CCM record from Globales.ServicioRemoto. It then enables or
 * disables controls by stage id, stage state and procedure state, using ids and dates read from
 * remote parameters. The button and tab handlers work only once tramiteInmActual is set, and
 * several of them reload it through ActualizarTramite. userTramite1_LimpiarControles clears that
 * shared state, so the guarded handlers do nothing and any tab except the first is refused until
 * another procedure is loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria : Form
    {
        /// <summary>
        /// Opens the requirements dialog only if the user holds the CONSREQUISITOS permission and a
        /// procedure is loaded. The permission is checked first, so the check runs even when no
        /// procedure is loaded.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS", true, true) && tramiteInmActual != null)
            {
                // The (int) cast unboxes the Tag and throws InvalidCastException if the Tag holds
                // anything other than a boxed int. When no quality has been chosen, the code
                // passes the literal 1 instead.
                if (ctlCodCalmigNueva.Tag != null)
                {
                    FrmRequisito frm = new FrmRequisito(tramiteInmActual.NumeroTramite, (int)ctlCodCalmigNueva.Tag, false);
                    frm.ShowDialog();
                }
                else
                {
                    FrmRequisito frm = new FrmRequisito(tramiteInmActual.NumeroTramite, 1, false);
                    frm.ShowDialog();
                }

                // ShowDialog blocks until the dialog closes, so the procedure is reloaded only
                // after any changes made in the requirements dialog. Focus then moves to the
                // report button.
                ActualizarTramite();
                cmdInforme.Focus();
            }
        }
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            // Requires the CONSHOJARUTA permission and a loaded procedure.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true) && tramiteInmActual != null)
            {
                // Replaces the cached procedure with a fresh copy from the remote service before
                // building the route dialog, so the dialog is built from current data rather than
                // from the copy loaded earlier. The form is refreshed again after the dialog
                // closes.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                FrmHojaRuta frm = new FrmHojaRuta(tramiteInmActual);
                frm.ShowDialog();
                ActualizarTramite();
            }
        }

        /// <summary>
        /// Dispatches on the name of TabCCM.SelectedTab. Each branch except tabPage1 needs a loaded
        /// procedure. Without one, tabPage2, tabPage3 and tabPage4 set SelectedIndex back to 0 and
        /// show a warning. Tabs with other names do nothing.
        /// </summary>
        private void TabCCM_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (TabCCM.SelectedTab.Name)
            {
                // The first tab reloads the procedure and its stages when one is loaded, and
                // always shows both document groups. It is also the tab the other branches fall
                // back to.
                case "tabPage1":
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userTramite1.CargarEtapas(tramiteInmActual);
                    }
                    grupoDocumentos.Visible = true;
                    grupoInicial.Visible = true;

                    break;
                case "tabPage3":
                    if (tramiteInmActual != null)
                    {
                        // With no CCM record, pagos are loaded in the plain mode and the case ends
                        // right away. When the record's RegularResidencia flag is true,
                        // RRECargarPagos is used instead, and the procedure and stages are
                        // reloaded afterwards.
                        if (m_CCM == null)
                        {
                            userPagos1.CargarPagos(tramiteInmActual, this.cmdTipoCalidad.Text, false, 0);
                            break;
                        }
                        else
                        {
                            if (m_CCM.RegularResidencia == true)
                            {
                                userPagos1.RRECargarPagos(tramiteInmActual, this.cmdTipoCalidad.Text, false, 0, true);
                                ActualizarTramite();
                                userTramite1.CargarEtapas(tramiteInmActual);
                            }
                            else
                            {
                                userPagos1.CargarPagos(tramiteInmActual, this.cmdTipoCalidad.Text, false, 0);
                            }
                        }
                        grupoDocumentos.Visible = false;
                        grupoInicial.Visible = false;
                    }
                    else
                    {
                        TabCCM.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                case "tabPage2":		// etapas 
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userEtapas1.CargarEtapas(tramiteInmActual);
                        grupoDocumentos.Visible = false;
                        grupoInicial.Visible = false;

                        // Any procedure state other than P puts the procedure, beneficiary, stage
                        // and payment controls into read-only mode. Tab selection never turns them
                        // back to editable; the load handler does that.
                        if (tramiteInmActual.EstadoActual != "P")
                        {
                            userTramite1.ActivarControlesporEstado(false);
                            userBeneficiario1.ActivarControlesporEstado(false);
                            userEtapas1.ControlEtapaModoLectura(true);
                            userPagos1.ControlPagoModoLectura(true);
                        }
                    }
                    else
                    {
                        TabCCM.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                case "tabPage4":
                    if (tramiteInmActual != null)
                    {
                        // The alert control receives the procedure, the text of cmdTipoCalidad and
                        // the current person in m_persona.
                        oControlAlerta.CargarAlerta(tramiteInmActual, this.cmdTipoCalidad.Text, this.m_persona);

                        grupoDocumentos.Visible = false;
                        grupoInicial.Visible = false;
                    }
                    else
                    {
                        TabCCM.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }

        private void habilitaGrupoDocumento(EtapaTramiteInm etapa)
        {
            foreach (Control ctl in this.grupoDocumento.Controls )
            {
                if (ctl.Name.Equals("cmdResolucion"))
                {
                    ctl.Enabled = ((etapa.IdEtapa == 13 || etapa.IdEtapa == 24)&& etapa.Estado == "I") ? true : false;
                    // The break ends the walk at cmdResolucion, so controls that come after it in
                    // the collection keep whatever Enabled state they already had.
                    break;
                }
                else
                {
                    ctl.Enabled = (etapa.IdEtapa == 13 && etapa.Estado == "I") ? true : false;
                }
            }
        }

        /// <summary>
        /// Reads m_etapaActual without a null check. The load handler calls it only inside its
        /// non-null branch. The edit button is visible only at stages 12, 13 or 24 in state I.
        /// </summary>
        private void muestraEditarExtranjero()
        {
            if (m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 13 || m_etapaActual.IdEtapa == 24)
            {
                if (m_etapaActual.Estado.Equals("I")) cmdEdtExtranjero.Visible = true;
                else cmdEdtExtranjero.Visible = false;
            }
            else
                cmdEdtExtranjero.Visible = false;
        }

        /// <summary>
        /// Forwards the id of the procedure's current stage to BloquarDatosObservados.
        /// </summary>
        private void UT_Observados(object sender, TramiteInm m_tramiteInm)
        {
            BloquarDatosObservados(m_tramiteInm.IdEtapaActual);
        }

        /// <summary>
        /// Runs when userTramite1 reports a loaded procedure, which may be null. The stage-specific
        /// blocks below run in sequence, and a later block overrides the Enabled values set by an
        /// earlier one for the same control. Stage ids come from Globales.ParametroMaestro and are
        /// converted with Convert.ToInt32, so a non-numeric value there throws FormatException. The
        /// final check for quality tag 340 runs last, so it wins over everything before it. One
        /// path returns early, and then that final check is skipped.
        /// </summary>
        private void userTramite1_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {

            tramiteInmActual = m_tramiteInm;

            if (tramiteInmActual != null)
            {
                userBeneficiario1.CargarDatosPersona(this.tramiteInmActual);
                // The current stage is found by userEtapas1. When it is null, every stage-based
                // block below is skipped, but the supplementary data, quality and
                // previous-procedure loads still run.
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);

                if (m_etapaActual != null)
                {
                    userBeneficiario1.CargarEtapa(m_etapaActual);
                    // The CCM group starts enabled only for stage 13 in state I. Later stage
                    // blocks may enable or disable it again.
                    grupoCCM.Enabled = (m_etapaActual.IdEtapa == 13 && m_etapaActual.Estado == "I") ? true : false;
                    habilitaGrupoDocumento(m_etapaActual);
                    muestraEditarExtranjero();
                    // CCM is read once here and reused by the signing-stage block. The pre-printed
                    // number setup is skipped when no record exists or when the requested quality
                    // id is 290, 291, 292 or 293.
                    CCM = Globales.ServicioRemoto.CambioCalMigLeer(this.tramiteInmActual.NumeroTramite, false);
                    if (CCM != null && CCM.IdCalSolicitada != 290 && CCM.IdCalSolicitada != 291 && CCM.IdCalSolicitada != 292 && CCM.IdCalSolicitada != 293) HabilitaNroPreImpreso(m_etapaActual);
                    Tramites_Observados_Subsanados_Datos_Biometricos();

                    BloquarDatosObservados_3_Obs();
                }
                CargarDatosAdicionales(this.tramiteInmActual.IdTipoTramite);
                CargarDatosCalidad(this.tramiteInmActual);

                CargarTramitePrevio();
                CargarDocumentoOficios();
                CargarFechaInicial();

                // Beneficiary-association stage still in state I. The document group is disabled
                // first, and then the revisor check decides which quality and entity controls
                // open.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ "ID_ETAPA_ASOC_BENEF"])
                    && m_etapaActual.Estado == "I")
                {
                    grpDocumen1(false);
                    this.userTramite1.Focus();
                    //ETAPA DE ASOCIACION DE REVISOR


                    int codExpeRev = 0;
                    // The remote call returns the revisor flag for this procedure number. Only the
                    // values 0 and 1 are handled, and both branches also require stage 12 in state
                    // I.
                    codExpeRev = Globales.ServicioRemoto.ExisteExpedienteRevisor(tramiteInmActual.NumeroTramite);

                    if (codExpeRev == 0 && m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                    {
                        this.grupoCCM.Enabled = true;

                        this.cmdTipoCalidad.Enabled = true;
                        this.ctlCodCalmigNueva.Enabled = true;
                        this.CmdGrabar.Enabled = true;
                    }
                    if (codExpeRev == 1 && m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                    {

                        // For these quality codes only, the entity selection buttons are also
                        // enabled.
                        if (ctlCodCalmigNueva.Text == "ESA" || ctlCodCalmigNueva.Text == "WRA" || ctlCodCalmigNueva.Text == "RNA" || ctlCodCalmigNueva.Text == "RN1" || ctlCodCalmigNueva.Text == "IIA" || ctlCodCalmigNueva.Text == "II1")
                        {
                            this.grupoCCM.Enabled = true;

                            this.cmdEntidad.Enabled = true;
                            this.cmdFichaEntidad.Enabled = true;
                            this.cmdQuitarEntidad.Enabled = true;
                        }
                    }

                    // These assignments run after both revisor branches. ctlCodCalmigNueva and
                    // cmdTipoCalidad therefore end up disabled whatever value came back, while the
                    // entity buttons keep the state the branch gave them.
                    this.grupoCCM.Enabled = true;
                    this.CmdGrabar.Enabled = true;
                    this.ctlTiempoVisa.Enabled = false;
                    this.ctlCodCalmigNueva.Enabled = false;
                    this.cmdTipoCalidad.Enabled = false;
                    this.chkCArg.Enabled = false;
                    this.chkAMSur.Enabled = false;
                    this.chkRegResid.Enabled = false;
                    this.chkFamPeru.Enabled = false;
                    this.chkVencIndef.Enabled = false;

                    //valida si es migratorio
                    ValidarCERAP();
                }

                // asociacion de beneficiario y finalizada
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ "ID_ETAPA_ASOC_BENEF"])  && m_etapaActual.Estado == "F")
                {
                    // Once beneficiary association is finished, the document group is locked.
                    // ValidarCERAP still runs.
                    this.userTramite1.Focus();
                    this.grupoDocumento.Enabled = false;

                    //valida si es migratorio
                    ValidarCERAP();
                }

                // Evaluation stage in state I. This block matches the association block, except
                // that chkVencIndef is left enabled.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ "ID_ETAPA_EVALUACION"]) 
                    && m_etapaActual.Estado == "I")
                {
                    this.grupoCCM.Enabled = true;
                    this.CmdGrabar.Enabled = true;
                    this.ctlTiempoVisa.Enabled = false;
                    this.ctlCodCalmigNueva.Enabled = false;
                    this.cmdTipoCalidad.Enabled = false;
                    this.chkCArg.Enabled = false;
                    this.chkAMSur.Enabled = false;
                    this.chkRegResid.Enabled = false;
                    this.chkFamPeru.Enabled = false;
                    this.chkVencIndef.Enabled = true;

                    //valida si es migratorio
                    ValidarCERAP();
                }

                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ "ID_ETAPA_EVALUACION"]) 
                    && m_etapaActual.Estado == "F")
                {
                    // A finished evaluation stage locks the quality group, the save button, every
                    // quality checkbox and the document group.
                    this.grupoCCM.Enabled = false;
                    this.CmdGrabar.Enabled = false;
                    this.ctlTiempoVisa.Enabled = false;
                    this.ctlCodCalmigNueva.Enabled = false;
                    this.cmdTipoCalidad.Enabled = false;
                    this.chkCArg.Enabled = false;
                    this.chkAMSur.Enabled = false;
                    this.chkRegResid.Enabled = false;
                    this.chkFamPeru.Enabled = false;
                    this.chkVencIndef.Enabled = false;
                    this.grupoDocumento.Enabled = false;
                }

                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ "ID_ETAPA_AUTIMPRESION"]))
                {
                    if (m_etapaActual.Estado == "I")
                        ctlActualizarDatos.Enabled = false;
                    if (m_etapaActual.Estado == "F")
                        ctlActualizarDatos.Enabled = true;
                }

                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ "ID_ETAPA_FIRMA_INM"]))
                {
                    ctlActualizarDatos.Enabled = false;
                    if (m_etapaActual.Estado == "F")
                    {
                        this.btnActualizarNumPreImpreso.Enabled = false;
                        this.txtNumPreImpreso.Enabled = false;
                    }
                    if (m_etapaActual.Estado == "I")
                    {
                        if (CCM != null)
                        {
                            if (CCM.IdCalSolicitada != 290 && CCM.IdCalSolicitada != 291 && CCM.IdCalSolicitada != 292 && CCM.IdCalSolicitada != 293)
                            {
                                this.btnActualizarNumPreImpreso.Enabled = true;
                                this.txtNumPreImpreso.Enabled = true;
                            }
                            else
                            {
                                this.btnActualizarNumPreImpreso.Enabled = false;
                                this.txtNumPreImpreso.Enabled = false;
                            }
                        }
                    }
                }

                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ "ID_ETAPA_IMPRESION"]))
                {
                    // At the print stage, the CE data button is enabled, and print approval is
                    // switched off while the stage is in state I.
                    this.cmdDatosCE.Enabled = true;      
                    if (m_etapaActual.Estado == "I") userTramite1.ActivarDesactivaApruebaImpresion(false);
                }

                // A procedure that is not pending is locked as a whole: form controls, stage
                // editing, stage rollback, the foreign-person edit button and the Interpol fields.
                if (this.tramiteInmActual.EstadoActual != "P")
                {
                    this.ActivarControles(false);
                    this.userEtapas1.ControlEtapaModoLectura(true);
                    userTramite1.ActivarControlesporEstado(false);
                    userEtapas1.RetroEMostrar(false);//btn retroceder
                    this.cmdEdtExtranjero.Enabled = false;
                    this.btnCovMT.Enabled = false;
                    this.btnInfPerRes.Enabled = false;
                    this.ctlInterpol.Enabled = false;
                    this.ctlFechaInterpol.Enabled = false;
                }
                else
                {
                    //P = Pendiente F = Finalizado R = retroceso A = Anulado I = Iniciado
                    userEtapas1.ControlEtapaModoLectura(false);
                    // Both parameter keys end with the trimmed dependency id. For example,
                    // dependency " 112 " gives DEP_ENVIA_DOC_BUZON_112. Convert.ToDateTime turns a
                    // null parameter into DateTime.MinValue, so a missing date lets every
                    // procedure pass the date test below.
                    String Condicion = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + tramiteInmActual.IdDependencia.Trim());
                    DateTime Fecha = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + tramiteInmActual.IdDependencia.Trim()));

                    ////DEHABILITA LA GRABACION DE DATOS SI ES QUE LA FECHA DE REGISTRO DE CCM ES MENOS A LA
                    ////FECHA INGRESADO EN EL PARAMETRO FECH_ENVIA_DOC_BUZON_  PARA LA DEPENDENCIA
                    //// CONDICION = 0 PARA REGISTRO DIRECTO
                    //// CONDICION = 1 PARA LA VALIDACION

                    if (Condicion == "1" && tramiteInmActual.FechaHora >= Fecha.Date)
                    {
                        if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"])
                           && m_etapaActual.Estado == "I")
                        {
                            userTramite1.ActivarControlesporEstadoCCM(false);
                        }
                        else userTramite1.ActivarControlesporEstado(false);
                    }
                    else
                    {
                        userTramite1.ActivarControlesporEstado(true);
                    }
                    userEtapas1.RetroEMostrar(true);//btn retroceder
                    this.btnCovMT.Enabled = true;
                    this.btnInfPerRes.Enabled = true;
                }

                // With no resolution document loaded, the notification number and date are blanked
                // so values from a previously loaded procedure do not show.
                if (m_DocumentoResolucion == null)
                {
                    this.ctlNroNotif.Text = "";
                    this.ctlFechaNotif.Text = "";
                }

                // This extra evaluation setup applies only to a pending procedure whose current
                // stage is evaluation in state I.
                if (this.tramiteInmActual.EstadoActual == "P" && m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ "ID_ETAPA_EVALUACION"]) && m_etapaActual.Estado == "I")
                {
                    String DependenciaL = m_tramiteInm.IdDependencia.Trim();
                    // Groups dependencies that share an end-of-evaluation parameter. "26" and "27"
                    // use the "112" key, and the letter codes MCC, ILO, MCH and MCT use 15, 62, 40
                    // and 20. Any other id is used unchanged. For example, "26" reads
                    // FECH_FIN_EVALUA_CCM_112.
                    switch (DependenciaL)
                    {       //centro
                        case "112": DependenciaL = "112"; break; //lima
                        case "26": DependenciaL = "112"; break;  //mariscal caceres
                        case "27": DependenciaL = "112"; break;  //avruita
                        case "15": DependenciaL = "15"; break;  //mision cruz de chalpon
                        case "MCC": DependenciaL = "15"; break;  //mision cruz de chalpon
                        case "62": DependenciaL = "62"; break;  //ilo
                        case "ILO": DependenciaL = "62"; break; //ilo
                        case "40": DependenciaL = "40"; break;  //mision chazuta
                        case "MCH": DependenciaL = "40"; break;  //mision chazuta
                        case "20": DependenciaL = "20"; break;	//mision chilina
                        case "MCT": DependenciaL = "20"; break;	//mision chilina
                    }
                    string Condicion = "";
                    DateTime Fecha;
                    Condicion = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + DependenciaL);
                    Fecha = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + DependenciaL));

                    //*** FECHA TRAMITE -  FECHA FIN *************//
                    DateTime FechaTramite;
                    FechaTramite = m_tramiteInm.FechaHora;
                    // The null check on Condicion happens after the date has already been
                    // converted. A missing parameter therefore gives MinValue for the date but
                    // still fails this test, so nothing below opens.
                    if (FechaTramite.Date >= Fecha.Date && Condicion != null)
                    {
                        // From the cutoff date on, the Interpol fields, visa time and save button
                        // open, while the report, resolution and notification controls close.
                        this.ctlInterpol.Enabled = true;
                        this.ctlFechaInterpol.Enabled = true;
                        this.CmdGrabar.Enabled = true;
                        this.ctlInforme.Enabled = false;
                        this.ctlFechaInforme.Enabled = false;
                        this.cmdInforme.Enabled = false;
                        this.ctlRD.Enabled = false;
                        this.ctlFechaNumResDir.Enabled = false;
                        this.cmdResolucion.Enabled = false;
                        this.ctlNroNotif.Enabled = false;
                        this.ctlFechaNotif.Enabled = false;
                        this.ctlNotificar.Enabled = false;
                        this.ctlTiempoVisa.Enabled = true;

                        if (ctlCodCalmigNueva.Text == "ESA" || ctlCodCalmigNueva.Text == "WRA" || ctlCodCalmigNueva.Text == "RNA" || ctlCodCalmigNueva.Text == "RN1" || ctlCodCalmigNueva.Text == "IIA" || ctlCodCalmigNueva.Text == "II1")
                        {
                            this.Habiliar(true);
                        }
                        else
                        {
                            this.Habiliar(true);
                        }
                        this.CmdGrabar.Enabled = true;
                        this.cmdDocumentosAdjuntos.Enabled = true;
                        this.cmdEdtExtranjero.Enabled = true;

                        this.grupoDocumento.Enabled = true;
                        this.ctlInterpol.Enabled = true;

                        // The CArg and AMSur checkboxes open for every new quality code except
                        // these eight. The SUS check further down can close them again.
                        if (this.ctlCodCalmigNueva.Text != "APE" &&
                            this.ctlCodCalmigNueva.Text != "ACC" &&
                            this.ctlCodCalmigNueva.Text != "CPE" &&
                            this.ctlCodCalmigNueva.Text != "HAJ" &&
                            this.ctlCodCalmigNueva.Text != "HMD" &&
                            this.ctlCodCalmigNueva.Text != "HMJ" &&
                            this.ctlCodCalmigNueva.Text != "HME" &&
                            this.ctlCodCalmigNueva.Text != "HMA")
                        {
                            this.chkCArg.Enabled = true;
                            this.chkAMSur.Enabled = true;
                        }

                        this.chkRegResid.Enabled = false;

                        // post nueva ley de reglamento 01 de abril-2011
                        // post convencion 2018-2019
                        if (this.ctlCodCalmigNueva.Text == "FPB" ||
                            this.ctlCodCalmigNueva.Text == "FPC" ||
                            this.ctlCodCalmigNueva.Text == "FPD" ||
                            this.ctlCodCalmigNueva.Text == "FPE" ||
                            this.ctlCodCalmigNueva.Text == "CPE" ||
                            this.ctlCodCalmigNueva.Text == "HME" ||
                            this.ctlCodCalmigNueva.Text == "HMA" ||
                            this.ctlCodCalmigNueva.Text == "HMD" ||
                            this.ctlCodCalmigNueva.Text == "HMJ" ||
                            this.ctlCodCalmigNueva.Text == "HAJ" ||
                            this.ctlCodCalmigNueva.Text == "APE" ||
                            this.ctlCodCalmigNueva.Text == "ACC")
                        {
                            // For these codes, chkFamPeru follows the procedure date compared with
                            // FechaCambNL, by day only. For example, a procedure dated on
                            // FechaCambNL enables it, and one dated the day before disables it.
                            DateTime FechaAplicaje = this.tramiteInmActual.FechaHora;
                            if (FechaAplicaje.Date >= FechaCambNL.Date)
                                chkFamPeru.Enabled = true;

                            DateTime FechaAplicajeShow = this.tramiteInmActual.FechaHora;
                            if (FechaAplicajeShow.Date< FechaCambNL.Date)
                                chkFamPeru.Enabled = false;
                        }
                        else if (this.ctlCodCalmigNueva.Text == "AIM" || this.ctlCodCalmigNueva.Text == "AIA")
                        {
                            // AIM and AIA use the same FechaCambNL comparison for chkVencIndef.
                            DateTime FechaVencIndef = this.tramiteInmActual.FechaHora;
                            if (FechaVencIndef.Date >= FechaCambNL.Date)
                                chkVencIndef.Enabled = true;

                            if (this.tramiteInmActual.FechaHora.Date < FechaCambNL.Date)
                            {
                                chkVencIndef.Enabled = false;
                                MessageBox.Show("El trámite se realizó antes de la fecha de la nueva ley de reglamento, no se puede sacar con siglas 'AIM' o 'AIA'", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // This return leaves the whole load handler, so the SUS rule, the
                                // focus selection and the final quality-340 lock are all skipped
                                // for an AIM or AIA procedure older than FechaCambNL.
                                return;
                            }
                        }
                        else
                            chkFamPeru.Enabled = false;

                        if (this.ctlCodCalmigNueva.Text == "SUS")
                        {
                            this.chkCArg.Enabled = false;
                            this.chkAMSur.Enabled = false;

                        }
                        // Focus goes to the first empty field in the chain: type, new quality,
                        // report, resolution, then Interpol. The Interpol field is skipped for
                        // dependencies 25, 90, 101 and 102.
                        string Dep = tramiteInmActual.IdDependencia.Trim();
                        if (this.ctlDescTipoCal.Text == "")
                        {
                            this.cmdTipoCalidad.Focus();
                        }
                        else if (this.ctlDescTipoCal.Text == "")
                        {
                            this.cmdTipoCalidad.Focus();
                        }
                        else if (this.ctlCalMigNueva.Text == "")
                        {
                            this.ctlCodCalmigNueva.Focus();
                        }
                        else if (this.ctlInforme.Text == "")
                        {
                            this.cmdDocumentosAdjuntos.Focus();
                        }
                        else if (this.ctlRD.Text == "")
                        {
                            this.ctlNotificar.Focus();
                        }
                        else if (this.ctlInterpol.Text == "" && Dep != "25" && Dep != "90" && Dep != "101" && Dep != "102")
                        {
                            this.ctlInterpol.Focus();
                        }
                    }
                }
                // Convert.ToInt32 turns a null Tag into 0, so this block needs a new quality
                // tagged 340 on a procedure of type CAM_CALMIG. It runs after every stage block,
                // so its locks always win. chkVencIndef is ticked only when the current quality is
                // also tagged 340.
                if (Convert.ToInt32(ctlCodCalmigNueva.Tag) == 340 &&
                    tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                {
                    this.chkCArg.Enabled = false;
                    this.chkAMSur.Enabled = false;
                    this.chkRegResid.Enabled = false;
                    this.chkFamPeru.Enabled = false;
                    this.chkVencIndef.Enabled = false;
                    ctlTiempoVisa.ReadOnly = true;

                    if (Convert.ToInt32(ctlCodCalmigActual.Tag) == 340)
                        chkVencIndef.Checked = true;
                }
            }
        }

        /// <summary>
        /// Sets the notification, resolution, report, Interpol and police and judicial record
        /// controls to the same Enabled value in one call.
        /// </summary>
        private void grpDocumen1(bool estado)
        {
            this.ctlNroNotif.Enabled = estado;
            this.ctlRD.Enabled = estado;
            this.ctlInforme.Enabled = estado;
            this.ctlInterpol.Enabled = estado;
            this.ctlFechaInterpol.Enabled = estado;
            this.ctlNotificar.Enabled = estado;
            this.cmdInforme.Enabled = estado;
            this.cmdResolucion.Enabled = estado;

            this.cmdAPolicial.Enabled = estado;
            this.cmdAJudicial.Enabled = estado;
        }

        /// <summary>
        /// Locks the notification, report and Interpol fields but leaves the resolution button
        /// enabled. Unlike grpDocumen1, it does not change the police and judicial record buttons.
        /// </summary>
        private void grpDocumen2()
        {
            this.ctlNroNotif.Enabled = false;
            this.ctlRD.Enabled = false;
            this.ctlInforme.Enabled = false;
            this.ctlInterpol.Enabled = false;
            this.ctlFechaInterpol.Enabled = false;
            this.ctlNotificar.Enabled = false;
            this.cmdInforme.Enabled = false;
            this.cmdResolucion.Enabled = true;
        }

        /// <summary>
        /// Returns the form to its empty state when userTramite1 asks for a clear. Clearing
        /// tramiteInmActual, m_CCM and the other cached records makes the button handlers do
        /// nothing and sends any other tab selection back to the first tab. The Cancelar flag is
        /// never set here.
        /// </summary>
        private void userTramite1_LimpiarControles(object sender, ref bool Cancelar)
        {
            this.userBeneficiario1.LimpiarControlBeneficiario();
            Funciones.LimpiarControles(this.grupoDocumento, true, false, true);
            Funciones.LimpiarControles(this.grupoCCM, true, true, true);

            this.grupoDocumento.Enabled = true;
            this.grupoCCM.Enabled = true;

            // The procedure and beneficiary controls are left read-only, and beneficiary
            // association is closed, until the next procedure is loaded.
            this.userTramite1.ActivarControlesporEstado(false);
            this.userBeneficiario1.ActivarControlesporEstado(false);
            this.userBeneficiario1.HabilitaAsocBen(false);
            this.userBeneficiario1.InicializarVariablesBeneficiario();

            this.tramiteInmActual = null;
            this.grupoCCM.Enabled = false;
            this.m_persona = null;
            this.m_etapaActual = null;
            lbleval.Text = "";
            label1.Text = "";
            this.m_DocumentoResolucion = null;
            this.m_notificacion = null;
            this.col_Informe = null;
            this.m_CCM = null;
            this.m_organizacion = null;
            this.v_tramite = null;
            this.cmdEdtExtranjero.Enabled = false;
            this.col_DocAdjunto = null;
            this.userTramite1.Focus();

            // The quality checkboxes are unchecked and hidden, so the next procedure starts with
            // no leftover options.
            this.chkCArg.Checked = false;
            this.chkAMSur.Checked = false;
            this.chkRegResid.Checked = false;
            this.chkFamPeru.Checked = false;           
            this.chkVencIndef.Checked = false;

            this.chkCArg.Visible = false;
            this.chkAMSur.Visible = false;
            this.chkRegResid.Visible = false;
            this.chkFamPeru.Visible = false;            
            this.chkVencIndef.Visible = false;

            this.lblApelacion.Text = "";
            this.btnApelarCCM.Enabled = false;

            // The observed and subsanado radio buttons are hidden with their group, unchecked and
            // given the ButtonFace background, the last color assigned to them.
            this.groupBox1.Visible = false;
            this.rbtObservado.BackColor = Color.Empty;
            this.rbtSubsanado.BackColor = Color.Empty;
            this.rbtSubsanado.BackColor = SystemColors.ButtonFace;
            this.rbtObservado.BackColor = SystemColors.ButtonFace;
            this.rbtObservado.Checked = false;
            this.rbtSubsanado.Checked = false;
        }
    }
}
