/*
 * Runs the tabs, buttons and user-control events of a form that handles a request for a duplicate
 * foreigner card. Switching tabs needs a loaded request in tramiteInmActual that is not in area
 * "MPA". The tab that is opened then loads stages into UT or UE, or payments into UP. Buttons read
 * or change the request, its organization, its representative and its stages through
 * Globales.ServicioRemoto, keyed by NumeroTramite or IdPersona. Not every handler reads the same
 * request field: tramiteInmActual and m_tramiteInm are each checked by different handlers.
 * UT_LimpiarControles returns the form to its empty state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using CrystalDecisions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using AxAcroPDFLib;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmDuplicadoCE : System.Windows.Forms.Form
    {
        private void TabDuplicadoCE_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            // An exception from any branch, including the remote reads, is passed to
            // SimException.LanzarError and does not leave the event.
            try
            {
                // With no request loaded only the first tab can be shown, so every later branch
                // may read tramiteInmActual without a further null check.
                if (tramiteInmActual == null)
                {
                    TabDuplicadoCE.SelectedIndex = 0;
                    return;
                }

                // The area is trimmed before the comparison, so "MPA" with trailing spaces also
                // keeps the request on the first tab and shows the notice.
                if (tramiteInmActual.IdAreaActual.Trim() == "MPA")
                {
                    TabDuplicadoCE.SelectedIndex = 0;
                    System.Windows.Forms.MessageBox.Show("El Tramite: " + tramiteInmActual.NumeroTramite + " aun no a sido recibido \r\n por la Secretaria de Inmigración.", "Informa:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return ;
                }
                
                // The branch is chosen by the tab page's Name, not its index, so a renamed tab
                // page would open without loading anything.
                switch (TabDuplicadoCE.SelectedTab.Name)
                {                     
                    case ("tabPage1"):                        
                        if (tramiteInmActual != null)
                            {
                                // On the first tab the stages are loaded into UT before
                                // ActualizarTramite runs.
                                UT.CargarEtapas(tramiteInmActual);
                                ActualizarTramite();
                            }
                        else
                            {
                                TabDuplicadoCE.SelectedIndex = 0;
                                return;
                            }
                        break;
                    case ("tabPage2"):                        
                        if (tramiteInmActual != null)
                        {
                            UE.CargarEtapas(tramiteInmActual);
                        }
                        else
                        {
                            TabDuplicadoCE.SelectedIndex = 0;
                            System.Windows.Forms.MessageBox.Show("No hay un tramite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);                            
                        }
                        // For any state other than "P", UT and UB are deactivated and UE and UP
                        // are put in read-only mode, so from this tab a request can only be
                        // changed while its state is "P".
                        if (tramiteInmActual.EstadoActual != "P")
                            {
                                UT.ActivarControlesporEstado(false);
                                UB.ActivarControlesporEstado(false);
                                UE.ControlEtapaModoLectura(true);
                                UP.ControlPagoModoLectura(true);    
                            }
                        break;
                    case ("tabPage3"):
                        if (tramiteInmActual != null)
                            {
                                // Payments need a selected beneficiary as well as a request;
                                // without one the user goes back to the first tab.
                                if (Beneficiario == null)
                                {
                                    System.Windows.Forms.MessageBox.Show("No hay una Persona seleccionada, no se pude mostrar los Pagos", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation); 
                                    TabDuplicadoCE.SelectedIndex = 0;
                                    return ;
                                }
                                string tipoc;
                                int v_anio = 0;
                                v_anio = Comun.Globales.ServicioRemoto.FechaActual().Year;
                                // m_carnetExt and m_persona are form fields, so opening this tab
                                // also refreshes them for other handlers;
                                // cmdDocumentosAdjuntos_Click overwrites m_persona in the same
                                // way.
                                m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                                m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
  		                        // tipoc comes from the person's IdCalidad entry in
  		                        // Globales.CalidadMigratoriaMaestro: Tipo "R" gives "R" and any
  		                        // other Tipo gives "I". For example, an entry with Tipo "T" makes
  		                        // CargarPagos receive "I".
  		                        if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "R")
			                        tipoc = "R";
		                        else
			                        tipoc = "I";
                                UP.CargarPagos(tramiteInmActual, tipoc, false,0);
                                // Once UP reports that payments are already entered, the grid
                                // becomes read-only and saving, searching linked payments,
                                // exoneration and collection orders are turned off, so those
                                // payments can't be edited again from this tab.
                                if (UP.PagosIngresados())
                                {
                                    UP.SoloLecturaGrilla = true;
                                    UP.HabilitarGrabar = false;
                                    UP.HabilitarBuscarPagosAsociados = false;
                                    UP.HabilitarExonerar = false;
                                    UP.HabilitarOrdenCobranza = false;
                                }
                            }
                        else
                            {
                                System.Windows.Forms.MessageBox.Show("No hay un Tramite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation); 
                                TabDuplicadoCE.SelectedIndex = 0;
                            }
                        break;
                }
            }
            catch(Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdMotivoTramite_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningun tramite seleccionado, no puede Ingresar Motivo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Only ctlIdMotivoTramite3 is read. Convert.ToInt32 turns a null SelectedValue
                // into 0, so with no motive selected the service receives 0.
                Globales.ServicioRemoto.TramiteActualizarMotivo(this.tramiteInmActual.NumeroTramite,Convert.ToInt32(this.ctlIdMotivoTramite3.SelectedValue)); 
                MessageBox.Show("Registros Actualizados Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdHojaRuta_Click(object sender, System.EventArgs e)
        {
            // The "CONSHOJARUTA" permission is checked before the request, so a user without it
            // never sees the missing-request message. This handler has no try/catch.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true))
            {
                if (this.tramiteInmActual == null)
                {
                    MessageBox.Show("Debe elegir un trámite válido.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                FrmHojaRuta x = new FrmHojaRuta(this.tramiteInmActual);
                x.ShowDialog();
            }
        }

        private void cmdFichaRep_Click(object sender, System.EventArgs e)
        {
            // This method and cmdVerRep_Click read the representative from m_tramiteInm, while
            // most other handlers use tramiteInmActual; the two fields are set separately.
            if (this.m_tramiteInm != null)
            {
                // IdRepresentante is nullable and is cast to Guid only after this check. When
                // m_tramiteInm is null the click does nothing and shows no message, unlike
                // cmdVerRep_Click.
                if (this.m_tramiteInm.IdRepresentante != null)
                {
                    Guid m_idRepresentante = Guid.Empty;
                    m_idRepresentante =(System.Guid) this.m_tramiteInm.IdRepresentante;
                    Torbeto.Sim.Entidad.Agregado m_representante = Globales.ServicioRemoto.AgregadoLeer(m_idRepresentante);

                    // If the service returns no record for the id, nothing is shown and no message
                    // appears.
                    if (m_representante != null)
                    {
                        // The same form with the same true argument is opened by cmdVerRep_Click.
                        Comun.FrmRegAgregado datosRep = new Torbeto.Sim.Interfaz.Comun.FrmRegAgregado(m_representante,true);
                        datosRep.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("El Tramite no Presenta un Representante asignado.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void cmdDenegar_Click(object sender, System.EventArgs e)
        {

            if (m_tramiteInm != null)
            {
                // Nothing is sent unless the user answers Yes. Denial and withdrawal in
                // cmdDesestimar_Click call the same service method and differ only in the code:
                // "D" here, "E" there.
                if (MessageBox.Show("Desea Denegar Tramite de Duplicado de Carnet de Extranjeria ... ?","Mensaje:",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)== DialogResult.Yes)
                {
                    try
                    {
                        Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarnet(m_tramiteInm.NumeroTramite, "D");
                        MessageBox.Show("El Tramite Nº " + m_tramiteInm.NumeroTramite + "a sido Denegado", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
            }
        }

        private void cmdDesestimar_Click(object sender, System.EventArgs e)
        {

            if (m_tramiteInm != null)
            {
                if (MessageBox.Show("Desea Desistir el Trámite de Duplicado de Carné de Extranjería ... ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    try
                    {
                        //Asignamos el estado del tramite y la etapa
                        Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarnet(m_tramiteInm.NumeroTramite, "E");
                        MessageBox.Show("El Trámite Nº " + m_tramiteInm.NumeroTramite + "a sido Desistido", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
            }
        }

        private void cmdEntidadAsociar_Click(object sender, System.EventArgs e)
        {
            // "T" is the entity type given to the search form, so the search works on that type
            // only.
            string tipoEntidad = "T";
            if (this.tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar Entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            FrmEntidadBuscar Entidad = new FrmEntidadBuscar(tipoEntidad);
            Entidad.StartPosition = FormStartPosition.CenterScreen ;
            if (Entidad.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (MessageBox.Show("Desea Asociar Organización .... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // The request and the foreigner are updated first and the request is read again
                // afterwards, so tramiteInmActual carries the new IdOrganizacion. Reading before
                // the two writes would show the old organization. "DUPLICADO C.E." is passed as
                // text with the foreigner update.
                Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(Entidad.Resultado.IdOrganizacion, tramiteInmActual.NumeroTramite);
                Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, Entidad.Resultado.IdOrganizacion,"DUPLICADO C.E.");
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                this.ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                // The name needs a second service call, keyed by the reread IdOrganizacion
                // converted to int.
                this.ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;
            }
            // The search form is released here after its result has been used.
            Entidad.Dispose();
        }

        private void ctlIdMotivoTramite_TextChanged(object sender, System.EventArgs e)
        {

        }
     
        private void ctlIdMotivoTramite_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
       
        }

        private void ctlIdMotivoTramite_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void ctlIdMotivoTramite2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void cmdVerEntidad_Click(object sender, System.EventArgs e)
        {
            if (this.tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede puede ver Organización", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The organization id is taken from the ctlCodEntidad text box and not from the
            // request. cmdEntidadAsociar_Click fills it and limpiarControles2 empties it. Empty
            // text stops here, and any other text goes to Convert.ToInt32.
            if (this.ctlCodEntidad.Text == "")
            {
                MessageBox.Show("No existe ningun Organizacion asociado, \r\n No puede puede ver ficha", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                Organizacion m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(System.Convert.ToInt32(ctlCodEntidad.Text));
                if (m_organizacion != null)
                {
                    FrmEntidadMant frmEntidad = new FrmEntidadMant(m_organizacion);
                    frmEntidad.StartPosition = FormStartPosition.CenterScreen ;
                    frmEntidad.ShowDialog();
                }
            }
        }

        private void cmdAsociarRep_Click(object sender, System.EventArgs e)
        {
            // This handler checks m_tramiteInm, not tramiteInmActual, although its message is the
            // same one cmdEntidadAsociar_Click shows.
            if (this.m_tramiteInm == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar Entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            FrmAgregadoBuscar representante = new FrmAgregadoBuscar();
            representante.ShowDialog();
            if (representante.DialogResult == DialogResult.OK)
            {
                if (MessageBox.Show("Confirma que desea cambiar de Representante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The stages are loaded before m_etapaActual is read. The new stage copies the
                    // stage id, guarantor and observations, so only the representative differs
                    // when EtapaTramiteInmModificar gets the new stage followed by the current
                    // one.
                    CargarEtapas(m_tramiteInm.NumeroTramite);
                    Torbeto.Sim.Entidad.EtapaTramiteInm m_newEtapa = new EtapaTramiteInm();
                    m_newEtapa.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    m_newEtapa.IdGarante = m_etapaActual.IdGarante;
                    m_newEtapa.Observaciones = m_etapaActual.Observaciones;  
                    m_newEtapa.IdRepresentante =representante.agregadoSeleccionado.IdAgregado;
                    Globales.ServicioRemoto.EtapaTramiteInmModificar(m_newEtapa, m_etapaActual);
                }
            }
        }

        private void cmdVerRep_Click(object sender, System.EventArgs e)
        {
            if (this.m_tramiteInm == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede puede ver ficha", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A request without a representative gets a message here, where cmdFichaRep_Click
            // shows a different one.
            if (this.m_tramiteInm.IdRepresentante == null)
            {
                MessageBox.Show("No existe ningun Representante asociado, \r\n No puede puede ver ficha", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                Guid m_idRepresentante = Guid.Empty;
                m_idRepresentante =(System.Guid) this.m_tramiteInm.IdRepresentante;
                Torbeto.Sim.Entidad.Agregado m_representante = Globales.ServicioRemoto.AgregadoLeer(m_idRepresentante);

                if (m_representante != null)
                {
                    Comun.FrmRegAgregado datosRep = new Torbeto.Sim.Interfaz.Comun.FrmRegAgregado(m_representante,true);
                    datosRep.ShowDialog();
                }
            }
        }

        private void cmdDocumentosAdjuntos_Click(object sender, System.EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS", true, true))
            {
                // The "CONSREQUISITOS" permission is checked first. Without a request the click
                // does nothing and shows no message.
                if (this.tramiteInmActual == null)
                    return;

                m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                if (m_persona != null)
                {
                    // The requirements form gets the request number and the IdCalidad of the
                    // person just read, with false as its third argument.
                    Comun.FrmRequisito frmRequisito = new Torbeto.Sim.Interfaz.Comun.FrmRequisito(this.tramiteInmActual.NumeroTramite, this.m_persona.IdCalidad, false);
                    frmRequisito.StartPosition = FormStartPosition.CenterScreen ;
                    frmRequisito.ShowDialog();
                }
            }
        }

        private void cmdEtapaCambiarRep_Click(object sender, System.EventArgs e)
        {
            // No request check is made here. The chosen representative is only stored in
            // m_TempRepresentante, and nothing is sent to the service by this handler.
            FrmAgregadoBuscar m_frmRepresentantes = new FrmAgregadoBuscar();            
            m_frmRepresentantes.ShowDialog();

            if (m_frmRepresentantes.DialogResult == DialogResult.OK)
            {
                if (MessageBox.Show("Confirma que desea cambiar de Representante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    m_TempRepresentante = new EtapaTramiteInm();
                    // CargarEtapas runs without arguments before m_etapaActual is copied, so the
                    // stage id, guarantor and observations come from that load.
                    CargarEtapas();
                    m_TempRepresentante.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    m_TempRepresentante.IdGarante = m_etapaActual.IdGarante;
                    m_TempRepresentante.Observaciones = m_etapaActual.Observaciones;                    
                    m_TempRepresentante.IdRepresentante = m_frmRepresentantes.agregadoSeleccionado.IdAgregado;
                }
            }
        }

        private void gridPagos_ProcesarAlSalirControl(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Resets the whole form to the empty state. It clears tramiteInmActual, which makes the tab
        /// handler keep every tab but the first closed until a new request is loaded.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            UB.LimpiarControlBeneficiario();
            Funciones.LimpiarControles(this.grupoCE, true, false, true);
            Funciones.LimpiarControles(this.grupoGenerales, true, false, true);
            // Setting EtapasBindingSource to null drops the stage binding of the cleared request.
            EtapasBindingSource = null;
            UE.LimpiarControlEtapas();
            UT.ActivarControlesporEstado(true);
            UB.ActivarControlesporEstado(true);
            UB.InicializarVariablesBeneficiario();
            UE.InicializarVariablesEtapas();
            UP.InicializarVariablesPagos();
            tramiteInmActual = null;
            limpiarControles2();
            UB.HabilitaAsocBen(false);
            groupBox1.Visible = false;
            // Each color is first set to Color.Empty and then to ButtonFace, so both radio buttons
            // end with ButtonFace.
            rbtObservado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
            rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
            // Both radio buttons are unchecked as well, so no observed or remedied choice carries
            // over to the next request.
            rbtObservado.Checked = false;
            rbtSubsanado.Checked =false;
        }
        /// <summary>
        /// Public reset that UT_LimpiarControles calls. It empties the organization, card and date
        /// text boxes, disables the organization, motive, data update, image and delivery controls,
        /// and sets tomaimag to false.
        /// </summary>
        public void limpiarControles2()
        {
            this.ctlCodEntidad.Text = "";
            this.ctlEntidad.Text = "";
            this.ctlIdMotivoTramite2.SelectedItem = 0;
            this.ctlIdMotivoTramite3.SelectedItem = 0;
            ctlNumCarnet.Text = "";
            ctlTipoCarnet.Text = "";
            ctlIdDependenciaCE.Text = "";
            ctlDependenciaCE.Text = "";
            ctlFechaInscripcion.Text = "";
            ctlFechaExpe.Text = "";
            ctlFechaCad.Text = "";
            ctlFechaVctoResidencia.Text = "";
            cmdEntidadAsociar.Enabled = false;
            cmdVerEntidad.Enabled = false;            
            cmdQuitarEntidad.Enabled = false;
            ctlIdMotivoTramite2.Enabled = false;
            ctlIdMotivoTramite3.Enabled = false;
            ctlObservacionTramite.Enabled = false;
            cmdMotivoTramite.Enabled = false;
            cmdActDatExt.Enabled = false;
            // tomaimag is cleared together with disabling cmdTomaImag and cmdPasarImag, so the
            // flag and the image buttons are reset together.
            tomaimag = false;
            cmdTomaImag.Enabled = false;
            cmdPasarImag.Enabled = false;
            btnEntregaCE.Enabled = false;

        }

        private void UT_Observados(object sender, TramiteInm m_tramiteInm)
        {
            // The m_tramiteInm parameter hides the form field of the same name, so the stage id
            // comes from the request passed with the event and not from the form's field.
            BloquarDatosObservados(m_tramiteInm.IdEtapaActual);
        }
    }
}
