/*
 * Event handlers for an immigration procedure form. They remove the associated beneficiary from a
 * procedure, turn typed office and country codes into names using in-memory lists, clear dependent
 * fields when a document number is emptied, and open F12 pick lists for offices, countries and
 * procedure types. The code-box TextChanged handlers store the matched id in the box's Tag and
 * show the name in a neighbouring control, with Tag set to "" when nothing matches. Server reads
 * and updates go through Globales.ServicioRemoto.
 */
namespace Torbeto.Sim.Interfaz.Comun
{
    using Torbeto.Sim.Comun;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz;
    using Seguridad;
    using System;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;


    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        /// <summary>
        /// Removes the beneficiary from the current procedure on the server and blanks the
        /// beneficiary fields. The checks run in this order: permission, procedure number present,
        /// RealizarAsocRetirBenef, stage and state, procedure pending, procedure type allowed,
        /// surname present, then user confirmation. Every check that fails after the permission
        /// check shows a message and changes nothing.
        /// </summary>
        private void cmdQuitarPer_Click(object sender, EventArgs e)
        {
            try
            {
                // If this returns false the handler ends without any message from this method.
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "QUITAR_EXTRAN_TRAMITE_INM", false, true))
                {
                    if (this.lblNumTram.Text.Length > 0)
                    {
                        if (!RealizarAsocRetirBenef())
                        {
                            MessageBox.Show("Usted, NO está Autorizado para Retirar al Beneficiario en este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // The stage is read again on each click and cached in m_etapaActual.
                        // Removal is allowed only for stage 12 in state "I" or stage 11 in state
                        // "F". For example, stage 12 in state "F" falls through to the else
                        // message below.
                        this.m_etapaActual = this.EtapaActual();
                        if (((this.m_etapaActual.IdEtapa == 12) && (this.m_etapaActual.Estado == "I")) || ((this.m_etapaActual.IdEtapa == 11) && (this.m_etapaActual.Estado == "F")))
                        {
                            // The procedure is read again from the server by its number. A record
                            // whose EstadoActual is anything other than "P" stops the removal
                            // here.
                            this.m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.lblNumTram.Text, false);
                            if ((this.m_tramiteInm != null) && (this.m_tramiteInm.EstadoActual != "P"))
                            {
                                MessageBox.Show("Sólo cuando el Trámite se encuentre en 'Estado Pendiente' se puede desasociar los datos del beneficiario con el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            // For these three procedure type ids the message says the beneficiary
                            // is removed inside the procedure itself, so this button refuses.
                            if ((this.m_tramiteInm.IdTipoTramite == 0x37) || ((this.m_tramiteInm.IdTipoTramite == 0x1f) || (this.m_tramiteInm.IdTipoTramite == 0x2b)))
                            {
                                MessageBox.Show("Los datos del Beneficiario se Quitan dentro de este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            // The non-empty check on lblNumTram did not trim, so a number made
                            // only of spaces is caught here. An empty surname is taken to mean
                            // that no beneficiary is associated, and focus goes to the associate
                            // button.
                            if (((this.lblNumTram.Text.Trim() == "") || (this.ctlApellidoPaterno.Text.Trim() == "")))
                            {
                                MessageBox.Show("Primero Asocie a un Beneficiario en el Trámite", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.cmdAsociar.Focus();
                                return;
                            }
                            if (MessageBox.Show("Desea Retirar al Beneficiario del Número de Trámite " + this.lblNumTram.Text, "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // The server call uses m_persona.IdPersona, so m_persona must
                                // already hold the associated person. Afterwards m_persona is set
                                // to null and the visible beneficiary fields are blanked so they
                                // no longer show the removed person.
                                Globales.ServicioRemoto.TramiteInmDesasociarPersona(this.m_persona.IdPersona, this.lblNumTram.Text);
                                this.m_persona = null;
                                this.ctlApellidoPaterno.Text = "";
                                this.ctlApellidoMaterno.Text = "";
                                this.ctlNombres.Text = "";
                                this.ctlSexo.Text = "";
                                this.lblDescSexo.Text = "";
                                this.cmdCalMigDes.Text = "";
                                this.ctlLugarNacimiento.Text = "";
                                this.ctlLugarNacimientoDescripcion.Text = "";
                                this.cmdCalMigId.Text = "";
                                this.cmdCalMigDes.Text = "";
                                this.cmdPasaporte.Text = "";
                                this.ctlBenFechaNac.Text = "";
                                this.ctlEdad.Text = "";
                            }
                        }
                        else
                        {
                            MessageBox.Show("El trámite debe estar en la etapa de 'Asociación Beneficiario' y en estado 'Inicial'", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Primero Genere ó Busque un Trámite", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from the checks or the remote calls is passed to
                // SimException.LanzarError instead of leaving the event handler.
                SimException.LanzarError(exception);
            }
        }

        /// <summary>
        /// Resolves the origin office code as the user types. The text is padded to three
        /// characters, so typing "AB" searches with "AB ". Conditions on IdDependencia and Sigla
        /// are both added to one MemberMatch and applied to ListDependencia.
        /// </summary>
        private void ctlDepOrigenCod_TextChanged(object sender, EventArgs e)
        {
            if (this.ctlDepOrigenCod.Text != "")
            {
                MemberMatch<Dependencia> match = new MemberMatch<Dependencia>();
                match.FindClasses.Add(new FindClass("IdDependencia", this.ctlDepOrigenCod.Text.PadRight(3), TipoComparacion.Igual));
                match.FindClasses.Add(new FindClass("Sigla", this.ctlDepOrigenCod.Text.PadRight(3), TipoComparacion.Igual));
                Dependencia pais = this.ListDependencia.Find(new Predicate<Dependencia>(match.Match));
                if (pais != null)
                {
                    this.ctlDepOrigen.Text = pais.Nombre;
                    // Tag holds the office id while the box shows the sigla, so code that needs
                    // the selected office should read Tag. Writing Sigla into Text can raise this
                    // handler again, and the return stops the rest of this pass.
                    this.ctlDepOrigenCod.Tag = pais.IdDependencia;
                    this.ctlDepOrigenCod.Text = pais.Sigla;
                    return;
                }
                // With no match the typed text stays so the user can keep typing, while Tag and
                // the office name are cleared.
                this.ctlDepOrigenCod.Tag = "";
                this.ctlDepOrigen.Text = "";
            }
            else
            {
                this.ctlDepOrigenCod.Tag = "";
                this.ctlDepOrigen.Text = "";
            }
        }

        /// <summary>
        /// Works like the origin office handler but for the current office, and sets Tag and Text
        /// before it sets the office name.
        /// </summary>
        private void ctlDepActualCod_TextChanged(object sender, EventArgs e)
        {
            if (this.ctlDepActualCod.Text != "")
            {
                MemberMatch<Dependencia> match = new MemberMatch<Dependencia>();
                match.FindClasses.Add(new FindClass("IdDependencia", this.ctlDepActualCod.Text.PadRight(3), TipoComparacion.Igual));
                match.FindClasses.Add(new FindClass("Sigla", this.ctlDepActualCod.Text.PadRight(3), TipoComparacion.Igual));
                Dependencia pais = this.ListDependencia.Find(new Predicate<Dependencia>(match.Match));
                if (pais != null)
                {
                    this.ctlDepActualCod.Tag = pais.IdDependencia;
                    this.ctlDepActualCod.Text = pais.Sigla;
                    this.ctlDepActual.Text = pais.Nombre;
                    return;
                }
                this.ctlDepActualCod.Tag = "";
                // No office matches yet, so the typed code is kept and the office name is cleared.
                this.ctlDepActual.Text = "";
            }
            else
            {
                this.ctlDepActualCod.Tag = "";
                this.ctlDepActual.Text = "";
            }
        }

        /// <summary>
        /// Resolves the beneficiary's birth country against ListpaisBen by IdPais only, with the
        /// same three-character padding. On a match Tag gets the country id and the description
        /// shows the nationality.
        /// </summary>
        private void ctlLugarNacimiento_TextChanged(object sender, EventArgs e)
        {
            if ((this.ctlLugarNacimiento.Text != "") && (this.ctlLugarNacimiento.Text != "PER"))
            {
                MemberMatch<Pais> match = new MemberMatch<Pais>();
                match.FindClasses.Add(new FindClass("IdPais", this.ctlLugarNacimiento.Text.PadRight(3), TipoComparacion.Igual));
                Pais pais = this.ListpaisBen.Find(new Predicate<Pais>(match.Match));
                if (pais != null)
                {
                    this.ctlLugarNacimiento.Tag = pais.IdPais;
                    this.ctlLugarNacimientoDescripcion.Text = pais.Nacionalidad;
                    return;
                }
                this.ctlLugarNacimiento.Tag = "";
                this.ctlLugarNacimientoDescripcion.Text = "";
            }
            else
            {
                this.ctlLugarNacimiento.Tag = "";
                this.ctlLugarNacimientoDescripcion.Text = "";
                // "PER" is rejected: a message is shown and the text is cleared. Clearing the text
                // raises this handler again with empty text, which also clears Tag and the
                // description.
                if (this.ctlLugarNacimiento.Text == "PER")
                {
                    MessageBox.Show("Beneficiario no puede ser peruano", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ctlLugarNacimiento.Tag = "";
                    this.ctlLugarNacimiento.Text = "";
                }
            }

        }

        /// <summary>
        /// Emptying the document number clears the loaded person through LimpiarDatosPersona.
        /// Non-empty text does nothing here.
        /// </summary>
        private void ctlNumeroDocumento_TextChanged(object sender, EventArgs e)
        {
            if (this.ctlNumeroDocumento.Text == "")
            {
                this.LimpiarDatosPersona();
            }
    
        }

        /// <summary>
        /// Emptying the representative's document number clears the controls in grupoGarRep,
        /// passing three true flags to Funciones.LimpiarControles.
        /// </summary>
        private void ctlNumeroDocumentoRep_TextChanged(object sender, EventArgs e)
        {
            if (this.ctlNumeroDocumentoRep.Text == "")
            {
                Funciones.LimpiarControles(this.grupoGarRep, true, true, true);
            }
        }

        /// <summary>
        /// F12 opens the office list with code, description and sigla columns. On OK, Tag gets the
        /// id and Text gets the sigla, which raises ctlDepOrigenCod_TextChanged to fill in the
        /// office name. Focus then moves to the receipt date.
        /// </summary>
        private void ctlDepOrigenCod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                FrmLista<Dependencia> lista = new FrmLista<Dependencia>(this.ListDependencia, "Dependencias");
                lista.BrowseColumns.Add(new BrowseColumnClass("IdDependencia", "Código", 50, 0));
                lista.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Descripción", 300, 1));
                lista.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                if (lista.ShowDialog() == DialogResult.OK)
                {
                    this.ctlDepOrigenCod.Tag = lista.Result.IdDependencia;
                    this.ctlDepOrigenCod.Text = lista.Result.Sigla;
                    lista.Dispose();
                    this.ctlFechaRecibo.Focus();
                 
                }
            }
        }

        private void ctlLugarNacimiento_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// F12 opens the country list from ListpaisRep for the representative. The code and
        /// nationality label are set directly, and the dialog is disposed whether or not OK was
        /// chosen.
        /// </summary>
        private void ctlLugarNacimientoRep_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                FrmLista<Pais> lista = new FrmLista<Pais>(this.ListpaisRep, "Pais");
                lista.BrowseColumns.Add(new BrowseColumnClass("IdPais", "Codigo", 50, 0));
                lista.BrowseColumns.Add(new BrowseColumnClass("Nacionalidad", "Nacionalidad", 200, 1));
                if (lista.ShowDialog() == DialogResult.OK)
                {
                    this.ctlLugarNacimientoRep.Text = lista.Result.IdPais;
                    this.lblNacionalidad.Text = lista.Result.Nacionalidad;
                    this.ctlLugarNacimientoRep.Focus();
                }
                lista.Dispose();
            }
        }

        /// <summary>
        /// Any key pressed in the sex box while the beneficiary grid is disabled moves focus to the
        /// save button, because the key code is not checked.
        /// </summary>
        private void ctlSexo_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.grdBeneficiario.Enabled == false)
            {
                this.CmdGrabar.Focus();
            }
        }

        /// <summary>
        /// F12 chooses the procedure type. The form is reset and its groups are enabled before the
        /// list opens, so cancelling still leaves the form reset.
        /// </summary>
        private void ctlTipoTramite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                LimpiarControles03();
                grupoPago.Enabled = true;
                grupoGarRep.Enabled = true;
                grupoObservacion.Enabled = true;
                ctlFecExp.Enabled = true;
               
                FrmLista<TipoTramite> browse = new FrmLista<TipoTramite>(this.colTipoTramite, "Trámites de Inmigración");
                browse.BrowseColumns.Add(new BrowseColumnClass("IdTipoTramite", "Codigo", 50, 0));
                browse.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Trámite", 300, 1));
                browse.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                
                if (browse.ShowDialog() == DialogResult.OK)
                {
                    // The server's date, without the time of day, is passed to
                    // BloqueoTramiteDependencia for the PRR and CMM siglas only. A true result
                    // clears the type box and its label, then stops before Tag is set.
                    DateTime fechaAct = Globales.ServicioRemoto.FechaActual().Date;
                    if ((browse.Result.Sigla == "PRR")||(browse.Result.Sigla == "CMM"))
                    {
                        if (BloqueoTramiteDependencia(fechaAct))
                        {
                            MessageBox.Show("El Trámite seleccionado, fue temporalmente deshabilitado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.ctlTipoTramite.Text = "";
                            this.ctlTipoTramite.Tag = "";
                            this.lblNombreTramite.Text = "";
                            return;
                        }
                    }
                
                    // Tag gets the numeric id and Text gets the sigla. Later lines cast Tag to
                    // int, and the description comes from Globales.TipoTramiteMaestro indexed by
                    // that id.
                    this.ctlTipoTramite.Tag = browse.Result.IdTipoTramite;
                    this.ctlTipoTramite.Text = browse.Result.Sigla;
                    this.lblNombreTramite.Text = Globales.TipoTramiteMaestro[browse.Result.IdTipoTramite].Descripcion.Trim();

                    // Loads the migratory qualities for the chosen type, switches collective mode
                    // according to the master's Colectivo flag, and then reloads the payments.
                    this.colCalMig = Globales.ServicioRemoto.CalidadMigratoriaListarPorRequisito(browse.Result.IdTipoTramite);
                    if (Globales.TipoTramiteMaestro[browse.Result.IdTipoTramite].Colectivo)
                    {
                        this.ActivarColectivo(true);
                    }
                    else
                    {
                        this.ActivarColectivo(false);
                    }
                    this.cargarPagos();
                    browse.Dispose();
                    // DTA and TSI are handled by other menu options: a message points there and
                    // the form is hidden, while the lines below still run.
                    if (this.ctlTipoTramite.Text == "DTA")
                    {
                        MessageBox.Show("Para realizar este tipo de trámite, vaya a la opción \n\r DUPLICADO DE TAM en el menu procesos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Hide();
                    }
                    if (this.ctlTipoTramite.Text == "TSI")
                    {
                        MessageBox.Show("Para realizar este tipo de trámite, vaya a la opción \n\r TRASLADO DE SELLO DE INGRESO en el menu procesos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Hide();
                    }
                    // For these three type ids the quality type is fixed to "TEMPORAL", with "T"
                    // in its Tag.
                    if (((int)this.ctlTipoTramite.Tag == 0x37) || ((int)this.ctlTipoTramite.Tag == 0x3a) || ((int)this.ctlTipoTramite.Tag == 0x3b))
                    {
                        this.ctlDescTipoCal.Text = "TEMPORAL";
                        this.ctlDescTipoCal.Tag = "T";
                    }
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRAM_INM_VULNERABLES", false, true))
                    {
                        this.m_ListExoPagTipoTramite = Globales.ServicioRemoto.ListExoPagTipoTramVulUsContr();
                        foreach (ExoPagTipoTramVulner vulner in this.m_ListExoPagTipoTramite)
                        {
                            int Id = Convert.ToInt32(this.ctlTipoTramite.Tag);
                            if (Id == vulner.nIdTipoTramite)
                            {
                                break;
                            }
                        }
                    }             
                    // Once a type is accepted, focus moves to the receipt number.
                    ctlNumRecibo.Focus();
                }
            }
        }
    }
}
