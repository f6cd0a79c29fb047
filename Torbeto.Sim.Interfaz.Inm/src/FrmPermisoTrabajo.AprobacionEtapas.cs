/*
 * Drives the approval stages of a work-permit procedure on this form: two grids list the stages,
 * one for the UCI conformation stage and one for the SUB-DINM conformation stage, and their row
 * handlers fill detail panels and enable the representative buttons. The handlers share the form
 * fields m_etapaActual, m_tramiteInm, m_persona and m_permiso, and several of them call
 * CargarEtapas before acting so that m_etapaActual reflects the server before it is read.
 * Approving the UCI stage finalizes it and registers a new SUB-DINM stage. Approving the whole
 * procedure finalizes the current stage and closes the procedure with state "A". Printing builds
 * the permit report only when the procedure is in state "A".
 */
using System;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPermisoTrabajo : Form
    {

        #region "Eventos"

        #region FrmPermisoTrabajo

        /// <summary>
        /// Opens the record form of the current stage's representative for the UCI panel, after a
        /// stage reload; nothing is shown when the service returns no aggregate for that id.
        /// </summary>
        private void cmdFichaRep_Click(System.Object sender, System.EventArgs e)
        {
            CargarEtapas();
            // The representative id is read from m_etapaActual after CargarEtapas, so it is the
            // one the reload leaves as current, not necessarily the grid row being viewed.
            Agregado agregado = Globales.ServicioRemoto.AgregadoLeer(m_etapaActual.IdRepresentante);
            if (agregado != null)
            {
                Comun.FrmRegAgregado frm = new Comun.FrmRegAgregado(agregado, true);
                frm.ShowDialog();
            }
        }
        #endregion

        private void ctlDias_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            int iCantidad = ctlDias.Text.ToString().Length;
        }

        /// <summary>
        /// The WP2 deny and dismiss buttons hand off directly to the shared DenegarTramite and
        /// DesestimarTramite routines, with no checks of their own here.
        /// </summary>
        private void cmdDenegarWP2_Click(System.Object sender, System.EventArgs e)
        {
            DenegarTramite();
        }

        private void cmdDesestimarWP2_Click(System.Object sender, System.EventArgs e)
        {
            DesestimarTramite();
        }

        /// <summary>
        /// Approves the UCI conformation stage. It needs a registered permit and a loaded person.
        /// Only a current stage of type ID_ETAPA_CONFOR_UCI in state "I" is finished here; any
        /// other stage just triggers a reload.
        /// </summary>
        private void cmdAprobarWP2_Click(System.Object sender, System.EventArgs e)
        {

            try
            {
                // The stages are reloaded before validating, so the checks below and the stage
                // test use the server's current stage.
                CargarEtapas();
                validarExtranjeroRestriccion();

                // The permit is re-read into m_permiso on every click; a missing permit stops
                // approval with a message before any stage is touched.
                m_permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);
                if (m_permiso == null)
                {
                    MessageBox.Show("Es necesario Registrar el Permiso de Trabajo", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // With no person loaded, none of the validations or stage changes run.
                if (m_persona != null)
                {
                    // Each validator returns false to abort; any message to the user is left to
                    // the validator.
                    if (!ValidarPersonaFecPerm())
                        return;

                    if (!ValidarPersonaPasaporte())
                        return;

                    //Opción para aprobar Etapa de Conformacion
                    if ((m_etapaActual.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]) & m_etapaActual.Estado == "I"))
                    {
                        if (m_etapaActual.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]))
                        {
                            // Requires the APROETACONFORM_UCI permission for the current operator;
                            // when the check fails the handler returns with the stage unchanged.
                            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETACONFORM_UCI", true, true))
                            {
                                return;
                            }
                        }

                        DialogResult Result = MessageBox.Show("¿ Desea finalizar la Etapa  " + m_etapaActual.NombreEtapa + " ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        // The dialog result is compared by its enum name, so "Yes" finalizes and
                        // "No" leaves the handler with nothing changed.
                        if (Result.ToString() == "Yes")
                        {
                            // Finalizing comes before registering the next stage, so the UCI stage
                            // is closed before the SUB-DINM stage exists.
                            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                            CargarEtapas();

                            //Se ingresa la Etapa de Conformacion SUB-DINM
                            int etapaConf = System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]);

                            // The new SUB-DINM stage starts in state "I", keeps the same
                            // representative and records the finished stage's IdEtapa as its
                            // predecessor. Both values are read from m_etapaActual after the
                            // reload above.
                            EtapaTramiteInm etapaTramiteInm = new EtapaTramiteInm(m_tramiteInm.NumeroTramite, etapaConf, Globales.DependenciaConfigurada, null, "I", null, m_etapaActual.IdRepresentante, null, m_etapaActual.IdEtapa, "", true);
                            Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapaTramiteInm);

                            CargarEtapas();
                            // After the handoff the UCI panel is locked and the approve button
                            // disabled, so the stage cannot be finalized twice from this screen.
                            HabilitarControles(false);
                            this.cmdAprobarWP2.Enabled = false;
                        }
                        else if (Result.ToString() == "No")
                            return;
                    }


                    CargarEtapas();
                }


            }
            catch (Exception ex)
            {
                // Every failure, from validation or the remote service, is passed to
                // SimException.LanzarError rather than propagated.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Fills the UCI detail panel for the grid row being entered and decides which
        /// representative buttons can be used for it.
        /// </summary>
        private void gridEtapasWP2_RowEnter(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (gridEtapasWP2.CurrentRow != null)
                {
                    // Both panels are cleared first, so fields from the previously selected row
                    // never remain when the new stage or its representative lacks a value.
                    Funciones.LimpiarControles(grpEtapaWP2, true, false, true);
                    Funciones.LimpiarControles(grpRepEtapaConfor, false, true, true);

                    //Carga Etapa de Conformacion UCI
                    EtapaTramiteInm etapaConforUCI = Globales.ServicioRemoto.EtapaTramiteInmLeer(((EtapaTramiteInm)this.gridEtapasWP2.Rows[e.RowIndex].DataBoundItem).IdEtapaTramite);
                    // The stage is fetched again by the IdEtapaTramite of the bound row, so the
                    // panel shows server data rather than the grid's cached object.
                    Agregado agreRepEtapaConfor = Globales.ServicioRemoto.AgregadoLeer(etapaConforUCI.IdRepresentante);


                    // The row index is zero-based: row 0 shows "01" and row 9 shows "10".
                    lblNumEtapaWP2.Text = System.Convert.ToString(e.RowIndex + 1).PadLeft(2, '0');
                    lblNombreEtapaWP2.Text = etapaConforUCI.NombreEtapa;
                    // Only "I" shows INICIADO; any other state, including "F", shows FINALIZADO.
                    ctlEstadoEtapaWP2.Text = "ESTADO : " + (etapaConforUCI.Estado == "I" ? "INICIADO" : "FINALIZADO");

                    if ((etapaConforUCI.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"])))
                        ctlObsRegPer.Text = etapaConforUCI.Observaciones;


                    if (agreRepEtapaConfor != null)
                    {
                        _ctlEtapaCodDocRepresentante.Text = agreRepEtapaConfor.IdDocumento;
                        _ctlEtapaDocRepresentante.Text = agreRepEtapaConfor.NumeroDoc;
                        _ctlCodigoNacRep.Text = agreRepEtapaConfor.IdNacionalidad;
                        // The nationality is looked up by the representative's nationality id,
                        // only when the representative has one.
                        ctlNacRep.Text = agreRepEtapaConfor.IdNacionalidad != null ? Globales.PaisMaestro[agreRepEtapaConfor.IdNacionalidad].Nacionalidad : "";
                        ctlEtapaNombreRazRep.Text = agreRepEtapaConfor.NombreRazon;
                    }

                    //Selecciona las Etapas de Conformacion (UCI)
                    if ((etapaConforUCI.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"])))
                    {
                        // The group's Tag holds the representative's IdAgregado, or an empty
                        // string when there is none.
                        grpRepEtapaConfor.Tag = agreRepEtapaConfor != null ? (object)agreRepEtapaConfor.IdAgregado : "";
                        // Associating is only offered for an open stage whose representative
                        // document code field is still empty. Because both sides of & are
                        // evaluated, this reads the text field filled just above.
                        cmdAsociarRep.Enabled = (etapaConforUCI.Estado == "I" & _ctlEtapaCodDocRepresentante.Text == "");
                        cmdFichaRep.Enabled = etapaConforUCI.IdRepresentante != null;
                        cmdQuitarRep.Enabled = (etapaConforUCI.Estado == "I" & etapaConforUCI.IdRepresentante != null);
                        // Observations become read-only once the stage is in state "F".
                        ctlObsRegPer.ReadOnly = (etapaConforUCI.Estado == "F");
                    }

                    else
                    {
                        cmdAsociarRep.Enabled = false;
                        cmdFichaRep.Enabled = false;
                        cmdQuitarRep.Enabled = false;
                    }
                }
            }

            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Approves the whole work-permit procedure. It checks permission, restrictions and user
        /// confirmation, then requires registered payments and complete requirements. It then
        /// finalizes the current stage and closes the procedure as "A".
        /// </summary>
        private void cmdAprobarTramite_Click(System.Object sender, System.EventArgs e)
        {

            // This permission check and validarExtranjeroRestriccion run before the try block, so
            // exceptions from them are not routed to SimException.LanzarError.
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APRO_TRAM_PERTRAB", true, true))
                return;

            validarExtranjeroRestriccion();

            DialogResult Result = MessageBox.Show("¿ Desea Finalizar el trámite de Permiso de Trabajo ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.No)
            {
                return;
            }

            try
            {
                // A false payment check returns without any message here.
                if (!ValidaPagosReg())
                    return;

                //Verifica si el trámite cumple todos los requisitos
                if ((ValidaRequisitos(ctlTramite.Text)))
                {

                    // The modified stage carries only the ids, guarantor, representative and the
                    // observations typed in the SUB-DINM panel; the service receives it together
                    // with the previous stage object.
                    EtapaTramiteInm etapaModif = new EtapaTramiteInm();
                    etapaModif.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    etapaModif.IdGarante = m_etapaActual.IdGarante;
                    etapaModif.Observaciones = ctlObsConSub.Text;
                    etapaModif.IdRepresentante = m_etapaActual.IdRepresentante;
                    TramiteInm tramiteInm = new TramiteInm();

                    Globales.ServicioRemoto.EtapaTramiteInmModificar(etapaModif, m_etapaActual);
                    // m_etapaActual is replaced by the partial object before finalizing, so
                    // EtapaTramiteInmFinalizar receives only the four fields set above.
                    m_etapaActual = etapaModif;
                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);

                    CargarEtapas();

                    // The procedure is closed with state "A"; cmdImprimir later checks this state
                    // before printing.
                    Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(m_tramiteInm.NumeroTramite, "A");
                    System.Windows.Forms.MessageBox.Show("Trámite Aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.imgAprobado.BringToFront();
                    this.imgAprobado.Visible = true;

                    this.cmdAprobarTramite.Enabled = false;
                    this.cmdEtapaConSubAsociarRep.Enabled = false;
                    ctlObsConSub.ReadOnly = true;
                    CargarEtapas();
                    // The procedure is reloaded after closing so the form shows the new state
                    // before printing is enabled.
                    CargarTramite(m_tramiteInm.NumeroTramite);
                    this.cmdImprimir.Enabled = true;
                    // The final derivation call is the last step, after all local state and UI
                    // updates.
                    DERIVARFINALwsSIGE();

                }
                else
                {
                    // When requirements are incomplete, the requirements form opens for this
                    // procedure and the person's migratory quality, and nothing is finalized.
                    Comun.FrmRequisito frm = new Comun.FrmRequisito(m_tramiteInm.NumeroTramite, m_persona.IdCalidad, false);
                    frm.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Replaces the representative on the current SUB-DINM stage with one picked in the
        /// aggregate search dialog, after confirmation. The stage and the procedure are both
        /// updated, then the procedure is re-read.
        /// </summary>
        private void cmdEtapaConSubAsociarRep_Click(System.Object sender, System.EventArgs e)
        {
            CargarEtapas();

            // Nothing is changed unless the search dialog closes with OK and the user then
            // confirms.
            Comun.FrmAgregadoBuscar frmAgregado = new FrmAgregadoBuscar("I");
            frmAgregado.ShowDialog();
            if (frmAgregado.DialogResult == DialogResult.OK)
            {
                if (System.Windows.Forms.MessageBox.Show("¿ Confirme si desea cambiar de Representante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    EtapaTramiteInm etapaModif = new EtapaTramiteInm();
                    etapaModif.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    etapaModif.IdGarante = m_etapaActual.IdGarante;
                    etapaModif.Observaciones = ctlObsConSub.Text;
                    // The observations sent are the ones currently typed in the SUB-DINM panel, so
                    // unsaved edits are stored along with the new representative.
                    etapaModif.IdRepresentante = frmAgregado.agregadoSeleccionado.IdAgregado;

                    Globales.ServicioRemoto.EtapaTramiteInmModificar(etapaModif, m_etapaActual);
                    // The procedure's own representative is updated separately from the stage,
                    // using the procedure number shown in ctlTramite.
                    Globales.ServicioRemoto.TramiteInmActualizarRepresentante(ctlTramite.Text, frmAgregado.agregadoSeleccionado);
                    this.m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
                    CargarEtapas();

                    if (frmAgregado.agregadoSeleccionado != null)
                    {
                        _ctlEtapaConSubCodDocRep.Text = frmAgregado.agregadoSeleccionado.IdDocumento;
                        _ctlEtapaConSubDocRep.Text = frmAgregado.agregadoSeleccionado.NumeroDoc;
                        ctlEtapaConSubNomRazRep.Text = frmAgregado.agregadoSeleccionado.NombreRazon;
                        if (frmAgregado.agregadoSeleccionado.IdNacionalidad != null)
                        {
                            // Here the nationality code shown is the IdPais from the country
                            // master; the row handler instead shows the aggregate's IdNacionalidad
                            // directly.
                            _ctlEtapaConSubCodigoNacRep.Text = Globales.PaisMaestro[frmAgregado.agregadoSeleccionado.IdNacionalidad].IdPais;
                            ctlEtapaConSubNacRep.Text = Globales.PaisMaestro[frmAgregado.agregadoSeleccionado.IdNacionalidad].Nacionalidad;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the representative from the current SUB-DINM stage and from the procedure;
        /// without a loaded procedure it only shows an error.
        /// </summary>
        private void cmdEtapaConSubQuitarRep_Click(System.Object sender, System.EventArgs e)
        {
            if (m_tramiteInm != null)
            {
                if (System.Windows.Forms.MessageBox.Show("¿Desea quitar el Representante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    EtapaTramiteInm etapaModif = new EtapaTramiteInm();
                    
                    // The reload happens after confirmation and before the stage ids are copied,
                    // so the removal targets the server's current stage.
                    CargarEtapas();
                    etapaModif.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    etapaModif.IdGarante = m_etapaActual.IdGarante;
                    etapaModif.Observaciones = m_etapaActual.Observaciones;
                    etapaModif.IdRepresentante = null;
                    // The representative fields are cleared on screen before the service calls
                    // run.
                    _ctlEtapaConSubDocRep.Text = null;
                    _ctlEtapaConSubCodigoNacRep.Text = null;
                    ctlEtapaConSubNacRep.Text = null;
                    ctlEtapaConSubNomRazRep.Text = null;

                    // The stage keeps its stored observations, not the panel text, and is saved
                    // with a null representative before the procedure's representative is
                    // withdrawn.
                    Globales.ServicioRemoto.EtapaTramiteInmModificar(etapaModif, m_etapaActual);
                    Globales.ServicioRemoto.TramiteInmRetirarRepresentante(m_tramiteInm);
                    m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

                    CargarEtapas();
                }
            }
            else
                System.Windows.Forms.MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same as the UCI record button, but for the SUB-DINM panel: reload stages, then open the
        /// current stage representative's record if the service returns one.
        /// </summary>
        private void cmdEtapaConSubFichaRep_Click(System.Object sender, System.EventArgs e)
        {
            CargarEtapas();
            Agregado agregado = Globales.ServicioRemoto.AgregadoLeer(m_etapaActual.IdRepresentante);
            if (agregado != null)
            {
                Comun.FrmRegAgregado frm = new Comun.FrmRegAgregado(agregado, true);
                frm.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Both WP3 deny and dismiss pairs, with and without the _1 suffix, delegate to the same
        /// shared routines.
        /// </summary>
        private void cmdDenegarWP3_Click(object sender, EventArgs e)
        {
            DenegarTramite();
        }

        private void cmdDesestimarWP3_Click(object sender, EventArgs e)
        {
            DesestimarTramite();
        }

        /// <summary>
        /// Prints the work-permit report. The checks run in this order: the procedure must belong
        /// to the configured dependency, the operator needs IMPRIME_PERTRAB, and the procedure must
        /// be in state "A".
        /// </summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            Dependencia dep = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

            // The first two characters of the procedure number must equal the dependency's trimmed
            // PrefijoTramite. A procedure number shorter than two characters makes Substring
            // throw, and no try block surrounds this handler.
            if (this.ctlTramite.Text.Substring(0, 2) != dep.PrefijoTramite.Trim())
            {
                MessageBox.Show("Solamente se puede imprimir Permiso de Trabajo en la Dependencia donde se realizó el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIME_PERTRAB", true, true))
                return;


            rptPermisoTrabajo frm = new rptPermisoTrabajo();
            Organizacion organizacion = new Organizacion();
            // The procedure and permit are read fresh from the service, while the person data
            // comes from the loaded m_persona.
            TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer(this.m_tramiteInm.NumeroTramite,false);
            Permiso permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);


            string Sufijo;
            string nombreDependencia;

            // The suffix is the service's current year, a dash, then a dependency label. The id
            // must equal "25 " exactly, trailing space included, to get EXTRANJERIA-SM; any other
            // id is converted to an int and mapped by DependenciaSufijo.
            Sufijo = Globales.ServicioRemoto.FechaActual().Year.ToString() + "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia == "25 ") ? "EXTRANJERIA-SM" : this.DependenciaSufijo(Convert.ToInt32(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia)));
            nombreDependencia = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            // The organization is read only when a permit exists; otherwise the empty Organizacion
            // created above remains.
            if (permiso != null)
                organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(permiso.IdOrganizacion));

            if (tramite.EstadoActual == "A")
            {
                // The report's Sufijo is the permit's output document number, a dash, then the
                // suffix built above, giving the form NroDocSalida-year-label.
                frm.SetParameterValue("Sufijo", permiso.NroDocSalida + "-" + Sufijo);
                // With paternal P, maternal M and given name N this yields "P M, N"; when the
                // maternal surname is null or blank it yields "P,  N", with two spaces after the
                // comma.
                frm.SetParameterValue("ApellidosNombres", ((m_persona.ApellidoMaterno == null || m_persona.ApellidoMaterno.Trim()==string.Empty) ? this.m_persona.ApellidoPaterno + ",  " + this.m_persona.Nombre : this.m_persona.ApellidoPaterno + " " + this.m_persona.ApellidoMaterno + ", " + this.m_persona.Nombre));
                frm.SetParameterValue("FecNacimiento", m_persona.FechaNacimiento.ToShortDateString());
                // Age is computed against the service's date rather than the local clock.
                frm.SetParameterValue("Edad", Funciones.CalcularEdad(m_persona.FechaNacimiento, Globales.ServicioRemoto.FechaActual()).ToString() + " años");
                frm.SetParameterValue("CalidadM", Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion);
                frm.SetParameterValue("Nacionalidad", Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad);
                frm.SetParameterValue("NumPasaporte", (m_persona.UltimoPasaporte != null) ? m_persona.UltimoPasaporte : "");
                frm.SetParameterValue("DescTramite", tramite.DescTipoTramite);
                frm.SetParameterValue("NumPermiso", permiso.NroDocRef);
                frm.SetParameterValue("Entidad", organizacion.Nombre);
                frm.SetParameterValue("NumExp", m_tramiteInm.NumeroTramite);
                frm.SetParameterValue("FecInicio", permiso.FechaInicioPermiso.ToShortDateString());
                frm.SetParameterValue("FecFin", permiso.FechaFinPermiso.ToShortDateString());
                frm.SetParameterValue("Operador", Globales.UsuarioActual.Login);

                // Dependency ids are trimmed here, so "43" and "43 " both select the fixed place
                // name instead of the master's name.
                if (dep.IdDependencia.Trim() == "43")
                    frm.SetParameterValue("Dependencia", "PUERTO MALDONADO");
                else
                    frm.SetParameterValue("Dependencia", nombreDependencia);

                // The signing title has two fixed texts for ids "25" and "43"; every other
                // dependency gets a generic title built from its name.
                if (dep.IdDependencia.Trim() == "25")
                    frm.SetParameterValue("JefeMig", "EL GERENTE DE SERVICIOS MIGRATORIOS DE LA OFICINA CENTRAL DE EXTRANJERIA");
                else if (dep.IdDependencia.Trim() == "43")
                    frm.SetParameterValue("JefeMig", "EL JEFE DE LA JEFATURA ZONAL DE PUERTO MALDONADO DE LA OFICINA CENTRAL DE EXTRANJERIA");
                else
                    frm.SetParameterValue("JefeMig", "EL JEFE DE LA JEFATURA ZONAL DE " + dep.Nombre + " DE LA OFICINA CENTRAL DE EXTRANJERIA");

                // The report is sent to print preview with device selection hidden.
                Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false }, frm, this);
            }
            else
                MessageBox.Show("El trámite aún no está aprobado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }


        /// <summary>
        /// Maps a numeric dependency id to a fixed report label; an id not listed returns an empty
        /// string, leaving the printed suffix ending in a dash.
        /// </summary>
        private string DependenciaSufijo(int sufijo)
        {
            string Dependencia = "";
            if (sufijo == 51)
            {
                Dependencia = "EXTRANJERIA-JZAQP";
            }
            else if (sufijo == 15)
            {
                Dependencia = "EXTRANJERIA-JZCHY";
            }
            else if (sufijo == 47)
            {
                Dependencia = "EXTRANJERIA-JZCHM";
            }
            else if (sufijo == 48)
            {
                Dependencia = "EXTRANJERIA-JZCUS";
            }
            else if (sufijo == 62)
            {
                Dependencia = "EXTRANJERIA-JZILO";
            }
            else if (sufijo == 35)
            {
                Dependencia = "EXTRANJERIA-JZIQT";
            }
            else if (sufijo == 6)
            {
                Dependencia = "EXTRANJERIA-JZPIU";
            }
            else if (sufijo == 43)
            {
                Dependencia = "EXTRANJERIA-JZPMA";
            }
            else if (sufijo == 40)
            {
                Dependencia = "EXTRANJERIA-JZPUC";
            }
            else if (sufijo == 69)
            {
                Dependencia = "EXTRANJERIA-JZPUN";
            }
            else if (sufijo == 65)
            {
                Dependencia = "EXTRANJERIA-JZTAC";
            }
            else if (sufijo == 20)
            {
                Dependencia = "EXTRANJERIA-JZTRU";
            }
            else if (sufijo == 1)
            {
                Dependencia = "EXTRANJERIA-JZTUM";
            }
            else if (sufijo == 83)
            {
                Dependencia = "EXTRANJERIA-JZTAR";
            }

            // Exactly one branch can match, since each compares against a distinct constant.
            return Dependencia;
        }

        /// <summary>
        /// Fills the SUB-DINM detail panel for the entered row and enables its representative
        /// buttons. It mirrors the UCI row handler, but tests the ID_ETAPA_CONFOR_SUB_DINM stage
        /// type.
        /// </summary>
        private void gridEtapasWP3_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                if (this.gridEtapasWP3.CurrentRow != null)
                {
                    Funciones.LimpiarControles(grpEtapaWP3, true, false, true);
                    Funciones.LimpiarControles(grpRepEtapaConSub, false, true, true);

                    //Carga Etapa de Conformacion SUB-DINM
                    EtapaTramiteInm etapaConfSubDinm = Globales.ServicioRemoto.EtapaTramiteInmLeer(((EtapaTramiteInm)this.gridEtapasWP3.Rows[e.RowIndex].DataBoundItem).IdEtapaTramite);
                    // The stage is re-read by the IdEtapaTramite of the bound row, and its
                    // representative is fetched by that stage's IdRepresentante.
                    Agregado agreRepEtapaConSub = Globales.ServicioRemoto.AgregadoLeer(etapaConfSubDinm.IdRepresentante);


                    // As in the UCI grid, row index 0 displays "01".
                    lblNumEtapaWP3.Text = Convert.ToString(e.RowIndex + 1).PadLeft(2, '0');
                    lblNombreEtapaWP3.Text = etapaConfSubDinm.NombreEtapa;
                    ctlEstadoEtapaWP3.Text = "ESTADO : " + (etapaConfSubDinm.Estado == "I" ? "INICIADO" : "FINALIZADO");

                    if (etapaConfSubDinm.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                        ctlObsConSub.Text = etapaConfSubDinm.Observaciones;


                    if (agreRepEtapaConSub != null)
                    {
                        _ctlEtapaConSubCodDocRep.Text = agreRepEtapaConSub.IdDocumento;
                        _ctlEtapaConSubDocRep.Text = agreRepEtapaConSub.NumeroDoc;
                        _ctlEtapaConSubCodigoNacRep.Text = agreRepEtapaConSub.IdNacionalidad;
                        ctlEtapaConSubNacRep.Text = agreRepEtapaConSub.IdNacionalidad != null ? Globales.PaisMaestro[agreRepEtapaConSub.IdNacionalidad].Nacionalidad : "";
                        ctlEtapaConSubNomRazRep.Text = agreRepEtapaConSub.NombreRazon;
                    }

                    //Selecciona las Etapas de Conformacion SUB-DINM
                    if ((etapaConfSubDinm.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"])))
                    {
                        grpRepEtapaConSub.Tag = agreRepEtapaConSub != null ? (object)agreRepEtapaConSub.IdAgregado : "";
                        // Association is allowed only for an open stage with no representative
                        // document code shown; removal needs an open stage that has a
                        // representative, and viewing only needs a representative.
                        cmdEtapaConSubAsociarRep.Enabled = (etapaConfSubDinm.Estado == "I" & _ctlEtapaConSubCodDocRep.Text == "");
                        cmdEtapaConSubFichaRep.Enabled = etapaConfSubDinm.IdRepresentante != null;
                        cmdEtapaConSubQuitarRep.Enabled = (etapaConfSubDinm.Estado == "I" & etapaConfSubDinm.IdRepresentante != null);
                        ctlObsConSub.ReadOnly = (etapaConfSubDinm.Estado == "F");
                    }
                    else
                    {
                        cmdEtapaConSubAsociarRep.Enabled = false;
                        cmdEtapaConSubFichaRep.Enabled = false;
                        cmdEtapaConSubQuitarRep.Enabled = false;
                    }
                }
            }


            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// These _1 handlers behave identically to the WP3 handlers above; both simply forward to
        /// the shared routines.
        /// </summary>
        private void cmdDenegarWP3_Click_1(object sender, EventArgs e)
        {
            DenegarTramite();
        }

        private void cmdDesestimarWP3_Click_1(object sender, EventArgs e)
        {
            DesestimarTramite();
        }
    }

}
