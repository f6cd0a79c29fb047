/*
 * Lets the user pick companions for a person's migratory movement and shows them in two grids:
 * DgPasajero lists candidate movements found with that person's itinerary filters, and DgHistorial
 * lists the companions chosen so far. One AsignaVaribles overload has to run first, because the
 * person id, movement type, dependency, country, transport via, module and control date it stores
 * drive both the service queries and every row check. CargaHistorialListaAcompanante puts the
 * companions already on record into oAcompananteSeleccionado, and
 * CargaHistorialListaPasajeroItinerario loads the candidates into oListaItinerario. LlenarGrid
 * redraws DgHistorial from oAcompananteSeleccionado. AgregarNuevoAcompanante validates the checked
 * candidate against vínculo rules, the stored movement data, age, latest movement and a 5-hour
 * window, runs the OBLEVAN lookups, then adds it to oAcompananteSeleccionado and DgHistorial.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    /// <summary>
    /// Este es el formulario Agregar Acompanante del Libro de Movimiento Migratorio
    /// </summary>
    public partial class FrmListaAcompananteCmp : Form
    {
        /// <summary>
        /// Lista de Vinculo
        /// </summary>
        private void ListaTipoVinculo()
        {
            // Asks the remote service for vínculo types with sTipo set to "02" and keeps the
            // result in oListaVinculo. Any exception is passed to SimException.LanzarError.
            TipoVinculo oTipoVinculo = new TipoVinculo();

            try
            {
                // With automatic columns off, DgHistorial keeps its designer columns. LlenarGrid
                // and AgregarNuevoAcompanante add rows as positional lists of 19 values, so those
                // columns must stay in the same order as the values.
                DgHistorial.AutoGenerateColumns = false;

                oTipoVinculo.sTipo = "02";
                oListaVinculo = Globales.ServicioRemoto.TipoVinculoListar(oTipoVinculo);
            }
            catch (Exception cx)
            {
                SimException.LanzarError(cx);
            }
        }

        /// <summary>
        /// Asigna valores al FrmListaAcompananteCmp desde el formulario FrmControlDeMovimientosMigratorios
        /// </summary>
        public void AsignaVaribles(Guid IdPersona,
                                   string sIdItinerario,
                                   string sCompania,
                                   string sVuelo,
                                   string sTipoMov,
                                   string sViaTran,
                                   string sPaisMovim,
                                   DateTime dFechaCont,
                                   string sDependenciaDigitacion,
                                   string sIdModuloDigita,
                                   string sIdViaTransporte,
                                   bool bOblevanMQ,
                                   Persona NewPersMeEd,
                                   bool bChk_NewPersPer)
        {
            // This overload also takes the OBLEVAN flag, a person and a checkbox value. The shorter
            // overload below leaves those three fields as they were.
            uIdPersona = IdPersona;
            // These stored values are the reference the candidate checks compare against: movement
            // type, dependency, country, transport via and module. The itinerary query also uses
            // them as filters, so this has to run before the lists are loaded.
            sItinerario = sIdItinerario;
            sNombreCompania = sCompania;
            sNroVuelo = sVuelo;
            sTipoMovimiento = sTipoMov;
            sViaTransporte = sViaTran;
            sPaisMovimiento = sPaisMovim;
            dFechaControls = dFechaCont;
            sDependenciaDigita = sDependenciaDigitacion;
            sIdModuloDigita_Env = sIdModuloDigita;
            sIdViaTransporte_Env = sIdViaTransporte;

            bOblevanMQ_Env = bOblevanMQ;

            NewPersMeEd_Env = NewPersMeEd;

            bChkNewPersPer_Env = bChk_NewPersPer;
        }
        /// <summary>
        /// Asigna valores al FrmListaAcompananteCmp desde el formulario FrmControlDeMovimientosMigratorios
        /// </summary>
        public void AsignaVaribles(Guid IdPersona,
                                   string sIdItinerario,
                                   string sCompania,
                                   string sVuelo,
                                   string sTipoMov,
                                   string sViaTran,
                                   string sPaisMovim,
                                   DateTime dFechaCont,
                                   string sDependenciaDigitacion,
                                   string sIdModuloDigita,
                                   string sIdViaTransporte)
        {
            // Same assignments as the longer overload. If neither overload has been called before
            // loading, the queries and checks run with default values such as Guid.Empty and null
            // strings.
            uIdPersona = IdPersona;
            sItinerario = sIdItinerario;
            sNombreCompania = sCompania;
            sNroVuelo = sVuelo;
            sTipoMovimiento = sTipoMov;
            sViaTransporte = sViaTran;
            sPaisMovimiento = sPaisMovim;
            dFechaControls = dFechaCont;
            sDependenciaDigita = sDependenciaDigitacion;
            sIdModuloDigita_Env = sIdModuloDigita;
            sIdViaTransporte_Env = sIdViaTransporte;
        }
        
        /// <summary>
        /// Hace una copia de la la oLista que contiene al historial.
        /// </summary>
        private void ClonarListas()
        {
                // Appends every record of oLista to oAcompananteSeleccionado without clearing it
                // first, so a second call adds each record again. The list receives references to
                // the objects in oLista, so later edits made through oAcompananteSeleccionado,
                // such as document or movement code fields, are also visible through oLista.
                foreach (AcompananteMovMigraDetalle oAcompananteMovMigra in oLista)
                {
                    oAcompananteSeleccionado.Add( oAcompananteMovMigra);
                }
        }

        /// <summary>
        /// Muestra los Datos en el formulario.
        /// </summary>
        private void CargaDatosFormulario()
        {
            // Any sTipoMovimiento other than "S", including null, shows ENTRADA.
            this.TxtTipoMovimiento.Text = sTipoMovimiento == "S" ? "SALIDA" : "ENTRADA";
            TxtViaTransporte.Text = sViaTransporte;
        }
        /// <summary>
        /// Carga Lista de Acompanante - Historial
        /// </summary>
        private void CargaHistorialListaAcompanante()
        {
            // Loads the companions already on record for uIdPersona (query type "02") into oLista,
            // then appends them to oAcompananteSeleccionado through ClonarListas. LlenarGrid draws
            // DgHistorial from oAcompananteSeleccionado, not from oLista.
            AcompananteMovMigraDetalle oAcompananteMovMigraDetalle = new AcompananteMovMigraDetalle();

            try
            {
                DgHistorial.AutoGenerateColumns = false;

                oAcompananteMovMigraDetalle.sTipo = "02";
                oAcompananteMovMigraDetalle.uIdPersona = uIdPersona;

                oLista = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial(oAcompananteMovMigraDetalle); //Consultamos a la db para mostrar la Lista del Historial

                // Runs only when the query returns without throwing. An exception skips it and
                // goes to SimException.LanzarError, which leaves oAcompananteSeleccionado
                // unchanged.
                ClonarListas();
            }
            catch (Exception cx)
            {
                SimException.LanzarError(cx);
            }
        }

        /// <summary>
        /// Carga Lista de Pasajero - Itinerario
        /// </summary>
        private void CargaHistorialListaPasajeroItinerario()
        {
            // Fills DgPasajero with candidate movements. It calls the same service method as the
            // companion history, but with its own query type and with the movement type,
            // itinerary, control date, country and dependency stored by AsignaVaribles as filters.
            AcompananteMovMigraDetalle oAcompananteMovMigraDetalle = new AcompananteMovMigraDetalle();

            try
            {


                DgPasajero.AutoGenerateColumns = false;
                


                // The query type depends on the running module: "06" when Globales.IdModulo is
                // "SIM-CMP", and "07" for every other module.
                oAcompananteMovMigraDetalle.sTipo = (Globales.IdModulo == "SIM-CMP" ? "06" : "07");
                oAcompananteMovMigraDetalle.uIdPersona = uIdPersona;
                oAcompananteMovMigraDetalle.sTipoMov = sTipoMovimiento;
                oAcompananteMovMigraDetalle.sIdItinerario = sItinerario;
                oAcompananteMovMigraDetalle.dFechaControl = dFechaControls;
                oAcompananteMovMigraDetalle.sIdPaisMov = sPaisMovimiento;
                oAcompananteMovMigraDetalle.sIdDependencia = sDependenciaDigita;

                oListaItinerario = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial(oAcompananteMovMigraDetalle); //Consultamos a la db para mostrar la Lista del Historial

                // The grid is bound to oListaItinerario itself, and the later lookups by
                // sIdMovMigratorio and uIdPersona search this same list. Edits made to records
                // found there therefore apply to the data behind DgPasajero.
                DgPasajero.DataSource = oListaItinerario;

            }
            catch (Exception cx)
            {
                SimException.LanzarError(cx);
            }
        }

        /// <summary>
        /// Busqueda del Tipo de Vinculo
        /// </summary>
        private void BusquedaTipoVinculo()
        {
            try
            {
                // Filters the in-memory m_peruanoBusqueda list shown in ctlPersonaDataGridView
                // without calling the service. The trimmed search text is used as the pattern for
                // every field.
                string valorInput = this.TxtBusqueda.Text.Trim();

                if (valorInput.Length > 0)
                {
                    // If there is search text but m_peruanoBusqueda is empty, the grid keeps
                    // whatever it showed before.
                    if (m_peruanoBusqueda.Count > 0)
                    {
                        MemberMatch<Peruano> mm = new MemberMatch<Peruano>();
                        // Four FindClass entries are added to the same matcher, one each for both
                        // surnames, the name and sPasNumero, all using
                        // TipoComparacion.CadenaParecida. FindAll keeps the items for which
                        // mm.Match returns true.
                        mm.FindClasses.Add(new FindClass("ApellidoPaterno", valorInput, TipoComparacion.CadenaParecida));
                        mm.FindClasses.Add(new FindClass("ApellidoMaterno", valorInput, TipoComparacion.CadenaParecida));
                        mm.FindClasses.Add(new FindClass("Nombre", valorInput, TipoComparacion.CadenaParecida));
                        mm.FindClasses.Add(new FindClass("sPasNumero", valorInput, TipoComparacion.CadenaParecida));


                        ctlPersonaDataGridView.DataSource = m_peruanoBusqueda.FindAll(mm.Match);
                    }
                }
                else
                {
                    // Empty or blank search text shows the full list again.
                    ctlPersonaDataGridView.DataSource = m_peruanoBusqueda;
                }
                
            }
            catch (SimException ex)
            {
                // Only SimException is caught here, so other exception types leave the method.
                SimException.LanzarError(ex);
            }
            
        }
        
        /// <summary>
        /// Busca el codigo Movimiento migratorio en la tabla Itinerario y actualiza la tabla AcompananteSeleccionado, 
        /// Para mostrar en la aplicación.
        /// </summary>
        private void ActualizaMovimientoMigratorio()
        {
            // Needs oListaItinerario to be loaded, because Find is called on it for every selected
            // companion. Each companion takes the sIdMovMigratorio of the first itinerary record
            // with the same uIdPersona. A companion with no match keeps the code it already had.
            // LlenarGrid then rebuilds DgHistorial with the updated codes.
            AcompananteMovMigraDetalle oMovAgregar;
            foreach (AcompananteMovMigraDetalle oAcompananteMovMigraDetalle in oAcompananteSeleccionado)
            {
                oMovAgregar = new AcompananteMovMigraDetalle();
                oMovAgregar = oListaItinerario.Find(x => x.uIdPersona == oAcompananteMovMigraDetalle.uIdPersona);
                if (oMovAgregar != null)
                {
                    oAcompananteMovMigraDetalle.sIdMovMigratorio = oMovAgregar.sIdMovMigratorio;
                }
            }
            LlenarGrid();
        }

        /// <summary>
        /// Llenar el Grid con registros Seleccionados
        /// </summary>
        private void LlenarGrid()
        {
            // Clearing first makes this a full rebuild. Each call redraws DgHistorial from
            // oAcompananteSeleccionado, with one service read per companion for person data and
            // one for documents.
            DgHistorial.Rows.Clear();

            Persona oPersona;
            foreach (AcompananteMovMigraDetalle oAgregadoAcompanante in oAcompananteSeleccionado)
            {
                oPersona = null;

                // Birth date, nationality and sex always come from the person record read here.
                // They overwrite what the companion record held, so the row shows the person's
                // stored data.
                oPersona = Globales.ServicioRemoto.PersonaLeer(oAgregadoAcompanante.uIdPersona);

                oAgregadoAcompanante.dFechaNacimiento = oPersona.FechaNacimiento;
                oAgregadoAcompanante.sIdPaisNacionalidad = oPersona.IdPaisNacionalidad;
                oAgregadoAcompanante.sSexo = oPersona.Sexo;


                //Buscamos documento DEL ACOMPAÑANTE//
                List<AcompananteMovMigra> oDatosMovimiento = new List<AcompananteMovMigra>();
                AcompananteMovMigra oAcompananteMovMigra = new AcompananteMovMigra();
                // The document search uses query type "06" keyed by uIdPersonaAcom. Only the first
                // returned movement supplies sIdDocumento and sNumeroDoc. If nothing is returned,
                // the companion keeps the document values it already had.
                oAcompananteMovMigra.sTipo = "06";
                oAcompananteMovMigra.uIdPersonaAcom = oAgregadoAcompanante.uIdPersona;

                oDatosMovimiento = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorialMovimiento(oAcompananteMovMigra);
                if (oDatosMovimiento.Count > 0)
                {

                    oAgregadoAcompanante.sIdDocumento = oDatosMovimiento[0].sIdDocumento;
                    oAgregadoAcompanante.sNumeroDoc = oDatosMovimiento[0].sNumeroDoc;

                }
                //Buscamos documento DEL ACOMPAÑANTE//

                //-SOLO PARA MADRE O PADRE: //
                oAgregadoAcompanante.bConfirmaAcompanante = false;

                // bConfirmaAcompanante is reset to false just above for every companion, so a
                // rebuilt row never shows an earlier confirmation. PADRE and MADRE rows differ
                // from other rows only in the 17th value: the father's or mother's coincidence
                // text, read from Memoria_Pat_DatosCoincidencia or Memoria_Mat_DatosCoincidencia
                // after Buscar_Oblevan_Migraciones, instead of "NO SE UTILIZA".
                if (oAgregadoAcompanante.nIdTipoVinculo == (int)ETipoVinculo.PADRE || oAgregadoAcompanante.nIdTipoVinculo == (int)ETipoVinculo.MADRE)
                {
                    /**SE AGREGO NUEVO METODO DE OBLEVAN...**/
                    Buscar_Oblevan_Migraciones(oAgregadoAcompanante);
                    // smNi_Rpta_Oblevan is read right after Buscar_Oblevan_Migraciones. On this
                    // exact text the return ends the whole method, so this companion and every
                    // companion after it in the list get no row.
                    if (smNi_Rpta_Oblevan == "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD")
                    {
                        return;
                    }

                    // The 9th value marks nationality "PER" as "OBLEVAN-Peruano" and any other
                    // nationality as "NO SE UTILIZA". The 10th and 18th values are the fixed
                    // labels "Visualizar" and "OBLEVAN".
                    DgHistorial.Rows.Add(oAgregadoAcompanante.uIdPersona,
                                         oAgregadoAcompanante.bSelecciona,
                                         oAgregadoAcompanante.sPaterno,
                                         oAgregadoAcompanante.sMaterno,
                                         oAgregadoAcompanante.sNombres,
                                         oAgregadoAcompanante.nIdTipoVinculo,
                                         oAgregadoAcompanante.sVinculo,
                                         oAgregadoAcompanante.sIdPaisNacionalidad,
                                         oAgregadoAcompanante.sIdPaisNacionalidad == "PER" ? "OBLEVAN-Peruano" : "NO SE UTILIZA",
                                         "Visualizar",
                                         oAgregadoAcompanante.sIdMovMigratorio,
                                         oAgregadoAcompanante.sSexo,
                                         oAgregadoAcompanante.dFechaNacimiento,
                                         oAgregadoAcompanante.nIdCalidad,
                                         oAgregadoAcompanante.sIdDocumento,
                                         oAgregadoAcompanante.sNumeroDoc,
                                         oAgregadoAcompanante.nIdTipoVinculo == (int)ETipoVinculo.PADRE ? Memoria_Pat_DatosCoincidencia : (oAgregadoAcompanante.nIdTipoVinculo == (int)ETipoVinculo.MADRE ? Memoria_Mat_DatosCoincidencia : "NO SE UTILIZA"),
                                         "OBLEVAN",
                                         oAgregadoAcompanante.bConfirmaAcompanante);
                }
                else
                {
                    /**SE AGREGO NUEVO METODO DE OBLEVAN...**/
                    Buscar_Oblevan_Migraciones(oAgregadoAcompanante);
                    // Same OBLEVAN check as in the PADRE and MADRE branch. Here the 17th and 18th
                    // values are both "NO SE UTILIZA".
                    if (smNi_Rpta_Oblevan == "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD")
                    {
                        return;
                    }

                    DgHistorial.Rows.Add(oAgregadoAcompanante.uIdPersona,
                                         oAgregadoAcompanante.bSelecciona,
                                         oAgregadoAcompanante.sPaterno,
                                         oAgregadoAcompanante.sMaterno,
                                         oAgregadoAcompanante.sNombres,
                                         oAgregadoAcompanante.nIdTipoVinculo,
                                         oAgregadoAcompanante.sVinculo,
                                         oAgregadoAcompanante.sIdPaisNacionalidad,
                                         oAgregadoAcompanante.sIdPaisNacionalidad == "PER" ? "OBLEVAN-Peruano" : "NO SE UTILIZA",
                                         "Visualizar",
                                         oAgregadoAcompanante.sIdMovMigratorio,
                                         oAgregadoAcompanante.sSexo,
                                         oAgregadoAcompanante.dFechaNacimiento,
                                         oAgregadoAcompanante.nIdCalidad,
                                         oAgregadoAcompanante.sIdDocumento,
                                         oAgregadoAcompanante.sNumeroDoc,
                                         "NO SE UTILIZA",
                                         "NO SE UTILIZA",
                                         oAgregadoAcompanante.bConfirmaAcompanante);
                }
                //-SOLO PARA MADRE O PADRE: //

            }
        }

        /// <summary>
        /// Llama al Tab Historial o llama Itinerario
        /// </summary>
        /// <param name="oTabItinerario">Nombre del TabPage a llamar</param>
        private void LlamaTabPasajero(TabPage oTabItinerario)
        {
            // bTabSeleccionable is true only while SelectedTab changes. Code that reads the flag
            // during this switch sees true, and any later tab change sees false. The search box is
            // then cleared and focused.
            bTabSeleccionable = true;
            this.TabControl.SelectedTab = oTabItinerario;
            TxtBusqueda.Clear();
            TxtBusqueda.Focus();
            bTabSeleccionable = false;
        }

        /// <summary>
        ///  Des habilita todo los seleccionados primero en la grilla DgPasajero
        /// </summary>
        private void DesHabilitarTodo()
        {
            // Unchecks cells by column position 2 rather than by name, so moving that column in
            // the designer changes which cell gets cleared.
            for (int DGITab1 = 0; DGITab1 < DgPasajero.Rows.Count; DGITab1++)
            {
                //Ponemos la seleccion de estos menores en falso para un redibujado de la Grilla.
                //Desmarcamos toda la grilla
                DgPasajero.Rows[DGITab1].Cells[2].Value = false;
            }
        }

        /// <summary>
        /// Agregar el nuevo Acompanante de Pasaje
        /// </summary>
        private void AgregarNuevoAcompanante()
        {
            //si hay una fila
            if (DgPasajero.Rows.Count > 0)
            {
                #region validacion
                // The vínculo is checked by its displayed description text, for example "MADRE",
                // not by the code in TxtCodigoVinculo.Tag. A blank description stops the add here.
                string sTipoVinculo = TxtDescripcionVinculo.Text.Trim();
                if (sTipoVinculo == "")
                {
                    MessageBox.Show("Deberá Seleccionar un Tipo de Vínculo", "Mensaje",
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    TxtCodigoVinculo.Focus();
                    return;
                }
                AcompananteMovMigraDetalle oAgregadoPasajero = new AcompananteMovMigraDetalle();   //declaramos un objeto generico de la clase AcompananteMovMigraDetalle
                // Refuses a second MADRE. The first MADRE found in oAcompananteSeleccionado blocks
                // the add only when the requested vínculo is also MADRE. The PADRE check below
                // works the same way.
                oAgregadoPasajero = oAcompananteSeleccionado.Find(x => x.sVinculo == "MADRE");
                if (oAgregadoPasajero != null)
                {
                    if (oAgregadoPasajero.sVinculo == sTipoVinculo) //Validamos que no haya una madre ya seleccionada en la grilla historial
                    {
                        MessageBox.Show("Ya se encuentrá registrado un Acompañanate con el Vínculo de " +
                            sTipoVinculo, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                oAgregadoPasajero = oAcompananteSeleccionado.Find(x => x.sVinculo == "PADRE");
                if (oAgregadoPasajero != null)
                {
                    if (oAgregadoPasajero.sVinculo == sTipoVinculo) //Validamos que no haya ya un PADRE seleccionado en la grilla historial
                    {
                        MessageBox.Show("Ya se encuentrá registrado un Acompañanate con el Vínculo de " +
                            sTipoVinculo, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // VerificaSeleccionados reads the rows checked in DgHistorial, which is a
                // different source from the oAcompananteSeleccionado lookups above. Example: with
                // only a PADRE row checked, asking for MADRE passes, while asking for PADRE or any
                // other vínculo is refused. With both checked, or with any other vínculo checked,
                // every request is refused.
                VerificaSeleccionados();

                if ((bPadreSeleccionado) && (bMadreSeleccionado))
                {
                    MessageBox.Show("Ya se encuentrá seleccionados Padre y Madre",
                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if ((bPadreSeleccionado) && sTipoVinculo != "MADRE")
                {
                    MessageBox.Show("Ya se encuentrá seleccionado el Padre, solo podrá seleccionar a la Madre",
                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if ((bMadreSeleccionado) && sTipoVinculo != "PADRE")
                {
                    MessageBox.Show("Ya se encuentrá seleccionado la Madre, solo podrá seleccionar el Padre",
                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (bOtroSeleccionado)
                {
                    MessageBox.Show("Ya se encuentrá seleccionado un familiar distinto a MADRE Y PADRE, No se podrá agregar otro familiar",
                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // The first checked DgPasajero row supplies the movement code. An empty result
                // means no row is checked and leads to the message at the end.
                string sCodigoMovMigra = EncontraRegistroSeleccionado();

                if (sCodigoMovMigra != "")
                {
                    //VALIDAR DATOS DEL PASAJERO
                    for (int nRow = 0; nRow < DgPasajero.Rows.Count; nRow++)
                    {
                        // Unboxing a null cell value to bool throws, so empty check cells are set
                        // to false first. This loop, EncontraRegistroSeleccionado and
                        // EncuentraRegistroSeleccionado_FechaControl all do the same.
                        if (DgPasajero.Rows[nRow].Cells["Sel"].Value == null)
                        {
                            DgPasajero.Rows[nRow].Cells["Sel"].Value = false;
                        }
                        bool Selecciona = (bool)DgPasajero.Rows[nRow].Cells["Sel"].Value;

                        // Every checked row, not just the first, must match the values from
                        // AsignaVaribles for movement type, dependency (compared trimmed),
                        // country, transport via and module. The first mismatch shows its message
                        // and stops the add.
                        if (Selecciona == true)
                        {
                            //Validamos tipo de movimiento.
                            if (Convert.ToString(DgPasajero.Rows[nRow].Cells["sTipoB"].Value) != sTipoMovimiento)
                            {
                                MessageBox.Show("El 'Tipo de Movimiento' es distinto al del Menor de Edad", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            //Validamos dependencia donde digitan
                            if (Convert.ToString(DgPasajero.Rows[nRow].Cells["sIdDependenciaB"].Value).Trim() != sDependenciaDigita.Trim())
                            {
                                MessageBox.Show("La 'Dependencia' es distinta al del Menor de Edad", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            //Validamos pais de movimiento
                            if (Convert.ToString(DgPasajero.Rows[nRow].Cells["sIdPaisMovB"].Value) != sPaisMovimiento)
                            {
                                MessageBox.Show("El 'País de movimiento' es distinto al del Menor de Edad", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            //Validamos via de transporte
                            if (Convert.ToString(DgPasajero.Rows[nRow].Cells["sIdViaTransporteB"].Value) != sIdViaTransporte_Env)
                            {
                                MessageBox.Show("La 'Via de Transporte' es distinta al del Menor de Edad ", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            //Validamos modulo donde digitan
                            if (Convert.ToString(DgPasajero.Rows[nRow].Cells["sIdModuloDigitaB"].Value) != sIdModuloDigita_Env)
                            {
                                MessageBox.Show("El 'Módulo del SIM' donde se digita es distinta al del Menor de Edad", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            //SOLO PARA EL SIM-CMP/CAE-MCM - Y PARA EL ADULTO QUE VINCULA
                            //VALIDACION QUE NO SE PUEDA VINCULAR UN MENOR DE EDAD CON OTRO MENOR DE EDAD.
                            //VALIDACION QUE SOLO SE PUEDA VINCULAR A PADRE Y MADRE QUE LOS ADULTO QUE SEAN MENOR DE EDAD - PADRE O MADRE
                            if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                            {
                                // In SIM-CMP and SIM-MCM, the age from Funciones.CalcularEdad is
                                // counted up to the server's current date. Ages up to 13 are
                                // refused, ages 14 to 17 pass only as PADRE or MADRE, and ages 18
                                // and over pass. Example: a 16-year-old entered as MADRE passes,
                                // but the same person with any other vínculo is refused.
                                DateTime dFN;
                                dFN = DateTime.Parse(Convert.ToString(DgPasajero.Rows[nRow].Cells["dFechaNacimientoB"].Value));

                                int nEdad;
                                nEdad = Funciones.CalcularEdad(dFN.Date, Globales.ServicioRemoto.FechaActual());

                                if (nEdad <= 13)
                                {
                                    MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                if (nEdad >= 14 && nEdad <= 17)
                                {
                                    if (sTipoVinculo != "PADRE" && sTipoVinculo != "MADRE")
                                    {
                                        MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con"
                                            + " otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }

                            }
                            else
                            {
                                if (sIdModuloDigita_Env == "SIM-RCM")
                                {
                                    // SIM-RCM uses the same age bands but counts the age up to
                                    // dFechaControls, the control date given to AsignaVaribles.
                                    // All other modules skip the age check.
                                    DateTime dFN;
                                    dFN = DateTime.Parse(Convert.ToString(DgPasajero.Rows[nRow].Cells["dFechaNacimientoB"].Value));

                                    int nEdad;
                                    nEdad = Funciones.CalcularEdad(dFN.Date, dFechaControls);

                                    if (nEdad <= 13)
                                    {
                                        MessageBox.Show("NO se puede vincular un menor de edad con otro menor de edad.", "Mensaje",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    if (nEdad >= 14 && nEdad <= 17)
                                    {
                                        if (sTipoVinculo != "PADRE" && sTipoVinculo != "MADRE")
                                        {
                                            MessageBox.Show("Sólo se puede vincular un menor de edad que este entre los 14 y 17 años con"
                                                + " otro menor de edad, siempre y cuando el vínculo sea como Padre o Madre.", "Mensaje",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }


                    //INICIO -VALIDACIONES EN EL MENOR DE EDAD - SOLO NECESARIO EN EL SIM-CMP
                    if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                    {
                        // Row 0 replaces these start values on the first pass. The method already
                        // requires at least one DgPasajero row, so they are always replaced.
                        DateTime dFechaControlMenor = Convert.ToDateTime("1900/01/01");
                        string sModuloDigitandoEscritura = "";
                        string sTipoMovimientoMenor = "";
                        int nTienePeruEntrada = 0;

                        //VALIDAR EN LA GRILLA LA FECHA MAYOR PARA LOS DATOS DEL MENOR - COMPARANDO EL PERU DE ENTRADA Y SALIDA TRAIDO DEL SP
                        for (int nRow = 0; nRow < DgPasajero.Rows.Count; nRow++)
                        {
                            //VALIDACION DE LA GRILLA - PARA VER QUE FORMULARIO ESTA DIGITANDO EN LA GRILLA
                            if (nRow == 0)
                            {
                                // The loop keeps the latest dFechaControlB across all rows;
                                // because of >=, a later row with an equal date takes over. The
                                // module and movement type tested below come from the current row,
                                // not from the latest one.
                                dFechaControlMenor = (DateTime)DgPasajero.Rows[nRow].Cells["dFechaControlB"].Value;
                                sModuloDigitandoEscritura = (string)DgPasajero.Rows[nRow].Cells["sIdModuloDigitaB"].Value;
                                sTipoMovimientoMenor = (string)DgPasajero.Rows[nRow].Cells["sTipoB"].Value;
                            }
                            else
                            {
                                if ((DateTime)DgPasajero.Rows[nRow].Cells["dFechaControlB"].Value >= dFechaControlMenor)
                                {
                                    dFechaControlMenor = (DateTime)DgPasajero.Rows[nRow].Cells["dFechaControlB"].Value;
                                }
                                sModuloDigitandoEscritura = (string)DgPasajero.Rows[nRow].Cells["sIdModuloDigitaB"].Value;
                                sTipoMovimientoMenor = (string)DgPasajero.Rows[nRow].Cells["sTipoB"].Value;
                            }

                            // nTienePeruEntrada becomes 1 once any SIM-RCM row has the same
                            // movement type as this form's sTipoMovimiento. When that happens, the
                            // latest-date check below is skipped.
                            if (sModuloDigitandoEscritura == "SIM-RCM")
                            {
                                if (nTienePeruEntrada == 0)
                                {
                                    if (sTipoMovimientoMenor == this.sTipoMovimiento)
                                    {
                                        nTienePeruEntrada = 1;
                                    }
                                }
                            }
                        }

                        if (nTienePeruEntrada == 0)
                        {
                            // Without such a row, the checked row must be the latest movement, so
                            // its dFechaControlB is compared with the latest date found above.
                            // Example: with rows dated the 3rd and the 5th, checking the 3rd gives
                            // a latest date of the 5th, which is later, and the add is refused.
                            // Checking the 5th passes.
                            DateTime dFechaControlFila = Convert.ToDateTime("1900/01/01");
                            for (int nRow = 0; nRow < DgPasajero.Rows.Count; nRow++)
                            {
                                if (DgPasajero.Rows[nRow].Cells["Sel"].Value == null)
                                {
                                    DgPasajero.Rows[nRow].Cells["Sel"].Value = false;
                                }
                                bool Selecciona = (bool)DgPasajero.Rows[nRow].Cells["Sel"].Value;

                                if (Selecciona == true)
                                {
                                    dFechaControlFila = (DateTime)DgPasajero.Rows[nRow].Cells["dFechaControlB"].Value;
                                    break;
                                }
                            }

                            if (dFechaControlMenor > dFechaControlFila)
                            {
                                MessageBox.Show("La Fecha elegida es menor al último movimiento migratorio de la persona.", "Mensaje",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }

                        /**PARA COLAS LIMITES**/
                        DateTime fecha_actual = Globales.ServicioRemoto.FechaActual(); // fecha que se esta movimentando actualmente
                        // The window below runs from the checked row's control date to the
                        // server's current time. It is measured in minutes, rounded by
                        // Convert.ToInt32 to the nearest whole number.
                        DateTime fecha_Escogida = EncuentraRegistroSeleccionado_FechaControl();
                        
                        DateTime fecha_cola;

                        fecha_cola = fecha_Escogida;

                        TimeSpan diff2 = fecha_actual.Subtract(fecha_cola);
                        int minutos = System.Convert.ToInt32(diff2.TotalMinutes);

                        // A control date on today or yesterday passes if it is no more than 300
                        // minutes (5 hours) back; a later time today gives negative minutes and
                        // also passes. Any other day, including a future one, shows the message
                        // asking to choose the control date. Example: control at 22:00 and now
                        // 02:30 the next day gives 270 minutes and passes; at 03:30 it gives 330
                        // and is refused.
                        if (fecha_actual.Date == fecha_cola.Date)
                        {
                             if (minutos > 300)
                             {
                                 MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 return;
                             }
                        }
                        else if (fecha_actual.Date == fecha_cola.Date.AddDays(1))
                        {
                            if (minutos > 300)
                            {
                                MessageBox.Show("La Fecha elegida 'NO' puede pasar más de 5 horas, a la fecha del control migratorio del menor.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Elegir la fecha del control migratorio.", "Mensaje",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        /**PARA COLAS LIMITES**/
                    }
                    //FIN -VALIDACIONES EN EL MENOR DE EDAD - SOLO NECESARIO EN EL SIM-CMP
                    //VALIDAR DATOS DEL PASAJERO
                    #endregion




                    //----------------GUARDAR - ACOMPANANTE EN OACOMPANANTESELECCIONADO Y OLISTA-------------//
                    oAgregadoPasajero = oListaItinerario.Find(x => x.sIdMovMigratorio == sCodigoMovMigra);  //Encontramos el registro que tiene el Codigo del Movimiento migratorio
                    // The record to add is the one in oListaItinerario with the checked movement
                    // code. If no record has that code, nothing is added and no message is shown.
                    if (oAgregadoPasajero != null) //Validamos que se haya encontrado el pasajero
                    {
                        // A person already in oAcompananteSeleccionado, matched by uIdPersona, is
                        // refused even if the new vínculo is different.
                        oAgregadoPasajero = oAcompananteSeleccionado.Find(x => x.uIdPersona == oAgregadoPasajero.uIdPersona); //Miramos si ya esta en la lista AcompanateSeleccionado
                        if (oAgregadoPasajero != null) //Validamos que se haya encontrado el pasajero
                        {
                            MessageBox.Show("La persona a seleccionar ya se encuentra registrada", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // The lookup is repeated because the duplicate check left the variable
                        // null in order to reach this point.
                        oAgregadoPasajero = oListaItinerario.Find(x => x.sIdMovMigratorio == sCodigoMovMigra);  //Buscamos de nuevo
                        //Ponemos la seleccion de estos menores en falso para un redibujado de la Grilla
                        oAgregadoPasajero.bSelecciona = false;
                        //Llenamos los datos Acompanante que vamos a agregar a la oAcompanaateSeleccionado
                        oAgregadoPasajero.nIdTipoVinculo = Convert.ToInt32(TxtCodigoVinculo.Tag);
                        // nIdTipoVinculo comes from TxtCodigoVinculo.Tag and sVinculo from the
                        // description text. LlenarGrid branches on the code, while the vínculo
                        // checks above compare the text. The record is changed in place inside
                        // oListaItinerario, the list bound to DgPasajero.
                        oAgregadoPasajero.sVinculo = TxtDescripcionVinculo.Text.Trim();

                        oAgregadoPasajero.sIdMovMigratorio = sCodigoMovMigra;

                        // Every new companion starts unconfirmed, as in LlenarGrid.
                        oAgregadoPasajero.bConfirmaAcompanante = false;

                        //-SOLO PARA MADRE O PADRE: //
                        if (oAgregadoPasajero.sIdPaisNacionalidad == "PER")
                        {
                            // For nationality "PER", Buscar_Oblevan_Individual_B called with "A"
                            // must return true. A false result stops before the companion is added
                            // to any list or grid.
                            if (! Buscar_Oblevan_Individual_B(oAgregadoPasajero, "A"))
                            {
                                return;
                            }
                        }
                        //-SOLO PARA MADRE O PADRE: //

                        oAcompananteSeleccionado.Add(oAgregadoPasajero); //Agregamos el ACOMPANTE a la oAcompanaateSeleccionado

                        //-SOLO PARA MADRE O PADRE: //
                        if (oAgregadoPasajero.nIdTipoVinculo == (int)ETipoVinculo.PADRE || oAgregadoPasajero.nIdTipoVinculo == (int)ETipoVinculo.MADRE)
                        {
                            /**SE AGREGO NUEVO METODO DE OBLEVAN...**/
                            Buscar_Oblevan_Migraciones(oAgregadoPasajero);
                            // The companion is already in oAcompananteSeleccionado at this point,
                            // so returning on this OBLEVAN answer leaves it in the list without a
                            // row in DgHistorial.
                            if (smNi_Rpta_Oblevan == "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD")
                            {
                                return;
                            }

                            // The row is built from the same 19 values, in the same order, as the
                            // rows LlenarGrid adds. DgHistorial therefore looks the same after a
                            // single add as after a full rebuild.
                            DgHistorial.Rows.Add(oAgregadoPasajero.uIdPersona,
                                                 oAgregadoPasajero.bSelecciona,
                                                 oAgregadoPasajero.sPaterno,
                                                 oAgregadoPasajero.sMaterno,
                                                 oAgregadoPasajero.sNombres,
                                                 oAgregadoPasajero.nIdTipoVinculo,
                                                 oAgregadoPasajero.sVinculo,
                                                 oAgregadoPasajero.sIdPaisNacionalidad,
                                                 oAgregadoPasajero.sIdPaisNacionalidad == "PER" ? "OBLEVAN-Peruano" : "NO SE UTILIZA",
                                                 "Visualizar",
                                                 oAgregadoPasajero.sIdMovMigratorio,
                                                 oAgregadoPasajero.sSexo,
                                                 oAgregadoPasajero.dFechaNacimiento,
                                                 oAgregadoPasajero.nIdCalidad,
                                                 oAgregadoPasajero.sIdDocumento,
                                                 oAgregadoPasajero.sNumeroDoc,
                                                 oAgregadoPasajero.nIdTipoVinculo == (int)ETipoVinculo.PADRE ? Memoria_Pat_DatosCoincidencia : (oAgregadoPasajero.nIdTipoVinculo == (int)ETipoVinculo.MADRE ? Memoria_Mat_DatosCoincidencia : "NO SE UTILIZA"),
                                                 "OBLEVAN",
                                                 oAgregadoPasajero.bConfirmaAcompanante);
                        }
                        else
                        {
                            /**SE AGREGO NUEVO METODO DE OBLEVAN...**/
                            Buscar_Oblevan_Migraciones(oAgregadoPasajero);
                            // Same check as the PADRE and MADRE branch. At this point the
                            // companion is also already in oAcompananteSeleccionado.
                            if (smNi_Rpta_Oblevan == "DIFERENTE RESPUESTA DE OBLEVAN DEL MENOR DE EDAD")
                            {
                                return;
                            }

                            DgHistorial.Rows.Add(oAgregadoPasajero.uIdPersona,
                                                 oAgregadoPasajero.bSelecciona,
                                                 oAgregadoPasajero.sPaterno,
                                                 oAgregadoPasajero.sMaterno,
                                                 oAgregadoPasajero.sNombres,
                                                 oAgregadoPasajero.nIdTipoVinculo,
                                                 oAgregadoPasajero.sVinculo,
                                                 oAgregadoPasajero.sIdPaisNacionalidad,
                                                 oAgregadoPasajero.sIdPaisNacionalidad == "PER" ? "OBLEVAN-Peruano" : "NO SE UTILIZA",
                                                 "Visualizar",
                                                 oAgregadoPasajero.sIdMovMigratorio,
                                                 oAgregadoPasajero.sSexo,
                                                 oAgregadoPasajero.dFechaNacimiento,
                                                 oAgregadoPasajero.nIdCalidad,
                                                 oAgregadoPasajero.sIdDocumento,
                                                 oAgregadoPasajero.sNumeroDoc,
                                                 "NO SE UTILIZA",
                                                 "NO SE UTILIZA",
                                                 oAgregadoPasajero.bConfirmaAcompanante);
                        }
                        //-SOLO PARA MADRE O PADRE: //

                        LlamaTabPasajero(TabHistorial);
                        // After the row is added, the history tab is shown and every DgPasajero
                        // check is cleared, so the next add starts with nothing selected.
                        DesHabilitarTodo();
                        
                    }

                    //----------------GUARDAR - ACOMPANANTE EN OACOMPANANTESELECCIONADO Y OLISTA-------------//
                }
                else
                {
                    // Reached when DgPasajero has rows but none of them is checked.
                    MessageBox.Show("Debe seleccionar a una persona Acompañante del listado.", "Mensaje",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (DgPasajero.Rows.Count == 0)
            {
                // With no candidate rows, no validation runs and nothing is added.
                MessageBox.Show("El listado de personas acompañantes está vacio, buscar a una persona.", "Mensaje",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Encuentra el Registro seleccionado en la Lista Lista Itinerarios
        /// Para luego guardar
        /// </summary>
        private string EncontraRegistroSeleccionado()
        {
            // Returns the movement code of the first checked DgPasajero row, or the empty string
            // when no row is checked. As a side effect, empty check cells in the rows it scans are
            // set to false.
            string sCodigoMovMigra = "";

            for (int nRow = 0; nRow < DgPasajero.Rows.Count; nRow++)
            {
                if (DgPasajero.Rows[nRow].Cells["Sel"].Value == null)
                {
                    DgPasajero.Rows[nRow].Cells["Sel"].Value = false;
                }

                bool Selecciona = (bool)DgPasajero.Rows[nRow].Cells["Sel"].Value;

                if (Selecciona == true)
                {
                    sCodigoMovMigra = (string)DgPasajero.Rows[nRow].Cells["sIdMovMigratorio"].Value;
                    break;
                }
            }

            return sCodigoMovMigra;
        }
        /// <summary>
        /// Encuentra el Registro seleccionado en la Lista Lista Itinerarios
        /// Devuelvamos la fecha de control para poder hacer una series de validaciones.
        /// </summary>
        private DateTime EncuentraRegistroSeleccionado_FechaControl()
        {
            // Returns the control date of the first checked row, the same row
            // EncontraRegistroSeleccionado picks. With no checked row the result stays at
            // 1900/01/01, which the 5-hour window check treats as another day and answers with the
            // message asking to choose the control date.
            DateTime sCodigoFechaControl = Convert.ToDateTime("1900/01/01");

            for (int nRow = 0; nRow < DgPasajero.Rows.Count; nRow++)
            {
                if (DgPasajero.Rows[nRow].Cells["Sel"].Value == null)
                {
                    DgPasajero.Rows[nRow].Cells["Sel"].Value = false;
                }

                bool Selecciona = (bool)DgPasajero.Rows[nRow].Cells["Sel"].Value;
                
                if (Selecciona == true)
                {
                    sCodigoFechaControl = (DateTime)DgPasajero.Rows[nRow].Cells["dFechaControlB"].Value;
                    break;
                }
            }
            return sCodigoFechaControl;
        }
        /// <summary>
        /// Encuentra el vinculo seleccionado
        /// </summary>
        private string VinculoSeleccionadoHistorial()
        {
            // Returns the Vinculo text of the first checked DgHistorial row, or the empty string
            // if none is checked. Unlike the DgPasajero helpers, it casts the check cell to bool
            // without first setting empty cells to false.
            string sVinculo = "";

            for (int nRow = 0; nRow < DgHistorial.Rows.Count; nRow++)
            {
                bool Selecciona = (bool)DgHistorial.Rows[nRow].Cells["Seleccionar"].Value;
                if (Selecciona == true)
                {
                    sVinculo = (string)DgHistorial.Rows[nRow].Cells["Vinculo"].Value;
                    break;
                }
            }
            return sVinculo;
        }

        /// <summary>
        /// luego de la validaciones
        /// Variables globales, bOtroSeleccionado, bMadreSeleccionado, bPadreSeleccionado, 
        /// </summary>
        private void VerificaSeleccionados()
        {
            // All three flags are reset on every call, so they describe only the rows checked in
            // DgHistorial at that moment.
            bMadreSeleccionado = false;
            bPadreSeleccionado = false;
            bOtroSeleccionado = false;

            for (int nRow = 0; nRow < DgHistorial.Rows.Count; nRow++)
            {
                bool Selecciona = (bool)DgHistorial.Rows[nRow].Cells["Seleccionar"].Value;

                if (Selecciona == true)
                {
                    if (((string)DgHistorial.Rows[nRow].Cells["Vinculo"].Value) == "MADRE")
                    {
                        bMadreSeleccionado = true;
                    }
                    else if (((string)DgHistorial.Rows[nRow].Cells["Vinculo"].Value) == "PADRE")
                    {
                        bPadreSeleccionado = true;
                    }
                    else
                    {
                        bOtroSeleccionado = true;
                    }
                }

                // Because == binds tighter than &, this is bMadreSeleccionado &
                // (bPadreSeleccionado == true). Once both are found the loop stops and later rows
                // are not examined, so bOtroSeleccionado may miss them. AgregarNuevoAcompanante
                // refuses the both-selected case before it reads that flag.
                if (bMadreSeleccionado & bPadreSeleccionado == true)
                {
                    return;
                }
            }       
            
        }



    }
}
