/*
 * Handles clicks in the DgHistorial grid of companion history rows and picks the action from the
 * clicked column's Name. A MovMigra click loads one person's migratory movements and switches to
 * TabMovMigra. A Seleccionar click unchecks a row directly. Checking a row first asks the remote
 * service for a matching migratory movement, checks it against the minor's movement settings
 * (type, dependency, country, transport route, SIM module, age and time window) and copies its
 * data into hidden row cells. An OblevanAcompPeru click, allowed only for nationality "PER",
 * builds a lookup from those row cells, calls Buscar_Oblevan_Individual and shows notices from the
 * Memoria_* fields that call leaves on the form. The grid checkbox and the matching
 * oAcompananteSeleccionado entry are always written together, so the two stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmpExtranjero : Form
    {
        /// <summary>
        /// Runs for clicks on cell content. Any check that fails shows a message box and returns
        /// before true is written to the Seleccionar cell or to oAcompananteSeleccionado, so a
        /// refused selection leaves both unset.
        /// </summary>
        private void DgHistorial_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex or ColumnIndex of -1 comes from a header click, which carries no row
            // data, so those clicks and clicks on an empty grid are ignored.
            if (DgHistorial.Rows.Count > 0 && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Columns are matched by their Name. Renaming "MovMigra", "Seleccionar" or
                // "OblevanAcompPeru" in the designer silently disables the matching branch.
                if (DgHistorial.Columns[e.ColumnIndex].Name == "MovMigra")
                {
                    // Guid is a struct, so this starts as Guid.Empty and is overwritten on the
                    // next step by the row's person id.
                    Guid uIdParentesco = new Guid();

                    // Unboxing needs the hidden ColuIdPersona cell to hold a Guid; a null or a
                    // value of another type makes the cast throw before anything is loaded.
                    uIdParentesco = (Guid)DgHistorial.Rows[e.RowIndex].Cells[ColuIdPersona.Name].Value;
                    // The load for this person runs before LlamaTabPasajero switches the view to
                    // TabMovMigra.
                    CargaMovimientoMigratorio(uIdParentesco);

                    LlamaTabPasajero(TabMovMigra);

                    // CmdFinalizar is hidden while the movement tab is in use; nothing in this
                    // handler makes it visible again.
                    CmdFinalizar.Visible = false;
                }
                else
                    if (DgHistorial.Columns[e.ColumnIndex].Name == "Seleccionar")
                    {
                        // VerificaSeleccionados runs before any row value is read and before the
                        // bPadreSeleccionado, bMadreSeleccionado and bOtroSeleccionado flags are
                        // tested below, so those tests see the flags as they stand after that
                        // call.
                        VerificaSeleccionados();

                        // Only the exact uppercase strings "PADRE" and "MADRE" count as parent
                        // links in every comparison below; any other text, other casing or null is
                        // handled as a non-parent link.
                        string sVinculoSelecciona = (string)DgHistorial.Rows[e.RowIndex].Cells[Vinculo.Name].Value;

                        // The code treats true as a row that was already checked, which this click
                        // unchecks, and false as a row to be checked, which starts the query and
                        // checks. A null cell value makes this unboxing throw.
                        bool bSelecciona = (bool)DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                        Guid uIdParentesco = new Guid();

                        // The person id keys both the server query and the lookup in
                        // oAcompananteSeleccionado.
                        uIdParentesco = (Guid)DgHistorial.Rows[e.RowIndex].Cells[ColuIdPersona.Name].Value;

                        // sIdMovMigra is the hidden cell that a successful selection below fills
                        // with the chosen movement id.
                        string sIdMovMigraSelecciona = (string)DgHistorial.Rows[e.RowIndex].Cells[sIdMovMigra.Name].Value;


                        // Unchecking needs no server call. In every branch below, whatever the
                        // parent flags and the link text, false is written to the cell and to the
                        // oAcompananteSeleccionado entry whose uIdPersona matches the row.
                        if (bSelecciona)
                        {

                            if (bPadreSeleccionado || bMadreSeleccionado)
                            {
                                if (sVinculoSelecciona == "PADRE" || sVinculoSelecciona == "MADRE")
                                {
                                    DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                                    // Find returns the first entry with this uIdPersona, or null
                                    // when none matches; the list must hold an entry for every
                                    // person in the grid, or assigning bSelecciona throws.
                                    oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = false;

                                }
                                else
                                {
                                    DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                                    // A non-parent row is cleared the same way while a parent is
                                    // selected.
                                    oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = false;
                                }
                            }
                            else
                            {
                                // With no parent selected the row is cleared the same way.
                                DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                                oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = false;
                            }                            
                        }
                        else
                        {
                            // Set only on the single-result path, just before the age checks, from
                            // the birth date of the movement the server returned.
                            DateTime dFechaNacimientoHistorial;

                            // While a parent is already selected, only a PADRE or MADRE row can be
                            // checked; a click on a row with any other link skips this block and
                            // writes nothing.
                            if (bPadreSeleccionado || bMadreSeleccionado)
                            {
                                if (sVinculoSelecciona == "MADRE" || sVinculoSelecciona == "PADRE")
                                {
                                    
                                    // Reads the same person id already read above, so the value
                                    // does not change.
                                    uIdParentesco = (Guid)DgHistorial.Rows[e.RowIndex].Cells[ColuIdPersona.Name].Value;

                                    //CONSULTANDO A LA BASE DE DATOS PARA ELEGIR UN MOVIMIENTO MIGRATORIO
                                    AcompananteMovMigraDetalle o_AcompananteMovMigraDetalle = null;

                                    // The empty list is replaced at once by the service result.
                                    List<AcompananteMovMigraDetalle> t_AcompanaMovMigraDetalle = new List<AcompananteMovMigraDetalle>();

                                    // The filter sent to the server combines the row's person with
                                    // the minor's dependency, movement type and country, taken
                                    // from the form's fields.
                                    o_AcompananteMovMigraDetalle = new AcompananteMovMigraDetalle();

                                    // sTipo gets the fixed code "13", the same code later passed
                                    // to the picker dialog as sTipoPer.
                                    o_AcompananteMovMigraDetalle.sTipo = "13";
                                    o_AcompananteMovMigraDetalle.uIdPersona = uIdParentesco;
                                    o_AcompananteMovMigraDetalle.sIdDependencia = sDependenciaDigita;
                                    o_AcompananteMovMigraDetalle.sTipoMov = sTipoMovimiento;
                                    o_AcompananteMovMigraDetalle.sIdPaisMov = sPaisMovimiento;
                                    //*** AGREGANDO PARAMETROS PARA BUSQUEDA EN EL SERVIDOR
                                    if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")                                        
                                    {
                                        // CMP and MCM filter by module but send no control date,
                                        // so the server result is not limited to a date; the time
                                        // window for these modules is checked on the client after
                                        // a single result.
                                        o_AcompananteMovMigraDetalle.sIdModuloDigita = sIdModuloDigita_Env;
                                    }

                                    // The transport route is part of the filter for every module.
                                    o_AcompananteMovMigraDetalle.sIdViaTransporte = sIdViaTransporte_Env;
                                    if (sIdModuloDigita_Env == "SIM-RCM")
                                    {
                                        // For RCM the search is also limited to dFechaControls,
                                        // and the RCM age check below uses that same date instead
                                        // of the server's current date.
                                        o_AcompananteMovMigraDetalle.dFechaControl = dFechaControls;
                                        o_AcompananteMovMigraDetalle.sIdModuloDigita = sIdModuloDigita_Env;
                                    }

                                    // The number of results picks the path: more than one opens a
                                    // picker dialog, exactly one is checked here field by field,
                                    // and none shows a message and leaves the row unchecked.
                                    t_AcompanaMovMigraDetalle = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(o_AcompananteMovMigraDetalle);

                                    if (t_AcompanaMovMigraDetalle.Count > 1)
                                    {
                                        // For a module other than the three named here, sTipoPer
                                        // stays empty and mFechaControl keeps the local clock time
                                        // when the dialog is built.
                                        string sTipoPer = "";
                                        DateTime mFechaControl = DateTime.Now;                                            

                                        if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                                        {
                                            
                                            sTipoPer = "13";
                                            // CMP and MCM pass the local machine's clock time to
                                            // the picker.
                                            mFechaControl = DateTime.Now;
                                        }
                                        else if (sIdModuloDigita_Env == "SIM-RCM")
                                        {
                                            sTipoPer = "13";
                                            // RCM passes the control date dFechaControls, the same
                                            // date used in the query.
                                            mFechaControl = dFechaControls;
                                        }

                                        // The picker gets the same filter values the query used,
                                        // plus the person id and the link text. The field, age and
                                        // time checks of the single-result branch are not run on
                                        // the movement chosen here.
                                        FrmOpcionAcompananteMovMigraCmp oFrmOpcionAcompananteMovMigraCmp = new FrmOpcionAcompananteMovMigraCmp(sTipoPer, sDependenciaDigita, sTipoMovimiento, sPaisMovimiento, sIdModuloDigita_Env, sIdViaTransporte_Env, mFechaControl, uIdParentesco, sVinculoSelecciona);
                                        // ShowDialog blocks until the picker closes; any result
                                        // other than OK, including closing the window, counts as
                                        // no choice.
                                        DialogResult oDialog = oFrmOpcionAcompananteMovMigraCmp.ShowDialog();

                                        if (oDialog == DialogResult.OK)
                                        {
                                            // t_Motivos_D is cleared, then made to refer to the
                                            // picker's lstMotivoImpMovMig_D. Only element 0 is
                                            // copied into the row, so after OK the picker's list
                                            // must hold at least one item, or the index throws.
                                            t_Motivos_D.Clear();

                                            t_Motivos_D = oFrmOpcionAcompananteMovMigraCmp.lstMotivoImpMovMig_D;

                                            // Fills the hidden cells that the OblevanAcompPeru
                                            // branch reads later (nationality, birth date, sex,
                                            // nIdCalidadB, sIdDocumentoB and sNumeroDocB) with the
                                            // chosen movement's data.
                                            DgHistorial.Rows[e.RowIndex].Cells[sIdMovMigra.Name].Value = t_Motivos_D[0].sIdMovMigratorio;
                                            DgHistorial.Rows[e.RowIndex].Cells[dFechaNacimiento.Name].Value = t_Motivos_D[0].dFechaNacimiento;
                                            DgHistorial.Rows[e.RowIndex].Cells[sIdPaisNacionalidadHisto.Name].Value = t_Motivos_D[0].sIdPaisNacionalidad;

                                            DgHistorial.Rows[e.RowIndex].Cells[sSexo.Name].Value = t_Motivos_D[0].sSexo;
                                            DgHistorial.Rows[e.RowIndex].Cells[nIdCalidadB.Name].Value = t_Motivos_D[0].nIdCalidad;
                                            DgHistorial.Rows[e.RowIndex].Cells[sIdDocumentoB.Name].Value = t_Motivos_D[0].sIdDocumento;
                                            DgHistorial.Rows[e.RowIndex].Cells[sNumeroDocB.Name].Value = t_Motivos_D[0].sNumeroDoc;
                                        }
                                        else
                                        {
                                            // Without a chosen movement the return skips the final
                                            // writes, so the row stays unchecked in the grid and
                                            // in oAcompananteSeleccionado.
                                            MessageBox.Show("No se eligió el Movimiento Migratorio, recuerde que es obligatoria, Gracias", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }
                                    }
                                    else if (t_AcompanaMovMigraDetalle.Count == 1)
                                    {
                                        //COMPARANDO QUE SEA EL MISMO TIPO
                                        if (t_AcompanaMovMigraDetalle[0].sTipo != sTipoMovimiento)
                                        {
                                            // The five field checks stop at the first mismatch, so
                                            // one click shows at most one of these messages; all
                                            // five must pass before the age checks.
                                            MessageBox.Show("El 'Tipo de Movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }
                                        //COMPARANDO QUE SEA EL MISMO DEPTO
                                        if (t_AcompanaMovMigraDetalle[0].sIdDependencia.Trim() != sDependenciaDigita.Trim())
                                        {
                                            // Dependency ids are compared after trimming both
                                            // sides, so "X " and "X" match; type, country,
                                            // transport route and module are compared as exact
                                            // strings.
                                            MessageBox.Show("La 'Dependencia' es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }
                                        //COMPARANDO QUE SEA EL MISMO PAIS
                                        if (t_AcompanaMovMigraDetalle[0].sIdPaisMov != sPaisMovimiento)
                                        {
                                            MessageBox.Show("El 'País de movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }
                                        //COMPARANDO QUE LA MISMA VIA DE TRANSPORTE
                                        if (t_AcompanaMovMigraDetalle[0].sIdViaTransporte != sIdViaTransporte_Env)
                                        {
                                            // A movement on another transport route is refused
                                            // even though the route was also sent as a query
                                            // filter.
                                            MessageBox.Show("La 'Via de Transporte' es distinta al del Menor de Edad ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }

                                        //COMPARANDO QUE EL MISMO MODULO DIGITADOR DEL SIM
                                        if (t_AcompanaMovMigraDetalle[0].sIdModuloDigita != sIdModuloDigita_Env)
                                        {
                                            // For CMP and MCM the module was a query filter; for
                                            // RCM it was sent as well, so this check repeats the
                                            // server-side filter.
                                            MessageBox.Show("El 'Módulo del SIM' donde se digita es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }
                                        //PARA CONTROL DE SALIDA                                            

                                        if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                                        {
                                            // For CMP and MCM the age is measured at the server's
                                            // current date from FechaActual, not at the local
                                            // clock time.
                                            dFechaNacimientoHistorial = (DateTime)t_AcompanaMovMigraDetalle[0].dFechaNacimiento;

                                            int nEdadHistorial = Funciones.CalcularEdad(dFechaNacimientoHistorial.Date, Globales.ServicioRemoto.FechaActual());

                                            // Age bands: 13 or less is always refused. Ages from
                                            // MenorEdadCatorce to MenorEdadDiecisiete need a PADRE
                                            // or MADRE link. Any age outside both bands goes on to
                                            // the time check. For example, age 13 stops here.
                                            if (nEdadHistorial <= 13)
                                            {
                                                MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            else if (nEdadHistorial >= MenorEdadCatorce && nEdadHistorial <= MenorEdadDiecisiete)
                                            {
                                                // On this path the row's link is already PADRE or
                                                // MADRE, so this inner test never refuses here.
                                                if (sVinculoSelecciona != "PADRE" && sVinculoSelecciona != "MADRE")
                                                {
                                                    MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    return;
                                                }
                                            }                                                

                                            // The time window compares the server's current time
                                            // with the movement's dFechaControl; both are read
                                            // from the server and the result.
                                            DateTime CurrentDate = Globales.ServicioRemoto.FechaActual();
                                            DateTime HistorialDate = (DateTime)t_AcompanaMovMigraDetalle[0].dFechaControl;

                                            DateTime HistorialDate2 = HistorialDate;
                                            TimeSpan nDiasTranscurridos = CurrentDate.Subtract(HistorialDate2);

                                            // Convert.ToInt32 rounds TotalMinutes to the nearest
                                            // whole minute, with halves going to the even number,
                                            // so 300.4 becomes 300 and passes while 300.6 becomes
                                            // 301 and fails. A control time later than the server
                                            // time gives a negative value, which passes the limit.
                                            int minutes = Convert.ToInt32(nDiasTranscurridos.TotalMinutes);

                                            // Example: a control at 08:00 with the server at 12:30
                                            // on the same day gives 270 minutes and is accepted;
                                            // at 13:01 it gives 301 and is refused.
                                            if (CurrentDate.Date == HistorialDate2.Date)
                                            {
                                                if (minutes > 300)
                                                {
                                                    MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    return;
                                                }
                                            }
                                            else if (CurrentDate.Date == HistorialDate2.Date.AddDays(MenorEdadUno))
                                            {
                                                // When the server date is MenorEdadUno days after
                                                // the control date, the same 300-minute limit
                                                // applies to the whole elapsed span across midnight,
                                                // not to the time since midnight.
                                                if (minutes > 300)
                                                {
                                                    MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // A control date that is neither today nor
                                                // MenorEdadUno days back is refused, and the user is
                                                // asked to choose the control date.
                                                MessageBox.Show("Elegir la fecha del control migratorio.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                return;
                                            }
                                        }
                                        //RECEPCION CONTROL MIGRATORIO
                                        if (sIdModuloDigita_Env == "SIM-RCM")
                                        {
                                            // For RCM the age is measured at dFechaControls, the
                                            // date also sent to the server; no time window is
                                            // checked for this module.
                                            dFechaNacimientoHistorial = t_AcompanaMovMigraDetalle[0].dFechaNacimiento;
                                            int nEdadHistorial = Funciones.CalcularEdad(dFechaNacimientoHistorial.Date, dFechaControls);
                                            // Same age bands as CMP and MCM, measured at the
                                            // control date instead of the server date.
                                            if (nEdadHistorial <= 13)
                                            {
                                                MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            else if (nEdadHistorial >= MenorEdadCatorce && nEdadHistorial <= MenorEdadDiecisiete)
                                            {
                                                if (sVinculoSelecciona != "PADRE" && sVinculoSelecciona != "MADRE")                                                                                             
                                                {
                                                    MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    return;
                                                }
                                            }
                                        }


                                        // Reached only when every check has passed; copies the
                                        // single movement's data into the same hidden cells the
                                        // picker path fills.
                                        DgHistorial.Rows[e.RowIndex].Cells[sIdMovMigra.Name].Value = t_AcompanaMovMigraDetalle[0].sIdMovMigratorio;
                                        DgHistorial.Rows[e.RowIndex].Cells[dFechaNacimiento.Name].Value = t_AcompanaMovMigraDetalle[0].dFechaNacimiento;
                                        DgHistorial.Rows[e.RowIndex].Cells[sIdPaisNacionalidadHisto.Name].Value = t_AcompanaMovMigraDetalle[0].sIdPaisNacionalidad;

                                        DgHistorial.Rows[e.RowIndex].Cells[sSexo.Name].Value = t_AcompanaMovMigraDetalle[0].sSexo;
                                        DgHistorial.Rows[e.RowIndex].Cells[nIdCalidadB.Name].Value = t_AcompanaMovMigraDetalle[0].nIdCalidad;
                                        DgHistorial.Rows[e.RowIndex].Cells[sIdDocumentoB.Name].Value = t_AcompanaMovMigraDetalle[0].sIdDocumento;
                                        DgHistorial.Rows[e.RowIndex].Cells[sNumeroDocB.Name].Value = t_AcompanaMovMigraDetalle[0].sNumeroDoc;

                                    }
                                    else
                                    {
                                        // No movement matched the filter, so the row stays
                                        // unchecked.
                                        MessageBox.Show("La persona a seleccionar no tiene movimiento migratorio con la fecha a Realizar el control migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }

                                    // Shared end of the picker and single-result paths: only here
                                    // is the row checked, in the grid and in its
                                    // oAcompananteSeleccionado entry.
                                    DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                    oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = true;


                                }
                            }
                            else
                            {
                                // With no parent checked but bOtroSeleccionado set, a click that
                                // would check the row does nothing.
                                if (bOtroSeleccionado)
                                {

                                }
                                else
                                {
                                    // With nothing selected yet, PADRE and MADRE rows and rows
                                    // with other links both run the query and checks. Both flows
                                    // below repeat the parent-selected flow above.
                                    if (sVinculoSelecciona == "MADRE" || sVinculoSelecciona == "PADRE")
                                    {

                                        // Person id of the clicked row, used in the query, in the
                                        // picker and in the final oAcompananteSeleccionado update.
                                        uIdParentesco = (Guid)DgHistorial.Rows[e.RowIndex].Cells[ColuIdPersona.Name].Value;

                                        //CONSULTANDO A LA BASE DE DATOS PARA ELEGIR UN MOVIMIENTO MIGRATORIO
                                        AcompananteMovMigraDetalle o_AcompananteMovMigraDetalle = null;

                                        List<AcompananteMovMigraDetalle> t_AcompanaMovMigraDetalle = new List<AcompananteMovMigraDetalle>();

                                        o_AcompananteMovMigraDetalle = new AcompananteMovMigraDetalle();

                                        // Builds the same filter as the parent-selected flow, with
                                        // the fixed "13" code and the minor's dependency, movement
                                        // type and country.
                                        o_AcompananteMovMigraDetalle.sTipo = "13";
                                        o_AcompananteMovMigraDetalle.uIdPersona = uIdParentesco;
                                        o_AcompananteMovMigraDetalle.sIdDependencia = sDependenciaDigita;
                                        o_AcompananteMovMigraDetalle.sTipoMov = sTipoMovimiento;
                                        o_AcompananteMovMigraDetalle.sIdPaisMov = sPaisMovimiento;
                                        //*** AGREGANDO PARAMETROS PARA BUSQUEDA EN EL SERVIDOR
                                        if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                                        {
                                            // The module is added only for CMP and MCM here; RCM
                                            // sets it further down, together with the control
                                            // date.
                                            o_AcompananteMovMigraDetalle.sIdModuloDigita = sIdModuloDigita_Env;
                                        }

                                        o_AcompananteMovMigraDetalle.sIdViaTransporte = sIdViaTransporte_Env;
                                        if (sIdModuloDigita_Env == "SIM-RCM")
                                        {
                                            // The RCM date filter keeps the server result on the
                                            // control date given to this form.
                                            o_AcompananteMovMigraDetalle.dFechaControl = dFechaControls;
                                            o_AcompananteMovMigraDetalle.sIdModuloDigita = sIdModuloDigita_Env;
                                        }

                                        // Same service call as above; its result count picks the
                                        // picker, single-result or not-found path.
                                        t_AcompanaMovMigraDetalle = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(o_AcompananteMovMigraDetalle);

                                        if (t_AcompanaMovMigraDetalle.Count > 1)
                                        {
                                            string sTipoPer = "";
                                            DateTime mFechaControl = DateTime.Now;

                                            if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                                            {
                                                // sTipoPer repeats the query's sTipo code for the
                                                // picker.
                                                sTipoPer = "13";
                                                mFechaControl = DateTime.Now;
                                            }
                                            else if (sIdModuloDigita_Env == "SIM-RCM")
                                            {
                                                sTipoPer = "13";
                                                mFechaControl = dFechaControls;
                                            }

                                            // On this path the link argument sVinculoSelecciona is
                                            // always PADRE or MADRE.
                                            FrmOpcionAcompananteMovMigraCmp oFrmOpcionAcompananteMovMigraCmp = new FrmOpcionAcompananteMovMigraCmp(sTipoPer, sDependenciaDigita, sTipoMovimiento, sPaisMovimiento, sIdModuloDigita_Env, sIdViaTransporte_Env, mFechaControl, uIdParentesco, sVinculoSelecciona);
                                            DialogResult oDialog = oFrmOpcionAcompananteMovMigraCmp.ShowDialog();

                                            if (oDialog == DialogResult.OK)
                                            {
                                                t_Motivos_D.Clear();

                                                // Element 0 of the picker's list is the movement
                                                // copied into the row.
                                                t_Motivos_D = oFrmOpcionAcompananteMovMigraCmp.lstMotivoImpMovMig_D;

                                                DgHistorial.Rows[e.RowIndex].Cells[sIdMovMigra.Name].Value = t_Motivos_D[0].sIdMovMigratorio;
                                                DgHistorial.Rows[e.RowIndex].Cells[dFechaNacimiento.Name].Value = t_Motivos_D[0].dFechaNacimiento;
                                                DgHistorial.Rows[e.RowIndex].Cells[sIdPaisNacionalidadHisto.Name].Value = t_Motivos_D[0].sIdPaisNacionalidad;

                                                DgHistorial.Rows[e.RowIndex].Cells[sSexo.Name].Value = t_Motivos_D[0].sSexo;
                                                DgHistorial.Rows[e.RowIndex].Cells[nIdCalidadB.Name].Value = t_Motivos_D[0].nIdCalidad;
                                                DgHistorial.Rows[e.RowIndex].Cells[sIdDocumentoB.Name].Value = t_Motivos_D[0].sIdDocumento;
                                                DgHistorial.Rows[e.RowIndex].Cells[sNumeroDocB.Name].Value = t_Motivos_D[0].sNumeroDoc;
                                            }
                                            else
                                            {
                                                // Cancelling the picker leaves the row unchecked.
                                                MessageBox.Show("No se eligió el Movimiento Migratorio, recuerde que es obligatoria, Gracias", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                return;
                                            }
                                        }
                                        else if (t_AcompanaMovMigraDetalle.Count == 1)
                                        {
                                            //COMPARANDO QUE SEA EL MISMO TIPO
                                            if (t_AcompanaMovMigraDetalle[0].sTipo != sTipoMovimiento)
                                            {
                                                // Same five field checks against the minor's
                                                // settings, in the same order.
                                                MessageBox.Show("El 'Tipo de Movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //COMPARANDO QUE SEA EL MISMO DEPTO
                                            if (t_AcompanaMovMigraDetalle[0].sIdDependencia.Trim() != sDependenciaDigita.Trim())
                                            {
                                                // Trimmed comparison, as in the other flows.
                                                MessageBox.Show("La 'Dependencia' es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //COMPARANDO QUE SEA EL MISMO PAIS
                                            if (t_AcompanaMovMigraDetalle[0].sIdPaisMov != sPaisMovimiento)
                                            {
                                                MessageBox.Show("El 'País de movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //COMPARANDO QUE LA MISMA VIA DE TRANSPORTE
                                            if (t_AcompanaMovMigraDetalle[0].sIdViaTransporte != sIdViaTransporte_Env)
                                            {
                                                MessageBox.Show("La 'Via de Transporte' es distinta al del Menor de Edad ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //COMPARANDO QUE EL MISMO MODULO DIGITADOR DEL SIM
                                            if (t_AcompanaMovMigraDetalle[0].sIdModuloDigita != sIdModuloDigita_Env)
                                            {
                                                MessageBox.Show("El 'Módulo del SIM' donde se digita es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //PARA CONTROL DE SALIDA
                                            if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                                            {
                                                // Birth date of the single movement, used for the
                                                // CMP and MCM age check.
                                                dFechaNacimientoHistorial = t_AcompanaMovMigraDetalle[0].dFechaNacimiento;
                                                int nEdadHistorial = Funciones.CalcularEdad(dFechaNacimientoHistorial.Date, Globales.ServicioRemoto.FechaActual());
                                                // Only 13 or less can refuse here, since the
                                                // MenorEdadCatorce to MenorEdadDiecisiete band
                                                // accepts PADRE and MADRE, which is the only link
                                                // that reaches this flow.
                                                if (nEdadHistorial <= 13)
                                                {
                                                    MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    return;
                                                }
                                                else if (nEdadHistorial >= MenorEdadCatorce && nEdadHistorial <= MenorEdadDiecisiete)
                                                {
                                                    if (sVinculoSelecciona != "PADRE" && sVinculoSelecciona != "MADRE")
                                                    {
                                                        MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        return;
                                                    }
                                                }
                                                

                                                // Server time against the movement's control time,
                                                // as in the parent-selected flow.
                                                DateTime CurrentDate = Globales.ServicioRemoto.FechaActual();
                                                DateTime HistorialDate = t_AcompanaMovMigraDetalle[0].dFechaControl;

                                                DateTime HistorialDate2 = HistorialDate;
                                                TimeSpan nDiasTranscurridos = CurrentDate.Subtract(HistorialDate2);

                                                // Rounded minutes since the movement's control; a
                                                // negative value passes.
                                                int minutes = Convert.ToInt32(nDiasTranscurridos.TotalMinutes);

                                                if (CurrentDate.Date == HistorialDate2.Date)
                                                {
                                                    // Same day: more than 300 minutes is refused, so 301
                                                    // fails and 300 passes.
                                                    if (minutes > 300)
                                                    {
                                                        MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        return;
                                                    }
                                                }                                                    
                                                else if (CurrentDate.Date == HistorialDate2.Date.AddDays(MenorEdadUno))
                                                {
                                                    // MenorEdadUno days later: the same 300-minute limit
                                                    // applies to the whole elapsed span.
                                                    if (minutes > 300)
                                                    {
                                                        MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    // Any other date is refused.
                                                    MessageBox.Show("Elegir la fecha del control migratorio.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    return;
                                                }
                                            }
                                            //RECEPCION CONTROL MIGRATORIO
                                            if (sIdModuloDigita_Env == "SIM-RCM")
                                            {
                                                dFechaNacimientoHistorial = t_AcompanaMovMigraDetalle[0].dFechaNacimiento;
                                                // For RCM the age is again measured at
                                                // dFechaControls, and there is no time window.
                                                int nEdadHistorial = Funciones.CalcularEdad(dFechaNacimientoHistorial.Date, dFechaControls);
                                                if (nEdadHistorial <= 13)
                                                {
                                                    MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    return;
                                                }
                                                else if (nEdadHistorial >= MenorEdadCatorce && nEdadHistorial <= MenorEdadDiecisiete)
                                                {                                                    
                                                    if (sVinculoSelecciona != "PADRE" && sVinculoSelecciona != "MADRE")
                                                    {
                                                        MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        return;
                                                    }
                                                }
                                            }


                                            // The single movement's data goes into the row's
                                            // hidden cells, as in the other flows.
                                            DgHistorial.Rows[e.RowIndex].Cells[sIdMovMigra.Name].Value = t_AcompanaMovMigraDetalle[0].sIdMovMigratorio;
                                            DgHistorial.Rows[e.RowIndex].Cells[dFechaNacimiento.Name].Value = t_AcompanaMovMigraDetalle[0].dFechaNacimiento;
                                            DgHistorial.Rows[e.RowIndex].Cells[sIdPaisNacionalidadHisto.Name].Value = t_AcompanaMovMigraDetalle[0].sIdPaisNacionalidad;

                                            DgHistorial.Rows[e.RowIndex].Cells[sSexo.Name].Value = t_AcompanaMovMigraDetalle[0].sSexo;
                                            DgHistorial.Rows[e.RowIndex].Cells[nIdCalidadB.Name].Value = t_AcompanaMovMigraDetalle[0].nIdCalidad;
                                            DgHistorial.Rows[e.RowIndex].Cells[sIdDocumentoB.Name].Value = t_AcompanaMovMigraDetalle[0].sIdDocumento;
                                            DgHistorial.Rows[e.RowIndex].Cells[sNumeroDocB.Name].Value = t_AcompanaMovMigraDetalle[0].sNumeroDoc;

                                        }
                                        else
                                        {
                                            // No result for this parent row; it stays unchecked.
                                            MessageBox.Show("La persona a seleccionar no tiene movimiento migratorio con la fecha a Realizar el control migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }

                                        // The row becomes checked only after the query path
                                        // succeeds.
                                        DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                        oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = true;


                                    }
                                    else
                                    {
                                        // A non-parent link with nothing selected yet runs the
                                        // same query, picker and checks. Here the MenorEdadCatorce
                                        // to MenorEdadDiecisiete band does refuse, because the
                                        // link is never PADRE or MADRE on this path.
                                        uIdParentesco = (Guid)DgHistorial.Rows[e.RowIndex].Cells[ColuIdPersona.Name].Value;
                                        //CONSULTANDO A LA BASE DE DATOS PARA ELEGIR UN MOVIMIENTO MIGRATORIO
                                        AcompananteMovMigraDetalle o_AcompananteMovMigraDetalle = null;

                                        List<AcompananteMovMigraDetalle> t_AcompanaMovMigraDetalle = new List<AcompananteMovMigraDetalle>();

                                        o_AcompananteMovMigraDetalle = new AcompananteMovMigraDetalle();

                                        // Same filter code "13" and minor settings as in the other
                                        // two flows.
                                        o_AcompananteMovMigraDetalle.sTipo = "13";
                                        o_AcompananteMovMigraDetalle.uIdPersona = uIdParentesco;
                                        o_AcompananteMovMigraDetalle.sIdDependencia = sDependenciaDigita;
                                        o_AcompananteMovMigraDetalle.sTipoMov = sTipoMovimiento;
                                        o_AcompananteMovMigraDetalle.sIdPaisMov = sPaisMovimiento;
                                        //*** AGREGANDO PARAMETROS PARA BUSQUEDA EN EL SERVIDOR
                                        if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                                        {
                                            o_AcompananteMovMigraDetalle.sIdModuloDigita = sIdModuloDigita_Env;
                                        }

                                        o_AcompananteMovMigraDetalle.sIdViaTransporte = sIdViaTransporte_Env;
                                        // The RCM date filter works as in the other flows.
                                        if (sIdModuloDigita_Env == "SIM-RCM")
                                        {
                                            o_AcompananteMovMigraDetalle.dFechaControl = dFechaControls;
                                            o_AcompananteMovMigraDetalle.sIdModuloDigita = sIdModuloDigita_Env;
                                        }

                                        // The result count picks the path, exactly as above.
                                        t_AcompanaMovMigraDetalle = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(o_AcompananteMovMigraDetalle);

                                        if (t_AcompanaMovMigraDetalle.Count > 1)
                                        {
                                            string sTipoPer = "";
                                            DateTime mFechaControl = DateTime.Now;

                                            if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                                            {
                                                sTipoPer = "13";
                                                mFechaControl = DateTime.Now;
                                            }
                                            else if (sIdModuloDigita_Env == "SIM-RCM")
                                            {
                                                sTipoPer = "13";
                                                mFechaControl = dFechaControls;
                                            }

                                            // The picker receives a non-parent link here, which it
                                            // gets as its last argument.
                                            FrmOpcionAcompananteMovMigraCmp oFrmOpcionAcompananteMovMigraCmp = new FrmOpcionAcompananteMovMigraCmp(sTipoPer, sDependenciaDigita, sTipoMovimiento, sPaisMovimiento, sIdModuloDigita_Env, sIdViaTransporte_Env, mFechaControl, uIdParentesco, sVinculoSelecciona);
                                            DialogResult oDialog = oFrmOpcionAcompananteMovMigraCmp.ShowDialog();

                                            if (oDialog == DialogResult.OK)
                                            {
                                                t_Motivos_D.Clear();

                                                // Only element 0 of the returned list is used.
                                                t_Motivos_D = oFrmOpcionAcompananteMovMigraCmp.lstMotivoImpMovMig_D;

                                                DgHistorial.Rows[e.RowIndex].Cells[sIdMovMigra.Name].Value = t_Motivos_D[0].sIdMovMigratorio;
                                                DgHistorial.Rows[e.RowIndex].Cells[dFechaNacimiento.Name].Value = t_Motivos_D[0].dFechaNacimiento;
                                                DgHistorial.Rows[e.RowIndex].Cells[sIdPaisNacionalidadHisto.Name].Value = t_Motivos_D[0].sIdPaisNacionalidad;
                                                DgHistorial.Rows[e.RowIndex].Cells[sSexo.Name].Value = t_Motivos_D[0].sSexo;

                                                DgHistorial.Rows[e.RowIndex].Cells[nIdCalidadB.Name].Value = t_Motivos_D[0].nIdCalidad;
                                                DgHistorial.Rows[e.RowIndex].Cells[sIdDocumentoB.Name].Value = t_Motivos_D[0].sIdDocumento;
                                                DgHistorial.Rows[e.RowIndex].Cells[sNumeroDocB.Name].Value = t_Motivos_D[0].sNumeroDoc;
                                            }
                                            else
                                            {
                                                MessageBox.Show("No se eligió el Movimiento Migratorio, recuerde que es obligatoria, Gracias", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                return;
                                            }
                                        }
                                        else if (t_AcompanaMovMigraDetalle.Count == 1)
                                        {
                                            //COMPARANDO QUE SEA EL MISMO TIPO
                                            if (t_AcompanaMovMigraDetalle[0].sTipo != sTipoMovimiento)
                                            {
                                                MessageBox.Show("El 'Tipo de Movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //COMPARANDO QUE SEA EL MISMO DEPTO
                                            if (t_AcompanaMovMigraDetalle[0].sIdDependencia.Trim() != sDependenciaDigita.Trim())
                                            {
                                                MessageBox.Show("La 'Dependencia' es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //COMPARANDO QUE SEA EL MISMO PAIS
                                            if (t_AcompanaMovMigraDetalle[0].sIdPaisMov != sPaisMovimiento)
                                            {
                                                MessageBox.Show("El 'País de movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //COMPARANDO QUE LA MISMA VIA DE TRANSPORTE
                                            if (t_AcompanaMovMigraDetalle[0].sIdViaTransporte != sIdViaTransporte_Env)
                                            {
                                                MessageBox.Show("La 'Via de Transporte' es distinta al del Menor de Edad ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //COMPARANDO QUE EL MISMO MODULO DIGITADOR DEL SIM
                                            if (t_AcompanaMovMigraDetalle[0].sIdModuloDigita != sIdModuloDigita_Env)
                                            {
                                                MessageBox.Show("El 'Módulo del SIM' donde se digita es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            //PARA CONTROL DE SALIDA
                                            if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                                            {
                                                // CMP and MCM age at the server's current date.
                                                dFechaNacimientoHistorial = t_AcompanaMovMigraDetalle[0].dFechaNacimiento;
                                                int nEdadHistorial = Funciones.CalcularEdad(dFechaNacimientoHistorial.Date, Globales.ServicioRemoto.FechaActual());
                                                if (nEdadHistorial <= 13)
                                                {
                                                    MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    return;
                                                }
                                                else if (nEdadHistorial >= MenorEdadCatorce && nEdadHistorial <= MenorEdadDiecisiete)
                                                {                                                    
                                                    // For CMP and MCM this path shows a longer message
                                                    // that names the exception; the RCM check below
                                                    // shows the shorter message used in the other flows.
                                                    if (sVinculoSelecciona != "PADRE" && sVinculoSelecciona != "MADRE")
                                                    {
                                                        MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad. (A excepción que el menor de edad este entre los 14 y 17 años, y su vínculo sea como Padre o Madre de otro menor de edad.)", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        return;
                                                    }
                                                }
                                                

                                                // Same 300-minute window as in the other flows,
                                                // measured from the movement's control time to the
                                                // server time.
                                                DateTime CurrentDate = Globales.ServicioRemoto.FechaActual();
                                                DateTime HistorialDate = t_AcompanaMovMigraDetalle[0].dFechaControl;

                                                DateTime HistorialDate2 = HistorialDate;
                                                TimeSpan nDiasTranscurridos = CurrentDate.Subtract(HistorialDate2);

                                                int minutes = Convert.ToInt32(nDiasTranscurridos.TotalMinutes);

                                                // Same-day and MenorEdadUno-day cases share the
                                                // limit, and any other date is refused.
                                                if (CurrentDate.Date == HistorialDate2.Date)
                                                {
                                                    if (minutes > 300)
                                                    {
                                                        MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        return;
                                                    }
                                                }                                                    
                                                else if (CurrentDate.Date == HistorialDate2.Date.AddDays(MenorEdadUno))
                                                {
                                                    if (minutes > 300)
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
                                            //RECEPCION CONTROL MIGRATORIO
                                            if (sIdModuloDigita_Env == "SIM-RCM")
                                            {
                                                dFechaNacimientoHistorial = t_AcompanaMovMigraDetalle[0].dFechaNacimiento;
                                                // RCM age at the control date; on this path a link
                                                // that is neither PADRE nor MADRE is refused inside
                                                // the MenorEdadCatorce to MenorEdadDiecisiete band.
                                                int nEdadHistorial = Funciones.CalcularEdad(dFechaNacimientoHistorial.Date, dFechaControls);
                                                if (nEdadHistorial <= 13)
                                                {
                                                    MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    return;
                                                }
                                                else if (nEdadHistorial >= MenorEdadCatorce && nEdadHistorial <= MenorEdadDiecisiete)
                                                {
                                                    if (sVinculoSelecciona != "PADRE" && sVinculoSelecciona != "MADRE")
                                                    {
                                                        MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        return;
                                                    }                                        
                                                }     
                                            }


                                            // All checks passed, so the movement's data is copied
                                            // into the row's hidden cells.
                                            DgHistorial.Rows[e.RowIndex].Cells[sIdMovMigra.Name].Value = t_AcompanaMovMigraDetalle[0].sIdMovMigratorio;
                                            DgHistorial.Rows[e.RowIndex].Cells[dFechaNacimiento.Name].Value = t_AcompanaMovMigraDetalle[0].dFechaNacimiento;
                                            DgHistorial.Rows[e.RowIndex].Cells[sIdPaisNacionalidadHisto.Name].Value = t_AcompanaMovMigraDetalle[0].sIdPaisNacionalidad;

                                            DgHistorial.Rows[e.RowIndex].Cells[sSexo.Name].Value = t_AcompanaMovMigraDetalle[0].sSexo;
                                            DgHistorial.Rows[e.RowIndex].Cells[nIdCalidadB.Name].Value = t_AcompanaMovMigraDetalle[0].nIdCalidad;
                                            DgHistorial.Rows[e.RowIndex].Cells[sIdDocumentoB.Name].Value = t_AcompanaMovMigraDetalle[0].sIdDocumento;
                                            DgHistorial.Rows[e.RowIndex].Cells[sNumeroDocB.Name].Value = t_AcompanaMovMigraDetalle[0].sNumeroDoc;

                                        }
                                        else
                                        {
                                            MessageBox.Show("La persona a seleccionar no tiene movimiento migratorio con la fecha a Realizar el control migratorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }

                                        // Checked in the grid and in the list only after success.
                                        DgHistorial.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                        oAcompananteSeleccionado.Find(x => x.uIdPersona == uIdParentesco).bSelecciona = true;
                                        
                                    }
                                }                                    
                            }
                        }
                    }
                    else
                    {
                        // Runs a personal-data lookup for the row's person, keyed on the row's
                        // visible and hidden cells.
                        if (DgHistorial.Columns[e.ColumnIndex].Name == "OblevanAcompPeru")
                        {

                            //AQUI CONSULTAMOS SI TIENE FOTO Y DATOS OBLEVAN.....

                            string sPaisNacionalidadHisto = (string)DgHistorial.Rows[e.RowIndex].Cells[sIdPaisNacionalidadHisto.Name].Value;

                            // Any nationality value other than exactly "PER", null included, stops
                            // the lookup before any server work.
                            if (sPaisNacionalidadHisto != "PER")
                            {
                                MessageBox.Show("La persona seleccionada NO es Peruano", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }


                            // The parameters come from the row's cells; each cast needs a value of
                            // the matching type (Guid, int for nIdTipoVinculo and nIdCalidadB,
                            // DateTime for the birth date), or unboxing throws.
                            AcompananteMovMigraDetalle o_Dni_Parametros2 = new AcompananteMovMigraDetalle();

                            o_Dni_Parametros2.uIdPersona = (Guid)DgHistorial.Rows[e.RowIndex].Cells[ColuIdPersona.Name].Value;
                            o_Dni_Parametros2.nIdTipoVinculo = (int)DgHistorial.Rows[e.RowIndex].Cells[nIdTipoVinculo.Name].Value;

                            // The nationality is taken from the same cell already checked against
                            // "PER".
                            o_Dni_Parametros2.sIdPaisNacionalidad = (string)DgHistorial.Rows[e.RowIndex].Cells[sIdPaisNacionalidadHisto.Name].Value;//"PER"

                            //AQUI SE PASA LOS PARAMETROS - DEL FORMULARIO
                            o_Dni_Parametros2.sPaterno = (string)DgHistorial.Rows[e.RowIndex].Cells[sPaterno.Name].Value;
                            o_Dni_Parametros2.sMaterno = (string)DgHistorial.Rows[e.RowIndex].Cells[sMaterno.Name].Value;
                            o_Dni_Parametros2.sNombres = (string)DgHistorial.Rows[e.RowIndex].Cells[sNombre.Name].Value;

                            // Birth date, sex, nIdCalidadB and the document cells are the hidden
                            // cells a Seleccionar selection writes.
                            o_Dni_Parametros2.dFechaNacimiento = (DateTime)DgHistorial.Rows[e.RowIndex].Cells[dFechaNacimiento.Name].Value;
                            o_Dni_Parametros2.sSexo = (string)DgHistorial.Rows[e.RowIndex].Cells[sSexo.Name].Value;
                            //***OTROS PARAMETROS
                            o_Dni_Parametros2.nIdCalidad = (int)DgHistorial.Rows[e.RowIndex].Cells[nIdCalidadB.Name].Value;
                            o_Dni_Parametros2.sIdDocumento = (String)DgHistorial.Rows[e.RowIndex].Cells[sIdDocumentoB.Name].Value;
                            o_Dni_Parametros2.sNumeroDoc = (string)DgHistorial.Rows[e.RowIndex].Cells[sNumeroDocB.Name].Value;
                            

                            // Link type 1 reads the fields ending in Pat_Acomp_Indv_30, type 2
                            // reads Mat_Acomp_Indv_31, and types 3 and 4 read
                            // OtrosApod_Acomp_Indv_32. Each group is read right after
                            // Buscar_Oblevan_Individual returns.
                            if ((int)DgHistorial.Rows[e.RowIndex].Cells[nIdTipoVinculo.Name].Value == 1)
                            {
                                // The call's outcome is read from form fields it sets.
                                // Memoria_Localizable_Persona_Acomp_33_Indv equal to 1 takes
                                // priority over the group-30 flag.
                                Buscar_Oblevan_Individual(o_Dni_Parametros2);

                                // A person flag of 1 always shows sm_Rpta_Oblevan_Për_Indiv_aviso;
                                // the warning form opens only when Memoria_Fallecido_Indiv is also
                                // 1.
                                if (Memoria_Localizable_Persona_Acomp_33_Indv == 1)
                                {

                                    MessageBox.Show(sm_Rpta_Oblevan_Për_Indiv_aviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    if (Memoria_Fallecido_Indiv == 1)
                                    {
                                        // The warning form receives the six group-30 Memoria
                                        // values left by the lookup.
                                        FrmAcompananteMenEdadAviso oFrmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_Pat_Acomp_Indv_30, Memoria_Pat_Acomp_Indv_30_FechNac,
                                            Memoria_oAcompanante_Pat_Acomp_Indv_30, Memoria_Pat_Acomp_Indv_30_TipoVinculo, Memoria_Pat_Acomp_Indv_30_AviPrincipal,
                                            Memoria_Pat_Acomp_Indv_30_DatosDNIHijos);
                                        // ShowDialog(this) makes this form the owner and blocks
                                        // until the warning form closes.
                                        oFrmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal;
                                        oFrmAcompananteMenEdadAviso.ShowDialog(this);

                                    }
                                }
                                else if (Memoria_Localizable_Pat_Acomp_30_Indv == 1)
                                {
                                    // When the person flag is not 1 but the group-30 flag is 1,
                                    // the warning form opens without the text notice first.
                                    FrmAcompananteMenEdadAviso oFrmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_Pat_Acomp_Indv_30, Memoria_Pat_Acomp_Indv_30_FechNac,
                                        Memoria_oAcompanante_Pat_Acomp_Indv_30, Memoria_Pat_Acomp_Indv_30_TipoVinculo, Memoria_Pat_Acomp_Indv_30_AviPrincipal,
                                        Memoria_Pat_Acomp_Indv_30_DatosDNIHijos);
                                    oFrmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal;
                                    oFrmAcompananteMenEdadAviso.ShowDialog(this);

                                }
                                else if (Memoria_Localizable_Pat_Acomp_30_Indv == 2)
                                {
                                    // A group-30 flag of 2 shows only the main notice text; any
                                    // other flag value shows nothing.
                                    MessageBox.Show(Memoria_Pat_Acomp_Indv_30_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                            }

                            // These are separate if statements, not else-if chains, and the link
                            // cell is read again for each test. A cell holds one value, so at most
                            // one lookup runs per click, and link types outside 1 to 4 run none.
                            if ((int)DgHistorial.Rows[e.RowIndex].Cells[nIdTipoVinculo.Name].Value == 2)
                            {
                                // Same lookup; the group-31 fields are read afterwards.
                                Buscar_Oblevan_Individual(o_Dni_Parametros2);

                                if (Memoria_Localizable_Persona_Acomp_33_Indv == 1)
                                {

                                    // Person flag 1 takes priority here as well, with the warning
                                    // form only when Memoria_Fallecido_Indiv is 1.
                                    MessageBox.Show(sm_Rpta_Oblevan_Për_Indiv_aviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    if (Memoria_Fallecido_Indiv == 1)
                                    {
                                        FrmAcompananteMenEdadAviso oFrmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_Mat_Acomp_Indv_31, Memoria_Mat_Acomp_Indv_31_FechNac,
                                            Memoria_oAcompanante_Mat_Acomp_Indv_31, Memoria_Mat_Acomp_Indv_31_TipoVinculo, Memoria_Mat_Acomp_Indv_31_AviPrincipal,
                                            Memoria_Mat_Acomp_Indv_31_DatosDNIHijos);
                                        oFrmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal;
                                        oFrmAcompananteMenEdadAviso.ShowDialog(this);

                                    }
                                }
                                else if (Memoria_Localizable_Mat_Acomp_31_Indv == 1)
                                {
                                    // Group-31 flag 1 opens the warning form with the six group-31
                                    // values.
                                    FrmAcompananteMenEdadAviso oFrmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_Mat_Acomp_Indv_31, Memoria_Mat_Acomp_Indv_31_FechNac,
                                        Memoria_oAcompanante_Mat_Acomp_Indv_31, Memoria_Mat_Acomp_Indv_31_TipoVinculo, Memoria_Mat_Acomp_Indv_31_AviPrincipal,
                                        Memoria_Mat_Acomp_Indv_31_DatosDNIHijos);
                                    oFrmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal;
                                    oFrmAcompananteMenEdadAviso.ShowDialog(this);
                                }
                                else if (Memoria_Localizable_Mat_Acomp_31_Indv == 2)
                                {
                                    // Group-31 flag 2 shows the main notice text only.
                                    MessageBox.Show(Memoria_Mat_Acomp_Indv_31_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }

                            // Link types 3 and 4 share one lookup and read the group-32 fields.
                            if ((int)DgHistorial.Rows[e.RowIndex].Cells[nIdTipoVinculo.Name].Value == 3 || (int)DgHistorial.Rows[e.RowIndex].Cells[nIdTipoVinculo.Name].Value == 4)
                            {
                                // Same lookup call as for types 1 and 2.
                                Buscar_Oblevan_Individual(o_Dni_Parametros2);

                                if (Memoria_Localizable_Persona_Acomp_33_Indv == 1)
                                {

                                    // Person flag 1 shows the text notice first; the warning form
                                    // follows only when Memoria_Fallecido_Indiv is 1.
                                    MessageBox.Show(sm_Rpta_Oblevan_Për_Indiv_aviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    if (Memoria_Fallecido_Indiv == 1)
                                    {
                                        // The six arguments are the group-32 Memoria fields,
                                        // passed under the names they have on the form.
                                        FrmAcompananteMenEdadAviso oFrmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_OtrosApod_Acomp_Indv_32, Memoria_OtrosApod_Acomp_Indv_32_FechNac,
                                            Memoria_oAcompanante_Mat_Acomp_Indv_32, Memoria_OtrosApod_Acomp_Indv_32_TipoVinculo, Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal,
                                            Memoria_Pat_Acomp_Indv_32_DatosDNIHijos);
                                        oFrmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal;
                                        oFrmAcompananteMenEdadAviso.ShowDialog(this);

                                    }

                                }
                                else if (Memoria_Localizable_OtrosApod_Acomp_32_Indv == 1)
                                {
                                    // Group-32 flag 1 opens the warning form directly.
                                    FrmAcompananteMenEdadAviso oFrmAcompananteMenEdadAviso = new FrmAcompananteMenEdadAviso(Memoria_xPersona_OtrosApod_Acomp_Indv_32, Memoria_OtrosApod_Acomp_Indv_32_FechNac,
                                        Memoria_oAcompanante_Mat_Acomp_Indv_32, Memoria_OtrosApod_Acomp_Indv_32_TipoVinculo, Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal,
                                        Memoria_Pat_Acomp_Indv_32_DatosDNIHijos);
                                    oFrmAcompananteMenEdadAviso.WindowState = FormWindowState.Normal;
                                    oFrmAcompananteMenEdadAviso.ShowDialog(this);

                                }
                                else if (Memoria_Localizable_OtrosApod_Acomp_32_Indv == 2)
                                {
                                    // Group-32 flag 2 shows only the main notice text.
                                    MessageBox.Show(Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }

                        }
                    }
            }
        }

    }
}
