/*
 * Handles the migratory-quality and visa-duration inputs of the regularization form, the optional
 * delivery-place registration, and editing of the foreigner's record. The two TextChanged handlers
 * check that a trámite is selected and that the beneficiary association stage is not pending, then
 * clear dependent fields so nothing stale stays shown. The duration Validating handler parses the
 * entered number, caps it by quality type, checkboxes and nationality, and writes the expiry date
 * computed from m_fechaActual. The edit button reads the foreigner from the remote service; when
 * the home ubigeo is missing or no record exists, it offers to prefill from PTP appointments,
 * found by identity document, by other listed documents, or picked by hand, and compares names
 * before opening FrmExtranjero. All handlers share form state: tramiteInmActual, m_CCM,
 * m_etapaActual, m_persona and m_fechaActual.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using acquisition_manager;
using acquisition_commons;
using Gma.QrCodeNet.Encoding;
using System.Drawing.Imaging;
using Torbeto.Sim.Interfaz.Comun;
using DV1Generator;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRegularizacionMigratoriaEx : Form
    {
        #region Evento txt Calidad Migratoria
        /// <summary>
        /// Reacts to edits of the new quality code. The checks run only while the control is
        /// enabled, so text set while it is disabled passes straight through.
        /// </summary>
        private void ctlCodCalmigNueva_TextChanged(object sender, EventArgs e)
        {
            // m_etapaActual is dereferenced below, so it must be set whenever this control is
            // enabled.
            if (ctlCodCalmigNueva.Enabled)
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Without a selected trámite the typed code is discarded, so no quality can be
                    // chosen before a trámite exists.
                    ctlCodCalmigNueva.Text = "";
                    return;
                }
                // The block applies only while m_CCM is null and the current stage id equals the
                // ID_ETAPA_ASOC_BENEF master parameter. That parameter is parsed with
                // Convert.ToInt32, so a missing or non-numeric value throws here.
                if (m_CCM == null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Unlike the no-trámite case, this return keeps the typed text in place; the
                    // user is only warned.
                    return;
                }

                // An emptied code also clears the quality name, its Tag and the group caption, and
                // calls Habiliar(false), so a blank code leaves no stale description on screen.
                if (ctlCodCalmigNueva.Text == "")
                {
                    ctlCalMigNueva.Text = "";
                    ctlCalMigNueva.Tag = "";
                    grupoCal.Text = "";
                    Habiliar(false);
                }

            }
        }
        /// <summary>
        /// Reacts to edits of the quality type code. It uses the same two guards as the quality
        /// code handler, then resets the fields that depend on the type.
        /// </summary>
        private void cmdTipoCalidad_TextChanged(object sender, EventArgs e)
        {
            if (cmdTipoCalidad.Enabled)
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    
                    // Discarding the type text here raises this handler again. On that second pass
                    // the empty-text branch below clears the dependent fields.
                    cmdTipoCalidad.Text = "";
                    return;
                }

                if (m_CCM == null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // This empty check sits outside the Enabled block, so clearing the type clears the
            // description, code and name even while the control is disabled.
            if (cmdTipoCalidad.Text == "")
            {
                ctlDescTipoCal.Text = "";
                // Setting the quality code to empty raises ctlCodCalmigNueva_TextChanged, which
                // clears the quality name, Tag and group caption as well.
                ctlCodCalmigNueva.Text = "";
                ctlCalMigNueva.Text = "";
                return;
            }

            // Any non-empty type change resets the duration caption and clears both the duration
            // and its computed date. A duration entered under the previous type must then be
            // entered again and validated against the new type.
            label3.Text = "";
            label3.Text = "AÑO";
            ctlFecha.Text = "";
            ctlTiempoVisa.Text = "";

        }
        #endregion       
        #region validacion lugar de entrega
        /// <summary>
        /// Asks whether to record the delivery place and returns true only when the user answers
        /// Yes and the remote call returns. cmbLugarEntrega must have a selected value whose text
        /// parses as an integer; a null selection throws at SelectedValue.ToString().
        /// </summary>
        public bool validar_LugarEntrega()
        {
            DialogResult htm_llevar = MessageBox.Show("¿Desea Registrar el lugar de entrega?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (htm_llevar == DialogResult.Yes)
            {
                // The delivery place is stored against the trámite number, so tramiteInmActual
                // must be set before this call.
                Globales.ServicioRemoto.AgregarLugarEntregaPTP(tramiteInmActual.NumeroTramite.ToString(), Convert.ToInt32(cmbLugarEntrega.SelectedValue.ToString()));
                return true;
            }
            return false;

        }
        #endregion
        #region Evento txt Anhos Validating
        /// <summary>
        /// Validates the visa duration when the field loses focus. It never sets e.Cancel. Bad
        /// input is cleared and focus is moved back to the field instead, and a valid value fills
        /// ctlFecha with the expiry date.
        /// </summary>
        private void ctlTiempoVisa_Validating(object sender, CancelEventArgs e)
        {
            // An empty duration is accepted silently and leaves ctlFecha as it is.
            if (ctlTiempoVisa.Text == "") {
                return;
            }

            // Same pending-stage rule as the quality handlers, except here the entered duration is
            // also cleared.
            if (m_CCM == null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
            {
                MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlTiempoVisa.Text = "";
                return;
            }
            DateTime fecha;
            int Numero;
            // Non-numeric text such as "1.5" or "dos" is discarded without a message.
            if (!int.TryParse(ctlTiempoVisa.Text, out Numero))
            {
                ctlTiempoVisa.Text = "";
                ctlTiempoVisa.Focus();
                return;
            }
            // The empty case already returned above, so this test always passes once it is
            // reached.
            if (ctlTiempoVisa.Text != "")
            {

                // The rules depend on the type code. Only "T" and "R" are handled; for any other
                // type a valid number leaves ctlFecha unchanged.
                switch (cmdTipoCalidad.Text)
                {

                    // Temporary quality counts the duration in days, capped at 365. For example,
                    // 30 entered with m_fechaActual on 10 January gives an expiry of 9 February.
                    case "T":
                        if (Numero > 365)
                        {
                            MessageBox.Show("Para el Tipo de Calidad Temporal \r\n no puede ser mayor a 365 dias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ctlTiempoVisa.Text = "";
                            ctlTiempoVisa.Focus();
                            return;
                        }

                        fecha = m_fechaActual.AddDays(Numero);
                        ctlFecha.Text = fecha.ToShortDateString();
                        break;

                    // Resident quality counts in years. If only the residence-regularization box
                    // is checked, without either agreement box, the cap is 2 years and the
                    // nationality rules below are skipped by the break.
                    case "R":
                        if (chkRegResid.Checked && !chkAMSur.Checked && !chkCArg.Checked)
                        {
                            if (Numero > 2)
                            {
                                MessageBox.Show("Para el Regulariza Residencia\r\n no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ctlTiempoVisa.Text = "";
                                ctlTiempoVisa.Focus();
                                return;
                            }
                            fecha = m_fechaActual.AddYears(Numero);
                            ctlFecha.Text = fecha.ToShortDateString();
                            break;
                        }
                        else if (chkRegResid.Checked)
                        {
                            // Residence regularization combined with either agreement box is
                            // rejected, since only one of the three may be chosen.
                            if (chkAMSur.Checked || chkCArg.Checked)
                            {
                                MessageBox.Show("Debe elegir uno sólo entre Regulariza Residencia, Convenio ó Acuerdo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ctlTiempoVisa.Text = "";
                                ctlTiempoVisa.Focus();
                                return;
                            }
                        }

                        // When the residence-regularization box is unchecked, over 1 year is
                        // allowed only for nationality "ARN" or when ValidaPersonaMSUR accepts the
                        // person. For example, 2 years for any other nationality is rejected with
                        // the beneficiary message.
                        if (Numero > 1 && m_persona.IdPaisNacionalidad != "ARN" && ValidaPersonaMSUR(m_persona) == false)
                        {
                            MessageBox.Show("Para el beneficiario el Tipo de Calidad Residente \r\n no puede ser mayor a 1 año", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ctlTiempoVisa.Text = "";
                            ctlTiempoVisa.Focus();
                            return;
                        }


                        // Anyone reaching this point is capped at 2 years. The three branches
                        // differ only in the message: the "ARN" text first, then the one chosen by
                        // ValidaPersonaMSUR's result.
                        if (Numero > 2)
                        {
                            if (m_persona.IdPaisNacionalidad == "ARN")
                            {
                                MessageBox.Show("Para el Tipo de Calidad Residente para Argentinos\r\n no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ctlTiempoVisa.Text = "";
                                ctlTiempoVisa.Focus();
                                return;
                            }
                            if (ValidaPersonaMSUR(m_persona) == false)
                            {
                                MessageBox.Show("Para el Tipo de Calidad Residente no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ctlTiempoVisa.Text = "";
                                ctlTiempoVisa.Focus();
                                return;
                            }
                            if (ValidaPersonaMSUR(m_persona) == true)
                            {
                                MessageBox.Show("Para el Tipo de Calidad Residente para acuerdo MERCOSUR o convenio Argentina\r\n no puede ser mayor a 2 años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ctlTiempoVisa.Text = "";
                                ctlTiempoVisa.Focus();
                                return;
                            }
                        }
                        // AddYears keeps the day and month, except that 29 February moves to 28
                        // February in a non-leap target year. ToShortDateString formats the date
                        // with the current culture.
                        fecha = m_fechaActual.AddYears(Numero);
                        ctlFecha.Text = fecha.ToShortDateString();
                        break;
                }
            }
        }
        #endregion
        /// <summary>
        /// Opens the foreigner editor for m_persona and does nothing when no person is loaded. The
        /// remote read leads to one of three paths: a record with a usable home ubigeo goes
        /// straight to editing; a record without one, or no record at all, enters the PTP
        /// appointment prefill flow.
        /// </summary>
        private void btnEditrarExtranjero_Click(object sender, EventArgs e)
        {
            if (m_persona != null)
            {
                Entidad.Extranjero extEdicion = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                if (extEdicion != null)
                {
                    // The null test must come first; the short-circuit keeps Trim from being
                    // called on a null ubigeo. "000000" is treated the same as a blank ubigeo.
                    if (extEdicion.IdUbigeoDomicilio == null || extEdicion.IdUbigeoDomicilio == "000000" || extEdicion.IdUbigeoDomicilio.Trim() == "")
                    {
                        DialogResult dr = MessageBox.Show("El Extranjero no tiene los datos actualizados.\r\n¿Desea registrar los datos del extranjero, con los datos registrados en las Citas-PTP ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            // TipoMsj picks the outcome: 0 means no search result applies, 1 means
                            // exactly one appointment opens the editor directly, and 2 means the
                            // user picks an appointment in FrmAdmModuloTram. PermitirBusqueda
                            // stays 0 to allow the fallback search by other documents.
                            CitasPTPxDiaInm regCitaPTP = new CitasPTPxDiaInm();
                            List<CitasPTPxDiaInm> lstCitasPTP = new List<CitasPTPxDiaInm>();
                            int TipoMsj = 0;
                            string dependencia = Globales.DependenciaConfigurada;
                            int PermitirBusqueda = 0;

                            // The main identity document is searched only when both its type and
                            // number are non-null, non-blank and not "NNN". Otherwise TipoMsj and
                            // PermitirBusqueda stay 0 and the fallback runs.
                            if (m_persona.IdDocIdentidad != null && m_persona.IdDocIdentidad != "NNN" && m_persona.IdDocIdentidad.Trim() != "")
                            {
                                if (m_persona.NumDocIdentidad != null && m_persona.NumDocIdentidad != "NNN" && m_persona.NumDocIdentidad.Trim() != "")
                                {
                                    // Appointments are searched for the date part of m_fechaActual
                                    // and the configured dependency, matching names, birth date,
                                    // nationality and document.
                                    lstCitasPTP = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, dependencia, m_persona.Nombre, m_persona.ApellidoPaterno,
                                                    m_persona.ApellidoMaterno, m_persona.FechaNacimiento, m_persona.IdPaisNacionalidad,
                                                    m_persona.IdDocIdentidad, m_persona.NumDocIdentidad);
                                    // Zero hits gives the picker and still allows the fallback.
                                    // One hit opens directly. Two or more show the count and go to
                                    // the picker without the fallback.
                                    if (lstCitasPTP.Count == 0)
                                    {
                                        TipoMsj = 2;
                                        PermitirBusqueda = 0;
                                    }
                                    if (lstCitasPTP.Count == 1)
                                    {
                                        TipoMsj = 1;
                                        PermitirBusqueda = 1;
                                    }
                                    if (lstCitasPTP.Count >= 2)
                                    {
                                        TipoMsj = 2;
                                        MessageBox.Show("Se ha encontrado " + lstCitasPTP.Count + " citas del ciudadano extranjero:" +
                                                        "\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                        "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() + "\r\nPaís: " + m_persona.IdPaisNacionalidad +
                                                        ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad + "N°: " + m_persona.NumDocIdentidad);
                                        PermitirBusqueda = 1;
                                    }
                                }
                            }
                            // Fallback: each listed document is searched in turn, stopping at the
                            // first with any appointment. lstCitasPTP keeps the last query's
                            // result, so it is empty when none matched.
                            if (PermitirBusqueda == 0)
                            {
                                List<DocPersona> lstDocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
                                // With no listed documents TipoMsj keeps its earlier value: 0 if
                                // the main document was unusable, 2 if its search found nothing.
                                if (lstDocPersona != null && lstDocPersona.Count > 0)
                                {
                                    foreach (DocPersona DP in lstDocPersona)
                                    {
                                        lstCitasPTP = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, dependencia, m_persona.Nombre, m_persona.ApellidoPaterno,
                                                        m_persona.ApellidoMaterno, m_persona.FechaNacimiento, m_persona.IdPaisNacionalidad,
                                                        DP.IdDocumento, DP.Numero);
                                        if (lstCitasPTP.Count > 0)
                                        {
                                            break;
                                        }
                                    }
                                    // The fallback result is classified the same way as the main
                                    // search. The two-or-more message still prints the person's
                                    // main document fields, not the document that matched.
                                    if (lstCitasPTP.Count == 0)
                                    {
                                        TipoMsj = 2;
                                    }
                                    if (lstCitasPTP.Count == 1)
                                    {
                                        TipoMsj = 1;
                                    }
                                    if (lstCitasPTP.Count >= 2)
                                    {
                                        TipoMsj = 2;
                                        MessageBox.Show("Se ha encontrado " + lstCitasPTP.Count + " citas del ciudadano extranjero:" +
                                                        "\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                        "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() + "\r\nPaís: " + m_persona.IdPaisNacionalidad +
                                                        ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad + "N°: " + m_persona.NumDocIdentidad);
                                    }
                                }
                            }

                            // With a single appointment the whole one-element list is passed to
                            // the editor, which shows the appointment data for the user to save.
                            if (TipoMsj == 1)
                            {
                                MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\ndebe 'Grabar' los datos del extranjero");
                                FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Modificar, lstCitasPTP);
                                frmEx.ShowDialog();
                            }
                            else if (TipoMsj == 2)
                            {
                                // The picker is opened with true and read only after OK. A picked
                                // appointment is checked against the person by exact,
                                // case-sensitive comparison of first surname, second surname and
                                // given name, and errCod counts the mismatches from 0 to 3.
                                FrmAdmModuloTram frm2 = new FrmAdmModuloTram(true);
                                frm2.StartPosition = FormStartPosition.CenterScreen;
                                frm2.ShowDialog();
                                if (frm2.DialogResult == DialogResult.OK)
                                {
                                    regCitaPTP = frm2.ResultadoCitasPTP;
                                    int errCod = 0;
                                    if (m_persona.ApellidoPaterno != regCitaPTP.sPriApeBeneficiario)
                                    {
                                        errCod++;
                                    }
                                    if (m_persona.ApellidoMaterno != regCitaPTP.sSegApeBeneficiario)
                                    {
                                        errCod++;
                                    }
                                    if (m_persona.Nombre != regCitaPTP.sNomBeneficiario)
                                    {
                                        errCod++;
                                    }
                                    // All three names differ. Yes continues with a null
                                    // appointment, so the editor opens without prefill; No
                                    // abandons the edit.
                                    if (errCod == 3)
                                    {
                                        if (MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:\r\n" +
                                                m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                "\r\nes totalmente distinto al registro del ciudadano de la Cita PTP:\r\n" +
                                                regCitaPTP.sPriApeBeneficiario + " " + regCitaPTP.sSegApeBeneficiario + ", " + regCitaPTP.sNomBeneficiario +
                                                "\r\n\r\n¿ Desea registrar los datos del ciudadano extranjero de manera manual ?",
                                            "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            errCod = 0;
                                            regCitaPTP = null;
                                        }
                                        else
                                        {
                                            errCod = 0;
                                            regCitaPTP = null;
                                            return;
                                        }
                                    }
                                    // One or two differences ask whether it is the same person. No
                                    // abandons; Yes keeps the appointment. Zero differences skip
                                    // both prompts. For example, only a changed second surname
                                    // gives errCod 1 and this prompt.
                                    if (errCod == 1  || errCod == 2)
                                    {
                                        if (MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:\r\n" +
                                                m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                "\r\nes distinto al registro del ciudadano de la Cita PTP:\r\n" +
                                                regCitaPTP.sPriApeBeneficiario + " " + regCitaPTP.sSegApeBeneficiario + ", " + regCitaPTP.sNomBeneficiario +
                                                "\r\n\r\n¿ Es la misma Persona Extranjera ?\r\n" +
                                                "¿ Desea colocar los datos de la Cita PTP a los datos del ciudadano asociado al trámite ?",
                                            "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            errCod = 0;
                                            regCitaPTP = null;
                                            return;
                                        }
                                    }
                                    MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\ndebe 'Grabar' los datos del extranjero");
                                    FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Modificar, regCitaPTP);
                                    frmEx.ShowDialog();
                                    // The record is read again after the editor closes. Only a
                                    // still-missing record triggers the reminder; a record that
                                    // still lacks an ubigeo does not.
                                    extEdicion = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                                    if (extEdicion == null)
                                    {
                                        if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                            == DialogResult.Yes)
                                        {
                                            FrmExtranjero frmEx2 = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                            frmEx2.ShowDialog();
                                        }
                                    }
                                }
                                else
                                {
                                    // Cancelling the picker falls back to manual entry in a plain
                                    // editor.
                                    MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                                    FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                    frmEx.ShowDialog();
                                }
                            }
                            else if (TipoMsj == 0)
                            {
                                if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                            == DialogResult.Yes)
                                {
                                    FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                    frmEx.ShowDialog();
                                }
                            }
                        }
                        else
                        {
                            // Declining the PTP prefill goes straight to manual entry.
                            MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                            FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                            frmEx.ShowDialog();
                        }
                    }
                    else
                    {
                        // Usable record path. The consultation audit is written before the dialog
                        // opens, using the form caption, and ActualizarTramite runs after it
                        // closes to refresh the trámite with any changes.
                        FrmExtranjero frmExtranj = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                        AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", Text.Trim(), "PE", "");
                        frmExtranj.ShowDialog();
                        ActualizarTramite();
                    }
                }
                else
                {
                    // No foreigner record exists. The same prefill flow runs as for a record
                    // without ubigeo. Here only the declined branch writes the audit, and no
                    // branch calls ActualizarTramite.
                    DialogResult dr = MessageBox.Show("El Extranjero no tiene los datos actualizados.\r\n¿Desea registrar los datos del extranjero, con los datos registrados en las Citas-PTP ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        CitasPTPxDiaInm regCitaPTP = new CitasPTPxDiaInm();
                        List<CitasPTPxDiaInm> lstCitasPTP = new List<CitasPTPxDiaInm>();
                        int TipoMsj = 0;
                        string dependencia = Globales.DependenciaConfigurada;
                        int PermitirBusqueda = 0;

                        // Same rule as above: the main document is used only when its type and
                        // number are set and not "NNN".
                        if (m_persona.IdDocIdentidad != null && m_persona.IdDocIdentidad != "NNN" && m_persona.IdDocIdentidad.Trim() != "")
                        {
                            if (m_persona.NumDocIdentidad != null && m_persona.NumDocIdentidad != "NNN" && m_persona.NumDocIdentidad.Trim() != "")
                            {
                                lstCitasPTP = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, dependencia, m_persona.Nombre, m_persona.ApellidoPaterno,
                                                m_persona.ApellidoMaterno, m_persona.FechaNacimiento, m_persona.IdPaisNacionalidad,
                                                m_persona.IdDocIdentidad, m_persona.NumDocIdentidad);
                                // Same classification: zero hits gives the picker plus the
                                // fallback, one opens directly, several go to the picker only.
                                if (lstCitasPTP.Count == 0)
                                {
                                    TipoMsj = 2;
                                    PermitirBusqueda = 0;
                                }
                                if (lstCitasPTP.Count == 1)
                                {
                                    TipoMsj = 1;
                                    PermitirBusqueda = 1;
                                }
                                if (lstCitasPTP.Count >= 2)
                                {
                                    TipoMsj = 2;
                                    MessageBox.Show("Se ha encontrado " + lstCitasPTP.Count + " citas del ciudadano extranjero:" +
                                                    "\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                    "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() + "\r\nPaís: " + m_persona.IdPaisNacionalidad +
                                                    ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad + "N°: " + m_persona.NumDocIdentidad);
                                    PermitirBusqueda = 1;
                                }
                            }
                        }
                        // Fallback by the other listed documents, stopping at the first document
                        // with any appointment.
                        if (PermitirBusqueda == 0)
                        {
                            List<DocPersona> lstDocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(m_persona.IdPersona);
                            if (lstDocPersona != null && lstDocPersona.Count > 0)
                            {
                                foreach (DocPersona DP in lstDocPersona)
                                {
                                    lstCitasPTP = Globales.ServicioRemoto.CitasxDiaPTPInmListarDatosCompletos(m_fechaActual.Date, dependencia, m_persona.Nombre, m_persona.ApellidoPaterno,
                                                    m_persona.ApellidoMaterno, m_persona.FechaNacimiento, m_persona.IdPaisNacionalidad,
                                                    DP.IdDocumento, DP.Numero);
                                    if (lstCitasPTP.Count > 0)
                                    {
                                        break;
                                    }
                                }
                                // With no listed documents TipoMsj stays 0 or 2, depending on
                                // whether the main document was searched.
                                if (lstCitasPTP.Count == 0)
                                {
                                    TipoMsj = 2;
                                }
                                if (lstCitasPTP.Count == 1)
                                {
                                    TipoMsj = 1;
                                }
                                if (lstCitasPTP.Count >= 2)
                                {
                                    TipoMsj = 2;
                                    MessageBox.Show("Se ha encontrado " + lstCitasPTP.Count + " citas del ciudadano extranjero:" +
                                                    "\r\n" + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                                    "\r\nFech. Nac.: " + m_persona.FechaNacimiento.ToShortDateString() + "\r\nPaís: " + m_persona.IdPaisNacionalidad +
                                                    ",\r\nTip.Doc.: " + m_persona.IdDocIdentidad + "N°: " + m_persona.NumDocIdentidad);
                                }
                            }
                        }

                        // A single appointment is passed as a one-element list for prefill.
                        if (TipoMsj == 1)
                        {
                            MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\ndebe 'Grabar' los datos del extranjero");
                            FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Modificar, lstCitasPTP);
                            frmEx.ShowDialog();
                        }
                        else if (TipoMsj == 2)
                        {
                            // The picked appointment is compared by surname and name, counting
                            // differences as above.
                            FrmAdmModuloTram frm2 = new FrmAdmModuloTram(true);
                            frm2.StartPosition = FormStartPosition.CenterScreen;
                            frm2.ShowDialog();
                            if (frm2.DialogResult == DialogResult.OK)
                            {
                                regCitaPTP = frm2.ResultadoCitasPTP;
                                int errCod = 0;
                                if (m_persona.ApellidoPaterno != regCitaPTP.sPriApeBeneficiario)
                                {
                                    errCod++;
                                }
                                if (m_persona.ApellidoMaterno != regCitaPTP.sSegApeBeneficiario)
                                {
                                    errCod++;
                                }
                                if (m_persona.Nombre != regCitaPTP.sNomBeneficiario)
                                {
                                    errCod++;
                                }
                                // All names differ: Yes edits without prefill, No abandons.
                                if (errCod == 3)
                                {
                                    if (MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:\r\n" +
                                            m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                            "\r\nes totalmente distinto al registro del ciudadano de la Cita PTP:\r\n" +
                                            regCitaPTP.sPriApeBeneficiario + " " + regCitaPTP.sSegApeBeneficiario + ", " + regCitaPTP.sNomBeneficiario +
                                            "\r\n\r\n¿ Desea registrar los datos del ciudadano extranjero de manera manual ?",
                                        "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        errCod = 0;
                                        regCitaPTP = null;
                                    }
                                    else
                                    {
                                        errCod = 0;
                                        regCitaPTP = null;
                                        return;
                                    }
                                }
                                // Partial difference: No abandons, Yes prefills from the
                                // appointment.
                                if (errCod == 1 || errCod == 2)
                                {
                                    if (MessageBox.Show("El registro del ciudadano asociado al trámite de PTP:\r\n" +
                                            m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre +
                                            "\r\nes distinto al registro del ciudadano de la Cita PTP:\r\n" +
                                            regCitaPTP.sPriApeBeneficiario + " " + regCitaPTP.sSegApeBeneficiario + ", " + regCitaPTP.sNomBeneficiario +
                                            "\r\n\r\n¿ Es la misma Persona Extranjera ?\r\n" +
                                            "¿ Desea colocar los datos de la Cita PTP a los datos del ciudadano asociado al trámite ?",
                                        "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        errCod = 0;
                                        regCitaPTP = null;
                                        return;
                                    }
                                }
                                MessageBox.Show("Recuerde que se visualizará los datos de la CITA-PTP en 'Rojo' y\r\ndebe 'Grabar' los datos del extranjero");
                                FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Modificar, regCitaPTP);
                                frmEx.ShowDialog();
                                // The record is re-read so a user who closed the editor without
                                // saving is reminded once more.
                                extEdicion = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                                if (extEdicion == null)
                                {
                                    if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                        == DialogResult.Yes)
                                    {
                                        FrmExtranjero frmEx2 = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                        frmEx2.ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // Picker cancelled: manual entry only.
                                MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                                FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                frmEx.ShowDialog();
                            }
                        }
                        else if (TipoMsj == 0)
                        {
                            // Nothing was searched, so the user is only offered a plain editor.
                            if (MessageBox.Show("Se recuerda que el Extranjero no tiene sus datos actualizados, quiere actualizar sus datos ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                        == DialogResult.Yes)
                            {
                                FrmExtranjero frmEx = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                                frmEx.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        // Declined prefill path. It audits the consultation before showing the
                        // editor but does not refresh the trámite afterwards.
                        MessageBox.Show("El Extranjero no tiene los datos actualizados, debe ingresarlos de forma manual.");
                        FrmExtranjero frmExtranj = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                        AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", Text.Trim(), "PE", "");
                        frmExtranj.ShowDialog();
                    }
                }
                
            }
        }
    }
}
