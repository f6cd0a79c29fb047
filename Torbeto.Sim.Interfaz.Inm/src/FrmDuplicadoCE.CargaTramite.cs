/*
 * Reacts to events from the UT, UB and UE controls on this form. When a request loads, it stores
 * it in tramiteInmActual, reads its person through Globales.ServicioRemoto, finds the current
 * stage through UE and then sets buttons, groups and labels in layers. First comes a general
 * enabling, then one block per stage id and stage Estado "I" or "F", then a read-only pass when
 * EstadoActual is not "P", and last a scan of the request's events that can lock the print and
 * biometric controls. Stage ids come from Globales.ParametroMaestro. The beneficiary-change and
 * stage-registration handlers share tramiteInmActual and Beneficiario.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;


using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Interfaz.Inm.UserControls;


using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmDuplicadoCE : Form
    {
        #region Eventos de carga
        #region Eventos UserTramite
        /// <summary>
        /// Handles a request loaded through UT. Every later step reads the fields assigned at the
        /// top, so those assignments must come first. Control settings are layered, and the last
        /// assignment that touches a control wins. A control enabled by a stage block can still end
        /// up disabled by the non-"P" pass or by the event scan at the end.
        /// </summary>
        void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            this.tramiteInmActual = m_tramiteInm;
            // The person is looked up by the request's IdPersona. When the service returns null,
            // tipoCalidad keeps the value it already had.
            this.Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            if (Beneficiario != null)
            {
                // tipoCalidad is the Tipo of the Globales.CalidadMigratoriaMaestro entry keyed by
                // the person's IdCalidad.
                this.tipoCalidad = Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo;
                
            }
            
            if (tramiteInmActual != null)
            {
                // UB fills the person fields from the request before the current stage is
                // resolved.
                UB.CargarDatosPersona(tramiteInmActual);

                // The stage blocks below and the biometric loop after this if only read
                // m_etapaActual.IdEtapa when a current stage was found.
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                if (m_etapaActual != null)
                {
                    // UB.CargarEtapa, HabilitaNroPreImpreso and the two observation routines run
                    // only when a current stage exists, and they run in this order.
                    UB.CargarEtapa(m_etapaActual);
                    HabilitaNroPreImpreso(m_etapaActual);
                   
                    Tramites_Observados_Subsanados_Datos_Biometricos();
                    BloquarDatosObservados_3_Obs();
                }
                // These three calls open the controls as a baseline. The stage blocks below then
                // narrow them, and the pass near the end closes them again when EstadoActual is
                // not "P".
                UE.ControlEtapaModoLectura(false);
                UB.ActivarControlesporEstado(true);
                UT.ActivarControlesporEstado(true);

                // CargarDatosCarExt is keyed by the request's IdPersona, not by Beneficiario, so
                // it still runs when the person lookup returned null.
                ctltram2.Text = tramiteInmActual.NumeroTramite;
                CargarDatosCarExt(this.tramiteInmActual.IdPersona);

                // Only state "P" opens the route sheet, the attachments and the UE retro display.
                // Association through UB is turned off here, and the beneficiary-association "I"
                // block below can turn it back on.
                if (this.tramiteInmActual.EstadoActual == "P")
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(false);
                    UP.ControlPagoModoLectura(false);
                    cmdHojaRuta.Enabled = true;
                    cmdDocumentosAdjuntos.Enabled = true;
                    UE.RetroEMostrar(true);
                }

                #region Control de Etapa
                // Each block below is a separate if, keyed by one stage parameter and the stage's
                // Estado, "I" or "F". A stage matches only the block for its own Estado, as long
                // as the parameter ids differ from each other. Example: with the current stage id
                // equal to ID_ETAPA_IMPRESION and Estado "I", only the printing "I" block runs,
                // and btnEntregaCE ends enabled because nothing later in this handler touches it.
                // Reception "I" and conformity "F" have no block, so in those cases the controls
                // keep their baseline values.
                if (m_etapaActual != null)
                {

                // Reception finished: the motive, observation and entity controls are locked, and
                // cmdActDatExt is disabled.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]) &&
                    m_etapaActual.Estado == "F")
                {

                    this.ctlIdMotivoTramite2.Enabled = false;
                    this.ctlIdMotivoTramite3.Enabled = false;
                    this.ctlObservacionTramite.Enabled = false;
                    cmdMotivoTramite.Enabled = false;

                    this.cmdEntidadAsociar.Enabled = false;
                    this.ctlCodEntidad.Enabled = false;
                    this.cmdVerEntidad.Enabled = false;
                    this.cmdQuitarEntidad.Enabled = false;
                    this.cmdActDatExt.Enabled = false;

                }

                // Beneficiary association in progress: association through UB is reopened and the
                // motive and entity controls are locked. Of the action buttons, only cmdActDatExt
                // stays enabled, while image capture and delivery are disabled.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) &&
                    m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(true);
                    this.ctlIdMotivoTramite2.Enabled = false;
                    this.ctlIdMotivoTramite3.Enabled = false;
                    this.ctlObservacionTramite.Enabled = false;
                    cmdMotivoTramite.Enabled = false;

                    this.cmdEntidadAsociar.Enabled = false;
                    this.ctlCodEntidad.Enabled = false;
                    this.cmdVerEntidad.Enabled = false;
                    this.cmdQuitarEntidad.Enabled = false;
                    cmdActDatExt.Enabled = true;
                    cmdTomaImag.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    btnEntregaCE.Enabled = false;
                    UB.HabilitaAsocBen(true);

                }

                // Beneficiary association finished: association is closed again, and every action
                // button in the block, cmdActDatExt included, is disabled.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) &&
                    m_etapaActual.Estado == "F")
                {
                    UB.HabilitaAsocBen(false);
                    this.ctlIdMotivoTramite2.Enabled = false;
                    this.ctlIdMotivoTramite3.Enabled = false;
                    this.ctlObservacionTramite.Enabled = false;
                    cmdMotivoTramite.Enabled = false;

                    this.cmdEntidadAsociar.Enabled = false;
                    this.ctlCodEntidad.Enabled = false;
                    this.cmdVerEntidad.Enabled = false;
                    this.cmdQuitarEntidad.Enabled = false;
                    cmdTomaImag.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    cmdActDatExt.Enabled = false;
                    btnEntregaCE.Enabled = false;

                }

                // Data update in progress: both groups, the entity controls, cmdActDatExt and
                // cmdMandPreImp are opened. chkTomarDatos and lblInformacion are hidden, and image
                // capture and delivery stay closed.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) &&
                    m_etapaActual.Estado == "I")
                {
                    cmdActDatExt.Enabled = true;
                    grupoRepresentante.Enabled = true;
                    chkTomarDatos.Visible = false;
                    lblInformacion.Visible = false;
                    this.cmdMandPreImp.Enabled = true;
                    grupoGenerales.Enabled = true;

                    this.cmdEntidadAsociar.Enabled = true;
                    this.ctlCodEntidad.Enabled = true;
                    this.cmdVerEntidad.Enabled = true;
                    this.cmdQuitarEntidad.Enabled = true;

                    // Dependency "100" never gets the motive and observation controls in this
                    // block, while any other dependency gets all four. The same split repeats in
                    // later blocks. In some "F" blocks, only ctlObservacionTramite stays open
                    // outside "100".
                    if (this.tramiteInmActual.IdDependencia != "100")
                    {
                        this.ctlIdMotivoTramite2.Enabled = true;
                        this.ctlIdMotivoTramite3.Enabled = true;
                        this.ctlObservacionTramite.Enabled = true;
                        cmdMotivoTramite.Enabled = true;
                    }
                    else
                    {
                        this.ctlIdMotivoTramite2.Enabled = false;
                        this.ctlIdMotivoTramite3.Enabled = false;
                        this.ctlObservacionTramite.Enabled = false;
                        cmdMotivoTramite.Enabled = false;
                    }

                    cmdTomaImag.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    btnEntregaCE.Enabled = false;

                    // Request states "D", "S", "E", "B" and "N" override what this block set
                    // above. Both groups and the data, image and delivery buttons end disabled.
                    // The later blocks repeat the same check.
                    if (this.tramiteInmActual.EstadoActual == "D" ||
                        this.tramiteInmActual.EstadoActual == "S" ||
                        this.tramiteInmActual.EstadoActual == "E" ||
                        this.tramiteInmActual.EstadoActual == "B" ||
                        this.tramiteInmActual.EstadoActual == "N")
                    {
                        grupoRepresentante.Enabled = false;
                        grupoGenerales.Enabled = false;
                        cmdActDatExt.Enabled = false;
                        cmdPasarImag.Enabled = false;
                        cmdTomaImag.Enabled = false;
                        btnEntregaCE.Enabled = false;

                    }

                }

                // Data update finished: cmdActDatExt ends disabled because of the later assignment
                // in this block. cmdMandPreImp stays enabled, grupoGenerales and the entity
                // controls are locked, and only ctlObservacionTramite stays open outside
                // dependency "100".
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) &&
                    m_etapaActual.Estado == "F")
                {

                    cmdActDatExt.Enabled = true;
                    chkTomarDatos.Visible = false;
                    lblInformacion.Visible = false;
                    this.cmdMandPreImp.Enabled = true;
                    grupoGenerales.Enabled = false;

                    this.cmdEntidadAsociar.Enabled = false;
                    this.ctlCodEntidad.Enabled = false;
                    this.cmdVerEntidad.Enabled = false;
                    this.cmdQuitarEntidad.Enabled = false;

                    if (this.tramiteInmActual.IdDependencia != "100")
                    {
                        this.ctlIdMotivoTramite2.Enabled = false;
                        this.ctlIdMotivoTramite3.Enabled = false;
                        this.ctlObservacionTramite.Enabled = true;
                        cmdMotivoTramite.Enabled = false;
                    }
                    else
                    {
                        this.ctlIdMotivoTramite2.Enabled = false;
                        this.ctlIdMotivoTramite3.Enabled = false;
                        this.ctlObservacionTramite.Enabled = false;
                        cmdMotivoTramite.Enabled = false;
                    }


                    cmdTomaImag.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    cmdActDatExt.Enabled = false;
                    btnEntregaCE.Enabled = false;

                    if (this.tramiteInmActual.EstadoActual == "D" ||
                        this.tramiteInmActual.EstadoActual == "S" ||
                        this.tramiteInmActual.EstadoActual == "E" ||
                        this.tramiteInmActual.EstadoActual == "B" ||
                        this.tramiteInmActual.EstadoActual == "N")
                    {
                        grupoRepresentante.Enabled = false;
                        grupoGenerales.Enabled = false;
                        cmdActDatExt.Enabled = false;
                        cmdPasarImag.Enabled = false;
                        cmdTomaImag.Enabled = false;
                        btnEntregaCE.Enabled = false;
                    }

                }

                // Print authorization in progress: this is the only block that enables cmdTomaImag
                // and cmdPasarImag. It also opens both groups, the entity controls, cmdActDatExt
                // and cmdMandPreImp, while delivery stays closed.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) &&
                    m_etapaActual.Estado == "I")
                {
                    chkTomarDatos.Visible = false;
                    lblInformacion.Visible = false;
                    this.cmdMandPreImp.Enabled = true;
                    grupoRepresentante.Enabled = true;
                    grupoGenerales.Enabled = true;
                    this.cmdEntidadAsociar.Enabled = true;
                    this.ctlCodEntidad.Enabled = true;
                    this.cmdVerEntidad.Enabled = true;
                    this.cmdQuitarEntidad.Enabled = true;

                    if (this.tramiteInmActual.IdDependencia != "100")
                    {
                        this.ctlIdMotivoTramite2.Enabled = true;
                        this.ctlIdMotivoTramite3.Enabled = true;
                        this.ctlObservacionTramite.Enabled = true;
                        cmdMotivoTramite.Enabled = true;
                    }
                    else
                    {
                        this.ctlIdMotivoTramite2.Enabled = false;
                        this.ctlIdMotivoTramite3.Enabled = false;
                        this.ctlObservacionTramite.Enabled = false;
                        cmdMotivoTramite.Enabled = false;
                    }


                    this.cmdActDatExt.Enabled = true;
                    this.cmdPasarImag.Enabled = true;
                    this.cmdTomaImag.Enabled = true;
                    btnEntregaCE.Enabled = false;

                    if (this.tramiteInmActual.EstadoActual == "D" ||
                        this.tramiteInmActual.EstadoActual == "S" ||
                        this.tramiteInmActual.EstadoActual == "E" ||
                        this.tramiteInmActual.EstadoActual == "B" ||
                        this.tramiteInmActual.EstadoActual == "N")
                    {
                        grupoRepresentante.Enabled = false;
                        grupoGenerales.Enabled = false;
                        cmdActDatExt.Enabled = false;
                        cmdPasarImag.Enabled = false;
                        cmdTomaImag.Enabled = false;
                        btnEntregaCE.Enabled = false;
                    }
                }

                // Print authorization finished: image capture, data update and delivery are
                // disabled, and the entity controls are locked. cmdMandPreImp is enabled here, but
                // a print event found in the scan below disables it again for this stage.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) &&
                    m_etapaActual.Estado == "F")
                {

                    lblInformacion.Visible = false;
                    cmdTomaImag.Enabled = false;

                    this.cmdMandPreImp.Enabled = true;
                  
                    btnEntregaCE.Enabled = false;
                    grupoGenerales.Enabled = false;

                    this.cmdEntidadAsociar.Enabled = false;
                    this.ctlCodEntidad.Enabled = false;
                    this.cmdVerEntidad.Enabled = false;
                    this.cmdQuitarEntidad.Enabled = false;

                    if (this.tramiteInmActual.IdDependencia != "100")
                    {
                        this.ctlIdMotivoTramite2.Enabled = false;
                        this.ctlIdMotivoTramite3.Enabled = false;
                        this.ctlObservacionTramite.Enabled = true;
                        cmdMotivoTramite.Enabled = false;
                    }
                    else
                    {
                        this.ctlIdMotivoTramite2.Enabled = false;
                        this.ctlIdMotivoTramite3.Enabled = false;
                        this.ctlObservacionTramite.Enabled = false;
                        cmdMotivoTramite.Enabled = false;
                    }


                    cmdActDatExt.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    cmdTomaImag.Enabled = false;
                    btnEntregaCE.Enabled = false;

                    if (this.tramiteInmActual.EstadoActual == "D" ||
                        this.tramiteInmActual.EstadoActual == "S" ||
                        this.tramiteInmActual.EstadoActual == "E" ||
                        this.tramiteInmActual.EstadoActual == "B" ||
                        this.tramiteInmActual.EstadoActual == "N")
                    {
                        grupoRepresentante.Enabled = false;
                        grupoGenerales.Enabled = false;
                        cmdActDatExt.Enabled = false;
                        cmdPasarImag.Enabled = false;
                        cmdTomaImag.Enabled = false;
                        btnEntregaCE.Enabled = false;
                    }
                }

                // Printing in progress: delivery and data update open together with grupoGenerales
                // and the entity controls. Both info labels are hidden, and cmdMandPreImp ends
                // enabled because its last assignment in the block is true.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) &&
                    m_etapaActual.Estado == "I")
                {
                    lblInformacion2.Visible = false;
                    cmdMandPreImp.Enabled = false;
                    lblInformacion.Visible = false;
                    cmdTomaImag.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    this.cmdMandPreImp.Enabled = true;
                    btnEntregaCE.Enabled = true;
                    grupoGenerales.Enabled = true;

                    this.cmdEntidadAsociar.Enabled = true;
                    this.ctlCodEntidad.Enabled = true;
                    this.cmdVerEntidad.Enabled = true;
                    this.cmdQuitarEntidad.Enabled = true;

                    if (this.tramiteInmActual.IdDependencia != "100")
                    {
                        this.ctlIdMotivoTramite2.Enabled = true;
                        this.ctlIdMotivoTramite3.Enabled = true;
                        this.ctlObservacionTramite.Enabled = true;
                        cmdMotivoTramite.Enabled = true;
                    }
                    else
                    {
                        this.ctlIdMotivoTramite2.Enabled = false;
                        this.ctlIdMotivoTramite3.Enabled = false;
                        this.ctlObservacionTramite.Enabled = false;
                        cmdMotivoTramite.Enabled = false;
                    }

                    cmdActDatExt.Enabled = true;
                }

                // Printing finished: delivery, data update and the entity controls close. Outside
                // dependency "100", the motive and observation controls are left open.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) &&
                    m_etapaActual.Estado == "F")
                {
                    lblInformacion2.Visible = false;
                    cmdMandPreImp.Enabled = false;
                    lblInformacion.Visible = false;
                    cmdTomaImag.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    this.cmdMandPreImp.Enabled = true;
                   
                    btnEntregaCE.Enabled = false;

                    grupoGenerales.Enabled = false;

                    this.cmdEntidadAsociar.Enabled = false;
                    this.ctlCodEntidad.Enabled = false;
                    this.cmdVerEntidad.Enabled = false;
                    this.cmdQuitarEntidad.Enabled = false;

                    if (this.tramiteInmActual.IdDependencia != "100")
                    {
                        this.ctlIdMotivoTramite2.Enabled = true;
                        this.ctlIdMotivoTramite3.Enabled = true;
                        this.ctlObservacionTramite.Enabled = true;
                        cmdMotivoTramite.Enabled = true;
                    }
                    else
                    {
                        this.ctlIdMotivoTramite2.Enabled = false;
                        this.ctlIdMotivoTramite3.Enabled = false;
                        this.ctlObservacionTramite.Enabled = false;
                        cmdMotivoTramite.Enabled = false;
                    }

                    cmdActDatExt.Enabled = false;

                }

                // Conformity in progress: every control this block touches is disabled. Unlike the
                // other "I" blocks, it opens nothing.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) &&
                    m_etapaActual.Estado == "I")
                {
                    cmdTomaImag.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    btnEntregaCE.Enabled = false;
                    grupoGenerales.Enabled = false;

                    this.cmdEntidadAsociar.Enabled = false;
                    this.ctlCodEntidad.Enabled = false;
                    this.cmdVerEntidad.Enabled = false;
                    this.cmdQuitarEntidad.Enabled = false;

                    

                    this.ctlIdMotivoTramite2.Enabled = false;
                    this.ctlIdMotivoTramite3.Enabled = false;
                    this.ctlObservacionTramite.Enabled = false;
                    cmdMotivoTramite.Enabled = false;



                    cmdActDatExt.Enabled = false;

                }

                // Delivery in progress: btnEntregaCE and cmdActDatExt open together with
                // grupoGenerales and the entity controls, while image capture stays closed.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) &&
                    m_etapaActual.Estado == "I")
                {
                    cmdTomaImag.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    grupoGenerales.Enabled = true;

                    this.cmdEntidadAsociar.Enabled = true;
                    this.ctlCodEntidad.Enabled = true;
                    this.cmdVerEntidad.Enabled = true;
                    this.cmdQuitarEntidad.Enabled = true;

                    if (this.tramiteInmActual.IdDependencia != "100")
                    {
                        this.ctlIdMotivoTramite2.Enabled = true;
                        this.ctlIdMotivoTramite3.Enabled = true;
                        this.ctlObservacionTramite.Enabled = true;
                        cmdMotivoTramite.Enabled = true;
                    }
                    else
                    {
                        this.ctlIdMotivoTramite2.Enabled = false;
                        this.ctlIdMotivoTramite3.Enabled = false;
                        this.ctlObservacionTramite.Enabled = false;
                        cmdMotivoTramite.Enabled = false;
                    }

                    cmdActDatExt.Enabled = true;
                    btnEntregaCE.Enabled = true;

                }

                // Delivery finished: every control this block touches is disabled.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) &&
                    m_etapaActual.Estado == "F")
                {
                    cmdTomaImag.Enabled = false;
                    cmdPasarImag.Enabled = false;
                    grupoGenerales.Enabled = false;

                    this.cmdEntidadAsociar.Enabled = false;
                    this.ctlCodEntidad.Enabled = false;
                    this.cmdVerEntidad.Enabled = false;
                    this.cmdQuitarEntidad.Enabled = false;

                    


                    this.ctlIdMotivoTramite2.Enabled = false;
                    this.ctlIdMotivoTramite3.Enabled = false;
                    this.ctlObservacionTramite.Enabled = false;
                    cmdMotivoTramite.Enabled = false;



                    cmdActDatExt.Enabled = false;
                    btnEntregaCE.Enabled = false;

                }

                }
                #endregion

                // Runs after the stage blocks, so a request in any state other than "P" ends
                // read-only whatever its stage enabled. UT and UB go off, UE is put in read-only
                // mode, and the modification group, both groups, the attachments, the route sheet
                // and cmdActDatExt are closed. If this pass ran before the stage blocks, they
                // could re-enable those controls.
                if (this.tramiteInmActual.EstadoActual != "P")
                {
                    this.UT.ActivarControlesporEstado(false);
                    this.UB.ActivarControlesporEstado(false);
                    this.UE.ControlEtapaModoLectura(true);
                    ModoLecturaGrupoModificacionDatos(true);
                    this.cmdDocumentosAdjuntos.Enabled = false;
                    this.cmdHojaRuta.Enabled = false;
                    UE.RetroEMostrar(false);
                    grupoGenerales.Enabled = false;
                    grupoRepresentante.Enabled = false;
                    cmdActDatExt.Enabled = false;

                }
            }

            #region Etapa Biometria

            // This part runs even when tramiteInmActual is null, and it would fail on NumeroTramite
            // in that case. It looks at every event of the request, so one matching event is
            // enough to apply the state.
            m_listaEvento = Globales.ServicioRemoto.EventoTramiteListarPorTramite(tramiteInmActual.NumeroTramite);

            foreach (EventoTramite item in m_listaEvento)
            {
                // A print-sending event while the stage is print authorization hides both info
                // labels and disables cmdMandPreImp. This overrides the print-authorization blocks
                // above.
                if (item.IdMotEve == Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_IMPRESION"]) &&
                    m_etapaActual != null &&
                    m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
                {
                    lblInformacion.Visible = false;
                    lblInformacion2.Visible = false;
                    cmdMandPreImp.Enabled = false;

                }

                // A biometric-sending event while the stage is biometrics shows the pending
                // message, unchecks and disables chkTomarDatos, disables cmdMandBiomt and sets
                // m_bloqueoBiometria. This handler only ever sets the flag to true and never
                // clears it.
                if (item.IdMotEve == Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_BIOMETRIA"]) &&
                   m_etapaActual != null &&
                   m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]))
                {
                    lblInformacion2.Visible = false;
                    lblInformacion.Visible = true;
                    if (item.IdMotEve == Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_BIOMETRIA"]))
                    {
                        // m_tramiteInm is the same object that was stored in tramiteInmActual at
                        // the top, so the message shows the loaded request's number.
                        lblInformacion.Text = "Tramite Nº: " +  m_tramiteInm.NumeroTramite + " Pendiente de BIOMETRIA";
                    }
                    this.chkTomarDatos.Checked = false;
                    this.chkTomarDatos.Enabled = false;
                    this.cmdMandBiomt.Enabled = false;
                    m_bloqueoBiometria = true;

                }



            }
            #endregion
        }
        #endregion

        #region Eventos UserBeneficiario
        /// <summary>
        /// UB's load event only replaces tramiteInmActual. Unlike UT_TramiteCargado, it does not
        /// reload the person, the stage or any control state.
        /// </summary>
        void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            this.tramiteInmActual = tramiteInm;
        }
        /// <summary>
        /// Stores the new person, reloads the form data for its IdPersona and reopens the UE, UB
        /// and UT controls. The Extranjero argument is not read, and Cancelar is left as passed in,
        /// so this handler never cancels the change.
        /// </summary>
        void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
        {
            Beneficiario = persona;
            // Clearing grupoCE before the reload means fields the new load leaves untouched do not
            // keep the previous person's values.
            Funciones.LimpiarControles(grupoCE, true, false, true);
            CargarDatosCarExt(Beneficiario.IdPersona);
            UE.ControlEtapaModoLectura(false);
            UB.ActivarControlesporEstado(true);
            UT.ActivarControlesporEstado(true);

        }
        #endregion
        #region Eventos Etapas

        #region UserEtapas

        /// <summary>
        /// Checks a stage registration raised by UE. The first failure sets Cancelar to true and
        /// returns, so later checks do not run. The order is the observed-data routine, the
        /// residence expiry date, then the person and expediente validations, and finally
        /// UB.CargarEtapa.
        /// </summary>
        void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
                BloquarDatosObservados_3_Obs();
                // "  /  /" is the field's text when no digits have been entered. In that case no
                // date is checked and dFechaVcto keeps the value it already had.
                if (ctlFechaVctoResidencia.Text != "  /  /")
                {
                    DateTime fechaVctoResidencia;
                    if (!DateTime.TryParse(ctlFechaVctoResidencia.Text, out fechaVctoResidencia))
                    {
                        MessageBox.Show("La Fecha de Vencimiento de Residencia no es válida", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Cancelar = true;
                        return;
                    }
                    // The quarantine lookup uses only the date part of the parsed expiry date.
                    lstPeriodoCuarentena = Globales.ServicioRemoto.ListarPeriodoCuarentenaPorFecha(fechaVctoResidencia.Date);
                    // If the expiry date falls inside a quarantine period, the end of the first
                    // returned period is used instead. For example, an expiry inside a period that
                    // ends later takes that end date. An unparseable date stops the
                    // registration.
                    dFechaVcto = lstPeriodoCuarentena != null && lstPeriodoCuarentena.Count > 0 ? lstPeriodoCuarentena[0].dFechaFin : fechaVctoResidencia;
                }

            // The reception stage skips both validations and the UB.CargarEtapa call. Every other
            // stage must pass ValidarPersonaCE and then validaDatosExpediente, in that order.
            if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                if (!ValidarPersonaCE())
                {
                    Cancelar = true;
                    return;
                }

                if (validaDatosExpediente() == false)
                {
                    Cancelar = true;
                    return;
                }

                // Reached only when both validations passed, so the stage is loaded into UB only
                // for a registration that can go ahead.
                UB.CargarEtapa(etapaActual);
            }

            // When beneficiary association is finished, grupoGenerales is reopened and Cancelar is
            // forced to false, which clears any true value the caller passed in. Earlier failures
            // have already returned, so this does not undo them.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) &&
            etapaActual.Estado == "F")
            {
                grupoGenerales.Enabled = true;
                Cancelar = false;
            }
        }


        #endregion
        #endregion
        #endregion

    }


}
