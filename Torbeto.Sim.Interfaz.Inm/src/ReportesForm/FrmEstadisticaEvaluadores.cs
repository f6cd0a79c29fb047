#region Using
using System;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad.Reportes;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.Reportes;

#endregion

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    /// <summary>
    /// Report form with two tabs. "Evaluador Asig/No Asig." lists procedures by assignment to an
    /// evaluator. "Evaluador Etapa" lists them by stage, dependency and user. Each tab has its own
    /// filters and user combo.
    /// </summary>
    internal class FrmEstadisticaEvaluadores : Form
    {
        #region Constructores

        /// <summary>
        /// Only builds the controls and wires their handlers. No data is read until the form's Load
        /// event runs FrmEstadisticaProduccion_Load.
        /// </summary>
        public FrmEstadisticaEvaluadores()
        {

           
            InitializeComponent();
        }
        /// <summary>
        /// Carga de la pagina principal
        /// Carga inicial de datos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEstadisticaProduccion_Load(object sender, EventArgs e)
        {
            
            // Both date ranges start at the server's current date, not the workstation clock.
            ctlDesde.Value = Globales.ServicioRemoto.FechaActual();
            ctlHasta.Value = Globales.ServicioRemoto.FechaActual();
            // Checking this raises the assigned handler, which loads the tab-one users and selects
            // Started.
            rdbAsignados.Checked = true;
            rdb5Iniciado.Checked = true;
            cmbEstadoTram7.SelectedIndex = 0;

            //EVALUADOR Etapa

            dtDesde2.Value = Globales.ServicioRemoto.FechaActual();
            dtHasta2.Value = Globales.ServicioRemoto.FechaActual();
            cmbEsTram2.SelectedIndex = 0;
            // Focus goes to the dependency code box. The box is read-only, so the F12 picker is
            // the usual way to fill it.
            ctlCodDependencia.Focus();
            DependenciaTodos1(true);
            // Tab two starts with no dependency chosen and no user list bound.
            DependenciaTodos(false);
            // Only dependencies with IdTipoDependencia 2 are offered by the F12 picker.
            colDependencia = new List<Dependencia>(Globales.DependenciaMaestro.Values);
            // mm.Match serves as the predicate for List.FindAll, which builds a new list holding
            // only the dependencies it accepts. The master dictionary itself is not changed.
            MemberMatch<Dependencia> mm = new MemberMatch<Dependencia>();
            mm.FindClasses.Add(new FindClass("IdTipoDependencia", 2, TipoComparacion.Igual));
            colDependencia = colDependencia.FindAll(mm.Match);
            // Binding the types raises SelectedIndexChanged, which loads each tab's stage list.
            CargaTipoTramite();
            CboEstadoEtapa.SelectedIndex = 0;


        }


        /// <summary>
        /// Loads the tab-one user combo with every immigration-area user.
        /// </summary>
        private void DependenciaTodos1(bool estado)
        {
            cargarUsuarioTodos1();

        }
        /// <summary>
        /// false clears the dependency name and unbinds the tab-two users. true clears the code and
        /// loads all immigration-area users into tab two.
        /// </summary>
        private void DependenciaTodos(bool estado)
        {
            if (!estado)
            {
                ctlCodDependencia.Focus();
                // Only the name label and the user binding are cleared here. The code box's Tag
                // keeps any id the picker stored earlier.
                ctlDependencia.Text = "";
                cbUsuarioBox2.DataSource = null;
                return;
            }
            // Only the visible code is cleared and Tag is left as it was. cmdVER2 does not read
            // Tag while "all dependencies" is checked, because it sends "Tdp" instead.
            ctlCodDependencia.Text = "";
            cargarUsuarioTodos2();
        }

        /// <summary>
        /// Carga los usuario de todas las dependencia
        /// </summary>
        private void cargarUsuarioTodos1()
        {
            // colOpe is shared with CargarUsuariosDependencia, so this reassignment also replaces
            // the list that tab two last put in the field. Combos already bound keep the list
            // object they were given.
            colOpe = null;
            cbBoxUsuario.Refresh();
            // The area id comes from the parameter master. The combo value is IdOperador, which
            // the tab-one query reads.
            colOpe = Globales.ServicioRemoto.SeguridadListarUsuariosPorArea(Globales.ParametroMaestro["ID_AREA_INMIGRACION"]);

            // DataSource is bound before DisplayMember and ValueMember are named. The two members
            // set next decide what each item shows and what SelectedValue returns.
            cbBoxUsuario.DataSource = colOpe;
            cbBoxUsuario.DisplayMember = "Nombre";
            cbBoxUsuario.ValueMember = "IdOperador";
            cbBoxUsuario.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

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
        /// Aceptar para Evaluador ASIGNADO / NO ASIGNADO
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAceptar_Click_1(object sender, EventArgs e)
        {
            // Validates tab one, queries the assignment list, maps state codes to words and
            // previews rpt2 for type 55 or rpt for types 56–59.
            int regist;

            int idEtapa = 0;
            int idTramite = 0;
            int? idOpe = 0;
            string rdbCCV = "";
            string tipoTramite = "";
            bool bAsig = false;

            //      validamos info si esta lleno antes de enviar consulta
            //=======================================================


            if (CboTipoTramite.SelectedIndex < 0)
            {
                // The checks run in this order and each stops at its first failure. The first
                // three match the order ValidaControles uses for "01".
                tipoTramite = "";
                MessageBox.Show("ELEGIR UN TIPO TRÁMITE.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CboEtapa.SelectedIndex < 0)
            {
                tipoTramite = "";
                MessageBox.Show("ELEGIR UNA ETAPA DEL TRÁMITE.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // SelectedValue is the IdTipoTramite named as ValueMember in CargaTipoTramite. The
            // Text is the type's description, which the report later shows as NombreTramite.
            idTramite = Convert.ToInt32(CboTipoTramite.SelectedValue);
            tipoTramite = CboTipoTramite.Text;

            // The stage id comes from CboEtapa, which ListaEtapaTramite("01") binds with IdEtapa
            // as its value.
            idEtapa = Convert.ToInt32(CboEtapa.SelectedValue);

            idOpe = null;
            idOpe = chkBoxUsuarioT.CheckState == CheckState.Unchecked ? Convert.ToInt32(cbBoxUsuario.SelectedValue) : idOpe;


            if ((!rdbAsignados.Checked) && (!rdbNoAsignados.Checked))
            {
                MessageBox.Show("ELIJA EL TRÁMITE 'ASIGNADO' O 'NO' PARA EVALUACIÓN .", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // bAsig is sent to the query unchanged, and the radio it comes from also decides below
            // whether a stage-state option is required.
            bAsig = rdbAsignados.Checked;

            // rdbCCV ends as "N" only when neither stage-state option is set and "not assigned" is
            // chosen. The not-assigned handler clears both options and disables their group, which
            // leads here. With "assigned" and no option set, the method stops with a message. The
            // checks that follow overwrite "N" with "I" or "F".
            if ((!rdb5Iniciado.Checked) && (!rdb5Finalizado.Checked) && (rdbNoAsignados.Checked))
            {
                rdbCCV = "N";
            }
            if ((!rdb5Iniciado.Checked) && (!rdb5Finalizado.Checked) && (!rdbNoAsignados.Checked))
            {
                rdbCCV = "N";
                MessageBox.Show("ELIJA ESTADO DE EVALUACIÓN: INICIADO Ó FINALIZADO.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (rdb5Iniciado.Checked)
            {
                rdbCCV = "I";
            }
            if (rdb5Finalizado.Checked)
            {
                rdbCCV = "F";

            }

            DateTime fechaPro1 = ctlDesde.Value;

            // Only the dates are compared, so the same day with different times passes. Both
            // values go to the service with their time of day; no day is added, unlike on the
            // second tab.
            if (fechaPro1.Date > ctlHasta.Value.Date)
            {
                MessageBox.Show("SELECCIONE BIEN EL RANGO DE FECHAS A BUSCAR", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlDesde.Focus();
                return;
            }
            else
            {
                string estado = "";
                // The state filter is the first character of the chosen item, one of T, P, A, D, E
                // or R. For example, "D - DENEGADOS" sends "D".
                estado = cmbEstadoTram7.Text.Substring(0, 1);


                int espNoDef;
                regist = 1;
                //=======================================================
                //          VARIABLES REPORTE
                //*********************************************************
                espNoDef = 0;
                var rs = new List<ExpedienteRevisor>();

                // This query runs before the try block, so a failure from the service is not
                // handled by the catch below.
                rs = Globales.ServicioRemoto.ListadoRevisoresEstadisticaTramiteActualizado("01", "", idTramite, idEtapa, ctlDesde.Value, ctlHasta.Value, idOpe, estado, rdbCCV, bAsig);
                try
                {
                    // Each report branch below restores the default cursor before it shows either
                    // the empty-result message or the preview.
                    this.Cursor = Cursors.WaitCursor;
                    #region Reportes
                    // rpt is used only by the 56–59 branch. Type 55 builds its own rpt2 instead.
                    var rpt = new rptEstadisticaExpRevisor();
                    // Only type 55 and types 56–59 produce a report. Any other type id passes
                    // through without a preview or a message.
                    if (idTramite == 55)
                    {
                        //FLUJO RATIFICACIÓN
                        this.Cursor = Cursors.WaitCursor;
                        var rpt2 = new rptEstadisticaExpRevisor2();

                        if (rs.Count == 0)
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("No se encontraron registros con los datos ingresados.",
                                "No hay resultados", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return;
                        }
                        if (rpt2 == null)
                            rpt2 = new rptEstadisticaExpRevisor2();
                        // componente2 collects one report row per result row, in the order the
                        // service returned them.
                        var componente2 = new List<RevisoresEstadisticasRpt>();
                        foreach (ExpedienteRevisor item in rs)
                        {
                            var Instancia2 = new RevisoresEstadisticasRpt();

                            // In not-assigned mode every row is labelled "NO ASIGNADO". Otherwise
                            // only codes "I" and "F" get a label, and any other code leaves
                            // sEstado unset.
                            if (rdbNoAsignados.Checked)
                            {
                                Instancia2.sEstado = "NO ASIGNADO";
                            }

                            if (!rdbNoAsignados.Checked)
                            {
                                if (item.sEstado == "I")
                                {
                                    Instancia2.sEstado = "INICIADO";
                                }
                                if (item.sEstado == "F")
                                {
                                    Instancia2.sEstado = "FINALIZADO";
                                }
                            }

                            // Dashes stand in for a missing programmed date or name, so the column
                            // is never blank.
                            if (item.DFechaProgram == null)
                            {
                                Instancia2.dFechaProgram = "------------";
                            }
                            else
                            {
                                // The date and time are formatted with the current culture.
                                Instancia2.dFechaProgram = Convert.ToString(item.DFechaProgram);
                            }
                            if (item.sNombre == null)
                            {
                                Instancia2.sNombre = "--------------------------------------------";
                            }
                            else
                            {
                                Instancia2.sNombre = item.sNombre;
                            }
                            // The procedure number is copied as is. Unlike the programmed date and
                            // the name, it gets no dash fallback.
                            Instancia2.Tramite = item.sNumeroTramite;
                            // Row numbers start at 1, and regist ends one past the last row, so
                            // regist - 1 is the row count sent as IDnumberT. For example, 3 rows
                            // are numbered 1, 2, 3, leaving regist at 4 and IDnumberT at 3.
                            Instancia2.IdEstadisticaRev = Convert.ToString(regist++);
                            // The timestamp keeps its time of day here, whereas tab two cuts the
                            // same field to .Date.
                            Instancia2.dFechaHora = item.dFechaHora;

                            // Procedure status codes are mapped to display words. A code not
                            // listed here leaves sEstadoActual unset.
                            if (item.sEstadoActual == "P")
                            {
                                Instancia2.sEstadoActual = "PENDIENTE";
                            }
                            if (item.sEstadoActual == "A")
                            {
                                Instancia2.sEstadoActual = "APROBADO";
                            }
                            if (item.sEstadoActual == "D")
                            {
                                Instancia2.sEstadoActual = "DENEGADO";
                            }

                            if (item.sEstadoActual == "R")
                            {
                                Instancia2.sEstadoActual = "ANULADO";
                            }

                            if (item.sEstadoActual == "E")
                            {
                                Instancia2.sEstadoActual = "DESISTIDO";
                            }

                            if (item.sEstadoActual == "B")
                            {
                                Instancia2.sEstadoActual = "ABANDONO";
                            }

                            if (item.sEstadoActual == "S")
                            {
                                Instancia2.sEstadoActual = "SUSTRACCION DE LA MATERIA";
                            }

                            if (item.sEstadoActual == "N")
                            {
                                Instancia2.sEstadoActual = "NO PRESENTADA";
                            }

                            componente2.Add(Instancia2);
                        }
                        // Every result row adds exactly one report row, so espNoDef equals
                        // rs.Count at this point.
                        espNoDef = regist - 1;

                        // The row list is set as the data source before the parameters. The header
                        // values come from the form's filters and the logged-in user, not from the
                        // rows.
                        rpt2.SetDataSource(componente2);
                        rpt2.SetParameterValue("IDnumberT", espNoDef);
                        rpt2.SetParameterValue("NombreTramite", tipoTramite);
                        // Only the dates of the range reach the header, although the query above
                        // received the full values with their time of day.
                        rpt2.SetParameterValue("FechaInicial", ctlDesde.Value.Date);
                        rpt2.SetParameterValue("FechaFinal", ctlHasta.Value.Date);
                        // The header shows the office this workstation is configured for, not the
                        // filter used.
                        rpt2.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                        // The header names the login that ran the report, not the user chosen as a
                        // filter.
                        rpt2.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                        var paDevice2 = new ParametrosDevice();
                        paDevice2.MostrarDevice = true;
                        // The cursor is restored before the modal preview opens.
                        this.Cursor = Cursors.Default;
                        Impresion.Preliminar(paDevice2, rpt2, this);
                    }

                    else if (idTramite == 58 || idTramite == 59 || idTramite == 57 || idTramite == 56)
                    {//FLUJO MOVIM MIGRA, CALIDADES Y CAMBIO VISADOS


                        if (rs.Count == 0)
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("No se encontraron registros con los datos ingresados.",
                                "No hay resultados", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return;
                        }
                        if (rpt == null)
                            rpt = new rptEstadisticaExpRevisor();
                        var componente = new List<RevisoresEstadisticasRpt>();
                        foreach (ExpedienteRevisor item in rs)
                        {
                            var Instancia = new RevisoresEstadisticasRpt();

                            if (rdbNoAsignados.Checked)
                            {
                                Instancia.sEstado = "NO ASIGNADO";
                            }

                            if (!rdbNoAsignados.Checked)
                            {
                                if (item.sEstado == "I")
                                {
                                    Instancia.sEstado = "INICIADO";
                                }
                                if (item.sEstado == "F")
                                {
                                    Instancia.sEstado = "FINALIZADO";
                                }
                            }

                            if (item.DFechaProgram == null)
                            {
                                Instancia.dFechaProgram = "------------";
                            }
                            else
                            {
                                Instancia.dFechaProgram = Convert.ToString(item.DFechaProgram);
                            }
                            if (item.sNombre == null)
                            {
                                Instancia.sNombre = "--------------------------------------------";
                            }
                            else
                            {
                                Instancia.sNombre = item.sNombre;
                            }

                            Instancia.Tramite = item.sNumeroTramite;
                            Instancia.IdEstadisticaRev = Convert.ToString(regist++);
                            Instancia.dFechaHora = item.dFechaHora;

                            if (item.sEstadoActual == "P")
                            {
                                Instancia.sEstadoActual = "PENDIENTE";
                            }
                            if (item.sEstadoActual == "A")
                            {
                                Instancia.sEstadoActual = "APROBADO";
                            }
                            if (item.sEstadoActual == "D")
                            {
                                Instancia.sEstadoActual = "DENEGADO";
                            }

                            if (item.sEstadoActual == "R")
                            {
                                Instancia.sEstadoActual = "ANULADO";
                            }

                            if (item.sEstadoActual == "E")
                            {
                                Instancia.sEstadoActual = "DESISTIDO";
                            }

                            if (item.sEstadoActual == "B")
                            {
                                Instancia.sEstadoActual = "ABANDONO";
                            }

                            if (item.sEstadoActual == "S")
                            {
                                Instancia.sEstadoActual = "SUSTRACCION DE LA MATERIA";
                            }

                            if (item.sEstadoActual == "N")
                            {
                                Instancia.sEstadoActual = "NO PRESENTADA";
                            }

                            var obj_persona = new Persona();
                            // There is one remote person lookup per row, and a null result prints
                            // dashes. The type 55 report above does not fill the applicant name.
                            obj_persona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);

                            if (obj_persona != null)
                            {
                                // The full name is the three parts joined by single spaces. A null
                                // part adds nothing but its spaces stay, so a missing second
                                // surname leaves a trailing space.
                                Instancia.sNombrePersona = obj_persona.Nombre + " " + obj_persona.ApellidoPaterno + " " + obj_persona.ApellidoMaterno;
                            }
                            else
                            {
                                Instancia.sNombrePersona = "--------------------------------------------";
                            }

                            componente.Add(Instancia);
                        }
                        // As above, this equals rs.Count, because a failed person lookup still
                        // adds the row with dashes.
                        espNoDef = regist - 1;

                        rpt.SetDataSource(componente);
                        rpt.SetParameterValue("IDnumberT", espNoDef);
                        rpt.SetParameterValue("NombreTramite", tipoTramite);
                        rpt.SetParameterValue("FechaInicial", ctlDesde.Value.Date);
                        rpt.SetParameterValue("FechaFinal", ctlHasta.Value.Date);
                        rpt.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                        rpt.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                        var paDevice3 = new ParametrosDevice();
                        paDevice3.MostrarDevice = true;
                        this.Cursor = Cursors.Default;
                        // The preview call is inside the try, so an error raised while it runs is
                        // also caught below.
                        Impresion.Preliminar(paDevice3, rpt, this);
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    // Any failure in building or previewing shows the exception's full text, stack
                    // trace included. The form stays open and its filters keep their values.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(ex.ToString());
                }



            }
        }

        /// <summary>
        /// Reporte para Evaluador Etapa

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdVER2_Click(object sender, EventArgs e)
        {
            // Validates tab two, queries the stage list and previews rpt for types 56–59 or rpt3
            // for type 55. With stage state "A", types 56–59 are filtered by stage 13.
            string sTodas;
            sTodas = "";

            // With "all dependencies" checked, the literal "Tdp" is sent in place of a dependency
            // id. Otherwise the id held in the code box's Tag, set by the F12 picker, is sent. A
            // null Tag converts to "" and stops with the message below.
            if (ctlDependenciaTodos.Checked)
            {
                sTodas = "Tdp";
            }

            if (!ctlDependenciaTodos.Checked)
            {
                sTodas = Convert.ToString(ctlCodDependencia.Tag);
                // Trim makes a Tag made only of spaces count as empty too.
                if (sTodas.Trim() == "")
                {
                    MessageBox.Show("Elegir la dependencia.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlCodDependencia.Focus();
                    return;
                }
            }


            // This is read before the index check. With no selection, Convert.ToInt32 yields 0,
            // but the check returns before the value is used.
            int idTramite = Convert.ToInt32(CboTipoTramite2.SelectedValue);
            // Text is the type description, later printed as the NombreTramite header.
            string tipoTramite = Convert.ToString(CboTipoTramite2.Text);

            if (CboTipoTramite2.SelectedIndex < 0)
            {
                idTramite = 0;
                tipoTramite = "";
                MessageBox.Show("ELEGIR UN TIPO TRÁMITE.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string estado1 = "";

            // Here the letter is the procedure state, and "A" means approved. CboEstadoEtapa, read
            // further down, uses "A" for all stages, so the two letters are not interchangeable.
            estado1 = cmbEsTram2.Text.Substring(0, 1);


            DateTime fechaPro1 = dtDesde2.Value;

            // As on tab one, only the dates are compared, so a range of a single day passes.
            if (fechaPro1.Date > dtHasta2.Value.Date)
            {
                MessageBox.Show("SELECCIONE BIEN EL RANGO DE FECHAS A BUSCAR", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtDesde2.Focus();
                return;
            }
            else
            {
                // The lower bound keeps whatever time of day the picker holds, and it is not
                // rounded to midnight.
                DateTime fechaPro1Desde = dtDesde2.Value;
                DateTime fechaPro1HastaIni = dtHasta2.Value;
                // The upper bound sent to the service is the "to" picker plus one day. When the
                // picker holds midnight, this puts the whole last chosen day before the bound. For
                // example, a "to" of 10/03 00:00 is sent as 11/03 00:00. Any time of day the
                // picker holds is kept, since only a whole day is added. The report header below
                // still prints the unchanged date.
                DateTime fechaPro1Hasta = fechaPro1HastaIni.AddDays(1);

                //Usuario
                int idOpe = 0;
                int indUsuario = 0;
                // indUsuario reaches the service only as 1 (all users) or 2 (the single user in
                // idOpe). The empty-list paths below return first, so 0 is never sent.
                if (chkBoxUsuarioT2.Checked)
                {
                    indUsuario = 1;
                }

                if (!chkBoxUsuarioT2.Checked)
                { 
                    if (cbUsuarioBox2.Text.Trim() == "")
                    {
                        // Both branches give the same message. With "all dependencies" checked,
                        // the box is also unchecked, which raises its handler and clears the
                        // tab-two users before the return.
                        if (ctlDependenciaTodos.Checked)
                        {
                            MessageBox.Show("Cargar nuevamente los usuarios.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlDependenciaTodos.Checked = false;
                            ctlDependenciaTodos.Focus();
                            return;
                        }
                        else
                        {
                            if (!ctlDependenciaTodos.Checked)
                            {
                                MessageBox.Show("Cargar nuevamente los usuarios.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                ctlCodDependencia.Focus();
                                return;
                            }
                        }
                    }
                    else
                    {
                        indUsuario = 2;
                        // The selected item must be an Operador; the explicit casts throw
                        // otherwise.
                        idOpe = ((Operador)(Usuario)cbUsuarioBox2.SelectedItem).IdOperador;
                    }
                }

                

                int regist = 1;
                // cntDependencia ends as the number of report rows. It becomes the IDnumberT
                // header value and, in the "A" case, the test for an empty report.
                int cntDependencia = 0;
                // A stage must be selected; unboxing a null SelectedValue throws.
                int idEtapaTram = (int)CboEtapa2.SelectedValue;


                var rs = new List<ExpedienteRevisor>();

                string estado = "";
                // Stage state: "A" means all, "I" started and "F" finished, taken from the first
                // letter of the item. Only these three values build a report below.
                estado = CboEstadoEtapa.Text.Substring(0, 1);
                
                // This query runs outside the try below, so a failure from the service is not
                // handled by its catch.
                rs = Globales.ServicioRemoto.ListadoRevisoresEstadisticaTramite(idTramite, 1, indUsuario, idOpe, estado, fechaPro1Desde, fechaPro1Hasta, estado1, sTodas, idEtapaTram);
                // An empty raw result stops here, before any report object is created.
                if (rs.Count == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("No se encontraron registros con los datos ingresados.",
                        "No hay resultados", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }
                try
                {
                    // From here on, failures in row building, person or stage lookups and the
                    // preview are caught and shown in full.
                    this.Cursor = Cursors.WaitCursor;
                    #region Reportes

                    var rpt = new rptListadoExpRevisorTram();
                    var rpt3 = new rptListadoExpRevisorTram3();
                    // One row list serves whichever report is chosen. Only one of the branches
                    // below fills it, and both reports read the same row type.
                    var componente = new List<ListaRevisorTramEtapaRpt>();
                    if (idTramite == 55)
                    {
                        // For type 55, the started/finished branch and the "A" branch build rows
                        // the same way, and no stage filter is applied.
                        if ((estado == "I") || (estado == "F")) //Estado de Etapa = I o F
                        {
                            if (rpt3 == null)
                                rpt3 = new rptListadoExpRevisorTram3();
                            foreach (ExpedienteRevisor item in rs)
                            {
                                var Instancia1 = new ListaRevisorTramEtapaRpt();
                                // The operator name and the procedure number come straight from
                                // the query row.
                                Instancia1.sNombreOperador = item.sNombreOperador;
                                Instancia1.Tramite = item.sNumeroTramite;
                                // Each date column is cut to its date with .Date, so the report
                                // shows no time of day.
                                Instancia1.dFechaHora = item.dFechaHora.Date;
                                Instancia1.dFechaHoraAsig = item.dFechaHoraEvalProg.Date;
                                Instancia1.dFechaHoraEtap = item.dFechaHoraEtapa.Date;

                                // Rows with no person id show the organisation name and skip the
                                // person lookup.
                                if (item.uIdPersona == Guid.Empty)
                                {
                                    Instancia1.sNombreBeneficiario = item.sNombreOrg;
                                }
                                else
                                {


                                    var obj_persona = new Persona();
                                    obj_persona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);

                                    if (obj_persona != null)
                                    {
                                        // The name is built as on tab one: null parts add nothing
                                        // but keep their separating spaces.
                                        Instancia1.sNombreBeneficiario = obj_persona.Nombre + " " + obj_persona.ApellidoPaterno + " " + obj_persona.ApellidoMaterno;
                                    }
                                    else
                                    {
                                        Instancia1.sNombreBeneficiario = "--------------------------------------------";
                                    }
                                }
                                // Type 55 copies the requested category unchanged. Only the 56–59
                                // branches append a suffix taken from the three special flags.
                                Instancia1.sSiglaCMSol = item.sSiglaCMSol;
                                Instancia1.sCalMigSolicitada = item.sCalMigSolicitada;
                                Instancia1.sObservacionesTram = item.sObservacion;

                                // The stage text is the description, " - ", then the raw stage
                                // state code, for example "X - I".
                                Instancia1.sEtapaDescripcion = item.sEtapaDescripcion + " - " + item.sEstado;
                                // sContador is the running row number as text, starting at "1".
                                Instancia1.sContador = Convert.ToString(regist++);

                                componente.Add(Instancia1);



                            }
                            // Every row is kept in this branch, so cntDependencia equals rs.Count.
                            cntDependencia = regist - 1;
                        }

                        if (estado == "A") //Estado de Etapa = A
                        {


                            if (rpt3 == null)
                                rpt3 = new rptListadoExpRevisorTram3();
                            foreach (ExpedienteRevisor item in rs)
                            {
                                var Instancia1 = new ListaRevisorTramEtapaRpt();
                                Instancia1.sNombreOperador = item.sNombreOperador;
                                Instancia1.Tramite = item.sNumeroTramite;
                                Instancia1.dFechaHora = item.dFechaHora.Date;
                                Instancia1.dFechaHoraAsig = item.dFechaHoraEvalProg.Date;
                                Instancia1.dFechaHoraEtap = item.dFechaHoraEtapa.Date;

                                if (item.uIdPersona == Guid.Empty)
                                {
                                    Instancia1.sNombreBeneficiario = item.sNombreOrg;
                                }
                                else
                                {
                                    var obj_persona = new Persona();
                                    obj_persona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);

                                    if (obj_persona != null)
                                    {
                                        Instancia1.sNombreBeneficiario = obj_persona.Nombre + " " + obj_persona.ApellidoPaterno + " " + obj_persona.ApellidoMaterno;
                                    }
                                    else
                                    {
                                        Instancia1.sNombreBeneficiario = "--------------------------------------------";
                                    }
                                }
                                Instancia1.sSiglaCMSol = item.sSiglaCMSol;
                                Instancia1.sCalMigSolicitada = item.sCalMigSolicitada;
                                Instancia1.sObservacionesTram = item.sObservacion;
                                // In the "A" case each row shows its own stage state, so started
                                // and finished rows can appear side by side, for example "X - I"
                                // next to "X - F".
                                Instancia1.sEtapaDescripcion = item.sEtapaDescripcion + " - " + item.sEstado;
                                Instancia1.sContador = Convert.ToString(regist++);

                                componente.Add(Instancia1);
                            }
                            cntDependencia = regist - 1;

                        }
                    }

                    else if (idTramite == 58 || idTramite == 59 || idTramite == 57 || idTramite == 56)//FLUJO MOVIM MIGRA, CALIDADES Y CAMBIO VISADOS

                    {
                        // For started or finished stages of types 56–59, every row is kept and no
                        // stage lookup is made.
                        if (estado == "I" || estado == "F")//Estado de Etapa = I o F
                        {
                            if (rpt == null)
                                rpt = new rptListadoExpRevisorTram();
                            foreach (ExpedienteRevisor item in rs)
                            {
                                var Instancia1 = new ListaRevisorTramEtapaRpt();
                                Instancia1.sNombreOperador = item.sNombreOperador;
                                Instancia1.Tramite = item.sNumeroTramite;
                                Instancia1.dFechaHora = item.dFechaHora.Date;
                                Instancia1.dFechaHoraAsig = item.dFechaHoraEvalProg.Date;
                                Instancia1.dFechaHoraEtap = item.dFechaHoraEtapa.Date;

                                if (item.uIdPersona == Guid.Empty)
                                {
                                    Instancia1.sNombreBeneficiario = item.sNombreOrg;
                                }
                                else
                                {
                                    var obj_persona = new Persona();
                                    obj_persona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);

                                    if (obj_persona != null)
                                    {
                                        Instancia1.sNombreBeneficiario = obj_persona.Nombre + " " + obj_persona.ApellidoPaterno + " " + obj_persona.ApellidoMaterno;
                                    }
                                    else
                                    {
                                        Instancia1.sNombreBeneficiario = "--------------------------------------------";
                                    }
                                }

                                // Only the 56–59 rows carry the previous category. The type 55
                                // rows leave these fields unset.
                                Instancia1.sSiglaCMAnt = item.sSiglaCMAnt;
                                Instancia1.sCalMigAnterior = item.sCalMigAnterior;

                                string calidadEsp = "";


                                // The three flags are tested in this order and each overwrites the
                                // one before. When more than one is set, the last true flag wins:
                                // with bCalMigArg and bCalRegul both true, the result is "LEY
                                // 30103 REGUL.".
                                if (item.bCalMigArg == true)
                                {
                                    calidadEsp = "CONV. ARGENTINA";
                                }


                                if (item.bCalMigMerc == true)
                                {
                                    calidadEsp = "MERCOSUR";
                                }
                                if (item.bCalRegul == true)
                                {
                                    calidadEsp = "LEY 30103 REGUL.";
                                }

                                Instancia1.sSiglaCMSol = item.sSiglaCMSol;
                                if (calidadEsp.Trim() != "")
                                {
                                    // The requested category is trimmed and then joined to the
                                    // suffix with a hyphen. For example, "ABC " with the MERCOSUR
                                    // flag becomes "ABC-MERCOSUR". This Trim requires
                                    // sCalMigSolicitada to be non-null whenever a flag is set.
                                    Instancia1.sCalMigSolicitada = item.sCalMigSolicitada.Trim() + "-" + calidadEsp;
                                }
                                else
                                {
                                    // With no flag set, the value is copied untouched, so a null
                                    // category stays null and surrounding spaces are kept.
                                    Instancia1.sCalMigSolicitada = item.sCalMigSolicitada;
                                }
                                Instancia1.sObservacionesTram = item.sObservacion;
                                Instancia1.sEtapaDescripcion = item.sEtapaDescripcion + " - " + item.sEstado;
                                Instancia1.sContador = Convert.ToString(regist++);


                                componente.Add(Instancia1);
                            }
                            cntDependencia = regist - 1;
                        }

                        if (estado == "A")// Estado Etapa = A
                        {
                            if (rpt == null)
                                rpt = new rptListadoExpRevisorTram();


                            // rsEtapa is reassigned for every row, so it only ever holds the
                            // current procedure's stages.
                            var rsEtapa = new List<EtapaTramiteInm>();

                            // The flag is declared once, outside the loop. The reset at the end of
                            // each pass makes it a per-row flag.
                            bool bEncontroEtapaInc = false;

                            foreach (ExpedienteRevisor item in rs)
                            {


                                // For types 56–59 with stage state "A", each row costs one extra
                                // remote call to list that procedure's stages. A row is left out
                                // when any of its stages has IdEtapa 13 and is active. For
                                // example, 40 rows cost 40 stage lookups, plus one person lookup
                                // for each kept row that has a person id.
                                rsEtapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(item.sNumeroTramite);


                                // The scan stops at the first active stage 13. An inactive stage
                                // 13 does not exclude the row.
                                foreach (EtapaTramiteInm item2 in rsEtapa)
                                {
                                    if (item2.IdEtapa == 13 && item2.Activo == true)
                                    {
                                        bEncontroEtapaInc = true;
                                        break;
                                    }
                                }

                                if (bEncontroEtapaInc == false)
                                {


                                    // Kept rows are built as in the started/finished branch above,
                                    // including the previous category and the flag suffix.
                                    var Instancia1 = new ListaRevisorTramEtapaRpt();
                                    Instancia1.sNombreOperador = item.sNombreOperador;
                                    Instancia1.Tramite = item.sNumeroTramite;
                                    Instancia1.dFechaHora = item.dFechaHora.Date;
                                    Instancia1.dFechaHoraAsig = item.dFechaHoraEvalProg.Date;
                                    Instancia1.dFechaHoraEtap = item.dFechaHoraEtapa.Date;

                                    if (item.uIdPersona == Guid.Empty)
                                    {
                                        Instancia1.sNombreBeneficiario = item.sNombreOrg;
                                    }
                                    else
                                    {
                                        var obj_persona = new Persona();
                                        obj_persona = Globales.ServicioRemoto.PersonaLeer(item.uIdPersona);

                                        if (obj_persona != null)
                                        {
                                            Instancia1.sNombreBeneficiario = obj_persona.Nombre + " " + obj_persona.ApellidoPaterno + " " + obj_persona.ApellidoMaterno;
                                        }
                                        else
                                        {
                                            Instancia1.sNombreBeneficiario = "--------------------------------------------";
                                        }
                                    }

                                    Instancia1.sSiglaCMAnt = item.sSiglaCMAnt;
                                    Instancia1.sCalMigAnterior = item.sCalMigAnterior;

                                    string calidadEsp = "";


                                    if (item.bCalMigArg == true)
                                    {
                                        calidadEsp = "CONV. ARGENTINA";
                                    }


                                    if (item.bCalMigMerc == true)
                                    {
                                        calidadEsp = "MERCOSUR";
                                    }
                                    if (item.bCalRegul == true)
                                    {
                                        calidadEsp = "LEY 30103 REGUL.";
                                    }
                                    Instancia1.sSiglaCMSol = item.sSiglaCMSol;
                                    if (calidadEsp.Trim() != "")
                                    {
                                        Instancia1.sCalMigSolicitada = item.sCalMigSolicitada.Trim() + "-" + calidadEsp;
                                    }
                                    else
                                    {
                                        Instancia1.sCalMigSolicitada = item.sCalMigSolicitada;
                                    }
                                    Instancia1.sObservacionesTram = item.sObservacion;
                                    // The appended letter is the row's own stage state, not the
                                    // "A" filter chosen on the form.
                                    Instancia1.sEtapaDescripcion = item.sEtapaDescripcion + " - " + item.sEstado;
                                    Instancia1.sContador = Convert.ToString(regist++);
                                    componente.Add(Instancia1);


                                    // This is set only when a row is kept, so it stays 0 when
                                    // every row is left out. The check before the "A" report
                                    // depends on that.
                                    cntDependencia = regist - 1;

                                }
                                // The flag is cleared after every row. Without this, one matching
                                // row would exclude every later row in the list.
                                bEncontroEtapaInc = false;
                            }
                        }
                    }

                    // This is the header caption for the procedure state. A code with no caption
                    // here leaves it empty.
                    string estadoTramite = "";
                    if (estado1 == "P")
                    {
                        estadoTramite = "Estado de Trámite: Pendiente";
                    }
                    if (estado1 == "A")
                    {
                        estadoTramite = "Estado de Trámite: Aprobado";
                    }
                    if (estado1 == "D")
                    {
                        estadoTramite = "Estado de Trámite: Denegado";
                    }
                    if (estado1 == "R")
                    {
                        estadoTramite = "Estado de Trámite: Anulado";
                    }
                    if (estado1 == "E")
                    {
                        estadoTramite = "Estado de Trámite: Desistido";
                    }
                    if (estado1 == "B")
                    {
                        estadoTramite = "Estado de Trámite: Abandono";
                    }
                    if (estado1 == "N")
                    {
                        estadoTramite = "Estado de Trámite: No Presentada";
                    }
                    // Every item of the tab-two state combo has a caption here: T, P, A, D, E, R,
                    // N and B.
                    if (estado1 == "T")
                    {
                        estadoTramite = "Todos los Estados de Trámite";
                    }

                    // Started/finished reports label the range "ETAPA REGISTRADA DESDE", while "A"
                    // reports label it "FECHA ASIGNADA A EVALUADOR DESDE". The type 55 report
                    // takes no RangoReg parameter.
                    if ((estado == "I") || (estado == "F"))
                    {//Estado de Etapa = I o F

                        // A type id outside 55–59 reaches no report here, and no preview or
                        // message follows, though the cursor is still reset below.
                        if ((idTramite == 58 || idTramite == 59 || idTramite == 57 || idTramite == 56)) //FLUJO MOVIM MIGRA, CALIDADES Y CAMBIO VISADOS
                        {
                            //RPT2
                            rpt.SetDataSource(componente);
                            // IDnumberT carries the row count taken from cntDependencia.
                            rpt.SetParameterValue("IDnumberT", cntDependencia);
                            rpt.SetParameterValue("NombreTramite", tipoTramite);
                            rpt.SetParameterValue("FechaInicial", dtDesde2.Value.Date);
                            rpt.SetParameterValue("FechaFinal", dtHasta2.Value.Date);
                            rpt.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);

                            // DependTram describes the dependency filter, using the name label's
                            // text when a single dependency was chosen. Dependencia stays the
                            // workstation's configured office.
                            if (ctlDependenciaTodos.Checked)
                            {
                                rpt.SetParameterValue("DependTram", "Trámites de todas las dependencias");
                            }
                            else
                            {
                                rpt.SetParameterValue("DependTram", "Trámites de: " + ctlDependencia.Text);
                            }


                            rpt.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                            rpt.SetParameterValue("EstadoTram", estadoTramite);
                            rpt.SetParameterValue("RangoReg", "ETAPA REGISTRADA DESDE");
                        }

                        // The type 55 report takes the same parameters as the 56–59 one, except
                        // RangoReg.
                        if (idTramite == 55) //FLUJO RATIFICACIÓN
                        {
                            //RPT3
                            rpt3.SetDataSource(componente);
                            rpt3.SetParameterValue("IDnumberT", cntDependencia);
                            rpt3.SetParameterValue("NombreTramite", tipoTramite);
                            rpt3.SetParameterValue("FechaInicial", dtDesde2.Value.Date);
                            rpt3.SetParameterValue("FechaFinal", dtHasta2.Value.Date);
                            rpt3.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                            if (ctlDependenciaTodos.Checked)
                            {
                                rpt3.SetParameterValue("DependTram", "Trámites de todas las dependencias");
                            }
                            else
                            {
                                rpt3.SetParameterValue("DependTram", "Trámites de: " + ctlDependencia.Text);
                            }
                            rpt3.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                            rpt3.SetParameterValue("EstadoTram", estadoTramite);
                        }
                        // The device settings and the cursor reset serve both previews below, only
                        // one of which runs for a given type.
                        var paDevice3 = new ParametrosDevice();
                        paDevice3.MostrarDevice = true;
                        this.Cursor = Cursors.Default;
                        if ((idTramite == 58 || idTramite == 59 || idTramite == 57 || idTramite == 56))//FLUJO MOVIM MIGRA, CALIDADES Y CAMBIO VISADOS
                        {
                            Impresion.Preliminar(paDevice3, rpt, this);
                        }
                        if (idTramite == 55)
                        {
                            Impresion.Preliminar(paDevice3, rpt3, this);
                        }
                    }
                    if (estado == "A")
                    {//Estado de Etapa = A
                        // The earlier empty check looks at the raw result, but the stage filter
                        // above can drop every row. This check also fires for any type id outside
                        // 55–59, because no row list was built for it.
                        if (cntDependencia == 0)
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("No se encontraron registros con los datos ingresados.",
                                "No hay resultados", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return;
                        }

                        if ((idTramite == 58 || idTramite == 59 || idTramite == 57 || idTramite == 56))//FLUJO MOVIM MIGRA, CALIDADES Y CAMBIO VISADOS
                        {
                            //RPT2
                            rpt.SetDataSource(componente);
                            rpt.SetParameterValue("IDnumberT", cntDependencia);
                            rpt.SetParameterValue("NombreTramite", tipoTramite);
                            rpt.SetParameterValue("FechaInicial", dtDesde2.Value.Date);
                            rpt.SetParameterValue("FechaFinal", dtHasta2.Value.Date);
                            rpt.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);

                            if (ctlDependenciaTodos.Checked)
                            {
                                rpt.SetParameterValue("DependTram", "Trámites de todas las dependencias");
                            }
                            else
                            {
                                rpt.SetParameterValue("DependTram", "Trámites de: " + ctlDependencia.Text);
                            }
                            rpt.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                            rpt.SetParameterValue("EstadoTram", estadoTramite);
                            rpt.SetParameterValue("RangoReg", "FECHA ASIGNADA A EVALUADOR DESDE");
                        }

                        if (idTramite == 55) //FLUJO RATIFICACIÓN
                        {
                            //RPT3
                            rpt3.SetDataSource(componente);
                            rpt3.SetParameterValue("IDnumberT", cntDependencia);
                            rpt3.SetParameterValue("NombreTramite", tipoTramite);
                            rpt3.SetParameterValue("FechaInicial", dtDesde2.Value.Date);
                            rpt3.SetParameterValue("FechaFinal", dtHasta2.Value.Date);
                            rpt3.SetParameterValue("Dependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);

                            if (ctlDependenciaTodos.Checked)
                            {
                                rpt3.SetParameterValue("DependTram", "Trámites de todas las dependencias");
                            }
                            else
                            {
                                rpt3.SetParameterValue("DependTram", "Trámites de: " + ctlDependencia.Text);
                            }
                            rpt3.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                            rpt3.SetParameterValue("EstadoTram", estadoTramite);
                        }
                        var paDevice3 = new ParametrosDevice();
                        paDevice3.MostrarDevice = true;
                        this.Cursor = Cursors.Default;
                        if ((idTramite == 58 || idTramite == 59 || idTramite == 57 || idTramite == 56))//FLUJO MOVIM MIGRA, CALIDADES Y CAMBIO VISADOS
                        {
                            Impresion.Preliminar(paDevice3, rpt, this);
                        }
                        if (idTramite == 55)
                        {
                            Impresion.Preliminar(paDevice3, rpt3, this);
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    // As on tab one, the full exception text is shown and the form stays open with
                    // its filters.
                    MessageBox.Show(ex.ToString());
                }
            }
        }
        private void rdbAsignados_CheckedChanged(object sender, EventArgs e)
        {
            // A pair of radio buttons raises CheckedChanged on both buttons when the choice moves,
            // so only the newly checked case does any work here.
            if (rdbAsignados.Checked)
            {
                // Assigned mode re-enables the stage-state and user groups that not-assigned mode
                // disabled.
                grBox5.Enabled = true;
                // Both options are cleared and Started is set again, so returning to "assigned"
                // always starts from Started with a reloaded user list.
                rdb5Iniciado.Checked = false;
                rdb5Finalizado.Checked = false;

                grBox7.Enabled = true;
                chkBoxUsuarioT.Checked = false;
                DependenciaTodos1(true);
                rdb5Iniciado.Checked = true;
            }

        }

        private void rdbNoAsignados_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked case acts, as in the assigned handler.
            if (rdbNoAsignados.Checked)
            {
                // While these groups are disabled, neither the stage state nor the user can be
                // changed until assigned mode is chosen again.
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
        /// Seleccionamos TODOS para los usuarios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxUsuarioT_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxUsuarioT.Checked)
            {
                // While the box is checked, cmdAceptar ignores the combo and sends a null user id,
                // so the combo is hidden and locked.
                cbBoxUsuario.Text = "TODOS";
                cbBoxUsuario.Enabled = false;
                cbBoxUsuario.Visible = false;
            }
            if (!chkBoxUsuarioT.Checked)
            {
                // Unchecking reloads all immigration-area users, because not-assigned mode may
                // have left a caption instead of a list.
                DependenciaTodos1(true);
                cbBoxUsuario.Enabled = true;
                cbBoxUsuario.Visible = true;
            }
        }

        private void cbBoxEstadoTram_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Seleccionamos TODOS par los usuario de Etapa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxUsuarioT2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxUsuarioT2.Checked)
            {
                // While the box is checked, cmdVER2 sends indUsuario 1 and does not read the
                // combo.
                cbUsuarioBox2.Text = "TODOS";
                cbUsuarioBox2.Enabled = false;
                cbUsuarioBox2.Visible = false;
                cbUsuarioBox2.Refresh();
                // Once unbound, the list must be reloaded on uncheck. That happens only when a
                // dependency code or "all dependencies" is set; otherwise the combo stays empty
                // and VER asks for a reload.
                cbUsuarioBox2.DataSource = null;
                cbUsuarioBox2.Text = "";


            }
            if (!chkBoxUsuarioT2.Checked)
            {

                cbUsuarioBox2.Enabled = true;
                cbUsuarioBox2.Visible = true;
                // A reload happens only when a dependency code is shown or "all dependencies" is
                // checked.
                if ((ctlCodDependencia.Text != "") || (ctlDependenciaTodos.Checked == true))
                {
                    // A non-null Tag reloads that dependency's users. If "all dependencies" is
                    // checked too, the next line rebinds to every area user, so that list wins.
                    if (ctlCodDependencia.Tag != null)
                        CargarUsuariosDependencia(ctlCodDependencia.Tag.ToString());
                    if (ctlDependenciaTodos.Checked == true)
                        DependenciaTodos(true);
                }
            }
        }

        private void btnCancelar1_Click(object sender, EventArgs e)
        {
            Funciones.CerrarFormulario(this);
        }

        private void cmdCancelar2_Click(object sender, EventArgs e)
        {
            // Tab two closes with Close directly, while tab one's button goes through
            // Funciones.CerrarFormulario.
            Close();
        }

        private void rdbCCV2_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Carga los Usuarios segun la dependencia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlCodDependencia_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Dependencia dependencia;

            // The code box is read-only, so its text normally comes from the F12 picker. An
            // unknown sigla unbinds the user list and shows a message in the name label, and Tag
            // is left unchanged.
            string sigla = ctlCodDependencia.Text;

            // The sigla is resolved to an id and then read, so each validation costs two remote
            // calls.
            dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.ServicioRemoto.DependenciaObtenerId(sigla));

            if (dependencia != null)
            {
                // A known sigla refreshes the name label and the users but does not write Tag, so
                // cmdVER2 still sends whatever id the picker last stored there.
                ctlDependencia.Text = dependencia.Nombre;
                CargarUsuariosDependencia(dependencia.IdDependencia);
                return;
            }

            // e.Cancel is never set, so focus leaves the box even when the code is unknown.
            cbUsuarioBox2.DataSource = null;
            ctlDependencia.Text = "Código de Dependencia Incorrecto";
            cbUsuarioBox2.Text = "No existen usuarios";
        }

        /// <summary>
        /// Opcion para todas las dependencias
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlDependenciaTodos_CheckedChanged(object sender, EventArgs e)
        {
            // Both checking and unchecking require TODAS_DEPENDENCIAS_INM. Without it, the
            // selection is cleared and the box unchecked. If the box was checked, unchecking
            // raises CheckedChanged again and re-enters this handler.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TODAS_DEPENDENCIAS_INM", false, true))
            {
                if (!ctlDependenciaTodos.Checked)
                {
                    DependenciaTodos(false);
                    // Unchecking re-enables the code box, so a single dependency can be picked
                    // again with F12.
                    ctlCodDependencia.Enabled = true;
                    return;
                }

                if (ctlDependenciaTodos.Checked)
                {
                    DependenciaTodos(true);
                    // While all dependencies are selected, the code box is disabled and tab two
                    // offers every area user.
                    ctlCodDependencia.Enabled = false;
                    return;
                }

            }
            MessageBox.Show("No está autorizado a Ver Todas las Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Tag is set to "" rather than null. cmdVER2 then finds an empty id and asks for a
            // dependency, and ValidaControles detects the same value by reference.
            ctlCodDependencia.Tag = "";
            ctlCodDependencia.Text = "";
            ctlDependencia.Text = "";
            ctlDependenciaTodos.Checked = false;
            DependenciaTodos(false);

        }
        /// <summary>
        /// Carga los Usuarios por dependencia
        /// </summary>
        /// <param name="dependencia"></param>
        private void CargarUsuariosDependencia(string dependencia)
        {
            // colOpe is shared with the tab-one loader. Reassigning it does not change the list
            // cbBoxUsuario is already bound to.
            colOpe = null;
            cbUsuarioBox2.Refresh();
            // A null result keeps the previous binding and shows a caption. An empty list is bound
            // and captioned "Dependencia sin Usuarios".
            colOpe = Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"], dependencia);
            if (colOpe != null)
            {
                cbUsuarioBox2.DataSource = colOpe;
                cbUsuarioBox2.DisplayMember = "Nombre";
                if (colOpe.Count == 0)
                {
                    cbUsuarioBox2.Text = "Dependencia sin Usuarios";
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
        /// Seleccion de la dependencia con F12
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlCodDependencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // The picker lists only the dependencies filtered on load.
                var LProvincia = new FrmListaSmall<Dependencia>(colDependencia, "Dependencia");
                // The picker shows two columns, sigla and name, over the list that was filtered on
                // load.
                LProvincia.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
                LProvincia.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));
                if (LProvincia.ShowDialog() == DialogResult.OK)
                {
                    // Tag gets the dependency id, which cmdVER2 sends. Text gets the sigla, which
                    // the permission check below compares.
                    ctlCodDependencia.Tag = LProvincia.Result.IdDependencia;
                    ctlCodDependencia.Text = LProvincia.Result.Sigla;
                    ctlDependencia.Text = LProvincia.Result.Nombre;
                }

                // This runs whether or not the picker was accepted. A code other than the
                // configured dependency's sigla requires OTRAS_DEPENDENCIAS_INM; without it, the
                // choice is cleared.
                if ((ctlCodDependencia.Text != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla) && !Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEPENDENCIAS_INM", false, true))
                {
                    MessageBox.Show("No está autorizado a Ver otras Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlCodDependencia.Tag = "";
                    ctlCodDependencia.Text = "";
                    ctlDependencia.Text = "";
                }
                // The picker is disposed only after its Result has been copied into the controls.
                LProvincia.Dispose();

                // Refused choices above reset Tag to "" rather than null. So the user list is
                // still reloaded here, with an empty dependency id.
                if (ctlCodDependencia.Tag != null)
                    CargarUsuariosDependencia(ctlCodDependencia.Tag.ToString());
            }
        }

        /// <summary>
        /// Carga informacion de los tipos de tramite
        /// </summary>
        private void CargaTipoTramite()
        {
            try
            {
                // The parameter holds a comma-separated list of type ids, for example "55,56".
                // Each id costs one remote read, and the combos keep list order. Surrounding
                // spaces parse; an empty or non-numeric item throws and leaves both combos
                // unbound.
                var parametros = Globales.ServicioRemoto.ParametroLeerUnParam("TRAM_REPOR_REVI_INM");
                string[] items = parametros.Split(',');
                var rs = new List<TipoTramite>();
                foreach (string item in items)
                {
                    var tipoTram = new TipoTramite();
                    tipoTram = Globales.ServicioRemoto.TipoTramiteLeer(Convert.ToInt32(item));
                    rs.Add(tipoTram);
                }

                // The members are named before DataSource, so the SelectedIndexChanged raised by
                // binding already reads IdTipoTramite as SelectedValue and can load the stages.
                CboTipoTramite.DisplayMember = "Descripcion";
                CboTipoTramite.ValueMember = "IdTipoTramite";
                CboTipoTramite.DataSource = rs;

                CboTipoTramite2.DisplayMember = "Descripcion";
                CboTipoTramite2.ValueMember = "IdTipoTramite";
                // Both combos are bound to the same list instance. Under the form's shared
                // BindingContext they share one current position. Choosing a type on one tab
                // therefore selects it on the other too, and both SelectedIndexChanged handlers
                // reload their stage lists.
                CboTipoTramite2.DataSource = rs;
            }
            catch (Exception e) { SimException.LanzarError(e); }

        }
        /// <summary>
        ///  SELECIONAMOS EL TIPO DE TRAMITE PARA EVALUADORES-ETAPAS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CboTipoTramite2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change reloads the tab-two stages with one remote call.
            ListaEtapaTramite("02");

        }


        
        /// <summary>
        /// "01" fills the first tab's stage combo from CboTipoTramite; "02" fills CboEtapa2 from
        /// CboTipoTramite2. Nothing changes while the type combo has no selection.
        /// </summary>
        private void ListaEtapaTramite(String sTag)
        {
            int iTram = 0;
            try
            {
                // A tag other than "01" or "02" matches no case and changes nothing.
                switch (sTag)
                {
                    case "01":
                        if (CboTipoTramite.SelectedIndex < 0) return;
                        if (CboTipoTramite.Items.Count > 0)
                        {
                            // SelectedValue is the IdTipoTramite named in CargaTipoTramite.
                            iTram = Convert.ToInt32(CboTipoTramite.SelectedValue);
                            var rs1 = new List<EtapaTipoTramite>();
                            rs1 = Globales.ServicioRemoto.EtapaTipoTramiteListarTipoTramite(iTram);

                            // DataSource is set before the members here. CboEtapa has no selection
                            // handler, and its SelectedValue is read only when the report runs,
                            // after both members are set.
                            CboEtapa.DataSource = rs1;
                            CboEtapa.DisplayMember = "DescEtapa";
                            CboEtapa.ValueMember = "IdEtapa";
                        }
                        break;
                    case "02":
                        if (CboTipoTramite2.SelectedIndex < 0) return;
                        if (CboTipoTramite2.Items.Count > 0)
                        {
                            iTram = Convert.ToInt32(CboTipoTramite2.SelectedValue);
                            var rs3 = new List<EtapaTipoTramite>();
                            rs3 = Globales.ServicioRemoto.EtapaTipoTramiteListarTipoTramite(iTram);

                            // The same applies to CboEtapa2, whose SelectedValue cmdVER2 unboxes
                            // as an int.
                            CboEtapa2.DataSource = rs3;
                            CboEtapa2.DisplayMember = "DescEtapa";
                            CboEtapa2.ValueMember = "IdEtapa";
                        }
                        break;
                }
            }
            catch (Exception e) { SimException.LanzarError(e); }

        }

        private void CboTipoTramite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change reloads the tab-one stages. Because both type combos share one
            // list position, the tab-two stages reload with it.
            ListaEtapaTramite("01");
        }



        /// <summary>
        /// Returns true when a message was shown, meaning the tab's input is invalid. "01" checks
        /// the first tab and "02" the second.
        /// </summary>
        private bool ValidaControles(string sTab)
        {
            // sMens starts false, so an input that passes every check returns false.
            bool sMens = false;
            string sMensaje = "";
            try
            {
                switch (sTab)
                {
                    case "01":
                        // The else-if chain stops at the first failure, so each call shows at most
                        // one message.
                        if (CboTipoTramite.SelectedIndex < 0)
                            sMensaje = "ELEGIR UN TIPO DE TRÁMITE";
                        else if (CboEtapa.SelectedIndex < 0)
                            sMensaje = "ELEGIR UNA ETAPA DEL TRÁMITE.";
                        else if ((!rdbAsignados.Checked) && (!rdbNoAsignados.Checked))
                            sMensaje = "ELIJA EL TRÁMITE 'ASIGNADO' O 'NO' PARA EVALUACIÓN.";
                        else if (ctlDesde.Value.Date > ctlHasta.Value.Date)
                        {
                            sMensaje = "SELECCIONE BIEN EL RANGO DE FECHAS A BUSCAR.";
                            // Only the date failures, and the missing dependency, move the focus.
                            // The other messages leave it where it was.
                            ctlDesde.Focus();
                        }

                        break;
                    case "02":
                        // This is a reference comparison against the literal. It is true when Tag
                        // was set to "" (as the refused-permission paths do) and false for a null
                        // Tag.
                        if (ctlCodDependencia.Tag == (object)"")
                        {
                            sMensaje = "Elegir la dependencia.";
                            ctlCodDependencia.Focus();
                            break;
                        }
                        // With a dependency present, the type and then the date range are checked.
                        // Tab two gets no stage or user check here.
                        if (CboTipoTramite2.SelectedIndex < 0)
                            sMensaje = "ELEGIR UN TIPO TRÁMITE.";
                        else if (dtDesde2.Value.Date > dtHasta2.Value.Date)
                        {
                            sMensaje = "SELECCIONE BIEN EL RANGO DE FECHAS A BUSCAR";
                            dtDesde2.Focus();
                        }
                        break;
                } //switch
                // If LanzarError returns after an exception, no message was set, and the method
                // returns false.
                if (sMensaje.Length > 0)
                {
                    MessageBox.Show(sMensaje, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sMens = true;
                }
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
            }
            return sMens;
        }

        #endregion

        #region Campos

        private List<RptEstadisticaAtencionInm> colReporte = new List<RptEstadisticaAtencionInm>();
        /// <summary>
        /// Holds the last user list loaded by cargarUsuarioTodos1 or CargarUsuariosDependencia.
        /// Each of them reassigns it, but the combos keep the list object they were bound to.
        /// </summary>
        private List<Usuario> colOpe = new List<Usuario>();
        /// <summary>
        /// The all-users list that is bound to the tab-two combo when "all dependencies" is
        /// checked.
        /// </summary>
        private List<Usuario> colOpe2 = new List<Usuario>();
        /// <summary>
        /// Null until Load filters the master list. Every F12 picker reuses that one filtered list.
        /// </summary>
        private List<Dependencia> colDependencia;
        #endregion

        #region Controles

        /// <summary>
        /// InitializeComponent does not create this container, so Dispose finds it null and only
        /// the base disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnCancelar1;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// Tab-one procedure-state filter. Only the first character of its text is sent.
        /// </summary>
        private Combox cmbEstadoTram7;
        private System.Windows.Forms.GroupBox grBox7;
        /// <summary>
        /// Tab-one user combo. Once bound, its value is the IdOperador.
        /// </summary>
        private Combox cbBoxUsuario;
        /// <summary>
        /// When checked, tab one sends no user id and hides the user combo.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBoxUsuarioT;
        private System.Windows.Forms.GroupBox grBox1;
        /// <summary>
        /// The two assignment radios share grBox1, so checking one clears the other.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbNoAsignados;
        private System.Windows.Forms.RadioButton rdbAsignados;
        private System.Windows.Forms.GroupBox grBox5;
        /// <summary>
        /// Started and finished share grBox5 and so exclude each other. cmdAceptar sends "I" or "F"
        /// from them.
        /// </summary>
        private System.Windows.Forms.RadioButton rdb5Finalizado;
        private System.Windows.Forms.RadioButton rdb5Iniciado;
        private System.Windows.Forms.Button cmdAceptar;
        private System.Windows.Forms.GroupBox grBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.GroupBox grBox6;
        /// <summary>
        /// The tab-one range, sent to the query with its time of day.
        /// </summary>
        private DateTimex ctlHasta;
        private DateTimex ctlDesde;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdVER2;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Tab-two user combo. It is bound to all area users or to one dependency's users,
        /// depending on the dependency controls.
        /// </summary>
        private Combox cbUsuarioBox2;
        /// <summary>
        /// When checked, tab two sends indUsuario 1 and the combo is unbound.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBoxUsuarioT2;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Tab-two procedure-state filter. Its first letter is sent, and it also picks the
        /// EstadoTram caption.
        /// </summary>
        private Combox cmbEsTram2;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// The tab-two range. Its upper bound is sent one day later than the picker shows.
        /// </summary>
        private DateTimex dtHasta2;
        private DateTimex dtDesde2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button cmdCancelar2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Read-only, upper-case code box of at most three characters. Its Tag holds the chosen
        /// dependency id.
        /// </summary>
        private Texto ctlCodDependencia;
        /// <summary>
        /// Shows the chosen dependency's name, or a message when the code is unknown.
        /// </summary>
        private System.Windows.Forms.Label ctlDependencia;
        /// <summary>
        /// Changing this box requires TODAS_DEPENDENCIAS_INM. While it is checked, cmdVER2 sends
        /// "Tdp".
        /// </summary>
        private System.Windows.Forms.CheckBox ctlDependenciaTodos;
        /// <summary>
        /// Tab-one type combo. Its selection loads CboEtapa.
        /// </summary>
        private Combox CboTipoTramite;
        /// <summary>
        /// Bound to the same list as CboTipoTramite, so the two share one position.
        /// </summary>
        private Combox CboTipoTramite2;
        /// <summary>
        /// Tab-two stage combo, bound by ListaEtapaTramite("02").
        /// </summary>
        private Combox CboEtapa2;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// Tab-one stage combo, bound by ListaEtapaTramite("01").
        /// </summary>
        private Combox CboEtapa;
        private System.Windows.Forms.GroupBox groupBox9;
        private Combox CboEstadoEtapa;

        #endregion

        #region Metodos

        /// <summary>
        /// components is disposed only when disposing is true and the container exists. The base
        /// class then disposes the controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.CboEtapa = new Combox();
            this.btnCancelar1 = new System.Windows.Forms.Button();
            this.grBox6 = new System.Windows.Forms.GroupBox();
            this.ctlHasta = new DateTimex();
            this.ctlDesde = new DateTimex();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cmbEstadoTram7 = new Combox();
            this.grBox7 = new System.Windows.Forms.GroupBox();
            this.cbBoxUsuario = new Combox();
            this.chkBoxUsuarioT = new System.Windows.Forms.CheckBox();
            this.grBox1 = new System.Windows.Forms.GroupBox();
            this.rdbNoAsignados = new System.Windows.Forms.RadioButton();
            this.rdbAsignados = new System.Windows.Forms.RadioButton();
            this.grBox5 = new System.Windows.Forms.GroupBox();
            this.rdb5Finalizado = new System.Windows.Forms.RadioButton();
            this.rdb5Iniciado = new System.Windows.Forms.RadioButton();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.grBox2 = new System.Windows.Forms.GroupBox();
            this.CboTipoTramite = new Combox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.CboEstadoEtapa = new Combox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctlDependenciaTodos = new System.Windows.Forms.CheckBox();
            this.ctlCodDependencia = new Texto();
            this.ctlDependencia = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CboEtapa2 = new Combox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdVER2 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbUsuarioBox2 = new Combox();
            this.chkBoxUsuarioT2 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbEsTram2 = new Combox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtHasta2 = new DateTimex();
            this.dtDesde2 = new DateTimex();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CboTipoTramite2 = new Combox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdCancelar2 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.grBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grBox7.SuspendLayout();
            this.grBox1.SuspendLayout();
            this.grBox5.SuspendLayout();
            this.grBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(531, 487);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox8);
            this.tabPage1.Controls.Add(this.btnCancelar1);
            this.tabPage1.Controls.Add(this.grBox6);
            this.tabPage1.Controls.Add(this.groupBox7);
            this.tabPage1.Controls.Add(this.grBox7);
            this.tabPage1.Controls.Add(this.grBox1);
            this.tabPage1.Controls.Add(this.grBox5);
            this.tabPage1.Controls.Add(this.cmdAceptar);
            this.tabPage1.Controls.Add(this.grBox2);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(523, 461);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Evaluador Asig/No Asig.";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.CboEtapa);
            this.groupBox8.ForeColor = System.Drawing.Color.Black;
            this.groupBox8.Location = new System.Drawing.Point(15, 120);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(488, 51);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "2. Etapas";
            // 
            // CboEtapa
            // 
            this.CboEtapa.AutoComplete = true;
            this.CboEtapa.BackColorFocus = System.Drawing.Color.Empty;
            this.CboEtapa.DisplayMember2 = null;
            this.CboEtapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboEtapa.FormattingEnabled = true;
            this.CboEtapa.Location = new System.Drawing.Point(10, 21);
            this.CboEtapa.Name = "CboEtapa";
            this.CboEtapa.Size = new System.Drawing.Size(467, 21);
            this.CboEtapa.TabIndex = 0;
            // 
            // btnCancelar1
            // 
            this.btnCancelar1.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancelar1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCancelar1.Location = new System.Drawing.Point(416, 368);
            this.btnCancelar1.Name = "btnCancelar1";
            this.btnCancelar1.Size = new System.Drawing.Size(87, 45);
            this.btnCancelar1.TabIndex = 8;
            this.btnCancelar1.Text = "&CERRAR";
            this.btnCancelar1.UseVisualStyleBackColor = false;
            this.btnCancelar1.Click += new System.EventHandler(this.btnCancelar1_Click);
            // 
            // grBox6
            // 
            this.grBox6.Controls.Add(this.ctlHasta);
            this.grBox6.Controls.Add(this.ctlDesde);
            this.grBox6.Controls.Add(this.label3);
            this.grBox6.Controls.Add(this.label2);
            this.grBox6.Location = new System.Drawing.Point(278, 236);
            this.grBox6.Name = "grBox6";
            this.grBox6.Size = new System.Drawing.Size(225, 67);
            this.grBox6.TabIndex = 5;
            this.grBox6.TabStop = false;
            this.grBox6.Text = "6. Rango de Fechas: ";
            // 
            // ctlHasta
            // 
            this.ctlHasta.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlHasta.EsRequerido = true;
            this.ctlHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlHasta.Location = new System.Drawing.Point(124, 35);
            this.ctlHasta.MensajeValidacion = "Ingrese la Fecha Final";
            this.ctlHasta.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.ctlHasta.Name = "ctlHasta";
            this.ctlHasta.Size = new System.Drawing.Size(90, 20);
            this.ctlHasta.TabIndex = 3;
            this.ctlHasta.Valor = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            this.ctlHasta.Value = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            // 
            // ctlDesde
            // 
            this.ctlDesde.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDesde.EsRequerido = true;
            this.ctlDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlDesde.Location = new System.Drawing.Point(11, 35);
            this.ctlDesde.MensajeValidacion = "Ingrese la Fecha Inicio";
            this.ctlDesde.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.ctlDesde.Name = "ctlDesde";
            this.ctlDesde.Size = new System.Drawing.Size(90, 20);
            this.ctlDesde.TabIndex = 1;
            this.ctlDesde.Valor = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            this.ctlDesde.Value = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(121, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "HASTA :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "DESDE :";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmbEstadoTram7);
            this.groupBox7.Location = new System.Drawing.Point(15, 236);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(225, 67);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "4. Estado de Trámite";
            // 
            // cmbEstadoTram7
            // 
            this.cmbEstadoTram7.AutoComplete = true;
            this.cmbEstadoTram7.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEstadoTram7.DisplayMember2 = null;
            this.cmbEstadoTram7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEstadoTram7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEstadoTram7.FormattingEnabled = true;
            this.cmbEstadoTram7.Items.AddRange(new object[] {
            "T - TODOS",
            "P - PENDIENTES",
            "A - APROBADOS",
            "D - DENEGADOS",
            "E - DESISTIDOS",
            "R - ANULADOS "});
            this.cmbEstadoTram7.Location = new System.Drawing.Point(10, 25);
            this.cmbEstadoTram7.Name = "cmbEstadoTram7";
            this.cmbEstadoTram7.Size = new System.Drawing.Size(198, 21);
            this.cmbEstadoTram7.TabIndex = 112;
            // 
            // grBox7
            // 
            this.grBox7.Controls.Add(this.cbBoxUsuario);
            this.grBox7.Controls.Add(this.chkBoxUsuarioT);
            this.grBox7.Location = new System.Drawing.Point(15, 309);
            this.grBox7.Name = "grBox7";
            this.grBox7.Size = new System.Drawing.Size(488, 53);
            this.grBox7.TabIndex = 6;
            this.grBox7.TabStop = false;
            this.grBox7.Text = "7. Usuario";
            // 
            // cbBoxUsuario
            // 
            this.cbBoxUsuario.AutoComplete = true;
            this.cbBoxUsuario.BackColorFocus = System.Drawing.Color.Empty;
            this.cbBoxUsuario.DisplayMember2 = null;
            this.cbBoxUsuario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBoxUsuario.FormattingEnabled = true;
            this.cbBoxUsuario.Items.AddRange(new object[] {
            "Usuario Serv. en Línea DUPLICADO DE CE"});
            this.cbBoxUsuario.Location = new System.Drawing.Point(11, 22);
            this.cbBoxUsuario.Name = "cbBoxUsuario";
            this.cbBoxUsuario.Size = new System.Drawing.Size(396, 21);
            this.cbBoxUsuario.TabIndex = 112;
            // 
            // chkBoxUsuarioT
            // 
            this.chkBoxUsuarioT.AutoSize = true;
            this.chkBoxUsuarioT.Location = new System.Drawing.Point(413, 25);
            this.chkBoxUsuarioT.Name = "chkBoxUsuarioT";
            this.chkBoxUsuarioT.Size = new System.Drawing.Size(64, 17);
            this.chkBoxUsuarioT.TabIndex = 1;
            this.chkBoxUsuarioT.Text = "TODOS";
            this.chkBoxUsuarioT.UseVisualStyleBackColor = true;
            this.chkBoxUsuarioT.CheckedChanged += new System.EventHandler(this.chkBoxUsuarioT_CheckedChanged);
            // 
            // grBox1
            // 
            this.grBox1.Controls.Add(this.rdbNoAsignados);
            this.grBox1.Controls.Add(this.rdbAsignados);
            this.grBox1.Location = new System.Drawing.Point(278, 177);
            this.grBox1.Name = "grBox1";
            this.grBox1.Size = new System.Drawing.Size(225, 53);
            this.grBox1.TabIndex = 4;
            this.grBox1.TabStop = false;
            this.grBox1.Text = "5. Asignación a Evaluadores por trámite";
            // 
            // rdbNoAsignados
            // 
            this.rdbNoAsignados.AutoSize = true;
            this.rdbNoAsignados.Location = new System.Drawing.Point(109, 26);
            this.rdbNoAsignados.Name = "rdbNoAsignados";
            this.rdbNoAsignados.Size = new System.Drawing.Size(107, 17);
            this.rdbNoAsignados.TabIndex = 12;
            this.rdbNoAsignados.TabStop = true;
            this.rdbNoAsignados.Text = "NO ASIGNADOS";
            this.rdbNoAsignados.UseVisualStyleBackColor = true;
            this.rdbNoAsignados.CheckedChanged += new System.EventHandler(this.rdbNoAsignados_CheckedChanged);
            // 
            // rdbAsignados
            // 
            this.rdbAsignados.AutoSize = true;
            this.rdbAsignados.Location = new System.Drawing.Point(11, 26);
            this.rdbAsignados.Name = "rdbAsignados";
            this.rdbAsignados.Size = new System.Drawing.Size(88, 17);
            this.rdbAsignados.TabIndex = 11;
            this.rdbAsignados.TabStop = true;
            this.rdbAsignados.Tag = "SEGURO";
            this.rdbAsignados.Text = "ASIGNADOS";
            this.rdbAsignados.UseVisualStyleBackColor = true;
            this.rdbAsignados.CheckedChanged += new System.EventHandler(this.rdbAsignados_CheckedChanged);
            // 
            // grBox5
            // 
            this.grBox5.Controls.Add(this.rdb5Finalizado);
            this.grBox5.Controls.Add(this.rdb5Iniciado);
            this.grBox5.Location = new System.Drawing.Point(15, 177);
            this.grBox5.Name = "grBox5";
            this.grBox5.Size = new System.Drawing.Size(225, 53);
            this.grBox5.TabIndex = 2;
            this.grBox5.TabStop = false;
            this.grBox5.Text = "3. Estado de la Etapa";
            // 
            // rdb5Finalizado
            // 
            this.rdb5Finalizado.AutoSize = true;
            this.rdb5Finalizado.Location = new System.Drawing.Point(106, 22);
            this.rdb5Finalizado.Name = "rdb5Finalizado";
            this.rdb5Finalizado.Size = new System.Drawing.Size(88, 17);
            this.rdb5Finalizado.TabIndex = 12;
            this.rdb5Finalizado.TabStop = true;
            this.rdb5Finalizado.Text = "FINALIZADO";
            this.rdb5Finalizado.UseVisualStyleBackColor = true;
            // 
            // rdb5Iniciado
            // 
            this.rdb5Iniciado.AutoSize = true;
            this.rdb5Iniciado.Location = new System.Drawing.Point(13, 22);
            this.rdb5Iniciado.Name = "rdb5Iniciado";
            this.rdb5Iniciado.Size = new System.Drawing.Size(72, 17);
            this.rdb5Iniciado.TabIndex = 11;
            this.rdb5Iniciado.TabStop = true;
            this.rdb5Iniciado.Text = "INICIADO";
            this.rdb5Iniciado.UseVisualStyleBackColor = true;
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAceptar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAceptar.Location = new System.Drawing.Point(313, 368);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(97, 45);
            this.cmdAceptar.TabIndex = 7;
            this.cmdAceptar.Text = "C&ONSULTAR";
            this.cmdAceptar.UseVisualStyleBackColor = false;
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click_1);
            // 
            // grBox2
            // 
            this.grBox2.Controls.Add(this.CboTipoTramite);
            this.grBox2.Location = new System.Drawing.Point(15, 57);
            this.grBox2.Name = "grBox2";
            this.grBox2.Size = new System.Drawing.Size(488, 57);
            this.grBox2.TabIndex = 0;
            this.grBox2.TabStop = false;
            this.grBox2.Text = "1. Tipo Trámite";
            // 
            // CboTipoTramite
            // 
            this.CboTipoTramite.AutoComplete = true;
            this.CboTipoTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.CboTipoTramite.DisplayMember2 = null;
            this.CboTipoTramite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTipoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboTipoTramite.FormattingEnabled = true;
            this.CboTipoTramite.Location = new System.Drawing.Point(10, 23);
            this.CboTipoTramite.Name = "CboTipoTramite";
            this.CboTipoTramite.Size = new System.Drawing.Size(467, 21);
            this.CboTipoTramite.TabIndex = 0;
            this.CboTipoTramite.SelectedIndexChanged += new System.EventHandler(this.CboTipoTramite_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(15, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(488, 2);
            this.label5.TabIndex = 120;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Location = new System.Drawing.Point(15, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(488, 39);
            this.panel1.TabIndex = 119;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(101, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(280, 13);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "Reportes de Evaluadores Asignados - Revisores";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.cmdVER2);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.cmdCancelar2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(523, 461);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Evaluador Etapa";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.CboEstadoEtapa);
            this.groupBox9.ForeColor = System.Drawing.Color.Navy;
            this.groupBox9.Location = new System.Drawing.Point(267, 225);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(232, 58);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "5. Estado de Etapa";
            // 
            // CboEstadoEtapa
            // 
            this.CboEstadoEtapa.AutoComplete = true;
            this.CboEstadoEtapa.BackColorFocus = System.Drawing.Color.Empty;
            this.CboEstadoEtapa.DisplayMember2 = null;
            this.CboEstadoEtapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEstadoEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboEstadoEtapa.FormattingEnabled = true;
            this.CboEstadoEtapa.Items.AddRange(new object[] {
            "A - TODOS",
            "I - INICIADO",
            "F - FINALIZADO"});
            this.CboEstadoEtapa.Location = new System.Drawing.Point(9, 25);
            this.CboEstadoEtapa.Name = "CboEstadoEtapa";
            this.CboEstadoEtapa.Size = new System.Drawing.Size(213, 21);
            this.CboEstadoEtapa.TabIndex = 112;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctlDependenciaTodos);
            this.groupBox1.Controls.Add(this.ctlCodDependencia);
            this.groupBox1.Controls.Add(this.ctlDependencia);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(14, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(485, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Dependencia";
            // 
            // ctlDependenciaTodos
            // 
            this.ctlDependenciaTodos.AutoSize = true;
            this.ctlDependenciaTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependenciaTodos.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ctlDependenciaTodos.Location = new System.Drawing.Point(316, 23);
            this.ctlDependenciaTodos.Name = "ctlDependenciaTodos";
            this.ctlDependenciaTodos.Size = new System.Drawing.Size(162, 19);
            this.ctlDependenciaTodos.TabIndex = 128;
            this.ctlDependenciaTodos.Text = "Todas las Dependencias";
            this.ctlDependenciaTodos.UseVisualStyleBackColor = true;
            this.ctlDependenciaTodos.CheckedChanged += new System.EventHandler(this.ctlDependenciaTodos_CheckedChanged);
            // 
            // ctlCodDependencia
            // 
            this.ctlCodDependencia.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodDependencia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlCodDependencia.Comment = "";
            this.ctlCodDependencia.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodDependencia.Location = new System.Drawing.Point(14, 19);
            this.ctlCodDependencia.MaxLength = 3;
            this.ctlCodDependencia.Name = "ctlCodDependencia";
            this.ctlCodDependencia.ReadOnly = true;
            this.ctlCodDependencia.Size = new System.Drawing.Size(55, 21);
            this.ctlCodDependencia.TabIndex = 126;
            this.ctlCodDependencia.TipoContenido = TipoContenidoEmum.Alfanumerico;
            this.ctlCodDependencia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodDependencia_KeyDown);
            this.ctlCodDependencia.Validating += new System.ComponentModel.CancelEventHandler(this.ctlCodDependencia_Validating);
            // 
            // ctlDependencia
            // 
            this.ctlDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependencia.Location = new System.Drawing.Point(72, 21);
            this.ctlDependencia.Name = "ctlDependencia";
            this.ctlDependencia.Size = new System.Drawing.Size(235, 30);
            this.ctlDependencia.TabIndex = 0;
            this.ctlDependencia.Text = "F12";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.CboEtapa2);
            this.groupBox6.ForeColor = System.Drawing.Color.Navy;
            this.groupBox6.Location = new System.Drawing.Point(14, 168);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(485, 51);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "3. Etapas";
            // 
            // CboEtapa2
            // 
            this.CboEtapa2.AutoComplete = true;
            this.CboEtapa2.BackColorFocus = System.Drawing.Color.Empty;
            this.CboEtapa2.DisplayMember2 = null;
            this.CboEtapa2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEtapa2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboEtapa2.FormattingEnabled = true;
            this.CboEtapa2.Location = new System.Drawing.Point(10, 21);
            this.CboEtapa2.Name = "CboEtapa2";
            this.CboEtapa2.Size = new System.Drawing.Size(467, 21);
            this.CboEtapa2.TabIndex = 115;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(15, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(485, 2);
            this.label1.TabIndex = 124;
            // 
            // cmdVER2
            // 
            this.cmdVER2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdVER2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdVER2.ForeColor = System.Drawing.Color.Navy;
            this.cmdVER2.Location = new System.Drawing.Point(303, 402);
            this.cmdVER2.Name = "cmdVER2";
            this.cmdVER2.Size = new System.Drawing.Size(97, 45);
            this.cmdVER2.TabIndex = 7;
            this.cmdVER2.Text = "VER";
            this.cmdVER2.UseVisualStyleBackColor = false;
            this.cmdVER2.Click += new System.EventHandler(this.cmdVER2_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cbUsuarioBox2);
            this.groupBox5.Controls.Add(this.chkBoxUsuarioT2);
            this.groupBox5.ForeColor = System.Drawing.Color.Navy;
            this.groupBox5.Location = new System.Drawing.Point(14, 342);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(485, 54);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "7. Usuario";
            // 
            // cbUsuarioBox2
            // 
            this.cbUsuarioBox2.AutoComplete = true;
            this.cbUsuarioBox2.BackColorFocus = System.Drawing.Color.Empty;
            this.cbUsuarioBox2.DisplayMember2 = null;
            this.cbUsuarioBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUsuarioBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUsuarioBox2.FormattingEnabled = true;
            this.cbUsuarioBox2.Location = new System.Drawing.Point(11, 25);
            this.cbUsuarioBox2.Name = "cbUsuarioBox2";
            this.cbUsuarioBox2.Size = new System.Drawing.Size(393, 21);
            this.cbUsuarioBox2.TabIndex = 0;
            // 
            // chkBoxUsuarioT2
            // 
            this.chkBoxUsuarioT2.AutoSize = true;
            this.chkBoxUsuarioT2.Location = new System.Drawing.Point(410, 27);
            this.chkBoxUsuarioT2.Name = "chkBoxUsuarioT2";
            this.chkBoxUsuarioT2.Size = new System.Drawing.Size(64, 17);
            this.chkBoxUsuarioT2.TabIndex = 1;
            this.chkBoxUsuarioT2.Text = "TODOS";
            this.chkBoxUsuarioT2.UseVisualStyleBackColor = true;
            this.chkBoxUsuarioT2.CheckedChanged += new System.EventHandler(this.chkBoxUsuarioT2_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbEsTram2);
            this.groupBox4.ForeColor = System.Drawing.Color.Navy;
            this.groupBox4.Location = new System.Drawing.Point(14, 225);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(232, 58);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "4. Estado de Trámite";
            // 
            // cmbEsTram2
            // 
            this.cmbEsTram2.AutoComplete = true;
            this.cmbEsTram2.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEsTram2.DisplayMember2 = null;
            this.cmbEsTram2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEsTram2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEsTram2.FormattingEnabled = true;
            this.cmbEsTram2.Items.AddRange(new object[] {
            "T - TODOS",
            "P - PENDIENTES",
            "A - APROBADOS",
            "D - DENEGADOS",
            "E - DESISTIDOS",
            "R - ANULADOS ",
            "N - NO PRESENTADA",
            "B - ABANDONO"});
            this.cmbEsTram2.Location = new System.Drawing.Point(9, 25);
            this.cmbEsTram2.Name = "cmbEsTram2";
            this.cmbEsTram2.Size = new System.Drawing.Size(213, 21);
            this.cmbEsTram2.TabIndex = 112;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dtHasta2);
            this.groupBox3.Controls.Add(this.dtDesde2);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.ForeColor = System.Drawing.Color.Navy;
            this.groupBox3.Location = new System.Drawing.Point(14, 289);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(485, 47);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "6. Fechas de Etapa Registrada: ";
            // 
            // dtHasta2
            // 
            this.dtHasta2.BackColorFocus = System.Drawing.Color.Empty;
            this.dtHasta2.EsRequerido = true;
            this.dtHasta2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtHasta2.Location = new System.Drawing.Point(331, 19);
            this.dtHasta2.MensajeValidacion = "Ingrese la Fecha Final";
            this.dtHasta2.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtHasta2.Name = "dtHasta2";
            this.dtHasta2.Size = new System.Drawing.Size(90, 20);
            this.dtHasta2.TabIndex = 1;
            this.dtHasta2.Valor = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            this.dtHasta2.Value = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            // 
            // dtDesde2
            // 
            this.dtDesde2.BackColorFocus = System.Drawing.Color.Empty;
            this.dtDesde2.EsRequerido = true;
            this.dtDesde2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDesde2.Location = new System.Drawing.Point(81, 19);
            this.dtDesde2.MensajeValidacion = "Ingrese la Fecha Inicio";
            this.dtDesde2.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtDesde2.Name = "dtDesde2";
            this.dtDesde2.Size = new System.Drawing.Size(90, 20);
            this.dtDesde2.TabIndex = 0;
            this.dtDesde2.Valor = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            this.dtDesde2.Value = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(278, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "HASTA :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(28, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "DESDE :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CboTipoTramite2);
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(15, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(484, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2. Tipo Trámite";
            // 
            // CboTipoTramite2
            // 
            this.CboTipoTramite2.AutoComplete = true;
            this.CboTipoTramite2.BackColorFocus = System.Drawing.Color.Empty;
            this.CboTipoTramite2.DisplayMember2 = null;
            this.CboTipoTramite2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTipoTramite2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboTipoTramite2.FormattingEnabled = true;
            this.CboTipoTramite2.Location = new System.Drawing.Point(9, 19);
            this.CboTipoTramite2.Name = "CboTipoTramite2";
            this.CboTipoTramite2.Size = new System.Drawing.Size(467, 21);
            this.CboTipoTramite2.TabIndex = 114;
            this.CboTipoTramite2.SelectedIndexChanged += new System.EventHandler(this.CboTipoTramite2_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label7);
            this.panel2.Location = new System.Drawing.Point(14, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(485, 33);
            this.panel2.TabIndex = 120;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(108, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(261, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Listado de Trámites de Evaluadores - Etapas";
            // 
            // cmdCancelar2
            // 
            this.cmdCancelar2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancelar2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancelar2.ForeColor = System.Drawing.Color.Navy;
            this.cmdCancelar2.Location = new System.Drawing.Point(406, 402);
            this.cmdCancelar2.Name = "cmdCancelar2";
            this.cmdCancelar2.Size = new System.Drawing.Size(87, 45);
            this.cmdCancelar2.TabIndex = 8;
            this.cmdCancelar2.Text = "&CERRAR";
            this.cmdCancelar2.UseVisualStyleBackColor = false;
            this.cmdCancelar2.Click += new System.EventHandler(this.cmdCancelar2_Click);
            // 
            // FrmEstadisticaEvaluadores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(546, 501);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEstadisticaEvaluadores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reportes de Revisores";
            this.Load += new System.EventHandler(this.FrmEstadisticaProduccion_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.grBox6.ResumeLayout(false);
            this.grBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.grBox7.ResumeLayout(false);
            this.grBox7.PerformLayout();
            this.grBox1.ResumeLayout(false);
            this.grBox1.PerformLayout();
            this.grBox5.ResumeLayout(false);
            this.grBox5.PerformLayout();
            this.grBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

    }
    #endregion
}
