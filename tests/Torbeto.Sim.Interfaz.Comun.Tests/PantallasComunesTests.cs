/*
 * Drives the program's common WinForms screens end to end against an in-process server loaded from
 * seed data. Each test logs in a user, opens a form, fills its controls by field name and calls
 * the private handler a button's click would call. It then checks the grid, the server's data or
 * the message-box texts gathered during the run. All screen work goes through Pantalla.Ejecutar,
 * which runs the action on its own STA thread, answers each message box with OK or the result
 * given, and returns the texts shown. The class fixture keeps one server for every test here, so
 * rows a test adds to its data stay there for the tests that run after it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Xunit;

namespace Torbeto.Sim.Interfaz.Comun.Tests
{
    /// <summary>The common screens of part 014 as the program opens them, each doing its own search or save
    /// through its button's handler on the server stand-in (stubs/SimServer, seeded from seed.json).</summary>
    public class PantallasComunesTests : IClassFixture<ServidorEnProceso>
    {
        [Fact]
        public void BuscarTramite_PorNumero_MuestraElTramiteSembrado_YUnNumeroInexistenteDaSuAviso()
        {
            // Ejecutar returns the text of every message box shown in the run. The successful
            // search shows none, so the single message expected below is the miss's warning.
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmTramiteBuscar frm = new FrmTramiteBuscar())
                {
                    frm.Show();
                    // Cleared so the number search is not limited to the configured dependency.
                    Pantalla.Control<CheckBox>(frm, "chkEstaDependencia").Checked = false;
                    Pantalla.Control<TextBox>(frm, "ctlNumeroExpediente").Text = "LM240000101";
                    Pantalla.Pulsar(frm, "cmdBuscarExpendiente_Click");
                    // Assert.Single fails unless exactly one row is bound. The row's DataBoundItem
                    // is the TramiteInm the server sent back.
                    TramiteInm hallado = (TramiteInm)Assert.Single(Pantalla.Control<DataGridView>(frm, "gridtramite").Rows.Cast<DataGridViewRow>()).DataBoundItem;
                    Assert.Equal("CARLOS", hallado.Nombre);
                    Assert.Equal(new System.Guid("6f1c2a40-0000-4000-8000-000000000001"), hallado.IdPersona);

                    // A number absent from the seed. Its grid result is not checked, only the
                    // warning gathered below.
                    Pantalla.Control<TextBox>(frm, "ctlNumeroExpediente").Text = "LM249999999";
                    Pantalla.Pulsar(frm, "cmdBuscarExpendiente_Click");
                }
            });
            // Only the warning's opening is fixed; the text after the quoted number is left free.
            Assert.StartsWith("El Nro. de Expediente 'LM249999999'", Assert.Single(avisos));
        }

        [Fact]
        public void BuscarTramite_PorDocumentoSinSoloEstaDependencia_HallaLosDeTodasLasDependencias()
        {
            string[] hallados = null;
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // One passport, with a procedure in this desk's dependency and another in a different one.
                lock (SimServer.Servidor.Datos.Cerrojo)
                    foreach (string[] t in new[] { new[] { "LM240990001", Globales.DependenciaConfigurada }, new[] { "LM240990002", "99" } })
                        SimServer.Servidor.Datos.Filas.Add(new TramiteInm { NumeroTramite = t[0], IdDependencia = t[1], IdDepActual = t[1], IdTipoTramite = 70, EstadoActual = "P",
                            sIdDocIdentidad = "PAS", sNumDocIdentidad = "X9900001", Nombre = "LI", Paterno = "WANG" });
                using (FrmTramiteBuscar frm = new FrmTramiteBuscar())
                {
                    // Show raises the form's Load before any control is touched. An error thrown
                    // there reaches Ejecutar's thread-exception handler and fails the test.
                    frm.Show();
                    Pantalla.Control<ComboBox>(frm, "ctlTipoDocumento").SelectedValue = "PAS";
                    Pantalla.Control<TextBox>(frm, "ctlNumeroDocumento").Text = "X9900001";
                    Pantalla.Control<CheckBox>(frm, "chkEstaDependenciaDoc").Checked = false;
                    Pantalla.Pulsar(frm, "cmdBuscarDocumento_Click");
                    // The numbers are sorted before comparing because the grid's row order is not
                    // what this test asserts.
                    hallados = Pantalla.Control<DataGridView>(frm, "gridtramite").Rows.Cast<DataGridViewRow>().Select(r => ((TramiteInm)r.DataBoundItem).NumeroTramite).OrderBy(n => n).ToArray();
                }
            });
            Assert.Equal(new[] { "LM240990001", "LM240990002" }, hallados);
            // Both cases are listed without any warning.
            Assert.Empty(avisos);
        }

        [Fact]
        public void BuscarTramite_SinTramitesHallados_LaHojaDeRutaAvisaQueElExpedienteNoExiste()
        {
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmTramiteBuscar frm = new FrmTramiteBuscar())
                {
                    frm.Show();
                    Pantalla.Control<CheckBox>(frm, "chkEstaDependencia").Checked = false;
                    Pantalla.Control<TextBox>(frm, "ctlNumeroExpediente").Text = "LM249999999";
                    Pantalla.Pulsar(frm, "cmdBuscarExpendiente_Click");
                    // The route-sheet button is pressed after a search that found nothing, so the
                    // grid is empty.
                    Pantalla.Pulsar(frm, "cmdHojaRuta_Click");
                }
            });
            // Last is used because the failed search has already shown its own warning before the
            // route sheet's.
            Assert.Equal("El expediente no existe", avisos.Last());
        }

        [Fact]
        public void BuscarPersona_PorNombre_HallaLaSembrada_YSinCoincidenciasDaSuAviso()
        {
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmPeruanoBuscar frm = new FrmPeruanoBuscar(0))
                {
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "ctlApellidoPaterno").Text = "QUISPE";
                    Pantalla.Control<TextBox>(frm, "ctlNombre").Text = "JUAN";
                    Pantalla.Pulsar(frm, "cmdBuscarNombres_Click");
                    // Exactly one person must match QUISPE and JUAN. The maternal surname confirms
                    // it is the expected row.
                    Peruano hallado = (Peruano)Assert.Single(Pantalla.Control<DataGridView>(frm, "ctlPeruanoDataGridView").Rows.Cast<DataGridViewRow>()).DataBoundItem;
                    Assert.Equal("MAMANI", hallado.ApellidoMaterno);

                    Pantalla.Control<TextBox>(frm, "ctlApellidoPaterno").Text = "NADIE";
                    Pantalla.Pulsar(frm, "cmdBuscarNombres_Click");
                    // A search with no match must empty the grid rather than keep the previous
                    // result, and shows the single warning checked below.
                    Assert.Empty(Pantalla.Control<DataGridView>(frm, "ctlPeruanoDataGridView").Rows);
                }
            });
            Assert.StartsWith("No se encontraron Registros coincidentes", Assert.Single(avisos));
        }

        [Fact]
        public void PasarTramite_AlUsuario_LoListaRecibirDe_YAlRecibirloQuedaASuCargo()
        {
            // Filled inside the run and asserted after it, once the STA thread has finished.
            TramiteInm leido = null;
            RutaTramite ruta = null;
            // Every message box in this run is answered Yes instead of the default OK.
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("REVISOR", "revisor123");
                // "Pasar a...": the call FrmTramitePasar makes, the case addressed to the logged-in user.
                var lstTramites = new List<TramiteInm> { Globales.ServicioRemoto.TramiteInmLeer("LM240000102", true) };
                // Sends the case to the configured dependency, the area read from parameter
                // ID_AREA_INMIGRACION and the logged-in operator, with the reason id read from
                // ID_MOT_ASIGNARTRAM and converted to int. The route's reason text asserted below
                // is ASIGNAR TRAMITE, not the PASAR TRAMITE passed here.
                Globales.ServicioRemoto.TramiteInmEnviar(lstTramites, Globales.DependenciaConfigurada, Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"),
                    Globales.UsuarioActual.IdOperador, System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_MOT_ASIGNARTRAM")), "PASAR TRAMITE");
                using (FrmTramiteRecibir frm = new FrmTramiteRecibir())
                {
                    frm.Show();
                    // The receive screen must list exactly the one case just sent to this user.
                    DataGridViewRow fila = Assert.Single(Pantalla.Control<DataGridView>(frm, "grdAceptarExp").Rows.Cast<DataGridViewRow>());
                    Assert.Equal("LM240000102", ((TramiteInm)fila.DataBoundItem).NumeroTramite);
                    // Ticking the row's recibido cell marks the case for receiving before the
                    // button is pressed.
                    fila.Cells["recibido"].Value = "1";
                    Pantalla.Pulsar(frm, "cmdRecibir_Click");
                }
                leido = Globales.ServicioRemoto.TramiteInmLeer("LM240000102", true);
                // IdUltimoEvento is nullable. Value throws if the receive left no last event, and
                // that error fails the test through Ejecutar.
                ruta = Globales.ServicioRemoto.RutaTramiteLeer(leido.IdUltimoEvento.Value);
            }, DialogResult.Yes);
            // Received by the user: the case is in their charge and its last route, read by its key, is closed.
            Assert.Equal(2, leido.IdUsrActual);
            Assert.Equal("LM240000102", ruta.NumeroTramite);
            Assert.Equal("ASIGNAR TRAMITE", ruta.MotEventoDesc);
            Assert.NotNull(ruta.FechaRecepcion);
            // Received: the relisting finds nothing more for this user.
            Assert.Equal("Ud. No existen Tramites para Recepcionar", avisos.Last());
        }

        [Fact]
        public void PagoDeTramite_UnImporteNoNumericoDaSuAviso()
        {
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmPagoTramiteMant frm = new FrmPagoTramiteMant(1))
                {
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "ctlIdTipoPago").Text = "02";
                    // A non-numeric amount. The save stops at validation, and the single warning
                    // below is the only message.
                    Pantalla.Control<TextBox>(frm, "ctlImporte").Text = "ABC";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                }
            });
            Assert.Equal("Importe Inválido. Verifique", Assert.Single(avisos));
        }

        [Fact]
        public void EliminarConceptoPago_BorraLaFilaSeleccionada_NoLaUltimaPulsada()
        {
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Each of the ids 901, 902 and 903 gets both a ConceptoPago and a
                // ConceptoPagoReporte row, added under the data's lock before the screen opens.
                lock (SimServer.Servidor.Datos.Cerrojo)
                    foreach (int id in new[] { 901, 902, 903 })
                    {
                        SimServer.Servidor.Datos.Filas.Add(new ConceptoPago { idConceptoPago = id, Descripcion = "CONCEPTO " + id });
                        SimServer.Servidor.Datos.Filas.Add(new ConceptoPagoReporte { idConceptoPago = id, Concepto = "CONCEPTO " + id });
                    }
                using (PEBS.frmAdminConceptoPago frm = new PEBS.frmAdminConceptoPago())
                {
                    frm.Show();
                    DataGridView grid = Pantalla.Control<DataGridView>(frm, "GridConceptoPago");
                    // A click on the first row, then the selection moved to the third with the keyboard.
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    // Setting CurrentCell does not raise CellClick, so the handler is invoked
                    // directly. The form thus sees a click on row 0 before the selection moves.
                    frm.GetType().GetMethod("GridConceptoPago_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(frm, new object[] { grid, new DataGridViewCellEventArgs(1, 0) });
                    grid.CurrentCell = grid.Rows[2].Cells[1];
                    // The delete must act on the current row, not the clicked one. Its
                    // confirmation is answered Yes.
                    Pantalla.Pulsar(frm, "cmdEliminar_Click");
                }
                // 903 is gone while 901 remains, so the removed concept is the selected row and
                // not the clicked one.
                Assert.Empty(Globales.ServicioRemoto.ConceptoPagoBuscarPorID(903));
                Assert.Single(Globales.ServicioRemoto.ConceptoPagoBuscarPorID(901));
            }, DialogResult.Yes);
            // The single confirmation names CONCEPTO 903, the description of the selected row.
            Assert.Equal("\u00bfDesea Eliminar el Concepto: CONCEPTO 903 ?", Assert.Single(avisos));
        }

        [Fact]
        public void AutorizaAlerta_ConElDocumentoAceptado_ElDocumentoDevueltoLlevaLaPersona()
        {
            // A fresh Guid lets the final assert prove the returned document carries exactly this
            // person.
            Peruano persona = new Peruano { IdPersona = System.Guid.NewGuid(), IdPaisNacionalidad = "PER", Nombre = "JUAN", ApellidoPaterno = "QUISPE" };
            AlertaMigratoriaDocumento documento = null;
            // A real temporary file gives the dialog an existing path. It is deleted once the run
            // ends.
            string archivo = System.IO.Path.GetTempFileName();
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (ControlMovMigra.FrmAutorizaAlerta frm = new ControlMovMigra.FrmAutorizaAlerta())
                {
                    frm.AsignaVariables(persona, "PAS", "123456", true, false, "S");
                    frm.Show();
                    // The attachment dialog the alert button opens: a file given, then accepted.
                    frm.BeginInvoke(new System.Action(() =>
                    {
                        // Single fails if the attachment dialog is not open or is open more than
                        // once.
                        Form dialogo = Application.OpenForms.OfType<FrmDocumentoAlianzaPacifico>().Single();
                        Pantalla.Control<TextBox>(dialogo, "ctlArchivo").Text = archivo;
                        Pantalla.Pulsar(dialogo, "cmdAceptar_Click");
                    }));
                    Pantalla.Pulsar(frm, "CmdAlertaEcuador_Click");
                    // Read before the form is disposed at the end of the using block.
                    documento = frm.RetornaVariable();
                }
            });
            // Deleted outside the run, after both forms are gone.
            System.IO.File.Delete(archivo);
            Assert.Equal(persona.IdPersona, documento.uIdPersona);
        }

        [Fact]
        public void RegistrarConceptoPago_ConSuDocumento_ElConceptoApuntaAlDocumentoGuardado()
        {
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.Add(new Periodo { IdPeriodo = 1, Descripcion = "ANUAL", bActivo = true });
                using (PEBS.frmAdminConceptoPago admin = new PEBS.frmAdminConceptoPago())
                using (PEBS.frmConceptoPago frm = new PEBS.frmConceptoPago { Owner = admin })
                {
                    admin.Show();
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "txtDescripcion").Text = "CONCEPTO CON DOCUMENTO";
                    Pantalla.Control<TextBox>(frm, "ctlIdPais").Text = "COL";
                    Pantalla.Control<TextBox>(frm, "txtCodTributario").Text = "1234";
                    Pantalla.Control<TextBox>(frm, "txtNumDocumento").Text = "RD-001";
                    Pantalla.Control<TextBox>(frm, "txtImporte").Text = "50";
                    Pantalla.Control<ComboBox>(frm, "cboMoneda").SelectedIndex = 0;
                    // The end date is one year after the picker's start date, so the range runs
                    // forward.
                    Pantalla.Control<DateTimePicker>(frm, "dtpFechaFin").Value = Pantalla.Control<DateTimePicker>(frm, "dtpFechaInicio").Value.AddYears(1);
                    // The PDF the attach button would have read.
                    typeof(PEBS.frmConceptoPago).GetField("downloadData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(frm, new byte[] { 1, 2, 3 });
                    Pantalla.Control<TextBox>(frm, "txtAdjuntarDoc").Text = @"C:\docs\resolucion.pdf";
                    Pantalla.Pulsar(frm, "btnGuardar_Click");
                }
                // Single fails unless the save stored exactly one document file. The concept found
                // by its description must point to that file's id.
                DocumentoArchivo documento = Assert.Single(Globales.ServicioRemoto.DocumentoArchivoListar());
                Assert.Equal(documento.IdDocumentoArchivo, Globales.ServicioRemoto.ConceptoPagoBuscarPorDescripcion("CONCEPTO CON DOCUMENTO").IdDocumentoArchivo);
            });
            // A successful save with its document shows no message at all.
            Assert.Empty(avisos);
        }

        [Fact]
        public void Requisitos_EnElModuloNac_ListaLosDelTipoDelTramite()
        {
            int filas = -1;
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // Two requirements are added, but the grid must end with one row, so the
                    // screen cannot be listing both.
                    SimServer.Servidor.Datos.Filas.Add(new ReqTramite(901, 1, true) { Requisito = "COPIA DEL PASAPORTE" });
                    SimServer.Servidor.Datos.Filas.Add(new ReqTramite(902, 2, true) { Requisito = "CARTA DE INVITACION" });
                }
                // Globales is static and shared by every later test in this process, so the module
                // is switched to SIM-NAC only for this screen and restored in finally.
                Globales.IdModulo = "SIM-NAC";
                try
                {
                    // A procedure of type 1 (CAMBIO DE CALIDAD MIGRATORIA).
                    using (FrmRequisito frm = new FrmRequisito("LM240000101", 1, false))
                    {
                        frm.Show();
                        // The row count is read while the form is still open.
                        filas = Pantalla.Control<DataGridView>(frm, "gridTodos").Rows.Count;
                    }
                }
                finally { Globales.IdModulo = "SIM-INM"; }
            });
            Assert.Empty(avisos);
            Assert.Equal(1, filas);
        }

        [Fact]
        public void Grid_EnterEnUnaGrillaVacia_NoHaceNada()
        {
            Pantalla.Ejecutar(() =>
            {
                using (Form frm = new Form())
                using (UserControls.Grid grid = new UserControls.Grid { AllowUserToAddRows = false })
                {
                    grid.Columns.Add("Columna", "Columna");
                    frm.Controls.Add(grid);
                    frm.Show();
                    // What Enter does in the grid.
                    Assert.False(grid.ProcessRightKey());
                }
            });
        }

        [Fact]
        public void VerificaPermisoUsuario_LaSesionYElServidorDecidenPorElUsuario()
        {
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("REVISOR", "revisor123");
                // Cached: the logged-in user's effective procedures, whatever id is given.
                Assert.True(Funciones.VerificaPermisoUsuario(1, "CONSHOJARUTA", false));
                // EDIEXT is not among the logged-in user's cached procedures, so the cached check
                // refuses it.
                Assert.False(Funciones.VerificaPermisoUsuario(1, "EDIEXT", false));
                // Server: the user named decides.
                Assert.True(Funciones.VerificaPermisoUsuario(1, "EDIEXT", false, true));
                // User 2 is refused. Of the two refusals, only this call passes true as the third
                // argument, and only one message appears, so that argument decides whether the
                // not-authorized warning is shown.
                Assert.False(Funciones.VerificaPermisoUsuario(2, "EDIEXT", true, true));
            });
            Assert.Equal("Usuario no Autorizado a Ejecutar este Procedimiento.", Assert.Single(avisos));
        }

        [Fact]
        public void BusquedaAlerta_PorNombre_UnaFechaImposibleDaSuAviso()
        {
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (ControlMovMigra.FrmBusquedaAlerta frm = new ControlMovMigra.FrmBusquedaAlerta())
                {
                    frm.Show();
                    // Index 1 switches to the tab holding the name search fields filled next.
                    Pantalla.Control<TabControl>(frm, "TabControl").SelectedIndex = 1;
                    Pantalla.Control<TextBox>(frm, "TxtNombre").Text = "JUAN";
                    // 31/02/1980 fits the date mask, but February has no 31st, so the date check
                    // rather than the mask must reject it.
                    Pantalla.Control<MaskedTextBox>(frm, "ctlFechaNacimiento").Text = "31/02/1980";
                    Pantalla.Pulsar(frm, "CmdConsulta_Click");
                }
            });
            Assert.Equal("Registre un fecha valida", Assert.Single(avisos));
        }

        [Fact]
        public void SigePasaportes_UnLoginNoNumerico_DaSuAvisoEnVezDeCallar()
        {
            List<string> avisos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Stage 1 (data capture) with a login that is not the numeric SIGE user id: nothing is registered.
                LibSimPas.WebServices("SIM-PAS", 1, 1, "LM240000101", new Persona(), "1", "JPEREZ");
            });
            Assert.Single(avisos);
        }

        /// <summary>
        /// Exposes DateTimex's protected OnKeyDown and OnKeyPress so keys can be sent without a
        /// window or focus.
        /// </summary>
        class Fecha : DateTimex
        {
            public void Tecla(Keys k) { OnKeyDown(new KeyEventArgs(k)); }
            public void Letra(char c) { OnKeyPress(new KeyPressEventArgs(c)); }
        }

        [Fact]
        public void DateTimex_VaciadoDosVeces_UnDigitoOUnAtajoVuelvenAMostrarLaFecha()
        {
            Pantalla.Ejecutar(() =>
            {
                // The control is never placed on a form. Its key handlers are called directly and
                // work on the control alone.
                using (Fecha fecha = new Fecha { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" })
                {
                    fecha.Tecla(Keys.Delete);
                    fecha.Tecla(Keys.Delete);
                    // After two Deletes in a row the picker is empty, and Valor reads as
                    // DateTime.MinValue.
                    Assert.Equal(System.DateTime.MinValue, (System.DateTime)fecha.Valor);
                    // A digit typed into the emptied picker must restore the dd/MM/yyyy display
                    // format.
                    fecha.Tecla(Keys.D5);
                    Assert.Equal("dd/MM/yyyy", fecha.CustomFormat);

                    fecha.Tecla(Keys.Delete);
                    // After another Delete, the shortcut letter t must bring the format back and
                    // set Valor to today's date.
                    fecha.Letra('t');
                    Assert.Equal("dd/MM/yyyy", fecha.CustomFormat);
                    Assert.Equal(System.DateTime.Today, (System.DateTime)fecha.Valor);
                }
            });
        }
    }
}
