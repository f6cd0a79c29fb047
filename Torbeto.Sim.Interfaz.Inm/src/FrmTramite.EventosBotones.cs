namespace Torbeto.Sim.Interfaz.Inm
{
    #region using
    using Comun;
    using Torbeto.Sim.Comun;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Negocio;
    using Torbeto.Sim.Negocio.Comun;
    using System.Collections.Generic;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using Reportes;
    using EntidadesRpt;
    using CrystalDecisions.CrystalReports.Engine;
    #endregion

    internal partial class FrmTramite : Form
    {
        #region Eventos del Formulario

        private void gridPagos_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Validates a payment row only while its Validado cell is 0; once a receipt is
            // confirmed the cell becomes 1 and later leaves of the row skip every check and the
            // bank lookup.
            string numRecibo;
            DateTime fecha;
            Int32 currentRow;
            currentRow = e.RowIndex;

            // RowIndex is negative for header or non-data rows, so there is nothing to validate.
            if (currentRow < 0) return;

            if ((int)gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 0)
            {
                // Year, month and day are padded and joined before parsing, so a day typed as 5 in
                // month 3 of 2012 becomes "20120305". An empty or impossible part such as day 31
                // in a 30-day month fails the parse.
                if (!DateTime.TryParseExact(
                         gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(4, '0')
                       + gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0')
                       + gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0')
                     , "yyyyMMdd", null, DateTimeStyles.None, out fecha))
                {
                    // cancela el evento
                    e.Cancel = true;
                    // mensaje al usuario
                    MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Each rejection cancels the event so the user cannot leave the row, then
                    // moves the current cell to the part to correct.
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }
                else
                {


                    // A parse of "yyyyMMdd" accepts years below 2000 once the year is padded, so
                    // "99" becomes 0099; this check rejects them.
                    if (fecha.Date.Year < 2000)
                    {
                        // cancela el evento
                        e.Cancel = true;
                        // mensaje al usuario
                        MessageBox.Show("La fecha no puede ser Anterior al Año 2000.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                        gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"]));
                        gridPagos.Focus();
                        return;
                    }
                    // The receipt date may not be later than m_fechaActual. The message prints the
                    // rejected receipt date, not the current date.
                    if (fecha.Date > m_fechaActual.Date)
                    {
                        // cancela el evento
                        e.Cancel = true;
                        // mensaje al usuario
                        MessageBox.Show("La fecha no puede ser posterior a la Fecha actual " + fecha.Date.ToShortDateString() + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                        gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                        gridPagos.Focus();
                        return;
                    }

                    // Writes the parsed date back as zero-padded parts, so a typed month of 3 is
                    // stored as "03".
                    gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = fecha.ToString("yyyy");
                    gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = fecha.ToString("MM");
                    gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = fecha.ToString("dd");
                    Int32 iNroRecibo = 0;
                    // Spaces are removed before parsing, so "12 345" is read as 12345.
                    numRecibo = gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().Replace(" ", "");

                    // A receipt number that parses must be non-zero and is stored padded to six
                    // digits, for example 42 becomes "000042".
                    if (int.TryParse(numRecibo, out iNroRecibo))
                    {
                        if (iNroRecibo == 0)
                        {
                            // cancela el evento
                            e.Cancel = true;
                            // mensaje al usuario
                            MessageBox.Show("Nro de Recibo Incorrecto, no puede ser Cero.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                            gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"]));
                            gridPagos.Focus();
                            return;
                        }
                        else
                        {
                            gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = iNroRecibo.ToString().Trim().PadLeft(6, '0');
                        }
                    }
                    else
                    {
                        // An empty receipt number passes without error, and the bank lookup below
                        // is then skipped because the formatted value is blank.
                        if (numRecibo != "")
                        {
                            // cancela el evento
                            e.Cancel = true;
                            // mensaje al usuario
                            MessageBox.Show("Nro de Recibo Incorrecto", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                            gridPagos.CurrentCell.ErrorText = "Nro de Recibo Incorrecto";
                            gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"]));
                            gridPagos.Focus();
                            return;
                        }
                    }

                    // Clears the cell error left by an earlier failed attempt once the number is
                    // accepted.
                    gridPagos.CurrentCell.ErrorText = "";

                    // This condition is true for every date, so the lookup depends only on the
                    // receipt number check that follows.
                    if ((fecha != DateTime.MinValue || fecha != DateTime.MaxValue))
                    {
                        if ((gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString() != null)
                            && (gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().Trim() != ""))
                        {
                            // Padding to six digits keeps the receipt key a fixed length: eight
                            // date characters followed by six number characters.
                            string nroRecibo = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(6, '0');
                            DateTime fechaRecibo = fecha;
                            string idTipoPago = gridPagos.CurrentRow.Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();

                            // The key sent to the bank service is the date and the number joined,
                            // for example 20120305 and 000042 give "20120305000042".
                            string fechaReciboCompleto = fechaRecibo.ToString("yyyyMMdd") + nroRecibo;
                            string err;
                            try
                            {
                                // If the bank lookup throws, the error is reported and the row
                                // stays in edit with Validado still 0, so it is checked again on
                                // the next leave.
                                err = Globales.ServicioRemoto.PagosValidaReciboBN(fechaReciboCompleto);
                            }
                            catch (Exception exce)
                            {
                                SimException.LanzarError(exce);
                                e.Cancel = true;
                                return;
                            }

                            string nroVerifi = gridPagos.CurrentRow.Cells["CodVerificacion"].EditedFormattedValue.ToString().Replace(" ", "");

                            // Whether the tax code of the payment type is also checked is read
                            // from the server parameter VALIDAR_COD_TRIBUTARIO on every row
                            // validation. Only the exact value "S" turns the check on.
                            String valorCodTributario = Globales.ServicioRemoto.ParametroLeerUnParam("VALIDAR_COD_TRIBUTARIO");

                            if (valorCodTributario.Equals("S"))
                            {
                                // Checks the receipt against the tax for procedure type 56, the
                                // same type cmdBuscarTramite_Click requires. A result other than
                                // "1" is shown to the user as the message text.
                                tributoTipoPagoTramite = Globales.ServicioRemoto.PagosConsultarTributo(fechaReciboCompleto, 56, pago.IdTipoPago, fechaRecibo);
                                if (tributoTipoPagoTramite.SResultadoSql != "1")
                                {
                                    // On a failed tax check the row is left unvalidated and the
                                    // event is not cancelled, but the receipt and verification
                                    // cells are cleared.
                                    gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                                    MessageBox.Show(tributoTipoPagoTramite.SResultadoSql, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    gridPagos.CurrentRow.Cells["CodVerificacion"].Value = "";
                                    gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = "";
                                    return;
                                }
                                else
                                {
                                    // The value returned by the bank service is shown to the
                                    // operator, who confirms it by answering Yes or No.
                                    FrmNumeroExpediente numeroExpediente = new FrmNumeroExpediente(err, "Nro. de comprobación correcto?", MessageBoxButtons.YesNo);

                                    numeroExpediente.ShowDialog(this);
                                    if (numeroExpediente.DialogResult == DialogResult.Yes)
                                    {
                                        // On confirmation the row is marked validated, the
                                        // returned value is stored as the verification code, and
                                        // the exemption cell is locked.
                                        gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 1;
                                        gridPagos.CurrentRow.Cells["CodVerificacion"].Value = err;
                                        gridPagos.CurrentRow.Cells["ExoneracionDataGridViewTextBoxColumn"].ReadOnly = true;
                                    }
                                    else
                                    {
                                        // If the operator answers No, the row stays unvalidated
                                        // and focus returns to the receipt number cell.
                                        gridPagos.CurrentRow.ErrorText = "Nro de Recibo inválido";
                                        e.Cancel = true;
                                        gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"]));
                                        gridPagos.Focus();
                                    }
                                }
                            }
                            else
                            {

                                // Without the tax check, the same operator confirmation is used
                                // directly.
                                FrmNumeroExpediente numeroExpediente = new FrmNumeroExpediente(err, "Nro. de comprobación correcto?", MessageBoxButtons.YesNo);

                                numeroExpediente.ShowDialog(this);
                                if (numeroExpediente.DialogResult == DialogResult.Yes)
                                {
                                    gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 1;
                                    gridPagos.CurrentRow.Cells["CodVerificacion"].Value = err;
                                    gridPagos.CurrentRow.Cells["ExoneracionDataGridViewTextBoxColumn"].ReadOnly = true;
                                }
                                else
                                {
                                    gridPagos.CurrentRow.ErrorText = "Nro de Recibo inválido";
                                    e.Cancel = true;
                                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"]));
                                    gridPagos.Focus();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the payment summary report from the payments of the current procedure, numbering
        /// items from 1 in list order.
        /// </summary>
        private void cmdFichaPagos_Click(object sender, EventArgs e)
        {
            rptFichaPago rptFicha = new rptFichaPago();
            List<PagosRpt> lPagosRpt = new List<PagosRpt>();
            List<Pagos> lPagos = new List<Pagos>();
            Exoneracion exoneracion = null;

            if (m_tramiteInm != null)
            {
                if (MessageBox.Show("¿ Desea visualizar la ficha de pagos ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    lPagos = Globales.ServicioRemoto.PagosBuscarPorTramite(m_tramiteInm.NumeroTramite);
                    foreach (Pagos pago in lPagos)
                    {
                        PagosRpt dato = new PagosRpt();
                        // The item number is taken from the count before the row is added, so
                        // items are numbered 1, 2, 3.
                        dato.Item = lPagosRpt.Count + 1;
                        dato.NroRecibo = pago.NroRecibo;
                        dato.Fecha = pago.Fecha.Date.ToShortDateString();
                        dato.DescPago = pago.DescPago;
                        dato.Importe = pago.Importe;
                        dato.Moneda = pago.Moneda;
                        // A payment is shown as exempt when an exemption record exists for this
                        // procedure and payment type. This costs one service call per payment.
                        exoneracion = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(m_tramiteInm.NumeroTramite, pago.IdTipoPago);
                        if (exoneracion == null)
                        {
                            dato.Exonerado = "NO";
                        }
                        else
                        {
                            dato.Exonerado = "SI";
                        }
                        lPagosRpt.Add(dato);
                    }
                    rptFicha.SetDataSource(lPagosRpt);
                    rptFicha.SetParameterValue("sDescTramite", m_tramiteInm.DescTipoTramite);
                    rptFicha.SetParameterValue("sNumExped", m_tramiteInm.NumeroTramite);
                    Persona persona = new Persona();

                    persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                    // When no person is linked, the name and migratory quality both print "NO
                    // REGISTRA".
                    if (persona != null)
                    {
                        rptFicha.SetParameterValue("sNombres", persona.Nombre + " " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno);
                    }
                    else
                    {
                        rptFicha.SetParameterValue("sNombres", "NO REGISTRA");
                    }
                    if (persona != null)
                    {
                        // The quality description is looked up in the cached master by the
                        // person's IdCalidad.
                        rptFicha.SetParameterValue("sCalMig", Comun.Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Descripcion.ToString());
                    }
                    else
                    {
                        rptFicha.SetParameterValue("sCalMig", "NO REGISTRA");
                    }

                    rptFicha.SetParameterValue("sOperador", Globales.UsuarioActual.Nombre);

                    // Opens the report in preview with the device choice hidden.
                    Comun.ParametrosDevice parmsDevice = new ParametrosDevice
                    {
                        MostrarDevice = false
                    };
                    Impresion.Preliminar(parmsDevice, rptFicha, this);
                }
            }
            else
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Al hacer click cmdOrdenCobranza del formulario se mostrara mostrara la boleta de la orden de cobranza
        /// </summary>
        private void cmdOrdenCobranza_Click(object sender, EventArgs e)
        {
            // A payment order needs both a loaded procedure and a linked person.
            if (m_tramiteInm == null)
            {
                MessageBox.Show("Debe registrar trámite", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (m_persona == null)
            {
                MessageBox.Show("Debe asociar trámite a una persona", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            FrmOrdenCobranza frmOrdenCobranza = new FrmOrdenCobranza(m_tramiteInm);
            frmOrdenCobranza.ShowDialog();
        }

        /// <summary>
        /// A procedure number is loaded when one has been typed. Loading resets the form state
        /// first, and a failed load keeps focus in the field.
        /// </summary>
        private void ctlTramite_Validating(object sender, CancelEventArgs e)
        {
            if ((ctlTramite.Text.Length == ctlTramite.MaxLength) || (ctlTramite.Text.Trim() != ""))
            {
                InicializarVariables();
                eval = CargarTramite(ctlTramite.Text.Trim());
                ctlDiasM.Focus();

                if (!eval)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Carga los datos del beneficiario y registra un nuevo tramite de Prorroga de Permanencia
        /// </summary>
        private void cmdAsociar_Click(object sender, EventArgs e)
        {
            #region Codigo
            try
            {
                // Clears the form first so no data from the previous person or procedure remains.
                cmdLimpiar01_Click(cmdLimpiar01, new EventArgs());
                
                HabilitarControles(false);
                if (ctlTramite.Text.Length > 0)
                {
                    // With a procedure number entered, the procedure must exist before a person
                    // can be linked to it.
                    m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(ctlTramite.Text, false);
                    if (m_tramiteInm == null)
                    {
                        MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar a una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    FrmExtranjeroBuscar frm = new FrmExtranjeroBuscar(EstadosForm.Modificar);
                    frm.ShowDialog();
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        cmbFecVecPerm.Text = "__/__/____";
                        ctlFechaIngresoMov.Text = "__/__/____";
                        // Any previously linked person is unlinked on the server before the new
                        // one is linked, so the procedure keeps a single beneficiary.
                        if (m_persona != null)
                            Globales.ServicioRemoto.TramiteInmDesasociarPersona(this.m_persona.IdPersona, ctlTramite.Text.Trim());
                        m_persona = frm.Resultado;
                        // v_listaPersona is appended to here rather than recreated, unlike the
                        // branch without a procedure number.
                        v_listaPersona.Add(m_persona);
                        Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona, m_tramiteInm, Globales.DependenciaConfigurada, "");
                        CargarDatosPersona();
                        // The extension count and the movement id are taken from the first entry
                        // in m_movmigraLista. The count shown is the number of earlier extensions
                        // plus one.
                        if (m_movmigraLista.Count != 0)
                        {
                            //cargando prorroga para obtener la cantidad de veces que ah realizado los tramites de prorroga de permanencia
                            Int32 vez = CargarProrrogas(m_persona.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                            m_tramiteInm.IdMovMigratorio = m_movmigraLista[0].IdMovMigratorio;
                            //ValidarMovimientoMigratorio a realizar la prorroga de permanecia
                            if (!ValidarMovimientoMigratorio())
                                return;
                            lblVez.Text = Convert.ToString(vez + 1);
                        }
                        CargarEtapas(ctlTramite.Text);
                    }
                }
                else
                {
                    // Without a procedure number, a person is chosen and checked before any
                    // procedure is registered.
                    FrmExtranjeroBuscar frm = new FrmExtranjeroBuscar(EstadosForm.Modificar);
                    frm.ShowDialog();
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        cmbFecVecPerm.Text = "__/__/____";
                        ctlFechaIngresoMov.Text = "__/__/____";
                        m_persona = frm.Resultado;
                        v_listaPersona = new List<Persona>();
                        v_listaPersona.Add(m_persona);
                        if (((Comun.Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo) == "R") || (Comun.Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "I") || (Comun.Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N"))
                        {
                            MessageBox.Show("Sólo pueden hacer el trámite de 'Prórroga de Permanencia' las personas que tengan la calidad migratoria de 'Temporal'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        CargarDatosPersona();
                        if (m_movmigraLista.Count != 0)
                        {
                            //ValidarMovimientoMigratorio a realizar la prorroga de permanecia
                            if (!ValidarMovimientoMigratorio())
                                return;
                            Int32 vez = CargarProrrogas(m_persona.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                            lblVez.Text = Convert.ToString(vez + 1);
                            Int32 dias = Convert.ToInt32(lblVez.Text);

                            Int32 acumulaDias = 0;

                            foreach (Prorroga criticaVez in m_listaProrrogas)
                            {
                                acumulaDias = acumulaDias + criticaVez.Dias;
                            }

                            // When the days of earlier extensions add up to 90 or more, only a
                            // warning is shown and processing continues. For example 60 + 30 gives
                            // 90.
                            if (acumulaDias >= 90)
                            {
                                MessageBox.Show("Atención examinar la cantidad de días con trámite(s) de prórroga de permanecia sumada es: " + acumulaDias, "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }

                            ctlIdDocumento.Text = "TAM";
                        }
                    }
                }
                ctlDiasM.Focus();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            #endregion
        }

        private void cmdBenFicha_Click(object sender, EventArgs e)
        {
            if (m_persona != null)
            {
                FrmExtranjero frm = new FrmExtranjero(m_persona, EstadosForm.Explorar, TipoModificacion.Ninguno);
                frm.StartPosition = FormStartPosition.CenterScreen;

                // Every time the person record is viewed, an audit entry is written before the
                // record opens.
                AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", Text.Trim(), "PE", "");
                frm.ShowDialog();
            }
        }

        private void cmdBuscarTramite_Click(object sender, EventArgs e)
        {
            #region Codigo P
            FrmTramiteBuscar frm = new FrmTramiteBuscar();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                InicializarVariables();
                // Only procedures of type 56 are accepted here.
                if (frm.ResultadoTramite.IdTipoTramite != 56)
                {
                    MessageBox.Show("El Trámite seleccionado no es un tramite de Prórroga de Permanencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                cmdLimpiar01_Click(this, new EventArgs());
                this.ctlTramite.Text = frm.ResultadoTramite.NumeroTramite.Trim();
                // Runs the validating handler directly so the selected procedure loads at once.
                this.ctlTramite_Validating(ctlTramite, new CancelEventArgs());
                cmdAsociar.Focus();
            }
            #endregion
        }

        private void cmdDocAdjuntos01_Click(object sender, EventArgs e)
        {
            if (m_tramiteInm != null && m_persona != null)
            {
                // Uses m_persona.IdCalidad, so the documents open only when a person is linked to
                // the loaded procedure.
                FrmRequisito frm = new FrmRequisito(m_tramiteInm.NumeroTramite, m_persona.IdCalidad, false);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        private void cmdHojaRuta01_Click(object sender, EventArgs e)
        {
            if (m_tramiteInm != null)
            {
                FrmHojaRuta frm = new FrmHojaRuta(m_tramiteInm);
                frm.ShowDialog();
            }
        }

        private void cmdDenegar01_Click(object sender, EventArgs e)
        {
            #region Codigo D
            if (m_tramiteInm != null)
            {

                if (MessageBox.Show("Desea Denegar Trámite de Prórroga de Permanencia ... ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                try
                {
                    // "D" closes the procedure as denied. The procedure is reloaded and approval
                    // is disabled before the external services are notified.
                    Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(m_tramiteInm.NumeroTramite, "D");
                    MessageBox.Show("El Trámite Nº " + m_tramiteInm.NumeroTramite + " ha sido Denegado", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    picDenegado.BringToFront();
                    picDenegado.Visible = true;
                    CargarTramite(ctlTramite.Text);
                    cmdAprobarProrroga.Enabled = false;
                    //llamando a los WS para denegar/desestimar el permiso
                    WS3DenegarDesestimarTramite();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
            #endregion
        }

        private void cmdDesestimar01_Click(object sender, EventArgs e)
        {
            #region Codigo E
            if (m_tramiteInm != null)
            {

                if (MessageBox.Show("Desea Desistir el Trámite de Prórroga de Permanencia ... ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                try
                {
                    // "E" closes the procedure as withdrawn, following the same steps as a denial.
                    Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(m_tramiteInm.NumeroTramite, "E");
                    MessageBox.Show("El Trámite Nº " + m_tramiteInm.NumeroTramite + " ha sido Desistido", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    picDesestimado.BringToFront();
                    picDesestimado.Visible = true;
                    CargarTramite(ctlTramite.Text);
                    cmdAprobarProrroga.Enabled = false;
                    //llamando a los WS para denegar/desestimar el permiso
                    WS3DenegarDesestimarTramite();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
            #endregion
        }

        /// <summary>
        /// Resets every group, picture flag and counter, then reloads the empty payment grid. The
        /// procedure field and the days field are left disabled until a search is made.
        /// </summary>
        private void cmdLimpiar01_Click(object sender, EventArgs e)
        {
            cmbFecVecPerm.Text = "__/__/____";
            ctlFechaIngresoMov.Text = "__/__/____";
            ctlObservaciones00.Text = "";

            picDenegado.Visible = false;
            picAprobado.Visible = false;
            picDesestimado.Visible = false;
            picAband.Visible = false;
            picNoPresent.Visible = false;
            Funciones.LimpiarControles(grdDatosExp, true, true, true);
            Funciones.LimpiarControles(grupoBeneficiario, true, true, true);
            Funciones.LimpiarControles(grupoMovimiento, true, true, true);
            Funciones.LimpiarControles(grupoProrroga, true, true, true);
            Funciones.LimpiarControles(grupoEtapa01, true, true, true);
            InicializarVariables();
            InicializaPagos();
            ActivarControles(true);
            HabilitarControles(true);
            ctlTramite.Enabled = false;
            this.cmdBuscarTramite.Focus();

            CargarPagos();
            ctlDiasM.Text = "";
            ctlFiltrar.Checked = false;
            lblMensaje.Text = "";
            lblVez.Text = "";

            cmbFecVecPerm.Enabled = false;
            ctlFiltrar.Enabled = false;
            label2.Visible = false;

            // Clears the denial counters so checks for a new procedure start from zero.
            DenegTram = 0;
            DenegPers = 0;
            DenegExtr = 0;
            ctlDiasM.Enabled = false;

        }

        /// <summary>
        /// Buscar Código de la Dependencia de origen
        /// </summary>
        private void ctlCodDepOrigen_KeyDown(object sender, KeyEventArgs e)
        {
            // F12 opens a picker of dependencies. The id is kept in Tag, and the code and name are
            // shown.
            if (e.KeyCode == Keys.F12)
            {
                FrmListaSmall<Dependencia> frm = new FrmListaSmall<Dependencia>(colDependencia, "Dependencia");
                frm.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
                frm.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ctlCodDepOrigen.Tag = frm.Result.IdDependencia;
                    ctlCodDepOrigen.Text = frm.Result.Sigla;
                    ctlDepOrigen.Text = frm.Result.Nombre;
                }
                frm.Dispose();
            }
        }

        /// <summary>
        /// Buscar Código de la Dependencia de origen
        /// </summary>
        private void ctlCodDepOrigen_TextChanged(object sender, EventArgs e)
        {
            BuscarDependencia(ctlCodDepOrigen.Text, TipoComparacion.Igual);
        }

        /// <summary>
        /// Buscar Código de la Dependencia de origen
        /// </summary>
        private void ctlCodDepOrigen_Validating(object sender, CancelEventArgs e)
        {
            // An unknown dependency code is cleared when the user leaves the field.
            if (!BuscarDependencia(ctlCodDepOrigen.Text, TipoComparacion.Igual)) { ctlCodDepOrigen.Text = ""; }
        }

        /// <summary>
        /// Grabando el Observaciones
        /// </summary>
        private void ctlObservaciones00_Validating(object sender, CancelEventArgs e)
        {
            // Observations are saved to the server each time the field is left, but only when it
            // is not empty, so clearing the field does not save the change.
            if ((m_tramiteInm != null) && (ctlObservaciones00.Text != ""))
            {
                Globales.ServicioRemoto.TramiteActualizarObservaciones(m_tramiteInm.NumeroTramite, ctlObservaciones00.Text.Trim());
            }
        }

        private void cmbHistorial_Click(object sender, EventArgs e)
        {
            if (m_extranjero != null)
            {
                FrmHistoriaCambios frm = new FrmHistoriaCambios(m_tramiteInm, m_extranjero);
                frm.ShowDialog();
            }
        }
        #endregion
    }
}
