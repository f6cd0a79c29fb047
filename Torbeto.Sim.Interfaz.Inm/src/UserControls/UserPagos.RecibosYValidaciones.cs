/*
 * Builds the list of payments for a procedure, shows it in gridPagos through PagosBindingSource,
 * and checks the receipts the user types into that grid. The loaders read payment templates for
 * the procedure type and keep the ones whose residence code is "G" or equals tipoCalidad. They
 * price some codes from diasMulta, fill placeholder receipts in certain cases, and then overlay
 * any stored payment and any exemption. The validators read grid cells by index and by column
 * name, stop at the first problem with a MessageBox and focus the offending cell, and call the
 * remote service for duplicate receipts. They share tipoTramite, diasMulta and tramiteInm with the
 * loaders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using System.Data;

using System.Globalization;

namespace Torbeto.Sim.Interfaz.Inm.UserControls
{
    // Item 33 -  agregar la descripcion en la grilla de Pagos 
    public partial class UserPagos : UserControl
    {
        /// <summary>
        /// Loads the payment rows for tramiteInm and binds them to the grid. Every amount,
        /// placeholder and overlay is decided per template in a fixed order: residence filter,
        /// code-based pricing, special codes, stored payment, then exemption. A later step
        /// overwrites what an earlier one set. multa and _diasMulta only affect codes M002, M003
        /// and M005. The fields set here are read later by the validators and by
        /// CargarPagosSnTramite.
        /// </summary>
        public void RRECargarPagos(TramiteInm tramiteInm, string tipoCalidad, bool multa, int _diasMulta, bool activaR)
        {        
            btnOtrosPagos.Visible = true;
           
            

            // The extra payments button is visible after every load but is enabled only while the
            // procedure state is "P".
            if (tramiteInm.EstadoActual == "P")
            {
                btnOtrosPagos.Enabled = true;
            }
            else
            {
                btnOtrosPagos.Enabled = false;
            }

            try
            {
                // After these lines ImprimirTramiteInm and tramiteInm refer to the same object, so
                // the object created just before is replaced at once.
                this.tramiteInm = tramiteInm;
                this.ImprimirTramiteInm = new Entidad.TramiteInm();
                this.ImprimirTramiteInm = tramiteInm;
                // The procedure type comes from the tipoTramiteInm field, not from
                // tramiteInm.IdTipoTramite. The exemption check below uses this field, while the
                // 5505, 5506 and 5523 rules read tramiteInm.IdTipoTramite.
                this.tipoTramite = (Int32)tipoTramiteInm;
                this.tipoCalidad = tipoCalidad;
                this.diasMulta = _diasMulta;

                // The fields are assigned before the event is raised, so any handler that reads
                // them back sees the new values.
                this.OnPagosCargado(tramiteInm, tipoTramite, tipoCalidad, multa, diasMulta);

                // A new list is created on every call, so reloading replaces all previous rows
                // instead of adding to them.
                m_listaPagos = new List<Entidad.Pagos>();
                List<PagoTramitePlantilla> listaPagoPlantilla = new List<PagoTramitePlantilla>();
                listaPagoPlantilla = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(this.tipoTramite);

                foreach (Torbeto.Sim.Entidad.PagoTramitePlantilla item in listaPagoPlantilla)
                {
                    bool agregarPago = false;

                    // A template is kept only when its code is "G" or when it equals tipoCalidad.
                    // Any other code leaves agregarPago false and the template is skipped. For
                    // example, with tipoCalidad "R", templates "G" and "R" are added and "T" and
                    // "I" are dropped.
                    switch (item.TipoResidencia)
                    {
                        case "G":
                            agregarPago = true;
                            break;
                        case "T":
                            if (this.tipoCalidad == "T")
                                agregarPago = true;
                            break;
                        case "R":
                            if (this.tipoCalidad == "R")
                                agregarPago = true;
                            break;
                        case "I":
                            if (this.tipoCalidad == "I")
                                agregarPago = true;
                            break;
                    }
                    Torbeto.Sim.Entidad.TipoPago datosTipoPago = Globales.ServicioRemoto.TipoPagoLeer(item.IdTipoPago);

                    if (agregarPago)
                    {
                        var pago = new Torbeto.Sim.Entidad.Pagos();
                        pago.IdTipoPago = item.IdTipoPago;
                        pago.DescPago = item.DescTipoPago;

                        // These four codes do not take the template amount. M001 enters the else
                        // branch, but neither inner branch matches it, so its Importe is not
                        // assigned in this block.
                        if (item.IdTipoPago != "M003" 
                            && item.IdTipoPago != "M002" 
                            && item.IdTipoPago != "M005" 
                            && item.IdTipoPago != "M001")
                            pago.Importe = item.Importe;
                        else
                        {
                            if (item.IdTipoPago == "M003")
                            {
                                if (multa)
                                {
                                    // The amount is diasMulta times a rate that depends on
                                    // tipoCalidad. For example, 4 days gives 60 for "R" and 80 for
                                    // "I". For "T" no amount is assigned.
                                    if (this.tipoCalidad == "R")
                                        pago.Importe = Convert.ToDecimal(this.diasMulta * 15.0);
                                    else if (this.tipoCalidad == "I")
                                        pago.Importe = Convert.ToDecimal(this.diasMulta * 20.0);

                                    // When there are fine days, the receipt fields are left empty
                                    // so the user has to enter them. When there are zero days, the
                                    // amount computed above is 0 and the row gets the "NNNNNN"
                                    // placeholders instead.
                                    if (this.diasMulta != 0)
                                    {
                                        pago.NroRecibo = "";
                                        pago.CodVerificacion = "";
                                        pago.Fecha = Globales.ServicioRemoto.FechaActual().Date;
                                    }
                                    else if (this.diasMulta == 0)
                                    {
                                        pago.NroRecibo = "NNNNNN";
                                        pago.CodVerificacion = "NNNNNN";
                                        pago.Fecha = Globales.ServicioRemoto.FechaActual().Date;
                                    }
                                }
                                else if (!multa) {
                                    pago.NroRecibo = "NNNNNN";
                                    pago.CodVerificacion = "NNNNNN";
                                    pago.Fecha = Globales.ServicioRemoto.FechaActual().Date;
                                }

                            }
                            else if (item.IdTipoPago == "M002" || item.IdTipoPago == "M005")
                            {
                                if (multa)
                                {
                                    // Both codes use the same rate whatever the tipoCalidad is.
                                    // For example, 3 days gives 150. The zero-days and no-fine
                                    // cases fill placeholders exactly as for M003.
                                    pago.Importe = Convert.ToDecimal(diasMulta * 50.0);
                                    if (this.diasMulta != 0)
                                    {
                                        pago.NroRecibo = "";
                                        pago.CodVerificacion = "";
                                        pago.Fecha = Globales.ServicioRemoto.FechaActual().Date;
                                    }
                                    else if (this.diasMulta == 0)
                                    {
                                        pago.NroRecibo = "NNNNNN";
                                        pago.CodVerificacion = "NNNNNN";
                                        pago.Fecha = Globales.ServicioRemoto.FechaActual().Date;
                                    }
                                }
                                else if (!multa) {
                                    pago.NroRecibo = "NNNNNN";
                                    pago.CodVerificacion = "NNNNNN";
                                    pago.Fecha = Globales.ServicioRemoto.FechaActual().Date;
                                }

                            }
                        }

                        // For INS_RCE procedures, codes 5505 and 5506 get placeholders when
                        // TramiteMotivo returns "L" for the procedure's person. Each code makes
                        // its own call to TramiteMotivo.
                        if (item.IdTipoPago == "5505")
                        {
                            if (tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
                            {
                                string mdlInv = TramiteMotivo(tramiteInm.IdPersona);

                                if (mdlInv == "L")
                                {
                                    pago.NroRecibo = "NNNNNN";
                                    pago.CodVerificacion = "NNNNNN";
                                    pago.Fecha = Globales.ServicioRemoto.FechaActual().Date;
                                }
                            }
                        }
                        if (item.IdTipoPago == "5506")
                        {
                            if (tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
                            {
                                string mdlAnios = TramiteMotivo(tramiteInm.IdPersona);

                                if (mdlAnios == "L")
                                {
                                    pago.NroRecibo = "NNNNNN";
                                    pago.CodVerificacion = "NNNNNN";
                                    pago.Fecha = Globales.ServicioRemoto.FechaActual().Date;
                                }
                            }

                        }

                        // The row is marked Added. The stored-payment overlay below keeps this
                        // state, so it stays Added even when a stored payment is found.
                        pago.IdMoneda = item.IdMoneda;
                        pago.Estado = DataRowState.Added;

                        // A payment already stored for this procedure and type replaces the
                        // number, receipt, date, amount and verification code computed above. It
                        // also replaces any placeholders set so far.
                        Torbeto.Sim.Entidad.Pagos pagoExistente = Globales.ServicioRemoto.PagosLeer(tramiteInm.NumeroTramite, item.IdTipoPago);

                        if (pagoExistente != null)
                        {
                            pago.NumeroTramite = pagoExistente.NumeroTramite;
                            pago.NroRecibo = pagoExistente.NroRecibo.ToString().Trim();
                            pago.Fecha = pagoExistente.Fecha;
                            pago.Importe = pagoExistente.Importe;
                            pago.CodVerificacion = pagoExistente.CodVerificacion;
                        }

                        //----pago 3.1 prorroga estudios

                        if (pagoExistente == null && item.IdTipoPago == "5523")
                        {
                            // Code 5523 gets placeholders for EXO_TAE procedures, but only when no
                            // stored payment was found, so a stored receipt is never replaced by
                            // this rule.
                            if (tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.EXO_TAE)
                            {
                                pago.NroRecibo = "NNNNNN";
                                pago.CodVerificacion = "NNNNNN";
                                pago.Fecha = Globales.ServicioRemoto.FechaActual().Date;
                            }
                        }

                        // Applied last, an exemption overrides both the computed values and the
                        // stored payment, and it sets the exempted amount and currency. It is
                        // ignored when this.tipoTramite is EXO_TAE, although the lookup is still
                        // made.
                        Exoneracion exoneracion = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(tramiteInm.NumeroTramite, pago.IdTipoPago);
                        if (this.tipoTramite != (int)TipoTramiteIMN.EXO_TAE)
                        {
                            if (exoneracion != null)
                            {
                                pago.NroRecibo = "NNNNNN";
                                pago.Fecha = exoneracion.FechaHora.Date;
                                pago.IdMoneda = exoneracion.IdMoneda;
                                pago.Importe = exoneracion.Monto;
                                pago.CodVerificacion = "NNNNNN";
                            }
                        }


                        m_listaPagos.Add(pago);
                    }


                }
                // The binding is replaced only after every template has been processed. The
                // select-all checkbox is cleared so it does not stay checked over the new rows.
                this.PagosBindingSource.DataSource = m_listaPagos;
                chkSeleccionar.Checked = false;
            }
            catch (Exception ex)
            {
                // If any remote call throws, the error goes to SimException.LanzarError.
                // m_listaPagos may then hold a partial list that is not bound to the grid.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Método para cargar los pagos del tramite
        /// </summary>    

        public void CargarPagosSnTramite()
        {
            try
            {

                // Takes no parameters. tramiteInm, tipoTramiteInm, tipoCalidad, multa and
                // diasMulta must already hold values, because these assignments copy the fields
                // onto themselves or derive from them. Compared with RRECargarPagos, it has no
                // placeholder rules and no 5505, 5506 or 5523 handling, and it leaves
                // chkSeleccionar and btnOtrosPagos unchanged.
                this.tramiteInm = tramiteInm;
                this.ImprimirTramiteInm = new Entidad.TramiteInm();
                this.ImprimirTramiteInm = tramiteInm;
                this.tipoTramite = (Int32)tipoTramiteInm;
                this.tipoCalidad = tipoCalidad;

                // The event is raised with the stored field values, the same way RRECargarPagos
                // raises it.
                this.OnPagosCargado(tramiteInm, tipoTramite, tipoCalidad, multa, diasMulta);

                m_listaPagos = new List<Entidad.Pagos>();
                List<PagoTramitePlantilla> listaPagoPlantilla = new List<PagoTramitePlantilla>();
                listaPagoPlantilla = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(this.tipoTramite);

                foreach (Torbeto.Sim.Entidad.PagoTramitePlantilla item in listaPagoPlantilla)
                {
                    bool agregarPago = false;

                    switch (item.TipoResidencia)
                    {
                        case "G":
                            agregarPago = true;
                            break;
                        case "T":
                            if (this.tipoCalidad == "T")
                                agregarPago = true;
                            break;
                        case "R":
                            if (this.tipoCalidad == "R")
                                agregarPago = true;
                            break;
                        case "I":
                            if (this.tipoCalidad == "I")
                                agregarPago = true;
                            break;
                    }
                    Torbeto.Sim.Entidad.TipoPago datosTipoPago = Globales.ServicioRemoto.TipoPagoLeer(item.IdTipoPago);
                    if (agregarPago)
                    {
                        var pago = new Torbeto.Sim.Entidad.Pagos();
                        pago.IdTipoPago = item.IdTipoPago;
                        pago.DescPago = item.DescTipoPago;

                        // Only M003 is priced here, so M001, M002 and M005 take the template
                        // amount, unlike in RRECargarPagos.
                        if (item.IdTipoPago != "M003")
                            pago.Importe = item.Importe;
                        else
                        {
                            if (item.IdTipoPago == "M003")
                            {
                                // With a fine the day count is priced at the daily rate of
                                // RRECargarPagos (15 for "R", 20 for "I"). Without a fine the
                                // template amount is used.
                                if (!multa)
                                    pago.Importe = item.Importe;
                                else if (this.tipoCalidad == "R")
                                    pago.Importe = Convert.ToDecimal(this.diasMulta * 15.0);
                                else if (this.tipoCalidad == "I")
                                    pago.Importe = Convert.ToDecimal(this.diasMulta * 20.0);

                            }
                        }
                        pago.IdMoneda = item.IdMoneda;
                        pago.Estado = DataRowState.Added;

                        // The stored payment and then the exemption overlay the row with the same
                        // precedence as in RRECargarPagos.
                        Torbeto.Sim.Entidad.Pagos pagoExistente = Globales.ServicioRemoto.PagosLeer(tramiteInm.NumeroTramite, item.IdTipoPago);

                        if (pagoExistente != null)
                        {
                            pago.NumeroTramite = pagoExistente.NumeroTramite;
                            pago.NroRecibo = pagoExistente.NroRecibo.ToString().Trim();
                            pago.Fecha = pagoExistente.Fecha;
                            pago.Importe = pagoExistente.Importe;
                            pago.CodVerificacion = pagoExistente.CodVerificacion;
                        }
                        Exoneracion exoneracion = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(tramiteInm.NumeroTramite, pago.IdTipoPago);
                        if (this.tipoTramite != (int)TipoTramiteIMN.EXO_TAE)
                        {
                            if (exoneracion != null)
                            {

                                pago.NroRecibo = "NNNNNN";
                                pago.Fecha = exoneracion.FechaHora.Date;
                                pago.IdMoneda = exoneracion.IdMoneda;
                                pago.Importe = exoneracion.Monto;
                                pago.CodVerificacion = "NNNNNN";
                            }
                        }
                        m_listaPagos.Add(pago);
                    }


                }
                // The binding is replaced only after the loop finishes. An exception before this
                // line leaves the grid showing the previous list.
                this.PagosBindingSource.DataSource = m_listaPagos;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Método para validar los campos llenos dentro del grid
        /// </summary>

        private bool ValidarRecibosLlenos()
        {
            // Validates every row and returns false at the first problem. For each row it first
            // runs PagosTotalIngresados, which scans the whole grid, so that scan is repeated once
            // per row. Rows with Validado equal to 1 then have their receipt date parsed and
            // written into the bound payment, and are checked for a duplicate receipt.
            bool camposSeleccionados = true;
            foreach (DataGridViewRow fila in gridPagos.Rows)
            {
                var pago = ((Pagos)fila.DataBoundItem);
                if (!PagosTotalIngresados())
                {
                    camposSeleccionados = false;
                    break;
                }

                // The cell value is cast straight to int. Only rows with the value 1 get the date
                // and duplicate checks.
                if ((int)fila.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 1)
                {
                    try
                    {
                        System.DateTime newdate;
                        // The year is right-padded and the month and day left-padded with zeros
                        // before exact parsing. For example, day "5" becomes "05", and an empty
                        // month becomes "00" and fails.
                        if (!DateTime.TryParseExact(fila.Cells["AnioReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadRight(4, '0')
                            + fila.Cells["MesReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0')
                            + fila.Cells["DiaReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0'), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out newdate))
                        {
                            MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            fila.ErrorText = "Fecha de Recibo es inválida";
                            this.gridPagos.CurrentCell = fila.Cells["DiaReciboDataGridViewTextBoxColumn"];
                            this.gridPagos.Focus();
                            camposSeleccionados = false;
                            return camposSeleccionados;
                        }

                        // The parsed date is written back into the bound Pagos object before the
                        // duplicate check, so the check uses the date the user entered.
                        pago.Fecha = newdate.Date;

                        // The first payment type of the procedure's template is excluded from the
                        // duplicate check. The template is read again for each validated row.
                        var pagoPlantilla = Globales.ServicioRemoto.PagoTramitePlantillaLeerInicial(this.TipoTramite);

                        if (pagoPlantilla.IdTipoPago != pago.IdTipoPago)
                        {
                            // Any count above zero counts as a duplicate for that receipt number,
                            // date and payment type.
                            int contReciboDuplicado = Globales.ServicioRemoto.PagosValidaReciboBNDuplicado(string.Empty, pago.NroRecibo, pago.Fecha, pago.IdTipoPago, false);
                            if (contReciboDuplicado > 0)
                            {
                                // The message takes the payment description from the
                                // Globales.TipoPagoMaestro cache, indexed by IdTipoPago.
                                MessageBox.Show("El Nro de Recibo " + pago.NroRecibo + " se encuentra duplicado en la fecha " + pago.Fecha.ToShortDateString() +
                                    ".\r\nTipo de Pago: " + Globales.TipoPagoMaestro[pago.IdTipoPago].Descripcion + ", verifique los datos.",
                                  "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                fila.ErrorText = "Nro de Recibo duplicado";
                                this.gridPagos.CurrentCell = fila.Cells["DiaReciboDataGridViewTextBoxColumn"];
                                this.gridPagos.Focus();
                                camposSeleccionados = false;
                                return camposSeleccionados;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception during parsing or the remote checks is reported and makes
                        // the row count as invalid.
                        SimException.LanzarError(ex);
                        return false;
                    }
                }
            }
            return camposSeleccionados;
        }

        /// <summary>
        /// Método que verifica que la fila seleccionada este llena.
        /// </summary>        
        /// <returns></returns>

        private bool ValidarRecibosLlenos(DataGridViewRow filaSeleccionada)
        {
            // Single-row version of the receipt check. It validates only filaSeleccionada, through
            // PagosTotalIngresados2 and that row's index. It builds the date with the same padding
            // as the full-grid version, and it checks for duplicates only when the deposit type is
            // "BN".
            bool camposSeleccionados = true;
            var pago = (Pagos)filaSeleccionada.DataBoundItem;
            int i = filaSeleccionada.Index;
            // If the row fails the completeness check, PagosTotalIngresados2 has already shown its
            // message, so the else branch only returns false.
            if (this.PagosTotalIngresados2(i))
            {
                if ((int)filaSeleccionada.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 1)
                {
                    try
                    {
                        System.DateTime newdate;
                        if (!DateTime.TryParseExact(filaSeleccionada.Cells["AnioReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadRight(4, '0')
                            + filaSeleccionada.Cells["MesReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0')
                            + filaSeleccionada.Cells["DiaReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0'), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out newdate))
                        {
                            MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            filaSeleccionada.ErrorText = "Fecha de Recibo es inválida";
                            this.gridPagos.CurrentCell = filaSeleccionada.Cells["DiaReciboDataGridViewTextBoxColumn"];
                            this.gridPagos.Focus();
                            camposSeleccionados = false;
                            return camposSeleccionados;
                        }

                        pago.Fecha = newdate.Date;

                        var pagoPlantilla = Globales.ServicioRemoto.PagoTramitePlantillaLeerInicial(this.TipoTramite);
                        // Unlike the full-grid version, receipts for other deposit types such as
                        // "POS" skip the duplicate lookup.
                        if (pagoPlantilla.IdTipoPago != pago.IdTipoPago && pago.TipoDeposito == "BN")
                        {
                            int contReciboDuplicado = Globales.ServicioRemoto.PagosValidaReciboBNDuplicado(string.Empty, pago.NroRecibo, pago.Fecha, pago.IdTipoPago, false);
                            if (contReciboDuplicado > 0)
                            {
                                MessageBox.Show("El Nro de Recibo " + pago.NroRecibo + " se encuentra duplicado en la fecha " + pago.Fecha.ToShortDateString() +
                                    ".\r\nTipo de Pago: " + Globales.TipoPagoMaestro[pago.IdTipoPago].Descripcion + ", verifique los datos.",
                                  "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                filaSeleccionada.ErrorText = "Nro de Recibo duplicado";
                                this.gridPagos.CurrentCell = filaSeleccionada.Cells["DiaReciboDataGridViewTextBoxColumn"];
                                this.gridPagos.Focus();
                                camposSeleccionados = false;
                                return camposSeleccionados;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                        return false;
                    }
                }
            }
            else
            {
                camposSeleccionados = false;

            }

            return camposSeleccionados;
        }
        /// <summary>
        /// Checks that row i has the reference its deposit type needs. "BN" needs the receipt cell
        /// 10, "POS" needs the voucher cell 11, and a null type asks the user to pick one. Type
        /// 5504 is exempt from the reference checks. A cell 6 value of "000000" counts as missing.
        /// When validaCamposTabla returns false, no check runs and the method returns true.
        /// </summary>
        public bool PagosTotalIngresados2(Int32 i)
        {
            bool pagosIngresados = true;
            Int32 rowCount = 0;
            try
            {
                if (this.tipoTramite != (int)TipoTramiteIMN.INS_RCE)
                {
                    rowCount = this.gridPagos.Rows.Count;
                }
                else if (this.tipoTramite == (int)TipoTramiteIMN.INS_RCE && this.diasMulta != 0)
                {
                    rowCount = this.gridPagos.Rows.Count;
                }
                else
                {
                    rowCount = this.gridPagos.Rows.Count  ;

                }

                // el row esta enlazado al identificardor del grid
                DataGridViewRow r1 = this.gridPagos.Rows[i];
                // The payment checked by validaCamposTabla is the object bound to row i, so the
                // grid and the object describe the same payment.
                var pago = (Pagos)r1.DataBoundItem;

                // validaCamposTabla returns false for stored payments and for rows with every
                // field empty, so such rows skip these checks and pass.
                if (validaCamposTabla(pago))
                {
                    if (pago.TipoDeposito == "BN")
                    {
                        // A null receipt cell means missing unless the type is 5504. The next
                        // check also catches a blank receipt or a cell 6 of "000000".
                        if (gridPagos.Rows[i].Cells[10].Value == null && gridPagos.Rows[i].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString() != "5504")
                        {
                            pagosIngresados = false;
                        }

                        if (gridPagos.Rows[i].Cells[10].Value != null)
                        {
                            if (gridPagos.Rows[i].Cells[10].Value.ToString().Trim() == "" || gridPagos.Rows[i].Cells[6].Value.ToString() == "000000")
                            {
                                if (gridPagos.Rows[i].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString() != "5504")
                                {
                                    pagosIngresados = false;
                                }
                            }
                        }

                        // EXO_TAE procedures accept the missing receipt silently. Any other type
                        // shows the message and returns false at once.
                        if (!pagosIngresados)
                        {
                            if (this.tipoTramite == (int)TipoTramiteIMN.EXO_TAE)
                            {
                                pagosIngresados = true;
                            }
                            else
                            {
                                MessageBox.Show("Falta ingresar el Número de Recibo de " + this.gridPagos.Rows[i].Cells["TipoPagoDataGridViewTextBoxColumn"].Value, "Faltan datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // Focus goes to cell 9 for a missing receipt, while the POS branch
                                // focuses cell 11 and the missing-type branch cell 8.
                                this.gridPagos.CurrentCell = gridPagos.Rows[i].Cells[9];
                                this.gridPagos.Focus();
                                return false;
                            }

                        }


                    }
                    else if (pago.TipoDeposito == "POS")
                    {
                        // Same rules as the BN branch, applied to the voucher cell 11.
                        if (gridPagos.Rows[i].Cells[11].Value == null && gridPagos.Rows[i].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString() != "5504")
                        {
                            pagosIngresados = false;
                        }

                        if (gridPagos.Rows[i].Cells[11].Value != null)
                        {
                            if (gridPagos.Rows[i].Cells[11].Value.ToString().Trim() == "" || gridPagos.Rows[i].Cells[6].Value.ToString() == "000000")
                            {
                                if (gridPagos.Rows[i].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString() != "5504")
                                {
                                    pagosIngresados = false;
                                }
                            }
                        }

                        if (!pagosIngresados)
                        {
                            if (this.tipoTramite == (int)TipoTramiteIMN.EXO_TAE)
                            {
                                pagosIngresados = true;
                            }
                            else
                            {
                                MessageBox.Show("Falta ingresar el Código de Voucher de " + this.gridPagos.Rows[i].Cells["TipoPagoDataGridViewTextBoxColumn"].Value, "Faltan datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.gridPagos.CurrentCell = gridPagos.Rows[i].Cells[11];
                                this.gridPagos.Focus();
                                return false;
                            }

                        }
                    }
                    else if (pago.TipoDeposito == null)
                    {
                        // A row with no deposit type fails for every procedure type, EXO_TAE
                        // included, and the focus moves to the deposit-type cell 8.
                        MessageBox.Show("Falta seleccionar el tipo de Depósito de " + this.gridPagos.Rows[i].Cells["TipoPagoDataGridViewTextBoxColumn"].Value, "Faltan datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.gridPagos.CurrentCell = gridPagos.Rows[i].Cells[8];
                        this.gridPagos.Focus();
                        return false;
                    }

                }

                if (pagosIngresados)
                {


                    return true;
                }

                else
                    return false;
            }
            catch (Exception ex)
            {
                // Exceptions, such as a row index out of range or a null id cell, are reported and
                // the row counts as incomplete.
                SimException.LanzarError(ex);
                return false;
            }
        }
        /// <summary>
        /// Returns true only for an unsaved payment (NumeroTramite null) that has some data. It
        /// returns false when NumeroTramite is set, or when the deposit type, receipt, verification
        /// code, voucher and POS card number are all empty and either the card type is 0 or the
        /// card name is "". For example, a new row with only NroRecibo "123" returns true.
        /// Exceptions return false without reporting.
        /// </summary>
        public bool validaCamposTabla(Torbeto.Sim.Entidad.Pagos pago)
        {
            try
            {
                if (pago.NumeroTramite == null)
                {
                    if (pago.TipoDeposito == null)
                    {
                        if (pago.NroRecibo == "" || pago.NroRecibo == null)
                        {
                            if (pago.CodVerificacion == "" || pago.CodVerificacion == null)
                            {
                                if (pago.CodVoucher == null && pago.NumTarjetaPOS == null)
                                {
                                    if (pago.TipoTarjetaPOS == 0 || pago.NombreTarjeta == "")
                                        return false;
                                }

                            }

                        }

                    }

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }

        }
        /// <summary>
        /// Método que verifica que el registro seleccionado tenga el estado 0 = PE (Pendiente)
        /// </summary>
        /// <returns></returns>

        private bool ValidarExoneracion()
        {
            // Only the current row can be exempted, and only while its Validado cell is 0. An
            // empty grid or no current cell falls through to the "No existe pagos seleccionados"
            // message.
            if (gridPagos.RowCount > 0)
            {
                if (gridPagos.CurrentCell != null)
                {
                    if ((int)gridPagos.Rows[gridPagos.CurrentRow.Index].Cells["ValidadoDataGridViewTextBoxColumn"].Value == 0)
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("El Pago seleccionado no puede ser Exonerado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return false;
                    }
                }
            }

            MessageBox.Show("No existe pagos seleccionados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            return false;
        }

        private bool ValidaPagosReg()
        {
            // Returns true as soon as any payment returned for the procedure number has that same
            // NumeroTramite. An empty result shows the message and returns false.
            List<Pagos> listaPagos;
            try
            {
               
                listaPagos = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.PagosBuscarPorTramite(tramiteInm.NumeroTramite);

                foreach (Torbeto.Sim.Entidad.Pagos itemPago in listaPagos)
                {
                    if (itemPago.NumeroTramite == tramiteInm.NumeroTramite)
                        return true;
                }
                MessageBox.Show("Falta registrar pago para realizar el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return false;

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }
        /// <summary>
        /// Only clears the list field. PagosBindingSource keeps its current DataSource, so the grid
        /// is not emptied.
        /// </summary>
        private void InicializaPagos()
        {
            m_listaPagos = null;
        }

        /// <summary>
        /// Clears the list, the procedure, tipoCalidad and the grid binding, and unchecks
        /// select-all. tipoTramite, diasMulta and multa keep their values. With tipoCalidad empty,
        /// a later CargarPagosSnTramite would keep only "G" templates.
        /// </summary>
        public void InicializarVariablesPagos()
        {
            m_listaPagos = null;
            tramiteInm = null;
            ImprimirTramiteInm = null;
            tipoCalidad = string.Empty;
            this.PagosBindingSource.DataSource = null;
            chkSeleccionar.Checked = false;
        }

        /// <summary>
        /// Passing true makes the grid read-only and disables every action. Passing false enables
        /// btnOtrosPagos even when RRECargarPagos disabled it because the state was not "P".
        /// </summary>
        public void ControlPagoModoLectura(bool estado)
        {
            this.gridPagos.ReadOnly = estado;
            this.cmdFichaPagos.Enabled = !estado;
            this.cmdExonerarPagos.Enabled = !estado;
            this.cmdGrabarPagos.Enabled = !estado;
            this.cmdOrdenCobranza.Enabled = !estado;
            this.chkSeleccionar.Enabled = !estado;
            this.btnOtrosPagos.Enabled = !estado;
        }



        /// <summary>
        /// Método que permite verificar los pagos ingresados.
        /// </summary>
        /// <returns></returns>
        public bool PagosTotalIngresados()
        {
            // Scans the rows and, at the first row missing its receipt data, shows a message,
            // focuses cell 10 and returns false. For INS_RCE with diasMulta 0 the last row is
            // excluded. For example, 5 rows are checked as rows 0 to 3.
            bool pagosIngresados = true;
            Int32 rowCount = 0;
            try
            {
                if (this.tipoTramite != (int)TipoTramiteIMN.INS_RCE)
                {
                    rowCount = this.gridPagos.Rows.Count;
                }
                else if (this.tipoTramite == (int)TipoTramiteIMN.INS_RCE && this.diasMulta != 0)
                {
                    rowCount = this.gridPagos.Rows.Count;
                }
                else
                {
                    rowCount = this.gridPagos.Rows.Count - 1;

                }

                for (int i = 0; i < rowCount; i++)
                {
                    // Rows are checked only when cell 8 is null or empty. Such a row then needs
                    // both cell 11 and cell 10 filled unless its type is 5504. For example, a
                    // filled cell 10 with a null cell 11 still fails.
                    if (gridPagos.Rows[i].Cells[8].Value == null || gridPagos.Rows[i].Cells[8].Value.ToString() == "")
                    {

                        if (gridPagos.Rows[i].Cells[11].Value == null && gridPagos.Rows[i].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString() != "5504")
                        {
                            pagosIngresados = false;
                        }

                        if (gridPagos.Rows[i].Cells[11].Value != null)
                        {
                            // Equals here is true only when cell 6 holds the string "000000". A
                            // non-string value never matches, unlike the ToString comparison in
                            // PagosTotalIngresados2.
                            if (gridPagos.Rows[i].Cells[11].Value.ToString().Trim() == "" || "000000".Equals(gridPagos.Rows[i].Cells[6].Value))
                            {
                                if (gridPagos.Rows[i].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString() != "5504")
                                {
                                    pagosIngresados = false;
                                }
                            }
                        }


                        if (gridPagos.Rows[i].Cells[10].Value == null && gridPagos.Rows[i].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString() != "5504")
                        {
                            pagosIngresados = false;
                        }

                        if (gridPagos.Rows[i].Cells[10].Value != null)
                        {
                            if (gridPagos.Rows[i].Cells[10].Value.ToString().Trim() == "" || "000000".Equals(gridPagos.Rows[i].Cells[6].Value))
                            {
                                if (gridPagos.Rows[i].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString() != "5504")
                                {
                                    pagosIngresados = false;
                                }
                            }
                        }
                    }

                    // For EXO_TAE the flag is reset and the scan goes on, so those procedures
                    // always pass. Any other type stops at the first failing row. Because of this
                    // reset, the flag only reflects the current row.
                    if (!pagosIngresados)
                    {
                        if (this.tipoTramite == (int)TipoTramiteIMN.EXO_TAE)
                        {
                            pagosIngresados = true;
                        }
                        else
                        {
                            MessageBox.Show("Falta ingresar el Comprobante de pago  para " + this.gridPagos.Rows[i].Cells["TipoPagoDataGridViewTextBoxColumn"].Value, "Faltan datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.gridPagos.CurrentCell = gridPagos.Rows[i].Cells[10];
                            this.gridPagos.Focus();
                            return false;
                        }

                    }
                }
                if (pagosIngresados)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Exceptions, such as a null id cell, are reported and the grid is treated as
                // incomplete.
                SimException.LanzarError(ex);
                return false;
            }
        }
    }
}
