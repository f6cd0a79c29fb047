/*
 * Validates and records companions for a traveller in a Windows Forms dialog.
 * AgregarNuevoAcompanante reads the vínculo typed in TxtDescripcionVinculo and the checked row in
 * DgPasajero. It then runs a chain of checks, each of which shows a MessageBox and stops at its
 * first failure. On success it adds the matching itinerary entry to oAcompananteSeleccionado and a
 * row to DgHistorial. Helper scans return data from the first checked DgPasajero row, and
 * VerificaSeleccionados recomputes the shared bPadreSeleccionado, bMadreSeleccionado and
 * bOtroSeleccionado flags from DgHistorial just before they are read. CargaMovimientoMigratorio
 * fills DgMovMigra from the remote service, and DevuelveResultado hands oGuardaFinal back to the
 * caller.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using System.Web.Services.Protocols;

#endregion

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmpExtranjero : Form
    {
        #region Metodos Privados

        /// <summary>
        /// Agrega un Acompañante a la Lista de Acompañantes
        /// </summary>
        private void AgregarNuevoAcompanante()
        {
            // Rows.Count cannot be negative, so an empty DgPasajero only reaches the message in
            // the trailing else-if branch and every other count goes through the checks below.
            if (DgPasajero.Rows.Count > 0)
            {
                AcompananteMovMigraDetalle oAgregadoPasajero = new AcompananteMovMigraDetalle();
                // Trimmed so that a description of only spaces counts as empty and surrounding
                // blanks do not affect the comparisons with "MADRE" and "PADRE", which stay
                // case-sensitive.
                string sVinculo = this.TxtDescripcionVinculo.Text.Trim();

                #region "Restricciones"

                // An empty vínculo moves focus to TxtCodigoVinculo, the code field, not to the
                // description field that was checked.
                if (sVinculo == "")
                {
                    MessageBox.Show("Deberá Seleccionar un Tipo de Vínculo", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TxtCodigoVinculo.Focus();
                    return;
                }

                // These two lookups block only a second MADRE or a second PADRE already stored in
                // oAcompananteSeleccionado. Any other vínculo passes them and is judged by the
                // flags taken from DgHistorial below.
                oAgregadoPasajero = oAcompananteSeleccionado.Find(x => x.sVinculo == "MADRE");
                if (oAgregadoPasajero != null)
                {
                    if (oAgregadoPasajero.sVinculo == sVinculo)
                    {
                        MessageBox.Show("Ya se encuentrá registrado un Acompañanate con el Vínculo de " + sVinculo, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                oAgregadoPasajero = oAcompananteSeleccionado.Find(x => x.sVinculo == "PADRE");
                if (oAgregadoPasajero != null)
                {
                    if (oAgregadoPasajero.sVinculo == sVinculo)
                    {
                        MessageBox.Show("Ya se encuentrá registrado un Acompañanate con el Vínculo de " + sVinculo, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Recomputes the three flags from the rows checked in DgHistorial. The rules that
                // follow read those flags, so this call must come before them.
                VerificaSeleccionados();

                // Among the checked DgHistorial rows, these rules allow at most one father plus
                // one mother, or one relative who is neither. With PADRE checked only MADRE may
                // follow, and with MADRE checked only PADRE may follow. Once another kind of
                // relative is checked, nothing more can be added.
                if (bPadreSeleccionado && bMadreSeleccionado)
                {
                    MessageBox.Show("Ya se encuentrá seleccionados Padre y Madre", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (bPadreSeleccionado && sVinculo != "MADRE")
                {
                    MessageBox.Show("Ya se encuentrá seleccionado el Padre, solo podrá seleccionar a la Madre", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (bMadreSeleccionado && sVinculo != "PADRE")
                {
                    MessageBox.Show("Ya se encuentrá seleccionado la Madre, solo podrá seleccionar el Padre", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (bOtroSeleccionado)
                {
                    MessageBox.Show("Ya se encuentrá seleccionado un familiar distinto a MADRE Y PADRE, No se podrá agregar otro familiar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Empty when no DgPasajero row is checked, which leads to the message in the else
                // branch of this block. As a side effect, every null Sel cell in the grid becomes
                // false.
                string sCodigoMovMigra = EncontraRegistroSeleccionado();
                if (sCodigoMovMigra != "")
                {
                    // Every checked row, not just the first, must match the form's movement type,
                    // dependency (compared trimmed), movement country, transport route and module,
                    // and must pass the age rule. The first mismatch stops the method.
                    for (int i = 0; i < DgPasajero.Rows.Count; i++)
                    {
                        if (DgPasajero.Rows[i].Cells["Sel"].Value == null)
                        {
                            DgPasajero.Rows[i].Cells["Sel"].Value = false;
                        }

                        // The bool cast relies on the null cells having just been set to false; a
                        // Sel cell holding any other non-bool value would throw here.
                        bool bSeleccionado = (bool)DgPasajero.Rows[i].Cells["Sel"].Value;
                        if (bSeleccionado)
                        {
                            // Convert.ToString turns a null cell into an empty string, so a
                            // missing grid value is compared as "" against the form's value.
                            if (Convert.ToString(DgPasajero.Rows[i].Cells["sTipoB"].Value) != sTipoMovimiento)
                            {
                                MessageBox.Show("El 'Tipo de Movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            if (Convert.ToString(DgPasajero.Rows[i].Cells["sIdDependenciaB"].Value).Trim() != sDependenciaDigita.Trim())
                            {
                                MessageBox.Show("La 'Dependencia' es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            if (Convert.ToString(DgPasajero.Rows[i].Cells["sIdPaisMovB"].Value) != sPaisMovimiento)
                            {
                                MessageBox.Show("El 'País de movimiento' es distinto al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            if (Convert.ToString(DgPasajero.Rows[i].Cells["sIdViaTransporteB"].Value) != sIdViaTransporte_Env)
                            {
                                MessageBox.Show("La 'Via de Transporte' es distinta al del Menor de Edad ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            if (Convert.ToString(DgPasajero.Rows[i].Cells["sIdModuloDigitaB"].Value) != sIdModuloDigita_Env)
                            {
                                MessageBox.Show("El 'Módulo del SIM' donde se digita es distinta al del Menor de Edad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            // For SIM-CMP and SIM-MCM the companion's age is taken at the server's
                            // current date, and for SIM-RCM at dFechaControls. An age of 13 or
                            // less is refused, 14 to 17 is accepted only as PADRE or MADRE, and 18
                            // or more passes. For example, a 16-year-old entered with any other
                            // vínculo is refused.
                            if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                            {
                                // The birth date cell is converted to text and read with
                                // DateTime.Parse, so it must hold a parseable date. A null cell or
                                // bad text throws an exception instead of showing a message.
                                int nEdadAcompa = Funciones.CalcularEdad(DateTime.Parse(Convert.ToString(DgPasajero.Rows[i].Cells["dFechaNacimientoB"].Value)).Date, Globales.ServicioRemoto.FechaActual());
                                if (nEdadAcompa <= 13)
                                {
                                    MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return;
                                }
                                else if ((nEdadAcompa >= 14) && (nEdadAcompa <= 17))
                                {
                                    if ((sVinculo != "PADRE") && (sVinculo != "MADRE"))
                                    {
                                        MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                }
                            }
                            if (sIdModuloDigita_Env == "SIM-RCM")
                            {
                                int nEdadAcompa = Funciones.CalcularEdad(DateTime.Parse(Convert.ToString(DgPasajero.Rows[i].Cells["dFechaNacimientoB"].Value)).Date, dFechaControls);
                                if (nEdadAcompa <= 13)
                                {
                                    MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return;
                                }
                                else if ((nEdadAcompa >= 14) && (nEdadAcompa <= 17))
                                {
                                    if ((sVinculo != "PADRE") && (sVinculo != "MADRE"))
                                    {
                                        MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    //Debe existir un movimiento migratorio en CMP-RCM que sea menor o igual a Salida
                    if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                    {
                        // This sentinel is replaced by the first row's date when i is 0, and the
                        // outer Rows.Count check guarantees that row exists.
                        DateTime dFechaControloMenor = Convert.ToDateTime("1900/01/01");
                        string sIdModuloDigita = "";
                        string MovMigraMenor = "";
                        int bModuloIndicadoEncontrado = 0;

                        //Buscar la fecha máxima que tiene el MM de la persona
                        for (int i = 0; i < DgPasajero.Rows.Count; i++)
                        {
                            // This pass covers all rows, checked or not. dFechaControloMenor ends
                            // as the latest dFechaControlB in the grid, while sIdModuloDigita and
                            // MovMigraMenor are overwritten with each row's values. The casts
                            // expect a DateTime and strings in those cells.
                            if (i == 0)
                            {
                                dFechaControloMenor = ((DateTime)DgPasajero.Rows[i].Cells["dFechaControlB"].Value);
                                sIdModuloDigita = (string)DgPasajero.Rows[i].Cells["sIdModuloDigitaB"].Value;
                                MovMigraMenor = (string)DgPasajero.Rows[i].Cells["sTipoB"].Value;
                            }
                            else
                            {
                                if ((DateTime)DgPasajero.Rows[i].Cells["dFechaControlB"].Value >= dFechaControloMenor)
                                {
                                    dFechaControloMenor = ((DateTime)DgPasajero.Rows[i].Cells["dFechaControlB"].Value);
                                }
                                sIdModuloDigita = (string)DgPasajero.Rows[i].Cells["sIdModuloDigitaB"].Value;
                                MovMigraMenor = (string)DgPasajero.Rows[i].Cells["sTipoB"].Value;
                            }

                            //si seleccionó CMP o MCM, el menor debe tener un movimiento CMP_RCM en los movimientos migratorios
                            if ((sIdModuloDigita == "SIM-RCM") && (bModuloIndicadoEncontrado == 0) && (MovMigraMenor == sTipoMovimiento))
                            {
                                // Set once any row carries module SIM-RCM with the same type as
                                // sTipoMovimiento; later rows cannot clear it.
                                bModuloIndicadoEncontrado = 1;
                            }
                        }


                        // Without such a row, the checked row must carry the latest control date
                        // in the grid. Example: with rows dated 08:00 and 12:00 and the 08:00 row
                        // checked, 12:00 > 08:00, so the row is refused. A checked row tied with
                        // the latest date passes because the comparison is strict.
                        if (bModuloIndicadoEncontrado == 0)//encontrar que la fecha que digito es menor igual al último movimiento migratorio del menor. Esto solo será cuando el el menor se vincula en controles migratorios
                        {
                            // Falls back to 1900/01/01 only if no row is checked, but a checked
                            // row exists here because the earlier EncontraRegistroSeleccionado
                            // result was not empty.
                            DateTime FechaInicial = Convert.ToDateTime("1900/01/01");
                            for (int i = 0; i < DgPasajero.Rows.Count; i++)
                            {
                                if (DgPasajero.Rows[i].Cells["Sel"].Value == null)
                                {
                                    DgPasajero.Rows[i].Cells["Sel"].Value = false;
                                }

                                bool bSeleccionado = (bool)DgPasajero.Rows[i].Cells["Sel"].Value;
                                if (bSeleccionado)
                                {
                                    FechaInicial = (DateTime)DgPasajero.Rows[i].Cells["dFechaControlB"].Value;
                                    break;
                                }
                            }

                            if (dFechaControloMenor > FechaInicial)
                            {
                                MessageBox.Show("La Fecha elegida es menor al último movimiento migratorio de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                        }




                        // The window runs from the checked row's control date to the server's
                        // current time. nMinutosDiferencia is TotalMinutes rounded by
                        // Convert.ToInt32 to the nearest whole minute.
                        DateTime dFechaActual = Globales.ServicioRemoto.FechaActual();
                        DateTime dFechaControl = EncuentraRegistroSeleccionado_FechaControl();

                        DateTime fechabase = dFechaControl;
                        TimeSpan ts = dFechaActual.Subtract(fechabase);
                        int nMinutosDiferencia = Convert.ToInt32(ts.TotalMinutes);
                        // Only a current date on the control's day or the next day is accepted,
                        // and in both cases at most 300 minutes may have passed. Example: a
                        // control at 22:00 checked at 02:30 the next day gives 270 and passes,
                        // while 03:10 gives 310 and is refused. A control later the same day gives
                        // a negative difference and passes; older or future dates fall to the last
                        // branch.
                        if (dFechaActual.Date == fechabase.Date)
                        {
                            if (nMinutosDiferencia > 300)
                            {
                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                        }
                        else if (dFechaActual.Date == fechabase.Date.AddDays(1))
                        {
                            if (nMinutosDiferencia > 300)
                            {
                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Elegir la fecha del control migratorio.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    // If the checked code is not in oListaItinerario, the method ends with no
                    // message and no change.
                    oAgregadoPasajero = oListaItinerario.Find(x => x.sIdMovMigratorio == sCodigoMovMigra);
                    if (oAgregadoPasajero != null)
                    {
                        /***************************************************************************/
                        //encuentra si ya viajo la persona que se quiere ingresar como acompañante //
                        /***************************************************************************/
                        oAgregadoPasajero = oAcompananteSeleccionado.Find(x => x.uIdPersona == oAgregadoPasajero.uIdPersona);
                        // Refuses a person whose uIdPersona is already in
                        // oAcompananteSeleccionado, whatever vínculo is now chosen.
                        if (oAgregadoPasajero != null)
                        {
                            MessageBox.Show("La persona a seleccionar ya se encuentra registrada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        //recupera datos de la persona que se quiere guardar como pasajero para guardar en otro dataTable
                        oAgregadoPasajero = oListaItinerario.Find(x => x.sIdMovMigratorio == sCodigoMovMigra);
                        // The lookup is repeated because the duplicate search left
                        // oAgregadoPasajero null. The entry then starts unchecked and takes its
                        // vínculo code from TxtCodigoVinculo.Tag. Convert.ToInt32 gives 0 for a
                        // null Tag and throws for non-numeric text.
                        oAgregadoPasajero.bSelecciona = false;
                        oAgregadoPasajero.nIdTipoVinculo = Convert.ToInt32(TxtCodigoVinculo.Tag);
                        oAgregadoPasajero.sVinculo = TxtDescripcionVinculo.Text.Trim();
                        oAgregadoPasajero.sIdMovMigratorio = sCodigoMovMigra;

                        // Peruvian nationals must pass Buscar_Oblevan_Individual_B before being
                        // recorded. A false result leaves the list and the grid unchanged.
                        if(oAgregadoPasajero.sIdPaisNacionalidad == "PER" )
                        {
                            if (!Buscar_Oblevan_Individual_B(oAgregadoPasajero, "A"))
                            {
                                return;
                            }
                        }                        

                        // oAcompananteSeleccionado and DgHistorial each gain one entry only after
                        // every check has passed, including the PER check above.
                        oAcompananteSeleccionado.Add(oAgregadoPasajero);

                        // Arguments must follow DgHistorial's column order, so any change to the
                        // grid's columns has to be matched here. The ninth value marks PER
                        // nationals as "OBLEVAN-Peruano".
                        DgHistorial.Rows.Add(oAgregadoPasajero.uIdPersona, oAgregadoPasajero.bSelecciona, oAgregadoPasajero.sPaterno, oAgregadoPasajero.sMaterno, oAgregadoPasajero.sNombres, oAgregadoPasajero.nIdTipoVinculo,
                            oAgregadoPasajero.sVinculo, oAgregadoPasajero.sIdPaisNacionalidad, oAgregadoPasajero.sIdPaisNacionalidad == "PER" ? "OBLEVAN-Peruano" : "NO SE UTILIZA", "Visualizar", oAgregadoPasajero.sIdMovMigratorio, oAgregadoPasajero.sSexo, oAgregadoPasajero.dFechaNacimiento,oAgregadoPasajero.nIdCalidad,oAgregadoPasajero.sIdDocumento,oAgregadoPasajero.sNumeroDoc);

                        // Both calls run only after a successful add and are skipped on every
                        // refusal.
                        LlamaTabPasajero(TabHistorial);
                        DesHabilitarTodo();
                    }
                }
                else
                {
                    // Reached when EncontraRegistroSeleccionado returned an empty code, as it does
                    // when no row is checked.
                    MessageBox.Show("Debe seleccionar a una persona Acompañante del listado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                #endregion
            }
            else if (DgPasajero.Rows.Count == 0)
            {
                MessageBox.Show("El listado de personas acompañantes está vacio, buscar a una persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns the sIdMovMigratorio of the first checked DgPasajero row, or an empty string
        /// when none is checked. Null Sel cells are set to false along the way so the bool cast
        /// works, which writes to the grid.
        /// </summary>
        private string EncontraRegistroSeleccionado()
        {
            string CodMovMigSeleccionao = "";
            for (int i = 0; i < DgPasajero.Rows.Count; i++)
            {
                if (DgPasajero.Rows[i].Cells["Sel"].Value == null)
                {
                    DgPasajero.Rows[i].Cells["Sel"].Value = false;
                }

                bool bSeleccionado = (bool)DgPasajero.Rows[i].Cells["Sel"].Value;
                if (bSeleccionado)
                {
                    CodMovMigSeleccionao = (string)DgPasajero.Rows[i].Cells["sIdMovMigratorio"].Value;
                    break;
                }
            }

            return CodMovMigSeleccionao;
        }

        /// <summary>
        /// Runs the same scan as EncontraRegistroSeleccionado but returns the first checked row's
        /// dFechaControlB. With no checked row it returns 1900/01/01, which the time window in
        /// AgregarNuevoAcompanante sends to its last branch.
        /// </summary>
        private DateTime EncuentraRegistroSeleccionado_FechaControl()
        {
            DateTime FechaControl = Convert.ToDateTime("1900/01/01");
            for (int i = 0; i < DgPasajero.Rows.Count; i++)
            {
                if (DgPasajero.Rows[i].Cells["Sel"].Value == null)
                {
                    DgPasajero.Rows[i].Cells["Sel"].Value = false;
                }

                bool bSeleccionado = (bool)DgPasajero.Rows[i].Cells["Sel"].Value;
                if (bSeleccionado)
                {
                    FechaControl = (DateTime)DgPasajero.Rows[i].Cells["dFechaControlB"].Value;
                    break;
                }
            }

            return FechaControl;
        }

        /// <summary>
        /// Obtiene el Vínculo seleccionado del Historial
        /// </summary>
        /// <returns></returns>
        private string VinculoSeleccionadoHistorial()
        {
            // Unlike the DgPasajero scans, this loop does not replace null values first, so every
            // Seleccionar cell must already hold a bool. Returns the first checked row's Vinculo,
            // or an empty string if none is checked.
            string sVinculo = "";
            for (int i = 0; i < DgHistorial.Rows.Count; i++)
            {
                bool bSeleccionado = (bool)DgHistorial.Rows[i].Cells["Seleccionar"].Value;
                if (bSeleccionado)
                {
                    sVinculo = (string)DgHistorial.Rows[i].Cells["Vinculo"].Value;
                    break;
                }
            }

            return sVinculo;
        }

        /// <summary>
        /// Valida si ya se seleccionaron el padre, la madre u otro familiar
        /// </summary>
        private void VerificaSeleccionados()
        {
            // The flags are reset on each call so they reflect only the rows checked at this
            // moment.
            bMadreSeleccionado = false;
            bPadreSeleccionado = false;
            bOtroSeleccionado = false;

            //puede que allá mas de una  persona pero el criterio de busqueda sea como si solo hay un pasajero
            for (int i = 0; i < DgHistorial.Rows.Count; i++)
            {
                bool bSeleccionado = (bool)DgHistorial.Rows[i].Cells["Seleccionar"].Value;
                if (bSeleccionado)
                {
                    if ((string)DgHistorial.Rows[i].Cells["Vinculo"].Value == "MADRE")
                    {
                        bMadreSeleccionado = true;
                    }
                    else if ((string)DgHistorial.Rows[i].Cells["Vinculo"].Value == "PADRE")
                    {
                        bPadreSeleccionado = true;
                    }
                    else
                    {
                        bOtroSeleccionado = true;
                    }
                }

                // Stops once both parents are found, so later rows are not read and
                // bOtroSeleccionado can stay false. AgregarNuevoAcompanante refuses that state
                // anyway because both parent flags are set.
                if (bMadreSeleccionado && bPadreSeleccionado)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Carga Movimientos Migratorios en un Grid por Persona
        /// </summary>
        /// <param name="uIdPersonaAcompanante">Código de la Persona Acompañante</param>
        private void CargaMovimientoMigratorio(Guid uIdPersonaAcompanante)
        {
            // Builds a filter from the form's uIdPersona and the given companion, with sTipo fixed
            // to "05", and binds the service's result to DgMovMigra. AutoGenerateColumns is turned
            // off first so only the grid's own columns show. If the service call throws,
            // DataSource is not reassigned and the exception goes to SimException.LanzarError.
            List<AcompananteMovMigra> Lista = new List<AcompananteMovMigra>();
            try
            {
                DgMovMigra.AutoGenerateColumns = false;
                AcompananteMovMigra oMovMigra = new AcompananteMovMigra();
                oMovMigra.sTipo = "05";
                oMovMigra.uIdPersona = uIdPersona;
                oMovMigra.uIdPersonaAcom = uIdPersonaAcompanante;

                Lista = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorialMovimiento(oMovMigra);

                DgMovMigra.DataSource = Lista;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Devuelve la colección de acompañantes seleccionados
        /// </summary>
        /// <returns></returns>
        public AcompananteMovMigra DevuelveResultado()
        {
            // Returns the single AcompananteMovMigra held in oGuardaFinal at the time of the call,
            // not a list.
            return oGuardaFinal;
        }

        #endregion
    }
}
