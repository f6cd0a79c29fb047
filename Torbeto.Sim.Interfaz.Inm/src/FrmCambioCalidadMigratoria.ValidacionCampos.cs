/*
 * Handles input events for a form that changes a person's migratory status: it resets dependent
 * fields when the status type changes, checks Interpol document data and saves it through the
 * remote service, validates the visa duration and derives an expiry date from it, and opens a
 * person editor. The handlers share the form state tramiteInmActual, m_etapaActual, m_CCM,
 * m_persona and m_fechaActual, which must be loaded before the user edits these controls. Several
 * handlers refuse input while the current stage is the beneficiary-association stage. Rejected
 * input shows a message box, clears the offending box and moves focus back; e.Cancel is never set,
 * so the Validating events never hold focus.
 */
using System;
using System.Windows.Forms;

using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
	/// <summary>
	/// Summary description for FrmCambioCalidadMigratoria.
	/// </summary>
	public partial class FrmCambioCalidadMigratoria: System.Windows.Forms.Form
	{
        #region codigo nuevo
        /// <summary>
        /// Reacts to any change of the status-type combo, including changes made from code, such as
        /// the clearing done inside this same handler.
        /// </summary>
        private void cmdTipoCalidad_TextChanged(object sender, System.EventArgs e)
        {
            // The two guards run only while the combo is enabled; when it is disabled, the handler
            // goes straight to the clearing and reset steps below.
            if (this.cmdTipoCalidad.Enabled == true)
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n" + " No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Clearing the text undoes the selection, because no procedure is loaded to
                    // attach the status type to.
                    cmdTipoCalidad.Text = "";
                    return;
                }
                // This guard returns without clearing the combo, so the chosen value stays while
                // the dependent fields are left as they were.
                if (m_CCM == null && (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                {
                    System.Windows.Forms.MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }
            // An empty selection clears the description and the new-status code and name, then
            // returns before the duration fields are reset.
            if (this.cmdTipoCalidad.Text == "")
            {
                this.ctlDescTipoCal.Text = "";
                this.ctlCodCalmigNueva.Text = "";
                this.ctlCalMigNueva.Text = "";
                return;
            }

            // Any non-empty type resets the unit label to days, clears the expiry date and
            // duration, and hides the unit selector. The user must then re-enter the duration so
            // that ctlTiempoVisa_Validating recomputes the date under the rules of the new type.
            this.label3.Text = "";
            this.label3.Text = "DIAS";
            this.ctlFecha.Text = "";
            this.ctlTiempoVisa.Text = "";
            ctltiempo.Visible = false;
        }
        #endregion
        #region codigo nuevo
        private void grupoCal_TextChanged(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region codigo nuevo
        /// <summary>
        /// Valida la fecha de Interpol ingresada por el usuario.
        /// </summary>

        private void ctlFechaInterpol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // "  /  /" is the text the date box holds when nothing has been typed into it, so it
            // is accepted as "no date" with no further checks and nothing is saved.
            if (ctlFechaInterpol.Text.Equals("  /  /"))
            {
                return;
            }

            // Valida que la fecha ingresada sea una fecha correcta
            if (!Funciones.IsDateTime(ctlFechaInterpol.Text))
            {
                // Invalid text is cleared and the box refocused; a later parse of
                // ctlFechaInterpol.Text relies on this check having passed.
                MessageBox.Show("Fecha incorrecta.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ctlFechaInterpol.Text = "";
                ctlFechaInterpol.Focus();
                return;
            }

            // The stage rules apply only when a current stage is loaded. tramiteInmActual is
            // dereferenced inside this block, so it must be set whenever m_etapaActual is.
            if (m_etapaActual != null)
            {
                string dependencia = tramiteInmActual.IdDependencia.Trim();
                // Folds some dependency codes onto a base code that names the parameter; for
                // example "MCC" becomes "15", giving the key "FECH_FIN_EVALUA_CCM_15", and "26" or
                // "27" become "112". Codes not listed pass through unchanged.
                switch (dependencia)
                {
                    case "112":
                        dependencia = "112";
                        break;
                    case "26":
                        dependencia = "112";
                        break;
                    case "27":
                        dependencia = "112";
                        break;
                    case "15":
                        dependencia = "15";
                        break;
                    case "MCC":
                        dependencia = "15";
                        break;
                    case "62":
                        dependencia = "62";
                        break;
                    case "ILO":
                        dependencia = "62";
                        break;
                    case "40":
                        dependencia = "40";
                        break;
                    case "MCH":
                        dependencia = "40";
                        break;
                    case "20":
                        dependencia = "20";
                        break;
                    case "MCT":
                        dependencia = "20";
                        break;
                }

                string _Param1 = "";
                // Reads the cutoff date configured for the folded dependency. A null result is
                // kept in _Param1 for the test below.
                _Param1 = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + dependencia);
                // Convert.ToDateTime turns a null string into DateTime.MinValue, so a missing
                // parameter still produces a date here.
                DateTime fechaFinEvalRenova = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + dependencia));
                DateTime fechaTramiteInm = tramiteInmActual.FechaHora;

                // Procedures dated on or after the cutoff must be in the Evaluation stage; earlier
                // ones must be in the Interpol stage. For example, with a cutoff on the 1st and a
                // procedure dated the 5th, the Evaluation stage is required. A missing parameter
                // fails the null test and falls to the Interpol-stage rule.
                if (fechaTramiteInm.Date >= fechaFinEvalRenova.Date && _Param1 != null)
                {
                    if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]))
                    {
                        // A wrong stage clears both the Interpol number and its date, then puts
                        // focus on the number box.
                        MessageBox.Show("No se encuentra en la etapa de Evaluación", "Etapa Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ctlFechaInterpol.Text = "";
                        this.ctlInterpol.Text = "";
                        this.ctlInterpol.Focus();
                        return;

                    }

                }
                else 
                {
                    if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]))
                    {
                        MessageBox.Show("No se encuentra en la etapa de Interpol", "Etapa Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ctlFechaInterpol.Text = "";
                        this.ctlInterpol.Text = "";
                        this.ctlInterpol.Focus();
                        return;
                    }

                }
            }

            // The date is compared without its time part, so today's date is accepted and any
            // later day is rejected.
            DateTime ff = DateTime.MinValue;
            ff = System.DateTime.Parse(ctlFechaInterpol.Text);
            if (ff.Date > m_fechaActual)
            {
                MessageBox.Show("Fecha de Documento No puede ser mayor a la fecha actual", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ctlFechaInterpol.Text = "";
                this.ctlFechaInterpol.Focus();
                return;
            }
            // Saving happens only from this handler and only when both the number and the date are
            // filled. Typing the number after the date does not trigger a save, because
            // ctlInterpol_Validating saves nothing.
            if (this.ctlInterpol.Text != "" && this.ctlFechaInterpol.Text != "")
            {
                // In the Evaluation stage ValidarInterpol must also pass; on failure only the date
                // is cleared, and the number is kept.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]))
                {
                    if (ValidarInterpol() == false)
                    {
                        this.ctlFechaInterpol.Text = "";
                        return;
                    }
                }
                // Answering No leaves both boxes as typed and saves nothing.
                if (MessageBox.Show("Se van a grabar los datos de Interpol. Esta seguro de actualizar los datos", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                try
                {
                    // Stores the Interpol document for the current procedure: the document type id
                    // comes from the master parameters, the number is trimmed, and only the date
                    // part is sent.
                    Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INTERPOL"],
                                                        ctlInterpol.Text.Trim(), DateTime.Parse(ctlFechaInterpol.Text).Date);
                }
                catch (Exception H)
                {
                    // Any failure of the remote call is handed to SimException.LanzarError.
                    SimException.LanzarError(H);
                }
            }
        }

        /// <summary>
        /// Rejects any Interpol number typed during the beneficiary-association stage, whether or
        /// not m_CCM is set, and clears the box. The other guards in this file check m_CCM as well.
        /// </summary>
        private void ctlInterpol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                if (this.ctlInterpol.Text != "")
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlInterpol.Text = "";
                    return;
                }
        }
        /// <summary>
        /// Valida que el tiempo sea numerico.
        /// </summary>

        private void ctlTiempoVisa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty duration is accepted and no expiry date is computed.
            if (this.ctlTiempoVisa.Text == "")
            {
                return;
            }
            // The same stage guard used by the status-type combo, with one difference: here the
            // typed duration is also cleared.
            if (m_CCM == null && (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
            {
                System.Windows.Forms.MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand);
                this.ctlTiempoVisa.Text = "";
                return;
            }

            {
                DateTime _Fecha;
                int intTiempo;
                // The text is converted before the empty check below. Non-numeric text is
                // rejected with a message and the box is cleared.
                if (!int.TryParse(ctlTiempoVisa.Text, out intTiempo))
                {
                    MessageBox.Show("El tiempo debe ser numérico", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ctlTiempoVisa.Text = "";
                    this.ctlTiempoVisa.Focus();
                    return;
                }
                if (this.ctlTiempoVisa.Text != "")
                {
                    // Chooses the rules by the type code in the combo text. Codes other than "T"
                    // and "R" pass validation but leave the expiry date untouched.
                    switch (cmdTipoCalidad.Text)
                    {
                        case "T":
                            // Temporary status is counted in days, up to 365. For example, 30
                            // gives m_fechaActual plus 30 days in ctlFecha.
                            if (intTiempo > 365)
                            {
                                MessageBox.Show("Para el Tipo de Calidad Temporal \r\n" + " no puede ser mayor a 365 dias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.ctlTiempoVisa.Text = "";
                                this.ctlTiempoVisa.Focus();
                                return;
                            }
                            _Fecha = m_fechaActual.AddDays(intTiempo);
                            ctlFecha.Text = _Fecha.ToShortDateString();
                            break;
                        case "R":
                            // Resident procedures registered before FechaCambNL follow this first
                            // rule set. Those registered on or after it first go through the
                            // status-name check further down.
                            if (this.tramiteInmActual.FechaHora.Date < FechaCambNL.Date)
                            {
                                // Residence regularisation chosen alone is counted in years, up to
                                // 2.
                                if (chkRegResid.Checked == true && chkAMSur.Checked == false && chkCArg.Checked == false && chkFamPeru.Checked == false)
                                {
                                    if (intTiempo > 2)
                                    {
                                        MessageBox.Show("Para el Regulariza Residencia\r\n" + " no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        this.ctlTiempoVisa.Text = "";
                                        this.ctlTiempoVisa.Focus();
                                        return;
                                    }
                                    _Fecha = m_fechaActual.AddYears(intTiempo);
                                    ctlFecha.Text = _Fecha.ToShortDateString();
                                    break;
                                }
                                else
                                {
                                    // Regularisation together with any agreement checkbox is
                                    // rejected, because only one of them may apply.
                                    if (chkRegResid.Checked)
                                    {
                                        if (chkAMSur.Checked || chkCArg.Checked || chkFamPeru.Checked)
                                        {
                                            MessageBox.Show("Debe elegir uno sólo entre Regulariza Residencia, Convenio ó Acuerdo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            this.ctlTiempoVisa.Text = "";
                                            this.ctlTiempoVisa.Focus();
                                            return;
                                        }
                                    }
                                    // A person who is not of nationality "ARN" and who fails
                                    // ValidaPersonaMSUR is limited to 1 year.
                                    if (intTiempo > 1 && m_persona.IdPaisNacionalidad != "ARN" &&
                                        ValidaPersonaMSUR(m_persona) == false)
                                    {
                                        MessageBox.Show("Para el beneficiario el Tipo de Calidad Residente \r\n" + " no puede ser mayor a 1 año", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        this.ctlTiempoVisa.Text = "";
                                        this.ctlTiempoVisa.Focus();
                                        return;
                                    }
                                    else
                                        if (intTiempo > 2 && (m_persona.IdPaisNacionalidad != "ARN" &&
                                            ValidaPersonaMSUR(m_persona) == false || m_persona.IdPaisNacionalidad == "ARN" ||
                                            ValidaPersonaMSUR(m_persona) == true))
                                        {
                                            if (m_persona.IdPaisNacionalidad == "ARN")
                                            {
                                                MessageBox.Show("Para el Tipo de Calidad Residente para Argentinos\r\n" + " no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                this.ctlTiempoVisa.Text = "";
                                                this.ctlTiempoVisa.Focus();
                                                return;
                                            }
                                            else
                                                if (ValidaPersonaMSUR(m_persona) == true)
                                                {
                                                    MessageBox.Show("Para el Tipo de Calidad Residente para acuerdo MERCOSUR o convenio Argentina\r\n" + " no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    this.ctlTiempoVisa.Text = "";
                                                    this.ctlTiempoVisa.Focus();
                                                    return;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Para el Tipo de Calidad Residente no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    this.ctlTiempoVisa.Text = "";
                                                    this.ctlTiempoVisa.Focus();
                                                    return;
                                                }
                                        }
                                    // Durations that pass these checks are counted in years from
                                    // m_fechaActual.
                                    _Fecha = m_fechaActual.AddYears(intTiempo);
                                    ctlFecha.Text = _Fecha.ToShortDateString();
                                    break;
                                }
                            }
                            else
                            {

                                // The nine listed status names skip the resident limits and use
                                // the day/year selector below. Every other name follows the
                                // resident rules again.
                                if (ctlCalMigNueva.Text.Trim() != "SUSPENDIDA" && ctlCalMigNueva.Text.Trim() != "CONSULAR" && ctlCalMigNueva.Text.Trim() != "DIPLOMATICO" &&
                                    ctlCalMigNueva.Text.Trim() != "DIPLOMATICA" && ctlCalMigNueva.Text.Trim() != "OFICIAL" && ctlCalMigNueva.Text.Trim() != "FAMILIAR DE OFICIAL" &&
                                    ctlCalMigNueva.Text.Trim() != "HUMANITARIA" && ctlCalMigNueva.Text.Trim() != "INTERCAMBIO" && ctlCalMigNueva.Text.Trim() != "COOPERANTE")
                                {
                                    if (chkRegResid.Checked == true && chkAMSur.Checked == false && chkCArg.Checked == false && chkFamPeru.Checked == false)
                                    {
                                        if (intTiempo > 2)
                                        {
                                            MessageBox.Show("Para el Regulariza Residencia\r\n" + " no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            this.ctlTiempoVisa.Text = "";
                                            this.ctlTiempoVisa.Focus();
                                            return;
                                        }
                                        _Fecha = m_fechaActual.AddYears(intTiempo);
                                        ctlFecha.Text = _Fecha.ToShortDateString();
                                        break;
                                    }
                                    else
                                    {
                                        if (chkRegResid.Checked)
                                        {
                                            if (chkAMSur.Checked || chkCArg.Checked || chkFamPeru.Checked)
                                            {
                                                MessageBox.Show("Debe elegir uno sólo entre Regulariza Residencia, Convenio ó Acuerdo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                this.ctlTiempoVisa.Text = "";
                                                this.ctlTiempoVisa.Focus();
                                                return;
                                            }
                                        }
                                        // Unlike the earlier rule set, a checked chkFamPeru
                                        // exempts the person from the 1-year cap, leaving only the
                                        // 2-year cap below.
                                        if (intTiempo > 1 && m_persona.IdPaisNacionalidad != "ARN" &&
                                            ValidaPersonaMSUR(m_persona) == false && chkFamPeru.Checked == false)
                                        {
                                            MessageBox.Show("Para el beneficiario el Tipo de Calidad Residente \r\n" + " no puede ser mayor a 1 año", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            this.ctlTiempoVisa.Text = "";
                                            this.ctlTiempoVisa.Focus();
                                            return;
                                        }

                                        else
                                            if (intTiempo > 2 && (m_persona.IdPaisNacionalidad != "ARN" &&
                                                ValidaPersonaMSUR(m_persona) == false || m_persona.IdPaisNacionalidad == "ARN" ||
                                                ValidaPersonaMSUR(m_persona) == true))
                                            {
                                                if (m_persona.IdPaisNacionalidad == "ARN")
                                                {
                                                    MessageBox.Show("Para el Tipo de Calidad Residente para Argentinos\r\n" + " no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    this.ctlTiempoVisa.Text = "";
                                                    this.ctlTiempoVisa.Focus();
                                                    return;
                                                }
                                                else
                                                    if (ValidaPersonaMSUR(m_persona) == true)
                                                    {
                                                        MessageBox.Show("Para el Tipo de Calidad Residente para acuerdo MERCOSUR o convenio Argentina\r\n" + " no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        this.ctlTiempoVisa.Text = "";
                                                        this.ctlTiempoVisa.Focus();
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Para el Tipo de Calidad Residente no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        this.ctlTiempoVisa.Text = "";
                                                        this.ctlTiempoVisa.Focus();
                                                        return;
                                                    }
                                            }
                                        _Fecha = m_fechaActual.AddYears(intTiempo);
                                        ctlFecha.Text = _Fecha.ToShortDateString();
                                        break;
                                    }
                                }
                                else
                                {
                                    // For special statuses the user chooses between days ("D...")
                                    // and years ("A..."). An empty selector is shown and must be
                                    // chosen first, because Substring(0, 1) needs at least one
                                    // character.
                                    if (ctltiempo.Text == "")
                                    {
                                        MessageBox.Show("Elegir entre Año o Días", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        this.ctltiempo.Visible = true;
                                        this.ctltiempo.Focus();
                                        return;
                                    }
                                    // "D" counts the duration in days from m_fechaActual with no
                                    // upper limit.
                                    if (ctltiempo.Text.Substring(0, 1) == "D")
                                    {
                                        _Fecha = m_fechaActual.AddDays(intTiempo);
                                        ctlFecha.Text = _Fecha.ToShortDateString();
                                    }
                                    // "A" counts the duration in years.
                                    if (ctltiempo.Text.Substring(0, 1) == "A")
                                    {
                                        // More than one year is allowed only for SUSPENDIDA.
                                        // Unlike the other rejections, this one keeps the typed
                                        // value in the box.
                                        if (intTiempo > 1 && ctlCalMigNueva.Text.Trim() != "SUSPENDIDA")
                                        {
                                            MessageBox.Show("No puede ser más de un año", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            this.ctlTiempoVisa.Focus();
                                            return;
                                        }
                                        else
                                        {
                                            _Fecha = m_fechaActual.AddYears(intTiempo);
                                            ctlFecha.Text = _Fecha.ToShortDateString();
                                        }
                                    }
                                }

                                // Ends the "R" case on every path that did not return earlier.
                                break;
                            }
                    } // swicth
                }
            }
        }
        #endregion
        /// <summary>
        /// Does nothing when no person is loaded. Otherwise it opens the person editor modally in
        /// modify mode for m_persona, and once the dialog closes it calls ActualizarTramite.
        /// </summary>
        private void btnEditrarExtranjero_Click(object sender, System.EventArgs e)
        {
            if (m_persona != null)
            {
                FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, Torbeto.Sim.Negocio.Comun.EstadosForm.Modificar);
                // The audit record (form title, code "PE") is written before the editor opens, so
                // it is logged even if the user closes the editor without changes.
                AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(), "PE", "");
                frmExtranjero.ShowDialog();
                ActualizarTramite();
            }
        }
	}
}
