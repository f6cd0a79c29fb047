/*
 * Closes out, in bulk, the files ticked in the grid, using the type chosen in cmbTipoTramite and
 * the state chosen in cmbEstado. AprobarEtapa first stops on an empty grid, on a CPP or PTP list
 * that holds any row with Recepcion "FINALIZADO", or on a selection with no ticked rows. It then
 * gathers the ticked files and their "_"-joined numbers into form fields. For CPP and PTP it
 * either finalizes each file's open stage when that stage is the configured conformity stage, or,
 * for "Pre" states, also culminates the file and sends notifications keyed by NotifiOpcion. CCM,
 * PRR, PRP and SOL hand each file whose first pre-evaluation record matches the chosen state to
 * per-type approve or deny helpers. Every path that writes asks for a Yes/No confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCulminacionMasivaExp : Form
    {


        /// <summary>
        /// Takes no arguments and returns nothing. It reads the grid, both combo boxes,
        /// lblSeccionados and m_ListaTramiteCulmMasiva, and reports every outcome through message
        /// boxes. The early returns leave lstTramiteParaAprobar and ListTramiteParaAproVinculada as
        /// they are. Only runs that reach the end of the method, or a SOL run that stops on
        /// signing, set both to null.
        /// </summary>
        private void AprobarEtapa()
        {

            // Holds only rows whose ActivoSe flag is set. It becomes the working set that every
            // branch below iterates, so unticked rows are never written.
            List<Tramite> lstTramiteParaAprobar = new List<Tramite>();
            // Both group strings are cleared on every call so numbers from a previous run are not
            // carried over. sTramitesGrupalesTodo is rebuilt in the loop below, and
            // sTramitesGrupales is rebuilt only in the SOL branch.
            sTramitesGrupales = "";
            sTramitesGrupalesTodo = "";

            // An empty grid ends the run here for CPP, PTP and PRR, and for the type tested on the
            // third condition. Any other type text carries on to the loop, where the
            // empty-selection check below stops it if nothing is ticked.
            if (dgvTramiteCulminacionMasiva.RowCount == 0)
            {
                // The notices differ only in wording. Each one ends the run before anything is
                // collected or written.
                if (cmbTipoTramite.Text == "CPP")
                {
                    MessageBox.Show("No existe registros para Aprobar la etapa.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (cmbTipoTramite.Text == "PTP")
                {
                    MessageBox.Show("No existe registros para Aprobar la etapa.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR")
                {
                    MessageBox.Show("No existe registros.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Walks the whole backing list, not only the ticked rows. Nothing has been written
            // yet, so an abort inside this loop leaves every file unchanged.
            for (int i = 0; i < m_ListaTramiteCulmMasiva.Count; i++)
            {
                // The FINALIZADO test runs before the ActivoSe test on each pass. A finished row
                // therefore blocks a CPP or PTP run whether or not it is ticked. Other types
                // ignore Recepcion here.
                if (m_ListaTramiteCulmMasiva[i].Recepcion == "FINALIZADO" && cmbTipoTramite.Text == "CPP")
                {

                    MessageBox.Show("No es posible finalizado la etapa de Conformidad de JZ de los Expedientes, debido que se encuentran finalizada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;

                }
                if (m_ListaTramiteCulmMasiva[i].Recepcion == "FINALIZADO" && cmbTipoTramite.Text == "PTP")
                {

                    MessageBox.Show("No es posible finalizado la etapa de Conformidad de JZ de los Expedientes, debido que se encuentran finalizada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;

                }
                // Ticked rows are kept, and their numbers are appended with a leading underscore.
                // For example, files 101 and 205 give "_101_205". The order follows
                // m_ListaTramiteCulmMasiva, not the order in which rows were ticked.
                if (m_ListaTramiteCulmMasiva[i].ActivoSe )
                {
                    lstTramiteParaAprobar.Add(m_ListaTramiteCulmMasiva[i]);
                    sTramitesGrupalesTodo = sTramitesGrupalesTodo + "_" + m_ListaTramiteCulmMasiva[i].NumeroTramite.ToString();
                }
            }

            // Guarantees at least one selected file. That also makes the Substring below valid,
            // because the string then begins with exactly one "_" to drop.
            if (lstTramiteParaAprobar.Count == 0)
            {
                MessageBox.Show("No se ha seleccionado registros para ser procesados.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Drops the leading underscore. For example, "_101_205" (length 8) becomes
            // Substring(1, 7), which is "101_205". This is the value the SOL branch later
            // registers as a notification group.
            sTramitesGrupalesTodo = sTramitesGrupalesTodo.Substring(1, sTramitesGrupalesTodo.Length - 1);
            // Stores the same list object in the form field, not a copy. Both names therefore see
            // the same selection until they are cleared together at the end of the method.
            ListTramiteParaAproVinculada = lstTramiteParaAprobar;

            if (lstTramiteParaAprobar.Count == 0)
            {
                if (cmbTipoTramite.Text == "CPP")
                {
                    MessageBox.Show("No se ha seleccionado ningún registros para su Aprobación de la etapa de Conformidad", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (cmbTipoTramite.Text == "PTP")
                {
                    MessageBox.Show("No se ha seleccionado ningún registros para su Aprobación de la etapa de Conformidad", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (cmbTipoTramite.Text == "CMM" ||  cmbTipoTramite.Text == "PRR" )
                {
                    MessageBox.Show("No se ha seleccionado ningun registro.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }


            #region CPP
            // States starting with "Pre" take the pre-evaluation path; any other state
            // only finalizes the stage.
            if (cmbTipoTramite.Text == "CPP" && !cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // Finalizes only an open conformity stage. Files whose open stage is a different
                // one, or that have no open stage, are skipped silently and are not counted.
                if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + lstTramiteParaAprobar.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Counts only stages that were actually finalized, which can be fewer than the
                    // ticked files. The counter decides whether the success message and reload
                    // happen.
                    int contador = 0;
                    foreach (Tramite objTramite in lstTramiteParaAprobar)
                    {
                        List<EtapaTramiteInm> ListEtapaTramiteInm = new List<EtapaTramiteInm>();
                        // Fetches each file's stages from the remote service. A file with no
                        // stages is skipped and leaves etapaActual holding whatever the previous
                        // file set.
                        ListEtapaTramiteInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(objTramite.NumeroTramite);
                        if (ListEtapaTramiteInm.Count > 0)
                        {

                            // Picks the first stage whose Estado is "I". Until one is found, each
                            // pass sets etapaActual to the last stage. With states C, I, C the
                            // second stage is chosen. With C, C, C the third is chosen, and it
                            // then fails the Estado test below.
                            foreach (EtapaTramiteInm item in ListEtapaTramiteInm)
                            {
                                if (item.Estado == "I")
                                {
                                    etapaActual = item;
                                    break;
                                }
                                else
                                    etapaActual = ListEtapaTramiteInm[ListEtapaTramiteInm.Count - 1];
                            }
                            //METODO PARA FINALIZAR
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                            {

                                // Reached only when the open stage's IdEtapa equals the
                                // ID_ETAPA_CONFOR_JZ master parameter, converted with
                                // Convert.ToInt32 on every file. Only these finalizations raise
                                // the counter.
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                contador++;
                            }
                        }
                    }

                    // When no file was finalized, the method shows no message and does not call
                    // CargarTramites.
                    if (contador > 0)
                    {
                        MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "CPP" && cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {


                String strTipoNotifi = "";
                string strLetraDecla = "AP";
                // One counter serves all three sub-paths of this block. Every sub-path returns
                // once the counter is above zero, so it is still 0 whenever the generic
                // declaration prompt below is reached.
                int contador = 0;

                // Collects only the files actually finalized, so the later notification covers
                // those files and not every ticked one.
                List<Tramite> lstTramiteCpp =new List<Tramite>() ;

                // The Valor of parameter USO_WS_AB_DE_113 decides how Abandonado, Denegado and
                // Sustraccion are handled. "S" sends them through the stage-finalizing block
                // below. Any other value sends them to the generic declaration block further down.
                string param_ws = Globales.ServicioRemoto.ParametroLeer("USO_WS_AB_DE_113").Valor;

                // Pre-Aprobado finalizes stages with the same test as the non-Pre path. In
                // addition, it sends a selection notice and notifies the finalized files.
                if (cmbEstado.Text == "Pre-Aprobado")
                {
                    if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + lstTramiteParaAprobar.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {

                        // The initial "SI" is replaced by the service reply before it is ever
                        // tested.
                        string SNEnvio = "SI";
                        
                        if (cmbTipoTramite.Text == "CPP")
                        {
                            // The label is compared as text. "0" stops the run after the
                            // confirmation but before any remote call.
                            if (lblSeccionados.Text == "0")
                            {
                                MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            // The reply from Notificacion_Tiempo_para_Aprobar_Enviar decides
                            // whether the notice is sent. Only the exact string "SI" sends it.
                            SNEnvio = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                            if (SNEnvio == "SI")
                            {
                                // The notice receives the text of lblSeccionados itself, not the
                                // list of files.
                                Globales.ServicioRemoto.Notificacion_Tramtites_Aprobar_WS_Funciona_Enviar(lblSeccionados.Text);
                            }
                        }

                        // Uses the same first-open-stage search as the non-Pre branch. The result
                        // is kept in the etapaActual field, so it remains set after this method
                        // returns.
                        foreach (Tramite objTramite in lstTramiteParaAprobar)
                        {
                            List<EtapaTramiteInm> ListEtapaTramiteInm = new List<EtapaTramiteInm>();
                            ListEtapaTramiteInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(objTramite.NumeroTramite);
                            if (ListEtapaTramiteInm.Count > 0)
                            {

                                foreach (EtapaTramiteInm item in ListEtapaTramiteInm)
                                {
                                    if (item.Estado == "I")
                                    {
                                        etapaActual = item;
                                        break;
                                    }
                                    else
                                        etapaActual = ListEtapaTramiteInm[ListEtapaTramiteInm.Count - 1];
                                }


                                // Besides finalizing, each matching file goes into lstTramiteCpp,
                                // so only these files are passed to the notification.
                                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                                {
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);

                                    lstTramiteCpp.Add(objTramite);
                                    contador++;
                                }
                            }
                        }

                        // NotifiOpcion is assigned just before NotificarPreEvaluacionCPP receives
                        // the finalized files. The return runs only when at least one file was
                        // finalized. Otherwise control continues past this if/else to the generic
                        // declaration prompt.
                        if (contador > 0)
                        {
                            NotifiOpcion = "CPP_113_AP_ET75";
                            NotificarPreEvaluacionCPP(lstTramiteCpp);
                            MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            CargarTramites();
                            return;
                        }
                    }
                }
                else if (cmbEstado.Text == "Pre-Abandonado" || cmbEstado.Text == "Pre-Denegado" || cmbEstado.Text == "Pre-Sustraccion")
                {

                    // With the parameter at "S", the switch maps the state to the word used in the
                    // prompt and to a two-letter code. Pre-Abandonado gives Abandonado/AB,
                    // Pre-Denegado gives Denegado/DE, and Pre-Sustraccion gives Sustraccion/SU.
                    // Any other parameter value skips this block.
                    if (param_ws == "S")
                    {
                        switch (cmbEstado.Text)
                        {
                            case "Pre-Abandonado":
                                strTipoNotifi = "Abandonado";
                                strLetraDecla = "AB";
                                break;
                            case "Pre-Denegado":
                                strTipoNotifi = "Denegado";
                                strLetraDecla = "DE";
                                break;
                            case "Pre-Sustraccion":
                                strTipoNotifi = "Sustraccion";
                                strLetraDecla = "SU";
                                break;
                        }

                        if (MessageBox.Show("¿Está seguro de Declarar " + strTipoNotifi + " la etapa de Conformidad de JZ de " + lstTramiteParaAprobar.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {

                            // Applies the same lblSeccionados stop and the same "SI"-gated notice
                            // as the Pre-Aprobado path before any file is touched.
                            string SNEnvio = "SI";
                            if (cmbTipoTramite.Text == "CPP")
                            {
                                if (lblSeccionados.Text == "0")
                                {
                                    MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                SNEnvio = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                                if (SNEnvio == "SI")
                                {
                                    Globales.ServicioRemoto.Notificacion_Tramtites_Aprobar_WS_Funciona_Enviar(lblSeccionados.Text);
                                }
                            }

                            // Each file is processed only when its open stage is the conformity
                            // stage. Others are skipped and not counted, so a run can culminate
                            // fewer files than were ticked.
                            foreach (Tramite objTramite in lstTramiteParaAprobar)
                            {
                                List<EtapaTramiteInm> ListEtapaTramiteInm = new List<EtapaTramiteInm>();
                                ListEtapaTramiteInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(objTramite.NumeroTramite);
                                if (ListEtapaTramiteInm.Count > 0)
                                {

                                    foreach (EtapaTramiteInm item in ListEtapaTramiteInm)
                                    {
                                        if (item.Estado == "I")
                                        {
                                            etapaActual = item;
                                            break;
                                        }
                                        else
                                            etapaActual = ListEtapaTramiteInm[ListEtapaTramiteInm.Count - 1];
                                    }


                                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                                    {

                                        // CargarEtapas is called for the file before its stage is
                                        // finalized. The finalize call right after it still uses
                                        // etapaActual, as found by the search loop above.
                                        CargarEtapas(objTramite.NumeroTramite);
                                        Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);


                                        // Passes the culmination letter to
                                        // TramiteInmCulminarRegulaMigraEx: D for Pre-Denegado, S
                                        // for Pre-Sustraccion and B for Pre-Abandonado. Exactly
                                        // one of the three matches, because only these states
                                        // reach this block.
                                        if (cmbEstado.Text == "Pre-Denegado")
                                        {
                                            Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(objTramite.NumeroTramite, "D");
                                        }
                                        if (cmbEstado.Text == "Pre-Sustraccion")
                                        {
                                            Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(objTramite.NumeroTramite, "S");
                                        }
                                        if (cmbEstado.Text == "Pre-Abandonado")
                                        {
                                            Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(objTramite.NumeroTramite, "B");
                                        }


                                        // Only culminated files are collected and counted, so the
                                        // notification and the summary number agree.
                                        lstTramiteCpp.Add(objTramite);
                                        contador++;
                                    }
                                }
                            }

                            if (contador > 0)
                            {
                                // Builds the notification code from the letter. SU is replaced by
                                // the bare "S". Otherwise a CPP run gives "CPP_113_" + letter +
                                // "_ET75"; for example, Pre-Denegado gives "CPP_113_DE_ET75".
                                NotifiOpcion = "CPP_113_AP_ET75";

                                if (strLetraDecla == "SU")
                                {NotifiOpcion = "S";}
                                else
                                {
                                    if (cmbTipoTramite.Text == "CPP")
                                    { NotifiOpcion = "CPP_113_" + strLetraDecla + "_ET75"; }
                                    else if (cmbTipoTramite.Text == "PTP")
                                    { NotifiOpcion = "CPP_126_" + strLetraDecla + "_ET75"; }
                                }

                                // The notification receives only the culminated files collected in
                                // lstTramiteCpp.
                                NotificarPreEvaluacionCPP(lstTramiteCpp);


                                MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                CargarTramites();
                                // Returning here skips the generic prompt below and the clearing
                                // of the selection lists at the end of the method.
                                return;
                            }
                        }
                    }
                }

                // Generic path for the Pre states not finished above: Pre-Desestimado, Pre-No
                // Present, the three WS states when the parameter is not "S", and any earlier
                // sub-path that processed no file. It works from the pre-evaluation record rather
                // than the stage list.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " " + lstTramiteParaAprobar.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    
                    foreach (Tramite objTramite in lstTramiteParaAprobar)
                    {
                        // Only the first pre-evaluation record is read. A file with no record is
                        // left untouched and never added to the notification list.
                        List<TramiteInmPre> ListTramiteInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(objTramite.NumeroTramite);
                        if (ListTramiteInmPre.Count > 0)
                        {
                            // Records the counter before the state tests so the check below can
                            // tell whether this file matched one of them.
                            int contadorAntes = contador;
                            //**PRE-DENEGADO
                            if (cmbEstado.Text == "Pre-Denegado" && ListTramiteInmPre[0].EstadoPre.Trim() == "D")
                            {
                                // CargarEtapas runs first. The finalize call then uses
                                // m_etapaActual, a field this method never assigns, rather than
                                // the etapaActual found by the stage loops above.
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(objTramite.NumeroTramite, "D");
                                contador++;
                                // NotifiOpcion is set to the bare letter. Every matched file in a
                                // run assigns the value for the chosen state.
                                NotifiOpcion = "D";
                            }
                            if (cmbEstado.Text == "Pre-Sustraccion" && ListTramiteInmPre[0].EstadoPre.Trim() == "S")
                            {
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(objTramite.NumeroTramite, "S");
                                contador++;
                                NotifiOpcion = "S";
                            }
                            // Pre-Desestimado and Pre-No Present are handled only in this block,
                            // since the WS block above covers just Abandonado, Denegado and
                            // Sustraccion.
                            if (cmbEstado.Text == "Pre-Desestimado" && ListTramiteInmPre[0].EstadoPre.Trim() == "E")
                            {
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(objTramite.NumeroTramite, "E");
                                contador++;
                                NotifiOpcion = "E";
                            }
                            if (cmbEstado.Text == "Pre-Abandonado" && ListTramiteInmPre[0].EstadoPre.Trim() == "B")
                            {
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(objTramite.NumeroTramite, "B");
                                contador++;
                                NotifiOpcion = "B";
                            }
                            if (cmbEstado.Text == "Pre-No Present" && ListTramiteInmPre[0].EstadoPre.Trim() == "N")
                            {
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(objTramite.NumeroTramite, "N");
                                contador++;
                                NotifiOpcion = "N";
                            }

                            // A file is added to the notification list only when it matched the
                            // chosen state and its pre-state is one of these five letters.
                            // contador counts only the matches.
                            if (contador > contadorAntes && (ListTramiteInmPre[0].EstadoPre.Trim() == "D" ||
                               ListTramiteInmPre[0].EstadoPre.Trim() == "S" ||
                               ListTramiteInmPre[0].EstadoPre.Trim() == "N" ||
                               ListTramiteInmPre[0].EstadoPre.Trim() == "B" ||
                               ListTramiteInmPre[0].EstadoPre.Trim() == "E"))
                            {
                                lstTramiteCpp.Add(objTramite);
                            }
                        }
                    }

                    // In this path the summary message is shown before NotificarPreEvaluacionCPP
                    // runs, the reverse of the order used in the branches above.
                    if (contador > 0)
                    {
                        MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        NotificarPreEvaluacionCPP(lstTramiteCpp);
                        CargarTramites();
                    }
                }
            }
            #endregion

            #region PTP
            // Starts a new if/else chain, separate from the CPP block. PTP, CCM, PRR, PRP and the
            // final SOL test are mutually exclusive here. A CPP run that did not return passes
            // through this chain without matching any branch.
            if (cmbTipoTramite.Text == "PTP" && !cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // Same stage finalization as the CPP non-Pre path, including the same
                // ID_ETAPA_CONFOR_JZ parameter and the same first-open-stage search.
                if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + lstTramiteParaAprobar.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Int32 contador = 0;
                    foreach (Tramite objTramite in lstTramiteParaAprobar)
                    {
                        List<EtapaTramiteInm> ListEtapaTramiteInm = new List<EtapaTramiteInm>();
                        ListEtapaTramiteInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(objTramite.NumeroTramite);
                        if (ListEtapaTramiteInm.Count > 0)
                        {

                            // Picks the first stage with Estado "I", otherwise the last stage.
                            // That stage then fails the Estado test, so files without an open
                            // stage are not counted.
                            foreach (EtapaTramiteInm item in ListEtapaTramiteInm)
                            {
                                if (item.Estado == "I")
                                {
                                    etapaActual = item;
                                    break;
                                }
                                else
                                    etapaActual = ListEtapaTramiteInm[ListEtapaTramiteInm.Count - 1];
                            }
                            //METODO PARA FINALIZAR
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                            {

                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                contador++;
                            }
                        }
                    }

                    // With zero finalized files there is no message and no reload, as in the CPP
                    // branch.
                    if (contador > 0)
                    {
                        MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        CargarTramites();
                    }
                }
            }
            else if (cmbTipoTramite.Text == "PTP" && cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // Same defaults as the CPP Pre block. contador is again 0 whenever the generic
                // prompt below is reached, because every path that raises it returns.
                String strTipoNotifi = "";
                string strLetraDecla = "AP";
                int contador = 0;
                // Collects only finalized or culminated files for NotificarPreEvaluacionPTP.
                List<Tramite> lstTramite = new List<Tramite>();

                // PTP reads its own switch, USO_WS_AB_DE_126. As in CPP, "S" selects the
                // stage-finalizing block and any other value selects the generic declaration
                // block.
                string param_ws = Globales.ServicioRemoto.ParametroLeer("USO_WS_AB_DE_126").Valor;
                if (cmbEstado.Text == "Pre-Aprobado")
                {

                    if (MessageBox.Show("¿Está seguro de aprobar la etapa de Conformidad de JZ de " + lstTramiteParaAprobar.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {

                        string SNEnvio = "SI";
                        if (cmbTipoTramite.Text == "PTP")
                        {
                            // A lblSeccionados text of "0" stops the run after the confirmation
                            // and before any remote call.
                            if (lblSeccionados.Text == "0")
                            {
                                MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            SNEnvio = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                        }

                        foreach (Tramite objTramite in lstTramiteParaAprobar)
                        {
                            List<EtapaTramiteInm> ListEtapaTramiteInm = new List<EtapaTramiteInm>();
                            ListEtapaTramiteInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(objTramite.NumeroTramite);
                            if (ListEtapaTramiteInm.Count > 0)
                            {

                                foreach (EtapaTramiteInm item in ListEtapaTramiteInm)
                                {
                                    if (item.Estado == "I")
                                    {
                                        etapaActual = item;
                                        break;
                                    }
                                    else
                                        etapaActual = ListEtapaTramiteInm[ListEtapaTramiteInm.Count - 1];
                                }


                                // Only files whose open stage is the conformity stage are
                                // finalized, collected and counted.
                                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                                {
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                                    lstTramite.Add(objTramite);
                                    contador++;
                                }
                            }
                        }

                        // Approved PTP files are notified with code "PTP_126_AP_ET75" through
                        // NotificarPreEvaluacionPTP. The return runs only when something was
                        // finalized; otherwise control reaches the generic prompt below.
                        if (contador > 0)
                        {
                            NotifiOpcion = "PTP_126_AP_ET75";
                            NotificarPreEvaluacionPTP(lstTramite);
                            MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            CargarTramites();
                            return;
                        }
                    }
                }
                else if (cmbEstado.Text == "Pre-Abandonado" || cmbEstado.Text == "Pre-Denegado" || cmbEstado.Text == "Pre-Sustraccion")
                {
                    // The switch gives the same word and code mapping as in CPP: AB, DE or SU.
                    if (param_ws == "S")
                    {
                        switch (cmbEstado.Text)
                        {
                            case "Pre-Abandonado":
                                strTipoNotifi = "Abandonado";
                                strLetraDecla = "AB";
                                break;
                            case "Pre-Denegado":
                                strTipoNotifi = "Denegado";
                                strLetraDecla = "DE";
                                break;
                            case "Pre-Sustraccion":
                                strTipoNotifi = "Sustraccion";
                                strLetraDecla = "SU";
                                break;
                        }


                        if (MessageBox.Show("¿Está seguro de  " + strTipoNotifi + " la etapa de Conformidad de JZ de " + lstTramiteParaAprobar.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {

                            string SNEnvio = "SI";
                            if (cmbTipoTramite.Text == "PTP")
                            {
                                if (lblSeccionados.Text == "0")
                                {
                                    MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                SNEnvio = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                            }

                            // The per-file work matches the CPP WS block, except for the
                            // culmination call.
                            foreach (Tramite objTramite in lstTramiteParaAprobar)
                            {
                                List<EtapaTramiteInm> ListEtapaTramiteInm = new List<EtapaTramiteInm>();
                                ListEtapaTramiteInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(objTramite.NumeroTramite);
                                if (ListEtapaTramiteInm.Count > 0)
                                {

                                    foreach (EtapaTramiteInm item in ListEtapaTramiteInm)
                                    {
                                        if (item.Estado == "I")
                                        {
                                            etapaActual = item;
                                            break;
                                        }
                                        else
                                            etapaActual = ListEtapaTramiteInm[ListEtapaTramiteInm.Count - 1];
                                    }


                                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapaActual.Estado == "I")
                                    {

                                        // CargarEtapas is called before the stage in etapaActual
                                        // is finalized, in the same order as the CPP block.
                                        CargarEtapas(objTramite.NumeroTramite);
                                        Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);


                                        // PTP files are culminated through
                                        // TramiteInmCulminarPermisoTemporalPTP, with D, S or B
                                        // chosen by the state.
                                        if (cmbEstado.Text == "Pre-Denegado")
                                        {
                                            Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(objTramite.NumeroTramite, "D");
                                        }
                                        if (cmbEstado.Text == "Pre-Sustraccion")
                                        {
                                            Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(objTramite.NumeroTramite, "S");
                                        }
                                        if (cmbEstado.Text == "Pre-Abandonado")
                                        {
                                            Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(objTramite.NumeroTramite, "B");
                                        }


                                        lstTramite.Add(objTramite);
                                        contador++;
                                    }
                                }
                            }

                            if (contador > 0)
                            {
                                // For PTP the code becomes "PTP_126_" + letter + "_ET75"; for
                                // example, Pre-Abandonado gives "PTP_126_AB_ET75". Sustraccion
                                // again uses the bare "S".
                                NotifiOpcion = "PTP_126_AP_ET75";

                                if (strLetraDecla == "SU")
                                { NotifiOpcion = "S"; }
                                else
                                {
                                    if (cmbTipoTramite.Text == "CPP")
                                    { NotifiOpcion = "CPP_126_" + strLetraDecla + "_ET75"; }
                                    else if (cmbTipoTramite.Text == "PTP")
                                    { NotifiOpcion = "PTP_126_" + strLetraDecla + "_ET75"; }
                                }

                                NotificarPreEvaluacionPTP(lstTramite);

                                MessageBox.Show("Se aprobaron con exito la etapa de Conformidad JZ de " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                CargarTramites();
                                // Returning here skips the generic prompt and the final clearing
                                // of the selection lists.
                                return;
                            }
                        }

                    }
                }

                // Same generic declaration as the CPP block. Here
                // TramiteInmCulminarPermisoTemporalPTP is the culmination call and
                // NotificarPreEvaluacionPTP sends the notice.
                if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " " + lstTramiteParaAprobar.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {

                    foreach (Tramite objTramite in lstTramiteParaAprobar)
                    {

                        // Only the first record's trimmed EstadoPre is tested, against the same
                        // five letters D, S, E, B and N as in the CPP block.
                        List<TramiteInmPre> ListTramiteInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(objTramite.NumeroTramite);
                        if (ListTramiteInmPre.Count > 0)
                        {
                            int contadorAntes = contador;
                            //**PRE-DENEGADO
                            if (cmbEstado.Text == "Pre-Denegado" && ListTramiteInmPre[0].EstadoPre.Trim() == "D")
                            {
                                // CargarEtapas runs before the finalize call, which uses the field
                                // m_etapaActual rather than etapaActual.
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(objTramite.NumeroTramite, "D");
                                contador++;
                                NotifiOpcion = "D";
                            }
                            if (cmbEstado.Text == "Pre-Sustraccion" && ListTramiteInmPre[0].EstadoPre.Trim() == "S")
                            {
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(objTramite.NumeroTramite, "S");
                                contador++;
                                NotifiOpcion = "S";
                            }
                            if (cmbEstado.Text == "Pre-Desestimado" && ListTramiteInmPre[0].EstadoPre.Trim() == "E")
                            {
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(objTramite.NumeroTramite, "E");
                                contador++;
                                NotifiOpcion = "E";
                            }
                            if (cmbEstado.Text == "Pre-Abandonado" && ListTramiteInmPre[0].EstadoPre.Trim() == "B")
                            {
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(objTramite.NumeroTramite, "B");
                                contador++;
                                NotifiOpcion = "B";
                            }
                            if (cmbEstado.Text == "Pre-No Present" && ListTramiteInmPre[0].EstadoPre.Trim() == "N")
                            {
                                CargarEtapas(objTramite.NumeroTramite);
                                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(objTramite.NumeroTramite, "N");
                                contador++;
                                NotifiOpcion = "N";
                            }

                            if (contador > contadorAntes && (ListTramiteInmPre[0].EstadoPre.Trim() == "D" ||
                               ListTramiteInmPre[0].EstadoPre.Trim() == "S" ||
                               ListTramiteInmPre[0].EstadoPre.Trim() == "N" ||
                               ListTramiteInmPre[0].EstadoPre.Trim() == "B" ||
                               ListTramiteInmPre[0].EstadoPre.Trim() == "E"))
                            {
                                // Collects each file that matched the chosen state for
                                // notification. contador counts only the files matching the chosen
                                // state.
                                lstTramite.Add(objTramite);
                            }
                        }
                    }

                    // The summary message comes before the notification, and both happen only when
                    // at least one file matched.
                    if (contador > 0)
                    {
                        MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        NotificarPreEvaluacionPTP(lstTramite);
                        CargarTramites();
                    }
                }
            }
            #endregion

            #region CCM
            else if  (this.cmbTipoTramite.Text == "CCM")
            {
                {

                    // CCM asks once, before anything else, using the state name from
                    // ObtenerNombreEstado. Unlike CPP and PTP it never reads stages; the helper
                    // methods do all the writing.
                    if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + lstTramiteParaAprobar.Count + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {

                        // Only for Pre-Aprobado, a lblSeccionados text of "0" stops the run after
                        // the confirmation and before any file is touched.
                        if (cmbEstado.Text == "Pre-Aprobado")
                        {

                            string SNEnvio = "SI";
                            if (cmbTipoTramite.Text == "CCM")
                            {
                                if (lblSeccionados.Text == "0")
                                {
                                    MessageBox.Show("Debe de Elegir un Tramite para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                                SNEnvio = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                            }
                        }

                        // Counts files handed to a helper. The helpers' results are not read, so
                        // every match is counted.
                        int contador = 0;
                        //NOTIFICO LISTA DE TRAMITES

                        foreach (Tramite objTramite in lstTramiteParaAprobar)
                        {

                            // A file with no pre-evaluation record is skipped. Only the first
                            // record decides which helper, if any, is called.
                            List<TramiteInmPre> ListTramiteInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(objTramite.NumeroTramite);
                            if (ListTramiteInmPre.Count > 0)
                            {
                                //**PRE-APROBADO
                                if (cmbEstado.Text == "Pre-Aprobado" && ListTramiteInmPre[0].EstadoPre.Trim() == "A")
                                {
                                    // Pre-Aprobado with letter "A" goes to AprobarCulminarCCM. The
                                    // other five states go to DenegarCulminarCCM together with the
                                    // first record's RequisitoAdjunto.
                                    AprobarCulminarCCM(objTramite.NumeroTramite, "A");
                                    contador++;
                                }

                                //**PRE-DENEGADO
                                if (cmbEstado.Text == "Pre-Denegado" && ListTramiteInmPre[0].EstadoPre.Trim() == "D")
                                {
                                    DenegarCulminarCCM(objTramite.NumeroTramite, "D", ListTramiteInmPre[0].RequisitoAdjunto);
                                    contador++;
                                }

                                if (cmbEstado.Text == "Pre-Sustraccion" && ListTramiteInmPre[0].EstadoPre.Trim() == "S")
                                {
                                    DenegarCulminarCCM(objTramite.NumeroTramite, "S", ListTramiteInmPre[0].RequisitoAdjunto);
                                    contador++;
                                }
                                if (cmbEstado.Text == "Pre-Desestimado" && ListTramiteInmPre[0].EstadoPre.Trim() == "E")
                                {
                                    DenegarCulminarCCM(objTramite.NumeroTramite, "E", ListTramiteInmPre[0].RequisitoAdjunto);
                                    contador++;
                                }
                                if (cmbEstado.Text == "Pre-Abandonado" && ListTramiteInmPre[0].EstadoPre.Trim() == "B")
                                {
                                    DenegarCulminarCCM(objTramite.NumeroTramite, "B", ListTramiteInmPre[0].RequisitoAdjunto);
                                    contador++;
                                }
                                if (cmbEstado.Text == "Pre-No Present" && ListTramiteInmPre[0].EstadoPre.Trim() == "N")
                                {
                                    DenegarCulminarCCM(objTramite.NumeroTramite, "N", ListTramiteInmPre[0].RequisitoAdjunto);
                                    contador++;
                                }
                            }
                        }

                        // The message and reload happen only when at least one file matched.
                        if (contador > 0)
                        {
                            MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            CargarTramites();
                        }
                    }

                }
            }
            #endregion

            #region PRR
            else if ( this.cmbTipoTramite.Text == "PRR")
            {
                {
                    // An empty state shows an in-development notice and processes nothing.
                    if (this.cmbEstado.Text != "")
                    {
                        if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + lstTramiteParaAprobar.Count  + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            int contador = 0;
                            //NOTIFICO LISTA DE TRAMITES
                            foreach (Tramite objTramite in lstTramiteParaAprobar)
                            {
                                // The PRR helpers return a bool. False breaks out of the foreach,
                                // so files after the failing one are not processed, while files
                                // before it stay processed and counted. For example, with three
                                // matching files and a failure on the second, contador ends at 1.
                                List<TramiteInmPre> ListTramiteInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(objTramite.NumeroTramite);
                                if (ListTramiteInmPre.Count > 0)
                                {
                                    //**PRE-APROBADO
                                    if (cmbEstado.Text == "Pre-Aprobado" && ListTramiteInmPre[0].EstadoPre.Trim() == "A")
                                    {
                                        // A true result counts the file. A false result leaves the
                                        // counter unchanged and ends the loop.
                                        if (!AprobarCulminarPRR(objTramite.NumeroTramite, "A"))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                    //**PRE-DENEGADO
                                    if (cmbEstado.Text == "Pre-Denegado" && ListTramiteInmPre[0].EstadoPre.Trim() == "D")
                                    {
                                        if (!DenegarCulminarPRR(objTramite.NumeroTramite, "D", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                    if (cmbEstado.Text == "Pre-Sustraccion" && ListTramiteInmPre[0].EstadoPre.Trim() == "S")
                                    {
                                        if (!DenegarCulminarPRR(objTramite.NumeroTramite, "S", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                    if (cmbEstado.Text == "Pre-Desestimado" && ListTramiteInmPre[0].EstadoPre.Trim() == "E")
                                    {
                                        if (!DenegarCulminarPRR(objTramite.NumeroTramite, "E", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                    if (cmbEstado.Text == "Pre-Abandonado" && ListTramiteInmPre[0].EstadoPre.Trim() == "B")
                                    {
                                        if (!DenegarCulminarPRR(objTramite.NumeroTramite, "B", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                    if (cmbEstado.Text == "Pre-No Present" && ListTramiteInmPre[0].EstadoPre.Trim() == "N")
                                    {
                                        if (!DenegarCulminarPRR(objTramite.NumeroTramite, "N", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                }
                            }

                            // The grid is reloaded in both cases; only the message depends on
                            // contador.
                            if (contador > 0)
                            {
                                MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                CargarTramites();
                            }
                            else
                            {
                                CargarTramites();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Funcionalidad (PRR/ Pre Denegatoria, etc) en proceso de Desarrollo", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

            }
            #endregion

            #region PRP
            else if ( this.cmbTipoTramite.Text == "PRP" && this.cmbEstado.Text != "")
            {
                {
                    // PRP requires a non-empty state as part of its branch condition. With an
                    // empty state the chain falls to the final else, whose SOL test then does
                    // nothing.
                    if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + lstTramiteParaAprobar.Count  + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        int contador = 0;
                        //NOTIFICO LISTA DE TRAMITES
                        foreach (Tramite objTramite in lstTramiteParaAprobar)
                        {
                            // Uses the same break-on-false handling as PRR, with
                            // AprobarCulminarPRP and DenegarCulminarPRP.
                            List<TramiteInmPre> ListTramiteInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(objTramite.NumeroTramite);
                            if (ListTramiteInmPre.Count > 0)
                            {
                                //**PRE-APROBADO
                                if (cmbEstado.Text == "Pre-Aprobado" && ListTramiteInmPre[0].EstadoPre.Trim() == "A")
                                {
                                    if (!AprobarCulminarPRP(objTramite.NumeroTramite, "A"))
                                    {
                                        break;
                                    }
                                    contador++;
                                }
                                //**PRE-DENEGADO
                                if (cmbEstado.Text == "Pre-Denegado" && ListTramiteInmPre[0].EstadoPre.Trim() == "D")
                                {
                                    if (!DenegarCulminarPRP(objTramite.NumeroTramite, "D", ListTramiteInmPre[0].RequisitoAdjunto))
                                    {
                                        break;
                                    }
                                    contador++;
                                }
                                if (cmbEstado.Text == "Pre-Sustraccion" && ListTramiteInmPre[0].EstadoPre.Trim() == "S")
                                {
                                    if (!DenegarCulminarPRP(objTramite.NumeroTramite, "S", ListTramiteInmPre[0].RequisitoAdjunto))
                                    {
                                        break;
                                    }
                                    contador++;
                                }
                                if (cmbEstado.Text == "Pre-Desestimado" && ListTramiteInmPre[0].EstadoPre.Trim() == "E")
                                {
                                    if (!DenegarCulminarPRP(objTramite.NumeroTramite, "E", ListTramiteInmPre[0].RequisitoAdjunto))
                                    {
                                        break;
                                    }
                                    contador++;
                                }
                                if (cmbEstado.Text == "Pre-Abandonado" && ListTramiteInmPre[0].EstadoPre.Trim() == "B")
                                {
                                    if (!DenegarCulminarPRP(objTramite.NumeroTramite, "B", ListTramiteInmPre[0].RequisitoAdjunto))
                                    {
                                        break;
                                    }
                                    contador++;
                                }
                                if (cmbEstado.Text == "Pre-No Present" && ListTramiteInmPre[0].EstadoPre.Trim() == "N")
                                {
                                    if (!DenegarCulminarPRP(objTramite.NumeroTramite, "N", ListTramiteInmPre[0].RequisitoAdjunto))
                                    {
                                        break;
                                    }
                                    contador++;
                                }
                            }
                        }

                        // As in PRR, the grid is reloaded whether or not any file was declared.
                        if (contador > 0)
                        {
                            MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los " + contador + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            CargarTramites();
                        }
                        else
                        {
                            CargarTramites();
                        }
                    }
                }
            }
            #endregion

            #region SOL
            else
            {
                // The final else acts only when the type is exactly "SOL". Any other type still
                // unmatched here goes straight to the clearing lines at the bottom.
                if (this.cmbTipoTramite.Text == "SOL")
                {
                    if (MessageBox.Show("¿Está seguro que desea declarar como " + ObtenerNombreEstado() + " los " + lstTramiteParaAprobar.Count + " trámites asociados al trámite seleccionado?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        int contador = 0;

                        // Reset again so the quoted list below holds only this run's Pre-Aprobado
                        // files.
                        sTramitesGrupales = "";

                        // rutaDoc has one slot per selected file. c advances only for Pre-Aprobado
                        // files, so each written PDF path goes into the next free slot.
                        string[] rutaDoc = new string[lstTramiteParaAprobar.Count];
                        int c = 0;
                        foreach (Tramite objTramite in lstTramiteParaAprobar)
                        {
                            if (cmbEstado.Text == "Pre-Aprobado")
                            {
                                // The remote call returns the letter's bytes for this file. They
                                // are written to <number>.pdf in a fixed folder, which is created
                                // on first use.
                                Imagen_Informe = Globales.ServicioRemoto.firmar_documento_datosSolicitudVisa(objTramite.NumeroTramite);
                                string CarpetaCE = "D:\\OFICIOS_PERSONALIZADOS_CER\\";

                                bool CarpetaExisteCE = System.IO.Directory.Exists(CarpetaCE);

                                if (!CarpetaExisteCE)
                                    System.IO.Directory.CreateDirectory(CarpetaCE);

                                string CarpetaDestion = "D:\\OFICIOS_PERSONALIZADOS_CER\\" + objTramite.NumeroTramite.ToString() + ".pdf";

                                // Removes any earlier copy for the same number before writing.
                                // File.Delete raises no error when the file does not exist.
                                System.IO.File.Delete(CarpetaDestion);

                                System.IO.File.WriteAllBytes(CarpetaDestion, Imagen_Informe);
                                rutaDoc[c] = CarpetaDestion.ToString();

                                // Builds a quoted list with a trailing comma; for example, files
                                // 101 and 205 give "'101','205',".
                                sTramitesGrupales = sTramitesGrupales + "'" + objTramite.NumeroTramite.ToString() + "',";
                                c++;
                                byte[] pdfb2 = null;
                                // The PDF is read back from disk and passed to
                                // mtd_firmar_documento. sNumTramite is set to the file number just
                                // before that call.
                                pdfb2 = System.IO.File.ReadAllBytes(CarpetaDestion);
                                sNumTramite = objTramite.NumeroTramite.ToString();
                                mtd_firmar_documento(pdfb2);
                                // The user confirms whether signing worked. Yes is checked against
                                // the service with ConsultarDatosSolicitudVisaOficio. Either No or
                                // a "NO FIRMADO" reply abandons the whole run, clearing the group
                                // string and both lists and reloading. Files approved in earlier
                                // passes stay approved.
                                DialogResult Pregunta = MessageBox.Show("Se realizo el firmado del documento " + objTramite.NumeroTramite + " correctamente?", "Culminación Masiva", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (Pregunta == DialogResult.Yes)
                                {
                                    string Verificar;
                                    Verificar = Globales.ServicioRemoto.ConsultarDatosSolicitudVisaOficio(sNumTramite);

                                    if (Verificar == "NO FIRMADO")
                                    {
                                        MessageBox.Show("No se ha firmado el oficio del tramite " + objTramite.NumeroTramite + ", vuelva a intentarlo", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        sTramitesGrupales = "";
                                        lstTramiteParaAprobar = null;
                                        ListTramiteParaAproVinculada = null;
                                        CargarTramites();
                                        return;
                                    }
                                }
                                else if (Pregunta == DialogResult.No)
                                {
                                    MessageBox.Show("Volver a solicitar la aprobacion del tramite: " + objTramite.NumeroTramite, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    sTramitesGrupales = "";
                                    lstTramiteParaAprobar = null;
                                    ListTramiteParaAproVinculada = null;
                                    CargarTramites();
                                    return;
                                }



                                // Approval happens only after signing has been confirmed, and only
                                // when the first pre-record's EstadoPre is "A". The result of
                                // AprobarCulminarSOL is not read, so each such file is counted.
                                List<TramiteInmPre> ListTramiteInmPre01 = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(objTramite.NumeroTramite.ToString());
                                //**PRE-APROBADO
                                if (ListTramiteInmPre01.Count > 0)
                                {
                                    if (cmbEstado.Text == "Pre-Aprobado" && ListTramiteInmPre01[0].EstadoPre.Trim() == "A")
                                    {
                                        AprobarCulminarSOL(objTramite.NumeroTramite, "A");
                                        contador++;
                                    }

                                }
                            }
                            else
                            {
                                // The other states skip the letter and signing steps.
                                // DenegarCulminarSOL is called with the record's RequisitoAdjunto,
                                // and its false result breaks the loop as in PRR.
                                List<TramiteInmPre> ListTramiteInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(objTramite.NumeroTramite.ToString());
                                if (ListTramiteInmPre.Count > 0)
                                {
                                    //**PRE-DENEGADO
                                    if (cmbEstado.Text == "Pre-Denegado" && ListTramiteInmPre[0].EstadoPre.Trim() == "D")
                                    {
                                        if (!DenegarCulminarSOL(objTramite.NumeroTramite, "D", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                    if (cmbEstado.Text == "Pre-Sustraccion" && ListTramiteInmPre[0].EstadoPre.Trim() == "S")
                                    {
                                        if (!DenegarCulminarSOL(objTramite.NumeroTramite, "S", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                    if (cmbEstado.Text == "Pre-Desestimado" && ListTramiteInmPre[0].EstadoPre.Trim() == "E")
                                    {
                                        if (!DenegarCulminarSOL(objTramite.NumeroTramite, "E", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                    if (cmbEstado.Text == "Pre-Abandonado" && ListTramiteInmPre[0].EstadoPre.Trim() == "B")
                                    {
                                        if (!DenegarCulminarSOL(objTramite.NumeroTramite, "B", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                    if (cmbEstado.Text == "Pre-No Present" && ListTramiteInmPre[0].EstadoPre.Trim() == "N")
                                    {
                                        if (!DenegarCulminarSOL(objTramite.NumeroTramite, "N", ListTramiteInmPre[0].RequisitoAdjunto))
                                        {
                                            break;
                                        }
                                        contador++;
                                    }
                                }
                            }
                        }
                        //Para envio masivo de correos
                        if (contador > 0 && sTramitesGrupalesTodo != "")
                        {
                            // Registered once the loop is done, under the full "_"-joined list of
                            // every ticked file. A run stopped by No or an unsigned letter returns
                            // before this and registers no group.
                            int reginsertado = Globales.ServicioRemoto.RegistroTramiteGrupoNotificacion(55, sTramitesGrupalesTodo);
                            // The id returned by the group registration links this batch of
                            // notifications to it. The code "55_A" is used for the batch whatever
                            // state was chosen. The joined list is then cleared.
                            Globales.ServicioRemoto.RegistroTramiteNotificacionesPorLote(reginsertado, "55_A");
                            sTramitesGrupalesTodo = "";
                        }

                        // Shown after every confirmed SOL run, including one where no file matched
                        // and contador stayed 0.
                        MessageBox.Show("Se declararon como " + ObtenerNombreEstado() + " los Expedientes seleccionados.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Runs even when the user answered No to the first SOL prompt.
                    CargarTramites();
                }
            }
            #endregion

            // Reached only by runs that did not return earlier. Setting both names to null drops
            // the selection, so neither field keeps pointing at this run's files.
            lstTramiteParaAprobar = null;
            ListTramiteParaAproVinculada = null;
        }
    }
}
