/*
 * Manages the calidad migratoria section of FrmPermTempPermEHP. CargarDatosCalidad fills the
 * current and requested calidad from the remote service, using the m_CCM record returned by
 * CambioCalMigLeer or, when there is none, the person and the ExpedienteRevisor record via
 * MostrarCalSolicitadaActualizada. The event handlers then react to edits. Picking a type sets the
 * period unit and its default. The period is range-checked per type and turned into an expiry date
 * from m_fechaActual. A valid Interpol date is saved remotely after confirmation. Most handlers
 * share two guards: a selected tramiteInmActual and, in the ID_ETAPA_ASOC_BENEF stage, an existing
 * m_CCM.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Negocio.Comun;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class FrmPermTempPermEHP : Form
    {
        /// <summary>
        /// Applies the defaults of the type picked in cmdTipoCalidad: the description text, the
        /// period unit in label3, the default period in ctlTiempoVisa and the visibility of
        /// chkCArg, chkAMSur and chkRegResid. At the end it clears the new calidad code and
        /// description, so that a calidad chosen under the old type is not kept.
        /// </summary>
        private void cmdTipoCalidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guards run only while the combo is enabled, so values set by code after it has
            // been disabled skip them.
            if (this.cmdTipoCalidad.Enabled)
            {
                if (this.tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cmdTipoCalidad.SelectedText = "";
                    return;
                }
                // The stage id is read from ParametroMaestro on every call and passed through
                // Convert.ToInt32, so the parameter must hold an integer value. Unlike the
                // no-tramite case, this guard only returns and does not undo the new selection;
                // the defaults below are simply not applied.
                if ((this.m_CCM == null) && (this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // Each type sets a default period of 1 year, except "T", 365 days, and "I", which hides
            // the period and expiry date entirely.
            string tipoCalidad = (this.cmdTipoCalidad.SelectedItem == null) ? null : this.cmdTipoCalidad.SelectedItem.ToString();
            // An empty selection skips every branch but still clears the new calidad fields at the
            // end, and a type other than the four below falls through with no layout change.
            if (tipoCalidad != null)
            {
                // Temporal periods are counted in days; ctlTiempoVisa_Validating caps them at 365.
                if (tipoCalidad == "T")
                {
                    this.ctlDescTipoCal.Text = "TEMPORAL";
                    this.label3.Visible = true;
                    this.label3.Text = "DIAS";
                    this.label7.Visible = true;
                    this.ctlTiempoVisa.Visible = true;
                    this.ctlTiempoVisa.Text = "365";
                    this.chkCArg.Visible = false;
                    this.chkAMSur.Visible = false;
                    this.chkRegResid.Visible = false;
                }
                else if (tipoCalidad == "R")
                {
                    this.ctlDescTipoCal.Text = "RESIDENTE";
                    this.label3.Visible = true;
                    this.label3.Text = "AÑOS";
                    this.label7.Visible = true;
                    this.ctlTiempoVisa.Visible = true;
                    this.chkCArg.Visible = false;
                    this.chkAMSur.Visible = false;
                    this.chkRegResid.Visible = false;
                    this.ctlTiempoVisa.Text = "1";
                }
                else if (tipoCalidad == "I")
                {
                    this.ctlDescTipoCal.Text = "INMIGRANTE";
                    this.label7.Visible = false;
                    this.ctlFecha.Visible = false;
                    this.ctlTiempoVisa.Visible = false;
                    this.label3.Text = "";
                    this.label3.Visible = false;
                }
                else if (tipoCalidad == "N")
                {
                    this.ctlDescTipoCal.Text = "NO DEFINIDO";
                    this.label3.Visible = true;
                    this.label3.Text = "AÑO";
                    this.label7.Visible = true;
                    this.ctlTiempoVisa.Visible = true;
                    this.ctlTiempoVisa.Text = "1";
                }
            }
            // Setting Text to a different value raises the TextChanged event of each of these
            // boxes.
            this.ctlCodCalmigNueva.Text = "";
            this.ctlCalMigNueva.Text = "";
        }

        /// <summary>
        /// Handles the new calidad code being emptied. With a tramite selected and the stage guard
        /// passed, an empty code clears the description, both Tags and the grupoCal caption, then
        /// calls Habiliar(false). A non-empty code does nothing here, and while the box is disabled
        /// nothing is checked or cleared.
        /// </summary>
        private void ctlCodCalmigNueva_TextChanged(object sender, EventArgs e)
        {
            if (this.ctlCodCalmigNueva.Enabled)
            {
                if (this.tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.ctlCodCalmigNueva.Text = "";
                    return;
                }
                if ((this.m_CCM == null) && (this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (this.ctlCodCalmigNueva.Text == "")
                {
                    this.ctlCalMigNueva.Text = "";
                    // The description Tag becomes an empty string while the code Tag becomes null,
                    // so readers of these Tags must handle both forms.
                    this.ctlCalMigNueva.Tag = "";
                    this.ctlCodCalmigNueva.Tag = null;
                    this.grupoCal.Text = "";
                    this.Habiliar(false);
                    return;
                }
            }
        }



        /// <summary>
        /// Uses the same guards as cmdTipoCalidad_SelectedIndexChanged for changes to the combo's
        /// text. An empty type clears the type description and both new calidad fields. Any other
        /// text resets label3 to "AÑO" and blanks the expiry date and period, so both must be
        /// entered or recalculated for the new type.
        /// </summary>
        private void cmdTipoCalidad_TextChanged(object sender, EventArgs e)
        {
            if (this.cmdTipoCalidad.Enabled)
            {
                if (this.tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cmdTipoCalidad.Text = "";
                    return;
                }
                if ((this.m_CCM == null) && (this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            if (this.cmdTipoCalidad.Text == "")
            {
                this.ctlDescTipoCal.Text = "";
                this.ctlCodCalmigNueva.Text = "";
                this.ctlCalMigNueva.Text = "";
            }
            else
            {
                this.label3.Text = "";
                this.label3.Text = "AÑO";
                this.ctlFecha.Text = "";
                this.ctlTiempoVisa.Text = "";
            }
        }

        private void grupoCal_TextChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Checks the Interpol date when the field is validated and, if every check passes, stores
        /// the Interpol document straight away. e.Cancel is never set, so focus is not held on a
        /// bad value; the field is cleared and Focus() is called instead.
        /// </summary>
        private void ctlFechaInterpol_Validating(object sender, CancelEventArgs e)
        {
            // A text of only "  /  /", the separators with no digits, counts as empty and skips
            // every check.
            if (!this.ctlFechaInterpol.Text.Equals("  /  /"))
            {
                if (!Funciones.IsDateTime(this.ctlFechaInterpol.Text))
                {
                    MessageBox.Show("Fecha incorrecta.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.ctlFechaInterpol.Text = "";
                    this.ctlFechaInterpol.Focus();
                }
                else if (((this.m_etapaActual != null) && (this.m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]))) && (this.m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                {
                    // Reached when m_etapaActual is set and is neither the ID_ETAPA_REVISION nor
                    // the ID_ETAPA_ASOC_BENEF stage; a null m_etapaActual passes this check.
                    MessageBox.Show("No se encuentra en la etapa para registro de Interpol", "Etapa Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ctlFechaInterpol.Text = "";
                    this.ctlInterpol.Text = "";
                    this.ctlInterpol.Focus();
                }
                else
                {
                    DateTime time = DateTime.MinValue;
                    time = DateTime.Parse(this.ctlFechaInterpol.Text);
                    // The entered date's time is dropped before it is compared with m_fechaActual,
                    // so a later day is rejected and the same day passes.
                    if (time.Date > this.m_fechaActual)
                    {
                        MessageBox.Show("Fecha de Documento No puede ser mayor a la fecha actual", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.ctlFechaInterpol.Text = "";
                        this.ctlFechaInterpol.Focus();
                    }
                    else if ((this.ctlInterpol.Text != "") && (this.ctlFechaInterpol.Text != ""))
                    {
                        // The save runs only when both the Interpol number and the date are
                        // filled. The Yes/No box has only these two results, so only Yes proceeds.
                        if (MessageBox.Show("Se van a grabar los datos de Interpol. Esta seguro de actualizar los datos", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.No)
                        {
                            // In the revision stage ValidarInterpol must also return true. On
                            // failure only the date is cleared, which leaves the number for
                            // correction.
                            if ((this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"])) && !this.ValidarInterpol())
                            {
                                this.ctlFechaInterpol.Text = "";
                                return;
                            }
                            try
                            {
                                // Sends the tramite number, the document id from ID_DOC_INTERPOL,
                                // the trimmed number and the date without its time. Any service
                                // error is handed to SimException.LanzarError.
                                Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(this.tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INTERPOL"], this.ctlInterpol.Text.Trim(), DateTime.Parse(this.ctlFechaInterpol.Text).Date);
                            }
                            catch (Exception exception1)
                            {
                                SimException.LanzarError(exception1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blocks an Interpol number in the ID_ETAPA_ASOC_BENEF stage by clearing any non-empty
        /// text after the warning. Unlike the other guards it ignores m_CCM, and it dereferences
        /// m_etapaActual, which must therefore be set.
        /// </summary>
        private void ctlInterpol_Validating(object sender, CancelEventArgs e)
        {
            if ((this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (this.ctlInterpol.Text != ""))
            {
                MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.ctlInterpol.Text = "";
            }
        }

        /// <summary>
        /// Validates the period and, for types T and R, writes the expiry date into ctlFecha as
        /// m_fechaActual plus the period. An empty period is accepted without checks. For I, N or
        /// any other text in cmdTipoCalidad there is neither a range check nor a date. Only upper
        /// bounds are checked.
        /// </summary>
        private void ctlTiempoVisa_Validating(object sender, CancelEventArgs e)
        {
            if (!(this.ctlTiempoVisa.Text == ""))
            {
                if ((this.m_CCM == null) && (this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.ctlTiempoVisa.Text = "";
                    return;
                }
                // The value is converted before the type is known; it is used as days for T and as
                // years for R.
                int days = Convert.ToInt32(this.ctlTiempoVisa.Text);
                if (this.ctlTiempoVisa.Text != "")
                {
                    string tipoCalidad = this.cmdTipoCalidad.Text;
                    if (tipoCalidad != null)
                    {
                        if (tipoCalidad == "T")
                        {
                            // Example: with type T, 400 is rejected and cleared, while 200 passes
                            // and ctlFecha shows m_fechaActual plus 200 days in the current
                            // culture's short date format.
                            if (days > 365)
                            {
                                MessageBox.Show("Para el Tipo de Calidad Temporal \r\n no puede ser mayor a 365 dias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.ctlTiempoVisa.Text = "";
                                this.ctlTiempoVisa.Focus();
                                return;
                            }
                            DateTime time = this.m_fechaActual.AddDays(days);
                            this.ctlFecha.Text = time.ToShortDateString();
                        }
                        else if (tipoCalidad == "R")
                        {
                            DateTime time2;
                            // Regulariza Residencia on its own allows up to 2 years and skips the
                            // nationality checks below. For example, 2 gives m_fechaActual plus 2
                            // years and returns, while 3 is rejected.
                            if (this.chkRegResid.Checked && !this.chkAMSur.Checked && !this.chkCArg.Checked)
                            {
                                if (days > 2)
                                {
                                    MessageBox.Show("Para el Regulariza Residencia\r\n no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.ctlTiempoVisa.Text = "";
                                    this.ctlTiempoVisa.Focus();
                                    return;
                                }
                                time2 = this.m_fechaActual.AddYears(days);
                                this.ctlFecha.Text = time2.ToShortDateString();
                                return;
                            }
                            // chkRegResid may not be combined with either of the other two
                            // checkboxes. chkAMSur and chkCArg on their own change nothing below,
                            // because the later checks look only at m_persona.
                            if (this.chkRegResid.Checked && (this.chkAMSur.Checked || this.chkCArg.Checked))
                            {
                                MessageBox.Show("Debe elegir uno sólo entre Regulariza Residencia, Convenio ó Acuerdo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.ctlTiempoVisa.Text = "";
                                this.ctlTiempoVisa.Focus();
                                return;
                            }
                            // A person whose IdPaisNacionalidad is not "ARN" and for whom
                            // ValidaPersonaMSUR returns false is limited to 1 year. m_persona is
                            // dereferenced here and must be loaded.
                            if ((days > 1) && (this.m_persona.IdPaisNacionalidad != "ARN") && !this.ValidaPersonaMSUR(this.m_persona))
                            {
                                MessageBox.Show("Para el beneficiario el Tipo de Calidad Residente \r\n no puede ser mayor a 1 año", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.ctlTiempoVisa.Text = "";
                                this.ctlTiempoVisa.Focus();
                                return;
                            }
                            // Above 2 years, every remaining case ends in one of the three
                            // messages below, so R without Regulariza Residencia is capped at 2
                            // years. Example: an "ARN" person may enter 2, giving m_fechaActual
                            // plus 2 years, but not 3.
                            if (days > 2)
                            {
                                if (this.m_persona.IdPaisNacionalidad == "ARN")
                                {
                                    MessageBox.Show("Para el Tipo de Calidad Residente para Argentinos\r\n no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.ctlTiempoVisa.Text = "";
                                    this.ctlTiempoVisa.Focus();
                                    return;
                                }
                                if (!this.ValidaPersonaMSUR(this.m_persona))
                                {
                                    MessageBox.Show("Para el Tipo de Calidad Residente no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.ctlTiempoVisa.Text = "";
                                    this.ctlTiempoVisa.Focus();
                                    return;
                                }
                                if (this.ValidaPersonaMSUR(this.m_persona))
                                {
                                    MessageBox.Show("Para el Tipo de Calidad Residente para acuerdo MERCOSUR o convenio Argentina\r\n no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.ctlTiempoVisa.Text = "";
                                    this.ctlTiempoVisa.Focus();
                                    return;
                                }
                            }
                            time2 = this.m_fechaActual.AddYears(days);
                            this.ctlFecha.Text = time2.ToShortDateString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens FrmExtranjero for m_persona in Modificar state as a modal dialog, recording an
        /// audit entry with the person id and this form's caption first. ShowDialog blocks, so
        /// ActualizarTramite runs only after the dialog is closed. Nothing happens when no person
        /// is loaded.
        /// </summary>
        private void btnEditrarExtranjero_Click(object sender, EventArgs e)
        {
            if (this.m_persona != null)
            {
                FrmExtranjero frmExtranjero = new FrmExtranjero(this.m_persona, EstadosForm.Modificar);
                AuditoriaConsultaData.registrarAuditoriaConsulta(this.m_persona.IdPersona, "", this.Text.Trim(), "PE", "");
                frmExtranjero.ShowDialog();
                this.ActualizarTramite();
            }
        }

        /// <summary>
        /// Loads the calidad section for a tramite. It reads m_CCM and m_persona, then fills the
        /// fields from m_CCM or, when the service returns none, from the person and
        /// MostrarCalSolicitadaActualizada. In both cases the appeal label and button and the
        /// RENTISTA or INMIGRANTE layout are set afterwards. A null tramite changes nothing, and
        /// any exception is handed to SimException.LanzarError.
        /// </summary>
        private void CargarDatosCalidad(TramiteInm m_tramiteInm)
        {
            try
            {
                int expedientesRevisorSinCCM;
                int apelado;
                if (m_tramiteInm != null)
                {
                    // m_CCM and m_persona are replaced on every call, and the guards in the event
                    // handlers read the m_CCM set here.
                    this.m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
                    this.m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                    if (this.m_CCM != null)
                    {
                        // Siglas and descriptions come from CalidadMigratoriaMaestro by id, while
                        // the ids themselves are kept in the Tags of ctlCodCalmigActual and
                        // ctlCodCalmigNueva.
                        this.ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalAnterior].Sigla;
                        this.ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalAnterior].Descripcion;
                        // A null Tipo or DescripcionTipo is shown as an empty string.
                        this.cmdTipoCalidad.Text = (Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].Tipo == null) ? "" : Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].Tipo;
                        this.ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].Sigla;
                        this.ctlCalMigNueva.Text = Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].Descripcion;
                        this.ctlCodCalmigActual.Tag = this.m_CCM.IdCalAnterior;
                        this.ctlCodCalmigNueva.Tag = this.m_CCM.IdCalSolicitada;
                        this.ctlDescTipoCal.Text = (Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].DescripcionTipo == null) ? "" : Globales.CalidadMigratoriaMaestro[this.m_CCM.IdCalSolicitada].DescripcionTipo;
                        this.ctlTiempoVisa.Text = this.m_CCM.Permanencia.ToString();
                        // For TipoPermanencia "A" the three checkboxes are loaded from m_CCM but
                        // kept hidden. Their checked state still feeds ctlTiempoVisa_Validating.
                        if (this.m_CCM.TipoPermanencia.Trim() == "A")
                        {
                            this.chkCArg.Visible = false;
                            this.chkAMSur.Visible = false;
                            this.chkRegResid.Visible = false;
                            this.chkAMSur.Checked = this.m_CCM.AcuerdoMercoSur;
                            this.chkCArg.Checked = this.m_CCM.ConvenioArgentina;
                            this.chkRegResid.Checked = this.m_CCM.RegularResidencia;
                            this.chkAMSur.Visible = false;
                            this.chkCArg.Visible = false;
                            this.chkRegResid.Visible = false;
                        }
                        // "D" sets the unit to days and "M" or "A" to years; any other value
                        // leaves label3 as it was.
                        string tipoPermanencia = this.m_CCM.TipoPermanencia;
                        if (tipoPermanencia != null)
                        {
                            if (!(tipoPermanencia == "D"))
                            {
                                if (tipoPermanencia == "M")
                                {
                                    this.label3.Text = "AÑO";
                                }
                                else if (tipoPermanencia == "A")
                                {
                                    this.label3.Text = "AÑO";
                                }
                            }
                            else
                            {
                                this.label3.Text = "DIAS";
                            }
                        }
                        // The expiry date and the approval fields are shown only when
                        // m_DocumentoResolucion was loaded before this call.
                        if (this.m_DocumentoResolucion != null)
                        {
                            DateTime time;
                            if (this.m_DocumentoResolucion.FechaEnvio.HasValue)
                            {
                                string tipoCalidad = this.cmdTipoCalidad.Text;
                                if (tipoCalidad != null)
                                {
                                    if (tipoCalidad == "T")
                                    {
                                        time = this.m_DocumentoResolucion.FechaEnvio.Value.AddDays(this.m_CCM.Permanencia);
                                        this.ctlFecha.Text = time.ToShortDateString();
                                    }
                                    else if (tipoCalidad == "R")
                                    {
                                        time = this.m_DocumentoResolucion.FechaEnvio.Value.AddYears(this.m_CCM.Permanencia);
                                        this.ctlFecha.Text = time.ToShortDateString();
                                    }
                                }
                            }
                            // Both dates must be present. They are shown with the default DateTime
                            // string conversion, which includes the time.
                            if (this.m_CCM.FechaAprobacion.HasValue && this.m_CCM.FechaVencimiento.HasValue)
                            {
                                this.ctlFechaApro.Text = Convert.ToString(this.m_CCM.FechaAprobacion);
                                this.ctlFechaVenci.Text = Convert.ToString(this.m_CCM.FechaVencimiento);
                            }
                        }
                        // When an ExpedienteRevisor exists and m_tipoTramite is 0x37 or 0x3a, the
                        // type and the new code are locked, which also switches off the guards in
                        // their handlers.
                        int expedientesRevisorTipo = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        if ((expedientesRevisorTipo > 0) && ((this.m_tipoTramite == 0x37) || (this.m_tipoTramite == 0x3a)))
                        {
                            this.cmdTipoCalidad.Enabled = false;
                            this.ctlCodCalmigNueva.Enabled = false;
                        }
                        // In stages 11, 12, 2 or 0x17 with an ExpedienteRevisor,
                        // MostrarCalSolicitadaActualizada refills the current calidad from the
                        // person. Because m_CCM is set, it keeps the type and replaces only the
                        // new code.
                        int expedientesRevisorEtapa = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        if ((expedientesRevisorEtapa > 0) && ((((this.m_etapaActual.IdEtapa == 11) || (this.m_etapaActual.IdEtapa == 12)) || (this.m_etapaActual.IdEtapa == 2)) || (this.m_etapaActual.IdEtapa == 0x17)))
                        {
                            this.MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);
                        }
                        // Within this section the attachments button is enabled only on this path,
                        // where m_CCM exists.
                        this.cmdDocumentosAdjuntos.Enabled = true;
                    }
                    else
                    {
                        // Without m_CCM the current calidad comes from the person's IdCalidad.
                        // MostrarCalSolicitadaActualizada, called right after, sets these fields
                        // again the same way.
                        if (this.m_persona != null)
                        {
                            this.ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Sigla;
                            this.ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Descripcion.ToString();
                            this.ctlCodCalmigActual.Tag = this.m_persona.IdCalidad;
                            string tipoCalidadActual = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Tipo;
                            if (tipoCalidadActual != null)
                            {
                                if (tipoCalidadActual == "T")
                                {
                                    this.ctlDesTipoCalActual.Text = "TEMPORAL";
                                }
                                else if (tipoCalidadActual == "R")
                                {
                                    this.ctlDesTipoCalActual.Text = "RESIDENTE";
                                }
                                else if (tipoCalidadActual == "I")
                                {
                                    this.ctlDesTipoCalActual.Text = "INMIGRANTE";
                                }
                                else if (tipoCalidadActual == "N")
                                {
                                    this.ctlDesTipoCalActual.Text = "NO DEFINIDO";
                                }
                            }
                        }
                        this.MostrarCalSolicitadaActualizada(m_tramiteInm.NumeroTramite);
                        expedientesRevisorSinCCM = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_tramiteInm.NumeroTramite);
                        // In stage 2 the type and new code are locked when an ExpedienteRevisor
                        // exists and unlocked when none does; in other stages their enabled state
                        // is left unchanged.
                        if (expedientesRevisorSinCCM > 0)
                        {
                            if (this.m_etapaActual.IdEtapa == 2)
                            {
                                this.cmdTipoCalidad.Enabled = false;
                                this.ctlCodCalmigNueva.Enabled = false;
                            }
                        }
                        else if (this.m_etapaActual.IdEtapa == 2)
                        {
                            this.cmdTipoCalidad.Enabled = true;
                            this.ctlCodCalmigNueva.Enabled = true;
                        }
                    }
                    // The first entry matching tramiteInmActual's number alone decides. It counts
                    // as appealed only if bApelacion is set and bAnulado is not, which shows the
                    // label and enables btnApelarCCM. No match, a non-appealed match, or a null or
                    // empty list clears the label and disables the button.
                    this.m_ApelTramListaDIN4 = Globales.ServicioRemoto.ListTramRegApeladosDINDG(this.tramiteInmActual.NumeroTramite);
                    apelado = 0;
                    if ((this.m_ApelTramListaDIN4 != null) && (this.m_ApelTramListaDIN4.Count > 0))
                    {
                        foreach (ApelacionTramite apelacion in this.m_ApelTramListaDIN4)
                        {
                            if (apelacion.sNumeroTramite == this.tramiteInmActual.NumeroTramite)
                            {
                                if (apelacion.bApelacion && !apelacion.bAnulado)
                                {
                                    this.lblApelacion.Text = "TRÁMITE APELADO";
                                    this.btnApelarCCM.Enabled = true;
                                    apelado = 1;
                                }
                                else
                                {
                                    apelado = 0;
                                }
                                break;
                            }
                        }
                        if (apelado == 0)
                        {
                            this.lblApelacion.Text = "";
                            this.btnApelarCCM.Enabled = false;
                        }
                    }
                    else
                    {
                        this.lblApelacion.Text = "";
                        this.btnApelarCCM.Enabled = false;
                    }
                    // RENTISTA hides the period and expiry date and clears the period; label3 is
                    // hidden but keeps the text "R". INMIGRANTE only sets label3 to "I" and leaves
                    // visibility as it was.
                    if (this.ctlCalMigNueva.Text.Trim() == "RENTISTA")
                    {
                        this.label7.Visible = false;
                        this.ctlFecha.Visible = false;
                        this.ctlTiempoVisa.Visible = false;
                        this.label3.Text = "R";
                        this.label3.Visible = false;
                        this.ctlTiempoVisa.Text = "";
                    }
                    if (this.ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                    {
                        this.label3.Text = "I";
                    }
                }
            }
            catch (Exception exception1)
            {
                SimException.LanzarError(exception1);
            }
        }

        /// <summary>
        /// Shows the person's current calidad and, when the service reports an ExpedienteRevisor
        /// for the tramite, takes the requested calidad from it. The type comes from that record
        /// only when m_CCM is null. The new code's sigla is always shown, but its Tag and
        /// description are filled only for calidad id 0x11e; any other id shows a warning and
        /// returns.
        /// </summary>
        private void MostrarCalSolicitadaActualizada(string sNumeroTramite)
        {
            if (this.m_persona != null)
            {
                this.ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Sigla;
                this.ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Descripcion.ToString();
                this.ctlCodCalmigActual.Tag = this.m_persona.IdCalidad;
                string tipoCalidadActual = Globales.CalidadMigratoriaMaestro[this.m_persona.IdCalidad].Tipo;
                if (tipoCalidadActual != null)
                {
                    if (tipoCalidadActual == "T")
                    {
                        this.ctlDesTipoCalActual.Text = "TEMPORAL";
                    }
                    else if (tipoCalidadActual == "R")
                    {
                        this.ctlDesTipoCalActual.Text = "RESIDENTE";
                    }
                    else if (tipoCalidadActual == "I")
                    {
                        this.ctlDesTipoCalActual.Text = "INMIGRANTE";
                    }
                    else if (tipoCalidadActual == "N")
                    {
                        this.ctlDesTipoCalActual.Text = "NO DEFINIDO";
                    }
                }
            }
            // A positive result is required before the record is read with
            // ExpedienteListarRevisorLeer.
            int expedientesRevisor = Globales.ServicioRemoto.ExisteExpedienteRevisor(sNumeroTramite);
            if (expedientesRevisor > 0)
            {
                ExpedienteRevisor oRevisor = new ExpedienteRevisor();
                oRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(sNumeroTramite);
                if (this.m_CCM == null)
                {
                    string tipoCalidadSolicitada = Globales.CalidadMigratoriaMaestro[oRevisor.nIdCalidad].Tipo;
                    if (tipoCalidadSolicitada != null)
                    {
                        if (tipoCalidadSolicitada == "T")
                        {
                            this.ctlDescTipoCal.Text = "TEMPORAL";
                            this.cmdTipoCalidad.SelectedIndex = 3;
                            this.label3.Text = "AÑO";
                            this.ctlTiempoVisa.Text = "1";
                        }
                        else if (tipoCalidadSolicitada == "R")
                        {
                            this.ctlDescTipoCal.Text = "RESIDENTE";
                            this.cmdTipoCalidad.SelectedIndex = 3;
                            this.label3.Text = "AÑO";
                            this.ctlTiempoVisa.Text = "1";
                        }
                        else if (tipoCalidadSolicitada == "I")
                        {
                            this.ctlDescTipoCal.Text = "INMIGRANTE";
                            this.cmdTipoCalidad.SelectedIndex = 3;
                            this.label3.Text = "";
                        }
                        else if (tipoCalidadSolicitada == "N")
                        {
                            this.ctlDescTipoCal.Text = "NO DEFINIDO";
                            this.cmdTipoCalidad.SelectedIndex = 3;
                            this.label3.Text = "AÑO";
                            this.ctlTiempoVisa.Text = "1";
                        }
                    }
                }
                // The three checkboxes stay hidden for RESIDENTE, whether the type came from m_CCM
                // or from the record above.
                if (this.ctlDescTipoCal.Text.Trim() == "RESIDENTE")
                {
                    this.chkCArg.Visible = false;
                    this.chkAMSur.Visible = false;
                    this.chkRegResid.Visible = false;
                }
                // The sigla is shown before the id check, so for a rejected calidad the code box
                // holds the new sigla while its Tag and the description keep their earlier values.
                this.ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[oRevisor.nIdCalidad].Sigla;
                if (oRevisor.nIdCalidad != 0x11e)
                {
                    MessageBox.Show("VOLVER A GENERAR TRÁMITE, La calidad no es para PTP Extranjero con hijo peruano", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                this.ctlCodCalmigNueva.Tag = oRevisor.nIdCalidad;
                this.ctlCalMigNueva.Text = oRevisor.CalidadMigratoria;
                // Same RENTISTA layout as in CargarDatosCalidad, except that label3 is emptied
                // instead of set to "R".
                if (this.ctlCalMigNueva.Text.Trim() == "RENTISTA")
                {
                    this.label7.Visible = false;
                    this.ctlFecha.Visible = false;
                    this.ctlTiempoVisa.Visible = false;
                    this.label3.Text = "";
                    this.label3.Visible = false;
                    this.ctlTiempoVisa.Text = "";
                }
            }
        }
    }
}
