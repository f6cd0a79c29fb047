/*
 * Runs the wizard steps of FrmTramite for procedure type 56: loading the fee list, creating or
 * updating the procedure record, and deciding which wizard page comes next. CargarPagos builds
 * m_listaPagos from the type-56 fee templates and binds it to the payments grid. The page handlers
 * call it, together with CargarEtapas and the remote service, as the user moves between pages. The
 * fields m_tramiteInm, m_etapaActual, m_listaPagos and m_movmigraLista are shared by all handlers.
 * A null m_tramiteInm means no procedure exists yet, so page 2's validation creates one and then
 * jumps to page 3 itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.Wizard;
using Operador = Torbeto.Sim.Entidad.Operador;
using TipoDocumento = Torbeto.Sim.Entidad.TipoDocumento;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmTramite : Form
    {
        #region Funcionalidadscontrles
        /// <summary>
        /// Cargar pagos tramite
        /// </summary>
        /// <returns>Devuelve 'verdadero' en caso de que todo este correcto
        /// caso contrario 'falso'</returns>
        private bool CargarPagos()
        {
            try
            {
                // A new list is created on each call, so reloading replaces the grid contents and
                // never appends to earlier results.
                m_listaPagos = new List<Pagos>();
                plantillaLista = new List<PagoTramitePlantilla>();

                // The type id 56 used here is the same one the page 2 validation assigns to new
                // procedures, so the templates match the procedure being built.
                plantillaLista = Globales.ServicioRemoto.
                PagoTramitePlantillaBuscarPorTipoTramiteFecha(56, m_fechaActual);

                foreach (PagoTramitePlantilla plantilla in plantillaLista)
                {
                    // Starts false, so a residence code other than "G", "R" or "I" leaves the
                    // template out.
                    bool va = false;

                    // SETEAMOS EL TIPO DE RESIDENCIA PARA FILTRAR MULTAS
                    switch (plantilla.TipoResidencia)
                    {
                        // "G" templates always pass the residence filter. "R" and "I" templates
                        // pass only when m_tipoCalidad holds the same letter.
                        case "G":
                            va = true;
                            break;
                        case "R":
                            if (m_tipoCalidad == "R")
                            {
                                va = true;
                            }
                            break;
                        case "I":
                            if (m_tipoCalidad == "I")
                            {
                                va = true;
                            }
                            break;
                    }

                    // OBTENEMOS EL TIPO DE PAGO PARA VER SI ES UNA MULTA
                    TipoPago tipoPago = Globales.ServicioRemoto.
                        TipoPagoLeer(plantilla.IdTipoPago);

                    // A fine is included only when m_multa is set and the residence filter
                    // allowed it. A general fine is dropped without it, and a resident-only fine
                    // is left out for another category.
                    if (tipoPago.Multa)
                    {
                        va = va && m_multa;
                    }

                    if (va)
                    {
                        // pago is a form field, not a local variable, so after the loop it still
                        // refers to the last payment added.
                        pago = new Pagos();
                        // The template supplies the defaults: type, amount and currency. Estado
                        // Added marks the row as new until a stored payment or an exoneration
                        // fills in its details.
                        pago.IdTipoPago = plantilla.IdTipoPago;
                        pago.Importe = plantilla.Importe;
                        pago.IdMoneda = plantilla.IdMoneda;
                        pago.Estado = DataRowState.Added;

                        // Looks up a payment already stored for the procedure number in ctlTramite
                        // and this fee type. A match overwrites the template amount and supplies
                        // the receipt, date and verification code, so the grid shows what was
                        // actually paid.
                        Pagos dataBusqueda =
                            Globales.ServicioRemoto.PagosLeer(ctlTramite.Text,
                                                              plantilla.IdTipoPago);

                        if (dataBusqueda != null)
                        {
                            pago.NumeroTramite = dataBusqueda.NumeroTramite;
                            pago.NroRecibo = dataBusqueda.NroRecibo.ToString().Trim();
                            pago.Fecha = dataBusqueda.Fecha;
                            pago.Importe = dataBusqueda.Importe;
                            pago.CodVerificacion = dataBusqueda.CodVerificacion;
                        }

                        // The exoneration is applied after the stored payment, so its date,
                        // currency and amount win when both exist.
                        Exoneracion dataBusquedaExoneracion = Globales.ServicioRemoto.
                            ExoneracionLeerPorTramiteTipoPago(ctlTramite.Text, pago.IdTipoPago);

                        if (dataBusquedaExoneracion != null)
                        {
                            pago.Fecha = dataBusquedaExoneracion.FechaHora.Date;
                            pago.IdMoneda = dataBusquedaExoneracion.IdMoneda;
                            pago.Importe = dataBusquedaExoneracion.Monto;
                            // The fixed code "NNNNNN" marks the row as exonerated. The page 2
                            // validation skips rows carrying it when it collects payments to
                            // register.
                            pago.CodVerificacion = "NNNNNN";
                        }

                        m_listaPagos.Add(pago);
                    }
                }

                // The list is bound only after every template has been processed. If an exception
                // occurs partway through, the grid keeps its previous source.
                pagosBindingSource.DataSource = m_listaPagos;

                return true;
            }
            catch (Exception ex)
            {
                // Any service or conversion error is handed to SimException.LanzarError, and false
                // tells the caller the load did not finish.
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Validar requisitos.
        /// </summary>
        /// <returns>Inconpleta o completa algún requisito
        /// de manera correspondiente al requisito esperado</returns>
        private bool ValidarRequisitos()
        {
            // An incomplete procedure gets one chance to be fixed. The attached-documents action
            // is opened, and the procedure is then re-read from the service so that changes made
            // there are seen by the second check.
            if(!m_tramiteInm.Completo)
            {
                lblMensaje.Text = "Requisitos Incompletos. ! ! !";

                cmdDocAdjuntos01_Click(this, new EventArgs());

                m_tramiteInm = Globales.ServicioRemoto.
                    TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

                lblMensaje.Text = "";
            }

            // This checks the procedure re-read above, or the original if it was already complete.
            if (!m_tramiteInm.Completo)
            {
                return false;
            }

            return true;
        }

        private bool ValidarPermanenciaAnio()
        {
            bool completo = false;
            completo = true;

            return completo;
        }

        #endregion

        #region Eventos de control

        /// <summary>
        /// Cuando el formulario carga
        /// </summary>
        /// <param name="sender">objeto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void FrmTramite_Load(object sender, EventArgs e)
        {
            // The master lists are filled before the dependency labels are read, because those
            // labels index Globales.DependenciaMaestro by the configured dependency.
            LlenarMaestros();

            ctlFechaInicioTramite.Text = m_fechaActual.ToShortDateString();
            ctlCodDepActual.Text = 
                Globales.
                DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            ctlDepActual.Text = 
                Globales.
                DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            // Page 3's show-from-next logic is run once against the wizard at load time. Controls
            // are disabled afterwards, until a procedure is created or loaded.
            ctlWizardPage3.OnShowFromNext(ctlWizard);

            HabilitarControles(false);
        }

        /// <summary>
        /// Evento para que bifurque el siguiente formulario
        /// </summary>
        /// <param name="sender">objeto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void ctlwizardPage4_CloseFromNext(object sender, PageEventArgs e)
        {
        }

        /// <summary>
        /// Cuando ingresa desde el paso siguiente
        /// </summary>
        /// <param name="sender">objeto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void ctlWizardPage2_ShowFromBack(object sender, EventArgs e)
        {
            try
            {   
                // The procedure and its payments are reloaded only when a person has already been
                // chosen. Otherwise returning to page 2 leaves the fields unchanged.
                if (m_persona != null)
                {
                    CargarTramite(m_tramiteInm.NumeroTramite);
                    CargarPagos();

                    if (m_listaProrrogas != null)
                    {
                        GridProrroga.DataSource = m_listaProrrogas;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Cuando ingresa desde el paso siguiente
        /// </summary>
        /// <param name="sender">objeto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void ctlwizardPage4_ShowFromBack(object sender, EventArgs e)
        {
            try
            {
                if (m_tramiteInm != null)
                {
                    // The payment state is reset before CargarPagos, so the grid is rebuilt from
                    // the templates and stored data rather than from edits left on page 4.
                    InicializaPagos();
                    CargarPagos();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Cuando ingresa desde el paso de datos del extranjero
        /// </summary>
        /// <param name="sender">obejto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void ctlWizardPage2_ShowFromNext(object sender, EventArgs e)
        {
            try
            {
                // With no procedure yet, the payments are initialised, the payment template is
                // loaded and then the fee list is built, in that order.
                if (null == m_tramiteInm)
                {
                    InicializaPagos();
                    CargarPlanillaPagos();
                    CargarPagos();
                }
                else
                {
                    CargarPagos();

                    // A procedure in state "N" skips page 2 and goes directly to page 3.
                    if (m_tramiteInm.EstadoActual == "N")
                    {
                        ctlWizard.ActivatePage(ctlWizardPage3);
                        return;
                    }

                    // The user stays on page 2 (return) when the current stage is the
                    // prórroga-registration stage or the subdirectorate-conformity stage with
                    // state "I". The same happens for the beneficiary-association stage with state
                    // "I" when the procedure already has a person. In every other case, including
                    // an empty stage list, control falls through to activate page 3.
                    foreach (EtapaTramiteInm etapaTramite in m_listaEtapaTramite)
                    {
                        if (m_etapaActual.IdEtapa ==
                            Convert.ToInt32(Globales.ParametroMaestro
                                                ["ID_ETAPA_REG_PRORROGA"])
                            && m_etapaActual.Estado.ToString() == "I")
                        {
                            return;
                        }

                        if (m_etapaActual.IdEtapa ==
                            Convert.ToInt32(Globales.ParametroMaestro
                                                ["ID_ETAPA_CONFOR_SUB_DINM"])
                            && m_etapaActual.Estado.ToString() == "I")
                        {
                            return;
                        }

                        if (m_etapaActual.IdEtapa ==
                            Convert.ToInt32(Globales.ParametroMaestro
                                                ["ID_ETAPA_ASOC_BENEF"])
                            && m_etapaActual.Estado.ToString() == "I"
                            && m_tramiteInm.IdPersona != System.Guid.Empty)
                        {
                            return;
                        }
                    }

                    ctlWizard.ActivatePage(ctlWizardPage3);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Cuando ingresa desde el siguiente paso
        /// </summary>
        /// <param name="sender">objeto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void ctlWizardPage3_ShowFromNext(object sender, EventArgs e)
        {
            // The procedure number becomes read-only once page 3 is reached. With no procedure
            // yet, the associate action runs automatically and focus moves to the days field.
            ctlTramite.Enabled = false;
            if (m_tramiteInm == null)
            {
                cmdAsociar_Click(this, new EventArgs());
                ctlDiasM.Focus();
            }
        }

        #endregion

        #region Funcionalidad en el paso de validación

        /// <summary>
        /// Cuando va a validar el paso
        /// </summary>
        /// <param name="sender">objeto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void ctlWizardPage2_ValidatingPage(object sender, PageEventArgs e)
        {
            try
            {
                // The receipt check runs first for both new and existing procedures. Cancelling
                // keeps the wizard on page 2.
                if (!ValidarRecibosLlenos())
                {
                    e.Cancel = true;
                    return;
                }

                if (m_tramiteInm == null)
                {
                    int idEtapaRecepcion = Convert.ToInt32(Globales.
                        ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]);

                    // A new procedure record is created at the reception stage with state "P". The
                    // configured dependency is passed twice to the constructor and also set again,
                    // trimmed, as IdDependencia.
                    TramiteInm tramiteInm = new TramiteInm(default(String),
                        default(Int32?),
                        Globales.DependenciaConfigurada, 
                        Globales.DependenciaConfigurada,
                        Globales.ParametroMaestro["ID_AREA_INMIGRACION"],
                        Globales.UsuarioActual.IdOperador,
                        Globales.UsuarioActual.IdOperador,
                        default(Nullable<Guid>), default(Nullable<Guid>),
                        idEtapaRecepcion, default(String), default(String),
                        default(Nullable<DateTime>), default(Nullable<DateTime>),
                        "P", default(String), default(String), default(String),
                        default(String), default(String), false, default(Int32?));

                    tramiteInm.IdDependencia = 
                        Globales.DependenciaConfigurada.Trim();
                    tramiteInm.IdTipoTramite = 56;

                    // The file record is dated with the service's current date, not the local
                    // clock, and uses the same type id 56 as the procedure.
                    Expediente expediente = new Expediente(0, 
                        Globales.ParametroMaestro["ID_AREA_INMIGRACION"],
                        Globales.ParametroMaestro["ID_AREA_INMIGRACION"], 
                        56, 
                        Globales.DependenciaConfigurada,
                        default(Nullable<Guid>),
                        default(String), default(String),
                        Globales.ServicioRemoto.FechaActual(),
                        false, "R",
                        Globales.UsuarioActual.IdOperador,
                        default(Nullable<int>), true, "");

                    List<DocumentoAdjunto> listadocAdjuntos = 
                        new List<DocumentoAdjunto>();

                    List<Pagos> listaPagos = new List<Pagos>();

                    // Only rows not yet tied to a procedure number are collected. Their
                    // verification code must also be present and be neither empty nor the "NNNNNN"
                    // exoneration marker. Other rows are already stored or exonerated.
                    foreach (DataGridViewRow row in gridPagos.Rows)
                    {
                        if (row.Cells["NumeroTramite"].Value == null &&
                            row.Cells["CodVerificacion"].Value != null &&
                            row.Cells["CodVerificacion"].Value.ToString() != "NNNNNN"
                            && row.Cells["CodVerificacion"].Value.ToString() != "")
                        {
                            Pagos item = new Pagos();
                            item.NroRecibo = 
                                row.Cells["nroReciboDataGridViewTextBoxColumn"].Value.ToString();
                            item.Importe = Convert.ToDecimal(
                                row.Cells["importeDataGridViewTextBoxColumn"].Value.ToString()
                            );
                            // The date is built as year/month/day from the formatted cells. The
                            // month and day are left-padded with zeros, so a month typed as "3"
                            // becomes "03". Any parse error ends up in the catch below.
                            item.Fecha = DateTime.Parse(row.Cells["AnioReciboDataGridViewTextBoxColumn"].
                                FormattedValue.ToString().PadRight(4, '0') + "/" +
                                row.Cells["MesReciboDataGridViewTextBoxColumn"].
                                FormattedValue.ToString().PadLeft(2, '0') + "/" +
                                row.Cells["DiaReciboDataGridViewTextBoxColumn"].
                                FormattedValue.ToString().PadLeft(2, '0'));
                            item.IdTipoPago =
                                row.Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();
                            item.IdMoneda = Convert.ToInt32(
                                row.Cells["idMonedaDataGridViewTextBoxColumn"].Value.ToString());
                            item.CodVerificacion =
                                row.Cells["CodVerificacion"].Value.ToString();
                            listaPagos.Add(item);
                        }
                    }

                    // The migration-movement check runs before m_movmigraLista[0] is read below.
                    // If it fails, the procedure is not created.
                    if (!ValidarMovimientoMigratorio())
                    {
                        e.Cancel = true;
                        return;
                    }

                    CargarProrrogas(m_persona.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                    int dias = 0;

                    // Adds up the days of every prórroga loaded for the person and their first
                    // movement. For example, 60 + 30 = 90 reaches the threshold and shows the
                    // warning. The warning does not stop the registration.
                    foreach (Prorroga prorro in m_listaProrrogas)
                    {
                        dias += prorro.Dias;                        
                    }

                    if (dias >= 90)
                    {
                        MessageBox.Show("Atención examinar la cantidad de días " + 
                            "con trámite(s) de prórroga de permanecia sumada es: " + dias,
                            "Atención:", 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Warning);
                    }

                    // The service returns the stored procedure, which replaces the local draft.
                    // From here on, m_tramiteInm is non-null and later page 2 validations take the
                    // update branch.
                    m_tramiteInm =
                        Globales.ServicioRemoto.
                        TramiteInmRegistrarInternoExpediente(tramiteInm, listaPagos,
                        Globales.DependenciaConfigurada, 
                        expediente,
                        listadocAdjuntos, false);

                    // The movement id is set only on the local object after registration; it is
                    // not part of the registration call above.
                    m_tramiteInm.IdMovMigratorio = 
                        m_movmigraLista[0].IdMovMigratorio;

                    Globales.ServicioRemoto.
                        TramiteActualizarObservaciones(m_tramiteInm.NumeroTramite,
                                                       ctlObservaciones00.Text);

                    FrmNumeroExpediente fne =
                        new FrmNumeroExpediente(m_tramiteInm.NumeroTramite,
                                                "N° TRAMITE GENERADO:",
                                                MessageBoxButtons.OK);

                    fne.ShowDialog();

                    // The stage list is reloaded before each call that reads m_etapaActual. Each
                    // of the two finalize calls therefore acts on the stage that is current at
                    // that point, moving the procedure forward one stage each time.
                    CargarEtapas(m_tramiteInm.NumeroTramite);

                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);

                    // registrando la las personas relacionadas.
                    Globales.ServicioRemoto.
                        TramiteInmAsociarPersona(v_listaPersona, m_tramiteInm, 
                            Globales.DependenciaConfigurada, "");

                    CREARTRAMITEWSSIGE();

                    CargarEtapas(m_tramiteInm.NumeroTramite);

                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);

                    CargarEtapas(m_tramiteInm.NumeroTramite); 
                    // After the two finalize steps, a new prórroga-registration stage is
                    // registered in state "I". It points back to the procedure's current stage id
                    // as its previous stage.
                    int idEtapaProrroga = Convert.ToInt32(
                        Globales.ParametroMaestro["ID_ETAPA_REG_PRORROGA"]) ;

                    EtapaTramiteInm etapaTramite = new EtapaTramiteInm(
                        m_tramiteInm.NumeroTramite, 
                        idEtapaProrroga,
                        Globales.DependenciaConfigurada,
                        default(Nullable<DateTime>), "I", default(Nullable<Guid>),
                        m_tramiteInm.IdRepresentante,
                        default(Nullable<int>), 
                        new Nullable<int>(m_tramiteInm.IdEtapaActual), "", true);
                    Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapaTramite);

                    CargarEtapas(m_tramiteInm.NumeroTramite);
                    // The new number is put into the procedure field and that field's Validating
                    // handler is called directly. This loads the procedure as if the user had
                    // typed it. The payments are then reloaded, now linked to the number.
                    ctlTramite.Text = m_tramiteInm.NumeroTramite;
                    ctlTramite_Validating(ctlTramite, new CancelEventArgs());
                    CargarPagos();

                    // The wizard is moved to page 3 explicitly. The update branch, by contrast,
                    // always cancels and stays on page 2.
                    e.Page = ctlWizardPage3;
                    ctlWizard.ActivatePage(ctlWizardPage3);
                    TabCancelacionPerm.SelectedTab = tabPageTramite;
                    ctlFiltrar.Enabled = true;
                    ctlDiasM.Enabled = true;
                    cmbFecVecPerm.Enabled = true;
                    HabilitarControles(true);
                    // HabilitarControles(true) runs between the two assignments, so the due-date
                    // combo always ends disabled here, whatever that method sets.
                    cmbFecVecPerm.Enabled = false;
                }
                else
                {
                    // The stored prórroga is rewritten only when one was loaded and the procedure
                    // is at the prórroga-registration stage. The days and the count come from
                    // ctlDiasM and lblVez, and any non-numeric text throws into the outer catch.
                    if (m_prorroga != null)
                        if (m_etapaActual.IdEtapa ==
                            Convert.ToInt32(Globales.ParametroMaestro
                                                ["ID_ETAPA_REG_PRORROGA"])
                           )
                        {
                            Prorroga prorroga = new Prorroga();
                            prorroga.NumeroTramite = m_tramiteInm.NumeroTramite;
                            prorroga.Dias = Convert.ToInt32(ctlDiasM.Text);
                            prorroga.Tipo = "P";
                            prorroga.Numero = Convert.ToInt32(lblVez.Text);
                            prorroga.NumeroTam = "";
                            // For IdCalidad values other than 142 and 141, the due date is taken
                            // from the combo text. For those two values, it is the first
                            // movement's control date plus the entered days; for example, a
                            // control date plus 30 gives the date 30 days later.
                            prorroga.FechaVencimiento = 
                                (m_extranjero.IdCalidad != 142 &&
                                 m_extranjero.IdCalidad != 141)?
                                Convert.ToDateTime(cmbFecVecPerm.Text):
                                m_movmigraLista[0].FechaControl.
                                AddDays(Convert.ToInt32(ctlDiasM.Text));
                            prorroga.IdDocumento = ctlIdDocumento.Text;
                            prorroga.NumeroDoc = ctlNumeroDocumento.Text;
                            prorroga.Extraordinaria = false;
                            prorroga.Estado = true;
                            Globales.ServicioRemoto.
                                ProrrogaModificar(prorroga, m_prorroga);
                        }

                    // This inner try keeps a failure in the stage update from stopping the pending
                    // payments below from being registered.
                    try
                    {
                        CargarEtapas(m_tramiteInm.NumeroTramite);
                        EtapaTramiteInm etapaTramiteInm = new EtapaTramiteInm();
                        etapaTramiteInm.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                        etapaTramiteInm.IdGarante = m_etapaActual.IdGarante;
                        etapaTramiteInm.Observaciones = ctlObservaciones.Text;
                        etapaTramiteInm.IdRepresentante = m_etapaActual.IdRepresentante;
                        Globales.ServicioRemoto.
                            EtapaTramiteInmModificar(etapaTramiteInm, m_etapaActual);
                    }
                    catch (Exception ex)
                    {                                                
                        SimException.LanzarError(ex);
                    }

                    // Uses the same row filter and date construction as the creation branch. Here
                    // each qualifying payment is registered at once under the existing procedure
                    // number, with one message per payment.
                    foreach (DataGridViewRow row in gridPagos.Rows)
                    {
                        if (row.Cells["NumeroTramite"].Value == null &&
                            row.Cells["CodVerificacion"].Value != null &&
                            row.Cells["CodVerificacion"].Value.ToString() != "NNNNNN"
                            && row.Cells["CodVerificacion"].Value.ToString() != "")
                        {
                            Pagos item = new Pagos();
                            item.NroRecibo =
                                row.Cells["nroReciboDataGridViewTextBoxColumn"].Value.ToString();
                            item.Importe = Convert.ToDecimal(
                                row.Cells["importeDataGridViewTextBoxColumn"].Value.ToString()
                            );
                            item.Fecha = DateTime.Parse(row.Cells["AnioReciboDataGridViewTextBoxColumn"].
                                FormattedValue.ToString().PadRight(4, '0') + "/" +
                                row.Cells["MesReciboDataGridViewTextBoxColumn"].
                                FormattedValue.ToString().PadLeft(2, '0') + "/" +
                                row.Cells["DiaReciboDataGridViewTextBoxColumn"].
                                FormattedValue.ToString().PadLeft(2, '0'));
                            item.IdTipoPago =
                                row.Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();
                            item.IdMoneda = Convert.ToInt32(
                                row.Cells["idMonedaDataGridViewTextBoxColumn"].Value.ToString());
                            item.CodVerificacion =
                                row.Cells["CodVerificacion"].Value.ToString();
                            item.NumeroTramite = m_tramiteInm.NumeroTramite;
                            Globales.ServicioRemoto.PagosRegistrar(item);
                            MessageBox.Show("Se Actualizo Pago pendiente ....",
                                            "Atención:",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                        }
                    }

                    // In the update branch the page is always cancelled, so saving changes keeps
                    // the user on page 2.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }

        /// <summary>
        /// Validar hoja de tramite.
        /// </summary>
        /// <param name="sender">objeto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void ctlWizardPage3_ValidatingPage(object sender, PageEventArgs e)
        {
            try
            {
                // Both checks must pass before leaving page 3. A failure cancels the move.
                if (!ValidarTramite())
                {
                    e.Cancel = true;
                    return;
                }

                if (!ValidarMovimientoMigratorio())
                {
                    e.Cancel = true;
                    return;
                }

                // SI ES QUE RECUPERAMOS EL DETALLE DE UN NUMERO TRAMITE
                if (m_tramiteInm != null)
                {
                    CargarEtapas(m_tramiteInm.NumeroTramite);

                    // The approve-prórroga button is enabled only for a pending ("P") procedure
                    // whose current stage is not the subdirectorate-conformity stage. Otherwise
                    // the button is left as it was.
                    if (m_etapaActual.IdEtapa !=
                        Convert.ToInt32(Globales.ParametroMaestro
                                            ["ID_ETAPA_CONFOR_SUB_DINM"])
                        && m_tramiteInm.EstadoActual == "P")
                    {
                        cmdAprobarProrroga.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Cuando está validando la página de hoja de tramite
        /// </summary>
        /// <param name="sender">objeto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void ctlwizardPage4_ValidatingPage(object sender, PageEventArgs e)
        {
            try
            {
                // Leaving page 4 requires the procedure to be in state "P"; any other state
                // cancels the move.
                if ((m_tramiteInm.EstadoActual != "P"))
                {
                    e.Cancel = true;
                    return;
                }

                CargarEtapas(m_tramiteInm.NumeroTramite);

                int idEtapa = m_etapaActual.IdEtapa;
                int etapaRegistroProrroga = 
                    Convert.ToInt32(Globales.ParametroMaestro
                                        ["ID_ETAPA_REG_PRORROGA"]);

                // At the conformity stage, approval runs before the stage checks, so the checks
                // below see its result.
                if (m_etapaActual.IdEtapa ==
                    Convert.ToInt32(Globales.ParametroMaestro
                                        ["ID_ETAPA_CONFOR_SUB_DINM"]))
                {
                    cmdAprobarTramite();
                }

                // Each stage entry that matches the current stage id and has state "I" shows a
                // message and cancels. Several matches show several messages.
                foreach (EtapaTramiteInm etapaTramite in m_listaEtapaTramite)
                {
                    if ((m_etapaActual.IdEtapa == etapaTramite.IdEtapa) &&
                        (etapaTramite.Estado.ToString() == "I"))
                    {
                        MessageBox.Show("La etapa " + m_etapaActual.NombreEtapa + 
                            " no se encuentra Aprobado", "Información:", 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Cancel = true;
                    }
                }

                // The stages are reloaded because the approval above may have changed the current
                // stage. Any stage other than conformity returns here; a cancel set above still
                // applies.
                CargarEtapas(m_tramiteInm.NumeroTramite);

                if (m_etapaActual.IdEtapa !=
                    Convert.ToInt32(Globales.ParametroMaestro
                                        ["ID_ETAPA_CONFOR_SUB_DINM"]))
                {
                    return;
                }

                foreach (EtapaTramiteInm etapaTramite in m_listaEtapaTramite)
                {
                    if (m_etapaActual.IdEtapa ==
                        Convert.ToInt32(Globales.ParametroMaestro
                                            ["ID_ETAPA_REG_PRORROGA"]))
                    {
                        MessageBox.Show("El trámite se encuentra pendiente de Finalizar",
                                        "Información:",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        #endregion

        #region Eventos de controles de la pagina de hoja de tramite

        private void cmdExonerarPagos_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens unless the payment check passes and a grid row is selected.
                if (!ValidarPagos())
                {
                    return;
                }

                if (gridPagos.CurrentRow != null)
                {
                    int i = gridPagos.CurrentRow.Index;

                    if (MessageBox.Show("Desea Exonerar el Pago seleccionado?", "Mensaje",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        List<Pagos> lista = new List<Pagos>();
                        Pagos pagos = new Pagos();
                        // The payment is taken from the row's bound item and passed to the
                        // exoneration dialog as a one-element list, together with the current
                        // procedure.
                        pagos = (Pagos)gridPagos.Rows[i].DataBoundItem;
                        lista.Add(pagos);

                        FrmPagosExoneracion frmPagosExoneracion =
                            new FrmPagosExoneracion(lista, m_tramiteInm);

                        frmPagosExoneracion.StartPosition = 
                            FormStartPosition.CenterScreen;

                        frmPagosExoneracion.ShowDialog(this);
                        DialogResult frmvalor = frmPagosExoneracion.DialogResult;
                                              
                        // When the dialog returns OK, the payments are rebuilt so the new
                        // exoneration shows up through CargarPagos. On any other result, or when
                        // the user answers No, the row's exoneration cell is set back to "0" and
                        // the grid is refreshed.
                        if (frmvalor == DialogResult.OK)
                        {
                            InicializaPagos();
                            CargarPagos();
                        }
                        else
                        {
                            gridPagos.Rows[i].
                                Cells["ExoneracionDataGridViewTextBoxColumn"].
                                Value = "0";
                            gridPagos.RefreshEdit();
                        }
                    }
                    else
                    {
                        gridPagos.Rows[i].
                            Cells["ExoneracionDataGridViewTextBoxColumn"].
                            Value = "0";
                        gridPagos.RefreshEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        #endregion

        #region Métodos de control del grid de Pagos

        /// <summary>
        /// Cuando el grid de pagos termina de editar un dato
        /// </summary>
        /// <param name="sender">objeto que lo invoco</param>
        /// <param name="e">parámetro de eventos</param>
        private void gridPagos_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            Int32 fila = gridPagos.CurrentRow.Index;

            // Only rows with a non-negative index are processed.
            if (fila < 0)
                return;

            Int32 columna = gridPagos.CurrentCell.ColumnIndex;

            // Committing at once for the exoneration column makes the grid apply the edited value
            // immediately, without waiting for the cell to lose focus. Edits in other columns are
            // committed in the grid's normal way.
            if (columna == gridPagos.Columns["ExoneracionDataGridViewTextBoxColumn"].Index
                && gridPagos.IsCurrentCellDirty)
            {
                gridPagos.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Cuando un control de detalle de fila del grid de pagos pierde el foco
        /// </summary>
        /// <param name="sender">el control que invocó esta función de evento</param>
        /// <param name="e">parámetros de eventos</param>
        private void gridPagos_ProcesarAlSalirControl(Object sender, EventArgs e)
        {
            // Leaving a row's detail control only passes focus on through PasarFocoGrabar; no data
            // is handled here.
            PasarFocoGrabar();
        }

        #endregion
    }
}
