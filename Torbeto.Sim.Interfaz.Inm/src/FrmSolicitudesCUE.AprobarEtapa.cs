/*
 * Runs a bulk approve-or-close action over the rows checked in the form's grid, with behavior
 * chosen by the texts of cmbTipoTramite and cmbEstado. Checked items are gathered from
 * m_ListaTramiteCulmMasiva and their linked files are collected into ListTramiteParaAproVinculada.
 * Alerts stop the run on an empty grid, finished rows or an empty selection. Each branch then
 * either finalizes a file's open stage matching the ID_ETAPA_CONFOR_JZ parameter, or settles files
 * whose pre-assessment letter matches the chosen status, either directly or through per-type
 * helpers. Pre-Aprobado batches for CPP, PTP and CCM first pass a capacity check, and a batch with
 * changes ends by reloading through CargarTramites.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE : Form
    {
        /// <summary>
        /// Written by this method just before the notification calls. In a Pre- declaration batch
        /// it ends as the letter of the last file settled, and every settled file in one batch
        /// writes the same letter because cmbEstado does not change during the loop. Any other
        /// member that reads it sees the value of the last assignment.
        /// </summary>
        private string NotifiOpcion = "";
        /// <summary>
        /// Each early exit is a plain return after an alert, so nothing is changed before the first
        /// confirmation dialog. Exceptions from the remote service calls are not caught here and
        /// propagate to the caller, possibly after some files in a batch have already been
        /// finalized.
        /// </summary>
        private void AprobarEtapa()
        {
            // The two loop counters are reused: i walks the grid list and then the selection, and
            // j walks the linked-person rows of each selected file.
            int i, j;
            // Holds the checked items in grid order. For SOL it is replaced further down by the
            // deduplicated linked files, so every later branch works on whatever this variable
            // holds at that point.
            List<Tramite> ListTramitesSeleccionadoImpMasiva = new List<Tramite>();

            // The empty-grid alert exists only for CPP, PTP, CCM and PRR. With any other type
            // text, such as PRP or SOL, an empty grid falls through to the next steps with nothing
            // to collect.
            if(dgvTramiteCulminacionMasiva.RowCount == 0)
            {
                // CPP and PTP show the same wording, while CCM and PRR use a shorter one; each of
                // these three cases returns before any remote call is made.
                if (cmbTipoTramite.Text == "CPP")
                {
                    System.Windows.Forms.MessageBox.Show("No existe registros para Aprobar la etapa.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (cmbTipoTramite.Text == "PTP")
                {
                    System.Windows.Forms.MessageBox.Show("No existe registros para Aprobar la etapa.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR")
                {
                    System.Windows.Forms.MessageBox.Show("No existe registros.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            } 
            

            //valida que solo aprueben o sigan cuando no esten finalizados
            for (i = 0; i < m_ListaTramiteCulmMasiva.Count; i++)
            {
                // This test runs on every row, checked or not, so a single FINALIZADO row anywhere
                // in the grid aborts the whole CPP or PTP batch. For example, with three rows
                // where the second is finished but unchecked, CPP still stops here. Other types do
                // not abort and simply collect checked finished rows.
                if (m_ListaTramiteCulmMasiva[i].Recepcion == "FINALIZADO")
                {
                    if (cmbTipoTramite.Text == "CPP")
                    {
                        System.Windows.Forms.MessageBox.Show("No es posible finalizado la etapa de Conformidad de JZ de los Expedientes, debido que se encuentran finalizada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (cmbTipoTramite.Text == "PTP")
                    {
                        System.Windows.Forms.MessageBox.Show("No es posible finalizado la etapa de Conformidad de JZ de los Expedientes, debido que se encuentran finalizada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // ActivoSe marks a row as checked. Only these rows reach the selection, and they
                // are added in grid order, which later decides which file is first for SOL.
                if (m_ListaTramiteCulmMasiva[i].ActivoSe == true)
                {
                    ListTramitesSeleccionadoImpMasiva.Add(m_ListaTramiteCulmMasiva[i]);
                }
            }

            // Rebuilt on every call and for every type, not only SOL. For each selected file, the
            // beneficiary table is fetched, and each row's sNumeroTramite is looked up again.
            // Element [0] of each lookup is taken, so every linked number is expected to resolve
            // to at least one record.
            ListTramiteParaAproVinculada = new List<Tramite>();
            for (i = 0; i < ListTramitesSeleccionadoImpMasiva.Count; i++)
            {
                // PersonaBeneficiaria is a form field that is overwritten on each pass, so after
                // the loop it holds the table of the last selected file.
                PersonaBeneficiaria = Globales.ServicioRemoto.ListarPersonaBeneficiaria(ListTramitesSeleccionadoImpMasiva[i].NumeroTramite.ToString());
                for (j = 0; j < PersonaBeneficiaria.Rows.Count; j++)
                {
                    // Two selected files that share a linked number both add it, so this list can
                    // contain the same file more than once. That is why the SOL path deduplicates
                    // it before use.
                    ListTramiteParaAproVinculada.Add(Globales.ServicioRemoto.TramiteBuscarPorTramite(PersonaBeneficiaria.Rows[j]["sNumeroTramite"].ToString())[0]);
                }
            }

            // For SOL the checked rows themselves are not processed. The confirmation, the loops
            // and the final signing act on the linked files instead. For example, one checked file
            // with two beneficiary rows pointing to distinct files gives a selection of 2.
            if (this.cmbTipoTramite.Text == "SOL")
            {
                ListTramitesSeleccionadoImpMasiva = null;
                //removiendo IDs duplicados
                ListTramitesSeleccionadoImpMasiva = this.removeTramitesDuplicados(ListTramiteParaAproVinculada);
            }

            // For SOL this count refers to the linked files after replacement. PRP and SOL get no
            // alert here, so an empty selection reaches their confirmation dialog with a count of
            // 0, their loops do nothing, and CargarTramites still runs.
            if (ListTramitesSeleccionadoImpMasiva.Count == 0)
            {
                if (cmbTipoTramite.Text == "CPP")
                {
                    System.Windows.Forms.MessageBox.Show("No se ha seleccionado ningún registros para su Aprobación de la etapa de Conformidad", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (cmbTipoTramite.Text == "PTP")
                {
                    System.Windows.Forms.MessageBox.Show("No se ha seleccionado ningún registros para su Aprobación de la etapa de Conformidad", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR" )
                {
                    System.Windows.Forms.MessageBox.Show("No se ha seleccionado ningun registro.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // The status prefix is read with StartsWith, so an empty or short status is accepted. A
            // status such as "Pre-Aprobado" routes to the pre-assessed branch below; anything else
            // takes this plain stage-closing path.
            if (cmbTipoTramite.Text == "CPP" && !cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // Declining this dialog ends the method with no change. The count shown is the
                // number selected, which can be larger than the number actually finalized.
                if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + ListTramitesSeleccionadoImpMasiva.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Counts only the stages actually finalized, which feeds the success message.
                    // Files whose current stage is not the one being approved are skipped without
                    // any message.
                    int Resultado = 0;
                    foreach (Tramite tmp in ListTramitesSeleccionadoImpMasiva)
                    {
                        List<EtapaTramiteInm> etapasTramite = new List<EtapaTramiteInm>();
                        // One remote call per selected file, so a batch of N files makes at least
                        // N round trips before finalizing.
                        etapasTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tmp.NumeroTramite);
                        if (etapasTramite.Count > 0)
                        {
                            // Picks the first stage with Estado "I". While no "I" has been seen,
                            // each pass assigns the last stage, so with no open stage the loop
                            // ends on the last element. For example, stages [F, I, F] pick the
                            // second and [F, F] pick the last. etapaActual is a form field and
                            // keeps this value after the method returns.
                            foreach (EtapaTramiteInm a_etapa in etapasTramite)
                            {
                                if (a_etapa.Estado == "I")
                                {
                                    etapaActual = a_etapa;
                                    break;
                                }
                                else
                                {
                                    etapaActual = etapasTramite[etapasTramite.Count - 1];
                                }
                            }
                            // The parameter is read from Globales.ParametroMaestro and converted
                            // to int on each file. Because the fallback stage is chosen only when
                            // no stage is "I", a fallback stage can never pass the Estado test, so
                            // files with no open stage are never finalized here.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                            {
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                Resultado++;
                            }
                        }
                    }
                    // When nothing was finalized, no message appears and the list is not reloaded,
                    // so the user sees no feedback for an all-skipped batch.
                    if (Resultado > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + Resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Reloads the grid so finalized files show their new state;
                        // m_ListaTramiteCulmMasiva is presumably refilled through this call before
                        // the next run.
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "CPP" && cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // Resultado is shared by the approve sub-path and the declare sub-path of this
                // branch. When the approve sub-path finalizes nothing, it stays 0 when the
                // declaration loop starts.
                int Resultado = 0;
                // Collects exactly the files changed in this run, in processing order, so the
                // notification step covers these files and no unchanged selected ones.
                List<Tramite> ListTramiteAprobarNotificadoCPP = new List<Tramite>();
                // When Pre-Aprobado is chosen but its dialog is declined, or no stage is
                // finalized, control continues to the generic declaration dialog below. There,
                // none of the D, E, B or N tests match Pre-Aprobado, so that second pass changes
                // nothing and shows no result message.
                if (cmbEstado.Text == "Pre-Aprobado") 
                {

                    if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + ListTramitesSeleccionadoImpMasiva.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ///////////////////////////////////////////
                        ///VALIDA QUE SE PUEDA NOTIFICAR END PORCESO
                        string sSePuedeEnviarNotifiEnProceso = "SI"; 
                        // Filled only when the time check passes; it carries the second call's
                        // reason so the alert below can tell the two refusal causes apart.
                        string sMotivosLimiteNotfiEnProceso = "";

                        if (this.cmbTipoTramite.Text == "CPP")
                        {
                            // The label text is compared as a string with "0" and is then passed
                            // unchanged to the capacity call, so its displayed value is what the
                            // service receives.
                            if (lblSeccionados.Text == "0")
                            {
                                System.Windows.Forms.MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            // Only the reply "SI" leads to the second capacity check. Any other
                            // reply leaves the motive empty, which later selects the
                            // wait-until-midnight alert.
                            sSePuedeEnviarNotifiEnProceso = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                            if (sSePuedeEnviarNotifiEnProceso == "SI")
                            {
                                // Two reply strings are mapped to "NO"; any other reply from this
                                // call leaves the flag at "SI" and lets approval continue.
                                sMotivosLimiteNotfiEnProceso = Globales.ServicioRemoto.Notificacion_Tramtites_Aprobar_WS_Funciona_Enviar(this.lblSeccionados.Text.ToString());
                                if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                                {
                                    sSePuedeEnviarNotifiEnProceso = "NO";
                                }
                                else if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO")
                                {
                                    sSePuedeEnviarNotifiEnProceso = "NO";
                                }
                            }
                        }
                        // Only a flag of exactly "NO" stops the batch, and it does so before any
                        // stage is finalized, so a refused capacity check leaves every file
                        // untouched.
                        if (sSePuedeEnviarNotifiEnProceso != "SI")
                        {
                            if (sSePuedeEnviarNotifiEnProceso == "NO")
                            {
                                if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                                {
                                    System.Windows.Forms.MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios esta apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO")
                                {
                                    System.Windows.Forms.MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios está lleno el día de hoy, por favor Apruebe menos trámites por mientras o Apruebe los trámites al día siguiente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    // Reached when the time check itself answered "NO", because
                                    // then the motive is still the empty string set above.
                                    System.Windows.Forms.MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                return;
                            }
                        }

                        ///////////////////////////////////////////


                        foreach (Tramite tmp in ListTramitesSeleccionadoImpMasiva)
                        {
                            List<EtapaTramiteInm> etapasTramite = new List<EtapaTramiteInm>();
                            etapasTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tmp.NumeroTramite);
                            if (etapasTramite.Count > 0)
                            {
                                // Uses the same stage pick as the plain CPP path; the only
                                // difference below is that each finalized file is also queued for
                                // notification.
                                foreach (EtapaTramiteInm a_etapa in etapasTramite)
                                {
                                    if (a_etapa.Estado == "I")
                                    {
                                        etapaActual = a_etapa;
                                        break;
                                    }
                                    else
                                    {
                                        etapaActual = etapasTramite[etapasTramite.Count - 1];
                                    }
                                }
                                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                                {
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                    ListTramiteAprobarNotificadoCPP.Add(tmp);
                                    Resultado++;
                                }
                            }
                        }
                        // The code is stored in NotifiOpcion before NotificarPreEvaluacionCPP is
                        // called. The return prevents this approve run from reaching the
                        // declaration dialog below, so the user sees only one confirmation for a
                        // successful batch.
                        if (Resultado > 0)
                        {
                            //Notificando
                            NotifiOpcion = "CPP_113_AP_ET75";
                            NotificarPreEvaluacionCPP(ListTramiteAprobarNotificadoCPP);

                            System.Windows.Forms.MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + Resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            CargarTramites();

                            return;
                        }
                    }
                }
                     

                // ObtenerNombreEstado supplies the status name shown in the text. The count shown
                // is the selection size, while the final message reports only the files that
                // matched the chosen status.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " " + ListTramitesSeleccionadoImpMasiva.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (Tramite tmp in ListTramitesSeleccionadoImpMasiva)
                    {
                        // Only the first pre-assessment record of each file is consulted, and
                        // files with no record are skipped entirely.
                        List<TramiteInmPre> tramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(tmp.NumeroTramite);
                        if (tramitePre.Count > 0)
                        {
                            // Snapshot taken per file, so the notify test below can tell whether
                            // this specific file was settled during this pass.
                            int ResultadoAntes = Resultado;
                            // Each of the four status tests is independent, but since cmbEstado
                            // holds one text, at most one can match for a file. Unlike the approve
                            // path, no stage id is checked before finalizing here.
                            if (cmbEstado.Text == "Pre-Denegado")
                            {
                                if (tramitePre[0].EstadoPre.Trim() == "D")
                                {
                                    // CargarEtapas is called with the file number right before
                                    // m_etapaActual is finalized, and this method does not set
                                    // m_etapaActual itself, so this order matters. The culminate
                                    // call then records the letter for the file.
                                    CargarEtapas(tmp.NumeroTramite);
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(tmp.NumeroTramite, "D");
                                    Resultado++;
                                    // The letter written here matches the one passed to the
                                    // culminate call, so NotifiOpcion is "D" after a Pre-Denegado
                                    // batch that settled at least one file.
                                    NotifiOpcion = "D";

                                }
                            }

                            // Same three-step settle sequence for the desestimado letter E; the
                            // order of CargarEtapas, finalize and culminate is kept.
                            if (cmbEstado.Text == "Pre-Desestimado")
                            {
                                if (tramitePre[0].EstadoPre.Trim() == "E")
                                {
                                    CargarEtapas(tmp.NumeroTramite);
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(tmp.NumeroTramite, "E");
                                    Resultado++;
                                    NotifiOpcion = "E";
                                    
                                }
                            }

                            // Same settle sequence for the abandonado letter B.
                            if (cmbEstado.Text == "Pre-Abandonado")
                            {
                                if (tramitePre[0].EstadoPre.Trim() == "B")
                                {
                                    CargarEtapas(tmp.NumeroTramite);
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(tmp.NumeroTramite, "B");
                                    Resultado++;
                                    NotifiOpcion = "B";
                                }
                            }

                            // Same settle sequence for letter N; the status text compared is
                            // "Pre-No Present" exactly as it stands.
                            if (cmbEstado.Text == "Pre-No Present")
                            {
                                if (tramitePre[0].EstadoPre.Trim() == "N")
                                {
                                    CargarEtapas(tmp.NumeroTramite);
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(tmp.NumeroTramite, "N");
                                    Resultado++;
                                    NotifiOpcion = "N";
                                }
                            }

                            // A file with a D/N/B/E pre-outcome is added to the notify list only
                            // when it was settled in this batch with the chosen status.
                            if (Resultado > ResultadoAntes && (tramitePre[0].EstadoPre.Trim() == "D" || tramitePre[0].EstadoPre.Trim() == "N" || tramitePre[0].EstadoPre.Trim() == "B" || tramitePre[0].EstadoPre.Trim() == "E"))
                            {
                                ListTramiteAprobarNotificadoCPP.Add(tmp);
                            }                           
                        }
                    }
                    // In this branch the success message comes before the notification call, while
                    // the approve path above notifies first and shows the message afterwards.
                    if (Resultado > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " " + Resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        //Notificando
                        NotificarPreEvaluacionCPP(ListTramiteAprobarNotificadoCPP);

                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "PTP" && !cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // The PTP plain path repeats the CPP plain path step for step, with the same stage
                // parameter ID_ETAPA_CONFOR_JZ and the same wording.
                if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + ListTramitesSeleccionadoImpMasiva.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int Resultado = 0;
                    foreach (Tramite tmp in ListTramitesSeleccionadoImpMasiva)
                    {
                        List<EtapaTramiteInm> etapasTramite = new List<EtapaTramiteInm>();
                        etapasTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tmp.NumeroTramite);
                        if (etapasTramite.Count > 0)
                        {
                            // Same first-open-stage pick; with no "I" stage the last stage is kept
                            // and the file is skipped by the test below.
                            foreach (EtapaTramiteInm a_etapa in etapasTramite)
                            {
                                if (a_etapa.Estado == "I")
                                {
                                    etapaActual = a_etapa;
                                    break;
                                }
                                else
                                {
                                    etapaActual = etapasTramite[etapasTramite.Count - 1];
                                }
                            }
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                            {
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                Resultado++;
                            }
                        }
                    }
                    // As in CPP, nothing is shown or reloaded when no stage was finalized.
                    if (Resultado > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + Resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "PTP" && cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // The PTP Pre branch mirrors CPP but uses its own capacity call, notification
                // method and culminate method. The list keeps its CPP-style name but holds the PTP
                // files changed in this run.
                int Resultado = 0;
                List<Tramite> ListTramiteAprobarNotificadoCPP = new List<Tramite>();
                if (cmbEstado.Text == "Pre-Aprobado")
                {
                    if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + ListTramitesSeleccionadoImpMasiva.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ///////////////////////////////////////////
                        ///VALIDA QUE SE PUEDA NOTIFICAR END PORCESO
                        string sSePuedeEnviarNotifiEnProceso = "SI";
                        string sMotivosLimiteNotfiEnProceso = "";
                        if (this.cmbTipoTramite.Text == "PTP")
                        {
                            // The same "0" label test applies before any remote check is made.
                            if (lblSeccionados.Text == "0")
                            {
                                System.Windows.Forms.MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;                            
                            }
                            sSePuedeEnviarNotifiEnProceso = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                            if (sSePuedeEnviarNotifiEnProceso == "SI")
                            {
                                // This capacity call differs from the one CPP uses, but its reply
                                // is read with the same two strings.
                                sMotivosLimiteNotfiEnProceso = Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(this.lblSeccionados.Text.ToString());
                                if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                                {
                                    sSePuedeEnviarNotifiEnProceso = "NO";
                                } else if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO") {
                                    sSePuedeEnviarNotifiEnProceso = "NO";
                                }
                            }
                        }
                        // Only "NO" stops the batch, and no file has been touched yet at this
                        // point.
                        if (sSePuedeEnviarNotifiEnProceso != "SI")
                        {
                            if (sSePuedeEnviarNotifiEnProceso == "NO")
                            {
                                if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                                {
                                    System.Windows.Forms.MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios esta apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO")
                                {
                                    System.Windows.Forms.MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios está lleno el día de hoy, por favor Apruebe menos trámites por mientras o Apruebe los trámites al día siguiente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                } else {
                                    System.Windows.Forms.MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                return;
                            }
                        }

                        ///////////////////////////////////////////


                        foreach (Tramite tmp in ListTramitesSeleccionadoImpMasiva)
                        {
                            List<EtapaTramiteInm> etapasTramite = new List<EtapaTramiteInm>();
                            etapasTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tmp.NumeroTramite);
                            if (etapasTramite.Count > 0)
                            {
                                foreach (EtapaTramiteInm a_etapa in etapasTramite)
                                {
                                    if (a_etapa.Estado == "I")
                                    {
                                        etapaActual = a_etapa;
                                        break;
                                    }
                                    else
                                    {
                                        etapaActual = etapasTramite[etapasTramite.Count - 1];
                                    }
                                }
                                // Finalizes only an open stage whose id matches the parameter, and
                                // adds that file to the notification list.
                                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                                {
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                    ListTramiteAprobarNotificadoCPP.Add(tmp);
                                    Resultado++;
                                }
                            }
                        }
                        if (Resultado > 0)
                        {
                            //Notificando
                            NotifiOpcion = "PTP_126_AP_ET75";
                            // The code is stored in NotifiOpcion before NotificarPreEvaluacionPTP
                            // runs. The return below skips the declaration dialog, just as in CPP.
                            NotificarPreEvaluacionPTP(ListTramiteAprobarNotificadoCPP);

                            System.Windows.Forms.MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + Resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            CargarTramites();
                            return;
                        }
                    }
                }
                // This dialog is reached by non-approve Pre statuses, and also after a declined or
                // empty Pre-Aprobado run, where nothing below will match.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " " + ListTramitesSeleccionadoImpMasiva.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (Tramite tmp in ListTramitesSeleccionadoImpMasiva)
                    {
                        List<TramiteInmPre> tramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(tmp.NumeroTramite);
                        if (tramitePre.Count > 0)
                        {
                            // Per-file snapshot of the counter, compared after the four tests to
                            // decide whether this file goes to the notification list.
                            int ResultadoAntes = Resultado;
                            if (cmbEstado.Text == "Pre-Denegado")
                            {
                                if (tramitePre[0].EstadoPre.Trim() == "D")
                                {
                                    CargarEtapas(tmp.NumeroTramite);
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    // TramiteInmCulminarPermisoTemporalPTP takes the place of the
                                    // CPP culminate call. CargarEtapas still has to run first so
                                    // that m_etapaActual is loaded.
                                    Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(tmp.NumeroTramite, "D");
                                    Resultado++;
                                    NotifiOpcion = "D";
                                }
                            }

                            if (cmbEstado.Text == "Pre-Desestimado")
                            {
                                if (tramitePre[0].EstadoPre.Trim() == "E")
                                {
                                    CargarEtapas(tmp.NumeroTramite);
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(tmp.NumeroTramite, "E");
                                    Resultado++;
                                    NotifiOpcion = "E";
                                }
                            }

                            if (cmbEstado.Text == "Pre-Abandonado")
                            {
                                if (tramitePre[0].EstadoPre.Trim() == "B")
                                {
                                    CargarEtapas(tmp.NumeroTramite);
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(tmp.NumeroTramite, "B");
                                    Resultado++;
                                    NotifiOpcion = "B";
                                }
                            }

                            if (cmbEstado.Text == "Pre-No Present")
                            {
                                if (tramitePre[0].EstadoPre.Trim() == "N")
                                {
                                    CargarEtapas(tmp.NumeroTramite);
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(tmp.NumeroTramite, "N");
                                    Resultado++;
                                    NotifiOpcion = "N";
                                }
                            }

                            // As in CPP, only the files settled in this batch are queued for
                            // notification.
                            if (Resultado > ResultadoAntes && (tramitePre[0].EstadoPre.Trim() == "D" || tramitePre[0].EstadoPre.Trim() == "N" || tramitePre[0].EstadoPre.Trim() == "B" || tramitePre[0].EstadoPre.Trim() == "E"))
                            {
                                ListTramiteAprobarNotificadoCPP.Add(tmp);
                            }
                        }
                    }
                    if (Resultado > 0)
                    {
                        // The message reports the settled count before the PTP notification is
                        // sent.
                        System.Windows.Forms.MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " " + Resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        //Notificando
                        NotificarPreEvaluacionPTP(ListTramiteAprobarNotificadoCPP);

                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "CCM")
            {
                // For CCM the confirmation comes before the capacity check, the reverse of CPP and
                // PTP, so the user may confirm and then be stopped by the check.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + ListTramitesSeleccionadoImpMasiva.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    
                    // The capacity check applies only to Pre-Aprobado; the other Pre statuses go
                    // straight to processing.
                    if (cmbEstado.Text == "Pre-Aprobado")
                    {
                        ///////////////////////////////////////////
                        ///VALIDA QUE SE PUEDA NOTIFICAR END PORCESO
                        string sSePuedeEnviarNotifiEnProceso = "SI";
                        string sMotivosLimiteNotfiEnProceso = "";
                        if (this.cmbTipoTramite.Text == "CCM")
                        {
                            // A "0" label stops the batch before any remote call is made.
                            if (lblSeccionados.Text == "0")
                            {
                                System.Windows.Forms.MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            sSePuedeEnviarNotifiEnProceso = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                            if (sSePuedeEnviarNotifiEnProceso == "SI")
                            {
                                // CCM uses the same capacity call as CPP, with the label text
                                // passed unchanged.
                                sMotivosLimiteNotfiEnProceso = Globales.ServicioRemoto.Notificacion_Tramtites_Aprobar_WS_Funciona_Enviar(this.lblSeccionados.Text.ToString());
                                if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                                {
                                    sSePuedeEnviarNotifiEnProceso = "NO";
                                }
                                else if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO")
                                {
                                    sSePuedeEnviarNotifiEnProceso = "NO";
                                }
                            }
                        }
                        // A "NO" flag returns after the alert, before any file is processed.
                        if (sSePuedeEnviarNotifiEnProceso != "SI")
                        {
                            if (sSePuedeEnviarNotifiEnProceso == "NO")
                            {
                                if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                                {
                                    System.Windows.Forms.MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios esta apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if (sMotivosLimiteNotfiEnProceso == "NO_SE_PUEDE_ENVIAR_ESTA_LLENO")
                                {
                                    System.Windows.Forms.MessageBox.Show("El Sistema de 'Migraciones Notificaciones' de WebSocket para envios está lleno el día de hoy, por favor Apruebe menos trámites por mientras o Apruebe los trámites al día siguiente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                return;
                            }
                        }

                        ///////////////////////////////////////////
                    }

                    // Counts files handed to the helpers. Their results are not checked, so each
                    // matching file is counted whether or not its helper succeeded.
                    int resultado = 0;

                    foreach (Tramite p_tramite in ListTramitesSeleccionadoImpMasiva)
                    {
                        // Only element [0] of the pre-assessment records is read, and files
                        // without a record are skipped.
                        List<TramiteInmPre> tramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(p_tramite.NumeroTramite);
                        if (tramitePre.Count > 0)
                        {
                            if (cmbEstado.Text == "Pre-Aprobado" && tramitePre[0].EstadoPre.Trim()=="A")
                            {
                                // The approve helper gets the number and the letter A, while the
                                // deny helpers also receive RequisitoAdjunto from the same first
                                // pre record.
                                AprobarCulminarCCM(p_tramite.NumeroTramite, "A");
                                resultado++;
                            }

                            if (cmbEstado.Text == "Pre-Denegado" && tramitePre[0].EstadoPre.Trim() == "D")
                            {
                                // The same helper handles D, E, B and N, and only the letter
                                // differs between the cases.
                                DenegarCulminarCCM(p_tramite.NumeroTramite, "D", tramitePre[0].RequisitoAdjunto);
                                resultado++;
                            }

                            if (cmbEstado.Text == "Pre-Desestimado" && tramitePre[0].EstadoPre.Trim() == "E")
                            {
                                DenegarCulminarCCM(p_tramite.NumeroTramite, "E", tramitePre[0].RequisitoAdjunto);
                                resultado++;
                            }

                            if (cmbEstado.Text == "Pre-Abandonado" && tramitePre[0].EstadoPre.Trim() == "B")
                            {
                                DenegarCulminarCCM(p_tramite.NumeroTramite, "B", tramitePre[0].RequisitoAdjunto);
                                resultado++;
                            }

                            if (cmbEstado.Text == "Pre-No Present" && tramitePre[0].EstadoPre.Trim() == "N")
                            {
                                DenegarCulminarCCM(p_tramite.NumeroTramite, "N", tramitePre[0].RequisitoAdjunto);
                                resultado++;
                            }
                        }
                    }

                    // With no match, for example a non-Pre status text, there is no message and no
                    // reload.
                    if (resultado > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "PRR")
            {
                // An empty status for PRR shows an informational message and changes nothing.
                if (this.cmbEstado.Text != "")
                {
                    // Each PRR helper returns a bool. A false stops the loop, and the files
                    // settled before it stay settled.
                    if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + ListTramitesSeleccionadoImpMasiva.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        int resultado = 0;

                        foreach (Tramite p_tramite in ListTramitesSeleccionadoImpMasiva)
                        {
                            List<TramiteInmPre> tramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(p_tramite.NumeroTramite);
                            if (tramitePre.Count > 0)
                            {
                                if (cmbEstado.Text == "Pre-Aprobado" && tramitePre[0].EstadoPre.Trim() == "A")
                                {
                                    // A break ends the whole loop, not just this file. For
                                    // example, with 5 files where the third fails, 2 are settled,
                                    // the last 2 are not attempted, and the message reports 2.
                                    if (AprobarCulminarPRR(p_tramite.NumeroTramite, "A"))
                                    {
                                        resultado++;                                        
                                    } else{
                                        break;
                                    }
                                }

                                if (cmbEstado.Text == "Pre-Denegado" && tramitePre[0].EstadoPre.Trim() == "D")
                                {
                                    // The deny helpers stop the batch on failure the same way the
                                    // approve helper does.
                                    if (DenegarCulminarPRR(p_tramite.NumeroTramite, "D", tramitePre[0].RequisitoAdjunto))
                                    {
                                        resultado++;                                        
                                    } else{
                                        break;
                                    }
                                }

                                if (cmbEstado.Text == "Pre-Desestimado" && tramitePre[0].EstadoPre.Trim() == "E")
                                {                                    
                                    if (DenegarCulminarPRR(p_tramite.NumeroTramite, "E", tramitePre[0].RequisitoAdjunto))
                                    {
                                        resultado++;                                        
                                    } else{
                                        break;
                                    }
                                }

                                if (cmbEstado.Text == "Pre-Abandonado" && tramitePre[0].EstadoPre.Trim() == "B")
                                {
                                    if (DenegarCulminarPRR(p_tramite.NumeroTramite, "B", tramitePre[0].RequisitoAdjunto))
                                    {
                                        resultado++;
                                    } else {
                                        break;
                                    }
                                }

                                if (cmbEstado.Text == "Pre-No Present" && tramitePre[0].EstadoPre.Trim() == "N")
                                {
                                    if (DenegarCulminarPRR(p_tramite.NumeroTramite, "N", tramitePre[0].RequisitoAdjunto))
                                    {
                                        resultado++;
                                    } else{
                                        break;
                                    }
                                }
                            }
                        }

                        // Unlike CCM, the list is reloaded even when nothing was settled, so a
                        // batch cut short at its first file still refreshes the grid.
                        if (resultado > 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            CargarTramites();
                        } else {
                            CargarTramites();
                        }
                    }
                }
                else 
                {
                    // Reached only when cmbEstado text is empty; it is an informational message
                    // with no further action.
                    System.Windows.Forms.MessageBox.Show("Funcionalidad (PRR/ Pre Denegatoria, etc) en proceso de Desarrollo", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }


            }
            else if (cmbTipoTramite.Text == "PRP" && cmbEstado.Text != "")
            {
                // PRP requires a non-empty status in the branch condition itself. With an empty
                // status no branch matches and the method ends silently, and PRP also has no
                // empty-grid or empty-selection alert.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + ListTramitesSeleccionadoImpMasiva.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int resultado = 0;

                    foreach (Tramite p_tramite in ListTramitesSeleccionadoImpMasiva)
                    {
                        List<TramiteInmPre> tramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(p_tramite.NumeroTramite);
                        if (tramitePre.Count > 0)
                        {
                            if (cmbEstado.Text == "Pre-Aprobado" && tramitePre[0].EstadoPre.Trim() == "A")
                            {
                                // Uses the same stop-on-failure rule as PRR. The counter grows
                                // only on a true result, and a false ends the loop.
                                if (AprobarCulminarPRP(p_tramite.NumeroTramite, "A"))
                                {
                                    resultado++;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            if (cmbEstado.Text == "Pre-Denegado" && tramitePre[0].EstadoPre.Trim() == "D")
                            {
                                if (DenegarCulminarPRP(p_tramite.NumeroTramite, "D", tramitePre[0].RequisitoAdjunto))
                                {
                                    resultado++;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            if (cmbEstado.Text == "Pre-Desestimado" && tramitePre[0].EstadoPre.Trim() == "E")
                            {
                                if (DenegarCulminarPRP(p_tramite.NumeroTramite, "E", tramitePre[0].RequisitoAdjunto))
                                {
                                    resultado++;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            if (cmbEstado.Text == "Pre-Abandonado" && tramitePre[0].EstadoPre.Trim() == "B")
                            {
                                if (DenegarCulminarPRP(p_tramite.NumeroTramite, "B", tramitePre[0].RequisitoAdjunto))
                                {
                                    resultado++;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            if (cmbEstado.Text == "Pre-No Present" && tramitePre[0].EstadoPre.Trim() == "N")
                            {
                                if (DenegarCulminarPRP(p_tramite.NumeroTramite, "N", tramitePre[0].RequisitoAdjunto))
                                {
                                    resultado++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Like PRR, the grid reloads in both outcomes.
                    if (resultado > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        CargarTramites();
                    }
                    else
                    {
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "SOL")
            {
                // Here the list holds the deduplicated linked files, not the checked rows, which
                // is why the text speaks of associated procedures.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + ListTramitesSeleccionadoImpMasiva.Count + " trámites asociados al trámite seleccionado?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int resultado = 0;

                    foreach (Tramite p_tramite in ListTramitesSeleccionadoImpMasiva)
                    {
                        List<TramiteInmPre> tramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(p_tramite.NumeroTramite);
                        if (tramitePre.Count > 0)
                        {
                            if (cmbEstado.Text == "Pre-Aprobado" && tramitePre[0].EstadoPre.Trim() == "A")
                            {
                                // The approve helper's result is ignored and counted
                                // unconditionally, while the SOL deny helpers below stop the batch
                                // on false.
                                AprobarCulminarSOL(p_tramite.NumeroTramite, "A");
                                resultado++;
                            }

                            if (cmbEstado.Text == "Pre-Denegado" && tramitePre[0].EstadoPre.Trim() == "D")
                            {
                                // A false result ends the loop; files settled earlier remain
                                // settled and are counted in the message.
                                if (DenegarCulminarSOL(p_tramite.NumeroTramite, "D", tramitePre[0].RequisitoAdjunto))
                                {
                                    resultado++;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            if (cmbEstado.Text == "Pre-Desestimado" && tramitePre[0].EstadoPre.Trim() == "E")
                            {
                                if (DenegarCulminarSOL(p_tramite.NumeroTramite, "E", tramitePre[0].RequisitoAdjunto))
                                {
                                    resultado++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            if (cmbEstado.Text == "Pre-Abandonado" && tramitePre[0].EstadoPre.Trim() == "B")
                            {
                                if (DenegarCulminarSOL(p_tramite.NumeroTramite, "B", tramitePre[0].RequisitoAdjunto))
                                {
                                    resultado++;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            if (cmbEstado.Text == "Pre-No Present" && tramitePre[0].EstadoPre.Trim() == "N")
                            {
                                if (DenegarCulminarSOL(p_tramite.NumeroTramite, "N", tramitePre[0].RequisitoAdjunto))
                                {
                                    resultado++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }

                    if (resultado > 0)
                    {
                        // The comparison is made against the display name returned by
                        // ObtenerNombreEstado. Since resultado is above 0, the list is non-empty
                        // and element [0] exists.
                        if (ObtenerNombreEstado() == "Aprobado")
                        {
                            
                            // The signing data is fetched for the first linked file and stored in
                            // the Imagen_Informe field. It is then passed to mtd_firmar_documento
                            // together with the sNumeroTramite field, which this method does not
                            // set.
                            Imagen_Informe = Globales.ServicioRemoto.firmar_documento_datosSolicitudVisa(ListTramitesSeleccionadoImpMasiva[0].NumeroTramite);
                            mtd_firmar_documento(Imagen_Informe, sNumeroTramite);                            
                            // A failed notification shows an error and returns, so neither the
                            // success message nor CargarTramites runs, even though the files were
                            // already settled.
                            if (!NotificarCedula(ListTramitesSeleccionadoImpMasiva[0].NumeroTramite.ToString(), "A", "55"))
                            {
                                System.Windows.Forms.MessageBox.Show("Se presentan problemas con el trámite " + sNumeroTramite + " La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }

                        // Reached for non-approve statuses, or after signing and notification both
                        // succeed.
                        System.Windows.Forms.MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + resultado + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        CargarTramites();
                    }
                    else
                    {
                        // Reloads even when no linked file was settled, for example when the first
                        // deny helper returned false.
                        CargarTramites();
                    }

                }
            }
        }

    }
}
