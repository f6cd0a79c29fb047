/*
 * Handles the beneficiary stage of the work-permit form: resetting the screen, exonerating a
 * selected payment, attaching, removing and viewing the legal representative of the current stage,
 * finishing the reception and beneficiary-association stages, and refreshing the stage panel when
 * a row of the stage grid is entered. The handlers share form state: the loaded procedure
 * m_tramiteInm, the current stage m_etapaActual, the person m_persona and the expedient
 * m_expediente. Most handlers call CargarEtapas before reading m_etapaActual, so they act on the
 * latest stages. Changes go through Globales.ServicioRemoto, after which the procedure is reread
 * and the stages reloaded so fields and grid match what was stored. Stage identifiers are read by
 * key from Globales.ParametroMaestro and converted to int rather than fixed in code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using System.Data.OleDb;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary> 
    /// Otorgar Permiso de Trabajo
    /// </summary>
    internal partial class FrmPermisoTrabajo : Form
    {
        /// <summary> 
        /// Limpiar datos
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            // The five status pictures are hidden so no outcome of the previous procedure stays on
            // screen.
            picDenegado.Visible = false;
            picAprobado.Visible = false;
            picDesestimado.Visible = false;
            picAband01.Visible = false;
            picNoPresent01.Visible = false;
            ctlFecPerm.Text = "";
            ctlFecIng.Text = "";
            ctlPrevioNroTramite.Text = "";
            ctlPrevioEstado.Text = "";
            ctlPrevioProceso.Text = "";
            Funciones.LimpiarControles(grdDatosExp, true, true, true);
            Funciones.LimpiarControles(grupoBeneficiario, true, true, true);
            Funciones.LimpiarControles(grupoPermiso, true, true, true);
            Funciones.LimpiarControles(grpRepEtapaBen, false, true, true);
            Funciones.LimpiarControles(grpRepEtapaConfor, false, true, true);
            Funciones.LimpiarControles(grpRepEtapaConSub, false, true, true);
            Funciones.LimpiarControles(grpObsBen, true, false, true);
            Funciones.LimpiarControles(grpObsRegPer, true, false, true);
            Funciones.LimpiarControles(grpObsConSub, true, false, true);
            Funciones.LimpiarControles(grpEtapaWP1, true, true, true);
            // After the groups are cleared, variables and payments are reset and controls
            // reactivated; the procedure number box is then enabled and focused so a new number
            // can be typed straight away.
            InicializarVariables();
            InicializaPagos();
            ActivarControles(true);
            ctlTramite.Enabled = true;
            ctlTramite.Focus();

            // The three denial counters go back to zero so a newly loaded procedure does not
            // inherit values from the previous one.
            DenegTram = 0;
            DenegPers = 0;
            DenegExtr = 0;
        }

        /// <summary>
        /// Otorgar exoneración de pagos
        /// </summary>
        private void cmdExonerarPagos_Click(object sender, EventArgs e)
        {
            // Any exception from validation, the dialog or the reload goes to
            // SimException.LanzarError instead of leaving the click handler.
            try
            {
                // When ValidarPagos returns false, nothing else happens and the grid is left
                // untouched.
                if (!ValidarPagos())
                {
                    return;
                }
                List<Pagos> listaPagos;
                FrmPagosExoneracion frm;
                // With no current row in the payment grid the click does nothing.
                if (gridPagos.CurrentRow != null)
                {
                    // The row index is kept before any dialog opens so the exoneration cell of
                    // that same row can be reset afterwards.
                    int fila = gridPagos.CurrentRow.Index;
                    if (MessageBox.Show("¿Desea Exonerar el Pago seleccionado?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The exoneration dialog takes a list; here it holds only the Pagos bound
                        // to the selected row, passed together with m_tramiteInm.
                        listaPagos = new List<Pagos>();
                        Pagos objPagos = new Pagos();
                        objPagos = (Pagos)gridPagos.Rows[fila].DataBoundItem;
                        listaPagos.Add(objPagos);

                        frm = new FrmPagosExoneracion(listaPagos, m_tramiteInm);
                        frm.ShowDialog(this);

                        DialogResult dlgRes = frm.DialogResult;
                        // On OK the payments are reset and reloaded so the grid shows the stored
                        // exoneration; any other result writes "0" back into the row's exoneration
                        // cell and RefreshEdit redraws the cell being edited.
                        if (dlgRes == DialogResult.OK)
                        {
                            InicializaPagos();
                            CargarPagos();
                        }
                        else
                        {
                            gridPagos.Rows[fila].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";
                            gridPagos.RefreshEdit();
                        }
                    }
                    else
                    {
                        // Declining the confirmation also sets the cell to "0", so a mark entered
                        // in the grid does not remain after the user answers No.
                        gridPagos.Rows[fila].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";
                        gridPagos.RefreshEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary> 
        /// Asociar Representante Legal
        /// </summary>
        private void cmdEtapaBenAsociarRep_Click(object sender, EventArgs e)
        {
            // Without a loaded procedure the click does nothing and shows no message.
            if (m_tramiteInm != null)
            {
                // Stages are reloaded first so the ids copied from m_etapaActual below are
                // current.
                CargarEtapas();

                FrmAgregadoBuscar frmAgregado = new FrmAgregadoBuscar("I");
                frmAgregado.ShowDialog(this);
                if (frmAgregado.DialogResult == DialogResult.OK)
                {
                    if (MessageBox.Show("¿Confirme si desea cambiar de Representante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The stage id and guarantor come from the current stage, but the
                        // observations come from the on-screen box, so unsaved observation edits
                        // are stored along with the new representative.
                        EtapaTramiteInm objEtapaTramiteInm = new EtapaTramiteInm();
                        objEtapaTramiteInm.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                        objEtapaTramiteInm.IdGarante = m_etapaActual.IdGarante;
                        objEtapaTramiteInm.Observaciones = ctlObsBen.Text;
                        if (frmAgregado.agregadoSeleccionado != null)
                        {
                            objEtapaTramiteInm.IdRepresentante = frmAgregado.agregadoSeleccionado.IdAgregado;
                            Agregado objAgregado = new Agregado();
                            objAgregado = frmAgregado.agregadoSeleccionado;
                            // Order matters: the stage is modified, the procedure's representative
                            // is updated by the number in ctlTramite, then the procedure is reread
                            // and the stages reloaded so m_tramiteInm and m_etapaActual carry the
                            // new representative.
                            Globales.ServicioRemoto.EtapaTramiteInmModificar(objEtapaTramiteInm, m_etapaActual);
                            Globales.ServicioRemoto.TramiteInmActualizarRepresentante(ctlTramite.Text, objAgregado);
                            m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
                            CargarEtapas();

                            // The representative fields are filled from the selected Agregado
                            // itself rather than from a fresh read.
                            _ctlEtapaBenCodDocRep.Text = frmAgregado.agregadoSeleccionado.IdDocumento;
                            _ctlEtapaBenDocRep.Text = frmAgregado.agregadoSeleccionado.NumeroDoc;
                            ctlEtapaBenNomRazRep.Text = frmAgregado.agregadoSeleccionado.NombreRazon;
                            // Nationality fields are filled only when the selected person has a
                            // nationality id; otherwise those two fields are left as they were.
                            if (frmAgregado.agregadoSeleccionado.IdNacionalidad != null)
                            {
                                _ctlEtapaBenCodigoNacRep.Text = Globales.PaisMaestro[frmAgregado.agregadoSeleccionado.IdNacionalidad].IdPais;
                                ctlEtapaBenNacRep.Text = Globales.PaisMaestro[frmAgregado.agregadoSeleccionado.IdNacionalidad].Nacionalidad;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Quita el Representante de la Persona
        /// </summary>
        private void cmdEtapaBenQuitarRep_Click(object sender, EventArgs e)
        {
            // With no procedure loaded, the else branch shows an error message instead of acting.
            if (m_tramiteInm != null)
            {
                if (MessageBox.Show("¿Desea quitar el Representante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    EtapaTramiteInm objEtapaTramiteInm = new EtapaTramiteInm();
                    // Stages are loaded only after confirmation; unlike the associate action, the
                    // observations here are copied from the stored stage, not from the on-screen
                    // box.
                    CargarEtapas();

                    objEtapaTramiteInm.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                    objEtapaTramiteInm.IdGarante = m_etapaActual.IdGarante;
                    objEtapaTramiteInm.Observaciones = m_etapaActual.Observaciones;
                    // Setting IdRepresentante to null is what detaches the representative from the
                    // stage when it is modified.
                    objEtapaTramiteInm.IdRepresentante = null;

                    _ctlEtapaBenDocRep.Text = null;
                    _ctlEtapaBenCodigoNacRep.Text = null;
                    ctlEtapaBenNacRep.Text = null;
                    ctlEtapaBenNomRazRep.Text = null;

                    // The stage is modified first, then the procedure is reread so the removal
                    // call gets the current object, then the representative is removed from the
                    // procedure and both procedure and stages are read again.
                    Globales.ServicioRemoto.EtapaTramiteInmModificar(objEtapaTramiteInm, m_etapaActual);
                    m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
                    Globales.ServicioRemoto.TramiteInmRetirarRepresentante(m_tramiteInm);
                    m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
                    CargarEtapas();
                }
            }
            else
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary> 
        /// Muestra los datos de la Ficha del Representante
        /// </summary>
        private void cmdEtapaBenFichaRep_Click(object sender, EventArgs e)
        {
            if (m_tramiteInm != null)
            {
                CargarEtapas();
                // The representative id comes from the stage just reloaded; when AgregadoLeer
                // returns null no form is opened.
                Agregado objAgregado = Globales.ServicioRemoto.AgregadoLeer(m_etapaActual.IdRepresentante);
                if (objAgregado != null)
                {
                    FrmRegAgregado frmPersona = new FrmRegAgregado(objAgregado, true);
                    frmPersona.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Aprobar Etapa : Asociar Beneficiario
        /// </summary>
        private void cmdAprobarWP1_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_tramiteInm == null)
                {
                    MessageBox.Show("Ingrese un Número de Trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // For procedure states "D", "S", "E" and "A" the handler only reloads stages and
                // procedure and stops, so no stage is finished or created.
                if (m_tramiteInm.EstadoActual == "D" || m_tramiteInm.EstadoActual == "S" || m_tramiteInm.EstadoActual == "E" || m_tramiteInm.EstadoActual == "A")
                {
                    CargarEtapas();
                    CargarTramite(m_tramiteInm.NumeroTramite);
                    return;
                }
                // When the current stage is reception and still "I", the user may finish it:
                // observations are saved, the stage finalized and stages reloaded so m_etapaActual
                // moves on; answering No stops the handler, while a stage not in "I" just
                // continues below.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
                {
                    if (m_etapaActual.Estado == "I")
                    {
                        DialogResult resultado = MessageBox.Show("¿ Desea finalizar la Etapa  " + m_etapaActual.NombreEtapa + " ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Convert.ToString(resultado) == "Yes")
                        {
                            EtapaTramiteInm objEtapaTramiteInm = new EtapaTramiteInm();
                            objEtapaTramiteInm.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                            objEtapaTramiteInm.IdGarante = m_etapaActual.IdGarante;
                            objEtapaTramiteInm.Observaciones = ctlObsBen.Text;
                            objEtapaTramiteInm.IdRepresentante = m_etapaActual.IdRepresentante;
                            Globales.ServicioRemoto.EtapaTramiteInmModificar(objEtapaTramiteInm, m_etapaActual);
                            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                            CargarEtapas();
                        }
                        else if (Convert.ToString(resultado) == "No")
                        {
                            return;
                        }
                    }
                }
                // All steps that follow need a beneficiary; without m_persona the user is asked to
                // associate one.
                if (m_persona != null)
                {
                    // validarExtranjeroRestriccion and ValidarTramPrevio run without gating this
                    // handler, while a false result from ValidarPersonaFecPerm or
                    // ValidarPersonaPasaporte ends it.
                    validarExtranjeroRestriccion();

                    if (!ValidarPersonaFecPerm())
                    {
                        return;
                    }

                    if (!ValidarPersonaPasaporte())
                    {
                        return;
                    }
                    ValidarTramPrevio();

                    // Only the beneficiary-association stage goes further, and only for an
                    // operator holding the APROETAASOC_BEN permission; other stages end here
                    // silently.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                    {
                        if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                        {
                            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN", true, true))
                            {
                                return;
                            }
                        }

                        DialogResult resultado = MessageBox.Show("¿ Desea finalizar la Etapa  " + m_etapaActual.NombreEtapa + " ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Convert.ToString(resultado) == "Yes")
                        {
                            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                            {
                                // Observations from the on-screen box and the current
                                // representative are saved even when the stage is no longer "I";
                                // the finishing steps below run only while it is still "I".
                                EtapaTramiteInm objEtapaTramiteInm = new EtapaTramiteInm();
                                objEtapaTramiteInm.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                                objEtapaTramiteInm.IdGarante = m_etapaActual.IdGarante;
                                objEtapaTramiteInm.Observaciones = ctlObsBen.Text;
                                objEtapaTramiteInm.IdRepresentante = m_etapaActual.IdRepresentante;

                                Globales.ServicioRemoto.EtapaTramiteInmModificar(objEtapaTramiteInm, m_etapaActual);

                                if (m_etapaActual.Estado == "I")
                                {
                                    // After the stage is finalized, the expedient is reread by
                                    // procedure number and a detail row is built from the
                                    // beneficiary's names, sex, birth date, nationality, category
                                    // and identity document, then registered.
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    m_expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramiteSimple(m_tramiteInm.NumeroTramite);
                                    DetalleExpediente objDetExpediente = new DetalleExpediente(m_expediente.NumeroExpediente, m_persona.ApellidoPaterno, m_persona.ApellidoMaterno,
                                                                        m_persona.Nombre, m_persona.Sexo, m_persona.FechaNacimiento, m_persona.IdPaisNacionalidad,
                                                                        m_persona.IdCalidad, m_persona.IdDocIdentidad, m_persona.NumDocIdentidad, true);
                                    Globales.ServicioRemoto.DetalleExpedienteRegistrar(objDetExpediente);

                                    // The associate button is disabled once the association stage
                                    // has been finished.
                                    cmdAsociar.Enabled = false;
                                    CargarEtapas();
                                    // The next stage, keyed by ID_ETAPA_CONFOR_UCI, is registered
                                    // with state "I" and the configured dependency; the
                                    // representative and stage id it carries are read from
                                    // m_etapaActual after the reload on the line above.
                                    int IdEtapa = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]);
                                    EtapaTramiteInm objEtapaTramite = new EtapaTramiteInm(m_tramiteInm.NumeroTramite, IdEtapa, Globales.DependenciaConfigurada, null,
                                                      "I", null, m_etapaActual.IdRepresentante, null, m_etapaActual.IdEtapa, "", true);
                                    Globales.ServicioRemoto.EtapaTramiteInmRegistrar(objEtapaTramite);
                                    CargarEtapas();
                                    // The approve button is disabled after the next stage is
                                    // created, so the same stage cannot be finished again from
                                    // this screen.
                                    cmdAprobarWP1.Enabled = false;
                                }

                                // CrearWSTRAmiteSIGE runs after a Yes for the association stage
                                // whether or not the stage was still "I".
                                CrearWSTRAmiteSIGE();
                            }
                        }
                        else if (Convert.ToString(resultado) == "No")
                        {
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Asocie un Beneficiario al Trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Carga los datos de la etapa seleccionada
        /// </summary>
        private void gridEtapasWP1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Rows entered while the grid has no current row are ignored.
                if (gridEtapasWP1.CurrentRow != null)
                {
                    // The panel and representative group are cleared first so values from the
                    // previously entered stage do not remain when the new one has no
                    // representative.
                    Funciones.LimpiarControles(grpEtapaWP1, true, false, true);
                    Funciones.LimpiarControles(grpRepEtapaBen, false, true, true);
                    // The stage is reread from the service by the id of the row's bound item, so
                    // the panel shows stored state rather than the grid's copy; its representative
                    // is then read by id and may come back null.
                    EtapaTramiteInm objEtapa = Globales.ServicioRemoto.EtapaTramiteInmLeer(((EtapaTramiteInm)gridEtapasWP1.Rows[e.RowIndex].DataBoundItem).IdEtapaTramite);
                    Agregado objRepresentante = Globales.ServicioRemoto.AgregadoLeer(objEtapa.IdRepresentante);
                    // The stage number is the row index plus one padded to two digits: index 0
                    // gives "01", index 9 gives "10".
                    lblNumEtapaWP1.Text = Convert.ToString(e.RowIndex + 1).PadLeft(2, '0');
                    lblNombreEtapaWP1.Text = objEtapa.NombreEtapa;
                    // Any state other than "I" is shown as FINALIZADO.
                    ctlEstadoEtapaWP1.Text = "ESTADO : " + ((objEtapa.Estado == "I") ? "INICIADO" : "FINALIZADO");
                    // Observations are loaded into the box only for the reception and
                    // beneficiary-association stages.
                    if (objEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
                    {
                        ctlObsBen.Text = objEtapa.Observaciones;
                    }
                    if (objEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                    {
                        ctlObsBen.Text = objEtapa.Observaciones;
                    }
                    if (objRepresentante != null)
                    {
                        _ctlEtapaBenCodDocRep.Text = objRepresentante.IdDocumento;
                        _ctlEtapaBenDocRep.Text = objRepresentante.NumeroDoc;
                        _ctlEtapaBenCodigoNacRep.Text = objRepresentante.IdNacionalidad;
                        // The nationality lookup runs only when the representative has a
                        // nationality, since the country table is keyed by it.
                        ctlEtapaBenNacRep.Text = objRepresentante.IdNacionalidad != null ? Globales.PaisMaestro[objRepresentante.IdNacionalidad].Nacionalidad : "";
                        ctlEtapaBenNomRazRep.Text = objRepresentante.NombreRazon;
                    }
                    // The representative buttons are usable only for those two stages: associate
                    // when the stage is "I" and no document code is shown, ficha whenever the
                    // stage has a representative id, remove only when it is "I" and has one.
                    if ((objEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"])) || (objEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                    {
                        // The group's Tag holds the representative's IdAgregado, or an empty
                        // string when the stage has none.
                        grpRepEtapaBen.Tag = (objRepresentante != null) ? (object)objRepresentante.IdAgregado : "";
                        cmdEtapaBenAsociarRep.Enabled = ((objEtapa.Estado == "I" && _ctlEtapaBenCodDocRep.Text == "") ? true : false);
                        cmdEtapaBenFichaRep.Enabled = ((objEtapa.IdRepresentante.HasValue) ? true : false);
                        if (objEtapa.Estado == "I")
                        {
                            if (objEtapa.IdRepresentante.HasValue)
                            {
                                cmdEtapaBenQuitarRep.Enabled = true;
                            }
                            else
                            {
                                cmdEtapaBenQuitarRep.Enabled = false;
                            }
                        }
                        else
                        {
                            cmdEtapaBenQuitarRep.Enabled = false;
                        }
                        // Observations become read-only once the stage state is "F"; any other
                        // state leaves them editable.
                        ctlObsBen.ReadOnly = ((objEtapa.Estado == "F") ? true : false);
                    }
                    else
                    {
                        cmdEtapaBenAsociarRep.Enabled = false;
                        cmdEtapaBenFichaRep.Enabled = false;
                        cmdEtapaBenQuitarRep.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while reading the stage or representative are passed to
                // SimException.LanzarError, leaving the panel as far as it was filled.
                SimException.LanzarError(ex);
            }
        }
    }
}
