/*
 * Filters the loaded list of CUE requests as the user types and rebuilds the request grid, giving
 * each row a priority label and colour. The priority comes from the days left until a deadline 30
 * days after the request's registration date, measured against the remote service's current date.
 * A separate date-range query asks the remote service for counts and shows one of them; changing
 * either date picker clears the shown count. A timer refreshes counts on every tick, and a test
 * button opens Excel with a new workbook holding two named sheets, then releases its COM
 * references in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Excel = Microsoft.Office.Interop.Excel;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE_Evaluacion : Form
    {
        #region "(Metodlos de Carga)"
        /// <summary>
        /// The body is empty, so attaching this handler to Load runs no code when the form opens.
        /// </summary>
        private void FrmSolicitudesCUE_Evaluacion_Load(object sender, EventArgs e)
        {

        }
        #endregion
        #region "Metodos de Eventos Personalizados"
        /// <summary>
        /// Runs on every text change and rebuilds DgSolicitudCUE from oSolicitudCUE_Seleccionado.
        /// If the list is null or empty, nothing runs and the grid is left as it was. Blank text
        /// lists every request, and any other text lists only the matches.
        /// </summary>
        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
            if (oSolicitudCUE_Seleccionado != null && oSolicitudCUE_Seleccionado.Count > 0)
            {
                // Trim makes text made only of spaces count as blank, so the full list is shown
                // rather than a search for spaces.
                if (ctlBusquedaRapida.Text.Trim() != "")
                {
                    // A new matcher is built on each keystroke, so criteria from earlier text
                    // never pile up in it.
                    MemberMatch<SolicitudCUE> mm = new MemberMatch<SolicitudCUE>();
                    // The same text is offered against each listed field. The matching rule is
                    // left to MemberMatch and FindClass with TipoComparacion.CadenaParecida.
                    mm.FindClasses.Add(new FindClass("sNumSolicitudCUE", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                    mm.FindClasses.Add(new FindClass("sNumeroTramite", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                    mm.FindClasses.Add(new FindClass("sCodigoCue", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                    mm.FindClasses.Add(new FindClass("sNombre", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                    mm.FindClasses.Add(new FindClass("sPrimerApellido", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                    mm.FindClasses.Add(new FindClass("sSegundoApellido", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                    mm.FindClasses.Add(new FindClass("sNumDocumento", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                    mm.FindClasses.Add(new FindClass("sIdPaisNacionalidad", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                    
                    // List.FindAll calls mm.Match on each element and keeps the matches in their
                    // original list order.
                    List<SolicitudCUE> Lst_Resultado = oSolicitudCUE_Seleccionado.FindAll(mm.Match);
                    // DataSource is cleared first because a data-bound DataGridView rejects
                    // Rows.Clear and Rows.Add; the grid is then filled row by row.
                    DgSolicitudCUE.DataSource = null;
                    DgSolicitudCUE.Rows.Clear();
                    // Rows start empty and one row is added per request, so ncont always equals
                    // the index of the row just added.
                    int ncont = 0;
                    foreach (SolicitudCUE BE in Lst_Resultado)
                    {
                        string p = "";
                        // The deadline is the registration date plus 30 days. Both dates are cut
                        // to midnight, so the time of day never changes the count. For example,
                        // registration on the 1st gives a deadline on the 31st; with the server
                        // date on the 25th, days is 6.
                        DateTime f1 = BE.dFechaHoraRegTram.Date;
                        DateTime f2 = f1.AddDays(30).Date;
                        DateTime f3 = Globales.ServicioRemoto.FechaActual().Date;

                        TimeSpan dif = f2 - f3;
                        int days = dif.Days;

                        // Days of 11 or more give BAJO, 4 to 10 give MEDIO, and 0 to 3 give ALTO.
                        // Negative days (past the deadline) also give ALTO. For example, 11 gives
                        // BAJO, 3 gives ALTO and -2 gives ALTO.
                        if (days >= 11)
                        {
                            p = "BAJO";
                        }
                        else if (days >= 4)
                        {
                            p = "MEDIO";
                        }
                        else if (days >= 0)
                        {
                            p = "ALTO";
                        }
                        else if (days < 0)
                        {
                            p = "ALTO";
                        }

                        // A request in stage "EVALUACIÓN" with state "F" is labelled CULMINADO
                        // whatever its day count, because this check runs after the day bands.
                        if ((BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F"))
                        {
                            p = "CULMINADO";
                        }
                        
                        // The values are placed by position, so their order must match the grid's
                        // column order. A sCodigoCue of "0" is shown as an empty cell, and the
                        // label p goes in the next-to-last position.
                        DgSolicitudCUE.Rows.Add(BE.nIdSolicitudCUE, BE.sNumSolicitudCUE,
                            BE.dFechaSolicitud, BE.sEtapa, BE.sEstado, BE.nIdOperadorCUE, BE.sNombreUsuario,
                            BE.sNumeroTramite, BE.dFechaHoraRegTram, BE.sDesTramite,
                            BE.sCodigoCue == "0" ? "" : Convert.ToString(BE.sCodigoCue), BE.sIdDocumento,
                            BE.sNumDocumento, BE.sNombre, BE.sPrimerApellido, BE.sSegundoApellido,
                            BE.sIdPaisNacionalidad, BE.uIdPersona, p, false);

                        // The break means this loop body runs at most once per request. It styles
                        // only Rows[ncont], the row just added, and then moves ncont on.
                        foreach (DataGridViewRow dr in DgSolicitudCUE.Rows)
                        {
                            // This recomputes the same day count as above so the colour bands line
                            // up with the label bands.
                            DateTime f11 = BE.dFechaHoraRegTram.AddDays(30).Date;
                            DateTime f21 = Globales.ServicioRemoto.FechaActual().Date;

                            TimeSpan dif1 = f11 - f21;
                            int days1 = dif1.Days;

                            // The colours follow the labels: LightGreen for 11 or more days,
                            // Yellow for 4 to 10, and Red for fewer than 4, overdue included. A
                            // finished evaluation gets white in every band, which matches its
                            // CULMINADO label.
                            if (days1 >= 11)
                            {
                                if ((BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F"))
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }

                            }
                            else if (days1 >= 4)
                            {
                                if ((BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F"))
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }

                            }
                            else if (days1 >= 0)
                            {
                                if (BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F")
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                            }
                            else if (days1 < 0)
                            {
                                if ((BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F"))
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                            }
                            // ncont has to rise exactly once per Rows.Add; if the two fall out of
                            // step, colours land on the wrong rows.
                            ncont++;
                            break;
                        }
                    }
                }
                else
                {
                    // For blank text the grid is rebuilt from the whole unfiltered list with the
                    // same steps. Any change to the thresholds, labels or column order must be
                    // made in both branches.
                    DgSolicitudCUE.DataSource = null;
                    DgSolicitudCUE.Rows.Clear();
                    int ncont = 0;
                    foreach (SolicitudCUE BE in oSolicitudCUE_Seleccionado)
                    {
                        string p = "";
                        DateTime f1 = BE.dFechaHoraRegTram.Date;
                        DateTime f2 = f1.AddDays(30).Date;
                        // The server date is fetched again for each request, so every row is
                        // measured against the remote service's date rather than the local clock.
                        DateTime f3 = Globales.ServicioRemoto.FechaActual().Date;

                        TimeSpan dif = f2 - f3;
                        int days = dif.Days;

                        if (days >= 11)
                        {
                            p = "BAJO";
                        }
                        else if (days >= 4)
                        {
                            p = "MEDIO";
                        }
                        else if (days >= 0)
                        {
                            p = "ALTO";
                        }
                        else if (days < 0)
                        {
                            p = "ALTO";
                        }
                        // This override comes after the day bands, so a finished evaluation ends
                        // up as CULMINADO even when it is overdue.
                        if ((BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F"))
                        {
                            p = "CULMINADO";
                        }
                        
                        DgSolicitudCUE.Rows.Add(BE.nIdSolicitudCUE, BE.sNumSolicitudCUE,
                            BE.dFechaSolicitud, BE.sEtapa, BE.sEstado, BE.nIdOperadorCUE, BE.sNombreUsuario,
                            BE.sNumeroTramite, BE.dFechaHoraRegTram, BE.sDesTramite,
                            BE.sCodigoCue == "0" ? "" : Convert.ToString(BE.sCodigoCue), BE.sIdDocumento,
                            BE.sNumDocumento, BE.sNombre, BE.sPrimerApellido, BE.sSegundoApellido,
                            BE.sIdPaisNacionalidad, BE.uIdPersona, p, false);

                        // As in the filtered branch, break limits this to styling the single row
                        // at ncont.
                        foreach (DataGridViewRow dr in DgSolicitudCUE.Rows)
                        {
                            DateTime f11 = BE.dFechaHoraRegTram.AddDays(30).Date;
                            DateTime f21 = Globales.ServicioRemoto.FechaActual().Date;

                            TimeSpan dif1 = f11 - f21;
                            int days1 = dif1.Days;
                            if (days1 >= 11)
                            {
                                if ((BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F"))
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }

                            }
                            else if (days1 >= 4)
                            {
                                if ((BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F"))
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }

                            }
                            else if (days1 >= 0)
                            {
                                if ((BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F"))
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                            }
                            else if (days1 < 0)
                            {
                                if ((BE.sEtapa == "EVALUACIÓN" && BE.sEstado == "F"))
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.White;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                    DgSolicitudCUE.Rows[ncont].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                                }
                            }

                            // The increment here keeps ncont equal to the next row's index for the
                            // next request.
                            ncont++;
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Checks the chosen date range, then sends a request object with sTipo "26" and the range
        /// to ObtenerSolicitudCUE, and shows the returned Evaluacion_FIN_Fech_Count.
        /// </summary>
        private void btnBusc_Result_EvFin_Click(object sender, EventArgs e)
        {

            SolicitudCUE BE = new SolicitudCUE();
            BE.sTipo = "26";

            // DateTime.Compare returns a positive value only when the start date is after the end
            // date, so a range of a single day is accepted.
            Int32 validar = DateTime.Compare(dtp_Fech_EvFin_Inicio.Value.Date, dtp_Fech_EvFin_Final.Value.Date);
            if (validar > 0)
            {
                MessageBox.Show("La fecha de 'Fin' no puede ser menor a la fecha 'Inicio'", "Atención",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both limits are checked against the remote service's date, not the machine clock, so
            // a start date later than the server's today is rejected.
            if (dtp_Fech_EvFin_Inicio.Value.Date > Globales.ServicioRemoto.FechaActual().Date)
            {
                MessageBox.Show("La fecha de 'Inicio' no puede ser mayor a la fecha actual", "Atención",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            // The end date gets the same server-date check, so neither end of the range can be in
            // the future.
            if (dtp_Fech_EvFin_Final.Value.Date > Globales.ServicioRemoto.FechaActual().Date)
            {
                MessageBox.Show("La fecha 'Fin' no puede ser mayor a la fecha actual", "Atención",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            // The dates are read by parsing the pickers' Text with Convert.ToDateTime, which uses
            // the current culture, rather than from Value.
            BE.dFechaInicio = Convert.ToDateTime(dtp_Fech_EvFin_Inicio.Text).Date;
            // One day is added to the end date, so the request ends at midnight after the chosen
            // final day. For example, a range from the 10th to the 12th is sent as the 10th at
            // 00:00 to the 13th at 00:00.
            BE.dFechaFinal = Convert.ToDateTime(dtp_Fech_EvFin_Final.Text).Date.AddDays(1);
            // The whole result is kept in CantidadSolicitudCUE_b, but only its
            // Evaluacion_FIN_Fech_Count is displayed.
            CantidadSolicitudCUE_b = Globales.ServicioRemoto.ObtenerSolicitudCUE(BE);
            lbl_Resultado_EvFin.Text = Convert.ToString(CantidadSolicitudCUE_b.Evaluacion_FIN_Fech_Count);
        }

        private void btn_Limpiar_EvFin_Click(object sender, EventArgs e)
        {
            // Clearing the label first means no old count stays on screen while the pickers are
            // reset.
            lbl_Resultado_EvFin.Text = "";
            // Both pickers are set to the server's current date through their Text. If a value
            // changes, the ValueChanged handlers run and clear the label as well.
            dtp_Fech_EvFin_Inicio.Text = Globales.ServicioRemoto.FechaActual().ToString();
            dtp_Fech_EvFin_Final.Text = Globales.ServicioRemoto.FechaActual().ToString();
        }

        /// <summary>
        /// Each tick reloads counts through CargaCantidadesAnalisis_SolicitudCUE; how often that
        /// happens depends on timer1's interval and whether the timer is enabled.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            CargaCantidadesAnalisis_SolicitudCUE();
        }

        private void dtp_Fech_EvFin_Inicio_ValueChanged(object sender, EventArgs e)
        {
            // Any change to the start date removes the shown count, so it cannot look as if it
            // belongs to the new range.
            lbl_Resultado_EvFin.Text = "";
        }

        private void dtp_Fech_EvFin_Final_ValueChanged(object sender, EventArgs e)
        {
            // The end date picker follows the same rule, so a count is only visible until either
            // limit changes.
            lbl_Resultado_EvFin.Text = "";
        }

        /// <summary>
        /// Starts Excel through COM, adds a workbook and two renamed sheets, and leaves Excel open
        /// for the user.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel.Workbook xlWorkbook = null;

            try
            {
                // ApplicationClass starts a new Excel instance. The reference is stored in xlApp
                // before anything else so that the finally block can release it even if a later
                // step fails.
                xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                // Passing Type.Missing creates a workbook from Excel's default template.
                xlWorkbook = xlApp.Workbooks.Add(Type.Missing);

                #region Primera Hoja
                // When Worksheets.Add gets no Before or After argument, it inserts the new sheet
                // before the active sheet and makes the new sheet active.
                Microsoft.Office.Interop.Excel.Worksheet hoja1 =
                    (Microsoft.Office.Interop.Excel.Worksheet)
                    xlWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                hoja1.Name = "HojaPrueba_01";
                
                // At this point hoja1 is active, so hoja2 is first placed before it; the Move
                // below then puts it after hoja1.
                Microsoft.Office.Interop.Excel.Worksheet hoja2 =
                    (Microsoft.Office.Interop.Excel.Worksheet)
                    xlWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                hoja2.Name = "HojaPrueba_02";

                // Move is given hoja1 as the After argument, which sets the
                // order of the two test sheets.
                hoja2.Move(Type.Missing, hoja1);
                #endregion

                // Once Excel is visible, the finally block skips Quit, so the workbook stays open
                // for the user after the references are released.
                xlApp.Visible = true;
            }
            catch (Exception ex)
            {
                // An error is only written to the console; no message is shown to the user, and
                // the finally block still runs.
                Console.WriteLine("Error: " + ex.Message);
            }
            finally
            {
                // The workbook reference is released before the application reference, so the
                // workbook no longer holds a reference when the application is handled.
                if (xlWorkbook != null)
                {
                    Marshal.ReleaseComObject(xlWorkbook);
                }

                if (xlApp != null)
                {
                    // When Excel was not shown, Quit runs before the application reference is
                    // released, so that Excel is asked to close while the reference is still usable.
                    if (!xlApp.Visible)
                    {
                        xlApp.Quit();
                    }
                    // ReleaseComObject only drops this program's reference. A visible Excel
                    // instance keeps running until the user closes it.
                    Marshal.ReleaseComObject(xlApp);
                }
            }         
        }
    }
}
