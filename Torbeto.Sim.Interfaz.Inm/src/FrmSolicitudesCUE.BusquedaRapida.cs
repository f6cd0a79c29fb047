/*
 * Keeps the request grid DgSolicitudCUE in step with the quick-search box, and reloads analysis
 * counts on a timer. Each text change in ctlBusquedaRapida either filters the in-memory list
 * oSolicitudCUE_Seleccionado or, when the box is blank, takes that list whole, and then rebuilds
 * the grid one row at a time. Every row gets a priority label and a colour. Both come from how
 * many days remain in a 30-day window that starts at dFechaHoraRegTram, counted against the date
 * returned by Comun.Globales.ServicioRemoto.FechaActual(). The list is only read here, so while it
 * is null or empty, typing changes nothing on screen.
 */
using System;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE : Form
    {
        #region Barra de Busqueda
        /// <summary>
        /// Rebuilds the grid on every text change, filtered or full, so the grid always mirrors the
        /// list rather than being edited in place. Each rebuild resets row styling and the check
        /// column.
        /// </summary>
        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
            // Without a loaded, non-empty list the handler returns without touching the grid, so
            // the grid keeps whatever it showed before.
            if (oSolicitudCUE_Seleccionado != null && oSolicitudCUE_Seleccionado.Count > 0)
            {
                // Trim is used only for this emptiness test. The criteria below receive the raw
                // text, so leading or trailing spaces become part of the searched substring.
                if (!ctlBusquedaRapida.Text.Trim().Equals(""))
                {
                    // Eight substring criteria are built over SolicitudCUE members, named by
                    // string. Each name must match a member of SolicitudCUE for MemberMatch to
                    // read it. How the criteria combine into one yes/no is decided inside
                    // MemberMatch.Match.
                    Sim.Comun.MemberMatch<SolicitudCUE> match = new Sim.Comun.MemberMatch<SolicitudCUE>();
                    match.FindClasses.Add(new Sim.Comun.FindClass("sNumSolicitudCUE", ctlBusquedaRapida.Text, Sim.Comun.TipoComparacion.CadenaContiene));
                    match.FindClasses.Add(new Sim.Comun.FindClass("sNumeroTramite", ctlBusquedaRapida.Text, Sim.Comun.TipoComparacion.CadenaContiene));
                    match.FindClasses.Add(new Sim.Comun.FindClass("sCodigoCue", ctlBusquedaRapida.Text, Sim.Comun.TipoComparacion.CadenaContiene));
                    match.FindClasses.Add(new Sim.Comun.FindClass("sNombre", ctlBusquedaRapida.Text, Sim.Comun.TipoComparacion.CadenaContiene));
                    match.FindClasses.Add(new Sim.Comun.FindClass("sPrimerApellido", ctlBusquedaRapida.Text, Sim.Comun.TipoComparacion.CadenaContiene));
                    match.FindClasses.Add(new Sim.Comun.FindClass("sSegundoApellido", ctlBusquedaRapida.Text, Sim.Comun.TipoComparacion.CadenaContiene));
                    match.FindClasses.Add(new Sim.Comun.FindClass("sNumDocumento", ctlBusquedaRapida.Text, Sim.Comun.TipoComparacion.CadenaContiene));
                    match.FindClasses.Add(new Sim.Comun.FindClass("sIdPaisNacionalidad", ctlBusquedaRapida.Text, Sim.Comun.TipoComparacion.CadenaContiene));

                    // FindAll returns a new list and leaves oSolicitudCUE_Seleccionado untouched.
                    // That is what lets a cleared search box bring every request back.
                    List<SolicitudCUE> oSolicitudCUE_Seleccionado_Filtro = oSolicitudCUE_Seleccionado.FindAll(match.Match);
                    // When nothing matches, this branch does no rebuild, so the rows from the
                    // previous keystroke stay visible.
                    if (oSolicitudCUE_Seleccionado_Filtro != null && oSolicitudCUE_Seleccionado_Filtro.Count > 0)
                    {
                        // The data source is detached before Rows.Clear, because WinForms does not
                        // allow clearing rows on a data-bound grid. rowIndex follows the row most
                        // recently added and advances only inside the styling loop below.
                        DgSolicitudCUE.DataSource = null; DgSolicitudCUE.Rows.Clear(); int rowIndex = 0;
                        foreach (SolicitudCUE item in oSolicitudCUE_Seleccionado_Filtro)
                        {
                            String sPrioridad_Temp = "";
                            // Days left in the 30-day window, on whole dates. Example: registered
                            // on the 1st and today is the 21st gives 1 + 30 − 21 = 10. Registered
                            // on the 1st and today is the 5th of the next 31-day month gives −4.
                            int dias = ((item.dFechaHoraRegTram.Date).AddDays(30).Date - Comun.Globales.ServicioRemoto.FechaActual().Date).Days;
                            // A count of 11 or more is BAJO and 4 to 10 is MEDIO. Both the 0 to 3
                            // branch and the negative branch give ALTO, so the earlier example of
                            // 10 reads MEDIO and −4 reads ALTO.
                            if (dias >= 11) { sPrioridad_Temp = "BAJO"; }
                            else if (dias >= 4) { sPrioridad_Temp = "MEDIO"; }
                            else if (dias >= 0) { sPrioridad_Temp = "ALTO"; }
                            else if (dias < 0) { sPrioridad_Temp = "ALTO"; }
                            // A request in stage EVALUACIÓN with state F overrides any day count
                            // and shows CULMINADO.
                            if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                            { sPrioridad_Temp = "CULMINADO"; }

                            // Cells are addressed by column name, so each name used below must
                            // exist among the grid's columns, or the indexer throws.
                            DgSolicitudCUE.Rows.Add(new DataGridViewRow());
                            DgSolicitudCUE.Rows[rowIndex].Cells["nIdSolicitudCUE"].Value = item.nIdSolicitudCUE;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sNumSolicitudCUE"].Value = item.sNumSolicitudCUE;
                            DgSolicitudCUE.Rows[rowIndex].Cells["dFechaSolicitud"].Value = item.dFechaSolicitud;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sEtapa"].Value = item.sEtapa;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sEstado"].Value = item.sEstado;
                            DgSolicitudCUE.Rows[rowIndex].Cells["nIdOperadorCUE"].Value = item.nIdOperadorCUE;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sNombreUsuario"].Value = item.sNombreUsuario;

                            DgSolicitudCUE.Rows[rowIndex].Cells["sNumeroTramite"].Value = item.sNumeroTramite;
                            DgSolicitudCUE.Rows[rowIndex].Cells["dFechaHoraRegTram"].Value = item.dFechaHoraRegTram;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sDesTramite"].Value = item.sDesTramite;
                            // A stored code of "0" is shown as an empty cell, so requests with
                            // that code display nothing in this column.
                            DgSolicitudCUE.Rows[rowIndex].Cells["sCodigoCue"].Value = (item.sCodigoCue == "0" ? "" : Convert.ToString(item.sCodigoCue));

                            DgSolicitudCUE.Rows[rowIndex].Cells["sIdDocumento"].Value = item.sIdDocumento;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sNumDocumento"].Value = item.sNumDocumento;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sNombre"].Value = item.sNombre;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sPrimerApellido"].Value = item.sPrimerApellido;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sSegundoApellido"].Value = item.sSegundoApellido;
                            DgSolicitudCUE.Rows[rowIndex].Cells["sIdPaisNacionalidad"].Value = item.sIdPaisNacionalidad;
                            DgSolicitudCUE.Rows[rowIndex].Cells["uIdPersona"].Value = item.uIdPersona;

                            // The label text comes from the first day count. The cell colour is
                            // set separately in the loop below, from a second count.
                            DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Value = sPrioridad_Temp;
                            // Every rebuilt row starts unchecked, so selections made before the
                            // search text changed are dropped.
                            DgSolicitudCUE.Rows[rowIndex].Cells["colCheck"].Value = false;

                            // The loop body runs once and then breaks, and it styles the row at
                            // rowIndex, not the loop variable. It holds the rowIndex increment, so
                            // removing the loop without moving the increment would make every item
                            // overwrite row 0.
                            foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                            {
                                // This gives the same count as dias: adding whole days and then
                                // truncating to the date equals truncating first. FechaActual is
                                // simply called again.
                                int dias2 = (item.dFechaHoraRegTram.AddDays(30).Date - Comun.Globales.ServicioRemoto.FechaActual().Date).Days;
                                // Colours follow the label bands: LightGreen for 11 days or more,
                                // Yellow for 4 to 10, Red below 4. Text stays black in every case.
                                if (dias2 >= 11)
                                {
                                    // A finished request (EVALUACIÓN, F) keeps a white cell in
                                    // every band, matching its CULMINADO label.
                                    if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                    {
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.White;
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                    }
                                    else
                                    {
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.LightGreen;
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                    }
                                }
                                else if (dias2 >= 4)
                                {
                                    if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                    {
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.White;
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                    }
                                    else
                                    {
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.Yellow;
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                    }
                                }
                                else if (dias2 >= 0)
                                {
                                    if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                    {
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.White;
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                    }
                                    else
                                    {
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.Red;
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                    }
                                }
                                else if (dias2 < 0) //Mayor a 30 dias
                                {
                                    if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                    {
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.White;
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                    }
                                    else
                                    {
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.Red;
                                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                    }
                                }
                                // This advances to the next grid row. It must run once per item so
                                // that Rows[rowIndex] lines up with the row just added.
                                rowIndex++;
                                // Leaves after the first pass, so the loop never walks the other
                                // rows.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A blank or whitespace-only box shows the whole list again, built with the
                    // same steps as the filtered branch.
                    DgSolicitudCUE.DataSource = null; DgSolicitudCUE.Rows.Clear(); int rowIndex = 0;
                    foreach (SolicitudCUE item in oSolicitudCUE_Seleccionado)
                    {
                        String sPrioridad_Temp = "";
                        // Same window count as the filtered branch. The result becomes negative
                        // once more than 30 calendar days have passed since registration.
                        int dias = ((item.dFechaHoraRegTram.Date).AddDays(30).Date - Comun.Globales.ServicioRemoto.FechaActual().Date).Days;
                        if (dias >= 11) { sPrioridad_Temp = "BAJO"; }
                        else if (dias >= 4) { sPrioridad_Temp = "MEDIO"; }
                        else if (dias >= 0) { sPrioridad_Temp = "ALTO"; }
                        else if (dias < 0) { sPrioridad_Temp = "ALTO"; }
                        // Finished requests (EVALUACIÓN, F) are labelled CULMINADO whatever their
                        // age.
                        if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                        { sPrioridad_Temp = "CULMINADO"; }

                        DgSolicitudCUE.Rows.Add(new DataGridViewRow());
                        DgSolicitudCUE.Rows[rowIndex].Cells["nIdSolicitudCUE"].Value = item.nIdSolicitudCUE;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sNumSolicitudCUE"].Value = item.sNumSolicitudCUE;
                        DgSolicitudCUE.Rows[rowIndex].Cells["dFechaSolicitud"].Value = item.dFechaSolicitud;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sEtapa"].Value = item.sEtapa;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sEstado"].Value = item.sEstado;
                        DgSolicitudCUE.Rows[rowIndex].Cells["nIdOperadorCUE"].Value = item.nIdOperadorCUE;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sNombreUsuario"].Value = item.sNombreUsuario;

                        DgSolicitudCUE.Rows[rowIndex].Cells["sNumeroTramite"].Value = item.sNumeroTramite;
                        DgSolicitudCUE.Rows[rowIndex].Cells["dFechaHoraRegTram"].Value = item.dFechaHoraRegTram;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sDesTramite"].Value = item.sDesTramite;
                        // Here too, a code of "0" is blanked.
                        DgSolicitudCUE.Rows[rowIndex].Cells["sCodigoCue"].Value = (item.sCodigoCue == "0" ? "" : Convert.ToString(item.sCodigoCue));

                        DgSolicitudCUE.Rows[rowIndex].Cells["sIdDocumento"].Value = item.sIdDocumento;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sNumDocumento"].Value = item.sNumDocumento;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sNombre"].Value = item.sNombre;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrimerApellido"].Value = item.sPrimerApellido;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sSegundoApellido"].Value = item.sSegundoApellido;
                        DgSolicitudCUE.Rows[rowIndex].Cells["sIdPaisNacionalidad"].Value = item.sIdPaisNacionalidad;
                        DgSolicitudCUE.Rows[rowIndex].Cells["uIdPersona"].Value = item.uIdPersona;

                        DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Value = sPrioridad_Temp;
                        // Checks are reset for every row, as in the filtered branch.
                        DgSolicitudCUE.Rows[rowIndex].Cells["colCheck"].Value = false;

                        // The loop runs once per item, only to style the new row and advance
                        // rowIndex.
                        foreach (DataGridViewRow row in DgSolicitudCUE.Rows)
                        {
                            // This repeats the count from above to pick the priority cell's
                            // colour.
                            int dias2 = ((item.dFechaHoraRegTram.Date).AddDays(30).Date - Comun.Globales.ServicioRemoto.FechaActual().Date).Days;
                            if (dias2 >= 11)
                            {
                                if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                {
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.White;
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.LightGreen;
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                            else if (dias2 >= 4)
                            {
                                if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                {
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.White;
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.Yellow;
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                            else if (dias2 >= 0)
                            {
                                if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                {
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.White;
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.Red;
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                            else if (dias2 < 0) //Mayor a 30 dias
                            {
                                if (item.sEtapa == "EVALUACIÓN" && item.sEstado == "F")
                                {
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.White;
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                }
                                else
                                {
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.BackColor = System.Drawing.Color.Red;
                                    DgSolicitudCUE.Rows[rowIndex].Cells["sPrioridad"].Style.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                            // The increment lives inside the single-pass loop, the same as in the
                            // filtered branch.
                            rowIndex++;
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region Funciones Timer

        /// <summary>
        /// Each tick only calls the loader. How often it fires depends on the timer's own settings.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The counts are reloaded on every tick, independent of the grid rebuilt by the search
            // handler.
            CargaCantidadesAnalisis_SolicitudCUE();
        }

        #endregion
    }
}
