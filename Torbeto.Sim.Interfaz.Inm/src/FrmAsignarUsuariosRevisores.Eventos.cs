/*
 * Event handlers for a form that distributes expedientes among reviewer users and prints one
 * reviewer's assignment report. Radio buttons filter the reviewer list by active state, and menu
 * and button actions block or reactivate reviewers through the remote service. Reviewers checked
 * in ckusuarios, counted in _numeroChekeados, are bound to the combo boxes and list box used on
 * the second and third tabs. Assigning sends each checked row of dgTramites to
 * ExpedienteAgregarRevisor and then reloads the pending list. Picking a schedule-detail row loads
 * that reviewer's files into m_ExpedientesRev, which printing turns into report rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmAsignarUsuariosRevisores : Form
    {
        #region METODOS

        #endregion

        #region Eventos
        /// <summary>
        /// Runs the date-range schedule search only when the current operator holds
        /// DISTRIBUIR_EXP_BUSCA_FECHA; otherwise it warns and loads nothing.
        /// </summary>
        private void btnBuscarFechaProgram_Click(object sender, EventArgs e)
        {
            try
            {
                // valida si tiene permiso para buscar por fecha    
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "DISTRIBUIR_EXP_BUSCA_FECHA", false, true))
                {
                    CargarProgramacion(dpFecInicialProgram.Value, dpFecFinalProgram.Value);
                }
                else
                {
                    MessageBox.Show("No tiene permiso para buscar expedientes distribuidos por fecha.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            
            }
            catch (Exception ex)
            {
                // Any failure, including one raised by the permission check, goes to
                // SimException.LanzarError instead of escaping the click handler.
                SimException.LanzarError(ex);
            }
        }


        private void dgProgramacionRev_CurrentCellChanged(object sender, EventArgs e)
        {
           
          
        }

        /// <summary>
        /// Each time the current row of the schedule-detail grid changes, this loads the reviewer's
        /// user record and the expedientes assigned to that reviewer in that schedule, sorts them,
        /// and enables printing only when there is at least one. m_ExpedientesRev is the list
        /// btnImprimir_Click later prints.
        /// </summary>
        private void dgDetalleProgramRevDet_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The event also fires while the grid is cleared or rebound and no row is current;
                // returning here avoids dereferencing a null row.
                if (dgDetalleProgramRevDet.CurrentRow == null) return;

                // DataBoundItem is cast directly, so the grid must be bound to ProgramacionRevDet
                // items or the cast throws into the catch below.
                ent_programRevDet = (ProgramacionRevDet)dgDetalleProgramRevDet.CurrentRow.DataBoundItem;

                obj_usuario = Globales.ServicioRemoto.SeguridadLeerUsuarioPorLogin(ent_programRevDet.SUsuario);

                // The query is narrowed by the row's user id, the configured dependency and the
                // row's schedule id, so the same user under another schedule yields a different
                // list.
                m_ExpedientesRev = Globales.ServicioRemoto.ExpedienteListarPorUsuario(ent_programRevDet.NIdUsuario, Globales.DependenciaConfigurada, ent_programRevDet.NIdProgram);

                // Orders the files by the sNumeroTramite member, descending, before counting; this
                // order carries into the printed report.
                MemberComparer<ExpedienteRevisor> orden = new MemberComparer<ExpedienteRevisor>();
                orden.SortClasses.Add(new SortClass("sNumeroTramite", SortDirection.Descending));
                m_ExpedientesRev.Sort(orden);
                lblTotalExpRevisor.Text = m_ExpedientesRev.Count.ToString();

                if (m_ExpedientesRev.Count > 0)
                {
                    btnImprimir.Enabled = true;
                }else{
                    btnImprimir.Enabled = false;
                }
                
            }
            catch (Exception ex)
            {
               
                // On failure printing is disabled before the error is reported, so the button does
                // not stay enabled for a list that was not loaded for this row.
                btnImprimir.Enabled = false;
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Sets every reviewer in ckusuarios to the master checkbox's state, then recounts the
        /// checked items and enables distribution only when that count is above zero.
        /// </summary>
        private void chkSelecAllusuario_CheckedChanged(object sender, EventArgs e)
        {
            // _numeroChekeados is also read by tabControl_Selecting and rewritten by
            // ckusuarios_Validating; resetting it first keeps the recount from adding to an old
            // total.
            _numeroChekeados = 0;
            for (int index = 0; index < ckusuarios.Items.Count; index++)
            {
                ckusuarios.SetItemCheckState(index, chkSelecAllusuario.Checked ? CheckState.Checked : CheckState.Unchecked);
            }
            foreach (object item in ckusuarios.CheckedItems)
            {
                _numeroChekeados++;
            }
            if (_numeroChekeados > 0)
            {
                btnDestribuir.Enabled = true;
            }
            else
            {

                btnDestribuir.Enabled = false;
            }
            lblNumeroUsuario.Text = _numeroChekeados.ToString();
            

        }



        /// <summary>
        /// Filters list_revisor to reviewers whose bestado equals true and binds the result, kept
        /// in m_revisorAll, to dgwrevisor; list_revisor itself stays whole for the other filters.
        /// </summary>
        private void rbtnactivos_CheckedChanged(object sender, EventArgs e)
        {
            MemberMatch<UsuarioRevisor> comparer = new MemberMatch<UsuarioRevisor>();
            comparer.FindClasses.Add(new FindClass("bestado", true, TipoComparacion.Igual));
            m_revisorAll = list_revisor.FindAll(comparer.Match);
            dgwrevisor.DataSource = m_revisorAll;
            lblnumreg.Text = m_revisorAll.Count.ToString();
        }

        /// <summary>
        /// Rebinds the unfiltered list_revisor and shows its full count.
        /// </summary>
        private void rbtnTodos_CheckedChanged(object sender, EventArgs e)
        {
            dgwrevisor.DataSource = list_revisor;
            lblnumreg.Text = list_revisor.Count.ToString();
        }

        /// <summary>
        /// Same filter as rbtnactivos_CheckedChanged but comparing bestado to false, so
        /// m_revisorAll is replaced by the inactive subset.
        /// </summary>
        private void rbtnInactivo_CheckedChanged(object sender, EventArgs e)
        {
            MemberMatch<UsuarioRevisor> comparer = new MemberMatch<UsuarioRevisor>();
            comparer.FindClasses.Add(new FindClass("bestado", false, TipoComparacion.Igual));
            m_revisorAll = list_revisor.FindAll(comparer.Match);
            dgwrevisor.DataSource = m_revisorAll;
            lblnumreg.Text = m_revisorAll.Count.ToString();
        }

        /// <summary>
        /// Recounts the checked reviewers when focus leaves ckusuarios, keeping _numeroChekeados,
        /// btnDestribuir and lblNumeroUsuario in step with items checked one by one rather than
        /// through chkSelecAllusuario.
        /// </summary>
        private void ckusuarios_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                _numeroChekeados = 0;
                foreach (object item in ckusuarios.CheckedItems)
                {   
                    _numeroChekeados++;
                }
                if (_numeroChekeados > 0)
                {
                    btnDestribuir.Enabled = true;
                }
                else
                {

                    btnDestribuir.Enabled = false;
                }
                lblNumeroUsuario.Text = _numeroChekeados.ToString();
            }
            catch (Exception ex)
            {
               // Errors here are shown as a plain message instead of going to
               // SimException.LanzarError.
               MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Switches to the second tab, requires at least one checked row in dgTramites, registers
        /// every checked row's expediente for the single reviewer chosen in cboxUsuario, then
        /// reloads the pending list for the current date range and procedure type.
        /// </summary>
        private void btnAsignar_Click(object sender, EventArgs e)
        {

            try
            {
                //hacemos control de pestaña
                tabControl.SelectedTab = tabControl.TabPages[1];
                //Validación
                int check = 0;
                // Counting pass over column 0, the check column: a null cell counts as unchecked,
                // and Convert.ToBoolean on the cell text accepts "True" or "False", so values set
                // by DefualtProgramacionAutomaticoManual or chkTodoExp_CheckedChanged count the
                // same as clicks.
                foreach (DataGridViewRow item in this.dgTramites.Rows)
                {
                    object value = item.Cells[0].Value;
                    bool valor = false;
                    if (value != null)
                    {
                        valor = Convert.ToBoolean((value.ToString()));
                        if (valor)
                        { check = check + 1; }
                    }
                }
                if (check <= 0)
                {
                    MessageBox.Show("Seleccione el expediente para asignar al usuario seleccionado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //fin Validación
                int i = 0;
                // i advances for every grid row, checked or not, so row i is matched to
                // list_expedienteRevisor[i]; this relies on the grid showing that list in the same
                // order.
                foreach (DataGridViewRow item in this.dgTramites.Rows)
                {

                    object value = item.Cells[0].Value;
                    ExpedienteRevisor ent_Revisor = new ExpedienteRevisor();
                    bool valor = false;                    
                    if (value != null)
                    {
                        //aignamos valor y luego preguntamos si el tipo check es verdadero o falso
                        valor = Convert.ToBoolean((value.ToString()));
                        if (valor)
                        {
                            // Only the id, tramite number and schedule date come from the listed
                            // item; the schedule id comes from _nIdProgram and the designated
                            // operator from cboxUsuario's value, bound to nidUsuario in
                            // tabControl_Selecting.
                            ent_Revisor.nIdverifExp = list_expedienteRevisor[i].nIdverifExp;
                            ent_Revisor.sNumeroTramite = list_expedienteRevisor[i].sNumeroTramite;
                            ent_Revisor.DFechaProgram = list_expedienteRevisor[i].DFechaProgram;
                            ent_Revisor.NIdProgram = _nIdProgram;
                            ent_Revisor.opcion = 4;
                            ent_Revisor.nIdOperadorDesig = Convert.ToInt32(cboxUsuario.SelectedValue);
                            
                            // One remote call per checked row; if one fails the loop stops, rows
                            // already sent stay registered, the reload below is skipped and
                            // _nIdExpRev keeps the id from the last successful call.
                            Globales.ServicioRemoto.ExpedienteAgregarRevisor(ent_Revisor, out _nIdExpRev);
                            
                        }
                    }
                    i++;
                }
               
                // The list is replaced before reloading, so the indexes used above are not applied
                // to new data.
                list_expedienteRevisor = new List<ExpedienteRevisor>();


                string opcion = "0";
                // The dependency is read once per assignment; its id is trimmed before the
                // comparison so a padded value still equals "25".
                Dependencia dependenciaActual = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                // For any dependency other than "25" one query with option "1" is made; for "25"
                // the results of options "2" and "3" are joined, option "2" rows first. Each query
                // unboxes ctlTipoTramite.Tag as an int, which ctlTipoTramite_TextChanged and the
                // F12 picker set.
                if (dependenciaActual.IdDependencia.Trim() != "25")
                {
                    opcion = "1";
               
                    list_expedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorPorFecha(dpFechaInicial.Value, dpFechaFinal.Value, (int)(ctlTipoTramite.Tag), Globales.DependenciaConfigurada, opcion);
                }
                if (dependenciaActual.IdDependencia.Trim() == "25")
                {
                    List<ExpedienteRevisor> list_expedienteRevisor2 = new List<ExpedienteRevisor>();
                    list_expedienteRevisor2 = Globales.ServicioRemoto.ExpedienteListarRevisorPorFecha(dpFechaInicial.Value, dpFechaFinal.Value, (int)(ctlTipoTramite.Tag), Globales.DependenciaConfigurada, "2");

                    List<ExpedienteRevisor> list_expedienteRevisor3 = new List<ExpedienteRevisor>();
                    list_expedienteRevisor3 = Globales.ServicioRemoto.ExpedienteListarRevisorPorFecha(dpFechaInicial.Value, dpFechaFinal.Value, (int)(ctlTipoTramite.Tag), Globales.DependenciaConfigurada, "3");
                    List<ExpedienteRevisor> list_expedienteRevisor4 = new List<ExpedienteRevisor>();

                    list_expedienteRevisor4.AddRange(list_expedienteRevisor2);
                    list_expedienteRevisor4.AddRange(list_expedienteRevisor3);
                    list_expedienteRevisor = list_expedienteRevisor4;

                }
                // Rebinding shows the reloaded list, and lblnumexpe shows its count.
                dgTramites.DataSource = list_expedienteRevisor;
                lblnumexpe.Text = (list_expedienteRevisor.Count).ToString();
            }
            catch (Exception ex)
            {
                // Any error, including a check cell whose text is not a boolean, is shown with a
                // Stop icon.
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Marks every row of dgTramites as checked in column 0; rbtnTodo_CheckedChanged calls this
        /// when automatic mode is selected.
        /// </summary>
        private void DefualtProgramacionAutomaticoManual()
        {
           
            for (int Index = 0; Index < dgTramites.Rows.Count; Index++)
            {
                dgTramites.Rows[Index].Cells[0].Value = true;
            }

        }
        /// <summary>
        /// Checks search permission when the selected index is 0, rebuilds the reviewer bindings
        /// from checked and active reviewers when it is 1 or 2, checks distribution permissions
        /// when it is 1, and finally closes the reviewer picker panel.
        /// </summary>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {

            if (tabControl.SelectedIndex == 0)
            {   //Valida si tiene permisos para acceder por la pestaña busqueda expediente
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "DIN_DISTRIBUIR_EXP_BUSCAR", false, true))
                {
                    // Without DIN_DISTRIBUIR_EXP_BUSCAR the first page is disabled rather than
                    // hidden, and the selected index is set to 0.
                    tabPage1.Enabled = false;
                    MessageBox.Show("No tiene permiso para distribuir expedientes en forma manual y automático", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl.SelectedIndex = 0;
                }
                else
                {
                    tabPage1.Enabled = true; 
                }
            }
            if (tabControl.SelectedIndex == 1)
            {
                // The bindings are rebuilt only when at least one reviewer was counted; with none,
                // the earlier bindings remain. Checked reviewers whose bestado is false are
                // skipped, so the controls may hold fewer entries than _numeroChekeados.
                if (_numeroChekeados > 0)
                {
                    ent_usuario = null;
                    ent_usuario = new List<UsuarioRevisor>();
                    //obtenemos datos chequeados 
                    foreach (object item in ckusuarios.CheckedItems)
                    {
                        // Items are cast to UsuarioRevisor, so ckusuarios must be filled with
                        // those objects.
                        UsuarioRevisor usuariox = (UsuarioRevisor)item;
                        //Validamos si usuario esta activo
                        if (usuariox.bestado)
                        {
                            ent_usuario.Add(usuariox);
                        }
                    }
                    ///////////////////// Caja ///////////////////////
                    cboxUsuario.DataSource = ent_usuario;
                    // cboxUsuario, lstRevSelecc and cboxUsuario2 are all bound to the same
                    // ent_usuario list, showing login and using nidUsuario as value; sharing one
                    // data source on one form makes WinForms keep their current positions in step.
                    cboxUsuario.DisplayMember = "login";
                    cboxUsuario.ValueMember = "nidUsuario";
                    ///////////////////////// ListBox //////////
                    lstRevSelecc.DataSource = ent_usuario;
                    lstRevSelecc.DisplayMember = "login";
                    lstRevSelecc.ValueMember = "nidUsuario";

                    ///////////////////// Caja ///////////////////////
                    cboxUsuario2.DataSource = ent_usuario;
                    cboxUsuario2.DisplayMember = "login";
                    cboxUsuario2.ValueMember = "nidUsuario";

                }
            }
            if (tabControl.SelectedIndex == 2)
            {
                // Same rebuild as for the second tab, done again when the selected index is 2.
                if (_numeroChekeados > 0)
                {
                    ent_usuario = null;
                    ent_usuario = new List<UsuarioRevisor>();
                    //obtenemos datos chequeados 
                    foreach (object item in ckusuarios.CheckedItems)
                    {
                        UsuarioRevisor usuariox = (UsuarioRevisor)item;
                        //Validamos si usuario esta activo
                        if (usuariox.bestado)
                        {
                            ent_usuario.Add(usuariox);
                        }
                    }
                    ///////////////////// Caja ///////////////////////
                    cboxUsuario.DataSource = ent_usuario;
                    cboxUsuario.DisplayMember = "login";
                    cboxUsuario.ValueMember = "nidUsuario";
                    ///////////////////////// ListBox //////////
                    lstRevSelecc.DataSource = ent_usuario;
                    lstRevSelecc.DisplayMember = "login";
                    lstRevSelecc.ValueMember = "nidUsuario";

                    ///////////////////// Caja ///////////////////////
                    cboxUsuario2.DataSource = ent_usuario;
                    cboxUsuario2.DisplayMember = "login";
                    cboxUsuario2.ValueMember = "nidUsuario";
                }
            }

           
           // The distribution area is disabled only when the operator has neither
           // DIN_DISTRIBUIR_EXP_ALEATORIO nor DIN_DISTRIBUIR_EXP_INDIVIDUAL; either permission is
           // enough to enable it.
           if (tabControl.SelectedIndex == 1)
            {
                // valida si tiene permiso para distribuir manualmente
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "DIN_DISTRIBUIR_EXP_ALEATORIO", false, true)
                    &&
                    !Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "DIN_DISTRIBUIR_EXP_INDIVIDUAL", false, true)
                    )
                {
                    splitContainer3.Enabled = false;
                    MessageBox.Show("No tiene permiso para distribuir expedientes en forma manual y automático", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else {
                    splitContainer3.Enabled = true;
                }
            }
            // Null sender and arguments are enough because btnCerrarLstRevSelecc_Click uses
            // neither; it hides the picker panel and clears _bBotonGrillaClic.
            btnCerrarLstRevSelecc_Click(null, null); 
        }

        /// <summary>
        /// After the DISTRIBUIR_EXP_IMPRIMIR check, switches to the third tab, runs ValidarDatos
        /// and builds the report from m_ExpedientesRev as loaded by
        /// dgDetalleProgramRevDet_CurrentCellChanged, with header values from the current
        /// schedule-detail row.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {


                // valida si tiene permiso para imprimir la programación
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "DISTRIBUIR_EXP_IMPRIMIR", false, true))
                {
                    if (dgDetalleProgramRevDet.CurrentRow != null)
                    {

                        tabControl.SelectedTab = tabControl.TabPages[2];

                        ProgramacionRevDet ent_ProgramacionRev = new ProgramacionRevDet();
                       
                        ent_ProgramacionRev = (ProgramacionRevDet)dgDetalleProgramRevDet.CurrentRow.DataBoundItem;


                        // ValidarDatos shows its own message, so returning without one is enough
                        // here.
                        if (!ValidarDatos())
                        {
                            return;
                        }
                    
                        List<revisoresRpt> ListrevisoresRpt = new List<revisoresRpt>();

                        // CONTADOR is reset on every print and ends equal to the number of report
                        // rows, e.g. three files give TotalExpediente 3.
                        CONTADOR = 0;
                        foreach (ExpedienteRevisor expediente in m_ExpedientesRev)
                        {
                            revisoresRpt revisorRpt = new revisoresRpt();
                            revisorRpt.Tramitre = expediente.sNumeroTramite;
                            // The registration date is turned into a short date string in the
                            // current culture.
                            revisorRpt.FecRegistro = expediente.dFechaRegistro.ToShortDateString();
                            revisorRpt.Finalizado = expediente.bCompletado;
                            revisorRpt.TipoTramite = expediente.TipoTramite;

                            CONTADOR++;

                            ListrevisoresRpt.Add(revisorRpt);
                        }

                        //Generamos reporte de asignación de tramites revisores
                        rpRevisores miReporte = new rpRevisores();

                        // Detail rows feed the rptDetalleRevisores.rpt subreport; the header
                        // values below are parameters of the main report.
                        miReporte.OpenSubreport(@"rptDetalleRevisores.rpt").SetDataSource(ListrevisoresRpt);

                        miReporte.SetParameterValue("OperadorDesignado", ent_ProgramacionRev.sNombre);
                        // The distribution date printed is the server's date from FechaActual, not
                        // the local clock.
                        miReporte.SetParameterValue("FechaDistribucion", Globales.ServicioRemoto.FechaActual().ToShortDateString());
                        miReporte.SetParameterValue("TotalExpediente", CONTADOR);
                        miReporte.SetParameterValue("NumeroProgramacion", ent_ProgramacionRev.NIdProgram.ToString());
                        miReporte.SetParameterValue("Operador", Globales.UsuarioActual.Login);

                        // Opens the preview with the device dialog shown, owned by this form.
                        Impresion.Preliminar(new ParametrosDevice { MostrarDevice = true }, miReporte,this);

                    }
                    else
                    {
                        MessageBox.Show("No se encontro datos, buscar en la programación y seleccionar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("No tiene permiso para imprimir distribución.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex); 
            }
           
        }
        /// <summary>
        /// Checks, in this order, that the schedule list and its detail list are loaded and
        /// non-empty and that the selected reviewer has files; the first failing check shows its
        /// message and returns false, and a null list gets a different message from an empty one.
        /// </summary>
        private bool ValidarDatos()
        {
            if (ent_programacionRev1 == null)
            {
                 MessageBox.Show("Debe buscar la programación.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                 return false;
            }
            if (ent_programacionRev1.Count <= 0)
            {
                MessageBox.Show("No se encontro la programación", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (ent_programacionRevDet == null)
            {
                MessageBox.Show("No se encontro el detalle de la programación.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (ent_programacionRevDet.Count <= 0)
            {
                MessageBox.Show("No se encontro revisores asignados a la programación seleccionada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            
            if (m_ExpedientesRev == null)
            {
                MessageBox.Show("No se encontro expedientes para el revisor seleccionado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (m_ExpedientesRev.Count <= 0)
            {
                MessageBox.Show("No se encontro datos en el listado de expedientes.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
           
            return true;
        }
  
        #endregion

        /// <summary>
        /// Opens the reviewer picker panel when a cell in the OperadorDesigNado column is clicked,
        /// setting _bBotonGrillaClic so the next list selection is written into the current row.
        /// </summary>
        private void dgTramites_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dgTramites.Columns["OperadorDesigNado"].Index)
            {
                // With no rows there is no current row to write to, so the panel stays closed.
                if (dgTramites.RowCount == 0) return;
                _bBotonGrillaClic = true;
                pnRevSelecc.Visible = true;
                pnRevSelecc.Location = new System.Drawing.Point(164,86);
            }
        }

        /// <summary>
        /// Hides the picker and, only when it was opened from the grid, copies the chosen
        /// reviewer's nidUsuario, login and nIdRevisor into the current row. Clearing the flag
        /// afterwards keeps selection changes from rebinding or from controls sharing ent_usuario
        /// from writing into the grid.
        /// </summary>
        private void lstRevSelecc_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnRevSelecc.Visible = false;
            pnRevSelecc.Location = new System.Drawing.Point(3, 539);
            if (_bBotonGrillaClic == true)
            {
                UsuarioRevisor ent_UsuarioRevisor = new UsuarioRevisor();
                // SelectedItem is cast directly, so lstRevSelecc must hold UsuarioRevisor items as
                // bound in tabControl_Selecting.
                ent_UsuarioRevisor = (UsuarioRevisor)this.lstRevSelecc.SelectedItem;
                dgTramites.CurrentRow.Cells["IdOperadorDesig"].Value = ent_UsuarioRevisor.nidUsuario;
                dgTramites.CurrentRow.Cells["OperadorDesigNado"].Value = ent_UsuarioRevisor.login;
                dgTramites.CurrentRow.Cells["nIdRevisor"].Value = ent_UsuarioRevisor.nIdRevisor;

            }
            _bBotonGrillaClic = false;

        }

        /// <summary>
        /// Hides the picker, returns it to (3, 539), the same spot used by
        /// lstRevSelecc_SelectedIndexChanged and lnkNinguno_LinkClicked, and clears the grid flag.
        /// </summary>
        private void btnCerrarLstRevSelecc_Click(object sender, EventArgs e)
        {
            pnRevSelecc.Visible = false;
            pnRevSelecc.Location = new System.Drawing.Point(3, 539);
            _bBotonGrillaClic = false;
        }

        /// <summary>
        /// Rebinds dgTramites to list_expedienteRevisor; in automatic mode every row is checked,
        /// otherwise column 0 is made editable and every row unchecked so rows are picked by hand.
        /// </summary>
        private void rbtnTodo_CheckedChanged(object sender, EventArgs e)
        {
            dgTramites.DataSource = list_expedienteRevisor;
            lblnumexpe.Text = (list_expedienteRevisor.Count).ToString();

            if (rbtnAutomatico.Checked)
            {
                DefualtProgramacionAutomaticoManual();
                return;
            }

            // Only the manual branch sets ReadOnly on column 0; the automatic branch returns
            // before this and leaves the column as it was.
            dgTramites.Columns[0].ReadOnly = false;
            for (int j = 0; j < dgTramites.Rows.Count;j++ )
            {
                dgTramites.Rows[j].Cells[0].Value = false;
            }

        }

        /// <summary>
        /// Sets column 0 of every row to the state of chkTodoExp; btnAsignar_Click later reads
        /// these booleans back through ToString.
        /// </summary>
        private void chkTodoExp_CheckedChanged(object sender, EventArgs e)
        {
            for (int j = 0; j < dgTramites.Rows.Count; j++)
            {
                if (chkTodoExp.Checked)
                {
                    dgTramites.Rows[j].Cells[0].Value = true;
                }
                else {
                    dgTramites.Rows[j].Cells[0].Value = false;
                }
               
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Clears the designated-reviewer cells of the current row, leaving it without an operator,
        /// then closes the picker as btnCerrarLstRevSelecc_Click does.
        /// </summary>
        private void lnkNinguno_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgTramites.CurrentRow.Cells["IdOperadorDesig"].Value = null;
            dgTramites.CurrentRow.Cells["OperadorDesigNado"].Value = null;
            dgTramites.CurrentRow.Cells["nIdRevisor"].Value = null;
            pnRevSelecc.Visible = false;
            pnRevSelecc.Location = new System.Drawing.Point(3, 539);
            _bBotonGrillaClic = false;
        }

        private void btnIrProgra_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabControl.TabPages[2];
        }

        private void brnIrDistrib_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabControl.TabPages[1];
        }

        /// <summary>
        /// Looks the typed code up in colTipoTramite by Sigla, padding the text to three characters
        /// first, e.g. "AB" becomes "AB ". On a match Tag gets IdTipoTramite, the label the
        /// description and the tramite group is enabled; with no match Tag becomes 0, the label is
        /// cleared and focus stays here. Empty text disables the group.
        /// </summary>
        private void ctlTipoTramite_TextChanged(object sender, EventArgs e)
        {
            if (ctlTipoTramite.Text != "")
            {
                MemberMatch<TipoTramite> compara = new MemberMatch<TipoTramite>();
                compara.FindClasses.Add(new FindClass("Sigla", ctlTipoTramite.Text.PadRight(3, ' '), TipoComparacion.Igual));
                TipoTramite Inm_TipoTramite = colTipoTramite.Find(compara.Match);
                if (Inm_TipoTramite != null)
                {
                    ctlTipoTramite.Tag = Inm_TipoTramite.IdTipoTramite;
                    // Writing the stored Sigla back raises this handler again only when the text
                    // differs, and that pass finds the same record.
                    ctlTipoTramite.Text = Inm_TipoTramite.Sigla;

                    lblTipoTramite.Text = Inm_TipoTramite.Descripcion;
                }
                else
                {
                    lblTipoTramite.Text = "";
                    ctlTipoTramite.Tag = 0;
                    ctlTipoTramite.Focus();
                    return;
                }
                gbTramite.Enabled = true;
                txtsNumeroTramite.Focus();
            }
            else
                gbTramite.Enabled = false;

        }

        /// <summary>
        /// F12 opens a FrmLista browser over colTipoTramite with code, description and sigla
        /// columns; on OK the result's id goes into Tag and its sigla into the text, which also
        /// runs ctlTipoTramite_TextChanged. Enter moves focus to btnBuscarFecha.
        /// </summary>
        private void ctlTipoTramite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                FrmLista<TipoTramite> frm = new FrmLista<TipoTramite>(colTipoTramite, "Trámites de Inmigración");
                frm.BrowseColumns.Add(new BrowseColumnClass("IdTipoTramite", "Codigo", 50, (int)StrTipoDato.N));
                frm.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Trámite", 300, (int)StrTipoDato.A));
                frm.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, (int)StrTipoDato.N));
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ctlTipoTramite.Tag = frm.Result.IdTipoTramite;
                    ctlTipoTramite.Text = frm.Result.Sigla;
                    gbTramite.Enabled = true;
                    txtsNumeroTramite.Focus();
                }
            }

            if (e.KeyCode == Keys.Enter)
                btnBuscarFecha.Focus();
              
           
        }
        /// <summary>
        /// Sets bestado to false on the reviewer in the current dgwrevisor row, sends it with
        /// opcion 2 to RevisorRegistrar, then reloads both reviewer lists with j and k. With no
        /// current row the access throws and goes to LanzarError.
        /// </summary>
        private void btnBloquearRevisor_Click(object sender, EventArgs e)
        {
            try
            {
                UsuarioRevisor ent_UsurioRevisor = new UsuarioRevisor();
                ent_UsurioRevisor = (UsuarioRevisor)dgwrevisor.CurrentRow.DataBoundItem;
                ent_UsurioRevisor.opcion = 2;  // anular
                ent_UsurioRevisor.bestado = false;
                Globales.ServicioRemoto.RevisorRegistrar(ent_UsurioRevisor);
                ListarRevisores(j, k);
                ListarRevisoresActivos(j, k);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Enter moves focus from the start date to the end date, and from there to btnBuscarFecha.
        /// </summary>
        private void dpFechaInicial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                dpFechaFinal.Focus();
        }

        private void dpFechaFinal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnBuscarFecha.Focus();
        }

        private void tabpDistribuirUsuarios_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reactivates the current reviewer only when the user record's dependency, trimmed, equals
        /// the configured dependency; otherwise it warns and changes nothing. The update uses the
        /// same opcion 2 as blocking, differing only in bestado.
        /// </summary>
        private void activarRevisorToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                UsuarioRevisor revisor = new UsuarioRevisor();
                revisor = (UsuarioRevisor)dgwrevisor.CurrentRow.DataBoundItem;

                ent_usuario2 = Globales.ServicioRemoto.SeguridadLeerUsuarioPorLogin(revisor.login);

                string dependencia = Globales.DependenciaConfigurada.ToString().Trim();
                if (ent_usuario2.IdDependencia.Trim() != dependencia)
                {
                    MessageBox.Show("El usuario no se encuentra en la dependencia actual.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                revisor.opcion = 2;
                revisor.bestado = true;
                Globales.ServicioRemoto.RevisorRegistrar(revisor);
                ListarRevisores(j, k);
                ListarRevisoresActivos(j, k);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// With DISTRIBUIR_EXP_BUSCAR_CODIGO, requires a non-blank schedule number and passes it to
        /// BuscarProgramacion. Convert.ToInt32 throws on text such as "12a", which lands in the
        /// catch and is shown as a warning instead of going to SimException.
        /// </summary>
        private void btnBuscarPorNumero_Click(object sender, EventArgs e)
        {
            try
            {
                // valida si tiene permiso para buscar por número
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "DISTRIBUIR_EXP_BUSCAR_CODIGO", false, true))
                {
                    // valida si no tiene ingresado en número de programación
                    if (txtNumeroProgramacion.Text.Trim() == "")
                    {
                        MessageBox.Show("Ingrese el número de la programación.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    BuscarProgramacion(Convert.ToInt32(txtNumeroProgramacion.Text.Trim()));

                }
                else
                {
                    MessageBox.Show("No tiene permiso para buscar expedientes distribuidos por número de distribución.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
        }
    }
}
