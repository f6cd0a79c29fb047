/*
 * Handles the payment buttons of UserPagos. It previews a payment sheet as a Crystal report built
 * from m_listaPagos, opens a collection-order dialog, saves the new payment rows typed into
 * gridPagos, and sends rows marked for exoneration to an exoneration dialog. A checkbox sets or
 * clears that mark on eligible rows. Remote reads and writes go through Globales.ServicioRemoto.
 * The handlers share the control's state: m_listaPagos, gridPagos, tipoTramite, tramiteInm and
 * ImprimirTramiteInm. Saving locks the grid and its buttons afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm.UserControls
{
    public partial class UserPagos : UserControl
    {
        /// <summary>
        /// Builds the payment sheet for ImprimirTramiteInm and shows it as a preview. When
        /// tipoTramite is SOL_VISA it fills rptFichaPagoMultiple, with a subreport row for each
        /// person on the procedure. Any other type fills rptFichaPago with one person's name and
        /// migratory quality. Both report objects are created up front, but only one of them is
        /// filled and shown.
        /// </summary>
        private void cmdFichaPagos_Click(object sender, EventArgs e)
        {
            rptFichaPago ficha = new rptFichaPago();
            rptFichaPagoMultiple fichaMultiple = new rptFichaPagoMultiple();
            List<PagosRpt> listapagos = new List<PagosRpt>();
            List<FichaPagosMulBenRpt> lstListaPagoMul = new List<FichaPagosMulBenRpt>();
            List<Pagos> listadoPagos = new List<Pagos>();
            Torbeto.Sim.Entidad.Moneda monedaPago = new Torbeto.Sim.Entidad.Moneda();
            // Declared outside the loop and reassigned only when the type is not EXO_TAE. For
            // EXO_TAE it stays null for every payment; for other types it holds the lookup result
            // for the current payment.
            Exoneracion exoneraPago = null;

            if (ImprimirTramiteInm != null)
            {
                // An empty list ends the handler with a message before the user is asked to
                // confirm the preview.
                if (m_listaPagos.Count == 0)
                {
                    MessageBox.Show("No hay pagos registrados.",
                        "Atención:",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                if (MessageBox.Show("¿ Desea visualizar la ficha de pagos ?",
                 "Mensaje",
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    #region Imprimir datos

                    PagosRpt pagoRpt;
                    foreach (var pagos in m_listaPagos)
                    {
                        pagoRpt = new PagosRpt();

                        // Item is a 1-based running number taken from the list's size before each
                        // Add, so the first payment gets 1 and the third gets 3.
                        pagoRpt.Item = listapagos.Count + 1;
                        // A payment with no receipt number gets "NO REGISTRA" in all five receipt
                        // fields. Further down, that text also marks the payment as exonerated.
                        if (pagos.NroRecibo != null)
                        {
                            pagoRpt.NroRecibo = pagos.NroRecibo;
                            pagoRpt.Fecha = pagos.Fecha.Date.ToShortDateString();
                            pagoRpt.CodVoucher = pagos.CodVoucher;
                            pagoRpt.NumTarjetaPOS = pagos.NumTarjetaPOS;
                            pagoRpt.TipoDeposito = pagos.TipoDeposito;
                        }
                        else
                        {
                            pagoRpt.NroRecibo = "NO REGISTRA";
                            pagoRpt.Fecha = "NO REGISTRA";
                            pagoRpt.CodVoucher = "NO REGISTRA";
                            pagoRpt.NumTarjetaPOS = "NO REGISTRA";
                            pagoRpt.TipoDeposito = "NO REGISTRA";
                        }

                        pagoRpt.DescPago = pagos.DescPago.ToUpper();
                        pagoRpt.Importe = pagos.Importe;
                        // An IdMoneda of 0 reads currency 2 in its place; any other id is read as
                        // given. This makes one remote call per payment.
                        if (pagos.IdMoneda == 0)
                        {
                            monedaPago = Globales.ServicioRemoto.MonedaLeer(2);
                        }
                        else
                        {
                            monedaPago = Globales.ServicioRemoto.MonedaLeer(pagos.IdMoneda);
                        }

                        pagoRpt.Moneda = monedaPago.Nombre;

                        if (tipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE)
                        {
                            exoneraPago =
                                Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(
                                    ImprimirTramiteInm.NumeroTramite, pagos.IdTipoPago);
                        }
                        

                        // Exonerado is "SI" when an exoneration record was found. It is also "SI"
                        // when no record was found but the receipt number is "NNNNNN", empty or
                        // "NO REGISTRA". For example, a payment with a null receipt number gets
                        // "NO REGISTRA" above and so ends up "SI".
                        if (exoneraPago == null)
                        {
                            pagoRpt.Exonerado = "NO";
                            if (pagoRpt.NroRecibo == "NNNNNN" || pagoRpt.NroRecibo == "" || pagoRpt.NroRecibo == "NO REGISTRA")
                            {
                                pagoRpt.Exonerado = "SI";
                            }
                        }
                        else
                        {
                            pagoRpt.Exonerado = "SI";
                        }

                        listapagos.Add(pagoRpt);
                    }

                        // The same row list feeds whichever report is chosen below by the same
                        // tipoTramite test.
                        if (tipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)
                        {
                            ficha.SetDataSource(listapagos);
                        }
                        else
                        {
                            fichaMultiple.SetDataSource(listapagos);
                        }
                    #endregion

                        List<Persona> listaper;
                        FichaPagosMulBenRpt fichaPagos;
                        if (tipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)
                        {
                            ficha.SetParameterValue("sDescTramite", ImprimirTramiteInm.DescTipoTramite);
                            ficha.SetParameterValue("sNumExped", ImprimirTramiteInm.NumeroTramite);
                            Persona per = new Persona();
                            // PersonaLeer may return null. In that case both sNombres and sCalMig
                            // become "NO REGISTRA". Otherwise the name is Nombre, ApellidoPaterno
                            // and ApellidoMaterno joined with single spaces.
                            per = Globales.ServicioRemoto.PersonaLeer(ImprimirTramiteInm.IdPersona);
                            if (per != null)
                            {
                                ficha.SetParameterValue("sNombres",
                                                 per.Nombre + " " + per.ApellidoPaterno + " " + per.ApellidoMaterno);
                            }
                            else
                            {
                                ficha.SetParameterValue("sNombres","NO REGISTRA");
                            }
                            if (per != null)
                            {
                                // The description is looked up in
                                // Globales.CalidadMigratoriaMaestro using the person's IdCalidad
                                // as the key.
                                ficha.SetParameterValue("sCalMig",
                                                        Globales.CalidadMigratoriaMaestro[per.IdCalidad].Descripcion.
                                                            ToString());
                            }
                            else
                            {
                                ficha.SetParameterValue("sCalMig", "NO REGISTRA");
                            }
                            ficha.SetParameterValue("sOperador", Globales.UsuarioActual.Login);
                            // Previews the report through Impresion.Preliminar with MostrarDevice
                            // set to false, attached to formulario.
                            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false }, ficha, formulario);
                        }
                        else
                        {
                            // Every person listed for the procedure number becomes one row of the
                            // "rptFichaPagosMulBen.rpt" subreport, with the name and migratory
                            // quality built as in the single-person branch. This report gets no
                            // sNombres or sCalMig parameters.
                            listaper =
                                Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(
                                    ImprimirTramiteInm.NumeroTramite);
                            foreach (Persona persona in listaper)
                            {
                                fichaPagos = new FichaPagosMulBenRpt();
                                fichaPagos.ApellidosNombre = persona.Nombre + " " + persona.ApellidoPaterno + " " +
                                                             persona.ApellidoMaterno;
                                fichaPagos.CalidadMigratoria =
                                    Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Descripcion.ToString();
                                lstListaPagoMul.Add(fichaPagos);
                            }
                            fichaMultiple.OpenSubreport("rptFichaPagosMulBen.rpt").SetDataSource(lstListaPagoMul);
                            fichaMultiple.SetParameterValue("sDescTramite", ImprimirTramiteInm.DescTipoTramite);
                            fichaMultiple.SetParameterValue("sNumExped", ImprimirTramiteInm.NumeroTramite);
                            fichaMultiple.SetParameterValue("sOperador", Globales.UsuarioActual.Login);
                            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false }, fichaMultiple, formulario);
                        }


                 }
            }
            else
            {
                // Reached when ImprimirTramiteInm is null, before the payment list is checked.
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens FrmOrdenCobranza modally for tramiteInm and does nothing when tramiteInm is null.
        /// This button checks tramiteInm, while the print button checks ImprimirTramiteInm.
        /// </summary>
        private void cmdOrdenCobranza_Click(object sender, EventArgs e)
        {
            if (tramiteInm != null)
            {                
                FrmOrdenCobranza ordenCobranza = new FrmOrdenCobranza(tramiteInm);
                ordenCobranza.ShowDialog();
            }
        }

        /// <summary>
        /// Saves the new payment rows in two passes over gridPagos. A row counts as new when its
        /// deposit type is chosen and its NumeroTramite cell is empty. The first pass validates
        /// every new row; the second builds a Pagos from each one and registers it by deposit type.
        /// Any exception, such as an unparseable number or date, goes to SimException.LanzarError.
        /// </summary>
        private void cmdGrabarPagos_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidarPermisos())
                {
                    return;
                }
                
                bool registroExitoso = false;
                bool recibosValidos = false;
                // recibosValidos ends true only when at least one new row exists and all of them
                // pass ValidarRecibosLlenos. The first failing row breaks out with false, so
                // nothing is saved. With no new rows it stays false and the handler ends without a
                // message.
                foreach (DataGridViewRow row in gridPagos.Rows)
                {
                    if (row.Cells["comboTipoDeposito"].Value != null && row.Cells["NumeroTramite"].Value == null)
                    {
                        if (ValidarRecibosLlenos(row))
                        {
                            recibosValidos = true;
                        }
                        else
                        {
                            recibosValidos = false;
                            break;
                        }
                    }
                }

                if (recibosValidos)
                {
                    foreach (DataGridViewRow row in gridPagos.Rows)
                    {
                        // The procedure number comes from the first entry of m_listaPagos. It is
                        // read on every row, and an empty list throws, which the catch below
                        // handles.
                        string numeroTramite = m_listaPagos[0].NumeroTramite;
                        if (row.Cells["comboTipoDeposito"].Value != null && row.Cells["NumeroTramite"].Value == null)
                        {
                            Pagos pago = new Pagos();
                            pago.NroRecibo = row.Cells["nroReciboDataGridViewTextBoxColumn"].Value == null
                                                 ? ""
                                                 : row.Cells["nroReciboDataGridViewTextBoxColumn"].Value.ToString();
                            pago.Importe = Convert.ToDecimal(row.Cells["importeDataGridViewTextBoxColumn"].Value.ToString());

                            // The date is built as year/month/day from the three cells, the year
                            // right-padded and the month and day left-padded with '0'. For example,
                            // "2024", "3" and "7" become "2024/03/07".
                            // A value that does not parse throws and is caught below.
                            pago.Fecha = DateTime.Parse(row.Cells["AnioReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadRight(4,'0') + "/" +
                                                        row.Cells["MesReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0') + "/" +
                                                        row.Cells["DiaReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0'));

                            pago.IdTipoPago = row.Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();
                            pago.IdMoneda = Convert.ToInt32(row.Cells["idMonedaDataGridViewTextBoxColumn"].Value.ToString());
                            pago.CodVerificacion = row.Cells["codVerificacionDataGridViewTextBoxColumn"].Value == null
                                                       ? ""
                                                       : row.Cells["codVerificacionDataGridViewTextBoxColumn"].Value.ToString();
                            pago.IdPagoTramite = Convert.ToInt32(row.Cells["IdPagoTramite"].Value.ToString());
                            pago.NumeroTramite = numeroTramite;
                            // A BN row is saved with PagosRegistrar only when its CodVerificacion
                            // cell holds a value other than "" or "NNNNNN". A POS row is sent with
                            // RegistraPagoTramiteAsociado only when its CodVoucher passes the same
                            // test. A row of any other deposit type, or with the code missing, is
                            // built but not sent.
                            if (row.Cells["comboTipoDeposito"].Value.ToString() == "BN" && row.Cells["CodVerificacion"].Value != null &&
                                    row.Cells["CodVerificacion"].Value.ToString() != "NNNNNN" &&
                                        row.Cells["CodVerificacion"].Value.ToString() != "")
                            {
                                Globales.ServicioRemoto.PagosRegistrar(pago);
                                registroExitoso = true;
                            }

                            if (row.Cells["comboTipoDeposito"].Value.ToString() == "POS" && row.Cells["CodVoucher"].Value != null &&
                                    row.Cells["CodVoucher"].Value.ToString() != "NNNNNN" &&
                                        row.Cells["CodVoucher"].Value.ToString() != "")
                            {
                                pago.CodVoucher = row.Cells["CodVoucher"].Value.ToString();
                                pago.IdPagoTramite = Convert.ToInt32(row.Cells["IdPagoTramite"].Value.ToString());
                                // The POS call passes tramiteInm's number, the voucher, the parsed
                                // date, the payment type, m_pagoTramite's IdTipoTramite and the
                                // row's IdPagoTramite.
                                Globales.ServicioRemoto.RegistraPagoTramiteAsociado(tramiteInm.NumeroTramite, pago.CodVoucher, pago.Fecha, pago.IdTipoPago, m_pagoTramite.IdTipoTramite, pago.IdPagoTramite);
                                registroExitoso = true;
                            }
                        }
                    }

                    // Runs only after at least one row was sent. It then makes the grid read-only
                    // and disables the save, exonerate and collection-order buttons, so a second
                    // click cannot send the same rows again.
                    if (registroExitoso)
                    {
                        MessageBox.Show("Se grabaron los datos con Exito.",
                                        "Atención:",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);

                        gridPagos.ReadOnly = true;
                        cmdGrabarPagos.Enabled = false;
                        cmdExonerarPagos.Enabled = false;
                        cmdOrdenCobranza.Enabled = false;
                        
                    }
                }

            }catch(Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

       
        /// <summary>
        /// Collects the rows marked for exoneration, asks for confirmation, and opens
        /// FrmPagosExoneracion with those payments and tramiteInm. When the dialog returns OK, the
        /// payments are reloaded. ValidarPermisos and then ValidarExoneracion must both pass before
        /// any row is read.
        /// </summary>
        private void cmdExonerarPagos_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidarPermisos())
                {
                    return;
                }

                if (!ValidarExoneracion())
                {
                    return;
                }

                List<Pagos> listaPagosExonerar = new List<Pagos>();
                // Rows are scanned only while the grid has a current row; r equals i, because it
                // is the Index of Rows[i]. A row qualifies when its CodVerificacion cell is null
                // or the "" object, and its exoneration cell holds 1 as an int or "1" as a string.
                // Its bound Pagos object is then collected.
                for (int i = 0; i < gridPagos.Rows.Count; i++)
                {
                    if (gridPagos.CurrentRow != null)
                    {
                        int r = gridPagos.Rows[i].Index;
                        if (gridPagos.Rows[r].Cells["CodVerificacion"].Value == null || gridPagos.Rows[r].Cells["CodVerificacion"].Value == (object)"")
                        {
                            if (gridPagos.Rows[r].Cells["ExoneracionDataGridViewTextBoxColumn"].Value != null)
                            {
                                if (gridPagos.Rows[r].Cells["ExoneracionDataGridViewTextBoxColumn"].Value.Equals(1)
                                    || gridPagos.Rows[r].Cells["ExoneracionDataGridViewTextBoxColumn"].Value.Equals("1"))
                                {
                                    Pagos pagoExonerar = new Pagos();
                                    pagoExonerar = (Pagos)gridPagos.Rows[r].DataBoundItem;
                                    listaPagosExonerar.Add(pagoExonerar);
                                }                                
                            }
                        } r = 0;
                    }
                }

                // When no row qualifies, the handler ends without a question or a message.
                if (listaPagosExonerar.Count > 0)
                {

                    if (MessageBox.Show("Desea Exonerar el Pago seleccionado?",
                         "Mensaje",
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        FrmPagosExoneracion frmPagosExoneracion = new FrmPagosExoneracion(listaPagosExonerar, tramiteInm);
                        frmPagosExoneracion.StartPosition = FormStartPosition.CenterScreen;
                        frmPagosExoneracion.ShowDialog(this);

                        // Any dialog result other than OK ends the handler here, leaving the grid
                        // as it was.
                        if (frmPagosExoneracion.DialogResult != DialogResult.OK)
                        {
                            return;
                        }

                        for (int i = 0; i < gridPagos.Rows.Count; i++)
                        {
                            if (gridPagos.CurrentRow != null)
                            {
                                int r = gridPagos.Rows[i].Index;
                                if (gridPagos.Rows[r].Cells["ExoneracionDataGridViewTextBoxColumn"].Value != null)
                                {
                                    if (gridPagos.Rows[r].Cells["ExoneracionDataGridViewTextBoxColumn"].Value.Equals(1)
                                        || gridPagos.Rows[r].Cells["ExoneracionDataGridViewTextBoxColumn"].Value.Equals("1"))
                                    {

                                        switch (frmPagosExoneracion.DialogResult)
                                        {
                                            case DialogResult.OK:
                                                {
                                                    // The payments are cleared and reloaded for
                                                    // tramiteInm with tipoCalidad, multa and diasMulta,
                                                    // then row r is made read-only. This happens once
                                                    // for each row still marked when the loop reaches
                                                    // it.
                                                    InicializaPagos();
                                                    CargarPagos(tramiteInm, tipoCalidad, multa, diasMulta);
                                                    gridPagos.Rows[r].ReadOnly = true;
                                                }
                                                break;
                                            default:
                                                {
                                                    gridPagos.Rows[r].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";
                                                    gridPagos.RefreshEdit();
                                                }
                                                break;
                                        }
                                    }
                                }                                
                            }                            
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
        /// Sets the exoneration cell to 1 when chkSeleccionar is checked, or to 0 when it is not.
        /// Only rows with no CodVoucher and a CodVerificacion that is null or blank after Trim are
        /// changed. Rows that carry a voucher or a code keep their current mark.
        /// </summary>
        private void chkSeleccionar_Click(object sender, EventArgs e)
        {
            int choice;
            if (chkSeleccionar.Checked)
            {
                choice = 1;
            }
            else
            {
                choice = 0;
            }

            for (int i = 0; i < gridPagos.RowCount; i++)
            {
                int r = gridPagos.Rows[i].Index;
                if (gridPagos.Rows[r].Cells["CodVoucher"].Value == null)
                {
                    if (gridPagos.Rows[r].Cells["CodVerificacion"].Value == null || gridPagos.Rows[r].Cells["CodVerificacion"].Value.ToString().Trim() == "")
                    {
                        // The value is stored as an int, which matches the Equals(1) test the
                        // exonerate handler uses to pick rows.
                        gridPagos.Rows[i].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = choice;
                    }
                }
            }
        }
    }
}
