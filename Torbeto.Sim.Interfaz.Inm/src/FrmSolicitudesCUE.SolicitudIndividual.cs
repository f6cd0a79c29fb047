/*
 * Loads CUE requests from the remote service into the DgSolicitudCUE grid, ranks each one by the
 * days left before a 30-day limit counted from its procedure registration date, and colors its
 * priority cell. It also handles reassigning a request's analyst and closing the form.
 * Buscar_IdSolicitudCUE_Indv stores the service result in the shared field
 * oSolicitudCUE_Seleccionado and refills the grid, keeping only the rows that match the priority
 * chosen in cmbPrioridadCUE. The reassignment handler reads the grid row given by
 * DgSolicitudCUE_filaSeleccionada, so that index must be set and in range before the menu item is
 * used. After a reassignment the list is reloaded for that request, and the analysis counts are
 * refreshed whether or not anything changed.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Entidad;
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public partial class FrmSolicitudesCUE : System.Windows.Forms.Form
    {
        //Metodo General
        private void Buscar_IdSolicitudCUE_Indv(int IdSolicitudCUE_Indv)
        {
            // Builds a query object that carries only the type code "27" and the requested id. The
            // remote call returns a list, which replaces oSolicitudCUE_Seleccionado so that other
            // members of the form see the same set.
            SolicitudCUE oSolicitudCUE = new SolicitudCUE();
            oSolicitudCUE.sTipo = "27";
            oSolicitudCUE.nIdSolicitudCUE = IdSolicitudCUE_Indv;
            oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE);

            // The data source is detached before the rows are cleared because rows cannot be added
            // by hand to a data-bound DataGridView. Clearing also resets the row indexes, so the
            // counter i matches the position of each row added below.
            DgSolicitudCUE.DataSource = null;
            DgSolicitudCUE.Rows.Clear();

            // i counts the rows added so far and serves as the index of the row just added when
            // its priority cell is colored. It only advances inside the coloring loops, once per
            // added row.
            int i = 0;            
            foreach (SolicitudCUE itemOSolicitudCUE in oSolicitudCUE_Seleccionado)
            {                
                String Prioridad="";                
                // The deadline is the registration date at midnight plus 30 days. diff is the
                // number of whole days from the server's current date, with its time dropped, to
                // that deadline. Example: a request registered 24 days ago has its deadline 6 days
                // ahead, so diff is 6.
                DateTime dFechaHoraRegTram = itemOSolicitudCUE.dFechaHoraRegTram.Date.AddDays(+30);
                DateTime dFechaHoraRegTram_new = dFechaHoraRegTram.Date;                
                DateTime dFechaActual = Globales.ServicioRemoto.FechaActual().Date;
                TimeSpan tsdiff = dFechaHoraRegTram_new - dFechaActual;
                // The thresholds below give BAJO for 11 or more days, MEDIO for 4 to 10, and ALTO
                // for 3 or fewer, including negative values once the deadline has passed.
                // Examples: diff 20 gives BAJO, 6 gives MEDIO, and 2 or -10 give ALTO.
                int diff = tsdiff.Days;

                //Prioridad ALTA, MEDIA, BAJA 
                if (diff  >= 11)
                { Prioridad = "BAJO"; }
                else if (diff >= 4)
                { Prioridad = "MEDIO"; }
                else if (diff >= 0)
                { Prioridad = "ALTO"; }
                else if (diff < 0)
                { Prioridad = "ALTO"; }

                // A request in stage EVALUACIÓN with state "F" is labeled CULMINADO whatever its
                // days left. No filter block below matches that label, so such rows appear only
                // when the combo shows SELECCIONAR.
                if (itemOSolicitudCUE.sEtapa == "EVALUACIÓN" && itemOSolicitudCUE.sEstado == "F")
                { Prioridad = "CULMINADO"; }

                // "SELECCIONAR" applies no filter, so every returned request is added. The other
                // three blocks add a row only when the combo text equals the computed priority, so
                // at most one block adds a row for each item.
                if (cmbPrioridadCUE.Text == "SELECCIONAR")
                {                                        
                    // The values are positional and must stay in the grid's column order: three
                    // empty cells, the request data, two empty cells, the procedure data, the CUE
                    // code (a "0" is shown as blank), one empty cell, the person data, then the
                    // priority label and false for the last column.
                    DgSolicitudCUE.Rows.Add(
                        null, null, null,
                        itemOSolicitudCUE.nIdSolicitudCUE, 
                        itemOSolicitudCUE.sNumSolicitudCUE, 
                        itemOSolicitudCUE.dFechaSolicitud, 
                        itemOSolicitudCUE.sEtapa, 
                        itemOSolicitudCUE.sEstado, 
                        itemOSolicitudCUE.nIdOperadorCUE,
                        itemOSolicitudCUE.sNombreUsuario, 
                        null, null,
                        itemOSolicitudCUE.sNumeroTramite, 
                        itemOSolicitudCUE.dFechaHoraRegTram, 
                        itemOSolicitudCUE.sDesTramite,
                        Convert.ToString(itemOSolicitudCUE.sCodigoCue) == "0" ? "" : Convert.ToString(itemOSolicitudCUE.sCodigoCue),
                        null,
                        itemOSolicitudCUE.sIdDocumento,
                        itemOSolicitudCUE.sNumDocumento,
                        itemOSolicitudCUE.sNombre,
                        itemOSolicitudCUE.sPrimerApellido,
                        itemOSolicitudCUE.sSegundoApellido,
                        itemOSolicitudCUE.sIdPaisNacionalidad ,
                        itemOSolicitudCUE.uIdPersona,
                        Prioridad, false);

                    // The body runs once because of the break at its end; the loop only reaches
                    // the coloring of row i after the Add. It is always entered, since the grid
                    // now holds at least one row. The days are computed again the same way, with
                    // another call for the server date.
                    foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                    {
                        DateTime dFechaHoraRegTram_1 = itemOSolicitudCUE.dFechaHoraRegTram.Date.AddDays(+30);
                        DateTime dFechaHoraRegTram_2 = dFechaHoraRegTram_1.Date;
                        DateTime dFechaActual_1 = Globales.ServicioRemoto.FechaActual().Date;
                        TimeSpan tsdiff_1 = dFechaHoraRegTram_2 - dFechaActual_1;
                        int diff_1 = tsdiff_1.Days;

                        if (diff_1 >= 11)
                        {
                            // A culminated request gets a white cell in every range. Otherwise the
                            // cell is light green for 11 or more days, yellow for 4 to 10, and red
                            // for 3 or fewer or overdue, always with black text.
                            if (itemOSolicitudCUE.sEtapa == "EVALUACIÓN" && itemOSolicitudCUE.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else 
                            {
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (diff_1 >= 4)
                        {
                            if (itemOSolicitudCUE.sEtapa == "EVALUACIÓN" && itemOSolicitudCUE.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            
                        }
                        else if (diff_1 >= 0)
                        {
                            if (itemOSolicitudCUE.sEtapa == "EVALUACIÓN" && itemOSolicitudCUE.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            
                        }
                        else if (diff_1 < 0)
                        {
                            if (itemOSolicitudCUE.sEtapa == "EVALUACIÓN" && itemOSolicitudCUE.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            
                        }

                        // Advancing i here keeps it equal to the index of the next row to be
                        // added, and the break ends the loop after this one row.
                        i = i + 1;
                        break;
                    }
                    
                }
                
                // bajo
                if (cmbPrioridadCUE.Text == "BAJO" && Prioridad == "BAJO")
                {
                    // Same positional layout as the unfiltered block. It is reached only when the
                    // computed priority is BAJO, which already means 11 or more days, so the check
                    // below repeats that threshold before painting the cell light green.
                    DgSolicitudCUE.Rows.Add(
                        null, null, null,
                        itemOSolicitudCUE.nIdSolicitudCUE,
                        itemOSolicitudCUE.sNumSolicitudCUE,
                        itemOSolicitudCUE.dFechaSolicitud,
                        itemOSolicitudCUE.sEtapa,
                        itemOSolicitudCUE.sEstado,
                        itemOSolicitudCUE.nIdOperadorCUE,
                        itemOSolicitudCUE.sNombreUsuario,
                        null, null,
                        itemOSolicitudCUE.sNumeroTramite,
                        itemOSolicitudCUE.dFechaHoraRegTram,
                        itemOSolicitudCUE.sDesTramite,
                        Convert.ToString(itemOSolicitudCUE.sCodigoCue) == "0" ? "" : Convert.ToString(itemOSolicitudCUE.sCodigoCue),
                        null,
                        itemOSolicitudCUE.sIdDocumento, 
                        itemOSolicitudCUE.sNumDocumento,
                        itemOSolicitudCUE.sNombre,
                        itemOSolicitudCUE.sPrimerApellido,
                        itemOSolicitudCUE.sSegundoApellido,
                        itemOSolicitudCUE.sIdPaisNacionalidad,
                        itemOSolicitudCUE.uIdPersona, 
                        Prioridad, false);

                    foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                    {
                        DateTime dFechaHoraRegTram_1 = itemOSolicitudCUE.dFechaHoraRegTram.Date.AddDays(+30);
                        DateTime dFechaHoraRegTram_2 = dFechaHoraRegTram_1.Date;
                        DateTime dFechaActual_1 = Globales.ServicioRemoto.FechaActual().Date;
                        TimeSpan tsdiff_1 = dFechaHoraRegTram_2 - dFechaActual_1;
                        int diff_1 = tsdiff_1.Days;

                        if (diff_1 >= 11)
                        {
                            DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                            DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                        }
                        // As in the unfiltered block, i advances once per added row and the break
                        // stops after a single pass.
                        i = i + 1;
                        break;
                    }

                }
                
                //medio
                if (cmbPrioridadCUE.Text == "MEDIO" && Prioridad == "MEDIO")
                {
                    // MEDIO means 4 to 10 days, so the check below repeats only the lower bound
                    // before painting the cell yellow.
                    DgSolicitudCUE.Rows.Add(
                        null, null, null,
                        itemOSolicitudCUE.nIdSolicitudCUE,
                        itemOSolicitudCUE.sNumSolicitudCUE,
                        itemOSolicitudCUE.dFechaSolicitud,
                        itemOSolicitudCUE.sEtapa,
                        itemOSolicitudCUE.sEstado,
                        itemOSolicitudCUE.nIdOperadorCUE,
                        itemOSolicitudCUE.sNombreUsuario,
                        null, null,
                        itemOSolicitudCUE.sNumeroTramite,
                        itemOSolicitudCUE.dFechaHoraRegTram,
                        itemOSolicitudCUE.sDesTramite,
                        Convert.ToString(itemOSolicitudCUE.sCodigoCue) == "0" ? "" : Convert.ToString(itemOSolicitudCUE.sCodigoCue),
                        null,
                        itemOSolicitudCUE.sIdDocumento,
                        itemOSolicitudCUE.sNumDocumento,
                        itemOSolicitudCUE.sNombre,
                        itemOSolicitudCUE.sPrimerApellido,
                        itemOSolicitudCUE.sSegundoApellido,
                        itemOSolicitudCUE.sIdPaisNacionalidad,
                        itemOSolicitudCUE.uIdPersona,
                        Prioridad, false);

                    foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                    {
                        DateTime dFechaHoraRegTram_1 = itemOSolicitudCUE.dFechaHoraRegTram.Date.AddDays(+30);
                        DateTime dFechaHoraRegTram_2 = dFechaHoraRegTram_1.Date;
                        DateTime dFechaActual_1 = Globales.ServicioRemoto.FechaActual().Date;
                        TimeSpan tsdiff_1 = dFechaHoraRegTram_2 - dFechaActual_1;
                        int diff_1 = tsdiff_1.Days;

                        if (diff_1 >= 4)
                        {
                            DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                            DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                        }

                        i = i + 1;
                        break;
                    }

                }
                
                //alta
                if (cmbPrioridadCUE.Text == "ALTO" && Prioridad == "ALTO")
                {
                    // ALTO covers 3 or fewer days, including overdue requests. Both branches below
                    // paint red, so every row added here gets a red priority cell.
                    DgSolicitudCUE.Rows.Add(
                        null, null, null,
                        itemOSolicitudCUE.nIdSolicitudCUE,
                        itemOSolicitudCUE.sNumSolicitudCUE,
                        itemOSolicitudCUE.dFechaSolicitud,
                        itemOSolicitudCUE.sEtapa,
                        itemOSolicitudCUE.sEstado,
                        itemOSolicitudCUE.nIdOperadorCUE,
                        itemOSolicitudCUE.sNombreUsuario,
                        null, null,
                        itemOSolicitudCUE.sNumeroTramite,
                        itemOSolicitudCUE.dFechaHoraRegTram,
                        itemOSolicitudCUE.sDesTramite,
                        Convert.ToString(itemOSolicitudCUE.sCodigoCue) == "0" ? "" : Convert.ToString(itemOSolicitudCUE.sCodigoCue),
                        null,
                        itemOSolicitudCUE.sIdDocumento,
                        itemOSolicitudCUE.sNumDocumento,
                        itemOSolicitudCUE.sNombre,
                        itemOSolicitudCUE.sPrimerApellido,
                        itemOSolicitudCUE.sSegundoApellido,
                        itemOSolicitudCUE.sIdPaisNacionalidad,
                        itemOSolicitudCUE.uIdPersona,
                        Prioridad, false);

                    foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                    {
                        DateTime dFechaHoraRegTram_1 = itemOSolicitudCUE.dFechaHoraRegTram.Date.AddDays(+30);
                        DateTime dFechaHoraRegTram_2 = dFechaHoraRegTram_1.Date;
                        DateTime dFechaActual_1 = Globales.ServicioRemoto.FechaActual().Date;
                        TimeSpan tsdiff_1 = dFechaHoraRegTram_2 - dFechaActual_1;
                        int diff_1 = tsdiff_1.Days;

                        if (diff_1 >= 0)
                        {
                            DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                            DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                        }
                        else if (diff_1 < 0)
                        {
                            DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.BackColor = Color.Red;
                            DgSolicitudCUE.Rows[i].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                        }

                        i = i + 1;
                        break;
                    }

                }
            }                
        }

        private void toolReasignarUsuMenuItem1_Click(object sender, EventArgs e)
        {
            // Reads the selected row's request id, number, operator id, stage, state and assigned
            // user by column name. A null id or operator cell converts to 0.
            int nIdSolicitudCUE = Convert.ToInt32(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["nIdSolicitudCUEB"].Value);
            String sNumSolicitudCUE = Convert.ToString(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["sNumSolicitudCUEB"].Value);
            int nIdOperador = Convert.ToInt32(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["nIdOperadorB"].Value);
            String sEtapa = Convert.ToString(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["sEtapa"].Value);
            String sEstado = Convert.ToString(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["sEstado"].Value);
            String sNombreUsuario = Convert.ToString(DgSolicitudCUE.Rows[DgSolicitudCUE_filaSeleccionada].Cells["sNombreUsuarioB"].Value);

            // Reassignment is refused while the request is in RECEPCIÓN SOLICITUD CUE, has no
            // assigned user, or is in ANÁLISIS with state F or S. The warning lists those same
            // cases.
            if (sEtapa == "RECEPCIÓN SOLICITUD CUE" || sNombreUsuario == "NO ASIGNADO" || (sEtapa == "ANÁLISIS" && sEstado == "F") || (sEtapa == "ANÁLISIS" && sEstado == "S"))
            { MessageBox.Show("No se puede reasignar al 'Usuario-Analista' cuando la 'Solicitud CUE' está como 'NO ASIGNADO', en Etapa 'RECEPCIÓN SOLICITUD CUE', en Etapa 'ANÁLISIS - Finalizado' o en Etapa 'ANÁLISIS - Subsanado'  ", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            else
            {
                // Opens the reassignment dialog as a modal window over this form, passing the
                // current operator, the request number and id, and the mode "A". Only an OK result
                // reloads the list for this request.
                FrmReasignacionUsuarioCUE f = new FrmReasignacionUsuarioCUE(nIdOperador, sNumSolicitudCUE, nIdSolicitudCUE, "A");
                f.WindowState = FormWindowState.Normal;
                DialogResult dr = f.ShowDialog(this);
                if (dr == DialogResult.OK) { CargaListaSolicitudCUE_Registrado_Usuario(nIdSolicitudCUE); }
            }
            // Runs after a warning, a cancel or a finished reassignment alike, so the analysis
            // counts are refreshed every time the menu item is used.
            CargaCantidadesAnalisis_SolicitudCUE();
        }

        private void btnCerrarCUE_Click(object sender, EventArgs e)
        {            
            // Closes the form from its close button.
            this.Close();
        }
    }
}
