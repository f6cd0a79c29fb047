/*
 * Loads a residence-extension trámite into the form, checks the associated person's last migratory
 * movement, and builds and checks the payment grid. CargarTramite reads the trámite by number and
 * resets the form. It then sets pictures and enabled controls from the trámite's state and current
 * stage, and loads the person, stages and extensions. ValidarMovimientoMigratorio uses m_persona,
 * m_extranjero and m_movmigraLista to work out the stay expiry in m_fechaVen; m_extranjero and
 * m_movmigraLista are also read by CargarTramite. Remote-service errors are passed to
 * SimException.LanzarError and the methods return false, 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmTramite : Form
    {
        #region Metodos (9)

        // Private Methods (9) 
        private bool ValidarTramite()
        {
            if (m_tramiteInm != null)
            {
                int IdUsuario = m_tramiteInm.IdUsrActual;
                int IdOperadorActual = Globales.UsuarioActual.IdOperador;

                if (m_persona == null)
                {
                    MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmdAsociar.Focus();
                    return false;
                }
            }
            // This check runs whether or not a trámite is loaded, so the result depends only on
            // whether m_persona is set.
            if (m_persona == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmdAsociar.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the person's latest migratory movement and creates an Extranjero record if there
        /// is none. It may copy the movement's quality onto the person and works out the stay
        /// expiry into m_fechaVen. It returns false only on the three movement checks, each of
        /// which sets lblMensaje. An expired extension only sets the label, and the method still
        /// returns true.
        /// </summary>
        private bool ValidarMovimientoMigratorio()
        {
            // Asks for at most one movement; every check below treats element 0 as the person's
            // last movement, as the messages say.
            m_movmigraLista =Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
            if (m_movmigraLista.Count == 0)
            {
                lblMensaje.Text = "El Extranjero no registra Movimientos Migratorios\r\ndebe regularizar datos del Movimiento Migratorio";
                return false;
            }
            // A last movement of type "S" is rejected, because the message requires the last
            // movement to be an entry.
            if (m_movmigraLista[0].Tipo == "S")
            {
                lblMensaje.Text = "El Ultimo Movimiento Migratorio debe ser un Ingreso\r\ndebe regularizar datos del Movimiento Migratorio ";
                return false;
            }
            // A movement whose quality has master type "N" is rejected, matching the "No Definido"
            // wording of the message.
            if (Globales.CalidadMigratoriaMaestro[m_movmigraLista[0].IdCalidad].Tipo == "N")
            {
                lblMensaje.Text = "El ultimo movimiento migratorio de la persona fue con \r\nCalidad Migratoria <<No Definido>>.Regularizar su Mov. Migratorio antes de continuar";
                return false;
            }
            // With no Extranjero record, one is built from the person's data plus fixed defaults,
            // stored, and read back.
            if (m_extranjero == null)
            {
                m_extranjero = new Extranjero(
                        m_persona.Nombre,
                        m_persona.ApellidoPaterno,
                        m_persona.ApellidoMaterno,
                        m_persona.FechaNacimiento,
                        m_persona.Sexo,
                        m_persona.IdEstadoCivil,
                        m_persona.IdProfesion,
                        m_persona.IdCalidad,
                        m_persona.IdPaisNacimiento,
                        m_persona.IdPaisResidencia,
                        m_persona.IdPaisNacionalidad,
                        null,
                        null,
                        null,
                        null,
                        0,
                        null,
                        false,
                        null,
                        null,
                        "",
                        true,
                        "",
                        "000000",
                        "",
                        0,
                        "",
                        null,
                        null,
                        1,
                        1,
                        "NN",
                        null,
                        "");
                m_extranjero.IdPersona = m_persona.IdPersona;
                // The value returned by the add call is stored as IdPersona, and the record is
                // then re-read by the person's id. After this, m_extranjero holds the stored
                // version rather than the locally built object.
                m_extranjero.IdPersona = Globales.ServicioRemoto.ExtranjeroMantenimiento(m_extranjero, EstadosForm.Agregar);
                m_extranjero =Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
            }
            // Only when the person's own quality is undefined, and the last movement has one of
            // the three listed quality ids, is the person's quality replaced by the movement's.
            // The person is then re-read and redisplayed. Any other id leaves the person
            // unchanged.
            if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
            {
                if (m_movmigraLista[0].IdCalidad == 141 ||
                    m_movmigraLista[0].IdCalidad == 41||
                    m_movmigraLista[0].IdCalidad == 40 
                    )
                {
                   Globales.ServicioRemoto.PersonaActualizarCalidadMigratoria(m_persona.IdPersona, m_movmigraLista[0].IdCalidad, "Prorroga de Permanencia");
                   m_persona = Globales.ServicioRemoto.PersonaLeer(m_persona.IdPersona);
                   CargarDatosPersona();
                }
            }

            // With no stored stay end on the Extranjero, the expiry comes either from the first
            // listed extension or from the movement's control date plus its stay days.
            if (!m_extranjero.FechaEstadia.HasValue)
            {
                // CargarProrrogas also fills m_listaProrrogas, which is read at element 0 on the
                // next lines; that read happens only when the count is above zero.
                int nv = CargarProrrogas(m_persona.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                if (nv > 0)
                {
                    cmbFecVecPerm.Text = m_listaProrrogas[0].FechaVencimiento.ToShortDateString();
                    // The date goes through the combo text, so m_fechaVen becomes the displayed
                    // short date at midnight; both the formatting and the parse use the current
                    // culture.
                    m_fechaVen = Convert.ToDateTime(cmbFecVecPerm.Text).Date;
                    // The expiry is saved on the Extranjero only if it is later than the server's
                    // current date.
                    if (m_fechaVen > Globales.ServicioRemoto.FechaActual())
                    {
                       Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(m_extranjero.IdPersona, m_fechaVen, "PONER REFERENCIA");
                    }
                }
                else
                {
                    // Example: a control date of 10 January with Permanencia 90 gives 10 April in
                    // a non-leap year.
                    m_fechaVen = m_movmigraLista[0].FechaControl.AddDays(Convert.ToDouble(m_movmigraLista[0].Permanencia));
                    // The computed expiry is stored and re-read only when no trámite is loaded;
                    // with a trámite, only m_fechaVen is set.
                    if (m_tramiteInm == null)
                    {
                       Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(m_extranjero.IdPersona, m_fechaVen, "PONER REFERENCIA");
                        m_extranjero =Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                    }
                }
            }
            else
            {
                // With a stored stay end, the movement-based date and the stored date are
                // compared, and m_fechaVen ends up as the later of the two.
                DateTime fechaMig = m_movmigraLista[0].FechaControl.AddDays(Convert.ToDouble(m_movmigraLista[0].Permanencia));
                DateTime fechaExt = Convert.ToDateTime(m_extranjero.FechaEstadia);

                if (fechaMig > fechaExt)
                {
                    // This compares against m_fechaVen as it stood before this method, and it
                    // allows a 24-hour grace period. Example: with m_fechaVen at 5 March 00:00 and
                    // m_fechaActual at 5 March 15:00, the new limit is 6 March 00:00, so no
                    // message is shown.
                    if (m_fechaActual > m_fechaVen)
                    {
                        //agrego 24 horas mas a la fecha de vencimiento.
                        m_fechaVen = m_fechaVen.AddHours(24);
                        // When m_fechaVenTemporal is set, it replaces the grace-adjusted date as
                        // the limit for the "not in force" message.
                        if (m_fechaVenTemporal == DateTime.MinValue)
                        {
                            if (m_fechaActual > m_fechaVen)
                            {
                                lblMensaje.Text = "La Prorroga de Permanencia \r\n No se encuentra Vigente.";
                            }
                        }
                        else
                        {
                            if (m_fechaActual > m_fechaVenTemporal)
                            {
                                lblMensaje.Text = "La Prorroga de Permanencia \r\n No se encuentra Vigente.";
                            }
                        }
                    }
                    // The grace-adjusted value is overwritten here, so it only affects the
                    // message.
                    m_fechaVen = fechaMig;
                }
                else
                {
                    // Same grace check as the branch above, used when the stored stay end is the
                    // later date.
                    if (m_fechaActual > m_fechaVen)
                    {
                        m_fechaVen = m_fechaVen.AddHours(24);
                        if (m_fechaVenTemporal == DateTime.MinValue)
                        {
                            if (m_fechaActual > m_fechaVen)
                            {
                                lblMensaje.Text = "La Prorroga de Permanencia \r\n No se encuentra Vigente.";
                            }
                        }
                        else
                        {
                            if (m_fechaActual > m_fechaVenTemporal)
                            {
                                lblMensaje.Text = "La Prorroga de Permanencia \r\n No se encuentra Vigente.";
                            }
                        }
                    }
                    m_fechaVen = fechaExt;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads a trámite by number and fills the form. It returns false if the trámite is
        /// missing, is not of type 56, is still in area "MPA", or has no matching person. Closed
        /// states disable editing; the current stage and the "P" state decide whether approval is
        /// allowed.
        /// </summary>
        private bool CargarTramite(string numero)
        {
            try
            {
                m_tramiteInm =Globales.ServicioRemoto.TramiteInmLeer(numero, false);
                if (m_tramiteInm != null)
                {
                    // The previous trámite's dates, notes, state pictures, beneficiary and
                    // movement fields, and payments are cleared before any checks run, so an early
                    // return does not leave old data on screen.
                    cmbFecVecPerm.Text = "__/__/____";
                    ctlFechaIngresoMov.Text = "__/__/____";
                    ctlObservaciones00.Text = "";
                    picDenegado.Visible = false;
                    picAprobado.Visible = false;
                    picDesestimado.Visible = false;
                    picAband.Visible = false;
                    picNoPresent.Visible = false;
                    
                    Funciones.LimpiarControles(grupoBeneficiario, true, true, true);
                    Funciones.LimpiarControles(grupoMovimiento, true, true, true);
                    InicializaPagos();
                    ActivarControles(true);
                    cmdAprobarProrroga.Visible = true;
                    cmdDenegar01.Visible = true;
                    cmdDesestimar01.Visible = true;
                    cmdLimpiar01.Visible = true;
                    btnAbandono.Visible = true;
                    btnNoPresentada.Visible = true;
                    // Any type id other than 56 is rejected with a message saying it is not an
                    // extension trámite, and controls are switched off.
                    if (m_tramiteInm.IdTipoTramite != 56)
                    {
                        MessageBox.Show("El trámite ingresado no es un trámite de Prórroga de Permanencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                       ActivarControles(false);
                        return false;
                    }
                    // Area "MPA" stops loading with a message that the trámite has not yet been
                    // received by the immigration office.
                    if (m_tramiteInm.IdAreaActual.Trim() == "MPA")
                    {
                        MessageBox.Show("El Trámite: " + m_tramiteInm.NumeroTramite + " aun no a sido recibido \r\n por la Secretaria de Inmigración.", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // States "D" and "S" have different messages but both show the denied picture
                    // and lock the editing controls.
                    if (m_tramiteInm.EstadoActual == "D" || m_tramiteInm.EstadoActual == "S")
                    {
                        if (m_tramiteInm.EstadoActual == "D")
                        {
                            MessageBox.Show("El Trámite: " + m_tramiteInm.NumeroTramite + " Se encuentra Denegado", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("El Trámite: " + m_tramiteInm.NumeroTramite + " Se encuentra Sustraccion de la materia", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        picDenegado.BringToFront();
                        picDenegado.Visible = true;
                        ActivarControles(false);
                        cmdAprobarProrroga.Enabled = false;
                        ctlDiasM.Enabled = false;
                        ctlIdDocumento.Enabled = false;
                        ctlNumeroDocumento.Enabled = false;
                        ctlObservaciones00.Enabled =false;
                        cmdRetroE.Visible = false;
                    }
                    
                    // State "E" is shown as withdrawn and locks the same controls as the other
                    // closed states.
                    if (m_tramiteInm.EstadoActual == "E")
                    {
                        MessageBox.Show("El Trámite: " + m_tramiteInm.NumeroTramite + " Se encuentra Desistido", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        picDesestimado.BringToFront();
                        picDesestimado.Visible = true;
                        ActivarControles(false);
                        cmdAprobarProrroga.Enabled = false;
                        ctlDiasM.Enabled = false;
                        ctlIdDocumento.Enabled = false;
                        ctlNumeroDocumento.Enabled = false;
                        ctlObservaciones00.Enabled = false;
                        cmdRetroE.Visible = false;
                    }
                    // State "N" is shown as not presented, with the same control lock.
                    if (m_tramiteInm.EstadoActual == "N")
                    {
                        MessageBox.Show("El Trámite: " + m_tramiteInm.NumeroTramite + " Se encuentra como No Presentada", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        picNoPresent.BringToFront();
                        picNoPresent.Visible = true;
                        ActivarControles(false);
                        cmdAprobarProrroga.Enabled = false;
                        ctlDiasM.Enabled = false;
                        ctlIdDocumento.Enabled = false;
                        ctlNumeroDocumento.Enabled = false;
                        ctlObservaciones00.Enabled = false;
                        cmdRetroE.Visible = false;
                    }
                    // State "B" is shown as abandoned, with the same control lock.
                    if (m_tramiteInm.EstadoActual == "B")
                    {
                        MessageBox.Show("El Trámite: " + m_tramiteInm.NumeroTramite + " Se encuentra como Abandono", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        picAband.BringToFront();
                        picAband.Visible = true;
                        ActivarControles(false);
                        cmdAprobarProrroga.Enabled = false;
                        ctlDiasM.Enabled = false;
                        ctlIdDocumento.Enabled = false;
                        ctlNumeroDocumento.Enabled = false;
                        ctlObservaciones00.Enabled = false;
                        cmdRetroE.Visible = false;
                    }



                    // State "A" shows the approved picture and locks controls without a message
                    // box.
                    if (m_tramiteInm.EstadoActual == "A")
                    {
                        picAprobado.BringToFront();
                        picAprobado.Visible = true;
                        ActivarControles(false);
                        cmdAprobarProrroga.Enabled = false;
                        ctlDiasM.Enabled = false;
                        ctlIdDocumento.Enabled = false;
                        ctlNumeroDocumento.Enabled = false;
                        ctlObservaciones00.Enabled = false;
                        cmdRetroE.Visible = false;
                    }
                    // Only state "P" shows the retro button; every closed state above hides it.
                    if (m_tramiteInm.EstadoActual == "P")
                    {
                        cmdRetroE.Visible = true;
                    }
                    ctlFechaInicioTramite.Text = m_tramiteInm.FechaHora.ToShortDateString();
                    // An empty end date is shown as an empty text box.
                    ctlFechaFinTramite.Text = m_tramiteInm.FechaFin == null ? "" : m_tramiteInm.FechaFin.ToString();
                    // Dependency ids are looked up in the master dictionary for both the short
                    // code and the full name.
                    ctlCodDepOrigen.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Sigla;
                    ctlCodDepActual.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepActual].Sigla;
                    ctlDepOrigen.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Nombre;
                    ctlDepActual.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepActual].Nombre;
                    ctlObservaciones00.Text = m_tramiteInm.Observaciones;
                    // CargarEtapas must run before the stage scan below, because that scan reads
                    // m_listaEtapaTramite.
                    CargarEtapas(m_tramiteInm.NumeroTramite.Trim());
                    // The person is looked up by trámite number and the trámite's person id; if
                    // none is found, loading stops and returns false.
                    List<Persona> ListaPersona = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(numero, m_tramiteInm.IdPersona);
                    if (ListaPersona.Count == 0)
                    {
                        return false;
                    }
                    m_persona = ListaPersona[0];
                    CargarDatosPersona();
                    // This reads m_extranjero and m_movmigraLista at element 0, so both must be
                    // set once CargarDatosPersona returns. The extension count is shown as the
                    // "vez" number and kept in NroVez.
                    int nv = CargarProrrogas(m_extranjero.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                    lblVez.Text = nv.ToString();
                    NroVez = nv;
                    m_prorroga =Globales.ServicioRemoto.ProrrogaLeer(m_tramiteInm.NumeroTramite, false);
                    // With no saved extension for this trámite, the document type defaults to
                    // "TAM" and the expiry is computed from the Extranjero. Otherwise the saved
                    // document, days and expiry are shown.
                    if (m_prorroga == null)
                    {
                        ctlIdDocumento.Text = "TAM";
                        cmbFecVecPerm.Text = ObtenerFechaVencimiento(m_extranjero).ToShortDateString();
                    }
                    else
                    {
                        ctlIdDocumento.Text = m_prorroga.IdDocumento;
                        ctlNumeroDocumento.Text = m_prorroga.NumeroDoc;
                        ctlDiasM.Text = m_prorroga.Dias.ToString();
                        cmbFecVecPerm.Text = m_prorroga.FechaVencimiento.ToShortDateString();
                    }
                    
                    // The first stage with state "I" is chosen; if none has it, the last stage is
                    // used. Example: states F, F, I, F choose the third stage, and F, F choose the
                    // second.
                    EtapaTramiteInm etapaAct = new EtapaTramiteInm();
                    if (m_listaEtapaTramite.Count > 0)
                    {
                        foreach (EtapaTramiteInm l in m_listaEtapaTramite)
                        {
                            if (l.Estado == "I")
                            {
                                etapaAct = l;
                                break;
                            }
                            else
                            {
                                etapaAct = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1]; 
                            
                            }
                        }
                        // The three stage ids come from the parameter master. If they are
                        // distinct, at most one of the following blocks applies to the chosen
                        // stage.
                        if (etapaAct.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                        {
                            ctlObservacionEtapa01.Text = etapaAct.Observaciones;
                            //si la etapa asociacion de beneficiario esta finalizada deshabiltar el botón "Asociar Persona"
                            if (etapaAct.Estado.ToString() == "F")
                            {
                                cmdAsociar.Enabled = false;
                            }
                        }
                        // A finished registration stage locks the extension fields. An open one
                        // enables editing and approval only in state "P".
                        if (etapaAct.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REG_PRORROGA"]))
                        {
                            ctlObservaciones.Text = etapaAct.Observaciones;
                            if (etapaAct.Estado.ToString() == "F")
                            {
                                HabilitarControles(false);
                                cmbFecVecPerm.Enabled = false;
                                ctlFiltrar.Enabled = false;
                                ctlDiasM.Enabled = false;
                            }
                            else
                            {
                                if (m_tramiteInm.EstadoActual == "P")
                                {
                                    HabilitarControles(true);
                                    cmdAprobarProrroga.Enabled = true;
                                }
                                else
                                {
                                    HabilitarControles(false);                    
                                }
                            }
                        }
                        // In the conformity stage, approval is enabled while the stage is open,
                        // and the expiry date is always locked.
                        if (etapaAct.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                        {
                            if (etapaAct.Estado.ToString() == "I")
                            {
                                cmdAprobarProrroga.Enabled = true;
                            }
                            cmbFecVecPerm.Enabled = false;
                        }
                    }
                    // This final check overrides the stage blocks: any state other than "P"
                    // disables approval.
                    if (m_tramiteInm != null)
                    {
                        if (m_tramiteInm.EstadoActual != "P")
                        {
                            cmdAprobarProrroga.Enabled = false;
                        }
                    }
                    cmdDocAdjuntos01.Visible = true;
                    cmdHojaRuta01.Visible = true;
                    
                }
                else
                {
                    // An unknown number shows a message and clears the form through the clear
                    // button's handler.
                    MessageBox.Show("El trámite no ha sido encontrado ....", " Verifique!!!: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmdLimpiar01_Click(this, new EventArgs());
                    return false;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the trámite's stages and binds them to both the binding source and the stage grid.
        /// It sets m_etapaActual to the last stage. An empty list leaves m_etapaActual as it was.
        /// </summary>
        private void CargarEtapas(String numero)
        {
            try
            {
                m_listaEtapaTramite =Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(numero); 
                EtapasBindingSource.DataSource = m_listaEtapaTramite;
                gridEtapasTramite02.DataSource = m_listaEtapaTramite;
                if (m_listaEtapaTramite.Count > 0)
                {
                    m_etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Loads the extensions for a person and movement into m_listaProrrogas and its binding
        /// source. It returns how many there are, or 0 after reporting an error.
        /// </summary>
        private int CargarProrrogas(Guid IdPers, String IdMov)
        {
            try
            {
                m_listaProrrogas = Globales.ServicioRemoto.ProrrogaListarPorPersonaVence(IdPers, IdMov); 
                ProrrogaBindingSource.DataSource = m_listaProrrogas;
                return m_listaProrrogas.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return 0;
            }
        }
        /// <summary>
        /// Does the same load as CargarProrrogas but returns the list itself, or null after
        /// reporting an error.
        /// </summary>
        private List<Prorroga> CargarProrrogas2(Guid IdPers, String IdMov)
        {
            try
            {
                m_listaProrrogas = Globales.ServicioRemoto.ProrrogaListarPorPersonaVence(IdPers, IdMov);
                ProrrogaBindingSource.DataSource = m_listaProrrogas;
                return m_listaProrrogas;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }
        }

        /// <summary>
        /// Walks every payment grid row. When the payment template marks the payment as initial, a
        /// receipt number is required. For rows flagged as validated, it checks the receipt date
        /// and whether the receipt number was already used. It stops at the first problem, focusing
        /// the cell concerned, and returns true only if every row passes.
        /// </summary>
        private bool ValidarRecibosLlenos()
        {
            bool bOk = true;
            int NroGuardados = 0;
            foreach (DataGridViewRow row in gridPagos.Rows)
            {
                Pagos pag = (Pagos)row.DataBoundItem;
                if (pag != null)
                {


                    List<PagoTramitePlantilla> plantillaLista = new List<PagoTramitePlantilla>();
                    // The template for type 56 at the current date is fetched for each row, and
                    // only its first entry is used.
                    plantillaLista = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFecha(56, this.m_fechaActual);
                    PagoTramitePlantilla plantilla = plantillaLista[0];     //Obtengo el registro de la plantilla de pagos.
                    if (plantilla.PagoInicial)
                    {
                        if (pag.NroRecibo == null)
                        {
                            bOk = false;
                        }
                        if (pag.NroRecibo != null)
                        {
                            // A receipt number that is blank after trimming, or equal to "000000",
                            // counts as missing.
                            if (pag.NroRecibo.Trim() == string.Empty | pag.NroRecibo == "000000")
                            {
                                bOk = false;
                            }
                        }



                        if (!bOk)
                        {
                            MessageBox.Show("Falta ingresar el Número de Recibo de " + Globales.TipoPagoMaestro[pag.IdTipoPago].Descripcion, "Faltan datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            gridPagos.CurrentCell = row.Cells["nroReciboDataGridViewTextBoxColumn"];
                            this.gridPagos.Focus();
                            return false;
                        }
                    }
                }

                //empieza control numero de recibo.
                        m_listaPagosTram = Globales.ServicioRemoto.PagosBuscarPorTramite(ctlTramite.Text);
                        // With no saved payments, any existing receipt with the same number, date
                        // and payment type is a duplicate.
                        if (m_listaPagosTram.Count == 0 && (int)row.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 1)
                        {
                          DateTime fecOk = new DateTime();
                            try
                            {
                                // The year cell is right-padded and the month and day cells are
                                // left-padded with zeros and parsed as yyyyMMdd, so a year of "24"
                                // becomes "2400" and a month of "3" becomes "03", read as March.
                                if (!DateTime.TryParseExact(row.Cells["AnioReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadRight(4, '0') +
                                                                    row.Cells["MesReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0') +
                                                                    row.Cells["DiaReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0'), "yyyyMMdd",
                                                                    null, System.Globalization.DateTimeStyles.None, out fecOk))
                                {
                                    MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    row.ErrorText = "Fecha de Recibo es inválida";
                                    gridPagos.CurrentCell = row.Cells["DiaReciboDataGridViewTextBoxColumn"];
                                    this.gridPagos.Focus();
                                    return false;
                                }
                                pag.Fecha = fecOk.Date;
                                // The date is written back to the row's Pagos object before the
                                // duplicate query, so the query uses the parsed value.
                                int nroPagos = Globales.ServicioRemoto.PagosValidaReciboBNDuplicado("", pag.NroRecibo, pag.Fecha, pag.IdTipoPago, true);
                                if (nroPagos > 0)
                                {
                                    MessageBox.Show("El Nro de Recibo " + pag.NroRecibo + " se encuentra duplicado en la fecha " + pag.Fecha.ToShortDateString() + ".\r\nTipo de Pago: " + Globales.TipoPagoMaestro[pag.IdTipoPago].Descripcion + ", verifique los datos.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    row.ErrorText = "Nro de Recibo duplicado";
                                    gridPagos.CurrentCell = row.Cells["DiaReciboDataGridViewTextBoxColumn"];
                                    this.gridPagos.Focus();
                                    return false;
                                }
                            }
                                catch (Exception ex)
                                {
                                    SimException.LanzarError(ex);
                                    return false;
                                }
                        }
                        // With one saved payment, a single match is expected and counted in
                        // NroGuardados. A second row that also matches once is reported as a
                        // duplicate.
                        if (m_listaPagosTram.Count == 1 && (int)row.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 1)
                        {
                            DateTime fecOk = new DateTime();
                            try
                            {
                                // Uses the same year, month and day padding and yyyyMMdd parse as
                                // the branch above.
                                if (!DateTime.TryParseExact(row.Cells["AnioReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadRight(4, '0') +
                                                                    row.Cells["MesReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0') +
                                                                    row.Cells["DiaReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0'), "yyyyMMdd",
                                                                    null, System.Globalization.DateTimeStyles.None, out fecOk))
                                {
                                    MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    row.ErrorText = "Fecha de Recibo es inválida";
                                    gridPagos.CurrentCell = row.Cells["DiaReciboDataGridViewTextBoxColumn"];
                                    this.gridPagos.Focus();
                                    return false;
                                }
                                pag.Fecha = fecOk.Date;
                                int nroPagos = Globales.ServicioRemoto.PagosValidaReciboBNDuplicado("", pag.NroRecibo, pag.Fecha, pag.IdTipoPago, true);
                                if (NroGuardados == 1 && nroPagos == 1)
                                {
                                    MessageBox.Show("El Nro de Recibo " + pag.NroRecibo + " se encuentra duplicado en la fecha " + pag.Fecha.ToShortDateString() + ".\r\nTipo de Pago: " + Globales.TipoPagoMaestro[pag.IdTipoPago].Descripcion + ", verifique los datos.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    row.ErrorText = "Nro de Recibo duplicado";
                                    gridPagos.CurrentCell = row.Cells["DiaReciboDataGridViewTextBoxColumn"];
                                    this.gridPagos.Focus();
                                    return false;
                                }
                                if (nroPagos == 1)
                                {
                                    NroGuardados += 1;
                                }
                            }
                                catch (Exception ex)
                                {
                                    SimException.LanzarError(ex);
                                    return false;
                                }
                        }
                        //termina control numero de recibo.
            }
            return true;
        }

        // como todos los formuraios terminan en next, lo que hice es que si estoy parado en el ultimo registro del grid, cuando
        // aprieto el botón next, pase el focus al botón
        private void PasarFocoGrabar()
        {
            // With an empty grid CurrentRow is null and focus stays; on the last row focus moves
            // to the wizard's next button.
            if (gridPagos.CurrentRow != null && gridPagos.CurrentRow.Index ==  (gridPagos.RowCount == 0 ? 0 : gridPagos.RowCount - 1))
            {
                ctlWizard.btnNext.Focus();
            }
        }

        /// <summary>
        /// Rebuilds m_listaPagos from the type-56 payment template at m_fechaActual and binds it to
        /// pagosBindingSource. Each included template row becomes a new Pagos with its payment
        /// type, amount and currency, marked as Added. It returns false only after an error has
        /// been reported.
        /// </summary>
        private bool CargarPlanillaPagos()
        {
            bool bOk = true;
            bool blOk;
            try
            {

                m_listaPagos = new List<Pagos>();
                plantillaLista = new List<PagoTramitePlantilla>();
                plantillaLista = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFecha(56, this.m_fechaActual);
                foreach (PagoTramitePlantilla registro in plantillaLista)
                {
                    blOk = false;
                    // The comparison with bOk, which is always true, reduces to including rows
                    // flagged as initial payments.
                    if (!registro.PagoInicial)
                    {
                        blOk = false;
                    }
                    else if (registro.PagoInicial == bOk)
                    {
                        blOk = true;
                    }
                    // Each template row's payment type is read from the service so that fine types
                    // can be recognised.
                    TipoPago tp = Globales.ServicioRemoto.TipoPagoLeer(registro.IdTipoPago);
                    // For fine types, m_multa alone decides inclusion, overriding the
                    // initial-payment result.
                    if (tp.Multa)
                    {
                        blOk = m_multa ? true : false;
                    }
                    if (blOk)
                    {
                        pago = new Pagos();
                        pago.IdTipoPago = registro.IdTipoPago;
                        pago.Importe = registro.Importe;
                        pago.IdMoneda = registro.IdMoneda;
                        pago.Estado = DataRowState.Added;
                        m_listaPagos.Add(pago);
                    }
                }
                pagosBindingSource.DataSource = m_listaPagos;
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        #endregion Metodos


    }
}
