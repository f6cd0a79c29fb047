/*
 * Drives the stage grid and the tab control of the vulnerable-request form, pulling request,
 * person, stage and report data from Globales.ServicioRemoto. Entering a grid row shows that
 * stage's details and keeps a partial copy of it. CargarEtapaActual takes the current stage from
 * the server list into etapaActual and enables or disables the register, approve and start buttons
 * from that stage and the request's state. The tab Selecting handler gates each tab on the
 * request's state and current stage, and may register the next stage or a relative. It then
 * reloads the request, recomputes etapaActual and refreshes the panels, in that order. Any
 * exception while switching tabs is shown in a message box and sends the user back to the first
 * tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudVulnerable : Form
    {
        #region DGV ETAPAS
        /// <summary>
        /// Handles entering a row of dgvEtapas: it records the row's stage as the selected one,
        /// keeps a partial copy of it and fills the detail boxes, unless the grid's Tag marks that
        /// row.
        /// </summary>
        private void dgvEtapas_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvEtapas.Rows.Count > 0 && dgvEtapas.Rows[e.RowIndex] != null)
            {
                // The grid's Tag is compared as text with the row index: when Tag holds the same
                // index as a string, e.g. "3" on entering row 3, the row is skipped. A Tag that is
                // null or not a string never matches, so the row always loads.
                if (!e.RowIndex.ToString().Equals(dgvEtapas.Tag))
                {                             
                    // The row's bound item must be an EtapaTramiteInm or this cast throws, and
                    // this handler has no catch.
                    EtapaTramiteInm etapaAux = (EtapaTramiteInm)dgvEtapas.Rows[e.RowIndex].DataBoundItem;
                    this.etapaSeleccionado = etapaAux;
                    // The copy is a new object that takes only the representative, guarantor,
                    // observations and stage-tramite id; every other field keeps the parameterless
                    // constructor's values. etapaSeleccionado, in contrast, holds the grid's own
                    // bound item.
                    this.etapaSeleccionadoCopy = new EtapaTramiteInm();
                    this.etapaSeleccionadoCopy.IdRepresentante = etapaAux.IdRepresentante;
                    this.etapaSeleccionadoCopy.IdGarante = etapaAux.IdGarante;
                    this.etapaSeleccionadoCopy.Observaciones = etapaAux.Observaciones;
                    this.etapaSeleccionadoCopy.IdEtapaTramite = etapaAux.IdEtapaTramite;
                    CargarDatosEtapaTramite(etapaAux);

                }
            }
        }

        /// <summary>
        /// Writes one stage's fields into the detail text boxes; nothing here reads them back.
        /// </summary>
        private void CargarDatosEtapaTramite(EtapaTramiteInm etapa)
        {
            TramiteInm solicitudAux = Globales.ServicioRemoto.TramiteInmLeer(etapa.NumeroTramite, false);

            this.txtSolNombreEtapa.Text = etapa.NombreEtapa;
            this.txtSolOperadorIniEtapa.Text = etapa.NombreUsrInicia;
            this.txtSolOperadorFinEtapa.Text = etapa.NombreUsrFinaliza;
            this.txtSolObservacionesEtapa.Text = etapa.Observaciones;
            this.txtSolRepresentanteEtapa.Text = etapa.NombreRepresentante;
            // Estado codes map to text: "I" gives INICIADO, "F" gives FINALIZADO, and any other
            // value, null included, leaves the box empty.
            this.txtSolEstadoEtapa.Text = etapa.Estado == "I" ? "INICIADO" : (etapa.Estado == "F" ? "FINALIZADO" : "");
            // Only the date part is shown, in the current culture's short date format.
            this.txtSolFechaIniEtapa.Text = etapa.FechaHoraInicio.Date.ToShortDateString();
            // FechaHoraFin is nullable; a stage with no end time clears the box, so text from the
            // previously shown row does not stay behind.
            if (etapa.FechaHoraFin != null)
            {
                this.txtSolFechaFinEtapa.Text = etapa.FechaHoraFin.Value.Date.ToShortDateString();
            }
            else
            {
                this.txtSolFechaFinEtapa.Text = "";
            }
        }
        #endregion
        /// <summary>
        /// Reloads the stage list for the request number, sets etapaActual, then sets the enabled
        /// state of cmdRegistrarEtapa, cmdAprobarEtapa and btnIniciarTramite. It reads
        /// solicitudVulnerabilidad's number, state, linked tramite and tramite type, so callers
        /// refresh that object first. When the list comes back empty, etapaActual and the buttons
        /// keep what they held before. Any exception is passed to SimException.LanzarError.
        /// </summary>
        private void CargarEtapaActual()
        {
            try
            {
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(this.solicitudVulnerabilidad.sNumeroSolicitud);
                if (m_listaEtapaTramite.Count > 0)
                {
                    // Picks the first stage in list order whose Estado is "I"; until one is found,
                    // each pass sets etapaActual to the list's last element, so with no started
                    // stage the last one wins. Example: states F, I, F select the second stage;
                    // states F, F select the second, the last.
                    foreach (EtapaTramiteInm etapa in m_listaEtapaTramite)
                    {
                        if (etapa.Estado == "I")
                        {
                            etapaActual = etapa;
                            break;
                        }
                        etapaActual = this.m_listaEtapaTramite[this.m_listaEtapaTramite.Count - 1];
                    }
                    // Only stage ids 81, 96 and 46 set the buttons; any other id leaves them as
                    // they were.
                    if (etapaActual.IdEtapa == 81)//INGRESO DE TRAMITE
                    {
                        // At stage 81 only registering is allowed.
                        this.cmdRegistrarEtapa.Enabled = true;
                        this.cmdAprobarEtapa.Enabled = false;
                        this.btnIniciarTramite.Enabled = false;

                        this.cmdRegistrarEtapa.Enabled = true;
                        this.cmdAprobarEtapa.Enabled = false;
                        this.btnIniciarTramite.Enabled = false;
                    }
                    else if (etapaActual.IdEtapa == 96)
                    {

                        // Stage 96 has four cases: started; finished with the request VALIDADO;
                        // VALIDADO with any other Estado; and everything else.
                        if (etapaActual.Estado == "I")
                        {
                            this.cmdRegistrarEtapa.Enabled = true;
                            this.cmdAprobarEtapa.Enabled = false;
                            this.btnIniciarTramite.Enabled = false;
                        }
                        else if (etapaActual.Estado == "F" && this.solicitudVulnerabilidad.sIdEstadoSolicitud == "VALIDADO")
                        {//termino la etapa de ADMISIÓN pero no ha pasado a la etapa de EVALUACIÓN--->PASAR A EVALUACIÓN
                            // With stage 96 finished on a VALIDADO request, registering and
                            // approving start off disabled.
                            this.cmdRegistrarEtapa.Enabled = false;
                            this.cmdAprobarEtapa.Enabled = false;
                            // Starting is offered only while the request has no linked tramite
                            // number; once one exists the button stays off.
                            if (this.solicitudVulnerabilidad.sNumeroTramiteVinculado == null)
                            {
                                this.btnIniciarTramite.Enabled = true;
                            }else{
                                this.btnIniciarTramite.Enabled = false;
                            }


                            // For tramite type 57 the register button is turned back on and
                            // relabeled, overriding the disable above; the other branches here do
                            // not change its text.
                            if (this.solicitudVulnerabilidad.nIdTipoTramite == 57)
                            { 
                                this.cmdRegistrarEtapa.Enabled = true;
                                this.cmdRegistrarEtapa.Text = "Actualizar Datos";
                            }
                        }
                        else if (this.solicitudVulnerabilidad.sIdEstadoSolicitud == "VALIDADO")
                        {//LA SOLICITUD NO SE HA PROCESADO EN NINGUNA ETAPA
                            // Reached when the request is VALIDADO and Estado is neither "I" nor
                            // "F"; only starting the tramite is enabled.
                            this.cmdRegistrarEtapa.Enabled = false;
                            this.cmdAprobarEtapa.Enabled = false;
                            this.btnIniciarTramite.Enabled = true;
                        }
                        else
                        {
                            // Stage 96 not started and the request not VALIDADO: only approval is
                            // enabled.
                            this.cmdRegistrarEtapa.Enabled = false;
                            this.cmdAprobarEtapa.Enabled = true;
                            this.btnIniciarTramite.Enabled = false;
                        }
                    }
                    else if (etapaActual.IdEtapa == 46)
                    {
                        // At stage 46 all three buttons are disabled.
                        this.cmdRegistrarEtapa.Enabled = false;
                        this.cmdAprobarEtapa.Enabled = false;
                        this.btnIniciarTramite.Enabled = false;
                    }
                }
            }
            catch (Exception ex) { SimException.LanzarError(ex); }
        }
        
       
             /// <summary>
             /// Runs when a tab of tbcReguMigra is being selected and switches on the name of the
             /// control's SelectedTab; tabs not named here load nothing. It never sets e.Cancel: a
             /// refused tab is left by setting SelectedIndex to 0 or 1 instead.
             /// </summary>
             private void tbcReguMigra_Selecting(object sender, TabControlCancelEventArgs e)
             {
                 try
                 {
                     switch (tbcReguMigra.SelectedTab.Name)
                     {
                   
                         case "tbPDatosSolicitud":
                               cargarDatosSolicitud();
                                  break;

                         case "tbPDatosBeneficiario":
                              // The beneficiary tab needs a loaded request; with none it does
                              // nothing.
                              if (solicitudVulnerabilidad != null)
                                 {                    
                                      
                                      // The first person returned is shown; an empty list makes
                                      // the [0] index throw, and the catch below turns that into a
                                      // message and a move to tab 0.
                                      List<PersonaVulnerable> lstpersonaVuln = Globales.ServicioRemoto.ListarPersonaVulnerable(solicitudVulnerabilidad.nIdPersonaSolicitudVulnerable);
                                      CargarDatosBeneficiario(lstpersonaVuln[0]);

                                      List<SolicitudVulnerable> lstSolicitudVulnerable;
                                      // Re-reads the request by the configured dependency and
                                      // request number and replaces solicitudVulnerabilidad with
                                      // the first match, so CargarEtapaActual sees the current
                                      // state. This reload has no empty-list check and relies on
                                      // the catch.
                                      lstSolicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable
                                      {
                                          sDependencia = Globales.DependenciaConfigurada,
                                          sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                      });

                                      solicitudVulnerabilidad = lstSolicitudVulnerable[0];

                                      CargarEtapaActual();
                                 }
                             break;

                         case "tbPRequisitos":
                             // Requirements need a linked tramite number; without one the user is
                             // warned and moved to the tab at index 1, and return skips all
                             // loading below.
                             if (solicitudVulnerabilidad.sNumeroTramiteVinculado == null)
                             {
                                 MessageBox.Show("La solicitud no se encuentra asociada a un trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                 tbcReguMigra.SelectedIndex = 1;
                                 return;
                             }
                             else
                             {
                                 // For tramite type 57, when personaVuln has a non-empty legal
                                 // representative name, the representative is made to exist as a
                                 // relative of the person before the state checks run; a null or
                                 // empty name skips this.
                                 if (solicitudVulnerabilidad.nIdTipoTramite == 57 && personaVuln != null)
                                 {
                                     //verificar si el representate se encuentra registrado como algún representante legal
                                     if (personaVuln.sNombresRepresentanteLegal != null && personaVuln.sNombresRepresentanteLegal != "") { 
                                         int xIdParentesco = 0;
                                         string Sexo = "";
                                         // The representative's relation code picks the kinship id
                                         // and sex: "1" gives 2 and M, "2" gives 3 and F, and any
                                         // other code, null included, gives 11 and N.
                                         switch (personaVuln.sIdTipoRelacionRepresentanteLegal)
                                         {
                                             case "1":
                                                 xIdParentesco = 2;
                                                 Sexo = "M";
                                                 break;
                                             case "2":
                                                 xIdParentesco = 3;
                                                 Sexo = "F";
                                                 break;
                                             default:
                                                 Sexo = "N";
                                                 xIdParentesco = 11;
                                                 break;
                                         }

                                         List<Familiar> lstFamiliar = new List<Familiar>();
                                         // Looks up relatives of the person by kinship id only,
                                         // with no name comparison: a null or empty result
                                         // triggers registration, and any existing relative with
                                         // that kinship skips it.
                                         lstFamiliar = Globales.ServicioRemoto.FamiliarListarPorPersonaParentesco(personaVuln.uIdPersona, xIdParentesco);
                                         if (lstFamiliar == null || lstFamiliar.Count == 0)
                                         {
                                             //Registrar Familiar

                                             Familiar familiar = new Familiar();
                                             // The relative is registered with an empty document
                                             // list; the identity document is added by a separate
                                             // call once an id comes back.
                                             List<DocFamiliar> listDocFam = new List<DocFamiliar>();
                                             familiar.Activo = true;
                                             familiar.Paterno = personaVuln.sApePaternoRepresentanteLegal;
                                             familiar.Materno = personaVuln.sApeMaternoRepresentanteLegal;
                                             familiar.Nombre = personaVuln.sNombresRepresentanteLegal;
                                             familiar.Sexo = Sexo;
                                             familiar.IdPaisNacimiento = personaVuln.sIdPaisNacionalidadRepresentanteLegal;
                                             familiar.IdPaisResidencia = null;
                                             familiar.IdPaisNacionalidad = personaVuln.sIdPaisNacionalidadRepresentanteLegal;
                                             familiar.CiudadNac = null;

                                             // FamiliarRegistrar returns the relative's id; only a
                                             // positive id leads to the document registration
                                             // below.
                                             int xIdFamiliar = Globales.ServicioRemoto.FamiliarRegistrar(familiar, personaVuln.uIdPersona, xIdParentesco, listDocFam);
                                             //Registrar documento Familiar

                                             if (xIdFamiliar > 0)
                                             {
                                                 DocFamiliar docFamiliar = new DocFamiliar();
                                                 docFamiliar.IdDocumento = personaVuln.sIdTipoDocRepresentanteLegal;
                                                 docFamiliar.IdFamiliar = xIdFamiliar;
                                                 docFamiliar.NumeroDoc = personaVuln.sNroDocRepresentanteLegal;
                                                 // The representative's document is stored as the
                                                 // relative's principal document.
                                                 docFamiliar.Principal = true;

                                                 Globales.ServicioRemoto.DocumentoFamiliarRegistrar(docFamiliar);
                                             }
                                         }
                                         }

                                 }

                                 // From here access depends on the request state and on
                                 // etapaActual as set by the most recent CargarEtapaActual call.
                                 if (solicitudVulnerabilidad.sIdEstadoSolicitud == "VALIDADO")
                                 {
                                     // A VALIDADO request whose stage 96 is finished moves on,
                                     // after confirmation, to the next stage.
                                     if (etapaActual.Estado == "F" && etapaActual.IdEtapa == 96)
                                     {
                                         if (MessageBox.Show("¿ Estás seguro que desea iniciar con la etapa de EVALUACIÓN ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                         {
                                             EtapaTipoTramite etapaTipoTramite = new EtapaTipoTramite();
                                             // Asks the service for the stage that follows the
                                             // current one under type 129, then builds a new stage
                                             // row for the request in state "I" carrying over the
                                             // current guarantor and representative and recording
                                             // the current stage id. It is registered before
                                             // anything is reloaded.
                                             etapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(129, etapaActual.IdEtapa);
                                             EtapaTramiteInm etapa = new EtapaTramiteInm(solicitudVulnerabilidad.sNumeroSolicitud, etapaTipoTramite.IdEtapa, Globales.DependenciaConfigurada, null, "I", etapaActual.IdGarante, etapaActual.IdRepresentante, null, etapaActual.IdEtapa, "", true);
                                             Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa);

                                             // The request is re-read so its state after the new
                                             // stage is known; with no match the old object and
                                             // panel stay.
                                             List<SolicitudVulnerable> lstSolicitudVulnerable;
                                             lstSolicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable
                                             {
                                                 sDependencia = Globales.DependenciaConfigurada,
                                                 sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                             });

                                             if (lstSolicitudVulnerable.Count > 0)
                                             {
                                                 solicitudVulnerabilidad = lstSolicitudVulnerable[0];
                                                 cargarDatosSolicitud();
                                             }

                                             // CargarEtapaActual must follow the request reload
                                             // because it reads the request's state, linked number
                                             // and type; run earlier, the buttons would follow the
                                             // old state.
                                             CargarEtapaActual();

                                             List<PersonaVulnerable> lstpersonaVuln = Globales.ServicioRemoto.ListarPersonaVulnerable(solicitudVulnerabilidad.nIdPersonaSolicitudVulnerable);
                                             CargarDatosBeneficiario(lstpersonaVuln[0]);

                                             CargarTramite();
                                         }
                                         else
                                         {
                                             // Declining the confirmation returns to the first
                                             // tab.
                                             tbcReguMigra.SelectedIndex = 0;
                                         }
                                     }
                                     else if ((etapaActual.Estado == "I" || etapaActual.Estado == "F") && etapaActual.IdEtapa == 46)
                                     {
                                         // At stage 46, started or finished, nothing is
                                         // registered; the tab reloads request, stage, beneficiary
                                         // and tramite in the same order as above.
                                         List<SolicitudVulnerable> lstSolicitudVulnerable;
                                         lstSolicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable
                                         {
                                             sDependencia = Globales.DependenciaConfigurada,
                                             sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                         });

                                         if (lstSolicitudVulnerable.Count > 0)
                                         {
                                             solicitudVulnerabilidad = lstSolicitudVulnerable[0];
                                             cargarDatosSolicitud();
                                         }

                                         CargarEtapaActual();

                                         List<PersonaVulnerable> lstpersonaVuln = Globales.ServicioRemoto.ListarPersonaVulnerable(solicitudVulnerabilidad.nIdPersonaSolicitudVulnerable);
                                         CargarDatosBeneficiario(lstpersonaVuln[0]);

                                         CargarTramite();
                                     }
                                     else
                                     {
                                         // A VALIDADO request at any other stage or state is
                                         // refused with a message.
                                         tbcReguMigra.SelectedIndex = 0;
                                         MessageBox.Show("La etapa de la solicitud no es la correcta. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                     }
                                 }
                                 else if (solicitudVulnerabilidad.sIdEstadoSolicitud == "REVISADO" || solicitudVulnerabilidad.sIdEstadoSolicitud == "VALIDADO" || solicitudVulnerabilidad.sIdEstadoSolicitud == "ACREDITADO" || solicitudVulnerabilidad.sIdEstadoSolicitud == "NO ACREDITADO" || solicitudVulnerabilidad.sIdEstadoSolicitud == "NOTIFICADO")
                                 {
                                     // Requests in the other listed states reload without any
                                     // stage change.
                                     List<SolicitudVulnerable> lstSolicitudVulnerable;
                                     lstSolicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable
                                     {
                                         sDependencia = Globales.DependenciaConfigurada,
                                         sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                     });

                                     if (lstSolicitudVulnerable.Count > 0)
                                     {
                                         solicitudVulnerabilidad = lstSolicitudVulnerable[0];
                                         cargarDatosSolicitud();
                                     }

                                     CargarEtapaActual();

                                     List<PersonaVulnerable> lstpersonaVuln = Globales.ServicioRemoto.ListarPersonaVulnerable(solicitudVulnerabilidad.nIdPersonaSolicitudVulnerable);
                                     CargarDatosBeneficiario(lstpersonaVuln[0]);

                                     CargarTramite();
                                 }
                                 else
                                 {
                                     // Any other request state is refused with a message and a
                                     // return to the first tab.
                                     tbcReguMigra.SelectedIndex = 0;
                                     MessageBox.Show("El estado de la solicitud no es correcta. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                 }
                             }
                                

                             break;

                         case "tbPInforme":
                             // The report tab accepts a REVISADO request, or an ACREDITADO or NO
                             // ACREDITADO one; every other state is refused.
                             if (solicitudVulnerabilidad.sIdEstadoSolicitud == "REVISADO")
                             {
                                 // m_expediente takes the first expedient for the request number;
                                 // it is set only in this REVISADO branch, and the requirement
                                 // lookups below read its nIdverifExp. An empty list makes [0]
                                 // throw into the catch.
                                 m_expediente = Globales.ServicioRemoto.ExpedienteListarPorExpediente(solicitudVulnerabilidad.sNumeroSolicitud)[0];
                                 // With stage 46 finished, the next stage is registered after
                                 // confirmation in the same way as in the requirements tab.
                                 if (etapaActual.Estado == "F" && etapaActual.IdEtapa == 46) //pasar de requisitos(46) a informe(91)
                                 {
                                     // Answering no leaves this tab selected without loading
                                     // anything.
                                     if (MessageBox.Show("¿ Estás seguro que desea iniciar con la etapa de ELABORACIÓN DE INFORME ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                     {
                                         EtapaTipoTramite etapaTipoTramite = new EtapaTipoTramite();
                                         etapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(129, etapaActual.IdEtapa);
                                         EtapaTramiteInm etapa = new EtapaTramiteInm(solicitudVulnerabilidad.sNumeroSolicitud, etapaTipoTramite.IdEtapa, Globales.DependenciaConfigurada, null, "I", etapaActual.IdGarante, etapaActual.IdRepresentante, null, etapaActual.IdEtapa, "", true);
                                         Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa);

                                         List<SolicitudVulnerable> lstSolicitudVulnerable;
                                         lstSolicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable
                                         {
                                             sDependencia = Globales.DependenciaConfigurada,
                                             sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                         });

                                         if (lstSolicitudVulnerable.Count > 0) {
                                             solicitudVulnerabilidad = lstSolicitudVulnerable[0];
                                             cargarDatosSolicitud();
                                         }

                                     // Recomputes etapaActual from the reloaded request, so the
                                     // buttons match the newly registered stage.
                                     CargarEtapaActual();

                                     // The state is checked again on the reloaded request; if it
                                     // is no longer REVISADO, a warning is shown and the combo
                                     // defaults to index 2.
                                     if (solicitudVulnerabilidad.sIdEstadoSolicitud == "REVISADO")
                                     {
                                         List<ExpedienteRevisorDetalle> expedienteRevisorDetalle = new List<ExpedienteRevisorDetalle>();
                                         expedienteRevisorDetalle = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);
                                         if (expedienteRevisorDetalle.Count > 0)
                                         {
                                             // Counts requirements whose validation state is "I":
                                             // any such requirement selects index 2 of
                                             // cmb_Acredita, none selects index 1. Example: five
                                             // requirements with two in "I" give 2, so index 2;
                                             // five with none give 0, so index 1.
                                             int requisitosPendientes = (from x in expedienteRevisorDetalle where x.sIdEstadoValidacion == "I" select x).ToList<ExpedienteRevisorDetalle>().Count;
                                             if (requisitosPendientes > 0)
                                             {
                                                 this.cmb_Acredita.SelectedIndex = 2;
                                             }
                                             else
                                             {
                                                 this.cmb_Acredita.SelectedIndex = 1;
                                             }
                                         }
                                         else
                                         {
                                             // No requirement rows at all also selects index 2,
                                             // after the warning.
                                             MessageBox.Show("Aun no se han registrado los requisitos.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); this.cmb_Acredita.SelectedIndex = 2;
                                         }
                                     }
                                     else
                                     { 
                                         MessageBox.Show("La solictud debe tener el estado REVISADO", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                         this.cmb_Acredita.SelectedIndex = 2;
                                     }
                                   
                                     }
                                 }
                                 else if ((etapaActual.Estado == "I" || etapaActual.Estado == "F") && etapaActual.IdEtapa == 91)
                                 {
                                         //SE CARGA LOS DATOS POR SI SE SALIO DE LA PESTAÑA
                                         List<SolicitudVulnerable> lstSolicitudVulnerable;
                                         // At stage 91 no stage is registered; request, stage and
                                         // beneficiary are reloaded in the same order as in the
                                         // other branches.
                                         lstSolicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable
                                         {
                                             sDependencia = Globales.DependenciaConfigurada,
                                             sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                         });

                                         if (lstSolicitudVulnerable.Count > 0)
                                         {
                                             solicitudVulnerabilidad = lstSolicitudVulnerable[0];
                                             cargarDatosSolicitud();
                                         }

                                         CargarEtapaActual();
                                         
                                         //CargarDatosBeneficiario
                                         List<PersonaVulnerable> lstpersonaVuln = Globales.ServicioRemoto.ListarPersonaVulnerable(solicitudVulnerabilidad.nIdPersonaSolicitudVulnerable);
                                         CargarDatosBeneficiario(lstpersonaVuln[0]);

                                         //informe
                                         InformeSolicitudVulnerable informeSolVuln = Globales.ServicioRemoto.LeerSolicitudVulnerable(new SolicitudVulnerable { xTipo = 2, nIdSolicitudVulnerable = solicitudVulnerabilidad.nIdSolicitudVulnerable });
                                         // The report is read through LeerSolicitudVulnerable with
                                         // xTipo 2; an IdDocumento above 0 means one is stored, so
                                         // its data is shown and the report controls are locked,
                                         // while 0 or less leaves them editable for a new report.
                                         if (informeSolVuln.IdDocumento > 0)
                                         {
                                             cargarDatosInformeVulnerabilidad(informeSolVuln);
                                             this.habilitarControlesInforme(false);
                                         }
                                         else
                                         {
                                             this.habilitarControlesInforme(true);
                                         }

                                         // The combo is not editable here; its value comes only
                                         // from the requirement count below.
                                         cmb_Acredita.Enabled = false;
                                        
                                       if (solicitudVulnerabilidad.sIdEstadoSolicitud == "REVISADO")
                                         {
                                             List<ExpedienteRevisorDetalle> expedienteRevisorDetalle = new List<ExpedienteRevisorDetalle>();
                                             // Uses the m_expediente set at the top of this
                                             // REVISADO branch on this same pass.
                                             expedienteRevisorDetalle = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);
                                             if (expedienteRevisorDetalle.Count > 0)
                                             {
                                                 int requisitosPendientes = (from x in expedienteRevisorDetalle where x.sIdEstadoValidacion == "I" select x).ToList<ExpedienteRevisorDetalle>().Count;
                                                 if (requisitosPendientes > 0)
                                                 {
                                                     this.cmb_Acredita.SelectedIndex = 2;
                                                 }
                                                 else
                                                 {
                                                     this.cmb_Acredita.SelectedIndex = 1;
                                                 }
                                             }
                                             else
                                             {
                                                 MessageBox.Show("Aun no se han registrado los requisitos.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                 this.cmb_Acredita.SelectedIndex = 2;
                                             }
                                         }
                                         else
                                         {
                                             // Reached when the reloaded request is no longer
                                             // REVISADO.
                                             MessageBox.Show("La solictud debe tener el estado REVISADO", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                             this.cmb_Acredita.SelectedIndex = 2;
                                         }

                                 }
                                 else
                                 {
                                     // Any other stage under REVISADO is refused with a message
                                     // and a return to the first tab.
                                     tbcReguMigra.SelectedIndex = 0;
                                     MessageBox.Show("La etapa de la solicitud no es la correcta. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                 }
                           } 
                                 else if (solicitudVulnerabilidad.sIdEstadoSolicitud == "ACREDITADO" || solicitudVulnerabilidad.sIdEstadoSolicitud == "NO ACREDITADO")
                                 {
                                     //SE CARGA LOS DATOS SI ES QUE SE SALIÓ DE LA PESTAÑA  
                                     List<SolicitudVulnerable> lstSolicitudVulnerable;
                                         // ACREDITADO and NO ACREDITADO requests get the same
                                         // reload and report display as stage 91, but no
                                         // requirement count, so cmb_Acredita is left as it is.
                                         lstSolicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable
                                         {
                                             sDependencia = Globales.DependenciaConfigurada,
                                             sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                         });

                                         if (lstSolicitudVulnerable.Count > 0)
                                         {
                                             solicitudVulnerabilidad = lstSolicitudVulnerable[0];
                                             cargarDatosSolicitud();
                                         }

                                       CargarEtapaActual();
                                         
                                         //CargarDatosBeneficiario
                                         List<PersonaVulnerable> lstpersonaVuln = Globales.ServicioRemoto.ListarPersonaVulnerable(solicitudVulnerabilidad.nIdPersonaSolicitudVulnerable);
                                         CargarDatosBeneficiario(lstpersonaVuln[0]);

                                         //Aprobación de informe----busca informe de solicitud
                                         InformeSolicitudVulnerable informeSolVuln = Globales.ServicioRemoto.LeerSolicitudVulnerable(new SolicitudVulnerable { xTipo = 2, nIdSolicitudVulnerable = solicitudVulnerabilidad.nIdSolicitudVulnerable });
                                         // Same stored-report test as at stage 91: lock the
                                         // controls when a document id exists, else allow entry.
                                         if (informeSolVuln.IdDocumento > 0)
                                         {
                                             cargarDatosInformeVulnerabilidad(informeSolVuln);
                                             this.habilitarControlesInforme(false);
                                         }
                                         else
                                         {
                                             this.habilitarControlesInforme(true);
                                         }

                                 }
                                 else
                                 {
                                     // Any other state is refused before returning to the first
                                     // tab.
                                     MessageBox.Show("El estado de la solicitud no es correcta. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                     tbcReguMigra.SelectedIndex = 0;
                                 }
                             break;
                     }
                         }
                 catch (Exception ex)
                 {
                     // Failures from any tab, whether a service call or an empty list indexed at
                     // [0], end here: the message is shown and the first tab is selected.
                     MessageBox.Show("Mesase: " + ex.Message.ToString(), "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                     tbcReguMigra.SelectedIndex = 0;
                 }
             }
    }
}
