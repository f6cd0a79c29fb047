/*
 * Lets a user pick active reviewers, spread a queue of expedientes among them, and then browse the
 * schedules this produces. BuscarExpedientes fills the shared field m_ExpedientesRevBusqueda from
 * the remote service for the chosen date range and tramite type. btnDestribuir_Click then reads
 * the reviewers bound to lstRevSelecc and the rows of dgTramites. It saves a ProgramacionRev
 * header and its ProgramacionRevDet lines, then assigns each expediente either to the reviewer
 * entered on its row (manual) or in rotation (automatic). CargarProgramacion, BuscarProgramacion
 * and CargarProgramacionDet load saved schedules and their detail lines into the grids, sharing
 * ent_programacionRev1 and the totals labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Negocio;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmAsignarUsuariosRevisores : Form
    {

        /// <summary>
        /// Fills ckusuarios with active reviewers. Only when k and j are both 1 does it merge lists
        /// from several dependency codes, chosen by the configured dependency. When k is 1 but j is
        /// not, or the configured dependency matches none of the listed codes, the list stays
        /// empty. Any other k loads only the reviewers of the configured dependency.
        /// </summary>
        void ListarRevisoresActivos(int j, int k)
        {
            // A new list on every call, so reviewers from an earlier call never carry over into
            // the binding.
            m_revisor = new List<UsuarioRevisor>();
            if (k == 1)
            {
                if (j == 1)
                {
                    List<UsuarioRevisor> m_revisores_mcc_25 = new List<UsuarioRevisor>();
                    List<UsuarioRevisor> m_revisores_mcc_26 = new List<UsuarioRevisor>();
                    List<UsuarioRevisor> m_revisores_mcc_112 = new List<UsuarioRevisor>();

                    // Each branch calls RevisorListadoActivos once per code and appends the
                    // results in call order; nothing removes repeats, so a reviewer returned by
                    // two calls appears twice. Example: for "112", with 2, 1 and 3 reviewers
                    // returned for "27", "26" and "112", m_revisor ends with 6 entries in that
                    // order.
                    if (Globales.DependenciaConfigurada.Trim() == "112")
                    {
                        m_revisores_mcc_25 = Globales.ServicioRemoto.RevisorListadoActivos("27");
                        m_revisores_mcc_26 = Globales.ServicioRemoto.RevisorListadoActivos("26");
                        m_revisores_mcc_112 = Globales.ServicioRemoto.RevisorListadoActivos("112");

                        for (int i = 0; i < m_revisores_mcc_25.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_25[i]);
                        }

                        for (int i = 0; i < m_revisores_mcc_26.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_26[i]);
                        }

                        for (int i = 0; i < m_revisores_mcc_112.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_112[i]);
                        }
                    }

                    else if (Globales.DependenciaConfigurada.Trim() == "15")
                    {
                        // The "15", "62", "40" and "20" branches follow the same two-call pattern:
                        // the dependency's own code first, then a second code, appended in that
                        // order.
                        m_revisores_mcc_25 = Globales.ServicioRemoto.RevisorListadoActivos("15");
                        m_revisores_mcc_26 = Globales.ServicioRemoto.RevisorListadoActivos("MCC");
                        for (int i = 0; i < m_revisores_mcc_25.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_25[i]);
                        }

                        for (int i = 0; i < m_revisores_mcc_26.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_26[i]);
                        }
                    }
                    else if (Globales.DependenciaConfigurada.Trim() == "62")
                    {
                        m_revisores_mcc_25 = Globales.ServicioRemoto.RevisorListadoActivos("62");
                        m_revisores_mcc_26 = Globales.ServicioRemoto.RevisorListadoActivos("ILO");
                        for (int i = 0; i < m_revisores_mcc_25.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_25[i]);
                        }

                        for (int i = 0; i < m_revisores_mcc_26.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_26[i]);
                        }
                    }
                    else if (Globales.DependenciaConfigurada.Trim() == "40")
                    {
                        m_revisores_mcc_25 = Globales.ServicioRemoto.RevisorListadoActivos("40");
                        m_revisores_mcc_26 = Globales.ServicioRemoto.RevisorListadoActivos("MCH");
                        for (int i = 0; i < m_revisores_mcc_25.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_25[i]);
                        }

                        for (int i = 0; i < m_revisores_mcc_26.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_26[i]);
                        }
                    }
                    else if (Globales.DependenciaConfigurada.Trim() == "20")
                    {
                        m_revisores_mcc_25 = Globales.ServicioRemoto.RevisorListadoActivos("20");
                        m_revisores_mcc_26 = Globales.ServicioRemoto.RevisorListadoActivos("MCT");
                        for (int i = 0; i < m_revisores_mcc_25.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_25[i]);
                        }

                        for (int i = 0; i < m_revisores_mcc_26.Count; i++)
                        {
                            m_revisor.Add(m_revisores_mcc_26[i]);
                        }
                    }
                }
            }
            else
            {
                // Here the configured dependency is passed as it is, without the Trim used in the
                // comparisons above.
                m_revisor = Globales.ServicioRemoto.RevisorListadoActivos(Globales.DependenciaConfigurada); ;
            }

            // "Login" and "nIdRevisor" are resolved by name at run time, so they must keep
            // matching UsuarioRevisor property names; the compiler does not check them.
            ckusuarios.DataSource = m_revisor;
            ckusuarios.DisplayMember = "Login";
            ckusuarios.ValueMember = ("nIdRevisor");
            // The count label and the select-all checkbox follow the list size, so select-all is
            // disabled whenever no reviewer was found.
            lblnumreg2.Text = (m_revisor.Count).ToString();

            if (m_revisor.Count > 0)
            {
                chkSelecAllusuario.Enabled = true;
            }
            else
            {
                chkSelecAllusuario.Enabled = false;
            }
        }

        /// <summary>
        /// Validates the selection, asks for confirmation, then writes the schedule header, its
        /// detail lines and one assignment per expediente through the remote service. Every early
        /// return happens before anything is saved. Any exception lands in the catch and is shown
        /// as a message; calls already sent to the service before the exception are not reversed in
        /// this method.
        /// </summary>
        private void btnDestribuir_Click(object sender, EventArgs e)
        {
            try
            {
                // vanMarca is the rotation position in the reviewer list for automatic mode;
                // m_expIndex counts grid rows and is used as a position into
                // m_ExpedientesRevBusqueda.
                int vanMarca = 0;
                int m_expIndex = 0;
                int totalExpedientes = 0;
                // The tab switch runs before any check, so it happens even when validation returns
                // early.
                tabControl.SelectedTab = tabControl.TabPages[1];


                // Set y Ciclo para selecion de expedientes a destribuir a los revisores
                List<ProgramacionRevDet> ent_programacionDet = new List<ProgramacionRevDet>();
                ProgramacionRev ent_progRev = new ProgramacionRev();
                List<UsuarioRevisor> m_revi = new List<UsuarioRevisor>();
                List<UsuarioRevisor> m_SetNoPermiteOtrasDependencias = new List<UsuarioRevisor>();

                // The cast yields the same list object that lstRevSelecc is bound to, not a copy,
                // so the removals in the manual branch change that bound list. A DataSource of
                // another type makes the cast throw, which the catch reports.
                m_SetNoPermiteOtrasDependencias = (List<UsuarioRevisor>)lstRevSelecc.DataSource;

                if (m_SetNoPermiteOtrasDependencias == null)
                {
                    MessageBox.Show("Seleccionar revisores para la distribución", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }

                // A null DataSource and an empty list produce the same warning.
                if (m_SetNoPermiteOtrasDependencias.Count <= 0)
                {
                    MessageBox.Show("Seleccionar revisores para la distribución", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // An empty queue grid stops the distribution before any mode-specific work.
                if (dgTramites.Rows.Count <= 0)
                {
                    MessageBox.Show("No se encontro expedientes en la cola", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                int x = 0;
                string DependenciaActual = "";
                // Every row's second cell must equal the user shown in cboxUsuario. The first row
                // that differs stops the whole distribution with a warning.
                foreach (DataGridViewRow c in dgTramites.Rows)
                {
                    if (c.Cells[1].Value.ToString() != cboxUsuario.Text.ToString())
                    {
                        x = 1;
                        MessageBox.Show("Solo es Permitido Distribuir un Revisor a la Vez.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        // DependenciaActual keeps the previous row's value, so a change between
                        // consecutive rows sets x, which is tested after the loop.
                        if (DependenciaActual == "" || DependenciaActual == c.Cells[1].Value.ToString())
                        {
                        }
                        else
                        {
                            x = 1;
                        }
                        DependenciaActual = c.Cells[1].Value.ToString();
                    }
                }
                if (x > 0)
                {
                    MessageBox.Show("Solo es Permitido Distribuir un Revisor a la Vez.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Automatic mode counts rows whose chkDestribuir cell converts to true; a cell
                // that was never set is null and counts as unchecked. The count becomes the
                // expediente total of the schedule header.
                if (rbtnAutomatico.Checked)
                {
                    int k = 0;
                    foreach (DataGridViewRow fila in dgTramites.Rows)
                    {
                        object chkvalor = fila.Cells["chkDestribuir"].Value;
                        ExpedienteRevisor m_exp = new ExpedienteRevisor();

                        if (chkvalor != null)
                        {
                            bool valor = Convert.ToBoolean(chkvalor);
                            if (valor != false)
                            {
                                k = k + 1;//el numero de expedientes que estan chekeaddos
                            }
                        }
                    }
                    totalExpedientes = k;

                    if (k <= 0)
                    {
                        MessageBox.Show("Debe seleccionar los expedientes a distribuir.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }


                    // In automatic mode every selected reviewer takes part, whether or not any row
                    // names them.
                    m_revi = m_SetNoPermiteOtrasDependencias;
                }
                else
                {
                    // Manual mode counts the rows that carry a reviewer id in dgcIdRevDest,
                    // whatever their checkbox shows.
                    int k = 0;
                    foreach (DataGridViewRow fila in dgTramites.Rows)
                    {
                        object chkvalor = fila.Cells["dgcIdRevDest"].Value;
                        ExpedienteRevisor m_exp = new ExpedienteRevisor();

                        if (chkvalor != null)
                        {
                            k = k + 1;//el numero de expedientes que estan chekeaddos
                        }
                    }
                    totalExpedientes = k;

                    if (k <= 0)
                    {
                        MessageBox.Show("Debe asignar los expedientes a los revisores a distribuir.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Builds m_revi from the selected reviewers whose nidUsuario, as text, equals
                    // the trimmed id on a row. Each match is moved out of the selected list, so a
                    // reviewer named on several rows joins m_revi only once. With rows naming
                    // users 7, 7 and 9, m_revi gets 7 and 9. An id that matches no selected
                    // reviewer adds nothing.
                    foreach (DataGridViewRow fila in dgTramites.Rows)
                    {
                        object idrevisordestribuir = fila.Cells["dgcIdRevDest"].Value;
                        if (idrevisordestribuir != null)
                        {
                            foreach (UsuarioRevisor usuariorevisor in m_SetNoPermiteOtrasDependencias)
                            {
                                string valorIdUsuarioRevisordest = idrevisordestribuir.ToString().Trim();
                                string valorIdUsuarioRevisor = usuariorevisor.nidUsuario.ToString();

                                if (valorIdUsuarioRevisordest == valorIdUsuarioRevisor)
                                {
                                    // The break follows the removal at once, so the foreach never
                                    // advances over the list it has just changed.
                                    m_SetNoPermiteOtrasDependencias.Remove(usuariorevisor);
                                    m_revi.Add(usuariorevisor);
                                    break;
                                }
                            }
                        }
                    }
                }

                // Consulta para saber si esta seguro de Distribuir
                DialogResult msg = MessageBox.Show("¿Desea Distribuir?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                
                // DialogResult.Yes converts to the text "Yes". Any other answer skips the whole
                // write phase and goes straight to the refresh at the end.
                if (Convert.ToString(msg) == "Yes")
                {

                    /*--------------Validar expedientes en un etapa permitida------------*/
                    foreach (DataGridViewRow fila in dgTramites.Rows)
                    {
                        // Before anything is written, each row is checked when the type chosen in
                        // ctlTipoTramite is 55. The last stage returned for the row's tramite
                        // number (column 3) must be the evaluation stage from ParametroMaestro
                        // with state "I"; otherwise the method stops with nothing saved. Other
                        // types skip this check.
                        string sNumeroTramite = fila.Cells[3].Value.ToString();
                        int tipoTramite = ((int)ctlTipoTramite.Tag);
                        if (sNumeroTramite != null)
                        {
                            if (tipoTramite == 55)
                            {
                                List<EtapaTramiteInm> ent_etapatramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(sNumeroTramite);
                                EtapaTramiteInm ent = new EtapaTramiteInm();
                                if (ent_etapatramite.Count > 0)
                                {
                                    // The last element of the returned list is treated as the
                                    // current stage. With an empty list, a newly created
                                    // EtapaTramiteInm is compared instead.
                                    ent = ent_etapatramite[(ent_etapatramite.Count - 1)];
                                }
                                if (ent.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) || ent.Estado != "I")
                                {
                                    MessageBox.Show("El expediente no se encuentra en la etapa de evaluación.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }


                            }
                        }
                    }



                    // One detail line per participating reviewer, each stamped with the server
                    // date from FechaActual.
                    foreach (UsuarioRevisor revisor in m_revi)
                    {
                        ProgramacionRevDet ent_programacionevDetalle = new ProgramacionRevDet();

                        ent_programacionevDetalle.NIdRevisor = revisor.nIdRevisor;
                        ent_programacionevDetalle.NIdUsuario = revisor.nidUsuario;
                        ent_programacionevDetalle.DFechaAutoriza = Globales.ServicioRemoto.FechaActual();
                        ent_programacionevDetalle.NOpcion = Convert.ToInt16(1);
                        ent_programacionDet.Add(ent_programacionevDetalle);
                    }

                    // The header is saved before the details because ProgramacionRev returns the
                    // new schedule id in _nIdProgram. Every detail line and every expediente
                    // assignment below carries that id.
                    ent_progRev.DFecProgram = Globales.ServicioRemoto.FechaActual();
                    ent_progRev.NOpcion = Convert.ToInt16(1);
                    // NNumExped is the row count from the chosen mode, while nNumeroRevisores
                    // counts m_revi. In manual mode, rows naming users 7, 7 and 9 give 3
                    // expedientes and 2 reviewers.
                    ent_progRev.NNumExped = totalExpedientes;

                    ent_progRev.nNumeroRevisores = m_revi.Count;

                    Globales.ServicioRemoto.ProgramacionRev(ent_progRev, out _nIdProgram);

                    // Actualiza _nIdProgram de ent_programacion
                    for (int i = 0; i < ent_programacionDet.Count; i++)
                    {
                        ent_programacionDet[i].NIdProgram = (_nIdProgram);
                    }
                    // The details are sent in a single call, only after each line carries the new
                    // schedule id.
                    Globales.ServicioRemoto.ProgramacionReDet(ent_programacionDet);

                    m_SetNoPermiteOtrasDependencias = null;
                    m_revi = null;

                    if (rbtnManual.Checked)
                    {
                        int vanvuelta = 0;
                        // Manual mode looks up every row's expediente again, assigned or not, by
                        // tramite number and that row's own dgcTipoTramite. The lookup is
                        // restricted to the configured dependency only when chkSoloDependencia is
                        // checked; otherwise an empty string is passed. Type 55 uses the
                        // individual lookup. Each lookup replaces the m_ExpedientesRevBusqueda
                        // field, and only its first entry is used.
                        foreach (DataGridViewRow fila in dgTramites.Rows)
                        {
                            object idrevisordestribuir = fila.Cells["dgcIdRevDest"].Value;
                            string DependenciaMaestro = "";

                            if (chkSoloDependencia.Checked)
                            {
                                DependenciaMaestro = Globales.DependenciaConfigurada;
                            }
                            List<ExpedienteRevisor> m_ExpedientesRevBusqueda2 = new List<ExpedienteRevisor>();
                            int tipoTramite = Convert.ToInt32(fila.Cells["dgcTipoTramite"].Value.ToString());
                            if (tipoTramite == 55)
                            {
                                m_ExpedientesRevBusqueda = Globales.ServicioRemoto.ExpedienteListarRevisorExpedienteIndividual(fila.Cells[3].Value.ToString(), DependenciaMaestro.Trim(), tipoTramite);
                            }
                            else
                            {
                                m_ExpedientesRevBusqueda = Globales.ServicioRemoto.ExpedienteListarRevisorExpediente(fila.Cells[3].Value.ToString(), DependenciaMaestro.Trim(), tipoTramite);
                            }
                            ExpedienteRevisor m_ExpedienteRevisor = new ExpedienteRevisor();

                            if (idrevisordestribuir != null)
                            {
                                // For a row with a reviewer id, the history record is written
                                // first. Then the expediente is assigned to that id with this
                                // schedule's id and date, and the schedule detail is refreshed
                                // through ActualizarDatosRevDet.
                                Globales.ServicioRemoto.RegistrarHistorialResignador(m_ExpedientesRevBusqueda[0].nIdverifExp);
                                //Actualizar el estado del expediente para que ya no aparesca en la consulta
                                m_ExpedienteRevisor.nIdverifExp = m_ExpedientesRevBusqueda[0].nIdverifExp;
                                m_ExpedienteRevisor.sNumeroTramite = m_ExpedientesRevBusqueda[0].sNumeroTramite;
                                m_ExpedienteRevisor.DFechaProgram = ent_progRev.DFecProgram;
                                m_ExpedienteRevisor.NIdProgram = _nIdProgram;
                                m_ExpedienteRevisor.opcion = Convert.ToInt32(4);
                                // The designated operator is the dgcIdRevDest value itself, the
                                // same user id that was matched against nidUsuario when m_revi was
                                // built.
                                m_ExpedienteRevisor.nIdOperadorDesig = (Convert.ToInt32(fila.Cells["dgcIdRevDest"].Value));
                                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_ExpedienteRevisor, out _nIdExpRev);
                                Globales.ServicioRemoto.ActualizarDatosRevDet(_nIdProgram.ToString());
                                vanvuelta++;
                            }


                            m_expIndex++;

                        }
                    }

                    // Automatic mode reads the selected reviewers again from lstRevSelecc and
                    // hands out checked rows in rotation. vanMarca wraps to 0 once it passes the
                    // last reviewer: with 3 reviewers and 7 checked rows, positions 0, 1, 2, 0, 1,
                    // 2, 0 receive them, so the first reviewer gets one more than the others.
                    if (!rbtnManual.Checked)
                    {
                        // Seteando valores para la distribución
                        List<UsuarioRevisor> m_datoRevisor = new List<UsuarioRevisor>();
                        m_datoRevisor = ((List<UsuarioRevisor>)lstRevSelecc.DataSource);

                        List<ExpedienteRevisor> m_chkDistribuir = new List<ExpedienteRevisor>();
                        foreach (DataGridViewRow fila in dgTramites.Rows)
                        {
                            object chkvalor = fila.Cells["chkDestribuir"].Value;

                            if (chkvalor != null)
                            {
                                if ((bool)chkvalor == true)
                                {
                                    // m_expIndex still starts at 0 here, because the manual loop
                                    // runs only when rbtnManual is checked. It advances on every
                                    // row, checked or not, so row n is paired with entry n of
                                    // m_ExpedientesRevBusqueda; that pairing holds only while the
                                    // grid lists the expedientes in the same order as that field.
                                    Globales.ServicioRemoto.RegistrarHistorialResignador(m_ExpedientesRevBusqueda[m_expIndex].nIdverifExp);
                                    if (vanMarca > m_datoRevisor.Count - 1)
                                    {
                                        vanMarca = 0;
                                    }
                                    ExpedienteRevisor m_ExpedienteRevisor = new ExpedienteRevisor();
                                    //Actualizar el estado del expediente para que ya no aparesca en la consulta
                                    m_ExpedienteRevisor.nIdverifExp = m_ExpedientesRevBusqueda[m_expIndex].nIdverifExp;
                                    m_ExpedienteRevisor.sNumeroTramite = m_ExpedientesRevBusqueda[m_expIndex].sNumeroTramite;
                                    m_ExpedienteRevisor.DFechaProgram = ent_progRev.DFecProgram;
                                    m_ExpedienteRevisor.NIdProgram = _nIdProgram;
                                    m_ExpedienteRevisor.opcion = Convert.ToInt32(4);
                                    // Automatic assignments store nidUsuario as the designated
                                    // operator, the same kind of id the manual mode takes from
                                    // dgcIdRevDest.
                                    m_ExpedienteRevisor.nIdOperadorDesig = (Convert.ToInt32(m_datoRevisor[vanMarca].nidUsuario));
                                    m_chkDistribuir.Add(m_ExpedienteRevisor);

                                    Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_ExpedienteRevisor, out _nIdExpRev);
                                    Globales.ServicioRemoto.ActualizarDatosRevDet(_nIdProgram.ToString());

                                    vanMarca++;
                                }
                            }
                            m_expIndex++;
                        }

                        ent_programacionDet = null;
                        ent_progRev = null;
                        // Both mode buttons are re-enabled after an automatic run.
                        rbtnAutomatico.Enabled = true;
                        rbtnManual.Enabled = true;

                        m_revi = null;
                        m_SetNoPermiteOtrasDependencias = null;

                    }

                    // After a confirmed distribution the button is disabled, the view moves to the
                    // third tab and the mode returns to manual. The search below enables the
                    // button again only if expedientes remain.
                    btnDestribuir.Enabled = false;
                    tabControl.SelectedTab = tabControl.TabPages[2];
                    rbtnManual.Checked = true;
                    lblNumeroUsuario.Text = "";
                }
                // Runs whatever the confirmation answer was, refreshing m_ExpedientesRevBusqueda
                // and the distribute button. The validation returns above skip it.
                BuscarExpedientes();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Any exception from the search is caught and discarded, so a failed search ends without a
        /// message.
        /// </summary>
        private void btnBuscarFecha_Click(object sender, EventArgs e)
        {
            try
            {
                BuscarExpedientes();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Rebuilds m_ExpedientesRevBusqueda for the date range and tramite type. A tramite type is
        /// required: without one the user is warned and focus moves to ctlTipoTramite. The cast of
        /// ctlTipoTramite.Tag to int requires the Tag to hold a boxed int.
        /// </summary>
        void BuscarExpedientes()
        {
            if (ctlTipoTramite.Text != "")
            {
                list_expedienteRevisor = null;
                list_expedienteRevisor = new List<ExpedienteRevisor>();
                string Verificador = "0";

                // The configured dependency is read back from the service, and its trimmed
                // IdDependencia picks the source. "25" gets combined queries; any other code gets
                // one query with verifier "1".
                Dependencia dependenciacentral = new Dependencia();
                dependenciacentral = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                //********MCC EXP SIMPLES
                if (dependenciacentral.IdDependencia.Trim() != "25")
                {
                    Verificador = "1";
                    list_expedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorPorFecha(dpFechaInicial.Value, dpFechaFinal.Value, (int)ctlTipoTramite.Tag, Globales.DependenciaConfigurada, Verificador);
                }

                //********CENTRAL PARDEMIC
                if (dependenciacentral.IdDependencia.Trim() == "25")
                {
                    List<ExpedienteRevisor> m_expedienteRevisor_MCC = new List<ExpedienteRevisor>();
                    // For "25", the lists for verifiers "2" and "3" of the configured dependency
                    // are always fetched. The lists for dependencies "90", "101" and "102" are
                    // fetched only when chkSoloDependencia is unchecked and the user holds the
                    // matching permission; otherwise they stay empty. All five are concatenated in
                    // that order.
                    m_expedienteRevisor_MCC = Globales.ServicioRemoto.ExpedienteListarRevisorPorFecha(dpFechaInicial.Value, dpFechaFinal.Value, (int)ctlTipoTramite.Tag, Globales.DependenciaConfigurada, "2");

                    List<ExpedienteRevisor> m_expedienteRevisor_MCC_PARDEMIC = new List<ExpedienteRevisor>();
                    m_expedienteRevisor_MCC_PARDEMIC = Globales.ServicioRemoto.ExpedienteListarRevisorPorFecha(dpFechaInicial.Value, dpFechaFinal.Value, (int)ctlTipoTramite.Tag, Globales.DependenciaConfigurada, "3");

                    List<ExpedienteRevisor> m_expedienteRevisor_MIR = new List<ExpedienteRevisor>();
                    if (chkSoloDependencia.Checked == false && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
                    {
                        m_expedienteRevisor_MIR = Globales.ServicioRemoto.ExpedienteListarRevisorPorFecha(dpFechaInicial.Value, dpFechaFinal.Value, (int)ctlTipoTramite.Tag, "90", "1");
                    }

                    List<ExpedienteRevisor> m_expedienteRevisor_LO = new List<ExpedienteRevisor>();
                    if (chkSoloDependencia.Checked == false && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
                    {
                        m_expedienteRevisor_LO = Globales.ServicioRemoto.ExpedienteListarRevisorPorFecha(dpFechaInicial.Value, dpFechaFinal.Value, (int)ctlTipoTramite.Tag, "101", "1");
                    }

                    List<ExpedienteRevisor> m_expedienteRevisor_LS = new List<ExpedienteRevisor>();
                    if (chkSoloDependencia.Checked == false && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                    {
                        m_expedienteRevisor_LS = Globales.ServicioRemoto.ExpedienteListarRevisorPorFecha(dpFechaInicial.Value, dpFechaFinal.Value, (int)ctlTipoTramite.Tag, "102", "1");
                    }

                    List<ExpedienteRevisor> alist_expedienteRevisor = new List<ExpedienteRevisor>();
                    alist_expedienteRevisor.AddRange(m_expedienteRevisor_MCC);
                    alist_expedienteRevisor.AddRange(m_expedienteRevisor_MCC_PARDEMIC);
                    alist_expedienteRevisor.AddRange(m_expedienteRevisor_MIR);
                    alist_expedienteRevisor.AddRange(m_expedienteRevisor_LO);
                    alist_expedienteRevisor.AddRange(m_expedienteRevisor_LS);

                    list_expedienteRevisor = alist_expedienteRevisor;

                }

                // A member filter on idDependencia then narrows the list. With chkSoloDependencia
                // checked, only the configured dependency is matched.
                if (chkSoloDependencia.Checked)
                {
                    MemberMatch<ExpedienteRevisor> SelExpDependenciaActual = new MemberMatch<ExpedienteRevisor>();
                    SelExpDependenciaActual.FindClasses.Add(new FindClass("idDependencia", Globales.DependenciaConfigurada.Trim(), TipoComparacion.Igual));
                    m_ExpedientesRevBusqueda = list_expedienteRevisor.FindAll(SelExpDependenciaActual.Match);
                }

                // Otherwise the filter starts with the configured dependency and gets one more
                // FindClass per permitted dependency. The second FindAll, run after those
                // additions, is the result kept. How several FindClass entries combine is decided
                // by MemberMatch.
                if (!chkSoloDependencia.Checked)
                {
                    MemberMatch<ExpedienteRevisor> SelExpDependencia = new MemberMatch<ExpedienteRevisor>();
                    SelExpDependencia.FindClasses.Add(new FindClass("idDependencia", Globales.DependenciaConfigurada.Trim(), TipoComparacion.Igual));

                    m_ExpedientesRevBusqueda = list_expedienteRevisor.FindAll(SelExpDependencia.Match);

                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
                    {
                        SelExpDependencia.FindClasses.Add(new FindClass("idDependencia", "90", TipoComparacion.Igual));
                    }

                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
                    {
                        SelExpDependencia.FindClasses.Add(new FindClass("idDependencia", "101", TipoComparacion.Igual));
                    }
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                    {
                        SelExpDependencia.FindClasses.Add(new FindClass("idDependencia", "102", TipoComparacion.Igual));
                    }

                    m_ExpedientesRevBusqueda = list_expedienteRevisor.FindAll(SelExpDependencia.Match);

                }

                // Newest registration first. The property is named as a string, so a rename of
                // dFechaRegistro is not caught at compile time.
                MemberComparer<ExpedienteRevisor> org_c_FechaRegistro = new MemberComparer<ExpedienteRevisor>();
                org_c_FechaRegistro.SortClasses.Add(new SortClass("dFechaRegistro", SortDirection.Descending));
                m_ExpedientesRevBusqueda.Sort(org_c_FechaRegistro);

                // The automatic-mode setup runs only after filtering and sorting are done.
                if (rbtnAutomatico.Checked)
                {
                    DefualtProgramacionAutomaticoManual();
                }

                // An empty result also disables chkTodoExp, but a non-empty one leaves that
                // checkbox as it was.
                if (m_ExpedientesRevBusqueda.Count > 0)
                {
                    btnDestribuir.Enabled = true;
                }
                else
                {
                    btnDestribuir.Enabled = false;
                    chkTodoExp.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show("Debe ingresar el tipo de trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ctlTipoTramite.Focus();


            }
        }

        /// <summary>
        /// Loads saved schedules for the date range, using the same dependency split as
        /// BuscarExpedientes: verifier "1" for other codes, "2" and "3" combined for "25", and no
        /// permission-based extra dependencies. The result is sorted newest first by DFecProgram,
        /// bound to dgProgramacionRev, and its count is shown.
        /// </summary>
        void CargarProgramacion(DateTime _nFechaInicial, DateTime _nFechaFinal)
        {
            string Verificador = "0";
            Dependencia dependenciacentral = new Dependencia();
            dependenciacentral = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

            //********MCC EXP SIMPLES
            if (dependenciacentral.IdDependencia.Trim() != "25")
            {
                Verificador = "1";
                ent_programacionRev1 = Globales.ServicioRemoto.ProgramacionRevList(_nFechaInicial, _nFechaFinal, Globales.DependenciaConfigurada, Verificador);
            }

            //********CENTRAL PARDEMIC
            if (dependenciacentral.IdDependencia.Trim() == "25")
            {
                List<ProgramacionRev> m_expedienteRevisor_MCC = new List<ProgramacionRev>();
                m_expedienteRevisor_MCC = Globales.ServicioRemoto.ProgramacionRevList(_nFechaInicial, _nFechaFinal, Globales.DependenciaConfigurada, "2");

                List<ProgramacionRev> m_expedienteRevisor_MCC_PARDEMIC = new List<ProgramacionRev>();
                m_expedienteRevisor_MCC_PARDEMIC = Globales.ServicioRemoto.ProgramacionRevList(_nFechaInicial, _nFechaFinal, Globales.DependenciaConfigurada, "3");

                List<ProgramacionRev> alist_expedienteRevisor = new List<ProgramacionRev>();
                alist_expedienteRevisor.AddRange(m_expedienteRevisor_MCC);
                alist_expedienteRevisor.AddRange(m_expedienteRevisor_MCC_PARDEMIC);

                ent_programacionRev1 = alist_expedienteRevisor;

            }

            MemberComparer<ProgramacionRev> org_c_Programacion = new MemberComparer<ProgramacionRev>();
            org_c_Programacion.SortClasses.Add(new SortClass("DFecProgram", SortDirection.Descending));
            ent_programacionRev1.Sort(org_c_Programacion);

            dgProgramacionRev.DataSource = ent_programacionRev1;
            lblTotalDetalle.Text = (ent_programacionRev1.Count).ToString();

            // An empty result disables printing and clears both detail grids and their totals, so
            // no rows from an earlier schedule stay on screen.
            if (ent_programacionRev1.Count > 0)
            {
                btnImprimir.Enabled = true;
            }
            else
            {
                btnImprimir.Enabled = false;
                lblTotalProgramacion.Text = "0";
                dgDetalleProgramRevDet.DataSource = null;
                dgDetalleProgramRevDet.Update();
                lblTotalExpRevisor.Text = "0";
                dgwTramitesAsignados.DataSource = null;
                dgwTramitesAsignados.Update();
            }
        }

        /// <summary>
        /// Same sorting, binding and clearing as CargarProgramacion, but the list comes from a
        /// lookup by schedule number instead of a date range.
        /// </summary>
        void BuscarProgramacion(int nIdProgramacion)
        {
            ent_programacionRev1 = Globales.ServicioRemoto.BuscarProgramacionPorNumero(nIdProgramacion);
            MemberComparer<ProgramacionRev> org_c_Programacion = new MemberComparer<ProgramacionRev>();
            org_c_Programacion.SortClasses.Add(new SortClass("DFecProgram", SortDirection.Descending));
            ent_programacionRev1.Sort(org_c_Programacion);

            dgProgramacionRev.DataSource = ent_programacionRev1;
            lblTotalDetalle.Text = (ent_programacionRev1.Count).ToString();

            if (ent_programacionRev1.Count > 0)
            {
                btnImprimir.Enabled = true;
            }
            else
            {
                btnImprimir.Enabled = false;
                lblTotalProgramacion.Text = "0";
                dgDetalleProgramRevDet.DataSource = null;
                dgDetalleProgramRevDet.Update();
                lblTotalExpRevisor.Text = "0";
                dgwTramitesAsignados.DataSource = null;
                dgwTramitesAsignados.Update();
            }
        }
        /// <summary>
        /// Loads the detail lines of one schedule into dgDetalleProgramRevDet. It leaves the totals
        /// labels and the assigned-tramite grid untouched.
        /// </summary>
        void CargarProgramacionDet(int _nIdProgram)
        {
            ent_programacionRevDet = Globales.ServicioRemoto.ProgramacionRevDetList(_nIdProgram);

            dgDetalleProgramRevDet.DataSource = ent_programacionRevDet;
        }

    }
}
