/*
 * Reassigns one CUE application to another user. The four-argument constructor stores the
 * application's key, number, current holder and form mode, then loads the configured dependency's
 * users into a grid with a checkbox column. The user marks exactly one row with the space bar,
 * optionally narrowing the grid through the search box. REGISTRAR reads the application's stage
 * data, sends the update through ActualizaSolicitudCUE and closes with OK. The form also holds two
 * report tabs, which turn service lists into report rows and preview them. Load fills
 * colDependencia, which the F12 dependency picker needs, so Load must run before that picker is
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;


using System.Data.SqlClient;
using CrystalDecisions.Shared;
using Torbeto.Sim.Entidad.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Comun;
using AxAcroPDFLib;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmReasignacionUsuarioCUE : Form
    {
        #region : Variables de Entorno de la Clase

        private List<RptEstadisticaAtencionInm> colReporte = new List<RptEstadisticaAtencionInm>();
        /// <summary>
        /// Users bound to cbBoxUsuario by cargarUsuarioTodos1; CargarUsuariosDependencia also
        /// assigns this field when it fills cbUsuarioBox2.
        /// </summary>
        private List<Usuario> colOpe = new List<Usuario>();
        /// <summary>
        /// Users bound to cbUsuarioBox2 when the second tab asks for every user of the area.
        /// </summary>
        private List<Usuario> colOpe2 = new List<Usuario>();
        /// <summary>
        /// Operator who currently holds the CUE application; Load shows its name, and registration
        /// sends it as nIdOperador.
        /// </summary>
        int G_nIdOperAsigSolicCUE;
        /// <summary>
        /// Application number, used only in the confirmation prompt before the reassignment.
        /// </summary>
        string G_sNumSol_CUE;
        /// <summary>
        /// Key of the application; it is copied into nIdSolicitudCUE of both the stage query and
        /// the update sent by registration.
        /// </summary>
        int G_idSolicitud_CUE;
        /// <summary>
        /// Form mode given by the caller; registration fills sTipo and the two operator fields only
        /// when it is "A" or "E".
        /// </summary>
        string G_TipoFormulario;
        #endregion

        /// <summary>
        /// Leaves every G_ field at its default and loads no users, so the grid stays empty and
        /// Load asks for the name of operator 0.
        /// </summary>
        public FrmReasignacionUsuarioCUE()
        {
            InitializeComponent();

        }
        public FrmReasignacionUsuarioCUE(int nIdOperador, string sNumSol_CUE, int idSolicitud_CUE, string TipoFormulario)
        {
            
            G_nIdOperAsigSolicCUE = nIdOperador;
            G_sNumSol_CUE = sNumSol_CUE;
            G_idSolicitud_CUE = idSolicitud_CUE;
            G_TipoFormulario = TipoFormulario;
            // InitializeComponent must run before the user load below, because
            // CargarUsuariosDependenciaCUE writes to ctlBusquedaRapida and usuarioBindingSource,
            // which it creates.
            InitializeComponent();
            // Users offered for reassignment come from the dependency found under
            // Globales.DependenciaConfigurada; the same entry supplies the sigla and the name
            // shown in the Dependencia group above the grid.
            CargarUsuariosDependenciaCUE(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia);
            ctlCodDependenciaCUE.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            ctlDependenciaCUE.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
        }
        /// <summary>
        /// Wired to Load in InitializeComponent. Besides showing who holds the application now, it
        /// builds colDependencia, the list that the F12 picker in ctlCodDependencia_KeyDown offers.
        /// </summary>
        private void FrmAsignacionUsuarioCUE_Load(object sender, EventArgs e)
        {

            lblUsuAsigSoliciCUE.Text = Globales.ServicioRemoto.UsuarioObtenerNombre(G_nIdOperAsigSolicCUE);
            // Copies the dictionary values into a new list so the FindAll below can filter without
            // touching Globales.DependenciaMaestro.
            colDependencia = new List<Dependencia>(Globales.DependenciaMaestro.Values);

            MemberMatch<Dependencia> deptoMatch = new MemberMatch<Dependencia>();

            // Keeps only dependencies whose IdTipoDependencia equals 2.
            deptoMatch.FindClasses.Add(new FindClass("IdTipoDependencia", 2, TipoComparacion.Igual));
            colDependencia = colDependencia.FindAll(deptoMatch.Match);
        }


        /// <summary>
        /// Reloads the first tab's user combo through cargarUsuarioTodos1; the value of estado does
        /// not change what happens.
        /// </summary>
        private void DependenciaTodos1(bool estado)
        {
            cargarUsuarioTodos1();
        }
        /// <summary>
        /// Switches the second tab between one dependency and all of them. With false it focuses
        /// the code box, clears the dependency name and unbinds cbUsuarioBox2, so a dependency must
        /// be picked again. With true it clears the code and binds every user of the area.
        /// </summary>
        private void DependenciaTodos(bool estado)
        {
            
            if (estado == false) {
                ctlCodDependencia.Focus();
                ctlDependencia.Text = "";
                this.cbUsuarioBox2.DataSource = null;
            }
            else {
                ctlCodDependencia.Text = "";
                cargarUsuarioTodos2();
            }
            
        }
        private void cargarUsuarioTodos1()
        {
            colOpe = null;
            cbBoxUsuario.Refresh();
            colOpe = Globales.ServicioRemoto.SeguridadListarUsuariosPorArea(Globales.ParametroMaestro["ID_AREA_INMIGRACION"]);
            cbBoxUsuario.DataSource = colOpe;
            cbBoxUsuario.DisplayMember = "Nombre";
            cbBoxUsuario.ValueMember = "IdOperador";
            cbBoxUsuario.AutoCompleteSource = AutoCompleteSource.ListItems;

        }
        /// <summary>
        /// Same query as cargarUsuarioTodos1, bound to cbUsuarioBox2 and kept in colOpe2;
        /// cmdVER2_Click reads IdOperador from the selected item.
        /// </summary>
        private void cargarUsuarioTodos2()
        {
            colOpe2 = null;
            cbUsuarioBox2.Refresh();
            colOpe2 = Globales.ServicioRemoto.SeguridadListarUsuariosPorArea(Globales.ParametroMaestro["ID_AREA_INMIGRACION"]);
            cbUsuarioBox2.DataSource = colOpe2;
            cbUsuarioBox2.DisplayMember = "Nombre";
            cbUsuarioBox2.ValueMember = "IdOperador";
            cbUsuarioBox2.AutoCompleteSource = AutoCompleteSource.ListItems;

        }

        /// <summary>
        /// CONSULTAR on the first tab. It checks the process type, stage, assignment choice, stage
        /// state, date range and process state in that order. It then fetches evaluator rows, turns
        /// each into a RevisoresEstadisticasRpt line and previews one of two reports chosen by the
        /// process type. Each failed check shows a message and returns before anything is fetched.
        /// </summary>
        private void cmdAceptar_Click_1(object sender, EventArgs e)
        {
            int nTipoTramite = 0; int nEtapa = 0; int? nUsuarioEva = 0; string nDescTipoTram = "";
            string sEstadoEtapa = "";
            string sDescTipoTram = "";
            bool bAsignacion = false;

            // SelectedIndex is below 0 when nothing is chosen, including when the combo has no
            // items.
            if (CboTipoTramite.SelectedIndex < 0)
            {
                sDescTipoTram = "";
                MessageBox.Show("ELEGIR UN TIPO TRÁMITE.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (CboEtapa.SelectedIndex < 0)
            {
                sDescTipoTram = "";
                MessageBox.Show("ELEGIR UNA ETAPA DEL TRÁMITE.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // SelectedValue holds IdTipoTramite and IdEtapa because CargaTipoTramite and
            // ListaEtapaTramite set those as ValueMember.
            nTipoTramite = Convert.ToInt32(CboTipoTramite.SelectedValue);
            sDescTipoTram = CboTipoTramite.Text;
            nEtapa = Convert.ToInt32(CboEtapa.SelectedValue);
            nUsuarioEva = default(int?);
            nUsuarioEva = (chkBoxUsuarioT.CheckState == CheckState.Unchecked) ? Convert.ToInt32(cbBoxUsuario.SelectedValue) : nUsuarioEva;
            if ((rdbAsignados.Checked == false) && (rdbNoAsignados.Checked == false))
            {
                MessageBox.Show("ELIJA EL TRÁMITE 'ASIGNADO' O 'NO' PARA EVALUACIÓN .", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // true for ASIGNADOS and false for NO ASIGNADOS; the check above guarantees that one
            // of them is chosen.
            bAsignacion = ((rdbAsignados.Checked == true) ? true : false);
            // NO ASIGNADOS clears and disables the stage radios (see
            // rdbNoAsignados_CheckedChanged), so with no stage state chosen it sends "N".
            // ASIGNADOS without a stage state is rejected by the next check.
            if ((rdb5Iniciado.Checked == false) && (rdb5Finalizado.Checked == false) && rdbNoAsignados.Checked == true)
            {
                sEstadoEtapa = "N";
            }
            if ((rdb5Iniciado.Checked == false) && (rdb5Finalizado.Checked == false) && rdbNoAsignados.Checked == false)
            {
                sEstadoEtapa = "N";
                MessageBox.Show("ELIJA ESTADO DE EVALUACIÓN: INICIADO Ó FINALIZADO.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (rdb5Iniciado.Checked == true)
            {
                sEstadoEtapa = "I";
            }

            if (rdb5Finalizado.Checked == true)
            {
                sEstadoEtapa = "F";
            }

            // The comparison uses dates only, so the same day in both pickers passes whatever
            // their times of day.
            DateTime dtdesde = ctlDesde.Value;
            if (dtdesde.Date > ctlHasta.Value.Date)
            {
                MessageBox.Show("SELECCIONE BIEN EL RANGO DE FECHAS A BUSCAR", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlDesde.Focus();
                return;
            }

            DateTime dtInicio = ctlDesde.Value;
            DateTime dtFinal = ctlHasta.Value;
            dtFinal = dtFinal.AddDays(1);
            string sEstado = ""; string sEstadoActual = "";
            // Takes the one-letter code at the front of the item text, e.g. "P - PENDIENTES" gives
            // "P". With no item selected, Text is empty and a message is shown before returning.
            if (cmbEstadoTram7.Text.Length == 0)
            {
                MessageBox.Show("ELEGIR UN ESTADO DE TRÁMITE.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Leading letter of the chosen item: T, P, A, D, E or R for this combo.
            sEstado = cmbEstadoTram7.Text.Substring(0, 1);
            bool checkSoli = chkBoxUsuarioT.Checked;
            if (chkBoxUsuarioT.Checked == false) { int idOper = ((Operador)this.cbBoxUsuario.SelectedItem).IdOperador; }

            // NroItem numbers the report lines from 1; totalTramitesProcesados is computed from it
            // after the loop.
            int NroItem = 1; int totalTramitesProcesados = 0;
            List<ExpedienteRevisor> colExpRevisores = new List<ExpedienteRevisor>();
            // The call runs before the try, so an exception from the service is not caught by the
            // handler below. The pickers' own values are passed as the date range.
            colExpRevisores = Globales.ServicioRemoto.ListadoRevisoresEstadisticaTramiteActualizado("01", "", nTipoTramite, nEtapa, ctlDesde.Value, ctlHasta.Value, nUsuarioEva, sEstado,  sEstadoEtapa, bAsignacion);
            try
            {
                Cursor = Cursors.WaitCursor;
                Torbeto.Sim.Interfaz.Inm.Reportes.rptEstadisticaExpRevisor rpt = new Torbeto.Sim.Interfaz.Inm.Reportes.rptEstadisticaExpRevisor();
                // Type 55 uses rptEstadisticaExpRevisor2 with no person lookup, and types 56 to 59
                // use rptEstadisticaExpRevisor and add each applicant's name. For any other type
                // nothing is previewed and no message is shown.
                if (nTipoTramite == 55)
                {
                    Cursor = Cursors.WaitCursor;
                    Torbeto.Sim.Interfaz.Inm.Reportes.rptEstadisticaExpRevisor2 rpt2 = new Torbeto.Sim.Interfaz.Inm.Reportes.rptEstadisticaExpRevisor2();
                    // An empty result restores the cursor and warns before any report data is
                    // built.
                    if (colExpRevisores.Count == 0)
                    {
                        Cursor = Cursors.Arrow;
                        MessageBox.Show("No se encontraron registros con los datos ingresados.", "No hay resultados",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (rpt2 == null)
                    {
                        rpt2 = new Torbeto.Sim.Interfaz.Inm.Reportes.rptEstadisticaExpRevisor2();
                    }

                    List<RevisoresEstadisticasRpt> colRevEst = new List<RevisoresEstadisticasRpt>();

                    // NroItem grows once per row. With three rows the lines are numbered "1", "2"
                    // and "3", NroItem ends at 4, and the total sent as IDnumberT is 4 − 1 = 3.
                    foreach (var item in colExpRevisores)
                    {
                        RevisoresEstadisticasRpt lstRevEst = new RevisoresEstadisticasRpt();

                        if (rdbNoAsignados.Checked == true)
                        {
                            lstRevEst.sEstado = "NO ASIGNADO";

                        }

                        if (rdbNoAsignados.Checked == false)
                        {
                            if (item.sEstado == "I") { lstRevEst.sEstado = "INICIADO"; }
                            if (item.sEstado == "F") { lstRevEst.sEstado = "FINALIZADO"; }
                        }

                        // A missing scheduled date prints dashes. A present one goes through
                        // Convert.ToString, so its format follows the current culture.
                        if (item.DFechaProgram == null)
                        {
                            lstRevEst.dFechaProgram = "------------";
                        }
                        else
                        {
                            lstRevEst.dFechaProgram = Convert.ToString(item.DFechaProgram);
                        }

                        // A missing evaluator name also prints a row of dashes so the column is
                        // never blank.
                        if (item.sNombre == null)
                        {
                            lstRevEst.sNombre = "--------------------------------------------";
                        }
                        else
                        {
                            lstRevEst.sNombre = item.sNombre;
                        }

                        lstRevEst.Tramite = item.sNumeroTramite;

                        lstRevEst.IdEstadisticaRev = Convert.ToString(NroItem++);
                        lstRevEst.dFechaHora = item.dFechaHora;

                        // Maps the process's current state code to its label. A code outside P, A,
                        // D, R, E, B and N leaves sEstadoActual unset.
                        if (item.sEstadoActual == "P") { lstRevEst.sEstadoActual = "PENDIENTE"; }
                        if (item.sEstadoActual == "A") { lstRevEst.sEstadoActual = "APROBADO"; }
                        if (item.sEstadoActual == "D") { lstRevEst.sEstadoActual = "DENEGADO"; }
                        if (item.sEstadoActual == "R") { lstRevEst.sEstadoActual = "ANULADO"; }
                        if (item.sEstadoActual == "E") { lstRevEst.sEstadoActual = "DESISTIDO"; }
                        if (item.sEstadoActual == "B") { lstRevEst.sEstadoActual = "ABANDONO"; }
                        if (item.sEstadoActual == "N") { lstRevEst.sEstadoActual = "NO PRESENTADA"; }
                        colRevEst.Add(lstRevEst);
                    }
                    // Equals the number of lines added, since NroItem started at 1.
                    totalTramitesProcesados = (NroItem - 1);
                    // The lines become the report's data source. The parameters carry the line
                    // count, the process description, both dates cut to the day, the configured
                    // dependency's name and the current user's login.
                    rpt2.SetDataSource(colRevEst);
                    rpt2.SetParameterValue("IDnumberT", totalTramitesProcesados);
                    rpt2.SetParameterValue("NombreTramite", sDescTipoTram);
                    rpt2.SetParameterValue("FechaInicial", ctlDesde.Value.Date);
                    rpt2.SetParameterValue("FechaFinal", ctlHasta.Value.Date);
                    rpt2.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                    rpt2.SetParameterValue("Usuario", Globales.UsuarioActual.Login);

                    // MostrarDevice is set on the print parameters, and the cursor goes back to
                    // the arrow before the preview opens with this form as owner.
                    ParametrosDevice P = new ParametrosDevice();
                    P.MostrarDevice = true;
                    Cursor = Cursors.Arrow;
                    Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(P, rpt2, this);
                }
                else if (nTipoTramite == 58 || nTipoTramite == 59 || nTipoTramite == 57 || nTipoTramite == 56)
                {
                    if (colExpRevisores.Count == 0)
                    {
                        Cursor = Cursors.Arrow;
                        MessageBox.Show("No se encontraron registros con los datos ingresados.", "No hay resultados",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (rpt == null)
                    {
                        rpt = new Torbeto.Sim.Interfaz.Inm.Reportes.rptEstadisticaExpRevisor();
                    }

                    List<RevisoresEstadisticasRpt> colRevEst = new List<RevisoresEstadisticasRpt>();

                    foreach (var item in colExpRevisores)
                    {
                        RevisoresEstadisticasRpt lstRevEst = new RevisoresEstadisticasRpt();

                        if (rdbNoAsignados.Checked == true)
                        {
                            lstRevEst.sEstado = "NO ASIGNADO";

                        }

                        if (rdbNoAsignados.Checked == false)
                        {
                            if (item.sEstado == "I") { lstRevEst.sEstado = "INICIADO"; }
                            if (item.sEstado == "F") { lstRevEst.sEstado = "FINALIZADO"; }
                        }

                        if (item.DFechaProgram == null)
                        {
                            lstRevEst.dFechaProgram = "------------";
                        }
                        else
                        {
                            lstRevEst.dFechaProgram = Convert.ToString(item.DFechaProgram);
                        }

                        if (item.sNombre == null)
                        {
                            lstRevEst.sNombre = "--------------------------------------------";
                        }
                        else
                        {
                            lstRevEst.sNombre = item.sNombre;
                        }

                        lstRevEst.Tramite = item.sNumeroTramite;

                        lstRevEst.IdEstadisticaRev = Convert.ToString(NroItem++); ;
                        lstRevEst.dFechaHora = item.dFechaHora;

                        if (item.sEstadoActual == "P") { lstRevEst.sEstadoActual = "PENDIENTE"; }
                        if (item.sEstadoActual == "A") { lstRevEst.sEstadoActual = "APROBADO"; }
                        if (item.sEstadoActual == "D") { lstRevEst.sEstadoActual = "DENEGADO"; }
                        if (item.sEstadoActual == "R") { lstRevEst.sEstadoActual = "ANULADO"; }
                        if (item.sEstadoActual == "E") { lstRevEst.sEstadoActual = "DESISTIDO"; }
                        if (item.sEstadoActual == "B") { lstRevEst.sEstadoActual = "ABANDONO"; }
                        if (item.sEstadoActual == "N") { lstRevEst.sEstadoActual = "NO PRESENTADA"; }

                        // One PersonaLeer call per row. A null result prints dashes; otherwise the
                        // name is Nombre and both surnames joined by single spaces.
                        Persona lPersona = new Persona();
                        lPersona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);
                        if (lPersona != null)
                        {
                            lstRevEst.sNombrePersona = lPersona.Nombre + " " + lPersona.ApellidoPaterno + " " + lPersona.ApellidoMaterno;
                        }
                        else
                        {
                            lstRevEst.sNombrePersona = "--------------------------------------------";
                        }
                        colRevEst.Add(lstRevEst);
                    }
                    // Same count rule as in the type 55 branch: lines added equals NroItem − 1.
                    totalTramitesProcesados = (NroItem - 1);
                    rpt.SetDataSource(colRevEst);
                    rpt.SetParameterValue("IDnumberT", totalTramitesProcesados);
                    rpt.SetParameterValue("NombreTramite", sDescTipoTram);
                    rpt.SetParameterValue("FechaInicial", ctlDesde.Value.Date);
                    rpt.SetParameterValue("FechaFinal", ctlHasta.Value.Date);
                    rpt.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                    rpt.SetParameterValue("Usuario", Globales.UsuarioActual.Login);


                    ParametrosDevice P = new ParametrosDevice();
                    P.MostrarDevice = true;
                    Cursor = Cursors.Arrow;
                    Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(P, rpt, this);
                }
            }
            catch (Exception exp)
            {
                // Any failure inside the try restores the cursor and shows the full exception
                // text, stack trace included.
                Cursor = Cursors.Arrow;
                MessageBox.Show(exp.ToString());
            }
        }
        /// <summary>
        /// VER on the second tab. It resolves the dependency filter, process type, process state,
        /// date range and user filter. It then fetches rows from
        /// ListadoRevisoresEstadisticaTramite, builds ListaRevisorTramEtapaRpt lines and previews
        /// rptListadoExpRevisorTram3 for type 55 or rptListadoExpRevisorTram for types 56 to 59.
        /// </summary>
        private void cmdVER2_Click(object sender, EventArgs e)
        {
            string nDependencia = ""; string nInterno = "";

            if (ctlDependenciaTodos.Checked == true)
            {
                // The literal "Tdp" is sent in place of a dependency id when every dependency is
                // wanted.
                nDependencia = "Tdp";
            }
            else
            {
                // Tag holds the IdDependencia set by the F12 picker. Convert.ToString turns a null
                // Tag into "", which triggers the message below.
                nDependencia = Convert.ToString(ctlCodDependencia.Tag);
                if (nDependencia.Trim() == "")
                {
                    MessageBox.Show("Elegir la dependencia.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlCodDependencia.Focus();
                    return;
                }
            }

            nInterno = "0";
            // Read before the index check. Convert.ToInt32 of a null SelectedValue gives 0, and
            // the check below then returns anyway.
            int itipoTramite = Convert.ToInt32(CboTipoTramite2.SelectedValue);
            string stipoTramite = Convert.ToString(CboTipoTramite2.Text);

            if (CboTipoTramite2.SelectedIndex < 0)
            {
                itipoTramite = 0;
                stipoTramite = "";
                MessageBox.Show("ELEGIR UN TIPO TRÁMITE.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            string sOTField = ""; string sOrder = ""; String sContador = "000001";
            string sQuery = ""; string sRangoFechas = "";
            string sEstado = ""; string sEstadoE = "";
            string sEstadoNorm = "";
            // Leading letter of the chosen state, one of T, P, A, D, E, R, N or B; it also selects
            // the EstadoTram caption later.
            sEstado = cmbEsTram2.Text.Substring(0, 1);

            // Compared by date only, as on the first tab.
            if (dtDesde2.Value.Date > dtHasta2.Value.Date)
            {
                MessageBox.Show("SELECCIONE BIEN EL RANGO DE FECHAS A BUSCAR", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                dtDesde2.Focus();
                return;
            }

            DateTime dtInicio = dtDesde2.Value; DateTime dtFinal = dtHasta2.Value;
            // Moves the upper bound one day past the chosen end while keeping the picker's time of
            // day, so an end on the 5th sends the 6th. These computed bounds are what the service
            // receives here.
            dtFinal = dtFinal.AddDays(1);
            // IDdependenciaEval is 1 for every user and 2 for a single user, whose IdOperador goes
            // in IdDependencia. The empty-combo paths return first, so 0 never reaches the
            // service.
            int IdDependencia = 0; int IDdependenciaEval = 0;
            if (chkBoxUsuarioT2.Checked == true) { IDdependenciaEval = 1; }
            if (chkBoxUsuarioT2.Checked == false)
            {
                if (cbUsuarioBox2.Text.Trim() == "")
                {
                    if (ctlDependenciaTodos.Checked == true)
                    {
                        MessageBox.Show("Cargar nuevamente los usuarios.", "Atención", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        // Unchecking runs ctlDependenciaTodos_CheckedChanged, which resets the
                        // dependency selection before focus returns to the box.
                        ctlDependenciaTodos.Checked = false;
                        ctlDependenciaTodos.Focus();
                        return;

                    }
                    else if (ctlDependenciaTodos.Checked == false)
                    {
                        MessageBox.Show("Cargar nuevamente los usuarios.", "Atención", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        ctlCodDependencia.Focus();
                        return;
                    }
                }
                else { IDdependenciaEval = 2; IdDependencia = ((Operador)this.cbUsuarioBox2.SelectedItem).IdOperador; }
            }
            int NroItem = 1; int nIdEval = 0; int totalTramitesProcesados = 0;
            // Stage chosen in CboEtapa2, whose values are IdEtapa; with nothing selected,
            // Convert.ToInt32 of null gives 0.
            int nIdEtapa2 = Convert.ToInt32(CboEtapa2.SelectedValue);
            List<ExpedienteRevisor> colExpRevisores = new List<ExpedienteRevisor>();
            // Leading letter of CboEstadoEtapa: "A" for every stage state, "I" or "F" for one.
            sEstadoE = CboEstadoEtapa.Text.Substring(0, 1);
            colExpRevisores = Globales.ServicioRemoto.ListadoRevisoresEstadisticaTramite(itipoTramite, 1, IDdependenciaEval, IdDependencia, sEstadoE, dtInicio, dtFinal, sEstado, nDependencia, nIdEtapa2);
            // This count check runs outside the try. For "A" on types 56 to 59, rows can still be
            // dropped later, and that is checked again through totalTramitesProcesados.
            if (colExpRevisores.Count == 0)
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show("No se encontraron registros con los datos ingresados.", "No hay resultados", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram frmReport = new Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram();
                Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram2 frmReport2 = new Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram2();
                Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram3 frmReport3 = new Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram3();
                List<ListaRevisorTramEtapaRpt> colListaTramRevEtapas = new List<ListaRevisorTramEtapaRpt>();
                // Type 55 lines carry the requested category only. The 56 to 59 lines add the
                // previous category and its suffix, and their "A" pass also drops some processes.
                if (itipoTramite == 55)
                {
                    if (sEstadoE == "I" || sEstadoE == "F")
                    {
                        if (frmReport3 == null)
                        {
                            frmReport3 = new Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram3();
                        }

                        foreach (var item in colExpRevisores)
                        {
                            ListaRevisorTramEtapaRpt lstAnulados = new ListaRevisorTramEtapaRpt();
                            lstAnulados.sNombreOperador = item.sNombreOperador;
                            lstAnulados.Tramite = item.sNumeroTramite;
                            // Dates are cut to midnight with .Date, so the report shows days only.
                            lstAnulados.dFechaHora = item.dFechaHora.Date;
                            lstAnulados.dFechaHoraAsig = item.dFechaHoraEvalProg.Date;
                            lstAnulados.dFechaHoraEtap = item.dFechaHoraEtapa.Date;
                            // ---------- Verifica si la persona o institucion
                            if (item.uIdPersona == Guid.Empty)
                            {
                                // An empty uIdPersona marks an organization, and its name is used
                                // directly. Otherwise the person is read and printed as Nombre
                                // with both surnames, or as dashes when PersonaLeer returns null.
                                lstAnulados.sNombreBeneficiario = item.sNombreOrg;
                            }
                            else
                            {
                                Persona lPersona = new Persona();
                                lPersona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);
                                if (lPersona != null)
                                {
                                    lstAnulados.sNombreBeneficiario = lPersona.Nombre + " " + lPersona.ApellidoPaterno + " " + lPersona.ApellidoMaterno;
                                }
                                else
                                {
                                    lstAnulados.sNombreBeneficiario = "--------------------------------------------";
                                }

                            }
                            lstAnulados.sSiglaCMSol = item.sSiglaCMSol;
                            lstAnulados.sCalMigSolicitada = item.sCalMigSolicitada;

                            lstAnulados.sObservacionesTram = item.sObservacion;

                            lstAnulados.sEtapaDescripcion = item.sEtapaDescripcion + " - " + item.sEstado;
                            // Numbering continues through NroItem, and the total below is taken
                            // from it once the loop ends.
                            lstAnulados.sContador = Convert.ToString(NroItem++);
                            colListaTramRevEtapas.Add(lstAnulados);
                        }
                        totalTramitesProcesados = (NroItem - 1);
                    }

                    // The "A" pass for type 55 builds exactly the same lines as the "I"/"F" pass;
                    // only the report parameters set later differ.
                    if (sEstadoE == "A")
                    {
                        if (frmReport3 == null)
                        {
                            frmReport3 = new Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram3();
                        }

                        foreach (var item in colExpRevisores)
                        {
                            ListaRevisorTramEtapaRpt lstAnulados = new ListaRevisorTramEtapaRpt();
                            lstAnulados.sNombreOperador = item.sNombreOperador;
                            lstAnulados.Tramite = item.sNumeroTramite;
                            lstAnulados.dFechaHora = item.dFechaHora.Date;
                            lstAnulados.dFechaHoraAsig = item.dFechaHoraEvalProg.Date;
                            lstAnulados.dFechaHoraEtap = item.dFechaHoraEtapa.Date;
                            // ---------- Verifica si la persona o institucion
                            if (item.uIdPersona == Guid.Empty)
                            {
                                lstAnulados.sNombreBeneficiario = item.sNombreOrg;
                            }
                            else
                            {
                                Persona lPersona = new Persona();
                                lPersona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);
                                if (lPersona != null)
                                {
                                    lstAnulados.sNombreBeneficiario = lPersona.Nombre + " " + lPersona.ApellidoPaterno + " " + lPersona.ApellidoMaterno;
                                }
                                else
                                {
                                    lstAnulados.sNombreBeneficiario = "--------------------------------------------";
                                }

                            }
                            lstAnulados.sSiglaCMSol = item.sSiglaCMSol;
                            lstAnulados.sCalMigSolicitada = item.sCalMigSolicitada;

                            lstAnulados.sObservacionesTram = item.sObservacion;

                            lstAnulados.sEtapaDescripcion = item.sEtapaDescripcion + " - " + item.sEstado;
                            lstAnulados.sContador = Convert.ToString(NroItem++);
                            colListaTramRevEtapas.Add(lstAnulados);
                        }
                        totalTramitesProcesados = (NroItem - 1);
                    }
                }

                else if (itipoTramite == 58 || itipoTramite == 59 || itipoTramite == 57 || itipoTramite == 56)
                {
                    if (sEstadoE == "I" || sEstadoE == "F")
                    {
                        if (frmReport == null)
                        {
                            frmReport = new Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram();
                        }

                        foreach (var item in colExpRevisores)
                        {
                            ListaRevisorTramEtapaRpt lstAnulados = new ListaRevisorTramEtapaRpt();
                            lstAnulados.sNombreOperador = item.sNombreOperador;
                            lstAnulados.Tramite = item.sNumeroTramite;
                            lstAnulados.dFechaHora = item.dFechaHora.Date;
                            lstAnulados.dFechaHoraAsig = item.dFechaHoraEvalProg.Date;
                            lstAnulados.dFechaHoraEtap = item.dFechaHoraEtapa.Date;
                            // ---------- Verifica si la persona o institucion
                            if (item.uIdPersona == Guid.Empty)
                            {
                                lstAnulados.sNombreBeneficiario = item.sNombreOrg;
                            }
                            else
                            {
                                Persona lPersona = new Persona();
                                lPersona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);
                                if (lPersona != null)
                                {
                                    lstAnulados.sNombreBeneficiario = lPersona.Nombre + " " + lPersona.ApellidoPaterno + " " + lPersona.ApellidoMaterno;
                                }
                                else
                                {
                                    lstAnulados.sNombreBeneficiario = "--------------------------------------------";
                                }

                            }
                            // Lines for types 56 to 59 also carry the sigla and name of the
                            // previous migratory category.
                            lstAnulados.sSiglaCMAnt = item.sSiglaCMAnt;
                            lstAnulados.sCalMigAnterior = item.sCalMigAnterior;
                            string sCalMigAnterior = "";
                            // Later flags win. With bCalMigArg and bCalMigMerc both true the
                            // suffix is "MERCOSUR", and bCalRegul beats both. A non-empty suffix
                            // follows the trimmed requested category after "-", so "ABC" becomes
                            // "ABC-MERCOSUR".
                            if (item.bCalMigArg == true) { sCalMigAnterior = "CONV. ARGENTINA"; }
                            if (item.bCalMigMerc == true) { sCalMigAnterior = "MERCOSUR"; }
                            if (item.bCalRegul == true) { sCalMigAnterior = "LEY 30103 REGUL."; }
                            lstAnulados.sSiglaCMSol = item.sSiglaCMSol;
                            if (sCalMigAnterior.Trim() != "")
                            {
                                lstAnulados.sCalMigSolicitada = item.sCalMigSolicitada.Trim() + "-" + sCalMigAnterior;
                            }
                            else
                            {
                                lstAnulados.sCalMigSolicitada = item.sCalMigSolicitada;
                            }
                            
                            lstAnulados.sObservacionesTram = item.sObservacion;

                            lstAnulados.sEtapaDescripcion = item.sEtapaDescripcion + " - " + item.sEstado;
                            lstAnulados.sContador = Convert.ToString(NroItem++);
                            colListaTramRevEtapas.Add(lstAnulados);
                        }
                        totalTramitesProcesados = (NroItem - 1);
                    }

                    if (sEstadoE == "A")
                    {
                        if (frmReport == null)
                        {
                            frmReport = new Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram();
                        }

                        // For each process all of its stages are read. An active stage with
                        // IdEtapa 13 sets anulado, and that process is left out of the list.
                        List<EtapaTramiteInm> LstEtapasTram = new List<EtapaTramiteInm>();
                        bool anulado = false;
                        foreach (var item in colExpRevisores)
                        {


                            LstEtapasTram = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(item.sNumeroTramite);
                            foreach (EtapaTramiteInm obj in LstEtapasTram)
                            {
                                if (obj.IdEtapa == 13 && obj.Activo == true)
                                {
                                    anulado = true;
                                    break;
                                }
                            }

                            // Only kept processes consume a number, so the numbering stays
                            // contiguous when some are dropped.
                            if (anulado == false)
                            {
                                ListaRevisorTramEtapaRpt lstAnulados = new ListaRevisorTramEtapaRpt();
                                lstAnulados.sNombreOperador = item.sNombreOperador;
                                lstAnulados.Tramite = item.sNumeroTramite;
                                lstAnulados.dFechaHora = item.dFechaHora.Date;
                                lstAnulados.dFechaHoraAsig = item.dFechaHoraEvalProg.Date;
                                lstAnulados.dFechaHoraEtap = item.dFechaHoraEtapa.Date;
                                // ---------- Verifica si la persona o institucion
                                if (item.uIdPersona == Guid.Empty)
                                {
                                    lstAnulados.sNombreBeneficiario = item.sNombreOrg;
                                }
                                else
                                {
                                    Persona lPersona = new Persona();
                                    lPersona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);
                                    if (lPersona != null)
                                    {
                                        lstAnulados.sNombreBeneficiario = lPersona.Nombre + " " + lPersona.ApellidoPaterno + " " + lPersona.ApellidoMaterno;
                                    }
                                    else
                                    {
                                        lstAnulados.sNombreBeneficiario = "--------------------------------------------";
                                    }

                                }
                                lstAnulados.sSiglaCMAnt = item.sSiglaCMAnt;
                                lstAnulados.sCalMigAnterior = item.sCalMigAnterior;
                                string sCalMigAnterior = "";
                                if (item.bCalMigArg == true) { sCalMigAnterior = "CONV. ARGENTINA"; }
                                if (item.bCalMigMerc == true) { sCalMigAnterior = "MERCOSUR"; }
                                if (item.bCalRegul == true) { sCalMigAnterior = "LEY 30103 REGUL."; }
                                lstAnulados.sSiglaCMSol = item.sSiglaCMSol;
                                if (sCalMigAnterior.Trim() != "")
                                {
                                    lstAnulados.sCalMigSolicitada = item.sCalMigSolicitada.Trim() + "-" + sCalMigAnterior;
                                }
                                else
                                {
                                    lstAnulados.sCalMigSolicitada = item.sCalMigSolicitada;
                                }
                                lstAnulados.sObservacionesTram = item.sObservacion;

                                lstAnulados.sEtapaDescripcion = item.sEtapaDescripcion + " - " + item.sEstado;
                                lstAnulados.sContador = Convert.ToString(NroItem++);
                                colListaTramRevEtapas.Add(lstAnulados);
                                // Updated only for kept rows, so it stays 0 when every row is
                                // dropped; the "A" block below reports that as no results.
                                totalTramitesProcesados = (NroItem - 1);
                            }

                            // Reset after each process so that one exclusion does not carry over
                            // to the next process.
                            anulado = false;
                        }
                    }

                }
                // Caption for the EstadoTram parameter, chosen by sEstado. A letter without a
                // branch leaves it empty.
                string sTramit = "";
                if (sEstado == "P")
                {
                    sTramit = "Estado de Trámite: Pendiente";
                }
                if (sEstado == "A")
                {
                    sTramit = "Estado de Trámite: Aprobado";
                }
                if (sEstado == "D")
                {
                    sTramit = "Estado de Trámite: Denegado";
                }
                if (sEstado == "R")
                {
                    sTramit = "Estado de Trámite: Anulado";
                }
                if (sEstado == "E")
                {
                    sTramit = "Estado de Trámite: Desistido";
                }
                if (sEstado == "B")
                {
                    sTramit = "Estado de Trámite: Abandono";
                }
                if (sEstado == "N")
                {
                    sTramit = "Estado de Trámite: No Presentada";
                }
                if (sEstado == "T")
                {
                    sTramit = "Todos los Estados de Trámite";
                }
                // The "I"/"F" path always has rows here, because the service count was checked
                // above and no rows are dropped on this path.
                if (sEstadoE == "I" || sEstadoE == "F")
                {
                    if (itipoTramite == 58 || itipoTramite == 59 || itipoTramite == 57 || itipoTramite == 56)
                    {
                        frmReport.SetDataSource(colListaTramRevEtapas);
                        frmReport.SetParameterValue("IDnumberT", totalTramitesProcesados);
                        frmReport.SetParameterValue("NombreTramite", stipoTramite);
                        frmReport.SetParameterValue("FechaInicial", dtDesde2.Value.Date);
                        frmReport.SetParameterValue("FechaFinal", dtHasta2.Value.Date);
                        frmReport.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                        if (ctlDependenciaTodos.Checked == true)
                        {
                            frmReport.SetParameterValue("DependTram", "Trámites de todas las dependencias");
                        }
                        else { frmReport.SetParameterValue("DependTram", "Trámites de: " + ctlDependencia.Text); }

                        frmReport.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                        frmReport.SetParameterValue("EstadoTram", sTramit);
                        // This caption tells the report that the date range applies to when the
                        // stage was registered.
                        frmReport.SetParameterValue("RangoReg", "ETAPA REGISTRADA DESDE");
                    }

                    // frmReport3 gets the same parameters as frmReport except RangoReg.
                    if (itipoTramite == 55)
                    {
                        frmReport3.SetDataSource(colListaTramRevEtapas);
                        frmReport3.SetParameterValue("IDnumberT", totalTramitesProcesados);
                        frmReport3.SetParameterValue("NombreTramite", stipoTramite);
                        frmReport3.SetParameterValue("FechaInicial", dtDesde2.Value.Date);
                        frmReport3.SetParameterValue("FechaFinal", dtHasta2.Value.Date);
                        frmReport3.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                        if (ctlDependenciaTodos.Checked == true)
                        {
                            frmReport3.SetParameterValue("DependTram", "Trámites de todas las dependencias");
                        }
                        else { frmReport3.SetParameterValue("DependTram", "Trámites de: " + ctlDependencia.Text); }

                        frmReport3.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                        frmReport3.SetParameterValue("EstadoTram", sTramit);
                    }

                    // The preview target follows the same type split used to build the lines, so
                    // each report gets the lines built for it.
                    ParametrosDevice P = new ParametrosDevice();
                    P.MostrarDevice = true;
                    Cursor = Cursors.Arrow;
                    if (itipoTramite == 58 || itipoTramite == 59 || itipoTramite == 57 || itipoTramite == 56)
                    {
                        Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(P, frmReport, this);
                    }

                    if (itipoTramite == 55)
                    {
                        Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(P, frmReport3, this);
                    }
                }
                // After filtering, the "A" path can end with no lines, so it shows the no-results
                // warning instead of an empty report.
                if (sEstadoE == "A")
                {
                    if (totalTramitesProcesados == 0)
                    {
                        Cursor = Cursors.Arrow;
                        MessageBox.Show("No se encontraron registros con los datos ingresados.", "No hay resultados", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (itipoTramite == 58 || itipoTramite == 59 || itipoTramite == 57 || itipoTramite == 56)
                    {
                        frmReport.SetDataSource(colListaTramRevEtapas);
                        frmReport.SetParameterValue("IDnumberT", totalTramitesProcesados);
                        frmReport.SetParameterValue("NombreTramite", stipoTramite);
                        frmReport.SetParameterValue("FechaInicial", dtDesde2.Value.Date);
                        frmReport.SetParameterValue("FechaFinal", dtHasta2.Value.Date);
                        frmReport.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                        if (ctlDependenciaTodos.Checked == true)
                        {
                            frmReport.SetParameterValue("DependTram", "Trámites de todas las dependencias");
                        }
                        else { frmReport.SetParameterValue("DependTram", "Trámites de: " + ctlDependencia.Text); }

                        frmReport.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                        frmReport.SetParameterValue("EstadoTram", sTramit);
                        // Here the range caption refers to the date the process was assigned to an
                        // evaluator.
                        frmReport.SetParameterValue("RangoReg", "FECHA ASIGNADA A EVALUADOR DESDE");
                    }

                    if (itipoTramite == 55)
                    {
                        frmReport3.SetDataSource(colListaTramRevEtapas);
                        frmReport3.SetParameterValue("IDnumberT", totalTramitesProcesados);
                        frmReport3.SetParameterValue("NombreTramite", stipoTramite);
                        frmReport3.SetParameterValue("FechaInicial", dtDesde2.Value.Date);
                        frmReport3.SetParameterValue("FechaFinal", dtHasta2.Value.Date);
                        frmReport3.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                        if (ctlDependenciaTodos.Checked == true)
                        {
                            frmReport3.SetParameterValue("DependTram", "Trámites de todas las dependencias");
                        }
                        else { frmReport3.SetParameterValue("DependTram", "Trámites de: " + ctlDependencia.Text); }

                        frmReport3.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                        frmReport3.SetParameterValue("EstadoTram", sTramit);
                    }

                    ParametrosDevice P = new ParametrosDevice();
                    P.MostrarDevice = true;
                    Cursor = Cursors.Arrow;
                    if (itipoTramite == 58 || itipoTramite == 59 || itipoTramite == 57 || itipoTramite == 56)
                    {
                        Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(P, frmReport, this);
                    }

                    if (itipoTramite == 55)
                    {
                        Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(P, frmReport3, this);
                    }
                }
            }
            catch (Exception exp)
            {
                // Failures in report building or preview restore the cursor and show the full
                // exception text.
                Cursor = Cursors.Arrow;
                MessageBox.Show(exp.ToString());
            }
        }
        /// <summary>
        /// CheckedChanged fires for both the radio that turns on and the one that turns off, so the
        /// Checked test makes only the one being chosen act. It enables the stage and user groups,
        /// shows the user combo and reloads the user list. It also sets INICIADO as the default
        /// stage state.
        /// </summary>
        private void rdbAsignados_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAsignados.Checked == true)
            {
                grBox5.Enabled = true;
                rdb5Iniciado.Checked = false;
                rdb5Finalizado.Checked = false;
                grBox7.Enabled = true;
                chkBoxUsuarioT.Checked = false;
                this.DependenciaTodos1(true);
                rdb5Iniciado.Checked = true;
            }
        }
        /// <summary>
        /// Disables the stage and user groups and clears both stage radios, so cmdAceptar_Click_1
        /// sends stage state "N".
        /// </summary>
        private void rdbNoAsignados_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoAsignados.Checked == true)
            {

                grBox5.Enabled = false;
                rdb5Iniciado.Checked = false;
                rdb5Finalizado.Checked = false;
                grBox7.Enabled = false;
                chkBoxUsuarioT.Checked = true;
                cbBoxUsuario.Text = "NINGUNO";
                chkBoxUsuarioT.Checked = true;
            }
        }
        /// <summary>
        /// Checked hides and disables cbBoxUsuario, so the query covers every evaluator. Unchecked
        /// reloads the area's users and shows the combo again.
        /// </summary>
        private void chkBoxUsuarioT_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxUsuarioT.Checked == true)
            {
                cbBoxUsuario.Text = "TODOS";
                cbBoxUsuario.Enabled = false;
                cbBoxUsuario.Visible = false;
            }

            if (chkBoxUsuarioT.Checked == false)
            {
                DependenciaTodos1(true);
                cbBoxUsuario.Enabled = true;
                cbBoxUsuario.Visible = true;
            }
        }
        private void cbBoxEstadoTram_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Checked hides cbUsuarioBox2, unbinds it and clears its text, and cmdVER2_Click then
        /// sends IDdependenciaEval 1. Unchecked shows the combo again and reloads it.
        /// </summary>
        private void chkBoxUsuarioT2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxUsuarioT2.Checked == true)
            {
                cbUsuarioBox2.Text = "TODOS";
                cbUsuarioBox2.Enabled = false;
                cbUsuarioBox2.Visible = false;
                cbUsuarioBox2.Refresh();
                cbUsuarioBox2.DataSource = null;
                cbUsuarioBox2.Text = "";
            }

            if (chkBoxUsuarioT2.Checked == false)
            {
                cbUsuarioBox2.Enabled = true;
                cbUsuarioBox2.Visible = true;
                // Reloads from the dependency in Tag and, when all dependencies are on, from the
                // whole area, the second load replacing the first. With neither a code nor the all
                // option, the combo stays empty and cmdVER2_Click asks for a reload.
                if (ctlCodDependencia.Text != "" || ctlDependenciaTodos.Checked == true)
                {
                    if (ctlCodDependencia.Tag != null)
                    {
                        CargarUsuariosDependencia(ctlCodDependencia.Tag.ToString());
                    }
                    if (ctlDependenciaTodos.Checked == true)
                    {
                        DependenciaTodos(true);
                    }
                }


            }
        }
        private void btnCancelar1_Click(object sender, EventArgs e)
        {
            // Closes through Funciones.CerrarFormulario; the designer also gives this button
            // DialogResult Cancel.
            Funciones.CerrarFormulario(this);
        }

        private void cmdCancelar2_Click(object sender, EventArgs e)
        {
            // Closes directly; the button's designer DialogResult is Cancel.
            this.Close();
        }
        private void rdbCCV2_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when focus leaves the code box. The box is read-only, so its text normally comes
        /// from the F12 picker. The sigla is turned into an id and the dependency read. A found
        /// dependency shows its name and loads its users; otherwise the user combo is unbound and
        /// error texts are shown.
        /// </summary>
        private void ctlCodDependencia_Validating(object sender, CancelEventArgs e)
        {
            Dependencia objDependencia;

            string Sigla = ctlCodDependencia.Text;
            objDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.ServicioRemoto.DependenciaObtenerId(Sigla));

            if (objDependencia != null)
            {
                ctlDependencia.Text = objDependencia.Nombre;
                CargarUsuariosDependencia(objDependencia.IdDependencia);
            }
            else
            {
                this.cbUsuarioBox2.DataSource = null;
                ctlDependencia.Text = "Código de Dependencia Incorrecto";
                cbUsuarioBox2.Text = "No existen usuarios";
            }
        }

        /// <summary>
        /// Both directions require the TODAS_DEPENDENCIAS_INM permission. With it, checking the box
        /// loads every user of the area and locks the code box, and unchecking reopens the code box
        /// and clears the selection. Without it, a message is shown and the dependency fields are
        /// cleared.
        /// </summary>
        private void ctlDependenciaTodos_CheckedChanged(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TODAS_DEPENDENCIAS_INM", false, true))
            {
                if (ctlDependenciaTodos.Checked == false) { DependenciaTodos(false); ctlCodDependencia.Enabled = true; }
                else if (ctlDependenciaTodos.Checked == true) { DependenciaTodos(true); ctlCodDependencia.Enabled = false; }
            }
            else
            {
                MessageBox.Show("No está autorizado a Ver Todas las Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlCodDependencia.Tag = "";
                ctlCodDependencia.Text = "";
                ctlDependencia.Text = "";
                // Setting Checked here raises this handler again whenever the box was checked.
                ctlDependenciaTodos.Checked = false;
                DependenciaTodos(false);
            }
        }
        /// <summary>
        /// Binds cbUsuarioBox2 to the users of one dependency within the area named by
        /// ID_AREA_INMIGRACION, and stores the list in colOpe. A null result leaves the previous
        /// binding in place and only sets a notice text.
        /// </summary>
        private void CargarUsuariosDependencia(string dependencia)
        {
            colOpe = null;
            cbUsuarioBox2.Refresh();
            colOpe = Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"], dependencia);
            if (colOpe != null)
            {
                cbUsuarioBox2.DataSource = colOpe;
                cbUsuarioBox2.DisplayMember = "Nombre";
                // An empty list is still bound, with the text set to a notice.
                if (colOpe.Count == 0)
                {
                    this.cbUsuarioBox2.Text = "Dependencia sin Usuarios";
                }
                cbUsuarioBox2.ValueMember = "IdOperador";
                cbUsuarioBox2.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
            else
            {
                cbUsuarioBox2.Text = "No existen usuarios";
            }
        }

        /// <summary>
        /// F12 opens a picker over colDependencia with Sigla and Nombre columns; OK stores
        /// IdDependencia in Tag, the sigla in the box and the name in the label.
        /// </summary>
        private void ctlCodDependencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                FrmListaSmall<Dependencia> frm = new FrmListaSmall<Dependencia>(colDependencia, "Dependencia");
                frm.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
                frm.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ctlCodDependencia.Tag = frm.Result.IdDependencia;
                    ctlCodDependencia.Text = frm.Result.Sigla;
                    ctlDependencia.Text = frm.Result.Nombre;
                }

                // Runs whether or not the picker was confirmed. Any code other than the configured
                // dependency's sigla, an empty one included, needs the OTRAS_DEPENDENCIAS_INM
                // permission, and without it the fields are cleared.
                if (ctlCodDependencia.Text != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla)
                {
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEPENDENCIAS_INM", false, true) == false)
                    {
                        MessageBox.Show("No está autorizado a Ver otras Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlCodDependencia.Tag = "";
                        ctlCodDependencia.Text = "";
                        ctlDependencia.Text = "";
                    }
                }

                frm.Dispose();
                // After a denied permission, Tag is "" rather than null, so a load still runs with
                // that value.
                if (ctlCodDependencia.Tag != null)
                {
                    CargarUsuariosDependencia(ctlCodDependencia.Tag.ToString());
                }
            }
        }
        /// <summary>
        /// Reads the TRAM_REPOR_REVI_INM parameter as a comma-separated list of type ids, reads
        /// each type and binds the same list to both tabs' type combos. A non-numeric entry makes
        /// Convert.ToInt32 throw, and the exception goes to SimException.LanzarError.
        /// </summary>
        private void CargaTipoTramite()
        {
            try
            {
                string IdsTramiteArma = Globales.ServicioRemoto.ParametroLeerUnParam("TRAM_REPOR_REVI_INM");

                // A value such as "1,2" gives two ids, each read in turn with TipoTramiteLeer.
                string[] IdsTramites = IdsTramiteArma.Split(',');

                List<TipoTramite> lstTramites = new List<TipoTramite>();

                TipoTramite lTram;
                foreach (var IdsTram in IdsTramites)
                {
                    lTram = new TipoTramite();
                    lTram = Globales.ServicioRemoto.TipoTramiteLeer(Convert.ToInt32(IdsTram));
                    lstTramites.Add(lTram);
                }

                // DisplayMember and ValueMember are set before DataSource, so the combos show
                // Descripcion from the start.
                CboTipoTramite.DisplayMember = "Descripcion";
                CboTipoTramite.ValueMember = "IdTipoTramite";
                this.CboTipoTramite.DataSource = lstTramites;

                CboTipoTramite2.DisplayMember = "Descripcion";
                CboTipoTramite2.ValueMember = "IdTipoTramite";
                // Both combos bind the same list instance under the form's BindingContext, so they
                // share one position and choosing a type in one also moves the other.
                this.CboTipoTramite2.DataSource = lstTramites;

            }
            catch (Exception exp)
            {
                SimException.LanzarError(exp);
            }
        }
        /// <summary>
        /// Fills the second tab's stage combo each time its process type changes.
        /// </summary>
        private void CboTipoTramite2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListaEtapaTramite("02");
        }
        /// <summary>
        /// "01" fills CboEtapa from CboTipoTramite and "02" fills CboEtapa2 from CboTipoTramite2,
        /// each with the stages of the chosen type, showing DescEtapa with IdEtapa as value. With
        /// no type selected it returns and leaves the stage list as it was.
        /// </summary>
        private void ListaEtapaTramite(string sTag)
        {
            int nTipoTramite = 0;
            try
            {
                switch (sTag)
                {

                    case "01":
                        if (CboTipoTramite.SelectedIndex < 0) return;

                        if (CboTipoTramite.Items.Count > 0)
                        {
                            nTipoTramite = Convert.ToInt32(CboTipoTramite.SelectedValue);
                            List<EtapaTipoTramite> colEtapaTramite = new List<EtapaTipoTramite>();
                            colEtapaTramite = Globales.ServicioRemoto.EtapaTipoTramiteListarTipoTramite(nTipoTramite);
                            this.CboEtapa.DataSource = colEtapaTramite;
                            CboEtapa.DisplayMember = "DescEtapa";
                            CboEtapa.ValueMember = "IdEtapa";
                        }
                        break;
                    case "02":
                        if (CboTipoTramite2.SelectedIndex < 0) return;

                        if (CboTipoTramite2.Items.Count > 0)
                        {
                            nTipoTramite = Convert.ToInt32(CboTipoTramite2.SelectedValue);
                            List<EtapaTipoTramite> colEtapaTramite = new List<EtapaTipoTramite>();
                            colEtapaTramite = Globales.ServicioRemoto.EtapaTipoTramiteListarTipoTramite(nTipoTramite);
                            this.CboEtapa2.DataSource = colEtapaTramite;
                            CboEtapa2.DisplayMember = "DescEtapa";
                            CboEtapa2.ValueMember = "IdEtapa";
                        }
                        break;

                }
            }
            catch (Exception exp)
            {
                SimException.LanzarError(exp);
            }
        }
        /// <summary>
        /// Fills the first tab's stage combo each time its process type changes.
        /// </summary>
        private void CboTipoTramite_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListaEtapaTramite("01");
        }
        /// <summary>
        /// Returns true when a check fails, after showing its message, and false when every check
        /// passes. "01" checks the first tab's inputs and "02" the second tab's. Only the first
        /// failing check in a tab reports.
        /// </summary>
        private bool ValidaControles(string sTab)
        {
            bool estado = false;

            string sMensaje = "";
            try
            {
                switch (sTab)
                {
                    case "01":
                        if (CboTipoTramite.SelectedIndex < 0)
                        {
                            sMensaje = "ELEGIR UN TIPO DE TRÁMITE";
                        }
                        else if (CboEtapa.SelectedIndex < 0)
                        {
                            sMensaje = "ELEGIR UNA ETAPA DEL TRÁMITE.";
                        }
                        else if (rdbAsignados.Checked == false && rdbNoAsignados.Checked == false)
                        {
                            sMensaje = "ELIJA EL TRÁMITE 'ASIGNADO' O 'NO' PARA EVALUACIÓN.";
                        }
                        else if (ctlDesde.Value.Date > ctlHasta.Value.Date)
                        {
                            sMensaje = "SELECCIONE BIEN EL RANGO DE FECHAS A BUSCAR.";
                            ctlDesde.Focus();
                        }
                        break;
                    case "02":
                        if (ctlCodDependencia.Tag == "")
                        {
                            sMensaje = "Elegir la dependencia.";
                            ctlCodDependencia.Focus();
                        }
                        else if (CboTipoTramite2.SelectedIndex < 0)
                        {
                            sMensaje = "ELEGIR UN TIPO TRÁMITE.";
                        }
                        else if (dtDesde2.Value.Date > dtHasta2.Value.Date)
                        {
                            sMensaje = "SELECCIONE BIEN EL RANGO DE FECHAS A BUSCAR";
                            dtDesde2.Focus();
                        }
                        break;
                }

                if (sMensaje.Length > 0)
                {
                    MessageBox.Show(sMensaje, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    estado = true;
                }
            }
            catch (Exception exp)
            {
                SimException.LanzarError(exp);
            }
            return estado;
        }


        /// <summary>
        /// Clears the search box, replaces lisUsuarios with the dependency's users filtered by the
        /// CUE_DEPENDENCIA_PERM_USU parameter, and binds that list through usuarioBindingSource.
        /// lisUsuarios is what the search box filters later.
        /// </summary>
        private void CargarUsuariosDependenciaCUE(string dependencia)
        {
            ctlBusquedaRapida.Text = "";
            lisUsuarios = null;
            lisUsuarios = new List<Usuario>(Globales.ServicioRemoto.ListarUsuariosPorDependencia_CUE(dependencia, Globales.ParametroMaestro["CUE_DEPENDENCIA_PERM_USU"]));
            usuarioBindingSource.DataSource = lisUsuarios;

        }

        string m_idDependencia;
        /// <summary>
        /// Dependencies offered by the F12 picker, filled in Load.
        /// </summary>
        List<Dependencia> colDependencia;
        /// <summary>
        /// Number of marked rows counted by the last Validar call.
        /// </summary>
        int m_Seleccionados;

        public Usuario Seleccion;
        /// <summary>
        /// Full user list for the grid; the search box filters a copy of it and restores it when
        /// emptied.
        /// </summary>
        private List<Usuario> lisUsuarios;

        void ctlCodDependenciaCUE_KeyDown(object sender, KeyEventArgs e)
        {

            

        }

        void ctlCodDependenciaCUE_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Sets DialogResult Cancel before closing, so a caller using ShowDialog can tell that
        /// nothing was registered.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Validar guarantees at least one marked row, and the loop below rejects a second one, so
        /// exactly one user reaches the update. After confirmation, the stage data is read, the
        /// update is sent and the form closes with OK.
        /// </summary>
        private void btnRegistrarUsuAsig_Click(object sender, EventArgs e)
        {
            int usuSelec = 0;

            if (Validar() == false)
            {
                return;
            }
            if (MessageBox.Show("¿Está seguro de reasignar la Solicitud CUE N°: " + G_sNumSol_CUE + " ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
            SolicitudCUE objSolicitud = new SolicitudCUE();
            SolicitudCUE resultSolicCUEINTE = new SolicitudCUE();
            objSolicitud.nIdSolicitudCUE = G_idSolicitud_CUE;
            List<Usuario> ObjUsuarios = new List<Usuario>();

            int intSeleccionados = 0;
            // The marks live only in grid cells, because the column has no DataPropertyName. Each
            // row's bound Usuario is taken from DataBoundItem.
            for (int i = 0; i < usuarioDataGridView.RowCount; i++)
            {
                DataGridViewRow row = usuarioDataGridView.Rows[i];

                if (int.Parse(row.Cells["seleccionadoDataGridViewTextBoxColumn"].Value.ToString()) == 1)
                {
                    if (intSeleccionados == 0)
                    {
                        intSeleccionados++;
                        ObjUsuarios.Add((Usuario)(row.DataBoundItem));
                    }
                    else if (intSeleccionados >= 1)
                    {
                        MessageBox.Show("Solo se puede Elegir a un Usuario para reasignar la 'Solicitud CUE', Gracias", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
            }

            // Index 0 always exists here, because Validar returned true only with at least one
            // marked row.
            usuSelec = ObjUsuarios[0].IdOperador;

            List<SolicitudCUE> resultSolicCUEMax = new List<SolicitudCUE>();
            SolicitudCUE obj = new SolicitudCUE();

            // Asks ObtenerEtapaSolicitudCUE_Lista for this application's stage data with sTipo
            // "18". Its first row supplies the stage ids and state copied into the update below.
            obj.sTipo = "18";
            obj.nIdSolicitudCUE = G_idSolicitud_CUE;
            resultSolicCUEMax = Globales.ServicioRemoto.ObtenerEtapaSolicitudCUE_Lista(obj);

            objSolicitud.nIdEtapaSoliCUE = resultSolicCUEMax[0].nIdEtapaSoliCUE;

            objSolicitud.nIdEtapaCUE = resultSolicCUEMax[0].nIdEtapaCUE;
            objSolicitud.sEstado = resultSolicCUEMax[0].sEstado;

            // Modes "A" and "E" fill the same fields: the new operator goes in nIdOperadorCUE and
            // the current holder in nIdOperador. Any other mode sends the update without them.
            if (G_TipoFormulario == "A")
            {
                objSolicitud.sTipo = "09"; // 09 = Actualizar Asignacion de la Solicitud CUE.
                objSolicitud.nIdOperadorCUE = usuSelec;
                objSolicitud.nIdOperador = G_nIdOperAsigSolicCUE;
            }
            if (G_TipoFormulario == "E")
            {
                objSolicitud.sTipo = "09"; // 09 = Actualizar Asignacion de la Solicitud CUE.
                objSolicitud.nIdOperadorCUE = usuSelec;
                objSolicitud.nIdOperador = G_nIdOperAsigSolicCUE;
            }
            // The form closes with OK only after the service call returns; an exception there
            // leaves the form open.
            Globales.ServicioRemoto.ActualizaSolicitudCUE(objSolicitud);
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// An empty box rebinds the grid to the full list. Otherwise the grid shows only users that
        /// MemberMatch accepts against Nombre, Login and GrupoControl. Either way the grid is bound
        /// straight to a list, no longer through usuarioBindingSource.
        /// </summary>
        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
            if (ctlBusquedaRapida.Text.Trim() == "")
            { usuarioDataGridView.DataSource = lisUsuarios; return; }
                
            MemberMatch<Usuario> memberMatch = new MemberMatch<Usuario>();

            memberMatch.FindClasses.Add(new FindClass("Nombre", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
            memberMatch.FindClasses.Add(new FindClass("Login", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
            memberMatch.FindClasses.Add(new FindClass("GrupoControl", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));

            List<Usuario> filtUsuario = lisUsuarios.FindAll(memberMatch.Match);
            // A new DataSource creates fresh rows, and RowsAdded sets their marks to 0, so marks
            // made before a filter change are lost.
            usuarioDataGridView.DataSource = filtUsuario;

        }

        /// <summary>
        /// Space toggles the current row's mark between 1 and 0. int.Parse of the cell text accepts
        /// both the int 0 written by RowsAdded and the string "1" from the column's TrueValue.
        /// </summary>
        private void usuarioDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                DataGridViewRow fila = usuarioDataGridView.CurrentRow;
                if (fila != null)
                {
                    if (int.Parse(fila.Cells["seleccionadoDataGridViewTextBoxColumn"].Value.ToString()) == 1)
                    {
                        fila.Cells["seleccionadoDataGridViewTextBoxColumn"].Value = 0;
                    }
                    else
                    {
                        fila.Cells["seleccionadoDataGridViewTextBoxColumn"].Value = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the unbound selection cell of every new row to 0, so Validar and registration
        /// always find a value to convert. e.RowIndex + i covers each row of a multi-row add.
        /// </summary>
        private void usuarioDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = usuarioDataGridView.Rows[(e.RowIndex + i)];

                row.Cells["seleccionadoDataGridViewTextBoxColumn"].Value = 0;

            }
        }
        void CargaUsuarios_2(string sNomb_Grupos)
        {
        }

        #region : Validaciones de los Controles
        /// <summary>
        /// Método de validar que hay Marcado en el Programa
        /// </summary>
        /// <returns>Retorna True o False según sea el caso, si esta Correcto o no valido</returns>
        bool Validar()
        {
            // Counts rows whose mark converts to 1. Zero shows a message, focuses the grid and
            // returns false; any count of one or more returns true, and registration then rejects
            // more than one.
            bool estado = false;

            m_Seleccionados = 0;

            for (int i = 0; i < usuarioDataGridView.RowCount; i++)
            {
                if (Convert.ToInt32(usuarioDataGridView.Rows[i].Cells["seleccionadoDataGridViewTextBoxColumn"].Value) == 1)
                {
                    m_Seleccionados++;
                }
            }

            if (m_Seleccionados == 0)
            {
                MessageBox.Show("No Existe un Usuario Seleccionado. Verifique", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                usuarioDataGridView.Focus();
                return estado;
            }

            estado = true;
            return estado;
        }


        #endregion

    }
}
