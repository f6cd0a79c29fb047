/*
 * Drives the stage workflow of a selected procedure in a Windows Forms form: it opens the next
 * stage, finishes the current one, sets which of the register and approve buttons are enabled,
 * and, once the last stage is finished, culminates the procedure and issues its PDF certificate.
 * cmdAprobarEtapa_Click checks a per-stage precondition and calls EtapasAprobar, which calls
 * AprobarEtapas; that finishes the stage through Globales.ServicioRemoto and calls
 * FinalizarTramite when validarSiguienteEtapa returns null, and FinalizarTramite calls
 * GenerarConstanciaLandingCard to build, mail, store and show the certificate. The methods share
 * the form fields tramiteInm, etapaActual, m_etapaActual, m_listaEtapaTramite and m_tipoTramite.
 * CargarEtapaActual is called again after each remote change so that etapaActual and the buttons
 * follow the service's stage list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;

using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using CrystalDecisions.Shared;

using System.IO;

namespace Torbeto.Sim.Interfaz.Comun{
    public partial class FrmLandingCardBuscar: System.Windows.Forms.Form{

        #region RegistrarEtapas
        /// <summary>
        /// Stores the given procedure and stage in the form fields, then opens the next stage with
        /// state "I" through the remote service, but only if ValidarEtapas("R") passes and
        /// validarSiguienteEtapa returns a stage. When MuestraMensaje is true the user must confirm
        /// first; otherwise the stage is registered without a prompt. The new record copies
        /// IdGarante and IdRepresentante from the current stage and passes the current IdEtapa
        /// along with it.
        /// </summary>
        private void RegistrarEtapas(TramiteInm _tramiteInm, EtapaTramiteInm _etapaActual, int tipoTramite){
            try{
                // The fields are assigned before the null check because ValidarEtapas and
                // CargarEtapaActual read the fields, not these parameters; a null procedure still
                // overwrites them.
                tramiteInm = _tramiteInm;
                etapaActual = _etapaActual;
                if (tramiteInm != null){
                    bool Cancelar = false;
                    // The "R" mode shows a message and refuses when the current stage is still
                    // open ("I"), and refuses silently when there is no stage to follow, so
                    // nothing is registered in either case.
                    if(!ValidarEtapas("R")){
                        return;
                    }
                    if (Cancelar == false){
                        EtapaTipoTramite siguienteEtapa = new EtapaTipoTramite();
                        // A null result ends the method without registering anything and without a
                        // message.
                        siguienteEtapa = validarSiguienteEtapa(tramiteInm, tipoTramite, etapaActual.IdEtapa);
                        if (siguienteEtapa != null){
                            if (MuestraMensaje){
                              // The prompt names the stage by DescEtapa; answering No returns
                              // without any change.
                              DialogResult rpta = MessageBox.Show("¿ Desea Registrar la Etapa de " + siguienteEtapa.DescEtapa + " ?",
                                    "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                // Convert.ToString on a DialogResult yields the enum member name,
                                // so "Yes" matches DialogResult.Yes.
                                if (Convert.ToString(rpta) == "Yes"){
                                   EtapaTramiteInm etapa = new EtapaTramiteInm(tramiteInm.NumeroTramite, siguienteEtapa.IdEtapa, Globales.DependenciaConfigurada,
                                                                                (DateTime?)null, "I", etapaActual.IdGarante,
                                                                                etapaActual.IdRepresentante, (int?)null, etapaActual.IdEtapa, "",true);

                                    // Registration goes through the remote service; the form state
                                    // only changes after the reload on the next line.
                                    Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa);
                                    // Reloads the stage list so etapaActual and the two buttons
                                    // reflect the newly registered stage before EtapasRegistro
                                    // runs.
                                    CargarEtapaActual();
                                    EtapasRegistro(tramiteInm, etapaActual, tipoTramite, ref Cancelar);
                                }
                                else if (Convert.ToString(rpta) == "No"){
                                    return;
                                }
                            }

                            else if(MuestraMensaje == false){
                                // Same record as the confirmed branch, built without asking; this
                                // path passes m_tipoTramite instead of the tipoTramite parameter
                                // to EtapasRegistro.
                                EtapaTramiteInm etapa = new EtapaTramiteInm(tramiteInm.NumeroTramite, siguienteEtapa.IdEtapa, Globales.DependenciaConfigurada,
                                                                                 (DateTime?)null, "I", etapaActual.IdGarante,
                                                                                 etapaActual.IdRepresentante, (int?)null, etapaActual.IdEtapa, "",true);

                                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa);
                                CargarEtapaActual();
                                EtapasRegistro(tramiteInm, etapaActual, m_tipoTramite, ref Cancelar);
                            }
                        }
                    }
                }
                else{
                    // Reached only when the procedure argument is null; no field other than the
                    // two just assigned changes.
                    MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            catch (Exception e){
                // Any exception from the service calls or the reload is passed to
                // SimException.LanzarError instead of propagating to the caller.
                SimException.LanzarError(e);
            }
        }

        private void EtapasRegistro(TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar){
            if (m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "F"){
            }
        }
        #endregion

        #region CargarEtapa
        /// <summary>
        /// Sets the register and approve buttons for the procedure using the etapaActual already
        /// held by the form; unlike CargarEtapaActual it does not pick a new current stage from the
        /// list. An open stage enables only Approve; a finished stage with a following stage
        /// enables only Register; a finished last stage enables only Approve, and only while the
        /// procedure's EstadoActual is "P". Any other stage state leaves the buttons as they were.
        /// </summary>
        private void CargarEtapas2(TramiteInm m_tramiteInm){
            try{
                bool finalizoEtapas = false;

               tramiteInm = m_tramiteInm;

                // The field is replaced by the service's list; here only its count matters.
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tramiteInm.NumeroTramite);
                // A procedure without stages returns early and leaves both buttons unchanged.
                if (m_listaEtapaTramite.Count == 0){
                    return;
                }
                // The procedure is read again so the EstadoActual check below uses the service's
                // current value.
                TramiteInm tramiteInmx = Globales.ServicioRemoto.TramiteInmLeer(tramiteInm.NumeroTramite, false);

                EtapaTipoTramite siguienteEtapa = null;
                // Asks the service directly for the stage that follows, whereas CargarEtapaActual
                // goes through validarSiguienteEtapa.
                siguienteEtapa = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_tipoTramite, etapaActual.IdEtapa);

                // finalizoEtapas is true only for a finished stage with nothing after it, which is
                // the point where only the whole procedure can still be approved.
                if (etapaActual.Estado == "F" && siguienteEtapa == null){
                    finalizoEtapas = true;
                }

                if (etapaActual.Estado == "I"){
                    cmdRegistrarEtapa.Enabled = false;
                    cmdAprobarEtapa.Enabled = true;
                }
                else if (etapaActual.Estado == "F"){
                    if (!(finalizoEtapas)){
                        cmdRegistrarEtapa.Enabled = true;
                        cmdAprobarEtapa.Enabled = false;
                    }
                    else if (finalizoEtapas){
                        cmdRegistrarEtapa.Enabled = false;
                        cmdAprobarEtapa.Enabled = true;
                        // Example: last stage finished and EstadoActual "P" leaves Approve
                        // enabled; with EstadoActual "A" both buttons end up disabled.
                        if (tramiteInmx.EstadoActual != "P"){
                            cmdAprobarEtapa.Enabled = false;
                        }
                    }
                }
            }

            catch (Exception e){
                SimException.LanzarError(e);
            }
        }

        /// <summary>
        /// Picks the current stage from the service's list and then sets the buttons with the same
        /// rules as CargarEtapas2. The loop takes the first stage in state "I"; every non-open
        /// stage it passes sets etapaActual to the last element, so with no open stage the last one
        /// wins. Example: states [F, F, I, F] give the third element; [F, F, F] give the third,
        /// which is the last. An empty list leaves etapaActual at its previous value.
        /// </summary>
        private void CargarEtapaActual(){
            try{
                bool finalizoEtapas = false;
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tramiteInm.NumeroTramite);
                if (m_listaEtapaTramite.Count > 0){
                    foreach (EtapaTramiteInm etapa in m_listaEtapaTramite){
                        if (etapa.Estado == "I"){
                            etapaActual = etapa;
                            break;
                        }
                        else{
                            etapaActual = (EtapaTramiteInm)m_listaEtapaTramite[(m_listaEtapaTramite.Count - 1)];
                        }
                    }
                }
                {
                    TramiteInm tramiteInmx = Globales.ServicioRemoto.TramiteInmLeer(tramiteInm.NumeroTramite, false);
                    // Uses the form field m_tipoTramite, so the field must hold the procedure type
                    // before any reload.
                    EtapaTipoTramite siguienteEtapa = validarSiguienteEtapa(tramiteInm, m_tipoTramite, etapaActual.IdEtapa);

                    // finalizoEtapas marks a finished stage that has no successor, which switches
                    // the buttons to the procedure-approval case below.
                    if (etapaActual.Estado == "F" && siguienteEtapa == null){
                        finalizoEtapas = true;
                    }

                    if (etapaActual.Estado == "I"){
                        cmdRegistrarEtapa.Enabled = false;
                        cmdAprobarEtapa.Enabled = true;
                    }
                    else if (etapaActual.Estado == "F"){
                        if (!(finalizoEtapas)){
                            cmdRegistrarEtapa.Enabled = true;
                            cmdAprobarEtapa.Enabled = false;
                        }
                        else if (finalizoEtapas){
                            cmdRegistrarEtapa.Enabled = false;
                            cmdAprobarEtapa.Enabled = true;
                            if (tramiteInmx.EstadoActual != "P"){
                                cmdAprobarEtapa.Enabled = false;
                            }
                        }
                    }
                }
            }

            catch (Exception e){
                SimException.LanzarError(e);
            }
        }
        #endregion

        #region Aprobar Etapas
        /// <summary>
        /// Approves the current stage only when the loaded procedure's IdTipoTramite equals
        /// m_tipoTramite. The branch is chosen by comparing etapaActual.IdEtapa with stage ids from
        /// Globales.ParametroMaestro, each paired with its own permission check; the first matching
        /// branch wins and no match does nothing and shows nothing. Every branch that passes its
        /// precondition calls EtapasAprobar and then reloads the procedure data, the stages and
        /// TramiteCargado, in that order.
        /// </summary>
        private void cmdAprobarEtapa_Click(object sender, EventArgs e){

            // Without a current stage there is nothing to approve, so the click is ignored.
            if (etapaActual == null){ return; }

            if (m_tramiteInm != null && m_tramiteInm.IdTipoTramite == m_tipoTramite){

                // Because of the short-circuit &&, the permission is checked only for the stage id
                // that matches; if the id matches but the permission is denied, the later branches
                // are still tried against their own parameter ids.
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"])
                    && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REVDOC_PER_TIERRA", true, true))
                {
                    List<DocumentoSubsanar> des = new List<DocumentoSubsanar>();

                    try
                    {
                        // The review stage needs at least one document for the procedure number in
                        // ctlTramite.Text, and every document must have bValidado set. Example:
                        // three documents with one not validated show the warning and approve
                        // nothing.
                        des = Globales.ServicioRemoto.ListarDocumentosSub(ctlTramite.Text);
                        if (des.Count == 0)
                        {
                            MessageBox.Show("Debe registar la validación de los documentos.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        foreach (DocumentoSubsanar item in des)
                        {
                            if (!item.bValidado)
                            {
                                MessageBox.Show("Debe realizar la validación de los documentos.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        } bool esAlerta = false;

                        // esAlerta fills the ref Cancelar parameter of EtapasAprobar.
                        EtapasAprobar(m_tramiteInm, ref esAlerta);

                        // The reload uses m_tramiteInm's number, not ctlTramite.Text, so the form
                        // shows the service's state after approval.
                        CargarDatosTramite(m_tramiteInm.NumeroTramite.ToString());
                        CargarEtapas(m_tramiteInm);
                        TramiteCargado(m_tramiteInm);

                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }

                #region VerificarAlertas
                else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_VERICACION_ALERTAS"])
                            && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_VERALE_PER_TIERRA", true, true))
                {
                    List<AlertaTramite> res = new List<AlertaTramite>();

                    try
                    {
                        // The alert stage needs at least one alert record; an empty list means the
                        // checks have not been run, and approval stops.
                        res = Globales.ServicioRemoto.ListarAlertasTramite(ctlTramite.Text);
                        if (res.Count == 0)
                        {
                            MessageBox.Show("Debe realizar la consultas al beneficiario.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        foreach (AlertaTramite item in res)
                        {
                            // An alert blocks approval only when its code is "01", "02" or "03"
                            // and sEstadoSub is exactly empty; a null sEstadoSub does not equal ""
                            // and does not block. nIdAlerta 1 blocks only if the nationality is
                            // "MEX", nIdAlerta 2 only if it is "COL", and any other id always
                            // blocks. Example: code "02", empty sEstadoSub, nIdAlerta 1 and
                            // nationality "COL" passes, while the same alert with nIdAlerta 3
                            // stops approval.
                            if ((item.sCodigoMensajeAlerta == "03" && item.sEstadoSub == "")
                                || (item.sCodigoMensajeAlerta == "01" && item.sEstadoSub == "")
                                || (item.sCodigoMensajeAlerta == "02" && item.sEstadoSub == ""))
                            {
                                if (item.nIdAlerta == 1)
                                {
                                    // The nationality comes from TripulantePacificoRQ, not from
                                    // the alert, so every alert is judged against the same crew
                                    // member.
                                    if (TripulantePacificoRQ.sIdPaisNacionalidad == "MEX")
                                    {
                                        MessageBox.Show("No puede aprobar la etapa. Debe subsanar las alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                else if (item.nIdAlerta == 2)
                                {
                                    if (TripulantePacificoRQ.sIdPaisNacionalidad == "COL")
                                    {
                                        MessageBox.Show("No puede aprobar la etapa. Debe subsanar las alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }                                
                                else
                                {
                                    MessageBox.Show("No puede aprobar la etapa. Debe subsanar las alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }

                        bool esAlerta = false;

                        EtapasAprobar(m_tramiteInm, ref esAlerta);
                        CargarDatosTramite(m_tramiteInm.NumeroTramite.ToString());
                        CargarEtapas(m_tramiteInm);
                        TramiteCargado(m_tramiteInm);
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
                #endregion


                #region Enrolar
                else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_TOMA_IMAGENES_ENROLAR"])
                            && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_BIO_PER_TIERRA", true, true))
                {
                    try
                    {

                        // The empty-number check runs before the image lookup, so no service call
                        // is made for a blank procedure number.
                        if (ctlTramite.Text.Equals(""))
                        {
                            MessageBox.Show("El N° de trámite se encuentra vacía.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // At least one stored image for the procedure is required before this
                        // stage can be approved.
                        List<ImagenTripulante> imaga = Globales.ServicioRemoto.ImagenTripulanteListarPorNroTramite(ctlTramite.Text);

                        if (imaga.Count == 0)
                        {
                            MessageBox.Show("No puede aprobar la etapa. Debe tomar la foto del tripulante.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        bool esAlerta = false;

                        EtapasAprobar(m_tramiteInm, ref esAlerta);

                        CargarDatosTramite(m_tramiteInm.NumeroTramite.ToString());
                        CargarEtapas(m_tramiteInm);
                        TramiteCargado(m_tramiteInm);
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
                #endregion

                #region AprobarRegistro
                else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_APROBACION_REGISTRO"])
                            && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_APRORE_PER_TIERRA", true, true))
                {
                    try
                    {
                        // The registration-approval stage has no precondition beyond the
                        // permission check.
                        bool esAlerta = false;

                        EtapasAprobar(m_tramiteInm, ref esAlerta);

                        CargarDatosTramite(m_tramiteInm.NumeroTramite.ToString());
                        CargarEtapas(m_tramiteInm);
                        TramiteCargado(m_tramiteInm);
                    }

                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
                #endregion
            }
        }
 
        #endregion

        #region GenerarPermiso
        /// <summary>
        /// Refreshes the buttons with CargarEtapas2, then finishes a stage through AprobarEtapas,
        /// passing the field m_etapaActual, and afterwards recomputes m_etapaActual for
        /// tramiteInmActual. The m_tramiteInm parameter hides the form field of the same name
        /// inside this method.
        /// </summary>
        private void EtapasAprobar(TramiteInm m_tramiteInm, ref bool Cancelar){
            CargarEtapas2(m_tramiteInm);
            m_tipoTramite = (m_tipoTramite);
            // AprobarEtapas immediately replaces this stage argument through CargarEtapaActual, so
            // the stage actually finished is the one picked from the service's list.
            AprobarEtapas(m_tramiteInm, m_etapaActual , m_tipoTramite);

            // m_etapaActual is rebuilt from tramiteInmActual, a different field from the
            // tramiteInm that AprobarEtapas works on.
            m_etapaActual = EtapaActual(tramiteInmActual);
            if (m_etapaActual.IdEtapa == 11 && m_etapaActual.Estado == "F" ){
                if (m_etapaActual.Estado == "F"){
                    return;
                }
            }
            else if (m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "F"){
                if (m_etapaActual.Estado == "F"){
                    return;
                }
            }
            else if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "F"){
                if (m_etapaActual.Estado == "F"){
                    return;
                }
            }
            else if(m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_VERICACION_ALERTAS"]) && m_etapaActual.Estado == "F"){
                if (m_etapaActual.Estado == "F"){
                    return;
                }
            }
            else if (m_etapaActual.IdEtapa == 4 && m_etapaActual.Estado == "F"){
                if (m_etapaActual.Estado == "F"){
                    return;
                }
            }
        }

        /// <summary>
        /// Sets Cancelar to true when validarEtapas rejects the stage and leaves it untouched
        /// otherwise, so the caller must initialise it to false.
        /// </summary>
        private void EtapasAprobar2(TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar){
            if(!(validarEtapas(etapaActual))){
                Cancelar = true;
            }
        }

        /// <summary>
        /// Finishes the current stage after the stage checks pass and, when MuestraMensaje is set,
        /// the user confirms it. When no next
        /// stage follows, the procedure-closing prompt follows at once.
        /// </summary>
        public void AprobarEtapas(TramiteInm _tramiteInm, EtapaTramiteInm _etapaActual, int tipoTramite){
            try{
                // Both fields are set first because the checks and reloads below read the fields
                // rather than the parameters.
                tramiteInm = _tramiteInm;
                etapaActual = _etapaActual;
                if (tramiteInm != null){
                    bool Cancelar = false;
                    // The reload before validarEtapas makes the check run on the service's current
                    // stage instead of the one passed in.
                    CargarEtapaActual();
                    EtapasAprobar2(tramiteInm, etapaActual, tipoTramite, ref Cancelar);
                    Persona persona = Globales.ServicioRemoto.PersonaLeer(_tramiteInm.IdPersona);

                    if (Cancelar == false){
                        // Reloads again so ValidarEtapas("F") sees the latest state.
                        CargarEtapaActual();

                        // The "F" mode refuses an already finished stage, and when that stage is
                        // also the last one it offers FinalizarTramite before returning false.
                        if(!ValidarEtapas("F")){
                            return;
                        }
                        {
                            // Without MuestraMensaje the answer is taken as Yes, so the stage is
                            // finished without a prompt.
                            DialogResult rpta = MuestraMensaje ? MessageBox.Show("¿ Desea finalizar la Etapa  " + etapaActual.NombreEtapa + " ?",
                                "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) : DialogResult.Yes;
                            if (Convert.ToString(rpta) == "Yes"){
                                EtapaTipoTramite siguienteEtapa = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual.IdEtapa);
                                if (etapaActual.Estado == "I" && siguienteEtapa == null){
                                    if (Cancelar == true){ return; }
                                }
                                

                                // A final reload just before finishing makes sure the stage sent
                                // to EtapaTramiteInmFinalizar is the current one.
                                CargarEtapaActual();

                                int ID_ETAPA_ACTUAL = etapaActual.IdEtapa;
                                int ID_ETAPA_ASOCIAR = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]);

                                // Finishes the stage on the service; the reload after it lets the
                                // checks below see the stage's new state.
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                CargarEtapaActual();
                                EtapasAprobo(tramiteInm, etapaActual, m_tipoTramite, ref Cancelar);

                                // Example: finishing the last stage of the type leaves etapaActual
                                // in "F" with no successor, so the procedure-closing prompt
                                // follows at once.
                                EtapaTipoTramite siguienteEta = validarSiguienteEtapa(tramiteInm, m_tipoTramite, etapaActual.IdEtapa);
                                if (etapaActual.Estado == "F" && siguienteEta == null){
                                    FinalizarTramite();
                                }
                            }
                        }
                    }
                }
                else{
                    // Only a null procedure reaches this message; no stage is reloaded or
                    // finished.
                    MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            catch (Exception e){
                SimException.LanzarError(e);
            }
        }

        /// <summary>
        /// Refreshes m_etapaActual for tramiteInmActual; its parameters are not read.
        /// </summary>
        private void EtapasAprobo(TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar){
            m_etapaActual = EtapaActual(tramiteInmActual);
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_APROBACION_REGISTRO"]) && m_etapaActual.Estado == "F"){
               

                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                if (tramite.EstadoActual == "A" && tramiteInmActual.EstadoActual == "P"){
                }
            }
        }
        #endregion

        #region Landing

        /// <summary>
        /// Builds a one-row Crystal Reports certificate from the landing card read for the
        /// procedure number, exports it to PDF and passes the bytes to mtd_cargar_documento_defaul.
        /// When that call returns bytes, they are mailed to the crew member's address, stored as
        /// the procedure's file and shown with MostrarPDF. An empty number does nothing and a
        /// missing landing card shows an error.
        /// </summary>
        private void GenerarConstanciaLandingCard(string sNumTramite) {
            if (!sNumTramite.Equals("")) {
                LandingCard ttTripulante = Globales.ServicioRemoto.LeerLandingCard(sNumTramite);

                if (ttTripulante != null) {
                    Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                    List<ConstanciaLandingCardRpt> constanciaLandingCard = new List<ConstanciaLandingCardRpt>();
                    rptConstanciaLandingCard miReporte = new rptConstanciaLandingCard();

                    ConstanciaLandingCardRpt auxConstanciaLandingCardRpt = new ConstanciaLandingCardRpt();
                    ParametrosDevice parametrosDevice = new ParametrosDevice();

                    auxConstanciaLandingCardRpt.numerotramite = ttTripulante.sNumeroTramite;
                    auxConstanciaLandingCardRpt.nombres = ttTripulante.sNombre;
                    // Surnames are joined with one space, so an empty sMaterno leaves a trailing
                    // space.
                    auxConstanciaLandingCardRpt.apellidos = ttTripulante.sPaterno + " " + ttTripulante.sMaterno;
                    auxConstanciaLandingCardRpt.nacionalidad = ttTripulante.sNacionalidad;
                    auxConstanciaLandingCardRpt.tipoDoc = ttTripulante.sIdDocumento;
                    auxConstanciaLandingCardRpt.numeroDoc = ttTripulante.sNumeroDocumento;
                    auxConstanciaLandingCardRpt.nombreAgencia = ttTripulante.sNombreAgencia;

                    auxConstanciaLandingCardRpt.nombreNave = ttTripulante.sNombreNave;

                    auxConstanciaLandingCardRpt.numeroLibretaEmbarque = ttTripulante.sNumeroLibretaEmbarque;
                    // Convert.ToDateTime turns a null value into DateTime.MinValue, so a missing
                    // date prints as that value rather than failing.
                    auxConstanciaLandingCardRpt.fechaInicio = Convert.ToDateTime(ttTripulante.dFechaEmision);
                    auxConstanciaLandingCardRpt.fechaFin = Convert.ToDateTime(ttTripulante.dFechaPermanencia);
                    auxConstanciaLandingCardRpt.foto = ttTripulante.xFoto;

                    constanciaLandingCard.Add(auxConstanciaLandingCardRpt);

                    // The data source is a list holding exactly the one row built above.
                    miReporte.SetDataSource(constanciaLandingCard);

                    // The note names the arrival port from sPuertoArribo; the lines are separated
                    // with "\n".
                    string nota = "Nota:\n" +
                                  "-Válido únicamente para transitar en la jurisdicción urbana del puerto " + ttTripulante.sPuertoArribo + "\n" +
                                  "-Válido durante la permanencia del buque u otro tipo de embarcación en el Puerto.\n" +
                                  "-Cualquier borrón o enmendadura anula el presente documento.";
                    // Parameter names must match those defined in rptConstanciaLandingCard, or
                    // Crystal Reports rejects the call.
                    miReporte.SetParameterValue("Sede", dependencia.Nombre.ToUpper());
                    miReporte.SetParameterValue("NombreOperador", Globales.UsuarioActual.Nombre.ToUpper());

                    // dFechaActual is the same value FinalizarTramite uses as the emission date.
                    miReporte.SetParameterValue("FechaRegistro", dFechaActual);
                    miReporte.SetParameterValue("numerolanding", ttTripulante.sNumLanding);

                    miReporte.SetParameterValue("Nota", nota);

                    Stream aux;
                    byte[] buffer = null;
                    byte[] b_mostrar = null;

                    // The report is exported to PDF and copied into a byte array the size of the
                    // stream.
                    aux = miReporte.ExportToStream(ExportFormatType.PortableDocFormat);
                    buffer = new byte[aux.Length];
                    aux.Read(buffer, 0, Convert.ToInt32(aux.Length));
                    byte[] xReporte = buffer;

                    // From here on the bytes returned by the service, not the exported PDF, are
                    // mailed, stored and shown; a null result shows the error below and nothing is
                    // sent or stored.
                    b_mostrar = Globales.ServicioRemoto.mtd_cargar_documento_defaul(xReporte, "doc.pdf");

                    if (b_mostrar != null)
                    {
                        /*Agregado de envio de correo*/
                        byte[] xArchivoAdjunto = null;
                        // Only the service result is attached under this file name; the second
                        // attachment is null.
                        string sNombreArchivoAdjunto = "Constancia-Landing-Card.pdf";
                        string sAsunto = "CONSTANCIA DE LANDINGCARD";
                        string sMensaje = "De nuestra consideración: <br/><br/>" +
                             "Por medio del presente le comunicamos que su Landing Card fue aprobado correctamente por lo cual se adjunta la constancia correspondiente." + "<br/><br/><br/><br/><br/>" +
                          "Atentamente," + "<br/>" + "Oficina Central Fronteriza" + "<br/><br/>" + "IMPORTANTE: Este correo es informativo, favor no responder a esta dirección de correo, ya que no se encuentra habilitada para recibir mensajes.";

                        // An empty returned string means the mail was sent; any other value skips
                        // the confirmation, and the file is still stored and shown.
                        string hayError = Globales.ServicioRemoto.EnvioCorreoImagenAdjunto(ttTripulante.sCorreo, sMensaje,
                            b_mostrar, sNombreArchivoAdjunto, xArchivoAdjunto, "", sAsunto, ttTripulante.sNumeroTramite, 0);

                        if (hayError.Equals(""))
                        {
                            MessageBox.Show("Correo Enviado Correctamente a: " + ttTripulante.sCorreo + ".", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        /*Fin de agregado de correo*/

                        ArchivoTramite tramAr = new ArchivoTramite();

                        // The stored file is keyed by the landing card's procedure number and
                        // dependency.
                        tramAr.xArchivo = b_mostrar;
                        tramAr.sNumeroTramite = ttTripulante.sNumeroTramite;
                        tramAr.sIdDependencia = ttTripulante.sIdDependencia;

                        Globales.ServicioRemoto.TramiteMantArchivoTramite(tramAr);

                        MostrarPDF(b_mostrar);
                    }
                    else {
                        MessageBox.Show("No se firmó correctamente el documento.", "Alerte: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else {
                    MessageBox.Show("No se encontro información para generar la constancia", "Alerte: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Rejects only stage 12 when no person is loaded in m_persona; every other stage passes.
        /// It is a separate method from ValidarEtapas, which differs only by the capital letter.
        /// </summary>
        private bool validarEtapas(EtapaTramiteInm Etapa){
            int ID_ETAPA_ACTUAL = Etapa.IdEtapa;

            if (ID_ETAPA_ACTUAL == 12 && m_persona == null){
                MessageBox.Show("Para aprobar la Etapa de Asociacion de Beneficiario,\r\n El trámite debe estar asociado a una persona", "Alerte: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks whether the current stage allows an action: "G" always passes, "R" is used before
        /// registering the next stage and "F" before finishing the current one. A null etapaActual
        /// or any other mode string returns true.
        /// </summary>
        private bool ValidarEtapas(string v_estado){
            try{
                if (etapaActual != null){
                    switch (v_estado){
                        
                        case "G":
                            break;
                        case "R":
                            if (etapaActual.Estado == "I"){
                                MessageBox.Show("La etapa Actual aún esta por finalizar, click en Aprobar y luego Registrar la etapa siguiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                        

                            // Without a following stage there is nothing to register, so "R" fails
                            // with no message.
                            EtapaTipoTramite siguienteEtaRepregistrar = validarSiguienteEtapa(tramiteInm, m_tipoTramite, etapaActual.IdEtapa);
                            if(siguienteEtaRepregistrar == null){
                                return false;
                            }
                            break;

                        case "F":
                            // An open stage whose id equals ID_ETAPA_RECEPCION_DINM cannot be
                            // finished from this form.
                            if(etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"])){
                                if (etapaActual.Estado == "I"){
                                    MessageBox.Show("No se puede finalizar la Etapa  " + etapaActual.NombreEtapa + " desde la ventanilla", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return false;
                                }
                            }

                            // A stage already in state "F" makes "F" fail in every case; when it
                            // is also the last stage, the closing prompt is shown first.
                            EtapaTipoTramite siguienteEtapaAsoc = validarSiguienteEtapa(tramiteInm, m_tipoTramite, etapaActual.IdEtapa);
                            if (etapaActual.Estado == "F" && siguienteEtapaAsoc == null)
                            {
                                FinalizarTramite();
                                return false;
                            }else if (etapaActual.Estado == "F"){
                                return false;
                            }
                            break;
                    }
                }
                return true;
            }
            catch (Exception e){
                SimException.LanzarError(e);
                // Returning false on an exception makes the callers stop instead of continuing
                // with a half-checked stage.
                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation, then culminates the landing card with state "A" and, on success,
        /// issues the certificate and tries to culminate the general procedure. The landing card
        /// and the certificate use tramiteInm, the state check uses tramiteInmActual, and the
        /// general record is looked up by sIdDependencia and sNumeroTramitePa.
        /// </summary>
        private void FinalizarTramite(){
            DialogResult rpta = MessageBox.Show("¿Desea culminar el Trámite ?", "Mensaje",
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(Convert.ToString(rpta) == "Yes"){
                TramiteTripulante tripulanteFinaliza = Globales.ServicioRemoto.LeerTripulanteLandingCard(tramiteInm.NumeroTramite);

                // Permanence ends nCantidadDiasPermiso days after dFechaActual, keeping its time
                // of day. Example: a 7-day permit issued on day X ends on day X + 7.
                LandingCard landingCard = new LandingCard(){
                    sNumeroTramite = tramiteInm.NumeroTramite,
                    dFechaEmision = dFechaActual,
                    sEstado = "A",
                    sIdDependencia = sIdDependencia,
                    nCantidadDiasPermiso = tripulanteFinaliza.nCantidadDiasPermiso,
                    dFechaPermanencia = dFechaActual.AddDays(tripulanteFinaliza.nCantidadDiasPermiso),
                    uIdTripulante = tripulanteFinaliza.uIdTripulante
                };

                // A result greater than zero counts as success; zero or less shows the warning at
                // the end.
                int resultado = Globales.ServicioRemoto.TramiteInmCulminarTramiteLandingCard(landingCard);

                if (resultado > 0)
                {
                    MessageBox.Show("El Trámite fue aprobado con éxito", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The procedure is read again and the certificate is produced only if its
                    // state is now "A".
                    TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                    if (tramite != null)
                    {
                        if (tramite.EstadoActual == "A")
                        {
                            GenerarConstanciaLandingCard(tramite.NumeroTramite.ToString());
                        }

                        // The general procedure is culminated only when its count of landing cards
                        // equals its count of finished procedures. Example: 3 of 3 finished closes
                        // it; 2 of 3 leaves it open without a message.
                        TramiteLandingCard tlcGeneral = Globales.ServicioRemoto.LeerTramiteLandingCard(sIdDependencia.Trim(), sNumeroTramitePa);
                        if (tlcGeneral != null && tlcGeneral.nCantLC == tlcGeneral.nCantTramiteFinalizado)
                        {
                            LandingCard landingCardGeneral = new LandingCard()
                            {
                                sNumeroTramite = tlcGeneral.sNumeroTramite,
                                sEstado = "A"
                            };

                            int resultado2 = Globales.ServicioRemoto.TramiteInmCulminarTramiteLandingCard2(landingCardGeneral);

                            // A zero result shows a warning; any other result continues silently.
                            if (resultado2 == 0)
                            {
                                MessageBox.Show("El Trámite General no culminado fue con éxito", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the culmination returned zero or less; no certificate is
                    // generated.
                    MessageBox.Show("El Trámite no fue culminado con éxito", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #endregion

    }
}
