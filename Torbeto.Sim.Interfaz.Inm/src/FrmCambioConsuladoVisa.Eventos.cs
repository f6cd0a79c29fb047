/*
 * Event handlers for a Windows Forms screen that handles a consulate-change procedure for a visa.
 * They load the procedure through the userTramite1 control, link it to an earlier visa-request
 * procedure, save the requested consulate, and open dialogs for the foreign-affairs letter,
 * notifications, attachments, the route sheet and a beneficiary's record. The handlers share state
 * through form fields. tramiteInmActual and m_etapaActual are set when userTramite1 raises
 * TramiteCargado, and tramiteInmActual is cleared when it raises LimpiarControles. Handlers that
 * need a procedure check tramiteInmActual first and stop, often with a message, when nothing is
 * loaded. Reads and writes go through Globales.ServicioRemoto, and after the letter, notification
 * and association flows the form calls ActualizarTramite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Microsoft.Office.Interop.Word;
using DataTable = Microsoft.Office.Interop.Excel.DataTable;
using ListBox = System.Windows.Forms.ListBox;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioConsuladoVisa : Form
    {

        #region Constructores y Destructores de la clase

        /// <summary>
        /// Master data is loaded first so that the consulate and master lookups used later are
        /// ready.
        /// </summary>
        private void FrmCambioConsuladoVisa_Load(object sender, EventArgs e)
        {
            LlenarMaestros();
            // With no preset numTramite, the search dialog of userTramite1 opens at once and the
            // deny, withdrawal, abandonment and not-presented options are enabled. With a preset
            // number, the control is rebuilt for that number with the CAMCONVISA type.
            if (numTramite == null)
            {
                userTramite1.cmdBuscarTramite_Click(sender, new EventArgs());
                userTramite1.MostrarDenegar = true;
                userTramite1.MostrarDesestimiento = true;
                userTramite1.MostrarAbandono = true;
                userTramite1.MostrarNoPresentada = true;
            }
            else
            {
                //Removemos el control y lo volvemos a inicilizar esto para que carge el control
                tabPage1.Controls.Remove(userTramite1);
                // A freshly built instance has none of the designer's event subscriptions, so
                // every handler is attached again before the control goes back at its old
                // position. Missing one would leave that event unhandled.
                userTramite1 = new UserTramite(numTramite, TipoTramiteIMN.CAMCONVISA);
                userTramite1.EtapasAprobar += userTramite1_EtapasAprobar;
                userTramite1.EtapasRegistrar += userTramite1_EtapasRegistrar;
                userTramite1.LimpiarControles += userTramite1_LimpiarControles;
                userTramite1.TramiteCargado += userTramite1_TramiteCargado;
                userTramite1.Location = new System.Drawing.Point(1, 4);
                tabPage1.Controls.Add(userTramite1);
            }
        }

        #endregion

        #region Métodos

        private void cmdBuscarTramiteAnt_Click(object sender, EventArgs e)
        {
            // A visa request can only be linked once the procedure is past reception. Both a null
            // stage and the reception stage id read from ParametroMaestro block it.
            if (m_etapaActual == null || m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                MessageBox.Show("Debe registrar etapa de Asociación", "Mensaje", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            FrmTramiteBuscar frm = new FrmTramiteBuscar();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // Only procedures whose type id equals m_tipoTramiteVisa can be linked as the visa
                // request.
                if (frm.ResultadoTramite.IdTipoTramite != m_tipoTramiteVisa)
                {
                    MessageBox.Show("El Tramite seleccionado no es un tramite de Solicitud de Visas.", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ctlTramiteAnt.Text = frm.ResultadoTramite.NumeroTramite;
                ctlIpoTramite.Text = frm.ResultadoTramite.DescTipoTramite;

                // Validating is called by hand so that picking from the dialog runs the same
                // association path as typing a number. The new CancelEventArgs is not read
                // afterwards, so a cancel set inside has no effect here.
                ctlTramiteAnt_Validating(ctlTramiteAnt, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Errors are shown in lblMensaje instead of a dialog. The checks run in order: a consulate
        /// code must be typed, a procedure must be loaded, and a visa must be linked, because the
        /// visa's IdConsulado becomes the previous consulate.
        /// </summary>
        private void cmdGrabarConsulado_Click(object sender, EventArgs e)
        {

            if (ctlCodConsuladoNew.Text == "")
            {
                lblMensaje.Text = "Debe Ingresar Nuevo Consulado";
                ctlCodConsuladoNew.Focus();
                return;
            }
            if (tramiteInmActual == null)
            {
                lblMensaje.Text = "No existe ningun Tramite seleccionado, No puede puede ver Oficio";
                return;
            }
            if (m_visa == null)
            {
                lblMensaje.Text = "El Tramite de cambio de consulado Nro: " + tramiteInmActual.NumeroTramite +
                                  " \r\n No Presenta Visa Asociado.";
                return;
            }
            // When no CambioConsulado exists yet, a new one is built, kept in m_consulado and
            // registered. Otherwise a new object with the same three fields goes to the modify
            // call, and m_consulado keeps its earlier values.
            if (m_consulado == null)
            {
                m_consulado = new CambioConsulado();
                m_consulado.NumeroTramite = tramiteInmActual.NumeroTramite;
                m_consulado.IdConsAnterior = m_visa.IdConsulado;
                m_consulado.IdConsSolicitado = ctlCodConsuladoNew.Text;
                Globales.ServicioRemoto.CambioConsuladoRegistrar(m_consulado);
                lblMensaje.Text = "Consulado Registrado Correctamente";
            }
            else
            {
                CambioConsulado consulado = new CambioConsulado();
                consulado.NumeroTramite = tramiteInmActual.NumeroTramite;
                consulado.IdConsAnterior = m_visa.IdConsulado;
                consulado.IdConsSolicitado = ctlCodConsuladoNew.Text;
                Globales.ServicioRemoto.CambioConsuladoModificar(consulado);
                lblMensaje.Text = "Consulado Actualizar Correctamente";
            }
        }

        //Generar documento Oficio a Relaciones Exteriores 
        private void cmdOficio_Click(object sender, EventArgs e)
        {
            // FrmOficio is built from the visa and the consulate change, so both must exist before
            // the letter can be opened.
            if (m_visa == null)
            {
                MessageBox.Show(
                    "El Tramite de cambio de consulado Nro: " + (tramiteInmActual != null ? tramiteInmActual.NumeroTramite : "") +
                    " \r\n No Presenta Visa Asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (m_consulado == null)
            {
                MessageBox.Show("Para generar Oficio Relaciones Exteriores tramite debe tener Registrado Consulado.",
                    "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ctlCodConsuladoNew.Focus();
                return;
            }
            // When CargarOficio has found a letter, it is passed to FrmOficio for editing;
            // otherwise the dialog starts a new one. After either dialog the letter is read again,
            // so the number and send date shown match what was saved, or are blanked when none
            // exists.
            if (m_DocumentoOficios == null)
            {
                FrmOficio frmOficio = new FrmOficio(tramiteInmActual, m_consulado, m_visa);
                frmOficio.ShowDialog();
                CargarOficio(tramiteInmActual.NumeroTramite);
                if (m_DocumentoOficios == null)
                {
                    ctlInforme.Text = "";
                    ctlFechaInforme.Text = "";
                }
                else
                {
                    ctlInforme.Text = m_DocumentoOficios.NumeroDoc;
                    ctlFechaInforme.Text = Convert.ToString(m_DocumentoOficios.FechaEnvio);
                }
            }
            else
            {
                FrmOficio frmOficio = new FrmOficio(tramiteInmActual, m_consulado, m_visa, m_DocumentoOficios);
                frmOficio.ShowDialog();
                CargarOficio(tramiteInmActual.NumeroTramite);
                if (m_DocumentoOficios == null)
                {
                    ctlInforme.Text = "";
                    ctlFechaInforme.Text = "";
                }
                else
                {
                    ctlInforme.Text = m_DocumentoOficios.NumeroDoc;
                    ctlFechaInforme.Text = Convert.ToString(m_DocumentoOficios.FechaEnvio);
                }
            }
            // The procedure is refreshed whether or not the dialog saved anything.
            ActualizarTramite();
        }


        private void ctlNotificar_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, no puede generar ninguna notificación",
                    "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The permission checked depends on m_notificacion: creating a notification needs
            // EDITAR_NOTIFIC, and reopening an existing one needs IMPRIMIR_NOTIFICACION.
            if (m_notificacion == null)
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_NOTIFIC"))
                    return;
            }
            else
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_NOTIFICACION"))
                    return;
            }
            try
            {
                // Which dialog opens depends on the text box instead: an empty number opens a new
                // notification with the "N" argument, and any other value reopens m_notificacion
                // with its own state.
                if (ctlNotificacion.Text == "")
                {
                    var frmnotificacion = new FrmNotificacion(tramiteInmActual, "N");
                    frmnotificacion.ShowDialog();
                    // The number and emission date shown are replaced only when the dialog hands
                    // back a notification. Closing it without one keeps the previous values.
                    if (frmnotificacion.notificacion != null)
                    {
                        ctlNotificacion.Text = Convert.ToString(frmnotificacion.notificacion.NumeroNot);
                        ctlFechaNotificacion.Text = frmnotificacion.notificacion.FechaHoraEmision.ToShortDateString();
                    }
                }
                else
                {
                    var frmnotificacion = new FrmNotificacion(m_notificacion, m_notificacion.Estado);
                    frmnotificacion.ShowDialog();
                    if (frmnotificacion.notificacion != null)
                    {
                        ctlNotificacion.Text = Convert.ToString(frmnotificacion.notificacion.NumeroNot);
                        ctlFechaNotificacion.Text = frmnotificacion.notificacion.FechaHoraEmision.ToShortDateString();
                    }
                }
                ActualizarTramite();
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the dialog is passed to
                // SimException.LanzarError.
                SimException.LanzarError(ex);
            }
        }

        private void cmdBenFicha_Click(object sender, EventArgs e)
        {
            // m_persona is set by GridBeneficiario_RowEnter, so the record opens in Explorar mode
            // only after a beneficiary row has been entered.
            if (m_persona != null)
            {
                var frmBeneficiario = new FrmExtranjero(m_persona, EstadosForm.Explorar);
                frmBeneficiario.ShowDialog();
            }
        }

        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            // Attachments are listed by procedure number and by the beneficiary's IdCalidad, so
            // both a procedure and a beneficiary must be present.
            if ((tramiteInmActual != null) && (tramiteInmActual != null) && (m_persona != null))
            {
                var frm = new FrmRequisito(tramiteInmActual.NumeroTramite, m_persona.IdCalidad, false)
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                frm.ShowDialog();
            }
        }

        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                var frmHojaRuta = new FrmHojaRuta(tramiteInmActual);
                frmHojaRuta.ShowDialog();
            }
        }

        private void userTramite1_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            // A null procedure still overwrites tramiteInmActual before the early return, so the
            // form then behaves as if nothing were loaded.
            tramiteInmActual = m_tramiteInm;
            if (tramiteInmActual != null)
            {
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
            }
            if (tramiteInmActual == null)
                return;

            // Any state other than "P" puts the form, the stages and the procedure control into
            // read-only mode and hides RetroE. State "P" leaves editing on and shows it.
            if (tramiteInmActual.EstadoActual != "P")
            {
                ActivarControles(false);
                userEtapas1.ControlEtapaModoLectura(true);
                userTramite1.ActivarControlesporEstado(false);
                userEtapas1.RetroEMostrar(false);
            }
            else
            {
                if (tramiteInmActual.EstadoActual == "P")
                {
                    userEtapas1.RetroEMostrar(true);
                }
            }
            // Additional data is loaded with the type id of the loaded procedure itself.
            CargarDatosAdicionales(tramiteInmActual.IdTipoTramite);
        }

        private void userTramite1_LimpiarControles(object sender, ref bool Cancelar)
        {
            // The visa, document and beneficiary groups are emptied. The two groups that read-only
            // mode may have disabled are then enabled again, so the next procedure starts
            // editable.
            Funciones.LimpiarControles(grupoDatosVisa, true, true, true);
            Funciones.LimpiarControles(grupoDocumento, true, true, true);
            Funciones.LimpiarControles(grupoVisa, true, true, true);
            Funciones.LimpiarControles(panel1, true, false, true);
            Funciones.LimpiarControles(grupoBeneficiario, true, false, true);
            grupoDocumento.Enabled = true;
            grupoDatosVisa.Enabled = true;
            userTramite1.ActivarControlesporEstado(true);
            // Dropping the current trámite makes every handler that checks tramiteInmActual
            // treat the form as having nothing loaded.
            tramiteInmActual = null;
            userEtapas1.RetroEMostrar(true);
            GridBeneficiario.DataSource = null;
            existe3 = true;
        }

        private void userEtapas1_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite,
            ref bool Cancelar)
        {
            // Stage approval from userEtapas1 is vetoed through Cancelar whenever validarEtapas
            // rejects the stage being approved.
            if (!validarEtapas(etapaActual))
                Cancelar = true;
        }

        //metodo que se ejecuta a traves de autiliotas del tramite y pone en modo aprobar
        private void userTramite1_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            // Stages are reloaded before approval so userEtapas1 works on current data.
            // m_etapaActual is then read again from tramiteInmActual, so later checks such as the
            // one in cmdBuscarTramiteAnt_Click see the stage left after approval.
            if (tramiteInm != null)
            {
                CargarDatosAdicionales(m_tipoTramite);
                userEtapas1.CargarEtapas(tramiteInm);
                userEtapas1.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
            }
        }

        //metodo que se ejecuta a traves de autiliotas del tramite y pone en modo edicion
        private void userTramite1_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            // Registration follows the same order as approval: reload the stages, run the action,
            // then read m_etapaActual again.
            if (tramiteInm != null)
            {
                CargarDatosAdicionales(m_tipoTramite);
                userEtapas1.CargarEtapas(tramiteInm);
                userEtapas1.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
            }
        }

        private void TabCambioConsulado_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The switch uses the tab's Name; a tab whose name matches no case passes with no
            // action.
            switch (TabCambioConsulado.SelectedTab.Name)
            {
                case "tabPage1": //datos del tramite
                {
                    // Returning to the procedure tab refreshes the procedure and reloads the stage
                    // summary in userTramite1.
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userTramite1.CargarEtapas(tramiteInmActual);
                    }
                    break;
                }
                case "tabPage2": //etapas
                {
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userEtapas1.CargarEtapas(tramiteInmActual);
                        // For a procedure in any state other than "P", stages and payments are
                        // also forced into read-only mode.
                        if (tramiteInmActual.EstadoActual != "P")
                        {
                            userTramite1.ActivarControlesporEstado(false);
                            userEtapas1.ControlEtapaModoLectura(true);
                            userPagos1.ControlPagoModoLectura(true);
                        }
                    }
                    else
                    {
                        // Opening stages, payments or beneficiaries with no procedure loaded sends
                        // the user back to the first tab with a warning.
                        TabCambioConsulado.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pude mostrar Etapas del Trámite",
                            "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                }
                case "tabPage3": //pagos
                {
                    if (tramiteInmActual != null)
                    {
                        userPagos1.CargarPagos(tramiteInmActual, "G", false, 0);
                    }
                    else
                    {
                        TabCambioConsulado.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pude mostrar Etapas del Trámite",
                            "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                }
                case "PageBeneficiario ":
                {
                    if (tramiteInmActual == null)
                    {
                        TabCambioConsulado.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pude mostrar Etapas del Trámite",
                            "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                }
            }
        }

        private void ctlTramiteAnt_Validating(object sender, CancelEventArgs e)
        {
            // A lookup is made when the box is full to MaxLength or holds any non-blank text. A
            // number that finds nothing cancels validation and keeps focus in the box, while
            // declining the confirmation clears both boxes instead.
            if (ctlTramiteAnt.Text.Length == ctlTramiteAnt.MaxLength || ctlTramiteAnt.Text.Trim() != "")
            {
                m_tramiteInmVisa = Globales.ServicioRemoto.TramiteInmLeer(ctlTramiteAnt.Text, false);
                if (m_tramiteInmVisa != null)
                {
                    if (MessageBox.Show(
                            "Desea Asociar Tramite de Solicitud de Visa Nro.  " + m_tramiteInmVisa.NumeroTramite +
                            " \r\n A tramite de Cambio de Consulado de Visa ... ?",
                            "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        ctlTramiteAnt.Text = "";
                        ctlIpoTramite.Text = "";
                        ctlTramiteAnt.Focus();
                        return;
                    }

                    // CargarTramiteOrigen returns whether the visa procedure has beneficiaries.
                    // When it has none, validation is cancelled and nothing is linked.
                    bool ExistenBeneficiarios = CargarTramiteOrigen(ctlTramiteAnt.Text);

                    if (ExistenBeneficiarios)
                    {
                        // Obtengo los beneficiarios asociados al tramite
                        CargarListaBeneficiarios(tramiteInmActual.NumeroTramite);

                        //Desasocio los Benficiarios que estan asociados al tramite
                        foreach (var tramite in m_listaBeneficiarios)
                        {
                            // The current beneficiaries are detached one at a time before the
                            // m_listaBeneficiariosVisa list is attached under the configured
                            // dependency. This keeps the old and new sets from being linked at the
                            // same time.
                            Globales.ServicioRemoto.TramiteInmDesasociarPersona(tramite.IdPersona,
                                tramiteInmActual.NumeroTramite);
                        }
                        Globales.ServicioRemoto.TramiteInmAsociarPersona(m_listaBeneficiariosVisa, tramiteInmActual,
                            Globales.DependenciaConfigurada, "Asociación");
                        // The visa procedure is stored as the origin of the current one.
                        Globales.ServicioRemoto.TramiteActualizarTramiteOrigen(tramiteInmActual.NumeroTramite,
                            m_tramiteInmVisa.NumeroTramite, "PONER REFERENCIA");
                        // The procedure is refreshed before the SIGE sender update, which reads
                        // m_persona and m_etapaActual.
                        ActualizarTramite();
                        //Actualizamos el remitente en Sige >>
                        ActualizarRemitenteSIGE();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// F12 opens a picker over colConsulado with Sigla and Nombre columns. The chosen
        /// dependency id goes to Tag and its Sigla to the code box. Setting the code raises
        /// TextChanged, which runs BuscarConsulado again.
        /// </summary>
        private void ctlCodConsuladoNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                FrmListaSmall<Dependencia> frm = new FrmListaSmall<Dependencia>(colConsulado, "Consulado");
                frm.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
                frm.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ctlCodConsuladoNew.Tag = frm.Result.IdDependencia;
                    ctlCodConsuladoNew.Text = frm.Result.Sigla;
                    ctlConsuladoNew.Text = frm.Result.Nombre;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here.
                frm.Dispose();
            }
        }

        private void ctlCodConsuladoNew_TextChanged(object sender, EventArgs e)
        {
            BuscarConsulado(ctlCodConsuladoNew.Text, TipoComparacion.Igual);
        }

        private void ctlCodConsuladoNew_Validating(object sender, CancelEventArgs e)
        {
            // A code that BuscarConsulado cannot match exactly is wiped. cmdGrabarConsulado_Click
            // then rejects it as empty.
            if (!BuscarConsulado(ctlCodConsuladoNew.Text, TipoComparacion.Igual))
            {
                ctlCodConsuladoNew.Text = "";
            }
        }

        private void GridBeneficiario_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((GridBeneficiario.RowCount > 0) && (GridBeneficiario.CurrentCell != null))
            {
                try
                {
                    // The grid rows are bound to Persona objects. m_persona is replaced only while
                    // a procedure is loaded; otherwise the previous person, if any, is shown
                    // again.
                    if (tramiteInmActual != null)
                    {
                        m_persona = (Persona) GridBeneficiario.Rows[e.RowIndex].DataBoundItem;
                    }
                    if (m_persona == null)
                        return;

                    ctlBenNombres.Text = m_persona.Nombre;
                    ctlBenApellidoPat.Text = m_persona.ApellidoPaterno;
                    ctlBenApellidoMat.Text = m_persona.ApellidoMaterno;

                    // Nationality is shown as the country id, a dash and the nationality text,
                    // both read from PaisMaestro.
                    ctlBenNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].IdPais
                                              + " - " +
                                              Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;

                    ctlBenFechaNac.Text = m_persona.FechaNacimiento.ToShortDateString();
                    ctlNumPasaporte.Text = (m_persona.UltimoPasaporte != null)
                        ? m_persona.UltimoPasaporte
                        : "";
                    // Any sex code other than "F" is shown as Masculino.
                    ctlSexo.Text = (m_persona.Sexo == "F") ? "Femenino" : "Masculino";
                    m_tipoCalidad = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo.ToString();

                    Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);

                    DateTime fechaNacimiento;
                    // Age is measured against the server date, not the local clock, by parsing
                    // back the short date just written. A result of 34 shows as "(34 años )", and
                    // zero or a negative value shows as "( 0 años )".
                    DateTime fechaActual = Globales.ServicioRemoto.FechaActual().Date;
                    int edad;
                    if (DateTime.TryParse(ctlBenFechaNac.Text, out fechaNacimiento))
                    {
                        edad = Funciones.CalcularEdad(fechaNacimiento, fechaActual);
                        if (edad > 0)
                        {
                            ctlEdad.Text = "(" + edad.ToString() + " años )";
                        }
                        else
                        {
                            ctlEdad.Text = "( 0 años )";
                        }
                    }
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        private void GridBeneficiario_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Only the rows just added are filled: with e.RowIndex 3 and e.RowCount 2, rows 3 and
            // 4 get descriptions.
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow Row = GridBeneficiario.Rows[e.RowIndex + i];
                object valueProf = Row.Cells["dataGridViewTextBoxColumn6"].Value;
                object valueEstadoNacimiento = Row.Cells["dataGridViewTextBoxColumn7"].Value;
                object valueCalidadM = Row.Cells["dataGridViewTextBoxColumn10"].Value;
                // Each code cell that holds a value is looked up in its master (profession, civil
                // state, migratory quality) and the description is written to its display column.
                // Null cells skip the lookup.
                if (valueProf != null)
                {
                    Row.Cells["ProfesionDesc"].Value =
                        Globales.ProfesionMaestro[Convert.ToString(valueProf)].Descripcion;
                }
                if (valueEstadoNacimiento != null)
                {
                    Row.Cells["EstadoCivil"].Value =
                        Globales.EstadoCivilMaestro[Convert.ToString(valueEstadoNacimiento)].Descripcion;
                }
                if (valueCalidadM != null)
                {
                    Row.Cells["CalidadMigratoria"].Value =
                        Globales.CalidadMigratoriaMaestro[Convert.ToInt32(valueCalidadM)].Descripcion;
                }
            }
        }

        /// <summary>
        /// The beneficiary's name is sent as the sender of the procedure's file in the wssige
        /// service. This happens only when parameter SIGETRAMITE equals "1" and the SIGE record has
        /// a non-zero IdRutaSige. Exceptions are caught and written to the console, so the
        /// association flow that calls this continues.
        /// </summary>
        public void ActualizarRemitenteSIGE()
        {
            try
            {
                if (Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") == "1")
                {
                    m_tramiteSige = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(
                        tramiteInmActual.NumeroTramite, m_etapaActual.IdEtapa);
                    // A route id of zero means there is no movement route to update, so the remote
                    // call is skipped.
                    if (m_tramiteSige.IdRutaSige == 0)
                    {
                        Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                    }
                    else
                    {
                        Torbeto.Sim.Interfaz.Comun.wssige.wssige surveyCollector = new Torbeto.Sim.Interfaz.Comun.wssige.wssige();
                        // The sender text has the form "ApellidoPaterno ApellidoMaterno, Nombre".
                        String remitenteActualizado = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " +
                                                      m_persona.Nombre;
                        Torbeto.Sim.Interfaz.Comun.wssige.actualizarRemitente updateRemitente = new Torbeto.Sim.Interfaz.Comun.wssige.actualizarRemitente();
                        updateRemitente.nroexpediente = tramiteInmActual.NumeroTramite;
                        updateRemitente.remitente = remitenteActualizado;
                        Torbeto.Sim.Interfaz.Comun.wssige.actualizarRemitenteResponse updaRemi = surveyCollector.actualizarRemitente(updateRemitente);
                        Console.WriteLine(" filas afectadas : " + updaRemi);
                        Console.WriteLine("1.0 [REQUEST] " + surveyCollector.Url);
                    }
                }
                

            }
            catch (Exception exc)
            {
                Console.WriteLine("Exception atrapada....{0}", exc);
            }

        }

        #region Oficio Relaciones

        /// <summary>
        /// The foreign-affairs letter is searched under three document-type ids from
        /// ParametroMaestro, in fixed order, stopping at the first hit. m_DocumentoOficios stays
        /// null when none is found, and cmdOficio_Click uses that to choose between creating and
        /// editing.
        /// </summary>
        private void CargarOficio(string tramite)
        {
            m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite,
                Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
            if (m_DocumentoOficios == null)
            {
                m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite,
                    Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
            }

            if (m_DocumentoOficios == null)
            {
                m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite,
                    Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
            }
        }

        #endregion

        #endregion

    }
}
