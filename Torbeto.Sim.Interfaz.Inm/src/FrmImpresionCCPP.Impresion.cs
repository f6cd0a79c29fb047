// The card queue's preview and print handlers, built on GetCPTPInfo, GenerarOcr,
// VerificarImpresionCPTP and the CPP reports.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCCPP
    {
        /// <summary>
        /// Builds one report row per selected queue row (column 0 the procedure, column 2 the
        /// person), with the machine-readable lines GenerarOcr gives. Adults go to
        /// rptCPPMayorEdad, minors to rptCPPMenorMayorDiscapacidad. Null when no row gave data,
        /// or when verificar is set and VerificarImpresionCPTP refuses a row.
        /// </summary>
        private Dictionary<bool, List<CarnetExtRpt>> ArmarCarnesCPP(bool verificar)
        {
            // Both keys are present from the start, keyed by whether the holder is under 18, so
            // callers can read carnes[false] and carnes[true] without checking that the key
            // exists.
            var carnes = new Dictionary<bool, List<CarnetExtRpt>> { { false, new List<CarnetExtRpt>() }, { true, new List<CarnetExtRpt>() } };
            foreach (DataGridViewRow itemRow in grdColaCE.SelectedRows)
            {
                int i = itemRow.Index;
                // Cell 0 holds the procedure number that every remote read and GetCPTPInfo below
                // depend on.
                string numTramite = grdColaCE.Rows[i].Cells[0].Value.ToString();
                // m_tramite is set to this row's procedure before GetCPTPInfo runs and read again
                // afterwards, so the form's shared state matches the row being processed.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(numTramite, true);
                CarnetExtRpt rpt = GetCPTPInfo(numTramite);
                if (rpt != null)
                {
                    // Cell 2 must hold a Guid string; any other value throws, and the exception
                    // ends up in the click handler's catch.
                    m_persona = Globales.ServicioRemoto.PersonaLeer(new Guid(grdColaCE.Rows[i].Cells[2].Value.ToString()));
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeer(numTramite, true);
                    // m_tramiteDuplicado keeps this row's procedure so that m_tramite can be put
                    // back once verification, which may change it, has finished.
                    m_tramiteDuplicado = m_tramite;
                    // GenerarOcr leaves its three lines in lblOCRB1 to lblOCRB3, which are copied
                    // straight into the report row; the labels are how the two pass data.
                    GenerarOcr(m_persona, numTramite);
                    rpt.Linea1 = lblOCRB1.Text;
                    rpt.Linea2 = lblOCRB2.Text;
                    rpt.Linea3 = lblOCRB3.Text;
                    // Age is measured against m_fechaActual rather than the workstation clock; a
                    // holder aged 17 on that date goes into the true list and so onto the minors'
                    // report.
                    bool menor = Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual) < 18;
                    carnes[menor].Add(rpt);
                    if (verificar)
                    {
                        // volverImprimir is true only while VerificarImpresionCPTP checks this
                        // row; a refusal returns null right away and drops every card built so
                        // far.
                        volverImprimir = true;
                        if (!VerificarImpresionCPTP(numTramite))
                            return null;
                        volverImprimir = false;
                    }
                    m_tramite = m_tramiteDuplicado;
                }
                else if (!bLoop)
                {
                    // Both click handlers set bLoop before calling here, so from them a row that
                    // gives no card data is skipped without this prompt.
                    if (MessageBox.Show("¿Desea quitar este registro de la cola de impresión?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        QuitarFilas("C");
                }
            }
            // Returning null here lets callers handle "nothing to print" and "verification
            // refused" in the same way.
            if (carnes[false].Count + carnes[true].Count == 0)
                return null;
            return carnes;
        }

        /// <summary>
        /// The report class is chosen by the same flag used as the dictionary key, and the list is
        /// bound as its data source; the caller closes the document when done.
        /// </summary>
        private static ReportDocument ReporteCPP(bool menor, List<CarnetExtRpt> lista)
        {
            ReportDocument rpt = menor ? (ReportDocument)new rptCPPMenorMayorDiscapacidad() : new rptCPPMayorEdad();
            rpt.SetDataSource(lista);
            return rpt;
        }

        private void cmdPreviewCE_Click(object sender, EventArgs e)
        {
            try
            {
                // bLoop is set before the cards are built so that ArmarCarnesCPP skips its removal
                // prompt.
                bLoop = true;
                if (grdColaCE.SelectedRows.Count == 0)
                {
                    MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bLoop = false;
                    return;
                }
                // Passing false means the preview never calls VerificarImpresionCPTP.
                Dictionary<bool, List<CarnetExtRpt>> carnes = ArmarCarnesCPP(false);
                if (carnes == null)
                {
                    bLoop = false;
                    return;
                }
                // The preview hides the device, export and print buttons, so these cards can only
                // be printed through cmdPrintCE.
                ParametrosDevice parametros = new ParametrosDevice();
                parametros.MostrarDevice = false;
                parametros.BotonExportar = false;
                parametros.BotonImprimir = false;

                ImpresoraLocal currentPrinter = (ImpresoraLocal)cbImpresoraLista.SelectedItem;
                // The printer chosen in the combo is checked against ObtenerImpresora before any
                // report is built.
                if (!ImpresoraLocal.Validar(currentPrinter, ObtenerImpresora()))
                {
                    return;
                }
                // Adults are shown first, then minors; Cancel on either prompt stops the groups
                // still to come.
                foreach (bool menor in new[] { false, true })
                {
                    if (carnes[menor].Count == 0) continue;
                    if (MessageBox.Show("Listo para visualizar el Carné CPP.", "Atención:", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                        return;
                    ReportDocument rpt = ReporteCPP(menor, carnes[menor]);
                    // Configurar receives the report class name, so each of the two report types
                    // can keep its own print setup.
                    if (!ConfiguracionDocumentoImpresion.Configurar(rpt, currentPrinter.Codigo, rpt.GetType().Name))
                        return;
                    Impresion.Preliminar(parametros, rpt, this);
                    // The report is closed after each preview, before the next group is built.
                    rpt.Close();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdPrintCE_Click(object sender, EventArgs e)
        {
            try
            {
                bLoop = true;
                if (grdColaCE.SelectedRows.Count == 0)
                {
                    MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bLoop = false;
                    return;
                }
                // The printer check runs before any card is built or verified, so an unconfigured
                // printer stops the job before VerificarImpresionCPTP is called for any row.
                if (!ValidaImpresora())
                {
                    MessageBox.Show("La impresora no se encuentra configurada.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    volverImprimir = false;
                    return;
                }
                // true makes every row pass VerificarImpresionCPTP; a single refusal cancels the
                // whole print, not just that row.
                Dictionary<bool, List<CarnetExtRpt>> carnes = ArmarCarnesCPP(true);
                if (carnes == null)
                {
                    bLoop = false;
                    return;
                }
                ImpresoraLocal impresora = (ImpresoraLocal)cbImpresoraLista.SelectedItem;
                Impresora impresoraImplicita = ObtenerImpresora();
                if (!ImpresoraLocal.Validar(impresora, impresoraImplicita))
                {
                    return;
                }
                foreach (bool menor in new[] { false, true })
                {
                    if (carnes[menor].Count == 0) continue;
                    // This prompt only has OK, so unlike the preview the user cannot cancel a
                    // group here.
                    MessageBox.Show("Listo para imprimir el Carné CPP.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ReportDocument rpt = ReporteCPP(menor, carnes[menor]);
                    if (!ConfiguracionDocumentoImpresion.Configurar(rpt, impresora.Codigo, rpt.GetType().Name))
                        return;
                    // Page setup above uses the combo printer's Codigo, while the job is sent by
                    // name to the printer from ObtenerImpresora.
                    Impresion.Imprimir(rpt, impresoraImplicita.NombreImp, 1, 0, 0);
                    rpt.Close();
                }

                // Second pass: the print is recorded against the card of each printed row, the
                // earlier print annulled, the card marked printed and the printing stage closed.
                foreach (DataGridViewRow itemRow in grdColaCE.SelectedRows)
                {
                    string numTramite = grdColaCE.Rows[itemRow.Index].Cells[0].Value.ToString();
                    // m_tramite is read again for each row so that the print record and stage
                    // check below use that row's procedure.
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeer(numTramite, true);
                    CarnetPTP carne = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(numTramite);
                    // A row whose procedure has no card is skipped, and no print is recorded for
                    // it.
                    if (carne == null) continue;
                    List<ImpresionCPTP> impresiones = Globales.ServicioRemoto.ImpresionCPTPListarNumTram("C", "P", numTramite);
                    // When nothing is listed for this procedure, the general "C","P" list is used
                    // instead; the IdRegistro match below still limits the work to this row's
                    // card.
                    if (impresiones.Count == 0)
                        impresiones = Globales.ServicioRemoto.ImpresionCPTPListar("C", "P");
                    foreach (ImpresionCPTP item in impresiones)
                    {
                        // Only a non-annulled "C" record for this card is acted on, and the break
                        // means only the first such record is.
                        if (carne.IdCarnetPTP != item.IdRegistro || item.Tipo != "C" || item.Anulado)
                            continue;
                        Globales.ServicioRemoto.ImpresionCPTPAnularAnterior(carne.IdCarnetPTP, item.IdImpresion, "C");
                        ImpresionCPTP impresion = new ImpresionCPTP();
                        // ID_MOTIMPRE_TRAMITE must convert to an int, or the conversion throws and
                        // the rest of the pass stops.
                        impresion.IdMotivoImpresion = Convert.ToInt32(Globales.ParametroMaestro["ID_MOTIMPRE_TRAMITE"]);
                        impresion.NumeroTramite = m_tramite.NumeroTramite;
                        impresion.Observaciones = "Carnet CPP Impreso";
                        impresion.Tipo = "C";
                        impresion.IdRegistro = carne.IdCarnetPTP;
                        impresion.IdEstacion = Globales.EstacionActual.IdEstacion;
                        impresion.Estado = "I";
                        impresion.Anulado = false;
                        impresion.NombreImpresora = NombreImpresora();
                        Globales.ServicioRemoto.ImpresionCPTPRegistrar(impresion);
                        Globales.ServicioRemoto.CarnetPTPActualizarImpresion(carne.IdCarnetPTP);
                        // The emission date comes from the server's FechaActual, not from the
                        // workstation clock.
                        Globales.ServicioRemoto.CarnetPTPActualizarFechaEmision(carne.IdCarnetPTP, Globales.ServicioRemoto.FechaActual());
                        EtapaTramiteInm etapaActual = CargarEtapaActual(m_tramite);
                        // The stage is closed and the notice sent only when the current stage is
                        // the printing stage in state "I"; in any other case the print is still
                        // recorded.
                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "I")
                        {
                            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                            GeneraEnvioBuzonElectronico(m_tramite);
                        }
                        break;
                    }
                }
                // Queue "C" rows are removed only after both passes have finished.
                QuitarFilas("C");
                bLoop = false;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
    }
}
