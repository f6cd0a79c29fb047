/*
 * Loads immigration tramites or expedientes for a date range, lets the operator receive, associate
 * persons with or distribute them, and prints a report of what was processed. CargarTramites is
 * the entry point: it clears cached collections through LimpiarObjetos, sets m_tipo through
 * ValidarOpcion, shows or hides grids, buttons and menus by m_tipo, and then calls CargarTodos,
 * CargarRecibir or CargarAsociarDistribuir. ProcesarRecibir and ProcesarDistribuir copy the
 * checked grid rows into m_colExpedientesSeleccionado or m_colTramiteInmSeleccionado.
 * ImprimirRecibir and ImprimirTramiteDistribuido turn those lists into report rows, and they show
 * a warning while the matching list is null. Remote work goes through Globales.ServicioRemoto, and
 * caught exceptions are passed to SimException.LanzarError.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmListaSecretaria : Form
    {
        #region "   Métodos predeterminados..."
        /// <summary>
        /// Fetches the mesa de partes tramite types and preselects the first one in the
        /// ctlTipoTramite fields. If the list is empty, index 0 throws, and the exception is
        /// reported through LanzarError, leaving the fields unchanged.
        /// </summary>
        private void LLenarMaestro()
        {
            try
            {

                m_colTipoTramite = Globales.ServicioRemoto.TipoTramiteListarMesaPartes();
                // Tag holds the id boxed as an int. The (int)ctlTipoTramite.Tag unboxing in the
                // loaders and in ImprimirTramiteDistribuido depends on that type.
                ctlTipoTramite.Tag = m_colTipoTramite[0].IdTipoTramite;
                ctlTipoTramite.Text = m_colTipoTramite[0].Sigla;
                ctlDesTipo.Text = m_colTipoTramite[0].Descripcion;
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
            }
        }
        #endregion

        #region "   Infraestructura del proceso..."
        /// <summary>
        /// Rebuilds the screen for the selected option. LimpiarObjetos runs before ValidarOpcion,
        /// and ValidarOpcion must run before the toggles below, because each toggle reads m_tipo.
        /// </summary>
        private void CargarTramites()
        {
            this.LimpiarObjetos();
            this.ValidarOpcion();

            // Only mode "R" uses the dependency checkbox and the expediente grid. All other modes
            // show the tramite grid.
            ctlDependencia.Visible = (m_tipo == "R");

            ctlTablaExpedientes.Visible = (m_tipo == "R");
            ctlTablaTramites.Visible = (m_tipo != "R");

            if (m_tipo != "R")
            {
                // Outside "R" the type list is replaced by TipoTramiteListarPorTipo("I", true). In
                // "R" it uses the same mesa de partes list that LLenarMaestro loads.
                m_colTipoTramite = Comun.Globales.ServicioRemoto.TipoTramiteListarPorTipo("I", true);
                // The operator and selection columns appear only in "D", the mode in which
                // ProcesarDistribuir reads SeleccionColumn and IdOperadorColumn.
                ctlTablaTramites.Columns["OperadorColumn"].Visible = (m_tipo == "D");
                ctlTablaTramites.Columns["SeleccionColumn"].Visible = (m_tipo == "D");
                ctlTablaTramites.Columns["operador"].Width = 130;
            }
            else
            {
                m_colTipoTramite = Comun.Globales.ServicioRemoto.TipoTramiteListarMesaPartes();
            }
            cmdProcesar.Visible = (m_tipo == "R" || m_tipo == "D");
            cmdImprimir.Visible = (m_tipo == "R" || m_tipo == "D");
            asigancionMultipleToolStripMenuItem.Visible = (m_tipo == "T");
            asignarAToolStripMenuItem.Visible = (m_tipo == "D");
            chkSeleccionar.Visible = (m_tipo == "R" || m_tipo == "D");
            // Sets the caption: "Recepcionar" in "R", "Distribuir" in "D" through the next line,
            // and "Procesar" otherwise, although the button is hidden in the other modes.
            this.cmdProcesar.Text = m_tipo == "R" ? "Recepcionar" : "Procesar";
            if (m_tipo == "D") this.cmdProcesar.Text = "Distribuir";
            personaContextMenuStrip.Enabled = (m_tipo == "A");
            ctlTablaTramites.MultiSelect = false;
            ctlTablaExpedientes.MultiSelect = false;

            // "A" and "D" share one loader, and after loading they differ only in whether
            // cmdProcesar is enabled. If m_tipo matches no case, no data is loaded.
            switch (m_tipo)
            {
                case "T":
                    this.CargarTodos();
                    break;
                case "R":
                    this.CargarRecibir();
                    break;
                case "A":
                    this.CargarAsociarDistribuir();
                    break;
                case "D":
                    this.CargarAsociarDistribuir();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets m_tipo from the first checked option, tested in the order ctlTodos, ctlRecepcionar,
        /// ctlAsociar, ctlDistribuir. If none is checked, m_tipo keeps its previous value.
        /// </summary>
        private void ValidarOpcion()
        {
            if (this.ctlTodos.Checked)
            {
                this.m_tipo = "T";
                return;
            }
            if (this.ctlRecepcionar.Checked)
            {
                this.m_tipo = "R";
                return;
            }
            if (this.ctlAsociar.Checked)
            {
                this.m_tipo = "A";
                return;
            }
            if (this.ctlDistribuir.Checked)
            {
                this.m_tipo = "D";
            }
        }
        /// <summary>
        /// Sets the five cached collections to null and clears the person binding, counter and
        /// quick search. Because the selections become null, a print after a reload shows the
        /// "nothing to print" warning instead of printing the earlier selection.
        /// </summary>
        private void LimpiarObjetos()
        {
            this.m_colTramiteInm = null;
            this.m_colTramiteInmSeleccionado = null;
            this.m_colExpedientes = null;
            this.m_colExpedientesSeleccionado = null;
            this.m_colPersonas = null;
            this.PersonaBindingSource.DataSource = null;
            this.ctlCantPersonas.Text = "0";
            this.ctlBusquedaRapida.Text = "";
        }
        #endregion

        #region "   Funciones comun..."
        /// <summary>
        /// Chooses one of four remote listings from two checkboxes. ctlFiltrar unchecked adds the
        /// type id from ctlTipoTramite.Tag, and checked drops it. ctlDependencia checked lists
        /// every dependency, and unchecked limits the list to Globales.DependenciaConfigurada.
        /// </summary>
        private void CargarTodos()
        {
            try
            {
                if (!ctlFiltrar.Checked)
                {
                    if (ctlDependencia.Checked)
                    {
                        // The start is cut to midnight by .Date. The end keeps its time of day and
                        // is moved one day forward, so a picker showing 09:30 gives an upper bound
                        // of 09:30 on the next day.
                        m_colTramiteInm = Globales.ServicioRemoto.TramiteInmListarPorTipoTramite(ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1), (int)ctlTipoTramite.Tag);
                    }
                    else
                    {
                        m_colTramiteInm = Globales.ServicioRemoto.TramiteInmListarPorDependenciaTipo(ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1), Globales.DependenciaConfigurada, (int)ctlTipoTramite.Tag);
                    }

                }
                else
                {
                    if (ctlDependencia.Checked)
                    {
                        m_colTramiteInm = Globales.ServicioRemoto.TramiteInmListarPorFecha(ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1));
                    }
                    else
                    {
                        // Of the four branches, this is the only one that trims
                        // DependenciaConfigurada before sending it.
                        m_colTramiteInm = Globales.ServicioRemoto.TramiteInmListarPorDependencia(ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1), Globales.DependenciaConfigurada.Trim());
                    }
                }
                this.TramiteInmBindingSource.DataSource = m_colTramiteInm;
                // If the service returns null, Count throws here and the error goes to
                // LanzarError.
                this.lblCant.Text = m_colTramiteInm.Count.ToString();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Loads expedientes in the area named by ID_AREA_INMIGRACION with state "E" for the chosen
        /// dependency. Without the TODASDEPENDENCIAS permission, a request for all dependencies is
        /// warned and reduced to the user's own dependency. cmdProcesar is enabled only when at
        /// least one row came back.
        /// </summary>
        private void CargarRecibir()
        {
            try
            {
                // Both branches overwrite this initial value. A checked ctlDependencia sends "0"
                // in place of a dependency code.
                string ixDependencia = "0";
                if (ctlDependencia.Checked)
                {
                    ixDependencia = "0";
                }
                else
                {
                    ixDependencia = Globales.DependenciaConfigurada;
                }
                // The permission is checked only when all dependencies were requested. For
                // example, checked plus no permission gives a warning and a fall back to
                // DependenciaConfigurada.
                if (ctlDependencia.Checked && !Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TODASDEPENDENCIAS", true, true))
                {
                    MessageBox.Show("No Tiene Permiso para ver Los Tramites de Todas las Dependencias " + "\r\n" + "Solo Podra ver los Tramites de su Dependencia", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ixDependencia = Globales.DependenciaConfigurada;
                }
                // As in CargarTodos, a checked ctlFiltrar calls the overload that takes no type
                // id.
                if (ctlFiltrar.Checked)
                {
                    m_colExpedientes = Globales.ServicioRemoto.ExpedienteListarPorArea(ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1), ixDependencia, Globales.ParametroMaestro["ID_AREA_INMIGRACION"], "E", false);
                }
                else
                {
                    m_colExpedientes = Globales.ServicioRemoto.ExpedienteListarPorArea(ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1), ixDependencia, Globales.ParametroMaestro["ID_AREA_INMIGRACION"], "E", false, (int)ctlTipoTramite.Tag);
                }

                this.expedienteBindingSource.DataSource = m_colExpedientes;
                this.lblCant.Text = m_colExpedientes.Count.ToString();

                if (m_colExpedientes.Count > 0)
                {
                    this.cmdProcesar.Enabled = true;
                }
                else
                {
                    this.cmdProcesar.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Goes through every expediente row and collects the bound Expediente when colSeleccionado
        /// equals the int 1 or the string "1". Other values, such as a bool true, do not match. All
        /// selected expedientes are received in one ExpedienteRecibirInmigracion call after a Yes.
        /// The method returns false when nothing is selected, when the user declines or when an
        /// error occurs.
        /// </summary>
        private bool ProcesarRecibir()
        {
            int totalSelected = 0;
            m_colExpedientesSeleccionado = new List<Expediente>();
            try
            {
                for (int i = 0; i < ctlTablaExpedientes.Rows.Count; i++)
                {
                    if (ctlTablaExpedientes.Rows[i].Cells["colSeleccionado"].Value != null)
                    {
                        if (ctlTablaExpedientes.Rows[i].Cells["colSeleccionado"].Value.Equals(1) || ctlTablaExpedientes.Rows[i].Cells["colSeleccionado"].Value.Equals("1"))
                        {
                            this.m_colExpedientesSeleccionado.Add((Expediente)ctlTablaExpedientes.Rows[i].DataBoundItem);
                            totalSelected++;
                        }
                    }
                }
                if (totalSelected == 0)
                {
                    MessageBox.Show("No selecciono ningun expediente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if ((totalSelected) > 0)
                {
                    DialogResult resultado = MessageBox.Show("Selecciono " + totalSelected + " expedientes para recibir. Desea recibirlo?", "Recepción de Expedientes enviados", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (resultado == DialogResult.Yes)
                    {
                        Globales.ServicioRemoto.ExpedienteRecibirInmigracion(m_colExpedientesSeleccionado);
                    }
                    else
                    {
                        // Clearing the list makes a following ImprimirRecibir show "No hay
                        // expedientes" instead of printing rows that were not received.
                        m_colExpedientesSeleccionado = null;
                        return false;
                    }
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
        /// Copies each received Expediente into an ExpedienteRecibirRpt with Origen fixed to "Mesa
        /// de Partes". It binds the list to rptExpedienteRecibir with m_fechaActual and the current
        /// user's name as parameters, then opens a preview. It returns false only for a null
        /// selection, so a reported exception still returns true.
        /// </summary>
        private bool ImprimirRecibir()
        {
            try
            {
                if (m_colExpedientesSeleccionado == null)
                {
                    MessageBox.Show("No hay expedientes para imprimir", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                rptExpedienteRecibir reporte = new rptExpedienteRecibir();
                ParametrosDevice PD = new ParametrosDevice();

                List<ExpedienteRecibirRpt> listado = new List<ExpedienteRecibirRpt>();
                ExpedienteRecibirRpt exp;
                foreach (var item in m_colExpedientesSeleccionado)
                {
                    exp = new ExpedienteRecibirRpt();
                    exp.NumeroTramite = item.NumeroTramite;
                    exp.IdDependencia = item.IdDependencia;
                    exp.NombreDependencia = item.NombreDependencia;
                    exp.SiglaTramite = item.SiglaTramite;
                    exp.FechaExpediente = item.FechaExpediente;
                    exp.Completo = item.Completo;
                    exp.IdTipoTramite = item.IdTipoTramite;
                    exp.DescripcionTipoTramite = item.DescripcionTipoTramite;
                    exp.Origen = "Mesa de Partes";

                    listado.Add(exp);
                }
                
                reporte.SetDataSource(listado);
                reporte.SetParameterValue("FechaExpediente", m_fechaActual);
                reporte.SetParameterValue("Operador", Globales.UsuarioActual.Nombre);
                PD.MostrarDevice = true;
                PD.BotonExportar = false;
                Impresion.Preliminar(PD, reporte, this);

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return true;
        }
        /// <summary>
        /// Lists tramites whose last event type is the id stored in parameter ID_EVENTO_RECINM,
        /// inside the date range and, unless ctlFiltrar is checked, of the selected type. The
        /// parameter is read from the server on each load and passed through Convert.ToInt32, so a
        /// non-numeric value throws and is reported.
        /// </summary>
        private void CargarAsociarDistribuir()
        {
            try
            {
                if (ctlFiltrar.Checked)
                {
                    m_colTramiteInm = Globales.ServicioRemoto.TramiteInmListarPorUltimoTipoEvento(Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_EVENTO_RECINM")), ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1));
                }
                else
                {
                    m_colTramiteInm = Globales.ServicioRemoto.TramiteInmListarPorUltimoTipoEventoPorTipoTramite((int)ctlTipoTramite.Tag, Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_EVENTO_RECINM")), ctlFecIni.Value.Date, ctlFecFin.Value.AddDays(1));
                }
                this.TramiteInmBindingSource.DataSource = m_colTramiteInm;
                this.lblCant.Text = m_colTramiteInm.Count.ToString();
                // cmdProcesar is enabled only in "D" and only when rows exist. An empty result
                // leaves Enabled as it was.
                if (m_colTramiteInm.Count > 0)
                {
                    this.cmdProcesar.Enabled = (m_tipo == "D");
                }

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Shows the persons of the given tramite in PersonaBindingSource, and does nothing while
        /// the tramite grid has no rows. The first lookup is kept when it returns more than one
        /// person. With zero or one person, the second service call replaces it, so two persons
        /// keep the first list and one person triggers the second query.
        /// </summary>
        private void CargarPersonasxTramite(TramiteInm numTram)
        {
            try
            {
                // Reset first so that a failed reload leaves m_colPersonas null and not holding
                // the previous tramite's persons.
                m_colPersonas = null;

                if (ctlTablaTramites.RowCount > 0)
                {
                    TipoTramite m_TipoTram = Globales.ServicioRemoto.TipoTramiteLeer(numTram.IdTipoTramite);


                    List<Persona> listPersonas = new List<Persona>();
                    listPersonas = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(numTram.NumeroTramite);

                    m_colPersonas = listPersonas.Count > 1 ? listPersonas : Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(numTram.NumeroTramite);
                    this.PersonaBindingSource.DataSource = m_colPersonas;
                    this.ctlCantPersonas.Text = m_colPersonas.Count.ToString();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Returns false for a null person list or tramite. It reads the tramite's expediente and
        /// that expediente's detail rows, associates the persons with the tramite in the configured
        /// dependency, and then updates the person on each detail row that does not already point
        /// to the first person. An empty list makes listPersonas[0] throw once a detail row exists,
        /// and the method then returns false after reporting the error.
        /// </summary>
        private bool AsociarPersonaTramite(TramiteInm tramite, List<Persona> listPersonas)
        {
            try
            {
                if (listPersonas == null)
                {
                    return false;
                }
                if (tramite == null)
                {
                    return false;
                }
                Expediente OExpediente = new Expediente();
                OExpediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(tramite.NumeroTramite);

                // The detail rows are read before TramiteInmAsociarPersona runs, so the loop
                // compares against their earlier values.
                List<DetalleExpediente> LstDetExpediente = new List<DetalleExpediente>();
                LstDetExpediente = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(OExpediente.NumeroExpediente);

                Globales.ServicioRemoto.TramiteInmAsociarPersona(listPersonas, tramite, Globales.DependenciaConfigurada, null);

                foreach (DetalleExpediente ODetExpediente in LstDetExpediente)
                {
                    // A detail row with no IdPersona, or with one that differs from
                    // listPersonas[0].IdPersona, is updated. A row already holding that id is
                    // skipped.
                    if (!ODetExpediente.IdPersona.HasValue || ODetExpediente.IdPersona.GetValueOrDefault() != listPersonas[0].IdPersona)
                    {
                        Globales.ServicioRemoto.DetalleExpedienteActualizaIdPersonaPorNroExpediente(OExpediente.NumeroExpediente, listPersonas, ODetExpediente.IdDetalle);
                    }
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
        /// Only the operator who currently holds the tramite, as reported by
        /// TramiteInmObtenerUsuarioActual, may remove a person from it. The method returns false on
        /// another owner, on a blank number or on error. The owner lookup runs before the blank
        /// check, so a blank number still reaches the server once.
        /// </summary>
        private bool EliminarPersonaTramite(string numTram, Guid IdPersona)
        {
            try
            {
                int idoperador = Globales.ServicioRemoto.TramiteInmObtenerUsuarioActual(numTram);

                if (idoperador != Globales.UsuarioActual.IdOperador)
                {
                    MessageBox.Show("No puede Eliminar  a esta persona, el expediente se enuentra recepcionado por otro operador", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (numTram.ToString().Trim() == "") return false;
                Globales.ServicioRemoto.TramiteInmDesasociarPersona(IdPersona, numTram);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
            return true;

        }
        /// <summary>
        /// Asks once for confirmation and then handles each row whose SeleccionColumn is 1 or "1".
        /// A checked row with no operator stops the whole method with false, but tramites sent
        /// earlier in the loop remain sent. Rows outside the immigration area get a warning and are
        /// skipped. Every other row is sent on its own to its row operator and added to
        /// m_colTramiteInmSeleccionado for printing. Answering No returns true with an empty,
        /// non-null selection.
        /// </summary>
        private bool ProcesarDistribuir()
        {
            DialogResult confirDistribuir;
            int totalSelected = 0;
            int totalConfirmados = 0;
            m_colTramiteInmSeleccionado = new List<TramiteInm>();
            try
            {
                confirDistribuir = MessageBox.Show("Desea Distribuir los expedientes seleccionados?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (confirDistribuir == DialogResult.Yes)
                {
                    for (int i = 0; i < ctlTablaTramites.Rows.Count; i++)
                    {
                        // The bound item is cast for every row, checked or not, and is used in the
                        // messages and the send below.
                        TramiteInm tramiteSeleccionado = (TramiteInm)ctlTablaTramites.Rows[i].DataBoundItem;
                        if (ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value != null)
                        {
                            if (ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value.Equals(1) || ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value.Equals("1"))
                            {

                                if (ctlTablaTramites.Rows[i].Cells["IdOperadorColumn"].Value == null)
                                {
                                    MessageBox.Show("El Tramite " + tramiteSeleccionado.NumeroTramite + " no tiene usuario asignado, no puede distribuirse", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                                else
                                {
                                    // Both sides are trimmed, so only padding differences in the
                                    // area code are ignored.
                                    if (tramiteSeleccionado.IdAreaActual.Trim() != Globales.ParametroMaestro["ID_AREA_INMIGRACION"].Trim())
                                    {
                                        MessageBox.Show("El Tramite " + tramiteSeleccionado.NumeroTramite + " no se encuentra en el Area " + Globales.ParametroMaestro["ID_AREA_INMIGRACION"] + ", no puede distribuirse", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        List<TramiteInm> listTramSelecc = new List<TramiteInm>();
                                        listTramSelecc.Add(tramiteSeleccionado);
                                        // The operator id is read from the grid cell with
                                        // Convert.ToInt32. A string such as "15", written by
                                        // ImprimirTramiteDistribuido, converts as well as an int.
                                        int idoperador = Convert.ToInt32(ctlTablaTramites.Rows[i].Cells["IdOperadorColumn"].Value);
                                        string numTram = tramiteSeleccionado.NumeroTramite;
                                        // The number and stage are captured before
                                        // TramiteInmEnviar and are then passed to derivarwssige
                                        // for the same tramite.
                                        int nroEtapa = tramiteSeleccionado.IdEtapaActual;

                                        // ID_MOT_ASIGNARTRAM is read from the server again for
                                        // each sent row, and each tramite is sent in a list of its
                                        // own.
                                        Globales.ServicioRemoto.TramiteInmEnviar(listTramSelecc, Globales.DependenciaConfigurada, Globales.ParametroMaestro["ID_AREA_INMIGRACION"], idoperador, Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_MOT_ASIGNARTRAM")), "");
                                        totalConfirmados++;
                                        this.m_colTramiteInmSeleccionado.Add(tramiteSeleccionado);

                                        string numTram2 = tramiteSeleccionado.NumeroTramite;


                                        derivarwssige(numTram, nroEtapa);
                                    }
                                }
                                // totalSelected counts both the sent rows and the rows skipped for
                                // being in another area. For example, three checked rows with one
                                // skipped report "2 de 3".
                                totalSelected++;
                            }
                        }
                    }
                    if (totalConfirmados > 0)
                    {
                        MessageBox.Show("Se distribuyeron satisfactoriamente " + totalConfirmados + " de " + totalSelected + " seleccionados", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    else if (totalConfirmados == 0 && totalSelected > 0)
                    {
                        MessageBox.Show("No se pudo distribuir ningun expediente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    else if (totalSelected == 0)
                    {
                        MessageBox.Show("No hay ningun expediente seleccionado para distribuir", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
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
        /// Needs a non-null distributed list and a non-empty grid. If any checked row lacks an
        /// operator, it offers a user picker filled with users of the immigration area in the
        /// configured dependency. It writes the chosen user into checked rows, either directly or,
        /// for rows that already have an operator, after a per-row confirmation. The report itself
        /// is built from m_colTramiteInmSeleccionado, not from the grid.
        /// </summary>
        private bool ImprimirTramiteDistribuido()
        {
            try
            {
                int faltaOperador = 0;
                if (m_colTramiteInmSeleccionado == null)
                {
                    MessageBox.Show("No hay Tramites para imprimir", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                rptDistribuirExpediente reporte = new rptDistribuirExpediente();
                ParametrosDevice PD = new ParametrosDevice();


                if (ctlTablaTramites.RowCount == 0)
                {
                    return false;
                }

                for (int i = 0; i < ctlTablaTramites.Rows.Count; i++)
                {
                    if (ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value != null)
                    {
                        if (ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value.Equals(1) || ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value.Equals("1"))
                        {
                            TramiteInm tramiteSeleccionado = (TramiteInm)ctlTablaTramites.Rows[i].DataBoundItem;
                            if (ctlTablaTramites.Rows[i].Cells["IdOperadorColumn"].Value == null)
                            {
                                faltaOperador = 1;
                            }
                        }
                    }
                }
                if (faltaOperador == 1)
                {
                    if (MessageBox.Show("Desea asignar un Operador a los tramites seleccionados?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Despite its name, idOperador is a flag: true means the chosen user
                        // should be written into this row.
                        bool idOperador;
                        Usuario OUsuario = new Usuario();

                        FrmListaSmall<Usuario> ListaOperador = new FrmListaSmall<Usuario>(Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"], Globales.DependenciaConfigurada), "Usuarios");

                        ListaOperador.BrowseColumns.Add(new BrowseColumnClass("Login", "Código", 80, 0));
                        ListaOperador.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 150, 1));

                        if (ListaOperador.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // If the dialog is cancelled, OUsuario stays a new, empty Usuario, and
                            // nothing is written to the rows.
                            OUsuario = ListaOperador.Result;
                        }

                        for (int i = 0; i < ctlTablaTramites.Rows.Count; i++)
                        {
                            if (ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value != null)
                            {
                                if (ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value.Equals(1) || ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value.Equals("1"))
                                {
                                    TramiteInm tramiteSeleccionado = (TramiteInm)ctlTablaTramites.Rows[i].DataBoundItem;
                                    if (ctlTablaTramites.Rows[i].Cells["IdOperadorColumn"].Value == null)
                                    {
                                        idOperador = true;
                                    }
                                    else
                                    {
                                        // This per-row question is asked even when the picker was
                                        // cancelled, although the answer then changes nothing.
                                        if (MessageBox.Show("El Tramite " + tramiteSeleccionado.NumeroTramite + " de " + tramiteSeleccionado.DescTipoTramite + " se encuentra asignado, desea volver a asignarlo ", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            idOperador = true;
                                        }
                                        else { idOperador = false; }
                                    }
                                    if (idOperador && ListaOperador.DialogResult == System.Windows.Forms.DialogResult.OK)
                                    {
                                        // The id is stored as a string. ProcesarDistribuir later
                                        // converts it back with Convert.ToInt32.
                                        ctlTablaTramites.Rows[i].Cells["IdOperadorColumn"].Value = OUsuario.IdOperador.ToString();
                                        ctlTablaTramites.Rows[i].Cells["OperadorColumn"].Value = OUsuario.Nombre;
                                    }
                                }
                            }
                        }
                    }
                }
                List<TramiteDistribuirRpt> listado = new List<TramiteDistribuirRpt>();
                TramiteDistribuirRpt tramRpt;
                TramiteInm ult_tram;
                foreach (var item in m_colTramiteInmSeleccionado)
                {
                    tramRpt = new TramiteDistribuirRpt();
                    tramRpt.NumeroTramite = item.NumeroTramite;
                    tramRpt.FechaExpediente = item.FechaHora;
                    tramRpt.FechaRecepcion = m_fechaActual;
                    tramRpt.FechaExpediente = item.FechaHora;
                    // Completo is printed as "SI" or "NO".
                    tramRpt.Completo = (item.Completo ? "SI" : "NO");
                    // Each tramite is read again from the server, so the printed operator is the
                    // one stored there, not the value in the grid. This costs two remote calls per
                    // tramite.
                    ult_tram = Globales.ServicioRemoto.TramiteInmLeer(item.NumeroTramite, false);
                    tramRpt.IdOperador = ult_tram.IdUsrActual;
                    tramRpt.Operador = Globales.ServicioRemoto.UsuarioObtenerNombre(ult_tram.IdUsrActual);
                    listado.Add(tramRpt);
                }
                reporte.SetDataSource(listado);

                // The description comes from Globales.TipoTramiteMaestro keyed by the selected
                // type id, and it is looked up even when ctlFiltrar is checked. If the key is
                // missing, the method throws, reports the error and returns false.
                string NombreTipoTramite = Globales.TipoTramiteMaestro[(int)ctlTipoTramite.Tag].Descripcion;
                // With ctlFiltrar checked the parameter is empty. Otherwise it becomes "DE "
                // followed by the type description.
                reporte.SetParameterValue("TipoTramite", ctlFiltrar.Checked ? "" : "DE " + NombreTipoTramite);
                reporte.SetParameterValue("FechaDistribucion", m_fechaActual.ToShortDateString());
                reporte.SetParameterValue("Operador", Globales.UsuarioActual.Nombre);
                PD.MostrarDevice = false;
                PD.BotonExportar = false;

                Impresion.Preliminar(PD, reporte, this);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Decides whether tramite numTram may be distributed with no persons associated. It uses
        /// the type selected in ctlTipoTramite, not the tramite's own type. It returns false, with
        /// a message, only when no persons exist, the type is not Colectivo, and its id equals
        /// ID_TIPOTRAMITE_CAMCONVISA or ID_TIPOTRAMITE_CERTVISA. There is no try block, so remote
        /// or conversion errors reach the caller.
        /// </summary>
        private bool ValidarAsociados(string numTram)
        {
            TipoTramite otipotram = Globales.ServicioRemoto.TipoTramiteLeer((int)ctlTipoTramite.Tag);
            var listPersonas = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(numTram);

            if (listPersonas.Count == 0 && !otipotram.Colectivo)
            {
                if (otipotram.IdTipoTramite == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_TIPOTRAMITE_CAMCONVISA"])
                    || otipotram.IdTipoTramite == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_TIPOTRAMITE_CERTVISA"]))
                {
                    MessageBox.Show("El Tramite:" + numTram + " de " + otipotram.Descripcion + " no permite distribuir sin Asignar una persona, por favor asignar Beneficiario");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }
        #endregion
    }
}
