/*
 * Loads an immigration case for a travel permit from the remote service and shows it on the form:
 * the case header, the representative, the beneficiary, the processing stages and the fees due.
 * CargarTramite drives the load and calls the other loaders in a fixed order, because they pass
 * state to each other through fields. CargarDatosPersona sets m_tipoCalidad, which CargarPagos
 * uses to filter fees. CargarEtapas sets m_etapaActual, which TramitePrevio reads. Binding the fee
 * list raises gridPagos_RowsAdded, which fills the display columns of each row.
 * ValidarRecibosLlenos later checks the receipt numbers and dates entered in that grid, row by
 * row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Data;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPermisoViaje : Form
    {
        /// <summary>
        /// Returns true once the case and all its parts are loaded. It returns false after a
        /// warning when the service finds no case, or when any step throws, in which case the
        /// exception is handed to SimException.LanzarError. Exceptions from the nested loaders that
        /// have no try block of their own, such as TramitePrevio and the date fetch in
        /// CargarDatosPersona, also end up in this catch.
        /// </summary>
        private bool CargarTramite(String numero)
        {
            try
            {
                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numero, false);
                if (m_tramiteInm != null)
                {
                    ctlFechaInicioExpe.Text = m_tramiteInm.FechaHora.ToShortDateString();                    

                    ctlDepOrigenCod.Text = m_tramiteInm.IdDepOrigen;
                    ctlDepActualCod.Text = m_tramiteInm.IdDepActual;
                    ctlDepOrigen.Text =Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Nombre;
                    ctlDepActual.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepActual].Nombre;
                    // Only these five state codes are mapped. Any other code leaves ctlEstadoExpe
                    // with the text it already had.
                    switch (m_tramiteInm.EstadoActual)
                    {
                        case "P":
                                ctlEstadoExpe.Text = "PENDIENTE";
                                break;
                        case "R":
                                ctlEstadoExpe.Text = "APROBADO";
                                break;
                        case "D":
                                ctlEstadoExpe.Text = "DENEGADO";
                            break;
                        case "A":
                                ctlEstadoExpe.Text = "ANULADO";
                            break;
                        case "E":
                                ctlEstadoExpe.Text = "DESESTIMADO";
                            break;
                    }

                    // The document type and number are first taken from the case record. They are
                    // overwritten by the representative's own data whenever AgregadoLeer returns a
                    // record.
                    cmbTipoDocRepExp.Text = m_tramiteInm.IdDocRepresentante;
                    cboNumDocRep.Text = m_tramiteInm.NroDocRepresentante;
                    m_Agregado = Globales.ServicioRemoto.AgregadoLeer(m_tramiteInm.IdRepresentante);
                    if (m_Agregado != null)
                    {
                        cmbTipoDocRepExp.Text = m_Agregado.IdDocumento;
                        cboNumDocRep.Text = m_Agregado.NumeroDoc;
                        // Nationality is shown only for Tipo "N". For other types the label and
                        // name are hidden, but ctlCodigoNacRep keeps whatever text it held before.
                        if (m_Agregado.Tipo == "N")
                        {
                            ctlCodigoNacRep.Text = m_Agregado.IdNacionalidad;
                            ctlNacRep.Text = Globales.PaisMaestro[m_Agregado.IdNacionalidad].Nacionalidad;
                        }
                        ctlNacRep.Visible = m_Agregado.Tipo == "N";
                        label104.Visible = m_Agregado.Tipo == "N";
                        ctlNombreRep.Text = m_Agregado.NombreRazon;
                    }
                    // The representative's record button is usable only when a representative
                    // record was found.
                    cmdFichaRep.Enabled = m_Agregado != null;
                    var lista = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(numero);
                    // Only the first person listed for the case is used as beneficiary. With an
                    // empty list m_persona is cleared.
                    if(lista.Count  > 0)
                    {
                        m_persona = lista[0];

                    }
                    else
                    {
                        m_persona = null;
                    }
                    //************ VALIDACIONES DE TRAMITE ************
                    ValidarTramite();
                    // This must run before CargarPagos, because it sets m_tipoCalidad, which
                    // decides which residence-specific fees apply.
                    CargarDatosPersona();
                    // CargarEtapas and CargarPagos query by ctlExpediente.Text rather than by
                    // numero, so the text box must already hold the same case number. This call
                    // also sets m_etapaActual, which TramitePrevio needs.
                    CargarEtapas();
                    CargarPagos();
                    TramitePrevio();
                }
                else
                {
                    MessageBox.Show("Expediente no encontrado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills the beneficiary fields from m_persona, or blanks them and m_tipoCalidad when it is
        /// null. The server date is fetched outside the try, so a failure there propagates to the
        /// caller instead of being reported here.
        /// </summary>
        private void CargarDatosPersona()
        {
            DateTime fechaHoy = Globales.ServicioRemoto.FechaActual();
            try
            {
                if(m_persona != null)
                {
                    ctlBenNombres.Text = m_persona.Nombre;
                    ctlBenApellidos.Text = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                    ctlBenCodigoNac.Text = m_persona.IdPaisNacionalidad;
                    ctlBenNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                    ctlBenFechaNac.Text = m_persona.FechaNacimiento.ToShortDateString();
                    // A null passport number is shown as "No Tiene".
                    ctlNumPasaporte.Text = m_persona.UltimoPasaporte != null ? m_persona.UltimoPasaporte : "No Tiene";
                    // Any Sexo value other than "F" is displayed as Masculino.
                    ctlSexo.Text = m_persona.Sexo == "F" ? "Femenino" : "Masculino";
                    ctlBenCodCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                    ctlBenCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.ToString();
                    // The age is computed by parsing back the short date just written, which uses
                    // the same current culture. It is measured against the server's date from
                    // FechaActual, not the local clock.
                    ctlEdad.Text = Funciones.CalcularEdad(DateTime.Parse(ctlBenFechaNac.Text).Date, fechaHoy).ToString();
                    // CargarPagos compares this Tipo value with "R" and "I" when it filters fee
                    // templates.
                    m_tipoCalidad = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo.ToString();
                }
                else
                {
                    ctlBenNombres.Text = "";
                    ctlBenApellidos.Text = "";
                    ctlBenCodigoNac.Text = "";
                    ctlBenNacionalidad.Text = "";
                    ctlBenFechaNac.Text = "";
                    ctlNumPasaporte.Text = "";
                    ctlSexo.Text = "";
                    ctlBenCodCalMig.Text = "";
                    ctlBenCalMig.Text = "";
                    ctlEdad.Text = "";
                    m_tipoCalidad = "";
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Asks the service for the stage that follows the current stage for m_tipoTramite and
        /// shows its id and description. It relies on m_etapaActual having been set by
        /// CargarEtapas.
        /// </summary>
        private void TramitePrevio()
        {
            var etapaTipo = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_tipoTramite, m_etapaActual.IdEtapa);
            ctlCodEtapaPrevio.Text = Convert.ToString(etapaTipo.IdEtapa);
            ctlEtapaPrevio.Text = etapaTipo.DescEtapa;
        }

        /// <summary>
        /// Binds the case's stages to gridEtapas2 and takes the last grid row as the current stage,
        /// so the order the service returns decides which stage that is. With no rows the index is
        /// -1, the exception goes to LanzarError, and m_etapaActual keeps its previous value.
        /// </summary>
        private void CargarEtapas()
        {
            try
            {
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(ctlExpediente.Text);
                EtapasbindingSource.DataSource = m_listaEtapaTramite;
                gridEtapas2.DataSource = EtapasbindingSource;
                m_etapaActual = (EtapaTramiteInm)gridEtapas2.Rows[gridEtapas2.Rows.Count - 1].DataBoundItem;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Fetches the full stage record for the entered row by its IdEtapaTramite and shows it in
        /// the detail fields. The stage number is the row position counted from one and padded to
        /// two digits; for example, row index 2 shows "03". Any Estado other than "I" is shown as
        /// FINALIZADO, and a missing end time shows as empty.
        /// </summary>
        private void gridEtapas2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (gridEtapas2.CurrentRow != null)
                {
                    EtapaTramiteInm etapaTramite = Globales.ServicioRemoto.EtapaTramiteInmLeer((gridEtapas2.Rows[e.RowIndex].DataBoundItem as EtapaTramiteInm).IdEtapaTramite);
                    ctlNroEtapa.Text = Convert.ToString(e.RowIndex + 1).PadLeft(2, '0');
                    ctlNomEtapa.Text = etapaTramite.NombreEtapa;
                    ctlEstadoEtapa.Text = etapaTramite.Estado == "I" ? "INICIADO" : "FINALIZADO";
                    ctlFecIniEtapa.Text = etapaTramite.FechaHoraInicio.Date.ToShortDateString();
                    ctlFecFinEtapa.Text = etapaTramite.FechaHoraFin.HasValue ? etapaTramite.FechaHoraFin.ToString() : "";
                    ctlNomOperador.Text = etapaTramite.NombreUsrInicia;
                    ctlObservacionEtapa.Text = etapaTramite.Observaciones;

                    // The representative fields are written only when a record is found, and the
                    // nationality only when IdNacionalidad is not null. Otherwise those fields
                    // keep the values from the previously entered row.
                    Agregado agregado = Globales.ServicioRemoto.AgregadoLeer(etapaTramite.IdRepresentante);
                    if (agregado != null)
                    {
                        ctlEtapaCodDocRepresentante.Text = agregado.IdDocumento;
                        ctlNumDocRepEtapa.Text = agregado.NumeroDoc;
                        if (agregado.IdNacionalidad != null)
                        {
                            ctlCodigoNacRepEtapa.Text = agregado.IdNacionalidad;
                            ctlNacRepEtapa.Text = Globales.PaisMaestro[agregado.IdNacionalidad].Nacionalidad;
                        }
                        ctlNombreRepEtapa.Text = agregado.NombreRazon;

                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }            
        }       

        private void dateTimex1_ValueChanged(object sender, EventArgs e)
        {
            dateTimex2.Value.AddDays(30.0);
        }

        /// <summary>
        /// Only warns and does not reset the picker. A span of 31 days triggers the message; a span
        /// of exactly 30 days passes.
        /// </summary>
        private void dateTimex2_ValueChanged(object sender, EventArgs e)
        {
            DateTime fechaHoy = Globales.ServicioRemoto.FechaActual();
            // The check compares this picker's date with the start date.
            if((dateTimex2.Value.Date - dateTimex1.Value.Date).TotalDays > 30)
            {
                MessageBox.Show("No puede pasarse el permiso por mas de 30 dias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Clears the header, beneficiary, representative and stage-detail fields and unbinds both
        /// grids. The case number box is disabled. Fields such as m_tramiteInm, m_persona and
        /// m_listaPagos are not reset here.
        /// </summary>
        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            ctlExpediente.Enabled = false;
            ctlExpediente.Text = "";
            ctlFechaInicioExpe.Text = "";
            ctlFechaFinExp.Text = "";
            ctlDepOrigenCod.Text = "";
            ctlDepActualCod.Text = "";
            ctlDepOrigen.Text = "";
            ctlDepActual.Text = "";
            ctlEstadoExpe.Text = "";

            ctlBenNombres.Text = "";
            ctlBenApellidos.Text = "";
            ctlBenCodigoNac.Text = "";
            ctlBenNacionalidad.Text = "";
            ctlBenCodCalMig.Text = "";
            ctlBenCalMig.Text = "";
            ctlBenFechaNac.Text = "";
            ctlNumPasaporte.Text = "";
            ctlEdad.Text = "";
            ctlSexo.Text = "";

            cmbTipoDocRepExp.Text = "";
            cboNumDocRep.Text = "";
            ctlCodigoNacRep.Text = "";
            ctlNacRep.Text = "";
            ctlNombreRep.Text = "";

            ctlNroEtapa.Text = "";
            ctlNomEtapa.Text = "";
            ctlEstadoEtapa.Text = "";
            ctlFecIniEtapa.Text = "";
            ctlFecFinEtapa.Text = "";
            ctlNomOperador.Text = "";
            ctlEtapaCodDocRepresentante.Text = "";
            ctlNumDocRepEtapa.Text = "";
            ctlCodigoNacRepEtapa.Text = "";
            ctlNacRepEtapa.Text = "";
            ctlNombreRepEtapa.Text = "";
            ctlObservacionEtapa.Text = "";

            gridEtapas2.DataSource = null;

            gridPagos.DataSource = null;         
        }

        /// <summary>
        /// Builds the fee list from the templates for m_tipoTramite and binds it to gridPagos. A
        /// template with residence type "G" always applies, while "R" and "I" apply only when
        /// m_tipoCalidad matches; any other code is excluded. Each included fee starts with the
        /// template's amount and currency. An existing payment then overwrites the amount and
        /// receipt data, and an exemption, applied last, overwrites everything again. Returns false
        /// when any service call throws.
        /// </summary>
        bool CargarPagos()
        {
            try
            {
                m_listaPagos = new List<Pagos>();
                var listaTipoePagos = new List<PagoTramitePlantilla>();
                listaTipoePagos = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(m_tipoTramite);
                foreach (PagoTramitePlantilla tipoPago in listaTipoePagos)
                {
                    bool isValid = false;
                    switch (tipoPago.TipoResidencia)
                    {
                        case "G":
                            isValid = true;
                            break;
                        case "R":
                            if (m_tipoCalidad == "R") { isValid = true; }
                            break;
                        case "I":
                            if (m_tipoCalidad == "I") { isValid = true; }
                            break;
                    }

                    TipoPago tp = Globales.ServicioRemoto.TipoPagoLeer(tipoPago.IdTipoPago);
                    // A fine-type fee keeps the residence rule and is included only when m_multa
                    // is set.
                    if (tp.Multa)
                    {
                        isValid = isValid && m_multa;
                    }

                    if (isValid)
                    {
                        Pagos pago = new Pagos();
                        pago.IdTipoPago = tipoPago.IdTipoPago;
                        pago.Importe = tipoPago.Importe;
                        pago.IdMoneda = tipoPago.IdMoneda;
                        // New rows are marked Added. The receipt data from an existing payment or
                        // exemption does not change this state.
                        pago.Estado = System.Data.DataRowState.Added;
                        Pagos p = Globales.ServicioRemoto.PagosLeer(ctlExpediente.Text, tipoPago.IdTipoPago);
                        if (p != null)
                        {
                            // An existing payment keeps the template's currency but replaces the
                            // amount and adds the receipt number, date and verification code.
                            pago.NroRecibo = p.NroRecibo.ToString().Trim();
                            pago.Fecha = p.Fecha;
                            pago.Importe = p.Importe;
                            pago.CodVerificacion = p.CodVerificacion;
                        }
                        Exoneracion exonera = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(ctlExpediente.Text, pago.IdTipoPago);
                        if (exonera != null)
                        {
                            // "NNNNNN" marks an exempted fee. gridPagos_RowsAdded detects it to
                            // tick the exemption column, and the non-null receipt makes that row
                            // read-only.
                            pago.NroRecibo = "NNNNNN";
                            pago.Fecha = exonera.FechaHora.Date;
                            pago.IdMoneda = exonera.IdMoneda;
                            pago.Importe = exonera.Monto;
                            pago.CodVerificacion = "NNNNNN";
                        }
                        m_listaPagos.Add(pago);
                    }
                }

                // Binding the list raises gridPagos_RowsAdded, which fills the type, currency,
                // date-part and flag columns.
                PagosbindingSource.DataSource = m_listaPagos;
                gridPagos.DataSource = PagosbindingSource;
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }
        /// <summary>
        /// Formats each newly bound payment row. A row whose NroRecibo is null gets Validado 0,
        /// gets today's local date split into year, month and day, and stays editable. A row with a
        /// receipt gets Validado 1, takes the date parts from its Fecha, and becomes read-only.
        /// </summary>
        private void gridPagos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow dataRow = gridPagos.Rows[e.RowIndex + i];
                Pagos pago = (Pagos)dataRow.DataBoundItem;
                if (pago != null)
                {                    
                    if (pago.IdTipoPago != null)
                    {
                        dataRow.Cells["TipoPagoDataGridViewTextBoxColumn"].Value = Globales.TipoPagoMaestro[pago.IdTipoPago].Descripcion;
                    }
                    // A currency id of zero or less leaves the currency column blank.
                    if (pago.IdMoneda > 0)
                    {
                        dataRow.Cells["MonedaDataGridViewTextBoxColumn"].Value = Globales.MonedaMaestro[pago.IdMoneda].Sigla;
                    }
                    dataRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = pago.NroRecibo == null ? 0 : 1;
                    dataRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = pago.NroRecibo == null ? DateTime.Today.ToString("yyyy") : pago.Fecha.Date.ToString("yyyy");
                    dataRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = pago.NroRecibo == null ? DateTime.Today.ToString("MM") : pago.Fecha.Date.ToString("MM");
                    dataRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = pago.NroRecibo == null ? DateTime.Today.ToString("dd") : pago.Fecha.Date.ToString("dd");
                    // A nonzero amount locks the amount cell, so only zero-amount fees can be
                    // typed in.
                    if (pago.Importe != 0.00M)
                    {
                        dataRow.Cells["importeDataGridViewTextBoxColumn"].ReadOnly = true;
                    }
                    if (pago.NroRecibo == "NNNNNN")
                    {
                        dataRow.Cells["ExoneracionDataGridViewTextBoxColumn"].Value = 1;
                    }
                    dataRow.ReadOnly = pago.NroRecibo == null ?false : true;

                }
            }
        }
        /// <summary>
        /// Walks the payment rows in order and stops at the first problem: it shows a message, puts
        /// the cursor on the offending cell and returns false. It returns true only when every row
        /// has a receipt number that is neither blank nor "000000". Every row whose Validado cell
        /// is 0 must also pass the date and duplicate checks.
        /// </summary>
        private bool ValidarRecibosLlenos()
        {
            bool fin = true;
            foreach (DataGridViewRow row in gridPagos.Rows)
            {
                Pagos pago = (Pagos)row.DataBoundItem;
                if (pago != null)
                {
                    if (pago.NroRecibo == null) { fin = false; }
                    if (pago.NroRecibo != null)
                    {
                        if (pago.NroRecibo.Trim() == "" || pago.NroRecibo == "000000") { fin = false; }
                    }
                    if (!fin)
                    {
                        MessageBox.Show("Falta ingresar el Número de Recibo de " + Globales.TipoPagoMaestro[pago.IdTipoPago].Descripcion, "Faltan datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        gridPagos.CurrentCell = row.Cells["nroReciboDataGridViewTextBoxColumn"];
                        gridPagos.Focus();
                        return false;
                    } 
                }
                // Validado was set by gridPagos_RowsAdded to the integer 0 or 1, which is why the
                // cast to int holds.
                if ((int)row.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 0)
                {
                    try
                    {
                        // The year text is right-padded, so a typed "24" becomes "2400". A
                        // non-date such as month "13" fails the parse and stops the check at this
                        // row.
                        DateTime fecha;
                        // The month and day are left-padded with '0' before the exact "yyyyMMdd"
                        // parse, so a one-digit day such as "5" becomes "05", and a
                        // month "1" becomes "01" (January). Only rows whose
                        // Validado cell is 0, meaning no receipt was recorded at load, reach this
                        // check.
                        if (!DateTime.TryParseExact(row.Cells["AnioReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadRight(4, '0') + row.Cells["MesReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0') + row.Cells["DiaReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(2, '0'), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out fecha))
                        {
                            MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            row.ErrorText = "Fecha de Recibo es inválida";
                            gridPagos.CurrentCell = row.Cells["DiaReciboDataGridViewTextBoxColumn"];
                            gridPagos.Focus();
                            return false;
                        }
                        // The parsed date is written back to the bound Pagos object, so the
                        // payment carries the date the user typed.
                        pago.Fecha = fecha.Date;
                        // The service returns a count. Any positive value means this receipt
                        // number is already recorded on that date for that fee type.
                        int dupl = Globales.ServicioRemoto.PagosValidaReciboBNDuplicado("", pago.NroRecibo, pago.Fecha, pago.IdTipoPago, true);
                        if (dupl > 0)
                        {
                            MessageBox.Show("El Nro de Recibo " + pago.NroRecibo + " se encuentra duplicado en la fecha " + pago.Fecha.ToShortDateString() + ".\r\nTipo de Pago: " + Globales.TipoPagoMaestro[pago.IdTipoPago].Descripcion + ", verifique los datos.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            row.ErrorText = "Nro de Recibo duplicado";
                            gridPagos.CurrentCell = row.Cells["DiaReciboDataGridViewTextBoxColumn"];
                            gridPagos.Focus();
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
