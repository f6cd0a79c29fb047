using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
/// <summary>
/// Descripción breve de FrmPermisoTemporalPermanencia.
/// </summary>
    public partial class FrmPermisoTemporalPermanencia : System.Windows.Forms.Form
	{
        /// <summary>
        /// Picking a permit type switches which duration controls are shown and sets a default of
        /// 365 days for Temporal and 1 year for Resident and undefined. Both checks run only while
        /// the combo is enabled, so filling it in code while it is disabled skips them.
        /// </summary>
        private void cmdTipoCalidad_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cmdTipoCalidad.Enabled)
            {
                // With no procedure loaded, the handler clears the selected text and leaves before
                // the switch, so the description and duration controls keep their previous state.
                if (this.tramiteInmActual == null)
                {
                    System.Windows.Forms.MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    this.cmdTipoCalidad.SelectedText = "";
                    return;
                }
                // The block applies only when m_CCM is null and the stage id equals the master
                // parameter converted to int. Because && short-circuits, m_etapaActual is read
                // only when m_CCM is null.
                if ((this.m_CCM == null) && (this.m_etapaActual.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                {
                    System.Windows.Forms.MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }
            // Convert.ToString turns a null SelectedItem into an empty string, which matches no
            // case, so only the two clearing lines at the end run.
            switch (System.Convert.ToString(this.cmdTipoCalidad.SelectedItem))
            {
                case "T":
                    this.ctlDescTipoCal.Text = "TEMPORAL";
                    this.label3.Visible = true;
                    this.label3.Text = "DIAS";
                    this.label7.Visible = true;
                    this.ctlTiempoVisa.Visible = true;
                    this.ctlTiempoVisa.Text = "365";
                    this.chkCArg.Visible = false;
                    this.chkAMSur.Visible = false;
                    this.chkRegResid.Visible = false;
                    break;
                case "R":
                    this.ctlDescTipoCal.Text = "RESIDENTE";
                    this.label3.Visible = true;
                    this.label3.Text = "AÑO";
                    this.label7.Visible = true;
                    this.ctlTiempoVisa.Visible = true;
                    this.chkCArg.Visible = false;
                    this.chkAMSur.Visible = false;
                    this.chkRegResid.Visible = false;
                    this.ctlTiempoVisa.Text = "1";
                    break;
                case "I":
                    this.ctlDescTipoCal.Text = "INMIGRANTE";
                    this.label7.Visible = false;
                    this.ctlFecha.Visible = false;
                    this.ctlTiempoVisa.Visible = false;
                    this.label3.Text = "";
                    this.label3.Visible = false;
                    break;
                // N shows the duration the same way R does, but it leaves the three agreement
                // checkboxes as they were.
                case "N":
                    this.ctlDescTipoCal.Text = "NO DEFINIDO";
                    this.label3.Visible = true;
                    this.label3.Text = "AÑO";
                    this.label7.Visible = true;
                    this.ctlTiempoVisa.Visible = true;
                    this.ctlTiempoVisa.Text = "1";
                    break;
            }
            // Every type change that gets past the checks drops the previously chosen new quality.
            // If the code box held text, clearing it raises its TextChanged, which may clear more
            // fields as described there.
            this.ctlCodCalmigNueva.Text = "";
            this.ctlCalMigNueva.Text = "";
        }

        /// <summary>
        /// Acts only while the code box is enabled. After the same procedure and stage checks as
        /// the type combo, an emptied code also empties the linked description, its Tag and the
        /// grupoCal caption, and calls Habiliar(false). Non-empty text changes nothing here.
        /// </summary>
        private void ctlCodCalmigNueva_TextChanged(object sender, System.EventArgs e)
        {
            if (this.ctlCodCalmigNueva.Enabled)
            {
                if (this.tramiteInmActual == null)
                {
                    System.Windows.Forms.MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    this.ctlCodCalmigNueva.Text = "";
                    return;
                }
                // Unlike the no-procedure case above, this block leaves the typed code in place.
                if ((this.m_CCM == null) && (this.m_etapaActual.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                {
                    System.Windows.Forms.MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                if (this.ctlCodCalmigNueva.Text == "")
                {
                    this.ctlCalMigNueva.Text = "";
                    this.ctlCalMigNueva.Tag = "";
                    this.grupoCal.Text = "";
                    this.Habiliar(false);
                }
            }
        }

        /// <summary>
        /// Reacts to typed or cleared type text. An empty type wipes the type description and the
        /// new quality code and name. Any other text clears the date and the duration, so the user
        /// must enter the duration again.
        /// </summary>
        private void cmdTipoCalidad_TextChanged(object sender, System.EventArgs e)
        {
            if (this.cmdTipoCalidad.Enabled)
            {
                if (this.tramiteInmActual == null)
                {
                    System.Windows.Forms.MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    this.cmdTipoCalidad.Text = "";
                    return;
                }
                if ((this.m_CCM == null) && (this.m_etapaActual.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
                {
                    System.Windows.Forms.MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }
            if (this.cmdTipoCalidad.Text == "")
            {
                this.ctlDescTipoCal.Text = "";
                this.ctlCodCalmigNueva.Text = "";
                this.ctlCalMigNueva.Text = "";
                return;
            }
            // The unit label always ends as AÑO, whatever type text was entered.
            this.label3.Text = "";
            this.label3.Text = "AÑO";
            this.ctlFecha.Text = "";
            this.ctlTiempoVisa.Text = "";
        }

        /// <summary>
        /// Returns true only after the user answers Yes and the place has been sent. On No nothing
        /// is sent and false is returned.
        /// </summary>
        public Boolean validar_LugarEntrega()
        {
            if (MessageBox.Show("¿Desea Registrar el lugar de entrega?",      // pregunta
                  "Mensaje",          // titulo
                  MessageBoxButtons.YesNo, // botones
                  MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Needs a loaded procedure and a selected delivery place whose value parses as an
                // int. A null SelectedValue throws on ToString, and non-numeric text makes
                // Convert.ToInt32 throw a FormatException.
                Globales.ServicioRemoto.AgregarLugarEntregaPTP(tramiteInmActual.NumeroTramite.ToString(), Convert.ToInt32(this.cmbLugarEntrega.SelectedValue.ToString()));
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs when focus leaves the duration box. Rejections never set e.Cancel. They clear the
        /// text and call Focus instead, so an empty box always passes the next time.
        /// </summary>
        private void ctlTiempoVisa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.ctlTiempoVisa.Text == "")
                return;
            // Same stage gate as the combo handlers, but without the Enabled or procedure checks.
            if ((this.m_CCM == null) && (this.m_etapaActual.IdEtapa == System.Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])))
            {
                System.Windows.Forms.MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.ctlTiempoVisa.Text = "";
                return;
            }
            int tiempo;
            // Non-numeric text is cleared silently, with no message.
            if (!int.TryParse(ctlTiempoVisa.Text, out tiempo))
            {
                this.ctlTiempoVisa.Text = "";
                return;
            }

            if (this.ctlTiempoVisa.Text != "")
            {
                // Switches on the combo's Text, not on SelectedItem. I, N and any other text match
                // no case, so ctlFecha is left unchanged.
                switch (this.cmdTipoCalidad.Text)
                {
                    case "T":
                        // Temporal counts in days, up to 365. For example, 400 is rejected, while
                        // 200 puts m_fechaActual plus 200 days into ctlFecha. A value of 0 gives
                        // m_fechaActual itself.
                        if (tiempo > 365)
                        {
                            System.Windows.Forms.MessageBox.Show("Para el Tipo de Calidad Temporal \r\n no puede ser mayor a 365 dias", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            this.ctlTiempoVisa.Text = "";
                            this.ctlTiempoVisa.Focus();
                        }
                        else
                        {
                            DateTime dt = m_fechaActual.AddDays(tiempo);
                            // ToShortDateString formats the date in the current culture.
                            this.ctlFecha.Text = dt.ToShortDateString();
                        }
                        break;
                    case "R":
                        // Checked states are read whether or not the boxes are visible. With only
                        // chkRegResid ticked, the limit is 2 years.
                        if (chkRegResid.Checked && (!chkAMSur.Checked && !chkCArg.Checked))
                        {
                            if (tiempo > 2)
                            {
                                System.Windows.Forms.MessageBox.Show("Para el Regulariza Residencia\r\n no puede ser mayor a 2 años", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.ctlTiempoVisa.Text = "";
                                this.ctlTiempoVisa.Focus();
                            }
                            else
                            {
                                DateTime dt = m_fechaActual.AddYears(tiempo);
                                this.ctlFecha.Text = dt.ToShortDateString();
                            }

                        }
                        else
                        {
                            // With chkRegResid ticked here, at least one of the other two boxes is
                            // also ticked, so the user is told to pick just one.
                            if (chkRegResid.Checked)
                            {
                                if (chkAMSur.Checked || chkCArg.Checked)
                                {
                                    System.Windows.Forms.MessageBox.Show("Debe elegir uno sólo entre Regulariza Residencia, Convenio ó Acuerdo", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    this.ctlTiempoVisa.Text = "";
                                    this.ctlTiempoVisa.Focus();
                                    return;
                                }
                            }
                            // More than 1 year is refused unless the nationality code is "ARN" or
                            // ValidaPersonaMSUR returns true. For example, 2 years for a person
                            // who meets neither condition is rejected with the 1-year message.
                            if (tiempo > 1 && m_persona.IdPaisNacionalidad != "ARN" && !ValidaPersonaMSUR(m_persona))
                            {
                                System.Windows.Forms.MessageBox.Show("Para el beneficiario el Tipo de Calidad Residente \r\n no puede ser mayor a 1 año", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.ctlTiempoVisa.Text = "";
                                this.ctlTiempoVisa.Focus();
                            }
                            else
                            {
                                // Reaching this point means tiempo is at most 1, or the person has
                                // code "ARN", or ValidaPersonaMSUR returned true. Above 2 years is
                                // then refused, with a message chosen by those conditions.
                                if (tiempo > 2)
                                {
                                    if (m_persona.IdPaisNacionalidad == "ARN")
                                    {
                                        System.Windows.Forms.MessageBox.Show("Para el Tipo de Calidad Residente para Argentinos\r\n no puede ser mayor a 2 años", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        this.ctlTiempoVisa.Text = "";
                                        this.ctlTiempoVisa.Focus();
                                        return;                                    
                                    }
                                    if (!ValidaPersonaMSUR(m_persona))
                                    {
                                        System.Windows.Forms.MessageBox.Show("Para el Tipo de Calidad Residente no puede ser mayor a 2 años", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        this.ctlTiempoVisa.Text = "";
                                        this.ctlTiempoVisa.Focus();
                                        return;
                                    }
                                    if (ValidaPersonaMSUR(m_persona))
                                    {
                                        System.Windows.Forms.MessageBox.Show("Para el Tipo de Calidad Residente para acuerdo MERCOSUR o convenio Argentina\r\n no puede ser mayor a 2 años", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        this.ctlTiempoVisa.Text = "";
                                        this.ctlTiempoVisa.Focus();
                                        return;
                                    }
                                }
                                // Values that pass get a date in whole years. For example, 2 for a
                                // person for whom ValidaPersonaMSUR is true gives m_fechaActual
                                // plus 2 years.
                                DateTime dt = m_fechaActual.AddYears(tiempo);
                                this.ctlFecha.Text = dt.ToShortDateString();
                            }
                        }
                        break;
                }
            }
        }
    }
}
