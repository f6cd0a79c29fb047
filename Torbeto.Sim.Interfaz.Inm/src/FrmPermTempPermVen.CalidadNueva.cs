/*
 * Lets the user pick a new migratory quality and its stay length, and checks the Interpol document
 * date before saving it. Choosing a type letter (T, R, I, N) in cmdTipoCalidad decides which
 * stay-length controls show and clears any quality already chosen. actualizaCambiosNuevacalidad
 * then fills the code, description and group fields from a CalidadMigratoria and calls Habiliar.
 * Most handlers share two guards: a procedure must be loaded in tramiteInmActual, and edits stop
 * while m_CCM is null at the configured ID_ETAPA_ASOC_BENEF stage. ctlTiempoVisa_Validating turns
 * the length into an expiry date from m_fechaActual, and validar_interpol checks the Interpol date
 * before sending it to the remote service.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using DateInterval = Microsoft.VisualBasic.DateInterval;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    //FORMULARIO PARA CONTROLAR PERMANENCIAS TEMPORAL POR VENCIMIENTO.
    public partial class FrmPermTempPermVen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies a resolved quality into the new-quality fields. The sigla becomes the visible
        /// code, IdCalidad is kept in the code box's Tag, and Tipo is stored in m_tipoCalidad
        /// before Habiliar(true) is called. A null quality only shows an error and leaves every
        /// field as it was.
        /// </summary>
        private void actualizaCambiosNuevacalidad(CalidadMigratoria calidad)
		{
			
			if(calidad==null)
			{
					System.Windows.Forms.MessageBox.Show("Calidad Migratoria no reconocida.","Mensaje",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			

			ctlCodCalmigNueva.Text=calidad.Sigla;
			ctlCodCalmigNueva.Tag=calidad.IdCalidad;
			ctlCalMigNueva.Text =calidad.Descripcion;
			grupoCal.Text=calidad.IdGrupoCal;
			m_tipoCalidad=calidad.Tipo;
				Habiliar(true);
		}
        /// <summary>
        /// The two guards run only while the combo is enabled. When it is disabled, the switch and
        /// the clearing below still run without them. When a guard fails, the handler returns
        /// before the switch, so the type's defaults are not applied.
        /// </summary>
        private void cmdTipoCalidad_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmdTipoCalidad.Enabled)
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmdTipoCalidad.SelectedText = "";
                    return;
                }
                // Blocks the choice at the beneficiary-association stage until m_CCM exists. The
                // stage id is read from the master parameters and converted to int on every call.
                if (m_CCM == null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Each type decides which stay-length controls are shown. Temporary defaults to "365"
            // days, resident and undefined to "1" year. Immigrant hides the length and the expiry
            // date.
            switch (Convert.ToString(cmdTipoCalidad.SelectedItem))
            {
                case "T":
                    ctlDescTipoCal.Text = "TEMPORAL";
                    label3.Visible = true;
                    label3.Text = "DIAS";
                    label7.Visible = true;
                    ctlTiempoVisa.Visible = true;
                    ctlTiempoVisa.Text = "365";
                    // Temporary and resident hide the three agreement check boxes. The "N" case
                    // leaves their visibility as it was.
                    chkCArg.Visible = false;
                    chkAMSur.Visible = false;
                    chkRegResid.Visible = false;
                    break;
                case "R":
                    ctlDescTipoCal.Text = "RESIDENTE";
                    label3.Visible = true;
                    label3.Text = "AÑO";
                    label7.Visible = true;
                    ctlTiempoVisa.Visible = true;
                    chkCArg.Visible = false;
                    chkAMSur.Visible = false;
                    chkRegResid.Visible = false;
                    ctlTiempoVisa.Text = "1";
                    break;
                case "I":
                    ctlDescTipoCal.Text = "INMIGRANTE";
                    label7.Visible = false;
                    ctlFecha.Visible = false;
                    ctlTiempoVisa.Visible = false;
                    label3.Text = "";
                    label3.Visible = false;

                    break;
                case "N":
                    ctlDescTipoCal.Text = "NO DEFINIDO";
                    label3.Visible = true;
                    label3.Text = "AÑO";
                    label7.Visible = true;
                    ctlTiempoVisa.Visible = true;
                    ctlTiempoVisa.Text = "1";
                    break;
                default:
                    break;
            }

            // Clears the quality picked for the previous type. When this actually changes the
            // text, ctlCodCalmigNueva_TextChanged runs and, if its guards pass, also resets the
            // tags and group and calls Habiliar(false).
            ctlCodCalmigNueva.Text = "";
            ctlCalMigNueva.Text = "";
        }
		/// <summary>
		/// Uses the same two guards as the type combo. When the code text becomes empty, it resets
		/// the description, the description Tag to an empty string, the code Tag to null and the
		/// group, then disables the related controls. Non-empty text changes nothing here, because
		/// those fields are filled by actualizaCambiosNuevacalidad.
		/// </summary>
		private void ctlCodCalmigNueva_TextChanged(object sender, System.EventArgs e)
		{
            if (ctlCodCalmigNueva.Enabled)
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlCodCalmigNueva.Text = "";
                    return;
                }
                if (m_CCM == null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ctlCodCalmigNueva.Text == "")
                {
                    ctlCalMigNueva.Text = "";
                    ctlCalMigNueva.Tag = "";
                    ctlCodCalmigNueva.Tag = null;
                    grupoCal.Text = "";
                    Habiliar(false);
                }
            }
        }

		/// <summary>
		/// Applies the same guards on every text change of the type combo. Empty text clears the
		/// type description and the chosen quality. Any other text resets label3 to "AÑO" and
		/// blanks both the expiry date and the stay length.
		/// </summary>
		private void cmdTipoCalidad_TextChanged(object sender, System.EventArgs e)
		{
            if (cmdTipoCalidad.Enabled)
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmdTipoCalidad.Text = "";
                    return;
                }
                if (m_CCM == null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
			if(cmdTipoCalidad.Text=="")
			{
				ctlDescTipoCal .Text ="";
				ctlCodCalmigNueva .Text ="";
				ctlCalMigNueva .Text ="";
			}
			else
			{
				label3.Text = "";
				label3.Text = "AÑO";
				ctlFecha.Text = "";
				ctlTiempoVisa.Text = "";
			}
		}

		/// <summary>
		/// Empty handler, so changes to the group text trigger nothing.
		/// </summary>
		private void grupoCal_TextChanged(object sender, System.EventArgs e)
		{
		}
#region Validaciones
        /// <summary>
        /// e.Cancel is never set, so focus can still leave the box. A rejected date is signalled
        /// only by the message, the cleared text and the Focus call inside validar_interpol.
        /// </summary>
        private void ctlFechaInterpol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validar_interpol();

        }
        /// <summary>
        /// On Yes, sends the procedure number and the selected delivery place, parsed as int, to
        /// AgregarLugarEntregaPTP and returns true. On No, nothing is sent and false is returned.
        /// </summary>
        public bool validar_LugarEntrega()
        {
            if (MessageBox.Show("¿Desea Registrar el lugar de entrega?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Globales.ServicioRemoto.AgregarLugarEntregaPTP(tramiteInmActual.NumeroTramite.ToString(), int.Parse(cmbLugarEntrega.SelectedValue.ToString()));
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Checks the Interpol date in this order: format, stage, not in the future, six-month
        /// limit, then user confirmation. Only after all of these pass does it save the document
        /// and reload the procedure. Each rejection shows a message and returns.
        /// </summary>
        public void validar_interpol()
        {
            // The literal "  /  /" is treated as an empty date and ends the check with no message.
            if (this.ctlFechaInterpol.Text.Equals("  /  /"))
            {
                return;
            }
            if (!Funciones.IsDateTime(ctlFechaInterpol.Text))
            {
                MessageBox.Show("Fecha incorrecta.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlFechaInterpol.Text = "";

                ctlFechaInterpol.Focus();
                return;
            }
            else
                if (m_etapaActual != null)
                {
                    // The date is checked further only at the configured ID_ETAPA_CONFOR_DINM
                    // stage in state "I", or at stage 11, 2, 12, 4 or 6. Any other stage returns
                    // silently. When m_etapaActual is null, every stage check is skipped and
                    // validation continues.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && m_etapaActual.Estado == "I")
                    {

                    }
                    else if (m_etapaActual.IdEtapa == 11 || m_etapaActual.IdEtapa == 2 || m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 4 || m_etapaActual.IdEtapa == 6)
                    { }
                    else
                        return;
                }


            long tiempo;
            int fecha, fecharec;
            DateTime fecha_actual = DateTime.Parse(ctlFechaInterpol.Text);
            // The future-date check compares against the form's m_fechaActual. The month limit
            // below asks the remote service for today's date instead.
            if (fecha_actual.Date > m_fechaActual)
            {
                MessageBox.Show("Fecha de Documento No puede ser mayor a la fecha actual", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlFechaInterpol.Text = "";
                ctlFechaInterpol.Focus();
                return;
            }
            // Nothing is saved unless both the document number and the date are filled.
            if (ctlInterpol.Text != "" && ctlFechaInterpol.Text != "")
            {
                // DateDiff by month counts calendar month boundaries crossed, not whole months.
                // For example, 31 January to 1 February gives 1. The absolute value makes the
                // order of the two dates irrelevant.
                tiempo = DateAndTime.DateDiff(DateInterval.Month, Globales.ServicioRemoto.FechaActual(), Convert.ToDateTime(ctlFechaInterpol.Text));
                if (tiempo < 0)
                    tiempo = tiempo * -1;
                // Dependencies "25", "90", "101" and "102" skip the month limit. Procedure types
                // other than CAM_CALMIG and PER_TEM_PER_VEN also skip it. Both cases go straight
                // to the confirmation.
                if (tramiteInmActual.IdDependencia.Trim() == "25" || tramiteInmActual.IdDependencia.Trim() == "90" || tramiteInmActual.IdDependencia.Trim() == "101" || tramiteInmActual.IdDependencia.Trim() == "102")
                {
                }
                else if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                {
                    // More than six calendar months is always rejected. Exactly six is rejected
                    // only when today's day of the month is past the document's day. For
                    // example, if today is the 20th and the
                    // document is from the 10th six months ago, it is rejected. If the document is
                    // from the 25th of that month, it is still accepted.
                    if (tiempo >= 6)
                    {
                        fecha = Globales.ServicioRemoto.FechaActual().Day;
                        fecharec = Convert.ToDateTime(ctlFechaInterpol.Text).Day;
                        if (tiempo > 6 || fecha > fecharec)
                        {
                            MessageBox.Show("La fecha del documento de Interpol excede los meses permitidos.", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ctlFechaInterpol.Focus();
                            return;
                        }
                    }
                }
                // Answering No leaves the typed number and date in place without saving.
                if (MessageBox.Show("Se van a grabar los datos de Interpol. Esta seguro de actualizar los datos", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    try
                    {
                        // Stores the trimmed number and the date part under the ID_DOC_INTERPOL
                        // parameter, then reloads the procedure. Any failure in either call is
                        // handed to SimException.LanzarError.
                        Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INTERPOL"], ctlInterpol.Text.Trim(), DateTime.Parse(ctlFechaInterpol.Text).Date);
                        ActualizarTramite();
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the other guards, this one clears the Interpol number at the
        /// beneficiary-association stage even when m_CCM is set.
        /// </summary>
        private void ctlInterpol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && ctlInterpol.Text != "")
            {
                MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlInterpol.Text = "";
            }
        }

        /// <summary>
        /// Turns the stay length into an expiry date shown in ctlFecha. It applies the limits of
        /// the type letter typed in cmdTipoCalidad.Text and of the agreement check boxes. Every
        /// rejection clears the length and returns focus to it.
        /// </summary>
        private void ctlTiempoVisa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ctlTiempoVisa.Text == "") return;

            if (m_CCM == null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
            {
                MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlTiempoVisa.Text = "";
                return;
            }
            DateTime fec;
            int ano;

            // Text that is not a number is cleared here. Empty text has already returned above.
            if (!int.TryParse(ctlTiempoVisa.Text, out ano))
            {
                MessageBox.Show("Valor incorrecto.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlTiempoVisa.Text = "";
                ctlTiempoVisa.Focus();
                return;
            }

            if (ctlTiempoVisa.Text != "")
            {
                // Switches on the combo's text, not on SelectedItem as the selection handler does.
                switch (cmdTipoCalidad.Text)
                {
                    case "T":
                        // 365 is accepted and 366 is rejected. For example, 90 gives an expiry
                        // date 90 days after m_fechaActual.
                        if (ano > 365)
                        {
                            MessageBox.Show("Para el Tipo de Calidad Temporal \r\n no puede ser mayor a 365 dias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ctlTiempoVisa.Text = "";
                            ctlTiempoVisa.Focus();
                            return;
                        }
                        fec = m_fechaActual.AddDays(ano);
                        ctlFecha.Text = fec.ToShortDateString();
                        break;
                    case "R":
                        // With only the regularize-residence box checked, up to 2 years is
                        // allowed. For example, 2 gives m_fechaActual plus two years.
                        if (chkRegResid.Checked && chkAMSur.Checked == false && chkCArg.Checked == false)
                        {
                            if (ano > 2)
                            {
                                MessageBox.Show("Para el Regulariza Residencia\r\n no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ctlTiempoVisa.Text = "";
                                ctlTiempoVisa.Focus();
                                return;
                            }
                            fec = m_fechaActual.AddYears(ano);
                            ctlFecha.Text = fec.ToShortDateString();
                        }
                        else
                        {
                            // Checking regularize-residence together with either agreement box is
                            // rejected before any limit is applied.
                            if (chkRegResid.Checked)
                            {
                                if (chkAMSur.Checked || chkCArg.Checked)
                                {
                                    MessageBox.Show("Debe elegir uno sólo entre Regulariza Residencia, Convenio ó Acuerdo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    ctlTiempoVisa.Text = "";
                                    ctlTiempoVisa.Focus();
                                    return;
                                }
                            }
                            // More than 1 year is allowed only when the nationality is "ARN" or
                            // ValidaPersonaMSUR returns true. For any other person, 2 is rejected
                            // here.
                            if (ano > 1 && m_persona.IdPaisNacionalidad != "ARN" && ValidaPersonaMSUR(m_persona) == false)
                            {
                                MessageBox.Show("Para el beneficiario el Tipo de Calidad Residente \r\n no puede ser mayor a 1 año", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ctlTiempoVisa.Text = "";
                                ctlTiempoVisa.Focus();
                                return;
                            }

                            // Every value above 2 is rejected. The three branches differ only in
                            // the message shown.
                            if (ano > 2)
                            {
                                if (m_persona.IdPaisNacionalidad == "ARN")
                                {
                                    MessageBox.Show("Para el Tipo de Calidad Residente para Argentinos\r\n no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    ctlTiempoVisa.Text = "";
                                    ctlTiempoVisa.Focus();
                                    return;
                                }
                                else if (ValidaPersonaMSUR(m_persona) == false)
                                {
                                    MessageBox.Show("Para el Tipo de Calidad Residente no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    ctlTiempoVisa.Text = "";
                                    ctlTiempoVisa.Focus();
                                    return;
                                }
                                else if (ValidaPersonaMSUR(m_persona) == true)
                                {
                                    MessageBox.Show("Para el Tipo de Calidad Residente para acuerdo MERCOSUR o convenio Argentina\r\n no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    ctlTiempoVisa.Text = "";
                                    ctlTiempoVisa.Focus();
                                    return;
                                }
                            }
                            fec = m_fechaActual.AddYears(ano);
                            ctlFecha.Text = fec.ToShortDateString();
                        }
                        break;
                    // Immigrant and unmatched types compute no expiry date.
                    case "I":
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
