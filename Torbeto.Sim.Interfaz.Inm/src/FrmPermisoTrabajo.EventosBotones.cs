/*
 * Handles the button and grid events of the work-permit form. The form creates or loads a
 * procedure, checks its payment receipts, links a worker to it and opens related reports and
 * dialogs. Each new payment row is checked when the user leaves it: its date and receipt number
 * are normalized in the cells, then the receipt is confirmed through the remote service and the
 * row is marked validated. The expedient button reads the validated rows back from the grid. It
 * either registers a new procedure with them or adds them as payments to the one already loaded.
 * Loading always goes through ctlTramite_Validating, which the search and creation handlers call
 * directly after writing the number into ctlTramite. The shared fields m_tramiteInm and m_persona
 * gate the report, association and document actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Negocio;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.Wizard;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using System.Drawing.Drawing2D;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.codec;
using Gma.QrCodeNet.Encoding.Windows.Render;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmPermisoTrabajo
    {
        #region "Eventos"
        /// <summary>
        /// Runs when focus leaves a payment row, and setting e.Cancel keeps the user on that row.
        /// Each failed check shows a message, sets the row's ErrorText and moves the caret to the
        /// offending cell. A passing row ends either marked validated (1) with its verification
        /// code stored, or left unvalidated when the tax-code check fails.
        /// </summary>
        private void gridPagos_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            string sNroRecibo;
            
            // Negative indices appear when no real row is being left, so there is nothing to
            // check.
            int i = e.RowIndex;   
            if (i < 0)
                return;
         

            // Only rows still marked 0 are checked, so a row already confirmed (1) is not sent to
            // the service again when the user re-enters and leaves it.
            if ((int)gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 0)//0: nuevo
            {
                DateTime fecha;
                // Reads EditedFormattedValue so that text still being typed in the cell is
                // checked. Padding turns year "2024", month "3" and day "7" into "20240307".
                string anio = gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(4,'0');
                string mes =gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2,'0');
                string dia = gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2,'0');

                // A fixed yyyyMMdd pattern rejects impossible dates such as month 13 or 31
                // February. A short year such as "24" pads to "0024", parses as year 24 and is
                // caught by the next rule.
                if (!DateTime.TryParseExact(anio + mes + dia, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out fecha))
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    // Changing CurrentCell from inside a DataGridView validation event is a
                    // reentrant call the grid rejects, so the move is posted to run after this
                    // handler returns.
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }

                if (fecha.Date.Year<2000) 
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser Anterior al Año 2000.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }
                // m_fechaActual is the reference "today"; a receipt dated after it is refused.
                if (fecha.Date > m_fechaActual.Date)
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser posterior a la Fecha actual " + fecha.Date.ToShortDateString() + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }

                // Writes the normalized two- and four-digit text back, so month "3" is stored as
                // "03". cmdObtenerNumExp_Click later parses these same cells.
                gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = fecha.ToString("yyyy");
                gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value =  fecha.ToString("MM");
                gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value =  fecha.ToString("dd");

                int n;

                //validar numero de recibo
                sNroRecibo =gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().Replace(" ", "");
                if (Int32.TryParse(sNroRecibo,out n))
                {
                    // Zero parses as a number but is not an acceptable receipt number.
                    if (n == 0)
                    {
                        e.Cancel = true;
                        MessageBox.Show("Nro de Recibo Incorrecto, no puede ser Cero.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"]));
                        gridPagos.Focus();
                        return;
                    }

                    // Stores the number left-padded to six digits, e.g. 123 becomes "000123".
                    gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = n.ToString().Trim().PadLeft(6, '0');
                }
                else if(sNroRecibo != "")
                {
                     e.Cancel = true;
                     MessageBox.Show("Nro de Recibo Incorrecto", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                     gridPagos.CurrentCell.ErrorText = "Nro de Recibo Incorrecto";
                     gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"]));
                     gridPagos.Focus();
                     return;
                }

                
                // Clears a cell error left by an earlier failed attempt on this row.
                gridPagos.CurrentCell.ErrorText = "";


                
                    if (fecha != DateTime.MinValue && fecha != DateTime.MaxValue)
                    {
                        // The remote check needs a receipt number, so a blank one leaves Validado
                        // at 0 and the row is accepted as is.
                        if (gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString() != null && gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().Trim() != "")
                        {
                            //Obtener parametros para validar los comprobantes
                            string nrRec = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(6, '0');
                            DateTime fechaR = fecha;
                            string tipoR = gridPagos.CurrentRow.Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();
                            // The key sent to the service is the date followed by the six-digit
                            // number. For 7 March 2024 and receipt 123 it is "20240307000123".
                            string nrRecN = fechaR.ToString("yyyyMMdd") + nrRec;
                            string Respuesta;

                            try
                            {

                                // Respuesta is the verification code the service returns. It is
                                // shown to the user for confirmation and then stored in the
                                // CodVerificacion cell.
                                Respuesta = Globales.ServicioRemoto.PagosValidaReciboBN(nrRecN);

                            }

                            catch (Exception ex)
                            {
                                // On a service failure the error is reported and the row is held
                                // so the user can retry.
                                SimException.LanzarError(ex);
                                e.Cancel = true;
                                return;
                            }
                            string codCom = gridPagos.CurrentRow.Cells["CodVerificacion"].EditedFormattedValue.ToString().Replace(" ", "");
                            // The tax-code check runs only when this parameter is exactly "S".
                            string Sistema = Globales.ServicioRemoto.ParametroLeerUnParam("VALIDAR_COD_TRIBUTARIO");
                            //Validar codigos tributarios
                            if (Sistema.Equals("S"))
                            {
                                tributoTipoPagoTramite = Globales.ServicioRemoto.PagosConsultarTributo(nrRecN, m_tipoTramite, pago.IdTipoPago, pago.Fecha);
                                // A result other than "1" carries the message shown to the user.
                                // The row is reset to unvalidated with its codes cleared, but the
                                // row is not held, so focus may leave it.
                                if (tributoTipoPagoTramite.SResultadoSql != "1")
                                {

                                    gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                                    MessageBox.Show(tributoTipoPagoTramite.SResultadoSql, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    gridPagos.CurrentRow.Cells["CodVerificacion"].Value = "";
                                    gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = "";

                                    return;
                                }
                            }

                            // The operator must confirm the returned code. Yes marks the row
                            // validated, locks its exoneration cell and moves on to the expedient
                            // button. No holds the row on the receipt number.
                            FrmNumeroExpediente f = new FrmNumeroExpediente(Respuesta, "Nro. de comprobación correcto?", MessageBoxButtons.YesNo);
                            f.ShowDialog(this);
                            if (f.DialogResult == DialogResult.Yes)
                            {
                                gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 1;
                                gridPagos.CurrentRow.Cells["CodVerificacion"].Value = Respuesta;
                                gridPagos.CurrentRow.Cells["ExoneracionDataGridViewTextBoxColumn"].ReadOnly = true;
                                cmdObtenerNumExp.Focus();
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

        /// <summary>
        /// Only proceeds when ValidarRecibosLlenos passes and the user confirms. With no loaded
        /// procedure it registers a new one together with all pending payments in a single remote
        /// call. Otherwise it registers each pending payment against the loaded procedure. Any
        /// exception is passed to SimException.LanzarError and leaves the button enabled.
        /// </summary>
        private void cmdObtenerNumExp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidarRecibosLlenos())
                    return;

                if (MessageBox.Show("¿Desea generar un Número de Expediente\n para el Trámite ? ", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                        // A null m_tramiteInm means no procedure is loaded yet, so one has to be
                        // created. The non-null branch below assumes it already exists on the
                        // server.
                        if (m_tramiteInm == null)
                        {
                            // Starts an empty attachment list that is sent along with the new
                            // expedient.
                            colDocAdjuntos = new List<DocumentoAdjunto>();

                            int operador = Globales.UsuarioActual.IdOperador;

                            // The expedient is built with the immigration area as both its area
                            // and its origin area, the configured dependency and the server's
                            // current date.
                            m_expediente = new Expediente(0, Globales.ParametroMaestro["ID_AREA_INMIGRACION"],//idArea, 
                                Globales.ParametroMaestro["ID_AREA_INMIGRACION"],//idAreaOrigen, 
                                m_tipoTramite, Globales.DependenciaConfigurada,//idDependencia, 
                                null,
                                null,//idRecepcionDestino, 
                                null,//idRecepcionOrigen, 
                                Globales.ServicioRemoto.FechaActual(), false, "R", operador, null, true, "", true);

                            m_expediente.FechaHoraReg = Globales.ServicioRemoto.FechaActual();
                            m_expediente.Agregado = null;

                            // The new procedure starts at the reception stage taken from the
                            // parameter table, with state "P".
                            int idEtapa = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]);

                       
                            TramiteInm tramite = new TramiteInm(null,//numeroTramite, 
                                null,//idTipoTramite, 
                                Globales.DependenciaConfigurada, //idDependenciaDestino,
                                Globales.DependenciaConfigurada,//idDependencia
                                Globales.ParametroMaestro["ID_AREA_INMIGRACION"],//idArea, 
                                operador,//idOperador Origen,
                                operador,//idOperador Destino,
                                null,//idTramiteRelacionado
                                null,//idExpedienteRelacionado
                                idEtapa,//idEtapaActual, 
                                null,//idBandeja, 
                                null,//idResolucion, 
                                null,//fecha, 
                                null,//fechaEntrega, 
                                "P",//estado,
                                null,//observacionTramite, 
                                null,//carpeta, 
                                null,//estante, 
                                null,//anaquel, 
                                null,//lote 
                                false,//entregado,
                                null);//idEstadoComision

                            // Overrides the constructor's dependency with a trimmed copy, and sets
                            // the procedure type that the constructor received as null.
                            tramite.IdDependencia = Globales.DependenciaConfigurada.Trim();
                            tramite.IdTipoTramite = m_tipoTramite;
                     

                            List<Pagos> colPagos = new List<Pagos>();

                            foreach (DataGridViewRow dr in gridPagos.Rows)
                            {
                                // A row whose NumeroTramite cell is empty has not been registered
                                // yet. Rows with "NNNNNN" or an empty verification code are left
                                // out.
                                if (dr.Cells["NumeroTramite"].Value == null)
                                {
                                    if (dr.Cells["CodVerificacion"].Value.ToString() != "NNNNNN" && dr.Cells["CodVerificacion"].Value.ToString() != "")
                                    {
                                        Pagos p = new Pagos();
                                        p.NroRecibo = dr.Cells["nroReciboDataGridViewTextBoxColumn"].Value.ToString();
                                        p.Importe = Convert.ToDecimal(dr.Cells["importeDataGridViewTextBoxColumn"].Value.ToString());


                                        // The date cells hold normalized yyyy/MM/dd text from row
                                        // validation. The month and day are left-padded with '0',
                                        // so a one-digit value keeps its meaning.
                                        p.Fecha = DateTime.Parse(
                                            dr.Cells["AnioReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadRight(4, '0') + "/" +
                                            dr.Cells["MesReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0') + "/" +
                                            dr.Cells["DiaReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0'));


                                        // Type and currency come from the hidden columns filled
                                        // when the payment row was created.
                                        p.IdTipoPago = dr.Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();
                                        p.IdMoneda = Convert.ToInt32(dr.Cells["idMonedaDataGridViewTextBoxColumn"].Value.ToString());
                                        p.CodVerificacion = dr.Cells["CodVerificacion"].Value.ToString();

                                        colPagos.Add(p);
                                    }
                                }
                            }
                        
                        
                            // The server creates the procedure, expedient and payments together
                            // and returns the procedure, which now holds its generated number.
                            m_tramiteInm = Globales.ServicioRemoto.TramiteInmRegistrarInternoExpediente(tramite, colPagos, Globales.DependenciaConfigurada, m_expediente, colDocAdjuntos, true);

                            // Shows the generated number, puts it in ctlTramite and calls the
                            // validating handler directly. That reloads the whole form from the
                            // server; the handler's Cancel result is ignored.
                            FrmNumeroExpediente Numero = new FrmNumeroExpediente(m_tramiteInm.NumeroTramite, "N° TRAMITE GENERADO:", MessageBoxButtons.OK);
                            Numero.ShowDialog();
                            ctlTramite.Text = m_tramiteInm.NumeroTramite;
                            ctlTramite_Validating(ctlTramite, new CancelEventArgs());
                        }
                        else
                        {

                            //ya existe numero de tramite: se registran los pagos pendientes

                            foreach (DataGridViewRow dr in gridPagos.Rows)
                            {
                                // Uses the same pending-row filter as the creation branch. Each
                                // payment here carries the loaded procedure's number and is saved
                                // by its own call.
                                if (dr.Cells["NumeroTramite"].Value == null)
                                {
                                    if (dr.Cells["CodVerificacion"].Value.ToString() != "NNNNNN" && dr.Cells["CodVerificacion"].Value.ToString() != "")
                                    {
                                        Pagos p = new Pagos();

                                        p.NroRecibo = dr.Cells["nroReciboDataGridViewTextBoxColumn"].Value.ToString();
                                        p.Importe = Convert.ToDecimal(dr.Cells["importeDataGridViewTextBoxColumn"].Value.ToString());
                                        p.Fecha = DateTime.Parse(
                                                        dr.Cells["AnioReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadRight(4, '0') + "/" +
                                                        dr.Cells["MesReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0') + "/" +
                                                        dr.Cells["DiaReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0'));

                                        p.IdTipoPago = dr.Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();
                                        p.IdMoneda = Convert.ToInt32(dr.Cells["idMonedaDataGridViewTextBoxColumn"].Value.ToString());
                                        p.CodVerificacion = dr.Cells["CodVerificacion"].Value.ToString();
                                        p.NumeroTramite = m_tramiteInm.NumeroTramite;



                                        Globales.ServicioRemoto.PagosRegistrar(p);

                                        // A confirmation appears once per registered payment.
                                        MessageBox.Show("Se Actualizo Pago pendiente ....", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                        }
                    // Reached after either branch completes without an exception, so the expedient
                    // cannot be requested twice from this form state.
                    cmdObtenerNumExp.Enabled = false;
                }
            }

            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Builds a payment sheet report for the loaded procedure. It needs m_tramiteInm, a passing
        /// ValidaPagosReg and the user's confirmation. Payments are read from the server, not from
        /// the grid.
        /// </summary>
        private void cmdFichaPagos_Click(object sender, EventArgs e)
        {
            rptFichaPago rpt = new rptFichaPago();
            List<PagosRpt> colListaPagoRpt = new List<PagosRpt>();
            List<Pagos> colPagos = new List<Pagos>();
            if (m_tramiteInm != null)
            {

                if (!ValidaPagosReg())
                    return;

                if (MessageBox.Show("¿ Desea visualizar la ficha de pagos ?","Mensaje",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.Yes)
                {    
                    // Replaces the empty list with the payments the server holds for this
                    // procedure number.
                    colPagos = Globales.ServicioRemoto.PagosBuscarPorTramite(m_tramiteInm.NumeroTramite);
                    foreach (Pagos p in colPagos)
                    {
                        PagosRpt pagoRpt = new PagosRpt();
                        // Items are numbered from 1 in server order, so the third payment gets
                        // Item 3.
                        pagoRpt.Item = colListaPagoRpt.Count + 1;
                        pagoRpt.NroRecibo = p.NroRecibo;
                        pagoRpt.Fecha = p.Fecha.Date.ToShortDateString() ;
                        pagoRpt.DescPago = p.DescPago;
                        pagoRpt.Importe = p.Importe;
                        pagoRpt.Moneda = p.Moneda;

                        // One lookup per payment: any exoneration found for this procedure and
                        // payment type marks the line "SI", and none marks it "NO".
                        Exoneracion exone = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(m_tramiteInm.NumeroTramite, p.IdTipoPago);

                        if (exone == null)
                        {
                            pagoRpt.Exonerado = "NO";
                        }
                        else
                        {
                            pagoRpt.Exonerado = "SI";
                        }
                        colListaPagoRpt.Add(pagoRpt);
                    }

                    rpt.SetDataSource(colListaPagoRpt);
                    rpt.SetParameterValue("sDescTramite", m_tramiteInm.DescTipoTramite);
                    rpt.SetParameterValue("sNumExped", m_tramiteInm.NumeroTramite);

                    // Without a linked person, the name and migratory-status parameters both print
                    // "NO REGISTRA".
                    if (m_persona != null)
                        rpt.SetParameterValue("sNombres", m_persona.Nombre + " " + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno);
                    else
                        rpt.SetParameterValue("sNombres", "NO REGISTRA");

                    if (m_persona != null)
                        rpt.SetParameterValue("sCalMig", Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.ToString());
                    else
                        rpt.SetParameterValue("sCalMig", "NO REGISTRA");

                    rpt.SetParameterValue("sOperador", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.Nombre);


                    // Opens the report in preview with MostrarDevice set to false.
                    Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false }, rpt, this);
                }
            }
            else
                MessageBox.Show("Genere el número de expediente haciendo click en: 'Obtener número de exp' ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        

        /// <summary>
        /// Lets the user pick a procedure from the search dialog and rejects any whose type differs
        /// from m_tipoTramite. It then writes the number, switches to the wizard's summary page and
        /// loads it.
        /// </summary>
        private void cmdPersonaBuscar_Click_1(object sender, EventArgs e)
        {
            Torbeto.Sim.Interfaz.Comun.FrmTramiteBuscar frm = new Torbeto.Sim.Interfaz.Comun.FrmTramiteBuscar();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                if (frm.ResultadoTramite.IdTipoTramite != m_tipoTramite)
                {
                    MessageBox.Show("El Trámite seleccionado no es un trámite de Permiso de Trabajo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ctlTramite.Text = frm.ResultadoTramite.NumeroTramite;
                ctlWizard.ActivatePage(ctlWizardPage3);
                ctlTramite_Validating(ctlTramite, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Loads the procedure typed in ctlTramite. Any non-blank text triggers the load, and so
        /// does text exactly MaxLength (15 in the designer) long even if it is all spaces.
        /// </summary>
        private void ctlTramite_Validating(object sender, CancelEventArgs e)
        {
            if (ctlTramite.Text.Length == ctlTramite.MaxLength || ctlTramite.Text.Trim() != "")
            {
                // Form state is reset before loading, so a failed load leaves the form cleared
                // rather than showing the previous procedure.
                InicializarVariables();
                bool cargoTramite = CargarTramite(ctlTramite.Text);
                if (!cargoTramite)
                {
                    // Cancelling keeps focus in the number box until a loadable number is entered.
                    e.Cancel = true;
                    return;
                }

                // If the beneficiary-association stage from the parameter table is finished ("F"),
                // association is disabled. This loop only ever disables the button.
                foreach (EtapaTramiteInm e2 in m_listaEtapaTramite)
                {
                    if (e2.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && e2.Estado.ToString() == "F")
                    {
                        cmdAsociar.Enabled = false;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Replaces the worker linked to the procedure in ctlTramite, or links one if none exists.
        /// The order matters: the current person is detached before the new one is attached, and an
        /// open reception stage is finalized before the association. The form data and stages are
        /// reloaded afterwards, and exceptions go to SimException.LanzarError.
        /// </summary>
        private void cmdAsociar_Click(object sender, EventArgs e)
        {
            try
            {
                if (ctlTramite.Text.Length > 0)
                {
                   
                    // Rereads the procedure from the server, overwriting m_tramiteInm, so the
                    // association uses current data rather than what the form loaded earlier.
                    m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(ctlTramite.Text, false);

                    if (m_tramiteInm == null)
                    {
                        MessageBox.Show("No existe ningún trámite seleccionado, no puede asociar a una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    FrmExtranjeroBuscar frm = new FrmExtranjeroBuscar(EstadosForm.Seleccionar);
                    frm.ShowDialog();

                    if (frm.DialogResult == DialogResult.OK)
                    {
                        // The prompt wording depends on whether a person is already linked.
                        if (MessageBox.Show(m_persona == null ? "Desea Asociar a la persona" : "¿Desea actualizar a la persona actual por la seleccionada?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            LimpiarDatosBeneficiario();

                            //Se desasocia la persona actual del tramite
                            if (m_persona != null)
                            {
                                    // Detaching the current person first keeps the procedure from
                                    // holding two workers.
                                    Globales.ServicioRemoto.TramiteInmDesasociarPersona(m_persona.IdPersona, ctlTramite.Text.Trim());
                            }

                            m_persona = frm.Resultado;

                            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);

                            // Association closes the reception stage when it is still open ("I"),
                            // and the stages are reloaded to show the change.
                            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]) && m_etapaActual.Estado == "I")
                            {
                                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                CargarEtapas();
                            }

                            List<Persona> colPersonas = new List<Persona>();
                            colPersonas.Add(m_persona);

                            // The service takes a list, so the single selected person is wrapped
                            // in one.
                            Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmAsociarPersona(colPersonas, m_tramiteInm, Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada, "");

                            CargarDatosPersona();
                            CargarEtapas();

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Opens the linked worker's record for editing and first logs an audit query for that
        /// person under this form's title. Nothing happens when no person is linked.
        /// </summary>
        private void cmdBenFicha_Click(object sender, EventArgs e)
        {
            if (m_persona != null)
            {
                FrmExtranjero frm = new FrmExtranjero(m_persona, EstadosForm.Modificar);
                AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(), "PE", "");
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Like cmdPersonaBuscar_Click_1, but it resets form state before the type check, so
        /// rejecting a wrong type still clears the form. It does not change the wizard page, and it
        /// enables the number box on every exit, even after a cancelled search.
        /// </summary>
        private void cmdBuscarTramite_Click(object sender, EventArgs e)
        {

            Torbeto.Sim.Interfaz.Comun.FrmTramiteBuscar frm = new Torbeto.Sim.Interfaz.Comun.FrmTramiteBuscar();
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                InicializarVariables();
                if (frm.ResultadoTramite.IdTipoTramite != m_tipoTramite)
                {
                    MessageBox.Show("El Trámite seleccionado no es un trámite de Permiso de Trabajo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ctlTramite.Text = frm.ResultadoTramite.NumeroTramite;
                ctlTramite_Validating(ctlTramite, new CancelEventArgs());
            }
            ctlTramite.Enabled = true;

        }

        /// <summary>
        /// The requirements dialog needs both a procedure and a linked person, because it is opened
        /// with the person's IdCalidad.
        /// </summary>
        private void cmdDocAdjuntos_Click(object sender, EventArgs e)
        {
            if (m_tramiteInm != null && m_persona != null)
            {
                Torbeto.Sim.Interfaz.Comun.FrmRequisito frm = new Torbeto.Sim.Interfaz.Comun.FrmRequisito(m_tramiteInm.NumeroTramite, m_persona.IdCalidad, false);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The route-sheet dialog is shown only for a loaded procedure.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {

            if (m_tramiteInm != null)
                 {    
                      Torbeto.Sim.Interfaz.Comun.FrmHojaRuta FrmHojaRt = new FrmHojaRuta(m_tramiteInm);
                      FrmHojaRt.ShowDialog();
                 }

        }

        /// <summary>
        /// Delegates to DenegarTramite.
        /// </summary>
        private void cmdDenegar_Click(object sender, EventArgs e)
        {
            DenegarTramite();
        }

        /// <summary>
        /// Delegates to DesestimarTramite.
        /// </summary>
        private void cmdDesestimar_Click(object sender, EventArgs e)
        {
            DesestimarTramite();
        }
    }
}
