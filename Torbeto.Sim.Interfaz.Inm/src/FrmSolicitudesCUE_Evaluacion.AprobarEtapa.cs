/*
 * Bulk-closes either the current stage or the pre-evaluated outcome of the files chosen in
 * dgvTramiteCulminacionMasiva, taking its path from the cmbTipoTramite type (CPP, PTP, CCM, PRR,
 * PRP, SOL) and the cmbEstado state. It first builds the work set from the items of
 * m_ListaTramiteCulmMasiva flagged ActivoSe, after empty-grid and already-finished checks; for SOL
 * that set is swapped for the procedures linked through their beneficiaries. Each path asks for a
 * Yes/No confirmation and then calls the remote service once per file. A file is processed either
 * by finalizing its current Conformidad JZ stage, or by culminating it with the letter (A, D, E,
 * B, N) that matches its stored pre-evaluation. Approval paths for CPP, PTP and CCM first ask the
 * notification service whether sending is allowed, and they stop with a message when it is not. A
 * count of processed files decides whether the summary message, notification and CargarTramites
 * reload happen.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Microsoft.Office.Interop.Word;
using Microsoft.VisualBasic.FileIO;
using NPOI.SS.Formula.Functions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE_Evaluacion : Form
    {
        /// <summary>
        /// The method works only from form state: it reads cmbTipoTramite, cmbEstado,
        /// lblSeccionados and m_ListaTramiteCulmMasiva. Along the way it overwrites the fields
        /// ListTramiteParaAproVinculada, PersonaBeneficiaria, etapaActual, NotifiOpcion and
        /// Imagen_Informe, so after a call they hold values from the last file processed. Each
        /// return statement in it follows a message box.
        /// </summary>
        private void AprobarEtapa()
        {
            // Holds the items flagged ActivoSe. For SOL it is replaced further down by the linked
            // procedures, so later code must not assume it still holds the ticked rows.
            List<Tramite> m_ListaFiltrada = new List<Tramite>();
            // An empty grid stops the method only for CPP, PTP, CCM and PRR. For SOL, PRP or any
            // other type text the method goes on and works from m_ListaTramiteCulmMasiva
            // regardless of what the grid shows.
            if (dgvTramiteCulminacionMasiva.RowCount == 0)
            {
                if (cmbTipoTramite.Text == "CPP")
                {
                    MessageBox.Show("No existe registros para Aprobar la etapa.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (cmbTipoTramite.Text == "PTP")
                {
                    MessageBox.Show("No existe registros para Aprobar la etapa.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR")
                {
                    MessageBox.Show("No existe registros.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Scans every item of m_ListaTramiteCulmMasiva, not only the flagged ones, and keeps
            // the flagged items in list order.
            for (int j = 0; j < m_ListaTramiteCulmMasiva.Count; j++)
            {

                // Recepcion is tested before ActivoSe. For CPP and PTP, a single FINALIZADO item
                // aborts the whole action even when that item is not flagged. For other types this
                // test has no effect and only ActivoSe matters.
                if (m_ListaTramiteCulmMasiva[j].Recepcion == "FINALIZADO")
                {
                    if (cmbTipoTramite.Text == "CPP")
                    {
                        MessageBox.Show("No es posible finalizado la etapa de Conformidad de JZ de los Expedientes, debido que se encuentran finalizada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (cmbTipoTramite.Text == "PTP")
                    {
                        MessageBox.Show("No es posible finalizado la etapa de Conformidad de JZ de los Expedientes, debido que se encuentran finalizada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                if (m_ListaTramiteCulmMasiva[j].ActivoSe)
                {
                    m_ListaFiltrada.Add(m_ListaTramiteCulmMasiva[j]);
                }
            }
            // Rebuilt on every call. For each selected procedure, ListarPersonaBeneficiaria
            // returns a table whose sNumeroTramite column lists procedure numbers, and each one is
            // looked up and appended. Example: two selected files with 2 and 3 beneficiary rows
            // give 5 entries, possibly with repeats. The lookup runs for every type, but within
            // this method only SOL uses the list.
            ListTramiteParaAproVinculada = new List<Tramite>();
            for (int i = 0; i < m_ListaFiltrada.Count; i++)
            {
                PersonaBeneficiaria = Globales.ServicioRemoto.ListarPersonaBeneficiaria(m_ListaFiltrada[i].NumeroTramite.ToString());
                for (int x = 0; x < PersonaBeneficiaria.Rows.Count; x++)
                {
                    // Only element [0] of what TramiteBuscarPorTramite returns is kept. One remote
                    // call is made per beneficiary row, so the number of calls grows with rows
                    // times selected files.
                    ListTramiteParaAproVinculada.Add(Globales.ServicioRemoto.TramiteBuscarPorTramite(PersonaBeneficiaria.Rows[x]["sNumeroTramite"].ToString())[0]);
                }
            }
            // For SOL the work set becomes the linked procedures after removeTramitesDuplicados,
            // so the confirmation and culmination below act on them and not on the ticked rows. If
            // no beneficiary rows were found the set is empty. Because SOL is not in the
            // empty-selection check below, the flow still reaches the SOL confirmation with a
            // count of 0.
            if (cmbTipoTramite.Text == "SOL")
            {
                m_ListaFiltrada = null;
                m_ListaFiltrada = removeTramitesDuplicados(ListTramiteParaAproVinculada);
            }
            // As with the grid check, an empty work set only stops CPP, PTP, CCM and PRR. PRP and
            // SOL go on to a confirmation showing 0 files, where the loop does nothing and
            // CargarTramites simply reloads.
            if (m_ListaFiltrada.Count == 0)
            {
                if (cmbTipoTramite.Text == "CPP")
                {
                    MessageBox.Show("No se ha seleccionado ningún registros para su Aprobación de la etapa de Conformidad", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (cmbTipoTramite.Text == "PTP")
                {
                    MessageBox.Show("No se ha seleccionado ningún registros para su Aprobación de la etapa de Conformidad", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR")
                {
                    MessageBox.Show("No se ha seleccionado ningun registro.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Counter used only by the two non-Pre branches. The Pre branches and the later types
            // keep their own local contador instead.
            int m_contador;
            // The "Pre" prefix separates pre-decided outcomes from a plain stage approval.
            if (cmbTipoTramite.Text == "CPP" && !cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // The Yes/No dialog gates all remote work; answering No ends the method with
                // nothing changed.
                if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + m_ListaFiltrada.Count + " Expedientes ?", "Confirmación:",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    m_contador = 0;
                    foreach (Tramite m_tramite in m_ListaFiltrada)
                    {
                        List<EtapaTramiteInm> m_etapaTramite = new List<EtapaTramiteInm>();
                        // Stages come from the remote service per file. A file with no stages is
                        // skipped and not counted.
                        m_etapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
                        if (m_etapaTramite.Count > 0)
                        {
                            foreach (EtapaTramiteInm m_etapa in m_etapaTramite)
                            {
                                if (m_etapa.Estado == "I")
                                {
                                    etapaActual = m_etapa;
                                    break;
                                }
                                else { etapaActual = m_etapaTramite[m_etapaTramite.Count - 1]; }
                            }
                            // A stage is finalized only when it is the one configured as
                            // ID_ETAPA_CONFOR_JZ in Globales.ParametroMaestro and is still in
                            // state I. Files sitting in any other stage are left unchanged and are
                            // not counted.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                            {
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                m_contador++;
                            }
                        }
                    }
                    // With zero finalized files no message is shown and the grid is not reloaded,
                    // so the user gets no feedback in that case.
                    if (m_contador > 0)
                    {
                        MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + m_contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "CPP" && cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // Shared by the Pre-Aprobado approval and the declaration further down. The
                // approval path returns whenever it counted anything, so this is still 0 each time
                // the declaration dialog is reached.
                int contador = 0;
                // Collects only the files actually processed, so that NotificarPreEvaluacionCPP
                // receives just those.
                List<Tramite> m_listaTramite = new List<Tramite>();
                // Pre-Aprobado first runs the stage approval. If that does not return, because the
                // user answers No or no file was finalized, control falls through to the
                // declaration dialog at the end of this branch.
                if (cmbEstado.Text == "Pre-Aprobado")
                {
                    if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + m_ListaFiltrada.Count + " Expedientes ?", "Confirmación:",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // SeEnvio starts as SI, so the gate below passes unless a service reply
                        // turns it into NO. textoshow stays empty unless the second send check is
                        // called.
                        string SeEnvio = "SI", textoshow = "";
                        if (cmbTipoTramite.Text == "CPP")
                        {
                            // lblSeccionados holds text that is compared with 0; when it reads 0,
                            // nothing is sent or finalized. The same text is passed to the second
                            // send check.
                            if (lblSeccionados.Text == "0")
                            {
                                MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            // Asks the remote service whether approvals may be sent now. Only a
                            // reply of SI leads to the second check; any other reply is kept as
                            // SeEnvio.
                            SeEnvio = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                            if (SeEnvio == "SI")
                            {
                                // The two known refusal codes are mapped to NO. Any other reply
                                // leaves SeEnvio at SI, so the approval continues.
                                textoshow = Globales.ServicioRemoto.Notificacion_Tramtites_Aprobar_WS_Funciona_Enviar(lblSeccionados.Text);
                                if (textoshow == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") { SeEnvio = "NO"; }
                                else if (textoshow == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO") { SeEnvio = "NO"; }
                            }
                        }
                        // Runs only when SeEnvio is NO. Each refusal code gets its own message;
                        // otherwise the NO came from the time check and the user is told to wait
                        // for the next day. A time-check reply that is neither SI nor NO skips
                        // both the second check and this block, so the approval goes ahead.
                        if ((SeEnvio != "SI") && (SeEnvio == "NO"))
                        {

                            if (textoshow == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") { MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios esta apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                            if (textoshow == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO") { MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios está lleno el día de hoy, por favor Apruebe menos trámites por mientras o Apruebe los trámites al día siguiente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                            MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                        }

                        // Uses the same current-stage pick and Conformidad JZ test as the non-Pre
                        // branch, but each finalized file is also recorded in m_listaTramite for
                        // notification.
                        foreach (Tramite m_tramite in m_ListaFiltrada)
                        {
                            List<EtapaTramiteInm> m_etapaTramite = new List<EtapaTramiteInm>();
                            m_etapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
                            if (m_etapaTramite.Count > 0)
                            {
                                foreach (EtapaTramiteInm m_etapa in m_etapaTramite)
                                {
                                    if (m_etapa.Estado == "I")
                                    {
                                        etapaActual = m_etapa;
                                        break;
                                    }
                                    else { etapaActual = m_etapaTramite[m_etapaTramite.Count - 1]; }
                                }
                                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                                {

                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);

                                    contador++;
                                    m_listaTramite.Add(m_tramite);
                                }
                            }
                        }
                        // NotifiOpcion is assigned just before NotificarPreEvaluacionCPP is called
                        // with the finalized files, and both happen before the success message.
                        // The return keeps the declaration dialog below from appearing after a
                        // successful approval.
                        if (contador > 0)
                        {
                            NotifiOpcion = "CPP_113_AP_ET75";
                            NotificarPreEvaluacionCPP(m_listaTramite);
                            MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            CargarTramites();
                            return;
                        }
                    }
                }
                // Declaration step for Pre-Denegado, Pre-Desestimado, Pre-Abandonado and Pre-No
                // Present. Pre-Aprobado also reaches it when the approval above did not return. No
                // letter branch below matches Pre-Aprobado, so that second dialog then changes
                // nothing.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " " + m_ListaFiltrada.Count + " Expedientes ?", "Confirmación:",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (Tramite m_tramite in m_ListaFiltrada)
                    {
                        // Only the first pre-evaluation record, at index 0, decides the outcome.
                        // Files without any record are skipped and not counted.
                        List<TramiteInmPre> m_listaTramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramite.NumeroTramite);
                        if (m_listaTramitePre.Count > 0)
                        {
                            // Snapshot of the counter, so the check after the branches can tell
                            // whether this particular file was declared.
                            int contadorAntes = contador;
                            // A file is declared only when the combo state and its trimmed
                            // EstadoPre letter agree: Pre-Denegado needs D, Pre-Desestimado E,
                            // Pre-Abandonado B and Pre-No Present N. Example: with Pre-Denegado
                            // chosen, a selected file whose record says E is skipped and not
                            // counted.
                            if (cmbEstado.Text == "Pre-Denegado" && m_listaTramitePre[0].EstadoPre.Trim() == "D")
                            {
                                // CargarEtapas runs for this file before m_etapaActual is
                                // finalized, so the stage finalized is whatever that field holds
                                // after the call. The file is then culminated with the same letter
                                // as its pre-evaluation.
                                CargarEtapas(m_tramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(m_tramite.NumeroTramite, "D");
                                contador++;
                                // Set for each declared file. With one combo state, every declared
                                // file gives the same letter, so NotifiOpcion holds that letter
                                // when NotificarPreEvaluacionCPP is called.
                                NotifiOpcion = "D";
                            }
                            else if (cmbEstado.Text == "Pre-Desestimado" && m_listaTramitePre[0].EstadoPre.Trim() == "E")
                            {
                                // Same load, finalize and culminate sequence as the D case, with
                                // letter E.
                                CargarEtapas(m_tramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(m_tramite.NumeroTramite, "E");
                                contador++;
                                NotifiOpcion = "E";
                            }
                            else if (cmbEstado.Text == "Pre-Abandonado" && m_listaTramitePre[0].EstadoPre.Trim() == "B")
                            {
                                CargarEtapas(m_tramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(m_tramite.NumeroTramite, "B");
                                contador++;
                                NotifiOpcion = "B";
                            }
                            else if (cmbEstado.Text == "Pre-No Present" && m_listaTramitePre[0].EstadoPre.Trim() == "N")
                            {
                                CargarEtapas(m_tramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(m_tramite.NumeroTramite, "N");
                                contador++;
                                NotifiOpcion = "N";
                            }
                            // A file pre-marked D, N, B or E is added to the notification list only
                            // when its letter matched the combo and it was declared above.
                            if (contador > contadorAntes && (m_listaTramitePre[0].EstadoPre.Trim() == "D" || m_listaTramitePre[0].EstadoPre.Trim() == "N" || m_listaTramitePre[0].EstadoPre.Trim() == "B" || m_listaTramitePre[0].EstadoPre.Trim() == "E"))
                            {
                                m_listaTramite.Add(m_tramite);
                            }
                        }
                    }
                    // Here the summary message comes before the notification, the reverse of the
                    // approval path. When no file matched, nothing is shown, notified or reloaded.
                    if (contador > 0)
                    {
                        MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        NotificarPreEvaluacionCPP(m_listaTramite);
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "PTP" && !cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // PTP repeats the CPP non-Pre branch step for step. It uses the same
                // ID_ETAPA_CONFOR_JZ parameter to decide which current stage may be finalized.
                if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + m_ListaFiltrada.Count + " Expedientes ?", "Confirmación:",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    m_contador = 0;
                    foreach (Tramite m_tramite in m_ListaFiltrada)
                    {
                        List<EtapaTramiteInm> m_etapaTramite = new List<EtapaTramiteInm>();
                        m_etapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
                        if (m_etapaTramite.Count > 0)
                        {
                            // The current stage is found the same way: the first stage in state I,
                            // otherwise the last one.
                            foreach (EtapaTramiteInm m_etapa in m_etapaTramite)
                            {
                                if (m_etapa.Estado == "I")
                                {
                                    etapaActual = m_etapa;
                                    break;
                                }
                                else { etapaActual = m_etapaTramite[m_etapaTramite.Count - 1]; }
                            }
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                            {
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                m_contador++;
                            }
                        }
                    }
                    // Zero finalized files again ends without a message and without a reload.
                    if (m_contador > 0)
                    {
                        MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + m_contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "PTP" && cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // Same shape as the CPP Pre branch. contador and m_listaTramite are shared by the
                // approval and the declaration, and a successful approval returns before the
                // declaration dialog.
                int contador = 0;
                List<Tramite> m_listaTramite = new List<Tramite>();
                if (cmbEstado.Text == "Pre-Aprobado")
                {
                    if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + m_ListaFiltrada.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string SeEnvio = "SI", textoshow = "";
                        if (cmbTipoTramite.Text == "PTP")
                        {
                            // Same selection guard and time check as CPP. The second check here is
                            // Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR, and it is
                            // tested against the same two refusal codes.
                            if (lblSeccionados.Text == "0") { MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                            SeEnvio = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                            if (SeEnvio == "SI")
                            {
                                textoshow = Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(lblSeccionados.Text);
                                if (textoshow == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") { SeEnvio = "NO"; } else if (textoshow == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO") { SeEnvio = "NO"; }
                            }
                        }
                        // Same gate: only a SeEnvio of NO stops the approval. The message is
                        // chosen by textoshow or, when that is neither code, is the
                        // wait-until-midnight notice.
                        if ((SeEnvio != "SI") && (SeEnvio == "NO"))
                        {
                            if (textoshow == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") { MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios esta apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                            if (textoshow == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO") { MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios está lleno el día de hoy, por favor Apruebe menos trámites por mientras o Apruebe los trámites al día siguiente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                            MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                        }
                        // Finalized files are collected into m_listaTramite for
                        // NotificarPreEvaluacionPTP.
                        foreach (Tramite m_tramite in m_ListaFiltrada)
                        {
                            List<EtapaTramiteInm> m_etapaTramite = new List<EtapaTramiteInm>();
                            m_etapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
                            if (m_etapaTramite.Count > 0)
                            {
                                foreach (EtapaTramiteInm m_etapa in m_etapaTramite)
                                {
                                    if (m_etapa.Estado == "I")
                                    {
                                        etapaActual = m_etapa;
                                        break;
                                    }
                                    else { etapaActual = m_etapaTramite[m_etapaTramite.Count - 1]; }
                                }
                                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                                {
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                    contador++;
                                    m_listaTramite.Add(m_tramite);
                                }
                            }
                        }
                        if (contador > 0)
                        {
                            // PTP sets its own NotifiOpcion code and notifies through
                            // NotificarPreEvaluacionPTP before the message and reload. The return
                            // skips the declaration dialog.
                            NotifiOpcion = "PTP_126_AP_ET75";
                            NotificarPreEvaluacionPTP(m_listaTramite);
                            MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            CargarTramites();
                            return;
                        }
                    }
                }
                // As in CPP, Pre-Aprobado lands here only when the approval did not return, and
                // then no letter branch matches.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " " + m_ListaFiltrada.Count + " Expedientes ?", "Confirmación:",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (Tramite m_tramite in m_ListaFiltrada)
                    {
                        List<TramiteInmPre> m_listaTramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramite.NumeroTramite);
                        if (m_listaTramitePre.Count > 0)
                        {
                            int contadorAntes = contador;
                            // Same pairing of combo state and letter as CPP, but the file is
                            // culminated through TramiteInmCulminarPermisoTemporalPTP instead of
                            // TramiteInmCulminarRegulaMigraEx.
                            if (cmbEstado.Text == "Pre-Denegado" && m_listaTramitePre[0].EstadoPre.Trim() == "D")
                            {
                                CargarEtapas(m_tramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(m_tramite.NumeroTramite, "D");
                                contador++;
                                NotifiOpcion = "D";
                            }
                            else if (cmbEstado.Text == "Pre-Desestimado" && m_listaTramitePre[0].EstadoPre.Trim() == "E")
                            {
                                CargarEtapas(m_tramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(m_tramite.NumeroTramite, "E");
                                contador++;
                                NotifiOpcion = "E";
                            }
                            else if (cmbEstado.Text == "Pre-Abandonado" && m_listaTramitePre[0].EstadoPre.Trim() == "B")
                            {
                                CargarEtapas(m_tramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(m_tramite.NumeroTramite, "B");
                                contador++;
                                NotifiOpcion = "B";
                            }
                            else if (cmbEstado.Text == "Pre-No Present" && m_listaTramitePre[0].EstadoPre.Trim() == "N")
                            {
                                CargarEtapas(m_tramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(m_tramite.NumeroTramite, "N");
                                contador++;
                                NotifiOpcion = "N";
                            }
                            // As in CPP, the notification list takes only the files declared above.
                            if (contador > contadorAntes && (m_listaTramitePre[0].EstadoPre.Trim() == "D" || m_listaTramitePre[0].EstadoPre.Trim() == "N" || m_listaTramitePre[0].EstadoPre.Trim() == "B" || m_listaTramitePre[0].EstadoPre.Trim() == "E"))
                            {
                                m_listaTramite.Add(m_tramite);
                            }
                        }
                    }
                    // Message first, then NotificarPreEvaluacionPTP with the declared files, then
                    // the reload. Nothing happens when no file matched.
                    if (contador > 0)
                    {
                        MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        NotificarPreEvaluacionPTP(m_listaTramite);
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "CCM")
            {
                // CCM asks for confirmation first, and only afterwards checks the selection label
                // and the notification service for Pre-Aprobado. A user can therefore confirm and
                // still be stopped by those checks. Declining ends the method.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + m_ListaFiltrada.Count + " Expedientes ?", "Confirmación:",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Only Pre-Aprobado goes through the send gate. The denial-type states skip it
                    // and go straight to the loop.
                    if (cmbEstado.Text == "Pre-Aprobado")
                    {
                        string SeEnvio = "SI", textoshow = ""; // Aprobar
                        if (cmbTipoTramite.Text == "CCM")
                        {
                            // Same guard and time check as the CPP approval, followed by the same
                            // Notificacion_Tramtites_Aprobar_WS_Funciona_Enviar call.
                            if (lblSeccionados.Text == "0") { MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                            SeEnvio = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                            if (SeEnvio == "SI")
                            {
                                textoshow = Globales.ServicioRemoto.Notificacion_Tramtites_Aprobar_WS_Funciona_Enviar(lblSeccionados.Text);
                                if (textoshow == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") { SeEnvio = "NO"; } else if (textoshow == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO") { SeEnvio = "NO"; }
                            }
                        }
                        // Only a NO reply stops here, and every message path returns before any
                        // file is touched.
                        if ((SeEnvio != "SI") && (SeEnvio == "NO"))
                        {
                            if (textoshow == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") { MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios esta apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                            if (textoshow == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO") { MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios está lleno el día de hoy, por favor Apruebe menos trámites por mientras o Apruebe los trámites al día siguiente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                            MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                        }
                    }

                    // Unlike CPP and PTP, no stage is finalized directly here; each matching file
                    // is handed to AprobarCulminarCCM or DenegarCulminarCCM.
                    int contador = 0;
                    foreach (Tramite m_tramite in m_ListaFiltrada)
                    {
                        List<TramiteInmPre> m_listaTramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramite.NumeroTramite);
                        if (m_listaTramitePre.Count > 0)
                        {
                            // The five tests are separate ifs, but the combo holds one value, so
                            // at most one fires per file. Pre-Aprobado needs letter A and calls
                            // AprobarCulminarCCM. The other states pass their letter and the first
                            // record's RequisitoAdjunto to DenegarCulminarCCM. The counter rises
                            // after each call with no result checked, and the loop never stops
                            // early.
                            if (cmbEstado.Text == "Pre-Aprobado" && m_listaTramitePre[0].EstadoPre.Trim() == "A") { AprobarCulminarCCM(m_tramite.NumeroTramite, "A"); contador++; }
                            if (cmbEstado.Text == "Pre-Denegado" && m_listaTramitePre[0].EstadoPre.Trim() == "D") { DenegarCulminarCCM(m_tramite.NumeroTramite, "D", m_listaTramitePre[0].RequisitoAdjunto); contador++; }
                            if (cmbEstado.Text == "Pre-Desestimado" && m_listaTramitePre[0].EstadoPre.Trim() == "E") { DenegarCulminarCCM(m_tramite.NumeroTramite, "E", m_listaTramitePre[0].RequisitoAdjunto); contador++; }
                            if (cmbEstado.Text == "Pre-Abandonado" && m_listaTramitePre[0].EstadoPre.Trim() == "B") { DenegarCulminarCCM(m_tramite.NumeroTramite, "B", m_listaTramitePre[0].RequisitoAdjunto); contador++; }
                            if (cmbEstado.Text == "Pre-No Present" && m_listaTramitePre[0].EstadoPre.Trim() == "N") { DenegarCulminarCCM(m_tramite.NumeroTramite, "N", m_listaTramitePre[0].RequisitoAdjunto); contador++; }
                        }
                    }
                    // CCM shows the message and reloads only when at least one file matched.
                    if (contador > 0)
                    {
                        MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "PRR")
            {
                // An empty state combo runs no culmination; the else branch shows an informational
                // message instead.
                if (cmbEstado.Text != "")
                {
                    if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + m_ListaFiltrada.Count + " Expedientes ?", "Confirmación:",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Files are processed in order, and the first helper that returns false
                        // ends the loop with break. Earlier files stay culminated and later ones
                        // are not tried. Example: with five matching files and a false on the
                        // third, contador ends at 2.
                        int contador = 0;
                        foreach (Tramite m_tramite in m_ListaFiltrada)
                        {
                            List<TramiteInmPre> m_listaTramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramite.NumeroTramite);

                            if (m_listaTramitePre.Count > 0)
                            {
                                // AprobarCulminarPRR and DenegarCulminarPRR return a bool.
                                // Pre-Aprobado needs letter A; the other states need their own
                                // letter and also pass the first record's RequisitoAdjunto.
                                if (cmbEstado.Text == "Pre-Aprobado" && m_listaTramitePre[0].EstadoPre.Trim() == "A")
                                {
                                    if (AprobarCulminarPRR(m_tramite.NumeroTramite, "A"))
                                    {
                                        contador++;
                                    }
                                    else { break; }
                                }
                                if (cmbEstado.Text == "Pre-Denegado" && m_listaTramitePre[0].EstadoPre.Trim() == "D")
                                {
                                    if (DenegarCulminarPRR(m_tramite.NumeroTramite, "D", m_listaTramitePre[0].RequisitoAdjunto))
                                    {
                                        contador++;
                                    }
                                    else { break; }
                                }
                                if (cmbEstado.Text == "Pre-Desestimado" && m_listaTramitePre[0].EstadoPre.Trim() == "E")
                                {
                                    if (DenegarCulminarPRR(m_tramite.NumeroTramite, "E", m_listaTramitePre[0].RequisitoAdjunto))
                                    {
                                        contador++;
                                    }
                                    else { break; }
                                }
                                if (cmbEstado.Text == "Pre-Abandonado" && m_listaTramitePre[0].EstadoPre.Trim() == "B")
                                {
                                    if (DenegarCulminarPRR(m_tramite.NumeroTramite, "B", m_listaTramitePre[0].RequisitoAdjunto))
                                    {
                                        contador++;
                                    }
                                    else { break; }
                                }
                                if (cmbEstado.Text == "Pre-No Present" && m_listaTramitePre[0].EstadoPre.Trim() == "N")
                                {
                                    if (DenegarCulminarPRR(m_tramite.NumeroTramite, "N", m_listaTramitePre[0].RequisitoAdjunto))
                                    {
                                        contador++;
                                    }
                                    else { break; }
                                }
                            }
                        }
                        // A count above 0 also covers a run cut short by a break, so the message
                        // reports only the files done before the failure.
                        if (contador > 0)
                        {
                            MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            CargarTramites();
                        }
                        else
                        {
                            // Se actualiza para actualizar la lista de tramite, aunque no se haya realizado alguna de las operaciones
                            CargarTramites();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Funcionalidad (PRR/ Pre Denegatoria, etc) en proceso de Desarrollo", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (cmbTipoTramite.Text == "PRP" && cmbEstado.Text != "")
            {
                // PRP is entered only with a non-empty state. With an empty state none of the
                // branches apply, and the method ends with no message at all.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + m_ListaFiltrada.Count + " Expedientes ?", "Confirmación:",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Same ordered loop as PRR, stopping at the first false, but using
                    // AprobarCulminarPRP and DenegarCulminarPRP.
                    int contador = 0;
                    foreach (Tramite m_tramite in m_ListaFiltrada)
                    {
                        List<TramiteInmPre> m_listaTramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramite.NumeroTramite);
                        if (m_listaTramitePre.Count > 0)
                        {
                            if (cmbEstado.Text == "Pre-Aprobado" && m_listaTramitePre[0].EstadoPre.Trim() == "A")
                            {
                                if (AprobarCulminarPRP(m_tramite.NumeroTramite, "A"))
                                {
                                    contador++;
                                }
                                else { break; }
                            }
                            if (cmbEstado.Text == "Pre-Denegado" && m_listaTramitePre[0].EstadoPre.Trim() == "D")
                            {
                                if (DenegarCulminarPRP(m_tramite.NumeroTramite, "D", m_listaTramitePre[0].RequisitoAdjunto))
                                {
                                    contador++;
                                }
                                else { break; }
                            }
                            if (cmbEstado.Text == "Pre-Desestimado" && m_listaTramitePre[0].EstadoPre.Trim() == "E")
                            {
                                if (DenegarCulminarPRP(m_tramite.NumeroTramite, "E", m_listaTramitePre[0].RequisitoAdjunto))
                                {
                                    contador++;
                                }
                                else { break; }
                            }
                            if (cmbEstado.Text == "Pre-Abandonado" && m_listaTramitePre[0].EstadoPre.Trim() == "B")
                            {
                                if (DenegarCulminarPRP(m_tramite.NumeroTramite, "B", m_listaTramitePre[0].RequisitoAdjunto))
                                {
                                    contador++;
                                }
                                else { break; }
                            }
                            if (cmbEstado.Text == "Pre-No Present" && m_listaTramitePre[0].EstadoPre.Trim() == "N")
                            {
                                if (DenegarCulminarPRP(m_tramite.NumeroTramite, "N", m_listaTramitePre[0].RequisitoAdjunto))
                                {
                                    contador++;
                                }
                                else { break; }
                            }
                        }
                    }
                    // contador can be lower than the confirmed count when files had no
                    // pre-evaluation record, carried a different letter, or a break occurred.
                    if (contador > 0)
                    {
                        MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CargarTramites();
                    }
                    else
                    {
                        // Se actualiza para actualizar la lista de tramite, aunque no se haya realizado alguna de las operaciones
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "SOL")
            {
                // The count here is the deduplicated set of linked procedures built earlier, not
                // the ticked rows, which is why the dialog speaks of procedures associated with
                // the selected one.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + m_ListaFiltrada.Count + " trámites asociados al trámite seleccionado?", "Confirmación:",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int contador = 0;
                    foreach (Tramite m_tramite in m_ListaFiltrada)
                    {
                        // Pre-evaluation records are read per linked procedure, and only the first
                        // record's EstadoPre and RequisitoAdjunto are used.
                        List<TramiteInmPre> m_listaTramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramite.NumeroTramite);
                        if (m_listaTramitePre.Count > 0)
                        {
                            // Approval through AprobarCulminarSOL is counted with no result
                            // checked and never stops the loop. The denial-type helpers return a
                            // bool, and a false ends the loop as in PRR.
                            if (cmbEstado.Text == "Pre-Aprobado" && m_listaTramitePre[0].EstadoPre.Trim() == "A")
                            {
                                AprobarCulminarSOL(m_tramite.NumeroTramite, "A");
                                contador++;
                            }
                            if (cmbEstado.Text == "Pre-Denegado" && m_listaTramitePre[0].EstadoPre.Trim() == "D")
                            {
                                if (DenegarCulminarSOL(m_tramite.NumeroTramite, "D", m_listaTramitePre[0].RequisitoAdjunto))
                                {
                                    contador++;
                                }
                                else { break; }
                            }
                            if (cmbEstado.Text == "Pre-Desestimado" && m_listaTramitePre[0].EstadoPre.Trim() == "E")
                            {
                                if (DenegarCulminarSOL(m_tramite.NumeroTramite, "E", m_listaTramitePre[0].RequisitoAdjunto))
                                {
                                    contador++;
                                }
                                else { break; }
                            }
                            if (cmbEstado.Text == "Pre-Abandonado" && m_listaTramitePre[0].EstadoPre.Trim() == "B")
                            {
                                if (DenegarCulminarSOL(m_tramite.NumeroTramite, "B", m_listaTramitePre[0].RequisitoAdjunto))
                                {
                                    contador++;
                                }
                                else { break; }
                            }
                            if (cmbEstado.Text == "Pre-No Present" && m_listaTramitePre[0].EstadoPre.Trim() == "N")
                            {
                                if (DenegarCulminarSOL(m_tramite.NumeroTramite, "N", m_listaTramitePre[0].RequisitoAdjunto))
                                {
                                    contador++;
                                }
                                else { break; }
                            }
                        }
                    }
                    if (contador > 0)
                    {
                        // Signing and the cedula notification happen once, after the loop, and
                        // only when ObtenerNombreEstado returns Aprobado. Both use the first
                        // procedure of the linked set for the service calls.
                        if (ObtenerNombreEstado() == "Aprobado")
                        {
                            // The result of the signing request goes into the Imagen_Informe
                            // field. mtd_firmar_documento then receives it together with the
                            // sNumeroTramite field, not the list's first number.
                            Imagen_Informe = Globales.ServicioRemoto.firmar_documento_datosSolicitudVisa(m_ListaFiltrada[0].NumeroTramite);
                            mtd_firmar_documento(Imagen_Informe, sNumeroTramite);
                            // A false from NotificarCedula shows an error naming sNumeroTramite
                            // and returns. Neither the success message nor the reload happens,
                            // although the culmination calls above have already run.
                            if (NotificarCedula(m_ListaFiltrada[0].NumeroTramite.ToString(), "A", "55") == false)
                            {
                                MessageBox.Show("Se presentan problemas con el trámite " + sNumeroTramite + " La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // The reported count is of linked procedures culminated, not of ticked
                        // rows.
                        MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CargarTramites();
                    }
                    else
                    {
                        // With nothing declared, the list is still reloaded, without a message.
                        CargarTramites();
                    }
                }
            }
        }
    }
}
