/*
 * Reacts to clicks in the companion grid, with the form's fields as shared state. The minor's
 * current control (sTipoMovimiento, sDependenciaDigita, sPaisMovimiento, sIdViaTransporte_Env,
 * sIdModuloDigita_Env, dFechaControls) is sent to the movement lookup and then compared with the
 * movement returned. The Sel column, the flags refreshed by VerificaSeleccionados and the
 * oAcompananteSeleccionado list are kept in step, and a ticked row's hidden cells carry the
 * accepted movement. Those cells later feed the registry lookup, whose results land in Memoria_*
 * fields that the OBLEVAN buttons read back and show through FrmAcompananteMenEdadAviso.
 */
using System;
using System.Web;
using System.Drawing.Imaging;
using Torbeto.Sim.Comun;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmp : Form
    {
        /// <summary>
        /// Handles clicks on the companion grid. The column name picks one of four actions: view
        /// the companion's movement history, tick or untick the "Sel" selection, show stored
        /// civil-registry results for the minor's parents, or run a registry lookup for a
        /// companion. The last action is the "bListado_ConfirmarAcomp" confirmation checkbox.
        /// Clicks on any other column do nothing.
        /// </summary>
        private void DgHistorial_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty grid has no row for e.RowIndex to point at, so every branch below is
            // skipped.
            if (DgHistorial.Rows.Count > 0 && e.RowIndex >= 0)
            {
                // Column names are compared as exact, case-sensitive strings, so renaming a grid
                // column sends its clicks past every branch.
                if (DgHistorial.Columns[e.ColumnIndex].Name == "MovMigra")
                {
                    // Opens the movement history of the clicked row's person and switches to that
                    // tab. The finish button is hidden while the history tab is shown.
                    Guid uIdParentesco = new Guid();
                    // Unboxing the cell to Guid throws if ColuIdPersona holds null, so every row
                    // must carry a person id.
                    uIdParentesco = (Guid)DgHistorial.Rows[e.RowIndex].Cells["ColuIdPersona"].Value;
                    CargaMovimientoMigratorio(uIdParentesco);
                    
                    // CmdFinalizar is hidden when the history tab opens, and nothing in this
                    // handler shows it again.
                    LlamaTabPasajero(TabMovMigra);
                    CmdFinalizar.Visible = false;
                }
                else if (DgHistorial.Columns[e.ColumnIndex].Name == "Seleccionar")
                {
                    // Refreshes bPadreSeleccionado, bMadreSeleccionado and bOtroSeleccionado
                    // before they are read below. Moving this call after the branches would make
                    // them decide on the state before the previous click.
                    VerificaSeleccionados();
                    // A null link cell stays null after the cast. It then matches none of the
                    // PADRE or MADRE comparisons below, so the row is handled as a non-parent.
                    string sVinculo = (string)DgHistorial.Rows[e.RowIndex].Cells["Vinculo"].Value;
                    // In CellContentClick the checkbox cell still holds its value from before this
                    // click. So true here means the row was ticked and the user is clearing it,
                    // and false means the user wants to tick it.
                    bool bSelecciona = (bool)DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    // uIdParentesco is the key for the oAcompananteSeleccionado entry written at
                    // the end of every path, unticking or ticking.
                    Guid uIdParentesco = new Guid();
                    uIdParentesco = (Guid)DgHistorial.Rows[e.RowIndex].Cells["ColuIdPersona"].Value;
                    // Read only to keep the row's current movement id at hand. The selection path
                    // overwrites the cell once a movement is accepted.
                    string sIdMovMigra = (string)DgHistorial.Rows[e.RowIndex].Cells["sIdMovMigra"].Value;
                    // Unticking path. Every inner branch ends the same way: the row is unticked
                    // and its entry in oAcompananteSeleccionado is marked not selected. The parent
                    // and other checks here do not change the outcome.
                    if (bSelecciona == true)
                    {
                        // The cell is cast to bool above, so this assignment only affects later
                        // reads.
                        if (DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        {
                            DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        }

                        // The as bool? read tolerates a null or non-bool confirmation cell and
                        // yields false, unlike the hard bool cast used for the Sel cell.
                        bool estadoCheckValor = (DgHistorial.Rows[e.RowIndex].Cells["bListado_ConfirmarAcomp"].Value as bool?) ?? false;

                        // A companion that is no longer selected must not stay confirmed. The
                        // confirmation tick is cleared together with the selection so the two
                        // checkboxes stay consistent.
                        if ((DgHistorial.Rows[e.RowIndex].Cells["bListado_ConfirmarAcomp"].Value as bool?) == true)
                        {
                            DgHistorial.Rows[e.RowIndex].Cells["bListado_ConfirmarAcomp"].Value = false;
                        }

                        if (bPadreSeleccionado == true || bMadreSeleccionado == true)
                        {
                            if (sVinculo == "PADRE" || sVinculo == "MADRE")
                            {
                                DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                                // List.Find returns null when no entry matches. Every
                                // ColuIdPersona shown in the grid must have an entry in
                                // oAcompananteSeleccionado, or this line throws.
                                oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = false;
                            }
                            else
                            {
                                // A non-parent row is unticked with the same two steps. Ticking it
                                // again later runs the full lookup and checks again.
                                DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                                oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = false;
                            }
                        }
                        else
                        {
                            // With no parent flag set, the row is unticked the same way, and
                            // bOtroSeleccionado is not consulted when unticking.
                            DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                            oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = false;
                        }
                    }
                    else
                    {
                        // Ticking path. Once a father or mother is selected, only another PADRE or
                        // MADRE row may be added. Any other link type is ignored and left
                        // unticked.
                        if (bPadreSeleccionado == true || bMadreSeleccionado == true)
                        {
                            if (sVinculo == "MADRE" || sVinculo == "PADRE")
                            {
                                // The query is keyed by the clicked row's person id. The name
                                // uIdMenor is kept as written.
                                Guid uIdMenor = (Guid)DgHistorial.Rows[e.RowIndex].Cells["ColuIdPersona"].Value;
                                List<AcompananteMovMigraDetalle> oAcompanante = new List<AcompananteMovMigraDetalle>();
                                // A new request object is built on every click, so no field from
                                // an earlier lookup carries into this one.
                                AcompananteMovMigraDetalle oAcompananteMenorEdadPadreMadre = new AcompananteMovMigraDetalle();
                                // The same fixed type "13" is later given to the option dialog as
                                // TipoControlPadreMadre under CMP, MCM and RCM.
                                oAcompananteMenorEdadPadreMadre.sTipo = "13";
                                oAcompananteMenorEdadPadreMadre.uIdPersona = uIdMenor;
                                // These values describe the minor's control. When a single
                                // movement comes back, it is checked against the same fields.
                                oAcompananteMenorEdadPadreMadre.sIdDependencia = this.sDependenciaDigita;
                                // sTipoMov carries the minor's movement type, and the returned
                                // movement's sTipo is what the first single-result check compares
                                // with it.
                                oAcompananteMenorEdadPadreMadre.sTipoMov = this.sTipoMovimiento;
                                oAcompananteMenorEdadPadreMadre.sIdPaisMov = this.sPaisMovimiento;
                                // CMP and MCM send the module without a control date. RCM sends
                                // both the module and dFechaControls, so the RCM lookup is tied to
                                // the recorded control date. Any other module sends neither.
                                if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                {
                                    oAcompananteMenorEdadPadreMadre.sIdModuloDigita = this.sIdModuloDigita_Env;
                                }
                                // The transport route is sent under every module, unlike the
                                // module code and the control date.
                                oAcompananteMenorEdadPadreMadre.sIdViaTransporte = this.sIdViaTransporte_Env;
                                if (this.sIdModuloDigita_Env == "SIM-RCM")
                                {
                                    // Only RCM sets dFechaControl on the request. For CMP and MCM
                                    // it keeps whatever value a new AcompananteMovMigraDetalle
                                    // starts with.
                                    oAcompananteMenorEdadPadreMadre.dFechaControl = this.dFechaControls;
                                    oAcompananteMenorEdadPadreMadre.sIdModuloDigita = this.sIdModuloDigita_Env;
                                }
                                // The result drives three paths. More than one movement asks staff
                                // to pick one. Exactly one is checked field by field. None rejects
                                // the selection.
                                oAcompanante = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(oAcompananteMenorEdadPadreMadre);

                                // Several candidate movements: staff must pick one in the option
                                // dialog. The field, age and time-window checks of the
                                // single-result path are not applied here. The picked movement is
                                // copied as returned.
                                if (oAcompanante.Count > 1)
                                {
                                    // For a module other than CMP, MCM or RCM, the dialog receives
                                    // an empty control type and the workstation time.
                                    string TipoControlPadreMadre = "";
                                    // DateTime.Now is the default and is kept for CMP and MCM. RCM
                                    // replaces it with dFechaControls so the dialog searches
                                    // around the recorded control. Any other module also passes
                                    // DateTime.Now.
                                    DateTime dFechaControlPadreMadre = DateTime.Now;
                                    // For CMP and MCM this takes a fresh DateTime.Now reading,
                                    // which is the value handed to the dialog.
                                    if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                    {
                                        TipoControlPadreMadre = "13";
                                        dFechaControlPadreMadre = DateTime.Now;
                                    }
                                    else if (this.sIdModuloDigita_Env == "SIM-RCM")
                                    {
                                        TipoControlPadreMadre = "13";
                                        // RCM gives the dialog dFechaControls, the same date its
                                        // request and its age check use.
                                        dFechaControlPadreMadre = this.dFechaControls;
                                    }


                                    // The dialog receives the minor's control values, the clicked
                                    // person's id and the row's link text.
                                    FrmOpcionAcompananteMovMigraCmp frmOpcion = new FrmOpcionAcompananteMovMigraCmp(TipoControlPadreMadre, this.sDependenciaDigita, this.sTipoMovimiento, this.sPaisMovimiento, this.sIdModuloDigita_Env, this.sIdViaTransporte_Env, dFechaControlPadreMadre, uIdMenor, sVinculo);
                                    // Modal dialog. Anything but OK, including closing the window,
                                    // is treated as no choice. The row then stays unticked.
                                    DialogResult Result = frmOpcion.ShowDialog();

                                    if (Result == DialogResult.OK)
                                    {
                                        // The list is cleared and then replaced by the dialog's
                                        // list. Only element 0 is read afterwards, so an OK result
                                        // must come with at least one entry.
                                        t_Motivos_D.Clear();
                                        // The Clear above acts on the list t_Motivos_D held before
                                        // this line. From here the field refers to whatever list
                                        // the dialog exposes.
                                        t_Motivos_D = frmOpcion.lstMotivoImpMovMig_D;

                                        // Copies the chosen movement into the row's hidden
                                        // columns. The registry lookup branch later builds its
                                        // request from these same cells, so they must be filled
                                        // before that button is used.
                                        DgHistorial.Rows[e.RowIndex].Cells["sIdMovMigra"].Value = t_Motivos_D[0].sIdMovMigratorio;
                                        // The registry-lookup branch unboxes this cell as DateTime
                                        // and nIdCalidadB as int, so the values written here must
                                        // keep those types.
                                        DgHistorial.Rows[e.RowIndex].Cells["dFechaNacimiento"].Value = t_Motivos_D[0].dFechaNacimiento;
                                        // sIdPaisNacionalidadHisto is the cell the
                                        // OblevanAcompPeru branch tests for "PER", so the accepted
                                        // movement's nationality decides whether that lookup may
                                        // run.
                                        DgHistorial.Rows[e.RowIndex].Cells["sIdPaisNacionalidadHisto"].Value = t_Motivos_D[0].sIdPaisNacionalidad;
                                        DgHistorial.Rows[e.RowIndex].Cells["sSexo"].Value = t_Motivos_D[0].sSexo;
                                        DgHistorial.Rows[e.RowIndex].Cells["nIdCalidadB"].Value = t_Motivos_D[0].nIdCalidad;
                                        // sIdDocumentoB and sNumeroDocB become the document that
                                        // the registry lookup sends for this companion.
                                        DgHistorial.Rows[e.RowIndex].Cells["sIdDocumentoB"].Value = t_Motivos_D[0].sIdDocumento;
                                        DgHistorial.Rows[e.RowIndex].Cells["sNumeroDocB"].Value = t_Motivos_D[0].sNumeroDoc;
                                    }
                                    else
                                    {
                                        // Returning here skips the tick at the end of this path,
                                        // so the row remains unselected.
                                        MessageBox.Show("No se eligió el Movimiento Migratorio, recuerde que es obligatoria, Gracias", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }

                                else if (oAcompanante.Count == 1)
                                {
                                    // Single movement: each field must equal the minor's current
                                    // control, and the first mismatch stops the selection. The
                                    // order of these checks decides which message staff see when
                                    // several fields differ.
                                    if (oAcompanante[0].sTipo != this.sTipoMovimiento)
                                    {
                                        // Returning writes nothing to the row or to
                                        // oAcompananteSeleccionado, and the same holds for every
                                        // rejection below.
                                        MessageBox.Show("El 'Tipo de Movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    // Only the office code is trimmed before comparing, so stored
                                    // padding on that field does not cause a false mismatch. The
                                    // other fields must match exactly.
                                    if (oAcompanante[0].sIdDependencia.Trim() != this.sDependenciaDigita.Trim())
                                    {
                                        MessageBox.Show("La 'Dependencia' es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    // String != is ordinal, so null on one side and an empty
                                    // string on the other count as a mismatch, as do differences
                                    // in case or padding.
                                    if (oAcompanante[0].sIdPaisMov != this.sPaisMovimiento)
                                    {
                                        MessageBox.Show("El 'País de movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    if (oAcompanante[0].sIdViaTransporte != this.sIdViaTransporte_Env)
                                    {
                                        MessageBox.Show("La 'Via de Transporte' es distinta al del Menor de Edad ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    // The module stored on the companion's movement must be the
                                    // module being used now. A movement typed in CMP therefore
                                    // cannot be used for an MCM control, and the reverse also
                                    // fails.
                                    if (oAcompanante[0].sIdModuloDigita != this.sIdModuloDigita_Env)
                                    {
                                        MessageBox.Show("El 'Módulo del SIM' donde se digita es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    // Age rule for CMP and MCM, measured on the server's current
                                    // date rather than the workstation clock. A companion of 13 or
                                    // younger is always rejected. A companion aged 14 to 17 passes
                                    // only as PADRE or MADRE, and a companion of 18 or more
                                    // passes.
                                    if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                    {
                                        // The time of day in dFechaNacimiento is dropped before
                                        // the age is computed.
                                        int nEdadPadreMadreFinal = Funciones.CalcularEdad(oAcompanante[0].dFechaNacimiento.Date, Globales.ServicioRemoto.FechaActual());

                                        // Example: an age of 13 stops here whatever the link type.
                                        // An age of 14 continues to the link-type check below.
                                        if (nEdadPadreMadreFinal <= 13)
                                        {
                                            MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }

                                        // Ages are whole numbers, so the ranges 13 or less, 14 to
                                        // 17, and 18 or more leave no gap.
                                        if (nEdadPadreMadreFinal >= 14 && nEdadPadreMadreFinal <= 17)
                                        {
                                            if (sVinculo != "PADRE" && sVinculo != "MADRE")
                                            {
                                                MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                    }

                                    // Time window for CMP and MCM: the companion's control must be
                                    // on the same calendar day as the server date or on the day
                                    // before. It also must not be more than 300 minutes (5 hours)
                                    // old.
                                    if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                    {
                                        // The server date is fetched again rather than reused from
                                        // the age check, so each check reads its own server time.
                                        DateTime FechaActualPadreMadre = Globales.ServicioRemoto.FechaActual();
                                        DateTime FechaRegistroControlPadreMadre = oAcompanante[0].dFechaControl;
                                        DateTime FechaRegisterControlPadreMadre_Restar = FechaRegistroControlPadreMadre;
                                        // Subtract gives server time minus control time, which is
                                        // positive when the control lies in the past.
                                        TimeSpan difPadreMadre = FechaActualPadreMadre.Subtract(FechaRegisterControlPadreMadre_Restar);
                                        // Convert.ToInt32 rounds TotalMinutes to the nearest whole
                                        // number, so 300.4 minutes counts as 300 and passes, while
                                        // 300.6 counts as 301 and fails. A control time later than
                                        // the server time gives a negative value, which never
                                        // exceeds 300.
                                        int nDifMinutosPadreMadre = Convert.ToInt32(difPadreMadre.TotalMinutes);

                                        // Example: control at 08:00 and server time 13:00 on the
                                        // same day gives 300 minutes and passes. At 13:01 it gives
                                        // 301 and is rejected.
                                        if (FechaActualPadreMadre.Date == FechaRegisterControlPadreMadre_Restar.Date)
                                        {
                                            if (nDifMinutosPadreMadre > 300)
                                            {
                                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                        else if (FechaActualPadreMadre.Date == FechaRegisterControlPadreMadre_Restar.Date.AddDays(1))
                                        {
                                            // Next-day example: a control at 22:00 and a server
                                            // time of 02:30 the following day give 270 minutes and
                                            // pass. 03:01 gives 301 and is rejected.
                                            if (nDifMinutosPadreMadre > 300)
                                            {
                                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // A control two or more days before the server date,
                                            // or dated on any later day, lands here whatever the
                                            // minutes.
                                            MessageBox.Show("Elegir la fecha del control migratorio.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }
                                    }

                                    // Same age rule for RCM, but measured on dFechaControls, the
                                    // recorded control date, and not on the server date. RCM has
                                    // no 5-hour window check.
                                    if (this.sIdModuloDigita_Env == "SIM-RCM")
                                    {
                                        // Age is measured at dFechaControls, so when that date
                                        // lies in the past the age can be lower than the one CMP
                                        // or MCM would compute on the same day.
                                        int nEdadPadreMadreFinal = Funciones.CalcularEdad(oAcompanante[0].dFechaNacimiento.Date, this.dFechaControls);

                                        if (nEdadPadreMadreFinal <= 13)
                                        {
                                            MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }

                                        if (nEdadPadreMadreFinal >= 14 && nEdadPadreMadreFinal <= 17)
                                        {
                                            if (sVinculo != "PADRE" && sVinculo != "MADRE")
                                            {
                                                MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                    }

                                    // Copies the single accepted movement into the row's hidden
                                    // columns, exactly as the dialog path does.
                                    DgHistorial.Rows[e.RowIndex].Cells["sIdMovMigra"].Value = oAcompanante[0].sIdMovMigratorio;
                                    DgHistorial.Rows[e.RowIndex].Cells["dFechaNacimiento"].Value = oAcompanante[0].dFechaNacimiento;
                                    DgHistorial.Rows[e.RowIndex].Cells["sIdPaisNacionalidadHisto"].Value = oAcompanante[0].sIdPaisNacionalidad;
                                    DgHistorial.Rows[e.RowIndex].Cells["sSexo"].Value = oAcompanante[0].sSexo;
                                    DgHistorial.Rows[e.RowIndex].Cells["nIdCalidadB"].Value = oAcompanante[0].nIdCalidad;
                                    DgHistorial.Rows[e.RowIndex].Cells["sIdDocumentoB"].Value = oAcompanante[0].sIdDocumento;
                                    DgHistorial.Rows[e.RowIndex].Cells["sNumeroDocB"].Value = oAcompanante[0].sNumeroDoc;
                                }

                                else
                                {
                                    // No movement matches the minor's control, so the row cannot
                                    // be ticked.
                                    MessageBox.Show("La persona a seleccionar no tiene movimiento migratorio con la fecha a Realizar el control migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }

                                // Reached only when a movement was accepted by either path. The
                                // grid cell and the matching list entry are both set to true, so
                                // the grid and oAcompananteSeleccionado agree.
                                DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = true;

                                DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = true;
                            }
                            else
                            {
                                // A father or mother is already selected and this row is not PADRE
                                // or MADRE. The click is ignored and the cell keeps its unticked
                                // value.
                                return;
                            }
                        }
                        else
                        {
                            // A non-parent companion is already selected, so no further companion
                            // of any link type may be ticked.
                            if (bOtroSeleccionado == true)
                            {
                                return;
                            }

                            // No one is selected yet and this row is a parent. It runs the same
                            // lookup and checks as the parent path above.
                            if (sVinculo == "MADRE" || sVinculo == "PADRE")
                            {
                                // uIdMenor and uIdParentesco both come from ColuIdPersona, so the
                                // lookup, the dialog and the final Find all refer to the clicked
                                // row's person.
                                Guid uIdMenor = (Guid)DgHistorial.Rows[e.RowIndex].Cells["ColuIdPersona"].Value;
                                List<AcompananteMovMigraDetalle> oAcompanante = new List<AcompananteMovMigraDetalle>();
                                AcompananteMovMigraDetalle oAcompananteMenorEdadPadreMadre = new AcompananteMovMigraDetalle();
                                // The request is assembled exactly as in the parent path above,
                                // from the same form fields. The three copies send the same
                                // request only as long as they are edited together.
                                oAcompananteMenorEdadPadreMadre.sTipo = "13";
                                oAcompananteMenorEdadPadreMadre.uIdPersona = uIdMenor;
                                oAcompananteMenorEdadPadreMadre.sIdDependencia = this.sDependenciaDigita;
                                oAcompananteMenorEdadPadreMadre.sTipoMov = this.sTipoMovimiento;
                                oAcompananteMenorEdadPadreMadre.sIdPaisMov = this.sPaisMovimiento;
                                if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                {
                                    oAcompananteMenorEdadPadreMadre.sIdModuloDigita = this.sIdModuloDigita_Env;
                                }
                                oAcompananteMenorEdadPadreMadre.sIdViaTransporte = this.sIdViaTransporte_Env;
                                if (this.sIdModuloDigita_Env == "SIM-RCM")
                                {
                                    oAcompananteMenorEdadPadreMadre.dFechaControl = this.dFechaControls;
                                    oAcompananteMenorEdadPadreMadre.sIdModuloDigita = this.sIdModuloDigita_Env;
                                }
                                // The lookup runs on every tick attempt. Nothing from an earlier
                                // rejected click is reused, so correcting data and clicking again
                                // repeats the whole check.
                                oAcompanante = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(oAcompananteMenorEdadPadreMadre);

                                // Count is read with no null check, so the service must return a
                                // list, possibly empty, for any of the three outcomes to run.
                                if (oAcompanante.Count > 1)
                                {
                                    string TipoControlPadreMadre = "";
                                    // DateTime.Now is the workstation clock, whereas the age and
                                    // window checks of the single-result path use the server's
                                    // FechaActual.
                                    DateTime dFechaControlPadreMadre = DateTime.Now;
                                    if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                    {
                                        TipoControlPadreMadre = "13";
                                        dFechaControlPadreMadre = DateTime.Now;
                                    }
                                    else if (this.sIdModuloDigita_Env == "SIM-RCM")
                                    {
                                        TipoControlPadreMadre = "13";
                                        dFechaControlPadreMadre = this.dFechaControls;
                                    }


                                    // The dialog call is identical to the second-parent path, and
                                    // no selection flag reaches the dialog.
                                    FrmOpcionAcompananteMovMigraCmp frmOpcion = new FrmOpcionAcompananteMovMigraCmp(TipoControlPadreMadre, this.sDependenciaDigita, this.sTipoMovimiento, this.sPaisMovimiento, this.sIdModuloDigita_Env, this.sIdViaTransporte_Env, dFechaControlPadreMadre, uIdMenor, sVinculo);
                                    DialogResult Result = frmOpcion.ShowDialog();

                                    // Cancel or closing the window returns before the hidden cells
                                    // are written, so values from an earlier accepted movement
                                    // stay in them.
                                    if (Result == DialogResult.OK)
                                    {
                                        t_Motivos_D.Clear();
                                        t_Motivos_D = frmOpcion.lstMotivoImpMovMig_D;

                                        // Values from an earlier acceptance are overwritten in
                                        // place, and the row keeps no record of which movement it
                                        // held before.
                                        DgHistorial.Rows[e.RowIndex].Cells["sIdMovMigra"].Value = t_Motivos_D[0].sIdMovMigratorio;
                                        DgHistorial.Rows[e.RowIndex].Cells["dFechaNacimiento"].Value = t_Motivos_D[0].dFechaNacimiento;
                                        DgHistorial.Rows[e.RowIndex].Cells["sIdPaisNacionalidadHisto"].Value = t_Motivos_D[0].sIdPaisNacionalidad;
                                        DgHistorial.Rows[e.RowIndex].Cells["sSexo"].Value = t_Motivos_D[0].sSexo;
                                        DgHistorial.Rows[e.RowIndex].Cells["nIdCalidadB"].Value = t_Motivos_D[0].nIdCalidad;
                                        DgHistorial.Rows[e.RowIndex].Cells["sIdDocumentoB"].Value = t_Motivos_D[0].sIdDocumento;
                                        DgHistorial.Rows[e.RowIndex].Cells["sNumeroDocB"].Value = t_Motivos_D[0].sNumeroDoc;
                                    }
                                    else
                                    {
                                        MessageBox.Show("No se eligió el Movimiento Migratorio, recuerde que es obligatoria, Gracias", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }

                                else if (oAcompanante.Count == 1)
                                {
                                    // The checks run in a fixed order: type, office, country,
                                    // transport, module, age, then time window. Each failure
                                    // returns with its own message.
                                    if (oAcompanante[0].sTipo != this.sTipoMovimiento)
                                    {
                                        MessageBox.Show("El 'Tipo de Movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    // Both office codes must be non-null here, since Trim is
                                    // called on each.
                                    if (oAcompanante[0].sIdDependencia.Trim() != this.sDependenciaDigita.Trim())
                                    {
                                        MessageBox.Show("La 'Dependencia' es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    if (oAcompanante[0].sIdPaisMov != this.sPaisMovimiento)
                                    {
                                        MessageBox.Show("El 'País de movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    if (oAcompanante[0].sIdViaTransporte != this.sIdViaTransporte_Env)
                                    {
                                        MessageBox.Show("La 'Via de Transporte' es distinta al del Menor de Edad ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    // For a module other than CMP, MCM or RCM the request sent no
                                    // module, yet the returned movement's sIdModuloDigita must
                                    // still equal sIdModuloDigita_Env.
                                    if (oAcompanante[0].sIdModuloDigita != this.sIdModuloDigita_Env)
                                    {
                                        MessageBox.Show("El 'Módulo del SIM' donde se digita es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                    {
                                        // For CMP and MCM both the age and the window use
                                        // FechaActual, so a wrong workstation clock changes
                                        // neither outcome.
                                        int nEdadPadreMadreFinal = Funciones.CalcularEdad(oAcompanante[0].dFechaNacimiento.Date, Globales.ServicioRemoto.FechaActual());

                                        if (nEdadPadreMadreFinal <= 13)
                                        {
                                            MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }

                                        if (nEdadPadreMadreFinal >= 14 && nEdadPadreMadreFinal <= 17)
                                        {
                                            if (sVinculo != "PADRE" && sVinculo != "MADRE")
                                            {
                                                MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                    }

                                    if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                    {
                                        // Under CMP and MCM, one accepted movement costs the
                                        // lookup plus two FechaActual calls, one for the age and
                                        // one here.
                                        DateTime FechaActualPadreMadre = Globales.ServicioRemoto.FechaActual();
                                        DateTime FechaRegistroControlPadreMadre = oAcompanante[0].dFechaControl;
                                        DateTime FechaRegisterControlPadreMadre_Restar = FechaRegistroControlPadreMadre;
                                        TimeSpan difPadreMadre = FechaActualPadreMadre.Subtract(FechaRegisterControlPadreMadre_Restar);
                                        // Convert.ToInt32 rounds a value exactly halfway to the
                                        // even number. So 300.5 minutes becomes 300 and passes,
                                        // while 301.5 becomes 302.
                                        int nDifMinutosPadreMadre = Convert.ToInt32(difPadreMadre.TotalMinutes);

                                        // Same-day example: a control at 09:15 and a server time
                                        // of 14:10 give 295 minutes and pass.
                                        if (FechaActualPadreMadre.Date == FechaRegisterControlPadreMadre_Restar.Date)
                                        {
                                            if (nDifMinutosPadreMadre > 300)
                                            {
                                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                        else if (FechaActualPadreMadre.Date == FechaRegisterControlPadreMadre_Restar.Date.AddDays(1))
                                        {
                                            // The next-day branch uses the same 300-minute limit.
                                            // A control at 23:30 accepts a server time up to 04:30
                                            // the next day, and 04:31 gives 301 and fails.
                                            if (nDifMinutosPadreMadre > 300)
                                            {
                                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // The message asks staff to choose the control date
                                            // rather than naming a mismatch, because neither
                                            // allowed day matched.
                                            MessageBox.Show("Elegir la fecha del control migratorio.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }
                                    }

                                    // RCM has no window check, so a single RCM movement passes on
                                    // fields and age alone, however far back its control lies.
                                    if (this.sIdModuloDigita_Env == "SIM-RCM")
                                    {
                                        int nEdadPadreMadreFinal = Funciones.CalcularEdad(oAcompanante[0].dFechaNacimiento.Date, this.dFechaControls);

                                        if (nEdadPadreMadreFinal <= 13)
                                        {
                                            MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }

                                        if (nEdadPadreMadreFinal >= 14 && nEdadPadreMadreFinal <= 17)
                                        {
                                            if (sVinculo != "PADRE" && sVinculo != "MADRE")
                                            {
                                                MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                    }

                                    // Nothing is written to the row before every check has passed,
                                    // so a rejected single movement leaves the hidden cells as
                                    // they were.
                                    DgHistorial.Rows[e.RowIndex].Cells["sIdMovMigra"].Value = oAcompanante[0].sIdMovMigratorio;
                                    DgHistorial.Rows[e.RowIndex].Cells["dFechaNacimiento"].Value = oAcompanante[0].dFechaNacimiento;
                                    DgHistorial.Rows[e.RowIndex].Cells["sIdPaisNacionalidadHisto"].Value = oAcompanante[0].sIdPaisNacionalidad;
                                    DgHistorial.Rows[e.RowIndex].Cells["sSexo"].Value = oAcompanante[0].sSexo;
                                    DgHistorial.Rows[e.RowIndex].Cells["nIdCalidadB"].Value = oAcompanante[0].nIdCalidad;
                                    DgHistorial.Rows[e.RowIndex].Cells["sIdDocumentoB"].Value = oAcompanante[0].sIdDocumento;
                                    DgHistorial.Rows[e.RowIndex].Cells["sNumeroDocB"].Value = oAcompanante[0].sNumeroDoc;
                                }

                                else
                                {
                                    MessageBox.Show("La persona a seleccionar no tiene movimiento migratorio con la fecha a Realizar el control migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }

                                DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = true;

                                DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = true;
                            }
                            else
                            {
                                // No one is selected yet and this row is a non-parent companion.
                                // It runs the same lookup, field, age and time checks, and only
                                // the 14-to-17 message wording differs.
                                Guid uIdMenor = (Guid)DgHistorial.Rows[e.RowIndex].Cells["ColuIdPersona"].Value;
                                // This path runs only after bOtroSeleccionado and both parent
                                // flags tested false, so it is how the first companion of any
                                // non-parent link gets ticked.
                                List<AcompananteMovMigraDetalle> oAcompanante = new List<AcompananteMovMigraDetalle>();
                                AcompananteMovMigraDetalle oAcompananteMenorEdadPadreMadre = new AcompananteMovMigraDetalle();
                                oAcompananteMenorEdadPadreMadre.sTipo = "13";
                                oAcompananteMenorEdadPadreMadre.uIdPersona = uIdMenor;
                                oAcompananteMenorEdadPadreMadre.sIdDependencia = this.sDependenciaDigita;
                                oAcompananteMenorEdadPadreMadre.sTipoMov = this.sTipoMovimiento;
                                oAcompananteMenorEdadPadreMadre.sIdPaisMov = this.sPaisMovimiento;
                                if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                {
                                    oAcompananteMenorEdadPadreMadre.sIdModuloDigita = this.sIdModuloDigita_Env;
                                }
                                oAcompananteMenorEdadPadreMadre.sIdViaTransporte = this.sIdViaTransporte_Env;
                                if (this.sIdModuloDigita_Env == "SIM-RCM")
                                {
                                    oAcompananteMenorEdadPadreMadre.dFechaControl = this.dFechaControls;
                                    oAcompananteMenorEdadPadreMadre.sIdModuloDigita = this.sIdModuloDigita_Env;
                                }
                                // The request is the same one built for parents; the row's link
                                // type is not sent with it.
                                oAcompanante = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(oAcompananteMenorEdadPadreMadre);

                                if (oAcompanante.Count > 1)
                                {
                                    string TipoControlPadreMadre = "";
                                    DateTime dFechaControlPadreMadre = DateTime.Now;
                                    if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                    {
                                        TipoControlPadreMadre = "13";
                                        dFechaControlPadreMadre = DateTime.Now;
                                    }
                                    else if (this.sIdModuloDigita_Env == "SIM-RCM")
                                    {
                                        TipoControlPadreMadre = "13";
                                        dFechaControlPadreMadre = this.dFechaControls;
                                    }


                                    // On this path sVinculo is never PADRE or MADRE, so the dialog
                                    // always receives a non-parent link text or null.
                                    FrmOpcionAcompananteMovMigraCmp frmOpcion = new FrmOpcionAcompananteMovMigraCmp(TipoControlPadreMadre, this.sDependenciaDigita, this.sTipoMovimiento, this.sPaisMovimiento, this.sIdModuloDigita_Env, this.sIdViaTransporte_Env, dFechaControlPadreMadre, uIdMenor, sVinculo);
                                    DialogResult Result = frmOpcion.ShowDialog();

                                    if (Result == DialogResult.OK)
                                    {
                                        t_Motivos_D.Clear();
                                        t_Motivos_D = frmOpcion.lstMotivoImpMovMig_D;

                                        DgHistorial.Rows[e.RowIndex].Cells["sIdMovMigra"].Value = t_Motivos_D[0].sIdMovMigratorio;
                                        DgHistorial.Rows[e.RowIndex].Cells["dFechaNacimiento"].Value = t_Motivos_D[0].dFechaNacimiento;
                                        DgHistorial.Rows[e.RowIndex].Cells["sIdPaisNacionalidadHisto"].Value = t_Motivos_D[0].sIdPaisNacionalidad;
                                        DgHistorial.Rows[e.RowIndex].Cells["sSexo"].Value = t_Motivos_D[0].sSexo;
                                        DgHistorial.Rows[e.RowIndex].Cells["nIdCalidadB"].Value = t_Motivos_D[0].nIdCalidad;
                                        DgHistorial.Rows[e.RowIndex].Cells["sIdDocumentoB"].Value = t_Motivos_D[0].sIdDocumento;
                                        DgHistorial.Rows[e.RowIndex].Cells["sNumeroDocB"].Value = t_Motivos_D[0].sNumeroDoc;
                                    }
                                    else
                                    {
                                        MessageBox.Show("No se eligió el Movimiento Migratorio, recuerde que es obligatoria, Gracias", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }

                                else if (oAcompanante.Count == 1)
                                {
                                    // The same five field checks as on the parent paths apply. A
                                    // non-parent companion must share the minor's movement type,
                                    // office, country, transport and module.
                                    if (oAcompanante[0].sTipo != this.sTipoMovimiento)
                                    {
                                        MessageBox.Show("El 'Tipo de Movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    if (oAcompanante[0].sIdDependencia.Trim() != this.sDependenciaDigita.Trim())
                                    {
                                        MessageBox.Show("La 'Dependencia' es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    if (oAcompanante[0].sIdPaisMov != this.sPaisMovimiento)
                                    {
                                        MessageBox.Show("El 'País de movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    if (oAcompanante[0].sIdViaTransporte != this.sIdViaTransporte_Env)
                                    {
                                        MessageBox.Show("La 'Via de Transporte' es distinta al del Menor de Edad ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    if (oAcompanante[0].sIdModuloDigita != this.sIdModuloDigita_Env)
                                    {
                                        MessageBox.Show("El 'Módulo del SIM' donde se digita es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }

                                    if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                    {
                                        int nEdadPadreMadreFinal = Funciones.CalcularEdad(oAcompanante[0].dFechaNacimiento.Date, Globales.ServicioRemoto.FechaActual());

                                        if (nEdadPadreMadreFinal <= 13)
                                        {
                                            MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }

                                        // A non-parent row always fails this link-type test, so a
                                        // companion aged 14 to 17 is always rejected on this path.
                                        // A companion of 18 or more passes.
                                        if (nEdadPadreMadreFinal >= 14 && nEdadPadreMadreFinal <= 17)
                                        {
                                            if (sVinculo != "PADRE" && sVinculo != "MADRE")
                                            {
                                                MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad. (A excepción que el menor de edad este entre los 14 y 17 años, y su vínculo sea como Padre o Madre de otro menor de edad.)", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                    }

                                    if (this.sIdModuloDigita_Env == "SIM-CMP" || this.sIdModuloDigita_Env == "SIM-MCM")
                                    {
                                        // Example: a control at 08:00 on the server's current day
                                        // and a server time of 12:59 give 299 minutes and pass.
                                        // The RCM block is then skipped for CMP and MCM, and the
                                        // row is filled.
                                        DateTime FechaActualPadreMadre = Globales.ServicioRemoto.FechaActual();
                                        DateTime FechaRegistroControlPadreMadre = oAcompanante[0].dFechaControl;
                                        DateTime FechaRegisterControlPadreMadre_Restar = FechaRegistroControlPadreMadre;
                                        TimeSpan difPadreMadre = FechaActualPadreMadre.Subtract(FechaRegisterControlPadreMadre_Restar);
                                        int nDifMinutosPadreMadre = Convert.ToInt32(difPadreMadre.TotalMinutes);

                                        if (FechaActualPadreMadre.Date == FechaRegisterControlPadreMadre_Restar.Date)
                                        {
                                            if (nDifMinutosPadreMadre > 300)
                                            {
                                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                        else if (FechaActualPadreMadre.Date == FechaRegisterControlPadreMadre_Restar.Date.AddDays(1))
                                        {
                                            if (nDifMinutosPadreMadre > 300)
                                            {
                                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Elegir la fecha del control migratorio.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }
                                    }

                                    // Unlike the CMP and MCM block above, this RCM block uses the
                                    // wording that names Padre or Madre.
                                    if (this.sIdModuloDigita_Env == "SIM-RCM")
                                    {
                                        int nEdadPadreMadreFinal = Funciones.CalcularEdad(oAcompanante[0].dFechaNacimiento.Date, this.dFechaControls);

                                        if (nEdadPadreMadreFinal <= 13)
                                        {
                                            MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }

                                        // sVinculo is never PADRE or MADRE on this path, so an RCM
                                        // companion aged 14 to 17 is always rejected here.
                                        if (nEdadPadreMadreFinal >= 14 && nEdadPadreMadreFinal <= 17)
                                        {
                                            if (sVinculo != "PADRE" && sVinculo != "MADRE")
                                            {
                                                MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                    }

                                    // From here on the row holds this movement's data, which a
                                    // later OblevanAcompPeru click sends as the companion's
                                    // identity.
                                    DgHistorial.Rows[e.RowIndex].Cells["sIdMovMigra"].Value = oAcompanante[0].sIdMovMigratorio;
                                    DgHistorial.Rows[e.RowIndex].Cells["dFechaNacimiento"].Value = oAcompanante[0].dFechaNacimiento;
                                    DgHistorial.Rows[e.RowIndex].Cells["sIdPaisNacionalidadHisto"].Value = oAcompanante[0].sIdPaisNacionalidad;
                                    DgHistorial.Rows[e.RowIndex].Cells["sSexo"].Value = oAcompanante[0].sSexo;
                                    DgHistorial.Rows[e.RowIndex].Cells["nIdCalidadB"].Value = oAcompanante[0].nIdCalidad;
                                    DgHistorial.Rows[e.RowIndex].Cells["sIdDocumentoB"].Value = oAcompanante[0].sIdDocumento;
                                    DgHistorial.Rows[e.RowIndex].Cells["sNumeroDocB"].Value = oAcompanante[0].sNumeroDoc;
                                }

                                else
                                {
                                    // An empty result gives an information notice rather than a
                                    // stop, and the row stays unticked.
                                    MessageBox.Show("La persona a seleccionar no tiene movimiento migratorio con la fecha a Realizar el control migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }

                                // The cell and the list entry are written only at the end, so
                                // every earlier return leaves both as they were before the click.
                                DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = true;

                                DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = true;
                            }
                        }
                    }
                }

                #region ********** OBLEVAN ACOMPAÑANTE MENOR DE EDAD **********

                else if (DgHistorial.Columns[e.ColumnIndex].Name == "Listado_OblevanMigra_btn")
                {
                    // Shows registry results already stored for the minor's father (link type 1)
                    // or mother (link type 2). Nothing is looked up here. Each result code picks a
                    // plain message, a detail form, or both. A code not listed shows nothing.
                    if (((int)DgHistorial.Rows[e.RowIndex].Cells["nIdTipoVinculo"].Value) == 1)
                    {
                        // The code holds one value at a time, so at most one of these separate if
                        // blocks runs.
                        if (Memoria_Localizable_Pat == 1)
                        {
                            // Father codes 1 and 2 show smP_Rpta_Oblevan, while codes 5, 6, 11 and
                            // 14 show Memoria_Pat_AviPrincipal, which is a different field.
                            MessageBox.Show(smP_Rpta_Oblevan, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Pat == 2)
                        {
                            // For the father, code 2 shows the message and then the detail form.
                            // For the mother, code 2 shows only the message.
                            MessageBox.Show(smP_Rpta_Oblevan, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The detail form is shown modally with this form as owner, so the
                            // grid stays blocked until it closes; every form below follows the
                            // same pattern.
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_MenorEdad, Memoria_xPersona_MaEd_Pat_01, Memoria_Pat_FechNac, Memoria_oAcompanante_Pat_01, Memoria_Pat_TipoVinculo, Memoria_Pat_AviPrincipal, Memoria_Pat_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        // Codes 2, 3 and 7 use the overload taking both the minor's and the
                        // father's registry records. That overload also lists the father named in
                        // the minor's record when Memoria_Pat_TipoVinculo is 1.
                        if (Memoria_Localizable_Pat == 3)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_MenorEdad, Memoria_xPersona_MaEd_Pat_01, Memoria_Pat_FechNac, Memoria_oAcompanante_Pat_01, Memoria_Pat_TipoVinculo, Memoria_Pat_AviPrincipal, Memoria_Pat_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        if (Memoria_Localizable_Pat == 4)
                        {
                            // Codes 4 and 8 use the form overload without the second person object
                            // and with the blank-data flag. Codes 10 and 13 use the overload built
                            // from Memoria_p_peruano_Pat.
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_MenorEdad, Memoria_Pat_FechNac, Memoria_oAcompanante_Pat_01, Memoria_Pat_TipoVinculo, Memoria_Pat_AviPrincipal, Memoria_Pat_DatosDNIHijos, Memoria_Pat_MostDatBlanco); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        if (Memoria_Localizable_Pat == 5)
                        {
                            MessageBox.Show(Memoria_Pat_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Pat == 6)
                        {
                            MessageBox.Show(Memoria_Pat_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Pat == 7)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_MenorEdad, Memoria_xPersona_MaEd_Pat_01, Memoria_Pat_FechNac, Memoria_oAcompanante_Pat_01, Memoria_Pat_TipoVinculo, Memoria_Pat_AviPrincipal, Memoria_Pat_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        if (Memoria_Localizable_Pat == 8)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_MenorEdad, Memoria_Pat_FechNac, Memoria_oAcompanante_Pat_01, Memoria_Pat_TipoVinculo, Memoria_Pat_AviPrincipal, Memoria_Pat_DatosDNIHijos, Memoria_Pat_MostDatBlanco); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }

                        // Code 9 shows fixed text and reads none of the stored fields.
                        if (Memoria_Localizable_Pat == 9)
                        {
                            MessageBox.Show("El Servicio de OBLEVAN no está Disponible, y se activó la Contingencia de OBLEVAN.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // With a null Memoria_p_peruano_Pat, the form shows only the link type and
                        // the recorded companion.
                        if (Memoria_Localizable_Pat == 10)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_p_peruano_Pat, Memoria_oAcompanante_Pat_01, Memoria_Pat_TipoVinculo, Memoria_Pat_AviPrincipal); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        if (Memoria_Localizable_Pat == 11)
                        {
                            MessageBox.Show(Memoria_Pat_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Code 12 shows fixed text, the same words the confirmation branch accepts
                        // in sListado_CompararDatosAcomp.
                        if (Memoria_Localizable_Pat == 12)
                        {
                            MessageBox.Show("NO HAY REGISTRO DE DATOS PARA COMPARAR", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Pat == 13)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_p_peruano_Pat, Memoria_oAcompanante_Pat_01, Memoria_Pat_TipoVinculo, Memoria_Pat_AviPrincipal); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        if (Memoria_Localizable_Pat == 14)
                        {
                            MessageBox.Show(Memoria_Pat_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (((int)DgHistorial.Rows[e.RowIndex].Cells["nIdTipoVinculo"].Value) == 2)
                    {
                        // Mother's results. These are the same codes as the father's, read from
                        // the _Mat fields.
                        if (Memoria_Localizable_Mat == 1)
                        {
                            MessageBox.Show(smM_Rpta_Oblevan, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Mat == 2)
                        {
                            MessageBox.Show(smM_Rpta_Oblevan, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Codes 3 and 7 show the form with the minor's record and the mother's
                        // registry record from the _Mat_02 fields.
                        if (Memoria_Localizable_Mat == 3)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_MenorEdad, Memoria_xPersona_MaEd_Mat_02, Memoria_Mat_FechNac, Memoria_oAcompanante_Mat_02, Memoria_Mat_TipoVinculo, Memoria_Mat_AviPrincipal, Memoria_Mat_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        // Codes 4 and 8 pass Memoria_Mat_MostDatBlanco. The form adds its
                        // missing-data note only when that field is exactly "SI", and names "la
                        // madre" only if Memoria_Mat_TipoVinculo is 2.
                        if (Memoria_Localizable_Mat == 4)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_MenorEdad, Memoria_Mat_FechNac, Memoria_oAcompanante_Mat_02, Memoria_Mat_TipoVinculo, Memoria_Mat_AviPrincipal, Memoria_Mat_DatosDNIHijos, Memoria_Mat_MostDatBlanco); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        if (Memoria_Localizable_Mat == 5)
                        {
                            MessageBox.Show(Memoria_Mat_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Mat == 6)
                        {
                            MessageBox.Show(Memoria_Mat_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Mat == 7)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_MenorEdad, Memoria_xPersona_MaEd_Mat_02, Memoria_Mat_FechNac, Memoria_oAcompanante_Mat_02, Memoria_Mat_TipoVinculo, Memoria_Mat_AviPrincipal, Memoria_Mat_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        if (Memoria_Localizable_Mat == 8)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_MenorEdad, Memoria_Mat_FechNac, Memoria_oAcompanante_Mat_02, Memoria_Mat_TipoVinculo, Memoria_Mat_AviPrincipal, Memoria_Mat_DatosDNIHijos, Memoria_Mat_MostDatBlanco); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }

                        if (Memoria_Localizable_Mat == 9)
                        {
                            MessageBox.Show("El Servicio de OBLEVAN no está Disponible, y se activó la Contingencia de OBLEVAN.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Mat == 10)
                        {
                            // The mother's SIM-record form pairs Memoria_p_peruano_Mat with the
                            // _Mat_02 companion.
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_p_peruano_Mat, Memoria_oAcompanante_Mat_02, Memoria_Mat_TipoVinculo, Memoria_Mat_AviPrincipal); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        if (Memoria_Localizable_Mat == 11)
                        {
                            MessageBox.Show(Memoria_Mat_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Mat == 12)
                        {
                            MessageBox.Show("NO HAY REGISTRO DE DATOS PARA COMPARAR", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Memoria_Localizable_Mat == 13)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_p_peruano_Mat, Memoria_oAcompanante_Mat_02, Memoria_Mat_TipoVinculo, Memoria_Mat_AviPrincipal); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                        }
                        if (Memoria_Localizable_Mat == 14)
                        {
                            MessageBox.Show(Memoria_Mat_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (((int)DgHistorial.Rows[e.RowIndex].Cells["nIdTipoVinculo"].Value) == 3
                        || ((int)DgHistorial.Rows[e.RowIndex].Cells["nIdTipoVinculo"].Value) == 4)
                    {
                        // Link types 3 and 4 have no stored parent result, so the button does
                        // nothing for them.
                        return;
                    }
                }

                #endregion

                #region ********** OBLEVAN ACOMPAÑANTE ***********

                else if (DgHistorial.Columns[e.ColumnIndex].Name == "OblevanAcompPeru")
                {
                    #region ********** VALIDACION - SOLO SI EL ACOMPAÑANTE ES PERUANO **********

                    // The registry lookup runs only for companions whose nationality cell is
                    // exactly "PER". Every other value is stopped with a message.
                    if (((string)DgHistorial.Rows[e.RowIndex].Cells["sIdPaisNacionalidadHisto"].Value) != "PER")
                    {
                        // Stopping here means no lookup runs and none of the Memoria_*_Indv fields
                        // change.
                        MessageBox.Show("La persona seleccionada NO es Peruano", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    #endregion

                    // Builds the lookup request from the row's cells. The DateTime and int cells
                    // are unboxed, so a row whose hidden columns were never filled throws here.
                    // Those columns are filled when a movement is accepted or loaded.
                    AcompananteMovMigraDetalle lstAcompanante_Seleccionado = new AcompananteMovMigraDetalle();

                    // String cells pass null through unchanged, so a missing name or document
                    // number reaches the lookup as null rather than stopping it.
                    lstAcompanante_Seleccionado.uIdPersona = (Guid)DgHistorial.Rows[e.RowIndex].Cells["ColuIdPersona"].Value;
                    // nIdTipoVinculo is unboxed to int here and in each link test below, so a null
                    // or non-int cell throws before any block is chosen.
                    lstAcompanante_Seleccionado.nIdTipoVinculo = (int)DgHistorial.Rows[e.RowIndex].Cells["nIdTipoVinculo"].Value;
                    // The nationality sent is the cell just tested, so it is always "PER" here.
                    lstAcompanante_Seleccionado.sIdPaisNacionalidad = (string)DgHistorial.Rows[e.RowIndex].Cells["sIdPaisNacionalidadHisto"].Value;
                    lstAcompanante_Seleccionado.sPaterno = (string)DgHistorial.Rows[e.RowIndex].Cells["sPaterno"].Value;
                    lstAcompanante_Seleccionado.sMaterno = (string)DgHistorial.Rows[e.RowIndex].Cells["sMaterno"].Value;
                    // The grid column is named sNombre while the request field is sNombres.
                    lstAcompanante_Seleccionado.sNombres = (string)DgHistorial.Rows[e.RowIndex].Cells["sNombre"].Value;
                    lstAcompanante_Seleccionado.dFechaNacimiento = (DateTime)DgHistorial.Rows[e.RowIndex].Cells["dFechaNacimiento"].Value;
                    lstAcompanante_Seleccionado.sSexo = (string)DgHistorial.Rows[e.RowIndex].Cells["sSexo"].Value;
                    lstAcompanante_Seleccionado.nIdCalidad = (int)DgHistorial.Rows[e.RowIndex].Cells["nIdCalidadB"].Value;
                    lstAcompanante_Seleccionado.sIdDocumento = (string)DgHistorial.Rows[e.RowIndex].Cells["sIdDocumentoB"].Value;
                    lstAcompanante_Seleccionado.sNumeroDoc = (string)DgHistorial.Rows[e.RowIndex].Cells["sNumeroDocB"].Value;

                    // Each link type calls the same lookup and then reads the fields that call
                    // fills. The call must come before these checks.
                    if (((int)DgHistorial.Rows[e.RowIndex].Cells["nIdTipoVinculo"].Value) == 1)//PADRE
                    {
                        Buscar_Oblevan_Individual(lstAcompanante_Seleccionado); 

                        // The person-level result is checked first and takes precedence over the
                        // link-specific result. A deceased flag adds the detail form after the
                        // message.
                        if (Memoria_Localizable_Persona_Acomp_33_Indv == 1)
                        {
                            // The notice text comes from sm_Rpta_Oblevan_Për_Indiv_aviso, the
                            // person-level field, not from the father's _30 fields.
                            MessageBox.Show(sm_Rpta_Oblevan_Për_Indiv_aviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The deceased flag is read only after a person-level code of 1, so
                            // with any other code the form for this case never opens.
                            if (Memoria_Fallecido_Indiv == 1)
                            {
                                // For the father, the form is built from the _30 fields, using the
                                // overload for a companion's registry record.
                                FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_Pat_Acomp_Indv_30, Memoria_Pat_Acomp_Indv_30_FechNac, Memoria_oAcompanante_Pat_Acomp_Indv_30, Memoria_Pat_Acomp_Indv_30_TipoVinculo, Memoria_Pat_Acomp_Indv_30_AviPrincipal, Memoria_Pat_Acomp_Indv_30_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                            }
                            return;
                        }

                        // Link-specific result: code 1 opens the detail form and code 2 shows the
                        // stored notice. Any other code ends with nothing shown.
                        if (Memoria_Localizable_Pat_Acomp_30_Indv == 1)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_Pat_Acomp_Indv_30, Memoria_Pat_Acomp_Indv_30_FechNac, Memoria_oAcompanante_Pat_Acomp_Indv_30, Memoria_Pat_Acomp_Indv_30_TipoVinculo, Memoria_Pat_Acomp_Indv_30_AviPrincipal, Memoria_Pat_Acomp_Indv_30_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                            return;
                        }

                        // A code other than 1 or 2 leaves this block, and the later link tests
                        // cannot match 1, so the click ends with nothing shown.
                        if (Memoria_Localizable_Pat_Acomp_30_Indv == 2)
                        {
                            MessageBox.Show(Memoria_Pat_Acomp_Indv_30_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    
                    // This is a separate if rather than an else-if, but the cell holds one value,
                    // so only one of the three link blocks runs per click.
                    if (((int)DgHistorial.Rows[e.RowIndex].Cells["nIdTipoVinculo"].Value) == 2)//MADRE
                    {
                        // Each link block makes its own call, so a click runs the lookup exactly
                        // once.
                        Buscar_Oblevan_Individual(lstAcompanante_Seleccionado);

                        if (Memoria_Localizable_Persona_Acomp_33_Indv == 1)
                        {
                            MessageBox.Show(sm_Rpta_Oblevan_Për_Indiv_aviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (Memoria_Fallecido_Indiv == 1)
                            {
                                // The mother's form uses the _31 fields with the same overload as
                                // the father's.
                                FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_Mat_Acomp_Indv_31, Memoria_Mat_Acomp_Indv_31_FechNac, Memoria_oAcompanante_Mat_Acomp_Indv_31, Memoria_Mat_Acomp_Indv_31_TipoVinculo, Memoria_Mat_Acomp_Indv_31_AviPrincipal, Memoria_Mat_Acomp_Indv_31_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                            }
                            return;
                        }

                        if (Memoria_Localizable_Mat_Acomp_31_Indv == 1)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_Mat_Acomp_Indv_31, Memoria_Mat_Acomp_Indv_31_FechNac, Memoria_oAcompanante_Mat_Acomp_Indv_31, Memoria_Mat_Acomp_Indv_31_TipoVinculo, Memoria_Mat_Acomp_Indv_31_AviPrincipal, Memoria_Mat_Acomp_Indv_31_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                            return;
                        }

                        if (Memoria_Localizable_Mat_Acomp_31_Indv == 2)
                        {
                            MessageBox.Show(Memoria_Mat_Acomp_Indv_31_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }

                    // Link types 3 and 4 share one path that reads the _32 fields. Some of them
                    // carry _Mat or _Pat in their names, and they are used as they stand.
                    if (((int)DgHistorial.Rows[e.RowIndex].Cells["nIdTipoVinculo"].Value) == 3
                        || ((int)DgHistorial.Rows[e.RowIndex].Cells["nIdTipoVinculo"].Value) == 4)//OTRO
                    {
                        // Link types 3 and 4 share one request and one result. Values outside 1 to
                        // 4 match no block in either OBLEVAN branch, so such a click does nothing.
                        Buscar_Oblevan_Individual(lstAcompanante_Seleccionado);

                        if (Memoria_Localizable_Persona_Acomp_33_Indv == 1)
                        {
                            MessageBox.Show(sm_Rpta_Oblevan_Për_Indiv_aviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (Memoria_Fallecido_Indiv == 1)
                            {
                                // Memoria_OtrosApod_Acomp_Indv_32_FechNac, when not empty,
                                // replaces the registry birth date in the form's text.
                                FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_OtrosApod_Acomp_Indv_32, Memoria_OtrosApod_Acomp_Indv_32_FechNac, Memoria_oAcompanante_Mat_Acomp_Indv_32, Memoria_OtrosApod_Acomp_Indv_32_TipoVinculo, Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal, Memoria_Pat_Acomp_Indv_32_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                            }
                            return;
                        }

                        if (Memoria_Localizable_OtrosApod_Acomp_32_Indv == 1)
                        {
                            FrmAcompananteMenEdadAviso frmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_OtrosApod_Acomp_Indv_32, Memoria_OtrosApod_Acomp_Indv_32_FechNac, Memoria_oAcompanante_Mat_Acomp_Indv_32, Memoria_OtrosApod_Acomp_Indv_32_TipoVinculo, Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal, Memoria_Pat_Acomp_Indv_32_DatosDNIHijos); frmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal; frmAcompananteMenEdadAviso.ShowDialog(this);
                            return;
                        }

                        if (Memoria_Localizable_OtrosApod_Acomp_32_Indv == 2)
                        {
                            // Code 2 shows the stored notice and leaves the grid unchanged.
                            MessageBox.Show(Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }

                #endregion

                else if (DgHistorial.Columns[e.ColumnIndex].Name == "bListado_ConfirmarAcomp")
                {
                    // Confirmation is allowed only for these comparison results. The texts must
                    // match the values written into sListado_CompararDatosAcomp exactly, including
                    // spacing and case. Any change in wording moves a row to the branch below.
                    if (((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "NO" ||
                        ((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "NO HAY REGISTRO DE DATOS PARA COMPARAR" ||
                        ((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "MENSAJE DE OBLEVAN" ||
                        ((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "NO // (El Padre del menor de edad está Fallecido)" ||
                        ((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "NO // (La Madre del menor de edad está Fallecida)" ||
                        ((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "SI // (El Padre del menor de edad está Fallecido)" ||
                        ((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "SI // (La Madre del menor de edad está Fallecida)" ||
                        ((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "--------------------")
                    {
                        // An unset checkbox cell holds null. It is normalised to false before the
                        // bool casts below.
                        if (DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        {
                            DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        }

                        // Sel is hard-cast to bool, so this branch needs the Sel cell to hold a
                        // bool, not null.
                        bool estadoCheckValor = (bool)DgHistorial.Rows[e.RowIndex].Cells["Seleccionar"].Value;

                        // A companion cannot be confirmed before being selected with "Sel". A row
                        // that is already confirmed can still be unticked even when it is no
                        // longer selected.
                        if ((bool)DgHistorial.Rows[e.RowIndex].Cells["Seleccionar"].Value == false && (bool)DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == false)
                        {
                            // Reached for Sel false with confirmation false. Sel false with
                            // confirmation true skips this and is unticked below, and Sel true
                            // toggles either way.
                            MessageBox.Show("Debe primero seleccionar al Acompañante. Presionar el check 'Sel' del listado.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }


                        // The cell still holds its pre-click value, so the state is toggled here
                        // by hand. This makes a single click flip the confirmation.
                        if ((bool)DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != true)
                        {
                            DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        }
                        else if ((bool)DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == true)
                        {
                            DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        }
                    }
                    else
                    {
                        // Results outside the list above never change the checkbox. "NO SE
                        // UTILIZA", "SI" and "CONTINGENCIA OBLEVAN ACTIVADA" only show a notice,
                        // and any other text is ignored silently.
                        if (((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "NO SE UTILIZA")
                        {
                            // Reached only for the exact text NO SE UTILIZA. A null comparison
                            // cell fails every test in both lists, so its click does nothing.
                            MessageBox.Show("En este caso, NO se utiliza el Check", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "SI" ||
                           ((string)DgHistorial.Rows[e.RowIndex].Cells["sListado_CompararDatosAcomp"].Value) == "CONTINGENCIA OBLEVAN ACTIVADA")
                        {
                            MessageBox.Show("En este caso, NO es necesario marcar el Check", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }
    }
}
